/*
 * Keeps one Facebook share helper alive across scenes, reached through the static Instance set in
 * Awake; ShareNew shares a link to the game, and ShareCallback logs whether the share failed, was
 * cancelled or went through.
 */
using System;
using Facebook.Unity;
using UnityEngine;

public class FBMainMenu : MonoBehaviour {

	public static FBMainMenu Instance;

	void Awake ()
	{
		Instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void ShareNew()
	{
		FB.ShareLink (new Uri ("https://play.google.com/store/apps/details?id=com.example.bottleshooterexpert"), "Bottle Shooter", "Shoot the bottles before the time runs out!", null, ShareCallback);
	}

	void ShareCallback(IShareResult result)
	{
		if (!string.IsNullOrEmpty (result.Error))
		{
			Debug.Log ("ShareLink Error: " + result.Error);
		}
		else if (result.Cancelled)
		{
			Debug.Log ("ShareLink Cancelled");
		}
		else
		{
			Debug.Log ("ShareLink Result: " + result.RawResult);
		}
	}
}
