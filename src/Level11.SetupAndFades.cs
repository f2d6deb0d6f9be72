/*
 * Sets up, shows and hides one level's scene of hidden items, hints, points, stars and dialogs.
 * PostaviBrojLevelaIPreostaloVreme picks the timed-mode length from the level number. InitLevel
 * then resets the hint, item animation, point and butterfly state before GamePlayUcitaj reads item
 * data, sizes the name labels and instantiates every prefab at fixed screen coordinates.
 * LevelAktiviraj and LevelDeaktiviraj only toggle objects that GamePlayUcitaj already created, so
 * it must run first. The zoom helpers store the current animated positions as the enlarged
 * coordinates, and the many arrays are fixed-size pools indexed by item slot, point-star slot or
 * completion-star slot.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level11 : MonoBehaviour {
	/// <summary>
	/// Twelve name labels. GamePlayUcitaj fills the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE of
	/// them with a name, a position and a horizontal scale, so that constant must not exceed the
	/// array length.
	/// </summary>
	public Text[] ispisPredmeta = new Text[12];
	public Text[] textUMeniju = new Text[10];

	/// <summary>
	/// Holds the default until PostaviBrojLevelaIPreostaloVreme overwrites it with the level being
	/// loaded.
	/// </summary>
	public int brojLevela = 21; // 21, 57, 105

	private int activePlayerIndex = -1;









	/// <summary>
	/// Timed-mode length used by any level that PostaviBrojLevelaIPreostaloVreme does not override.
	/// </summary>
	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;



	/// <summary>
	/// Base and enlarged item coordinates, one slot per item. Every loop bounded by
	/// UKUPAN_BROJ_PREDMETA indexes these 60-slot arrays, so that constant must stay at 60 or
	/// below.
	/// </summary>
	private float[] 	PREDMET_KOORDINATA_X                     = new float[60];
	private float[] 	PREDMET_KOORDINATA_Y                     = new float[60];
	private float[] 	PREDMET_UVECAN_KOORDINATA_X              = new float[60];
	private float[] 	PREDMET_UVECAN_KOORDINATA_Y              = new float[60];
	private float[] 	aktuelnaPozicijaXPredmeta                = new float[60]; // siva pozicija predmeta koji se koriste u zumu
	private float[] 	aktuelnaPozicijaYPredmeta                = new float[60];
	private float[] 	TEXT_PREDMETA_KOORDINATA_X               = new float[12];
	private float[] 	TEXT_PREDMETA_KOORDINATA_Y               = new float[12];
	/// <summary>
	/// Per-item flags that use 1 for yes. LevelAktiviraj hides an item whose found flag is 1, and
	/// it shows the cheat circle only for an item that is sought (1) and not yet found (0).
	/// </summary>
	private int[]   	currentPlayerDaLiSeTraziDatiPredmet      = new int[60];
	private int[]   	currentPlayerDaLiJeNadjenDatiPredmet     = new int[60];
	private string[] 	imenaSvihPredmeta                        = new string[60];
	/// <summary>
	/// Both arrays are filled by PostaviSkaliranjeIspisaPredmeta. GamePlayUcitaj applies
	/// scaleIspisaPredmeta to the X axis of each label.
	/// </summary>
	private float[] 	sirinaIspisaPredmetaUPixelima            = new float[60];
	private float[] 	scaleIspisaPredmeta                      = new float[60];
	private int[]   	nizIndexaDaLiSeTraziDatiPredmet          = new int[60];
	
	/// <summary>
	/// Per-label timers that SetTimeOfAnimationFadeInToZero clears together with the level fade-in
	/// timer.
	/// </summary>
	private float[] 	timeZaIspisImenaPredmeta                 = new float[12];
	
	/*--------------------------------Boje kojima ispisujemo Nove Poene za razliku od poena za Level Completed vidi !!!-------------------------------------*/	
	private int[] 	    brojPoenaPredmeta                   	= new int[60];
	/// <summary>
	/// Base, enlarged and current positions of each item's point display, parallel to the item
	/// arrays. PostaviKrajnjuPozicjiuElemenataZumiranja copies the current position into the
	/// enlarged one.
	/// </summary>
	private float[] 	POEN_KOORDINATA_X	                    = new float [60];
    private float[] 	POEN_KOORDINATA_Y	                    = new float [60];
    private float[] 	POEN_UVECAN_KOORDINATA_X                = new float[60];
    private float[] 	POEN_UVECAN_KOORDINATA_Y                = new float[60];
	private float[] 	aktuelnaPozicijaXPoen                   = new float[60]; // siva pozicija predmeta koji se koriste u zumu
	private float[] 	aktuelnaPozicijaYPoen                   = new float[60];



    /// <summary>
    /// Pool of 3000 point-star slots. GamePlayUcitaj, LevelDeaktiviraj and the zoom and reset loops
    /// all use the literal 3000, so a resize must change those loops as well.
    /// </summary>
    private float[]     ZVEZDICA_POEN_KOORDINATA_X              = new float[3000];
	private float[]     ZVEZDICA_POEN_KOORDINATA_Y              = new float[3000];
	private float[]     ZVEZDICA_POEN_UVECAN_KOORDINATA_X       = new float[3000];
	private float[]     ZVEZDICA_POEN_UVECAN_KOORDINATA_Y       = new float[3000];
	
	private float[]     aktuelnaPozicijaXZvezdicaPoen           = new float[3000];
	private float[]     aktuelnaPozicijaYZvezdicaPoen           = new float[3000];

	private float[]     ZVEZDICA_POEN_ALPHA                    = new float[3000];
	private float[]     scaleZvezdicaPoen                       = new float[3000];




	/// <summary>
	/// Per-item point animation timers and durations. InicijalizujPromenljiveZaPoene clears
	/// timeOfAnimationPoeni.
	/// </summary>
	private float[] 	timeOfAnimationPoeni                    = new float[60]; // isto moze da se koristi i za tekst brave i za tekst zvezdice
	private float[] 	vremeAnimiranjaPoena                    = new float[60];
	
	/// <summary>
	/// One timer per point-star slot. InicijalizujPromenljiveZaPoene clears all 3000 of them.
	/// </summary>
	private float[] 	timeOfAnimationZvezdicaPoen             = new float[3000]; // isto moze da se koristi za animiranje svakog zvezdice posebno

	/// <summary>
	/// Per-item timing for releasing point stars. InicijalizujPromenljiveZaPoene zeroes both this
	/// array and the elapsed-time array below.
	/// </summary>
	private float[]     timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice              = new float[60]; // vreme koje je potrebno da prodje da se dispustiu/prikazu nove zvezdice

	private float[]     timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice 
                                                                                       = new float[60];

	/// <summary>
	/// Per-item index into the point-star sequence.
	/// </summary>
	private int[]       indexRednogBrojaZvezdice                                       = new int[60];

	/// <summary>
	/// In-progress flags for item point animations and for individual point stars.
	/// </summary>
	private bool[] 		animacijaUTokuPoeni                      = new bool[60];
	private bool[] 		animacijaUTokuZvezdicaPoen               = new bool[3000];




	/// <summary>
	/// Phase flags for the eight hint stars. The hint loops here use the literal 8, so these arrays
	/// and the loops must stay in step.
	/// </summary>
	private bool[]      animacija1HintUToku               = new bool[8];
    private bool[]      animacija2HintUToku               = new bool[8];
    private bool[]      animacija3HintUToku               = new bool[8];

	/// <summary>
	/// Full hint charge. The reset sets trenutnoVremePunjenjaHint to this value, and LevelAktiviraj
	/// shows the hint button only while the charge is at least this value.
	/// </summary>
	public  float       UKUPNO_VREME_PUNJENJA_HINT        = 90f;


	/// <summary>
	/// Position, alpha, size and phase timers of each of the eight hint stars.
	/// InicijalizujPromenljiveZaHint resets them all.
	/// </summary>
	private float[]     trenutnaPozicijaXZvezdiceZaHint   = new float[8];
    private float[]     trenutnaPozicijaYZvezdiceZaHint   = new float[8];

	private float[]     alphaZvezdiceZaHint               = new float[8];
	private float[]     sizeZvezdiceZaHint                = new float[8];

	private float[]     timeOfAnimationHint1              = new float[8];
    private float[]     timeOfAnimationHint2              = new float[8];
    private float[]     timeOfAnimationHint3              = new float[8];

	private float       BRZINA_OKRETANJA_ZVEZDICE         = 500f;






	/// <summary>
	/// Two-phase item animation flags and timers, cleared by InicijalizujPromenljiveZaAnimaciju for
	/// every item slot.
	/// </summary>
	private bool[] 		animacija1UToku                         = new bool[60];
	private bool[] 		animacija2UToku                         = new bool[60];

	private float[] 	timeOfAnimation1                        = new float[60];
	private float[] 	timeOfAnimation2                        = new float[60];



	/// <summary>
	/// Durations of the two item animation phases and the enlargement factor for the first phase.
	/// </summary>
	private float 		UKUPNO_VREME_ANIMIRANJA_1               = 0.4f;
	private float 		UKUPNO_VREME_ANIMIRANJA_2               = 1f;
	private float 		PROCENAT_UVECANJA_ANIMACIJA_1           = 2f;






	/// <summary>
	/// Zoom factor. GamePlayUcitaj multiplies each hint star's size by it when it sets the star's
	/// scale.
	/// </summary>
	public float 	vrednostZumiranja           = 1f;	   //vrednost(uvecanost) apsolutne pozicije kojom za uvecavamo ekranom






    /// <summary>
    /// Scale and alpha of the three large level-completed stars.
    /// </summary>
    private float    sizeZvezdice1           = 1f;
    private float    sizeZvezdice2           = 1f;
    private float    sizeZvezdice3           = 1f;

	private float    alphaZvezdice1          = 1f;
    private float    alphaZvezdice2          = 1f;
    private float    alphaZvezdice3          = 1f;




    /// <summary>
    /// Target and current positions, alpha, timer and running flag for up to 30 stars drawn from
    /// the score. Loops bounded by MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED index these arrays,
    /// so that constant must not exceed 30.
    /// </summary>
    private float[]    krajnjaPozicijaZvezdiceIzScoreKoordinataX           = new float[30];
    private float[]    krajnjaPozicijaZvezdiceIzScoreKoordinataY           = new float[30];


	private float[]    trenutnaPozicijaZvezdiceIzScoreKoordinataX        = new float[30];
    private float[]    trenutnaPozicijaZvezdiceIzScoreKoordinataY        = new float[30];

    private float[]    alphaZvezdiceIzScore        = new float[30];

    private float[]    timeOfAnimationZvezdicaIzScore   = new float[30];

    private bool[]     animacijaUTokuScoreLevelCompleted                     = new bool[30];

	









	/// <summary>
	/// The same set of arrays for up to 70 stars drawn from the remaining time.
	/// MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED must not exceed 70.
	/// </summary>
	private float[]    krajnjaPozicijaZvezdiceIzTimeKoordinataX           = new float[70];
    private float[]    krajnjaPozicijaZvezdiceIzTimeKoordinataY           = new float[70];


	private float[]    trenutnaPozicijaZvezdiceIzTimeKoordinataX        = new float[70];
    private float[]    trenutnaPozicijaZvezdiceIzTimeKoordinataY        = new float[70];

    private float[]    alphaZvezdiceIzTime        = new float[70];

    private float[]    timeOfAnimationZvezdicaIzTime   = new float[70];

    private bool[]     animacijaUTokuTimeLevelCompleted                     = new bool[70];




	/*------------------------------promenljive za poene-------------------------------------*/
	private int[]   brojPoenaKojiPrebacujemoUFrame        = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE]; // uglavnom podesen za slucaj kada klikce strelicu 10x za redom

	/// <summary>
	/// Parallel to brojPoenaKojiPrebacujemoUFrame, with one waiting flag and one waiting timer per
	/// pending point display.
	/// </summary>
	private bool[]   uTokuVremeZaCekanjeZaPrikazPoena        = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

	private float[]  vremeCekanjaZaPrikazPoena               = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	/*---------------------------------------------------------------------------------------*/



	private GameObject[] predmeti 				= new GameObject[60];
	/// <summary>
	/// Sixty slots, but GamePlayUcitaj creates and LevelDeaktiviraj touches only the first eight
	/// hint stars.
	/// </summary>
	private GameObject[] zvezdicaZaHint 		= new GameObject[60];
	/// <summary>
	/// One cheat circle per item, placed on the item's base position.
	/// </summary>
	private GameObject[] krugZaVaranje	 		= new GameObject[60];

	/*------------------------Slike za prikazujemo emitovanje Poena --------------------------------*/
	private GameObject[] prikazPoena 					= new GameObject[60];
	/// <summary>
	/// Instantiated pools for the point stars and for the score and time completion stars. Their
	/// sizes match the coordinate arrays above.
	/// </summary>
	private GameObject[] prikazZvezdicaPoen 			= new GameObject[3000];
	private GameObject[] zvezdicaScore 			        = new GameObject[30];
	private GameObject[] zvezdicaTime 			        = new GameObject[70];
	/*------------------------Slike za prikazujemo emitovanje Poena --------------------------------*/



	
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
	{
		/*---------------INACE PODESIMO UKUPNO_VREME_IGRANJA_TIMED_MODE = 900; za sve levele-------------------*/
		/*------------------AKO NEKI LEVEL NE ZELITE DA IMATE TIMED MODE ZA NJEGA UKUPNO_VREME_IGRANJA_TIMED_MODE = 0-------------------*/
		brojLevela = brLevela;

		// Only three level numbers override the length, for example level 57 gives 780. Any other
		// level keeps whatever value the field already holds, which is 900 unless an earlier call
		// changed it, since nothing here restores the default.
		if(brojLevela == 21)
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 840;
		}
		
		if(brojLevela == 57)
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 780;
		}

		if(brojLevela == 105)
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 660;
		}
	}
	
	/// <summary>
	/// The order matters. The hint reset sets the hint star sizes and the butterfly reset sets
	/// scaleLeptir, and GamePlayUcitaj then reads both when it scales the objects it creates.
	/// </summary>
	public void InitLevel()
	{
		InicijalizujPromenljiveZaHint();
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		InicijalizujPromenljiveZaZanimacijuLeptir();
		GamePlayUcitaj();
	}

	/// <summary>
	/// Starts with a full hint charge, so the hint is available at once. The target index -100 lies
	/// outside every item slot, so no item is targeted.
	/// </summary>
	public void InicijalizujPromenljiveZaHint() //updejtuj promenljive za pokretanje i animiranje slika
	{
		redniBrojPredmetaNaKojiPokazujeHint 		= -100;
		trenutnoVremePunjenjaHint                   = UKUPNO_VREME_PUNJENJA_HINT;

		for (int i = 0; i < 8; i ++) 
		{
			 animacija1HintUToku[i] = false;
			 animacija2HintUToku[i] = false;
			 animacija3HintUToku[i] = false;
		} 
		
		for (int i = 0; i < 8; i++) 
		{
			// Alpha falls by 0.08 per star: star 0 is 1, star 3 is 0.76 and star 7 is 0.44.
			float alphaPomocna =  i*0.08f;
			trenutnaPozicijaXZvezdiceZaHint[i]      = -927f;
			trenutnaPozicijaYZvezdiceZaHint[i]      = -512f;
			alphaZvezdiceZaHint[i]                  = 1f - alphaPomocna;
		}

		// Sizes of the eight hint stars. Slots 0, 1 and 3 take their values from other constants,
		// while the rest are fixed.
		sizeZvezdiceZaHint[0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
		sizeZvezdiceZaHint[1] = SCALE_NORMAL_LEPTIR;
		sizeZvezdiceZaHint[2] = 0.5f;
		sizeZvezdiceZaHint[3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;
		sizeZvezdiceZaHint[4] = 0.35f;
		sizeZvezdiceZaHint[5] = 0.30f;
		sizeZvezdiceZaHint[6] = 0.30f;
		sizeZvezdiceZaHint[7] = 0.30f; 
			
		for(int i = 0; i < 8; i ++)
		{
			 timeOfAnimationHint1[i] = 0f;
			 timeOfAnimationHint2[i] = 0f;
			 timeOfAnimationHint3[i] = 0f;
		}
			
		timeOfAnimationHintTotal 	       	= 0;    			// koristim time da upisem vreme od kada je pojavio hint i sta treba da se desava, sve dok je ovo vreme manje od neke razumne vrednosti		
		slikaZaHint.SetActive(true);
	}


	public void InicijalizujPromenljiveZaAnimaciju() //updejtuj promenljive za pokretanje i animiranje slika
	{
		// Clears only the first UKUPAN_BROJ_PREDMETA slots. Slots beyond that count keep their old
		// values but are never read by the item loops.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++) 
		{
			 animacija1UToku[i] = false;
			 animacija2UToku[i] = false;
		}
	
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++)
		{
			 timeOfAnimation1[i] = 0f;
			 timeOfAnimation2[i] = 0f;
		}
	}

	/// <summary>
	/// Clears the global score, point and point-star flags, then each item's point timers and
	/// star-release timers.
	/// </summary>
	public void InicijalizujPromenljiveZaPoene()
	{
		animiranjeScore                 = false;
		animiranjePoena                 = false;
		animiranjeZvezdicaPoen          = false;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++)
		{
			  animacijaUTokuPoeni[i] = false;
		}
	
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++)
		{
			  timeOfAnimationPoeni[i] = 0f;

				timeOfAnimationScore = 0f;
		}

		// Every point-star timer is cleared regardless of the item count, because the star pool is
		// shared across items.
		for(int i = 0; i < 3000; i ++)
		{
			timeOfAnimationZvezdicaPoen[i] = 0f;
		}

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++)
			{
				timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]              = 0f;
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
			}
  
	}

	public void InicijalizujPromenljiveZaZanimacijuLeptir()
	{
		zanimacijaUTokuLeptir                           = false;
		protekloVremeOdPrethodneZanimacijeLeptir        = 0f;
		protekloVremeNakonPromeneSmeraLeptira           = 0f;
		// Range with integer bounds excludes the upper bound and returns 0 to 99, so the first
		// butterfly appears after 20 to 21.98: 20 + 0.02*50 = 21.
		vremeNakonKogaSePojavljujeZanimacijaLeptir      = 20f + 0.02f*UnityEngine.Random.Range(0, 100);
		zanimacijaUTokuLeptir                           = false;
		redniBrojZanimacijeLeptir                       = -100;
		pocetnaPozicijaXZanimacijeLeptir                = 1300f;
		pocetnaPozicijaYZanimacijeLeptir                = 0f;
		timeOfAnimationZanimacijeLeptir                 = 0f;
		scaleLeptir                                     = SCALE_NORMAL_LEPTIR;
	}
	

	public void GamePlayUcitaj()
	{
		// Positions and names must be loaded before the label scaling and the loops below, which
		// read PREDMET_KOORDINATA, POEN_KOORDINATA, imenaSvihPredmeta and scaleIspisaPredmeta.
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();
		
		// Each background, hint, menu and HUD object is created once from its prefab at a fixed
		// coordinate. Later methods only toggle them.
		pozadina                    = Instantiate(mustraPozadina, new Vector3(0, 0, 0), Quaternion.identity);
		
		podlogaZaHint               = Instantiate(mustraPodlogaZaHint, new Vector3(-927f, -512f, 0), Quaternion.identity);

		hintHint            	    = Instantiate(mustraHint[0], new Vector3(-927f, -512f, 0), Quaternion.identity);
		

		podlogaZaImenaPredmeta      = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0, -480f, 0), Quaternion.identity);
		
		zoomIn                      = Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0), Quaternion.identity);
		backToMainMenu              = Instantiate(mustraBackToMainMenu[0], new Vector3(928f, -544f, 0), Quaternion.identity);
		/*--------------------------------U isto vreme za levele manje od 177 koordinate za beli okvir ispisa poena iz score-a i ispisa vremena iz time modea su uvek 0----------------------*/
		score                       = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
		// LevelAktiviraj sets the same score and time text positions again each time the level is
		// shown.
		textScore.transform.localPosition = new Vector3(-887f, 491f, 0);
		time                        = Instantiate(mustraTime, new Vector3(697, 544, 0), Quaternion.identity);
		textTime.transform.localPosition = new Vector3(587f, 491f, 0);
		/*-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------*/
		/*------------------------------Poene----------------------------------*/
		/*---------------normalni predmeti---------------*/
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++) 
		{
			// Each item uses its own prefab, so mustraPredmeti needs at least UKUPAN_BROJ_PREDMETA
			// entries.
			predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
		}


		/*--------------------(KRUG ZA VARANJE)--------------------*/
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++) 
		{
			krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
		}
		/*---------------Ispis predmeta---------------*/
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i ++) 
		{		
			// Only the X scale shrinks, so a long name is narrowed and keeps its height.
			ispisPredmeta[i].text = imenaSvihPredmeta[i];	
			ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);

			ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
		}

		textScore.text                                         = string.Empty;
		textTime.text                                          = "Time:";
		/*---------------(Ispis predmeta je pripada slikama za izgled igrice)---------------*/

		slikaZaHint.transform.localPosition                    = new Vector3(-927f, -512f, 0);
		
		// The eight hint stars start stacked on the hint pad. Their scale is the zoom factor times
		// each star's size from InicijalizujPromenljiveZaHint.
		for(int i = 0; i < 8; i ++)
		{
			zvezdicaZaHint[i]                                  = Instantiate(mustraZvezdicaZaHint, new Vector3(-927f, -512f, 0), Quaternion.identity);
			zvezdicaZaHint[i].transform.localScale             = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i], vrednostZumiranja*sizeZvezdiceZaHint[i], 0);
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++)
		{
			// Point values choose the prefab colour: 100 gives 0, 250 gives 1, 400 gives 2. Any
			// other value falls back to 0.
			int numberOfCurrentColor = 0;
			if(brojPoenaPredmeta[i] == 100)
				numberOfCurrentColor = 0;
			if(brojPoenaPredmeta[i] == 250)
				numberOfCurrentColor = 1;
			if(brojPoenaPredmeta[i] == 400)
				numberOfCurrentColor = 2;

			prikazPoena[i]                              = Instantiate(mustraPrikazPoena[numberOfCurrentColor], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0), Quaternion.identity);
		}

		// One object per point-star slot, 3000 in all, placed at z 1.
		for(int i = 0; i < 3000; i ++)
		{
			prikazZvezdicaPoen[i]                              = Instantiate(mustraZvezdicaPoen, new Vector3(0f, 0f, 1), Quaternion.identity);
		}

		zanimacijaLeptir                                       = Instantiate(mustraZanimacijaLeptir, new Vector3(0, 0, 0), Quaternion.identity);
		zanimacijaLeptirBlue                                   = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0), Quaternion.identity);

		// scaleLeptir comes from InicijalizujPromenljiveZaZanimacijuLeptir, which InitLevel calls
		// before this method.
		zanimacijaLeptir.transform.localScale                  = new Vector3(scaleLeptir, scaleLeptir, 1);  
		zanimacijaLeptirBlue.transform.localScale              = new Vector3(scaleLeptir, scaleLeptir, 1);  
				/*------------------------------Poene----------------------------------*/

		leaveCurrentLevelPozadina                              = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity);
		
		leaveCurrentLevelYes                                   = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0), Quaternion.identity);
		leaveCurrentLevelNo                                    = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0), Quaternion.identity);

		timesUpPozadina                                        = Instantiate(mustraTimesUpPozadina, new Vector3(0, 0, 0), Quaternion.identity);
		timesUpTryAgain	                                       = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0, -190f, 0), Quaternion.identity);
		

		levelFinishedPozadina                                  = Instantiate(mustraLevelFinishedPozadina, new Vector3(0, 0, 0), Quaternion.identity);
		levelFinishedContinue	                               = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0, -190f, 0), Quaternion.identity);

		watchOutPozadina                                       = Instantiate(mustraWatchOutPozadina, new Vector3(687f, 50f, 0), Quaternion.identity);
		watchOutOK	                                           = Instantiate(mustraWatchOutOK[0], new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
		watchOutStrelica	                                   = Instantiate(mustraWatchOutStrelica, new Vector3(697, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
		// Turns the arrow upside down by rotating it 180 degrees about Z.
		watchOutStrelica.transform.localEulerAngles            = new Vector3(0, 0, 180); // okrecemo za 180 stepeni
		
		
		relaxedModePozadina                                    = Instantiate(mustraRelaxedModePozadina, new Vector3(597f, 50f, 0), Quaternion.identity);
		relaxedModeOK	                                       = Instantiate(mustraRelaxedModeOK[0], new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);

        // The toggle mirrors the stored mode: 0 turns it off, and any other value turns it on.
        if(currentPlayerTimedRelaxedMode == 0)
		{
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}

		// The outer large stars are tilted +20 and -20 degrees at fixed X constants and y -40. The
		// middle star and its ghost start at the origin.
		zvezdica1Velika                                        = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0), Quaternion.identity);
		zvezdica2Velika                                        = Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
		zvezdica3Velika                                        = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
		zvezdica1VelikaGhost                                   = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
		zvezdica2VelikaGhost                                   = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
		zvezdica3VelikaGhost                                   = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
		
		zvezdica1Velika.transform.localEulerAngles             = new Vector3(0, 0, 20);
		zvezdica3Velika.transform.localEulerAngles             = new Vector3(0, 0, -20);

		zvezdica1VelikaGhost.transform.localEulerAngles        = new Vector3(0, 0, 20);
		zvezdica3VelikaGhost.transform.localEulerAngles        = new Vector3(0, 0, -20);



        // Creates the score and time completion stars at their fixed start coordinates. The loop
        // bounds must fit the 30- and 70-slot pools.
        for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i ++)
		{
			zvezdicaScore[i]                                      = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
		}

		    for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i ++)
			{
				zvezdicaTime[i]                                       = Instantiate(mustraZvezdicaTime, new Vector3(697, 544, 0), Quaternion.identity);
			}


		textLevelCompleted.transform.localPosition                = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0);
		
		klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);
	}
	
	/// <summary>
	/// Estimates each name's width as its character count times PROSECNA_SIRINA_SLOVA. An empty
	/// name gives width 0 and the standard scale, while a null name would throw in the foreach.
	/// </summary>
	public void PostaviSkaliranjeIspisaPredmeta()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++) 
		{		
			float sirinaIspisaPredmeta     = 0f;
			string str = imenaSvihPredmeta[i];
			foreach(var c in str)
			{
				sirinaIspisaPredmeta += PROSECNA_SIRINA_SLOVA;
			}

			// A wide name is squeezed: an estimated width of 500 gives scale 333/500 = 0.666 and a
			// stored width of SIRINA_ZA_ISPIS_IMENA_PREDMETA. Narrower names keep their estimate
			// and the standard scale.
			if(sirinaIspisaPredmeta > 411.1111f)
			{
				sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
				scaleIspisaPredmeta[i] = 333f/sirinaIspisaPredmeta;
			}
			else
			{
				sirinaIspisaPredmetaUPixelima[i] = sirinaIspisaPredmeta;
				scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
			}
		}
	}
	
	/// <summary>
	/// Starts a zoom by clearing its timer and turning zooming on. The positions themselves are
	/// left as they are.
	/// </summary>
	public void PostaviPocetnuPozicjiuElemenataZumiranja()
	{
		timeOfAnimationZoomIn = 0f;
		zumiranjeUkljuceno = true;		
	}
	
	/// <summary>
	/// Ends a zoom by saving every item, point and point-star's current position as its enlarged
	/// coordinate, so that the layout stays where the animation left it.
	/// </summary>
	public void PostaviKrajnjuPozicjiuElemenataZumiranja()
	{
		timeOfAnimationZoomIn = 0f;
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++)
		{
			PREDMET_UVECAN_KOORDINATA_X[i]              = aktuelnaPozicijaXPredmeta[i];
			PREDMET_UVECAN_KOORDINATA_Y[i]              = aktuelnaPozicijaYPredmeta[i];

			POEN_UVECAN_KOORDINATA_X[i]                 = aktuelnaPozicijaXPoen[i];
			POEN_UVECAN_KOORDINATA_Y[i]                 = aktuelnaPozicijaYPoen[i];
		}

			for(int i = 0; i < 3000; i ++)
			{
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i]        = aktuelnaPozicijaXZvezdicaPoen[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i]        = aktuelnaPozicijaYZvezdicaPoen[i];
			}

		// The background centre is saved as the enlarged centre and then reset to zero, and
		// zooming is turned off last.
		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
		pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
		
		pozadinaCentarXOsa = 0f;
		pozadinaCentarYOsa = 0f;
		
		zumiranjeUkljuceno = false;
	}

	/// <summary>
	/// Shows the level using only objects created by GamePlayUcitaj, so calling this before
	/// GamePlayUcitaj would hit unassigned references.
	/// </summary>
	public void LevelAktiviraj(bool cheatOn)
	{
		/*--------------------------------U isto vreme za levele manje od 177 koordinate za beli okvir ispisa poena iz score-a i ispisa vremena iz time modea su uvek 0----------------------*/
		textScore.transform.localPosition = new Vector3(-887f, 491f, 0);
		textTime.transform.localPosition = new Vector3(587f, 491f, 0);
		pozadina.SetActive(true);
		podlogaZaHint.SetActive(true);
		slikaZaHint.SetActive(true);
		podlogaZaImenaPredmeta.SetActive(true);
		zoomIn.SetActive(true);
		backToMainMenu.SetActive(true);
		score.SetActive(true);
		time.SetActive(true);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++) 
		{
			// Found items stay hidden when the level is shown again. Every other item is shown.
			if(currentPlayerDaLiJeNadjenDatiPredmet[i]  == 1)
			{
				predmeti[i].SetActive(false);
			}
			else
			{
				predmeti[i].SetActive(true);
			}

			// A cheat circle shows only when cheating is on and the item is both sought and not
			// yet found. Every other circle is hidden.
			if (cheatOn == true && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) 
			{
				krugZaVaranje[i].SetActive(true);
			}
			else 
			{
				krugZaVaranje[i].SetActive(false);
			}

		}

		// The hint button appears only when the charge has reached its full value.
		if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
		{
			hintHint.SetActive(true);
		}
		else
		{
			hintHint.SetActive(false); 
		}


		slikaZaIspisPredmeta.SetActive(true);

		slikaZaOstaleTextoveULevelu.SetActive(true);
		
		// Hint stars always start hidden, and watch-out is marked as not active.
		for(int i = 0; i < 8; i ++)
		{
			zvezdicaZaHint[i].SetActive(false);
		}

		watchOutJeAktiviran = false;
	}


	/// <summary>
	/// A new game refills the hint charge. A continued game keeps the charge it had.
	/// </summary>
	public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
	{
		if(nastavljaSePrethodnaIgra == false)
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
		else
		{
			//ostavljamo prethodnu promenljivu trenutnoVremePunjenjaHint
		}
	}
	
	/// <summary>
	/// Hides every object that GamePlayUcitaj created. It also puts sortingOrder back to 1 on
	/// items, hint stars and point displays, so a draw order raised during play does not carry into
	/// the next activation.
	/// </summary>
	public void LevelDeaktiviraj()
	{		
		pozadina.SetActive(false);

		podlogaZaHint.SetActive(false);
		hintHint.SetActive(false);


		podlogaZaImenaPredmeta.SetActive(false);
		zoomIn.SetActive(false);
		backToMainMenu.SetActive(false);

		score.SetActive(false);
		time.SetActive(false);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++) 
		{
			predmeti[i].SetActive(false);
			predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++) 
		{
			krugZaVaranje[i].SetActive(false);
		}

		slikaZaIspisPredmeta.SetActive(false);
	
		slikaZaOstaleTextoveULevelu.SetActive(false);

		slikaZaHint.SetActive(false);
		for(int i = 0; i < 8; i ++)
		{
			zvezdicaZaHint[i].SetActive(false);
			zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++) 
		{
			prikazPoena[i].SetActive(false);
			
			prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
		}

		// The whole 3000-slot point-star pool is hidden, not only the stars in use.
		for(int i = 0; i < 3000; i ++)
		{
			prikazZvezdicaPoen[i].SetActive(false);
		}

		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
				
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelNo.SetActive(false);

		timesUpPozadina.SetActive(false);
		timesUpTryAgain.SetActive(false);

		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive(false);

		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);
		
		relaxedModePozadina.SetActive(false);
		relaxedModeOK.SetActive(false);
		slikaZaLevelTimedRelaxedMode.SetActive(false);

		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);

		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i ++)
		{
			zvezdicaScore[i].SetActive(false);
		}

		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i ++)
		{
			zvezdicaTime[i].SetActive(false);
		}

		slikaZaTextLevelCompleted.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);
		
		klikUPrazno.SetActive(false);
	}

	/// <summary>
	/// Restarts the level fade-in and each name label's timer. Like the other label loops, it
	/// covers only the sought items.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeIn = 0f;

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i ++)
		{
			timeZaIspisImenaPredmeta[i] = 0f;
		}
	}
}
