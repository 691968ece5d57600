using UnityEngine;

//The wetlands (Ponds: rank 7, FloodPlain: rank 8). Connected to the river (through wetlands or forests),
//they store the flow above the supported flow and give it back below the drying flow (LineManager.GoForward).
public class HumidZone : GroundCase {

	//States shown by the rollover and the filling icons: normal, rising, falling, full, empty, disconnected
	public static string[] EtatList = {"Normal", "Remplissage", "Assèchement", "Pleine", "Vide", "Déconnectée"};
	public string MyEtat = EtatList[0];

	//Set by LineManager.ConnectionGestion()
	public bool connected = true;

	//---WATER STOCK---//
	public float MaxFillingSpeed = 0;
	public float MaxDryingSpeed = 0;
	public float NormalWaterQuantityStocked = 0;
	public float CurrentWaterQuantityStocked = 0;
	//Stock at the start of the current flow cycle, to tell a rising from a falling level
	float PreviousWaterQuantityStocked = 0;

	//Icons above the case. Set by GetGUI().
	public RemplissageManager RemplissageManagerScript = null;

	public override void InitCase(int i){
		CaseStatistics c = ValueBase.CaseStatisticsList [i];
		MaxFillingSpeed = c.FillingSpeed;
		MaxDryingSpeed = c.DryingSpeed;
		NormalWaterQuantityStocked = c.NormalWaterQuantityStocked;

		CurrentWaterQuantityStocked = NormalWaterQuantityStocked;
		PreviousWaterQuantityStocked = CurrentWaterQuantityStocked;

		base.InitCase (i);
	}

	public override void GetGUI(){
		if (RemplissageManagerScript == null) {
			RemplissageManagerScript = GetComponent<RemplissageManager>();
		}
		base.GetGUI ();
	}

	public override void UpgradeCase(){
		base.UpgradeCase ();

		if (!connected) {
			//A wetland cut from the river loses its environmental value
			TotalEnvironment = ValueBase.CaseStatisticsList [UpdateRank].UnconnectedEnv;
			UpdateGUI ();
		}
	}

	//---CONNECTION---//

	public void Connection(){
		PreviousWaterQuantityStocked = CurrentWaterQuantityStocked;
		if (!connected) {
			connected = true;
			UpgradeCase ();
		}
	}

	public void Deconnection(){
		PreviousWaterQuantityStocked = CurrentWaterQuantityStocked;
		if (connected) {
			connected = false;
			UpgradeCase ();
		}
	}

	//Brings the stock back toward its normal level, at most at the filling or drying speed
	public void NormalContenance(){
		float target = Mathf.Min (NormalWaterQuantityStocked, TotalMaxWaterQuantityStocked);

		if (CurrentWaterQuantityStocked < target) {
			CurrentWaterQuantityStocked = Mathf.Min (target, CurrentWaterQuantityStocked + MaxFillingSpeed);
		}
		else if (CurrentWaterQuantityStocked > target) {
			CurrentWaterQuantityStocked = Mathf.Max (target, CurrentWaterQuantityStocked - MaxDryingSpeed);
		}

		UpdateGUI ();
	}

	void UpdateEtat(){
		if (!connected) {
			MyEtat = EtatList[5];
		}
		else if (CurrentWaterQuantityStocked >= TotalMaxWaterQuantityStocked) {
			MyEtat = EtatList[3];
		}
		else if (CurrentWaterQuantityStocked <= 0) {
			MyEtat = EtatList[4];
		}
		else if (CurrentWaterQuantityStocked > PreviousWaterQuantityStocked) {
			MyEtat = EtatList[1];
		}
		else if (CurrentWaterQuantityStocked < PreviousWaterQuantityStocked) {
			MyEtat = EtatList[2];
		}
		else {
			MyEtat = EtatList[0];
		}
	}

	public override void UpdateGUI(){
		UpdateEtat ();

		base.UpdateGUI ();

		ZHCaseGUI zg = GroundCaseGUIScript as ZHCaseGUI;
		if (zg != null) {
			if (zg.MaxQuantityLabel != null) {
				zg.MaxQuantityLabel.text = Mathf.RoundToInt(TotalMaxWaterQuantityStocked).ToString();
			}
			if (zg.CurrentQuantityLabel != null) {
				zg.CurrentQuantityLabel.text = Mathf.RoundToInt(CurrentWaterQuantityStocked).ToString();
			}
		}

		//Icons: once GetGUI has found them
		if (RemplissageManagerScript == null) {
			return;
		}

		if (MyEtat == EtatList[0]) {
			RemplissageManagerScript.Hide();
		}
		else if (MyEtat == EtatList[1]) {
			RemplissageManagerScript.LevelUp();
		}
		else if (MyEtat == EtatList[2]) {
			RemplissageManagerScript.LevelLow();
		}
		else if (MyEtat == EtatList[3]) {
			RemplissageManagerScript.IsFull();
		}
		else if (MyEtat == EtatList[4]) {
			RemplissageManagerScript.IsEmpty();
		}
		else {
			RemplissageManagerScript.IsDisconnected();
		}
	}
}
