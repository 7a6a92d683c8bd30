/*
 * Drives the pause panel: it picks a random fact image, mirrors the global audio volume onto a
 * sound toggle, and hit-tests its buttons by screen rectangle on each mouse press. Resume hides
 * the panel and clears the car's pause flags, while Home and Replay load a scene. All three first
 * set Time.timeScale back to 1 and re-apply the volume implied by the sound button's texture.
 * Because that texture is the state these handlers read, Btn_SoundFun keeps the texture, the
 * static flag and the volume in step. pauseAnimation is public and plays the staggered entrance
 * tweens when another script calls it.
 */
using UnityEngine;

public class GUI_Pause : MonoBehaviour {
	public static GUI_Pause myScript; 

	public GUITexture Ttl_Pause;
	public GUITexture Panel_Pause;
	public GUITexture Btn_Sound;
	public GUITexture Btn_Close;
	public GUITexture Btn_Mg;
	public GUITexture Btn_Home;
	public GUITexture Btn_Reply;
	
	public Texture Sound_OnTex;
	public Texture Sound_OffTex;
	
	public GUITexture Fact;
	/// <summary>
	/// Needs at least 15 entries, since FactCount is drawn from 0 to 14.
	/// </summary>
	public Texture[] Facts;
	
	public int FactCount;
	private float GUIPageWidth = 1280;
	private float GUIPageHeight = 800;

	
	// Use this for initialization
	void Start ()
	{
		myScript = this;
		// Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
		// 14.
		FactCount = Random.Range (0, 15);
		Fact.guiTexture.texture = Facts [FactCount];

		// Only the exact values 0 and 1 change the icon; any other volume keeps the texture
		// assigned in the scene, although the flag below still treats it as sound on.
		if (AudioListener.volume == 0) 
		{
			Btn_Sound.guiTexture.texture = Sound_OffTex;
		}
		if (AudioListener.volume == 1) 
		{
			Btn_Sound.guiTexture.texture = Sound_OnTex;
		}
		MenuGUI_FT.Sound = AudioListener.volume != 0;

	}

	void GuiTextureSizer(GUITexture GUITextureName)
	{
	}

	// Update is called once per frame
	void Update () 
	{
		// Hit tests run when the button is pressed, not when it is released.
		if (Input.GetMouseButtonDown (0)) 
		{
			MovementControl(Input.mousePosition);
		}
		if (Input.GetMouseButtonUp (0)) 
		{
			
		}
	}


	/// <summary>
	/// A quick linear pop to (XX, YY) over 0.08 s, then an elastic return to scale 0 that starts at
	/// 0.1 s, just after the first tween ends.
	/// </summary>
	void clickAnim(GUITexture guiTxt, float XX, float YY){
		iTween.ScaleTo(guiTxt.gameObject,iTween.Hash("x",XX,"y",YY,"time",0.08,"delay",0,"easetype", iTween.EaseType.linear));
		iTween.ScaleTo(guiTxt.gameObject,iTween.Hash("x",0,"y",0,"time",0.8,"delay",0.1,"easetype", iTween.EaseType.easeOutElastic));
	}

	void MovementControl(Vector2 position)
	{
		// These checks are separate ifs, so a press inside overlapping rectangles triggers every
		// matching handler.
		if (Btn_Close.GetScreenRect ().Contains (position)) 
		{
			print ("Close Button Pressed");		
			Btn_CloseFun();
			GameObject.Find ("ButtonSound").gameObject.audio.Play ();
		}
		if (Btn_Home.GetScreenRect ().Contains (position)) 
		{
			print ("Btn_Home Button Pressed");		
			Invoke("Btn_HomeFun",0.5f);
			Btn_HomeFun();
			GameObject.Find ("ButtonSound").gameObject.audio.Play ();
		}
		if (Btn_Sound.GetScreenRect ().Contains (position)) 
		{
			print ("Sound Button Pressed");		
			Btn_SoundFun();
			GameObject.Find ("ButtonSound").gameObject.audio.Play ();
		}
		if (Btn_Mg.GetScreenRect ().Contains (position)) 
		{
			gameConfigs.moreGames();
			GameObject.Find ("ButtonSound").gameObject.audio.Play ();
		}
		if (Btn_Reply.GetScreenRect ().Contains (position)) 
		{
			print ("Reload Button Pressed");
			Btn_ReplyFun();
			GameObject.Find ("ButtonSound").gameObject.audio.Play ();
		}
		
	}
	void Btn_CloseFun()
	{
		print ("Close Button Pressed222222222");
		// Deactivating the object also stops Update here, so presses are ignored until the panel
		// is shown again.
		gameObject.SetActive (false);
		Time.timeScale = 1;
		// A new fact is drawn now so the next pause can show another image.
		FactCount = Random.Range (0, 15);
		Fact.guiTexture.texture = Facts [FactCount];
		JControlledCar.Is_PlayGUI = true;
		JControlledCar.ispaused = false;
		
		// The button texture, not the static flag, decides the volume that is restored.
		if (Btn_Sound.guiTexture.texture == Sound_OffTex) 
		{
			AudioListener.volume = 0;
		}
		else 
		{
			AudioListener.volume = 1;
		}
	}
	void Btn_HomeFun()
	{
		if (Btn_Sound.guiTexture.texture == Sound_OffTex) 
		{
			AudioListener.volume = 0;
		}
		else 
		{
			AudioListener.volume = 1;
		}

		// Reset before loading so the menu scene does not inherit the time scale left by the
		// pause.
		Time.timeScale = 1;
		Application.LoadLevel ("Menu_TrainSim");
	}		
	void Btn_SoundFun()
	{
		// Toggles three things together: the shared flag, the icon that the other handlers read,
		// and the live volume.
		if (MenuGUI_FT.Sound == true) 
		{
			MenuGUI_FT.Sound = false;
			Btn_Sound.guiTexture.texture = Sound_OffTex;
			AudioListener.volume = 0;
			print ("Sound Off");
		} 
		else 
		{
			MenuGUI_FT.Sound = true;
			Btn_Sound.guiTexture.texture = Sound_OnTex;
			AudioListener.volume = 1;
			print ("Sound On");
		}
	}
	void Btn_ReplyFun()
	{
		if (Btn_Sound.guiTexture.texture == Sound_OffTex) 
		{
			AudioListener.volume = 0;
		}
		else 
		{
			AudioListener.volume = 1;
		}
		Time.timeScale = 1;
		// Reloads the scene named by selectlevel.myLevelname, which restarts play.
		Application.LoadLevel (selectlevel.myLevelname);
	}

	/// <summary>
	/// Staggers the entrance: scale delays run from 0.6 s for the title up to 1.6 s in steps of 0.2
	/// s, Btn_Mg and Btn_Close share the last slot, and every fade leads its scale by 0.2 s.
	/// </summary>
	public void pauseAnimation()
	{
		print("hiiiiiiiiiiiiiii1");
		iTween.ScaleTo (Ttl_Pause.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo (Ttl_Pause.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 0.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo (Panel_Pause.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 1, "delay", 0.8, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo (Panel_Pause.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 0.6, "easetype", "easeincubic"));
		
		iTween.ScaleTo (Btn_Reply.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 1, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo (Btn_Reply.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 0.8, "easetype", "easeincubic"));
		
		iTween.ScaleTo (Btn_Home.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 1, "delay", 1.2, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo (Btn_Home.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 1, "easetype", "easeincubic"));
		
		iTween.ScaleTo (Btn_Sound.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 1, "delay", 1.4, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo (Btn_Sound.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 1.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo (Btn_Mg.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 1, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo (Btn_Mg.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 1.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo (Btn_Close.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 1, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo (Btn_Close.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 1.4, "easetype", "easeincubic"));
		print("hiiiiiiiiiiiiiii2");
	}
}
