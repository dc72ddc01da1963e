/*
 * Failure dialog that pauses the vehicle and shows ads when enabled, then loads scene 2 to retry
 * or scene 1 to go back.
 */
using UnityEngine;
using UnityEngine.Advertisements;



public class failScript : MonoBehaviour
{
	public DialogButton restart;
	public DialogButton back;
	public VehicalManager vmgr;

	// Use this for initialization
	void Start ()
	{
		// Either button may be unassigned, so handlers are attached only to the buttons that are
		// present.
		if (restart) {
			restart.TouchDown_Click_Event += restartAction;
		}
		if (back) {
			back.TouchDown_Click_Event += backAction;
		}       
	}

	void OnEnable ()
	{
		vmgr.PauseCurrentVehical ();
		AdNetwork.showAdMobInterstitial();
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	void restartAction (GameObject sender)
	{
		Application.LoadLevel (2);
	}

	void backAction (GameObject sender)
	{
		Application.LoadLevel (1);
	}

}
