using UnityEngine;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour
{
	//   ************************************************************ pocetak - private konstante i varijable potrebne za ceo program

	public static string docpath;

	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA     = 4000;

	//   ************************************************************ kraj - private konstante i varijable potrebne za ceo program





	//   ************************************************************ pocetak - public varijable za ceo program

	public GameObject slikaZaIspisPredmeta;
	/// <summary>
	/// Public references are filled in the Inspector. An empty slot stays null.
	/// </summary>
	public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore;
	public Text textTime;
	public GameObject slikaZaTextLevelCompleted;
	public Text textLevelCompleted;
	public GameObject slikaZaMenijeULevelu;
	//   ************************************************************ kraj - public varijable za ceo program





	//   ************************************************************ pocetak - varijable za ispis imena predmeta
	public Image[] images;  
    /// <summary>
    /// No access modifier makes this private and unserialized, so it is null until code assigns an
    /// array.
    /// </summary>
    RaycastHit2D[] hits;
	//   ************************************************************ kraj - varijable za ispis imena predmeta





	//   ************************************************************ pocetak - varijable za cheat code


	private bool cheat = false;


	//   ************************************************************ kraj - varijable za cheat code





    //   ************************************************************ pocetak - konstante za pozicioniranje pozadine i elemenata UI-a
    private const int UKUPAN_BROJ_NIVOA                   = 120;
    private const int UKUPAN_BROJ_PREDMETA                = 24;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE  = 12;
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU         = 10;

    /// <summary>
    /// The vertical positions below stay within half of 1152, which is 576. Score and time at 544,
    /// and back-to-menu at -544, leave 32 units to that bound.
    /// </summary>
    private const int VISINA_KAMERE                       = 1152;



	// ************************************************************ pocetak - sva pomeranja za dugmice
    private const int POZADINA_KOORDINATA_X               = 0;
    private const int POZADINA_KOORDINATA_Y               = 0;

    /// <summary>
    /// Same coordinates as HINT_KOORDINATA_X/Y, so the hint button sits exactly on its base. Move
    /// both pairs together or the button and its base drift apart.
    /// </summary>
    private const int PODLOGA_ZA_HINT_KOORDINATA_X        = -927;
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y        = -512;

    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X    = 0;
    /// <summary>
    /// Centred on x, and 32 units above the hint's y of -512.
    /// </summary>
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y    = -480;

    /// <summary>
    /// Must equal PODLOGA_ZA_HINT_KOORDINATA_X/Y above.
    /// </summary>
    private const int HINT_KOORDINATA_X                   = -927;
    private const int HINT_KOORDINATA_Y                   = -512;

    /// <summary>
    /// Back-to-menu and zoom share x 928. Zoom sits 64 units higher (-480 against -544), so the two
    /// form one column; keep the x values equal.
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X      = 928;
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y      = -544;

    private const int ZOOM_IN_KOORDINATA_X                = 928;
    private const int ZOOM_IN_KOORDINATA_Y                = -480;

    /// <summary>
    /// Score and time mirror each other about x = 0 (-697 and 697) at the same y, 544. Keep the
    /// pair symmetric when moving either.
    /// </summary>
    private const int SCORE_KOORDINATA_X                  = -697;
    private const int SCORE_KOORDINATA_Y                  = 544;

    private const int TIME_KOORDINATA_X                   = 697;
    private const int TIME_KOORDINATA_Y                   = 544;
	// ************************************************************ kraj - sva pomeranja za dugmice





    // centar pozadine, x i y osa
    private float     pozadinaCentarXOsa                  = 0;
    /// <summary>
    /// Starts at 0,0, the same point as POZADINA_KOORDINATA_X/Y.
    /// </summary>
    private float     pozadinaCentarYOsa                  = 0;





    // varijable koje cuvaju podatke o trenutnom broju poena i vremenu
    private int currentPlayerBrojPoena = 0;
    /// <summary>
    /// Public, so Unity serializes it, and a value set in the Inspector overrides the 0 here. The
    /// float twin below is private and always starts at 0.0f, so the two start from different
    /// sources.
    /// </summary>
    public     int currentPlayerPreostaloVreme = 0;
	private    float currentPlayerFloatPreostaloVreme = 0.0f;
	/// <summary>
	/// There is no initializer, so a freshly added component starts at 0, timed mode. Because the
	/// field is public, the value saved in the scene replaces that default when the level loads.
	/// </summary>
	public     int currentPlayerTimedRelaxedMode; // 0 - timed mode, 1 - relaxed mode
    private    int currentPlayerOsvojenBrojZvezdica = 0;
    private int brojZvezdica = 0;


	// konstanta koja sadrzi sirinu ispisa imena predmeta
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA                   = 370f;
	// prosecan broj pixela koliko je siroko jedno slovo u velicinia fonta 40
	private const float PROSECNA_SIRINA_SLOVA                            = 18f;
	// standardna sirina za ispis predmeta
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA              = 0.9f;
	// koliko traje fade in animacija
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN       = 0.25f;
	// ukupno vreme ispisa imena traje 1.2 sekunde
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA   = 1.2f;
	// kasnjenje ispisa slicice predmeta u odnosu na ispis imena predmeta
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA               = 0.05f;
	/// <summary>
	/// Equal to UKUPNO_VREME_ANIMIRANJA_FADE_IN (0.25), but a separate constant, so changing one
	/// leaves the other as it is.
	/// </summary>
	private const float TOTAL_TIME_OF_ANIMATION                          = 0.25f;
    private      float timeOfAnimationFadeIn                             = 0;





    // velicina teksta u polju score
    private const int SCORE_VELICINA_FONTA            = 40;
    // velicina teksta u polju time
    private const int TIME_VELICINA_FONTA             = 40;
	// pomeraj score texta
    private const int SCORE_TEXT_POMERAJ_X            = 190;
    /// <summary>
    /// Both texts use the same y offset of 53, but the x offsets differ: 190 for score, 110 for
    /// time.
    /// </summary>
    private const int SCORE_TEXT_POMERAJ_Y            = 53;
	// pomeraj time texta
    private const int TIME_TEXT_POMERAJ_X             = 110;
    private const int TIME_TEXT_POMERAJ_Y             = 53;





    // brzina animacije povecanja poena
    private const float BRZINA_POMERANJA_POENA   = 1200f;
    // vreme po isteku kojeg se treba prestati sa povecanjem poena
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    // maksimalan broj zvezdica koje se ispustaju pri osvajanju poena
    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
    // inicijalna koordinata x zvezdica
    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    // inicijalna koordinata y zvezdica
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
    // minimalni scale
    private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    // maksimalni scale
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
    /// <summary>
    /// Public, so Unity saves these flags with the scene. A flag left true in the Inspector is
    /// already true when the level starts.
    /// </summary>
    public bool animiranjePoena = false;
    public bool animiranjeScore = false;
    public bool animiranjeZvezdicaPoen = false;
    // vreme animriranja zvezdica poen
    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;
    // pauza izmedju susednih zvezdica poen
    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
    // vreme izmedju susednih zvezdica poen
    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;
    // pomeraj pozicije zvezdica poen
    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
    // brzina padanja zvezdica
    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;
    // vreme animacije
    private float timeOfAnimationScore                            = 0;
	//   ************************************************************ kraj - konstante i varijable za povecanje score
	
	
	
	
	
	
	//   ************************************************************ pocetak - konstante i varijable za hint
    // slika za hint
    public  GameObject slikaZaHint;
    // dugme za hint
    public  Button buttonZaHint;
    // objekat iz kojeg se kupi boja za dugme hint
    public ColorBlock theColor;
    // mustre za hint
    public GameObject[] mustraHint = new GameObject[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
    /// <summary>
    /// Private and unserialized, so it is null until code assigns it.
    /// </summary>
    private GameObject hintHint;
    // broj zvezdica za hint
    private const int BROJ_ZVEZDICA_ZA_HINT       = 8;
    // kasnjenje
    private const float KASNJENJE_ZVEZDICE        = 0.12f;
    // poluprecnik kruga u kojem se vrte zvezdice za hint
    private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50;
    // redni broj predmeta na koji pokazuje hint
    public int           redniBrojPredmetaNaKojiPokazujeHint = 0;
    // polja u koja se smestaju pocetna i krajnja pozicija za animiranje hinta
    private float        pocetnaPozicijaXHint                = 0;
    private float        pocetnaPozicijaYHint                = 0;
    private float        krajnjaPozicijaXHint                = 0;
    private float        krajnjaPozicijaYHint                = 0;
    // ukupno vreme animiranja hinta
    private float        timeOfAnimationHintTotal            = 0; 
    // trenutno vreme punjenja hinta
    public float         trenutnoVremePunjenjaHint           = 0;
    // da li je animiranje hinta u toku
    public  bool         hintUToku                           = false;
	// ukupno vreme animacije za prvi hint
    private const float UKUPNO_VREME_ANIMACIJE_HINT1              = 2f;
	// ukupno vreme animacije za drugi hint
    private const float UKUPNO_VREME_ANIMACIJE_HINT2              = 5f;
	// vreme okretanja zvezdice za drugi hint
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2            = 0.38f;
	// ukupno vreme animacije za treci hint
    private const float UKUPNO_VREME_ANIMACIJE_HINT3              = 7f;
	//   ************************************************************ kraj - konstante i varijable za hint
	





    //   ************************************************************ pocetak - konstante i varijable za zanimaciju leptira
    // totalno vreme animacije za leptira
    private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;


    // maksimalna promena visine leta leptira
    private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80;




    // minimalno vreme nakon kog leptir menja smer
    private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER     = 0.2f;
    // maksimalno vreme nakon kog leptir menja smer
    private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER    = 0.3f;
    // minimalno vreme koje nam je potrebno da se pojavi animacija za leptira
    private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR     = 20f;
    // maksimalno vreme koje nam je potrebno da se pojavi animacija za leptira
    private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR     = 22f;
    // pocetna pozicija x za animaciju leptira
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR             = 1300;
    // pocetna pozicija y za animaciju leptira
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR             =  0;
    // krajnja pozicija x za animaciju leptira
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR             = -1300;
    // pocetna pozicija x za animaciju plavog leptira
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE        = -1300;
    // pocetna pozicija y za animaciju plavog leptira
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE        =  0;
    // krajnja pozicija x za animaciju plavog leptira
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE        = 1300;
	// promenljiva koja nam pokazuje da li je zanimacija leptira u toku ili ne
	private bool   zanimacijaUTokuLeptir                                 = false;
	// promenljiva koja beleze koliko je proteklo vreme od prethodne animacije
	private float  protekloVremeOdPrethodneZanimacijeLeptir              = 0;
	// vreme nakon kog se pojavljuje zanimacija leptira
	private float  vremeNakonKogaSePojavljujeZanimacijaLeptir            = 0;
	// proteklo vreme nakon promene smera leptira
	private float  protekloVremeNakonPromeneSmeraLeptira                 = 0;
    // promenljiva koja beleze redni broj animacije leptira
    private int    redniBrojZanimacijeLeptir                             = 0;
    // pocetna pozicija x za animaciju leptira
    private float  pocetnaPozicijaXZanimacijeLeptir                      = POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR;
    // pocetna pozicija y za animaciju leptira
    private float  pocetnaPozicijaYZanimacijeLeptir                      = POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR;
    // krajnja pozicija x za animaciju leptira
    private float  krajnjaPozicijaXZanimacijeLeptir                      = KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR;
    // krajnja pozicija y za animaciju leptira
    private float  krajnjaPozicijaYZanimacijeLeptir                      = 0;
    // trenutna pozicija x za animaciju leptira
    private float  trenutnaPozicijaXZanimacijeLeptir                     = POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR;
    // trenutna pozicija y za animaciju leptira
    private float  trenutnaPozicijaYZanimacijeLeptir                     = POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR;
    // vreme animacije leptira
    private float timeOfAnimationZanimacijeLeptir = 0;
    // koji scale ima leptir na animaciji
    private const float SCALE_NORMAL_LEPTIR = 0.7f;
    // koji scale ima leptir na animaciji
    private float scaleLeptir = SCALE_NORMAL_LEPTIR;
	//   ************************************************************ kraj - konstante i varijable za zanimaciju leptira
	





    //   ************************************************************ pocetak - konstante za animiranje zumiranja i trazenog objekta
    public  bool         animiranjeNadjenogPredmeta                     = false;
    // totalno vreme animacije za zoom in
    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN       = 0.5f;
    /// <summary>
    /// Zoom spans 1 to 2. MIN_ZUMIRANJE must not exceed MAX_ZUMIRANJE.
    /// </summary>
    private const float MIN_ZUMIRANJE                        = 1f;
    private const float MAX_ZUMIRANJE                        = 2f;
    // maksimalna udaljenost od centra na x osi od mesta hinta u odnosu na centralnu tacku ekrana
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
    /// <summary>
    /// The x and y limits are both 150. Change them together to keep the two axes treated alike.
    /// </summary>
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
    // za koliko se ekran pomeri u odnosu na staru lokaciju koju pokazuje hint u levo ili desno
    private const float MAX_POMERAJ_JURENJA_HINTA             = 20f;
    /// <summary>
    /// Starts at 0 and is independent of the other timeOfAnimation fields, so zoom timing does not
    /// reset them.
    /// </summary>
    private float timeOfAnimationZoomIn                             = 0;
    /// <summary>
    /// Public, so a value saved in the scene decides whether zoom starts on.
    /// </summary>
    public  bool zumiranjeUkljuceno                                 = false;
    /// <summary>
    /// The zoomed centre starts at 0,0, matching the unzoomed centre and POZADINA_KOORDINATA_X/Y.
    /// </summary>
    private float     pozadinaCentarXOsaUvecan                      = 0;
    private float     pozadinaCentarYOsaUvecan                      = 0;
    private float          mousePosX                                = 0;
    private float          mousePosY                                = 0;
    private float       oldMousePosX                                = 0;
    private float       oldMousePosY                                = 0;
    private float       deltaMousePosX                              = 0;
    private float       deltaMousePosY                              = 0;
    // maksimalno rastojanje od centra ekrana do predmeta na koji pokazuje hint
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 0;
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 0;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X            = 0;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y            = 0;
    /// <summary>
    /// Yes and no mirror each other about the dialog centre: 270 units apart, on the same y of
    /// -160.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X                 = -135;
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y                 = -160;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X                  =  135;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y                  = -160;
    /// <summary>
    /// The title is at 150. The two rows at 30 and -30 are centred on the dialog, 60 apart.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X         = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y         = 150;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X       = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y       = 30;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X      = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y      = -30;
    /// <summary>
    /// The dialog timings below (leave, times up, level finished, watch out, relaxed mode) are all
    /// 0.25. Each is its own constant and can be tuned alone.
    /// </summary>
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    private float timeOfAnimationLeaveCurrentLevel                           = 0;
    private const float TIMES_UP_POZADINA_KOORDINATA_X                       = 0;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y                       = 0;
    /// <summary>
    /// Try again and continue both sit at y -190, so the times-up and level-finished dialogs share
    /// a button spot.
    /// </summary>
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X                      = 0;
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y                      = -190;
    /// <summary>
    /// Rows run 200, 120, 60, -20, -80. The wider 80-unit gaps come after the title and after the
    /// second row.
    /// </summary>
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X                    = 0;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y                    = 200;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X                  = 0;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y                  = 120;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X                 = 0;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y                 = 60;
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X                 = 0;
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y                 = -20;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X               = 0;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y               = -80;
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP             = 0.25f;
    private float timeOfAnimationTimesUp                                     = 0;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X                 = 0;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y                 = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X                 = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y                 = -190;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X                   = 0;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y                   = 200;
    /// <summary>
    /// Shares y 115 with TEXT_LEVEL_COMPLETED_KOORDINATA_Y, so both sit on one row, 290 units apart
    /// on x (-160 to 130).
    /// </summary>
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X                 = -160;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y                 = 115;
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED       = 0.25f;
    private float timeOfAnimationLevelFinished                               = 0;
    private const float WATCH_OUT_POZADINA_KOORDINATA_X                      = 687;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y                      = 50;
    /// <summary>
    /// The OK button shares the panel's x of 687, and sits 190 units below the panel centre at y
    /// 50.
    /// </summary>
    private const float WATCH_OUT_OK_KOORDINATA_X                            = 687;
    private const float WATCH_OUT_OK_KOORDINATA_Y                            = -140;
    /// <summary>
    /// x 697 equals TIME_KOORDINATA_X, which puts the arrow in the time counter's column, 124 units
    /// below its y of 544. The rest of this panel sits at x 687, 10 units to the left.
    /// </summary>
    private const float WATCH_OUT_STRELICA_KOORDINATA_X                      = 697;
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y                      = 420;
    /// <summary>
    /// Speed and amplitude belong to the arrow only. The first-level tutorial arrow has its own
    /// speed constant.
    /// </summary>
    private const float WATCH_OUT_BRZINA_STRELICE                            = 10f;
    private const float AMPLITUDA_STRELICE                                   = 20f;
    private      float trenutnaPozicijaXWatchOutStrelica                     = 0;
    private      float trenutnaPozicijaYWatchOutStrelica                     = 0;
    private      float timeOfAnimationStrelica                               = 0;
    /// <summary>
    /// The title is at 240, then rows at 160, 100, 40 and -20. That is an 80-unit gap after the
    /// title and 60 between rows.
    /// </summary>
    private const float WATCH_OUT_NASLOV_KOORDINATA_X                        = 687;
    private const float WATCH_OUT_NASLOV_KOORDINATA_Y                        = 240;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_X                      = 687;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y                      = 160;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X                     = 687;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y                     = 100;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_X                     = 687;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y                     = 40;
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X                   = 687;
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y                   = -20;
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT            = 0.25f;
    private float timeOfAnimationWatchOut                                    = 0;
    public  bool  watchOutJeAktiviran                                        = false;
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X                   = 597;
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y                   = 50;
    /// <summary>
    /// The OK button is 260 units below the panel centre, deeper than the 190 used in the watch-out
    /// panel.
    /// </summary>
    private const float RELAXED_MODE_OK_KOORDINATA_X                         = 597;
    private const float RELAXED_MODE_OK_KOORDINATA_Y                         = -210;
    /// <summary>
    /// The toggle shares y 140 with the second row but sits at x 200, 397 units left of the panel
    /// centre at 597.
    /// </summary>
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X                      = 200;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_Y                      = 140;
    /// <summary>
    /// The title is at 290, then rows at 200, 140, 60, 0 and -80. The gaps are 90, 60, 80, 60, 80.
    /// </summary>
    private const float RELAXED_MODE_NASLOV_KOORDINATA_X                     = 597;
    private const float RELAXED_MODE_NASLOV_KOORDINATA_Y                     = 290;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X                   = 597;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y                   = 200;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X                  = 597;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y                  = 140;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X                  = 597;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y                  = 60;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X                = 597;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y                = 0;
    /// <summary>
    /// The fifth row is shifted 60 units right of the other rows, which sit at 597.
    /// </summary>
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_X                   = 657;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y                   = -80;
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE         = 0.25f;
    private float timeOfAnimationRelaxedMode                                 = 0;
    /// <summary>
    /// Stars one and three mirror each other about x = 0 (±170) and sit 40 units below star two at
    /// the origin.
    /// </summary>
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X               = -170;
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y               =  -40;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X               =  0;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y               =  0;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X               =  170;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y               =  -40;
    /// <summary>
    /// The outer stars get opposite rotations (20 and -20). Change them as a pair to keep the row
    /// symmetric.
    /// </summary>
    private const float ROTACIJA_ZVEZDICA1                                   =  20f;
    private const float ROTACIJA_ZVEZDICA3                                   =  -20f;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X                    =  130;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y                    =  115;

    /// <summary>
    /// The minimum alpha here and MIN_ALPHA_ZVEZDICE123 are both 0.5 but separate, so the two fades
    /// can be tuned apart.
    /// </summary>
    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME    = 1.5f;
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA                      = 0.1f;
    // broj poena potreban za jednu, dve i tri zvezdice
    private const int BROJ_POENA_JEDNA_ZVEZDICA                              = 1000;
    /// <summary>
    /// The thresholds must stay ascending (1000 &lt; 8000 &lt; 13000) for one, two and three stars
    /// to be reached in that order.
    /// </summary>
    private const int BROJ_POENA_DVE_ZVEZDICE                                = 8000;
    private const int BROJ_POENA_TRI_ZVEZDICE                                = 13000;
    /// <summary>
    /// At 15 points per second, 60 seconds are worth 900 points, still below the one-star threshold
    /// of 1000.
    /// </summary>
    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU                            = 15;
    /// <summary>
    /// These two hold a 10-to-1 ratio (4000 points against 400). Changing only one of them alters
    /// that ratio.
    /// </summary>
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU               = 4000;
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU                    = 400;
    // animacija zvezdica 1, 2 i 3
    private const float UVECANJE_ZVEZDICE123                                 = 1.1f;
    /// <summary>
    /// The scale factor 1.1 and alpha 0.5 apply to all three big stars alike, over
    /// UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123.
    /// </summary>
    private const float MIN_ALPHA_ZVEZDICE123                                = 0.5f;
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123                  = 0.5f;
    // boleans za evidenciju pozicija zvezdica
    private bool postavljenaZvezdica1                                        = false;
    private bool postavljenaZvezdica2                                        = false;
    private bool postavljenaZvezdica3                                        = false;
    // boleans za evidenciju pokrenute zvezdice 1
    private bool animiranjeZvezdice1UToku                                    = false;
    // boleans za evidenciju pokrenute zvezdice 2
    private bool animiranjeZvezdice2UToku                                    = false;
    // boleans za evidenciju pokrenute zvezdice 3
    private bool animiranjeZvezdice3UToku                                    = false;
    // vreme animiranja zvezdice 1
    private float timeOfAnimationZvezdica1                                   = 0;
    // vreme animiranja zvezdice 2
    private float timeOfAnimationZvezdica2                                   = 0;
    // vreme animiranja zvezdice 3
    private float timeOfAnimationZvezdica3                                   = 0;
    // broj poena igraca za level completed
    private int  brojPoenaIgracaLevelCompleted                               = 0;
    // ukupan prebacen broj poena
    private int ukupanPrebaceniBrojPoena                                     = 0;
    // broj poena koji treba ispravati pri svakom novom ciklusu u funkciji void Update()
    private int brojPoenaKojiSePrikazujuUScore                               = 0;
    private int vremeKojeSePrikazujeUTime                                    = 0;
    // broj poena prebacen iz score
    private int brojPoenaIgracaIzScore                                       = 0;
    // broj poena prebacen iz time
    private int brojPoenaIgracaIzTime                                        = 0;
    // indeks poslednje ispustene zvezdice iz score
    private int indexPoslednjeIspusteneZvezdiceScore                         = 0;
    // indeks poslednje ispustene zvezdice iz time
    private int indexPoslednjeIspusteneZvezdiceTime                          = 0;
    // maksimalan broj zvezdica u nizu ispustenih zvezdica za Score
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED             = 30;
    // pocetna koordinata x zvezdica iz Score
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = SCORE_KOORDINATA_X;
    // pocetna koordinata y zvezdica iz Score
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = SCORE_KOORDINATA_Y;
    // maksimalan broj zvezdica u nizu ispustenih zvezdica za Time
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED             = 70;
    // pocetna koordinata x zvezdica iz Time
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X      = TIME_KOORDINATA_X;
    // pocetna koordinata y zvezdica iz Time
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y      = TIME_KOORDINATA_Y;
    // da li se izpustanje poena iz Score ili iz Time obavlja u ovom momentu
    private bool animiranjeUTokuIzScore                                      = false;
    /// <summary>
    /// Two separate flags, so the score and time phases can be tracked independently.
    /// </summary>
    private bool animiranjeUTokuIzTime                                       = false;
    // da li je u toku cekanje prikaza poena
    private bool cekamoPrikazPoena = false;
    // maksimalan broj frejmova za cekanje
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
    // indeks za cekanje
    private int indexZaCekanje = 0;
    // preostalo vreme do izpustnaja sledece zvezdice u animaciji time
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0;
	// =============================================================================================================================================================================================
    // klik u prazno
    private float klikUPraznoKoordinataX = 0;
    private float klikUPraznoKoordinataY = 0;
    // totalno vreme animacije za klik u prazno
    private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    // pocetna velicina za klik u prazno
    private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
    // pocetna alpha (vidljivost) za klik u prazno
    private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;
    // trenutno vreme animacije
    private float timeOfAnimationKlikUPrazno = 0;
    // da li je animacija klika u prazno u toku
    private bool animacijaUTokuKlikUPrazno = false;
	// =============================================================================================================================================================================================
    //   ************************************************************ kraj - konstante i varijable za animiranje zumiranja





	//   ************************************************************ 
    // mustra za pozadinu
	public GameObject mustraPozadina;
    // podloga za hint
	public GameObject mustraPodlogaZaHint;
    // podloga za ispis imena predmeta
	public GameObject mustraPodlogaZaImenaPredmeta;
    // pozadinske matrice za zoom in i zoom out
    public GameObject[] mustraZoomIn = new GameObject[3];
	// mustre za back to main meni
    public GameObject[] mustraBackToMainMenu = new GameObject[5];
    /// <summary>
    /// Sized by UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, like mustraHint. The array is public, so Unity
    /// serializes it and keeps the length saved in the scene. Changing the constant only affects
    /// components added or reset after the change.
    /// </summary>
    public GameObject[] mustraPredmeti = new GameObject[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
	// mustra za zvezdicu za hint
    public  GameObject mustraZvezdicaZaHint;
    // mustra za score
    public  GameObject mustraScore;
    // mustra za time
    public  GameObject mustraTime;
    // mustra za krug za varanje
    public GameObject mustraKrugZaVaranje;
	// mustre za prikaz poena
	public GameObject[] mustraPrikazPoena = new GameObject[3];
	// mustra za zvezdicu poen
    public  GameObject mustraZvezdicaPoen;
	// mustra za zanimaciju leptira
    public  GameObject mustraZanimacijaLeptir;
	// mustra za zanimaciju plavog leptira
    public  GameObject mustraZanimacijaLeptirBlue;
	// mustra za pozadinu menija leave current level
    public  GameObject mustraLeaveCurrentLevelPozadina;
	// mustre za dugme yes
    public  GameObject[] mustraLeaveCurrentLevelYes = new GameObject[3];
	// mustre za dugme no
    public  GameObject[] mustraLeaveCurrentLevelNo = new GameObject[3];
	// mustra za pozadinu menija times up
    public  GameObject mustraTimesUpPozadina;
	// mustre za dugme try again
    public  GameObject[] mustraTimesUpTryAgain = new GameObject[5];
	// mustra za pozadinu menija level finished
    public  GameObject mustraLevelFinishedPozadina;
	// mustre za dugme continue
    public  GameObject[] mustraLevelFinishedContinue = new GameObject[3];
	// mustra za pozadinu menija watch out
    public  GameObject mustraWatchOutPozadina;
	// mustre za dugme ok u meniju watch out
    public  GameObject[] mustraWatchOutOK = new GameObject[3];
	// mustra za strelicu u meniju watch out
    public  GameObject mustraWatchOutStrelica;
	// mustra za pozadinu menija relaxed mode
    public  GameObject mustraRelaxedModePozadina;
	// mustre za dugme ok u meniju relaxed mode
    public  GameObject[] mustraRelaxedModeOK = new GameObject[5];
	// mustra za veliku zvezdicu
    public  GameObject mustraZvezdicaVelika;
	// mustra za veliku ghost zvezdicu
    public  GameObject mustraZvezdicaVelikaGhost;
    // mustra za zvezdicu za score animaciju
    public GameObject mustraZvezdicaScore;
    // mustra za zvezdicu za time animaciju
    public GameObject mustraZvezdicaTime;
    // mustra za klik u prazno
    public  GameObject mustraKlikUPrazno;
	//   ************************************************************ 


	//   ************************************************************ public objekti za ceo program
    public  GameObject   slikaZaLevelTimedRelaxedMode;
    /// <summary>
    /// Assigned in the Inspector. A missing reference stays null.
    /// </summary>
    public  Toggle       levelTimedRelaxedModeToggle;
    public  LevelTimedRelaxedModeScript  levelTimedRelaxedModeScript;
	//   ************************************************************ kraj - public objekti za ceo program





	//   ************************************************************ pocetak - private objekti za ceo program
    private GameObject pozadina;
    /// <summary>
    /// Private GameObject fields are not serialized by Unity. They start null on every load and
    /// must be assigned in code before any access.
    /// </summary>
    private GameObject podlogaZaHint;
    private GameObject podlogaZaImenaPredmeta;
    private GameObject zoomIn;
    private GameObject backToMainMenu;
    private GameObject score;
    /// <summary>
    /// The lower-case name does not clash with UnityEngine.Time, which is written with a capital
    /// letter.
    /// </summary>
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
	//   ************************************************************ kraj - private objekti za ceo program
	
	
	
	//   ************************************************************ pocetak - public/private objekti za tutorial za objasnjanje prvog nivoa igrice kada se pritisne i aktivira dugme hint
    private const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X = 0;
    private const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_Y = 100;
    private const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_X = 0;
    private const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y = -60;
    /// <summary>
    /// The arrow shares the panel's x of 0. Only its y differs, 370 units below the background
    /// centre.
    /// </summary>
    private const float OBJASNJENJE_PRVI_NIVO_STRELICA_KOORDINATA_X = 0;
    private const float OBJASNJENJE_PRVI_NIVO_STRELICA_KOORDINATA_Y = -270;
    // brzina strelice ispod poruke
    private const float OBJASNJENJE_PRVI_NIVO_BRZINA_STRELICE = 10f;
    /// <summary>
    /// The arrow position starts at 0,0, not at its layout coordinates.
    /// </summary>
    private float trenutnaPozicijaXObjasnjenjePrviNivoStrelica = 0;
    private float trenutnaPozicijaYObjasnjenjePrviNivoStrelica = 0;
    private      float timeOfAnimationObjasnjenjePrviNivoStrelica                = 0;
    private const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_X = 0;
    /// <summary>
    /// The title is at 270, then rows at 180, 120 and 60. That is a 90-unit gap after the title and
    /// 60 between rows.
    /// </summary>
    private const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y = 270;
    private const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_X = 0;
    private const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y = 180;
    private const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_X = 0;
    private const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_Y = 120;
    private const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_X = 0;
    private const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_Y = 60;
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO = 0.25f;
    private      float timeOfAnimationObjasnjenjePrviNivo                = 0;
    /// <summary>
    /// The OK templates are a three-slot array, like the other OK and yes/no buttons. Because it is
    /// public, the length saved in the scene overrides the 3 here.
    /// </summary>
    public  GameObject mustraObjasnjenjePrviNivoPozadina;
    public  GameObject[] mustraObjasnjenjePrviNivoOK = new GameObject[3];
    public  GameObject mustraObjasnjenjePrviNivoStrelica;
    /// <summary>
    /// Private and unserialized, so these start null until code assigns them.
    /// </summary>
    private GameObject objasnjenjePrviNivoPozadina;
    private GameObject objasnjenjePrviNivoOK;
    private GameObject objasnjenjePrviNivoStrelica;
	//   ************************************************************ kraj - public/private objekti za tutorial za objasnjanje prvog nivoa igrice kada se pritisne i aktivira dugme hint
}
