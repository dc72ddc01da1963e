using UnityEngine;

public class SteeringWheelRotation : MonoBehaviour {

	public RCCCarControllerV2 rcccnt;
	public Transform steeringTransform;

	public float steerAngle=180f;
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update ()   {
		// Yaw is steerAngle times steerInput, so input 0.5 at 180 gives 90 degrees.
		steeringTransform.localEulerAngles= new Vector3(0, steerAngle*rcccnt.steerInput, 0);
	}
}
