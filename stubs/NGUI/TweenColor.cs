// Stand-in: a small replacement of NGUI's TweenColor (Tasharen's UI kit), written for this project's scripts; not NGUI's code.
// Tints the widget of its object from its colour to a target colour over a duration, in scaled time.
using UnityEngine;

public class TweenColor : MonoBehaviour
{
	Color mFrom = Color.white;
	Color mTo = Color.white;
	Color mColor = Color.white;   // kept when the object has no widget
	float mDuration;
	float mTime;

	// The current colour: the widget's, set at once.
	public Color color
	{
		get
		{
			UIWidget w = GetComponent<UIWidget>();
			return w ? w.color : mColor;
		}
		set
		{
			mColor = value;
			UIWidget w = GetComponent<UIWidget>();
			if (w) w.color = value;
		}
	}

	// Starts (or restarts) the tween on go, from its current colour to color.
	public static TweenColor Begin(GameObject go, float duration, Color color)
	{
		TweenColor tc = go.GetComponent<TweenColor>();
		if (!tc) tc = go.AddComponent<TweenColor>();
		tc.mFrom = tc.color;
		tc.mTo = color;
		tc.mDuration = duration;
		tc.mTime = 0f;
		tc.enabled = true;
		if (duration <= 0f)
		{
			tc.color = color;
			tc.enabled = false;
		}
		return tc;
	}

	/// <summary>
	/// Scaled time is used here, while NGUI's tweens by default ignore the time scale.
	/// </summary>
	void Update()
	{
		mTime += Time.deltaTime;
		float t = mTime >= mDuration ? 1f : mTime / mDuration;
		color = Color.Lerp(mFrom, mTo, t);
		if (t >= 1f) enabled = false;
	}
}
