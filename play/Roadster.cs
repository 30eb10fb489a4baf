// The "roadster" scene.
using UnityEngine;

public static partial class Scenes
{
    public static void Roadster()
    {
    }
}
