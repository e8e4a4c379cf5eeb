// Stand-in for PlayerPrefsX (array helpers over PlayerPrefs): a string array is kept under its key as one string, each item written as "length:text".
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetStringArray(string key, string[] values)
	{
		var sb = new StringBuilder();
		if (values != null)
			foreach (string s in values)
			{
				string v = s ?? "";
				sb.Append(v.Length.ToString(CultureInfo.InvariantCulture)).Append(':').Append(v);
			}
		PlayerPrefs.SetString(key, sb.ToString());
	}

	public static string[] GetStringArray(string key)
	{
		var list = new List<string>();
		string text = PlayerPrefs.GetString(key);
		int i = 0;
		while (text != null && i < text.Length)
		{
			int colon = text.IndexOf(':', i);
			int length;
			if (colon < 0 || !int.TryParse(text.Substring(i, colon - i), NumberStyles.None, CultureInfo.InvariantCulture, out length) || colon + 1 + length > text.Length) break;
			list.Add(text.Substring(colon + 1, length));
			i = colon + 1 + length;
		}
		return list.ToArray();
	}
}
