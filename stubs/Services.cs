// Stand-ins for the ad networks, the share sheet and the car controller's pause flag: they write what they are asked and reach nothing.
using System;

public static class ShowAds
{
	public static void ShowStartApp()
	{
		Console.WriteLine("ad: StartApp");
	}

	public static void ShowUnityadd()
	{
		Console.WriteLine("ad: Unity Ads");
	}

	public static void ShowInterstitial()
	{
		Console.WriteLine("ad: interstitial");
	}

	public static void ShowHeyzapp()
	{
		Console.WriteLine("ad: Heyzap");
	}
}

public static class SocialNetworks
{
	public static void ShareURL(string text, string url)
	{
		Console.WriteLine("share: " + text + " " + url);
	}
}

public class RCC_UIController : UnityEngine.MonoBehaviour
{
	public static bool pausing;
}
