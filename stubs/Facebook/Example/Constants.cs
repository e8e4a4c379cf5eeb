// Stand-in for the Facebook SDK example's Constants: whether the game runs on a phone.
using UnityEngine;

namespace Facebook.Unity.Example
{
	public static class Constants
	{
		public static bool IsMobile
		{
			get { return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer; }
		}
	}
}
