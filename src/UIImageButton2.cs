using UnityEngine;

//An image button that can also be lit (activated: a chosen option, a taken upgrade)
//or greyed (disactivated: not available, and not clickable while so)
public class UIImageButton2 : UIImageButton
{
	public string activatedButton = "";
	public string activatedHoverSprite = "";
	public string disactivatedButton = "";

	public bool activated = false;
	public bool disactivated = false;

	//Lights (true) or unlights (false) the button; either way it is no longer greyed
	public void ActivateButton(bool b)
	{
		activated = b;
		if (disactivated)
		{
			disactivated = false;
			isEnabled = true;
		}
		ShowState();
	}

	//Greys (true) the button and takes its clicks away, or gives them back (false)
	public void DisactivateButton(bool b)
	{
		disactivated = b;
		if (b)
		{
			activated = false;
		}
		isEnabled = !b;
		ShowState();
	}

	void ShowState()
	{
		// Without a target sprite, the state is kept but nothing is drawn.
		if (!target) return;

		if (disactivated)
		{
			target.spriteName = disactivatedButton;
		}
		else if (activated)
		{
			target.spriteName = UICamera.IsHighlighted(gameObject) ? activatedHoverSprite : activatedButton;
		}
		else
		{
			UpdateImage();
		}
	}

	/// <summary>
	/// Replaces the base OnEnable, so a lit or greyed button reopens with the right sprite.
	/// </summary>
	protected override void OnEnable()
	{
		ShowState();
	}

	protected override void OnHover(bool isOver)
	{
		// A greyed button ignores hover and press, so its greyed sprite stays.
		if (disactivated) return;

		if (activated)
		{
			if (enabled && target) target.spriteName = isOver ? activatedHoverSprite : activatedButton;
		}
		else
		{
			base.OnHover(isOver);
		}
	}

	protected override void OnPress(bool isPressed)
	{
		if (disactivated) return;

		if (activated)
		{
			// While lit, a pressed button shows the hover sprite.
			if (enabled && target) target.spriteName = (isPressed || UICamera.IsHighlighted(gameObject)) ? activatedHoverSprite : activatedButton;
		}
		else
		{
			base.OnPress(isPressed);
		}
	}
}
