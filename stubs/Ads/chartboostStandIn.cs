// Stand-in for the Chartboost ad plugin on "ChartboostExample": shows no ads, counts what addmobAddsPriority asked for.
using UnityEngine;

public class chartboostStandIn : MonoBehaviour
{
	public void Awake()
	{
		// The plugin's object stays across scene loads.
		DontDestroyOnLoad(gameObject);
	}
	public int whichaddF0Calls;

	public void whichaddF0()
	{
		whichaddF0Calls++;
	}
}
