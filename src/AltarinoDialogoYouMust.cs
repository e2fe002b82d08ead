/*
 * Fades a dialogue object in and then out after the player enters this trigger. Entering sets
 * boolean1, and Update then runs the sequence each frame: a fade-in counted in frames by
 * assolvenza, a wait timed by timer2, and a short fade-out. At the end all three fields are
 * cleared, so a later entry replays it.
 */
using System;
using UnityEngine;
[Serializable]
public class AltarinoDialogoYouMust : MonoBehaviour
{
    public GameObject dialogo;
    public int assolvenza;
    public float lifeTime2 = 7F;
    public float timer2;
    public bool boolean1;
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
            this.boolean1 = true;
    }
    
    public virtual void Update()
    {
        if (this.boolean1)
        {
            // The object is looked up by name every frame while the sequence runs.
            this.dialogo = GameObject.Find("DialogoYouMustCollect");
            // Frames 0 to 60 each add 0.02 alpha, 61 frames in all, so the fade-in does not depend
            // on frame rate.
            if (this.assolvenza <= 60)
            {
                float alfaIn = (this.dialogo.renderer.material.color.a + 0.02F);
                Color coloreIn = this.dialogo.renderer.material.color;
                coloreIn.a = alfaIn;
                this.dialogo.renderer.material.color = coloreIn;
                this.assolvenza = checked(this.assolvenza + 1);
            }
            // From frame 50 on, timer2 counts real seconds even while the fade-in is still
            // running.
            if (this.assolvenza >= 50)
            {
                this.timer2 += Time.deltaTime;
                if (!(this.timer2 < this.lifeTime2))
                {
                    float alfaOut = (this.dialogo.renderer.material.color.a - 0.02F);
                    Color coloreOut = this.dialogo.renderer.material.color;
                    coloreOut.a = alfaOut;
                    this.dialogo.renderer.material.color = coloreOut;
                    // The 7.2 s end is fixed, so with lifeTime2 at 7 the fade-out lasts 0.2 s: at
                    // 60 fps that is 12 frames, or 0.24 alpha.
                    if (!(this.timer2 < 7.2F))
                    {
                        this.timer2 = 0F;
                        this.boolean1 = false;
                        this.assolvenza = 0;
                    }
                }
            }
        }
    }
    
    public virtual void Main()
    {
    }
}
