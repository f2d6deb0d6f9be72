/*
 * Builds and tears down the on-screen objects of one hidden-object level and resets its per-level
 * animation state. InitLevel is the entry point: it resets the hint, found-item animation, points
 * and butterfly state, then GamePlayUcitaj creates every GameObject from its prefab and places it.
 * The fixed-size arrays below are shared with the rest of the partial class and are indexed by
 * item number, name slot or star slot. LevelAktiviraj and LevelDeaktiviraj then show or hide those
 * objects without creating or destroying them. The zoom and fade helpers only reset timers, flags
 * and stored positions for the per-frame animation code.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level17 : MonoBehaviour
{
//  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA

    public UnityEngine.UI.Text[] ispisPredmeta = new UnityEngine.UI.Text[12];
    public UnityEngine.UI.Text[] textUMeniju = new UnityEngine.UI.Text[10];
    /// <summary>
    /// Level number as last set by PostaviBrojLevelaIPreostaloVreme; its initial value of 33 is one
    /// of the numbers that method recognises.
    /// </summary>
    public int brojLevela = 33;
    int activePlayerIndex = -1;
    int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;                                                          // ovo ce se menjati za razlicite levele

    /// <summary>
    /// The per-item arrays that follow have 60 slots and are walked up to UKUPAN_BROJ_PREDMETA, so
    /// the item count must stay at or below 60. Start positions are read when the item and
    /// cheat-circle objects are instantiated.
    /// </summary>
    float[] PREDMET_KOORDINATA_X = new float[60];
    float[] PREDMET_KOORDINATA_Y = new float[60];
    /// <summary>
    /// The enlarged coordinates are overwritten from the current positions when zooming ends, in
    /// PostaviKrajnjuPozicjiuElemenataZumiranja.
    /// </summary>
    float[] PREDMET_UVECAN_KOORDINATA_X = new float[60];
    float[] PREDMET_UVECAN_KOORDINATA_Y = new float[60];
    float[] aktuelnaPozicijaXPredmeta = new float[60];
    float[] aktuelnaPozicijaYPredmeta = new float[60];
    float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
    float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];
    /// <summary>
    /// Per-item flags compared against 1 in LevelAktiviraj: 1 means the item is sought or already
    /// found, and 0 in the found array means not found yet.
    /// </summary>
    int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60];
    int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60];
    /// <summary>
    /// Item names; PostaviSkaliranjeIspisaPredmeta derives width and scale from their length, and
    /// the first sought names are copied into ispisPredmeta.
    /// </summary>
    string[] imenaSvihPredmeta = new string[60];
    float[] sirinaIspisaPredmetaUPixelima = new float[60];
    float[] scaleIspisaPredmeta = new float[60];
    int[] nizIndexaDaLiSeTraziDatiPredmet = new int[60];
    float[] timeZaIspisImenaPredmeta = new float[12];
    /// <summary>
    /// Point value per item. Only 100, 250 and 400 select a distinct points prefab in
    /// GamePlayUcitaj.
    /// </summary>
    int[] brojPoenaPredmeta = new int[60];
    float[] POEN_KOORDINATA_X = new float[60];
    float[] POEN_KOORDINATA_Y = new float[60];
    float[] POEN_UVECAN_KOORDINATA_X = new float[60];
    float[] POEN_UVECAN_KOORDINATA_Y = new float[60];
    float[] aktuelnaPozicijaXPoen = new float[60];
    float[] aktuelnaPozicijaYPoen = new float[60];
    /// <summary>
    /// Point stars use 3000 slots, matching the 3000 prefab copies made in GamePlayUcitaj and the
    /// 3000-step loops in the reset, zoom and hide code.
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
    /// Hint state is sized for the eight hint stars created in GamePlayUcitaj and reset in
    /// InicijalizujPromenljiveZaHint.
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
    float UKUPNO_VREME_ANIMIRANJA_2 = 1f;
    float PROCENAT_UVECANJA_ANIMACIJA_1 = 2f;
    public float vrednostZumiranja = 1f;
    float sizeZvezdice1 = 1f;
    float sizeZvezdice2 = 1f;
    float sizeZvezdice3 = 1f;
    float alphaZvezdice1 = 1f;
    float alphaZvezdice2 = 1f;
    float alphaZvezdice3 = 1f;
    /// <summary>
    /// Level-completed stars: 30 fly from the score display and 70 from the time display. These
    /// sizes bound MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED and
    /// MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED.
    /// </summary>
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
    /// Queue of waiting point displays, one slot per waiting frame up to
    /// MAX_BROJ_FREJMOVA_ZA_CEKANJE.
    /// </summary>
    int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    /// <summary>
    /// Instances created once in GamePlayUcitaj and afterwards only shown, hidden or re-sorted by
    /// the activate and deactivate methods.
    /// </summary>
    GameObject[] predmeti = new GameObject[60];
    GameObject[] zvezdicaZaHint = new GameObject[60];
    GameObject[] krugZaVaranje = new GameObject[60];
    GameObject[] prikazPoena = new GameObject[60];
    GameObject[] prikazZvezdicaPoen = new GameObject[3000];
    GameObject[] zvezdicaScore = new GameObject[30];
    GameObject[] zvezdicaTime = new GameObject[70];

    public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
    {
        //  Postavlja se preostalo vreme za igranje u timed modu za dati level

        brojLevela = brLevela;
        // Only levels 33, 69 and 113 set a time (840, 750 and 660 seconds). Any other number keeps
        // the value already in the field: 900 on a fresh instance, or whatever an earlier call
        // set.
        if (brojLevela == 33)   UKUPNO_VREME_IGRANJA_TIMED_MODE = 840;
        if (brojLevela == 69)   UKUPNO_VREME_IGRANJA_TIMED_MODE = 750;
        if (brojLevela == 113)  UKUPNO_VREME_IGRANJA_TIMED_MODE = 660;
    }

    /// <summary>
    /// Order matters: the reset methods run first because GamePlayUcitaj reads sizeZvezdiceZaHint
    /// for the hint-star scale and scaleLeptir for the butterfly scale when it creates those
    /// objects.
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
        //      ZVEZDA POMOCI       ZVEZDA POMOCI       ZVEZDA POMOCI       ZVEZDA POMOCI       ZVEZDA POMOCI       ZVEZDA POMOCI       ZVEZDA POMOCI       ZVEZDA POMOCI       ZVEZDA POMOCI       ZVEZDA POMOCI

        redniBrojPredmetaNaKojiPokazujeHint = -100;        
        // Starts with the hint fully charged, so LevelAktiviraj shows the hint button right away
        // (charge >= UKUPNO_VREME_PUNJENJA_HINT).
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        for (int i = 0; i < 8; i++) {
            animacija1HintUToku[i] = false ;
            animacija2HintUToku[i] = false ;
            animacija3HintUToku[i] = false ;
        }
        for (int i = 0; i < 8; i++)
        {
            // Alpha falls by 0.08 per star: 1, 0.92, 0.84 and so on, down to 0.44 for star 7.
            // Every star starts at the hint corner (-927, -512).
            float faktor = i * 0.08f;
            trenutnaPozicijaXZvezdiceZaHint[i] = - 927f;
            trenutnaPozicijaYZvezdiceZaHint[i] = - 512f;
            alphaZvezdiceZaHint[i] = 1f - faktor;
        }
        // Per-star sizes. Slots 0, 1 and 3 take their values from other class constants, and
        // GamePlayUcitaj multiplies these sizes by vrednostZumiranja for the initial scale.
        sizeZvezdiceZaHint[0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;        
        sizeZvezdiceZaHint[1] = SCALE_NORMAL_LEPTIR;
        sizeZvezdiceZaHint[2] = 0.5f;
        sizeZvezdiceZaHint[3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;
        sizeZvezdiceZaHint[4] = 0.35f;
        sizeZvezdiceZaHint[5] = 0.3f;
        sizeZvezdiceZaHint[6] = 0.3f;
        sizeZvezdiceZaHint[7] = 0.3f;
        for (int i = 0; i < 8; i++) {
            timeOfAnimationHint1[i] = 0;
            timeOfAnimationHint2[i] = 0;
            timeOfAnimationHint3[i] = 0;
        }
        timeOfAnimationHintTotal = 0f;
        // The hint picture is switched back on here even though LevelDeaktiviraj hides it.
        slikaZaHint.SetActive(true);
    }

    public void InicijalizujPromenljiveZaAnimaciju()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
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
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA;  i++)
        {
            animacijaUTokuPoeni[i] = false;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationPoeni[i] = 0f;
            // This resets the single score animation timer and sits inside the per-item loop, so
            // it is set to 0 once for each item.
            timeOfAnimationScore = 0f;
        }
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
        // Random.Range with int arguments returns 0 to 99, so the butterfly first appears after 20
        // to 21.98 seconds (for example 20 + 0.02 * 50 = 21).
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + 0.02f * UnityEngine.Random.Range(0,100);
        zanimacijaUTokuLeptir = false;
        // -100 marks that no butterfly animation has been picked yet; the hint target above uses
        // the same marker.
        redniBrojZanimacijeLeptir = -100;
        // The butterfly starts at x = 1300, and its scale is reset to normal for each new level.
        pocetnaPozicijaXZanimacijeLeptir = 1300f;
        pocetnaPozicijaYZanimacijeLeptir = 0f;
        timeOfAnimationZanimacijeLeptir = 0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR;

    }

    public void GamePlayUcitaj()
    {
	    // Both steps must run before the item loops below: those loops read the start coordinates,
	    // names and scales from the arrays these steps leave behind.
	    PreuzmiPocetnePozicijePredmeta();							                            //  Preuzmi pocetne pozicije
        PostaviSkaliranjeIspisaPredmeta();									                    //  Postavi skaliranje ispisa predmeta
	    // Every object below is created once per call. Calling GamePlayUcitaj again instantiates a
	    // second set and overwrites these fields with the new references.
	    pozadina = Instantiate(mustraPozadina, new Vector3(0, 0, 0), Quaternion.identity);
	    podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927f, -512f, 0), Quaternion.identity);
	    hintHint = Instantiate(mustraHint[0], new Vector3(-927f, -512f, 0), Quaternion.identity);
	    podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0f, -480f, 0), Quaternion.identity);
	    zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0), Quaternion.identity);
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928f, -544f, 0), Quaternion.identity);
        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0), Quaternion.identity);
        // Score and time texts sit just below their panels, which are placed at y = 544.
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0);
        time = Instantiate(mustraTime, new Vector3(697f, 544f, 0), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587f, 491f, 0);


// ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA  ISPIS PREDMETA
        

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
		    // Each item uses its own prefab, mustraPredmeti[i], at its start position. A cheat
		    // circle is placed at the same point so that it can outline the item later.
		    predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
            // Only the x scale changes, so long names are squeezed horizontally while their height
            // stays the same.
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
        }
        // The score text starts empty and the time text shows just its label.
        textScore.text = string.Empty;
        textTime.text = "Time:";


// ZVEZDICA ZA POMOC  ZVEZDICA ZA POMOC  ZVEZDICA ZA POMOC  ZVEZDICA ZA POMOC  ZVEZDICA ZA POMOC  ZVEZDICA ZA POMOC  ZVEZDICA ZA POMOC  ZVEZDICA ZA POMOC  ZVEZDICA ZA POMOC  ZVEZDICA ZA POMOC  ZVEZDICA ZA POMOC  ZVEZDICA ZA POMOC  ZVEZDICA ZA POMOC
        slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 00);
        for (int i = 0; i < 8; i++)
        {
    	    zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927, -512, 0), Quaternion.identity);
            // Hint stars are scaled by zoom times their per-star size from
            // InicijalizujPromenljiveZaHint, on both x and y.
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);		
        }
// PRIKAZ POENA  PRIKAZ POENA  PRIKAZ POENA  PRIKAZ POENA  PRIKAZ POENA  PRIKAZ POENA  PRIKAZ POENA  PRIKAZ POENA  PRIKAZ POENA  PRIKAZ POENA  PRIKAZ POENA  PRIKAZ POENA  PRIKAZ POENA  PRIKAZ POENA  PRIKAZ POENA
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )                    
        {
        int a = 0;
        // The points prefab is picked by value: 100 uses prefab 0, 250 uses prefab 1, 400 uses
        // prefab 2, and any other value falls back to 0.
        if (brojPoenaPredmeta[i] == 100) a = 0;
        if (brojPoenaPredmeta[i] == 250) a = 1;
        if (brojPoenaPredmeta[i] == 400) a = 2;
		prikazPoena[i] = Instantiate(mustraPrikazPoena[a], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0), Quaternion.identity);
        }
// PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA PRIKAZ ZVEZDICA 
        for (int i = 0; i < 3000; i++)                    
        {
		    // All 3000 point stars are created up front at z = 1 and reused; the hide loop in
		    // LevelDeaktiviraj covers the same 3000.
		    prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
        }

// ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR ZANIMACIJA LEPTIR 
        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0, 0, 0), Quaternion.identity);
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0), Quaternion.identity);
        // Both butterfly variants share scaleLeptir, which
        // InicijalizujPromenljiveZaZanimacijuLeptir sets before this runs.
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);

// ELEMENTI RAZLICITIH EKRANA ELEMENTI RAZLICITIH EKRANA ELEMENTI RAZLICITIH EKRANA ELEMENTI RAZLICITIH EKRANA ELEMENTI RAZLICITIH EKRANA ELEMENTI RAZLICITIH EKRANA ELEMENTI RAZLICITIH EKRANA ELEMENTI RAZLICITIH EKRANA ELEMENTI RAZLICITIH EKRANA ELEMENTI RAZLICITIH EKRANA ELEMENTI RAZLICITIH EKRANA ELEMENTI RAZLICITIH EKRANA 
// LEAVE CURRENT LEVEL         
        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        // The confirmation buttons, like the other menu buttons, use the first frame of their
        // prefab arrays.
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0), Quaternion.identity);
// TIMES UP
        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0, -190f, 0), Quaternion.identity);
// LEVEL FINISHED        
        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0, -190f, 0), Quaternion.identity);
// WATCH OUT      
        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687, 50, 0), Quaternion.identity);
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
        // Rotating the arrow by 180 degrees makes it point the opposite way from its prefab.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180);		
// RELAXED MODE       
        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597, 50, 0), Quaternion.identity);
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);

        // A stored mode of 0 turns the toggle off, and any other value turns it on.
        if (currentPlayerTimedRelaxedMode == 0) levelTimedRelaxedModeToggle.isOn = false; else levelTimedRelaxedModeToggle.isOn = true;         //   1 je da je relaxed mode za current player.

// LEVEL COMPLETED ELEMENTS       
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0), Quaternion.identity);
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0), Quaternion.identity);
        // The side stars and their ghost copies lean outward by +20 and -20 degrees; the middle
        // star is not rotated.
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0, 0, -20);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
		    // Score stars start at the score panel position and time stars at the time panel (697,
		    // 544), which is where their flight begins.
		    zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
		    zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697, 544, 0), Quaternion.identity);
        }
        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115, 0);
// OSTALO          
        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);
    }

    /// <summary>
    /// Each name's width is its character count times PROSECNA_SIRINA_SLOVA. Names wider than
    /// 411.1111 are capped at SIRINA_ZA_ISPIS_IMENA_PREDMETA and squeezed by 333 / width. For
    /// example, if the width comes out to 500, the scale is 333 / 500 = 0.666.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float width = 0.0f;

            string ispis = imenaSvihPredmeta[i];
           
            // Every character counts the same, so an empty name gets width 0 and the standard
            // scale.
            foreach (char c in ispis)
            {
                width = width + PROSECNA_SIRINA_SLOVA;
            }
            // Names wider than the cutoff are scaled down to fit, while shorter names keep their
            // measured width and standard scale.
            if (width > 411.1111f){
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[i] = 333f / width;
            }
            else{      
                sirinaIspisaPredmetaUPixelima[i] = width;
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
            
        }



    }

    /// <summary>
    /// Starts a zoom-in by resetting its timer and raising zumiranjeUkljuceno; the per-frame code
    /// moves the objects.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0;
        zumiranjeUkljuceno = true;
    }

    /// <summary>
    /// Ends a zoom by storing the current positions of items, points and point stars as their
    /// enlarged positions. The background's current center moves to the enlarged center, the
    /// current center resets to (0, 0), and zooming is switched off.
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
        for (int i = 0; i < 3000; i++)
        {
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
        }
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
        pozadinaCentarXOsa = 0; pozadinaCentarYOsa = 0;
        zumiranjeUkljuceno = false;
    }

    /// <summary>
    /// Shows the level's fixed UI. Items already found stay hidden, and a cheat circle appears only
    /// when cheatOn is true and the item is both sought and not yet found. Hint stars always start
    /// hidden, and the watch-out flag is cleared.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn)
    {
        // Text positions are set again here because they match the values GamePlayUcitaj used.
        textScore.transform.localPosition = new Vector3(-887, 491, 0);
        textTime.transform.localPosition = new Vector3(587, 491, 0);
        bool cheat;	    
        cheat = cheatOn;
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
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1) predmeti[i].SetActive(false); else predmeti[i].SetActive(true);
            if ( cheat && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)) krugZaVaranje[i].SetActive(true); else krugZaVaranje[i].SetActive(false);  
        }
        // The hint button appears only once the charge time has reached the full charge, 90
        // seconds by default.
        if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) hintHint.SetActive(true); else hintHint.SetActive(false);
        slikaZaIspisPredmeta.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);
        for (int i = 0; i < 8; i++)
        {

            zvezdicaZaHint[i].SetActive(false);
        }
        watchOutJeAktiviran = false;
    }

    /// <summary>
    /// A new game refills the hint charge to full, while a continued game keeps its current charge.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        if (nastavljaSePrethodnaIgra == false)
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
    }

    /// <summary>
    /// Hides every object GamePlayUcitaj created without destroying it, so LevelAktiviraj can show
    /// them again. Items, hint stars and point displays also get sortingOrder 1 back, which
    /// requires each of them to have a Renderer.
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
        for (int i = 0; i < 3000; i++)                    
        {
            prikazZvezdicaPoen[i].SetActive(false);
        }        
        // The butterfly, menu screens, completion stars and empty-click marker are hidden too,
        // since LevelAktiviraj does not turn them on.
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
    /// Restarts the fade-in and the timers for the sought-item names, so the timers start again
    /// from 0. Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE slots of the 12 are reset.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()
    {
        timeOfAnimationFadeIn = 0f;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++ )
        {
            timeZaIspisImenaPredmeta[i] = 0f;
        }
    }  
}
