/*
 * Drives jump effects from the named animation state on woodle. For the first lifeTime seconds it
 * emits dust, turns on woodle's own TrailRenderer and enables one of two jump AudioSources chosen
 * at random. After that window, and whenever the state is off, dust, trail and both sources are
 * turned off. The timer resets only when the state is off.
 */
using System;
using UnityEngine;
[Serializable]
public class PolvereJump : MonoBehaviour
{
    public GameObject woodle;
    public GameObject polvere;
    public GameObject suonojump;
    public GameObject suonojump2;
    public float suonorandom;
    public bool suonorandomboolean;
    public string tipoanimazione;
    public float lifeTime = 0.5F;
    public float timer;
    public virtual void Update()
    {
        if (this.woodle.animation[this.tipoanimazione].enabled)
        {
            this.timer += Time.deltaTime;
            if (!(this.timer > this.lifeTime))
            {
                this.polvere.particleEmitter.emit = true;
                Boo.Lang.Runtime.RuntimeServices.SetProperty(this.woodle.GetComponent("TrailRenderer"), "enabled", true);
                this.suonorandomboolean = true;
                // The roll is taken only while the timer is at most 0.021 s. At 60 fps the timer
                // reads 0.0167 on the first frame and 0.033 on the second, so only the first frame
                // rolls. If the first frame is longer than 0.021 s, the value from the previous
                // jump is kept.
                if (!(this.timer > 0.021F))
                    this.suonorandom = UnityEngine.Random.Range(0F, 2F);
                // A roll of 1 or less enables suonojump, and above 1 enables suonojump2.
                if (!(this.suonorandom > 1F) && this.suonorandomboolean)
                    Boo.Lang.Runtime.RuntimeServices.SetProperty(this.suonojump.GetComponent("AudioSource"), "enabled", true);
                else
                    if (!(this.suonorandom <= 1F) && this.suonorandomboolean)
                        Boo.Lang.Runtime.RuntimeServices.SetProperty(this.suonojump2.GetComponent("AudioSource"), "enabled", true);
            }
            else
            {
                this.polvere.particleEmitter.emit = false;
                Boo.Lang.Runtime.RuntimeServices.SetProperty(this.woodle.GetComponent("TrailRenderer"), "enabled", false);
                Boo.Lang.Runtime.RuntimeServices.SetProperty(this.suonojump.GetComponent("AudioSource"), "enabled", false);
                Boo.Lang.Runtime.RuntimeServices.SetProperty(this.suonojump2.GetComponent("AudioSource"), "enabled", false);
            }
        }
        else
        {
            this.polvere.particleEmitter.emit = false;
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.woodle.GetComponent("TrailRenderer"), "enabled", false);
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.suonojump.GetComponent("AudioSource"), "enabled", false);
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.suonojump2.GetComponent("AudioSource"), "enabled", false);
            this.timer = 0F;
        }
    }
    
    public virtual void Main()
    {
    }
}
