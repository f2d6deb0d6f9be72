/*
 * Sets up one hidden-object level: per-level time and star thresholds, resetting hint, animation,
 * points and butterfly state, then instantiating every scene object from its template and setting
 * what is visible. Parallel fixed-size arrays are indexed by item number (up to 60), item label
 * (up to 12), point star (3000), hint star (8) and level-completed stars (30 and 70). InitLevel
 * resets state first and then calls GamePlayUcitaj. GamePlayUcitaj first fills item positions and
 * label scales and only then instantiates objects at those coordinates. LevelAktiviraj later shows
 * or hides objects from the current player's found and sought flags, and the two zoom methods
 * start and finish a zoom.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level03 : MonoBehaviour
{
    /// <summary>
    /// Label slots for the items being sought; UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE must not exceed
    /// 12, or the label loop in GamePlayUcitaj goes out of range.
    /// </summary>
    public Text[] ispisPredmeta = new Text[12];
    public Text[] textUMeniju = new Text[10];

    public int brojLevela = 5;
    int activePlayerIndex = -1;
    /// <summary>
    /// Starts at 900 (15 * 60), the value level 5 also gets; PostaviBrojLevelaIPreostaloVreme
    /// changes it only for levels 47 and 93.
    /// </summary>
    int UKUPNO_VREME_IGRANJA_TIMED_MODE = 15 * 60;

    /// <summary>
    /// Every per-item array has 60 slots, and the loops run to UKUPAN_BROJ_PREDMETA, so that count
    /// must stay at 60 or below.
    /// </summary>
    float[] PREDMET_KOORDINATA_X = new float[60];
    float[] PREDMET_KOORDINATA_Y = new float[60];
    float[] PREDMET_UVECAN_KOORDINATA_X = new float[60];
    float[] PREDMET_UVECAN_KOORDINATA_Y = new float[60];
    float[] aktuelnaPozicijaXPredmeta = new float[60];
    float[] aktuelnaPozicijaYPredmeta = new float[60];
    float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
    float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];


    /// <summary>
    /// Per-item flags compared with 1 and 0 in LevelAktiviraj: the first marks an item the player
    /// must find, the second an item already found.
    /// </summary>
    int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60];
    int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60];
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
    /// One slot per small point star; GamePlayUcitaj instantiates all 3000 up front and the zoom
    /// snapshot copies all 3000 positions.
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

    bool[] animacija1HintUToku = new bool[8];
    bool[] animacija2HintUToku = new bool[8];
    bool[] animacija3HintUToku = new bool[8];

    /// <summary>
    /// Hint charge is full at this value; InicijalizujPromenljiveZaHint starts the charge full, and
    /// LevelAktiviraj shows the hint button only once the charge reaches it.
    /// </summary>
    public float UKUPNO_VREME_PUNJENJA_HINT = 90;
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
    float PROCENAT_UVECANJA_ANIMACIJA_1 = 2f;

    public float vrednostZumiranja = 1f;

    /// <summary>
    /// Score thresholds for one, two and three stars; only the two- and three-star values are
    /// changed per level.
    /// </summary>
    int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    int BROJ_POENA_DVE_ZVEZDICE = 8000;
    int BROJ_POENA_TRI_ZVEZDICE = 13000;

    float sizeZvezdice1 = 1;
    float sizeZvezdice2 = 1;
    float sizeZvezdice3 = 1;
    float alphaZvezdice1 = 1;
    float alphaZvezdice2 = 1;
    float alphaZvezdice3 = 1;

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

    /// <summary>
    /// MAX_BROJ_FREJMOVA_ZA_CEKANJE is used in a field initializer, so it has to be a const or
    /// static member.
    /// </summary>
    int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

    #region deklaracije-varijabli-pomocnih-za-grafiku

    GameObject[] predmeti = new GameObject[60];
    GameObject[] zvezdicaZaHint = new GameObject[60];
    GameObject[] krugZaVaranje = new GameObject[60];
    
    GameObject[] prikazPoena = new GameObject[60];
    GameObject[] prikazZvezdicaPoen = new GameObject[3000];

    GameObject[] zvezdicaScore = new GameObject[30];
    GameObject[] zvezdicaTime = new GameObject[70];

    #endregion

	public Level03()
	{

	}

    /// <summary>
    /// Sets the time limit and star thresholds for levels 5, 47 and 93; any other level number
    /// keeps whatever values the fields already hold. For example, level 47 gives 13 * 60 = 780 and
    /// thresholds of 9000 and 14000.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
    {
        brojLevela = brLevela;

        if (brojLevela == 5)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 15 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 8000;
            BROJ_POENA_TRI_ZVEZDICE = 13000;
        }

        if (brojLevela == 47)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 13 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 9000;
            BROJ_POENA_TRI_ZVEZDICE = 14000;
        }

        if (brojLevela == 93)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 12 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 8000;
            BROJ_POENA_TRI_ZVEZDICE = 13000;
        }
    }

    /// <summary>
    /// Resets hint, animation, points and butterfly state before GamePlayUcitaj builds the objects,
    /// so the hint star scales are ready when it instantiates the stars.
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
    /// Resets the hint: no target item, charge full, every hint star animation off and its timers
    /// at zero. slikaZaHint is activated here but never instantiated in this class, so it must
    /// already exist before InitLevel runs.
    /// </summary>
    public void InicijalizujPromenljiveZaHint()
    {
        // -100 is outside any valid item index, so no item is marked as the hint target.
        redniBrojPredmetaNaKojiPokazujeHint = -100;
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

        for (int i = 0; i < 8; i++) 
        {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }

        for (int i = 0; i < 8; i++) 
        {
            // Transparency falls with the index: star 0 has alpha 1 and star 7 has 1 - 7 * 0.08 =
            // 0.44. This gives a fading trail.
            // All hint stars start on the hint button position, the same point used for
            // podlogaZaHint and slikaZaHint.
            trenutnaPozicijaXZvezdiceZaHint[i] = -927;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512;
            alphaZvezdiceZaHint[i] = 1 - i * 0.08f;
        }            

        // Per-star scales for the hint trail; GamePlayUcitaj multiplies each one by
        // vrednostZumiranja when it sizes the star objects.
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

    /// <summary>
    /// Clears only the first UKUPAN_BROJ_PREDMETA entries of the two item animation flags and
    /// timers; slots past that count are left as they are.
    /// </summary>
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
    /// Turns off the score, point and point-star animations and sets their timers to zero,
    /// including all 3000 point-star timers.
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

        for (int i = 0; i < 3000; i++) 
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
    /// Resets the butterfly animation and picks a random delay before it next appears. Random.Range
    /// with ints excludes the upper bound, so it returns 0 to 99 and the delay falls between 20.00
    /// and 21.98.
    /// </summary>
    public void InicijalizujPromenljiveZaZanimacijuLeptir()
    {
        zanimacijaUTokuLeptir = false;
        protekloVremeOdPrethodneZanimacijeLeptir = 0;
        protekloVremeNakonPromeneSmeraLeptira = 0;
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + 
        0.02f * Random.Range(0, 100);

        zanimacijaUTokuLeptir = false;
        // -100 is outside any valid index, so no butterfly animation counts as selected.
        redniBrojZanimacijeLeptir = -100;
        pocetnaPozicijaXZanimacijeLeptir = 1300f;
        pocetnaPozicijaYZanimacijeLeptir = 0f; 
        timeOfAnimationZanimacijeLeptir = 0;

        scaleLeptir = SCALE_NORMAL_LEPTIR;
    }

    /// <summary>
    /// Builds the level scene. Item positions and label scales are filled first, because the item,
    /// cheat-circle and label objects below are placed and scaled from those arrays. Several
    /// positions are repeated on purpose: the hint background, hint button, hint stars and
    /// slikaZaHint all sit on (-927, -512), and the score and time icons match where their
    /// level-completed stars start.
    /// </summary>
    public void GamePlayUcitaj()
    {
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

        pozadina = Instantiate(mustraPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927, -512, 0), Quaternion.identity);
        hintHint = Instantiate(mustraHint[0], new Vector3(-927, -512, 0), Quaternion.identity);

        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0, -480, 0), Quaternion.identity);
        
        zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928, -480, 0), Quaternion.identity);
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928, -544, 0), Quaternion.identity);

        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        textScore.transform.localPosition = new Vector3(-887, 491, 0);
        time = Instantiate(mustraTime, new Vector3(697, 544, 0), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587, 491, 0);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
        {
            // mustraPredmeti must hold a template for every item index, since each item is
            // instantiated from the template with the same index.
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
        {
            // Each cheat circle starts on the same point as its item; LevelAktiviraj decides
            // whether it is shown.
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);  
        }   

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
        {
            // Labels take the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE names in array order. Only
            // the X scale changes, so a long name is squeezed horizontally and keeps its height.
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
        } 

        textScore.text = string.Empty;
        textTime.text = "Time:";

        slikaZaHint.transform.localPosition = new Vector3(-927, -512, 0);
        for (int i = 0; i < 8; i++) 
        {
            zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927, -512, 0), Quaternion.identity);  
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
        {
            var indexMustraPrikazPoena = 0;
            // Picks the points popup template from the item's value: 100 gives template 0, 250
            // gives 1 and 400 gives 2. Any other value keeps the default of 0, so a 500-point item
            // would show the 100 popup.
            if (brojPoenaPredmeta[i] == 100)
            {
                indexMustraPrikazPoena = 0;
            }
            if (brojPoenaPredmeta[i] == 250)
            {
                indexMustraPrikazPoena = 1;
            }
            if (brojPoenaPredmeta[i] == 400)
            {
                indexMustraPrikazPoena = 2;
            }
            prikazPoena[i] = Instantiate(mustraPrikazPoena[indexMustraPrikazPoena], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0), Quaternion.identity);
        }

        for (int i = 0; i < 3000; i++) 
        {
            // All point stars are created in advance at z = 1 and then reused, rather than created
            // while the level is played.
            prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
        }

        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0, 0, 0), Quaternion.identity);
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0), Quaternion.identity);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160, 0), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160, 0), Quaternion.identity);

        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0, -190, 0), Quaternion.identity);

        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0, -190, 0), Quaternion.identity);

        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687, 50, 0), Quaternion.identity);
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
        // The watch-out arrow is turned 180 degrees around Z from the template's orientation.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180);

        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597, 50, 0), Quaternion.identity);
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);

        // A stored mode of 0 turns the toggle off and any other value turns it on.
        if(currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }


        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        // Star 2 of the level-completed display starts at the origin with no tilt, while stars 1
        // and 3, and their ghost copies, are tilted +20 and -20 degrees.
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);

        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);

        zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20);

        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, -20);

        // The level-completed star counts must stay at or below 30 and 70, the sizes of
        // zvezdicaScore and zvezdicaTime.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) 
        {
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);  
        }    
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) 
        {
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697, 544, 0), Quaternion.identity); 
        }

        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115, 0);  

        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);   
    }

    /// <summary>
    /// Estimates each name's width as its character count times PROSECNA_SIRINA_SLOVA. If the
    /// estimate exceeds 411.1111, the label width is capped and the scale becomes 333 / width, so a
    /// 500-wide estimate gives 0.666; at the threshold itself the scale would be about 0.81.
    /// Otherwise the estimated width is kept with the standard scale. Each of the first
    /// UKUPAN_BROJ_PREDMETA names must be non-null, because foreach over a null string throws.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta()
    {
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float sirinaIspisa = 0;
            string inputString = imenaSvihPredmeta[i];
            foreach (char c in inputString)
            {
                sirinaIspisa += PROSECNA_SIRINA_SLOVA;
            }
            if(sirinaIspisa > 411.1111f)
            {
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[i] = 333f/sirinaIspisa; 
            }
            else
            {
                sirinaIspisaPredmetaUPixelima[i] = sirinaIspisa;
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }

    /// <summary>
    /// Starts a zoom by restarting its timer and setting the flag that marks a zoom as running.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0;
        zumiranjeUkljuceno = true;
    }

    /// <summary>
    /// Ends a zoom. The current positions of items, points and all 3000 point stars become the
    /// zoomed coordinates. The background centre is copied into its zoomed fields before being
    /// reset to 0, and reversing those two steps would store 0 instead.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0;
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }
        for(int i = 0; i < 3000; i++ )
        {
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
        }            

        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

        pozadinaCentarXOsa = 0;
        pozadinaCentarYOsa = 0;

        zumiranjeUkljuceno = false;

    }

    /// <summary>
    /// Shows the level HUD and matches item visibility to the current player's progress. An item
    /// flagged as found (1) is hidden and any other value shows it. A cheat circle appears only
    /// when cheats are on and its item is sought (1) but not yet found (0). The hint button shows
    /// only with a full charge, and the hint stars start hidden.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn)
    {
        // Puts the score and time text back in the same places GamePlayUcitaj uses.
        textScore.transform.localPosition = new Vector3(-887, 491, 0);
        textTime.transform.localPosition = new Vector3(587, 491, 0);
        bool cheatActivated = cheatOn;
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
            if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
            {
                predmeti[i].SetActive(false);
            }
            else
            {
                predmeti[i].SetActive(true);
            }
            if((cheatActivated && currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].SetActive(true);
            }
            else
            {
                krugZaVaranje[i].SetActive(false);
            }
        }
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
        for (int i = 0; i < 8; i++) 
        {
            zvezdicaZaHint[i].SetActive(false);
        }

        // Clears the watch-out flag each time the level is activated.
        watchOutJeAktiviran = false;

    }

    /// <summary>
    /// A new game refills the hint charge to its full value, while a continued game keeps the
    /// charge it already had.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        if(!nastavljaSePrethodnaIgra)
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }        
    }


}
