/*
 * The rules and branches that the jobs rest on, related cases grouped.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : Play {
	[Fact]
	public void EachLevelIsClearedAtItsScoreAfterItsTimeAndSavesTheNextFlag () {
		// flags holds the PlayerPrefs key that clearing level n saves; level 5 saves none, so its
		// failed case reads the "none" key, which stays 0.
		string[] flags = { "locked2", "locked3Level", "locked4Level", "locked5Level", null };
		int[] times = { 90, 100, 110, 120, 150 };
		for (int n = 1; n <= 5; n++) {
			Load(4, n);
			// A score of 190 + 50n fails and 200 + 50n clears; for level 1, 240 fails and 250
			// clears. At time + 2.5 s the race is still on, and by time + 3.5 s it has ended; for
			// level 1 that is 92.5 s and 93.5 s.
			level.score = 190 + 50 * n;
			Player.Wait(times[n - 1] + 2.5f);
			Assert.Equal(4, Application.loadedLevel);
			Player.Wait(1);
			Assert.Equal(1, Application.loadedLevel);
			Assert.False(level.levelCleared);
			Assert.Equal(0, PlayerPrefs.GetInt(flags[n - 1] ?? "none"));
			Load(4, n);
			level.score = 200 + 50 * n;
			Player.Wait(times[n - 1] + 3.5f);
			Assert.Equal(1, Application.loadedLevel);
			Assert.True(level.levelCleared);
			if (flags[n - 1] != null)
				Assert.Equal(1, PlayerPrefs.GetInt(flags[n - 1]));
		}
	}

	[Fact]
	public void FuelRunningOutEndsTheLevel () {
		Load(4);
		Player.Wait(5);
		// Nearly empty fuel ends the race within 0.2 s, and the level is not cleared.
		Script<FlScript>("Axis").fuel = 0.00001f;
		Player.Wait(0.2f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(level.levelCleared);
	}

	[Fact]
	public void StarsGrowWithTheScoreAboveEachLevelsBase () {
		for (int n = 1; n <= 5; n++) {
			// With base b = 200 + 50n, below b gives 0 stars, b to b + 50 gives 1, b + 60 to b +
			// 100 gives 2, and b + 110 gives 3; for level 1, 240, 250, 310 and 360 give 0, 1, 2
			// and 3.
			int b = 200 + 50 * n;
			foreach ((int score, int stars) in new[] { (b - 10, 0), (b, 1), (b + 50, 1), (b + 60, 2), (b + 100, 2), (b + 110, 3) }) {
				level.levelCleared = true;
				level.score = score;
				Load(1, n);
				Assert.Equal(stars, Player.gui.Count(g => g.style == "str"));
			}
		}
	}

	[Fact]
	public void EachLevelsRaceLoadsItsOwnQuestionsWithRightAnswers () {
		(string file, string sign, int least, int most)[] kinds = { ("questionsAdd", "+", 1, 10), ("questionsAdd2", "+", 1, 20), ("questions", "-", 1, 10), ("questionsAdd3", "+", 10, 198), ("questions2", "-", 1, 20) };
		// Each level loads its own question file of at least 69 questions; CorrectAns counts from
		// 1, and the four answers must all differ.
		for (int n = 1; n <= 5; n++) {
			Load(4, n);
			FlScript race = Script<FlScript>("Axis");
			Assert.Equal(kinds[n - 1].file, Field<string>(race, "filename"));
			Question[] questions = Field<Question[]>(race, "questions").Where(q => q != null).ToArray();
			Assert.True(questions.Length >= 69);
			foreach (Question q in questions) {
				string[] w = q.para.Split(' ');
				int a = int.Parse(w[0]), b = int.Parse(w[2]);
				Assert.Equal(kinds[n - 1].sign, w[1]);
				Assert.InRange(Math.Min(a, b), kinds[n - 1].least, kinds[n - 1].most);
				Assert.InRange(Math.Max(a, int.Parse(Answer(q.para))), kinds[n - 1].least, kinds[n - 1].most);
				string[] answers = { q.AnsA, q.AnsB, q.AnsC, q.AnsD };
				Assert.Equal(Answer(q.para), answers[q.CorrectAns - 1]);
				Assert.Equal(4, answers.Distinct().Count());
			}
		}
	}

	[Fact]
	public void ALockedLevelLoadsNothingUntilItsFlagIsSaved () {
		// Each locked button does nothing without its flag, leaving scene 2 and Levelno 1; once
		// the flag is saved, it opens scene 3 on the next frame with Levelno n.
		foreach ((string button, string flag, int n) in new[] { ("gs3", "locked2", 2), ("gs3l", "locked3Level", 3), ("gs4l", "locked4Level", 4), ("gs5l", "locked5Level", 5) }) {
			Load(2);
			Press(button);
			Player.Wait(0.1f);
			Assert.Equal(2, Application.loadedLevel);
			Assert.Equal(1, level.Levelno);
			PlayerPrefs.SetInt(flag, 1);
			Load(2);
			Press(button);
			Player.Frame();
			Assert.Equal(3, Application.loadedLevel);
			Assert.Equal(n, level.Levelno);
		}
	}

	[Fact]
	public void PauseNoGoesToLevelSelectWithTimeRunningAtLevelOneAndLater () {
		// Answering No on the pause panel goes to level select and sets timeScale back to 1, at
		// level 1 and at a later level alike.
		foreach (int n in new[] { 1, 3 }) {
			Load(4, n);
			Player.Wait(5);
			Key("Escape");
			Press("texNo");
			Player.Frame();
			Assert.Equal(2, Application.loadedLevel);
			Assert.Equal(1, Time.timeScale);
		}
	}
}
