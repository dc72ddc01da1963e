/*
 * Marks level buttons as locked or unlocked from the saved unlock count. Picking a level either
 * shows the lock dialog or loads scene 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class SelectLevel : MonoBehaviour
{
	public Button[] levelButtons;
	public Image[] levelButtonLockImages;
	public GameObject lockDialouge;
	public GameObject loading;
	public GameObject nextOjectToEnable;
	// Use this for initialization
	void Start ()
	{
			
		// Defaults to 1 when nothing is saved, so on first run only the first lock image is
		// hidden.
		GameConstants.UnlockedLevelNumber=PlayerPrefs.GetInt (GameConstants.keyForUnlockLevel,1);
		UpdateGraphics ();	
	}
	void UpdateGraphics()
	{
		// Lock image i belongs to level i+1, so with 3 unlocked, images 0 to 2 are hidden.
		for(int i=0;i<levelButtonLockImages.Length;i++)
			if (i<GameConstants.UnlockedLevelNumber) 
			{
				levelButtonLockImages[i].gameObject.SetActive(false);
			}
			else
			{
				levelButtonLockImages[i].gameObject.SetActive(true);
			}
	}
	public void SelectLevelAction (int level)
	{	GameConstants.selectedLevelNumber=level;
		UpdateGraphics ();
		Debug.Log ("Select Level:"+level);
		if (level > GameConstants.UnlockedLevelNumber) {
			lockDialouge.SetActive (true);
		} else {
			loading.SetActive(true);
			Application.LoadLevel(1);
		}
	}
	
}
