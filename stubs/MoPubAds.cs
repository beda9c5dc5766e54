// Stand-in for the MoPub ad plugin, an ad service: it prints each call that reaches it with its values.
using UnityEngine;

public enum MoPubAdPosition
{
	TopLeft,
}

public static class MoPubAds
{
	public const string _bannerAdUnitId = "YOUR_BANNER_AD_UNIT_ID";
	public const string _interstitialOnStartId = "YOUR_INTERSTITIAL_ON_START_ID";
	public const string _interstitialOnGpEndId = "YOUR_INTERSTITIAL_ON_GP_END_ID";
	public const string _interstitialOnSelectionId = "YOUR_INTERSTITIAL_ON_SELECTION_ID";
	public const string _interstitialOnExit = "YOUR_INTERSTITIAL_ON_EXIT_ID";
	public const string _interstitialOnPause = "YOUR_INTERSTITIAL_ON_PAUSE_ID";
	public const string _rewardedVideoAdId = "YOUR_REWARDED_VIDEO_AD_ID";

	public static void showLogs (bool enabled)
	{
		Debug.Log ("MoPubAds.showLogs (" + enabled + ")");
	}

	public static void initBanner (string adUnitId, MoPubAdPosition position)
	{
		Debug.Log ("MoPubAds.initBanner (" + adUnitId + ", " + position + ")");
	}

	public static void showBanner ()
	{
		Debug.Log ("MoPubAds.showBanner ()");
	}

	public static void hideBanner ()
	{
		Debug.Log ("MoPubAds.hideBanner ()");
	}

	public static void loadAd (string adUnitId)
	{
		Debug.Log ("MoPubAds.loadAd (" + adUnitId + ")");
	}

	public static void showAd (string adUnitId)
	{
		Debug.Log ("MoPubAds.showAd (" + adUnitId + ")");
	}

	public static void initializeRewardVideo (string adUnitId)
	{
		Debug.Log ("MoPubAds.initializeRewardVideo (" + adUnitId + ")");
	}

	public static void requestRewardVideo (string adUnitId)
	{
		Debug.Log ("MoPubAds.requestRewardVideo (" + adUnitId + ")");
	}

	public static void showRewardVideo (string adUnitId)
	{
		Debug.Log ("MoPubAds.showRewardVideo (" + adUnitId + ")");
	}

	public static void initNativeAd (int width, int height, int x, int y, NativeAds.GRAVITY gravity)
	{
		Debug.Log ("MoPubAds.initNativeAd (" + width + ", " + height + ", " + x + ", " + y + ", " + gravity + ")");
	}

	public static void ShowNativeAd ()
	{
		Debug.Log ("MoPubAds.ShowNativeAd ()");
	}

	public static void HideNativeAd ()
	{
		Debug.Log ("MoPubAds.HideNativeAd ()");
	}
}

public class NativeAds
{
	/// <summary>
	/// Android's Gravity.TOP, as in GooglePlugin.GRAVITY.
	/// </summary>
	public enum GRAVITY
	{
		GRAVITY_TOP = 48,
	}

	static readonly NativeAds instance = new NativeAds ();

	public static NativeAds Instance ()
	{
		return instance;
	}

	public void LoadAdContent ()
	{
		Debug.Log ("NativeAds.LoadAdContent ()");
	}
}
