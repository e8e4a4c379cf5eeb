/*
 * Shows a settings popup that pauses the game by setting Time.timeScale to 0, rescales its child
 * GUITextures from the design resolution and sizes its texts to the screen width. Pressing Escape
 * or clicking the close button restores timeScale to 1 and deactivates the object.
 */
using UnityEngine;

public class SettingsNew : MonoBehaviour 
{
	public GUITexture bg;
	public GameObject popbg;
	
	public	GUITexture close;	
	private float DivideX;
	private float DivideY;
	private float DivideWidth;
	private float DivideHeight;
	
	public float ScreenWidth;
	public float ScreenHeight;
	
	public	GUITexture[] allTextures;	
	public bool CanClikClose;
	public GUIText t1;
	public GUIText t2;
	public GUIText t3;
	
	void Start() 
	{
		Time.timeScale = 0;
		CanClikClose = false;

		allTextures = transform.GetComponentsInChildren<GUITexture> ();	
		SetUIResolution();


		// Starts half a screen left of and below the origin and is 1.2 times the screen size.
		bg.pixelInset = new Rect(-Screen.width/2 ,-Screen.height/2 ,Screen.width* 1.2f ,Screen.height* 1.2f);
		// Example: a 1280-pixel-wide screen gives 34.56, truncated to 34.
		t1.GetComponent<GUIText> ().fontSize = (int)(Screen.width * 0.027);
		t2.GetComponent<GUIText> ().fontSize = (int)(Screen.width * 0.027);
		t3.GetComponent<GUIText> ().fontSize = (int)(Screen.width * 0.027);
		t1.text = "Bullets :";
		t2.text = "Target :";
		t3.text = "Time :";
			
	}
	void SetUIResolution()
	{
		foreach (var tex in allTextures)
		{			
						
			DivideX = ScreenWidth/tex.pixelInset.x;
			DivideY = ScreenHeight/tex.pixelInset.y;
			DivideWidth = ScreenWidth/tex.pixelInset.width;
			DivideHeight = ScreenHeight/tex.pixelInset.height;
			
			tex.pixelInset = new Rect(Screen.width/DivideX,Screen.height/DivideY,Screen.width/DivideWidth,Screen.height/DivideHeight);
						
			
		}
	}
	void Update () 
	{

		if (Input.GetKeyUp(KeyCode.Escape)){
			Time.timeScale=1;
			gameObject.SetActive(false);
			
		}
		


		if(Input.GetMouseButtonDown(0))
		{

			// Input.mousePosition and GetScreenRect are both in screen pixels, and the close
			// button must also be active for the click to count.
			if(close.GetScreenRect().Contains(Input.mousePosition) && close.gameObject.activeInHierarchy)
			{
				
				iTween.PunchScale(close.gameObject, iTween.Hash("x", 0.02, "y", 0.02, "time", 0.2f));
				Time.timeScale = 1;
				gameObject.SetActive(false);
			}
			
		}

		
		
	}
}
