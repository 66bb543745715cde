/*
 * Drives a car that lifts off and flies. Start resets the Rigidbody and flags, then FlyMe sets
 * IsFan, so the next Update takes off unless IsMainFan is set. In flight, Update pushes the car
 * forward and steers it from the joystick knob's local position, easing roll and pitch back toward
 * level once the knob is centred. Booster runs a timed nitro phase whose availability is held in
 * the Nitro sprite itself. The burner methods set the static IsWingsRotate flag that WingsRotate
 * reads, and collisions report to a camera script on the Main Camera.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityStandardAssets.ImageEffects;


public class CarPlane : MonoBehaviour {

	public static bool IsFlyCar = false;

	public bool IsFan;

	public static bool IsWingsRotate;
	
	public bool DestroyFan;
	
	public bool IsMainFan;

	bool IsTriger;
	

	public float speed=100;

	private int ColisionCount;
	
	bool IsSpeedPlane;
	float MoveSkySpeed=5f;
	float MoveSkySpeedMax=10f;

	float MoveSkySpeedMin=5f;

	public Transform JoyObject;
	public GameObject mainJoyStics; 
	
	public GameObject[] AfterBurnerArray;
	
	public Image Nitro;

	public Sprite ntro_On;
	public Sprite ntro_Off;

	public Transform direction;

	public Canvas MainMenu;

	bool IsGameFinish;



	void Start () {



		mainJoyStics.SetActive (true);
		ResetFlight ();

		FlyMe ();
		BurnerStop ();



	}


	void ResetFlight()
	{
		mainJoyStics.SetActive (true);

		GetComponent<Rigidbody>().useGravity =  true;
		GetComponent<Rigidbody>().isKinematic = false; 
		IsFlyCar = false;
		IsWingsRotate =  false;
		IsFan = false;
		IsTriger = false;
		DestroyFan = false;
		// Stopping by name only halts a coroutine started by name, which is how Update starts it.
		StopCoroutine ("StartSkyFly");
	}


	void BurnerStart()
	{
		
		for(int i=0;i<AfterBurnerArray.Length;i++)
		{
			AfterBurnerArray[i].SetActive(true); 
		}
		
		IsWingsRotate =  true;
		
	}
	void BurnerStop()
	{
		
		for(int i=0;i<AfterBurnerArray.Length;i++)
		{ 
			AfterBurnerArray[i].SetActive(false); 
		}
		IsWingsRotate =  false;
		
	}


	void Update () {


		if (!IsGameFinish) {
			// Velocity magnitude times 5.6 gives the speed value checked in OnCollisionEnter, so
			// 10 units per second reads as 56.
			speed = GetComponent<Rigidbody> ().velocity.magnitude * 5.6f;
		
	
		if (!IsFlyCar) {
				if (IsFan && !IsMainFan && speed>=0) {
			
					GetComponent<Rigidbody> ().useGravity = false; 
					StartCoroutine ("StartSkyFly");
					IsFlyCar = true; 
					mainJoyStics.SetActive (true);

				}

			} else {



				// Starting at 5, the speed climbs 0.5 per frame up to the cap and then alternates
				// just below and at it (10, 9.5, 10). After a boost ends, it steps down from 15
				// the same way.
				if (MoveSkySpeed < MoveSkySpeedMax) {

					MoveSkySpeed += 0.5f;

				} else {

					MoveSkySpeed -= 0.5f;

				}

				transform.Translate (Vector3.forward * Time.deltaTime * MoveSkySpeed * 1);

				var horizontalJ = JoyObject.transform.localPosition.x; 

				// Sideways knob offset yaws and rolls in opposite directions: x = 4 turns by 2 and
				// rolls by -2 degrees this frame. Vertical offset pitches by -y/3.
				float y = (horizontalJ) / 2;
				float z = (-horizontalJ) / 2;
				
				float horizontal = JoyObject.transform.localPosition.y;  
				float x= (-horizontal) / 3;
				transform.Rotate (x,y,z);


				if (JoyObject.transform.localPosition.x == 0) {
					// Levelling waits for IsTriger, which StartSkyFly sets three seconds after
					// take-off.
					if (JoyObject.transform.localPosition.y == 0 && IsTriger) {
						float temp =0;
						float temp1=0;
						// Angles above 180 target 360 rather than 0, so a roll of 350 eases toward
						// 360 instead of back through 180.
						if(transform.eulerAngles.z>180)
						{
							temp1=360;
						}
						if(transform.eulerAngles.x>180)
						{
							temp=360;
						}
						Vector3 target = new Vector3 (temp, transform.eulerAngles.y, temp1);
						transform.eulerAngles
						= Vector3.Slerp (transform.eulerAngles, target, Time.deltaTime);
					}

				} 
			}

		}
	}




	public void FlyMe() {
		if (this.gameObject.activeSelf && !IsFan) {
		
			Nitro.sprite = ntro_On; 
			BurnerStop ();
			IsFan = true;
		}
	}

	public void Booster()
	{
		StartCoroutine ("Boots");
		
	}

	IEnumerator Boots()
	{

		// The On sprite doubles as the ready flag. A boost runs 10 seconds at a cap of 15, and the
		// sprite then stays Off for another 60 seconds, so calls in that window do nothing.
		if (Nitro.sprite == ntro_On) {
			
			MoveSkySpeedMax = 15f;
			BurnerStart ();
			Nitro.sprite = ntro_Off;
			GameObject Mcam = GameObject.Find ("Main Camera");
			if (Mcam) {
				MotionBlur fx= Mcam.GetComponent<MotionBlur> ();
				if (fx) {
					fx.enabled=true;
				}
			}
			yield return new WaitForSeconds (10);
			if (Mcam) {
				MotionBlur fx= Mcam.GetComponent<MotionBlur> ();
				if (fx) {
					fx.enabled=false;
				}
			}

			MoveSkySpeedMax = 10f;
			BurnerStop ();
			yield return new WaitForSeconds (60);
			Nitro.sprite = ntro_On; 

		}

	}

	IEnumerator StartSkyFly()
	{
		yield return new WaitForSeconds (3);
		
		// The brief kinematic switch and the return to a dynamic body with gravity off happen only
		// when no main fan has been hit.
		if(!IsMainFan)
		{
			GetComponent<Rigidbody>().isKinematic = true; 
			
			IsTriger =true;
			
			yield return new WaitForSeconds (0.1F);
			
			GetComponent<Rigidbody>().isKinematic = false; 
			
			GetComponent<Rigidbody>().useGravity = false; 
			
		}
		
	}

	void OnCollisionEnter(Collision collision) 
	{
		
		
		// Only hits on buildings above 30, in the scaled speed units from Update, are counted.
		if(collision.gameObject.tag==("Building") && speed>30)
		{
			
			ColisionCount++;
			
		}
		
		
		
		if((collision.gameObject.tag==("CITY"))||(collision.gameObject.tag==("Building")))
		{
			
			GameObject Mcam = GameObject.Find("Main Camera");
			
			if(Mcam)
			{
				carcamcsharp cam=Mcam.GetComponent<carcamcsharp>();
				
				if(cam)
				{
					cam.whenCollide();
					cam.getStarted=true;

				}
				
			}
			
			
		}
		
		
	}

	void OnCollisionExit (Collision col)
	{


		

		GameObject Mcam = GameObject.Find("Main Camera");
		
		if(Mcam)
		{
			carcamcsharp cam=Mcam.GetComponent<carcamcsharp>();
			
			if(cam)
			{
				cam.acc=0;
				// Leaving any contact zeroes the camera's acc and the car's velocity, but only
				// when the camera script is found.
				GetComponent<Rigidbody>().velocity = new Vector3(0,0,0); 

			}
			
		}
	}
}
