/*
 * When the player enters this trigger while all three follower drops are visible, the follower
 * drops are hidden and the three fixed drops are shown. The same touch starts three particle
 * emitters, the white fade overlay and a sound. It then loads scene numerolivello lifeTime seconds
 * later. OnTriggerEnter only arms the countdown through boolean2, and Update does the timing.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Altarino : MonoBehaviour
{
	public GameObject altarino;

	public GameObject altarinodialogoyoumust;

	public GameObject assolvenza;

	public GameObject particles1;

	public GameObject particles2;

	public GameObject particles3;

	public GameObject goccia1;

	public GameObject goccia2;

	public GameObject goccia3;

	public GameObject gocciafollow1;

	public GameObject gocciafollow2;

	public GameObject gocciafollow3;

	public bool boolean1;

	public bool boolean2;

	public int numerolivello;

	/// <summary>
	/// Seconds between completing the altar and loading the next scene. The constructor sets 3, and
	/// a serialized value replaces it.
	/// </summary>
	public float lifeTime;

	public float timer;

	public Altarino()
	{
		this.lifeTime = 3f;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Player"))
		{
			this.boolean1 = true;
			// Because the follower renderers are hidden below, a later touch fails this test and
			// does not restart the sequence.
			if (this.gocciafollow1.renderer.enabled && this.gocciafollow2.renderer.enabled && this.gocciafollow3.renderer.enabled)
			{
				this.boolean2 = true;
				this.assolvenza.renderer.enabled = true;
				RuntimeServices.SetProperty(this.assolvenza.GetComponent("BiancoAssolvenza"), "enabled", true);
				// This is found by name each time, which replaces any inspector reference.
				this.altarinodialogoyoumust = GameObject.Find("DialogoYouMustCollect");
				this.altarinodialogoyoumust.renderer.enabled = false;
				this.goccia1.renderer.enabled = true;
				this.goccia2.renderer.enabled = true;
				this.goccia3.renderer.enabled = true;
				this.gocciafollow1.renderer.enabled = false;
				this.gocciafollow2.renderer.enabled = false;
				this.gocciafollow3.renderer.enabled = false;
				this.particles1.particleEmitter.emit = true;
				this.particles2.particleEmitter.emit = true;
				this.particles3.particleEmitter.emit = true;
				this.altarino.audio.Play();
			}
		}
	}

	public virtual void Update()
	{
		if (this.boolean2)
		{
			this.timer += Time.deltaTime;
			if (this.timer >= this.lifeTime)
			{
				// With lifeTime 3 at 60 fps, the load happens about 180 frames after the touch.
				Application.LoadLevel(this.numerolivello);
			}
		}
	}

	public virtual void Main()
	{
	}
}
