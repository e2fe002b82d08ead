/*
 * On contact with an Enemy-tagged collider, plays a hurt sound and shows particles and the white
 * fade overlay. For the next lifeTime seconds (1 by default), Update plays DieWoodle, disables
 * ThirdPersonController and pushes woodle back and up. When time runs out, it restores control and
 * teleports woodle to the stored x, y, z. It then hides the particles and overlay and clears the
 * timer so the next hit starts fresh.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class WoodleHit : MonoBehaviour
{
	public GameObject woodle;

	public GameObject woodleouchsuono;

	public GameObject woodleparticles;

	public GameObject assolvenza;

	public bool collisione;

	public float woodleposizionx;

	public float woodleposiziony;

	public float woodleposizionz;

	public float lifeTime;

	public float timer;

	public WoodleHit()
	{
		this.lifeTime = 1f;
	}

	public virtual void OnTriggerEnter(Collider otherObj)
	{
		if (otherObj.tag == "Enemy")
		{
			this.collisione = true;
			this.woodleouchsuono = GameObject.Find("ouchwoodle");
			this.woodleouchsuono.audio.Play();
			this.woodleparticles.particleEmitter.emit = true;
			this.woodleparticles.renderer.enabled = true;
			// This is found by name at each hit, and Update reuses the reference, so the object
			// must exist whenever a hit occurs.
			this.assolvenza = GameObject.Find("Assolvenza");
			this.assolvenza.renderer.enabled = true;
			RuntimeServices.SetProperty(this.assolvenza.GetComponent("BiancoAssolvenza"), "enabled", true);
		}
	}

	public virtual void Update()
	{
		if (this.collisione)
		{
			this.woodle.animation.Play("DieWoodle");
			RuntimeServices.SetProperty(this.woodle.GetComponent("ThirdPersonController"), "enabled", false);
			// The motion is in local space: (0, 0.2, -0.6) * 8 per second gives 1.6 up and 4.8
			// back each second. Over the default 1 s window, woodle moves about 4.8 units
			// backward.
			this.woodle.transform.Translate(new Vector3(0f, 0.2f, -0.6f) * 8f * Time.deltaTime);
			this.timer += Time.deltaTime;
			if (this.timer >= this.lifeTime)
			{
				RuntimeServices.SetProperty(this.woodle.GetComponent("ThirdPersonController"), "enabled", true);
				this.woodle.transform.position = new Vector3(this.woodleposizionx, this.woodleposiziony, this.woodleposizionz);
				this.collisione = false;
				this.woodleparticles.particleEmitter.emit = false;
				this.woodleparticles.renderer.enabled = false;
				RuntimeServices.SetProperty(this.assolvenza.GetComponent("BiancoAssolvenza"), "enabled", false);
				this.assolvenza.renderer.enabled = false;
				Color color = this.assolvenza.renderer.material.color;
				// Alpha is set back to 0 so the overlay starts transparent the next time it is
				// shown.
				color.a = 0f;
				this.assolvenza.renderer.material.color = color;
				// Resetting to 0 lets the next hit run a full lifeTime window.
				this.timer = 0f;
			}
		}
	}

	public virtual void Main()
	{
	}
}
