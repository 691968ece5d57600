// Stand-in: a small replacement of NGUI's UISlider (Tasharen's UI kit), written for this project's scripts; not NGUI's code.
// A value from 0 to 1; a change, or ForceUpdate, sends functionName with the value to eventReceiver.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";

	float mValue = 1f;

	public float sliderValue
	{
		get { return mValue; }
		set
		{
			float v = value < 0f ? 0f : (value > 1f ? 1f : value);
			if (v == mValue) return;
			mValue = v;
			Send();
		}
	}

	public void ForceUpdate()
	{
		Send();
	}

	void Send()
	{
		if (eventReceiver && !string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, mValue, SendMessageOptions.DontRequireReceiver);
	}
}
