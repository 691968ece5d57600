using UnityEngine;

//The land cases: forest, agriculture, industry, services, airport, nuclear plant.
//UpdateRank is set on the prefab (rank in ValueBase.CaseStatisticsList).
public class GroundCase : Case {

	//Script that holds the labels displayed on the case. Set by GetGUI().
	public GroundCaseGUI GroundCaseGUIScript = null;

	public override void InitCase(){
		//Starts the case at the rank of its prefab
		InitCase(UpdateRank);
	}

	public override void GetGUI(){
		// The child is looked up once and kept for later calls.
		if (GroundCaseGUIScript == null) {
			GroundCaseGUIScript = GetComponentInChildren<GroundCaseGUI>();
		}
		UpdateGUI();
	}

	/// <summary>
	/// Quantity and cost are summed before base.UpgradeCase, because it ends with UpdateGUI, which
	/// shows the quantity. For example, Quant -10 with a taken QuantMod of 4 gives -6.
	/// </summary>
	public override void UpgradeCase(){
		//Water taken (negative) or held and total price: statistics plus the taken upgrades
		CaseStatistics c = ValueBase.CaseStatisticsList [UpdateRank];
		UpgradeModifications[] l = c.AvailableUpgrade;

		float quant = c.Quant;
		int cost = c.Cost;

		for (int i=0; i<upgradeList.Length; i++) {
			if (upgradeList[i]) {
				quant += l[i].QuantMod;
				cost += l[i].CostMod;
			}
		}

		TotalMaxWaterQuantityStocked = quant;
		TotalCost = cost;

		base.UpgradeCase ();
	}

	public override void UpdateGUI(){
		//Called from Awake too, before RecupAll: no GUI yet then
		if (GroundCaseGUIScript == null) {
			return;
		}

		if (GroundCaseGUIScript.EconomyLabel != null) {
			GroundCaseGUIScript.EconomyLabel.text = TotalEconomy.ToString();
		}
		if (GroundCaseGUIScript.EnvironmentLabel != null) {
			GroundCaseGUIScript.EnvironmentLabel.text = TotalEnvironment.ToString();
		}
		if (GroundCaseGUIScript.QualityChangeLabel != null) {
			GroundCaseGUIScript.QualityChangeLabel.text = TotalWaterQualityChange.ToString();
		}
		if (GroundCaseGUIScript.QuantityLabel != null) {
			GroundCaseGUIScript.QuantityLabel.text = TotalMaxWaterQuantityStocked.ToString();
		}
	}
}
