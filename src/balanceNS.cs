/*
 * Starting two seconds after Start, copies valu into this GameObject's Text once per second.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class balanceNS : MonoBehaviour
{
public float valu;
public string txt2no;
public void Start()
{
	InvokeRepeating("almost",2,1);
}
public void almost()
{
	txt2no = valu.ToString();
	GetComponent<Text>().text = txt2no;

}
}
