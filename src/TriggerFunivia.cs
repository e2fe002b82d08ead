/*
 * Parents any collider that enters this trigger to this object, so it rides along with it, and
 * unparents it on exit.
 */
using System;
using UnityEngine;
[Serializable]
public class TriggerFunivia : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        other.transform.parent = this.gameObject.transform;
    }
    
    public virtual void OnTriggerExit(Collider other)
    {
        other.transform.parent = null;
    }
    
    public virtual void Main()
    {
    }
}
