/*
 * Declares the fields of one Unity MonoBehaviour whose class is split into partial declarations.
 * The fields fall into several groups: Inspector-assigned UI Text, Image, Button and Toggle
 * components, GameObject references and arrays, private GameObject slots, per-feature timers and
 * flags, and constant screen positions, durations, scales and score values. Only the score field
 * has an initializer, and there is no logic here. Because the class is partial, every other
 * declaration of Level15 sees these fields directly, so timers, flags and object slots are shared
 * state across all its methods. Public instance fields are serialized by Unity and set in the
 * scene, while the static docpath is not serialized and is one value shared by every instance.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level15 : MonoBehaviour 
{
	//**************
	public static string docpath;
	//**************

	public GameObject slikaZaIspisPredmeta;
	/// <summary>
	/// Public GameObject fields like this one get their values from the Inspector; if the scene
	/// leaves one unassigned it stays null, so any method that touches it depends on the scene
	/// being wired.
	/// </summary>
	public GameObject slikaZaOstaleTextoveULevelu;

	/// <summary>
	/// Both are UnityEngine.UI Text components, whose text property takes a string, so integer
	/// values such as currentPlayerBrojPoena or currentPlayerPreostaloVreme must be converted
	/// before they can be shown.
	/// </summary>
	public Text textScore;
	public Text textTime;

	public GameObject slikaZaTextLevelCompleted;
	public Text textLevelCompleted;

	public GameObject slikaZaMenijeULevelu;

	//**************************************
	//NIVOI BOJENJA SLIKA
	public Image[] images;
	//*************************************

	//**************
	private RaycastHit2D[] hits;
	//**************

	//*************GAME PROGRESS*************
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
	//***************************************

	//Visina kamere
	private const int VISINA_KAMERE = 1152;

	//*************CHEAT*************
	private bool cheat;
	//*******************************

	//****************PODESAVANJA U MENIJU SA STRANE****************
	private const int UKUPAN_BROJ_NIVOA = 120;
	/// <summary>
	/// With 120 levels over 10 menu rows, 120 / 10 = 12, the same value as the sought-item count.
	/// Twelve of the 60 items is one fifth, so changing any one of these four numbers breaks those
	/// equalities.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA = 60;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
	//*************************************************************

	#region OKVIRI U KOJIMA SE PREUZIMAJU X I Y KOORDINATE OBJEKATA ZA INTERAKCIJU
	//U intervalima -960 do 960 i -540 do 540 se nalaze koordinate interakcije za objekte od interesa na ekranu.
	//U intervalima -927 do -495 i -512 do -160 se nalazi okvir za dugme HINT
	private const int POZADINA_KOORDINATA_X = 0;
	/// <summary>
	/// The background sits at the origin, which is the centre of the -960..960 by -540..540 range
	/// described above.
	/// </summary>
	private const int POZADINA_KOORDINATA_Y = 0;

	/// <summary>
	/// The hint backing and the HINT element share the same point (-927, -512), so they overlap
	/// exactly. That point is the lower-left corner of the hint box, -927..-495 by -512..-160.
	/// </summary>
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;

	/// <summary>
	/// The item panel is centred horizontally and sits 60 units above the -540 lower bound.
	/// </summary>
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

	private const int HINT_KOORDINATA_X = -927;
	private const int HINT_KOORDINATA_Y = -512;

	/// <summary>
	/// Back-to-menu and zoom share X = 928 and are 64 units apart vertically. A Y of -544 lies 4
	/// below the -540 bound but within half of VISINA_KAMERE (1152 / 2 = 576).
	/// </summary>
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

	private const int ZOOM_IN_KOORDINATA_X = 928;
	private const int ZOOM_IN_KOORDINATA_Y = -480;

	/// <summary>
	/// Score and time mirror each other about the vertical axis at X = ±697, both at Y = 544, which
	/// is above the 540 bound but under 576.
	/// </summary>
	private const int SCORE_KOORDINATA_X = -697;
	private const int SCORE_KOORDINATA_Y = 544;

	private const int TIME_KOORDINATA_X = 697;
	private const int TIME_KOORDINATA_Y = 544;
	#endregion

	//**************************************
	private float pozadinaCentarXOsa;
	/// <summary>
	/// These float centre coordinates are separate from the integer POZADINA constants, so they can
	/// hold fractional positions. The zoom region keeps a second centre pair in
	/// pozadinaCentarXOsaUvecan and pozadinaCentarYOsaUvecan.
	/// </summary>
	private float pozadinaCentarYOsa;
	//**************************************

	//*********** DEO ZA SCORE***********
	private int currentPlayerBrojPoena = 0;
	//***********************************

	//*********** DEO ZA TIME***********
	public int currentPlayerPreostaloVreme;
	//***********************************

	//****DEO ZA LEVEL TIMED I RELAXED MODE*****
	private float currentPlayerFloatPreostaloVreme;
	/// <summary>
	/// Remaining time exists both as a float and as the public int currentPlayerPreostaloVreme. An
	/// int cannot hold a value such as 59.98, which the float can, so the two may differ by a
	/// fraction of a second.
	/// </summary>
	public int currentPlayerTimedRelaxedMode;
	//******************************************

	//******************DEO ZA BROJ ZVEZDICA PO LEVELU********************
	private int currentPlayerOsvojenBrojZvezdica;
	/// <summary>
	/// brojZvezdica and currentPlayerOsvojenBrojZvezdica are independent ints, and nothing in the
	/// declarations ties one to the other.
	/// </summary>
	private int brojZvezdica;
	//*************************************************************************************

	#region promenljive za animaciju ispisa naziva i opisa predmeta
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;
	/// <summary>
	/// At an average of 18 units per letter, the 370-unit name width fits 370 / 18 ≈ 20.6, so about
	/// 20 letters of average width.
	/// </summary>
	private const float PROSECNA_SIRINA_SLOVA = 18f;
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;

	/// <summary>
	/// The name fade of 1.2 s lasts 4.8 times the general 0.25 s fade.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;

	/// <summary>
	/// Twelve entries staggered by this gap would span 11 × 0.05 = 0.55 s from the first to the
	/// last.
	/// </summary>
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;

	/// <summary>
	/// TOTAL_TIME_OF_ANIMATION equals UKUPNO_VREME_ANIMIRANJA_FADE_IN at 0.25 s but is a separate
	/// constant, so editing one leaves the other unchanged. timeOfAnimationFadeIn starts at 0.
	/// </summary>
	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
	private float timeOfAnimationFadeIn;

	//Promenljive za renderovanje POENA
	private const int SCORE_VELICINA_FONTA = 40;
	/// <summary>
	/// Score and time text use the same font size (40) and the same Y offset (53); only the X
	/// offsets differ, 190 against 110.
	/// </summary>
	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;

	//Promenljive za renderovanje VREMENA
	private const int TIME_VELICINA_FONTA = 40;
	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;
	#endregion

	#region promenljive za animaciju ispisa poena za nadjeni object
	/// <summary>
	/// At 1200 units per second, a move lasting the full 0.5 s covers 600 units.
	/// </summary>
	private const float BRZINA_POMERANJA_POENA = 1200;
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

	/// <summary>
	/// At most 50 stars; their scales range from 0.3 to 0.6, a factor of 2 between the smallest and
	/// the largest, and they start at the origin.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

	/// <summary>
	/// Public bool flags start as false unless the Inspector sets them, and any method of the class
	/// can read or change them.
	/// </summary>
	public bool animiranjePoena;
	public bool animiranjeScore;

	public bool animiranjeZvezdicaPoen;

	/// <summary>
	/// At 0.1 s apart, 20 stars fill the 2 s window, fewer than the cap of 50. Fifty would fit only
	/// with a 0.04 s gap, which is still above the 0.01 s minimum.
	/// </summary>
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2;
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;

	/// <summary>
	/// The 20-unit offsets on both axes place a point diagonally from its reference, at a distance
	/// of about 28.3 units (20 × √2).
	/// </summary>
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10;

	/// <summary>
	/// Timer for the score movement, compared in scale with UKUPNO_VREME_ANIMIRANJA_SCORE (0.5 s).
	/// </summary>
	private float timeOfAnimationScore;
	#endregion

	#region PROMENLJIVE ZA HINT

	//***************************
	public GameObject slikaZaHint;
	/// <summary>
	/// ColorBlock is a struct, so a value read from Button.colors is a copy; changes reach the
	/// button only when the whole block is assigned back.
	/// </summary>
	public Button buttonZaHint;
	public ColorBlock theColor;
	//***************************

	//************************************************
	public GameObject[] mustraHint;
	/// <summary>
	/// hintHint is a single slot, while mustraHint is an Inspector array. The constants below set 8
	/// hint stars 0.12 s apart, so the last starts 7 × 0.12 = 0.84 s after the first. Eight points
	/// spaced evenly on the 50-unit circle sit 45 degrees apart on a circumference of about 314
	/// units.
	/// </summary>
	private GameObject hintHint;
	//************************************************
	private const int BROJ_ZVEZDICA_ZA_HINT = 8;
	//************************************************
	//**KASNJENJE IZMEDJU ZVEZDICE I SLEDECE ZVEZDICE**
	private const float KASNJENJE_ZVEZDICE = 0.12f;
	//************************************************
	//Poluprecnik kruga oko predmeta
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;
	//************************************************
	//Index zvezdice koja nam govori od kojeg predmeta Hint krece
	public int redniBrojPredmetaNaKojiPokazujeHint;
	//************************************************
	public float trenutnoVremePunjenjaHint;
	//************************************************
	private float pocetnaPozicijaXHint;
	/// <summary>
	/// Start and end points are stored as four separate floats, with timeOfAnimationHintTotal as
	/// the matching timer; all start at 0.
	/// </summary>
	private float pocetnaPozicijaYHint;
	private float krajnjaPozicijaXHint;
	private float krajnjaPozicijaYHint;
	private float timeOfAnimationHintTotal;
	//************************************************
	//Da nam kaze da je Hint u toku
	public bool hintUToku;
	//************************************************
	//Ukupno vreme animacije za HINT1
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
	//************************************************
	//Ukupno vreme animacije za HINT2
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
	/// <summary>
	/// A 5 s run divided into 0.38 s turns gives about 13.2 turns. The three hint durations rise 2,
	/// 5 and 7 s.
	/// </summary>
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
	//************************************************
	//Ukupno vreme animacije za HINT3
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;
	//************************************************
	#endregion

	#region PROMENLJIVE ZA ZANIMACIJA LEPTIR
	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;
	//************************************************
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80;
	/// <summary>
	/// A direction change every 0.2 to 0.3 s means 50 to 75 changes over the 15 s flight (15 / 0.3
	/// and 15 / 0.2), with height varying by at most 80.
	/// </summary>
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
	//************************************************
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
	/// <summary>
	/// The 20 to 22 s interval exceeds the 15 s flight by at least 5 s.
	/// </summary>
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;
	//************************************************
	//Pocetne i krajnje pozicije leptira koji se pojavljuje cas sa desne cas sa leve strane
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300;
	/// <summary>
	/// The flight spans X from 1300 to -1300, which is 2600 units and lies beyond ±960 at both
	/// ends. Over 15 s that averages about 173 units per second.
	/// </summary>
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300;
	//************************************************
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300;
	/// <summary>
	/// The blue variant runs the same X span in the opposite direction, -1300 to 1300, also at Y =
	/// 0.
	/// </summary>
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300;
	//************************************************
	//Da nam kaze da je animacija leptir u toku
	private bool zanimacijaUTokuLeptir;
	//************************************************
	//Vreme proteklo od prethodne animacije
	private float protekloVremeOdPrethodneZanimacijeLeptir;
	//************************************************
	//Vreme nakon kojeg dolazi animacija
	private float vremeNakonKogaSePojavljujeZanimacijaLeptir;
	/// <summary>
	/// Time since the last direction change, to be compared against the 0.2 to 0.3 s window.
	/// </summary>
	private float protekloVremeNakonPromeneSmeraLeptira;
	//************************************************
	//Random broj pozicija leptira
	private int redniBrojZanimacijeLeptir;
	//************************************************
	private float pocetnaPozicijaXZanimacijeLeptir;
	/// <summary>
	/// The current position pair is separate from the start and end pairs, so it can lie anywhere
	/// between them.
	/// </summary>
	private float pocetnaPozicijaYZanimacijeLeptir;
	private float krajnjaPozicijaXZanimacijeLeptir;
	private float krajnjaPozicijaYZanimacijeLeptir;
	private float trenutnaPozicijaXZanimacijeLeptir;
	private float trenutnaPozicijaYZanimacijeLeptir;
	private float timeOfAnimationZanimacijeLeptir;
	/// <summary>
	/// SCALE_NORMAL_LEPTIR is fixed at 0.7, while scaleLeptir is a mutable float that starts at 0.
	/// </summary>
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	private float scaleLeptir;
	#endregion

	#region PROMENLJIVE ZA ANIMACIJE PRELASKA IZ JEDNOG LEVELA U DRUGI
	//************************************************
	//Za prelaz iz levela u najdeni objekat
	public bool animiranjeNadjenogPredmeta;
	//************************************************
	//Za prelaz iz levela u zoomIn mod
	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
	/// <summary>
	/// Zoom ranges from 1 to 2 over 0.5 s. At factor 2, the 1152-unit camera height covers 576
	/// units.
	/// </summary>
	private const float MIN_ZUMIRANJE = 1f;
	private const float MAX_ZUMIRANJE = 2f;
	//************************************************
	//Za prelaz iz levela u HINT mod
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150;
	/// <summary>
	/// A 150-unit margin on each axis, with steps of at most 20 units.
	/// </summary>
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150;
	private const float MAX_POMERAJ_JURENJA_HINTA = 20;
	#endregion

	#region PROMENLJIVE ZA ZOOM IN MOD
	//********************
	private float timeOfAnimationZoomIn;
	//********************
	public bool zumiranjeUkljuceno;
	/// <summary>
	/// Zoom state uses three mouse pairs: current, previous and difference. For example, moving
	/// from 400 to 430 gives a difference of 30.
	/// </summary>
	private float pozadinaCentarXOsaUvecan;
	private float pozadinaCentarYOsaUvecan;
	private float mousePosX;
	private float mousePosY;
	private float oldMousePosX;
	private float oldMousePosY;
	private float deltaMousePosX;
	private float deltaMousePosY;
	/// <summary>
	/// Per-axis maximum distances from the screen centre; both are floats that start at 0.
	/// </summary>
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;
	//********************
	public GameObject[] mustraZoomIn;
	/// <summary>
	/// An array length is set in the Inspector, and an array that was never filled is empty.
	/// </summary>
	public GameObject[] mustraBackToMainMenu;
	//********************
	#endregion

	#region PROMENLJIVE ZA LEAVE CURRENT LEVEL ANIMACIJU
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
	/// <summary>
	/// Yes and No sit at X = ±135, symmetric and 270 apart, both at Y = -160. The title is at 150,
	/// and the two rows at 30 and -30 are 60 apart.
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
	/// The dialog's 0.25 s duration matches the times-up, level-finished, watch-out and
	/// relaxed-mode durations.
	/// </summary>
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
	private float timeOfAnimationLeaveCurrentLevel;
	//********************
	public GameObject mustraLeaveCurrentLevelPozadina;
	/// <summary>
	/// Yes and No are arrays, while the dialog background is a single object.
	/// </summary>
	public GameObject[] mustraLeaveCurrentLevelYes;
	public GameObject[] mustraLeaveCurrentLevelNo;
	//********************
	#endregion

	#region PROMENLJIVE ZA TIMES UP ANIMACIJU
	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
	/// <summary>
	/// The try-again element is at Y = -190 and the title at 200. The rows at 120, 60, -20 and -80
	/// are spaced 60, 80 and 60 apart.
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
	private float timeOfAnimationTimesUp;
	//********************
	public GameObject mustraTimesUpPozadina;
	/// <summary>
	/// The try-again element is an array, while the times-up background is a single object.
	/// </summary>
	public GameObject[] mustraTimesUpTryAgain;
	//********************
	#endregion

	#region PROMENLJIVE ZA LEVEL FINISHED ANIMACIJU
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
	/// <summary>
	/// The continue element (Y = -190) and the title (Y = 200) use the same coordinates as
	/// times-up.
	/// </summary>
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;

	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;

	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;

	/// <summary>
	/// The first row at (-160, 115) shares Y = 115 with TEXT_LEVEL_COMPLETED at (130, 115), so the
	/// two sit side by side, 290 apart.
	/// </summary>
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
	private float timeOfAnimationLevelFinished;
	//********************
	public GameObject mustraLevelFinishedPozadina;
	public GameObject[] mustraLevelFinishedContinue;
	//********************
	#endregion

	#region PROMENLJIVE ZA WATCH OUT ANIMACIJU
	//******************************
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
	/// <summary>
	/// The watch-out panel is at X = 687, 10 left of the time display at 697.
	/// </summary>
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;

	private const float WATCH_OUT_OK_KOORDINATA_X = 687;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140;

	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
	/// <summary>
	/// The arrow shares X = 697 with the time display and sits at Y = 420, 124 below it. It has
	/// speed 10 and amplitude 20.
	/// </summary>
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;

	private const float WATCH_OUT_BRZINA_STRELICE = 10;
	private const float AMPLITUDA_STRELICE = 20;
	//******************************
	private float trenutnaPozicijaXWatchOutStrelica;
	private float trenutnaPozicijaYWatchOutStrelica;
	private float timeOfAnimationStrelica;
	//-----------------------------------
	private const float WATCH_OUT_NASLOV_KOORDINATA_X = 687;
	/// <summary>
	/// The rows at 240, 160, 100, 40 and -20 are spaced 80, 60, 60 and 60 apart, and OK is at -140.
	/// </summary>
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
	//*********************
	public GameObject mustraWatchOutPozadina;
	public GameObject[] mustraWatchOutOK;
	public GameObject mustraWatchOutStrelica;
	//*********************
	//Promenljiva za watch out
	public bool watchOutJeAktiviran;
	//*********************
	#endregion

	#region PROMENLJIVE ZA RELAXED MODE ANIMACIJU
	//******************************
	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
	/// <summary>
	/// The relaxed-mode panel is at X = 597, 100 left of the watch-out panel.
	/// </summary>
	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;

	private const float RELAXED_MODE_OK_KOORDINATA_X = 597;
	private const float RELAXED_MODE_OK_KOORDINATA_Y = -210;

	/// <summary>
	/// The toggle shares Y = 140 with the second row but sits at X = 200 rather than 597.
	/// </summary>
	private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 200;
	private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = 140;
	//------------------------------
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
	/// The fifth row is shifted 60 to the right of the others (657 against 597), and OK is lower,
	/// at -210.
	/// </summary>
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
	private float timeOfAnimationRelaxedMode;
	//*********************
	public GameObject mustraRelaxedModePozadina;
	public GameObject[] mustraRelaxedModeOK;
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
	//*********************
	#endregion

	#region PROMENLJIVE ZA ZVEZDICA1 ANIMACIJU
	//******************************
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
	/// <summary>
	/// The three stars sit at (-170, -40), (0, 0) and (170, -40), symmetric about X = 0, with the
	/// middle one 40 higher. The outer stars tilt by +20 and -20 degrees.
	/// </summary>
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;

	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;

	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;

	private const float ROTACIJA_ZVEZDICA1 = 20;
	private const float ROTACIJA_ZVEZDICA3 = -20;
	//******************************
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;
	//******************************
	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	//******************************
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;
	//******************************
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	//******************************
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
	//******************************
	//Promenljive za osvajanje zvezdica
	private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;//defaultni
	/// <summary>
	/// The values rise 1000 &lt; 8000 &lt; 13000. A score of 9000 is at or above the first two and
	/// below the third.
	/// </summary>
	private const int BROJ_POENA_DVE_ZVEZDICE = 8000;//defaultni
	private const int BROJ_POENA_TRI_ZVEZDICE = 13000;//defaultni
	//******************************
	//Promenljive za animiranje zvezdica
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;//defaultni
	//******************************
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	/// <summary>
	/// Points and time move at a 10 to 1 ratio per second, 4000 against 400.
	/// </summary>
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
	//******************************
	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	/// <summary>
	/// The enlargement factor 1.1 is 10 percent, with a minimum alpha of 0.5 over 0.5 s.
	/// </summary>
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
	//******************************
	private bool postavljenaZvezdica1;
	/// <summary>
	/// Each of the three stars has its own placed flag, in-progress flag and timer, so the three
	/// can be at different stages at once.
	/// </summary>
	private bool postavljenaZvezdica2;
	private bool postavljenaZvezdica3;
	//******************************
	private bool animiranjeZvezdice1UToku;
	private bool animiranjeZvezdice2UToku;
	private bool animiranjeZvezdice3UToku;
	//******************************
	private float timeOfAnimationZvezdica1;
	private float timeOfAnimationZvezdica2;
	private float timeOfAnimationZvezdica3;
	//******************************
	public GameObject mustraZvezdicaVelika;
	public GameObject mustraZvezdicaVelikaGhost;
	public GameObject mustraZvezdicaScore;
	public GameObject mustraZvezdicaTime;
	//******************************
	//Promenljive za SCORE i TIME
	private int brojPoenaIgracaLevelCompleted;
	/// <summary>
	/// These are integer counters for points and time, all starting at 0.
	/// </summary>
	private int ukupanPrebaceniBrojPoena;
	private int brojPoenaKojiSePrikazujuUScore;
	private int vremeKojeSePrikazujeUTime;
	private int brojPoenaIgracaIzScore;
	private int brojPoenaIgracaIzTime;
	/// <summary>
	/// Indices of the last dropped star from score and from time, kept apart so the two streams
	/// advance independently.
	/// </summary>
	private int indexPoslednjeIspusteneZvezdiceScore;
	private int indexPoslednjeIspusteneZvezdiceTime;
	//******************************
	//Promenljive za animiranje score i time
	private bool animiranjeUTokuIzScore;
	private bool animiranjeUTokuIzTime;
	private bool cekamoPrikazPoena;
	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;
	/// <summary>
	/// At most 30 stars from score and 70 from time, 100 in total.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
	/// <summary>
	/// The score star origin equals SCORE_KOORDINATA (-697, 544), and the time origin equals
	/// TIME_KOORDINATA (697, 544). If either display moves, these constants do not follow.
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;
	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;
	//******************************
	#endregion

	#region Promenljive za ispis animacije klik u prazno

	//********************** 
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	/// <summary>
	/// MAX_BROJ_FREJMOVA_ZA_CEKANJE is 1000 frames, which is about 16.7 s at 60 frames per second.
	/// indexZaCekanje starts at 0.
	/// </summary>
	private int indexZaCekanje;
	//********************** 
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	/// <summary>
	/// An empty-space click starts at size 0 and alpha 0 and runs for 0.4 s.
	/// </summary>
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0;
	//********************** 
	private float klikUPraznoKoordinataX;
	private float klikUPraznoKoordinataY;
	private float timeOfAnimationKlikUPrazno;
	//**********************
	//Promenljiva za detekciju animiranja klik u prazno
	private bool animacijaUTokuKlikUPrazno;
	//**********************
	public GameObject mustraKlikUPrazno;
	/// <summary>
	/// Private fields are not serialized by Unity, so these slots stay null until code assigns
	/// them. Most have a matching public mustra field.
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
	private GameObject zvezdica1Velika;
	private GameObject zvezdica2Velika;
	private GameObject zvezdica3Velika;
	private GameObject zvezdica1VelikaGhost;
	private GameObject zvezdica2VelikaGhost;
	private GameObject zvezdica3VelikaGhost;
	private GameObject klikUPrazno;
	//**********************
	//**********************
	public GameObject mustraPozadina;
	public GameObject mustraPodlogaZaHint;
	public GameObject mustraPodlogaZaImenaPredmeta;
	public GameObject[] mustraPredmeti;
	public GameObject mustraZvezdicaZaHint;
	public GameObject mustraScore;
	public GameObject mustraTime;
	public GameObject mustraKrugZaVaranje;
	public GameObject[] mustraPrikazPoena;
	public GameObject mustraZvezdicaPoen;
	public GameObject mustraZanimacijaLeptir;
	public GameObject mustraZanimacijaLeptirBlue;
	//**********************
	#endregion
}
