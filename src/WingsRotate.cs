/*
 * Spins this object by fixed degrees each frame while CarPlane's afterburner flag is set.
 */
using UnityEngine;

public class WingsRotate : MonoBehaviour {

	public float RotateX;
	
	public float RotateY;
	
	public float RotateZ;


	void Update () {
	
		if(CarPlane.IsWingsRotate)
		{
	
			transform.Rotate(RotateX, RotateY, RotateZ);
		
		}
		}

}
