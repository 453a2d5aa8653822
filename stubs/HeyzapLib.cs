// A stand-in for HeyzapLib, the interstitial ad service, which can't be had here: an ad is ready
// once loaded, and showing one prints it.
using System;

public static class HeyzapLib
{
	static bool loaded;

	public static void load(bool flag) => loaded = true;

	public static void enableAds()
	{
	}

	public static bool isInterstitialAdAvailable() => loaded;

	public static void showInterstitialAd() => Console.WriteLine("ad: interstitial");
}
