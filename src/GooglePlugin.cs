/*
 * Fronts purchases, ads, analytics, daily notifications and Google Play Games leaderboards and
 * achievements for the game, passing each call to a static wrapper such as IAPPlugin, MoPubAds or
 * GooglePlayCenterWrapper. On Android, Awake fetches the Java plugin singleton, gives it this
 * GameObject's name as its callback listener, and hands it the current activity. The native side
 * then calls the public handlers in the lower regions by name, as their UnitySendMessage log lines
 * show. Each handler logs, may update the rewarded-availability flag, and raises a matching static
 * event for other scripts. Purchase results arrive through IAPPlugin's event, which is subscribed
 * only while this component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Heyzap;

public class GooglePlugin : MonoBehaviour
{
		public GRAVITY bannerGravity;

		/// <summary>
		/// The values match Android's Gravity constants, 80 for BOTTOM and 48 for TOP, so they can
		/// be passed to native layout code as plain ints.
		/// </summary>
		public enum GRAVITY
		{
				GRAVITY_BOTTOM = 80,
				GRAVITY_TOP = 48,
		}

		public GRAVITY nativeGravity;
		public string ADMOB_APP_ID = string.Empty;

		public string ADMOB_NATIVE_AD_ID = string.Empty;

		/// <summary>
		/// These are static, so every instance shares them; they are assigned only in Awake on
		/// Android and stay null on any other platform.
		/// </summary>
		public static AndroidJavaObject pluginObject;
		public static AndroidJavaClass pluginClass;

		public Vector2 nativeAdSize;

		/// <summary>
		/// All events below are static, so a subscriber stays referenced until it removes its
		/// handler, even after its own object is destroyed.
		/// </summary>
		public static event Action onPopulateAppInstallAdLoadedEvent;

		public static event Action onPopulateContentAdLoadedEvent;

		public static event Action onAdPausedEvent;

		public static event Action onAdResumedEvent;

		public static event Action onAdDestroyedEvent;

		public static event Action NativeonAdLoadedEvent;

		public static event Action NativeonAdFailedToLoadEvent;

		public static event Action NativeonAdOpenedEvent;

		public static event Action NativeonAdLeftApplicationEvent;

		public static event Action NativeonAdClosedEvent;

		public static event Action onRewardedVideoStartedEvent;

		public static event Action onRewardedVideoAdOpenedEvent;

		public static event Action onRewardedVideoAdLoadedEvent;

		public static event Action onRewardedVideoAdLeftApplicationEvent;

		public static event Action onRewardedVideoAdFailedToLoadEvent;

		public static event Action onRewardedVideoAdClosedEvent;

		public static event Action onRewardedEvent;

		

		/// <summary>
		/// Paired with OnDisable so a disabled component gets no purchase callbacks, and
		/// re-enabling subscribes exactly once again.
		/// </summary>
		void OnEnable ()
		{
				IAPPlugin.onPurchaseSuccessfullEvent += PurchaseSuccessfullEvent;
		}

		void OnDisable ()
		{
				IAPPlugin.onPurchaseSuccessfullEvent -= PurchaseSuccessfullEvent;
		}

		void Awake ()
		{
				// Runs on every platform, before and regardless of the Android-only bridge setup
				// below.
				HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", 0);
				// Called only to obtain the singleton early; the returned instance is discarded.
				NotificationManager.Instance ();

				if (Application.platform == RuntimePlatform.Android) {
						pluginClass = new AndroidJavaClass ("com.plugin.firebase.OziPlugin");
						pluginObject = pluginClass.CallStatic<AndroidJavaObject> ("instance");
						// The Java side is told to send callbacks to this GameObject name, so
						// renaming the object or the public handler methods below would stop those
						// callbacks arriving.
						pluginObject.Call ("SetUnityCallbackListener", transform.name);
						AndroidJavaClass UnityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
						AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
						// The activity is set only after the instance exists and the listener is
						// registered, since each call goes through pluginObject.
						pluginObject.Call ("setMainContext", currentActivity);
						pluginObject.Call ("setIsUnityBuild", true);
						MoPubAds.showLogs (true);
				}
		}

		public void RegisterNotification ()
		{
				NotificationManager.Instance ().SetCaptian ("Mini ploice war robot");
				// Schedules a notification repeating every day, starting from the current time,
				// with the fixed message text.
				NotificationManager.Instance ().RegisterNotification (new NotificationManager.NotificationTime (DateTime.Now), NotificationManager.INTERVAL_EVERY_DAY, 1, true, "New mission Availabe");
		}
		public void QueryInventory ()
		{
				IAPPlugin.QueryInventory ();
		}

		/// <summary>
		/// The SKU is passed on unchanged; success comes back through PurchaseSuccessfullEvent
		/// rather than a return value.
		/// </summary>
		public void BuyProduct (string skuId)
		{
				IAPPlugin.BuyProduct (skuId);
		}

		public void RestorePurchases ()
		{
				IAPPlugin.RestorePurchases ();
		}

		public void isDebugEnabled (bool isEnabled)
		{
				IAPPlugin.isDebugEnabled (isEnabled);
		}

		/// <summary>
		/// Only logs the SKU; any reward or unlock for the purchase must be handled by another
		/// subscriber of the same event.
		/// </summary>
		public void PurchaseSuccessfullEvent (string skuId)
		{
				Debug.Log ("*** Unity *** IAP  *** PurchaseSuccessfullEvent " + skuId);
		}

		#region Adverticments

		public void CreatBanner ()
		{
				
				// The banner unit id comes from MoPubAds and is placed top-left; bannerGravity is
				// not consulted here.
				MoPubAds.initBanner (MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);


		}

		public void ShowBanner ()
		{
				
				MoPubAds.showBanner ();
		}

		public void HideBanner ()
		{
				MoPubAds.hideBanner ();
		}

		/// <summary>
		/// Requests all five interstitial placements at once, so each Show method below has its own
		/// placement to display.
		/// </summary>
		public void LoadInterstitital ()
		{
			
				MoPubAds.loadAd (MoPubAds._interstitialOnStartId);
				MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);
				MoPubAds.loadAd (MoPubAds._interstitialOnSelectionId);
				MoPubAds.loadAd (MoPubAds._interstitialOnExit);
				MoPubAds.loadAd (MoPubAds._interstitialOnPause);
		}

		public void ShowInterstitital ()
		{
								// Each Show method displays one fixed placement; this one uses the
								// on-start id.
								MoPubAds.showAd (MoPubAds._interstitialOnStartId);
		}

		public void ShowIntersatialOnENDID ()
		{
								MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);


		}

		public void ShowIntersatialOnSelectionID ()
		{
				
						MoPubAds.showAd (MoPubAds._interstitialOnSelectionId);

		}

		public void ShowIntersatialOnExit ()
		{
				
						MoPubAds.showAd (MoPubAds._interstitialOnExit);

		}

		public void ShowIntersatialOnPause ()
		{
				
						MoPubAds.showAd (MoPubAds._interstitialOnPause);

		}
		

	#endregion

#region Analytics

		public void LogEvent ()
		{
				// Sends one event with fixed name, category and label strings and a value of 1.
				GoogleAnalyticsV4.getInstance ().LogEvent ("<Event_Name>", "<Event_Category>", "<Event Label>", 1);
		}

#endregion

#region RewardedVideoAdds


		/// <summary>
		/// Becomes true when a rewarded video loads and false once a reward is granted; closing,
		/// failing to load or leaving the app leaves it as it was.
		/// </summary>
		bool isRewardedAvailable;


		public bool isRewardedVideoAvailable ()
		{
				return isRewardedAvailable;
		}

		public void InitRewardedVideoAd ()
		{
				MoPubAds.initializeRewardVideo (MoPubAds._rewardedVideoAdId);
				// The listener only logs: each adState string is tested on its own, no state or
				// event is changed, and unknown states are ignored.
				HZIncentivizedAd.SetDisplayListener ((adState, adTag) => {
						if (adState.Equals ("show")) {
								Debug.Log ("*** Unity ***  Heyzap Showed *** ");
						}
						if (adState.Equals ("hide")) {
								Debug.Log ("*** Unity ***  Heyzap Hide *** ");
				
						}
						if (adState.Equals ("failed")) {
								Debug.Log ("*** Unity ***  Heyzap Fail to Show *** ");
				
						}
						if (adState.Equals ("available")) {
								Debug.Log ("*** Unity ***  Heyzap Ad Available *** ");
						}
						if (adState.Equals ("fetch_failed")) {
						
								Debug.Log ("*** Unity ***  Heyzap Ad Fetching Failed *** ");
						}
						if (adState.Equals ("audio_starting")) {
								Debug.Log ("*** Unity ***  Heyzap Audio Starting *** ");
						}
						if (adState.Equals ("audio_finished")) {
								Debug.Log ("*** Unity ***  Heyzap Audio Finished *** ");
						}
						if (adState.Equals ("incentivized_result_complete")) {

								Debug.Log ("*** Unity ***  Heyzap Incentivised Result Complete  *** ");
						}
						if (adState.Equals ("incentivized_result_incomplete")) {

								Debug.Log ("*** Unity ***  Heyzap Incentivised Result In-Complete  *** ");

						}


						
				});

		}

		public void LoadRewardedVideo ()
		{
				Debug.Log ("*** Unity ***  Fetching Heyzap Ads ");
				// Availability is set later, when the native side calls onRewardedVideoAdLoaded,
				// not by this request.
				MoPubAds.requestRewardVideo (MoPubAds._rewardedVideoAdId); 
		}

		public void ShowRewardedVideo ()
		{
				// Does not check isRewardedAvailable itself, so callers decide whether a video is
				// ready.
				MoPubAds.showRewardVideo (MoPubAds._rewardedVideoAdId);
				Debug.Log ("*** Unity ***  Showing Heyzap Ads ");
		}



		public void onRewardedVideoAdLoaded ()
		{ 
				Debug.Log ("***** UnitySendMessage ****** onRewardedVideoAdLoaded");
				isRewardedAvailable = true;
				if (onRewardedVideoAdLoadedEvent != null) {
						onRewardedVideoAdLoadedEvent ();
				}
		}

		public void onRewardedVideoAdOpened ()
		{ 
				Debug.Log ("***** UnitySendMessage ****** onRewardedVideoAdOpened");
				if (onRewardedVideoAdOpenedEvent != null) {
						onRewardedVideoAdOpenedEvent ();
				}
		}

		public void onRewardedVideoStarted ()
		{ 
				Debug.Log ("***** UnitySendMessage ****** onRewardedVideoStarted");
						if (onRewardedVideoStartedEvent != null) {
								onRewardedVideoStartedEvent ();
						}
		}

		public void onRewardedVideoAdClosed ()
		{ 
				Debug.Log ("***** UnitySendMessage ****** onRewardedVideoAdClosed");
				if (onRewardedVideoAdClosedEvent != null) {
						onRewardedVideoAdClosedEvent ();
				}
		}

		/// <summary>
		/// The reward string is only received here; the raised event carries no amount, and the
		/// availability flag is cleared so a new load is needed.
		/// </summary>
		public void onRewarded (string reward)
		{ 
				Debug.Log ("***** UnitySendMessage ****** onRewarded");
				isRewardedAvailable = false;
				if (onRewardedEvent != null) {
						onRewardedEvent ();
				}
		}


	

		public void onRewardedVideoAdLeftApplication ()
		{ 
				Debug.Log ("***** UnitySendMessage ****** onRewardedVideoAdLeftApplication");

				if (onRewardedVideoAdLeftApplicationEvent != null) {
						onRewardedVideoAdLeftApplicationEvent ();
				}
		}

		public void onRewardedVideoAdFailedToLoad (string errorCode)
		{ 
				// The error code is only received; it is neither logged nor forwarded to
				// subscribers.
				Debug.Log ("***** UnitySendMessage ****** onRewardedVideoAdFailedToLoad");
				
				if (onRewardedVideoAdFailedToLoadEvent != null) {
						onRewardedVideoAdFailedToLoadEvent ();
				}
		}

#endregion
		
#region Native Ads

		public void InitNativeAd ()
		{
				// Uses fixed size and offset values with the gravity from NativeAds' own enum, not
				// this class's nativeGravity or nativeAdSize fields.
				MoPubAds.initNativeAd (350, 150, 0, 100, NativeAds.GRAVITY.GRAVITY_TOP);
			

		}

		public void ShowNativeAd ()
		{
				MoPubAds.ShowNativeAd ();
		}

		public void HideNativeAd ()
		{
				MoPubAds.HideNativeAd ();
		}

		#region  Native AdMob



		public void onPopulateAppInstallAdLoaded ()
		{
				
				Debug.Log ("***** UnitySendMessage ****** onPopulateAppInstallAdLoaded");
				// Content is loaded into NativeAds before the event is raised, so subscribers can
				// read the populated ad.
				NativeAds.Instance ().LoadAdContent ();
				if (onPopulateAppInstallAdLoadedEvent != null) {
						onPopulateAppInstallAdLoadedEvent ();
				}
		}

		public void onPopulateContentAdLoaded ()
		{
				
				Debug.Log ("***** UnitySendMessage ****** onPopulateContentAdLoaded");
				// Same order as the app-install case: load the content first, then notify
				// subscribers.
				NativeAds.Instance ().LoadAdContent ();
				if (onPopulateContentAdLoadedEvent != null) {
						onPopulateContentAdLoadedEvent ();
				}
		}

		public void NativeonAdLoaded ()
		{
				Debug.Log ("***** UnitySendMessage ****** NativeonAdLoaded");
				if (NativeonAdLoadedEvent != null) {
						NativeonAdLoadedEvent ();
				}
		}

		public void NativeonAdFailedToLoad (string errorCode)
		{
				
				// As with rewarded failures, the error code is dropped and subscribers get only a
				// parameterless event.
				Debug.Log ("***** UnitySendMessage ****** NativeonAdFailedToLoad");
				if (NativeonAdFailedToLoadEvent != null) {
						NativeonAdFailedToLoadEvent ();
				}
		}

		public void NativeonAdOpened ()
		{
				
				Debug.Log ("***** UnitySendMessage ****** NativeonAdOpened");
				if (NativeonAdOpenedEvent != null) {
						NativeonAdOpenedEvent ();
				}
		}

		public void NativeonAdLeftApplication ()
		{
				
				Debug.Log ("***** UnitySendMessage ****** NativeonAdLeftApplication");
				if (NativeonAdLeftApplicationEvent != null) {
						NativeonAdLeftApplicationEvent ();
				}
		}

		public void NativeonAdClosed ()
		{
				Debug.Log ("***** UnitySendMessage ****** NativeonAdClosed");
				if (NativeonAdClosedEvent != null) {
						NativeonAdClosedEvent ();
				}
		}
#endregion
#endregion

#region GooglePlayServices

		public void SignIn ()
		{
				GooglePlayCenterWrapper.beginSignIn ();
		}

		public void ShowLeadboard ()
		{
				// Always opens the single leaderboard id held by GooglePlayCenterWrapper.
				GooglePlayCenterWrapper.showLeaderboard (GooglePlayCenterWrapper.leaderboard_id);
		}

		public void ShowAcheivements ()
		{
				GooglePlayCenterWrapper.showAcievements ();
		}

		public void SubmitScore (int score)
		{
				// Submits the score to that same leaderboard; there is no per-call leaderboard
				// choice.
				GooglePlayCenterWrapper.SubmitScore (GooglePlayCenterWrapper.leaderboard_id, score);
		}

		public void unlockAchievement1 ()
		{
				// Each unlock method maps to one fixed achievement id, so adding an achievement
				// means adding a method.
				GooglePlayCenterWrapper.unlockAchievement (GooglePlayCenterWrapper.Achievement_1);
		}

		public void unlockAchievement2 ()
		{
				GooglePlayCenterWrapper.unlockAchievement (GooglePlayCenterWrapper.Achievement_2);
		}

		public void unlockAchievement3 ()
		{
				GooglePlayCenterWrapper.unlockAchievement (GooglePlayCenterWrapper.Achievement_3);
		}

		public void unlockAchievement4 ()
		{
				GooglePlayCenterWrapper.unlockAchievement (GooglePlayCenterWrapper.Achievement_4);
		}

		public void unlockAchievement5 ()
		{
				GooglePlayCenterWrapper.unlockAchievement (GooglePlayCenterWrapper.Achievement_5);
		}

		#endregion



		


}
