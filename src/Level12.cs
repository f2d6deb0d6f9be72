#if UNITY_EDITOR
    using UnityEditor;
#endif

using UnityEngine;
using UnityEngine.UI;

public partial class Level12 : MonoBehaviour
{	
	public UnityEngine.GameObject slikaZaIspisPredmeta;
	public UnityEngine.GameObject slikaZaOstaleTextoveULevelu;
	public UnityEngine.UI.Text textScore;
	public UnityEngine.UI.Text textTime;
	public UnityEngine.GameObject slikaZaTextLevelCompleted;
	public UnityEngine.UI.Text textLevelCompleted;
	public UnityEngine.GameObject slikaZaMenijeULevelu;
	public UnityEngine.UI.Image[] images;
	private UnityEngine.RaycastHit2D[] hits;
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
	private const int VISINA_KAMERE = 1152;
	private bool cheat = false;

	private const int UKUPAN_BROJ_NIVOA = 120;
	private const int UKUPAN_BROJ_PREDMETA = 60;	
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;	
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
	
	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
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

	private float pozadinaCentarXOsa;
	private float pozadinaCentarYOsa;		
	private int currentPlayerBrojPoena;
	public int currentPlayerPreostaloVreme;
	private float currentPlayerFloatPreostaloVreme;	
	public int currentPlayerTimedRelaxedMode;		
	private int currentPlayerOsvojenBrojZvezdica;
	private int brojZvezdica;
	
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;
	private const float PROSECNA_SIRINA_SLOVA = 18f;
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;

	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
	private float timeOfAnimationFadeIn;
	
	private const int SCORE_VELICINA_FONTA = 40;
	private const int TIME_VELICINA_FONTA = 40;

	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;		
	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;		
	
	private const float BRZINA_POMERANJA_POENA = 1200f;
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
	public bool animiranjePoena = false;
	public bool animiranjeScore = false;	
	public bool animiranjeZvezdicaPoen = false;	
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
	private const float  DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;

	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;
	private float timeOfAnimationScore;

	public UnityEngine.GameObject slikaZaHint;	
	public UnityEngine.UI.Button buttonZaHint;		
	public UnityEngine.UI.ColorBlock theColor;	
	public UnityEngine.GameObject[] mustraHint;
	private UnityEngine.GameObject hintHint;		
	private const int BROJ_ZVEZDICA_ZA_HINT = 8;
	private const float KASNJENJE_ZVEZDICE = 0.12f;
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;

	public int redniBrojPredmetaNaKojiPokazujeHint;	
	public float trenutnoVremePunjenjaHint;
	private float pocetnaPozicijaXHint;
	private float pocetnaPozicijaYHint;
	private float krajnjaPozicijaXHint;
	private float krajnjaPozicijaYHint;	
	private float timeOfAnimationHintTotal;
	public bool hintUToku = false;
	
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;

	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80f;
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;
	
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;	
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;	
	private bool zanimacijaUTokuLeptir = false;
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

	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	private float scaleLeptir;	
	
	public bool animiranjeNadjenogPredmeta = false;	
	
	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;	
	private const float MIN_ZUMIRANJE = 1f;
	private const float MAX_ZUMIRANJE = 2f;
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;	
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;	
	private const float MAX_POMERAJ_JURENJA_HINTA = 20f;
	private float timeOfAnimationZoomIn;	
	public bool zumiranjeUkljuceno = false;
	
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

	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0f;
	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0f;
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
	
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0f;
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0f;	
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0f;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190f;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0f;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200f;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160f;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115f;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
	private float timeOfAnimationLevelFinished;
	
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687f;
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50f;
	private const float WATCH_OUT_OK_KOORDINATA_X = 687f;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140f;	
	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697f;
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420f;	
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
	
	public bool watchOutJeAktiviran = false;

	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50f;
	private const float RELAXED_MODE_OK_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_OK_KOORDINATA_Y = -210f;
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

	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
	
	private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private const int BROJ_POENA_TRI_ZVEZDICE = 13000;
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;

	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
	private bool postavljenaZvezdica1 = false;
	private bool postavljenaZvezdica2 = false;
	private bool postavljenaZvezdica3 = false;	
	private bool animiranjeZvezdice1UToku = false;
	private bool animiranjeZvezdice2UToku = false;	
	private bool animiranjeZvezdice3UToku = false;	
	private float timeOfAnimationZvezdica1;
	private float timeOfAnimationZvezdica2;
	private float timeOfAnimationZvezdica3;
	
	private int brojPoenaIgracaLevelCompleted;
	private int ukupanPrebaceniBrojPoena;		
	private int brojPoenaKojiSePrikazujuUScore;
	private int vremeKojeSePrikazujeUTime;
	private int brojPoenaIgracaIzScore;
	private int brojPoenaIgracaIzTime;	
	private int indexPoslednjeIspusteneZvezdiceScore = 0;
	private int indexPoslednjeIspusteneZvezdiceTime = 0;			
	private bool animiranjeUTokuIzScore = false;
	private bool animiranjeUTokuIzTime = false;		
	private bool cekamoPrikazPoena = false;
	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697f;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544f;
	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697f;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544f;	
	
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	private int indexZaCekanje = 0;

	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;		
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;
	private float klikUPraznoKoordinataX;	
	private float klikUPraznoKoordinataY;	
	private float timeOfAnimationKlikUPrazno;		
	private bool animacijaUTokuKlikUPrazno;
		
	public UnityEngine.GameObject mustraPozadina;
	public UnityEngine.GameObject mustraPodlogaZaHint;
	public UnityEngine.GameObject mustraPodlogaZaImenaPredmeta;

	public UnityEngine.GameObject[] mustraZoomIn;
	public UnityEngine.GameObject[] mustraBackToMainMenu;

	public UnityEngine.GameObject[] mustraPredmeti;
	public UnityEngine.GameObject mustraZvezdicaZaHint;

	public UnityEngine.GameObject mustraScore;
	public UnityEngine.GameObject mustraTime;
		
	public UnityEngine.GameObject mustraKrugZaVaranje;
	public UnityEngine.GameObject[] mustraPrikazPoena;
	public UnityEngine.GameObject mustraZvezdicaPoen;
	public UnityEngine.GameObject mustraZanimacijaLeptir;
	public UnityEngine.GameObject mustraZanimacijaLeptirBlue;
	
	public UnityEngine.GameObject mustraLeaveCurrentLevelPozadina;
	public UnityEngine.GameObject[] mustraLeaveCurrentLevelYes;
	public UnityEngine.GameObject[] mustraLeaveCurrentLevelNo;

	public UnityEngine.GameObject mustraTimesUpPozadina;
	public UnityEngine.GameObject[] mustraTimesUpTryAgain;

	public UnityEngine.GameObject mustraLevelFinishedPozadina;
	public UnityEngine.GameObject[] mustraLevelFinishedContinue;
	
	public UnityEngine.GameObject mustraWatchOutPozadina;
	public UnityEngine.GameObject[] mustraWatchOutOK;
	public UnityEngine.GameObject mustraWatchOutStrelica;
	
	public UnityEngine.GameObject mustraRelaxedModePozadina;
	public UnityEngine.GameObject[] mustraRelaxedModeOK;

	public UnityEngine.GameObject mustraZvezdicaVelika;
	public UnityEngine.GameObject mustraZvezdicaVelikaGhost;
	public UnityEngine.GameObject mustraZvezdicaScore;
	public UnityEngine.GameObject mustraZvezdicaTime;
	public UnityEngine.GameObject mustraKlikUPrazno;
	
	private UnityEngine.GameObject pozadina;
	private UnityEngine.GameObject podlogaZaHint;
	private UnityEngine.GameObject podlogaZaImenaPredmeta;		
	private UnityEngine.GameObject zoomIn;	
	private UnityEngine.GameObject backToMainMenu;
	
	private UnityEngine.GameObject score;
	private UnityEngine.GameObject time;
	
	private UnityEngine.GameObject zanimacijaLeptir;
	private UnityEngine.GameObject zanimacijaLeptirBlue;
		
	private UnityEngine.GameObject leaveCurrentLevelPozadina;
	private UnityEngine.GameObject leaveCurrentLevelYes;
	private UnityEngine.GameObject leaveCurrentLevelNo;	

	private UnityEngine.GameObject timesUpPozadina;
	private UnityEngine.GameObject timesUpTryAgain;

	private UnityEngine.GameObject levelFinishedPozadina;
	private UnityEngine.GameObject levelFinishedContinue;
	
	private UnityEngine.GameObject watchOutPozadina;
	private UnityEngine.GameObject watchOutOK;
	private UnityEngine.GameObject watchOutStrelica;
	
	private UnityEngine.GameObject relaxedModePozadina;
	private UnityEngine.GameObject relaxedModeOK;
	public UnityEngine.GameObject slikaZaLevelTimedRelaxedMode;
	public UnityEngine.UI.Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
	
	private UnityEngine.GameObject zvezdica1Velika;
	private UnityEngine.GameObject zvezdica2Velika;
	private UnityEngine.GameObject zvezdica3Velika;

	private UnityEngine.GameObject zvezdica1VelikaGhost;
	private UnityEngine.GameObject zvezdica2VelikaGhost;
	private UnityEngine.GameObject zvezdica3VelikaGhost;
	
	private UnityEngine.GameObject klikUPrazno;



   public static string docpath;

}
