/*
 * Runs the upgrade panel for one selected Case, and AfficheUpgrade must be called first. It stores
 * the case and its LineManager, closes the construction menu, zooms the camera on the case and
 * calls Affiche, which fills one button slot per upgrade with sprites and a state. StayUpdate and
 * SelectUpgrade redraw through Affiche, SelectUpgrade after applying the upgrade, and
 * CloseEvolutions undoes the opening steps. The rollover methods use the sender's Argument number
 * as an index shared by UpgradeRolloverList and UIImageButtonList.
 */
using UnityEngine;

public class UpgradeMenuGUI : MonoBehaviour {

	public UILabel[] LabelList;
	public GameObject EvolutionsMenu;

	public GameObject EvolutionsGeneralesMenu;

	public ConstructionMenuGUI ConstructionMenuGUIScript;

	public Case CaseScript;
	public LineManager LineManagerScript;

	public string[] spriteNameList;
	
	public UIImageButton2[] UIImageButtonList;
	
	public GameObject[] UpgradeRolloverList;

	public RolloverManager WaterDescription;

	public void AfficheUpgrade(Case c, LineManager l)
	{
		// Every slot is hidden first and its collider re-enabled, so only the slots Affiche fills
		// for this case reappear.
		foreach (UIImageButton2 uiib in UIImageButtonList)
		{
				uiib.collider.enabled = true;
		
			uiib.transform.parent.gameObject.SetActive(false);
		}

		CaseScript = c;
		LineManagerScript = l;

		ConstructionMenuGUIScript.CloseMenu();

		EvolutionsMenu.SetActive(true);

		LineManagerScript.TotalManagerScript.ZHPCameraScript.ZoomOnUpgradeTarget(c.transform.parent);

		

		CaseStatistics cs = ValueBase.CaseStatisticsList[CaseScript.UpdateRank];	

		LineManagerScript.TotalManagerScript.UpgradeMenu(true);

		Affiche(cs);
		if (CaseScript.montype == Case.TypeCase.WATER)
		{
			// Hiding before showing refreshes the description for a water case; for other cases it
			// is just hidden.
			WaterDescription.HideWaterDescription();
			WaterDescription.ShowWaterDescription(CaseScript);
		}
		else
		{
			WaterDescription.HideWaterDescription();
		}
	}

	public void CloseRollover(object o) {

		int requestIndex = ((GameObject)o).GetComponent<Argument>().number;
		
		for(int i=0; i < UpgradeRolloverList.Length; i++)
		{
			if (i != requestIndex)
			{
				UpgradeRolloverList[i].SetActive(false);
			}
			else {
				// The chosen rollover is not activated directly here; its button's RolloverManager
				// shows it.
				UIImageButtonList[i].GetComponent<RolloverManager>().ShowRollover();	
			}
		}
		
	}
	
	public void CloseAllRollover()
	{
		foreach(GameObject g in UpgradeRolloverList)
		{
			g.SetActive(false);
		}
	}

	
	public void CloseAllRolloverExcept(object o)
	{
		int requestIndex = ((GameObject)o).GetComponent<Argument>().number;
		
		
		CloseAllRollover();
		UIImageButtonList[requestIndex].GetComponent<RolloverManager>().ShowRollover();
	
	}
	
	
	//Affiche le Menu d'Upgrade 
	public void StayUpdate()
	{
		// Redraws for the same case without moving the camera or touching the other menus.
		CaseStatistics cs = ValueBase.CaseStatisticsList[CaseScript.UpdateRank];	
		
		Affiche(cs);
	}
	
	public void Affiche(CaseStatistics cs)
	{
		UpgradeModifications[] upgrades = cs.AvailableUpgrade;

		int[][] Incompatibilities = CaseScript.IncompatibleUpgradesList;

		// The loop bound comes from the case's upgradeList, so the upgrades array and
		// UIImageButtonList need at least as many entries.
		for(int i=0; i<CaseScript.upgradeList.Length; i++)
		{

			string mysprite = spriteNameList[GetIndexImage(upgrades[i].UpgradeName)];
			
			//Set new sprite
			UIImageButtonList[i].normalSprite = mysprite+"_base";
			UIImageButtonList[i].hoverSprite = mysprite+"_on";
			UIImageButtonList[i].pressedSprite = mysprite+"_on";
			UIImageButtonList[i].activatedButton = mysprite+"_on";
			UIImageButtonList[i].activatedHoverSprite = mysprite+"_on";
			UIImageButtonList[i].disactivatedButton = mysprite+"_pasdispo";
			
			UIImageButtonList[i].transform.parent.gameObject.SetActive(true);

			// An upgrade already taken shows as activated. Otherwise any earlier state is cleared,
			// and the button is greyed out if it clashes with a taken upgrade, if the rounded-down
			// population is below the requirement (99.7 counts as 99, short of 100), or if it
			// costs more than the remaining action points.
			if (CaseScript.upgradeList[i])
			{
				if (!UIImageButtonList[i].activated)
				{
					UIImageButtonList[i].ActivateButton(true);
				}
			}
			else 
			{	
				if (UIImageButtonList[i].activated || UIImageButtonList[i].disactivated)
				{
					UIImageButtonList[i].ActivateButton(false);
				}

				// Incompatibles Upgrade
				if(Incompatibilities != null && Incompatibilities[i] != null)
				{
					// Each entry of Incompatibilities[i] is an index into upgradeList.
					if(!UIImageButtonList[i].disactivated)
					{
						foreach(int currentIncompatibilityID in Incompatibilities[i])
						{
							if(CaseScript.upgradeList[currentIncompatibilityID])
							{
								UIImageButtonList[i].DisactivateButton(true);
							}
						}
					}
				}
				
				if (upgrades[i].DisponibleAtPop > Mathf.FloorToInt(LineManagerScript.TotalManagerScript.population))
				{
					if (!UIImageButtonList[i].disactivated)
					{
						UIImageButtonList[i].DisactivateButton(true);
					}
				}
				else if (upgrades[i].CostMod > LineManagerScript.TotalManagerScript.ActionPoint)
				{
					if (!UIImageButtonList[i].disactivated)
					{
						UIImageButtonList[i].DisactivateButton(true);
					}
				}
				
			}
		}
	}

	public void CloseEvolutions()
	{
		CloseAllRollover();
		EvolutionsMenu.SetActive(false);

		LineManagerScript.TotalManagerScript.UpgradeMenu(false);
		LineManagerScript.TotalManagerScript.ZHPCameraScript.DezoomUpgradeTarget();
	}


	public void SelectUpgrade(GameObject o)
	{
		int i = o.GetComponent<Argument>().number;

		// cs is read before LineUpgrade runs, so the redraw uses the statistics of the rank the
		// case had when the button was pressed.
		CaseStatistics cs = ValueBase.CaseStatisticsList[CaseScript.UpdateRank];	

		LineManagerScript.LineUpgrade(CaseScript , i);
		Affiche(cs);

		if (CaseScript.montype == Case.TypeCase.WATER)
		{
			WaterDescription.InstantUpdate(CaseScript);
		}
	}	
	
	public static int GetIndexImage(string s)
	{
		switch(s)
		{
		case "Education à l'environnement":
			return 5;
		case "Digues et aqueduc":
			return 0;
		case "Lois de protection de l'environnement":
			return 6;
		case "Réseau de transports":
			return 3;
		case "Protection":
			return 17;
		case "Méandres":
			return 9;
		case "Berge aménagée":
			return 0;
		case "Valorisation":
			return 16;
		case "agriculture bio":
			return 1 ;
		case "Agriculture intensive":
			return 2 ;
		case "Barrage Hydroélectrique":
			return 8 ;
		case "Bandes enherbées":
			return 4 ;
		case "Réduction des impacts":
			return 12 ;
		}
		return 0;
	}




}
