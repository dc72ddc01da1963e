using UnityEngine;

public class SetBus : MonoBehaviour {
	public MeshRenderer mat1;
	public  Material[] setmat;
	// Use this for initialization
	void OnEnable () {
		Debug.Log ("Setting Bus Mat: " +GameConstants.SelectedVehicle);
		// setmat needs an entry for every SelectedVehicle index used here.
		mat1.material = setmat[GameConstants.SelectedVehicle];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
