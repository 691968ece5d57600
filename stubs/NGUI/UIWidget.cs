// Stand-in: a small replacement of NGUI's UIWidget (Tasharen's UI kit), written for this project's scripts; not NGUI's code.
// The common base of UILabel and UISprite: a widget with a tint colour, which TweenColor and UIButton change.
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}
