using System;
using UnityEngine;

/// <summary>
/// White overlay fade: while enabled, raises the alpha of its own material by 0.01 per frame.
/// Altarino and WoodleHit switch it on; WoodleHit switches it off and sets the alpha back to 0.
/// </summary>
[Serializable]
public class BiancoAssolvenza : MonoBehaviour
{
	public virtual void Update()
	{
		float alfa = this.renderer.material.color.a + 0.01f;
		Color colore = this.renderer.material.color;
		colore.a = alfa;
		this.renderer.material.color = colore;
	}

	public virtual void Main()
	{
	}
}
