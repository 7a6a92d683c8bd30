using UnityEngine;

public class Sound_RS : MonoBehaviour {

	public Texture Sound_Off_Texture;
	public Texture Sound_On_Texture;

	/// <summary>
	/// Static, so every instance shares one flag.
	/// </summary>
	public static bool Sound;
	// Use this for initialization
	void Start () {
		// The volume outlives the scene, so the flag and the button follow it.
		Sound = AudioListener.volume != 0;
		guiTexture.texture = Sound ? Sound_On_Texture : Sound_Off_Texture;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown()
	{
		// Clicks only toggle while the menu is in "sett" and are ignored on other screens.
		// MenuGUI_FT.myScript must be set by then.
		if (MenuGUI_FT.myScript.IamIn == "sett") 
		{
			if (Sound == true) 
			{
				Sound = false;
				guiTexture.texture = Sound_Off_Texture;
				AudioListener.volume = 0;
				print ("Sound Off");
			} 
			else 
			{
				Sound = true;
				guiTexture.texture = Sound_On_Texture;
				AudioListener.volume = 1;
				print ("Sound On");

			}
		}
	}
}
