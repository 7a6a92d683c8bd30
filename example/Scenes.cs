// The start: plays the engine's part for each screen. It builds a screen's objects as its scene
// would, runs the stand-in engine's frames and clicks, and prints what happened.
//   dotnet run --project example -- SCREEN ARGS... [BUTTON...]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static Dictionary<string, GUITexture> buttons = new Dictionary<string, GUITexture> ();
	public static List<TextMesh> labels = new List<TextMesh> ();
	static List<GameObject> scripts = new List<GameObject> ();

	static int Main (string[] args)
	{
		int first;
		switch (args.Length > 0 ? args [0] : "") {
		case "levelcomplete": LevelComplete (int.Parse (args [1]), int.Parse (args [2])); first = 3; break;
		case "pause": Pause (int.Parse (args [1])); first = 2; break;
		case "store": Store (); first = 1; break;
		case "settings": Settings (); first = 1; break;
		case "playarea": PlayArea (int.Parse (args [1]), int.Parse (args [2]), int.Parse (args [3]), int.Parse (args [4])); first = 5; break;
		default:
			Console.Error.WriteLine ("usage: levelcomplete LEVEL SECONDS | pause LEVEL | store | settings | playarea TEXTURE_W TEXTURE_H SCREEN_W SCREEN_H, then BUTTON...");
			return 2;
		}
		// Long enough for the advert's Invoke and the tweens that show the screen.
		Engine.Run (2.5f);
		foreach (string button in args.Skip (first))
			Press (button);
		Report ();
		return 0;
	}

	// The state that a finished run leaves, then the level-complete screen.
	public static void LevelComplete (int level, int seconds)
	{
		selectlevel.CurrentLevelNew = level;
		selectlevel.myLevelname = "LEVEL" + level;
		JControlledCar.currentlevel = level;
		JControlledCar.timeseconds = seconds;
		newsmoothfollow.displayMinutes = seconds / 60;
		newsmoothfollow.displaySeconds = seconds % 60;
		Add<gameConfigs> ("gameConfigs");
		Add<GUI_LevelCmpltd> ("GUI_LevelCmpltd");
		Levelcomplete screen = Add<Levelcomplete> ("Levelcomplete");
		screen.Sound_Btn = new GameObject ("Sound_Btn");
		screen.Sound_Btn.AddComponent<AudioSource> ();
		screen.yourTime = Label ("yourTime");
		screen.bestTime = Label ("bestTime");
	}

	// The paused state that the game leaves, then the pause screen as the game shows it.
	public static void Pause (int level)
	{
		selectlevel.myLevelname = "LEVEL" + level;
		JControlledCar.ispaused = true;
		JControlledCar.Is_PlayGUI = false;
		new GameObject ("ButtonSound").AddComponent<AudioSource> ();
		GUI_Pause pause = Add<GUI_Pause> ("GUI_Pause");
		pause.Sound_OnTex = Blank ();
		pause.Sound_OffTex = Blank ();
		pause.Facts = Enumerable.Range (0, 15).Select (i => Blank ()).ToArray ();
		pause.pauseAnimation ();
	}

	public static void Store ()
	{
		Menu ("store");
		Add<Store_Integer> ("Store_Integer");
	}

	// The settings' sound button, which the engine clicks through OnMouseDown.
	public static void Settings ()
	{
		Menu ("sett");
		GUITexture button = Button ("Btn_Sound");
		Sound_RS sound = button.gameObject.AddComponent<Sound_RS> ();
		sound.Sound_On_Texture = button.texture;
		sound.Sound_Off_Texture = Blank ();
	}

	public static void PlayArea (int textureWidth, int textureHeight, int screenWidth, int screenHeight)
	{
		Screen.width = screenWidth;
		Screen.height = screenHeight;
		Add<PlayAreaGUI> ("PlayAreaGUI").Texture_Park.texture = new Texture2D (textureWidth, textureHeight);
	}

	// The Loading scene, which loads Loading.levelName.
	public static void LoadingScene ()
	{
		Add<Loading> ("Loading");
		Engine.Frame ();
	}

	// Presses the button at its centre, releases it in the next frame, then runs on for its
	// delayed action; a screen that asks for the Loading scene gets it.
	public static void Press (string name)
	{
		Rect inset = buttons [name].pixelInset;
		int loaded = Engine.levelsLoaded.Count;
		Engine.Click (new Vector2 (inset.x + inset.width / 2, inset.y + inset.height / 2));
		Engine.Run (1.5f);
		if (Engine.levelsLoaded.Skip (loaded).LastOrDefault () == "Loading")
			LoadingScene ();
	}

	static void Menu (string screen)
	{
		Add<MenuGUI_FT> ("Menu").IamIn = screen;
	}

	// An object with the script, each of its GUITexture fields given a button of that name.
	static T Add<T> (string name) where T : MonoBehaviour, new ()
	{
		T script = new GameObject (name).AddComponent<T> ();
		scripts.Add (script.gameObject);
		foreach (FieldInfo field in typeof (T).GetFields ().Where (f => f.FieldType == typeof (GUITexture)))
			field.SetValue (script, Button (field.Name));
		return script;
	}

	// Its own place on the screen, scale 1 and alpha 0: hidden until a tween shows it.
	static GUITexture Button (string name)
	{
		GUITexture button = new GameObject (name).AddComponent<GUITexture> ();
		button.texture = Blank ();
		button.pixelInset = new Rect (20 + buttons.Count % 6 * 200, 20 + buttons.Count / 6 * 120, 180, 100);
		button.color.a = 0;
		buttons [name] = button;
		return button;
	}

	static TextMesh Label (string name)
	{
		TextMesh label = new GameObject (name).AddComponent<TextMesh> ();
		labels.Add (label);
		return label;
	}

	// Art is not in the project: a blank placeholder.
	static Texture Blank ()
	{
		return new Texture2D (128, 64);
	}

	static void Report ()
	{
		Console.WriteLine ();
		Console.WriteLine ("scenes asked for: " + string.Join (", ", Engine.levelsLoaded));
		foreach (GameObject script in scripts)
			Console.WriteLine ("{0}: {1}", script.name, script.activeInHierarchy ? "active" : "inactive");
		foreach (TextMesh label in labels)
			Console.WriteLine ("{0}: {1}", label.gameObject.name, label.text);
		foreach (KeyValuePair<string, GUITexture> button in buttons)
			Console.WriteLine ("{0}: {1}, scale {2:0.##}, alpha {3:0.##}, inset {4}", button.Key, button.Value.gameObject.activeInHierarchy ? "active" : "inactive",
				button.Value.transform.localScale.x, button.Value.color.a, button.Value.pixelInset);
		Console.WriteLine ("AudioListener.volume: {0}, Time.timeScale: {1}", AudioListener.volume, Time.timeScale);
		Console.WriteLine ("JControlledCar: Is_PlayGUI {0}, ispaused {1}", JControlledCar.Is_PlayGUI, JControlledCar.ispaused);
		foreach (string key in PlayerPrefs.keys)
			Console.WriteLine ("PlayerPrefs {0} = {1}", key, PlayerPrefs.GetString (key));
	}
}
