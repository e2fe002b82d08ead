/*
 * A Bullet-tagged collider entering the trigger plays WormDie, starts the first emitter and plays
 * the sound on enemy itself. After lifeTime (0.8 s), Update destroys enemy and starts the second
 * emitter. Unlike the other enemies, no collider is disabled here. OnTriggerStay replays only the
 * animation and the emitter.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyKilledWorm : MonoBehaviour
{
	public GameObject enemy;

	public GameObject particellarenemico;

	public GameObject particellarenemico2;

	public bool colpito;

	public float lifeTime;

	public float timer;

	public EnemyKilledWorm()
	{
		this.lifeTime = 0.8f;
	}

	public virtual void OnTriggerEnter(Collider otherObj)
	{
		if (otherObj.tag == "Bullet")
		{
			this.enemy.animation.Play("WormDie");
			this.particellarenemico.particleEmitter.emit = true;
			this.enemy.audio.Play();
			this.colpito = true;
		}
	}

	public virtual void Update()
	{
		if (this.colpito)
		{
			// The countdown begins at the first hit and is never reset by later bullet contacts.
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
			this.enemy.animation.Play("WormDie");
			this.particellarenemico.particleEmitter.emit = true;
			this.colpito = true;
		}
	}

	public virtual void Main()
	{
	}
}
