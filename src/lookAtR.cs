/// <summary>
/// Once per second, starting 2 s after Start, turns this object to face the object named "cam2".
/// </summary>
[System.Serializable]
public class lookAtR : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject cam;
    public UnityEngine.Transform myT;
    public UnityEngine.Transform camT;
    public lookAtR() {
    }
    public virtual void Start() {
        this.cam = (UnityEngine.GameObject)(UnityEngine.GameObject.Find("cam2"));
        this.myT = (UnityEngine.Transform)(((UnityEngine.Component)this).transform);
        this.camT = (UnityEngine.Transform)(this.cam.transform);
        base.InvokeRepeating("a", 2, 1);
    }
    public virtual void a() {
        // LookAt points this object's forward axis at the camera's position.
        this.myT.LookAt((UnityEngine.Vector3)(this.camT.position));
    }
    public virtual void Main() {
    }
}
