/*
 * Scales its child GUITextures against a portrait 800x1280 layout, then sizes the three theme
 * buttons, Back and the background. A click inside one of them loads that theme's level selection
 * scene or MainMenu. The static themeselected is not changed here.
 */
using UnityEngine;

public class ThemeSelection : MonoBehaviour {
	public static int themeselected = 1;
	public GUITexture Theme1;
	public GUITexture Theme2;
	public GUITexture Theme3;
	public GUITexture BG;
	public GUITexture Back;

	public GUITexture[] allTextures;
	
	
	float buildTexPageWidth = 800f;
	float buildTexPageHeight = 1280f;
	
	
	void GuiTextureSizer (GUITexture guitextureName,float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset =new Rect(0f,0f, Screen.width * (textureWidth/buildTexPageWidth), Screen.height * (textureHeight/buildTexPageHeight));
	}
	
	
	void Start () {
		allTextures = gameObject.transform.GetComponentsInChildren<GUITexture>();
		
		for(int i=0;i<allTextures.Length;i++)
			GuiTextureSizer(allTextures[i],allTextures[i].pixelInset.width,allTextures[i].pixelInset.height);
		GuiTextureSizer(Theme1,300f,283f);
		GuiTextureSizer(Theme2,300f,283f);
		GuiTextureSizer(Theme3,300f,283f);
		GuiTextureSizer(Back,305f,100f);
		// 800x1280 equals the reference size, so the background covers the whole screen.
		GuiTextureSizer(BG,800f,1280f);
	}
	
	void Update ()
	{
		// A click that lands only on the background matches no check and does nothing.
		if (Input.GetMouseButtonDown(0))
		{
			if (Theme1.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevel("LevelSelection1");
			}
			if (Theme2.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevel("LevelSelection2");
			}
			if (Theme3.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevel("LevelSelection3");
			}
			if (Back.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevel("MainMenu");
			}
		}
	}
}
