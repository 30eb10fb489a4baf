/// <summary>
/// Every 2 s, writes the hero car's lap number into the UI Text on this object.
/// </summary>
[System.Serializable]
public class lapNoR : UnityEngine.MonoBehaviour {
    public string txt2no;
    public UnityEngine.GUIText yourGUItext;
    public UnityEngine.GameObject hero;
    public int lap;
    public lapNoR() {
    }
    public virtual void Start() {
        this.hero = (UnityEngine.GameObject)(UnityEngine.GameObject.Find("hero"));
        base.InvokeRepeating("almost", 0, 2);
    }
    public virtual void almost() {
        // heroR is gone once the race is finished; the last lap stays shown.
        if (this.hero.GetComponent(typeof(heroR)) == null) return;
        this.lap = ((heroR)this.hero.GetComponent(typeof(heroR))).lap;
        // Convert.ToString gives the plain number, for example "2".
        this.txt2no = System.Convert.ToString(this.lap);
        this.GetComponent<UnityEngine.UI.Text>().text = this.txt2no;
    }
    public virtual void Main() {
    }
}
