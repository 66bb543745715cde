/*
 * Drives the Main scene through Game.OpenMain, which loads it from fixed PlayerPrefs and runs two
 * frames. The tests then advance game time with Host.Frame and Host.Run and act through Program's
 * presses, stick, hits and drags. Most tests reach the animal and the interface through the camera
 * script carcamcsharp, its car transform and its animal array. Positions are compared with
 * Game.Near, which by default allows 0.01 on each axis. Each Open resets the host and PlayerPrefs,
 * so no test relies on another's state.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;
using Object = UnityEngine.Object;

public class FlightTests {

	static carcamcsharp OpenMain () {
		Game.OpenMain ();
		return Game.One<carcamcsharp> ();
	}

	/// <summary>
	/// World-space offset of the camera from the current animal; the settle checks below expect 3.5
	/// up and 5 away, behind or to one side.
	/// </summary>
	static Vector3 Offset (carcamcsharp follow) {
		return follow.transform.position - follow.car.position;
	}

	[Fact]
	public void CameraEasesBehindTheAnimalLooksAboveItAndWidensWithSpeed () {
		carcamcsharp follow = OpenMain ();
		Host.Frame ();
		// One frame after opening, the camera has only begun to ease, so only a loose height band
		// is checked; five seconds later it must sit 3.5 above and 5 behind.
		Assert.InRange (Offset (follow).y, -9, 3);
		Host.Run (5);
		Game.Near (new Vector3 (0, 3.5f, -5), Offset (follow));
		Vector3 aim = follow.car.position + new Vector3 (0, 1.8f, 0) - follow.transform.position;
		// Both sides are unit vectors: the direction to a point 1.8 above the animal, and the
		// camera's forward. A tolerance of 0.001 per axis allows only a very small angle between
		// them.
		Game.Near (aim * (1 / aim.magnitude), follow.transform.rotation * Vector3.forward, 0.001);
		follow.car.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 20);
		Host.Frame ();
		// A speed of 20 along z must give a field of view of 70 after one frame, to three decimal
		// places.
		Assert.Equal (70, follow.GetComponent<Camera> ().fieldOfView, 3);
	}

	[Fact]
	public void SkyboxComesWithItsOwnFogAndMostOftenTheSecond () {
		carcamcsharp follow = OpenMain ();
		// Fog red for each skybox index, in 0..255; the fog color is read in 0..1 and scaled by
		// 255 before the compare.
		float[] reds = { 53, 61, 158, 66, 126, 7 };
		int[] seen = new int[6];
		for (int i = 0; i < 300; i++) {
			int sky = Array.IndexOf (follow.skyBox, RenderSettings.skybox);
			seen[sky]++;
			Assert.Equal (reds[sky], RenderSettings.fogColor.r * 255, 3);
			follow.changeSkyBox ();
		}
		Assert.All (seen, n => Assert.True (n > 0));
		// Over 300 changes, each of the six skies must turn up, and the second must take more than
		// half.
		Assert.True (seen[1] > 150);
	}

	[Fact]
	public void ViewButtonsMoveTheCameraAroundAndLightTheirIcon () {
		carcamcsharp follow = OpenMain ();
		Camera camera = follow.GetComponent<Camera> ();
		Program.Press ("TopViewClick");
		Assert.Equal (0, follow.distance);
		Assert.Equal (7.5f, follow.height);
		// Icons are named by color and index, so the position of the green name shows which view
		// is active.
		Assert.Equal (new[] { "green0", "black1", "black2", "black3", "black4", "black5" }, follow.AngleImage.Select (i => i.sprite.name));
		Program.Press ("EyeClick");
		Assert.False (camera.enabled);
		Assert.Equal ("green5", follow.AngleImage[5].sprite.name);
		// Each row is a button, the icon it lights, and the x and z the camera settles at: 5 to a
		// side, ahead or behind, at the usual 3.5 height.
		foreach ((string button, int icon, float x, float z) in new[] { ("LeftViewClick", 2, -5f, 0f), ("UpViewClick", 3, 0f, 5f), ("RightViewClick", 4, 5f, 0f), ("DownViewClick", 1, 0f, -5f) }) {
			Program.Press (button);
			Assert.True (camera.enabled);
			Assert.Equal (Enumerable.Range (0, 5).Select (i => (i == icon ? "green" : "black") + i), follow.AngleImage.Take (5).Select (i => i.sprite.name));
			Host.Run (5);
			Game.Near (new Vector3 (x, 3.5f, z), Offset (follow));
		}
	}

	[Fact]
	public void ChangeAnimalPutsTheNextInPlaceAndSwapsTheRoar () {
		carcamcsharp follow = OpenMain ();
		Host.Run (1);
		Vector3 at = follow.car.position;
		Program.Press ("ChangeAnimal");
		Assert.False (follow.animal[0].activeSelf);
		Assert.True (follow.animal[1].activeSelf);
		Assert.Same (follow.animal[1].transform, follow.car);
		Game.Near (at, follow.car.position);
		// The stored animal number is one more than the index: index 1 is stored as 2, and the
		// wrap test below stores 1 for index 0.
		Assert.Equal (2, PlayerPrefs.GetInt ("animal"));
		Assert.Equal (5f, follow.distance);
		Assert.Equal (4.8f, follow.height);
		// The roar is checked after 60.1 seconds: by then the new animal's roar must be playing
		// and the old one's must not.
		Host.Run (60.1f);
		Assert.True (Game.Playing ("BearRoar"));
		Assert.False (Game.Playing ("LionRoar"));
	}

	[Fact]
	public void ChangeAnimalWrapsFromTheLastToTheFirst () {
		carcamcsharp follow = OpenMain ();
		follow.animal[0].SetActive (false);
		// The last of the ten animals is made current by hand, with ANo set to match. One press
		// must then wrap to index 0 at that same place.
		follow.animal[9].SetActive (true);
		follow.animal[9].transform.position = new Vector3 (5, 30, 5);
		follow.ANo = 9;
		Program.Press ("ChangeAnimal");
		Assert.Equal (0, follow.ANo);
		Assert.False (follow.animal[9].activeSelf);
		Assert.True (follow.animal[0].activeSelf);
		Game.Near (new Vector3 (5, 30, 5), follow.animal[0].transform.position);
		Assert.Equal (1, PlayerPrefs.GetInt ("animal"));
		Assert.Equal (3.5f, follow.height);
	}

	[Fact]
	public void AnimalLiftsOffFliesAtTenSteersAndLevelsOut () {
		carcamcsharp follow = OpenMain ();
		Host.Run (1);
		Transform lion = follow.car;
		Rigidbody body = lion.GetComponent<Rigidbody> ();
		Assert.False (body.useGravity);
		float z = lion.position.z;
		Host.Frame ();
		// One frame of plain forward flight must move the animal by about 0.2, within the band
		// 0.189 to 0.201.
		Assert.InRange (lion.position.z - z, 0.189, 0.201);
		// Frames are stepped one at a time so the check lands just past 3.1 s, while the body is
		// still kinematic; a tenth of a second later it no longer is.
		while (Time.time < 3.1f) {
			Host.Frame ();
		}
		Assert.True (body.isKinematic);
		Host.Run (0.1f);
		Assert.False (body.isKinematic);

		Program.Stick (10, 0);
		Host.Frame ();
		// A full stick to one side for one frame turns the yaw by 4 to 6 degrees and banks the
		// other way; a roll of 354 to 356 is -6 to -4.
		Assert.InRange (lion.eulerAngles.y, 4, 6);
		Assert.InRange (lion.eulerAngles.z, 354, 356);
		Program.Stick (0, 0);
		Host.Run (10);
		// Angles come back in 0..360, so the smaller of a and 360 - a is the distance from level.
		// For example, 359.5 counts as 0.5.
		Assert.True (Math.Min (lion.eulerAngles.z, 360 - lion.eulerAngles.z) < 1);
		Assert.True (Math.Min (lion.eulerAngles.x, 360 - lion.eulerAngles.x) < 1);
	}

	[Fact]
	public void NitroBoostsForTenSecondsThenWaitsAMinuteAndRefusesPressesMeanwhile () {
		carcamcsharp follow = OpenMain ();
		CarPlane plane = follow.car.GetComponent<CarPlane> ();
		MotionBlur blur = follow.GetComponent<MotionBlur> ();
		GameObject burner = plane.AfterBurnerArray[0];
		Host.Run (1);
		Program.Press ("boosterClick");
		Assert.True (blur.enabled);
		Assert.True (burner.activeSelf);
		Assert.Same (plane.ntro_Off, plane.Nitro.sprite);
		Host.Run (1);
		float z = follow.car.position.z;
		Host.Frame ();
		// Boosted movement per frame is about 0.3, half again the 0.2 of plain flight in the test
		// above.
		Assert.InRange (follow.car.position.z - z, 0.289, 0.301);

		// More than 10.1 s have passed since the press, so the boost is over. A press now is
		// refused, and only 61 more seconds bring back the on sprite.
		Host.Run (9.1f);
		Assert.False (blur.enabled);
		Assert.False (burner.activeSelf);
		Program.Press ("boosterClick");
		Assert.False (burner.activeSelf);
		Assert.Same (plane.ntro_Off, plane.Nitro.sprite);
		Host.Run (61);
		Assert.Same (plane.ntro_On, plane.Nitro.sprite);
	}

	[Fact]
	public void FanLeavesWingsForFiveSecondsOnceAndTheMainFanStopsTheLiftOffPulse () {
		carcamcsharp follow = OpenMain ();
		CarPlane plane = follow.animal[0].GetComponent<CarPlane> ();
		// Game.Named finds active objects only, so the fan is fetched before the press hides it
		// and is then checked through this reference.
		Fan fan = Game.Named ("Fan").GetComponent<Fan> ();
		Program.Press ("ItsMe");
		Assert.False (fan.gameObject.activeSelf);
		Game.Near (fan.transform.position, Game.Named ("WingsPrefab(Clone)").transform.position);
		Assert.False (plane.IsMainFan);
		// Calling ItsMe on the fan a second time must not add a second wings copy.
		fan.ItsMe ();
		Assert.Single (Object.FindObjectsOfType<GameObject> (), g => g.name == "WingsPrefab(Clone)");

		Program.Press ("ItsMe");
		Assert.True (plane.IsMainFan);
		// In plain lift-off the body is still kinematic at 3.1 s; after the main fan it is not.
		while (Time.time < 3.1f) {
			Host.Frame ();
		}
		Assert.False (plane.GetComponent<Rigidbody> ().isKinematic);
		Host.Run (2.1f);
		// More than five seconds after the first press the wings copy is gone. Find then gives
		// null, which tests false.
		Assert.False (Game.Named ("WingsPrefab(Clone)"));
	}

	[Fact]
	public void CrashesDrainTheLifeBarWarnBelowAFifthAndFailAtOnePercent () {
		carcamcsharp follow = OpenMain ();
		Rigidbody body = follow.car.GetComponent<Rigidbody> ();
		body.velocity = new Vector3 (0, 0, 20);
		// A Building hit takes off 0.03: 0.22 becomes 0.19, under a fifth, so the warning shows
		// and the animal stops dead.
		follow.LifeBar.fillAmount = 0.22f;
		Program.Hit ("Building");
		Assert.Equal (0.19f, follow.LifeBar.fillAmount, 3);
		Assert.True (follow.LosHealth.activeSelf);
		Assert.Equal (0, body.velocity.magnitude);
		Host.Run (3.1f);
		Assert.False (follow.LosHealth.activeSelf);

		// From 0.035, a hit on CITY fails the stage: the failed menu replaces the main one and an
		// interstitial ad is shown.
		follow.LifeBar.fillAmount = 0.035f;
		Program.Hit ("CITY");
		Assert.True (follow.FailedMenu.enabled);
		Assert.False (follow.MainMenu.enabled);
		Assert.Contains ("Ads: interstitial interstitial-unit shown", Game.Said);
	}

	[Fact]
	public void LifeBarAboveEachThresholdNeitherWarnsNorFails () {
		carcamcsharp follow = OpenMain ();
		// With the same 0.03 per hit, 0.25 drops to 0.22, still above a fifth, so there is no
		// warning. Then 0.05 drops to 0.02, which warns but does not fail.
		follow.LifeBar.fillAmount = 0.25f;
		Program.Hit ("Building");
		Assert.False (follow.LosHealth.activeSelf);
		follow.LifeBar.fillAmount = 0.05f;
		Program.Hit ("Building");
		Assert.True (follow.LosHealth.activeSelf);
		Assert.False (follow.FailedMenu.enabled);
		Assert.DoesNotContain ("Ads: interstitial interstitial-unit shown", Game.Said);
	}

	[Fact]
	public void LinksOpenTheirPages () {
		OpenMain ();
		foreach (string link in new[] { "FlyLimoCar", "FlyCarGasParking", "FlyFireTruck3D", "RateUs" }) {
			Program.Press (link);
		}
		// Splitting on the developer page's address and subtracting one counts its occurrences:
		// each of the three other-game links opens it once.
		Assert.Equal (3, Game.Said.Split ("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio").Length - 1);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.examplestudio.FlyingAnimalwildSimulator", Game.Said);
	}

	[Fact]
	public void MapMarkerStepsTowardTheAnimalEveryFiveSeconds () {
		OpenMain ();
		Transform marker = Game.One<MapSet> ().transform;
		GameObject particles = Game.Named ("MarkerParticles");
		Host.Run (4.9f);
		// Until five seconds have passed the marker keeps its start; just after, it has stepped to
		// (184, 35, 100), and five seconds later the particles come on.
		Game.Near (new Vector3 (1400, 150, 1200), marker.position);
		Host.Run (0.3f);
		Game.Near (new Vector3 (184, 35, 100), marker.position);
		Assert.False (particles.activeSelf);
		Host.Run (5);
		Assert.True (particles.activeSelf);
	}

	[Fact]
	public void MapMarkerMovesOnlyFromEachThreshold () {
		carcamcsharp follow = OpenMain ();
		follow.animal[0].SetActive (false);
		Transform marker = Game.One<MapSet> ().transform;
		// Each pair is a start and the place after one 5.1 s wait. At just under 304, 120 and 250
		// nothing moves. From 1000, x loses 1216; from 500, z loses 1100; y goes to 35 from 120
		// and to 5 from -80; from -1000, z gains 1100.
		foreach ((Vector3 from, Vector3 to) in new[] {
			(new Vector3 (303.9f, 119.9f, 249.9f), new Vector3 (303.9f, 119.9f, 249.9f)),
			(new Vector3 (1000, 120, 0), new Vector3 (-216, 35, 0)),
			(new Vector3 (500, 120, 500), new Vector3 (-716, 35, -600)),
			(new Vector3 (0, -80, -1000), new Vector3 (0, 5, 100)) }) {
			marker.position = from;
			Host.Run (5.1f);
			Game.Near (to, marker.position);
		}
	}

	[Fact]
	public void ParkArrowShowsTheTierParkScaledForTheCarAndPointsAtIt () {
		// CAR 3 with CarLevel 2 shows the tier-2 park objects and hides tier 1, with the park
		// scaled to 0.2, 0.7, 0.4 for that car.
		Game.Open ("Main", ("CAR", 3), ("CarLevel", 2), ("Level", 1));
		Transform arrow = Game.One<ArrowLevel> ().transform;
		Transform park = Game.Named ("LevelPark2").transform;
		Assert.True (Game.Named ("VehiclePark2"));
		Assert.False (Game.Named ("LevelPark1"));
		Game.Near (new Vector3 (0.2f, 0.7f, 0.4f), park.localScale);
		Vector3 aim = park.position - arrow.position;
		Game.Near (aim * (1 / aim.magnitude), arrow.rotation * Vector3.forward, 0.001);
	}

	[Fact]
	public void CheckpointsShowTheStageRootWithTwoPointsThenOneMoreAPress () {
		// Level 13 shows Stage13, with Point2 shown but not Point3. One press of ShowNextPoint
		// shows Point3, and two more presses show Point4.
		Game.Open ("Main", ("CAR", 1), ("CarLevel", 1), ("Level", 13));
		Assert.True (Game.Named ("Stage13"));
		Assert.False (Game.Named ("Stage1"));
		Assert.True (Game.Named ("Point2"));
		Assert.False (Game.Named ("Point3"));
		Program.Press ("ShowNextPoint");
		Assert.True (Game.Named ("Point3"));
		Assert.False (Game.Named ("Point4"));
		Program.Press ("ShowNextPoint");
		Program.Press ("ShowNextPoint");
		Assert.True (Game.Named ("Point4"));
		// MonoBehaviour.Call logs an exception from a message instead of throwing it, so an
		// exception from the extra presses would show only in the printed output.
		Assert.DoesNotContain ("Exception", Game.Said);
	}

	[Fact]
	public void BlinkingImageAlphaPingPongsEveryPointFourSeconds () {
		Game.Open ("Splash");
		RawImage blink = Game.Named ("RateUsBlink").GetComponent<RawImage> ();
		// Alpha starts at 0.2, reaches 1 at 0.16 s and 0 at 0.36 s, each checked to two decimals.
		Assert.Equal (0.2f, blink.color.a, 2);
		Host.Run (0.16f);
		Assert.Equal (1f, blink.color.a, 2);
		Host.Run (0.2f);
		Assert.Equal (0f, blink.color.a, 2);
	}

	[Fact]
	public void DraggedObjectFollowsThePointerAtTheSameDepthUntilReleased () {
		carcamcsharp follow = OpenMain ();
		follow.getStarted = false;
		Transform box = Game.One<DragTransform> ().transform;
		Camera camera = Camera.main;
		// Depth is the box's screen z before the drag; the box must keep it while its x and y
		// follow the pointer to (500, 200).
		float depth = camera.WorldToScreenPoint (box.position).z;
		Program.Drag (500, 200);
		Game.Near (new Vector3 (500, 200, depth), camera.WorldToScreenPoint (box.position));
		Vector3 dropped = box.position;
		// Moving the pointer without a drag must leave the box where it was dropped.
		Input.mousePosition = new Vector3 (100, 100, 0);
		Host.Frame ();
		Game.Near (dropped, box.position);
	}

	[Fact]
	public void WingsTurnOnlyWhileTheAfterburnersAreOn () {
		OpenMain ();
		Transform wings = Game.Named ("Wings").transform;
		Host.Run (0.1f);
		Vector3 still = wings.localEulerAngles;
		Host.Frame ();
		Game.Near (still, wings.localEulerAngles);
		Program.Press ("boosterClick");
		float z = wings.localEulerAngles.z;
		Host.Frame ();
		// With the boost on, each frame adds 10 degrees of local z turn, wrapped at 360: 355
		// becomes 5.
		Assert.Equal ((z + 10) % 360, wings.localEulerAngles.z, 2);
	}

	[Fact]
	public void MotionVectorMaterialsAreNewOnOneKeptShader () {
		Material first = MotionVectorMaterialFactory.NewMaterial ();
		Material second = MotionVectorMaterialFactory.NewMaterial ();
		Assert.NotSame (first, second);
		// Each call makes a new material, but all of them share one shader.
		Assert.Same (first.shader, second.shader);
		Assert.Equal ("Hidden/Motion Vectors", first.shader.name);
	}
}
