using System.Collections;
using UnityEngine;

public class win100 : MonoBehaviour
{
    public RectTransform aa;
    public bool trig;
    public float b;
    public int spd;

    public void Start()
    {
        trig = true;
        spd = 5;
    }

    public void Update()
    {
        if (trig)
        {
            b += spd * Time.deltaTime;

            if (b > 1)
            {
                b = 1;
                trig = false;
                StartCoroutine("a");
            }

            // With spd 5, the banner reaches full size in 0.2 seconds and is clamped at 1.
            aa.localScale = new Vector3(b, b, 1);
        }
    }


    public IEnumerator a()
    {
        GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2.5f);

        // After the sound and 2.5 seconds, zero scale hides the banner, re-armed for the next
        // enable. The controller is then told through winFF.
        aa.localScale = new Vector3(0, 0, 1);
        trig = true; b = 0; enabled = false;

        GameObject ctrl = GameObject.Find("controller");
        ctrl.SendMessage("winFF");
    }
}
