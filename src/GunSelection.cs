/*
 * Runs a ten-gun selection carousel. Each frame Update eases slot objects, inner gun models and
 * sprite holders toward anchor objects so that the gun numbered CurrentCount sits in the middle.
 * It picks a forward or a reverse layout from the direction flags that ButtonActions sets on Next
 * and Prev. Unlock flags, the coin total and the chosen gun are kept in PlayerPrefs: Start and
 * CheckLocks read them to hide prices and to pick Buy or Continue, and Buy spends TotalScore.
 * Continue saves SelectedGunNumber, which Start reads on the next visit so Update can slide
 * straight back to that gun.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// No reference below is assigned in this class and none is null-checked, so each one must be set
/// before Start runs. Gunprices and Availables are indexed up to 9 and need at least ten entries
/// each.
/// </summary>
public class GunSelection : MonoBehaviour {

	public Sprite Centre;
	public Sprite Left;
	public Sprite Right;

	/// <summary>
	/// Only the count-2 layouts move this object, both the restore block and the forward block,
	/// easing it toward OutMovePosLeft. No other code here moves it.
	/// </summary>
	public GameObject FirstObj;
	/// <summary>
	/// Carousel slots, one per gun, whose world positions are eased every frame toward the anchor
	/// objects below. Gun3Obj to Gun10Obj are set active the first time a layout needs them, and
	/// this class never deactivates a slot.
	/// </summary>
	public GameObject Gun1Obj;
	public GameObject Gun2Obj;
	public GameObject Gun3Obj;
	public GameObject Gun4Obj;
	public GameObject Gun5Obj;
	public GameObject Gun6Obj;
	public GameObject Gun7Obj;
	public GameObject Gun8Obj;
	public GameObject Gun9Obj;
	public GameObject Gun10Obj;

	/// <summary>
	/// Anchors for forward layouts, read by world position every frame. MiddleMovePos takes the
	/// centred gun and RightMovePos the next one. LeftMovePos is used only for Gun1Obj at count 2;
	/// from count 3 to 10 the previous gun goes to LeftMovePos1 instead.
	/// </summary>
	public GameObject LeftMovePos;
	public GameObject MiddleMovePos;
	public GameObject RightMovePos;

	/// <summary>
	/// OutMovePosLeft receives guns two or more places behind the centre in forward layouts, and
	/// OutMovePosRight receives the gun two places ahead in reverse layouts. MiddleMovePosBack
	/// takes the centre at reverse counts 1 and 9, and MiddleMovePosBack1 takes it at 2 to 8.
	/// LeftMovePosBack takes Gun1Obj at reverse count 2, and LeftMovePosBack1 takes the left gun at
	/// 3 to 9. RightMovePosBack takes the right gun at every reverse count.
	/// </summary>
	public GameObject OutMovePosLeft;
	public GameObject OutMovePosRight;
	public GameObject LeftMovePos1;
	public GameObject MiddleMovePosBack;
	public GameObject RightMovePosBack;
	public GameObject LeftMovePosBack;
	public GameObject MiddleMovePosBack1;
	public GameObject LeftMovePosBack1;

	/// <summary>
	/// Per-gun holders whose local scale and world rotation are eased. In forward layouts the
	/// centred holder grows to 1.085849 on every axis and turns toward MiddleRot, while the
	/// previous one shrinks to (0.5, 0.6, 0.5) and turns toward LeftRot. Reverse layouts also give
	/// the next holder the scale (0.9629803, 0.637929, 0.8158579).
	/// </summary>
	public GameObject Gun1ToChngSprite;
	public GameObject Gun2ToChngSprite;
	public GameObject Gun3ToChngSprite;
	public GameObject Gun4ToChngSprite;
	public GameObject Gun5ToChngSprite;
	public GameObject Gun6ToChngSprite;
	public GameObject Gun7ToChngSprite;
	public GameObject Gun8ToChngSprite;
	public GameObject Gun9ToChngSprite;
	public GameObject Gun10ToChngSprite;

	public bool canMove;

	public bool TempBool;

	Quaternion ForObj1;
	Quaternion ForObj2;

	/// <summary>
	/// MiddleRot and LeftRot supply the world rotations that forward layouts turn the centred and
	/// previous sprite holders toward.
	/// </summary>
	public GameObject MiddleRot;
	public GameObject LeftRot;
	public GameObject RightRot;

	/// <summary>
	/// Reverse layouts turn the centred sprite holder toward MiddleRotBack, the previous one toward
	/// RightRotBack and the next one toward LeftRotBack, paired exactly as written. At count 1 the
	/// centred holder uses MiddleRotBack and the next one uses LeftRotBack.
	/// </summary>
	public GameObject MiddleRotBack;
	public GameObject LeftRotBack;
	public GameObject RightRotBack;

	/// <summary>
	/// One-based number of the centred gun. Start sets it to 1, the restore block in Update
	/// overwrites it with the saved gun every frame while ExecutingStart holds, and Next and Prev
	/// add or subtract one. CheckLocks, Buy and Continue all key on it, so it must stay within 1 to
	/// 10. ButtonActions does not clamp it; it relies on Update hiding NextBtn at 10 and PrevBtn at
	/// 1.
	/// </summary>
	public int CurrentCount;
	/// <summary>
	/// Copy of CurrentCount taken on each Prev press, and only then. It selects which reverse block
	/// runs. After a later Next it keeps its old value, but the reverse blocks are skipped then
	/// because IsClickedLeft is false.
	/// </summary>
	public int CurrentCount1;

	/// <summary>
	/// Gun models inside the slots. Each has an Animator that is switched on for 2.5 s when the gun
	/// becomes centred. Its local scale, local position and world rotation are eased by the
	/// GunN...Values methods below.
	/// </summary>
	public GameObject Gun1;
	public GameObject Gun2;
	public GameObject Gun3;
	public GameObject Gun4;
	public GameObject Gun5;
	public GameObject Gun6;
	public GameObject Gun7;
	public GameObject Gun8;
	public GameObject Gun9;
	public GameObject Gun10;

	/// <summary>
	/// Direction of the last Next or Prev press. Start sets both to false and ButtonActions always
	/// sets them as opposites. Forward blocks for counts 2 to 4 test IsClickRight, those for 5 to 9
	/// test IsClickedLeft, and every reverse block requires IsClickedLeft.
	/// </summary>
	public bool IsClickRight;
	public bool IsClickedLeft;
	/// <summary>
	/// Price tags, where index i belongs to gun i+1. A tag is hidden once that gun's UnLocked key
	/// is 1, and nothing in this class shows it again.
	/// </summary>
	public GameObject[] Gunprices;
	/// <summary>
	/// CheckLocks shows exactly one of BuyBtn and ContinueBtn for the centred gun whenever its
	/// unlock key is 0 or 1. Gun 1 always gets ContinueBtn.
	/// </summary>
	public GameObject BuyBtn;
	public GameObject ContinueBtn;

	/// <summary>
	/// Update shows or hides both buttons every frame from CurrentCount: PrevBtn is hidden at 1 and
	/// NextBtn is hidden at 10.
	/// </summary>
	public GameObject NextBtn;
	public GameObject PrevBtn;

	/// <summary>
	/// Gate for Next and Prev only. A press clears it and MakeCanClickTrue restores it 1.22 s
	/// later, so a second press inside that window is ignored. The other buttons do not test it.
	/// </summary>
	public bool CanClick;

	/// <summary>
	/// Rewritten every frame from the TotalScore key, so a Buy or an ad reward shows up without a
	/// separate refresh.
	/// </summary>
	public Text TotalCoinsText;

	/// <summary>
	/// CheckLocks shows these for guns 2 to 10 once they are unlocked. Index 0 is not touched by
	/// this class.
	/// </summary>
	public GameObject[] Availables;

	/// <summary>
	/// True when Start finds a saved SelectedGunNumber above 1. While it is set, Update re-reads
	/// the saved number every frame and eases the carousel into that gun's layout. The first Next
	/// or Prev clears it, and normal navigation continues from the restored CurrentCount.
	/// </summary>
	public bool ExecutingStart;

	/// <summary>
	/// CheckLocks shows one of these while the centred gun is locked: VideoBtn for gun 2, VideoBtn2
	/// for gun 3 and VideoBtn3 for gun 4.
	/// </summary>
	public GameObject VideoBtn;
	public GameObject VideoBtn2;
	public GameObject VideoBtn3;

	// Use this for initialization
	void Start () 
	{
		// All three video buttons start hidden. From the first Update on, CheckLocks decides their
		// state from CurrentCount.
		VideoBtn.gameObject.SetActive (false);
		VideoBtn2.gameObject.SetActive (false);
		VideoBtn3.gameObject.SetActive (false);


		ExecutingStart = false;
		Debug.Log (PlayerPrefs.GetInt ("SelectedGunNumber"));
		TempBool = true;
		ForObj1 = Quaternion.Euler (0, 332, 0);
		ForObj2 = Quaternion.Euler (0, 356, 0);

		// ChangeSprite runs once, 4 s after Start, and only sets canMove.
		Invoke ("ChangeSprite", 4f);

		// Hide the price tag of every gun already unlocked. The test is == 1, so a missing key,
		// which GetInt reads as 0, leaves the tag visible. CheckLocks repeats this every frame for
		// guns 2 to 10.
		if (PlayerPrefs.GetInt ("Gun1UnLocked") == 1) {
			Gunprices [0].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Gun2UnLocked") == 1) {
			Gunprices [1].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Gun3UnLocked") == 1) {
			Gunprices [2].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Gun4UnLocked") == 1) {
			Gunprices [3].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Gun5UnLocked") == 1) {
			Gunprices [4].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Gun6UnLocked") == 1) {
			Gunprices [5].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Gun7UnLocked") == 1) {
			Gunprices [6].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Gun8UnLocked") == 1) {
			Gunprices [7].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Gun9UnLocked") == 1) {
			Gunprices [8].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Gun10UnLocked") == 1) {
			Gunprices [9].gameObject.SetActive (false);
		}

		// CurrentCount starts at 1 even when a gun was saved; the restore block in Update replaces
		// it in the first frame. CanClick starts true so Next and Prev work at once.
		CurrentCount = 1;
		IsClickRight = false;
		IsClickedLeft = false;

		CanClick = true;

		// A saved gun above 1 needs the carousel moved, and Update does that while ExecutingStart
		// is true. A saved 1 needs no movement. A missing key reads as 0, falls through every test
		// below, and leaves gun 1 centred with no Animator switched on here.
		if (PlayerPrefs.GetInt ("SelectedGunNumber") > 1) {
			ExecutingStart = true;
		}

		// Play the saved gun's Animator for 2.5 s, the same treatment a Next or Prev press gives a
		// newly centred gun. Unlike ButtonActions, Start does not first switch the other Animators
		// off.
		if (PlayerPrefs.GetInt ("SelectedGunNumber") == 1) {
			Gun1.gameObject.GetComponent<Animator> ().enabled = true;
			Invoke ("MakeGun1AnimFalse", 2.5f);
		}

		if (PlayerPrefs.GetInt ("SelectedGunNumber") == 2) {
			Gun2.gameObject.GetComponent<Animator> ().enabled = true;
			Invoke ("MakeGun2AnimFalse", 2.5f);
		}

		if (PlayerPrefs.GetInt ("SelectedGunNumber") == 3) {
			Gun3.gameObject.GetComponent<Animator> ().enabled = true;
			Invoke ("MakeGun3AnimFalse", 2.5f);
		}

		if (PlayerPrefs.GetInt ("SelectedGunNumber") == 4) {
			Gun4.gameObject.GetComponent<Animator> ().enabled = true;
			Invoke ("MakeGun4AnimFalse", 2.5f);
		}

		if (PlayerPrefs.GetInt ("SelectedGunNumber") == 5) {
			Gun5.gameObject.GetComponent<Animator> ().enabled = true;
			Invoke ("MakeGun5AnimFalse", 2.5f);
		}

		if (PlayerPrefs.GetInt ("SelectedGunNumber") == 6) {
			Gun6.gameObject.GetComponent<Animator> ().enabled = true;
			Invoke ("MakeGun6AnimFalse", 2.5f);
		}

		if (PlayerPrefs.GetInt ("SelectedGunNumber") == 7) {
			Gun7.gameObject.GetComponent<Animator> ().enabled = true;
			Invoke ("MakeGun7AnimFalse", 2.5f);
		}

		if (PlayerPrefs.GetInt ("SelectedGunNumber") == 8) {
			Gun8.gameObject.GetComponent<Animator> ().enabled = true;
			Invoke ("MakeGun8AnimFalse", 2.5f);
		}

		if (PlayerPrefs.GetInt ("SelectedGunNumber") == 9) {
			Gun9.gameObject.GetComponent<Animator> ().enabled = true;
			Invoke ("MakeGun9AnimFalse", 2.5f);
		}

		if (PlayerPrefs.GetInt ("SelectedGunNumber") == 10) {
			Gun10.gameObject.GetComponent<Animator> ().enabled = true;
			Invoke ("MakeGun10AnimFalse", 2.5f);
		}
	}

	/// <summary>
	/// MakeGun1AnimFalse to MakeGun10AnimFalse are called only by name through Invoke, 2.5 s after
	/// Start or ButtonActions turned the matching Animator on. Renaming one without changing its
	/// Invoke strings stops it from being called.
	/// </summary>
	void MakeGun1AnimFalse()
	{
		Gun1.gameObject.GetComponent<Animator> ().enabled = false;
	}

	void MakeGun2AnimFalse()
	{
		Gun2.gameObject.GetComponent<Animator> ().enabled = false;
	}

	void MakeGun3AnimFalse()
	{
		Debug.Log ("False");
		Gun3.gameObject.GetComponent<Animator> ().enabled = false;
	}

	void MakeGun4AnimFalse()
	{
		Gun4.gameObject.GetComponent<Animator> ().enabled = false;
	}

	void MakeGun5AnimFalse()
	{
		Gun5.gameObject.GetComponent<Animator> ().enabled = false;
	}

	void MakeGun6AnimFalse()
	{
		Gun6.gameObject.GetComponent<Animator> ().enabled = false;
	}

	void MakeGun7AnimFalse()
	{
		Gun7.gameObject.GetComponent<Animator> ().enabled = false;
	}

	void MakeGun8AnimFalse()
	{
		Gun8.gameObject.GetComponent<Animator> ().enabled = false;
	}

	void MakeGun9AnimFalse()
	{
		Gun9.gameObject.GetComponent<Animator> ().enabled = false;
	}

	void MakeGun10AnimFalse()
	{
		Gun10.gameObject.GetComponent<Animator> ().enabled = false;
	}

	/// <summary>
	/// Called from Update every frame, after the coin text and nav buttons are set. It first shows
	/// the Available marker and hides the price for each unlocked gun from 2 to 10. It then sets
	/// Buy, Continue and the three video buttons for the centred gun. For counts 2 to 10, an unlock
	/// value other than 0 or 1 matches neither branch, so the buttons keep their previous state.
	/// </summary>
	void CheckLocks()
	{
		if (PlayerPrefs.GetInt ("Gun2UnLocked") == 1)
		{
			Gunprices [1].gameObject.SetActive (false);
			Availables[1].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("Gun3UnLocked") == 1) 
		{
			Gunprices [2].gameObject.SetActive (false);
			Availables[2].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("Gun4UnLocked") == 1) 
		{
			Gunprices [3].gameObject.SetActive (false);
			Availables[3].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("Gun5UnLocked") == 1) 
		{
			Gunprices [4].gameObject.SetActive (false);
			Availables[4].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("Gun6UnLocked") == 1) 
		{
			Gunprices [5].gameObject.SetActive (false);
			Availables[5].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("Gun7UnLocked") == 1) 
		{
			Gunprices [6].gameObject.SetActive (false);
			Availables[6].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("Gun8UnLocked") == 1) 
		{
			Gunprices [7].gameObject.SetActive (false);
			Availables[7].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("Gun9UnLocked") == 1) 
		{
			Gunprices [8].gameObject.SetActive (false);
			Availables[8].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("Gun10UnLocked") == 1) 
		{
			Gunprices [9].gameObject.SetActive (false);
			Availables[9].gameObject.SetActive(true);
		}

		// Gun 1 has no unlock test, so count 1 always offers Continue.
		if (CurrentCount == 1) 
		{
			BuyBtn.gameObject.SetActive (false);
			VideoBtn.gameObject.SetActive (false);
			ContinueBtn.gameObject.SetActive (true);
		}

		// Counts above 4 have no video option. This clears all three video buttons before the
		// per-count blocks below, which touch only Buy and Continue for those counts.
		if (CurrentCount > 4) 
		{
			VideoBtn.gameObject.SetActive (false);
			VideoBtn2.gameObject.SetActive (false);
			VideoBtn3.gameObject.SetActive (false);
		}

		// Locked gun 2 gets Buy plus VideoBtn; unlocked gun 2 gets Continue alone. Example: with
		// Gun2UnLocked at 0 and 8000 coins, Buy and VideoBtn show, and pressing Buy goes to the
		// Store scene because 8000 is below 10000.
		if (CurrentCount == 2) {
			if (PlayerPrefs.GetInt ("Gun2UnLocked") == 0) {
				BuyBtn.gameObject.SetActive (true);
				VideoBtn.gameObject.SetActive (true);
				VideoBtn2.gameObject.SetActive (false);
				VideoBtn3.gameObject.SetActive (false);
				ContinueBtn.gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt ("Gun2UnLocked") == 1) {
				BuyBtn.gameObject.SetActive (false);
				VideoBtn.gameObject.SetActive (false);
				ContinueBtn.gameObject.SetActive (true);
				VideoBtn2.gameObject.SetActive (false);
				VideoBtn3.gameObject.SetActive (false);
			}
		}
		// Same pattern for gun 3, with VideoBtn2 as the video option.
		if (CurrentCount == 3)
		{
			if (PlayerPrefs.GetInt ("Gun3UnLocked") == 0)
			{
				BuyBtn.gameObject.SetActive (true);
				VideoBtn.gameObject.SetActive (false);
				VideoBtn2.gameObject.SetActive (true);
				VideoBtn3.gameObject.SetActive (false);
				ContinueBtn.gameObject.SetActive (false);
			}
			else if (PlayerPrefs.GetInt ("Gun3UnLocked") == 1)
			{
				ContinueBtn.gameObject.SetActive (true);
				BuyBtn.gameObject.SetActive (false);
				VideoBtn2.gameObject.SetActive (false);
				VideoBtn.gameObject.SetActive (false);
				VideoBtn3.gameObject.SetActive (false);
			}
		}

		// Same pattern for gun 4, with VideoBtn3 as the video option.
		if (CurrentCount == 4) 
		{
			if (PlayerPrefs.GetInt ("Gun4UnLocked") == 0) 
			{
				BuyBtn.gameObject.SetActive (true);
				VideoBtn.gameObject.SetActive (false);
				VideoBtn2.gameObject.SetActive (false);
				VideoBtn3.gameObject.SetActive (true);
				ContinueBtn.gameObject.SetActive (false);
			}
			else if (PlayerPrefs.GetInt ("Gun4UnLocked") == 1) 
			{
				BuyBtn.gameObject.SetActive (false);
				ContinueBtn.gameObject.SetActive (true);
				VideoBtn.gameObject.SetActive (false);
				VideoBtn2.gameObject.SetActive (false);
				VideoBtn3.gameObject.SetActive (false);
			}
		}

		// From gun 5 on only Buy and Continue swap, because the CurrentCount > 4 test above has
		// already hidden the video buttons.
		if (CurrentCount == 5) 
		{
			if (PlayerPrefs.GetInt ("Gun5UnLocked") == 0) 
			{
				BuyBtn.gameObject.SetActive (true);
				ContinueBtn.gameObject.SetActive (false);
			}
			else if (PlayerPrefs.GetInt ("Gun5UnLocked") == 1) 
			{
				BuyBtn.gameObject.SetActive (false);
				ContinueBtn.gameObject.SetActive (true);
			}
		}

		if (CurrentCount == 6) 
		{
			if (PlayerPrefs.GetInt ("Gun6UnLocked") == 0) 
			{
				BuyBtn.gameObject.SetActive (true);
				ContinueBtn.gameObject.SetActive (false);
			}
			else if (PlayerPrefs.GetInt ("Gun6UnLocked") == 1) 
			{
				ContinueBtn.gameObject.SetActive (true);
				BuyBtn.gameObject.SetActive (false);
			}
		}

		if (CurrentCount == 7) 
		{
			if (PlayerPrefs.GetInt ("Gun7UnLocked") == 0) 
			{
				BuyBtn.gameObject.SetActive (true);
				ContinueBtn.gameObject.SetActive (false);
			}
			else if (PlayerPrefs.GetInt ("Gun7UnLocked") == 1) 
			{
				BuyBtn.gameObject.SetActive (false);
				ContinueBtn.gameObject.SetActive (true);
			}
		}

		if (CurrentCount == 8) 
		{
			if (PlayerPrefs.GetInt ("Gun8UnLocked") == 0) 
			{
				BuyBtn.gameObject.SetActive (true);
				ContinueBtn.gameObject.SetActive (false);
			}
			else if (PlayerPrefs.GetInt ("Gun8UnLocked") == 1) 
			{
				BuyBtn.gameObject.SetActive (false);
				ContinueBtn.gameObject.SetActive (true);
			}
		}
		if (CurrentCount == 9) 
		{
			if (PlayerPrefs.GetInt ("Gun9UnLocked") == 0) 
			{
				BuyBtn.gameObject.SetActive (true);
				ContinueBtn.gameObject.SetActive (false);
			}
			else if (PlayerPrefs.GetInt ("Gun9UnLocked") == 1) 
			{
				BuyBtn.gameObject.SetActive (false);
				ContinueBtn.gameObject.SetActive (true);
			}
		}
		if (CurrentCount == 10) 
		{
			if (PlayerPrefs.GetInt ("Gun10UnLocked") == 0) 
			{
				ContinueBtn.gameObject.SetActive (false);
				BuyBtn.gameObject.SetActive (true);
			}
			else if (PlayerPrefs.GetInt ("Gun10UnLocked") == 1) 
			{
				BuyBtn.gameObject.SetActive (false);
				ContinueBtn.gameObject.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Update calls the GunN...Values methods every frame, so each call moves the gun only part of
	/// the way. Lerp with t = deltaTime × 1.5 closes about 2.5 % of the remaining gap per frame at
	/// 60 fps, leaving about 22 % after one second. Lerp clamps t to 1, so the pose snaps when
	/// deltaTime is 0.667 s or more. The centred poses do not touch rotation, so a centred gun
	/// keeps whatever rotation it last had.
	/// </summary>
	void Gun1OriginalValues()
	{
		Gun1.transform.localScale = Vector3.Lerp (Gun1.transform.localScale, new Vector3 (6.090451f, 6.090451f, 6.090451f),Time.deltaTime * 1.5f);
		Gun1.transform.localPosition = Vector3.Lerp (Gun1.transform.localPosition, new Vector3 (0f, 0f, 1.26f),Time.deltaTime * 1.5f);
	}
	/// <summary>
	/// Side poses set world rotation but local position. Slerp's t = deltaTime × 150 is 2.5 at 60
	/// fps and is clamped to 1, so the rotation reaches Euler (0, 260, 0) in a single frame at any
	/// rate below 150 fps. Gun1 has no right pose because it is never the next gun.
	/// </summary>
	void Gun1LeftValues()
	{
		Gun1.transform.localScale = Vector3.Lerp (Gun1.transform.localScale, new Vector3 (6.090451f, 6.090451f, 6.090451f),Time.deltaTime * 1.5f);
		Gun1.transform.localPosition = Vector3.Lerp (Gun1.transform.localPosition, new Vector3 (-0.82f, 0f, 1.26f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 260f, 0f);
		Gun1.transform.rotation = Quaternion.Slerp(Gun1.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}

	/// <summary>
	/// Each gun has its own centred scale and depth. Gun2 is the only gun whose side poses change
	/// its scale, shrinking it from (6.021141, 7.733209, 5.148032) to (4.586, 5.89, 3.921); every
	/// other gun keeps its centred scale on either side.
	/// </summary>
	void Gun2OriginalValues()
	{
		Gun2.transform.localScale = Vector3.Lerp (Gun2.transform.localScale, new Vector3 (6.021141f, 7.733209f, 5.148032f),Time.deltaTime * 1.5f);
		Gun2.transform.localPosition = Vector3.Lerp (Gun2.transform.localPosition, new Vector3 (0f, 0f, 1.67f),Time.deltaTime * 1.5f);
	}
	void Gun2LeftValues()
	{
		Gun2.transform.localScale = Vector3.Lerp (Gun2.transform.localScale, new Vector3 (4.586f, 5.89f, 3.921f),Time.deltaTime * 1.5f);
		Gun2.transform.localPosition = Vector3.Lerp (Gun2.transform.localPosition, new Vector3 (-1.36f, 0f, 1.61f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 260f, 0f);
		Gun2.transform.rotation = Quaternion.Slerp(Gun2.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}
	/// <summary>
	/// Only the reverse layout for count 1 calls this, because there is no forward block for count
	/// 1 that would put gun 2 on the right.
	/// </summary>
	void Gun2RightValues()
	{
		Gun2.transform.localScale = Vector3.Lerp (Gun2.transform.localScale, new Vector3 (4.586f, 5.89f, 3.921f),Time.deltaTime * 1.5f);
		Gun2.transform.localPosition = Vector3.Lerp (Gun2.transform.localPosition, new Vector3 (1.06f, 0f, 0.83f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 285f, 0f);
		Gun2.transform.rotation = Quaternion.Slerp(Gun2.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}

	void Gun3OriginalValues()
	{
		Gun3.transform.localScale = Vector3.Lerp (Gun3.transform.localScale, new Vector3 (4.955f, 7.155f, 5.38f),Time.deltaTime * 1.5f);
		Gun3.transform.localPosition = Vector3.Lerp (Gun3.transform.localPosition, new Vector3 (0f, 0f, 1.98f),Time.deltaTime * 1.5f);
	}
	/// <summary>
	/// For any count n, both the forward and the reverse layouts call gun n+1's right pose and gun
	/// n−1's left pose. Editing one of these side poses therefore moves the gun in both directions.
	/// </summary>
	void Gun3RightValues()
	{
		Gun3.transform.localScale = Vector3.Lerp (Gun3.transform.localScale, new Vector3 (4.955f, 7.155f, 5.38f),Time.deltaTime * 1.5f);
		Gun3.transform.localPosition = Vector3.Lerp (Gun3.transform.localPosition, new Vector3 (3.57f, 0f, 2.13f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 18f, 0f);
		Gun3.transform.rotation = Quaternion.Slerp(Gun3.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}
	void Gun3LeftValues()
	{
		Gun3.transform.localScale = Vector3.Lerp (Gun3.transform.localScale, new Vector3 (4.955f, 7.155f, 5.38f),Time.deltaTime * 1.5f);
		Gun3.transform.localPosition = Vector3.Lerp (Gun3.transform.localPosition, new Vector3 (-1.36f, 0f, 1.61f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 340f, 0f);
		Gun3.transform.rotation = Quaternion.Slerp(Gun3.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}

	void Gun4OriginalValues()
	{
		Gun4.transform.localScale = Vector3.Lerp (Gun4.transform.localScale, new Vector3 (0.4783f, 0.611f, 0.405f),Time.deltaTime * 1.5f);
		Gun4.transform.localPosition = Vector3.Lerp (Gun4.transform.localPosition, new Vector3 (0f, 0.58f, 2.96f),Time.deltaTime * 1.5f);
	}
	void Gun4RightValues()
	{
		Gun4.transform.localScale = Vector3.Lerp (Gun4.transform.localScale, new Vector3 (0.4783f, 0.611f, 0.405f),Time.deltaTime * 1.5f);
		Gun4.transform.localPosition = Vector3.Lerp (Gun4.transform.localPosition, new Vector3 (7.6f, 0.7f, 4.2f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 287f, 0f);
		Gun4.transform.rotation = Quaternion.Slerp(Gun4.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}
	void Gun4LeftValues()
	{
		Gun4.transform.localScale = Vector3.Lerp (Gun4.transform.localScale, new Vector3 (0.4783f, 0.611f, 0.405f),Time.deltaTime * 1.5f);
		Gun4.transform.localPosition = Vector3.Lerp (Gun4.transform.localPosition, new Vector3 (-2.2f, 1f, 2.5f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 270f, 0f);
		Gun4.transform.rotation = Quaternion.Slerp(Gun4.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}

	void Gun5OriginalValues()
	{
		Gun5.transform.localScale = Vector3.Lerp (Gun5.transform.localScale, new Vector3 (5.368f, 8.096f, 6.325f),Time.deltaTime * 1.5f);
		Gun5.transform.localPosition = Vector3.Lerp (Gun5.transform.localPosition, new Vector3 (0f, 0f, 1.36f),Time.deltaTime * 1.5f);
	}
	void Gun5RightValues()
	{
		Gun5.transform.localScale = Vector3.Lerp (Gun5.transform.localScale, new Vector3 (5.368f, 8.096f, 6.325f),Time.deltaTime * 1.5f);
		Gun5.transform.localPosition = Vector3.Lerp (Gun5.transform.localPosition, new Vector3 (1.64f, 0f, 1.36f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 0f, 0f);
		Gun5.transform.rotation = Quaternion.Slerp(Gun5.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}
	void Gun5LeftValues()
	{
		Gun5.transform.localScale = Vector3.Lerp (Gun5.transform.localScale, new Vector3 (5.368f, 8.096f, 6.325f),Time.deltaTime * 1.5f);
		Gun5.transform.localPosition = Vector3.Lerp (Gun5.transform.localPosition, new Vector3 (-1f, 0f, 1f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 350f, 0f);
		Gun5.transform.rotation = Quaternion.Slerp(Gun5.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}

	void Gun6OriginalValues()
	{
		Gun6.transform.localScale = Vector3.Lerp (Gun6.transform.localScale, new Vector3 (7.057f, 9.026f, 5.98f),Time.deltaTime * 1.5f);
		Gun6.transform.localPosition = Vector3.Lerp (Gun6.transform.localPosition, new Vector3 (0f, 0f, 2f),Time.deltaTime * 1.5f);
	}
	void Gun6RightValues()
	{
		Gun6.transform.localScale = Vector3.Lerp (Gun6.transform.localScale, new Vector3 (7.057f, 9.026f, 5.98f),Time.deltaTime * 1.5f);
		Gun6.transform.localPosition = Vector3.Lerp (Gun6.transform.localPosition, new Vector3 (2.66f, 0f, 1.89f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 111f, 0f);
		Gun6.transform.rotation = Quaternion.Slerp(Gun6.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}
	void Gun6LeftValues()
	{
		Gun6.transform.localScale = Vector3.Lerp (Gun6.transform.localScale, new Vector3 (7.057f, 9.026f, 5.98f),Time.deltaTime * 1.5f);
		Gun6.transform.localPosition = Vector3.Lerp (Gun6.transform.localPosition, new Vector3 (-1f, -0f, 1.25f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 80f, 0f);
		Gun6.transform.rotation = Quaternion.Slerp(Gun6.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}

	void Gun7OriginalValues()
	{
		Gun7.transform.localScale = Vector3.Lerp (Gun7.transform.localScale, new Vector3 (2.781f, 3.556f, 2.356f),Time.deltaTime * 1.5f);
		Gun7.transform.localPosition = Vector3.Lerp (Gun7.transform.localPosition, new Vector3 (0f, 0.61f, 2.22f),Time.deltaTime * 1.5f);
	}
	void Gun7LeftValues()
	{
		Gun7.transform.localScale = Vector3.Lerp (Gun7.transform.localScale, new Vector3 (2.781f, 3.556f, 2.356f),Time.deltaTime * 1.5f);
		Gun7.transform.localPosition = Vector3.Lerp (Gun7.transform.localPosition, new Vector3 (-1.43f, 0.61f, 1.31f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 288f, 0f);
		Gun7.transform.rotation = Quaternion.Slerp(Gun7.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}
	void Gun7RightValues()
	{
		Gun7.transform.localScale = Vector3.Lerp (Gun7.transform.localScale, new Vector3 (2.781f, 3.556f, 2.356f),Time.deltaTime * 1.5f);
		Gun7.transform.localPosition = Vector3.Lerp (Gun7.transform.localPosition, new Vector3 (1.45f, 0.61f, .96f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 270f, 0f);
		Gun7.transform.rotation = Quaternion.Slerp(Gun7.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}

	void Gun8OriginalValues()
	{
		Gun8.transform.localScale = Vector3.Lerp (Gun8.transform.localScale, new Vector3 (4.654f, 4.654f, 4.654f),Time.deltaTime * 1.5f);
		Gun8.transform.localPosition = Vector3.Lerp (Gun8.transform.localPosition, new Vector3 (0f, 0f, 2.45f),Time.deltaTime * 1.5f);
	}
	void Gun8RightValues()
	{
		Gun8.transform.localScale = Vector3.Lerp (Gun8.transform.localScale, new Vector3 (4.654f, 4.654f, 4.654f),Time.deltaTime * 1.5f);
		Gun8.transform.localPosition = Vector3.Lerp (Gun8.transform.localPosition, new Vector3 (2.08f, 0.61f, 1.38f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 0f, 0f);
		Gun8.transform.rotation = Quaternion.Slerp(Gun8.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}
	void Gun8LeftValues()
	{
		Gun8.transform.localScale = Vector3.Lerp (Gun8.transform.localScale, new Vector3 (4.654f, 4.654f, 4.654f),Time.deltaTime * 1.5f);
		Gun8.transform.localPosition = Vector3.Lerp (Gun8.transform.localPosition, new Vector3 (-1.53f, 0.61f, 2.4f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 0f, 0f);
		Gun8.transform.rotation = Quaternion.Slerp(Gun8.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}

	void Gun9OriginalValues()
	{
		Gun9.transform.localScale = Vector3.Lerp (Gun9.transform.localScale, new Vector3 (15f, 15f, 15f),Time.deltaTime * 1.5f);
		Gun9.transform.localPosition = Vector3.Lerp (Gun9.transform.localPosition, new Vector3 (0f, 0f, 2.3f),Time.deltaTime * 1.5f);
	}
	void Gun9RightValues()
	{
		Gun9.transform.localScale = Vector3.Lerp (Gun9.transform.localScale, new Vector3 (15f, 15f, 15f),Time.deltaTime * 1.5f);
		Gun9.transform.localPosition = Vector3.Lerp (Gun9.transform.localPosition, new Vector3 (4f, 0f, 2.59f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 270f, 0f);
		Gun9.transform.rotation = Quaternion.Slerp(Gun9.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}
	void Gun9LeftValues()
	{
		Gun9.transform.localScale = Vector3.Lerp (Gun9.transform.localScale, new Vector3 (15f, 15f, 15f),Time.deltaTime * 1.5f);
		Gun9.transform.localPosition = Vector3.Lerp (Gun9.transform.localPosition, new Vector3 (-1.2f, 0f, 2.2f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 256f, 0f);
		Gun9.transform.rotation = Quaternion.Slerp(Gun9.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}

	/// <summary>
	/// Gun10 has no left pose because no gun comes after it; it is only ever centred or next.
	/// </summary>
	void Gun10OriginalValues()
	{
		Gun10.transform.localScale = Vector3.Lerp (Gun10.transform.localScale, new Vector3 (15.51f, 15.51f, 15.51f),Time.deltaTime * 1.5f);
		Gun10.transform.localPosition = Vector3.Lerp (Gun10.transform.localPosition, new Vector3 (0f, 0f, 1.53f),Time.deltaTime * 1.5f);
	}
	void Gun10RightValues()
	{
		Gun10.transform.localScale = Vector3.Lerp (Gun10.transform.localScale, new Vector3 (15.51f, 15.51f, 15.51f),Time.deltaTime * 1.5f);
		Gun10.transform.localPosition = Vector3.Lerp (Gun10.transform.localPosition, new Vector3 (2.18f, 0f, 1.56f),Time.deltaTime * 1.5f);
		Quaternion ForChange1 = Quaternion.Euler (0f, 281f, 0f);
		Gun10.transform.rotation = Quaternion.Slerp(Gun10.transform.rotation,ForChange1, Time.deltaTime * 150f);
	}

	// Update is called once per frame
	void Update ()
	{
		Debug.Log (CurrentCount);

		// Restore path for a saved gun n above 1, run every frame until the first Next or Prev.
		// For n from 3 to 9 it sends slots 1 to n−2 to OutMovePosLeft, n−1 to LeftMovePos1, n to
		// MiddleMovePos and n+1 to RightMovePos. It also activates slots 3 to n+1 and gives the
		// inner models left, centred and right poses. Example: n = 4 sends Gun1Obj and Gun2Obj off
		// left, Gun3Obj left, Gun4Obj to the centre and Gun5Obj right, then sets CurrentCount to
		// 4.
		if (ExecutingStart == true) 
		{
			// Count 2 differs from the other counts. FirstObj is the object sent off left, Gun1Obj
			// goes to LeftMovePos rather than LeftMovePos1, and Gun3Obj moves at t = deltaTime ×
			// 3, twice the usual rate.
			if (PlayerPrefs.GetInt ("SelectedGunNumber") == 2) 
			{
				Gun3Obj.gameObject.SetActive (true);

				FirstObj.transform.position = Vector3.Lerp (FirstObj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun1Obj.transform.position = Vector3.Lerp (Gun1Obj.transform.position, LeftMovePos.transform.position, Time.deltaTime * 1.5f);
				Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
				Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 3f);


				// The previous sprite holder shrinks to (0.5, 0.6, 0.5) and the centred one grows
				// to 1.085849, both at t = deltaTime × 5.5. That is about 9 % of the remaining gap
				// per frame at 60 fps, so scale settles well before position does.
				Gun1ToChngSprite.transform.localScale = Vector3.Lerp (Gun1ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
				Gun2ToChngSprite.transform.localScale = Vector3.Lerp (Gun2ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

				// Two rotation styles are used. Slerp with t = deltaTime × 150 is clamped to 1
				// below 150 fps, so the previous holder jumps straight to LeftRot. RotateTowards
				// turns the centred holder by at most 150 degrees per second, 2.5 degrees a frame
				// at 60 fps, so a 90-degree turn takes 0.6 s.
				Gun1ToChngSprite.transform.rotation = Quaternion.Slerp( Gun1ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
				Gun2ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun2ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);

				Gun1LeftValues ();
				Gun2OriginalValues ();
				Gun3RightValues ();
				// CurrentCount is written here every frame, so the value Start set never shows.
				// CheckLocks, the nav buttons and the forward blocks below already see the saved
				// gun in the first frame.
				CurrentCount = 2;
			}

			if (PlayerPrefs.GetInt ("SelectedGunNumber") == 3) 
			{
				Gun1LeftValues ();
				Gun2LeftValues ();
				Gun3OriginalValues ();
				Gun4RightValues ();

				Gun3Obj.gameObject.SetActive (true);
				Gun4Obj.gameObject.SetActive (true);

				Gun1Obj.transform.position = Vector3.Lerp (Gun1Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
				Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
				// In restore layouts from count 3 on, the slot entering on the right eases at
				// deltaTime × 2 while the others ease at 1.5, so it catches up from further away.
				Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 2f);

				Gun2ToChngSprite.transform.localScale = Vector3.Lerp (Gun2ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
				Gun3ToChngSprite.transform.localScale = Vector3.Lerp (Gun3ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

				Gun2ToChngSprite.transform.rotation = Quaternion.Slerp(Gun2ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
				Gun3ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun3ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);
				CurrentCount = 3;
			}

			if (PlayerPrefs.GetInt ("SelectedGunNumber") == 4) 
			{
				Gun1LeftValues ();
				Gun2LeftValues ();
				Gun3LeftValues ();
				Gun4OriginalValues ();
				Gun5RightValues ();

				Gun3Obj.gameObject.SetActive (true);
				Gun4Obj.gameObject.SetActive (true);
				Gun5Obj.gameObject.SetActive (true);

				Gun1Obj.transform.position = Vector3.Lerp (Gun1Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
				Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
				Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 2f);

				Gun3ToChngSprite.transform.localScale = Vector3.Lerp (Gun3ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
				Gun4ToChngSprite.transform.localScale = Vector3.Lerp (Gun4ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

				Gun3ToChngSprite.transform.rotation = Quaternion.Slerp(Gun3ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
				Gun4ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun4ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);
				CurrentCount = 4;
			}

			// For saved counts 5 to 10, the forward block further down runs in the same frame and
			// eases slots n−2 to n+1 toward the same anchors again, so those slots close the gap
			// at about double speed. Any change to the targets in either block needs the same
			// change in the other.
			if (PlayerPrefs.GetInt ("SelectedGunNumber") == 5) 
			{
				Gun1LeftValues ();
				Gun2LeftValues ();
				Gun3LeftValues ();
				Gun4LeftValues ();
				Gun5OriginalValues ();
				Gun6RightValues ();

				Gun3Obj.gameObject.SetActive (true);
				Gun4Obj.gameObject.SetActive (true);
				Gun5Obj.gameObject.SetActive (true);
				Gun6Obj.gameObject.SetActive (true);

				Gun1Obj.transform.position = Vector3.Lerp (Gun1Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
				Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
				Gun6Obj.transform.position = Vector3.Lerp (Gun6Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 2f);

				Gun4ToChngSprite.transform.localScale = Vector3.Lerp (Gun4ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
				Gun5ToChngSprite.transform.localScale = Vector3.Lerp (Gun5ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

				Gun4ToChngSprite.transform.rotation = Quaternion.Slerp(Gun4ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
				Gun5ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun5ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);
				CurrentCount = 5;
			}

			if (PlayerPrefs.GetInt ("SelectedGunNumber") == 6) 
			{
				Gun1LeftValues ();
				Gun2LeftValues ();
				Gun3LeftValues ();
				Gun4LeftValues ();
				Gun5LeftValues ();
				Gun6OriginalValues ();
				Gun7RightValues ();


				Gun3Obj.gameObject.SetActive (true);
				Gun4Obj.gameObject.SetActive (true);
				Gun5Obj.gameObject.SetActive (true);
				Gun6Obj.gameObject.SetActive (true);
				Gun7Obj.gameObject.SetActive (true);

				Gun1Obj.transform.position = Vector3.Lerp (Gun1Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
				Gun6Obj.transform.position = Vector3.Lerp (Gun6Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
				Gun7Obj.transform.position = Vector3.Lerp (Gun7Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 2f);

				Gun5ToChngSprite.transform.localScale = Vector3.Lerp (Gun5ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
				Gun6ToChngSprite.transform.localScale = Vector3.Lerp (Gun6ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

				Gun5ToChngSprite.transform.rotation = Quaternion.Slerp(Gun5ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
				Gun6ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun6ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);
				CurrentCount = 6;
			}

			if (PlayerPrefs.GetInt ("SelectedGunNumber") == 7) 
			{
				Gun1LeftValues ();
				Gun2LeftValues ();
				Gun3LeftValues ();
				Gun4LeftValues ();
				Gun5LeftValues ();
				Gun6LeftValues ();
				Gun7OriginalValues ();
				Gun8RightValues ();


				Gun3Obj.gameObject.SetActive (true);
				Gun4Obj.gameObject.SetActive (true);
				Gun5Obj.gameObject.SetActive (true);
				Gun6Obj.gameObject.SetActive (true);
				Gun7Obj.gameObject.SetActive (true);
				Gun8Obj.gameObject.SetActive (true);

				Gun1Obj.transform.position = Vector3.Lerp (Gun1Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun6Obj.transform.position = Vector3.Lerp (Gun6Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
				Gun7Obj.transform.position = Vector3.Lerp (Gun7Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
				Gun8Obj.transform.position = Vector3.Lerp (Gun8Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 2f);

				Gun6ToChngSprite.transform.localScale = Vector3.Lerp (Gun6ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
				Gun7ToChngSprite.transform.localScale = Vector3.Lerp (Gun7ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

				Gun6ToChngSprite.transform.rotation = Quaternion.Slerp(Gun6ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
				Gun7ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun7ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);
				CurrentCount = 7;
			}

			if (PlayerPrefs.GetInt ("SelectedGunNumber") == 8) 
			{
				Gun1LeftValues ();
				Gun2LeftValues ();
				Gun3LeftValues ();
				Gun4LeftValues ();
				Gun5LeftValues ();
				Gun6LeftValues ();
				Gun7LeftValues ();
				Gun8OriginalValues ();
				Gun9RightValues ();


				Gun3Obj.gameObject.SetActive (true);
				Gun4Obj.gameObject.SetActive (true);
				Gun5Obj.gameObject.SetActive (true);
				Gun6Obj.gameObject.SetActive (true);
				Gun7Obj.gameObject.SetActive (true);
				Gun8Obj.gameObject.SetActive (true);
				Gun9Obj.gameObject.SetActive (true);

				Gun1Obj.transform.position = Vector3.Lerp (Gun1Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun6Obj.transform.position = Vector3.Lerp (Gun6Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun7Obj.transform.position = Vector3.Lerp (Gun7Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
				Gun8Obj.transform.position = Vector3.Lerp (Gun8Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
				Gun9Obj.transform.position = Vector3.Lerp (Gun9Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 2f);

				Gun7ToChngSprite.transform.localScale = Vector3.Lerp (Gun7ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
				Gun8ToChngSprite.transform.localScale = Vector3.Lerp (Gun8ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

				Gun7ToChngSprite.transform.rotation = Quaternion.Slerp(Gun7ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
				Gun8ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun8ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);
				CurrentCount = 8;
			}

			if (PlayerPrefs.GetInt ("SelectedGunNumber") == 9) 
			{
				Gun1LeftValues ();
				Gun2LeftValues ();
				Gun3LeftValues ();
				Gun4LeftValues ();
				Gun5LeftValues ();
				Gun6LeftValues ();
				Gun7LeftValues ();
				Gun8LeftValues ();
				Gun9OriginalValues ();
				Gun10RightValues ();


				Gun3Obj.gameObject.SetActive (true);
				Gun4Obj.gameObject.SetActive (true);
				Gun5Obj.gameObject.SetActive (true);
				Gun6Obj.gameObject.SetActive (true);
				Gun7Obj.gameObject.SetActive (true);
				Gun8Obj.gameObject.SetActive (true);
				Gun9Obj.gameObject.SetActive (true);
				Gun10Obj.gameObject.SetActive (true);

				Gun1Obj.transform.position = Vector3.Lerp (Gun1Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun6Obj.transform.position = Vector3.Lerp (Gun6Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun7Obj.transform.position = Vector3.Lerp (Gun7Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun8Obj.transform.position = Vector3.Lerp (Gun8Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
				Gun9Obj.transform.position = Vector3.Lerp (Gun9Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
				Gun10Obj.transform.position = Vector3.Lerp (Gun10Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 2f);

				Gun8ToChngSprite.transform.localScale = Vector3.Lerp (Gun8ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
				Gun9ToChngSprite.transform.localScale = Vector3.Lerp (Gun9ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

				Gun8ToChngSprite.transform.rotation = Quaternion.Slerp(Gun8ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
				Gun9ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun9ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);
				CurrentCount = 9;
			}

			// Count 10 has no next gun, so nothing is placed on RightMovePos here and Gun10 gets
			// no right pose.
			if (PlayerPrefs.GetInt ("SelectedGunNumber") == 10) 
			{
				Gun1LeftValues ();
				Gun2LeftValues ();
				Gun3LeftValues ();
				Gun4LeftValues ();
				Gun5LeftValues ();
				Gun6LeftValues ();
				Gun7LeftValues ();
				Gun8LeftValues ();
				Gun9LeftValues ();
				Gun10OriginalValues ();

				Gun3Obj.gameObject.SetActive (true);
				Gun4Obj.gameObject.SetActive (true);
				Gun5Obj.gameObject.SetActive (true);
				Gun6Obj.gameObject.SetActive (true);
				Gun7Obj.gameObject.SetActive (true);
				Gun8Obj.gameObject.SetActive (true);
				Gun9Obj.gameObject.SetActive (true);
				Gun10Obj.gameObject.SetActive (true);

				Gun1Obj.transform.position = Vector3.Lerp (Gun1Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun6Obj.transform.position = Vector3.Lerp (Gun6Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun7Obj.transform.position = Vector3.Lerp (Gun7Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun8Obj.transform.position = Vector3.Lerp (Gun8Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
				Gun9Obj.transform.position = Vector3.Lerp (Gun9Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
				Gun10Obj.transform.position = Vector3.Lerp (Gun10Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);

				Gun9ToChngSprite.transform.localScale = Vector3.Lerp (Gun9ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
				Gun10ToChngSprite.transform.localScale = Vector3.Lerp (Gun10ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

				Gun9ToChngSprite.transform.rotation = Quaternion.Slerp(Gun9ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
				Gun10ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun10ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);
				CurrentCount = 10;
			}
		}

		// Escape is polled every frame, in any carousel state, and passed to
		// WebViewExit.instance.ShowExit.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			WebViewExit.instance.ShowExit ();
		}


		TotalCoinsText.text = PlayerPrefs.GetInt ("TotalScore").ToString ();

		// Bounds of the carousel: Prev is hidden on the first gun and Next on the tenth. These
		// tests are what keep CurrentCount within 1 to 10, because ButtonActions changes it
		// without checking.
		if (CurrentCount == 1)
		{
			PrevBtn.gameObject.SetActive (false);
		}
		if (CurrentCount > 1)
		{
			PrevBtn.gameObject.SetActive (true);
		}
		if (CurrentCount == 10)
		{
			NextBtn.gameObject.SetActive (false);
		}
		if (CurrentCount < 10) {
			NextBtn.gameObject.SetActive (true);
		}

		// Runs after the restore block and the nav-button update, so its button choice matches the
		// CurrentCount settled earlier in this frame.
		CheckLocks ();

		// Forward layout for each count. The blocks for counts 5 to 10 do not test IsClickRight,
		// so they also restore a saved gun. After a Prev press to counts 5 to 9 they stand aside
		// for the reverse block of the same count.
		if (CurrentCount == 2 && IsClickRight == true) {
			// Forward layouts for counts 2 to 4 need IsClickRight, so they run only after a Next
			// press. In the restore path, and after a Prev press to these counts, they are skipped
			// and the restore or reverse block does the positioning. Count 2 here uses the same
			// targets as the count-2 restore block.
			Gun3Obj.gameObject.SetActive (true);
			FirstObj.transform.position = Vector3.Lerp (FirstObj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
			Gun1Obj.transform.position = Vector3.Lerp (Gun1Obj.transform.position, LeftMovePos.transform.position, Time.deltaTime * 1.5f);
			Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
			Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 3f);


			Gun1ToChngSprite.transform.localScale = Vector3.Lerp (Gun1ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun2ToChngSprite.transform.localScale = Vector3.Lerp (Gun2ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

			Gun1ToChngSprite.transform.rotation = Quaternion.Slerp( Gun1ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
			Gun2ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun2ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);

			Gun1LeftValues ();
			Gun2OriginalValues ();
			Gun3RightValues ();
		}

		// Count 3 also tests ExecutingStart. Next clears ExecutingStart before setting
		// IsClickRight, so both tests pass together after any Next press.
		if (CurrentCount == 3 && IsClickRight == true && ExecutingStart == false) 
		{
			Gun4Obj.gameObject.SetActive (true);

			Gun1Obj.transform.position = Vector3.Lerp (Gun1Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
			Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
			Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
			Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 2f);

			Gun2ToChngSprite.transform.localScale = Vector3.Lerp (Gun2ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun3ToChngSprite.transform.localScale = Vector3.Lerp (Gun3ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

			Gun2LeftValues ();
			Gun3OriginalValues ();
			Gun4RightValues ();

			Gun2ToChngSprite.transform.rotation = Quaternion.Slerp(Gun2ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
			Gun3ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun3ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);
		}

		// Each forward block from count 3 on moves only slots n−2 up to n+1. Slots further left
		// were already sent to OutMovePosLeft by earlier steps.
		if (CurrentCount == 4 && IsClickRight == true) 
		{
			Gun5Obj.gameObject.SetActive (true);

			Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
			Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
			Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
			Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 2f);


			Gun3ToChngSprite.transform.localScale = Vector3.Lerp (Gun3ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun4ToChngSprite.transform.localScale = Vector3.Lerp (Gun4ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

			Gun3ToChngSprite.transform.rotation = Quaternion.Slerp(Gun3ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
			Gun4ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun4ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);

			Gun3LeftValues ();
			Gun4OriginalValues ();
			Gun5RightValues ();
		}

		// Example: after Next from 4 to 5, Gun3Obj heads to OutMovePosLeft, Gun4Obj to
		// LeftMovePos1, Gun5Obj to MiddleMovePos, and the newly activated Gun6Obj to RightMovePos
		// at twice the usual rate. Gun4's sprite holder shrinks to (0.5, 0.6, 0.5) and Gun5's
		// grows to 1.085849.
		if (CurrentCount == 5 && IsClickedLeft == false) 
		{
			Gun6Obj.gameObject.SetActive (true);

			Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
			Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
			Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
			Gun6Obj.transform.position = Vector3.Lerp (Gun6Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 2f);

			Gun4ToChngSprite.transform.localScale = Vector3.Lerp (Gun4ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun5ToChngSprite.transform.localScale = Vector3.Lerp (Gun5ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

			Gun4ToChngSprite.transform.rotation = Quaternion.Slerp(Gun4ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
			Gun5ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun5ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);

			Gun4LeftValues ();
			Gun5OriginalValues ();
			Gun6RightValues ();
		}
		if (CurrentCount == 6 && IsClickedLeft == false) 
		{
			Gun7Obj.gameObject.SetActive (true);

			Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
			Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
			Gun6Obj.transform.position = Vector3.Lerp (Gun6Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
			Gun7Obj.transform.position = Vector3.Lerp (Gun7Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 2f);

			Gun5ToChngSprite.transform.localScale = Vector3.Lerp (Gun5ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun6ToChngSprite.transform.localScale = Vector3.Lerp (Gun6ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

			Gun5ToChngSprite.transform.rotation = Quaternion.Slerp(Gun5ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
			Gun6ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun6ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);

			Gun5LeftValues ();
			Gun6OriginalValues ();
			Gun7RightValues ();
		}
		if (CurrentCount == 7 && IsClickedLeft == false) 
		{
			Gun8Obj.gameObject.SetActive (true);
			Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
			Gun6Obj.transform.position = Vector3.Lerp (Gun6Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
			Gun7Obj.transform.position = Vector3.Lerp (Gun7Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
			Gun8Obj.transform.position = Vector3.Lerp (Gun8Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 2f);

			Gun6ToChngSprite.transform.localScale = Vector3.Lerp (Gun6ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun7ToChngSprite.transform.localScale = Vector3.Lerp (Gun7ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

			Gun6ToChngSprite.transform.rotation = Quaternion.Slerp(Gun6ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
			Gun7ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun7ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);

			Gun6LeftValues ();
			Gun7OriginalValues ();
			Gun8RightValues ();
		}

		if (CurrentCount == 8 && IsClickedLeft == false)
		{
			Gun9Obj.gameObject.SetActive (true);
			Gun6Obj.transform.position = Vector3.Lerp (Gun6Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
			Gun7Obj.transform.position = Vector3.Lerp (Gun7Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
			Gun8Obj.transform.position = Vector3.Lerp (Gun8Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
			Gun9Obj.transform.position = Vector3.Lerp (Gun9Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 2f);

			Gun7ToChngSprite.transform.localScale = Vector3.Lerp (Gun7ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun8ToChngSprite.transform.localScale = Vector3.Lerp (Gun8ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

			Gun7ToChngSprite.transform.rotation = Quaternion.Slerp(Gun7ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
			Gun8ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun8ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);

			Gun7LeftValues ();
			Gun8OriginalValues ();
			Gun9RightValues ();
		}
		if (CurrentCount == 9 && IsClickedLeft == false) 
		{
			Gun10Obj.gameObject.SetActive (true);
			Gun7Obj.transform.position = Vector3.Lerp (Gun7Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
			Gun8Obj.transform.position = Vector3.Lerp (Gun8Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
			Gun9Obj.transform.position = Vector3.Lerp (Gun9Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);
			Gun10Obj.transform.position = Vector3.Lerp (Gun10Obj.transform.position, RightMovePos.transform.position, Time.deltaTime * 2f);

			Gun8ToChngSprite.transform.localScale = Vector3.Lerp (Gun8ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun9ToChngSprite.transform.localScale = Vector3.Lerp (Gun9ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

			Gun8ToChngSprite.transform.rotation = Quaternion.Slerp(Gun8ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
			Gun9ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun9ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);
		
			Gun8LeftValues ();
			Gun9OriginalValues ();
			Gun10RightValues ();
		}

		// The count-10 block has no flag test. CurrentCount reaches 10 only through Next or the
		// restore path, because Prev can only lower it.
		if (CurrentCount == 10) 
		{
			
			Gun8Obj.transform.position = Vector3.Lerp (Gun8Obj.transform.position, OutMovePosLeft.transform.position, Time.deltaTime * 1.5f);
			Gun9Obj.transform.position = Vector3.Lerp (Gun9Obj.transform.position, LeftMovePos1.transform.position, Time.deltaTime * 1.5f);
			Gun10Obj.transform.position = Vector3.Lerp (Gun10Obj.transform.position, MiddleMovePos.transform.position, Time.deltaTime * 1.5f);

			// At count 10 only two sprite holders change: gun 9's shrinks and turns to LeftRot,
			// and gun 10's grows and turns toward MiddleRot.
			Gun9ToChngSprite.transform.localScale = Vector3.Lerp (Gun9ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun10ToChngSprite.transform.localScale = Vector3.Lerp (Gun10ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);

			Gun9ToChngSprite.transform.rotation = Quaternion.Slerp(Gun9ToChngSprite.transform.rotation, LeftRot.transform.rotation, Time.deltaTime * 150f);
			Gun10ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun10ToChngSprite.transform.rotation, MiddleRot.transform.rotation, Time.deltaTime * 150f);
		
			Gun9LeftValues ();
			Gun10OriginalValues ();
		}




		//Reverse
		if (CurrentCount1 == 1 && IsClickedLeft == true) 
		{
			// Reverse layouts run after a Prev press, are chosen by CurrentCount1, and keep
			// running every frame until the next Next. For count 1, Gun1Obj returns to
			// MiddleMovePosBack, Gun2Obj to RightMovePosBack, and Gun3Obj leaves by
			// OutMovePosRight at deltaTime × 2.
			Gun1Obj.transform.position = Vector3.Lerp (Gun1Obj.transform.position, MiddleMovePosBack.transform.position, Time.deltaTime * 1.5f);
			Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, RightMovePosBack.transform.position, Time.deltaTime * 1.5f);
			Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, OutMovePosRight.transform.position, Time.deltaTime * 2f);
		
		
			// Gun1's holder regrows to 1.085849 and Gun2's takes the right-hand scale (0.9629803,
			// 0.637929, 0.8158579). Count 1 has no previous holder to shrink.
			Gun1ToChngSprite.transform.localScale = Vector3.Lerp (Gun1ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);
			Gun2ToChngSprite.transform.localScale = Vector3.Lerp (Gun2ToChngSprite.transform.localScale, new Vector3 (0.9629803f, 0.637929f, 0.8158579f), Time.deltaTime * 5.5f);

			Gun1OriginalValues ();
			Gun2RightValues ();

			Gun1ToChngSprite.transform.rotation = Quaternion.Slerp( Gun1ToChngSprite.transform.rotation, MiddleRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun2ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun2ToChngSprite.transform.rotation, LeftRotBack.transform.rotation, Time.deltaTime * 150f);
		}


		if (CurrentCount1 == 2 && IsClickedLeft == true)
		{
			// Count 2 is the only reverse layout that uses LeftMovePosBack, here for Gun1Obj; from
			// count 3 to 9 the left gun goes to LeftMovePosBack1. The left gun moves at t =
			// deltaTime × 2.5, faster than the centre and right guns at 1.5.
			Gun1Obj.transform.position = Vector3.Lerp (Gun1Obj.transform.position, LeftMovePosBack.transform.position, Time.deltaTime * 2.5f);
			Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, MiddleMovePosBack1.transform.position, Time.deltaTime * 1.5f);
			Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, RightMovePosBack.transform.position, Time.deltaTime * 1.5f);
			Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, OutMovePosRight.transform.position, Time.deltaTime * 2f);

			Gun1ToChngSprite.transform.localScale = Vector3.Lerp (Gun1ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun2ToChngSprite.transform.localScale = Vector3.Lerp (Gun2ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);
			Gun3ToChngSprite.transform.localScale = Vector3.Lerp (Gun3ToChngSprite.transform.localScale, new Vector3 (0.9629803f, 0.637929f, 0.8158579f), Time.deltaTime * 5.5f);

			Gun2OriginalValues();
			Gun1LeftValues ();
			Gun3RightValues ();

			// At count 2 the sprite holders of guns 1, 2 and 3 turn toward RightRotBack,
			// MiddleRotBack and LeftRotBack in that order. The first uses Slerp, which snaps below
			// 150 fps; the others use RotateTowards at 150 degrees per second.
			Gun1ToChngSprite.transform.rotation = Quaternion.Slerp( Gun1ToChngSprite.transform.rotation, RightRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun2ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun2ToChngSprite.transform.rotation, MiddleRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun3ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun3ToChngSprite.transform.rotation, LeftRotBack.transform.rotation, Time.deltaTime * 150f);
		}

		// Reverse counts 3 to 8 share one pattern for n. Slot n−1 goes to LeftMovePosBack1, n to
		// MiddleMovePosBack1, n+1 to RightMovePosBack, and n+2 leaves by OutMovePosRight. Holders
		// n−1, n and n+1 take the small, centred and right-hand scales. Example n = 3: Gun2Obj
		// goes left, Gun3Obj to the centre, Gun4Obj right, and Gun5Obj off to the right.
		if (CurrentCount1 == 3 && IsClickedLeft == true)
		{
			Gun2Obj.transform.position = Vector3.Lerp (Gun2Obj.transform.position, LeftMovePosBack1.transform.position, Time.deltaTime * 2.5f);
			Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, MiddleMovePosBack1.transform.position, Time.deltaTime * 1.5f);
			Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, RightMovePosBack.transform.position, Time.deltaTime * 1.5f);
			Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, OutMovePosRight.transform.position, Time.deltaTime * 2f);

			Gun2ToChngSprite.transform.localScale = Vector3.Lerp (Gun2ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun3ToChngSprite.transform.localScale = Vector3.Lerp (Gun3ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);
			Gun4ToChngSprite.transform.localScale = Vector3.Lerp (Gun4ToChngSprite.transform.localScale, new Vector3 (0.9629803f, 0.637929f, 0.8158579f), Time.deltaTime * 5.5f);

			Gun3OriginalValues();
			Gun2LeftValues ();
			Gun4RightValues ();

			Gun2ToChngSprite.transform.rotation = Quaternion.Slerp( Gun2ToChngSprite.transform.rotation, RightRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun3ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun3ToChngSprite.transform.rotation, MiddleRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun4ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun4ToChngSprite.transform.rotation, LeftRotBack.transform.rotation, Time.deltaTime * 150f);
		}

		if (CurrentCount1 == 4 && IsClickedLeft == true)
		{
			Gun3Obj.transform.position = Vector3.Lerp (Gun3Obj.transform.position, LeftMovePosBack1.transform.position, Time.deltaTime * 2.5f);
			Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, MiddleMovePosBack1.transform.position, Time.deltaTime * 1.5f);
			Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, RightMovePosBack.transform.position, Time.deltaTime * 1.5f);
			Gun6Obj.transform.position = Vector3.Lerp (Gun6Obj.transform.position, OutMovePosRight.transform.position, Time.deltaTime * 2f);

			Gun3ToChngSprite.transform.localScale = Vector3.Lerp (Gun3ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun4ToChngSprite.transform.localScale = Vector3.Lerp (Gun4ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);
			Gun5ToChngSprite.transform.localScale = Vector3.Lerp (Gun5ToChngSprite.transform.localScale, new Vector3 (0.9629803f, 0.637929f, 0.8158579f), Time.deltaTime * 5.5f);

			Gun4OriginalValues();
			Gun3LeftValues ();
			Gun5RightValues ();

			Gun3ToChngSprite.transform.rotation = Quaternion.Slerp( Gun3ToChngSprite.transform.rotation, RightRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun4ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun4ToChngSprite.transform.rotation, MiddleRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun5ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun5ToChngSprite.transform.rotation, LeftRotBack.transform.rotation, Time.deltaTime * 150f);
		}

		if (CurrentCount1 == 5 && IsClickedLeft == true)
		{
			Gun4Obj.transform.position = Vector3.Lerp (Gun4Obj.transform.position, LeftMovePosBack1.transform.position, Time.deltaTime * 2.5f);
			Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, MiddleMovePosBack1.transform.position, Time.deltaTime * 1.5f);
			Gun6Obj.transform.position = Vector3.Lerp (Gun6Obj.transform.position, RightMovePosBack.transform.position, Time.deltaTime * 1.5f);
			Gun7Obj.transform.position = Vector3.Lerp (Gun7Obj.transform.position, OutMovePosRight.transform.position, Time.deltaTime * 2f);

			Gun4ToChngSprite.transform.localScale = Vector3.Lerp (Gun4ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun5ToChngSprite.transform.localScale = Vector3.Lerp (Gun5ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);
			Gun6ToChngSprite.transform.localScale = Vector3.Lerp (Gun6ToChngSprite.transform.localScale, new Vector3 (0.9629803f, 0.637929f, 0.8158579f), Time.deltaTime * 5.5f);

			Gun5OriginalValues();
			Gun4LeftValues ();
			Gun6RightValues ();

			Gun4ToChngSprite.transform.rotation = Quaternion.Slerp( Gun4ToChngSprite.transform.rotation, RightRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun5ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun5ToChngSprite.transform.rotation, MiddleRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun6ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun6ToChngSprite.transform.rotation, LeftRotBack.transform.rotation, Time.deltaTime * 150f);
		}

		if (CurrentCount1 == 6 && IsClickedLeft == true)
		{
			Gun5Obj.transform.position = Vector3.Lerp (Gun5Obj.transform.position, LeftMovePosBack1.transform.position, Time.deltaTime * 2.5f);
			Gun6Obj.transform.position = Vector3.Lerp (Gun6Obj.transform.position, MiddleMovePosBack1.transform.position, Time.deltaTime * 1.5f);
			Gun7Obj.transform.position = Vector3.Lerp (Gun7Obj.transform.position, RightMovePosBack.transform.position, Time.deltaTime * 1.5f);
			Gun8Obj.transform.position = Vector3.Lerp (Gun8Obj.transform.position, OutMovePosRight.transform.position, Time.deltaTime * 2f);

			Gun5ToChngSprite.transform.localScale = Vector3.Lerp (Gun5ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun6ToChngSprite.transform.localScale = Vector3.Lerp (Gun6ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);
			Gun7ToChngSprite.transform.localScale = Vector3.Lerp (Gun7ToChngSprite.transform.localScale, new Vector3 (0.9629803f, 0.637929f, 0.8158579f), Time.deltaTime * 5.5f);

			Gun6OriginalValues();
			Gun5LeftValues ();
			Gun7RightValues ();

			Gun5ToChngSprite.transform.rotation = Quaternion.Slerp( Gun5ToChngSprite.transform.rotation, RightRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun6ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun6ToChngSprite.transform.rotation, MiddleRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun7ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun7ToChngSprite.transform.rotation, LeftRotBack.transform.rotation, Time.deltaTime * 150f);
		}

		if (CurrentCount1 == 7 && IsClickedLeft == true)
		{
			Gun6Obj.transform.position = Vector3.Lerp (Gun6Obj.transform.position, LeftMovePosBack1.transform.position, Time.deltaTime * 2.5f);
			Gun7Obj.transform.position = Vector3.Lerp (Gun7Obj.transform.position, MiddleMovePosBack1.transform.position, Time.deltaTime * 1.5f);
			Gun8Obj.transform.position = Vector3.Lerp (Gun8Obj.transform.position, RightMovePosBack.transform.position, Time.deltaTime * 1.5f);
			Gun9Obj.transform.position = Vector3.Lerp (Gun9Obj.transform.position, OutMovePosRight.transform.position, Time.deltaTime * 2f);

			Gun6ToChngSprite.transform.localScale = Vector3.Lerp (Gun6ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun7ToChngSprite.transform.localScale = Vector3.Lerp (Gun7ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);
			Gun8ToChngSprite.transform.localScale = Vector3.Lerp (Gun8ToChngSprite.transform.localScale, new Vector3 (0.9629803f, 0.637929f, 0.8158579f), Time.deltaTime * 5.5f);

			Gun7OriginalValues();
			Gun6LeftValues ();
			Gun8RightValues ();

			Gun6ToChngSprite.transform.rotation = Quaternion.Slerp( Gun6ToChngSprite.transform.rotation, RightRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun7ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun7ToChngSprite.transform.rotation, MiddleRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun8ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun8ToChngSprite.transform.rotation, LeftRotBack.transform.rotation, Time.deltaTime * 150f);
		}

		if (CurrentCount1 == 8 && IsClickedLeft == true)
		{
			Gun7Obj.transform.position = Vector3.Lerp (Gun7Obj.transform.position, LeftMovePosBack1.transform.position, Time.deltaTime * 2.5f);
			Gun8Obj.transform.position = Vector3.Lerp (Gun8Obj.transform.position, MiddleMovePosBack1.transform.position, Time.deltaTime * 1.5f);
			Gun9Obj.transform.position = Vector3.Lerp (Gun9Obj.transform.position, RightMovePosBack.transform.position, Time.deltaTime * 1.5f);
			Gun10Obj.transform.position = Vector3.Lerp (Gun10Obj.transform.position, OutMovePosRight.transform.position, Time.deltaTime * 2f);

			Gun7ToChngSprite.transform.localScale = Vector3.Lerp (Gun7ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun8ToChngSprite.transform.localScale = Vector3.Lerp (Gun8ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);
			Gun9ToChngSprite.transform.localScale = Vector3.Lerp (Gun9ToChngSprite.transform.localScale, new Vector3 (0.9629803f, 0.637929f, 0.8158579f), Time.deltaTime * 5.5f);

			Gun8OriginalValues();
			Gun7LeftValues ();
			Gun9RightValues ();

			Gun7ToChngSprite.transform.rotation = Quaternion.Slerp( Gun7ToChngSprite.transform.rotation, RightRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun8ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun8ToChngSprite.transform.rotation, MiddleRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun9ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun9ToChngSprite.transform.rotation, LeftRotBack.transform.rotation, Time.deltaTime * 150f);
		}

		// Count 9 has no slot two places ahead, so nothing goes to OutMovePosRight. As at count 1,
		// the centre uses MiddleMovePosBack, and the left gun moves at deltaTime × 2.
		if (CurrentCount1 == 9 && IsClickedLeft == true)
		{
			Gun9Obj.transform.position = Vector3.Lerp (Gun9Obj.transform.position, MiddleMovePosBack.transform.position, Time.deltaTime * 1.5f);
			Gun10Obj.transform.position = Vector3.Lerp (Gun10Obj.transform.position, RightMovePosBack.transform.position, Time.deltaTime * 1.5f);
			Gun8Obj.transform.position = Vector3.Lerp (Gun8Obj.transform.position, LeftMovePosBack1.transform.position, Time.deltaTime * 2f);
	
			Gun8ToChngSprite.transform.localScale = Vector3.Lerp (Gun8ToChngSprite.transform.localScale, new Vector3 (0.5f, 0.6f, 0.5f), Time.deltaTime * 5.5f);
			Gun9ToChngSprite.transform.localScale = Vector3.Lerp (Gun9ToChngSprite.transform.localScale, new Vector3 (1.085849f, 1.085849f, 1.085849f), Time.deltaTime * 5.5f);
			Gun10ToChngSprite.transform.localScale = Vector3.Lerp (Gun10ToChngSprite.transform.localScale, new Vector3 (0.9629803f, 0.637929f, 0.8158579f), Time.deltaTime * 5.5f);

			Gun9OriginalValues();
			Gun8LeftValues ();
			Gun10RightValues ();

			Gun8ToChngSprite.transform.rotation = Quaternion.Slerp( Gun8ToChngSprite.transform.rotation, RightRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun9ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun9ToChngSprite.transform.rotation, MiddleRotBack.transform.rotation, Time.deltaTime * 150f);
			Gun10ToChngSprite.transform.rotation = Quaternion.RotateTowards (Gun10ToChngSprite.transform.rotation, LeftRotBack.transform.rotation, Time.deltaTime * 150f);
		}
	}

	/// <summary>
	/// Invoked by name from Start after 4 s; it only sets canMove.
	/// </summary>
	void ChangeSprite()
	{
		canMove = true;
	}
	/// <summary>
	/// Entry point for every button on this screen, keyed by a name string; a name that matches no
	/// branch does nothing. Only Next and Prev are gated by CanClick, and only they change
	/// CurrentCount. Buy, Continue, UnlockAllGuns, BackBtn and MoreCoins play the click sound
	/// first; TriggerAd does not.
	/// </summary>
	public void ButtonActions (string ClickedButton)
	{
		if (ClickedButton == "Next" && CanClick == true) 
		{
			SoundController.Static.PlayClickSound ();
			// Clearing ExecutingStart hands control from the restore block to the forward blocks,
			// which continue from the CurrentCount that restore left. Setting IsClickedLeft to
			// false stops whichever reverse block was running.
			ExecutingStart = false;
			IsClickRight = true;
			IsClickedLeft = false;
			CurrentCount = CurrentCount + 1;
			// Example: Next from 3 makes CurrentCount 4, switches every Animator off, enables
			// Gun4's Animator, and queues MakeGun4AnimFalse for 2.5 s later.
			MakeAllRotateFalse ();
			if (CurrentCount == 2) {
				Gun2.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun2AnimFalse", 2.5f);
			}
			if (CurrentCount == 3) {
				Gun3.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun3AnimFalse", 2.5f);
			}
			if (CurrentCount == 4) {
				Gun4.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun4AnimFalse", 2.5f);
			}
			if (CurrentCount == 5) {
				Gun5.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun5AnimFalse", 2.5f);
			}
			if (CurrentCount == 6) {
				Gun6.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun6AnimFalse", 2.5f);
			}
			if (CurrentCount == 7) {
				Gun7.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun7AnimFalse", 2.5f);
			}
			if (CurrentCount == 8) {
				Gun8.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun8AnimFalse", 2.5f);
			}
			if (CurrentCount == 9) {
				Gun9.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun9AnimFalse", 2.5f);
			}
			if (CurrentCount == 10) {
				Gun10.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun10AnimFalse", 2.5f);
			}
			// Locks Next and Prev for 1.22 s, so a quick double tap advances one gun, not two.
			CanClick = false;
			Invoke ("MakeCanClickTrue", 1.22f);
		}
		if (ClickedButton == "Prev" && CanClick == true) 
		{
			SoundController.Static.PlayClickSound ();
			ExecutingStart = false;
			IsClickRight = false;
			IsClickedLeft = true;
			CurrentCount = CurrentCount - 1;
			// Copied after the decrement, so a Prev from 5 selects the reverse block for 4.
			CurrentCount1 = CurrentCount;
			MakeAllRotateFalse ();
			// Count 1 appears here but not under Next, because only Prev can lower CurrentCount to
			// 1.
			if (CurrentCount == 1) {
				Gun1.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun1AnimFalse", 2.5f);
			}
			if (CurrentCount == 2) {
				Gun2.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun2AnimFalse", 2.5f);
			}
			if (CurrentCount == 3) {
				Gun3.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun3AnimFalse", 2.5f);
			}
			if (CurrentCount == 4) {
				Gun4.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun4AnimFalse", 2.5f);
			}
			if (CurrentCount == 5) {
				Gun5.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun5AnimFalse", 2.5f);
			}
			if (CurrentCount == 6) {
				Gun6.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun6AnimFalse", 2.5f);
			}
			if (CurrentCount == 7) {
				Gun7.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun7AnimFalse", 2.5f);
			}
			if (CurrentCount == 8) {
				Gun8.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun8AnimFalse", 2.5f);
			}
			if (CurrentCount == 9) {
				Gun9.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun9AnimFalse", 2.5f);
			}
			if (CurrentCount == 10) {
				Gun10.gameObject.GetComponent<Animator> ().enabled = true;
				Invoke ("MakeGun10AnimFalse", 2.5f);
			}
			CanClick = false;
			Invoke ("MakeCanClickTrue", 1.22f);
		}
		// Not gated by CanClick or by lock state: whichever gun is centred is saved as
		// SelectedGunNumber, and the NewLevelSelection scene loads. Within this class, CheckLocks
		// hiding ContinueBtn for a locked gun is the only thing that prevents choosing it.
		if (ClickedButton == "Continue") 
		{
			SoundController.Static.PlayClickSound ();
			Debug.Log ("Continue");
			PlayerPrefs.SetInt ("SelectedGunNumber", CurrentCount);
			Application.LoadLevel ("NewLevelSelection");
		}
		// Guns 2 to 10 cost 10000, 25000, 50000, 100000, 150000, 200000, 300000, 400000 and 500000
		// in order. The branch does nothing when the centred gun is gun 1 or is already unlocked,
		// and it is not gated by CanClick.
		if (ClickedButton == "Buy") 
		{
			SoundController.Static.PlayClickSound ();

			if (CurrentCount == 2) 
			{
				if (PlayerPrefs.GetInt ("Gun2UnLocked") == 0) 
				{
					// Example: at count 2 with TotalScore 12500, 12500 is at least 10000, so
					// Gun2UnLocked becomes 1 and TotalScore becomes 2500. In the next frame
					// CheckLocks hides the price and Buy and shows Continue. The two tests are
					// complementary, so exactly one branch runs.
					if (PlayerPrefs.GetInt ("TotalScore") >= 10000) 
					{
						PlayerPrefs.SetInt ("Gun2UnLocked", 1);
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 10000);
					}
					else if (PlayerPrefs.GetInt ("TotalScore") < 10000) 
					{
						// Not enough coins: StoreScript.Count and the WentToStore key are both set
						// to 2 before the Store scene loads. Every later price tier, and the
						// MoreCoins button, repeats this same routing.
						StoreScript.Count = 2;
						PlayerPrefs.SetInt ("WentToStore", 2);
						Application.LoadLevel ("Store");
					}
				}
			}

			if (CurrentCount == 3) 
			{
				if (PlayerPrefs.GetInt ("Gun3UnLocked") == 0) 
				{
					// Example: 30000 coins at count 3 buys gun 3 and leaves 5000. With 20000 coins
					// the else branch sends the player to the Store.
					if (PlayerPrefs.GetInt ("TotalScore") >= 25000) 
					{
						PlayerPrefs.SetInt ("Gun3UnLocked", 1);
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 25000);
					}
					else if (PlayerPrefs.GetInt ("TotalScore") < 25000) 
					{
						StoreScript.Count = 2;
						PlayerPrefs.SetInt ("WentToStore", 2);
						Application.LoadLevel ("Store");
					}
				}
			}

			if (CurrentCount == 4) 
			{
				if (PlayerPrefs.GetInt ("Gun4UnLocked") == 0) 
				{
					if (PlayerPrefs.GetInt ("TotalScore") >= 50000) 
					{
						PlayerPrefs.SetInt ("Gun4UnLocked", 1);
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 50000);
					}
					else if (PlayerPrefs.GetInt ("TotalScore") < 50000) 
					{
						StoreScript.Count = 2;
						PlayerPrefs.SetInt ("WentToStore", 2);
						Application.LoadLevel ("Store");
					}
				}
			}

			if (CurrentCount == 5) 
			{
				if (PlayerPrefs.GetInt ("Gun5UnLocked") == 0) 
				{
					if (PlayerPrefs.GetInt ("TotalScore") >= 100000) 
					{
						PlayerPrefs.SetInt ("Gun5UnLocked", 1);
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 100000);
					}
					else if (PlayerPrefs.GetInt ("TotalScore") < 100000) 
					{
						StoreScript.Count = 2;
						PlayerPrefs.SetInt ("WentToStore", 2);
						Application.LoadLevel ("Store");
					}
				}
			}

			if (CurrentCount == 6) 
			{
				if (PlayerPrefs.GetInt ("Gun6UnLocked") == 0) 
				{
					if (PlayerPrefs.GetInt ("TotalScore") >= 150000) 
					{
						PlayerPrefs.SetInt ("Gun6UnLocked", 1);
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 150000);
					}
					else if (PlayerPrefs.GetInt ("TotalScore") < 150000) 
					{
						StoreScript.Count = 2;
						PlayerPrefs.SetInt ("WentToStore", 2);
						Application.LoadLevel ("Store");
					}
				}
			}

			if (CurrentCount == 7) 
			{
				if (PlayerPrefs.GetInt ("Gun7UnLocked") == 0) 
				{
					if (PlayerPrefs.GetInt ("TotalScore") >= 200000) 
					{
						PlayerPrefs.SetInt ("Gun7UnLocked", 1);
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 200000);
					}
					else if (PlayerPrefs.GetInt ("TotalScore") < 200000) 
					{
						StoreScript.Count = 2;
						PlayerPrefs.SetInt ("WentToStore", 2);
						Application.LoadLevel ("Store");
					}
				}
			}

			if (CurrentCount == 8) 
			{
				if (PlayerPrefs.GetInt ("Gun8UnLocked") == 0) 
				{
					if (PlayerPrefs.GetInt ("TotalScore") >= 300000) 
					{
						PlayerPrefs.SetInt ("Gun8UnLocked", 1);
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 300000);
					}
					else if (PlayerPrefs.GetInt ("TotalScore") < 300000) 
					{
						StoreScript.Count = 2;
						PlayerPrefs.SetInt ("WentToStore", 2);
						Application.LoadLevel ("Store");
					}
				}
			}

			if (CurrentCount == 9)
			{
				if (PlayerPrefs.GetInt ("Gun9UnLocked") == 0)
				{
					if (PlayerPrefs.GetInt ("TotalScore") >= 400000)
					{
						PlayerPrefs.SetInt ("Gun9UnLocked", 1);
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 400000);
					}
					else if (PlayerPrefs.GetInt ("TotalScore") < 400000)
					{
						StoreScript.Count = 2;
						PlayerPrefs.SetInt ("WentToStore", 2);
						Application.LoadLevel ("Store");
					}
				}
			}

			if (CurrentCount == 10) 
			{
				if (PlayerPrefs.GetInt ("Gun10UnLocked") == 0) 
				{
					if (PlayerPrefs.GetInt ("TotalScore") >= 500000) 
					{
						PlayerPrefs.SetInt ("Gun10UnLocked", 1);
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 500000);
					}
					else if (PlayerPrefs.GetInt ("TotalScore") < 500000) 
					{
						StoreScript.Count = 2;
						PlayerPrefs.SetInt ("WentToStore", 2);
						Application.LoadLevel ("Store");
					}
				}
			}
		}
		// Passes entry 17 of InAppPurchaseManager.allSkus to GoogleIAB.purchaseProduct. This
		// method writes no unlock key itself.
		if (ClickedButton == "UnlockAllGuns") 
		{
			SoundController.Static.PlayClickSound ();
			Debug.Log ("UnLock All");
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [17]);
		}
		if (ClickedButton == "BackBtn") 
		{
			SoundController.Static.PlayClickSound ();
			Application.LoadLevel ("MainMenu");
		}
		// Shows the rewardedVideo placement only when Advertisement.IsReady reports it ready.
		// Otherwise the wait message goes to gameConfigs.mee.jarToast, provided gameConfigs.mee
		// tests true.
		if (ClickedButton == "TriggerAd") 
		{
			if (Advertisement.IsReady ("rewardedVideo")) 
			{
				var options = new ShowOptions
				{
					resultCallback = result =>
					{
						Debug.Log ("UnityAdsss=" + result.ToString ());
						// The callback runs after the ad ends, not during this call. Only a result
						// whose name is Finished adds 100 to TotalScore; any other result adds
						// nothing. Example: 2400 coins become 2500, and TotalCoinsText shows the
						// new total on the next Update.
						if(result.ToString () == "Finished")
						{
							PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 100);
							if(gameConfigs.mee)
							{
								gameConfigs.mee.jarToast("+100 coins added succesfully");
							}
						}
					}
				};
				Advertisement.Show ("rewardedVideo", options);
			}
			else
			{
				if(gameConfigs.mee)
				{
					gameConfigs.mee.jarToast("Video is getting ready, please wait");
				}
			}
		}

		// Same store routing as an unaffordable Buy, without any price test.
		if (ClickedButton == "MoreCoins") 
		{
			SoundController.Static.PlayClickSound ();
			StoreScript.Count = 2;
			PlayerPrefs.SetInt ("WentToStore", 2);
			Application.LoadLevel ("Store");
		}
	}

	/// <summary>
	/// Scheduled by Next and Prev for 1.22 s after the press; it re-enables them.
	/// </summary>
	void MakeCanClickTrue()
	{
		CanClick = true;
	}

	/// <summary>
	/// Turns every gun's Animator off. Next and Prev call it just before turning on the new
	/// centre's Animator; reversing that order would leave the new centre's Animator off as well.
	/// </summary>
	void MakeAllRotateFalse()
	{
		Gun1.gameObject.GetComponent<Animator> ().enabled = false;
		Gun2.gameObject.GetComponent<Animator> ().enabled = false;
		Gun3.gameObject.GetComponent<Animator> ().enabled = false;
		Gun4.gameObject.GetComponent<Animator> ().enabled = false;
		Gun5.gameObject.GetComponent<Animator> ().enabled = false;
		Gun6.gameObject.GetComponent<Animator> ().enabled = false;
		Gun7.gameObject.GetComponent<Animator> ().enabled = false;
		Gun8.gameObject.GetComponent<Animator> ().enabled = false;
		Gun9.gameObject.GetComponent<Animator> ().enabled = false;
		Gun10.gameObject.GetComponent<Animator> ().enabled = false;
	}
}
