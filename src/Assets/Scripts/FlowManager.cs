/*
 * Drives the simulation clock as a chain of timed coroutine ticks that move TotalManager's shared
 * CurrentFlow toward a per-phase target. Init fills the paired arrays PhaseFlow (target flow) and
 * StepNumber (steps to hold it) from the scene index. InitAndGo waits for Init and then starts
 * FlowCycle. Each FlowCycle tick ramps the flow by at most 20, counts hold steps once the target
 * is reached, advances the phase, asks TotalManager to recalculate, waits TimeStep seconds and
 * restarts itself until StepLimit. Finir stops that loop and, in spectator mode, runs the faster
 * FlowCycleEnd variant before bonus points are awarded.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FlowManager : MonoBehaviour
{
    public TotalManager TotalManagerScript;

    //Current index of the phase
    public int CurrentPhase;

    //Index of the current Step (Timer)
    public int CurrentStep;

    //Current index of the step number depending on the phase
    public int CurrentStepNumber;

    //Phases change depending on this number
    public int[] StepNumber;

    //List of flow depending on the phase
    public int[] PhaseFlow;

    //After this, the simulation automatically ends
    public int StepLimit;

    //Total of steps
    public int totalCurrentStep;

    //Is Step limit ignored ?
    public bool IgnoreStepLimit;

    //Time between each step
    private float TimeStep = 2f;

    /// <summary>
    /// Finir rescales this in proportion to TimeStep and passes it to TotalManager, so it keeps its
    /// ratio to the tick length.
    /// </summary>
    public float VariationTime = 1f;

    public UIImageButton2 SpeedTimeButton;

    public float GetTimeStep()
    {
        return TimeStep;
    }

    /// <summary>
    /// Scene 9 builds a random schedule and scenes 1 to 7 use fixed ones. Any other index leaves
    /// the arrays as set in the Inspector. Every listed branch starts the flow at 100.
    /// </summary>
    public IEnumerator Init()
    {
        if (TotalManagerScript.ObjectifsMenuGUIScript.MySceneIndex == 9)
        {
            List<int> tempStepNumber = new List<int>();
            List<int> tempPhaseFlow = new List<int>();
            tempStepNumber.Add(12);
            tempPhaseFlow.Add(100);
            int steps = 12;
            int currentFlow = 100;
            // Each new target is 40 to 340 in steps of 20, because the integer Random.Range
            // excludes 18. The estimate adds the ramp ticks needed to reach the target, |new -
            // old| / 20, plus the hold length. Phases are added until the estimate reaches 1.25 ×
            // StepLimit. Example: going from 100 to 240 costs 7 ramp ticks.
            while (steps < StepLimit * 1.25)
            {
                int tempFlow = Random.Range(2, 18) * 20;
                steps += Mathf.Abs(tempFlow - currentFlow) / 20;
                currentFlow = tempFlow;
                tempPhaseFlow.Add(currentFlow);
                int tempSteps;
                // High targets are held briefly and low ones longest. Above 180 gives 9 to 17
                // steps, below 80 gives 30 to 59, and anything else gives 18 to 44.
                if (currentFlow > 180)
                {
                    tempSteps = Random.Range(9, 18);
                }
                else if (currentFlow < 80)
                {
                    tempSteps = Random.Range(30, 60);
                }
                else
                {
                    tempSteps = Random.Range(18, 45);
                }
                tempStepNumber.Add(tempSteps);
                steps += tempSteps;
            }
            StepNumber = tempStepNumber.ToArray();
            PhaseFlow = tempPhaseFlow.ToArray();
            TotalManagerScript.CurrentFlow = 100f;
        }

        else if (TotalManagerScript.ObjectifsMenuGUIScript.MySceneIndex == 1)
        {
            StepNumber = new int[] { 30 };
            PhaseFlow = new int[] { 100 };
            TotalManagerScript.CurrentFlow = 100f;
        }

        else if (TotalManagerScript.ObjectifsMenuGUIScript.MySceneIndex == 2)
        {
            StepNumber = new int[] { 30 };
            PhaseFlow = new int[] { 100 };
            TotalManagerScript.CurrentFlow = 100f;
        }

        else if (TotalManagerScript.ObjectifsMenuGUIScript.MySceneIndex == 3)
        {
            // The arrays pair by index: flow 100 held for 60 steps, 185 for 10, 100 for 30, then
            // 50 for 60, after which the schedule wraps to the first phase.
            StepNumber = new int[] { 60, 10, 30, 60 };
            PhaseFlow = new int[] { 100, 185, 100, 50 };
            TotalManagerScript.CurrentFlow = 100f;
        }

        else if (TotalManagerScript.ObjectifsMenuGUIScript.MySceneIndex == 4)
        {
            StepNumber = new int[] { 60, 30 };
            PhaseFlow = new int[] { 100, 10 };
            TotalManagerScript.CurrentFlow = 100f;
        } 

        else if (TotalManagerScript.ObjectifsMenuGUIScript.MySceneIndex == 5)
        {
            StepNumber = new int[] { 60, 10 };
            PhaseFlow = new int[] { 100, 195 };
            TotalManagerScript.CurrentFlow = 100f;
        } 

        else if (TotalManagerScript.ObjectifsMenuGUIScript.MySceneIndex == 6)
        {
            StepNumber = new int[] { 30, 10, 30, 30 };
            PhaseFlow = new int[] { 100, 250, 100, 10,};
            TotalManagerScript.CurrentFlow = 100f;
        }

        else if(TotalManagerScript.ObjectifsMenuGUIScript.MySceneIndex == 7)
        {
            StepNumber = new int[] { 30,10,30,30 };
            PhaseFlow = new int[] { 100,250, 100, 10};
            TotalManagerScript.CurrentFlow = 100f;
        }
        yield return null;
    }

    public void GoToFlow()
    {
    }

    /// <summary>
    /// Cancels the pending wait and runs a tick at once instead of after TimeStep. The rollover
    /// check is the same one FlowCycle performs.
    /// </summary>
    public void NextStep()
    {
        StopCoroutine("FlowCycle");
        if (CurrentStep >= StepNumber[CurrentStepNumber])
        {
            CurrentStep = 0;
            // Phase and step-count indices advance together and wrap with modulo, so an exhausted
            // schedule repeats from its start.
            CurrentPhase = ((CurrentPhase + 1) % PhaseFlow.Length);
            CurrentStepNumber = ((CurrentStepNumber + 1) % StepNumber.Length);
        }
        StartCoroutine("FlowCycle");
    }

    public void StartFlowCycle()
    {
        StartCoroutine("InitAndGo");
    }

    /// <summary>
    /// Yielding on Init ensures PhaseFlow and StepNumber exist before the first tick indexes them.
    /// Coroutines are started by name so that StopCoroutine with the same name can cancel them.
    /// </summary>
    public IEnumerator InitAndGo()
    {
        yield return StartCoroutine("Init");
        StartCoroutine("FlowCycle");
    }


    /// <summary>
    /// Stop cancels only FlowCycle. Outside spectator mode the run ends straight away with bonus
    /// points.
    /// </summary>
    public void Finir()
    {
        Debug.Log("FINIR");
        Stop();
        if (TotalManagerScript.SpectateurMode)
        {
            // Example: with TimeStep 2 and VariationTime 1, ticks become 0.05 s and VariationTime
            // becomes 1 × 0.05 / 2 = 0.025, a 40× speed-up that keeps the ratio. StepLimit doubles
            // because it is the bound FlowCycleEnd checks.
            float oldTimeStep = TimeStep;
            TimeStep = 0.05f;
            VariationTime = VariationTime * TimeStep / oldTimeStep;
            TotalManagerScript.SetVariationTime(VariationTime);
            StepLimit *= 2;
            StartCoroutine("FlowCycleEnd");
        }
        else
        {

            TotalManagerScript.BonusPoints();
        }

    }

    /// <summary>
    /// Toggles between normal speed and 10×. Any scale other than 1, including 0 while a menu
    /// pauses, switches to 1.
    /// </summary>
    public void SpeedTime()
    {
        if (Time.timeScale == 1f)
        {
            Time.timeScale = 10;
            SpeedTimeButton.ActivateButton(true);
        }
        else
        {
            Time.timeScale = 1f;
            SpeedTimeButton.ActivateButton(false);

        }
    }

    /// <summary>
    /// The same ramp-and-hold tick as FlowCycle, but it leaves PreviousFlow and totalCurrentStep
    /// untouched and compares TotalManager's currentStep with StepLimit. At the limit it stops
    /// every coroutine on this component and awards bonus points.
    /// </summary>
    public IEnumerator FlowCycleEnd()
    {
        if (TotalManagerScript.CurrentFlow > PhaseFlow[CurrentPhase])
        {
            TotalManagerScript.CurrentFlow = Mathf.Clamp(TotalManagerScript.CurrentFlow - 20, PhaseFlow[CurrentPhase], TotalManagerScript.CurrentFlow);
        }
        else if (TotalManagerScript.CurrentFlow < PhaseFlow[CurrentPhase])
        {
            TotalManagerScript.CurrentFlow = Mathf.Clamp(TotalManagerScript.CurrentFlow + 20, TotalManagerScript.CurrentFlow,
            PhaseFlow[CurrentPhase]);
        }
        else
        {
            CurrentStep++;
        }
        if (CurrentStep >= StepNumber[CurrentStepNumber])
        {
            CurrentStep = 0;
            CurrentPhase = ((CurrentPhase + 1) % PhaseFlow.Length);
            CurrentStepNumber = ((CurrentStepNumber + 1) % StepNumber.Length);
        }
        TotalManagerScript.StartCalculation();
        yield return new WaitForSeconds(TimeStep);
        if (TotalManagerScript.currentStep < StepLimit)
        {
            StartCoroutine("FlowCycleEnd");
        }
        else
        {
            Debug.Log("STOP ALL");
            StopAllCoroutines();
            TotalManagerScript.BonusPoints();
        }
    }

    /// <summary>
    /// One tick of the main loop. CurrentStep counts only ticks spent at the target, so ramp ticks
    /// do not shorten a phase's hold. totalCurrentStep counts every tick and is what StepLimit
    /// bounds.
    /// </summary>
    public IEnumerator FlowCycle()
    {
        TotalManagerScript.PreviousFlow = TotalManagerScript.CurrentFlow;
        // The flow moves at most 20 toward the target and is clamped so it never overshoots. From
        // 100 toward 185 it goes 120, 140, 160, 180, then 185.
        if (TotalManagerScript.CurrentFlow > PhaseFlow[CurrentPhase])
        {
            TotalManagerScript.CurrentFlow = Mathf.Clamp(TotalManagerScript.CurrentFlow - 20, PhaseFlow[CurrentPhase], TotalManagerScript.CurrentFlow);
        }
        else if (TotalManagerScript.CurrentFlow < PhaseFlow[CurrentPhase])
        {
            TotalManagerScript.CurrentFlow = Mathf.Clamp(TotalManagerScript.CurrentFlow + 20, TotalManagerScript.CurrentFlow,
            PhaseFlow[CurrentPhase]);
        }
        else
        {
            CurrentStep++;
        }

        totalCurrentStep++;

        if (CurrentStep >= StepNumber[CurrentStepNumber])
        {
            CurrentStep = 0;
            CurrentPhase = ((CurrentPhase + 1) % PhaseFlow.Length);
            CurrentStepNumber = ((CurrentStepNumber + 1) % StepNumber.Length);
        }
        // Recalculation runs after the flow and phase update, so it sees this tick's values.
        TotalManagerScript.StartCalculation();
        yield return new WaitForSeconds(TimeStep);
        // IgnoreStepLimit keeps the loop running indefinitely. Otherwise the loop ends at the
        // limit; only scene 9 triggers game over, and other scenes simply stop ticking.
        if (totalCurrentStep < StepLimit || IgnoreStepLimit)
        {
            StartCoroutine("FlowCycle");
        }
        else if (TotalManagerScript.GUIManagerScript.ObjectifsMenuGUIScript.MySceneIndex == 9)
        {
            Debug.Log("GAMEOVER");
            TotalManagerScript.GameOver();
        }
    }

    /// <summary>
    /// Cancels only the FlowCycle loop; a running FlowCycleEnd keeps going.
    /// </summary>
    public void Stop()
    {
        StopCoroutine("FlowCycle");
    }

}
