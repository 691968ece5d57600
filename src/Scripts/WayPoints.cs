using UnityEngine;

//A road waypoint, and the waypoints a car can reach from it
public class WayPoints : MonoBehaviour {

	public WayPoints[] AccessibleWayPoints;

	public WayPoints GetRandomAccessibleWayPoint(){
		return AccessibleWayPoints[Random.Range(0, AccessibleWayPoints.Length)];
	}
}
