// The start, playing Unity's part: it adds GooglePlugin to a GameObject, then for each line of standard input,
// "Method [argument]", calls that public method of the component, as a game's button or the native plugin's
// UnitySendMessage would, and prints what the method returns.
using System;
using UnityEngine;

var plugin = new GameObject ("GooglePlugin").AddComponent<GooglePlugin> ();
string line;
while ((line = Console.ReadLine ()) != null) {
	var words = line.Trim ().Split (' ', 2);
	if (words[0] == "") {
		continue;
	}
	var method = typeof (GooglePlugin).GetMethod (words[0]);
	if (method == null) {
		Console.WriteLine ("GooglePlugin has no public method " + words[0]);
		continue;
	}
	var parameters = method.GetParameters ();
	var values = parameters.Length == 0 ? null : new object[] { Convert.ChangeType (words.Length > 1 ? words[1] : "", parameters[0].ParameterType) };
	var result = method.Invoke (plugin, values);
	if (method.ReturnType != typeof (void)) {
		Console.WriteLine (words[0] + " returned " + result);
	}
}
