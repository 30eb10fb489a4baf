/// <summary>
/// Shows the "reAlignGui" text while this object's trigger touches a collider tagged "tagtrack" or
/// "ttground". It hides the text again when the trigger leaves a collider.
/// </summary>
[System.Serializable]
public class reAlignObjR : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject reAlignGui;
    public UnityEngine.GameObject hero;
    public reAlignObjR() {
    }
    public virtual void Start() {
        this.hero = (UnityEngine.GameObject)(UnityEngine.GameObject.Find("hero"));
        this.reAlignGui = (UnityEngine.GameObject)(UnityEngine.GameObject.Find("reAlignGui"));
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider other) {
        if (other.gameObject.tag == "tagtrack" || other.gameObject.tag == "ttground") ((UnityEngine.GUIText)this.reAlignGui.GetComponent(typeof(UnityEngine.GUIText))).enabled = true;
    }
    public virtual void OnTriggerStay(UnityEngine.Collider other) {
        if (other.gameObject.tag == "tagtrack" || other.gameObject.tag == "ttground") ((UnityEngine.GUIText)this.reAlignGui.GetComponent(typeof(UnityEngine.GUIText))).enabled = true;
    }
    /// <summary>
    /// This hides on leaving any collider, whatever its tag, so leaving another collider while
    /// still on the track hides the text until the next OnTriggerStay shows it again.
    /// </summary>
    public virtual void OnTriggerExit(UnityEngine.Collider other) {
        ((UnityEngine.GUIText)this.reAlignGui.GetComponent(typeof(UnityEngine.GUIText))).enabled = false;
    }
    public virtual void Main() {
    }
}
