/*
 * When the player touches the water drop, it destroys the drop, bursts its particles, shows the
 * following copy with its own particles and plays the sound.
 */
using System;
using UnityEngine;
[Serializable]
public class WaterDrop : MonoBehaviour
{
    public GameObject waterdrop;
    public GameObject waterdropfollow;
    public GameObject soundwaterdrop;
    public GameObject particles;
    public GameObject particleswaterdropfollow;
    public virtual void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Player")
        {
            GameObject.Destroy(this.waterdrop);
            this.particles.particleEmitter.emit = true;
            this.waterdropfollow.renderer.enabled = true;
            this.particleswaterdropfollow.particleEmitter.emit = true;
            this.soundwaterdrop.audio.Play();
        }
    }
    
    public virtual void Main()
    {
    }
}
