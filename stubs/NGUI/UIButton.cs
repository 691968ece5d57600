// Stand-in: a small replacement of NGUI's UIButton (Tasharen's UI kit), written for this project's scripts; not NGUI's code.
// A button that tints its tweenTarget on hover and press, and greys it while disabled; enabled means its collider is enabled.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public GameObject tweenTarget;
	public Color hover = new Color(1f, 0.9f, 0.5f, 1f);
	public Color pressed = new Color(0.7f, 0.7f, 0.7f, 1f);
	public Color disabledColor = new Color(0.5f, 0.5f, 0.5f, 1f);
	public float duration = 0.2f;

	protected Color mColor = Color.white;   // the colour the button goes back to after hover and press
	protected bool mHighlighted;

	Color mDefault = Color.white;
	bool mStarted;

	// The enabled colour: the target widget's colour when the button first woke.
	public Color defaultColor
	{
		get { Init(); return mDefault; }
		set { Init(); mDefault = value; }
	}

	public bool isEnabled
	{
		get
		{
			Collider col = collider;
			return col && col.enabled;
		}
		set
		{
			Collider col = collider;
			if (!col) return;
			if (col.enabled != value)
			{
				col.enabled = value;
				UpdateColor(value, false);
			}
		}
	}

	void Init()
	{
		if (mStarted) return;
		mStarted = true;
		if (!tweenTarget) tweenTarget = gameObject;
		UIWidget w = tweenTarget.GetComponent<UIWidget>();
		mDefault = w ? w.color : Color.white;
		mColor = mDefault;
	}

	protected virtual void Awake()
	{
		Init();
	}

	protected virtual void OnEnable()
	{
		Init();
		if (isEnabled)
		{
			if (mHighlighted) OnHover(UICamera.IsHighlighted(gameObject));
		}
		else UpdateColor(false, true);
	}

	public virtual void OnHover(bool isOver)
	{
		if (!enabled || !isEnabled) return;
		Init();
		TweenColor.Begin(tweenTarget, duration, isOver ? hover : mColor);
		mHighlighted = isOver;
	}

	public virtual void OnPress(bool isPressed)
	{
		if (!enabled || !isEnabled) return;
		Init();
		TweenColor.Begin(tweenTarget, duration, isPressed ? pressed : (UICamera.IsHighlighted(gameObject) ? hover : mColor));
	}

	// Tints the target with the enabled or the disabled colour, over 0.15 s or at once.
	public void UpdateColor(bool shouldBeEnabled, bool immediate)
	{
		Init();
		if (!tweenTarget) return;
		Color c = shouldBeEnabled ? defaultColor : disabledColor;
		TweenColor tc = TweenColor.Begin(tweenTarget, 0.15f, c);
		if (immediate)
		{
			tc.color = c;
			tc.enabled = false;
		}
	}
}
