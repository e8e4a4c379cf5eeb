/*
 * Runs a level-select screen built from GUITextures. Start scales the textures to the screen,
 * reads the unlocked-level count from the "UnlockTheme1" pref and clamps it. It then locks the
 * tiles above that count and slides the page of ten holding it into view. Update handles Escape
 * and calls Check, which hit-tests each mouse press against the buttons' screen rects. A tile
 * click stores the choice in both the static levelnum and the "ClickedLevel" pref, and the arrows
 * change the page index no. Tile, Back and purchase clicks are ignored while the store offer or
 * rate prompt is active.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SelectLevel : MonoBehaviour
{
		/// <summary>
		/// Entry i shows the price stored for SKU allSkus[i + 7], the same order as the Buy2 to
		/// Buy6 buttons, which buy SKUs 7 to 11.
		/// </summary>
		public Text[] BuyPrices;
	
		public GUITexture unlockall;
		public GUITexture SkipLevel;
		/// <summary>
		/// locktex marks tiles above the unlocked count, SelectedLevelTex the chosen tile and
		/// NormalTex the other unlocked tiles.
		/// </summary>
		public Texture locktex;
		public Texture SelectedLevelTex;
		public Texture NormalTex;
		public GUITexture BG;
		public GUITexture Back;
		public GUITexture loading;
		public GUITexture emptyboard;
		public GUITexture leftarrow;
		public GUITexture rightarrow;	
	
		/// <summary>
		/// Tile i is level i + 1, and the unlocked count minus one indexes it, so it needs at least
		/// 45 entries, the clamp ceiling.
		/// </summary>
		public GUITexture[] T1Levels;
		
		/// <summary>
		/// Holds the 1-based level chosen by the last tile click; Start sets it to the unlocked
		/// count and LoadNextLevel builds the scene name from it.
		/// </summary>
		public static int levelnum;
		private Vector3 startPos;
	
		int onceonly;
		/// <summary>
		/// The pages of tiles; the page methods move the shown page to local x 0 and the other four
		/// to x 10.
		/// </summary>
		public GameObject set1;
		public GameObject set2;
		public GameObject set3;
		public GameObject set4;
		public GameObject set5;
		public GUITexture[] allTextures;
		public static SelectLevel instance;
		public GUITexture LevelSelBg,SelectLevelImg;
		public static int LevelClicked = 1;

		public GameObject StoreOffer;
		public GameObject RateItObj;
		public GameObject RateBtn;
		public GameObject OfferImage;
		/// <summary>
		/// Holds one preview per level, indexed like T1Levels; only the selected level's preview is
		/// enabled.
		/// </summary>
		public GUITexture[] LevelsImages;
		public GameObject ContinueBtn;
		public GUIText[] AllLevelNumbers;

		/// <summary>
		/// This overlay is shown in place of the continue button when a locked tile is clicked.
		/// </summary>
		public  GUITexture LockImageForLevel;


		/// <summary>
		/// This is the reference resolution for the hard-coded sizes; GuiTextureSizer scales by the
		/// ratio to the real screen.
		/// </summary>
		private float buildTexPageWidth = 1280f;		
		private float buildTexPageHeight = 800f;

	
		/// <summary>
		/// Sets the inset to the design size scaled to the current screen, anchored at 0,0.
		/// Example: 120×76 on a 1920×1080 screen gives 1920·120/1280 = 180 by 1080·76/800 = 102.6.
		/// </summary>
		void GuiTextureSizer(GUITexture guitextureName,float textureWidth,float textureHeight)
		{
				guitextureName.pixelInset = new Rect (0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
		}

		void Awake()
		{										
				// Awake runs before any Start, so instance is set before other scripts' Start
				// methods run.
				instance = this;
		}
		void Start() 
		{
				// Creates the rate flag at 0 on first run; the rate prompt below shows only while
				// it is 0, and pressing the rate button sets it to 1.
				if (!PlayerPrefs.HasKey ("IsClickedRate")) {
						PlayerPrefs.SetInt ("IsClickedRate", 0);
				}
				     
				Check();
				// Rescales every child texture from its current inset first, so the textures
				// sized below keep their own sizes.
				allTextures = transform.GetComponentsInChildren<GUITexture> ();
				for(int i=0;i<allTextures.Length;i++)
				{
						GuiTextureSizer(allTextures[i],allTextures[i].pixelInset.width,allTextures[i].pixelInset.height);
						
				}
				// These fixed sizes override the proportional pass above for the named textures.
				GuiTextureSizer(BG,1092f,584f);				
				GuiTextureSizer(loading,1280f,800f);
				GuiTextureSizer(Back,120f,76f);				
				GuiTextureSizer(emptyboard,1092f,584f);		
				GuiTextureSizer(leftarrow,76f,68f);
				GuiTextureSizer(rightarrow,76f,68f);				
				GuiTextureSizer(unlockall,180f,92f);
				GuiTextureSizer(SkipLevel,152f,52f);
				GuiTextureSizer(LevelSelBg,1280f,800f);				
				GuiTextureSizer(SelectLevelImg,520f,96f);
				GuiTextureSizer(LockImageForLevel,616f,344f);
				LockImageForLevel.enabled = false;
				
				PlayerPrefs.SetInt("UnlockTheme1",45);
				if (PlayerPrefs.GetInt("UnlockTheme1") <= 10) {
					
						SkipLevel.gameObject.GetComponent<GUITexture> ().enabled = false;
				}
				for(int i = 0; i < T1Levels.Length; i++)
				{
						GuiTextureSizer(T1Levels[i],156f,104f);															
				}
				for (int i = 0; i < LevelsImages.Length; i++) {
						GuiTextureSizer(LevelsImages[i],704f,436f);				
				}
				// Clamps the count to 1..45 so that count - 1 is a valid index. Example: a stored
				// 0 becomes 1 and selects tile 0, and 50 becomes 45 and selects tile 44.
				if(PlayerPrefs.GetInt("UnlockTheme1")<=0)
				{
						PlayerPrefs.SetInt("UnlockTheme1",1);
				}	
				if (PlayerPrefs.GetInt ("UnlockTheme1") >= 45) {
						PlayerPrefs.SetInt ("UnlockTheme1", 45);
				}
				// Both the static levelnum and ClickedLevel default to the highest unlocked level,
				// so Continue plays it without a tile click.
				levelnum=PlayerPrefs.GetInt("UnlockTheme1");
				PlayerPrefs.SetInt ("ClickedLevel", PlayerPrefs.GetInt("UnlockTheme1"));		
				// This runs after the clamp, since LockAll indexes T1Levels with count - 1.
				CheckLocks();
				StoreOffer.gameObject.SetActive (false);
				RateItObj.gameObject.SetActive (false);
				if (PlayerPrefs.GetInt ("UnlockTheme1") == 4 && PlayerPrefs.GetInt ("IsClickedRate") == 0) {
						RateItObj.gameObject.SetActive (true);
				}
				if (PlayerPrefs.GetInt ("UnlockTheme1") == 10 && PlayerPrefs.GetInt ("IsClickedRate") == 0) {
						RateItObj.gameObject.SetActive (true);
				}
				// The button appears after 0.2 s and shrinks from 3× scale over 0.5 s, and its
				// Animator is enabled at 1 s, after that tween has ended.
				if (RateItObj.gameObject.activeInHierarchy) {
						StartCoroutine ("PlayAnim");
						Invoke ("PlayAnim3", 1f);
				}
				if (StoreOffer.gameObject.activeInHierarchy) {
						StartCoroutine ("PlayAnim1");
						Invoke ("PlayAnim2", 1f);
				}
						
				
				// LockAll paints locktex only from index count upward, so this tile at count - 1
				// keeps the highlight.
				T1Levels [PlayerPrefs.GetInt ("UnlockTheme1") - 1].GetComponent<GUITexture> ().texture = SelectedLevelTex;
				LevelsImages [PlayerPrefs.GetInt ("UnlockTheme1") - 1].GetComponent<GUITexture> ().enabled = true;
		}
		/// <summary>
		/// Started by name from Start; it waits 0.2 s, then activates the rate button and scales it
		/// from 3× to its normal size.
		/// </summary>
		IEnumerator PlayAnim ()
		{
				yield return new WaitForSeconds (0.2f);
				RateBtn.gameObject.SetActive (true);
				iTween.ScaleFrom (RateBtn.gameObject, iTween.Hash ("x", 3f, "y", 3f, "time", 0.5));
		}

		/// <summary>
		/// Does the same as PlayAnim, but for the offer image.
		/// </summary>
		IEnumerator PlayAnim1 ()
		{
				yield return new WaitForSeconds (0.2f);
				OfferImage.gameObject.SetActive (true);
				iTween.ScaleFrom (OfferImage.gameObject, iTween.Hash ("x", 3f, "y", 3f, "time", 0.5));
		}
		/// <summary>
		/// Invoked by name one second after PlayAnim1 starts, once the 0.2 s wait and the 0.5 s
		/// tween are over.
		/// </summary>
		void PlayAnim2()
		{
				OfferImage.gameObject.GetComponent<Animator> ().enabled=true;
		}
		void PlayAnim3()
		{
				RateBtn.gameObject.GetComponent<Animator> ().enabled=true;
		}
		/// <summary>
		/// Each branch matches a different button name, so at most one runs per call. Buy2 to Buy6
		/// buy SKUs 7 to 11 of allSkus.
		/// </summary>
		public void  StoreOfferFunction(string ClickedButton)
		{
				if (ClickedButton == "StoreClose") {
						Debug.Log ("CloseTheStore");
						StoreOffer.gameObject.SetActive (false);
				}
				if (ClickedButton == "Buy2") {
						GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [7]);
						Debug.Log ("Buy2");
				}
				if (ClickedButton == "Buy3") {
						GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [8]);
						Debug.Log ("Buy3");
				}
				if (ClickedButton == "Buy4") {
						GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [9]);
						Debug.Log ("Buy4");
				}
				if (ClickedButton == "Buy5") {
						GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [10]);
						Debug.Log ("Buy5");
				}
				if (ClickedButton == "Buy6") {
						GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [11]);
						Debug.Log ("Buy6");
				}
				// Setting IsClickedRate to 1 keeps Start from showing the rate prompt again at
				// counts 4 or 10.
				if (ClickedButton == "RateBtn") {
						Debug.Log ("RateIt");
						Application.OpenURL("market://details?id=com.example.bottleshooterexpert");

						PlayerPrefs.SetInt ("IsClickedRate", 1);
						RateItObj.gameObject.SetActive (false);
				}
				if (ClickedButton == "RateClose") {
						SoundController.Static.PlayClickSound ();
						Debug.Log ("RateClose");
						RateItObj.gameObject.SetActive (false);
				}
				// LoadNextLevel reads levelnum when it runs 0.5 s later, so a tile click in
				// between changes the level that loads.
				if (ClickedButton == "ContinueBtn") {
						SoundController.Static.PlayClickSound ();
						Invoke ("LoadNextLevel", 0.5f);
				}
		}
		/// <summary>
		/// Locks the tiles above the count, hides unlock-all and skip at 45, then shows the page
		/// for the highest unlocked level: 1–10 page 1, 11–20 page 2, 21–30 page 3, 31–40 page 4,
		/// above 40 page 5. Example: a count of 23 sets no = 3 and calls right().
		/// </summary>
		public void CheckLocks()
		{
				LockAll();
				if (PlayerPrefs.GetInt ("UnlockTheme1") >= 45) {
						unlockall.gameObject.SetActive (false);
						SkipLevel.gameObject.SetActive(false);
				}
				if(PlayerPrefs.GetInt("UnlockTheme1") <= 10)
				{				
						no = 1;
						left ();							
				}
				if(PlayerPrefs.GetInt("UnlockTheme1") > 10 && PlayerPrefs.GetInt("UnlockTheme1") <= 20)
				{				
						no = 2;
						center ();							
				}
				if(PlayerPrefs.GetInt("UnlockTheme1") > 20 && PlayerPrefs.GetInt("UnlockTheme1") <= 30)
				{				
						no = 3;
						right ();							
				}
				if(PlayerPrefs.GetInt("UnlockTheme1") > 30 && PlayerPrefs.GetInt("UnlockTheme1") <= 40)
				{				
						no = 4;
						Completeright ();							
				}
				if(PlayerPrefs.GetInt("UnlockTheme1") > 40)
				{				
						no = 5;
						Completeright1 ();							
				}
				
		}
		/// <summary>
		/// Hides number labels and paints locktex from index count upward, meaning levels count + 1
		/// onward. It then moves SkipLevel just left of and above the highest unlocked tile and
		/// gives it that tile's parent, so it slides with its page. A count below 1 makes the index
		/// count - 1 out of range.
		/// </summary>
		public void LockAll()
		{
			for (int i = PlayerPrefs.GetInt("UnlockTheme1");i <AllLevelNumbers.Length; i++) {
				AllLevelNumbers[i].gameObject.SetActive(false);
			}
			for (int i = PlayerPrefs.GetInt("UnlockTheme1");i <T1Levels.Length; i++) {
					T1Levels[i].GetComponent<GUITexture>().texture = locktex;				
			}		
			SkipLevel.transform.position = new Vector3(T1Levels[PlayerPrefs.GetInt("UnlockTheme1") - 1].transform.position.x - 0.015f, T1Levels[PlayerPrefs.GetInt("UnlockTheme1") - 1].transform.position.y + 0.11f, 15);
			SkipLevel.transform.parent = T1Levels [PlayerPrefs.GetInt ("UnlockTheme1") - 1].transform.parent;
	}
		void Update()
		{				
				// Escape hands off to WebViewExit; mouse presses are polled each frame through
				// Check.
				if (Input.GetKeyDown (KeyCode.Escape)) {
						WebViewExit.instance.ShowExit ();
				}
				Check ();	
		}
		void Check()
		{
				// No branch returns, so one press is tested against every button in turn.
				if(Input.GetMouseButtonDown(0))
				{
						// The button's active flag is checked because CheckLocks deactivates it
						// once all 45 levels are unlocked.
						if(unlockall.GetScreenRect().Contains(Input.mousePosition) &&unlockall.gameObject.active&& !StoreOffer.gameObject.activeInHierarchy && !RateItObj.gameObject.activeInHierarchy)
						{
									GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus[1]);
								
				}
						// Skip is gated on the GUITexture's enabled flag, which Start clears for
						// counts of 10 or less.
						if(SkipLevel.GetScreenRect().Contains(Input.mousePosition) && SkipLevel.gameObject.GetComponent<GUITexture>().enabled&& !StoreOffer.gameObject.activeInHierarchy && !RateItObj.gameObject.activeInHierarchy)
						{
							GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [6]);
							Debug.Log ("SkipTheLevel");
								
				}		
						if(Back.GetScreenRect().Contains(Input.mousePosition)&& !StoreOffer.gameObject.activeInHierarchy && !RateItObj.gameObject.activeInHierarchy)
						{
								iTween.PunchScale(Back.gameObject,iTween.Hash("x",-0.01,"y",-0.01));
								Invoke("back",0.5f);
						}	
						for(int i = 0; i < T1Levels.Length; i++)
						{
								// Any tile can be selected, even a locked one. Example: with count
								// 5, clicking i = 6 sets levelnum and ClickedLevel to 7, shows the
								// lock overlay and hides Continue.
								if(T1Levels[i].GetScreenRect().Contains(Input.mousePosition)&& !StoreOffer.gameObject.activeInHierarchy && !RateItObj.gameObject.activeInHierarchy)
								{	
										iTween.PunchScale(T1Levels[i].gameObject,iTween.Hash("x",-0.01,"y",-0.01));
										SoundController.Static.PlayClickSound();
										levelnum = i + 1;
										if ((i+1) > PlayerPrefs.GetInt ("UnlockTheme1")) {
												Debug.Log ("More");
												LockImageForLevel.enabled=true;
												ContinueBtn.gameObject.SetActive (false);
										} else{
												Debug.Log ("CanPlay");
												LockImageForLevel.enabled=false;
												ContinueBtn.gameObject.SetActive (true);
										}										
										print(levelnum);
										PlayerPrefs.SetInt ("ClickedLevel", levelnum);
										// Resets every tile, highlights the clicked one, then
										// repaints locktex from the count up, so a clicked locked
										// tile still shows the lock.
										for(int j = 0; j < T1Levels.Length; j++)
										{
												T1Levels[j].GetComponent<GUITexture>().texture = NormalTex;										
										}	
										T1Levels[i].GetComponent<GUITexture>().texture = SelectedLevelTex;
										// Shows only the clicked level's preview, which needs
										// LevelsImages to be at least as long as T1Levels.
										for(int j = 0;j<LevelsImages.Length;j++)
										{
												LevelsImages[j].GetComponent<GUITexture>().enabled = false;									
										}
										for(int j = PlayerPrefs.GetInt("UnlockTheme1");j <T1Levels.Length; j++)
										{
												T1Levels[j].GetComponent<GUITexture>().texture = locktex;										
										}
										LevelsImages[i].GetComponent<GUITexture>().enabled = true;
										
								}									
						}
						// The arrows keep no within 1..5 and re-slide the pages after 0.2 s;
						// unlike the other buttons, they are not blocked by the popups.
						if(leftarrow.GetScreenRect().Contains(Input.mousePosition))
						{
								iTween.PunchScale(leftarrow.gameObject,iTween.Hash("x",-0.01,"y",-0.01));
								SoundController.Static.PlayClickSound();
								if(no > 1)
								{
										no--;
								}
								Invoke("CheckLevelPosition",0.2f);
								
						}
						if(rightarrow.GetScreenRect().Contains(Input.mousePosition))
						{
								iTween.PunchScale(rightarrow.gameObject,iTween.Hash("x",-0.01,"y",-0.01));
								SoundController.Static.PlayClickSound();
								if(no < 5)
								{
										no++;
								}
								Invoke("CheckLevelPosition",0.2f);
								//the animations to the next set of levels 
						}			
				}
		}
		/// <summary>
		/// Maps no to its page method; a value outside 1..5 leaves the pages where they are.
		/// </summary>
		void CheckLevelPosition()
		{
				if (no == 1) {					
						left ();  
				}	
				if (no == 2) {
						center ();	
				}
				if (no == 3){
						right ();	
				}
				if (no == 4) {
						Completeright ();
				} 
				if (no == 5) {
						Completeright1 ();	
				}
	}
	/// <summary>
	/// Example: levelnum 7 stores "Level7" in Loading.LevelToLoad, then LoadingScene opens.
	/// </summary>
	void LoadNextLevel()
	{
		Loading.LevelToLoad="Level" + levelnum.ToString();
		Application.LoadLevel("LoadingScene");
	}
	void back()
	{
			SoundController.Static.PlayClickSound();
			Application.LoadLevel("GunSelection");
	}
	/// <summary>
	/// Holds the 1..5 index of the page in view, set by CheckLocks and by the arrows.
	/// </summary>
	private int no;

	/// <summary>
	/// Each page method tweens all five sets to local y −0.03 over 0.2 s with cubic ease-out,
	/// putting its page at x 0 and the rest at x 10. Page 1 hides the left arrow.
	/// </summary>
	void left()//depending on the level you unlocked the left arrow denotes the set of levels
	{
		iTween.MoveTo(set1,iTween.Hash("x",0,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set2,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set3,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set4,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set5,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));	
		leftarrow.gameObject.SetActive(false);
		rightarrow.gameObject.SetActive(true);	
	}
	/// <summary>
	/// Page 2, used for counts 11–20, with both arrows shown.
	/// </summary>
	void center()
	{
		iTween.MoveTo(set1,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set2,iTween.Hash("x",0,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set3,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set4,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set5,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));	
		leftarrow.gameObject.SetActive(true);
		rightarrow.gameObject.SetActive(true);	
	}
	/// <summary>
	/// Page 3, used for counts 21–30.
	/// </summary>
	void right()
	{
		iTween.MoveTo(set1,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set2,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set3,iTween.Hash("x",0,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set4,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set5,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));	
		leftarrow.gameObject.SetActive(true);
		rightarrow.gameObject.SetActive(true);	
	}
	/// <summary>
	/// Page 4, used for counts 31–40.
	/// </summary>
	void Completeright()
		{
		iTween.MoveTo(set1,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set2,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set3,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set4,iTween.Hash("x",0,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set5,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));	
		leftarrow.gameObject.SetActive(true);
			rightarrow.gameObject.SetActive(true);
	}
	/// <summary>
	/// Page 5 hides the right arrow, since no cannot go above 5.
	/// </summary>
	void Completeright1()
		{
		iTween.MoveTo(set1,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set2,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set3,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set4,iTween.Hash("x",10,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(set5,iTween.Hash("x",0,"y",-0.03,"time",0.2f,"isLocal",true,"easetype", iTween.EaseType.easeOutCubic));	
		leftarrow.gameObject.SetActive(true);
			rightarrow.gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the price string stored under each SKU, or "BUY" if none is stored; BuyPrices can hold
	/// at most allSkus.Length − 7 entries.
	/// </summary>
	void CheckStorePrices()
	{
		for(int i = 0; i < BuyPrices.Length; i++)
		{
			BuyPrices[i].text = PlayerPrefs.GetString(InAppPurchaseManager.allSkus[i + 7],"BUY");
		}
	}
}
