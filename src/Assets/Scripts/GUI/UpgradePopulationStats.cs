using UnityEngine;

//An upgrade that changes what the population wants (ValueBase.UpgradePopulationStatsList)
public class UpgradePopulationStats {

	public string UpgradeName = "";
	public int cost = 0;
	public float WantedFlow = 0;
	public float WantedQuality = 0;
	public float WantedEconomy = 0;
	public float WantedEnvironment = 0;

	//---DESCRIPTION---//
	public string Description = "";
	public string InformationsSup = "";
}
