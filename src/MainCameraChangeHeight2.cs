/*
 * After the player enters this trigger, raises the height property of the ThirdPersonCamera on
 * WoodlePrefab by a fixed 0.05 per frame until it is at or above altezza.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MainCameraChangeHeight2 : MonoBehaviour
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
		// This is found by name every frame, so an inspector value for woodle is always replaced.
		this.woodle = GameObject.Find("WoodlePrefab");
		if (this.attivazione)
		{
			// For example, going from height 2 to an altezza of 3 takes about twenty frames.
			RuntimeServices.SetProperty(this.woodle.GetComponent("ThirdPersonCamera"), "height", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(this.woodle.GetComponent("ThirdPersonCamera"), "height"), 0.05f));
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(this.woodle.GetComponent("ThirdPersonCamera"), "height"), this.altezza)))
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
