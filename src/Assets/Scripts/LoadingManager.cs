/*
 * Pages through loading-screen panels while a scene loads, showing one at a time and hiding Next
 * and Previous at the ends. Open resets to the first screen. MenuManager calls ActivePlayButton
 * when loading is ready, and Close hides the menu and asks MenuManager to activate the scene.
 */
using UnityEngine;

public class LoadingManager : MonoBehaviour {

	public GameObject[] ScreenList;

	public int CurrentScreenIndex;
	public GameObject ActiveScreen;

	public GameObject MenuObject;

	public UIImageButton PlayButton;
	public UIImageButton PreviousButton;
	public UIImageButton NextButton;

	public MenuManager MenuManagerScript;

	/// <summary>
	/// There is no bounds check here; the index stays valid only because UpdateButton hides Next on
	/// the last screen and Previous on the first.
	/// </summary>
	public void NextScreen(){
		ActiveScreen.SetActive(false);
		CurrentScreenIndex ++;
	
		ScreenList[CurrentScreenIndex].SetActive(true);
		ActiveScreen  = ScreenList[CurrentScreenIndex];

		UpdateButton();
	}
	public void PreviousScreen(){
		ActiveScreen.SetActive(false);
		CurrentScreenIndex --;
		
		ScreenList[CurrentScreenIndex].SetActive(true);
		ActiveScreen  = ScreenList[CurrentScreenIndex];

		UpdateButton();
	}

	public void UpdateButton(){

		// Example: with 4 screens, index 3 hides Next and index 0 hides Previous.
		if(CurrentScreenIndex == ScreenList.Length-1)
		{
			NextButton.isEnabled = false;
			NextButton.gameObject.SetActive(false);
		}
		else{
			NextButton.isEnabled = true;
			NextButton.gameObject.SetActive(true);
		}

		if(CurrentScreenIndex == 0)
		{
			PreviousButton.isEnabled = false;
			PreviousButton.gameObject.SetActive(false);
		}
		else{
			PreviousButton.isEnabled = true;
			PreviousButton.gameObject.SetActive(true);
		}
	}

	public void ActivePlayButton(){
		PlayButton.gameObject.SetActive(true);

	}

	public void Open(){
		MenuObject.SetActive(true);
		CurrentScreenIndex = 0;
		ScreenList[0].SetActive(true);
		ActiveScreen  = ScreenList[0];

		UpdateButton();
	}

	public void Close(){
		// Disables Play so it cannot trigger activation a second time.
		PlayButton.isEnabled = false;
		MenuObject.SetActive(false);

		MenuManagerScript.SceneActivation();
		
	}
}
