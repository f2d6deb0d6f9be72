/*
 * Declares the tuning constants and per-instance state of a Unity MonoBehaviour. This covers fixed
 * screen coordinates for backgrounds, buttons, menus and text, animation durations, score
 * thresholds, per-second rates, and timers. It also holds Inspector-assigned prefab references
 * beside private slots for the objects made from them. Public instance fields are serialized by
 * Unity, so their values come from the scene or prefab and are lost if a field is renamed. Most
 * coordinates lie within x -927..928 and y -544..544. Several constant pairs repeat each other, so
 * moving one element means editing every matching pair.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level21 : MonoBehaviour
{
    /// <summary>
    /// Static, so a single value is shared by every instance and outlives scene loads within one
    /// run; Unity does not serialize static fields, so the Inspector cannot set it.
    /// </summary>
    public static string docpath;
    public GameObject slikaZaIspisPredmeta;    
    public GameObject slikaZaOstaleTextoveULevelu;    //tekst za broj poena i preostalog vremena
    public Text textScore;
    public Text textTime;
    public GameObject slikaZaTextLevelCompleted;    
    public Text textLevelCompleted;
    public GameObject slikaZaMenijeULevelu;
    public Image[] images;
    
    /// <summary>
    /// Private and not serialized, so it stays null until code assigns an array.
    /// </summary>
    private RaycastHit2D[] hits;

    /// <summary>
    /// Independent of UKUPAN_BROJ_NIVOA; changing the level count leaves this byte size at 4000.
    /// </summary>
    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

    /// <summary>
    /// Half of 1152 is 576. The highest y used here (544, score and time) sits 32 below +576, and
    /// the lowest (-544, the main-menu button) sits 32 above -576, so the layout is vertically
    /// symmetric within that height.
    /// </summary>
    private const int VISINA_KAMERE = 1152;

    private bool cheat;

    /* Osobine ove skene */
    private const int UKUPAN_BROJ_NIVOA = 120;    
    /// <summary>
    /// With UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE at 12, the sought items are one fifth of these 60.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA = 60;    
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;    

    /* Pozicije na ekranu */
    private const int POZADINA_KOORDINATA_X = 0;
    private const int POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// Identical to HINT_KOORDINATA_X/Y, so the hint and its background share the point (-927,
    /// -512); change both pairs together.
    /// </summary>
    private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    /// <summary>
    /// Same y as the zoom-in button (-480).
    /// </summary>
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
    private const int HINT_KOORDINATA_X = -927;
    private const int HINT_KOORDINATA_Y = -512;
    /// <summary>
    /// The main-menu and zoom-in buttons share x = 928 and sit 64 apart vertically (-544 and -480).
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
    private const int ZOOM_IN_KOORDINATA_X = 928;
    private const int ZOOM_IN_KOORDINATA_Y = -480;
    /// <summary>
    /// Score and time mirror each other at x = -697 and +697 on the same y = 544. These pairs equal
    /// the star start points POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE/TIME further down.
    /// </summary>
    private const int SCORE_KOORDINATA_X = -697;
    private const int SCORE_KOORDINATA_Y = 544;
    private const int TIME_KOORDINATA_X = 697;
    private const int TIME_KOORDINATA_Y = 544;

    private float pozadinaCentarXOsa = 0;
    private float pozadinaCentarYOsa = 0;
    private int currentPlayerBrojPoena;
    /// <summary>
    /// Public, so an Inspector value replaces the 0 default on load. Its float companion below is
    /// private and not serialized, so the two can differ until code syncs them.
    /// </summary>
    public int currentPlayerPreostaloVreme;
    private float currentPlayerFloatPreostaloVreme;
    public int currentPlayerTimedRelaxedMode;
    private int currentPlayerOsvojenBrojZvezdica;

    private int brojZvezdica = 0;

    /* Konstante za ispis imena predmeta ispod pozadine za hint */
    private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;
    private const float PROSECNA_SIRINA_SLOVA = 18;
    private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;    
    /// <summary>
    /// Same 0.25 as TOTAL_TIME_OF_ANIMATION and the four menu animation durations below.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
    private float timeOfAnimationFadeIn = 0;

    /* Osobine teksta za score i time */
    private const int SCORE_VELICINA_FONTA = 40;
    private const int TIME_VELICINA_FONTA = 40;
    /// <summary>
    /// Score and time share font size 40 and y offset 53 but differ in x offset, 190 versus 110.
    /// </summary>
    private const int SCORE_TEXT_POMERAJ_X = 190;
    private const int SCORE_TEXT_POMERAJ_Y = 53;
    private const int TIME_TEXT_POMERAJ_X = 110;
    private const int TIME_TEXT_POMERAJ_Y = 53;

    /* Konstante za animiranje score-a */
    private const float BRZINA_POMERANJA_POENA = 1200;
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;    
    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;    
    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
    /// <summary>
    /// Scales span 0.3 to 0.6, so the largest is twice the smallest.
    /// </summary>
    private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

    /// <summary>
    /// These three public flags are serialized, so a value saved in the scene overrides the false
    /// default.
    /// </summary>
    public bool animiranjePoena;
    public bool animiranjeScore;
    public bool animiranjeZvezdicaPoen;
            
    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2;
    /// <summary>
    /// The minimum pause of 0.01 is one tenth of the 0.1 step
    /// DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN.
    /// </summary>
    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;
    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10;
                        
    private float timeOfAnimationScore = 0;

    /* Konstante za animiranje predmeta koji se pokazuje za hint */
    public GameObject slikaZaHint;
    public Button buttonZaHint;    
    /* color block sa odgovarajucim bojama za aktivan i neaktivan buton */
    public ColorBlock theColor;    
    public GameObject[] mustraHint;     
    private GameObject hintHint;       

    /// <summary>
    /// Eight delays of 0.12 add up to 0.96, which is under the 2 of UKUPNO_VREME_ANIMACIJE_HINT1.
    /// </summary>
    private const int BROJ_ZVEZDICA_ZA_HINT = 8;
    private const float KASNJENJE_ZVEZDICE = 0.12f;
    private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50;
        
    public int redniBrojPredmetaNaKojiPokazujeHint;
    public float trenutnoVremePunjenjaHint;
                
    private float pocetnaPozicijaXHint;
    private float pocetnaPozicijaYHint;
    private float krajnjaPozicijaXHint;
    private float krajnjaPozicijaYHint;                
    private float timeOfAnimationHintTotal = 0;
    public bool hintUToku;
    /// <summary>
    /// The three hint durations grow as 2, 5 and 7.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2;
    private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5;
    /// <summary>
    /// Dividing the 5 of HINT2 by 0.38 gives about 13.2.
    /// </summary>
    private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
    private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7;

    /* Konstante za animiranje leptira */
    private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15;
    private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80f; //u px
    /// <summary>
    /// The direction-change interval spans only 0.2 to 0.3.
    /// </summary>
    private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
    private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20;
    private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;
    /// <summary>
    /// The two paths mirror each other, one from +1300 to -1300 and the blue one from -1300 to
    /// +1300, both at y = 0. That gives a 2600-unit run, and 2600 / 15 is about 173 per unit of
    /// time. ±1300 lies outside the ±928 range of the other elements.
    /// </summary>
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300;
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300;
                
    private bool zanimacijaUTokuLeptir = false;
    private float protekloVremeOdPrethodneZanimacijeLeptir = 0;
    private float vremeNakonKogaSePojavljujeZanimacijaLeptir;
    private float protekloVremeNakonPromeneSmeraLeptira = 0;
    private int redniBrojZanimacijeLeptir;
    private float pocetnaPozicijaXZanimacijeLeptir;
    private float pocetnaPozicijaYZanimacijeLeptir;
    private float krajnjaPozicijaXZanimacijeLeptir;
    private float krajnjaPozicijaYZanimacijeLeptir;
    private float trenutnaPozicijaXZanimacijeLeptir;
    private float trenutnaPozicijaYZanimacijeLeptir;
    private float timeOfAnimationZanimacijeLeptir = 0;
    /// <summary>
    /// scaleLeptir has no initializer, so it starts at 0, not at this 0.7.
    /// </summary>
    private const float SCALE_NORMAL_LEPTIR = 0.7f;
    private float scaleLeptir;
    public bool animiranjeNadjenogPredmeta;
            
    /* Konstante za ispis mustre za zoomIn */
    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
    
    /* Konstante za MouseScrollWheeleUp */
    private const float MIN_ZUMIRANJE = 1;
    private const float MAX_ZUMIRANJE = 2;

    /* Konstante za MouseScrollWheelDown */
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150;
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150;
    private const float MAX_POMERAJ_JURENJA_HINTA = 20;
    
    private float timeOfAnimationZoomIn = 0;

    public bool zumiranjeUkljuceno;

    private float pozadinaCentarXOsaUvecan;
    private float pozadinaCentarYOsaUvecan;

    private float mousePosX;
    private float mousePosY;
    private float oldMousePosX;
    private float oldMousePosY;
    private float deltaMousePosX;
    private float deltaMousePosY;
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

    /* Konstante za Leave Current Level meni */
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135;
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    /// <summary>
    /// Like the other timeOfAnimation fields without an initializer, it starts at 0.
    /// </summary>
    private float timeOfAnimationLeaveCurrentLevel;

    /* Konstante za Times Up! */
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0;
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60;
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80;
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
    private float timeOfAnimationTimesUp;

    /* Konstante za Level Completed! */
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// The Continue button shares y = -190 with Try Again, and the title shares y = 200 with the
    /// Times Up title.
    /// </summary>
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;
    /// <summary>
    /// The first row's y of 115 matches TEXT_LEVEL_COMPLETED_KOORDINATA_Y, with x at -160 and +130.
    /// </summary>
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;    
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
    private float timeOfAnimationLevelFinished;
        
    /* Konstante za Watch Out! */
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;
    private const float WATCH_OUT_OK_KOORDINATA_X = 687;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140;
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
    /// <summary>
    /// A speed of 10 and an amplitude of 20 are the arrow's only motion constants.
    /// </summary>
    private const float WATCH_OUT_BRZINA_STRELICE = 10;
    private const float AMPLITUDA_STRELICE = 20;
    private const float WATCH_OUT_NASLOV_KOORDINATA_X = 687;
    private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160;    
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100;    
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40;    
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20;    
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
    private float trenutnaPozicijaXWatchOutStrelica;
    private float trenutnaPozicijaYWatchOutStrelica;
    private float timeOfAnimationStrelica;
    private float timeOfAnimationWatchOut;
    public bool watchOutJeAktiviran;
    
    /* Konstante za Relaxed mode */
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;
    private const float RELAXED_MODE_OK_KOORDINATA_X = 597;
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -210;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 200;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = 140;
    private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597;
    private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200;    
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140;    
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60;    
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0f;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;    
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f; 
    private float timeOfAnimationRelaxedMode;
    /// <summary>
    /// Public Inspector references, so they are null unless wired in the scene or prefab.
    /// </summary>
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    /* Konstante za zvezdica1, zvezdica2 i zvezdica3 */
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;
    private const float ROTACIJA_ZVEZDICA1 = 20;
    private const float ROTACIJA_ZVEZDICA3 = -20;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;
    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;

    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
        
    /// <summary>
    /// The thresholds rise as 1000, 8000 and 13000. For example, 9500 is at or above the first two
    /// and below the third.
    /// </summary>
    private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
    private const int BROJ_POENA_TRI_ZVEZDICE = 13000;    

    /// <summary>
    /// At 15 per second, 60 seconds give 900.
    /// </summary>
    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;

    /// <summary>
    /// 4000 over 400 is a ratio of 10 to 1.
    /// </summary>
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    /// <summary>
    /// A scale of 1.1 is 10% larger than normal, and the alpha floor of 0.5 equals
    /// MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME.
    /// </summary>
    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
        
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
       
    /// <summary>
    /// Each of the three stars has its own placed flag, in-progress flag and timer, all starting
    /// false or 0.
    /// </summary>
    private bool postavljenaZvezdica1 = false;
    private bool postavljenaZvezdica2 = false;
    private bool postavljenaZvezdica3 = false;
    private bool animiranjeZvezdice1UToku = false;
    private bool animiranjeZvezdice2UToku = false;
    private bool animiranjeZvezdice3UToku = false;
        
    private float timeOfAnimationZvezdica1;
    private float timeOfAnimationZvezdica2;
    private float timeOfAnimationZvezdica3;

    private int brojPoenaIgracaLevelCompleted = 0;
    private int ukupanPrebaceniBrojPoena = 0;
    private int brojPoenaKojiSePrikazujuUScore = 0;
    private int vremeKojeSePrikazujeUTime = 0;
    private int brojPoenaIgracaIzScore = 0;
    private int brojPoenaIgracaIzTime = 0;
    /// <summary>
    /// Starts at 1, not 0, unlike the counters above it.
    /// </summary>
    private int indexPoslednjeIspusteneZvezdiceScore = 1;
    private int indexPoslednjeIspusteneZvezdiceTime = 1;
    private bool animiranjeUTokuIzScore;
    private bool animiranjeUTokuIzTime;
    private bool cekamoPrikazPoena = false;
    /// <summary>
    /// No initializer, so it starts at 0.
    /// </summary>
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

    /* Konstake za ZvezdicaScore i ZvezdicaTime */
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;
    /// <summary>
    /// A cap of 1000 frames is a count of frames, not a duration, so the real time it covers
    /// depends on frame rate.
    /// </summary>
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
    private int indexZaCekanje;

    /* Konstante za klik u prazno */
    private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    /// <summary>
    /// A starting size and alpha of 0 mean the effect begins invisible.
    /// </summary>
    private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0;
    private const float POCETNA_ALPHA_KLIK_U_PRAZNO=0;
    private float klikUPraznoKoordinataX;
    private float klikUPraznoKoordinataY;
    private float timeOfAnimationKlikUPrazno;
    private bool animacijaUTokuKlikUPrazno;

    /* GameObject mustre */
    public GameObject mustraPozadina;
    public GameObject mustraPodlogaZaHint;
    public GameObject mustraPodlogaZaImenaPredmeta;
    public GameObject[] mustraZoomIn;
    public GameObject[] mustraBackToMainMenu;    
    public GameObject[] mustraPredmeti;
    public GameObject mustraZvezdicaZaHint;
    public GameObject mustraScore;
    public GameObject mustraTime;
    public GameObject mustraKrugZaVaranje;
    public GameObject[] mustraPrikazPoena;
    public GameObject mustraZvezdicaPoen;

    public GameObject mustraZanimacijaLeptir;
    public GameObject mustraZanimacijaLeptirBlue;
    public GameObject mustraLeaveCurrentLevelPozadina;
    public GameObject[] mustraLeaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;
    public GameObject mustraTimesUpPozadina;
    public GameObject[] mustraTimesUpTryAgain;    
    public GameObject mustraLevelFinishedPozadina;
    public GameObject[] mustraLevelFinishedContinue;    
    public GameObject mustraWatchOutPozadina;
    public GameObject[] mustraWatchOutOK;
    public GameObject mustraWatchOutStrelica;    
    public GameObject mustraRelaxedModePozadina;
    public GameObject[] mustraRelaxedModeOK;
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;
    public GameObject mustraZvezdicaScore;
    public GameObject mustraZvezdicaTime;
    public GameObject mustraKlikUPrazno;

    /* GameObject-I */
    private GameObject pozadina;
    private GameObject podlogaZaHint;
    private GameObject podlogaZaImenaPredmeta;
    private GameObject zoomIn;
    private GameObject backToMainMenu;
    private GameObject score;
    private GameObject time;
    private GameObject zanimacijaLeptir;
    private GameObject zanimacijaLeptirBlue;
    private GameObject leaveCurrentLevelPozadina;
    private GameObject leaveCurrentLevelYes;
    private GameObject leaveCurrentLevelNo;
    private GameObject timesUpPozadina;
    private GameObject timesUpTryAgain;
    private GameObject levelFinishedPozadina;
    private GameObject levelFinishedContinue;
    private GameObject watchOutPozadina;
    private GameObject watchOutOK;
    private GameObject watchOutStrelica;
    private GameObject relaxedModePozadina;
    private GameObject relaxedModeOK;
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;
    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;
    private GameObject klikUPrazno;
}
