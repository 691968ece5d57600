/*
 * Records which river actions, explanation panels and general evolutions the player completed,
 * then turns them into end-of-game bonus points. The Build* and ReadExplication methods set flags
 * during play; for example, LineManager calls BuildZH when it places case type 7 or 8. Ended
 * records the remaining time steps. BonusScore then adds fixed bonuses onto
 * TotalManager.ScorePoints, tallies points and counts per category, and asks ScoreManager and
 * TotalManager to show the result. Ended must run before BonusScore, or the end bonus and time
 * bonus are skipped.
 */
using UnityEngine;

public class LearningManager : MonoBehaviour {
	public TotalManager TotalManagerScript;
	public ScoreManager ScoreManagerScript;

	public bool GameEnded;
	/// <summary>
	/// Set by Ended to the remaining steps times 1000.
	/// </summary>
	public int TimeLeftBonus;
	public int LeftStep;

	public bool PondsBuilt;
	public bool FloodPlainBuilt;
	public bool ProtectedZoneBuilt;
	public bool MeanderBuilt;
	public bool ZHValorisationBuilt;
	public bool ImpactsReductionBuilt;
	public bool HydroElectricityBuilt;
	public bool AmenagedRiverBuilt;
	public bool BioAgricultureBuilt;
	public bool BufferStripsBuilt;
	public bool IntensiveAgricultureBuilt;

	public bool FirstReadedExplication;
	/// <summary>
	/// Its length is not set here; ReadExplication writes by index, so an index at or past the
	/// length throws. Each true entry is worth ExplicationBonus.
	/// </summary>
	public bool[] Explication;

	private int BonusEnded = 10000;

	/// <summary>
	/// Ponds and flood plain both use this value, and each one is counted as a separate feature.
	/// </summary>
	private int ZHBuiltBonus = 1000;
	private int ProtectedZoneBuiltBonus = 1000;
	private int MeanderBuiltBonus = 1000;
	private int ZHValorisationBuiltBonus = 1000;
	private int ImpactsReductionBuiltBonus = 1000;
	private int HydroElectricityBuiltBonus = 1000;
	private int AmenagedRiverBuiltBonus = 1000;
	private int BioAgricultureBuiltBonus = 1000;
	private int BufferStripsBuiltBonus = 1000;
	private int IntensiveAgricultureBuiltBonus = 1000;

	/// <summary>
	/// Holds the four general evolutions, indices 0 to 3, set by BuildEvolutionGenerale. Each entry
	/// adds 1 to TotalFonctionnalite whether it is built or not.
	/// </summary>
	private bool[] EvolutionsBoolList = new bool[4];
	private int EvolutionBuiltBonus = 1000;

	public int ExplicationsPoints;
	public int completedExplication;
	private int ExplicationBonus = 1000;

	public int FonctionnalitePoints;
	/// <summary>
	/// These counters accumulate with +=, so each call to BonusScore adds 15 to
	/// TotalFonctionnalite: 11 feature flags plus 4 evolutions.
	/// </summary>
	public int UsedFonctionnalite;
	public int TotalFonctionnalite;

	public int GameScore;
	public int FinalScore;

	public string LeftTime=string.Empty;
	public float RealTimeStep = 1f;

	public int GetBonusEnded(){
		return BonusEnded;
	}

	public void BonusScore(){
		// Snapshot of the score before any bonus is added.
		GameScore = TotalManagerScript.ScorePoints;
		if(GameEnded)
		{
			// Example: after Ended(3), this adds 10000 and then 3000.
			TotalManagerScript.ScorePoints += BonusEnded;
			TotalManagerScript.ScorePoints += TimeLeftBonus;

		}

		//DEBUT BONUS DES FOCNTionalités


		//Zone Humides Revalorisés
		if(ZHValorisationBuilt)
		{
			TotalManagerScript.ScorePoints += ZHValorisationBuiltBonus;
			FonctionnalitePoints += ZHValorisationBuiltBonus;
			UsedFonctionnalite +=1;
		}
		TotalFonctionnalite += 1;


		//Meandre
		if(MeanderBuilt)
		{
			TotalManagerScript.ScorePoints += MeanderBuiltBonus;
			FonctionnalitePoints += MeanderBuiltBonus;
			UsedFonctionnalite +=1;
		}
		TotalFonctionnalite += 1;



		//Explication
		foreach(bool b in Explication){
			if(b)
			{    
				TotalManagerScript.ScorePoints += ExplicationBonus;
				ExplicationsPoints += ExplicationBonus;
				completedExplication +=1;
			}
		}



		//ProtectedZone
		if(ProtectedZoneBuilt){
			TotalManagerScript.ScorePoints += ProtectedZoneBuiltBonus;
			FonctionnalitePoints += ProtectedZoneBuiltBonus;
			UsedFonctionnalite +=1;
		}
		TotalFonctionnalite += 1;

		
		//FloodPlainBuilt
		if(FloodPlainBuilt){
			// The flood plain is rewarded with the shared wetland bonus.
			TotalManagerScript.ScorePoints += ZHBuiltBonus;
			FonctionnalitePoints += ZHBuiltBonus;
			UsedFonctionnalite +=1;
		}
		TotalFonctionnalite += 1;

		
		//PondsBuilt
		if(PondsBuilt){
			TotalManagerScript.ScorePoints += ZHBuiltBonus;
			FonctionnalitePoints += ZHBuiltBonus;
			UsedFonctionnalite +=1;
		}
		TotalFonctionnalite += 1;


		//ImpactsReduction
		if(ImpactsReductionBuilt){
			TotalManagerScript.ScorePoints += ImpactsReductionBuiltBonus;
			FonctionnalitePoints += ImpactsReductionBuiltBonus;
			UsedFonctionnalite +=1;
		}
		TotalFonctionnalite += 1;


		//Rivière Amenagée
		if(AmenagedRiverBuilt){
			TotalManagerScript.ScorePoints += AmenagedRiverBuiltBonus;
			FonctionnalitePoints += AmenagedRiverBuiltBonus;
			UsedFonctionnalite +=1;
		}
		TotalFonctionnalite += 1;


		//HydroElectricity
		if(HydroElectricityBuilt){
			TotalManagerScript.ScorePoints += HydroElectricityBuiltBonus;
			FonctionnalitePoints += HydroElectricityBuiltBonus;
			UsedFonctionnalite +=1;
		}
		TotalFonctionnalite += 1;



		//IntensiveAgriculture
		if(IntensiveAgricultureBuilt){
			// Intensive agriculture earns the same bonus as the other features.
			TotalManagerScript.ScorePoints += IntensiveAgricultureBuiltBonus;
			FonctionnalitePoints += IntensiveAgricultureBuiltBonus;
			UsedFonctionnalite +=1;
		}
		TotalFonctionnalite += 1;



		//Bio Ariculture
		if(BioAgricultureBuilt){
			TotalManagerScript.ScorePoints += BioAgricultureBuiltBonus;	
			FonctionnalitePoints += BioAgricultureBuiltBonus;
			UsedFonctionnalite +=1;
		}
		TotalFonctionnalite += 1;


		//Bandes tampons
		if(BufferStripsBuilt){
			TotalManagerScript.ScorePoints += BufferStripsBuiltBonus;
			FonctionnalitePoints += BufferStripsBuiltBonus;
			UsedFonctionnalite +=1;			
		}
		TotalFonctionnalite += 1;


		//Evolutions Activés

		foreach(bool b in EvolutionsBoolList)
		{
			if(b)
			{
				TotalManagerScript.ScorePoints += EvolutionBuiltBonus;
				FonctionnalitePoints += EvolutionBuiltBonus;
				UsedFonctionnalite +=1;
			}
			
			TotalFonctionnalite += 1;
		}

		Debug.Log("FIN DE PARTIE. SCORE FINAL :"+TotalManagerScript.ScorePoints);
		// Example: a finished game with 2 steps left, 3 features built and no explanations ends at
		// the base score plus 10000 + 2000 + 3000.
		FinalScore = TotalManagerScript.ScorePoints;

		// Passes GameEnded so the score screen can tell a finished game from an unfinished one.
		ScoreManagerScript.ShowScore(GameEnded);
		TotalManagerScript.UpdateResultLabels();
	}


	public void Ended(int i)
	{	
		GameEnded = true;
		// Example: Ended(4) gives a TimeLeftBonus of 4000 and LeftStep 4.
		TimeLeftBonus = i*1000;
		LeftStep = i;
		// Turns the remaining steps into a display string by multiplying by RealTimeStep.
		LeftTime=GUIManager.TimeFormatter(LeftStep*RealTimeStep);
		Debug.Log("TIME POINTS = "+i);
	}

	/// <summary>
	/// Only 7 (ponds) and 8 (flood plain) are recognised; any other value changes nothing.
	/// </summary>
	public void BuildZH(int i)
	{
		if(i == 7){
			if(!PondsBuilt)
			{
				PondsBuilt = true;
			}
		}

		if(i == 8){
			if(!FloodPlainBuilt)
			{
				FloodPlainBuilt = true;
			}
		}

	}

	public void BuildEvolutionGenerale(int i)
	{
		// Valid indices are 0 to 3, matching the array size. Setting the same index twice has no
		// further effect.
		EvolutionsBoolList[i] = true;
	}
	
	
	/// <summary>
	/// Like the other Build* methods, this sets its flag once; later calls leave the flag true.
	/// </summary>
	public void BuildValorisation()
	{
		if(!ZHValorisationBuilt)
		{
			ZHValorisationBuilt = true;
		}
	}
	
	public void BuildMeander()
	{
		if(!MeanderBuilt)
		{
			MeanderBuilt = true;
		}
	}


	public void ReadExplication(int i)
	{
		if(!FirstReadedExplication)
		{
			FirstReadedExplication=true;
		}
		
		// Reading the same explanation again still scores it only once, because BonusScore counts
		// true entries.
		Explication[i]=true;
		
		
	}
	
	public void BuildProtectedZone()
	{
		if(!ProtectedZoneBuilt)
		{
			ProtectedZoneBuilt = true;
		}
	}

	public void BuildAmenagedRiver()
	{
		if(!AmenagedRiverBuilt)
		{
			AmenagedRiverBuilt = true;
		}
	}
	
	public void BuildHydroElectricity()
	{
		if(!HydroElectricityBuilt)
		{
			HydroElectricityBuilt = true;
		}
		
	}

	public void BuildImpactsReductions()
	{	
		if(!ImpactsReductionBuilt)
		{
			ImpactsReductionBuilt = true;
		}
	}
	
	public void BuildBioAgriculture()
	{	
		if(!BioAgricultureBuilt)
		{
			BioAgricultureBuilt = true;
		}
	}
	
	public void BuildBufferStrips()
	{	
		if(!BufferStripsBuilt)
		{
			BufferStripsBuilt = true;
		}
		
	}

	public void BuildIntensiveAgriculture()
	{	
		if(!IntensiveAgricultureBuilt)
		{
			IntensiveAgricultureBuilt  = true;
		}
		
	}




}
