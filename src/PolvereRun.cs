/*
 * Mirrors the named animation state on woodle every frame, with no timer: while it is enabled,
 * dust is emitted and the run AudioSource is on; otherwise both are off.
 */
using System;
using UnityEngine;
[Serializable]
public class PolvereRun : MonoBehaviour
{
    public GameObject woodle;
    public GameObject polvere;
    public GameObject suonorun;
    public string tipoanimazione;
    public virtual void Update()
    {
        if (this.woodle.animation[this.tipoanimazione].enabled)
        {
            this.polvere.particleEmitter.emit = true;
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.suonorun.GetComponent("AudioSource"), "enabled", true);
        }
        else
        {
            this.polvere.particleEmitter.emit = false;
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.suonorun.GetComponent("AudioSource"), "enabled", false);
        }
    }
    
    public virtual void Main()
    {
    }
}
