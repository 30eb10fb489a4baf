/*
 * A coin that flies to the object named dollarsTarget. There it spawns a points effect lasting 2
 * seconds, sends plus10 to pointsNo and destroys itself. Start finds its targets by name and
 * schedules give after 0.7 seconds, so the coin is awarded on that timer even if it never arrives.
 * When blst runs, it adds a rigidbody for a brief kick, enables the sphere collider, then removes
 * the rigidbody and switches to freefall, where FixedUpdate steers at 80 units per second.
 */
using System.Collections;
using UnityEngine;

public class coinsBlast_FR : MonoBehaviour
{
    private GameObject dollarTar;
    public bool gotoTar;
    public bool freefall;
    private GameObject points;

    private Transform myT;

    public GameObject coin2points;

    public void Start()
    {
        dollarTar = GameObject.Find("dollarsTarget");
        cam = GameObject.Find("cam");
        points = GameObject.Find("pointsNo");
        myT = transform;
        Invoke("give", 0.7f);
    }

    public IEnumerator blst()
    {
        yield return new WaitForEndOfFrame();

        gameObject.AddComponent<Rigidbody>();

        // With equal integer bounds Random.Range returns that bound, so yy is always 3; zz runs
        // from -3 to 2 because the integer maximum is exclusive.
        int yy = Random.Range(3, 3);
        int zz = Random.Range(-3, 3);

        GetComponent<Rigidbody>().velocity = new Vector3(0, yy, zz);
        yield return new WaitForSeconds(0.2f);

        gameObject.GetComponent<SphereCollider>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        Destroy(GetComponent<Rigidbody>());

        freefall = true;
    }

    public GameObject child;
    private GameObject cam;

    public void FixedUpdate()
    {

        if (freefall)
        {
            myT.LookAt(dollarTar.transform);
            myT.Translate(Vector3.forward * Time.deltaTime * 80);
        }


    }

    public void LateUpdate()
    {
        // Turns child toward the object named cam every frame, after movement has been applied.
        child.transform.LookAt(cam.transform);
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "dollarsTarget")

        {
            give();
        }

    }

    public void give()
    {
        GameObject pointsEffect = Instantiate(coin2points, myT.position, myT.rotation) as GameObject;
        Destroy(pointsEffect, 2);
        points.SendMessage("plus10");
        Destroy(this.gameObject);
    }
}
