/*
 * Turns on rockenemy's SmoothAvvicinamento and SmoothLookAt while the player is in this trigger.
 * On exit it turns them off and returns rockenemyanimaz to Idle.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class RockEnemyArea : MonoBehaviour
{
	public GameObject rockenemy;

	public GameObject rockenemyanimaz;

	public bool booleano;

	public virtual void OnTriggerEnter(Collider otherObj)
	{
		if (otherObj.tag == "Player")
		{
			this.booleano = true;
			RuntimeServices.SetProperty(this.rockenemy.GetComponent("SmoothAvvicinamento"), "enabled", true);
			RuntimeServices.SetProperty(this.rockenemy.GetComponent("SmoothLookAt"), "enabled", true);
		}
	}

	/// <summary>
	/// Enabling again on every stay event restores the chase if another script switched these off
	/// while the player is still inside.
	/// </summary>
	public virtual void OnTriggerStay(Collider otherObj)
	{
		if (otherObj.tag == "Player")
		{
			this.booleano = true;
			RuntimeServices.SetProperty(this.rockenemy.GetComponent("SmoothAvvicinamento"), "enabled", true);
			RuntimeServices.SetProperty(this.rockenemy.GetComponent("SmoothLookAt"), "enabled", true);
		}
	}

	public virtual void OnTriggerExit(Collider otherObj)
	{
		if (otherObj.tag == "Player")
		{
			this.booleano = false;
			RuntimeServices.SetProperty(this.rockenemy.GetComponent("SmoothAvvicinamento"), "enabled", false);
			RuntimeServices.SetProperty(this.rockenemy.GetComponent("SmoothLookAt"), "enabled", false);
			this.rockenemyanimaz.animation.Play("Idle");
		}
	}

	public virtual void Main()
	{
	}
}
