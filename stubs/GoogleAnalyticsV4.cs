// Stand-in for the analytics plugin: it prints each hit that it would send.
using UnityEngine;

public class GoogleAnalyticsV4
{
	static readonly GoogleAnalyticsV4 instance = new GoogleAnalyticsV4 ();

	public static GoogleAnalyticsV4 getInstance ()
	{
		return instance;
	}

	public void LogEvent (string name, string category, string label, long value)
	{
		Debug.Log ("GoogleAnalyticsV4.LogEvent (" + name + ", " + category + ", " + label + ", " + value + ")");
	}
}
