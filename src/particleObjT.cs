using UnityEngine;

[System.Serializable]
public class particleObjT : MonoBehaviour
{
public GameObject controller ;
public GameObject interScene;
public int scene;
public Transform myT;


	/// <summary>
	/// Places the particle at a depth chosen by scene: 1 gives z 300, 2 gives 600, 3 gives 900, and
	/// 4 or higher gives 1200. Scene 0 or below leaves z unchanged.
	/// </summary>
	public virtual void Start ()
	{
        myT = transform; 
        controller = GameObject.Find("controller");
        interScene = GameObject.Find("interScene");
        scene = interScene.GetComponent<interSceneT>().scene;
        
        if (scene == 1)
        {
            var aaa = 300;
            var myTp = myT.position;
            myTp.z = aaa;
            myT.position = myTp;
        }
        if (scene == 2)
        {
            var bbb = 600;
            var myTp = myT.position;
            myTp.z = bbb;
            myT.position = myTp;
        }

        if (scene == 3)
        {
           var ccc = 900;
            var myTp = myT.position;
            myTp.z = ccc;
            myT.position = myTp;
        }
        if (scene >= 4)
        {
            var ddd = 1200;
            var myTp = myT.position;
            myTp.z = ddd;
            myT.position = myTp;
        }


	// The starting velocity of -100 on z sends the particle toward the origin, and the forward
	// force in FixedUpdate adds to it every physics step.
	GetComponent<Rigidbody>().velocity = new Vector3(0,0,-100);
	}


	public virtual void FixedUpdate ()
	{
		GetComponent<Rigidbody>().AddForce(myT.forward * 185);
	}


	public virtual void Update ()
	{
		// Once the particle has passed z 0, it jumps back to the same scene depth used in Start,
		// so the stream loops without spawning anything new.
		if(!(transform.position.z >= 0)){
				
        if (scene == 1)
        {
            var ddd = 300;
            var myTp = myT.position;
            myTp.z = ddd;
            myT.position = myTp;
        }

        if (scene == 2)
        {
            var ddd = 600;
            var myTp = myT.position;
            myTp.z = ddd;
            myT.position = myTp;
        }

        if (scene == 3)
        {
            var ddd = 900;
            var myTp = myT.position;
            myTp.z = ddd;
            myT.position = myTp;
        }

        if (scene >= 4)
        {
            var ddd = 1200;
            var myTp = myT.position;
            myTp.z = ddd;
            myT.position = myTp;
        }


		}
	}
}
