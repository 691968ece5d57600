/*
 * Persists audio and graphics options in PlayerPrefs and keeps the options sliders in step with
 * them. Awake seeds missing keys; Init, started on enable or through GameInit, loads saved values
 * into the sliders and the listener, then applies quality. Save writes the live values and Avoid
 * reloads the saved ones, and both close the screen either to the menu home or through the in-game
 * GUI, depending on InGame.
 */
using UnityEngine;
using System.Collections;

public class OptionsSaver : MonoBehaviour 
{

	public SoundManager SoundManagerScript;
	public GraphicsManager GraphicsManagerScript;
	public MenuManager MenuManagerscript;
	public GUIManager GUIManagerScript;
	
	public UISlider UISliderTotalVolume;
	public UISlider UISliderMusicVolume;
	public UISlider UISliderEffectsVolume;
	
	public bool InGame;
	
	void Awake ()
	{
		// Defaults are full volume for all three channels and the quality level currently active,
		// so the reads in Init always find a stored key.
		if(!PlayerPrefs.HasKey("TotalVolume"))
			PlayerPrefs.SetFloat("TotalVolume",1);
		if(!PlayerPrefs.HasKey("MusicVolume"))
			PlayerPrefs.SetFloat("MusicVolume",1);
		
		if(!PlayerPrefs.HasKey("EffectsVolume"))
			PlayerPrefs.SetFloat("EffectsVolume",1);
		if(!PlayerPrefs.HasKey("QualitySettings"))
			PlayerPrefs.SetInt("QualitySettings",QualitySettings.GetQualityLevel());
	}

	void OnEnable ()
    {		
		// The coroutine is started by name, so the method must stay called "Init".
		StartCoroutine("Init");
	}
	
	public void Save ()
    {
		// Total volume is read from the AudioListener itself, while music and effects volumes come
		// from SoundManager's fields.
		PlayerPrefs.SetFloat("TotalVolume",AudioListener.volume);
		PlayerPrefs.SetFloat("MusicVolume",SoundManagerScript.MusicVolume);
		PlayerPrefs.SetFloat("EffectsVolume",SoundManagerScript.EffectsVolume);
		PlayerPrefs.SetInt("QualitySettings",QualitySettings.GetQualityLevel());

        if (!InGame) 
        {
    		MenuManagerscript.Close();
    		MenuManagerscript.GoToHome();
        }
        else
        {
            GUIManagerScript.CloseOptions();
        }
	}
	
	public void GameInit ()
	{
		StartCoroutine("Init");		
	}
	
	public IEnumerator Init ()
    {		
		UISliderTotalVolume.sliderValue = PlayerPrefs.GetFloat("TotalVolume");
        UISliderTotalVolume.ForceUpdate();
		AudioListener.volume = PlayerPrefs.GetFloat("TotalVolume");
		UISliderMusicVolume.sliderValue = PlayerPrefs.GetFloat("MusicVolume");
        UISliderMusicVolume.ForceUpdate();
		UISliderEffectsVolume.sliderValue = PlayerPrefs.GetFloat("EffectsVolume");
        UISliderEffectsVolume.ForceUpdate();
		yield return new WaitForSeconds(0.05f);
		QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("QualitySettings"),true);
		GraphicsManagerScript.ActivateBoutton();
	}
	
	public void Avoid ()
    {
		UISliderTotalVolume.sliderValue = PlayerPrefs.GetFloat("TotalVolume");
        UISliderTotalVolume.ForceUpdate();
		AudioListener.volume = PlayerPrefs.GetFloat("TotalVolume");
		UISliderMusicVolume.sliderValue = PlayerPrefs.GetFloat("MusicVolume");
        UISliderMusicVolume.ForceUpdate();
		UISliderEffectsVolume.sliderValue = PlayerPrefs.GetFloat("EffectsVolume");
        UISliderEffectsVolume.ForceUpdate();
		// Unlike Init, quality is restored at once with no wait, and ActivateBoutton is not
		// called.
		QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("QualitySettings"),true);

        if (!InGame) 
        {
		    MenuManagerscript.Close();
		    MenuManagerscript.GoToHome();
        }
        else
        {
            GUIManagerScript.CloseOptions();
        }
		
	}
}
