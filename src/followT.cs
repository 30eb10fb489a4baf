/*
 * Moves the object each frame to the world point under the mouse, depth units in front of the main
 * camera.
 */
using System;

[Serializable]
public class followT : UnityEngine.MonoBehaviour
{
    public float depth;

    public UnityEngine.Transform myT;

    public virtual void Start()
    {
        this.myT = this.transform;
    }

    public virtual void Update()
    {
        UnityEngine.Vector3 mousePos = UnityEngine.Input.mousePosition;
        // With depth 0 the object sits at the camera's position.
        UnityEngine.Vector3 worldPos = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(mousePos.x, mousePos.y, this.depth));
        this.myT.position = worldPos;
    }

    public virtual void Main()
    {
    }

    public followT()
    {
    }
}
