using UnityEngine;

/// <summary>
/// The chosen level, which the level-complete screen moves on or replays.
/// </summary>
public class selectlevel : MonoBehaviour {

	public static int CurrentLevelNew = 1;
	public static string myLevelname = "LEVEL1";
	public static int goodscount;
	public static float MaximumTime;

	// Goods to deliver and time allowed for each of the 12 levels. Plain values: the level design
	// is not in the first commit.
	public static int[] maxgoods = {1,2,3,4,5,6,7,8,9,10,11,12};
	public static float[] MaximumTimeArray = {180,200,220,240,260,280,300,320,340,360,380,400};
}
