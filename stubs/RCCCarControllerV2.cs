// Stand-in for the car controller asset: only the steering input that the scripts read.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public float steerInput;
}
