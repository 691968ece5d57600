/*
 * Shows the end-of-level score breakdown. ShowScore activates the success or failure panel, copies
 * each score component and its underlying count from LearningManager and TotalManager into labels,
 * and then reveals the score panel.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
    public GameObject ScorePanel;

    public TotalManager TotalManagerScript;
    public LearningManager LearningManagerScript;

    public UILabel FinalScorePointsLabel;
    public UILabel EndedGamePointsLabel;
    public UILabel EndedGameEffectiveLabel;
    public UILabel LeftTimePointsLabel;
    public UILabel LeftTimeEffectiveLabel;
    public UILabel FonctionnaliteUtilisePointsLabel;
    public UILabel FonctionnaliteUtiliseEffectiveLabel;
    public UILabel ExplicationsLuesPointsLabel;
    public UILabel ExplicationsLuesEffectivesLabel;
    public UILabel GameScorePointsLabel;

    public GameObject EchecPanel;
    public GameObject ReussitePanel;

    /// <summary>
    /// b picks the result panel: true activates ReussitePanel and false activates EchecPanel.
    /// </summary>
    public void ShowScore(bool b)
    {
        if (b)
        {
            ReussitePanel.SetActive(true);
        }
        else
        {
            EchecPanel.SetActive(true);
        }

        FinalScorePointsLabel.text = LearningManagerScript.FinalScore.ToString();
        GameScorePointsLabel.text = LearningManagerScript.GameScore.ToString();
        EndedGamePointsLabel.text = LearningManagerScript.GetBonusEnded().ToString();
        // Population is floored for display, so a population of 12.7 with OnlyEndGrowPopulation 20
        // reads "12/20".
        EndedGameEffectiveLabel.text = Mathf.FloorToInt(TotalManagerScript.population) + "/" + TotalManagerScript.OnlyEndGrowPopulation;
        LeftTimePointsLabel.text = LearningManagerScript.TimeLeftBonus.ToString();
        LeftTimeEffectiveLabel.text = LearningManagerScript.LeftTime;
        FonctionnaliteUtilisePointsLabel.text = LearningManagerScript.FonctionnalitePoints.ToString();
        FonctionnaliteUtiliseEffectiveLabel.text = LearningManagerScript.UsedFonctionnalite + "/" + LearningManagerScript.TotalFonctionnalite;
        ExplicationsLuesPointsLabel.text = LearningManagerScript.ExplicationsPoints.ToString();
        // The denominator is the length of the Explication array, so each entry counts once toward
        // the total.
        ExplicationsLuesEffectivesLabel.text = LearningManagerScript.completedExplication + "/" + LearningManagerScript.Explication.Length;


        // The panel is shown only after every label has been filled.
        ScorePanel.SetActive(true);
    }
}
