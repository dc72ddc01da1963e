/*
 * Counts down the listed ice blocks as each enters this trigger, hiding it and reporting progress,
 * then reports completion once every listed block has entered.
 */
using UnityEngine;

public class RemoveIceObjective : LevelObject {
	public Collider[] iceBlocks;
	public string nextAreaName;
	public GameObject next;
	public int TotalBlocks;
	public int NumberOFBlockToRemove;

	void Awake () {
		TotalBlocks = iceBlocks.Length;
		NumberOFBlockToRemove = TotalBlocks;
	}

	// Only an ice block of this area that is still there counts.
	void OnTriggerEnter (Collider other) {
		if (System.Array.IndexOf (iceBlocks, other) < 0 || !other.gameObject.activeSelf) {
			return;
		}
		// Hiding the block makes the activeSelf check above reject it later, so each block is
		// counted once.
		other.gameObject.SetActive (false);
		NumberOFBlockToRemove--;
		ObjectiveTriggered ();
		if (NumberOFBlockToRemove == 0) {
			ObjectiveComplete ();
		}
	}
}
