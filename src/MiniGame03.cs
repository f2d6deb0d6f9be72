using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class MiniGame03 : MonoBehaviour
{
	//DOKUMENT ZA UCITAVANJE I SNIMANJE PODATAKA
	public static string docpath;

	//POZICIONIRANJE TEXTA NA CANVAS-U
	public GameObject slikaZaOstaleTextoveULevelu;

	//OBJEKTI ZA TEXT SCORE I TIME
	public Text textScore;
	public Text textTime;

	//POMERAJ TEXTA LEVEL COMPLETED
	public GameObject slikaZaTextLevelCompleted;

	//TEXT LEVEL COMPLETED
	public Text textLevelCompleted;

	//POZICIONIRANJE MENIJA I DRUGIH GAME OBJECTA NA CANVAS-U
	public GameObject slikaZaMenijeULevelu;

	//NIZ SLIKA ZA MEDALJE KOJE CU PRIKAZIVATI NA EKRANU
	public Image[] images;

	//NIZ POGODAKA PRI KLIKU ZA SVE TACKE na EKRAN-U
	private RaycastHit2D[] hits;

	//KORISNO ZA CUVANJE PODATAKA
	public int redniBrojMiniGame;
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

	//ORIGINALNA VELICINA KAMERE KOJA NAM JE I U SLUCAJU TABLETA
	private const int VISINA_KAMERE = 1152;
	/// <summary>
	/// Board and dialog coordinates are measured from the centre of this 2048 by 1152 area, so x
	/// runs from -1024 to 1024 and y from -576 to 576. For example, the back button at (928, -544)
	/// sits 96 in from the right edge and 32 up from the bottom.
	/// </summary>
	private const int SIRINA_KAMERE = 2048;

	//UKUPAN BROJ NIVOA U MINI GEMU
	private const int UKUPAN_BROJ_NIVOA = 120;

	//JEDAN RED U MENIJU IMA UKUPNO DESET DUGMICA
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

	//POZADINA
	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;

	//MAIN MENU BACK BUTTON
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

	//SCORE - POSKUPLJENI POENI U IGRI
	private const int SCORE_KOORDINATA_X = -889;
	/// <summary>
	/// Score and time mirror each other at x -889 and 889. Both sit 32 below the top edge at 576.
	/// </summary>
	private const int SCORE_KOORDINATA_Y = 544;
	private const int TIME_KOORDINATA_X = 889;
	private const int TIME_KOORDINATA_Y = 544;

	//SKIP - PRESKACE NIVO 
	private const int SKIP_KOORDINATA_X = 0;
	private const int SKIP_KOORDINATA_Y = 544;

	//KOORDINATE PRIKAZA POENA NA SCREEN-U KOJA JEDNOM DOSLI DO SCORE-A PUCAJU I NESTANU
	private const int KRAJNJA_KOORDINATA_X_PRIKAZ_POENA = -889;
	/// <summary>
	/// This end point is 20 below the score counter at (-889, 544), so floating points stop just
	/// under the score text.
	/// </summary>
	private const int KRAJNJA_KOORDINATA_Y_PRIKAZ_POENA = 524;

	//POENI KOJE IMA IGRAC (TO MU SE OVDE CUVA DOK NE ZATVORI APLIKACIJU, A KADA UCITA APLIKACIJU ONDA SE TO U LOAD DATA UCITAVA)
	int currentPlayerBrojPoena;

	//PRIVREMENO SE CUVA STANJE IGRACA SA KOLIKO TAJMERA JE ZAVRSIO TRENUTNI LEVEL
	public int currentPlayerPreostaloVreme;
	float currentPlayerFloatPreostaloVreme;
	public int currentPlayerTimedRelaxedMode;

	//PRIVREMENO SE CUVA KOLIKO ZVEZDICA JE IGRAC OSVOJIO U TRENUTNOM NIVOU
	int currentPlayerOsvojenBrojZvezdica;
	int brojZvezdica;

	//UKUPNO VREME ANIMIRANJA ELEMENATA
	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;

	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	private float timeOfAnimationFadeIn;

	//BROJ KOLONA
	private const int BROJ_KOLONA = 12;

	//BROJ REDOVA
	private const int BROJ_REDOVA = 7;

	//BROJ ELEMENATA
	private const int BROJ_ELEMENATA = BROJ_KOLONA * BROJ_REDOVA;

	//POWER PARTICLES KOD ELEMENATA
	private const int BROJ_PARTICLE = 5;

	//STANDARDNE VELICINE ELEMENATA
	private const int SIRINA_PODLOGE = 128;
	/// <summary>
	/// A 12 by 7 board of 128 by 128 tiles is 1536 by 896, which leaves 512 across and 256 down of
	/// the 2048 by 1152 area for the frame, the counters and the margins.
	/// </summary>
	private const int VISINA_PODLOGE = 128;
	private const int SIRINA_OKVIRA = 6;

	//KOORDINATE POJE MORAJU STAJATI NA PARTICLE-OVIMA POJEDINACNO JER MI SE PROMENI SKALA UKUPNOG ELEMENTA A NE PARTICLE-OVA
	private const float OFFSET_X_PARTICLE_1 = -18;
	private const float OFFSET_Y_PARTICLE_1 = +26;
	private const float OFFSET_X_PARTICLE_2 = +18;
	private const float OFFSET_Y_PARTICLE_2 = +26;
	private const float OFFSET_X_PARTICLE_3 = -24;
	private const float OFFSET_Y_PARTICLE_3 = -28;
	private const float OFFSET_X_PARTICLE_4 = +24;
	private const float OFFSET_Y_PARTICLE_4 = -28;
	private const float OFFSET_X_PARTICLE_5 = -10;
	private const float OFFSET_Y_PARTICLE_5 = -5;

	//ODREDJENA CRTA
	private const float PARTICLE_IZASAO_VAN_EKRANA_KOORDINATA_Y = -800;
	private const float BRZINA_PARTICLES = 600;
	private const float GRAVITACIJA_PARTICLES = 1000;

	//KODA ELEMENTA KOJI IZADJU IZ PODLOGE
	private const float UBRZANJE_VREMENA = 2;

	//VEROVATNOCA POJAVLJIVANJA POWER ELEMENATA
	private const float VEROVATNOCA_POWER_2 = 0.02f;
	private const float VEROVATNOCA_POWER_4 = 0.01f;

	//BRZINA SPUSTANJA ELEMENATA NAKON STO SE LEVEL END-UJE A NEMAMO VISE MOGUCIH POTEZA
	private const float BRZINA_SPUSTANJA_ELEMENATA = 800;

	//ANIMIRANJE MOGUCEG POTEZA AKO IGRAC NE IGRA DUZE VREME
	private const float UKUPNO_VREME_ANIMIRANJA_MOGUCEG_POTEZA = 2;
	private const int UGAO_POMERAJA_MOGUCEG_POTEZA = 10;
	/// <summary>
	/// This works out to 70.
	/// </summary>
	private const int UBRZANJE_ANIMIRANJA_MOGUCEG_POTEZA = 35 * 2;

	private bool animiranjeMogucegPotezaUToku;

	private int ukupanBrojMogucihPoteza;
	private int indexElementaKojeAnimiramo;
	private int ukupanBrojVezanihElemenataKojeAnimiramo;

	private float ukupnoVremeAnimiranjaMogucegPoteza;
	private float ukupnoVremeAnimiranjaMogucegPotezaZaUgao;
	private float ugao;
	private int pravacUgla;

	//ODREDJUJE KOJOJ VELICINI ZA KOJI PROCENAT TREBA DA SE ANIMIRAJU SVI ELEMENTI
	private const float UKUPNO_VREME_ISCEZAVANJA_ELEMENATA = TOTAL_TIME_OF_ANIMATION * 3;

	//ISCEZAVANJE ELEMENATA ZAJEDNO SA POWER ELEMENTOM
	float timeOfAnimationIscezavanjaElemenata;

	//ODREDJUJU SE GRANICE ZA TO KOLIKO SE POVECAVA I SMANJUJE ELEMENAT U ZAVISNOSTI DA LI JE POWER ELEMENAT 
	private const float MIN_SIZE_POWER_ELEMENATA = 0.9f;
	/// <summary>
	/// Keep these limits equal to 1 minus and 1 plus the amplitude, which is 0.9 and 1.1 with an
	/// amplitude of 0.1. Changing one value alone makes the limits disagree with the pulse range.
	/// </summary>
	private const float MAX_SIZE_POWER_ELEMENATA = 1.1f;
	private const float AMPLITUDA_POWER_ELEMENATA = 0.1f;
	private const float BRZINA_PULSIRANJA_POWER_ELEMENATA = 10;

	//BRZINA KRETANJA POWER ELEMENTA
	private const float BRZINA_KRETANJA_POWER_ELEMENATA = 1000;

	//ODREDJUJE SE POZICIJA PARTICLE-OVA KOJI MAJU ZADATAK DA SE KRECU U POWER ELEMENTU
	private const float OFFSET_X_POWER_PARTICLE1 = -20;
	/// <summary>
	/// The four offsets put one particle 20 units left, above, right and below the power tile's
	/// centre. Each one's axis matches the column or row field it reports to.
	/// </summary>
	private const float OFFSET_Y_POWER_PARTICLE1 = 0;
	private const float OFFSET_X_POWER_PARTICLE2 = 0;
	private const float OFFSET_Y_POWER_PARTICLE2 = 20;
	private const float OFFSET_X_POWER_PARTICLE3 = 20;
	private const float OFFSET_Y_POWER_PARTICLE3 = 0;
	private const float OFFSET_X_POWER_PARTICLE4 = 0;
	private const float OFFSET_Y_POWER_PARTICLE4 = -20;

	//ODREDJUJE SE POCETNA KOLONA I RED OD KOJE POWER PARTICLE KRECE
	int powerParticlePocetnaKolona;
	int powerParticlePocetniRed;

	/// <summary>
	/// These four fields pair with the power particle offsets below. Particles 1 and 3 start left
	/// and right of centre, so they track a column. Particles 2 and 4 start above and below, so
	/// they track a row.
	/// </summary>
	int powerParticle1StigaoDoKolone;
	int powerParticle2StigaoDoReda;
	int powerParticle3StigaoDoKolone;
	int powerParticle4StigaoDoReda;

	//MUSTRA ZA PARTICLE POWER ELEMENATA
	public GameObject mustraPowerElementiParticle;

	//ODREDJUJE SE INDEKS ELEMNTA NA KOJEM JE TRENUTNO KORISNIK KLIKNUO
	int indexAktivnogElementa;

	//ODREDJUJE SE UKUPAN BROJ VEZANIH ELEMENATA KOJI SU ISCEZLI
	int ukupanBrojVezanihElemenata;

	float timeOfAnimationParticles;

	float timeOfAnimationPomeranjaElemenata;

	//ODREDJUJE SE POCETNA I KRAJNJA POZICIJA KLIK U PRAZNO OBJEKTA
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0;
	float klikUPraznoKoordinataX;
	float klikUPraznoKoordinataY;
	float timeOfAnimationKlikUPrazno;

	//SAMO KADA JE ZAVRSENA ANIMACIJA KLIK U PRAZNO ONDA I SE OPET PRIKAZUJE MOGUCI POTEZ
	bool animacijaUTokuKlikUPrazno;

	//SCORE
	private const int SCORE_VELICINA_FONTA = 40;
	private const int TIME_VELICINA_FONTA = 40;
	private const int SCORE_TEXT_POMERAJ_X = +190;
	private const int SCORE_TEXT_POMERAJ_Y = +53;
	private const int TIME_TEXT_POMERAJ_X = +110;
	private const int TIME_TEXT_POMERAJ_Y = +53;

	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_POEN = 1;
	private const float UKUPAN_POMERAJ_POENA = 120;

	public bool animiranjePoena;
	bool animiranjeScore;
	float timeOfAnimationScore;

	public GameObject mustraPrikazPoena;

	//LEAVE CURRENT LEVEL ---> KADA KLIKNEMO NA BACK TO MAIN MENU POJAVI NAM SE GOVOR DA LI ZAISTA ZELIMO DA NAPUSTIMO TEKUCI NIVO
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;
	/// <summary>
	/// Yes and No mirror each other at -135 and 135 on the same row.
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

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
	private float timeOfAnimationLeaveCurrentLevel;

	//TIMES UP ---> POJAVI SE KADA VREME NA TAJMERU ZAVRSI
	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0;
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -170;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 180;
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0;
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 60;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = -20;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
	private float timeOfAnimationTimesUp;

	//LEVEL FINISHED ---> POJAVI SE KADA IZIGRAS NIVO
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;

	//ORIGINALNO STAVLJAM FINAL SCORE I OSTALE RELEVANTNE PODATKE ONDA SE PRIKAZUJU SA GORE LEVO I DESNO PORED MEDALJE
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
	private float timeOfAnimationLevelFinished;

	//WATCH OUT --> POJAVLJUJE SE SAMO PRI PRVOM POKRETANJU GAME-A
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 657;
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;
	private const float WATCH_OUT_OK_KOORDINATA_X = 657;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140;
	/// <summary>
	/// The arrow shares its x with the time counter at 889 and sits 124 lower, at 420 against 544,
	/// so it points at the timer.
	/// </summary>
	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 889;
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
	private const float WATCH_OUT_BRZINA_STRELICE = 10;
	private const float AMPLITUDA_STRELICE = 20;
	float trenutnaPozicijaXWatchOutStrelica;
	float trenutnaPozicijaYWatchOutStrelica;
	float timeOfAnimationStrelica;

	private const float WATCH_OUT_NASLOV_KOORDINATA_X = 657;
	private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240;
	private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 657;
	private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 140;
	private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 657;
	private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 60;
	private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 657;
	private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 0;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
	private float timeOfAnimationWatchOut;

	public bool watchOutJeAktiviran;

	//RELAXED MODE --> POJAVLJUJE SE SVAKI PUT KADA KLIKNEM NA TIMED/RELAXED MODE
	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 587;
	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;
	private const float RELAXED_MODE_OK_KOORDINATA_X = 587;
	private const float RELAXED_MODE_OK_KOORDINATA_Y = -200;
	/// <summary>
	/// The toggle sits 100 left of the shared 587 column of this dialog. The fifth row is 60 right
	/// of it.
	/// </summary>
	private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487;
	private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120;
	private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 587;
	private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290;
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 587;
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200;
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 587;
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140;
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 587;
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60;
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 587;
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 647;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
	private float timeOfAnimationRelaxedMode;

	//SKIP --> POJAVLJUJE SE KADA KLIKNES NA SKIP MOGUCNOST
	private const float SKIP_POZADINA_KOORDINATA_X = 0;
	private const float SKIP_POZADINA_KOORDINATA_Y = 0;
	private const float SKIP_SKIP_KOORDINATA_X = 0;
	private const float SKIP_SKIP_KOORDINATA_Y = -100;
	private const float SKIP_RESUME_KOORDINATA_X = 0;
	private const float SKIP_RESUME_KOORDINATA_Y = -220;
	private const float SKIP_MENI_NASLOV_KOORDINATA_X = 0;
	private const float SKIP_MENI_NASLOV_KOORDINATA_Y = 220;
	private const float SKIP_MENI_PRVI_RED_KOORDINATA_X = 0;
	private const float SKIP_MENI_PRVI_RED_KOORDINATA_Y = 130;
	private const float SKIP_MENI_DRUGI_RED_KOORDINATA_X = 0;
	private const float SKIP_MENI_DRUGI_RED_KOORDINATA_Y = 70;
	private const float SKIP_MENI_TRECI_RED_KOORDINATA_X = 0;
	private const float SKIP_MENI_TRECI_RED_KOORDINATA_Y = 10;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP = 0.25f;
	private float timeOfAnimationSkip;

	//POZICIJE ZVEZDICA U LEVEL COMPLETED
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;

	//POZICIJA TEXTA U LEVEL COMPLETED
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

	/// <summary>
	/// This has the same value as MIN_ALPHA_ZVEZDICE123, but the two are separate constants.
	/// Changing one does not change the other.
	/// </summary>
	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	/// <summary>
	/// If stars are released 0.1 seconds apart and each flies for 1.5 seconds, all 30 score stars
	/// take 29 times 0.1 plus 1.5, which is 4.4 seconds. All 70 time stars take 69 times 0.1 plus
	/// 1.5, which is 8.4 seconds.
	/// </summary>
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
	private const int BROJ_POENA_JEDNA_ZVEZDICA = 5500;
	/// <summary>
	/// The thresholds rise from 5500 to 8000 to 11000. Keep them in ascending order so that each
	/// medal needs more points than the one before it.
	/// </summary>
	private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private const int BROJ_POENA_TRI_ZVEZDICE = 11000;
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

	//FAKTOR POVECAVANJA SKALE ZVEZDICA U LEVEL COMPLETED
	private const float UVECANJE_ZVEZDICE123 = 1.1f;

	//MINIMUM OPACITY-A ZVEZDICA U LEVEL COMPLETED
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;

	//UKUPNO VREME ANIMIRANJA ZVEZDICA U LEVEL COMPLETED
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

	bool postavljenaZvezdica1, postavljenaZvezdica2, postavljenaZvezdica3;
	bool animiranjeZvezdice1UToku, animiranjeZvezdice2UToku, animiranjeZvezdice3UToku;
	float timeOfAnimationZvezdica1, timeOfAnimationZvezdica2, timeOfAnimationZvezdica3;

	int brojPoenaIgracaLevelCompleted;
	int ukupanPrebaceniBrojPoena;

	int brojPoenaKojiSePrikazujuUScore;
	int vremeKojeSePrikazujeUTime;
	int brojPoenaIgracaIzScore;
	int brojPoenaIgracaIzTime;

	int indexPoslednjeIspusteneZvezdiceScore;
	int indexPoslednjeIspusteneZvezdiceTime;
	/// <summary>
	/// At most 30 plus 70, so 100 stars in total, are released from score and time in the level
	/// completed screen.
	/// </summary>
	const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
	const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;

	bool animiranjeUTokuIzScore;
	bool animiranjeUTokuIzTime;

	bool cekamoPrikazPoena;

	float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

	/// <summary>
	/// These start points equal the score and time counter positions, so stars leave from the
	/// counters themselves. Keep both pairs in step if the counters move.
	/// </summary>
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -889;
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 889;
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;

	/// <summary>
	/// At 60 frames per second, 1000 frames is about 16.7 seconds.
	/// </summary>
	const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	int indexZaCekanje;

	//OBJEKTI SAMI
	public GameObject mustraPozadina;
	public GameObject[] mustraDestinacija;
	public GameObject mustraDrvenaPodloga;
	public GameObject[] mustraMiniGameElementi;
	public GameObject[] mustraMiniGameParticlesDrvenePodloge;
	public GameObject mustraMiniGameOkvirLevoDesno;
	public GameObject mustraMiniGameOkvirGoreDole;
	public GameObject[] mustraBackToMainMenu;
	public GameObject mustraScore;
	public GameObject mustraTime;
	public GameObject[] mustraSkip;
	public GameObject mustraKlikUPrazno;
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
	public GameObject mustraSkipPozadina;
	public GameObject[] mustraSkipSkip;
	public GameObject[] mustraSkipResume;
	public GameObject mustraZvezdicaVelika;
	public GameObject mustraZvezdicaVelikaGhost;

	//ZVEZDICA KOJA SE CASTIJE
	public GameObject mustraZvezdicaScore;
	public GameObject mustraZvezdicaTime;

	//INSTANCE OBJEKATA SAMIH
	GameObject pozadina;
	GameObject destinacija;
	GameObject backToMainMenu;
	GameObject score;
	GameObject time;
	GameObject skip;
	GameObject klikUPrazno;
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
	GameObject skipPozadina;
	GameObject skipSkip;
	GameObject skipResume;

	//LEVEL TIMED RELAXED MODE
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

	//ZVEZDICE U LEVEL COMPLETED
	GameObject zvezdica1Velika;
	GameObject zvezdica2Velika;
	GameObject zvezdica3Velika;
	GameObject zvezdica1VelikaGhost;
	GameObject zvezdica2VelikaGhost;
	GameObject zvezdica3VelikaGhost;

	//OBJASNJENJE PRVI NIVO - POZICIJE
	private const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X = 0;
	private const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_Y = 0;
	private const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_X = 0;
	private const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_Y = 170;
	private const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_X = 0;
	private const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y = -270;

	private const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_X = 0;
	private const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y = 290;
	private const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_X = 0;
	private const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y = 50;
	private const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_X = 0;
	private const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_Y = -10;
	private const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_X = 0;
	private const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_Y = -90;
	private const float OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_X = 0;
	private const float OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_Y = -150;

	private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_POZADINA_KOORDINATA_X;
	private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_POZADINA_KOORDINATA_Y;
	private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_OK_KOORDINATA_X;
	private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_NASLOV_KOORDINATA_X;
	private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_PRVI_RED_KOORDINATA_X;
	private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_DRUGI_RED_KOORDINATA_X;

	private const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_POZADINA_KOORDINATA_X = 0;
	private const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_POZADINA_KOORDINATA_Y = 0;
	private const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_OK_KOORDINATA_X = 0;
	private const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_OK_KOORDINATA_Y = -140;

	private const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_NASLOV_KOORDINATA_X = 0;
	private const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_NASLOV_KOORDINATA_Y = 160;
	private const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_PRVI_RED_KOORDINATA_X = 0;
	private const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_PRVI_RED_KOORDINATA_Y = 80;
	private const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_DRUGI_RED_KOORDINATA_X = 0;
	private const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_DRUGI_RED_KOORDINATA_Y = 20;
	private const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_TRECI_RED_KOORDINATA_X = 0;
	private const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_TRECI_RED_KOORDINATA_Y = -40;

	//OBJASNJENJE PRVI NIVO - SKALA
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO = 0.25f;
	float timeOfAnimationObjasnjenjePrviNivo;

	//ZA INSTANCIRANJE OBJEKATA
	public GameObject mustraObjasnjenjePrviNivoPozadina;
	public GameObject mustraObjasnjenjePrviNivoPozadinaPowerElement;
	public GameObject mustraObjasnjenjePrviNivoPozadinaWrongClick;
	public GameObject mustraObjasnjenjePrviNivoSlicica;
	public GameObject mustraObjasnjenjePrviNivoPowerElementSlicica1;
	public GameObject mustraObjasnjenjePrviNivoPowerElementSlicica2;
	public GameObject[] mustraObjasnjenjePrviNivoOK;
	public GameObject[] mustraObjasnjenjePrviNivoOKPowerElement;
	public GameObject[] mustraObjasnjenjePrviNivoOKWrongClick;

	GameObject objasnjenjePrviNivoPozadina;
	GameObject objasnjenjePrviNivoPozadinaPowerElement;
	GameObject objasnjenjePrviNivoPozadinaWrongClick;
	GameObject objasnjenjePrviNivoSlicica;
	GameObject objasnjenjePrviNivoPowerElementSlicica1;
	GameObject objasnjenjePrviNivoPowerElementSlicica2;
	GameObject objasnjenjePrviNivoOK;
	GameObject objasnjenjePrviNivoOKPowerElement;
	GameObject objasnjenjePrviNivoOKWrongClick;
}
