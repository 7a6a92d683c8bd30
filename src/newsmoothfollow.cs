using UnityEngine;

/// <summary>
/// The run's clock as shown.
/// </summary>
public class newsmoothfollow : MonoBehaviour {

	public static int displayMinutes;
	public static int displaySeconds;
}
