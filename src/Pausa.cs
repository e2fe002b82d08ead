/*
 * Draws the pause texture every GUI pass in a rectangle scaled in half-screen units. At 1920 wide,
 * x is 960 × 0.03 ≈ 29 and width is 960 × 1.347208 ≈ 1293.
 */
using System;
using UnityEngine;
[Serializable]
public class Pausa : MonoBehaviour
{
    public Texture texture;
    public float v1;
    public float v2;
    public float v3;
    public float v4;
    public virtual void OnGUI()
    {
        // Screen.width / 2 is integer division, so an odd width is rounded down before scaling.
        GUI.DrawTexture(new Rect(((Screen.width / 2) * 0.02999999F), ((Screen.height / 2) * 0.005652115F), ((Screen.width / 2) * 1.347208F), ((Screen.height / 2) * 2.000716F)), this.texture);
    }
    
    public virtual void Main()
    {
    }
}
