/*
 * Each frame, forces the named clip on nemico to play at velocitaanimaz, which here may be
 * fractional.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimationSpeedUp2 : MonoBehaviour
{
	public GameObject nemico;

	public float velocitaanimaz;

	public string tipoanimazione;

	public virtual void Update()
	{
		this.nemico.animation[this.tipoanimazione].speed = this.velocitaanimaz;
	}

	public virtual void Main()
	{
	}
}
