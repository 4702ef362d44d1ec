/*
 * The start: does for this game what Unity's player does. It creates the three objects that the
 * scripts keep across scenes, loads the scene given on the command line (0 when none) and hands
 * on the player's commands from standard input, one a line. After each it runs one frame more
 * and prints the loaded level and the GUI lines of that frame.
 */
using System;
using UnityEngine;

public static class Game {
	const string Usage = "commands: click X Y, tap NAME, key NAME [S], wait S, where NAME, quit";

	/// <summary>Creates "Level", "settings" and "CarSelect" and runs a frame: their Start keeps them.</summary>
	public static void Boot () {
		Player.Reset();
		Scenes.Register();
		new GameObject("Level").AddComponent<Level>();
		new GameObject("settings").AddComponent<Settings>();
		new GameObject("CarSelect").AddComponent<Car>();
		Player.Frame();
	}

	static void Main (string[] args) {
		Boot();
		Application.LoadLevel(args.Length > 0 ? int.Parse(args[0]) : 0);
		Player.Frame();
		Show();
		string line;
		while (!Player.quit && (line = Console.ReadLine()) != null) {
			string[] words = line.Trim().Split(' ', 2);
			string arg = words.Length > 1 ? words[1].Trim() : "";
			string[] values = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try {
				switch (words[0]) {
				case "click":
					Player.Click(float.Parse(values[0]), float.Parse(values[1]));
					break;
				case "tap":
					if (GameObject.Find(arg) == null)
						Console.WriteLine("no object " + arg);
					Player.Tap(arg);
					break;
				case "key":
					Player.Hold(values[0], values.Length > 1 ? float.Parse(values[1]) : 0);
					break;
				case "wait":
					Player.Wait(float.Parse(arg));
					break;
				case "where":
					GameObject o = GameObject.Find(arg);
					Console.WriteLine(o == null ? "no object " + arg : arg + " at " + o.transform.position + ", turned " + o.transform.eulerAngles);
					break;
				case "quit":
					return;
				default:
					Console.WriteLine(Usage);
					continue;
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine(Usage);
				continue;
			}
			if (!Player.quit)
				Player.Frame();
			Show();
		}
	}

	static void Show () {
		Console.WriteLine("level " + Application.loadedLevel);
		foreach (GUILine g in Player.gui)
			Console.WriteLine("  " + g);
	}
}
