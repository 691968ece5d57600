/*
 * Sets how the city looks for a given stage by changing the CurrentVisualIndex of its
 * VisualManagers. Stage 0 gives most managers a random look of 0 or 1, with entries 1 and 6 fixed.
 * Later stages gather the managers still at low indices with GetVisuals, then Pop draws random
 * ones without repeats and raises them into a higher range. The vm field is the shared slot into
 * which Pop writes each drawn manager.
 */
using UnityEngine;
using System.Collections;

public class CityVisualManager : MonoBehaviour {
	
	public VisualManager[] VisualManagerCityList;
	
	public TotalManager TotalManagerScript;
		
	public VisualManager vm;
	
	

	public void SetCity(int i)
	{
	
		if( i == 0)
		{
			// Integer Random.Range excludes its maximum, so (0,2) yields 0 or 1, (2,4) yields 2 or
			// 3 and (4,6) yields 4 or 5. This stage needs at least nine entries.
			VisualManagerCityList[0].SetCurrentVisual(Random.Range(0 ,2));
			VisualManagerCityList[2].SetCurrentVisual(Random.Range(0 ,2));
			VisualManagerCityList[3].SetCurrentVisual(Random.Range(0 ,2));
			VisualManagerCityList[4].SetCurrentVisual(Random.Range(0 ,2));
			VisualManagerCityList[5].SetCurrentVisual(Random.Range(0 ,2));
			
			VisualManagerCityList[7].SetCurrentVisual(Random.Range(0 ,2));
			VisualManagerCityList[8].SetCurrentVisual(Random.Range(0 ,2));
			
			VisualManagerCityList[1].SetCurrentVisual(1);
			VisualManagerCityList[6].SetCurrentVisual(1);
		}
		
		
		if( i == 1)
		{
			System.Collections.ArrayList myvisualList = GetVisuals(0 , 1);
			
			for(int j=0; j<2; j++)
			{
				Pop(ref myvisualList , ref vm);
				vm.SetCurrentVisual(Random.Range(2 ,4));
			}
		}
		
		if( i == 2)
		{
			System.Collections.ArrayList myvisualList = GetVisuals(0 , 1);
			
			for(int j=0; j<2; j++)
			{
				Pop(ref myvisualList , ref vm);
				vm.SetCurrentVisual(Random.Range(2 ,4));
			}
		}
		
		if( i == 3)
		{
			System.Collections.ArrayList myvisualList = GetVisuals(0 , 1);
			
			for(int j=0; j<2; j++)
			{
				Pop(ref myvisualList , ref vm);
				vm.SetCurrentVisual(Random.Range(2 ,4));
			}
		}
		
		if( i == 4)
		{
			System.Collections.ArrayList myvisualList = GetVisuals(2 , 3);
			
			for(int j=0; j<2; j++)
			{
				Pop(ref myvisualList , ref vm);
				vm.SetCurrentVisual(Random.Range(4 ,6));
			}
			
			// The second list is built after the first loop, so the two managers just raised to 4
			// or 5 cannot be drawn again.
			myvisualList = GetVisuals(0, 1);
			
			for(int j=0; j<1; j++)
			{
				Pop(ref myvisualList , ref vm);
				vm.SetCurrentVisual(Random.Range(4 ,6));
			}
		}
		
		if( i == 5)
		{
			System.Collections.ArrayList myvisualList = GetVisuals(2 , 3);
			
			for(int j=0; j<2; j++)
			{
				Pop(ref myvisualList , ref vm);
				vm.SetCurrentVisual(Random.Range(4 ,6));
			}
		}
		
		if( i == 6)
		{
			System.Collections.ArrayList myvisualList = GetVisuals(2 , 3);
			
			for(int j=0; j<2; j++)
			{
				Pop(ref myvisualList , ref vm);
				vm.SetCurrentVisual(Random.Range(4 ,6));
			}
		}
		
		if( i == 7)
		{
			System.Collections.ArrayList myvisualList = GetVisuals(2 , 3);
			
			for(int j=0; j<1; j++)
			{
				Pop(ref myvisualList , ref vm);
				vm.SetCurrentVisual(Random.Range(4 ,6));
			}
			
			VisualManagerCityList[1].SetCurrentVisual(3);
			VisualManagerCityList[6].SetCurrentVisual(3);
		}
	}
	
	
	public System.Collections.ArrayList GetVisuals(int i)
	{
		System.Collections.ArrayList a = new System.Collections.ArrayList();
		
		foreach(VisualManager vm in VisualManagerCityList)
		{
			if(vm.CurrentVisualIndex == i)
				a.Add(vm);	
		}
		
		return a;
	}
	
	public System.Collections.ArrayList GetVisuals(int i, int j)
	{
		System.Collections.ArrayList a = new System.Collections.ArrayList();
		
		foreach(VisualManager vm in VisualManagerCityList)
		{
			// Keeps every manager whose index is at most the larger of i and j; for example,
			// GetVisuals(2, 3) returns those at 0, 1, 2 or 3.
			if(vm.CurrentVisualIndex <= i || vm.CurrentVisualIndex <= j )
				a.Add(vm);	
		}
		
		return a;
	}
	
	public void Pop(ref System.Collections.ArrayList al , ref VisualManager myv)
	{
		// Removing the drawn manager stops a loop from drawing it twice. On an empty list, myv
		// keeps its earlier value.
		if(al.Count > 0)
		{
			myv = (VisualManager)al[Random.Range(0, al.Count)];
			al.Remove(myv);
		}	
	}
	
	
}
