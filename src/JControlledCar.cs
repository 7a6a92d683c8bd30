using UnityEngine;

/// <summary>
/// The train's state that the screens read.
/// </summary>
public class JControlledCar : MonoBehaviour {

	public static int currentlevel;
	public static float timeseconds;
	public static bool Is_PlayGUI;
	public static bool ispaused;
}
