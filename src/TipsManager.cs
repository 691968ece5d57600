/*
 * Pages through a list of tips, skipping any whose UnlockIndex exceeds the current scene index,
 * and wraps around at both ends. ShowTips fills the labels and pulses the background when
 * PlayerPrefs has no record of the tip being seen. It then records the tip as seen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TipsManager : MonoBehaviour
{
    public GUIManager GUIManagerScript;

    public int CurrentTipsIndex;

    public UILabel TitleLabel;
    public UILabel TextLabel;
    public float ColorationTime=2;

    public Color UnviewedColor;
    public UISprite BackgroundTip;

    public void ShowNextTips()
    {
        CurrentTipsIndex=GetNextUnlockedTip();
        ShowTips();
    }

    public void ShowPreviousTips()
    {
        CurrentTipsIndex = GetPreviousUnlockedTip();
        ShowTips();
    }

    int GetNextUnlockedTip()
    {
        // From the last tip it wraps to 0, so with 5 tips and index 4 the result is 0. It also
        // returns 0 when no later tip is unlocked, whether or not tip 0 is unlocked.
        if(CurrentTipsIndex==ValueBase.TipsList.Length-1)
        {
            return 0;
        }
        for (int i = CurrentTipsIndex+1 ; i < ValueBase.TipsList.Length ; i++)
        {
            if (ValueBase.TipsList[i].UnlockIndex <=GUIManagerScript.ObjectifsMenuGUIScript.MySceneIndex)
            {
                return i;
            }
        }
        return 0;
    }
    int GetPreviousUnlockedTip()
    {
        // At index 0 the index is set to the length and the method recurses, so the backward
        // search starts from the last tip.
        if (CurrentTipsIndex == 0)
        {
            CurrentTipsIndex = ValueBase.TipsList.Length;
            return GetPreviousUnlockedTip();
        }
        for (int i = CurrentTipsIndex-1; i >= 0; i--)
        {
            if (ValueBase.TipsList[i].UnlockIndex <= GUIManagerScript.ObjectifsMenuGUIScript.MySceneIndex)
            {
                return i;
            }
        }
        return 0;
    }

    public void ShowTips(int i)
    {
        CurrentTipsIndex = i;
        GUIManagerScript.OpenTips();
    }

    /// <summary>
    /// Shows the first tip whose UnlockIndex equals i exactly, and changes nothing if none matches.
    /// </summary>
    public void ShowFirstTipsLevel(int i)
    {
        for (int y = 0; y < ValueBase.TipsList.Length; y++)
        {
            if (ValueBase.TipsList[y].UnlockIndex == i)
            {
                CurrentTipsIndex = y;
                ShowTips();
                GUIManagerScript.OpenTips();
                break;
            }
        }
    }

    public void ShowTips()
    {
        StopColoration();
        // This check must come before Viewed(), because Viewed() creates this key.
        if (!PlayerPrefs.HasKey("Tip" + CurrentTipsIndex))
        {
            StartCoroutine("StartColoration");
        }
        Tips T = ValueBase.TipsList[CurrentTipsIndex];
        TitleLabel.text = T.Title;
        TextLabel.text = T.Text;

        Viewed();
    }

    IEnumerator StartColoration()
    {
        float MyTime = 0;
        while(MyTime<=ColorationTime)
        {
            MyTime += Time.deltaTime;
            // PingPong over 0.3 keeps the blend between 0 and 0.3, so the colour moves at most 30%
            // toward UnviewedColor, cycling every 0.6 seconds.
            BackgroundTip.color = Color.Lerp(Color.white, UnviewedColor, Mathf.PingPong(MyTime, 0.3f));
            yield return null;
        }

        BackgroundTip.color = Color.white;

        yield return null;
    }

    void StopColoration()
    {
        // Stopping by name works only because the coroutine was started by name.
        StopCoroutine("StartColoration");
        BackgroundTip.color = Color.white;
    }

    public void Viewed()
    {
        PlayerPrefs.SetInt("Tip" + CurrentTipsIndex, 1);
    }
}
