/*
 * addP sends update4mGames50 to the object named currentUser, found once at Start.
 */
using UnityEngine;

public class s1Points : MonoBehaviour
{
    public GameObject currentUser;

    public void Start()
    {
        currentUser = GameObject.Find("currentUser");
    }

    public void addP()
    {
        currentUser.SendMessage("update4mGames50");
    }
}
