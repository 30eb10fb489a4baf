/*
 * Holds a single public flag, net, and has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class freeStuff : MonoBehaviour
{
public bool net;
}
