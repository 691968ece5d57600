using UnityEngine;

//A road waypoint, and the waypoints a car can reach from it
public class WayPoints : MonoBehaviour {

	public WayPoints[] AccessibleWayPoints;

	public WayPoints GetRandomAccessibleWayPoint(){
		if (AccessibleWayPoints.Length == 0) {
			return this;
		}
		return AccessibleWayPoints[Random.Range(0, AccessibleWayPoints.Length)];
	}
}
