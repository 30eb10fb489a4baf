/*
 * Flickers a light and drops thunder objects at random. Every thresh seconds, Update makes one
 * roll against on, which Start sets from the stored scene number.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lightE : MonoBehaviour
{
	public float minTime = 0.5f;
	public float thresh = 0.5f;
	public float lastTime;
	public Light myLight;
	public GameObject interScene;
	public int scene;
	public GameObject[] thunder;
	public GameObject thunPos;
	public GameObject hero;
	public AudioClip[] thunderSnd;
	public virtual void Start()
	{
		interScene = GameObject.Find("interScene");
		scene = ((interSceneE)interScene.GetComponent(typeof(interSceneE))).scene;
		myLight = (Light)this.GetComponent(typeof(Light));
		hero = GameObject.Find("hero");
		rdmTrig = true;
		if (scene == 1)
		{
			on = 0.01f;
		}
		if (scene == 2)
		{
			on = 0.025f;
		}
		if (scene == 3)
		{
			on = 0.1f;
		}
	}
	public Vector3 vv;
	public Light dirLight;
	public int rdm;
	public bool rdmTrig;
	public float on;
	public float off;
	public virtual void Update()
	{
		if ((Time.time - lastTime) >= thresh)
		{
			if (Random.value < on)
			{
				// Skips flashes whenever the time scale is not exactly 1.
				if (Time.timeScale == 1)
				{
					myLight.enabled = true;
					// The integer Range gives -2 to 1, an offset along thunPos's local right.
					vv = thunPos.transform.TransformPoint(Vector3.right * Random.Range(-2, 2));
					// Index 0–3, so thunder needs at least four entries.
					Instantiate(thunder[Random.Range(0, 4)], vv, Quaternion.identity);

					rdm = Random.Range(0, 9);
					// rdm of 7 or 8 (2/9 chance) plays a sound; sndCnt blocks another until sndFun
					// clears it two seconds later.
					if (rdm > 6 && sndCnt < 1)
					{
						StartCoroutine(sndFun());
					}
				}
			}
			else
			{
				if ((Random.value <= off))
				{
					myLight.enabled = false;
				}
			}
			lastTime = Time.time;
		}
	}
	public int sndCnt;
	public virtual IEnumerator sndFun()
	{
		sndCnt++;
		AudioSource.PlayClipAtPoint(thunderSnd[Random.Range(0, thunderSnd.Length)], transform.position);
		yield return new WaitForSeconds(2);
		sndCnt = 0;
	}

	public virtual void Main()
	{
	}
}
