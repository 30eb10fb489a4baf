// Stand-in for the AdMob ad plugin on "admob": shows no ads, keeps what add_admob and the games asked for.
using UnityEngine;

public class admobStandIn : MonoBehaviour
{
	public void Awake()
	{
		// The plugin's object stays across scene loads.
		DontDestroyOnLoad(gameObject);
	}
	public string bannerPosition;
	public bool bannerLoaded;
	public bool bannerShown;
	public int interstitialsRequested;
	public int interstitialsShown;

	public void banTop()
	{
		bannerPosition = "top";
	}
	public void banBottom()
	{
		bannerPosition = "bottom";
	}
	public void requestBanner()
	{
		bannerLoaded = true;
	}
	public void showBan()
	{
		bannerShown = bannerLoaded;
	}
	public void hideBan()
	{
		bannerShown = false;
	}
	public void destroyBan()
	{
		bannerLoaded = false;
		bannerShown = false;
	}
	public void requestIntersti()
	{
		interstitialsRequested++;
	}
	public void showInter()
	{
		interstitialsShown++;
	}
}
