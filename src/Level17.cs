using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;    

public partial class Level17 : MonoBehaviour {
	

	/// <summary>
	/// Static, so the value is shared by every Level17 instance and survives scene loads until the
	/// process ends.
	/// </summary>
	public static string docpath; //putanja u koju se smestaju podaci o poenima, kljuƒçevi za enkripciju, itd.
	public GameObject slikaZaIspisPredmeta; // prikazuje ime predmeta koju se trazi na kraju levela, jer ako se igrac zabunio ipak bi trebalo da mu bude jasno gde je propustio predmet

	public GameObject slikaZaOstaleTextoveULevelu; //Score/Time tekstovi
	public Text textScore;
	public Text textTime;

	public GameObject slikaZaTextLevelCompleted; //prikazuje tekst koji se naziva kada se zavrsi level
	public Text textLevelCompleted;

	public GameObject slikaZaMenijeULevelu; // u ovoj se nalaze svi meniji u toku igrice (slicica menija koji se pojavljuje kada se zavrsi levelm kada se istekne vreme, itd.)

	public Image[] images;

    private RaycastHit2D[] hits;

	/// <summary>
	/// The size in bytes reserved for the player's progress data; anything that reads or writes
	/// that block has to agree on it.
	/// </summary>
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

	/// <summary>
	/// Half of this height is 576, so the layout y values in this file (from -544 to 544) stay
	/// inside the camera's vertical range of -576 to 576.
	/// </summary>
	private const int VISINA_KAMERE = 1152;



	/// <summary>
	/// Private and false from the start, so it can only change from code inside the class itself.
	/// </summary>
	private bool cheat = false;

	private const int UKUPAN_BROJ_NIVOA=120;
	private const int UKUPAN_BROJ_PREDMETA=60;
	/// <summary>
	/// Keep this no larger than UKUPAN_BROJ_PREDMETA, since the items to find are chosen from that
	/// pool.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12; // traze se 12 od 60 predmeta, u svakom levelu
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU=10;

	private const int POZADINA_KOORDINATA_X=0;
	private const int POZADINA_KOORDINATA_Y=0;


	/// <summary>
	/// Same coordinates as HINT_KOORDINATA_X/Y, so the hint button sits on its backing; move both
	/// pairs together.
	/// </summary>
	private const int PODLOGA_ZA_HINT_KOORDINATA_X=-927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y=-512;

	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X=0;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y=-480;

	private const int HINT_KOORDINATA_X=-927;
	private const int HINT_KOORDINATA_Y=-512;

	private const int BACK_TO_MAIN_MENU_KOORDINATA_X=928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y=-544;


	private const int ZOOM_IN_KOORDINATA_X=928;
	private const int ZOOM_IN_KOORDINATA_Y=-480;



	/// <summary>
	/// Score and Time mirror each other at x = -697 and x = 697 on the same row, y = 544.
	/// </summary>
	private const int SCORE_KOORDINATA_X=-697;
	private const int SCORE_KOORDINATA_Y=544;

	private const int TIME_KOORDINATA_X=697;
	private const int TIME_KOORDINATA_Y=544;

	/// <summary>
	/// Starts at the background's origin (POZADINA_KOORDINATA_X/Y are both 0).
	/// </summary>
	private float pozadinaCentarXOsa = 0;
	private float pozadinaCentarYOsa = 0;

	private int currentPlayerBrojPoena;
	/// <summary>
	/// Public fields are serialized by Unity, so a value set in the Inspector replaces the field's
	/// default.
	/// </summary>
	public int currentPlayerPreostaloVreme;
	private float currentPlayerFloatPreostaloVreme;
	public int currentPlayerTimedRelaxedMode;
	private int currentPlayerOsvojenBrojZvezdica;
	private int brojZvezdica;

	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;
	private const float PROSECNA_SIRINA_SLOVA = 18f;
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9F;

	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;

	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f; // isto kao i u Level8 skripti

	/// <summary>
	/// Has the same value as UKUPNO_VREME_ANIMIRANJA_FADE_IN (0.25 s). The two are separate
	/// constants, so changing one leaves the other as it is.
	/// </summary>
	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
	private float timeOfAnimationFadeIn = 0.0f;

	private const int SCORE_VELICINA_FONTA=40;
	private const int TIME_VELICINA_FONTA=40;

	private const int SCORE_TEXT_POMERAJ_X=190;
	private const int SCORE_TEXT_POMERAJ_Y=53;

	private const int TIME_TEXT_POMERAJ_X=110;
	private const int TIME_TEXT_POMERAJ_Y=53;

	private const float BRZINA_POMERANJA_POENA=1200f;
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE=0.5f;

	/// <summary>
	/// Upper bound on how many point stars can exist at once.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;

	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;

	/// <summary>
	/// A point star's scale lies between 0.3 and 0.6 of the prefab's size.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;


	/// <summary>
	/// Public and serialized, so these flags can also start as true if the Inspector says so.
	/// </summary>
	public bool animiranjePoena=false;
	public bool animiranjeScore=false;
	public bool animiranjeZvezdicaPoen=false;

	/// <summary>
	/// A two-second flight per star, with one star released every 0.1 s, means roughly 20 stars can
	/// be in the air together.
	/// </summary>
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2.0f;//vreme animiranja jedne zvezdice-poena
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;//vreme ispustanja jedne zvezdice
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f; //ovo mozemo kasnije da skalamo s obzirom na koje se platforma deavice

	private float timeOfAnimationScore=0.0f;



	public GameObject slikaZaHint;
    public Button buttonZaHint;
	/// <summary>
	/// A ColorBlock is a struct, so assigning it to a button copies the colours, and later edits
	/// here do not reach the button.
	/// </summary>
	public ColorBlock theColor;
	public GameObject[] mustraHint;
	private GameObject hintHint;
	/// <summary>
	/// The number of stars that circle the hint, on a circle of radius
	/// POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT.
	/// </summary>
	private const int BROJ_ZVEZDICA_ZA_HINT=8;

	private const float KASNJENJE_ZVEZDICE=0.12f;
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT=50f;

	public int redniBrojPredmetaNaKojiPokazujeHint;
	public float trenutnoVremePunjenjaHint=0;

	private float pocetnaPozicijaXHint ;
	private float pocetnaPozicijaYHint ;
	private float krajnjaPozicijaXHint;
	private float krajnjaPozicijaYHint;
	private float timeOfAnimationHintTotal = 0.0f;
	public bool hintUToku = false;
	/// <summary>
	/// The three hint stages last 2, 5 and 7 seconds.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;







	/// <summary>
	/// The distraction waits a random 20 to 22 s, then lasts 15 s, and changes direction every 0.2
	/// to 0.3 s.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR=15f;
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA=80.0f; //deltaNewY u odnosu na yOsu maxi
	/// <summary>
	/// Keep the minimum no larger than the maximum, here and in the appearance-time pair below.
	/// </summary>
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER=0.2f;//u sekundama
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER=0.3f;

	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR=20f;//u sekundama
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR=22f;

 	/// <summary>
 	/// The two butterflies cross the screen in opposite directions. Each flies 2600 units, from x =
 	/// 1300 to x = -1300 or back, starting at y = 0.
 	/// </summary>
 	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f; 
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f; 


 	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f; 
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f; 

	private bool zanimacijaUTokuLeptir=false; //da li fali neki od predmeta koje je trebao da pogleda, u suprotnom ako sa svim videla animacija se pojavljuje
	private float protekloVremeOdPrethodneZanimacijeLeptir=0f;
	private float vremeNakonKogaSePojavljujeZanimacijaLeptir=0f;//u sekundama, u pocetku se score i time animiraju, a nakon toga ova animacija
	private float protekloVremeNakonPromeneSmeraLeptira=0f;//ovde cu da beleÃ…Â¾im od kad je poslednji put leptir promenio smer

	private int redniBrojZanimacijeLeptir=0; //da bi se znalo da je ovo prva ili druga zanimacija leptir
	

	private float pocetnaPozicijaXZanimacijeLeptir=0;
	private float pocetnaPozicijaYZanimacijeLeptir=0;
	private float krajnjaPozicijaXZanimacijeLeptir=0;
	private float krajnjaPozicijaYZanimacijeLeptir=0;
	private float trenutnaPozicijaXZanimacijeLeptir=0;//da bi mogla da se cuva vrednost u slucaju da se u toku animacije leptira dodje do novog predmeta (promene krajnje pozicije)
	private float trenutnaPozicijaYZanimacijeLeptir=0;

	private float timeOfAnimationZanimacijeLeptir=0.0f;
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	/// <summary>
	/// Starts at SCALE_NORMAL_LEPTIR (0.7), so the normal size is the baseline each flight returns
	/// to.
	/// </summary>
	private float scaleLeptir = SCALE_NORMAL_LEPTIR;

	
 
	public bool animiranjeNadjenogPredmeta = false;

	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN=0.5f;// ovu animaciju cemo koristiti i kada igrac klikne da se udalji od predmeta na koji je pokazao hint
	//  i kada klikne da udje u njega, za nijanse kretanja ispod cu da koristim isti princip ovde
	private const float MIN_ZUMIRANJE=1.0f;
	/// <summary>
	/// Zooming runs from 1x to 2x over UKUPNO_VREME_ANIMACIJE_ZOOM_IN (0.5 s).
	/// </summary>
	private const float MAX_ZUMIRANJE=2.0f;

	/// <summary>
	/// A 150-unit margin from the screen edges in both x and y.
	/// </summary>
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN=150f;
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN=150f;

	private const float MAX_POMERAJ_JURENJA_HINTA= 20f;

	private float timeOfAnimationZoomIn=0.0f;
	public bool zumiranjeUkljuceno=false; // znaci igrac je usao u predmet  i vice se ne pomera pozadina
	private float pozadinaCentarXOsaUvecan;
	private float pozadinaCentarYOsaUvecan;
	private float mousePosX;
	private float mousePosY;
	private float oldMousePosX;
	private float oldMousePosY;
	private float deltaMousePosX;
	private float deltaMousePosY;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

	


	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0f;
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0f;

	/// <summary>
	/// Yes and No sit symmetrically at x = -135 and x = 135 on the same row.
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


	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL=0.25f;//pojavljivanje menija sa zelenim okvirom
	private float timeOfAnimationLeaveCurrentLevel=0.0f;


	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0f;
	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0f;

	/// <summary>
	/// The Try Again button sits at the same y (-190) as the Continue button on the level-finished
	/// menu.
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

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP=0.25f;//pojavljivanje menija sa zelenim okvirom
	private float timeOfAnimationTimesUp=0.0f;


	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0f;
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0f;

	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0f;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190f;

	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0f;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200f;

	/// <summary>
	/// Shares y = 115 with TEXT_LEVEL_COMPLETED_KOORDINATA_Y, so the two items form one row, at x =
	/// -160 and x = 130.
	/// </summary>
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160f;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115f;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED=0.25f;//pojavljivanje menija sa zelenim okvirom
	private float timeOfAnimationLevelFinished=0.0f;




	/// <summary>
	/// The panel, OK button and text rows are at x = 687, while the arrow is at x = 697, the same x
	/// as the Time text, and at y = 420, 124 units below it.
	/// </summary>
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687f;
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50f;

	private const float WATCH_OUT_OK_KOORDINATA_X = 687f;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140f;

	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697f;
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420f;

	/// <summary>
	/// The arrow's speed and its swing of 20 units.
	/// </summary>
	private const float WATCH_OUT_BRZINA_STRELICE = 10f;
	private const float AMPLITUDA_STRELICE = 20f;
	private float trenutnaPozicijaXWatchOutStrelica; //da bi mogla da se cuva vrednost
	private float trenutnaPozicijaYWatchOutStrelica;

	private float timeOfAnimationStrelica = 0.0f;




	//Vracamo se u Score jer se u njemu u principu trazi centar ekrana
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



	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT=0.25f;//pojavljivanje menija sa zelenim okvirom
	private float timeOfAnimationWatchOut=0.0f;

	public bool watchOutJeAktiviran=false;




	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50f;

	private const float RELAXED_MODE_OK_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_OK_KOORDINATA_Y = -210f;

	/// <summary>
	/// Unlike the other Relaxed Mode values, this is an offset and not a screen position.
	/// </summary>
	private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 200f; // KLASICNI OFSET U SUPROTNOM GA AS NECE PRIMETITI U PROSTORU JER JE PODEDNESEN U CANVASU, PA ZATO MORA DA SE UVECA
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

	/// <summary>
	/// The only Relaxed Mode row not at x = 597; it is shifted 60 units right.
	/// </summary>
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657f; 
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80f;

	




	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE=0.25f;//pojavljivanje menija sa zelenim okvirom
	private float timeOfAnimationRelaxedMode=0.0f;

	////LEVEL COMPLETED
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

	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME=0.5f;


	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME=500.0f; //postavljeno DVA PUTA VISE OD onog u SCORE, zbog hinta levela, semi cu da vidim kako da nevi bila statickja putanja uvek te zvezdice

	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME=1.5f;
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA =  0.1f;
 
	/// <summary>
	/// The thresholds must stay in ascending order (1000 &lt; 8000 &lt; 13000), so that each extra
	/// star needs a higher score.
	/// </summary>
	private const int BROJ_POENA_JEDNA_ZVEZDICA=1000;
	private const int BROJ_POENA_DVE_ZVEZDICE=8000;//za 2 zvezdice 8000/800 puta
	private const int BROJ_POENA_TRI_ZVEZDICE=13000; //za 3 zvezdice 13000/1300 puta

	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU=15;
	/// <summary>
	/// The ratio 4000 : 400 turns one unit of remaining time into 10 points at each step of the
	/// transfer.
	/// </summary>
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU=4000;//Na PC-ju sa Update Period na 0.0000000001 izvrsava se summa sumarum 400 puta u sekundi
	//tako da sam srazmerno skalirao i broj poena za jednu sekundu, za svaku dresetu kad se prebaci jedna sekunda u score, smanjenje za dva fiksno
	//i za svaku secu u time smanjiti za 14
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU=400;



	/// <summary>
	/// A star grows to 1.1x and fades to no less than 0.5 alpha over 0.5 s.
	/// </summary>
	private const float UVECANJE_ZVEZDICE123=1.1f;
	private const float MIN_ALPHA_ZVEZDICE123=0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123=0.5f;
	private bool postavljenaZvezdica1=false;
	private bool postavljenaZvezdica2=false;
	private bool postavljenaZvezdica3=false;
	private bool animiranjeZvezdice1UToku=false;
	private bool animiranjeZvezdice2UToku=false;
	private bool animiranjeZvezdice3UToku=false;
	private float timeOfAnimationZvezdica1=0f;
	private float timeOfAnimationZvezdica2=0f;
	private float timeOfAnimationZvezdica3=0f;

	private int brojPoenaIgracaLevelCompleted;
	private int ukupanPrebaceniBrojPoena;
	private int brojPoenaKojiSePrikazujuUScore;
	private int vremeKojeSePrikazujeUTime;

	private int brojPoenaIgracaIzScore;
	private int brojPoenaIgracaIzTime;

	private int indexPoslednjeIspusteneZvezdiceScore ;
	private int indexPoslednjeIspusteneZvezdiceTime ;

	private bool animiranjeUTokuIzScore = false;
	private bool animiranjeUTokuIzTime  = false;

	private bool cekamoPrikazPoena = false;

	/// <summary>
	/// Starts at one full interval (0.1 s), so the first star from Time waits the same time as
	/// every later one.
	/// </summary>
	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA; //da bi se znalo koliko je ostalo do sledece ispustene zvezdice
	// znaci koliko sekundi je u time ostalo do sledece zvezdice da bi se u nju pretvorila

	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
	/// <summary>
	/// Score stars start exactly at the Score position, SCORE_KOORDINATA_X/Y (-697, 544).
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;

	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
	/// <summary>
	/// Time stars start exactly at the Time position, TIME_KOORDINATA_X/Y (697, 544).
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;

	/// <summary>
	/// Limits how many frames a wait can last, so waiting cannot go on forever.
	/// </summary>
	private  const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	private  int indexZaCekanje;


	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO=0.4f;
	
	/// <summary>
	/// Size and alpha both start at 0, so the empty-click effect grows from nothing, over 0.4 s.
	/// </summary>
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO=0f;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO=0f;
	private float klikUPraznoKoordinataX;
	private float klikUPraznoKoordinataY;
	private float timeOfAnimationKlikUPrazno;
	
	private bool animacijaUTokuKlikUPrazno=false;
	/// <summary>
	/// Prefab slots assigned in the Inspector. The private fields below hold the instances created
	/// from them.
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

	//Leave Current
	public GameObject mustraLeaveCurrentLevelPozadina;
	public GameObject[] mustraLeaveCurrentLevelYes;
	public GameObject[] mustraLeaveCurrentLevelNo;

	//'s Up
	public GameObject mustraTimesUpPozadina;
	public GameObject[] mustraTimesUpTryAgain;


	//Completed
	public GameObject mustraLevelFinishedPozadina;
	public GameObject[] mustraLevelFinishedContinue;


	//Watch Out
	public GameObject mustraWatchOutPozadina;
	public GameObject[] mustraWatchOutOK;
	public GameObject mustraWatchOutStrelica;


	//RELAXED MODE
	public GameObject mustraRelaxedModePozadina;
	public GameObject[] mustraRelaxedModeOK;

	//////////////////LEVEL COMPLETED
	public GameObject mustraZvezdicaVelika;
	public GameObject mustraZvezdicaVelikaGhost;
	public GameObject mustraZvezdicaScore;
	public GameObject mustraZvezdicaTime;

	public GameObject mustraKlikUPrazno;


	//Ghost koji bi trebalo da se pojavi
	private GameObject pozadina;
	private GameObject podlogaZaHint;
	private GameObject podlogaZaImenaPredmeta;
	private GameObject zoomIn;
	private GameObject backToMainMenu;
	private GameObject score;
	private GameObject time;

	private GameObject zanimacijaLeptir;
	private GameObject zanimacijaLeptirBlue;

	//Leave Current
	private GameObject leaveCurrentLevelPozadina;
	private GameObject leaveCurrentLevelYes;
	private GameObject leaveCurrentLevelNo;

	//Time's Up
	private GameObject timesUpPozadina;
	private GameObject timesUpTryAgain;

	//Level Completed
	private GameObject levelFinishedPozadina;
	private GameObject levelFinishedContinue;

	//Watch Out
	private GameObject watchOutPozadina;
	private GameObject watchOutOK;
	private GameObject watchOutStrelica;

	//Relaxed Mode
	private GameObject relaxedModePozadina;
	private GameObject relaxedModeOK;
	/// <summary>
	/// Public, so the Inspector supplies these toggle and script references directly.
	/// </summary>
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
