/*
 * Handles death for an enemy that dies on a bullet or on touching the player. Both cases play Die,
 * start the first emitter, disable the hit box and play its sound. After lifeTime (0.8 s), Update
 * destroys the enemy and starts the second emitter.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class EnemyLittleKilled : MonoBehaviour
{
	public GameObject enemy;

	public GameObject particellarenemico;

	public GameObject particellarenemico2;

	public GameObject boxcolliderenemy;

	public bool colpito;

	public float lifeTime;

	public float timer;

	public EnemyLittleKilled()
	{
		this.lifeTime = 0.8f;
	}

	public virtual void OnTriggerEnter(Collider otherObj)
	{
		// Player contact also kills here, but OnTriggerStay below reacts to Bullet only.
		if (otherObj.tag == "Bullet" || otherObj.tag == "Player")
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
			// This counts from the first kill event only, so a later stay event does not extend
			// the 0.8 s.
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
