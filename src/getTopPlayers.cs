/*
 * Fills a two-column leaderboard from the items array of a topPlayers component on the same
 * object. cacheUserInfo treats the array as alternating name and score pairs. It puts even indexes
 * into the names text and odd indexes into the scores text, one entry per line. Update keeps the
 * scores column at the same height as the names column.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class getTopPlayers : MonoBehaviour
{
public string[] userDataArray ; // Array to hold the tokens

public GameObject names;
public GameObject scores;
	
	public string a0;
	public string a1;
	public string a2;
	public string a3;
	public string a4;
	public string a5;
	public string a6;
	public string a7;
	public string a8;
	public string a9;
	public string a10;
	public string a11;
	public string a12;
	public string a13;
	public string a14;
	public string a15;
	public string a16;
	public string a17;
	public string a18;
	public string a19;
	public string a20;
	public string a21;
	public string a22;
	public string a23;
	public string a24;
	public string a25;
	public string a26;
	public string a27;
	public string a28;
	public string a29;
	public string a30;
	public string a31;
	public string a32;
	public string a33;
	public string a34;
	public string a35;
	public string a36;
	public string a37;
	public string a38;
	public string a39;
	public string a40;
	public string s;
	public string ss;
	public string sss;
	private int arrayLength;
	public bool newOrOld;
	public int ii;
	public string userid;
	public string userticket;
	public string userdeposit;
	public void Start()
	{
	
	}
	public void cacheUserInfo()
	{

// The array must hold at least 40 entries, because index 39 is read. A shorter array throws before
// either text is set.
userDataArray = GetComponent<topPlayers>().items;

a0 = userDataArray[0];
a1 = userDataArray[1];
a2 = userDataArray[2];
a3 = userDataArray[3];
a4 = userDataArray[4];
a5 = userDataArray[5];
a6 = userDataArray[6];
a7 = userDataArray[7];
a8 = userDataArray[8];
a9 = userDataArray[9];
a10 = userDataArray[10];
a11 = userDataArray[11];
a12 = userDataArray[12];
a13 = userDataArray[13];
a14 = userDataArray[14];
a15 = userDataArray[15];
a16 = userDataArray[16];
a17 = userDataArray[17];
a18 = userDataArray[18];
a19 = userDataArray[19];
a20 = userDataArray[20];
a21 = userDataArray[21];
a22 = userDataArray[22];
a23 = userDataArray[23];
a24 = userDataArray[24];
a25 = userDataArray[25];
a26 = userDataArray[26];
a27 = userDataArray[27];
a28 = userDataArray[28];
a29 = userDataArray[29];
a30 = userDataArray[30];
a31 = userDataArray[31];
a32 = userDataArray[32];
a33 = userDataArray[33];
a34 = userDataArray[34];
a35 = userDataArray[35];
a36 = userDataArray[36];
a37 = userDataArray[37];
a38 = userDataArray[38];
a39 = userDataArray[39];

// a40 is not filled from the array, so the twenty-first names line shows only what a40 already
// holds. The names column then has one more line than the scores column.
names.GetComponent<Text>().text = a0+"\n"+a2+"\n"+a4+"\n"+a6+"\n"+a8+"\n"+a10+"\n"+a12+"\n"+a14+"\n"+a16+"\n"+a18+"\n"+a20+"\n"+a22+"\n"+a24+"\n"+a26+"\n"+a28+"\n"+a30+"\n"+a32+"\n"+a34+"\n"+a36+"\n"+a38+"\n"+a40;
// The twenty scores at odd indexes 1 to 39 line up with the first twenty names.
scores.GetComponent<Text>().text = a1+"\n"+a3+"\n"+a5+"\n"+a7+"\n"+a9+"\n"+a11+"\n"+a13+"\n"+a15+"\n"+a17+"\n"+a19+"\n"+a21+"\n"+a23+"\n"+a25+"\n"+a27+"\n"+a29+"\n"+a31+"\n"+a33+"\n"+a35+"\n"+a37+"\n"+a39;
	
	}

	public void checkInputs()
	{
// s and sss get the same fixed text on every pass, so the result depends only on whether the array
// has any entries.
for (int i=0; i<userDataArray.Length; i++)
{
s = "userDataArray[i]";
sss = "s ss"; 
}
}
public void Update()
{
// Only y is copied, so the scores column keeps its own x and z.
Vector3 pos = scores.transform.position;
pos.y = names.transform.position.y;
scores.transform.position = pos;
}
}
