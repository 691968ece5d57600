using UnityEngine;

//An upgrade a case can take: what it adds to the case's statistics and what it costs (see ValueBase's AvailableUpgrade lists)
public class UpgradeModifications {

	public string UpgradeName = "";
	public int EcoMod = 0;
	public int EnvMod = 0;
	public int QualMod = 0;
	/// <summary>
	/// Added to the water quantity of a GroundCase.
	/// </summary>
	public int QuantMod = 0;
	/// <summary>
	/// Summed into a WaterCase's SupportedFlowBonus.
	/// </summary>
	public int FlowMod = 0;
	//Action points spent to take it
	public int CostMod = 0;

	//---DESCRIPTION---//
	public string Description = "";
	public string InformationsSup = "";
	/// <summary>
	/// Compared with the floored population. The upgrade is greyed in the menu below this value.
	/// </summary>
	public int DisponibleAtPop = 0;

	public UpgradeModifications(string name, int eco, int env, int qual, int quant, int flow, int cost, string description, string informationsSup, int disponibleAtPop){
		UpgradeName = name;
		EcoMod = eco;
		EnvMod = env;
		QualMod = qual;
		QuantMod = quant;
		FlowMod = flow;
		CostMod = cost;
		Description = description;
		InformationsSup = informationsSup;
		DisponibleAtPop = disponibleAtPop;
	}
}
