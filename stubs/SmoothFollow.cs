// Stand-in for the camera follow script: only the target that the scripts set.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
}
