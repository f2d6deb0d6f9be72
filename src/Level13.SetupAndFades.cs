/*
 * Sets up and tears down the scene objects of a level where the player searches for items. It
 * first resets the hint, find-animation, point and butterfly state. It then creates the prefabs:
 * items, cheat circles, point labels, a pool of 3000 point stars, dialogs and level-completed
 * stars. After that it shows or hides them as the level is entered or left. InitLevel must run
 * first, because GamePlayUcitaj reads the hint sizes and butterfly scale set by the reset methods
 * and fills the object arrays that LevelAktiviraj and LevelDeaktiviraj later toggle. Per-item
 * arrays hold 60 slots and the name labels 12, so the item counts used by the loops must stay
 * within those sizes.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Level13 : MonoBehaviour {

	/// <summary>
	/// Labels for the names of the sought items. GamePlayUcitaj writes name, position and
	/// horizontal scale into the first UKUPNO_VREME_PREDMETA_KOJI_SE_TRAZE entries, so the array as
	/// set in the Inspector must have at least that many.
	/// </summary>
	[SerializeField] public Text[] ispisPredmeta = new Text[12];
	[SerializeField] public Text[] textUMeniju = new Text[10];

	public int brojLevela = 25;
	private int activePlayerIndex = -1;

	/// <summary>
	/// Total playing time for timed mode; it starts at 900 and PostaviBrojLevelaIPreostaloVreme
	/// lowers it only for level numbers 25, 67 and 101.
	/// </summary>
	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;
	/// <summary>
	/// Per-item arrays are indexed by item number and sized 60, so every loop bounded by
	/// UKUPAN_BROJ_PREDMETA relies on that count being 60 or less. KOORDINATA arrays hold base
	/// positions, aktuelnaPozicija arrays current ones, and UVECAN arrays the positions captured by
	/// PostaviKrajnjuPozicjiuElemenataZumiranja.
	/// </summary>
	private float[] PREDMET_KOORDINATA_X = new float[60];
	private float[] PREDMET_KOORDINATA_Y = new float[60];
	private float[] PREDMET_UVECAN_KOORDINATA_X = new float[60];
	private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[60];
	private float[] aktuelnaPozicijaXPredmeta = new float[60];
	private float[] aktuelnaPozicijaYPredmeta = new float[60];
	private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
	private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];
	/// <summary>
	/// Flags using 1 and 0. LevelAktiviraj hides an item only when its found flag equals exactly 1,
	/// and rings it only when sought is 1 and found is 0.
	/// </summary>
	private int[]   currentPlayerDaLiSeTraziDatiPredmet = new int[60];
	private int[]   currentPlayerDaLiJeNadjenDatiPredmet = new int[60];
	private string[] imenaSvihPredmeta = new string[60];
	private float[] sirinaIspisaPredmetaUPixelima = new float[60];
	private float[] scaleIspisaPredmeta = new float[60];
	private int[]   nizIndexaDaLiSeTraziDatiPredmet = new int[60];
	/// <summary>
	/// One timer per name label, cleared by SetTimeOfAnimationFadeInToZero.
	/// </summary>
	private float[] timeZaIspisImenaPredmeta = new float[12];
	private int[]   brojPoenaPredmeta = new int[60];
	private float[] POEN_KOORDINATA_X = new float[60];
	private float[] POEN_KOORDINATA_Y = new float[60];
	private float[] POEN_UVECAN_KOORDINATA_X = new float[60];
	private float[] POEN_UVECAN_KOORDINATA_Y = new float[60];
	private float[] aktuelnaPozicijaXPoen = new float[60];
	private float[] aktuelnaPozicijaYPoen = new float[60];
	/// <summary>
	/// Pool of 3000 point stars with positions, alpha, scale and timers. GamePlayUcitaj creates all
	/// 3000 up front and LevelDeaktiviraj hides them, so the pool size is fixed for the level.
	/// </summary>
	private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[3000];
	private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000];
	private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000];
	private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000];
	private float[] aktuelnaPozicijaXZvezdicaPoen = new float[3000];
	private float[] aktuelnaPozicijaYZvezdicaPoen = new float[3000];
	private float[] ZVEZDICA_POEN_ALPHA = new float[3000];
	private float[] scaleZvezdicaPoen = new float[3000];
	private float[] timeOfAnimationPoeni = new float[60];
	private float[] vremeAnimiranjaPoena = new float[60];
	private float[] timeOfAnimationZvezdicaPoen = new float[3000];
	/// <summary>
	/// Timers for releasing the next point star, indexed by item rather than by star.
	/// </summary>
	private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];
	private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];
	private int[]   indexRednogBrojaZvezdice = new int[60];
	private bool[]  animacijaUTokuPoeni = new bool[60];
	private bool[]  animacijaUTokuZvezdicaPoen = new bool[3000];
	/// <summary>
	/// Eight-slot state for the hint star trail; every hint loop in this class runs to 8.
	/// </summary>
	private bool[]  animacija1HintUToku = new bool[8];
	private bool[]  animacija2HintUToku = new bool[8];
	private bool[]  animacija3HintUToku = new bool[8];
	/// <summary>
	/// Full hint charge. Both reset paths set trenutnoVremePunjenjaHint to this value so the hint
	/// starts ready, and LevelAktiviraj shows the hint button only once the charge reaches it.
	/// </summary>
	public float    UKUPNO_VREME_PUNJENJA_HINT = 90.0f;
	private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
	private float[] alphaZvezdiceZaHint = new float[8];
	private float[] sizeZvezdiceZaHint = new float[8];
	private float[] timeOfAnimationHint1 = new float[8];
	private float[] timeOfAnimationHint2 = new float[8];
	private float[] timeOfAnimationHint3 = new float[8];
	private float   BRZINA_OKRETANJA_ZVEZDICE = 500.0f;
	private bool[]  animacija1UToku = new bool[60];
	private bool[]  animacija2UToku = new bool[60];
	private float[] timeOfAnimation1 = new float[60];
	private float[] timeOfAnimation2 = new float[60];
	private float   UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	private float   UKUPNO_VREME_ANIMIRANJA_2 = 1.0f; 
	private float   PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;
	/// <summary>
	/// Multiplier applied to each hint star's slot size when GamePlayUcitaj sets its scale; 1.0
	/// leaves the slot sizes unchanged.
	/// </summary>
	public  float   vrednostZumiranja = 1.0f;
	private float   sizeZvezdice1 = 1.0f;
	private float   sizeZvezdice2 = 1.0f;
	private float   sizeZvezdice3 = 1.0f;
	private float   alphaZvezdice1 = 1.0f;
	private float   alphaZvezdice2 = 1.0f;
	private float   alphaZvezdice3 = 1.0f;
	/// <summary>
	/// Level-completed star state: 30 slots for the score display and 70 for the time display. The
	/// loops bounded by MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED and
	/// MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED must stay within these sizes.
	/// </summary>
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
	private float[] alphaZvezdiceIzScore = new float[30];
	private float[] timeOfAnimationZvezdicaIzScore = new float[30];
	private bool[]  animacijaUTokuScoreLevelCompleted = new bool[30];
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
	private float[] alphaZvezdiceIzTime = new float[70];
	private float[] timeOfAnimationZvezdicaIzTime = new float[70];
	private bool[]  animacijaUTokuTimeLevelCompleted = new bool[70];
	/// <summary>
	/// Sized by MAX_BROJ_FREJMOVA_ZA_CEKANJE, which a field initializer can read only if it is a
	/// const or static member.
	/// </summary>
	private int[]   brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	private bool[]  uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	private GameObject[] predmeti = new GameObject[60];
	/// <summary>
	/// Sized 60, but GamePlayUcitaj fills only entries 0 to 7 and every other method here touches
	/// only those.
	/// </summary>
	private GameObject[] zvezdicaZaHint = new GameObject[60];
	private GameObject[] krugZaVaranje = new GameObject[60];
	private GameObject[] prikazPoena   = new GameObject[60];
	private GameObject[] prikazZvezdicaPoen = new GameObject[3000];
	private GameObject[] zvezdicaScore = new GameObject[30];
	private GameObject[] zvezdicaTime  = new GameObject[70];



	/// <summary>
	/// Stores the level number and picks the timed-mode total: 25 gives 840, 67 gives 750 and 101
	/// gives 720. Any other number leaves the current total as it is, so a call with 67 followed by
	/// a call with 30 still keeps 750 rather than 900.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela) {
		brojLevela = brLevela;
		if (brojLevela == 25) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 840;
		}
		if (brojLevela == 67) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 750;
		}
		if (brojLevela == 101) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 720;
		} 
	}

	/// <summary>
	/// Full setup for entering the level. Instantiate creates new objects on each call, so calling
	/// this twice produces a second set of scene objects.
	/// </summary>
	public void InitLevel(){

		InicijalizujPromenljiveZaHint ();
		InicijalizujPromenljiveZaAnimaciju ();
		InicijalizujPromenljiveZaPoene ();
		InicijalizujPromenljiveZaZanimacijuLeptir ();
		// Must come last: GamePlayUcitaj scales the hint stars with sizeZvezdiceZaHint and the
		// butterflies with scaleLeptir, both of which are set by the reset calls above.
		GamePlayUcitaj ();
	}

	public void InicijalizujPromenljiveZaHint () {

		// -100 can never be an item index, so after this reset the hint targets no item.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		// Starting with a full charge makes the hint button visible in LevelAktiviraj.
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

		for (int i = 0; i < 8; ++i) {
			animacija1HintUToku [i] = false;
			animacija2HintUToku [i] = false;
			animacija3HintUToku [i] = false;
		}
		for (int i = 0; i < 8; ++i) {
			// Alpha fades along the trail: slot 0 gets 1.0, slot 3 gets 0.76 and slot 7 gets 0.44.
			float opadajucaAlpha = i * 0.08f;
			// Every trail star starts on (-927, -512), the same point GamePlayUcitaj uses for the
			// hint pad, the hint button and slikaZaHint.
			trenutnaPozicijaXZvezdiceZaHint [i] = -927.0f;
			trenutnaPozicijaYZvezdiceZaHint [i] = -512.0f;
			alphaZvezdiceZaHint [i] = 1.0f - opadajucaAlpha;
		}
		// Per-slot sizes, read once in GamePlayUcitaj and multiplied by vrednostZumiranja to give
		// each star its scale; the later slots shrink to 0.35 and 0.3.
		sizeZvezdiceZaHint [0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
		sizeZvezdiceZaHint [1] = SCALE_NORMAL_LEPTIR;
		sizeZvezdiceZaHint [2] = 0.5f;
		sizeZvezdiceZaHint [3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;
		sizeZvezdiceZaHint [4] = 0.35f;
		sizeZvezdiceZaHint [5] = 0.3f;
		sizeZvezdiceZaHint [6] = 0.3f;
		sizeZvezdiceZaHint [7] = 0.3f;
		for (int i = 0; i < 8; ++i) {
			timeOfAnimationHint1 [i] = 0.0f;
			timeOfAnimationHint2 [i] = 0.0f;
			timeOfAnimationHint3 [i] = 0.0f;
		}
		timeOfAnimationHintTotal = 0.0f;
		slikaZaHint.SetActive(true);

	}

	public void InicijalizujPromenljiveZaAnimaciju () {

		// Clears both find-animation flags and both timers for every item, so a level starts with
		// no find animation running.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
			animacija1UToku [i] = false;
			animacija2UToku [i] = false;

		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
			timeOfAnimation1 [i] = 0.0f;
			timeOfAnimation2 [i] = 0.0f;

		}

	}


	/// <summary>
	/// Stops the score, point and point-star animations and zeroes their timers. The star-timer
	/// loop covers all 3000 pool slots, while the other loops cover only the item count.
	/// </summary>
	public void InicijalizujPromenljiveZaPoene() {

		animiranjeScore = false;
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
			animacijaUTokuPoeni [i] = false;

		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
			timeOfAnimationPoeni [i] = 0.0f;
			timeOfAnimationScore = 0.0f;
		}
		for (int i = 0; i < 3000; ++i) {
			timeOfAnimationZvezdicaPoen [i] = 0.0f;

		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = 0.0f;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0.0f;
		}

	}

	public void InicijalizujPromenljiveZaZanimacijuLeptir() {


		zanimacijaUTokuLeptir = false;
		protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
		protekloVremeNakonPromeneSmeraLeptira = 0.0f;
		// Random.Range with int arguments excludes the upper bound, so the delay is 20 + 0.02 × (0
		// to 99), which gives 20.0 to 21.98.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20.0f + 0.02f * Random.Range (0, 100);
		zanimacijaUTokuLeptir = false;
		redniBrojZanimacijeLeptir = -100;
		pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
		pocetnaPozicijaYZanimacijeLeptir = 0.0f;
		timeOfAnimationZanimacijeLeptir = 0.0f;
		// GamePlayUcitaj applies this value to both butterflies when it creates them.
		scaleLeptir = SCALE_NORMAL_LEPTIR;


	}

	/// <summary>
	/// Creates the level's objects at fixed positions. The first two calls must run before anything
	/// else, because item, cheat-circle, point and label placement all read the position, name and
	/// scale arrays they fill.
	/// </summary>
	public void GamePlayUcitaj () {

		PreuzmiPocetnePozicijePredmeta ();			// Preuzimaju se pozicije predmeta
		PostaviSkaliranjeIspisaPredmeta();			// Postavlja se skaliranje stringa za tip predmeta kojiju se uvecava ili smanjuje

		pozadina = Instantiate (mustraPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		podlogaZaHint = Instantiate (mustraPodlogaZaHint, new Vector3(-927.0f, 
			-512.0f, 0), Quaternion.identity) as GameObject;

		hintHint = Instantiate (mustraHint[0], new Vector3(-927.0f, 
			-512.0f, 0), Quaternion.identity) as GameObject;


		podlogaZaImenaPredmeta = Instantiate (mustraPodlogaZaImenaPredmeta, new Vector3(0.0f, -480f,0.0f), Quaternion.identity) as GameObject;

		zoomIn = Instantiate (mustraZoomIn[0], new Vector3(928.0f, -480.0f, 0.0f), Quaternion.identity) as GameObject;

		backToMainMenu = Instantiate (mustraBackToMainMenu[0], new Vector3(928.0f, -544.0f, 0.0f), Quaternion.identity) as GameObject;

		score = Instantiate (mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0.0f), Quaternion.identity) as GameObject;
		// LevelAktiviraj sets these same text positions again, so both places must change
		// together.
		textScore.transform.localPosition = new Vector3(-887.0f, 491.0f, 0.0f);

		time = Instantiate (mustraTime, new Vector3(697.0f, 544.0f, 0.0f), Quaternion.identity) as GameObject;
		textTime.transform.localPosition = new Vector3(587.0f, 491.0f, 0.0f);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Prefabs are taken one per item by index, so mustraPredmeti needs an entry for each
			// item.
			predmeti[i] = Instantiate (mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i],0.0f), Quaternion.identity) as GameObject;

		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Each cheat circle sits exactly on its item; LevelAktiviraj decides which circles are
			// shown.
			krugZaVaranje[i] = Instantiate (mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i],0.0f), Quaternion.identity) as GameObject;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			ispisPredmeta [i].text = imenaSvihPredmeta [i];
			ispisPredmeta [i].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [i], TEXT_PREDMETA_KOORDINATA_Y [i], 0.0f);
			// Only the x scale changes, which squeezes long names horizontally while keeping their
			// height.
			ispisPredmeta [i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);

		}
		textScore.text     = string.Empty;
		textTime.text      = "Time:";

		slikaZaHint.transform.localPosition = new Vector3(-927.0f, 
			-512.0f, 0);

		for (int i = 0; i < 8; ++i) {
			zvezdicaZaHint [i] = Instantiate (mustraZvezdicaZaHint, new Vector3 (-927.0f, 
				-512.0f, 0), Quaternion.identity) as GameObject;
			zvezdicaZaHint [i].transform.localScale = new Vector3 (vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0.0f);
		}

		// Prikazuje se broj poena predmeta, u zavisnosti od njegovog tipa
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Picks the point-label prefab: 100 maps to 0, 250 to 1 and 400 to 2. Any other value
			// keeps 0 and so uses the same prefab as 100.
			int pozicijaPredmetaUNizuZaBrojPoena = 0;
			if (brojPoenaPredmeta[i] == 100) {
				pozicijaPredmetaUNizuZaBrojPoena = 0;
			}
			if (brojPoenaPredmeta[i] == 250) {
				pozicijaPredmetaUNizuZaBrojPoena = 1;
			}
			if (brojPoenaPredmeta[i] == 400) {
				pozicijaPredmetaUNizuZaBrojPoena = 2;
			}
			prikazPoena [i] = Instantiate (mustraPrikazPoena[pozicijaPredmetaUNizuZaBrojPoena], new Vector3 
				(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i],0.0f), Quaternion.identity) as GameObject;     
		}


		// Postavljaju se lebdece zvezdice poena za svaki ispis poena u igri
		for (int i = 0; i < 3000; i++) {
			// All 3000 stars start at the origin with z set to 1.0; their later positions come
			// from the point-star arrays.
			prikazZvezdicaPoen [i] = Instantiate (mustraZvezdicaPoen, new Vector3 
				(0.0f, 0.0f, 1.0f), Quaternion.identity) as GameObject;

		}

		// Postavljaju se svi elementi za zanimacije leptir
		zanimacijaLeptir = Instantiate (mustraZanimacijaLeptir, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		zanimacijaLeptirBlue = Instantiate (mustraZanimacijaLeptirBlue, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		zanimacijaLeptir.transform.localScale = new Vector3 (scaleLeptir, scaleLeptir, 1.0f);
		zanimacijaLeptirBlue.transform.localScale = new Vector3 (scaleLeptir, scaleLeptir, 1.0f);

		// Postavljaju se elementi za LEAVE CURRENT LEVEL
		leaveCurrentLevelPozadina = Instantiate (mustraLeaveCurrentLevelPozadina, new Vector3(0.0f, 0.0f,0.0f), Quaternion.identity) as GameObject;
		// Dialog objects are created once here and shown or hidden later; LevelDeaktiviraj hides
		// all of them.
		leaveCurrentLevelYes = Instantiate (mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160.0f, 0.0f), Quaternion.identity) as GameObject;
		leaveCurrentLevelNo = Instantiate (mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160.0f, 0.0f), Quaternion.identity) as GameObject;

		// Postavljaju se elementi za TIMES UP
		timesUpPozadina = Instantiate (mustraTimesUpPozadina, new Vector3(0.0f, 0.0f,0.0f), Quaternion.identity) as GameObject;
		timesUpTryAgain = Instantiate (mustraTimesUpTryAgain[0], new Vector3(0.0f, -190.0f, 0.0f), Quaternion.identity) as GameObject;


		// Postavljaju se elementi za LEVEL FINISHED
		levelFinishedPozadina = Instantiate (mustraLevelFinishedPozadina, new Vector3(0.0f, 0.0f,0.0f), Quaternion.identity) as GameObject;
		levelFinishedContinue = Instantiate (mustraLevelFinishedContinue[0], new Vector3(0.0f, -190.0f, 0.0f), Quaternion.identity) as GameObject;

		// Postavljaju se elementi za WATCH OUT
		watchOutPozadina = Instantiate (mustraWatchOutPozadina, new Vector3(687.0f, 50.0f,0.0f), Quaternion.identity) as GameObject;
		watchOutOK = Instantiate (mustraWatchOutOK[0], new Vector3(687.0f, WATCH_OUT_OK_KOORDINATA_Y, 0.0f), Quaternion.identity) as GameObject;

		watchOutStrelica = Instantiate (mustraWatchOutStrelica, new Vector3(697.0f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0.0f), Quaternion.identity) as GameObject;
		watchOutStrelica.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 180.0f); // znaci da je strela za WATCH OUT

		// Postavljaju se elementi za RELAXED MODE
		relaxedModePozadina = Instantiate (mustraRelaxedModePozadina, new Vector3(597.0f, 50.0f,0.0f), Quaternion.identity) as GameObject;
		relaxedModeOK = Instantiate (mustraRelaxedModeOK[0], new Vector3(597.0f, RELAXED_MODE_OK_KOORDINATA_Y, 0.0f), Quaternion.identity) as GameObject;

		// 0 turns the toggle off; any other value turns it on.
		if (currentPlayerTimedRelaxedMode == 0)
			levelTimedRelaxedModeToggle.isOn = false;
		else
			levelTimedRelaxedModeToggle.isOn = true;


		// The three large stars and their ghost copies share positions. Stars 1 and 3 use fixed x
		// coordinates at y -40, and star 2 sits at the origin.
		zvezdica1Velika = Instantiate (mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40.0f,0.0f), Quaternion.identity) as GameObject;
		zvezdica2Velika = Instantiate (mustraZvezdicaVelika, new Vector3(0.0f, 0.0f,0.0f), Quaternion.identity) as GameObject;
		zvezdica3Velika = Instantiate (mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40.0f,0.0f), Quaternion.identity) as GameObject;

		zvezdica1VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40.0f,0.0f), Quaternion.identity) as GameObject;
		zvezdica2VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3(0.0f, 0.0f,0.0f), Quaternion.identity) as GameObject;
		zvezdica3VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40.0f,0.0f), Quaternion.identity) as GameObject; 

		// Da bi se zvezdica1Velika i zvezdica1VelikaGhost, kao i zvezdica3Velika i zvezdica3VelikaGhost, iste rotirale u nekom pravcu
		zvezdica1Velika.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 20.0f); // na levo na dole
		zvezdica3Velika.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, -20.0f); // na desno na dole
		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 20.0f); // na levo na dole
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3 (-0.0f, 0.0f, -20.0f); // na desno na dole

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) { // zvezdice ce se premeiati po potrebi i nastavljati sa pocetne pozicije po osi x, samo da su sve 
			// u visini CoordinateY = 544.0f
			zvezdicaScore [i] = Instantiate (mustraZvezdicaScore, new Vector3 (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0.0f), Quaternion.identity) as GameObject;
		}
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) { // zvezdice ce se premeiati po potrebi i nastavljati sa pocetne pozicije po osi x, samo da su sve 
			// u visini CoordinateY = 544.0f
			zvezdicaTime [i] = Instantiate (mustraZvezdicaTime, new Vector3 (697.0f, 544.0f, 0.0f), Quaternion.identity) as GameObject;

		}

		textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115.0f, 0.0f);

		klikUPrazno = Instantiate (mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f), Quaternion.identity) as GameObject;

	}

    // Postavljaju se skaliranje stringa za tip predmeta kojiju se uvecava ili smanjuje
	public void PostaviSkaliranjeIspisaPredmeta() {
		// Estimates each name's width as its character count times PROSECNA_SIRINA_SLOVA. Above
		// 411.1111 the label width is capped at SIRINA_ZA_ISPIS_IMENA_PREDMETA and the scale
		// becomes 333 divided by the estimate; for example, an estimate of 500 gives 0.666.
		// Otherwise the estimate is kept as the width and the standard scale is used. An empty
		// name gives 0 and takes the standard branch, while a null name makes foreach throw.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
			float ukupnaDefinitivnaSirinaSlovaZaSkaliranjeIspisaPredmeta = 0.0f;
			string imePredmeta = imenaSvihPredmeta[i];
			foreach (char c in imePredmeta) {

				ukupnaDefinitivnaSirinaSlovaZaSkaliranjeIspisaPredmeta += PROSECNA_SIRINA_SLOVA;     // pozitivna sirina svakog znaka
				
			}
			// Skaliraju se oni stringovi predmeta koji su preko fiksne duzine
			if (ukupnaDefinitivnaSirinaSlovaZaSkaliranjeIspisaPredmeta > 411.1111f) {
				sirinaIspisaPredmetaUPixelima [i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
				scaleIspisaPredmeta [i] = 333.0f / ukupnaDefinitivnaSirinaSlovaZaSkaliranjeIspisaPredmeta;
			} else {
				sirinaIspisaPredmetaUPixelima [i] = ukupnaDefinitivnaSirinaSlovaZaSkaliranjeIspisaPredmeta;
				scaleIspisaPredmeta [i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
			}


		}
	}
	/// <summary>
	/// Starts a zoom by resetting its timer and raising zumiranjeUkljuceno.
	/// </summary>
	public void PostaviPocetnuPozicjiuElemenataZumiranja() {
		timeOfAnimationZoomIn = 0.0f;
		zumiranjeUkljuceno = true;
	}
	/// <summary>
	/// Ends a zoom. It copies the current positions of items, point labels and all 3000 point stars
	/// into the UVECAN arrays and keeps the background centre in its UVECAN pair. It then recentres
	/// the background at 0,0 and clears zumiranjeUkljuceno.
	/// </summary>
	public void PostaviKrajnjuPozicjiuElemenataZumiranja() {
		timeOfAnimationZoomIn = 0.0f;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
			PREDMET_UVECAN_KOORDINATA_X [i] = aktuelnaPozicijaXPredmeta [i];
			PREDMET_UVECAN_KOORDINATA_Y [i] = aktuelnaPozicijaYPredmeta [i];
			POEN_UVECAN_KOORDINATA_X [i] = aktuelnaPozicijaXPoen [i];
			POEN_UVECAN_KOORDINATA_Y [i] = aktuelnaPozicijaYPoen [i];
		}
		for (int i = 0; i < 3000; ++i) {
			ZVEZDICA_POEN_UVECAN_KOORDINATA_X [i] = aktuelnaPozicijaXZvezdicaPoen [i];
			ZVEZDICA_POEN_UVECAN_KOORDINATA_Y [i] = aktuelnaPozicijaYZvezdicaPoen [i];
		}
		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
		pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
		pozadinaCentarXOsa = 0.0f;
		pozadinaCentarYOsa = 0.0f;
		zumiranjeUkljuceno = false;
	}


	/// <summary>
	/// Shows the level's persistent objects. It must follow GamePlayUcitaj, since it toggles the
	/// objects created there.
	/// </summary>
	public void LevelAktiviraj (bool cheatOn) {
		textScore.transform.localPosition = new Vector3(-887.0f,491.0f,0.0f);
		textTime.transform.localPosition = new Vector3(587.0f,491.0f,0.0f);
		pozadina.SetActive(true);
		podlogaZaHint.SetActive (true);
		slikaZaHint.SetActive (true);
		podlogaZaImenaPredmeta.SetActive(true);
		zoomIn.SetActive (true);
		backToMainMenu.SetActive (true);
		score.SetActive (true);
		time.SetActive (true);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1) {
				predmeti [i].SetActive (false);
			} else {
				predmeti [i].SetActive (true);
			}
			// A cheat circle appears only when cheatOn is set and the item is sought but not yet
			// found. For example, sought 1 and found 0 shows it, while found 1 hides it along with
			// the item.
			if (cheatOn && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				krugZaVaranje [i].SetActive (true);
			} else {
				krugZaVaranje [i].SetActive (false);
			}
		}


		// With the default value of 90, the hint button shows once the charge reaches 90.
		if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
			hintHint.SetActive (true);
		else
			hintHint.SetActive (false);			

		slikaZaIspisPredmeta.SetActive (true); 
		slikaZaOstaleTextoveULevelu.SetActive (true); 

		for (int i = 0; i < 8; ++i) {
			// Trail stars always stay hidden when the level is entered.
			zvezdicaZaHint [i].SetActive (false);
		}
		watchOutJeAktiviran = false;
	}

	/// <summary>
	/// A new game restarts with a full hint charge, while a continued game keeps whatever charge is
	/// stored.
	/// </summary>
	public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra) {
		if (!nastavljaSePrethodnaIgra)
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
	}
	/// <summary>
	/// Hides every object GamePlayUcitaj created, plus the shared level images, so nothing from the
	/// level stays on screen.
	/// </summary>
	public void LevelDeaktiviraj () {
		pozadina.SetActive (false);
		podlogaZaHint.SetActive (false);  
		hintHint.SetActive (false);  
		podlogaZaImenaPredmeta.SetActive(false);
		zoomIn.SetActive (false);
		backToMainMenu.SetActive (false);
		score.SetActive (false);
		time.SetActive (false);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].SetActive (false);
			// Items, hint stars and point labels get their sorting order set back to 1 as they are
			// hidden.
			predmeti [i].GetComponent<Renderer> ().sortingOrder = 1;
		} 
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			krugZaVaranje [i].SetActive(false);
		}

		slikaZaIspisPredmeta.SetActive (false); 
		slikaZaOstaleTextoveULevelu.SetActive (false); 
		slikaZaHint.SetActive (false);  
		for (int i = 0; i < 8; ++i) {
			zvezdicaZaHint [i].SetActive(false);
			zvezdicaZaHint [i].GetComponent<Renderer> ().sortingOrder = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {  // svi brojevi poena skloni u dubinu
			prikazPoena [i].SetActive (false);
			prikazPoena [i].GetComponent<Renderer> ().sortingOrder = 1;
		}  
		for (int i = 0; i < 3000; i++) {
			prikazZvezdicaPoen [i].SetActive (false);
		}  

		// Deaktiviraju se svi elementi za zanimacije leptir
		zanimacijaLeptir.SetActive (false);
		zanimacijaLeptirBlue.SetActive (false);

		// Deaktiviraju se svi elementi za LEAVE CURRENT LEVEL
		leaveCurrentLevelPozadina.SetActive (false);
		leaveCurrentLevelYes.SetActive (false);
		leaveCurrentLevelNo.SetActive (false);

		// Deaktiviraju se svi elementi za TIMES UP
		timesUpPozadina.SetActive (false);
		timesUpTryAgain.SetActive (false);

		// Deaktiviraju se svi elementi za LEVEL FINISHED
		levelFinishedPozadina.SetActive (false);
		levelFinishedContinue.SetActive (false);

		// Deaktiviraju se svi elementi za WATCH OUT
		watchOutPozadina.SetActive (false);
		watchOutOK.SetActive (false);
		watchOutStrelica.SetActive (false);

		// Deaktiviraju se svi elementi za RELAXED MODE
		relaxedModePozadina.SetActive (false);
		relaxedModeOK.SetActive (false);
		slikaZaLevelTimedRelaxedMode.SetActive ( false);

		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);
		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore [i].SetActive (false);    
		}
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime [i].SetActive (false);    

		}

		slikaZaTextLevelCompleted.SetActive (false);


		slikaZaMenijeULevelu.SetActive (false);

		klikUPrazno.SetActive (false);

	}



	/// <summary>
	/// Restarts the fade-in and clears the name timers. Only the sought-item labels are reset, and
	/// that count must fit the 12-slot timer array.
	/// </summary>
	public void  SetTimeOfAnimationFadeInToZero () {
		timeOfAnimationFadeIn = 0.0f;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i) {
			timeZaIspisImenaPredmeta[i] = 0.0f;
		}
	}






}
