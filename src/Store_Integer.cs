/*
 * Runs the store screen's in-app purchases through the GoogleIAB plugin and keeps the purchase
 * buttons in step with the entitlements saved in PlayerPrefs. Start initialises billing,
 * subscribes to its result events and queries the three product ids, so items already owned are
 * restored without a new purchase. Taps on the store screen start a purchase. A successful
 * purchase or inventory result writes the matching PlayerPrefs keys, and checkLocks then hides
 * each button whose product has already been granted.
 */
using UnityEngine;
using System.Collections.Generic;

public class Store_Integer : MonoBehaviour {

	public GUITexture Btn_Buy_NoAds;
	public GUITexture Btn_Buy_UnLckAllLevels;
	public GUITexture Btn_Buy_UnLckLvlnTrucks;

	void Start () 
	{
		// Hides buttons for owned items straight away from the saved prefs, before billing
		// replies.
		checkLocks ();

		string key2 = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		// Listen to all impoort purchase events - important!

		GoogleIAB.init(key2);		
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;	
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		
	
		// The same three product ids appear in MovementControl and in both result handlers, so any
		// change must be made in all of them.
		string[] skus = new string[] {"com.integer.trainsimmania.noads","com.integer.trainsimmania.unlockalllevels","com.integer.trainsimmania.unlockalltrainsandlevels"};
		GoogleIAB.queryInventory( skus );
		
		checkLocks ();
	}


	void Update()
	{
		// Purchases start on release, and only while the menu reports the store screen and the
		// more-games view is not showing.
		if (Input.GetMouseButtonUp (0)&& !WebViewTest.ismoreGamesShowing) 
		{
			if (MenuGUI_FT.myScript.IamIn == "store") 
			{
				MovementControl (Input.mousePosition);
			}
		}
	}

	void MovementControl(Vector2 position)
	{
		// The active check stops a hidden button's rectangle from still taking taps.
		if(Btn_Buy_NoAds.GetScreenRect().Contains(position) && Btn_Buy_NoAds.gameObject.activeInHierarchy == true) 
		{ 
			GoogleIAB.purchaseProduct("com.integer.trainsimmania.noads", "payload that gets stored and returned" );
			print ("Btn_Buy_NoAdds Is Released");
		}
		if(Btn_Buy_UnLckAllLevels.GetScreenRect().Contains(position) && Btn_Buy_UnLckAllLevels.gameObject.activeInHierarchy == true) 
		{ 
			print ("Btn_Buy_UnLckAllLevels Is Released");
			GoogleIAB.purchaseProduct("com.integer.trainsimmania.unlockalllevels", "payload that gets stored and returned" );

		}
		
		if(Btn_Buy_UnLckLvlnTrucks.GetScreenRect().Contains(position) && Btn_Buy_UnLckLvlnTrucks.gameObject.activeInHierarchy == true) 
		{ 
			print ("Btn_Buy_UnLckLvlnTrucks Is Released");
			GoogleIAB.purchaseProduct("com.integer.trainsimmania.unlockalltrainsandlevels", "payload that gets stored and returned" );


			
		}
	}

	/// <summary>
	/// Grants the bought product: no-ads sets two flags, the levels pack sets the unlocked count to
	/// 12, and the bundle also marks trucks 2 to 5 as unlocked.
	/// </summary>
	void purchaseSucceededEvent(GooglePurchase purchase)
	{
		if (purchase.productId == "com.integer.trainsimmania.noads") 
		{
			PlayerPrefs.SetString (gameConfigs.NoAdsDone,"true");
			PlayerPrefs.SetString(gameEnum.NoAds,"true");
			Btn_Buy_NoAds.gameObject.SetActive(false);
		}
			
		if (purchase.productId == "com.integer.trainsimmania.unlockalllevels") 
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,12);
			Btn_Buy_UnLckAllLevels.gameObject.SetActive(false);
		}
			
		if (purchase.productId == "com.integer.trainsimmania.unlockalltrainsandlevels") 
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,12);
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"true");
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked,"true");
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked,"true");
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked,"true");
			
			Btn_Buy_UnLckLvlnTrucks.gameObject.SetActive(false);
			
		}
		checkLocks ();
	}


	/// <summary>
	/// On failure the inventory is queried again, so an item that is in fact owned is restored
	/// through queryInventorySucceededEvent.
	/// </summary>
	void purchaseFailedEvent( string error, int errorcode )
	{
		string[] skus = new string[] {"com.integer.trainsimmania.noads","com.integer.trainsimmania.unlockalllevels","com.integer.trainsimmania.unlockalltrainsandlevels"};
		GoogleIAB.queryInventory( skus );
	}


	void queryInventoryFailedEvent( string error )
	{
	}

	/// <summary>
	/// Restores entitlements for every owned purchase; the no-ads branch hides no button itself and
	/// relies on checkLocks at the end.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );

		foreach(GooglePurchase test in purchases)
		{
			if (test.productId == "com.integer.trainsimmania.noads") 
			{
				PlayerPrefs.SetString (gameConfigs.NoAdsDone,"true");
				PlayerPrefs.SetString(gameEnum.NoAds,"true");
			}
			
			if (test.productId == "com.integer.trainsimmania.unlockalllevels") 
			{
				PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,12);
				Btn_Buy_UnLckAllLevels.gameObject.SetActive(false);
			}
			
			if (test.productId == "com.integer.trainsimmania.unlockalltrainsandlevels") 
			{
				PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,12);
				PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"true");
				PlayerPrefs.SetString(gameEnum.Truck3UnLocked,"true");
				PlayerPrefs.SetString(gameEnum.Truck4UnLocked,"true");
				PlayerPrefs.SetString(gameEnum.Truck5UnLocked,"true");
				
				Btn_Buy_UnLckLvlnTrucks.gameObject.SetActive(false);
				
			}
		}
		
		checkLocks ();
	}

	/// <summary>
	/// Derives button visibility only from PlayerPrefs. On a fresh install GetString returns an
	/// empty string and GetInt returns 0, so all three buttons stay visible; the bundle button
	/// hides only when the level count is at least 12 and all four truck flags are "true".
	/// </summary>
	void checkLocks()
	{ 
		if(PlayerPrefs.GetString(gameEnum.NoAds) == "true")
		{
			Btn_Buy_NoAds.gameObject.SetActive(false);
		}
		// The threshold matches the 12 that both purchase handlers write.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 12)
		{
			Btn_Buy_UnLckAllLevels.gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 12 && PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true" && PlayerPrefs.GetString(gameEnum.Truck3UnLocked) == "true" && PlayerPrefs.GetString(gameEnum.Truck4UnLocked) == "true" && PlayerPrefs.GetString(gameEnum.Truck5UnLocked) == "true")
		{
			Btn_Buy_UnLckAllLevels.gameObject.SetActive(false);
			Btn_Buy_UnLckLvlnTrucks.gameObject.SetActive(false);
		}
		
	}
}
