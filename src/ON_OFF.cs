using UnityEngine;
using UnityEngine.UI;

public class ON_OFF : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Alpha runs 0 to 1 and back every 0.4 seconds, making the image blink.
		float alpha = Mathf.PingPong (Time.time * 5, 1);
		GetComponent<RawImage> ().color = new Color (1f, 1f, 1f, alpha);
		        
		
	}
}
