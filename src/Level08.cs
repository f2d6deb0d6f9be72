using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class Level08 : MonoBehaviour
{
    public static string docpath;

    public GameObject slikaZaIspisPredmeta;
    public GameObject slikaZaOstaleTextoveULevelu;
    public Text textScore;
    public Text textTime;
    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;
    public GameObject slikaZaMenijeULevelu;
    public GameObject slikaZaHint;
    public Button buttonZaHint;
    public Image[] images;
    public ColorBlock theColor;
    public GameObject[] mustraHint;

    private RaycastHit2D[] hits;

    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    private const int VISINA_KAMERE = 1152;

    // ************************************** SECTION FOR CHEAT BUILD *****************************************
    private bool cheat = false;
    // ************************************** END OF SECTION FOR CHEAT BUILD *****************************************

    private const int UKUPAN_BROJ_NIVOA = 120; // 40 EZY, 40 STANDARD, 40 HARD
    /// <summary>
    /// 60 items split into 12 groups of 5, matching the 5 item prefabs in mustraPredmeti per level.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA = 60; // uvek po 5, za sve nivoe
    /// <summary>
    /// 12 searched items split into groups of 3, matching the three items a hint trail can reach.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12; // uvek po 3, za sve nivoe
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
    enum TIMED_RELAXED_9 { RELAXED_MODE = 1 }

    // kordinate za sliku pozadine
    private const int POZADINA_KOORDINATA_X = 0;
    private const int POZADINA_KOORDINATA_Y = 0;

    // kordinate za sliku podloge za hint
    private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;

    // kordinate za sliku podloge za predmete koje se traze
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

    // kordinate za zum in
    private const int ZOOM_IN_KOORDINATA_X = 928;
    private const int ZOOM_IN_KOORDINATA_Y = -480;

    // kordinate za hint
    private const int HINT_KOORDINATA_X = -927;
    private const int HINT_KOORDINATA_Y = -512;

    // kordinate za back to main menu
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

    // kordinate za score
    private const int SCORE_KOORDINATA_X = -697;
    private const int SCORE_KOORDINATA_Y = 544;

    // kordinate za time
    private const int TIME_KOORDINATA_X = 697;
    private const int TIME_KOORDINATA_Y = 544;

    // pocetna koordinata na kojoj je centar pozadine
    private float pozadinaCentarXOsa = 0;
    private float pozadinaCentarYOsa = 0;

    // score i time delovi level-a

    private int currentPlayerBrojPoena = 0;

    /// <summary>
    /// Kept beside currentPlayerFloatPreostaloVreme so the displayed whole seconds and the
    /// fractional countdown live side by side.
    /// </summary>
    public int currentPlayerPreostaloVreme = 0;
    private float currentPlayerFloatPreostaloVreme = 0f;

    /// <summary>
    /// Treat values other than 0 and 1 as undefined; every field here is read against those two
    /// states only.
    /// </summary>
    public int currentPlayerTimedRelaxedMode; // 0 for timed, 1 for relaxed

    private int currentPlayerOsvojenBrojZvezdica = 0;
    private int brojZvezdica = 0;
    /// <summary>
    /// About 370 / 18 ≈ 20 average letters fit on one item name line before the text needs to
    /// shrink.
    /// </summary>
    private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;
    private const float PROSECNA_SIRINA_SLOVA = 18;
    private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    /// <summary>
    /// Each listed item name starts 0.05 s after the one before it, so with 3 names the last begins
    /// 0.1 s after the first.
    /// </summary>
    private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;

    private float timeOfAnimationFadeIn = 0f;
    

    // konstante za score i time

    // velicina fonta za text score i time
    private const int SCORE_VELICINA_FONTA = 40;
    private const int TIME_VELICINA_FONTA = 40;

    // pomeraj za text score i time
    private const int SCORE_TEXT_POMERAJ_X = 190;
    private const int SCORE_TEXT_POMERAJ_Y = 53;
    private const int TIME_TEXT_POMERAJ_X = 110;
    private const int TIME_TEXT_POMERAJ_Y = 53;

    // brzina pomeranja poena za 1 frejm
    private const float BRZINA_POMERANJA_POENA = 1200;
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    private float timeOfAnimationScore = 0f;

    // maksimalan broj default zvezdica za dodavanje poena
    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;

    // pocetna koordinata nove zvezdice, pri generisanju, na kojoj je centar zvezdice
    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;

    /// <summary>
    /// Each score star gets a scale between 0.3 and 0.6, so the largest is twice the size of the
    /// smallest.
    /// </summary>
    private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

    // flag ako se igrac pomera (animira da uzme poene, tj. vreme)
    public bool animiranjePoena = false;

    // flag da znamo da se upravo punio score
    public bool animiranjeScore = false;

    // flag da znamo da se upravo animirala nova odmah zvezdica tokom rada sa score i time
    public bool animiranjeZvezdicaPoen = false;

    // vreme za animiranje svih zvezdica cime se dobijaju novi poeni...
    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;

    // minimalna vrednost pauze posle koje se lansira nova zvezdica
    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;

    // vreme posle kog se prikazuje nova zvezdica na score
    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;

    // pozicija od par pixela u odnosu na centar objekta ispusta za zvezdicu u odnosu na poen zvezdica
    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;

    // brzina padanja zvezdice za borjas 4
    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10;



    //inicijalni levele
    private GameObject pozadina;





    //podloga za prikaz hintova
    private GameObject podlogaZaHint;

    //podloga za prikaz imena predmeta
    private GameObject podlogaZaImenaPredmeta;

    private GameObject zoomIn;
    private GameObject backToMainMenu;
    private GameObject score;
    private GameObject time;


    public GameObject mustraPozadina;

    public GameObject mustraPodlogaZaHint;

    public GameObject mustraPodlogaZaImenaPredmeta;

    public GameObject[] mustraZoomIn;

    public GameObject[] mustraBackToMainMenu;

    // 5 predmeta koje je potrebno trazit
    public GameObject[] mustraPredmeti;

    // zvezdica za hint
    public GameObject mustraZvezdicaZaHint;


    //text score mustra
    public GameObject mustraScore;

    //text time mustra
    public GameObject mustraTime;


    public GameObject mustraKrugZaVaranje;


    public GameObject[] mustraPrikazPoena;

    // za prikaz pokretne zvezdice za poene
    public GameObject mustraZvezdicaPoen;

    public GameObject mustraZanimacijaLeptir;
    public GameObject mustraZanimacijaLeptirBlue;

    //leave current level
    public GameObject mustraLeaveCurrentLevelPozadina;

    public GameObject[] mustraLeaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;


    // time's up
    public GameObject mustraTimesUpPozadina;

    public GameObject[] mustraTimesUpTryAgain;


    // nivo je prijavljen kao uspesno zavrsen
    public GameObject mustraLevelFinishedPozadina;

    public GameObject[] mustraLevelFinishedContinue;


    // watch out za vreme
    public GameObject mustraWatchOutPozadina;

    public GameObject[] mustraWatchOutOK;

    public GameObject mustraWatchOutStrelica;


    // relaxed mode
    public GameObject mustraRelaxedModePozadina;

    public GameObject[] mustraRelaxedModeOK;


    // mustre za zvezdice
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;
    public GameObject mustraZvezdicaScore;
    public GameObject mustraZvezdicaTime;

    // mustra za klik u prazno
    public GameObject mustraKlikUPrazno;




    // lepak u levelu 8
    private GameObject leaveCurrentLevelPozadina;
    private GameObject leaveCurrentLevelYes;
    private GameObject leaveCurrentLevelNo;


    // times up u levelu 8
    private GameObject timesUpPozadina;
    private GameObject timesUpTryAgain;

    // levelcompleted u levelu 8
    private GameObject levelFinishedPozadina;
    private GameObject levelFinishedContinue;


    // watch out u levelu 8
    private GameObject watchOutPozadina;
    private GameObject watchOutOK;
    private GameObject watchOutStrelica;


    // relaxed mode u levelu 8
    private GameObject relaxedModePozadina;
    private GameObject relaxedModeOK;
    // za toggle
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript = null;



    // animirane zvezdice iz levela 8
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;
    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;

    /// <summary>
    /// Stars 1 and 3 are mirrored at x = ±170, 40 units below the centre star, and tilted by ±20
    /// degrees to fan outward.
    /// </summary>
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;

    private const float ROTACIJA_ZVEZDICA1 = 20;
    private const float ROTACIJA_ZVEZDICA3 = -20;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    /// <summary>
    /// Stars from score and time follow a curve that reaches up to 500 units off the straight line,
    /// over 1.5 s each.
    /// </summary>
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    /// <summary>
    /// A new star leaves every 0.1 s, so 30 stars take 3 s to all be in the air, and the last lands
    /// 1.5 s after that.
    /// </summary>
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
    /// <summary>
    /// A 50 unit radius gives a circle 100 units across around the hinted item.
    /// </summary>
    private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50;

    /// <summary>
    /// Thresholds must stay in rising order (1000 &lt; 8000 &lt; 13000), since each one means one
    /// more star than the one before.
    /// </summary>
    private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
    private const int BROJ_POENA_TRI_ZVEZDICE = 13000;

    /// <summary>
    /// A second left on the clock is worth 15 points, so 60 remaining seconds add 900 points.
    /// </summary>
    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;


    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    /// <summary>
    /// The stars grow to 110% and fade to half alpha during their 0.5 s entry.
    /// </summary>
    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;

    // vreme za animiranje kod zvezdica123
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    private bool postavljenaZvezdica1 = false;
    private bool postavljenaZvezdica2 = false;
    private bool postavljenaZvezdica3 = false;

    private bool animiranjeZvezdice1UToku = false;
    private bool animiranjeZvezdice2UToku = false;
    private bool animiranjeZvezdice3UToku = false;

    private float timeOfAnimationZvezdica1 = 0;
    private float timeOfAnimationZvezdica2 = 0;
    private float timeOfAnimationZvezdica3 = 0;

    private int brojPoenaIgracaLevelCompleted = 0;

    // ukupan prebaceni broj poen tokom ove sesije pokretanja igre
    private int ukupanPrebaceniBrojPoena = 0;

    // promenljiva iz koje cu da pratim progres prikazivanja poena (jer je prebaceno u onaj krug ispod -> vrteska)
    private int brojPoenaKojiSePrikazujuUScore = 0;
    private int vremeKojeSePrikazujeUTime = 0;

    // brojevi potrebni za animiranje pomocnih zvezdica iz score i time u levelCompleted panel
    // brPoena ovde da znamo koliko ih je realno ostalo
    private int brojPoenaIgracaIzScore = 0;
    private int brojPoenaIgracaIzTime = 0;

    // index poslednje zvezdice koja je ispustena, kako bi za score i time da li se sve izletelo da se animira panel, odnosno da se prikaze LevelCompleted panel
    private int indexPoslednjeIspusteneZvezdiceScore = 0;
    private int indexPoslednjeIspusteneZvezdiceTime = 0;

    // flagovi koji kazu da li se trenutno izbacuju 3-4 zvezde iz score i time u level completed...
    private bool animiranjeUTokuIzScore = false;
    private bool animiranjeUTokuIzTime = false;


    // iznad promenljive za prebrojavanje same zvezdice a ovde cekanje da se popuni score, pa ih tek onda 34 komada animira u level completed
    // mozda treba jedna veca za cekanje od najmanje 34
    private bool cekamoPrikazPoena = false;

    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0;


    // promenljiva koja odredjuje koliko najvise zvezdica iz score i time ide u levelcompleted (3/4 koliko ide, a to treba da bude povezan
    // sa brojem zvezdica koliko je target level zmrnut u zmrzivacu)
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;

    // koordinate odakle startuju te zvezdice
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = SCORE_KOORDINATA_X;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = SCORE_KOORDINATA_Y;


    /// <summary>
    /// At most 70 stars leave the time display, against 30 from the score display, so the time
    /// display makes the bigger share of the flight.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
	/// <summary>
	/// Time stars take off from the time display, so this pair is tied to TIME_KOORDINATA_X/Y in
	/// the same way.
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = TIME_KOORDINATA_X;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = TIME_KOORDINATA_Y;







    // varijable za hint

    // promenljiva koja cuva redni broj zvezde za proveru do kad traje hint
    // bice veca kao broj od brzine zvezde da bi se stiglo do prvog predmeta
    // +3 da bi se stiglo do drugog predmeta
    // +3 da bi se stiglo do treceg predmeta
    public int redniBrojPredmetaNaKojiPokazujeHint = 0;

    // trenutno vreme punjenja hint-a (brojac)
    public float trenutnoVremePunjenjaHint = 0;

    //konstanta koja definise koliko zvezdice ide do predmeta na koji pokazuje,
    //da bi se znalo koliko da se pomeri counter kada se stigne do sledeceg predmeta
    private const int BROJ_ZVEZDICA_ZA_HINT = 8;
    private const float KASNJENJE_ZVEZDICE = 0.12f;


    // koordinate za dolazak do prvog predmeta analiziranja popunjenosti
    // predstavljaju kraj prve trece hinta
    private float pocetnaPozicijaXHint = 0;
    private float pocetnaPozicijaYHint = 0;
    private float krajnjaPozicijaXHint = 0;
    private float krajnjaPozicijaYHint = 0;

    /// <summary>
    /// Hint stage lengths rise 2 s, 5 s, 7 s, so a later stage always ends after an earlier one.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
    private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
    /// <summary>
    /// Must stay shorter than UKUPNO_VREME_ANIMACIJE_HINT2, or no full turn of a star fits into the
    /// second stage.
    /// </summary>
    private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
    private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;
    private float timeOfAnimationHintTotal = 0f;

    public bool hintUToku = false;

    private GameObject hintHint;

    // zanimacija leptir... animacija kad ga nema dugo (tesko se nalazi)
    private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15;
    private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80;
    /// <summary>
    /// The flight changes height every 0.2 to 0.3 s, by at most MAX_PROMENA_VISINE_LETA_LEPTIRA, 80
    /// units.
    /// </summary>
    private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;

    // interval za pojavljivanje animacije u sekundama
    private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
    private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;

    // pocetne pozicije animirane zanimacije leptir
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0;

    // krajnje pozicije animirane zanimacije leptir
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300;

    // pomocne za blue leptira
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300;


    // da li je trenutno u toku animacija zanimacije leptir
    private bool zanimacijaUTokuLeptir = false;

    // prethodno vreme kad je istekla zanimacija leptir
    private float protekloVremeOdPrethodneZanimacijeLeptir = 0;

    // trenutno vreme nakon kog se pojavljuje animacija leptir
    private float vremeNakonKogaSePojavljujeZanimacijaLeptir = 0;

    // vreme nakon kog se menja pozicija leta leptira
    private float protekloVremeNakonPromeneSmeraLeptira = 0;

    // trenutni broj animirane zanimacije leptir
    private int redniBrojZanimacijeLeptir = 3;

    // pocetna pozicija animirane zanimacije leptir
    private float pocetnaPozicijaXZanimacijeLeptir = POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR;
    private float pocetnaPozicijaYZanimacijeLeptir = POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR;

    // krajnja pozicija animirane zanimacije leptir
    private float krajnjaPozicijaXZanimacijeLeptir = KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR;
    private float krajnjaPozicijaYZanimacijeLeptir = 0;

    // trenutna pozicija animirane zanimacije leptir
    private float trenutnaPozicijaXZanimacijeLeptir = 0;
    private float trenutnaPozicijaYZanimacijeLeptir = 0;

    // ukupno vreme animacije zanimacije leptir
    private float timeOfAnimationZanimacijeLeptir = 0;

    // veliki leptir plavi
    private GameObject zanimacijaLeptir;
    private GameObject zanimacijaLeptirBlue;

    // za slucajnom pozicijom dologice zanimacije leptira
    private const float SCALE_NORMAL_LEPTIR = 0.7f;
    private float scaleLeptir = SCALE_NORMAL_LEPTIR;

    // animiranje nadjenog predmeta
    public bool animiranjeNadjenogPredmeta = false;



    // za zoom in podlogu
    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
    /// <summary>
    /// The picture is shown between its natural size and double size, so a zoomed view covers half
    /// the width and half the height.
    /// </summary>
    private const float MIN_ZUMIRANJE = 1.0f;
    private const float MAX_ZUMIRANJE = 2.0f;
    private float timeOfAnimationZoomIn = 0f;


    // da li je volsebni dugmic pokrenut
    public bool zumiranjeUkljuceno = false;

    // U DRUGOM REZOLUCIJSKOM FORMATU...
    // pocetna koordinata na kojoj je centar pozadine
    private float pozadinaCentarXOsaUvecan = 0;
    private float pozadinaCentarYOsaUvecan = 0;

    /// <summary>
    /// Kept at 150 units from each edge, so the hinted object stays well inside the view while the
    /// view follows it.
    /// </summary>
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150;
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150;
    /// <summary>
    /// Limits how far the view may move toward the hinted object in one step, so following it does
    /// not jump.
    /// </summary>
    private const float MAX_POMERAJ_JURENJA_HINTA = 20;

    // kordinate sa kojima se poredi prethodna tacka za pomeraj ekrana kod zoom-in-a
    private float mousePosX;
    private float mousePosY;
    private float oldMousePosX;
    private float oldMousePosY;
    private float deltaMousePosX;
    private float deltaMousePosY;

    // usled zuma maksimalno rastojanje gde se moze zumirati da bi ekran sve vreme bio popunjen sa celom slikom desavaju se siporivanja
    // ekran ne moze izadja izvan granica slike... posto se zum desi i kad se zumira na tacku van slike da bi se centrirao ekran onda se moze upasti u ivice slike
    // zbog ivice slike... 960 540 je rezolucija sa kojom se radi u level-u da bi ekran bio sve vreme popunjen
    // kako bi se sprecilo uhvatanje u cepove i ovo da bi se slika pomerala za duze itd...
    // ovo se racuna prilikom pocetka zooma sa tom pocetnom tackom i zavisice od nje...
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;






    //watch out flag
    public bool watchOutJeAktiviran = false;




    // leave current level konstante
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;

    /// <summary>
    /// Yes and No sit mirrored at x = ±135 on the same row.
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
    /// Every pop-up panel (leave, times up, finished, watch out, relaxed) opens over the same 0.25
    /// s; keep them equal so they feel alike.
    /// </summary>
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;

    // privatna promenljiva u kojoj se cuvaju timers
    private float timeOfAnimationLeaveCurrentLevel = 0f;





    // times up konstante
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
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

    // privatna promenljiva u kojoj se cuvaju timers
    private float timeOfAnimationTimesUp = 0f;





    // level finished konstante
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;

    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;

    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;

    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;

    // privatna promenljiva u kojoj se cuvaju timers
    private float timeOfAnimationLevelFinished = 0f;





    // watch out konstante
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;

    private const float WATCH_OUT_OK_KOORDINATA_X = 687;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140;

    /// <summary>
    /// The arrow shares x = 697 with the time display, so it points straight at the clock; the
    /// panel sits 10 units left of it at 687.
    /// </summary>
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;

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
    

    private const float WATCH_OUT_BRZINA_STRELICE = 10;
    /// <summary>
    /// The arrow bobs up to 20 units either side of its rest position.
    /// </summary>
    private const float AMPLITUDA_STRELICE = 20;
    private float trenutnaPozicijaXWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_X;
    private float trenutnaPozicijaYWatchOutStrelica = 0;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;

    // privatna promenljiva u kojoj se cuvaju timers
    private float timeOfAnimationWatchOut = 0f;
    private float timeOfAnimationStrelica = 0f;





    // relaxed mode konstante
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;

    private const float RELAXED_MODE_OK_KOORDINATA_X = 597;
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -210;

    /// <summary>
    /// Unlike the other relaxed mode values, this pair is not on the panel's x of 597.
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
    

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;

    // privatna promenljiva u kojoj se cuvaju timers
    private float timeOfAnimationRelaxedMode = 0f;


    

    // klik u prazno konstante

    // ukupno vreme animiranja klik u prazno
    private float timeOfAnimationKlikUPrazno;
    /// <summary>
    /// A click on an empty spot plays a 0.4 s mark that starts at zero size and zero alpha.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;

    // koordinate gde se desio klik
    private float klikUPraznoKoordinataX;
    private float klikUPraznoKoordinataY;

    // flag da li je animacija u toku
    private bool animacijaUTokuKlikUPrazno;

    // pocetne vrednosti klika u prazno
    private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0;
    private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0;

    private GameObject klikUPrazno;



    private int indexZaCekanje = 0;

    /// <summary>
    /// Upper bound on frames spent waiting, so a wait driven by indexZaCekanje ends even if its
    /// condition never comes true.
    /// </summary>
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
}
