/*
 * Once a second, starting one second after Start and again after each level load, moves cam2 and
 * cam3 to landscape or portrait positions. The choice follows the screen orientation or the oo
 * setting. Each pass then writes ori into the attached GUIText.
 */
using UnityEngine;

public class orientationR : MonoBehaviour
{
    public float xx;
    public float yy;
    public int ori;
    public int oo;
    public GameObject cam2;
    public Vector3 cam2landscapeV;
    public Vector3 cam2portraitV;
    public GameObject cam3;
    public Vector3 cam3landscapeV;
    public Vector3 cam3portraitV;
    public string txt2st;

    public void Start()
    {
        InvokeRepeating("alm", 1, 1);
    }

    public void OnLevelWasLoaded()
    {
        InvokeRepeating("alm", 1, 1);
    }


    public void alm()
    {
        if (Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight || oo == 0)
        {
            cam2.transform.position = cam2landscapeV;
            cam3.transform.position = cam3landscapeV;
        }
        // This check runs after the landscape one, so when both match, as with oo 1 in landscape,
        // the portrait positions win.
        if (Screen.orientation == ScreenOrientation.Portrait || oo == 1)
        {
            cam2.transform.position = cam2portraitV;
            cam3.transform.position = cam3portraitV;
        }
        txt2st = ori.ToString();
        GetComponent<GUIText>().text = txt2st;
    }

    public void Update()
    {

    }
}
