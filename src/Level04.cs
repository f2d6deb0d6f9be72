/*
 * Declares the level's state on a partial MonoBehaviour. Public GameObject, Text, Image, Toggle
 * and ColorBlock fields are serialized by Unity, so they can be set in the Inspector. Private
 * fields get no Inspector value and start at their C# defaults. Constants fix layout positions,
 * animation durations and scoring thresholds, grouped under section comments. Each group sits next
 * to the elapsed-time floats and bool flags that carry its animation from frame to frame. docpath
 * is static, so Unity does not serialize it and one value is shared by all instances.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public partial class Level04 : MonoBehaviour
{
    //moguci Status svakog 12nika koji se trazi
	//1. najbolje rangirani koji se jos uopste nije video \
	//2. najbolje rangirani koji je postojao u bar jednom do sada preuzetom nivou \ -presek(1,2)=0 i spojeno=[0,11]
	//3. najbolje rangirani nadjen u ovom nivou
	//4. nije u ovom nivou nego je u prethodnom,ali se prikazuje jer korisnik ne zna za njega
	//5. nije u ovom nivou nego je u prethodnom prikazivanom,ali se jos uvek ne prikazuje posto se ne zna za njega
	//6. nije u ovom nivou nego je u prethodnom,ali je korisnik nadje tako da je nece menjati ni u jednom nivou vise
	//7. nije u ovom nivou,nije u prethodnom ali se prikazuje jer je 4,5 ili 6 u bilo kom od prethodnih nivoa
	public static string docpath;//za reading file in android

	//atributi za ispisivanje slike predmeta
	public GameObject slikaZaIspisPredmeta;
	/// <summary>
	/// Public UI references show in the Inspector and can also be read or replaced by other
	/// scripts, since nothing here restricts access.
	/// </summary>
	public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore;
	public Text textTime;
	public GameObject slikaZaTextLevelCompleted;
	public Text textLevelCompleted;
	public GameObject slikaZaMenijeULevelu;

	/// <summary>
	/// Its length comes from whatever is assigned in the Inspector; no size is fixed here.
	/// </summary>
	public Image[] images;
    /// <summary>
    /// Not public, so Unity leaves it unserialized and it stays null until code assigns it.
    /// </summary>
    RaycastHit2D[] hits;

    const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    /// <summary>
    /// Half of this value is 576, and every *_KOORDINATA_Y constant in the class stays within ±576;
    /// the extremes used are 544 and -544.
    /// </summary>
    const int VISINA_KAMERE = 1152;

    //variable za cheat codes
    bool cheat = false;

    const int UKUPAN_BROJ_NIVOA = 120;
    const int UKUPAN_BROJ_PREDMETA = 60;
    /// <summary>
    /// These 12 are counted out of the 60 in UKUPAN_BROJ_PREDMETA, and the status list above
    /// indexes them 0 to 11.
    /// </summary>
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    //koordinate na modifikovanoj x osi y osi
    const int POZADINA_KOORDINATA_X = 0;
    /// <summary>
    /// The background is placed at the origin, and the other positions below are offsets in the
    /// same space.
    /// </summary>
    const int POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// Shares (-927, -512) with HINT_KOORDINATA_X/Y, so the hint and its base are placed at the
    /// same point.
    /// </summary>
    const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
    /// <summary>
    /// Same Y as ZOOM_IN_KOORDINATA_Y (-480), so the item-name bar and the zoom button line up
    /// horizontally.
    /// </summary>
    const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
    const int HINT_KOORDINATA_X = -927;
    const int HINT_KOORDINATA_Y = -512;
    /// <summary>
    /// Shares X 928 with the zoom button; the two are stacked 64 units apart, at Y -544 and -480.
    /// </summary>
    const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
    const int ZOOM_IN_KOORDINATA_X = 928;
    const int ZOOM_IN_KOORDINATA_Y = -480;
    /// <summary>
    /// Score and time mirror each other across X = 0 at Y 544, and the star start points further
    /// down reuse these two points.
    /// </summary>
    const int SCORE_KOORDINATA_X = -697;
    const int SCORE_KOORDINATA_Y = 544;
    const int TIME_KOORDINATA_X = 697;
    const int TIME_KOORDINATA_Y = 544;
    //gameObject-i
    GameObject pozadina;
    /// <summary>
    /// Private GameObject handles are not serialized and are null until code assigns them.
    /// </summary>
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
    /// The relaxed-mode image, toggle and script are public, so they are wired in the Inspector or
    /// by other scripts.
    /// </summary>
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
    //koordinate pozadine
    float pozadinaCentarXOsa;
    /// <summary>
    /// The plain centre pair is distinct from pozadinaCentarXOsaUvecan/YOsaUvecan below, so zoomed
    /// and unzoomed centres can differ.
    /// </summary>
    float pozadinaCentarYOsa;
    //progres trenutnog igraca
    int currentPlayerBrojPoena;
    /// <summary>
    /// Public, so other scripts can read or write the remaining time directly;
    /// currentPlayerFloatPreostaloVreme is a separate field with no link to it here.
    /// </summary>
    public int currentPlayerPreostaloVreme;
    float currentPlayerFloatPreostaloVreme;
    public int currentPlayerTimedRelaxedMode;
    int currentPlayerOsvojenBrojZvezdica;//1,2,3
    /// <summary>
    /// A separate field from currentPlayerOsvojenBrojZvezdica; nothing here keeps the two equal.
    /// </summary>
    int brojZvezdica;
    //atributi za ispis texta imena predmeta i njegove animacije
    const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;
    /// <summary>
    /// 370 / 18 ≈ 20.6, so about 20 letters of this average width fit in
    /// SIRINA_ZA_ISPIS_IMENA_PREDMETA.
    /// </summary>
    const float PROSECNA_SIRINA_SLOVA = 18f;
    const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
    //atributi za ispis score-a i time-a
    const float TOTAL_TIME_OF_ANIMATION = 0.25f;
    /// <summary>
    /// Elapsed-time counter that sits next to the 0.25 s TOTAL_TIME_OF_ANIMATION.
    /// </summary>
    float timeOfAnimationFadeIn;
    const int SCORE_VELICINA_FONTA = 40;
    const int TIME_VELICINA_FONTA = 40;
    /// <summary>
    /// Score and time text share font size 40 and Y offset 53 but differ in X offset, 190 against
    /// 110.
    /// </summary>
    const int SCORE_TEXT_POMERAJ_X = 190;
    const int SCORE_TEXT_POMERAJ_Y = 53;
    const int TIME_TEXT_POMERAJ_X = 110;
    const int TIME_TEXT_POMERAJ_Y = 53;
    //atributi za animaciju poena
    const float BRZINA_POMERANJA_POENA = 1200f;
    const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    /// <summary>
    /// These animation flags are public, so other scripts can see or set whether an animation is
    /// running.
    /// </summary>
    public bool animiranjePoena;
    public bool animiranjeScore;
    const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
    const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
    /// <summary>
    /// The scale range runs from 0.3 to 0.6, so the largest star is twice the smallest.
    /// </summary>
    const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
    public GameObject[] mustraPrikazPoena;
    public GameObject mustraZvezdicaPoen;
    const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2.0f;
    /// <summary>
    /// The minimum pause (0.01 s) is one tenth of DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN (0.1
    /// s).
    /// </summary>
    const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
    public bool animiranjeZvezdicaPoen;
    const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;
    const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
    const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
    const float BRZINA_PADANA_ZVEZDICA_POEN = 10;
    //atributi za animaciju score-a
    float timeOfAnimationScore;
    public GameObject mustraScore;
    public GameObject mustraTime;
    //atributi za slika i animaciju samog hint-a
    public GameObject slikaZaHint;
    public Button buttonZaHint;
    /// <summary>
    /// ColorBlock is a struct, so this public field is serialized by value and edited in the
    /// Inspector.
    /// </summary>
    public ColorBlock theColor; //ovo je zbog button-a koji se koristi za hint
    public GameObject[] mustraHint;
    public GameObject mustraZvezdicaZaHint;
    GameObject hintHint;
    /// <summary>
    /// Combined with KASNJENJE_ZVEZDICE, 8 × 0.12 s = 0.96 s.
    /// </summary>
    const int BROJ_ZVEZDICA_ZA_HINT = 8;//koliko
    const float KASNJENJE_ZVEZDICE = 0.12f;
    const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50.0f;
    //atribute koje koristimo za hint
    public int redniBrojPredmetaNaKojiPokazujeHint;
    /// <summary>
    /// Public, so the hint's charge time can be read or set from outside this class.
    /// </summary>
    public float trenutnoVremePunjenjaHint;
    /// <summary>
    /// Start and end X/Y of the hint's motion are stored as separate floats, not as Vector2 values.
    /// </summary>
    float pocetnaPozicijaXHint;
    float pocetnaPozicijaYHint;
    float krajnjaPozicijaXHint;
    float krajnjaPozicijaYHint;
    float timeOfAnimationHintTotal;
    public bool hintUToku;
    /// <summary>
    /// The three hint durations grow from 2 s to 5 s to 7 s; the 0.38 s turn time belongs to the
    /// second.
    /// </summary>
    const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2.0f;
    const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5.0f;
    const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;//sekunde
    const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7.0f;
    //atributi za animaciju leptira
    const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15.0f;
    /// <summary>
    /// The butterfly's height change is capped at 80 units. Its direction-change interval lies
    /// between 0.2 and 0.3 s, and its appearance delay between 20 and 22 s.
    /// </summary>
    const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80.0f;
    const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
    const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
    const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;
    /// <summary>
    /// The two butterflies mirror each other: this one runs X 1300 → -1300 and the blue one -1300 →
    /// 1300. Both start at Y 0 and span 2600 units, against the 15 s total animation time.
    /// </summary>
    const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300.0f;
    const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0.0f;
    const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300.0f;

    const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300.0f;
    const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0.0f;
    const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300.0f;

    /// <summary>
    /// Per-run butterfly state: the running flag, elapsed times, run counter, start, end and
    /// current positions, and the animation clock.
    /// </summary>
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
    /// 0.7 is the reference scale, kept apart from the changeable scaleLeptir.
    /// </summary>
    const float SCALE_NORMAL_LEPTIR = 0.7f;
    float scaleLeptir;
    public bool animiranjeNadjenogPredmeta;
    //atributi za zoom in i out
    const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
    /// <summary>
    /// Zoom is bounded between 1× and 2×, with 0.5 s for the zoom-in animation.
    /// </summary>
    const float MIN_ZUMIRANJE = 1.0f;
    const float MAX_ZUMIRANJE = 2.0f;
    /// <summary>
    /// The 150-unit edge distances and the 20-unit step are separate limits for X and Y; the step
    /// is far smaller than either distance.
    /// </summary>
    const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150.0f;
    const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150.0f;
    const float MAX_POMERAJ_JURENJA_HINTA = 20.0f;
    float timeOfAnimationZoomIn;
    public GameObject[] mustraZoomIn;
    /// <summary>
    /// Public flag for zoom state, readable by other scripts.
    /// </summary>
    public bool zumiranjeUkljuceno;
    float pozadinaCentarXOsaUvecan;
    float pozadinaCentarYOsaUvecan;
    /// <summary>
    /// Current and previous pointer positions plus their deltas, stored per axis as floats.
    /// </summary>
    float mousePosX;
    float mousePosY;
    float oldMousePosX;
    float oldMousePosY;
    float deltaMousePosX;
    float deltaMousePosY;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;
    //atributi za leave current level
    const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0.0f;
    const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0.0f;
    /// <summary>
    /// Yes and No mirror each other at X ±135, on the same row Y -160.
    /// </summary>
    const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135.0f;
    const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160.0f;
    const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135.0f;
    const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160.0f;
    const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0.0f;
    /// <summary>
    /// Title at Y 150, then two text rows 60 units apart at 30 and -30.
    /// </summary>
    const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150.0f;
    const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
    const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30.0f;
    const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
    const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30.0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    float timeOfAnimationLeaveCurrentLevel;
    public GameObject mustraLeaveCurrentLevelPozadina;
    public GameObject[] mustraLeaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;
    public GameObject mustraZvezdicaScore;
    public GameObject mustraZvezdicaTime;
    //atributi za times up!!!!! time je istekao
    const float TIMES_UP_POZADINA_KOORDINATA_X = 0.0f;
    /// <summary>
    /// The Times Up rows sit at 120 and 60, then at -20 and -80. Each pair is 60 apart, with an
    /// 80-unit gap between the pairs.
    /// </summary>
    const float TIMES_UP_POZADINA_KOORDINATA_Y = 0.0f;
    const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0.0f;
    const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190.0f;
    const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0.0f;
    const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200.0f;
    const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
    const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120.0f;
    const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
    const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60.0f;
    const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0.0f;
    const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20.0f;
    const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0.0f;
    const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80.0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
    float timeOfAnimationTimesUp;
    public GameObject mustraTimesUpPozadina;
    public GameObject[] mustraTimesUpTryAgain;
    //atributi za level finished
    const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0.0f;
    const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0.0f;
    /// <summary>
    /// The Continue button uses the same point (0, -190) as Try Again, and the title uses the same
    /// Y 200.
    /// </summary>
    const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0.0f;
    const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190.0f;
    const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0.0f;
    const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200.0f;
    const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160.0f;
    const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115.0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
    float timeOfAnimationLevelFinished;
    public GameObject mustraLevelFinishedPozadina;
    public GameObject[] mustraLevelFinishedContinue;

    //atributi za watch out!!pre starta
    const float WATCH_OUT_POZADINA_KOORDINATA_X = 687.0f;
    /// <summary>
    /// The panel, OK button and text rows share X 687, while the arrow uses 697, the same X as
    /// TIME_KOORDINATA_X.
    /// </summary>
    const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50.0f;
    const float WATCH_OUT_OK_KOORDINATA_X = 687.0f;
    const float WATCH_OUT_OK_KOORDINATA_Y = -140.0f;
    const float WATCH_OUT_STRELICA_KOORDINATA_X = 697.0f;
    const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420.0f;
    /// <summary>
    /// Arrow bobbing is governed by speed 10 and amplitude 20; its current position and clock are
    /// the floats that follow.
    /// </summary>
    const float WATCH_OUT_BRZINA_STRELICE = 10.0f;
    const float AMPLITUDA_STRELICE = 20.0f;
    float trenutnaPozicijaXWatchOutStrelica;
    float trenutnaPozicijaYWatchOutStrelica;
    float timeOfAnimationStrelica;
    const float WATCH_OUT_NASLOV_KOORDINATA_X = 687.0f;
    const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240.0f;
    const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687.0f;
    const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160.0f;
    const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687.0f;
    const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100.0f;
    const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687.0f;
    const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40.0f;
    const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687.0f;
    const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20.0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
    float timeOfAnimationWatchOut;
    /// <summary>
    /// Public, so other scripts can check whether the Watch Out panel is active.
    /// </summary>
    public bool watchOutJeAktiviran;    
    public GameObject mustraWatchOutPozadina;
    public GameObject[] mustraWatchOutOK;
    public GameObject mustraWatchOutStrelica;

    //atributi za relaxed mode!!pre starta
    const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597.0f;
    /// <summary>
    /// Most relaxed-mode items share X 597. The fifth row is shifted 60 units right to 657, and the
    /// toggle sits at (200, 140), on the second row's Y.
    /// </summary>
    const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50.0f;
    const float RELAXED_MODE_OK_KOORDINATA_X = 597.0f;
    const float RELAXED_MODE_OK_KOORDINATA_Y = -210.0f;    
    const float RELAXED_MODE_TOGLE_KOORDINATA_X = 200.0f;
    const float RELAXED_MODE_TOGLE_KOORDINATA_Y = 140.0f;
    const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597.0f;
    const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290.0f;
    const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597.0f;
    const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200.0f;
    const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597.0f;
    const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140.0f;
    const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597.0f;
    const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60.0f;
    const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597.0f;
    const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0.0f;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657.0f;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80.0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
    float timeOfAnimationRelaxedMode;
    public GameObject mustraRelaxedModePozadina;
    public GameObject[] mustraRelaxedModeOK;

    //atribute za level completed za zvezdice
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170.0f;
    /// <summary>
    /// Stars 1 and 3 mirror each other at X ±170, Y -40, and are rotated +20° and -20°; star 2 sits
    /// 40 units higher at the origin.
    /// </summary>
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0.0f;
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0.0f;
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170.0f;
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;
    const float ROTACIJA_ZVEZDICA1 = 20.0f;
    const float ROTACIJA_ZVEZDICA3 = -20.0f;
    GameObject zvezdica1Velika;
    GameObject zvezdica2Velika;
    GameObject zvezdica3Velika;
    GameObject zvezdica1VelikaGhost;
    GameObject zvezdica2VelikaGhost;
    GameObject zvezdica3VelikaGhost;
    //atribute za level completed za tekst u level completed
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130.0f;
    /// <summary>
    /// Shares Y 115 with LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y, so this text sits on the same line
    /// as the first row.
    /// </summary>
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115.0f;
    //atribute za level completed za animaciju zvezdice sa scora i time-a
    const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    /// <summary>
    /// Each score/time star animates for 1.5 s; stars are released 0.1 s apart and fade no lower
    /// than alpha 0.5.
    /// </summary>
    const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500.0f;
    const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
    /// <summary>
    /// Point thresholds rise from 1000 to 8000 to 13000 for one, two and three stars.
    /// </summary>
    const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    const int BROJ_POENA_DVE_ZVEZDICE = 8000;
    const int BROJ_POENA_TRI_ZVEZDICE = 13000;
    /// <summary>
    /// 4000 and 400 stand in a 10:1 ratio; BROJ_POENA_ZA_JEDNU_SEKUNDU is a separate rate of 15.
    /// </summary>
    const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
    //atribute za animaciju zvezdica
    const float UVECANJE_ZVEZDICE123 = 1.1f;
    /// <summary>
    /// Stars pulse up to 1.1× scale and down to alpha 0.5 over 0.5 s.
    /// </summary>
    const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
    /// <summary>
    /// Each of the three stars has its own placed flag, running flag and clock, so their animations
    /// are tracked independently.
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
    /// <summary>
    /// Counters for moving points from score and time into the level-completed total, with the last
    /// dropped star index per source.
    /// </summary>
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
    //koordinate za animaciju zvezdica sa score-a
    const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
    /// <summary>
    /// Same point as SCORE_KOORDINATA_X/Y; up to 30 stars start from score.
    /// </summary>
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697f;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544f;
    //koordinate za animaciju zvezdica sa time-a
    const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
    /// <summary>
    /// Same point as TIME_KOORDINATA_X/Y; up to 70 stars start from time.
    /// </summary>
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697.0f;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544f;
    //atribute za queueDequeue.Dequeue(); da mozemo da uradimo cekanje
    const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
    /// <summary>
    /// Frame counter paired with the 1000-frame limit MAX_BROJ_FREJMOVA_ZA_CEKANJE.
    /// </summary>
    int indexZaCekanje;
    //atributi za anumaciju kilk u prazno
    const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    /// <summary>
    /// The empty-click effect starts at size 0 and alpha 0 and lasts 0.4 s.
    /// </summary>
    const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
    const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;
    float klikUPraznoKoordinataX;
    float klikUPraznoKoordinataY;
    float timeOfAnimationKlikUPrazno;
    bool animacijaUTokuKlikUPrazno;
    public GameObject mustraKlikUPrazno;
    GameObject klikUPrazno;

    //mustre
    public GameObject mustraPozadina;
    /// <summary>
    /// Public GameObject references assigned in the Inspector; the arrays take whatever length is
    /// set there.
    /// </summary>
    public GameObject mustraPodlogaZaHint;
    public GameObject mustraPodlogaZaImenaPredmeta;
    public GameObject[] mustraBackToMainMenu;
    //stavio sam js array i za ovoliko predmeta imamo tolike mustre za sliku predmeta i ispis imena predmeta!!!!!!!!!!!!!!!!!!!
    public GameObject[] mustraPredmeti;
    public GameObject mustraZanimacijaLeptir;
    public GameObject mustraZanimacijaLeptirBlue;
    public GameObject mustraKrugZaVaranje;
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;
}
