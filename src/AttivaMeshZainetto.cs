/*
 * When the player touches it, removes the backpack pickup, shows the worn backpack mesh and plays
 * the pickup sound.
 */
using System;
using UnityEngine;
[Serializable]
public class AttivaMeshZainetto : MonoBehaviour
{
    public GameObject zainetto;
    public GameObject zainettoattivamesh;
    public GameObject soundzainetto;
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            GameObject.Destroy(this.zainetto);
            this.zainettoattivamesh.renderer.enabled = true;
            this.soundzainetto.audio.Play();
        }
    }
    
    public virtual void Main()
    {
    }
}
