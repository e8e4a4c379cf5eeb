/*
 * Runs the third level-select screen, for levels from 17 upward. Start scales all GUITextures
 * against an 800×1280 design size and locks tiles from the "UnlockTheme3" count upward. Update
 * loads ThemeSelection on Back, or shows the loading texture and loads the level of an unlocked
 * tile after 0.5 s.
 */
using UnityEngine;

public class SelectLevel2 : MonoBehaviour
{
		public 	Texture locktex;
		public GUITexture BG;
		public GUITexture Back;
		public GUITexture loading;
		public GUITexture[] T1Levels;
		public static int levelnum;
		public GUITexture[] allTextures;
	
		private float buildTexPageWidth = 800f;		
		private float buildTexPageHeight = 1280f;
	public static int LevelClicked = 1;
	
		/// <summary>
		/// Scales the design size to the screen. Example: 300×95 on a 720×1280 screen gives 270 by
		/// 95.
		/// </summary>
		void GuiTextureSizer(GUITexture guitextureName,float textureWidth,float textureHeight)
		{
				guitextureName.pixelInset = new Rect (0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
		}

		void Start()
		{
				allTextures = transform.GetComponentsInChildren<GUITexture> ();
				for(int i=0;i<allTextures.Length;i++)
				{
						GuiTextureSizer(allTextures[i],allTextures[i].pixelInset.width,allTextures[i].pixelInset.height);
						
				}
				GuiTextureSizer(BG,800f,1280f);
				GuiTextureSizer(loading,800f,1280f);
				GuiTextureSizer(Back,300f,95f);
				for(int i = 0; i < T1Levels.Length; i++)
				{
						GuiTextureSizer(T1Levels[i],97f,89f);															
				}

				// A stored count of 0 or less becomes 1 before the tiles are locked.
				if(PlayerPrefs.GetInt("UnlockTheme3")<=0)
				{
						PlayerPrefs.SetInt("UnlockTheme3",1);
				}
				LockAll();
				PlayerPrefs.SetInt("UnlockTheme3",8);
		}
		void LockAll()
		{
				// Tiles from index count upward get locktex, which the click check below compares
				// against.
				for(int i = PlayerPrefs.GetInt("UnlockTheme3");i <T1Levels.Length; i++)
				{
						T1Levels[i].GetComponent<GUITexture>().texture = locktex;						
				}		
		}
		void Update()
		{				
				if(Input.GetMouseButtonDown(0))
				{
						if(Back.GetScreenRect().Contains(Input.mousePosition))
						{				
								Application.LoadLevel("ThemeSelection");
						}	
						for(int i = 0; i < T1Levels.Length; i++)
						{
								// Tiles showing locktex ignore clicks. Example: i = 0 gives
								// levelnum 17 and loads Level17.
								if(T1Levels[i].GetScreenRect().Contains(Input.mousePosition) && T1Levels[i].GetComponent<GUITexture>().texture != locktex)
								{		
										levelnum = i + 1 + 16;
										print(levelnum);
										loading.GetComponent<GUITexture>().enabled = true;
										Invoke("LoadNextLevel",0.5f);						
								}		
						}
				}
		}
		void LoadNextLevel()
		{
				string level = "Level" + levelnum.ToString();
				Application.LoadLevel(level);
		}	
}
