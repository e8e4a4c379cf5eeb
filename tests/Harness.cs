using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test boots the game afresh through the player, with empty PlayerPrefs, and drives it with the
// player's commands.
public abstract class GameTest : IDisposable
{
	protected List<string> Log = new List<string>();

	protected GameTest()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		UnityEngine.Random.InitState(7);
		Engine.Output = Log.Add;
	}

	// Starts the game as the player does: the kept objects, then MainMenu and its first frame.
	protected void Boot()
	{
		Scenes.Boot();
		Run("frames 1");
	}

	public virtual void Dispose()
	{
		Assert.Empty(Engine.Exceptions.Select(e => e.ToString()));
	}

	protected void Run(params string[] lines)
	{
		foreach (string line in lines)
			Commands.Run(line);
	}

	protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	protected static string Scene { get { return Application.loadedLevelName; } }
	protected static GameObject Obj(string name) { return Engine.AllObjects().First(g => g.name == name); }
	protected static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }
	protected static bool Active(string name) { return Obj(name).activeInHierarchy; }
	protected bool Logged(string text) { return Log.Any(l => l.Contains(text)); }

	// Claims the first day's bonus, as the first start asks, and lands on the main menu.
	protected void ToMenu()
	{
		Run("button DailyBonusScript.DailyFunction ClaimBtn", "wait 2");
	}

	// Loads a level with gun 1 and closes its mission popup.
	protected void PlayLevel(int level)
	{
		PlayerPrefs.SetInt("SelectedGunNumber", 1);
		Run("load Level" + level, "frames 1", "click close");
	}
}
