// Stand-in for the Play Games plugin, a sign-in service: it prints each call that reaches it with its values.
using UnityEngine;

public static class GooglePlayCenterWrapper
{
	public const string leaderboard_id = "YOUR_LEADERBOARD_ID";
	public const string Achievement_1 = "YOUR_ACHIEVEMENT_1_ID";
	public const string Achievement_2 = "YOUR_ACHIEVEMENT_2_ID";
	public const string Achievement_3 = "YOUR_ACHIEVEMENT_3_ID";
	public const string Achievement_4 = "YOUR_ACHIEVEMENT_4_ID";
	public const string Achievement_5 = "YOUR_ACHIEVEMENT_5_ID";

	public static void beginSignIn ()
	{
		Debug.Log ("GooglePlayCenterWrapper.beginSignIn ()");
	}

	public static void showLeaderboard (string id)
	{
		Debug.Log ("GooglePlayCenterWrapper.showLeaderboard (" + id + ")");
	}

	public static void showAcievements ()
	{
		Debug.Log ("GooglePlayCenterWrapper.showAcievements ()");
	}

	public static void SubmitScore (string id, long score)
	{
		Debug.Log ("GooglePlayCenterWrapper.SubmitScore (" + id + ", " + score + ")");
	}

	public static void unlockAchievement (string id)
	{
		Debug.Log ("GooglePlayCenterWrapper.unlockAchievement (" + id + ")");
	}
}
