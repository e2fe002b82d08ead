/*
 * A Bullet-tagged collider entering the trigger stops the rock enemy's chase and plays Die, the
 * first emitter and the sound. It then disables the hit box, and 0.8 s later Update destroys the
 * enemy and starts the second emitter. OnTriggerStay only replays the animation and the emitter
 * while a bullet stays inside.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class EnemyKilledRockEnemy : MonoBehaviour
{
	public GameObject enemy;

	public GameObject particellarenemico;

	public GameObject particellarenemico2;

	public GameObject boxcolliderenemy;

	public GameObject rockenemyarea;

	public GameObject rockenemyavvicinamento;

	public bool colpito;

	public float lifeTime;

	public float timer;

	public EnemyKilledRockEnemy()
	{
		this.lifeTime = 0.8f;
	}

	public virtual void OnTriggerEnter(Collider otherObj)
	{
		if (otherObj.tag == "Bullet")
		{
			// The area collider is turned off first because RockEnemyArea re-enables
			// SmoothAvvicinamento while the player is inside. Without this step the enemy could
			// keep chasing during the death animation.
			RuntimeServices.SetProperty(this.rockenemyarea.GetComponent("BoxCollider"), "enabled", false);
			RuntimeServices.SetProperty(this.rockenemyavvicinamento.GetComponent("SmoothAvvicinamento"), "enabled", false);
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
			// This counts from the first hit only. Repeated stay events do not delay destruction
			// past 0.8 s.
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
