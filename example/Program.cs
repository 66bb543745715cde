using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Object = UnityEngine.Object;

/// <summary>
/// Does the host's part: boots, loads the scene named by the first argument (default "Splash") and
/// runs typed commands until quit, the end of input or Application.Quit.
/// </summary>
public static class Program {

	const string Help = "Commands: <Method> (press a button), wait <seconds>, stick <x> <y>, hit <tag>, drag <x> <y>, show, quit";

	public static void Main (string[] args) {
		Scenes.Boot ();
		Application.LoadLevel (args.Length > 0 ? args[0] : "Splash");
		Host.Frame ();
		Started ();
		Console.WriteLine (Help);
		string line;
		while (!Host.quitting && (line = Console.ReadLine ()) != null) {
			string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			try {
				if (word.Length == 0) {
				} else if (word[0] == "quit") {
					Application.Quit ();
				} else if (word[0] == "wait") {
					Host.Run (Number (word[1]));
				} else if (word[0] == "stick") {
					Stick (Number (word[1]), Number (word[2]));
				} else if (word[0] == "hit") {
					Hit (word[1]);
				} else if (word[0] == "drag") {
					Drag (Number (word[1]), Number (word[2]));
				} else if (word[0] == "show") {
					Show ();
				} else {
					Press (word[0]);
				}
			} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
				Console.WriteLine (Help);
			}
			Started ();
		}
		if (!Host.quitting) {
			Application.Quit ();
		}
	}

	/// <summary>
	/// Runs frames until the scene last loaded has started, as Unity draws no scene before its Start.
	/// </summary>
	static void Started () {
		while (Host.loaded && !Host.quitting) {
			Host.Frame ();
		}
	}

	static float Number (string text) {
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Presses a button: sends the method (public or private) to the first active behaviour that has
	/// it, then runs the frame.
	/// </summary>
	public static void Press (string method) {
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		MonoBehaviour target = Object.FindObjectsOfType<MonoBehaviour> ().FirstOrDefault (b => b.GetType ().GetMethod (method, flags) != null);
		if (target == null) {
			Console.WriteLine ("No button '" + method + "' here. " + Help);
			return;
		}
		target.gameObject.SendMessage (method);
		Host.Frame ();
	}

	public static void Stick (float x, float y) {
		GameObject.Find ("Knob").transform.localPosition = new Vector3 (x, y, 0);
	}

	/// <summary>
	/// The active animal touches an object of that tag, then leaves it.
	/// </summary>
	public static void Hit (string tag) {
		GameObject animal = GameObject.FindGameObjectWithTag ("Animal");
		GameObject other = GameObject.FindGameObjectWithTag (tag);
		if (!animal || !other) {
			Console.WriteLine ("Nothing to hit: no active animal or no object tagged '" + tag + "'.");
			return;
		}
		animal.SendMessage ("OnCollisionEnter", new Collision (other));
		animal.SendMessage ("OnCollisionExit", new Collision (other));
		Host.Frame ();
	}

	/// <summary>
	/// Presses the mouse on the DragTransform object, moves the pointer to the screen point over a
	/// few frames and lets go.
	/// </summary>
	public static void Drag (float x, float y) {
		DragTransform box = Object.FindObjectsOfType<DragTransform> ().First ();
		Vector3 start = Camera.main.WorldToScreenPoint (box.transform.position);
		Input.mousePosition = start;
		Input.mouseButtonHeld = true;
		box.gameObject.SendMessage ("OnMouseDown");
		for (int i = 1; i <= 5; i++) {
			Input.mousePosition = start + (new Vector3 (x, y, start.z) - start) * (i / 5f);
			Host.Frame ();
		}
		Input.mouseButtonHeld = false;
		Host.Frame ();
	}

	static string Text (float value) {
		return value.ToString ("0.##", CultureInfo.InvariantCulture);
	}

	public static void Show () {
		Console.WriteLine ("Scene " + Application.loadedLevelName + " at " + Text (Time.time) + " s, time scale " + Text (Time.timeScale) + ", volume " + Text (AudioListener.volume));
		foreach (GameObject go in Object.FindObjectsOfType<GameObject> ()) {
			Console.WriteLine ("  " + go.name + " " + go.transform.position + ", rotation " + go.transform.eulerAngles + ", scale " + go.transform.localScale);
		}
		foreach (Canvas canvas in Object.FindObjectsOfType<Canvas> ().Where (c => c.enabled)) {
			Console.WriteLine ("Canvas " + canvas.gameObject.name + " shown");
		}
		foreach (Image image in Object.FindObjectsOfType<Image> ()) {
			Console.WriteLine ("Image " + image.gameObject.name + ": " + (image.sprite ? image.sprite.name : "none") + ", fill " + Text (image.fillAmount) + ", alpha " + Text (image.color.a));
		}
		foreach (RawImage image in Object.FindObjectsOfType<RawImage> ()) {
			Console.WriteLine ("Image " + image.gameObject.name + ": " + (image.texture ? image.texture.name : "none") + ", alpha " + Text (image.color.a));
		}
		Camera cam = Camera.main;
		if (cam) {
			MotionBlur blur = cam.GetComponent<MotionBlur> ();
			Console.WriteLine ("Camera " + cam.transform.position + ", field of view " + Text (cam.fieldOfView) + ", motion blur " + (blur && blur.enabled ? "on" : "off"));
		}
		Console.WriteLine ("Skybox " + (RenderSettings.skybox ? RenderSettings.skybox.name : "none"));
		Console.WriteLine ("Playing: " + string.Join (", ", Object.FindObjectsOfType<AudioSource> ().Where (s => s.isPlaying).Select (s => s.gameObject.name)));
		string[] keys = { "Flying_Game_Sound", "Flying_Game_Music", "TruckFlying", "ForRateUs", "MODE", "SUBMODE", "Level", "CAR", "CarLevel", "TRAILER", "PART", "animal" };
		Console.WriteLine ("PlayerPrefs: " + string.Join (", ", keys.Where (PlayerPrefs.HasKey).Select (k => k + "=" + PlayerPrefs.GetInt (k))));
	}
}
