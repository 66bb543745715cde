/*
 * Each car button stores a fixed car index in the PlayerPrefs key CAR and loads the scene Level.
 * The Back button loads Splash instead and stores nothing.
 */
using UnityEngine;

public class Mision : MonoBehaviour {

	//carmenu


	void Car1Click()
	{
		// The stored index is the button number minus one, so Car1Click stores 0 and Car10Click
		// stores 9. The value persists across the scene load.
		PlayerPrefs.SetInt ("CAR", 0);
		Application.LoadLevel("Level");

	}
	void Car2Click()
	{
		PlayerPrefs.SetInt ("CAR", 1);
		Application.LoadLevel("Level");
	}
	void Car3Click()
	{
		PlayerPrefs.SetInt ("CAR", 2);
		Application.LoadLevel("Level");
	}
	void Car4Click()
	{
		PlayerPrefs.SetInt ("CAR", 3);

		Application.LoadLevel("Level");
	}
	void Car5Click()
	{
		PlayerPrefs.SetInt ("CAR", 4);

		Application.LoadLevel("Level");
	}
	void Car6Click()
	{
		PlayerPrefs.SetInt ("CAR", 5);
		Application.LoadLevel("Level");
	}
	void Car7Click()
	{
		PlayerPrefs.SetInt ("CAR", 6);
		Application.LoadLevel("Level");
	}
	void Car8Click()
	{
		PlayerPrefs.SetInt ("CAR", 7);
		Application.LoadLevel("Level");
	}
	void Car9Click()
	{
		PlayerPrefs.SetInt ("CAR", 8);
		Application.LoadLevel("Level");
	}
	void Car10Click()
	{
		PlayerPrefs.SetInt ("CAR", 9);
		Application.LoadLevel("Level");
	}

	public void BackClick() 
	{
		Application.LoadLevel ("Splash");
	}
}
