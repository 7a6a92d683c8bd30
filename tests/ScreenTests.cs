using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from a fresh engine and prefs, with the statics as the game starts them, and
// drives the screens as the example builds them.
public abstract class ScreenTest : IDisposable
{
	protected const string NoAdsSku = "com.integer.trainsimmania.noads";
	protected const string LevelsSku = "com.integer.trainsimmania.unlockalllevels";
	protected const string TrucksSku = "com.integer.trainsimmania.unlockalltrainsandlevels";

	StringWriter output = new StringWriter ();
	/// <summary>
	/// The console in place before the test, put back by Dispose.
	/// </summary>
	TextWriter console = Console.Out;

	protected ScreenTest ()
	{
		// Unset, so Application.platform gives the desktop player unless a test sets the variable
		// itself.
		Environment.SetEnvironmentVariable ("UNITY_PLATFORM", null);
		Engine.Reset ();
		PlayerPrefs.DeleteAll ();
		GoogleIAB.reset ();
		// Scenes keeps buttons and labels across calls; left uncleared, an earlier test's names
		// would linger and Button, which lays buttons out by the dictionary's count, would place
		// new ones elsewhere.
		Scenes.buttons.Clear ();
		Scenes.labels.Clear ();
		MenuGUI_FT.Sound = true;
		Levelcomplete.levelscore = 0;
		selectlevel.goodscount = 0;
		selectlevel.MaximumTime = 0;
		// Redirected after the resets, so the output holds only what the test itself causes.
		Console.SetOut (output);
	}

	public void Dispose () { Console.SetOut (console); }

	/// <summary>
	/// Every scene name LoadLevel recorded since Reset, joined with commas, e.g. "Loading, LEVEL5".
	/// </summary>
	protected static string LevelsLoaded { get { return string.Join (", ", Engine.levelsLoaded); } }

	/// <summary>
	/// Shown means the button's object is active; an unknown name throws from the dictionary.
	/// </summary>
	protected static bool Shown (string button) { return Scenes.buttons [button].gameObject.activeInHierarchy; }

	// How many lines printed so far start with the text.
	protected int Printed (string text)
	{
		// Splits on newline only; StartsWith is unaffected by a trailing carriage return, so
		// WriteLine lines match on any platform.
		return output.ToString ().Split ('\n').Count (line => line.StartsWith (text, StringComparison.Ordinal));
	}
}

public class LevelCompleteTests : ScreenTest
{
	/// <summary>
	/// Counts the stars whose alpha is exactly 0.5; Button starts each at 0, so a star no tween has
	/// shown does not count.
	/// </summary>
	static int Stars { get { return new[] { "Star1", "Star2", "Star3" }.Count (star => Scenes.buttons [star].color.a == 0.5f); } }

	[Fact]
	public void AFinishedRunAddsItsPointsUnlocksTheNextLevelAndShowsItsStarsAndTime ()
	{
		// 1000 points before the run; 6000 after a 95-second run means the run added 5000, the
		// three-star amount in the rating test below.
		PlayerPrefs.SetInt (gameEnum.Score, 1000);
		Scenes.LevelComplete (4, 95);
		// 2.5 seconds, as Main runs, so the tweens that show the screen can finish before the
		// stars are counted.
		Engine.Run (2.5f);
		Assert.Equal (6000, PlayerPrefs.GetInt (gameEnum.Score));
		Assert.Equal (5, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		Assert.Equal (3, Stars);
		// Both labels read 01:35 because 95 seconds is 1 minute 35, and with no best time stored
		// the run's time also becomes the best.
		Assert.Equal (new[] { "01:35", "01:35" }, Scenes.labels.Select (label => label.text));
	}

	/// <summary>
	/// Each row gives the level just finished and how many trucks, in order Truck2 to Truck5,
	/// should then read "true": level 6 gives the first three.
	/// </summary>
	[Theory]
	[InlineData (1, 0)]
	[InlineData (2, 1)]
	[InlineData (4, 2)]
	[InlineData (6, 3)]
	[InlineData (8, 4)]
	public void TrucksUnlockAtTheirThresholds (int level, int trucks)
	{
		Scenes.LevelComplete (level, 95);
		// One frame suffices, so the unlocks must be written within the first frame.
		Engine.Frame ();
		string[] keys = { gameEnum.Truck2UnLocked, gameEnum.Truck3UnLocked, gameEnum.Truck4UnLocked, gameEnum.Truck5UnLocked };
		// Compares in order: for 2 trucks the expected sequence is true, true, false, false.
		Assert.Equal (keys.Select ((key, i) => i < trucks), keys.Select (key => PlayerPrefs.GetString (key) == "true"));
	}

	[Fact]
	public void ReplayingAnEarlierLevelKeepsTheUnlockCount ()
	{
		// 8 levels already unlocked; finishing level 4, which alone would give 5, must leave the
		// larger count.
		PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 8);
		Scenes.LevelComplete (4, 95);
		Engine.Frame ();
		Assert.Equal (8, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
	}

	/// <summary>
	/// The boundaries with no score stored before: under 120 seconds gives three stars and 5000
	/// points, 120 to 179 two and 3000, 180 one and 1000.
	/// </summary>
	[Theory]
	[InlineData (119, 3, 5000)]
	[InlineData (120, 2, 3000)]
	[InlineData (179, 2, 3000)]
	[InlineData (180, 1, 1000)]
	public void TheRatingFollowsTheRunTime (int seconds, int stars, int points)
	{
		Scenes.LevelComplete (4, seconds);
		Engine.Run (2.5f);
		Assert.Equal (stars, Stars);
		Assert.Equal (points, PlayerPrefs.GetInt (gameEnum.Score));
	}

	[Theory]
	[InlineData (2, 10, 95, "01:35")] // fewer minutes wins, whatever the seconds
	[InlineData (1, 40, 95, "01:35")] // equal minutes, fewer seconds
	[InlineData (1, 20, 95, "01:20")] // equal minutes, more seconds: the record stays
	[InlineData (0, 50, 65, "00:50")] // more minutes, fewer seconds: the record stays
	public void TheBestTimeKeepsTheFasterRun (int bestMinutes, int bestSeconds, int seconds, string best)
	{
		PlayerPrefs.SetInt (gameEnum.bestLevel4Min, bestMinutes);
		PlayerPrefs.SetInt (gameEnum.bestLevel4Sec, bestSeconds);
		Scenes.LevelComplete (4, seconds);
		Engine.Frame ();
		// labels[1] is bestTime, the second label that LevelComplete adds.
		Assert.Equal (best, Scenes.labels [1].text);
		// The stored pair must match the shown text, e.g. 1 and 35 format as 01:35.
		Assert.Equal (best, string.Format ("{0:00}:{1:00}", PlayerPrefs.GetInt (gameEnum.bestLevel4Min), PlayerPrefs.GetInt (gameEnum.bestLevel4Sec)));
	}

	[Theory]
	[InlineData ("Android", "", 1)]
	[InlineData ("Android", "true", 0)]
	[InlineData ("", "", 0)]
	public void TheAdvertComesAfterItsDelayOnAndroidUntilNoAdsIsBought (string platform, string noAdsDone, int adverts)
	{
		// Android with NoAdsDone unset gives one advert; "true", or the empty variable that means
		// the desktop player, gives none.
		Environment.SetEnvironmentVariable ("UNITY_PLATFORM", platform);
		PlayerPrefs.SetString (gameConfigs.NoAdsDone, noAdsDone);
		Scenes.LevelComplete (4, 95);
		// Run rounds seconds / 0.02 to frames: 75 frames show no advert yet, then 10 more reach
		// 1.7 seconds, by which the delayed call has run wherever it runs at all.
		Engine.Run (1.5f);
		Assert.Equal (0, Printed ("AdNetwork: advert on " + gameConfigs.LEVELCOMPLETE_page));
		Engine.Run (0.2f);
		Assert.Equal (adverts, Printed ("AdNetwork: advert on " + gameConfigs.LEVELCOMPLETE_page));
	}

	// Next and Replay go through the Loading scene, which loads the level it was given.
	[Theory]
	[InlineData (4, "Btn_Next", "Loading, LEVEL5", 5)]
	[InlineData (12, "Btn_Next", "Menu_TrainSim", 0)]
	[InlineData (4, "Btn_Replay", "Loading, LEVEL4", 4)]
	[InlineData (4, "Btn_Home", "Menu_TrainSim", 0)]
	public void ButtonsLoadTheirSceneWithTheLevelsGoodsAndTime (int level, string button, string scenes, int nextLevel)
	{
		// Press follows a request for Loading by running the Loading scene, which loads the level,
		// hence two names in the expected list.
		Scenes.LevelComplete (level, 95);
		Scenes.Press (button);
		Assert.Equal (scenes, LevelsLoaded);
		// Level 12 has no next level, so Next goes home and goods and time stay at their reset 0;
		// otherwise the loaded level's entries at index level-1 apply, e.g. level 5 gives 5 goods
		// and 260.
		Assert.Equal (nextLevel == 0 ? 0 : selectlevel.maxgoods [nextLevel - 1], selectlevel.goodscount);
		Assert.Equal (nextLevel == 0 ? 0 : selectlevel.MaximumTimeArray [nextLevel - 1], selectlevel.MaximumTime);
	}

	/// <summary>
	/// Each expected line is the address OpenURL prints, escaped by EscapeDataString, which turns
	/// colons, slashes and spaces into %3A, %2F and %20.
	/// </summary>
	[Theory]
	[InlineData ("Btn_Mg", "OpenURL http://share.example/tsm/mg/")]
	[InlineData ("Btn_Facebook", "OpenURL https://www.facebook.com/sharer/sharer.php?u=http%3A%2F%2Fshare.example%2Ftsm%2Ffb%2F")]
	[InlineData ("Btn_FacebookMess", "OpenURL fb-messenger://share?link=I%20am%20Playing%20this%20game%20http%3A%2F%2Fshare.example%2Ftsm%2Ffm%2F")]
	[InlineData ("Btn_Twitter", "OpenURL https://twitter.com/intent/tweet?text=I%20am%20Playing%20this%20game%20http%3A%2F%2Fshare.example%2Ftsm%2Ftw%2F")]
	[InlineData ("Btn_Whatsapp", "OpenURL whatsapp://send?text=I%20am%20Playing%20this%20game%20http%3A%2F%2Fshare.example%2Ftsm%2Fwa%2F")]
	public void ShareAndMoreGamesOpenTheirPage (string button, string url)
	{
		Scenes.LevelComplete (4, 95);
		// A frame first, so each script's Start has run, setting gameConfigs.mee among them,
		// before the press.
		Engine.Frame ();
		Scenes.Press (button);
		// Exactly one such line, so a page opened twice fails the test.
		Assert.Equal (1, Printed (url));
	}
}

public class PauseTests : ScreenTest
{
	[Fact]
	public void CloseResumesTheGameWithTheVolumeTheIconShows ()
	{
		// The frame runs the pause screen's Start; the test then sets time scale and volume to 0
		// so that Close must restore both to 1.
		Scenes.Pause (3);
		Engine.Frame ();
		Time.timeScale = 0;
		AudioListener.volume = 0;
		Scenes.Press ("Btn_Close");
		Assert.True (JControlledCar.Is_PlayGUI);
		Assert.False (JControlledCar.ispaused);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.False (GUI_Pause.myScript.gameObject.activeInHierarchy);
	}

	[Fact]
	public void SoundTogglesTheVolumeAndTheIcon ()
	{
		Scenes.Pause (3);
		// No frame before the first press: Frame calls Start before it handles the press, so the
		// click's own frame starts the screen.
		Scenes.Press ("Btn_Sound");
		Assert.Equal (0, AudioListener.volume);
		Assert.False (MenuGUI_FT.Sound);
		// Assert.Same checks the very texture object the script holds, not an equal one.
		Assert.Same (GUI_Pause.myScript.Sound_OffTex, Scenes.buttons ["Btn_Sound"].texture);
		Scenes.Press ("Btn_Sound");
		Assert.Equal (1, AudioListener.volume);
		Assert.True (MenuGUI_FT.Sound);
		Assert.Same (GUI_Pause.myScript.Sound_OnTex, Scenes.buttons ["Btn_Sound"].texture);
	}

	[Theory]
	[InlineData ("Btn_Reply", "LEVEL3")]
	[InlineData ("Btn_Home", "Menu_TrainSim")]
	public void ReplyAndHomeLoadTheirSceneOnce (string button, string scene)
	{
		Scenes.Pause (3);
		Engine.Frame ();
		Time.timeScale = 0;
		// The press must load once: LevelsLoaded holds the one name, and timeScale is back at 1.
		Scenes.Press (button);
		Assert.Equal (scene, LevelsLoaded);
		Assert.Equal (1, Time.timeScale);
	}
}

public class StoreTests : ScreenTest
{
	[Fact]
	public void AnUnpaidPurchaseUnlocksNothingAndAsksTheInventoryAgain ()
	{
		Scenes.Store ();
		Engine.Frame ();
		Scenes.Press ("Btn_Buy_UnLckLvlnTrucks");
		// Two lines: one from the query when the store opens, one from the query repeated after
		// the unpaid answer.
		Assert.Equal (2, Printed ("queryInventorySucceededEvent"));
		Assert.Equal (0, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		Assert.True (Shown ("Btn_Buy_UnLckLvlnTrucks"));
	}

	/// <summary>
	/// Rows give the button, the SKU made paid, then the expected NoAdsDone, level count and Truck5
	/// state; only the trucks SKU unlocks trucks, and only the no-ads SKU sets NoAdsDone.
	/// </summary>
	[Theory]
	[InlineData ("Btn_Buy_NoAds", NoAdsSku, true, 0, false)]
	[InlineData ("Btn_Buy_UnLckAllLevels", LevelsSku, false, 12, false)]
	[InlineData ("Btn_Buy_UnLckLvlnTrucks", TrucksSku, false, 12, true)]
	public void APaidPurchaseUnlocksWhatItSellsAndHidesItsButton (string button, string sku, bool noAds, int levels, bool trucks)
	{
		Scenes.Store ();
		Engine.Frame ();
		// Paid after the opening frame, so the first inventory query finds nothing and only the
		// press buys.
		GoogleIAB.setPaid (sku);
		Scenes.Press (button);
		Assert.False (Shown (button));
		Assert.Equal (noAds, PlayerPrefs.GetString (gameConfigs.NoAdsDone) == "true");
		Assert.Equal (levels, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		Assert.Equal (trucks, PlayerPrefs.GetString (gameEnum.Truck5UnLocked) == "true");
	}

	[Fact]
	public void TheStoreTakesNoPressWhileTheMenuShowsAnotherScreen ()
	{
		Scenes.Store ();
		Engine.Frame ();
		// Switched after Start has set myScript; with the menu on settings the paid press must
		// leave the button shown.
		MenuGUI_FT.myScript.IamIn = "sett";
		GoogleIAB.setPaid (NoAdsSku);
		Scenes.Press ("Btn_Buy_NoAds");
		Assert.True (Shown ("Btn_Buy_NoAds"));
	}

	[Fact]
	public void OpeningTheStoreRestoresAPaidSkuThroughTheInventory ()
	{
		// Paid before the store opens, so the first frame's inventory answer carries the purchase;
		// the levels button hides too, as the bundle also unlocks levels.
		GoogleIAB.setPaid (TrucksSku);
		Scenes.Store ();
		Engine.Frame ();
		Assert.Equal (12, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		Assert.Equal ("true", PlayerPrefs.GetString (gameEnum.Truck5UnLocked));
		Assert.False (Shown ("Btn_Buy_UnLckLvlnTrucks"));
		Assert.False (Shown ("Btn_Buy_UnLckAllLevels"));
		Assert.True (Shown ("Btn_Buy_NoAds"));
	}
}

public class MenuTests : ScreenTest
{
	[Fact]
	public void TheSettingsSoundButtonTogglesSoundOnlyOnTheSettingsScreen ()
	{
		Scenes.Settings ();
		Scenes.Press ("Btn_Sound");
		Assert.False (Sound_RS.Sound);
		Assert.Equal (0, AudioListener.volume);
		// On the store screen the press must change nothing, so Sound stays false.
		MenuGUI_FT.myScript.IamIn = "store";
		Scenes.Press ("Btn_Sound");
		Assert.False (Sound_RS.Sound);
		MenuGUI_FT.myScript.IamIn = "sett";
		Scenes.Press ("Btn_Sound");
		Assert.True (Sound_RS.Sound);
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void TheParkTextureFollowsTheScreenSize ()
	{
		// A 640x400 texture on a 1920x1200 screen must give inset 0, 0, 960, 600: half the screen
		// each way, here 1.5 times the texture.
		Scenes.PlayArea (640, 400, 1920, 1200);
		Engine.Frame ();
		Rect inset = Scenes.buttons ["Texture_Park"].pixelInset;
		Assert.Equal (new[] { 0f, 0f, 960f, 600f }, new[] { inset.x, inset.y, inset.width, inset.height });
	}
}
