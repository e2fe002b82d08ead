/*
 * After the player enters this trigger, lowers the height property of woodle's ThirdPersonCamera
 * by spostamento every frame until it is at or below altezza. The property is read and written
 * through late-bound calls that look the component up by name.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MainCameraChangeHeight : MonoBehaviour
{
	public GameObject maincamera;

	public GameObject woodle;

	public float spostamento;

	public string animazione;

	public float altezza;

	public bool attivazione;

	public virtual void OnTriggerEnter(Collider otherObj)
	{
		if (otherObj.tag == "Player")
		{
			attivazione = true;
		}
	}

	public virtual void Update()
	{
		if (attivazione)
		{
			// For example, with height 5, spostamento 0.1 and altezza 3, the stop is reached after
			// about twenty frames. A zero or negative spostamento never reaches the stop
			// condition.
			RuntimeServices.SetProperty(this.woodle.GetComponent("ThirdPersonCamera"), "height", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(this.woodle.GetComponent("ThirdPersonCamera"), "height"), this.spostamento));
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", UnityRuntimeServices.GetProperty(this.woodle.GetComponent("ThirdPersonCamera"), "height"), this.altezza)))
			{
				this.attivazione = false;
			}
		}
	}

	public virtual void Main()
	{
		this.attivazione = false;
	}
}
