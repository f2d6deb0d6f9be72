/*
 * Builds and resets one hidden-object level: item sprites, their name labels, point and star
 * effects, hint stars, a butterfly, and the dialog and level-completed objects. InitLevel resets
 * hint, item-animation, point and butterfly state, then GamePlayUcitaj instantiates every object
 * from its prefab at the positions and scales those resets and the coordinate arrays supply.
 * LevelAktiviraj and LevelDeaktiviraj then switch the same instances on and off between visits
 * instead of recreating them. The zoom methods snapshot the current item, point and star positions
 * into the enlarged-coordinate arrays, and SetTimeOfAnimationFadeInToZero restarts the fade-in
 * timers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;




public partial class Level05 : MonoBehaviour 
{
	
	
	/// <summary>
	/// Twelve label slots for the names being searched for. GamePlayUcitaj fills the first
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE of them, so that count must stay at or below 12.
	/// </summary>
	public Text[] ispisPredmeta = new Text[12]; 
	public Text[] textUMeniju = new Text[10];
	
	
	/// <summary>
	/// Selects the timed-mode length through PostaviBrojLevelaIPreostaloVreme. Its starting value
	/// of 9 matches the starting total of 900 below.
	/// </summary>
	public int brojLevela = 9; 
	private int activePlayerIndex = -1;
	
	
    /// <summary>
    /// Total play time in timed mode. PostaviBrojLevelaIPreostaloVreme overwrites it only for
    /// levels 9, 45 and 91.
    /// </summary>
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;  // 160 kao nasumican izbor, 900 svakako sv
	
	/// <summary>
	/// Base position of each of the 60 items. GamePlayUcitaj spawns each item and its cheat circle
	/// here, so these must be filled before it runs.
	/// </summary>
	private float [] PREDMET_KOORDINATA_X = new float [60]; 
	private float [] PREDMET_KOORDINATA_Y = new float [60]; 
	 
	/// <summary>
	/// Enlarged-view positions, copied from the current positions by
	/// PostaviKrajnjuPozicjiuElemenataZumiranja.
	/// </summary>
	private float [] PREDMET_UVECAN_KOORDINATA_X = new float [60]; 
	private float [] PREDMET_UVECAN_KOORDINATA_Y = new float [60]; 
	
	
	private float [] aktuelnaPozicijaXPredmeta = new float [60];
	private float [] aktuelnaPozicijaYPredmeta = new float [60];
	
	
	
	private float[] TEXT_PREDMETA_KOORDINATA_X = new float [12];
	private float[] TEXT_PREDMETA_KOORDINATA_Y = new float [12]; 
	 
	/// <summary>
	/// Per-item flags where 1 means yes. LevelAktiviraj hides an item once its found flag is 1, and
	/// it circles an item only while its found flag is exactly 0.
	/// </summary>
	private int [] currentPlayerDaLiSeTraziDatiPredmet = new int [60];
	private int [] currentPlayerDaLiJeNadjenDatiPredmet = new int [60];
	
	private string [] imenaSvihPredmeta = new string [60];
	
	/// <summary>
	/// Estimated label width, which is the character count times PROSECNA_SIRINA_SLOVA. Names over
	/// the width limit get SIRINA_ZA_ISPIS_IMENA_PREDMETA instead.
	/// </summary>
	private float [] sirinaIspisaPredmetaUPixelima = new float [60]; // sluzi za ispis svih imena predmeta u pixelima
	/// <summary>
	/// Horizontal-only scale applied to each name label; the y and z scale stay at 1.
	/// </summary>
	private float [] scaleIspisaPredmeta = new float [60];
	
	private int [] nizIndexaDaLiSeTraziDatiPredmet = new int [60];
	
	/// <summary>
	/// Per-label timers, one for each searched name. SetTimeOfAnimationFadeInToZero zeroes them.
	/// </summary>
	private float [] timeZaIspisImenaPredmeta = new float [12]; 
	
	/// <summary>
	/// Point value of each item. GamePlayUcitaj uses it to pick the point-display prefab.
	/// </summary>
	private int [] brojPoenaPredmeta = new int [60];
	
	
	private float [] POEN_KOORDINATA_X = new float [60];
	private float [] POEN_KOORDINATA_Y = new float [60]; 
	
	private float [] POEN_UVECAN_KOORDINATA_X = new float [60];
	private float [] POEN_UVECAN_KOORDINATA_Y = new float [60];
	
	
	private float [] aktuelnaPozicijaXPoen = new float [60];
	private float [] aktuelnaPozicijaYPoen = new float [60];
	
	
	
	 
	private float [] ZVEZDICA_POEN_KOORDINATA_X = new float [3000]; // koordinate se koriste kao centar zvezdice u pixelima
	private float [] ZVEZDICA_POEN_KOORDINATA_Y = new float [3000]; 
	
	private float [] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float [3000];
	private float [] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float [3000];
	
	
	private float [] aktuelnaPozicijaXZvezdicaPoen = new float [3000];
	private float [] aktuelnaPozicijaYZvezdicaPoen = new float [3000];
	
	
	/// <summary>
	/// Per-star alpha for the 3000 point stars. The star arrays share their index with
	/// prikazZvezdicaPoen.
	/// </summary>
	private float [] ZVEZDICA_POEN_ALPHA = new float [3000];
	
	private float [] scaleZvezdicaPoen = new float [3000]; // koristi se kada zvezdica poena postane manja u krajnjoj poziciji
	
	
	
	private float [] timeOfAnimationPoeni = new float[60]; // svaki predmet koji valja poen ima ovu promenljivu
	private float [] vremeAnimiranjaPoena = new float [60];
	
	private float [] timeOfAnimationZvezdicaPoen = new float [3000]; // koristi se za brojanje protekla vremena nakon nastanka odredjene zvezdice poena 
	 
	private float []  timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float [60]; // vremena dolaska do prvog, drugog, idt curr predmeta
	private float [] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float [60];
	
	private int [] indexRednogBrojaZvezdice = new int [60]; 
	 
	private bool [] animacijaUTokuPoeni = new bool [60];    
	private bool [] animacijaUTokuZvezdicaPoen = new bool [3000]; 
	 
	
	
	/// <summary>
	/// Three animation-phase flags and three timers for each of the 8 hint stars.
	/// InicijalizujPromenljiveZaHint clears all of them.
	/// </summary>
	private bool [] animacija1HintUToku = new bool [8]; //Prethodna animacija
	private bool [] animacija2HintUToku = new bool [8]; // Nova animacija
	private bool [] animacija3HintUToku = new bool [8];
	
	/// <summary>
	/// Full charge for the hint. LevelAktiviraj shows the hint button only once
	/// trenutnoVremePunjenjaHint has reached this value.
	/// </summary>
	public float UKUPNO_VREME_PUNJENJA_HINT = 90f; // posle koliko vremena se menja predmet za hint
	
	
	/// <summary>
	/// Every hint star starts at -927, -512, which is the same point as the hint panel and hint
	/// button.
	/// </summary>
	private float [] trenutnaPozicijaXZvezdiceZaHint = new float [8];
	private float [] trenutnaPozicijaYZvezdiceZaHint = new float [8];
	
	/// <summary>
	/// Fading trail for the hint stars. With a step of 0.08, star 0 has alpha 1 and star 7 has
	/// alpha 1 - 7 * 0.08 = 0.44.
	/// </summary>
	private float [] alphaZvezdiceZaHint = new float [8];
	private float [] sizeZvezdiceZaHint = new float [8];
	
	private float [] timeOfAnimationHint1 = new float [8];
	private float [] timeOfAnimationHint2 = new float [8];
	private float [] timeOfAnimationHint3 = new float [8];
	
	private float BRZINA_OKRETANJA_ZVEZDICE = 500f; // koliko kups treba preci do kraja u okvirima Update()
	
	
	// Niz flagova za pokretanje animacije PREDMETA.
	private bool [] animacija1UToku = new bool[60]; //Prethodna animacija
	private bool [] animacija2UToku = new bool[60]; // Nova animacija
	
	private float [] timeOfAnimation1 = new float[60]; // posebno vreme za svaki predmet
	private float [] timeOfAnimation2 = new float[60]; // posebno vreme za svaki predmet
	
	
	
	private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	private float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
	private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2f; //  Uvecacemo svaki predmet za 100%

	/// <summary>
	/// Zoom factor. GamePlayUcitaj multiplies each hint star's size by it when creating the stars.
	/// </summary>
	public float vrednostZumiranja = 1f;
	
	
	
	private float sizeZvezdice1 = 1f;
	private float sizeZvezdice2 = 1f;
	private float sizeZvezdice3 = 1f;
	
	private float alphaZvezdice1 = 1f;
    private float alphaZvezdice2 = 1f;
    private float alphaZvezdice3 = 1f;
	
	
	/// <summary>
	/// Start, current, alpha and timer arrays for up to 30 stars flying from the score display.
	/// MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED must not exceed 30, because loops index these
	/// arrays and zvezdicaScore with it.
	/// </summary>
	private float [] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float [30];
	private float [] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float [30];
	
	private float [] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float [30];
	private float [] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float [30];
	
	private float [] alphaZvezdiceIzScore = new float [30]; // inicijalno 0
	private float [] timeOfAnimationZvezdicaIzScore = new float [30]; // inicijalno 0
	
	private bool [] animacijaUTokuScoreLevelCompleted = new bool [30];
	
	
	
	
	/// <summary>
	/// The same set of arrays for up to 70 stars from the time display.
	/// MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED bounds the loops over these and zvezdicaTime.
	/// </summary>
	private float [] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float [70];
	private float [] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float [70];
	
	private float [] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float [70];
	private float [] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float [70];
	
	private float [] alphaZvezdiceIzTime = new float [70]; // inicijalno 0
	private float [] timeOfAnimationZvezdicaIzTime = new float [70]; // inicijalno 0
	
	private bool [] animacijaUTokuTimeLevelCompleted = new bool [70];
	
	
	
	/// <summary>
	/// Three parallel arrays, one slot per waiting frame, sized by MAX_BROJ_FREJMOVA_ZA_CEKANJE.
	/// </summary>
	private int [] brojPoenaKojiPrebacujemoUFrame = new int [MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	
	private bool [] uTokuVremeZaCekanjeZaPrikazPoena = new bool [MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	private float [] vremeCekanjaZaPrikazPoena = new float [MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	
	
	
	
	
	// -------------------------------------------------------------------------
	// Graficki objekti
	private GameObject [] predmeti = new GameObject [60];
	/// <summary>
	/// Hint-star instances. Only indices 0 to 7 are filled and toggled in this file, matching the
	/// 8-entry hint arrays.
	/// </summary>
	private GameObject [] zvezdicaZaHint = new GameObject [60];
	/// <summary>
	/// One cheat circle per item, placed on the item's base position and shown only by
	/// LevelAktiviraj in cheat mode.
	/// </summary>
	private GameObject [] krugZaVaranje = new GameObject [60];
	
	private GameObject[] prikazPoena = new GameObject [60];
	private GameObject[] prikazZvezdicaPoen = new GameObject [3000];
	
	private GameObject[] zvezdicaScore = new GameObject [30];
	private GameObject[] zvezdicaTime = new GameObject [70];
	

	

	
	
	/// <summary>
	/// Stores the level number and sets the timed-mode total for the three known levels. For
	/// example, brLevela 45 gives 780, while any other number keeps whatever total was set before.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela)   
	{
		brojLevela = brLevela; 
		
		if ( brojLevela == 9 ) 
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;
		}
		
		if ( brojLevela == 45 ) 
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 780;
		}
		
		if ( brojLevela == 91 )
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 720;
		}
	
	}
	
	
	
	/// <summary>
	/// The order here matters: GamePlayUcitaj scales hint stars by sizeZvezdiceZaHint and the
	/// butterflies by scaleLeptir, and both values are set by the initializers called before it.
	/// </summary>
	public void InitLevel()
	{
		
		InicijalizujPromenljiveZaHint(); //  Mora se azurirati UVEK kada se ulazi u odredjeni level jer se broj predmeta koji se traze menja sa rundama
		InicijalizujPromenljiveZaAnimaciju(); //  Isto kao i za hint
		InicijalizujPromenljiveZaPoene(); //  Isto kao i za hint
		InicijalizujPromenljiveZaZanimacijuLeptir();
		GamePlayUcitaj(); // Sluzi convertImageToSprite, vektori nakon inicijalizacije nisu vise null
		
		
	}
	
		
	public void InicijalizujPromenljiveZaHint()
	{
		// A negative index means no item is targeted by the hint yet.
		redniBrojPredmetaNaKojiPokazujeHint = -100; // sa nekim negativnim brojem na startu
		// Starts fully charged, so the hint can be used straight away on a fresh level.
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		
		for ( int i = 0; i < 8; i++ )
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
			
		}
		
		for ( int i = 0; i < 8;  i++ )
		{
			float sizeOfAlpha = i * 0.08f;
			trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
			
			alphaZvezdiceZaHint[i] = 1f - sizeOfAlpha; // prva je potpuno vidljiva, svaka sledeca ima alpha manji za 0.08
			
		}
		
		// Sizes for the 8 hint stars. GamePlayUcitaj multiplies each by vrednostZumiranja when it
		// creates the stars.
		sizeZvezdiceZaHint[0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA; // tako nekako
		sizeZvezdiceZaHint[1] = SCALE_NORMAL_LEPTIR;
		sizeZvezdiceZaHint[2] = 0.5f;
		sizeZvezdiceZaHint[3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO; // tako nekako
		sizeZvezdiceZaHint[4] = 0.35f;
		sizeZvezdiceZaHint[5] = 0.3f;
		sizeZvezdiceZaHint[6] = 0.3f;
		sizeZvezdiceZaHint[7] = 0.3f;
		
		
		
		for ( int i = 0; i < 8; i++ )
		{
			timeOfAnimationHint1[i] = 0f;
			timeOfAnimationHint2[i] = 0f;
			timeOfAnimationHint3[i] = 0f;
			
		}
		
		timeOfAnimationHintTotal = 0f;

		// slikaZaHint is an existing object, not one created by GamePlayUcitaj, so it can be
		// switched on before loading.
		slikaZaHint.SetActive(true);
		
	}
	
	
	
	/// <summary>
	/// Stops both item animation phases and rewinds their timers for every item, so no item resumes
	/// a half-finished scale-up after re-entry.
	/// </summary>
	public void InicijalizujPromenljiveZaAnimaciju()
	{
		
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
		}
		
		
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			timeOfAnimation1[i] = 0f;
			timeOfAnimation2[i] = 0f;
			
		}
	}
	
	
	/// <summary>
	/// Clears the global score, point and star flags, then the per-item point timers. It also
	/// zeroes all 3000 per-star timers and the per-item star-drop intervals, so a new round starts
	/// with no point effects in flight.
	/// </summary>
	public void InicijalizujPromenljiveZaPoene()
	{
		animiranjeScore = false;
	    
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;
		
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			animacijaUTokuPoeni[i] = false;
		
		}
		
		
		
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			timeOfAnimationPoeni[i] = 0f;
			timeOfAnimationScore = 0f;
		
		}
		
		for ( int i = 0; i < 3000; i++ )
		{
			timeOfAnimationZvezdicaPoen[i] = 0f;
		}
		
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ ) 
		{
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
		    timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
		}
			
	}
	
	
	
	/// <summary>
	/// Resets the butterfly so it is idle, off-screen at x 1300, at normal scale, and with a fresh
	/// random delay.
	/// </summary>
	public void InicijalizujPromenljiveZaZanimacijuLeptir()
	{
		
		zanimacijaUTokuLeptir = false;
		
		protekloVremeOdPrethodneZanimacijeLeptir = 0f;
		protekloVremeNakonPromeneSmeraLeptira = 0f;
		
		// Random.Range with int arguments excludes 100, so the delay runs from 20 + 0.02 * 0 = 20
		// up to 20 + 0.02 * 99 = 21.98.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + 0.02f * Random.Range(0, 100);  // player NIKAD ne vidi nastanak zanimacije na pocetku rada level-a
		
		//  Ostale inicijalizacije su ionako unutar animacije leptira
		zanimacijaUTokuLeptir = false;
		
		// -100 marks that no butterfly run has been chosen yet.
		redniBrojZanimacijeLeptir = -100;
		
		pocetnaPozicijaXZanimacijeLeptir = 1300f;
		pocetnaPozicijaYZanimacijeLeptir = 0f;
		
		timeOfAnimationZanimacijeLeptir = 0f;
		
		scaleLeptir = SCALE_NORMAL_LEPTIR;
		
	}
	
	
	
	// Started by : InitLevel 
	public void GamePlayUcitaj()
	{
		
		// PostaviSkaliranjeIspisaPredmeta reads imenaSvihPredmeta, and the item loops below read
		// the coordinate arrays. Both must be loaded first.
		PreuzmiPocetnePozicijePredmeta(); // ovde se ucitavaju i dodatne pozicije za zvezdice kao i za poene predstavljene brojevima
		
		
		PostaviSkaliranjeIspisaPredmeta();
		

		// Each call creates a new set of instances and stores them over the previous references.
		// LevelAktiviraj and LevelDeaktiviraj then only toggle these objects.
		pozadina = Instantiate( mustraPozadina,  
				new Vector3 ( 0.0f,0f,0.0f) , Quaternion.identity) as GameObject;
				
	
		podlogaZaHint = Instantiate(mustraPodlogaZaHint,  
				new Vector3 ( -927f, -512f, 0.0f) , Quaternion.identity) as GameObject;
		
		hintHint = Instantiate(mustraHint[0],  
				new Vector3 ( -927f, -512f, 0.0f) , Quaternion.identity) as GameObject;
		
		
		
		podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta,  
				new Vector3 ( 0f, -480f, 0.0f) , Quaternion.identity) as GameObject;		
		
		zoomIn = Instantiate(mustraZoomIn[0],  
				new Vector3 ( 928.0f, -480f , 0.0f) , Quaternion.identity) as GameObject;
		
		backToMainMenu = Instantiate(mustraBackToMainMenu[0],  
				new Vector3 ( 928.0f, -544f , 0.0f) , Quaternion.identity) as GameObject;		
		
		
		score = Instantiate(mustraScore,  
				new Vector3 ( POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X , 544f, 0.0f) , Quaternion.identity) as GameObject;		
		
		// Text objects are existing UI elements, so they are moved rather than instantiated.
		textScore.transform.localPosition = new Vector3 ( -887f , 491f , 0.0f);
		
		
		time = Instantiate(mustraTime,  
				new Vector3 ( 697f , 544f , 0.0f) , Quaternion.identity) as GameObject;		
		
		textTime.transform.localPosition = new Vector3 ( 587f , 491f , 0.0f);
		
		
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i] = Instantiate( mustraPredmeti[i] ,  
			new Vector3 ( PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i] , 0.0f) , Quaternion.identity) as GameObject;
			
			
		}
		
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i] = Instantiate( mustraKrugZaVaranje,  
			new Vector3 ( PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i] , 0.0f) , Quaternion.identity) as GameObject;
			
			
		}
		
		
		
		// Only the searched-for names get labels; each label takes the name, position and
		// horizontal scale at the same index.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			
			ispisPredmeta[i].text = imenaSvihPredmeta[ i ];
			ispisPredmeta[i].transform.localPosition = 
			new Vector3 ( TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i] , 0.0f);
			
			ispisPredmeta[i].transform.localScale = 
			new Vector3 ( scaleIspisaPredmeta[i], 1 , 1);
			
		}
		
		// The score text starts empty and the time text starts with a fixed caption.
		textScore.text = string.Empty; 
		
		textTime.text = "Time:";
		
		
		slikaZaHint.transform.localPosition = new Vector3 ( -927.0f, -512f , 0.0f);
		
		for ( int i = 0; i < 8; i++ )
		{
			zvezdicaZaHint[i] = Instantiate( mustraZvezdicaZaHint,  
			new Vector3 ( -927f, -512f , 0.0f) , Quaternion.identity) as GameObject;
			 
			// The z scale is 0; x and y both use the zoom factor times the per-star size.
			zvezdicaZaHint[i].transform.localScale = new Vector3 ( vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0 );
		}
		
		
		
		// Every item gets a point display at its point coordinates, whether or not it is searched
		// for.
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			// Point values other than 100, 250 and 400 fall back to prefab 0.
			int indexPrikazaPoena = 0;
			
			if ( brojPoenaPredmeta[ i ] == 100 ) 
			{
			    indexPrikazaPoena = 0;
			}
			
			if ( brojPoenaPredmeta[ i ] == 250 )
			{
				indexPrikazaPoena = 1;
			}
			
			if ( brojPoenaPredmeta[ i ] == 400 )
			{
				indexPrikazaPoena = 2;
			}
				
			prikazPoena[ i ] = Instantiate( mustraPrikazPoena[ indexPrikazaPoena ],  
			new Vector3 ( POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i] , 0.0f) , Quaternion.identity) as GameObject;
			
		}
		
		
		// All 3000 point stars are created up front at z = 1 and are reused by index afterwards.
		for ( int i = 0; i < 3000; i++ )
		{
			prikazZvezdicaPoen[i] = Instantiate( mustraZvezdicaPoen,  
			new Vector3 ( 0, 0 , 1) , Quaternion.identity) as GameObject;
		}
		
		
		zanimacijaLeptir = Instantiate( mustraZanimacijaLeptir,  
			new Vector3 ( 0, 0 , 0) , Quaternion.identity) as GameObject;
		
		zanimacijaLeptirBlue = Instantiate( mustraZanimacijaLeptirBlue,  
			new Vector3 ( 0, 0 , 0) , Quaternion.identity) as GameObject;
			
		
		// Both butterfly variants share scaleLeptir, which
		// InicijalizujPromenljiveZaZanimacijuLeptir set to SCALE_NORMAL_LEPTIR.
		zanimacijaLeptir.transform.localScale = new Vector3 ( scaleLeptir , scaleLeptir , 1); 
		
		zanimacijaLeptirBlue.transform.localScale = new Vector3 ( scaleLeptir , scaleLeptir , 1); 
		
		
		leaveCurrentLevelPozadina = Instantiate( mustraLeaveCurrentLevelPozadina,  
			new Vector3 ( 0, 0 , 0) , Quaternion.identity) as GameObject;
		
		leaveCurrentLevelYes = Instantiate( mustraLeaveCurrentLevelYes[0],  
			new Vector3 ( LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f , 0.0f) , Quaternion.identity) as GameObject;
		
		leaveCurrentLevelNo = Instantiate( mustraLeaveCurrentLevelNo[0],  
			new Vector3 ( LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X , -160f , 0.0f) , Quaternion.identity) as GameObject;
			
		
		//  Postavice se pozicija bas u ispisu ovog objekta nakon sto potvrdan upit sa leci mastera se primi
		timesUpPozadina = Instantiate( mustraTimesUpPozadina,  
			new Vector3 ( 0, 0 , 0) , Quaternion.identity) as GameObject;
		
		timesUpTryAgain = Instantiate( mustraTimesUpTryAgain[0],  
			new Vector3 ( 0f, -190f , 0.0f) , Quaternion.identity) as GameObject;
		
		levelFinishedPozadina = Instantiate( mustraLevelFinishedPozadina,  
			new Vector3 ( 0, 0 , 0) , Quaternion.identity) as GameObject;
		
		levelFinishedContinue = Instantiate( mustraLevelFinishedContinue[0],  
			new Vector3 ( 0f, -190f , 0.0f) , Quaternion.identity) as GameObject;
		
		watchOutPozadina = Instantiate( mustraWatchOutPozadina,  
			new Vector3 ( 687, 50 , 0.0f) , Quaternion.identity) as GameObject;
		
		watchOutOK = Instantiate( mustraWatchOutOK[0],  
			new Vector3 ( 687, WATCH_OUT_OK_KOORDINATA_Y , 0.0f) , Quaternion.identity) as GameObject;
		
		watchOutStrelica = Instantiate( mustraWatchOutStrelica,  
			new Vector3 ( 697f, WATCH_OUT_STRELICA_KOORDINATA_Y , 0.0f) , Quaternion.identity) as GameObject;
		
		// Rotated 180 degrees about z so the arrow points the other way.
		watchOutStrelica.transform.localEulerAngles = new Vector3 ( 0 , 0 , 180f );
		
		relaxedModePozadina = Instantiate( mustraRelaxedModePozadina,  
			new Vector3 ( 597, 50 , 0.0f) , Quaternion.identity) as GameObject;
		
		relaxedModeOK = Instantiate( mustraRelaxedModeOK[0],  
			new Vector3 ( 597, RELAXED_MODE_OK_KOORDINATA_Y , 0.0f) , Quaternion.identity) as GameObject;
		
		// A mode value of 0 turns the toggle off; any other value turns it on.
		if ( currentPlayerTimedRelaxedMode == 0 )
		{
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}
			
		// The middle large star starts at the origin. The side stars sit at their level-completed
		// x and y -40, tilted by plus and minus 20 degrees, with ghost copies in the same poses.
		zvezdica1Velika = Instantiate( mustraZvezdicaVelika,  
			new Vector3 ( ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X , -40f , 0.0f) , Quaternion.identity) as GameObject;
		
		zvezdica2Velika = Instantiate( mustraZvezdicaVelika,  
			new Vector3 ( 0, 0 , 0.0f) , Quaternion.identity) as GameObject;
		
		zvezdica3Velika = Instantiate( mustraZvezdicaVelika,  
			new Vector3 ( ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X , -40f , 0.0f) , Quaternion.identity) as GameObject;
		
		zvezdica1VelikaGhost = Instantiate( mustraZvezdicaVelikaGhost,  
			new Vector3 ( ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X , -40f , 0.0f) , Quaternion.identity) as GameObject;
		
		zvezdica2VelikaGhost = Instantiate( mustraZvezdicaVelikaGhost,  
			new Vector3 ( 0, 0 , 0.0f) , Quaternion.identity) as GameObject;
		
		zvezdica3VelikaGhost = Instantiate( mustraZvezdicaVelikaGhost,  
			new Vector3 ( ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X , -40f , 0.0f) , Quaternion.identity) as GameObject;
		
		
		zvezdica1Velika.transform.localEulerAngles = new Vector3 ( 0 , 0 , 20.0f );
		zvezdica3Velika.transform.localEulerAngles = new Vector3 ( 0 , 0 , -20.0f );
		
		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3 ( 0 , 0 , 20.0f );
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3 ( 0 , 0 , -20.0f );
			
		// Score stars start at the score display and time stars at the time display, which are the
		// points they fly out from.
		for ( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++ )
		{
			zvezdicaScore[ i ] = Instantiate( mustraZvezdicaScore,
			new Vector3 ( POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X , 544f, 0.0f) , Quaternion.identity) as GameObject;		
		}
		
		for ( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++ )
		{
			zvezdicaTime[ i ] = Instantiate( mustraZvezdicaTime,
			new Vector3 ( 697f , 544f, 0.0f) , Quaternion.identity) as GameObject;		
		}
		
		textLevelCompleted.transform.localPosition = 
			new Vector3 ( TEXT_LEVEL_COMPLETED_KOORDINATA_X , 115f, 0.0f);
			
		
		klikUPrazno = Instantiate( mustraKlikUPrazno,  
			new Vector3 ( klikUPraznoKoordinataX, klikUPraznoKoordinataY , 0.0f) , Quaternion.identity) as GameObject;

	}
	
	
	
	/// <summary>
	/// Estimates each name's width as one PROSECNA_SIRINA_SLOVA per character. Names over the limit
	/// are squeezed: a name estimated at 500 gets a scale of 333 / 500 = 0.666, so scale times
	/// estimated width always comes to 333 for long names. Shorter names keep
	/// STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA.
	/// </summary>
	public void PostaviSkaliranjeIspisaPredmeta()
	{
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			float sirinaIspisaPredmetaUPixelimaPomocno = 0;
			
			
		    string stringIme = imenaSvihPredmeta[ i ]; // zbog kodiranja je greska znak * - ne moze se koristiti ToCharArray
		    
			foreach (char letter in stringIme)
			{
				sirinaIspisaPredmetaUPixelimaPomocno = sirinaIspisaPredmetaUPixelimaPomocno + PROSECNA_SIRINA_SLOVA;
			}
			
			
			// Da se ne bi neparnom iscrtavanju predmeta onda i text prelazio preko inace granice koju sam postavio u Update()
			if ( sirinaIspisaPredmetaUPixelimaPomocno > 411.11111111111111111111111111111f )
			{
				sirinaIspisaPredmetaUPixelima[ i ] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
				scaleIspisaPredmeta[i] = 333 / sirinaIspisaPredmetaUPixelimaPomocno;
			}
			else
			{
				sirinaIspisaPredmetaUPixelima[ i ] = sirinaIspisaPredmetaUPixelimaPomocno;
				
				scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
			}
			
		}
	}
	
	
	/// <summary>
	/// Restarts the zoom timer and marks zooming as on. No positions are captured here.
	/// </summary>
	public void PostaviPocetnuPozicjiuElemenataZumiranja()
	{
		timeOfAnimationZoomIn = 0f;
	
		zumiranjeUkljuceno = true;
		
	}
	
	
	
	/// <summary>
	/// Captures the current item, point and point-star positions as the enlarged targets, then ends
	/// zooming.
	/// </summary>
	public void PostaviKrajnjuPozicjiuElemenataZumiranja()
	{
		
		timeOfAnimationZoomIn = 0f;
		
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++ )
		{
			PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
		    PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
		
			POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
		    POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
		}
		
		for ( int i = 0; i < 3000; i ++ )
		{
			ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
		    ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
		}
		
		
		
		// The centre must be copied into the enlarged fields before it is zeroed; reversing these
		// steps would store 0 as the enlarged centre.
		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
	    pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
	    
	    pozadinaCentarXOsa = 0f;
	    pozadinaCentarYOsa = 0f;
			
		zumiranjeUkljuceno = false;
	}
	
	
	
    //  Started by : OpenLevel
    public void LevelAktiviraj(bool cheatOn)
    {
		// Labels are put back to their home positions each time the level opens.
		textScore.transform.localPosition = new Vector3 ( -887f , 491f , 0.0f);
		textTime.transform.localPosition = new Vector3 ( 587f , 491f , 0.0f);
		
        bool pokaziKrugZaVaranje = cheatOn;

        pozadina.SetActive(true);
        podlogaZaHint.SetActive(true);
        slikaZaHint.SetActive(true);
        podlogaZaImenaPredmeta.SetActive(true);
        zoomIn.SetActive(true);
        backToMainMenu.SetActive(true);
        score.SetActive(true);
        time.SetActive(true);
		
		
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			if ( currentPlayerDaLiJeNadjenDatiPredmet[i] == 1 )
			{
				predmeti[i].SetActive(false);
			}
			else
			{
				predmeti[i].SetActive(true);
			}
			
			
			// A cheat circle is shown only when cheating is on and the item is searched for but
			// not yet found. Every other item has its circle hidden, which clears circles left
			// from an earlier visit.
			if ( pokaziKrugZaVaranje == true && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && 
			      currentPlayerDaLiJeNadjenDatiPredmet[i] == 0 )
			{	
			    krugZaVaranje[i].SetActive(true);
			}
			else
			{
				krugZaVaranje[i].SetActive(false);
			}
		}
		
		
		// For example, with the full charge at 90, a charge of 89.9 keeps the hint button hidden.
		if ( trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT )
		{
		    hintHint.SetActive(false);
		}
		else 
		{
			
			hintHint.SetActive(true);
		}
        
        slikaZaIspisPredmeta.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);
        
		// Hint stars always start hidden on entry, even if a hint animation was running when the
		// level was left.
		for ( int i = 0; i < 8; i++ )
		{
			zvezdicaZaHint[i].SetActive(false);
		}
		
		watchOutJeAktiviran = false;
		
	}
	
	
	
	/// <summary>
	/// Only a new game refills the hint; a continued game keeps its partial charge, which
	/// LevelAktiviraj then uses to decide whether the hint button is shown.
	/// </summary>
	public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
	{
		if ( nastavljaSePrethodnaIgra == false )
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
		
	}
	
	
	
	//  Started by : GoToPreviousScene
    public void LevelDeaktiviraj()
    {
        // Hides every object created by GamePlayUcitaj without destroying it, so LevelAktiviraj
        // can reuse the same instances.
        pozadina.SetActive(false);
        podlogaZaHint.SetActive(false);
        hintHint.SetActive(false);
        podlogaZaImenaPredmeta.SetActive(false);
        zoomIn.SetActive(false);
        backToMainMenu.SetActive(false);
        score.SetActive(false);
        time.SetActive(false);
        
        for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			predmeti[i].SetActive(false);
			// Items, hint stars and point displays also get their sorting order put back to 1,
			// undoing any raised order from animations.
			predmeti[i].GetComponent<Renderer>().sortingOrder = 1; // ne treba uopste, podrazumeva se (vrv od 2 naviše je bezvezara)
		}
		
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			krugZaVaranje[i].SetActive(false);
		}
		
		
		
		
		slikaZaIspisPredmeta.SetActive(false);
		slikaZaOstaleTextoveULevelu.SetActive(false);
		
		slikaZaHint.SetActive(false);
		
		for ( int i = 0; i < 8; i++ )
		{
			zvezdicaZaHint[i].SetActive(false);
			zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
		}
		
		
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			prikazPoena[i].SetActive(false);
			prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1; 
		}
		
		for ( int i = 0; i < 3000; i++ )
		{
			prikazZvezdicaPoen[i].SetActive(false);
		}
		
		
		zanimacijaLeptir.SetActive( false );
		zanimacijaLeptirBlue.SetActive( false );
		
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
		
		
		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);
		
		for ( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++ )
		{
			zvezdicaScore[i].SetActive(false);
		}
		
		for ( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++ )
		{
			zvezdicaTime[i].SetActive(false);
		}
		
		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		
		klikUPrazno.SetActive(false);
		
		
    }
	
	/// <summary>
	/// Rewinds the level fade-in and the per-label name timers. Only the first
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE of the 12 timers are reset.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeIn = 0f;
		
		
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++ )
		{
			timeZaIspisImenaPredmeta[i] = 0;
		}
	}
	
	
}
