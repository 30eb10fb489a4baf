/*
 * Checks the shape of an email address, and logs the check of toCheck when V is released.
 */
using UnityEngine;

[System.Serializable]
public class emailValidate : MonoBehaviour
{
 public static bool VerifyEmailAddress(string address) {   
 string[] split = address.Split("@"[0]);   
 bool result = false;   
	 if(split.Length==2 && split[0].Length > 0)
	 {
	    string[] dotsplit = split[1].Split("."[0]);
		if(dotsplit.Length >= 2)
		{
			result = System.Array.IndexOf(dotsplit, "") < 0;
		}
		else
		{
			result = false;
		}
	 } 
		else
		{
			result = false;
		}
			   return result;
	}
	
	public bool result;
	public string toCheck;
	public void Update()
	{
		if(Input.GetKeyUp("v"))
		{
			result = VerifyEmailAddress(toCheck);
			print("Checked "+toCheck+" result is "+result);
		}
	}
}
