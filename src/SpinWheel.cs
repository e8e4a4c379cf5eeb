/*
 * Spins a prize wheel about its z axis to a randomly chosen slot and gates spins with the CanSpin
 * preference, which a click sets to 0 and a finished rewarded ad sets back to 1. Update mirrors
 * CanSpin onto the tap prompt, starts SpinTheWheel on a click on the object named Spin, and
 * schedules MakeSpinFalse to swap the Spin1 and Spin2 objects to match the flag. The coroutine
 * owns the spinning flag, which blocks new spins until it finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpinWheel : MonoBehaviour {

	public List<int> prize;
	public List<AnimationCurve> animationCurves;

	private bool spinning;
	private float anglePerItem;
	private int randomTime;
	private int itemNumber;
	public GameObject LightObj1, LightObj2, Spin1, Spin2, FinalObj, RewardObj, WatchVideoObj, TapToSpin;

	void Awake()
	{
	}

	// Use this for initialization
	void Start () {
		spinning = false;
		// 8 prizes give 45 degrees, and 7 give 51.43.
		anglePerItem = 360f/prize.Count;

		if (PlayerPrefs.GetInt ("CanSpin") == 1) {
			Spin1.gameObject.SetActive (true);
			Spin2.gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("CanSpin") == 0) {
			Spin1.gameObject.SetActive (false);
			Spin2.gameObject.SetActive (true);
			WatchVideoObj.gameObject.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (PlayerPrefs.GetInt ("CanSpin") == 1) {
			TapToSpin.gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("CanSpin") == 0) {
			TapToSpin.gameObject.SetActive (false);
		}

		if (Input.GetKeyDown(KeyCode.Space) && !spinning){
			itemNumber = Random.Range (0, prize.Count);
			// Uses randomTime from the last click; before any click it is 0, so the spin time is 0
			// and the coroutine sets the final angle without animating.
			float maxAngle = 360 * randomTime + (itemNumber * anglePerItem) ;
			StartCoroutine (SpinTheWheel(5*randomTime,maxAngle));
		}

		// GetMouseButton stays true while the button is held, but StartCoroutine runs SpinTheWheel
		// up to its first yield at once, so spinning is already true on the next frame.
		if (Input.GetMouseButton(0) && !spinning)
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			
			if (Physics.Raycast (ray, out hit)) 
			{
				if (hit.collider.gameObject.name=="Spin")
				{
					SoundController.Static.PlayClickSound();
					FinalObj.gameObject.GetComponent<BoxCollider>().enabled = false;
					FinalObj.gameObject.SetActive (false);
					iTween.PunchScale( hit.collider.gameObject, iTween.Hash("x", 0.2, "y", 0.2, "time", 0.5 ));
					// Worked example: with 8 prizes, randomTime 3 and itemNumber 5, maxAngle is
					// 1080 + 225 = 1305 degrees, turned over 15 seconds.
					randomTime = Random.Range (1, 5);
					itemNumber = Random.Range (0, prize.Count);
					float maxAngle = 360 * randomTime + (itemNumber * anglePerItem) ;
					StartCoroutine (SpinTheWheel(5*randomTime,maxAngle));
					PlayerPrefs.SetInt("CanSpin", 0);
					RewardObj.gameObject.SetActive (false);
					Invoke ("MakeSpinFalse", 1f);
				}
			}
		}
	}

	void MakeSpinFalse()
	{
		if (PlayerPrefs.GetInt ("CanSpin") == 1) {
			Spin1.gameObject.SetActive (true);
			Spin2.gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("CanSpin") == 0) {
			Spin1.gameObject.SetActive (false);
			Spin2.gameObject.SetActive (true);
		}
	}

	IEnumerator SpinTheWheel(float time, float maxAngle){
		
		spinning = true;

		float timer = 0.0f;
		float startAngle = transform.eulerAngles.z;
		// Turning on by the current angle too lets repeated spins start from wherever the wheel
		// stopped and still end at -maxAngle, on the chosen slot.
		maxAngle = maxAngle + startAngle;

		int animationCurveNumber =0;
		Debug.Log("Animation Curve No. : " + animationCurveNumber);
		while (timer < time) {
			LightObj1.gameObject.SetActive(true);
			LightObj2.gameObject.SetActive(true);
			//to calculate rotation
			float angle = maxAngle * animationCurves [animationCurveNumber].Evaluate (timer / time);
			transform.eulerAngles = new Vector3 (0.0f, 0.0f, -angle + startAngle);
			timer += Time.deltaTime;
			yield return 0;

		}

		// Snaps to the exact end: with startAngle 30 and maxAngle 1305, z becomes -1305, which is
		// 135 degrees.
		transform.eulerAngles = new Vector3 (0.0f, 0.0f, -maxAngle + startAngle);
		spinning = false;

		FinalObj.gameObject.GetComponent<BoxCollider>().enabled = true;
		FinalObj.gameObject.SetActive (true);
		Debug.Log ("SpinStopped");
		LightObj1.gameObject.SetActive(false);
		LightObj2.gameObject.SetActive(false);
		RewardObj.gameObject.SetActive (true);

		Debug.Log ("Prize: " + prize [itemNumber]);
	
	}

	void CallBackBTnAction()
	{
		Application.LoadLevel("MainMenu");
	}

	public void ButtonActions(string ClickedButton)
	{
		if (ClickedButton == "BackBtn") 
		{
			SoundController.Static.PlayClickSound();
			
			Invoke ("CallBackBTnAction",0.5f);
		}
		
		if (ClickedButton == "VideoBtn")
		{
			// Ad-granted spins are allowed only while the stored NoOfTimesSpin count is below 2,
			// and the count rises only when the ad result reads Finished.
			if (PlayerPrefs.GetInt("NoOfTimesSpin")<2) 
			{
				if(UnityEngine.Advertisements.Advertisement.IsReady ("rewardedVideo")) 
				{
				
					var options = new UnityEngine.Advertisements.ShowOptions {resultCallback = result => {
						Debug.Log("UnityAdsss="+result);
						
						if(result.ToString()=="Finished")
						{ 
							PlayerPrefs.SetInt("NoOfTimesSpin",PlayerPrefs.GetInt("NoOfTimesSpin")+1);
						
							WatchVideoObj.gameObject.SetActive (false);
							PlayerPrefs.SetInt ("CanSpin", 1);
							Invoke ("MakeSpinFalse", 1f);
							gameConfigs.mee.jarToast("Congratulations! One more spin added.");
						}
					}
					};
				 UnityEngine.Advertisements.Advertisement.Show("rewardedVideo",options);
				} 
				else if(gameConfigs.mee)
				{
				
					gameConfigs.mee.jarToast("Video is getting ready, please wait");
				}
			}
			else
			{
				gameConfigs.mee.jarToast("Come back tomorrow to spin again.");	
			}
		}
		
	}
	
}
