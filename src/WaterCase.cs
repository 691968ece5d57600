using UnityEngine;

//The river case of a line: rank 1, or rank 9 on the first (mountain) line.
//UpdateRank is set on the prefab; TotalManager marks the first line's river "first".
public class WaterCase : Case {

	public bool first = false;

	//Set by LineManager.GoForward
	public float CurrentFlow = 0;
	public int CurrentQuality = 0;

	//Flow the river bed supports in more, given by the taken upgrades (FlowMod)
	public float SupportedFlowBonus = 0;

	//Script that holds the labels displayed on the case. Set by GetGUI().
	public WaterGUI WaterGUIScript = null;

	public override void InitCase(){
		//Starts the case at the rank of its prefab
		InitCase(UpdateRank);
	}

	public override void GetGUI(){
		if (WaterGUIScript == null) {
			// The child is looked up once and kept for later calls.
			WaterGUIScript = GetComponentInChildren<WaterGUI>();
		}
		UpdateGUI();
	}

	/// <summary>
	/// Summed from zero on every call, so removing an upgrade lowers the bonus. Taken FlowMods of
	/// 10 and 5 give 15.
	/// </summary>
	public override void UpgradeCase(){
		UpgradeModifications[] l = ValueBase.CaseStatisticsList [UpdateRank].AvailableUpgrade;

		float bonus = 0;
		for (int i=0; i<upgradeList.Length; i++) {
			if (upgradeList[i]) {
				bonus += l[i].FlowMod;
			}
		}
		SupportedFlowBonus = bonus;

		base.UpgradeCase ();
	}

	public override void UpdateGUI(){
		if (WaterGUIScript == null) {
			return;
		}

		if (WaterGUIScript.EconomyLabel != null) {
			WaterGUIScript.EconomyLabel.text = TotalEconomy.ToString();
		}
		if (WaterGUIScript.EnvironmentLabel != null) {
			WaterGUIScript.EnvironmentLabel.text = TotalEnvironment.ToString();
		}
		if (WaterGUIScript.QualityChangeLabel != null) {
			WaterGUIScript.QualityChangeLabel.text = TotalWaterQualityChange.ToString();
		}
		if (WaterGUIScript.CurrentFlowLabel != null) {
			// Rounded halves go to even, so a flow of 12.5 shows as 12.
			WaterGUIScript.CurrentFlowLabel.text = Mathf.RoundToInt(CurrentFlow).ToString();
		}
		if (WaterGUIScript.CurrentQualityLabel != null) {
			WaterGUIScript.CurrentQualityLabel.text = CurrentQuality.ToString();
		}
	}
}
