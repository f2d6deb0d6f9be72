using UnityEngine;
using UnityEngine.UI;

public partial class Level05 : MonoBehaviour
{

    /***************************************/
    //POCETAK-UPDATE PROGRESS V1.2 - 29.07.2017
    public static string docpath; //mora da bude public static
    /***************************************/
    //KRAJ-UPDATE PROGRESS V1.2 - 29.07.2017

    // Statusna linija
    public GameObject slikaZaIspisPredmeta;
    public GameObject slikaZaOstaleTextoveULevelu;
    public UnityEngine.UI.Text textScore;
    public UnityEngine.UI.Text textTime;
    public GameObject slikaZaTextLevelCompleted;
    public UnityEngine.UI.Text textLevelCompleted;
    public GameObject slikaZaMenijeULevelu;
    public Image[] images;
    private RaycastHit2D[] hits;
    /// <summary>
    /// Fixed size of the player progress data, in bytes. Changing it changes the layout every
    /// reader and writer of that data must agree on.
    /// </summary>
    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    /// <summary>
    /// Half of 1152 is 576, so the status-line Y of ±544 used below sits 32 units inside the top or
    /// bottom edge of the view.
    /// </summary>
    private const int VISINA_KAMERE = 1152;
    private bool cheat = false;

    private const int UKUPAN_BROJ_NIVOA = 120;
    private const int UKUPAN_BROJ_PREDMETA = 60;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    /// <summary>
    /// The in-level menu is built for at most this many rows, so dialog texts must fit in ten
    /// lines.
    /// </summary>
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10; //Redovi u meniju nikada ne mogu biti vise od 10

    private const int POZADINA_KOORDINATA_X = 0;
    private const int POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// The hint background and the hint button share these coordinates, so the button is drawn
    /// directly on top of its background.
    /// </summary>
    private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
    private const int HINT_KOORDINATA_X = -927;
    private const int HINT_KOORDINATA_Y = -512;
    /// <summary>
    /// The back and zoom buttons share X 928 and sit 64 units apart vertically, stacked in the
    /// bottom-right corner.
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
    private const int ZOOM_IN_KOORDINATA_X = 928;
    private const int ZOOM_IN_KOORDINATA_Y = -480;
    /// <summary>
    /// Score and time mirror each other around the vertical centre line, at X -697 and 697 on the
    /// same Y.
    /// </summary>
    private const int SCORE_KOORDINATA_X = -697;
    private const int SCORE_KOORDINATA_Y = 544;
    private const int TIME_KOORDINATA_X = 697;
    private const int TIME_KOORDINATA_Y = 544;
    private float pozadinaCentarXOsa;
    private float pozadinaCentarYOsa;
    private int currentPlayerBrojPoena = 0;
    public int currentPlayerPreostaloVreme = 0;
    private float currentPlayerFloatPreostaloVreme = 0;
    public int currentPlayerTimedRelaxedMode = 1; //0 Relaxed Mode on 1 Timed Mode on
    private int currentPlayerOsvojenBrojZvezdica = 0;
    private int brojZvezdica = 0;

    //----------------------------------------------------------------------------
    //POCETAK-NOVA ANIMACIJA ISPISA POTREBNIH PREDMETA USPORENA
    private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370.0f; //Podloga treba da bude za malo veca od te sirine
    /// <summary>
    /// With an average letter width of 18, the 370-unit name area fits about 370 / 18 ≈ 20
    /// characters before a name overflows.
    /// </summary>
    private const float PROSECNA_SIRINA_SLOVA = 18.0f;
    private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f; //Da bi sve koincidiralo mora da se koristi isti font (Handwriting Pro 64), sa istom velicinom (38) ili besmisaleno raditi sve bukvalno
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f; //da bi prethodna prikazana slika stigla da se prikaze;
    /// <summary>
    /// This is tied to the fade-in length, so changing UKUPNO_VREME_ANIMIRANJA_FADE_IN also changes
    /// this total.
    /// </summary>
    private const float TOTAL_TIME_OF_ANIMATION = UKUPNO_VREME_ANIMIRANJA_FADE_IN;
    /// <summary>
    /// Starts at the full fade-in duration instead of zero.
    /// </summary>
    private float timeOfAnimationFadeIn = UKUPNO_VREME_ANIMIRANJA_FADE_IN;
    private const int SCORE_VELICINA_FONTA = 40;
    private const int TIME_VELICINA_FONTA = 40;
    private const int SCORE_TEXT_POMERAJ_X = 190;
    private const int SCORE_TEXT_POMERAJ_Y = 53;
    private const int TIME_TEXT_POMERAJ_X = 110;
    private const int TIME_TEXT_POMERAJ_Y = 53;
    /// <summary>
    /// At 1200 points per second the displayed score catches up by 600 points during the 0.5 s
    /// score animation.
    /// </summary>
    private const float BRZINA_POMERANJA_POENA = 1200; //svake sekunde mozemo da povecamo broj poena za ovoliki broj poena 
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    //KRAJ-NOVA ANIMACIJA ISPISA POTREBNIH PREDMETA USPORENA
    //----------------------------------------------------------------------------
    //POCETAK-NOVA ANIMACIJA ZVEZDICE POEN
    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
    /// <summary>
    /// The random scale for each point star stays within 0.3 to 0.6 of the pattern's size.
    /// </summary>
    private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f; //Svaka zvezdica ce dobiti random promenljivu u odnosu na koju ce boja, rotacija i velicina zvezdice biti random izmedju vrednosti run
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
    public bool animiranjePoena = false;
    public bool animiranjeScore = false;
    public bool animiranjeZvezdicaPoen = false;
    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2.0f;
    /// <summary>
    /// The 0.01 s minimum is a tenth of the usual 0.1 s gap between neighbouring point stars.
    /// </summary>
    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f; //Ovime se postize da ne bude dve zvezdice u istom frejmu
    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;
    /// <summary>
    /// Together with the Y limit, each star can land anywhere in a 40 x 40 box centred on the point
    /// where the score changed.
    /// </summary>
    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20.0f; //Svaka zvezdica cu se maksimalno pomerati 20 piskela u levo/desno od promene broja poena
    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20.0f; //Svaka zvezdica cu se maksimalno pomerati 20 piskela u gore/dole od promene broja poena
    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10.0f; //Kada se generisu,zvezdice padaju naniže, ali i ne prate u potpunosti gravitaciju u smislu da se gravitacija podrazumeva protiv y ose cak i kada je zvezdica postavljena pod uglom razlicitim od 90 stepeni.To je zato sto gravitacija ne mozej da se proizvoljno rotira,to je nestpravilno
    private float timeOfAnimationScore = 0;
    //KRAJ-NOVA ANIMACIJA ZVEZDICE POEN
    //----------------------------------------------------------------------------
    //POCETAK-NOVA ANIMACIJA HINT PREDMETA
    public GameObject slikaZaHint;
    public Button buttonZaHint;
    public ColorBlock theColor;
    public GameObject[] mustraHint;
    private GameObject hintHint;
    /// <summary>
    /// Eight stars on a circle of radius 50 are 360 / 8 = 45 degrees apart, or about 2π·50 / 8 ≈ 39
    /// units of arc apart.
    /// </summary>
    private const int BROJ_ZVEZDICA_ZA_HINT = 8;
    /// <summary>
    /// With a 0.12 s delay per star, the eighth star starts 7 × 0.12 = 0.84 s after the first.
    /// </summary>
    private const float KASNJENJE_ZVEZDICE = 0.12f;//Kasnjenja prilikom animacije Hint
    private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50.0f;
    /// <summary>
    /// Starts at -1, which no item array index can have.
    /// </summary>
    public int redniBrojPredmetaNaKojiPokazujeHint = -1;
    public float trenutnoVremePunjenjaHint = 0;
    private float pocetnaPozicijaXHint = 0;
    private float pocetnaPozicijaYHint = 0;
    private float krajnjaPozicijaXHint = 0;
    private float krajnjaPozicijaYHint = 0;
    private float timeOfAnimationHintTotal = 0;
    public bool hintUToku = false;
    //Animiranje hint ptice
    private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2.0f;
    private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5.0f;
    private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;//Kasnjenja prilikom animacije Hint
    private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7.0f;
    //KRAJ-NOVA ANIMACIJA HINT PREDMETA
    //----------------------------------------------------------------------------
    //POCETAK-NOVA ANIMACIJA LEPTIR
    private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15.0f;
    private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80.0f;
    private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
    /// <summary>
    /// Each butterfly appearance is scheduled at a random time between 20 and 22 seconds.
    /// </summary>
    private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20.0f; //OvoLeptire se mozda i ne bude isterana na ovom nivou sve do trenutka kada ne nestane u ovom vremenskom intervalu ALI stalno u intervalu [20,22]
    private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22.0f;
    //Koordinate ZanimacijaLeptir pocetna i krajnja 
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300.0f; //Leti sa desna na levo
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0.0f;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300.0f;	//Leti sa desna na levo
    //U slucaju ZanimacijaLeptirBlue
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300.0f;//Leti sa leva na desno
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0.0f;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300.0f;
    private bool zanimacijaUTokuLeptir = false;
    private float protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
    /// <summary>
    /// A starting value of 1000 s is far above the 20–22 s range, so no butterfly appears until
    /// this is set again.
    /// </summary>
    private float vremeNakonKogaSePojavljujeZanimacijaLeptir = 1000.0f;
    private float protekloVremeNakonPromeneSmeraLeptira = 0.0f;
    /// <summary>
    /// Starts at -1, so no butterfly animation is selected at the start.
    /// </summary>
    private int redniBrojZanimacijeLeptir = -1;
    //Pocetna i krajnja pozicija na ekranu
    private float pocetnaPozicijaXZanimacijeLeptir = 0.0f;
    private float pocetnaPozicijaYZanimacijeLeptir = 0.0f;
    private float krajnjaPozicijaXZanimacijeLeptir = 0.0f;
    private float krajnjaPozicijaYZanimacijeLeptir = 0.0f;
    private float trenutnaPozicijaXZanimacijeLeptir = 0.0f;
    private float trenutnaPozicijaYZanimacijeLeptir = 0.0f;
    private float timeOfAnimationZanimacijeLeptir = 0.0f;
    private const float SCALE_NORMAL_LEPTIR = 0.7f;
    /// <summary>
    /// The butterfly scale runs between 0 and 0.7, and 0.7 is its normal size.
    /// </summary>
    private float scaleLeptir = SCALE_NORMAL_LEPTIR;//Skaliranje slike LeptirAnimacija gasi od 0.7 do 0 i pali od 0 do 0.7
    //KRAJ-NOVA ANIMACIJA LEPTIR
    //----------------------------------------------------------------------------
    //POCETAK-NOVA KVAZI ANIMACIJA NADJENOG PREDMETA
    public bool animiranjeNadjenogPredmeta = false;
    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
    /// <summary>
    /// Zoom stays between 1x and 2x. The zoom-in transition takes 0.5 s.
    /// </summary>
    private const float MIN_ZUMIRANJE = 1.0f;
    private const float MAX_ZUMIRANJE = 2.0f;
    //Maksimalni okvir dopustivog pomeranja ekrana.Takozvani "prozor" u kome se sve desava
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150.0f; //Nece se dalje od tog okvira pomerati centar uvecavanja
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150.0f;
    private const float MAX_POMERAJ_JURENJA_HINTA = 20.0f;
    private float timeOfAnimationZoomIn = 0.0f;
    public bool zumiranjeUkljuceno = false;
    private float pozadinaCentarXOsaUvecan = 0.0f;
    private float pozadinaCentarYOsaUvecan = 0.0f;
    //Dato da se prilikom pomeranja miša, ovaj devijantan ekran prati neobicno precizno, u takozvanom realnom vremenu.I osa X i osa Y
    private float mousePosX = 0.0f;
    private float mousePosY = 0.0f;
    private float oldMousePosX = 0.0f;
    private float oldMousePosY = 0.0f;
    private float deltaMousePosX = 0.0f;
    private float deltaMousePosY = 0.0f;
    //Skaliranje je RATIO, odnos nacního pomeranja i puta koji ide prilikom izvrsenja funkcije Update
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;
    //KRAJ-NOVA KVAZI ANIMACIJA NADJENOG PREDMETA
    //----------------------------------------------------------------------------
    //POCETAK-BUTTON LEAVE CURRENT LEVEL
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0.0f;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0.0f;
    /// <summary>
    /// The Yes and No buttons are placed symmetrically, 135 units left and right of centre, 160
    /// units below it.
    /// </summary>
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
    /// <summary>
    /// All dialogs in this level open with the same 0.25 s animation length.
    /// </summary>
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    private float timeOfAnimationLeaveCurrentLevel = 0.0f;
    //KRAJ-BUTTON LEAVE CURRENT LEVEL
    //----------------------------------------------------------------------------
    //POCETAK-BUTTON TIMES UP
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0.0f;
    /// <summary>
    /// The Try Again button and the text rows are centred on X 0, stacked downward from the title
    /// at Y 200.
    /// </summary>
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
    private float timeOfAnimationTimesUp = 0.0f;
    //KRAJ-BUTTON TIMES UP
    //----------------------------------------------------------------------------
    //POCETAK-BUTTON LEVEL FINISHED
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0.0f;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0.0f;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0.0f;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190.0f;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0.0f;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200.0f;
    /// <summary>
    /// The first row is shifted 160 units to the left so there is room for the completion text at X
    /// 130 on the same Y of 115.
    /// </summary>
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160.0f;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115.0f;
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
    private float timeOfAnimationLevelFinished = 0.0f;
    //KRAJ-BUTTON LEVEL FINISHED
    //----------------------------------------------------------------------------
    //POCETAK-BUTTON WATCH OUT
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687.0f;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50.0f;
    private const float WATCH_OUT_OK_KOORDINATA_X = 687.0f;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140.0f;
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697.0f;
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420.0f;
    /// <summary>
    /// The arrow moves back and forth by up to 20 units around its position near the timer.
    /// </summary>
    private const float WATCH_OUT_BRZINA_STRELICE = 10.0f;
    private const float AMPLITUDA_STRELICE = 20.0f;
    private float trenutnaPozicijaXWatchOutStrelica = 0.0f;
    private float trenutnaPozicijaYWatchOutStrelica = 0.0f;
    private float timeOfAnimationStrelica = 0.0f;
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
    private float timeOfAnimationWatchOut = 0.0f;
    public bool watchOutJeAktiviran = false;
    //KRAJ-BUTTON WATCH OUT
    //----------------------------------------------------------------------------
    //POCETAK-BUTTON RELAXED MODE
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597.0f;
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50.0f;
    private const float RELAXED_MODE_OK_KOORDINATA_X = 597.0f;
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -210.0f;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 200.0f; //Gleda se od slikeLevelTimedRelaxedMode
    private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = 140.0f;
    private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597.0f;
    private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290.0f; //Boja je crionja nego kod ostalih (tamnocrvena)
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597.0f;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200.0f;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597.0f;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140.0f;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597.0f;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60.0f;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597.0f;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0.0f;
    /// <summary>
    /// This row is pushed 60 units to the right of the others, to X 657.
    /// </summary>
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657.0f; //U slucaju uvodjenja opcije "Relaxed Mode:On"//posto je na engleskom izgubljen deo Off
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80.0f;
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
    private float timeOfAnimationRelaxedMode = 0.0f;
    //KRAJ-BUTTON RELAXED MODE
    //----------------------------------------------------------------------------
    //POCETAK-SLIKA ZA LEVEL COMPLETED
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170.0f;
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0.0f;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0.0f;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170.0f;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;
    private const float ROTACIJA_ZVEZDICA1 = 20.0f;
    private const float ROTACIJA_ZVEZDICA3 = -20.0f;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130.0f;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115.0f;
    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500.0f;
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    //Da bi se vodilo racuna oko preklapanja trajanja animacija poslednje zvezdice (zbog problema Update menu)
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
    //Broj poena za zvezdice
    private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
    private const int BROJ_POENA_TRI_ZVEZDICE = 13000;
    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
    /// <summary>
    /// The star pulse grows to 110% of its size and fades to half alpha over 0.5 s.
    /// </summary>
    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
    private bool postavljenaZvezdica1 = false;
    private bool postavljenaZvezdica2 = false;
    private bool postavljenaZvezdica3 = false;
    private bool animiranjeZvezdice1UToku = false;
    private bool animiranjeZvezdice2UToku = false;
    private bool animiranjeZvezdice3UToku = false;
    private float timeOfAnimationZvezdica1 = 0.0f;
    private float timeOfAnimationZvezdica2 = 0.0f;
    private float timeOfAnimationZvezdica3 = 0.0f;
    private int brojPoenaIgracaLevelCompleted = 0;
    //NOVO
    private int ukupanPrebaceniBrojPoena = 0; //Ovo je promenljiva u koju sabiramo brojPoenaKojiSePrikazujuUScore i vremeKojeSePrikazujeUTime,
                                              //kako bi se absolutno terminirala animacija zvezdica123
    private int brojPoenaKojiSePrikazujuUScore = 0; //Ovim se odredjuje koliko je zvezdica potrebno da se posalje u TargetPoints.
                                                    //Stalno se povecava sve do kraja animacije povecavanja broja poena
                                                    //Ova promenljiva ponekad hoce da bude veca od brojPoenaIgracaIzScore za 1
    private int vremeKojeSePrikazujeUTime = 0; //Ovim se odredjuje koliko je zvezdica potrebno da se posalje u TargetTime.
                                               //Cim je vreme zapocelo sa animiranjem, ova promenljiva uvek ima veci broj od promenljive
                                               //brojPoenaKojiSePrikazujuUScore
                                               //Ova promenljiva ponekad hoce da bude veca od brojPoenaIgracaIzTime za 1
    private int brojPoenaIgracaIzScore = 0; //Ovde se cuva broj poena osvojen ispravnim klikom na dati predmet.
    private int brojPoenaIgracaIzTime = 0; //Ovde se cuva ostatak vremena, ukoliko je igrac sav prikazan Score izgubljen
    private int indexPoslednjeIspusteneZvezdiceScore = 0; //Prvo se dele zvezdice koje predstavljaju osvajanje Score
    private int indexPoslednjeIspusteneZvezdiceTime = 0; //Posle Score, kreci se sa dodelom zvezdica osvajanja Time
    private bool animiranjeUTokuIzScore = false; //Dokle god se dele zvezdice iz ovog indikatora animiranjeUTokuIzScore je true
    private bool animiranjeUTokuIzTime = false;
    private bool cekamoPrikazPoena = false; //Ovime sprecavamo da se animacija iz slucaja prazno polje izvrsi pre animacija koje su u toku
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.0f;
    /// <summary>
    /// Score and time together can release at most 30 + 70 = 100 stars.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30; //Maksimalan broj zvezdica dodeljenih za score
    /// <summary>
    /// Score stars start from the score display position (-697, 544), and time stars start from the
    /// time display position (697, 544).
    /// </summary>
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697.0f;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544.0f;
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70; //Maksimalan broj zvezdica dodeljenih za vreme
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697.0f;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544.0f;
    //Zbog toga sto deliti zvezdice od frejma do frejma mozda i ne bi bilo najlepse-koolicina frejmova u sekundi je velika,a eventualna prisutnost
    //centrifuge mozda i ne bi bila najlepse posmatrana, odlucio sam da se animiranje zvezdice128 vrsi tako sto se cekamo odredjen broj frejmova
    //Posle tolikog broja frejmova se daje odluka o animiranju svake od novih zvezdica128.
    //Ovime se postize i da se zvezdice ne zbijaju u jednom trenutku vec jedna za drugom u dojmu generisanog kisnog konca.
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000; //Maksimalan broj frejmova za ekeanje ako se igrac igrao dugo (treba proslediti kao integer parametar)
    private int indexZaCekanje = 0;
    //NOVO

    private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    /// <summary>
    /// The empty-click marker starts at zero size and zero alpha and grows in over 0.4 s.
    /// </summary>
    private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0.0f;
    private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0.0f;
    private float klikUPraznoKoordinataX;
    private float klikUPraznoKoordinataY;
    private float timeOfAnimationKlikUPrazno = 0.0f;
    private bool animacijaUTokuKlikUPrazno = false;
    //KRAJ-SLIKA ZA LEVEL COMPLETED
    //----------------------------------------------------------------------------

    public GameObject mustraPozadina;

    public GameObject mustraPodlogaZaHint;

    public GameObject mustraPodlogaZaImenaPredmeta;

    //Casovi imaju sada po tri mustre-novo
    public GameObject[] mustraZoomIn;

    //Nazad imaju sada po tri mustre-novo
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

    public GameObject[] mustraLevelFinishedContinue; //Ova mustra ima dva oblika-animacija sad ima dve mustre-novo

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

    public GameObject slikaZaLevelTimedRelaxedMode;

    public Toggle levelTimedRelaxedModeToggle;

    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    private GameObject zvezdica1Velika;

    private GameObject zvezdica2Velika;

    private GameObject zvezdica3Velika;

    private GameObject zvezdica1VelikaGhost;

    private GameObject zvezdica2VelikaGhost;

    private GameObject zvezdica3VelikaGhost;

    private GameObject klikUPrazno;

}
