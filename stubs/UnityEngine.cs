// Stand-in for the Unity engine, which is not on these machines: only the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public static void print (object message)
		{
			Console.WriteLine (message);
		}

		public void Invoke (string methodName, float time)
		{
			// Calls back on a thread-pool thread; Unity calls on the main thread.
			Task.Delay (TimeSpan.FromSeconds (time)).ContinueWith (task => SendMessage (methodName));
		}

		public void SendMessage (string methodName)
		{
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static void DeleteAll ()
		{
			ints.Clear ();
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static int GetInt (string key, int defaultValue)
		{
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "Main Menu";
		public static int loadedLevel;

		public static void LoadLevel (int level)
		{
			// Only records the index; Unity loads the scene.
			loadedLevel = level;
			Debug.Log ("LoadLevel : " + level);
		}
	}
}
