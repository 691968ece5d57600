// Stand-in: a small replacement of NGUI's UISprite (Tasharen's UI kit), written for this project's scripts; not NGUI's code.
// A sprite widget: it keeps the name of the atlas sprite it shows; nothing is drawn.
using UnityEngine;

public class UISprite : UIWidget
{
	public string spriteName = "";

	// There is no atlas, so no size to fit the sprite to: nothing to do.
	public void MakePixelPerfect()
	{
	}
}
