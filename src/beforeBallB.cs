using UnityEngine;

/// <summary>
/// On "beforeBall", in the basket: the next shooting ball, one of balls (a prefab per colour),
/// shown by its mesh. heroB sends hideInitBefore to swap it with the ball in hand.
/// </summary>
public class beforeBallB : MonoBehaviour
{
	public GameObject[] balls;
	public GameObject ball;
	public GameObject hero;

	public void Start ()
	{
		hero = GameObject.Find("hero");
		nextF();
	}

	public void nextF ()
	{
		ball = balls[Random.Range(0, balls.Length)];
		GetComponent<MeshFilter>().sharedMesh = ball.GetComponent<MeshFilter>().sharedMesh;
	}

	/// <summary>
	/// Only a ball still in hand is swapped (canPress); one in flight stays as it is. The ball in
	/// hand is replaced by a new one of the next colour, and the basket takes the colour it had.
	/// </summary>
	public void hideInitBefore ()
	{
		heroB h = (heroB)hero.GetComponent(typeof(heroB));
		if (!h.canPress) return;
		GameObject inHand = h.initialBall;
		h.initialBall = (GameObject)Instantiate(ball, inHand.transform.position, inHand.transform.rotation);
		for (int i = 0; i < balls.Length; i++)
		{
			if (balls[i].tag == inHand.tag) ball = balls[i];
		}
		GetComponent<MeshFilter>().sharedMesh = ball.GetComponent<MeshFilter>().sharedMesh;
		Destroy(inHand);
	}
}
