/*
 * Copies username into the Text on the same object every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class userNameS : MonoBehaviour
{
public string username;

public void Update()
{
	GetComponent<Text>().text = username;
}
}
