/*
 * Drives each scene script through the test host and checks what it changes: transforms, UI
 * sliders and labels, equipment slots, static flags, render settings, loaded level names and the
 * download cache. Tests build objects with the base class helpers, advance time in 0.1 s frames
 * with Host.Frame and Host.Run, and compare against values worked out from that step. Hub builds
 * the shared rig for the planet picker tests, and Bundle writes a temporary file sized to take a
 * known number of download frames. Several tests set static fields such as InvDatabase.list and
 * XiangJiGenShun.m_blo before building their scene.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SceneTests : SceneTest
{
	[Fact]
	public void PlanetsSpinFromStartAndTheSunAboutUp()
	{
		SU_Planet planet = Add<SU_Planet>("planet");
		planet.planetRotation = new Vector3(0, 10, 0);
		// The planet is disabled before the first frame, so that frame turns only the sun; the
		// planet must still read 0 even when Update is sent to it directly.
		planet.enabled = false;
		TaiYangZhiZhuan sun = Add<TaiYangZhiZhuan>("sun");
		sun.m_float = 36;
		Host.Frame(0.1f);
		planet.SendMessage("Update");
		Assert.Equal(0, planet.transform.eulerAngles.y);
		planet.enabled = true;
		// Worked numbers: the planet turns 10 degrees per second for the 2 s of Host.Run, giving
		// 20; the sun also ran the 0.1 s frame above, so it reaches 36 × 2.1 = 75.6 degrees.
		Host.Run(2);
		Assert.Equal(20, planet.transform.eulerAngles.y, 2);
		Assert.Equal(36 * 2.1f, sun.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void ScreenAdaptationSetsEveryCamerasAspectAndXiuMianKeepsTheScreenAwake()
	{
		Camera left = Add<Camera>("left"), right = Add<Camera>("right");
		// The null entry between the two cameras must not stop the right camera from getting its
		// aspect.
		Add<ScreenAdaptation>("screen").cameras = new[] { left, null, right };
		Add<XiuMian>("awake");
		Host.Frame(0.1f);
		// The expected aspect is 854 over 480, about 1.779, for both cameras.
		Assert.Equal(854f / 480, left.aspect);
		Assert.Equal(854f / 480, right.aspect);
		Assert.Equal(-1, Screen.sleepTimeout);
	}

	static InvBaseItem Item(int id, InvBaseItem.Slot slot)
	{
		// Each item allows levels 3 to 5 and is named "item" plus its id, which the slot label
		// test reads back as "item1" and "item2".
		return new InvBaseItem { id = id, name = "item" + id, slot = slot, minItemLevel = 3, maxItemLevel = 5 };
	}

	[Fact]
	public void EquipItemsEquipsTheKnownIdsWarnsOnOthersAndRemovesItself()
	{
		// InvDatabase.list is static, so it is cleared first; id 9 is put in the second database,
		// so the lookup must search past the first.
		InvDatabase.list.Clear();
		InvDatabase.list.Add(new InvDatabase());
		InvDatabase.list.Add(new InvDatabase());
		InvDatabase.list[1].items.Add(Item(9, InvBaseItem.Slot.Shield));
		InvDatabase.list[0].items.Add(Item(5, InvBaseItem.Slot.Weapon));
		EquipItems equip = Add<EquipItems>("hero");
		equip.itemIDs = new[] { 9, 42, 5 };

		// Console output is captured over the frame so the warning for the unknown id 42 can be
		// checked, while ids 9 and 5 must still be equipped.
		string output = Output(() => Host.Frame(0.1f));
		Assert.Contains("Warning: Can't resolve the item ID of 42", output);
		InvEquipment equipment = equip.gameObject.GetComponent<InvEquipment>();
		Assert.Null(equip.gameObject.GetComponent<EquipItems>());
		foreach (int id in new[] { 5, 9 })
		{
			InvGameItem item = equipment.GetItem(id == 5 ? InvBaseItem.Slot.Weapon : InvBaseItem.Slot.Shield);
			Assert.Equal(id, item.id);
			// Equipped items get a level within the item's 3 to 5 range and a quality value
			// between 0 and 11.
			Assert.InRange(item.itemLevel, 3, 5);
			Assert.InRange((int)item.quality, 0, 11);
		}
	}

	[Fact]
	public void EquipRandomItemEquipsAnItemOfTheFirstDatabaseOnClick()
	{
		InvDatabase.list.Clear();
		InvDatabase.list.Add(new InvDatabase());
		EquipRandomItem button = Add<EquipRandomItem>("button");
		// The first click has no equipment to fill and the second has an empty database; neither
		// may throw, and nothing is equipped.
		button.SendMessage("OnClick");
		button.equipment = Add<InvEquipment>("hero");
		button.SendMessage("OnClick");
		Assert.Null(button.equipment.GetItem(InvBaseItem.Slot.Body));

		InvDatabase.list[0].items.Add(Item(7, InvBaseItem.Slot.Body));
		button.SendMessage("OnClick");
		InvGameItem item = button.equipment.GetItem(InvBaseItem.Slot.Body);
		// With a single item in the first database, the random pick can only be that item.
		Assert.Same(InvDatabase.list[0].items[0], item.baseItem);
		Assert.InRange(item.itemLevel, 3, 5);
	}

	[Fact]
	public void EquipmentSlotShowsItsItemAndSwapsWithTheHeldOne()
	{
		UIEquipmentSlot slot = Add<UIEquipmentSlot>("slot");
		slot.label = Add<UILabel>("label");
		slot.slot = InvBaseItem.Slot.Weapon;
		InvGameItem sword = new InvGameItem(1, Item(1, InvBaseItem.Slot.Weapon)), axe = new InvGameItem(2, Item(2, InvBaseItem.Slot.Weapon));

		UIItemSlot.heldItem = axe;
		// Clicking while the slot has no equipment leaves the held item untouched.
		slot.SendMessage("OnClick");
		Assert.Same(axe, UIItemSlot.heldItem);

		slot.equipment = Add<InvEquipment>("hero");
		slot.equipment.Equip(sword);
		Host.Frame(0.1f);
		Assert.Equal("item1", slot.label.text);
		// With equipment, a click swaps: the equipped sword becomes held and the held axe is
		// equipped, and the label follows on the next frame.
		slot.SendMessage("OnClick");
		Assert.Same(sword, UIItemSlot.heldItem);
		Assert.Same(axe, slot.equipment.GetItem(InvBaseItem.Slot.Weapon));
		Host.Frame(0.1f);
		Assert.Equal("item2", slot.label.text);
	}

	[Fact]
	public void GazeAtACubeCountsItOnceAndFillsTheRing()
	{
		M_jiance gaze = Add<M_jiance>("eye");
		gaze.huanzhuangUI = Add<UISprite>("ring").gameObject;
		gaze.huanzhuangUI.GetComponent<UISprite>().fillAmount = 0;
		gaze.Num_b = Add<UILabel>("count");
		gaze.Num_b.text = "0";
		// The eye looks along z from the origin, so the Wall at z 5 hides both CubeWX colliders at
		// z 10 and 12 until it is disabled.
		BoxCollider wall = Add<BoxCollider>("Wall"), near = Add<BoxCollider>("CubeWX"), far = Add<BoxCollider>("CubeWX");
		wall.transform.position = new Vector3(0, 0, 5);
		near.transform.position = new Vector3(0, 0, 10);
		far.transform.position = new Vector3(0, 0, 12);
		Host.Run(1);
		Assert.Equal("0", gaze.Num_b.text);

		// Each frame after this takes the nearest enabled CubeWX and disables it: the ring fill
		// goes 0.25 then 0.5 and the label "25" then "50".
		wall.enabled = false;
		Host.Frame(0.1f);
		Assert.False(near.enabled);
		Assert.Equal(0.25f, gaze.huanzhuangUI.GetComponent<UISprite>().fillAmount);
		Assert.Equal(2, M_jiance.beishu);
		Assert.Equal("25", gaze.Num_b.text);
		Host.Frame(0.1f);
		Assert.False(far.enabled);
		Assert.Equal(0.5f, gaze.huanzhuangUI.GetComponent<UISprite>().fillAmount);
		Assert.Equal("50", gaze.Num_b.text);
		Host.Frame(0.1f);
		Assert.Equal(3, M_jiance.beishu);
	}

	/// <summary>
	/// The hub: its eye at the origin looking along z, the five planet sliders, the load bar, and
	/// five hidden planet scenes with their movers.
	/// </summary>
	static XiangJiGenShun Hub()
	{
		// m_int and m_blo are static, so they are cleared before each hub is built.
		XiangJiGenShun.m_int = 0;
		XiangJiGenShun.m_blo = false;
		XiangJiGenShun picker = Add<XiangJiGenShun>("hubCamera");
		picker.m_xiangji = new[] { new GameObject("eye") };
		picker.UI_JIndu = new GameObject[5];
		for (int i = 0; i < 5; i++)
			picker.UI_JIndu[i] = Add<UISlider>("slider" + i).gameObject;
		picker.m_UISlider = picker.UI_JIndu[0].GetComponent<UISlider>();
		picker.progressBar = Add<UISlider>("bar");
		picker.m_game = new GameObject("loading");
		picker.m_ZhuChangJing = new GameObject("hub");
		picker.m_UI = new GameObject("ui");
		// Mover counts, one entry for each of the five planet scenes.
		int[] movers = { 4, 6, 2, 2, 8 };
		for (int k = 1; k <= 5; k++)
		{
			GameObject scene = new GameObject("scene" + k);
			// The first scene's field names differ from the rest, so fields are set by name; Set
			// skips any name the script lacks.
			Set(picker, k == 1 ? "m_Changjing1" : "m_ChangJing" + k, scene);
			GameObject[] cj = new GameObject[movers[k - 1]];
			for (int i = 0; i < cj.Length; i++)
			{
				hoMove mover = Add<hoMove>("mover");
				// Each mover's waypoints run from (100k, 0, i) to (100k, 50, i); loading a scene
				// is expected to put every mover on its first waypoint.
				mover.waypoints = new[] { Point("start", 100 * k, 0, i), Point("end", 100 * k, 50, i) };
				mover.transform.parent = scene.transform;
				cj[i] = mover.gameObject;
			}
			scene.SetActive(false);
			Set(picker, "m_cj" + k, cj);
			Set(picker, "m_W_" + k, Point("W" + k, k, k, k));
			Set(picker, "m_R" + k, new GameObject("R" + k));
			// The skybox materials are m_mang for the first scene and m_mang_1 through m_mang_4
			// for the others.
			Set(picker, k == 1 ? "m_mang" : "m_mang_" + (k - 1), new Material());
		}
		return picker;
	}

	static BoxCollider Planet(string name, float x, float z)
	{
		BoxCollider planet = Add<BoxCollider>(name);
		planet.transform.position = new Vector3(x, 0, z);
		return planet;
	}

	[Theory]
	[InlineData("DiQiu", 1, 5, false)]
	[InlineData("TianWangXing", 2, 5, false)]
	[InlineData("HuoXing", 3, 5, false)]
	[InlineData("JinXing", 4, 5, false)]
	[InlineData("ShuiXing", 5, 3, true)]
	public void GazeAtAPlanetFillsItsSliderThenLoadsItsScene(string name, int k, float delay, bool fog)
	{
		// Each planet collider sits 20 units straight ahead of the eye; k picks the slider, scene
		// and skybox, delay is the seconds from the slider filling to the scene switch, and fog is
		// true only for ShuiXing.
		XiangJiGenShun picker = Hub();
		Planet(name, 0, 20);
		UISlider slider = picker.UI_JIndu[k - 1].GetComponent<UISlider>();
		Host.Run(1);
		// The slider fills at 0.4 per second, so it reads 0.4 after 1 s, and Until gives it at
		// most 1.6 s more to set m_blo.
		Assert.Equal(0.4f, slider.value, 3);
		Until(() => XiangJiGenShun.m_blo, 1.6f);

		Assert.Same(Get(picker, k == 1 ? "m_mang" : "m_mang_" + (k - 1)), RenderSettings.skybox);
		Assert.Equal(fog, RenderSettings.fog);
		Assert.NotEqual(0, RenderSettings.ambientLight.a);
		// The chosen planet's R object is moved to its W point, which Hub placed at (k, k, k).
		Near(new Vector3(k, k, k), ((GameObject)Get(picker, "m_R" + k)).transform.position);
		Assert.True(picker.m_game.activeSelf && picker.progressBar.gameObject.activeSelf);
		Assert.False(slider.gameObject.activeSelf);
		// Just before the switch the hub is still active and the bar reads min(1, (delay − 0.1) ×
		// 0.4): for delay 5 that is min(1, 1.96) = 1, for delay 3 min(1, 1.16) = 1.
		Host.Run(delay - 0.1f);
		Assert.True(picker.m_ZhuChangJing.activeSelf);
		Assert.Equal(System.Math.Min(1, (delay - 0.1f) * 0.4f), picker.progressBar.value, 3);
		// The switch frame hides the hub, loading screen, UI and bar, shows the planet's scene,
		// returns its movers to their start points and disables the picker.
		Host.Frame(0.1f);
		Assert.False(picker.m_ZhuChangJing.activeSelf || picker.m_game.activeSelf || picker.m_UI.activeSelf || picker.progressBar.gameObject.activeSelf);
		Assert.True(((GameObject)Get(picker, k == 1 ? "m_Changjing1" : "m_ChangJing" + k)).activeSelf);
		foreach (GameObject mover in (GameObject[])Get(picker, "m_cj" + k))
			Near(mover.GetComponent<hoMove>().waypoints[0].position, mover.transform.position);
		Assert.False(picker.enabled);
	}

	[Fact]
	public void LookingAwayClearsTheSliderAndGazeWaitsWhileLoading()
	{
		XiangJiGenShun picker = Hub();
		// HuoXing ahead uses the third slider; Sky at x 20 lies on the eye's line once it is
		// turned 90 degrees about y.
		Planet("HuoXing", 0, 20);
		Planet("Sky", 20, 0);
		UISlider slider = picker.UI_JIndu[2].GetComponent<UISlider>();
		Host.Run(2);
		picker.m_xiangji[0].transform.eulerAngles = new Vector3(0, 90, 0);
		Host.Frame(0.1f);
		// Looking at another collider drops the slider to 0 and hides it.
		Assert.Equal(0, slider.value);
		Assert.False(slider.gameObject.activeSelf);

		// With m_blo set and Start run again, gaze is ignored for about 1.5 s: at 1.4 s the slider
		// is still 0, by 1.6 s it is filling.
		XiangJiGenShun.m_blo = true;
		picker.Start();
		picker.m_xiangji[0].transform.eulerAngles = Vector3.zero;
		Host.Run(1.4f);
		Assert.Equal(0, slider.value);
		Host.Run(0.2f);
		Assert.True(slider.value > 0);
	}

	[Fact]
	public void FanHuiTakesThePlayerBackToTheHubAndRestartsThePicker()
	{
		XiangJiGenShun picker = Hub();
		// This is the state after a planet scene has loaded: picker off, m_blo set, hub hidden,
		// scene 3 shown and the bar part full.
		picker.enabled = false;
		XiangJiGenShun.m_blo = true;
		picker.m_ZhuChangJing.SetActive(false);
		picker.m_ChangJing3.SetActive(true);
		picker.progressBar.value = 0.7f;
		FanHui back = Add<FanHui>("player");
		back.transform.parent = picker.m_ChangJing3.transform;
		back.m_Gamex = new GameObject("loading screen");
		back.m_Gamex.SetActive(false);
		back.m_ZhuChangJing = picker.m_ZhuChangJing;
		back.m_DangQianChangJing = picker.m_ChangJing3;
		back.m_ZhuXiangJi = picker.gameObject;
		// The second slider is set to 0.5 so the return can be seen to reset it.
		picker.UI_JIndu[1].GetComponent<UISlider>().value = 0.5f;
		Host.Frame(0.1f);

		// The Cylinder trigger shows the loading screen and resets the bar at once; the hub
		// returns 2.8 s later, and the picker one frame after that, with the UI shown and the bar
		// and scene 3 hidden.
		Enter(back, "Cylinder");
		Assert.True(back.m_Gamex.activeSelf);
		Assert.Equal(0, picker.progressBar.value);
		Host.Run(2.7f);
		Assert.False(picker.m_ZhuChangJing.activeSelf);
		Host.Frame(0.1f);
		Assert.False(back.m_Gamex.activeSelf);
		Assert.True(picker.m_ZhuChangJing.activeSelf);
		Assert.False(picker.enabled);
		Host.Frame(0.1f);
		Assert.True(picker.enabled && picker.m_UI.activeSelf);
		Assert.False(picker.progressBar.gameObject.activeSelf || picker.m_ChangJing3.activeSelf);
		Assert.Equal(0, picker.UI_JIndu[1].GetComponent<UISlider>().value);
		// The restarted picker keeps m_blo set for 1.4 s and clears it on the next frame, the same
		// wait as in the previous test.
		Host.Run(1.4f);
		Assert.True(XiangJiGenShun.m_blo);
		Host.Frame(0.1f);
		Assert.False(XiangJiGenShun.m_blo);
	}

	static string Bundle()
	{
		string path = Path.GetTempFileName();
		// Three chunks plus one byte, so a download reports progress after each of three frames
		// and completes on the fourth.
		File.WriteAllBytes(path, new byte[3 * WWW.ChunkSize + 1]);
		return path;
	}

	[Fact]
	public void TestWxDownloadsTheNativeAppsBundleAndLoadsTheScene()
	{
		Test_wx loader = Add<Test_wx>("loader");
		loader.progressBar = Add<UISlider>("bar");
		Host.Frame(0.1f);
		// A null address must neither start a download nor load a level.
		loader.SendMessage("messgae", null);
		Host.Run(1);
		Assert.Null(Application.loadedLevelName);

		string url = new System.Uri(Bundle()).AbsoluteUri;
		loader.SendMessage("messgae", url);
		for (int chunk = 1; chunk <= 3; chunk++)
		{
			Host.Frame(0.1f);
			// Progress is bytes read over the file size: after chunk 2 it is 2C / (3C + 1), just
			// under 2/3.
			Assert.Equal(chunk * WWW.ChunkSize / (3f * WWW.ChunkSize + 1), loader.progressBar.value, 4);
		}
		Assert.Null(Application.loadedLevelName);
		Host.Frame(0.1f);
		Assert.Equal("dakaiyanjie", Application.loadedLevelName);
		// The finished bundle is cached as version 1 under its file URL.
		Assert.True(Caching.IsVersionCached(url, 1));
	}

	[Fact]
	public void SendUrlSwitchesTheButtonsOffAndLoadsItsScene()
	{
		LoadTest_wx loader = Add<LoadTest_wx>("loader");
		loader.progressBar = Add<UISlider>("bar");
		BoxCollider[] buttons = new BoxCollider[12];
		for (int i = 0; i < 12; i++)
			buttons[i] = Add<BoxCollider>("Button" + i);
		// SendURL sits on one of twelve Button colliders, and a click is expected to disable all
		// twelve.
		SendURL button = buttons[3].gameObject.AddComponent<SendURL>();
		button.Recived = loader;
		button.CESHIURL = "mars";
		button.myURL = "scene?" + Bundle();
		Host.Frame(0.1f);

		button.SendMessage("OnClick");
		Assert.Equal("mars", loader.CJname);
		Assert.All(buttons, b => Assert.False(b.enabled));
		Host.Frame(0.1f);
		// One frame in, the bar reads about one third, one chunk of the bundle; 0.3 s later the
		// level named by CESHIURL is loaded.
		Assert.Equal(1 / 3f, loader.progressBar.value, 2);
		Host.Run(0.3f);
		Assert.Equal("mars", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeOrHomeQuitsAndTestLogsTheNativeAppsString()
	{
		foreach (System.Type type in new[] { typeof(Test), typeof(Test_wx), typeof(LoadTest_wx) })
			foreach (KeyCode key in new[] { KeyCode.Escape, KeyCode.Home })
			{
				// Host.Reset is repeated for every type and key, since the constructor resets only
				// once per test; half a second with no key pressed must not quit.
				Host.Reset();
				Add(new GameObject("script"), type);
				Host.Run(0.5f);
				Assert.False(Application.hasQuit);
				Host.Press(key);
				Host.Frame(0.1f);
				Assert.True(Application.hasQuit, type + " on " + key);
			}
		Test logger = Add<Test>("logger");
		// Test also writes the string it is sent to the console.
		Assert.Contains("hello", Output(() => logger.SendMessage("messgae", "hello")));
	}

	[Fact]
	public void ExitButtonsClearTheCacheAndGoBackTo1111AndTheIosApp()
	{
		tuichu exit = Add<tuichu>("exit");
		appquit_wx quit = Add<appquit_wx>("quit");
		// tuichu runs first because hasQuit is not cleared between iterations: it must leave
		// hasQuit false, and appquit_wx must then set it.
		foreach (MonoBehaviour button in new MonoBehaviour[] { exit, quit })
		{
			string bundle = Bundle();
			WWW download = WWW.LoadFromCacheOrDownload(bundle, 1);
			// The bundle is downloaded into the cache first, so the click's clearing of it can be
			// seen.
			Until(() => download.isDone, 1);
			Assert.True(Caching.IsVersionCached(bundle, 1));
			button.SendMessage("OnClick");
			Assert.False(Caching.IsVersionCached(bundle, 1));
			Assert.Equal("1111", Application.loadedLevelName);
			Assert.Equal(button == quit, Application.hasQuit);
		}
	}
}
