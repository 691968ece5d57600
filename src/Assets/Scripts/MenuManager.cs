/*
 * Drives the main menu: it switches between home, scenario selection, options, credits and loading
 * panels, and records analytics events through GA. LoadScenario stores the choice and opens the
 * loading pages. It then starts Loading, which waits until the level can be streamed and begins
 * LoadLevelAsync with activation held back. Monitoring polls the load and enables the Play button
 * near completion, and LoadingManager.Close then calls SceneActivation to release the held scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MenuManager : MonoBehaviour {
	public GameObject OptionsMenu;
	public GameObject AcceuilMenu;
	public GameObject ScenarioSelection;
	public GameObject LoadingPage;
	public GameObject CreditsPage;
	public GameObject PressStartPanel;

	public GameObject ButtonPannel;

	public LoadingManager LoadingManagerScript;

	public MissionManager MissionManagerScript;

	public bool Unpressed = true;

	public AsyncOperation MYasync;
	public bool MyOverride;

	public bool isDemo;
	public GameObject[]  DemoObjectListActivate;
	public GameObject[]  DemoObjectListDisactivate;

	/// <summary>
	/// Shows either the demo or the full-game objects and writes isDemo to PlayerPrefs as 0 or 1.
	/// It also resets the time scale, which a paused level may have left changed, and clears
	/// FromLevel.
	/// </summary>
	void Awake() {
		if(!isDemo)
		{
			GA.API.Design.NewEvent("Jeu Complet");
			PlayerPrefs.SetInt("isDemo",0);
			foreach(GameObject go in DemoObjectListDisactivate)
			{
				go.SetActive(true);
			}
			foreach(GameObject go in DemoObjectListActivate)
			{
				go.SetActive(false);
			}
		}
		else{
			GA.API.Design.NewEvent("Demo");
			
			PlayerPrefs.SetInt("isDemo",1);
			foreach(GameObject go in DemoObjectListDisactivate)
			{
				go.SetActive(false);
			}
			foreach(GameObject go in DemoObjectListActivate)
			{
				go.SetActive(true);
			}

		}

		Time.timeScale = 1f;

		
		PlayerPrefs.SetInt("FromLevel",0);
	}
	
	/// <summary>
	/// This overload loads the scene number taken from Argument directly, without storing
	/// ChoosenLevel or sending an event.
	/// </summary>
	public void LoadScenario(GameObject o)
	{
		int i = o.GetComponent<Argument>().number;
		LoadingPage.SetActive(true);
		LoadingManagerScript.Open();

		AcceuilMenu.SetActive(false);
		ScenarioSelection.SetActive(false);
		OptionsMenu.SetActive(false);
		StartCoroutine("Loading",i);
    }
	public void LoadScenario(int i)
	{
		// 9 is the infinite mode requested by LoadInfiniteMode.
		if(i == 9){
			GA.API.Design.NewEvent("Start Infinite Mode");
		}
		else{
			GA.API.Design.NewEvent("Start Mission"+i);
		}

		PlayerPrefs.SetInt("ChoosenLevel",i);
		LoadingPage.SetActive(true);
		LoadingManagerScript.Open();
		
		AcceuilMenu.SetActive(false);
		ScenarioSelection.SetActive(false);
		OptionsMenu.SetActive(false);
		// Always loads scene index 1; the chosen level travels through the ChoosenLevel preference
		// instead.
		StartCoroutine("Loading",1);
		
	}

	IEnumerator Loading(int i)
	{
		
		while (!Application.CanStreamedLevelBeLoaded(i))
		{
			yield return new WaitForSeconds(0.1f);
		}
		Debug.Log("START LOADING "+i);
		MYasync = Application.LoadLevelAsync(i);
		
		// With activation held back, Unity stops load progress at 0.9 until activation is allowed.
		MYasync.allowSceneActivation = false;
		yield return StartCoroutine("Monitoring");

		
	}



	IEnumerator Monitoring()
	{
		while(MYasync.progress <=0.9f)
		{
			Debug.Log(MYasync.progress);
			// This exact comparison relies on progress stopping at 0.9 while activation is held;
			// the loop also ends on its own once progress passes 0.9.
			if(MYasync.progress == 0.9f)
			{
				// Loading is itself waiting on this coroutine, so it is stopped before Play is
				// offered.
				StopCoroutine("Loading");
				LoadingManagerScript.ActivePlayButton();

				yield return null;
				break;
				
				
			}
				
				yield return new WaitForSeconds(0.25f);
		}
		yield return null;
		
	}

	public void SceneActivation(){
		StartCoroutine("SceneActivationCo");
	}

	public IEnumerator SceneActivationCo()
	{
		// Polling stops before the held scene is released.
		StopCoroutine("Monitoring");
		Debug.Log("SCENE ACTIVATION "+PlayerPrefs.GetInt("ChoosenLevel"));
		MYasync.allowSceneActivation = true;
		
		// Hides the loading page a moment after activation has been allowed.
		yield return new WaitForSeconds(0.1f);
		LoadingPage.SetActive(false);
	}






	public void GoToScenarioSelection()
	{
		LoadingPage.SetActive(false);
		AcceuilMenu.SetActive(false);
		ScenarioSelection.SetActive(true);
		OptionsMenu.SetActive(false);
	}

	public void OpenOptions()
	{
		GA.API.Design.NewEvent("Options");
		LoadingPage.SetActive(false);
		AcceuilMenu.SetActive(false);
		ScenarioSelection.SetActive(false);
		OptionsMenu.SetActive(true);
	}
	public void Close()
	{
		LoadingPage.SetActive(false);
		AcceuilMenu.SetActive(false);
		ScenarioSelection.SetActive(false);
		OptionsMenu.SetActive(false);
		CreditsPage.SetActive(false);
		
	}

	public void GoToHome(){

		MissionManagerScript.CloseScenario();

		CreditsPage.SetActive(false);
		LoadingPage.SetActive(false);
		ScenarioSelection.SetActive(false);
		OptionsMenu.SetActive(false);
		AcceuilMenu.SetActive(true);
		ButtonPannel.SetActive(true);
	}

	public void GoToStartMenu()
	{
		LoadingPage.SetActive(false);
		AcceuilMenu.SetActive(false);
		ScenarioSelection.SetActive(false);
		OptionsMenu.SetActive(false);
		CreditsPage.SetActive(false);
		
	}

	public void LoadInfiniteMode(){
		LoadScenario(9);
	}

	void Update(){
		// Clears every preference, including the isDemo value written in Awake, then restores
		// FromLevel to 0.
		if(Input.GetButtonDown("Delete")){
			DeletePrefs();
			PlayerPrefs.SetInt("FromLevel",0);
		}
	}



	public void DeletePrefs(){
		PlayerPrefs.DeleteAll();
	}

	public void OpenCreditsPage()
	{
		GA.API.Design.NewEvent("Crédits");
		CreditsPage.SetActive(true);
	}
	
	
	public void CloseCreditsPage()
	{
		CreditsPage.SetActive(false);
	}

	public void Quit()
	{
		Application.Quit();
	}
}
