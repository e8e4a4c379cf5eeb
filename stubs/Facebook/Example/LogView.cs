// Stand-in for the Facebook SDK example's LogView: keeps the log lines and prints them.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity.Example
{
	public static class LogView
	{
		public static List<string> Lines = new List<string>();

		public static void AddLog(string log)
		{
			Lines.Add(log);
			Debug.Log(log);
		}

		internal static void Reset()
		{
			Lines.Clear();
		}
	}
}
