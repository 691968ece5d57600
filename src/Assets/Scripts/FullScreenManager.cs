/*
 * Keeps one persistent full-screen controller across scene loads and remembers the window size at
 * startup. It switches between that window and a larger full-screen resolution with the same
 * aspect ratio, and shows ToggleButton only while the game is full screen.
 */
using UnityEngine;

public class FullScreenManager : MonoBehaviour {

    private Resolution BasicResolution;
    private int BasicScreenWidth;
    private int BasicScreenHeight;
    private float BasicRatio;
    public GameObject ToggleButton;


	// Use this for initialization
	void Awake () {
        // A copy arriving with a newly loaded scene destroys itself before recording anything, so
        // the first instance's startup size is kept.
        GameObject[] objs = GameObject.FindGameObjectsWithTag("FullScreenManager");
        if (objs.Length > 1)
        {
            Destroy(this.gameObject);
            return;
        }
        DontDestroyOnLoad(this.gameObject);

        BasicResolution = Screen.currentResolution;
        BasicScreenWidth = Screen.width;
        BasicScreenHeight = Screen.height;
        BasicRatio = (float)Screen.width / Screen.height;

        UpdateVisual();
	}

    /// <summary>
    /// Update calls this every frame, so the button also follows full-screen changes not made
    /// through these methods.
    /// </summary>
    public void UpdateVisual()
    {
        if (ToggleButton != null)
        {
            if (Screen.fullScreen && !ToggleButton.activeInHierarchy)
            {
                ToggleButton.SetActive(true);
            }
            else if (!Screen.fullScreen && ToggleButton.activeInHierarchy)
            {
                ToggleButton.SetActive(false);
            }

        }

    }

    public void FullScreen()
    {
        Resolution BestResolution = BasicResolution;

        // Keeps the last listed resolution that is wider than the startup window and has an
        // exactly equal width/height ratio; a 1280×720 window picks 1920×1080, both 16:9. With no
        // match it falls back to the Screen.currentResolution recorded in Awake.
        foreach (Resolution resolution in Screen.resolutions)
        {
            if (resolution.width > BasicScreenWidth)
            {
                float ratio = (float)resolution.width / resolution.height;
                if(ratio == BasicRatio)
                {
                    BestResolution = resolution;
                }
            }
        }

        if (BestResolution.width != BasicScreenWidth || BestResolution.height != BasicScreenHeight)
        {
            Screen.SetResolution(BestResolution.width, BestResolution.height, true);
        }
        else
        {
            Screen.fullScreen = true;
        }
        if (ToggleButton != null)
        {
            ToggleButton.SetActive(true);
        }
    }

    public void NoFullScreen()
    {
        // Restores the recorded window size in windowed mode. If the size already matches, it only
        // leaves full screen.
        if (Screen.currentResolution.width != BasicScreenWidth || Screen.currentResolution.height != BasicScreenHeight)
        {
            Screen.SetResolution(BasicScreenWidth, BasicScreenHeight, false);
        }
        else
        {
            Screen.fullScreen = false;
        }
        if (ToggleButton != null)
        {
            ToggleButton.SetActive(false);
        }


    }

    void Update()
    {
        UpdateVisual();
    }
}
