/*
 * Runs the level-complete screen. Awake adds a bonus to the saved "TotalScore" based on the range
 * of "UnlockTheme1", so that Start shows and submits the updated total. Start then scales the
 * GUITexture buttons from a 1280x800 layout, schedules an ad after 2 s and an achievement check
 * after 1 s. Update turns clicks on the HUD buttons into delayed scene loads. The store-offer
 * method starts in-app purchases by SKU index, and the rewarded-video method grants 100 coins.
 */
using System.Collections;
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class levelComplete : MonoBehaviour {
	public GUITexture nextbtn, MoreGames, HOMEbtn, Bg;
	public GameObject HUD;
	public int levelno;
	public GUIText scoretext, Totalscoretext;
	public GUITexture[] allTextures;
	public int totalscore;

	/// <summary>
	/// This is the reference resolution that the pixel sizes passed to GuiTextureSizer are authored
	/// against.
	/// </summary>
	float buildTexPageWidth = 1280f;
	float buildTexPageHeight = 800f;

	public static int LevelCompleteCount;


	public GameObject StoreOffer, OfferImage;
	public Text[] BuyPrices;
	/// <summary>
	/// Scales a design-size rect to the current screen and puts it at 0,0. For example, 376x88 on a
	/// 1920x1080 screen becomes 1920*376/1280 = 564 wide by 1080*88/800 = 118.8 high.
	/// </summary>
	void GuiTextureSizer (GUITexture guitextureName, float textureWidth, float textureHeight) {
		guitextureName.pixelInset = new Rect (0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}
	void Awake ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		#region Theme Scores checking according to level complete in each theme
		//Check For Theme 2
		Debug.Log(PlayerPrefs.GetInt ("UnlockTheme1"));
		Debug.Log(PlayerPrefs.GetInt ("ClickedLevel"));
		totalscore = PlayerPrefs.GetInt ("TotalScore");
		// The five ranges don't overlap, so exactly one bonus applies: 10 or less gives 3000,
		// 11–20 gives 8000, 21–30 gives 10000, 31–45 gives 15000, and above 45 gives 1000. For
		// example, UnlockTheme1 = 15 adds 8000. The bonus is saved again each time this screen
		// loads.
		if ((PlayerPrefs.GetInt ("UnlockTheme1")) <= 10) {
			totalscore += 3000;
			scoretext.GetComponent<GUIText> ().text = "Score Text  :\t" + 3000;
			PlayerPrefs.SetInt ("TotalScore", totalscore);
		}
		//Check For Theme 11
		if ((PlayerPrefs.GetInt ("UnlockTheme1")) > 10&&PlayerPrefs.GetInt ("UnlockTheme1") <= 20) {
			totalscore += 8000;
			scoretext.GetComponent<GUIText> ().text = "Score Text  :\t" + 8000;
			PlayerPrefs.SetInt ("TotalScore", totalscore);
		}
		//Check For Theme 21
		if ((PlayerPrefs.GetInt ("UnlockTheme1")) > 20 && (PlayerPrefs.GetInt ("UnlockTheme1")) <= 30) {
			totalscore += 10000;
			scoretext.GetComponent<GUIText> ().text = "Score Text  :\t" + 10000;
			PlayerPrefs.SetInt ("TotalScore", totalscore);
		}
		//Check For Theme 31
		if ((PlayerPrefs.GetInt ("UnlockTheme1")) > 30 && (PlayerPrefs.GetInt ("UnlockTheme1")) <= 45) {
			totalscore += 15000;
			scoretext.GetComponent<GUIText> ().text = "Score Text  :\t" + 15000;
			PlayerPrefs.SetInt ("TotalScore", totalscore);
		}
		//Check For Theme 46
		if ((PlayerPrefs.GetInt ("UnlockTheme1")) > 45) {
			totalscore += 1000;
			scoretext.GetComponent<GUIText> ().text = "Score Text  :\t" + 1000;
			PlayerPrefs.SetInt ("TotalScore", totalscore);
		}
		#endregion
	}

	void ShowAd(){
		
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page,2);
		}
	}

	void Start ()
	{
		// Opening the completed-level screen clears the failure counter kept by levelfail.
		levelfail.LevelFailCount = 0;
		Invoke("ShowAd",2f);

		GuiTextureSizer (nextbtn, 376, 88);
		GuiTextureSizer (MoreGames, 112, 116);
		GuiTextureSizer (HOMEbtn, 112, 116);
		GuiTextureSizer (Bg, 784, 616);
		// The font size is 3% of screen width, for example (int)57.6 = 57 px on a 1920-wide
		// screen.
		scoretext.GetComponent<GUIText> ().fontSize =(int)(Screen.width * .03);
		Totalscoretext.GetComponent<GUIText> ().fontSize =(int)(Screen.width * .03);
		Totalscoretext.GetComponent<GUIText> ().text ="Total Score :\t"+ PlayerPrefs.GetInt("TotalScore").ToString();

		// Each child texture's current inset size is treated as its design size and rescaled the
		// same way.
		allTextures = GetComponentsInChildren<GUITexture>();
		for(int i = 0; i < allTextures.Length; i++){
			GuiTextureSizer (allTextures[i], allTextures[i].pixelInset.width, allTextures[i].pixelInset.height);
		}

		print ("TotalScore");

		// This reads the total after Awake has added the bonus, so the leaderboard gets the
		// updated value.
		PlayGameServices.submitScore (GSConfig.LeaderBoardID, PlayerPrefs.GetInt("TotalScore"), string.Empty);
		Invoke ("CheckAch", 1);

		StoreOffer.gameObject.SetActive (false);


		// The static counter survives scene loads, and reaching 3 resets it to 0.
		if (LevelCompleteCount == 3) {
			LevelCompleteCount = 0;
		}
		if (StoreOffer.gameObject.activeInHierarchy) {
			StartCoroutine ("PlayAnim1");
			Invoke ("PlayAnim2", 1f);
		}
	}
	IEnumerator PlayAnim1(){
		yield return new WaitForSeconds (.2f);
		OfferImage.gameObject.SetActive (true);
		iTween.ScaleFrom (OfferImage.gameObject, iTween.Hash ("x", 3f, "y", 3f, "time", .5));
	}
	void PlayAnim2(){
		OfferImage.gameObject.GetComponent<Animator> ().enabled = true;
	}
	/// <summary>
	/// Button names Buy2 to Buy6 map to SKU indexes 7 to 11. "StoreClose" hides the offer and
	/// clears the counter. Any other name does nothing.
	/// </summary>
	public void StoreOfferFunction(string ClickedButton){
		if (ClickedButton == "StoreClose") {
			LevelCompleteCount = 0;
			Debug.Log ("CloseTheStore");
			StoreOffer.gameObject.SetActive (false);
		}
		if (ClickedButton == "Buy2") {
			Debug.Log ("Buy2");
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [7]);
		}
		if (ClickedButton == "Buy3") {
			Debug.Log ("Buy3");
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [8]);
		}
		if (ClickedButton == "Buy4") {
			Debug.Log ("Buy4");
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [9]);

		}
		if (ClickedButton == "Buy5") {
			Debug.Log ("Buy5");
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [10]);

		}
		if (ClickedButton == "Buy6") {
			Debug.Log ("Buy6");
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [11]);

		}

	}
	void CheckAch ()
	{
		GSConfig.CheckAchievements ();
	}

	void Update ()
	{ 
		// Escape opens the exit prompt whether or not the HUD is shown.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			WebViewExit.instance.ShowExit ();
		}
		if (HUD.activeInHierarchy) {

			if (Input.GetMouseButtonDown (0)) {
				//Next
				if (nextbtn.GetScreenRect ().Contains (Input.mousePosition)&&!StoreOffer.gameObject.activeInHierarchy) {
					iTween.PunchScale (nextbtn.gameObject, iTween.Hash ("x", -0.01, "y", -0.01));
					print (SelectLevel.levelnum);
					Invoke ("NextPage", 0.5f);
					Debug.Log ("NExt");
				}

				//Home
				if (HOMEbtn.GetScreenRect ().Contains (Input.mousePosition)&&!StoreOffer.gameObject.activeInHierarchy) {
					iTween.PunchScale (HOMEbtn.gameObject, iTween.Hash ("x", -0.01, "y", -0.01));
					Invoke ("HomePage", 0.5f);
					Debug.Log ("Home");
				}


				//More games
				if (MoreGames.GetScreenRect ().Contains (Input.mousePosition)&&!StoreOffer.gameObject.activeInHierarchy) {
					iTween.PunchScale (MoreGames.gameObject, iTween.Hash ("x", -0.01, "y", -0.01));
					Application.OpenURL ("market://search?q=pub:Sample Studio");
					Debug.Log ("moregames");


				}
			}
		}
	
	}

	//_______________________________#coins Video#_______________________________________#
	public void CoinsVideo(){
		
		//+100
		if (Advertisement.IsReady ("rewardedVideo")) {
			// Only the "Finished" result adds 100 to "TotalScore"; other results are only logged.
			var options = new ShowOptions { resultCallback = result => {
					Debug.Log ("UnityAdsss=" + result.ToString ());
					if (result.ToString () == "Finished") {
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 100);
						if(gameConfigs.mee){
							gameConfigs.mee.jarToast("+100 coins added succesfully");
						}
					}
					 }
			};
			Advertisement.Show ("rewardedVideo", options);
		} else {
			//+100
			if(gameConfigs.mee){
				gameConfigs.mee.jarToast("Video is getting ready, please wait");
			}

		}

	}

	void HomePage ()
	{
		Application.LoadLevel ("MainMenu");

	}
	void NextPage ()
	{
		Application.LoadLevel ("NewGunSelection");

	}
	public void FaceBookShare(){
		FBMainMenu.Instance.ShareNew ();
	}

	void CheckStorePrices(){
		for (int i = 0; i < BuyPrices.Length; i++) {
			// Label i shows the stored price string for SKU i + 7, matching the Buy buttons, or
			// "BUY" when nothing is stored.
			BuyPrices [i].text = PlayerPrefs.GetString (InAppPurchaseManager.allSkus [i + 7], "BUY");
		}
	}
}
