/*
 * Cycles through a set of cameras, keeping at most one active, and only while the assigned vehicle
 * is active.
 */
using UnityEngine;

public class CameraViews : MonoBehaviour {

	public Camera[] views;
	private int currentCameraIndex;
	public Vehicle thisVehicle; 

	// Use this for initialization
	void Start () {
		setCurrentCameraActive ();

	}

	public void Change() 
	{
		
		currentCameraIndex++;
		// After the last camera, the index wraps to the first.
		if (currentCameraIndex == views.Length) 
		{
			currentCameraIndex=0;
		}

		setCurrentCameraActive ();
	}

	void setCurrentCameraActive()
	{		
		foreach(Camera cmr in views)
		{
				cmr.gameObject.SetActive(false);
		}
		if (thisVehicle && thisVehicle.isActive) 
		{			
			views [currentCameraIndex].gameObject.SetActive (true);
		}
	}

}
