/*
 * Holds the fields and constants of the Level13 MonoBehaviour. It declares no methods. The public
 * mustra fields and UI references are set in the Inspector, and the private GameObject fields with
 * matching names (pozadina, zoomIn, score and so on) are separate unserialized slots that start
 * null. Many features come as a group: coordinate constants, a duration constant, a float timer
 * and a state flag, so moving or retiming one feature means changing the whole group together.
 * Constants are compile-time values, so the Inspector cannot change them.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level13 : MonoBehaviour
{
	/// <summary>
	/// Static, so every Level13 instance shares one value instead of each object holding its own;
	/// with no initializer it stays null until something assigns it.
	/// </summary>
	public static string docpath;

	public GameObject slikaZaIspisPredmeta;
	public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore;
	public Text textTime;
	public GameObject slikaZaTextLevelCompleted;
	public Text textLevelCompleted;
	public GameObject slikaZaMenijeULevelu;
	public Image[] images;
	/// <summary>
	/// Private and not serialized, so it starts null and nothing in the Inspector fills it.
	/// </summary>
	private RaycastHit2D[] hits;

	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000; 

	private const int VISINA_KAMERE = 1152;

	/// <summary>
	/// Defaults to false; being private and unserialized, it cannot be switched on from the
	/// Inspector.
	/// </summary>
	private bool cheat;

	private const int UKUPAN_BROJ_NIVOA = 120; 
	private const int UKUPAN_BROJ_PREDMETA = 60; 
 	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10; 
 	 	
	// miscellaneous
 	
	// zajednicki miscellaneous
	private const int POZADINA_KOORDINATA_X = 0; 
	private const int POZADINA_KOORDINATA_Y = 0; 
 
	/// <summary>
	/// Same point as HINT_KOORDINATA (-927, -512), so the two coincide; if one moves, the other has
	/// to move with it.
	/// </summary>
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927; 
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;  
 
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0; 
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;  
 	
	private const int HINT_KOORDINATA_X = -927; 
	private const int HINT_KOORDINATA_Y = -512; 

	/// <summary>
	/// Shares x = 928 with ZOOM_IN, 64 units lower (-544 against -480); -480 is also the y of
	/// PODLOGA_ZA_PREDMETE.
	/// </summary>
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928; 
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544; 
		
	private const int ZOOM_IN_KOORDINATA_X = 928; 
	private const int ZOOM_IN_KOORDINATA_Y = -480; 
 	
	/// <summary>
	/// Score and time mirror each other across x = 0 (-697 and 697) at the same y of 544, and both
	/// use font size 40.
	/// </summary>
	private const int SCORE_KOORDINATA_X = -697; 
	private const int SCORE_KOORDINATA_Y = 544; 
 	
	private const int TIME_KOORDINATA_X = 697; 
	private const int TIME_KOORDINATA_Y = 544;  
 	 	
	private float pozadinaCentarXOsa;  
	private float pozadinaCentarYOsa;  
 	
	private int currentPlayerBrojPoena; 
	/// <summary>
	/// Public, so the Inspector shows it and other components can write it. Its private float
	/// neighbour is a separate field, so each one holds only what was last stored in it.
	/// </summary>
	public int currentPlayerPreostaloVreme; 
	private float currentPlayerFloatPreostaloVreme;
	public int currentPlayerTimedRelaxedMode;
	private int currentPlayerOsvojenBrojZvezdica;
 	
	private int brojZvezdica;
 	
	// za predmeti
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;
	private const float PROSECNA_SIRINA_SLOVA = 18f;
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
	 	
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f; 
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f; 
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f; 
		
 	// za score i time animacija
 	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
	
 	private float timeOfAnimationFadeIn;
 	
	private const int SCORE_VELICINA_FONTA = 40; 
	private const int TIME_VELICINA_FONTA = 40; 
 	
	/// <summary>
	/// Score and time share a y offset of 53 but use different x offsets, 190 and 110.
	/// </summary>
	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53; 
	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;  
 	
	private const float BRZINA_POMERANJA_POENA = 1200f;  // pravolinijskog kretanja
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

	// za zvezdica poen animaciju
	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0; 
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	/// <summary>
	/// Together with MAX_SCALE_ZVEZDICA_POEN this gives the range 0.3 to 0.6, a factor of two
	/// between the smallest and largest value.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;	

	/// <summary>
	/// Public bools default to false and show in the Inspector, so a value ticked there is in place
	/// before any code runs.
	/// </summary>
	public bool animiranjePoena;
	public bool animiranjeScore;
	public bool animiranjeZvezdicaPoen;
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;

 	private float timeOfAnimationScore;

	// za animaciju hinta
 	public GameObject slikaZaHint;
 	public Button buttonZaHint;
 	/// <summary>
 	/// ColorBlock is a Unity UI struct, so this field holds its own copy. Editing it changes a
 	/// button only after it is assigned back to that button's colors property.
 	/// </summary>
 	public ColorBlock theColor;
 	
 	public GameObject[] mustraHint; 	
 	
	private GameObject hintHint;
 		
	/// <summary>
	/// Count, delay and radius for the hint stars. With a 0.12 delay, the eighth entry comes 7 ×
	/// 0.12 = 0.84 after the first.
	/// </summary>
	private const int BROJ_ZVEZDICA_ZA_HINT = 8;
	private const float KASNJENJE_ZVEZDICE = 0.12f;	
 	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;	 
 	
 	// za svaki level
 		// za svaki hint 
 		public int redniBrojPredmetaNaKojiPokazujeHint;
 		public float trenutnoVremePunjenjaHint;
 		
 		private float pocetnaPozicijaXHint;
 		private float pocetnaPozicijaYHint;
 		private float krajnjaPozicijaXHint;
 		private float krajnjaPozicijaYHint;
 		
 		private float timeOfAnimationHintTotal;
 		
 		public bool hintUToku; 		
 		
	/// <summary>
	/// The three hint durations increase: 2, then 5, then 7.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;			

 	// zanimacija leptir
 		
	// promenljivi element za zanimacija leptir ispisa	
	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;
	/// <summary>
	/// The direction-change interval lies between 0.2 and 0.3, and the height change is capped at
	/// 80.
	/// </summary>
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80f;
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f; 
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f; 
 	
	// za svaku zanimacija leptir post
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;
		
	// za zanimacija leptir
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;
	
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;	
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;
	
	/// <summary>
	/// Runtime state for the leptir animation. As private unserialized fields, they all start at
	/// false or 0 whenever the component is created.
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
	/// Constant reference scale kept apart from scaleLeptir, which starts at 0 until assigned.
	/// </summary>
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	private float scaleLeptir;
		
	// nadjen predmet
	public bool animiranjeNadjenogPredmeta; 
 
	// zumiranje ikonice
	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
	/// <summary>
	/// Zoom is bounded to the range 1 to 2, which doubles size at most, and
	/// UKUPNO_VREME_ANIMACIJE_ZOOM_IN sets the length of one change to 0.5.
	/// </summary>
	private const float MIN_ZUMIRANJE = 1f;
	private const float MAX_ZUMIRANJE = 2f;
	private const float IZMEDJU_POZADINE_PREDMETA_Z = 1f;
 	
 	/// <summary>
 	/// The same 150 margin is used on both axes.
 	/// </summary>
 	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
 	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
 	
 	private float timeOfAnimationZoomIn;
 	
	public bool zumiranjeUkljuceno;

 	// za prevlacenje 
	private float pozadinaCentarXOsaUvecan;  
	private float pozadinaCentarYOsaUvecan;  
 	
	/// <summary>
	/// Current, old and delta mouse positions are plain fields, not computed values. The delta
	/// holds whatever was last stored and does not follow mousePos by itself.
	/// </summary>
	private float mousePosX;
	private float mousePosY;
	
	private float oldMousePosX;
	private float oldMousePosY;
	
	private float deltaMousePosX;
	private float deltaMousePosY;	

	private const float MAX_POMERAJ_JURENJA_HINTA = 20f;

	/// <summary>
	/// Like the other private floats, these start at 0 until assigned.
	/// </summary>
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;	
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;	
 	
	// leave current level
  	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0f; 
  	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0f;
  	/// <summary>
  	/// Yes and No sit symmetrically at x = -135 and x = 135 on the same row (y = -160), beneath
  	/// rows at y 150, 30 and -30.
  	/// </summary>
  	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135f; 
  	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160f; 
 	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135f; 
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160f; 
  
 	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0f;
 	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150f;
 	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0f;
 	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30f;
 	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0f;
 	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30f;

 	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
 	
 	private float timeOfAnimationLeaveCurrentLevel;
 	
 	// times up
 	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0f; 
 	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0f; 
 	/// <summary>
 	/// Try Again sits at y = -190, below a title at 200 and four text rows at 120, 60, -20 and -80.
 	/// </summary>
 	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0f; 
 	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190f; 
 	
 	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0f;
 	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200f;
 	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0f;
 	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120f;
 	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0f;
 	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60f;
 	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0f;
 	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20f;
 	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0f;
 	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80f;
 	
 	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
 	
 	private float timeOfAnimationTimesUp;
 
 	// level finished 	
 	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0f; 
 	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0f; 
 	/// <summary>
 	/// Continue uses the same (0, -190) spot as Try Again in the times-up group.
 	/// </summary>
 	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0f; 
 	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190f; 
 	
 	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0f;
 	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200f;
 	/// <summary>
 	/// Shares y = 115 with TEXT_LEVEL_COMPLETED_KOORDINATA_Y, at x -160 against 130.
 	/// </summary>
 	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160f;
 	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115f;

 	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
 	
 	private float timeOfAnimationLevelFinished;
 	 	
 	// watch out
 	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687f; 
 	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50f; 
 	private const float WATCH_OUT_OK_KOORDINATA_X = 687f; 
 	private const float WATCH_OUT_OK_KOORDINATA_Y = -140f; 
 	/// <summary>
 	/// The strelica x of 697 equals TIME_KOORDINATA_X and is 10 units right of the rest of the
 	/// watch-out group, at y = 420.
 	/// </summary>
 	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697f;
 	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420f;
 	/// <summary>
 	/// Speed 10 and amplitude 20 are kept in two constants, so the swing size can change without
 	/// changing the speed.
 	/// </summary>
 	private const float WATCH_OUT_BRZINA_STRELICE = 10f;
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

 	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;	
 	
 	private float timeOfAnimationWatchOut;
 	
 	/// <summary>
 	/// Public flag, false by default; the Inspector or another component can set it.
 	/// </summary>
 	public bool watchOutJeAktiviran;
 	
  	// relaxed mode
  	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597f; 
  	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50f; 
  	private const float RELAXED_MODE_OK_KOORDINATA_X = 597f; 
  	private const float RELAXED_MODE_OK_KOORDINATA_Y = -210f; 
  	/// <summary>
  	/// The toggle sits at x = 200, far left of the x = 597 used by the rest of this group. The
  	/// fifth row is also offset, 60 units right at 657.
  	/// </summary>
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
 	
 	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
 		
 	private float timeOfAnimationRelaxedMode;
 	 	
 	//level complted
 	// za ukupan broj zvezdica
 	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170f;
 	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40f;
 	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0f; 
 	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0f; 
 	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170f;
 	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40f;
 
 	private const float ROTACIJA_ZVEZDICA1 = 20f;
 	private const float ROTACIJA_ZVEZDICA3 = -20f; 	
 	
 	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130f; 
 	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115f; 
	
	//za zvezde score i time
	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
	
	// za score i time
	private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private const int BROJ_POENA_TRI_ZVEZDICE = 13000;
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	/// <summary>
	/// The ratio between these two constants is 4000 / 400 = 10.
	/// </summary>
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
	
	// za zvezdice 123
	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

	// za zvezda1 2 3
	private bool postavljenaZvezdica1;
	private bool postavljenaZvezdica2;
	private bool postavljenaZvezdica3;
	
	private bool animiranjeZvezdice1UToku;	
	private bool animiranjeZvezdice2UToku;	
	private bool animiranjeZvezdice3UToku;
	
	private float timeOfAnimationZvezdica1;
	private float timeOfAnimationZvezdica2;
	private float timeOfAnimationZvezdica3;
	 	
	// levelCompleted
	private int brojPoenaIgracaLevelCompleted;
	private int ukupanPrebaceniBrojPoena;
	 

	// level completed
	// score
	private int brojPoenaKojiSePrikazujuUScore;
	private int vremeKojeSePrikazujeUTime;
	private int brojPoenaIgracaIzScore;
	private int brojPoenaIgracaIzTime;
	 	
	/// <summary>
	/// Indices start at 0 until assigned.
	/// </summary>
	private int indexPoslednjeIspusteneZvezdiceScore;
	private int indexPoslednjeIspusteneZvezdiceTime;
	 	
	private bool animiranjeUTokuIzScore;
	private bool animiranjeUTokuIzTime;
	 	
	/// <summary>
	/// Starts false. preostaloVremeDoIzpustanjaSledeceZvezdiceTime starts at 0.
	/// </summary>
	private bool cekamoPrikazPoena;
	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;
	
	/// <summary>
	/// The start points equal SCORE_KOORDINATA (-697, 544) and TIME_KOORDINATA (697, 544). The two
	/// caps, 30 and 70, add up to 100.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697f;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544f;
	
	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697f;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544f;
	
	/// <summary>
	/// Integer counter paired with a 1000-frame cap, so it counts frames rather than seconds.
	/// </summary>
	private int indexZaCekanje;
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	
	// klik u prazno
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	/// <summary>
	/// Size and alpha both start at 0. The duration is 0.4, longer than the 0.25 used by the panel
	/// fade constants.
	/// </summary>
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;
	
	private float klikUPraznoKoordinataX;
	private float klikUPraznoKoordinataY;	
	
	private float timeOfAnimationKlikUPrazno;
	
	/// <summary>
	/// Starts false, with the click coordinates at (0, 0).
	/// </summary>
	private bool animacijaUTokuKlikUPrazno;
 	
	// GameObjects
 	
	// zajednicki za level
	public GameObject mustraPozadina;	
	public GameObject mustraPodlogaZaHint;
	public GameObject mustraPodlogaZaImenaPredmeta;
	/// <summary>
	/// Zoom-in, back-to-main-menu, predmeti and prikaz-poena are arrays, while the matching private
	/// slots (zoomIn, backToMainMenu) each hold a single GameObject. The Inspector sets the array
	/// lengths.
	/// </summary>
	public GameObject[] mustraZoomIn;	
	public GameObject[] mustraBackToMainMenu;	
	public GameObject[] mustraPredmeti;
	public GameObject mustraZvezdicaZaHint; 
	public GameObject mustraScore;
	public GameObject mustraTime;
	public GameObject mustraKrugZaVaranje;
	
	// za predmeti
	public GameObject[] mustraPrikazPoena;
	public GameObject mustraZvezdicaPoen;

	public GameObject mustraZanimacijaLeptir;
	public GameObject mustraZanimacijaLeptirBlue;

	// za leave current level	
	public GameObject mustraLeaveCurrentLevelPozadina;
	/// <summary>
	/// Yes and No are arrays, like the other buttons, but their backgrounds are single GameObjects.
	/// </summary>
	public GameObject[] mustraLeaveCurrentLevelYes;	
	public GameObject[] mustraLeaveCurrentLevelNo;
	
	// za times up
	public GameObject mustraTimesUpPozadina;	
	public GameObject[] mustraTimesUpTryAgain;	
 	
 	// za level finished 
	public GameObject mustraLevelFinishedPozadina;	
	public GameObject[] mustraLevelFinishedContinue;	
 	
 	// za watch out 
	public GameObject mustraWatchOutPozadina;	
	public GameObject[] mustraWatchOutOK;
	public GameObject mustraWatchOutStrelica;
 	
 	// za relaxed mode
	public GameObject mustraRelaxedModePozadina;	
	public GameObject[] mustraRelaxedModeOK;
		
	/// <summary>
	/// The Velika and VelikaGhost fields each pair with three private slots below
	/// (zvezdica1–3Velika and zvezdica1–3VelikaGhost).
	/// </summary>
	public GameObject mustraZvezdicaVelika; // za level completed 
	public GameObject mustraZvezdicaVelikaGhost; // za level completed	
	public GameObject mustraZvezdicaScore; // levelCompleted	
	public GameObject mustraZvezdicaTime; // levelCompleted

	public GameObject mustraKlikUPrazno;

	/// <summary>
	/// Private GameObject slots are not serialized, so each one is null until code assigns it.
	/// </summary>
	private GameObject pozadina; 
	private GameObject podlogaZaHint; 	
	private GameObject podlogaZaImenaPredmeta; 
 	
	// miscellaneous
	private GameObject zoomIn;
	private GameObject backToMainMenu;
	
	// levelCompleted
	private GameObject score;
	private GameObject time; 	 	
 	
	private GameObject zanimacijaLeptir;
	private GameObject zanimacijaLeptirBlue;

	// leave current level
	private GameObject leaveCurrentLevelPozadina;
 	private GameObject leaveCurrentLevelYes;
 	private GameObject leaveCurrentLevelNo;
 	
 	// times up
	private GameObject timesUpPozadina;
 	private GameObject timesUpTryAgain;
 	
 	// level finished 
	private GameObject levelFinishedPozadina;
 	private GameObject levelFinishedContinue;
 	
 	// watch out
	private GameObject watchOutPozadina;
 	private GameObject watchOutOK;
 	private GameObject watchOutStrelica;
 	
 	// relaxed mode
	private GameObject relaxedModePozadina;
 	private GameObject relaxedModeOK;
 	/// <summary>
 	/// Public, so Inspector-assigned, unlike the private relaxed-mode slots just above.
 	/// </summary>
 	public GameObject slikaZaLevelTimedRelaxedMode;
 	public Toggle levelTimedRelaxedModeToggle;
 	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
  	
 	// za zvezde
 	private GameObject zvezdica1Velika; 	
 	private GameObject zvezdica2Velika;
 	private GameObject zvezdica3Velika;
 		
 	private GameObject zvezdica1VelikaGhost; 	
 	private GameObject zvezdica2VelikaGhost;
 	private GameObject zvezdica3VelikaGhost;
	
	/// <summary>
	/// Single slot, so at most one klikUPrazno object is held at a time.
	/// </summary>
	private GameObject klikUPrazno;
}
