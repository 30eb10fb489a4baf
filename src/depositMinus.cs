/*
 * Posts the user id and deposit total as form fields to a server page; the request starts but its
 * reply is never read.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class depositMinus : MonoBehaviour
{
public string url = "http://www.gameserver.example/unitydeposit.php";
public string id;
public int totalDeposits;

public void updateDBdeposit()
{
WWWForm form = new WWWForm();
form.AddField("useridPost",id);
form.AddField("userdepositPost", totalDeposits);
 WWW delDB = new WWW(url, form);
}


}
