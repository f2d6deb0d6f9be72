using UnityEngine;
using System;
using UnityEngine.UI;

#pragma warning disable CS0108 // The member hides an inherited member; missing new keyword
#pragma warning disable CS0109 // The member does not hide an inherited member; new keyword is not required

public partial class Level18 : MonoBehaviour
{
    /// <summary>
    /// Name labels for the items being searched for. GamePlayUcitaj fills the first
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE of them with a name, a position and a horizontal scale,
    /// so that count must not exceed the 12 slots.
    /// </summary>
    public Text[] ispisPredmeta = new Text[12];

    public Text[] textUMeniju = new Text[10];

    /// <summary>
    /// Starts at 35 and is overwritten by PostaviBrojLevelaIPreostaloVreme, which also picks the
    /// timed-mode limit from it.
    /// </summary>
    public int brojLevela = 35;

    private int activePlayerIndex = -1;

    /// <summary>
    /// Timed-mode play limit. It starts at 900; level 35 lowers it to 840, 77 to 750 and 109 to
    /// 660. Any other level number leaves whatever value the field already holds.
    /// </summary>
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;

    //---
    private float[] PREDMET_KOORDINATA_X = new float[60];
    private float[] PREDMET_KOORDINATA_Y = new float[60];

    /// <summary>
    /// Zoomed item positions. PostaviKrajnjuPozicjiuElemenataZumiranja overwrites them with the
    /// current positions from the two arrays below.
    /// </summary>
    private float[] PREDMET_UVECAN_KOORDINATA_X = new float[60];
    private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[60];

    private float[] aktuelnaPozicijaXPredmeta = new float[60];
    private float[] aktuelnaPozicijaYPredmeta = new float[60];

    /// <summary>
    /// Label positions for ispisPredmeta, indexed the same way as the first 12 names.
    /// </summary>
    private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
    private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];

    /// <summary>
    /// Per-item 0/1 flags. In LevelAktiviraj, a found flag of 1 hides the item, and the cheat ring
    /// appears only when the item is searched for (1) and not yet found (0).
    /// </summary>
    private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60];
    private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60];

    /// <summary>
    /// Item names. PostaviSkaliranjeIspisaPredmeta walks every character of every entry up to
    /// UKUPAN_BROJ_PREDMETA, so none of those entries may be null.
    /// </summary>
    private string[] imenaSvihPredmeta = new string[60];

    /// <summary>
    /// Estimated label width and the x-scale derived from it, both written by
    /// PostaviSkaliranjeIspisaPredmeta.
    /// </summary>
    private float[] sirinaIspisaPredmetaUPixelima = new float[60];
    private float[] scaleIspisaPredmeta = new float[60];

    private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[60];
    /// <summary>
    /// Per-label name timers, reset together with the fade-in timer by
    /// SetTimeOfAnimationFadeInToZero.
    /// </summary>
    private float[] timeZaIspisImenaPredmeta = new float[12];

    //---
    private int[] brojPoenaPredmeta = new int[60];

    /// <summary>
    /// Base and zoomed positions of each item's point display, laid out like the item coordinates.
    /// </summary>
    private float[] POEN_KOORDINATA_X = new float[60];
    private float[] POEN_KOORDINATA_Y = new float[60];

    private float[] POEN_UVECAN_KOORDINATA_X = new float[60];
    private float[] POEN_UVECAN_KOORDINATA_Y = new float[60];

    private float[] aktuelnaPozicijaXPoen = new float[60];
    private float[] aktuelnaPozicijaYPoen = new float[60];


    /// <summary>
    /// State for a pool of 3000 point-star objects. Every loop over them is hard-coded to 3000, so
    /// these arrays and prikazZvezdicaPoen must stay that length.
    /// </summary>
    private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[3000];
    private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000];

    private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000];
    private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000];

    private float[] aktuelnaPozicijaXZvezdicaPoen = new float[3000];
    private float[] aktuelnaPozicijaYZvezdicaPoen = new float[3000];
    private float[] ZVEZDICA_POEN_ALPHA = new float[3000];
    private float[] scaleZvezdicaPoen = new float[3000];

    /// <summary>
    /// Per-item timers for the point animation and for releasing point stars one after another.
    /// </summary>
    private float[] timeOfAnimationPoeni = new float[60];
    private float[] vremeAnimiranjaPoena = new float[60];
    private float[] timeOfAnimationZvezdicaPoen = new float[3000];
    private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];
    private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];
    //--
    private int[] indexRednogBrojaZvezdice = new int[60];

    private bool[] animacijaUTokuPoeni = new bool[60];
    private bool[] animacijaUTokuZvezdicaPoen = new bool[3000];
    //--
    private bool[] animacija1HintUToku = new bool[8];
    private bool[] animacija2HintUToku = new bool[8];
    private bool[] animacija3HintUToku = new bool[8];
    //--
    public float UKUPNO_VREME_PUNJENJA_HINT = 90f;

    /// <summary>
    /// Position, transparency and size of each of the 8 hint-trail stars, seeded by
    /// InicijalizujPromenljiveZaHint.
    /// </summary>
    private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
    private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
    private float[] alphaZvezdiceZaHint = new float[8];
    private float[] sizeZvezdiceZaHint = new float[8];

    private float[] timeOfAnimationHint1 = new float[8];
    private float[] timeOfAnimationHint2 = new float[8];
    private float[] timeOfAnimationHint3 = new float[8];

    private float BRZINA_OKRETANJA_ZVEZDICE = 500f;

    //---
    private bool[] animacija1UToku = new bool[60];
    private bool[] animacija2UToku = new bool[60];

    private float[] timeOfAnimation1 = new float[60];
    private float[] timeOfAnimation2 = new float[60];

    /// <summary>
    /// Durations of the two per-item animations; animation 1 uses a 2x enlargement factor.
    /// </summary>
    private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
    private float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;

    private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0F;//2x


    /// <summary>
    /// Zoom factor. GamePlayUcitaj multiplies the hint-star sizes by it; at 1, star 1 is scaled to
    /// 0.85.
    /// </summary>
    public float vrednostZumiranja = 1f;

    private float sizeZvezdice1 = 1f;
    private float sizeZvezdice2 = 1f;
    private float sizeZvezdice3 = 1f;

    private float alphaZvezdice1 = 1f;
    private float alphaZvezdice2 = 1f;
    private float alphaZvezdice3 = 1f;


    //---
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];

    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];

    private float[] alphaZvezdiceIzScore = new float[30];

    private float[] timeOfAnimationZvezdicaIzScore = new float[30];

    private bool[] animacijaUTokuScoreLevelCompleted = new bool[30];

    //---
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];

    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];

    private float[] alphaZvezdiceIzTime = new float[70];

    private float[] timeOfAnimationZvezdicaIzTime = new float[70];

    private bool[] animacijaUTokuTimeLevelCompleted = new bool[70];

    //---
    private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];


    /// <summary>
    /// Scene objects created once by GamePlayUcitaj and then only shown or hidden. Only the first 8
    /// slots of zvezdicaZaHint are used.
    /// </summary>
    private GameObject[] predmeti = new GameObject[60];

    private GameObject[] zvezdicaZaHint = new GameObject[60];

    private GameObject[] krugZaVaranje = new GameObject[60];

    private GameObject[] prikazPoena = new GameObject[60];

    private GameObject[] prikazZvezdicaPoen = new GameObject[3000];

    private GameObject[] zvezdicaScore = new GameObject[30];
    private GameObject[] zvezdicaTime = new GameObject[70];




    //-----------------------------------------------------------------------------
    //-----------------------------------------------------------------------------
    //-----------------------------------------------------------------------------
    //-----------------------------------------------------------------------------
    //--------------------PRIVATE METHODS------------------------------------------
    //-----------------------------------------------------------------------------
    //-----------------------------------------------------------------------------
    //-----------------------------------------------------------------------------
    //-----------------------------------------------------------------------------


    public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
	{
		// For example, brLevela 77 sets the limit to 750. A later call with 50 keeps 750, because
		// no branch resets the field.
		brojLevela = brLevela;

		if (brojLevela == 35)//0;1;2;3;4...5
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 840;
		}

		if (brojLevela == 77)//5;6;7;8;...10
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 750;
		}

		if (brojLevela == 109)//10;11;12;13;...15
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 660;
		}
	}

    /// <summary>
    /// The order matters. The hint setup fills sizeZvezdiceZaHint and the butterfly setup fills
    /// scaleLeptir, and GamePlayUcitaj reads both when it scales the new objects.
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
		// -100 is a value no item index can take, so no item is targeted by the hint.
		redniBrojPredmetaNaKojiPokazujeHint = -100;

		// The hint starts fully charged, so LevelAktiviraj shows the hint button right away.
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

		for (int i = 0; i < 8; i++)
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}

		for (int i = 0; i < 8; i++)
		{
			// Each trailing star is 0.08 more transparent than the one before: alpha runs 1, 0.92,
			// 0.84 and so on down to 0.44 for star 7.
			float multiplicator = i * 0.08f;
			// All trail stars start on the hint corner, the same point where the hint backdrop,
			// button and image are placed.
			trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
			alphaZvezdiceZaHint[i] = 1f - multiplicator;
		}

		// Sizes shrink down the trail. GamePlayUcitaj applies them once, multiplied by
		// vrednostZumiranja.
		sizeZvezdiceZaHint[0] = 1f;
		sizeZvezdiceZaHint[1] = 0.85f;
		sizeZvezdiceZaHint[2] = 0.5f;
		sizeZvezdiceZaHint[3] = 0.4f;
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
	}

    public void InicijalizujPromenljiveZaAnimaciju()
	{
		// These loops index arrays of 60, so UKUPAN_BROJ_PREDMETA must not exceed 60.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimation1[i] = 0f;
			timeOfAnimation2[i] = 0f;
		}
	}

    public void InicijalizujPromenljiveZaPoene()
	{
		// Clears the global animation flags before the per-item and per-star timers are zeroed.
		animiranjeScore = false;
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

		// Covers the whole 3000-star pool, not only the stars tied to items.
		for (int i = 0; i < 3000; i++)
		{
			timeOfAnimationZvezdicaPoen[i] = 0f;
		}


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
		}
	}

    public void InicijalizujPromenljiveZaZanimacijuLeptir()
	{
		zanimacijaUTokuLeptir = false;

		protekloVremeOdPrethodneZanimacijeLeptir = 0f;
		protekloVremeNakonPromeneSmeraLeptira = 0f;
		// Random.Range with int arguments excludes its upper bound, so it yields 0 to 99 and the
		// delay spans 20.00 to 21.98.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + (0.02f * (UnityEngine.Random.Range(0,100)));//[20,22]

		zanimacijaUTokuLeptir = false;
		// -100 is the no-animation sentinel for the butterfly index.
		redniBrojZanimacijeLeptir = -100;
		pocetnaPozicijaXZanimacijeLeptir = 1300f;
		pocetnaPozicijaYZanimacijeLeptir = 0f;
		timeOfAnimationZanimacijeLeptir = 0f;

		// GamePlayUcitaj applies this scale to both butterfly objects when they are created.
		scaleLeptir = 0.85f;
	}

    public void GamePlayUcitaj()
	{
		// PostaviSkaliranjeIspisaPredmeta produces scaleIspisaPredmeta, which the label loop below
		// reads, so it must run before that loop. Each call instantiates a fresh set of objects
		// and the arrays drop their references to any earlier set.
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();
		//------------------------------

		//POZADINA
		pozadina = Instantiate(mustraPozadina,new Vector3(0f,0f,0f),Quaternion.identity);

		podlogaZaHint = Instantiate(mustraPodlogaZaHint,new Vector3(-927f,-512f,0f),Quaternion.identity);
		hintHint = Instantiate(mustraHint[0],new Vector3(-927f,-512f,0f),Quaternion.identity);
		podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta,new Vector3(0f,-480f,0f),Quaternion.identity);

		zoomIn = Instantiate(mustraZoomIn[0],new Vector3(928f,-480f,0f),Quaternion.identity);
		backToMainMenu = Instantiate(mustraBackToMainMenu[0],new Vector3(928f,-544f,0f),Quaternion.identity);

		score = Instantiate(mustraScore,new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X ,544f,0f),Quaternion.identity);
		textScore.transform.localPosition = new Vector3(-887f,491f,0f);

		time = Instantiate(mustraTime,new Vector3(697f ,544f,0f),Quaternion.identity);
		textTime.transform.localPosition = new Vector3(587f,491f,0f);

		//PREDMETI PREUZETI IZ TXT
		for (int i = 0 ; i < UKUPAN_BROJ_PREDMETA ; i++)
		{
			// Each item uses its own prefab at the same index, so mustraPredmeti needs at least
			// UKUPAN_BROJ_PREDMETA entries.
			predmeti[i] = Instantiate(mustraPredmeti[i],new Vector3(PREDMET_KOORDINATA_X[i],PREDMET_KOORDINATA_Y[i],0f),Quaternion.identity);
		}

		for (int i = 0 ; i < UKUPAN_BROJ_PREDMETA ; i++)
		{
			// The cheat ring sits on the item's base position; LevelAktiviraj decides when it is
			// visible.
			krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i],PREDMET_KOORDINATA_Y[i],0f), Quaternion.identity);
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			// Only the searched-for items get a label. The scale affects only x, so long names are
			// narrowed without getting shorter.
			ispisPredmeta[i].text = imenaSvihPredmeta[i];
			ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i],TEXT_PREDMETA_KOORDINATA_Y[i],0f);
			ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],1f,1f);
		}

		textScore.text = string.Empty;
		textTime.text = "Time:";

		slikaZaHint.transform.localPosition = new Vector3(-927f,-512f,0f);

		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927f,-512f,0f), Quaternion.identity);
			// The z scale is 0, and x and y use the per-star size; for example, star 2 at zoom 1
			// is 0.5 wide.
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i],vrednostZumiranja * sizeZvezdiceZaHint[i],0f);
		}

		for (int i = 0 ; i < UKUPAN_BROJ_PREDMETA ; i++)
		{
			// An item worth any amount other than 100, 250 or 400 falls back to prefab 0.
			int indexPrikazaPoena = 0;
			if(brojPoenaPredmeta[i] == 100 )// vrednost 100:
			{
				indexPrikazaPoena = 0;
			}
			if(brojPoenaPredmeta[i] == 250 )// vrednost 250:
			{
				indexPrikazaPoena = 1;
			} 

			if(brojPoenaPredmeta[i] == 400 )
			{
				indexPrikazaPoena = 2;
			} 
			// An item worth 250 uses prefab 1 and is placed at its own point coordinates.
			prikazPoena[i] = Instantiate(mustraPrikazPoena[indexPrikazaPoena],new Vector3(POEN_KOORDINATA_X[i],POEN_KOORDINATA_Y[i],0f),Quaternion.identity);
		}

		for (int i = 0 ; i < 3000 ; i++)
		{
			// The whole star pool is created up front at the origin with z 1, so the stars are
			// reused rather than created during play.
			prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen,new Vector3(0f,0f,1f),Quaternion.identity);
		}

		zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir,new Vector3(0f ,0f,0f),Quaternion.identity);
		zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue,new Vector3(0f ,0f,0f),Quaternion.identity);
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1f);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1f);

		leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina,new Vector3(0f ,0f,0f),Quaternion.identity);
		leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0],new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X ,-160f,0f),Quaternion.identity);
		leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0],new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X ,-160f,0f),Quaternion.identity);


		timesUpPozadina = Instantiate(mustraTimesUpPozadina,new Vector3(0f ,0f,0f),Quaternion.identity);
		timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0],new Vector3(0f ,-190f,0f),Quaternion.identity);

		levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina,new Vector3(0f ,0f,0f),Quaternion.identity);
		levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0],new Vector3(0f ,-190f,0f),Quaternion.identity);

		watchOutPozadina = Instantiate(mustraWatchOutPozadina,new Vector3(687f ,50f,0f),Quaternion.identity);
		watchOutOK = Instantiate(mustraWatchOutOK[0],new Vector3(687f ,WATCH_OUT_OK_KOORDINATA_Y,0f),Quaternion.identity);
		watchOutStrelica = Instantiate(mustraWatchOutStrelica,new Vector3(697f ,WATCH_OUT_STRELICA_KOORDINATA_Y,0f),Quaternion.identity);
		// The warning arrow is turned half a circle.
		watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, 180f);

		relaxedModePozadina = Instantiate(mustraRelaxedModePozadina,new Vector3(597f ,50f,0f),Quaternion.identity);
		relaxedModeOK = Instantiate(mustraRelaxedModeOK[0],new Vector3(597f ,RELAXED_MODE_OK_KOORDINATA_Y,0f),Quaternion.identity);
		// A mode value of 0 leaves the toggle off; any other value turns it on.
		if(currentPlayerTimedRelaxedMode == 0)
		{
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}

		// The three large completion stars and their ghost copies share positions: the outer two
		// sit at y -40, tilted +20 and -20 degrees, and the middle one sits at the origin.
		zvezdica1Velika = Instantiate(mustraZvezdicaVelika,new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f ,0f),Quaternion.identity);
		zvezdica2Velika = Instantiate(mustraZvezdicaVelika,new Vector3(0f ,0f,0f),Quaternion.identity);
		zvezdica3Velika = Instantiate(mustraZvezdicaVelika,new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X ,-40f,0f),Quaternion.identity);

		zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost,new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f ,0f),Quaternion.identity);
		zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost,new Vector3(0f ,0f,0f),Quaternion.identity);
		zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost,new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X ,-40f,0f),Quaternion.identity);

		zvezdica1Velika.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
		zvezdica3Velika.transform.localEulerAngles = new Vector3(0f, 0f, -20f);

		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0f, 0f, -20f);

		for(int i = 0 ; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			// Score stars start on the score icon and time stars on the time icon, using the same
			// coordinates those icons were created at.
			zvezdicaScore[i] = Instantiate(mustraZvezdicaScore,new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X , 544f ,0f),Quaternion.identity);
		}

		for(int i = 0 ; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			zvezdicaTime[i] = Instantiate(mustraZvezdicaTime,new Vector3(697f ,544f,0f),Quaternion.identity);
		}

		textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X,115f,0f);
		
		klikUPrazno = Instantiate(mustraKlikUPrazno,new Vector3(klikUPraznoKoordinataX,klikUPraznoKoordinataY,0),Quaternion.identity);
	}

    /// <summary>
    /// Estimates each name's width as its character count times PROSECNA_SIRINA_SLOVA. Above
    /// 411.1111 the width is capped at SIRINA_ZA_ISPIS_IMENA_PREDMETA and the x-scale becomes 333
    /// divided by the estimate; for example, an estimate of 500 gives a scale of 0.666, while 400
    /// keeps 1. Just past the threshold the scale drops from 1 to about 0.81.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta()//ZOVE SE SAMO U POCETKU IGRE
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			float ukupnaSirinaIspisa = 0f;
			string imePredmeta = imenaSvihPredmeta[i];
			foreach (char c in imePredmeta)
			{
				ukupnaSirinaIspisa = ukupnaSirinaIspisa + PROSECNA_SIRINA_SLOVA;
			}

			if(ukupnaSirinaIspisa > 411.1111f)
			{
				sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;

				scaleIspisaPredmeta[i] = 333f / ukupnaSirinaIspisa;
			}
			else
			{
				sirinaIspisaPredmetaUPixelima[i] = ukupnaSirinaIspisa;
				scaleIspisaPredmeta[i] = 1f;
			}
		}
	}
	
    /// <summary>
    /// Only rewinds the zoom timer and switches zooming on; no positions change here.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
	{
		timeOfAnimationZoomIn = 0f;

		zumiranjeUkljuceno = true;//VAZNO JE !!!!!!!!!!!!!!!!!!!!!!!!!!!
	}

    /// <summary>
    /// Freezes the current state as the zoomed target: current item, point and star positions
    /// become the zoomed coordinates, and the background centre is saved before being zeroed.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja()
	
	{
		timeOfAnimationZoomIn = 0f;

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

		// This copy must come before the reset below, or the saved centre would always be 0.
		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
		pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

		pozadinaCentarXOsa = 0;
		pozadinaCentarYOsa = 0;


		// Zooming ends only after every zoomed coordinate has been written.
		zumiranjeUkljuceno = false;
	}



    public void LevelAktiviraj(bool cheatOn)
	{
		// Text positions are set again on every activation, matching the values used in
		// GamePlayUcitaj.
		textScore.transform.localPosition = new Vector3(-887f,491f,0f);
		textTime.transform.localPosition = new Vector3(587f,491f,0f);

		bool cheatOnBool = cheatOn;

		pozadina.SetActive(true);
		podlogaZaHint.SetActive(true);
		slikaZaHint.SetActive(true);
		podlogaZaImenaPredmeta.SetActive(true);
		zoomIn.SetActive(true);
		backToMainMenu.SetActive(true);
		score.SetActive(true);
		time.SetActive(true);

		// Found items stay hidden. Their ring is also hidden, because the ring needs a found flag
		// of 0.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)//1 JE NADJEN
			{
				predmeti[i].SetActive(false);
			}
			else
			{
				predmeti[i].SetActive(true);
			}

			if(cheatOnBool && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				krugZaVaranje[i].SetActive(true);
			}
			else
			{
				krugZaVaranje[i].SetActive(false);
			}

		}

		// For example, a charge of exactly 90 shows the button, while 89.9 hides it.
		if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
		{
			hintHint.SetActive(true);
		}
		else
		{
			hintHint.SetActive(false);
		}

		slikaZaIspisPredmeta.SetActive(true);
		slikaZaOstaleTextoveULevelu.SetActive(true);

		// Trail stars always start hidden; hint use brings them back.
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i].SetActive(false);
		}

		// The watch-out state is cleared on each activation.
		watchOutJeAktiviran = false;
	}

    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
	{
		// A continued game keeps its current hint charge; a new game refills it to full.
		if(!nastavljaSePrethodnaIgra)
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
	}

    /// <summary>
    /// Hides every object GamePlayUcitaj created and the shared images. Items, hint stars and point
    /// displays also get sortingOrder 1, so the next activation starts from that order. Those
    /// objects must carry a Renderer, or GetComponent returns null and the assignment throws.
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

        // The whole star pool is hidden, whatever part of it was in use.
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

        for(int i = 0 ; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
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
    /// Restarts the fade-in and every searched-for label's name timer; the count must not exceed
    /// the 12 timer slots.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()
    {
        timeOfAnimationFadeIn = 0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            timeZaIspisImenaPredmeta[i] = 0f;
        }
    }
}
