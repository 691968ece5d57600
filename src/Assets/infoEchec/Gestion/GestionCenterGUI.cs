/*
 * Shows the management centre's production upgrades from ValueBase.UpgradeProductionList. Affiche
 * restyles each button from its upgrade's image name and wires the rollover button offset by
 * separator to that upgrade. It then shows each upgrade as owned, unavailable or normal.
 * SelectUpgrade buys through TotalManager and redraws, and TotalManager.GestionCenter mirrors the
 * open state.
 */
using UnityEngine;

public class GestionCenterGUI : MonoBehaviour
{
	//********************************
	// Variables for labels :
	public UILabel[] LabelList;
	//********************************
	public UpgradeMenuGUI UpgradeMenuGUIScript;
	//********************************
	// Variables for visual changes :
	public UIImageButton2[] UIImageButtonList;
	public GameObject GestionCenterMenu;
	//********************************
	public TotalManager TotalManagerScript;
	public GameObject[] UpgradeRolloverList;
	public Color BesoinColor;
	public Color ProductionColor;
	// Separator is number of upgrade demand that are defined for each pops
	public int separator;


	

	
	/// <summary>
	/// On opening, every button's parent is hidden and its collider enabled; Affiche then re-shows
	/// one parent per upgrade, so buttons beyond the list length stay hidden.
	/// </summary>
	public void OpenMenu()
	{
		if(!TotalManagerScript.GestionCenterIsOpen)
		{
			foreach(var GB in UIImageButtonList)
			{
				GB.collider.enabled=true;
				GB.transform.parent.gameObject.SetActive(false);
			}
			// Reports the opening as a design event to the GameAnalytics API.
			GA.API.Design.NewEvent("Gestion Center");
			GestionCenterMenu.SetActive(true);
			TotalManagerScript.GestionCenter(true);
			Affiche();
		}
		else
		{
			CloseMenu();
		}
		
	}

	public void StayUpdate()
	{
		if(GestionCenterMenu.activeInHierarchy)
		{
			Affiche();
		}
	}

	/// <summary>
	/// Hides every upgrade rollover except the one whose index equals o's Argument number.
	/// </summary>
	public void CloseRollover(object o)
	{
		int i=((GameObject) o).GetComponent<Argument>().number;
		for(int j =0; j<UpgradeRolloverList.Length; j++)
		{
			if(j!=i)
			{
				UpgradeRolloverList[j].SetActive(false);
	
			}
		}
	}

	public void CloseAllRollover()
	{
		foreach(var upgradeRollover in UpgradeRolloverList)
		{
			upgradeRollover.SetActive(false);
		}
	}

	public void CloseMenu()
	{
		TotalManagerScript.GestionCenter(false);
		CloseAllRollover();
		GestionCenterMenu.SetActive(false);
	}

	public void SelectUpgrade(GameObject o)
	{
		int i = o.GetComponent<Argument>().number;
		UIImageButton2 ibmes= o.GetComponent<UIImageButton2>();
		// Buys only when the button is not greyed out and TotalManager does not already list the
		// upgrade as owned.
		if(!ibmes.disactivated && !TotalManagerScript.UpgradeProductionList[i])
		{
			int cost=ValueBase.UpgradeProductionList[i].cost;
			TotalManagerScript.UpgradeProduction(i,cost);
		}
		Affiche();
	}

	public void Affiche()
	{
	
		UpgradeProduction[] tab= ValueBase.UpgradeProductionList;
		for(int i=0; i<tab.Length; i++)
		{
			string spriteName = UpgradeMenuGUIScript.
				spriteNameList[UpgradeMenuGUI.GetIndexImage(tab[i].UpgradeName)];
			UIImageButtonList[i].normalSprite=spriteName+"_base";
			UIImageButtonList[i].hoverSprite=spriteName+"_on";
			UIImageButtonList[i].pressedSprite=spriteName+"_on";
			UIImageButtonList[i].activatedButton=spriteName+"_on";
			UIImageButtonList[i].activatedHoverSprite=spriteName+"_on";
			
			UIImageButtonList[i].disactivatedButton=spriteName+"_pasdispo";
			UIImageButtonList[i].transform.parent.gameObject.SetActive(true);
			// The button at i + separator carries the rollover for upgrade i; for example, with
			// separator 4, upgrade 0 is described by button 4. The list therefore needs at least
			// tab.Length + separator entries.
			Argument a=UIImageButtonList[i+separator].gameObject.GetComponent<Argument>();
			a.number=i;
			RolloverManager ro=UIImageButtonList[i+separator].gameObject.GetComponent<RolloverManager>();
			ro.isUpgradeProduction=true;
			ro.UpgradeNameLabel.color=ProductionColor;
			ro.UpgradeEnvironmentLabel.color=ProductionColor;
			ro.UpgradeEconomyLabel.color=ProductionColor;
			ro.UpgradeQualityLabel.color=ProductionColor;
			ro.UpgradeConsommationLabel.color=ProductionColor;
			
			if(!ro.ProtectionInondationSprite.activeInHierarchy)
			{
				ro.UpgradeMaximalFlowLabel.gameObject.SetActive(true);
				ro.ProtectionInondationSprite.SetActive(true);
			}
			
			ro.ArgumentScript=a;
			
			// Owned upgrades show as activated. Otherwise any old state is cleared, and the button
			// is greyed out when the floored population is below DisponibleAtPop or the cost
			// exceeds ActionPoint.
			if(TotalManagerScript.UpgradeProductionList[i])
			{
			
				UIImageButtonList[i].ActivateButton(true);
			}
			else
			{
				if(UIImageButtonList[i].activated || UIImageButtonList[i].disactivated)
				{
					UIImageButtonList[i].ActivateButton(false);
				}
				if(tab[i].DisponibleAtPop>Mathf.FloorToInt(TotalManagerScript.population))
				{
					UIImageButtonList[i].DisactivateButton(true);
					
				}else if(tab[i].cost >TotalManagerScript.ActionPoint)
				{
					UIImageButtonList[i].DisactivateButton(true);
				}
				

			}

		}
	}





}
