// Stand-in for the Unity engine (the host program, which can't run here): its static services (time,
// levels, preferences, screen, quality, cursor, input, log), kept in memory for the run.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime;
		public static float timeScale = 1f;
		public static int frameCount;
	}

	public static class Application
	{
		public static int loadedLevel { get { return EngineHost.loadedLevel; } }
		public static void LoadLevel(int index) { EngineHost.LoadLevel(index); }
		public static AsyncOperation LoadLevelAsync(int index) { return EngineHost.LoadLevelAsync(index); }
		public static bool CanStreamedLevelBeLoaded(int index) { return index >= 0 && index < EngineHost.Levels.Count; }
		public static void Quit() { EngineHost.QuitRequested = true; }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal readonly int level;
		public float progress;
		public bool allowSceneActivation = true;
		public bool isDone { get; private set; }
		internal AsyncOperation(int level) { this.level = level; }
		internal void Finish() { progress = 1f; isDone = true; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Preferences live only in this dictionary for the run and are never saved, unlike Unity,
		/// which keeps them between sessions.
		/// </summary>
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static bool fullScreen;
		public static Resolution[] resolutions =
		{
			new Resolution { width = 1280, height = 720 },
			new Resolution { width = 1600, height = 900 },
			new Resolution { width = 1920, height = 1080 },
		};
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public static class QualitySettings
	{
		static int level = 3;
		public static string[] names { get { return new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" }; } }
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = Mathf.Clamp(index, 0, names.Length - 1); }
	}

	public enum CursorMode { Auto, ForceSoftware }

	public static class Cursor
	{
		/// <summary>
		/// The hotspot and mode are ignored here, unlike Unity, which uses them to place and draw
		/// the cursor.
		/// </summary>
		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) { EngineHost.CursorTexture = texture; }
	}

	public static class Input
	{
		/// <summary>
		/// A button name that is not set up gives false here, unlike Unity, which throws for a name
		/// missing from its input settings.
		/// </summary>
		public static bool GetButtonDown(string buttonName) { return EngineHost.buttonsThisFrame.Contains(buttonName); }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
}
