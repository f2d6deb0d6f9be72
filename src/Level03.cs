/*
 * Declares the state of a Unity MonoBehaviour for one level and holds no behaviour of its own.
 * Public fields carry Inspector-assigned UI references and mustra* template objects, and private
 * GameObject slots reuse those template names without the prefix. Constants fix layout
 * coordinates, animation durations and score and time tuning values. Timers, counters and flags
 * keep their values from frame to frame. Non-constant fields start at their type defaults (0, 0f,
 * false, null) unless an initializer says otherwise, and each constant is copied into every
 * expression that reads it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level03 : MonoBehaviour
{
	/// <summary>
	/// Static, so Unity does not serialize it. One value is shared by every Level03 instance and
	/// stays through scene loads while the app domain lives. It is null until something assigns it.
	/// </summary>
	public static string docpath;
	/// <summary>
	/// Public fields like this one are serialized by Unity, so their values come from the scene or
	/// prefab in the Inspector rather than from code.
	/// </summary>
	public GameObject slikaZaIspisPredmeta;
	public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore;
	public Text textTime;

	public GameObject slikaZaTextLevelCompleted;
	public Text textLevelCompleted;

	public GameObject slikaZaMenijeULevelu;
	public Image[] images;
	/// <summary>
	/// No array exists here until one is assigned, so reading Length or indexing before then throws
	/// NullReferenceException.
	/// </summary>
	RaycastHit2D[] hits;

	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

	/// <summary>
	/// Every Y coordinate declared in this class has a magnitude of at most 544, which lies inside
	/// half of this height (576); SCORE_KOORDINATA_Y, for example, sits 32 units short of that
	/// half.
	/// </summary>
	private const int VISINA_KAMERE = 1152;

	bool cheat;

	private const int UKUPAN_BROJ_NIVOA = 120;
	private const int UKUPAN_BROJ_PREDMETA = 60;
	/// <summary>
	/// 12 is exactly one fifth of UKUPAN_BROJ_PREDMETA (60).
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;

	/// <summary>
	/// Equal to HINT_KOORDINATA_X/Y (-927, -512) but declared separately, so changing one pair
	/// leaves the other where it was.
	/// </summary>
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;

	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

	private const int HINT_KOORDINATA_X = -927;
	private const int HINT_KOORDINATA_Y = -512;

	/// <summary>
	/// BACK_TO_MAIN_MENU and ZOOM_IN share X 928 and sit 64 units apart vertically, at -544 and
	/// -480.
	/// </summary>
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

	private const int ZOOM_IN_KOORDINATA_X = 928;
	private const int ZOOM_IN_KOORDINATA_Y = -480;

	/// <summary>
	/// SCORE and TIME mirror each other about X 0 at the same Y 544.
	/// POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE/IZ_TIME repeat these exact values as independent
	/// constants, so moving one pair does not move the other.
	/// </summary>
	private const int SCORE_KOORDINATA_X = -697;
	private const int SCORE_KOORDINATA_Y = 544;
	
	private const int TIME_KOORDINATA_X = 697;
	private const int TIME_KOORDINATA_Y = 544;

	private float pozadinaCentarXOsa;
	private float pozadinaCentarYOsa;

	private int currentPlayerBrojPoena;
	/// <summary>
	/// Public, so other scripts can read and write it and Unity serializes it; an int copy sits
	/// here beside the float currentPlayerFloatPreostaloVreme.
	/// </summary>
	public int currentPlayerPreostaloVreme;
	private float currentPlayerFloatPreostaloVreme;
	public int currentPlayerTimedRelaxedMode;

	private int currentPlayerOsvojenBrojZvezdica;

	private int brojZvezdica;

	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;
	private const float PROSECNA_SIRINA_SLOVA = 18;
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;

	/// <summary>
	/// This constant, TOTAL_TIME_OF_ANIMATION and the five UKUPNO_VREME_TRAJANJA_ANIMACIJE_*
	/// constants all equal 0.25 but are independent, so each can be retuned alone.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;

	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;

	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;

	private float timeOfAnimationFadeIn;

	private const int SCORE_VELICINA_FONTA = 40;
	private const int TIME_VELICINA_FONTA = 40;

	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;
	
	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;
	
	private const float BRZINA_POMERANJA_POENA = 1200f;
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

	/// <summary>
	/// MIN_SCALE (0.3) to MAX_SCALE (0.6) spans a factor of two.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

	/// <summary>
	/// Public flags that other scripts can read; as serialized fields, their starting value comes
	/// from the Inspector.
	/// </summary>
	public bool animiranjePoena;
	public bool animiranjeScore;
	public bool animiranjeZvezdicaPoen;

	/// <summary>
	/// 2 s, 0.01 s and 0.1 s; the 0.1 step is ten times the 0.01 minimum.
	/// </summary>
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;

	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	
	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;

	private float timeOfAnimationScore;

	public GameObject slikaZaHint;
	public Button buttonZaHint;
	/// <summary>
	/// ColorBlock is a struct, so assigning it to or from this field copies the colors instead of
	/// sharing them.
	/// </summary>
	public ColorBlock theColor;

	/// <summary>
	/// An array of templates, while mustraZvezdicaZaHint is a single one and hintHint holds one
	/// object.
	/// </summary>
	public GameObject[] mustraHint;
	private GameObject hintHint;

	/// <summary>
	/// Eight, 0.12 s and a radius of 50 units.
	/// </summary>
	private const int BROJ_ZVEZDICA_ZA_HINT = 8;
	
	private const float KASNJENJE_ZVEZDICE = 0.12f;

	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50;

	public int redniBrojPredmetaNaKojiPokazujeHint;
	public float trenutnoVremePunjenjaHint;

	float pocetnaPozicijaXHint;
	float pocetnaPozicijaYHint;
	
	float krajnjaPozicijaXHint;
	float krajnjaPozicijaYHint;

	float timeOfAnimationHintTotal;

	/// <summary>
	/// The false initializer matches the C# default. For a serialized public field, the Inspector
	/// value replaces it when the object is loaded.
	/// </summary>
	public bool hintUToku = false;
	
	/// <summary>
	/// Three durations that grow from 2 to 5 to 7 s; VREME_OKRETANJA_ZVEZDICE_HINT2 (0.38) is a
	/// separate time constant that sits beside HINT2.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;
	
	/// <summary>
	/// MINIMALNO/MAKSIMALNO gives a 0.2–0.3 s range, MIN/MAX gives a 20–22 s range, and height
	/// change is capped at 80.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80;
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;
	
	/// <summary>
	/// The two pairs of POCETNA and KRAJNJA X values mirror each other: 1300 to -1300 for the plain
	/// one, and -1300 to 1300 for Blue. Each spans 2600 units at Y 0.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;
	
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;

	/// <summary>
	/// Private timers and positions that start at zero or false and carry state between frames.
	/// </summary>
	bool zanimacijaUTokuLeptir;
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

	float timeOfAnimationZanimacijeLeptir;

	/// <summary>
	/// 0.7, while scaleLeptir starts at 0f until assigned.
	/// </summary>
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	
	private float scaleLeptir;

	public bool animiranjeNadjenogPredmeta;

	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;

	/// <summary>
	/// MIN_ZUMIRANJE 1 to MAX_ZUMIRANJE 2 spans a factor of two.
	/// </summary>
	private const float MIN_ZUMIRANJE = 1f;
	private const float MAX_ZUMIRANJE = 2f;

	/// <summary>
	/// 150 units on each axis and a step of at most 20.
	/// </summary>
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150;
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150;
	private const float MAX_POMERAJ_JURENJA_HINTA = 20;

	float timeOfAnimationZoomIn;

	public bool zumiranjeUkljuceno;
	
	/// <summary>
	/// Float state that starts at 0f, with old/new/delta triples kept per axis.
	/// </summary>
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

	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;
	/// <summary>
	/// YES and NO sit symmetric at X -135 and 135 on the same Y -160, 270 units apart.
	/// </summary>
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
	float timeOfAnimationLeaveCurrentLevel;

	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;
	/// <summary>
	/// TRY_AGAIN Y -190 and title Y 200 equal LEVEL_FINISHED_CONTINUE and LEVEL_FINISHED_NASLOV Y,
	/// but each is a separate constant.
	/// </summary>
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0;
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200;
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0;
	/// <summary>
	/// Rows at Y 120, 60, -20 and -80 leave gaps of 60, 80 and 60.
	/// </summary>
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60;
	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0;
	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20;
	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0;
	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
	float timeOfAnimationTimesUp;

	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;
	/// <summary>
	/// Shares Y 115 with TEXT_LEVEL_COMPLETED_KOORDINATA_Y; X is -160 against 130.
	/// </summary>
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
	float timeOfAnimationLevelFinished;
	
	/// <summary>
	/// The WATCH_OUT block sits at X 687, while the STRELICA X 697 equals TIME_KOORDINATA_X, 10
	/// units to the right, and its Y 420 is 124 below TIME's 544.
	/// </summary>
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;
	private const float WATCH_OUT_OK_KOORDINATA_X = 687;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140;
	
	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
	
	/// <summary>
	/// 10 and an amplitude of 20.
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
	float timeOfAnimationWatchOut;

	float trenutnaPozicijaXWatchOutStrelica;
	float trenutnaPozicijaYWatchOutStrelica;
	float timeOfAnimationStrelica;

	public bool watchOutJeAktiviran;
	
	/// <summary>
	/// The RELAXED_MODE block sits at X 597, except TOGLE at X 200, which shares Y 140 with
	/// DRUGI_RED, and PETI_RED at X 657, which is 60 to the right.
	/// </summary>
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
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0;
	
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
	float timeOfAnimationRelaxedMode;

	/// <summary>
	/// X -170, 0 and 170; the outer two sit 40 lower than the middle one and take mirrored
	/// rotations of 20 and -20.
	/// </summary>
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;
	private const float ROTACIJA_ZVEZDICA1 = 20f;
	private const float ROTACIJA_ZVEZDICA3 = -20f;

	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

	/// <summary>
	/// 0.5 alpha floor, amplitude 500, 1.5 s per star and 0.1 s between neighbours.
	/// </summary>
	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;

	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	/// <summary>
	/// 4000 is ten times VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU (400), and both are far above
	/// BROJ_POENA_ZA_JEDNU_SEKUNDU (15).
	/// </summary>
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

	/// <summary>
	/// Scale 1.1, alpha floor 0.5 and 0.5 s duration.
	/// </summary>
	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;

	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
	
	/// <summary>
	/// Three parallel sets of bools and float timers, one set per numbered star. The false
	/// initializers equal the defaults.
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
	
	/// <summary>
	/// Int counters that start at 0.
	/// </summary>
	private int brojPoenaIgracaLevelCompleted;
	private int ukupanPrebaceniBrojPoena;
	private int brojPoenaKojiSePrikazujuUScore;
	private int vremeKojeSePrikazujeUTime;
	private int brojPoenaIgracaIzScore;
	private int brojPoenaIgracaIzTime;
	
	private int indexPoslednjeIspusteneZvezdiceScore;
	private int indexPoslednjeIspusteneZvezdiceTime;
	
	private bool animiranjeUTokuIzScore;
	private bool animiranjeUTokuIzTime;
	private bool cekamoPrikazPoena;

	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;
	
	/// <summary>
	/// The two caps, 30 for score and 70 for time, add up to 100 stars.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;
	
	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;
	
	/// <summary>
	/// A frame cap of 1000, and a counter that starts at 0.
	/// </summary>
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	private int indexZaCekanje;

	/// <summary>
	/// 0.4 s, and both the starting size and the starting alpha are 0.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;

	private float klikUPraznoKoordinataX;
	private float klikUPraznoKoordinataY;
	private float timeOfAnimationKlikUPrazno;
	private bool animacijaUTokuKlikUPrazno;
	
	/// <summary>
	/// Template references assigned in the Inspector. Arrays such as mustraZoomIn hold several
	/// objects, while the matching private slot holds one GameObject.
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
	/// Private and without SerializeField, so Unity does not serialize these. They stay null until
	/// assigned at run time, and each of these seven matches a mustra* field name without the
	/// prefix.
	/// </summary>
	GameObject pozadina;
	GameObject podlogaZaHint;
	GameObject podlogaZaImenaPredmeta;
	GameObject zoomIn;
	GameObject backToMainMenu;
	GameObject score;
	GameObject time;
	
	/// <summary>
	/// Null until assigned, and named after mustraZanimacijaLeptir and mustraZanimacijaLeptirBlue.
	/// </summary>
	GameObject zanimacijaLeptir;
	GameObject zanimacijaLeptirBlue;

	/// <summary>
	/// Null until assigned. The LeaveCurrentLevel, TimesUp, LevelFinished, WatchOut and RelaxedMode
	/// slots each match a mustra* name.
	/// </summary>
	GameObject leaveCurrentLevelPozadina;
	GameObject leaveCurrentLevelYes;
	GameObject leaveCurrentLevelNo;

	GameObject timesUpPozadina;
	GameObject timesUpTryAgain;

	GameObject levelFinishedPozadina;
	GameObject levelFinishedContinue;

	GameObject watchOutPozadina;
	GameObject watchOutOK;
	GameObject watchOutStrelica;

	GameObject relaxedModePozadina;
	GameObject relaxedModeOK;
	/// <summary>
	/// Public and serialized, unlike the relaxedMode slots around it, so these three come from the
	/// Inspector.
	/// </summary>
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

	/// <summary>
	/// Three numbered slots sit beside the single mustraZvezdicaVelika field, and the Ghost set
	/// beside mustraZvezdicaVelikaGhost. All six are null until assigned.
	/// </summary>
	GameObject zvezdica1Velika;
	GameObject zvezdica2Velika;
	GameObject zvezdica3Velika;

	GameObject zvezdica1VelikaGhost;
	GameObject zvezdica2VelikaGhost;
	GameObject zvezdica3VelikaGhost;

	/// <summary>
	/// Null until assigned, and named after mustraKlikUPrazno.
	/// </summary>
	GameObject klikUPrazno;
}
