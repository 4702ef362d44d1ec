/*
 * Plain stand-in of Unity's static services: Application, Screen, Input, Time, PlayerPrefs,
 * Resources, Random, Debug and Handheld. Input and the level loads are handed on by Player.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class AsyncOperation {}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		/// <summary>The game's target.</summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		/// <summary>Loads at the start of the next frame.</summary>
		public static void LoadLevel (int index) {
			Player.level = index;
		}

		public static AsyncOperation LoadLevelAsync (int index) {
			LoadLevel(index);
			return new AsyncOperation();
		}

		public static void OpenURL (string url) {
			Console.WriteLine("OpenURL " + url);
		}

		/// <summary>Ends the host after the frame.</summary>
		public static void Quit () {
			Player.quit = true;
		}
	}

	public static class Screen {
		public static int width { get; private set; } = 1024;
		public static int height { get; private set; } = 768;
		public static ScreenOrientation orientation;

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Input {
		public static bool GetKey (KeyCode key) {
			return Player.keys.Contains(key.ToString());
		}

		public static bool GetKey (string name) {
			return Player.keys.Contains(name);
		}

		public static int touchCount { get { return Player.touched == null ? 0 : 1; } }

		public static Touch GetTouch (int index) {
			if (index >= touchCount)
				throw new ArgumentException("Index out of bounds.");
			return new Touch { phase = Player.phase };
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class PlayerPrefs {
		/// <summary>The text file that keeps the values; the host or a test may point it elsewhere.</summary>
		public static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> values;
		static string readFrom;

		static Dictionary<string, int> Values () {
			if (readFrom != file) {
				readFrom = file;
				values = new Dictionary<string, int>();
				if (File.Exists(file))
					foreach (string[] pair in File.ReadAllLines(file).Select(l => l.Split('=')).Where(p => p.Length == 2))
						values[pair[0]] = int.Parse(pair[1]);
			}
			return values;
		}

		public static int GetInt (string key) {
			int value;
			Values().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			Values()[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Resources {
		/// <summary>Reads Resources/&lt;path&gt;.xml beside the build output; null when there is none.</summary>
		public static Object Load (string path, Type systemTypeInstance) {
			string xml = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".xml");
			return File.Exists(xml) ? new TextAsset { name = path, text = File.ReadAllText(xml) } : null;
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		/// <summary>The maximum is exclusive.</summary>
		public static int Range (int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message ?? "Null");
		}
	}

	public static class Handheld {
		public static void Vibrate () {}
	}
}
