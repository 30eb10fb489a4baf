/// <summary>
/// Declares a behaviour with no fields and an empty Main.
/// </summary>
[System.Serializable]
public class noteR : UnityEngine.MonoBehaviour {
    public noteR() {
    }
    public virtual void Main() {
    }
}
