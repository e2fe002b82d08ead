using System;
using UnityEngine;

/// <summary>
/// Holds the unlock of level 3, which AltarinoAttivaNextLevel sets by name.
/// </summary>
[Serializable]
public class ActivateLevels : MonoBehaviour
{
	public bool level3activate;

	public virtual void Main()
	{
	}
}
