/*
 * Holds the game's music and sound-effect sources on one object that survives scene loads.
 * Scenes.Boot makes the sources and fills the fields; scripts then call a play or stop method per
 * sound. Every play except the music goes through PlayEffect's setting check. No stop checks the
 * setting, so a sound already playing can always be silenced.
 */
using UnityEngine;

/// <summary>
/// Background music and sound effects on the "BGSound" object, which lives across scenes. Effects
/// play only while "Flying_Game_Sound" is 1; the music plays whenever it is asked, because its
/// callers check "Flying_Game_Music" themselves.
/// </summary>
public class BGsound : MonoBehaviour {

	public AudioSource playArea;
	public AudioSource BTSound;
	public AudioSource Airplane;
	public AudioSource Lion;
	public AudioSource Bear;
	public AudioSource Elephant;
	public AudioSource Rhino;
	public AudioSource Stag;
	public AudioSource Bull;
	public AudioSource Hourse;
	public AudioSource Wolf;
	public AudioSource Zebra;
	public AudioSource Goat;

	/// <summary>
	/// In Unity this keeps the object through LoadLevel, and Scenes.Boot's lookup by name stops a
	/// second one from being made.
	/// </summary>
	void Awake () {
		DontDestroyOnLoad (gameObject);
	}

	/// <summary>
	/// Any value other than 1 leaves the effect silent, including a missing key, which GetInt reads
	/// as 0.
	/// </summary>
	void PlayEffect (AudioSource effect) {
		if (PlayerPrefs.GetInt ("Flying_Game_Sound") == 1) {
			effect.Play ();
		}
	}

	public void playAreaPlay () { playArea.Play (); }
	public void playAreaStop () { playArea.Stop (); }

	public void BTEffect () { PlayEffect (BTSound); }
	public void BTEffectStop () { BTSound.Stop (); }

	public void AirplaneSound () { PlayEffect (Airplane); }
	public void AirplaneSoundStop () { Airplane.Stop (); }

	public void Lion_Sound () { PlayEffect (Lion); }
	public void Lion_SoundStop () { Lion.Stop (); }

	public void Bear_Sound () { PlayEffect (Bear); }
	public void Bear_SoundStop () { Bear.Stop (); }

	public void Elephant_Sound () { PlayEffect (Elephant); }
	public void Elephant_SoundStop () { Elephant.Stop (); }

	public void Rhino_Sound () { PlayEffect (Rhino); }
	public void Rhino_SoundStop () { Rhino.Stop (); }

	public void Stag_Sound () { PlayEffect (Stag); }
	public void Stag_SoundStop () { Stag.Stop (); }

	public void Bull_Sound () { PlayEffect (Bull); }
	public void Bull_SoundStop () { Bull.Stop (); }

	public void Hourse_Sound () { PlayEffect (Hourse); }
	public void Hourse_SoundStop () { Hourse.Stop (); }

	public void Wolf_Sound () { PlayEffect (Wolf); }
	public void Wolf_SoundStop () { Wolf.Stop (); }

	public void Zebra_Sound () { PlayEffect (Zebra); }
	public void Zebra_SoundStop () { Zebra.Stop (); }

	public void Goat_Sound () { PlayEffect (Goat); }
	public void GoatSoundStop () { Goat.Stop (); }
}
