using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Added by initialBallB to every ball still held in the grid after a same-colour hit. Once the
/// matched group has fallen, a ball with no chain of neighbours up to the top row drops like a
/// matched one (a fallB and points); a bird that drops counts as fallen. Then this is removed.
/// fallB removes it first from balls of the matched group.
/// </summary>
public class check2removeExtraB : MonoBehaviour
{
	public IEnumerator Start ()
	{
		// The firstHit chain spreads one ring per frame; 0.5 s lets the whole group leave.
		yield return new WaitForSeconds(0.5f);
		if (!linked())
		{
			drop();
		}
		// Removed a frame later, so every ball checking in this frame still counts the others.
		yield return null;
		Destroy(this);
	}

	/// <summary>
	/// The held balls are the ones still carrying this component and still kinematic. Neighbours
	/// touch (centres under 1.2 apart, the balls being unit spheres); the top row is the held
	/// balls within 0.5 of the highest z.
	/// </summary>
	public bool linked ()
	{
		List<Transform> held = new List<Transform>();
		float top = float.MinValue;
		foreach (check2removeExtraB c in FindObjectsOfType(typeof(check2removeExtraB)))
		{
			if (c.GetComponent<Rigidbody>().isKinematic)
			{
				held.Add(c.transform);
				if (c.transform.position.z > top) top = c.transform.position.z;
			}
		}
		List<Transform> reached = new List<Transform>();
		reached.Add(transform);
		for (int i = 0; i < reached.Count; i++)
		{
			if (reached[i].position.z > top - 0.5f) return true;
			for (int j = held.Count - 1; j >= 0; j--)
			{
				if (Vector3.Distance(held[j].position, reached[i].position) < 1.2f)
				{
					reached.Add(held[j]);
					held.RemoveAt(j);
				}
			}
		}
		return false;
	}

	/// <summary>
	/// As firstHitX.spread: a gridDef slot is left in its place, and the ball is dropped to y = -3,
	/// enlarged and handed to fallB.
	/// </summary>
	public void drop ()
	{
		GameObject slot = (GameObject)Instantiate(GameObject.Find("gridDef"), transform.position, transform.rotation);
		slot.transform.parent = GameObject.Find("ballsP").transform;
		if (gameObject.tag == "k") GameObject.Find("hero").SendMessage("fallenBirdsF");
		transform.parent = null;
		GetComponent<Rigidbody>().isKinematic = false;
		transform.position = new Vector3(transform.position.x, -3, transform.position.z);
		transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
		fallB f = gameObject.AddComponent<fallB>();
		// fallB's Start removes this component, so fallB itself runs the wait that sets givePoints.
		f.StartCoroutine(givePointsF(f));
	}

	/// <summary>
	/// fallB's Start clears givePoints and reads it 0.1 s later; 0.05 s after adding fallB falls
	/// between the two.
	/// </summary>
	public static IEnumerator givePointsF (fallB f)
	{
		yield return new WaitForSeconds(0.05f);
		f.givePoints = true;
	}
}
