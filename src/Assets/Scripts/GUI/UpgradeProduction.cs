/*
 * Holds the figures of one town upgrade. The constructor copies its eleven arguments into the
 * fields in the same order. ProductionModification adds five of those figures to totals the caller
 * passes by reference, so several upgrades can be summed into the same variables one after
 * another.
 */
using UnityEngine;

//A general upgrade of the town (ValueBase.UpgradeProductionList), bought in the gestion center
public class UpgradeProduction {

	public string UpgradeName = "";
	public float FinalFlow = 0;
	public int ProductedEconomy = 0;
	public int ProductedQuality = 0;
	public int ProductedEnvironment = 0;
	public float SupportedFlow = 0;
	public float WantedQuantity = 0;
	public int cost = 0;

	//---DESCRIPTION---//
	public string Description = "";
	public string InformationsSup = "";
	public int DisponibleAtPop = 0;

	public UpgradeProduction(string name, float finalFlow, int producedEconomy, int producedQuality, int producedEnvironment, float supportedFlow, float wantedQuantity, int price, string description, string informationsSup, int disponibleAtPop){
		UpgradeName = name;
		FinalFlow = finalFlow;
		ProductedEconomy = producedEconomy;
		ProductedQuality = producedQuality;
		ProductedEnvironment = producedEnvironment;
		SupportedFlow = supportedFlow;
		WantedQuantity = wantedQuantity;
		cost = price;
		Description = description;
		InformationsSup = informationsSup;
		DisponibleAtPop = disponibleAtPop;
	}

	//Adds the upgrade's figures to the town's results (TotalManager clamps them afterwards)
	public void ProductionModification(ref float finalFlow, ref int economy, ref int environment, ref float quality, ref float maxFlowSupported){
		finalFlow += FinalFlow;
		economy += ProductedEconomy;
		environment += ProductedEnvironment;
		// The int ProductedQuality is widened into the float total: quality 3.5 with
		// ProductedQuality 2 gives 5.5.
		quality += ProductedQuality;
		maxFlowSupported += SupportedFlow;
	}
}
