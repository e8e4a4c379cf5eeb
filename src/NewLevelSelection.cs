using UnityEngine;

public class NewLevelSelection : MonoBehaviour {

	public static int SelectedLevel;

	void Awake ()
	{
		// Done before the tiles read it in their Start, so level 1 is always open.
		if (PlayerPrefs.GetInt ("UnlockTheme1") <= 0)
		{
			PlayerPrefs.SetInt ("UnlockTheme1", 1);
		}
	}
}
