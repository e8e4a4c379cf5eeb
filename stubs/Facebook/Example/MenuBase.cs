// Stand-in for the Facebook SDK example's MenuBase: draws a menu's buttons (GetGui) and its status line, and shows the answers of its requests.
using UnityEngine;

namespace Facebook.Unity.Example
{
	public abstract class MenuBase : MonoBehaviour
	{
		public string Status = "Ready";
		public string LastResponse = string.Empty;

		protected abstract void GetGui();

		protected bool Button(string label)
		{
			return GUILayout.Button(label);
		}

		protected void HandleResult(IResult result)
		{
			if (result == null)
			{
				LastResponse = "Null Response";
				Status = "Error - Null Response";
				LogView.AddLog(LastResponse);
				return;
			}
			LastResponse = result.RawResult;
			if (!string.IsNullOrEmpty(result.Error)) Status = "Error - Check log for details";
			else if (result.Cancelled) Status = "Cancelled - Check log for details";
			else Status = "Success - Check log for details";
			LogView.AddLog(result.RawResult);
		}

		protected void OnGUI()
		{
			GetGui();
			GUILayout.Label(Status);
		}
	}
}
