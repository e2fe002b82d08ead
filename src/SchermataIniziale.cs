/*
 * Runs the title screen. After lifeTime seconds it raises the alpha of the assolvenza material by
 * i × 0.01 every frame, and lifeTime2 seconds after that it loads scene 1. With i = 1 at 60 fps,
 * the 3 s fade adds 1.8 to alpha.
 */
using System;
using UnityEngine;
[Serializable]
public class SchermataIniziale : MonoBehaviour
{
    public GameObject assolvenza;
    public float i;
    public float lifeTime = 3F;
    public float timer;
    public float lifeTime2 = 3F;
    public float timer2;
    public virtual void Update()
    {
        this.timer += Time.deltaTime;
        if (!(this.timer < this.lifeTime))
        {
            float alfa = (this.assolvenza.renderer.material.color.a + (this.i * 0.01F));
            Color colore = this.assolvenza.renderer.material.color;
            colore.a = alfa;
            this.assolvenza.renderer.material.color = colore;
            this.timer2 += Time.deltaTime;
            if (!(this.timer2 < this.lifeTime2))
                Application.LoadLevel(1);
        }
    }
    
    public virtual void Main()
    {
    }
}
