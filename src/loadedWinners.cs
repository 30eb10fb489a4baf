/*
 * Holds nine textures and an object array set in the inspector; its Start, Update and Main do
 * nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class loadedWinners : MonoBehaviour
{
    public Texture2D a1;
    public Texture2D a2;
    public Texture2D a3;
    public Texture2D a4;
    public Texture2D a5;
    public Texture2D a6;
    public Texture2D a7;
    public Texture2D a8;
    public Texture2D a9;
    public GameObject[] obj;

    public loadedWinners() { }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
