/*
 * Fits one GUITexture to the screen at Start by treating the texture as if drawn on a 1280 by 800
 * page.
 */
using UnityEngine;

public class PlayAreaGUI : MonoBehaviour {

	public GUITexture Texture_Park;

	private float GUIPageWidth = 1280;
	private float GUIPageHeight = 800;
	private float GUITextureHeight;
	private float GUITextureWidth;	
	private string TextureSourePath; 
	
	// Use this for initialization
	void Start () {
		GuiTextureSizer(Texture_Park);
		
	}

	
	public void GuiTextureSizer(GUITexture GUITextureName)
	{
		// Scales by screen size over page size: a 640x400 texture on a 1920x1080 screen becomes
		// 960x540, anchored at the origin.
		GUITextureName.pixelInset = new Rect(0,0,Screen.width * (GUITextureName.texture.width/GUIPageWidth),Screen.height * (GUITextureName.texture.height/GUIPageHeight));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
