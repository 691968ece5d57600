// Level 1, the board, built in code as the scene held it: every mission (1 to 5) and the infinite mode (9), which
// ObjectifsMenuGUI reads from PlayerPrefs ChoosenLevel. Only what the scripts read; what only shows something is a blank placeholder.
//
// Names the program and the tests click or read:
//  HUD (under BandeauPannel): OptionsButton, ObjectifsButton, SpeedTimeButton (time x10), TipsButton, ConstructionButton,
//    MainMenuButton and RestartMissionButton (they open the confirmations), EndGameButton (infinite mode, shown once the town is grown).
//  Tips window: TipsNextButton, TipsPreviousButton, TipsCloseButton. Objectives window: ObjectifsCloseButton.
//  Information: MiniatureInfo<rank>, UpgradeInfo0..3, GeneralUpgradeInfo0..3 (each in its rollover) and WaterInfoButton (the river's
//    panel in the upgrade menu) open the information window; InformationCloseButton closes it.
//  Confirmations: MainMenuYesButton, MainMenuNoButton, RestartYesButton, RestartNoButton, SpectatorYesButton, SpectatorNoButton.
//  End of a mission: NextLevelButton (win panel), EndRestartButton, EndHomeButton; score panel (infinite mode): ScoreRestartButton, ScoreHomeButton.
//  Town: TownButton (general upgrades); GestionCloseButton; GeneralUpgradeButton0..3.
//  Construction menu: Miniature0, Miniature2 .. Miniature8 (by case rank: no river).
//  Upgrade menu: UpgradeButton0..3, UpgradeCloseButton.
//  Board: Slot<line>_<position> (line 0..7 from the mountain to the town, position 0..4, the river at 2). A slot is its own intern and
//    extern button (UIButtonMessage2 components on the slot: the handlers read the slot from the sender): intern, a click for the case's
//    upgrades and a hover for its rollover; extern, enabled while a miniature is chosen, a hover that aims at the slot and a click that builds.
//  Options page (as in level 0): OptionsMenu, SaveButton, AvoidButton, LowButton, MediumButton, HighButton, FullScreenOnButton,
//    FullScreenOffButton, FullScreenToggle, TotalVolumeSlider, MusicVolumeSlider, EffectsVolumeSlider.
//  Also: Plateau (the board root), ScrollBar, ObjectifsMenu, EndMenu, WinPannel, FailPannel, ScorePanel, ConfirmationMenu, InformationMenu.
using UnityEngine;
using static Example.Scene;

namespace Example
{
	public static class Level1
	{
		static readonly string[] CaseNames = { "Forest", "River", "Agriculture", "Industry", "Services", "Airport", "NuclearPlant", "Ponds", "FloodPlain", "FirstRiver" };
		static readonly int[] BuildableRanks = { 0, 2, 3, 4, 5, 6, 7, 8 };

		/// <summary>The scene's setting TotalManager.SpectateurMode: the infinite mode's spectator variant.</summary>
		public static bool Spectator;

		public static void Build()
		{
			// The board root (tag Plateau), made first: TotalManager wakes before ObjectifsMenuGUI. Its colliders are the slots only,
			// since TotalManager.DesactivatePlate turns off every collider under it.
			GameObject board = Obj("Plateau", null);
			board.tag = "Plateau";
			TotalManager tm = board.AddComponent<TotalManager>();
			tm.SpectateurMode = Spectator;
			LearningManager learning = board.AddComponent<LearningManager>();
			learning.TotalManagerScript = tm;
			learning.Explication = new bool[22];   // cases 0-8, upgrades 9 + index, general upgrades 18 + index
			tm.LearningManagerScript = learning;
			tm.Perfect = Color.green;
			tm.Good = Color.yellow;
			tm.Bad = Color.red;
			tm.LineManagerList = new LineManager[8];
			for (int l = 0; l < 8; l++)
			{
				LineManager line = Obj("Line" + l, board).AddComponent<LineManager>();
				line.transform.localPosition = new Vector3(0, 0, 2 * l);
				line.TotalManagerScript = tm;
				line.Inondable = l >= 6;   // the two lines beside the town
				if (l > 0) tm.LineManagerList[l - 1].FollowingLineManagerScript = line;
				tm.LineManagerList[l] = line;
			}
			tm.StartLineManagerScript = tm.LineManagerList[0];

			GameObject camera = Obj("Main Camera", null);
			camera.tag = "MainCamera";
			camera.transform.position = new Vector3(0, 10, -6);
			Camera camera3d = camera.AddComponent<Camera>();
			tm.ZHPCameraScript = camera.AddComponent<ZHPCamera>();

			// Music and sounds.
			AudioManager am = Music(1);
			am.ConstructionImpossible = new AudioClip();
			tm.AudioManagerScript = am;

			// The UI root: its camera, and SoundManager, which takes the button sounds under it.
			GameObject ui = Obj("UI Root", null);
			Camera uiCamera = ui.AddComponent<Camera>();
			ui.AddComponent<UICamera>();
			SoundManager sound = Sound(ui, am);

			// GUIManager, with GestionCenterGUI on its object (below): its SendMessage("CloseMenu") closes the town menu, and the town's
			// OpenMenu and the general upgrades' SelectUpgrade reach it alone. ConstructionMenuGUI, which has methods of those names and
			// which GUIManager and UpgradeMenuGUI call through their fields, has its own object, the target of its miniatures and slots.
			GameObject guiObj = Obj("GUIManager", ui);
			GUIManager gui = guiObj.AddComponent<GUIManager>();
			ConstructionMenuGUI construction = Obj("ConstructionMenuGUI", ui).AddComponent<ConstructionMenuGUI>();
			gui.TotalManagerScript = tm;
			gui.ConstructionMenuGUIScript = construction;
			gui.My3dCamera = camera3d;
			gui.MyUICamera = uiCamera;
			gui.OldTimeScale = 1f;   // what closing a menu restores before any menu has recorded the time scale
			tm.GUIManagerScript = gui;
			tm.ConstructionMenuGUIScript = construction;

			GameObject flowObj = Obj("FlowManager", null);
			FlowManager flow = flowObj.AddComponent<FlowManager>();
			flow.TotalManagerScript = tm;
			tm.FlowManagerScript = flow;

			// HUD.
			GameObject band = gui.BandeauPannel = Obj("BandeauPannel", ui);
			gui.InterfaceBasGauchePanel = Obj("InterfaceBasGauchePanel", ui);
			gui.OptionsButton = ImageButton("OptionsButton", band, guiObj, "OpenOptions");
			Button("ObjectifsButton", band, guiObj, "OpenObjectifs");
			flow.SpeedTimeButton = ImageButton("SpeedTimeButton", band, flowObj, "SpeedTime");
			gui.TipsButton = ImageButton("TipsButton", band, guiObj, "OpenTips");
			construction.ConstructionButton = ImageButton("ConstructionButton", band, guiObj, "OpenConstructionMenu");
			Button("MainMenuButton", band, guiObj, "OpenConfirmationMenuPrincipal");
			Button("RestartMissionButton", band, guiObj, "OpenConfirmationMenuRecommencer");
			tm.EndGameButton = Button("EndGameButton", band, board, "GameEnded");
			tm.EndGameButton.SetActive(false);
			tm.GameEndedIcone = Obj("GameEndedIcone", band, false);
			gui.TimePanel = Obj("TimePanel", band, false);
			gui.TimeLabel = Label("TimeLabel", gui.TimePanel);
			GameObject scorePoints = Obj("ScorePointsPanel", band, false);
			tm.ScorePointsLabel = Label("ScorePointsLabel", scorePoints);
			gui.GeneralRemplissagePanel = Obj("GeneralRemplissagePanel", ui).transform;
			gui.CityAlertPanel = Obj("CityAlertPanel", ui, false).transform;
			gui.InondationIcone = Obj("InondationIcone", gui.CityAlertPanel.gameObject, false);
			gui.SecheresseIcone = Obj("SecheresseIcone", gui.CityAlertPanel.gameObject, false);

			// Options page.
			GameObject options = gui.OptionsMenu = Obj("OptionsMenu", ui, false);
			OptionsSaver saver = Options(options, ui, sound, true);
			saver.GUIManagerScript = gui;
			gui.OptionsSaverScript = saver;

			// Tips: TipsManager on an object always active (its colouring coroutine starts before the window opens).
			GameObject tips = gui.TipsMenu = Obj("TipsMenu", ui, false);
			TipsManager tipsManager = Placeholders.Fill(Obj("TipsManager", ui).AddComponent<TipsManager>());
			tipsManager.GUIManagerScript = gui;
			tipsManager.UnviewedColor = Color.yellow;
			gui.TipsManagerScript = tipsManager;
			Button("TipsNextButton", tips, tipsManager.gameObject, "ShowNextTips");
			Button("TipsPreviousButton", tips, tipsManager.gameObject, "ShowPreviousTips");
			Button("TipsCloseButton", tips, guiObj, "CloseTips");

			// Information window, confirmations.
			gui.InformationMenu = Obj("InformationMenu", ui, false);
			gui.InformationTitleLabel = Label("InformationTitleLabel", gui.InformationMenu);
			gui.InformationLabel = Label("InformationLabel", gui.InformationMenu);
			Button("InformationCloseButton", gui.InformationMenu, guiObj, "HideInformations");
			gui.ConfirmationMenu = Obj("ConfirmationMenu", ui, false);
			gui.ConfirmationMenuPrincipal = Obj("ConfirmationMenuPrincipal", gui.ConfirmationMenu, false);
			Button("MainMenuYesButton", gui.ConfirmationMenuPrincipal, guiObj, "GoToHome");
			Button("MainMenuNoButton", gui.ConfirmationMenuPrincipal, guiObj, "CloseConfirmationMenu");
			gui.ConfirmationRecommencer = Obj("ConfirmationRecommencer", gui.ConfirmationMenu, false);
			Button("RestartYesButton", gui.ConfirmationRecommencer, guiObj, "RestartMission");
			Button("RestartNoButton", gui.ConfirmationRecommencer, guiObj, "CloseConfirmationMenu");
			gui.ConfirmationSpectateur = Obj("ConfirmationSpectateur", gui.ConfirmationMenu, false);
			Button("SpectatorYesButton", gui.ConfirmationSpectateur, board, "GameEnded");
			Button("SpectatorNoButton", gui.ConfirmationSpectateur, guiObj, "CloseConfirmationMenu");

			// Objectives and the end of a mission: ObjectifsMenuGUI makes an ObjectifManager panel per objective from the prefab.
			ObjectifsMenuGUI objectives = Obj("ObjectifsMenuGUI", ui).AddComponent<ObjectifsMenuGUI>();
			objectives.InGame = true;
			objectives.GUIManagerScript = gui;
			objectives.TotalManagerScript = tm;
			gui.ObjectifsMenuGUIScript = objectives;
			tm.ObjectifsMenuGUIScript = objectives;
			GameObject objectivesMenu = objectives.ObjectifsMenu = gui.ObjectifsMenu = Obj("ObjectifsMenu", ui, false);
			objectives.BriefingLabel = Label("BriefingLabel", objectivesMenu);
			objectives.ObjectifPanelContainer = Obj("ObjectifPanelContainer", objectivesMenu).transform;
			Button("ObjectifsCloseButton", objectivesMenu, guiObj, "CloseObjectifs");
			GameObject endMenu = objectives.EndMenu = Obj("EndMenu", ui, false);
			objectives.EndMessageLabel = Label("EndMessageLabel", endMenu);
			objectives.EndObjectifPanelContainer = Obj("EndObjectifPanelContainer", endMenu).transform;
			objectives.WinPannel = Obj("WinPannel", endMenu, false);
			objectives.FailPannel = Obj("FailPannel", endMenu, false);
			Button("NextLevelButton", objectives.WinPannel, guiObj, "NextLevel");
			Button("EndRestartButton", endMenu, guiObj, "RestartMission");
			Button("EndHomeButton", endMenu, guiObj, "GoToHome");
			objectives.ScorePanel = scorePoints;
			GameObject objectivePanel = Obj("ObjectifPanel", null);
			ObjectifManager om = Placeholders.Fill(objectivePanel.AddComponent<ObjectifManager>());
			// hidden until the scripts show them: the checks, the counter (UpdateObjectif), the hint (InitObjectifVisual)
			foreach (GameObject hidden in new[] { om.checkOk, om.checkNo, om.Compteur.gameObject, om.Astuce.gameObject }) hidden.SetActive(false);
			objectives.BaseObjectifPannel = EngineHost.Prefab(objectivePanel);

			// Score panel of the infinite mode.
			ScoreManager score = Obj("ScoreManager", ui).AddComponent<ScoreManager>();
			score.TotalManagerScript = tm;
			score.LearningManagerScript = learning;
			learning.ScoreManagerScript = score;
			score.ScorePanel = Obj("ScorePanel", ui, false);
			score.EchecPanel = Obj("EchecPanel", score.ScorePanel, false);
			score.ReussitePanel = Obj("ReussitePanel", score.ScorePanel, false);
			Button("ScoreRestartButton", score.ScorePanel, guiObj, "RestartMission");
			Button("ScoreHomeButton", score.ScorePanel, guiObj, "GoToHome");
			Placeholders.Fill(score);

			// The case rollover (hovering a slot), on an object always active for its refreshing coroutine.
			RolloverManager caseRollover = Obj("CaseRollover", ui).AddComponent<RolloverManager>();
			caseRollover.Rollover = gui.RolloverPanel = Obj("RolloverPanel", caseRollover.gameObject, false);
			caseRollover.GUIManagerScript = gui;
			gui.RolloverManagerCaseScript = Placeholders.Fill(caseRollover);

			// Upgrade menu: UpgradeMenuGUI > EvolutionsMenu > UpgradeSlot<i> > UpgradeButton<i>, the path RolloverManager.Awake climbs.
			GameObject upgradeObj = Obj("UpgradeMenu", ui);
			UpgradeMenuGUI upgradeMenu = upgradeObj.AddComponent<UpgradeMenuGUI>();
			upgradeMenu.ConstructionMenuGUIScript = construction;
			tm.UpgradeMenuGUIScript = upgradeMenu;
			GameObject evolutions = upgradeMenu.EvolutionsMenu = Obj("EvolutionsMenu", upgradeObj, false);
			upgradeMenu.EvolutionsGeneralesMenu = Obj("EvolutionsGeneralesMenu", upgradeObj, false);
			upgradeMenu.spriteNameList = new string[18];
			for (int k = 0; k < 18; k++) upgradeMenu.spriteNameList[k] = "evolution" + k;
			Button("UpgradeCloseButton", evolutions, upgradeObj, "CloseEvolutions");
			upgradeMenu.UIImageButtonList = new UIImageButton2[4];   // the most upgrades a case has: the river's four
			upgradeMenu.UpgradeRolloverList = new GameObject[4];
			for (int i = 0; i < 4; i++)
			{
				UIImageButton2 b = ImageButton("UpgradeButton" + i, Obj("UpgradeSlot" + i, evolutions, false), upgradeObj, "SelectUpgrade");
				b.gameObject.AddComponent<Argument>().number = i;
				Message<UIButtonMessage>(b.gameObject, upgradeObj, "CloseRollover", UIButtonMessage.Trigger.OnMouseOver);
				Message<UIButtonMessage>(b.gameObject, upgradeObj, "CloseAllRollover", UIButtonMessage.Trigger.OnMouseOut);
				RolloverManager ro = Rollover(b.gameObject, Obj("UpgradeRollover" + i, b.gameObject, false), "UpgradeInfo" + i, gui);
				ro.isCase = false;
				ro.isUpgrade = true;
				ro.UpgradeMenuGUIScript = upgradeMenu;
				upgradeMenu.UIImageButtonList[i] = b;
				upgradeMenu.UpgradeRolloverList[i] = ro.Rollover;
			}
			// The river's panel: ShowWaterDescription shows WaterRolloverPanel; its information button in it.
			RolloverManager water = Obj("WaterDescription", evolutions).AddComponent<RolloverManager>();
			water.WaterRolloverPanel = Obj("WaterRolloverPanel", water.gameObject, false);
			water.GUIManagerScript = gui;
			Button("WaterInfoButton", water.WaterRolloverPanel, water.gameObject, "ShowWaterInformations");
			upgradeMenu.WaterDescription = Placeholders.Fill(water);

			// Construction menu: a miniature per buildable rank, with its Argument, its rollover (RolloverList by rank) and its information button.
			construction.TotalManagerScript = tm;
			construction.newUpdateRank = -1;   // no miniature chosen
			construction.Possible = Color.green;
			construction.Impossible = Color.red;
			GameObject constructionMenu = construction.ConstructionCaseMenu = Obj("ConstructionCaseMenu", ui, false);
			construction.RolloverList = new GameObject[9];
			for (int r = 0; r < 9; r++) construction.RolloverList[r] = Obj("MiniatureRollover" + r, constructionMenu, false);
			construction.MiniatureList = new UIImageButton2[BuildableRanks.Length];
			construction.ConstruireRolloverList = new GameObject[BuildableRanks.Length];
			construction.ConstructionImpossibleList = new UISprite[BuildableRanks.Length];
			for (int i = 0; i < BuildableRanks.Length; i++)
			{
				int r = BuildableRanks[i];
				UIImageButton2 b = ImageButton("Miniature" + r, constructionMenu, construction.gameObject, "SelectUpdateRank");
				b.gameObject.AddComponent<Argument>().number = r;
				Message<UIButtonMessage>(b.gameObject, construction.gameObject, "ActiveRollover", UIButtonMessage.Trigger.OnMouseOver);
				Message<UIButtonMessage>(b.gameObject, b.gameObject, "ShowRollover", UIButtonMessage.Trigger.OnMouseOver);
				Message<UIButtonMessage>(b.gameObject, construction.gameObject, "DisactiveRollover", UIButtonMessage.Trigger.OnMouseOut);
				Rollover(b.gameObject, construction.RolloverList[r], "MiniatureInfo" + r, gui).isInterface = true;
				construction.ConstruireRolloverList[i] = Obj("ConstruireRollover" + r, b.gameObject, false);
				construction.ConstructionImpossibleList[i] = Obj("ConstructionImpossible" + r, b.gameObject, false).AddComponent<UISprite>();
				construction.MiniatureList[i] = b;
			}

			// The town: its blocks, its water and quality planes, its button for the general upgrades.
			GameObject city = Obj("City", null);
			city.transform.position = new Vector3(0, 0, 17);
			CityVisualManager cityVisual = city.AddComponent<CityVisualManager>();
			cityVisual.TotalManagerScript = tm;
			tm.CityVisualManagerScript = cityVisual;
			cityVisual.VisualManagerCityList = new VisualManager[9];
			for (int i = 0; i < 9; i++)
			{
				VisualManager block = Obj("Block" + i, city).AddComponent<VisualManager>();
				block.VisualList = new GameObject[6];   // SetCity picks visuals 0 to 5
				for (int v = 0; v < 6; v++) block.VisualList[v] = Obj("Visual" + v, block.gameObject, v == 0);
				cityVisual.VisualManagerCityList[i] = block;
			}
			CityWaterManager cityWater = Obj("CityWater", city).AddComponent<CityWaterManager>();
			cityWater.TotalManagerScript = tm;
			cityWater.City = city;
			cityWater.WaterPlane = Obj("WaterPlane", cityWater.gameObject);
			cityWater.FlowControllerScript = cityWater.WaterPlane.AddComponent<FlowController>();
			GameObject qualityPlane = Obj("QualityPlane", cityWater.gameObject);
			qualityPlane.AddComponent<QualityPlanPicker>();
			qualityPlane.AddComponent<Renderer>();
			LimitManager limits = Obj("Limits", cityWater.gameObject).AddComponent<LimitManager>();
			limits.MinHeight = cityWater.MinLevel;
			limits.MaxHeight = cityWater.MaxLevel;
			tm.CityWaterManagerlist = new[] { cityWater };
			gui.CentreGestionTransform = city.transform;
			gui.AlertPositionner = city.transform;
			gui.CityRollover = Obj("CityRollover", ui, false);

			GameObject gestionObj = guiObj;
			GestionCenterGUI gestion = gestionObj.AddComponent<GestionCenterGUI>();
			gestion.TotalManagerScript = tm;
			gestion.UpgradeMenuGUIScript = upgradeMenu;
			gestion.separator = 0;
			gestion.ProductionColor = Color.blue;
			gestion.BesoinColor = Color.green;
			tm.GestionCenterGUIScript = gestion;
			GameObject town = gui.CentreGestionRollover = Button("TownButton", ui, gestionObj, "OpenMenu");
			Message<UIButtonMessage>(town, guiObj, "ShowCityRollover", UIButtonMessage.Trigger.OnMouseOver);
			Message<UIButtonMessage>(town, guiObj, "HideCityRollover", UIButtonMessage.Trigger.OnMouseOut);
			Placeholders.Fill(town.AddComponent<ChangeCursor>());
			GameObject gestionMenu = gestion.GestionCenterMenu = Obj("GestionCenterMenu", gestionObj, false);
			Button("GestionCloseButton", gestionMenu, gestionObj, "CloseMenu");
			int generals = ValueBase.UpgradeProductionList.Length;
			gestion.UIImageButtonList = new UIImageButton2[generals];
			gestion.UpgradeRolloverList = new GameObject[generals];
			for (int i = 0; i < generals; i++)
			{
				UIImageButton2 b = ImageButton("GeneralUpgradeButton" + i, Obj("GeneralUpgradeSlot" + i, gestionMenu, false), gestionObj, "SelectUpgrade");
				b.gameObject.AddComponent<Argument>().number = i;
				Message<UIButtonMessage>(b.gameObject, gestionObj, "CloseRollover", UIButtonMessage.Trigger.OnMouseOver);
				Message<UIButtonMessage>(b.gameObject, b.gameObject, "ShowRollover", UIButtonMessage.Trigger.OnMouseOver);
				Message<UIButtonMessage>(b.gameObject, gestionObj, "CloseAllRollover", UIButtonMessage.Trigger.OnMouseOut);
				RolloverManager ro = Rollover(b.gameObject, Obj("GeneralUpgradeRollover" + i, b.gameObject, false), "GeneralUpgradeInfo" + i, gui);
				gestion.UIImageButtonList[i] = b;
				gestion.UpgradeRolloverList[i] = ro.Rollover;
			}

			// The score triangle: three corners (the third made equilateral), its sides and axes, the marker at the barycentre.
			GameObject triangle = gui.TrianglePanel = Obj("TrianglePanel", ui);
			Transform env = Obj("EnvironmentCorner", triangle).transform, eco = Obj("EconomyCorner", triangle).transform, soc = Obj("SocialCorner", triangle).transform;
			env.position = new Vector3(-1, 0, 0);
			eco.position = new Vector3(1, 0, 0);
			soc.position = new Vector3(0, 1, 0);
			Equilateral equilateral = soc.gameObject.AddComponent<Equilateral>();
			equilateral.t1 = env;
			equilateral.t2 = eco;
			LineRendererManager lines = Obj("TriangleLines", triangle).AddComponent<LineRendererManager>();
			lines.a = lines.tenv = env;
			lines.b = lines.teco = eco;
			lines.c = lines.tsoc = soc;
			lines.LineRendererScriptA = Obj("SideA", lines.gameObject).AddComponent<LineRenderer>();
			lines.LineRendererScriptB = Obj("SideB", lines.gameObject).AddComponent<LineRenderer>();
			lines.LineRendererScriptC = Obj("SideC", lines.gameObject).AddComponent<LineRenderer>();
			lines.AxeEnv = Obj("AxeEnv", lines.gameObject).AddComponent<LineRenderer>();
			lines.AxeEco = Obj("AxeEco", lines.gameObject).AddComponent<LineRenderer>();
			lines.AxeSoc = Obj("AxeSoc", lines.gameObject).AddComponent<LineRenderer>();
			GameObject marker = Obj("TrianglePoint", triangle);
			Barycentre barycentre = marker.AddComponent<Barycentre>();
			barycentre.tenv = env;
			barycentre.teco = eco;
			barycentre.tsoc = soc;
			barycentre.contenant = triangle.AddComponent<BoxCollider>();
			barycentre.contenant.size = new Vector3(4, 4, 4);
			tm.BarycentreScript = barycentre;
			tm.TrianglePoint = marker.AddComponent<UISprite>();

			// Ambient life: planes (one per airport), a car on the roads, a sheep; the scroll bar that moves the camera.
			GameObject ambient = Obj("Ambient", null);
			PlaneManager planes = Obj("PlaneManager", ambient).AddComponent<PlaneManager>();
			planes.TotalManagerScript = tm;
			planes.PlaneList = new GameObject[4];
			planes.StoppingList = new bool[4];
			for (int i = 0; i < 4; i++) planes.PlaneList[i] = Obj("Plane" + i, planes.gameObject, false);
			planes.WayPoints1 = new[] { Point("PlaneWayPoint1", planes.gameObject, new Vector3(-20, 5, 0)) };
			planes.WayPoints2 = new[] { Point("PlaneWayPoint2", planes.gameObject, new Vector3(20, 5, 20)) };
			CarManager cars = Obj("CarManager", ambient).AddComponent<CarManager>();
			cars.MyCar = Obj("Car", cars.gameObject);
			cars.center = Point("RoadCenter", cars.gameObject, new Vector3(0, 0, 17));
			WayPoints[] roads = new WayPoints[3];
			cars.WayPointsList = new Transform[3];
			for (int i = 0; i < 3; i++)
			{
				cars.WayPointsList[i] = Point("Road" + i, cars.gameObject, new Vector3(4 * i - 4, 0, 20));
				roads[i] = cars.WayPointsList[i].gameObject.AddComponent<WayPoints>();
			}
			for (int i = 0; i < 3; i++) roads[i].AccessibleWayPoints = new[] { roads[(i + 1) % 3], roads[(i + 2) % 3] };
			cars.MyStartingWayPoint = roads[0];
			MoutonManager sheep = Obj("MoutonManager", ambient).AddComponent<MoutonManager>();
			sheep.MyMouton = Obj("Mouton", sheep.gameObject);
			sheep.WayPointsList = new[] { Point("Pasture0", sheep.gameObject, new Vector3(-6, 0, 3)), Point("Pasture1", sheep.gameObject, new Vector3(-5, 0, 5)) };
			GameObject scroll = Obj("ScrollBar", ui);
			UIScrollBar bar = scroll.AddComponent<UIScrollBar>();
			bar.eventReceiver = scroll;
			ScrollbarScript scrollScript = scroll.AddComponent<ScrollbarScript>();
			scrollScript.uiScrollBar = bar;
			scrollScript.cameraMin = camera.transform.position;
			scrollScript.cameraMax = camera.transform.position + new Vector3(0, 0, 14);

			// The ten case prefabs, then the board: five slots a line, each with its case (the river at 2, forest elsewhere).
			tm.prefabList = new GameObject[10];
			for (int r = 0; r < 10; r++) tm.prefabList[r] = CasePrefab(r);
			for (int l = 0; l < 8; l++)
				for (int p = 0; p < 5; p++)
					Slot(tm.LineManagerList[l], l, p, tm.prefabList[p != 2 ? 0 : l == 0 ? 9 : 1], guiObj, upgradeMenu);

			Placeholders.Fill(gui);   // flow indicators, flow icons, cursors
			Placeholders.Fill(tm);    // HUD labels and gauges
			sound.UIButtonSoundList = ui.GetComponentsInChildren<UIButtonSound>(true);
		}

		// A slot: its position, ChangeSelector, outline, collider and the intern and extern handlers, then its case from the prefab.
		static void Slot(LineManager line, int l, int p, GameObject prefab, GameObject gui, UpgradeMenuGUI upgradeMenu)
		{
			GameObject slot = Obj("Slot" + l + "_" + p, line.gameObject);
			slot.transform.localPosition = new Vector3(2 * (p - 2), 0, 0);
			slot.AddComponent<PositionManager>().Position = p;
			slot.AddComponent<ChangeSelector>().UpgradeMenuGUIScript = upgradeMenu;
			GameObject contour = Obj("Contour", slot, false);
			contour.AddComponent<Renderer>();
			slot.AddComponent<ContourTransforms>().ContourList = new[] { contour };
			slot.AddComponent<BoxCollider>();
			Message<UIButtonMessage2>(slot, slot, "AfficheUpgrade", UIButtonMessage.Trigger.OnClick);
			Message<UIButtonMessage2>(slot, gui, "ShowRollover", UIButtonMessage.Trigger.OnMouseOver);
			Message<UIButtonMessage2>(slot, gui, "HideRollover", UIButtonMessage.Trigger.OnMouseOut);
			foreach (UIButtonMessage2 m in new[] {
				Message<UIButtonMessage2>(slot, upgradeMenu.ConstructionMenuGUIScript.gameObject, "RecupAll", UIButtonMessage.Trigger.OnMouseOver),
				Message<UIButtonMessage2>(slot, upgradeMenu.ConstructionMenuGUIScript.gameObject, "ChangeCase", UIButtonMessage.Trigger.OnClick) })
			{
				m.intern = false;
				m.enabled = false;
			}
			GameObject c = (GameObject)Object.Instantiate(prefab);
			c.transform.parent = slot.transform;
			c.transform.localPosition = Vector3.zero;
		}

		// A case prefab: its Case class at its rank, a VisualManager (a decoration per upgrade), its GUI with the labels GetLabel
		// looks for; wetlands add RemplissageManager and its icons; rivers and wetlands a CaseWaterManager and their water surface.
		static GameObject CasePrefab(int rank)
		{
			GameObject go = new GameObject(CaseNames[rank]);
			bool river = rank == 1 || rank == 9, wetland = rank == 7 || rank == 8;
			Case c = river ? go.AddComponent<WaterCase>() : rank == 7 ? go.AddComponent<Ponds>() : rank == 8 ? go.AddComponent<FloodPlain>() : (Case)go.AddComponent<GroundCase>();
			c.UpdateRank = rank;
			VisualManager visual = go.AddComponent<VisualManager>();
			visual.UpgradeVisualList = new GameObject[ValueBase.CaseStatisticsList[rank].AvailableUpgrade.Length];
			for (int i = 0; i < visual.UpgradeVisualList.Length; i++) visual.UpgradeVisualList[i] = Obj("Upgrade" + i, go, false);
			string[] labels;
			if (river)
			{
				go.AddComponent<WaterGUI>();
				labels = new[] { "EconomyValue", "EnvironmentValue", "QualityModifValue", "FlowValue", "QualityValue" };
			}
			else if (wetland)
			{
				go.AddComponent<ZHCaseGUI>();
				labels = new[] { "EconomyValue", "EnvironmentValue", "QualityModifValue", "MaxQuantityValue", "CurrentQuantityValue" };
			}
			else
			{
				go.AddComponent<GroundCaseGUI>();
				labels = new[] { "EconomyValue", "EnvironmentValue", "QualityModifValue", "QuantityValue" };
			}
			foreach (string label in labels) Label(label, go);
			if (wetland)
			{
				RemplissageManager filling = go.AddComponent<RemplissageManager>();
				filling.ZH = (HumidZone)c;
				filling.MyPanel = Obj("RemplissagePanel", go, false);
				filling.FlecheMonte = Obj("FlecheMonte", filling.MyPanel);
				filling.FlecheDescend = Obj("FlecheDescend", filling.MyPanel);
				filling.NiveauNormal = Obj("NiveauNormal", filling.MyPanel);
				filling.NiveauHaut = Obj("NiveauHaut", filling.MyPanel);
				filling.NiveauBas = Obj("NiveauBas", filling.MyPanel);
				filling.DisconnectedIcone = Obj("DisconnectedIcone", filling.MyPanel);
			}
			if (river || wetland)
			{
				CaseWaterManager surface = go.AddComponent<CaseWaterManager>();
				surface.WaterPlaneParent = Obj("WaterPlane", go);
				surface.WaterPlaneParent.AddComponent<MeshFilter>().sharedMesh.vertices = new[] {
					new Vector3(-1, 0, -1), new Vector3(1, 0, -1), new Vector3(-1, 0, 1), new Vector3(1, 0, 1) };
			}
			return EngineHost.Prefab(go);
		}

		// A rollover for a button: its panel, its labels (placeholders) and, in the panel, an information button back to the button.
		static RolloverManager Rollover(GameObject button, GameObject panel, string infoName, GUIManager gui)
		{
			RolloverManager ro = button.AddComponent<RolloverManager>();
			ro.Rollover = panel;
			ro.ArgumentScript = button.GetComponent<Argument>();
			ro.GUIManagerScript = gui;
			Button(infoName, panel, button, "ShowInformations");
			return Placeholders.Fill(ro);
		}

		static Transform Point(string name, GameObject parent, Vector3 position)
		{
			Transform t = Obj(name, parent).transform;
			t.position = position;
			return t;
		}

		static UILabel Label(string name, GameObject parent)
		{
			return Obj(name, parent).AddComponent<UILabel>();
		}
	}
}
