using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The tests read what is printed to standard output, so none may run beside another.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays Unity's part as the start does: adds GooglePlugin to a GameObject, runs the job on it, disables it
/// (so that no subscription outlives the test) and returns all that was printed meanwhile. While it runs,
/// unless listen is false, each static event of GooglePlugin prints "event" and its name when raised.
/// </summary>
static class Unity
{
	public static string Printed (Action<GooglePlugin> job, string name = "GooglePlugin", bool listen = true)
	{
		var console = Console.Out;
		var output = new StringWriter ();
		var events = listen ? typeof (GooglePlugin).GetEvents () : new EventInfo[0];
		var handlers = events.Select (e => (Action) (() => Console.WriteLine ("event " + e.Name))).ToArray ();
		Console.SetOut (output);
		GooglePlugin plugin = null;
		try {
			for (int i = 0; i < events.Length; i++) {
				events[i].AddEventHandler (null, handlers[i]);
			}
			plugin = new GameObject (name).AddComponent<GooglePlugin> ();
			job (plugin);
		} finally {
			for (int i = 0; i < events.Length; i++) {
				events[i].RemoveEventHandler (null, handlers[i]);
			}
			if (plugin != null) {
				plugin.enabled = false;
			}
			Console.SetOut (console);
		}
		return output.ToString ();
	}
}

public class StartTests
{
	[Fact]
	public void OnAndroidTheNativePluginGetsTheGameObjectsNameAsItsListener ()
	{
		GooglePlugin.pluginObject = null;
		var printed = Unity.Printed (plugin => { }, "Bridge");
		Assert.Contains ("com.plugin.firebase.OziPlugin.instance ().SetUnityCallbackListener (Bridge)\n", printed);
		Assert.NotNull (GooglePlugin.pluginObject);
	}

	[Fact]
	public void InTheEditorAwakeEndsWithThePluginHandlesNull ()
	{
		GooglePlugin.pluginObject = null;
		GooglePlugin.pluginClass = null;
		Application.platform = RuntimePlatform.LinuxEditor;
		try {
			Assert.DoesNotContain ("SetUnityCallbackListener", Unity.Printed (plugin => { }));
		} finally {
			Application.platform = RuntimePlatform.Android;
		}
		Assert.Null (GooglePlugin.pluginObject);
		Assert.Null (GooglePlugin.pluginClass);
	}
}
