/*
 * Shows the objective strip when any level object reports completion, as long as the flag is on.
 */
using UnityEngine;

public class ShowObjectiveCompText : MonoBehaviour {

    public GameObject objectiveStrip;
    public bool StribEnabled = true;

    void OnEnable()
    {
        // The handler is attached only while enabled, so completions that happen while disabled
        // are ignored.
        LevelObject.Objective_Complete += showObjectiveComplete;
    }

    void OnDisable()
    {
        LevelObject.Objective_Complete -= showObjectiveComplete;
    }

	// Use this for initialization
	void Start () {
	
	}

    void showObjectiveComplete(GameObject objective)
    {
        if (objectiveStrip && StribEnabled)
        {
            objectiveStrip.SetActive(true);
        }
    }
	
}
