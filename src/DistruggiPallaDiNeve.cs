/*
 * On Awake, schedules palladineve to be destroyed lifeTime seconds later, which is one second by
 * default.
 */
using System;
using UnityEngine;

[Serializable]
public class DistruggiPallaDiNeve : MonoBehaviour
{
	public float lifeTime;

	public GameObject palladineve;

	public DistruggiPallaDiNeve()
	{
		this.lifeTime = 1f;
	}

	public virtual void Awake()
	{
		UnityEngine.Object.Destroy(this.palladineve, this.lifeTime);
	}

	public virtual void Main()
	{
	}
}
