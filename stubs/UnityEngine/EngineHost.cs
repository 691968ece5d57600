// Stand-in for the Unity engine (the host program, which can't run here): the small headless runtime that
// runs the scripts as the engine does (life cycle, frames, coroutines, Instantiate and Destroy, messages,
// levels by index). The host program fills Levels with its scene builders and calls Frame; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>The build settings: scene builders by level index, filled by the host.</summary>
		public static readonly List<Action> Levels = new List<Action>();
		/// <summary>Exceptions thrown by the scripts, logged and passed over as the engine does.</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();
		public static bool QuitRequested;
		public static Texture2D CursorTexture;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<GameObject> pending = new List<GameObject>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
		static readonly HashSet<string> buttonsDown = new HashSet<string>();
		static int loadingDepth, pendingLevel = -1;
		internal static readonly HashSet<string> buttonsThisFrame = new HashSet<string>();
		internal static int loadedLevel;

		/// <summary>Ends every object, kept ones too, and loads level <paramref name="index"/> at once: a new run.</summary>
		public static void Start(int index)
		{
			foreach (GameObject go in objects.ToArray()) go.keep = false;
			Time.time = 0f; Time.deltaTime = 0f; Time.timeScale = 1f; Time.frameCount = 0;
			destroyQueue.Clear(); operations.Clear(); pending.Clear();
			QuitRequested = false;
			Exceptions.Clear();
			LoadLevelNow(index);
		}

		/// <summary>Runs one frame of <paramref name="seconds"/> of real time, scaled by Time.timeScale.</summary>
		public static void Frame(float seconds)
		{
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			buttonsThisFrame.Clear();
			buttonsThisFrame.UnionWith(buttonsDown);
			buttonsDown.Clear();

			List<MonoBehaviour> live = LiveBehaviours();
			foreach (MonoBehaviour b in live)
				if (!b.started && Running(b)) { b.started = true; Call(b, "Start", null); }
			foreach (MonoBehaviour b in live)
				if (b.started && Running(b)) Call(b, "Update", null);
			foreach (MonoBehaviour b in LiveBehaviours())
				foreach (Coroutine c in b.coroutines.ToArray())
					if (c.Ready()) Guard(c.Step);

			foreach (AsyncOperation op in operations.ToArray())
			{
				// Each frame adds 0.3 to progress, capped at 0.9, so a load reaches 0.9 on its
				// third frame whatever the level, then activates on a later frame once allowed; in
				// Unity the pace follows the real loading.
				if (op.progress < 0.9f) op.progress = op.progress + 0.3f >= 0.89f ? 0.9f : op.progress + 0.3f;
				else if (op.allowSceneActivation && pendingLevel < 0) { pendingLevel = op.level; operations.Remove(op); op.Finish(); }
			}
			for (int i = 0; i < destroyQueue.Count; i++)
				if (destroyQueue[i].Value <= Time.time) { Object o = destroyQueue[i].Key; destroyQueue.RemoveAt(i--); DestroyNow(o); }
			if (pendingLevel >= 0) { int level = pendingLevel; pendingLevel = -1; LoadLevelNow(level); }
		}

		/// <summary>Holds a button down for the next frame (Input.GetButtonDown).</summary>
		public static void PressButton(string name) { buttonsDown.Add(name); }

		/// <summary>Makes an object an asset: it never wakes or updates, and Instantiate copies it.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.prefab = true;
			foreach (Transform child in go.transform.children) Prefab(child.gameObject);
			return go;
		}

		internal static void LoadLevel(int index) { pendingLevel = index; }

		internal static AsyncOperation LoadLevelAsync(int index)
		{
			AsyncOperation op = new AsyncOperation(index);
			operations.Add(op);
			return op;
		}

		static void LoadLevelNow(int index)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keep) DestroyNow(go);
			loadingDepth++;
			try { Levels[index](); }
			finally { loadingDepth--; }
			loadedLevel = index;
			WakePending();
		}

		static void WakePending()
		{
			GameObject[] created = pending.ToArray();
			pending.Clear();
			foreach (GameObject go in created) go.live = true;
			foreach (GameObject go in created) Wake(go, false);
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
			if (loadingDepth > 0) pending.Add(go);
			else go.live = true;
		}

		public static IEnumerable<GameObject> SceneObjects()
		{
			foreach (GameObject go in objects.ToArray())
				if (go.live && !go.prefab && !go.destroyed) yield return go;
		}

		static List<MonoBehaviour> LiveBehaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in SceneObjects())
				foreach (Component c in go.components)
					if (c is MonoBehaviour && !c.destroyed) list.Add((MonoBehaviour)c);
			return list;
		}

		static bool Running(MonoBehaviour b)
		{
			return !b.destroyed && b.awoken && b.enabled && b.go.activeInHierarchy;
		}

		// Awake (once) and OnEnable of the object's components, the object alone or its whole subtree.
		static void Wake(GameObject go, bool subtree)
		{
			if (go.destroyed || !go.live || go.prefab || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
			{
				if (c.destroyed) continue;
				if (!c.awoken) { c.awoken = true; Call(c, "Awake", null); }
				if (c is Behaviour && ((Behaviour)c).enabled && !c.destroyed) Call(c, "OnEnable", null);
			}
			if (subtree)
				foreach (Transform child in go.transform.children.ToArray()) Wake(child.gameObject, true);
		}

		internal static void Activated(GameObject go) { Wake(go, true); }

		/// <summary>
		/// Stops the coroutines of the subtree's scripts but sends no OnDisable, unlike Unity,
		/// which calls OnDisable on each enabled script of an object that is deactivated.
		/// </summary>
		internal static void Deactivating(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour) ((MonoBehaviour)c).StopAllCoroutines();
			foreach (Transform child in go.transform.children.ToArray()) Deactivating(child.gameObject);
		}

		internal static void Added(Component c)
		{
			if (c.go.live && loadingDepth == 0) Wake(c.go, false);
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				EndComponent(c);
				c.go.components.Remove(c);
				return;
			}
			bool active = go.activeInHierarchy;
			foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
			foreach (Component c in go.components.ToArray())
			{
				if (active) EndComponent(c);
				c.destroyed = true;
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			go.destroyed = true;
			objects.Remove(go);
		}

		/// <summary>
		/// Ending a component only stops its coroutines and marks it destroyed: neither OnDisable
		/// nor OnDestroy is sent, unlike Unity, which calls both on a destroyed script that had
		/// been awoken and enabled.
		/// </summary>
		static void EndComponent(Component c)
		{
			if (c is MonoBehaviour) ((MonoBehaviour)c).StopAllCoroutines();
			c.destroyed = true;
		}

		// Instantiate: the whole hierarchy with its components' fields; references inside it point to the copies.
		internal static Object Clone(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			loadingDepth++;
			GameObject copy;
			try { copy = CopyObjects(source, map); }
			finally { loadingDepth--; }
			copy.name = source.name + "(Clone)";
			copy.transform.position = source.transform.position;
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			if (loadingDepth == 0)
			{
				List<GameObject> created = new List<GameObject>();
				foreach (Object o in map.Values) if (o is GameObject) { created.Add((GameObject)o); pending.Remove((GameObject)o); }
				foreach (GameObject go in created) go.live = true;
				Wake(copy, true);
			}
			return map[original];
		}

		static GameObject CopyObjects(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			map[source] = copy;
			copy.tag = source.tag;
			copy.activeSelfField = source.activeSelfField;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType());
				cc.go = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject cc = CopyObjects(child.gameObject, map);
				cc.transform.parentField = copy.transform;
				copy.transform.children.Add(cc.transform);
			}
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Transform)
			{
				Transform a = (Transform)from, b = (Transform)to;
				b.localPosition = a.localPosition; b.localScale = a.localScale;
				b.rotation = a.rotation; b.localEulerAngles = a.localEulerAngles;
				return;
			}
			if (from is Behaviour) ((Behaviour)to).SetEnabledSilently(((Behaviour)from).enabled);
			// Every field that is neither readonly nor NonSerialized is copied, private ones and
			// those of types the serializer skips included, where Unity's Instantiate copies only
			// serialized fields; arrays are copied with their elements remapped, while other
			// objects such as lists stay shared between original and copy.
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && (f.Attributes & FieldAttributes.NotSerialized) == 0) f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null)) { Object m; return map.TryGetValue(o, out m) ? m : value; }
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			return value;
		}

		// The engine's serializer: public arrays of the kinds it serializes start empty, public strings "".
		internal static void SerializedDefaults(Component c)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.IsInitOnly || f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType.IsArray && f.FieldType.GetArrayRank() == 1 && Serialized(f.FieldType.GetElementType()))
					f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			}
		}

		static bool Serialized(Type t)
		{
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Color) || t == typeof(Vector3)
				|| t == typeof(Vector2) || typeof(Object).IsAssignableFrom(t);
		}

		// Messages: the method of that name on the component, whatever its access, with or without its value.
		internal static void Call(Component c, string name, object value)
		{
			MethodInfo m = FindMethod(c.GetType(), name, value);
			if (m == null) return;
			ParameterInfo[] ps = m.GetParameters();
			object result = null;
			bool ok = Guard(() => result = m.Invoke(c, ps.Length == 0 ? null : new object[] { Convert(value, ps[0].ParameterType) }));
			if (ok && result is IEnumerator && c is MonoBehaviour && !c.destroyed) ((MonoBehaviour)c).StartCoroutine((IEnumerator)result);
		}

		internal static MethodInfo FindMethod(Type type, string name, object value)
		{
			for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
			{
				MethodInfo none = null, one = null;
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0) none = m;
					else if (ps.Length == 1 && Accepts(ps[0].ParameterType, value) && (one == null || ps[0].ParameterType.IsInstanceOfType(value))) one = m;
				}
				if (value != null && one != null) return one;
				if (none != null) return none;
				if (one != null) return one;
			}
			return null;
		}

		static bool Accepts(Type t, object value)
		{
			if (value == null || t.IsInstanceOfType(value)) return true;
			return value is IConvertible && (t.IsPrimitive || t.IsEnum);
		}

		internal static object Convert(object value, Type t)
		{
			if (value == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (t.IsInstanceOfType(value)) return value;
			if (t.IsEnum) return Enum.ToObject(t, value);
			return System.Convert.ChangeType(value, t);
		}

		static bool Guard(Action action)
		{
			try { action(); return true; }
			catch (Exception e)
			{
				if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Exceptions.Add(e);
				Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
				return false;
			}
		}
	}
}
