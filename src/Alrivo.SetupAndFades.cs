/*
 * Builds, shows and hides the scene objects of one level in which listed objects are searched for,
 * and resets the level's animation state. InitLevel runs four reset methods and then
 * GamePlayUcitaj. GamePlayUcitaj creates instances from the prefabs and stores them in fields and
 * in parallel arrays indexed by object number. LevelAktiviraj switches the gameplay objects on
 * according to each object's searched and found flags and the hint charge. LevelDeaktiviraj
 * switches the instances off again without destroying them. The two zoom methods open and close a
 * zoom phase, and the second one saves the current positions as the zoomed layout.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public partial class Alrivo : MonoBehaviour {
	/// <summary>
	/// Twelve text slots; GamePlayUcitaj fills the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE of
	/// them, so that count must not exceed 12.
	/// </summary>
	public Text[] ispisPredmeta = new Text[12];
	public Text[] textUMeniju = new Text[10];

	//level/game_play/18.05.2020
	public int brojLevela = 43; // default broj levela

	private int activePlayerIndex = -1;

	/// <summary>
	/// Total time for the timed mode. PostaviBrojLevelaIPreostaloVreme overwrites it only for
	/// levels 43, 81 and 117, so any other level keeps whatever value was last stored here.
	/// </summary>
	int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900; // default vreme

	//OBJECT'S COORDINATES - game play
	float[] PREDMET_KOORDINATA_X = new float[60];
	float[] PREDMET_KOORDINATA_Y = new float[60];
	/// <summary>
	/// The UVECAN arrays receive a copy of the aktuelnaPozicija arrays in
	/// PostaviKrajnjuPozicjiuElemenataZumiranja. Every per-object array has 60 slots and the loops
	/// run to UKUPAN_BROJ_PREDMETA, so that count must stay at or below 60.
	/// </summary>
	float[] PREDMET_UVECAN_KOORDINATA_X = new float[60];
	float[] PREDMET_UVECAN_KOORDINATA_Y = new float[60];
	float[] aktuelnaPozicijaXPredmeta = new float[60];
	float[] aktuelnaPozicijaYPredmeta = new float[60];
	float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
	float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];

	/// <summary>
	/// These are per-object flags compared against 1. LevelAktiviraj hides an object whose found
	/// flag is 1, and it shows a cheat circle only where the searched flag is 1 and the found flag
	/// is 0.
	/// </summary>
	int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60];
	int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60];
	string[] imenaSvihPredmeta = new string[60];
	/// <summary>
	/// PostaviSkaliranjeIspisaPredmeta fills these two arrays for every object, not only for the
	/// ones being searched for.
	/// </summary>
	float[] sirinaIspisaPredmetaUPixelima = new float[60];
	float[] scaleIspisaPredmeta = new float[60];

	int[] nizIndexaDaLiSeTraziDatiPredmet = new int[60];
	float[] timeZaIspisImenaPredmeta = new float[12];

	/// <summary>
	/// Point value of each object; GamePlayUcitaj uses 100, 250 or 400 to choose which point prefab
	/// it spawns over the object.
	/// </summary>
	int[] brojPoenaPredmeta = new int[60];
	//OBJECT'S COORDINATES - game play

	//POEN'S COORDINATES - new 18.05.2020
	float[] POEN_KOORDINATA_X = new float[60];
	float[] POEN_KOORDINATA_Y = new float[60];
	float[] POEN_UVECAN_KOORDINATA_X = new float[60];
	float[] POEN_UVECAN_KOORDINATA_Y = new float[60];
	float[] aktuelnaPozicijaXPoen = new float[60];
	float[] aktuelnaPozicijaYPoen = new float[60];
	//POEN'S COORDINATES - new 18.05.2020

	//POEN'S ZVEZDICA COORDINATES - new 18.05.2020
	float[] ZVEZDICA_POEN_KOORDINATA_X = new float[3000];
	/// <summary>
	/// The 3000 star slots are sized and looped on their own, apart from the 60-slot object arrays;
	/// the zoom snapshot and the deactivation pass both walk all 3000.
	/// </summary>
	float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000];
	float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000];
	float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000];
	float[] aktuelnaPozicijaXZvezdicaPoen = new float[3000];
	float[] aktuelnaPozicijaYZvezdicaPoen = new float[3000];
	float[] ZVEZDICA_POEN_ALPHA = new float[3000];
	float[] scaleZvezdicaPoen = new float[3000];
	//POEN'S ZVEZDICA COORDINATES - new 18.05.2020

	//ANIMACIJA POENA - new 18.05.2020
	float[] timeOfAnimationPoeni = new float[60];
	float[] vremeAnimiranjaPoena = new float[60];
	float[] timeOfAnimationZvezdicaPoen = new float[3000];
	float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];
	float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];
	int[] indexRednogBrojaZvezdice = new int[60];

	bool[] animacijaUTokuPoeni = new bool[60];
	bool[] animacijaUTokuZvezdicaPoen = new bool[3000];
	//ANIMACIJA POENA - new 18.05.2020

	//HINT - 18.05.2020
	bool[] animacija1HintUToku = new bool[8];
	bool[] animacija2HintUToku = new bool[8];
	bool[] animacija3HintUToku = new bool[8];

	/// <summary>
	/// This is the full hint charge. LevelAktiviraj shows the hint icon only when
	/// trenutnoVremePunjenjaHint has reached this value. InicijalizujPromenljiveZaHint and
	/// PostaviTrenutnoVremePunjenjaHint both refill the charge to it.
	/// </summary>
	public float UKUPNO_VREME_PUNJENJA_HINT = 90.0f;

	/// <summary>
	/// These arrays describe the eight hint stars. GamePlayUcitaj scales each star by
	/// vrednostZumiranja times sizeZvezdiceZaHint, so the sizes must be set before that call.
	/// </summary>
	float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
	float[] alphaZvezdiceZaHint = new float[8];
	float[] sizeZvezdiceZaHint = new float[8];
	
	float[] timeOfAnimationHint1 = new float[8];
	float[] timeOfAnimationHint2 = new float[8];
	float[] timeOfAnimationHint3 = new float[8];
	
	float BRZINA_OKRETANJA_ZVEZDICE = 500.0f;
	//HINT - 18.05.2020

	//ANIMACIJA - 18.05.2020
	bool[] animacija1UToku = new bool[60];
	bool[] animacija2UToku = new bool[60];
	float[] timeOfAnimation1 = new float[60];
	float[] timeOfAnimation2 = new float[60];
	float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	float UKUPNO_VREME_ANIMIRANJA_2 = 1f;

	float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;
	//ANIMACIJA - 18.05.2020

	public float
		vrednostZumiranja = 1.0f;

	float
		sizeZvezdice1 = 1.0f,
		sizeZvezdice2 = 1.0f,
		sizeZvezdice3 = 1.0f,
		alphaZvezdice1 = 1.0f,
		alphaZvezdice2 = 1.0f,
		alphaZvezdice3 = 1.0f;

	//LEVEL COMPLETED - 18.05.2020
	float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
	float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
	float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
	float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
	float[] alphaZvezdiceIzScore = new float[30];
	float[] timeOfAnimationZvezdicaIzScore = new float[30];
	bool[] animacijaUTokuScoreLevelCompleted = new bool[30];

	float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
	float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
	float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
	float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
	float[] alphaZvezdiceIzTime = new float[70];
	float[] timeOfAnimationZvezdicaIzTime = new float[70];
	bool[] animacijaUTokuTimeLevelCompleted = new bool[70];
	//LEVEL COMPLETED - 18.05.2020


	/* zanimacije za prikaz score-a - 18.05.2020 */
	private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	/* zanimacije za prikaz score-a - 18.05.2020 */
	
	//for 18.05.2020
	GameObject[] predmeti = new GameObject[60];
	GameObject[] zvezdicaZaHint = new GameObject[60];
	GameObject[] krugZaVaranje = new GameObject[60];
	GameObject[] prikazPoena = new GameObject[60];
	GameObject[] prikazZvezdicaPoen = new GameObject[3000];
	GameObject[] zvezdicaScore = new GameObject[30];
	GameObject[] zvezdicaTime = new GameObject[70];

	/// <summary>
	/// Stores the level and picks its timed-mode length: level 43 gives 810, 81 gives 750 and 117
	/// gives 660. For any other number the time is left as it was, so it is 900 only if none of
	/// these three levels was set earlier.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela) {
		brojLevela = brLevela;

		if (brojLevela == 43) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 810;
		}

		if (brojLevela == 81) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 750;
		}

		if (brojLevela == 117) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 660;
		}
	}

	//18.05.2020
	public void InitLevel() {	
		// The four resets run before GamePlayUcitaj because it reads values they set. It needs
		// sizeZvezdiceZaHint for the hint star scale and scaleLeptir for both butterfly instances.
		InicijalizujPromenljiveZaHint();	
		InicijalizujPromenljiveZaAnimaciju();	
		InicijalizujPromenljiveZaPoene();	
		InicijalizujPromenljiveZaZanimacijuLeptir();	

		GamePlayUcitaj();
	}

	//18.05.2020
	public void InicijalizujPromenljiveZaHint() {
		// 18.05.2020 - HINT
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		// Starting with a full charge means LevelAktiviraj shows the hint icon at once.
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
	     
		for (int i = 0; i < 8; i++)
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
	    
		for (int i = 0; i < 8; i++)
		{
			// Every star starts on the same spot, -927, -512, that GamePlayUcitaj uses for
			// podlogaZaHint, hintHint and slikaZaHint.
			trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
			// Alpha drops by 0.08 per star: star 0 gets 1.0, star 3 gets 0.76 and star 7 gets
			// 0.44.
			alphaZvezdiceZaHint[i] = 1f - 0.08f * i;
		}

	    // These are scale factors applied in GamePlayUcitaj. Slots 0, 1 and 3 take their values
	    // from other class members rather than from literals.
	    sizeZvezdiceZaHint[0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
	    sizeZvezdiceZaHint[1] = SCALE_NORMAL_LEPTIR;
	    sizeZvezdiceZaHint[2] = 0.5f;
	    sizeZvezdiceZaHint[3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;
	    sizeZvezdiceZaHint[4] = 0.35f;
		sizeZvezdiceZaHint[5] = 0.3f;
		sizeZvezdiceZaHint[6] = 0.3f;
		sizeZvezdiceZaHint[7] = 0.3f;

		for (int i = 0; i < 8; i++)
		{
			timeOfAnimationHint1[i] = 0f;
			timeOfAnimationHint2[i] = 0f;
			timeOfAnimationHint3[i] = 0f;
		}
	      
		timeOfAnimationHintTotal = 0f;
	      
		slikaZaHint.SetActive(true);
	    // 18.05.2020 - HINT
	}
	
	//18.05.2020
	public void InicijalizujPromenljiveZaAnimaciju() {
		// 18.05.2020 - ANIMACIJA
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Only the first UKUPAN_BROJ_PREDMETA entries are cleared; any higher slot keeps its
			// previous value.
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimation1[i] = 0f;
			timeOfAnimation2[i] = 0f;
		}
	    // 18.05.2020 - ANIMACIJA
	}


	//18.05.2020
	public void InicijalizujPromenljiveZaPoene() {
		// 18.05.2020 - POENI

		animiranjeScore = false;
		// Clears the global point-animation switches here, then the per-object flags and timers in
		// the loops below.
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacijaUTokuPoeni[i] = false;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimationPoeni[i] = 0f;

			timeOfAnimationScore = 0f;
		}

		// Star timers are cleared over all 3000 slots, independent of the object count.
		for (int i = 0; i < 3000; i++)
		{
			timeOfAnimationZvezdicaPoen[i] = 0f;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
		}
	    // 18.05.2020 - POENI
	}

	//18.05.2020
	public void InicijalizujPromenljiveZaZanimacijuLeptir() {
		// 18.05.2020 - ZANIMACIJA LEPTIR
		zanimacijaUTokuLeptir = false;
		protekloVremeOdPrethodneZanimacijeLeptir = 0f;
		protekloVremeNakonPromeneSmeraLeptira = 0f;
		// Random.Range with integer arguments excludes its upper bound, so this is 20 plus 0.02
		// times a value from 0 to 99. The result lies between 20.00 and 21.98; for example, a roll
		// of 50 gives 21.0.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + 0.02f * UnityEngine.Random.Range(0, 100);

		zanimacijaUTokuLeptir = false;

		redniBrojZanimacijeLeptir = -100;

		pocetnaPozicijaXZanimacijeLeptir = 1300f;
		pocetnaPozicijaYZanimacijeLeptir = 0f;

		timeOfAnimationZanimacijeLeptir = 0f;

		// GamePlayUcitaj applies this scale to both butterfly instances when it creates them.
		scaleLeptir = SCALE_NORMAL_LEPTIR;
	    // 18.05.2020 - ZANIMACIJA LEPTIR
	}

	//18.05.2020
	public void GamePlayUcitaj() {
		//za 18.05.2020
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();

		// Each call creates new instances from the prefabs and stores them in these fields,
		// replacing the references from any earlier call; LevelDeaktiviraj only hides them.
		pozadina = Instantiate(mustraPozadina, new Vector3(0.0f, 0.0f, 0f),
					  Quaternion.identity) as GameObject;
		
		podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927f, -512f, 0f), 
				Quaternion.identity) as GameObject;

		hintHint = Instantiate(mustraHint[0], new Vector3(-927f, -512f, 0f), 
				Quaternion.identity) as GameObject;

		podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0.0f, -480f, 0f), 
				Quaternion.identity) as GameObject;

		zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0f), 
				Quaternion.identity) as GameObject;
		 
		backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928f, -544f, 0f), 
				Quaternion.identity) as GameObject;
		
		// Score uses the same x as the stars in zvezdicaScore, so those stars start on top of the
		// score object.
		score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), 
				Quaternion.identity) as GameObject;

		textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);

		time = Instantiate(mustraTime, new Vector3(697f, 544f, 0f), 
				Quaternion.identity) as GameObject;

		textTime.transform.localPosition = new Vector3(587f, 491f, 0f);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Prefab i and object i share an index, so mustraPredmeti needs at least
			// UKUPAN_BROJ_PREDMETA entries.
			predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), 
					Quaternion.identity) as GameObject;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Each cheat circle sits exactly on its object; LevelAktiviraj later decides which
			// circles are visible.
			krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), 
					Quaternion.identity) as GameObject;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			// Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE names are printed, in array order.
			// Only the x scale changes, so a long name is narrowed without losing height.
			ispisPredmeta[i].text = imenaSvihPredmeta[i];
			ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
			ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
		}
		//za 18.05.2020

		//za 18.05.2020
		textScore.text = "";

		textTime.text = "Time:";
		//za 18.05.2020

		//za 17.09.
		slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0f);
		
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927f, -512f, 0f), 
					Quaternion.identity) as GameObject;
			
			// The x and y scale is zoom times per-star size; for example, zoom 2 and size 0.3 give
			// 0.6. The z scale is set to 0.
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
		}
		//za 17.09.
		
		//for 18.05.2020 - 1 od 4
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// The point prefab is picked by value: 100 gives 0, 250 gives 1, and 400 gives 2. Any
			// other value falls back to prefab 0.
			int indexZaPoene = 0;
		    
			if (brojPoenaPredmeta[i] == 100) { indexZaPoene = 0; }
			if (brojPoenaPredmeta[i] == 250) { indexZaPoene = 1; }
			if (brojPoenaPredmeta[i] == 400) { indexZaPoene = 2; }
		    
			prikazPoena[i] = Instantiate(mustraPrikazPoena[indexZaPoene], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0f), 
					Quaternion.identity) as GameObject;
		}

		for (int i = 0; i < 3000; i++)
		{
			// All 3000 stars are created at the origin with z set to 1, unlike the z of 0 used for
			// the other instances.
			prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0.0f, 0.0f, 1.0f), 
					Quaternion.identity) as GameObject;
		}
	    
		zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0.0f, 0.0f, 0f), 
				Quaternion.identity) as GameObject;
		
		zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0.0f, 0.0f, 0f), 
				Quaternion.identity) as GameObject;
		
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f); 
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
		//for 18.05.2020 - 1 od 4
		
		//for 18.05.2020 - 2 od 4
		leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0.0f, 0.0f, 0f),
				Quaternion.identity) as GameObject;
		
		leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0f), 
				Quaternion.identity) as GameObject;
		
		leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0f), 
				Quaternion.identity) as GameObject;


		timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0.0f, 0.0f, 0f),
				Quaternion.identity) as GameObject;

		timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0f, -190f, 0f), 
				Quaternion.identity) as GameObject;


		levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0.0f, 0.0f, 0f),
				Quaternion.identity) as GameObject;

		levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0f, -190f, 0f), 
				Quaternion.identity) as GameObject;
		
		
		watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687.0f, 50f, 0f),
				Quaternion.identity) as GameObject;
		
		watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0f), 
				Quaternion.identity) as GameObject;

		watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0f),
				Quaternion.identity) as GameObject;

		// Turns the arrow 180 degrees about z.
		watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
		
		relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597f, 50f, 0f),
				Quaternion.identity) as GameObject;
		
		relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0f), 
				Quaternion.identity) as GameObject;

		// The toggle is off only when the mode value is exactly 0; any other value turns it on.
		if (currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else {
			levelTimedRelaxedModeToggle.isOn = true;
		}


		zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f),
				Quaternion.identity) as GameObject;

		// The middle star stays at the origin without rotation. Stars 1 and 3 are tilted by +20
		// and -20 degrees below, and the ghost copies repeat the same layout.
		zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0f, 0f, 0f),
				Quaternion.identity) as GameObject;

		zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f),
				Quaternion.identity) as GameObject;



		zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f),
				Quaternion.identity) as GameObject;

		zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0f, 0f, 0f),
				Quaternion.identity) as GameObject;

		zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f),
				Quaternion.identity) as GameObject;


	
		zvezdica1Velika.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
		zvezdica3Velika.transform.localEulerAngles = new Vector3(0f, 0f, -20f);
		

		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0f, 0f, -20f);



		//18.05.2020 
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			// Creates up to 30 score stars, the array size, all starting at the score object's
			// position.
			zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), 
					Quaternion.identity) as GameObject;
		}

		//18.05.2020 
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			// Creates up to 70 time stars, all starting where the time object is placed at x 697,
			// y 544.
			zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697f, 544f, 0f), 
					Quaternion.identity) as GameObject;
		}
		

		textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0f);
		//for 18.05.2020 - 2 od 4


		klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f), 
				Quaternion.identity) as GameObject;
	}

	//18.05.2020
	public void PostaviSkaliranjeIspisaPredmeta() {
		// A name's width is estimated as its letter count times PROSECNA_SIRINA_SLOVA. A null name
		// would throw in the foreach, while an empty one measures 0 and takes the else branch.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			float ukupnaSirinaNiza = 0f;
			foreach(char slovo in imenaSvihPredmeta[i]) {
				ukupnaSirinaNiza = ukupnaSirinaNiza + PROSECNA_SIRINA_SLOVA;
			}

			// A name wider than 411.1111 is capped at SIRINA_ZA_ISPIS_IMENA_PREDMETA and squeezed
			// by 333 divided by its width. Just past the limit the factor is about 0.81, and a
			// width of 666 gives 0.5.
			if (ukupnaSirinaNiza > 411.1111f) {
				sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
				scaleIspisaPredmeta[i] = 333f/ukupnaSirinaNiza;
			}
			else {
				sirinaIspisaPredmetaUPixelima[i] = ukupnaSirinaNiza;
				// Shorter names keep their measured width and get the standard scale.
				scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
			}
		}
	}

	//18.05.2020
	//za 18.05.2020
	public void PostaviPocetnuPozicjiuElemenataZumiranja() {
		// Restarts the zoom animation clock and raises the flag that
		// PostaviKrajnjuPozicjiuElemenataZumiranja lowers again.
		timeOfAnimationZoomIn = 0f;

		zumiranjeUkljuceno = true;
	}

	//18.05.2020
	//za 18.05.2020 - 4 od 4
	public void PostaviKrajnjuPozicjiuElemenataZumiranja() {
		timeOfAnimationZoomIn = 0f;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Copies each object's and each point display's current position into the zoomed
			// layout.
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
		
		// The background centre is copied before it is zeroed. Doing the two steps the other way
		// round would store 0 as the zoomed centre.
		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
		pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

		pozadinaCentarXOsa = 0f; //29.07.
		pozadinaCentarYOsa = 0f; //29.07.

		zumiranjeUkljuceno = false;
	}

	//18.05.2020 - 3 od 4
	public void LevelAktiviraj(bool cheatOn) {
		//za 05.10.
		textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
		// Both texts go back to the positions GamePlayUcitaj gave them, whatever moved them while
		// the level was off.
		textTime.transform.localPosition = new Vector3(587f, 491f, 0f);
		//za 05.10.

		bool pokaziKrugZaVaranje = cheatOn;

		pozadina.SetActive(true);

		podlogaZaHint.SetActive(true);
		slikaZaHint.SetActive(true);

		podlogaZaImenaPredmeta.SetActive(true);
		zoomIn.SetActive(true);
		backToMainMenu.SetActive(true);
		score.SetActive(true);
		time.SetActive(true);
		//19.09.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// An object whose found flag is 1 stays hidden; any other flag value shows it.
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
			{
				predmeti[i].SetActive(false);
			}
			else
			{
				predmeti[i].SetActive(true);
			}

			// A cheat circle appears only when all three hold: cheat mode is on, the object is
			// searched for, and it is not yet found.
			if (pokaziKrugZaVaranje && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				krugZaVaranje[i].SetActive(true);
			}
			else
			{
				krugZaVaranje[i].SetActive(false);
			}
		}
		//19.09.

		if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
		{
			// The hint icon shows only with a full charge: 90 of 90 shows it, while 89.9 keeps it
			// hidden.
			hintHint.SetActive(true);	
		}                         
		else
		{
			hintHint.SetActive(false);	
		}
		//za 05.10.
		slikaZaIspisPredmeta.SetActive(true);
		slikaZaOstaleTextoveULevelu.SetActive(true);
		
		// The hint stars always start hidden when the level is activated.
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i].SetActive(false);
		}
		//za 05.10.
		
		watchOutJeAktiviran = false;
	}

	//18.05.2020
	public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra) {
		// 18.05.2020
		//if treba da se doda jos jedan uslov sa bool vrednoscu, 
		//da mi bypass-suje unesenu validnu vrednost tajmera za slucaj da se zavrsava nastavak authorized prethodne igre - 19.08.2020
		if (!nastavljaSePrethodnaIgra) trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
	}

	//18.05.2020
	public void LevelDeaktiviraj() {
		// Hides the instances made by GamePlayUcitaj without destroying them, so LevelAktiviraj
		// can show them again later.
		pozadina.SetActive(false);

		podlogaZaHint.SetActive(false);
		hintHint.SetActive(false);

		podlogaZaImenaPredmeta.SetActive(false);
		zoomIn.SetActive(false);
		backToMainMenu.SetActive(false);
		score.SetActive(false);
		time.SetActive(false);

		//za 19.09.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].SetActive(false);
			// Resets the sorting order to 1 for objects, hint stars and point displays, so each
			// starts at that order the next time it is shown.
			predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
		}
		//za 19.09.

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].SetActive(false);
		}
		
		//za 05.10.
		slikaZaIspisPredmeta.SetActive(false);
		slikaZaOstaleTextoveULevelu.SetActive(false);
		slikaZaHint.SetActive(false);
		//za 05.10.

		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i].SetActive(false);
			zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].SetActive(false);
			prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
		}

		for (int i = 0; i < 3000; i++)
		{
			// All 3000 star slots are hidden, matching the count that GamePlayUcitaj creates.
			prikazZvezdicaPoen[i].SetActive(false);
		}

		//za 18.05.2020
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		//za 18.05.2020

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
		//za 18.05.2020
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
		//za 18.05.2020

		klikUPrazno.SetActive(false);
	}
	
	//18.05.2020
	public void SetTimeOfAnimationFadeInToZero() {
		// Restarts the fade clock and clears the name timers for the searched names only; the
		// array size limits them to 12.
		timeOfAnimationFadeIn = 0f;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			timeZaIspisImenaPredmeta[i] = 0f;
		}
	}
}
