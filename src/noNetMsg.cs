/*
 * Empty component that adds nothing to MonoBehaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class noNetMsg : MonoBehaviour
{
    public noNetMsg() { }

    public virtual void Main()
    {
    }
}
