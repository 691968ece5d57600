/*
 * Adds two public flags, both true by default, to the button message component.
 */
using UnityEngine;

public class UIButtonMessage2 : UIButtonMessage
{
	public bool intern = true;
	public bool NonUpgrade = true;
}
