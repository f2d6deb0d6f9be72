/*
 * Builds and resets every scene object for one level and toggles them between shown and hidden.
 * Fields are parallel arrays that share one slot index: 60 item slots, 3000 point-star slots, 8
 * hint stars, and 30 and 70 level-completed stars. InitLevel first clears the hint, animation,
 * point and leptir state and then calls GamePlayUcitaj, which sizes the name labels and
 * instantiates every GameObject once. LevelAktiviraj and LevelDeaktiviraj only switch those
 * instances on and off, so GamePlayUcitaj must run before either of them, or their references are
 * still null. The zoom helpers copy current positions into the UVECAN arrays, and
 * SetTimeOfAnimationFadeInToZero restarts the fade timers.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level08 : MonoBehaviour
{
	/// <summary>
	/// Name labels for items; GamePlayUcitaj fills the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE of
	/// them, so that count must not exceed the 12 slots.
	/// </summary>
	public Text[] ispisPredmeta = new Text[12];
	public Text[] textUMeniju = new Text[10];
	/// <summary>
	/// Starts at 15 and is overwritten by PostaviBrojLevelaIPreostaloVreme.
	/// </summary>
	public int brojLevela = 15;
    private int activePlayerIndex = -1;
	
	/// <summary>
	/// Starts at 900; PostaviBrojLevelaIPreostaloVreme sets it to 780 for level 51 and to 720 for
	/// level 87.
	/// </summary>
	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;

	//**************************************************************
	//					INICIJALIZUJ PROMENJIVE ZA ISPIS POENA
	//**************************************************************

	private float[]	PREDMET_KOORDINATA_X = new float[60];
	/// <summary>
	/// Item arrays are indexed by item slot, and every loop over them runs to UKUPAN_BROJ_PREDMETA,
	/// which must stay at most 60. GamePlayUcitaj reads the base coordinates to place both the
	/// items and the krugZaVaranje circles at the same spot.
	/// </summary>
	private float[]	PREDMET_KOORDINATA_Y = new float[60];
	/// <summary>
	/// The UVECAN arrays are filled only by PostaviKrajnjuPozicjiuElemenataZumiranja, which copies
	/// the aktuelnaPozicija values into them.
	/// </summary>
	private float[]	PREDMET_UVECAN_KOORDINATA_X = new float[60];
	private float[]	PREDMET_UVECAN_KOORDINATA_Y = new float[60];
	
	private float[]	aktuelnaPozicijaXPredmeta = new float[60];
	private float[]	aktuelnaPozicijaYPredmeta = new float[60];
	
	/// <summary>
	/// One position per name label, so 12 entries to match ispisPredmeta.
	/// </summary>
	private float[]	TEXT_PREDMETA_KOORDINATA_X = new float[12];
	private float[]	TEXT_PREDMETA_KOORDINATA_Y = new float[12];

	/// <summary>
	/// Flags compared with 0 and 1. LevelAktiviraj hides an item whose found flag is 1, and shows
	/// its cheat circle only when the searched flag is 1 and the found flag is 0.
	/// </summary>
	private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60];
	private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60];
	
	private string[] imenaSvihPredmeta = new string[60];
	/// <summary>
	/// Both are filled by PostaviSkaliranjeIspisaPredmeta; GamePlayUcitaj applies the scale to the
	/// X axis of a label only.
	/// </summary>
	private float[] sirinaIspisaPredmetaUPixelima = new float[60];
	private float[] scaleIspisaPredmeta = new float[60];
	
	private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[60];
	
	/// <summary>
	/// Per-label timers, cleared by SetTimeOfAnimationFadeInToZero.
	/// </summary>
	private float[] timeZaIspisImenaPredmeta = new float[12];

	/// <summary>
	/// GamePlayUcitaj maps 100, 250 and 400 to prefabs 0, 1 and 2. Any other value falls back to
	/// prefab 0.
	/// </summary>
	private int[] brojPoenaPredmeta = new int[60];

	private float[] POEN_KOORDINATA_X = new float[60];
	private float[] POEN_KOORDINATA_Y = new float[60];
	private float[] POEN_UVECAN_KOORDINATA_X = new float[60];
	private float[] POEN_UVECAN_KOORDINATA_Y = new float[60];
	
	private float[]	aktuelnaPozicijaXPoen = new float[60];
	private float[]	aktuelnaPozicijaYPoen = new float[60];

	/// <summary>
	/// Point-star arrays have 3000 slots, and the loops over them use the literal 3000, so changing
	/// the size means changing those loops too.
	/// </summary>
	private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[3000];
	private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000];
	private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000];
	private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000];
	
	private float[]	aktuelnaPozicijaXZvezdicaPoen = new float[3000];
	private float[]	aktuelnaPozicijaYZvezdicaPoen = new float[3000];
	
	private float[]	ZVEZDICA_POEN_ALPHA = new float[3000];
	private float[]	scaleZvezdicaPoen = new float[3000];

	private float[] timeOfAnimationPoeni = new float[60];
	private float[] vremeAnimiranjaPoena = new float[60];

	private float[] timeOfAnimationZvezdicaPoen = new float[3000];	
	/// <summary>
	/// Per-item emission timers, cleared for the first UKUPAN_BROJ_PREDMETA slots by
	/// InicijalizujPromenljiveZaPoene.
	/// </summary>
	private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];
	private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];
	private int[] indexRednogBrojaZvezdice = new int[60];

	private bool[] animacijaUTokuPoeni = new bool[60]; 	
	private bool[] animacijaUTokuZvezdicaPoen = new bool[3000];
	
	//****************************************************************
	//					INICIJALIZUJ PROMENJIVE ZA HINT
	//****************************************************************

	private bool[] animacija1HintUToku = new bool[8];
	/// <summary>
	/// One flag per hint star for each of the three hint animation phases; all are cleared by
	/// InicijalizujPromenljiveZaHint.
	/// </summary>
	private bool[] animacija2HintUToku = new bool[8];
	private bool[] animacija3HintUToku = new bool[8];
	
	/// <summary>
	/// Full charge value. A reset sets trenutnoVremePunjenjaHint to this value, and LevelAktiviraj
	/// shows hintHint once the current charge reaches it, so right after a reset the hint is
	/// available.
	/// </summary>
	public float UKUPNO_VREME_PUNJENJA_HINT = 90;
		
	/// <summary>
	/// Hint-star positions start at (-927, -512), the same point where podlogaZaHint, hintHint and
	/// the hint stars are instantiated.
	/// </summary>
	private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
	private float[] alphaZvezdiceZaHint = new float[8];
	private float[] sizeZvezdiceZaHint = new float[8]; 
	
	private float[] timeOfAnimationHint1 = new float[8];
	private float[] timeOfAnimationHint2 = new float[8];
	private float[] timeOfAnimationHint3 = new float[8];
	
	private float BRZINA_OKRETANJA_ZVEZDICE = 500;
	
	//****************************************************************
	//						INICIJALIZUJ PROMENJIVE ZA ANIMACIJU
	//****************************************************************
	
	private bool[] animacija1UToku = new bool[60];
	private bool[] animacija2UToku = new bool[60];

	private float[] timeOfAnimation1 = new float[60];
	private float[] timeOfAnimation2 = new float[60];
	
	/// <summary>
	/// Durations of the two item animations. PROCENAT_UVECANJA_ANIMACIJA_1 below is the enlargement
	/// factor for the first one.
	/// </summary>
	private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	private float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
	
	private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;
	
	//****************************************************************
	//						INICIJALIZUJ PROMENJIVE ZA ZUMIRANJE
	//****************************************************************
	
	public float vrednostZumiranja = 1.0f;
	
	private float sizeZvezdice1 = 1.0f;
	private float sizeZvezdice2 = 1.0f;
	private float sizeZvezdice3 = 1.0f;
	
	private float alphaZvezdice1 = 1.0f;
	private float alphaZvezdice2 = 1.0f;
	private float alphaZvezdice3 = 1.0f;
	
	//****************************************************************
	//						INICIJALIZUJ PROMENJIVE ZA SCORE 
	//****************************************************************
	
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];

	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
	
	private float[] alphaZvezdiceIzScore = new float[30]; 
	
	private float[] timeOfAnimationZvezdicaIzScore = new float[30];	
	
	/// <summary>
	/// One flag per score star, matching the 30 zvezdicaScore slots.
	/// </summary>
	private bool[] animacijaUTokuScoreLevelCompleted = new bool[30];
	
	//****************************************************************
	//						INICIJALIZUJ PROMENJIVE ZA TIME 
	//****************************************************************
	
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
	
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
	
	private float[] alphaZvezdiceIzTime = new float[70]; 
	
	private float[] timeOfAnimationZvezdicaIzTime = new float[70];
	
	/// <summary>
	/// One flag per time star, matching the 70 zvezdicaTime slots.
	/// </summary>
	private bool[] animacijaUTokuTimeLevelCompleted = new bool[70];
	
	/// <summary>
	/// These three arrays are sized by MAX_BROJ_FREJMOVA_ZA_CEKANJE rather than by item count.
	/// </summary>
	private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	
	private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	
	//*******************************************
	//		IINICIJALIZACIJA GAMEOBJECT 
	//*******************************************
	
	private GameObject[] predmeti = new GameObject[60]; 
	/// <summary>
	/// Has 60 slots, but only the first 8 are instantiated and toggled here.
	/// </summary>
	private GameObject[] zvezdicaZaHint = new GameObject[60]; 	
	private GameObject[] krugZaVaranje = new GameObject[60]; 
	private GameObject[] prikazPoena = new GameObject[60]; 
	private GameObject[] prikazZvezdicaPoen = new GameObject[3000];
	/// <summary>
	/// GamePlayUcitaj fills these with MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED and
	/// MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED objects, which must stay at most 30 and 70.
	/// </summary>
	private GameObject[] zvezdicaScore = new GameObject[30];
	private GameObject[] zvezdicaTime = new GameObject[70];
	
	//**********************************************************
	//						LEVEL 08
	//**********************************************************
	
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
	{
		// Stores the level number and picks the play time for timed mode.
		brojLevela = brLevela;
		// The checks are separate ifs, not else-ifs, and each one assigns outright. A level that
		// matches none of them keeps the previous value: a call with 51 and then one with 15
		// leaves 780, unless 15 equals the constant below.
		if ( brojLevela == BROJ_POENA_ZA_JEDNU_SEKUNDU )
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;
		}
		if ( brojLevela == 51 )
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 780;
		}
		if ( brojLevela == 87 )
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 720;
		}
	}
	
	/// <summary>
	/// The resets must run before GamePlayUcitaj, because it reads scaleLeptir and
	/// sizeZvezdiceZaHint. Each call instantiates a fresh set of objects and overwrites the
	/// references to the earlier set.
	/// </summary>
	public void InitLevel()
	{	
		InicijalizujPromenljiveZaHint();
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		InicijalizujPromenljiveZaZanimacijuLeptir();		
		
		GamePlayUcitaj(); 
	}
	
	public void InicijalizujPromenljiveZaHint()
	{
		// -100 is outside every item index (0..59), so no item is selected for the hint.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		//**********************************************
		//		RESETUJ PROMENLJIVE ZA HINT ANIMACIJE  
		//**********************************************
		
		for (int i = 0; i < 8; i++)
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
		
		// Alpha fades by 0.08 per trailing star: star 0 gets 1.0, star 3 gets 0.76 and star 7 gets
		// 0.44.
		for (int i = 0; i < 8; i++)
		{
			float smanjenjeAlfe = i * 0.08f;
			trenutnaPozicijaXZvezdiceZaHint[i] = -927;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512;
			alphaZvezdiceZaHint[i] = 1.0f - smanjenjeAlfe;
		}
		
		// Base sizes per star. GamePlayUcitaj multiplies each one by vrednostZumiranja for the
		// star's X and Y scale.
		sizeZvezdiceZaHint[0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
		sizeZvezdiceZaHint[1] = SCALE_NORMAL_LEPTIR;
		sizeZvezdiceZaHint[2] = 0.5f;
		sizeZvezdiceZaHint[3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;
		sizeZvezdiceZaHint[4] = 0.35f;
		sizeZvezdiceZaHint[5] = 0.30f;
		sizeZvezdiceZaHint[6] = 0.30f;
		sizeZvezdiceZaHint[7] = 0.30f;
		
		// Clears the three phase timers for each star, so a restarted animation begins from its
		// first frame.
		for (int i = 0; i < 8; i++)
		{
			timeOfAnimationHint1[i] = 0.0f;
			timeOfAnimationHint2[i] = 0.0f;
			timeOfAnimationHint3[i] = 0.0f;
		}	
		
		timeOfAnimationHintTotal = 0.0f;
		// Turns the hint image on here; GamePlayUcitaj later moves it to (-927, -512).
		slikaZaHint.SetActive(true);		
	}

	/// <summary>
	/// Clears only slots below UKUPAN_BROJ_PREDMETA; higher slots keep their values.
	/// </summary>
	public void InicijalizujPromenljiveZaAnimaciju()
	{
		//**********************************************
		//		RESETUJ PROMENLJIVE ZA ANIMACIJE  
		//**********************************************
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimation1[i] = 0.0f;
			timeOfAnimation2[i] = 0.0f;
		}
	}
	
	/// <summary>
	/// Clears the three global animation flags along with the per-item point state.
	/// </summary>
	public void InicijalizujPromenljiveZaPoene()
	{
		animiranjeScore = false;
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacijaUTokuPoeni[i] = false;
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimationPoeni[i] = 0.0f;
			timeOfAnimationScore = 0.0f;
		}
		
		// Clears all 3000 star timers, whatever the item count.
		for (int i = 0; i < 3000; i++)
		{
			timeOfAnimationZvezdicaPoen[i] = 0.0f;
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
		}
	}
	
	/// <summary>
	/// Resets the leptir state and draws a random delay before it next appears.
	/// </summary>
	public void InicijalizujPromenljiveZaZanimacijuLeptir()
	{
		zanimacijaUTokuLeptir = false;
		protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
		protekloVremeNakonPromeneSmeraLeptira = 0.0f;

		// 1200 / 60 is integer division and gives 20. Random.Range(0, 100) on ints returns 0..99,
		// so the delay runs from 20.0 to 21.98.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = (1200 / 60) + (0.02f * Random.Range(0, 100));
		zanimacijaUTokuLeptir = false;
		redniBrojZanimacijeLeptir = -100;
		// Starts at x = 1300; the other widget positions set here reach at most 928.
		pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
		pocetnaPozicijaYZanimacijeLeptir = 0.0f;
		timeOfAnimationZanimacijeLeptir = 0.0f;
			
		// GamePlayUcitaj copies this value into both leptir objects' scale.
		scaleLeptir = SCALE_NORMAL_LEPTIR;
		
	}
	
	/// <summary>
	/// Creates every scene object once. The two calls come first because the loops below read the
	/// name, scale and coordinate arrays.
	/// </summary>
	public void GamePlayUcitaj()
	{
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();

		//*******************************
		//			POZADINA
		//*******************************
		pozadina = Instantiate(mustraPozadina, new Vector3(0,0,0), Quaternion.identity) as GameObject;

		//***********************
		//		ZA HINT
		//***********************
		podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927,-512,0), Quaternion.identity) as GameObject;	
		// Instantiate with "as GameObject" gives null if the prefab isn't a GameObject, and later
		// SetActive calls would then throw.
		hintHint = Instantiate(mustraHint[0], new Vector3(-927,-512,0), Quaternion.identity) as GameObject;
		
		//***********************************
		//		ZA ISPIS IMENA PREDMETA
		//***********************************
		
		podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0,-480,0), Quaternion.identity) as GameObject;	
		
		//***********************************
		//			ZA OSTALE ELEMENTE
		//***********************************
		
		zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928,-480,0), Quaternion.identity) as GameObject;	
		backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928,-544,0), Quaternion.identity) as GameObject;	
		// The score widget and every zvezdicaScore object start at the same X and y = 544; the
		// time widget and its stars share (697, 544).
		score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X,544,0), Quaternion.identity) as GameObject;
		textScore.transform.localPosition = new Vector3(-887, 491, 0);	
		time = Instantiate(mustraTime, new Vector3(697,544,0), Quaternion.identity) as GameObject;	
		textTime.transform.localPosition = new Vector3(587, 491, 0);	
		
		//***********************************
		//			ZA PREDMETE KOJI SE TRAZE
		//***********************************
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++) 
		{
			predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i],PREDMET_KOORDINATA_Y[i],0), Quaternion.identity) as GameObject;		
		}	
		
		//***********************************
		//		ZA VARANJE
		//***********************************
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++) 
		{
			krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i],PREDMET_KOORDINATA_Y[i],0), Quaternion.identity) as GameObject;		
		}	
		
		// Label i shows imenaSvihPredmeta[i], sits at its TEXT_PREDMETA coordinates and is
		// stretched only on X by scaleIspisaPredmeta[i].
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			ispisPredmeta[i].text = imenaSvihPredmeta[i];
			ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i],TEXT_PREDMETA_KOORDINATA_Y[i],0);
			ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],1.0f,1.0f);
		}	

		//***********************************************************
		//							ZA SCORE
		//***********************************************************
		textScore.text = string.Empty;
		textTime.text = "Time:";

		//***********************************
		//			ZA HINT
		//***********************************
		
		slikaZaHint.transform.localPosition = new Vector3(-927,-512,0);
		// Creates 8 hint stars at the hint position, each scaled by its base size times the
		// current zoom.
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927,-512,0), Quaternion.identity) as GameObject;	
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i],vrednostZumiranja * sizeZvezdiceZaHint[i],0);
		}	
		
		
		//***********************************************************
		//						ZA POENE
		//***********************************************************
		
		//-----------------		  ZA ISPIS POENA		------------------------
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Picks the point prefab from the item's point value; see brojPoenaPredmeta for the
			// mapping.
			int indexPoena = 0;
			if ( brojPoenaPredmeta[i] == 100 )
			{
				indexPoena = 0;
			}
			if ( brojPoenaPredmeta[i] == 250 )
			{
				indexPoena = 1;
			}
			if ( brojPoenaPredmeta[i] == 400 )
			{
				indexPoena = 2;
			}	
			prikazPoena[i] = Instantiate(mustraPrikazPoena[indexPoena], new Vector3(POEN_KOORDINATA_X[i],POEN_KOORDINATA_Y[i],0), Quaternion.identity) as GameObject;				
		}

		//-----------------		  ZA ISPIS ZVEZDICA POENA		------------------------
		for(int i = 0; i < 3000; i++)
		{
			// Star objects sit at z = 1.0, while the other objects are at z = 0.
			prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0,0,1.0f), Quaternion.identity) as GameObject;				
		}	

		//*****************************************************
		//		ZA ANIMACIJU LEPTIRA
		//*****************************************************
		
		zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0,0,0), Quaternion.identity) as GameObject;			
		zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0,0,0), Quaternion.identity) as GameObject;			
		// Both leptir variants share one scale, so they can swap without a size jump.
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1);	
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1);	
		
		//***********************************
		//		  LEVEL COMPLETED
		//***********************************
		
		leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0,0,0), Quaternion.identity) as GameObject;	
		leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X,-160,0), Quaternion.identity) as GameObject;	
		leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X,-160,0), Quaternion.identity) as GameObject;	
		timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0,0,0), Quaternion.identity) as GameObject;	
		timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0,-190,0), Quaternion.identity) as GameObject;	
		levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0,0,0), Quaternion.identity) as GameObject;	
		levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0,-190,0), Quaternion.identity) as GameObject;
		watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687,50,0), Quaternion.identity) as GameObject;
		watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687,WATCH_OUT_OK_KOORDINATA_Y,0), Quaternion.identity) as GameObject;
		watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697,WATCH_OUT_STRELICA_KOORDINATA_Y,0), Quaternion.identity) as GameObject;
		// Rotates the arrow half a turn around Z.
		watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180);
		
		//***********************************
		//		RELAXED TIMED MODE
		//***********************************
		
		relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597,50,0), Quaternion.identity) as GameObject;
		relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597,RELAXED_MODE_OK_KOORDINATA_Y,0), Quaternion.identity) as GameObject;
		
		// The toggle follows the stored mode: 0 turns it off, and any other value turns it on.
		if ( currentPlayerTimedRelaxedMode == 0 )
		{
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}

		//***********************************
		//		  LEVEL COMPLETED
		//***********************************
		
		zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X,-40,0), Quaternion.identity) as GameObject;
		// Star 2 sits at the origin. Stars 1 and 3 sit at y = -40 tilted +20 and -20 degrees, and
		// each ghost copies its star's placement.
		zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0,0,0), Quaternion.identity) as GameObject;
		zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X,-40,0), Quaternion.identity) as GameObject;
		
		zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X,-40,0), Quaternion.identity) as GameObject;
		zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0,0,0), Quaternion.identity) as GameObject;
		zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X,-40,0), Quaternion.identity) as GameObject;
		
		zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20);
		zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20);
		
		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20);
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0, 0, -20);

		//***********************
		//		 ZA SCORE
		//***********************

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			// Score stars start at the score widget's position.
			zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X,544,0), Quaternion.identity) as GameObject;				
		}

		//***********************
		//		 ZA TIME
		//***********************
		
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			// Time stars start at the time widget's position (697, 544).
			zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697,544,0), Quaternion.identity) as GameObject;				
		}

		//***********************
		//		TEXT LEVEL COMPLETED
		//***********************

		textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X,115,0);		
		
		//***********************
		//		PROVERA KLIK U PRAZNO GAMEOBJECT
		//***********************

		klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX,klikUPraznoKoordinataY,0), Quaternion.identity) as GameObject;	


	}
	
	/// <summary>
	/// Estimates label width as character count times PROSECNA_SIRINA_SLOVA. An empty name gives
	/// width 0 and takes the normal branch; a null name makes foreach throw NullReferenceException.
	/// </summary>
	public void PostaviSkaliranjeIspisaPredmeta()
	{
        for (int predmet = 0; predmet < UKUPAN_BROJ_PREDMETA; ++predmet)
        {
            float sirinaIspisa = 0.0f;
            string imePredmeta = imenaSvihPredmeta[predmet];
            foreach (char karakter in imePredmeta)
            {
                sirinaIspisa += PROSECNA_SIRINA_SLOVA;
            }
            // Past 411.1111 the width is capped and the label is shrunk to 333 / width: a width of
            // 500 gives a scale of 0.666.
            if (sirinaIspisa > 411.1111f)
            {
                sirinaIspisaPredmetaUPixelima[predmet] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[predmet] = (333.0f) / sirinaIspisa;
            }
            else
            {
                sirinaIspisaPredmetaUPixelima[predmet] = sirinaIspisa;
                scaleIspisaPredmeta[predmet] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }
	
	/// <summary>
	/// Restarts the zoom timer and raises the zoom flag.
	/// </summary>
	public void PostaviPocetnuPozicjiuElemenataZumiranja()
	{
		timeOfAnimationZoomIn = 0.0f;
		zumiranjeUkljuceno = true;
	}
	
	
	/// <summary>
	/// Snapshots current item, point and star positions into the UVECAN arrays, then lowers the
	/// zoom flag.
	/// </summary>
	public void PostaviKrajnjuPozicjiuElemenataZumiranja()
	{
		timeOfAnimationZoomIn = 0.0f;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
			POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
			POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
		}
		
		for (int i = 0; i < 3000; i++)
		{
			ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
			ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
		}
		
		// The center must be copied before it is zeroed, or the saved value would also be 0.
		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
		pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
		
		pozadinaCentarXOsa = 0.0f;
		pozadinaCentarYOsa = 0.0f;
			
		zumiranjeUkljuceno = false;
	}
	
	//**********************************************
	//					LEVEL STUFF
	//**********************************************
	
	public void LevelAktiviraj(bool cheatOn) 
	{
		// Re-applies the label positions on every activation.
		textScore.transform.localPosition = new Vector3(-887, 491, 0);	
		textTime.transform.localPosition = new Vector3(587, 491, 0);	

		bool jesteUkljucenCheat = cheatOn;

		pozadina.SetActive(true);
		podlogaZaHint.SetActive(true);
		slikaZaHint.SetActive(true);
		podlogaZaImenaPredmeta.SetActive(true);
		zoomIn.SetActive(true);
		backToMainMenu.SetActive(true);
		score.SetActive(true);
		time.SetActive(true);
		

		// Each item is shown unless it is found. Its cheat circle is shown only with cheat on,
		// when the item is searched for and not yet found.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ( currentPlayerDaLiJeNadjenDatiPredmet[i] == 1 ) predmeti[i].SetActive(false); 
			else predmeti[i].SetActive(true);

			if (jesteUkljucenCheat && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && 
			    (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)) krugZaVaranje[i].SetActive(true);
			else krugZaVaranje[i].SetActive(false); 
		}
		
		// The hint button appears only when the charge is full or above it.
		if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) hintHint.SetActive(true);
		else hintHint.SetActive(false);
		
		//*******************************************************************
		//		UKLJUCI PREDMETE KOJI SE TRAZE U TRENUTNOM LEVELU	
		//*******************************************************************
		
		slikaZaIspisPredmeta.SetActive(true);
		slikaZaOstaleTextoveULevelu.SetActive(true);
		
		// Hint stars always start hidden; watchOutJeAktiviran is also cleared.
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i].SetActive(false);
		}	
		watchOutJeAktiviran = false;
	}
	
	/// <summary>
	/// Resets the charge only for a new game; a continued game keeps its stored charge.
	/// </summary>
	public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
	{
		if ( !nastavljaSePrethodnaIgra )
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
	}
	
	/// <summary>
	/// Hides every object GamePlayUcitaj created without destroying it, so LevelAktiviraj can show
	/// them again.
	/// </summary>
	public void LevelDeaktiviraj()
	{
		pozadina.SetActive(false);
		
		podlogaZaHint.SetActive(false);
		hintHint.SetActive(false);
		
		podlogaZaImenaPredmeta.SetActive(false);
		zoomIn.SetActive(false);
		backToMainMenu.SetActive(false);
		score.SetActive(false);
		time.SetActive(false);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].SetActive(false);
			// Items, hint stars and point displays go back to sortingOrder 1; each needs a
			// Renderer component, or GetComponent returns null and this line throws.
			predmeti[i].gameObject.GetComponent<Renderer>().sortingOrder = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].SetActive(false);
		}
		
		slikaZaIspisPredmeta.SetActive(false);
		slikaZaOstaleTextoveULevelu.SetActive(false);
				
		slikaZaHint.SetActive(false);
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i].SetActive(false);
			zvezdicaZaHint[i].gameObject.GetComponent<Renderer>().sortingOrder = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].SetActive(false);
			prikazPoena[i].gameObject.GetComponent<Renderer>().sortingOrder = 1;
		}
		
		for (int i = 0; i < 3000; i++)
		{
			prikazZvezdicaPoen[i].SetActive(false);
		}
		
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelNo.SetActive(false);
		timesUpPozadina.SetActive(false);
		timesUpTryAgain.SetActive(false);
		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive(false);
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);
		relaxedModePozadina.SetActive(false);
		relaxedModeOK.SetActive(false);
		slikaZaLevelTimedRelaxedMode.SetActive(false);
	
		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			zvezdicaScore[i].SetActive(false);
		}

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			zvezdicaTime[i].SetActive(false);
		}
		
		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		klikUPrazno.SetActive(false);		
	}
	
	/// <summary>
	/// Restarts the global fade-in timer and each label's name timer.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeIn = 0.0f;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			timeZaIspisImenaPredmeta[i] = 0.0f;
		}		
	}
	
	
}
