/*
 * Lets the player drag this object with the left mouse button; the mouse-down coroutine moves it
 * every frame to follow the cursor at its starting depth from the main camera.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("Scripts/DragTransform")]
public class DragTransform : MonoBehaviour {
	protected IEnumerator OnMouseDown()
	{
		// Keep track of the mouse position in world space
 	   Vector3 screenSpace = Camera.main.WorldToScreenPoint(transform.position);
	
	    // The grab offset keeps the clicked point under the cursor instead of snapping the
	    // object's centre to it.
	    Vector3 offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));
	
	    while (Input.GetMouseButton(0))
	    {
	    Vector3 curScreenSpace = new Vector3 (Input.mousePosition.x,Input.mousePosition.y, screenSpace.z);
	
	    Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenSpace) + offset;
	    transform.position  = curPosition;
	
	    yield return 1;
	    }
	}
}
