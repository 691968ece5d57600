/*
 * Per-case selector that takes the LineManager from its parent and the Case from its children. It
 * forwards upgrade display, upgrade application and case replacement to them, and RecupInfos
 * refills either reference only while it is still null.
 */
using UnityEngine;

public class ChangeSelector : MonoBehaviour {
	
	public Case CaseScript;
	public int oldUpdateRank;
	public int newUpdateRank;
	public UpgradeMenuGUI UpgradeMenuGUIScript;
	public LineManager LineManagerScript;
	public bool[] UpdateChoice;




	// Use this for initialization
	public void Awake () {
		LineManagerScript = transform.parent.GetComponent<LineManager>();
		CaseScript =GetComponentInChildren<Case>();
	}

	public void AfficheUpgrade (GameObject o) {
		UpgradeMenuGUIScript.AfficheUpgrade(CaseScript,LineManagerScript);
	}

	public void RecupInfos(){
		if(LineManagerScript== null){
			LineManagerScript= transform.parent.GetComponent<LineManager>();
		}
		
		if(CaseScript == null){
			CaseScript= GetComponentInChildren<Case>();
		}
	}
	
	public void UpdateUpgrade (GameObject o) {
		
	
		
		// Each index flagged in UpdateChoice is applied as a line upgrade, in ascending order.
		for(int i=0; i<UpdateChoice.Length; i++)
		{
			if(UpdateChoice[i])
			{
				
				LineManagerScript.LineUpgrade(CaseScript,i);		
			}
				
		}

	}
	
	public void ChangeCase () {
		LineManagerScript.ChangeCase(oldUpdateRank,CaseScript.gameObject,
										 newUpdateRank);
			
		
	}
}
