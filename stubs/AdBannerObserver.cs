// A stand-in for AdBannerObserver, the banner ad service, which can't be had here: setting up the
// banner prints it.
using System;

public static class AdBannerObserver
{
	public static void Initialize(string publisherId, string testDeviceId, float refreshSeconds) => Console.WriteLine("ad: banner");
}
