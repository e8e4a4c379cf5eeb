// Stand-in for the Facebook SDK (FB): a device with no Facebook account; app events are kept and printed, every request answers at once.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public static class FB
	{
		public static List<string> LoggedEvents = new List<string>();

		public static string AppId { get { return "YOUR_FACEBOOK_APP_ID"; } }

		public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
		{
			LoggedEvents.Add(logEvent);
			string text = "FB: app event " + logEvent;
			if (valueToSum.HasValue) text += " value " + valueToSum.Value;
			if (parameters != null) foreach (var p in parameters) text += " " + p.Key + "=" + p.Value;
			Debug.Log(text);
		}

		public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback)
		{
			Debug.Log("FB: GetAppLink -> no link");
			if (callback != null) callback(EmptyLink());
		}

		/// <summary>
		/// Unlike the Facebook SDK, which shows a share dialog and calls back when the user is
		/// done, this stub logs and calls back at once with a cancelled result.
		/// </summary>
		public static void ShareLink(Uri contentURL, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
		{
			Debug.Log("FB: ShareLink " + contentURL + " -> cancelled");
			if (callback != null) callback(new DeviceResult { RawResult = "{\"cancelled\":true}", Cancelled = true });
		}

		static DeviceResult EmptyLink()
		{
			return new DeviceResult { RawResult = "{\"url\":\"\"}" };
		}

		internal static void Reset()
		{
			LoggedEvents.Clear();
		}

		public static class Mobile
		{
			public static void RefreshCurrentAccessToken(FacebookDelegate<IAccessTokenRefreshResult> callback = null)
			{
				const string error = "No access token: the user is not logged in";
				Debug.Log("FB: RefreshCurrentAccessToken -> " + error);
				if (callback != null) callback(new DeviceResult { RawResult = "{\"error\":\"" + error + "\"}", Error = error });
			}

			public static void FetchDeferredAppLinkData(FacebookDelegate<IAppLinkResult> callback = null)
			{
				Debug.Log("FB: FetchDeferredAppLinkData -> no link");
				if (callback != null) callback(EmptyLink());
			}
		}
	}
}
