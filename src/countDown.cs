/*
 * Runs a days, hours, minutes and seconds countdown shown in a GUIText. checkInputs reads days,
 * hours and minutes from the first three entries of userDataArray, then starts everySnd once per
 * second.
 */
using UnityEngine;

[System.Serializable]
public class countDown : MonoBehaviour
{

public string[] userDataArray;

	private string textTime;

	public string days1;
	public string hrs1;
	public string min1;

	public int days;
	public int hrs;
	public int min;
	public int sec;
	
	public int a;
public void Start()
{
	sec = 60;
}
public void everySnd()
{
		sec--;

		// Each unit borrows from the next when it drops below zero, e.g. 1d 0h 0m 0s becomes 0d
		// 23h 59m 59s.
		if (sec < 0) {
			min--;
			sec = 59;
		}

		if (min < 0) {
			hrs--;
			min = 59;
		}

		if (hrs < 0) {
			days--;
			hrs = 23;
		}

		// The letters are literal in the custom format, so 1, 2, 3, 4 shows as 01d:02h:03m:04.
		textTime = string.Format ("{0:00d}:{1:00h}:{2:00m}:{3:00}", days, hrs, min, sec);
		GetComponent<GUIText>().text = textTime;
	
}
public void cacheRemainingTime()
{
		
}
public void checkInputs()
{

// Every pass reads the same three indexes, so the loop ends the same as one pass. Hours wrap into
// 0 to 23 and minutes into 0 to 59.
for (int i=0; i<userDataArray.Length; i++)

		{
		
			days1 = userDataArray[0];
			days = int.Parse(days1);
			
			hrs1 = userDataArray[1];
			hrs = int.Parse(hrs1);
			hrs %= 24;
			
			min1 = userDataArray[2];
			min = int.Parse(min1);
			min %= 60;
			
			sec = 60;
		}
		InvokeRepeating("everySnd",0,1);
}
}
