using UnityEngine;
									
					
/// <summary>
/// Base of every board case. Its statistics come from ValueBase.CaseStatisticsList[UpdateRank], and
/// subclasses fill in the GUI and initialisation parts.
/// </summary>
public class Case : MonoBehaviour {

	//---SCRIPTS---//
	//Scripts you will find in this prefab. 
	public ChangeSelector ChangeSelectorScript = null; 
	//Set by Case(Attached to prefab).
	public int GridPosition = 0; 
	//Set by RecupAll().
	public int UpdateRank = 0; 
	//Set by ChangeSelector(Attached to prefab).
	public LineManager LineManagerScript = null;
	//Script attached to every line of cases in the build scene.
	//Set by RecupAll().

	//---TYPES---//
	public enum TypeCase{
		WATER,
		OTHER,
		HUMAN,
		ZH
	} //Enum allocated to each prefab. This way, we can filter some cases according to their type.
	public TypeCase montype;

	//---BASE STATS---//
	/***These stats are set by the correspondant CaseStatistics instance. We named them as they were in the former main script***/
	public string CaseName = "";
	public int Economy = 0;
	public int Environment = 0;
	public int WaterQualityChange = 0;
	public int Cost = 0;

	//---TOTAL STATS---//
	public int TotalEconomy = 0;
	public int TotalEnvironment = 0;
	public int TotalWaterQualityChange = 0;
	public int TotalCost = 0;
	public float TotalMaxWaterQuantityStocked = 0;
	/// <summary>
	/// Entry i tells whether AvailableUpgrade[i] of the current rank is taken. It stays empty until
	/// InitCase(int) sizes it.
	/// </summary>
	public bool[] upgradeList = new bool[0];
	/// <summary>
	/// Row i lists the upgrade indices that block upgrade i. A null table or a null row means
	/// nothing blocks it.
	/// </summary>
	public int[][] IncompatibleUpgradesList = null;

	//---BOOLEANS---//
	public bool Waterlack = false;
	public bool Watermuch = false;

	//---INIT AND RECUP FUNCTIONS TO SET THE CASE INTO THE SCENE---//

	public void Awake(){InitCase();}
		//Awake() : Initiate a Case. Each function will be called only once.

	public void FillList (bool[] l){
		for (int i=0; i<l.Length; i++) {
			l[i]=false;
		}
	} 

	public void GetLineManager(){
		//This function gets the Line manager that manages all cases
		if (LineManagerScript == null) {
						// This expects the case to sit two levels below the LineManager object.
						// Its parent holds the PositionManager and the ChangeSelector.
						LineManagerScript = transform.parent.parent.gameObject.GetComponent<LineManager> (); 
				}
	}

	public void GetPosition(){
		//This function gets the grid position from the PositionManager script attached to the gameObject
		GridPosition = transform.parent.GetComponent<PositionManager> ().Position;
	}

	public void GetSelector(){
		//This function links the case to its selector component and transfers important variables between both components

		ChangeSelectorScript = transform.parent.GetComponent<ChangeSelector>(); 
		ChangeSelectorScript.CaseScript = this; 
		// Arrays are passed by reference, so the selector shares this very list and sees every
		// later change.
		ChangeSelectorScript.UpdateChoice = upgradeList; 

		ChangeSelectorScript.oldUpdateRank = UpdateRank; 
	}

	public virtual void RecupAll(){ 
		//This function regroups all the GetFunctions
		GetLineManager ();
		GetPosition ();
		GetSelector ();
		GetGUI ();
	}

	//---UPDATE FUNCTIONS---//

	public virtual void UpdateGUI(){
		//This function update the Visual elements of the Case (Total Economic and Environmental Values)
	}

	/// <summary>
	/// Totals are rebuilt from the base values on every call, so calling this twice adds nothing.
	/// For example, Economy 3 with taken EcoMods 2 and -1 gives TotalEconomy 4.
	/// </summary>
	public virtual void UpgradeCase(){
		//This function upgrade the case by updating the total stats of cases according to active modifications
		//----------------------------//

		UpgradeModifications[] l= ValueBase.CaseStatisticsList [UpdateRank].AvailableUpgrade;

		int eco = 0;
		int env = 0;
		int qual = 0;

		// upgradeList must not be longer than the rank's AvailableUpgrade list.
		for (int i=0; i<upgradeList.Length; i++) {
			if (upgradeList[i] == true) {
				UpgradeModifications u= l[i];
				eco+=u.EcoMod;
				env+=u.EnvMod;
				qual+=u.QualMod;
			}
		}

		TotalEconomy = Economy+eco;
		TotalEnvironment = Environment+env;
		TotalWaterQualityChange = WaterQualityChange+qual;

		UpdateGUI ();
	}

	/// <summary>
	/// Toggles upgrade i. A taken one is removed for half its cost in action points, and an untaken
	/// one is taken at full cost unless an upgrade blocking it is taken. Mathf.RoundToInt rounds
	/// halves to even, so a cost of 5 takes 2 points to remove and a cost of 3 takes 2.
	/// </summary>
	public virtual void UpgradeCase(int i){
		//This function set true or false the ability for incompatible upgrades to be activated


		bool canActivate = true;
		bool canDeactivate = false;
		
		if (i >= upgradeList.Length) {
			canActivate=false;
		}
		
		else {
			if(IncompatibleUpgradesList != null && IncompatibleUpgradesList[i] != null){
			foreach(int j in IncompatibleUpgradesList[i]){
				if(upgradeList[j] == true) {canActivate = false;}
			}
			}

			if(upgradeList[i])
			{		
				// A taken upgrade can only be removed here, so one call never removes and re-adds
				// it.
				canActivate=false;
				canDeactivate=true;
			}	
		}





		CaseStatistics c = ValueBase.CaseStatisticsList [UpdateRank]; 
		UpgradeModifications u = c.AvailableUpgrade[i];


		if (canDeactivate == true && LineManagerScript.TotalManagerScript.ActionPoint >= Mathf.RoundToInt(u.CostMod/2f)) 
		{
			LineManagerScript.TotalManagerScript.ActionPoint -= Mathf.RoundToInt(u.CostMod/2f); 

			upgradeList[i] = false;
			LineManagerScript.VisuelManagerScriptList[GridPosition].ChangeUpgradeVisual(UpdateRank, upgradeList);
			UpgradeCase(); 
		}

		if(canActivate == true && LineManagerScript.TotalManagerScript.ActionPoint >= u.CostMod)
		{
			// Only a paid activation triggers the learning event. UpgradeCaseFree never does.
			LearningInfos(u); 

			LineManagerScript.TotalManagerScript.ActionPoint -= u.CostMod; 
			upgradeList [i] = true; 
			LineManagerScript.VisuelManagerScriptList[GridPosition].ChangeUpgradeVisual(UpdateRank, upgradeList); 
			UpgradeCase(); 
		}
	}

	/// <summary>
	/// Takes each listed upgrade without spending action points. Incompatibilities are checked
	/// against what is taken so far, including earlier entries of l.
	/// </summary>
	public virtual void UpgradeCaseFree(int[] l){
		if (l != null && l.Length > 0) 
		{
			foreach(int i in l)
			{
				bool canActivate = true;

				if (i >= upgradeList.Length) {
					canActivate=false;
				}

				else if(IncompatibleUpgradesList != null && IncompatibleUpgradesList[i] != null){
					foreach(int j in IncompatibleUpgradesList[i]){
						if(upgradeList[j] == true) {canActivate = false;}
					}
				}

				CaseStatistics c = ValueBase.CaseStatisticsList [UpdateRank]; 
				if (canActivate == true) {
					UpgradeModifications u = c.AvailableUpgrade [i];

					upgradeList [i] = true; 
					LineManagerScript.VisuelManagerScriptList [GridPosition].ChangeUpgradeVisualFree (UpdateRank, upgradeList); 
					UpgradeCase (); 
				}
			}
		}
	}

	public void LearningInfos(UpgradeModifications u) {
		// Names must match exactly, with case and accents. Any other name does nothing.
		switch (u.UpgradeName) {
		case "Protection":
			LineManagerScript.TotalManagerScript.LearningManagerScript.BuildProtectedZone();
			break;
		case "Valorisation":
			LineManagerScript.TotalManagerScript.LearningManagerScript.BuildValorisation();
			break;
		case "Méandres":
			LineManagerScript.TotalManagerScript.LearningManagerScript.BuildMeander();
			break;
		case "Barrage Hydroélectrique":
			LineManagerScript.TotalManagerScript.LearningManagerScript.BuildHydroElectricity();
			break;
		case "Berge aménagée":
			LineManagerScript.TotalManagerScript.LearningManagerScript.BuildAmenagedRiver();
			break;
		case "Réduction des impacts":
			LineManagerScript.TotalManagerScript.LearningManagerScript.BuildImpactsReductions();
			break;
		case "agriculture bio":
			LineManagerScript.TotalManagerScript.LearningManagerScript.BuildBioAgriculture();
			break;
		case "Agriculture intensive":
			LineManagerScript.TotalManagerScript.LearningManagerScript.BuildIntensiveAgriculture();
			break;
		case "Bandes enherbées":
			LineManagerScript.TotalManagerScript.LearningManagerScript.BuildBufferStrips();
			break;
		default : 
			break;
			
			
		}
	}
			
	//---STATISTICS FUNCTIONS---//
	//The difference between each function lies in what can be done if there is a water crisis
	//Most of the time, all of the statistics are set to 0 to punish the player

	public virtual void GetGUI() {}

	/// <summary>
	/// Resets the base and total values from the rank, and UpgradeCase re-adds the upgrades. This
	/// also undoes any zeroing by WaterLack or WaterMuch.
	/// </summary>
	public virtual void GetStatistics(){ 
		//This function gets the statistics of the CaseStatistics instance indexed by "UpdateRank"
		CaseStatistics c = ValueBase.CaseStatisticsList [UpdateRank]; 
		montype = c.monType; 
		CaseName = c.caseName;

		Economy = c.Eco;
		Environment = c.Env;
		WaterQualityChange = c.Qual;
		IncompatibleUpgradesList = c.IncompatibleUpgradesList;
		TotalEconomy = Economy; 
		TotalEnvironment = Environment;
		TotalWaterQualityChange = WaterQualityChange;

		UpgradeCase (); 
	}

	/// <summary>
	/// Recomputes everything, so an economy zeroed by WaterMuch is restored here as well.
	/// </summary>
	public virtual void WaterSufficiency(){
		Waterlack = false;
		GetStatistics();
	}
	
	public virtual void WaterLack(float f){
		Waterlack = true;
		// Environment and the other totals keep their values.
		TotalEconomy = 0;
		TotalWaterQualityChange = 0;
		UpdateGUI(); 
	} 
	
	public virtual void WaterMuch(){
		Watermuch = true;
		TotalEconomy = 0;
		UpdateGUI();
	} 

	public virtual void WaterNormal(){
		Watermuch = false;
		GetStatistics();
	}

	//---INITIALISATION FUNCTIONS---//

	public virtual void InitCase(){}

	public virtual void InitCase(int[] t){}

	/// <summary>
	/// A list that is already non-empty is kept as it is, even if the new rank has another number
	/// of upgrades.
	/// </summary>
	public virtual void InitCase(int i){
		//This function is called when the case is placed in the LineManager, so it will set the Case's UpgradeList variable and update the Game Values
		UpdateRank = i; 
		CaseStatistics c = ValueBase.CaseStatisticsList [UpdateRank]; 

		if (upgradeList.Length == 0) { 
						upgradeList = new bool[c.AvailableUpgrade.Length]; 
						FillList (upgradeList);
				}

		GetStatistics(); 
	} 

	public virtual void InitCase(int i, int[] t){ 
		UpdateRank = i;
	  	CaseStatistics c = ValueBase.CaseStatisticsList [UpdateRank]; 

		if (upgradeList.Length == 0) { 
						upgradeList = new bool[c.AvailableUpgrade.Length]; 
						FillList (upgradeList);
				} 

		// Indices at or past the list length are ignored. Upgrades already taken stay taken.
		foreach (int j in t) { 
			if  (j< upgradeList.Length){
				upgradeList [j] = true;
			}
				}

		GetStatistics (); 
	} 

}
