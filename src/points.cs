/*
 * Holds the player's point total mq and mirrors it into the UI Text on the same object. At Start
 * and after each level load, aa finds controller and interScene, waits for the end of the frame,
 * then takes mq from the interScene component matching the scene. On the dashboard it resets mq to
 * 0. The plusN methods are invoked by name through SendMessage from coin objects; gotoBank reads
 * mq when its panel opens.
 */
using System.Collections;
using UnityEngine;

public class points : MonoBehaviour
{
    public int mq;
    public string txt2no;
    public GameObject controller;
    public GameObject interScene;

    public string sceneName;


    public void Start()
    {
        StartCoroutine("aa");
    }

    public void OnLevelWasLoaded()
    {
        StartCoroutine("aa");
    }

    public IEnumerator aa()
    {

        // These lookups run before the wait; in a listed game scene with no object named
        // interScene, reading its component below throws.
        controller = GameObject.Find("controller");
        interScene = GameObject.Find("interScene");

        yield return new WaitForEndOfFrame();
        sceneName = Application.loadedLevelName;

        // Each scene name reads points from its own interScene component type; a scene not listed
        // leaves mq and the text unchanged.
        if (sceneName == "waratterror")
        {
            mq = interScene.GetComponent<interSceneW>().points;
            txt2no = mq.ToString();
            GetComponent<UnityEngine.UI.Text>().text = txt2no;
        }

        if (sceneName == "squaremaze")
        {
            mq = interScene.GetComponent<interSceneS>().points;
            txt2no = mq.ToString();
            GetComponent<UnityEngine.UI.Text>().text = txt2no;
        }

        if (sceneName == "letfishlive")
        {
            mq = interScene.GetComponent<interSceneF>().points;
            txt2no = mq.ToString();
            GetComponent<UnityEngine.UI.Text>().text = txt2no;
        }

        if (sceneName == "shootingball")
        {
            mq = interScene.GetComponent<interSceneB>().points;
            txt2no = mq.ToString();
            GetComponent<UnityEngine.UI.Text>().text = txt2no;
        }

        if (sceneName == "tankvelrodex")
        {
            mq = interScene.GetComponent<interSceneT>().points;
            txt2no = mq.ToString();
            GetComponent<UnityEngine.UI.Text>().text = txt2no;
        }

        if (sceneName == "skiing")
        {
            mq = interScene.GetComponent<interSceneI>().points;
            txt2no = mq.ToString();
            GetComponent<UnityEngine.UI.Text>().text = txt2no;
        }

        if (sceneName == "freerun")
        {
            mq = interScene.GetComponent<interSceneE>().points;
            txt2no = mq.ToString();
            GetComponent<UnityEngine.UI.Text>().text = txt2no;
        }

        if (sceneName == "dashboard")
        {
            // The dashboard always starts the displayed total at zero.
            mq = 0;
            txt2no = mq.ToString();
            GetComponent<UnityEngine.UI.Text>().text = txt2no;
        }
    }

    /// <summary>
    /// Each plus method adds its amount and rewrites the text; plus10 on a total of 35 shows 45.
    /// </summary>
    public void plus5()
    {
        mq += 5;
        txt2no = mq.ToString();
        GetComponent<UnityEngine.UI.Text>().text = txt2no;
    }
    public void plus10()
    {
        mq += 10;
        txt2no = mq.ToString();
        GetComponent<UnityEngine.UI.Text>().text = txt2no;
    }
    public void plus20()
    {
        mq += 20;
        txt2no = mq.ToString();
        GetComponent<UnityEngine.UI.Text>().text = txt2no;
    }
    public void plus50()
    {
        mq += 50;
        txt2no = mq.ToString();
        GetComponent<UnityEngine.UI.Text>().text = txt2no;
    }
    public void plus100()
    {
        mq += 100;
        txt2no = mq.ToString();
        GetComponent<UnityEngine.UI.Text>().text = txt2no;
    }
    public void plus1000()
    {
        mq += 1000;
        txt2no = mq.ToString();
        GetComponent<UnityEngine.UI.Text>().text = txt2no;
    }
    /// <summary>
    /// Has an empty body, so calling it changes nothing.
    /// </summary>
    public void storingPoints()
    {
    }
}
