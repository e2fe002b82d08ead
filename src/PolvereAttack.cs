/*
 * Drives attack effects from the named animation state on woodle. For the first lifeTime seconds
 * the state is enabled, dust, the trail and the attack AudioSource are on. After that the dust and
 * sound stop but the trail stays on. When the state ends everything goes off and the timer resets,
 * so each attack restarts the window.
 */
using System;
using UnityEngine;
[Serializable]
public class PolvereAttack : MonoBehaviour
{
    public GameObject woodle;
    public GameObject polvere;
    public GameObject scia;
    public GameObject suonoattack;
    public string tipoanimazione;
    public float lifeTime = 0.5F;
    public float timer;
    public virtual void Update()
    {
        // The animation state's enabled flag is the only input, checked every frame.
        if (this.woodle.animation[this.tipoanimazione].enabled)
        {
            this.timer += Time.deltaTime;
            // The test is "not greater than", so the effects also run on the frame where timer
            // equals lifeTime exactly.
            if (!(this.timer > this.lifeTime))
            {
                this.polvere.particleEmitter.emit = true;
                Boo.Lang.Runtime.RuntimeServices.SetProperty(this.scia.GetComponent("TrailRenderer"), "enabled", true);
                Boo.Lang.Runtime.RuntimeServices.SetProperty(this.suonoattack.GetComponent("AudioSource"), "enabled", true);
            }
            else
            {
                this.polvere.particleEmitter.emit = false;
                Boo.Lang.Runtime.RuntimeServices.SetProperty(this.suonoattack.GetComponent("AudioSource"), "enabled", false);
            }
        }
        else
        {
            this.polvere.particleEmitter.emit = false;
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.scia.GetComponent("TrailRenderer"), "enabled", false);
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.suonoattack.GetComponent("AudioSource"), "enabled", false);
            // Resetting only here means the window is timed from the start of each run of the
            // animation.
            this.timer = 0F;
        }
    }
    
    public virtual void Main()
    {
    }
}
