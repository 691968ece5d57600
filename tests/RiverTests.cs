// Jobs 4 and 5, a mission's start and the river over time, through the board as a player runs it, and the rules
// they rest on: wetlands' connection, filling and drying, water lack, floods, population growth, the accidents counter.
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

public class RiverTests
{
	/// <summary>
	/// Half a second lets the mission set up its board before the test reads it.
	/// </summary>
	static TotalManager Board(int mission)
	{
		PlayerPrefs.DeleteAll();
		Host.StartBoard(mission);
		Host.Run(0.5f);
		return Host.Find<TotalManager>();
	}

	// Frames until the river's cycle has made that many steps (time x10 once the player has pressed its button).
	static void RunToStep(TotalManager tm, int step)
	{
		while (tm.FlowManagerScript.totalCurrentStep < step) Host.Run(Host.FrameSeconds);
	}

	static void Build(int rank, string slot)
	{
		Assert.True(Host.Click("ConstructionButton") && Host.Click("Miniature" + rank) && Host.Click(slot));
		Host.Click("ConstructionButton");
	}

	static T At<T>(string slot) where T : Case { return Host.Find(slot).GetComponentInChildren<T>(); }

	static float Flow(TotalManager tm, int line) { return tm.LineManagerList[line].WaterCaseScript.CurrentFlow; }

	[Fact]
	public void MissionStartsWithItsBoardObjectivesTipPhasesAndClock()
	{
		// Parallel arrays, one column per mission. Tips index ValueBase.TipsList, and phases give
		// the start of the PhaseFlow list.
		int[] missions = { 1, 2, 3, 4, 5, 9 }, objectives = { 4, 3, 5, 4, 6, 2 }, tips = { 0, 5, 9, 12, 13, 16 };
		int[] farms = { 9, 10, 7, 12, 6, 28 }, riverUpgrades = { 7, 0, 0, 0, 1, 0 };
		string[] phases = { "100", "100", "100,185,100,50", "100,10", "100,195", "100" };
		for (int i = 0; i < missions.Length; i++)
		{
			TotalManager tm = Board(missions[i]);
			ObjectifsMenuGUI om = tm.ObjectifsMenuGUIScript;
			Assert.False(string.IsNullOrEmpty(om.BriefingLabel.text));
			Assert.Equal(objectives[i], om.ObjectifPanelContainer.childCount);
			Assert.Equal(objectives[i], om.EndObjectifPanelContainer.childCount);
			Assert.True(tm.GUIManagerScript.TipsMenu.activeSelf);
			Assert.Equal(ValueBase.TipsList[tips[i]].Title, tm.GUIManagerScript.TipsManagerScript.TitleLabel.text);
			Assert.StartsWith(phases[i], string.Join(",", tm.FlowManagerScript.PhaseFlow));
			// The clock shows only from mission 5 on, here for 5 and 9.
			Assert.Equal(missions[i] >= 5, tm.GUIManagerScript.TimePanel.activeSelf);
			Assert.Equal("100", tm.ActionPointLabel.text);
			Host.Run(2f);   // the river's next step recounts the board
			Assert.Equal(farms[i], (int)tm.MyCount(2));
			Assert.Equal(riverUpgrades[i], (int)tm.MyCount(Case.TypeCase.WATER, "up"));
			Assert.Empty(EngineHost.Exceptions);
		}
	}

	[Fact]
	public void RiverCarriesTheFloodThroughWetlandsToTheTown()
	{
		TotalManager tm = Board(5);
		Build(7, "Slot5_0");   // a second pond on line 5, joined to the river through the first
		Assert.True(Host.Click("SpeedTimeButton"));
		RunToStep(tm, 20);
		int ap = tm.ActionPoint;
		RunToStep(tm, 21);
		// 100 from the mountain, a unit taken by each of six farms, nothing stored between 60 and 160
		Assert.Equal(new float[] { 100, 98, 95, 94, 94, 94, 94, 94 }, Enumerable.Range(0, 8).Select(l => Flow(tm, l)));
		Assert.Equal(94f, tm.FinalFlow);
		Assert.Equal(160f, tm.TotalMaxFlowSupported);
		// Each step adds ProductedEconomy / 75 action points, rounded; for example, 3000 gives 40.
		Assert.Equal(ap + Mathf.RoundToInt(tm.ProductedEconomy / 75f), tm.ActionPoint);
		Assert.Equal(tm.ActionPoint.ToString(), tm.ActionPointLabel.text);
		Assert.Equal("94", tm.FinalFlowLabel.text);
		Assert.Equal("160", tm.MaxFlowSupportedLabel.text);
		Assert.Equal(new[] { 100, 40, 100 }, new[] { tm.SocialScore, tm.EconomyScore, tm.EnvironmentScore });
		Ponds shared = At<Ponds>("Slot5_0"), first = At<Ponds>("Slot5_1");
		FloodPlain plain = At<FloodPlain>("Slot4_1");
		Case services = At<GroundCase>("Slot6_4");
		bool absorbed = false, sharedFill = false, fullPassedOn = false, flooded = false;
		while (tm.FlowManagerScript.totalCurrentStep < 76)
		{
			RunToStep(tm, tm.FlowManagerScript.totalCurrentStep + 1);
			// While the river runs above 190 the town still gets only 160, its supported flow; the
			// wetlands hold the rest.
			absorbed |= tm.CurrentFlow > 190 && tm.FinalFlow == 160f;
			sharedFill |= shared.MyEtat == HumidZone.EtatList[1] && first.MyEtat == HumidZone.EtatList[1];
			fullPassedOn |= plain.MyEtat == HumidZone.EtatList[3] && Flow(tm, 4) == Flow(tm, 3);
			Assert.Equal(Flow(tm, 6) > tm.TotalMaxFlowSupported, services.Watermuch);   // a town case on a floodable line
			// A flooded town case produces 0 in place of its 70.
			Assert.Equal(services.Watermuch ? 0 : 70, services.TotalEconomy);
			flooded |= services.Watermuch;
		}
		Assert.True(absorbed && sharedFill && fullPassedOn && flooded);
		// The flood plain ends the flood holding 250.
		Assert.Equal(250f, plain.CurrentWaterQuantityStocked);
		Assert.Equal(1, tm.SubitInondation);
		Assert.True(tm.GUIManagerScript.InondationIcone.activeSelf);
		Assert.True(tm.SocialScore < 100);
		RunToStep(tm, 82);   // back to 100: the wetlands give their stock back toward its normal level
		Assert.False(tm.GUIManagerScript.CityAlertPanel.gameObject.activeSelf);
		Assert.Equal(70, services.TotalEconomy);
		Assert.Equal(HumidZone.EtatList[2], plain.MyEtat);
		Assert.True(plain.CurrentWaterQuantityStocked < 250f && plain.CurrentWaterQuantityStocked > 175f);
		Assert.Equal(2f, tm.population);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void WetlandsOnEitherSideConnectAndShareTheDrought()
	{
		TotalManager tm = Board(4);
		foreach (string slot in new[] { "Slot3_1", "Slot3_3", "Slot4_0", "Slot1_4" }) Build(7, slot);   // services between on 4 and 1
		Assert.True(Host.Click("SpeedTimeButton"));
		RunToStep(tm, 2);
		Ponds left = At<Ponds>("Slot3_1"), right = At<Ponds>("Slot3_3"), cutLeft = At<Ponds>("Slot4_0"), cutRight = At<Ponds>("Slot1_4");
		Assert.True(left.connected && right.connected && !cutLeft.connected && !cutRight.connected);
		// Connected ponds give 150 environment and cut ones 60; a cut pond shows its disconnected
		// icon.
		Assert.Equal(new[] { 150, 150, 60, 60 }, new[] { left, right, cutLeft, cutRight }.Select(p => p.TotalEnvironment));
		Assert.Equal(HumidZone.EtatList[5], cutRight.MyEtat);
		Assert.True(cutLeft.GetComponent<RemplissageManager>().DisconnectedIcone.activeSelf);
		Case farm = At<GroundCase>("Slot5_4");
		bool shared = false;
		while (left.CurrentWaterQuantityStocked > 0)
		{
			RunToStep(tm, tm.FlowManagerScript.totalCurrentStep + 1);
			if (Flow(tm, 2) - 2 < tm.MinDryingFlow && left.CurrentWaterQuantityStocked > 0)
			{
				// both give back the same share, at most their drying speed, and the line gets up to the drying flow
				Assert.Equal(left.CurrentWaterQuantityStocked, right.CurrentWaterQuantityStocked);
				Assert.Equal(Mathf.Min(tm.MinDryingFlow, Flow(tm, 2) - 2 + 2 * left.MaxDryingSpeed), Flow(tm, 3));
				shared = true;
			}
		}
		Assert.True(shared);
		Assert.Equal(HumidZone.EtatList[4], right.MyEtat);
		Assert.True(right.GetComponent<RemplissageManager>().NiveauBas.activeSelf);
		RunToStep(tm, tm.FlowManagerScript.totalCurrentStep + 1);
		Assert.Equal(Mathf.Max(0, Flow(tm, 2) - 2), Flow(tm, 3));   // empty: nothing more to give
		Assert.True(farm.Waterlack && farm.TotalEconomy == 0);   // the river runs dry before line 5's farm
		// The cut ponds keep 80 each: the drought does not draw on them.
		Assert.Equal(80f, cutLeft.CurrentWaterQuantityStocked);
		Assert.Equal(80f, cutRight.CurrentWaterQuantityStocked);
		Assert.Equal(1, tm.SubitWaterLack);
		Assert.True(tm.GUIManagerScript.SecheresseIcone.activeSelf);
		RunToStep(tm, 100);   // the flow is back: the farm produces again, the ponds fill toward their normal level
		Assert.False(farm.Waterlack);
		Assert.Equal(30, farm.TotalEconomy);
		Assert.Equal(HumidZone.EtatList[1], left.MyEtat);
		Assert.Equal(3f, tm.population);   // environment and social below the minimum: no growth
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void PopulationGrowsOnlyWhileAllThreeScoresReachTheMinimum()
	{
		TotalManager tm = Board(1);
		Assert.True(Host.Click("SpeedTimeButton"));
		RunToStep(tm, 5);
		Assert.Equal(70, tm.EconomyScore);
		Assert.Equal(0f, tm.population);
		foreach (string slot in new[] { "Slot6_0", "Slot6_1", "Slot6_4", "Slot7_3" }) Build(2, slot);
		Assert.True(tm.population > 0f && tm.population < 1f);   // 400 of 400 wanted: it grows by a fifth a step
		Build(0, "Slot7_3");
		RunToStep(tm, tm.FlowManagerScript.totalCurrentStep + 1);   // 370: the growth under way is lost
		Assert.Equal(0f, tm.population);
		Build(2, "Slot7_3");
		Build(2, "Slot7_4");
		int points = tm.ScorePoints;
		RunToStep(tm, tm.FlowManagerScript.totalCurrentStep + 5);
		Assert.Equal(1f, tm.population);
		// Reaching a new town size adds at least 10000 score points.
		Assert.True(tm.ScorePoints >= points + 10000);
		RunToStep(tm, tm.FlowManagerScript.totalCurrentStep + 5);
		// 2,000 inhabitants want 600 of economy: 430 is short of it, the town stops at its level
		Assert.Equal(1f, tm.population);
		Assert.Equal("2,000", tm.PopulationLabel.text);
		Assert.Equal("600", tm.WantedEconomyLabel.text);
		Assert.True(tm.EconomyScore < 100);
		// The triangle point turns Bad while the economy score is under 100.
		Assert.Equal(tm.Bad, tm.TrianglePoint.color);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void FloodThreatIsAvoidedWhenTheTownStaysUnderItsSupportedFlow()
	{
		TotalManager tm = Board(3);
		Assert.True(Host.Click("SpeedTimeButton"));
		RunToStep(tm, 55);
		Assert.True(Host.Click("TownButton") && Host.Click("GeneralUpgradeButton1") && Host.Click("GestionCloseButton"));   // dikes
		bool threat = false;
		while (tm.FlowManagerScript.totalCurrentStep < 85)
		{
			RunToStep(tm, tm.FlowManagerScript.totalCurrentStep + 1);
			Assert.Equal(tm.CurrentFlow > 150f, tm.InondationThreat);   // the bed's own limit, whatever the dikes add
			threat |= tm.InondationThreat && tm.FinalFlow > 170f;
			Assert.False(tm.Inondation);
		}
		Assert.True(threat);
		// The dikes raise the supported flow to 200, while the threat still rises above the bed's
		// 150.
		Assert.Equal(200f, tm.TotalMaxFlowSupported);
		// One flood avoided and none suffered; the fourth objective counts it as 1/1.
		Assert.Equal(new[] { 1, 0 }, new[] { tm.AvoidInondation, tm.SubitInondation });
		Assert.Equal("1/1", tm.ObjectifsMenuGUIScript.ObjectifManagerList[3].Compteur.text);
		Assert.Empty(EngineHost.Exceptions);
	}
}
