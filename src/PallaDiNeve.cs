/*
 * Every lifeTime seconds (1.5 by default), spawns a copy of bullet at spawnpont and pushes it
 * along this object's forward axis with a force of 1000.
 */
using System;
using UnityEngine;

[Serializable]
public class PallaDiNeve : MonoBehaviour
{
	public Transform bullet;

	public GameObject spawnpont;

	public float lifeTime;

	/// <summary>
	/// This is public so SnowManAttack can read it to time the Attack animation and reset it to 0
	/// when the player leaves.
	/// </summary>
	public float timer;

	public PallaDiNeve()
	{
		this.lifeTime = 1.5f;
	}

	public virtual void Update()
	{
		this.timer += Time.deltaTime;
		if (this.timer >= this.lifeTime)
		{
			Transform palla = (Transform)UnityEngine.Object.Instantiate(this.bullet, this.spawnpont.transform.position, Quaternion.identity);
			palla.rigidbody.AddForce(this.transform.forward * 1000f);
			this.timer = 0f;
		}
	}

	public virtual void Main()
	{
	}
}
