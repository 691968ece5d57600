/*
 * Fills hover tooltips for placed cases (buildings, water and humid zones), for case upgrades and
 * for population and production upgrades, and opens their longer information text. Inspector flags
 * choose the data source: ShowRollover() reads static ValueBase tables indexed by
 * ArgumentScript.number, while ShowRollover(Case) and ShowWaterDescription read a live case and
 * pick the panel matching its type. Live case tooltips refresh every UpdateTime seconds through
 * the UpdateRollover coroutine until HideRollover stops it.
 */
using UnityEngine;
using System.Collections;

public class RolloverManager : MonoBehaviour 
{
	public GameObject Rollover;
	
	public Argument ArgumentScript;
	
	public GameObject UpgradeRolloverPanel;
	public UILabel UpgradeNameLabel;
	public UILabel UpgradePriceLabel;
	public UILabel UpgradeDescriptionLabel;
	public UILabel UpgradeEnvironmentLabel;
	public UILabel UpgradeEconomyLabel;
	public UILabel UpgradeQualityLabel;
	public UILabel UpgradeConsommationLabel;
	public UILabel UpgradeMaximalFlowLabel;
	public GameObject ProtectionInondationSprite;
	public GameObject UpgradeConsommationSprite;
	
	
	public GameObject CaseRolloverPanel;
	public UILabel CaseNameLabel;
	public UILabel CasePriceLabel;
	public UILabel CaseDescriptionLabel;
	public UILabel CaseEnvironmentLabel;
	public UILabel CaseEconomyLabel;
	public UILabel CaseQualityLabel;
	public UILabel CaseConsommationLabel;
	
	public GameObject WaterRolloverPanel;
	public UILabel WaterNameLabel;
	public UILabel WaterDescriptionLabel;
	public UILabel WaterEnvironmentLabel;
	public UILabel WaterEconomyLabel;
	public UILabel WaterQualityLabel;
	public UILabel WaterFlowLabel;
	public UILabel WaterMaxFlowLabel;
	
    public GameObject HumidZoneRolloverPanel;
    public UILabel HumidZoneNameLabel;
    public UILabel HumidZonePriceLabel;
    public UILabel HumidZoneDescriptionLabel;
    public UILabel HumidZoneEnvironmentLabel;
    public UILabel HumidZoneEconomyLabel;
    public UILabel HumidZoneQualityLabel;
    public UILabel HumidZoneWaterQuantityStockedLabel;
	


	public UpgradeMenuGUI UpgradeMenuGUIScript;
	
	public bool isCase=true;
	public bool isInterface;
	public bool isUpgradeProduction;
	public bool isUpgradePopulation;
	public bool isUpgrade;

    public GUIManager GUIManagerScript;
	
	/// <summary>
	/// Guards the water description pair so repeated show or hide events only act on a change of
	/// state.
	/// </summary>
	bool Affiched;
	
	/// <summary>
	/// Seconds between refreshes of a live case tooltip.
	/// </summary>
	float UpdateTime=2;
	
	/// <summary>
	/// Green, orange and red tints for the humid zone state label, chosen in GetCaseValues.
	/// </summary>
	Color MyGreen = new Color(0.2901961f,0.7882353f,0.1372549f,1);
	Color MyOrange = new Color(0.9019608f,0.7411765f,0.05098039f,1);
	Color MyRed = new Color(0.9921569f,0.003921569f,0.003921569f,1);
	
	public UILabel EtatValueLabel;
	
	
	public void Awake()
	{
		// Upgrade rollovers without an assigned menu take it from the object three levels up,
		// which must carry UpgradeMenuGUI; GetUpgradeValues and ShowInformations depend on it.
		if(!isCase && UpgradeMenuGUIScript==null)
		{
			UpgradeMenuGUIScript = transform.parent.parent.parent.GetComponent<UpgradeMenuGUI>();
		}

	}
	#region Water descriptions
	public void ShowWaterDescription(Case cs) 
	{
		if (!Affiched) 
		{
			Affiched = true;
			// Values are filled once here and not refreshed, unlike ShowRollover(Case).
			GetCaseValues(cs);
		}
	}
	
	public void HideWaterDescription() 
	{
		if (Affiched) 
		{
			Affiched = false;
			HideRollover();
		}
	}	

    public void ShowWaterInformations()
    {
        // Always shows the information text of entry 1 of the case table, and logs an analytics
        // design event named after it.
        CaseStatistics cs = ValueBase.CaseStatisticsList[1];
        GUIManagerScript.ShowInformations(cs.InformationsSup, cs.caseName);
        GA.API.Design.NewEvent(cs.caseName + " Informations");
    }
	#endregion


	#region Rollovers
	
	public void ShowRollover()
	{
		// Flags are tested in this order, so isInterface wins over the upgrade flags and the last
		// branch covers case upgrades.
		if(isInterface)
		{
			GetValues();
		}
		else if (isUpgradePopulation)
		{
			GetUpgradePopulationValues();
		}
		else if (isUpgradeProduction)
		{
			GetUpgradeProductionValues();
		}
		else
		{			
			GetUpgradeValues();
		}
		Rollover.SetActive(true);
	}
	
	public void ShowRollover(Case cs)
	{
		// Hiding first stops any refresh still running for a previous case and closes all three
		// case panels, so only the panel for cs stays open.
		HideRollover();
		Rollover.SetActive(true);
		if(isCase)
		{
			GetCaseValues(cs);
			// The string overload passes cs to the coroutine and lets HideRollover stop it by
			// name.
			StartCoroutine("UpdateRollover",cs);
		}
		else
		{
			GetUpgradeValues();
		}
		
	}
	
	public void HideRollover()
	{
		StopCoroutine("UpdateRollover");
		Rollover.SetActive(false);
		// Not every rollover instance has every panel, so each is null-checked.
		if(CaseRolloverPanel!=null)
			CaseRolloverPanel.SetActive(false);
		if(HumidZoneRolloverPanel!=null)
			HumidZoneRolloverPanel.SetActive(false);
		if(WaterRolloverPanel!=null)
			WaterRolloverPanel.SetActive(false);
	}
	
	public void GetValues()
	{
		// Looks up static stats for the item this button represents; each label is optional, but
		// CaseRolloverPanel must be set.
		CaseStatistics css = ValueBase.CaseStatisticsList[ArgumentScript.number];
		if (CaseNameLabel!=null)
		{
		CaseNameLabel.text = css.caseName.ToUpper();
		}
		if (CasePriceLabel!=null)
		{
		CasePriceLabel.text = css.Cost.ToString();
		}
		if (CaseEnvironmentLabel!=null)
		{
		CaseEnvironmentLabel.text = css.Env.ToString();
		}
		if (CaseEconomyLabel!=null)
		{
		CaseEconomyLabel.text = css.Eco.ToString();
		}
		if (CaseQualityLabel!=null)
		{
		CaseQualityLabel.text = css.Qual.ToString();
		}
		if (CaseConsommationLabel!=null)
		{
		CaseConsommationLabel.text = css.Quant.ToString();
		}
		if (CaseDescriptionLabel!=null)
		{
		CaseDescriptionLabel.text = css.Description;
		}
		CaseRolloverPanel.SetActive(true);
	}
	
	IEnumerator UpdateRollover(Case cs)
	{
		while(true)
		{
			// Waiting first means the first refresh comes UpdateTime seconds after the values
			// filled in ShowRollover(Case).
			yield return new WaitForSeconds(UpdateTime);
			GetCaseValues(cs);
		}
	}
	
	public void InstantUpdate(Case cs)
	{
		// Throws InvalidCastException unless cs is a WaterCase; unlike GetCaseValues it shows
		// TotalWaterQualityChange instead of CurrentQuality and does not activate the panel.
		WaterCase wc = (WaterCase)cs;
		
		WaterNameLabel.text = wc.CaseName;
		WaterDescriptionLabel.text = ValueBase.CaseStatisticsList[cs.UpdateRank].Description;
		WaterEnvironmentLabel.text = wc.TotalEnvironment.ToString();
		WaterEconomyLabel.text = wc.TotalEconomy.ToString();
		WaterQualityLabel.text = wc.TotalWaterQualityChange.ToString();
		WaterFlowLabel.text = wc.CurrentFlow.ToString();
		// Positive bonuses get an explicit plus sign; zero and negatives use ToString, e.g. 5
		// gives "+5", -3 gives "-3", 0 gives "0".
		if(wc.SupportedFlowBonus>0)
		{
			WaterMaxFlowLabel.text = "+"+wc.SupportedFlowBonus;
		}
		else
		{
			WaterMaxFlowLabel.text = wc.SupportedFlowBonus.ToString();
		}
		
	} 

	public void GetCaseValues(Case cs)
	{
        // The case type decides which of the three panels is filled and shown; the casts rely on
        // montype matching the runtime class.
        if (cs.montype == Case.TypeCase.ZH)
        {
            HumidZone hz = (HumidZone)cs;
            HumidZoneNameLabel.text = hz.CaseName;
            HumidZoneEnvironmentLabel.text = hz.TotalEnvironment.ToString();
            HumidZoneEconomyLabel.text = hz.TotalEconomy.ToString();
            HumidZoneQualityLabel.text = hz.TotalWaterQualityChange.ToString();
            // Shown as stored over capacity, e.g. 40 and 100 give "40/100".
            HumidZoneWaterQuantityStockedLabel.text = hz.CurrentWaterQuantityStocked + "/" + hz.TotalMaxWaterQuantityStocked;
            EtatValueLabel.text = hz.MyEtat;
			// The state string is compared with HumidZone.EtatList: index 0 is green, 1 and 2
			// orange, 3 to 5 red; any other value keeps the previous colour.
			if(hz.MyEtat==HumidZone.EtatList[0])
			{
				EtatValueLabel.color = MyGreen;
			}
			else if (hz.MyEtat==HumidZone.EtatList[1] || hz.MyEtat==HumidZone.EtatList[2])
			{
				EtatValueLabel.color = MyOrange;
			}
			else if (hz.MyEtat==HumidZone.EtatList[3] || hz.MyEtat==HumidZone.EtatList[4] 
			|| hz.MyEtat==HumidZone.EtatList[5])
			{
				EtatValueLabel.color = MyRed;
			}
            HumidZoneRolloverPanel.SetActive(true);
        }
        else if (cs.montype == Case.TypeCase.WATER)
        {
            WaterCase wc = (WaterCase)cs;

            WaterNameLabel.text = wc.CaseName;
            // The description comes from the static table at the case's UpdateRank, the rest from
            // the live case.
            WaterDescriptionLabel.text = ValueBase.CaseStatisticsList[cs.UpdateRank].Description;
            WaterEnvironmentLabel.text = wc.TotalEnvironment.ToString();
            WaterEconomyLabel.text = wc.TotalEconomy.ToString();
            WaterQualityLabel.text = wc.CurrentQuality.ToString();
            WaterFlowLabel.text = wc.CurrentFlow.ToString();
            if (wc.SupportedFlowBonus > 0)
            {
                WaterMaxFlowLabel.text = "+" + wc.SupportedFlowBonus;
            }
            else
            {
                WaterMaxFlowLabel.text = wc.SupportedFlowBonus.ToString();
            }
            WaterRolloverPanel.SetActive(true);
        }
        else
        {
            // Generic cases show an upper-cased name and use the consumption label for
            // TotalMaxWaterQuantityStocked; price and description labels are not touched.
            CaseNameLabel.text = cs.CaseName.ToUpper();
            CaseEnvironmentLabel.text = cs.TotalEnvironment.ToString();
            CaseEconomyLabel.text = cs.TotalEconomy.ToString();
            CaseQualityLabel.text = cs.TotalWaterQualityChange.ToString();
            CaseConsommationLabel.text = cs.TotalMaxWaterQuantityStocked.ToString();
            CaseRolloverPanel.SetActive(true);
        }
		

	}
	
	public void GetUpgradeValues()
	{
		// The case opened in UpgradeMenuGUI selects its row by UpdateRank, and
		// ArgumentScript.number picks one of that case's available upgrades.
		UpgradeModifications ums = ValueBase.CaseStatisticsList[UpgradeMenuGUIScript.CaseScript.UpdateRank].AvailableUpgrade[ArgumentScript.number];
		UpgradeNameLabel.text = ums.UpgradeName.ToUpper();
		UpgradePriceLabel.text = ums.CostMod.ToString();
		UpgradeEnvironmentLabel.text = ums.EnvMod.ToString();
		UpgradeEconomyLabel.text = ums.EcoMod.ToString();
		UpgradeQualityLabel.text = ums.QualMod.ToString();
		UpgradeDescriptionLabel.text = ums.Description;
		
		// Same sign rule as for flow: only positive values get a "+".
		if(ums.QuantMod>0)
		{
			UpgradeConsommationLabel.text = "+"+ums.QuantMod;
		}
		else
		{
			UpgradeConsommationLabel.text = ums.QuantMod.ToString();
		}
		if(ums.FlowMod>0)
		{
			UpgradeMaximalFlowLabel.text = "+"+ums.FlowMod;
		}
		else
		{
			UpgradeMaximalFlowLabel.text = ums.FlowMod.ToString();
		}
	}
	
	public void GetUpgradePopulationValues()
	{
		UpgradePopulationStats ups = ValueBase.UpgradePopulationStatsList[ArgumentScript.number];
		UpgradeNameLabel.text = ups.UpgradeName.ToUpper();
		UpgradePriceLabel.text = ups.cost.ToString();
		UpgradeEnvironmentLabel.text = ups.WantedEnvironment.ToString();
		UpgradeEconomyLabel.text = ups.WantedEconomy.ToString();
		UpgradeQualityLabel.text = ups.WantedQuality.ToString();
        UpgradeDescriptionLabel.text = ups.Description;

        // The consumption label carries WantedFlow here, and the maximal flow label is left as it
        // was.
        if (ups.WantedFlow > 0)
        {
            UpgradeConsommationLabel.text = "+" + ups.WantedFlow;
        }
        else
        {
            UpgradeConsommationLabel.text = ups.WantedFlow.ToString();
        }
	}
	
	public void GetUpgradeProductionValues()
	{
		UpgradeProduction up = ValueBase.UpgradeProductionList[ArgumentScript.number];
		UpgradeNameLabel.text = up.UpgradeName.ToUpper();
		UpgradePriceLabel.text = up.cost.ToString();
		UpgradeEnvironmentLabel.text = up.ProductedEnvironment.ToString();
		UpgradeEconomyLabel.text = up.ProductedEconomy.ToString();
		UpgradeQualityLabel.text = up.ProductedQuality.ToString();
		UpgradeDescriptionLabel.text = up.Description;
		// Wanted quantity is written without a sign prefix, unlike SupportedFlow below.
		UpgradeConsommationLabel.text = up.WantedQuantity.ToString();
		
		if(up.SupportedFlow>0)
		{
			UpgradeMaximalFlowLabel.text = "+"+up.SupportedFlow;
		}
		else
		{
			UpgradeMaximalFlowLabel.text = up.SupportedFlow.ToString();
		}

	}
	
	public void ShowInformations ()
    {
		// Flags are tested in this order; if none applies, nothing is shown.
		if(isUpgradePopulation)
		{
            UpgradePopulationStats ups = ValueBase.UpgradePopulationStatsList[ArgumentScript.number];
            // Population upgrades open their text but send no learning explanation.
            GUIManagerScript.ShowInformations(ups.InformationsSup, ups.UpgradeName);
		}
		else if(isUpgradeProduction)
		{
            UpgradeProduction up = ValueBase.UpgradeProductionList[ArgumentScript.number];
            GUIManagerScript.ShowInformations(up.InformationsSup, up.UpgradeName);
            // Production explanations are offset by 18, so production upgrade 2 reads explanation
            // 20; case upgrades add 9, and cases use the number directly.
            GUIManagerScript.TotalManagerScript.LearningManagerScript.ReadExplication(18 + ArgumentScript.number);
		}
        else if (isUpgrade)
        {
            UpgradeModifications ums = ValueBase.CaseStatisticsList[UpgradeMenuGUIScript.CaseScript.UpdateRank].AvailableUpgrade[ArgumentScript.number];
            GUIManagerScript.ShowInformations(ums.InformationsSup, ums.UpgradeName);
            GUIManagerScript.TotalManagerScript.LearningManagerScript.ReadExplication(9 + ArgumentScript.number);
        }
		else if(isCase && isInterface)
		{
			CaseStatistics cs = ValueBase.CaseStatisticsList[ArgumentScript.number];
            GUIManagerScript.ShowInformations(cs.InformationsSup, cs.caseName);
            GA.API.Design.NewEvent(cs.caseName + " Informations");
            GUIManagerScript.TotalManagerScript.LearningManagerScript.ReadExplication(ArgumentScript.number);
		}
	}
#endregion
}
