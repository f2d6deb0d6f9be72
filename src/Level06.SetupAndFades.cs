/*
 * Sets the level's time limit, resets its hint, animation, points and butterfly state, builds
 * every scene object the level needs, and then shows or hides those objects as the level is
 * entered or left. InitLevel runs the four resets and then GamePlayUcitaj, which reads the item
 * positions and names first because every item, cheat circle, point label and name text is placed
 * from those arrays. After that, LevelAktiviraj and LevelDeaktiviraj only toggle objects that were
 * already instantiated and never create new ones. The zoom methods and the fade reset only rewrite
 * shared timers, flags and position arrays that the frame-by-frame code reads.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level06 : MonoBehaviour
{
    /// <summary>
    /// Text slots for the names of the items being sought. Loops over
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE index into this array, so that count must not exceed 12.
    /// </summary>
    public Text[] ispisPredmeta = new Text[12];

    public Text[] textUMeniju = new Text[10];

    /// <summary>
    /// Set through PostaviBrojLevelaIPreostaloVreme. Only the values 11 and 55 change the time
    /// limit there.
    /// </summary>
    [NonSerialized] public int brojLevela = 11;

    int activePlayerIndex = -1;

    /// <summary>
    /// Starts at the level 11 value. Other level numbers leave whatever value was last set here.
    /// </summary>
    int UKUPNO_VREME_IGRANJA_TIMED_MODE = 15 * 60; //900

    /// <summary>
    /// Per-item arrays are sized 60, and loops over UKUPAN_BROJ_PREDMETA index into them. That
    /// count must therefore stay at or below 60.
    /// </summary>
    float[] PREDMET_KOORDINATA_X = new float[60];
    float[] PREDMET_KOORDINATA_Y = new float[60];
    /// <summary>
    /// Positions stored when a zoom ends. PostaviKrajnjuPozicjiuElemenataZumiranja copies the
    /// current positions into these arrays.
    /// </summary>
    float[] PREDMET_UVECAN_KOORDINATA_X = new float[60];
    float[] PREDMET_UVECAN_KOORDINATA_Y = new float[60];
    float[] aktuelnaPozicijaXPredmeta = new float[60];
    float[] aktuelnaPozicijaYPredmeta = new float[60];

    float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
    float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];

    /// <summary>
    /// Flags per item, where 1 means yes and 0 means no. LevelAktiviraj compares them against
    /// exactly 1 and 0.
    /// </summary>
    int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60];
    int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60];

    string[] imenaSvihPredmeta = new string[60];
    float[] sirinaIspisaPredmetaUPixelima = new float[60];
    float[] scaleIspisaPredmeta = new float[60];

    int[] nizIndexaDaLiSeTraziDatiPredmet = new int[60];
    float[] timeZaIspisImenaPredmeta = new float[12];


    /// <summary>
    /// Each item's point value, which also picks the point-label prefab in GamePlayUcitaj.
    /// </summary>
    int[] brojPoenaPredmeta = new int[60];
    float[] POEN_KOORDINATA_X = new float[60];
    float[] POEN_KOORDINATA_Y = new float[60];
    float[] POEN_UVECAN_KOORDINATA_X = new float[60];
    float[] POEN_UVECAN_KOORDINATA_Y = new float[60];
    float[] aktuelnaPozicijaXPoen = new float[60];
    float[] aktuelnaPozicijaYPoen = new float[60];

    /// <summary>
    /// Arrays for the star particles that accompany point labels, one slot per pooled star object.
    /// Every loop over them runs a fixed 3000 times.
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
    /// <summary>
    /// Star timing is kept per item, while the star objects themselves are kept per slot in the
    /// 3000-sized arrays.
    /// </summary>
    float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];
    float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];
    int[] indexRednogBrojaZvezdice = new int[60];
    bool[] animacijaUTokuPoeni = new bool[60];
    bool[] animacijaUTokuZvezdicaPoen = new bool[3000];


    /// <summary>
    /// State for the 8 stars that animate around the hint, one entry per star.
    /// </summary>
    bool[] animacija1HintUToku = new bool[8];
    bool[] animacija2HintUToku = new bool[8];
    bool[] animacija3HintUToku = new bool[8];
    /// <summary>
    /// The charge at which the hint counts as full. A new game and InicijalizujPromenljiveZaHint
    /// both start the hint at this value, and LevelAktiviraj shows the hint button only when the
    /// current charge has reached it.
    /// </summary>
    [NonSerialized] public float UKUPNO_VREME_PUNJENJA_HINT = 90f;


    float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
    float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
    float[] alphaZvezdiceZaHint = new float[8];
    float[] sizeZvezdiceZaHint = new float[8];
    float[] timeOfAnimationHint1 = new float[8];
    float[] timeOfAnimationHint2 = new float[8];
    float[] timeOfAnimationHint3 = new float[8];

    /// <summary>
    /// Evaluates to 500.
    /// </summary>
    float BRZINA_OKRETANJA_ZVEZDICE = 20.0f * 25.0f;


    bool[] animacija1UToku = new bool[60];
    bool[] animacija2UToku = new bool[60];
    float[] timeOfAnimation1 = new float[60];
    float[] timeOfAnimation2 = new float[60];
    float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
    float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
    float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;

    [NonSerialized] public float vrednostZumiranja = 1f;



    float sizeZvezdice1 = 1f;
    float sizeZvezdice2 = 1f;
    float sizeZvezdice3 = 1f;


    float alphaZvezdice1 = 1f;
    float alphaZvezdice2 = 1f;
    float alphaZvezdice3 = 1f;


    /// <summary>
    /// Stars that fly out of the score display when a level is completed.
    /// MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED must not exceed 30.
    /// </summary>
    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
    float[] alphaZvezdiceIzScore = new float[30];
    float[] timeOfAnimationZvezdicaIzScore = new float[30];
    bool[] animacijaUTokuScoreLevelCompleted = new bool[30];

    /// <summary>
    /// Stars that fly out of the time display. MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED must not
    /// exceed 70.
    /// </summary>
    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
    float[] alphaZvezdiceIzTime = new float[70];
    float[] timeOfAnimationZvezdicaIzTime = new float[70];
    bool[] animacijaUTokuTimeLevelCompleted = new bool[70];

    /// <summary>
    /// MAX_BROJ_FREJMOVA_ZA_CEKANJE is used in a field initializer, so it has to be a constant or a
    /// static member.
    /// </summary>
    int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

    bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

    GameObject[] predmeti = new GameObject[60];

    GameObject[] zvezdicaZaHint = new GameObject[60];

    GameObject[] krugZaVaranje = new GameObject[60];

    GameObject[] prikazPoena = new GameObject[60];
    GameObject[] prikazZvezdicaPoen = new GameObject[3000];


    GameObject[] zvezdicaScore = new GameObject[30];
    GameObject[] zvezdicaTime = new GameObject[70];


    /// <summary>
    /// Level 11 gets 15 * 60 = 900 and level 55 gets 13 * 60 = 780. Any other level keeps the
    /// previous value, which is 900 unless an earlier call set 780.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
    {
        brojLevela = brLevela;

        if (brojLevela == 11)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 15 * 60;
        }
        if (brojLevela == 55)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 13 * 60;
        }
    }

    /// <summary>
    /// The resets run before GamePlayUcitaj, and GamePlayUcitaj instantiates objects. Each call
    /// therefore creates a fresh set of scene objects.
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
        // -100 is outside every valid item index, so it marks that the hint points at no item.
        redniBrojPredmetaNaKojiPokazujeHint = -100;
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        for (int i = 0; i < 8; i++)
        {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }

        // Places all 8 hint stars on the hint button position, which GamePlayUcitaj also uses for
        // podlogaZaHint and hintHint. Each star is fainter by 0.08 than the one before it: star 0
        // has alpha 1.0, star 3 has 0.76 and star 7 has 0.44.
        for (int i = 0; i < 8; i++)
        {
            float smanjenjeAlfe = (i * 0.08f);
            trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
            alphaZvezdiceZaHint[i] = 1 - smanjenjeAlfe;
        }
        // These sizes are read once, in GamePlayUcitaj, where each one is multiplied by
        // vrednostZumiranja to give a star's scale.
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


        // Requires slikaZaHint to already exist, because this method does not create it.
        slikaZaHint.SetActive(true);
    }

    public void InicijalizujPromenljiveZaAnimaciju()
    {
        // Resets only indices below UKUPAN_BROJ_PREDMETA. Any slots above that count in the
        // 60-sized arrays keep their old values.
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

    public void InicijalizujPromenljiveZaPoene()
    {
        // Clears the flags for the score, point and star-point animations so that no animation
        // carries over into a new level.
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

        // Timers for all 3000 star-point slots are cleared, not just the ones a given level uses.
        for (int i = 0; i < 3000; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0.0f;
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
        // Random.Range with int arguments excludes the upper bound and returns 0 to 99. The delay
        // therefore falls between 20.00 and 21.98, for example 20 + 0.02 * 37 = 20.74.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + 0.02f * UnityEngine.Random.Range(0, 100);

        zanimacijaUTokuLeptir = false;
        // -100 marks that no butterfly animation has been chosen yet.
        redniBrojZanimacijeLeptir = -100;
        // The butterfly starts at x 1300, which is to the right of the other positions set in this
        // file.
        pocetnaPozicijaXZanimacijeLeptir = 1300f;
        pocetnaPozicijaYZanimacijeLeptir = 0f;
        timeOfAnimationZanimacijeLeptir = 0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR;
    }

    public void GamePlayUcitaj()
    {
        // Must run before the instantiation below, which reads the item coordinates and names and
        // the name scales from these calls.
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

        pozadina = Instantiate(mustraPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);

        podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);
        hintHint = Instantiate(mustraHint[0], new Vector3(-927f, -512f, 0f), Quaternion.identity);
        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0f, -480f, 0f), Quaternion.identity);
        zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928f, -544f, 0f), Quaternion.identity);
        // The score object and each score star start at the same x,
        // POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, and at y 544.
        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
        // The same text positions are set again in LevelAktiviraj, so they are restored each time
        // the level is shown.
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0);


        time = Instantiate(mustraTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587f, 491f, 0);

        // Item i uses prefab i from mustraPredmeti, so that array needs at least
        // UKUPAN_BROJ_PREDMETA entries.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
        }
        // Each cheat circle sits on its item's starting position, and LevelAktiviraj later decides
        // which circles are shown.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
            // Only the x axis is scaled, which narrows names that are too long without changing
            // their height.
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
        }


        textScore.text = string.Empty;
        textTime.text = "Time:";

        slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0f);


        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);
            // The z scale is 0, and the x and y scales are the star's size multiplied by the
            // current zoom value.
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
        }


        // A value of 100 selects prefab 0, 250 selects prefab 1, and 400 selects prefab 2. Any
        // other value falls back to prefab 0.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            int indexPrikazaPoena = 0;

            if (brojPoenaPredmeta[i] == 100)
            {
                indexPrikazaPoena = 0;
            }
            if (brojPoenaPredmeta[i] == 250)
            {
                indexPrikazaPoena = 1;
            }
            if (brojPoenaPredmeta[i] == 400)
            {
                indexPrikazaPoena = 2;
            }

            // When an item's value is not one of the three listed, it still gets a label from
            // prefab 0.
            prikazPoena[i] = Instantiate(mustraPrikazPoena[indexPrikazaPoena], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0), Quaternion.identity);
        }

        // All 3000 star-point objects are created up front at z = 1. The animation code can then
        // reuse them instead of instantiating during play.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
        }

        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0f, 0f, 0f), Quaternion.identity);
        // Both butterfly variants start at the same scale, SCALE_NORMAL_LEPTIR, which the
        // butterfly reset assigned to scaleLeptir.
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);




        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);

        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0f), Quaternion.identity);

        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);

        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0f, -190f, 0f), Quaternion.identity);


        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);

        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0f, -190f, 0f), Quaternion.identity);


        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687f, 50f, 0f), Quaternion.identity);

        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0f), Quaternion.identity);

        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0f), Quaternion.identity);
        // Rotated 180 degrees about z.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, 180f);


        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597f, 50f, 0f), Quaternion.identity);


        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0f), Quaternion.identity);


        // A mode value of 0 turns the toggle off, and any other value turns it on.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }



        // The outer big stars sit at y -40 and are tilted by +20 and -20 degrees. The middle star
        // sits at the origin. Each ghost copy shares its star's position and tilt.
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0f, 0f, -20f);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0f, 0f, -20f);


        // Every score star starts on the score display, and every time star starts on the time
        // display at (697, 544).
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697, 544, 0), Quaternion.identity);
        }

        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0);



        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f), Quaternion.identity);


    }


    /// <summary>
    /// Estimates the width of each name as letter count times PROSECNA_SIRINA_SLOVA. Above 411.1111
    /// the scale becomes 333 divided by that width. For example, a width of 450 gives a scale of
    /// 0.74, and a width just over the threshold gives about 0.81. At or below 411.1111, the name
    /// keeps its measured width and the standard scale.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float totalStringLength = 0;
            // Every name below UKUPAN_BROJ_PREDMETA must be non-null, because foreach over a null
            // string throws a NullReferenceException.
            string imePredmeta = imenaSvihPredmeta[i];
            foreach (char c in imePredmeta)
            {
                totalStringLength += PROSECNA_SIRINA_SLOVA;
            }

            if (totalStringLength > 411.1111f)
            {
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[i] = 333f / totalStringLength;
            }
            else
            {
                sirinaIspisaPredmetaUPixelima[i] = totalStringLength;
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }

    /// <summary>
    /// Restarts the zoom timer and raises the zoom flag. Positions are left to the code that reads
    /// these two fields.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0.0f;
        zumiranjeUkljuceno = true;
    }

    /// <summary>
    /// Records the current position of every item, point label and star point as its zoomed
    /// position. It then keeps the background centre in the zoomed fields, recentres the background
    /// at 0,0 and lowers the zoom flag.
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

        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
        pozadinaCentarXOsa = 0.0f;
        pozadinaCentarYOsa = 0.0f;
        zumiranjeUkljuceno = false;
    }

    /// <summary>
    /// Shows the level's fixed interface. Items already found stay hidden. A cheat circle appears
    /// only when cheats are on and its item is both sought and not yet found.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn)
    {

        textScore.transform.localPosition = new Vector3(-887f, 491f, 0);
        textTime.transform.localPosition = new Vector3(587f, 491f, 0);

        bool pokaziKrugZaVaranje = cheatOn;

        pozadina.SetActive(true);

        podlogaZaHint.SetActive(true);
        slikaZaHint.SetActive(true);
        podlogaZaImenaPredmeta.SetActive(true);
        zoomIn.SetActive(true);
        backToMainMenu.SetActive(true);
        score.SetActive(true);
        time.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Only a value of exactly 1 hides an item, so any other value shows it.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
            {
                predmeti[i].SetActive(false);
            }
            else
            {
                predmeti[i].SetActive(true);
            }

            if (pokaziKrugZaVaranje == true && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].SetActive(true);
            }
            else
            {
                krugZaVaranje[i].SetActive(false);
            }


        }

        // The hint button appears only when the charge has reached UKUPNO_VREME_PUNJENJA_HINT. A
        // game continued with a partial charge starts with the button hidden.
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


        // The hint stars always start hidden, whatever state an earlier hint animation left them
        // in.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].SetActive(false);
        }
        // Clears the watch-out state on every activation.
        watchOutJeAktiviran = false;
    }

    /// <summary>
    /// For a new game the charge is set to full. For a continued game the stored charge is kept.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        if(nastavljaSePrethodnaIgra == false)
        {
            //ako je pokrenuta nova igra, onda ce hint da bude pun
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
        //ako se nastavlja prethodna igra, vrednost je do tada izracunata i ispisana u trenutnoVremePunjenjaHint
    }
    /// <summary>
    /// Hides every object that GamePlayUcitaj created, plus the scene images. No objects are
    /// destroyed, so LevelAktiviraj can show them again.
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
            // Sorting order goes back to 1 so that an item raised during an animation does not
            // stay in front the next time the level is shown. The hint stars and point labels
            // below are reset in the same way.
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



        // Hides all 3000 star-point objects, including any still in the middle of an animation.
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

        // Hidden here, although LevelAktiviraj does not show it again.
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
    /// Restarts the fade-in timer and the name-display timer for each sought item. Only the first
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE of the 12 slots are cleared.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()
    {
        timeOfAnimationFadeIn = 0;
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            timeZaIspisImenaPredmeta[i] = 0;
        }
        
    }
}
