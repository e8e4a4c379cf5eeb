/*
 * Runs the level-failed screen. Start clears levelComplete's counter, scales the GUITexture
 * buttons from a 1280x800 layout, shows the run's score from GameManager.score beside the saved
 * total, and schedules an ad after 2 s. In Update, Retry triggers a delayed reload of the selected
 * level and Home goes straight to the main menu. The store-offer and rewarded-video methods match
 * those on the completion screen.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class levelfail : MonoBehaviour {
	public GUITexture Retry, home, bg;
	public GUIText scoretext, Totalscoretext;
	public GUITexture[] allTextures;
	public static int LevelFailCount;

	public GameObject StoreOffer, OfferImage;
	public Text[] BuyPrices;
	
	float buildTexPageWidth = 1280f;
	float buildTexPageHeight = 800f;
	/// <summary>
	/// Width and height scale by the ratio of the screen to 1280x800, so 112x116 on a 2560x1600
	/// screen doubles to 224x232.
	/// </summary>
	void GuiTextureSizer (GUITexture guitextureName, float textureWidth, float textureHeight) {
		guitextureName.pixelInset = new Rect (0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}

	//_______________________________#coins Video#_______________________________________#
	public void CoinsVideo(){

		//+100
		if (Advertisement.IsReady ("rewardedVideo")) {
			// Only "Finished" adds 100 to "TotalScore". If no video is ready, a toast asks the
			// player to wait.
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
	void Start ()
	{
		levelComplete.LevelCompleteCount = 0;

	
		GuiTextureSizer(bg, 784, 616);
		GuiTextureSizer (Retry, 376, 88);
		GuiTextureSizer (home, 112, 116);
		scoretext.GetComponent<GUIText> ().fontSize =(int)(Screen.width * .03);
		scoretext.GetComponent<GUIText> ().text ="Score Text  :\t"+ GameManager.score.ToString();
		Totalscoretext.GetComponent<GUIText> ().fontSize =(int)(Screen.width * .03);
		Totalscoretext.GetComponent<GUIText> ().text ="Total Score :\t"+ PlayerPrefs.GetInt("TotalScore").ToString();
		// Child textures are rescaled using their current inset size as the design size.
		allTextures = GetComponentsInChildren<GUITexture>();
		for(int i = 0; i < allTextures.Length; i++){
			GuiTextureSizer (allTextures[i], allTextures[i].pixelInset.width, allTextures[i].pixelInset.height);
		}
		Invoke("ShowAd",2f);
		Debug.Log (LevelFailCount);

		StoreOffer.gameObject.SetActive (false);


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
	/// Buy2 to Buy6 request SKU indexes 7 to 11. "StoreClose" hides the offer and resets
	/// LevelFailCount.
	/// </summary>
	public void StoreOfferFunction(string ClickedButton){
		if (ClickedButton == "StoreClose") {
			Debug.Log ("CloseTheStore");
			StoreOffer.gameObject.SetActive (false);
			LevelFailCount = 0;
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

	void ShowAd(){

		if (gameConfigs.mee) {
			gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page,2);
		}
	}
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			WebViewExit.instance.ShowExit ();
		}
		// GetMouseButton is true on every frame the button is held. Clicks are ignored while the
		// store offer is visible.
		if (Input.GetMouseButton (0)) {

			//Retry

			if (Retry.GetScreenRect ().Contains (Input.mousePosition)&&!StoreOffer.gameObject.activeInHierarchy) {
				iTween.PunchScale (Retry.gameObject, iTween.Hash ("x", -0.01, "y", -0.01));
				print ("levelload");
				Invoke ("fail",0.5f);
			}

			//Home
			if (home.GetScreenRect ().Contains (Input.mousePosition)&&!StoreOffer.gameObject.activeInHierarchy) {
				iTween.PunchScale (home.gameObject, iTween.Hash ("x", -0.01, "y", -0.01));
				// Home loads at once, with no delay for the punch animation.
				Application.LoadLevel ("MainMenu");
			}



		}
	}
	void fail(){
		// Retry only loads a scene when SelectLevel.LevelClicked is 1. The scene name is built
		// from the selected level, so level 4 gives "Level4".
		if (SelectLevel.LevelClicked == 1) {
			Debug.Log ("LoadLevel");
			string levelname = "Level" + NewLevelSelection.SelectedLevel;
			Application.LoadLevel (levelname);
		}
	
	}
	void PreviousPage ()
	{
		Application.LoadLevel ("LevelSelection1");

	}
	void CheckStorePrices(){
		for (int i = 0; i < BuyPrices.Length; i++) {
			// Label i shows the stored price for SKU i + 7, or "BUY" when none is saved.
			BuyPrices [i].text = PlayerPrefs.GetString (InAppPurchaseManager.allSkus [i + 7], "BUY");
		}
	}

}
