/*
 * Declares the state of the Level11 MonoBehaviour and contains no logic. It holds prefab and UI
 * references that are assigned in the Unity Inspector, private GameObject fields for the objects
 * in the scene, and constants for timing, positions and scoring. Public fields are serialized by
 * Unity, so their values come from the scene, not from this code. Private fields start at the C#
 * defaults of zero, false or null. Positions are pixel offsets from a screen center at 0,0, with
 * the top HUD row at y 544 and the bottom controls between y -480 and -544; times are in seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level11 : MonoBehaviour {

	//klase
	public static string docpath;

	public GameObject slikaZaIspisPredmeta;
	public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore;
	public Text textTime;
	public GameObject slikaZaTextLevelCompleted;
	public Text textLevelCompleted;
	public GameObject slikaZaMenijeULevelu;
	/// <summary>
	/// Public, so Unity fills the array from the Inspector; its length depends on the scene, not on
	/// any constant here.
	/// </summary>
	public Image[] images;
	/// <summary>
	/// Private and never assigned here, so it stays null until code writes a result array into it.
	/// </summary>
	RaycastHit2D[] hits;

	//konstante
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
	/// <summary>
	/// Half of 1152 is 576, so the HUD rows at y 544 and y -544 sit 32 px inside that range on both
	/// sides.
	/// </summary>
	private const int VISINA_KAMERE = 1152;
	/// <summary>
	/// A plain instance field, not a const, so it can change at run time; it starts as false for
	/// every instance.
	/// </summary>
	private bool cheat = false;
	private const int UKUPAN_BROJ_NIVOA  = 120;
	private const int UKUPAN_BROJ_PREDMETA = 60;
	/// <summary>
	/// 12 is one fifth of the 60 declared above.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;

	/// <summary>
	/// These values equal the HINT coordinates below, so both objects are centered on the same
	/// point (-927, -512).
	/// </summary>
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;

	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

	private const int HINT_KOORDINATA_X = -927;
	private const int HINT_KOORDINATA_Y = -512;

	/// <summary>
	/// It shares x 928 with the zoom control, and the two sit 64 px apart vertically (-544 against
	/// -480).
	/// </summary>
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;


	private const int ZOOM_IN_KOORDINATA_X = 928;
	private const int ZOOM_IN_KOORDINATA_Y = -480;

	/// <summary>
	/// Score and time mirror each other across the vertical center line (x -697 and x 697) on the
	/// same top row.
	/// </summary>
	private const int SCORE_KOORDINATA_X = -697;
	private const int SCORE_KOORDINATA_Y = 544;

	private const int TIME_KOORDINATA_X = 697;
	private const int TIME_KOORDINATA_Y = 544;

	//konstante za animaciju teksta
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;
	private const float PROSECNA_SIRINA_SLOVA = 18f;
	/// <summary>
	/// These are instance fields, not constants, so the background center can move at run time; the
	/// zoom fields further down hold a separate pair for the enlarged state.
	/// </summary>
	private float pozadinaCentarXOsa;
	private float pozadinaCentarYOsa;

	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
	/// <summary>
	/// This is one of several 0.25 s durations in the class; the fade-ins of the dialogs further
	/// down use the same value.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;//u sekundama
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;

	//konstante za animaciju za dodavanje poena
	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;

	private float timeOfAnimationFadeIn;

	private int currentPlayerBrojPoena;
	
	/// <summary>
	/// The public int and the private float below form a pair; the float can count fractions of a
	/// second between whole-second changes.
	/// </summary>
	public int currentPlayerPreostaloVreme;

	private float currentPlayerFloatPreostaloVreme;

	/// <summary>
	/// An int rather than a bool, so code that reads it compares numeric values.
	/// </summary>
	public int currentPlayerTimedRelaxedMode;

	private int currentPlayerOsvojenBrojZvezdica;

	private int brojZvezdica;

	
	//konstantne vezane za score i time
	private const int SCORE_VELICINA_FONTA = 40;
	private const int TIME_VELICINA_FONTA = 40;
	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;
	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;

	/// <summary>
	/// At 1200 px/s, the 0.5 s of UKUPNO_VREME_ANIMIRANJA_SCORE covers 600 px.
	/// </summary>
	private const float BRZINA_POMERANJA_POENA = 1200f;//px/s
	
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
	
	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	/// <summary>
	/// The scale range runs from 0.3 to 0.6, so the largest value is twice the smallest.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
	/// <summary>
	/// Public so that other components can read the state; the three flags are independent and more
	/// than one can be true at once.
	/// </summary>
	public bool animiranjePoena; //da li je u toku animiranje odjednom nagomilanih poena
	public bool animiranjeScore; //da li je u toku animiranje score-a
	public bool animiranjeZvezdicaPoen; //da li je u toku animiranje padanja zvezdica poena

	//parametri koji sluze za padanje zvezdica poena
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;
	/// <summary>
	/// This lower bound of 0.01 s sits below the 0.1 s step that follows, which keeps a shortened
	/// gap from reaching zero.
	/// </summary>
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN 
	= 0.01f;
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;

	private float timeOfAnimationScore;

	//atributi za prikaz hint-a
	public GameObject slikaZaHint;
	public Button buttonZaHint;
	/// <summary>
	/// A Unity UI ColorBlock holds the button colors for the normal, highlighted, pressed and
	/// disabled states, plus a color multiplier and a fade duration.
	/// </summary>
	public ColorBlock theColor;
	/// <summary>
	/// An array of prefabs, while hintHint is a single private instance, so one object at a time is
	/// held for the hint.
	/// </summary>
	public GameObject[] mustraHint;
	private GameObject hintHint;
	private const int BROJ_ZVEZDICA_ZA_HINT = 8;
	private const float KASNJENJE_ZVEZDICE = 0.12f;
	/// <summary>
	/// 50 px is the radius of the circle the hint stars move along.
	/// </summary>
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;
	public int redniBrojPredmetaNaKojiPokazujeHint;

	//punjenje hint-a
	public float trenutnoVremePunjenjaHint;
	private float pocetnaPozicijaXHint;
	private float pocetnaPozicijaYHint;
	private float krajnjaPozicijaXHint;
	private float krajnjaPozicijaYHint;

	private float timeOfAnimationHintTotal;
	public bool hintUToku;
	/// <summary>
	/// The three hint durations grow from 2 s to 5 s to 7 s.
	/// </summary>
	const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
	const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
	/// <summary>
	/// If one turn takes 0.38 s, the 5 s of HINT2 holds about 13 turns (5 / 0.38 ≈ 13.2).
	/// </summary>
	const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
	const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;

	//parametri za zanimacija leptir
	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;//u sekundama
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80f;//u pixelima(centar ekrana je 0)
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;//u sekundama
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;//u sekundama
	/// <summary>
	/// The gap is a value between 20 and 22 s, so every appearance waits at least 5 s longer than
	/// the 15 s animation.
	/// </summary>
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;//u sekundama minimalni razmak
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;//u sekundama maksimalni razmak

	/// <summary>
	/// The first butterfly travels from x 1300 to x -1300, a 2600 px path; over 15 s that is about
	/// 173 px/s.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;

	/// <summary>
	/// The blue butterfly uses the same 2600 px path in the opposite direction, from left to right.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;
	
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
	/// Stored separately from scaleLeptir, so the current scale can change and still be reset to
	/// 0.7.
	/// </summary>
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	private float scaleLeptir;

	//konstante za nadjen predmet animacija
	public bool animiranjeNadjenogPredmeta;

	//konstante vezane za povecavanje pozadine
	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
	/// <summary>
	/// Zoom runs from 1 to 2, which means at most double size, and it animates over 0.5 s.
	/// </summary>
	private const float MIN_ZUMIRANJE = 1f;
	private const float MAX_ZUMIRANJE = 2f;
	/// <summary>
	/// These are 150 px margins on each axis; together with the 20 px step below they limit how far
	/// the view moves toward the hint target.
	/// </summary>
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
	private const float MAX_POMERAJ_JURENJA_HINTA = 20f;
	private float timeOfAnimationZoomIn;
	public bool zumiranjeUkljuceno;
	private float pozadinaCentarXOsaUvecan;
	private float pozadinaCentarYOsaUvecan;
	/// <summary>
	/// The current and previous mouse positions are kept so that their difference can be stored in
	/// the delta fields.
	/// </summary>
	private float mousePosX;
	private float mousePosY;
	private float oldMousePosX;
	private float oldMousePosY;
	private float deltaMousePosX;
	private float deltaMousePosY;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

	//parametri za mustru leave current level
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0f;
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0f;
	/// <summary>
	/// The Yes and No buttons mirror each other at x ±135 on the same row, y -160.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135f;
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160f;

	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135f;
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160f;

	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150f;
	/// <summary>
	/// The text rows sit at y 30 and y -30, 60 px apart and centered on the dialog, with the title
	/// 120 px above the first row.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30f;
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30f;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;//u sekundama

	private float timeOfAnimationLeaveCurrentLevel;

	//parametri za mustru times up
	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0f;
	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0f;

	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0f;
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190f;

	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0f;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200f;
	/// <summary>
	/// The four rows sit at y 120, 60, -20 and -80; the gap between the second and third row is 80
	/// px, while the other gaps are 60 px.
	/// </summary>
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0f;
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120f;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0f;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60f;
	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0f;
	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20f;
	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0f;
	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80f;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;//u sekundama

	private float timeOfAnimationTimesUp;

	//parametri za mustru level finished
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0f;
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0f;

	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0f;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190f;

	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0f;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200f;
	/// <summary>
	/// This row is offset 160 px to the left, while the level-completed text below sits 130 px to
	/// the right on a matching y of 115.
	/// </summary>
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160f;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115f;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;//u sekundama

	private float timeOfAnimationLevelFinished;

	//parametri za mustru watch out
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687f;
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50f;

	private const float WATCH_OUT_OK_KOORDINATA_X = 687f;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140f;

	/// <summary>
	/// The arrow's x of 697 equals TIME_KOORDINATA_X, and its y of 420 is 124 px below the time
	/// row.
	/// </summary>
	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697f;
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420f;
	private const float WATCH_OUT_BRZINA_STRELICE = 10f;
	/// <summary>
	/// A 20 px amplitude with a speed of 10 means the arrow swings back and forth around its base
	/// position.
	/// </summary>
	private const float AMPLITUDA_STRELICE = 20f;

	private float trenutnaPozicijaXWatchOutStrelica;
	private float trenutnaPozicijaYWatchOutStrelica;
	private float timeOfAnimationStrelica;

	private const float WATCH_OUT_NASLOV_KOORDINATA_X = 687f;
	private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240f;
	private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687f;
	private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160f;
	private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687f;
	private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100f;
	private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687f;
	private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40f;
	private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687f;
	private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20f;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;//u sekundama

	private float timeOfAnimationWatchOut;
	/// <summary>
	/// Public, so other components can check whether the panel is showing.
	/// </summary>
	public bool watchOutJeAktiviran;

	//parametri za mustru relaxed mode
	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50f;

	private const float RELAXED_MODE_OK_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_OK_KOORDINATA_Y = -210f;

	private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 200f;
	private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = 140f;

	private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290f;
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200f;
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140f;
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60f;
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0f;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657f;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80f;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;//u sekundama

	private float timeOfAnimationRelaxedMode;

	//parametri level completed
	
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170f;
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40f;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0f;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0f;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170f;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40f;
	/// <summary>
	/// The outer stars tilt in opposite directions, +20 and -20 degrees, to mirror each other.
	/// </summary>
	private const float ROTACIJA_ZVEZDICA1 = 20f;
	private const float ROTACIJA_ZVEZDICA3 = -20f;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130f;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115f;
	
	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;//u pixelima
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;//u sekundama
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;//u sekundama
	private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	/// <summary>
	/// The thresholds rise strictly (1000, 8000, 13000), so a score that reaches a higher threshold
	/// also passes the lower ones.
	/// </summary>
	private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private const int BROJ_POENA_TRI_ZVEZDICE = 13000;
	/// <summary>
	/// At 15 points per second, 60 s left on the clock would be worth 900 points.
	/// </summary>
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	/// <summary>
	/// These two values differ by a factor of 10 (4000 against 400).
	/// </summary>
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;//u sekundama
	/// <summary>
	/// The set flag, the in-progress flag and the timer are kept as a group of three for each of
	/// the three stars.
	/// </summary>
	private bool postavljenaZvezdica1;//koristi animacija
	private bool postavljenaZvezdica2;//koristi animacija
	private bool postavljenaZvezdica3;//koristi animacija
	private bool animiranjeZvezdice1UToku;
	private bool animiranjeZvezdice2UToku;
	private bool animiranjeZvezdice3UToku;
	private float timeOfAnimationZvezdica1;
	private float timeOfAnimationZvezdica2;
	private float timeOfAnimationZvezdica3;

	/// <summary>
	/// Kept apart from the two display counters below, so the starting total stays known while the
	/// shown values change.
	/// </summary>
	private int brojPoenaIgracaLevelCompleted;//osnovni broj poena kad se ude u level completed

	private int ukupanPrebaceniBrojPoena;

	private int brojPoenaKojiSePrikazujuUScore;//trenutno koliko poena igrac ima u Score
	private int vremeKojeSePrikazujeUTime;//trenutno vreme koliko igrac ima sekundi u Time

	/// <summary>
	/// The amounts still to be moved from score and from time are tracked separately, each with its
	/// own index of the last star released.
	/// </summary>
	private int brojPoenaIgracaIzScore;//koliko ce se treba poena rasporediti u score
	private int brojPoenaIgracaIzTime;//koliko ce se treba poena rasporediti u time
	private int indexPoslednjeIspusteneZvezdiceScore;
	private int indexPoslednjeIspusteneZvezdiceTime;
	
	private bool animiranjeUTokuIzScore;
	private bool animiranjeUTokuIzTime;

	//atributi za cekanje da se animacije zavrse za izlazak iz levela
	private bool cekamoPrikazPoena;

	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

	/// <summary>
	/// Up to 30 stars come from the score and up to 70 from the time, for at most 100 in total;
	/// each stream starts at the position of its own HUD label.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697f;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544f;

	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697f;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544f;

	/// <summary>
	/// A cap on frames spent waiting; at 60 frames per second, 1000 frames is about 16.7 s.
	/// </summary>
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	/// <summary>
	/// Counts frames up to MAX_BROJ_FREJMOVA_ZA_CEKANJE.
	/// </summary>
	private int indexZaCekanje;

	//parametri za click in the void
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	/// <summary>
	/// Both the size and the alpha start at 0, so this effect grows and fades in from nothing over
	/// 0.4 s.
	/// </summary>
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;
	/// <summary>
	/// Holds the point of the last click so that the effect appears at that point.
	/// </summary>
	private float klikUPraznoKoordinataX;
	private float klikUPraznoKoordinataY;
	private float timeOfAnimationKlikUPrazno;
	private bool animacijaUTokuKlikUPrazno;

	//atributi
	public	GameObject mustraPozadina;
	public	GameObject mustraPodlogaZaHint;
	public	GameObject mustraPodlogaZaImenaPredmeta;
	/// <summary>
	/// Several templates are public arrays, while the matching private field below holds a single
	/// GameObject, for example mustraZoomIn and zoomIn.
	/// </summary>
	public	GameObject[] mustraZoomIn;
	public	GameObject[] mustraBackToMainMenu;
	public	GameObject[] mustraPredmeti;
	public	GameObject mustraZvezdicaZaHint;
	public	GameObject mustraScore;
	public	GameObject mustraTime;
	/// <summary>
	/// Like every public GameObject field here, it is null unless a prefab is assigned in the
	/// Inspector.
	/// </summary>
	public	GameObject mustraKrugZaVaranje;
	public	GameObject[] mustraPrikazPoena;
	public	GameObject mustraZvezdicaPoen;
	public	GameObject mustraZanimacijaLeptir;
	public	GameObject mustraZanimacijaLeptirBlue;

	public	GameObject mustraLeaveCurrentLevelPozadina;
	public	GameObject[] mustraLeaveCurrentLevelYes;
	public	GameObject[] mustraLeaveCurrentLevelNo;
	public	GameObject mustraTimesUpPozadina;
	public	GameObject[] mustraTimesUpTryAgain;
	public	GameObject mustraLevelFinishedPozadina;
	public	GameObject[] mustraLevelFinishedContinue;
	public	GameObject mustraWatchOutPozadina;
	public	GameObject[] mustraWatchOutOK;
	public	GameObject mustraWatchOutStrelica;
	public	GameObject mustraRelaxedModePozadina;
	public	GameObject[] mustraRelaxedModeOK;

	public	GameObject mustraZvezdicaVelika;
	public	GameObject mustraZvezdicaVelikaGhost;
	public	GameObject mustraZvezdicaScore;
	public	GameObject mustraZvezdicaTime;
	public	GameObject mustraKlikUPrazno;


	/// <summary>
	/// These private fields are null until code assigns them.
	/// </summary>
	private	GameObject pozadina;
	private	GameObject podlogaZaHint;
	private	GameObject podlogaZaImenaPredmeta;
	private	GameObject zoomIn;
	private	GameObject backToMainMenu;
	private	GameObject score;
	private	GameObject time;
	private	GameObject zanimacijaLeptir;
	private	GameObject zanimacijaLeptirBlue;

	private	GameObject leaveCurrentLevelPozadina;
	private	GameObject leaveCurrentLevelYes;
	private	GameObject leaveCurrentLevelNo;
	private	GameObject timesUpPozadina;
	private	GameObject timesUpTryAgain;
	private	GameObject levelFinishedPozadina;
	private	GameObject levelFinishedContinue;
	private	GameObject watchOutPozadina;
	private	GameObject watchOutOK;
	private	GameObject watchOutStrelica;
	private	GameObject relaxedModePozadina;
	private	GameObject relaxedModeOK;
	public	GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	/// <summary>
	/// The toggle and the script are both public and must be assigned in the Inspector; nothing
	/// here creates them.
	/// </summary>
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;	

	/// <summary>
	/// The three solid stars and the three ghost stars below map one to one onto the ZVEZDICA1, 2
	/// and 3 coordinates.
	/// </summary>
	private GameObject zvezdica1Velika;
	private GameObject zvezdica2Velika;
	private GameObject zvezdica3Velika;

	private	GameObject zvezdica1VelikaGhost;
	private	GameObject zvezdica2VelikaGhost;
	private	GameObject zvezdica3VelikaGhost;
	/// <summary>
	/// A single field, so only one click effect is held at a time.
	/// </summary>
	private	GameObject klikUPrazno;
}
