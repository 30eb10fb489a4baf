/*
 * Each frame, casts a ray from the main camera through the mouse position and moves moveThis to
 * the surface point it hits. While the left button is held over a hit, it spawns the selected
 * prefab from createThis there, at most once per 0.1 seconds. Space and the up arrow step the
 * selection forward and the down arrow steps it back, wrapping around the array. Each step
 * refreshes the on-screen index and starts a separate 0.1-second cooldown.
 */
using UnityEngine;

public class Raycast : MonoBehaviour
{
    public GameObject moveThis;
    public RaycastHit hit;

    public GameObject[] createThis;

    public float cooldown;
    public float changeCooldown;
    public int selected;
    public GUIText writeThis;



    public void Start()
    {
        writeThis.text = selected.ToString();
    }


    private float rndNr;
    public void Update()
    {

        // Both cooldowns only count down while positive, so they can end slightly below zero,
        // which still counts as ready.
        if (cooldown <= 0)
        {
        }
        else
        {
            cooldown -= Time.deltaTime;
        }

        if (changeCooldown <= 0)
        {
        }
        else
        {
            changeCooldown -= Time.deltaTime;
        }


        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // When the ray hits nothing, the marker stays where it was and no spawning happens that
        // frame.
        if (Physics.Raycast(ray, out hit))
        {
            moveThis.transform.position = hit.point;

            if (Input.GetMouseButton(0) && cooldown <= 0)
            {
                Instantiate(createThis[selected], moveThis.transform.position, moveThis.transform.rotation);
                cooldown = 0.1f;
            }
        }

        if (Input.GetKeyDown(KeyCode.Space) && changeCooldown <= 0)
        {
            selected++;
            // Wraps past the last index to 0; with 3 prefabs, selected 2 becomes 3 and is reset to
            // 0.
            if (selected > createThis.Length - 1) { selected = 0; }
            writeThis.text = selected.ToString();
            changeCooldown = 0.1f;
        }

        if (Input.GetKeyDown(KeyCode.UpArrow) && changeCooldown <= 0)
        {
            selected++;
            if (selected > createThis.Length - 1) { selected = 0; }
            writeThis.text = selected.ToString();
            changeCooldown = 0.1f;
        }

        if (Input.GetKeyDown(KeyCode.DownArrow) && changeCooldown <= 0)
        {
            selected--;
            // Wraps below zero to the last index; with 3 prefabs, 0 becomes 2.
            if (selected < 0) { selected = createThis.Length - 1; }
            writeThis.text = selected.ToString();
            changeCooldown = 0.1f;
        }

    }
}
