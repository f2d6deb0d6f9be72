/*
 * Holds the state of a Unity MonoBehaviour for one play screen: UI and prefab references, fixed
 * layout coordinates, animation durations, running timers and flags, and scoring constants. The
 * fields come in clusters tied to one on-screen element: usually a constant X/Y pair, a
 * total-duration constant, a float timer and a bool in-progress flag. A change to one element
 * therefore normally touches only its cluster. Public fields are serialized by Unity and usually
 * get their values from the scene or prefab. Private GameObject fields start null until code
 * assigns them. The class declares only fields and constants here.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Alrivo : MonoBehaviour
{

    //image
    public static string docpath;
    public GameObject slikaZaIspisPredmeta;

    public GameObject slikaZaOstaleTextoveULevelu;

    //text
    public Text textScore;
    /// <summary>
    /// Unity serializes public fields of a MonoBehaviour, so these references usually come from the
    /// scene or prefab rather than from code; if left unassigned they are null at runtime.
    /// </summary>
    public Text textTime;
    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;

    public GameObject slikaZaMenijeULevelu;

    //image
    public Image[] images;  // (0) [kupica]  (1) [trouglic]  (2) [strelica]

    /// <summary>
    /// There is no initializer, so this is null until assigned; indexing it before then throws a
    /// NullReferenceException.
    /// </summary>
    private RaycastHit2D[] hits;


    /// <summary>
    /// These are compile-time constants. Each use is fixed at build time, so changing a value takes
    /// effect only after recompiling and cannot be tuned from the Inspector.
    /// </summary>
    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    private const int VISINA_KAMERE = 1152;
    /// <summary>
    /// Private and not marked [SerializeField], so Unity does not serialize it and every new
    /// instance starts with false.
    /// </summary>
    private bool cheat = false;
    private const int UKUPAN_BROJ_NIVOA = 120;

    private const int UKUPAN_BROJ_PREDMETA = 60;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    //pozicije svih elemenata u levelu
    private const int POZADINA_KOORDINATA_X = 0;
    /// <summary>
    /// The background sits at the origin (0,0); the centre fields below also start at 0,0, so they
    /// agree with it until changed.
    /// </summary>
    private const int POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// The hint base and the hint share the point (-927,-512), so they overlap exactly; moving one
    /// pair without the other separates them.
    /// </summary>
    private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
    private const int HINT_KOORDINATA_X = -927;
    private const int HINT_KOORDINATA_Y = -512;
    /// <summary>
    /// Back-to-menu and zoom share X 928 and differ only in Y (-544 vs -480), so they are stacked
    /// 64 units apart.
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
    private const int ZOOM_IN_KOORDINATA_X = 928;
    private const int ZOOM_IN_KOORDINATA_Y = -480;
    /// <summary>
    /// Score and time mirror each other across the vertical axis (X -697 and 697) at the same Y of
    /// 544.
    /// </summary>
    private const int SCORE_KOORDINATA_X = -697;
    private const int SCORE_KOORDINATA_Y = 544;
    private const int TIME_KOORDINATA_X = 697;
    private const int TIME_KOORDINATA_Y = 544;
    //pozicije svih elemenata u levelu

    private float pozadinaCentarXOsa = 0;
    private float pozadinaCentarYOsa = 0;

    /// <summary>
    /// The remaining time exists both as an int (public) and as a float (private). Nothing in these
    /// declarations links the two, so code that updates one has to keep the other in step.
    /// </summary>
    private int currentPlayerBrojPoena;
    public int currentPlayerPreostaloVreme;
    private float currentPlayerFloatPreostaloVreme;
    public int currentPlayerTimedRelaxedMode;
    private int currentPlayerOsvojenBrojZvezdica;
    private int brojZvezdica;

    /// <summary>
    /// With an average letter width of 18, a width of 370 fits about 370 / 18 ≈ 20.5, so roughly 20
    /// letters.
    /// </summary>
    private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;
    private const float PROSECNA_SIRINA_SLOVA = 18f;
    /// <summary>
    /// A float factor below 1 (0.9), unlike the pixel-sized widths above it.
    /// </summary>
    private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;

    /// <summary>
    /// The fade-in duration (0.25) is declared twice, here and as TOTAL_TIME_OF_ANIMATION. The two
    /// are independent constants, so changing one leaves the other at 0.25.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    /// <summary>
    /// If each of the 12 sought items appears 0.05 s after the previous one, the last starts 11 ×
    /// 0.05 = 0.55 s after the first.
    /// </summary>
    private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;   // efekat fade in
    /// <summary>
    /// Starts equal to its full duration (0.25), not 0, unlike the star and click timers further
    /// down, which start at 0.
    /// </summary>
    private float timeOfAnimationFadeIn = TOTAL_TIME_OF_ANIMATION;

    /// <summary>
    /// Score and time use the same font size, 40.
    /// </summary>
    private const int SCORE_VELICINA_FONTA = 40;
    private const int TIME_VELICINA_FONTA = 40;

    /// <summary>
    /// The score and time offsets share Y 53 but differ in X (190 vs 110).
    /// </summary>
    private const int SCORE_TEXT_POMERAJ_X = 190;
    private const int SCORE_TEXT_POMERAJ_Y = 53;
    private const int TIME_TEXT_POMERAJ_X = 110;
    private const int TIME_TEXT_POMERAJ_Y = 53;

    //zvezdice za poen
    private const float BRZINA_POMERANJA_POENA = 1200f;
    /// <summary>
    /// The score timer below is initialized to this 0.5, so it starts at its end value.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    /// <summary>
    /// This cap (50) is an int, while the scale range below is float. 0.3 to 0.6 means the largest
    /// star can be twice the size of the smallest.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;

    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
    private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

    /// <summary>
    /// All three public flags start false; being serialized, a scene value can override that
    /// default.
    /// </summary>
    public bool animiranjePoena = false;
    public bool animiranjeScore = false;
    public bool animiranjeZvezdicaPoen = false;
    /// <summary>
    /// A 2 s run with 0.1 s between neighbouring stars leaves room for 20 gaps; the 0.01 minimum is
    /// a floor ten times smaller than that spacing.
    /// </summary>
    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;
    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;
    /// <summary>
    /// The X and Y spreads are equal (20), so the offset range is square rather than elongated.
    /// </summary>
    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;   // delta pomeranje zvezdica po x u odnosu na centar zvezdice
    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;  // delta pomeranje zvezdica po y u odnosu na centar zvezdice
    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10;
    //zvezdice za poen

    private float timeOfAnimationScore = UKUPNO_VREME_ANIMIRANJA_SCORE;
    //image
    public GameObject slikaZaHint;
    public Button buttonZaHint;
    /// <summary>
    /// ColorBlock is a struct, so this field holds its own copy. Editing it does not change a
    /// Button's colors until the block is assigned back through the button's colors property.
    /// </summary>
    public ColorBlock theColor;
    public GameObject[] mustraHint;  // 4 tipa hinta  0, 1, 2, 3,   -1 je nevidljiv hint
    /// <summary>
    /// Private and uninitialized, so null until code assigns it.
    /// </summary>
    private GameObject hintHint;

    //koliko ima zvezdica u hintu
    private const int BROJ_ZVEZDICA_ZA_HINT = 8;
    //delay izmedju zvezdice
    private const float KASNJENJE_ZVEZDICE = 0.12f;
    //koliki je ukupan poluprecnik koji ce proci zvezdice, tj. od kog rastojanja ispaljujemo zvezdice za hint
    private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;

    public int redniBrojPredmetaNaKojiPokazujeHint;  // 0, 1, 2 ...  pocinje od 0, a ne od 1     -1 je nevidljiv hint
    //proteklo vreme od kad je poslednji put kliknuto hint dugme
    public float trenutnoVremePunjenjaHint = 0;
    //referentne pozicije hint zvezda
    private const float POCETNO_HORIZONTALNO_KASNJENJE_ZVEZDICA_ZA_HINT = 70.0f;
    /// <summary>
    /// Copies the 70 from the constant as its start value; the field can change later while the
    /// constant stays 70. The other three hint positions start at 0.
    /// </summary>
    private float pocetnaPozicijaXHint = POCETNO_HORIZONTALNO_KASNJENJE_ZVEZDICA_ZA_HINT;
    private float pocetnaPozicijaYHint = 0;
    private float krajnjaPozicijaXHint = 0;
    private float krajnjaPozicijaYHint = 0;
    private float timeOfAnimationHintTotal = 0;
    /// <summary>
    /// Together with the hint timer above, this flag starts false/0, so the first frame sees no
    /// hint running.
    /// </summary>
    public bool hintUToku = false;

    /// <summary>
    /// The three hint durations rise 2, 5 and 7 s. Turning every 0.38 s, a 5 s run covers 5 / 0.38
    /// ≈ 13 turns.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2;
    private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
    private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
    private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;
   
    //zanimacija leptir
    private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;
    /// <summary>
    /// With a direction change every 0.2–0.3 s, the flight changes direction about 3.3 to 5 times
    /// per second, each time by at most 80 units in height.
    /// </summary>
    private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80;
    private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;

    /// <summary>
    /// The appearance window is 20 to 22 s. The minimum must stay at or below the maximum for the
    /// range to make sense, and the same holds for the 0.2/0.3 pair above.
    /// </summary>
    private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
    private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;
    /// <summary>
    /// Every counter and timer in this group starts at 0 and the flag starts false, so nothing is
    /// running when the object is created.
    /// </summary>
    private bool zanimacijaUTokuLeptir = false;
    private float protekloVremeOdPrethodneZanimacijeLeptir = 0f;
    private float vremeNakonKogaSePojavljujeZanimacijaLeptir = 0f;
    private float protekloVremeNakonPromeneSmeraLeptira = 0f;
    private int redniBrojZanimacijeLeptir = 0;

    /// <summary>
    /// The red variant flies from X 1300 to -1300 and the blue one mirrors it from -1300 to 1300, a
    /// span of 2600 units each way. Only the end X has a constant; the end Y exists only as a
    /// field.
    /// </summary>
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;
    /// <summary>
    /// These per-flight positions and the timer all start at 0 and carry meaning only after a
    /// flight has been set up.
    /// </summary>
    private float pocetnaPozicijaXZanimacijeLeptir = 0f;
    private float pocetnaPozicijaYZanimacijeLeptir = 0f;
    private float krajnjaPozicijaXZanimacijeLeptir = 0f;
    private float krajnjaPozicijaYZanimacijeLeptir = 0f;
    private float trenutnaPozicijaXZanimacijeLeptir = 0f;
    private float trenutnaPozicijaYZanimacijeLeptir = 0f;
    private float timeOfAnimationZanimacijeLeptir = 0f;
    /// <summary>
    /// scaleLeptir starts at the 0.7 normal scale; the constant keeps that value even if the field
    /// changes.
    /// </summary>
    private const float SCALE_NORMAL_LEPTIR = 0.7f;
    private float scaleLeptir = SCALE_NORMAL_LEPTIR;
    //zanimacija leptir

    public bool animiranjeNadjenogPredmeta;

    /// <summary>
    /// The zoom timer starts at its full 0.5 s and zooming starts off.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
    private float timeOfAnimationZoomIn = UKUPNO_VREME_ANIMACIJE_ZOOM_IN;
    public bool zumiranjeUkljuceno = false;
    /// <summary>
    /// No access modifier, so these are private, as are the fields declared below without one. The
    /// bounds are 1 and 2.
    /// </summary>
    const float MIN_ZUMIRANJE = 1;
    const float MAX_ZUMIRANJE = 2;
    /// <summary>
    /// Edge margins are 150 on both axes, and a single step is capped at 20.
    /// </summary>
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
    private const float MAX_POMERAJ_JURENJA_HINTA = 20f;
    /// <summary>
    /// Fields without an initializer default to 0 in C#.
    /// </summary>
    float pozadinaCentarXOsaUvecan;
    float pozadinaCentarYOsaUvecan;
    float mousePosX;
    float mousePosY;
    /// <summary>
    /// The old mouse positions start at 0, so a delta taken before the first real sample would be
    /// measured from the origin.
    /// </summary>
    float oldMousePosX = 0;
    float oldMousePosY = 0;
    float deltaMousePosX;
    float deltaMousePosY;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

    //leave current level
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
    /// <summary>
    /// The leave-level popup is centred at (0,0). Yes and No sit symmetrically at X ∓135 on Y -160,
    /// and the two text rows sit symmetrically at Y 30 and -30 below a title at 150.
    /// </summary>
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
    /// <summary>
    /// The timer starts at the full 0.25 s, like the times-up, level-finished, watch-out and
    /// relaxed-mode timers.
    /// </summary>
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    private float timeOfAnimationLeaveCurrentLevel = UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL;

    //  times up
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
    /// <summary>
    /// The times-up rows descend 200, 120, 60, -20, -80, and the try-again button sits lowest at
    /// -190, all centred on X 0.
    /// </summary>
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
    private float timeOfAnimationTimesUp = UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP;

    // level finished
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
    /// <summary>
    /// The first row's Y (115) matches the completed text's Y further down, while their X values
    /// differ (-160 vs 130).
    /// </summary>
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;
   
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
    private float timeOfAnimationLevelFinished = UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED;

    /// <summary>
    /// The watch-out panel and its rows share X 687. The arrow instead uses X 697, the same as the
    /// time display, and sits 124 units below it (420 vs 544).
    /// </summary>
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;
    private const float WATCH_OUT_OK_KOORDINATA_X = 687;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140;
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
    /// <summary>
    /// Speed 10 and amplitude 20 set how fast and how far the arrow moves; timeOfAnimationStrelica
    /// has no initializer and starts at 0.
    /// </summary>
    private const float WATCH_OUT_BRZINA_STRELICE = 10f;
    private const float AMPLITUDA_STRELICE = 20f;
    /// <summary>
    /// The arrow's current position starts at its constant anchor (697,420).
    /// </summary>
    private float trenutnaPozicijaXWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_X;
    private float trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y;
    private float timeOfAnimationStrelica;
    
    /// <summary>
    /// The row Y values are 240, 160, 100, 40, -20: spaced 60 apart except the first gap, which is
    /// 80.
    /// </summary>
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

    private float timeOfAnimationWatchOut = UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT;

    /// <summary>
    /// Public and serialized, so its false default can be overridden by a scene value.
    /// </summary>
    public bool watchOutJeAktiviran = false;

    //toggle button od relaxed mode-a   i image od njega
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
    /// <summary>
    /// The relaxed-mode panel and rows share X 597, except the fifth row at 657 (60 to the right).
    /// The toggle's Y of 140 equals the second row's Y.
    /// </summary>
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
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
    private float timeOfAnimationRelaxedMode = UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE;
    //relaxed mode
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    /// <summary>
    /// The three large stars are laid out symmetrically: left (-170,-40), middle (0,0), right
    /// (170,-40). The side rotations are mirrored (+20 and -20), and the middle star has no
    /// rotation constant.
    /// </summary>
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;
    /// <summary>
    /// Each large star has a ghost counterpart; all six references are null until assigned.
    /// </summary>
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;
    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;
    //rotirajuce zvezdice
    private const float ROTACIJA_ZVEZDICA1 = 20f;
    private const float ROTACIJA_ZVEZDICA3 = -20f;

    //text level completed
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

    //zvezdice score time
    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    /// <summary>
    /// The alpha floor is 0.5 and the path amplitude is 500.
    /// </summary>
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;

    /// <summary>
    /// If each star starts 0.1 s after its neighbour, 30 stars span 29 × 0.1 = 2.9 s of starts, and
    /// the last one finishes 2.9 + 1.5 = 4.4 s after the first begins.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;  // kasnjenje u sekundama izmedju 2 susedne zvezdice score-a
    /// <summary>
    /// The one-, two- and three-star values rise 1000, 8000, 13000.
    /// </summary>
    private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    /// <summary>
    /// An item is worth 1, 2 or 5 of these: 50, 100 or 250 points.
    /// </summary>
    private const int BROJ_POENA_ZA_JEDNU_ZVEZDICU = 50;
    private const bool TRUE = true;
    private const bool FALSE = false;
    private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
    private const int BROJ_POENA_TRI_ZVEZDICE = 13000;
    /// <summary>
    /// 20 * 20 is folded to the constant 400 at compile time.
    /// </summary>
    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 20 * 20;

    /// <summary>
    /// Scale 1.1, alpha floor 0.5 and duration 0.5 s are shared by all three large stars; each star
    /// has its own flags and timer below.
    /// </summary>
    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    /// <summary>
    /// All star flags start false and the three timers start at 0, so no star is placed or
    /// animating when the object is created.
    /// </summary>
    private bool postavljenaZvezdica1 = false;
    private bool postavljenaZvezdica2 = false;   // 2 zvezdice su ostvarene, bravo
    private bool postavljenaZvezdica3 = false;   //3 zvezdice su ostvarene, odlicno

    private bool animiranjeZvezdice1UToku = false;
    private bool animiranjeZvezdice2UToku = false;   // 2 zvezdice su ostvarene, bravo
    private bool animiranjeZvezdice3UToku = false;  //3 zvezdice su ostvarene, odlicno

    private float timeOfAnimationZvezdica1 = 0.0f;
    private float timeOfAnimationZvezdica2 = 0.0f;
    private float timeOfAnimationZvezdica3 = 0.0f;

    /// <summary>
    /// The point and time counters start at 0. The last-dropped indices start at -1, one below the
    /// first valid index 0, which is how "nothing dropped yet" is represented.
    /// </summary>
    private int brojPoenaIgracaLevelCompleted = 0;

    private int ukupanPrebaceniBrojPoena = 0;
    private int brojPoenaKojiSePrikazujuUScore = 0;
    private int vremeKojeSePrikazujeUTime = 0;
    private int brojPoenaIgracaIzScore = 0;
    private int brojPoenaIgracaIzTime = 0;
    private int indexPoslednjeIspusteneZvezdiceScore = -1;
    private int indexPoslednjeIspusteneZvezdiceTime = -1;
    private bool animiranjeUTokuIzScore = false;
    private bool animiranjeUTokuIzTime = false;
    private bool cekamoPrikazPoena = false;

    /// <summary>
    /// Starts at 0.
    /// </summary>
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0;

    /// <summary>
    /// The score stars' start point (-697,544) and the time stars' start point (697,544) repeat the
    /// score and time coordinates. Moving a display means changing both pairs. The caps are 30 and
    /// 70, 100 stars in total.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;
    
    /// <summary>
    /// 1000 frames last about 16.7 s at 60 frames per second; the counter starts at 0.
    /// </summary>
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
    private int indexZaCekanje = 0;

    //klik u prazno kad igrac promasi da samo vidi gde je kliknuo
    private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    /// <summary>
    /// The empty-click marker starts at size 0 and alpha 0 with its timer at 0 and flag false; its
    /// click coordinates have no initializer, so they default to 0.
    /// </summary>
    private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
    private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;
    private float klikUPraznoKoordinataX;
    private float klikUPraznoKoordinataY;
    private float timeOfAnimationKlikUPrazno = 0f;
    private bool animacijaUTokuKlikUPrazno = false;

    //objekti za prefab
    public GameObject mustraPozadina;
    /// <summary>
    /// Prefab templates referenced from the scene. The array-typed ones hold several variants,
    /// whose index meaning is not given here except for mustraPrikazPoena.
    /// </summary>
    public GameObject mustraPodlogaZaHint;
    public GameObject mustraPodlogaZaImenaPredmeta;
    public GameObject[] mustraZoomIn;
    public GameObject[] mustraBackToMainMenu;
    public GameObject[] mustraPredmeti;
    public GameObject mustraZvezdicaZaHint;

    public GameObject mustraScore;
    public GameObject mustraTime;
    public GameObject mustraKrugZaVaranje;
    public GameObject[] mustraPrikazPoena;  // [0] => 10   [1] => 5  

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

    //zvezdice za score i time
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;
    public GameObject mustraZvezdicaScore;
    public GameObject mustraZvezdicaTime;
    //zvezdice

    public GameObject mustraKlikUPrazno;
    //objekti za prefab

    //instanciranje objekata
    private GameObject pozadina;
    /// <summary>
    /// Runtime objects, each null until code assigns it.
    /// </summary>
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
    /// <summary>
    /// Like the other instance fields here, this is null until assigned.
    /// </summary>
    private GameObject klikUPrazno;   //klik u prazno
    //instanciranje objekata
}
