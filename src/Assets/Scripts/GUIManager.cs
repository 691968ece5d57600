/*
 * Coordinates the in-game interface: the options, tips, objectives, information and confirmation
 * panels, the countdown label, flow-level icons, cursors and level navigation. Pausing windows set
 * Time.timeScale to 0 and closing ones restore OldTimeScale. RecordTimeScale captures OldTimeScale
 * only while no pausing window is open. Opening a window first closes the others and sends
 * CloseMenu to sibling components. Panels that track world objects run self-restarting coroutines.
 * Each frame these project a world point through My3dCamera to the screen and back through
 * MyUICamera.
 */
using System.Collections;
using System;
using UnityEngine;

public class GUIManager : MonoBehaviour {

    public GameObject OptionsMenu;
    public UIImageButton2 OptionsButton;
    public OptionsSaver OptionsSaverScript;
    public GameObject TipsMenu;
    public UIImageButton2 TipsButton;
    public TipsManager TipsManagerScript;
    public GameObject ObjectifsMenu;
    public ObjectifsMenuGUI ObjectifsMenuGUIScript;
    public GameObject RolloverPanel;
    public RolloverManager RolloverManagerCaseScript; 
    public ConstructionMenuGUI ConstructionMenuGUIScript;
    public GameObject ConfirmationMenu;
    public GameObject ConfirmationSpectateur;
    public GameObject ConfirmationMenuPrincipal;
    public GameObject ConfirmationRecommencer;
    public Camera MyUICamera;
    public Camera My3dCamera;
    public UILabel TimeLabel;
    /// <summary>
    /// Time.time at which the countdown reaches zero; SetTime assigns it.
    /// </summary>
    public float start = 0;
    public GameObject TimePanel;
    public bool TimeLimit = false;
    /// <summary>
    /// Delay in seconds before a hovered tile's rollover appears.
    /// </summary>
    float waitTime = .5f;
    /// <summary>
    /// Seconds left, floored at 0. The initial value holds until SetTime enables the countdown.
    /// </summary>
    public float CurrentTime = 10000f;
    public TotalManager TotalManagerScript;
    public GameObject CityRollover;
    public Transform FlowIndicator;
    public Transform LimitFlowIndicator;
    public Transform BaseFlowIndicator;
    public Transform GeneralRemplissagePanel;
    public GameObject InterfaceBasGauchePanel;
    public GameObject TrianglePanel;
    public GameObject BandeauPannel;
    public GameObject HighFlow;
    public GameObject NormalFlow;
    public GameObject LowFlow;
    public Transform AlertPositionner;
    public Transform CityAlertPanel;
    public GameObject InondationIcone;
    public GameObject SecheresseIcone;
    public bool isInondation;
    public bool isSecheresse;
    public UILabel InformationTitleLabel;
    public UILabel InformationLabel;
    public GameObject InformationMenu;
    public Texture2D CursorNormal;
    public Texture2D CursorConstruction;
    public bool isOpenTips=false;
    /// <summary>
    /// Interval between alert panel repositions. WaitForSeconds counts scaled time, so the panel
    /// stops following while timeScale is 0.
    /// </summary>
    public static float UpdatePlacementIconeTime=0.01f;
    public GameObject CentreGestionRollover;
    public Transform CentreGestionTransform;
    public float OldTimeScale;

	// Use this for initialization
	void Start () {
        // Keeps the management-centre label over its 3D position for the whole scene.
        StartCoroutine("PlacementGestionCenter");
        CentreGestionRollover.gameObject.SetActive(true);
        InformationLabel.multiLine = true;

        NormalCursor();
    }

    public void ConstructionCursor()
    {
        Cursor.SetCursor(CursorConstruction, Vector2.zero, CursorMode.ForceSoftware);
    }

    public void NormalCursor()
    {
        Cursor.SetCursor(CursorNormal, Vector2.zero, CursorMode.ForceSoftware);
    }

    public void SetTime()
    {
        // The countdown length is the run's full tick budget in seconds: StepLimit 150 × TimeStep
        // 2 = 300 s, shown as 05:00. Time.time is scaled, so the countdown runs faster at 10× and
        // freezes while paused, staying in step with the simulation.
        start = Time.time + ObjectifsMenuGUIScript.TotalManagerScript.FlowManagerScript.StepLimit*ObjectifsMenuGUIScript.TotalManagerScript.FlowManagerScript.GetTimeStep();
        TimeLimit = true;
        TimePanel.SetActive(true);
    }


    /// <summary>
    /// Takes an object because a coroutine started by name accepts at most one argument. The object
    /// must be a GameObject carrying a ChangeSelector.
    /// </summary>
    public void ShowRollover(object o)
    {
        StartCoroutine("WaitActivation", o);
    }

    public void HideInterface()
    {
        InterfaceBasGauchePanel.SetActive(false);
        TrianglePanel.SetActive(false);
        BandeauPannel.SetActive(false);


    }

    /// <summary>
    /// Unlike the titled overload this leaves the time scale running. It still records the scale,
    /// so HideInformations restores the same value.
    /// </summary>
    public void ShowInformations(string s)
    {
        RecordTimeScale();
        InformationLabel.text = s;
        InformationMenu.SetActive(true);

    }

    public void ShowInformations(string s, string title)
    {
        RecordTimeScale();
        InformationTitleLabel.text = title;
        InformationLabel.text = s;
        InformationMenu.SetActive(true);
        Time.timeScale = 0;
    }

    // The time scale that closing restores, unless a pausing window already recorded it.
    void RecordTimeScale()
    {
        // If options are open, timeScale is already 0. Recording it again would make the next
        // close keep the game paused, so the earlier value is kept.
        if (!(OptionsMenu.activeSelf || ObjectifsMenu.activeSelf || InformationMenu.activeSelf))
        {
            OldTimeScale = Time.timeScale;
        }
    }

    public void HideInformations()
    {
        Time.timeScale = OldTimeScale;
        InformationMenu.SetActive(false);
    }

    /// <summary>
    /// HideRollover stops this coroutine, so hiding within the delay prevents the rollover from
    /// ever appearing.
    /// </summary>
    IEnumerator WaitActivation(object o)
    {

        yield return new WaitForSeconds(waitTime);
        GameObject Origin = (GameObject)o;
        Case cs = Origin.GetComponent<ChangeSelector>().CaseScript;
        RolloverManagerCaseScript.ShowRollover(cs);
        StartCoroutine("Placement", Origin.transform.position);
    }

    IEnumerator Placement(Vector3 v)
    {
        // Converts the world point to screen pixels through the 3D camera, then to a world point
        // in the UI camera's space. z is zeroed in world and then in local space so the panel
        // stays on the UI plane.
        Vector3 temp = My3dCamera.WorldToScreenPoint(v);
        Vector3 temp2 = MyUICamera.ScreenToWorldPoint(temp);
        RolloverPanel.transform.position = new Vector3(temp2.x, temp2.y, 0);
        RolloverPanel.transform.localPosition = new Vector3(RolloverPanel.transform.localPosition.x,
        RolloverPanel.transform.localPosition.y, 0f);
        yield return null;
        // Restarting by name each frame keeps the loop stoppable with StopCoroutine("Placement").
        StartCoroutine("Placement", v);
    }

    IEnumerator PlacementGestionCenter()
    {
        Vector3 v = CentreGestionTransform.position;
        Vector3 temp = My3dCamera.WorldToScreenPoint(v);
        Vector3 temp2 = MyUICamera.ScreenToWorldPoint(temp);
        CentreGestionRollover.transform.position = new Vector3(temp2.x, temp2.y, 0);
        CentreGestionRollover.transform.localPosition = new Vector3(CentreGestionRollover.transform.localPosition.x,
        CentreGestionRollover.transform.localPosition.y, 0f);
        yield return null;
        StartCoroutine("PlacementGestionCenter");
    }

    public void HideRollover()
    {
        // Stops both coroutines so a pending delayed show cannot reopen the rollover and the
        // tracking loop stops moving it.
        StopCoroutine("WaitActivation");
        StopCoroutine("Placement");
        RolloverManagerCaseScript.HideRollover();
        RolloverPanel.SetActive(false);
    }

    public void OpenOptions()
    {
        RecordTimeScale();
        // CloseObjectifs restores the scale just recorded, before the pause below. SendMessage
        // delivers CloseMenu to any component on this GameObject that defines it, and none is
        // required.
        CloseTips();
        CloseObjectifs();
        SendMessage("CloseMenu", SendMessageOptions.DontRequireReceiver);

        GA.API.Design.NewEvent("Options");
        OptionsMenu.SetActive(true);
        OptionsButton.ActivateButton(true);
        Time.timeScale = 0;

    }

    public void CloseOptions()
    {
        OptionsMenu.SetActive(false);
        OptionsButton.ActivateButton(false);
        Time.timeScale = OldTimeScale;
        // Resyncs the speed button, since the restored scale may be 1 or 10.
        UpdateTimeScaleButton();
    }

    public void OpenTips()
    {
        // Works as a toggle. Tips do not pause, and CloseOptions here resumes at the recorded
        // scale if options were pausing.
        if(!isOpenTips)
        {
            RecordTimeScale();
            CloseOptions();
            CloseObjectifs();
            SendMessage("CloseMenu", SendMessageOptions.DontRequireReceiver);

            GA.API.Design.NewEvent("Tips");
            TipsManagerScript.ShowTips();
            TipsMenu.SetActive(true);
            TipsButton.ActivateButton(true);
            isOpenTips = true;
        } else
        {
            CloseTips();
        }
    }

    public void CloseTips()
    {
        TipsMenu.SetActive(false);
        TipsButton.ActivateButton(false);
        isOpenTips = false;
    }

    /// <summary>
    /// Opens at a given tip index without toggling, so a second call keeps the menu open.
    /// </summary>
    public void ShowTips(int i)
    {
        RecordTimeScale();
        CloseOptions();
        CloseObjectifs();
        SendMessage("CloseMenu", SendMessageOptions.DontRequireReceiver);
        TipsManagerScript.ShowTips(i);
        TipsMenu.SetActive(true);
        TipsButton.ActivateButton(true);
        isOpenTips = true;
    }

    public void OpenObjectifs()
    {
        RecordTimeScale();
        CloseOptions();
        CloseTips();
        SendMessage("CloseMenu" , SendMessageOptions.DontRequireReceiver);
        GA.API.Design.NewEvent("Objectifs");
        ObjectifsMenu.SetActive(true);
        ObjectifsMenuGUIScript.UpdateObjectifs();
        Time.timeScale = 0;
    }

    public void CloseObjectifs()
    {
        ObjectifsMenu.SetActive(false);
        Time.timeScale = OldTimeScale;
        UpdateTimeScaleButton();
    }

    public void OpenConstructionMenu()
    {
        RecordTimeScale();
        CloseTips();
        CloseOptions();
        CloseObjectifs();
        GA.API.Design.NewEvent("Construction");
        ConstructionMenuGUIScript.OpenMenu();
    }

    public void RestartMission()
    {
        GA.API.Design.NewEvent("Restart Mission"+PlayerPrefs.GetInt("ChoosenLevel"));
        // The lines after the load request still run in this call. The scale is reset to 1 and
        // OldTimeScale is matched, so no later close restores a pause.
        Application.LoadLevel(1);
        Time.timeScale = 1;
        OldTimeScale = Time.timeScale;
        UpdateTimeScaleButton();
    }

    public void GoToHome()
    {
        NormalCursor();
        Application.LoadLevel(0);
    }

    public void NextLevel()
    {
        // Example: at mission 3 it stores 4, sets FromLevel and reloads the current scene. At 5,
        // or at 1 when isDemo is 1, it returns home instead.
        int i = PlayerPrefs.GetInt("ChoosenLevel");
        int max = 5;
        if(PlayerPrefs.GetInt("isDemo")==1)
        {
            max = 1;
        }

        if (i < max)
        {
            GA.API.Design.NewEvent("Start Mission" + (i + 1));
            PlayerPrefs.SetInt("FromLevel", 1);
            PlayerPrefs.SetInt("ChoosenLevel", i + 1);
            Application.LoadLevel(Application.loadedLevel);
        }
        else
        {
            GoToHome();
        }
        
    }

    public static String TimeFormatter(float f)
    {
        if(f<=0)
        {
            return "00:00";
        }
        // The cast applies to f before the division: 125.7 becomes 125, giving 2 minutes and 5
        // seconds, "02:05". Minutes are not capped, so 6000 s gives "100:00".
        int minutes = (int)f / 60;
        int secondes = (int)f%60;
        string res =  minutes.ToString("00")+":"+secondes.ToString("00");
        return res;
    }

    void Update()
    {
        if (TimeLimit)
        {
            CurrentTime = Mathf.Max(start - Time.time,0);
            TimeLabel.text = TimeFormatter(CurrentTime);
        }

        // "Options" is an Input Manager button and toggles the options menu the same way the
        // on-screen button does.
        if (Input.GetButtonDown("Options"))
        {
            if(OptionsMenu.activeInHierarchy)
            {
                CloseOptions();
            } else
            {
                OpenOptions();
            }
        }
    }

    /// <summary>
    /// Each confirmation shows the shared backdrop plus one sub-panel. CloseConfirmationMenu hides
    /// every sub-panel, whichever one was open.
    /// </summary>
    public void OpenConfirmationMenuPrincipal()
    {
        ConfirmationMenu.SetActive(true);
        ConfirmationMenuPrincipal.SetActive(true);
    }

    public void OpenConfirmationSpectateur()
    {
        ConfirmationMenu.SetActive(true);
        ConfirmationSpectateur.SetActive(true);
    }

    public void OpenConfirmationMenuRecommencer()
    {
        ConfirmationMenu.SetActive(true);
        ConfirmationRecommencer.SetActive(true);
    }

    public void CloseConfirmationMenu()
    {
        ConfirmationMenu.SetActive(false);
        ConfirmationMenuPrincipal.SetActive(false);
        ConfirmationSpectateur.SetActive(false);
        ConfirmationRecommencer.SetActive(false);
    }

    public void HideCityRollover()
    {
        CityRollover.SetActive(false);
    }

    public void ShowCityRollover()
    {
        CityRollover.SetActive(true);
    }

    public void ShowFlow()
    {
        // Thresholds are inclusive: 50 shows low, 150 shows high, and anything between shows
        // normal. Exactly one icon stays active.
        if (TotalManagerScript.CurrentFlow <= 50f)
        {
            LowFlow.SetActive(true);
            HighFlow.SetActive(false);
            NormalFlow.SetActive(false);
        }
        else if (TotalManagerScript.CurrentFlow >= 150f)
        {
            HighFlow.SetActive(true);
            NormalFlow.SetActive(false);
            LowFlow.SetActive(false);
        }
        else
        {
            NormalFlow.SetActive(true);
            HighFlow.SetActive(false);
            LowFlow.SetActive(false);
        }
    }

    public void AlertInondation()
    {
        CityAlertPanel.gameObject.SetActive(true);
        // Stopping first ensures that only one positioning loop runs when alerts repeat.
        // isInondation and isSecheresse can both be set, and NoAlert clears both.
        StopCoroutine("PlacementAlert");
        isInondation = true;
        StartCoroutine("PlacementAlert");
        InondationIcone.SetActive(true);
    }

    public void AlertSecheresse()
    {
        CityAlertPanel.gameObject.SetActive(true);
        isSecheresse = true;
        StopCoroutine("PlacementAlert");
        StartCoroutine("PlacementAlert");
        SecheresseIcone.SetActive(true);
    }
    public void NoAlert()
    {
        StopCoroutine("PlacementAlert");
        InondationIcone.SetActive(false);
        SecheresseIcone.SetActive(false);
        isInondation = false;
        isSecheresse = false;
        CityAlertPanel.gameObject.SetActive(false);

    }

    IEnumerator PlacementAlert()
    {
        while(true)
        {
            // Re-reads AlertPositioner on every pass so the panel follows it as it or the cameras
            // move.
            Vector3 v = AlertPositionner.position;
            Vector3 temp = My3dCamera.WorldToScreenPoint(v);
            Vector3 temp2 = MyUICamera.ScreenToWorldPoint(temp);
            CityAlertPanel.position = new Vector3(temp2.x, temp2.y, 0);
            yield return new WaitForSeconds(UpdatePlacementIconeTime);
        }
       
    }

    public void UpdateTimeScaleButton()
    {
        // Other scales, such as 0 while paused, leave the button unchanged.
        if (Time.timeScale == 1f)
        {
            TotalManagerScript.FlowManagerScript.SpeedTimeButton.ActivateButton(false);
        } else if (Time.timeScale == 10)
        {
            TotalManagerScript.FlowManagerScript.SpeedTimeButton.ActivateButton(true);
        }
    }
}
