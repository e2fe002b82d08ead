/*
 * Pauses the game when the Start button is released on keyboard or pad. It enables the Pausa
 * overlay and PausaDisattiva, sets timeScale to 0 and disables itself. PausaDisattiva reverses
 * each step, so the two scripts hand control back and forth.
 */
using System;
using UnityEngine;
[Serializable]
public class PausaAttiva : MonoBehaviour
{
    public GameObject camera1;
    public bool attiva;
    public virtual void Update()
    {
        if (Input.GetButtonUp("StartTastiera") || Input.GetButtonUp("StartPad360"))
            if (!this.attiva)
                this.attiva = true;
        if (this.attiva)
        {
            // The flag is cleared first so one button release causes only one pause.
            this.attiva = false;
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.camera.GetComponent("Pausa"), "enabled", true);
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.camera.GetComponent("PausaDisattiva"), "enabled", true);
            Time.timeScale = 0F;
            // Once disabled, this script cannot pause again until PausaDisattiva turns it back on.
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.camera.GetComponent("PausaAttiva"), "enabled", false);
        }
    }
    
    public virtual void Main()
    {
        this.attiva = false;
    }
}
