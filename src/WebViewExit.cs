/*
 * A scene-surviving exit prompt reached through the static instance: ShowExit shows it, Yes quits,
 * and No hides it again.
 */
using UnityEngine;

public class WebViewExit : MonoBehaviour {

	public static WebViewExit instance;
	public GameObject ExitPrompt;

	void Awake ()
	{
		instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void ShowExit()
	{
		ExitPrompt.SetActive (true);
	}

	public void ButtonActions(string ClickedBtn)
	{
		if (ClickedBtn == "Yes")
		{
			Application.Quit ();
		}

		if (ClickedBtn == "No")
		{
			ExitPrompt.SetActive (false);
		}
	}
}
