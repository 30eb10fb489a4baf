/*
 * Moves a hero bullet forward 4 units per second and destroys it after one second.
 */
using UnityEngine;

[System.Serializable]
public class bltHeroW : MonoBehaviour
{
	public virtual void Start ()
	{
		Destroy(gameObject , 1);
	}

	public virtual void Update ()
	{
		transform.Translate(0 , 0 , 4 * Time.deltaTime);
	}
}
