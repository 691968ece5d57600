// The host's part, done by this example in place of the Unity engine: it gives the engine stand-in its two
// levels, runs the frames and delivers the mouse through NGUI's UICamera, as the engine's mouse does.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

namespace Example
{
	public static class Host
	{
		public const float FrameSeconds = 0.05f;

		/// <summary>A new run: the build settings' two levels, then level 0, the home menu.</summary>
		public static void Boot()
		{
			Register();
			EngineHost.Start(0);
		}

		/// <summary>A new run straight into the board, as level 0 leaves it for a mission (1 to 5, or 9).</summary>
		public static void StartBoard(int mission)
		{
			Register();
			PlayerPrefs.SetInt("ChoosenLevel", mission);
			PlayerPrefs.SetInt("FromLevel", 0);
			PlayerPrefs.SetInt("isDemo", 0);
			EngineHost.Start(1);
		}

		static void Register()
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			EngineHost.Levels.Clear();
			EngineHost.Levels.Add(Level0.Build);
			EngineHost.Levels.Add(Level1.Build);
		}

		/// <summary>Runs frames for that many seconds of real time (game time follows Time.timeScale).</summary>
		public static void Run(float seconds)
		{
			for (int i = Mathf.RoundToInt(seconds / FrameSeconds); i > 0 && !EngineHost.QuitRequested; i--)
				EngineHost.Frame(FrameSeconds);
		}

		/// <summary>The mouse reaches only active objects with an enabled collider, as the engine's raycast does.</summary>
		public static bool Clickable(GameObject go)
		{
			return go && go.activeInHierarchy && go.collider != null && go.collider.enabled;
		}

		/// <summary>A click as the mouse makes it: hover, press, release, click, then one frame.</summary>
		public static bool Click(GameObject go)
		{
			if (!Clickable(go)) return false;
			UICamera.Notify(go, "OnHover", true);
			UICamera.Notify(go, "OnPress", true);
			UICamera.Notify(go, "OnPress", false);
			UICamera.Notify(go, "OnClick", null);
			EngineHost.Frame(FrameSeconds);
			return true;
		}

		public static bool Click(string name) { return Click(Find(name)); }

		/// <summary>The mouse enters or leaves an object, then one frame.</summary>
		public static bool Hover(GameObject go, bool over)
		{
			if (over && !Clickable(go)) return false;
			UICamera.Notify(go, "OnHover", over);
			EngineHost.Frame(FrameSeconds);
			return true;
		}

		/// <summary>The scene's object of that name, active or not.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in EngineHost.SceneObjects())
				if (go.name == name) return go;
			return null;
		}

		public static T Find<T>() where T : Component
		{
			foreach (GameObject go in EngineHost.SceneObjects())
			{
				T c = go.GetComponent<T>();
				if (c != null) return c;
			}
			return null;
		}
	}

	/// <summary>Blank placeholders for the fields of objects that only show something.</summary>
	public static class Placeholders
	{
		static readonly Type[] Kinds = { typeof(GameObject), typeof(Transform), typeof(UIWidget), typeof(AudioClip), typeof(Texture2D) };

		/// <summary>Gives each unassigned widget field of the component a placeholder object named after the field.</summary>
		public static T Fill<T>(T c) where T : Component
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(c) as UnityEngine.Object) continue;
				Type kind = Array.Find(Kinds, k => k.IsAssignableFrom(f.FieldType));
				if (kind == null) continue;
				if (typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) && !typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(GameObject))
				{
					f.SetValue(c, Activator.CreateInstance(f.FieldType));
					continue;
				}
				GameObject go = new GameObject(f.Name);
				go.transform.parent = c.transform;
				f.SetValue(c, f.FieldType == typeof(GameObject) ? (object)go : f.FieldType == typeof(Transform) ? go.transform : go.AddComponent(f.FieldType));
			}
			return c;
		}
	}
}
