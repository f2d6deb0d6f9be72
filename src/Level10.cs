/*
 * Holds all the fields of the Level10 MonoBehaviour and declares no methods. There are three
 * kinds: public fields that Unity serializes and fills from the Inspector (prefab arrays, UI Text
 * and Image components, a Toggle and a script reference), private fields that start at their
 * initializers or C# defaults (0, false, null), and const values fixed at compile time. Because
 * the class is declared partial, these members belong to the whole Level10 type. Consts cannot be
 * tuned in the Inspector, so changing a layout position or timing here means recompiling.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level10 : MonoBehaviour
{	
	/// <summary>
	/// Unity does not serialize static fields, so this never appears in the Inspector. It is one
	/// value shared by every Level10 instance and stays null until code assigns it.
	/// </summary>
	public static string docpath;	

	/// <summary>
	/// These public references are serialized, so a scene or prefab supplies their values. Any slot
	/// left empty in the Inspector is null at runtime.
	/// </summary>
	public GameObject slikaZaIspisPredmeta;
	public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore;
	public Text textTime;
	public GameObject slikaZaTextLevelCompleted;
	public Text textLevelCompleted;
	public GameObject slikaZaMenijeULevelu;
	/// <summary>
	/// The Inspector sets both the length of this array and its contents; nothing in this
	/// declaration fixes a size.
	/// </summary>
	public Image[] images;
	
	/// <summary>
	/// This field is private and not serialized, so it stays null until code assigns an array.
	/// </summary>
	private RaycastHit2D[] hits;
		
	const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
	
	const int VISINA_KAMERE = 1152;
	
	/// <summary>
	/// The field is private and not serialized, so only code can change this initial false; the
	/// Inspector cannot.
	/// </summary>
	bool cheat = false;
	
	/// <summary>
	/// These four counts are compile-time constants that sit apart from the array lengths set in
	/// the Inspector. The arrays are not resized to match them.
	/// </summary>
	const int UKUPAN_BROJ_NIVOA = 120;
	const int UKUPAN_BROJ_PREDMETA = 60;
	const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
		
	/// <summary>
	/// The layout positions below are integer pairs. Several pairs carry the same value on purpose,
	/// so moving one element means checking its twin.
	/// </summary>
	const int POZADINA_KOORDINATA_X = 0;
	const int POZADINA_KOORDINATA_Y = 0;
		
	/// <summary>
	/// This pair is identical to the HINT_KOORDINATA pair at -927, -512. Change both together to
	/// keep the two elements aligned.
	/// </summary>
	const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
	
	const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
	
	const int HINT_KOORDINATA_X = -927;
	const int HINT_KOORDINATA_Y = -512;
	
	/// <summary>
	/// This element and the ZOOM_IN pair share x = 928. Their y values, -544 and -480, are 64
	/// apart.
	/// </summary>
	const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;	
	
	const int ZOOM_IN_KOORDINATA_X = 928;
	const int ZOOM_IN_KOORDINATA_Y = -480;	
	
	/// <summary>
	/// SCORE and TIME mirror each other: x is -697 and 697, and both use y = 544. The star start
	/// positions further down copy these values.
	/// </summary>
	const int SCORE_KOORDINATA_X = -697;
	const int SCORE_KOORDINATA_Y = 544;
	
	const int TIME_KOORDINATA_X = 697;
	const int TIME_KOORDINATA_Y = 544;
	
	float pozadinaCentarXOsa;
	float pozadinaCentarYOsa;
	
	int currentPlayerBrojPoena;
	/// <summary>
	/// Public serialized fields take their starting value from the Inspector, not from code. This
	/// int has a separate float companion, currentPlayerFloatPreostaloVreme, held as a private
	/// field.
	/// </summary>
	public int currentPlayerPreostaloVreme;
	float currentPlayerFloatPreostaloVreme;
	public int currentPlayerTimedRelaxedMode;
	int currentPlayerOsvojenBrojZvezdica;
	/// <summary>
	/// Explicitly set to 0, which matches the C# default for int.
	/// </summary>
	int brojZvezdica = 0;

	/// <summary>
	/// Both widths are floats. SIRINA is 370 and PROSECNA_SIRINA_SLOVA is 18.
	/// </summary>
	const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;	
	const float PROSECNA_SIRINA_SLOVA = 18f;
	
	/// <summary>
	/// The uppercase F suffix makes this a float, the same as a lowercase f.
	/// </summary>
	const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9F;

	/// <summary>
	/// UKUPNO_VREME_ANIMIRANJA_FADE_IN and TOTAL_TIME_OF_ANIMATION are both 0.25 but are separate
	/// constants, so editing one does not change the other.
	/// </summary>
	const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
	const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
	
	float timeOfAnimationFadeIn;
	
	const float TOTAL_TIME_OF_ANIMATION = 0.25f;

	const int SCORE_VELICINA_FONTA = 40;
	const int TIME_VELICINA_FONTA = 40;
	
	/// <summary>
	/// These are integer offsets. Score and time share y = 53, while their x offsets differ: 190
	/// and 110.
	/// </summary>
	const int SCORE_TEXT_POMERAJ_X = 190;
	const int SCORE_TEXT_POMERAJ_Y = 53;

	const int TIME_TEXT_POMERAJ_X = 110;
	const int TIME_TEXT_POMERAJ_Y = 53;
	
	const float BRZINA_POMERANJA_POENA = 1200f;
		
	const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

	/// <summary>
	/// Star scales fall between MIN_SCALE 0.3 and MAX_SCALE 0.6, and the initial star position is
	/// 0, 0.
	/// </summary>
	const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;	
	const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	const int  ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
	
	/// <summary>
	/// All three flags are public, so they are serialized and shown in the Inspector, and values
	/// saved there replace the default of false.
	/// </summary>
	public bool animiranjePoena;
	public bool animiranjeScore;
	public bool animiranjeZvezdicaPoen;
		
	/// <summary>
	/// The total time is 2 seconds. The gap between neighbouring stars is 0.1, with a floor of
	/// 0.01, and both offsets are 20 units.
	/// </summary>
	const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;
	const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
	const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;
	const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;
	
	float timeOfAnimationScore;
	
	public GameObject slikaZaHint;
	public Button buttonZaHint;
	/// <summary>
	/// ColorBlock is a Unity struct, so this field holds its own copy of the colours rather than a
	/// reference to a Button's block.
	/// </summary>
	public ColorBlock theColor;
	/// <summary>
	/// mustraHint and the other mustra* arrays are filled in the Inspector. Their lengths are not
	/// tied to any constant here.
	/// </summary>
	public GameObject[] mustraHint;
	GameObject hintHint;
	const int BROJ_ZVEZDICA_ZA_HINT = 8;
	const float KASNJENJE_ZVEZDICE = 0.12f;
	const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;

	/// <summary>
	/// Both fields are public and therefore serialized, so the Inspector can set their starting
	/// values.
	/// </summary>
	public int redniBrojPredmetaNaKojiPokazujeHint;
	public float trenutnoVremePunjenjaHint;
	
	float pocetnaPozicijaXHint;
	float pocetnaPozicijaYHint;
	float krajnjaPozicijaXHint;
	float krajnjaPozicijaYHint;
	float timeOfAnimationHintTotal;
	
	public bool hintUToku;	
	
	/// <summary>
	/// The three hint durations rise from 2 to 5 to 7 seconds. VREME_OKRETANJA_ZVEZDICE_HINT2 is
	/// 0.38.
	/// </summary>
	const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
	const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
	const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
	const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7.0f;
	
	const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15.0f;
	const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80f;
	const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
	const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
	/// <summary>
	/// This range runs from 20 to 22 seconds. The direction-change range above runs from 0.2 to
	/// 0.3.
	/// </summary>
	const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
	const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;
	/// <summary>
	/// The two butterfly paths mirror each other. One runs from x 1300 to -1300, the BLUE one from
	/// -1300 to 1300, and both start at y 0.
	/// </summary>
	const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
	const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;	
	const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;
	const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
	const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;	
	const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;
	bool zanimacijaUTokuLeptir;
	float protekloVremeOdPrethodneZanimacijeLeptir;
	float vremeNakonKogaSePojavljujeZanimacijaLeptir;
	float protekloVremeNakonPromeneSmeraLeptira;
	int redniBrojZanimacijeLeptir;
	float pocetnaPozicijaXZanimacijeLeptir;
	float pocetnaPozicijaYZanimacijeLeptir;
	float krajnjaPozicijaXZanimacijeLeptir;
	float krajnjaPozicijaYZanimacijeLeptir;
	float trenutnaPozicijaXZanimacijeLeptir;
	float trenutnaPozicijaYZanimacijeLeptir;
	float timeOfAnimationZanimacijeLeptir;
	/// <summary>
	/// SCALE_NORMAL_LEPTIR is a const of 0.7, while scaleLeptir is a mutable float that starts at
	/// 0.
	/// </summary>
	const float SCALE_NORMAL_LEPTIR = 0.7f;
	float scaleLeptir;
	
	public bool animiranjeNadjenogPredmeta;
		
	const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
	/// <summary>
	/// Zoom runs from MIN_ZUMIRANJE 1 to MAX_ZUMIRANJE 2. Both edge limits are 150, and the pan
	/// step is 20.
	/// </summary>
	const float MIN_ZUMIRANJE = 1f; 
	const float MAX_ZUMIRANJE = 2f; 
	const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
	const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
	const float MAX_POMERAJ_JURENJA_HINTA = 20f;
	
	float timeOfAnimationZoomIn;
	
	public bool zumiranjeUkljuceno;
	
	float pozadinaCentarXOsaUvecan;
	float pozadinaCentarYOsaUvecan;
	
	/// <summary>
	/// These six mouse fields are private floats that start at 0.
	/// </summary>
	float mousePosX;  
	float mousePosY; 
	float oldMousePosX; 
	float oldMousePosY; 
	float deltaMousePosX;
	float deltaMousePosY ;
	
	float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;
	
	const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
	const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;
	
	const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135;
	const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160;

	const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135;
	const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160;
	
	const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0;
	const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150;
	
	const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0;
	const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;
	
	const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
	const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;

	/// <summary>
	/// Every panel animation time below is its own 0.25 constant: LEAVE_CURRENT_LEVEL, TIMES_UP,
	/// LEVEL_FINISHED, WATCH_OUT and RELAXED_MODE.
	/// </summary>
	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
	float timeOfAnimationLeaveCurrentLevel;
	
	const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
	const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;
	
	const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0;
	const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190;
	
	const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0;
	const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200;
	
	const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0;
	const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120;

	const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0;
	const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60;
	
	const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0;
	const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20;
	
	const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0;
	const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80;
	
	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
	float timeOfAnimationTimesUp;
	
	const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
	const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;

	const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
	const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;
	
	const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
	const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;

	const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
	const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;

	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
	float timeOfAnimationLevelFinished;

	/// <summary>
	/// Most WATCH_OUT positions use x = 687. The STRELICA pair uses 697 instead, the same value as
	/// TIME_KOORDINATA_X.
	/// </summary>
	const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
	const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;
	
	const float WATCH_OUT_OK_KOORDINATA_X = 687;
	const float WATCH_OUT_OK_KOORDINATA_Y = -140;

	const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
	const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;

	/// <summary>
	/// The speed is 10 and the amplitude 20. The current position and timer fields start at 0.
	/// </summary>
	const float WATCH_OUT_BRZINA_STRELICE = 10;
	const float AMPLITUDA_STRELICE = 20;	
	float trenutnaPozicijaXWatchOutStrelica;
	float trenutnaPozicijaYWatchOutStrelica;
	float timeOfAnimationStrelica;

	const float WATCH_OUT_NASLOV_KOORDINATA_X = 687;
	const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240;
	
	const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687;
	const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160;

	const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687;
	const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100;
	
	const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687;
	const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40;
	
	const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687;
	const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20;
	
	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
	float timeOfAnimationWatchOut;
	
	public bool watchOutJeAktiviran;
	
	const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
	const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;
	
	const float RELAXED_MODE_OK_KOORDINATA_X = 597;
	const float RELAXED_MODE_OK_KOORDINATA_Y = -210;

	/// <summary>
	/// This TOGLE x of 200 differs from the 597 shared by most RELAXED_MODE positions. PETI_RED
	/// uses 657.
	/// </summary>
	const float RELAXED_MODE_TOGLE_KOORDINATA_X = 200;
	const float RELAXED_MODE_TOGLE_KOORDINATA_Y = 140;
	
	const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597;
	const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290;

	const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597;
	const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200;
	
	const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597;
	const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140;

	const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597;
	const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60;
	
	const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597;
	const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0;

	const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657;
	const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;

	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
	float timeOfAnimationRelaxedMode;
	
	/// <summary>
	/// Stars 1 and 3 mirror each other at x -170 and 170, both with y -40. Star 2 sits at 0, 0.
	/// </summary>
	const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
	const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;

	const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
	const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;

	const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
	const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;
	
	/// <summary>
	/// The rotations are equal and opposite, 20 and -20.
	/// </summary>
	const float ROTACIJA_ZVEZDICA1 = 20f;
	const float ROTACIJA_ZVEZDICA3 = -20f;

	const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
	const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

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

	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript; 
	
	GameObject zvezdica1Velika;
	GameObject zvezdica2Velika;
	GameObject zvezdica3Velika;
	
	GameObject zvezdica1VelikaGhost;
	GameObject zvezdica2VelikaGhost;
	GameObject zvezdica3VelikaGhost;
	
	const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;
	const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
	
	/// <summary>
	/// The point thresholds rise: 1000, then 8000, then 13000.
	/// </summary>
	const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	const int BROJ_POENA_DVE_ZVEZDICE = 8000;
	const int BROJ_POENA_TRI_ZVEZDICE = 13000;
	
	const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	/// <summary>
	/// BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU is 4000, ten times
	/// VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU at 400.
	/// </summary>
	const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

	const float UVECANJE_ZVEZDICE123 = 1.1f;
	const float MIN_ALPHA_ZVEZDICE123 = 0.5f;	
	const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
	
	/// <summary>
	/// These star flags and the timers below start false and 0.
	/// </summary>
	bool postavljenaZvezdica1;
	bool postavljenaZvezdica2;
	bool postavljenaZvezdica3;
	
	
	bool animiranjeZvezdice1UToku; 
	bool animiranjeZvezdice2UToku; 
	bool animiranjeZvezdice3UToku; 

	float timeOfAnimationZvezdica1;
	float timeOfAnimationZvezdica2;
	float timeOfAnimationZvezdica3;
	
	int brojPoenaIgracaLevelCompleted;
	int ukupanPrebaceniBrojPoena;
	int brojPoenaKojiSePrikazujuUScore;
	int vremeKojeSePrikazujeUTime;
	
	int brojPoenaIgracaIzScore;
	int brojPoenaIgracaIzTime;
	int indexPoslednjeIspusteneZvezdiceScore;
	int indexPoslednjeIspusteneZvezdiceTime;
	
	bool animiranjeUTokuIzScore;
	bool animiranjeUTokuIzTime;
	bool cekamoPrikazPoena;
	
	float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;
	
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
	/// The caps are 30 stars for score and 70 for time.
	/// </summary>
	const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
	/// <summary>
	/// These const floats are built from the int SCORE and TIME positions through an implicit
	/// compile-time conversion. Editing SCORE_KOORDINATA_X therefore also moves this start x, for
	/// example -697 becomes -697f.
	/// </summary>
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = SCORE_KOORDINATA_X;
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = SCORE_KOORDINATA_Y;
	const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = TIME_KOORDINATA_X;
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = TIME_KOORDINATA_Y;
		
	/// <summary>
	/// The limit is 1000, and the counter starts at 0.
	/// </summary>
	const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	int indexZaCekanje = 0;

	/// <summary>
	/// The animation lasts 0.4 seconds, with start size 0 and start alpha 0.
	/// </summary>
	const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO  = 0.4f;
	const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
	const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;
	GameObject klikUPrazno;	
	float klikUPraznoKoordinataX;
	float klikUPraznoKoordinataY;	
	float timeOfAnimationKlikUPrazno;
	bool animacijaUTokuKlikUPrazno;
		
	/// <summary>
	/// These three public references, like the others, are set in the Inspector and stay null if
	/// left empty.
	/// </summary>
	public GameObject mustraPozadina;
	public GameObject mustraPodlogaZaHint;
	public GameObject mustraPodlogaZaImenaPredmeta;	
}
