/*
 * Carries the game's outward actions: runActions asks the ad network for an advert on a named
 * page, and the other methods hand more-games or share addresses to Application.OpenURL, escaping
 * the shared text. Start publishes the instance through mee.
 */
using UnityEngine;

/// <summary>
/// Adverts, more games and sharing.
/// </summary>
public class gameConfigs : MonoBehaviour {

	public static gameConfigs mee;
	public static string LEVELCOMPLETE_page = "LevelComplete";
	// PlayerPrefs key: "true" once no-ads is bought.
	public static string NoAdsDone = "NoAdsDone";

	void Start () {
		mee = this;
	}

	public void runActions (string page) {
		// Any stored value but "true", including the empty string of an unset key, lets the advert
		// through.
		if (PlayerPrefs.GetString (NoAdsDone) != "true") {
			AdNetwork.showAd (page);
		}
	}

	public static void moreGames () {
		Application.OpenURL ("http://share.example/tsm/mg/");
	}

	public void shareFBMessenger (string text) {
		Application.OpenURL ("fb-messenger://share?link=" + System.Uri.EscapeDataString (text));
	}

	public void shareTwitter (string text) {
		Application.OpenURL ("https://twitter.com/intent/tweet?text=" + System.Uri.EscapeDataString (text));
	}

	public void shareWhatsapp (string text) {
		Application.OpenURL ("whatsapp://send?text=" + System.Uri.EscapeDataString (text));
	}
}
