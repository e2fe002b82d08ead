/*
 * While paused, releasing Start resumes the game: the overlay is hidden, PausaAttiva is
 * re-enabled, timeScale goes back to 1, and this script disables itself. Holding Tab, pressing
 * Escape or releasing the pad's Back button calls Application.Quit instead.
 */
using System;
using UnityEngine;
[Serializable]
public class PausaDisattiva : MonoBehaviour
{
    public GameObject camera1;
    public bool attiva;
    public virtual void Update()
    {
        if (Input.GetButtonUp("StartTastiera") || Input.GetButtonUp("StartPad360"))
            if (!this.attiva)
                this.attiva = true;
        // Setting the flag before quitting also resumes play where Quit returns without closing,
        // as in the Unity editor.
        if (Input.GetKey("tab") || Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonUp("BackPad360"))
        {
            if (!this.attiva)
                this.attiva = true;
            Application.Quit();
        }
        if (this.attiva)
        {
            this.attiva = false;
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.camera.GetComponent("Pausa"), "enabled", false);
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.camera.GetComponent("PausaAttiva"), "enabled", true);
            // Restoring timeScale to 1 undoes the freeze that PausaAttiva set.
            Time.timeScale = 1F;
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.camera.GetComponent("PausaDisattiva"), "enabled", false);
        }
    }
    
    public virtual void Main()
    {
        this.attiva = false;
    }
}
