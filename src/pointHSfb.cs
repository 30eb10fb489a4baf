/*
 * Counts the player's goals and hands out rewards. Each Space press runs increase, which raises
 * points, shows the count on the Text component and sends plus100 to pointsNo. On goals 3, 6, 9,
 * 12 and 15 it shows reminder, lights the matching star after a second, hides reminder two seconds
 * later and calls winF on the controller; goal 15 also loads another scene. Any other goal
 * re-serves the ball at once.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class pointHSfb : UnityEngine.MonoBehaviour
{
    public GameObject pointsNo;

    public int points;

    public string txt2no;

    public GUIText yourGUItext;

    public GameObject controller;

    public bool playing;

    public GameObject ball;

    public AudioClip win;

    public GameObject interScene;

    public GameObject reminder;

    public GameObject[] star;

    public virtual void Start()
    {
        ball = GameObject.Find("ball");
        pointsNo = GameObject.Find("pointsNo");
        controller = GameObject.Find("controller");
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            StartCoroutine(increase());
        }
    }

    public virtual System.Collections.IEnumerator increase()
    {
        points++;
        txt2no = points.ToString(); ;
        GetComponent<Text>().text = txt2no;
        pointsNo.SendMessage("plus100");

        // The non-short-circuit | still gives the plain OR result. Goal n lights star[n / 3], so
        // star needs at least six entries, and star[0] is never set here.
        if (points == 3 | points == 6 | points == 9 | points == 12 | points == 15)
        {
            reminder.SetActive(true);
            // The count is kept here, as another goal may change points during the waits.
            int goal = points;
            yield return new WaitForSeconds(1);

            if (goal == 3)
            {
                star[1].SetActive(true);
            }

            if (goal == 6)
            {
                star[2].SetActive(true);
            }

            if (goal == 9)
            {
                star[3].SetActive(true);
            }

            if (goal == 12)
            {
                star[4].SetActive(true);
            }

            if (goal == 15)
            {
                star[5].SetActive(true);
            }

            yield return new WaitForSeconds(2);
            reminder.SetActive(false);
            controller.SendMessage("winF");

            if (goal == 15)
            {
                // The scene is replaced only after winF has run for the final star.
                Application.LoadLevel("letfishlive");
            }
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
