/*
 * Holds one vehicle's body, controls object and camera, switches all three on or off together, and
 * records that state in isActive.
 */
using UnityEngine;

public class Vehicle : MonoBehaviour {
	public bool isActive;
	public GameObject VehicleObject;
	public GameObject VehicleControls;
	public CameraSwitcher vehicleCamera;

	/// <summary>
	/// True shows all three parts and false hides them.
	/// </summary>
	public void setVehicleActive(bool active) {
		isActive = active;
		if (isActive) {
			activateVehicle ();
		} else {
			deactivateVehicle ();
		}

	}

	void activateVehicle() {
		VehicleControls.SetActive (true); 
		VehicleObject.SetActive(true);
		vehicleCamera.setActive(true);
	}

	void deactivateVehicle() {
		VehicleControls.SetActive (false); 
		VehicleObject.SetActive(false); 
		vehicleCamera.setActive(false);
	}

}
