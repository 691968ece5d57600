// Stand-in: a small replacement of NGUI's UIScrollBar (Tasharen's UI kit), written for this project's scripts; not NGUI's code.
// A value from 0 to 1; a change sends functionName with the scroll bar itself to eventReceiver.
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName = "OnScrollBarChange";

	float mValue;

	public float scrollValue
	{
		get { return mValue; }
		set
		{
			float v = value < 0f ? 0f : (value > 1f ? 1f : value);
			if (v == mValue) return;
			mValue = v;
			if (eventReceiver && !string.IsNullOrEmpty(functionName))
				eventReceiver.SendMessage(functionName, this, SendMessageOptions.DontRequireReceiver);
		}
	}
}
