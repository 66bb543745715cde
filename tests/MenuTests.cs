/*
 * Exercises the Splash, Mode and Mision menus through button presses: sound and music settings and
 * their icons, the rating prompt, the cycling more-games icon, links, the banner ad, and the
 * buttons that store a mode or vehicle. A scene missing from the build shows up only as a message
 * in the printed output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests {

	[Fact]
	public void FirstStartStoresDefaultsPlaysMusicAndAsksForARating () {
		Game.Open ("Splash");
		Splash menu = Game.One<Splash> ();
		// With empty prefs, the first start stores sound and music on and TruckFlying 100; with no
		// ForRateUs stored, the rating prompt shows.
		Assert.Equal (1, PlayerPrefs.GetInt ("Flying_Game_Sound"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Flying_Game_Music"));
		Assert.Equal (100, PlayerPrefs.GetInt ("TruckFlying"));
		Assert.Same (menu.soundOn, menu.soundImg.texture);
		Assert.Same (menu.Music_On, menu.musicImg.texture);
		Assert.Equal (new[] { "MusicSound" }, Game.Named ("BGSound").transform.GetComponentsInChildren<AudioSource> ().Where (s => s.isPlaying).Select (s => s.gameObject.name));
		Assert.True (menu.RateUsCanvas.enabled);

		// Reopening with both flags at 0 gives the off icons and silent music.
		Game.Open ("Splash", ("Flying_Game_Sound", 0), ("Flying_Game_Music", 0), ("TruckFlying", 100));
		menu = Game.One<Splash> ();
		Assert.Equal (0, PlayerPrefs.GetInt ("Flying_Game_Sound"));
		Assert.Same (menu.soundOff, menu.soundImg.texture);
		Assert.Same (menu.Music_Off, menu.musicImg.texture);
		Assert.False (Game.Playing ("MusicSound"));
	}

	[Fact]
	public void SoundToggleFlipsTheFlagAndEffectsPlayOnlyWhileItIsOn () {
		Game.Open ("Splash");
		Splash menu = Game.One<Splash> ();
		Program.Press ("BT_Sound_Click");
		Assert.Equal (0, PlayerPrefs.GetInt ("Flying_Game_Sound"));
		Assert.Same (menu.soundOff, menu.soundImg.texture);

		// Reloading and running 0.04 s gives a fresh menu that reads the stored sound flag, now 0.
		Application.LoadLevel ("Splash");
		Host.Run (0.04f);
		menu = Game.One<Splash> ();
		Program.Press ("BT_Music_Click");
		// With sound off, a button press plays no click. The press that turns sound on plays none
		// either, but the next press does.
		Assert.False (Game.Playing ("ButtonSound"));
		Program.Press ("BT_Sound_Click");
		Assert.Equal (1, PlayerPrefs.GetInt ("Flying_Game_Sound"));
		Assert.Same (menu.soundOn, menu.soundImg.texture);
		Assert.False (Game.Playing ("ButtonSound"));
		Program.Press ("BT_Music_Click");
		Assert.True (Game.Playing ("ButtonSound"));
	}

	[Fact]
	public void MusicToggleStopsAndPlaysTheMusic () {
		Game.Open ("Splash");
		Splash menu = Game.One<Splash> ();
		Program.Press ("BT_Music_Click");
		Assert.Equal (0, PlayerPrefs.GetInt ("Flying_Game_Music"));
		Assert.Same (menu.Music_Off, menu.musicImg.texture);
		Assert.False (Game.Playing ("MusicSound"));
		Program.Press ("BT_Music_Click");
		Assert.Equal (1, PlayerPrefs.GetInt ("Flying_Game_Music"));
		Assert.Same (menu.Music_On, menu.musicImg.texture);
		Assert.True (Game.Playing ("MusicSound"));
	}

	[Fact]
	public void RatingPromptGoesForGoodOnlyOnceRated () {
		Game.Open ("Splash");
		Program.Press ("LaterClick");
		Splash menu = Game.One<Splash> ();
		Assert.False (menu.RateUsCanvas.enabled);
		Assert.True (menu.MainManu.enabled);
		// Later hides the prompt without storing ForRateUs, so the next load shows it again.
		// Rating stores 10, and after that the prompt stays hidden.
		Assert.False (PlayerPrefs.HasKey ("ForRateUs"));
		Application.LoadLevel ("Splash");
		Host.Run (0.04f);
		menu = Game.One<Splash> ();
		Assert.True (menu.RateUsCanvas.enabled);

		Program.Press ("RateUsLink");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.lorredor.FlyingAnimalwildSimulator", Game.Said);
		Assert.Equal (10, PlayerPrefs.GetInt ("ForRateUs"));
		Assert.False (menu.RateUsCanvas.enabled);
		Assert.True (menu.MainManu.enabled);
		Application.LoadLevel ("Splash");
		Host.Run (0.04f);
		menu = Game.One<Splash> ();
		Assert.False (menu.RateUsCanvas.enabled);
		Assert.True (menu.MainManu.enabled);
	}

	[Fact]
	public void MoreGamesIconShowsTheFirstGameForTwoSecondsAndTheSecondForFour () {
		Game.Open ("Splash");
		Splash menu = Game.One<Splash> ();
		// The first game's icon is up at 2.1 s and the second's by 4.1 s. The second is still up
		// at 7.8 s and gone by 8 s, about four seconds in all.
		Host.Run (2.1f);
		Assert.Same (menu.game[0], menu.MoreGame.sprite);
		Host.Run (2);
		Assert.Same (menu.game[1], menu.MoreGame.sprite);
		Program.Press ("RateLink");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.lorredor.flyingtruckpilotdriving3d", Game.Said);
		Host.Run (3.7f);
		Assert.Same (menu.game[1], menu.MoreGame.sprite);
		Host.Run (0.2f);
		Assert.Same (menu.game[0], menu.MoreGame.sprite);
	}

	[Fact]
	public void PlayLoadsTheStageExitQuitsAndPolicyOpensItsPage () {
		Game.Open ("Splash");
		Program.Press ("policyy");
		Assert.Contains ("OpenURL http://lanvivia.com/lanviVia_Privacy_policy.php", Game.Said);
		Program.Press ("PlayClick");
		Assert.Equal ("Loading", Application.loadedLevelName);

		Game.Open ("Splash");
		Program.Press ("Exit");
		// Quitting is observed through Host.quitting.
		Assert.True (Host.quitting);
	}

	[Fact]
	public void BannerShowsHalfASecondAfterTheMenuOpens () {
		Game.Open ("Splash");
		// The banner must appear between 0.3 and 0.6 s after the menu opens.
		Host.Run (0.3f);
		Assert.DoesNotContain ("Ads: banner banner-unit shown", Game.Said);
		Host.Run (0.3f);
		Assert.Contains ("Ads: banner banner-unit shown", Game.Said);
	}

	[Fact]
	public void ModeButtonsStoreTheModeAndAskForTheNextMenu () {
		foreach ((string button, int mode) in new[] { ("BeginerModeClick", 1), ("AdvanceModeClick", 2), ("ExremeModeClick", 3) }) {
			Game.Open ("Mode");
			Program.Press (button);
			Assert.Equal (mode, PlayerPrefs.GetInt ("MODE"));
			// Mode_2 is not in the build, so the load only prints a message; the BackClick after
			// the loop is pressed in the last Mode scene opened.
			Assert.Contains ("Scene 'Mode_2' is not in the build", Game.Said);
		}
		Program.Press ("BackClick");
		Assert.Equal ("Splash", Application.loadedLevelName);
	}

	[Fact]
	public void VehicleButtonsStoreTheCarIndexAndAskForTheLevelMenu () {
		for (int car = 0; car < 10; car++) {
			Game.Open ("Mision");
			// Car buttons are numbered from 1 but store a zero-based index: Car1Click stores 0 and
			// Car10Click stores 9.
			Program.Press ("Car" + (car + 1) + "Click");
			Assert.Equal (car, PlayerPrefs.GetInt ("CAR"));
			Assert.Contains ("Scene 'Level' is not in the build", Game.Said);
		}
		Program.Press ("BackClick");
		Assert.Equal ("Splash", Application.loadedLevelName);
	}
}
