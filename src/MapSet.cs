/*
 * Keeps this object near a chosen target by jumping it in fixed steps. Every five seconds GasPos
 * reads the stored "animal" choice and picks the matching object from c1 to c10. If this object is
 * too far from it on x or z, it shifts by a set distance toward it, UpDown pulls its height near
 * the target's, and the particle objects are hidden for five seconds. Start resets the choice to 1
 * and enables movement.
 */
using UnityEngine;
using System.Collections;

public class MapSet : MonoBehaviour {

	public GameObject c1;
	public GameObject c2;
	public GameObject c3;
	public GameObject c4;
	public GameObject c5;
	public GameObject c6;
	public GameObject c7;
	public GameObject c8;
	public GameObject c9;
	public GameObject c10;
	
	public GameObject[] partical1;
	private GameObject CAR;
	
	
	
	/// <summary>
	/// Gaps on each axis at or beyond which a jump or a height snap happens.
	/// </summary>
	float X_Diference = 304;
	float Z_Diference = 250;
	float Y_Diference = 100;
	
	/// <summary>
	/// Jump lengths on x and z; Y_Move times 1.5 gives the 15-unit height offset that UpDown uses.
	/// </summary>
	float X_Move = 1216;
	float Z_Move = 1100;
	float Y_Move = 10;

	/// <summary>
	/// Static gate checked on each cycle; while it is false the target is still picked but nothing
	/// moves. Being public, other scripts can change it.
	/// </summary>
	public static bool IsAccess;
	


	void Start () {
		PlayerPrefs.SetInt("animal",1);
		IsAccess= true;
		StartCoroutine("GasPos");
	}
	
	
	/// <summary>
	/// Hides every particle object and starts a coroutine that shows them again five seconds later;
	/// each call starts its own coroutine.
	/// </summary>
	void ParticalStop()
	{	
		foreach(GameObject p in partical1)
		p.SetActive(false);
		StartCoroutine("ParticalStart");
	}
	
	IEnumerator ParticalStart()
	{
		yield return new WaitForSeconds(5f);
		
		foreach(GameObject p in partical1)
		p.SetActive(true);
		StopCoroutine("ParticalStart");
		
	}
	
	IEnumerator GasPos()
	{
		yield return new WaitForSeconds(0f);
		while(true)
		{
			
			yield return new WaitForSeconds(5f);
			int tempCar = PlayerPrefs.GetInt("animal");
			
			// Values outside 1 to 10 leave CAR at its earlier pick.
			if(tempCar==1)
			{
			CAR = c1.gameObject;
			}
			else if(tempCar==2)
			{
			CAR = c2.gameObject;
			}
			else if(tempCar==3)
			{
			CAR = c3.gameObject;
			}
			else if(tempCar==4)
			{
			CAR = c4.gameObject;
			}
			else if(tempCar==5)
			{
			CAR = c5.gameObject;
			}
			else if(tempCar==6)
			{
			CAR = c6.gameObject;
			}
			else if(tempCar==7)
			{
			CAR = c7.gameObject;
			}
			else if(tempCar==8)
			{
			CAR = c8.gameObject;
			}
			else if(tempCar==9)
			{
			CAR = c9.gameObject;
			}
			else if(tempCar==10)
			{
			CAR = c10.gameObject;
			}				 
			
			if(IsAccess==true)
			{			

			
			if(transform.position.x >=CAR.transform.position.x)
			{
				// Example: with this object at x 1000 and the target at x 600, the gap of 400 is
				// at least 304, so x becomes 1000 - 1216 = -216.
				float tempX = Mathf.Abs(transform.position.x - CAR.transform.position.x);
				if(tempX >=X_Diference)
				{
					transform.position = new Vector3(transform.position.x-X_Move, transform.position.y,transform.position.z);
					UpDown();
					ParticalStop();
				}
			}
			
			else if(transform.position.x <CAR.transform.position.x) 
			{
				float tempX = Mathf.Abs(CAR.transform.position.x - transform.position.x);
				if(tempX >=X_Diference)
				{

				transform.position = new Vector3(transform.position.x+X_Move, transform.position.y,transform.position.z);
					UpDown();
					ParticalStop();
				}
			}
				
				
				


			if(transform.position.z >=CAR.transform.position.z)
			{
				float tempZ = Mathf.Abs(transform.position.z - CAR.transform.position.z);
				if(tempZ >=Z_Diference)
				{

				transform.position = new Vector3(transform.position.x, transform.position.y,transform.position.z-Z_Move);
					UpDown();
					ParticalStop();
			}
		}
			else if(transform.position.z <CAR.transform.position.z) 
			{
				float tempZ = Mathf.Abs(CAR.transform.position.z - transform.position.z);
				if(tempZ >=Z_Diference)
				{
				transform.position = new Vector3(transform.position.x, transform.position.y,transform.position.z+Z_Move);
					UpDown();
					ParticalStop();
				}
			}
			}
			
			 
		}
	}

	
	// Update is called once per frame
	void Update () {
	

}
	/// <summary>
	/// Height changes only when the gap is 100 or more; y is then set 15 below the target if this
	/// object is at or below it, or 15 above otherwise.
	/// </summary>
	public void UpDown()
	{
		if(transform.position.y <= CAR.transform.position.y)
		{
			float tempY = Mathf.Abs(CAR.transform.position.y - transform.position.y);
			if(tempY >=Y_Diference)
			{
				transform.position = new Vector3(transform.position.x,CAR.transform.position.y-(Y_Move*1.5f),transform.position.z);
			}
		}
		
		if(transform.position.y>CAR.transform.position.y)
		{
			float tempY = Mathf.Abs(transform.position.y - CAR.transform.position.y);
			if(tempY >=Y_Diference)
			{
				transform.position = new Vector3(transform.position.x,CAR.transform.position.y+(Y_Move*1.5f),transform.position.z);
			}
		}
	}
}
