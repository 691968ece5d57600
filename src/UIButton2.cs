/*
 * Extends the button with extra colour states for construction choices. While the button is
 * modified or blocked, hover and press return it to ModifiedBaseColor instead of its normal
 * colour. UpdateColor2, UpdateColor3, BlockColor and ConstructionImpossible set these states and
 * snap the colour. ConstructionPossible and Reset restore the normal colour and re-enable the
 * collider.
 */
using UnityEngine;

public class UIButton2 : UIButton
{
	public Color enabledColor = Color.yellow;
	
	public bool blocked = false;
	
	public bool modified = false;
	public bool possible = false;
	public bool wasImpossible = false;
	
	public Color ModifiedBaseColor;
	
	protected override void OnEnable()
	{
		
		if (isEnabled)
		{
			base.OnEnable();
		}
		else
		{
			// A disabled button shows the disabled colour at once instead of fading to it.
			UpdateColor1(false, true);
		}
	}

	public void UpdateColor1(bool shouldBeEnabled, bool immediate)
	{
		// Does nothing while modified, so the colour set by the modified states is kept.
		if(!modified)
		{
			if (tweenTarget)
			{
				Color color = (shouldBeEnabled ? defaultColor : disabledColor);
				
				mColor = color;
		
				TweenColor tweenColor = TweenColor.Begin(tweenTarget, 0.15f, color);
				if (immediate)
				{
					// Begin starts a 0.15 s fade; setting the colour and disabling the tween right
					// after makes the change instant.
					tweenColor.color = color;
					tweenColor.enabled = false;
				}
			}
		}
		
	}
	protected void OnPress (bool isPressed)
	{
		if (enabled)
		{
			if (modified)
			{
				TweenColor.Begin(tweenTarget, duration, isPressed ? pressed : (UICamera.IsHighlighted(gameObject) ? hover : ModifiedBaseColor));	
			}
			else
			{
				TweenColor.Begin(tweenTarget, duration, isPressed ? pressed : (UICamera.IsHighlighted(gameObject) ? hover : mColor));	
			}
			
		}
	}
	
	protected void OnHover (bool isOver)
	{
		if (enabled)
		{
			// Here blocked only changes the colour after hover; on press, only modified decides.
			if(modified || blocked)
			{
				TweenColor.Begin(tweenTarget, duration, isOver ? hover : ModifiedBaseColor);
			}
			else
			{
				TweenColor.Begin(tweenTarget, duration, isOver ? hover : mColor);
			}
			
			mHighlighted = isOver;
		}
	}
	
	public void UpdateColor2(bool already)
	{
		modified = true;
		if (tweenTarget)
		{
			Color color = (already ? enabledColor : disabledColor);
			
			ModifiedBaseColor = color;
			
			TweenColor tweenColor = TweenColor.Begin(tweenTarget, 0.15f, color);

			tweenColor.color = color;
			tweenColor.enabled = false;
			
			// The collider follows the choice, so a button painted disabled stops receiving
			// clicks, while UpdateColor3 always disables it.
			collider.enabled = already;
		}
	
	}	
	
	public void UpdateColor3(bool already)
	{
		modified = true;
		if (tweenTarget)
		{
			Color color = (already ? enabledColor : disabledColor);
			
			ModifiedBaseColor = color;
			
			TweenColor tweenColor = TweenColor.Begin(tweenTarget, 0.15f, color);
			
			tweenColor.color = color;
			tweenColor.enabled = false;
			
			collider.enabled = false;
		}
	
	}
	
	public void BlockColor()
	{
		blocked = true;
		if (tweenTarget)
		{
			ModifiedBaseColor = enabledColor;
			
			TweenColor tweenColor = TweenColor.Begin(tweenTarget, 0.15f, enabledColor);

			tweenColor.color = enabledColor;
			tweenColor.enabled = false;
			
		}
	}

	public void ConstructionImpossible()
	{
		modified = true;
		collider.enabled = false;
		possible = false;
		wasImpossible = true;
		
		if (tweenTarget)
		{
			Color color = disabledColor;
			
			TweenColor tween = TweenColor.Begin(tweenTarget, 0.15f, color);
			
			tween.color = color;
			tween.enabled = false;
		}
	}
	
	public void ConstructionPossible()
	{
		modified = false;
		collider.enabled = true;
		
		// A button that was impossible returns to its blocked colour if it is blocked, and
		// otherwise gets a full reset. A button that was never impossible is reset only if it is
		// neither blocked nor already possible.
		if (wasImpossible)
		{
			wasImpossible = false;
			if (blocked)
			{
				BlockColor();
			}
			else if (!possible)
			{
				possible = true;
				Reset();
			}
		}
		else if (!blocked && !possible)
		{
			possible = true;
			Reset();
			
		}
	}
	
	public void Reset()
	{
		possible = true;
		collider.enabled = true;
		
		blocked = false;
		modified = false;
		
		TweenColor tween = TweenColor.Begin (tweenTarget, 0.15f, mColor);
		
		tween.color = mColor;
		tween.enabled = false;
		
	}
}
