/// <summary>
/// Every 0.25 s, turns this object toward "cam2" and shows its mesh only while that camera is
/// nearer than 50 units.
/// </summary>
[System.Serializable]
public class publicAim2CamR : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform myT;
    public UnityEngine.GameObject target;
    public int dist;
    public publicAim2CamR() {
    }
    public virtual void Start() {
        this.target = (UnityEngine.GameObject)(UnityEngine.GameObject.Find("cam2"));
        this.myT = (UnityEngine.Transform)(((UnityEngine.Component)this).transform);
        base.InvokeRepeating("almost", 0, 0.25f);
    }
    public virtual void almost() {
        // The distance is cut to a whole number, so 49.9 counts as 49 and the mesh shows.
        this.dist = (int)UnityEngine.Vector3.Distance(this.target.transform.position, this.transform.position);
        this.myT.LookAt(this.target.transform);
        if (this.dist < 50) ((UnityEngine.MeshRenderer)this.gameObject.GetComponent(typeof(UnityEngine.MeshRenderer))).enabled = true; else ((UnityEngine.MeshRenderer)this.gameObject.GetComponent(typeof(UnityEngine.MeshRenderer))).enabled = false;
    }
    public virtual void Main() {
    }
}
