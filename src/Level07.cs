/*
 * Declares the state of the Level07 MonoBehaviour and no behaviour of its own. Constants fix
 * coordinates, durations, counts and point thresholds at compile time. Public fields are
 * serialized by Unity and can be set per scene in the Inspector. Private fields are not
 * serialized, so each new component starts them from their initializers or from type defaults
 * (null, 0, false). Constants are grouped by the on-screen element they position or time, and the
 * mutable timers, flags and positions of each group sit beside that group's constants.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level07 : MonoBehaviour
{
	/// <summary>
	/// Static, so one value is shared by every Level07 instance and outlives any single component;
	/// Unity does not serialize static fields, so it never shows in the Inspector and must be set
	/// from code.
	/// </summary>
	public static string docpath;
	public GameObject slikaZaIspisPredmeta;
	public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore;
	public Text textTime;
	public GameObject slikaZaTextLevelCompleted;
	public Text textLevelCompleted;
	public GameObject slikaZaMenijeULevelu;
	/// <summary>
	/// Public array serialized by Unity, so its length and contents come from the scene or prefab
	/// rather than from code.
	/// </summary>
	public Image[] images;
	/// <summary>
	/// Private and unserialized, so it is null until code assigns an array to it.
	/// </summary>
	private RaycastHit2D[] hits;
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
	private const int VISINA_KAMERE = 1152;
	/// <summary>
	/// Private with no SerializeField attribute, so the Inspector cannot switch it on; only code
	/// can change it from false.
	/// </summary>
	private bool cheat = false;
	private const int UKUPAN_BROJ_NIVOA = 120;
	private const int UKUPAN_BROJ_PREDMETA = 60;
	/// <summary>
	/// Twelve of the sixty counted by UKUPAN_BROJ_PREDMETA, one fifth of the total.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;
	/// <summary>
	/// Holds exactly the same pair as HINT_KOORDINATA_X/Y, so editing one pair without the other
	/// moves the two elements apart.
	/// </summary>
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927; //ovo je leva ivica slike podloge za hint
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512; //ovo je leva ivica slike podloge za hint
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
	private const int HINT_KOORDINATA_X = -927; //sredina dugmeta za hint
	private const int HINT_KOORDINATA_Y = -512; //sredina dugmeta za hint
	/// <summary>
	/// Shares x = 928 with ZOOM_IN_KOORDINATA_X; the y values -544 and -480 differ by 64.
	/// </summary>
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928; //gornja leva ivica dugmeta za povratak u glavni meni
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544; //gornja leva ivica dugmeta za povratak u glavni meni
	private const int ZOOM_IN_KOORDINATA_X = 928;
	private const int ZOOM_IN_KOORDINATA_Y = -480;
	/// <summary>
	/// The score and time positions mirror each other across x = 0 (-697 and 697) at the same
	/// height of 544.
	/// </summary>
	private const int SCORE_KOORDINATA_X = -697; //sredina scora
	private const int SCORE_KOORDINATA_Y = 544;  //sredina scora
	private const int TIME_KOORDINATA_X = 697; //sredina dela vremena
	private const int TIME_KOORDINATA_Y = 544; //sredina dela vremena
	/// <summary>
	/// Private floats that start at 0 on every new component, whatever the scene holds.
	/// </summary>
	private float pozadinaCentarXOsa;
	private float pozadinaCentarYOsa;
    private int currentPlayerBrojPoena = 0;
    /// <summary>
    /// Public, so a value saved in the scene or prefab replaces this 0 initializer when the
    /// component loads; the same holds for every public int, float and bool below.
    /// </summary>
    public int currentPlayerPreostaloVreme = 0;
	/// <summary>
	/// Kept next to the int currentPlayerPreostaloVreme; as a float it can hold the fractional part
	/// that the int cannot.
	/// </summary>
	private float currentPlayerFloatPreostaloVreme = 0;
    public int currentPlayerTimedRelaxedMode = 0;
	private int currentPlayerOsvojenBrojZvezdica = 0;
	private int brojZvezdica = 0;

	//promenljive za animiranje ispisa naziva svakog predmeta
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;
	private const float PROSECNA_SIRINA_SLOVA = 18;
	/// <summary>
	/// Unlike the two pixel-sized constants above (370 and 18), this value is below 1, so it is on
	/// a different scale from them.
	/// </summary>
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = .9f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
	/// <summary>
	/// Same 0.25 as UKUPNO_VREME_ANIMIRANJA_FADE_IN; they are separate constants, so changing one
	/// leaves the other as it is.
	/// </summary>
	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
	private float timeOfAnimationFadeIn;

	//promenljive za animiranje ispisa i pomeranja poena u scoreu
	private const int SCORE_VELICINA_FONTA = 40;
	private const int TIME_VELICINA_FONTA = 40;
	/// <summary>
	/// The score and time text offsets share Y = 53 and differ only in X (190 against 110).
	/// </summary>
	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;
	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;
	private const float BRZINA_POMERANJA_POENA = 1200f;
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

	//promenljive za animiranje zvezdica koje iskace posle svakog poena
	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	/// <summary>
	/// The scale range runs from 0.3 to 0.6, so the largest value is twice the smallest.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
	public bool animiranjePoena = false;
	public bool animiranjeScore = false;
	public bool animiranjeZvezdicaPoen = false;
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2;
	/// <summary>
	/// The smallest pause (0.01) is one tenth of DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN (0.1).
	/// </summary>
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10; //BRZINA PADANJA ZVEZDICE
	private float timeOfAnimationScore;

	//promenljive za animiranje hint1
	public GameObject slikaZaHint;
	public Button buttonZaHint;
	/// <summary>
	/// ColorBlock is a struct, so it is stored here by value and serialized with the component.
	/// </summary>
	public ColorBlock theColor;
	//zvezdice od hint1
	public GameObject[] mustraHint;
	private GameObject hintHint;
	/// <summary>
	/// Eight stars times a 0.12 delay make 0.96, less than the 2.0 of UKUPNO_VREME_ANIMACIJE_HINT1.
	/// </summary>
	private const int BROJ_ZVEZDICA_ZA_HINT = 8;
	private const float KASNJENJE_ZVEZDICE = 0.12f;
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50.0f;
	public int redniBrojPredmetaNaKojiPokazujeHint;
	public float trenutnoVremePunjenjaHint;
	private float pocetnaPozicijaXHint;
	private float pocetnaPozicijaYHint;
	private float krajnjaPozicijaXHint;
	private float krajnjaPozicijaYHint;
	private float timeOfAnimationHintTotal = 0;
	public bool hintUToku = false;
	/// <summary>
	/// The three hint durations rise as 2, 5 and 7; the 0.38 turn time below is much shorter than
	/// any of them.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2.0f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5.0f;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7.0f;

	//promenljive za animaciju leptir
	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15;
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80; //od -40 do 40 jeste menjala visinu leptira
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
	/// <summary>
	/// The interval lies between 20 and 22, a spread of only 2 units, while the flight duration
	/// above is 15.
	/// </summary>
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22;
	/// <summary>
	/// The two butterfly paths mirror each other: this one runs x from 1300 to -1300, the blue one
	/// from -1300 to 1300, 2600 units either way, both starting at y = 0.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300;
	
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300;
	
	/// <summary>
	/// Private bool with no initializer, so it starts false on each new component.
	/// </summary>
	private bool zanimacijaUTokuLeptir;
	private float protekloVremeOdPrethodneZanimacijeLeptir;
	private float vremeNakonKogaSePojavljujeZanimacijaLeptir;
	private float protekloVremeNakonPromeneSmeraLeptira = 0;
	private int redniBrojZanimacijeLeptir;
	private float pocetnaPozicijaXZanimacijeLeptir;
	private float pocetnaPozicijaYZanimacijeLeptir;
	private float krajnjaPozicijaXZanimacijeLeptir;
	private float krajnjaPozicijaYZanimacijeLeptir;
	private float trenutnaPozicijaXZanimacijeLeptir;
	private float trenutnaPozicijaYZanimacijeLeptir;
	private float timeOfAnimationZanimacijeLeptir;
	/// <summary>
	/// Constant reference scale; scaleLeptir below is the mutable value and starts at 0, not 0.7,
	/// until code sets it.
	/// </summary>
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	private float scaleLeptir;

	//promenljive za animiranje nadjenog predmeta (predmeta na koji smo stavili hint i kliknuli na njega)
	public bool animiranjeNadjenogPredmeta = false;

	//promenljive za zoom in
	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f; //ukupno vreme za koliko ce se obaviti zoom in
	/// <summary>
	/// Zoom is bounded between factor 1 and factor 2, so at the upper bound the view is doubled.
	/// </summary>
	private const float MIN_ZUMIRANJE = 1f;
	private const float MAX_ZUMIRANJE = 2f; 
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150; //max udaljenost za hint koji jure ekran od trougla tj gornje leve ivice ekrana po x osi
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150; //max udaljenost za hint koji jure ekran od trougla tj gornje leve ivice ekrana po y osi
	/// <summary>
	/// At 20, it is smaller than the 150 allowed on either axis above.
	/// </summary>
	private const float MAX_POMERAJ_JURENJA_HINTA = 20;
	private float timeOfAnimationZoomIn;
	public bool zumiranjeUkljuceno = false;
	private float pozadinaCentarXOsaUvecan; //koordinata x ose za centar uvecane pozadine
	private float pozadinaCentarYOsaUvecan; //koordinata y ose za centar uvecane pozadine
	private float mousePosX; //trenutna pozicija miša
	private float mousePosY; //trenutna pozicija miša
	private float oldMousePosX; //prethodna pozicija miša
	private float oldMousePosY; //prethodna pozicija miša
	private float deltaMousePosX;  //delta pozicija miša
	private float deltaMousePosY;  //delta pozicija miša
	/// <summary>
	/// Private floats with no initializer, so they read 0 until assigned.
	/// </summary>
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

	//promenljive za animiranje leave current level poruke (ovo je menu koji se iskace na zoom in button kada zelimo da izadjemo iz trenutnog levela tj vratimo se u foldere)
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// The Yes and No buttons mirror each other at x = -135 and 135 on the same y = -160.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135;
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0;
    /// <summary>
    /// The two text rows sit symmetrically about y = 0, at 30 and -30.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
	private float timeOfAnimationLeaveCurrentLevel;

	//promenljive za animiranje timesup poruke (ovo je ono kada nam istekne vreme za taj level)
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0;
    /// <summary>
    /// Row heights step down 200, 120, 60, -20, -80, and the try again button sits lowest at -190.
    /// </summary>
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
	
	//promenljive za animiranje level finished poruke (ovo je ono kada se level zavrsi tj svi objekti budu pronadjeni)
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
    /// <summary>
    /// Uses the same -190 as TIMES_UP_TRY_AGAIN_KOORDINATA_Y, and the title uses the same y = 200,
    /// so the two dialogs share one vertical layout.
    /// </summary>
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;
    /// <summary>
    /// Same y = 115 as TEXT_LEVEL_COMPLETED_KOORDINATA_Y, placed left of centre at -160 while that
    /// text sits right at 130.
    /// </summary>
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
	private float timeOfAnimationLevelFinished;
	
	//promenljive za animiranje watch out poruke (ovo je ono kada se desi da pri zoom in nema obejkata na koje mozemo da kliknemo of the ekran)
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;
    private const float WATCH_OUT_OK_KOORDINATA_X = 687;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140;
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
    /// <summary>
    /// Speed 10 and amplitude 20 are plain floats; nothing here ties them to a unit.
    /// </summary>
    private const float WATCH_OUT_BRZINA_STRELICE = 10;
    private const float AMPLITUDA_STRELICE = 20;
    /// <summary>
    /// Private and unserialized, so these start at 0 on each new component.
    /// </summary>
    private float trenutnaPozicijaXWatchOutStrelica;
    private float trenutnaPozicijaYWatchOutStrelica;
	private float timeOfAnimationStrelica;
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
	private float timeOfAnimationWatchOut;
	/// <summary>
	/// Public bool, so a scene value can start it true despite the false initializer.
	/// </summary>
	public bool watchOutJeAktiviran = false;
	
	//promenljive za animiranje relaxed mode poruke
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;
    private const float RELAXED_MODE_OK_KOORDINATA_X = 597;
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -210;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 200; //udaljenost u odnosu na sredinu za levu ivicu levog toggle buttona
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
	private float timeOfAnimationRelaxedMode;
	/// <summary>
	/// Public references to a scene object, a Toggle and a LevelTimedRelaxedModeScript component,
	/// linked in the Inspector.
	/// </summary>
	public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

	//promenljive za animiranje zvezdica na level completed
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
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500; //normalna vrednost je 500 
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
	/// <summary>
	/// The three thresholds rise 1000, 8000, 13000; for example a value of 9000 reaches the second
	/// but not the third.
	/// </summary>
	private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
    private const int BROJ_POENA_TRI_ZVEZDICE = 13000;
	/// <summary>
	/// All four per-second values are ints; 4000 is ten times 400.
	/// </summary>
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
	/// <summary>
	/// Three separate flags and timers, one set per star, each starting false or 0.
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
	private int indexPoslednjeIspusteneZvezdiceScore = 0;
	private int indexPoslednjeIspusteneZvezdiceTime = 0;
	private bool animiranjeUTokuIzScore = false;
	private bool animiranjeUTokuIzTime = false;
	private bool cekamoPrikazPoena = false;
	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0;
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
	/// <summary>
	/// Equals SCORE_KOORDINATA_X/Y (-697, 544), the same point as the score display.
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;
	/// <summary>
	/// Together with MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED the two caps add up to 100 (30 +
	/// 70).
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
	/// <summary>
	/// Equals TIME_KOORDINATA_X/Y (697, 544), the same point as the time display.
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;

	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	/// <summary>
	/// Private int that starts at 0 and is unrelated by type to the 1000 cap above.
	/// </summary>
	private int indexZaCekanje;

	

	//svaki put kada kliknemo u prazno
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	/// <summary>
	/// Both starting values are 0, so anything driven from them starts invisible and at zero size.
	/// </summary>
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;
	private float klikUPraznoKoordinataX;
	private float klikUPraznoKoordinataY;
	private float timeOfAnimationKlikUPrazno;
	private bool animacijaUTokuKlikUPrazno = false;
	/// <summary>
	/// Public template objects assigned in the Inspector; the array fields hold several variants of
	/// one element.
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
	/// Private, unserialized GameObjects named after the templates above; each starts null on a new
	/// component until code assigns it.
	/// </summary>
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
	/// <summary>
	/// Three plain and three ghost big-star slots, matching the three star positions and flags
	/// above.
	/// </summary>
	private GameObject zvezdica1Velika;
	private GameObject zvezdica2Velika;
	private GameObject zvezdica3Velika;
	private GameObject zvezdica1VelikaGhost;
	private GameObject zvezdica2VelikaGhost;
	private GameObject zvezdica3VelikaGhost;
	private GameObject klikUPrazno;
}
