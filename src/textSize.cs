/*
 * Each frame, sets the GUIText font size to the screen width divided by size using integer
 * division; width 1080 with size 20 gives 54.
 */
using UnityEngine;

public class textSize : MonoBehaviour
{
    public int size;

    public void Update()
    {
        GetComponent<GUIText>().fontSize = Screen.width / size;
    }
}
