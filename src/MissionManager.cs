/*
 * Builds the mission selection menu from saved PlayerPrefs flags: each time it is enabled it marks
 * missions available in order, swaps their icons to "on" or "off" sprites, tints their titles and
 * shows a check mark on finished ones. PresentScenario takes a mission's GameObject, records its
 * number, fills the objectives menu and opens the presentation panel with the menu colliders
 * disabled. CloseScenario re-enables them, and StartScenario passes CurrentMission to MenuManager.
 */
using UnityEngine;
using System.Collections;

public class MissionManager : MonoBehaviour 
{
	public GameObject PresentationMissionPannel;
	public GameObject SelectionMenuPannel;
		
	public UISprite[] MissionSpriteList;
	
	public GameObject[] CheckOkList;
	public UILabel[] ObjectifLabelList;
	
	public MenuManager MenuManagerScript;
	public ObjectifsMenuGUI ObjectifsMenuGUIScript;
	
	public Collider[] collist;
	
	public UILabel[] MissionTitleList;
	
	public Color ActiveColor;
	public Color InactiveColor;

	public int CurrentMission = -1;
	
	//ObjectifsData
	//#################
	public static string[] Mission1 = new string[]{"test1","test2","test3"};
	public static string[] Mission2 = new string[]{"test1","test2","test3"};
	public static string[] Mission3 = new string[]{"test1","test2","test3"};
	public static string[] Mission4 = new string[]{"test1","test2","test3"};
	public static string[] Mission5 = new string[]{"test1","test2","test3"};
	
	/// <summary>
	/// Its length (five) sets how many missions Awake processes, so MissionSpriteList,
	/// MissionTitleList and CheckOkList need at least that many entries.
	/// </summary>
	public static string[][] ObjectifsString = new string[][]{Mission1, Mission2, Mission3, Mission4, Mission5};
	//#################
	
	public void PresentScenario(Object o)
	{
		GameObject GO = (GameObject)o;
		CurrentMission = GO.GetComponent<Argument>().number;
		ObjectifsMenuGUIScript.MenuInstantiateObjectifs(CurrentMission);
		
		PresentationMissionPannel.SetActive(true);
		// Only the colliders of available missions are switched off here, so nothing in the menu
		// behind the panel can be clicked.
		ActiveColliders(false);
	}
	
	private void ActiveColliders(bool b)
	{
		foreach(Collider c in collist)
		{
			c.enabled=b;
		}
	}
	
	public void CloseScenario()
	{
		PresentationMissionPannel.SetActive(false);
		ActiveColliders(true);
	}
	
	
	void Awake()
	{
		ArrayList tempArray = new ArrayList();
		
		for (int i=0;i<ObjectifsString.Length;i++)
		{  
			if(IsDisponibleMission(i+1))
			{	
				MissionSpriteList[i].spriteName = GoOn(MissionSpriteList[i].spriteName);
				MissionTitleList[i].color = ActiveColor;
				// Only available missions' colliders are collected, so toggling through collist
				// later never turns on a locked mission's collider.
				tempArray.Add(MissionSpriteList[i].transform.parent.collider);
			}
			else
			{
				MissionSpriteList[i].spriteName = GoOff(MissionSpriteList[i].spriteName);
				MissionTitleList[i].color = InactiveColor;
				MissionSpriteList[i].transform.parent.collider.enabled = false;
			}
			
			if(IsFinishedMission(i+1))
			{
				CheckOkList[i].SetActive(true);
			}
			else
			{
				CheckOkList[i].SetActive(false);
			}
			
		} 
		
		collist = tempArray.ToArray(typeof(Collider)) as Collider[];
	}
	
	void OnEnable()
	{
		Awake();
	}
	
	public string GoOn(string s)
	{
		char[] separators = new char[]{'_'};
		string[] words = s.Split(separators);
		// Replaces the text after the last underscore: "icon_off" has last word "off" (3 chars),
		// removal starts just past the underscore, giving "icon_" + "on". With no underscore the
		// whole string is removed and the result is "on".
		return s.Remove(s.LastIndexOf('_')+1,words[words.Length-1].Length)+"on";
	}
	
	public string GoOff(string s)
	{
		char[] separators = new char[]{'_'};
		string[] words = s.Split(separators);
		return s.Remove(s.LastIndexOf('_')+1,words[words.Length-1].Length)+"off";
	}
	
	public void StartScenario()
	{
		MenuManagerScript.LoadScenario(CurrentMission); 
	}
	
	public bool IsDisponibleMission(int i)
	{
		if (i==1) return true;
		// Mission n is available only once mission n-1 is finished, e.g. mission 3 needs
		// FinishedMission2 stored as 1.
		return IsFinishedMission(i-1);
	}
	
	public bool IsFinishedMission(int i)
	{
		return (PlayerPrefs.HasKey("FinishedMission"+i) && PlayerPrefs.GetInt("FinishedMission"+i)==1);
	}
	
	public static void FinishedMission(int i)
	{
		PlayerPrefs.SetInt("FinishedMission"+i,1);
	}
}
