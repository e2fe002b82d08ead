/*
 * Stops a particle burst half a second after something turns its emission on. The emit flag itself
 * starts the timer, and the timer resets once emission is switched off.
 */
using System;
using UnityEngine;
[Serializable]
public class PunteggioParticles : MonoBehaviour
{
    public GameObject particlespunteggio;
    public float lifeTimeBerry = 0.5F;
    public float timerberry;
    public virtual void Update()
    {
        if (this.particlespunteggio.particleEmitter.emit)
        {
            this.timerberry += Time.deltaTime;
            if (!(this.timerberry < this.lifeTimeBerry))
            {
                this.particlespunteggio.particleEmitter.emit = false;
                this.timerberry = 0F;
            }
        }
    }
    
    public virtual void Main()
    {
    }
}
