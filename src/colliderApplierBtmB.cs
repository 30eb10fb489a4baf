/*
 * When a collider whose parent is named ballsP enters this trigger, the eraser object is told to
 * run era and the ballsB component is removed from ballsP.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class colliderApplierBtmB : UnityEngine.MonoBehaviour
{
	public colliderApplierBtmB(){}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		// The null check comes first because root objects have no parent, and reading its name
		// would throw.
		if (other.transform.parent != null && other.transform.parent.name == "ballsP")
		{
			UnityEngine.GameObject eraser = UnityEngine.GameObject.Find("eraser");
			eraser.SendMessage("era");
			UnityEngine.GameObject ballsParent = UnityEngine.GameObject.Find("ballsP");
			UnityEngine.Object.Destroy(ballsParent.GetComponent(typeof(ballsB)));
		}
	}
	public virtual void Main(){}
}
