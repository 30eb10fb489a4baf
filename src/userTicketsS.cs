/*
 * Shows userTotalTickets as a number in the same object's Text, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class userTicketsS : MonoBehaviour
{
public int userTotalTickets;

public void Update()
{
	GetComponent<Text>().text = userTotalTickets.ToString();
}
}
