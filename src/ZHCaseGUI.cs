/*
 * Fills the case panel's labels when the component wakes by matching child object names. The
 * economy, environment and quality fields come from GroundCaseGUI, and the two quantity fields
 * from this class; a field with no matching child keeps its value.
 */
using UnityEngine;

public class ZHCaseGUI : GroundCaseGUI {

	public UILabel MaxQuantityLabel;
	public UILabel CurrentQuantityLabel;
	

	public void Awake()
	{
		GetLabel();
	}

		
	public void GetLabel()
	{
	UILabel[] allLabels = GetComponentsInChildren<UILabel>();
			
		foreach(UILabel uiLabel in allLabels)
		{
			switch(uiLabel.name)
			{
				case "EconomyValue":
					EconomyLabel = uiLabel;
					break;
				case "EnvironmentValue":
					EnvironmentLabel = uiLabel;
					break;
				case "QualityModifValue":
					QualityChangeLabel = uiLabel;
					break;
				case "MaxQuantityValue":
					MaxQuantityLabel = uiLabel;
					break;
				case "CurrentQuantityValue":
					CurrentQuantityLabel = uiLabel;
					break;
				default:
					break;
			}
		}

	}
}
