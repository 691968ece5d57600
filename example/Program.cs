// The start: from level 0, clicks its way into a mission (1 to 5) or the infinite mode (9) as a player
// does, runs the board for that many seconds of game time, and prints what the screen shows. With "spectator" after the
// infinite mode, the board is the scene's spectator variant.
using System;
using UnityEngine;

namespace Example
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int mission, seconds;
			if (args.Length < 2 || args.Length > 3 || !int.TryParse(args[0], out mission) || !int.TryParse(args[1], out seconds)
				|| !(mission >= 1 && mission <= 5 || mission == 9) || seconds < 0 || args.Length == 3 && (mission != 9 || args[2] != "spectator"))
			{
				Console.Error.WriteLine("usage: dotnet run --project example -- MISSION(1-5, 9 infinite) SECONDS [spectator, with 9]");
				return 2;
			}
			Level1.Spectator = args.Length == 3;
			// The saved progress of a player who has finished the missions before this one.
			for (int m = 1; m < mission && mission <= 5; m++) MissionManager.FinishedMission(m);
			Host.Boot();
			if (!EnterMission(mission))
			{
				Console.Error.WriteLine("mission " + mission + " could not be entered");
				return 1;
			}
			Host.Run(seconds);
			Console.WriteLine(Board());
			return 0;
		}

		/// <summary>The clicks into a mission from the home menu: scenario selection, the mission, Start, then Play.</summary>
		public static bool EnterMission(int mission)
		{
			Host.Run(0.5f);
			if (mission == 9) Host.Click("InfiniteModeButton");
			else if (!Host.Click("ScenarioSelectionButton") || !Host.Click("Mission" + mission) || !Host.Click("StartMissionButton")) return false;
			for (int i = 0; i < 200 && !Host.Clickable(Host.Find("PlayButton")); i++) Host.Run(Host.FrameSeconds);
			if (!Host.Click("PlayButton")) return false;
			Host.Run(0.5f);
			return Application.loadedLevel == 1;
		}

		/// <summary>The HUD's figures and each objective with its counter and check.</summary>
		public static string Board()
		{
			TotalManager tm = Host.Find<TotalManager>();
			string s = "Action points: " + tm.ActionPointLabel.text
				+ "\nPopulation: " + tm.PopulationLabel.text
				+ "\nFlow: " + tm.FinalFlowLabel.text + " (supported " + tm.MaxFlowSupportedLabel.text + ", wanted " + tm.WantedFlowLabel.text + ")"
				+ "\nQuality: " + tm.FinalQualityLabel.text + tm.WantedQualityLabel.text
				+ "\nEconomy: " + tm.ProductedEconomyLabel.text + tm.WantedEconomyLabel.text
				+ "\nEnvironment: " + tm.ProductedEnvironmentLabel.text + tm.WantedEnvironmentLabel.text
				+ "\nScores: social " + tm.SocialScorelabel.text + ", economy " + tm.EconomyScorelabel.text + ", environment " + tm.EnvironmentScorelabel.text
				+ "\nObjectives:";
			foreach (ObjectifManager om in tm.ObjectifsMenuGUIScript.ObjectifManagerList)
				if (om)
					s += "\n  " + om.DescriptionLabel.text + (om.Compteur.gameObject.activeSelf ? " " + om.Compteur.text : "")
						+ (om.checkOk.activeSelf ? " [v]" : om.checkNo.activeSelf ? " [x]" : " [ ]");
			return s;
		}
	}
}
