/// <summary>
/// Keeps one object holding a scene number and points alive across scene loads, and removes it when
/// "dashboard" is loaded.
/// </summary>
[System.Serializable]
public class interSceneR : UnityEngine.MonoBehaviour {
    public int scene;
    public int points;
    public string sceneName;
    public interSceneR() {
    }
    public virtual void Awake() {
        UnityEngine.Object.DontDestroyOnLoad((UnityEngine.Object)(((UnityEngine.Component)this).gameObject));
        // The copy that already exists has passed its own Awake, so the newly loaded duplicate is
        // the one destroyed and the stored values survive.
        if (((System.Array)UnityEngine.Object.FindObjectsOfType(this.GetType())).Length > 1) UnityEngine.Object.Destroy((UnityEngine.Object)(((UnityEngine.Component)this).gameObject));
    }
    public virtual void OnLevelWasLoaded() {
        this.sceneName = (string)(UnityEngine.Application.loadedLevelName);
        if (this.sceneName == "dashboard") UnityEngine.Object.Destroy((UnityEngine.Object)(((UnityEngine.Component)this).gameObject));
    }
    public virtual void Main() {
    }
}
