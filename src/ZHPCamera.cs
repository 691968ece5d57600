using UnityEngine;

//The board camera: moves in on the slot of the case being upgraded, and back where it was
public class ZHPCamera : MonoBehaviour {

	//Part of the way from the camera to the slot covered by the zoom (0: no move, 1: on the slot)
	public float ZoomFactor = 0.5f;
	public float ZoomTime = 0.5f;

	public bool isZoomed = false;
	public Vector3 PositionBeforeZoom;

	public void ZoomOnUpgradeTarget(Transform target){
		// The position is saved only on the first zoom, so moving between cases zooms from the
		// original spot and the return always goes back there.
		if (!isZoomed) {
			isZoomed = true;
			PositionBeforeZoom = transform.position;
		}

		// With ZoomFactor 0.5, a camera at (0,10,0) and a slot at (4,0,0) give (2,5,0).
		Vector3 destination = Vector3.Lerp(PositionBeforeZoom, target.position, ZoomFactor);

		iTween.MoveTo(gameObject, iTween.Hash("name", "ZoomCamera", "position", destination, "time", ZoomTime));
	}

	public void DezoomUpgradeTarget(){
		if (!isZoomed) {
			return;
		}
		isZoomed = false;

		iTween.MoveTo(gameObject, iTween.Hash("name", "ZoomCamera", "position", PositionBeforeZoom, "time", ZoomTime));
	}
}
