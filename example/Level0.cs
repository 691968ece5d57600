// Level 0, the home menu, built in code as the scene held it: the menu's pages and buttons, the mission choice,
// the loading screens, the options and the music. Only what the scripts read; what only shows something is a blank placeholder.
using UnityEngine;

namespace Example
{
	public static class Level0
	{
		public static void Build()
		{
			// Music: AudioManager (tag Music) plays the menu music; SoundManager sets the volumes of the same sources.
			GameObject audio = Obj("AudioManager", null);
			audio.tag = "Music";
			AudioSource music = Obj("MusicSource", audio).AddComponent<AudioSource>();
			Placeholders.Fill(music).loop = true;
			AudioSource gameplay = Obj("GameplaySource", audio).AddComponent<AudioSource>();
			GameObject listener = Obj("AudioListener", null);
			listener.tag = "AudioListener";
			AudioManager am = audio.AddComponent<AudioManager>();
			am.MySceneIndex = 0;
			am.AudioSourceMusic = music;
			am.AudioSourceGameplay = gameplay;
			am.AudioListenerPrefab = EngineHost.Prefab(listener);

			// The UI root: SoundManager takes the button sounds under it.
			GameObject ui = Obj("UI Root", null);
			SoundManager sound = ui.AddComponent<SoundManager>();
			sound.MusicAudioSource = music;
			sound.GameplayAudioSource = gameplay;
			am.SoundManagerScript = sound;

			// FullScreenManager keeps itself across levels and a second one destroys itself in Awake: back from the board, the kept one.
			GameObject fullScreen = GameObject.FindGameObjectWithTag("FullScreenManager");
			if (!fullScreen)
			{
				fullScreen = Obj("FullScreenManager", null);
				fullScreen.tag = "FullScreenManager";
				fullScreen.AddComponent<FullScreenManager>();
			}
			FullScreenManager fsm = fullScreen.GetComponent<FullScreenManager>();
			GameObject graphics = Obj("GraphicsManager", null);
			GraphicsManager gm = graphics.AddComponent<GraphicsManager>();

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

			// Options page: OptionsSaver on it (opening it runs Init), the sliders to SoundManager, Save and Avoid,
			// the quality buttons to GraphicsManager, full screen on and off to FullScreenManager.
			GameObject options = mm.OptionsMenu;
			OptionsSaver saver = options.AddComponent<OptionsSaver>();
			saver.InGame = false;
			saver.SoundManagerScript = sound;
			saver.GraphicsManagerScript = gm;
			saver.MenuManagerscript = mm;
			saver.UISliderTotalVolume = Slider("TotalVolumeSlider", options, ui, "SetVolume");
			saver.UISliderMusicVolume = Slider("MusicVolumeSlider", options, ui, "SetMusicVolume");
			saver.UISliderEffectsVolume = Slider("EffectsVolumeSlider", options, ui, "SetEffectsVolume");
			Button("SaveButton", options, options, "Save");
			Button("AvoidButton", options, options, "Avoid");
			gm.Contenant = Obj("Contenant", options);
			gm.Low = Button("LowButton", gm.Contenant, graphics, "SetLowQuality");
			gm.Medium = Button("MediumButton", gm.Contenant, graphics, "SetMediumQuality");
			gm.High = Button("HighButton", gm.Contenant, graphics, "SetHighQuality");
			foreach (GameObject b in new[] { gm.Low, gm.Medium, gm.High }) b.AddComponent<UIImageButton2>();
			Button("FullScreenOnButton", options, fullScreen, "FullScreen");
			Button("FullScreenOffButton", options, fullScreen, "NoFullScreen");
			fsm.ToggleButton = Obj("FullScreenToggle", options, Screen.fullScreen);   // shown while in full screen
			sound.UIButtonSoundList = ui.GetComponentsInChildren<UIButtonSound>(true);   // every page's button sounds, as the inspector lists them
		}

		static GameObject Obj(string name, GameObject parent, bool active = true)
		{
			GameObject go = new GameObject(name);
			if (parent) go.transform.parent = parent.transform;
			if (!active) go.SetActive(false);
			return go;
		}

		// A clickable button: a collider, its click handler (functionName sent to target) and its sound.
		static GameObject Button(string name, GameObject parent, GameObject target, string functionName)
		{
			GameObject go = Obj(name, parent);
			go.AddComponent<BoxCollider>();
			UIButtonMessage message = go.AddComponent<UIButtonMessage>();
			message.target = target;
			message.functionName = functionName;
			go.AddComponent<UIButtonSound>();
			return go;
		}

		static UISlider Slider(string name, GameObject parent, GameObject receiver, string functionName)
		{
			UISlider slider = Obj(name, parent).AddComponent<UISlider>();
			slider.eventReceiver = receiver;
			slider.functionName = functionName;
			return slider;
		}
	}
}
