/*
 * Holds the user4mGames flag that getUser4mNet checks, plus an email and a password.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class carryUser : MonoBehaviour
{
public bool user4mGames;
public string inputEmail;
public string inputPassword;
}
