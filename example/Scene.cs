// The pieces both scenes are built of: plain objects, buttons, sliders, the music, and the options page that the home
// menu and the board share.
using UnityEngine;

namespace Example
{
	public static class Scene
	{
		public static GameObject Obj(string name, GameObject parent, bool active = true)
		{
			GameObject go = new GameObject(name);
			if (parent) go.transform.parent = parent.transform;
			if (!active) go.SetActive(false);
			return go;
		}

		public static T Message<T>(GameObject go, GameObject target, string functionName, UIButtonMessage.Trigger trigger) where T : UIButtonMessage
		{
			T message = go.AddComponent<T>();
			message.target = target;
			message.functionName = functionName;
			message.trigger = trigger;
			return message;
		}

		// A clickable button: a collider, its click handler (functionName sent to target) and its sound.
		public static GameObject Button(string name, GameObject parent, GameObject target, string functionName)
		{
			GameObject go = Obj(name, parent);
			go.AddComponent<BoxCollider>();
			Message<UIButtonMessage>(go, target, functionName, UIButtonMessage.Trigger.OnClick);
			go.AddComponent<UIButtonSound>();
			return go;
		}

		// A button that can be lit or greyed (UIImageButton2), its sprite on itself.
		public static UIImageButton2 ImageButton(string name, GameObject parent, GameObject target, string functionName)
		{
			GameObject go = Button(name, parent, target, functionName);
			UISprite sprite = go.AddComponent<UISprite>();
			UIImageButton2 button = go.AddComponent<UIImageButton2>();
			button.target = sprite;
			return button;
		}

		public static UISlider Slider(string name, GameObject parent, GameObject receiver, string functionName)
		{
			UISlider slider = Obj(name, parent).AddComponent<UISlider>();
			slider.eventReceiver = receiver;
			slider.functionName = functionName;
			return slider;
		}

		// Music: AudioManager (tag Music) with its music and gameplay sources and its listener prefab.
		public static AudioManager Music(int sceneIndex)
		{
			GameObject audio = Obj("AudioManager", null);
			audio.tag = "Music";
			AudioSource music = Obj("MusicSource", audio).AddComponent<AudioSource>();
			Placeholders.Fill(music).loop = true;
			AudioSource gameplay = Obj("GameplaySource", audio).AddComponent<AudioSource>();
			GameObject listener = Obj("AudioListener", null);
			listener.tag = "AudioListener";
			AudioManager am = audio.AddComponent<AudioManager>();
			am.MySceneIndex = sceneIndex;
			am.AudioSourceMusic = music;
			am.AudioSourceGameplay = gameplay;
			am.AudioListenerPrefab = EngineHost.Prefab(listener);
			return am;
		}

		// SoundManager on the UI root sets the volumes of the music's sources and of the button sounds.
		public static SoundManager Sound(GameObject ui, AudioManager am)
		{
			SoundManager sound = ui.AddComponent<SoundManager>();
			sound.MusicAudioSource = am.AudioSourceMusic;
			sound.GameplayAudioSource = am.AudioSourceGameplay;
			am.SoundManagerScript = sound;
			return sound;
		}

		// The options page: OptionsSaver on it (opening it runs Init), the sliders to SoundManager, Save and Avoid, the quality
		// buttons to GraphicsManager, full screen on and off to FullScreenManager. FullScreenManager keeps itself across levels
		// (DontDestroyOnLoad) and a second one destroys itself in Awake: the page uses the one kept, or makes it on a first start.
		public static OptionsSaver Options(GameObject options, GameObject ui, SoundManager sound, bool inGame)
		{
			OptionsSaver saver = options.AddComponent<OptionsSaver>();
			saver.InGame = inGame;
			saver.SoundManagerScript = sound;
			saver.UISliderTotalVolume = Slider("TotalVolumeSlider", options, ui, "SetVolume");
			saver.UISliderMusicVolume = Slider("MusicVolumeSlider", options, ui, "SetMusicVolume");
			saver.UISliderEffectsVolume = Slider("EffectsVolumeSlider", options, ui, "SetEffectsVolume");
			Button("SaveButton", options, options, "Save");
			Button("AvoidButton", options, options, "Avoid");
			GameObject graphics = Obj("GraphicsManager", ui);
			GraphicsManager gm = saver.GraphicsManagerScript = graphics.AddComponent<GraphicsManager>();
			gm.Contenant = Obj("Contenant", options);
			gm.Low = ImageButton("LowButton", gm.Contenant, graphics, "SetLowQuality").gameObject;
			gm.Medium = ImageButton("MediumButton", gm.Contenant, graphics, "SetMediumQuality").gameObject;
			gm.High = ImageButton("HighButton", gm.Contenant, graphics, "SetHighQuality").gameObject;
			GameObject fullScreen = GameObject.FindGameObjectWithTag("FullScreenManager");
			if (!fullScreen)
			{
				fullScreen = Obj("FullScreenManager", null);
				fullScreen.tag = "FullScreenManager";
				fullScreen.AddComponent<FullScreenManager>();
			}
			Button("FullScreenOnButton", options, fullScreen, "FullScreen");
			Button("FullScreenOffButton", options, fullScreen, "NoFullScreen");
			fullScreen.GetComponent<FullScreenManager>().ToggleButton = Obj("FullScreenToggle", options, Screen.fullScreen);   // shown while in full screen
			return saver;
		}
	}
}
