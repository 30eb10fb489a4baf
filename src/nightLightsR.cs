/// <summary>
/// Switches this object's Light by the scene number on the persistent "interScene" object: off for
/// 1, on for 2; any other value leaves it as set in the scene.
/// </summary>
[System.Serializable]
public class nightLightsR : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject interScene;
    public int scene;
    public nightLightsR() {
    }
    public virtual void Start() {
        this.interScene = (UnityEngine.GameObject)(UnityEngine.GameObject.Find("interScene"));
        this.scene = (int)(((interSceneR)this.interScene.GetComponent(typeof(interSceneR))).scene);
        if (this.scene == 1) this.GetComponent<UnityEngine.Light>().enabled = false;
        if (this.scene == 2) this.GetComponent<UnityEngine.Light>().enabled = true;
    }
    public virtual void Main() {
    }
}
