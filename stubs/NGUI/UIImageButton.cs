// Stand-in: a small replacement of NGUI's UIImageButton (Tasharen's UI kit), written for this project's scripts; not NGUI's code.
// A button that switches its target sprite between normal, hover and pressed sprite names; enabled means its collider is enabled.
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite = "";
	public string hoverSprite = "";
	public string pressedSprite = "";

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
				UpdateImage();
			}
		}
	}

	bool HasTarget()
	{
		if (!target) target = GetComponentInChildren<UISprite>();
		return target;
	}

	protected virtual void Awake()
	{
		HasTarget();
	}

	protected virtual void OnEnable()
	{
		UpdateImage();
	}

	protected virtual void OnHover(bool isOver)
	{
		if (enabled && isEnabled && HasTarget())
			target.spriteName = isOver ? hoverSprite : normalSprite;
	}

	protected virtual void OnPress(bool isPressed)
	{
		if (enabled && isEnabled && HasTarget())
			target.spriteName = isPressed ? pressedSprite : (UICamera.IsHighlighted(gameObject) ? hoverSprite : normalSprite);
	}

	// Shows the sprite for the current state (the normal one when disabled).
	protected void UpdateImage()
	{
		if (HasTarget()) target.spriteName = isEnabled && UICamera.IsHighlighted(gameObject) ? hoverSprite : normalSprite;
	}
}
