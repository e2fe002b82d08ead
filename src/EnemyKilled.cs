/*
 * A Bullet-tagged collider entering the trigger plays Die, starts the first emitter, disables the
 * box collider on boxcolliderenemy and plays its sound. Update then waits lifeTime (0.8 s) before
 * destroying enemy and starting the second emitter. OnTriggerStay repeats the animation and the
 * first emitter while a bullet stays inside, without touching the collider or the sound.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class EnemyKilled : MonoBehaviour
{
	public GameObject enemy;

	public GameObject particellarenemico;

	public GameObject particellarenemico2;

	public GameObject boxcolliderenemy;

	public bool colpito;

	public float lifeTime;

	public float timer;

	public EnemyKilled()
	{
		this.lifeTime = 0.8f;
	}

	public virtual void OnTriggerEnter(Collider otherObj)
	{
		if (otherObj.tag == "Bullet")
		{
			this.enemy.animation.Play("Die");
			this.particellarenemico.particleEmitter.emit = true;
			RuntimeServices.SetProperty(this.boxcolliderenemy.GetComponent("BoxCollider"), "enabled", false);
			this.boxcolliderenemy.audio.Play();
			this.colpito = true;
		}
	}

	public virtual void Update()
	{
		if (this.colpito)
		{
			// The timer starts with the first hit and is never reset, so removal always comes 0.8
			// s after that hit.
			this.timer += Time.deltaTime;
			if (this.timer >= this.lifeTime)
			{
				UnityEngine.Object.Destroy(this.enemy);
				this.particellarenemico2.particleEmitter.emit = true;
			}
		}
	}

	public virtual void OnTriggerStay(Collider otherObj)
	{
		if (otherObj.tag == "Bullet")
		{
			this.enemy.animation.Play("Die");
			this.particellarenemico.particleEmitter.emit = true;
			this.colpito = true;
		}
	}

	public virtual void Main()
	{
	}
}
