/*
 * Each test drives GooglePlugin's ad methods through Unity.Printed, which adds the component, runs
 * the job, disables the component and returns all that was printed, with every static GooglePlugin
 * event printing "event" and its name while it runs. The tests then match that text against the
 * stub calls, using the unit ids of MoPubAds brought in by the static using. EndsWith is used
 * where the lines printed at Awake may come first but nothing may follow the job, not even while
 * the component is disabled.
 */
using System;
using System.Linq;
using Xunit;
using static MoPubAds;

public class AdTests
{
	[Fact]
	public void BannerIsMadeOnItsUnitAtTopLeftThenShownAndHidden ()
	{
		var printed = Unity.Printed (plugin => {
			plugin.CreatBanner ();
			plugin.ShowBanner ();
			plugin.HideBanner ();
		});
		// The three calls must be the last lines and in this order, with the banner made on the
		// banner unit at TopLeft.
		Assert.EndsWith ($"MoPubAds.initBanner ({_bannerAdUnitId}, TopLeft)\nMoPubAds.showBanner ()\nMoPubAds.hideBanner ()\n", printed);
	}

	[Fact]
	public void InterstitialsLoadAllFiveUnitsAndEachShowShowsItsOwn ()
	{
		var printed = Unity.Printed (plugin => {
			plugin.LoadInterstitital ();
			plugin.ShowInterstitital ();
			plugin.ShowIntersatialOnENDID ();
			plugin.ShowIntersatialOnSelectionID ();
			plugin.ShowIntersatialOnExit ();
			plugin.ShowIntersatialOnPause ();
		});
		// The order of the five units is the order in which LoadInterstitital must load them.
		// ShowInterstitital shows the on-start unit and each ShowIntersatialOn method shows its
		// own unit.
		string[] units = { _interstitialOnStartId, _interstitialOnGpEndId, _interstitialOnSelectionId, _interstitialOnExit, _interstitialOnPause };
		// The expected text is five loadAd lines followed by five showAd lines, so
		// LoadInterstitital alone prints all five loads.
		Assert.EndsWith (string.Concat (units.Select (unit => $"MoPubAds.loadAd ({unit})\n").Concat (units.Select (unit => $"MoPubAds.showAd ({unit})\n"))), printed);
	}

	[Fact]
	public void RewardedVideoIsInitialisedRequestedAndShownOnItsUnit ()
	{
		var printed = Unity.Printed (plugin => {
			plugin.InitRewardedVideoAd ();
			plugin.LoadRewardedVideo ();
			plugin.ShowRewardedVideo ();
		});
		// Contains is used because only pairs are pinned: initialising must set the Heyzap display
		// listener right after initializeRewardVideo.
		Assert.Contains ($"MoPubAds.initializeRewardVideo ({_rewardedVideoAdId})\nHZIncentivizedAd.SetDisplayListener (listener kept)\n", printed);
		Assert.Contains ($"MoPubAds.requestRewardVideo ({_rewardedVideoAdId})\n", printed);
		Assert.Contains ($"MoPubAds.showRewardVideo ({_rewardedVideoAdId})\n", printed);
	}

	[Fact]
	public void RewardedVideoIsAvailableFromALoadUntilAReward ()
	{
		// It stays null until the handler runs; Assert.False also fails on null, so the final
		// check needs onRewardedEvent to have fired.
		bool? seenByRewardHandler = null;
		// The component is made inside Unity.Printed, so the handler can only reach it through
		// this variable, which is set at the start of the job.
		GooglePlugin rewarded = null;
		Action handler = () => seenByRewardHandler = rewarded.isRewardedVideoAvailable ();
		// Subscribed outside Unity.Printed and removed in the finally block, so no later test
		// raises this handler.
		GooglePlugin.onRewardedEvent += handler;
		try {
			Unity.Printed (plugin => {
				rewarded = plugin;
				// Trace: nothing is available before a load. After the load, a close and a failed
				// load with code "3" leave it available. After a reward, the same close and failed
				// load leave it unavailable.
				Assert.False (plugin.isRewardedVideoAvailable ());
				plugin.onRewardedVideoAdLoaded ();
				plugin.onRewardedVideoAdClosed ();
				plugin.onRewardedVideoAdFailedToLoad ("3");
				Assert.True (plugin.isRewardedVideoAvailable ());
				plugin.onRewarded ("coins");
				plugin.onRewardedVideoAdClosed ();
				plugin.onRewardedVideoAdFailedToLoad ("3");
				Assert.False (plugin.isRewardedVideoAvailable ());
			});
		} finally {
			GooglePlugin.onRewardedEvent -= handler;
		}
		// The handler saw false, so the availability is cleared before onRewardedEvent is raised.
		Assert.False (seenByRewardHandler);
	}

	[Fact]
	public void NativeAdIs350By150At0And100WithGravityTopThenShownAndHidden ()
	{
		var printed = Unity.Printed (plugin => {
			plugin.InitNativeAd ();
			plugin.ShowNativeAd ();
			plugin.HideNativeAd ();
		});
		// Width 350, height 150, x 0, y 100; gravity 48 prints by its name, GRAVITY_TOP.
		Assert.EndsWith ("MoPubAds.initNativeAd (350, 150, 0, 100, GRAVITY_TOP)\nMoPubAds.ShowNativeAd ()\nMoPubAds.HideNativeAd ()\n", printed);
	}

	[Fact]
	public void PopulateCallbacksLoadTheAdContentBeforeRaisingTheirOwnEvent ()
	{
		var printed = Unity.Printed (plugin => {
			plugin.onPopulateAppInstallAdLoaded ();
			plugin.onPopulateContentAdLoaded ();
		});
		// Each callback prints its name, then loads the ad content, then raises its event. The
		// first expectation starts at the callback's name, so whatever precedes it on that line is
		// not checked.
		Assert.EndsWith ("onPopulateAppInstallAdLoaded\nNativeAds.LoadAdContent ()\nevent onPopulateAppInstallAdLoadedEvent\n"
			+ "***** UnitySendMessage ****** onPopulateContentAdLoaded\nNativeAds.LoadAdContent ()\nevent onPopulateContentAdLoadedEvent\n", printed);
	}

	[Theory]
	[InlineData ("onRewardedVideoAdLoaded", "onRewardedVideoAdLoadedEvent")]
	[InlineData ("onRewardedVideoAdOpened", "onRewardedVideoAdOpenedEvent")]
	[InlineData ("onRewardedVideoStarted", "onRewardedVideoStartedEvent")]
	[InlineData ("onRewardedVideoAdClosed", "onRewardedVideoAdClosedEvent")]
	[InlineData ("onRewarded", "onRewardedEvent")]
	[InlineData ("onRewardedVideoAdLeftApplication", "onRewardedVideoAdLeftApplicationEvent")]
	[InlineData ("onRewardedVideoAdFailedToLoad", "onRewardedVideoAdFailedToLoadEvent")]
	[InlineData ("onPopulateAppInstallAdLoaded", "onPopulateAppInstallAdLoadedEvent")]
	[InlineData ("onPopulateContentAdLoaded", "onPopulateContentAdLoadedEvent")]
	[InlineData ("NativeonAdLoaded", "NativeonAdLoadedEvent")]
	[InlineData ("NativeonAdFailedToLoad", "NativeonAdFailedToLoadEvent")]
	[InlineData ("NativeonAdOpened", "NativeonAdOpenedEvent")]
	[InlineData ("NativeonAdLeftApplication", "NativeonAdLeftApplicationEvent")]
	[InlineData ("NativeonAdClosed", "NativeonAdClosedEvent")]
	public void EachNativeCallbackRaisesItsOwnEventAndThrowsNothingUnheard (string callback, string raised)
	{
		// Found by name among the public methods; each callback in the data must exist, or Invoke
		// fails on null.
		var method = typeof (GooglePlugin).GetMethod (callback);
		// Callbacks that take one argument get the string "3"; parameterless ones get no
		// arguments.
		Action<GooglePlugin> send = plugin => method.Invoke (plugin, method.GetParameters ().Length == 0 ? null : new object[] { "3" });
		// With listen false no handler is subscribed, so the test fails if a callback raises its
		// event without checking for subscribers.
		Unity.Printed (send, listen: false);
		var printed = Unity.Printed (send);
		// Exactly one "event" line, naming the expected event, must appear, so raising none, two
		// or another event fails.
		Assert.Equal (new[] { "event " + raised }, printed.Split ('\n').Where (line => line.StartsWith ("event ")));
	}
}
