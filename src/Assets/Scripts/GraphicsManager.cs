/*
 * Maps three quality buttons onto the project's QualitySettings levels: Low is level 0, High the
 * last level and Medium floor(count / 2). ActivateBoutton highlights the button that matches the
 * current level. With six levels the buttons map to 0, 3 and 5.
 */
using UnityEngine;

public class GraphicsManager : MonoBehaviour {

    public GameObject Contenant;
    public GameObject Low;
    public GameObject Medium;
    public GameObject High;
    public string[] names;

	// Use this for initialization
	void Awake () {
        names = QualitySettings.names;
        // With one level there is nothing to choose, so the whole group hides. With two levels
        // Medium already maps to level 1, the top one, so High is hidden.
        if (names.Length<=1)
        {
            Contenant.SetActive(false);
        } else if(names.Length==2)
        {
            High.SetActive(false);
        }   
	}

    public void ActivateBoutton()
    {
        // Checks run in order, so when mapped levels coincide the earlier button wins. Levels
        // between the mapped ones, such as 1, 2 or 4 of six, highlight Medium. An inactive button
        // is never highlighted, and in that case the other buttons keep their state.
        if (QualitySettings.GetQualityLevel() == 0)
        {
            if(Low.activeInHierarchy)
            {
                Low.GetComponent<UIImageButton2>().ActivateButton(true);
                Medium.GetComponent<UIImageButton2>().ActivateButton(false);
                High.GetComponent<UIImageButton2>().ActivateButton(false);
            }
           

        }
        else if (QualitySettings.GetQualityLevel() == Mathf.FloorToInt((float)names.Length / 2))
        {
            if (Medium.activeInHierarchy)
            {
                Low.GetComponent<UIImageButton2>().ActivateButton(false);
                Medium.GetComponent<UIImageButton2>().ActivateButton(true);
                High.GetComponent<UIImageButton2>().ActivateButton(false);
            }
                
            
        }
        else if (QualitySettings.GetQualityLevel() == (names.Length - 1))
        {
            if (High.activeInHierarchy)
            {
                Low.GetComponent<UIImageButton2>().ActivateButton(false);
                Medium.GetComponent<UIImageButton2>().ActivateButton(false);
                High.GetComponent<UIImageButton2>().ActivateButton(true);
            }
                
        }
        else
        {
            if (Medium.activeInHierarchy)
            {
                Low.GetComponent<UIImageButton2>().ActivateButton(false);
                Medium.GetComponent<UIImageButton2>().ActivateButton(true);
                High.GetComponent<UIImageButton2>().ActivateButton(false);
            }
                
        }
    }

	
    void Start()
    {
    }

    /// <summary>
    /// Acts only on true, so a toggle reporting false when deselected changes nothing. Passing true
    /// to SetQualityLevel also applies expensive changes such as anti-aliasing.
    /// </summary>
    public void LowQuality(bool b)
    {
        if (b)
        {
            QualitySettings.SetQualityLevel(0, true);
        }

    }

    public void MediumQuality(bool b)
    {
        if (b)
        {
            QualitySettings.SetQualityLevel(Mathf.FloorToInt((float)names.Length / 2), true);
        }

    }

    public void HighQuality(bool b)
    {
        if (b)
        {
            QualitySettings.SetQualityLevel(names.Length - 1, true);
        }

    }

    /// <summary>
    /// These button-driven variants set the level unconditionally and then refresh the highlights.
    /// </summary>
    public void SetLowQuality()
    {
        QualitySettings.SetQualityLevel(0, true);
        ActivateBoutton();
    }

    public void SetMediumQuality()
    {
        QualitySettings.SetQualityLevel(Mathf.FloorToInt((float)names.Length / 2), true);
        ActivateBoutton();

    }

    public void SetHighQuality()
    {
        QualitySettings.SetQualityLevel(names.Length - 1, true);
        ActivateBoutton();
    }
}
