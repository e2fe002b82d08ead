// Stand-ins for three of the engine's standard-asset scripts that src/ reaches by name. They hold
// only the members that src/ uses: the behaviour's enabled switch, and the camera's height.
using System;
using UnityEngine;

[Serializable]
public class SmoothLookAt : MonoBehaviour
{
}

[Serializable]
public class ThirdPersonCamera : MonoBehaviour
{
	public float height;
}

[Serializable]
public class ThirdPersonController : MonoBehaviour
{
}
