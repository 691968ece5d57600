/*
 * Pans the main camera along the line from cameraMin to cameraMax as the scroll bar moves: a value
 * of 0 gives cameraMin, 1 gives cameraMax, and 0.5 gives the midpoint.
 */
using UnityEngine;

public class ScrollbarScript : MonoBehaviour {

	public UIScrollBar uiScrollBar;
	
	public Vector3 cameraMin;
	public Vector3 cameraMax;
	
	private Vector3 deltaVector;
		
	void Start () {
		if (uiScrollBar == null) {
			uiScrollBar = GameObject.Find("ScrollBar").GetComponent<UIScrollBar>();				
		}
		deltaVector = cameraMax - cameraMin;
	}
	
	void OnScrollBarChange(UIScrollBar sb) {
		Vector3 newPos = deltaVector*sb.scrollValue;
		
		Camera.mainCamera.transform.position = cameraMin+newPos;
	}
}
