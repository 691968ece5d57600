/*
 * Controls one objective entry in the UI: InitObjectifVisual sets its type icon, description and
 * optional tip, UpdateObjectif shows progress as a counter, and the three check methods switch
 * between the success and failure marks.
 */
using UnityEngine;

public class ObjectifManager : MonoBehaviour 
{
	
	public GameObject checkOk;
	public GameObject checkNo;
	public UILabel DescriptionLabel;
	public UISprite PictoObjectif;
	public UILabel Compteur;
	public UILabel Astuce;
	
	/// <summary>
	/// Indexed in the same order as the switch cases below.
	/// </summary>
	string[] PictoObjectifNameList = new string[]{"picto_objectifs_action","picto_objectifs_chrono","picto_objectifs_construction","picto_objectifs_economie","picto_objectifs_environnement","picto_objectifs_population","picto_objectifs_social"};
	
	public void UpdateObjectif(int current, int wanted)
	{
        Compteur.gameObject.SetActive(true);
        string compteurString = current.ToString() + "/" + wanted.ToString();
        // Text is only reassigned when it changes, e.g. current 3 and wanted 10 give "3/10".
        if (compteurString != Compteur.text)
            Compteur.text = compteurString;
	}
	
	public void InitObjectifVisual(string s,Objectif.TypeObjectifs to, string s2)
	{
		switch (to)
		{
			case Objectif.TypeObjectifs.action:
				PictoObjectif.spriteName=PictoObjectifNameList[0];
				break;
			case Objectif.TypeObjectifs.chrono:
				PictoObjectif.spriteName=PictoObjectifNameList[1];
				break;
			case Objectif.TypeObjectifs.construction:
				PictoObjectif.spriteName=PictoObjectifNameList[2];
				break;
			case Objectif.TypeObjectifs.eco:
				PictoObjectif.spriteName=PictoObjectifNameList[3];
				break;
			case Objectif.TypeObjectifs.env:
				PictoObjectif.spriteName=PictoObjectifNameList[4];
				break;
			case Objectif.TypeObjectifs.population:
				PictoObjectif.spriteName=PictoObjectifNameList[5];
				break;
			case Objectif.TypeObjectifs.soc:
				PictoObjectif.spriteName=PictoObjectifNameList[6];
				break;
			// Unmatched types fall back to the action icon.
			default :
				PictoObjectif.spriteName=PictoObjectifNameList[0];
				break;
		}
		
		DescriptionLabel.text=s;
		
		// The tip label is optional; a null or empty tip hides it instead of showing a blank line.
		if(Astuce!=null && s2!=null && s2!=string.Empty)
		{
			Astuce.gameObject.SetActive(true);
			Astuce.text=s2;
		}
		else if(Astuce!=null)
			Astuce.gameObject.SetActive(false);
		
	}
	
	public void CompletedObjectif()
	{
		checkOk.SetActive(true);
		checkNo.SetActive(false);
	}
	
	public void FailedObjectif()
	{
		checkOk.SetActive(false);
		checkNo.SetActive(true);
	}
	
	public void FailedIfNotCompleted()
	{
		// Shows the failure mark only when success isn't already displayed; neither mark is hidden
		// here.
		if(!(checkOk.activeSelf))
			checkNo.SetActive(true);
	}
	
	
}
