/*
 * Holds the fixed values for one kind of case, which Case reads through
 * ValueBase.CaseStatisticsList[UpdateRank] in GetStatistics and the upgrade methods. The four
 * constructors differ only in whether they also set the water-storage fields and ForcedPosition.
 */
using UnityEngine;

//This class regroups all the statistics for each type of Object in the scene (Cases)
public class CaseStatistics {

	//---BASE STATISTICS---//
	public int Eco = 0;
	public int Env = 60;
	/// <summary>
	/// All constructors overwrite Env, but UnconnectedEnv keeps 30 when one of the two shorter
	/// constructors is used.
	/// </summary>
	public int UnconnectedEnv = 30;
	public int Qual = 0;
	public float Quant = 0;

	public int Cost = 0;
	/// <summary>
	/// These stay 0 unless one of the two longer constructors is used.
	/// </summary>
	public float FillingSpeed = 0;
	public float DryingSpeed = 0;
	public float NormalWaterQuantityStocked = 0;

	//---TECHNICAL ELEMENTS---//
	public string caseName ="";
	public Case.TypeCase monType;

	/// <summary>
	/// Index i here matches upgradeList[i] in Case: InitCase sizes that array from this length, and
	/// UpgradeCase adds entry i's modifiers only when flag i is true.
	/// </summary>
	public UpgradeModifications[] AvailableUpgrade;
	/// <summary>
	/// Stays null unless a constructor taking the int[] l argument is used.
	/// </summary>
	public int[] ForcedPosition = null;
	/// <summary>
	/// Row i lists upgrade indexes that block activating upgrade i in Case.UpgradeCase(int) and
	/// UpgradeCaseFree. A null table or a null row means nothing blocks it.
	/// </summary>
	public int[][] IncompatibleUpgradesList;
	public int DisponibleAtPop=0;


	//---DESCRIPTION---//
	//Elements only used for the choice's sheet of the player
	public string Description ="";
	public string InformationsSup ="";

	public CaseStatistics(int eco, int env, int qual, float quant, int price, UpgradeModifications[] list, Case.TypeCase m, string s, int[][] l2, string description, string description2, int pop){
		Eco = eco;
		Env = env;
		Qual = qual;
		Quant = quant;
		Cost = price;
		AvailableUpgrade = list;
		monType = m;
		caseName = s;
		IncompatibleUpgradesList = l2;
		Description = description;
		InformationsSup = description2;
		DisponibleAtPop = pop;
	}

	public CaseStatistics(int eco, int env, int qual, float quant, int price, UpgradeModifications[] list, Case.TypeCase m, string s,int[] l, int[][] l2, string description, string description2, int pop){
		Eco = eco;
		Env = env;
		Qual = qual;
		Quant = quant;
		Cost = price;
		AvailableUpgrade = list;
		monType = m;
		caseName = s;
		ForcedPosition = l;
		IncompatibleUpgradesList = l2;
		Description = description;
		InformationsSup = description2;
		DisponibleAtPop = pop;
	}

	/// <summary>
	/// Here quant is named max and still stored in Quant.
	/// </summary>
	public CaseStatistics(int eco, int env, int uncoenv, int qual, float max, int price, float fillspeed, float dryingspeed, float normal, UpgradeModifications[] list, Case.TypeCase m, string s, int[][] l2,string description, string description2, int pop){
		Eco = eco;
		Env = env;
		UnconnectedEnv = uncoenv;
		Qual = qual;
		Quant = max;
		Cost = price;
		AvailableUpgrade = list;
		IncompatibleUpgradesList = l2;
		NormalWaterQuantityStocked=normal;
		FillingSpeed = fillspeed;
		DryingSpeed = dryingspeed;
		monType = m;
		caseName = s;
		Description = description;
		InformationsSup = description2;
		DisponibleAtPop = pop;
	}

	public CaseStatistics(int eco, int env, int uncoenv, int qual, float max, int price, float fillspeed, float dryingspeed, float normal, UpgradeModifications[] list, Case.TypeCase m, string s, int[] l, int[][] l2, string description, string description2, int pop){
		Eco = eco;
		Env = env;
		UnconnectedEnv = uncoenv;
		Qual = qual;
		Quant = max;
		Cost = price;
		AvailableUpgrade = list;
		IncompatibleUpgradesList = l2;
		NormalWaterQuantityStocked=normal;
		FillingSpeed = fillspeed;
		DryingSpeed = dryingspeed;
		monType = m;
		caseName = s;
		ForcedPosition=l;
		Description = description;
		InformationsSup = description2;
		DisponibleAtPop = pop;
	}
}
