/*
 * Runs a prize wheel's result and payout. While a collider stays inside this trigger,
 * OnTriggerStay matches the other object's name, "1" to "12". On a match it shows particles and a
 * prize label, stores the slot number under the "RewardCollected" PlayerPrefs key, and disables
 * FinalObj's BoxCollider. TempBool then blocks further matches until MakeParticlesFalse resets it
 * two seconds later. ButtonActions("Collect") reads the stored slot back and applies its reward to
 * PlayerPrefs as score, a spin, a weapon unlock or a theme counter. A second later, MakeSpinFalse
 * or MakeSpinFalse1 swaps Spin1 and Spin2 according to "CanSpin" and hides RewardObj.
 */
using UnityEngine;
using UnityEngine.UI;


public class CheckWhichColl : MonoBehaviour {

	public  GameObject Particles1;
	public  GameObject Particles2;
	public  Text RewardText;
	public  GameObject RewardObj;
	public  GameObject WatchVideoObj;
	public  GameObject Spin1;
	public  GameObject Spin2;
	/// <summary>
	/// Gate for OnTriggerStay: true means a slot may be recorded; each match sets it false and
	/// MakeParticlesFalse sets it back to true.
	/// </summary>
	public bool TempBool;
	/// <summary>
	/// Only its BoxCollider is used here: it is disabled when a slot matches, and nothing in this
	/// class enables it again.
	/// </summary>
	public GameObject FinalObj;

	// Use this for initialization
	void Start () {
	
		// Starts open so the first slot reached is recorded.
		TempBool = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Unity calls this every physics step while the overlap lasts, so without TempBool one stop
	/// would rewrite the reward repeatedly. Each check is a separate if, but every match clears
	/// TempBool, so at most one branch runs per call.
	/// </summary>
	void OnTriggerStay(Collider coll)
	{
		// Slot "1" pays 500, as do slots 4, 7 and 10; the label only displays the prize, and the
		// stored number alone decides the payout in ButtonActions.
		if (coll.gameObject.name == "1" && TempBool) 
		{
			Debug.Log("1");
			Particles1.gameObject.SetActive(true);
			RewardText.text = "                      500";
			PlayerPrefs.SetInt("RewardCollected",1);
			FinalObj.gameObject.GetComponent<BoxCollider>().enabled = false;
			// After 2 seconds MakeParticlesFalse hides both particle objects and sets TempBool
			// true again.
			Invoke ("MakeParticlesFalse",2f);
			TempBool = false;
		}

		if (coll.gameObject.name == "2" && TempBool) 
		{
			Debug.Log("2");
			Particles1.gameObject.SetActive(true);
			RewardText.text = "                      100";
			PlayerPrefs.SetInt("RewardCollected",2);
			FinalObj.gameObject.GetComponent<BoxCollider>().enabled = false;
			Invoke ("MakeParticlesFalse",2f);
				TempBool = false;
		}
		// Slots 3, 9 and 12 use Particles2 and show a non-points prize in the label.
		if (coll.gameObject.name == "3" && TempBool) 
		{
			Debug.Log("3");
			Particles2.gameObject.SetActive(true);
			RewardText.text = "                      Spin Again";
			PlayerPrefs.SetInt("RewardCollected",3);
			FinalObj.gameObject.GetComponent<BoxCollider>().enabled = false;
			Invoke ("MakeParticlesFalse",2f);
				TempBool = false;
		}
		if (coll.gameObject.name == "4" && TempBool) 
		{
			Debug.Log("4");
			Particles1.gameObject.SetActive(true);
			RewardText.text = "                      500";
			PlayerPrefs.SetInt("RewardCollected",4);
			FinalObj.gameObject.GetComponent<BoxCollider>().enabled = false;
			Invoke ("MakeParticlesFalse",2f);
				TempBool = false;
		}
		if (coll.gameObject.name == "5" && TempBool) 
		{
			Debug.Log("5");
			Particles1.gameObject.SetActive(true);
			RewardText.text = "                      100";
			PlayerPrefs.SetInt("RewardCollected",5);
			FinalObj.gameObject.GetComponent<BoxCollider>().enabled = false;
			Invoke ("MakeParticlesFalse",2f);
				TempBool = false;
		}
		if (coll.gameObject.name == "6" && TempBool) 
		{
			Debug.Log("6");
			Particles1.gameObject.SetActive(true);
			// Slot 6 is the largest points prize; ButtonActions adds it as 5000.
			RewardText.text = "                      5,000";
			PlayerPrefs.SetInt("RewardCollected",6);
			FinalObj.gameObject.GetComponent<BoxCollider>().enabled = false;
			Invoke ("MakeParticlesFalse",2f);
				TempBool = false;
		}
		if (coll.gameObject.name == "7" && TempBool) 
		{
			Debug.Log("7");
			Particles1.gameObject.SetActive(true);
			RewardText.text = "                      500";
			PlayerPrefs.SetInt("RewardCollected",7);
			FinalObj.gameObject.GetComponent<BoxCollider>().enabled = false;
			Invoke ("MakeParticlesFalse",2f);
				TempBool = false;
		}
		if (coll.gameObject.name == "8" && TempBool) 
		{
			Debug.Log("8");
			Particles1.gameObject.SetActive(true);
			RewardText.text = "                      100";
			PlayerPrefs.SetInt("RewardCollected",8);
			FinalObj.gameObject.GetComponent<BoxCollider>().enabled = false;
			Invoke ("MakeParticlesFalse",2f);
				TempBool = false;
		}
		if (coll.gameObject.name == "9" && TempBool) 
		{
			Debug.Log("9");
			Particles2.gameObject.SetActive(true);
			RewardText.text = "                      Free Weapon";
			PlayerPrefs.SetInt("RewardCollected",9);
			FinalObj.gameObject.GetComponent<BoxCollider>().enabled = false;
			Invoke ("MakeParticlesFalse",2f);
				TempBool = false;
		}
		if (coll.gameObject.name == "10" && TempBool) 
		{
			Debug.Log("10");
			Particles1.gameObject.SetActive(true);
			RewardText.text = "                      500";
			PlayerPrefs.SetInt("RewardCollected",10);
			FinalObj.gameObject.GetComponent<BoxCollider>().enabled = false;
			Invoke ("MakeParticlesFalse",2f);
				TempBool = false;
		}
		if (coll.gameObject.name == "11" && TempBool) 
		{
			Debug.Log("11");
			Particles1.gameObject.SetActive(true);
			RewardText.text = "                      100";
			PlayerPrefs.SetInt("RewardCollected",11);
			FinalObj.gameObject.GetComponent<BoxCollider>().enabled = false;
			Invoke ("MakeParticlesFalse",2f);
				TempBool = false;
		}
		if (coll.gameObject.name == "12" && TempBool) 
		{
			Debug.Log("12");
			Particles2.gameObject.SetActive(true);
			RewardText.text = "                      Skip Level";
			PlayerPrefs.SetInt("RewardCollected",12);
			FinalObj.gameObject.GetComponent<BoxCollider>().enabled = false;
			Invoke ("MakeParticlesFalse",2f);
				TempBool = false;
		}
	}

	/// <summary>
	/// Any string other than "Collect" does nothing. "RewardCollected" is not cleared here, so it
	/// keeps the last slot recorded by OnTriggerStay; a missing key reads as 0 and matches no
	/// branch.
	/// </summary>
	public void ButtonActions(string ClickedButton)
	{
		if (ClickedButton == "Collect") {
		
			Particles2.gameObject.SetActive(true);
			Debug.Log("Collect");
			if(PlayerPrefs.GetInt("RewardCollected") == 1)
			{
				// Read-modify-write on "TotalScore": a missing key reads as 0, so the first 500
				// prize stores 500.
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 500);
				Invoke("MakeSpinFalse",1f);
			}
			if(PlayerPrefs.GetInt("RewardCollected") == 2)
			{
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 100);
				Invoke("MakeSpinFalse",1f);
			}
			if(PlayerPrefs.GetInt("RewardCollected") == 3)
			{
				// Slot 3 sets "CanSpin" to 1 and uses MakeSpinFalse1, which leaves WatchVideoObj
				// as it is.
				PlayerPrefs.SetInt("CanSpin", 1);
				Invoke("MakeSpinFalse1",1f);
				
			}
			if(PlayerPrefs.GetInt("RewardCollected") == 4)
			{
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 500);
				Invoke("MakeSpinFalse",1f);
			}
			if(PlayerPrefs.GetInt("RewardCollected") == 5)
			{
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 100);
				Invoke("MakeSpinFalse",1f);
			}
			if(PlayerPrefs.GetInt("RewardCollected") == 6)
			{
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 5000);
				Invoke("MakeSpinFalse",1f);
			}
			if(PlayerPrefs.GetInt("RewardCollected") == 7)
			{
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 500);
				Invoke("MakeSpinFalse",1f);
			}
			if(PlayerPrefs.GetInt("RewardCollected") == 8)
			{
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 100);
				Invoke("MakeSpinFalse",1f);
			}
			if(PlayerPrefs.GetInt("RewardCollected") == 9)
			{
				// Unlocks the first of Gun2 to Gun10 still at 0, in order; for example, with Gun2
				// and Gun3 at 1, Gun4UnLocked is set. If all nine are already 1, nothing changes
				// but the panel still closes.
				if(PlayerPrefs.GetInt("Gun2UnLocked") == 0)
				{
				PlayerPrefs.SetInt("Gun2UnLocked", 1);
				}
				else if(PlayerPrefs.GetInt("Gun3UnLocked") == 0)
				{
					PlayerPrefs.SetInt("Gun3UnLocked", 1);
				}
				else if(PlayerPrefs.GetInt("Gun4UnLocked") == 0)
				{
					PlayerPrefs.SetInt("Gun4UnLocked", 1);
				}
				else if(PlayerPrefs.GetInt("Gun5UnLocked") == 0)
				{
					PlayerPrefs.SetInt("Gun5UnLocked", 1);
				}
				else if(PlayerPrefs.GetInt("Gun6UnLocked") == 0)
				{
					PlayerPrefs.SetInt("Gun6UnLocked", 1);
				}
				else if(PlayerPrefs.GetInt("Gun7UnLocked") == 0)
				{
					PlayerPrefs.SetInt("Gun7UnLocked", 1);
				}
				else if(PlayerPrefs.GetInt("Gun8UnLocked") == 0)
				{
					PlayerPrefs.SetInt("Gun8UnLocked", 1);
				}
				else if(PlayerPrefs.GetInt("Gun9UnLocked") == 0)
				{
					PlayerPrefs.SetInt("Gun9UnLocked", 1);
				}
				else if(PlayerPrefs.GetInt("Gun10UnLocked") == 0)
				{
					PlayerPrefs.SetInt("Gun10UnLocked", 1);
				}
				Invoke("MakeSpinFalse",1f);
			}
			if(PlayerPrefs.GetInt("RewardCollected") == 10)
			{
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 500);
				Invoke("MakeSpinFalse",1f);
			}
			if(PlayerPrefs.GetInt("RewardCollected") == 11)
			{
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 100);
				Invoke("MakeSpinFalse",1f);
			}
			if(PlayerPrefs.GetInt("RewardCollected") == 12)
			{
				// "UnlockTheme1" is incremented as a counter rather than set to 1, so collecting
				// slot 12 twice from 0 stores 2.
				int ActualValue = PlayerPrefs.GetInt("UnlockTheme1");
				PlayerPrefs.SetInt("UnlockTheme1", ActualValue + 1);
				Invoke("MakeSpinFalse",1f);
			}
			// Clears the Particles2 shown at the top of this branch 2.5 seconds later, after the
			// 1-second panel swap, and also sets TempBool true.
			Invoke("MakeParticlesFalse",2.5f);
		}
	}

	void MakeParticlesFalse()
	{
		Particles1.gameObject.SetActive (false);
		Particles2.gameObject.SetActive (false);
		TempBool = true;
	}

	/// <summary>
	/// Shows WatchVideoObj, then picks Spin1 or Spin2 by "CanSpin": 1 shows Spin1, 0 shows Spin2,
	/// and any other value leaves both as they are. RewardObj is hidden last.
	/// </summary>
	void MakeSpinFalse()
	{
		WatchVideoObj.gameObject.SetActive (true);
		if (PlayerPrefs.GetInt ("CanSpin") == 1) {
			Spin1.gameObject.SetActive (true);
			Spin2.gameObject.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("CanSpin") == 0) {
			Spin1.gameObject.SetActive (false);
			Spin2.gameObject.SetActive (true);
		}
		RewardObj.gameObject.SetActive(false);
	}
	/// <summary>
	/// Same as MakeSpinFalse except that WatchVideoObj is left untouched; only the slot 3 reward
	/// calls it.
	/// </summary>
	void MakeSpinFalse1()
	{
		if (PlayerPrefs.GetInt ("CanSpin") == 1) {
			Spin1.gameObject.SetActive (true);
			Spin2.gameObject.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt ("CanSpin") == 0) {
			Spin1.gameObject.SetActive (false);
			Spin2.gameObject.SetActive (true);
		}
		RewardObj.gameObject.SetActive(false);
	}

}
