using UnityEngine;

/// <summary>
/// The Loading scene: loads the level that the screen before named in levelName.
/// </summary>
public class Loading : MonoBehaviour {

	public static string levelName;

	void Start () {
		Application.LoadLevel (levelName);
	}
}
