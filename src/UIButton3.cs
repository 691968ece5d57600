/*
 * Makes sibling buttons under the same parent act as a radio group. Pressing one marks it
 * Mactivated, clears the flag on the others and recolours them all. An activated button ignores
 * further press and hover until another one is chosen.
 */
using UnityEngine;


public class UIButton3 : UIButton
{
	public Color ActivatedColor = Color.blue;
	public Color DesactivatedColor = Color.green;
	public bool Mactivated = false;
	
	
	public override void OnPress (bool isPressed)
	{

		if (!Mactivated && isEnabled)
		{
			base.OnPress(isPressed);
			// Activate runs on the press itself and sets Mactivated, so the guard ignores the
			// matching release. OnPress2 does the same but snaps the colours instead of fading
			// them.
			Activate(false);
		}
	}
	
	public void OnPress2(bool isPressed)
	{
		if (!Mactivated && isEnabled)
		{
			base.OnPress(isPressed);
			Activate(true);
		}		
	}
	
	public override void OnHover(bool isOver)
	{	
		if (isEnabled && !Mactivated)
		{
			base.OnHover(isOver);
		}
	}
	
	
	public void Activate(bool b)
	{
		Mactivated = true ;
		
		UIButton3[] listButton = transform.parent.GetComponentsInChildren<UIButton3>();
		
		foreach(UIButton3 mybutton in listButton)
		{						
			if(mybutton != this)
			{
				mybutton.Mactivated = false;						
			}
			
			mybutton.ActivateColor(mybutton.Mactivated , b);
		}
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
				
				// While the button is activated, toggling the collider keeps the activated colour.
				if (!Mactivated)
				{
				UpdateColor(value, false);
				}
			}
		}
	}

	public void ActivateColor(bool b, bool immediate)
	{
	
		if (tweenTarget)
		{
			Color color = (b ? ActivatedColor : defaultColor);
			
			TweenColor tweenColor = TweenColor.Begin(tweenTarget, 0.5f, color);
			if (immediate)
			{
				tweenColor.color = color;
				tweenColor.enabled = false;
			}
		}
		
	}
}
