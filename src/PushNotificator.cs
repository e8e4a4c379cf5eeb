/*
 * Sets up OneSignal push notifications and turns their extra data into rewards saved in
 * PlayerPrefs. Start registers HandleNotification and subscribes to a tester event that tags this
 * device, and OnDestroy removes that subscription. Notification data can add coins or set one
 * train flag in a saved string of digits. Static helpers compute offsets three days apart for
 * local notifications and pick a random notification text.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class PushNotificator : MonoBehaviour
{

    public static string PushTag = string.Empty;


	//This is the text and list for random number generation for local notifications...
    static string localNotifText = "Lives full - Come back to Pastry Mania..!";
    static string[] localNotifList = { "Yummy, Tasty, Delicious Pastries awaits you!", "Come back to Pastry Mania and play the next level!", "We miss you @ Pastry Mania", "Get ready to conquer Pastry World! Play Now!" };
	
    private static int wklyNotificationID;
	

    private static OneSignal.NotificationReceived bw;

    private string notificationText = "Pushwoosh is not initialized";

    void Start()
    {
        OneSignal.Init("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER", HandleNotification);
        OneSignal.EnableVibrate(false);
        OneSignal.EnableInAppAlertNotification(false);

        GameConfigs2015.TesterEventIm += imtester;
    }

    void OnDestroy()
    {
        // The event is static, so without this removal it would keep calling a destroyed instance.
        GameConfigs2015.TesterEventIm -= imtester;
    }



    void imtester(bool iam)
    {
        if (iam)
        {
            print("I'm tester..");
            setPushTag("testertimuz", "1");
        }
        else
        {
            print("I'm Not tester..");
            setPushTag("testertimuz", "0");
        }

    }


	
	
	private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
	{
        print("GameControllerExample:HandleNotification:message" + message);

		// Rewards apply only when data is present and isActive is false; any other call is only
		// logged.
		if (additionalData != null &&  !isActive) {

			if (additionalData.ContainsKey ("coins")) {
				// int.Parse throws on a non-numeric value, and then no coins are added.
				int coins = int.Parse (additionalData ["coins"].ToString ());
				int curcoins = PlayerPrefs.GetInt (GlobalVariables.sTotalCoinsAvailable);
				curcoins = curcoins + coins;
				PlayerPrefs.SetInt (GlobalVariables.sTotalCoinsAvailable, curcoins);

				gameConfigs.mee.jarToast (additionalData ["coins"].ToString () + " Coins added successfully..");
			}
			if (additionalData.ContainsKey ("train")) {
				int parsedind = int.Parse (additionalData ["train"].ToString ());
				// Each character is one train's flag. Index 3 turns the default "1000000000" into
				// "1001000000"; an index at or past the string's end throws before anything is
				// saved.
				string pastvalue = PlayerPrefs.GetString (GlobalVariables.sTrainsUnlockedString, "1000000000");
				string newvalue = pastvalue.Remove (parsedind, 1);
				string result = newvalue.Insert (parsedind, "1");
				PlayerPrefs.SetString (GlobalVariables.sTrainsUnlockedString, result);
				string trustvalue = PlayerPrefs.GetString (GlobalVariables.sTrainsUnlockedString);
				Debug.Log ("trains push data " + trustvalue);
			}

		}
		else
		{
			Debug.Log ("Push Opened=additiondataw=" + additionalData + " isActive=" + isActive);
		}


	}

	
	public static void setPushTag(string key, string value)
	{
        OneSignal.SendTag(key, value);
	}
	
	
    public static void ShowLocalNotification(int seconds)
    {
        ClearLocalNotifications();
		
        for (int i = 1; i < 6; i++)
        {
            // 3*24*60*60 is 259200 seconds, or three days, so i from 1 to 5 gives offsets of 3, 6,
            // 9, 12 and 15 days.
            ShowWeeklyNotification(((3 * 24 * 60 * 60) * i));
        }
    }

    public static void ClearLocalNotifications()
    {

    }


    public static void ShowWeeklyNotification(int seconds)
    {
        // Random.Range with int bounds excludes the maximum, so the index is 0 to 3 for the four
        // texts.
        int rndno = UnityEngine.Random.Range(0, localNotifList.Length);
		Debug.Log ("----wklyNotification rnd::"+ rndno);
        if (PlayerPrefs.HasKey("wklyNotificationID"))
        {
            wklyNotificationID = PlayerPrefs.GetInt("wklyNotificationID");
        }
		int textind = PlayerPrefs.GetInt("wklyNotificationID", wklyNotificationID);
    }
	
	
}
