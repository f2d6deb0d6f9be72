/*
 * Declares the state of the partial Level16 MonoBehaviour and no methods. It holds serialized UI
 * and template GameObject references, private GameObject handles, and constants paired with
 * mutable counters for layout positions, animation timing and scoring thresholds. Every instance
 * field is class-wide state, so any method of Level16 can read or change it. Public fields are
 * serialized by Unity, so values saved in the scene replace their initializers on load. The static
 * docpath is shared and is not serialized.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level16 : MonoBehaviour {


  /// <summary>
  /// Being static, one value is shared by every Level16 instance and stays set across scene loads
  /// while the app runs. Unity does not serialize static fields, so the field never appears in the
  /// Inspector and cannot be set there.
  /// </summary>
  public static string docpath="";


	public GameObject slikaZaIspisPredmeta;
	public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore;
	public Text textTime;

  public GameObject slikaZaTextLevelCompleted;
  public Text textLevelCompleted;

	public GameObject slikaZaMenijeULevelu;

	public Image[] images; //koristimo da bi se odradio fade efekat na svim slikama na levelu

	/// <summary>
	/// Array of RaycastHit2D structs that starts as null, so reading its Length before it is
	/// assigned throws a NullReferenceException.
	/// </summary>
	private RaycastHit2D[] hits;

	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
	/// <summary>
	/// Half of 1152 is 576. The largest Y magnitude among the layout constants below is 544, which
	/// is 32 less.
	/// </summary>
	private const int VISINA_KAMERE = 1152;

	private bool cheat = false;
	private const int UKUPAN_BROJ_NIVOA = 120;
	/// <summary>
	/// The 12 in UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE is a fifth of this 60. The two are independent
	/// literals, so that ratio is not enforced.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA = 60;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;

	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

	
	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
	/// <summary>
	/// These repeat the same -927 and -512 as the PODLOGA_ZA_HINT pair, but as separate literals,
	/// so moving one pair does not move the other.
	/// </summary>
	private const int HINT_KOORDINATA_X = -927;
	private const int HINT_KOORDINATA_Y = -512;
	/// <summary>
	/// Shares X 928 with ZOOM_IN; the two Y values, -544 and -480, are 64 apart.
	/// </summary>
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
	private const int ZOOM_IN_KOORDINATA_X = 928;
	private const int ZOOM_IN_KOORDINATA_Y = -480;
	/// <summary>
	/// SCORE and TIME mirror each other across X = 0 at -697 and 697 on the same Y of 544.
	/// POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE and IZ_TIME repeat these pairs as their own literals, so
	/// all four must be edited together to stay matched.
	/// </summary>
	private const int SCORE_KOORDINATA_X = -697;
	private const int SCORE_KOORDINATA_Y = 544;
	private const int TIME_KOORDINATA_X = 697;
	private const int TIME_KOORDINATA_Y = 544;

	private float pozadinaCentarXOsa;
	private float pozadinaCentarYOsa;

	/// <summary>
	/// Remaining time is kept twice, as a private float and as a public int. The int is serialized,
	/// so a value saved in the scene, not the 0 initializer, is what it holds after load; the same
	/// applies to currentPlayerTimedRelaxedMode.
	/// </summary>
	private int currentPlayerBrojPoena;
	private float currentPlayerFloatPreostaloVreme;
  public int currentPlayerPreostaloVreme = 0;
  public int currentPlayerTimedRelaxedMode = 0;
	private int currentPlayerOsvojenBrojZvezdica;
	private int brojZvezdica;

	/// <summary>
	/// Dividing 370 by 18 gives about 20.5, so about 20 whole characters of the 18-wide average fit
	/// in 370.
	/// </summary>
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370.0f;
	private const float PROSECNA_SIRINA_SLOVA = 18.0f;
	/// <summary>
	/// (float)0.9 casts a double literal and yields the same value as 0.9f; every (float)-cast
	/// constant in this class follows that pattern.
	/// </summary>
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = (float)0.9;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = (float)0.25;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = (float)1.2;
  private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = (float)0.05;
	private const float TOTAL_TIME_OF_ANIMATION = (float)0.25;
	public bool animiranjePoena = false;
	public bool animiranjeScore = false;
	public bool animiranjeZvezdicaPoen = false;

	private float timeOfAnimationFadeIn;

	private const int SCORE_VELICINA_FONTA = 40;
	private const int TIME_VELICINA_FONTA = 40;
	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;
	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;
	private const float BRZINA_POMERANJA_POENA = (float) 1200.0; //brzina u pikselima po sekundi
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = (float) 0.5;
	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
	/// <summary>
	/// Evaluated at compile time as 60 * 50 = 3000, so changing UKUPAN_BROJ_PREDMETA or
	/// MAX_BROJ_ZVEZDICA_PO_POENU changes it with no other edit.
	/// </summary>
	private const int MAX_ZVEZDICA_POEN = UKUPAN_BROJ_PREDMETA * MAX_BROJ_ZVEZDICA_PO_POENU;
	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	private const float MIN_SCALE_ZVEZDICA_POEN = (float) 0.3;
	private const float MAX_SCALE_ZVEZDICA_POEN = (float) 0.6;
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = (float) 2.0;
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = (float) 0.01;    
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = (float) 0.1;
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = (float) 20.0;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = (float) 20.0;
	private const float BRZINA_PADANA_ZVEZDICA_POEN = (float) 10.0;

	private float timeOfAnimationScore;

	//slika koja nam daje svetlost kada se pritisne button hint
	public GameObject slikaZaHint;

	// ovaj objekat je namenjen za podesavanje da button ne bude crven kad se pritisne na hint
	public Button buttonZaHint;
	/// <summary>
	/// ColorBlock is a struct, so the field holds its own copy. Changing a member here does not
	/// reach a Button until the whole struct is assigned back to the button's colors property.
	/// </summary>
	public ColorBlock theColor;

	public GameObject[] mustraHint;
	private GameObject hintHint;
	private const int BROJ_ZVEZDICA_ZA_HINT = 8;
	private const float KASNJENJE_ZVEZDICE = (float) 0.12;
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = (float) 50.0;
	/// <summary>
	/// Public, so other scripts can write it and the scene-saved value replaces the default on
	/// load; trenutnoVremePunjenjaHint below behaves the same way.
	/// </summary>
	public int redniBrojPredmetaNaKojiPokazujeHint;
	public float trenutnoVremePunjenjaHint;
	
	private float pocetnaPozicijaXHint;
	private float pocetnaPozicijaYHint;
	private float krajnjaPozicijaXHint;
	private float krajnjaPozicijaYHint;



	private float timeOfAnimationHintTotal;

	public bool hintUToku= false;
	/// <summary>
	/// The 7.0 in HINT3 equals 2.0 + 5.0, but the three are independent constants, so that sum is
	/// not kept if one of them changes.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = (float) 2.0;
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = (float) 5.0;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = (float) 0.38;
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = (float) 7.0;

	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = (float) 15.0;

	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = (float) 80.0;
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = (float) 0.2;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = (float) 0.3;

	private bool zanimacijaUTokuLeptir = false;

	private float protekloVremeOdPrethodneZanimacijeLeptir = (float) 0.0;
	/// <summary>
	/// The MIN and MAX constants bound a window from 20.0 to 22.0, while
	/// vremeNakonKogaSePojavljujeZanimacijaLeptir and the elapsed counter both start at 0.0.
	/// </summary>
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = (float) 20.0;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = (float) 22.0;
	private float vremeNakonKogaSePojavljujeZanimacijaLeptir = (float) 0.0;

	private float protekloVremeNakonPromeneSmeraLeptira = (float) 0.0;

	private int redniBrojZanimacijeLeptir = 0;

	/// <summary>
	/// The two butterfly paths mirror each other: one runs from X 1300 to -1300 and the other from
	/// -1300 to 1300, both starting at Y 0, a span of 2600 each.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = (float)1300.0;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = (float)0.0;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = (float)-1300.0;

	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = (float)-1300.0;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = (float)0.0;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = (float)1300.0;

	private float pocetnaPozicijaXZanimacijeLeptir;
	private float pocetnaPozicijaYZanimacijeLeptir;
	private float krajnjaPozicijaXZanimacijeLeptir;
	private float krajnjaPozicijaYZanimacijeLeptir;

	//pozicije deklarisane izvan draw funkcije jer nam trebaju za bolje skretanje
	private float trenutnaPozicijaXZanimacijeLeptir;
	private float trenutnaPozicijaYZanimacijeLeptir;
	private float timeOfAnimationZanimacijeLeptir;
	private const float SCALE_NORMAL_LEPTIR = (float)0.7;
	private float scaleLeptir;

	public bool animiranjeNadjenogPredmeta = false;

	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = (float)0.5;
	/// <summary>
	/// The zoom range is 1 to 2, so the upper bound is twice the lower.
	/// </summary>
	private const float MIN_ZUMIRANJE = (float)1;
	private const float MAX_ZUMIRANJE = (float)2;
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = (float)150;
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = (float)150;
	private const float MAX_POMERAJ_JURENJA_HINTA = (float)20;

	private float timeOfAnimationZoomIn;


	public bool zumiranjeUkljuceno = false;
	private float pozadinaCentarXOsaUvecan;
	private float pozadinaCentarYOsaUvecan;
	/// <summary>
	/// Current and previous pointer coordinates, with the per-axis difference kept in the delta
	/// pair. All six are floats that start at 0.
	/// </summary>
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
	/// Yes and No sit symmetric about X = 0 at -135 and 135 on the same Y of -160, 270 apart, below
	/// a title at Y 150 and two rows at 30 and -30.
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
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = (float)0.25;
	private float timeOfAnimationLeaveCurrentLevel;

	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;
	/// <summary>
	/// The elements stack downward from the title at Y 200 to the button at -190. The steps are 80,
	/// 60, 80 and 60 between the title and the four rows, then 110 to the button.
	/// </summary>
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
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = (float)0.25;
	private float timeOfAnimationTimesUp;

	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;
	/// <summary>
	/// Same position, (0, -190), as TIMES_UP_TRY_AGAIN; each is its own literal.
	/// </summary>
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0; //zvezdice umesto naslova
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = (float)0.25;
	private float timeOfAnimationLevelFinished;

	/// <summary>
	/// Every watch-out element uses X 687 except the arrow, whose 697 is the same literal value as
	/// TIME_KOORDINATA_X but not a reference to it.
	/// </summary>
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;
	private const float WATCH_OUT_OK_KOORDINATA_X = 687;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140;
	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697; //mora da bude poravnata sa bulbom timera
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
	private const float WATCH_OUT_BRZINA_STRELICE = 10.0f;
	private const float AMPLITUDA_STRELICE = 20.0f;

	/// <summary>
	/// Float position and elapsed time for the arrow, all starting at 0. The constants above give
	/// it an amplitude of 20.0 and a speed value of 10.0.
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
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = (float)0.25;

	private float timeOfAnimationWatchOut;

	public bool watchOutJeAktiviran = false;

	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;
	private const float RELAXED_MODE_OK_KOORDINATA_X = 597;
	private const float RELAXED_MODE_OK_KOORDINATA_Y = -210;
	/// <summary>
	/// The toggle is the only relaxed-mode element away from X 597, and PETI_RED at 657 is the only
	/// row shifted. The toggle's Y of 140 equals DRUGI_RED's Y.
	/// </summary>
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
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = (float)0.25;
	private float timeOfAnimationRelaxedMode;

	/// <summary>
	/// The three stars are symmetric about X = 0 at -170, 0 and 170. The middle star is 40 higher,
	/// and the outer stars are tilted by +20 and -20.
	/// </summary>
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;

	private const float ROTACIJA_ZVEZDICA1 = 20.0f;
	private const float ROTACIJA_ZVEZDICA3 = -20.0f;

	/// <summary>
	/// Shares Y 115 with LEVEL_FINISHED_PRVI_RED, whose X is -160, so the two sit on one row 290
	/// apart.
	/// </summary>
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130; 
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115; 

	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = (float)0.5;
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = (float)500;

	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = (float)1.5;
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = (float)0.1;

	/// <summary>
	/// The thresholds ascend 1000, 8000, 13000, with gaps of 7000 and then 5000.
	/// </summary>
	private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private const int BROJ_POENA_TRI_ZVEZDICE = 13000;

	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	/// <summary>
	/// These two keep a ratio of 4000 to 400, which is 10 to 1.
	/// </summary>
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

	private const float UVECANJE_ZVEZDICE123 = 1.1f; 
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f; 
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = (float)0.5;

	/// <summary>
	/// Three parallel sets, one per star: a placed flag, an in-progress flag and an elapsed-time
	/// float. They share their 1-to-3 numbering with the ZVEZDICA coordinates and the
	/// zvezdicaNVelika objects.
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
	//sve sto sam dodao da bih pokazao broj poena i ispustio zvezdice u zavisnosti od vremena i ispusanja
	//ukupan broj poena do level completed
	private int brojPoenaIgracaLevelCompleted = 0;
	/// <summary>
	/// Integer counters that all start at 0. They are explicit field initializers, so they hold 0
	/// only on object creation, not on any later pass through a level.
	/// </summary>
	private int ukupanPrebaceniBrojPoena = 0;
	private int brojPoenaKojiSePrikazujuUScore = 0;
	//koliko vremena je preostalo da se prikaze UTime
	private int vremeKojeSePrikazujeUTime = 0;
	private int brojPoenaIgracaIzScore = 0;
	private int brojPoenaIgracaIzTime = 0;

	private int indexPoslednjeIspusteneZvezdiceScore = 0;
	private int indexPoslednjeIspusteneZvezdiceTime = 0;

	private bool animiranjeUTokuIzScore = false;
	private bool animiranjeUTokuIzTime = false;

	private bool cekamoPrikazPoena = false;
	/// <summary>
	/// Float countdown that starts at 0.0 and sits beside the two index counters and two
	/// in-progress flags above.
	/// </summary>
	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.0f;

	/// <summary>
	/// The score and time caps together allow 30 + 70 = 100. The start coordinates repeat the SCORE
	/// and TIME pairs.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;

	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;

	/// <summary>
	/// Integer counter from 0, with 1000 as its constant bound.
	/// </summary>
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	private int indexZaCekanje = 0;

	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = (float)0.4;
	/// <summary>
	/// Both the starting size and the starting alpha are 0.0.
	/// </summary>
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = (float)0.0;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = (float)0.0;

	private float klikUPraznoKoordinataX;
	private float klikUPraznoKoordinataY;
	private float timeOfAnimationKlikUPrazno;
	/// <summary>
	/// Single flag, single coordinate pair and single timer, so one klikUPrazno state exists at a
	/// time.
	/// </summary>
	private bool animacijaUTokuKlikUPrazno = false;

	//promenljive koje sluze za pretrazivanje i inicijalizaciju nizova
	public GameObject mustraPozadina;
	/// <summary>
	/// Template fields come as single GameObjects or as arrays. Many pair by name with a private
	/// single GameObject below, such as the mustraZoomIn array with zoomIn.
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
	public GameObject[] mustraPrikazPoena;
	public GameObject mustraZvezdicaPoen;
	public GameObject mustraZanimacijaLeptir;
	public GameObject mustraZanimacijaLeptirBlue;

	/// <summary>
	/// Among the dialog templates, the backgrounds and the arrow are single objects, while each
	/// button (Yes, No, TryAgain, Continue and both OKs) is an array.
	/// </summary>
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
	/// Private handles default to null; no declaration here creates or assigns an object.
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
	/// Unlike the private handles around them, these three are public and typed as GameObject,
	/// Toggle and LevelTimedRelaxedModeScript, so they are serialized and can be set in the
	/// Inspector.
	/// </summary>
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

	/// <summary>
	/// Each large star has a ghost counterpart with the same number, giving six handles that all
	/// start as null.
	/// </summary>
	private GameObject zvezdica1Velika;
	private GameObject zvezdica2Velika;
	private GameObject zvezdica3Velika;
	private GameObject zvezdica1VelikaGhost;
	private GameObject zvezdica2VelikaGhost;
	private GameObject zvezdica3VelikaGhost;

	/// <summary>
	/// One handle, matching the single set of klikUPrazno coordinates and timer above.
	/// </summary>
	private GameObject klikUPrazno;

}
