/*
 * Builds each scene's objects in code and registers one builder per scene name in Host.scenes.
 * Application.LoadLevel looks the name up there, and Host.Frame calls the builder after removing
 * the previous scene's root objects. Boot must run before the first LoadLevel, as Program.Main
 * does, and it also makes the music and ad objects that persist across loads. The builders share
 * helpers that make named objects under an optional parent and bare named assets, then point the
 * game scripts' public fields at one another.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// The host's part of the scenes: each builder makes the objects that the scene holds, with the
/// game's own scripts, and fills their public fields as the scene would. Art is blank placeholders.
/// </summary>
public static class Scenes {

	/// <summary>
	/// The order matters: index i names animal i, its roar source and map field c(i+1), so the
	/// assignments in Boot and MainScene depend on it.
	/// </summary>
	public static readonly string[] Animals = { "Lion", "Bear", "Elephant", "Rhino", "Stag", "Bull", "Hourse", "Wolf", "Zebra", "Goat" };

	/// <summary>
	/// Registers the scenes and makes the objects that live across them, once.
	/// </summary>
	public static void Boot () {
		// The keys must match the names passed to Application.LoadLevel; an unknown name is
		// printed and nothing loads.
		Host.scenes["Splash"] = SplashScene;
		Host.scenes["Mode"] = () => Make ("Mode").AddComponent<Mode> ();
		Host.scenes["Mision"] = () => Make ("Mision").AddComponent<Mision> ();
		Host.scenes["Loading"] = () => Make ("Loading").AddComponent<Loading> ();
		Host.scenes["Main"] = MainScene;
		// The lookup by name makes a second Boot reuse the existing objects instead of adding a
		// second player; the scene entries above are simply overwritten.
		if (!GameObject.Find ("BGSound")) {
			GameObject sound = Make ("BGSound");
			BGsound bgs = sound.AddComponent<BGsound> ();
			bgs.playArea = Add<AudioSource> ("MusicSound", sound.transform);
			bgs.BTSound = Add<AudioSource> ("ButtonSound", sound.transform);
			bgs.Airplane = Add<AudioSource> ("AirplaneSound", sound.transform);
			// Source i is named after Animals[i], e.g. "LionRoar" for index 0.
			AudioSource[] roars = new AudioSource[10];
			for (int i = 0; i < 10; i++) {
				roars[i] = Add<AudioSource> (Animals[i] + "Roar", sound.transform);
			}
			bgs.Lion = roars[0]; bgs.Bear = roars[1]; bgs.Elephant = roars[2]; bgs.Rhino = roars[3]; bgs.Stag = roars[4];
			bgs.Bull = roars[5]; bgs.Hourse = roars[6]; bgs.Wolf = roars[7]; bgs.Zebra = roars[8]; bgs.Goat = roars[9];
		}
		if (!GameObject.Find ("Ads")) {
			GoogleMobileAdsDemoScript ads = Make ("Ads").AddComponent<GoogleMobileAdsDemoScript> ();
			ads.bannerAdUnitId = "banner-unit";
			ads.interstitialAdUnitId = "interstitial-unit";
		}
	}

	/// <summary>
	/// The parent is set before localPosition, so x, y, z are relative to the parent; with no
	/// parent the object is a root, which a later scene load removes unless it is kept.
	/// </summary>
	static GameObject Make (string name, Transform parent = null, float x = 0, float y = 0, float z = 0) {
		GameObject go = new GameObject (name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3 (x, y, z);
		return go;
	}

	static T Add<T> (string name, Transform parent = null) where T : Component, new() {
		return Make (name, parent).AddComponent<T> ();
	}

	/// <summary>
	/// Show lists only enabled canvases, so a canvas made disabled here counts as hidden until a
	/// script enables it.
	/// </summary>
	static Canvas MakeCanvas (string name, bool enabled) {
		Canvas canvas = Add<Canvas> (name);
		canvas.enabled = enabled;
		return canvas;
	}

	/// <summary>
	/// Only the name is set, which is what Show prints for sprites, textures and the skybox.
	/// </summary>
	static T Named<T> (string name) where T : Object, new() {
		return new T { name = name };
	}

	/// <summary>
	/// Numbering starts at 0: Sprites("game", 2) gives game0 and game1.
	/// </summary>
	static Sprite[] Sprites (string name, int count) {
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++) {
			sprites[i] = Named<Sprite> (name + i);
		}
		return sprites;
	}

	/// <summary>
	/// Numbering starts at 1 and x grows with it, e.g. spacing 100 gives LevelPark1 at (100, 0,
	/// 200) up to LevelPark4 at (400, 0, 200). Because the objects are inactive, Host.Frame runs
	/// none of their scripts.
	/// </summary>
	static GameObject[] Hidden (string name, int count, Transform parent, float spacing) {
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++) {
			objects[i] = Make (name + (i + 1), parent, spacing * (i + 1), 0, 200);
			objects[i].SetActive (false);
		}
		return objects;
	}

	static void SplashScene () {
		Splash menu = Make ("Splash").AddComponent<Splash> ();
		menu.RateUsCanvas = MakeCanvas ("RateUs", false);
		menu.MainManu = MakeCanvas ("MainMenu", false);
		menu.soundImg = Add<RawImage> ("SoundButton", menu.MainManu.transform);
		menu.musicImg = Add<RawImage> ("MusicButton", menu.MainManu.transform);
		menu.MoreGame = Add<Image> ("MoreGame", menu.MainManu.transform);
		menu.game = Sprites ("game", 2);
		menu.MoreGame.sprite = menu.game[0];
		menu.soundOn = Named<Texture> ("soundOn");
		menu.soundOff = Named<Texture> ("soundOff");
		menu.Music_On = Named<Texture> ("Music_On");
		menu.Music_Off = Named<Texture> ("Music_Off");
		// Disabling a canvas does not deactivate its children, so ON_OFF here still gets its frame
		// calls while RateUs is hidden.
		GameObject blink = Make ("RateUsBlink", menu.RateUsCanvas.transform);
		blink.AddComponent<RawImage> ();
		blink.AddComponent<ON_OFF> ();
	}

	static void MainScene () {
		GameObject cam = Make ("Main Camera", null, 0, 10, -10);
		// Camera.main finds only an enabled camera with this tag, and Program.Drag and Show use
		// it.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ();
		cam.AddComponent<MotionBlur> ().enabled = false;
		carcamcsharp follow = cam.AddComponent<carcamcsharp> ();
		follow.MainMenu = MakeCanvas ("MainMenu", true);
		follow.PauseMenu = MakeCanvas ("PauseMenu", false);
		follow.FailedMenu = MakeCanvas ("FailedMenu", false);
		Transform hud = follow.MainMenu.transform;
		follow.LifeBar = Add<Image> ("LifeBar", hud);
		follow.LosHealth = Make ("LowHealth", hud);
		follow.MainJoyStick = Make ("JoyStick", hud);
		// Program.Stick finds this object by name and moves it, and every CarPlane reads the same
		// Transform through JoyObject.
		Transform knob = Make ("Knob", follow.MainJoyStick.transform).transform;
		follow.AngleImage = new Image[6];
		for (int i = 0; i < 6; i++) {
			follow.AngleImage[i] = Add<Image> ("View" + i, hud);
		}
		follow.BlackAngleSpr = Sprites ("black", 6);
		follow.GreenAngleSpr = Sprites ("green", 6);
		follow.skyBox = new Material[6];
		for (int i = 0; i < 6; i++) {
			// Each skybox gets its own material named Sky0 to Sky5, which Show prints when one is
			// set as RenderSettings.skybox.
			follow.skyBox[i] = new Material (Shader.Find ("Skybox/6 Sided")) { name = "Sky" + i };
		}

		// The ten animals share this one Nitro image and its two sprites.
		Image nitro = Add<Image> ("Nitro", hud);
		Sprite[] nitroSprites = { Named<Sprite> ("ntro_On"), Named<Sprite> ("ntro_Off") };
		follow.animal = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			// All ten start at (0, 20, 0) and inactive, so Host.Frame runs none of their scripts
			// until one is activated.
			GameObject animal = Make (Animals[i], null, 0, 20, 0);
			animal.tag = "Animal";
			animal.AddComponent<Rigidbody> ();
			CarPlane plane = animal.AddComponent<CarPlane> ();
			plane.JoyObject = knob;
			plane.mainJoyStics = follow.MainJoyStick;
			plane.Nitro = nitro;
			plane.ntro_On = nitroSprites[0];
			plane.ntro_Off = nitroSprites[1];
			plane.direction = animal.transform;
			plane.MainMenu = follow.MainMenu;
			plane.AfterBurnerArray = new GameObject[] { Make ("AfterBurner", animal.transform, 0, 0, -1) };
			Add<WingsRotate> ("Wings", animal.transform).RotateZ = 10;
			animal.SetActive (false);
			follow.animal[i] = animal;
		}

		GameObject wingsPrefab = Make ("WingsPrefab", null, 0, -100, 0);
		for (int i = 0; i < 2; i++) {
			// i = 0 gives "Fan" at (10, 20, 30) with Imain 0; i = 1 gives "MainFan" at (20, 20,
			// 30) with Imain 1. Both use animal 0's CarPlane.
			Fan fan = Make (i == 0 ? "Fan" : "MainFan", null, 10 * (i + 1), 20, 30).AddComponent<Fan> ();
			fan.DM = follow.animal[0].GetComponent<CarPlane> ();
			fan.Wings = wingsPrefab;
			fan.Imain = i;
		}

		MapSet map = Make ("MapMarker", null, 1400, 150, 1200).AddComponent<MapSet> ();
		GameObject[] a = follow.animal;
		map.c1 = a[0]; map.c2 = a[1]; map.c3 = a[2]; map.c4 = a[3]; map.c5 = a[4];
		map.c6 = a[5]; map.c7 = a[6]; map.c8 = a[7]; map.c9 = a[8]; map.c10 = a[9];
		map.partical1 = new GameObject[] { Make ("MarkerParticles", map.transform) };

		ArrowLevel arrow = Make ("Arrow", null, 0, 25, 0).AddComponent<ArrowLevel> ();
		arrow.LevelPark = Hidden ("LevelPark", 4, null, 100);
		arrow.VehiclePark = Hidden ("VehiclePark", 4, null, -100);

		// 50 stages, Stage1 to Stage50, all at the parent's origin, each holding Point1 to Point4
		// at local (0, 20, 100 p), e.g. Point3 at z 300.
		CheckPoint checks = Make ("CheckPoints").AddComponent<CheckPoint> ();
		checks.Level = new Transform[50];
		for (int i = 0; i < 50; i++) {
			checks.Level[i] = Make ("Stage" + (i + 1), checks.transform).transform;
			for (int p = 1; p <= 4; p++) {
				Make ("Point" + p, checks.Level[i], 0, 20, 100 * p);
			}
		}

		// Program.Drag takes the first DragTransform. Seen from the unrotated camera at (0, 10,
		// -10), this box lies at depth 20; with Focal = 300 / tan 30° ≈ 519.6, it maps to about
		// (452, 560) on screen.
		Make ("DragBox", null, 2, 20, 10).AddComponent<DragTransform> ();
		// Program.Hit finds objects by tag, so "hit Building" and "hit CITY" reach these two.
		Make ("Building", null, 30, 0, 60).tag = "Building";
		Make ("City", null, -30, 0, 60).tag = "CITY";
	}
}
