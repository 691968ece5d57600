// Jobs 9 and 10: the objectives and the end of a mission, the infinite mode, and the rules they rest on.
using Example;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives whole missions to a win, a failure or the infinite mode's end, then checks the end
/// panels, the time scale, PlayerPrefs, the objective counters and the scores. One test checks
/// Objectif comparisons with no board.
/// </summary>
public class ObjectivesTests
{
	static bool Shown(string name) { return Host.Find(name).activeInHierarchy; }
	/// <summary>
	/// Only finds the TotalManager; the board must already have been started.
	/// </summary>
	static TotalManager Board() { return Host.Find<TotalManager>(); }

	/// <summary>
	/// Unlike the builder in the interface tests, this one opens the construction menu itself,
	/// leaves it open and does not check the built rank.
	/// </summary>
	static void Build(int rank, string slot)
	{
		Assert.True(Host.Click("ConstructionButton"));
		Assert.True(Host.Click("Miniature" + rank));
		Assert.True(Host.Hover(Host.Find(slot), true));
		Assert.True(Host.Click(slot));
	}

	// Mission 1 one step short of its win: five agricultures built, the town at its second size; the industry is built by clicks.
	static TotalManager Mission1OneStepShort(int isDemo)
	{
		PlayerPrefs.DeleteAll();
		Host.StartBoard(1);
		// isDemo is written after the board has started; later, NextLevelButton either goes home
		// or goes on depending on it.
		PlayerPrefs.SetInt("isDemo", isDemo);
		Host.Run(0.5f);
		TotalManager tm = Board();
		// Places type 2 cases at row 0 positions 0, 1, 3 and 4 and at row 1 position 0, then sets
		// the population to 1, so that only the industry is missing.
		foreach (int p in new[] { 0, 1, 3, 4 }) tm.SetCase(0, p, 2, null);
		tm.SetCase(1, 0, 2, null);
		tm.population = 1;
		Host.Run(2.5f);
		// Checks that the board is not won before the industry is built.
		Assert.False(Shown("WinPannel"));
		Build(3, "Slot2_3");
		Host.Run(1f);
		return tm;
	}

	[Fact]
	public void MissionWonShowsTheWinPanelStopsTimeAndOpensTheNextMission()
	{
		TotalManager tm = Mission1OneStepShort(0);
		Assert.True(Shown("WinPannel") && Shown("EndMenu"));
		Assert.False(Shown("FailPannel") || Shown("BandeauPannel"));
		Assert.Equal(0f, Time.timeScale);
		// The win stores 1 under FinishedMission1, the value the mission menu treats as finished.
		Assert.Equal(1, PlayerPrefs.GetInt("FinishedMission1"));
		foreach (ObjectifManager om in tm.ObjectifsMenuGUIScript.ObjectifManagerList) Assert.True(om.checkOk.activeSelf);
		// The fourth objective's counter reads "1/1" once the industry is built.
		Assert.Equal("1/1", tm.ObjectifsMenuGUIScript.ObjectifManagerList[3].Compteur.text);
		foreach (ObjectifManager om in tm.ObjectifsMenuGUIScript.EndObjectifManagerList) Assert.True(om.checkOk.activeSelf);
		Assert.Empty(EngineHost.Exceptions);

		Assert.True(Host.Click("EndHomeButton"));
		Host.Run(0.5f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Host.Click("ScenarioSelectionButton"));
		// Back home, mission 2 is now open and mission 3 is still shut.
		Assert.Equal("mission2_on", Host.Find("Mission2").GetComponentInChildren<UISprite>().spriteName);
		Assert.Equal("mission3_off", Host.Find("Mission3").GetComponentInChildren<UISprite>().spriteName);
		Assert.True(Host.Click("Mission2"));
		Assert.True(Host.Find<MissionManager>().CheckOkList[0].activeSelf);
		Assert.Empty(EngineHost.Exceptions);

		PlayerPrefs.DeleteAll();
		Host.StartBoard(6);   // mission 6 has no checks: not won at its first refresh
		Host.Run(1f);
		Assert.False(Shown("WinPannel"));
	}

	[Fact]
	public void NextLevelRestartAndTheDemoLimit()
	{
		Mission1OneStepShort(0);
		Assert.True(Host.Click("NextLevelButton"));
		Host.Run(0.5f);
		Assert.Equal(1, Application.loadedLevel);
		// NextLevelButton loads the board again with scene index 2.
		Assert.Equal(2, Board().ObjectifsMenuGUIScript.MySceneIndex);
		Assert.True(Shown("ObjectifsMenu"));   // FromLevel 1: the new mission opens on its objectives, paused
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Host.Click("ObjectifsCloseButton"));
		Host.Run(2.5f);
		Assert.Equal(1f, Time.timeScale);
		// Four cases of type 3 are counted once mission 2 has started.
		Assert.Equal(4f, Board().MyCount(3));   // mission 2's board placed

		Mission1OneStepShort(1);   // the demo ends at mission 1: next level goes home
		Assert.True(Host.Click("NextLevelButton"));
		Host.Run(0.5f);
		Assert.Equal(0, Application.loadedLevel);

		Mission1OneStepShort(0);
		// Restart reloads mission 1 without the industry that was built by clicks, so the count of
		// type 3 is back to 0.
		Assert.True(Host.Click("EndRestartButton"));
		Host.Run(0.5f);
		Assert.Equal(1, Board().ObjectifsMenuGUIScript.MySceneIndex);
		Assert.False(Shown("WinPannel"));
		Assert.Equal(0f, Board().MyCount(3));
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void ClockRunOutFailsMissionFive()
	{
		PlayerPrefs.DeleteAll();
		GA.API.Design.Events.Clear();
		Host.StartBoard(5);
		Host.Run(1f);
		TotalManager tm = Board();
		Assert.True(Shown("TimePanel"));
		// Mission 5's time limit, StepLimit times the time step, is 600 s.
		Assert.Equal(600f, tm.FlowManagerScript.StepLimit * tm.FlowManagerScript.GetTimeStep());
		Assert.False(Shown("FailPannel"));
		tm.GUIManagerScript.start = Time.time + 1f;   // one second left on the clock
		Host.Run(2f);
		// The clock stops at "00:00" and the mission is failed; no finished key is written, and
		// every end objective shows its cross.
		Assert.Equal("00:00", tm.GUIManagerScript.TimeLabel.text);
		Assert.True(Shown("FailPannel") && Shown("EndMenu"));
		Assert.False(Shown("WinPannel"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("Fail Mission5", GA.API.Design.Events);
		Assert.False(PlayerPrefs.HasKey("FinishedMission5"));
		foreach (ObjectifManager om in tm.ObjectifsMenuGUIScript.EndObjectifManagerList) Assert.True(om.checkNo.activeSelf);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void InfiniteModeGrownToItsLastSizeEndsWithTheBonusesAndTheScorePanel()
	{
		PlayerPrefs.DeleteAll();
		Host.StartBoard(9);
		Host.Run(0.6f);
		TotalManager tm = Board();
		LearningManager lm = tm.LearningManagerScript;
		Assert.True(Shown("TimePanel") && Shown("ScorePointsPanel"));
		// The infinite mode's limit is 1800 s, and it ends at population size 7.
		Assert.Equal(1800f, tm.FlowManagerScript.StepLimit * tm.FlowManagerScript.GetTimeStep());
		Assert.Equal(7, tm.OnlyEndGrowPopulation);
		lm.ImpactsReductionBuilt = true;
		// One built feature and one read explanation give "1/15", "1/22" and 1000 points.
		lm.Explication[3] = true;
		tm.population = 7f;   // the last size
		Host.Run(1f);
		Assert.True(Shown("ScorePanel") && Shown("ReussitePanel") && Shown("GameEndedIcone"));
		Assert.False(Shown("EchecPanel") || Shown("EndGameButton"));
		Assert.True(lm.GameEnded && lm.LeftStep > 800);
		// LeftStep is 900 minus currentStep, the bonus is 1000 per left step, and the final score
		// adds 10000 and 2000; at step 50 that is 850 steps and an 850000 bonus.
		Assert.Equal(900 - tm.currentStep, lm.LeftStep);
		Assert.Equal(lm.LeftStep * 1000, lm.TimeLeftBonus);
		Assert.Equal(lm.GameScore + 10000 + lm.TimeLeftBonus + 2000, lm.FinalScore);
		ScoreManager sm = Host.Find<ScoreManager>();
		Assert.Equal(lm.FinalScore.ToString(), sm.FinalScorePointsLabel.text);
		Assert.Equal("7/7", sm.EndedGameEffectiveLabel.text);
		// The time left is shown as LeftStep times 2 seconds.
		Assert.Equal(GUIManager.TimeFormatter(lm.LeftStep * 2f), sm.LeftTimeEffectiveLabel.text);
		Assert.Equal("1000", sm.FonctionnaliteUtilisePointsLabel.text);
		Assert.Equal("1/15", sm.FonctionnaliteUtiliseEffectiveLabel.text);
		Assert.Equal("1/22", sm.ExplicationsLuesEffectivesLabel.text);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void InfiniteModeClockRunOutAndTheSpectatorVariant()
	{
		PlayerPrefs.DeleteAll();
		Host.StartBoard(9);
		Host.Run(0.6f);
		TotalManager tm = Board();
		tm.GUIManagerScript.start = Time.time + 1f;
		Host.Run(2f);
		Assert.True(Shown("ScorePanel") && Shown("EchecPanel"));
		Assert.False(tm.LearningManagerScript.GameEnded);
		// When the clock runs out, GameEnded stays false and the final score is the game score
		// with no bonuses added.
		Assert.Equal(tm.LearningManagerScript.GameScore, tm.LearningManagerScript.FinalScore);
		Assert.True(Board().ObjectifsMenuGUIScript.ObjectifManagerList[1].checkNo.activeSelf);

		// Level1.Spectator is static, so it is set only around EngineHost.Start and cleared at
		// once.
		Level1.Spectator = true;
		EngineHost.Start(1);
		Level1.Spectator = false;
		Host.Run(0.6f);
		tm = Board();
		// In the spectator variant the end comes at population 5, and it asks for confirmation.
		Assert.Equal(5, tm.OnlyEndGrowPopulation);
		tm.population = 5f;
		Host.Run(2.5f);
		Assert.True(Shown("ConfirmationSpectateur") && Shown("EndGameButton"));
		Assert.True(Host.Click("SpectatorNoButton"));
		Host.Run(1f);
		Assert.False(Shown("ConfirmationSpectateur") || Shown("ScorePanel"));
		Assert.True(Host.Click("EndGameButton"));   // the flow runs on fast until the doubled step limit, then the score
		Assert.True(tm.isEnding && tm.LearningManagerScript.TimeLeftBonus > 0);
		Assert.Equal(1800, tm.FlowManagerScript.StepLimit);
		// Jumps close to the 1800-step limit so that the score panel appears within the 2 s run.
		tm.currentStep = 1790;
		Host.Run(2f);
		Assert.True(Shown("ScorePanel") && Shown("ReussitePanel"));
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void ObjectiveComparisons()
	{
		// Strict above and below, their "_eq" forms, "eq" and "bool" are each checked on both
		// sides of 5 or true; supEq is built with an extra string argument.
		Objectif sup = new Objectif(5f, "", "sup", true, Objectif.TypeObjectifs.eco);
		Assert.True(sup.IsComplete(6f)); Assert.False(sup.IsComplete(5f));
		Objectif supEq = new Objectif(5f, "", "", "sup_eq", true, Objectif.TypeObjectifs.eco);
		Assert.True(supEq.IsComplete(5f)); Assert.False(supEq.IsComplete(4.9f));
		Objectif inf = new Objectif(5f, "", "inf", true, Objectif.TypeObjectifs.eco);
		Assert.True(inf.IsComplete(4f)); Assert.False(inf.IsComplete(5f));
		Objectif infEq = new Objectif(5f, "", "inf_eq", true, Objectif.TypeObjectifs.eco);
		Assert.True(infEq.IsComplete(5f)); Assert.False(infEq.IsComplete(6f));
		Objectif eq = new Objectif(5f, "", "eq", true, Objectif.TypeObjectifs.eco);
		Assert.True(eq.IsComplete(5f)); Assert.False(eq.IsComplete(6f));
		Objectif boolean = new Objectif(true, "", "bool", false, Objectif.TypeObjectifs.chrono);
		Assert.True(boolean.IsComplete(true)); Assert.False(boolean.IsComplete(false));
	}

	[Fact]
	public void EachMissionsCountersFollowTheBoard()
	{
		PlayerPrefs.DeleteAll();
		Host.StartBoard(2);
		Host.Run(0.5f);
		TotalManager tm = Board();
		tm.SetUpgrade(1, 2, new[] { 0, 1 });
		tm.SetUpgrade(2, 2, new[] { 0 });
		tm.UpgradeProduction(1, 0);
		Host.Run(2.5f);
		// Two counters for the same name, one with the flag true and one with it false, give 2 and
		// 5.
		Assert.Equal(2f, tm.MyCount("Méandres", true));
		Assert.Equal(5f, tm.MyCount("Méandres", false));
		Assert.Equal(1f, tm.MyCount(1, 1, true));
		Assert.Equal(2f, tm.MyCount(Case.TypeCase.WATER, "up"));
		Assert.Equal(8f, tm.MyCount(Case.TypeCase.WATER));
		Assert.Equal(10f, tm.MyCount(2));
		Assert.Equal(1f, tm.MyCount(1, "production"));
		Assert.Equal(0f, tm.MyCount(2, "production"));
		ObjectifManager[] oms = tm.ObjectifsMenuGUIScript.ObjectifManagerList;
		Assert.Equal("2/4", oms[0].Compteur.text);
		Assert.Equal("1/4", oms[1].Compteur.text);

		Host.StartBoard(3);
		Host.Run(0.5f);
		tm = Board();
		tm.SetCase(1, 0, 8, null);
		tm.SetUpgrade(0, 2, new[] { 0 });
		tm.UpgradeProduction(1, 0);
		tm.WaterLackThreat = true;
		// WaterLackThreat is set before EndingWaterLack so that an ended water lack is recorded
		// for the counters.
		tm.EndingWaterLack();
		Host.Run(2.5f);
		oms = tm.ObjectifsMenuGUIScript.ObjectifManagerList;
		// Mission 3's five counters and check marks are read in order: only the first and fourth
		// objectives are unmet.
		Assert.Equal(new[] { "1/4", "1/1", "1/1", "0/1", "1/1" }, System.Array.ConvertAll(oms, o => o.Compteur.text));
		Assert.Equal(new[] { false, true, true, false, true }, System.Array.ConvertAll(oms, o => o.checkOk.activeSelf));

		Host.StartBoard(5);
		Host.Run(0.5f);
		tm = Board();
		tm.SetUpgrade(1, 0, new[] { 1 });
		tm.SetCase(0, 0, 5, null);
		tm.UpgradeProduction(3, 0);
		Host.Run(2.5f);
		oms = tm.ObjectifsMenuGUIScript.ObjectifManagerList;
		// Mission 5's first counter has empty text, and its last reads "5000/100000".
		Assert.Equal(new[] { "", "1/5", "1/1", "1/1", "0/1", "5000/100000" }, System.Array.ConvertAll(oms, o => o.Compteur.text));
		Assert.Empty(EngineHost.Exceptions);
	}
}
