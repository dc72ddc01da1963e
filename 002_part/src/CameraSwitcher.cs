/*
 * Keeps one camera object active at a time, stepping through the cameras array on each
 * switchCamera call and wrapping to the first; setActive shows or hides all at once.
 */
using UnityEngine;
public class CameraSwitcher : MonoBehaviour {
   public GameObject[] cameras;
	
	int currentIndex;
	
	void Start () {
	}
	void Update () {
		
	}
	
	public void setActive(bool active) {
		foreach(var cam in cameras) {
			cam.SetActive(active);
		}
	}
	public void switchCamera(GameObject obj) {
		Debug.Log("Camera Switcher Hit, cameras.length:" + cameras.Length);
		for(int i = 0; i<cameras.Length; i++)
		{
			cameras[i].SetActive(false);
		}

		// The index starts at 0, so the first switch shows camera 1; with three cameras it goes 1,
		// 2, then 3 fails the bound check and wraps to 0.
		currentIndex++;
		Debug.Log("CurrentIndexCamera" + currentIndex);
        if (currentIndex < cameras.Length)
        {
            cameras[currentIndex].SetActive(true);
        }
        else
        {
            currentIndex = 0;
            cameras[currentIndex].SetActive(true);
        }
	}
	void OnDisable(){
	}
}
