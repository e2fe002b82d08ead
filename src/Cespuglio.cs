/*
 * When the player touches the bush, it plays the "Cespuglio" animation and sound and starts a
 * particle burst. Update uses the particles' renderer.enabled as its "active" flag: after lifeTime
 * seconds it stops emission, hides them and resets the timer, so a later touch starts another
 * one-second burst.
 */
using System;
using UnityEngine;
[Serializable]
public class Cespuglio : MonoBehaviour
{
    public GameObject cespuglio;
    public GameObject cespugliosuono;
    public GameObject particlescespuglio;
    public bool collisione;
    public float lifeTime = 1F;
    public float timer;
    public virtual void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Player")
        {
            this.collisione = true;
            this.cespuglio.animation.Play("Cespuglio");
            this.cespugliosuono.audio.Play();
            this.particlescespuglio.particleEmitter.emit = true;
            this.particlescespuglio.renderer.enabled = true;
        }
    }
    
    public virtual void Update()
    {
        if (this.particlescespuglio.renderer.enabled)
        {
            this.timer += Time.deltaTime;
            if (!(this.timer < this.lifeTime))
            {
                this.particlescespuglio.particleEmitter.emit = false;
                this.particlescespuglio.renderer.enabled = false;
                // Resetting here lets the next touch time a full lifeTime again.
                this.timer = 0F;
            }
        }
    }
    
    public virtual void Main()
    {
    }
}
