// The player's scenes: the kept objects built at boot, and each scene's objects built, wired and placed by name, as Unity loads them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Facebook.Unity.Example;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Boot hooks Build into the engine and makes the kept objects; each later Application.LoadLevel
/// reaches Build, which makes one numbered level or one named scene. New and Fill give each
/// script's still-null object fields child objects, which the scenes then wire, hide and place by
/// field name.
/// </summary>
public static class Scenes
{
	public static void Boot()
	{
		Engine.SceneBuilder = Build;
		// Only Level1 to Level45 and the dictionary's keys count as scenes.
		Engine.HasScene = name => LevelNumber(name) > 0 || scenes.ContainsKey(name);
		Engine.Build(() =>
		{
			// The casts below index kept by position: 0 is gameConfigs, 1 WebViewExit, 6
			// SoundController. Each sits on an object named after its type, which is how MainMenu
			// finds SoundController by name.
			Component[] kept = new[] { typeof(gameConfigs), typeof(WebViewExit), typeof(InAppPurchaseManager), typeof(PushNotificator), typeof(GameConfigs2015), typeof(FBMainMenu), typeof(SoundController) }
				.Select(t => (Component)New(t, t.Name)).ToArray();
			foreach (Component c in kept)
				Object.DontDestroyOnLoad(c.gameObject);
			((gameConfigs)kept[0]).ToastText.gameObject.SetActive(false);
			((WebViewExit)kept[1]).ExitPrompt.SetActive(false);
			SoundController sc = (SoundController)kept[6];
			// Two sources: one on the controller's own object and one on a child named
			// audioSources.
			sc.audioSources = new[] { On<AudioSource>(sc), Add<AudioSource>("audioSources", sc.transform) };
		});
		Application.LoadLevel("MainMenu");
	}

	public static void Build(string scene)
	{
		// Numbered levels are tested first; any other name missing from the dictionary throws
		// KeyNotFoundException.
		int n = LevelNumber(scene);
		if (n > 0)
			Level(n);
		else
			scenes[scene]();
	}

	// n for the scene Level1 to Level45, else 0.
	static int LevelNumber(string scene)
	{
		int n;
		// The round trip rejects other spellings: Level7 gives 7, while Level07 and Level+7 parse
		// to 7 but don't equal Level7, so they give 0, as do Level46 and Level.
		return scene.StartsWith("Level") && int.TryParse(scene.Substring(5), out n) && scene == "Level" + n && n >= 1 && n <= 45 ? n : 0;
	}

	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>
	{
		["MainMenu"] = () =>
		{
			Camera cam = Cam(0f, true);
			Transform mm = Add<Transform>("MainMenu");
			On<MainMenu>(mm);
			// Conv turns the RectTransform into whatever type the TodayClaimBtn field has, and
			// Fill makes the script's other null object fields, such as DailyBonusObj, as
			// children.
			DailyBonusScript db = On<DailyBonusScript>(mm, "TodayClaimBtn", Add<RectTransform>("TodayClaimBtn", mm));
			Transform days = Add<Transform>("Days", db.DailyBonusObj.transform);
			for (int i = 1; i <= 7; i++)
			{
				Get<Transform>(db, "Day" + i).SetParent(days, false);
				Get<GameObject>(db, "Right" + i).SetActive(false);
			}
			db.RightMarkObj.SetActive(false);
			Sounds s = On<Sounds>(mm, "SoundObj", GameObject.Find("SoundController"));
			// Both steps are 0, so the background and the on and off pictures share one spot.
			Place(new[] { s.Soundbg, s.SoundONdummy, s.SoundOFFdummy }, .02f, .02f, 0f, 0f);
			Place(new[] { s.Musicbg, s.MusicONdummy, s.MusicOFFdummy }, .2f, .02f, 0f, 0f);
			// 1 of Offset's 12.8 units in from the left edge, as SpriteButtonLeftPos1 stands 1 in from the right.
			Add<SpriteButtonLeftPos>("SpriteButtonLeftPos", null, "cameraOBj", cam).ValueToMove = 1f / 12.8f;
			Add<SpriteButtonLeftPos1>("SpriteButtonLeftPos1").ValueToMovel = 1f;
		},
		["NewGunSelection"] = () =>
		{
			// The keys are the names LoadLevel uses: the NewGunSelection scene holds the
			// GunSelection script and the GunSelection scene holds NewGunSelection.
			Transform g = Add<Transform>("GunSelection");
			GameObject[] available = Many<GameObject>("Available", 10, g);
			GunSelection gs = On<GunSelection>(g, "Gunprices", Many<GameObject>("Price", 10, g), "Availables", available);
			foreach (GameObject a in available)
				a.SetActive(false);
			for (int i = 1; i <= 10; i++)
			{
				// Each gun and its sprite object move under GunNObj; the gun's Animator starts
				// disabled, and only the carriers of guns 1 and 2 start shown.
				Transform carrier = Get<Transform>(gs, "Gun" + i + "Obj");
				Get<Transform>(gs, "Gun" + i).SetParent(carrier, false);
				Get<Transform>(gs, "Gun" + i + "ToChngSprite").SetParent(carrier, false);
				Get<GameObject>(gs, "Gun" + i).AddComponent<Animator>().enabled = false;
				carrier.gameObject.SetActive(i < 3);
			}
		},
		["GunSelection"] = () =>
		{
			Transform g = Add<Transform>("NewGunSelection");
			On<NewGunSelection>(g);
			int[] price = { 0, 10000, 25000, 50000, 100000, 150000, 200000, 300000 };
			for (int i = 1; i <= 8; i++)
			{
				SelectGun s = Add<SelectGun>("Gun" + i, g);
				s.GunNum = i;
				s.Price = price[i - 1];
			}
		},
		["NewLevelSelection"] = () =>
		{
			Transform l = Add<Transform>("NewLevelSelection");
			On<NewLevelSelection>(l);
			for (int i = 1; i <= 45; i++)
				Add<LevelButton>("Tile" + i, l).LevelNum = i;
		},
		["LevelSelection1"] = () =>
		{
			SelectLevel sl = Add<SelectLevel>("SelectLevel");
			GameObject[] pages = { sl.set1, sl.set2, sl.set3, sl.set4, sl.set5 };
			// Array fields aren't Objects, so Fill leaves them null and the scene builds them
			// here.
			sl.T1Levels = new GUITexture[45];
			sl.AllLevelNumbers = new GUIText[45];
			for (int i = 0; i < 45; i++)
			{
				// i / 10 picks the page, so levels 1 to 10 go on set1 and 41 to 45 on set5, in two
				// rows of five. Level 8 (i = 7): x = .1 + 2 * .17 = .44, y = .55 - 1 * .2 = .35.
				sl.T1Levels[i] = Add<GUITexture>("T1Level" + (i + 1), pages[i / 10].transform).At(.1f + i % 5 * .17f, .55f - i % 10 / 5 * .2f);
				sl.AllLevelNumbers[i] = Add<GUIText>("LevelNumber" + (i + 1), sl.T1Levels[i].transform);
			}
			sl.LevelsImages = Many<GUITexture>("LevelImage", 45, sl.transform);
			foreach (GUITexture t in sl.LevelsImages)
				t.enabled = false;
			Place(new[] { sl.Back, sl.SkipLevel, sl.unlockall }, .02f, .85f, .35f, 0f);
			Place(new[] { sl.leftarrow, sl.rightarrow }, .02f, .45f, .9f, 0f);
			sl.RateBtn.AddComponent<Animator>();
			Offer(sl);
		},
		["LevelSelection2"] = () => Portrait<SelectLevel1>("SelectLevel1"),
		["LevelSelection3"] = () => Portrait<SelectLevel2>("SelectLevel2"),
		["ThemeSelection"] = () =>
		{
			ThemeSelection ts = Add<ThemeSelection>("ThemeSelection");
			Place(new[] { ts.Theme1, ts.Theme2, ts.Theme3, ts.Back }, .05f, .76f, 0f, .245f, 1);
			LevelSelection ls = Add<LevelSelection>("LevelSelection");
			ls.ScreenWidth = 1280f;
			ls.ScreenHeight = 800f;
			ls.leveltex = Many<GUITexture>("leveltex", 3, ls.transform);
			ls.target = new[] { 10, 10, 10 };
		},
		["LoadingScene"] = () => Add<Loading>("Loading"),
		["LevelComplete"] = () =>
		{
			levelComplete lc = Add<levelComplete>("levelComplete");
			Place(new[] { lc.nextbtn, lc.MoreGames, lc.HOMEbtn, lc.Bg }, .02f, .1f, .31f, 0f);
			Offer(lc);
		},
		["LevelFailedd"] = () =>
		{
			levelfail lf = Add<levelfail>("levelfail");
			Place(new[] { lf.Retry, lf.home, lf.bg }, .02f, .1f, .35f, 0f);
			Offer(lf);
		},
		["Store"] = () =>
		{
			StoreScript st = Add<StoreScript>("StoreScript");
			// Both lists are named BuyPrice1 and up, under the Part1 and Part2 objects.
			st.BuyPrices = Many<Text>("BuyPrice", 6, st.Part1.transform);
			st.BuyPrices1 = Many<Text>("BuyPrice", 5, st.Part2.transform);
		},
		["SpinWheel"] = () =>
		{
			Cam(-10f, false);
			// A small trigger at (0, 2, 0), where segment 1 starts; it also serves as FinalObj
			// below.
			BoxCollider pointer = Box("Pointer", null, new Vector3(0f, 2f, 0f), .3f);
			pointer.isTrigger = true;
			// The Spin box hides with TapToSpin, and doesn't turn with the wheel.
			Transform tap = Add<Transform>("TapToSpin");
			Box("Spin", tap, new Vector3(0f, -3.5f, 0f));
			SpinWheel sw = Add<SpinWheel>("SpinWheel", null, "FinalObj", pointer, "TapToSpin", tap);
			sw.prize = new List<int> { 500, 100, 0, 500, 100, 5000, 500, 100, 0, 500, 100, 0 };
			sw.animationCurves = new List<AnimationCurve> { AnimationCurve.EaseInOut(0f, 0f, 1f, 1f) };
			// Segment k sits at 90 + 30(k-1) degrees, so a stop at -30*itemNumber puts segment itemNumber+1 under the pointer.
			for (int k = 1; k <= 12; k++)
			{
				float a = (90 + 30 * (k - 1)) * Mathf.Deg2Rad;
				// The boxes are children of the wheel, so they turn with it; segment 1 starts at
				// (0, 2, 0) and segment 4, at 180 degrees, at (-2, 0, 0).
				Box(k.ToString(), sw.transform, new Vector3(2f * Mathf.Cos(a), 2f * Mathf.Sin(a), 0f), .3f);
			}
			// The reward text is made under RewardObj; the other fields take the wheel's objects,
			// and FinalObj is the pointer.
			CheckWhichColl cw = On<CheckWhichColl>(pointer, "RewardText", Add<Text>("RewardText", sw.RewardObj.transform), "RewardObj", sw.RewardObj,
				"WatchVideoObj", sw.WatchVideoObj, "Spin1", sw.Spin1, "Spin2", sw.Spin2, "FinalObj", pointer);
			foreach (GameObject o in new[] { sw.LightObj1, sw.LightObj2, sw.RewardObj, sw.WatchVideoObj, cw.Particles1, cw.Particles2 })
				o.SetActive(false);
		},
		["FacebookExample"] = () =>
		{
			Add<AccessTokenMenu>("AccessTokenMenu");
			Add<AppEvents>("AppEvents");
			Add<AppLinks>("AppLinks");
		},
	};

	static void Level(int n)
	{
		// Added with AddComponent, not On, so Fill doesn't give GameManager's null fields objects.
		GameManager gm = Add<Transform>("GameManager").gameObject.AddComponent<GameManager>();
		gm.levelno = n;
		gm.btscount = 10;
		gm.Tgcount = 6;
		gm.time = 1800;
		gm.bullets = Enumerable.Repeat(10, 45).ToArray();
		gm.targets = Enumerable.Repeat(6, 45).ToArray();
		Transform hud = Add<Transform>("HUD");
		// Boards along one row at y .85 and x .02, .22, .42, .62; the texts below follow the same
		// pattern from (.05, .9).
		Place(Adds<GUITexture>(hud, "bullet-board", "score-board", "bottle-board", "time-board"), .02f, .85f, .2f, 0f);
		Place(Adds<GUIText>(hud, "BulletText", "ScoreText", "TargetText", "TimeText", "TotalScoreText"), .05f, .9f, .2f, 0f);
		Add<GUITexture>("TopImage", hud).At(0f, .78f);
		Add<GUITexture>("Pausebutton", hud).At(.92f, .88f);
		GUITexture shoot = Add<GUITexture>("shoot-button", hud).At(.85f, .05f), pad = Add<GUITexture>("touchpad", hud), dummy = Add<GUITexture>("dummy", hud).At(.5f, .5f);
		// Off screen above; pausing moves the page down by 1 into view.
		Transform page = Add<Transform>("Pausepage").At(0f, 1f);
		Add<GUITexture>("Pausebg", page).At(.02f, .1f);
		// A column at x .5, from y .6 down in steps of .15, inside the page.
		Place(Adds<GUITexture>(page, "Resume", "Restart", "pausehome"), .5f, .6f, 0f, .15f, 1);
		Add<GUITexture>("transp").At(.5f, .5f);
		Add<Text>("FailMessage", Add<Transform>("WatchVideoObj", Add<Transform>("Canvas")));
		Transform pop = Add<Transform>("PopUp1");
		SettingsNew settings = On<SettingsNew>(pop);
		settings.ScreenWidth = 1280f;
		settings.ScreenHeight = 800f;
		settings.close.At(.7f, .65f);
		Place(Adds<GUIText>(pop, "objectivebullettext", "objectivetargettext", "objectivetimetext"), .55f, .5f, 0f, .08f, 1);
		MissionText mission = On<MissionText>(Add<GUIText>("MissionText", pop));
		mission.SizeForText = 40;
		mission.TextToDisplay = "Shoot all the bottles before the time runs out";

		Camera cam = Cam(0f, false);
		Animation gun = Anim("gun", cam.transform, "shoot");
		for (int i = 1; i <= 10; i++)
			Anim("Gun" + i, cam.transform, "Shoot");
		Transform shooting = Add<Transform>("Shooting");
		// Name, value pairs: each script gets the whole set and Fill takes only the fields it has,
		// so the scripts share one rocket prefab, gun and set of buttons.
		List<object> shared = new List<object> { "rocketPrefab", Prefab("rocketPrefab", typeof(Rigidbody), typeof(BoxCollider)), "Animal", Prefab("Animal"),
			"barrelEnd", Add<Transform>("barrelEnd", shooting), "gun", gun, "button", Add<GUITexture>("ShootingButton", shooting).At(.6f, .3f),
			"shootbutton", shoot, "righttouchpad", pad, "t1", dummy };
		foreach (string c in new[] { "Blue", "Green", "Red", "Yellow", "Pink", "Spcl" })
			shared.AddRange(new object[] { "particals" + c, Prefab("particals" + c) });
		object[] set = shared.ToArray();
		On<Shooting>(shooting, set);
		On<SmoothMouseLook>(cam, set);
		On<SmoothMouseLook111>(cam, set);
		Add<test>("test", null, set);
		Add<rotate>("rotate", null, set);

		// Targets at distance 10 around the camera, each on its own line of sight 20 degrees of yaw apart, the character at -40;
		// the special bottle at -60.
		string[] tags = { "bottleblue", "bottlered", "bottleGreen", "bottleYellow", "bottlePink", "Spclbottle", "Box" };
		float[] yaws = { 0f, 20f, 40f, 60f, 80f, -60f, -20f, -40f };
		// Yaw y puts a target at (10 sin y, 0, 10 cos y), so yaw 20 gives about (3.42, 0, 9.40);
		// the seven tags take the first seven yaws in order, leaving at[7] for the character.
		Vector3[] at = yaws.Select(y => Quaternion.Euler(0f, y, 0f) * new Vector3(0f, 0f, 10f)).ToArray();
		GameObject[] bottles = tags.Select((t, i) => Box(t, null, at[i], 1f, t).gameObject).ToArray();
		Transform ch = Add<Animator>("Character").At(at[7].x, 0f, at[7].z).transform;
		ch.localRotation = Quaternion.Euler(0f, -40f, 0f);
		string[] parts = { "Head", "Body", "LeftHand", "RightHand" };
		for (int i = 0; i < 4; i++)
			Box(parts[i], ch, new Vector3(i < 2 ? 0f : i == 2 ? -1.1f : 1.1f, i == 0 ? 0f : -1.2f, 0f), 1f, parts[i]);
		// Take(6) hands over the six bottles and leaves out the box.
		On<BouncerChar>(ch, "Bottles", bottles.Take(6).ToArray()).DefaultAnim = Anims.Body;

		// Spawners and effects, below and above the lines of sight.
		InstantiateAnimal ia = Add<InstantiateAnimal>("InstantiateAnimal", null, set).At(5f, -8f, 10f);
		ia.StartTime = 1f;
		ia.RepeatTime = 5f;
		BoxCollider inst = Box("InstBottle", null, new Vector3(0f, -8f, 10f));
		inst.isTrigger = true;
		On<InstBottle>(inst, set);
		Box("Hand", null, new Vector3(0f, -8f, 10.3f), 1f, "Hand");
		// cube1 is the addforce object itself: once it is destroyed, its Update stops asking for it.
		BoxCollider force = Box("addforce", null, new Vector3(-5f, -8f, 10f));
		On<addforce>(force, "cube1", force);
		Add<destroy>("destroy");
		On<testing>(Box("testing", null, new Vector3(0f, 8f, 10f)));
	}

	static void Portrait<T>(string name) where T : Component
	{
		Transform h = Add<Transform>(name);
		// Eight textures in rows of 4, stepping .245 right and .2 down: T1Level6 (i = 5) lands at
		// (.265, .4).
		T s = On<T>(h, "T1Levels", Place(Many<GUITexture>("T1Level", 8, h), .02f, .6f, .245f, .2f, 4));
		Get<GUITexture>(s, "Back").At(.02f, .05f);
		Get<GUITexture>(s, "loading").enabled = false;
	}

	static void Offer(Component c)
	{
		Get<GameObject>(c, "OfferImage").AddComponent<Animator>();
		c.GetType().GetField("BuyPrices").SetValue(c, Many<Text>("BuyPrice", 5, Get<Transform>(c, "StoreOffer")));
	}

	static Camera Cam(float z, bool orthographic)
	{
		Camera c = Add<Camera>("Main Camera").At(0f, 0f, z);
		// The MainCamera tag makes it Camera.main, which Commands.PointOf uses to place clicks.
		c.tag = "MainCamera";
		c.orthographic = orthographic;
		return c;
	}

	static Animation Anim(string name, Transform parent, string clip)
	{
		Animation a = Add<Animation>(name, parent);
		a.AddClip(new AnimationClip { name = clip, length = .3f }, clip);
		return a;
	}

	static BoxCollider Box(string name, Transform parent, Vector3 at, float size = 1f, string tag = "Untagged")
	{
		BoxCollider b = Add<BoxCollider>(name, parent);
		// The position is local to the parent, or world when there is none; size makes a cube of
		// that edge.
		b.transform.localPosition = at;
		b.size = Vector3.one * size;
		b.tag = tag;
		return b;
	}

	static GameObject Prefab(string name, params Type[] types)
	{
		GameObject go = Add<destroy>(name).gameObject;
		foreach (Type t in types)
			go.AddComponent(t);
		Engine.MakePrefab(go);
		return go;
	}

	// A GameObject, a component on a new object named name (its script's fields set, then filled), or a blank asset.
	static Object New(Type t, string name, Transform parent = null, params object[] set)
	{
		// Assets such as textures or clips are made with their parameterless constructor and only
		// named; they get no parent.
		if (t != typeof(GameObject) && !typeof(Component).IsAssignableFrom(t))
		{
			Object asset = (Object)Activator.CreateInstance(t);
			asset.name = name;
			return asset;
		}
		GameObject go = new GameObject(name, t == typeof(GameObject) ? new Type[0] : new[] { t });
		// Unity's bool conversion: a null parent leaves the object at the root, and SetParent with
		// false keeps the local position.
		if (parent)
			go.transform.SetParent(parent, false);
		GUITexture g = go.GetComponent<GUITexture>();
		if (g)
			g.pixelInset = new Rect(0f, 0f, 100f, 60f);
		if (t == typeof(GameObject))
			return go;
		Component c = go.GetComponent(t);
		Fill(c, set);
		return c;
	}

	static T Add<T>(string name, Transform parent = null, params object[] set) where T : Object { return (T)New(typeof(T), name, parent, set); }
	static T On<T>(Component host, params object[] set) where T : Component
	{
		T c = host.gameObject.AddComponent<T>();
		Fill(c, set);
		return c;
	}
	static T[] Many<T>(string name, int count, Transform parent) where T : Object { return Enumerable.Range(1, count).Select(i => Add<T>(name + i, parent)).ToArray(); }
	static T[] Adds<T>(Transform parent, params string[] names) where T : Object { return names.Select(n => Add<T>(n, parent)).ToArray(); }
	static T Get<T>(Component c, string field) { return (T)Conv(c.GetType().GetField(field).GetValue(c), typeof(T)); }

	// Sets the named fields that it has (a GameObject or component given for either), then gives a script's
	// still empty object fields a child, a component on a child or a blank asset named after the field.
	static void Fill(Component c, object[] set)
	{
		// set is read as name, value pairs; a trailing odd item is ignored and a name the type
		// lacks is skipped.
		for (int i = 0; i + 1 < set.Length; i += 2)
		{
			FieldInfo f = c.GetType().GetField((string)set[i]);
			if (f != null)
				f.SetValue(c, Conv(set[i + 1], f.FieldType));
		}
		if (c is MonoBehaviour)
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.GetValue(c) == null && typeof(Object).IsAssignableFrom(f.FieldType))
					f.SetValue(c, New(f.FieldType, f.Name, c.transform));
	}

	static object Conv(object v, Type t)
	{
		GameObject g = v as GameObject ?? (v as Component)?.gameObject;
		// A GameObject or component becomes the target type: a Transform asked for as GameObject
		// gives its gameObject, a GameObject asked for as Text gives its Text or null. Values
		// already of the type, and non-Unity values, pass unchanged.
		return g == null || t.IsInstanceOfType(v) ? v : t == typeof(GameObject) ? g : g.GetComponent(t);
	}

	static T At<T>(this T c, float x, float y, float z = 0f) where T : Component
	{
		c.transform.localPosition = new Vector3(x, y, z);
		return c;
	}

	// Lays components out in rows of cols, from (x, y) in steps of dx right and dy down.
	static T[] Place<T>(T[] cs, float x, float y, float dx, float dy, int cols = 99) where T : Component
	{
		// i % cols is the column and i / cols the row; with the default 99, a short list is one
		// row.
		for (int i = 0; i < cs.Length; i++)
			cs[i].At(x + i % cols * dx, y - i / cols * dy);
		return cs;
	}
}
