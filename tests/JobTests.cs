/*
 * One test a job of the game, each played from the start as a player would.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts from a fresh boot through Play, with its own PlayerPrefs file and an empty log,
/// so unlock flags and logged calls from one test do not carry into the next.
/// </summary>
public class JobTests : Play {
	[Fact]
	public void MainMenuPlaysShowsItsPagesAndPanels () {
		// Scene 0 is the main menu; the test walks its controls in turn and reloads it after each
		// step that leaves it.
		Load(0);
		Press("InstructionStyle");
		Assert.NotNull(Drawn("InstructionPage"));
		Press("BacuttonBg");
		Assert.Null(Drawn("InstructionPage"));
		// The control styled "none" changes its text on its own, so its text before and after a
		// 0.4 s wait differ; pressing it shows up in log as an OpenURL line.
		string sheet = Drawn("none").text;
		Player.Wait(0.4f);
		Assert.NotEqual(sheet, Drawn("none").text);
		Press("none");
		Assert.Contains("OpenURL http://bit.ly/worksheetcount", log.ToString());
		Press("mystyle8");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=", log.ToString());
		// The exit button opens a panel drawn as mystyle4 that mystyle6 closes; mystyle then opens
		// level select, scene 2.
		Press("ExitButtonScene");
		Assert.NotNull(Drawn("mystyle4"));
		Press("mystyle6");
		Assert.Null(Drawn("mystyle4"));
		Press("mystyle");
		Assert.Equal(2, Application.loadedLevel);
		Load(0);
		// A tap on the Menu object also reaches scene 2, but only after a short delay, which the
		// 0.2 s wait covers.
		Player.Tap("Menu");
		Player.Wait(0.2f);
		Assert.Equal(2, Application.loadedLevel);
		Load(0);
		// After Escape the menu draws mystyle5, which opens the store page; an interstitial is
		// requested within the next 4 s, and mystyle7 quits.
		Key("Escape");
		Press("mystyle5");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", log.ToString());
		Player.Wait(4);
		Assert.Contains("AdMob displayInterstital", log.ToString());
		Press("mystyle7");
		Assert.True(Player.quit);
	}

	[Fact]
	public void SplashTapLoadsTheSoundScreenASecondLaterAndBackQuits () {
		// Scene 6 is the splash: a tap loads scene 7 about a second later, so at 0.9 s scene 6 is
		// still loaded and at 1.1 s scene 7 is.
		Load(6);
		Player.Tap("Splash");
		Player.Wait(0.9f);
		Assert.Equal(6, Application.loadedLevel);
		Player.Wait(0.2f);
		Assert.Equal(7, Application.loadedLevel);
		Load(6);
		Key("Escape");
		Assert.True(Player.quit);
	}

	[Fact]
	public void LevelSelectOpensLevelOneAndGoesBack () {
		// Levelno starts at 3 so that the check after gs1 proves the button sets it to 1; with a
		// fresh PlayerPrefs file no level is unlocked, so four locked2 controls are drawn.
		Load(2, 3);
		Assert.Equal(4, Player.gui.Count(g => g.style == "locked2"));
		// gs1 shows the Loading object at once, but scene 3 loads only on the following frame.
		Press("gs1");
		Assert.NotNull(GameObject.Find("Loading"));
		Assert.Equal(1, level.Levelno);
		Player.Frame();
		Assert.Equal(3, Application.loadedLevel);
		Load(2);
		Press("gs7");
		Assert.Equal(0, Application.loadedLevel);
		Load(2);
		Key("Escape");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void SoundToggleFlipsTheSettingHalfASecondLater () {
		// Fetched before any load and checked after several, so this Settings object outlives
		// scene loads.
		Settings settings = Script<Settings>("settings");
		Load(2);
		// The toggle lands half a second after the press: SoundOn still reads true at first, then
		// the listener is paused and muted and gs4 shows the sound-off texture.
		Press("gs4");
		Assert.True(settings.SoundOn);
		Player.Wait(0.5f);
		Assert.False(settings.SoundOn);
		Assert.True(AudioListener.pause);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("sound off", Script<LevelSelection>("LevelSelect").gs4.normal.background.name);
		// Unpausing by hand and then loading scene 3 shows that the off setting is applied again
		// on a load, not only at the toggle.
		AudioListener.pause = false;
		Load(3);
		Assert.True(AudioListener.pause);
		Load(2);
		Press("gs4");
		Player.Wait(0.5f);
		Assert.True(settings.SoundOn);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void CarColourPaintsTheCarThatRaces () {
		Load(3);
		Assert.Null(GameObject.Find("Loading"));
		// The control drawn with the text "green" sets CarGreen alone among the five colour flags
		// and paints the preview car's first material right away.
		Press("none", "green");
		Car car = Script<Car>("CarSelect");
		Assert.True(car.CarGreen && !car.CarPink && !car.CarOrange && !car.CarBlack && !car.CarViolet);
		Assert.Equal("green", GameObject.Find("Car_01").renderer.materials[0].name);
		// Click runs no frame, so Loading and tex10 appear from the click itself; scene 4, the
		// race, loads on the next frame, where the car body wears the chosen colour.
		Click("tex12");
		Assert.NotNull(GameObject.Find("Loading"));
		Assert.NotNull(Drawn("tex10"));
		Player.Frame();
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal("green", GameObject.Find("/Car_01/Car_body").renderer.materials[0].name);
		Load(3);
		// mystyle4 goes home only after a delay, covered by the 0.6 s wait; BackButton and Escape
		// reach level select within one frame.
		Press("mystyle4");
		Player.Wait(0.6f);
		Assert.Equal(0, Application.loadedLevel);
		Load(3);
		Press("BackButton");
		Assert.Equal(2, Application.loadedLevel);
		Load(3);
		Key("Escape");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void RaceCountsDownAsksScoresAndEndsAtItsTime () {
		// The race at level 1 opens with a countdown drawn as "3"; the 5 s wait lets it run out
		// before answering.
		Load(4);
		Assert.Equal("3", Drawn("mystyle").text);
		Player.Wait(5);
		// pathPosition is read by reflection as the rival's progress along its path; a right
		// answer lowers it and a wrong one lets it grow.
		Car2Script rival = Script<Car2Script>("car_02");
		float behind = Field<float>(rival, "pathPosition");
		Press("tex1", Right());
		Player.Wait(0.4f);
		Assert.Equal(10, level.score);
		Assert.Equal(1, level.CorrectAnswer);
		Assert.True(Field<float>(rival, "pathPosition") < behind);
		behind = Field<float>(rival, "pathPosition");
		// A wrong answer raises WrongAnswer and leaves the score at 10.
		Press("tex1", Wrong());
		Player.Wait(1);
		Assert.Equal(1, level.WrongAnswer);
		Assert.Equal(10, level.score);
		Assert.True(Field<float>(rival, "pathPosition") > behind);
		// A wrong pick followed by the right one on the same question scores nothing: the score
		// stays 10 and WrongAnswer becomes 2.
		Press("tex1", Wrong());
		Press("tex1", Right());
		Player.Wait(1);
		Assert.Equal(2, level.WrongAnswer);
		Assert.Equal(10, level.score);
		// Four answer buttons are drawn, the mystyle3 text begins with "00:0", and the mystyle4
		// control is 140 to 153 wide.
		Assert.Equal(4, Player.gui.Count(g => g.style == "tex1"));
		Assert.StartsWith("00:0", Drawn("mystyle3").text);
		Assert.InRange(Drawn("mystyle4").rect.width, 140, 153);
		// Waits so far total 5 + 0.4 + 1 + 1 + 88 = 95.4 s, past 93.5 s, the point by which
		// RuleTests finds a level 1 race over, so the result screen, scene 1, is loaded.
		Player.Wait(88);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void RacePauseStopsTimeYesPlaysOnAndHomeLeaves () {
		Load(4);
		Player.Wait(5);
		// BackButton pauses the race by setting timeScale to 0 and pausing audio; texYes resumes
		// both and closes the panel, and Escape opens the same panel again.
		Press("BackButton");
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Press("texYes");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.Null(Drawn("texNo"));
		Key("Escape");
		Assert.NotNull(Drawn("texNo"));
		Press("texYes");
		// HomeButton is drawn while racing and goes home after a short delay, covered by the 0.4 s
		// wait.
		Press("HomeButton");
		Player.Wait(0.4f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void FuelBoxesShowBelowHalfAndATapAddsHalfAndTakesTheBox () {
		Load(4);
		Player.Wait(5);
		// The fuel box stays hidden while fuel is high; at 0.4, below half, it is shown with its
		// Halo, and a tap brings fuel from 0.4 to 0.9 and replaces the box with a new clone.
		FlScript race = Script<FlScript>("Axis");
		GameObject box = GameObject.Find("FuelBox(Clone)");
		Assert.False(box.renderer.enabled);
		race.fuel = 0.4f;
		Player.Frame();
		Assert.True(box.renderer.enabled);
		Assert.True(((Behaviour)box.GetComponent("Halo")).enabled);
		Player.Tap("FuelBox(Clone)");
		Assert.Equal(0.9, race.fuel, 2);
		Assert.NotSame(box, GameObject.Find("FuelBox(Clone)"));
		Assert.NotNull(GameObject.Find("FuelBox(Clone)"));
	}

	[Fact]
	public void ResultShowsTheScoreRetriesAndContinues () {
		// Score and counts are set before scene 1, the result screen, loads; each appears as a
		// mystyle2 line after ": ", and with levelCleared false the watermark shows "failed".
		level.score = 120;
		level.CorrectAnswer = 12;
		level.WrongAnswer = 3;
		Load(1, 2);
		Assert.NotNull(Drawn("mystyle2", ": 120"));
		Assert.NotNull(Drawn("mystyle2", ": 12"));
		Assert.NotNull(Drawn("mystyle2", ": 3"));
		Assert.Equal("failed", Script<GUITexture>("UnityWatermark-small").texture.name);
		// Retry reloads the race at the same Levelno, 2; after a cleared level, mystyle goes on to
		// the next Levelno, 2 to 3, and from level 5 it loads scene 5, game complete.
		Click("mystyle3");
		Assert.NotNull(Drawn("tex10"));
		Player.Frame();
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(2, level.Levelno);
		Load(1);
		Press("mystyle4");
		Assert.Equal(0, Application.loadedLevel);
		level.levelCleared = true;
		Load(1, 2);
		Assert.Equal("cleared", Script<GUITexture>("UnityWatermark-small").texture.name);
		Press("mystyle");
		Assert.Equal(3, level.Levelno);
		Assert.Equal(4, Application.loadedLevel);
		level.levelCleared = true;
		Load(1, 5);
		Press("mystyle");
		Assert.Equal(5, Application.loadedLevel);
		Load(1);
		// Escape on the result screen goes back to car select, scene 3.
		Key("Escape");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void GameCompleteRestartsFromLevelOneOrGoesHome () {
		// Levelno starts at 6 so that the check proves restart sets it back to 1.
		Load(5, 6);
		Click("mystyle3");
		Assert.Equal(1, level.Levelno);
		Assert.NotNull(Drawn("tex10"));
		Player.Frame();
		Assert.Equal(4, Application.loadedLevel);
		Load(5, 6);
		Press("mystyle4");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void SoundScreenBackGoesToLevelSelect () {
		Load(7);
		Press("mystyle2", "Back");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void AdsShowABannerAndAnInterstitialAfterABackPressInTheRace () {
		// The menu logs a banner, the FB app activation and a LeadBolt load; leaving it destroys
		// the banner, and an interstitial is logged within 5.5 s only after the race is left
		// through its pause panel's texNo.
		Load(0);
		Assert.Contains("AdMob createBanner", log.ToString());
		Assert.Contains("FB ActivateApp", log.ToString());
		Assert.Contains("LeadBolt loadAd", log.ToString());
		Load(2);
		Assert.Contains("AdMob destroyBanner", log.ToString());
		Player.Wait(5.5f);
		Assert.DoesNotContain("AdMob displayInterstital", log.ToString());
		Load(4, 2);
		Player.Wait(5);
		Press("BackButton");
		Press("texNo");
		Assert.Equal(2, Application.loadedLevel);
		Player.Wait(5.5f);
		Assert.Contains("AdMob displayInterstital", log.ToString());
	}

	[Fact]
	public void TestDriveSpeedsUpWithSpaceSpinsAndLogsATap () {
		// Scene 8 sets the screen to 768 by 1024; spinning turns the car about 20 to 21 degrees a
		// second, and holding space for 2 s moves it 10 to 30 units.
		Load(8);
		Assert.Equal(768, Screen.width);
		Assert.Equal(1024, Screen.height);
		Transform car = GameObject.Find("Car").transform;
		float yaw = car.eulerAngles.y;
		Press("button", "Start Spin");
		Player.Wait(1);
		Assert.InRange(car.eulerAngles.y - yaw, 20, 21);
		Press("button", "Stop Spin");
		yaw = car.eulerAngles.y;
		Vector3 start = car.position;
		Player.Wait(1);
		Assert.Equal(yaw, car.eulerAngles.y);
		Assert.InRange(Distance(start, car.position), 0, 0.1);
		Player.Hold("space", 2);
		Assert.InRange(Distance(start, car.position), 10, 30);
		Player.Tap("Car");
		// Split makes this match a whole logged line equal to "6", not a 6 inside a longer line.
		Assert.Contains("6", log.ToString().Split(Environment.NewLine));
	}

	/// <summary>
	/// Straight-line distance; for example (3, 4, 0) and the origin give 5.
	/// </summary>
	static float Distance (Vector3 a, Vector3 b) {
		Vector3 d = a - b;
		return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
	}

	[Fact]
	public void OneCarQuizRaceAsksAndEndsAfterNinetySeconds () {
		// Scene 9 is the one-car quiz race; QuizAnswers waits at least 3 + 3 × 1.1 + 68 × 1.05 =
		// 77.7 s, and after 10 s more scene 5 is loaded with the Level pref at 1.
		Load(9);
		Assert.Equal("3", Drawn("mystyle").text);
		Player.Wait(4);
		MoveScript3 move = Script<MoveScript3>("Car_01");
		QuizAnswers(() => move.termV);
		Player.Wait(10);
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		// Left without answers at level 2, the race reloads scene 9 within 95 s with Levelno
		// raised to 3.
		Load(9, 2);
		Player.Wait(95);
		Assert.Equal(9, Application.loadedLevel);
		Assert.Equal(3, level.Levelno);
	}

	[Fact]
	public void TwoCarQuizRaceWearsTheColourAndRacesTheOpponent () {
		// The colour flag is set before scene 10 loads, so its car body starts orange; the rival
		// covers more than 50 units in the first 5 s.
		Script<Car>("CarSelect").CarOrange = true;
		Load(10);
		Assert.Equal("orange", GameObject.Find("Car_body").renderer.materials[0].name);
		Transform rival = GameObject.Find("car_02").transform;
		Vector3 start = rival.position;
		Player.Wait(5);
		Assert.True(Distance(start, rival.position) > 50);
		Assert.Contains(" - ", Drawn("mystyle5").text);
		MoveScript2 move = Script<MoveScript2>("Car_01");
		QuizAnswers(() => move.termV);
		Player.Wait(10);
		Assert.Equal(5, Application.loadedLevel);
		// Left alone at level 2, this race reloads scene 9 within 125 s with Levelno 3.
		Load(10, 2);
		Player.Wait(125);
		Assert.Equal(9, Application.loadedLevel);
		Assert.Equal(3, level.Levelno);
	}

	[Fact]
	public void CameraMarkerArrowAndFlagsFollowTheTrack () {
		Load(4);
		Player.Wait(6);
		Vector3 car = GameObject.Find("Car_01").transform.position;
		Vector3 cam = GameObject.Find("Main Camera").transform.position;
		// The camera stays at the car's position plus (-17, 40, -2), and the Marker sits 20
		// percent of the way along New Path 1.
		Assert.Equal(0, Distance(cam, car + new Vector3(-17, 40, -2)), 3);
		Assert.Equal(0, Distance(GameObject.Find("Marker").transform.position, iTween.PointOnPath(iTweenPath.GetPath("New Path 1"), 0.2f)), 3);
		GameObject arrow = GameObject.Find("Arrow");
		bool shown = arrow.renderer.enabled;
		// The arrow blinks, so its renderer's enabled flag differs 0.7 s later, and it stays 58 to
		// 60.1 units from (0, 5, 0).
		Player.Wait(0.7f);
		Assert.NotEqual(shown, arrow.renderer.enabled);
		Assert.InRange(Distance(arrow.transform.position, new Vector3(0, 5, 0)), 58, 60.1);
		// Flag1 faces the car's bearing from the origin plus 90 degrees; a car at x 0, z 1 gives
		// 0, so the flag's yaw is 90.
		double yaw = Math.Atan2(car.x, car.z) * 180 / Math.PI;
		Assert.Equal(yaw + 90, GameObject.Find("Flag1").transform.eulerAngles.y, 1);
	}
}
