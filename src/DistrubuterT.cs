/*
 * Spawns ground units for the current level, and flying units on demand, parenting them all under
 * the object named "container". Start reads the level number from interScene, activates one of
 * four endObjs, sets the tank and bofors counts, and then schedules tanks every 0.1 s. Each tanks
 * call tries one tank and one bofors at random x values along particleObj's current z. Once both
 * counts reach zero it stops, sets the hero's loaded flag and destroys particleObj.
 */
using UnityEngine;

[System.Serializable]
public class DistrubuterT : MonoBehaviour
{
	public int scene;
	public GameObject tank;
	public GameObject bofors;
	public GameObject jet;
	public GameObject airBus;

	private GameObject container;
	
	public GameObject[] endObjs;
	
	public GameObject hero;
	private Transform heroT;
	
	private float distance;
	private Vector3 newPos;
	private Collider[] neighbours;
	
	private int xx;
	private int yy;
	private int zz;
	
	public GameObject particleObj;
	private Transform myTransform;
	
	public GameObject interScene;
	
	public int tankNo;
	public int boforsNo;



	public int jetNo;
	public int airbusNo;

	
	public virtual void Start () 
	{
		hero = GameObject.Find ("hero");
		heroT = hero.transform;

		container = GameObject.Find ("container");
		
		interScene = GameObject.Find ("interScene");
		scene = interScene.GetComponent<interSceneT>().scene;

		// A scene of 0 or below activates no end object and leaves tankNo and boforsNo at their
		// inspector values.
		if (scene == 1) {endObjs[0].SetActive(true);}
		if (scene == 2) {endObjs[1].SetActive(true);}
		if (scene == 3) {endObjs[2].SetActive(true);}
		if (scene >= 4) {endObjs[3].SetActive(true);}
		
		
		if (scene == 1)
		{
			tankNo = 7;
			boforsNo = 7;
			
		}
		if (scene == 2)
		{
			tankNo = 14;
			boforsNo = 14;
		}
		if (scene == 3)
		{
			tankNo = 20;
			boforsNo = 20;
		}
		if (scene >= 4)
		{
			tankNo = 25;
			boforsNo = 25;
		}
		
		distance = 5;
		
		myTransform = transform;
		
		// The first attempt comes after 0.2 s, then one every 0.1 s, until tanks cancels itself.
		InvokeRepeating ("tanks", 0.2f, 0.1f);
	}

	public virtual void tanks () 
	{ 
		zz = (int)particleObj.transform.position.z;
		// The integer Random.Range excludes its upper bound, so tanks land at x -20 to -3.
		xx = Random.Range (-20, -2);
		
		newPos = new Vector3 (xx, 25, zz);
		
		// A 5-unit sphere that touches any collider rejects the spot; that attempt is simply
		// skipped and retried next tick at a new random x.
		neighbours = Physics.OverlapSphere ((newPos), distance);
		
		// zz is truncated, so nothing spawns until particleObj's z reaches at least 1.
		if ((neighbours.Length==0) && (newPos.z > 0) && (tankNo > 0))
		{
			GameObject tankClone = (GameObject)Instantiate (tank, newPos, myTransform.rotation);
			
			tankNo -- ;
			
			tankClone.transform.parent = container.transform;
			
			// Random.Range(0,9) yields 0 to 8, so 5 of 9 outcomes mark the unit multi.
			if (Random.Range(0,9)<5) {(tankClone.GetComponent(typeof(tankT)) as tankT).multi = true;}
		}
		
		
		
		// Bofors use x -20 to 0 and a lower height of 20.
		xx = Random.Range (-20, 1);
		
		newPos = new Vector3 (xx, 20, zz);
		
		neighbours = Physics.OverlapSphere ((newPos), distance);
		
		if ((neighbours.Length==0) && (newPos.z > 0) && (boforsNo > 0))
		{
			GameObject boforsT = (GameObject)Instantiate (bofors, newPos, myTransform.rotation);
			
			boforsNo -- ;
			
			boforsT.transform.parent = container.transform;
			
			if (Random.Range(0,9)<5) {(boforsT.GetComponent(typeof(tankT)) as tankT).multi = true;}
		}
		
		
		// This check runs after both attempts, so the stop happens in the same call that places
		// the last unit.
		if ((tankNo==0)&&(boforsNo==0))
		{
			CancelInvoke("tanks");
			
			hero.GetComponent<heroT>().loaded = true;
			
			Destroy (particleObj);
		}
	}

	public virtual void delOldPlanes () 
	{ 

	}

	public virtual void jetInstan () 
	{ 
		xx = 6;
		yy = 20;
		// Aircraft spawn at x 6, 30 units ahead of the hero in z, yawed 180 degrees and rolled 30.
		zz = (int)(heroT.position.z + 30);
		
		GameObject jetClone = 
				(GameObject)Instantiate (
					jet, 
					new Vector3 (xx, yy, zz), 
						Quaternion.Euler (new Vector3 (0, 180, 30))
					);
		
			jetClone.transform.parent = container.transform;
	}
	
	
	public virtual void jetInstanMulti () 
	{ 
		xx = 6;
		yy = 20;
		zz = (int)(heroT.position.z + 30);
		
		GameObject jetClone = 
				(GameObject)Instantiate (
					jet, 
					new Vector3 (xx, yy, zz), 
						Quaternion.Euler (new Vector3 (0, 180, 30))
					);
		
			jetClone.transform.parent = container.transform;
	
			// This differs from jetInstan only in the 5-in-9 chance of setting multi.
			if (Random.Range(0,9)<5) {(jetClone.GetComponent(typeof(jetT)) as jetT).multi = true;}
	}
	
	
	
	public virtual void airbusInstan () 
	{ 
		xx = 6;
		yy = 18;
		zz = (int)(heroT.position.z + 30);
		
		GameObject airbusClone = 
				(GameObject)Instantiate (
					airBus, 
					new Vector3 (xx, yy, zz), 
						Quaternion.Euler (new Vector3 (0, 180, 30))
					);
		
			airbusClone.transform.parent = container.transform;
		
	}

	
	public virtual void airbusInstanMulti () 
	{ 
		xx = 6;
		yy = 18;
		zz = (int)(heroT.position.z + 30);
		
		GameObject airbusClone = 
				(GameObject)Instantiate (
					airBus, 
					new Vector3 (xx, yy, zz), 
						Quaternion.Euler (new Vector3 (0, 180, 30))
					);
		
			airbusClone.transform.parent = container.transform;
		
		if (Random.Range(0,9)<5) {(airbusClone.GetComponent(typeof(airbusT)) as airbusT).multi = true;}
		
	}
	
	
	public virtual void Main() {}
}
