// Jobs 6 to 8: building a case, upgrading a case, the general upgrades; and the rules they rest on.
using Example;
using UnityEngine;
using Xunit;

public class BuildTests
{
	/// <summary>
	/// Saved preferences are cleared first because the engine runtime is one static state shared by
	/// every test; a second of play runs before the manager is looked up.
	/// </summary>
	static TotalManager Board(int mission)
	{
		PlayerPrefs.DeleteAll();
		Host.StartBoard(mission);
		Host.Run(1f);
		return Host.Find<TotalManager>();
	}

	/// <summary>
	/// Slots are named Slot&lt;line&gt;_&lt;pos&gt;, and the case is found among the slot's
	/// children.
	/// </summary>
	static Case At(int line, int pos) { return Host.Find("Slot" + line + "_" + pos).GetComponentInChildren<Case>(); }

	static UIImageButton2 Button(string name) { return Host.Find(name).GetComponent<UIImageButton2>(); }

	// The impossible sound since the last call.
	static bool Impossible()
	{
		AudioManager am = Host.Find<AudioManager>();
		bool played = am.AudioSourceGameplay.isPlaying && am.AudioSourceGameplay.clip == am.ConstructionImpossible;
		am.AudioSourceGameplay.Stop();
		return played;
	}

	// A miniature, then the slot as the mouse aims at it and clicks; gives the outline's colour while aimed.
	static Color Build(int rank, int line, int pos)
	{
		Host.Click("Miniature" + rank);
		GameObject slot = Host.Find("Slot" + line + "_" + pos);
		Assert.True(Host.Hover(slot, true));
		GameObject outline = slot.GetComponent<ContourTransforms>().ContourList[0];
		Assert.True(outline.activeSelf);
		Color colour = outline.GetComponent<Renderer>().material.color;
		Assert.True(Host.Click(slot));
		Host.Hover(slot, false);
		return colour;
	}

	[Fact]
	public void BuildingCasesOnTheBoard()
	{
		TotalManager tm = Board(1);
		Assert.True(Host.Click("ConstructionButton"));
		Assert.Equal(Color.green, Build(2, 0, 0));
		Assert.Equal(Color.green, Build(7, 0, 1));
		Assert.Equal(Color.green, Build(8, 0, 3));
		Host.Run(0.1f);
		Assert.Equal(new[] { 2, 7, 8 }, new[] { At(0, 0).UpdateRank, At(0, 1).UpdateRank, At(0, 3).UpdateRank });
		Assert.IsType<FloodPlain>(At(0, 3));
		Assert.Equal(20, tm.ActionPoint);   // 100 - 10 - 20 - 50, forests cost nothing to replace
		Assert.False(Impossible());
		Assert.True(tm.LearningManagerScript.PondsBuilt && tm.LearningManagerScript.FloodPlainBuilt);
		// the river can't be replaced: red outline, the impossible sound, nothing charged
		Assert.Equal(Color.red, Build(2, 0, 2));
		// Rank 9 is still there: the river case was not replaced.
		Assert.Equal(9, At(0, 2).UpdateRank);
		Assert.True(Impossible());
		Assert.Equal(20, tm.ActionPoint);
		// closing the menu hides the outline and turns the slots back to the upgrades
		Host.Click("ConstructionButton");
		Assert.False(Host.Find("ConstructionCaseMenu").activeSelf);
		Assert.True(Host.Click("Slot0_0"));
		Assert.True(Host.Find("EvolutionsMenu").activeSelf);
		// EngineHost.Exceptions must stay empty: an exception in any script during the test fails
		// it.
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void UpgradingACase()
	{
		TotalManager tm = Board(1);
		Transform camera = tm.ZHPCameraScript.transform;
		// Kept before the menu opens so the end of the test can check that the camera came back.
		Vector3 home = camera.position;
		Case forest = At(0, 0);
		Assert.True(Host.Click("Slot0_0"));
		Host.Run(1f);
		Assert.NotEqual(home, camera.position);
		int ap = tm.ActionPoint;
		Assert.True(Host.Click("UpgradeButton0"));   // protection: 15, environment +10, quality +5
		Assert.Equal(ap - 15, tm.ActionPoint);
		// Environment 60 is the 50 left after the removal below plus protection's 10.
		Assert.Equal(new[] { 60, 5, 15 }, new[] { forest.TotalEnvironment, forest.TotalWaterQualityChange, forest.TotalCost });
		Assert.True(Button("UpgradeButton0").activated);
		Assert.False(Host.Click("UpgradeButton1"));   // valorisation is barred by protection
		Assert.True(tm.LearningManagerScript.ProtectedZoneBuilt);
		Assert.True(Host.Click("UpgradeButton0"));   // removed for half its cost, rounded
		// Half of 15 is 7.5, charged as 8.
		Assert.Equal(ap - 15 - 8, tm.ActionPoint);
		Assert.Equal(50, forest.TotalEnvironment);
		// With protection gone, valorisation is allowed again.
		Assert.True(Host.Click("UpgradeButton1"));
		Assert.Equal(10, forest.TotalEconomy);
		// the river's panel shows each river opened in turn
		RolloverManager water = Host.Find<UpgradeMenuGUI>().WaterDescription;
		// The panel is filled again on each click, so the label must match the river just opened.
		foreach (int line in new[] { 1, 0, 3 })
		{
			Assert.True(Host.Click("Slot" + line + "_2"));
			Assert.True(water.WaterRolloverPanel.activeSelf);
			Assert.Equal(((WaterCase)At(line, 2)).CurrentFlow.ToString(), water.WaterFlowLabel.text);
		}
		Assert.True(Host.Click("UpgradeCloseButton"));
		// A second of play before the camera's position is compared with home.
		Host.Run(1f);
		Assert.False(Host.Find("EvolutionsMenu").activeSelf);
		Assert.Equal(home, camera.position);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void GeneralUpgradeFromTheTown()
	{
		TotalManager tm = Board(4);   // 10 000 inhabitants
		tm.ActionPoint = 1000;
		Assert.True(Host.Click("TownButton"));
		Assert.True(Host.Find("GestionCenterMenu").activeSelf);
		Assert.False(Host.Find("ConstructionCaseMenu").activeSelf);
		float supported = tm.TotalMaxFlowSupported, wanted = tm.WantedFlow;
		Assert.True(Host.Click("GeneralUpgradeButton1"));   // dikes: 600, supported flow +50, wanted water -40
		// 1000 - 600 = 400.
		Assert.Equal(400, tm.ActionPoint);
		Assert.True(tm.UpgradeProductionList[1] && Button("GeneralUpgradeButton1").activated);
		// Buying leaves the wanted flow alone until the next step.
		Assert.Equal(wanted, tm.WantedFlow);
		Host.Run(2.1f);   // the next step
		Assert.Equal(supported + 50, tm.TotalMaxFlowSupported);
		Assert.Equal(wanted - 40, tm.WantedFlow);
		Assert.False(Host.Click("GeneralUpgradeButton0"));   // 700 > what is left
		tm.population = 7;   // the last size: the wanted values stay, the dikes' -40 is not taken again
		Host.Run(4f);
		Assert.Equal(wanted - 40, tm.WantedFlow);
		// GUIManager's CloseMenu reaches the town menu
		Assert.True(Host.Click("OptionsButton"));
		Assert.False(Host.Find("GestionCenterMenu").activeSelf);
		Assert.False(tm.GestionCenterIsOpen);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void WhereACaseMayGo()
	{
		TotalManager tm = Board(1);
		LineManager line = tm.LineManagerList[0];
		Assert.False(line.CaseToCase(1, 2));
		Assert.False(line.CaseToCase(9, 7));
		Assert.False(line.CaseToCase(2, 2));
		Assert.True(line.CaseToCase(0, 6));
		// the nuclear plant only at positions 1 and 3; other cases anywhere
		Assert.False(line.CaseHere(Host.Find("Slot0_0"), 6));
		Assert.True(line.CaseHere(Host.Find("Slot0_1"), 6));
		Assert.True(line.CaseHere(Host.Find("Slot0_3"), 6));
		Assert.False(line.CaseHere(Host.Find("Slot0_4"), 6));
		Assert.True(line.CaseHere(Host.Find("Slot0_4"), 7));
	}

	[Fact]
	public void ReplacingChargesTheOldCasesShare()
	{
		TotalManager tm = Board(3);   // 50 000 inhabitants: every case is open
		LineManager line = tm.LineManagerList[0];
		tm.ActionPoint = 300;
		line.ChangeCase(0, At(0, 0).gameObject, 6);   // off the nuclear plant's positions
		Assert.True(Impossible());
		line.ChangeCase(0, At(0, 1).gameObject, 6);
		Host.Run(0.1f);
		// 300 - 200 for the nuclear plant leaves 100; the refused try before it charged nothing.
		Assert.Equal(100, tm.ActionPoint);
		Assert.Equal(6, At(0, 1).UpdateRank);
		// a tenth of the old TotalCost (200) beside the new case's cost
		line.ChangeCase(6, At(0, 1).gameObject, 2);
		Host.Run(0.1f);
		// A rank 2 case costs 10 and a tenth of 200 is 20: 100 - 10 - 20 = 70.
		Assert.Equal(100 - 10 - 20, tm.ActionPoint);
		// too few points for the new cost and the share: refused
		tm.ActionPoint = 20;
		// 20 pays a rank 7 case alone (20 in the first test), but not with the old case's share on
		// top.
		line.ChangeCase(2, At(0, 1).gameObject, 7);
		Assert.True(Impossible());
		Assert.Equal(2, At(0, 1).UpdateRank);
		Assert.Equal(20, tm.ActionPoint);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void UpgradeCaseBranches()
	{
		TotalManager tm = Board(1);
		Case farm = At(1, 1);   // agriculture: bio (5) bars intensive and buffer strips
		tm.ActionPoint = 4;
		farm.UpgradeCase(0);   // too dear
		Assert.Equal("000", Taken(farm));
		tm.ActionPoint = 20;
		farm.UpgradeCase(0);
		// 20 - 5: bio costs 5.
		Assert.Equal(15, tm.ActionPoint);
		// Economy is read less 30, so it stays at 30; the stock maximum reads -2 and TotalCost is
		// 15.
		Assert.Equal(new[] { 40, 0, 0, -2, 15 }, new[] { farm.TotalEnvironment, farm.TotalWaterQualityChange, farm.TotalEconomy - 30, (int)farm.TotalMaxWaterQuantityStocked, farm.TotalCost });
		// free upgrades: no cost, still barred by an incompatible one taken before in the list
		Case river = At(0, 2);
		Case other = At(3, 2);   // the mission gave it 0, 1 and 2 (protection)
		other.UpgradeCaseFree(new[] { 3 });
		// Upgrade 3 stays untaken: the protection the mission gave bars it.
		Assert.Equal("1110", Taken(other));
		Case freeFarm = At(1, 3);
		// Order counts: 1 goes in first and bars 0, while 2 is still taken.
		freeFarm.UpgradeCaseFree(new[] { 1, 0, 2 });
		Assert.Equal("011", Taken(freeFarm));
		// Still 15: free upgrades charge nothing.
		Assert.Equal(15, tm.ActionPoint);
		// A null list takes nothing and must not throw.
		river.UpgradeCaseFree(null);
		river.UpgradeCaseFree(new[] { 0 });
		Assert.Equal("1", Taken(river));
		Assert.Equal(20f, ((WaterCase)river).SupportedFlowBonus);
		Assert.True(freeFarm.LineManagerScript.VisuelManagerScriptList[3].UpgradeVisualList[1].activeSelf);
		Assert.Empty(EngineHost.Exceptions);
	}

	/// <summary>
	/// One character per upgrade in list order, 1 when taken: "011" means upgrades 1 and 2.
	/// </summary>
	static string Taken(Case c)
	{
		string s = "";
		foreach (bool b in c.upgradeList) s += b ? "1" : "0";
		return s;
	}

	[Fact]
	public void AvailabilityGreysButtons()
	{
		TotalManager tm = Board(1);   // 500 inhabitants
		tm.ActionPoint = 15;
		Host.Click("ConstructionButton");
		Host.Run(1.1f);
		foreach (int r in new[] { 3, 4, 5, 6 }) Assert.Equal("popIcone", Host.Find("ConstructionImpossible" + r).GetComponent<UISprite>().spriteName);
		// Ranks 7 and 8 cost 20 and 50 (see the first test), more than the 15 points.
		foreach (int r in new[] { 7, 8 }) Assert.Equal("liasse", Host.Find("ConstructionImpossible" + r).GetComponent<UISprite>().spriteName);
		foreach (int r in new[] { 3, 7 }) Assert.False(Host.Click("Miniature" + r));
		// Rank 2 costs 10, within the 15.
		Assert.True(Host.Click("Miniature2"));
		Assert.True(Button("Miniature2").activated);
		Host.Click("ConstructionButton");
		// case upgrades: by cost, by an incompatible one taken, by population
		UpgradeModifications bio = ValueBase.CaseStatisticsList[2].AvailableUpgrade[0];
		// bio's DisponibleAtPop lives in the shared ValueBase data; the finally puts it back to 0
		// so a failure here can't leak into other tests.
		try
		{
			bio.DisponibleAtPop = 1;
			tm.ActionPoint = 100;
			At(3, 0).UpgradeCase(1);   // intensive
			tm.ActionPoint = 5;
			Host.Click("Slot3_0");
			// Barred by intensive, taken just above, though 5 points would pay for it.
			Assert.True(Button("UpgradeButton0").disactivated);
			Assert.True(Button("UpgradeButton1").activated);
			Assert.True(Host.Clickable(Host.Find("UpgradeButton2")));
			Host.Click("UpgradeButton1");   // intensive removed: 5 - 2
			Assert.True(Button("UpgradeButton0").disactivated);   // not yet open at this population
			Assert.True(Button("UpgradeButton2").disactivated);   // too dear
			bio.DisponibleAtPop = 0;
			tm.ActionPoint = 100;
			Host.Click("Slot3_0");
			Assert.True(Host.Click("UpgradeButton2"));   // buffer strips bar bio
			Assert.True(Button("UpgradeButton0").disactivated);
			Assert.False(Host.Click("UpgradeButton0"));
			Host.Click("UpgradeButton2");
			Assert.True(Host.Click("UpgradeButton0"));
			Assert.Equal("100", Taken(At(3, 0)));
		}
		finally { bio.DisponibleAtPop = 0; }
		// general upgrades: shut below 10 000 inhabitants, whatever the points
		tm.ActionPoint = 1000;
		Host.Click("TownButton");
		for (int i = 0; i < 4; i++) Assert.False(Host.Click("GeneralUpgradeButton" + i));
		Assert.DoesNotContain(true, tm.UpgradeProductionList);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void GeneralUpgradeFigures()
	{
		TotalManager tm = Board(4);
		// Figures are taken before the upgrades so the changes below come from them alone.
		tm.ScoreCalculation(100, 50);
		int eco = tm.ProductedEconomy, env = tm.ProductedEnvironment;
		float supported = tm.TotalMaxFlowSupported;
		tm.UpgradeProduction(3, 200);   // transports: economy +500, quality -150, environment -100
		tm.UpgradeProduction(2, 600);   // laws: economy -200, quality +100, environment +400
		tm.ScoreCalculation(100, 50);
		// +500 from transports, -200 from laws.
		Assert.Equal(eco + 300, tm.ProductedEconomy);
		// -100 from transports, +400 from laws.
		Assert.Equal(env + 300, tm.ProductedEnvironment);
		Assert.Equal(0f, tm.FinalQuality);
		Assert.Equal(supported, tm.TotalMaxFlowSupported);
		Assert.Equal(-19 + 12, tm.LineManagerList[5].EvolutionQuality);   // each line's quality, from the next step
		tm.ScoreCalculation(100, 100);
		Assert.Equal(50f, tm.FinalQuality);
		tm.ScoreCalculation(-50, 100);
		// A first argument of -50 gives a final flow of 0, not a negative one.
		Assert.Equal(0f, tm.FinalFlow);
		tm.UpgradeProduction(0, 700);   // education: wanted water -10
		float wanted = tm.WantedFlow;
		// Education's -10 shows only once the population stats are updated.
		tm.UpdatePopulationStats();
		Assert.Equal(wanted - 10, tm.WantedFlow);
		Assert.Empty(EngineHost.Exceptions);
	}
}
