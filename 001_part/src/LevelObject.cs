/*
 * Base for level scripts. A subclass calls ObjectiveTriggered or ObjectiveComplete to raise a
 * static event with its own object as the argument. Because the events are static, a listener
 * hears every instance. With no listeners, nothing is raised.
 */
using UnityEngine;

public class LevelObject : MonoBehaviour {
	public delegate void ObjectiveHandler (GameObject objective);
	public static event ObjectiveHandler Objective_triggered;
	public static event ObjectiveHandler Objective_Complete;

	protected void ObjectiveTriggered () {
		if (Objective_triggered != null) {
			Objective_triggered (gameObject);
		}
	}

	protected void ObjectiveComplete () {
		if (Objective_Complete != null) {
			Objective_Complete (gameObject);
		}
	}
}
