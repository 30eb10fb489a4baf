/*
 * Loads the top-players text on start, waits 4 seconds, splits it on ';' into items, then sends
 * cacheUserInfo to this object's scripts.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class topPlayers : MonoBehaviour
{
public string[] items;

public IEnumerator Start()
{
	WWW itemsData = new WWW("http://www.gameserver.example/unitytopplayers.php");
	yield return new WaitForSeconds(4);
	string itemsDataString = itemsData.text;
	items = itemsDataString.Split(";"[0]);
	SendMessage("cacheUserInfo");
}
}
