/*
 * Counts goals against the player. The third resets the count to 0 and calls loseF on the
 * controller; any earlier goal re-serves the ball with initBall.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class pointVSfb : UnityEngine.MonoBehaviour
{
    public int points;

    public string txt2no;

    public GUIText yourGUItext;

    public GameObject controller;

    public bool playing;

    public GameObject ball;

    public AudioClip lose;

    public GameObject interScene;

    public virtual void Start()
    {
        ball = GameObject.Find("ball");
        controller = GameObject.Find("controller");
    }

    public virtual void increase()
    {
        points++;
        txt2no = points.ToString(); ;
        GetComponent<Text>().text = txt2no;

        if (points == 3)
        {
            // The count is reset before the message, so after a restart the next goal shows 1.
            points = 0;
            controller.SendMessage("loseF");
        }
        else
        {
            ball.SendMessage("initBall");
        }
    }

    public virtual void Main()
    {
    }
}
