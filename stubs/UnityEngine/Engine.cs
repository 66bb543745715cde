// Stand-in for the Unity engine: time, input, stored values, scene loading, logging, and the host's
// side that runs the frames. Only what the game's scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;

		public static float timeScale = 1;

		public static float time { get { return (float)now; } }

		/// <summary>Every frame is a fixed step of 0.02 s of game time at scale 1.</summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Input
	{
		// Set by the host.
		public static Vector3 mousePosition;
		public static bool mouseButtonHeld;

		public static bool GetMouseButton (int button)
		{
			return button == 0 && mouseButtonHeld;
		}
	}

	/// <summary>Kept in memory; read from PlayerPrefs.txt (key=value lines) at first use and written back on Quit.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int> ();
					foreach (string[] pair in File.Exists (FileName) ? File.ReadAllLines (FileName).Select (l => l.Split ('=')) : new string[0][])
					{
						int value;
						if (pair.Length == 2 && int.TryParse (pair[1].Trim (), out value))
						{
							values[pair[0].Trim ()] = value;
						}
					}
				}
				return values;
			}
		}

		public static int GetInt (string key)
		{
			int value;
			return Values.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) { Values[key] = value; }

		public static bool HasKey (string key) { return Values.ContainsKey (key); }

		public static void DeleteAll () { values = new Dictionary<string, int> (); }

		public static void Save ()
		{
			File.WriteAllLines (FileName, Values.Select (p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (string name)
		{
			if (Host.scenes.ContainsKey (name))
			{
				Host.pendingLevel = name;
			}
			else
			{
				Console.WriteLine ("Scene '" + name + "' is not in the build: it was not loaded.");
			}
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("Application.Quit");
			PlayerPrefs.Save ();
			Host.quitting = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogException (Exception exception)
		{
			Console.WriteLine (exception.GetType ().Name + ": " + exception.Message + "\n" + exception.StackTrace.Split ('\n')[0]);
		}
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static float fogStartDistance;
		public static float fogEndDistance;
		public static Color fogColor;
		public static Material skybox;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>Counts scaled game time, so it does not end while Time.timeScale is 0.</summary>
	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }

		// Made by the host when it delivers a contact.
		public Collision (GameObject other)
		{
			gameObject = other;
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	/// <summary>
	/// The host's side, not Unity's API: the table of scene builders by name, and the calls that
	/// run one frame or a span of game time.
	/// </summary>
	public static class Host
	{
		internal class Routine
		{
			internal MonoBehaviour owner;
			internal string name;
			internal IEnumerator steps;
			internal int frame;
			internal double resumeAt;
			internal bool stopped;
		}

		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static bool quitting;
		/// <summary>A scene was built and its Start has not run yet.</summary>
		public static bool loaded;
		internal static string pendingLevel;
		internal static List<Routine> routines = new List<Routine> ();
		internal static List<Tuple<Object, double>> destroyAt = new List<Tuple<Object, double>> ();
		static int frameCount;

		internal static void StartRoutine (MonoBehaviour owner, string name, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, name = name, steps = steps };
			routines.Add (routine);
			Step (routine);
		}

		static void Step (Routine routine)
		{
			bool more = false;
			try
			{
				more = routine.steps.MoveNext ();
			}
			catch (Exception e)
			{
				Debug.LogException (e);
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.stopped |= !more;
			routine.frame = frameCount;
			routine.resumeAt = Time.now + (wait == null ? 0 : wait.seconds) - 1e-6;
		}

		static bool Live (MonoBehaviour behaviour)
		{
			return behaviour && behaviour.gameObject.activeInHierarchy;
		}

		static void Message (List<MonoBehaviour> behaviours, string name)
		{
			foreach (MonoBehaviour behaviour in behaviours.Where (b => b.started && b.enabled && Live (b)))
			{
				behaviour.Call (name);
			}
		}

		/// <summary>
		/// One frame: Awake for what is newly active, Start before the first update, FixedUpdate,
		/// Update, coroutines, LateUpdate; then due destroys and a pending scene load.
		/// </summary>
		public static void Frame ()
		{
			frameCount++;
			Time.now += Time.deltaTime;
			loaded = false;
			List<MonoBehaviour> behaviours = Object.FindObjectsOfType<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour behaviour in behaviours.Where (b => !b.awoken && Live (b)))
			{
				behaviour.awoken = true;
				behaviour.Call ("Awake");
			}
			foreach (MonoBehaviour behaviour in behaviours.Where (b => !b.started && b.enabled && Live (b)))
			{
				behaviour.started = true;
				behaviour.Call ("Start");
			}
			Message (behaviours, "FixedUpdate");
			Message (behaviours, "Update");
			foreach (Routine routine in routines.ToList ())
			{
				if (!routine.stopped && Live (routine.owner) && routine.frame < frameCount && Time.now >= routine.resumeAt)
				{
					Step (routine);
				}
			}
			routines.RemoveAll (r => r.stopped || !Live (r.owner));
			Message (behaviours, "LateUpdate");

			foreach (Tuple<Object, double> due in destroyAt.Where (d => d.Item2 <= Time.now + 1e-6).ToList ())
			{
				destroyAt.Remove (due);
				if (due.Item1 is GameObject)
				{
					((GameObject)due.Item1).Kill ();
				}
				due.Item1.destroyed = true;
			}
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject gameObject in GameObject.all.Where (g => g.transform.parent == null && !g.kept).ToList ())
				{
					gameObject.Kill ();
				}
				Application.loadedLevelName = level;
				Console.WriteLine ("Loaded scene " + level);
				scenes[level] ();
				loaded = true;
			}
		}

		/// <summary>Runs the frames of that many seconds at time scale 1, whatever the scale is.</summary>
		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / 0.02f); i > 0 && !quitting; i--)
			{
				Frame ();
			}
		}

		/// <summary>For tests: every object goes, time and volume start again.</summary>
		public static void Reset ()
		{
			GameObject.all.ToList ().ForEach (g => g.Kill ());
			routines.Clear ();
			destroyAt.Clear ();
			pendingLevel = null;
			quitting = false;
			Time.now = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}
	}
}
