/*
 * Turns a finished run into saved progress and a results screen. Start first writes default
 * best-time keys, then rates the run time, adds points to the stored total, raises the
 * unlocked-level count and truck flags, and fills the time labels, then schedules an ad call 1.6 s
 * later. Input is polled each frame: pressing over a button on GUI_LevelCmpltd.myScript plays a
 * bounce and the click sound, and releasing schedules that button's action one second later
 * through Invoke by method name. Navigation passes the next scene its goods count, time limit and
 * level name through static fields on selectlevel and Loading, then loads the Loading scene.
 */
using UnityEngine;

/// <summary>
/// Level-complete screen. Start runs once per visit. It rates the run, saves score and unlocks,
/// records the best time, and queues the advert. Button presses are handled in Update.
/// </summary>
public class Levelcomplete : MonoBehaviour {
	/// <summary>
	/// Copied from JControlledCar.currentlevel in Start. nextLevel increments it to pick the
	/// following level's data and scene name.
	/// </summary>
	private int nextlevel;
	/// <summary>
	/// Its AudioSource plays on every button press handled in MovementControlDown.
	/// </summary>
	public GameObject Sound_Btn;
	public GameObject Sound_Bg;
	/// <summary>
	/// storeBestTime writes this run's time here as two-digit mm:ss; bestTime gets the stored
	/// record in the same format.
	/// </summary>
	public TextMesh yourTime;
	public TextMesh bestTime;
	
	private bool draw2Stars = false;
	private bool draw3Stars = false;
	private bool draw1Stars = false;
	
	/// <summary>
	/// showRating sets this to the absolute run time in seconds, which picks the star band.
	/// </summary>
	private float _totalSecs = 0f;
	private int Score = 0;
	private int goodsscore;
	/// <summary>
	/// Static, so the value stays after this component is gone. showRating sets it to 5000, 3000 or
	/// 1000, and Start adds it to the stored total.
	/// </summary>
	public static int levelscore = 0;
	private int timebonus=0;
	
	public string medalname = "NONE";
	/// <summary>
	/// Static flag, set true near the top of Start. Nothing in this class clears it.
	/// </summary>
	public static bool levelcomplete =false;
	
	/// <summary>
	/// One above the completed level. Start compares it with the saved unlocked count and with the
	/// truck thresholds.
	/// </summary>
	public static int unlocklevel = 0;
	public static int maxunlocked = 0;
	private bool rateUsclicked = false;
	private bool mgamesclicked = false;

	void Start ()
	{
		// Must run before storeBestTime. It writes default minute and second keys for levels that
		// have none, so that a first completion compares against real stored values.
		settingBestTimePrefs ();
		
		levelcomplete =true;
		
		// Example: finishing level 4 gives nextlevel 4 and unlocklevel 5.
		nextlevel = JControlledCar.currentlevel;
		unlocklevel=nextlevel;
		unlocklevel++;
		
		//when you complete a level he saves the displayScore and
		//unlocks the count for the levelselect and unlocks the next
		//level and saves it
		
        // showRating sets the star tween and levelscore for this run, so it runs before the score
        // is saved.
        showRating();
         // Adds this run's points to the running total. PlayerPrefs.GetInt returns 0 for a missing
         // key, so the first completion starts from 0. Example: a stored 8000 plus a 3-star 5000
         // gives 13000.
         PlayerPrefs.SetInt(gameEnum.Score, PlayerPrefs.GetInt(gameEnum.Score)+ levelscore + timebonus +goodsscore);
        // Only raises the saved count, so replaying an earlier level never lowers it. Example:
        // with 6 saved, replaying level 2 gives unlocklevel 3 and leaves 6 in place.
        if(unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)){
         PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);
        }
		
		//  Unlocking Trucks		
		if (unlocklevel>=3)
		{
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"true");
		}
		
		if (unlocklevel>=5)
		{
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked,"true");
		}
		
		if (unlocklevel>=7)
		{
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked,"true");
		}
		
		if (unlocklevel>=9)
		{
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked,"true");
		}
		
        // storeBestTime writes the time labels.
		storeBestTime();
		
		
		// Invoke finds the method by its string name after 1.6 s. Renaming Ad_LvlCmplt_RunAction
		// without changing this string stops the call, and the compiler gives no error.
		Invoke("Ad_LvlCmplt_RunAction", 1.6f);
		
		

	}
	 
	
	/// <summary>
	/// Only Android builds call gameConfigs.mee.runActions with the level-complete page id. Every
	/// other platform only logs a line.
	/// </summary>
	void Ad_LvlCmplt_RunAction()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
			print("dev calling Level complete page Add");
		}
		else
		{
			print("dev calling Level complete page Add,But you dont have device");
		}
	}
	

	/// <summary>
	/// Press and release are split. The frame the button goes down gives visual and sound feedback,
	/// and the frame it comes up queues the action. Both use the mouse position at that frame.
	/// </summary>
	void Update ()
	{
		
		if (Input.GetMouseButtonDown (0)) {
			MovementControlDown (Input.mousePosition);
		}
		
		if (Input.GetMouseButtonUp (0)) {
			MovementControl (Input.mousePosition);
		}
	}
	
	
	
	/// <summary>
	/// Starts two tweens on the same object. The first is a linear scale to (XX, YY) over 0.08 s.
	/// The second starts after 0.1 s and scales to 0,0 over 0.8 s with elastic easing. Every caller
	/// passes -0.02 for both axes.
	/// </summary>
	void clickAnim(GUITexture guiTxt,float XX,float YY)
	{ 
		iTween.ScaleTo(guiTxt.gameObject,iTween.Hash("x",XX,"y",YY,"time",0.08,"delay",0,"easetype",iTween.EaseType.linear));
	    iTween.ScaleTo(guiTxt.gameObject,iTween.Hash("x",0,"y",0,"time",0.8,"delay",0.1,"easetype",iTween.EaseType.easeOutElastic));
	}
	
	/// <summary>
	/// Each button is tested on its own, so overlapping rects would all animate and play the sound.
	/// Btn_Mg gets no press feedback here.
	/// </summary>
	void MovementControlDown (Vector2 position)
	{						
	   // GetScreenRect and Input.mousePosition both use screen pixels with the origin at
	   // bottom-left, so Contains compares them directly.
	   if (GUI_LevelCmpltd.myScript.Btn_Home.GetScreenRect().Contains (position)) {
	   clickAnim(GUI_LevelCmpltd.myScript.Btn_Home,-0.02f,-0.02f);
	   Sound_Btn.audio.Play();
	   }
	
	   if (GUI_LevelCmpltd.myScript.Btn_Replay.GetScreenRect().Contains (position)) {
	   clickAnim(GUI_LevelCmpltd.myScript.Btn_Replay,-0.02f,-0.02f);
	   Sound_Btn.audio.Play();
	   }
	   
	   if (GUI_LevelCmpltd.myScript.Btn_Next.GetScreenRect().Contains (position)) {
	   clickAnim(GUI_LevelCmpltd.myScript.Btn_Next,-0.02f,-0.02f);
	   Sound_Btn.audio.Play();
	   }
	   
	   if (GUI_LevelCmpltd.myScript.Btn_Facebook.GetScreenRect().Contains (position)) {
	   clickAnim(GUI_LevelCmpltd.myScript.Btn_Facebook,-0.02f,-0.02f);
	   Sound_Btn.audio.Play();
	   }
	   
	   if (GUI_LevelCmpltd.myScript.Btn_FacebookMess.GetScreenRect().Contains (position)) {
	   clickAnim(GUI_LevelCmpltd.myScript.Btn_FacebookMess,-0.02f,-0.02f);
	   Sound_Btn.audio.Play();
	   }
	   
	   if (GUI_LevelCmpltd.myScript.Btn_Twitter.GetScreenRect().Contains (position)) {
	   clickAnim(GUI_LevelCmpltd.myScript.Btn_Twitter,-0.02f,-0.02f);
	   Sound_Btn.audio.Play();
	   }
	   
	   if (GUI_LevelCmpltd.myScript.Btn_Whatsapp.GetScreenRect().Contains (position)) {
	   clickAnim(GUI_LevelCmpltd.myScript.Btn_Whatsapp,-0.02f,-0.02f);
	   Sound_Btn.audio.Play();
	   }
	   
    }
	
	/// <summary>
	/// Every button except Btn_Mg defers its method by 1 s through Invoke by name, which leaves
	/// time for the press tween to play. Btn_Mg calls gameConfigs.moreGames at once. Each
	/// qualifying release queues one more call.
	/// </summary>
	void MovementControl (Vector2 position)
	{						
	   if (GUI_LevelCmpltd.myScript.Btn_Home.GetScreenRect().Contains (position)) {
	   Invoke ("homeFun", 1.0F);
	   }
	
	   if (GUI_LevelCmpltd.myScript.Btn_Replay.GetScreenRect().Contains (position)) {
	   Invoke ("resetBtn", 1.0F);
	   }
	   
	   if (GUI_LevelCmpltd.myScript.Btn_Next.GetScreenRect().Contains (position)) {
	   Invoke ("nextLevel", 1.0F);
	   }
	   
	   if (GUI_LevelCmpltd.myScript.Btn_Mg.GetScreenRect().Contains (position)) {
	   gameConfigs. moreGames();
	   }
	   
	   if (GUI_LevelCmpltd.myScript.Btn_Facebook.GetScreenRect().Contains (position)) {
	   Invoke ("facebook_BTN", 1.0F);
	   }
	   
	    if (GUI_LevelCmpltd.myScript.Btn_FacebookMess.GetScreenRect().Contains (position)) {
	   Invoke ("facebookMess_BTN", 1.0F);
	   }
	   
	   if (GUI_LevelCmpltd.myScript.Btn_Twitter.GetScreenRect().Contains (position)) {
	   Invoke ("Twitter_BTN", 1.0F);
	   }

	   if (GUI_LevelCmpltd.myScript.Btn_Whatsapp.GetScreenRect().Contains (position)) {
	   Invoke ("Whatsapp_BTN", 1.0F);
	   }
    }
	
	/// <summary>
	/// The share methods are reached only through the Invoke strings in MovementControl, so their
	/// names must match those strings exactly.
	/// </summary>
	void facebook_BTN()
	{
	   GameConfigs2015.shareNew();
	}
	 
	void facebookMess_BTN()
	{
	   gameConfigs.mee.shareFBMessenger("I am Playing this game http://share.example/tsm/fm/");
	}
	void Twitter_BTN()
	{
	   gameConfigs.mee.shareTwitter("I am Playing this game http://share.example/tsm/tw/");
	}
	void Whatsapp_BTN()
	{
	   gameConfigs.mee.shareWhatsapp("I am Playing this game http://share.example/tsm/wa/");
	}
	
	/// <summary>
	/// The guard reads selectlevel.CurrentLevelNew, while the arrays and scene name come from
	/// nextlevel, which Start copied from JControlledCar.currentlevel.
	/// </summary>
	void nextLevel()
	{
		//increment and move on
		   if(selectlevel.CurrentLevelNew<12)
		   {nextlevel++;
		    
	       print(JControlledCar.currentlevel +"::===LEVELCOMPLETE"+ nextlevel);
	       // The arrays are zero-based and levels start at 1. Example: completing level 3 makes
	       // nextlevel 4, which reads maxgoods[3] and MaximumTimeArray[3].
	       selectlevel.goodscount = selectlevel.maxgoods[nextlevel-1];
	       selectlevel.MaximumTime = selectlevel.MaximumTimeArray[nextlevel-1];
	       // Scene names are "LEVEL" followed by the number, for example "LEVEL4". The static is
	       // set before the Loading scene is loaded.
	       Loading.levelName = "LEVEL"+nextlevel;
	       selectlevel.CurrentLevelNew = nextlevel;
		   selectlevel.myLevelname = Loading.levelName;
	       Application.LoadLevel ("Loading");
		   }
		   else
		   {
		   	// When CurrentLevelNew is 12 or more, the menu scene loads instead and no level data
		   	// is set.
		   	Application.LoadLevel("Menu_TrainSim");
		   }
	}
	
	void homeFun()
	{
	  //load the main menu
	  Application.LoadLevel ("Menu_TrainSim");
	}
	
	/// <summary>
	/// Replays the current level. The goods count and time limit come from index
	/// selectlevel.CurrentLevelNew - 1 (index 0 for level 1). The scene name is built from
	/// JControlledCar.currentlevel.
	/// </summary>
	void resetBtn()
	{
         selectlevel.goodscount = selectlevel.maxgoods[selectlevel.CurrentLevelNew - 1];
	     selectlevel.MaximumTime = selectlevel.MaximumTimeArray[selectlevel.CurrentLevelNew - 1];
	      Loading.levelName = "LEVEL"+JControlledCar.currentlevel;
		  // Like nextLevel, this sets the statics before the Loading scene loads.
		  Application.LoadLevel("Loading");
	}
	

	
	/// <summary>
	/// Each level branch does the same work with its own pair of keys. It overwrites the record
	/// when the minutes tie and the seconds are equal or lower, or when the minutes are lower, then
	/// shows both times. Example with a best of 03:10: a run of 03:05 passes the tie test, 02:50
	/// passes the minutes test, and 04:00 passes neither, so the record stays.
	/// </summary>
	void storeBestTime()
	{
	   // The level-1 test reads selectlevel.CurrentLevelNew, while the later ones read
	   // JControlledCar.currentlevel. A level outside 1 to 12 matches no branch and leaves both
	   // labels unchanged.
	   if (selectlevel.CurrentLevelNew == 1)
	   {	
		 
	   	  if((newsmoothfollow.displayMinutes == (PlayerPrefs.GetInt(gameEnum.bestLevel1Min))) && (newsmoothfollow.displaySeconds <= (PlayerPrefs.GetInt(gameEnum.bestLevel1Sec))))
		  {
		   //save the best score
	       PlayerPrefs.SetInt(gameEnum.bestLevel1Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, newsmoothfollow.displaySeconds);
		   print("new minutes and seconds record"); 
		  }
		   
	       // Runs after the tie test. If that test just wrote, the stored minutes now equal the
	       // run's, so this is false and nothing is written twice. On a first completion the
	       // stored minutes are still the default 100, so any run under 100 minutes lands here.
	       if (newsmoothfollow.displayMinutes < (PlayerPrefs.GetInt(gameEnum.bestLevel1Min)))
		   {		   
		   //save the best score
		   print("new minutes record");
	       PlayerPrefs.SetInt(gameEnum.bestLevel1Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, newsmoothfollow.displaySeconds);
		   }
		  
		 // {0:00} pads to two digits, so 2 minutes 5 seconds shows as 02:05. The best label is
		 // read after the writes above, so a new record appears at once.
		 yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
	     bestTime.text = string.Format("{0:00}:{1:00}", (PlayerPrefs.GetInt(gameEnum.bestLevel1Min)),
                                       PlayerPrefs.GetInt(gameEnum.bestLevel1Sec));
	   
	   }
	   else if (JControlledCar.currentlevel == 2)
	   {
	   	  if((newsmoothfollow.displayMinutes == (PlayerPrefs.GetInt(gameEnum.bestLevel2Min))) && (newsmoothfollow.displaySeconds <= (PlayerPrefs.GetInt(gameEnum.bestLevel2Sec))))
		  {
		   //save the best score
	       PlayerPrefs.SetInt(gameEnum.bestLevel2Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, newsmoothfollow.displaySeconds);
		   print("new minutes and seconds record"); 
		  }
		   
	       if (newsmoothfollow.displayMinutes < (PlayerPrefs.GetInt(gameEnum.bestLevel2Min)))
		   {		   
		   //save the best score
		   print("new minutes record");
	       PlayerPrefs.SetInt(gameEnum.bestLevel2Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, newsmoothfollow.displaySeconds);
		   }
		  
		 yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
	     bestTime.text = string.Format("{0:00}:{1:00}", (PlayerPrefs.GetInt(gameEnum.bestLevel2Min)),
                                       PlayerPrefs.GetInt(gameEnum.bestLevel2Sec));
	   
	   }
	   else if (JControlledCar.currentlevel == 3)
	   {
	   	  if((newsmoothfollow.displayMinutes == (PlayerPrefs.GetInt(gameEnum.bestLevel3Min))) && (newsmoothfollow.displaySeconds <= (PlayerPrefs.GetInt(gameEnum.bestLevel3Sec))))
		  {
		   //save the best score
	       PlayerPrefs.SetInt(gameEnum.bestLevel3Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, newsmoothfollow.displaySeconds);
		   print("new minutes and seconds record"); 
		  }
		   
	       if (newsmoothfollow.displayMinutes < (PlayerPrefs.GetInt(gameEnum.bestLevel3Min)))
		   {		   
		   //save the best score
		   print("new minutes record");
	       PlayerPrefs.SetInt(gameEnum.bestLevel3Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, newsmoothfollow.displaySeconds);
		   }
		  
		 yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
	     bestTime.text = string.Format("{0:00}:{1:00}", (PlayerPrefs.GetInt(gameEnum.bestLevel3Min)),
                                       PlayerPrefs.GetInt(gameEnum.bestLevel3Sec));
	   
	   }
	   else if (JControlledCar.currentlevel == 4)
	   {
	   	  if((newsmoothfollow.displayMinutes == (PlayerPrefs.GetInt(gameEnum.bestLevel4Min))) && (newsmoothfollow.displaySeconds <= (PlayerPrefs.GetInt(gameEnum.bestLevel4Sec))))
		  {
		   //save the best score
	       PlayerPrefs.SetInt(gameEnum.bestLevel4Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, newsmoothfollow.displaySeconds);
		   print("new minutes and seconds record"); 
		  }
		   
	       if (newsmoothfollow.displayMinutes < (PlayerPrefs.GetInt(gameEnum.bestLevel4Min)))
		   {		   
		   //save the best score
		   print("new minutes record");
	       PlayerPrefs.SetInt(gameEnum.bestLevel4Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, newsmoothfollow.displaySeconds);
		   }
		  
		 yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
	     bestTime.text = string.Format("{0:00}:{1:00}", (PlayerPrefs.GetInt(gameEnum.bestLevel4Min)),
                                       PlayerPrefs.GetInt(gameEnum.bestLevel4Sec));
	   
	   }
	   else if (JControlledCar.currentlevel == 5)
	   {
	   	  if((newsmoothfollow.displayMinutes == (PlayerPrefs.GetInt(gameEnum.bestLevel5Min))) && (newsmoothfollow.displaySeconds <= (PlayerPrefs.GetInt(gameEnum.bestLevel5Sec))))
		  {
		   //save the best score
	       PlayerPrefs.SetInt(gameEnum.bestLevel5Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, newsmoothfollow.displaySeconds);
		   print("new minutes and seconds record"); 
		  }
		   
	       if (newsmoothfollow.displayMinutes < (PlayerPrefs.GetInt(gameEnum.bestLevel5Min)))
		   {		   
		   //save the best score
		   print("new minutes record");
	       PlayerPrefs.SetInt(gameEnum.bestLevel5Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, newsmoothfollow.displaySeconds);
		   }
		  
		 yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
	     bestTime.text = string.Format("{0:00}:{1:00}", (PlayerPrefs.GetInt(gameEnum.bestLevel5Min)),
                                       PlayerPrefs.GetInt(gameEnum.bestLevel5Sec));
	   
	   }
	   else if (JControlledCar.currentlevel == 6)
	   {
	   	  if((newsmoothfollow.displayMinutes == (PlayerPrefs.GetInt(gameEnum.bestLevel6Min))) && (newsmoothfollow.displaySeconds <= (PlayerPrefs.GetInt(gameEnum.bestLevel6Sec))))
		  {
		   //save the best score
	       PlayerPrefs.SetInt(gameEnum.bestLevel6Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, newsmoothfollow.displaySeconds);
		   print("new minutes and seconds record"); 
		  }
		   
	       if (newsmoothfollow.displayMinutes < (PlayerPrefs.GetInt(gameEnum.bestLevel6Min)))
		   {		   
		   //save the best score
		   print("new minutes record");
	       PlayerPrefs.SetInt(gameEnum.bestLevel6Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, newsmoothfollow.displaySeconds);
		   }
		  
		 yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
	     bestTime.text = string.Format("{0:00}:{1:00}", (PlayerPrefs.GetInt(gameEnum.bestLevel6Min)),
                                       PlayerPrefs.GetInt(gameEnum.bestLevel6Sec));
	   
	   }
	   else if (JControlledCar.currentlevel == 7)
	   {
	   	  if((newsmoothfollow.displayMinutes == (PlayerPrefs.GetInt(gameEnum.bestLevel7Min))) && (newsmoothfollow.displaySeconds <= (PlayerPrefs.GetInt(gameEnum.bestLevel7Sec))))
		  {
		   //save the best score
	       PlayerPrefs.SetInt(gameEnum.bestLevel7Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, newsmoothfollow.displaySeconds);
		   print("new minutes and seconds record"); 
		  }
		   
	       if (newsmoothfollow.displayMinutes < (PlayerPrefs.GetInt(gameEnum.bestLevel7Min)))
		   {		   
		   //save the best score
		   print("new minutes record");
	       PlayerPrefs.SetInt(gameEnum.bestLevel7Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, newsmoothfollow.displaySeconds);
		   }
		  
		 yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
	     bestTime.text = string.Format("{0:00}:{1:00}", (PlayerPrefs.GetInt(gameEnum.bestLevel7Min)),
                                       PlayerPrefs.GetInt(gameEnum.bestLevel7Sec));
	   
	   }
	   else if (JControlledCar.currentlevel == 8)
	   {
	   	  if((newsmoothfollow.displayMinutes == (PlayerPrefs.GetInt(gameEnum.bestLevel8Min))) && (newsmoothfollow.displaySeconds <= (PlayerPrefs.GetInt(gameEnum.bestLevel8Sec))))
		  {
		   //save the best score
	       PlayerPrefs.SetInt(gameEnum.bestLevel8Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, newsmoothfollow.displaySeconds);
		   print("new minutes and seconds record"); 
		  }
		   
	       if (newsmoothfollow.displayMinutes < (PlayerPrefs.GetInt(gameEnum.bestLevel8Min)))
		   {		   
		   //save the best score
		   print("new minutes record");
	       PlayerPrefs.SetInt(gameEnum.bestLevel8Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, newsmoothfollow.displaySeconds);
		   }
		  
		 yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
	     bestTime.text = string.Format("{0:00}:{1:00}", (PlayerPrefs.GetInt(gameEnum.bestLevel8Min)),
                                       PlayerPrefs.GetInt(gameEnum.bestLevel8Sec));
	   
	   }
	   else if (JControlledCar.currentlevel == 9)
	   {
	   	  if((newsmoothfollow.displayMinutes == (PlayerPrefs.GetInt(gameEnum.bestLevel9Min))) && (newsmoothfollow.displaySeconds <= (PlayerPrefs.GetInt(gameEnum.bestLevel9Sec))))
		  {
		   //save the best score
	       PlayerPrefs.SetInt(gameEnum.bestLevel9Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, newsmoothfollow.displaySeconds);
		   print("new minutes and seconds record"); 
		  }
		   
	       if (newsmoothfollow.displayMinutes < (PlayerPrefs.GetInt(gameEnum.bestLevel9Min)))
		   {		   
		   //save the best score
		   print("new minutes record");
	       PlayerPrefs.SetInt(gameEnum.bestLevel9Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, newsmoothfollow.displaySeconds);
		   }
		  
		 yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
	     bestTime.text = string.Format("{0:00}:{1:00}", (PlayerPrefs.GetInt(gameEnum.bestLevel9Min)),
                                       PlayerPrefs.GetInt(gameEnum.bestLevel9Sec));
	   
	   }
	   else if (JControlledCar.currentlevel == 10)
	   {
	   	  if((newsmoothfollow.displayMinutes == (PlayerPrefs.GetInt(gameEnum.bestLevel10Min))) && (newsmoothfollow.displaySeconds <= (PlayerPrefs.GetInt(gameEnum.bestLevel10Sec))))
		  {
		   //save the best score
	       PlayerPrefs.SetInt(gameEnum.bestLevel10Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, newsmoothfollow.displaySeconds);
		   print("new minutes and seconds record"); 
		  }
		   
	       if (newsmoothfollow.displayMinutes < (PlayerPrefs.GetInt(gameEnum.bestLevel10Min)))
		   {		   
		   //save the best score
		   print("new minutes record");
	       PlayerPrefs.SetInt(gameEnum.bestLevel10Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, newsmoothfollow.displaySeconds);
		   }
		  
		 yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
	     bestTime.text = string.Format("{0:00}:{1:00}", (PlayerPrefs.GetInt(gameEnum.bestLevel10Min)),
                                       PlayerPrefs.GetInt(gameEnum.bestLevel10Sec));
	   
	   }
	   else if (JControlledCar.currentlevel == 11)
	   {
	   	  if((newsmoothfollow.displayMinutes == (PlayerPrefs.GetInt(gameEnum.bestLevel11Min))) && (newsmoothfollow.displaySeconds <= (PlayerPrefs.GetInt(gameEnum.bestLevel11Sec))))
		  {
		   //save the best score
	       PlayerPrefs.SetInt(gameEnum.bestLevel11Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, newsmoothfollow.displaySeconds);
		   print("new minutes and seconds record"); 
		  }
		   
	       if (newsmoothfollow.displayMinutes < (PlayerPrefs.GetInt(gameEnum.bestLevel11Min)))
		   {		   
		   //save the best score
		   print("new minutes record");
	       PlayerPrefs.SetInt(gameEnum.bestLevel11Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, newsmoothfollow.displaySeconds);
		   }
		  
		 yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
	     bestTime.text = string.Format("{0:00}:{1:00}", (PlayerPrefs.GetInt(gameEnum.bestLevel11Min)),
                                       PlayerPrefs.GetInt(gameEnum.bestLevel11Sec));
	  
	   }
	   else if (JControlledCar.currentlevel == 12)
	   {
	   	  if((newsmoothfollow.displayMinutes == (PlayerPrefs.GetInt(gameEnum.bestLevel12Min))) && (newsmoothfollow.displaySeconds <= (PlayerPrefs.GetInt(gameEnum.bestLevel12Sec))))
		  {
		   //save the best score
	       PlayerPrefs.SetInt(gameEnum.bestLevel12Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, newsmoothfollow.displaySeconds);
		   print("new minutes and seconds record"); 
		  }
		   
	       if (newsmoothfollow.displayMinutes < (PlayerPrefs.GetInt(gameEnum.bestLevel12Min)))
		   {		   
		   //save the best score
		   print("new minutes record");
	       PlayerPrefs.SetInt(gameEnum.bestLevel12Min, newsmoothfollow.displayMinutes);
		   PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, newsmoothfollow.displaySeconds);
		   }
		  
		 yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes,newsmoothfollow.displaySeconds);
	     bestTime.text = string.Format("{0:00}:{1:00}", (PlayerPrefs.GetInt(gameEnum.bestLevel12Min)),
                                       PlayerPrefs.GetInt(gameEnum.bestLevel12Sec));
	   
	   }
	   
	   
	}

 /// <summary>
 /// Takes the absolute value of JControlledCar.timeseconds and picks a band. A boundary value goes
 /// to the slower band. Example: 119.9 s gives 3 stars and 5000, exactly 120 s or 150 s gives 2
 /// stars and 3000, and 180 s or more gives 1 star and 1000.
 /// </summary>
 void showRating()
    {
    	//GREAT.....SHOW 3 STARS 5000 POINTS
          _totalSecs=Mathf.Abs(JControlledCar.timeseconds);

//        #####################SHOW STARS IF TIME IS LESS THAN 02 MINS###################################
        if (_totalSecs < 120f)
        {

		//show 3 stars and 5000 score
		GUI_LevelCmpltd.myScript.Star3Tweeen();
        print("SHOW 3 STARS");
        draw3Stars = true;
        // Overwrites levelscore rather than adding to it, so only this run's band reaches the
        // total in Start, even though the static keeps the value of an earlier visit.
        levelscore = 5000;
		}
//		 #####################SHOW STARS IF TIME IS 02 MINS OR MORE AND LESS THAN 03 MINS###################################
        else if (_totalSecs >= 120f && _totalSecs < 180f)
        {
        //show 2 stars and 3000 score
		print("SHOW 2 STARS");
		GUI_LevelCmpltd.myScript.Star2Tweeen();
		draw2Stars = true;
        levelscore = 3000;
		}
		//#########################SHOW STARTS IF TIME IS MORE THEN 3 MINS#####################
        else
        {
        //show 1 stars and 1000 score
		print("SHOW 1 STARS");
		// The branch below covers 180 s and over. It gives 1 star and 1000. The log text does not
		// match the star count.
		GUI_LevelCmpltd.myScript.Star1Tweeen();
        print("GREAT.....SHOW 5 STARS");
        levelscore = 1000;
        draw1Stars = true;
		}
    }
	/// <summary>
	/// HasKey guards each write, so an existing record is never replaced. Only missing keys get the
	/// defaults: 100 for minutes and 600 for seconds. Trace of a first completion at 02:35: the tie
	/// test fails because 2 is not 100, the minutes test passes because 2 &lt; 100, and the stored
	/// pair becomes 2 and 35.
	/// </summary>
	void settingBestTimePrefs()
	  {
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel1Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel1Min, 100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel2Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel2Min, 100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel3Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel3Min, 100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel4Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel4Min, 100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel5Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel5Min, 100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel6Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel6Min, 100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel7Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel7Min, 100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel8Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel8Min, 100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel9Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel9Min, 100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel10Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel10Min, 100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel11Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel11Min, 100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel12Min))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel12Min, 100);
		}
		
		// Seconds keys get their defaults separately from minutes keys, so a level with only one
		// of the two keys still has the other filled in.
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel1Sec))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, 600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel2Sec))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, 600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel3Sec))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, 600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel4Sec))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, 600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel5Sec))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, 600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel6Sec))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, 600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel7Sec))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, 600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel8Sec))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, 600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel9Sec))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, 600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel10Sec))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, 600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel11Sec))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, 600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel12Sec))
		{
			PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, 600);
		}
		  
	  }
	  
}
