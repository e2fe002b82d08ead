/*
 * While the player stays in this trigger, turns on snowman's SmoothLookAt and PallaDiNeve, freezes
 * the animations of snowman3 and snowman4, and cross-fades snowman to Attack once PallaDiNeve's
 * timer reaches 1.4 s. On exit it turns both scripts off, resets that timer, replays the default
 * animation and unfreezes the other two. Update clears the x and z rotation components of snowman
 * and snowman2 every frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SnowManAttack : MonoBehaviour
{
	public GameObject snowman;

	public GameObject snowman2;

	public GameObject snowman3;

	public GameObject snowman4;

	public virtual void Update()
	{
		Quaternion quaternion = this.snowman.transform.rotation;
		quaternion.x = 0f;
		this.snowman.transform.rotation = quaternion;
		Quaternion quaternion2 = this.snowman.transform.rotation;
		quaternion2.z = 0f;
		this.snowman.transform.rotation = quaternion2;
		Quaternion quaternion3 = this.snowman2.transform.rotation;
		quaternion3.x = 0f;
		this.snowman2.transform.rotation = quaternion3;
		Quaternion quaternion4 = this.snowman2.transform.rotation;
		quaternion4.z = 0f;
		this.snowman2.transform.rotation = quaternion4;
	}

	public virtual void OnTriggerStay(Collider otherObj)
	{
		if (otherObj.tag == "Player")
		{
			RuntimeServices.SetProperty(this.snowman.GetComponent("SmoothLookAt"), "enabled", true);
			RuntimeServices.SetProperty(this.snowman.GetComponent("PallaDiNeve"), "enabled", true);
			this.snowman4.animation.enabled = false;
			this.snowman3.animation.enabled = false;
			// With PallaDiNeve's default 1.5 s interval, Attack starts 0.1 s before each throw.
			// PallaDiNeve resets its timer after firing, so the cross-fade repeats every cycle.
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(this.snowman.GetComponent("PallaDiNeve"), "timer"), 1.4f)))
			{
				this.snowman.animation.CrossFade("Attack");
			}
		}
	}

	public virtual void OnTriggerExit(Collider otherObj)
	{
		if (otherObj.tag == "Player")
		{
			RuntimeServices.SetProperty(this.snowman.GetComponent("SmoothLookAt"), "enabled", false);
			RuntimeServices.SetProperty(this.snowman.GetComponent("PallaDiNeve"), "enabled", false);
			// Clearing the timer makes a later visit wait the full interval before the first throw
			// and its Attack cross-fade.
			RuntimeServices.SetProperty(this.snowman.GetComponent("PallaDiNeve"), "timer", 0f);
			this.snowman.animation.Play();
			this.snowman3.animation.enabled = true;
			this.snowman4.animation.enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
