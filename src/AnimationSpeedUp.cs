/*
 * Each frame, forces the named clip on nemico to play at the whole-number speed velocitaanimaz.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimationSpeedUp : MonoBehaviour
{
	public GameObject nemico;

	public int velocitaanimaz;

	public string tipoanimazione;

	public virtual void Update()
	{
		this.nemico.animation[this.tipoanimazione].speed = this.velocitaanimaz;
	}

	public virtual void Main()
	{
	}
}
