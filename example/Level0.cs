// Level 0, the home menu, built in code as the scene held it: the menu's pages and buttons, the mission choice,
// the loading screens, the options and the music. Only what the scripts read; what only shows something is a blank placeholder.
using UnityEngine;
using static Example.Scene;

namespace Example
{
	public static class Level0
	{
		public static void Build()
		{
			// Music; the UI root, whose SoundManager sets the volumes.
			AudioManager am = Music(0);
			GameObject ui = Obj("UI Root", null);
			SoundManager sound = Sound(ui, am);

			// MenuManager and its pages.
			GameObject menu = Obj("MenuManager", ui);
			MenuManager mm = menu.AddComponent<MenuManager>();
			mm.isDemo = false;
			mm.AcceuilMenu = Obj("AcceuilMenu", ui);
			mm.ScenarioSelection = Obj("ScenarioSelection", ui, false);
			mm.OptionsMenu = Obj("OptionsMenu", ui, false);
			mm.LoadingPage = Obj("LoadingPage", ui, false);
			mm.CreditsPage = Obj("CreditsPage", ui, false);
			mm.PressStartPanel = Obj("PressStartPanel", mm.AcceuilMenu, false);   // no script shows it
			mm.ButtonPannel = Obj("ButtonPannel", mm.AcceuilMenu);
			mm.DemoObjectListActivate = new[] { Obj("DemoOnly", mm.AcceuilMenu) };
			mm.DemoObjectListDisactivate = new[] { Obj("FullGameOnly", mm.AcceuilMenu, false) };

			// Home page buttons, credits.
			Button("ScenarioSelectionButton", mm.ButtonPannel, menu, "GoToScenarioSelection");
			Button("InfiniteModeButton", mm.ButtonPannel, menu, "LoadInfiniteMode");
			Button("OptionsButton", mm.ButtonPannel, menu, "OpenOptions");
			Button("CreditsButton", mm.ButtonPannel, menu, "OpenCreditsPage");
			Button("QuitButton", mm.ButtonPannel, menu, "Quit");
			Button("CreditsCloseButton", mm.CreditsPage, menu, "CloseCreditsPage");

			// Loading page: LoadingManager on it, its screens, Next, Previous and Play (shown once the level is loaded).
			LoadingManager lm = mm.LoadingPage.AddComponent<LoadingManager>();
			lm.MenuObject = mm.LoadingPage;
			lm.MenuManagerScript = mm;
			lm.ScreenList = new GameObject[3];
			for (int i = 0; i < lm.ScreenList.Length; i++) lm.ScreenList[i] = Obj("LoadingScreen" + (i + 1), mm.LoadingPage, false);
			lm.NextButton = Button("NextButton", mm.LoadingPage, mm.LoadingPage, "NextScreen").AddComponent<UIImageButton>();
			lm.PreviousButton = Button("PreviousButton", mm.LoadingPage, mm.LoadingPage, "PreviousScreen").AddComponent<UIImageButton>();
			lm.PlayButton = Button("PlayButton", mm.LoadingPage, mm.LoadingPage, "Close").AddComponent<UIImageButton>();
			lm.PlayButton.gameObject.SetActive(false);
			mm.LoadingManagerScript = lm;

			// Scenario selection: MissionManager on the page (its OnEnable refreshes the missions), five mission buttons,
			// the presentation with Start, Close and the objectives (ObjectifsMenuGUI, six ObjectifManager panels).
			GameObject selection = mm.ScenarioSelection;
			MissionManager mission = selection.AddComponent<MissionManager>();
			mission.MenuManagerScript = mm;
			mission.ActiveColor = Color.white;
			mission.InactiveColor = new Color(0.5f, 0.5f, 0.5f);
			mm.MissionManagerScript = mission;
			Button("HomeButton", selection, menu, "GoToHome");
			mission.SelectionMenuPannel = Obj("SelectionMenuPannel", selection);
			mission.MissionSpriteList = new UISprite[5];
			mission.MissionTitleList = new UILabel[5];
			mission.CheckOkList = new GameObject[5];
			for (int i = 0; i < 5; i++)
			{
				GameObject b = Button("Mission" + (i + 1), mission.SelectionMenuPannel, selection, "PresentScenario");
				b.AddComponent<Argument>().number = i + 1;
				mission.MissionSpriteList[i] = Obj("MissionSprite", b).AddComponent<UISprite>();
				mission.MissionSpriteList[i].spriteName = "mission" + (i + 1) + "_off";
				mission.MissionTitleList[i] = Obj("MissionTitle", b).AddComponent<UILabel>();
				mission.CheckOkList[i] = Obj("CheckOk", b, false);
			}
			mission.PresentationMissionPannel = Obj("PresentationMissionPannel", selection, false);
			Button("StartMissionButton", mission.PresentationMissionPannel, selection, "StartScenario");
			Button("ClosePresentationButton", mission.PresentationMissionPannel, selection, "CloseScenario");
			ObjectifsMenuGUI objectives = Obj("Objectifs", mission.PresentationMissionPannel).AddComponent<ObjectifsMenuGUI>();
			objectives.InGame = false;
			objectives.BriefingLabel = Obj("BriefingLabel", objectives.gameObject).AddComponent<UILabel>();
			objectives.ObjectifManagerList = new ObjectifManager[6];
			for (int i = 0; i < 6; i++)
			{
				ObjectifManager om = Placeholders.Fill(Obj("Objectif" + (i + 1), objectives.gameObject, false).AddComponent<ObjectifManager>());
				// hidden until the scripts show them: the checks, the counter (UpdateObjectif), the hint (InitObjectifVisual)
				foreach (GameObject hidden in new[] { om.checkOk, om.checkNo, om.Compteur.gameObject, om.Astuce.gameObject }) hidden.SetActive(false);
				objectives.ObjectifManagerList[i] = om;
			}
			mission.ObjectifsMenuGUIScript = objectives;

			// Options page.
			OptionsSaver saver = Options(mm.OptionsMenu, ui, sound, false);
			saver.MenuManagerscript = mm;
			sound.UIButtonSoundList = ui.GetComponentsInChildren<UIButtonSound>(true);   // every page's button sounds, as the inspector lists them
		}
	}
}
