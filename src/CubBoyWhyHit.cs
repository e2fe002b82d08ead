/*
 * After a Bullet-tagged collider enters the trigger, raises the alpha of the text object's
 * material by 0.01 per frame for lifeTime seconds (2 by default).
 */
using System;
using UnityEngine;

[Serializable]
public class CubBoyWhyHit : MonoBehaviour
{
	public GameObject Cubboy;

	public GameObject whyhittingscritta;

	public bool colpito;

	public float lifeTime;

	public float timer;

	public CubBoyWhyHit()
	{
		this.lifeTime = 2f;
	}

	public virtual void OnTriggerEnter(Collider otherObj)
	{
		if (otherObj.tag == "Bullet")
		{
			this.colpito = true;
		}
	}

	public virtual void Update()
	{
		if (this.colpito)
		{
			this.timer += Time.deltaTime;
			// The alpha step is per frame, not per second. At 60 fps the text gains 0.6 alpha per
			// second and passes full opacity after about 100 frames.
			float alpha = this.whyhittingscritta.renderer.material.color.a + 0.01f;
			Color color = this.whyhittingscritta.renderer.material.color;
			color.a = alpha;
			this.whyhittingscritta.renderer.material.color = color;
			if (this.timer >= this.lifeTime)
			{
				this.colpito = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
