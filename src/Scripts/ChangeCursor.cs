/*
 * Swaps the cursor texture when the pointer enters, leaves or presses this object's collider. A
 * null texture leaves the cursor unchanged, and the hotspot is the texture's top-left corner.
 */
using UnityEngine;

public class ChangeCursor : MonoBehaviour {

	public Texture2D CursorIn;
	public Texture2D CursorOut;
	public Texture2D CursorDown;
	
	void OnMouseEnter()
	{
		if(CursorIn != null)
		{
			Cursor.SetCursor(CursorIn, Vector2.zero, CursorMode.Auto);
		}
	}
	
	void OnMouseExit()
	{
		if(CursorOut != null)
		{
			Cursor.SetCursor(CursorOut, Vector2.zero, CursorMode.Auto);
		}
	}
	
	void OnMouseDown()
	{
		if(CursorDown != null)
		{
			Cursor.SetCursor(CursorDown, Vector2.zero, CursorMode.Auto);
		}
	}
}
