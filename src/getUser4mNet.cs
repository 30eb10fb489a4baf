/*
 * Fetches the user list on start, waits a fixed 4 seconds, then splits the text on ';' into items.
 * If too few items arrive, checkNet gets noNetMsg. Otherwise loading is hidden, cacheUserInfo runs
 * on this object, and checkInputs also runs for users coming from a game.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class getUser4mNet : MonoBehaviour
{
public string[] items;

public IEnumerator Start()
{
	GameObject checkNet = GameObject.Find("checkNet");
	WWW itemsData = new WWW("http://www.gameserver.example/unityusers.php");
	yield return new WaitForSeconds(4);
	string itemsDataString = itemsData.text;
	items = itemsDataString.Split(";"[0]);
	// One whole record (id;email;password;tickets;deposit;money;process;) splits into 8 items.
	if ( items.Length < 8)
	{
		checkNet.SendMessage("noNetMsg");
	}else
	{
		checkNet.GetComponent<checkInternet>().loading.SetActive(false);
		SendMessage("cacheUserInfo");
		if ( GameObject.Find("currentUser").GetComponent<carryUser>().user4mGames == true)
		{
			SendMessage("checkInputs");
		}
	}
}
}
