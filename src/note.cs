/*
 * Empty component that adds nothing to MonoBehaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class note : MonoBehaviour
{
    public note() { }

    public virtual void Main()
    {
    }
}
