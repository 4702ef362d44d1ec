/*
 * Boots the game as example/ does and plays it through the engine stand-in. Each test gets its own
 * PlayerPrefs file, deleted afterwards, and the console's lines in log.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable {
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter log = new StringWriter();

	protected Play () {
		PlayerPrefs.file = Path.GetTempFileName();
		Console.SetOut(log);
		BackButtonLevelHandle.BackButtonClick = false;
		Game.Boot();
	}

	/// <summary>A script's exception, which the stand-in prints and plays on, fails the test.</summary>
	public void Dispose () {
		Console.SetOut(console);
		File.Delete(PlayerPrefs.file);
		Assert.DoesNotContain("Exception", log.ToString());
	}

	protected static Level level { get { return GameObject.Find("Level").GetComponent<Level>(); } }

	protected static T Script<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static T Field<T> (object o, string name) {
		return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
	}

	/// <summary>Loads a scene as the start does.</summary>
	protected static void Load (int scene, int levelno = 1) {
		level.Levelno = levelno;
		Application.LoadLevel(scene);
		Player.Frame();
	}

	protected static GUILine Drawn (string style, string text = null) {
		return Player.gui.FirstOrDefault(g => g.style == style && (text == null || g.text == text));
	}

	/// <summary>Clicks the middle of a control that the last frame drew, then runs one frame more, as the start does.</summary>
	protected static void Press (string style, string text = null) {
		Click(style, text);
		Player.Frame();
	}

	/// <summary>Holds a key for one frame, then runs one frame more, as the start's key command does.</summary>
	protected static void Key (string name) {
		Player.Hold(name, 0);
		Player.Frame();
	}

	protected static void Click (string style, string text = null) {
		GUILine g = Drawn(style, text);
		Player.Click(g.rect.x + g.rect.width / 2, g.rect.y + g.rect.height / 2);
	}

	/// <summary>The right answer to a drawn question such as "4 + 3 =".</summary>
	protected static string Answer (string question) {
		string[] w = question.Split(' ');
		return (w[1] == "+" ? int.Parse(w[0]) + int.Parse(w[2]) : int.Parse(w[0]) - int.Parse(w[2])).ToString();
	}

	/// <summary>The right answer to the drawn question.</summary>
	protected static string Right () {
		return Answer(Drawn("mystyle5").text);
	}

	/// <summary>A wrong answer among the drawn buttons.</summary>
	protected static string Wrong () {
		return Player.gui.First(g => g.style == "tex1" && g.text != Right()).text;
	}

	/// <summary>
	/// A quiz race after its countdown: a wrong answer at speed and a wrong pick before the right one
	/// leave termV at its start, a right one raises it, and the questions go on past the last one.
	/// </summary>
	protected static void QuizAnswers (Func<float> termV) {
		Player.Hold("space", 3);
		Press("tex1", Wrong());
		Player.Wait(1.1f);
		Assert.Equal(0.01, termV(), 3);
		Press("tex1", Wrong());
		Press("tex1", Right());
		Player.Wait(1.1f);
		Assert.Equal(0.01, termV(), 3);
		Press("tex1", Right());
		Player.Wait(1.1f);
		Assert.Equal(0.06, termV(), 3);
		for (int i = 0; i < 68; i++) {
			Press("tex1", Right());
			Player.Wait(1.05f);
		}
	}
}
