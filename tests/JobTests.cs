// One test a job, each through the scenes that the start builds and driven as the engine and the
// player would. The scripts keep static state, so the tests run one at a time and set what they read.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Static state (GameConstants, PlayerPrefs, Application.loadedLevel) carries over from one test to
/// the next, so each test sets what it reads before it builds a scene.
/// </summary>
public class JobTests
{
	static PlayScene Play (int selectedVehicle)
	{
		// Set before Scenes.Play because the scene's Start reads it.
		GameConstants.SelectedVehicle = selectedVehicle;
		return Scenes.Play ();
	}

	static void Touch (DialogButton button)
	{
		// Does what the engine does on a click: DialogButton raises its event with its own object.
		button.gameObject.SendMessage ("OnMouseDown");
	}

	// Shows a dialog and returns what the ad services were asked for.
	static string Show (MonoBehaviour dialog)
	{
		// The ad stubs report by writing lines, so the console is captured only while the dialog
		// turns on and is restored before the result is returned.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		// SetActive(true) sends OnEnable, and that is where the dialog does its work.
		dialog.gameObject.SetActive (true);
		Console.SetOut (console);
		return output.ToString ();
	}

	[Fact]
	public void LevelSelectionLocksLevelsAboveTheSavedOneAndOpensOnlyUnlockedOnes ()
	{
		PlayerPrefs.SetInt (GameConstants.keyForUnlockLevel, 3);
		Application.LoadLevel (0);
		SelectLevel select = Scenes.Levels ();
		// Range(1, 10) gives the levels 1 to 10, so with 3 unlocked the expected locks are false,
		// false, false, then seven true.
		Assert.Equal (Enumerable.Range (1, 10).Select (level => level > 3), select.levelButtonLockImages.Select (image => image.gameObject.activeSelf));
		// Level 4 is above the saved 3, so only the lock dialog shows and the scene stays at 0.
		select.SelectLevelAction (4);
		Assert.True (select.lockDialouge.activeSelf);
		Assert.False (select.loading.activeSelf);
		Assert.Equal (0, Application.loadedLevel);
		// Level 3 is the highest open level, so loading shows and scene 1 is asked for.
		select.SelectLevelAction (3);
		Assert.True (select.loading.activeSelf);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void VehicleSelectionStepsWithinTheListAndPublishesTheChoice ()
	{
		Application.LoadLevel (1);
		VehicleSelection selection = Scenes.Vehicles (2);
		Assert.Equal (2, GameConstants.SelectedVehicle);
		Assert.Same (selection.vehcileLocationTransforms [2], selection.ac.target);
		// Vehicle 2 is the last of three, so only the left button is on.
		Assert.True (selection.leftButton.activeSelf);
		Assert.False (selection.rightButton.activeSelf);
		// A right press at the last vehicle stays at 2. The three left presses go 1, 0, 0, so the
		// selection stops at the first vehicle.
		selection.RightButton ();
		Assert.Equal (2, selection.currentVehicle);
		selection.LeftButton ();
		selection.LeftButton ();
		selection.LeftButton ();
		Assert.Equal (0, GameConstants.SelectedVehicle);
		Assert.Same (selection.vehcileLocationTransforms [0], selection.ac.target);
		Assert.False (selection.leftButton.activeSelf);
		Assert.True (selection.rightButton.activeSelf);
		selection.BackButton ();
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void PlayStartTurnsOnOnlyTheChosenVehicleAndGivesTheBusItsMaterial ()
	{
		// Only vehicle 1 and its two cameras should end up on.
		PlayScene play = Play (1);
		Assert.Same (play.manager.vehicals [1], play.manager.currentVehical);
		foreach (Vehicle vehicle in play.manager.vehicals) {
			bool chosen = vehicle == play.manager.vehicals [1];
			Assert.Equal (chosen, vehicle.VehicleObject.activeSelf);
			Assert.Equal (chosen, vehicle.VehicleControls.activeSelf);
			Assert.All (vehicle.vehicleCamera.cameras, camera => Assert.Equal (chosen, camera.activeSelf));
		}
		Assert.Same (play.bus.setmat [1], play.bus.mat1.material);
	}

	[Fact]
	public void SteeringWheelYawIsSteerAngleTimesSteerInputEachUpdate ()
	{
		SteeringWheelRotation wheel = Play (0).wheel;
		wheel.rcccnt.steerInput = 0.5f;
		wheel.gameObject.SendMessage ("Update");
		// 0.5 gives 90 and -1 gives -180, so the yaw is 180 × steerInput, set on each Update
		// rather than added to (adding would give -90).
		Assert.Equal (90f, wheel.steeringTransform.localEulerAngles.y);
		wheel.rcccnt.steerInput = -1f;
		wheel.gameObject.SendMessage ("Update");
		Assert.Equal (-180f, wheel.steeringTransform.localEulerAngles.y);
	}

	[Fact]
	public void CamerasCycleOneOnAndViewsShowOnlyForTheActiveVehicle ()
	{
		PlayScene play = Play (0);
		CameraSwitcher switcher = play.manager.currentVehical.vehicleCamera;
		// With two cameras, one switch turns camera 1 on and a second switch wraps back to camera
		// 0.
		switcher.switchCamera (null);
		Assert.Equal (new [] { false, true }, switcher.cameras.Select (camera => camera.activeSelf));
		switcher.switchCamera (null);
		Assert.Equal (new [] { true, false }, switcher.cameras.Select (camera => camera.activeSelf));
		CameraViews views = play.views [0];
		// One Change shows view 1; two more wrap to view 0.
		views.Change ();
		Assert.Equal (new [] { false, true, false }, views.views.Select (view => view.gameObject.activeSelf));
		views.Change ();
		views.Change ();
		Assert.Equal (new [] { true, false, false }, views.views.Select (view => view.gameObject.activeSelf));
		// Vehicle 1 is not the current vehicle, so its views stay off.
		play.views [1].Change ();
		Assert.All (play.views [1].views, view => Assert.False (view.gameObject.activeSelf));
	}

	[Fact]
	public void IceBlocksShrinkTheAreaBarAndAClearedAreaShowsTheNextArea ()
	{
		PlayScene play = Play (0);
		RemoveIceObjective area = play.areas [0];
		Transform bar = play.areaProgress.areaBar.rectTransform;
		// A block from Area 2 is ignored here, and the same block sent twice counts only once.
		area.gameObject.SendMessage ("OnTriggerEnter", play.areas [1].iceBlocks [0]);
		area.gameObject.SendMessage ("OnTriggerEnter", area.iceBlocks [0]);
		area.gameObject.SendMessage ("OnTriggerEnter", area.iceBlocks [0]);
		Assert.False (area.iceBlocks [0].gameObject.activeSelf);
		Assert.True (play.areas [1].iceBlocks [0].gameObject.activeSelf);
		Assert.Equal (2, area.NumberOFBlockToRemove);
		// Two of the three blocks remain, so the bar scale is 2/3.
		Assert.Equal (2f / 3, bar.localScale.x);
		Assert.False (play.objectiveText.objectiveStrip.activeSelf);
		area.gameObject.SendMessage ("OnTriggerEnter", area.iceBlocks [1]);
		area.gameObject.SendMessage ("OnTriggerEnter", area.iceBlocks [2]);
		// Clearing the area shows the strip, names the next area and resets the bar to 1.
		Assert.True (play.objectiveText.objectiveStrip.activeSelf);
		Assert.Equal ("Area 2", play.areaProgress.areaText.text);
		Assert.Equal (1f, bar.localScale.x);
	}

	[Fact]
	public void FailDialogPausesTheVehicleAsksForAdsAndRestartsOrGoesBack ()
	{
		PlayScene play = Play (2);
		// Showing the fail dialog should pause vehicle 2 and ask for an interstitial and a Unity
		// ad.
		string ads = Show (play.fail);
		Assert.False (play.manager.vehicals [2].VehicleControls.activeSelf);
		Assert.Contains ("interstitial", ads);
		Assert.Contains ("Advertisement", ads);
		Touch (play.fail.back);
		// Back loads scene 1 and Restart loads scene 2.
		Assert.Equal (1, Application.loadedLevel);
		Touch (play.fail.restart);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void SuccessDialogUnlocksTheNextLevelOnlyAfterTheHighestOneAndNextStartsIt ()
	{
		PlayerPrefs.SetInt (GameConstants.keyForUnlockLevel, 3);
		// Level 2 is below the saved 3, so winning it must leave the unlocked level at 3.
		Scenes.Levels ().SelectLevelAction (2);
		PlayScene play = Play (0);
		string ads = Show (play.success);
		Assert.False (play.manager.vehicals [0].VehicleControls.activeSelf);
		Assert.Contains ("banner", ads);
		Assert.Equal (3, GameConstants.UnlockedLevelNumber);
		// Level 3 is the highest open level, so winning it raises the unlocked level to 4 and
		// saves it.
		Scenes.Levels ().SelectLevelAction (3);
		play = Play (0);
		Show (play.success);
		Assert.Equal (4, GameConstants.UnlockedLevelNumber);
		Assert.Equal (4, PlayerPrefs.GetInt (GameConstants.keyForUnlockLevel));
		Touch (play.success.back);
		Assert.Equal (0, Application.loadedLevel);
		// Next moves to level 4, saves it and loads scene 2.
		Touch (play.success.next);
		Assert.Equal (4, GameConstants.selectedLevelNumber);
		Assert.Equal (4, PlayerPrefs.GetInt (GameConstants.keyForLevel));
		Assert.Equal (2, Application.loadedLevel);
		// From level 10, Next wraps to level 1.
		GameConstants.selectedLevelNumber = 10;
		Touch (play.success.next);
		Assert.Equal (1, GameConstants.selectedLevelNumber);
	}

	[Fact]
	public void PauseFreezesTheVehicleAndResumeGivesBackItsControls ()
	{
		PlayScene play = Play (1);
		Vehicle vehicle = play.manager.currentVehical;
		// Pausing makes the body kinematic and turns the controls off, and resuming reverses both.
		play.manager.PauseCurrentVehical ();
		Assert.True (vehicle.VehicleObject.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (vehicle.VehicleControls.activeSelf);
		play.manager.resumeCurrentVehical ();
		Assert.False (vehicle.VehicleObject.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (vehicle.VehicleControls.activeSelf);
	}
}
