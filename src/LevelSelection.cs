/*
 * Scales every child GUITexture from a design resolution to the current screen. It then copies the
 * saved unlocked-level count into the static level, first storing 1 when none is saved.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
    public static int level = 1;
	
	public GUITexture[] leveltex;
	


	public int [] target;
	
	
	private float DivideX;
	private float DivideY;
	private float DivideWidth;
	private float DivideHeight;

	public float ScreenWidth;
	
	public float ScreenHeight;
	
	public	GUITexture[] allTextures;
	
	
	void Start()
	{

		allTextures = transform.GetComponentsInChildren<GUITexture> ();
		
		
		SetUIResolution();	

		
		if (PlayerPrefs.GetInt("UnlockedLevels") <= 0){
			
			
			PlayerPrefs.SetInt("UnlockedLevels",1);
		}
		level = PlayerPrefs.GetInt("UnlockedLevels");
	}
	void SetUIResolution()
	{
		foreach (var tex in allTextures)
		{			
			
			// Example: ScreenWidth 800 and an inset x of 200 give DivideX 4, so on a 1600-pixel
			// screen x becomes 400. With a nonzero ScreenWidth, an inset of 0 divides to infinity
			// and scales back to 0.
			DivideX = ScreenWidth/tex.pixelInset.x;
			DivideY = ScreenHeight/tex.pixelInset.y;
			DivideWidth = ScreenWidth/tex.pixelInset.width;
			DivideHeight = ScreenHeight/tex.pixelInset.height;
			
			tex.pixelInset = new Rect(Screen.width/DivideX,Screen.height/DivideY,Screen.width/DivideWidth,Screen.height/DivideHeight);
			
			
		}
	}
	void Update () {
	}
}
