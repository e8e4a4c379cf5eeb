/*
 * Plays the shooting levels and their result screens through the harness's commands, then checks
 * GameManager's counters, PlayerPrefs and the loaded scene. Most tests boot and call PlayLevel,
 * which chooses gun 1 and closes the mission popup. They then aim with drags and fire with Shoot.
 * Static state such as GameManager.score and NewLevelSelection.SelectedLevel is set by the tests
 * themselves, because the result screens read it on completion or retry.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayLevelTests : GameTest
{
	static GameManager GM { get { return GameManager.instance; } }

	/// <summary>
	/// The wait is needed: ShotsNeedTheMissionClosedAndAStillGun shows that a second touch right
	/// after a shot fires nothing.
	/// </summary>
	void Shoot() { Run("touch shoot-button", "wait 0.4"); }

	[Fact]
	public void ShootingEveryTargetCompletesTheLevelWithItsBonus()
	{
		Boot();
		PlayLevel(1);
		// Set after PlayLevel so completion counts from level 1 with UnlockTheme1 at 1, which the
		// finish then raises to 2.
		NewLevelSelection.SelectedLevel = 1;
		PlayerPrefs.SetInt("UnlockTheme1", 1);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Active("PopUp1"));
		Shoot();
		// After one shot the score is 10, bullets drop from 10 to 9, and targets drop from 6 to 5.
		Assert.Equal(10, GameManager.score);
		Assert.Equal(9, GM.btscount);
		Assert.Equal(5, GM.Tgcount);
		Assert.Equal("10", Get<GUIText>("ScoreText").text);
		// Four 100 pixel steps to the right each hit one more target. The drag of -700 then swings
		// back past the start to the sixth, bringing the score to 80.
		for (int i = 0; i < 4; i++)
		{
			Run("drag 100 0");
			Shoot();
		}
		Run("drag -700 0");
		Shoot();
		Assert.Equal(80, GameManager.score);
		Run("wait 1");
		Assert.Equal("LevelComplete", Scene);
		// 4000 is the 1000 that Boot's first-day bonus paid plus the 3000 LevelComplete adds below
		// 5 unlocked levels, as LevelResultTests shows.
		Assert.Equal(2, Pref("UnlockTheme1"));
		Assert.Equal(4000, Pref("TotalScore"));
	}

	/// <summary>
	/// A touch while the mission popup is up fires nothing. Of the two touches sent together after
	/// close, only the first fires. Gun 10 is chosen so the test can also check which gun model the
	/// level shows.
	/// </summary>
	[Fact]
	public void ShotsNeedTheMissionClosedAndAStillGun()
	{
		Boot();
		PlayerPrefs.SetInt("SelectedGunNumber", 10);
		Run("load Level1", "frames 1", "touch shoot-button");
		Assert.Equal(6, GM.Tgcount);
		Run("click close", "touch shoot-button", "touch shoot-button");
		Assert.Equal(5, GM.Tgcount);
		Assert.Equal(9, GM.btscount);
		Assert.True(Active("Gun10"));
		Assert.False(Active("Gun1"));
	}

	[Fact]
	public void RunningOutOfAmmoOffersTheVideoThatRestoresIt()
	{
		Boot();
		PlayLevel(1);
		// With one bullet left, the downward aim spends it, and after a second the level fails
		// with the ammo message.
		GM.btscount = 1;
		Run("drag 0 -200");
		Shoot();
		Run("wait 1");
		Assert.True(Active("FailMessage"));
		Assert.Equal("Out of Ammo", Get<Text>("FailMessage").text);
		// While the fail message shows, the timer stands still. Video then refills to 10 bullets,
		// adds time and hides the message.
		int time = GM.time;
		Run("wait 1");
		Assert.Equal(time, GM.time);
		Run("button GameManager.ButtonActions Video");
		Assert.Equal(10, GM.btscount);
		Assert.True(GM.time > time);
		Assert.False(Active("FailMessage"));
	}

	[Fact]
	public void RunningOutOfTimeFailsAndCloseLeaves()
	{
		Boot();
		PlayLevel(1);
		// With the timer cut to 3, one second of waiting is enough to fail on time.
		GM.time = 3;
		Run("wait 1");
		Assert.Equal("Out of Time", Get<Text>("FailMessage").text);
		Run("button GameManager.ButtonActions Close");
		Assert.Equal("LevelFailedd", Scene);
	}

	/// <summary>
	/// With UnlockTheme1 at 5, finishing level 1 leaves it at 5, and only finishing level 5 raises
	/// it to 6. Setting Tgcount to 0 completes a level without shooting.
	/// </summary>
	[Fact]
	public void UnlockAdvancesOnlyFromTheHighestLevel()
	{
		Boot();
		PlayLevel(1);
		PlayerPrefs.SetInt("UnlockTheme1", 5);
		NewLevelSelection.SelectedLevel = 1;
		GM.Tgcount = 0;
		Run("wait 1");
		Assert.Equal("LevelComplete", Scene);
		Assert.Equal(5, Pref("UnlockTheme1"));
		PlayLevel(5);
		NewLevelSelection.SelectedLevel = 5;
		GM.Tgcount = 0;
		Run("wait 1");
		Assert.Equal(6, Pref("UnlockTheme1"));
	}

	[Fact]
	public void PauseFreezesAndResumeRestores()
	{
		Boot();
		PlayLevel(1);
		// Pausing stops time and hides the HUD. The first Escape later pauses again, and the
		// second resumes.
		Run("click Pausebutton");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Active("HUD"));
		int time = GM.time;
		Run("wait 1");
		Assert.Equal(time, GM.time);
		Run("click Resume", "wait 0.5");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Active("HUD"));
		// The timer ran during the 0.5 second wait after Resume, so it is now below the paused
		// value.
		Assert.True(GM.time < time);
		Run("key Escape", "wait 0.6");
		Assert.Equal(0f, Time.timeScale);
		Run("key Escape", "wait 0.5");
		Assert.True(Active("HUD"));
	}

	[Fact]
	public void DragsTurnTheCameraRoundButTiltItNoFurtherThan85Degrees()
	{
		Boot();
		PlayLevel(1);
		// 275 is the Euler form of -85: the vertical drag of 600 stops at the 85 degree limit,
		// while the sideways drag of 500 turns the camera to 100.
		Run("drag 500 0", "drag 0 600");
		Assert.Equal(new Vector3(275f, 100f, 0f), Obj("Main Camera").transform.eulerAngles);
	}

	[Fact]
	public void AHeadShotFailsTheLevel()
	{
		Boot();
		PlayLevel(1);
		// The drag of -200 aims at the character's head. The shot sets its Animator to Anims.Head
		// and clears every active bottle before the failed screen loads.
		Run("drag -200 0");
		Shoot();
		Assert.Equal((int)Anims.Head, Get<Animator>("Character").GetInteger("AnimValue"));
		Assert.DoesNotContain(Engine.AllObjects(), g => g.tag.StartsWith("bottle") && g.activeInHierarchy);
		Run("wait 2");
		Assert.Equal("LevelFailedd", Scene);
	}

	[Fact]
	public void ShootingTheBoxGivesBullets()
	{
		Boot();
		PlayLevel(1);
		// The shot costs a bullet yet leaves 11, so the box adds two. Tgcount stays at 6 because
		// the box is not a target.
		Run("drag -100 0");
		Shoot();
		Assert.Equal(11, GM.btscount);
		Assert.Equal(6, GM.Tgcount);
	}

	[Fact]
	public void TheRocketButtonFiresARocketForABullet()
	{
		Boot();
		PlayLevel(1);
		// ShootingButton is the rocket button, not shoot-button. Five frames let the rocket pass
		// the barrel end along z.
		Run("touch ShootingButton", "frames 5");
		Assert.Equal(9, GM.btscount);
		Assert.True(Shooting.TempBool);
		Assert.True(Obj("rocketPrefab(Clone)").transform.position.z > Obj("barrelEnd").transform.position.z);
	}

	[Fact]
	public void MissionPopupAndTheCameraHelpers()
	{
		Boot();
		PlayerPrefs.SetInt("SelectedGunNumber", 1);
		Run("load Level1", "frames 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(Get<MissionText>("MissionText").TextToDisplay, Get<GUIText>("MissionText").text);
		Assert.False(Get<SmoothMouseLook111>("Main Camera").enabled);
		Assert.True(Get<SmoothMouseLook>("Main Camera").enabled);
		Run("click close", "axis Horizontal 1", "wait 2");
		Assert.Equal(30f, Obj("test").transform.eulerAngles.x, 1);
	}
}

public class LevelResultTests : GameTest
{
	[Fact]
	public void LevelCompleteAddsItsTierBonusAndSubmitsIt()
	{
		Boot();
		// Each pass resets TotalScore to 100 and reloads LevelComplete, so the gain is that tier's
		// bonus alone: 5 unlocked pays 3000, 15 pays 8000, 25 pays 10000, 40 pays 15000 and 50
		// pays 1000.
		int[] unlocked = { 5, 15, 25, 40, 50 };
		int[] bonus = { 3000, 8000, 10000, 15000, 1000 };
		for (int i = 0; i < unlocked.Length; i++)
		{
			PlayerPrefs.SetInt("TotalScore", 100);
			PlayerPrefs.SetInt("UnlockTheme1", unlocked[i]);
			Run("load LevelComplete", "frames 1");
			Assert.Equal(100 + bonus[i], Pref("TotalScore"));
		}
		// The last pass left 100 + 1000 = 1100, which the screen logs as its submitted score along
		// with achievement 5.
		Run("wait 1.1");
		Assert.True(Logged("1100"));
		Assert.True(Logged("YOUR_ACHIEVEMENT_ID_5"));
		Run("button levelComplete.FaceBookShare", "click nextbtn", "wait 1");
		Assert.True(Logged("ShareLink Cancelled"));
		Assert.Equal("NewGunSelection", Scene);
	}

	[Fact]
	public void LevelFailedShowsTheScoreAndRetries()
	{
		Boot();
		PlayerPrefs.SetInt("SelectedGunNumber", 1);
		GameManager.score = 40;
		NewLevelSelection.SelectedLevel = 3;
		// The failed screen shows GameManager.score after a tab, and Retry reloads the level named
		// by SelectedLevel.
		Run("load LevelFailedd", "frames 1");
		Assert.Equal("Score Text  :\t40", Get<GUIText>("scoretext").text);
		Run("click Retry", "wait 1");
		Assert.Equal("Level3", Scene);
		// A level chosen from a theme set leaves SelectedLevel 0: there is no Level0, and the screen stays.
		NewLevelSelection.SelectedLevel = 0;
		Run("click close", "load LevelFailedd", "frames 1", "click Retry", "wait 1");
		Assert.True(Logged("Scene 'Level0' couldn't be loaded"));
		Assert.True(Active("Retry"));
		Run("click home");
		Assert.Equal("MainMenu", Scene);
	}
}

public class SpawnerTests : GameTest
{
	[Fact]
	public void SpawnersAndEffectsCreateAndRemoveObjects()
	{
		// After 1.2 seconds the level holds two clones. Clicking the moved testing object sends
		// Sphere up and forward, then down. 1.5 seconds later the clones and the destroy object
		// are gone.
		Boot();
		PlayLevel(1);
		Run("wait 1.2");
		Assert.Equal(2, Engine.AllObjects().Count(g => g.name.EndsWith("(Clone)")));
		Assert.False(Engine.AllObjects().Any(g => g.name == "cube1"));
		Run("move testing 0 1 6", "click testing", "wait 0.5");
		Vector3 risen = Obj("Sphere").transform.position;
		Assert.True(risen.z > -5f && risen.y > 0f);
		Run("wait 1");
		Assert.True(Obj("Sphere").transform.position.y < risen.y);
		Run("wait 0.5");
		Assert.Equal(0, Engine.AllObjects().Count(g => g.name.EndsWith("(Clone)")));
		Assert.False(Engine.AllObjects().Any(g => g.name == "destroy"));
	}
}
