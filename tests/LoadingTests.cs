/*
 * Checks that the Loading scene turns the stored mode, submode and level into an overall stage, a
 * vehicle and its tier before opening Main. Also checks that pause, restart and home keep that
 * stage.
 */
using UnityEngine;
using Xunit;

public class LoadingTests {

	/// <summary>
	/// Each row holds mode, submode and level, then the expected overall level, CAR, CarLevel,
	/// TRAILER and PART. In mode 1 the overall level is ten per submode above the first, plus the
	/// level: submode 2 and level 3 give 13. In modes 2 and 3 it is the level itself.
	/// </summary>
	[Theory]
	[InlineData (1, 1, 9, 9, 1, 2, 0, 0)]
	[InlineData (1, 2, 3, 13, 5, 2, 0, 0)]
	[InlineData (1, 2, 13, 20, 4, 3, 0, 0)]
	[InlineData (1, 3, 5, 25, 1, 4, 0, 0)]
	[InlineData (1, 4, 3, 33, 1, 3, 0, 0)]
	[InlineData (1, 5, 10, 50, 2, 3, 0, 0)]
	[InlineData (2, 4, 7, 7, 14, 1, 0, 0)]
	[InlineData (3, 1, 8, 8, 9, 1, 0, 0)]
	[InlineData (3, 2, 8, 8, 9, 2, 0, 0)]
	[InlineData (3, 2, 1, 1, 15, 2, 1, 0)]
	[InlineData (3, 3, 2, 2, 16, 1, 0, 0)]
	[InlineData (3, 4, 7, 7, 15, 2, 0, 1)]
	[InlineData (3, 5, 6, 6, 20, 2, 1, 0)]
	public void LoadingMapsTheStageToItsVehicleAndOpensMain (int mode, int submode, int level, int overall, int car, int carLevel, int trailer, int part) {
		// TRAILER 1 and PART 5 are stored for every row, so each expected 0 or 1 shows that
		// Loading overwrote or kept them.
		Game.Open ("Loading", ("MODE", mode), ("SUBMODE", submode), ("Level", level), ("TRAILER", 1), ("PART", 5));
		Assert.Equal ("Main", Application.loadedLevelName);
		Assert.Equal (overall, PlayerPrefs.GetInt ("Level"));
		Assert.Equal (car, PlayerPrefs.GetInt ("CAR"));
		Assert.Equal (carLevel, PlayerPrefs.GetInt ("CarLevel"));
		Assert.Equal (trailer, PlayerPrefs.GetInt ("TRAILER"));
		Assert.Equal (part, PlayerPrefs.GetInt ("PART"));
	}

	[Fact]
	public void PauseHomeAndRestartKeepTheSameStage () {
		// Mode 1, submode 2, level 3 is the row above that maps to level 13, CAR 5 and CarLevel 2.
		Game.Open ("Splash", ("Flying_Game_Sound", 1), ("Flying_Game_Music", 1), ("TruckFlying", 100), ("ForRateUs", 10), ("MODE", 1), ("SUBMODE", 2), ("Level", 3));
		Program.Press ("PlayClick");
		Host.Run (0.06f);
		Assert.Equal ("Main", Application.loadedLevelName);
		Assert.True (Game.Playing ("MusicSound"));
		Assert.True (Game.Playing ("AirplaneSound"));

		Program.Press ("PauseClick");
		carcamcsharp follow = Game.One<carcamcsharp> ();
		// Pause freezes game time, mutes the listener, swaps in the pause menu and stops the music
		// and engine sounds.
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		Assert.True (follow.PauseMenu.enabled);
		Assert.False (follow.MainMenu.enabled);
		Assert.Contains ("Chartboost: interstitial shown", Game.Said);
		Assert.False (Game.Playing ("MusicSound"));
		Assert.False (Game.Playing ("AirplaneSound"));

		Program.Press ("RestartGameClick");
		Host.Run (0.06f);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal ("Main", Application.loadedLevelName);
		Assert.Equal (13, PlayerPrefs.GetInt ("Level"));
		Assert.Equal (5, PlayerPrefs.GetInt ("CAR"));
		Assert.Equal (2, PlayerPrefs.GetInt ("CarLevel"));

		Program.Press ("PauseClick");
		Program.Press ("HomeClick");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal ("Splash", Application.loadedLevelName);
		Assert.Contains ("Ads: interstitial interstitial-unit shown", Game.Said);

		// Home leaves MODE, SUBMODE and Level as they were, so Play leads back to the same stage.
		Host.Run (0.1f);
		Program.Press ("PlayClick");
		Host.Run (0.06f);
		Assert.Equal ("Main", Application.loadedLevelName);
		Assert.Equal (13, PlayerPrefs.GetInt ("Level"));
		Assert.Equal (5, PlayerPrefs.GetInt ("CAR"));
		Assert.Equal (2, PlayerPrefs.GetInt ("CarLevel"));
	}
}
