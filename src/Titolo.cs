/*
 * Update and Main are empty, so this component does no work.
 */
using System;
using UnityEngine;
[Serializable]
public class Titolo : MonoBehaviour
{
    public virtual void Update()
    {
    }
    
    public virtual void Main()
    {
    }
}
