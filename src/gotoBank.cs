/*
 * A pause panel for cashing in points. g2b freezes game time, shows the dimmer and panel objects,
 * hides settings, and displays mq read from the points component on pointsNo. gotoBankF restores
 * time, passes that value to updateTickets on currentUser when it exists, and loads the dashboard
 * scene. exitgotoBankF hides the panel again and resumes time only when titleBG is set.
 */
using UnityEngine;

public class gotoBank : MonoBehaviour
{

    private string txt2no;

    private int points2send;
    private GameObject pointsNo;

    public GameObject settings;
    public GameObject dimmer;
    public GameObject points2sendObj;
    public GameObject txt; public GameObject mp; public GameObject exit;
    public bool titleBG;

    public void Start()
    {
        pointsNo = GameObject.Find("pointsNo");
    }

    public void g2b()
    {
        Time.timeScale = 0;
        dimmer.SetActive(true);
        points2sendObj.SetActive(true);
        txt.SetActive(true);
        mp.SetActive(true);
        exit.SetActive(true);
        settings.SetActive(false);

        // The value is captured when the panel opens, and gotoBankF sends this captured number.
        points2send = pointsNo.GetComponent<points>().mq;
        txt2no = points2send.ToString();
        points2sendObj.GetComponent<UnityEngine.UI.Text>().text = txt2no;
    }

    public void gotoBankF()
    {
        Time.timeScale = 1;
        GameObject currentUser = GameObject.Find("currentUser");
        if (currentUser != null)
        { currentUser.GetComponent<updateTickets>().game2dashboard = points2send; }
        Application.LoadLevel("dashboard");
    }

    public void exitgotoBankF()
    {
        if (titleBG)
        {
            Time.timeScale = 1;
        }
        settings.SetActive(true);
        dimmer.SetActive(false);
        points2sendObj.SetActive(false);
        txt.SetActive(false);
        mp.SetActive(false);
        exit.SetActive(false);
    }
}
