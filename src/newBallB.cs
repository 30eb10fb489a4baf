using UnityEngine;

/// <summary>
/// On "controller": initialBallB sends createNewBall once its shot is over. The next ball, the one
/// beforeBall shows, is made at the hero as the new ball in hand, beforeBall draws another, and
/// heroB may shoot again.
/// </summary>
public class newBallB : MonoBehaviour
{
	public GameObject hero;
	public GameObject beforeBall;

	public void Start ()
	{
		hero = GameObject.Find("hero");
		beforeBall = GameObject.Find("beforeBall");
	}

	public void createNewBall ()
	{
		beforeBallB next = (beforeBallB)beforeBall.GetComponent(typeof(beforeBallB));
		heroB h = (heroB)hero.GetComponent(typeof(heroB));
		h.initialBall = (GameObject)Instantiate(next.ball, hero.transform.position, hero.transform.rotation);
		next.nextF();
		h.canPress = true;
	}
}
