/*
 * Builds, shows, hides and resets the scene objects for a level whose items are sought and marked
 * found. InitLevel clears the hint, item animation, point and butterfly state, then calls
 * GamePlayUcitaj. GamePlayUcitaj computes name-label scaling and instantiates the prefabs once:
 * background, HUD, item sprites, cheat circles, point badges, a pool of 3000 point stars, dialogs
 * and end-of-level stars. LevelAktiviraj and LevelDeaktiviraj afterwards only toggle those stored
 * instances, with the found flags, the cheat flag and the hint charge deciding what shows. The
 * zoom and fade helpers restart timers and snapshot current positions into fields that other parts
 * of the class read.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level12 : MonoBehaviour
{
	/// <summary>
	/// Name labels for the sought items. GamePlayUcitaj writes indices 0 to
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE - 1, so that count must not exceed this array's length
	/// (12 unless resized in the Inspector) or the 12-slot text coordinate and timer arrays.
	/// </summary>
	public Text[] ispisPredmeta = new Text[12];
	public Text[] textUMeniju = new Text[10];
	
	/// <summary>
	/// Defaults to 23 and is overwritten by PostaviBrojLevelaIPreostaloVreme.
	/// </summary>
	public int brojLevela = 23;

	private int activePlayerIndex = -1;
    /*--------------------------------
    * TIMED MODE
    ---------------------------------*/ 
    
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;

    /*--------------------------------
    * PREDMETI
    ---------------------------------*/

    private float[] PREDMET_KOORDINATA_X = new float[60]; // koordinate predmeta koji se traze
    /// <summary>
    /// The per-item arrays here have 60 slots and are indexed from 0 to UKUPAN_BROJ_PREDMETA - 1 by
    /// the loops in this class, so that count must stay at 60 or less.
    /// </summary>
    private float[] PREDMET_KOORDINATA_Y = new float[60];
    /// <summary>
    /// Filled by PostaviKrajnjuPozicjiuElemenataZumiranja, which copies the aktuelna arrays below
    /// into these at that moment.
    /// </summary>
    private float[] PREDMET_UVECAN_KOORDINATA_X = new float[60]; // koordinate predmeta koji se traze
    private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[60];
    private float[] aktuelnaPozicijaXPredmeta = new float[60];
    private float[] aktuelnaPozicijaYPredmeta = new float[60];

    private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12]; // koordinate text predmeta
    private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];
    
    /// <summary>
    /// LevelAktiviraj reads both flag arrays. An item flagged found is hidden, and only an item
    /// that is sought but not yet found gets a cheat circle.
    /// </summary>
    private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60]; // Da li se dati predmet trazi (ako je 1 korisnik trazi predmet na poziciji i u nizu, ako je 0 ne trazi)
    private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60]; // Da li je dati predmet nadjen (ako je 1 predmet je nadjen, ako je 0 predmet nije)
    
    private string[] imenaSvihPredmeta = new string[60];
    private float[] sirinaIspisaPredmetaUPixelima = new float[60]; // sirina ispisa predmeta (ukoliko se konvertuje u px)
    /// <summary>
    /// Only the X component of a label's scale comes from here; Y and Z stay 1, so long names are
    /// squeezed horizontally but keep their height.
    /// </summary>
    private float[] scaleIspisaPredmeta = new float[60]; // scale ispisa predmeta

    private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[60];

    
    private float[] timeZaIspisImenaPredmeta = new float[12];
    /// <summary>
    /// GamePlayUcitaj picks each item's badge prefab from this value.
    /// </summary>
    private int[] brojPoenaPredmeta = new int[60]; // broj poena predmeta
    private float[] POEN_KOORDINATA_X = new float[60];
    private float[] POEN_KOORDINATA_Y = new float[60];
    private float[] POEN_UVECAN_KOORDINATA_X = new float[60];
    private float[] POEN_UVECAN_KOORDINATA_Y = new float[60];
    private float[] aktuelnaPozicijaXPoen = new float[60];
    private float[] aktuelnaPozicijaYPoen = new float[60];

    /// <summary>
    /// Pool of 3000 point stars, one GameObject each. The loops over them use the literal 3000, so
    /// these arrays and those loops must change together.
    /// </summary>
    private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[3000];
    private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000];
    private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000];
    private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000];
    private float[] aktuelnaPozicijaXZvezdicaPoen = new float[3000];
    private float[] aktuelnaPozicijaYZvezdicaPoen = new float[3000];
    private float[] ZVEZDICA_POEN_ALPHA = new float[3000];
    private float[] scaleZvezdicaPoen = new float[3000];

    private float[] timeOfAnimationPoeni = new float[60]; // vremena animacije za svaki poen
    private float[] vremeAnimiranjaPoena = new float[60]; // vremena animacije za svaki poen

    private float[] timeOfAnimationZvezdicaPoen = new float[3000];
    private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];
    private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];
    private int[] indexRednogBrojaZvezdice = new int[60];
    private bool[] animacijaUTokuPoeni = new bool[60];
    private bool[] animacijaUTokuZvezdicaPoen = new bool[3000];
    private bool[] animacija1HintUToku = new bool[8];
    private bool[] animacija2HintUToku = new bool[8];
    private bool[] animacija3HintUToku = new bool[8];

    
    // vreme punjenja hinta u sekundama
    public float UKUPNO_VREME_PUNJENJA_HINT = 90.0f;

    /// <summary>
    /// State for the eight hint stars, matching the literal 8 in the hint loops. The reset places
    /// every star at (-927, -512), the same point where the hint backdrop, hint button and hint
    /// image are placed.
    /// </summary>
    private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
    private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
    private float[] alphaZvezdiceZaHint = new float[8];
    private float[] sizeZvezdiceZaHint = new float[8];
    private float[] timeOfAnimationHint1 = new float[8];
    private float[] timeOfAnimationHint2 = new float[8];
    private float[] timeOfAnimationHint3 = new float[8];
    float BRZINA_OKRETANJA_ZVEZDICE = 500f;

    // vreme u merenju koliko je proslo od animacije
    private bool[] animacija1UToku = new bool[60];
    private bool[] animacija2UToku = new bool[60];
    private float[] timeOfAnimation1 = new float[60];
    private float[] timeOfAnimation2 = new float[60];
    float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
    float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
    float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;

    // vrednost zumiranja
    public float vrednostZumiranja = 1.0f;
    private float sizeZvezdice1 = 1.0f;
    private float sizeZvezdice2 = 1.0f;
    private float sizeZvezdice3 = 1.0f;

    private float alphaZvezdice1 = 1.0f;
    private float alphaZvezdice2 = 1.0f;
    private float alphaZvezdice3 = 1.0f;

    /*--------------------------------
    * SCORE LEVEL COMPLETED
    ---------------------------------*/ 
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
    /// <summary>
    /// Score-star arrays have 30 slots, so MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED must be 30 or
    /// less.
    /// </summary>
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
    private float[] alphaZvezdiceIzScore = new float[30];
    private float[] timeOfAnimationZvezdicaIzScore = new float[30];
    private bool[] animacijaUTokuScoreLevelCompleted = new bool[30];

    /*--------------------------------
    * TIME LEVEL COMPLETED
    ---------------------------------*/ 
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
    /// <summary>
    /// Time-star arrays have 70 slots, so MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED must be 70 or
    /// less.
    /// </summary>
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
    private float[] alphaZvezdiceIzTime = new float[70];
    private float[] timeOfAnimationZvezdicaIzTime = new float[70];
    private bool[] animacijaUTokuTimeLevelCompleted = new bool[70];

    /*--------------------------------
    * UKUPNO POENA IZ SLIKE I PROLASCI POENA NA NARANDZASTE ZVEZDICE
    ---------------------------------*/ 
    private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

    /*--------------------------------
    * VREME PRE ISPISA POENA IZ SLIKE NA NARANDZASTE ZVEZDICE
    ---------------------------------*/ 
    private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

    /// <summary>
    /// Instances created by GamePlayUcitaj and then reused. The activation methods in this class
    /// only toggle them and never destroy them.
    /// </summary>
    private GameObject[] predmeti = new GameObject[60];
    private GameObject[] zvezdicaZaHint = new GameObject[60];
    private GameObject[] krugZaVaranje = new GameObject[60];
    private GameObject[] prikazPoena = new GameObject[60];
    private GameObject[] prikazZvezdicaPoen = new GameObject[3000];
    private GameObject[] zvezdicaScore = new GameObject[30];
    private GameObject[] zvezdicaTime = new GameObject[70];

    /// <summary>
    /// Stores the level number and sets the timed-mode play time for three levels: 23 gives 840, 65
    /// gives 750 and 103 gives 660. Any other number leaves the time unchanged. That is 900 on a
    /// fresh instance, or the value left by an earlier call, so a call with 23 followed by one with
    /// 50 keeps 840.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
    {
        brojLevela = brLevela;
        
        if (brojLevela == 23)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 840;
        }
        if (brojLevela == 65)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 750;
        }
        if (brojLevela == 103)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 660;
        }
    }

    /// <summary>
    /// Each call instantiates a fresh set of scene objects and overwrites the references held to
    /// any earlier set.
    /// </summary>
    public void InitLevel()
    {
        InicijalizujPromenljiveZaHint();
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        InicijalizujPromenljiveZaZanimacijuLeptir();
        // GamePlayUcitaj runs last because it reads state set by the resets above. It scales the
        // hint stars from sizeZvezdiceZaHint and the butterflies from scaleLeptir.
        GamePlayUcitaj();
    }

    public void InicijalizujPromenljiveZaHint()
    {
        // -100 is not a valid index into any array here, so it marks that there is no hint target.
        redniBrojPredmetaNaKojiPokazujeHint = -100;
        // Starting at the full charge time makes the hint usable at once: LevelAktiviraj shows the
        // hint button only while the charge is at least UKUPNO_VREME_PUNJENJA_HINT.
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;


        for (int i = 0; i < 8; i++)
        {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }

        for (int i = 0; i < 8; i++)
        {
            // Each later star starts fainter by 0.08: star 0 gets alpha 1.0, star 3 gets 0.76 and
            // star 7 gets 0.44.
            float alphaPomeranje = i * 0.08f;
            trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
            alphaZvezdiceZaHint[i] = 1 - alphaPomeranje;
        }

        // Per-star scale factors that GamePlayUcitaj multiplies by vrednostZumiranja when it
        // creates each star, so star 2 at zoom 1.0 gets scale 0.5. Slots 0, 1 and 3 take their
        // values from other class constants.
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
            timeOfAnimation1[i] = 0f;
            timeOfAnimation2[i] = 0f;
        }
    }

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
            timeOfAnimationPoeni[i] = 0f;
            timeOfAnimationScore = 0f;
        }

        // Clears the timer of all 3000 pooled stars, whatever UKUPAN_BROJ_PREDMETA is.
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
        protekloVremeOdPrethodneZanimacijeLeptir = 0;
        protekloVremeNakonPromeneSmeraLeptira = 0;
        // Random.Range with int bounds excludes the upper bound, so this yields 20 + 0.02 * (0 to
        // 99), a delay between 20.00 and 21.98.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + 0.02f * UnityEngine.Random.Range(0, 100);
        zanimacijaUTokuLeptir = false;
        redniBrojZanimacijeLeptir = -100;
        pocetnaPozicijaXZanimacijeLeptir = 1300f;
        pocetnaPozicijaYZanimacijeLeptir = 0f;
        timeOfAnimationZanimacijeLeptir = 0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR;
    }

    public void GamePlayUcitaj()
    {
        // Both calls come before any instantiation. The loops below read the coordinate arrays,
        // imenaSvihPredmeta, brojPoenaPredmeta and scaleIspisaPredmeta, and nothing in between
        // writes them.
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

        pozadina = GameObject.Instantiate(mustraPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);

        podlogaZaHint = GameObject.Instantiate(mustraPodlogaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);
        hintHint = GameObject.Instantiate(mustraHint[0], new Vector3(-927f, -512f, 0f), Quaternion.identity);
        podlogaZaImenaPredmeta = GameObject.Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0f, -480.0f, 0f), Quaternion.identity);
        zoomIn = GameObject.Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);
        backToMainMenu = GameObject.Instantiate(mustraBackToMainMenu[0], new Vector3(928f, -544f, 0f), Quaternion.identity);
        // The score icon and its star pool both start at
        // (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544). The time icon and its star pool
        // both start at (697, 544).
        score = GameObject.Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
        time = GameObject.Instantiate(mustraTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587f, 491f, 0f);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // mustraPredmeti needs at least UKUPAN_BROJ_PREDMETA prefabs, in the same order as the
            // coordinate arrays.
            predmeti[i] = GameObject.Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Each cheat circle sits on its item's starting position; LevelAktiviraj later decides
            // which ones are visible.
            krugZaVaranje[i] = GameObject.Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);    
        }
        
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Label i shows name i and takes scale i, so the sought items must be the first
            // entries of imenaSvihPredmeta.
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
        }
        textScore.text = "";
        textTime.text = "Time:";

        slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0f);

        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i] = GameObject.Instantiate(mustraZvezdicaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The badge prefab is chosen from the point value: 100 gives prefab 0, 250 gives
            // prefab 1 and 400 gives prefab 2. Any other value falls back to prefab 0.
            int indexPrikazPoena = 0;
            if (brojPoenaPredmeta[i] == 100)
            {
                indexPrikazPoena = 0;
            }

            if (brojPoenaPredmeta[i] == 250)
            {
                indexPrikazPoena = 1;
            }

            if (brojPoenaPredmeta[i] == 400)
            {
                indexPrikazPoena = 2;
            }
            prikazPoena[i] = GameObject.Instantiate(mustraPrikazPoena[indexPrikazPoena], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0f), Quaternion.identity);
        }

        for (int i = 0; i < 3000; i++)
        {
            // All 3000 point stars are created here at z 1, while the other objects in this method
            // use z 0.
            prikazZvezdicaPoen[i] = GameObject.Instantiate(mustraZvezdicaPoen, new Vector3(0f, 0f, (1.0f)), Quaternion.identity);
        }

        zanimacijaLeptir = GameObject.Instantiate(mustraZanimacijaLeptir, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zanimacijaLeptirBlue = GameObject.Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0f, 0f, 0f), Quaternion.identity);
        // Both butterfly variants share scaleLeptir, which the butterfly reset in InitLevel sets
        // to SCALE_NORMAL_LEPTIR before this runs.
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);

        leaveCurrentLevelPozadina = GameObject.Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        leaveCurrentLevelYes = GameObject.Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelNo = GameObject.Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0f), Quaternion.identity);

        timesUpPozadina = GameObject.Instantiate(mustraTimesUpPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        timesUpTryAgain = GameObject.Instantiate(mustraTimesUpTryAgain[0], new Vector3(0f, -190f, 0f), Quaternion.identity);

        levelFinishedPozadina = GameObject.Instantiate(mustraLevelFinishedPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        levelFinishedContinue = GameObject.Instantiate(mustraLevelFinishedContinue[0], new Vector3(0f, -190f, 0f), Quaternion.identity);

        watchOutPozadina = GameObject.Instantiate(mustraWatchOutPozadina, new Vector3(687f, 50f, 0f), Quaternion.identity);
        watchOutOK = GameObject.Instantiate(mustraWatchOutOK[0], new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0f), Quaternion.identity);
        watchOutStrelica = GameObject.Instantiate(mustraWatchOutStrelica, new Vector3(697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0f), Quaternion.identity);
        watchOutStrelica.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 180.0f);

        relaxedModePozadina = GameObject.Instantiate(mustraRelaxedModePozadina, new Vector3(597f, 50f, 0f), Quaternion.identity);
        relaxedModeOK = GameObject.Instantiate(mustraRelaxedModeOK[0], new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0f), Quaternion.identity);
        // A mode value of 0 turns the toggle off; every other value turns it on.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }

        // The middle star of each trio is created at the origin. The outer two sit at y -40 and
        // are tilted 20 degrees in opposite directions about Z, and each ghost copy gets the same
        // position and tilt as its star.
        zvezdica1Velika = GameObject.Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica2Velika = GameObject.Instantiate(mustraZvezdicaVelika, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zvezdica3Velika = GameObject.Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        
        zvezdica1VelikaGhost = GameObject.Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica2VelikaGhost = GameObject.Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zvezdica3VelikaGhost = GameObject.Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 20.0f);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0.0f, 0.0f, -20.0f);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 20.0f);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0.0f, 0.0f, -20.0f);
        

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore[i] = GameObject.Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
        }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i] = GameObject.Instantiate(mustraZvezdicaTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
        }

        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0f);

        klikUPrazno = GameObject.Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f), Quaternion.identity);
        
    }

    /// <summary>
    /// Estimates each name's width as its character count times PROSECNA_SIRINA_SLOVA, then picks a
    /// scale. Above 411.1111, the stored width is capped at SIRINA_ZA_ISPIS_IMENA_PREDMETA and the
    /// scale becomes 333 divided by the estimate, so an estimate of 666 gives 0.5. Otherwise the
    /// estimate is stored and the scale is STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA. Every name up to
    /// UKUPAN_BROJ_PREDMETA must be non-null, because foreach over a null string throws.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float sirinaIspisaPixela = 0;
            string word = imenaSvihPredmeta[i];

            // An empty name sums to 0 and takes the standard branch.
            foreach (char c in word)
                sirinaIspisaPixela += PROSECNA_SIRINA_SLOVA; // prosecna sirina slova

            if (sirinaIspisaPixela > 411.1111f)
            {
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[i] = 333f / sirinaIspisaPixela;
            }
            else
            {
                sirinaIspisaPredmetaUPixelima[i] = sirinaIspisaPixela;
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }

        }
    } 

    /// <summary>
    /// Starts a zoom by restarting its timer and raising zumiranjeUkljuceno; no position is changed
    /// here.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0f;
        zumiranjeUkljuceno = true;
    }

    /// <summary>
    /// Ends a zoom. It restarts the timer, snapshots the current positions of items, badges and all
    /// 3000 point stars into the UVECAN arrays, and clears zumiranjeUkljuceno.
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

        // The center is saved before it is set to zero. Doing these two steps in the other order
        // would store 0, 0 in the Uvecan fields.
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

        pozadinaCentarXOsa = 0;
        pozadinaCentarYOsa = 0;

        zumiranjeUkljuceno = false;
    }

    public void LevelAktiviraj(bool cheatOn)
    {
        // Reapplies the same text positions GamePlayUcitaj uses, so the labels are back in place
        // each time the level is shown.
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
        textTime.transform.localPosition = new Vector3(587f, 491f, 0f);
        bool cheatAktiviran = cheatOn;

        pozadina.SetActive(true);
        podlogaZaHint.SetActive(true);
        slikaZaHint.SetActive(true);
        podlogaZaImenaPredmeta.SetActive(true);
        zoomIn.SetActive(true);
        backToMainMenu.SetActive(true);
        score.SetActive(true);
        time.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) // predmeti sa ovog level-a
        {
            // Found items stay hidden when the level is shown again; every other item is shown.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
            {
                predmeti[i].SetActive(false);
            }
            else
            {
                predmeti[i].SetActive(true);
            }

            // With the cheat on, a circle marks an item only while it is sought and still not
            // found. With the cheat off, every circle is hidden.
            if (cheatAktiviran == true)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    krugZaVaranje[i].SetActive(true);
                }
                else
                {
                    krugZaVaranje[i].SetActive(false);
                }
            }
            else
            {
                krugZaVaranje[i].SetActive(false);
            }
        }

        // The button appears only once the charge reaches the full time; with the default total of
        // 90, a charge of 89.9 keeps it hidden.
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

        for (int i = 0; i < 8; i++) // kad se dodje u level, da se zvezdica sa slike izgubi ukoliko je prethodnom hintu bila aktivna
        {
            zvezdicaZaHint[i].SetActive(false);
        }
        watchOutJeAktiviran = false;
    }

    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        // When a previous game continues, the charge is left as it was, so a partly charged hint
        // stays partly charged.
        if (nastavljaSePrethodnaIgra == false)
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT; // Ovim se hint puni, ako igrac ne nastavlja prethodnu igru.

        }
        
    }

    /// <summary>
    /// Hides the objects GamePlayUcitaj instantiates, along with the image holders and menus used
    /// in the level, without destroying any of them so LevelAktiviraj can show them again.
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

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) // predmeti sa ovog level-a
        {
            predmeti[i].SetActive(false);
            // Sorting order is set back to 1 on items, hint stars and point badges, so each starts
            // from that order the next time it is shown. GetComponent<Renderer>() returns null on
            // a prefab without a Renderer, which would throw here.
            predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].SetActive(false);
        }

        slikaZaIspisPredmeta.SetActive(false);
        slikaZaOstaleTextoveULevelu.SetActive(false);

        slikaZaHint.SetActive(false);
        for (int i = 0; i < 8; i++) // Ukoliko je prethodni hint bio na nekom predmetu, da se ne vidi u sledecem levelu obelezivac zvezdica
        {
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
        }

        // ispis poena predmeta
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].SetActive(false);
            prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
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
    /// Restarts the fade-in timer and the name-display timer of each sought item's label. Only the
    /// first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE of the 12 slots are reset.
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
