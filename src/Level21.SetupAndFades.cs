/*
 * Holds the per-item, hint, point and star state of one level as parallel arrays indexed by item,
 * builds every scene object of the level once from prefab fields, and shows or hides those objects
 * as the level is entered or left. InitLevel is the entry point: it resets the hint,
 * item-animation, point and Leptir timers and flags, then calls GamePlayUcitaj. GamePlayUcitaj
 * creates all objects and fills the item-name labels. LevelAktiviraj and LevelDeaktiviraj only
 * toggle objects that already exist, so they depend on GamePlayUcitaj having run. The zoom methods
 * copy the current positions into the UVECAN arrays, and PostaviBrojLevelaIPreostaloVreme chooses
 * the timed-mode limit for a level number.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level21 : MonoBehaviour
{
	/// <summary>
	/// Unity serializes this public field, so an array size set in the Inspector replaces this
	/// initializer. GamePlayUcitaj indexes it from 0 up to UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, so
	/// it needs at least that many Text entries.
	/// </summary>
	public Text[] ispisPredmeta = new Text[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
	public Text[] textUMeniju = new Text[10];

	/// <summary>
	/// The default of 41 does not by itself give the 810 limit. UKUPNO_VREME_IGRANJA_TIMED_MODE
	/// changes only when PostaviBrojLevelaIPreostaloVreme is called.
	/// </summary>
	public int brojLevela = 41;

	int activePlayerIndex = -1;

	/// <summary>
	/// Starts at 900. PostaviBrojLevelaIPreostaloVreme overwrites it only for levels 41, 83 and
	/// 115.
	/// </summary>
	int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;

	/// <summary>
	/// Base item positions. GamePlayUcitaj places each predmeti[i] and krugZaVaranje[i] here when
	/// it creates them.
	/// </summary>
	float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

	/// <summary>
	/// Overwritten from aktuelnaPozicija*Predmeta each time
	/// PostaviKrajnjuPozicjiuElemenataZumiranja runs.
	/// </summary>
	float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

	float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA];
	float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA];

	/// <summary>
	/// One label position for each entry of ispisPredmeta, so these are sized by the count of
	/// sought items, not by the count of all items.
	/// </summary>
	float[] TEXT_PREDMETA_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
	float[] TEXT_PREDMETA_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

	/// <summary>
	/// LevelAktiviraj treats 1 as set and, for the found flag, 0 as not set. Any other value hides
	/// no item and shows no krugZaVaranje.
	/// </summary>
	int[] currentPlayerDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];
	int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];
	string[] imenaSvihPredmeta = new string[UKUPAN_BROJ_PREDMETA];

	/// <summary>
	/// Both arrays are filled by PostaviSkaliranjeIspisaPredmeta from the characters of
	/// imenaSvihPredmeta.
	/// </summary>
	float[] sirinaIspisaPredmetaUPixelima = new float[UKUPAN_BROJ_PREDMETA];
	float[] scaleIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA];

	int[] nizIndexaDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];

	float[] timeZaIspisImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

	/// <summary>
	/// Only the values 100, 250 and 400 select a distinct prikazPoena prefab in GamePlayUcitaj. Any
	/// other value falls back to prefab 0.
	/// </summary>
	int[] brojPoenaPredmeta = new int[UKUPAN_BROJ_PREDMETA];

	float[] POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	float[] POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

	float[] POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	float[] POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

	float[] aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA];
	float[] aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];

	/// <summary>
	/// Fifty slots per item. GamePlayUcitaj creates one prikazZvezdicaPoen object for each slot.
	/// </summary>
	float[] ZVEZDICA_POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA * 50];
	float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA * 50];

	float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA * 50];
	float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA * 50];

	float[] aktuelnaPozicijaXZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
	float[] aktuelnaPozicijaYZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];

	float[] ZVEZDICA_POEN_ALPHA = new float[UKUPAN_BROJ_PREDMETA * 50];

	float[] scaleZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];

	float[] timeOfAnimationPoeni = new float[UKUPAN_BROJ_PREDMETA];
	float[] vremeAnimiranjaPoena = new float[UKUPAN_BROJ_PREDMETA];
	float[] timeOfAnimationZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
	float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[UKUPAN_BROJ_PREDMETA];
	float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[UKUPAN_BROJ_PREDMETA];

	int[] indexRednogBrojaZvezdice = new int[UKUPAN_BROJ_PREDMETA];

	bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];
	bool[] animacijaUTokuZvezdicaPoen = new bool[UKUPAN_BROJ_PREDMETA * 50];

	/// <summary>
	/// Eight hint stars. Every loop over hint-star state in this class runs exactly eight times.
	/// </summary>
	bool[] animacija1HintUToku = new bool[8];
	bool[] animacija2HintUToku = new bool[8];
	bool[] animacija3HintUToku = new bool[8];

	/// <summary>
	/// LevelAktiviraj shows hintHint only when trenutnoVremePunjenjaHint is at least this value.
	/// Unity serializes the field, so the Inspector can replace the 90.
	/// </summary>
	public float UKUPNO_VREME_PUNJENJA_HINT = 90.0f;

	float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
	float[] alphaZvezdiceZaHint = new float[8];

	float[] sizeZvezdiceZaHint = new float[8];

	float[] timeOfAnimationHint1 = new float[8];
	float[] timeOfAnimationHint2 = new float[8];
	float[] timeOfAnimationHint3 = new float[8];

	float BRZINA_OKRETANJA_ZVEZDICE = 500.0f;

	bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
	bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];

	float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
	float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];

	float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
	float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;

	/// <summary>
	/// Multiplies the hint-star scale when GamePlayUcitaj creates those stars.
	/// </summary>
	public float vrednostZumiranja = 1.0f;

	float sizeZvezdice1 = 1.0f;
	float sizeZvezdice2 = 1.0f;
	float sizeZvezdice3 = 1.0f;

	float alphaZvezdice1 = 1.0f;
	float alphaZvezdice2 = 1.0f;
	float alphaZvezdice3 = 1.0f;

	float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

	float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	float[] alphaZvezdiceIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	float[] timeOfAnimationZvezdicaIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

	bool[] animacijaUTokuScoreLevelCompleted = new bool[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

	float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
	float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

	float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
	float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
	float[] alphaZvezdiceIzTime = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
	float[] timeOfAnimationZvezdicaIzTime = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

	bool[] animacijaUTokuTimeLevelCompleted = new bool[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

	int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

	bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

	GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];

	/// <summary>
	/// GamePlayUcitaj creates objects only for indices 0 to 7, and the activate and deactivate
	/// methods touch only those eight.
	/// </summary>
	GameObject[] zvezdicaZaHint = new GameObject[UKUPAN_BROJ_PREDMETA];

	/// <summary>
	/// One object per item, placed on the item's base position. LevelAktiviraj shows it only in
	/// cheat mode.
	/// </summary>
	GameObject[] krugZaVaranje = new GameObject[UKUPAN_BROJ_PREDMETA];

	GameObject[] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];

	GameObject[] prikazZvezdicaPoen = new GameObject[UKUPAN_BROJ_PREDMETA * 50];

	GameObject[] zvezdicaScore = new GameObject[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	GameObject[] zvezdicaTime = new GameObject[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

	/// <summary>
	/// Sets brojLevela and, for the three levels checked, the timed-mode limit. Any other level
	/// number keeps whatever limit was there before, which is 900 unless an earlier call changed
	/// it.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme (int brLevela)
	{
		brojLevela = brLevela;

		// These are separate ifs, not else-ifs. At most one can match because each compares
		// against a different constant.
		if (brojLevela == 41)
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 810;
		}

		if (brojLevela == 83)
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 750;
		}

		if (brojLevela == 115)
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 660;
		}
	}

	/// <summary>
	/// The order matters. GamePlayUcitaj reads sizeZvezdiceZaHint (set by the hint init) and
	/// scaleLeptir (set by the Leptir init) when it creates objects, so both inits must run first.
	/// </summary>
	public void InitLevel ()
	{
		InicijalizujPromenljiveZaHint ();

		InicijalizujPromenljiveZaAnimaciju ();

		InicijalizujPromenljiveZaPoene ();

		InicijalizujPromenljiveZaZanimacijuLeptir ();

		GamePlayUcitaj ();
	}

	/// <summary>
	/// Resets the hint to a fully charged state with no animation running. It also shows
	/// slikaZaHint, so that object must already be assigned.
	/// </summary>
	public void InicijalizujPromenljiveZaHint() 
	{
		redniBrojPredmetaNaKojiPokazujeHint = -100;

		// Starting at the full total means LevelAktiviraj will show hintHint right away.
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

		for (int i = 0; i < 8; i++)
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}

		// The alpha falls by 0.08 per star: star 0 gets 1.0, star 3 gets 0.76, and star 7 gets
		// 0.44.
		for (int i = 0; i < 8; i++)
		{
			float razlika = i*0.08f;
			// This is the same corner where GamePlayUcitaj places podlogaZaHint, hintHint and
			// slikaZaHint.
			trenutnaPozicijaXZvezdiceZaHint[i] = -927;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512;
			alphaZvezdiceZaHint[i] = 1.0f - razlika;
		}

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
			timeOfAnimationHint1[i] = 0;
			timeOfAnimationHint2[i] = 0;
			timeOfAnimationHint3[i] = 0;
		}

		timeOfAnimationHintTotal = 0;

		slikaZaHint.SetActive(true);
	}

	public void InicijalizujPromenljiveZaAnimaciju()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimation1[i] = 0;
			timeOfAnimation2[i] = 0;
		}
	}

	/// <summary>
	/// Clears every point-related animation flag and timer, including all UKUPAN_BROJ_PREDMETA * 50
	/// point-star timers.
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
			timeOfAnimationPoeni[i] = 0;
			timeOfAnimationScore = 0;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA * 50; i++)
		{
			timeOfAnimationZvezdicaPoen[i] = 0;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
		}
	}

	/// <summary>
	/// Resets the Leptir animation so that it waits a randomized delay before its next appearance.
	/// </summary>
	public void InicijalizujPromenljiveZaZanimacijuLeptir()
	{
		zanimacijaUTokuLeptir = false;

		protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;

		protekloVremeNakonPromeneSmeraLeptira = 0.0f;

		// The integer Random.Range excludes its upper bound and returns 0 to 99, so the delay runs
		// from 20.0 (for 0) to 21.98 (for 99) in steps of 0.02.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20.0f + 0.02f*Random.Range(0, 100);

		zanimacijaUTokuLeptir = false;

		redniBrojZanimacijeLeptir = -100; 

		pocetnaPozicijaXZanimacijeLeptir = 1300.0f;

		pocetnaPozicijaYZanimacijeLeptir = 0.0f;

		timeOfAnimationZanimacijeLeptir = 0.0f;

		scaleLeptir = SCALE_NORMAL_LEPTIR;
	}

	/// <summary>
	/// Creates every GameObject of the level once, each at its starting position. Calling it a
	/// second time would create a second full set and overwrite the references to the first.
	/// </summary>
	public void GamePlayUcitaj ()
	{
		PreuzmiPocetnePozicijePredmeta();

		// This must come before the label loop below, which applies scaleIspisaPredmeta to each
		// ispisPredmeta entry.
		PostaviSkaliranjeIspisaPredmeta();

		Vector2 pozadinaPosition = new Vector2(0, 0);
		pozadina = Instantiate(mustraPozadina, pozadinaPosition, Quaternion.identity) as GameObject;

		Vector2 podlogaZaHintPosition = new Vector2(-927, -512);
		podlogaZaHint = Instantiate(mustraPodlogaZaHint, podlogaZaHintPosition, Quaternion.identity) as GameObject;

		Vector2 hintHintPosition = new Vector2(-927, -512);
		hintHint = Instantiate(mustraHint[0], hintHintPosition, Quaternion.identity) as GameObject;

		Vector2 podlogaZaImenaPredmetaPosition = new Vector2(0, -480);
		podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, podlogaZaImenaPredmetaPosition, Quaternion.identity) as GameObject;

		Vector2 zoomInPosition = new Vector2(928, -480);
		zoomIn = Instantiate(mustraZoomIn[0], zoomInPosition, Quaternion.identity) as GameObject;

		Vector2 backToMainMenuPosition = new Vector2(928, -544);
		backToMainMenu = Instantiate(mustraBackToMainMenu[0], backToMainMenuPosition, Quaternion.identity) as GameObject;

		// The score object and all zvezdicaScore stars share this start point, just as the time
		// object and all zvezdicaTime stars share (697, 544).
		Vector2 scorePosition = new Vector2(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544);
		score = Instantiate(mustraScore, scorePosition, Quaternion.identity) as GameObject;
		textScore.transform.localPosition = new Vector3(-887, 491, 0);

		Vector2 timePosition = new Vector2(697, 544);
		time = Instantiate(mustraTime, timePosition, Quaternion.identity) as GameObject;
		textTime.transform.localPosition = new Vector3(587, 491, 0);

		// mustraPredmeti must hold at least UKUPAN_BROJ_PREDMETA prefabs, one per item index.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			Vector2 predmetiPosition = new Vector2 (PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i]);
			predmeti[i] = Instantiate(mustraPredmeti[i], predmetiPosition, Quaternion.identity) as GameObject;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			Vector2 krugZaVaranjePosition = new Vector2 (PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i]);
			krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, krugZaVaranjePosition, Quaternion.identity) as GameObject;
		}

		// Label i shows imenaSvihPredmeta[i], so the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE
		// names are the ones written out.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			ispisPredmeta[i].text = imenaSvihPredmeta[i];
			ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
			// Only the X axis is scaled. A long name gets narrower without getting shorter.
			ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
		}

		textScore.text = "";
		textTime.text = "Time:";

		slikaZaHint.transform.localPosition = new Vector3(-927, -512, 0.0f);

		for (int i = 0; i < 8; i++)
		{
			Vector2 zvezdicaZaHintPosition = new Vector2 (-927, -512);
			zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, zvezdicaZaHintPosition, Quaternion.identity) as GameObject; 
			// Z is 0 and X and Y match, so the star keeps its aspect ratio. For example, with
			// vrednostZumiranja 1 and size 0.3 the scale is (0.3, 0.3, 0).
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i], vrednostZumiranja*sizeZvezdiceZaHint[i], 0);
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			Vector2 prikazPoenaPosition = new Vector2(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i]);

			int indikatorKojiPrikazPoenaUcitavamo = 0;

			// The prefab index defaults to 0. Any point value other than the three checked uses
			// prefab 0.
			if (brojPoenaPredmeta[i] == 100)
			{
				indikatorKojiPrikazPoenaUcitavamo = 0;
			}

			if (brojPoenaPredmeta[i] == 250)
			{
				indikatorKojiPrikazPoenaUcitavamo = 1;
			}

			if (brojPoenaPredmeta[i] == 400 )
			{
				indikatorKojiPrikazPoenaUcitavamo = 2;
			}

			// mustraPrikazPoena must hold at least three prefabs, for indices 0 to 2.
			prikazPoena[i] = Instantiate(mustraPrikazPoena[indikatorKojiPrikazPoenaUcitavamo], prikazPoenaPosition , Quaternion.identity) as GameObject; 
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA * 50; i++)
		{
			// Every point star starts at the origin with z = 1.
			Vector3 prikazZvezdicaPoenPosition = new Vector3(0, 0, 1);
			prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, prikazZvezdicaPoenPosition , Quaternion.identity) as GameObject; 
		}

		Vector2 zanimacijaLeptirPosition = new Vector2(0.0f, 0.0f);
		zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, zanimacijaLeptirPosition, Quaternion.identity) as GameObject;

		zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, zanimacijaLeptirPosition, Quaternion.identity) as GameObject;

		// Both Leptir objects share one scale, taken from scaleLeptir as set by
		// InicijalizujPromenljiveZaZanimacijuLeptir.
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);

		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);

		Vector2 leaveCurrentLevelPozadinaPosition = new Vector2(0.0f, 0.0f);
		leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, leaveCurrentLevelPozadinaPosition, Quaternion.identity) as GameObject;

		Vector2 leaveCurrentLevelYesPosition = new Vector2(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160.0f);
		leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], leaveCurrentLevelYesPosition, Quaternion.identity) as GameObject;

		Vector2 leaveCurrentLevelNoPosition = new Vector2(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160.0f);
		leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], leaveCurrentLevelNoPosition, Quaternion.identity) as GameObject;

		Vector2 timesUpPozadinaPosition = new Vector2(0.0f, 0.0f);
		timesUpPozadina = Instantiate(mustraTimesUpPozadina, timesUpPozadinaPosition, Quaternion.identity) as GameObject;

		Vector2 timesUpTryAgainPosition = new Vector2(0.0f, -190.0f);
		timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], timesUpTryAgainPosition, Quaternion.identity) as GameObject;

		Vector2 levelFinishedPozadinaPosition = new Vector2(0.0f, 0.0f);
		levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, levelFinishedPozadinaPosition, Quaternion.identity) as GameObject;

		Vector2 levelFinishedContinuePosition = new Vector2(0.0f, -190.0f);
		levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], levelFinishedContinuePosition, Quaternion.identity) as GameObject;

		Vector2 watchOutPozadinaPosition = new Vector2(687.0f, 50.0f);
		watchOutPozadina = Instantiate(mustraWatchOutPozadina, watchOutPozadinaPosition, Quaternion.identity) as GameObject;

		Vector2 watchOutOKPosition = new Vector2(687.0f, WATCH_OUT_OK_KOORDINATA_Y);
		watchOutOK = Instantiate(mustraWatchOutOK[0], watchOutOKPosition, Quaternion.identity) as GameObject;

		Vector2 watchOutStrelicaPosition = new Vector2(697.0f, WATCH_OUT_STRELICA_KOORDINATA_Y);
		watchOutStrelica = Instantiate(mustraWatchOutStrelica, watchOutStrelicaPosition, Quaternion.identity) as GameObject;
		// A rotation of 180 degrees about Z turns the arrow upside down.
		watchOutStrelica.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 180.0f);

		Vector2 relaxedModePozadinaPosition = new Vector2(597.0f, 50.0f);
		relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, relaxedModePozadinaPosition, Quaternion.identity) as GameObject;

		Vector2 relaxedModeOKPosition = new Vector2(597.0f, RELAXED_MODE_OK_KOORDINATA_Y);
		relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], relaxedModeOKPosition, Quaternion.identity) as GameObject;

		// Relaxed mode toggle - da bude prikazan on ili off na osnovu podatka o trenutnoj igri
		if (currentPlayerTimedRelaxedMode == 0)
		{
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}

		// Stars 1 and 3 sit at y -40 on their own X constants, while star 2 sits at the origin.
		// Each ghost copy starts on the same spot as its star.
		Vector2 zvezdica1VelikaPosition = new Vector2(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40);
		zvezdica1Velika = Instantiate(mustraZvezdicaVelika, zvezdica1VelikaPosition, Quaternion.identity) as GameObject;

		Vector2 zvezdica2VelikaPosition = new Vector2(0, 0);
		zvezdica2Velika = Instantiate(mustraZvezdicaVelika, zvezdica2VelikaPosition, Quaternion.identity) as GameObject;

		Vector2 zvezdica3VelikaPosition = new Vector2(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40);
		zvezdica3Velika = Instantiate(mustraZvezdicaVelika, zvezdica3VelikaPosition, Quaternion.identity) as GameObject;

		Vector2 zvezdica1VelikaGhostPosition = new Vector2(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40);
		zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, zvezdica1VelikaGhostPosition, Quaternion.identity) as GameObject;

		Vector2 zvezdica2VelikaGhostPosition = new Vector2(0, 0);
		zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, zvezdica2VelikaGhostPosition, Quaternion.identity) as GameObject;

		Vector2 zvezdica3VelikaGhostPosition = new Vector2(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40);
		zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, zvezdica3VelikaGhostPosition, Quaternion.identity) as GameObject;

		// Stars 1 and 3, and their ghost copies, are tilted 20 degrees in opposite directions.
		zvezdica1Velika.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 20.0f);
		zvezdica3Velika.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, -20.0f);

		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 20.0f);
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3 (-0.0f, 0.0f, -20.0f);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			Vector2 zvezdicaScorePosition = new Vector2(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544);
			zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, zvezdicaScorePosition, Quaternion.identity) as GameObject; 
		}

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			Vector2 zvezdicaTimePosition = new Vector2(697, 544);
			zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, zvezdicaTimePosition, Quaternion.identity) as GameObject; 
		}

		textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115, 0);

		// klikUPraznoKoordinataX and klikUPraznoKoordinataY must hold their values before this
		// method runs.
		Vector2 klikUPraznoPosition = new Vector2(klikUPraznoKoordinataX, klikUPraznoKoordinataY);
		klikUPrazno = Instantiate(mustraKlikUPrazno, klikUPraznoPosition, Quaternion.identity) as GameObject; 
	}

	/// <summary>
	/// Estimates each name's width as its character count times PROSECNA_SIRINA_SLOVA, then picks a
	/// horizontal scale. imenaSvihPredmeta must have no null entry, because foreach over a null
	/// string throws.
	/// </summary>
	public void PostaviSkaliranjeIspisaPredmeta()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			float sumaSirinaSlovaPredmeta = 0;

			foreach (char c in imenaSvihPredmeta[i])
			{
				sumaSirinaSlovaPredmeta = sumaSirinaSlovaPredmeta + PROSECNA_SIRINA_SLOVA;
			}

			// Above the threshold the scale is 333 divided by the width. A width of 666 gives 0.5,
			// and any width here gives less than about 0.81. The stored width is then
			// SIRINA_ZA_ISPIS_IMENA_PREDMETA rather than the estimate.
			if (sumaSirinaSlovaPredmeta > 411.1111f)
			{
				sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
				scaleIspisaPredmeta[i] = (333f/sumaSirinaSlovaPredmeta);
			}
			else
			{
				sirinaIspisaPredmetaUPixelima[i] = sumaSirinaSlovaPredmeta;
				scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
			}
		}
	}

	/// <summary>
	/// Starts a zoom: the zoom timer restarts from 0 and zumiranjeUkljuceno is raised.
	/// </summary>
	public void PostaviPocetnuPozicjiuElemenataZumiranja()
	{
		timeOfAnimationZoomIn = 0;

		zumiranjeUkljuceno = true;
	}

	/// <summary>
	/// Ends a zoom by saving every current item, point and point-star position as the new UVECAN
	/// targets, then lowers zumiranjeUkljuceno.
	/// </summary>
	public void PostaviKrajnjuPozicjiuElemenataZumiranja()
	{
		timeOfAnimationZoomIn = 0;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
			POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
			POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA * 50; i++)
		{
			ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
			ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
		}

		// The center must be copied before it is zeroed. Reversing these steps would store 0 as
		// the saved center.
		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
		pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

		pozadinaCentarXOsa = 0;
		pozadinaCentarYOsa = 0;
	
		zumiranjeUkljuceno = false;
	}

	/// <summary>
	/// Shows the HUD and the items for a level whose objects already exist. The cheatOn flag
	/// decides whether krugZaVaranje markers are shown.
	/// </summary>
	public void LevelAktiviraj(bool cheatOn)
	{
		textScore.transform.localPosition = new Vector3(-887, 491, 0);
		textTime.transform.localPosition = new Vector3(587, 491, 0);

		bool cheat = cheatOn;

		pozadina.SetActive (true);

		podlogaZaHint.SetActive (true);

		slikaZaHint.SetActive (true);

		podlogaZaImenaPredmeta.SetActive(true);

		zoomIn.SetActive(true);

		backToMainMenu.SetActive(true);

		score.SetActive(true);

		time.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Found items stay hidden, so a resumed game does not show them again.
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
			{
                predmeti[i].SetActive(false);
            }
			else
			{
                predmeti[i].SetActive(true);
            }

			// A marker shows only when cheat is on and the item is both sought (flag 1) and not
			// yet found (flag 0). For example, an item sought but already found gets no marker.
			if (cheat == true && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				krugZaVaranje[i].SetActive (true);
			}
			else
			{
				krugZaVaranje [i].SetActive (false);
			}
		}

		// The hint button appears only once the charge has reached the full total.
		if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
		{
			hintHint.SetActive(true);
		}
		else
		{
			hintHint.SetActive(false);
		}

		slikaZaIspisPredmeta.SetActive(true);

		slikaZaOstaleTextoveULevelu.SetActive(true);

		// Hint stars always start hidden, whatever their state before.
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i].SetActive(false);
		}

		watchOutJeAktiviran = false;

        return;
	}

	/// <summary>
	/// Only a new game refills the hint charge. A resumed game keeps the stored charge, so the hint
	/// may still be charging.
	/// </summary>
	public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
	{
		if (nastavljaSePrethodnaIgra == false)
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
	}

	/// <summary>
	/// Hides every object GamePlayUcitaj created, without destroying any, so the next
	/// LevelAktiviraj can reuse them.
	/// </summary>
	public void LevelDeaktiviraj()
	{
		pozadina.SetActive (false);

		podlogaZaHint.SetActive (false);

		hintHint.SetActive(false);

		podlogaZaImenaPredmeta.SetActive(false);

		zoomIn.SetActive(false);

		backToMainMenu.SetActive(false);

		score.SetActive(false);

		time.SetActive(false);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].SetActive(false);

			// The sortingOrder is reset to 1 for items, hint stars and point displays. Each of
			// these objects must have a Renderer, because GetComponent returns null otherwise and
			// the call would throw.
			predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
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

			zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].SetActive(false);

			prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA * 50; i++)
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
	/// Restarts the fade-in and the per-name display timers, but only for the first
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE entries.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero ()
	{
		timeOfAnimationFadeIn = 0;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			timeZaIspisImenaPredmeta[i] = 0;
		}
	}
}
