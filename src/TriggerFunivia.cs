using System;
using UnityEngine;
[Serializable]
public class TriggerFunivia : MonoBehaviour
{
    /// <summary>
    /// Any collider is accepted, with no tag check. The collider is parented so it rides along, and
    /// leaving unparents it to the scene root.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        ((Component)other).transform.parent = ((Component)this).gameObject.transform;
    }
    
    public virtual void OnTriggerExit(Collider other)
    {
        ((Component)other).transform.parent = ((Transform)null);
    }
    
    public virtual void Main()
    {
    }
}
