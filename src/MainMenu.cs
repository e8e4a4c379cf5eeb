using UnityEngine;

public class MainMenu : MonoBehaviour {

	public void ButtonActions(string ClickedBtn)
	{
		if (ClickedBtn == "Play")
		{
			SoundController.Static.PlayClickSound();
			Application.LoadLevel("NewGunSelection");
		}

		if (ClickedBtn == "Store")
		{
			SoundController.Static.PlayClickSound();
			// WentToStore 1 brings the store's Back button here again.
			PlayerPrefs.SetInt("WentToStore", 1);
			StoreScript.Count = 1;
			Application.LoadLevel("Store");
		}

		if (ClickedBtn == "Spin")
		{
			SoundController.Static.PlayClickSound();
			Application.LoadLevel("SpinWheel");
		}

		if (ClickedBtn == "Themes")
		{
			SoundController.Static.PlayClickSound();
			Application.LoadLevel("ThemeSelection");
		}
	}
}
