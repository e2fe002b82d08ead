using System;
using UnityEngine;

/// <summary>
/// Holds the unlock of level 5, which AltarinoAttivaNextLevel3 sets by name.
/// </summary>
[Serializable]
public class ActivateLevels3 : MonoBehaviour
{
	public bool level5activate;

	public virtual void Main()
	{
	}
}
