/*
 * Once playF sets playing, the camera each frame eases toward h and turns to face it, at rates
 * scaled by spd1 and spd2. LateUpdate checks the distance every frame. When it drops below d, the
 * camera enables its SmoothFollowR component, tells countDown to run callInvoke, and removes this
 * component so the handover happens once.
 */
using UnityEngine;

public class camScreenplyR : MonoBehaviour
{
    public GameObject h;
    public Quaternion targetRot;
    public int spd1;
    public int spd2;
    public float dis;
    public float d;
    public GameObject countDown;
    public bool playing;


    public void Start()
    {
        dis = Vector3.Distance(h.transform.position, transform.position);

    }

    public void playF()
    {
        playing = true;

    }

    public void Update()
    {
        if (playing)
        {
            // Blending by deltaTime times spd1 closes a fixed share of the remaining gap each
            // frame, so the approach slows near h.
            transform.position = Vector3.Lerp(transform.position, h.transform.position, (Time.deltaTime * spd1));
            targetRot = Quaternion.LookRotation(h.transform.position - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRot, Time.deltaTime * spd2);

        }

    }

    public void LateUpdate()
    {
        dis = Vector3.Distance(h.transform.position, transform.position);
        if (dis < d)
        {
            GetComponent<SmoothFollowR>().enabled = true;
            countDown.SendMessage("callInvoke");
            Destroy(this);
        }
    }
}
