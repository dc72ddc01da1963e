/// <summary>
/// Static values shared by every scene: the unlocked level, the chosen level, the chosen vehicle
/// and two save-key names.
/// </summary>
public class GameConstants {
	public static int UnlockedLevelNumber = 1;
	public static int selectedLevelNumber = 1;
	public static int SelectedVehicle;
	public static string keyForUnlockLevel = "UnlockedLevel";
	public static string keyForLevel = "Level";
}
