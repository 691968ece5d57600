using UnityEngine;

public class GroundCaseGUI : MonoBehaviour
{
	//********************************
	// Variables of labels
	public UILabel QualityChangeLabel;
	public UILabel EconomyLabel;
	public UILabel EnvironmentLabel;
	public UILabel QuantityLabel;
	//********************************
	



	//Get labels
	public void Awake()
	{
		GetLabel ();
	}

	public void GetLabel()
		//Get the labels of the values displayed on the case
	{
		// Labels are matched by GameObject name. Unlisted names are ignored, and if two children
		// share a name the last one found wins.
		UILabel[] list=GetComponentsInChildren<UILabel>();
		foreach(UILabel l in list)
		{
			switch(l.name)
			{
			case "EconomyValue":
				EconomyLabel=l;
				break;
			case "EnvironmentValue":
				EnvironmentLabel=l;
				break;
			case "QualityModifValue":
				QualityChangeLabel=l;
				break;
			case "QuantityValue":
				QuantityLabel=l;
				break;
			default:
				break;
			}
		}
	}
}
