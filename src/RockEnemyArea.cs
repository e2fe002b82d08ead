using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Player inside the area turns on chasing and facing for the rock enemy; leaving turns them off
/// and plays Idle.
/// </summary>
[Serializable]
public class RockEnemyArea : MonoBehaviour
{
	public GameObject rockenemy;

	public GameObject rockenemyanimaz;

	public bool booleano;

	public RockEnemyArea()
	{
	}

	public virtual void OnTriggerEnter(Collider otherObj)
	{
		if (otherObj.tag == "Player")
		{
			this.booleano = true;
			object component = this.rockenemy.GetComponent("SmoothAvvicinamento");
			RuntimeServices.SetProperty(component, "enabled", true);
			object component2 = this.rockenemy.GetComponent("SmoothLookAt");
			RuntimeServices.SetProperty(component2, "enabled", true);
		}
	}

	/// <summary>
	/// The stay handler re-enables the chase every physics step, so it comes back even if another
	/// script switches it off while the player is inside.
	/// </summary>
	public virtual void OnTriggerStay(Collider otherObj)
	{
		if (otherObj.tag == "Player")
		{
			this.booleano = true;
			object component = this.rockenemy.GetComponent("SmoothAvvicinamento");
			RuntimeServices.SetProperty(component, "enabled", true);
			object component2 = this.rockenemy.GetComponent("SmoothLookAt");
			RuntimeServices.SetProperty(component2, "enabled", true);
		}
	}

	/// <summary>
	/// Exit is the only place here that sets the Idle animation.
	/// </summary>
	public virtual void OnTriggerExit(Collider otherObj)
	{
		if (otherObj.tag == "Player")
		{
			this.booleano = false;
			object component = this.rockenemy.GetComponent("SmoothAvvicinamento");
			RuntimeServices.SetProperty(component, "enabled", false);
			object component2 = this.rockenemy.GetComponent("SmoothLookAt");
			RuntimeServices.SetProperty(component2, "enabled", false);
			this.rockenemyanimaz.animation.Play("Idle");
		}
	}

	public virtual void Main()
	{
	}
}
