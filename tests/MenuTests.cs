// Jobs 1 to 3: the home menu, choosing and loading a mission, the options (menu and board), and the rules they rest on.
using Example;
using UnityEngine;
using Xunit;

/// <summary>
/// Boots the home menu, or a board, through Host and checks the home buttons, mission unlocking,
/// mission presentation, loading screens and options against PlayerPrefs, QualitySettings, Screen,
/// the audio sources and the level loaded.
/// </summary>
public class MenuTests
{
	static bool Shown(string name) { return Host.Find(name).activeInHierarchy; }
	/// <summary>
	/// The mission button's first UISprite is named "missionN_on" when the mission is open and
	/// "missionN_off" when it is shut.
	/// </summary>
	static string Sprite(int mission) { return Host.Find("Mission" + mission).GetComponentInChildren<UISprite>().spriteName; }
	static bool Lit(string name) { return Host.Find(name).GetComponent<UIImageButton2>().activated; }
	/// <summary>
	/// Sets sliderValue directly; the tests read the volumes right after it, with no run.
	/// </summary>
	static void Slide(string name, float v) { Host.Find(name).GetComponent<UISlider>().sliderValue = v; }

	static void FreshScreen()
	{
		// These engine settings are shared state, so the tests that read the quality level or the
		// full screen flag set known values first: 1280x720 windowed, quality 3, volume 1.
		Screen.width = 1280; Screen.height = 720; Screen.fullScreen = false;
		QualitySettings.SetQualityLevel(3, true); AudioListener.volume = 1f;
	}

	[Fact]
	public void HomeMenuRecordsTheFullGameCreditsDeleteAndQuit()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("isDemo", 1);
		// Both flags are stored before boot, so the reset to 0 read below can only come from the
		// home menu's start-up.
		PlayerPrefs.SetInt("FromLevel", 1);
		GA.API.Design.Events.Clear();
		Host.Boot();
		Host.Run(2.5f);
		Assert.Equal(0, PlayerPrefs.GetInt("isDemo"));
		Assert.Equal(0, PlayerPrefs.GetInt("FromLevel"));
		// The start-up also adds "Jeu Complet" to GA.API.Design.Events and shows the full-game
		// panels in place of the demo ones.
		Assert.Contains("Jeu Complet", GA.API.Design.Events);
		Assert.True(Shown("FullGameOnly"));
		Assert.False(Shown("DemoOnly"));
		Assert.True(Host.Find("MusicSource").GetComponent<AudioSource>().isPlaying);

		Assert.True(Host.Click("CreditsButton"));
		Assert.True(Shown("CreditsPage"));
		Assert.True(Host.Click("CreditsCloseButton"));
		Assert.False(Shown("CreditsPage"));

		MissionManager.FinishedMission(1);
		// The Delete key removes the finished-mission record written just before.
		EngineHost.PressButton("Delete");
		Host.Run(0.1f);
		Assert.False(PlayerPrefs.HasKey("FinishedMission1"));
		// The -1 default tells a stored 0 apart from a missing key, so FromLevel must be written
		// as 0 and not deleted.
		Assert.Equal(0, PlayerPrefs.GetInt("FromLevel", -1));

		Assert.True(Host.Click("QuitButton"));
		Assert.True(EngineHost.QuitRequested);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void MissionChoiceLoadingScreensAndPlay()
	{
		PlayerPrefs.DeleteAll();
		// With missions 1 and 2 finished, missions 1 to 3 are open, while only 1 and 2 show a
		// check mark.
		MissionManager.FinishedMission(1);
		MissionManager.FinishedMission(2);
		Host.Boot();
		Host.Run(0.5f);
		Assert.True(Host.Click("ScenarioSelectionButton"));
		MissionManager mm = Host.Find<MissionManager>();
		for (int m = 1; m <= 5; m++)
		{
			bool open = m <= 3;
			Assert.Equal("mission" + m + (open ? "_on" : "_off"), Sprite(m));
			Assert.Equal(open ? mm.ActiveColor : mm.InactiveColor, mm.MissionTitleList[m - 1].color);
			Assert.Equal(open, Host.Clickable(Host.Find("Mission" + m)));
			Assert.Equal(m <= 2, mm.CheckOkList[m - 1].activeSelf);
		}

		// Mission 3's hints, then mission 2's presentation on the same panels: it lists its objectives and their own hints only;
		// the mission buttons wait while it is open.
		Assert.True(Host.Click("Mission3"));
		ObjectifsMenuGUI objectives = Host.Find<ObjectifsMenuGUI>();
		// Mission 3's presentation shows the hint of its third objective.
		Assert.True(objectives.ObjectifManagerList[2].Astuce.gameObject.activeSelf);
		Assert.True(Host.Click("ClosePresentationButton"));
		Assert.True(Host.Click("Mission2"));
		// The same objective panels are reused for mission 2, and its third hint is hidden again.
		Assert.False(objectives.ObjectifManagerList[2].Astuce.gameObject.activeSelf);
		Assert.True(Shown("PresentationMissionPannel"));
		// While the presentation is open, the other mission buttons cannot be clicked.
		Assert.False(Host.Clickable(Host.Find("Mission1")));
		int listed = System.Array.FindAll(objectives.ObjectifManagerList, o => o.gameObject.activeSelf).Length;
		// The number of active objective panels equals mission 2's objective count.
		Assert.Equal(objectives.ObjectifList.Length, listed);
		Assert.True(listed > 0);
		Assert.Equal(objectives.ObjectifList[0].Description, objectives.ObjectifManagerList[0].DescriptionLabel.text);

		// Start: the loading screens, Next and Previous at the first, middle and last screen.
		Assert.True(Host.Click("StartMissionButton"));
		// Start stores the chosen mission under ChoosenLevel before the loading screens show.
		Assert.Equal(2, PlayerPrefs.GetInt("ChoosenLevel"));
		Assert.True(Shown("LoadingScreen1"));
		Assert.False(Shown("PreviousButton"));
		Assert.True(Host.Click("NextButton"));
		Assert.True(Shown("LoadingScreen2") && !Shown("LoadingScreen1") && Shown("PreviousButton") && Shown("NextButton"));
		Assert.True(Host.Click("NextButton"));
		Assert.True(Shown("LoadingScreen3"));
		Assert.False(Shown("NextButton"));
		Assert.True(Host.Click("PreviousButton"));
		Assert.True(Host.Click("PreviousButton"));
		Assert.True(Shown("LoadingScreen1") && !Shown("LoadingScreen2") && !Shown("PreviousButton") && Shown("NextButton"));

		// Waits up to 100 frames for PlayButton; the level stays at 0 until Play is clicked, and
		// reaches 1 after a 0.5 s run.
		for (int i = 0; i < 100 && !Shown("PlayButton"); i++) Host.Run(Host.FrameSeconds);
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Host.Click("PlayButton"));
		Host.Run(0.5f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(2, PlayerPrefs.GetInt("ChoosenLevel"));
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void InfiniteModeButtonLoadsLevelNine()
	{
		PlayerPrefs.DeleteAll();
		Host.Boot();
		Host.Run(0.5f);
		Assert.True(Host.Click("InfiniteModeButton"));
		// The infinite mode stores level 9 and goes through the same loading screens and Play
		// button.
		Assert.Equal(9, PlayerPrefs.GetInt("ChoosenLevel"));
		Assert.True(Shown("LoadingScreen1"));
		for (int i = 0; i < 100 && !Shown("PlayButton"); i++) Host.Run(Host.FrameSeconds);
		Assert.True(Host.Click("PlayButton"));
		Host.Run(0.5f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void MenuOptionsVolumesSaveAvoidQualityAndFullScreen()
	{
		PlayerPrefs.DeleteAll();
		FreshScreen();
		Host.Boot();
		Host.Run(2.5f);   // past the music's fade in
		Assert.True(Host.Click("OptionsButton"));
		Host.Run(0.1f);
		Assert.Equal(3, QualitySettings.GetQualityLevel());   // nothing stored: the level the game runs at
		SoundManager sound = Host.Find<SoundManager>();
		// The total volume drives AudioListener.volume, the music slider the music source, and the
		// effects slider both the gameplay source and the button sounds, including those in other
		// panels such as Mission3.
		Slide("TotalVolumeSlider", 0.5f);
		Slide("MusicVolumeSlider", 0.4f);
		Slide("EffectsVolumeSlider", 0.3f);
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Equal(0.4f, sound.MusicAudioSource.volume);
		Assert.Equal(0.3f, sound.GameplayAudioSource.volume);
		Assert.Equal(0.3f, Host.Find("SaveButton").GetComponent<UIButtonSound>().volume);
		Assert.Equal(0.3f, Host.Find("Mission3").GetComponent<UIButtonSound>().volume);

		// Each quality button: the engine's six levels give 0, 3 and 5, and light that button alone.
		Assert.True(Host.Click("LowButton"));
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.True(Lit("LowButton") && !Lit("MediumButton") && !Lit("HighButton"));
		Assert.True(Host.Click("MediumButton"));
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		Assert.True(!Lit("LowButton") && Lit("MediumButton") && !Lit("HighButton"));
		Assert.True(Host.Click("HighButton"));
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		Assert.True(!Lit("LowButton") && !Lit("MediumButton") && Lit("HighButton"));

		// Full screen on sets Screen.fullScreen and shows its toggle mark; off clears both.
		Assert.True(Host.Click("FullScreenOnButton"));
		Assert.True(Screen.fullScreen);
		Assert.True(Shown("FullScreenToggle"));
		Assert.True(Host.Click("FullScreenOffButton"));
		Assert.False(Screen.fullScreen);
		Assert.False(Shown("FullScreenToggle"));

		// Save stores the volumes and the quality and goes home; Avoid puts the stored ones back.
		Assert.True(Host.Click("SaveButton"));
		Assert.True(Shown("AcceuilMenu") && !Shown("OptionsMenu"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("TotalVolume"));
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("MusicVolume"));
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("EffectsVolume"));
		// The stored quality is 5, from the last button pressed, High.
		Assert.Equal(5, PlayerPrefs.GetInt("QualitySettings"));
		Assert.True(Host.Click("OptionsButton"));
		Slide("TotalVolumeSlider", 0.1f);
		Slide("MusicVolumeSlider", 0.9f);
		Slide("EffectsVolumeSlider", 0.8f);
		Assert.True(Host.Click("LowButton"));
		// Avoid drops the unsaved slider and quality changes and puts back the stored 0.5, 0.4,
		// 0.3 and 5, leaving the stored music volume as it was.
		Assert.True(Host.Click("AvoidButton"));
		Assert.True(Shown("AcceuilMenu") && !Shown("OptionsMenu"));
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Equal(0.4f, sound.MusicAudioSource.volume);
		Assert.Equal(0.3f, sound.GameplayAudioSource.volume);
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("MusicVolume"));
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void SavedQualityBetweenTheButtonsLightsMedium()
	{
		PlayerPrefs.DeleteAll();
		// A stored 4 lies between Medium's 3 and High's 5; boot applies 4 as it is, and the
		// options light Medium.
		PlayerPrefs.SetInt("QualitySettings", 4);
		Host.Boot();
		Host.Run(0.5f);
		Assert.True(Host.Click("OptionsButton"));
		Host.Run(0.1f);
		Assert.Equal(4, QualitySettings.GetQualityLevel());
		Assert.True(!Lit("LowButton") && Lit("MediumButton") && !Lit("HighButton"));
	}

	[Fact]
	public void BoardOptionsPauseAndRestoreThenFullScreenBackInTheMenu()
	{
		PlayerPrefs.DeleteAll();
		FreshScreen();
		Host.StartBoard(1);
		Host.Run(2.5f);
		Assert.True(Host.Click("OptionsButton"));
		Assert.True(Shown("OptionsMenu"));
		// On the board, opening the options pauses it; Save and Avoid both give back 1.
		Assert.Equal(0f, Time.timeScale);
		Slide("MusicVolumeSlider", 0.6f);
		Assert.True(Host.Click("SaveButton"));
		Assert.False(Shown("OptionsMenu"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0.6f, PlayerPrefs.GetFloat("MusicVolume"));
		Assert.True(Host.Click("OptionsButton"));
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Host.Click("AvoidButton"));
		Assert.Equal(1f, Time.timeScale);

		// Back in the menu, its full screen buttons reach the manager kept from the first level.
		Assert.True(Host.Click("MainMenuButton"));
		// MainMenuYesButton confirms and loads level 0.
		Assert.True(Host.Click("MainMenuYesButton"));
		Host.Run(0.5f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Host.Click("OptionsButton"));
		Assert.True(Host.Click("FullScreenOnButton"));
		Assert.True(Screen.fullScreen);
		Assert.True(Shown("FullScreenToggle"));
		Assert.True(Host.Click("FullScreenOffButton"));
		Assert.False(Screen.fullScreen);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void EachMissionAfterAFinishedOneIsOpen()
	{
		PlayerPrefs.DeleteAll();
		MissionManager.FinishedMission(2);
		// The value 0 is stored for mission 3, so its key exists but does not count as finished.
		PlayerPrefs.SetInt("FinishedMission3", 0);
		Host.Boot();
		Host.Run(0.1f);
		Assert.True(Host.Click("ScenarioSelectionButton"));
		MissionManager mm = Host.Find<MissionManager>();
		// A mission is available when it is mission 1 or when the one before it holds 1; mission 4
		// stays shut because mission 3 holds 0.
		Assert.True(mm.IsDisponibleMission(1));
		Assert.False(mm.IsDisponibleMission(2));
		Assert.True(mm.IsDisponibleMission(3));
		Assert.False(mm.IsDisponibleMission(4));   // a value other than 1 is not finished
		Assert.Equal(new[] { "mission1_on", "mission2_off", "mission3_on", "mission4_off", "mission5_off" },
			new[] { Sprite(1), Sprite(2), Sprite(3), Sprite(4), Sprite(5) });
		Assert.True(mm.CheckOkList[1].activeSelf);
		Assert.False(mm.CheckOkList[2].activeSelf);

		// The presentation shuts the open missions' colliders and closing gives back those only.
		Assert.True(Host.Click("Mission3"));
		Assert.True(Host.Click("ClosePresentationButton"));
		// After closing, missions 1 and 3 are clickable again, while mission 2 stays shut.
		Assert.True(Host.Clickable(Host.Find("Mission1")) && Host.Clickable(Host.Find("Mission3")));
		Assert.False(Host.Clickable(Host.Find("Mission2")));
	}
}
