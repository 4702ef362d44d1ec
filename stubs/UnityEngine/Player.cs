/*
 * Host side of the engine stand-in (not a Unity API): does what Unity's player does. It holds the
 * scene builders by level index, the loaded scene, the pending Invoke calls and the player's
 * input, and runs one frame of 1/30 s: a level asked for loads, new scripts get Awake and Start,
 * then Update, the Invoke calls that are due, one OnGUI pass, and what Destroy was given goes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	class Invocation {
		public MonoBehaviour target;
		public string method;
		public float due;
		/// <summary>Below 0 for a single call.</summary>
		public float rate;
	}

	public static class Player {
		public static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		/// <summary>What the last OnGUI pass drew.</summary>
		public static List<GUILine> gui = new List<GUILine>();
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static HashSet<string> keys = new HashSet<string>();
		internal static Vector2? click;
		internal static GameObject touched;
		internal static TouchPhase phase;
		internal static int level = -1;
		/// <summary>Scaled time since the start, for Invoke.</summary>
		internal static float clock;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>An empty world, as when the player starts.</summary>
		public static void Reset () {
			objects.Clear();
			doomed.Clear();
			invokes.Clear();
			keys.Clear();
			gui.Clear();
			click = null;
			touched = null;
			level = -1;
			clock = 0;
			quit = false;
			Application.loadedLevel = 0;
			Time.timeScale = 1;
			Time.timeSinceLevelLoad = 0;
			Screen.SetResolution(1024, 768, true);
			AudioListener.pause = false;
			AudioListener.volume = 1;
		}

		/// <summary>A GameObject kept out of the scene, for Instantiate.</summary>
		public static GameObject Prefab (string name) {
			GameObject prefab = new GameObject(name);
			objects.Remove(prefab);
			return prefab;
		}

		public static void Click (float x, float y) {
			click = new Vector2(x, y);
			Frame();
		}

		/// <summary>A touch on the named object: Began in this frame, Ended in the next.</summary>
		public static void Tap (string name) {
			touched = GameObject.Find(name);
			phase = TouchPhase.Began;
			Frame();
		}

		/// <summary>Holds a key (KeyCode name, or "space") for a time, one frame at least.</summary>
		public static void Hold (string key, float seconds) {
			keys.Add(key);
			Frames(Math.Max(1, (int)Math.Round(seconds * 30)));
			keys.Remove(key);
		}

		public static void Wait (float seconds) {
			Frames((int)Math.Round(seconds * 30));
		}

		static void Frames (int count) {
			for (int i = 0; i < count && !quit; i++)
				Frame();
		}

		public static void Frame () {
			if (level >= 0)
				Load();
			List<MonoBehaviour> fresh;
			while ((fresh = Scripts(m => !m.awoken || !m.started && m.enabled)).Count > 0) {
				foreach (MonoBehaviour m in fresh.Where(m => !m.awoken)) {
					m.awoken = true;
					Send(m, "Awake");
				}
				foreach (MonoBehaviour m in fresh.Where(m => m.enabled && !m.started)) {
					m.started = true;
					Send(m, "Start");
				}
			}
			if (touched != null && phase == TouchPhase.Began && touched.collider != null)
				touched.SendMessage("OnMouseDown");
			Time.deltaTime = Time.timeScale / 30;
			Time.timeSinceLevelLoad += Time.deltaTime;
			clock += Time.deltaTime;
			foreach (MonoBehaviour m in Scripts(m => m.started && m.enabled))
				Send(m, "Update");
			foreach (Invocation i in invokes.FindAll(i => i.due <= clock)) {
				if (!invokes.Contains(i))
					continue;
				if (i.rate < 0)
					invokes.Remove(i);
				else
					i.due = i.rate > 0 ? i.due + i.rate : clock;
				Send(i.target, i.method);
			}
			gui.Clear();
			foreach (MonoBehaviour m in Scripts(m => m.started && m.enabled))
				Send(m, "OnGUI");
			click = null;
			foreach (Object o in doomed) {
				if (o is GameObject g)
					objects.RemoveAll(x => x == g || Under(x, g));
				else
					((Component)o).gameObject.components.Remove((Component)o);
			}
			doomed.Clear();
			Forget();
			if (touched != null && phase == TouchPhase.Ended)
				touched = null;
			phase = TouchPhase.Ended;
		}

		static void Load () {
			int index = level;
			level = -1;
			Action build;
			if (!scenes.TryGetValue(index, out build)) {
				Console.WriteLine("Level " + index + " is not in the build");
				return;
			}
			objects.RemoveAll(o => !Top(o).kept);
			Forget();
			Application.loadedLevel = index;
			Time.timeSinceLevelLoad = 0;
			build();
		}

		static GameObject Top (GameObject o) {
			Transform t = o.transform;
			while (t.parent != null)
				t = t.parent;
			return t.gameObject;
		}

		static bool Under (GameObject o, GameObject ancestor) {
			for (Transform t = o.transform.parent; t != null; t = t.parent)
				if (t.gameObject == ancestor)
					return true;
			return false;
		}

		/// <summary>Drops the Invoke calls of scripts that are gone.</summary>
		static void Forget () {
			invokes.RemoveAll(i => !objects.Contains(i.target.gameObject) || !i.target.gameObject.components.Contains(i.target));
		}

		static List<MonoBehaviour> Scripts (Func<MonoBehaviour, bool> which) {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(which).ToList();
		}

		/// <summary>
		/// Calls a message by name on the script's class, private ones too; an exception is printed
		/// with its stack trace and the frame goes on.
		/// </summary>
		internal static void Send (Component c, string name) {
			string key = c.GetType().FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method)) {
				for (Type t = c.GetType(); method == null && t != null; t = t.BaseType)
					method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = method;
			}
			if (method == null)
				return;
			try {
				method.Invoke(c, null);
			}
			catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException);
			}
		}
	}
}
