// Stand-in for the Heyzap ad SDK, an ad service: it prints the calls that reach it and keeps the display listener.
using System;
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public static void Start (string publisherId, int options)
		{
			Debug.Log ("HeyzapAds.Start (" + publisherId + ", " + options + ")");
		}
	}

	public static class HZIncentivizedAd
	{
		/// <summary>
		/// What the SDK would call with each display state and the ad's tag.
		/// </summary>
		internal static Action<string, string> displayListener;

		public static void SetDisplayListener (Action<string, string> listener)
		{
			displayListener = listener;
			Debug.Log ("HZIncentivizedAd.SetDisplayListener (listener kept)");
		}
	}
}
