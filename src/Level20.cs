/*
 * Declares the data of the Level20 MonoBehaviour, a partial class, grouped by feature:
 * inspector-wired object references (mostly the mustra fields), private GameObject slots for the
 * live objects (most named like their mustra field without that prefix), layout coordinates,
 * animation durations and the float timers that go with them, score and star thresholds, and bool
 * flags for which effect or popup is running. Coordinates mirror around 0: score sits at -697 and
 * time at 697, and the YES and NO buttons sit at -135 and 135. Public fields are shared with other
 * scripts and the Inspector, while private ones start at C# defaults.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level20 : MonoBehaviour
{
	/// <summary>
	/// Being static, docpath is shared by every Level20 instance and is not serialized by Unity, so
	/// it keeps its value across scene loads within one run and is null until code assigns it.
	/// </summary>
	public static string docpath ; // path of our file

	/// <summary>
	/// Public fields are serialized by Unity and normally wired in the Inspector. Values set there
	/// replace any value given at declaration.
	/// </summary>
	public GameObject slikaZaIspisPredmeta;
	public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore;
	public Text textTime;
	public GameObject slikaZaTextLevelCompleted;
	public Text textLevelCompleted;
	public GameObject slikaZaMenijeULevelu;
	/// <summary>
	/// The length of images is whatever the Inspector or code sets. Nothing in this declaration
	/// ties it to UKUPAN_BROJ_PREDMETA.
	/// </summary>
	public Image[] images;

	/// <summary>
	/// Stays null until an array of 2D raycast results is assigned to it.
	/// </summary>
	private RaycastHit2D[] hits;

	/// <summary>
	/// Spread over UKUPAN_BROJ_NIVOA, this gives 4000 / 120, about 33 bytes per level slot.
	/// </summary>
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000; // samo jedna informacija BYTE je sve sto nam treba, koje treba ostavljati za svaki nivo, ali cu ostaviti u odnosu na svoj prethodni projekat, da moze nesmetano da se iz nricnog ucita

	/// <summary>
	/// Uses the same units as the coordinate constants. For example, half of 1152 is 576, so the
	/// score and time texts at y 544 sit 32 below that value.
	/// </summary>
	private const int VISINA_KAMERE = 1152;
	private bool cheat;

	private const int UKUPAN_BROJ_NIVOA = 120; // ovo bi trebalo da je ustvari 60, ali cu ostaviti zarad kompatibilnosti sa principom koriscenja koda za generisanje levela, u odnosu na prethodni projekat, gde je finalni backup ostavljen 60 ovaj parametar, dok na pocetku bijo 120

	private const int UKUPAN_BROJ_PREDMETA = 60;
	/// <summary>
	/// Twelve of the sixty item entries are the sought ones, one in five.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	/// <summary>
	/// Ten rows matches the two ID enums below: NASLOV takes 0, and WATCH_OUT_ID runs from PRVI_RED
	/// = 1 to DEVETI_RED = 9.
	/// </summary>
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
	/// <summary>
	/// TIMED is 0, the C# default for an int. So currentPlayerTimedRelaxedMode matches TIMED until
	/// something else is assigned.
	/// </summary>
	enum TIMED_RELAXED_MODE { TIMED = 0 }
	enum UKUPAN_BROJ_REDOVA_U_MENIJU_ID { NASLOV = 0 }
	/// <summary>
	/// Each member after PRVI_RED counts up by one, so DEVETI_RED is 9, and 0 stays free for
	/// NASLOV.
	/// </summary>
	enum WATCH_OUT_ID { PRVI_RED = 1, DRUGI_RED, TRECI_RED, CETVRTI_RED, PETI_RED, SESTI_RED, SEDMI_RED, OSMI_RED, DEVETI_RED }

	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;

	/// <summary>
	/// The hint and its podloga share -927, -512, so one is placed exactly over the other.
	/// </summary>
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;

	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

	private const int HINT_KOORDINATA_X = -927;
	private const int HINT_KOORDINATA_Y = -512;

	/// <summary>
	/// Back to main menu and zoom in share x 928. Their y values, -544 and -480, differ by 64, so
	/// they stack on the same column. The -480 also matches PODLOGA_ZA_PREDMETE_KOORDINATA_Y.
	/// </summary>
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

	private const int ZOOM_IN_KOORDINATA_X = 928;
	private const int ZOOM_IN_KOORDINATA_Y = -480;

	/// <summary>
	/// The score at -697 and the time at 697 mirror each other across x 0 at the same height 544.
	/// </summary>
	private const int SCORE_KOORDINATA_X = -697;
	private const int SCORE_KOORDINATA_Y = 544;

	private const int TIME_KOORDINATA_X = 697;
	private const int TIME_KOORDINATA_Y = 544;

	/// <summary>
	/// Both centre fields start at 0, matching POZADINA_KOORDINATA_X and Y, until assigned.
	/// </summary>
	private float pozadinaCentarXOsa; // za kasnije generisanje nivoa, postavljam ovu promenljivu na samoj sceni, u zavisnosti koliko ona uvecava ekran u odnosu na visinu 1280
	private float pozadinaCentarYOsa;

	private int currentPlayerBrojPoena;

	/// <summary>
	/// Public int copy of the remaining time. currentPlayerFloatPreostaloVreme holds the same
	/// quantity as a float, so it can keep fractions the int drops.
	/// </summary>
	public int currentPlayerPreostaloVreme;

	private float currentPlayerFloatPreostaloVreme;

// TIMED/RELAXED MODE
	public int currentPlayerTimedRelaxedMode;

// BROJ POENA
	private int currentPlayerOsvojenBrojZvezdica;
	/// <summary>
	/// Private and starting at 0, as does currentPlayerOsvojenBrojZvezdica above it.
	/// </summary>
	private int brojZvezdica;

	/// <summary>
	/// Dividing 370 by 18 gives about 20.5, so roughly twenty letters of average width fit in this
	/// width.
	/// </summary>
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;
	private const float PROSECNA_SIRINA_SLOVA = 18f;

	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;

	/// <summary>
	/// This 0.25 equals TOTAL_TIME_OF_ANIMATION and every popup duration below. The longer 1.2
	/// applies to the item name fade in.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;

	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;

	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;

	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;

	/// <summary>
	/// Private timer that starts at 0, paired with the fade in durations above.
	/// </summary>
	private float timeOfAnimationFadeIn;

	private const int SCORE_VELICINA_FONTA = 40;
	private const int TIME_VELICINA_FONTA = 40;

	// vrednosti promenljive text sa pozicijom SCORE se menjaju svaki put kada se osvoji dodatan poen
	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;

	/// <summary>
	/// Shares the y offset 53 with the score text but uses a smaller x offset, 110 against 190.
	/// </summary>
	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;

	private const float BRZINA_POMERANJA_POENA = 1200f;

	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

	/// <summary>
	/// Caps the count at 50 for each point award, while MAX_BROJ_ZVEZDICA_IZ_SCORE and
	/// MAX_BROJ_ZVEZDICA_IZ_TIME below set their own caps.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;

	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;

	/// <summary>
	/// The scale range runs from 0.3 to 0.6, so the largest is twice the smallest.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

	/// <summary>
	/// These public bools can be read and set by other scripts and start false unless the Inspector
	/// sets them.
	/// </summary>
	public bool animiranjePoena;

	public bool animiranjeScore;

	public bool animiranjeZvezdicaPoen;

	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;

	/// <summary>
	/// The minimum pause of 0.01 is one tenth of DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN (0.1).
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
	/// ColorBlock is a struct, so this field holds its own copy of the colour values rather than a
	/// reference.
	/// </summary>
	public ColorBlock theColor;
	public GameObject[] mustraHint;

	/// <summary>
	/// Private and not serialized, so it is null until code assigns it.
	/// </summary>
	private GameObject hintHint;

	private const int BROJ_ZVEZDICA_ZA_HINT = 8;

	private const float KASNJENJE_ZVEZDICE = 0.12f;

	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;

	/// <summary>
	/// Public and starting at 0 unless set in the Inspector or by another script.
	/// </summary>
	public int redniBrojPredmetaNaKojiPokazujeHint;

	public float trenutnoVremePunjenjaHint;

	/// <summary>
	/// Start and end x, y of the hint movement, kept as four separate floats.
	/// </summary>
	private float pocetnaPozicijaXHint;
	private float pocetnaPozicijaYHint;
	private float krajnjaPozicijaXHint;
	private float krajnjaPozicijaYHint;

	private float timeOfAnimationHintTotal;

	public bool hintUToku;

	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f; // sluzi za ceo hint, koji pri tome ima tri vidljiva hinta: fade in, pomeranje ka predmetu i okretanje zvezdice i fade out
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f; // mali delay pre pozivanja hint3
	/// <summary>
	/// The 0.38 turn is a small part of the 5 given to UKUPNO_VREME_ANIMACIJE_HINT2.
	/// </summary>
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f; // strelice koje se postepeno pojavljuju

	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80f;

	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;

	/// <summary>
	/// The appearance window runs from 20 to 22, and both bounds exceed the 15 given to
	/// UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR.
	/// </summary>
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;

	/// <summary>
	/// This one runs from 1300 to -1300. The blue one below mirrors it from -1300 to 1300, so each
	/// covers 2600 in x at y 0.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;

	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;

	/// <summary>
	/// Private state for the leptir effect. The bool starts false and the floats and counter start
	/// at 0.
	/// </summary>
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
	/// scaleLeptir is a separate private float that starts at 0, not at 0.7.
	/// </summary>
	private const float SCALE_NORMAL_LEPTIR = 0.7f;

	private float scaleLeptir;


	public bool animiranjeNadjenogPredmeta;


	// Zoom in GUI:

	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
	/// <summary>
	/// Zoom runs from 1 to 2, a doubling, over UKUPNO_VREME_ANIMACIJE_ZOOM_IN of 0.5.
	/// </summary>
	private const float MIN_ZUMIRANJE = 1f;
	private const float MAX_ZUMIRANJE = 2f;
	/// <summary>
	/// Both axes use the same 150 margin, and MAX_POMERAJ_JURENJA_HINTA limits the shift to 20.
	/// </summary>
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
	private const float MAX_POMERAJ_JURENJA_HINTA = 20f;

	private float timeOfAnimationZoomIn;

	/// <summary>
	/// Public, so other scripts can read whether zoom is on. It starts false.
	/// </summary>
	public bool zumiranjeUkljuceno;

	//ovde smestam originalne koordinate ove pozadine (odnosno pomerene za koliko zumira) za svaki slucaj. privremena promenljiva
	private float pozadinaCentarXOsaUvecan;
	private float pozadinaCentarYOsaUvecan;

	/// <summary>
	/// Current, previous and delta mouse positions, each stored as separate x and y floats that
	/// start at 0.
	/// </summary>
	private float mousePosX;
	private float mousePosY;

	private float oldMousePosX;
	private float oldMousePosY;
	private float deltaMousePosX;
	private float deltaMousePosY;


	/// <summary>
	/// Private maximum distances on each axis. They start at 0 until assigned.
	/// </summary>
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;


// LEAVE CURRENT LEVEL POPUP:
	// koordinate popup-a
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0f;
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0f;

	/// <summary>
	/// YES at -135 and NO at 135 mirror each other at the same y of -160.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135f;
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160f;

	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135f;
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160f;

	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0;
	/// <summary>
	/// The title is at y 150, and the two rows at 30 and -30 sit 60 apart, symmetric around 0.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150;

	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0;
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;

	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;

	private float timeOfAnimationLeaveCurrentLevel;


// TIMES UP POPUP:
	// koordinate popup-a
	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0f;
	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0f;

	/// <summary>
	/// TRY AGAIN at y -190 sits below the lowest row at -80.
	/// </summary>
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0f;
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190f;
	
	
	/// <summary>
	/// Rows step down from the title at 200 through 120, 60, -20 and -80.
	/// </summary>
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


// LEVEL FINISHED POPUP:
	// koordinate popup-a
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0f;
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0f;

	/// <summary>
	/// CONTINUE uses the same 0, -190 as TIMES_UP_TRY_AGAIN.
	/// </summary>
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0f;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190f;


	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;

	/// <summary>
	/// The first row is shifted left to x -160, unlike the centred title at 0.
	/// </summary>
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;


	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;

	private float timeOfAnimationLevelFinished;


// WATCH OUT POPUP:
	// koordinate popup-a
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687f;
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50f;

	private const float WATCH_OUT_OK_KOORDINATA_X = 687f;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140f;

	// koordinate strelice za highlight
	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
	private const float WATCH_OUT_BRZINA_STRELICE = 10f;
	/// <summary>
	/// AMPLITUDA_STRELICE of 20 and WATCH_OUT_BRZINA_STRELICE of 10 are set apart from the arrow
	/// position fields that follow.
	/// </summary>
	private const float AMPLITUDA_STRELICE = 20f;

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

	/// <summary>
	/// Private timer for the watch out popup, paired with
	/// UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT.
	/// </summary>
	private float timeOfAnimationWatchOut;

	// ovde smestam vrednost, to je dal je watch out ukljucen ili ne da bih se ophodio sa informacijama drugih srkipti
	public bool watchOutJeAktiviran;

// RELAXED MODE POPUP
	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597f;
	/// <summary>
	/// The popup is centred at x 597, 90 left of the watch out popup at 687.
	/// </summary>
	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50f;

	private const float RELAXED_MODE_OK_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_OK_KOORDINATA_Y = -210f;

	/// <summary>
	/// The toggle's y of 140 matches RELAXED_MODE_DRUGI_RED, but its x of 200 is far from the
	/// popup's 597.
	/// </summary>
	private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 200f;
	private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = 140f;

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

	/// <summary>
	/// The fifth row is shifted 60 right of the others, to 657 instead of 597.
	/// </summary>
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;
	
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;

	private float timeOfAnimationRelaxedMode;


// LEVEL COMPLETED
	// koordinate zvedice1, 2 i 3
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170f;
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40f;

	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0f;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0f;

	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170f;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40f;

	/// <summary>
	/// The 20 and -20 rotations mirror the first and third stars.
	/// </summary>
	private const float ROTACIJA_ZVEZDICA1 = 20f;
	private const float ROTACIJA_ZVEZDICA3 = -20f;

	// koordinate teksta koji se postavlja
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130f;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115f;


	// ZVEZDICA SCORE I TIME

	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;

	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;
	
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

	/// <summary>
	/// Thresholds rise from 1000 to 8000 to 13000, so each level of stars needs more points than
	/// the one before.
	/// </summary>
	private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private const int BROJ_POENA_TRI_ZVEZDICE = 13000;

	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	/// <summary>
	/// The 4000 and the 400 below are in a ratio of 10 to 1.
	/// </summary>
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

	//ZVEZDICE 1, 2 i 3 su u stvari uvecane zvezdice koje se prikazuju na Level Completed pozadini

	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;

	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

	// za sledjenje statusa izbacivanja
	private bool postavljenaZvezdica1;
	private bool postavljenaZvezdica2;
	private bool postavljenaZvezdica3;

	// za sledjenje statusa animacije
	private bool animiranjeZvezdice1UToku;
	private bool animiranjeZvezdice2UToku;
	private bool animiranjeZvezdice3UToku;

	/// <summary>
	/// One timer per star, so the three animations can run on separate clocks.
	/// </summary>
	private float timeOfAnimationZvezdica1;
	private float timeOfAnimationZvezdica2;
	private float timeOfAnimationZvezdica3;

	// za prenos u Score
	private int brojPoenaIgracaLevelCompleted;

	/// <summary>
	/// Private counters that start at 0.
	/// </summary>
	private int ukupanPrebaceniBrojPoena;

	// za Score koji se stalno uvecava
	private int brojPoenaKojiSePrikazujuUScore;
	// za Time koji se stalno smanjuje
	private int vremeKojeSePrikazujeUTime;
	// za ovaj ker za score
	private int brojPoenaIgracaIzScore;
	// za ovaj ker za time
	private int brojPoenaIgracaIzTime;
	// ovaj ker je index GameObject-a zvezdice koji se pali on-click
	private int indexPoslednjeIspusteneZvezdiceScore;
	// ovaj ker je index GameObject-a zvezdice koji se pali on-click
	private int indexPoslednjeIspusteneZvezdiceTime;

	// za sledjenje statusa animacije
	private bool animiranjeUTokuIzScore;
	private bool animiranjeUTokuIzTime;

	/// <summary>
	/// Private flag that starts false.
	/// </summary>
	private bool cekamoPrikazPoena;

	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

	// INFORMACIJA O TIME I SCORE SE SMESTA NA PROMENLJIVU SCORE STA ZNACI DA MI TIME NE TRAJE DALJE KAD SE FINISIRA NIVO, NEGO GA SMESTAMO
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;

	/// <summary>
	/// This start point equals SCORE_KOORDINATA_X and Y, and the time start point below equals
	/// TIME_KOORDINATA_X and Y.
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697f;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544f;

	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;

	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697f;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544f;
	
	/// <summary>
	/// A frame count rather than a time, paired with the int indexZaCekanje that starts at 0.
	/// </summary>
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	
	private int indexZaCekanje;
	
	
	
	// KLIK U PRAZNO
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	/// <summary>
	/// Both the start size and the start alpha are 0. The effect lasts 0.4, longer than the 0.25
	/// popups.
	/// </summary>
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;

	private float klikUPraznoKoordinataX;
	private float klikUPraznoKoordinataY;

	private float timeOfAnimationKlikUPrazno;
	
	private bool animacijaUTokuKlikUPrazno;

	// MUSTRE
	public GameObject mustraPozadina;
	public GameObject mustraPodlogaZaHint;
	public GameObject mustraPodlogaZaImenaPredmeta;
	public GameObject[] mustraZoomIn;
	public GameObject[] mustraBackToMainMenu;
	/// <summary>
	/// Unlike most mustra fields, mustraPredmeti has no same-named private slot.
	/// </summary>
	public GameObject[] mustraPredmeti;
	public GameObject mustraZvezdicaZaHint;

	public GameObject mustraScore;
	public GameObject mustraTime;

	/// <summary>
	/// Public reference. Like the other mustra fields, it stays null unless wired.
	/// </summary>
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
	/// Without an access modifier these fields are private, and Unity does not serialize them, so
	/// each is null until code fills it.
	/// </summary>
	GameObject pozadina;
	GameObject podlogaZaHint;
	GameObject podlogaZaImenaPredmeta;
	GameObject zoomIn;
	GameObject backToMainMenu;
	GameObject score;
	GameObject time;
	GameObject zanimacijaLeptir;
	GameObject zanimacijaLeptirBlue;
	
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
	/// Public UI references for the timed or relaxed mode, wired like the other public fields.
	/// </summary>
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	/// <summary>
	/// Typed as LevelTimedRelaxedModeScript, so only a component of that type can be wired here.
	/// </summary>
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

// LEVEL COMPLETED
	GameObject zvezdica1Velika;
	GameObject zvezdica2Velika;
	GameObject zvezdica3Velika;

	GameObject zvezdica1VelikaGhost;
	GameObject zvezdica2VelikaGhost;
	GameObject zvezdica3VelikaGhost;

	// KLIK U PRAZNO
	GameObject klikUPrazno;
}
