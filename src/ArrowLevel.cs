/*
 * Reads the chosen level and car from PlayerPrefs, turns on the matching level marker and vehicle
 * object, and sizes the marker for the car. It then turns this object to face the marker every
 * frame.
 */
using UnityEngine;

public class ArrowLevel : MonoBehaviour
{
	public GameObject[] LevelPark;
	public GameObject[] VehiclePark;
	int CurentLevel;
	int CurentCar;
	void Start ()
	{

		// The stored values are 1-based, so subtracting one gives the array index. A missing key
		// reads as 0 and yields -1, which is outside the arrays.
		CurentLevel = PlayerPrefs.GetInt ("CarLevel") - 1;
		CurentCar = PlayerPrefs.GetInt ("CAR") - 1;

				// VehiclePark is indexed by level, not by car, so both arrays need an entry for
				// every level.
				LevelPark [CurentLevel].SetActive (true);
				VehiclePark [CurentLevel].SetActive (true);

		// Each car index picks a marker scale, and several share one: cars 3 to 5 all use (0.13,
		// 0.6, 0.2). Any index above 11 falls to the last branch.
		if(CurentCar==0)
		{
			LevelPark [CurentLevel].transform.localScale = new Vector3 (0.11f,0.5f, 0.2f);



		}else if(CurentCar==1)
		{
			LevelPark [CurentLevel].transform.localScale = new Vector3 (0.11f,0.5f, 0.2f);



		}else if(CurentCar==2)
		{
			LevelPark [CurentLevel].transform.localScale = new Vector3 (0.2f,0.7f, 0.4f);


		}else if(CurentCar==3)
		{
			LevelPark [CurentLevel].transform.localScale = new Vector3 (0.13f, 0.6f, 0.2f);


		}else if(CurentCar==4)
		{
			LevelPark [CurentLevel].transform.localScale = new Vector3 (0.13f,0.6f, 0.2f);


		}else if(CurentCar==5)
		{
			LevelPark [CurentLevel].transform.localScale = new Vector3 (0.13f,0.6f, 0.2f);


		}else if(CurentCar==6)
		{
			LevelPark [CurentLevel].transform.localScale = new Vector3 (0.16f,0.6f, 0.27f);


		}else if(CurentCar==7)
		{
			LevelPark [CurentLevel].transform.localScale = new Vector3 (0.16f,0.6f, 0.27f);
			
			
		}else if(CurentCar==8)
		{
			LevelPark [CurentLevel].transform.localScale = new Vector3 (0.14f,0.7f, 0.4f);
			
			
		}else if(CurentCar==9)
		{
			LevelPark [CurentLevel].transform.localScale = new Vector3 (0.14f,0.7f, 0.27f);
			
			
		}else if(CurentCar==10)
		{
			LevelPark [CurentLevel].transform.localScale = new Vector3 (0.16f,0.7f, 0.27f);
			
			

			
		}else if(CurentCar==11)
		{
			LevelPark [CurentLevel].transform.localScale = new Vector3 (0.18f,0.8f, 0.35f);
			
			
		}else
		{
			LevelPark [CurentLevel].transform.localScale = new Vector3 (0.15f,0.9f, 0.45f);
			
			
		}

	}
	
	// Update is called once per frame
	void Update ()
	{

		// Relies on Start having set CurentLevel, and re-aims each frame so the object keeps
		// pointing at the marker as either one moves.
		transform.LookAt(LevelPark[CurentLevel].transform);


	}
}
