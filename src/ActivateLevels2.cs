using System;
using UnityEngine;

/// <summary>
/// Holds the unlock of level 4, which AltarinoAttivaNextLevel2 sets by name.
/// </summary>
[Serializable]
public class ActivateLevels2 : MonoBehaviour
{
	public bool level4activate;

	public virtual void Main()
	{
	}
}
