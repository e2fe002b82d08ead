/*
 * Unlocks level 5 when the player enters this trigger with all three drop renderers visible. It
 * sets level5activate on the ActivateLevels3 component and saves 1 under its own PlayerPrefs key
 * so the unlock persists.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class AltarinoAttivaNextLevel3 : MonoBehaviour
{
	public GameObject goccia1;

	public GameObject goccia2;

	public GameObject goccia3;

	public GameObject scriptattivalevel;

	public int variabile3;

	public virtual void Start()
	{
		// Both branches write the key, so after Start it exists, holding either its stored value
		// or 0.
		if (!RuntimeServices.EqualityOperator(PlayerPrefs.GetInt("attivalevel5.3"), null))
		{
			this.variabile3 = PlayerPrefs.GetInt("attivalevel5.3");
			PlayerPrefs.SetInt("attivalevel5.3", this.variabile3);
		}
		else
		{
			PlayerPrefs.SetInt("attivalevel5.3", 0);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Player") && this.goccia1.renderer.enabled && this.goccia2.renderer.enabled && this.goccia3.renderer.enabled)
		{
			RuntimeServices.SetProperty(this.scriptattivalevel.GetComponent("ActivateLevels3"), "level5activate", true);
			PlayerPrefs.SetInt("attivalevel5.3", 1);
		}
	}

	public virtual void Main()
	{
	}
}
