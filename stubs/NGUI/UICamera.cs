// Stand-in: a small replacement of NGUI's UICamera (Tasharen's UI kit), written for this project's scripts; not NGUI's code.
// The event system: the host calls Notify to deliver OnHover, OnPress and OnClick to an object; it keeps the hovered object.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	static GameObject mHovered;

	// True when go is the object the mouse is over.
	public static bool IsHighlighted(GameObject go)
	{
		return go && mHovered == go;
	}

	// Sends funcName (OnHover, OnPress, OnClick...) with arg to go, noting the hovered object on OnHover.
	public static void Notify(GameObject go, string funcName, object arg)
	{
		// Unlike NGUI's Notify, this also records the hovered object.
		if (funcName == "OnHover" && arg is bool)
		{
			if ((bool)arg) mHovered = go;
			else if (mHovered == go) mHovered = null;
		}
		if (go) go.SendMessage(funcName, arg, SendMessageOptions.DontRequireReceiver);
	}
}
