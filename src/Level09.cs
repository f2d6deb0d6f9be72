/*
 * Holds the configuration and shared state of a Unity MonoBehaviour for one level, with no methods
 * of its own. Compile-time constants cover screen positions, animation durations, random min/max
 * pairs and score thresholds. Public fields are serialized, so the Unity Inspector fills them with
 * UI references and prefab GameObjects. Private fields hold created objects, per-animation timers
 * and flags, and start at their defaults (zero, false or null) when the component is created.
 * Several constants are defined from others, so changing a base value moves its dependents with
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level title. Pronađi predmete koji pripadaju svakodnevici.
/// Description. Broj predmeta: 12 .
/// </summary>
public partial class Level09 : MonoBehaviour {

	/// <summary>
	/// Because it is static, one value is shared by every Level09 instance and survives scene loads
	/// within a run. Unity does not serialize static fields, so it never appears in the Inspector
	/// and starts as null.
	/// </summary>
	public static string docpath;

	/// <summary>
	/// Public fields of a MonoBehaviour are serialized, so these UI references are assigned in the
	/// Inspector. Any that are left unassigned stay null at runtime.
	/// </summary>
	public GameObject slikaZaIspisPredmeta;
	public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore,textTime;
	public GameObject slikaZaTextLevelCompleted;
	public Text textLevelCompleted;
	public GameObject slikaZaMenijeULevelu;

	// Image za koju cemo menjati sprite
	public Image[] images;

	// Parametri za detekciju sudara klika na objekat (igrom kuipiti objekat)
	private RaycastHit2D[] hits;

    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    private const int VISINA_KAMERE = 1152;

    /// <summary>
    /// Private and never initialized here, so it starts false.
    /// </summary>
    private bool cheat;

    private const int UKUPAN_BROJ_NIVOA = 120;
	private const int UKUPAN_BROJ_PREDMETA = 60;
	/// <summary>
	/// The two counts are independent literals, here 12 against 60, so changing one does not adjust
	/// the other.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;

	/// <summary>
	/// The hint backing and the hint share the point (-927, -512) and so sit stacked on each other.
	/// Moving one pair of constants without the other separates them.
	/// </summary>
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;

	/// <summary>
	/// The y of -480 equals ZOOM_IN_KOORDINATA_Y, so the items strip and the zoom button share a
	/// baseline.
	/// </summary>
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

	private const int HINT_KOORDINATA_X = -927;
	private const int HINT_KOORDINATA_Y = -512;

	/// <summary>
	/// Back-to-main-menu and zoom-in share x 928 and sit 64 units apart vertically (-544 against
	/// -480).
	/// </summary>
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

	private const int ZOOM_IN_KOORDINATA_X = 928;
	private const int ZOOM_IN_KOORDINATA_Y = -480;

	/// <summary>
	/// Score and time mirror each other across the vertical centre line: x -697 and 697 at the same
	/// y of 544.
	/// </summary>
	private const int SCORE_KOORDINATA_X = -697;
	private const int SCORE_KOORDINATA_Y = 544;

	private const int TIME_KOORDINATA_X = 697;
	private const int TIME_KOORDINATA_Y = 544;

	private float pozadinaCentarXOsa;
	private float pozadinaCentarYOsa;

	private int currentPlayerBrojPoena;
	public int currentPlayerPreostaloVreme;
	private float currentPlayerFloatPreostaloVreme;
	public int currentPlayerTimedRelaxedMode;
	private int currentPlayerOsvojenBrojZvezdica;
	private int brojZvezdica;

	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;
	private const float PROSECNA_SIRINA_SLOVA = 18f;
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;

	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;

	/// <summary>
	/// The constant is defined as UKUPNO_VREME_ANIMIRANJA_FADE_IN, so both read 0.25 s and change
	/// together. With no access modifier it is private.
	/// </summary>
	const float TOTAL_TIME_OF_ANIMATION = UKUPNO_VREME_ANIMIRANJA_FADE_IN;
	private float timeOfAnimationFadeIn;

	private const int SCORE_VELICINA_FONTA = 40;
	private const int TIME_VELICINA_FONTA = 40;

	/// <summary>
	/// The score offset x (190) differs from the time offset x (110), while both y offsets are 53.
	/// </summary>
	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;

	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;

	private const float BRZINA_POMERANJA_POENA = 1200f;
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	/// <summary>
	/// The scale pair runs from 0.3 up to 0.6, with the minimum below the maximum.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

	/// <summary>
	/// These flags are public, so other scripts and the Inspector can read and set them; they start
	/// false.
	/// </summary>
	public bool animiranjePoena;
	public bool animiranjeScore;
	public bool animiranjeZvezdicaPoen;

	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;
	/// <summary>
	/// The minimum pause of 0.01 s is a tenth of the 0.1 s delta declared next to it.
	/// </summary>
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;

	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;

	private float timeOfAnimationScore;

	public GameObject slikaZaHint;
	public Button buttonZaHint;
	/// <summary>
	/// ColorBlock is a UnityEngine.UI struct, so this field holds its own copy of the colour set,
	/// editable in the Inspector.
	/// </summary>
	public ColorBlock theColor;

	public GameObject[] mustraHint;
	private GameObject hintHint;
	/// <summary>
	/// With no access modifier this constant is private; it fixes the star count at 8.
	/// </summary>
	const int BROJ_ZVEZDICA_ZA_HINT = 8;
	private const float KASNJENJE_ZVEZDICE = 0.12f;
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;

	public int redniBrojPredmetaNaKojiPokazujeHint;
	public float trenutnoVremePunjenjaHint;
	private float pocetnaPozicijaXHint;
	private float pocetnaPozicijaYHint;
	private float krajnjaPozicijaXHint;
	private float krajnjaPozicijaYHint;

	private float timeOfAnimationHintTotal;

	public bool hintUToku;

	/// <summary>
	/// The three hint durations rise from 2 s to 5 s to 7 s.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;

	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80f;
	/// <summary>
	/// Each min/max pair here has its minimum below its maximum: 0.2 against 0.3, and 20 against
	/// 22.
	/// </summary>
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;
	/// <summary>
	/// The two butterflies mirror each other. One runs from x 1300 to -1300 and the blue one from
	/// -1300 to 1300, both starting at y 0, a span of 2600 units each way.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;


	private GameObject zanimacijaLeptir;
	private GameObject zanimacijaLeptirBlue;
	private bool zanimacijaUTokuLeptir;
	private float protekloVremeOdPrethodneZanimacijeLeptir;
	private float vremeNakonKogaSePojavljujeZanimacijaLeptir;
	private float protekloVremeNakonPromeneSmeraLeptira;
	private int redniBrojZanimacijeLeptir;
	private float pocetnaPozicijaXZanimacijeLeptir;
	private float pocetnaPozicijaYZanimacijeLeptir;
	private float krajnjaPozicijaXZanimacijeLeptir;
	private float krajnjaPozicijaYZanimacijeLeptir;
	private float trenutnaPozicijaXZanimacijeLeptir;
	private float trenutnaPozicijaYZanimacijeLeptir;
	private float timeOfAnimationZanimacijeLeptir;

	/// <summary>
	/// The normal scale is 0.7; scaleLeptir is a separate private float that starts at 0.
	/// </summary>
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	private float scaleLeptir;

	public bool animiranjeNadjenogPredmeta;

	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;

	/// <summary>
	/// The zoom range runs from 1 to 2.
	/// </summary>
	private const float MIN_ZUMIRANJE = 1f;
	private const float MAX_ZUMIRANJE = 2f;

	/// <summary>
	/// The edge margins on both axes are 150, and the step limit is 20.
	/// </summary>
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
	private const float MAX_POMERAJ_JURENJA_HINTA = 20f;

	private float timeOfAnimationZoomIn;
	public bool zumiranjeUkljuceno;
	private float pozadinaCentarXOsaUvecan;
	private float pozadinaCentarYOsaUvecan;
	/// <summary>
	/// The mouse position fields, their old values and their deltas are all private floats that
	/// start at 0.
	/// </summary>
	private float mousePosX;
	private float mousePosY;
	private float oldMousePosX;
	private float oldMousePosY;
	private float deltaMousePosX;
	private float deltaMousePosY;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

	const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0f;
	const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0f;
	/// <summary>
	/// The yes and no buttons sit at x -135 and 135, mirrored about the centre at the same y of
	/// -160. The title and two rows stack at y 150, 30 and -30.
	/// </summary>
	const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135f;
	const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160f;
	const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135f;
	const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160f;
	const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0f;
	const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150f;
	const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0f;
	const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30f;
	const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0f;
	const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30f;

	/// <summary>
	/// This duration matches the other dialog durations here (times up, level finished, watch out,
	/// relaxed mode), all 0.25 s. Each is a separate literal, so they must be changed one by one to
	/// stay equal.
	/// </summary>
	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = .25f;

	private float timeOfAnimationLeaveCurrentLevel;

	private GameObject leaveCurrentLevelPozadina;
	private GameObject leaveCurrentLevelYes;
	private GameObject leaveCurrentLevelNo;

	const float TIMES_UP_POZADINA_KOORDINATA_X = 0f;
	const float TIMES_UP_POZADINA_KOORDINATA_Y = 0f;
	const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0f;
	/// <summary>
	/// The try-again button sits at y -190, below the four text rows, which descend 120, 60, -20,
	/// -80 under the title at 200.
	/// </summary>
	const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190f;
	const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0f;
	const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200f;
	const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0f;
	const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120f;
	const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0f;
	const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60f;
	const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0f;
	const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20f;
	const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0f;
	const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80f;

	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = .25f;

	private float timeOfAnimationTimesUp;

	private GameObject timesUpPozadina;
	private GameObject timesUpTryAgain;

	const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0f;
	const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0f;
	const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0f;
	/// <summary>
	/// Continue uses the same point (0, -190) as the times-up try-again button.
	/// </summary>
	const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190f;
	const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0f;
	const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200f;
	/// <summary>
	/// The first row is offset left to x -160, unlike the centred title and continue button.
	/// </summary>
	const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160f;
	const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115f;

	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = .25f;

	private float timeOfAnimationLevelFinished;

	private GameObject levelFinishedPozadina;
	private GameObject levelFinishedContinue;

	/// <summary>
	/// The panel, OK button and text rows share x 687, ten units left of the arrow's x.
	/// </summary>
	const float WATCH_OUT_POZADINA_KOORDINATA_X = 687f;
	const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50f;
	const float WATCH_OUT_OK_KOORDINATA_X = 687f;
	const float WATCH_OUT_OK_KOORDINATA_Y = -140f;
	/// <summary>
	/// The arrow x of 697 equals TIME_KOORDINATA_X but is written as its own literal. Moving the
	/// time display does not move the arrow.
	/// </summary>
	const float WATCH_OUT_STRELICA_KOORDINATA_X = 697f;
	const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420f;
	const float WATCH_OUT_BRZINA_STRELICE = 10f;
	const float AMPLITUDA_STRELICE = 20f;

	float trenutnaPozicijaXWatchOutStrelica;
	float trenutnaPozicijaYWatchOutStrelica;

	float timeOfAnimationStrelica;

	const float WATCH_OUT_NASLOV_KOORDINATA_X = 687f;
	const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240f;
	const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687f;
	const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160f;
	const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687f;
	const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100f;
	const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687f;
	const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40f;
	const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687f;
	const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20f;

	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = .25f;

	private float timeOfAnimationWatchOut;

	public bool watchOutJeAktiviran;

	private GameObject watchOutPozadina;
	private GameObject watchOutOK;
	private GameObject watchOutStrelica;

	const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597f;
	const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50f;
	const float RELAXED_MODE_OK_KOORDINATA_X = 597f;
	const float RELAXED_MODE_OK_KOORDINATA_Y = -210f;
	/// <summary>
	/// The toggle's y of 140 matches RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, placing it on the second
	/// row's line.
	/// </summary>
	const float RELAXED_MODE_TOGLE_KOORDINATA_X = 200f;
	const float RELAXED_MODE_TOGLE_KOORDINATA_Y = 140f;
	const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597f;
	const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290f;
	const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597f;
	const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200f;
	const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597f;
	const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140f;
	const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597f;
	const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60f;
	const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597f;
	const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0f;
	/// <summary>
	/// The fifth row is shifted 60 units right of the other rows (657 against 597).
	/// </summary>
	const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657f;
	const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80f;

	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = .25f;

	private float timeOfAnimationRelaxedMode;

	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

	private GameObject relaxedModePozadina;
	private GameObject relaxedModeOK;

	/// <summary>
	/// The three stars sit at x -170, 0 and 170. The outer two are lowered to y -40, and the int
	/// literal -40 converts implicitly to float.
	/// </summary>
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170f;
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0f; 
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0f;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170f; 
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;
	/// <summary>
	/// The outer stars tilt in mirrored directions, +20 and -20.
	/// </summary>
	private const float ROTACIJA_ZVEZDICA1 = 20f;
	private const float ROTACIJA_ZVEZDICA3 = -20f;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130f;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115f;
	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
	/// <summary>
	/// The three star thresholds rise: 1000, 8000, 13000.
	/// </summary>
	private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private const int BROJ_POENA_TRI_ZVEZDICE = 13000;
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

	/// <summary>
	/// Each star has its own triplet of placed flag, animating flag and timer. All start false or
	/// 0.
	/// </summary>
	private bool postavljenaZvezdica1, postavljenaZvezdica2, postavljenaZvezdica3;
	private bool animiranjeZvezdice1UToku, animiranjeZvezdice2UToku, animiranjeZvezdice3UToku;
	float timeOfAnimationZvezdica1, timeOfAnimationZvezdica2, timeOfAnimationZvezdica3;

	private int brojPoenaIgracaLevelCompleted;
	private int ukupanPrebaceniBrojPoena;
	private int brojPoenaKojiSePrikazujuUScore;
	private int vremeKojeSePrikazujeUTime;
	private int brojPoenaIgracaIzScore, brojPoenaIgracaIzTime; 
	private int indexPoslednjeIspusteneZvezdiceScore, indexPoslednjeIspusteneZvezdiceTime;

	private bool animiranjeUTokuIzScore;
	private bool animiranjeUTokuIzTime;
	private bool cekamoPrikazPoena;

	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
	/// <summary>
	/// These are defined from the integer SCORE_ and TIME_ coordinates, converted to float
	/// constants. Moving the score or time display moves these start points with it.
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = SCORE_KOORDINATA_X;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = SCORE_KOORDINATA_Y;

	/// <summary>
	/// The cap for stars from time (70) is larger than the cap for stars from score (30).
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = TIME_KOORDINATA_X;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = TIME_KOORDINATA_Y;

	/// <summary>
	/// The large stars and their ghost copies come three of each. They are private and null until
	/// assigned.
	/// </summary>
	private GameObject zvezdica1Velika;
	private GameObject zvezdica2Velika;
	private GameObject zvezdica3Velika;

	private GameObject zvezdica1VelikaGhost;
	private GameObject zvezdica2VelikaGhost;
	private GameObject zvezdica3VelikaGhost;

	/// <summary>
	/// indexZaCekanje is a private int that starts at 0, paired with a limit of 1000.
	/// </summary>
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	private int indexZaCekanje;

	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	/// <summary>
	/// The starting size and alpha are both 0, with a total animation time of 0.4 s.
	/// </summary>
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;

	private float klikUPraznoKoordinataX;
	private float klikUPraznoKoordinataY;
	private float timeOfAnimationKlikUPrazno;
	private bool animacijaUTokuKlikUPrazno;

	/// <summary>
	/// These prefab references are serialized and set in the Inspector. The array-typed ones each
	/// hold several GameObjects for the same element.
	/// </summary>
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

	/// <summary>
	/// These private GameObjects hold runtime objects. Each stays null until assigned.
	/// </summary>
	private GameObject pozadina;
	private GameObject podlogaZaHint;
	private GameObject podlogaZaImenaPredmeta;
	private GameObject zoomIn;
	private GameObject backToMainMenu;
	private GameObject score;
	private GameObject time;
	private GameObject klikUPrazno;
}
