// Stands in for the ad service: each call prints one line on standard output and shows nothing.
using System;

/// <summary>
/// Ad service stand-in; the game calls these statics to show and hide its ads.
/// </summary>
public static class ADManager
{
	public static void GameplayAd() { Console.WriteLine("ad: GameplayAd"); }
	public static void ShowInterstitial() { Console.WriteLine("ad: ShowInterstitial"); }
	public static void ShowStartappSplash() { Console.WriteLine("ad: ShowStartappSplash"); }
	public static void ShowNativeBanner_Large(int width, int height, int position, string place) { Console.WriteLine("ad: ShowNativeBanner_Large " + place); }
	public static void ShowNativeBanner_Large2(int width, int height, int position, string place) { Console.WriteLine("ad: ShowNativeBanner_Large2 " + place); }
	public static void HideNativeBanner(string place) { Console.WriteLine("ad: HideNativeBanner " + place); }
}
