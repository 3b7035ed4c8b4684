// A plain stand-in for the Unity engine: only what src/ calls, and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		static List<MonoBehaviour> all = new List<MonoBehaviour>();
		static List<IEnumerator> routines = new List<IEnumerator>();
		bool started;

		public MonoBehaviour() { all.Add(this); }

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) routines.Add(routine);
		}

		/// <summary>
		/// Unity logs an error when no method has the name; this stub returns null silently.
		/// </summary>
		public object SendMessage(string name, params object[] args)
		{
			return GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
		}

		public static void Frame()
		{
			foreach (MonoBehaviour b in all.ToArray())
			{
				if (!b.started) { b.started = true; b.SendMessage("Start"); }
				b.SendMessage("Update");
			}
			foreach (IEnumerator r in routines.ToArray())
				if (!r.MoveNext()) routines.Remove(r);
		}
	}

	public class GameObject
	{
		public bool activeSelf;
		public void SetActive(bool value) { activeSelf = value; }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }
	public enum KeyCode { Escape }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static string loadedLevelName;
		public static void LoadLevel(string name) { loadedLevelName = name; }
	}

	public static class Input
	{
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs = new Dictionary<string, string>();
		public static string GetString(string key) { return prefs.GetValueOrDefault(key, ""); }
		public static void SetString(string key, string value) { prefs[key] = value; }
	}

	public class WWW
	{
		public string error;

		/// <summary>
		/// Unlike Unity's asynchronous WWW, this one finishes the request in the constructor, so
		/// error is set at once, and a non-success status also counts as an error.
		/// </summary>
		public WWW(string url)
		{
			try { new HttpClient().GetAsync(url).Result.EnsureSuccessStatusCode(); }
			catch (Exception e) { error = e.Message; }
		}
	}

	public class BitStream
	{
		public bool isWriting = true;
		List<object> values = new List<object>();
		int next;

		public void Serialize(ref int value) { if (isWriting) values.Add(value); else value = (int)values[next++]; }
		public void Serialize(ref bool value) { if (isWriting) values.Add(value); else value = (bool)values[next++]; }
	}

	public struct NetworkMessageInfo { }
}

namespace UnityEngine.SceneManagement
{
	public class SceneManager { }
}
