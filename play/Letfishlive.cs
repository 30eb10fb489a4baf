// The "letfishlive" scene.
using UnityEngine;

public static partial class Scenes
{
    public static void Letfishlive()
    {
    }
}
