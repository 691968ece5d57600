// Stand-in: a small replacement of iTween (the free tween library for Unity), written for this project's scripts; not iTween's code.
// A tween is a component on its GameObject that moves a position, scale, material colour or volume each frame, then sends oncomplete.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutSine }

	enum Kind { Move, Scale, Color, Audio }

	static readonly List<iTween> running = new List<iTween>();

	Kind kind;
	Hashtable args;
	string tweenName;
	bool islocal;
	float duration = 1f;
	float speed;
	float delay;
	EaseType ease = EaseType.easeInOutSine;
	float elapsed;
	bool begun;
	bool done;

	Vector3 fromV, toV;
	UnityEngine.Color fromC, toC;
	float fromF, toF;
	Renderer rend;
	AudioSource source;

	// Pairs of key and value into a Hashtable.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }
	public static void ColorTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Color); }
	public static void AudioTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Audio); }

	// Sets the volume to the given one at once, then brings it back to what it was.
	public static void AudioFrom(GameObject target, Hashtable args)
	{
		iTween tw = Launch(target, args, Kind.Audio);
		if (!tw || !tw.source) return;
		tw.toF = tw.source.volume;
		tw.fromF = Num(args, "volume", tw.toF);
		tw.source.volume = tw.fromF;
		tw.begun = true;
	}

	// Ends every tween on target.
	public static void Stop(GameObject target)
	{
		foreach (iTween t in Running()) if (t.gameObject == target) t.End();
	}

	// Ends the tweens on target that carry that name.
	public static void StopByName(GameObject target, string name)
	{
		foreach (iTween t in Running()) if (t.gameObject == target && t.tweenName == name) t.End();
	}

	static List<iTween> Running()
	{
		running.RemoveAll(t => !t);
		return new List<iTween>(running);
	}

	static float Num(Hashtable a, string key, float def)
	{
		return a.ContainsKey(key) ? Convert.ToSingle(a[key]) : def;
	}

	static iTween Launch(GameObject target, Hashtable args, Kind kind)
	{
		if (!target) return null;
		foreach (iTween t in Running()) if (t.gameObject == target && t.kind == kind) t.End();

		iTween tw = target.AddComponent<iTween>();
		tw.kind = kind;
		tw.args = args;
		tw.tweenName = args["name"] as string;
		tw.islocal = args.ContainsKey("islocal") && (bool)args["islocal"];
		tw.duration = Num(args, "time", 1f);
		tw.speed = Num(args, "speed", 0f);
		tw.delay = Num(args, "delay", 0f);
		object e = args["easetype"];
		if (e is EaseType) tw.ease = (EaseType)e;
		else if (e is string && Enum.TryParse((string)e, true, out EaseType parsed)) tw.ease = parsed;
		if (kind == Kind.Color) tw.rend = target.renderer;
		if (kind == Kind.Audio) tw.source = target.GetComponent<AudioSource>();
		running.Add(tw);
		return tw;
	}

	// Reads the start and end values, when the delay is over.
	void Begin()
	{
		switch (kind)
		{
			case Kind.Move:
				fromV = islocal ? transform.localPosition : transform.position;
				toV = Target("position", fromV);
				break;
			case Kind.Scale:
				fromV = transform.localScale;
				toV = Target("scale", fromV);
				break;
			case Kind.Color:
				fromC = rend ? rend.material.color : UnityEngine.Color.white;
				toC = args["color"] is UnityEngine.Color ? (UnityEngine.Color)args["color"] : fromC;
				break;
			case Kind.Audio:
				fromF = source ? source.volume : 0f;
				toF = Num(args, "volume", fromF);
				break;
		}
		if (speed > 0f && (kind == Kind.Move || kind == Kind.Scale)) duration = Vector3.Distance(fromV, toV) / speed;
	}

	// The end vector: the key's Vector3, else the current one, then x and y.
	Vector3 Target(string key, Vector3 current)
	{
		Vector3 v = current;
		if (args[key] is Vector3) v = (Vector3)args[key];
		if (args.ContainsKey("x")) v.x = Num(args, "x", 0f);
		if (args.ContainsKey("y")) v.y = Num(args, "y", 0f);
		return v;
	}

	void Apply(float t)
	{
		switch (kind)
		{
			case Kind.Move:
				Vector3 p = Vector3.Lerp(fromV, toV, t);
				if (islocal) transform.localPosition = p; else transform.position = p;
				break;
			case Kind.Scale:
				transform.localScale = Vector3.Lerp(fromV, toV, t);
				break;
			case Kind.Color:
				if (rend) rend.material.color = UnityEngine.Color.Lerp(fromC, toC, t);
				break;
			case Kind.Audio:
				if (source) source.volume = fromF + (toF - fromF) * t;
				break;
		}
	}

	void Update()
	{
		if (done) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun)
		{
			begun = true;
			Begin();
		}
		float t = (elapsed - delay) >= duration ? 1f : (elapsed - delay) / duration;
		Apply(ease == EaseType.linear ? t : 0.5f - 0.5f * (float)Math.Cos(Math.PI * t));
		if (t < 1f) return;

		End();
		string method = args["oncomplete"] as string;
		if (string.IsNullOrEmpty(method)) return;
		GameObject receiver = args.ContainsKey("oncompletetarget") ? args["oncompletetarget"] as GameObject : gameObject;
		if (receiver) receiver.SendMessage(method, args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
	}

	void End()
	{
		done = true;
		running.Remove(this);
		Destroy(this);
	}
}
