/*
 * Each mode button stores a difficulty in the PlayerPrefs key MODE (1 beginner, 2 advanced, 3
 * extreme) and then loads Mode_2. Back loads Splash.
 */
using UnityEngine;

public class Mode : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void BackClick() 
	{
		Application.LoadLevel ("Splash");
	}
	public void BeginerModeClick() {


		PlayerPrefs.SetInt ("MODE", 1);
		Application.LoadLevel ("Mode_2");
	}

	public void AdvanceModeClick() {

		PlayerPrefs.SetInt ("MODE", 2);
		Application.LoadLevel ("Mode_2");
	}

	public void ExremeModeClick() {

		PlayerPrefs.SetInt ("MODE", 3);
		Application.LoadLevel ("Mode_2");
	}
}
