/*
 * Drives a follow camera for one of ten animals held in the animal array, along with the in-game
 * buttons, life bar and menu canvases around it. Start activates animal[ANo] and makes it the
 * followed transform car. FixedUpdate samples that animal's yaw and speed, and LateUpdate eases
 * the camera's yaw and height toward a point distance behind and height above it. ChangeAnimal
 * cycles ANo from 0 to 9 and back, swapping the active animal in place, retuning distance and
 * height, and switching which looping sound coroutine runs. whenCollide drains the life bar until
 * GameOver shows the failed canvas.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class carcamcsharp : MonoBehaviour {
	public Image LifeBar;

	public Transform car;                 
	/// <summary>
	/// Horizontal offset from the followed animal. CamSeting and ChangeAnimal overwrite it per
	/// animal, and the top view sets it to zero.
	/// </summary>
	public float distance = 4.4f;          
	public float height = 3.5f;           
	/// <summary>
	/// Each damping value is multiplied by Time.deltaTime and speed in LateUpdate to form the
	/// per-frame lerp fraction.
	/// </summary>
	public float rotationDamping = 5.0f;    
	public float heightDamping = 2.0f;
	/// <summary>
	/// Field of view grows by this many degrees per unit of the animal's Rigidbody speed, as
	/// computed in FixedUpdate.
	/// </summary>
	public float zoomRacio = 0.5f;
	public float DefaultFOV = 60f;
	public float speed = 1f;

	public GameObject[] animal;

	/// <summary>
	/// Only y is used; it holds the animal's yaw, copied in FixedUpdate.
	/// </summary>
	private Vector3 rotationVector;
	private float wantedAngel;
	/// <summary>
	/// Yaw offset in degrees added to the animal's yaw. The view buttons set it to 0, 90, 180 or
	/// -90.
	/// </summary>
	private int angle;

	//For Camx
	public bool camfront;

	public Canvas MainMenu;
	public Canvas PauseMenu;
	public Canvas FailedMenu;

	public GameObject LosHealth;

	public float myHeight;
	/// <summary>
	/// LateUpdate and FixedUpdate do nothing until this is true; Start sets it.
	/// </summary>
	public bool getStarted;

	public int GB;
	public GameObject MainJoyStick;

	private int JoyIndex;

	private int CurentCar;

	/// <summary>
	/// Index of the active animal in animal. ChangeAnimal keeps it within 0..9, and CamSeting and
	/// ChangeAnimal pick distance and height from it.
	/// </summary>
	public int ANo;
	/// <summary>
	/// Six icons: index 0 top, 1 down, 2 left, 3 up, 4 right and 5 eye view. The selected view's
	/// icon gets its green sprite.
	/// </summary>
	public Image[] AngleImage;
	public Sprite[] BlackAngleSpr;
	public Sprite[] GreenAngleSpr;

	public Material[] skyBox;
	public static int rateUS_ING;
	public float acc;

	/// <summary>
	/// Cached lookups of the object named BGSound and its BGsound component, refreshed before most
	/// uses.
	/// </summary>
	GameObject gos;
	BGsound bgs;
	void Start () {
		// The pause and failed canvases and the low-health warning all start hidden.
		PauseMenu.enabled = false;
		FailedMenu.enabled = false;
		LosHealth.SetActive (false);
		GB = 1;



		getStarted = true;
		// Sets distance and height for the current ANo and highlights the down-view icon as the
		// default.
		CamSeting ();


		// Unity runs Start before this component's first FixedUpdate or LateUpdate. Both of those
		// read car every frame, so car must be assigned here.
		animal [ANo].SetActive (true);
		car = animal [ANo].transform;




		changeSkyBox();
		gos = GameObject.Find ("BGSound");
		// The sound object may be absent, so it is only used when found.
		if (gos) {
			bgs = gos.GetComponent<BGsound> ();
			bgs.AirplaneSound ();

		}

		// Started by name so ChangeAnimal can stop it with StopCoroutine(string), which only stops
		// coroutines that were started by name.
		StartCoroutine ("Lion_Roar");

	}

	public void changeSkyBox() {
		// Random.Range with int arguments excludes the upper bound, so rand is 0..14. Values 1 and
		// 6 to 14 all pick skyBox[1], which makes it 10 in 15 likely; 0, 2, 3, 4 and 5 each pick
		// their own skybox, with fog ending at 25 units.
		int rand = Random.Range (0, 15);
		if (rand == 0) {
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1.0f;
			RenderSettings.fogEndDistance = 25.0f;
			RenderSettings.fogColor = new Color(53.0f/255, 41.0f/255, 37.0f/255, 1.00f);
			RenderSettings.skybox = skyBox[0];

		} else if (rand == 1 || rand == 6 || rand == 7 || rand == 8 || rand == 9 || rand == 10 || rand == 11 || rand == 12 || rand == 13 || rand == 14 || rand == 15) {
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1.0f;
			RenderSettings.fogEndDistance = 25.0f;
			RenderSettings.fogColor = new Color(61.0f/255, 112.0f/255, 146.0f/255, 1.00f);
			RenderSettings.skybox = skyBox[1];
		} else if (rand == 2) {
			RenderSettings.fog = true;
			RenderSettings.fogEndDistance = 25.0f;
			RenderSettings.fogColor = new Color(158.0f/255, 184.0f/255, 204.0f/255, 1.00f);
			RenderSettings.skybox = skyBox[2];
		} else if (rand == 3) {
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1.0f;
			RenderSettings.fogEndDistance = 25.0f;
			RenderSettings.fogColor = new Color(66.0f/255, 76.0f/255, 88.0f/255, 1.00f);
			RenderSettings.skybox = skyBox[3];
		} else if (rand == 4) {
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1.0f;
			RenderSettings.fogEndDistance = 25.0f;
			RenderSettings.fogColor = new Color(126.0f/255, 118.0f/255, 116.0f/255, 1.00f);
			RenderSettings.skybox = skyBox[4];
		} else if (rand == 5) {
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1.0f;
			RenderSettings.fogEndDistance = 25.0f;
			RenderSettings.fogColor = new Color(7.0f/255, 2.0f/255, 2.0f/255, 1.00f);
			RenderSettings.skybox = skyBox[5];
		}
	}


	public void ChangeAnimal() {
		gos = GameObject.Find ("BGSound");
		if (gos) {
			bgs = gos.GetComponent<BGsound>();
			BTSound();

		}



		// Motion blur on the object named Main Camera, if present, is turned off on every switch.
		GameObject Mcam = GameObject.Find ("Main Camera");
		MotionBlur fx;
		if (Mcam) {
			fx = Mcam.GetComponent<MotionBlur> ();
			if(fx){
				fx.enabled = false;
			}
		}

		// Wrap case: animal 0 takes animal 9's position and replaces it, the lion coroutine
		// restarts, and the goat coroutine and the other sounds stop.
		if (ANo == 9) {
			ANo = 0;
			if (ANo == 0) {
				PlayerPrefs.SetInt ("animal", 1);
				StartCoroutine ("Lion_Roar");
				StopCoroutine ("Goat_Roar");
				bgs.Bear_SoundStop ();
				bgs.Elephant_SoundStop ();
				bgs.Rhino_SoundStop ();
				bgs.Stag_SoundStop ();
				bgs.Bull_SoundStop ();
				bgs.Hourse_SoundStop ();
				bgs.Wolf_SoundStop ();
				bgs.Zebra_SoundStop ();
				bgs.GoatSoundStop ();
				distance = 5.0f;
				height = 3.5f;


			}

			animal [ANo].transform.position = animal [9].transform.position;
			animal [9].SetActive (false);
			animal [ANo].SetActive (true);

			car = animal [ANo].transform;

		} else {
			if (ANo <= 9) {

				if (ANo == 0) {
					PlayerPrefs.SetInt ("animal", 1);
					distance = 5.0f;
					height = 3.5f;
				}

				// Normal case: the camera is moved onto the current animal and the next animal is
				// placed at that spot. Swapping visibility then makes the new animal appear where
				// the old one was.
				transform.position = animal [ANo].transform.position;
				animal [ANo + 1].transform.position = transform.position;



				animal [ANo].SetActive (false);
				animal [ANo + 1].SetActive (true);

				car = animal [ANo + 1].transform;





				// ANo advances only after the swap, so each branch below handles the animal just
				// activated. The stored animal preference is the new ANo plus 1; for example,
				// switching from 4 to 5 stores 6.
				ANo++;


				// Each branch starts the new animal's coroutine, stops the previous one by name,
				// silences a set of other animal sounds and sets camera distance and height. These
				// calls need bgs to have been found at some point, since it is not checked here.
				if (ANo == 1) {
					PlayerPrefs.SetInt ("animal", 2);
					StartCoroutine ("Bear_Roar");
					StopCoroutine ("Lion_Roar");
					bgs.Lion_SoundStop ();
					bgs.Elephant_SoundStop ();
					bgs.Rhino_SoundStop ();
					bgs.Stag_SoundStop ();
					bgs.Bull_SoundStop ();
					bgs.Hourse_SoundStop ();
					bgs.Wolf_SoundStop ();
					bgs.Zebra_SoundStop ();
					bgs.GoatSoundStop ();
					distance = 5.0f;
					height = 4.8f;
				} else if (ANo == 2) {
					PlayerPrefs.SetInt ("animal", 3);
					StartCoroutine ("Elephont_Roar");
					StopCoroutine ("Bear_Roar");
					bgs.Lion_SoundStop ();
					bgs.Bear_SoundStop ();
					bgs.Rhino_SoundStop ();
					bgs.Stag_SoundStop ();
					bgs.Bull_SoundStop ();
					bgs.Hourse_SoundStop ();
					bgs.Wolf_SoundStop ();
					bgs.Zebra_SoundStop ();
					bgs.GoatSoundStop ();
					distance = 5.8f;
					height = 4.0f;
				} else if (ANo == 3) {
					StartCoroutine ("Rhino_Roar");
					StopCoroutine ("Elephont_Roar");
					bgs.Lion_SoundStop ();
					bgs.Bear_SoundStop ();
					bgs.Elephant_SoundStop ();
					bgs.Zebra_SoundStop ();
					bgs.Bull_SoundStop ();
					bgs.Hourse_SoundStop ();
					bgs.Wolf_SoundStop ();
					bgs.Zebra_SoundStop ();
					bgs.GoatSoundStop ();
					PlayerPrefs.SetInt ("animal", 4);
					distance = 5.5f;
					height = 4f;

				} else if (ANo == 4) {
					StartCoroutine ("Stag_Roar");
					StopCoroutine ("Rhino_Roar");
					bgs.Lion_SoundStop ();
					bgs.Bear_SoundStop ();
					bgs.Elephant_SoundStop ();
					bgs.Rhino_SoundStop ();
					bgs.Bull_SoundStop ();
					bgs.Hourse_SoundStop ();
					bgs.Wolf_SoundStop ();
					bgs.Zebra_SoundStop ();
					bgs.GoatSoundStop ();
					PlayerPrefs.SetInt ("animal", 5);
					distance = 5.0f;
					height = 3f;

				} else if (ANo == 5) {
					StartCoroutine ("Bull_Roar");
					StopCoroutine ("Stag_Roar");
					bgs.Lion_SoundStop ();
					bgs.Bear_SoundStop ();
					bgs.Elephant_SoundStop ();
					bgs.Rhino_SoundStop ();
					bgs.Stag_SoundStop ();
					bgs.Hourse_SoundStop ();
					bgs.Wolf_SoundStop ();
					bgs.Zebra_SoundStop ();
					bgs.GoatSoundStop ();
					PlayerPrefs.SetInt ("animal", 6);
					distance = 5.0f;
					height = 3f;
				} else if (ANo == 6) {
					StartCoroutine ("Hourse_Roar");
					StopCoroutine ("Bull_Roar");
					bgs.Lion_SoundStop ();
					bgs.Bear_SoundStop ();
					bgs.Elephant_SoundStop ();
					bgs.Rhino_SoundStop ();
					bgs.Stag_SoundStop ();
					bgs.Bull_SoundStop ();
					bgs.Zebra_SoundStop ();
					bgs.Wolf_SoundStop ();
					bgs.GoatSoundStop ();
					PlayerPrefs.SetInt ("animal", 7);
					distance = 4.5f;
					height = 3.5f;

				} else if (ANo == 7) {
					StartCoroutine ("Wolf_Roar");
					StopCoroutine ("Hourse_Roar");
					bgs.Lion_SoundStop ();
					bgs.Bear_SoundStop ();
					bgs.Elephant_SoundStop ();
					bgs.Rhino_SoundStop ();
					bgs.Stag_SoundStop ();
					bgs.Bull_SoundStop ();
					bgs.Hourse_SoundStop ();
					bgs.Zebra_SoundStop ();
					bgs.GoatSoundStop ();
					PlayerPrefs.SetInt ("animal", 8);
					distance = 4.5f;
					height = 3.5f;
				} else if (ANo == 8) {
					StartCoroutine ("Zebra_Roar");
					StopCoroutine ("Wolf_Roar");
					bgs.Lion_SoundStop ();
					bgs.Bear_SoundStop ();
					bgs.Elephant_SoundStop ();
					bgs.Rhino_SoundStop ();
					bgs.Stag_SoundStop ();
					bgs.Bull_SoundStop ();
					bgs.Hourse_SoundStop ();
					bgs.Wolf_SoundStop ();
					bgs.GoatSoundStop ();
					PlayerPrefs.SetInt ("animal", 9);
					distance = 5.1f;
					height = 3.8f;
				} else if (ANo == 9) {
					StartCoroutine ("Goat_Roar");
					StopCoroutine ("Zebra_Roar");
					bgs.Lion_SoundStop ();
					bgs.Bear_SoundStop ();
					bgs.Elephant_SoundStop ();
					bgs.Rhino_SoundStop ();
					bgs.Stag_SoundStop ();
					bgs.Bull_SoundStop ();
					bgs.Hourse_SoundStop ();
					bgs.Wolf_SoundStop ();
					bgs.Zebra_SoundStop ();
					PlayerPrefs.SetInt ("animal", 10);
					distance = 3.8f;
					height = 2.6f;
				}
			}
		} 
	}

	/// <summary>
	/// Resets all six angle icons, highlights icon 1, and picks distance and height for ANo; any
	/// ANo outside 0..9 gets 5.5 and 3.5. It leaves angle untouched, so callers set angle
	/// themselves.
	/// </summary>
	public void CamSeting() {

		for (int i = 0; i <= 5; i++) {
			AngleImage [i].sprite = BlackAngleSpr [i];
		}
		AngleImage [1].sprite = GreenAngleSpr [1];

		if (ANo == 0) {
			distance = 5.0f;
			height = 3.5f;
		} else if (ANo == 1)  {
			distance = 5.0f;
			height = 4.8f;
		} else if (ANo == 2) {
			distance = 5.8f;
			height = 4.0f;
		} else if (ANo == 3) {
			distance = 5.5f;
			height = 4f;
		} else if (ANo == 4)  {
			distance = 5.0f;
			height = 3f;
		} else if (ANo == 5)  {
			distance = 5.0f;
			height = 3f;
		} else if (ANo == 6)  {
			distance = 4.5f;
			height = 3.5f;
		} else if (ANo == 7)  {
			distance = 4.5f;
			height = 3.5f;
		} else if (ANo == 8)  {
			distance = 5.1f;
			height = 2.8f;
		} else if (ANo == 9)  {
			distance = 4.5f;
			height = 2.8f;
		} else {
			distance = 5.5f;
			height = 3.5f;
		}
	}
	void LateUpdate(){
		if (getStarted) {
			// The target yaw is the animal's yaw sampled in FixedUpdate plus the view offset. For
			// example, an animal yaw of 30 with the left view's 90 aims for 120 degrees.
			wantedAngel = rotationVector.y + angle;
			float wantedHeight = (car.transform.position.y) + height;


			float myAngel = transform.localEulerAngles.y;
			myHeight = transform.position.y;

			// Each move covers the fraction damping*deltaTime*speed of the remaining gap per
			// frame. At 60 fps that is 5*0.0167*1 ≈ 0.083, so rotation closes about 8% per frame,
			// and LerpAngle takes the short way around 360.
			myAngel = Mathf.LerpAngle (myAngel, wantedAngel, rotationDamping * Time.deltaTime * speed);
			myHeight = Mathf.Lerp (myHeight, wantedHeight, heightDamping * Time.deltaTime * speed);

			Quaternion currentRotation = Quaternion.Euler (0, myAngel, 0);

			// Horizontal placement is rebuilt from scratch each frame: start at the animal and
			// step back distance units along the smoothed yaw. Only yaw and height are smoothed.
			transform.position = car.position;
			transform.position -= currentRotation * Vector3.forward * distance;


			transform.position = new Vector3(transform.position.x, myHeight, transform.position.z);
			// Aims at a point 1.8 units above the animal's pivot. With distance 0 in the top view,
			// the camera sits straight above it.
			transform.LookAt (car.position + new Vector3(0.0f, 1.8f, 0.0f));



		}
	}
	void FixedUpdate(){
		if (getStarted) {
			// Yaw and speed are read in the physics step. The followed animal must have a
			// Rigidbody.
			rotationVector.y = car.eulerAngles.y;
			float acc = car.GetComponent<Rigidbody> ().velocity.magnitude;

			// Field of view widens with speed; at 20 units per second and zoomRacio 0.5 it becomes
			// 60 + 20*0.5 = 70 degrees. The local acc hides the field of the same name, which
			// stays unchanged.
			GetComponent<Camera> ().fieldOfView = DefaultFOV + acc * zoomRacio;
		}
	}
	/// <summary>
	/// Each roar coroutine loops forever, playing its animal's sound after every 60 seconds of
	/// scaled time, so it stalls while paused. This one checks that BGSound exists; the others
	/// assume it does.
	/// </summary>
	IEnumerator Lion_Roar () {
		while (true) {
			yield return new WaitForSeconds (60f);
			gos = GameObject.Find ("BGSound");
			if (gos) {
				bgs = gos.GetComponent<BGsound> ();
				bgs.Lion_Sound ();
				
			}
		}
	}
	IEnumerator Bear_Roar () {
		// The zero wait adds no meaningful delay; the first sound still comes after the 60-second
		// wait.
		yield return new WaitForSeconds (0);
		while (true) {
			yield return new WaitForSeconds (60f);

			gos = GameObject.Find ("BGSound");
			bgs = gos.GetComponent<BGsound> ();


			bgs.Bear_Sound ();

		}
	}
	IEnumerator Elephont_Roar () {
		yield return new WaitForSeconds (0f);
		while (true) {
			yield return new WaitForSeconds (60f);

			// These locals hide the cached fields, so this coroutine does not refresh them.
			GameObject gos = GameObject.Find ("BGSound");
			BGsound bgs = gos.GetComponent<BGsound> ();

			bgs.Elephant_Sound ();

		}
	}
	IEnumerator Rhino_Roar () {
		yield return new WaitForSeconds (0f);
		while (true) {
			yield return new WaitForSeconds (60f);

			gos = GameObject.Find ("BGSound");
			bgs = gos.GetComponent<BGsound> ();


			bgs.Rhino_Sound ();

		}
	}
	IEnumerator Stag_Roar () {
		yield return new WaitForSeconds (0f);
		while (true) {
			yield return new WaitForSeconds (60f);


			gos = GameObject.Find ("BGSound");
			bgs = gos.GetComponent<BGsound> ();


			bgs.Stag_Sound ();

		}
	}
	IEnumerator Bull_Roar () {
		yield return new WaitForSeconds (0f);
		while (true) {
			yield return new WaitForSeconds (60f);

			GameObject gos = GameObject.Find ("BGSound");
			BGsound bgs = gos.GetComponent<BGsound> ();



			bgs.Bull_Sound ();

		}
	}
	IEnumerator Hourse_Roar () {
		yield return new WaitForSeconds (0f);
		while (true) {
			yield return new WaitForSeconds (60f);
			gos = GameObject.Find ("BGSound");
			bgs = gos.GetComponent<BGsound> ();
			bgs.Hourse_Sound ();
		}
	}
	IEnumerator Wolf_Roar () {
		yield return new WaitForSeconds (0f);
		while (true) {
			yield return new WaitForSeconds (60f);

			GameObject gos = GameObject.Find ("BGSound");
			BGsound bgs = gos.GetComponent<BGsound> ();



			bgs.Wolf_Sound ();

		}
	}
	IEnumerator Zebra_Roar () {
		yield return new WaitForSeconds (0f);
		while (true) {
			yield return new WaitForSeconds (60f);
			gos = GameObject.Find ("BGSound");
			bgs = gos.GetComponent<BGsound> ();
			bgs.Zebra_Sound ();


		}
	}
	IEnumerator Goat_Roar () {
		yield return new WaitForSeconds (0f);
		while (true) {
			yield return new WaitForSeconds (60f);
			gos = GameObject.Find ("BGSound");
			bgs = gos.GetComponent<BGsound> ();
			bgs.Goat_Sound ();

		}
	}

	/// <summary>
	/// Distance 0 puts the camera directly over the animal, 7.5 units above it, until another view
	/// button calls CamSeting.
	/// </summary>
	public void TopViewClick() {
		BTSound();
		angle = 0;
		distance = 0f;
		height = 7.5f;
		GetComponent<Camera>().enabled = true;


		for (int i = 0; i <= 5; i ++) {
			AngleImage [i].sprite = BlackAngleSpr [i];
		}
		AngleImage [0].sprite = GreenAngleSpr [0];

	}

	public void EyeClick() {
		BTSound();
		for (int i = 0; i < 5; i ++) {
			AngleImage [i].sprite = BlackAngleSpr [i];
		}
		AngleImage [5].sprite = GreenAngleSpr [5];

		// Turns off this camera's rendering, while LateUpdate keeps moving its transform. The
		// other view buttons re-enable it.
		GetComponent<Camera>().enabled = false;

	}

	public void DownViewClick() {
		BTSound();
		// Angle 0 places the camera behind the animal's facing, and CamSeting restores per-animal
		// distance and height after a top view.
		angle = 0;
		CamSeting ();
		GetComponent<Camera>().enabled = true;

		for (int i = 0; i < 5; i ++) {
			AngleImage [i].sprite = BlackAngleSpr [i];
		}
		AngleImage [1].sprite = GreenAngleSpr [1];
	}

	public void LeftViewClick() {
		BTSound();

		// A 90-degree offset swings the camera a quarter turn around the animal.
		angle = 90;
		CamSeting ();
		GetComponent<Camera>().enabled = true;


		// CamSeting just highlighted icon 1, so this reset must run after it before marking this
		// view's icon.
		for (int i = 0; i < 5; i ++) {
			AngleImage [i].sprite = BlackAngleSpr [i];
		}
		AngleImage [2].sprite = GreenAngleSpr [2];
	}

	public void UpViewClick() {
		BTSound();

		// An offset of 180 puts the camera in front of the animal, looking back at it.
		angle = 180;
		CamSeting ();
		GetComponent<Camera>().enabled = true;

		for (int i = 0; i < 5; i ++) {
			AngleImage [i].sprite = BlackAngleSpr [i];
		}
		AngleImage [3].sprite = GreenAngleSpr [3];

	}

	public void RightViewClick() {
		BTSound();

		angle = -90;
		CamSeting ();
		GetComponent<Camera>().enabled = true;


		for (int i = 0; i < 5; i ++) {
			AngleImage [i].sprite = BlackAngleSpr [i];
		}
		AngleImage [4].sprite = GreenAngleSpr [4];
	}
		
	public void HomeClick() {
		BTSound();

		// Restores the time scale and volume that PauseClick sets to zero; both are global and
		// persist across scene loads.
		Time.timeScale = 1.0f;
		AudioListener.volume = 1.0f;
		Application.LoadLevel ("Splash");
		// This runs after the load call within the same invocation and requires an object named
		// Ads carrying the ad component.
		GameObject Ads = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript GMDA = Ads.GetComponent<GoogleMobileAdsDemoScript> ();
		GMDA.showI ();


	}

	public void RestartGameClick() {
		BTSound();

		Time.timeScale = 1.0f;
		AudioListener.volume = 1.0f;
		// Wraps the stored level into 1..10: Level 10 gives 9 % 10 + 1 = 10, and Level 11 gives 10
		// % 10 + 1 = 1.
		PlayerPrefs.SetInt ("Level", (PlayerPrefs.GetInt ("Level") - 1) % 10 + 1);
		Application.LoadLevel ("Loading");




	}

	/// <summary>
	/// Plays the button effect only if the sound object and its component both exist; otherwise it
	/// does nothing.
	/// </summary>
	private void BTSound () {
		gos = GameObject.Find ("BGSound");
		if (gos) {
			bgs = gos.GetComponent<BGsound> ();
			if (bgs) {
				bgs.BTEffect ();
			}
		}
	}

	public void PauseClick() {
		BTSound();

		// Time scale 0 halts FixedUpdate and the scaled-time waits in the roar coroutines, and
		// volume 0 mutes all audio. HomeClick or RestartGameClick set them back.
		Time.timeScale = 0f;
		AudioListener.volume = 0f;
		MainMenu.enabled = false;
		PauseMenu.enabled = true;
		FailedMenu.enabled = false;


		GameObject Ads = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript GMDA = Ads.GetComponent<GoogleMobileAdsDemoScript> ();
		GMDA.showCB ();


		gos = GameObject.Find ("BGSound");
		if (gos) {
			bgs = gos.GetComponent<BGsound> ();
			bgs.playAreaStop();
			bgs.AirplaneSoundStop();
		}

		// Records in JoyIndex that the joystick was showing, then hides it.
		if (MainJoyStick.activeSelf) {
			JoyIndex = 1;
			MainJoyStick.SetActive (false);
		}

	}

	public void boosterClick() {
		BTSound();
		// Calls Booster on an active object tagged Animal, if it has a CarPlane component.
		GameObject character = GameObject.FindGameObjectWithTag ("Animal");
		if (character) {
			CarPlane CP = character.GetComponent<CarPlane> ();
			if (CP) {
				CP.Booster ();
			}
		}
	}

	/// <summary>
	/// Each store-link button plays the click sound, then opens an external page.
	/// </summary>
	public void FlyLimoCar() {
		BTSound();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void FlyCarGasParking() {
		BTSound();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void FlyFireTruck3D() {
		BTSound();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void RateUs() {
		BTSound();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.FlyingAnimalwildSimulator");
	}

	/// <summary>
	/// Each hit removes 3% of the bar; below 20% the warning shows, and GameOver fails the run once
	/// it reaches 1% or less, and later hits no longer count.
	/// </summary>
	public void whenCollide() {
		if (LifeBar.fillAmount <= 0.01f) {
			return;
		}
		// From a full bar, the 27th hit leaves about 0.19 and starts the warning, and about 33
		// hits bring the bar to the 0.01 threshold.
		LifeBar.fillAmount -= 0.03f;
		if (LifeBar.fillAmount < 0.2f) {
			LowHealth ();
		}

		// Called on every counted hit, but it changes menus only once the bar is at or below 0.01.
		GameOver ();

	}

	/// <summary>
	/// Runs on every hit below 0.2, so the gameplay canvas is re-shown and a fresh warning
	/// coroutine starts each time.
	/// </summary>
	public void LowHealth() {
		MainMenu.enabled = true;
		PauseMenu.enabled = false;
		FailedMenu.enabled = false;

		StartCoroutine("LowHealthBling");
	}

	IEnumerator LowHealthBling() {
		// The warning shows for 3 seconds of scaled time. When copies overlap, the first one to
		// finish hides it.
		LosHealth.SetActive (true);

		yield return new WaitForSeconds (3f);
		StopCoroutine("LowHealthBling");
		LosHealth.SetActive (false);
	}

	public void GameOver() {
		// Uses the same 0.01 threshold as whenCollide's early return, so the failed canvas and the
		// ad call happen on the hit that crosses it.
		if (LifeBar.fillAmount <= 0.01f) {
			MainMenu.enabled = false;
			PauseMenu.enabled = false;
			FailedMenu.enabled = true;
				GameObject Ads = GameObject.Find ("Ads");
				GoogleMobileAdsDemoScript GMDA = Ads.GetComponent<GoogleMobileAdsDemoScript> ();
				GMDA.showI ();
		}
	}

}
