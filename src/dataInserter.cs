/*
 * Registers the current user with the game server. insertCurrentUser takes id, tickets, deposits,
 * money and process from the currentUserS on "currentUser", adds this component's email and
 * password, and posts them as a form without waiting for the answer.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class dataInserter : MonoBehaviour
{
public string inputEmail = "";
public string inputPassword = "";

public void insertCurrentUser()
{
	currentUserS cu = GameObject.Find("currentUser").GetComponent<currentUserS>();
	WWWForm form = new WWWForm();
	form.AddField("useridPost", cu.userid);
	form.AddField("emailPost", inputEmail);
	form.AddField("passwordPost", inputPassword);
	form.AddField("ticketsPost", cu.tickets);
	form.AddField("depositPost", cu.deposits);
	form.AddField("moneyPost", cu.money);
	form.AddField("processPost", cu.process);
	WWW insDB = new WWW("http://www.gameserver.example/unityinsertuser.php", form);
}
}
