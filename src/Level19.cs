/*
 * Declares the state of a Unity MonoBehaviour as fields only. The public fields are
 * Inspector-assigned UI references, prefab templates (the mustra fields, several of them arrays)
 * and a few flags. The private GameObject fields at the end hold per-instance objects. In between
 * are fixed layout coordinates, timing constants and mutable timers, grouped by the block comments
 * into sections. Most sections pair constant positions with a duration constant and a
 * timeOfAnimation float that starts at 0.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level19 : MonoBehaviour
{
	/// <summary>
	/// Static, so one value is shared by every Level19 instance and is not reset when a new
	/// instance is created; it is null until something assigns it.
	/// </summary>
	public static string docpath;

	/// <summary>
	/// Public fields of Unity types are serialized, so they are assigned in the Inspector; any left
	/// empty there stay null at runtime.
	/// </summary>
	public GameObject slikaZaIspisPredmeta;
	public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore;
	public Text textTime;
	//slika ("plocica") za ispis teksta za LevelCompleted
	public GameObject slikaZaTextLevelCompleted;
	//text za level completed
	public Text textLevelCompleted;

	//slika ("plocica") za ispis menija
	public GameObject slikaZaMenijeULevelu;

	/// <summary>
	/// An array field; its length is whatever the Inspector holds, and it may be empty.
	/// </summary>
	public Image[] images;
	//da ne alocira uvek iznova memoriju za RayCast
	private RaycastHit2D[] hits;

	/// <summary>
	/// A fixed byte count, kept as a compile-time constant so it cannot change at runtime.
	/// </summary>
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
	private const int VISINA_KAMERE = 1152;

	/// <summary>
	/// Both start at their shown initial values of 0 and false, before any other code runs.
	/// </summary>
	private int brojZvezdica = 0;

	private bool cheat = false;

	/// <summary>
	/// 12 of the 60 items in UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE is one fifth of
	/// UKUPAN_BROJ_PREDMETA.
	/// </summary>
	private const int UKUPAN_BROJ_NIVOA = 120;
	private const int UKUPAN_BROJ_PREDMETA = 60;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;

	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
	/// <summary>
	/// Dividing the 370 width by the 18 average letter width gives about 20.5, so roughly 20
	/// average letters fit in that width.
	/// </summary>
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;
	private const float PROSECNA_SIRINA_SLOVA = 18f;
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;

	/// <summary>
	/// All layout positions are integer offsets around (0, 0), the POZADINA point. The hint base
	/// and hint share (-927, -512). Back-to-main-menu and zoom-in share x 928 and are 64 apart on
	/// y. Score (-697, 544) and time (697, 544) mirror each other across x = 0.
	/// </summary>
	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	/// <summary>
	/// This y of -480 is the same as ZOOM_IN_KOORDINATA_Y, so both sit on one horizontal line.
	/// </summary>
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
	private const int HINT_KOORDINATA_X = -927;
	private const int HINT_KOORDINATA_Y = -512;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
	private const int ZOOM_IN_KOORDINATA_X = 928;
	private const int ZOOM_IN_KOORDINATA_Y = -480;
	private const int SCORE_KOORDINATA_X = -697;
	private const int SCORE_KOORDINATA_Y = 544;
	private const int TIME_KOORDINATA_X = 697;
	private const int TIME_KOORDINATA_Y = 544;
	//centar ekrana
	private float pozadinaCentarXOsa;
	/// <summary>
	/// Not initialized, so it starts at the C# default of 0 until assigned.
	/// </summary>
	private float pozadinaCentarYOsa;


	//trenutni broj poena, preostalo vreme i osvojen broj zvezdica igraca
	private int currentPlayerBrojPoena;
	/// <summary>
	/// The remaining time exists twice, as a public int and a private float. The timed/relaxed mode
	/// value is a public int, not a bool.
	/// </summary>
	public int currentPlayerPreostaloVreme;
	private float currentPlayerFloatPreostaloVreme;
	public int currentPlayerTimedRelaxedMode;
	private int currentPlayerOsvojenBrojZvezdica;


	/// <summary>
	/// Score and time use the same y offset of 53 but different x offsets, 190 against 110.
	/// </summary>
	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;
	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;

	private const float BRZINA_POMERANJA_POENA = 1200f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	/// <summary>
	/// At 0.05 per step, staggering the 12 sought items would put the last one 11 × 0.05 = 0.55 s
	/// behind the first, well within the 1.2 s fade.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
	/// <summary>
	/// TOTAL_TIME_OF_ANIMATION is the same 0.25 as UKUPNO_VREME_ANIMIRANJA_FADE_IN.
	/// </summary>
	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
	private const int SCORE_VELICINA_FONTA = 40;
	private const int TIME_VELICINA_FONTA = 40;

	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;

	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	/// <summary>
	/// Scales are bounded to the 0.3 to 0.6 range, both below 1.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
	//promenjive koje kazu da li se trenutno odvijaju neke aktivnosti relevantne na screen-u
	public bool animiranjePoena = false;
	public bool animiranjeScore = false;
	//za animiranje zvezdice koja daje info o dobijenom broju poena
	public bool animiranjeZvezdicaPoen = false;
	/// <summary>
	/// The minimum pause of 0.01 is a tenth of the 0.1 delta, and the 2.0 duration fits twenty 0.1
	/// steps.
	/// </summary>
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2.0f;
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
	//ne mogu BAS tako brzo da se prikazuju
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;

	/// <summary>
	/// Both offsets are 20, so the shift is equal on the x and y axes.
	/// </summary>
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;

	//za koliko vremena se animira score
	private float timeOfAnimationScore;
	private float timeOfAnimationFadeIn;


	/*
	 * Za Hint
	 */
	public GameObject slikaZaHint;
	/// <summary>
	/// ColorBlock is the Unity UI struct of normal, highlighted, pressed and disabled tints,
	/// serialized with the button reference.
	/// </summary>
	public Button buttonZaHint;
	public ColorBlock theColor;

	public GameObject[] mustraHint;
	private GameObject hintHint;
	//za koliko zvezdica cu da pokazem hint
	private const int BROJ_ZVEZDICA_ZA_HINT = 8;
	/// <summary>
	/// Public, so it is serialized; the Inspector value can replace the shown 0 and false defaults.
	/// </summary>
	public int redniBrojPredmetaNaKojiPokazujeHint = 0;
	public float trenutnoVremePunjenjaHint = 0;
	//za koliko se odlaze ispis svake naredne zvezdice za hint
	private const float KASNJENJE_ZVEZDICE = 0.12f;

	/// <summary>
	/// A radius in the same units as the coordinate constants.
	/// </summary>
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50;
	private float pocetnaPozicijaXHint = 0;
	private float pocetnaPozicijaYHint = 0;
	private float krajnjaPozicijaXHint = 0;
	private float krajnjaPozicijaYHint = 0;

	private float timeOfAnimationHintTotal = 0.0f;
	public bool hintUToku = false;
	/// <summary>
	/// The three hint durations grow as 2, 5 and 7. With a 0.38 turn time, hint 2's 5 seconds would
	/// hold about 13 full turns (5 / 0.38 ≈ 13.2).
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2;
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7;


	/*
	 * Animacija LEPTIR
	 */
	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15;
	/// <summary>
	/// The appearance interval constants form a 20 to 22 range; the direction-change constants form
	/// a 0.2 to 0.3 range.
	/// </summary>
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80;
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;

	/// <summary>
	/// The first leptir starts at x 1300 and ends at -1300, and the blue one is the exact reverse.
	/// Both start at y 0, so they cross the screen in opposite directions.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;

	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;

	/// <summary>
	/// Leptir timers and positions all start at 0 and false.
	/// </summary>
	private bool zanimacijaUTokuLeptir = false;
	private float protekloVremeOdPrethodneZanimacijeLeptir = 0;
	private float vremeNakonKogaSePojavljujeZanimacijaLeptir = 0;
	private float protekloVremeNakonPromeneSmeraLeptira = 0;
	private int redniBrojZanimacijeLeptir = 0;

	private float pocetnaPozicijaXZanimacijeLeptir = 0;
	private float pocetnaPozicijaYZanimacijeLeptir = 0;
	private float krajnjaPozicijaXZanimacijeLeptir = 0;
	private float krajnjaPozicijaYZanimacijeLeptir = 0;
	private float trenutnaPozicijaXZanimacijeLeptir = 0;
	private float trenutnaPozicijaYZanimacijeLeptir = 0;
	private float timeOfAnimationZanimacijeLeptir = 0;
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	/// <summary>
	/// Starts at 1.0, not at SCALE_NORMAL_LEPTIR (0.7), so it differs from the normal scale until
	/// assigned.
	/// </summary>
	private float scaleLeptir = 1.0f;

	/// <summary>
	/// Public and serialized; starts false.
	/// </summary>
	public bool animiranjeNadjenogPredmeta = false;


	/*
	 * zoom in pritiskom na dugme lupa
	 */
	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
	/// <summary>
	/// Zoom ranges from 1.0 (no zoom) to 2.0, reached over 0.5 s.
	/// </summary>
	public bool zumiranjeUkljuceno = false;
	private const float MIN_ZUMIRANJE = 1.0f;
	private const float MAX_ZUMIRANJE = 2.0f;
	private float timeOfAnimationZoomIn;
	/// <summary>
	/// A separate pair of centre coordinates from pozadinaCentarXOsa/YOsa, kept for the zoomed
	/// state.
	/// </summary>
	private float pozadinaCentarXOsaUvecan;
	private float pozadinaCentarYOsaUvecan;
	/// <summary>
	/// Both edge margins are 150, and the largest step is 20, in the same units.
	/// </summary>
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150;
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150;
	private const float MAX_POMERAJ_JURENJA_HINTA = 20;

	/// <summary>
	/// Current and previous mouse positions plus their deltas, all starting at 0.
	/// </summary>
	private float mousePosX;
	private float mousePosY;
	private float oldMousePosX;
	private float oldMousePosY;
	private float deltaMousePosX;
	private float deltaMousePosY;

	/// <summary>
	/// Not initialized; they stay 0 until assigned.
	/// </summary>
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;


	/*
	 * napustanje trenutnog nivoa
	 */
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;
	/// <summary>
	/// Yes and No mirror each other at x ±135 on the same y of -160. The title and the two rows sit
	/// at x 0 on y 150, 30 and -30, 60 apart.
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
	
	/// <summary>
	/// The leave-current-level, times-up, level-finished, watchOut and relaxed-mode sections all
	/// use 0.25 for their duration constant.
	/// </summary>
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
	private float timeOfAnimationLeaveCurrentLevel = 0;

	
	/*
	 * ova slika se ispisuje kada istekne vreme
	 */
	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0;
	/// <summary>
	/// Try Again at (0, -190) shares its position with LEVEL_FINISHED_CONTINUE, and both titles sit
	/// at y 200.
	/// </summary>
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200;
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0;
	/// <summary>
	/// The rows step down at y 120, 60, -20 and -80.
	/// </summary>
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60;

	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0;
	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20;
	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0;
	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
	private float timeOfAnimationTimesUp = 0;


	/*
	 * ova slika se ispisuje kada se nivo zavrsi 
	 */
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;
	/// <summary>
	/// This first row at (-160, 115) shares its y with TEXT_LEVEL_COMPLETED (130, 115), so the two
	/// sit side by side on one line.
	/// </summary>
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
	private float timeOfAnimationLevelFinished = 0;



	/*
	 * slika watchOut
	 */
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;
	private const float WATCH_OUT_OK_KOORDINATA_X = 687;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140;
	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
	/// <summary>
	/// Speed 10 and amplitude 20 are plain floats in coordinate units; the strelica's current
	/// position and timer start at 0.
	/// </summary>
	private const float WATCH_OUT_BRZINA_STRELICE = 10f;
	private const float AMPLITUDA_STRELICE = 20;
	private float trenutnaPozicijaXWatchOutStrelica = 0;
	private float trenutnaPozicijaYWatchOutStrelica = 0;
	private float timeOfAnimationStrelica = 0;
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
	private float timeOfAnimationWatchOut = 0;
	/// <summary>
	/// Public and serialized; starts false.
	/// </summary>
	public bool watchOutJeAktiviran = false;


	/*
	 * Relaxed mode
	 */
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

	/// <summary>
	/// The fifth row is offset 60 to the right of the other rows, at x 657.
	/// </summary>
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
	private float timeOfAnimationRelaxedMode = 0;
	/// <summary>
	/// Inspector references for the relaxed-mode panel, its Toggle, and a
	/// LevelTimedRelaxedModeScript component.
	/// </summary>
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

	/*
	 * slika za level completed
	 */
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;

	private const float ROTACIJA_ZVEZDICA1 = 20;
	private const float ROTACIJA_ZVEZDICA3 = -20;

	//tekst da je nivo zavrsen
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;

	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

	/// <summary>
	/// Ascending thresholds of 1000, 8000 and 13000 points.
	/// </summary>
	private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private const int BROJ_POENA_TRI_ZVEZDICE = 13000;

	//da bi se dobili dodatni poeni za score
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	/// <summary>
	/// 4000 points is ten times the 400 time value.
	/// </summary>
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

	/// <summary>
	/// Scale up to 1.1 and alpha down to 0.5, over 0.5 s.
	/// </summary>
	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
 
	/// <summary>
	/// Per-star flags and timers come in three identical sets, one each for stars 1, 2 and 3.
	/// </summary>
	private bool postavljenaZvezdica1 = false;
	private bool postavljenaZvezdica2 = false;
	private bool postavljenaZvezdica3 = false;

	private bool animiranjeZvezdice1UToku = false;
	private bool animiranjeZvezdice2UToku = false;
	private bool animiranjeZvezdice3UToku = false;

	private float timeOfAnimationZvezdica1 = 0;
	private float timeOfAnimationZvezdica2 = 0;
	private float timeOfAnimationZvezdica3 = 0;

	/// <summary>
	/// Counters for the completed-level tally. vremeKojeSePrikazujeUTime and the two
	/// brojPoenaIgracaIz fields have no initializer and default to 0.
	/// </summary>
	private int brojPoenaIgracaLevelCompleted = 0;
	private int ukupanPrebaceniBrojPoena = 0;
	private int brojPoenaKojiSePrikazujuUScore = 0;
	private int vremeKojeSePrikazujeUTime;
	private int brojPoenaIgracaIzScore;
	private int brojPoenaIgracaIzTime;
	private int indexPoslednjeIspusteneZvezdiceScore = 0;
	private int indexPoslednjeIspusteneZvezdiceTime = 0;

	private bool animiranjeUTokuIzScore = false;
	private bool animiranjeUTokuIzTime = false;

	private bool cekamoPrikazPoena = false;
	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.0f;

	/// <summary>
	/// The start point matches SCORE_KOORDINATA (-697, 544). The 30 stars here plus 70 from time
	/// make 100.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;

	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
	/// <summary>
	/// The start point matches TIME_KOORDINATA (697, 544).
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;

	/// <summary>
	/// A frame limit of 1000, with its counter starting at 0.
	/// </summary>
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	private int indexZaCekanje = 0;


	/*
	 * uvecanje na klik u prazno
	 */
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	/// <summary>
	/// Both start size and start alpha are 0, and the animation runs for 0.4 s.
	/// </summary>
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0;
	private float klikUPraznoKoordinataX = 0;
	private float klikUPraznoKoordinataY = 0;
	private float timeOfAnimationKlikUPrazno = 0;
	private bool animacijaUTokuKlikUPrazno = false;


	//dimenzionisanje svih GameObject-ata na programski nacin, umesto da se sloze u editoru
	public GameObject mustraPozadina;
	/// <summary>
	/// Templates for interactive elements are declared as GameObject[] arrays, while backgrounds
	/// and single sprites are single GameObjects.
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
	/// These fields have no access modifier, so they are private and, lacking SerializeField, not
	/// serialized by Unity. Each is null until assigned.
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
	/// Three fields each for the two templates mustraZvezdicaVelika and mustraZvezdicaVelikaGhost,
	/// one per ZVEZDICA1–3 position.
	/// </summary>
	GameObject zvezdica1Velika;
	GameObject zvezdica2Velika;
	GameObject zvezdica3Velika;
	GameObject zvezdica1VelikaGhost;
	GameObject zvezdica2VelikaGhost;
	GameObject zvezdica3VelikaGhost;
	/// <summary>
	/// Paired with mustraKlikUPrazno and the klikUPrazno coordinates and timer above.
	/// </summary>
	GameObject klikUPrazno;
}
