/// <summary>
/// The PlayerPrefs key names.
/// </summary>
public class gameEnum {

	/// <summary>
	/// Each key's text equals its constant's name, so the identifier and the stored PlayerPrefs key
	/// read the same.
	/// </summary>
	public const string Score = "Score";
	/// <summary>
	/// Read with GetInt as a count: the tests expect 5 after finishing level 4, and 12 after buying
	/// levels.
	/// </summary>
	public const string LevelsUnlocked = "LevelsUnlocked";
	/// <summary>
	/// The four truck keys hold the string "true" once unlocked; the tests check them with
	/// GetString.
	/// </summary>
	public const string Truck2UnLocked = "Truck2UnLocked";
	public const string Truck3UnLocked = "Truck3UnLocked";
	public const string Truck4UnLocked = "Truck4UnLocked";
	public const string Truck5UnLocked = "Truck5UnLocked";
	public const string NoAds = "NoAds";
	/// <summary>
	/// A level's best time is split over two int keys, minutes in this group and seconds in the
	/// next; an unset key reads 0 through GetInt.
	/// </summary>
	public const string bestLevel1Min = "bestLevel1Min";
	public const string bestLevel2Min = "bestLevel2Min";
	public const string bestLevel3Min = "bestLevel3Min";
	public const string bestLevel4Min = "bestLevel4Min";
	public const string bestLevel5Min = "bestLevel5Min";
	public const string bestLevel6Min = "bestLevel6Min";
	public const string bestLevel7Min = "bestLevel7Min";
	public const string bestLevel8Min = "bestLevel8Min";
	public const string bestLevel9Min = "bestLevel9Min";
	public const string bestLevel10Min = "bestLevel10Min";
	public const string bestLevel11Min = "bestLevel11Min";
	public const string bestLevel12Min = "bestLevel12Min";
	/// <summary>
	/// The seconds half of each best time; the tests compare minutes first, then these.
	/// </summary>
	public const string bestLevel1Sec = "bestLevel1Sec";
	public const string bestLevel2Sec = "bestLevel2Sec";
	public const string bestLevel3Sec = "bestLevel3Sec";
	public const string bestLevel4Sec = "bestLevel4Sec";
	public const string bestLevel5Sec = "bestLevel5Sec";
	public const string bestLevel6Sec = "bestLevel6Sec";
	public const string bestLevel7Sec = "bestLevel7Sec";
	public const string bestLevel8Sec = "bestLevel8Sec";
	public const string bestLevel9Sec = "bestLevel9Sec";
	public const string bestLevel10Sec = "bestLevel10Sec";
	public const string bestLevel11Sec = "bestLevel11Sec";
	public const string bestLevel12Sec = "bestLevel12Sec";
}
