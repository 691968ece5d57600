// Jobs 11 to 14: tips, rollovers and information, the board's controls, the ambient visuals, and the rules they rest on.
using Example;
using UnityEngine;
using Xunit;

/// <summary>
/// Runs the board scene through Host clicks, hovers and timed runs, and checks the tips, rollovers,
/// information panels, board controls, time scale and ambient visuals. Each test starts its own
/// board, either through Board or through Host.StartBoard. Several tests end by asserting that
/// EngineHost recorded no exceptions.
/// </summary>
public class InterfaceTests
{
	/// <summary>
	/// activeInHierarchy is false when the object or any of its parents is inactive, so a child of
	/// a closed panel counts as hidden.
	/// </summary>
	static bool Shown(string name) { return Host.Find(name).activeInHierarchy; }
	static T Get<T>(string name) where T : Component { return Host.Find(name).GetComponent<T>(); }
	/// <summary>
	/// Returns the first Case on the slot or under it; later casts to HumidZone or WaterCase rely
	/// on the slot holding that kind of case.
	/// </summary>
	static Case CaseAt(string slot) { return Host.Find(slot).GetComponentInChildren<Case>(); }

	/// <summary>
	/// Clears PlayerPrefs first so no stored progress or seen-tip state leaks in from an earlier
	/// test, then runs 1.5 s so the board has started and the tips menu has opened before the
	/// caller reads it.
	/// </summary>
	static TipsManager Board(int mission)
	{
		PlayerPrefs.DeleteAll();
		Host.StartBoard(mission);
		Host.Run(1.5f);
		return Host.Find<TipsManager>();
	}

	/// <summary>
	/// Expects the construction menu to be open already, since the callers click ConstructionButton
	/// around it. The UpdateRank check makes a refused build fail here rather than in a later
	/// assertion.
	/// </summary>
	static void Build(int rank, string slot)
	{
		Assert.True(Host.Click("Miniature" + rank));
		Assert.True(Host.Hover(Host.Find(slot), true));
		Assert.True(Host.Click(slot));
		Assert.Equal(rank, CaseAt(slot).UpdateRank);
	}

	[Fact]
	public void TipsShowFlashOnceAndSkipLockedOnes()
	{
		// On mission 1 the tips menu opens on its own at board start, on tip 0.
		TipsManager tips = Board(1);
		Assert.True(Shown("TipsMenu"));
		Assert.Equal(ValueBase.TipsList[0].Title, tips.TitleLabel.text);
		Assert.NotEqual(Color.white, tips.BackgroundTip.color);   // not seen yet: it flashes
		// After 2.5 s more the flash is over and the background is back to white.
		Host.Run(2.5f);
		Assert.Equal(Color.white, tips.BackgroundTip.color);

		Host.Click("TipsNextButton");
		Assert.Equal(ValueBase.TipsList[1].Text, tips.TextLabel.text);
		Host.Click("TipsPreviousButton");
		// From index 1, the first Previous goes to 0 and the second wraps to 5, the highest open
		// index, not to the end of TipsList.
		Host.Click("TipsPreviousButton");   // mission 1 opens tips 0 to 5 only
		Assert.Equal(5, tips.CurrentTipsIndex);
		// Next from 5 wraps forward to 0, the other end of the open range.
		Host.Click("TipsNextButton");
		Assert.Equal(0, tips.CurrentTipsIndex);
		Assert.True(Host.Click("TipsCloseButton"));
		Assert.False(Shown("TipsMenu"));
		Assert.True(Host.Click("TipsButton"));   // seen twice: no flash
		Assert.Equal(ValueBase.TipsList[0].Title, tips.TitleLabel.text);
		Assert.Equal(Color.white, tips.BackgroundTip.color);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void NextAndPreviousTipWrapAtBothEnds()
	{
		TipsManager tips = Board(9);   // every tip open, the first shown is 16
		int last = ValueBase.TipsList.Length - 1;
		// A single Next from the first tip shown must land on the last index, and the later clicks
		// check the wrap both ways from there.
		Host.Click("TipsNextButton");
		Assert.Equal(last, tips.CurrentTipsIndex);
		Host.Click("TipsNextButton");
		Assert.Equal(0, tips.CurrentTipsIndex);
		Host.Click("TipsPreviousButton");
		Assert.Equal(last, tips.CurrentTipsIndex);
	}

	[Fact]
	public void RolloversShowFiguresAndInformationPausesAndIsRead()
	{
		Board(4);
		GUIManager gui = Host.Find<GUIManager>();
		RolloverManager ro = gui.RolloverManagerCaseScript;
		LearningManager learning = Host.Find<LearningManager>();
		// Closes the tips menu so that the later clicks and hovers reach the board.
		Host.Click("TipsCloseButton");

		Assert.True(Host.Hover(Host.Find("Slot1_0"), true));
		// Each hover is followed by a 0.6 s run before the rollover panels are read.
		Host.Run(0.6f);
		Assert.True(gui.RolloverPanel.activeSelf && ro.CaseRolloverPanel.activeSelf);
		Assert.Equal("AGRICULTURE", ro.CaseNameLabel.text);
		// The label must equal TotalEconomy.ToString() exactly, so the comparison checks its
		// formatting as well as its value.
		Assert.Equal(CaseAt("Slot1_0").TotalEconomy.ToString(), ro.CaseEconomyLabel.text);
		Host.Hover(Host.Find("Slot1_0"), false);
		// Leaving the slot hides RolloverPanel at once, with no run in between.
		Assert.False(gui.RolloverPanel.activeSelf);

		Host.Click("ConstructionButton");
		Build(7, "Slot3_1");
		Host.Click("ConstructionButton");
		// The cast holds only because a rank 7 build produces a HumidZone.
		HumidZone pond = (HumidZone)CaseAt("Slot3_1");
		Host.Hover(Host.Find("Slot3_1"), true);
		Host.Run(0.6f);
		Assert.True(ro.HumidZoneRolloverPanel.activeSelf);
		Assert.Equal(HumidZone.EtatList[0], ro.EtatValueLabel.text);
		string stock = ro.HumidZoneWaterQuantityStockedLabel.text;
		// The stock is lowered while the slot stays hovered, so the new label shows that the
		// rollover re-reads the case on its own and not only when the slot is entered.
		pond.CurrentWaterQuantityStocked -= 30;
		Host.Run(2.1f);   // the rollover refreshes every 2 s
		Assert.NotEqual(stock, ro.HumidZoneWaterQuantityStockedLabel.text);
		Host.Hover(Host.Find("Slot3_1"), false);
		// Slot2_2 holds a WaterCase, as the cast below requires, so the water panel is the one
		// shown.
		Host.Hover(Host.Find("Slot2_2"), true);
		Host.Run(0.6f);
		Assert.True(ro.WaterRolloverPanel.activeSelf);
		Assert.Equal(((WaterCase)CaseAt("Slot2_2")).CurrentFlow.ToString(), ro.WaterFlowLabel.text);
		Host.Hover(Host.Find("Slot2_2"), false);

		Host.Click("Slot1_0");
		Host.Hover(Host.Find("UpgradeButton0"), true);
		// The expected upgrade is taken from CaseStatisticsList[2], so this holds only while the
		// agriculture case in Slot1_0 uses that entry.
		UpgradeModifications upgrade = ValueBase.CaseStatisticsList[2].AvailableUpgrade[0];
		Assert.Equal(upgrade.UpgradeName.ToUpper(), Get<RolloverManager>("UpgradeButton0").UpgradeNameLabel.text);
		// Opening the information pauses the game (time scale 0) and marks Explication[9] as read;
		// closing it brings the time scale back to 1.
		Assert.True(Host.Click("UpgradeInfo0"));
		Assert.True(Shown("InformationMenu"));
		Assert.Equal(upgrade.UpgradeName, gui.InformationTitleLabel.text);
		Assert.Equal(upgrade.InformationsSup, gui.InformationLabel.text);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(learning.Explication[9]);
		Host.Click("InformationCloseButton");
		Assert.Equal(1f, Time.timeScale);
		Host.Hover(Host.Find("UpgradeButton0"), false);
		Host.Click("UpgradeCloseButton");

		Host.Click("ConstructionButton");
		Host.Hover(Host.Find("Miniature2"), true);
		Assert.True(Shown("MiniatureRollover2"));
		Assert.True(Host.Click("MiniatureInfo2"));
		// Information opened from a miniature marks a different entry, Explication[2].
		Assert.True(learning.Explication[2]);
		Host.Click("InformationCloseButton");
		Host.Hover(Host.Find("Miniature2"), false);
		Host.Click("ConstructionButton");

		Host.Click("SpeedTimeButton");
		Host.Run(1.5f);   // action points for the transports' 200
		// TownButton opens the general upgrades, whose third button is compared with
		// UpgradeProductionList[3].
		Host.Click("TownButton");
		Assert.True(Host.Hover(Host.Find("GeneralUpgradeButton3"), true));
		Assert.Equal(ValueBase.UpgradeProductionList[3].UpgradeName.ToUpper(), Get<RolloverManager>("GeneralUpgradeButton3").UpgradeNameLabel.text);
		Assert.True(Host.Click("GeneralUpgradeInfo3"));
		Assert.Equal(0f, Time.timeScale);
		Assert.True(learning.Explication[21]);
		Host.Click("InformationCloseButton");
		// Closing restores 10, the time scale in force when the information opened, and not 1.
		Assert.Equal(10f, Time.timeScale);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void WetlandStatesTakeTheirColours()
	{
		Board(1);
		// Stops the flow manager so that no cycle changes the stock between setting it and reading
		// the label.
		Host.Find<FlowManager>().Stop();
		RolloverManager ro = Host.Find<GUIManager>().RolloverManagerCaseScript;
		HumidZone pond = (HumidZone)CaseAt("Slot5_1");
		Color green = new Color(0.2901961f, 0.7882353f, 0.1372549f, 1), orange = new Color(0.9019608f, 0.7411765f, 0.05098039f, 1), red = new Color(0.9921569f, 0.003921569f, 0.003921569f, 1);
		pond.Connection();   // the stock at the start of the cycle
		float start = pond.CurrentWaterQuantityStocked;
		// Entry i of stocks must give EtatList[i] and colours[i]: the start stock gives green,
		// start plus or minus 10 give orange, and the maximum or 0 give red.
		float[] stocks = { start, start + 10, start - 10, pond.TotalMaxWaterQuantityStocked, 0 };
		Color[] colours = { green, orange, orange, red, red };
		for (int i = 0; i < stocks.Length; i++)
		{
			pond.CurrentWaterQuantityStocked = stocks[i];
			// Each value is pushed through pond.UpdateGUI and then read by the rollover's
			// GetCaseValues, in that order.
			pond.UpdateGUI();
			ro.GetCaseValues(pond);
			Assert.Equal(HumidZone.EtatList[i], ro.EtatValueLabel.text);
			Assert.Equal(colours[i], ro.EtatValueLabel.color);
		}
		// Once disconnected, the pond shows EtatList[5] in red whatever its stock.
		pond.Deconnection();
		ro.GetCaseValues(pond);
		Assert.Equal(HumidZone.EtatList[5], ro.EtatValueLabel.text);
		Assert.Equal(red, ro.EtatValueLabel.color);
	}

	[Fact]
	public void BoardControlsPauseConfirmAndChangeTheCursor()
	{
		Board(1);
		GUIManager gui = Host.Find<GUIManager>();
		Host.Click("TipsCloseButton");
		Assert.True(Host.Click("ObjectifsButton"));
		Assert.True(Shown("ObjectifsMenu"));
		// Opening the objectives pauses the board; closing them gives back 1.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Host.Click("ObjectifsCloseButton"));
		Assert.Equal(1f, Time.timeScale);

		// SpeedTimeButton toggles between 10 and 1, and its activated flag follows it.
		Assert.True(Host.Click("SpeedTimeButton"));
		Assert.Equal(10f, Time.timeScale);
		Assert.True(Get<UIImageButton2>("SpeedTimeButton").activated);
		Host.Click("SpeedTimeButton");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Get<UIImageButton2>("SpeedTimeButton").activated);

		// Each triple holds a button, the confirmation sub-panel it opens and that panel's No
		// button; No must close both the shared ConfirmationMenu and the sub-panel.
		foreach (string[] c in new[] { new[] { "MainMenuButton", "ConfirmationMenuPrincipal", "MainMenuNoButton" }, new[] { "RestartMissionButton", "ConfirmationRecommencer", "RestartNoButton" } })
		{
			Assert.True(Host.Click(c[0]));
			Assert.True(Shown(c[1]));
			Assert.True(Host.Click(c[2]));
			Assert.False(Shown("ConfirmationMenu") || Host.Find(c[1]).activeSelf);
		}
		// The spectator confirmation is opened by a direct call; its No button also closes
		// ConfirmationMenu.
		gui.OpenConfirmationSpectateur();
		Assert.True(Shown("ConfirmationSpectateur"));
		Assert.True(Host.Click("SpectatorNoButton"));
		Assert.False(Shown("ConfirmationMenu"));

		Assert.Same(gui.CursorNormal, EngineHost.CursorTexture);
		Host.Click("ConstructionButton");
		// Selecting a miniature switches to the construction cursor, and closing the construction
		// menu brings back the normal one.
		Host.Click("Miniature2");
		Assert.Same(gui.CursorConstruction, EngineHost.CursorTexture);
		Build(2, "Slot3_1");
		Host.Click("ConstructionButton");
		Assert.Same(gui.CursorNormal, EngineHost.CursorTexture);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void MenusAndInformationRestoreTheTimeScaleTheyFound()
	{
		Board(1);
		Host.Click("TipsCloseButton");
		GUIManager gui = Host.Find<GUIManager>();
		Host.Click("SpeedTimeButton");
		gui.ShowTips(2);   // a tip by index, before any menu has recorded the time scale
		// ShowTips leaves the x10 speed as it was.
		Assert.Equal(10f, Time.timeScale);
		Host.Click("TipsCloseButton");
		Host.Click("SpeedTimeButton");
		gui.ShowInformations("text");   // the information that does not pause
		Host.Click("InformationCloseButton");
		// The speed was set back to 1 before the information opened, and closing it keeps 1.
		Assert.Equal(1f, Time.timeScale);
		Host.Click("ObjectifsButton");
		Host.Click("OptionsButton");   // objectives, then options
		Assert.False(Shown("ObjectifsMenu"));
		// Options opened over the objectives hide the objectives and keep the pause.
		Assert.Equal(0f, Time.timeScale);
		Host.Click("SaveButton");
		// Save gives back 1, the scale from before the objectives, not the 0 they set.
		Assert.Equal(1f, Time.timeScale);

		Host.Click("SpeedTimeButton");
		Host.Click("TipsButton");   // tips do not pause
		Assert.Equal(10f, Time.timeScale);
		Host.Click("TipsCloseButton");
		Host.Click("OptionsButton");
		Host.Click("OptionsButton");   // twice
		Host.Click("AvoidButton");
		// After two OptionsButton clicks and then Avoid the scale is still 10, so the repeated
		// click leaves no pause behind.
		Assert.Equal(10f, Time.timeScale);
		Host.Click("OptionsButton");
		Host.Click("ObjectifsButton");
		// With the options open, the objectives still pause, and closing them returns to 10.
		Assert.Equal(0f, Time.timeScale);
		Host.Click("ObjectifsCloseButton");
		Assert.Equal(10f, Time.timeScale);
		Host.Click("ObjectifsButton");
		Host.Click("ConstructionButton");
		// Opening the construction menu while the objectives are open lifts the pause back to 10.
		Assert.Equal(10f, Time.timeScale);
		Host.Hover(Host.Find("Miniature2"), true);
		Host.Click("MiniatureInfo2");
		Assert.Equal(0f, Time.timeScale);
		Host.Click("InformationCloseButton");
		Assert.Equal(10f, Time.timeScale);
		Host.Click("MiniatureInfo2");
		Host.Click("OptionsButton");   // information, then options
		Host.Click("AvoidButton");
		// Information, then options: after Avoid and closing the information, the scale is back at
		// 10.
		Host.Click("InformationCloseButton");
		Assert.Equal(10f, Time.timeScale);
		Host.Click("OptionsButton");   // options, then information
		Host.Click("MiniatureInfo2");
		Host.Click("AvoidButton");
		Host.Click("InformationCloseButton");
		// The reverse order, options and then information, also ends at 10.
		Assert.Equal(10f, Time.timeScale);
	}

	[Fact]
	public void AmbientVisualsFollowTheBoard()
	{
		Board(1);
		CityVisualManager city = Host.Find<CityVisualManager>();
		// Records each city block's visual index before building, to find which ones grow.
		int[] before = System.Array.ConvertAll(city.VisualManagerCityList, b => b.CurrentVisualIndex);
		Host.Click("TipsCloseButton");
		Host.Click("ConstructionButton");
		foreach (string slot in new[] { "Slot3_1", "Slot3_3", "Slot2_3", "Slot2_4" }) Build(2, slot);
		Host.Click("ConstructionButton");
		Host.Click("SpeedTimeButton");
		Host.Run(1.5f);
		Assert.True(Host.Find<TotalManager>().population >= 1);   // the town grows a size: two small blocks grow
		int grown = 0;
		// Only the first nine blocks are compared: exactly two of them must have changed, each to
		// index 2 or 3.
		for (int i = 0; i < 9; i++)
			if (city.VisualManagerCityList[i].CurrentVisualIndex != before[i]) { grown++; Assert.InRange(city.VisualManagerCityList[i].CurrentVisualIndex, 2, 3); }
		Assert.Equal(2, grown);

		// Board clears PlayerPrefs again and starts mission 4 on top of the first board.
		Board(4);
		TotalManager tm = Host.Find<TotalManager>();
		PlaneManager planes = Host.Find<PlaneManager>();
		Host.Click("TipsCloseButton");
		Host.Click("SpeedTimeButton");
		Host.Run(0.5f);
		Host.Click("ConstructionButton");
		Build(5, "Slot3_1");   // a third airport
		Host.Click("ConstructionButton");
		// The car's position is recorded so that the later check can show that it moved during the
		// run.
		Vector3 car = Host.Find("Car").transform.position;
		Host.Run(13.5f);   // the flow falls from 100 to 10 after 120 s
		// Three active planes match the three airports now on the board.
		Assert.Equal(3, System.Array.FindAll(planes.PlaneList, p => p.activeSelf).Length);
		Assert.NotEqual(car, Host.Find("Car").transform.position);

		CityWaterManager water = Host.Find<CityWaterManager>();
		Assert.True(tm.FinalFlow < tm.WantedFlow);
		// The plane's height is Mathf.Lerp(MinLevel, MaxLevel, FinalFlow / TotalMaxFlowSupported);
		// with levels 0 and 2 and half the supported flow, it sits at 1.
		Assert.Equal(Mathf.Lerp(water.MinLevel, water.MaxLevel, tm.FinalFlow / tm.TotalMaxFlowSupported), water.WaterPlane.transform.localPosition.y, 3);
		Assert.True(Shown("SecheresseIcone"));
		// The indicator's x is FinalFlow * 170 / 360; a FinalFlow of 36 puts it at 17.
		Assert.Equal(tm.FinalFlow * 170 / 360, tm.GUIManagerScript.FlowIndicator.localPosition.x, 2);
		Transform env = Host.Find("EnvironmentCorner").transform, eco = Host.Find("EconomyCorner").transform, soc = Host.Find("SocialCorner").transform;
		Vector3 weighted = (env.position * tm.EnvironmentScore + eco.position * tm.EconomyScore + soc.position * tm.SocialScore) / (tm.EnvironmentScore + tm.EconomyScore + tm.SocialScore);
		Assert.True(Vector3.Distance(weighted, Host.Find("TrianglePoint").transform.position) < 0.01f);   // scores' barycentre (the best is 100)

		// the last river case: its downstream edge (the town's side) meets the town's water halfway
		Vector3[] v = tm.LineManagerList[7].WaterCaseScript.GetComponent<CaseWaterManager>().WaterPlaneParent.GetComponent<MeshFilter>().mesh.vertices;
		// Vertices with z above 0 must sit at half the town water plane's world height, and all
		// the others at 0.
		foreach (Vector3 p in v) Assert.Equal(p.z > 0 ? water.WaterPlane.transform.position.y / 2 : 0f, p.y, 3);

		Host.Find<UIScrollBar>().scrollValue = 1f;
		// A scroll value of 1 puts the main camera exactly at the scrollbar's cameraMax.
		Assert.Equal(Get<ScrollbarScript>("ScrollBar").cameraMax, Camera.mainCamera.transform.position);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void TownWaterBlocksAndTriangleRules()
	{
		Board(1);
		// With the flow manager stopped, only the explicit UpdateWaterLevel calls move the plane.
		Host.Find<FlowManager>().Stop();
		TotalManager tm = Host.Find<TotalManager>();
		CityWaterManager water = Host.Find<CityWaterManager>();
		foreach (float share in new[] { 0f, 0.5f, 2f })   // beyond the supported flow the plane stays at its highest
		{
			water.UpdateWaterLevel(tm.TotalMaxFlowSupported * share);
			Host.Run(0.5f);
			// Mathf.Lerp clamps its last argument to 0..1, so a share of 2 expects the same height
			// as a share of 1.
			Assert.Equal(Mathf.Lerp(water.MinLevel, water.MaxLevel, share), water.WaterPlane.transform.localPosition.y, 3);
		}
		tm.FinalQuality = 50;
		water.UpdateWaterLevel(0);
		Host.Run(1.1f);
		// With quality 50 and no flow, after 1.1 s every colour channel of the quality plane is
		// 10/255.
		Assert.Equal(new Color(10f / 255, 10f / 255, 10f / 255, 1), water.QualityPlan.GetComponent<Renderer>().material.color);

		CityVisualManager city = Host.Find<CityVisualManager>();
		city.SetCity(0);   // blocks 1 and 6 at 1, the others 0 or 1
		// Sizes 1 to 4 are applied in turn; afterwards each block shows exactly one of its six
		// visuals, the one at its index, and three blocks are at 4 or 5.
		for (int size = 1; size <= 4; size++) city.SetCity(size);
		int[] count = new int[6];
		foreach (VisualManager b in city.VisualManagerCityList)
		{
			count[b.CurrentVisualIndex]++;
			for (int v = 0; v < 6; v++) Assert.Equal(v == b.CurrentVisualIndex, b.VisualList[v].activeSelf);
		}
		Assert.Equal(3, count[4] + count[5]);
		city.SetCity(7);
		// Size 7 raises blocks 1 and 6 to index 3.
		Assert.Equal(3, city.VisualManagerCityList[1].CurrentVisualIndex);
		Assert.Equal(3, city.VisualManagerCityList[6].CurrentVisualIndex);

		Barycentre bary = Host.Find<Barycentre>();
		bary.eco = 40; bary.env = 20; bary.soc = 0;
		bary.getM();
		// With eco 40, env 20 and soc 0, the three weights are 1, 0.5 and 0, and result is their
		// sum, 1.5.
		Assert.Equal(new[] { 1f, 0.5f, 0f, 1.5f }, new[] { bary.Meco, bary.Menv, bary.Msoc, bary.result });
		bary.eco = 0; bary.env = 0;
		bary.getM();
		Assert.Equal(3f, bary.result);   // no scores: the marker stays at the centre
		Host.Run(0.05f);
		// After a short run the marker sits on Mycenter.
		Assert.True(Vector3.Distance(bary.Mycenter, bary.transform.position) < 0.001f);
	}
}
