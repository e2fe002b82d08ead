/*
 * Makes a character blink: the open-eyes texture shows for lifeTime seconds (4 by default), then
 * the closed-eyes texture for lifeTime2 seconds (0.5), then both timers restart.
 */
using System;
using UnityEngine;
[Serializable]
public class OcchiChiusi : MonoBehaviour
{
    public GameObject woodletree;
    public Texture2D OcchiApertiTexture;
    public Texture2D OcchiChiusiTexture;
    public float lifeTime = 4F;
    public float timer;
    public float lifeTime2 = 0.5F;
    public float timer2;
    public virtual void Update()
    {
        this.timer += Time.deltaTime;
        // timer2 only advances while timer is past lifeTime, so it measures how long the eyes stay
        // shut.
        if (!(this.timer < this.lifeTime))
        {
            this.woodletree.renderer.material.mainTexture = this.OcchiChiusiTexture;
            this.timer2 += Time.deltaTime;
            if (!(this.timer2 < this.lifeTime2))
            {
                this.timer = 0F;
                this.timer2 = 0F;
            }
        }
        // This runs after the branch above, so on the frame the timers reset to 0 the open texture
        // is restored at once.
        if (!(this.timer > this.lifeTime))
            this.woodletree.renderer.material.mainTexture = this.OcchiApertiTexture;
    }
    
    public virtual void Main()
    {
    }
}
