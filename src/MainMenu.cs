using UnityEngine;

public class MainMenu : MonoBehaviour {

	void Start ()
	{
		// Gun 1 is the free gun: a first start plays with it until another is chosen.
		if (!PlayerPrefs.HasKey ("SelectedGunNumber"))
		{
			PlayerPrefs.SetInt ("SelectedGunNumber", 1);
		}
	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			WebViewExit.instance.ShowExit ();
		}
	}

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
