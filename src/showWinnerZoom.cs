/*
 * Grows the aa rect from b up to full size at spd per second, with spd set to 5, while the user
 * input and guest login objects stay hidden. At scale 1 it plays the attached audio and waits 3.5
 * seconds. It then shows both objects again and destroys its own game object.
 */
using System.Collections;
using UnityEngine;

public class showWinnerZoom : MonoBehaviour
{
    public RectTransform aa;
    public bool trig;
    public float b;
    public int spd;
    public GameObject userInput;
    public GameObject guestLogin;

    public void Start()
    {
        trig = true;
        spd = 5;
        userInput.SetActive(false);
        guestLogin.SetActive(false);
    }

    public void Update()
    {
        if (trig)
        {
            b += spd * Time.deltaTime;

            // Clamping b to 1 and clearing trig starts the coroutine only once; from 0 at speed 5,
            // this takes about 0.2 seconds.
            if (b > 1)
            {
                b = 1;
                trig = false;
                StartCoroutine("a");
            }


            aa.localScale = new Vector3(b, b, 1);

        }

    }


    public IEnumerator a()
    {
        GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3.5f);

        userInput.SetActive(true);
        guestLogin.SetActive(true);

        Destroy(this.gameObject);
    }
}
