/*
 * Builds and resets the scene objects for one hidden-object level. InitLevel is the entry point:
 * it clears the hint, item-animation, point and butterfly state, then GamePlayUcitaj instantiates
 * every prefab once, using the coordinate, name and point arrays held in fields. After that,
 * LevelAktiviraj and LevelDeaktiviraj only toggle those same instances on and off, and neither
 * method creates or destroys objects. The zoom helpers and the fade reset change timers and saved
 * positions, which the per-frame code in the rest of the class reads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public partial class Level20 : MonoBehaviour
{
    public Text[] ispisPredmeta = new Text[12]; // kad se doda text element u Unity Editoru obavezno ovde da se dodaju i x i y koordinate ovog text elementa u zavisnosti od koordinata pravougaonika u kome se ispisuje predmet (ovo se nalazi ispod ovih varijabli)!!! 
    public Text[] textUMeniju = new Text[10];

    /// <summary>
    /// Defaults to 39, and PostaviBrojLevelaIPreostaloVreme overwrites it with the level that is
    /// really being loaded.
    /// </summary>
    public int brojLevela = 39;

    int activePlayerIndex = -1;

    /// <summary>
    /// Starts at 900 and is lowered only for the three level numbers that
    /// PostaviBrojLevelaIPreostaloVreme checks.
    /// </summary>
    int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;


    /// <summary>
    /// Base item positions used when each item is instantiated; the UVECAN pair holds the positions
    /// saved when zooming ends.
    /// </summary>
    float[] PREDMET_KOORDINATA_X = new float[60];
    float[] PREDMET_KOORDINATA_Y = new float[60];
    float[] PREDMET_UVECAN_KOORDINATA_X = new float[60];
    float[] PREDMET_UVECAN_KOORDINATA_Y = new float[60];
    /// <summary>
    /// Live item positions, which PostaviKrajnjuPozicjiuElemenataZumiranja copies into the UVECAN
    /// arrays.
    /// </summary>
    float[] aktuelnaPozicijaXPredmeta = new float[60];
    float[] aktuelnaPozicijaYPredmeta = new float[60];
    float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
    float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];
    /// <summary>
    /// Per-item flags where 1 means sought or found. LevelAktiviraj compares them to 1 and 0 to
    /// decide visibility and whether to show the cheat circle.
    /// </summary>
    int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60];
    int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60];
    /// <summary>
    /// Names and the width and x-scale of their labels; PostaviSkaliranjeIspisaPredmeta derives the
    /// width and scale from each name's length.
    /// </summary>
    string[] imenaSvihPredmeta = new string[60];
    float[] sirinaIspisaPredmetaUPixelima = new float[60];
    float[] scaleIspisaPredmeta = new float[60];
    int[] nizIndexaDaLiSeTraziDatiPredmet = new int[60];
    float[] timeZaIspisImenaPredmeta = new float[12];


    int[] brojPoenaPredmeta = new int[60];
    float[] POEN_KOORDINATA_X = new float[60];
    float[] POEN_KOORDINATA_Y = new float[60];
    float[] POEN_UVECAN_KOORDINATA_X = new float[60];
    float[] POEN_UVECAN_KOORDINATA_Y = new float[60];
    float[] aktuelnaPozicijaXPoen = new float[60];
    float[] aktuelnaPozicijaYPoen = new float[60];
    /// <summary>
    /// Pool of 3000 point-star objects. These arrays and prikazZvezdicaPoen share the same index,
    /// and every loop over the pool uses the literal 3000.
    /// </summary>
    float[] ZVEZDICA_POEN_KOORDINATA_X = new float[3000];
    float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000];
    float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000];
    float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000];
    float[] aktuelnaPozicijaXZvezdicaPoen = new float[3000];
    float[] aktuelnaPozicijaYZvezdicaPoen = new float[3000];
    float[] ZVEZDICA_POEN_ALPHA = new float[3000];
    float[] scaleZvezdicaPoen = new float[3000];

    float[] timeOfAnimationPoeni = new float[60];
    float[] vremeAnimiranjaPoena = new float[60];
    float[] timeOfAnimationZvezdicaPoen = new float[3000];

    float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];
    float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];

    int[] indexRednogBrojaZvezdice = new int[60];

    bool[] animacijaUTokuPoeni = new bool[60];
    bool[] animacijaUTokuZvezdicaPoen = new bool[3000];


    /// <summary>
    /// Eight hint stars, indexed in step with the hint position, alpha, size and timer arrays
    /// below. GamePlayUcitaj and the activate and deactivate loops also use the literal 8.
    /// </summary>
    bool[] animacija1HintUToku = new bool[8];
    bool[] animacija2HintUToku = new bool[8];
    bool[] animacija3HintUToku = new bool[8];

    public float UKUPNO_VREME_PUNJENJA_HINT = 90f;

    float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
    float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
    float[] alphaZvezdiceZaHint = new float[8];
    float[] sizeZvezdiceZaHint = new float[8];
    float[] timeOfAnimationHint1 = new float[8];
    float[] timeOfAnimationHint2 = new float[8];
    float[] timeOfAnimationHint3 = new float[8];
    float BRZINA_OKRETANJA_ZVEZDICE = 500f;

    bool[] animacija1UToku = new bool[60];
    bool[] animacija2UToku = new bool[60];
    float[] timeOfAnimation1 = new float[60];
    float[] timeOfAnimation2 = new float[60];
    float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
    float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
    float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;




    public float vrednostZumiranja = 1f;


    float sizeZvezdice1 = 1f;
    float sizeZvezdice2 = 1f;
    float sizeZvezdice3 = 1f;
    float alphaZvezdice1 = 1f;
    float alphaZvezdice2 = 1f;
    float alphaZvezdice3 = 1f;

    
    /// <summary>
    /// Star slots used for score on the completion screen.
    /// MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED must not exceed 30, or the loops index past the
    /// end.
    /// </summary>
    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
    float[] alphaZvezdiceIzScore = new float[30];
    float[] timeOfAnimationZvezdicaIzScore = new float[30];
    bool[] animacijaUTokuScoreLevelCompleted = new bool[30];


    
    /// <summary>
    /// Star slots used for time on the completion screen. MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED
    /// must not exceed 70.
    /// </summary>
    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
    float[] alphaZvezdiceIzTime = new float[70];
    float[] timeOfAnimationZvezdicaIzTime = new float[70];
    bool[] animacijaUTokuTimeLevelCompleted = new bool[70];



    /// <summary>
    /// These arrays are sized by MAX_BROJ_FREJMOVA_ZA_CEKANJE in a field initializer, so it has to
    /// be a const or static member, because an initializer cannot read instance fields.
    /// </summary>
    int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];


    

    /// <summary>
    /// Object arrays hold 60 items, so UKUPAN_BROJ_PREDMETA must stay at or below 60 for every
    /// per-item loop here.
    /// </summary>
    GameObject[] predmeti = new GameObject[60];
    GameObject[] zvezdicaZaHint = new GameObject[60];
    GameObject[] krugZaVaranje = new GameObject[60];
    GameObject[] prikazPoena = new GameObject[60];
    GameObject[] prikazZvezdicaPoen = new GameObject[3000];
    GameObject[] zvezdicaScore = new GameObject[30];
    GameObject[] zvezdicaTime = new GameObject[70];

	/// <summary>
	/// Stores the level number and picks the timed-mode duration. Levels 39, 75 and 119 get 840,
	/// 750 and 660. Any other number leaves UKUPNO_VREME_IGRANJA_TIMED_MODE at its current value,
	/// which is 900 unless an earlier call already changed it.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
	{
		brojLevela = brLevela;

		if(brojLevela == 39)UKUPNO_VREME_IGRANJA_TIMED_MODE = 840;//39

		if(brojLevela == 75)UKUPNO_VREME_IGRANJA_TIMED_MODE = 750;//75

		if(brojLevela == 119)UKUPNO_VREME_IGRANJA_TIMED_MODE = 660;//119
	}

    /// <summary>
    /// Order matters. The reset methods run before GamePlayUcitaj because it reads
    /// sizeZvezdiceZaHint and scaleLeptir, and the hint and butterfly reset methods set those
    /// values.
    /// </summary>
    public void InitLevel()
    {
        InicijalizujPromenljiveZaHint();
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        InicijalizujPromenljiveZaZanimacijuLeptir();
        GamePlayUcitaj();
    }

    /// <summary>
    /// Puts the hint system in its starting state with a fully charged hint. Since
    /// trenutnoVremePunjenjaHint equals UKUPNO_VREME_PUNJENJA_HINT, the next LevelAktiviraj shows
    /// the hint button right away.
    /// </summary>
    public void InicijalizujPromenljiveZaHint()
    {
        // -100 can never be a valid item index, so no item is targeted by the hint yet.
        redniBrojPredmetaNaKojiPokazujeHint = -100;
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

        for (int j = 0; j < 8; j++)
        {
            animacija1HintUToku[j] = false;
            animacija2HintUToku[j] = false;
            animacija3HintUToku[j] = false;
        }

        // Every hint star is parked at the same corner point. Each star is a little more
        // transparent than the one before it: star 0 gets alpha 1.0, star 3 gets 1 - 0.24 = 0.76,
        // and star 7 gets 1 - 0.56 = 0.44.
        for (int j = 0; j < 8; j++)
        {
            float pomocnaAlpha = j * 0.08f;
            trenutnaPozicijaXZvezdiceZaHint[j] = -927f;//djavo x
            trenutnaPozicijaYZvezdiceZaHint[j] = -512f;//djavo y
            alphaZvezdiceZaHint[j] = 1f - pomocnaAlpha;
        }
        // These sizes are applied as local scale when GamePlayUcitaj creates the stars, multiplied
        // by vrednostZumiranja.
        sizeZvezdiceZaHint[0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
        sizeZvezdiceZaHint[1] = SCALE_NORMAL_LEPTIR;
        sizeZvezdiceZaHint[2] = 0.5f;
        sizeZvezdiceZaHint[3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;
        sizeZvezdiceZaHint[4] = 0.35f;
        sizeZvezdiceZaHint[5] = 0.3f;
        sizeZvezdiceZaHint[6] = 0.3f;
        sizeZvezdiceZaHint[7] = 0.3f;
        for (int j = 0; j < 8; j++)
        {
            timeOfAnimationHint1[j] = 0.0f;
            timeOfAnimationHint2[j] = 0.0f;
            timeOfAnimationHint3[j] = 0.0f;
        }
        timeOfAnimationHintTotal = 0.0f;

        slikaZaHint.SetActive(true);

    }

    /// <summary>
    /// Clears the two per-item animation flags and their timers for every item in use, so no
    /// animation carries over from the previous level.
    /// </summary>
    public void InicijalizujPromenljiveZaAnimaciju()
    {
        for(int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
        {
            animacija1UToku[j] = false;
            animacija2UToku[j] = false;
        }

        for(int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
        {
            timeOfAnimation1[j] = 0.0f;
            timeOfAnimation2[j] = 0.0f;
        }
    }

    /// <summary>
    /// Stops the score, point and point-star animations and zeroes their timers. The whole
    /// 3000-slot star timer array is cleared, not just the slots in use.
    /// </summary>
    public void InicijalizujPromenljiveZaPoene()
    {
        animiranjeScore = false;
        animiranjePoena = false;
        animiranjeZvezdicaPoen = false;

        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
        {
            animacijaUTokuPoeni[j] = false;
        }

        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
        {
            timeOfAnimationPoeni[j] = 0.0f;
            timeOfAnimationScore = 0.0f;
        }

        for (int j = 0; j < 3000; j++)
        {
            timeOfAnimationZvezdicaPoen[j] = 0.0f;
        }

        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
        {
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[j] = 0.0f;
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[j] = 0.0f;
        }

    }

    /// <summary>
    /// Resets the butterfly animation. It hides it, zeroes its timers, starts it off to the right
    /// at x 1300, and picks a fresh random delay.
    /// </summary>
    public void InicijalizujPromenljiveZaZanimacijuLeptir()
    {
        zanimacijaUTokuLeptir = false;
        protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
        protekloVremeNakonPromeneSmeraLeptira = 0.0f;
        // Random.Range with int arguments excludes the upper bound, so it returns 0 to 99. The
        // delay therefore falls between 20 and 20 + 0.02 * 99 = 21.98.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + (0.02f * Random.Range(0, 100));
        zanimacijaUTokuLeptir = false;
        redniBrojZanimacijeLeptir = -100;
        pocetnaPozicijaXZanimacijeLeptir = 1300;
        pocetnaPozicijaYZanimacijeLeptir = 0;
        timeOfAnimationZanimacijeLeptir = 0.0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR;
    }

    /// <summary>
    /// Creates every scene object for the level once. Call it only once per level load, because
    /// each call instantiates new copies and overwrites the references without destroying the old
    /// ones.
    /// </summary>
    public void GamePlayUcitaj()
    {
        // Runs before any instantiation, because the item loops below read positions, names and
        // scales from the arrays these two calls work with.
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();


        pozadina = Instantiate(mustraPozadina, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;


        podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927f, -512f, 0), Quaternion.identity) as GameObject;


        hintHint = Instantiate(mustraHint[0], new Vector3(-927f, -512f, 0), Quaternion.identity) as GameObject;


        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0, -480, 0), Quaternion.identity) as GameObject;


        zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0), Quaternion.identity) as GameObject;

        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928f, -544f, 0), Quaternion.identity) as GameObject;


        // The score widget and the score-star pool both start at
        // POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, y 544, so the completion stars appear
        // to leave from the score widget.
        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0), Quaternion.identity) as GameObject;
        textScore.transform.localPosition = new Vector3(-887, 491, 0);

        time = Instantiate(mustraTime, new Vector3(697f, 544f, 0), Quaternion.identity) as GameObject;
        textTime.transform.localPosition = new Vector3(587, 491, 0);


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity) as GameObject;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity) as GameObject;
        }

        // Only the sought items get a label. UKUPNO_BROJ_PREDMETA_KOJI_SE_TRAZE must be 12 or
        // less, and each ispisPredmeta slot must be assigned in the Inspector, or these lines
        // throw.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
            // Only the x-scale changes, which squeezes long names horizontally while the text
            // height stays the same.
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
        }

        textScore.text = "";
        textTime.text = "Time:";

        slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0);
        // Each of the eight hint stars is scaled evenly on x and y by its own size times the
        // current zoom value.
        for(int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927f, -512f, 0), Quaternion.identity) as GameObject;
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            int indexCurrentPrefab = 0;
            // The prefab is picked by point value, and any value that matches none of the three
            // checks uses prefab 0.
            if (brojPoenaPredmeta[i] == 100) indexCurrentPrefab = 0;
            // Later checks replace earlier ones, so 250 picks prefab 1 and 400 picks prefab 2.
            if (brojPoenaPredmeta[i] == 250) indexCurrentPrefab = 1;
            if (brojPoenaPredmeta[i] == 400) indexCurrentPrefab = 2;
            prikazPoena[i] = Instantiate(mustraPrikazPoena[indexCurrentPrefab], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0), Quaternion.identity) as GameObject;
        }
        // The point-star pool is created up front at z 1 and reused, so scoring never has to
        // instantiate objects during play.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity) as GameObject;
        }

        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160, 0), Quaternion.identity) as GameObject;
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160, 0), Quaternion.identity) as GameObject;


        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0, -190, 0), Quaternion.identity) as GameObject;


        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0, -190, 0), Quaternion.identity) as GameObject;

        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687, 50, 0), Quaternion.identity) as GameObject;
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity) as GameObject;
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity) as GameObject;
        watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180f);

        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597, 50, 0), Quaternion.identity) as GameObject;
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity) as GameObject;
        // The toggle mirrors the saved mode: 0 turns it off, and any other value turns it on.
        if(currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }


        // Stars 1 and 3 are tilted +20 and -20 degrees, mirroring each other around star 2, which
        // sits unrotated at the origin. Each ghost copy gets the same placement as its star.
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity) as GameObject;
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity) as GameObject;
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity) as GameObject;
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity) as GameObject;
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20f);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20f);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20f);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0, 0, -20f);

        // Score and time star pools are created here and stay inactive until LevelDeaktiviraj or
        // the completion animation changes them.
        for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity) as GameObject;
        }
        for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697, 544, 0), Quaternion.identity) as GameObject;
        }
            textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115, 0);


        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity) as GameObject;
    }

    /// <summary>
    /// Estimates each name's pixel width as its character count times PROSECNA_SIRINA_SLOVA. Every
    /// name up to UKUPAN_BROJ_PREDMETA must be non-null, because foreach over a null string throws.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta()
    {
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float pomocnaSirinaPredmeta = 0.0f;
            foreach(char pomocniChar in imenaSvihPredmeta[i])
            {
                pomocnaSirinaPredmeta = pomocnaSirinaPredmeta + PROSECNA_SIRINA_SLOVA;
            }

            // Names wider than the threshold are fitted by scaling. For example, an estimated
            // width of 500 stores SIRINA_ZA_ISPIS_IMENA_PREDMETA as the width and 333 / 500 =
            // 0.666 as the scale. Narrower names keep their own width and the standard scale.
            if(pomocnaSirinaPredmeta > 411.1111f) 
            {
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[i] = 333f / pomocnaSirinaPredmeta;
            }else
            {
                sirinaIspisaPredmetaUPixelima[i] = pomocnaSirinaPredmeta;
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }

    /// <summary>
    /// Starts a zoom by restarting its timer and raising zumiranjeUkljuceno; the per-frame code
    /// then moves the elements.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0.0f;
        zumiranjeUkljuceno = true;
    }

    /// <summary>
    /// Ends a zoom by saving each item, point and point-star's current position as its zoomed
    /// position. The background centre is saved before being reset to 0, because resetting first
    /// would store 0 as the zoomed centre.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0.0f;
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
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
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

        pozadinaCentarXOsa = 0.0f;
        pozadinaCentarYOsa = 0.0f;
        zumiranjeUkljuceno = false;
    }

    /// <summary>
    /// Shows the level UI for play without creating anything, so GamePlayUcitaj must already have
    /// run.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn)
    {
        textScore.transform.localPosition = new Vector3(-887, 491, 0);
        textTime.transform.localPosition = new Vector3(587, 491, 0);

        bool pomocnaBoolCheatOn = cheatOn;
     

        pozadina.SetActive(true);

        podlogaZaHint.SetActive(true);
        slikaZaHint.SetActive(true);

        podlogaZaImenaPredmeta.SetActive(true);

        zoomIn.SetActive(true);

        backToMainMenu.SetActive(true);


        score.SetActive(true);
        time.SetActive(true);

        
        // Found items stay hidden when the level is shown again. The cheat circle appears only
        // when cheats are on and the item is both sought (1) and not yet found (0).
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
            {
                predmeti[i].SetActive(false);
            }else
            {
                predmeti[i].SetActive(true);
            }
            if (pomocnaBoolCheatOn == true)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    krugZaVaranje[i].SetActive(true);
                }
                else
                {
                    krugZaVaranje[i].SetActive(false);
                }
            }else
            {
                krugZaVaranje[i].SetActive(false);
            }
        }

        // The hint button is visible only when the charge has reached the full time. A partly
        // charged hint stays hidden until the timer logic elsewhere fills it.
        if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive(true);
        }else
        {
            hintHint.SetActive(false);
        }


        slikaZaIspisPredmeta.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);

        // Hint stars stay hidden until a hint animation turns them on.
        for(int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].SetActive(false);
        }

        // Clears the warning flag so the warning can trigger again in this session.
        watchOutJeAktiviran = false;
    }

    /// <summary>
    /// A new game resets the hint to fully charged. A continued game keeps whatever charge was
    /// left, so leaving and returning does not refill the hint.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        if (nastavljaSePrethodnaIgra == false)
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
    }

    /// <summary>
    /// Hides every object GamePlayUcitaj created. Each pooled object stays in memory for the next
    /// LevelAktiviraj.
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

        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].SetActive(false);
            // Sorting order goes back to 1 so that items raised during play draw from the base
            // order next time. This needs a Renderer on each item prefab, or GetComponent returns
            // null and this line throws.
            predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].SetActive(false);
        }

        slikaZaIspisPredmeta.SetActive(false);
        slikaZaOstaleTextoveULevelu.SetActive(false);

        slikaZaHint.SetActive(false);
        for(int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].SetActive(false);
            // The same sorting reset applies to hint stars and point displays, which also need a
            // Renderer.
            zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
        }

        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].SetActive(false);
            prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
        }
        for(int i = 0; i < 3000; i++)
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

        slikaZaMenijeULevelu.SetActive(false);//da se sklone strelice za rotaciju
        klikUPrazno.SetActive(false);
    }

    /// <summary>
    /// Zeroes the fade-in timer and the label timer of each sought item, so names animate in from
    /// the start the next time they are shown.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()//resetuje se na 0.0f pri initu levela
    {
        timeOfAnimationFadeIn = 0.0f;

        for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            timeZaIspisImenaPredmeta[i] = 0.0f;
        }
    }

}
