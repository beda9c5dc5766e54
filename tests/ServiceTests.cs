/*
 * Checks that GooglePlugin forwards purchase, notification, analytics and Play Games calls to the
 * stubs, by matching the printed calls. The Play Games ids come from GooglePlayCenterWrapper
 * through the static using. One test sets IAPPlugin.sells and resets it in a finally block, so
 * every other test sees nothing bought.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static GooglePlayCenterWrapper;

public class ServiceTests
{
	[Fact]
	public void PurchaseCallsReachThePluginAndNothingIsBoughtUnpaid ()
	{
		var printed = Unity.Printed (plugin => {
			plugin.QueryInventory ();
			plugin.BuyProduct ("coins_100");
			plugin.RestorePurchases ();
			plugin.isDebugEnabled (true);
		});
		// Since sells is false, no purchase event line may appear among the four forwarded calls.
		Assert.EndsWith ("IAPPlugin.QueryInventory (): nothing owned\nIAPPlugin.BuyProduct (coins_100): not bought\n"
			+ "IAPPlugin.RestorePurchases (): nothing owned\nIAPPlugin.isDebugEnabled (True)\n", printed);
	}

	[Fact]
	public void ABoughtSkuIsReportedWhileTheComponentIsEnabledOnly ()
	{
		// With sells set, the stub's BuyProduct raises onPurchaseSuccessfullEvent.
		IAPPlugin.sells = true;
		try {
			var printed = Unity.Printed (plugin => {
				plugin.BuyProduct ("coins_100");
				plugin.enabled = false;
				plugin.BuyProduct ("gems_5");
			});
			// While enabled, the component's handler prints the report line right after the
			// purchase.
			Assert.Contains ("IAPPlugin.BuyProduct (coins_100): bought\n*** Unity *** IAP  *** PurchaseSuccessfullEvent coins_100\n", printed);
			// Nothing may follow the second purchase, so disabling the component must have removed
			// its purchase handler.
			Assert.EndsWith ("IAPPlugin.BuyProduct (gems_5): bought\n", printed);
		} finally {
			IAPPlugin.sells = false;
		}
	}

	[Fact]
	public void TheDailyReminderStartsNowAndRepeatsEveryDay ()
	{
		var before = DateTime.Now;
		var printed = Unity.Printed (plugin => plugin.RegisterNotification ());
		// The time is captured as \S+ in round-trip format. The interval 86400000 is 24*60*60*1000
		// ms, that is, one day.
		var match = Regex.Match (printed, @"RegisterNotification \(Mini ploice war robot, New mission Availabe, (\S+), 86400000, 1, True\)\n$");
		Assert.True (match.Success, printed);
		// The inclusive range shows that the reminder is scheduled for the moment of the call.
		Assert.InRange (DateTime.Parse (match.Groups[1].Value), before, DateTime.Now);
	}

	[Fact]
	public void LogEventSendsItsEventWithTheValue1 ()
	{
		// The event is sent with the value 1.
		Assert.EndsWith ("GoogleAnalyticsV4.LogEvent (<Event_Name>, <Event_Category>, <Event Label>, 1)\n", Unity.Printed (plugin => plugin.LogEvent ()));
	}

	[Fact]
	public void PlayGamesCallsReachThePluginWithTheirIds ()
	{
		var printed = Unity.Printed (plugin => {
			plugin.SignIn ();
			plugin.ShowLeadboard ();
			plugin.ShowAcheivements ();
			plugin.SubmitScore (42);
			plugin.unlockAchievement1 ();
			plugin.unlockAchievement2 ();
			plugin.unlockAchievement3 ();
			plugin.unlockAchievement4 ();
			plugin.unlockAchievement5 ();
		});
		// SubmitScore(42) posts 42 to leaderboard_id. Each unlockAchievementN must use
		// Achievement_N, in order.
		var calls = new[] { "beginSignIn ()", $"showLeaderboard ({leaderboard_id})", "showAcievements ()", $"SubmitScore ({leaderboard_id}, 42)" }
			.Concat (new[] { Achievement_1, Achievement_2, Achievement_3, Achievement_4, Achievement_5 }.Select (id => $"unlockAchievement ({id})"));
		Assert.EndsWith (string.Concat (calls.Select (call => "GooglePlayCenterWrapper." + call + "\n")), printed);
	}
}
