/*
 * Drives one gun entry in a shop list. Ownership is stored in PlayerPrefs under "GunStatus" plus
 * GunNum, and coins under "TotalScore". CheckLock turns that stored state into the lock overlay
 * and the button labels. BuyAction either spends coins and selects the gun or, for a gun already
 * owned, just selects it. Either way it broadcasts UnSelect so sibling entries drop back to
 * "SELECT".
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectGun : MonoBehaviour {

	public GameObject Lock;
	public int GunNum;
	public int Price;
	public Text PriceText;
	public Text StatusText;
	public bool Selected;
	public bool Locked;
	// Use this for initialization
	void Start () {
	
	}

	public void CheckLock(){
		// A missing key reads as 0, so a gun that was never bought shows as locked.
		if (PlayerPrefs.GetInt ("GunStatus" + GunNum) == 0) {
			PriceText.text = Price.ToString ();
			StatusText.text = "BUY";
			Lock.SetActive (true);
			Locked = true;
		} else {
			PriceText.text = "AVAILABLE";
		if (GunNum != NewGunSelection.SelectedGun) {
				StatusText.text = "SELECT";
			} else {
				StatusText.text = "SELECTED";
				NewGunSelection.SelectedGun = GunNum;
			}
			Debug.Log ("Unlocked" + GunNum);
			Lock.SetActive (false);
			Locked = false;
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void BuyAction(){
		if (Locked) {
			if (Price <= PlayerPrefs.GetInt ("TotalScore")) {
				PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - Price);
				PlayerPrefs.SetInt ("GunStatus" + GunNum, 1);
				// The broadcast also reaches this entry and resets its label, so "SELECTED" has to
				// be set after it.
				transform.root.BroadcastMessage ("UnSelect");
				StatusText.text = "SELECTED";
				NewGunSelection.SelectedGun = GunNum;
				PlayerPrefs.SetInt ("SelectedGunNumber", GunNum);
				CheckLock ();
			} else {
				//Coins Need to be Purchased 
				PlayerPrefs.SetInt("WentToStore",2);
				Application.LoadLevel("Store");
			}
		} else{
			transform.root.BroadcastMessage ("UnSelect");
			StatusText.text = "SELECTED";
			NewGunSelection.SelectedGun = GunNum;
			PlayerPrefs.SetInt ("SelectedGunNumber", GunNum);
		}
	}

	public void UnSelect () {
		if (!Locked) {
			StatusText.text = "SELECT";
		}
	}
}
