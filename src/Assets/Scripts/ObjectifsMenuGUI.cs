/*
 * Runs a level's mission. On Awake it reads the chosen level from PlayerPrefs, fills ObjectifList
 * and the briefing for that level, and creates two index-aligned columns of objective panels: the
 * in-game list and the end-screen list. Start then sets up the level's starting board after a
 * short delay, and calls UpdateObjectifs every updateTime seconds. UpdateObjectifs checks each
 * objective against TotalManagerScript values, marks the paired panels, and opens the win or fail
 * end menu. Level 9 is an endless growth mode that ends through the flow or total manager instead.
 * When InGame is false, MenuInstantiateObjectifs fills existing panels for a menu preview.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// BriefingLabel, BaseObjectifPannel and both panel containers are used during Awake, so they must
/// be assigned before the scene starts.
/// </summary>
public class ObjectifsMenuGUI : MonoBehaviour
{

	/// <summary>
	/// InitializeMission replaces this array for levels 1 to 7 and 9. Both panel arrays and every
	/// fixed index in UpdateObjectifs follow its order.
	/// </summary>
	public Objectif[] ObjectifList;
	
	/// <summary>
	/// InstantiateObjectifs rebuilds this with one in-game panel per objective, in ObjectifList
	/// order. MenuInstantiateObjectifs instead reuses whatever panels are assigned here.
	/// </summary>
	public ObjectifManager[] ObjectifManagerList;
/// <summary>
/// End-screen counterpart, built in the same loop so that index i matches ObjectifManagerList[i].
/// CompleteObjectif and FailObjectif update both arrays.
/// </summary>
public ObjectifManager[] EndObjectifManagerList;
	

	public GUIManager GUIManagerScript;
	
	/// <summary>
	/// Selects the branch in SetTerrain, InitializeMission and UpdateObjectifs, and indexes the two
	/// end-message arrays, which have nine entries (indices 0 to 8). Level 9 never reads those
	/// arrays.
	/// </summary>
	public int MySceneIndex;
	
	public TotalManager TotalManagerScript;

public GameObject EndMenu;

	public GameObject ObjectifsMenu;


	public GameObject FailPannel;
	public GameObject WinPannel;


	public UILabel EndMessageLabel;
public UILabel BriefingLabel;

	/// <summary>
	/// Local position of the first panel in both containers. Each later panel sits BetweenSpace
	/// lower.
	/// </summary>
	private Vector3 FirstLocalPosition=new Vector3(0,0,0);

	/// <summary>
	/// Vertical step between panels. With three objectives and no tips, the panels land at y 0, -90
	/// and -180.
	/// </summary>
	private float BetweenSpace =-90;

	public GameObject BaseObjectifPannel;
	public Transform ObjectifPanelContainer;
	public Transform EndObjectifPanelContainer;
	

	public GameObject ScorePanel;


	/// <summary>
	/// Time.time when SocialScore last rose above 90. A value of 0 means the chrono is not running.
	/// </summary>
	private float SocialScoreChronoStart;
	private float SocialScoreChrono;

	/// <summary>
	/// Time.time when the board last became balanced. A value of 0 means not running.
	/// </summary>
	private float EquilibreChronoStart;
	private float EquilibreChrono;


	/// <summary>
	/// Seconds between UpdateObjectifs calls. WaitForSeconds uses scaled time, so polling stalls
	/// while Time.timeScale is 0.
	/// </summary>
	private float updateTime=0.5f;

	/// <summary>
	/// Gap passed to TotalManagerScript.IsEquilibrated by TestEquilibreMission6.
	/// </summary>
	private int EquilibreGapAccepted=15;
/// <summary>
/// Win message, indexed by MySceneIndex.
/// </summary>
string[] FelicitationsTextList= new string[] {
"Bravo vous avez su relever ce défi !",
"Bravo vous avez su relever ce défi !",
"Bravo vous avez su relever ce défi !",
"Bravo vous avez su relever ce défi !",
"Bravo vous avez su relever ce défi !",
"Bravo vous avez su relever ce défi !",
"Bravo vous avez su relever ce défi !",
"Bravo vous avez su relever ce défi !",
"Bravo vous avez su relever ce défi !"};

	/// <summary>
	/// Fail message, indexed by MySceneIndex in the same way.
	/// </summary>
	string[] ConseilTextList= new string[] {
"Vous n'avez pas réussi à atteindre les objectifs. Lire les conseils de missions vous aidera peut-être.",
"Vous n'avez pas réussi à atteindre les objectifs. Lire les conseils de missions vous aidera peut-être.",
"Vous n'avez pas réussi à atteindre les objectifs. Lire les conseils de missions vous aidera peut-être.",
"Vous n'avez pas réussi à atteindre les objectifs. Lire les conseils de missions vous aidera peut-être.",
"Vous n'avez pas réussi à atteindre les objectifs. Lire les conseils de missions vous aidera peut-être.",
"Vous n'avez pas réussi à atteindre les objectifs. Lire les conseils de missions vous aidera peut-être.",
"Vous n'avez pas réussi à atteindre les objectifs. Lire les conseils de missions vous aidera peut-être.",
"Vous n'avez pas réussi à atteindre les objectifs. Lire les conseils de missions vous aidera peut-être.",
"Vous n'avez pas réussi à atteindre les objectifs. Lire les conseils de missions vous aidera peut-être."};

	/// <summary>
	/// Briefings for levels 1 to 7, each at the level number minus one. Level 9 sets its own text
	/// instead.
	/// </summary>
	string[] BriefingTextList= new string[] {
		"La ville est entourée de forêts. Le cadre de vie est donc agréable mais peu favorable au développement économique de la ville. Dynamisez l'économie de votre territoire en construisant des cases d'activité avec vos points d'action.",
		"La ville bénéficie d'un développement économique important. Mais ces activités polluent fortement l'eau et l'environnement, ce qui dégrade le contentement social des habitants. Votre objectif est d'améliorer la qualité de l'eau de la ville en créant les zones humides appropriées. Pour cela, aménagez le cours d'eau.",
		"Les activités économiques du territoire et la population prospèrent mais subissent des inondations et des pénuries d'eau. Avant que la population ne s'enfuie, réalisez les aménagements sécurisant le territoire vis-à-vis de ces risques.",
		"La ville s'est développée, les tortues d'eau et les écureuils sont partis. Retrouvez-les en améliorant la qualité de l'environnement.",
		"La ville s'épanouit, mais les habitants en veulent toujours plus ! Aidez-les à produire plus, pour vendre plus, et donnez-leur les moyens d'aller vendre leurs marchandises à l'extérieur du territoire.",
		"Vous voilà à la tête d'une petite ville. Tout reste à faire. Fort de vos dernières expériences, les habitants, les écureuils et les tortues vous font confiance pour satisfaire tous leurs besoins.",
		"L'activité économique prospère, et l'environnement en souffre. Vous devez maintenir ces activités tout en limitant leurs impacts sur la qualité de l'environnement. A vous de jouer !",
		"mode infini"
};

	/// <summary>
	/// When false, the component only serves a menu: Awake and Start skip mission setup and
	/// polling, and InitializeMission skips the timer setup.
	/// </summary>
	public bool InGame=true;



	/// <summary>
	/// Awake runs before Start, so ObjectifList and both panel arrays exist before the first
	/// UpdateObjectifs call.
	/// </summary>
	void Awake()
	{
		if(InGame)
		{
		// Read each time the scene loads. A level without a branch in InitializeMission leaves
		// ObjectifList as it was assigned in the inspector.
		MySceneIndex =PlayerPrefs.GetInt("ChoosenLevel");
		CreateObjectifList();
		}
	}


	/// <summary>
	/// Seeds the board for the current level through TotalManagerScript: action points, starting
	/// population, growth setting, SetUpgrade and SetCase calls, and a tip index for
	/// TipsManagerScript. Levels 6 and 8 get no setup here. It runs through WaitForSetTerrain, so
	/// it happens after the first UpdateObjectifs pass.
	/// </summary>
	public void SetTerrain()
	{
		if (MySceneIndex ==1)
		{
			// Levels 1 to 4 set IgnoreStepLimit. Levels 5 and 9 instead receive a StepLimit from
			// InitializeMission.
			TotalManagerScript.FlowManagerScript.IgnoreStepLimit=true;

			TotalManagerScript.ActionPoint=100;
			GUIManagerScript.TipsManagerScript.ShowTips(0);
			// These arrays are passed as the last argument of SetUpgrade. PossibleCase is shared
			// by six calls.
			int[] PossibleCase= new int[]{0,1,2};
			int[] PossibleBuilding=new int[]{0,1,3};


			TotalManagerScript.SetUpgrade(1,2,PossibleBuilding);
			TotalManagerScript.SetUpgrade(2,2,PossibleCase);
			TotalManagerScript.SetUpgrade(3,2,PossibleCase);
			TotalManagerScript.SetUpgrade(4,2,PossibleCase);
			TotalManagerScript.SetUpgrade(5,2,PossibleCase);
			TotalManagerScript.SetUpgrade(6,2,PossibleCase);
			TotalManagerScript.SetUpgrade(7,2,PossibleCase);	

			// This level makes nine SetCase calls with 2 as the third argument. UpdateObjectifs
			// subtracts 9 from MyCount(2) for this level.
			TotalManagerScript.SetCase(1,1,2,null);
			TotalManagerScript.SetCase(1,3,2,null);
			TotalManagerScript.SetCase(1,4,2,null);
			
			TotalManagerScript.SetCase(2,1,2,null);
			TotalManagerScript.SetCase(2,0,2,null);
			
			TotalManagerScript.SetCase(3,4,2,null);
			TotalManagerScript.SetCase(3,0,2,null);
			
			TotalManagerScript.SetCase(4,1,2,null);
			TotalManagerScript.SetCase(4,4,2,null);
			TotalManagerScript.SetCase(4,3,7,null);
			
			TotalManagerScript.SetCase(5,1,7,null);
			TotalManagerScript.SetCase(5,0,7,null);
			
			TotalManagerScript.SetCase(6,3,7,null);
			
			TotalManagerScript.SetCase(7,1,7,null);
			
		}
		if (MySceneIndex ==2)
		{
			
			TotalManagerScript.FlowManagerScript.IgnoreStepLimit=true;

			TotalManagerScript.ActionPoint=100;

			GUIManagerScript.TipsManagerScript.ShowTips(5);
			
			
			// In each branch that uses both, population is set before SetGrowPossibility.
			TotalManagerScript.population=1;
			TotalManagerScript.SetGrowPossibility(2);
			
			TotalManagerScript.SetCase(1,0,2,null);
			
			TotalManagerScript.SetCase(2,4,2,null);
			TotalManagerScript.SetCase(2,3,2,null);
			TotalManagerScript.SetCase(2,1,2,null);
			TotalManagerScript.SetCase(2,0,2,null);
			
			TotalManagerScript.SetCase(3,4,2,null);
			TotalManagerScript.SetCase(3,0,2,null);
			
			TotalManagerScript.SetCase(4,4,2,null);
			
			TotalManagerScript.SetCase(5,4,2,null);
			TotalManagerScript.SetCase(5,3,2,null);
			
			TotalManagerScript.SetCase(6,4,3,null);
			TotalManagerScript.SetCase(6,0,3,null);
			
			TotalManagerScript.SetCase(7,4,3,null);
			TotalManagerScript.SetCase(7,3,3,null);
		}
		if (MySceneIndex ==3)
		{
			TotalManagerScript.FlowManagerScript.IgnoreStepLimit=true;

			TotalManagerScript.ActionPoint=100;
			TotalManagerScript.population=4;
			TotalManagerScript.SetGrowPossibility(0);


			GUIManagerScript.TipsManagerScript.ShowTips(9);
			
			TotalManagerScript.SetCase(1,3,2,null);
			
			TotalManagerScript.SetCase(2,3,2,null);
			
			TotalManagerScript.SetCase(3,1,2,null);
			TotalManagerScript.SetCase(3,3,2,null);
			TotalManagerScript.SetCase(3,4,2,null);
			
			TotalManagerScript.SetCase(4,1,2,null);
			TotalManagerScript.SetCase(4,0,2,null);
			
			TotalManagerScript.SetCase(2,1,3,null);
			
			TotalManagerScript.SetCase(5,3,3,null);
			TotalManagerScript.SetCase(5,4,3,null);
			
			TotalManagerScript.SetCase(7,0,3,null);
			
			TotalManagerScript.SetCase(5,1,4,null);
			
			TotalManagerScript.SetCase(6,0,4,null);
			TotalManagerScript.SetCase(6,3,4,null);
			TotalManagerScript.SetCase(6,4,4,null);
		}
		if (MySceneIndex==4)
		{
			TotalManagerScript.FlowManagerScript.IgnoreStepLimit=true;

			TotalManagerScript.ActionPoint=100;
			
			
			TotalManagerScript.population=3;
			TotalManagerScript.SetGrowPossibility(2);
			
			GUIManagerScript.TipsManagerScript.ShowTips(12);
			
			TotalManagerScript.SetCase(1,0,2,null);
			TotalManagerScript.SetCase(1,1,2,null);
			
			TotalManagerScript.SetCase(2,0,2,null);
			TotalManagerScript.SetCase(2,1,2,null);
			TotalManagerScript.SetCase(2,3,2,null);
			TotalManagerScript.SetCase(2,4,2,null);
			
			TotalManagerScript.SetCase(3,0,2,null);
			TotalManagerScript.SetCase(3,4,2,null);
			
			TotalManagerScript.SetCase(4,3,2,null);
			TotalManagerScript.SetCase(4,4,2,null);
			
			TotalManagerScript.SetCase(5,3,2,null);
			TotalManagerScript.SetCase(5,4,2,null);
			
			TotalManagerScript.SetCase(6,0,3,null);
			TotalManagerScript.SetCase(6,4,3,null);
			
			TotalManagerScript.SetCase(7,3,3,null);
			TotalManagerScript.SetCase(7,4,3,null);
			
			TotalManagerScript.SetCase(1,3,4,null);
			TotalManagerScript.SetCase(1,4,4,null);
			
			TotalManagerScript.SetCase(4,0,4,null);
			TotalManagerScript.SetCase(4,1,4,null);
			
			TotalManagerScript.SetCase(5,0,4,null);
			TotalManagerScript.SetCase(5,1,4,null);
			
			TotalManagerScript.SetCase(7,0,5,null);
			TotalManagerScript.SetCase(7,1,5,null);
		}
		if (MySceneIndex==5)
		{
			TotalManagerScript.ActionPoint=100;
			
			
			TotalManagerScript.population=2;
			GUIManagerScript.TipsManagerScript.ShowTips(13);
			
			int[] PossibleUpgrade=new int[]{0,1};

			TotalManagerScript.SetUpgrade(7,2,PossibleUpgrade);	

			TotalManagerScript.SetCase(1,0,2,null);
			TotalManagerScript.SetCase(1,4,2,null);
			
			TotalManagerScript.SetCase(2,0,2,null);
			TotalManagerScript.SetCase(2,1,2,null);
			TotalManagerScript.SetCase(2,4,2,null);
			
			TotalManagerScript.SetCase(3,4,2,null);
			
			TotalManagerScript.SetCase(5,4,3,null);
			
			TotalManagerScript.SetCase(6,4,4,null);
			
			TotalManagerScript.SetCase(4,1,8,null);
			TotalManagerScript.SetCase(6,1,8,null);
			TotalManagerScript.SetCase(5,1,7,null);
			TotalManagerScript.SetCase(7,1,7,null);
		}
		// Level 7 places no cases here. InitMission records the starting HUMAN count that
		// TestDestructionMission7 compares against.
		if (MySceneIndex == 7)
		{
			InitMission();
			GUIManagerScript.TipsManagerScript.ShowTips(15);
		}
// Covers every pairing of first argument 1 to 7 with second argument 0, 1, 3 or 4, which is 28
// calls. Action points are also set again here after InitializeMission set them.
if(MySceneIndex == 9)
{
TotalManagerScript.ActionPoint=100;

TotalManagerScript.SetCase(1,0,2,null);
TotalManagerScript.SetCase(1,1,2,null);
TotalManagerScript.SetCase(1,3,2,null);
TotalManagerScript.SetCase(1,4,2,null);

TotalManagerScript.SetCase(2,0,2,null);
TotalManagerScript.SetCase(2,1,2,null);
TotalManagerScript.SetCase(2,3,2,null);
TotalManagerScript.SetCase(2,4,2,null);

TotalManagerScript.SetCase(3,0,2,null);
TotalManagerScript.SetCase(3,1,2,null);
TotalManagerScript.SetCase(3,3,2,null);
TotalManagerScript.SetCase(3,4,2,null);

TotalManagerScript.SetCase(4,0,2,null);
TotalManagerScript.SetCase(4,1,2,null);
TotalManagerScript.SetCase(4,3,2,null);
TotalManagerScript.SetCase(4,4,2,null);

TotalManagerScript.SetCase(5,0,2,null);
TotalManagerScript.SetCase(5,1,2,null);
TotalManagerScript.SetCase(5,3,2,null);
TotalManagerScript.SetCase(5,4,2,null);

TotalManagerScript.SetCase(6,0,2,null);
TotalManagerScript.SetCase(6,1,2,null);
TotalManagerScript.SetCase(6,3,2,null);
TotalManagerScript.SetCase(6,4,2,null);

TotalManagerScript.SetCase(7,0,2,null);
TotalManagerScript.SetCase(7,1,2,null);
TotalManagerScript.SetCase(7,3,2,null);
TotalManagerScript.SetCase(7,4,2,null);


GUIManagerScript.TipsManagerScript.ShowTips(16);
}
	}

	/// <summary>
	/// Stores the current HUMAN case count in both HumanCaseNumber and PreviousHumanCaseNumber. A
	/// later TestDestructionMission7 therefore compares against the count at mission start. Does
	/// nothing outside level 7 or in menu use.
	/// </summary>
	public void InitMission()
	{
		if (InGame&&MySceneIndex ==7)
		{
			HumanCaseNumber=TotalManagerScript.MyCount(Case.TypeCase.HUMAN);
			PreviousHumanCaseNumber=HumanCaseNumber;

		}
	}

	/// <summary>
	/// The 0.01-second wait pushes SetTerrain past Start. Because WaitForSeconds follows
	/// Time.timeScale, it also holds while the objectives menu has paused the game.
	/// </summary>
	IEnumerator WaitForSetTerrain()
	{
		yield return new WaitForSeconds(0.01f);
		SetTerrain();
	}

	/// <summary>
	/// Both coroutines are started by name so that level 9 can stop the polling one with
	/// StopCoroutine("UpdateObjectifsCo"). The polling coroutine runs its first UpdateObjectifs
	/// immediately, before the delayed SetTerrain.
	/// </summary>
	void Start()
	{
		if(InGame)
		{
		StartCoroutine("WaitForSetTerrain");
			StartCoroutine("UpdateObjectifsCo");

		}

	}
	/// <summary>
	/// Endless loop. It ends only through StopCoroutine or StopAllCoroutines in level 9, and stalls
	/// whenever an end menu sets Time.timeScale to 0.
	/// </summary>
	IEnumerator UpdateObjectifsCo()
	{
		while(true)
		{
			UpdateObjectifs();

			
			yield return new WaitForSeconds(updateTime);
		}
	}

	/// <summary>
	/// Builds the briefing and objective list for MySceneIndex, with each branch overwriting
	/// ObjectifList. UpdateObjectifs reads ObjectifList[n] and ObjectifManagerList[n] at fixed
	/// positions, so reordering or inserting an objective here must be mirrored there.
	/// </summary>
	private void InitializeMission()
	{
		if (MySceneIndex ==1)
		{
			BriefingLabel.text=BriefingTextList[0];
			ArrayList MyObjectif=new ArrayList();
			Objectif LeObjectif=new Objectif(5.0f,"Construire 5 cases d'agriculture","sup_eq",true,Objectif.TypeObjectifs.construction);
			MyObjectif.Add(LeObjectif);
			Objectif LeObjectif2=new Objectif(500.0f,"Atteindre un score de production de 500 en économie","sup_eq",true,Objectif.TypeObjectifs.eco);
			MyObjectif.Add(LeObjectif2);
			// For population objectives, the wanted value is an index into
			// ValueBase.PopulationValues, not a head count. Here it is index 1, and the label
			// shows that entry with group separators.
			Objectif LeObjectif3=new Objectif(1f,"Atteindre une population de "+ValueBase.PopulationValues[1].ToString("#,#")+" habitants","sup_eq",true,Objectif.TypeObjectifs.population);
			MyObjectif.Add(LeObjectif3);
			Objectif LeObjectif4=new Objectif(1.0f,"Construire une case industrie","sup_eq",true,Objectif.TypeObjectifs.construction);
			MyObjectif.Add(LeObjectif4);


			ObjectifList= MyObjectif.ToArray(typeof(Objectif)) as Objectif[];
		}
		if (MySceneIndex ==2)
		{
			BriefingLabel.text=BriefingTextList[1];

			ArrayList MyObjectif=new ArrayList();
			Objectif LeObjectif=new Objectif(4.0f,"Aménager 4 cases méandres sur le cours d'eau","Pour créer un méandre, cliquer sur une case cours d’eau et sélectionner l’évolution « méandres ».","sup_eq",true,Objectif.TypeObjectifs.action);
			MyObjectif.Add(LeObjectif);
			Objectif LeObjectif2=new Objectif(4.0f,"Aménager 4 cases berges aménagées sur le cours d'eau","Pour créer une berge aménagée, cliquer sur une case cours d’eau et sélectionner l’évolution « berge aménagée ».","sup_eq",true,Objectif.TypeObjectifs.action);
			MyObjectif.Add(LeObjectif2);
			Objectif LeObjectif3=new Objectif(70.0f,"Avoir une qualité d'eau de 70","sup_eq",true,Objectif.TypeObjectifs.soc);
			MyObjectif.Add(LeObjectif3);
			
			ObjectifList= MyObjectif.ToArray(typeof(Objectif)) as Objectif[];
		}
		if (MySceneIndex ==3)
		{
			BriefingLabel.text=BriefingTextList[2];

			ArrayList MyObjectif=new ArrayList();
			Objectif LeObjectif=new Objectif(4.0f,"Construire 4 plaines d'inondation","sup_eq",true,Objectif.TypeObjectifs.construction);
			MyObjectif.Add(LeObjectif);
			Objectif LeObjectif2=new Objectif(1.0f,"Aménager la première case du cours d'eau avec un barrage","Pour créer un barrage, cliquer sur la première case du cours d’eau, dans la montagne, et sélectionner l’évolution « barrage ».","sup_eq",true,Objectif.TypeObjectifs.action);
			MyObjectif.Add(LeObjectif2);
			Objectif LeObjectif3=new Objectif(1.0f,"Réaliser l'aménagement suivant : Digues et aqueduc","Cet aménagement est une évolution générale du plateau. Cliquez sur la ville pour y accéder.","sup_eq",true,Objectif.TypeObjectifs.action);
			MyObjectif.Add(LeObjectif3);
			Objectif LeObjectif4=new Objectif(1.0f,"Protéger la ville d'une inondation","sup_eq",true,Objectif.TypeObjectifs.soc);
			MyObjectif.Add(LeObjectif4);
			Objectif LeObjectif5= new Objectif(1.0f,"Protéger la ville d'une pénurie d'eau","sup_eq",true,Objectif.TypeObjectifs.soc);
			MyObjectif.Add(LeObjectif5);
			
			ObjectifList= MyObjectif.ToArray(typeof(Objectif)) as Objectif[];
		}
		if (MySceneIndex ==4)
		{
			BriefingLabel.text=BriefingTextList[3];

			ArrayList MyObjectif=new ArrayList();
			Objectif LeObjectif=new Objectif(5.0f,"Protéger 5 cases de milieu naturel","Les cases milieu naturel sont les zones humides et les forêts. Elles sont disponibles dans le menu construction.","sup_eq",true,Objectif.TypeObjectifs.action);
			MyObjectif.Add(LeObjectif);
			Objectif LeObjectif2=new Objectif(1.0f,"Réaliser l'action suivante : Lois de protection de l'environnement","Cet aménagement est une évolution générale du plateau. Cliquez sur la ville pour y accéder.","sup_eq",true,Objectif.TypeObjectifs.action);
			MyObjectif.Add(LeObjectif2);
			Objectif LeObjectif3= new Objectif(4.0f,"Atteindre une population de "+ValueBase.PopulationValues[4].ToString("#,#")+" habitants","sup_eq",true,Objectif.TypeObjectifs.population);
			MyObjectif.Add(LeObjectif3);
			Objectif LeObjectif4=new Objectif(1300.0f,"Atteindre un score de production de 1300 en environnement","sup_eq",true,Objectif.TypeObjectifs.env);
			MyObjectif.Add(LeObjectif4);
			
			ObjectifList= MyObjectif.ToArray(typeof(Objectif)) as Objectif[];
		}
		if (MySceneIndex ==5)
		{
			BriefingLabel.text=BriefingTextList[4];

			ArrayList MyObjectif=new ArrayList();
			// The chrono objective is built from a bool. UpdateObjectifs feeds it
			// TotalManagerScript.TimeOver().
			Objectif LeObjectif=new Objectif(true,"Accomplissez vos objectifs en moins de 10 minutes","bool",false,Objectif.TypeObjectifs.chrono);
			if (InGame)
			{
				// Step budget for the ten minutes in the description: 600 divided by the flow time
				// step, rounded. A step of 0.5 gives 1200 steps. This is skipped in menu use.
				TotalManagerScript.FlowManagerScript.StepLimit= Mathf.RoundToInt(600/TotalManagerScript.FlowManagerScript.GetTimeStep());
				GUIManagerScript.SetTime();
			}
			MyObjectif.Add(LeObjectif);
			Objectif LeObjectif2= new Objectif(5.0f,"Aménager 5 cases d'agriculture en agriculture intensive","sup_eq",true,Objectif.TypeObjectifs.action);
			MyObjectif.Add(LeObjectif2);
			Objectif LeObjectif3=new Objectif(1.0f,"Aménager des transports","Cet aménagement est une évolution générale du plateau. Cliquez sur la ville pour y accéder.","sup_eq",true,Objectif.TypeObjectifs.action);
			MyObjectif.Add(LeObjectif3);
			Objectif LeObjectif4=new Objectif(1.0f,"Construire un aéroport","sup_eq",true,Objectif.TypeObjectifs.construction);
			MyObjectif.Add(LeObjectif4);
			Objectif LeObjectif5=new Objectif(1.0f,"Construire une centrale nucléaire","sup_eq",true,Objectif.TypeObjectifs.construction);
			MyObjectif.Add(LeObjectif5);
			Objectif LeObjectif6=new Objectif(5f,"Atteindre une population de "+ValueBase.PopulationValues[5].ToString("#,#")+" habitants","sup_eq",true,Objectif.TypeObjectifs.population);
			MyObjectif.Add(LeObjectif6);
			
			ObjectifList= MyObjectif.ToArray(typeof(Objectif)) as Objectif[];
		}
		if (MySceneIndex ==6)
		{
			BriefingLabel.text=BriefingTextList[5];


			ArrayList MyObjectif=new ArrayList();
			// Level 6 has no branch in UpdateObjectifs. TestSocialScoreMission6 and
			// TestEquilibreMission6 time the 180-second conditions these objectives describe.
			Objectif LeObjectif=new Objectif(180f,"Maintenir le score social au-dessus de 90 pendant 3 minutes","bool",true,Objectif.TypeObjectifs.soc);
			MyObjectif.Add(LeObjectif);
			Objectif LeObjectif3= new Objectif(3f,"Atteindre une population de "+ValueBase.PopulationValues[3].ToString("#,#")+" habitants","sup_eq",true,Objectif.TypeObjectifs.population);
			MyObjectif.Add(LeObjectif3);
			Objectif LeObjectif4=new Objectif(180f,"Préserver l'équilibre pendant 3 minutes","sup_eq",true,Objectif.TypeObjectifs.action);
			MyObjectif.Add(LeObjectif4);
			
			ObjectifList= MyObjectif.ToArray(typeof(Objectif)) as Objectif[];
		}
		if (MySceneIndex == 7)
		{
			BriefingLabel.text=BriefingTextList[6];

			
			ArrayList MyObjectif=new ArrayList();
			// Level 7 has no branch in UpdateObjectifs. TestDestructionMission7 reports a drop in
			// HUMAN cases below the InitMission baseline.
			Objectif LeObjectif=new Objectif(false,"Conservez toutes vos activités économique","bool",false,Objectif.TypeObjectifs.construction);
			MyObjectif.Add(LeObjectif);
			Objectif LeObjectif2= new Objectif(1000f,"Atteindre un score de production de 1000 en environnement","sup_eq",true,Objectif.TypeObjectifs.action);
			MyObjectif.Add(LeObjectif2);
			Objectif LeObjectif3=new Objectif(80f,"Atteindre un score de 90 en qualité d'eau","sup_eq",true,Objectif.TypeObjectifs.soc);
			MyObjectif.Add(LeObjectif3);
			Objectif LeObjectif4=new Objectif(0f,"Résister à toutes les inondations","sup",false,Objectif.TypeObjectifs.action);
			MyObjectif.Add(LeObjectif4);
			Objectif LeObjectif5=new Objectif(0f,"Résister à toutes les pénuries","sup",false,Objectif.TypeObjectifs.action);
			MyObjectif.Add(LeObjectif5);
			
			ObjectifList= MyObjectif.ToArray(typeof(Objectif)) as Objectif[];
		}
	
	// Endless mode. The target population index is read from
	// TotalManagerScript.OnlyEndGrowPopulation, so TotalManagerScript must be assigned even when
	// InGame is false.
	if (MySceneIndex==9)
		{
		if (InGame)
			{
			TotalManagerScript.ActionPoint=100;			
			ScorePanel.SetActive(true);
			BriefingLabel.text="Développer la ville le plus rapidement possible.";
			}
			ArrayList MyObjectif=new ArrayList();
		Objectif LeObjectif=new Objectif((float)TotalManagerScript.OnlyEndGrowPopulation,"Développer votre ville jusqu'à "+ValueBase.PopulationValues[TotalManagerScript.OnlyEndGrowPopulation].ToString("0,0")+" d'habitants.","sup_eq",true,Objectif.TypeObjectifs.population);
			MyObjectif.Add(LeObjectif);

			Objectif LeObjectif2=new Objectif(true,"Accomplissez vos objectifs en moins de 30 minutes","bool",false,Objectif.TypeObjectifs.chrono); 
			if (InGame)
			{
				// Same step calculation as level 5, using 1800 for thirty minutes.
				TotalManagerScript.FlowManagerScript.StepLimit=Mathf.RoundToInt(1800/TotalManagerScript.FlowManagerScript.GetTimeStep());
				GUIManagerScript.SetTime();
			}
			MyObjectif.Add(LeObjectif2);


			ObjectifList= MyObjectif.ToArray(typeof(Objectif)) as Objectif[];
		}
	}

	/// <summary>
	/// Called from Awake in game. It builds the objectives and then their panels, in that order,
	/// because InstantiateObjectifs walks ObjectifList.
	/// </summary>
	private void CreateObjectifList()
	{


		InitializeMission();
		InstantiateObjectifs();

		// When FromLevel is 1, the objectives menu opens and the game pauses. The delayed
		// SetTerrain and the next polling tick wait until timeScale is raised again.
		if (PlayerPrefs.GetInt("FromLevel")==1)
		{
			ObjectifsMenu.SetActive(true);
			Time.timeScale=0;
		}
	}


	/// <summary>
	/// Menu preview of level k. Instead of creating clones, it fills the panels already in
	/// ObjectifManagerList and hides the rest. ObjectifManagerList needs at least as many panels as
	/// level k has objectives, or the first loop indexes past the array. It also overwrites
	/// MySceneIndex.
	/// </summary>
	public void MenuInstantiateObjectifs(int k)
	{
		MySceneIndex=k;
		InitializeMission();
		for (int i=0;i<ObjectifList.Length;i++)
		{
			Objectif TempObjectif= ObjectifList[i];
			
			
			ObjectifManagerList[i].InitObjectifVisual(TempObjectif.Description,TempObjectif.MyType,TempObjectif.Astuce);
			ObjectifManagerList[i].gameObject.SetActive(true);
		}
		// Panels past the objective count are deactivated, so a three-objective level leaves no
		// stale fourth row from a previous preview.
		for (int i=ObjectifList.Length;i<ObjectifManagerList.Length;i++)
		{
			ObjectifManagerList[i].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Clones BaseObjectifPannel twice per objective, once under each container, stacks the clones
	/// downward, and stores their ObjectifManager components in objective order. The end-screen
	/// clones get an empty tip, so only the in-game column makes room for tips.
	/// </summary>
	public void InstantiateObjectifs()
	{
		Vector3 TempPosition=FirstLocalPosition;
			Vector3 EndPosition=FirstLocalPosition;

		ArrayList MyObjectifManagerArraylist= new ArrayList();
		ArrayList MyEndObjectifManagerArraylist= new ArrayList();
		Objectif ObjectifPrec=null;
		int index =-1;
		foreach (Objectif obj in ObjectifList)
		{
			index++;
			// The parent is set after instantiation, then local position, rotation and scale are
			// reset so the clone takes on the container's space.
			var tempObj= (GameObject)Instantiate(BaseObjectifPannel,Vector3.zero,Quaternion.identity);
			tempObj.transform.parent=ObjectifPanelContainer;
			tempObj.transform.localPosition=TempPosition;
			tempObj.transform.localEulerAngles=Vector3.zero;
			tempObj.transform.localScale=Vector3.one;
			var ObjMG=tempObj.GetComponent<ObjectifManager>();
			ObjMG.InitObjectifVisual(obj.Description,obj.MyType,obj.Astuce);
			MyObjectifManagerArraylist.Add(ObjMG);
			
			
			var tempObj2= (GameObject)Instantiate(BaseObjectifPannel,Vector3.zero,Quaternion.identity);
			tempObj2.transform.parent=EndObjectifPanelContainer;
			tempObj2.transform.localPosition=EndPosition;
			tempObj2.transform.localEulerAngles=Vector3.zero;
			tempObj2.transform.localScale=Vector3.one;
			var ObjMG2=tempObj2.GetComponent<ObjectifManager>();
			ObjMG2.InitObjectifVisual(obj.Description,obj.MyType,string.Empty);
			MyEndObjectifManagerArraylist.Add(ObjMG2);

			TempPosition+= new Vector3(0,BetweenSpace,0); 
			EndPosition+= new Vector3(0,BetweenSpace,0); 
			// ObjectifPrec is the objective just placed, so the tip check below shifts the next
			// panel, not this one.
			ObjectifPrec=obj;

			if (ObjectifPrec!=null)
			{
				if (ObjectifPrec.Astuce!=null && ObjectifPrec.Astuce!=string.Empty)
				{
					Debug.Log(ObjectifPrec.Astuce +" "+index);
					// Adds 30 extra units below a panel with a tip, in the in-game column only.
					// Example: objective 0 has a tip and sits at y 0. Objective 1 then sits at
					// -120 in game but at -90 on the end screen.
					TempPosition+=new Vector3(0,-30,0);
				}
			}
		}
		// Replaces both arrays. Earlier clones are not destroyed here, so a second call would
		// stack another set in the containers.
		ObjectifManagerList= MyObjectifManagerArraylist.ToArray(typeof(ObjectifManager)) as ObjectifManager[];
		EndObjectifManagerList= MyEndObjectifManagerArraylist.ToArray(typeof(ObjectifManager)) as ObjectifManager[];
	}

	/// <summary>
	/// Keeps both panel columns in step. Index i must be valid in both arrays, which holds when
	/// they come from InstantiateObjectifs.
	/// </summary>
	public void CompleteObjectif(int i)
	{
		ObjectifManagerList[i].CompletedObjectif();
		EndObjectifManagerList[i].CompletedObjectif();
	}
	/// <summary>
	/// Same pairing as CompleteObjectif, for the failed state.
	/// </summary>
	public void FailObjectif(int i)
	{
		ObjectifManagerList[i].FailedObjectif();
		EndObjectifManagerList[i].FailedObjectif();
	}


	/// <summary>
	/// For the current level, tests each objective with IsComplete against a live
	/// TotalManagerScript value, marks both panels, and sends current and target numbers to the
	/// in-game panel. Any unmet objective clears isComplete, while only a chrono objective sets
	/// fail. Fail is checked first, so a time-out beats completing everything in the same tick.
	/// </summary>
	public void UpdateObjectifs()
	{
		bool isComplete=true;
		bool fail = false;
		if (MySceneIndex==6 || MySceneIndex==7)
		{
			isComplete=false;
		}
		if (MySceneIndex==1)
		{
			// MyCount(2) is offset by 9, matching the nine SetCase calls with third argument 2 in
			// this level's SetTerrain. A count of 12 is therefore tested and shown as 3, against a
			// target of 5.
			if (ObjectifList[0].IsComplete(TotalManagerScript.MyCount(2)-9))
			{
				CompleteObjectif(0);
			}else{
				FailObjectif(0);
				isComplete=false;
			}
			ObjectifManagerList[0].UpdateObjectif((int)TotalManagerScript.MyCount(2)-9,(int)(float)ObjectifList[0].WantedValue);

			if (ObjectifList[1].IsComplete((float)TotalManagerScript.ProductedEconomy))
			{
				CompleteObjectif(1);
			}else{
				FailObjectif(1);
				isComplete=false;
			}
			ObjectifManagerList[1].UpdateObjectif(TotalManagerScript.ProductedEconomy,(int)(float)ObjectifList[1].WantedValue);

			if (ObjectifList[2].IsComplete(TotalManagerScript.population))
			{
				CompleteObjectif(2);
			}else{
				FailObjectif(2);
				isComplete=false;
			}
			// Population is tested as a raw value but displayed through
			// ValueBase.PopulationValues. A population of 0.6 shows PopulationValues[0] against
			// PopulationValues[1].
			ObjectifManagerList[2].UpdateObjectif(ValueBase.PopulationValues[Mathf.FloorToInt(TotalManagerScript.population)],ValueBase.PopulationValues[(int)(float)ObjectifList[2].WantedValue]);

			if (ObjectifList[3].IsComplete(TotalManagerScript.MyCount(3)))
			{
				CompleteObjectif(3);
			}else{
				FailObjectif(3);
				isComplete=false;
			}
			ObjectifManagerList[3].UpdateObjectif((int)TotalManagerScript.MyCount(3),(int)(float)ObjectifList[3].WantedValue);
			

		}
		if (MySceneIndex==2)
		{
			// The name string is passed to MyCount as written, accents included, and is repeated
			// in the display call. Keep the two strings identical.
			if (ObjectifList[0].IsComplete(TotalManagerScript.MyCount("Méandres",true)))
			{
				CompleteObjectif(0);
			}else{
				FailObjectif(0);
				isComplete=false;
			}
			ObjectifManagerList[0].UpdateObjectif((int)TotalManagerScript.MyCount("Méandres",true),(int)(float)ObjectifList[0].WantedValue);

			if (ObjectifList[1].IsComplete(TotalManagerScript.MyCount("Berge aménagée",true)))
			{
				CompleteObjectif(1);
			}else{
				FailObjectif(1);
				isComplete=false;
			}
			ObjectifManagerList[1].UpdateObjectif((int)TotalManagerScript.MyCount("Berge aménagée",true),(int)(float)ObjectifList[1].WantedValue);

			if (ObjectifList[2].IsComplete(TotalManagerScript.FinalQuality))
			{
				CompleteObjectif(2);
			}else{
				FailObjectif(2);
				isComplete=false;
			}
			ObjectifManagerList[2].UpdateObjectif((int)TotalManagerScript.FinalQuality,(int)(float)ObjectifList[2].WantedValue);
			
			
		}
		if (MySceneIndex==3)
		{
			if (ObjectifList[0].IsComplete(TotalManagerScript.MyCount(8)))
			{
				CompleteObjectif(0);
			}else{
				FailObjectif(0);
				isComplete=false;
			}
			ObjectifManagerList[0].UpdateObjectif((int)TotalManagerScript.MyCount(8),(int)(float)ObjectifList[0].WantedValue);

			if (ObjectifList[1].IsComplete(TotalManagerScript.MyCount("Barrage Hydroélectrique",true)))
			{
				CompleteObjectif(1);
			}else{
				FailObjectif(1);
				isComplete=false;
			}
			ObjectifManagerList[1].UpdateObjectif((int)TotalManagerScript.MyCount("Barrage Hydroélectrique",true),(int)(float)ObjectifList[1].WantedValue);

			if (ObjectifList[2].IsComplete(TotalManagerScript.MyCount(1,"production")))
			{
				CompleteObjectif(2);
			}else{
				FailObjectif(2);
				isComplete=false;
			}
			ObjectifManagerList[2].UpdateObjectif((int)TotalManagerScript.MyCount(1,"production"),(int)(float)ObjectifList[2].WantedValue);

			if (ObjectifList[3].IsComplete((float)TotalManagerScript.AvoidInondation))
			{
				CompleteObjectif(3);
			}else{
				FailObjectif(3);
				isComplete=false;
			}
			ObjectifManagerList[3].UpdateObjectif(TotalManagerScript.AvoidInondation,(int)(float)ObjectifList[3].WantedValue);

			if (ObjectifList[4].IsComplete((float)TotalManagerScript.AvoidWaterLack))
			{
				CompleteObjectif(4);
			}else{
				FailObjectif(4);
				isComplete=false;
			}

			ObjectifManagerList[4].UpdateObjectif(TotalManagerScript.AvoidWaterLack,(int)(float)ObjectifList[4].WantedValue);
		}
		if (MySceneIndex==4)
		{
			if (ObjectifList[0].IsComplete(TotalManagerScript.MyCount("Protection",true)))
			{
				CompleteObjectif(0);
			}else{
				FailObjectif(0);
				isComplete=false;
			}
			ObjectifManagerList[0].UpdateObjectif((int)TotalManagerScript.MyCount("Protection",true),(int)(float)ObjectifList[0].WantedValue);
			
			if (ObjectifList[1].IsComplete(TotalManagerScript.MyCount(2,"production")))
			{
				CompleteObjectif(1);
			}else{
				FailObjectif(1);
				isComplete=false;
			}
			ObjectifManagerList[1].UpdateObjectif((int)TotalManagerScript.MyCount(2,"production"),(int)(float)ObjectifList[1].WantedValue);
			
			if (ObjectifList[2].IsComplete(TotalManagerScript.population))
			{
				CompleteObjectif(2);
			}else{
				FailObjectif(2);
				isComplete=false;
			}
			ObjectifManagerList[2].UpdateObjectif(ValueBase.PopulationValues[Mathf.FloorToInt(TotalManagerScript.population)],ValueBase.PopulationValues[(int)(float)ObjectifList[2].WantedValue]);
		
			if (ObjectifList[3].IsComplete((float)TotalManagerScript.ProductedEnvironment))
			{
				CompleteObjectif(3);
			}else{
				FailObjectif(3);
				isComplete=false;
			}
			ObjectifManagerList[3].UpdateObjectif(TotalManagerScript.ProductedEnvironment,(int)(float)ObjectifList[3].WantedValue);
		}
		if (MySceneIndex==5)
		{
			// The chrono objective works the other way round. IsComplete returning true on
			// TimeOver() sets fail, and while it returns false this objective leaves isComplete
			// untouched, so it never blocks a win.
			if (ObjectifList[0].IsComplete(TotalManagerScript.TimeOver()))
			{
				fail=true;
				FailObjectif(0);
			}
			
			if (ObjectifList[1].IsComplete(TotalManagerScript.MyCount("Agriculture intensive",true)))
			{
				CompleteObjectif(1);
			}else{
				FailObjectif(1);
				isComplete=false;
			}
			ObjectifManagerList[1].UpdateObjectif((int)TotalManagerScript.MyCount("Agriculture intensive",true),(int)(float)ObjectifList[1].WantedValue);
			
			if (ObjectifList[2].IsComplete(TotalManagerScript.MyCount(3,"production")))
			{
				CompleteObjectif(2);
			}else{
				FailObjectif(2);
				isComplete=false;
			}
			ObjectifManagerList[2].UpdateObjectif((int)TotalManagerScript.MyCount(3,"production"),(int)(float)ObjectifList[2].WantedValue);
			
			if (ObjectifList[3].IsComplete(TotalManagerScript.MyCount(5)))
			{
				CompleteObjectif(3);
			}else{
				FailObjectif(3);
				isComplete=false;
			}
			ObjectifManagerList[3].UpdateObjectif((int)TotalManagerScript.MyCount(5),(int)(float)ObjectifList[3].WantedValue);
			
			
			if (ObjectifList[4].IsComplete(TotalManagerScript.MyCount(6)))
			{
				CompleteObjectif(4);
			}else{
				FailObjectif(4);
				isComplete=false;
			}
			ObjectifManagerList[4].UpdateObjectif((int)TotalManagerScript.MyCount(6),(int)(float)ObjectifList[4].WantedValue);
			
			
			if (ObjectifList[5].IsComplete(TotalManagerScript.population))
			{
				CompleteObjectif(5);
			}else{
				FailObjectif(5);
				isComplete=false;
			}
			ObjectifManagerList[5].UpdateObjectif(ValueBase.PopulationValues[Mathf.FloorToInt(TotalManagerScript.population)],ValueBase.PopulationValues[(int)(float)ObjectifList[5].WantedValue]);		
		}
		// Endless mode. Below the target population, only isComplete is cleared: there is no
		// FailObjectif call and no progress display.
		if (MySceneIndex==9)
		{

			if (ObjectifList[0].IsComplete(TotalManagerScript.population))
			{
				CompleteObjectif(0);
			}else{
				isComplete=false;
			}
			if (ObjectifList[1].IsComplete(TotalManagerScript.TimeOver()))
			{
				fail=true;
				FailObjectif(1);
			}
		}

		if(fail)
		{
			if (MySceneIndex!=9)
			{
				// The event name carries the level number, for example "Fail Mission5".
				GA.API.Design.NewEvent("Fail Mission"+MySceneIndex);
				GUIManagerScript.HideInterface();
				ObjectifsMenu.SetActive(false);
				EndMessageLabel.text=ConseilTextList[MySceneIndex];

				FailPannel.SetActive(true);
				EndMenu.SetActive(true);
				// Pausing also stalls this coroutine's WaitForSeconds, so no further checks run
				// behind the end menu.
				Time.timeScale=0;
			foreach (ObjectifManager OM in EndObjectifManagerList)
			{
				OM.FailedIfNotCompleted();
			}
			}
			else if (MySceneIndex==9)
			{
				GA.API.Design.NewEvent("Fail Infinite Mode");
				Debug.Log("PERD");
				
				// Only the polling coroutine is stopped, so WaitForSetTerrain still completes if
				// it is pending.
				StopCoroutine("UpdateObjectifsCo");
TotalManagerScript.FlowManagerScript.Finir();

			}
		}
		else
			
		if (isComplete)
		{

			if (MySceneIndex!=9)
			{
				GA.API.Design.NewEvent("Win Mission"+MySceneIndex);
				GUIManagerScript.HideInterface();
	
				ObjectifsMenu.SetActive(false);
				// FelicitationsTextList has nine entries, so every level that reaches this line, 1
				// to 7, has a message.
				EndMessageLabel.text=FelicitationsTextList[MySceneIndex];

				
				WinPannel.SetActive(true);
				EndMenu.SetActive(true);
			Time.timeScale=0;
			foreach (ObjectifManager OM in EndObjectifManagerList)
			{
				OM.CompletedObjectif();
			}
			// Called only on the non-endless win path, with the level number unchanged.
			MissionManager.FinishedMission(MySceneIndex);
			}
			else if (MySceneIndex==9)
			{
				GA.API.Design.NewEvent("Win Infinite Mode");
				Debug.Log("GAGNE");
				
				Debug.Log ("STOP ALL");
				// This also stops WaitForSetTerrain if SetTerrain has not yet run.
				StopAllCoroutines();
				// In spectator mode, a confirmation is opened through GUIManagerScript instead of
				// calling GameEnded.
				if (TotalManagerScript.SpectateurMode)
				{
					GUIManagerScript.OpenConfirmationSpectateur();
				}else{
				
				TotalManagerScript.GameEnded();
				}
			}
			
		}
		
	}
	
	/// <summary>
	/// Measures how long SocialScore has stayed above 90. Example: it rises above 90 at Time.time
	/// 12, so the start becomes 12, and at 20 the chrono reads 8. A drop to 90 or below resets both
	/// values to 0. The method must be called repeatedly to keep SocialScoreChrono current.
	/// </summary>
	public void TestSocialScoreMission6()
	{
		if (TotalManagerScript.SocialScore>90)
		{
			if (SocialScoreChronoStart==0)
			{
				SocialScoreChronoStart=Time.time;
			}
			
			SocialScoreChrono=Time.time-SocialScoreChronoStart;
		}
		else
			
		{if (SocialScoreChronoStart!=0)
			
		{SocialScoreChrono=0;
				SocialScoreChronoStart=0;
		}}
	}
	/// <summary>
	/// Same timing scheme, applied to IsEquilibrated with a gap of 15. Any unbalanced call restarts
	/// the count from zero.
	/// </summary>
	public void TestEquilibreMission6()
	{
		if (TotalManagerScript.IsEquilibrated(EquilibreGapAccepted))
		{
			if (EquilibreChronoStart==0)
			{
				EquilibreChronoStart=Time.time;
			}
			
			EquilibreChrono=Time.time-EquilibreChronoStart;
		}
		else
		{if (EquilibreChronoStart!=0)
		{EquilibreChronoStart=0;EquilibreChrono=0;
		}}
	}

	/// <summary>
	/// Baseline HUMAN case count, set by InitMission for level 7. TestDestructionMission7 does not
	/// change it.
	/// </summary>
	private float PreviousHumanCaseNumber;
	private float HumanCaseNumber;
	/// <summary>
	/// Returns true as soon as the current HUMAN count is below the baseline, for example 6 at the
	/// start and 5 now. Rebuilding up to 6 makes it return false again, since the baseline is never
	/// lowered.
	/// </summary>
	public bool TestDestructionMission7()
	{
		HumanCaseNumber=TotalManagerScript.MyCount(Case.TypeCase.HUMAN);

		if (HumanCaseNumber<PreviousHumanCaseNumber)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	private float BaseHumanCaseNumber;

}
