/*
 * Lets the player step through vehicles placed at preset locations, pointing the follow camera at
 * the current one and storing its index as the selected vehicle. The arrow buttons are hidden at
 * either end of the list.
 */
using UnityEngine;

public class VehicleSelection : MonoBehaviour 
{
	public SmoothFollow ac;
	public int currentVehicle;
	public Transform[] vehcileLocationTransforms;	
	public GameObject leftButton;
	public GameObject rightButton;
// Use this for initialization
	void Start () 
	{
		// Publishes the starting index right away, so a selection exists even if no button is
		// pressed.
		GameConstants.SelectedVehicle=currentVehicle;
		SetButtonsActive();
		setAutoCamTarget();
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void setAutoCamTarget()
	{
		ac.target = GetCurrentVehicleLocationTransform();
	}
	
	Transform GetCurrentVehicleLocationTransform()
	{
		return vehcileLocationTransforms[currentVehicle];
	}
	
	void SetButtonsActive()
	{
		if (currentVehicle > 0) 
		{
			leftButton.SetActive(true);
		} 
		else 
		{
			leftButton.SetActive(false);
		}
		// The right button shows only when a further location exists; with 4 locations it hides at
		// index 3.
		if (currentVehicle < vehcileLocationTransforms.Length - 1) 
		{		
			rightButton.SetActive(true);
		} 
		else 
		{	
			rightButton.SetActive(false);
		}
	}
	
	public void LeftButton()
	{
		if (currentVehicle > 0) 
		{
			currentVehicle--;
			setAutoCamTarget();
			SetButtonsActive();
			SelectVehicle();
		}
	}
	public void RightButton()
	{
		if (currentVehicle < vehcileLocationTransforms.Length - 1)
		{
			currentVehicle++;
			setAutoCamTarget();
			SetButtonsActive();
			SelectVehicle();
		}
	}
	
	public void SelectVehicle()
	{
		//show details of the selected vehicle
		GameConstants.SelectedVehicle=currentVehicle;
		Debug.Log("Selected Vehicle:" + GameConstants.SelectedVehicle);
	}
	
	public void BackButton()
	{
		Application.LoadLevel(0);
	}
}
