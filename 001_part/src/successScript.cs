/*
 * Success dialog that pauses the vehicle and, when the finished level was the newest unlocked one,
 * unlocks and saves the next level. It then shows ads and offers actions for the next level or a
 * return to scene 0.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class successScript : MonoBehaviour {
	public DialogButton next;
	public DialogButton back;
	public VehicalManager vmgr;
	private int currentLevel=1;

	// Use this for initialization
	void Start () {
		if (next) {
			next.TouchDown_Click_Event += nextLevel;
		}

		if (back) {
			back.TouchDown_Click_Event += backAction;
		}       
	} 
	void OnEnable ()
	{
		vmgr.PauseCurrentVehical ();
		currentLevel=GameConstants.selectedLevelNumber;
		// Replaying an older level unlocks nothing; finishing level 3 with 3 unlocked saves 4.
		if (currentLevel == GameConstants.UnlockedLevelNumber) 
		{
			GameConstants.UnlockedLevelNumber++;
			PlayerPrefs.SetInt (GameConstants.keyForUnlockLevel, currentLevel + 1);
			PlayerPrefs.Save ();
		}

		AdNetwork.showAdMob ();

		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}

	// Update is called once per frame
	void Update () {

	}
	public  void nextLevel(GameObject sender) {
		int levelNumber = GameConstants.selectedLevelNumber+1;
		// The level wraps after 10, so 10 becomes 1.
		if (levelNumber > 10) 
		{
			levelNumber=1;
		}
		GameConstants.selectedLevelNumber=levelNumber;
		// Stores the chosen level under a separate key before scene 2 loads.
		PlayerPrefs.SetInt (GameConstants.keyForLevel, levelNumber);
		PlayerPrefs.Save ();
		Application.LoadLevel (2);
	}
	
	void backAction(GameObject sender) {
		Application.LoadLevel (0);
	}
}
