/*
 * Builds, resets, shows and hides one hidden-object level for Level14: per-slot arrays hold the
 * state of hint stars, item animations, score and time stars, point labels and the pool of point
 * stars, all indexed by item or star number. InitLevel clears the hint, animation, points and
 * butterfly state, then GamePlayUcitaj instantiates every sprite from its prefab at positions read
 * from these arrays. LevelAktiviraj and LevelDeaktiviraj then toggle those same objects, so both
 * need GamePlayUcitaj to have run first. PostaviBrojLevelaIPreostaloVreme sets the timed-mode
 * length by level number, and the two zoom methods snapshot current positions for the zoomed view.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using UnityEngine.UI;

public partial class Level14 : MonoBehaviour {
	//---------------- Hint ---------------------------------------------------------------
	float[]						trenutnaPozicijaXZvezdiceZaHint							= new float[8];
	float[]						trenutnaPozicijaYZvezdiceZaHint							= new float[8];
	float[]						alphaZvezdiceZaHint										= new float[8];
	float[]						sizeZvezdiceZaHint										= new float[8];
	float[]						timeOfAnimationHint1									= new float[8];
	float[]						timeOfAnimationHint2									= new float[8];
	float[]						timeOfAnimationHint3									= new float[8];
	bool[]						animacija1HintUToku										= new bool[8];
	bool[]						animacija2HintUToku										= new bool[8];
	bool[]						animacija3HintUToku										= new bool[8];

	/// <summary>
	/// Full recharge time of the hint. LevelAktiviraj shows the hint button only once
	/// trenutnoVremePunjenjaHint has reached this value, and both reset methods set the counter
	/// straight to it, so a new level starts with the hint ready.
	/// </summary>
	public float				UKUPNO_VREME_PUNJENJA_HINT								= 90.0f;
	float						BRZINA_OKRETANJA_ZVEZDICE								= 500f;

	//---------------- Animacija rada predmeta --------------------------------------------

	bool[]						animacija1UToku											= new bool[60];
	/// <summary>
	/// Sized 60 like every per-item array, so UKUPAN_BROJ_PREDMETA must not exceed 60 or the reset
	/// loops below index out of range.
	/// </summary>
	bool[]						animacija2UToku											= new bool[60];
	float[]						timeOfAnimation1										= new float[60];
	float[]						timeOfAnimation2										= new float[60];
	float 						UKUPNO_VREME_ANIMIRANJA_1								= 0.4f;
	float 						UKUPNO_VREME_ANIMIRANJA_2								= 1.0f;
	float 						PROCENAT_UVECANJA_ANIMACIJA_1							= 2.0f; // veliki procenat brze animacije
	public float				vrednostZumiranja										= 1.0f;
	float						sizeZvezdice1											= 1.0f;  // 1/3
	float						sizeZvezdice2											= 1.0f;  // 2/3
	float						sizeZvezdice3											= 1.0f;  // 3/3
	float						alphaZvezdice1											= 1.0f;
	float						alphaZvezdice2											= 1.0f;
	float						alphaZvezdice3											= 1.0f;

	//---------------- Animacija Score -------------------------------------------------

	float[]						krajnjaPozicijaZvezdiceIzScoreKoordinataX				= new float[30];
	/// <summary>
	/// Thirty slots, matching zvezdicaScore; the loops in GamePlayUcitaj and LevelDeaktiviraj run
	/// to MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED, which therefore must be at most 30.
	/// </summary>
	float[]						krajnjaPozicijaZvezdiceIzScoreKoordinataY				= new float[30];
	float[]						trenutnaPozicijaZvezdiceIzScoreKoordinataX				= new float[30];
	float[]						trenutnaPozicijaZvezdiceIzScoreKoordinataY				= new float[30];
	float[]						alphaZvezdiceIzScore									= new float[30];
	float[]						timeOfAnimationZvezdicaIzScore							= new float[30];

	bool[]						animacijaUTokuScoreLevelCompleted						= new bool[30];
	
	//---------------- Animacija Time -------------------------------------------------


	float[]						krajnjaPozicijaZvezdiceIzTimeKoordinataX				= new float[70];
	/// <summary>
	/// Seventy slots, matching zvezdicaTime; MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED must be at
	/// most 70 for the same reason.
	/// </summary>
	float[]						krajnjaPozicijaZvezdiceIzTimeKoordinataY				= new float[70];
	float[]						trenutnaPozicijaZvezdiceIzTimeKoordinataX				= new float[70];
	float[]						trenutnaPozicijaZvezdiceIzTimeKoordinataY				= new float[70];
	float[]						alphaZvezdiceIzTime										= new float[70];
	float[]						timeOfAnimationZvezdicaIzTime							= new float[70];
	
	bool[]						animacijaUTokuTimeLevelCompleted						= new bool[70];

	//---------------- Animacija Poena i zvezdica kod poena --------------------------------------------
	
	float[]						PREDMET_KOORDINATA_X									= new float[60];
	/// <summary>
	/// Base item positions. GamePlayUcitaj places both the item sprite and its cheat circle here,
	/// so both start at the same point.
	/// </summary>
	float[]						PREDMET_KOORDINATA_Y									= new float[60];
	
	float[]						PREDMET_UVECAN_KOORDINATA_X								= new float[60];
	float[]						PREDMET_UVECAN_KOORDINATA_Y								= new float[60];
	
	float[]						aktuelnaPozicijaXPredmeta								= new float[60];
	float[]						aktuelnaPozicijaYPredmeta								= new float[60];

	/// <summary>
	/// Twelve slots, matching ispisPredmeta; UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE bounds the label
	/// loops and must not exceed 12.
	/// </summary>
	float[]						TEXT_PREDMETA_KOORDINATA_X								= new float[12];
	float[]						TEXT_PREDMETA_KOORDINATA_Y								= new float[12];

	/// <summary>
	/// Integer flags per item. LevelAktiviraj treats 1 as searched or found and tests found against
	/// 0, so only 0 and 1 give defined show and hide behaviour.
	/// </summary>
	int[]						currentPlayerDaLiSeTraziDatiPredmet						= new int[60];
	int[]						currentPlayerDaLiJeNadjenDatiPredmet					= new int[60];

	string[]					imenaSvihPredmeta										= new string[60];

	float[]						sirinaIspisaPredmetaUPixelima							= new float[60];
	float[]						scaleIspisaPredmeta										= new float[60];
	
	int[]						nizIndexaDaLiSeTraziDatiPredmet							= new int[60];

	float[]						timeZaIspisImenaPredmeta								= new float[12];

	
	int[]						brojPoenaPredmeta										= new int[60];

	float[]						POEN_KOORDINATA_X										= new float[60];
	float[]						POEN_KOORDINATA_Y										= new float[60];
	
	float[]						POEN_UVECAN_KOORDINATA_X								= new float[60];
	float[]						POEN_UVECAN_KOORDINATA_Y								= new float[60];
	
	float[]						aktuelnaPozicijaXPoen									= new float[60];
	float[]						aktuelnaPozicijaYPoen									= new float[60];
	
	/// <summary>
	/// Pool of 3000 point stars. Each slot gets its own GameObject in GamePlayUcitaj, and several
	/// loops here run over all 3000 whatever the item count.
	/// </summary>
	float[]						ZVEZDICA_POEN_KOORDINATA_X								= new float[3000];
	float[]						ZVEZDICA_POEN_KOORDINATA_Y								= new float[3000];
	
	float[]						ZVEZDICA_POEN_UVECAN_KOORDINATA_X						= new float[3000];
	float[]						ZVEZDICA_POEN_UVECAN_KOORDINATA_Y						= new float[3000];
	
	float[]						aktuelnaPozicijaXZvezdicaPoen							= new float[3000];
	float[]						aktuelnaPozicijaYZvezdicaPoen							= new float[3000];
	float[]						ZVEZDICA_POEN_ALPHA										= new float[3000];
	float[]						scaleZvezdicaPoen										= new float[3000];
	
	float[]						timeOfAnimationPoeni									= new float[60];
	float[]						vremeAnimiranjaPoena									= new float[60];
	
	float[]						timeOfAnimationZvezdicaPoen								= new float[3000];
	float[]						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice		= new float[60];
	float[]						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice	= new float[60];
	int[]						indexRednogBrojaZvezdice								= new int[60];
	
	bool[]						animacijaUTokuPoeni										= new bool[60];
	bool[]						animacijaUTokuZvezdicaPoen								= new bool[3000];

	// Nizovi koji se prosledjuju u nizu Frame Frame sluzi kao pribroj u svaki Frame update
	int[]						brojPoenaKojiPrebacujemoUFrame							= new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

	/// <summary>
	/// Sized by MAX_BROJ_FREJMOVA_ZA_CEKANJE in a field initializer, so that name has to be a
	/// constant or static member of the class.
	/// </summary>
	bool[]						uTokuVremeZaCekanjeZaPrikazPoena						= new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	float[]						vremeCekanjaZaPrikazPoena								= new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];


	/// <summary>
	/// Filled in GamePlayUcitaj. zvezdicaZaHint has 60 slots, but only indices 0 to 7 are
	/// instantiated and touched in this file.
	/// </summary>
	GameObject[]				predmeti												= new GameObject[60];
	GameObject[]				zvezdicaZaHint											= new GameObject[60];

	GameObject[]				krugZaVaranje											= new GameObject[60];

	GameObject[]				prikazPoena												= new GameObject[60];
	GameObject[]				prikazZvezdicaPoen										= new GameObject[3000];

	GameObject[]				zvezdicaScore											= new GameObject[30];
	GameObject[]				zvezdicaTime											= new GameObject[70];

	/// <summary>
	/// The array is only allocated here. GamePlayUcitaj writes to .text on its elements, so the
	/// first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE entries must be assigned before it runs.
	/// </summary>
	public Text[]				ispisPredmeta											= new Text[12];
	public Text[]				textUMeniju												= new Text[10];

	public int	brojLevela 																= 27;


	// ------------- PROMENLJIVE ZA KLIK ------------

	int 				activePlayerIndex 											= -1; // ovde cuvam ActivePlayerIndex zato sto ga InicijalizujPromenljiveZaNoviLevel resetuje u -1. 

	/// <summary>
	/// Seconds for timed mode. This value stays unless PostaviBrojLevelaIPreostaloVreme is given
	/// level 27, 63 or 99.
	/// </summary>
	int  				UKUPNO_VREME_IGRANJA_TIMED_MODE								= 900;      // za timed Mode

	/// <summary>
	/// The three checks are independent, and no else resets the time. For example, a call with 63
	/// sets 780, and a later call with 50 keeps 780, because no branch matches 50.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme (int brLevela) {							// postavljaju se za ceo game level
		brojLevela = brLevela;
		if (brojLevela == 27) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 840;		// 840	// za timed Mode
		}
		if (brojLevela == 63) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 780;		// 780	// za timed Mode
		}
		if (brojLevela == 99) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 720;		// 720	// za timed Mode
		}
	}

	/// <summary>
	/// The reset calls run before GamePlayUcitaj, so the new objects are scaled and placed from
	/// freshly reset values such as scaleLeptir.
	/// </summary>
	public void InitLevel () {					  	// Samo jedan Start za GamePlay levela koji se aktivira ili deaktivira
		InicijalizujPromenljiveZaHint ();
		InicijalizujPromenljiveZaAnimaciju ();
		InicijalizujPromenljiveZaPoene ();
		InicijalizujPromenljiveZaZanimacijuLeptir ();
		GamePlayUcitaj ();
	}
	
	public void InicijalizujPromenljiveZaHint() {
		// -100 is a sentinel item index that no real item uses, so no hint target exists until one
		// is chosen.
		redniBrojPredmetaNaKojiPokazujeHint = -100;		// samo jednom na pocetku kad se klikne prvi put u igrici
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

		for(int i = 0; i < 8; i++) {
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
				
		// The stars fade along the trail: i = 0 gets alpha 1.0, and i = 7 gets 1.0 - 0.56 = 0.44.
		for(int i = 0; i < 8; i++) {
			// Vreme pojavljivanja zvezdice je definisano brojem 0.08. i: 0 - 7 =>  0 - 0.56	RAZLIKA OD 0.08
			float opadajucaAlpha = i * (0.08f);
			
			// All stars start stacked on the hint corner, the same point where GamePlayUcitaj puts
			// podlogaZaHint and hintHint.
			trenutnaPozicijaXZvezdiceZaHint[i] = -927.0f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512.0f;
			
			alphaZvezdiceZaHint[i] = 1.0f 
				- opadajucaAlpha;
		}
		// Slots 0, 1 and 3 take their start size from STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA,
		// SCALE_NORMAL_LEPTIR and UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO. Changing any of those
		// constants also changes that star's initial scale in GamePlayUcitaj.
		sizeZvezdiceZaHint[0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;  // da se u editoru ne vidi jako velika zvezdica
		sizeZvezdiceZaHint[1] = SCALE_NORMAL_LEPTIR;  // LEPTIR ZA ANIMACIJU
		sizeZvezdiceZaHint[2] = 0.5f;  
		sizeZvezdiceZaHint[3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;  
		sizeZvezdiceZaHint[4] = 0.35f;  
		sizeZvezdiceZaHint[5] = 0.3f;  
		sizeZvezdiceZaHint[6] = 0.3f;  
		sizeZvezdiceZaHint[7] = 0.3f;  
		
		for(int i = 0; i < 8; i++) {
			timeOfAnimationHint1[i] = 0.0f;
			timeOfAnimationHint2[i] = 0.0f;
			timeOfAnimationHint3[i] = 0.0f;
		}
		timeOfAnimationHintTotal = 0.0f;
		slikaZaHint.SetActive(true);
	}
	
	/// <summary>
	/// Only the first UKUPAN_BROJ_PREDMETA slots are cleared; any slots above that keep their old
	/// flags and times.
	/// </summary>
	public void InicijalizujPromenljiveZaAnimaciju() { 

		for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
		}
		
		for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimation1[i] = 0.0f;
			timeOfAnimation2[i] = 0.0f;
		}


	}

	public void InicijalizujPromenljiveZaPoene() {
		animiranjeScore = false;
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;
		
		for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni[i] = false;
		}
				
		for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationPoeni[i] = 0.0f;
			
			// This is reset inside the loop, so it is cleared only when UKUPAN_BROJ_PREDMETA is
			// greater than zero; with zero items it keeps its old value.
			timeOfAnimationScore = 0.0f;
		}


		// All 3000 star timers are cleared regardless of item count. The per-star flags in
		// animacijaUTokuZvezdicaPoen are not changed by this method.
		for(int i=0; i < 3000; i++) {
			timeOfAnimationZvezdicaPoen[i] = 0.0f;
		}

		for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
		}
	}
	
	public void InicijalizujPromenljiveZaZanimacijuLeptir() {
		zanimacijaUTokuLeptir = false;
		protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
		protekloVremeNakonPromeneSmeraLeptira = 0.0f;
		// UnityEngine.Random.Range with ints excludes the upper bound, so the roll is 0 to 99 and
		// the delay is 20.00 to 21.98 seconds; a roll of 50 gives 20 + 1.0 = 21.0.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20.0f + 0.02f*(UnityEngine.Random.Range(0,100));
		zanimacijaUTokuLeptir = false;
		// -100 is an index no butterfly animation uses, so no animation runs until one is picked.
		redniBrojZanimacijeLeptir = -100;			// nece se pojaviti
		pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
		pocetnaPozicijaYZanimacijeLeptir = 0.0f;
		timeOfAnimationZanimacijeLeptir = 0.0f;
		scaleLeptir = SCALE_NORMAL_LEPTIR;
	}
	
	public void GamePlayUcitaj() {					
		// Both calls must come before the Instantiate loops below, because those loops read
		// PREDMET_KOORDINATA and scaleIspisaPredmeta.
		PreuzmiPocetnePozicijePredmeta ();						// lokacija predmeta iz arrayja svih lokacija 
		PostaviSkaliranjeIspisaPredmeta ();		

		//slike
		pozadina						= Instantiate(mustraPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		podlogaZaHint					= Instantiate(mustraPodlogaZaHint, new Vector3(-927.0f, -512.0f, 0.0f), Quaternion.identity);
		hintHint						= Instantiate(mustraHint[0], new Vector3(-927.0f, -512.0f, 0.0f), Quaternion.identity);
		podlogaZaImenaPredmeta			= Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0.0f, -480.0f, 0.0f), Quaternion.identity);
		zoomIn							= Instantiate(mustraZoomIn[0], new Vector3(928.0f, -480.0f, 0.0f), Quaternion.identity);
		backToMainMenu					= Instantiate(mustraBackToMainMenu[0], new Vector3(928.0f, -544.0f, 0.0f), Quaternion.identity);
		// The score icon and every score star in the loop further down share this x and y 544, so
		// the stars start on top of the icon.
		score							= Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0.0f), Quaternion.identity);
		textScore.gameObject.transform.localPosition = new Vector3(-887.0f, 491.0f, 0.0f);
		time							= Instantiate(mustraTime, new Vector3(697.0f, 544.0f, 0.0f), Quaternion.identity);
		textTime.gameObject.transform.localPosition = new Vector3(587.0f, 491.0f, 0.0f);
		// Item i uses prefab mustraPredmeti[i], so that array needs at least UKUPAN_BROJ_PREDMETA
		// entries.
		for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i]					= Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0.0f), Quaternion.identity);
		}
		for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
			krugZaVaranje[i]			= Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0.0f), Quaternion.identity);
		}
		for(int i=0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			ispisPredmeta[i].text = imenaSvihPredmeta[i];      // da se ne bi prikazivalo na imenu koje ostaje          
			ispisPredmeta[i].gameObject.transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0.0f);
			// Only the x scale changes, so long names are squeezed horizontally while their height
			// stays the same.
			ispisPredmeta[i].gameObject.transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
		}
		textScore.text = string.Empty;    
		textTime.text = "Time:";

		slikaZaHint.transform.localPosition = new Vector3(-927.0f, -512.0f, 0.0f);
		for(int i=0; i < 8; i++) {
			zvezdicaZaHint[i]			= Instantiate(mustraZvezdicaZaHint, new Vector3(-927.0f, -512.0f, 0.0f), Quaternion.identity);
			// Scale is vrednostZumiranja times the slot size; slot 2 at zoom 1.0 gives 0.5 on x
			// and y. The z scale is set to 0.
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0.0f);   // Zvezdice za hint
		}
		for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
			int index = 0;
			// Picks the point prefab by the item's point value. A value matching none of the three
			// checks falls back to prefab 0.
			if (brojPoenaPredmeta[i] == 100) {
				index =0;
			}
			if (brojPoenaPredmeta[i] == 250) {
				index = 1;
			}
			if (brojPoenaPredmeta[i] == 400) {
				index = 2;
			}
			prikazPoena[i]					= Instantiate(mustraPrikazPoena[index], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0.0f), Quaternion.identity);
		}
		// The whole point-star pool is created up front at the origin with z 1.0, so later code
		// only repositions and toggles existing objects.
		for(int i=0; i <  3000; i++) {
			prikazZvezdicaPoen[i]					= Instantiate(mustraZvezdicaPoen, new Vector3(0.0f, 0.0f, 1.0f), Quaternion.identity);
		}
		zanimacijaLeptir					= Instantiate(mustraZanimacijaLeptir, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		zanimacijaLeptirBlue					= Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
		leaveCurrentLevelPozadina						= Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		leaveCurrentLevelYes						= Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160.0f, 0.0f), Quaternion.identity);
		leaveCurrentLevelNo							= Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160.0f, 0.0f), Quaternion.identity);
		
		timesUpPozadina				= Instantiate(mustraTimesUpPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		timesUpTryAgain				= Instantiate(mustraTimesUpTryAgain[0], new Vector3(0.0f, -190.0f, 0.0f), Quaternion.identity);
		
		levelFinishedPozadina			= Instantiate(mustraLevelFinishedPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		levelFinishedContinue		= Instantiate(mustraLevelFinishedContinue[0], new Vector3(0.0f, -190.0f, 0.0f), Quaternion.identity);
		
		watchOutPozadina			= Instantiate(mustraWatchOutPozadina, new Vector3(687.0f, 50.0f, 0.0f), Quaternion.identity);
		watchOutOK					= Instantiate(mustraWatchOutOK[0], new Vector3(687.0f, WATCH_OUT_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);
		watchOutStrelica			= Instantiate(mustraWatchOutStrelica, new Vector3(697.0f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0.0f), Quaternion.identity);
		watchOutStrelica.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 180.0f);

		relaxedModePozadina			= Instantiate(mustraRelaxedModePozadina, new Vector3(597.0f, 50.0f, 0.0f), Quaternion.identity);
		relaxedModeOK				= Instantiate(mustraRelaxedModeOK[0], new Vector3(597.0f, RELAXED_MODE_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);
		// Only mode 0 turns the toggle off; any other value turns it on.
		if (currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else {
			levelTimedRelaxedModeToggle.isOn = true;
		}
		
		// Stars 1 and 3 share y -40 and mirrored x constants, and star 2 sits at the origin. The
		// lines below tilt stars 1 and 3 by +20 and -20 degrees, and their ghosts get the same
		// tilt.
		zvezdica1Velika								= Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f), Quaternion.identity);
		zvezdica2Velika								= Instantiate(mustraZvezdicaVelika, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		zvezdica3Velika								= Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f), Quaternion.identity);
		zvezdica1VelikaGhost						= Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f), Quaternion.identity);
		zvezdica2VelikaGhost						= Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		zvezdica3VelikaGhost						= Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f), Quaternion.identity);
		
		zvezdica1Velika.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 20.0f);
		zvezdica3Velika.transform.localEulerAngles = new Vector3(0.0f, 0.0f, -20.0f);
		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 20.0f);
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0.0f, 0.0f, -20.0f);
			
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore[i]			                = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0.0f), Quaternion.identity);
		}
		
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime[i]			                = Instantiate(mustraZvezdicaTime, new Vector3(697.0f, 544.0f, 0.0f), Quaternion.identity);
		}
		
		textLevelCompleted.gameObject.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115.0f, 0.0f);
		// klikUPrazno is placed from the klikUPraznoKoordinata fields as they stand at this
		// moment.
		klikUPrazno											= Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f), Quaternion.identity);
	}
	
	/// <summary>
	/// Estimates each name's pixel width as character count times PROSECNA_SIRINA_SLOVA, so every
	/// name is costed the same per letter whatever its glyphs. A null name throws in the foreach,
	/// so all UKUPAN_BROJ_PREDMETA names must be set, while an empty name gives width 0 and the
	/// standard scale.
	/// </summary>
	public void PostaviSkaliranjeIspisaPredmeta() {
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			float duzinaTextaUPixelima = 0.0f;
			string currentString = imenaSvihPredmeta[i];
			foreach(char ch in currentString) {
				duzinaTextaUPixelima += PROSECNA_SIRINA_SLOVA;	
			}
			// Names wider than 411.1111 are clamped to SIRINA_ZA_ISPIS_IMENA_PREDMETA and scaled
			// by 333 / width. A 500 px estimate gives 0.666, and just over the threshold the scale
			// is about 0.81.
			if (duzinaTextaUPixelima > 411.1111f) {
				sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
				scaleIspisaPredmeta[i] = 333.0f / duzinaTextaUPixelima;
			}
			else {
				sirinaIspisaPredmetaUPixelima[i] = duzinaTextaUPixelima;
				scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
			}
		}
	}
	/// <summary>
	/// Only restarts the zoom timer and raises the flag; positions are not touched until
	/// PostaviKrajnjuPozicjiuElemenataZumiranja.
	/// </summary>
	public void PostaviPocetnuPozicjiuElemenataZumiranja() {  
		timeOfAnimationZoomIn = 0.0f;
		zumiranjeUkljuceno = true;   // da se zna da je ukljuceno zumiranje
	}
	
	/// <summary>
	/// Copies the current positions of items, point labels and all 3000 point stars into the UVECAN
	/// arrays, so the zoomed layout can be restored from them later.
	/// </summary>
	public void PostaviKrajnjuPozicjiuElemenataZumiranja() {  
		timeOfAnimationZoomIn = 0.0f;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++) {
			PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
			PREDMET_UVECAN_KOORDINATA_Y[i]  = aktuelnaPozicijaYPredmeta[i];
			
			POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
			POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
		}
		
		for(int i=0; i<3000;i++) {
			ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
			ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];		
		}

		// The centre must be copied before the two lines below zero it; in the reverse order the
		// saved centre would always be 0.
		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
		pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

		pozadinaCentarXOsa = 0.0f;   // kod normalnog ekrana
		pozadinaCentarYOsa = 0.0f;   // kod normalnog ekrana

		zumiranjeUkljuceno = false;   //  da se zna da nije vise ukljuceno zumiranje
	}
	

	//--------------- FUNKCIJE ZA UPRAVLJANJE LEVELOM ----------------------

	public void LevelAktiviraj(bool cheatOn) {
		// Reapplies the same text positions that GamePlayUcitaj set, so the score and time labels
		// are back in place even if they were moved earlier.
		textScore.gameObject.transform.localPosition = new Vector3(-887.0f, 491.0f, 0.0f);
		textTime.gameObject.transform.localPosition = new Vector3(587.0f, 491.0f, 0.0f);		

		bool cheatJeOn = cheatOn; 


		pozadina.SetActive(true);
		podlogaZaHint.SetActive(true);
		slikaZaHint.SetActive(true);
		podlogaZaImenaPredmeta.SetActive(true);
		zoomIn.SetActive(true);
		backToMainMenu.SetActive(true);
		score.SetActive(true);
		time.SetActive(true);
		for (int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Found items (flag 1) stay hidden; any other flag value shows the item.
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1) {
				predmeti[i].SetActive(false);     
			}
			else {
				predmeti[i].SetActive(true);     
			}

			// A cheat circle appears only when cheat mode is on, the item is searched (1) and it
			// is not yet found (0); any other combination hides it.
			if ((cheatJeOn == true) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)) {
				krugZaVaranje[i].SetActive(true);     
			}
			else {
				krugZaVaranje[i].SetActive(false);     
			}
		}
		// The hint button shows only when the recharge counter has reached the full time; a partly
		// charged hint stays hidden.
		if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
			hintHint.SetActive(true);	
		}
		else {
			hintHint.SetActive(false);	
		}
		slikaZaIspisPredmeta.SetActive(true);
		slikaZaOstaleTextoveULevelu.SetActive(true);
		
		// The hint stars are hidden on every activation, so a hint animation does not carry over
		// into the shown level.
		for (int i=0; i < 8; i++) {
			zvezdicaZaHint[i].SetActive(false);
		}
		watchOutJeAktiviran = false;
	}
	
	/// <summary>
	/// For a continued game the counter is left as is, so the recharge progress carries over; only
	/// a new game starts with a full hint.
	/// </summary>
	public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra) {   // ovde se puni hint kad se ukljuci novi level
		if (nastavljaSePrethodnaIgra == false) {
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
	}
	
	public void LevelDeaktiviraj() {
		pozadina.SetActive(false);
		podlogaZaHint.SetActive(false);
		hintHint.SetActive(false);
		podlogaZaImenaPredmeta.SetActive(false);
		zoomIn.SetActive(false);
		backToMainMenu.SetActive(false);
		score.SetActive(false);
		time.SetActive(false);

		for (int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].SetActive(false);
			// Sorting order goes back to 1 on the items, hint stars and point labels here, so the
			// next activation starts from the base order.
			predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
		}
		for (int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
			krugZaVaranje[i].SetActive(false);
		}
		slikaZaIspisPredmeta.SetActive(false);
		slikaZaOstaleTextoveULevelu.SetActive(false);
		slikaZaHint.SetActive(false);
		for (int i=0; i < 8; i++) {
			zvezdicaZaHint[i].SetActive(false);
			zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
		}
		for (int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena[i].SetActive(false);
			prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
		}
		// All 3000 pooled stars are hidden, not only those of existing items.
		for (int i=0; i < 3000; i++) {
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
		
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore[i].SetActive(false);
		}
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime[i].SetActive(false);
		}

		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		klikUPrazno.SetActive(false);
	}
	
	/// <summary>
	/// Restarts the fade-in and each searched item's name timer; only the first
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE label timers are cleared.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero() {
		timeOfAnimationFadeIn = 0.0f;
		for (int i=0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			timeZaIspisImenaPredmeta[i] = 0.0f;
		}
	}
}
