/*
 * Simulates one line of grid cases that water passes through, linked to the next line in a chain.
 * It rebuilds its case list from its children and swaps cases for other prefabs, either paid with
 * action points (ChangeCase) or free (ChangeCaseFree). Wetland builds are reported to
 * LearningManager. GoForward is the per-step simulation: water-lacking cases draw from the
 * incoming flow, and connected humid zones fill above TotalMaxFlowSupported or drain below
 * MinDryingFlow. Human cases flood on floodable lines, the GUI is refreshed, and the result goes
 * to FollowingLineManagerScript or, on the last line, to TotalManager.ScoreCalculation.
 */
using UnityEngine;
using System.Collections;

public class LineManager : MonoBehaviour {
	public TotalManager TotalManagerScript;
	
	/// <summary>
	/// Next line in the chain; null marks the last line, which reports to the score instead.
	/// </summary>
	public LineManager FollowingLineManagerScript;
	public WaterCase WaterCaseScript;
	
	public Case[] CaseList;
	public VisualManager[] VisuelManagerScriptList;
	
	public GameObject ChangeParticule;
	
	public bool Inondable;
	
	/// <summary>
	/// Added directly to the outgoing quality in GoForward.
	/// </summary>
	public int EvolutionQuality;

	public void Awake(){
		// Fallbacks for unassigned references: TotalManager comes from the parent, WaterCase from
		// a child, and the cases from the children when the inspector array is empty.
		if(TotalManagerScript == null){

			TotalManagerScript = transform.parent.GetComponent<TotalManager>();
		}
		                                   
		if(WaterCaseScript == null){
			WaterCaseScript = GetComponentInChildren<WaterCase>();
		}

		if(CaseList.Length == 0){
			RecupCases();
		}
	}


	public void Start(){
		foreach(Case C in CaseList){
			C.InitCase();
			C.RecupAll();
			
		}

	}


	/// <summary>
	/// Waits one second before asking the objectives menu to set up the terrain.
	/// </summary>
	IEnumerator WaitForTerrain()
	{
		yield return new WaitForSeconds(1f);
		
		TotalManagerScript.ObjectifsMenuGUIScript.SetTerrain();
	}


	public void LineInitCase(Case c,int j){
		c.InitCase();

		c.RecupAll();
		
		// Recomputes the score from TotalManager's stored final flow and quality; the quality is
		// truncated to int.
		TotalManagerScript.ScoreCalculation(TotalManagerScript.FinalFlow,(int)TotalManagerScript.FinalQuality );
		
		
		
	}
	
	public void LineUpgrade(Case c){
		
		
		c.UpgradeCase();
		
		TotalManagerScript.ScoreCalculation(TotalManagerScript.FinalFlow,(int)TotalManagerScript.FinalQuality);
		
	}

	public void LineUpgrade(Case c, int i){
		
		
		c.UpgradeCase(i);
		
		TotalManagerScript.ScoreCalculation(TotalManagerScript.FinalFlow,(int)TotalManagerScript.FinalQuality );
		
	}


	public void ChangeCase(int old,GameObject before, int j){
		
		// The replacement must be allowed for the old type (CaseToCase) and for this grid position
		// (CaseHere).
		if(CaseToCase(old,j) && CaseHere(before,j)){
			
			GroundCase GC = before.GetComponent<GroundCase>();

			// Removing the old case costs a tenth of its TotalCost, and that is added to the new
			// case's Cost. Example: TotalCost 25 and Cost 3 are checked as 2.5 + 3 = 5.5, but
			// charged 3 + ceil(2.5) = 6.
			if(GC.TotalCost/10f +ValueBase.CaseStatisticsList[j].Cost <= TotalManagerScript.ActionPoint)
			{
				TotalManagerScript.ActionPoint -= ValueBase.CaseStatisticsList[j].Cost;
				
				Transform Parent = before.transform.parent;
				
				
				TotalManagerScript.ActionPoint -= Mathf.CeilToInt(before.GetComponent<GroundCase>().TotalCost/10f);
				// A wetland owns a separate panel, which must be destroyed along with the case.
				if(GC.montype == Case.TypeCase.ZH){
					Destroy ((GC.GetComponent<RemplissageManager>()).MyPanel);			
				}	
				Destroy(before);
				
				
				
				
				// The new prefab takes the old case's parent slot at local origin and unit scale.
				GameObject 	go = (GameObject)Instantiate(TotalManagerScript.prefabList[j],Vector3.zero,Quaternion.identity);
				
				
				go.transform.parent = Parent;
				go.transform.localPosition = Vector3.zero;
				go.transform.localScale = Vector3.one;
				if(ChangeParticule != null){
					
					Instantiate(ChangeParticule,go.transform.position,go.transform.rotation);
				}
				Case C = go.GetComponent<Case>();
				C.LineManagerScript = this;
				RecupCases();
				
				LineInitCase(C,j);
				
				// Types 7 and 8 are the wetlands that LearningManager tracks.
				if(j==7||j==8){
					
					TotalManagerScript.LearningManagerScript.BuildZH(j);
				}
				
			}

			else{
				TotalManagerScript.AudioManagerScript.PlayConstructionImpossible();
			}
	
			
		}else{
			TotalManagerScript.AudioManagerScript.PlayConstructionImpossible();

		}
		
		
	}
	
	
	/// <summary>
	/// Registers an already-instantiated case with this line and refreshes the list. For wetlands
	/// it also lets RemplissageManager fetch its cameras and reports the build.
	/// </summary>
	public void UpdateLineManager(GameObject go,int j){
		go.GetComponent<Case>().LineManagerScript = this;
		
		RecupCases();
		
		LineInitCase(go.GetComponent<Case>(),j);
		if(j==7||j==8){
			
			HumidZone HZ = (HumidZone)(go.GetComponent<Case>());
			HZ.GetComponent<RemplissageManager>().GetCameras();
			TotalManagerScript.LearningManagerScript.BuildZH(j);
			
		}
	}
	
	/// <summary>
	/// Unlike ChangeCase, this charges nothing, plays no refusal sound, and takes the origin type
	/// from UpdateRank. After placing the case it applies the given upgrade list.
	/// </summary>
	public void ChangeCaseFree(int pos,int j,int[] list ){
		
		GameObject before = CaseList[pos].gameObject;
		int z = CaseList[pos].UpdateRank;	
		
		if(CaseToCase(z,j) && CaseHere(before,j)){
			
			GroundCase GC = before.GetComponent<GroundCase>();
			
			Transform Parent = before.transform.parent;
			
			
			
			
			
			Destroy(before);
			
			
			
			
			GameObject 	go = (GameObject)Instantiate(TotalManagerScript.prefabList[j],Vector3.zero,Quaternion.identity);
			
			
			go.transform.parent = Parent;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
			
			Case C = go.GetComponent<Case>();
			C.LineManagerScript = this;
			
			
			LineInitCase(C,j);
			C.UpgradeCaseFree(list);
			
			
			
		}
		
	}
	
	
	
	
	
	
	/// <summary>
	/// Example: CaseToCase(4,4) is false, CaseToCase(9,3) is false, and CaseToCase(4,7) is true.
	/// </summary>
	public bool CaseToCase(int origin,int end){
		
		if(origin == 1|| origin == 9){ // ForceDesert or ZH
			
			return false;
		}
		if(origin == end){ //same Case
			
			return false;
		}
		return true;
	}
	
	
	/// <summary>
	/// A null ForcedPosition allows any position. Otherwise the case's GridPosition must appear in
	/// that list.
	/// </summary>
	public bool CaseHere(GameObject go,int i){
		if(ValueBase.CaseStatisticsList[i].ForcedPosition != null){
			
			foreach(int j in ValueBase.CaseStatisticsList[i].ForcedPosition){
				
				if(j == go.GetComponentInChildren<Case>().GridPosition){
					return true;
				}
			}
			return false;
			
		}
		return true;
		
	}
	
	/// <summary>
	/// Builds VisuelManagerScriptList in the same order as CaseList, so both arrays share indices.
	/// </summary>
	public void RecupCases(){
		CaseList = GetComponentsInChildren<Case>();
		
		ArrayList temporaryList = new ArrayList();
		
		foreach(Case C in CaseList){
			
			temporaryList.Add(C.gameObject.GetComponent<VisualManager>());
		}
		
		VisuelManagerScriptList = temporaryList.ToArray(typeof(VisualManager)) as VisualManager[];
		
	}

	
	/// <summary>
	/// Marks each humid zone as connected or disconnected according to IsConnected.
	/// </summary>
	public void ConnectionGestion(){
		foreach(Case C in CaseList){
			if(C.montype == Case.TypeCase.ZH){
				HumidZone HZ = (HumidZone)C;
				
				if(IsConnected(C.GridPosition)){
					HZ.Connection();
				}
				else{
					HZ.Deconnection();
				}
			}
			
		}
	}
	
	
	
	
	
	
	/// <summary>
	/// Walks recursively toward the water case, treating CaseList indices as grid positions. Zones,
	/// other cases and water pass; anything else breaks the link. Example with the water case at 3:
	/// for index 5, cases 4 and 3 are checked. For index 1, cases 1 and 2 are checked.
	/// </summary>
	public bool IsConnected(int index){
		
		
		if(index > WaterCaseScript.GridPosition){ //Si je ne suis pas dans la bonne direction
			
			return (CaseList[index-1].montype == Case.TypeCase.ZH|| CaseList[index-1].montype == Case.TypeCase.OTHER  || CaseList[index-1].montype == Case.TypeCase.WATER)  && IsConnected(index-1);
		}
		else if(index < WaterCaseScript.GridPosition){
			
			return (CaseList[index].montype == Case.TypeCase.ZH|| CaseList[index].montype == Case.TypeCase.OTHER || CaseList[index].montype == Case.TypeCase.WATER)  && IsConnected(index+1);
		}
		return true;
		
		
	}
	
	
	
	public void GoForward(float quant,int qual){
		RecupCases();
		ConnectionGestion();
		float MaxSupportedFlow = quant;
		float DeltaLevel=0;
		ArrayList ZHListe = new ArrayList();
		
		
		
		foreach(Case C in CaseList){
			if(C.montype == Case.TypeCase.ZH  && ((HumidZone)C).connected){
				ZHListe.Add(C);
				
			}
			
			// A negative capacity means the case consumes water. Example: with flow 10, a case at
			// -4 leaves 6. A later case at -12 gets WaterLack(6), and every following case sees 0.
			if(C.TotalMaxWaterQuantityStocked <0){// WaterLack
				
				if(MaxSupportedFlow >= Mathf.Abs(C.TotalMaxWaterQuantityStocked))
				{
					if(C.Waterlack){
						C.WaterSufficiency();
					}
					MaxSupportedFlow += C.TotalMaxWaterQuantityStocked;
					
					
					
				}else{
					C.WaterLack(MaxSupportedFlow);
					
					
					MaxSupportedFlow = 0;
					
					
				}
				
				
				
				
			}
			
			
		}
		
		
		// Flow above the supported maximum is absorbed by connected zones, each up to the smaller
		// of its filling speed and its free room. DeltaLevel goes negative by the amount absorbed.
		if(MaxSupportedFlow > TotalManagerScript.TotalMaxFlowSupported){
			
			float TotalFlow = MaxSupportedFlow - TotalManagerScript.TotalMaxFlowSupported;
			float TotalMaxFillingSpeed = 0;
			
			for(int j = 0;j<ZHListe.Count;j++){
				HumidZone ZH = (HumidZone)ZHListe[j];
				if(ZH.MaxFillingSpeed <= ZH.TotalMaxWaterQuantityStocked-ZH.CurrentWaterQuantityStocked ){
					TotalMaxFillingSpeed +=  ZH.MaxFillingSpeed;
				}
				else{
					TotalMaxFillingSpeed += ZH.TotalMaxWaterQuantityStocked-ZH.CurrentWaterQuantityStocked;
				}
				
			}
			
			
			if(TotalFlow <= TotalMaxFillingSpeed){
				
				DeltaLevel-= TotalFlow;
				
				FillZH(ZHListe,TotalFlow);
				
			}else{
				DeltaLevel-=TotalMaxFillingSpeed;
				
				FillZH(ZHListe,TotalMaxFillingSpeed);
			}
			
			
			
		}else if(MaxSupportedFlow < TotalManagerScript.MinDryingFlow){
			
			float TotalFlow = TotalManagerScript.MinDryingFlow - MaxSupportedFlow;
			float TotalMaxDryingSpeed = 0;
			
			
			for(int j = 0;j<ZHListe.Count;j++){
				HumidZone ZH = (HumidZone)ZHListe[j];
				if(ZH.MaxDryingSpeed <= ZH.CurrentWaterQuantityStocked){
					
					TotalMaxDryingSpeed += ZH.MaxDryingSpeed;
				}
				else{
					TotalMaxDryingSpeed += ZH.CurrentWaterQuantityStocked;
				}
				
			}
			
			
			if(TotalFlow <= TotalMaxDryingSpeed){
				
				DeltaLevel+=TotalFlow;
				DryZH(ZHListe,TotalFlow);
				
			}else{
				DeltaLevel+=TotalMaxDryingSpeed;
				DryZH(ZHListe,TotalMaxDryingSpeed);
			}
			
		}else{
			// When the flow is between the two thresholds, the zones keep their water.
			foreach(HumidZone HZ in ZHListe){
				HZ.NormalContenance();
			}
		}
		
		
		///////////////////FIN ZHS
		
		
		
		int TotalDeltaQuality = 0;
		
		
		
		foreach(Case C in  CaseList){
			
			TotalDeltaQuality += C.TotalWaterQualityChange;
		}
		
		// Quality is capped at 100 but has no lower bound. Example: 80 + 5 - 10 + 30 gives
		// min(100, 105) = 100.
		int newQual = Mathf.Min(100,qual+WaterCaseScript.TotalWaterQualityChange + TotalDeltaQuality + EvolutionQuality);
		// Example: a flow of 20 with a maximum of 15 and zones able to absorb 3 gives 20 - 3 = 17.
		float CurrentFlow = MaxSupportedFlow+DeltaLevel;
		
		
		if(Inondable){
			
			foreach(Case C in  CaseList){
				
				if(C.montype == Case.TypeCase.HUMAN){
					
					// Human cases switch state only on a change, so WaterMuch and WaterNormal are
					// not repeated every step.
					if(CurrentFlow <= TotalManagerScript.TotalMaxFlowSupported){
						if(C.Watermuch){
							C.WaterNormal();
						}
					}else if(!C.Watermuch){
						C.WaterMuch();
					}
				}
			}
			
			
		}
		
		
		WaterCaseScript.CurrentFlow = CurrentFlow;
		WaterCaseScript.CurrentQuality = newQual;
		WaterCaseScript.UpdateGUI();
		
		
		
		foreach(Case C in CaseList){
			C.UpdateGUI();
			
		}
		
		
		
		
		if(FollowingLineManagerScript!=null){
			// Passes the resulting flow and quality down the chain, so the whole river is
			// simulated in a single call.
			FollowingLineManagerScript.GoForward(CurrentFlow,newQual);
			
		}
		else{
			
			TotalManagerScript.ScoreCalculation(CurrentFlow,newQual);
			
		}
		
		
		
		
		
		
		
	}
	
	
	/// <summary>
	/// Splits the flow evenly and fills full zones only to capacity. Full zones are removed from
	/// the given list, which is the caller's own list, and the remainder is split again among the
	/// others. Example: 9 into zones with free room 5, 1 and 5 gives 3 + 1 + 3, leaving 2, then 1
	/// each.
	/// </summary>
	public void FillZH(ArrayList l, float f){
		ArrayList ZHListe = l;
		
		
		float RemainingFlow = f;
		
		float FlowByZH = f/l.Count;
		
		ArrayList RetirableList = new ArrayList();
		
		
		foreach(Case C in ZHListe){
			HumidZone HZ = (HumidZone)C;
			
			if(HZ.TotalMaxWaterQuantityStocked-HZ.CurrentWaterQuantityStocked >= FlowByZH){
				HZ.CurrentWaterQuantityStocked+= FlowByZH;
				HZ.UpdateGUI();
				RemainingFlow -= FlowByZH;
			}
			
			else{
				RemainingFlow -= (HZ.TotalMaxWaterQuantityStocked - HZ.CurrentWaterQuantityStocked);
				HZ.CurrentWaterQuantityStocked = HZ.TotalMaxWaterQuantityStocked;
				HZ.UpdateGUI();
				RetirableList.Add(C);
			}
			
			HZ.UpdateGUI();
			
		}
		
		foreach(Case C in RetirableList){
			
			ZHListe.Remove(C);
			
		}
		// Rounding stops the recursion once the remainder is below 0.5.
		if(Mathf.RoundToInt(RemainingFlow)>0)
		{
			FillZH(ZHListe,RemainingFlow);
		}
		
		
	}
	
	
	
	/// <summary>
	/// Sets the same time value on the CaseWaterManager of each water and wetland case.
	/// </summary>
	public void SetVariation(float f){
		foreach(Case C in CaseList)
		{
			if(C.montype == Case.TypeCase.WATER){
				
				C.GetComponent<CaseWaterManager>().MyTime = f;
			}
			else if(C.montype == Case.TypeCase.ZH){
				
				C.GetComponent<CaseWaterManager>().MyTime = f;
			}
			
		}
	}
	
	/// <summary>
	/// Mirror of FillZH: drains zones evenly, empties those with too little stock, removes them,
	/// and recurses on the remainder.
	/// </summary>
	public void DryZH(ArrayList l, float f){
		ArrayList ZHListe = l;
		
		
		float RemainingFlow = f;
		
		float FlowByZH = f/l.Count;
		
		ArrayList RetirableList = new ArrayList();
		
		
		foreach(Case C in ZHListe){
			HumidZone HZ = (HumidZone)C;
			
			
			if(HZ.CurrentWaterQuantityStocked >= FlowByZH){
				HZ.CurrentWaterQuantityStocked-= FlowByZH;
				RemainingFlow -= FlowByZH;
				HZ.UpdateGUI();
			}
			
			else{
				RemainingFlow -= HZ.CurrentWaterQuantityStocked;
				HZ.CurrentWaterQuantityStocked = 0;
				HZ.UpdateGUI();
				RetirableList.Add(C);
			}
			
			HZ.UpdateGUI();
			
		}
		foreach(Case C in RetirableList){
			
			ZHListe.Remove(C);
			
		}
		if(RemainingFlow != 0 && Mathf.RoundToInt(RemainingFlow)>0)
		{
			DryZH(ZHListe,RemainingFlow);
		}		
		
	}

	
}
