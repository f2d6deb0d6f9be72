using UnityEngine;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour
{
	public static string docpath;

    #region public klase

	public GameObject slikaZaIspisPredmeta;
    public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore;
	public Text textTime;
    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;
    public GameObject slikaZaMenijeULevelu;
    public UnityEngine.UI.Image[] images;
    #endregion
    #region private globale

    private RaycastHit2D[] hits;

    /// <summary>
    /// Size in bytes of the stored player-progress data block; changing it changes the stored
    /// layout that progress is read from and written to.
    /// </summary>
    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    /// <summary>
    /// Reference camera height in pixels; the layout constants below are pixel offsets from the
    /// screen centre at this height, so e.g. Y = 544 sits 32 pixels below the top edge (1152 / 2 =
    /// 576).
    /// </summary>
    const int VISINA_KAMERE = 1152;
    bool cheat = false;

    const int UKUPAN_BROJ_NIVOA = 120;
    const int UKUPAN_BROJ_PREDMETA = 60;
    /// <summary>
    /// Number of items listed for search in one level, out of the UKUPAN_BROJ_PREDMETA items in the
    /// picture; 12 of 60 here.
    /// </summary>
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;

    const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    const int POZADINA_KOORDINATA_X = 0;
    const int POZADINA_KOORDINATA_Y = 0;

    const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;

    const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

    const int HINT_KOORDINATA_X = -927;
    const int HINT_KOORDINATA_Y = -512;

    const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

    const int ZOOM_IN_KOORDINATA_X = 928;
    const int ZOOM_IN_KOORDINATA_Y = -480;

	//koordinate za score i time
	//score u donjem levom uglu
    const int SCORE_KOORDINATA_X = -697;
    /// <summary>
    /// Positive Y is up, so 544 places the score near the top-left corner, although the comment
    /// above says lower left.
    /// </summary>
    const int SCORE_KOORDINATA_Y = 544;
	//time u donjem desnom uglu
    const int TIME_KOORDINATA_X = 697;
    /// <summary>
    /// Positive Y is up, so 544 places the time near the top-right corner, although the comment
    /// above says lower right.
    /// </summary>
    const int TIME_KOORDINATA_Y = 544;

    float pozadinaCentarXOsa;
    float pozadinaCentarYOsa;

    int currentPlayerBrojPoena;
    public int currentPlayerPreostaloVreme;
    /// <summary>
    /// The float keeps fractions of seconds between frames; the int currentPlayerPreostaloVreme is
    /// the whole-second value.
    /// </summary>
    private float currentPlayerFloatPreostaloVreme;
    /// <summary>
    /// Holds the timed or relaxed setting; in relaxed mode the level has no countdown.
    /// </summary>
    public int currentPlayerTimedRelaxedMode;
    int currentPlayerOsvojenBrojZvezdica;

    int brojZvezdica;

    /// <summary>
    /// Horizontal space for an item name; with PROSECNA_SIRINA_SLOVA = 18 about 370 / 18 = 20
    /// characters fit before a name needs to be scaled down.
    /// </summary>
    const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;
    const float PROSECNA_SIRINA_SLOVA = 18;
    /// <summary>
    /// Default scale for item-name text when the name fits in SIRINA_ZA_ISPIS_IMENA_PREDMETA.
    /// </summary>
    const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;

    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;

    const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;

    float timeOfAnimationFadeIn;

    const float TOTAL_TIME_OF_ANIMATION = 0.25f;            //0.25 soniju

    #region score time

	//velicina fonta
    const int SCORE_VELICINA_FONTA = 40;
    const int TIME_VELICINA_FONTA = 40;

	//pomeraj sa desna
    const int SCORE_TEXT_POMERAJ_X = 190;
    const int SCORE_TEXT_POMERAJ_Y = 53;

	//pomeraj sa leva
    const int TIME_TEXT_POMERAJ_X = 110;
    const int TIME_TEXT_POMERAJ_Y = 53;

	//za animiranje score texta promene brojeva
    const float BRZINA_POMERANJA_POENA = 1200;
    const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

    /// <summary>
    /// Cap on the point stars spawned for one found item.
    /// </summary>
    const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;      //maksimalni broj zvezdica koji mozemo da upucamo po broju svakog pogotka

	//koordinate pocetne gde ce da se ispusti na mustru x osa
    const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	//koordinate pocetne gde ce da se ispusti na mustru y osa
    const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	//velicina zvezdica za poen
    const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

    public bool animiranjePoena = false;
    public bool animiranjeScore = false;

    public bool animiranjeZvezdicaPoen = false;
    const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2;            //2 sekunde
    /// <summary>
    /// Lower limit on the gap between neighbouring point stars, so they never spawn in the same
    /// instant.
    /// </summary>
    const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f; //u sekundama - kablica izmedju susednih
    const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;  //u sekundama - kablica izmedju susednih

	//ofset u odnosu na grmokljun - oko koje se raspodeljuju zvezdice
    const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;       //u pikselima, dodajemo ofset u odnosu na poenzvezdica da ne bi bile sve u jednoj tacki
	//ofset u odnosu na grmokljun - oko koje se raspodeljuju zvezdice
    const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;       //u pikselima, dodajemo ofset u odnosu na poenzvezdica da ne bi bile sve u jednoj tacki

    /// <summary>
    /// Added to the star's Y on every frame, so the fall speed depends on the frame rate.
    /// </summary>
    const float BRZINA_PADANA_ZVEZDICA_POEN = 10;       //svake scene god ce dodavati za ovoliko vrednost Y

	//za animiranje score kako raste kod score-a
    float timeOfAnimationScore;        

    #endregion

    #region hint

	//hint
    public GameObject slikaZaHint;
    public Button buttonZaHint;
    public ColorBlock theColor;
    public GameObject[] mustraHint;

    GameObject hintHint;

    /// <summary>
    /// Eight stars circle the hinted item on a radius of 50 pixels; each one starts
    /// KASNJENJE_ZVEZDICE later so they spin one after another.
    /// </summary>
    const int BROJ_ZVEZDICA_ZA_HINT = 8;      //osam zvezdica
    const float KASNJENJE_ZVEZDICE = 0.12f;     //ovo kasnjenje je potrebno za okretanje zvezdica
    const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50;   //poluprecnik kruga

    /// <summary>
    /// Index of the item the hint points at; it is increased to move on to the next item.
    /// </summary>
    public int redniBrojPredmetaNaKojiPokazujeHint;				//za sledeci je potrebno uvecati indeks
    public float trenutnoVremePunjenjaHint;						//najpre ide 3 sekunde da se ceka pa se puni u protivnom smera kao IxC kada ide isp
    float pocetnaPozicijaXHint;
    float pocetnaPozicijaYHint;
    float krajnjaPozicijaXHint;
    float krajnjaPozicijaYHint;

	//za animiranje hinta
    float timeOfAnimationHintTotal;
    public bool hintUToku;

    /// <summary>
    /// The three hint phases end at 2, 5 and 7 seconds in turn; keep them in this order.
    /// </summary>
    const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
    const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
    const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
    const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;

    #endregion

    #region zanimacija leptir

    const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15;        //15 sekundi koliko leti leptir

    const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80f;            //u pikselima
    /// <summary>
    /// The butterfly changes course every 0.2 to 0.3 seconds, by at most
    /// MAX_PROMENA_VISINE_LETA_LEPTIRA pixels in height.
    /// </summary>
    const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;          //0.2 sekunde
    const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;         //0.3 sekunde

    /// <summary>
    /// The butterfly reappears after a random delay between 20 and 22 seconds; MIN must stay no
    /// larger than MAX.
    /// </summary>
    const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20;          //svakih 20 sekundi se javlja leptir
    const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22;          //svakih 22 sekundi se javlja leptir
    
    const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;          
	//0 je u sredini ekrana
    const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;           
    /// <summary>
    /// Derived from the start value so the red butterfly always crosses symmetrically: it starts at
    /// 1300 and ends at -1300, flying right to left across the screen.
    /// </summary>
    const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = (-POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR);         

    const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;          
	//0 je u sredini ekrana
    const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;          
    /// <summary>
    /// Mirror of the red butterfly: the blue one starts at -1300 and ends at 1300, flying left to
    /// right, so changing the start X also moves the end X.
    /// </summary>
    const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = (-POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE);       


    bool zanimacijaUTokuLeptir;                    //da li se leptir trenutno krece po ekranu
    float protekloVremeOdPrethodneZanimacijeLeptir;         //koliko je proslo vremena od prethodnog prelaska leptira
    float vremeNakonKogaSePojavljujeZanimacijaLeptir;		//za ovoliko vremena se pojavljuje ova animacija
    float protekloVremeNakonPromeneSmeraLeptira;			//proteklo vreme od promene smera
    
    /// <summary>
    /// Which butterfly is currently flying.
    /// </summary>
    int redniBrojZanimacijeLeptir;                 //koji je jedan od 5 leptira koji je u toku
    float pocetnaPozicijaXZanimacijeLeptir;           
    float pocetnaPozicijaYZanimacijeLeptir;           
    float krajnjaPozicijaXZanimacijeLeptir;           
    float krajnjaPozicijaYZanimacijeLeptir;           
    float trenutnaPozicijaXZanimacijeLeptir;           
    float trenutnaPozicijaYZanimacijeLeptir;           


	//za animiranje fade out-a zanimacija leptir (letenja preko ekran)
    float timeOfAnimationZanimacijeLeptir;

	//scale za normalni i veliki ispis
    const float SCALE_NORMAL_LEPTIR = 0.7f;
    float scaleLeptir;
    public bool animiranjeNadjenogPredmeta = false;	//nema predmeta koji se ispisuje raste cima

    #endregion

    #region zoom in

    const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;

    /// <summary>
    /// Zoom is limited to between 1× and 2×.
    /// </summary>
    const float MIN_ZUMIRANJE = 1;
    const float MAX_ZUMIRANJE = 2;

    /// <summary>
    /// When zoomed in, the view follows the hinted item once it comes within 150 pixels of a screen
    /// edge, moving at most 20 pixels per step.
    /// </summary>
    const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150;
    const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150;
    const float MAX_POMERAJ_JURENJA_HINTA = 20;

    float timeOfAnimationZoomIn;
    public bool zumiranjeUkljuceno;
    float pozadinaCentarXOsaUvecan;
    float pozadinaCentarYOsaUvecan;

    /// <summary>
    /// The mouse delta between frames pans the zoomed picture.
    /// </summary>
    float mousePosX;
    float mousePosY;
    float oldMousePosX;
    float oldMousePosY;
    float deltaMousePosX;
    float deltaMousePosY;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

    #endregion

    #region local level finished

    #region leave current level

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

    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;

    float timeOfAnimationLeaveCurrentLevel;

    #endregion

    #region times up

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

    #endregion

    #region level finished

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

    #endregion //level finished

    #region watch out

    const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
    const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;

    const float WATCH_OUT_OK_KOORDINATA_X = 687;
    const float WATCH_OUT_OK_KOORDINATA_Y = -140;

    const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
    const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;

    /// <summary>
    /// The arrow bobs with an amplitude of 20 pixels at speed 10 around
    /// WATCH_OUT_STRELICA_KOORDINATA, pointing at the time display.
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

    /// <summary>
    /// Set while the watch-out dialog is open.
    /// </summary>
    public bool watchOutJeAktiviran;

    #endregion

    #region relaxed mode

    const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
    const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;

    const float RELAXED_MODE_OK_KOORDINATA_X = 597;
    const float RELAXED_MODE_OK_KOORDINATA_Y = -210;

    /// <summary>
    /// Unlike the other relaxed-mode rows, the toggle has an X of 200 rather than 597.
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

    /// <summary>
    /// The fifth row is moved 60 pixels right of the dialog column at 597.
    /// </summary>
    const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 597+60;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;

    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;

    float timeOfAnimationRelaxedMode;

    #endregion

    #region level completed

    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;

    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;

    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;

    /// <summary>
    /// Side stars are tilted by ±20 degrees in opposite directions so the three-star row is
    /// symmetric.
    /// </summary>
    const float ROTACIJA_ZVEZDICA1 = 20;
    const float ROTACIJA_ZVEZDICA3 = -20;

    const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

    /// <summary>
    /// Lowest alpha a score/time star fades to along its path.
    /// </summary>
    const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;			//zvezdice krenu od alpha=1.0 i svojom putanjom (composite of vetrical straight line and step wave)
    const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;		//zvezdice krenu od svih 0,0 dok su sinhronizovani svojom putanjom (composite of vetrical straight line and step wave)
    /// <summary>
    /// Each star animates for 1.5 seconds and the next one starts 0.1 seconds later, so with 30
    /// stars the last one ends at about 29 × 0.1 + 1.5 = 4.4 seconds.
    /// </summary>
    const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;	//vreme koliko se animira score i vreme usloviti svaka sledeca +0.1 sekundu dobijajucu potpunu fade out
    const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;				//vreme koliko se animira score i vreme usloviti svaka sledeca +0.1 sekundu dobijajucu potpunu fade out

    /// <summary>
    /// Score thresholds for one, two and three stars; they must stay in rising order so each higher
    /// award needs more points.
    /// </summary>
    const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    const int BROJ_POENA_DVE_ZVEZDICE = 8000;
    const int BROJ_POENA_TRI_ZVEZDICE = 13000;

    /// <summary>
    /// Points earned for each second of time left when the remaining time is traded into the score
    /// on level completion.
    /// </summary>
    const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    /// <summary>
    /// Rate of the score-to-time trade per second of animation; with
    /// VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400 the ratio is 4000 / 400 = 10.
    /// </summary>
    const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    /// <summary>
    /// The award stars pulse to 1.1× scale and down to alpha 0.5 over 0.5 seconds.
    /// </summary>
    const float UVECANJE_ZVEZDICE123 = 1.1f;
    const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    bool postavljenaZvezdica1;
    bool postavljenaZvezdica2;
    bool postavljenaZvezdica3;

    bool animiranjeZvezdice1UToku;
    bool animiranjeZvezdice2UToku;
    bool animiranjeZvezdice3UToku;

    float timeOfAnimationZvezdica1;
    float timeOfAnimationZvezdica2;
    float timeOfAnimationZvezdica3;

    int brojPoenaIgracaLevelCompleted;          //koliko ima u score

    int ukupanPrebaceniBrojPoena;               //koliko treba da se prebaci u time

    int brojPoenaKojiSePrikazujuUScore;			//ovo je u razmenjivanju
    int vremeKojeSePrikazujeUTime;				//ovo je u razmenjivanju
    
    int brojPoenaIgracaIzScore;					//koliko je iz score razmenjeno
    int brojPoenaIgracaIzTime;					//koliko je iz time razmenjeno

    int indexPoslednjeIspusteneZvezdiceScore;
    int indexPoslednjeIspusteneZvezdiceTime;

    bool animiranjeUTokuIzScore;
    bool animiranjeUTokuIzTime;

    bool cekamoPrikazPoena;

    float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

    /// <summary>
    /// Cap on the stars dropped from the score during the trade, so large scores do not spawn an
    /// unbounded number of objects; 70 is the matching cap for the time.
    /// </summary>
    const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
    /// <summary>
    /// Same point as SCORE_KOORDINATA_X/Y, so stars fly out of the score display; keep the two
    /// pairs in sync.
    /// </summary>
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;

    const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
    /// <summary>
    /// Same point as TIME_KOORDINATA_X/Y, so stars fly out of the time display; keep the two pairs
    /// in sync.
    /// </summary>
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;

    /// <summary>
    /// Upper bound in frames on the closing wait of the trade animation, so the wait cannot run
    /// forever.
    /// </summary>
    const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;

    /// <summary>
    /// Counts frames for the closing wait, which is the last phase of the trade.
    /// </summary>
    int indexZaCekanje;			//poslednji kod razmenjivanja je cekanje...

    #endregion

    #region klik u prazno

    const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;

    /// <summary>
    /// The empty-click mark starts invisible at zero size and grows and fades in over
    /// UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO.
    /// </summary>
    const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
    const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;

    float klikUPraznoKoordinataX;
    float klikUPraznoKoordinataY;

    float timeOfAnimationKlikUPrazno;

    bool animacijaUTokuKlikUPrazno = false;
    #endregion

    #endregion //local level finished

    #region mustra globale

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

    #region local level finished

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
    #endregion

    #endregion

    #region slika globale

    GameObject pozadina;
    GameObject podlogaZaHint;
    GameObject podlogaZaImenaPredmeta;

    GameObject zoomIn;
    GameObject backToMainMenu;

    GameObject score;
    GameObject time;

    GameObject zanimacijaLeptir;
    GameObject zanimacijaLeptirBlue;

    #region local level finished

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

    GameObject klikUPrazno;

    #endregion

    #endregion

    #endregion

}
