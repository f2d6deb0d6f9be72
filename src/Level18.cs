/*
 * Holds the state and tuning values of the Level18 MonoBehaviour. Public fields are serialized by
 * Unity, so the scene fills them with prefabs and UI components. The private GameObject slots at
 * the end pair by name with those prefab fields. Layout positions are X/Y constant pairs, and the
 * remaining constants and counters cover score, time, hints, zoom and overlay panels. No method is
 * declared here, so nothing sets an order of calls, and each private non-constant field starts at
 * its C# default (0, false or null) until assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level18 : MonoBehaviour {
	/// <summary>
	/// Static, so one value is shared by all Level18 instances and outlives any single one of them.
	/// It is null until some code assigns it.
	/// </summary>
	public static string docpath;
	public GameObject slikaZaIspisPredmeta;
	public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore, textTime;
	public GameObject slikaZaTextLevelCompleted;
	public Text textLevelCompleted;
	public GameObject slikaZaMenijeULevelu;
	/// <summary>
	/// Public, so Unity serializes it and its contents come from the scene or prefab rather than
	/// from code.
	/// </summary>
	public Image[] images;
	/// <summary>
	/// Private and not serialized, so it stays null until code assigns an array.
	/// </summary>
	private RaycastHit2D[] hits;

	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
	/// <summary>
	/// Half of 1152 is 576, and the largest vertical layout offset below (544) stays under that.
	/// </summary>
	private const int VISINA_KAMERE = 1152;


	/// <summary>
	/// Being private and unserialized, it cannot be switched in the Inspector; only a code edit
	/// changes it.
	/// </summary>
	private bool cheat = false;	// ova promenljiva treba biti false pri build-ovanju.


	private const int UKUPAN_BROJ_NIVOA = 120;
	private const int UKUPAN_BROJ_PREDMETA = 60;
	/// <summary>
	/// The 12 sought items are one fifth of the 60 declared.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

	/// <summary>
	/// The hint base shares (-927, -512) with the hint itself. The score and time pairs mirror each
	/// other at x = -697 and x = 697 on the same y = 544.
	/// </summary>
	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
	private const int HINT_KOORDINATA_X = -927;
	private const int HINT_KOORDINATA_Y = -512;
	/// <summary>
	/// The back and zoom controls share x = 928 and sit 64 units apart vertically (-544 against
	/// -480).
	/// </summary>
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
	private const int ZOOM_IN_KOORDINATA_X = 928;
	private const int ZOOM_IN_KOORDINATA_Y = -480;
	private const int SCORE_KOORDINATA_X = -697;
	private const int SCORE_KOORDINATA_Y = 544;
	private const int TIME_KOORDINATA_X = 697;
	private const int TIME_KOORDINATA_Y = 544;


	/// <summary>
	/// Separate from the zoomed centre pair further down, so the unzoomed values survive while the
	/// zoomed ones change.
	/// </summary>
	private float pozadinaCentarXOsa, pozadinaCentarYOsa;

	private int currentPlayerBrojPoena;
	/// <summary>
	/// Public, so other scripts can read or set it and the Inspector shows it. The float field
	/// below can carry fractional values that this int cannot.
	/// </summary>
	public int currentPlayerPreostaloVreme;
	private float currentPlayerFloatPreostaloVreme;
	public int currentPlayerTimedRelaxedMode;
	private int currentPlayerOsvojenBrojZvezdica;
	private int brojZvezdica;


	/// <summary>
	/// At 18 units per average letter, 370 units fit about 20 letters (370 / 18 ≈ 20.6).
	/// </summary>
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370.0f;
	private const float PROSECNA_SIRINA_SLOVA = 18.0f;
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;


	/// <summary>
	/// The same 0.25 value as TOTAL_TIME_OF_ANIMATION and the dialog durations further down.
	/// Changing one does not change the others.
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

	private const float BRZINA_POMERANJA_POENA = 1200.0f;
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;

	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;

	/// <summary>
	/// The scale range spans 0.3 to 0.6, so the largest value is twice the smallest.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

	/// <summary>
	/// Public flags default to false and are visible to other scripts as well as to this class.
	/// </summary>
	public bool animiranjePoena;
	public bool animiranjeScore;
	public bool animiranjeZvezdicaPoen;

	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2.0f;
	/// <summary>
	/// The minimum pause of 0.01 is a tenth of the 0.1 step declared next.
	/// </summary>
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20.0f;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20.0f;
	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10.0f;

	private float timeOfAnimationScore;


	public GameObject slikaZaHint;
	public Button buttonZaHint;
	/// <summary>
	/// ColorBlock is a struct, so this field holds its own copy of the colour values rather than a
	/// reference to a button's block.
	/// </summary>
	public ColorBlock theColor;
	public GameObject[] mustraHint;
	/// <summary>
	/// Private and unserialized, unlike mustraHint above, so it is null until code sets it.
	/// </summary>
	private GameObject hintHint;

	private const int BROJ_ZVEZDICA_ZA_HINT = 8;
	private const float KASNJENJE_ZVEZDICE = 0.12f;
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50.0f;

	public int redniBrojPredmetaNaKojiPokazujeHint;
	public float trenutnoVremePunjenjaHint;

	private float pocetnaPozicijaXHint, pocetnaPozicijaYHint;
	private float krajnjaPozicijaXHint, krajnjaPozicijaYHint;
	private float timeOfAnimationHintTotal;
	public bool hintUToku;

	/// <summary>
	/// The three durations grow as 2, 5 and 7, with the third declared after the section comment
	/// below.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2.0f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5.0f;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;


	// Promenljive za zanimacijuLeptir
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7.0f;
	/// <summary>
	/// The 15-unit duration is shorter than the 20–22 range declared a few lines down.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15.0f;
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80.0f;
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
	/// <summary>
	/// The minimum and maximum bound a range of width 2 (20 to 22).
	/// </summary>
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20.0f;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22.0f;
	/// <summary>
	/// The first set runs from x = 1300 to x = -1300 and the blue set mirrors it from -1300 to
	/// 1300. Each spans 2600 units with a start y of 0.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300.0f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0.0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300.0f;
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300.0f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0.0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300.0f;


	private bool zanimacijaUTokuLeptir;
	private float protekloVremeOdPrethodneZanimacijeLeptir;
	private float vremeNakonKogaSePojavljujeZanimacijaLeptir;
	private float protekloVremeNakonPromeneSmeraLeptira;
	private int redniBrojZanimacijeLeptir;
	private float pocetnaPozicijaXZanimacijeLeptir, pocetnaPozicijaYZanimacijeLeptir;
	private float krajnjaPozicijaXZanimacijeLeptir, krajnjaPozicijaYZanimacijeLeptir;
	private float trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir;
	private float timeOfAnimationZanimacijeLeptir;
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	private float scaleLeptir;
	public bool animiranjeNadjenogPredmeta;



	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
	/// <summary>
	/// With bounds of 1.0 and 2.0, the largest zoom factor is double the smallest.
	/// </summary>
	private const float MIN_ZUMIRANJE = 1.0f;
	private const float MAX_ZUMIRANJE = 2.0f;

	/// <summary>
	/// Both axes share a 150-unit margin, and the step limit of 20 is well below it.
	/// </summary>
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150.0f;
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150.0f;
	private const float MAX_POMERAJ_JURENJA_HINTA = 20.0f;
	private float timeOfAnimationZoomIn;
	public bool zumiranjeUkljuceno;
	private float pozadinaCentarXOsaUvecan, pozadinaCentarYOsaUvecan;
	private float mousePosX, mousePosY, oldMousePosX, oldMousePosY, deltaMousePosX, deltaMousePosY;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;



	/// <summary>
	/// The two buttons sit symmetrically at x = -135 and x = 135 on y = -160, and the two text rows
	/// sit at y = 30 and y = -30 around the centre.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0.0f;
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0.0f;
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135.0f;
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160.0f;
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135.0f;
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30.0f;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
	private float timeOfAnimationLeaveCurrentLevel;



	/// <summary>
	/// Rows step down from 200 (title) through 120, 60, -20 and -80 to the button at -190, all at x
	/// = 0.
	/// </summary>
	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0.0f;
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190.0f;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200.0f; 
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120.0f;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60.0f;
	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20.0f;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80.0f;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
	private float timeOfAnimationTimesUp;



	/// <summary>
	/// The continue button and title reuse the times-up y values (-190 and 200), so the two panels
	/// line up.
	/// </summary>
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0.0f;
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0.0f;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0.0f;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190.0f;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0.0f;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200.0f;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160.0f;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115.0f;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
	private float timeOfAnimationLevelFinished;



	/// <summary>
	/// The arrow's x = 697 equals TIME_KOORDINATA_X, while the panel, button and rows share x =
	/// 687.
	/// </summary>
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687.0f;
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50.0f;
	private const float WATCH_OUT_OK_KOORDINATA_X = 687.0f;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140.0f;
	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697.0f;
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420.0f;
	private const float WATCH_OUT_BRZINA_STRELICE = 10.0f;
	private const float AMPLITUDA_STRELICE = 20.0f;
	private float trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica;
	private float timeOfAnimationStrelica;
	private const float WATCH_OUT_NASLOV_KOORDINATA_X = 687.0f;
	private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240.0f;
	private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687.0f;
	private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160.0f;
	private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687.0f;
	private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100.0f;
	private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687.0f;
	private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40.0f;
	private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687.0f;
	private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20.0f;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
	private float timeOfAnimationWatchOut;
	public bool watchOutJeAktiviran;


	/// <summary>
	/// Most elements share x = 597. The fifth row is offset to 657, and the toggle at (200, 140)
	/// shares its y with the second row.
	/// </summary>
	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597.0f;
	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50.0f;
	private const float RELAXED_MODE_OK_KOORDINATA_X = 597.0f;
	private const float RELAXED_MODE_OK_KOORDINATA_Y = -210.0f;
	private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 200.0f;
	private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = 140.0f;
	private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597.0f;
	private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290.0f;
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597.0f;
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200.0f;
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597.0f;
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140.0f;
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597.0f;
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60.0f;
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597.0f;
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0.0f;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657.0f;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80.0f;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
	private float timeOfAnimationRelaxedMode;



	/// <summary>
	/// The three stars sit at x = -170, 0 and 170. The outer two are 40 units lower and tilted by
	/// mirrored angles of +20 and -20.
	/// </summary>
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170.0f;
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0.0f;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0.0f;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170.0f;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;
	private const float ROTACIJA_ZVEZDICA1 = 20.0f;
	private const float ROTACIJA_ZVEZDICA3 = -20.0f;

	
	/// <summary>
	/// This shares y = 115 with LEVEL_FINISHED_PRVI_RED (x = -160), placing both on one row 290
	/// units apart.
	/// </summary>
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130.0f;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115.0f;

	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500.0f;
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

	private GameObject zvezdica1Velika;
	private GameObject zvezdica2Velika;
	private GameObject zvezdica3Velika;
	private GameObject zvezdica1VelikaGhost;
	private GameObject zvezdica2VelikaGhost;
	private GameObject zvezdica3VelikaGhost;

	/// <summary>
	/// The thresholds rise as 1000 &lt; 8000 &lt; 13000. Code comparing against them depends on
	/// that order.
	/// </summary>
	private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private const int BROJ_POENA_TRI_ZVEZDICE = 13000;
	
	/// <summary>
	/// The two deduction constants keep a 10:1 ratio (4000 / 400 = 10).
	/// </summary>
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;


	/// <summary>
	/// A scale of 1.1 means 10 percent growth, and the minimum alpha of 0.5 is half opacity.
	/// </summary>
	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;


	/// <summary>
	/// These three booleans start false, matching the in-progress flags and timers below, one
	/// triple per star.
	/// </summary>
	private bool postavljenaZvezdica1;
	private bool postavljenaZvezdica2;
	private bool postavljenaZvezdica3;


	private bool animiranjeZvezdice1UToku;
	private bool animiranjeZvezdice2UToku;
	private bool animiranjeZvezdice3UToku;


	private float timeOfAnimationZvezdica1;
	private float timeOfAnimationZvezdica2;
	private float timeOfAnimationZvezdica3;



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
	/// The 30 score-side and 70 time-side caps add up to 100. Each start position equals the
	/// matching SCORE or TIME coordinate pair above.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697.0f;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544.0f;


	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697.0f;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544.0f;


	/// <summary>
	/// An int frame cap of 1000, paired with the index counter below that starts at 0.
	/// </summary>
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	private int indexZaCekanje;




	/// <summary>
	/// Starting size and alpha are both 0, so the effect begins invisible.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0.0f;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0.0f;
	private float klikUPraznoKoordinataX, klikUPraznoKoordinataY;
	private float timeOfAnimationKlikUPrazno;
	private bool animacijaUTokuKlikUPrazno;


	/// <summary>
	/// Prefab references filled through the Inspector. Fields declared as arrays hold several
	/// variants for one control.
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
	/// Each private GameObject slot here has a public prefab field above whose name differs only by
	/// the mustra prefix.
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
	/// These three public fields sit among the private slots, but they are serialized like the
	/// other public references and set in the scene.
	/// </summary>
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
	private GameObject klikUPrazno;
    
}
