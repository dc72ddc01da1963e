/*
 * Passes a mouse press on this object on to any TouchDown_Click_Event listeners, with the object
 * itself as the sender.
 */
using UnityEngine;

public class DialogButton : MonoBehaviour {
	public delegate void TouchDownHandler (GameObject sender);
	public event TouchDownHandler TouchDown_Click_Event;

	void OnMouseDown () {
		if (TouchDown_Click_Event != null) {
			TouchDown_Click_Event (gameObject);
		}
	}
}
