/*
 * Fills the five label fields when the component wakes by matching each child UILabel's object
 * name, so they need not be wired by hand.
 */
using UnityEngine;

public class WaterGUI : MonoBehaviour {

	public UILabel QualityChangeLabel;
	public UILabel EconomyLabel;
	public UILabel EnvironmentLabel;
	public UILabel CurrentFlowLabel;
	public UILabel CurrentQualityLabel;

	public void Awake()
	{
		GetLabel();
	}

		
	public void GetLabel()
	{
	UILabel[] allLabels = GetComponentsInChildren<UILabel>();
			
		foreach(UILabel uiLabel in allLabels)
		{
			// Names not listed are skipped, and a field with no matching child keeps its earlier
			// value. If names repeat, the last one found wins.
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
				case "FlowValue":
					CurrentFlowLabel = uiLabel;
					break;
				case "QualityValue":
					CurrentQualityLabel = uiLabel;
					break;
				default:
					break;
			}
		}

	}
}
