/*
 * Builds and toggles the scene for a level where the player searches for listed items, earning
 * points, hints and stars along the way. PostaviBrojLevelaIPreostaloVreme picks the timed-mode
 * limit. InitLevel then resets the hint, item-animation, point and butterfly state before
 * GamePlayUcitaj instantiates every prefab once and places it. LevelAktiviraj and LevelDeaktiviraj
 * only switch those existing objects on and off, so both need GamePlayUcitaj to have run first.
 * The zoom methods snapshot positions into the UVECAN arrays, and SetTimeOfAnimationFadeInToZero
 * restarts the fade timers.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level19 : MonoBehaviour {
	/// <summary>
	/// Twelve UI text slots for the names of the items being searched for. The loop in
	/// GamePlayUcitaj indexes them up to UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, so that count must not
	/// exceed 12.
	/// </summary>
	public Text[] ispisPredmeta = new Text[12];
	public Text[] textUMeniju = new Text[10];
	/// <summary>
	/// Default level number. PostaviBrojLevelaIPreostaloVreme overwrites it and changes the time
	/// limit for 37, 79 and 111.
	/// </summary>
	public int brojLevela = 37;
	private int activePlayerIndex = -1;
	/// <summary>
	/// Total time for timed mode. It stays at 900 unless PostaviBrojLevelaIPreostaloVreme matches
	/// one of its three level numbers.
	/// </summary>
	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;

	/// <summary>
	/// All per-item arrays have 60 slots and are indexed up to UKUPAN_BROJ_PREDMETA, so that count
	/// must stay at or below 60. There are three sets of positions: base, UVECAN (zoomed) and
	/// aktuelna (current). PostaviKrajnjuPozicjiuElemenataZumiranja copies the current set into the
	/// UVECAN set.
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
	/// Flags for the current player, where 1 means yes. LevelAktiviraj hides items whose found flag
	/// is 1 and shows a cheat circle only for items that are sought (1) and not yet found (0).
	/// </summary>
	private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60];
	private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60];
	private string[] imenaSvihPredmeta = new string[60];
	private float[] sirinaIspisaPredmetaUPixelima = new float[60];
	private float[] scaleIspisaPredmeta = new float[60];
	private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[60];
	private float[] timeZaIspisImenaPredmeta = new float[12];
	private int[] brojPoenaPredmeta = new int[60];
	private float[] POEN_KOORDINATA_X = new float[60];
	private float[] POEN_KOORDINATA_Y = new float[60];
	private float[] POEN_UVECAN_KOORDINATA_X = new float[60];
	private float[] POEN_UVECAN_KOORDINATA_Y = new float[60];
	private float[] aktuelnaPozicijaXPoen = new float[60];
	private float[] aktuelnaPozicijaYPoen = new float[60];
	/// <summary>
	/// Pool of 3000 small point-star slots shared by all items. GamePlayUcitaj pre-creates one
	/// GameObject per slot, and LevelDeaktiviraj hides all 3000.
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
	/// Per-item timers that pace the point stars, one for the interval until the next star and one
	/// for the time elapsed since the previous star. InicijalizujPromenljiveZaPoene zeroes both for
	/// every item.
	/// </summary>
	private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];
	private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];
	private int[] indexRednogBrojaZvezdice = new int[60];
	private bool[] animacijaUTokuPoeni = new bool[60];
	private bool[] animacijaUTokuZvezdicaPoen = new bool[3000];
	/// <summary>
	/// Eight hint-star slots, matching the loops of eight in InicijalizujPromenljiveZaHint,
	/// GamePlayUcitaj, LevelAktiviraj and LevelDeaktiviraj.
	/// </summary>
	private bool[] animacija1HintUToku = new bool[8];
	private bool[] animacija2HintUToku = new bool[8];
	private bool[] animacija3HintUToku = new bool[8];
	/// <summary>
	/// Full hint charge. Being public, a value set in the Unity inspector replaces the 90 from this
	/// initializer. LevelAktiviraj shows the hint button only when the current charge is at least
	/// this value.
	/// </summary>
	public float UKUPNO_VREME_PUNJENJA_HINT = 90.0f;
	private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
	private float[] alphaZvezdiceZaHint = new float[8];
	private float[] sizeZvezdiceZaHint = new float[8];
	private float[] timeOfAnimationHint1 = new float[8];
	private float[] timeOfAnimationHint2 = new float[8];
	private float[] timeOfAnimationHint3 = new float[8];
	private float BRZINA_OKRETANJA_ZVEZDICE = 500.0f;
	private bool[] animacija1UToku = new bool[60];
	private bool[] animacija2UToku = new bool[60];
	private float[] timeOfAnimation1 = new float[60];
	private float[] timeOfAnimation2 = new float[60];
	private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	private float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
	private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;
	/// <summary>
	/// Multiplier applied to the hint-star scale in GamePlayUcitaj. For example, zoom 1.0 times
	/// size 0.5 gives a scale of 0.5.
	/// </summary>
	public float vrednostZumiranja = 1.0f;
	private float sizeZvezdice1 = 1.0f, sizeZvezdice2 = 1.0f, sizeZvezdice3 = 1.0f;
	private float alphaZvezdice1 = 1.0f, alphaZvezdice2 = 1.0f, alphaZvezdice3 = 1.0f;
	/// <summary>
	/// Thirty stars that fly out of the score display and seventy that fly out of the time display
	/// when a level is completed. Their loops use the MAX_BROJ_ZVEZDICA_IZ_SCORE and
	/// MAX_BROJ_ZVEZDICA_IZ_TIME constants, which must stay within 30 and 70.
	/// </summary>
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
	private float[] alphaZvezdiceIzScore = new float[30];
	private float[] timeOfAnimationZvezdicaIzScore = new float[30];
	private bool[] animacijaUTokuScoreLevelCompleted = new bool[30];
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
	private float[] alphaZvezdiceIzTime = new float[70];
	private float[] timeOfAnimationZvezdicaIzTime = new float[70];
	private bool[] animacijaUTokuTimeLevelCompleted = new bool[70];
	/// <summary>
	/// These sizes appear in field initializers, which cannot read instance fields, so
	/// MAX_BROJ_FREJMOVA_ZA_CEKANJE must be a const or static member.
	/// </summary>
	private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

	private GameObject[] predmeti = new GameObject[60];
	/// <summary>
	/// Sized 60, but only the first eight slots are created and used in this part of the class.
	/// </summary>
	private GameObject[] zvezdicaZaHint = new GameObject[60];
	private GameObject[] krugZaVaranje = new GameObject[60];
	private GameObject[] prikazPoena = new GameObject[60];
	private GameObject[] prikazZvezdicaPoen = new GameObject[3000];
	private GameObject[] zvezdicaScore = new GameObject[30];
	private GameObject[] zvezdicaTime = new GameObject[70];

	/// <summary>
	/// Only levels 37, 79 and 111 get a specific limit of 840, 750 and 660. For any other level the
	/// limit keeps its previous value, which is 900 on a fresh instance.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela) {
		brojLevela = brLevela;
		if (brojLevela == 37) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 840;
		}

		if (brojLevela == 79) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 750;
		}

		if (brojLevela == 111) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 660;
		}
	}

	/// <summary>
	/// Runs the resets before GamePlayUcitaj because that method reads state they set. For example,
	/// it scales the butterflies with scaleLeptir, which InicijalizujPromenljiveZaZanimacijuLeptir
	/// assigns.
	/// </summary>
	public void InitLevel() {
		InicijalizujPromenljiveZaHint();
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		InicijalizujPromenljiveZaZanimacijuLeptir();
		GamePlayUcitaj();
	}

	/// <summary>
	/// Puts the hint back to fully charged with no target item, stops all eight hint-star
	/// animations, stacks the stars at the hint corner and zeroes their timers. GamePlayUcitaj does
	/// not create slikaZaHint, so it must already be assigned when this runs.
	/// </summary>
	public void InicijalizujPromenljiveZaHint() {
		redniBrojPredmetaNaKojiPokazujeHint = -100; // nije aktivan hint
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

		for (int i = 0; i < 8; i++) {
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}

		for (int i = 0; i < 8; i++) {
			// Transparency grows by 0.08 per star, so star 0 has alpha 1.0 and star 7 has alpha
			// 1.0 − 0.56 = 0.44, which makes a fading trail.
			float alpha = i * 0.08f;
			trenutnaPozicijaXZvezdiceZaHint[i] = -927.0f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512.0f;
			alphaZvezdiceZaHint[i] = 1.0f - alpha;
		}

		sizeZvezdiceZaHint[0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
		sizeZvezdiceZaHint[1] = SCALE_NORMAL_LEPTIR;
		sizeZvezdiceZaHint[2] = 0.5f;
		sizeZvezdiceZaHint[3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;
		sizeZvezdiceZaHint[4] = 0.35f;
		sizeZvezdiceZaHint[5] = 0.3f;
		sizeZvezdiceZaHint[6] = 0.3f;
		sizeZvezdiceZaHint[7] = 0.3f;

		// Zeroing the three phase timers together with the overall total means the next hint
		// starts its animation from the beginning.
		for (int i = 0; i < 8; i++) {
			timeOfAnimationHint1[i] = 0;
			timeOfAnimationHint2[i] = 0;
			timeOfAnimationHint3[i] = 0;
		}

		timeOfAnimationHintTotal = 0;
		slikaZaHint.SetActive(true);
	}

	/// <summary>
	/// Clears both animation phases and their timers for every item, so no item is left
	/// mid-animation from a previous run.
	/// </summary>
	public void InicijalizujPromenljiveZaAnimaciju() {
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimation1[i] = 0;
			timeOfAnimation2[i] = 0;
		}
	}

	/// <summary>
	/// Stops the score, point and point-star animations. It zeroes per-item timers, all 3000 star
	/// timers and the star spawn pacing, so the first points of a new level start from time 0.
	/// </summary>
	public void InicijalizujPromenljiveZaPoene() {
		animiranjeScore = false;
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni[i] = false;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationPoeni[i] = 0;
			timeOfAnimationScore = 0;
		}

		for (int i = 0; i < 3000; i++) {
			timeOfAnimationZvezdicaPoen[i] = 0;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
		}
	}

	/// <summary>
	/// Stops the butterfly animation and picks a random delay before it first appears. Random.Range
	/// with int arguments excludes its maximum, so 0–99 times 0.02 gives a delay of 20.00 to 21.98.
	/// </summary>
	public void InicijalizujPromenljiveZaZanimacijuLeptir() {
		zanimacijaUTokuLeptir = false;
		protekloVremeOdPrethodneZanimacijeLeptir = 0;
		protekloVremeNakonPromeneSmeraLeptira = 0;
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20 + 0.02f * UnityEngine.Random.Range(0, 100);
		zanimacijaUTokuLeptir = false;
		redniBrojZanimacijeLeptir = -100;
		// The start X of 1300 is further right than the right-edge buttons, which are placed at
		// 928.
		pocetnaPozicijaXZanimacijeLeptir = 1300;
		pocetnaPozicijaYZanimacijeLeptir = 0;
		timeOfAnimationZanimacijeLeptir = 0;
		scaleLeptir = SCALE_NORMAL_LEPTIR;
	}

	/// <summary>
	/// Creates every GameObject the level uses, once. Names and scales are computed first because
	/// the text loop below reads scaleIspisaPredmeta. Calling this again creates a second set of
	/// objects, while the fields keep only the newest one.
	/// </summary>
	public void GamePlayUcitaj() {
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();

		// Pozadina
		pozadina = Instantiate(mustraPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;

		// Podloga za hint
		podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927.0f, -512.0f, 0.0f), Quaternion.identity) as GameObject;
		// Hint hint
		hintHint = Instantiate(mustraHint[0], new Vector3(-927.0f, -512.0f, 0.0f), Quaternion.identity) as GameObject;
		// Podloga za text imena svih predmeta
		podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0.0f, -480.0f, 0.0f), Quaternion.identity) as GameObject;
		// Zoom in
		zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928.0f, -480.0f, 0.0f), Quaternion.identity) as GameObject;
		// Back to main men
		backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928.0f, -544.0f, 0.0f), Quaternion.identity) as GameObject;
		// Score
		score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0.0f), Quaternion.identity) as GameObject;
		// Score and time texts are UI elements moved with localPosition rather than instantiated.
		// LevelAktiviraj sets the same positions again.
		textScore.transform.localPosition = new Vector3(-887.0f, 491.0f, 0.0f);
		// Time
		time = Instantiate(mustraTime, new Vector3(697.0f, 544.0f, 0.0f), Quaternion.identity) as GameObject;
		textTime.transform.localPosition = new Vector3(587.0f, 491.0f, 0.0f);
		// Predmeti
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Each item uses its own prefab mustraPredmeti[i], so that prefab array needs at least
			// UKUPAN_BROJ_PREDMETA entries.
			predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0.0f), Quaternion.identity) as GameObject;
		}

		// Krug za varanje
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// The cheat circle is placed at the same base coordinates as its item so it overlays
			// it. LevelAktiviraj decides whether it is shown.
			krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0.0f), Quaternion.identity) as GameObject;
		}

		// Ispis predmeta u levelu
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			ispisPredmeta[i].text = imenaSvihPredmeta[i];
			ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0.0f);
			// Only the X scale changes, so long names are squeezed horizontally while their height
			// stays the same.
			ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
		}

		// Text score
		textScore.text = string.Empty;

		// Text time
		textTime.text = "Time:";

		// Slika za hint da bi stajala na bolje mesto
		slikaZaHint.transform.localPosition = new Vector3(-927.0f, -512.0f, 0.0f);

		// Zvezdice za hint
		for (int i = 0; i < 8; i++) {
			// All eight hint stars start stacked at the hint corner (−927, −512), the same spot as
			// the hint base and icon.
			zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927.0f, -512.0f, 0.0f), Quaternion.identity) as GameObject;
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0.0f);
		}

		// Prikaz poena
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Chooses the point-label prefab from the item's value: 100 selects label 0, 250
			// selects 1 and 400 selects 2. Any other value falls back to label 0.
			int redniBrojOznakeZaPrikazPoena = 0;

			if (brojPoenaPredmeta[i] == 100) {
				redniBrojOznakeZaPrikazPoena = 0;
			}

			if (brojPoenaPredmeta[i] == 250) {
				redniBrojOznakeZaPrikazPoena = 1;
			}

			if (brojPoenaPredmeta[i] == 400) {
				redniBrojOznakeZaPrikazPoena = 2;
			}

			prikazPoena[i] = Instantiate(mustraPrikazPoena[redniBrojOznakeZaPrikazPoena], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0.0f), Quaternion.identity) as GameObject;
		}

		// Prikaz zvezdicaPoen
		for (int i = 0; i < 3000; i++) {
			// The star pool is created at z = 1 at the origin. Its positions are later set through
			// the aktuelnaPozicija arrays.
			prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0.0f, 0.0f, 1.0f), Quaternion.identity) as GameObject;
		}

		// Zamizanje leptira
		zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);

		// Leave current level pozadina
		leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		// Leave current level Yes
		leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160.0f, 0.0f), Quaternion.identity) as GameObject;
		// Leave current level No
		leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160.0f, 0.0f), Quaternion.identity) as GameObject;

		// TimesUp pozadina
		timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		// TimesUp - Try Again
		timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0.0f, -190.0f, 0.0f), Quaternion.identity) as GameObject;

		// LevelFinished pozadina
		levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		// LevelFinished - Continue
		levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0.0f, -190.0f, 0.0f), Quaternion.identity) as GameObject;

		// Watch out pozadina
		watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687.0f, 50.0f, 0.0f), Quaternion.identity) as GameObject;
		// Watch out OK
		watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687.0f, WATCH_OUT_OK_KOORDINATA_Y, 0.0f), Quaternion.identity) as GameObject;
		// Watch out strelica
		watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697.0f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0.0f), Quaternion.identity) as GameObject;
		// A 180-degree turn around Z points the warning arrow the opposite way from its prefab.
		watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180);

		// Relaxed mode pozadina
		relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597.0f, 50.0f, 0.0f), Quaternion.identity) as GameObject;
		// Relaxed mode OK
		relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597.0f, RELAXED_MODE_OK_KOORDINATA_Y, 0.0f), Quaternion.identity) as GameObject;
		// Relaxed mode checkbox
		if (currentPlayerTimedRelaxedMode == 0) {
		// The toggle follows the stored mode. A value of 0 turns it off and any other value turns
		// it on.
		levelTimedRelaxedModeToggle.isOn = false;
		} else{
		levelTimedRelaxedModeToggle.isOn = true;
		}
		// Zvezdice - Level Completed
		zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f), Quaternion.identity) as GameObject;
		// The middle big star sits at the origin without rotation. The two outer stars sit at Y
		// −40 and are tilted +20 and −20 degrees, and each ghost copy matches its star.
		zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f), Quaternion.identity) as GameObject;
		zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f), Quaternion.identity) as GameObject;
		zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f), Quaternion.identity) as GameObject;
		zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, +20);
		zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20);
		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, +20);
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0, 0, -20);

		// Zvezdice iz score - Level Completed
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			// The flying stars start at the score and time displays' own positions, so they appear
			// to leave those displays.
			zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0.0f), Quaternion.identity) as GameObject;
		}
		// Zvezdice iz time - Level Completed
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697.0f, 544.0f, 0.0f), Quaternion.identity) as GameObject;
		}

		// Text "Level Completed"
		textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115.0f, 0.0f);

		// Click-in-empty marker created at its stored coordinates. LevelDeaktiviraj hides it.
		klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f), Quaternion.identity) as GameObject;
	}

	/// <summary>
	/// Estimates each name's width as character count × PROSECNA_SIRINA_SLOVA. Over 411.1111, the
	/// width is capped at SIRINA_ZA_ISPIS_IMENA_PREDMETA and the scale shrinks to 333 / width, so a
	/// width of 500 gives 0.666. Otherwise the standard scale is kept. A null name would throw in
	/// the foreach, so imenaSvihPredmeta must be filled before this runs.
	/// </summary>
	public void PostaviSkaliranjeIspisaPredmeta() {
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			float trenutnaDuzinaIspisa = 0.0f;
			string trenutnoIspisanoIme = imenaSvihPredmeta[i];
			foreach (char trenutnoIspisano in trenutnoIspisanoIme) {
				trenutnaDuzinaIspisa += PROSECNA_SIRINA_SLOVA;
			}
			if (trenutnaDuzinaIspisa > 411.1111f) {
				sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
				scaleIspisaPredmeta[i] = 333.0f / (trenutnaDuzinaIspisa);
			} else {
				sirinaIspisaPredmetaUPixelima[i] = trenutnaDuzinaIspisa;
				scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
			}
		}
	}

	/// <summary>
	/// Starts the zoom transition by restarting its timer and setting the zoom flag.
	/// </summary>
	public void PostaviPocetnuPozicjiuElemenataZumiranja() {
		timeOfAnimationZoomIn = 0;
		zumiranjeUkljuceno = true;
	}

	/// <summary>
	/// Freezes the current positions of items, point labels and all 3000 point stars as the
	/// zoomed-in positions. It then saves the background centre and clears the flag. The centre is
	/// copied before it is zeroed, and reversing that order would save 0.
	/// </summary>
	public void PostaviKrajnjuPozicjiuElemenataZumiranja() {
		timeOfAnimationZoomIn = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
			POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
			POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
		}

		for (int i = 0; i < 3000; i++) {
			ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
			ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
		}

		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
		pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
		pozadinaCentarXOsa = 0; pozadinaCentarYOsa = 0;

		zumiranjeUkljuceno = false;
	}

	/// <summary>
	/// Shows the level's HUD and the items not yet found. Every object must already exist from
	/// GamePlayUcitaj. Hint stars always start hidden here, and the warning flag is cleared.
	/// </summary>
	public void LevelAktiviraj(bool cheatOn) {
		textScore.transform.localPosition = new Vector3(-887.0f, 491.0f, 0.0f);
		textTime.transform.localPosition = new Vector3(587.0f, 491.0f, 0.0f);
		bool cheatMode = cheatOn;

		pozadina.SetActive(true);
		podlogaZaHint.SetActive(true);
		slikaZaHint.SetActive(true);
		podlogaZaImenaPredmeta.SetActive(true);
		zoomIn.SetActive(true);
		backToMainMenu.SetActive(true);
		score.SetActive(true);
		time.SetActive(true);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Iskljucujemo predmete koje je player vec nasao
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1) {
				predmeti[i].SetActive(false);
			} else {
				predmeti[i].SetActive(true);
			}

			// A cheat circle needs all three conditions: cheat mode on, the item sought, and the
			// item not yet found. Found items lose their circle even in cheat mode.
			if (cheatMode && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				krugZaVaranje[i].SetActive(true);
			} else {
				krugZaVaranje[i].SetActive(false);
			}
		}

        // The hint button appears only once the charge has reached the full value, for example 90
        // of 90, and not at 89.9.
        if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT){
			hintHint.SetActive(true);
		} else {
			hintHint.SetActive(false);
		}
		slikaZaIspisPredmeta.SetActive(true);
		slikaZaOstaleTextoveULevelu.SetActive(true);

		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint[i].SetActive(false);
		}

		watchOutJeAktiviran = false;
	}

	/// <summary>
	/// A continued game keeps its partly filled hint charge, and a new game starts fully charged.
	/// </summary>
	public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra) {
		if (!nastavljaSePrethodnaIgra) {
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
	}

	/// <summary>
	/// Hides every object GamePlayUcitaj created and sets items, hint stars and point labels back
	/// to sortingOrder 1, so the next activation starts from that order.
	/// </summary>
	public void LevelDeaktiviraj() {
		pozadina.SetActive(false);
		podlogaZaHint.SetActive(false);
		hintHint.SetActive(false);
		podlogaZaImenaPredmeta.SetActive(false);
		zoomIn.SetActive(false);
		backToMainMenu.SetActive(false);
		score.SetActive(false);
		time.SetActive(false);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].SetActive(false);
			// GetComponent returns null if a prefab lacks a Renderer, and this line would then
			// throw.
			predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			krugZaVaranje[i].SetActive(false);
		}

		// Ispis predmeta
		slikaZaIspisPredmeta.SetActive(false);
		slikaZaOstaleTextoveULevelu.SetActive(false);
		slikaZaHint.SetActive(false);

		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint[i].SetActive(false);
			zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena[i].SetActive(false);
			prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
		}

		// All 3000 pooled point stars are hidden, not just those in use.
		for (int i = 0; i < 3000; i++) {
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

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore[i].SetActive(false);
		}

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime[i].SetActive(false);
		}

		slikaZaTextLevelCompleted.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);
		klikUPrazno.SetActive(false);
	}

	/// <summary>
	/// Restarts the level fade-in and the reveal timer of every listed name. It covers only the
	/// sought-item count, at most 12.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero() {
		timeOfAnimationFadeIn = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			timeZaIspisImenaPredmeta[i] = 0;
		}
	}
}
