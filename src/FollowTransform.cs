/*
 * Keeps this object at the target's position each frame and, if faceForward is set, turns it to
 * the target's facing too.
 */
using System;
using UnityEngine;
[Serializable]
public class FollowTransform : MonoBehaviour
{
    public Transform targetTransform;
    public bool faceForward;
    private Transform thisTransform;
    public virtual void Start()
    {
        // Caches the transform that Update uses.
        this.thisTransform = this.transform;
    }
    
    public virtual void Update()
    {
        this.thisTransform.position = this.targetTransform.position;
        if (this.faceForward)
            this.thisTransform.forward = this.targetTransform.forward;
    }
    
    public virtual void Main()
    {
    }
}
