/*
 * Runs one shooting level: Start finds the HUD textures and texts by scene object name, scales
 * them from a 1280x800 layout to the screen, and shows the starting bullet, target, score and time
 * values. Gameplay scripts call the public methods to change bullets, targets, score and time.
 * Each of these updates the counters and refreshes the matching text. Update handles Escape and
 * taps on the pause, resume, restart and home buttons, counts time down once per frame, and calls
 * Check every frame to detect a cleared level. Pausing sets Time.timeScale to 0, which holds every
 * delayed Invoke until the scale returns to 1. Running out of time or ammo shows a rewarded-video
 * prompt, and a finished ad restores the starting time and bullets.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class GameManager : MonoBehaviour {

	public GUITexture transp;
	public GUITexture bulletboard;
	public GUITexture bottleboard;
	public GUITexture scoreboard;
	public GUITexture shootbutton; 
	public GUITexture timeboard;

	public GUITexture TopImage; 
	public GUITexture Touchpad; 
	public GUITexture PauseBG;  
	public GUITexture pausebtn;
	public GUITexture restartbtn;
	public GUITexture resumebtn;
	public GUITexture pauseHome;

	public GameObject HUD;
	public int levelno;
	public GUIText scoretext;
	public GUIText Totalscoretext;
	public GUIText targettext;
	public GUIText bullettext;
	public GUIText timetext;

	public GUIText objectivetargettext;
	public GUIText objectivebullettext;
	public GUIText objectivetimetext;

	public GameObject popupGroup;
	public GameObject LevelFail;
	public GameObject LevelComplete;
    public GameObject pausepage;

    /// <summary>
    /// Static, so other scripts can read them without a reference. Start reloads both from
    /// PlayerPrefs.
    /// </summary>
    public static int score;
	public static int TotalScore;
	/// <summary>
	/// Targets left in the level. Check completes the level once this reaches 0 or below.
	/// </summary>
	public int Tgcount ;
	public int btscount ;
	/// <summary>
	/// Counted in frames: displays show time/60, so 3600 appears as 60.
	/// </summary>
	public int time=0;
	/// <summary>
	/// Indexed by LevelSelection.level - 1, so level 1 reads bullets[0].
	/// </summary>
	public int[] bullets;
	public int[] targets;

	public static GameManager instance;
	public static int bulletcount;
	public static int Targetcount;
	public static int CurrentLevel;

	public Text LevelFailContinueText;
	public GameObject WatchVideoObj;
	/// <summary>
	/// Copies of time and btscount taken at the start of Start, restored after a finished rewarded
	/// ad.
	/// </summary>
	public int TempTime;
	public int TempBullets;

	/// <summary>
	/// Reference layout size that all texture sizes passed to GuiTextureSizer are written against.
	/// </summary>
	private float buildTexPageWidth = 1280f;
	private float buildTexPageHeight = 800f;


	public GUITexture[] allTextures;

	/// <summary>
	/// Puts the inset origin at 0,0 and scales the size by screen/layout. A 164x164 button on a
	/// 1920x1080 screen becomes 1920*164/1280 = 246 by 1080*164/800 = 221.4.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight){
		guitextureName.pixelInset = new Rect(0f,0f,Screen.width * (textureWidth/buildTexPageWidth), Screen.height * (textureHeight/buildTexPageHeight));
	}


	void Awake(){
		// The prompt is the first child of "Canvas". It must be hidden here, because Update only
		// counts time down while it is inactive.
		WatchVideoObj = GameObject.Find ("Canvas").transform.GetChild (0).gameObject;
		LevelFailContinueText = GameObject.Find ("FailMessage").GetComponent <Text> ();
		WatchVideoObj.SetActive (false);
		Invoke("wait",0.5f);

	}

	void wait(){
	}
	// Use this for initialization
	void Start () {

		// Taken before any gameplay call can change time or btscount, so the ad reward restores
		// the level's starting values.
		TempTime = time;
		TempBullets = btscount;

		if (gameConfigs.mee!=null){
			gameConfigs.mee.runActions(gameConfigs.INGAME_page, 2);
		}

		score = PlayerPrefs.GetInt("Score");
		TotalScore = PlayerPrefs.GetInt ("TotalScore");

		transp = GameObject.Find ("transp").GetComponent <GUITexture>();
		// Offset by half the screen and enlarged by 1.2 so the overlay covers the screen. On
		// 1280x800 this gives x -640, y -400, size 1536x960.
		transp.pixelInset = new Rect(-Screen.width/2,-Screen.height/2,Screen.width * 1.2f,Screen.height * 1.2f );
		transp.gameObject.SetActive (false);
		pausebtn = GameObject.Find ("Pausebutton").GetComponent <GUITexture> ();
		PauseBG = GameObject.Find ("Pausebg").GetComponent <GUITexture>();
        pauseHome = GameObject.Find("pausehome").GetComponent<GUITexture>();
		resumebtn = GameObject.Find ("Resume").GetComponent<GUITexture> ();
		restartbtn = GameObject.Find ("Restart").GetComponent<GUITexture> ();

		Touchpad = GameObject.Find ("touchpad").GetComponent <GUITexture>();
		bulletboard = GameObject.Find ("bullet-board").GetComponent<GUITexture>();

		scoreboard = GameObject.Find ("score-board").GetComponent <GUITexture>();
		shootbutton = GameObject.Find ("shoot-button").GetComponent<GUITexture>(); 
		bottleboard = GameObject.Find ("bottle-board").GetComponent<GUITexture>();  
		timeboard = GameObject.Find ("time-board").GetComponent<GUITexture>(); 
		TopImage = GameObject.Find ("TopImage").GetComponent <GUITexture>();
		
		scoretext = GameObject.Find ("ScoreText").GetComponent<GUIText>();
		Totalscoretext = GameObject.Find ("TotalScoreText").GetComponent<GUIText>();
		targettext = GameObject.Find ("TargetText").GetComponent<GUIText>();		
		timetext = GameObject.Find ("TimeText").GetComponent<GUIText>();
		bullettext = GameObject.Find ("BulletText").GetComponent<GUIText>();

		objectivetargettext = GameObject.Find ("objectivetargettext").GetComponent<GUIText>();
		objectivetimetext = GameObject.Find ("objectivetimetext").GetComponent<GUIText>();
		objectivebullettext = GameObject.Find ("objectivebullettext").GetComponent<GUIText>();

		popupGroup = GameObject.Find ("PopUp1").gameObject;
		HUD = GameObject.Find ("HUD").gameObject;
        pausepage = GameObject.Find("Pausepage").gameObject;
		CurrentLevel = levelno;
		print ("presentlevel"+CurrentLevel);
       
        GuiTextureSizer(shootbutton, 164f, 164f);
        GuiTextureSizer(scoreboard, 172f, 72f);
        GuiTextureSizer(bulletboard, 172f, 72f);
        GuiTextureSizer(bottleboard, 172f, 105f);
        GuiTextureSizer(timeboard, 172f, 60f);
        GuiTextureSizer(TopImage, 1280f, 176f);
        GuiTextureSizer(Touchpad, 700f, 800f);
        GuiTextureSizer(resumebtn, 376f, 88f);
        GuiTextureSizer(restartbtn, 376f, 88f);
        GuiTextureSizer(pauseHome, 376f, 88f);
        GuiTextureSizer(pausebtn, 84f, 88f);
        GuiTextureSizer(PauseBG, 543f, 663);

        // Each child texture's current inset width and height is treated as its 1280x800 layout
        // size, so inspector values must be authored at that resolution.
        allTextures = GetComponentsInChildren<GUITexture>();

        for (int i = 0; i < allTextures.Length; i++)
        {
            GuiTextureSizer(allTextures[i], allTextures[i].pixelInset.width, allTextures[i].pixelInset.height);
        }

        instance = this;
		// Throws if LevelSelection.level is 0 or larger than the bullets array.
		bulletcount = bullets[LevelSelection.level-1];


		// Font sizes follow screen width: at 1920 pixels, 0.027 gives 51 and 0.041 gives 78 after
		// truncation.
		objectivetargettext.GetComponent<GUIText> ().fontSize = (int)(Screen.width*0.027);
		objectivebullettext.GetComponent<GUIText> ().fontSize = (int)(Screen.width*0.027);
		objectivetimetext.GetComponent<GUIText> ().fontSize = (int)(Screen.width*0.027);
		scoretext.GetComponent<GUIText>().fontSize = (int)(Screen.width*0.041);
		scoretext.GetComponent<GUIText>().text = "" + score.ToString();
		Totalscoretext.GetComponent<GUIText>().fontSize = (int)(Screen.width*0.041);
		Totalscoretext.GetComponent<GUIText>().text = "" + TotalScore.ToString();
		targettext.GetComponent<GUIText>().fontSize = (int)(Screen.width*0.041);
		targettext.GetComponent<GUIText>().text = "" + Tgcount.ToString ();

		bullettext.GetComponent<GUIText>().fontSize = (int)(Screen.width*0.041);
		bullettext.GetComponent<GUIText>().text = "" + btscount.ToString();

		timetext.GetComponent<GUIText>().fontSize = (int)(Screen.width*0.038);
		timetext.GetComponent<GUIText>().text = "" + time.ToString ();

		objectivetargettext.GetComponent<GUIText>().text = "" + Tgcount.ToString ();

		objectivebullettext.GetComponent<GUIText>().text = "" + btscount.ToString();

		objectivetimetext.GetComponent<GUIText>().text = ""+(time/60).ToString ();
	
		
	}
	/// <summary>
	/// bulletcount is not clamped and can go negative, while btscount stops at 0. The fail check
	/// waits 0.5 s of scaled time, so it is held while paused.
	/// </summary>
	public void ReduceBullets(){
		Debug.Log("Reduce");
		bulletcount --;
		btscount--;
		if(btscount <= 0 ){
			btscount = 0;
		}
		bullettext.GetComponent<GUIText>().text = "" + btscount.ToString();	
		Invoke ("CheckforFail",0.5f);
	}
	public void IncreaseBullets(){
		
		btscount = btscount + 2;
		bulletcount = bulletcount + 2;
		bullettext.GetComponent<GUIText>().text = "" + btscount.ToString();	
	}
	/// <summary>
	/// Changes only the static bulletcount. btscount and its text stay as they were.
	/// </summary>
	public void RefillBullets(){
		bulletcount = 6;
	}
	
	/// <summary>
	/// Lowers only the static Targetcount. Check reads Tgcount, which DecreaseTgcount lowers.
	/// </summary>
	public void decreasetargetcount(){
		Targetcount--;
		bullettext.GetComponent<GUIText>().text = "" + btscount.ToString();	
	}
	
	public void IncreaseScore()
	{
		score = score + 10;
		scoretext.GetComponent<GUIText>().text = "" + score.ToString();	
		
	}
	public void IncreaseScorebybonus()
	{
		score = score + 30;
		scoretext.GetComponent<GUIText>().text = "" + score.ToString();	
	}
	public void DecreaseScore()
	{
		score--;
		scoretext.GetComponent<GUIText>().text = "" + score.ToString();	
	}
	
	public void DecreaseTgcount()
	{
		Tgcount--;
		targettext.GetComponent<GUIText>().text = "" + Tgcount.ToString();
	}
	/// <summary>
	/// Adds 500 frames. For example, 600 frames (shown as 10) becomes 1100 (shown as 18).
	/// </summary>
	public void increaseTime(){
		time += 500;
		timetext.GetComponent<GUIText>().text = "" + (time/60).ToString();
	}
	
	/// <summary>
	/// Runs 0.5 s after an Escape pause, so the pause animation can play before time freezes.
	/// </summary>
	void  MakeTimeZero(){
		Time.timeScale = 0;}
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // The Escape branches cannot both fire in one press. After the first, timeScale stays
            // 1 until MakeTimeZero runs, so the second needs a later press once the freeze has
            // happened.
            if (Time.timeScale == 1 && HUD.gameObject.activeInHierarchy)
            {

                HUD.gameObject.SetActive(false);
                SoundController.Static.PlayClickSound();
                iTween.PunchScale(pausebtn.gameObject, iTween.Hash("x", -0.01, "y", -0.01));
                
                // Moves the pause page down one unit to show it. Resume moves it back up, so every
                // pause needs exactly one Resume.
                pausepage.transform.Translate(0, -1, 0);
                transp.gameObject.SetActive(true);
                Invoke("MakeTimeZero", 0.5f);
            }

            if (Time.timeScale == 0 && !HUD.gameObject.activeInHierarchy)
            {
                SoundController.Static.PlayClickSound();
                iTween.PunchScale(resumebtn.gameObject, iTween.Hash("x", -0.01, "y", -0.01));
                // Restored before scheduling Resume, because a scaled-time Invoke would never fire
                // at timeScale 0.
                Time.timeScale = 1;
                Invoke("Resume", 0.4f);
            }
        }
		if (Input.GetMouseButtonDown(0))
		{
			// A tap on the pause button freezes time at once, unlike Escape's 0.5 s delay.
			if(pausebtn.GetScreenRect().Contains(Input.mousePosition)&& pausebtn.isActiveAndEnabled){
			
				HUD.gameObject.SetActive (false);
				SoundController.Static.PlayClickSound();
				iTween.PunchScale(pausebtn.gameObject, iTween.Hash("x", -0.01, "y", -0.01));
				
				pausepage.transform.Translate(0, -1, 0);
				transp.gameObject.SetActive (true);
                Time.timeScale = 0; 
			}

            if (restartbtn.GetScreenRect().Contains(Input.mousePosition) && pausepage.activeInHierarchy)
            {
                
                Invoke("ReStart", 0.5f);
                iTween.PunchScale(restartbtn.gameObject, iTween.Hash("x", -0.01, "y", -0.01));
                // Unfreezes the game so the delayed ReStart can fire, and drops a freeze still
                // pending from Escape. The same holds for Resume and HomePage below.
                CancelInvoke("MakeTimeZero");
                Time.timeScale = 1;
            }
            if (resumebtn.GetScreenRect().Contains(Input.mousePosition) && pausepage.activeInHierarchy)
            {
                SoundController.Static.PlayClickSound();
                iTween.PunchScale(resumebtn.gameObject, iTween.Hash("x", -0.01, "y", -0.01));
                Invoke("Resume", 0.4f);
                CancelInvoke("MakeTimeZero");
                Time.timeScale = 1;
            }
            if(pauseHome.GetScreenRect().Contains(Input.mousePosition) && pausepage.activeInHierarchy)
            {
                SoundController.Static.PlayClickSound();
                iTween.PunchScale(pauseHome.gameObject, iTween.Hash("x", -0.01, "y", -0.01));
                Invoke("HomePage", 0.5f);
                CancelInvoke("MakeTimeZero");
                Time.timeScale = 1;
			}	
			
		}
		
		// One frame per tick, so at 60 fps the displayed value falls by one each second.
		if(Time.timeScale == 1 && !WatchVideoObj.activeInHierarchy){
			time-= 1; }
		timetext.GetComponent<GUIText>().text = "" + (time/60).ToString();
		// The test is for exactly 0. During the 0.5 s delay the counter keeps falling below zero,
		// then stops once the prompt shows, so this fires once each time time crosses zero.
		if(time == 0 ){
            LevelFailContinueText.text = "Out of Time";
			Invoke ("LevelFailed",0.5f);
		}
	
		
		Check ();
	}
	
	/// <summary>
	/// Advances the unlock value only when the stored value equals the level just played. Finishing
	/// level 3 with UnlockTheme1 at 3 stores 4, while replaying level 2 leaves it unchanged.
	/// </summary>
	void LevelCompleted(){
		print (levelno);
		if (PlayerPrefs.GetInt ("UnlockTheme1") == NewLevelSelection.SelectedLevel) {
			PlayerPrefs.SetInt("UnlockTheme1",NewLevelSelection.SelectedLevel + 1);
		}
		Application.LoadLevel("LevelComplete");
	}
	/// <summary>
	/// Only shows the prompt. The scene stays until the player closes the prompt or finishes an ad.
	/// </summary>
	void LevelFailed(){
		WatchVideoObj.gameObject.SetActive (true);
	}
	
	void  levelnum(){
		
		// The scene name is built by appending levelno, so level 2 loads "LevelSelection2".
		Application.LoadLevel("LevelSelection" + levelno);
	}
	
	/// <summary>
	/// Fails only when bullets are gone and targets remain. A last shot that clears the final
	/// target leads to completion instead.
	/// </summary>
	void CheckforFail(){
		
		if (btscount == 0 && Tgcount > 0){
			
			Debug.Log("fail");
            LevelFailContinueText.text = "Out of Ammo";
            Invoke("LevelFailed", 0.5f);
		}
		
	}
	
	public void VideoButton(){
		Debug.Log ("Watchhh");
		// Result is compared as a string. Only "Finished" restores time and bullets; score and
		// targets are untouched.
		if(Advertisement.IsReady ("rewardedVideo")){
		Advertisement.Show("rewardedVideo", new ShowOptions() {resultCallback = result => {
				Debug.Log("UnityAdsss=" + result.ToString());
				if (result.ToString () == "Finished") {
					time = TempTime;
					bullets [0] = TempBullets;
					btscount = TempBullets;
					bulletcount = TempBullets;
					WatchVideoObj.gameObject.SetActive (false);
					bullettext.GetComponent<GUIText> ().text = "" + btscount.ToString ();	
		}
	}});	
		}
		else if(gameConfigs.mee!=null)
		{
			// When the ad is not ready, a message goes through gameConfigs.mee, if present.
			gameConfigs.mee.jarToast("Video is getting ready, please wait");
		}
	}
	/// <summary>
	/// "Video" repeats VideoButton's ad flow, and "Close" loads the failure scene. Any other string
	/// does nothing.
	/// </summary>
	public void ButtonActions(string ClickedBtn){
		if (ClickedBtn == "Video") {
			if(Advertisement.IsReady ("rewardedVideo")){
			Advertisement.Show("rewardedVideo", new ShowOptions() {resultCallback = result => {
					Debug.Log("UnityAdsss=" + result.ToString());
					if (result.ToString () == "Finished") {
						time = TempTime;
						bullets [0] = TempBullets;
						btscount = TempBullets;
						bulletcount = TempBullets;
						WatchVideoObj.gameObject.SetActive (false);
						bullettext.GetComponent<GUIText> ().text = "" + btscount.ToString ();	
					}
				}});	
			}
			else if(gameConfigs.mee!=null)
			{
				gameConfigs.mee.jarToast("Video is getting ready, please wait");
			}
		}
		
		
		
		if (ClickedBtn == "Close") {
			
			Application.LoadLevel("LevelFailedd");		}
	}
    /// <summary>
    /// Both branches trigger whenever Tgcount is 0 or below. Each clamps Tgcount to 0 and schedules
    /// LevelCompleted 0.5 s later.
    /// </summary>
    void Check()
    {
        if (btscount == 0 && Tgcount <= 0)
        {
            Tgcount = 0;
            Debug.Log("Completed");
            Invoke("LevelCompleted", 0.5f); 
        }
		if (Tgcount <= 0) {
			Tgcount = 0;
			Debug.Log ("Completed");
			Invoke ("LevelCompleted", 0.5f);
		}
	}
	/// <summary>
	/// Undoes a pause: shows the HUD, hides the overlay and moves the pause page back up one unit.
	/// </summary>
	void  Resume(){
		HUD.gameObject.SetActive (true);
		transp.gameObject.SetActive (false);
		
		pausepage.transform.Translate (0, 1, 0);
		
		}
	
	void  PopupPage(){
	}
	
	void HomePage(){
        Application.LoadLevel("MainMenu");
	}
	
    void ReStart(){
		// Reloads the current scene. Start then reads score from PlayerPrefs again, replacing the
		// in-memory value.
		Application.LoadLevel (Application.loadedLevel);
	}
}
