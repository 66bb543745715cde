/*
 * Drives the main menu. On start it seeds the sound and music settings on first run and applies
 * the stored settings to the shared "BGSound" object and the toggle icons. It shows the rate
 * prompt until it has been answered and starts two coroutines: one shows a banner ad after half a
 * second, and one rotates the more-games icon and link. Button handlers play a click, flip the
 * stored settings or open links, and PlayClick loads the loading scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Splash : MonoBehaviour { 
	
	public RawImage soundImg;
	public RawImage musicImg;
	public Image MoreGame;
	public Sprite[] game;
	
	public Texture soundOn;
	public Texture soundOff;
	public Texture Music_On;
	public Texture Music_Off;

	public GameObject Go;
	public BGsound Script;
	public int i;
	string ChangeURL ="https://play.google.com/store/apps/details?id=com.lorredor.multilevelflyingambulancehd";
	public Canvas MainManu;
	public Canvas RateUsCanvas;
	
	// Use this for initialization
	void Start () { 
		StartCoroutine("addSisplay");
		StartCoroutine("ChangeIcon");
		// A zero flag means first run: sound and music default to on, and the flag is set so this
		// block runs only once.
		if(PlayerPrefs.GetInt("TruckFlying")==0)
		{
			PlayerPrefs.SetInt ("Flying_Game_Sound",1);
			PlayerPrefs.SetInt ("Flying_Game_Music",1);
			PlayerPrefs.SetInt("TruckFlying",100);
		}
		Sound_Chack ();
		Music_Chack ();
		// Runs after Sound_Chack, so every effect sound is stopped again and the menu starts with
		// effects silent even when sound is on.
		Go = GameObject.Find("BGSound");
		if(Go)
		{
			Script = Go.GetComponent<BGsound>();
			Script.BTEffectStop();
			Script.AirplaneSoundStop();
			Script.Lion_SoundStop();
			Script.Bear_SoundStop();
			Script.Elephant_SoundStop();
			Script.Rhino_SoundStop();
			Script.Stag_SoundStop();	
			Script.Bull_SoundStop();
			Script.Hourse_SoundStop();
			Script.Wolf_SoundStop();
			Script.Zebra_SoundStop();
			Script.GoatSoundStop();
		}
		// ForRateUs stays 0 until RateUsLink stores 10; LaterClick hides the prompt only for this
		// visit.
		if(PlayerPrefs.GetInt("ForRateUs") == 0)
		{
			RateUsCanvas.enabled=true;
		}else{
			RateUsCanvas.enabled=false;
			MainManu.enabled=true;
		}
	}
	
		/// <summary>
		/// Expects an object named Ads carrying GoogleMobileAdsDemoScript to be present half a
		/// second after start.
		/// </summary>
		IEnumerator addSisplay()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject	ads	= GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript	Gads	= ads.GetComponent<GoogleMobileAdsDemoScript>();
		Gads.showB();
		
	}
	/// <summary>
	/// A stored 1 starts the effect sounds and shows the on icon, and a stored 0 stops them; any
	/// other value changes nothing.
	/// </summary>
	public void Sound_Chack()
	{
		if(PlayerPrefs.GetInt("Flying_Game_Sound")==1)
		{
			soundImg.texture = soundOn; 
			Go = GameObject.Find("BGSound");
			if(Go)
			{
				Script = Go.GetComponent<BGsound>();
				if(Script)
				{
					Script.BTEffect();
					Script.AirplaneSound();
					Script.Lion_Sound();
					Script.Bear_Sound();					
					Script.Elephant_Sound();
					Script.Rhino_Sound();
					Script.Stag_Sound();
					Script.Bull_Sound();
					Script.Hourse_Sound();
					Script.Wolf_Sound();	
					Script.Zebra_Sound();
					Script.Goat_Sound();
				}
			}
		}
		else if(PlayerPrefs.GetInt("Flying_Game_Sound")==0)
		{
			soundImg.texture = soundOff;
			Go = GameObject.Find("BGSound");
			if(Go)
			{
				Script = Go.GetComponent<BGsound>();
				if(Script)
				{
					Script.BTEffectStop();
					Script.AirplaneSoundStop();
					Script.Lion_SoundStop();
					Script.Bear_SoundStop();
					Script.Elephant_SoundStop();
					Script.Rhino_SoundStop();
					Script.Stag_SoundStop();
					Script.Bull_SoundStop();
					Script.Hourse_SoundStop();
					Script.Wolf_SoundStop();					
					Script.Zebra_SoundStop();
					Script.GoatSoundStop();
				}
			}
		}
	}
	
	public void Music_Chack()
	{
		if(PlayerPrefs.GetInt("Flying_Game_Music")==1)
		{
			musicImg.texture = Music_On; 
			Go = GameObject.Find("BGSound");
			if(Go)
			{
				Script = Go.GetComponent<BGsound>();
				if(Script)
				{
					Script.playAreaPlay();
				}
			}
		}
		else if(PlayerPrefs.GetInt("Flying_Game_Music")==0)
		{
			musicImg.texture = Music_Off;
			Go = GameObject.Find("BGSound");
			if(Go)
			{
				Script = Go.GetComponent<BGsound>();
				if(Script)
				{
					Script.playAreaStop();
				}
			}
		}
	}
	
	/// <summary>
	/// Only flips the stored setting and the icon; the effect sounds themselves follow the new
	/// setting the next time Sound_Chack runs.
	/// </summary>
	public void BT_Sound_Click()
	{
		BTSound();
		if(PlayerPrefs.GetInt("Flying_Game_Sound")==1)
		{
			PlayerPrefs.SetInt("Flying_Game_Sound",0);
			soundImg.texture = soundOff; 
		}
		else if(PlayerPrefs.GetInt("Flying_Game_Sound")==0)
		{
			PlayerPrefs.SetInt ("Flying_Game_Sound",1);
			soundImg.texture = soundOn; 			
		}
	}
	
	public void BT_Music_Click()
	{
		BTSound();
		if(PlayerPrefs.GetInt("Flying_Game_Music")==1)
		{
			PlayerPrefs.SetInt("Flying_Game_Music",0);
			musicImg.texture = Music_Off; 
			Go = GameObject.Find("BGSound");
			if(Go)
			{
				Script = Go.GetComponent<BGsound>();
				if(Script)
				{
					Script.playAreaStop();
				}
			}
		}
		else if(PlayerPrefs.GetInt("Flying_Game_Music")==0)
		{
			PlayerPrefs.SetInt("Flying_Game_Music",1);
			musicImg.texture = Music_On; 
			Go = GameObject.Find("BGSound");
			if(Go)
			{
				Script = Go.GetComponent<BGsound>();
				if(Script)
				{
					Script.playAreaPlay();
				}
			}
		}
	}
	
	void  BTSound()
	{
		Go = GameObject.Find("BGSound");
		if(Go)
		{
			Script = Go.GetComponent<BGsound>();
			if(Script)
			{
				Script.BTEffect();
			}
		}
	}
	
	public void PlayClick()
	{ 
  		BTSound();
		// Wraps the stored level into 1 to 10: 11 gives 10 % 10 + 1 = 1, and 10 stays 10; an unset
		// 0 gives -1 % 10 + 1 = 0.
		PlayerPrefs.SetInt ("Level", (PlayerPrefs.GetInt ("Level") - 1) % 10 + 1);
		Application.LoadLevel("Loading"); 
	} 
	
	public void Exit()
	{	
		BTSound();
		Application.Quit();
	}
	
	/// <summary>
	/// Storing 10 keeps the rate prompt from showing on later starts.
	/// </summary>
	public void RateUsLink()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorredor.FlyingAnimalwildSimulator");
		RateUsCanvas.enabled=false;
		MainManu.enabled=true;
		PlayerPrefs.SetInt("ForRateUs",10);
	}
	/// <summary>
	/// Opens whichever link ChangeIcon set last, so it matches the icon on screen.
	/// </summary>
	public void RateLink()
	{
		Application.OpenURL(ChangeURL);
	}
	
	public void LaterClick()
	{
		RateUsCanvas.enabled=false;
		MainManu.enabled=true;
	}
	
	/// <summary>
	/// Every two seconds: i 0 shows game[0] and becomes 1, i 1 shows game[1] and becomes 2, and i 2
	/// resets to 0 with no change. So game[1] stays up for four seconds and game[0] for two.
	/// </summary>
	IEnumerator ChangeIcon()
	{
		while(true)
		{
			yield return new WaitForSeconds(2f);
			if(i==2)
			{
				i=0;
			}
			else if(i<=1)
			{
				if(i==0)
				{
					ChangeURL="https://play.google.com/store/apps/details?id=com.lorredor.multilevelflyingambulancehd";
					MoreGame.sprite = game[0];	
				}
				else if(i==1)
				{
				   ChangeURL="https://play.google.com/store/apps/details?id=com.lorredor.flyingtruckpilotdriving3d";
				   MoreGame.sprite = game[1];	
				}
				i++;	
			}
		}
	}

	public void policyy()
	{
		Application.OpenURL("http://lanvivia.com/lanviVia_Privacy_policy.php");
		
	}
}
