/*
 * Turns the flow and quality that reach the river's end into economy, environment and social
 * scores, population growth, score points, flood and shortage counters, and HUD labels and tweened
 * gauges. Awake sizes the upgrade flags, loads base values and starts a once-per-second coroutine
 * that refreshes whichever menu is open. Start pushes the first flow and quality down the start
 * line. ScoreCalculation is the hub: it resets the totals, sums case production, levels the water
 * meshes and applies picked production upgrades. It then derives the three scores and calls
 * PopulationAugmentation, ScorePointsUpdate, AccidentsCounter and UpdateResultLabels in that
 * order. Population is a float whose floor indexes the ValueBase per-level tables, and the MyCount
 * overloads and final methods let the learning side count and set cases.
 */
using UnityEngine;
using System.Collections;

public class TotalManager : MonoBehaviour {

    /// <summary>
    /// Kept by AccidentsCounter: the Avoid counters count threats that closed without the event,
    /// the Subit counters count events that struck, the Threat flags stay set while flow is past a
    /// threshold, and the plain flags record that the event already struck during the current
    /// threat.
    /// </summary>
    public int AvoidInondation;
    public int SubitInondation;
    public bool InondationThreat;
    public bool Inondation;
    public int AvoidWaterLack;
    public int SubitWaterLack;
    public bool WaterLackThreat;
    public bool WaterLack;


    /// <summary>
    /// Its floor indexes every ValueBase population table, so it must stay within their bounds; the
    /// fractional part is progress toward the next level.
    /// </summary>
    public float population;
    public int ChangeStep = 10;

    public UILabel CurrentQualityLabel;

    public int CurrentQuality = 100;
    public UILabel CurrentFlowLabel;
    /// <summary>
    /// Only read here, by AccidentsCounter, to detect threshold crossings; nothing in this class
    /// writes PreviousFlow or CurrentFlow.
    /// </summary>
    public float PreviousFlow = 100f;
    public float CurrentFlow = 100f;
    /// <summary>
    /// MaxFlowSupported plus each line's water-case bonus, then changed by picked production
    /// upgrades; this is the limit behind flood alerts, the limit bar and FloodProtection.
    /// </summary>
    public float TotalMaxFlowSupported;
    public UILabel MaxFlowSupportedLabel;

    /// <summary>
    /// Awake overwrites this with ValueBase.MaxFlowSupported.
    /// </summary>
    public float MaxFlowSupported = 150;
    public float MinDryingFlow = 60;

    public float FinalFlow = 0;
    public UILabel FinalFlowLabel;

    public float FinalQuality = 0;
    public UILabel FinalQualityLabel;

    public float WantedQuality = 30;
    public UILabel WantedQualityLabel;

    public float WantedFlow = 40;
    public UILabel WantedFlowLabel;
    public float WantedEconomy = 30;
    public UILabel WantedEconomyLabel;
    public float WantedEnvironment = 30;
    public UILabel WantedEnvironmentLabel;

    public int ProductedEconomy;
    public UILabel ProductedEconomyLabel;
    public int ProductedEnvironment;
    public UILabel ProductedEnvironmentLabel;
    public Transform JaugeEco;
    public Transform JaugeEnv;
    public Transform JaugeQuality;


    public int FloodProtection;
    public int DryProtection;
    public int QualitySatisfaction;

    public int SocialScore;
    public UILabel SocialScorelabel;
    public int EconomyScore;
    public UILabel EconomyScorelabel;
    public int EnvironmentScore;
    public UILabel EnvironmentScorelabel;

    public int CaseNumber = 0;


    public LineManager StartLineManagerScript;
    public LineManager[] LineManagerList;
    public GameObject[] prefabList;
    public UILabel ActionPointLabel;
    public int ActionPoint = 100; //en début de game 
    public int PerRoundActionPoint = 5; //en début de game

    public int Steplimit = 1000;

    public FlowManager FlowManagerScript;
    public Barycentre BarycentreScript;
    public int ScorePoints = 0;
    public UILabel ScorePointsLabel;

    public int currentStep = 0;

    public GameObject EndGameButton;
    public GameObject GameEndedIcone;

    public GameObject Configurator;

    //Label de la population
    public UILabel PopulationLabel;

    public UILabel MinimumScoreToGrowLabel;
    /// <summary>
    /// UpdatePopulationStats resets this to 100 on each level gain, and UpdateResultLabels shrinks
    /// its panel as the value rises.
    /// </summary>
    public int MinimumScoreToGrow;
    //score minimum à atteindre pour permettre à la pop de croitre

    public GameObject MinimumScoreToGrowPanel;

    /// <summary>
    /// Starting at -1 makes the first UpdatePopulationStats call, from Awake, count a non-negative
    /// starting level as a gain.
    /// </summary>
    public int PreviousPop = -1;

    int GrowBonus = 10000;

    public UISprite TrianglePoint;

    public Color Perfect;
    public Color Good;
    public Color Bad;

    public LearningManager LearningManagerScript;

    /// <summary>
    /// Population level at which table-driven needs and normal growth stop unless the game is
    /// ending.
    /// </summary>
    public int OnlyEndGrowPopulation;

    public GameObject MaxPlayablePopulation;

    /// <summary>
    /// Each level gain detected by UpdatePopulationStats spends one, including the gain counted
    /// from Awake.
    /// </summary>
    public int CanGrow = 20;
    // Si CanGrow est à 0 ou inférieur => pas de croissance de la ville

    public bool isEnding = false;


    //SYSTEME D'AMELIORATIONS

    public bool[] UpgradePopulationStatsList;
    public bool[] UpgradeProductionList;
    //picked upgrades


    //GUI

    public bool GestionCenterIsOpen = false;
    public GestionCenterGUI GestionCenterGUIScript;
    public bool UpgradeMenuIsOpen = false;
    public UpgradeMenuGUI UpgradeMenuGUIScript;
    public bool ConstructionMenuIsOpen = false;
    public ConstructionMenuGUI ConstructionMenuGUIScript;
    public ObjectifsMenuGUI ObjectifsMenuGUIScript;
    public GUIManager GUIManagerScript;
    public CityVisualManager CityVisualManagerScript;
    public AudioManager AudioManagerScript;
    public ZHPCamera ZHPCameraScript;
    public CityWaterManager[] CityWaterManagerlist;

    //NIVEAU EAU
    public float FlowIndicatorPosXTarget;
    /// <summary>
    /// Last destinations given to the indicator tweens, so a tween already heading to the same
    /// value is not restarted.
    /// </summary>
    public float FlowLimitPosXTarget;
    public float FlowLimitScaleXTarget;

    public bool SpectateurMode;


    public void Awake()
    {
        // Must be set before UpdatePopulationStats below, which compares the level against it.
        if (SpectateurMode)
        {
            OnlyEndGrowPopulation = 5;
        }
        else
        {
            OnlyEndGrowPopulation = ValueBase.PopulationWantedFlow.Length - 1;
        }

        // One flag per ValueBase catalogue entry; both arrays must exist before
        // UpdatePopulationStats reads UpgradeProductionList.
        UpgradePopulationStatsList = new bool[ValueBase.UpgradePopulationStatsList.Length];
        UpgradeProductionList = new bool[ValueBase.UpgradeProductionList.Length];

        FillFalse(ref UpgradePopulationStatsList);
        FillFalse(ref UpgradeProductionList);


        UpdatePopulationStats();


        if (LearningManagerScript == null)
        {
            LearningManagerScript = GetComponent<LearningManager>();
        }

        MaxFlowSupported = ValueBase.MaxFlowSupported;

        CaseNumber = 0;
        TotalMaxFlowSupported = MaxFlowSupported;

        // Child LineManagers are used only when no list is assigned.
        if (LineManagerList == null)
        {
            LineManagerList = GetComponentsInChildren<LineManager>();
        }

        // Counts Case components on active children and replaces the 0 assigned above.
        CaseNumber = GetComponentsInChildren<Case>().Length;

        CityVisualManagerScript.SetCity(Mathf.FloorToInt(population));



        StartCoroutine("UpdateLoop");
    }

    /// <summary>
    /// Calls StayUpdate once per second for as long as the coroutine runs.
    /// </summary>
    IEnumerator UpdateLoop()
    {
        while(true)
        {
            StayUpdate();
            yield return new WaitForSeconds(1);
        }
    }

    public void GestionCenter(bool b)
    {
        // Opening the management centre closes the upgrade menu; closing it leaves the other menu
        // untouched. UpgradeMenu mirrors this.
        if (b)
        {
            UpgradeMenuIsOpen = !b;
        }
        GestionCenterIsOpen = b;
    }

    public void UpgradeMenu(bool b)
    {
        if (b)
        {
            GestionCenterIsOpen = !b;
        }
        UpgradeMenuIsOpen = b;
    }




    //MISE A JOUR DE LA POPULATION

    //Applique les augmentations de consommation dû aux niveaux de population
    public void PopulationStatsModifications()
    {
        for (int k = 0; k < UpgradeProductionList.Length; k++)
        {
            if (UpgradeProductionList[k])
            {
                // WantedFlow has just been reloaded from the table, so each picked upgrade's
                // quantity is added once per reload instead of stacking.
                WantedFlow += ValueBase.UpgradeProductionList[k].WantedQuantity;
            }
        }
        WantedFlow = Mathf.Max(0, WantedFlow);
    }


    //Met à jour les valeurs de base du niveau en fonction de la population
    public void UpdatePopulationStats()
    {
        // Counts calls from Awake and from each PopulationAugmentation; GameEnded subtracts it
        // from the flow manager's step limit.
        currentStep++;
        int p = Mathf.FloorToInt(population);
        // PreviousPop only rises, so each level pays its bonus and spends CanGrow once. Example:
        // reaching level 3 adds 10000 * 3 = 30000 points.
        if (p > PreviousPop)
        {
            CanGrow--;
            PreviousPop = p;
            CityVisualManagerScript.SetCity(p);
            MinimumScoreToGrow = 100;
            ScorePoints += GrowBonus * p;
        }
        // Needs follow the tables below OnlyEndGrowPopulation, or during the ending up to the last
        // table index; otherwise the previous needs stay.
        if (p < OnlyEndGrowPopulation || (isEnding && p < ValueBase.PopulationWantedFlow.Length))
        {
            WantedFlow = ValueBase.PopulationWantedFlow[p];
            WantedQuality = ValueBase.PopulationWantedQuality[p];
            WantedEconomy = ValueBase.PopulationWantedEconomy[p];
            WantedEnvironment = ValueBase.PopulationWantedEnvironment[p];
            PopulationStatsModifications();
        }
        else if (!EndGameButton.activeInHierarchy && !isEnding && ObjectifsMenuGUIScript.MySceneIndex == 9)
        {
            EndGameButton.SetActive(true);
        }



    }

    // Si le joueur a perdu
    public void GameOver()
    {
        // Unlike GameEnded, this leaves time and the flow cycle running and sends nothing to the
        // learning manager.
        EndGameButton.SetActive(false);
        DesactivatePlate();

        isEnding = true;
        ObjectifsMenuGUIScript.UpdateObjectifs();
    }

    //Fin de partie, le joueur peut encore gagner des points pendant que le temps continue de tourner
    public void GameEnded()
    {
        EndGameButton.SetActive(false);
        GameEndedIcone.SetActive(true);
        GUIManagerScript.CloseConfirmationMenu();
        DesactivatePlate();

        isEnding = true;
        LearningManagerScript.RealTimeStep = FlowManagerScript.GetTimeStep();
        // Example: StepLimit 1000 and currentStep 940 send 60; past the limit 0 is sent. The flow
        // manager's StepLimit is used, not Steplimit here.
        LearningManagerScript.Ended(Mathf.Max(FlowManagerScript.StepLimit - currentStep,0));

        GUIManagerScript.TimeLimit = false;

        FlowManagerScript.Finir();//Une fois le bouton appuyé, le temps n'avance plus
    }



    //Ajoute le bonus de points fixé par la population précédente
    public void BonusPoints()
    {
        // Delegates entirely; ScorePoints is not touched here.
        LearningManagerScript.BonusScore();
    }

    //Désactive l'affichage des cases => plus de clics, ni d'amelioration de case possible 
    public void DesactivatePlate()
    {
        // Disables colliders on active children so cases stop taking clicks.
        Collider[] list = GetComponentsInChildren<Collider>();
        foreach(Collider c in list)
        {
            c.enabled = false;
        }
    }





    //Premier calcul => met les valeurs de début
	public void Start () {

        // The start line's water case is flagged before the first values go down it; the flow
        // cycle starts only afterwards.
        StartLineManagerScript.WaterCaseScript.first = true;

        StartCalculation();



        FlowManagerScript.StartFlowCycle();

    }

    public void UpdateResultLabels()
    {
        CurrentFlowLabel.text = CurrentFlow.ToString();
        GUIManagerScript.ShowFlow();

        MaxFlowSupportedLabel.text = TotalMaxFlowSupported.ToString();
        FinalFlowLabel.text = FinalFlow.ToString();

        // Flood outranks shortage: above the limit the shortage test is skipped. Each alert fires
        // only when its flag is clear, so recalculations do not retrigger it, and NoAlert is
        // called only while an alert is active.
        if (FinalFlow > TotalMaxFlowSupported)
        {
            if (!GUIManagerScript.isInondation)
            {
                GUIManagerScript.AlertInondation();
            }
        }
        else
        {
            if (FinalFlow < WantedFlow)
            {
                if (!GUIManagerScript.isSecheresse)
                {
                    GUIManagerScript.AlertSecheresse();
                }
            }
            else
            {
                if (GUIManagerScript.isSecheresse || GUIManagerScript.isInondation)
                {
                    GUIManagerScript.NoAlert();
                }
            }
        }



        // Flow maps to x by the factor 170 / 360 from the base indicator. Example: WantedFlow 36
        // and limit 150 put the limit bar at base x + 17 with x scale 114 * 170 / 360, about 53.8.
        float FlowLimitPosX = GUIManagerScript.BaseFlowIndicator.localPosition.x + WantedFlow * 170 / 360;
        float FlowLimitScaleX = (TotalMaxFlowSupported - WantedFlow) * 170 / 360;
        // A new tween starts only when the bar is off its value and the stored target differs; old
        // named tweens are stopped first so two never drive the same object.
        if (GUIManagerScript.LimitFlowIndicator.localPosition.x != FlowLimitPosX || GUIManagerScript.LimitFlowIndicator.localScale.x != FlowLimitScaleX)
        {
            if (FlowLimitPosXTarget != FlowLimitPosX || FlowLimitScaleXTarget != FlowLimitScaleX)
            {
                FlowLimitPosXTarget = FlowLimitPosX;
                FlowLimitScaleXTarget = FlowLimitScaleX;

                iTween.StopByName(GUIManagerScript.LimitFlowIndicator.gameObject, "MoveLimitIndicator");
                iTween.StopByName(GUIManagerScript.LimitFlowIndicator.gameObject, "ScaleLimitIndicator");

                iTween.MoveTo(GUIManagerScript.LimitFlowIndicator.gameObject, iTween.Hash("name", "MoveLimitIndicator", "x", FlowLimitPosX, "islocal", true, "time", 0.5f));
                iTween.ScaleTo(GUIManagerScript.LimitFlowIndicator.gameObject, iTween.Hash("name", "ScaleLimitIndicator","x", FlowLimitScaleX,"time",0.5f ));
            }
        }

        float FlowIndicatorPosX = GUIManagerScript.BaseFlowIndicator.localPosition.x + FinalFlow * 170 / 360;



        // Same guard for the flow marker, moved over 1.5 seconds.
        if (GUIManagerScript.FlowIndicator.localPosition.x != FlowIndicatorPosX && FlowIndicatorPosXTarget != FlowIndicatorPosX)
        {
            iTween.StopByName(GUIManagerScript.FlowIndicator.gameObject, "MoveFlowIndicator");

            FlowIndicatorPosXTarget = FlowIndicatorPosX;


            iTween.MoveTo(GUIManagerScript.FlowIndicator.gameObject, iTween.Hash("name", "MoveFlowIndicator", "x", FlowIndicatorPosX , "islocal", true,"time",1.5f));
        }





        FinalQualityLabel.text = FinalQuality.ToString() + "/";
        WantedQualityLabel.text = WantedQuality.ToString();
        WantedFlowLabel.text = WantedFlow.ToString();
        ProductedEconomyLabel.text = ProductedEconomy.ToString() + "/";
        WantedEconomyLabel.text = WantedEconomy.ToString();
        ProductedEnvironmentLabel.text = ProductedEnvironment.ToString() + "/";
        WantedEnvironmentLabel.text = WantedEnvironment.ToString();

        SocialScorelabel.text = SocialScore.ToString() + "%";
        EconomyScorelabel.text = EconomyScore.ToString() + "%";
        EnvironmentScorelabel.text = EnvironmentScore.ToString() + "%";


        // Each gauge is the produced-to-wanted ratio times 120, clamped to 0..120; economy 15 of
        // 30 gives 60.
        iTween.ScaleTo(JaugeEco.gameObject, iTween.Hash("x", Mathf.Clamp(ProductedEconomy / WantedEconomy * 120, 0, 120),"time",0.5f));
        iTween.ScaleTo(JaugeEnv.gameObject, iTween.Hash("x", Mathf.Clamp(ProductedEnvironment / WantedEnvironment * 120, 0, 120), "time", 0.5f));
        iTween.ScaleTo(JaugeQuality.gameObject, iTween.Hash("x", Mathf.Clamp(FinalQuality / WantedQuality * 120, 0, 120), "time", 0.5f));







        if (ScorePointsLabel != null)
        {
            ScorePointsLabel.text = ScorePoints.ToString();
        }

        ActionPointLabel.text = ActionPoint.ToString();
        // Threshold 60 gives scale 0.4; 100 hides the panel at scale 0.
        MinimumScoreToGrowPanel.transform.localScale = Vector3.one * ((100f - MinimumScoreToGrow) / 100f);


        // The label shows the table value for the floored level, formatted with group separators
        // and no decimals.
        PopulationLabel.text = (ValueBase.PopulationValues[Mathf.FloorToInt(population)]).ToString("N0");






    }

    public void StartCalculation()
    {

        // Uses the economy from the last calculation: 150 adds 2 points; a negative economy adds
        // none.
        ActionPoint += Mathf.Max( Mathf.RoundToInt(ProductedEconomy / 75f),0);


        StartLineManagerScript.GoForward(CurrentFlow, CurrentQuality);


    }

    public void StayUpdate()
    {
        // The management centre wins if both menu flags are set; the construction menu refreshes
        // independently.
        if (GestionCenterIsOpen)
        {
            GestionCenterGUIScript.StayUpdate();
        }
        else if (UpgradeMenuIsOpen)
        {
            UpgradeMenuGUIScript.StayUpdate();
        }

        if (ConstructionMenuIsOpen)
        {
            ConstructionMenuGUIScript.StayUpdate();
        }
    }

    public void ProductedEconomyCalcul(ref int eco)
    {
        // Overwrites the caller's variable with the sum over all cases of all lines; with no cases
        // it stays 0.
        eco = 0;
        foreach (LineManager L in LineManagerList)
        {
            foreach (Case C in L.CaseList)
            {
                eco = eco + C.TotalEconomy;
            }
        }
    }

    public void ProductedEnvironmentCalcul(ref int env)
    {
        env = 0;
        foreach (LineManager L in LineManagerList)
        {
            foreach (Case C in L.CaseList)
            {
                env = env + C.TotalEnvironment;
            }
        }
    }



    public void ProductionModification()
    {
        foreach (LineManager L in LineManagerList)
        {
            // Rebuilt from zero each call so line quality evolution does not stack across
            // calculations.
            L.EvolutionQuality = 0;
        }
        
        for (int i = 0; i < UpgradeProductionList.Length; i++)
        {
            if (UpgradeProductionList[i])
            {
                // Adjusts the totals in place; ScoreCalculation resets them just before, so each
                // upgrade applies once per calculation.
                ValueBase.UpgradeProductionList[i].ProductionModification(ref FinalFlow, ref ProductedEconomy, ref ProductedEnvironment,ref FinalQuality,ref TotalMaxFlowSupported);

                // Example: ProductedQuality 24 adds 3 to every line.
                int evolution = Mathf.RoundToInt(ValueBase.UpgradeProductionList[i].ProductedQuality / 8f);

                foreach (LineManager L in LineManagerList)
                {
                    L.EvolutionQuality += evolution;
                }
                
            }
        }

        // Clamps come only after all upgrades, so intermediate values may leave these ranges.
        FinalQuality = Mathf.Min(100, FinalQuality);
        FinalFlow = Mathf.Max(0, FinalFlow);

        TotalMaxFlowSupported = Mathf.Max(0, TotalMaxFlowSupported);
    }

    public float SupportedFlowBonusCalul()
    {
        // Example: base 150 with line bonuses 20 and 10 makes a limit of 180 in ScoreCalculation.
        float bonus = 0;
        foreach (LineManager L in LineManagerList)
        {
            bonus += L.WaterCaseScript.SupportedFlowBonus;
        }

        return bonus;
    }

    public void ScoreCalculation(float Flow,int Quality)
    {
        // Fresh values here let ProductionModification apply upgrades to this calculation only.
        FinalFlow = Flow;
        FinalQuality = Quality;

        ProductedEconomyCalcul(ref ProductedEconomy);
        ProductedEnvironmentCalcul(ref ProductedEnvironment);

        TotalMaxFlowSupported = MaxFlowSupported + SupportedFlowBonusCalul();

        float topHeight = 0;
        float bottomHeight = 0;

        //recaleage

        foreach (CityWaterManager C in CityWaterManagerlist)
        {
            // Uses the raw flow, before upgrades change FinalFlow and before the mesh pass reads
            // the first city plane.
            C.UpdateWaterLevel(FinalFlow);
        }

        for (int i = 0; i < LineManagerList.Length; i++)
        {
            if (i == 0)
            {
                CaseWaterManager bottomWater = LineManagerList[0].WaterCaseScript.GetComponent<CaseWaterManager>();
                CaseWaterManager topWater = LineManagerList[1].WaterCaseScript.GetComponent<CaseWaterManager>();

                bottomHeight = topWater.transform.position.y;

                bottomWater.SetVertexs2(bottomHeight);
            }
            else if (i == 1)
            {
                CaseWaterManager topLeft = LineManagerList[0].WaterCaseScript.GetComponent<CaseWaterManager>();
                CaseWaterManager top = LineManagerList[1].WaterCaseScript.GetComponent<CaseWaterManager>();
                CaseWaterManager topRight = LineManagerList[2].WaterCaseScript.GetComponent<CaseWaterManager>();

                bottomHeight = (top.WaterPlaneParent.transform.position.y + topRight.WaterPlaneParent.transform.position.y) / 2;

                top.SetVertexs2(bottomHeight);

            }
            else if (i > 1 && i < LineManagerList.Length - 1)
            {
                CaseWaterManager bottom = LineManagerList[i - 1].WaterCaseScript.GetComponent<CaseWaterManager>();
                CaseWaterManager bottomLeft = LineManagerList[i].WaterCaseScript.GetComponent<CaseWaterManager>();
                CaseWaterManager bottomRight = LineManagerList[i + 1].WaterCaseScript.GetComponent<CaseWaterManager>();

                // Carries the previous line's lower edge so consecutive meshes share a height.
                topHeight = bottomHeight;
                bottomHeight = (bottomLeft.WaterPlaneParent.transform.position.y + bottomRight.WaterPlaneParent.transform.position.y) / 2;
                bottomLeft.SetVertexs(topHeight, bottomHeight);
            }
            else
            {
                CaseWaterManager bottom = LineManagerList[i].WaterCaseScript.GetComponent<CaseWaterManager>();

                topHeight = bottomHeight;
                bottomHeight = (bottom.WaterPlaneParent.transform.position.y + CityWaterManagerlist[0].WaterPlane.transform.position.y) / 2;


                bottom.SetVertexs(topHeight, bottomHeight);
            }
        }



        //calcul des upgrades de production

        ProductionModification();

        // Example: quality 24 against 30 gives 80; negative ratios give 0, surpluses cap at 100.
        QualitySatisfaction = Mathf.Min(100, Mathf.RoundToInt(Mathf.Max(0, FinalQuality / WantedQuality) * 100));


        // Example: flow 30 against 40 gives 75. FloodProtection loses a point per unit above the
        // limit: 170 against 150 gives 80, anything at or under the limit 100.
        DryProtection = Mathf.Min(100,Mathf.Max(0,Mathf.RoundToInt(FinalFlow / WantedFlow * 100)));
        FloodProtection = Mathf.Min(100,Mathf.Max(0,Mathf.RoundToInt(100 - (FinalFlow - TotalMaxFlowSupported))));
        // Social takes the worse flow protection: quality 80, dry 70, flood 100 give (80 + 70) / 2
        // = 75.
        SocialScore = Mathf.RoundToInt((QualitySatisfaction + Mathf.Min(DryProtection, FloodProtection)) / 2f);


        // The divisor is held at 1 or more; 45 against 30 gives 150, capped at 100. There is no
        // lower clamp.
        EconomyScore = Mathf.Min(100,Mathf.RoundToInt(ProductedEconomy / Mathf.Max(1,WantedEconomy) * 100));
        EnvironmentScore = Mathf.Min(100, Mathf.RoundToInt(ProductedEnvironment / Mathf.Max(1,WantedEnvironment) * 100));

        BarycentreScript.eco = EconomyScore;
        BarycentreScript.env = EnvironmentScore;
        BarycentreScript.soc = SocialScore;


        // Order matters: points read the level after growth, and labels show the final state.
        PopulationAugmentation(EconomyScore, EnvironmentScore, SocialScore);

        ScorePointsUpdate(EconomyScore, EnvironmentScore, SocialScore);

        AccidentsCounter();

        UpdateResultLabels();

    }

    public void PopulationAugmentation(int ECO,int ENV ,int SOCIAL)
    {
        // Beyond the growth cap, outside the ending, the triangle colour is left unchanged.
        if ((population < OnlyEndGrowPopulation || isEnding))
        {

            // With CanGrow at 0 or below the triangle still shows good or perfect, but the
            // population stays.
            if (ENV >= MinimumScoreToGrow && ECO >= MinimumScoreToGrow && SOCIAL >= MinimumScoreToGrow)
            {
                if (CanGrow > 0)
                {
                    // Fractional progress builds over calculations until the floor rises.
                    population += ValueBase.PopulationAugmentationValues[Mathf.FloorToInt(population)];
                }
                if (ENV == 100 && ECO == 100 && SOCIAL == 100)
                {
                    TrianglePoint.color = Perfect;
                }
                else
                {
                    TrianglePoint.color = Good;
                }
            }
            else
            {
                TrianglePoint.color = Bad;
                // A failed score discards progress toward the next level but never drops one.
                population = Mathf.FloorToInt(population);
            }

        }

        // Runs even when growth is not considered, keeping needs and the step counter current.
        UpdatePopulationStats();
    }

    public void SetGrowPossibility(int i)
    {
        CanGrow = i;
    }

    public void ScorePointsUpdate(int eco,int env, int social)
    {
        int sum = eco + env + social;
        // diff is twice the spread between highest and lowest score. Example: 80, 60, 70 give sum
        // 210, diff 40, so 1.7 times the level's bonus; a spread of half the sum or more earns 0.
        int diff = Mathf.Abs(eco - social) + Mathf.Abs(eco - env) + Mathf.Abs(env - social);

        ScorePoints += Mathf.RoundToInt(Mathf.Max(0,(sum - diff)) / 100f * ValueBase.PopulationBonusPoints[Mathf.FloorToInt(population)]);
    }




    //GENERAL

    public bool IsEquilibrated(int accepted)
    {
        // Strict test: with accepted 10, scores 70, 75, 79 pass, but any pair 10 apart fails.
        return (Mathf.Abs(SocialScore - EnvironmentScore) < accepted && Mathf.Abs(SocialScore - EconomyScore) < accepted && Mathf.Abs(EconomyScore - EnvironmentScore) < accepted);
    }




    //GESTION DES UPGRADES



    public static void FillFalse(ref bool[] table)
    {
        for (int k = 0; k < table.Length; k++)
        {
            table[k] = false;
        }
    }


    public void UpgradePopulationStats(int i,int price)
    {
        // Charges the price unconditionally; buying the same index again charges again. Flags take
        // effect at the next reload and calculation.
        ActionPoint -= price;
        UpgradePopulationStatsList[i] = true;
    }

    public void UpgradeProduction(int i,int price)
    {
        ActionPoint -= price;
        UpgradeProductionList[i] = true;
        LearningManagerScript.BuildEvolutionGenerale(i);
    }

    public void AccidentsCounter()
    {
        // Threats open and close against MaxFlowSupported and the raw table need, while the event
        // checks use FinalFlow against the totals after bonuses and upgrades.
        float CurrentWantedFlow = ValueBase.PopulationWantedFlow[Mathf.FloorToInt(population)];

        // Only one threat is open at a time; a threat opens on the step flow crosses into danger,
        // records its event at most once, and closes when flow crosses back.
        if (!InondationThreat && !WaterLackThreat)
        {
            if (PreviousFlow <= MaxFlowSupported && CurrentFlow > MaxFlowSupported)
            {
                StartingInondation();
            }

            if (PreviousFlow >= CurrentWantedFlow && CurrentFlow < CurrentWantedFlow)
            {
                StartingWaterLack();
            }
        }
        else if (InondationThreat)
        {
            if (!Inondation)
            {
                InondationUpdate();
            }
            if (PreviousFlow > MaxFlowSupported && CurrentFlow <= MaxFlowSupported)
            {
                EndingInondation();
            }
        }

        else if (WaterLackThreat)
        {
            if (!WaterLack)
            {
                WaterLackUpdate();
            }
            if (PreviousFlow < CurrentWantedFlow && CurrentFlow >= CurrentWantedFlow)
            {
                EndingWaterLack();
            }
        }
    }

    public void StartingInondation()
    {
        InondationThreat = true;
    }

    public void EndingInondation()
    {
        // A threat closing with no recorded flood counts as avoided.
        if (!Inondation)
        {
            AvoidInondation++;
        }
        InondationThreat = false;
        Inondation = false;
    }

    public void InondationUpdate()
    {
        if (FinalFlow > TotalMaxFlowSupported && ! Inondation)
        {
            Inondation = true;
            SubitInondation++;
        }
    }

    public void StartingWaterLack()
    {
        WaterLackThreat = true;
    }

    public void EndingWaterLack()
    {
        if (!WaterLack)
        {
            AvoidWaterLack++;
        }
        WaterLackThreat = false;
        WaterLack = false;
    }

    public void WaterLackUpdate()
    {
        if (FinalFlow < WantedFlow && !WaterLack)
        {
            WaterLack = true;
            SubitWaterLack++;
        }
    }




    //COUNTERS

    public float MyCount(int updateRank)
    {
        // Every MyCount returns a whole count as float; this one counts cases of the given rank.
        int count = 0;
        foreach (LineManager L in LineManagerList)
        {
            foreach (Case C in L.CaseList)
            {
                if (C.UpdateRank == updateRank)
                {
                    count++;
                }
            }
        }
        return count;
    }

    public float MyCount(int i,string type)
    {
        int count = 0;
        // Gives 1 for a picked flag and 0 otherwise, including for any other type string.
        if (type == "production")
        {
            if (UpgradeProductionList[i])
            {
                count++;
            }
        }
        else if (type == "besoin")
        {
            if (UpgradePopulationStatsList[i])
            {
                count++;
            }
        }
        return count;
    }


    public float MyCount(Case.TypeCase type)
    {
        int count = 0;
        foreach (LineManager L in LineManagerList)
        {
            foreach (Case C in L.CaseList)
            {
                if (C.montype == type)
                {
                    count++;
                }
            }
        }
        return count;
    }

    public float MyCount(Case.TypeCase type, string s)
    {
        int count = 0;
        foreach (LineManager L in LineManagerList)
        {
            foreach (Case C in L.CaseList)
            {
                // The break stops a case with several picked upgrades from counting twice; strings
                // other than "up" give 0.
                if (C.montype == type && s == "up")
                {
                    foreach (bool b in C.upgradeList)
                    {
                        if (b)
                        {
                            count++;
                            break;
                        }
                    }
                }
            }
        }
        return count;
    }

    public float MyCount(string upgradeName, bool wantedValue)
    {
        int count = 0;
        foreach (LineManager L in LineManagerList)
        {
            foreach (Case C in L.CaseList)
            {
                // Counts every slot whose catalogue name matches and whose flag equals
                // wantedValue, so false counts unpicked slots and a case can count more than once.
                CaseStatistics CaseStat = ValueBase.CaseStatisticsList[C.UpdateRank];
                for (int i = 0; i < CaseStat.AvailableUpgrade.Length; i++)
                {
                    if (CaseStat.AvailableUpgrade[i].UpgradeName == upgradeName && C.upgradeList[i] == wantedValue)
                    {
                        count++;
                    }
                }
            }
        }
        return count;
    }

    public float MyCount(int updateRank, int indexUpgrade, bool wantedValue)
    {
        int count = 0;
        foreach (LineManager L in LineManagerList)
        {
            foreach (Case C in L.CaseList)
            {
                // The index is read only for cases of the given rank, so it must fit their upgrade
                // lists.
                if (C.UpdateRank == updateRank && C.upgradeList[indexUpgrade] == wantedValue)
                {
                    count++;
                }
            }
        }
        return count;
    }










    //For Learning



    public bool TimeOver()
    {
        // True only when the GUI time is exactly 0.
        return GUIManagerScript.CurrentTime == 0;
    }

    public void SetVariationTime(float f)
    {
        foreach (LineManager L in LineManagerList)
        {
            L.SetVariation(f);
        }
    }

    public void SetCase(int line, int pos, int updateRank, int[] upgradeList)
    {
        // Neither line nor pos is range-checked here.
        LineManager L = LineManagerList[line];
        L.ChangeCaseFree(pos, updateRank, upgradeList);
    }

    public void SetUpgrade(int line, int pos, int[] upgradeList)
    {
        LineManager L = LineManagerList[line];
        L.CaseList[pos].UpgradeCaseFree(upgradeList);
    }


}
