/*
 * Decides once per launch whether today continues, breaks or repeats the daily-login streak, pays
 * that day's reward, and shows either the bonus page or the main menu. Start calls GiveDailyBonus,
 * which updates the month carry-over, computes today's offset, compares it with Previousvalue and,
 * on a bonus day, arranges the day slots, pays score or a gun unlock, and stores the next expected
 * offset. The claim button calls DailyFunction, which ticks today's slot and, after 1.8 seconds,
 * runs ClaimBtnAction to hand control back to the MainMenu component on the same GameObject. All
 * streak state is shared through PlayerPrefs keys.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System;

/// <summary>
/// Runs the daily login bonus on menu start. Streak state lives in PlayerPrefs: DifferentDate is
/// today's day of month minus the anchor day in TotalDays, plus ValueToAdd from past months, and
/// Previousvalue is the offset expected on the next visit.
/// </summary>
public class DailyBonusScript : MonoBehaviour {

	public GameObject DailyBonusObj;
	public GameObject MenuObj;
	public int differentDate;
	public int HowManyDays;
	public Text DayilyBonusText;

	public GameObject TodayClaimBtn;
	public GameObject RightMarkObj;

	public GameObject Day7Img;
	public GameObject Day7Img1;

	/// <summary>
	/// Read once, when the component is created, and in UTC, so day and month numbers follow the
	/// UTC calendar and a session that runs past midnight keeps its start date.
	/// </summary>
	DateTime currentdate = DateTime.UtcNow;

	public RectTransform Day1;
	public RectTransform Day2;
	public RectTransform Day3;
	public RectTransform Day4;
	public RectTransform Day5;
	public RectTransform Day6;
	public RectTransform Day7;

	public GameObject Right1;
	public GameObject Right2;
	public GameObject Right3;
	public GameObject Right4;
	public GameObject Right5;
	public GameObject Right6;
	public GameObject Right7;

	public Text DayText;

	// Use this for initialization
	void Awake () {

		// Unity Ads is initialized only on the first Awake of a run, since the menu scene can load
		// again; the false argument turns test mode off.
		if (!Advertisement.isInitialized) {
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		}
	}

	void Start () {

	// Runs first, so HowManyDays is computed from Previousvalue as stored for today's bonus.
	GiveDailyBonus();

	// On a bonus day Previousvalue was just set to DifferentDate + 1, so this is today's offset
	// plus 2; on a fresh install that is 0 + 2 = 2.
	HowManyDays =PlayerPrefs.GetInt("Previousvalue") +1;

	}
	

	void Update () {
	
	}

	void GiveDailyBonus()
	{


		
		int NumberOfMonth = currentdate.Month;


		// TempForMonth stays 0 until a bonus page has opened once. Until then the month anchor is
		// today's month and ValueToAdd just copies Previousvalue (0 on a fresh install), so
		// neither month check below fires.
		if( PlayerPrefs.GetInt("TempForMonth")  ==0)
		{
			Debug.Log("FirstMonth");
			PlayerPrefs.SetInt("MonthNumber",NumberOfMonth);
			PlayerPrefs.SetInt ("ValueToAdd",PlayerPrefs.GetInt ("Previousvalue"));

		}

		// A smaller month, as when the year rolls over, moves ValueToAdd on as a later month does.
		if(PlayerPrefs.GetInt("MonthNumber") > NumberOfMonth )
		{
			Debug.Log("Dec Month");
			PlayerPrefs.SetInt ("ValueToAdd",PlayerPrefs.GetInt ("Previousvalue") + (PlayerPrefs.GetInt("TotalDays")-1) );
			PlayerPrefs.SetInt("MonthNumber",NumberOfMonth );

		}

		if(NumberOfMonth > PlayerPrefs.GetInt("MonthNumber"))
		{
			Debug.Log("NextMonth");
			// Example with anchor TotalDays 10: a bonus on the 31st has offset 21 and stores
			// Previousvalue 22; on the 1st ValueToAdd becomes 22 + 9 = 31, and the offset 1 - 10 +
			// 31 = 22 matches.
			PlayerPrefs.SetInt ("ValueToAdd",PlayerPrefs.GetInt ("Previousvalue") + (PlayerPrefs.GetInt("TotalDays")-1) );
			PlayerPrefs.SetInt ("MonthNumber",NumberOfMonth);

		}



		int NumberOfDay = currentdate.Day;
		
		Debug.Log ("DayNumber" + NumberOfDay);

		// On a fresh install both keys read 0, GetInt's default for a missing key, so today
		// becomes the anchor; the offset then comes out 0, equals Previousvalue 0, and
		// CurrentDayCount goes from 0 to 1.
		if(  PlayerPrefs.GetInt ("DifferentDate")  == 0 &&  PlayerPrefs.GetInt ("Previousvalue") == 0    )
		{
			Debug.Log("aaaaaaaaaaaaaa");
			PlayerPrefs.SetInt ("TotalDays",NumberOfDay);
		}


		// Example: anchor 10 and today the 13th gives 3. ValueToAdd carries the offset on across a
		// month end, so the 1st after a claim on the last day matches Previousvalue.
		PlayerPrefs.SetInt ("DifferentDate", NumberOfDay -  PlayerPrefs.GetInt ("TotalDays") + PlayerPrefs.GetInt ("ValueToAdd"));

		Debug.Log ("DifferentDate" +  PlayerPrefs.GetInt ("DifferentDate"));



		// Opening the bonus page sets Previousvalue to DifferentDate + 1, so a visit on the next
		// calendar day matches and extends the streak. Example: a bonus on the 10th (offset 0)
		// stores 1, and on the 11th the offset is 1.
		if(   PlayerPrefs.GetInt ("DifferentDate") == PlayerPrefs.GetInt ("Previousvalue") )
		{
			Debug.Log ("NotSkippedDay");
			PlayerPrefs.SetInt("CallTheDailyBonus",1);
			// CurrentDayCount is not capped here; every count above 7 is handled below as the day
			// 7 slot.
			PlayerPrefs.SetInt("CurrentDayCount",PlayerPrefs.GetInt("CurrentDayCount") +1);

		}

		else if(  PlayerPrefs.GetInt ("DifferentDate") >  PlayerPrefs.GetInt ("Previousvalue") )
		{


			// An offset above the expected one means at least one calendar day was missed, so the
			// streak restarts at day 1. An offset below it, as on a second launch the same day,
			// changes nothing here, and CallTheDailyBonus stays as stored.
			Debug.Log ("GoBackToOneAgainSkippedDay");
			PlayerPrefs.SetInt("CurrentDayCount",1);
			PlayerPrefs.SetInt("CallTheDailyBonus",1);
			
		}


		// Opening the bonus page sets this to 0, so a relaunch on the same day goes straight to the
		// menu.
		if( PlayerPrefs.GetInt("CallTheDailyBonus") ==0 )
		{
			Debug.Log("Dont Call The Bonus Page");
			DailyBonusObj.gameObject.SetActive(false);
		    gameObject.GetComponent<MainMenu>().enabled = true;
			MenuObj.gameObject.SetActive(true);

		}


		if( PlayerPrefs.GetInt("CallTheDailyBonus") == 1 )
		{

			// Up to day 7 the last slot shows Day7Img with the fixed label Day 7; past that
			// Day7Img1 is shown and the label carries the real count, for example Day 9.
			if( PlayerPrefs.GetInt("CurrentDayCount") <= 7)
			{

				Day7Img.gameObject.SetActive(true);
				Day7Img1.gameObject.SetActive(false);
				if(DayText)
				{
					DayText.text = "Day 7";
				}
			}
			else
			{
				Day7Img.gameObject.SetActive(false);
				Day7Img1.gameObject.SetActive(true);
				DayText.text = "Day "+PlayerPrefs.GetInt("CurrentDayCount").ToString();
			}

			Debug.Log("Call The Bonus Page");
			PlayerPrefs.SetInt("CanSpin",1);
			PlayerPrefs.SetInt ("NoOfTimesSpin", 0);
			DailyBonusObj.gameObject.SetActive(true);
			// MainMenu stays disabled while the bonus page is up; ClaimBtnAction enables it again.
			gameObject.GetComponent<MainMenu>().enabled = false;
			MenuObj.gameObject.SetActive(false);

			if(PlayerPrefs.GetInt("CurrentDayCount")==1)
			{
				// Moving the day's slot to the last sibling draws it above the other slots, and
				// the claim button is moved onto that slot at a fixed local x with y -178.
				Day1.SetAsLastSibling();
				Debug.Log("Day1");
				// Days 1 to 6 add day × 1000 to TotalScore as soon as the page opens, before the
				// claim is pressed: day 3 adds 3000.
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 1000);
				TodayClaimBtn.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-543f,-178f,0);
			}

			if(PlayerPrefs.GetInt("CurrentDayCount")==2)
			{
				Day2.SetAsLastSibling();
				Debug.Log("Day2");
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 2000);
				TodayClaimBtn.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-360f,-178f,0);
			}

			if(PlayerPrefs.GetInt("CurrentDayCount")==3)
			{
				Day3.SetAsLastSibling();
				Debug.Log("Day3");
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 3000);
				TodayClaimBtn.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-180f,-178f,0);
			}


			if(PlayerPrefs.GetInt("CurrentDayCount")==4)
			{
				Day4.SetAsLastSibling();
				Debug.Log("Day4");
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 4000);
				TodayClaimBtn.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(0f,-178f,0);
			}

			if(PlayerPrefs.GetInt("CurrentDayCount")==5)
			{
				Day5.SetAsLastSibling();
				Debug.Log("Day5");
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 5000);
				TodayClaimBtn.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(176f,-178f,0);
			}

			if(PlayerPrefs.GetInt("CurrentDayCount")==6)
			{
				Day6.SetAsLastSibling();
				Debug.Log("Day6");
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 6000);
				TodayClaimBtn.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(349f,-178f,0);
			}

			if(PlayerPrefs.GetInt("CurrentDayCount")==7)
			{
				Day7.SetAsLastSibling();
				Debug.Log("Day7");

				// Day 7 pays no score; it unlocks the lowest-numbered gun from Gun2 to Gun10 whose
				// key is still 0, so with Gun2 and Gun3 unlocked it sets Gun4. With all nine
				// unlocked it gives nothing.
				if(PlayerPrefs.GetInt("Gun2UnLocked") == 0)
				{
					PlayerPrefs.SetInt ("Gun2UnLocked",1);
				}

				else if(PlayerPrefs.GetInt("Gun3UnLocked") == 0)
				{
					PlayerPrefs.SetInt ("Gun3UnLocked",1);
				}

				else if(PlayerPrefs.GetInt("Gun4UnLocked") == 0)
				{
					PlayerPrefs.SetInt ("Gun4UnLocked",1);
				}

				else if(PlayerPrefs.GetInt("Gun5UnLocked") == 0)
				{
					PlayerPrefs.SetInt ("Gun5UnLocked",1);
				}

				else if(PlayerPrefs.GetInt("Gun6UnLocked") == 0)
				{
					PlayerPrefs.SetInt ("Gun6UnLocked",1);
				}

				else if(PlayerPrefs.GetInt("Gun7UnLocked") == 0)
				{
					PlayerPrefs.SetInt ("Gun7UnLocked",1);
				}

				else if(PlayerPrefs.GetInt("Gun8UnLocked") == 0)
				{
					PlayerPrefs.SetInt ("Gun8UnLocked",1);
				}

				else if(PlayerPrefs.GetInt("Gun9UnLocked") == 0)
				{
					PlayerPrefs.SetInt ("Gun9UnLocked",1);
				}
				else if(PlayerPrefs.GetInt("Gun10UnLocked") == 0)
				{
					PlayerPrefs.SetInt ("Gun10UnLocked",1);
				}


				TodayClaimBtn.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(532f,-178f,0);
			}

			if(PlayerPrefs.GetInt("CurrentDayCount")>7)
			{
				Day7.SetAsLastSibling();
				Debug.Log ("Day>7");
				// From day 8 on, each day pays 7000 and reuses the day 7 slot and button position.
				PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") + 7000);
				TodayClaimBtn.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(532f,-178f,0);
			}


			PlayerPrefs.SetInt("CanPlayDailyChallenge",1);
			Debug.Log("Call The Bonus Page");

			// Today's bonus is paid on opening, so the streak is stored now: a relaunch before the
			// claim goes straight to the menu.
			PlayerPrefs.SetInt ("Previousvalue" ,1 + PlayerPrefs.GetInt ("DifferentDate"));
			PlayerPrefs.SetInt ("TempForMonth" ,1);
			PlayerPrefs.SetInt("CallTheDailyBonus",0);
		}

		Debug.Log ("PReviousValue" + PlayerPrefs.GetInt ("Previousvalue"));
		Debug.Log ("MonthNumberPlayerPrefs" + PlayerPrefs.GetInt("MonthNumber"));

	}

	/// <summary>
	/// Only the string ClaimBtn does anything. It reads CurrentDayCount as left by GiveDailyBonus,
	/// shows RightMarkObj and today's tick while hiding the ticks before it; counts above 7 show
	/// Right7.
	/// </summary>
	public void DailyFunction(string Button)
	{

		if(Button == "ClaimBtn")
		{
			
				Debug.Log( PlayerPrefs.GetInt("CurrentDayCount"));
				RightMarkObj.gameObject.SetActive(true);
				if(PlayerPrefs.GetInt("CurrentDayCount")==1)
				{
					Right1.gameObject.SetActive(true);
				}
			
				if(PlayerPrefs.GetInt("CurrentDayCount")==2)
				{
					Right1.gameObject.SetActive(false);
					Right2.gameObject.SetActive(true);
				}
			
				if(PlayerPrefs.GetInt("CurrentDayCount")==3)
				{
					Right1.gameObject.SetActive(false);
					Right2.gameObject.SetActive(false);
					Right3.gameObject.SetActive(true);
				}
			
			
				if(PlayerPrefs.GetInt("CurrentDayCount")==4)
				{
					Right1.gameObject.SetActive(false);
					Right2.gameObject.SetActive(false);
					Right3.gameObject.SetActive(false);
					Right4.gameObject.SetActive(true);
				}
			
				if(PlayerPrefs.GetInt("CurrentDayCount")==5)
				{
					Right1.gameObject.SetActive(false);
					Right2.gameObject.SetActive(false);
					Right3.gameObject.SetActive(false);
					Right4.gameObject.SetActive(false);
					Right5.gameObject.SetActive(true);
				}
			
				if(PlayerPrefs.GetInt("CurrentDayCount")==6)
				{
					Right1.gameObject.SetActive(false);
					Right2.gameObject.SetActive(false);
					Right3.gameObject.SetActive(false);
					Right4.gameObject.SetActive(false);
					Right5.gameObject.SetActive(false);
					Right6.gameObject.SetActive(true);
				}
			
				if(PlayerPrefs.GetInt("CurrentDayCount")==7)
				{
					Right1.gameObject.SetActive(false);
					Right2.gameObject.SetActive(false);
					Right3.gameObject.SetActive(false);
					Right4.gameObject.SetActive(false);
					Right5.gameObject.SetActive(false);
					Right6.gameObject.SetActive(false);
					Right7.gameObject.SetActive(true);
				}
			if(PlayerPrefs.GetInt("CurrentDayCount")>7)
			{
				Right1.gameObject.SetActive(false);
				Right2.gameObject.SetActive(false);
				Right3.gameObject.SetActive(false);
				Right4.gameObject.SetActive(false);
				Right5.gameObject.SetActive(false);
				Right6.gameObject.SetActive(false);
				Right7.gameObject.SetActive(true);
			}


				// The 1.8 second delay keeps the tick on screen before ClaimBtnAction closes the
				// page.
				Invoke("ClaimBtnAction",1.8f);

		}
	}


	void ClaimBtnAction()
	{
		SoundController.Static.PlayClickSound();
		DailyBonusObj.gameObject.SetActive(false);
		gameObject.GetComponent<MainMenu>().enabled = true;
		MenuObj.gameObject.SetActive(true);

		// DifferentDate has not changed since GiveDailyBonus, so these writes repeat the values it
		// stored on opening, and the streak is the same whether or not the claim is pressed.
		PlayerPrefs.SetInt ("Previousvalue" ,1 + PlayerPrefs.GetInt ("DifferentDate"));

		PlayerPrefs.SetInt ("TempForMonth" ,1);
		PlayerPrefs.SetInt("CallTheDailyBonus",0);
	}
}
