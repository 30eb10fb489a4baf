/*
 * Handles the start screen's offline path. noNetMsg hides the loading view and shows the
 * no-internet and offline prompts. playOfflineF names the user Guest on the currentUser object
 * found in Start, shows the dashboard, hides the login views including this object, and asks
 * guiMain to hide its guest background. Start must run before playOfflineF, or currentUser is
 * still unset.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class checkInternet : MonoBehaviour
{
public GameObject dashBoard;
public GameObject mainBG;
public GameObject mainBtns;
public GameObject userData;
public GameObject canvas;
public GameObject nointernet;
public GameObject offline;	
public GameObject guestloginBtn;
public GameObject loading;
public int m;
public GameObject currentUser;
public GameObject guiMain;
public int t;
public GameObject btn;

public void Start()
{
	m = 28;
	currentUser = GameObject.Find("currentUser");
}

public void noNetMsg()
{
	t = 1;
	this.loading.SetActive(false);
	nointernet.SetActive(true);
	offline.SetActive(true);
}
public void playOfflineF()
{
	// Needs an object named currentUser with a currentUserS component, or this line throws.
	currentUser.GetComponent<currentUserS>().userName = "Guest";
	
	dashBoard.SetActive(true);
	mainBtns.SetActive(true);
	// Deactivating this object does not end the method, so the remaining calls below still run.
	this.gameObject.SetActive(false);
	mainBG.SetActive(false);
	nointernet.SetActive(false);
	offline.SetActive(false);
	canvas.SetActive(false);
	guestloginBtn.SetActive(false);
	this.guiMain.SendMessage("hideGuestBG");
	btnF();
}
public void beforeOfflineEnabled()
{
	mainBG.SetActive(false);
	offline.SetActive(false);
	nointernet.SetActive(false);
	canvas.SetActive(false);
	guestloginBtn.SetActive(false);
}
public void tt()
{
	t = 55;
	btnF();
}
public void btnF()
{
	GameObject btnPre = (GameObject)Instantiate(btn, transform.position, transform.rotation);
	Destroy(btnPre, 2);
}
}
