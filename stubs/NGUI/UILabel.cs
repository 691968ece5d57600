// Stand-in: a small replacement of NGUI's UILabel (Tasharen's UI kit), written for this project's scripts; not NGUI's code.
// A text widget: it only keeps its text; nothing is drawn.
using UnityEngine;

public class UILabel : UIWidget
{
	public string text = "";
	public bool multiLine = true;
}
