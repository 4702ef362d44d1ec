/*
 * The game's scenes as the engine stand-in builds them: for each level index, the objects,
 * components and wiring that its scripts find or read, and no more. Art, sounds and materials are
 * blank placeholders that carry only a name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each builder creates one scene's objects and nothing else; Player.Load runs it after removing
/// every object whose root was not kept with DontDestroyOnLoad, and the same Frame then gives the
/// new scripts Awake and Start.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Must run before the first Frame that loads a level; an index with no builder only prints
	/// that the level is not in the build, and the old scene stays.
	/// </summary>
	public static void Register () {
		Player.scenes[0] = MainMenu;
		Player.scenes[1] = Result;
		Player.scenes[2] = LevelSelect;
		Player.scenes[3] = CarColour;
		Player.scenes[4] = Race;
		Player.scenes[5] = Result;
		Player.scenes[6] = SplashScreen;
		Player.scenes[7] = SoundScreen;
		Player.scenes[8] = TestDrive;
		Player.scenes[9] = QuizRace;
		Player.scenes[10] = QuizRaceTwoCars;
	}

	static void MainMenu () {
		GameObject menu = new GameObject("Menu");
		SplashScript script = menu.AddComponent<SplashScript>();
		menu.AddComponent<AudioSource>();
		// Frame sends OnMouseDown to a tapped object only when it has a Collider, so without this
		// a tap on "Menu" would do nothing.
		menu.AddComponent<Collider>();
		script.workSheetText1 = Tex("worksheet1");
		script.workSheetText2 = Tex("worksheet2");
		GameObject ads = new GameObject("Ads");
		ads.AddComponent<BannerAdsShow>();
		ads.AddComponent<FacebookInstallScript>();
		ads.AddComponent<LeadBoltShow>();
	}

	/// <summary>Scene 1, the level result, and scene 5, the game complete.</summary>
	static void Result () {
		GameObject result = new GameObject("Result");
		LevelSet set = result.AddComponent<LevelSet>();
		result.AddComponent<AudioSource>();
		set.tex2 = Tex("cleared");
		set.tex3 = Tex("failed");
		set.tex4 = Tex("loading cover");
		// A bare GUITexture with no texture, only found by its name.
		new GameObject("UnityWatermark-small").AddComponent<GUITexture>();
	}

	static void LevelSelect () {
		GameObject select = new GameObject("LevelSelect");
		LevelSelection script = select.AddComponent<LevelSelection>();
		select.AddComponent<AudioSource>();
		script.Loadingtext = new GameObject("Loading");
		script.tex3 = Tex("sound on");
		script.tex4 = Tex("sound off");
		GameObject ads = new GameObject("Ads");
		ads.AddComponent<HideBannerAds>();
		ads.AddComponent<ShowInterstialAds>();
	}

	static void CarColour () {
		GameObject turntable = new GameObject("Turntable");
		CarRotate rotate = turntable.AddComponent<CarRotate>();
		turntable.AddComponent<AudioSource>();
		rotate.car01 = new GameObject("Car_01");
		rotate.car01.AddComponent<Renderer>();
		rotate.mat1 = Paint("pink");
		rotate.mat2 = Paint("black");
		rotate.mat3 = Paint("green");
		rotate.mat4 = Paint("orange");
		rotate.mat5 = Paint("violet");
		rotate.tex1 = Tex("green");
		rotate.tex2 = Tex("orange");
		rotate.tex3 = Tex("black");
		rotate.tex4 = Tex("violet");
		rotate.tex5 = Tex("pink");
		rotate.Loadingtext = new GameObject("Loading");
		new GameObject("Main Camera").AddComponent<Camera>();
	}

	static void Race () {
		GameObject car = Car01();
		// Disabled: FlScript drives the car and reads this script's styles and materials.
		MoveScript2 look = car.AddComponent<MoveScript2>();
		look.enabled = false;
		Colours(look);
		// Prefab takes FuelBox out of Player.objects, so it gets no Awake, Start or Update and
		// Find cannot reach it; copies made by Instantiate join the scene and get their own Awake
		// and Start.
		GameObject box = Player.Prefab("FuelBox");
		box.AddComponent<FuelScript>();
		box.AddComponent<Renderer>();
		box.AddComponent<Collider>();
		box.AddComponent<Halo>();
		GameObject axis = new GameObject("Axis");
		FlScript race = axis.AddComponent<FlScript>();
		axis.AddComponent<AudioSource>();
		race.fuelbox = box.transform;
		race.clip2 = Clip("race");
		race.rightClip = Clip("right");
		race.wrongClip = Clip("wrong");
		race.ButtonBannerSound = Clip("click");
		// The tyres are added before Car2Script, so they already exist when its Awake and Start
		// run in the next Frame.
		Tyres(new GameObject("car_02")).AddComponent<Car2Script>().flscript = race;
		GameObject cam = new GameObject("Main Camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<CamScript>().t1 = car.transform;
		Path("New Path 1", 78, 0);
		Path("New Path 2", 84, 0);
		// The only path raised off the ground: radius 60 at height 5.
		Path("New Path 4", 60, 5);
		new GameObject("Marker").AddComponent<Cubes>();
		GameObject arrow = new GameObject("Arrow");
		arrow.AddComponent<Blink>();
		arrow.AddComponent<Renderer>();
		new GameObject("Flag1").AddComponent<LookAtScr>().tr = car.transform;
		new GameObject("Flag2").AddComponent<LookAtScr2>().tr = car.transform;
		new GameObject("Flag3").AddComponent<LookAtScr3>().tr = car.transform;
	}

	static void SplashScreen () {
		GameObject splash = new GameObject("Splash");
		splash.AddComponent<Splash>();
		splash.AddComponent<AudioSource>();
		// The collider lets a tap reach this scene's OnMouseDown.
		splash.AddComponent<Collider>();
	}

	static void SoundScreen () {
		new GameObject("Sound").AddComponent<Sound>();
	}

	static void TestDrive () {
		GameObject car = Tyres(new GameObject("Car"));
		car.AddComponent<MoveScript1>();
		car.AddComponent<spinme>();
		car.AddComponent<mouseclick>();
		// The collider lets a tap on "Car" send OnMouseDown to all three of its scripts.
		car.AddComponent<Collider>();
		GameObject cam = new GameObject("Main Camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<ScreenSet>();
		Path("New Path 1", 78, 0);
	}

	static void QuizRace () {
		Car01().AddComponent<MoveScript3>();
		Path("New Path 1", 78, 0);
	}

	static void QuizRaceTwoCars () {
		MoveScript2 move = Car01().AddComponent<MoveScript2>();
		Colours(move);
		Tyres(new GameObject("car_02")).AddComponent<Car2Move>().b = move;
		Path("New Path 2", 84, 0);
	}

	/// <summary>The player's car, its front left tyre under "tyres".</summary>
	static GameObject Car01 () {
		GameObject car = new GameObject("Car_01");
		car.AddComponent<AudioSource>().clip = Clip("engine");
		// Only the front left tyre sits one level deeper, so Find matches "tyres/TyreLeft_Down" or
		// "Car_01/tyres/TyreLeft_Down", while the other three hang straight under the car.
		Child("TyreLeft_Down", Child("tyres", car));
		Child("TyreLeft_up", car);
		Child("TyreRight_down", car);
		Child("TyreRight_up", car);
		Child("Car_body", car).AddComponent<Renderer>();
		return car;
	}

	static GameObject Tyres (GameObject car) {
		Child("TyreLeft_Down", car);
		Child("TyreLeft_up", car);
		Child("TyreRight_down", car);
		Child("TyreRight_up", car);
		return car;
	}

	/// <summary>
	/// Sets only the parent link. Transform is plain, so moving the parent does not move the child.
	/// </summary>
	static GameObject Child (string name, GameObject parent) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	static void Colours (MoveScript2 move) {
		move.green = Paint("green");
		move.black = Paint("black");
		move.orange = Paint("orange");
		move.violet = Paint("violet");
		move.red = Paint("pink");
	}

	/// <summary>A closed round path about the origin, in 16 steps.</summary>
	static void Path (string name, float radius, float height) {
		// i runs from 0 to 16 inclusive, which gives 17 nodes 22.5° apart, and node 16 repeats
		// node 0 to close the loop. For radius 78: i = 0 gives (0, h, 78) and i = 4 gives (78, h,
		// about 0).
		List<Vector3> nodes = new List<Vector3>();
		for (int i = 0; i <= 16; i++)
			nodes.Add(new Vector3(radius * (float)Math.Sin(i * Math.PI / 8), height, radius * (float)Math.Cos(i * Math.PI / 8)));
		iTweenPath path = new GameObject(name).AddComponent<iTweenPath>();
		// The path name equals the GameObject name, so it can be looked up by either.
		path.pathName = name;
		path.nodes = nodes;
	}

	static Texture2D Tex (string name) {
		// The name is all that matters: GUI records image.name as the text of each Button, Label
		// or DrawTexture line that the host prints.
		return new Texture2D(1, 1) { name = name };
	}

	static AudioClip Clip (string name) {
		return new AudioClip { name = name };
	}

	static Material[] Paint (string colour) {
		// A one-element array, the same shape as Renderer.materials, so it can be assigned there
		// directly.
		return new Material[] { new Material { name = colour } };
	}
}
