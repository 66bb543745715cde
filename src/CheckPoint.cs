/*
 * Shows only the stored level's checkpoint group and reveals its checkpoints one at a time. Start
 * must run first, since ShowPoints fills point_objs, which ShowNextPoint then steps through.
 */
using UnityEngine;
using System.Collections.Generic;

public class CheckPoint : MonoBehaviour {

	public List<Transform> Points;
	public Transform[] point_objs;
	public Transform[] Level;
	private int PointNumber;
	public int PP;
	// Use this for initialization
	void Start (){
		PointNumber = 2;
		PP=PlayerPrefs.GetInt("Level");

		ShowPoints();
	}
	
	void ShowPoints (){

		foreach(Transform a in Level)
		{
			a.gameObject.SetActive(false);
		}

		// The stored level is 1-based, so a stored 0 gives -1.
		PP--;
		Level[PP].gameObject.SetActive(true);



		point_objs = Level[PP].GetComponentsInChildren<Transform>();

		Points = new List<Transform>();
		foreach (Transform go in point_objs)
		{
			if(go != transform)
			{
				point_objs = Level[PP].GetComponentsInChildren<Transform>();
				Points.Add(go);
			}
		}
		
		

		foreach (Transform go in Points)
		{
			go.gameObject.SetActive(false);
		}

		// GetComponentsInChildren lists the group root first, so this shows the root and the next
		// two entries. PointNumber starts at 2, so the first ShowNextPoint reveals index 3.
		point_objs[0].gameObject.SetActive(true);
		point_objs[1].gameObject.SetActive(true);
		point_objs[2].gameObject.SetActive(true);
	}
	
	public void ShowNextPoint()
	{
		PointNumber++;
		
		// Once past the last entry, further calls do nothing.
		if(PointNumber<point_objs.Length)
		{
			point_objs[PointNumber].gameObject.SetActive(true);
			
		}else
		{
			return;
		}
		
	}
}
