/*
 * Kept across scenes and reached as the static mee: runActions logs the page and shows a Unity Ads
 * ad unless the NoAdsDone pref is the string "true", and jarToast shows a message in ToastText
 * that HideToast clears after two seconds.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class gameConfigs : MonoBehaviour {

	public static gameConfigs mee;

	public static string INGAME_page = "InGame";
	public static string LEVELCOMPLETE_page = "LevelComplete";
	public static string LEVELFAIL_page = "LevelFail";

	public static string NoAdsDone = "NoAdsDone";

	public Text ToastText;

	void Awake ()
	{
		mee = this;
		DontDestroyOnLoad (gameObject);
	}

	public void runActions(string page, int i)
	{
		Debug.Log ("runActions " + page);
		if (PlayerPrefs.GetString (NoAdsDone) != "true")
		{
			Advertisement.Show ();
		}
	}

	public void jarToast(string message)
	{
		ToastText.text = message;
		ToastText.gameObject.SetActive (true);
		Debug.Log (message);
		// A new toast gets its full two seconds.
		CancelInvoke ("HideToast");
		Invoke ("HideToast", 2f);
	}

	void HideToast()
	{
		ToastText.gameObject.SetActive (false);
	}
}
