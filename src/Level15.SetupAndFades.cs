/*
 * Sets up and tears down one hidden-object level: fixed-size arrays hold positions, flags, timers
 * and spawned GameObjects for up to 60 objects, 3000 point stars, 8 hint stars, and 30 score and
 * 70 time stars. PostaviBrojLevelaIPreostaloVreme picks the timed-mode length. InitLevel resets
 * the hint, animation, points and butterfly state, then runs GamePlayUcitaj, which reads start
 * positions, sizes the name texts and instantiates every scene object. LevelAktiviraj and
 * LevelDeaktiviraj then show or hide those instances, so GamePlayUcitaj must run first or they
 * dereference empty slots. The zoom helpers copy current positions into the enlarged-coordinate
 * arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level15 : MonoBehaviour 
{
	/// <summary>
	/// Twelve UI slots for item names. GamePlayUcitaj writes the first
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE of them, so that count must not exceed 12 or the loop
	/// runs past the array.
	/// </summary>
	public Text[ ] ispisPredmeta = new Text[ 12 ];
	public Text[ ] textUMeniju = new Text[ 10 ];
	
	//*************************** ovo se dodaje promenljive za levele koji se otvaraju u OpenLevel() funkciji u LevelScript skripti ****************************

	public int brojLevela = 29;
	private int activePlayerIndex = -1; 
	/// <summary>
	/// Default timed-mode length, kept for every level number other than 29, 73 and 97.
	/// </summary>
	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;
	
	//********************* pocetne pozicije od svih predmeta ***********************************************
	private float[ ] PREDMET_KOORDINATA_X = new float[ 60 ];
	/// <summary>
	/// Start position of each object, used as the spawn point for both the object and its cheat
	/// circle. Every per-object loop runs to UKUPAN_BROJ_PREDMETA, so that count must stay at most
	/// 60.
	/// </summary>
	private float[ ] PREDMET_KOORDINATA_Y = new float[ 60 ];
	
	private float[ ] PREDMET_UVECAN_KOORDINATA_X = new float[ 60 ];
	/// <summary>
	/// Written only by PostaviKrajnjuPozicjiuElemenataZumiranja, which copies the current object
	/// positions here.
	/// </summary>
	private float[ ] PREDMET_UVECAN_KOORDINATA_Y = new float[ 60 ];
	
	//********************* aktuelne pozicije od svih predmeta ***********************************************
	private float[ ] aktuelnaPozicijaXPredmeta = new float[ 60 ];
	/// <summary>
	/// Current object positions, which are the source copied by the zoom snapshot.
	/// </summary>
	private float[ ] aktuelnaPozicijaYPredmeta = new float[ 60 ];
	
	//********************* ispis teksta predmeta *********************************************************	
	private float[ ] TEXT_PREDMETA_KOORDINATA_X = new float[ 12 ];
	/// <summary>
	/// Screen positions for the twelve name texts, applied to ispisPredmeta in GamePlayUcitaj.
	/// </summary>
	private float[ ] TEXT_PREDMETA_KOORDINATA_Y = new float[ 12 ];
	
	//************** provera da li trenutni igrac trazi dati predmet i da li je pronadjen predmet ******* 
	private int[ ] currentPlayerDaLiSeTraziDatiPredmet = new int[ 60 ];
	/// <summary>
	/// Per-object 0/1 flags. LevelAktiviraj compares them with exactly 1 and 0, so any other value
	/// is treated as neither sought nor found where those checks apply.
	/// </summary>
	private int[ ] currentPlayerDaLiJeNadjenDatiPredmet = new int[ 60 ];
	
	private string[ ] imenaSvihPredmeta = new string[ 60 ];
	/// <summary>
	/// Filled by PostaviSkaliranjeIspisaPredmeta with either the estimated width or
	/// SIRINA_ZA_ISPIS_IMENA_PREDMETA when the name is too wide.
	/// </summary>
	private float[ ] sirinaIspisaPredmetaUPixelima = new float[ 60 ]; //uzeto koliko pixela zauzima svako od slova u stringu imena predmeta 
	/// <summary>
	/// X-only scale for each name text, applied in GamePlayUcitaj as (scale, 1, 1).
	/// </summary>
	private float[ ] scaleIspisaPredmeta = new float[ 60 ];			  // koeficijent za smanjivanje sx i sy od teksta ukoliko je string za ispis imena predmeta preširok
	
	private int[ ] nizIndexaDaLiSeTraziDatiPredmet = new int[ 60 ];
	
	
	/// <summary>
	/// One timer per listed name. SetTimeOfAnimationFadeInToZero resets the first
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE entries.
	/// </summary>
	private float[ ] timeZaIspisImenaPredmeta = new float[ 12 ]; //potrebno radi alfa efekta kad predmet postane nadjen
	
	//*********************** poeni predmeta ********************************************
	private int[ ] brojPoenaPredmeta = new int[ 60 ];
	
	//*********************** koordinate poena uvecane i umanjene ***********************
	private float[ ] POEN_KOORDINATA_X = new float[ 60 ];
	/// <summary>
	/// Spawn point of each object's points display in GamePlayUcitaj.
	/// </summary>
	private float[ ] POEN_KOORDINATA_Y = new float[ 60 ];
	
	private float[ ] POEN_UVECAN_KOORDINATA_X = new float[ 60 ];
	/// <summary>
	/// Enlarged points coordinates, refreshed by the zoom snapshot from aktuelnaPozicijaXPoen and
	/// aktuelnaPozicijaYPoen.
	/// </summary>
	private float[ ] POEN_UVECAN_KOORDINATA_Y = new float[ 60 ];
	
	//********************* aktuelne pozicije od svih poena ***********************************************
	private float[ ] aktuelnaPozicijaXPoen = new float[ 60 ];
	private float[ ] aktuelnaPozicijaYPoen = new float[ 60 ];
	
	//*********************** koordinate zvezdica poena uvecane i umanjene ***********************
	private float[ ] ZVEZDICA_POEN_KOORDINATA_X = new float[ 3000 ];
	/// <summary>
	/// Per-star data for the pool of 3000 point stars. GamePlayUcitaj creates all 3000 instances
	/// once, and the loops here always cover the full 3000 rather than an object count.
	/// </summary>
	private float[ ] ZVEZDICA_POEN_KOORDINATA_Y = new float[ 3000 ];
	
	private float[ ] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[ 3000 ];
	/// <summary>
	/// Enlarged star coordinates, copied from the current star positions when the zoom snapshot is
	/// taken.
	/// </summary>
	private float[ ] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[ 3000 ];
	
	//********************* aktuelne pozicije od svih zvezdica poena ***********************************************
	private float[ ] aktuelnaPozicijaXZvezdicaPoen = new float[ 3000 ];
	private float[ ] aktuelnaPozicijaYZvezdicaPoen = new float[ 3000 ];
	
	//************************* alpha promene za svaku zvezdicu ***************************
	private float[ ] ZVEZDICA_POEN_ALPHA = new float[ 3000 ];
	
	//********************** svaka zvezdica poena moze da menja velicinu ********************* 
	private float[ ] scaleZvezdicaPoen = new float[ 3000 ];
	
	//************************ potrebna vremena za animacije ***************************	
	// za animaciju prikaza poena i vremena ispustanja svake pojedinacne zvezdice za poen	
	private float[ ] timeOfAnimationPoeni = new float[ 60 ];
	private float[ ] vremeAnimiranjaPoena = new float[ 60 ]; 
	
	/// <summary>
	/// One timer per pooled star, all reset to zero by InicijalizujPromenljiveZaPoene.
	/// </summary>
	private float[ ]  timeOfAnimationZvezdicaPoen = new float[ 3000 ];
	
	private float[ ] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[ 60 ];
	/// <summary>
	/// Per-object timers for spacing stars, both zeroed for each active object when points are
	/// initialised.
	/// </summary>
	private float[ ] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[ 60 ];
	
	
	private int[ ] indexRednogBrojaZvezdice = new int[ 60 ];
	
	// za animiranja poena i zvezdica
	private bool[ ] animacijaUTokuPoeni = new bool[ 60 ];
	private bool[ ] animacijaUTokuZvezdicaPoen = new bool[ 3000 ];
	
	//***************************************** promenljave za hint **************************************
	private bool[ ] animacija1HintUToku = new bool[ 8 ];
	/// <summary>
	/// Three animation-phase flags for each of the eight hint stars, all cleared in
	/// InicijalizujPromenljiveZaHint.
	/// </summary>
	private bool[ ] animacija2HintUToku = new bool[ 8 ];
	private bool[ ] animacija3HintUToku = new bool[ 8 ];
	
	/// <summary>
	/// Full charge for the hint. The current charge starts at this value, so the hint is usable at
	/// once, and LevelAktiviraj shows the hint icon only while the charge is at or above it.
	/// </summary>
	public float UKUPNO_VREME_PUNJENJA_HINT = 90.0f;
	private float[ ] trenutnaPozicijaXZvezdiceZaHint = new float[ 8 ];
	private float[ ] trenutnaPozicijaYZvezdiceZaHint = new float[ 8 ];
	/// <summary>
	/// Set to 1 - i*0.08, so star 0 is fully opaque and star 7 has 0.44.
	/// </summary>
	private float[ ] alphaZvezdiceZaHint = new float[ 8 ];
	/// <summary>
	/// Base size of each hint star. GamePlayUcitaj multiplies it by vrednostZumiranja when it
	/// scales the instance.
	/// </summary>
	private float[ ] sizeZvezdiceZaHint = new float[ 8 ];
	private float[ ] timeOfAnimationHint1 = new float[ 8 ];
	private float[ ] timeOfAnimationHint2 = new float[ 8 ];
	private float[ ] timeOfAnimationHint3 = new float[ 8 ];
	
	private float BRZINA_OKRETANJA_ZVEZDICE = 500.0f;
	
	//************** za animaciju jedan i dva **************************	
	private bool[ ] animacija1UToku = new bool[ 60 ];
	private bool[ ] animacija2UToku = new bool[ 60 ];
	
	private float[ ] timeOfAnimation1 = new float[ 60 ];
	/// <summary>
	/// Per-object timers for the two animations, zeroed by InicijalizujPromenljiveZaAnimaciju for
	/// each active object.
	/// </summary>
	private float[ ] timeOfAnimation2 = new float[ 60 ];
	
	//************** za trajanje animacija **************************
	//************************ potrebna vremena za animacije ***************************
	private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f; 
	private float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
	
	//************* procenat uvecanja animacija 1 i 2 ************************
	private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;
	//****************************** za zumiranje elemenata sa klikom na ikonicu zoom In/Out *************************
	
	public float vrednostZumiranja = 1.0f;
	
	//****************************** za scale od zvezdica u hint ikonici *************************
	private float sizeZvezdice1 = 1.0f;
	private float sizeZvezdice2 = 1.0f;
	private float sizeZvezdice3 = 1.0f;
	
	//****************************** za alpha od zvezdice ********************************************
	private float alphaZvezdice1 = 1.0f;
	private float alphaZvezdice2 = 1.0f;
	private float alphaZvezdice3 = 1.0f;
	
	//************************************ animacije na score prozoru ************************************
	
	private float[ ] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[ 30 ];
	/// <summary>
	/// Target positions for score-window stars. The loops here run to
	/// MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED, which must be at most 30.
	/// </summary>
	private float[ ] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[ 30 ];
	
	private float[ ] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[ 30 ];
	private float[ ] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[ 30 ];
	
	private float[ ] alphaZvezdiceIzScore = new float[ 30 ];
	
	private float[ ] timeOfAnimationZvezdicaIzScore = new float[ 30 ];
	
	// za animiranja zveadica iz score d
	private bool[ ] animacijaUTokuScoreLevelCompleted = new bool[ 30 ];
	
	
	//************************************ animacije na time prozoru ************************************
	
	private float[ ] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[ 70 ];
	/// <summary>
	/// Target positions for time-window stars. MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED must be at
	/// most 70 for the spawn and hide loops.
	/// </summary>
	private float[ ] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[ 70 ];
	
	private float[ ] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[ 70 ];
	private float[ ] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[ 70 ];
	
	private float[ ] alphaZvezdiceIzTime = new float[ 70 ];
	
	private float[ ] timeOfAnimationZvezdicaIzTime = new float[ 70 ];
	
	// za animiranja zveadica iz time d
	private bool[ ] animacijaUTokuTimeLevelCompleted = new bool[ 70 ];
	
	//**************************** za precizno padanje jedinog poena ************************************
	private int[ ] brojPoenaKojiPrebacujemoUFrame = new int[ MAX_BROJ_FREJMOVA_ZA_CEKANJE ];
	/// <summary>
	/// Sized by MAX_BROJ_FREJMOVA_ZA_CEKANJE in a field initializer, which C# allows only for a
	/// const or static member, so that size is fixed for every instance.
	/// </summary>
	private bool[ ] uTokuVremeZaCekanjeZaPrikazPoena = new bool[ MAX_BROJ_FREJMOVA_ZA_CEKANJE ];
	private float[ ] vremeCekanjaZaPrikazPoena = new float[ MAX_BROJ_FREJMOVA_ZA_CEKANJE ]; 
	
	private GameObject[ ] predmeti = new GameObject[ 60 ];
	/// <summary>
	/// Has 60 slots, but the hint code here uses only the first eight.
	/// </summary>
	private GameObject[ ] zvezdicaZaHint = new GameObject[ 60 ];
	private GameObject[ ] krugZaVaranje = new GameObject[ 60 ];	
	private GameObject[ ] prikazPoena = new GameObject[ 60 ];
	/// <summary>
	/// The pooled point-star instances, created all at once in GamePlayUcitaj and all hidden again
	/// in LevelDeaktiviraj.
	/// </summary>
	private GameObject[ ] prikazZvezdicaPoen = new GameObject[ 3000 ];
	
	private GameObject[ ] zvezdicaScore = new GameObject[ 30 ];

	/// <summary>
	/// Holds the time-window stars, with the first MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED filled
	/// at spawn.
	/// </summary>
	private GameObject[ ] zvezdicaTime = new GameObject[ 70 ];
	//*********************************************************************************


	public void PostaviBrojLevelaIPreostaloVreme( int brLevela )
	{
		brojLevela = brLevela;
		
		// The three checks are independent and nothing resets the time to 900. A later call for
		// any other level therefore keeps whatever value the last matching call set. For example,
		// calling with 73 and then 50 leaves 720.
		if( brojLevela == 29 )
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 840; //14
		}
		
		if( brojLevela == 73 )
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 720; //12
		}
		
		if( brojLevela == 97 )
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 720; //12
		}
	}

	
	/// <summary>
	/// Resets run before GamePlayUcitaj because spawning reads values they set. The hint-star scale
	/// uses sizeZvezdiceZaHint, and the butterfly scale uses scaleLeptir.
	/// </summary>
	public void InitLevel( )
	{
		// This also calls slikaZaHint.SetActive, so slikaZaHint must already be assigned.
		InicijalizujPromenljiveZaHint( );
		InicijalizujPromenljiveZaAnimaciju( );
		InicijalizujPromenljiveZaPoene( );
		InicijalizujPromenljiveZaZanimacijuLeptir( );
			
		GamePlayUcitaj( );
	}
	
	//***************************** inicijalizacija svih promenljivih za hint ************************************
	public void InicijalizujPromenljiveZaHint( )
	{
		// -100 lies outside every valid object index (0 to 59), so the hint points at no object.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		// Starting at full charge makes the hint available from the first frame of a fresh level.
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		
		//*********************************** aniacije zvezdica *************************************
		for( int i = 0; i < 8; i++ )
		{
			animacija1HintUToku[ i ] = false;
			animacija2HintUToku[ i ] = false;
			animacija3HintUToku[ i ] = false;
		}
		
		for( int i = 0; i < 8; i++ )
		{
			// Each star is slightly more transparent than the one before. For example, i = 3 gives
			// a factor of 0.24 and an alpha of 0.76.
			float faktor = i * 0.08f;
			
			// Every hint star starts on the same point where GamePlayUcitaj places the hint
			// backdrop, icon and image.
			trenutnaPozicijaXZvezdiceZaHint[ i ] = -927.0f; 
			trenutnaPozicijaYZvezdiceZaHint[ i ] = -512.0f;
			
			alphaZvezdiceZaHint[ i ] = 1.0f - faktor;
		}
		
		// Entries 0, 1 and 3 take whatever those named constants hold, while entries 2 and 4 to 7
		// use fixed sizes. Changing any of those constants therefore also changes these star
		// sizes.
		sizeZvezdiceZaHint[ 0 ] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
		sizeZvezdiceZaHint[ 1 ] = SCALE_NORMAL_LEPTIR;
		sizeZvezdiceZaHint[ 2 ] = 0.5f;
		sizeZvezdiceZaHint[ 3 ] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;
		sizeZvezdiceZaHint[ 4 ] = 0.35f;
		sizeZvezdiceZaHint[ 5 ] = 0.3f;
		sizeZvezdiceZaHint[ 6 ] = 0.3f;
		sizeZvezdiceZaHint[ 7 ] = 0.3f;
		
		for( int i = 0; i < 8; i++ )
		{
			timeOfAnimationHint1[ i ] = 0.0f;
			timeOfAnimationHint2[ i ] = 0.0f;
			timeOfAnimationHint3[ i ] = 0.0f;
		}
		
		timeOfAnimationHintTotal = 0.0f;
		
		slikaZaHint.SetActive( true );
	}
	
	//***************************** inicijalizacija promenljivih za animaciju ************************************
	public void InicijalizujPromenljiveZaAnimaciju( )
	{	
		// Only the active objects are cleared; slots from UKUPAN_BROJ_PREDMETA up to 59 keep their
		// old values.
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{	
			animacija1UToku[ i ] = false;
			animacija2UToku[ i ] = false;
		}

		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			timeOfAnimation1[ i ] = 0.0f; 
			timeOfAnimation2[ i ] = 0.0f;
		}
	}
	
	//***************************** inicijalizacija promenljivih za prikaz poena ************************************
	
	public void InicijalizujPromenljiveZaPoene( )
	{	
		// Clearing the three level-wide flags stops any points or score animation left over from
		// an earlier run.
		animiranjeScore = false;
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;
		
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			animacijaUTokuPoeni[ i ] = false;
		} 
		
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			timeOfAnimationPoeni[ i ] = 0.0f;
			// This sits inside the loop, so the score timer is reset only when
			// UKUPAN_BROJ_PREDMETA is at least 1.
			timeOfAnimationScore = 0.0f;
		}
		
		// The full pool of 3000 is cleared, however many objects the level has.
		for( int i = 0; i < 3000; i++ )
		{
			timeOfAnimationZvezdicaPoen[ i ] = 0.0f;
		}
		
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[ i ] = 0.0f;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[ i ] = 0.0f;
		}
	} 
	
	//***************************** inicijalizacija promenljavih za animaciju leptira ************************************
	public void InicijalizujPromenljiveZaZanimacijuLeptir( )
	{
		zanimacijaUTokuLeptir = false;
		protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
		protekloVremeNakonPromeneSmeraLeptira = 0.0f;
		
		// Random.Range with int arguments excludes the upper bound and returns 0 to 99, so the
		// delay is 20.00 to 21.98. For example, a roll of 50 gives 21.0.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20.0f + 0.02f * Random.Range( 0, 100 );
		
		zanimacijaUTokuLeptir = false;
		// -100 is a sentinel meaning no butterfly animation is selected.
		redniBrojZanimacijeLeptir = -100;
		// The butterfly animation starts from x = 1300.
		pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
		pocetnaPozicijaYZanimacijeLeptir = 0.0f;
		timeOfAnimationZanimacijeLeptir = 0.0f;
		
		scaleLeptir = SCALE_NORMAL_LEPTIR;
	}
	
	//******************* main funkcija za ucitavanje elemenata svake scene i spawovanja objekata  ******************
	public void GamePlayUcitaj( )
	{
		// Positions and names must be loaded first. The scale step reads imenaSvihPredmeta, and
		// the spawn loops below read the coordinate arrays.
		PreuzmiPocetnePozicijePredmeta( );
		PostaviSkaliranjeIspisaPredmeta( );
		
		// Instantiate creates a new object on every call, so running GamePlayUcitaj twice leaves a
		// second set of every object here, with the references pointing only at the newest.
		pozadina = Instantiate( mustraPozadina, new Vector3( 0.0f, 0.0f, 0.0f ), Quaternion.identity ) as GameObject;
		podlogaZaHint = Instantiate( mustraPodlogaZaHint, new Vector3( -927.0f, -512.0f, 0.0f ), Quaternion.identity ) as GameObject;
		hintHint = Instantiate( mustraHint[ 0 ], new Vector3( -927.0f, -512.0f, 0.0f ), Quaternion.identity ) as GameObject;
		podlogaZaImenaPredmeta = Instantiate( mustraPodlogaZaImenaPredmeta, new Vector3( 0.0f, -480.0f, 0.0f ), Quaternion.identity ) as GameObject;
		zoomIn = Instantiate( mustraZoomIn[ 0 ], new Vector3( 928.0f, -480.0f, 0.0f ), Quaternion.identity ) as GameObject;		
		backToMainMenu = Instantiate( mustraBackToMainMenu[ 0 ], new Vector3( 928.0f, -544.0f, 0.0f ), Quaternion.identity ) as GameObject;
		
		// The score panel is placed at the same start x and y = 544 as the score stars spawned
		// further down.
		score = Instantiate( mustraScore, new Vector3( POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0.0f ), Quaternion.identity ) as GameObject;
		textScore.transform.localPosition = new Vector3( -887.0f, 491.0f, 0.0f );
		
		// The time panel shares its position (697, 544) with the time stars spawned later.
		time = Instantiate( mustraTime, new Vector3( 697.0f, 544.0f, 0.0f ), Quaternion.identity ) as GameObject;
		textTime.transform.localPosition = new Vector3( 587.0f, 491.0f, 0.0f );
		
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			// Each object uses its own prefab, so mustraPredmeti needs at least
			// UKUPAN_BROJ_PREDMETA entries.
			predmeti[ i ] = Instantiate( mustraPredmeti[ i ], new Vector3( PREDMET_KOORDINATA_X[ i ], PREDMET_KOORDINATA_Y[ i ], 0.0f ), Quaternion.identity ) as GameObject;
		}
		
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			// A cheat circle is spawned on every object's start position. LevelAktiviraj decides
			// which of them are visible.
			krugZaVaranje[ i ] = Instantiate( mustraKrugZaVaranje, new Vector3( PREDMET_KOORDINATA_X[ i ], PREDMET_KOORDINATA_Y[ i ], 0.0f ), Quaternion.identity ) as GameObject;
		}
		
		// Only the sought items get a name text; the remaining objects have names and scales
		// computed but not shown.
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++ )
		{
			ispisPredmeta[ i ].text = imenaSvihPredmeta[ i ];
			
			ispisPredmeta[ i ].transform.localPosition = new Vector3( TEXT_PREDMETA_KOORDINATA_X[ i ], TEXT_PREDMETA_KOORDINATA_Y[ i ], 0.0f );
			// Only x is scaled, which shrinks long names horizontally while keeping their height.
			ispisPredmeta[ i ].transform.localScale = new Vector3( scaleIspisaPredmeta[ i ], 1.0f, 1.0f );
		}
		
		textScore.text = string.Empty;
	
		textTime.text = "Time:";
		
		slikaZaHint.transform.localPosition = new Vector3( -927.0f, -512.0f, 0.0f ); //normal 84x84p
		
		for( int i = 0; i < 8; i++ )
		{
			// All eight hint stars spawn on the hint position, with a z scale of 0 and x and y
			// scaled by the zoom value.
			zvezdicaZaHint[ i ] = Instantiate( mustraZvezdicaZaHint, new Vector3( -927.0f, -512.0f, 0.0f ), Quaternion.identity ) as GameObject;
				
			zvezdicaZaHint[ i ].transform.localScale = new Vector3( vrednostZumiranja * sizeZvezdiceZaHint[ i ], 
				                                                    vrednostZumiranja * sizeZvezdiceZaHint[ i ], 0.0f );
		} 
		
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			int brojac = 0;
			
			// The prefab index for the points display depends on the object's value. 100 picks
			// prefab 0, 250 picks prefab 1, and 400 picks prefab 2. Any other value keeps the
			// default 0, so an unexpected value still gets a prefab instead of an index error.
			if( brojPoenaPredmeta[ i ] == 100 )
			{
				brojac = 0;
			} 
			
			if( brojPoenaPredmeta[ i ] == 250 )
			{
				brojac = 1;
			}
			
			if( brojPoenaPredmeta[ i ] == 400 )
			{
				brojac = 2;
			}
			
			// The index can be 0, 1 or 2, so mustraPrikazPoena needs at least three prefabs.
			prikazPoena[ i ] = Instantiate( mustraPrikazPoena[ brojac ], 
			                                new Vector3( POEN_KOORDINATA_X[ i ], POEN_KOORDINATA_Y[ i ], 0.0f ), 
			                               Quaternion.identity ) as GameObject;
		}
		
		for( int i = 0; i < 3000; i++ )
		{
			// Every pooled star starts at the origin with z = 1.
			prikazZvezdicaPoen[ i ] = Instantiate( mustraZvezdicaPoen, new Vector3( 0.0f, 0.0f, 1.0f ), Quaternion.identity ) as GameObject;
			
		} 
		
		zanimacijaLeptir = Instantiate( mustraZanimacijaLeptir, new Vector3( 0.0f, 0.0f, 0.0f ), Quaternion.identity ) as GameObject;
		zanimacijaLeptirBlue = Instantiate( mustraZanimacijaLeptirBlue, new Vector3( 0.0f, 0.0f, 0.0f ), Quaternion.identity ) as GameObject;
		
		// Both butterfly variants share scaleLeptir, which was set during InitLevel.
		zanimacijaLeptir.transform.localScale = new Vector3( scaleLeptir, scaleLeptir, 1.0f );
		zanimacijaLeptirBlue.transform.localScale = new Vector3( scaleLeptir, scaleLeptir, 1.0f );
		
		//************************************* elementi za zavrsetak levela ******************************************
		leaveCurrentLevelPozadina = Instantiate( mustraLeaveCurrentLevelPozadina, new Vector3( 0.0f, 0.0f, 0.0f ), Quaternion.identity ) as GameObject;
		// The Yes and No buttons of the leave-level dialog share y = -160 and differ only in their
		// x constants.
		leaveCurrentLevelYes = Instantiate( mustraLeaveCurrentLevelYes[ 0 ], new Vector3( LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160.0f, 0.0f ), Quaternion.identity ) as GameObject;
		leaveCurrentLevelNo = Instantiate( mustraLeaveCurrentLevelNo[ 0 ], new Vector3( LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160.0f, 0.0f ), Quaternion.identity ) as GameObject;
		timesUpPozadina = Instantiate( mustraTimesUpPozadina, new Vector3( 0.0f, 0.0f, 0.0f ), Quaternion.identity ) as GameObject;
		timesUpTryAgain = Instantiate( mustraTimesUpTryAgain[ 0 ], new Vector3( 0.0f, -190.0f, 0.0f ), Quaternion.identity ) as GameObject;
		levelFinishedPozadina = Instantiate( mustraLevelFinishedPozadina, new Vector3( 0.0f, 0.0f, 0.0f ), Quaternion.identity ) as GameObject;
		levelFinishedContinue = Instantiate( mustraLevelFinishedContinue[ 0 ], new Vector3( 0.0f, -190.0f, 0.0f ), Quaternion.identity ) as GameObject;
		
		watchOutPozadina = Instantiate( mustraWatchOutPozadina, new Vector3( 687.0f, 50.0f, 0.0f ), Quaternion.identity ) as GameObject;
		watchOutOK = Instantiate( mustraWatchOutOK[ 0 ], new Vector3( 687.0f, WATCH_OUT_OK_KOORDINATA_Y, 0.0f ), Quaternion.identity ) as GameObject;
		watchOutStrelica = Instantiate( mustraWatchOutStrelica, new Vector3( 697.0f, 
		                                                                     ( WATCH_OUT_STRELICA_KOORDINATA_Y  ), 0.0f ), 
		                               Quaternion.identity ) as GameObject;
		// Rotating the arrow 180 degrees around z flips it relative to its prefab.
		watchOutStrelica.transform.localEulerAngles = new Vector3( 0.0f, 0.0f, 180.0f );
		
		relaxedModePozadina = Instantiate( mustraRelaxedModePozadina, new Vector3( 597.0f, 50.0f, 0.0f ), Quaternion.identity ) as GameObject;
	
		relaxedModeOK = Instantiate( mustraRelaxedModeOK[ 0 ], new Vector3( 597.0f, RELAXED_MODE_OK_KOORDINATA_Y, 0.0f ), Quaternion.identity ) as GameObject;
		
		// The toggle mirrors the player's mode: 0 turns it off, and any other value turns it on.
		if( currentPlayerTimedRelaxedMode == 0 )
		{
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}
		
		// The middle large star and its ghost spawn at the origin, while stars 1 and 3 use the
		// level-completed x constants at y = -40.
		zvezdica1Velika = Instantiate( mustraZvezdicaVelika, new Vector3( ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f ), Quaternion.identity ) as GameObject;
		zvezdica2Velika = Instantiate( mustraZvezdicaVelika, new Vector3( 0.0f, 0.0f, 0.0f ), Quaternion.identity ) as GameObject;
		zvezdica3Velika = Instantiate( mustraZvezdicaVelika, new Vector3( ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f ), Quaternion.identity ) as GameObject;
		
		zvezdica1VelikaGhost = Instantiate( mustraZvezdicaVelikaGhost, new Vector3( ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f ), Quaternion.identity ) as GameObject;
		zvezdica2VelikaGhost = Instantiate( mustraZvezdicaVelikaGhost, new Vector3( 0.0f, 0.0f, 0.0f ), Quaternion.identity ) as GameObject;
		zvezdica3VelikaGhost = Instantiate( mustraZvezdicaVelikaGhost, new Vector3( ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f ), Quaternion.identity ) as GameObject;
		
		// Stars 1 and 3 tilt +20 and -20 degrees, and star 2 stays upright. The ghost copies get
		// the same tilts, since -0.0 equals 0.
		zvezdica1Velika.transform.localEulerAngles = new Vector3( 0.0f, 0.0f, 20.0f );
		zvezdica3Velika.transform.localEulerAngles = new Vector3( 0.0f, 0.0f, -20.0f );
		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3( 0.0f, 0.0f, 20.0f );
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3( -0.0f, 0.0f, -20.0f );
		
		for( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++ )
		{
			// The score stars start on the score panel, at the same x and y = 544 used for score
			// itself.
			zvezdicaScore[ i ] = Instantiate( mustraZvezdicaScore, new Vector3( POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X,  544.0f, 0.0f ), Quaternion.identity ) as GameObject;
		}
		
		for( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++ )
		{
			zvezdicaTime[ i ] = Instantiate( mustraZvezdicaTime, new Vector3( 697.0f,  544.0f, 0.0f ), Quaternion.identity ) as GameObject;
		}
		
		textLevelCompleted.transform.localPosition = new Vector3( TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115.0f, 0.0f );

        // The empty-click marker is spawned at the coordinates held in klikUPraznoKoordinataX and
        // klikUPraznoKoordinataY.
        klikUPrazno = Instantiate( mustraKlikUPrazno, new Vector3( klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f ), Quaternion.identity ) as GameObject;
    }

	//********************************* PostaviSkaliranjeIspisaPredmeta **********************************
	// Sprecavanje preteranog ispisa stringa za pojedine nazive predmeta
	public void PostaviSkaliranjeIspisaPredmeta( )
	{
		// The pixel width is estimated as the character count times PROSECNA_SIRINA_SLOVA. Above
		// 411.1111 the scale becomes 333 / width, so a width of 500 gives 0.666, and just past the
		// threshold the scale is about 0.81. An empty name gives width 0 and the standard scale. A
		// null name makes the foreach throw.
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			float sirinaStringaUPixelima = 0;
			string ispisTemp = imenaSvihPredmeta[ i ];
			
			foreach( char slovo in ispisTemp )
			{
				sirinaStringaUPixelima += PROSECNA_SIRINA_SLOVA;
			}
			
			if( sirinaStringaUPixelima > 411.1111f )
			{
				sirinaIspisaPredmetaUPixelima[ i ] =  SIRINA_ZA_ISPIS_IMENA_PREDMETA;
				scaleIspisaPredmeta[ i ] = 333.0f / sirinaStringaUPixelima;
			}
			else
			{
				sirinaIspisaPredmetaUPixelima[ i ] =  sirinaStringaUPixelima;
				scaleIspisaPredmeta[ i ] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
			}
		}
	}
	
	//*************************PostaviPocetnuPozicjiuElemenataZumiranja****************************
	public void PostaviPocetnuPozicjiuElemenataZumiranja( )
	{
		// Restarting the timer and raising the flag marks the zoom as running from its beginning.
		timeOfAnimationZoomIn = 0.0f;
		zumiranjeUkljuceno = true;
	}
	
	//*************************PostaviKrajnjuPozicjiuElemenataZumiranja****************************
	public void PostaviKrajnjuPozicjiuElemenataZumiranja( )
	{
		// Copies every current position into the enlarged arrays, covering each active object, its
		// points display and all 3000 stars.
		timeOfAnimationZoomIn = 0.0f;
		
		//**************** postavi uvecane pozicije svih predmeta x, y ************************
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			PREDMET_UVECAN_KOORDINATA_X[ i ] = aktuelnaPozicijaXPredmeta[ i ];
			PREDMET_UVECAN_KOORDINATA_Y[ i ] = aktuelnaPozicijaYPredmeta[ i ];
			
			POEN_UVECAN_KOORDINATA_X[ i ] = aktuelnaPozicijaXPoen[ i ];
			POEN_UVECAN_KOORDINATA_Y[ i ] = aktuelnaPozicijaYPoen[ i ];
		}
		
		for( int i = 0; i < 3000; i++ )
		{
			ZVEZDICA_POEN_UVECAN_KOORDINATA_X[ i ] = aktuelnaPozicijaXZvezdicaPoen[ i ];
			ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[ i ] = aktuelnaPozicijaYZvezdicaPoen[ i ];
		}
		
		// The background centre is saved before it is zeroed; reversing these steps would store 0
		// as the enlarged centre.
		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
		pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
		
		pozadinaCentarXOsa =  0.0f; 
		pozadinaCentarYOsa = 0.0f; 
		
		zumiranjeUkljuceno = false;
	}
	
	//**************** aktivirajLevel pravi pojedine elemente aktiv ****************
	public void LevelAktiviraj( bool cheatOn )
	{
		// The score and time texts go back to the same positions GamePlayUcitaj gave them.
		textScore.transform.localPosition = new Vector3( -887.0f, 491.0f, 0.0f );
		textTime.transform.localPosition = new Vector3( 587.0f, 491.0f, 0.0f );
		
		bool cheat = cheatOn;
		
		pozadina.SetActive( true );
		podlogaZaHint.SetActive( true );
		slikaZaHint.SetActive( true );
		podlogaZaImenaPredmeta.SetActive( true );
		zoomIn.SetActive( true );		
		backToMainMenu.SetActive( true );
		
		score.SetActive( true );
		time.SetActive( true );
		
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			// Found objects stay hidden, and every other object is shown.
			if( currentPlayerDaLiJeNadjenDatiPredmet[ i ] == 1 )
			{
				predmeti[ i ].SetActive( false );
			}
			else
			{
				predmeti[ i ].SetActive( true );
			}
			
			// A cheat circle appears only when cheating is on and the object is sought (1) and not
			// yet found (0). For example, a sought but already found object gets no circle.
			if( ( cheat == true ) && ( currentPlayerDaLiSeTraziDatiPredmet[ i ] == 1 ) && ( currentPlayerDaLiJeNadjenDatiPredmet[ i ] == 0 ) )
			{
				krugZaVaranje[ i ].SetActive( true );
			}
			else
			{
				krugZaVaranje[ i ].SetActive( false );
			}
		}
		
		// The hint icon is shown only when the charge has reached the full value.
		if( trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT )
		{
			hintHint.SetActive( true );
		}	
		else
		{
			hintHint.SetActive( false );
		}	
		
		slikaZaIspisPredmeta.SetActive( true );
		slikaZaOstaleTextoveULevelu.SetActive( true );
		
		// The hint stars are always hidden on activation, whatever their previous state.
		for( int i = 0; i < 8; i ++ )
		{
			zvezdicaZaHint[ i ].SetActive( false );
		}
		
		// Activation always starts with watchOutJeAktiviran cleared.
		watchOutJeAktiviran = false;
	}

	public void PostaviTrenutnoVremePunjenjaHint( bool nastavljaSePrethodnaIgra )
	{
		// A continued game keeps its partly charged hint; only a new game refills it to full.
		if( !nastavljaSePrethodnaIgra )
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
	}
	
	//**************** levelDeaktiviraj pravi pojedine elemente aktiv false ****************
	public void LevelDeaktiviraj( )
	{
		// Hides every spawned element. GetComponent<Renderer>() is used on objects, hint stars and
		// point displays, so each of those prefabs needs a Renderer or the call returns null and
		// the sortingOrder write throws.
		pozadina.SetActive( false );
		podlogaZaHint.SetActive( false );
		hintHint.SetActive( false );
		podlogaZaImenaPredmeta.SetActive( false );
		zoomIn.SetActive( false );		
		backToMainMenu.SetActive( false );
		score.SetActive( false );
		time.SetActive( false );
		
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			predmeti[ i ].SetActive( false );
			// The draw order of each object goes back to 1 when the level is hidden.
			predmeti[ i ].GetComponent<Renderer>().sortingOrder = 1;
		}
		
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			krugZaVaranje[ i ].SetActive( false );
		}	
		
		slikaZaIspisPredmeta.SetActive( false );
		slikaZaOstaleTextoveULevelu.SetActive( false );
		
		// slikaZaHint is turned back on by InicijalizujPromenljiveZaHint or LevelAktiviraj.
		slikaZaHint.SetActive( false );
		
		for( int i = 0; i < 8; i++ )
		{
			zvezdicaZaHint[ i ].SetActive( false );
			zvezdicaZaHint[ i ].GetComponent<Renderer>().sortingOrder = 1;
		}
			
		//************************** poeni ***********************
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			prikazPoena[ i ].SetActive( false );
			
			prikazPoena[ i ].GetComponent<Renderer>().sortingOrder = 1;
		}
			
		// The whole pool of 3000 is hidden, including stars that were never used.
		for( int i = 0; i < 3000; i++ )
		{
			prikazZvezdicaPoen[ i ].SetActive( false );
		}
		
		//**************** animacija leptir ******************
		zanimacijaLeptir.SetActive( false );
		zanimacijaLeptirBlue.SetActive( false );
		
		//************************************************************* elementi za završetak levela *******************************************************************
		leaveCurrentLevelPozadina.SetActive( false );
		leaveCurrentLevelYes.SetActive( false );
		leaveCurrentLevelNo.SetActive( false );
		timesUpPozadina.SetActive( false );
		timesUpTryAgain.SetActive( false );
		levelFinishedPozadina.SetActive( false );
		levelFinishedContinue.SetActive( false );
		watchOutPozadina.SetActive( false );
		watchOutOK.SetActive( false );
		watchOutStrelica.SetActive( false );
		relaxedModePozadina.SetActive( false );
		relaxedModeOK.SetActive( false );
		slikaZaLevelTimedRelaxedMode.SetActive( false );
		
		
		zvezdica1Velika.SetActive( false );	
		zvezdica2Velika.SetActive( false );
		zvezdica3Velika.SetActive( false );
		
		zvezdica1VelikaGhost.SetActive( false );
		zvezdica2VelikaGhost.SetActive( false );
		zvezdica3VelikaGhost.SetActive( false );
		
		for( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++ )
		{
			zvezdicaScore[ i ].SetActive( false );
		}
		
		for( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++ )
		{
			zvezdicaTime[ i ].SetActive( false );
		}
		
		slikaZaTextLevelCompleted.SetActive( false );
		
		slikaZaMenijeULevelu.SetActive( false );
		
		klikUPrazno.SetActive( false );
	}
	
	public void SetTimeOfAnimationFadeInToZero( )
	{
		// Only the sought names' timers are reset, matching the name texts that GamePlayUcitaj
		// fills.
		timeOfAnimationFadeIn = 0.0f;
		
		for( int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++ )
		{
			timeZaIspisImenaPredmeta[ i ] = 0.0f;
		}
	}
}
