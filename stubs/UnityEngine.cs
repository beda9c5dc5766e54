// Stand-in for the Unity engine and its JNI bridge to Java (AndroidJavaClass, AndroidJavaObject):
// only the members that GooglePlugin uses, doing what Unity does with a script and printing each Java call.
using System;
using System.Reflection;

namespace UnityEngine.UI
{
}

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
	}

	public enum RuntimePlatform
	{
		LinuxEditor,
		Android,
	}

	public static class Application
	{
		/// <summary>
		/// Android, the platform these plugins are built for; a test may set the editor's value.
		/// </summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class Transform
	{
		public string name;
	}

	public class MonoBehaviour
	{
		bool isEnabled;

		public Transform transform { get; } = new Transform ();

		/// <summary>
		/// Turning the component on or off calls its OnEnable or OnDisable, as Unity does.
		/// </summary>
		public bool enabled {
			get { return isEnabled; }
			set {
				if (value != isEnabled) {
					isEnabled = value;
					SendMessage (value ? "OnEnable" : "OnDisable");
				}
			}
		}

		internal void SendMessage (string method)
		{
			var found = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null) {
				found.Invoke (this, null);
			}
		}
	}

	public class GameObject
	{
		readonly string name;

		public GameObject (string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Makes the component, names its transform after this GameObject, then calls Awake and OnEnable.
		/// </summary>
		public T AddComponent<T> () where T : MonoBehaviour, new ()
		{
			var component = new T ();
			component.transform.name = name;
			component.SendMessage ("Awake");
			component.enabled = true;
			return component;
		}
	}

	/// <summary>
	/// A Java object reached through JNI, named after where it came from; each call on it is printed.
	/// </summary>
	public class AndroidJavaObject
	{
		readonly string name;

		public AndroidJavaObject (string name)
		{
			this.name = name;
		}

		public void Call (string method, params object[] args)
		{
			Debug.Log (name + "." + method + " (" + string.Join (", ", args) + ")");
		}

		public override string ToString ()
		{
			return name;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}

		public T CallStatic<T> (string method) where T : AndroidJavaObject
		{
			return (T) new AndroidJavaObject (this + "." + method + " ()");
		}

		public T GetStatic<T> (string field) where T : AndroidJavaObject
		{
			return (T) new AndroidJavaObject (this + "." + field);
		}
	}
}
