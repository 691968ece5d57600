/*
 * Keeps a number of planes flying that follows a value from TotalManager: every 4 s AeroportCount
 * reads the target and starts planes with InitPlane or flags them with StopPlane, one per frame.
 * Active planes alternate between random points of WayPoints1 and WayPoints2 through iTween
 * callbacks, and a flagged plane is stopped and hidden only when it reaches its next waypoint.
 */
using UnityEngine;
using System.Collections;

public class PlaneManager : MonoBehaviour 
{
	
	public GameObject[] PlaneList;
	public bool[]	StoppingList;
	public Transform[] WayPoints1;
	public Transform[] WayPoints2;
	
	public iTween.EaseType myease;
	
	/// <summary>
	/// Index of the next plane InitPlane starts; InitPlane increments it and StopPlane decrements
	/// it even when the index is out of range.
	/// </summary>
	public int currentPlane;
	public int AeroportNumber;
	
	public TotalManager TotalManagerScript;
	
	float FlyTime = 15;
	
	void Start()
	{
		StartCoroutine("AeroportCount");
	}
	
	public void InitPlane()
	{
		if(currentPlane<PlaneList.Length && currentPlane>=0)
		{
			StoppingList[currentPlane]=false;
			// A plane that is still active only has its stop flag cleared, so it keeps its
			// existing tween loop instead of getting a second one.
			if(!PlaneList[currentPlane].activeInHierarchy)
			{
		
				PlaneList[currentPlane].SetActive(true);
				GoTo1(PlaneList[currentPlane]);
			}
		}
		currentPlane++;

	}
	
	void GoTo1(GameObject go)
	{
		RealStopPlane(go);
		int key = Random.Range(0, WayPoints1.Length);
		iTween.MoveTo(go, iTween.Hash("time",FlyTime,"position", WayPoints1[key].position,"orienttopath", true,  
		                                 "oncomplete", "GoTo2", 
		                                 "oncompletetarget", this.gameObject,
		                                    "oncompleteparams", go,
		                                    "easetype", myease));	
	}
	
	void GoTo2(GameObject go)
	{
		RealStopPlane(go);
		int key = Random.Range(0, WayPoints2.Length);
		iTween.MoveTo(go, iTween.Hash("time",FlyTime,"position", WayPoints2[key].position,"orienttopath", true,  
		                                 "oncomplete", "GoTo1", 
		                              "oncompletetarget", this.gameObject,
		                              "oncompleteparams", go,
		                                "easetype", myease));	
	}
	
	void RealStopPlane(GameObject go)
	{
		int i = -1;
		for (int j=0;j<PlaneList.Length;j++)
		{
			if(go == PlaneList[j])
			{
				i=j;
			}
		}
		
		// i stays -1 for objects not in PlaneList, which are then left alone.
		if (i!=-1 && StoppingList[i])
		{
			iTween.Stop(PlaneList[i]);
			PlaneList[i].SetActive(false);
		}
	}
	
	void StopPlane(int i)
	{
		if(currentPlane>=0 && currentPlane < StoppingList.Length)
		StoppingList[i]=true;
		currentPlane--;
	}
	
	IEnumerator AeroportCount()
	{
		while(true)
		{
			yield return new WaitForSeconds(4);
			int number = Mathf.RoundToInt(TotalManagerScript.MyCount(5));
			AeroportNumber = number;
			// Example from currentPlane 0 with target 3: this loop starts planes 0, 1 and 2 and
			// leaves currentPlane at 3; the next loop runs while currentPlane >= 3, flags index 3
			// and leaves currentPlane at 2.
			while(number>currentPlane)
			{
				InitPlane();
				yield return null;
			}
			while(number<currentPlane+1)
			{
				StopPlane(currentPlane);
				yield return null;
			}
		}
	}
}
