using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Opens a scene as the example does, from cleared PlayerPrefs and nothing else in the world, and
/// keeps what the game prints.
/// </summary>
static class Game {

	public static StringWriter Output;

	public static void Open (string scene, params (string key, int value)[] prefs) {
		Host.Reset ();
		PlayerPrefs.DeleteAll ();
		foreach (var pref in prefs) {
			PlayerPrefs.SetInt (pref.key, pref.value);
		}
		Output = new StringWriter ();
		Console.SetOut (Output);
		Scenes.Boot ();
		Application.LoadLevel (scene);
		Host.Frame ();
		Host.Frame ();
	}

	/// <summary>Main on a first stage, with sound on.</summary>
	public static void OpenMain () {
		Open ("Main", ("Flying_Game_Sound", 1), ("Flying_Game_Music", 1), ("CAR", 1), ("CarLevel", 1), ("Level", 1));
	}

	public static T One<T> () where T : Object {
		return Object.FindObjectsOfType<T> ().First ();
	}

	public static GameObject Named (string name) {
		return GameObject.Find (name);
	}

	public static bool Playing (string source) {
		return Named ("BGSound").transform.GetComponentsInChildren<AudioSource> ().Single (s => s.gameObject.name == source).isPlaying;
	}

	public static void Near (Vector3 want, Vector3 got, double tolerance = 0.01) {
		Assert.True (Math.Abs (want.x - got.x) <= tolerance && Math.Abs (want.y - got.y) <= tolerance && Math.Abs (want.z - got.z) <= tolerance, "want " + want + ", got " + got);
	}

	public static string Said { get { return Output.ToString (); } }
}
