/*
 * Plays the entrance animation for the level-complete screen and offers methods that animate one,
 * two or three stars. On Start the instance stores itself in a static field and at once runs the
 * staggered tween sequence for the title, the navigation buttons and the share buttons. The star
 * methods are public and are not called here, so the code that awards stars must reach them
 * through the static field after Start has run. Each element pairs an iTween scale to zero using
 * elastic easing with a fade to alpha 0.5 that starts 0.2 s earlier.
 */
using UnityEngine;

public class GUI_LevelCmpltd : MonoBehaviour {


	/// <summary>
	/// Set in Start, so it is null until this component's Start has run, and it points to the most
	/// recently started instance if there are several.
	/// </summary>
	public static GUI_LevelCmpltd myScript;

	public GUITexture Ttle_LvlCmplt;
	public GUITexture Btn_Home;
	public GUITexture Btn_Next;
	public GUITexture Btn_Replay;
	public GUITexture Btn_Mg;

	/// <summary>
	/// Share buttons; they animate last, in pairs that share the same delay.
	/// </summary>
	public GUITexture Btn_Facebook,Btn_Whatsapp,Btn_Twitter, Btn_FacebookMess;


	public GUITexture Lable_Score;
	public GUITexture Bg;

	public GUITexture Star1;
	public GUITexture Star2;
	public GUITexture Star3;

	// Use this for initialization
	void Start ()
	{
		myScript = this;

		LvlCmplt_Tween ();

	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}


	void LvlCmplt_Tween()
	{
		// Level numbers of 12 or above have no next level, so the Next button is deactivated;
		// below 12 nothing changes.
		if (selectlevel.CurrentLevelNew < 12)
		{

		} 
		else
		{
			Btn_Next.gameObject.SetActive(false);				
		}
		
		// Each scale delay is 0.2 s later than the one before (title 0.2, Home 0.4, more-games
		// 0.6, Replay 0.8, Next 1.0), and each fade starts 0.2 s before its scale.
		iTween.ScaleTo (Ttle_LvlCmplt.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 1, "delay", 0.2, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo (Ttle_LvlCmplt.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 0, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Home.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",0.4,"easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Btn_Home.gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay",0.2,"easetype","easeincubic"));
		
		iTween.ScaleTo (Btn_Mg.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo (Btn_Mg.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay",0.4, "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Replay.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",0.8,"easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Btn_Replay.gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay",0.6,"easetype","easeincubic"));
		
		// This tween is issued even when Next was deactivated above.
		iTween.ScaleTo(Btn_Next.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",1,"easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Btn_Next.gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay",0.8,"easetype","easeincubic"));
		
		
		// Btn_Twitter and Btn_FacebookMess share a 1.2 s scale delay, then Btn_Facebook and
		// Btn_Whatsapp share 1.4 s, so the share row appears two at a time.
		iTween.ScaleTo (Btn_Twitter.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 1, "delay", 1.2, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo (Btn_Twitter.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 1, "easetype", "easeincubic"));
		
		iTween.ScaleTo (Btn_FacebookMess.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 1, "delay", 1.2, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo (Btn_FacebookMess.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 1, "easetype", "easeincubic"));

		iTween.ScaleTo (Btn_Facebook.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 1, "delay", 1.4, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo (Btn_Facebook.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 1.2, "easetype", "easeincubic"));
		
		iTween.ScaleTo (Btn_Whatsapp.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 1, "delay", 1.4, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo (Btn_Whatsapp.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 1.2, "easetype", "easeincubic"));
		
	}

	/// <summary>
	/// One-star result: animates Star1 with the same 1.4 s scale delay and 1.2 s fade delay as the
	/// last share buttons.
	/// </summary>
	public void Star1Tweeen()
	{
		iTween.ScaleTo (Star1.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 1, "delay", 1.4, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo (Star1.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 1.2, "easetype", "easeincubic"));
	}
	/// <summary>
	/// Two-star result: repeats the Star1 tween and adds Star2 0.2 s later, so the stars appear one
	/// after another.
	/// </summary>
	public void Star2Tweeen()
	{
		iTween.ScaleTo(Star1.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",1.4,"easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Star1.gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay",1.2,"easetype","easeincubic"));
		iTween.ScaleTo(Star2.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",1.6,"easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Star2.gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay",1.4,"easetype","easeincubic"));
	}
	/// <summary>
	/// Three-star result: the same as Star2Tweeen plus Star3, with scale delays of 1.4, 1.6 and 1.8
	/// s and each fade 0.2 s ahead of its scale.
	/// </summary>
	public void Star3Tweeen()
	{
		iTween.ScaleTo(Star1.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",1.4,"easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Star1.gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay",1.2,"easetype","easeincubic"));
		iTween.ScaleTo(Star2.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",1.6,"easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Star2.gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay",1.4,"easetype","easeincubic"));
		iTween.ScaleTo(Star3.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",1.8,"easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Star3.gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay",1.6,"easetype","easeincubic"));
	}

}
