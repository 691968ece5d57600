/*
 * Drives the construction menu. RecupAll takes a case object and outlines whether the chosen
 * building fits there. SelectUpdateRank picks a building miniature, and ChangeCase swaps the case
 * through LineManager. Buttons under Plateau are switched on and off by their intern and
 * NonUpgrade flags, so only the clicks for the current step are live. Miniatures are greyed out
 * with a population or cost icon when TotalManager's population or action points forbid them.
 */
using UnityEngine;

public class ConstructionMenuGUI : MonoBehaviour
// Manage behavior of the Contruction Menu : buttons and label changes, open, close etc...
{
	//********************************
	// Variables for labels :
	public UILabel[] LabelList;
	//********************************
	public TotalManager TotalManagerScript;
	// Variables to make changes :
	public LineManager LineManagerScript;
	public Case CaseScript;
	public int oldUpdateRank;
	public int newUpdateRank;
	public UIButtonMessage2[] ButtonMessageList;
	public bool SecondPush=false;
	public UILabel LockedLabel;
	public bool wasImpossible=false;
	//Choix l'emplacement
	public bool[] UpdateChoice;
	//********************************
	//********************************
	// Variables for visual modifications :
	public GameObject ConstructionCaseMenu;
	public UIImageButton2 ConstructionButton;
	public UIImageButton2[] MiniatureList;
	public Color Possible;
	public Color Impossible;
	public GameObject [] RolloverList;
	public GameObject [] ConstruireRolloverList;
	public UISprite[] ConstructionImpossibleList ;
	public GameObject MyActivedRollover;
	//********************************

	public void Awake () {
		// Caches every UIButtonMessage2 under the Plateau object once; the toggle methods below
		// only walk this array.
		ButtonMessageList=GameObject.FindGameObjectWithTag("Plateau").GetComponentsInChildren<UIButtonMessage2>();
	}

	/// <summary>
	/// Clears the previous case's outline before switching to o's LineManager and Case, and
	/// remembers that case's rank as the one to replace.
	/// </summary>
	public void RecupAll (GameObject o) {
		if(CaseScript!= null){
			HideConstructionPossibility();
		}
		LineManagerScript = o.transform.parent.GetComponent<LineManager>();
		CaseScript =o.GetComponentInChildren<Case>();
		oldUpdateRank=CaseScript.UpdateRank;
		ShowConstructionPossibility(o);

	}

	/// <summary>
	/// Rollovers are matched to miniatures by array index; only the one whose Argument number
	/// equals o's stays open.
	/// </summary>
	public void CloseConstructionRollover(object o)
	{
		int i=((GameObject) o).GetComponent<Argument>().number;
		for(int j =0; j<MiniatureList.Length; j++)
		{
			int k = MiniatureList[j].GetComponent<Argument>().number;
			if(k!=i)
			{
				ConstruireRolloverList[j].SetActive(false);

			}
		}
	}
	

	public void CloseAllConstructionRollover()
	{
		foreach(var conRollover in ConstruireRolloverList)
		{
			conRollover.SetActive(false);
		}
	}

	public void SelectUpdateRank (GameObject o){
		int i=o.GetComponent<Argument>().number;
		// A building is constructible when the floored population reaches DisponibleAtPop and its
		// Cost does not exceed ActionPoint. For example, population 9.8 floors to 9, so a building
		// that needs 10 stays locked.
		bool IsConstructible =(ValueBase.CaseStatisticsList[i].DisponibleAtPop<=Mathf.FloorToInt(TotalManagerScript.population)) &&  !(ValueBase.CaseStatisticsList[i].Cost>TotalManagerScript.ActionPoint );

		Debug.Log("IsConstructible "+IsConstructible);
		if( IsConstructible)
		{
			// Second step: external non-upgrade buttons go live, internal and upgrade buttons go
			// off, and the miniatures are redrawn with the new choice.
			SecondPush = true;
			newUpdateRank =  i;
			ActivateExternCase();
			DesactivateIntern();
			DesactivateUpgrade();
			Affiche();
			TotalManagerScript.GUIManagerScript.ConstructionCursor();

		}
		
	}

	public void SelectUpgrade (){
		ActivateExterneUpgrade();
		DesactivateIntern();
		DesactivateNonUpgrade();
		
		
	}

	/// <summary>
	/// These toggles select buttons by their intern and NonUpgrade flags and change only enabled on
	/// the matching ones.
	/// </summary>
	public void DesactivateIntern () {
		foreach(var but in ButtonMessageList)
		{
			if(but.intern)but.enabled=false;
		}

	}
	public void DesactivateNonUpgrade () {
		foreach(var but in ButtonMessageList)
		{
			
			if(but.NonUpgrade)but.enabled=false;
		}
		
	}

	public void DesactivateUpgrade () {
		foreach(var but in ButtonMessageList)
		{
			if(!but.NonUpgrade)but.enabled=false;
		}
	}

	public void ActivateExternCase () {
		foreach(var but in ButtonMessageList)
		{
			if( !but.intern &&  but.NonUpgrade)but.enabled=true;
		}
		
	}

	public void ActivateExterneUpgrade () {
		foreach(var but in ButtonMessageList)
		{
			if(!but.intern && !but.NonUpgrade) but.enabled=true;
		}
	}

	public void DesactivateExtern () {
		foreach(var but in ButtonMessageList)
		{
			if(!but.intern)but.enabled=false;
		}
	}
	public void ActivateIntern () {
		foreach(var but in ButtonMessageList)
		{
			if(but.intern) but.enabled=true;
		}
	}
	


	/// <summary>
	/// Applies LineUpgrade to the case under o for each index set in UpdateChoice, in ascending
	/// order.
	/// </summary>
	public void UpdateUpgrade (GameObject o) {
		
		LineManagerScript = o.transform.parent.GetComponent<LineManager>();
		CaseScript =o.GetComponentInChildren<Case>();
		oldUpdateRank=CaseScript.UpdateRank;
		
		for(int i=0; i<UpdateChoice.Length; i++)
		{
			if(UpdateChoice[i])
			{
				
				LineManagerScript.LineUpgrade(CaseScript,i);		
			}
			
		}

	}
 	public void ShowConstructionPossibility (GameObject o){
		GameObject go=CaseScript.transform.parent.gameObject;
		ContourTransforms CS = go.GetComponent<ContourTransforms>();
		
		// Possible needs both CaseToCase for the old and new ranks and CaseHere for o and the new
		// rank to return true.
		if(LineManagerScript.CaseToCase(oldUpdateRank,newUpdateRank)
		   				&& LineManagerScript.CaseHere(o,newUpdateRank))
		{
			CS.ShowHighlight(Possible);
		}else{ 
			CS.ShowHighlight(Impossible);
		}
	}
	public void  HideConstructionPossibility () {
		if(CaseScript != null){
			GameObject go=CaseScript.transform.parent.gameObject;
			ContourTransforms CS = go.GetComponent<ContourTransforms>();
			CS.HideHighlight();}
	}
	 
	
	/// <summary>
	/// Relies on RecupAll and SelectUpdateRank having set CaseScript and newUpdateRank.
	/// </summary>
	public void ChangeCase () {
		LineManagerScript.ChangeCase(oldUpdateRank,CaseScript.gameObject,
									 newUpdateRank);
		HideConstructionPossibility();
			
		
	}
	
	/// <summary>
	/// Checks run in order: population lock, then cost lock, then current selection. A miniature
	/// that is both too early and too expensive therefore shows the pop icon. The activated and
	/// disactivated tests avoid reapplying a state that is already shown.
	/// </summary>
	public void Affiche () {
		for(int i=0; i<MiniatureList.Length;i++)
		{
			int j= MiniatureList[i].gameObject.
				GetComponent<Argument>().number;
			
			if(ValueBase.CaseStatisticsList[j].DisponibleAtPop>Mathf.FloorToInt(TotalManagerScript.population))
			{
				if(!MiniatureList[i].disactivated)
				{
					MiniatureList[i].DisactivateButton(true);
					ConstructionImpossibleList[i].gameObject.SetActive(true);
					ConstructionImpossibleList[i].spriteName="popIcone";
					ConstructionImpossibleList[i].MakePixelPerfect();
					
				}
				
			}else if(ValueBase.CaseStatisticsList[j].Cost >TotalManagerScript.ActionPoint)
			{
				if(!MiniatureList[i].disactivated)
				{
					MiniatureList[i].DisactivateButton(true);
					ConstructionImpossibleList[i].gameObject.SetActive(true);
					ConstructionImpossibleList[i].spriteName="liasse";
					ConstructionImpossibleList[i].MakePixelPerfect();
				}
					

			}else if( newUpdateRank !=-1 && j==newUpdateRank)
			{
				if(!MiniatureList[i].activated)
				{
					MiniatureList[i].ActivateButton(true);
					ConstructionImpossibleList[i].gameObject.SetActive(false);
				}
			}else if(MiniatureList[i].disactivated || MiniatureList[i].activated)
			{
				MiniatureList[i].ActivateButton(false);
				ConstructionImpossibleList[i].gameObject.SetActive(false);
			}
		}

	}

	public void StayUpdate (){
		Affiche();
	}
		
	public void CloseMenu () {
		CloseAllConstructionRollover();
		HideConstructionPossibility ();
		SecondPush=false;
		// -1 marks that no building is selected, which is what Affiche checks for.
		newUpdateRank=-1;
		DesactivateExtern();
		ActivateIntern();
		ConstructionCaseMenu.SetActive(false);
		ConstructionButton.ActivateButton(false);
		TotalManagerScript.ConstructionMenuIsOpen =false;
		TotalManagerScript.GUIManagerScript.NormalCursor();
	}
	
	/// <summary>
	/// Works as a toggle: a call while the menu is open closes it through CloseMenu.
	/// </summary>
	public void OpenMenu ()	{
		if(!TotalManagerScript.ConstructionMenuIsOpen)
		{
			TotalManagerScript.ConstructionMenuIsOpen =true;
			ConstructionCaseMenu.SetActive(true);
			ConstructionButton.ActivateButton( true);
		}
		else
		{
			CloseMenu();
		}
	}

	/// <summary>
	/// Only one rollover is shown at a time; the previous one is hidden before the one indexed by
	/// o's Argument number is shown.
	/// </summary>
	public void ActiveRollover(object o){
		if(MyActivedRollover != null)
		{
			MyActivedRollover.SetActive(false);

		}
		

		GameObject go = (GameObject) o ;
		int i = go.GetComponent<Argument>().number;

		MyActivedRollover=RolloverList[i];
		MyActivedRollover.SetActive(true);
	}

	public void DisactiveRollover(object o)
	{

		GameObject go = (GameObject) o ;
		int i = go.GetComponent<Argument>().number;
		RolloverList[i].SetActive(false);
	}



	
}
