// Stand-in for the OneSignal push SDK: keeps the notification handler and the tags; Notify hands it a notification.
using System.Collections.Generic;
using UnityEngine;

public static class OneSignal
{
	public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

	public static Dictionary<string, string> tags = new Dictionary<string, string>();
	static NotificationReceived handler;

	public static void Init(string appId, string googleProjectNumber, NotificationReceived inNotificationDelegate)
	{
		handler = inNotificationDelegate;
		Debug.Log("OneSignal: initialized (app " + appId + ")");
	}

	/// <summary>
	/// Vibrate and in-app alert settings are only printed here; the real SDK applies them to the
	/// notifications it shows.
	/// </summary>
	public static void EnableVibrate(bool enable) { Debug.Log("OneSignal: vibrate " + (enable ? "on" : "off")); }
	public static void EnableInAppAlertNotification(bool enable) { Debug.Log("OneSignal: in-app alerts " + (enable ? "on" : "off")); }

	public static void SendTag(string key, string value)
	{
		tags[key] = value;
		Debug.Log("OneSignal: tag " + key + " = " + value);
	}

	public static void Notify(string message, Dictionary<string, object> additionalData, bool isActive)
	{
		Debug.Log("OneSignal: notification \"" + message + "\"" + (handler == null ? " (no handler)" : ""));
		if (handler != null) handler(message, additionalData, isActive);
	}

	internal static void Reset()
	{
		handler = null;
		tags.Clear();
	}
}
