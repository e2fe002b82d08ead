/*
 * Unlocks level 3 when the player enters this trigger with all three drop renderers visible. It
 * sets level3activate on the ActivateLevels component and saves 1 under a PlayerPrefs key so the
 * unlock persists between sessions.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class AltarinoAttivaNextLevel : MonoBehaviour
{
	public GameObject goccia1;

	public GameObject goccia2;

	public GameObject goccia3;

	public GameObject scriptattivalevel;

	public int variabile1;

	public virtual void Start()
	{
		// Both branches write the key, so after Start it exists, holding either its stored value
		// or 0.
		if (!RuntimeServices.EqualityOperator(PlayerPrefs.GetInt("attivalevel3.3"), null))
		{
			this.variabile1 = PlayerPrefs.GetInt("attivalevel3.3");
			PlayerPrefs.SetInt("attivalevel3.3", this.variabile1);
		}
		else
		{
			PlayerPrefs.SetInt("attivalevel3.3", 0);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Player") && this.goccia1.renderer.enabled && this.goccia2.renderer.enabled && this.goccia3.renderer.enabled)
		{
			RuntimeServices.SetProperty(this.scriptattivalevel.GetComponent("ActivateLevels"), "level3activate", true);
			PlayerPrefs.SetInt("attivalevel3.3", 1);
		}
	}

	public virtual void Main()
	{
	}
}
