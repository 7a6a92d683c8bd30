using UnityEngine;

/// <summary>
/// The main menu.
/// </summary>
public class MenuGUI_FT : MonoBehaviour {

	public static MenuGUI_FT myScript;
	public static bool Sound = true;

	// The menu screen showing ("sett", "store"), set by its scene.
	public string IamIn;

	void Start () {
		myScript = this;
	}
}
