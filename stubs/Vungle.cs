// Stand-in for the Vungle video ads plug-in: no network; an ad played after init is printed.
using System;

public static class Vungle
{
	static string appId;

	public static void init(string androidAppId, string iosAppId, string winAppId) { appId = androidAppId; }

	public static void playAd(bool incentivized, string user, int orientation)
	{
		if (appId != null) Console.WriteLine("ad: vungle " + appId);
	}
}
