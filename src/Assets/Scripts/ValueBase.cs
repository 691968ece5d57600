/*
 * Holds the game's tuning numbers and French display texts as static members, and builds lookup
 * tables from them when the type is initialized. Tips go into TipsList, city-wide upgrades into
 * UpgradeProductionList, and one CaseStatistics per tile kind into CaseStatisticsList. Each tile
 * kind follows one pattern: base numbers, a type, two descriptions, an upgrade array, an
 * incompatibility table (sometimes null) and an availability value, all passed by position to a
 * CaseStatistics constructor. Static field initializers run in declaration order, so every
 * aggregate sits below the fields it reads. The population arrays share index positions across
 * eight levels.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour, but every member is static or const. The data is reached through the
/// class name and needs no instance in a scene, and the static fields are initialized once, before
/// the type is first used.
/// </summary>
public class ValueBase : MonoBehaviour
{
	//Max flow supported by the riverbed, used to determine positive and negative flood score impact
	public static float MaxFlowSupported=150;
	/// <summary>
	/// A second flow threshold beside MaxFlowSupported: 80 lies below the riverbed maximum of 150.
	/// Like the other numeric settings here it is static but not readonly, so other code can
	/// reassign it while the game runs.
	/// </summary>
	public static float MinDryingflow=80;

	/// <summary>
	/// WantedFlow and the three Wanted values below start as fixed numbers rather than being read
	/// from the PopulationWanted arrays further down. Those arrays begin at 10, 400, 800 and 50.
	/// </summary>
	public static float WantedFlow=30;

	public static float WantedEconomy=30;
	public static float WantedEnvironment=30;
	public static float WantedQuality=70;

	/// <summary>
	/// Shared filling and drying speeds for wet-zone tiles. Both are passed, in that order, only to
	/// the Ponds and FloodPlain CaseStatistics constructors. Floats are passed by value, so
	/// reassigning these after type initialization does not change the numbers already handed to
	/// those constructors.
	/// </summary>
	public static float ZHFillSpeed=10;
	public static float ZHDrySpeed=5;

	//Tips' texts and titles
	public const string TipsTitle0="But du jeu";
	/// <summary>
	/// Each TipsTitleN/TipsTextN pair becomes one Tips object further down. The N in a field name
	/// does not fix the tip's place in TipsList; the order of that array does.
	/// </summary>
	public const string TipsText0="Vous avez un territoire à gérer. Votre objectif est d’assurer la satisfaction des habitants et la croissance économique de la ville tout en préservant la qualité de l’environnement. Pour cela, vous devez aménager le territoire à l’aide des constructions et améliorations disponibles.";
	
	public const string TipsTitle1="Navigation sur le plateau";
	public const string TipsText1="Vous pouvez naviguer sur le plateau de jeu à l’aide des flèches du clavier ou de la souris, en positionnant votre curseur au bord de la fenêtre de jeu. Le zoom sur le plateau se fait à l’aide de la molette de la souris. ";
	
	public const string TipsTitle2="Aménagement d’une case";
	public const string TipsText2="Pour aménager une case du plateau, allez dans le menu construire représenté par l’icône marteau. Cliquez sur le type de case que vous souhaitez construire parmi les 8 proposés, puis choisissez l’emplacement sur le plateau de jeu grâce au cadre vert qui indique la case cible. Cliquez pour valider la construction.";
	
	public const string TipsTitle3="Besoins de la ville";
	public const string TipsText3="Les besoins de la ville se déclinent en 4 composantes, représentées par les 4 jauges en bas à droite de l’écran : Environnement / Economie / Qualité d’eau/ Quantité d’eau. Si votre production (scores en blanc) satisfait toutes les demandes (scores en orange), alors la population augmente et la ville se développe. A chaque seuil de population, les besoins de la ville évoluent.";
	
	public const string TipsTitle4="Les points d’action ou PA";
	public const string TipsText4="Les points d’actions, représentés par des billets, sont la monnaie du jeu. Vos PA augmentent en fonction de votre économie. Chaque construction ou aménagement nécessite un certain nombre de PA. Dépensez-les judicieusement.";
	
	public const string TipsTitle5="Score économie (pièces)";
	public const string TipsText5="La dimension économique est un facteur de développement de la ville. En effet, la population augmente s’il y a suffisamment d’emplois et de richesse. Augmentez le score d’économie (jauge jaune) en créant des cases d’activité économique et des transports.";
	
	public const string TipsTitle6="Evolution d’une case";
	public const string TipsText6="Pour faire évoluer une case du plateau, sélectionnez cette case en cliquant dessus. Le menu des évolutions possibles apparaît. Cliquez sur une évolution pour la mettre en place. La plupart des évolutions sont cumulables.";
	
	public const string TipsTitle7="Qualité de l’eau (goutte)";
	public const string TipsText7="La qualité de l’eau est représentée par une goutte. Vous pouvez agir sur ce score en créant et/ou en améliorant des zones humides, en réduisant les impacts des cases d’activités économiques ou en mettant en place des lois de protection de l’environnement.";
	
	public const string TipsTitle8="Définition des zones humides";
	public const string TipsText8="Les zones humides sont des systèmes aquatiques particuliers, annexes d’hydrosystèmes plus importants, de faible profondeur,toujours situés en interface entre les milieux terrestres et les milieux aquatiques proprement dits. Dans le jeu, il existe trois types de Zones humides : les bordures du cours d’eau, les étangs et les plaines d’inondation.";
	
	public const string TipsTitle9="Amélioration du cours d’eau";
	public const string TipsText9="Pensez à améliorer votre cours d’eau. En effet, le bon fonctionnement du cours d’eau est à la base des services rendus par les écosystèmes : régulation des inondations, fertilisation des plaines alluviales, biodiversité, etc.";
	
	public const string TipsTitle10="Quantité d’eau (robinet)";
	public const string TipsText10="Le débit du cours d’eau varie (bulle chiffrée). La jauge avec le robinet vous indique la quantité d’eau qui arrive dans votre ville. Vous pouvez agir sur cette quantité en créant et/ou en améliorant des zones humides. Vous devez tenter de maintenir cette quantité dans la partie verte de la jauge afin d’éviter pénuries d’eau et inondations. Vous pouvez agir sur cette zone bleue « de sécurité » en construisant des digues ou des aqueducs.";
	
	public const string TipsTitle11="Connexion des zones humides";
	public const string TipsText11="Vérifiez que vos zones humides sont bien connectées au cours d’eau. Elles doivent le toucher ou toucher une autre zone humide. Attention, les transferts d’eau entre zones humides se font uniquement de manière latérale, et non dans le sens amont/aval.";
	
	public const string TipsTitle12="Amont vers aval";
	public const string TipsText12="Aménagez les bordures du cours d’eau en aval des activités économiques. En effet, l’eau coule des montagnes vers la ville. Il faut donc dépolluer l’eau à la sortie des zones d’activités pour améliorer la qualité de l’eau de la ville.";
	
	public const string TipsTitle13="Inondations et économie";
	public const string TipsText13="Un triangle contenant une maison inondée s’affiche en cas d’inondation du territoire. Ceci se produit lorsque le débit du cours d’eau dépasse la capacité maximale supportée par le lit du cours d’eau. Dans ce cas, l’activité économique de la zone inondée s’arrête et vous gagnez moins de PA."; 
	
	/// <summary>
	/// Same title as TipsTitle11, and the same text with two words in a different order. The two
	/// pairs are separate constants and reach TipsList as separate tips, so editing one leaves the
	/// other as it is.
	/// </summary>
	public const string TipsTitle14="Connexion des zones humides";
	public const string TipsText14="Vérifiez que vos zones humides sont connectées bien au cours d’eau. Elles doivent le toucher ou toucher une autre zone humide. Attention, les transferts d’eau entre zones humides se font uniquement de manière latérale, et non dans le sens amont/aval."; 
	
	public const string TipsTitle15="Score environnement (feuille)";
	public const string TipsText15="Le développement du territoire doit être réalisé en prenant en compte la qualité de l’environnement. En effet, la population demande un environnement de qualité pour son bien-être. Augmentez le score d’environnement (jauge verte) en privilégiant les cases de type milieu naturel.";
	
	public const string TipsTitle16="Informations détaillées";
	public const string TipsText16="Chaque aménagement dispose d’une description courte et d’une description plus détaillée. Cette dernière est accessible par le « i » en bas à droite de la description courte. Elle apporte des précisions et exemples pour mieux comprendre les enjeux liés à ces aménagements.";
	
	public const string TipsTitle17="Score général";
	public const string TipsText17="Pour atteindre le plus gros score général et dépasser vos amis, essayez d’avoir les meilleurs scores environnement, économie et social, tout en préservant l’équilibre entre ces 3 composantes.";

	//Upgrades' names
	public const string UpgradeName1="Education à l'environnement";
	/// <summary>
	/// The upgrade names below are repeated as string literals in UpgradeProductionList and in the
	/// UpgradeModifications arrays. Changing a constant here does not rename those entries.
	/// </summary>
	public const string UpgradeName2="Digues et aqueduc";
	public const string UpgradeName3="Lois de protection de l'environnement";
	public const string UpgradeName4="Réseau de transports";
	public const string UpgradeName10="Protection";
	public const string UpgradeName11="Méandres";
	public const string UpgradeName12="Berge aménagée";
	public const string UpgradeName13="Valorisation";
	public const string UpgradeName14="Barrage Hydroélectrique";
	public const string UpgradeName15="agriculture bio";
	public const string UpgradeName16="Agriculture intensive";
	public const string UpgradeName17="Bandes enherbées";
	public const string UpgradeName18="Réduction des impacts";

	//Upgrades' short descriptions
	public const string UpgradeDescription1="Les besoins en eau de la population diminuent et le score d’environnement augmente grâce à une grande campagne de sensibilisation des habitants. La mise en place d’une filière de recyclage dynamise l’économie.\n[fc7300]Disponible à partir de 10000 habitants.[-]";
	/// <summary>
	/// In UpgradeDescription1 to 4, the bracketed tag before the availability note and the [-]
	/// after it form a pair around that note. The 10000-inhabitant threshold they state equals
	/// PopulationValues[3], and DispoUpgrade0 to 3 are all 3.
	/// </summary>
	public const string UpgradeDescription2="Des aménagements régulent la quantité d’eau. Les digues protègent la ville des inondations et l’aqueduc limite les pénuries d’eau. Ces constructions dégradent l’environnement.\n[fc7300]Disponible à partir de 10000 habitants.[-]";
	public const string UpgradeDescription3="La ville durcit les lois concernant la pollution de l’eau et de l’environnement. La qualité de l’eau et de l’environnement s’améliorent mais l’économie est moins florissante.\n[fc7300]Disponible à partir de 10000 habitants.[-]";
	public const string UpgradeDescription4="Le train et l’autoroute contribuent au développement économique de la ville. En contrepartie, leur construction, entretien et exploitation polluent l’eau et l’environnement.\n[fc7300]Disponible à partir de 10000 habitants.[-]";
	public const string UpgradeDescription5="La mise à disposition de bacs de tri sélectif dans la ville permet de recycler de nombreux matériaux : papier, verre, plastique, etc.Par exemple, le recyclage des papiers limite l’exploitation des forêts.";
	public const string UpgradeDescription6="La ville durcit les lois concernant la pollution de l’eau et de l’environnement. La qualité de l’eau s’améliore mais l’économie est moins florissante.";
	public const string UpgradeDescription7="La ville impose de restaurer, protéger et gérer des zones humides de surfaces au moins équivalentes à celles des zones humides détruites par les aménagements.";
	public const string UpgradeDescription8="Le train est une infrastructure de transport qui contribue au développement économique de la ville. En contrepartie, sa construction détruit des écosystèmes et son entretien et son exploitation polluent l’environnement. ";
	public const string UpgradeDescription9="L’autoroute est une infrastructure de transport qui contribue au développement économique de la ville. En contrepartie, sa construction détruit des écosystèmes et son entretien et son exploitation polluent l’environnement.";
	public const string UpgradeDescription10="Un espace naturel peut être protégé par l’autorité administrative. Cette protection a pour but d’éviter toute dégradation et ainsi améliorer la qualité de l’environnement. La protection s’applique à toutes les zones humides, aux forêts et au cours d’eau. Elle n’est pas cumulable avec la valorisation.";
	public const string UpgradeDescription11="L’aménagement de la forme du cours d’eau améliore le pouvoir de régulation de la qualité de l’eau des zones humides de type bordures de cours d’eau. En effet, la création de méandres se traduit par des zones d’interface eau/sol plus longues.";
	public const string UpgradeDescription12="L’aménagement des bordures du cours d’eau améliore le fonctionnement de ces zones humides, notamment la régulation de la qualité de l’eau. En effet, l’aménagement des berges se traduit par des zones d’interface eau/sol plus efficaces.";
	public const string UpgradeDescription13="La valorisation d’un espace naturel est source de revenus pour la société. Cette amélioration est respectueuse de la qualité de l’environnement. La valorisation s’applique à toutes les zones humides, aux forêts et au cours d’eau. Elle n’est pas cumulable avec la protection.";
	public const string UpgradeDescription14="Un barrage produit de l’énergie, c’est donc une source de revenus. Il peut également atténuer les inondations et sécheresses car il peut stocker et relâcher de l’eau. Cette amélioration est réservée à la première case du cours d’eau.";
	public const string UpgradeDescription15="L’agriculture de type biologique restreint l’usage de produits chimiques. Ce type d’agriculture favorise la diversité biologique et œuvre au maintient d’une bonne qualité de l’eau et de l’environnement. L’agriculture biologique ne peut pas évoluer vers l’agriculture intensive.";
	public const string UpgradeDescription16="La rentabilité de l’agriculture peut être améliorée par l’utilisation d’engrais et de pesticides. La contrepartie directe est une dégradation de la qualité de l’environnement et de l’eau. L’agriculture intensive ne peut pas évoluer vers l’agriculture biologique.";
	public const string UpgradeDescription17="Les bandes enherbées réduisent l’impact de l’activité agricole sur la qualité de l’eau et celle de l’environnement. Ces zones « tampon » limitent le transfert des polluants vers les milieux aquatiques. Cette amélioration est indisponible (car inutile) pour l’agriculture biologique.";
	public const string UpgradeDescription18="Cette amélioration consiste à créer une zone humide artificielle afin de limiter les impacts de l’activité économique sur la qualité de l’eau et de l’environnement. La réduction des impacts s’applique aux cases industrie, services et aéroport.";

	//Upgrades' detailed descriptions
	public const string UpgradeDescription2_0="Water awareness";
	/// <summary>
	/// Entries 2_0 to 2_9 are short English labels, while 2_10 to 2_18 hold long French texts with
	/// blank-line paragraph breaks. UpgradeProductionList uses 2_0, 2_3, 2_6 and 2_8 as the
	/// detailed texts of its four entries.
	/// </summary>
	public const string UpgradeDescription2_1="Permeable roads";
	public const string UpgradeDescription2_2="Biodiversity awareness";
	public const string UpgradeDescription2_3="Aqueduct";
	public const string UpgradeDescription2_4="Ridge surrounding field";
	public const string UpgradeDescription2_5="Recycling awareness";
	public const string UpgradeDescription2_6="Severe Pollution Policy";
	public const string UpgradeDescription2_7="Compensation Policy";
	public const string UpgradeDescription2_8="train";
	public const string UpgradeDescription2_9="autoroute";
	/// <summary>
	/// UpgradeDescription2_10 and 2_13 are shared by the Protection and Valorisation entries of the
	/// forest, river, pond and flood plain upgrade arrays, so an edit shows up on all four tile
	/// kinds.
	/// </summary>
	public const string UpgradeDescription2_10="Les milieux naturels sont menacés par les activités humaines (drainage pour l’agriculture, urbanisation, etc.). L’autorité administrative peut donc décider de protéger certains espaces naturels.\n\nDans ce cas, chaque aménagement, s’il est possible, doit respecter un cahier des charges très strict. La protection peut concerner la ressource en eau, la biodiversité (habitat naturel, faune, flore), le patrimoine naturel, etc.\nA titre d’exemple, la ville de New York a choisi d’acquérir et protéger des zones humides pour éviter de construire de nouvelles installations de filtrations de l’eau, coûteuses et consommatrices d’énergie. Cette action s’inscrit dans une politique de protection de la ressource plus large ciblant également la réduction de la pollution par l’incitation des agriculteurs à choisir des modes de production plus respectueux de l’eau et de l’environnement.";
	public const string UpgradeDescription2_11="Le reméandrage consiste à recréer artificiellement le fonctionnement naturel d’un cours d’eau en allongeant son tracé et réduisant sa pente. Cet aménagement redonne au cours d’eau sa forme sinueuse, ce qui lui permet d’améliorer ses fonctions de régulation de la qualité de l’eau (fonction biogéochimique), ses fonctions de régulation des écoulements (fonction physique) et ses fonctions de support à la biodiversité (fonction biologique).\n\nUne forme sinueuse se traduit par une augmentation de la longueur du cours d’eau et donc de la longueur des zones d’interface eau/sol. Ces zones d’interface sont particulièrement propices à l’activité des micro-organismes participant à la dégradation des matières organiques polluantes. Un cours d’eau plus long permet également de stocker plus d’eau, ce qui limite l’ampleur des crues en aval.\nUne forme sinueuse permet en outre de limiter la vitesse d’écoulement du cours d’eau en réduisant sa pente. Une vitesse d’écoulement plus faible limite l’érosion des bordures du cours d’eau, ce qui favorise l’activité de régulation de la qualité de l’eau des zones d’interface sol/eau et donc la dégradation de certains polluants.\n\nEnfin, une forme sinueuse participe à la diversification des habitats des espèces végétales et animales.";
	public const string UpgradeDescription2_12="Cet aménagement améliore les fonctions des bordures du cours d’eau : régulation de la qualité de l’eau (fonction biogéochimique), régulation des écoulements (fonction physique) et support à la biodiversité (fonction biologique).\n\nLe réaménagement des berges consiste à modifier leur forme (pente et bordure sinueuse) et à favoriser le développement d’une végétation propice au bon fonctionnement du cours d’eau et des écosystèmes. Des berges aménagées peuvent accueillir certaines activités de loisirs comme la pêche ou la baignade.\n\nUne modification du profil de la berge consiste généralement à rendre la pente plus douce. Cet aménagement permet de recréer un espace pour le développement d’une végétation de bordure de cours d’eau diversifiée mais également de favoriser l’installation d’une faune variée (oiseaux d’eau, poissons, insectes, etc.).\n\nCet aménagement limite aussi les risques d'érosion par les crues ou le ruissellement, ce qui favorise l’activité de régulation de la qualité de l’eau des zones d’interface sol/eau et donc la dégradation de certains polluants.\n\nL’aménagement peut se compléter par la mise en place d’une végétation adaptée (frênes, saules, aulnes, viorne, cornouiller, sureau, etc.). ";
	public const string UpgradeDescription2_13="Les milieux naturels, et tout particulièrement les zones humides, fournissent des biens et des services utiles au bien-être de la population. Ces biens et services peuvent faire l’objet d’une valorisation qui peut prendre plusieurs formes : aménagement d’espaces de loisirs (parcours santé, tables de piquenique, etc.), exploitation de ressources végétales (bois, roseaux, baies, etc.) et animales (poissons, gibier, etc.). Elle génère donc des revenus directs (vente de ressources, accès payants) et indirects (attractivité de la ville la plus proche).";
	public const string UpgradeDescription2_14="Les barrages hydroélectriques sont des aménagements sujets à controverses du fait de leurs multiples impacts, positifs comme négatifs. Outre le rôle positif de l'hydroélectricité dans la lutte contre les émissions de gaz à effets de serres, les barrages hydroélectriques présentent des avantages multiples:\n\n•  ils permettent de stocker de l'eau en période de crue limitant ainsi en aval l'ampleur des inondations;\n\n•  ils permettent de soutenir le débit de cours d'eau en période d'étiage en restituant de manière progressive une partie de l'eau qu'ils stockent;\n\n•  ils peuvent participer à l'alimentation en eau des villes;\n\n•  les retenues d'eau peuvent offrir des espaces de loisirs. \n\nEn contrepartie, il convient de noter que ces aménagements génèrent des nuisances affectant à la fois l'environnement et la populations riveraines:\n\n•  la construction d'un barrage s'accompagne d'un ennoiement des secteurs situés à l'amont, ce qui affecte la qualité de vie des habitants (potentiel déplacement de population) et l'intégrité des écosystèmes.\n\n•  les barrages altèrent la dynamique naturelle du cours d'eau ce qui affecte la qualité de l'eau et de la biodiversité en aval ;\n\n•  ils constituent des obstacles à la libre circulation des espèces aquatiques ainsi que des sédiments charriés par le cours d'eau.\n\n•  les vidanges de barrage ont également un impact sur la qualité des écosystèmes situés en aval (arrivée massive de sédiments) et peuvent poser des questions de sécurité des personnes (nécessité de sécuriser les zones pouvant être inondées en aval en période de vidange).";
	public const string UpgradeDescription2_15="L’agriculture biologique limite l’utilisation d’engrais de synthèse et de pesticides pour les cultures et d’antibiotiques et d’hormones de croissance pour l’élevage. Ces produits ne se retrouvent donc ni dans les sols, ni dans les cours d’eau, ni dans les nappes d’eau souterraine.\n\nL’agriculture biologique participe à l’amélioration de la structure du sol et de sa capacité de rétention en eau, grâce à la rotation des cultures, la sélection judicieuse des plantes et l’utilisation d’engrais organiques. L’augmentation de la qualité générale du sol réduit également le besoin d’irrigation. Certaines associations de cultures permettent de maintenir de bons rendements et de lutter contre les parasites.\n\nA titre d’exemple, la ville de Munich a décidé de maîtriser la qualité de l’approvisionnement en eau en agissant directement auprès des agriculteurs. Ces derniers ont été incités à se convertir à une production de type biologique par des aides et des subventions. Aujourd’hui, plus de 70% de la surface des terres cultivables est convertie et la teneur en nitrate de l’eau consommée par la population est largement inférieure à la norme légale. Pour la municipalité, les mesures préventives d’appui à l’agriculture biologiques coûtent 30 fois moins chères qu’un traitement curatif.";
	public const string UpgradeDescription2_16="L’agriculture intensive a comme objectif une rentabilité économique maximale : produire le plus pour une surface donnée.\n\nPour cela on utilise:\n\n•  un équipement adapté (moissonneuse batteuse, irrigation, technologies de suivi et traitement des cultures, etc.);\n\n•  une utilisation optimale de la surface cultivée (cycles de culture rapprochés);\n\n•  des engrais pour améliorer la croissance des plantes et des pesticides pour lutter contre les mauvaises herbes, champignons ou insectes qui pourraient les détruire.\n\nLes engrais et les pesticides constituent des pollutions chimiques nuisibles à la qualité de l’environnement, la qualité de l’eau et celle des milieux aquatiques du fait du ruissellement et de l’infiltration. Ce type d’agriculture nécessite également de grandes quantités d’eau pour optimiser la croissance des plantes. A titre d’exemple, le maïs, céréale d’Amérique centrale, en zone subtropicale, a besoin de beaucoup d’eau pour sa croissance. Sous nos latitudes, ce pic de croissance coïncide souvent avec la période la plus chaude de l’année. Le besoin d’eau est donc important lorsque la ressource en eau est sous tension (peu de précipitation) et l’évaporation maximale (chaleur).";
	public const string UpgradeDescription2_17="Les bandes enherbées sont des aménagements dédiés aux activités agricoles. Elles agissent comme un filtre pour la qualité des eaux. Elles limitent les transferts des produits phytosanitaires vers les eaux de surface en les interceptant avant leur arrivée dans le milieu naturel.\n\nLeur effet est donc bénéfique pour la qualité de l’eau et pour l’environnement en général. Elles réduisent également les phénomènes d’érosion du sol.\n\nLes bandes enherbées mesurent au moins 5 mètres de large et doivent être disposées entre la parcelle exploitée et le cours d’eau.\n\nElles se composent d’espèces végétales adaptées au type de culture, choisies de manière à favoriser la régulation biologique et limiter le risque de parasites pour les cultures. Les débris végétaux et l’humus présents dans les bandes enherbées fixent les substances organiques et minérales. Les résidus organiques et les produits phytosanitaires sont dégradés par leur activité biologique. Une bande enherbée de 5 mètre de large suffit à réduire d’au moins 70% les transferts de polluants dans les milieux aquatiques.\n\nL’utilisation des bandes enherbées et d’autant plus efficace que la mesure est associée à un programme d’incitation à l’adoption de cultures moins gourmandes en engrais et pesticides.\n\nCette amélioration est réservée aux cases agriculture intensive et agriculture traditionnelle. Elle n’a pas d’utilité dans le cas de l’agriculture biologique qui, de fait, limite l’utilisation des engrais et pesticides de synthèse.";
	public const string UpgradeDescription2_18="La quantité de polluants arrivant dans le milieu peut être réduite à l’aide de zones humides artificielles. En effet, elles récupèrent les eaux de ruissellement des surfaces imperméabilisées (routes, parking) ainsi que les eaux polluées rejetées par certaines activités. Une végétation adaptée (par exemple roseaux) permet une filtration mécanique des polluants et participe à la dégradation de certains polluants.";

	//Upgrades' availability levels
	public const int DispoUpgrade0=3;
	/// <summary>
	/// DispoUpgrade0 to 3 are passed as the last argument of the four UpgradeProductionList
	/// entries. Their value 3 lines up with index 3 of PopulationValues, 10000, the threshold named
	/// in the matching short descriptions.
	/// </summary>
	public const int DispoUpgrade1=3;
	public const int DispoUpgrade2=3;
	public const int DispoUpgrade3=3;
	public const int DispoUpgrade4=3;
	public const int DispoUpgrade5=3;
	public const int DispoUpgrade6=3;
	public const int DispoUpgrade7=3;
	public const int DispoUpgrade8=3;
	public const int DispoUpgrade9=3;
	/// <summary>
	/// DispoUpgrade10 to 18 are all 0. The tile upgrade arrays below pass a literal 0 as their last
	/// argument rather than these constants.
	/// </summary>
	public const int DispoUpgrade10=0;
	public const int DispoUpgrade11=0;
	public const int DispoUpgrade12=0;
	public const int DispoUpgrade13=0;
	public const int DispoUpgrade14=0;
	public const int DispoUpgrade15=0;
	public const int DispoUpgrade16=0;
	public const int DispoUpgrade17=0;
	public const int DispoUpgrade18=0;

	/// <summary>
	/// Each Tips takes a title, a text and a third integer. Tips0 to Tips5 take 1, Tips6 to Tips9
	/// take 2, Tips10 to Tips14 take 3, and the last three take 4, 5 and 9.
	/// </summary>
	public static Tips Tips0 = new Tips(TipsTitle0,TipsText0,1);
	public static Tips Tips1 = new Tips(TipsTitle1,TipsText1,1);
	public static Tips Tips2 = new Tips(TipsTitle2,TipsText2,1);
	public static Tips Tips3 = new Tips(TipsTitle3,TipsText3,1);
	public static Tips Tips4 = new Tips(TipsTitle4,TipsText4,1);
	public static Tips Tips5 = new Tips(TipsTitle5,TipsText5,1);
	public static Tips Tips6 = new Tips(TipsTitle6,TipsText6,2);
	public static Tips Tips7 = new Tips(TipsTitle7,TipsText7,2);
	public static Tips Tips8 = new Tips(TipsTitle8,TipsText8,2);
	
	/// <summary>
	/// Declared out of numeric order. These initializers read only consts, so their order has no
	/// effect, and TipsList, declared after all of them, finds every one already built.
	/// </summary>
	public static Tips Tips10 = new Tips(TipsTitle10,TipsText10,3);
	public static Tips Tips9 = new Tips(TipsTitle9,TipsText9,2);
	/// <summary>
	/// Tips13 is built from TipsTitle11/TipsText11 and Tips11 from TipsTitle13/TipsText13, so for
	/// these two the field number and the text number differ.
	/// </summary>
	public static Tips Tips13 = new Tips(TipsTitle11,TipsText11,3);
	public static Tips Tips12 = new Tips(TipsTitle12,TipsText12,3);
	public static Tips Tips11 = new Tips(TipsTitle13,TipsText13,3);
	public static Tips Tips14 = new Tips(TipsTitle14,TipsText14,3);
	
	public static Tips Tips15 = new Tips(TipsTitle15,TipsText15,4);
	public static Tips Tips16 = new Tips(TipsTitle16,TipsText16,5);
	/// <summary>
	/// The third value jumps from the 5 of the previous tip to 9; no tip uses 6, 7 or 8.
	/// </summary>
	public static Tips Tips17 = new Tips(TipsTitle17,TipsText17,9);

	/// <summary>
	/// Positions 0 to 8 hold Tips0 to Tips8. Positions 9 to 14 hold Tips10, Tips9, Tips11, Tips12,
	/// Tips13 and Tips14, which carry texts 10, 9, 13, 12, 11 and 14. Positions 15 to 17 hold
	/// Tips15 to Tips17, so valid indices run 0 to 17. The array must stay below the Tips fields,
	/// because a static field read before its initializer runs is still null.
	/// </summary>
	public static Tips[] TipsList = new Tips[]{Tips0,Tips1,Tips2,Tips3,Tips4,Tips5,Tips6,Tips7,Tips8,Tips10,Tips9,Tips11,Tips12,Tips13,Tips14,Tips15,Tips16,Tips17};

//-------------Values needed to be met in order to attain the next Population level
	//Flow wanted at a given population
	public static float[] PopulationWantedFlow={10, 30, 50, 70, 90, 110, 130, 150 };
	//Economy wanted at a given population
	public static float[] PopulationWantedEconomy={400, 600, 800, 1000, 1200, 1400, 1600, 1800};
	//Environment wanted at a given population
	public static float[] PopulationWantedEnvironment={800, 1000, 1200, 1400, 1600, 1800, 2000, 2200};
	//Quality wanted at a given population
	public static float[] PopulationWantedQuality={50, 55, 60, 70, 75, 80, 90, 100};

	//Population levels
	public static int[] PopulationValues={500, 2000, 5000, 10000, 50000, 100000, 500000, 1000000};
	/// <summary>
	/// The seven population arrays each have eight entries, and index i describes the same level in
	/// all of them, so they must keep the same length and order. Example at index 3: population
	/// 10000, wanted flow 70, economy 1000, environment 1400, quality 70, augmentation 0.075 and
	/// bonus 2. Augmentation falls from 0.2 at index 0 to 0.01 at index 7.
	/// </summary>
	public static float[] PopulationAugmentationValues={0.2f, 0.15f, 0.1f, 0.075f, 0.05f, 0.03f, 0.02f, 0.01f};
	/// <summary>
	/// Bonus points rise with the level, from 0.5 at index 0 to 10 at index 7. The int literals
	/// among them are stored as float like the rest.
	/// </summary>
	public static float[] PopulationBonusPoints={0.5f, 1, 1.5f, 2f, 2.5f, 4, 6.5f, 10};

	
	/// <summary>
	/// An empty array, not null: its Length is 0, so a loop over it does nothing.
	/// </summary>
	public static UpgradePopulationStats[] UpgradePopulationStatsList={
		
	};

	/// <summary>
	/// Four city-wide upgrades. Each has a name, seven numbers, a short and a detailed description,
	/// and an availability value. The names copy UpgradeName1 to 4 as literals; the short texts are
	/// UpgradeDescription1 to 4 and the detailed ones 2_0, 2_3, 2_6 and 2_8. Code that indexes this
	/// array by position depends on this order.
	/// </summary>
	public static UpgradeProduction[] UpgradeProductionList={
		//Sensitization
		new UpgradeProduction("Education à l'environnement", 0, 100, 25, 100, 0, -10, 700, UpgradeDescription1, UpgradeDescription2_0, DispoUpgrade0),
		//Dams and pipeline
		new UpgradeProduction("Digues et aqueduc", 0, 200, 50, -200, 50, -40, 600, UpgradeDescription2, UpgradeDescription2_3, DispoUpgrade1),
		//Laws
		new UpgradeProduction("Lois de protection de l'environnement", 0, -200, 100, 400, 0, 0, 600, UpgradeDescription3, UpgradeDescription2_6, DispoUpgrade2),
		//Train and road
		new UpgradeProduction("Réseau de transports", 0, 500, -150,-100, 0, 0, 200, UpgradeDescription4, UpgradeDescription2_8, DispoUpgrade3),
	};
	/// <summary>
	/// Base numbers of the forest tile, whose CaseStatistics carries the name Forêt and the OTHER
	/// type. Quantity is a float while the other figures are ints; all five are passed in the order
	/// eco, env, qual, quant, cost to the constructor below.
	/// </summary>
	public static int EcoOthers=0;
	public static int EnvOthers=50;
	public static int QualOthers=0;
	public static float QuantOthers=0;
	public static int CostOthers=0;

	public static Case.TypeCase typeOthers=Case.TypeCase.OTHER;
	/// <summary>
	/// The short description names Protection and Valorisation as the possible upgrades, which are
	/// exactly the two entries of AvailableUpgradeOthers. DescriptionOthers2 holds the longer text.
	/// </summary>
	public static string DescriptionOthers="La forêt participe à la qualité de l’environnement. Au même titre que les zones humides elle participe à la régulation de la quantité et la qualité de l’eau. Ce type de milieu naturel permet de connecter une zone humide au cours d’eau. Evolutions possibles : protection - valorisation";
	public static string DescriptionOthers2="Les forêts sont des milieux naturels appréciés par les habitants pour de multiples raisons : calme, valeur patrimoniale, cueillette (champignons, baies, végétaux), observation de la faune, etc. Elles contribuent à l’équilibre d’un territoire, à son identité et à la qualité de ses paysages.\n\nLes forêts améliorent la qualité de l’environnement en général de par leur fonctions de stockage du CO2 et de production d’oxygène. Elles ont également un impact positif sur les écoulements des eaux, la qualité de l’eau et constituent des réservoirs importants de biodiversité.";

	//Describes from 0 to the number of the upgrade
	public static UpgradeModifications[] AvailableUpgradeOthers={
		new UpgradeModifications("Protection",0,10,5,5,0,15, UpgradeDescription10, UpgradeDescription2_10, 0),
		new UpgradeModifications("Valorisation",10,0,0,0,0,5, UpgradeDescription13, UpgradeDescription2_13, 0),
	};

	/// <summary>
	/// Row i belongs to upgrade i of AvailableUpgradeOthers and lists the positions of the upgrades
	/// it excludes. Protection (0) excludes 1, Valorisation, and Valorisation excludes 0, matching
	/// the texts that say the two cannot be combined. The rows must follow any reordering of the
	/// upgrade array.
	/// </summary>
	public static int[][] IncompatibleUpgradeOthers=new int[][]{
		new int[]{1}, new int[]{0}
	};

	/// <summary>
	/// The availability value passed last to CaseStatisticsOther just below. That constructor
	/// receives all these fields by position, so each must be declared above it.
	/// </summary>
	public static int DispoOther=0;
	//Création du caseStat 
	static CaseStatistics CaseStatisticsOther=new CaseStatistics(EcoOthers, EnvOthers, QualOthers, QuantOthers, 
	                                             		CostOthers, AvailableUpgradeOthers, typeOthers, "Forêt", IncompatibleUpgradeOthers,
	                                                         DescriptionOthers,DescriptionOthers2, DispoOther);

//------------------------WATER


	public static int EcoWater=0;
	/// <summary>
	/// River base values. The river has no quantity or cost fields, so its CaseStatistics gets
	/// literal 0f and 0 in those positions.
	/// </summary>
	public static int EnvWater=50;
	public static int QualWater=20;
	
	public static Case.TypeCase typeWater=Case.TypeCase.WATER;
	public static string DescriptionWater="Le cours d’eau est l’élément central du jeu. Son débit aléatoire et sa forme conditionnent le fonctionnement des zones humides et par extension, la quantité et la qualité d’eau disponible pour la ville et les activités.";
	/// <summary>
	/// Built from three literals joined with +. DescriptionFirstWater2 holds the same text as a
	/// separate copy, as DescriptionFirstWater does for DescriptionWater, so an edit has to be made
	/// in both places.
	/// </summary>
	public static string DescriptionWater2="Le rôle principal du cours d’eau est le transfert de l’eau de l’amont vers l’aval. Il soutient l’approvisionnement en eau de la ville et des activités économiques.\n\nSes caractéristiques physiques propres (forme, longueur, largeur, composition du fond du lit mineur et majeur) influencent son pouvoir épurateur,la diversité des habitats et la biodiversité associée, son rôle sur l’hydrologie en général (quantité d’eau, vitesse d’écoulement, connexion des annexes hydrauliques, etc.).\n\nLes bordures d’un cours d’eau sont des zones humides. Il s’agit de zones d’interface entre les milieux terrestres et les milieux aquatiques.\n\nLes bordures se caractérisent idéalement par une végétation diversifiée selon le site et le profil de la berge. Les zones les plus soumises à l’érosion – les plus proches de l’eau - sont propices au développement d’une végétation de type herbacé. Les zones moins soumises à l’érosion sont propices au développement d’arbres et arbustes.\n\nLes bordures de cours d’eau sont particulièrement propices à la régulation de la qualité de l’eau. Il s’agit d’une régulation biogéochimique où interviennent des processus mécaniques et biologiques :\n\n"+
		"•  Le niveau mécanique : les bordures de cours d’eau boisées jouent un rôle de barrière mécanique à l’érosion et au ruissellement, donc au déplacement de polluants. Les zones de méandres favorisent les échanges d’eau et de polluants entre les eaux de surface et souterraine. Ces zones participent aux processus de dilution et aux processus de dépuration de par ces échanges dynamiques.\n\n"+
		"•  Le niveau biologique : le fait que l’eau se ralentisse favorise l’activité de bactéries qui vont contribuer à dégrader la matière organique et certains polluants contenus dans l’eau. Certains végétaux peuvent capter et accumuler les polluants grâce à leurs racines.\n\nCes zones d’interface constituent des espaces privilégiés pour la faune et la flore, offrant des habitats aquatiques et terrestres diversifiés et un ensoleillement réduit (limitant la température de l’eau et le développement  d’algues).";
	
	/// <summary>
	/// Four river upgrades. IncompatibleUpgradeWater refers to their positions 0 to 3, so the two
	/// arrays have to change together.
	/// </summary>
	public static UpgradeModifications[] AvailableUpgradeWater={
		new UpgradeModifications("Méandres",0,10,10,0,10,10, UpgradeDescription11, UpgradeDescription2_11, 0),
		new UpgradeModifications("Berge aménagée",0,10,50,0,0,30, UpgradeDescription12, UpgradeDescription2_12, 0),
		new UpgradeModifications("Protection",0,10,5,5,0,15, UpgradeDescription10, UpgradeDescription2_10, 0),
		new UpgradeModifications("Valorisation",10,0,0,0,0,5, UpgradeDescription13, UpgradeDescription2_13, 0),
	};

	/// <summary>
	/// Méandres and Berge aménagée have null rows and exclude nothing; Protection (2) excludes 3
	/// and Valorisation (3) excludes 2. Rows may be null rather than empty arrays, so code reading
	/// a row cannot assume it exists.
	/// </summary>
	public static int[][] IncompatibleUpgradeWater={
		null,null,new int[]{3},new int[]{2}
	};
	
	public static int DispoWater=0;

	/// <summary>
	/// Uses the twelve-argument form: eco, env, qual, quant, cost, upgrades, type, display name,
	/// incompatibilities, short description, long description and availability.
	/// </summary>
	static CaseStatistics CaseStatisticsWater=new CaseStatistics(EcoWater, EnvWater, QualWater, 0f, 
	                                             		0, AvailableUpgradeWater, typeWater, "Rivière", IncompatibleUpgradeWater,
	                                                         DescriptionWater,DescriptionWater2, DispoWater);


//-----------------------FIRST WATER
	public static int EcoFirstWater=0;
	/// <summary>
	/// The upstream river tile has the same base values, type, name and descriptions as the
	/// ordinary river. Only its upgrade array and its null incompatibility table differ.
	/// </summary>
	public static int EnvFirstWater=50;
	public static int QualFirstWater=20;
	
	/// <summary>
	/// Both river entries have type WATER and the name Rivière, so those cannot tell them apart.
	/// They are separate entries, at positions 1 and 9 of CaseStatisticsList.
	/// </summary>
	public static Case.TypeCase typeFirstWater=Case.TypeCase.WATER;
	public static string DescriptionFirstWater="Le cours d’eau est l’élément central du jeu. Son débit aléatoire et sa forme conditionnent le fonctionnement des zones humides et par extension, la quantité et la qualité d’eau disponible pour la ville et les activités.";
	public static string DescriptionFirstWater2="Le rôle principal du cours d’eau est le transfert de l’eau de l’amont vers l’aval. Il soutient l’approvisionnement en eau de la ville et des activités économiques.\n\nSes caractéristiques physiques propres (forme, longueur, largeur, composition du fond du lit mineur et majeur) influencent son pouvoir épurateur,la diversité des habitats et la biodiversité associée, son rôle sur l’hydrologie en général (quantité d’eau, vitesse d’écoulement, connexion des annexes hydrauliques, etc.).\n\nLes bordures d’un cours d’eau sont des zones humides. Il s’agit de zones d’interface entre les milieux terrestres et les milieux aquatiques.\n\nLes bordures se caractérisent idéalement par une végétation diversifiée selon le site et le profil de la berge. Les zones les plus soumises à l’érosion – les plus proches de l’eau - sont propices au développement d’une végétation de type herbacé. Les zones moins soumises à l’érosion sont propices au développement d’arbres et arbustes.\n\nLes bordures de cours d’eau sont particulièrement propices à la régulation de la qualité de l’eau. Il s’agit d’une régulation biogéochimique où interviennent des processus mécaniques et biologiques :\n\n"+
		"•  Le niveau mécanique : les bordures de cours d’eau boisées jouent un rôle de barrière mécanique à l’érosion et au ruissellement, donc au déplacement de polluants. Les zones de méandres favorisent les échanges d’eau et de polluants entre les eaux de surface et souterraine. Ces zones participent aux processus de dilution et aux processus de dépuration de par ces échanges dynamiques.\n\n"+
		"•  Le niveau biologique : le fait que l’eau se ralentisse favorise l’activité de bactéries qui vont contribuer à dégrader la matière organique et certains polluants contenus dans l’eau. Certains végétaux peuvent capter et accumuler les polluants grâce à leurs racines.\n\nCes zones d’interface constituent des espaces privilégiés pour la faune et la flore, offrant des habitats aquatiques et terrestres diversifiés et un ensoleillement réduit (limitant la température de l’eau et le développement  d’algues).";
	
	/// <summary>
	/// The hydroelectric dam appears in this array and in no other upgrade array of this class;
	/// UpgradeDescription14 describes it as reserved for the first river tile.
	/// </summary>
	public static UpgradeModifications[] AvailableUpgradeFirstWater={
		new UpgradeModifications("Barrage Hydroélectrique",70, -50,-30,0,20,50, UpgradeDescription14, UpgradeDescription2_14, 0),
	};
	
	/// <summary>
	/// Null rather than an empty jagged array, since a single upgrade has nothing to exclude.
	/// Industry, Services, NuclearPlant and Airport use null the same way.
	/// </summary>
	public static int[][] IncompatibleUpgradeFirstWater=null;
	
	public static int DispoFirstWater=0;
	
	/// <summary>
	/// The same twelve-argument form as the ordinary river, with the dam-only upgrade array and a
	/// null incompatibility table.
	/// </summary>
	static CaseStatistics CaseStatisticsFirstWater=new CaseStatistics(EcoFirstWater, EnvFirstWater, QualFirstWater, 0f, 
	                                             		0, AvailableUpgradeFirstWater, typeFirstWater, "Rivière", IncompatibleUpgradeFirstWater,
	                                                         DescriptionFirstWater,DescriptionFirstWater2, DispoFirstWater);
	
	
	
	
	/// <summary>
	/// Agriculture base values: quality -40 and quantity -1. Apart from the nuclear plant's -10, it
	/// is the only tile here with a negative quantity.
	/// </summary>
	public static int EcoAgriculture=30;
	public static int EnvAgriculture=10;
	public static int QualAgriculture=-40;
	public static float QuantAgriculture=-1;
	public static int CostAgriculture=10;

	/// <summary>
	/// Five tile kinds share HUMAN: agriculture, industry, services, nuclear plant and airport.
	/// </summary>
	public static Case.TypeCase typeAgriculture=Case.TypeCase.HUMAN;
	public static string DescriptionAgriculture="L’agriculture est le premier type d’activité économique disponible. Elle consomme de l’eau et des produits polluants (engrais et pesticides) dégradant la qualité de l’eau et de l’environnement. Evolutions possibles : agriculture intensive, agriculture biologique, bandes enherbées.";
	public static string DescriptionAgriculture2="L’agriculture est une activité particulière dans ses rapports à l’homme et l’environnement. Elle permet à l’homme, par son travail et la maîtrise de processus naturels tels que sélection et la croissance des plantes, de fournir les aliments et matériaux de base à la population.\n\nLes activités agricoles installées sur les plaines d’inondation profitent de leurs sols riches puisqu’il s’agit de lieux d’accumulation de sédiments transportés puis déposés par le cours d’eau lors des crues.\n\nL’agriculture moderne utilise souvent des engrais pour améliorer la croissance des plantes, et des pesticides pour lutter contre les mauvaises herbes, champignons ou insectes qui pourraient les détruire. Ces produits constituent des pollutions chimiques nuisibles à la qualité de l’environnement, la qualité de l’eau et celle des milieux aquatiques du fait du ruissellement et de l’infiltration. Ce type d’agriculture nécessite également de grandes quantités d’eau pour optimiser la croissance des plantes. A titre d’exemple, le maïs, céréale d’Amérique centrale, en zone subtropicale, a besoin de beaucoup d’eau pour sa croissance. Sous nos latitudes, ce pic de croissance coïncide souvent avec la période la plus chaude de l’année. Le besoin d’eau est donc important lorsque la ressource en eau est sous tension (peu de précipitations) et l’évaporation maximale (chaleur).";
	
	/// <summary>
	/// Organic farming, intensive farming and grass strips sit at positions 0, 1 and 2, the
	/// positions that IncompatibleUpgradeAgriculture uses.
	/// </summary>
	public static UpgradeModifications[] AvailableUpgradeAgriculture={
		new UpgradeModifications("agriculture bio",0,30,40,-1,0,5, UpgradeDescription15, UpgradeDescription2_15, 0),
		new UpgradeModifications("Agriculture intensive",20,-10,-40,0,0,5, UpgradeDescription16, UpgradeDescription2_16, 0),
		new UpgradeModifications("Bandes enherbées",0,10,30,0,0,5, UpgradeDescription17, UpgradeDescription2_17, 0),
	};

	/// <summary>
	/// Organic farming (0) excludes intensive farming (1) and grass strips (2), and each of those
	/// excludes only 0, so 1 and 2 can be combined. This matches the texts: organic and intensive
	/// farming exclude each other, and strips are unavailable for organic farming.
	/// </summary>
	public static int[][] IncompatibleUpgradeAgriculture=new int[][]{
		new int[]{1,2},new int[]{0},new int[]{0}
	};
	
	/// <summary>
	/// 0, like the forest, river and wet-zone tiles; the other human activities below use 1 to 4.
	/// </summary>
	public static int DispoAgriculture=0;
	
	/// <summary>
	/// Agriculture is the only HUMAN tile with an incompatibility table; the other four pass null.
	/// </summary>
	static CaseStatistics CaseStatisticsAgriculture=new CaseStatistics(EcoAgriculture, EnvAgriculture, QualAgriculture, QuantAgriculture, 
	                                             		CostAgriculture, AvailableUpgradeAgriculture, typeAgriculture, "Agriculture", IncompatibleUpgradeAgriculture,
	                                                       DescriptionAgriculture,DescriptionAgriculture2,DispoAgriculture);


	/// <summary>
	/// Industry gives more economy than farming (70 against 30), a worse quality impact (-60
	/// against -40), and costs twice as much (20 against 10).
	/// </summary>
	public static int EcoIndustry=70;
	public static int EnvIndustry=0;
	public static int QualIndustry=-60;
	public static float QuantIndustry=0;
	public static int CostIndustry=20;

	public static Case.TypeCase typeIndustry=Case.TypeCase.HUMAN;
	/// <summary>
	/// The 2000-inhabitant threshold stated here equals PopulationValues[1], and DispoIndustry is
	/// 1.
	/// </summary>
	public static string DescriptionIndustry="Les industries sont disponibles pour les villes de plus de 2000 habitants. Elles produisent des biens et de la richesse économique. Leur impact est négatif sur la qualité de l’eau et sur l’environnement. Evolution possible : réduction des impacts";
	public static string DescriptionIndustry2="Du boulon, en passant par la passoire, la chaussette, les nuggets ou l’automobile, l’industrie produit l’ensemble des biens de consommation courants de notre société. Cette production transforme des matériaux (matières premières ou produits d’autres industries) par le travail de la main d’œuvre et l’utilisation de machines et d’énergie.\n\nCette production génère des rejets polluants dans l’atmosphère (gaz à effet de serre), sur la terre (déchets solides) ou dans l’eau (pollution chimique ou par les métaux lourds). Le fonctionnement de l’industrie nécessite également de lourdes infrastructures pour le transport, la transformation et la distribution des produits. Ces infrastructures sont elles-mêmes sources de revenus économiques et de pressions sur l’environnement.";
	
	/// <summary>
	/// Réduction des impacts exists as three separate instances: here, for services and for the
	/// airport, each with its own numbers. This one and the services one differ only in the last
	/// value (5 here, 10 there). The airport one has 0 where these two have 10 as the second value.
	/// </summary>
	public static UpgradeModifications[] AvailableUpgradeIndustry={
		new UpgradeModifications("Réduction des impacts",0,10,30,0,0,5, UpgradeDescription18, UpgradeDescription2_18, 0),
	};
	
	public static int[][] IncompatibleUpgradeIndustry=null;

	public static int DispoIndustry=1;

	static CaseStatistics CaseStatisticsIndustry=new CaseStatistics(EcoIndustry, EnvIndustry, QualIndustry, QuantIndustry, 
	                                             		CostIndustry, AvailableUpgradeIndustry, typeIndustry, "Industrie", IncompatibleUpgradeIndustry,
	                                                       DescriptionIndustry,DescriptionIndustry2,DispoIndustry);



	/// <summary>
	/// Same economy as industry (70), half its negative quality (-30 against -60), and double its
	/// cost (40 against 20).
	/// </summary>
	public static int EcoServices=70;
	public static int EnvServices=0;
	public static int QualServices=-30;
	public static float QuantServices=0;
	public static int CostServices=40;

	public static Case.TypeCase typeServices=Case.TypeCase.HUMAN;
	/// <summary>
	/// The 5000 threshold stated here equals PopulationValues[2], and DispoServices is 2.
	/// </summary>
	public static string DescriptionServices="Les services constituent le type d’activité économique le plus rentable. Il est possible de les construire dans une ville contenant au moins 5000 habitants. Les services dégradent moins la qualité de l’eau que les autres types d’activité. Evolution possible : réduction des impacts";
	public static string DescriptionServices2="Prendre le bus, ouvrir son robinet, acheter des chewing-gums, dormir à l’hôtel, faire réparer sa chaudière, changer d’opérateur de téléphonie… Les services constituent la principale source d’activités et de revenus de nos économies.\n\nCe type d’activité mobilise de nombreuses ressources, technologies et infrastructures (réseaux de télécommunications et d’énergie) et sont de grandes consommatrices d’espace.\n\nLes pressions exercées sur l’environnement et la ressource en eau ne sont pas négligeables notamment du fait des besoins intermédiaires tels que les transports, la logistique ou la consommation d’énergie. ";
	
	public static UpgradeModifications[] AvailableUpgradeServices={
		new UpgradeModifications("Réduction des impacts",0,10,30,0,0,10, UpgradeDescription18, UpgradeDescription2_18, 0),
	};
	
	public static int[][] IncompatibleUpgradeServices=null;

	public static int DispoServices=2;
	
	static CaseStatistics CaseStatisticsServices=new CaseStatistics(EcoServices, EnvServices, QualServices, QuantServices, 
	                                             		CostServices, AvailableUpgradeServices, typeServices, "Services", IncompatibleUpgradeServices,
	                                                    DescriptionServices,DescriptionServices2,DispoServices);



	/// <summary>
	/// The largest economy (150) and cost (200) of any tile here, with quality -50 and quantity
	/// -10.
	/// </summary>
	public static int EcoNuclearPlant=150;
	public static int EnvNuclearPlant=0;
	public static int QualNuclearPlant=-50;
	public static float QuantNuclearPlant=-10;
	public static int CostNuclearPlant=200;

	public static Case.TypeCase typeNuclearPlant=Case.TypeCase.HUMAN;

	public static string DescriptionNuclearPlant="La centrale nucléaire est une infrastructure de production d’énergie réservée aux très grandes villes de plus de 20000 habitants. Elle est source de revenus importants mais a un impact négatif sur la qualité de l’eau, sa quantité et sur l’environnement. Les centrales doivent toujours etre construite près du cours.Pas d’évolution possible.";
	public static string DescriptionNuclearPlant2="Les centrales nucléaires sont capables de produire de très grosses quantités d’énergie. Elles génèrent aussi de nombreux emplois et participent au développement économique du territoire.\n\nL’impact des centrales nucléaires sur l’environnement est essentiellement dû aux rejets radioactifs, thermiques et chimiques dans le milieu naturel. Elles ont un impact limité sur la qualité de l’air.\nLes centrales utilisent d’importantes quantités d’eau pour refroidir les réacteurs nucléaires. Pour alimenter leur circuit de refroidissement, l’eau est prélevée dans le milieu (cours d’eau ou eaux marines) à raison de plusieurs de dizaines de m3 par seconde (selon la puissance de la centrale). Une petite partie de l’eau utilisée est éliminée sous forme de vapeur d’eau. L’eau chaude non consommée est rejetée dans le milieu naturel et dégrade sa qualité et son équilibre.Il s’agit d’une pollution thermique.\n\nL’eau utilisée pour le refroidissement subit différents traitements chimiques pour pouvoir être utilisée dans les circuits de la centrale. Ces traitements chimiques induisent une augmentation de la teneur en sel des eaux rejetées dans le milieu.";
	
	/// <summary>
	/// Empty rather than null, so the nuclear plant offers no upgrade; its description likewise
	/// says no evolution is possible.
	/// </summary>
	public static UpgradeModifications[] AvailableUpgradeNuclearPlant={
	};
	
	/// <summary>
	/// An extra array that only the nuclear plant supplies. It goes to a constructor form that
	/// takes it right after the display name.
	/// </summary>
	public static int[] NuclearPlantPossiblePositions={1,3};
	
	public static int[][] IncompatibleUpgradeNuclearPlant=null;

	public static int DispoNuclearPlant=4;
	
	/// <summary>
	/// The thirteen-argument form: the twelve-argument order with NuclearPlantPossiblePositions
	/// inserted between the display name and the incompatibility table.
	/// </summary>
	static CaseStatistics CaseStatisticsNuclearPlant=new CaseStatistics(EcoNuclearPlant, EnvNuclearPlant, QualNuclearPlant, 
	                                             	QuantNuclearPlant, CostNuclearPlant, AvailableUpgradeNuclearPlant, typeNuclearPlant, 
	                                                "Centrale nucléaire",NuclearPlantPossiblePositions, IncompatibleUpgradeNuclearPlant,
	                                                DescriptionNuclearPlant,DescriptionNuclearPlant2,DispoNuclearPlant);



	/// <summary>
	/// Economy 100 and cost 100 fall between services and the nuclear plant; quality -50 equals the
	/// nuclear plant's.
	/// </summary>
	public static int EcoAirport=100;
	public static int EnvAirport=0;
	public static int QualAirport=-50;
	public static float QuantAirport=0;
	public static int CostAirport=100;

	public static Case.TypeCase typeAirport=Case.TypeCase.HUMAN;

	/// <summary>
	/// The 10000 threshold stated here equals PopulationValues[3], and DispoAirport is 3.
	/// </summary>
	public static string DescriptionAirport="L'aéroport est une infrastructure de transport réservée aux villes de plus de 10000 habitants. Il contribue à leur développement économique. Son impact est négatif sur la qualité de l'eau et de l'environnement. Evolution possible : réduction des impacts.";
	public static string DescriptionAirport2="Les aéroports sont des infrastructures adaptées à la demande de mobilité des populations. Ils permettent de voyager plus facilement et plus rapidement et participent donc à la dynamisation de l’économie du territoire.\n\nLes aéroports occupent beaucoup d’espace. Leur mise en place implique d’importantes surfaces imperméabilisées par du bitume ou des bâtiments. La construction d’aéroport impacte donc l’environnement en modifiant le fonctionnement des écosystèmes. Par exemple, l’eau ne peut plus circuler dans les sols. Il faut ajouter à cela l’ensemble des nuisances qui résultent de l’activité de l’aéroport, en considérant les impacts du transport aérien lui-même mais également celui des activités et infrastructures associées.\n\nDe nombreuses nuisances existent pour les populations riveraines, l’environnement (biodiversité) et la ressource en eau:"+
		"\n\n•  Pollution sonore : le bruit des avions à l’atterrissage et au décollage.\n\n•  Pollution de l’air : la combustion du kérosène produit des gaz nocifs pour la santé.\n\n•  Pollution des sols et des eaux: ces pollutions ont des origines multiples, tout d'abord les eaux de ruissellement sur les importantes surfaces imperméabilisées, mais aussi les rejets de déchets (eaux usées des aéroports et des avions) ainsi que les largages de kérosène.\n\n•  A ces pollutions doivent être ajoutées des pollutions chroniques (nettoyage des appareils, usure des pneumatiques, lavage des aires de stationnement, avitaillement…) et saisonnières (produits dégivrants pour les avions en période de gel).";
	
	public static UpgradeModifications[] AvailableUpgradeAirport={
		new UpgradeModifications("Réduction des impacts",0,0,30,0,0,5, UpgradeDescription18, UpgradeDescription2_18, 0),
	};
	
	public static int[][] IncompatibleUpgradeAirport=null;

	public static int DispoAirport=3;
	
	static CaseStatistics CaseStatisticsAirport=new CaseStatistics(EcoAirport, EnvAirport, QualAirport, QuantAirport, 
	                                             		CostAirport, AvailableUpgradeAirport, typeAirport,"Aéroport", IncompatibleUpgradeAirport,
	                                                       DescriptionAirport,DescriptionAirport2, DispoAirport);



	/// <summary>
	/// Pond values. Quantity (110) is positive, unlike the human tiles, and environment (150) is
	/// the highest of any tile here. The pond also has a separate unconnected environment figure
	/// and a normal capacity.
	/// </summary>
	public static int EcoPonds=0;
	public static int EnvPonds=150;
	/// <summary>
	/// Passed right after EnvPonds as the third constructor argument. At 60 it is well under
	/// EnvPonds's 150; the tips require wet zones to touch the river or another wet zone.
	/// </summary>
	public static int UnconnectedEnvPonds=60;
	public static int QualPonds=10;
	public static float QuantPonds=110;
	public static int CostPonds=20;
	/// <summary>
	/// NormalContenancePonds (80) is lower than QuantPonds (110). Both go to the constructor, with
	/// the cost and the fill and dry speeds between them.
	/// </summary>
	public static int NormalContenancePonds=80;

	/// <summary>
	/// Only ponds and flood plains use the ZH type, and only those two use the sixteen-argument
	/// constructor.
	/// </summary>
	public static Case.TypeCase typePonds=Case.TypeCase.ZH;

	/// <summary>
	/// The same Protection and Valorisation pair as the forest and river. Each array builds its own
	/// instances with identical arguments.
	/// </summary>
	public static UpgradeModifications[] AvailableUpgradePonds={
		new UpgradeModifications("Protection",0,10,5,5,0,15, UpgradeDescription10, UpgradeDescription2_10, 0),
		new UpgradeModifications("Valorisation",10,0,0,0,0,5, UpgradeDescription13, UpgradeDescription2_13, 0),
	};

	/// <summary>
	/// Same mutual exclusion as the forest: 0 excludes 1, and 1 excludes 0.
	/// </summary>
	public static int[][] IncompatibleUpgradePonds=new int[][]{
		new int[]{1}, new int[]{0}
	};

	public static string DescriptionPonds="Ces zones humides sont des espaces privilégiés pour la biodiversité terrestre et aquatique. Elles améliorent la qualité de l‘eau et de l’environnement. Les zones humides doivent rester connectées au cours d’eau pour être fonctionnelles. Evolutions possibles : protection, valorisation";
	
	public static string DescriptionPonds2="Les étangs sont des zones humides. Il s’agit de zones d’interface entre les milieux terrestres et les milieux aquatiques.\n\nLes étangs sont des milieux humides très riches sur le plan biologique car ils attirent de nombreuses espèces animales.\n\nEn effet, la richesse d'un étang en espèces animales est considérable tant sur le plan strictement aquatique qu'au niveau des rives. On y trouve des micro-organismes décomposeurs, du zooplancton, des poissons, des petits organismes vivant sur ou à proximité du fond, des oiseaux, des amphibiens, des mammifères, etc.\n\nLeur richesse botanique est également très importante (plantes aquatiques, plantes amphibies, plantes terrestres). Les ceintures végétales constituent un habitat privilégié, particulièrement productif et riche pour la flore et pour la faune.\n\nCette fonction de support à la biodiversité est la fonction prépondérante des étangs. Les étangs sont aussi des zones de stockage des eaux de surface lors des évènements pluvieux et des filtres naturels pour dépolluer les eaux de surface.";

	public static int DispoPonds=0;
	
	/// <summary>
	/// The sixteen-argument wet-zone form, in this order: eco, env, unconnected env, qual, quant,
	/// cost, fill speed, dry speed, normal capacity, upgrades, type, name, incompatibilities, two
	/// descriptions and availability.
	/// </summary>
	static CaseStatistics CaseStatisticsPonds=new CaseStatistics(EcoPonds, EnvPonds, UnconnectedEnvPonds, QualPonds, 
	                                             		QuantPonds, CostPonds, ZHFillSpeed,ZHDrySpeed,NormalContenancePonds, 
	                                               AvailableUpgradePonds, typePonds, "Etangs", IncompatibleUpgradePonds, DescriptionPonds, DescriptionPonds2,DispoPonds);


	
	/// <summary>
	/// Compared with the pond, the flood plain has a larger quantity (250 against 110) and capacity
	/// (175 against 80), but lower environment (50 against 150) and higher cost (50 against 20).
	/// </summary>
	public static int EcoFloodPlain=0;
	public static int EnvFloodPlain=50;
	/// <summary>
	/// 40 when unconnected against 50 connected, a smaller gap than the pond's 60 against 150.
	/// </summary>
	public static int UnconnectedEnvFloodPlain=40;
	public static int QualFloodPlain=10;
	public static float QuantFloodPlain=250;
	public static int CostFloodPlain=50;
	public static int NormalContenanceFloodPlain=175;

	/// <summary>
	/// Named FloodPlain, without the type prefix the other tiles use, and passed as the type
	/// argument below.
	/// </summary>
	public static Case.TypeCase FloodPlain=Case.TypeCase.ZH;

	public static UpgradeModifications[] AvailableUpgradeFloodPlain={
		new UpgradeModifications("Protection",0,10,5,5,0,15, UpgradeDescription10, UpgradeDescription2_10, 0),
		new UpgradeModifications("Valorisation",10,0,0,0,0,5, UpgradeDescription13, UpgradeDescription2_13, 0),
	};
	
	public static int[][] IncompatibleUpgradeFloodPlain=new int[][]{
		new int[]{1}, new int[]{0}
	};

	public static string DescriptionFloodPlain="Ces zones humides sont le meilleur moyen de réguler la quantité d’eau. Elles améliorent aussi la qualité de l‘eau et de l’environnement. Les zones humides doivent rester connectées au cours d’eau pour être fonctionnelles. Evolutions possibles : protection, valorisation.";
	
	public static string DescriptionFloodPlain2="Les plaines d’inondation, ou plaines alluviales, sont des zones humides. Il s’agit de zones d’interface entre les milieux terrestres et les milieux aquatiques.\n\nLes plaines d’inondation sont des espaces connectés au cours d’eau. Elles constituent des espaces de stockage de l’eau en période de crue et constituent aussi des réserves d’eau qui alimentent de façon naturelle les cours d’eau pendant les périodes d’étiage (basses eaux). Elles participent d’abord au laminage ou écrêtement des crues, c’est-à-dire à l’étalement des volumes d’eau dans le temps, réduisant d’autant le risque d’inondation en aval.Elles participent aussi à la restitution des eaux stockées lors des périodes de basses eaux, alimentant ainsi les cours connectés. Ces espaces se caractérisent par une végétation naturelle, clairsemée de buissons, arbres et arbustes, spécifique à ce type d’environnement capable de supporter plusieurs jours d’inondation.\n\nLes inondations importantes occasionnent des dommages coûteux pour nos sociétés. Pour autant, les inondations de moindre ampleur, dans leur forme la plus courante, sont des phénomènes hydrologiques naturels essentiels et bénéfiques au fonctionnement des écosystèmes et des sociétés humaines. Elles contribuent à la fertilisation des sols, à la sauvegarde et à la qualité de l’eau, au maintien de la biodiversité et de la qualité des paysages et à la réduction des risques d’inondation en aval.\n\nCette dernière fonction (régulation de l’hydrologie) caractérise le mieux le fonctionnement des plaines d’inondation. Elles exercent un véritable effet tampon en stockant de l’eau en période de crue et en la restituant en période de sécheresse. De par une dynamique hydrologique importante à l’interface entre les milieux aquatiques et terrestres, les plaines d’inondation sont aussi des zones tampons pour réguler la pollution des eaux venant à la fois des cours d’eau mais aussi des  terrains agricoles. La fonctionnalité de dépuration naturelle est importante vis-à-vis de la qualité des eaux de surface et des eaux souterraines.";
	
	public static int DispoFloodPlain=0;
	
	static CaseStatistics CaseStatisticsFloodPlain=new CaseStatistics(EcoFloodPlain, EnvFloodPlain, UnconnectedEnvFloodPlain, QualFloodPlain, 
	                                             		QuantFloodPlain, CostFloodPlain, ZHFillSpeed,ZHDrySpeed,NormalContenanceFloodPlain, 
	                                                  AvailableUpgradeFloodPlain, FloodPlain, "Plaine d'inondation", IncompatibleUpgradeFloodPlain,
	                                                  DescriptionFloodPlain, DescriptionFloodPlain2,DispoFloodPlain);

	/// <summary>
	/// Tile statistics by position: 0 forest, 1 river, 2 agriculture, 3 industry, 4 services, 5
	/// airport, 6 nuclear plant, 7 ponds, 8 flood plain, 9 first river tile. The airport comes
	/// before the nuclear plant here although it is declared after it. This array must stay last,
	/// because its initializer reads every CaseStatistics field, and a field not yet initialized
	/// would add a null entry.
	/// </summary>
	public static CaseStatistics[] CaseStatisticsList={CaseStatisticsOther, CaseStatisticsWater, CaseStatisticsAgriculture, CaseStatisticsIndustry, 
		CaseStatisticsServices, CaseStatisticsAirport, CaseStatisticsNuclearPlant, CaseStatisticsPonds, CaseStatisticsFloodPlain, CaseStatisticsFirstWater};
}
