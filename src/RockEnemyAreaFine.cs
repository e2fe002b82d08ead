/*
 * While the player stays in this trigger, disables the enemyarea box collider so its trigger
 * events stop. It also turns off rockenemy's chase scripts and plays Idle. Leaving re-enables that
 * collider so the area can react again.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class RockEnemyAreaFine : MonoBehaviour
{
	public GameObject rockenemy;

	public GameObject rockenemyanimaz;

	public GameObject enemyarea;

	public bool booleano;

	public virtual void OnTriggerStay(Collider otherObj)
	{
		if (otherObj.tag == "Player")
		{
			this.booleano = true;
			RuntimeServices.SetProperty(this.enemyarea.GetComponent("BoxCollider"), "enabled", false);
			RuntimeServices.SetProperty(this.rockenemy.GetComponent("SmoothAvvicinamento"), "enabled", false);
			RuntimeServices.SetProperty(this.rockenemy.GetComponent("SmoothLookAt"), "enabled", false);
			this.rockenemyanimaz.animation.Play("Idle");
		}
	}

	public virtual void OnTriggerExit(Collider otherObj)
	{
		if (otherObj.tag == "Player")
		{
			RuntimeServices.SetProperty(this.enemyarea.GetComponent("BoxCollider"), "enabled", true);
		}
	}

	public virtual void Main()
	{
	}
}
