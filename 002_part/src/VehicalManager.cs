/*
 * Picks one vehicle during Awake by using GameConstants.SelectedVehicle as an index into vehicals,
 * switches every vehicle off and then that one on, and afterwards lets callers freeze and unfreeze
 * it. Pausing makes its Rigidbody kinematic so physics stops moving it and hides its controls
 * object, and resuming undoes both.
 */
using UnityEngine;

public class VehicalManager : MonoBehaviour {
	public Vehicle[] vehicals;
	public Vehicle currentVehical;

	// Use this for initialization
	void Awake () {
		// Order matters: the selection must be stored first, because activation works on
		// currentVehical.
		setCurrentVehicleFromSelection();
		activateCurrentSelectedVehicle();
	}

	// Update is called once per frame
	void Update () {
		
	}

	void setCurrentVehicleAsPerLevel() {
		int currentLevel = PlayerPrefs.GetInt (GameConstants.keyForLevel);
		switch (currentLevel) {
		case 1:
			currentVehical = vehicals [0];
			break;
		case 2:
			currentVehical = vehicals [0];
			break;
		case 3:
			currentVehical = vehicals [0];
			break;
		case 4:
			currentVehical = vehicals [0];
			break;
		case 5:
			currentVehical = vehicals [0];
			break;
		case 6:
			currentVehical = vehicals [0];
			break;
		case 7:
			currentVehical = vehicals [1];
			break;
		case 8:
			currentVehical = vehicals [1];
			break;
		case 9:
			currentVehical = vehicals [1];
			break;
		case 10:
			currentVehical = vehicals [1];
			break;
		default:
			break;
		}
		currentVehical =vehicals[0];
	}


	void setCurrentVehicleFromSelection() {
		currentVehical = vehicals [GameConstants.SelectedVehicle];
	}

	void activateCurrentSelectedVehicle() {
		// Every vehicle is switched off first, so only the chosen one, itself an entry of this
		// array, ends up active.
		foreach (Vehicle v in vehicals) {
			v.setVehicleActive (false);
		}
		currentVehical.setVehicleActive (true);
	}

	public void PauseCurrentVehical() {
		currentVehical.VehicleObject.GetComponent<Rigidbody> ().isKinematic = true;
		currentVehical.VehicleControls.SetActive (false);
	}

	public void resumeCurrentVehical() {
		currentVehical.VehicleObject.GetComponent<Rigidbody> ().isKinematic = false;
		currentVehical.VehicleControls.SetActive (true);
	}
}
