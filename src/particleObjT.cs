/*
 * Streams an object toward negative z. Start places it at a depth chosen by the scene number read
 * from interScene (300, 600, 900, or 1200 for scene 4 and above) and gives it a velocity of -100
 * on z. FixedUpdate keeps pushing it along its forward axis, and Update puts it back at that depth
 * once z drops below zero.
 */
using UnityEngine;

[System.Serializable]
public class particleObjT : MonoBehaviour
{
public GameObject controller ;
public GameObject interScene;
public int scene;
public Transform myT;


	public virtual void Start ()
	{
        myT = transform; 
        controller = GameObject.Find("controller");
        interScene = GameObject.Find("interScene");
        scene = interScene.GetComponent<interSceneT>().scene;
        
        // Scenes below 1 match no branch, so the object keeps its placed z here and is never reset
        // in Update.
        if (scene == 1)
        {
            // Position is returned as a copy, so z is changed on the local vector and written
            // back.
            var myTp = myT.position;
            myTp.z = 300;
            myT.position = myTp;
        }
        if (scene == 2)
        {
            var myTp = myT.position;
            myTp.z = 600;
            myT.position = myTp;
        }

        if (scene == 3)
        {
            var myTp = myT.position;
            myTp.z = 900;
            myT.position = myTp;
        }
        if (scene >= 4)
        {
            var myTp = myT.position;
            myTp.z = 1200;
            myT.position = myTp;
        }


	GetComponent<Rigidbody>().velocity = new Vector3(0,0,-100);
	}


	public virtual void FixedUpdate ()
	{
		GetComponent<Rigidbody>().AddForce(myT.forward * 185);
	}


	public virtual void Update ()
	{
		// For example, with scene 2 a z of -0.5 jumps back to 600 while x and y stay unchanged.
		if(!(transform.position.z >= 0)){
				
        if (scene == 1)
        {
            var myTp = myT.position;
            myTp.z = 300;
            myT.position = myTp;
        }

        if (scene == 2)
        {
            var myTp = myT.position;
            myTp.z = 600;
            myT.position = myTp;
        }

        if (scene == 3)
        {
            var myTp = myT.position;
            myTp.z = 900;
            myT.position = myTp;
        }

        if (scene >= 4)
        {
            var myTp = myT.position;
            myTp.z = 1200;
            myT.position = myTp;
        }


		}
	}
}
