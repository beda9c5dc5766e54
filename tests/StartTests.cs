using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests read what is printed to standard output, so none may run beside another.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays Unity's part as the start does: adds GooglePlugin to a GameObject, runs the job on it, disables it
/// (so that no subscription outlives the test) and returns all that was printed meanwhile.
/// </summary>
static class Unity
{
	public static string Printed (Action<GooglePlugin> job, string name = "GooglePlugin")
	{
		var console = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		try {
			var plugin = new GameObject (name).AddComponent<GooglePlugin> ();
			job (plugin);
			plugin.enabled = false;
		} finally {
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
