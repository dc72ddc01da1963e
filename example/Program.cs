// The start: plays the engine's part for the scripts, and no more. Scenes builds each scene with
// only the objects that the scripts' fields name, wired as the editor would, and starts it; Main
// plays one round as a player would and prints what each job did.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the play scene's script components so that Main and the tests can reach them after
/// Scenes.Play builds the scene.
/// </summary>
public class PlayScene
{
	public VehicalManager manager;
	public SetBus bus;
	public SteeringWheelRotation wheel;
	public CameraViews[] views;
	public RemoveIceObjective[] areas;
	public SubObjectiveTrigger areaProgress;
	public ShowObjectiveCompText objectiveText;
	public failScript fail;
	public successScript success;
}

public static class Scenes
{
	/// <summary>
	/// Gathers each object made since the last Start, so that Start sends messages only to the
	/// scene being built.
	/// </summary>
	static List<GameObject> objects = new List<GameObject> ();

	static GameObject Add (string name)
	{
		GameObject go = new GameObject (name);
		objects.Add (go);
		return go;
	}

	static T Add<T> (string name) where T : Component, new ()
	{
		// The component type needs a parameterless constructor because the stub's AddComponent
		// creates it with new T().
		return Add (name).AddComponent<T> ();
	}

	// As the engine loads a scene: the objects it holds hidden go off, then Awake, OnEnable, Start.
	static void Start (params GameObject[] hidden)
	{
		// Objects turned off here skip the OnEnable loop, but they still get Awake and Start,
		// because those loops do not check activeSelf.
		foreach (GameObject go in hidden)
			go.SetActive (false);
		// Awake reaches every object before any OnEnable or Start, so a Start can rely on fields
		// that another object's Awake has set.
		foreach (GameObject go in objects)
			go.SendMessage ("Awake");
		foreach (GameObject go in objects)
			if (go.activeSelf)
				go.SendMessage ("OnEnable");
		foreach (GameObject go in objects)
			go.SendMessage ("Start");
		// Clearing the list makes the next scene start with no leftover objects.
		objects.Clear ();
	}

	// Scene 0.
	public static SelectLevel Levels ()
	{
		SelectLevel select = Add<SelectLevel> ("SelectLevel");
		select.levelButtonLockImages = new Image[10];
		for (int i = 0; i < 10; i++)
			select.levelButtonLockImages [i] = Add<Image> ("Lock " + (i + 1));
		select.lockDialouge = Add ("LockDialog");
		select.loading = Add ("Loading");
		// Both dialogs start hidden, and the tests expect SelectLevelAction to turn on exactly one
		// of them.
		Start (select.lockDialouge, select.loading);
		return select;
	}

	// Scene 1, opening on the inspector's vehicle.
	public static VehicleSelection Vehicles (int inspectorVehicle)
	{
		VehicleSelection selection = Add<VehicleSelection> ("VehicleSelection");
		// Set before Start so that the script sees the inspector value. Given 2, the tests expect
		// SelectedVehicle 2 and the camera target at Location 2.
		selection.currentVehicle = inspectorVehicle;
		selection.ac = Add<SmoothFollow> ("Camera");
		selection.vehcileLocationTransforms = new Transform[3];
		for (int i = 0; i < 3; i++)
			selection.vehcileLocationTransforms [i] = Add ("Location " + i).transform;
		selection.leftButton = Add ("Left");
		selection.rightButton = Add ("Right");
		Start ();
		return selection;
	}

	// Scene 2: three vehicles, each with two cameras and three views, and three ice areas of
	// three, two and two blocks.
	public static PlayScene Play ()
	{
		PlayScene scene = new PlayScene ();
		scene.manager = Add<VehicalManager> ("VehicalManager");
		scene.manager.vehicals = new Vehicle[3];
		scene.bus = Add<SetBus> ("Bus");
		scene.bus.mat1 = Add<MeshRenderer> ("BusBody");
		scene.bus.setmat = new Material[3];
		scene.views = new CameraViews[3];
		for (int i = 0; i < 3; i++) {
			Vehicle vehicle = scene.manager.vehicals [i] = Add<Vehicle> ("Vehicle " + i);
			// The body carries a Rigidbody so that pausing can be checked through
			// GetComponent<Rigidbody>().isKinematic.
			vehicle.VehicleObject = Add<Rigidbody> ("Body " + i).gameObject;
			vehicle.VehicleControls = Add ("Controls " + i);
			vehicle.vehicleCamera = Add<CameraSwitcher> ("CameraSwitcher " + i);
			vehicle.vehicleCamera.cameras = new [] { Add ("Camera " + i + ".0"), Add ("Camera " + i + ".1") };
			// One bus material for each vehicle index. The tests expect mat1 to end up with
			// setmat[SelectedVehicle].
			scene.bus.setmat [i] = new Material { name = "Bus material " + i };
			scene.views [i] = Add<CameraViews> ("CameraViews " + i);
			scene.views [i].thisVehicle = vehicle;
			scene.views [i].views = new Camera[3];
			for (int j = 0; j < 3; j++)
				scene.views [i].views [j] = Add<Camera> ("View " + i + "." + j);
		}
		scene.wheel = Add<SteeringWheelRotation> ("SteeringWheel");
		scene.wheel.rcccnt = Add<RCCCarControllerV2> ("CarController");
		// The wheel turns its own transform.
		scene.wheel.steeringTransform = scene.wheel.transform;
		scene.areas = new RemoveIceObjective[3];
		// Areas are built from last to first so that area i can point its next at area i + 1,
		// which already exists. Area 3 gets an empty name and a null next. For example, at i = 0
		// the area gets three blocks, nextAreaName "Area 2" and next = areas[1].
		for (int i = 2; i >= 0; i--) {
			RemoveIceObjective area = scene.areas [i] = Add<RemoveIceObjective> ("Area " + (i + 1));
			area.iceBlocks = new Collider[i == 0 ? 3 : 2];
			for (int j = 0; j < area.iceBlocks.Length; j++)
				area.iceBlocks [j] = Add<Collider> ("Ice " + (i + 1) + "." + j);
			area.nextAreaName = i < 2 ? "Area " + (i + 2) : "";
			area.next = i < 2 ? scene.areas [i + 1].gameObject : null;
		}
		scene.areaProgress = Add<SubObjectiveTrigger> ("AreaProgress");
		scene.areaProgress.areaText = Add<Text> ("AreaText");
		scene.areaProgress.areaBar = Add<Image> ("AreaBar");
		scene.objectiveText = Add<ShowObjectiveCompText> ("ObjectiveText");
		scene.objectiveText.objectiveStrip = Add ("ObjectiveStrip");
		scene.fail = Add<failScript> ("FailDialog");
		scene.fail.restart = Add<DialogButton> ("Restart");
		scene.fail.back = Add<DialogButton> ("FailBack");
		scene.fail.vmgr = scene.manager;
		scene.success = Add<successScript> ("SuccessDialog");
		scene.success.next = Add<DialogButton> ("Next");
		scene.success.back = Add<DialogButton> ("SuccessBack");
		scene.success.vmgr = scene.manager;
		// The strip and both dialogs start hidden. Main and the tests later show a dialog with
		// SetActive(true), which sends OnEnable.
		Start (scene.objectiveText.objectiveStrip, scene.fail.gameObject, scene.success.gameObject);
		return scene;
	}
}

public static class Program
{
	static void Say (string line)
	{
		Console.WriteLine ("> " + line);
	}

	/// <summary>
	/// Builds one character per lock image, L when shown and - when hidden. With three levels open,
	/// the tests expect ---LLLLLLL.
	/// </summary>
	static string Locks (SelectLevel select)
	{
		string locks = "";
		foreach (Image image in select.levelButtonLockImages)
			locks += image.gameObject.activeSelf ? "L" : "-";
		return locks;
	}

	/// <summary>
	/// Each call builds a fresh play scene, as a reload would, and reports the current vehicle and
	/// the bus material.
	/// </summary>
	static PlayScene PlayLevel ()
	{
		Say ("scene " + Application.loadedLevel + ", level " + GameConstants.selectedLevelNumber);
		PlayScene play = Scenes.Play ();
		Vehicle vehicle = play.manager.currentVehical;
		Say (vehicle.gameObject.name + " on: " + vehicle.VehicleObject.activeSelf + "; bus: " + play.bus.mat1.material.name);
		return play;
	}

	public static void Main ()
	{
		SelectLevel select = Scenes.Levels ();
		Say ("level selection, locks " + Locks (select));
		select.SelectLevelAction (2);
		Say ("level 2 refused, lock dialog shown: " + select.lockDialouge.activeSelf);
		select.SelectLevelAction (1);
		Say ("level 1 chosen, loading shown: " + select.loading.activeSelf + ", scene " + Application.loadedLevel);

		// Starts at vehicle 0. With the clamped stepping that the tests expect, the presses go 0 →
		// 1 → 2 → 1.
		VehicleSelection selection = Scenes.Vehicles (0);
		selection.RightButton ();
		selection.RightButton ();
		selection.LeftButton ();
		Say ("vehicle " + GameConstants.SelectedVehicle + " chosen, camera on " + selection.ac.target.gameObject.name);

		// LoadLevel only records 2; PlayLevel then builds the scene in the engine's place.
		Application.LoadLevel (2);
		PlayScene play = PlayLevel ();
		play.wheel.rcccnt.steerInput = 0.5f;
		// A steer input of 0.5 gives a yaw of 90 in the tests.
		play.wheel.gameObject.SendMessage ("Update");
		Say ("steer input 0.5, wheel yaw " + play.wheel.steeringTransform.localEulerAngles.y);
		CameraSwitcher cameras = play.manager.currentVehical.vehicleCamera;
		// A null sender, as in the tests.
		cameras.switchCamera (null);
		Say ("cameras switched, " + cameras.cameras [1].name + " on: " + cameras.cameras [1].activeSelf);
		foreach (Collider ice in play.areas [0].iceBlocks) {
			// Sends each Area 1 block as the engine would on contact. The tests expect the bar at
			// 2/3 after the first block and back at 1 once the area is clear.
			play.areas [0].gameObject.SendMessage ("OnTriggerEnter", ice);
			Say (ice.gameObject.name + " removed, bar " + play.areaProgress.areaBar.rectTransform.localScale.x);
		}
		Say ("strip shown: " + play.objectiveText.objectiveStrip.activeSelf + ", next area: " + play.areaProgress.areaText.text);

		// The level's own logic, not in these scripts, shows the dialogs.
		play.fail.gameObject.SetActive (true);
		// The tests expect Restart to load scene 2 and Back to load scene 1.
		play.fail.restart.gameObject.SendMessage ("OnMouseDown");
		Say ("failed, restart: scene " + Application.loadedLevel);

		play = PlayLevel ();
		// The tests expect a win to raise UnlockedLevelNumber only when the level played is the
		// highest one unlocked.
		play.success.gameObject.SetActive (true);
		Say ("level won, unlocked: " + GameConstants.UnlockedLevelNumber);
		// The tests expect Next to add one to the selected level, save it under keyForLevel and
		// load scene 2, wrapping from level 10 back to 1.
		play.success.next.gameObject.SendMessage ("OnMouseDown");
		Say ("next: level " + GameConstants.selectedLevelNumber + ", scene " + Application.loadedLevel);

		play = PlayLevel ();
		play.success.gameObject.SetActive (true);
		// The tests expect Back to return to scene 0.
		play.success.back.gameObject.SendMessage ("OnMouseDown");
		Say ("level won, back: scene " + Application.loadedLevel);

		// A fresh selection scene, whose locks reflect the unlock level as saved now.
		select = Scenes.Levels ();
		Say ("level selection, locks " + Locks (select));
	}
}
