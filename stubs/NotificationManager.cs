// Stand-in for the local notification plugin, a device's scheduler: it prints the notification that it would schedule.
using System;
using UnityEngine;

public class NotificationManager
{
	/// <summary>
	/// One day in milliseconds, as Android counts repeat intervals.
	/// </summary>
	public const long INTERVAL_EVERY_DAY = 24L * 60 * 60 * 1000;

	static readonly NotificationManager instance = new NotificationManager ();
	string caption;

	public class NotificationTime
	{
		public readonly DateTime time;

		public NotificationTime (DateTime time)
		{
			this.time = time;
		}
	}

	public static NotificationManager Instance ()
	{
		return instance;
	}

	public void SetCaptian (string caption)
	{
		this.caption = caption;
		Debug.Log ("NotificationManager.SetCaptian (" + caption + ")");
	}

	public void RegisterNotification (NotificationTime time, long interval, int id, bool flag, string message)
	{
		Debug.Log ("NotificationManager.RegisterNotification (" + caption + ", " + message + ", " + time.time.ToString ("o") + ", " + interval + ", " + id + ", " + flag + ")");
	}
}
