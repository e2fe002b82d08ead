/*
 * Scrolls the main texture vertically by Time.time × scrollSpeed: at 4 s with −0.5, the offset is
 * −2.
 */
using System;
using UnityEngine;
[Serializable]
public class UVAnimation : MonoBehaviour
{
    public float scrollSpeed = -0.5F;
    public virtual void Update()
    {
        float offset = (Time.time * this.scrollSpeed);
        this.renderer.material.mainTextureOffset = new Vector2(0F, offset);
    }
    
    public virtual void Main()
    {
    }
}
