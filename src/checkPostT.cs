/*
 * Reads the scene index from the "interScene" object and activates the matching entry of cp, so cp
 * needs an element for every scene index used.
 */
using System;

[Serializable]
public class checkPostT : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject interScene;

    public int scene;

    public UnityEngine.GameObject[] cp;

    public virtual void Start()
    {
        this.interScene = UnityEngine.GameObject.Find("interScene");
        this.scene = ((interSceneT) this.interScene.GetComponent(typeof(interSceneT))).scene;
        this.cp[this.scene].SetActive(true);
    }

    public virtual void Main()
    {
    }

    public checkPostT()
    {
    }
}
