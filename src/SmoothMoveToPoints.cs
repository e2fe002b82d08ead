/*
 * Moves the object to the backpack in two stages and shrinks it along the way. For the first 0.2 s
 * it eases toward "ZainettoMoveTo", and after that toward "Zainetto". Update runs only while the
 * component is enabled, so the timer counts from when it is turned on.
 */
using System;
using UnityEngine;
[Serializable]
public class SmoothMoveToPoints : MonoBehaviour
{
    public GameObject target;
    public GameObject bacca;
    private int liftSpeed = 6;
    private float lifeTime = 0.2F;
    public float timer;
    public virtual void Update()
    {
        this.timer += Time.deltaTime;
        if (!(this.timer >= this.lifeTime))
        {
            this.target = GameObject.Find("ZainettoMoveTo");
            // The lerp factor is deltaTime × 6: at 60 fps each frame covers 10% of the distance
            // that remains.
            this.transform.position = Vector3.Lerp(this.transform.position, this.target.transform.position, (Time.deltaTime * this.liftSpeed));
        }
        if (!(this.timer < this.lifeTime))
        {
            this.target = GameObject.Find("Zainetto");
            this.transform.position = Vector3.Lerp(this.transform.position, this.target.transform.position, (Time.deltaTime * this.liftSpeed));
        }
        this.bacca = this.gameObject;
        // The scale drops by a fixed 0.02 per frame, so how fast it shrinks depends on the frame
        // rate.
        this.bacca.transform.localScale = (this.bacca.transform.localScale - new Vector3(0.02F, 0.02F, 0.02F));
    }
    
    public virtual void Main()
    {
    }
}
