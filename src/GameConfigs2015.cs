using UnityEngine;

public class GameConfigs2015 : MonoBehaviour {

	public static event System.Action<bool> TesterEventIm;

	bool sent;

	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
	}

	void Update ()
	{
		// Raised once, after the listeners have subscribed in their Start. A development build
		// is a tester's.
		if (!sent)
		{
			sent = true;
			if (TesterEventIm != null)
				TesterEventIm (Debug.isDebugBuild);
		}
	}
}
