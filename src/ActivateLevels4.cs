using System;
using UnityEngine;

/// <summary>
/// Holds the unlock of level 6, which AltarinoAttivaNextLevel4 sets by name.
/// </summary>
[Serializable]
public class ActivateLevels4 : MonoBehaviour
{
	public bool level6activate;

	public virtual void Main()
	{
	}
}
