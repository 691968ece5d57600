/*
 * Moves MyCar in an endless loop between a waypoint and the center point using chained iTween
 * moves. Each move takes CarSpeed seconds, faces its destination, and calls the next method on
 * this object when it completes. Waypoint legs end in GoToCenter, and GoToCenter ends in
 * GoToWaypoint.
 */
using UnityEngine;

public class CarManager : MonoBehaviour {
	
	
	private float CarSpeed = 5;
	
	public GameObject MyCar;
	
	public WayPoints MyStartingWayPoint;
	
	public Transform center;
	public Transform[] WayPointsList;
	
	public iTween.EaseType myease;


	void Start () {
		GoToWaypoint2();
	}

	
	public void GoToWaypoint2()
	{
		// Only the first leg uses the starting waypoint's random accessible neighbour; later legs
		// pick from WayPointsList.
		WayPoints w= MyStartingWayPoint.GetRandomAccessibleWayPoint();
		
		iTween.MoveTo(
						MyCar 
						, iTween.Hash(
			                "position", w.transform.position
			                , "looktarget", w.transform.position
			                , "time", CarSpeed 
			                , "easetype", myease
			                , "oncomplete", "GoToCenter"  
			                , "oncompletetarget", gameObject   
						)
					);
		
	}
	public void GoToWaypoint()
	{
		// Integer Random.Range excludes its upper bound, so the index runs from 0 to Length-1 and
		// the list needs at least one entry.
		int myRand = Random.Range(0, WayPointsList.Length);
		
		Debug.Log(myRand);
		
		iTween.MoveTo(
						MyCar 
						, iTween.Hash(
						"position", WayPointsList[myRand].position
						, "looktarget", WayPointsList[myRand].position
						, "time", CarSpeed 
						, "easetype", myease
						, "oncomplete", "GoToCenter"  
						, "oncompletetarget", gameObject   
					)
		);
		
	}
	
	public void GoToCenter()
	{
		iTween.MoveTo(
			MyCar 
			, iTween.Hash(
			"position", center.position
			, "looktarget", center.position
			, "time", CarSpeed 
			, "easetype", myease
			, "oncomplete", "GoToWaypoint"  
			, "oncompletetarget", gameObject   
			)
		);
	}
	
	

}
