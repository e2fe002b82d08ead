/*
 * When the object starts, cross-fades objectanimaz into the animation clip named by animazione.
 */
using System;
using UnityEngine;
[Serializable]
public class StartAnimation : MonoBehaviour
{
    public GameObject objectanimaz;
    public string animazione;
    public virtual void Start()
    {
        this.objectanimaz.animation.CrossFade(this.animazione);
    }
    
    public virtual void Main()
    {
    }
}
