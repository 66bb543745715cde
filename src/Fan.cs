/*
 * Acts only once, guarded by Check: it spawns a Wings copy removed after 5 seconds and hides this
 * object. An Imain of 1 also sets DM's main-fan flag.
 */
using UnityEngine;

public class Fan : MonoBehaviour
{
	public CarPlane DM;

	public int Imain;
	public int Check;

	public GameObject Wings;
	public void ItsMe()
	{

		if (Check == 0) {
			Check = 1;
			if (Imain == 1) {

				DM.IsMainFan = true;
			}
			GameObject WSB = (GameObject)Instantiate (Wings, transform.position, transform.rotation);
			Destroy (WSB, 5f);

			this.gameObject.SetActive (false);
		}

	}
	
}
