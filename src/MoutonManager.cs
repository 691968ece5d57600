/*
 * Keeps one object wandering forever: GoToWaypoint tweens it toward a random waypoint, facing it,
 * after a 2–10 s pause and over 3–5 s, and iTween's oncomplete calls GoToWaypoint again on this
 * object.
 */
using UnityEngine;

public class MoutonManager : MonoBehaviour 
{
	public GameObject MyMouton;
	public Transform[] WayPointsList;
	
	float MaxMoveTime = 5;
	float MaxWaitTime = 10;
	
	float MinMoveTime = 3;
	float MinWaitTime = 2;
	
	public iTween.EaseType myease;
	
	// Use this for initialization
	void Start () 
	{
		GoToWaypoint();
	}

	public void GoToWaypoint()
	{
		// The integer Random.Range excludes its maximum, so key indexes a valid waypoint whenever
		// the list is non-empty.
		int key = Random.Range(0, WayPointsList.Length);
		iTween.MoveTo(MyMouton, iTween.Hash("position", WayPointsList[key].position,
		                                "looktarget", WayPointsList[key].position,
		                                "time", Random.Range(MinMoveTime,MaxMoveTime),
			                        	"delay", Random.Range(MinWaitTime,MaxWaitTime), 
		                                "oncomplete", "GoToWaypoint", 
		                                "oncompletetarget", this.gameObject,
		                                        "easetype", myease));	
	}
}
