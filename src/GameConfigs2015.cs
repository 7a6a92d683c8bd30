using UnityEngine;

public class GameConfigs2015 : MonoBehaviour {

	// The Facebook share of the game's link.
	public static void shareNew () {
		Application.OpenURL ("https://www.facebook.com/sharer/sharer.php?u=" + System.Uri.EscapeDataString ("http://share.example/tsm/fb/"));
	}
}
