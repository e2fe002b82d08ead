/*
 * Swaps the leaf weapon pickup for the copy held in the hand when the player touches it, then
 * plays a sound and emits particles.
 */
using System;
using UnityEngine;
[Serializable]
public class FogliaArmaPrendi : MonoBehaviour
{
    public GameObject fogliaarma;
    public GameObject fogliaarmainmano;
    public GameObject attivaattacco;
    public GameObject fogliapresasuono;
    public GameObject fogliaparticles;
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            GameObject.Destroy(this.fogliaarma);
            this.fogliaarmainmano.renderer.enabled = true;
            // Enabling the Shoot component on this object is what lets the player start firing.
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.attivaattacco.GetComponent("Shoot"), "enabled", true);
            this.fogliapresasuono.audio.Play();
            this.fogliaparticles.particleEmitter.emit = true;
        }
    }
    
    public virtual void Main()
    {
    }
}
