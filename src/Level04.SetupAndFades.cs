/*
 * Sets up and tears down the scene for a hidden-object level of `Level04`. It keeps per-level
 * state in fixed arrays: 60 object slots, 12 name labels, 8 hint stars, 3000 pooled point
 * sparkles, and 30 and 70 level-completed stars. `PostaviBrojLevelaIPreostaloVreme` picks the
 * timed-mode length, and `InitLevel` resets the hint, animation, points and butterfly state before
 * `GamePlayUcitaj` instantiates every scene object from its prefab field. `LevelAktiviraj` then
 * shows objects according to the player's found/searched flags and the cheat switch, and
 * `LevelDeaktiviraj` hides them again and resets their sorting orders. The zoom helpers snapshot
 * current positions into the enlarged-coordinate arrays when zooming ends.
 */
using UnityEngine;

using UnityEngine.UI;

public partial class Level04 : MonoBehaviour {

	//..............................................

	public Text[] ispisPredmeta = new Text[12]; //tabla sa imenima predmeta (max 12 imena za trazene predmeta po levelu)

	public Text[] textUMeniju = new Text[10];

	//..............

	public int brojLevela = 7;


	//.................

	int activePlayerIndex = -1;

	//..................

	int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900; 

	//................

	float[] PREDMET_KOORDINATA_X = new float[60];
	/// <summary>
	/// Spawn positions for each object, read by `GamePlayUcitaj` for both the object and its cheat
	/// circle; loops run to `UKUPAN_BROJ_PREDMETA`, which must stay at or below 60 or indexing
	/// throws.
	/// </summary>
	float[] PREDMET_KOORDINATA_Y = new float[60];

	/// <summary>
	/// Overwritten by `PostaviKrajnjuPozicjiuElemenataZumiranja` with the objects' current
	/// positions at the moment zooming ends.
	/// </summary>
	float[] PREDMET_UVECAN_KOORDINATA_X = new float[60];
	float[] PREDMET_UVECAN_KOORDINATA_Y = new float[60];

	/// <summary>
	/// Current object positions; they are only read in this part, as the source of the zoom-end
	/// snapshot.
	/// </summary>
	float[] aktuelnaPozicijaXPredmeta = new float[60];
	float[] aktuelnaPozicijaYPredmeta = new float[60];

	//...............

	//tabla sa imenima predmeta (max 12 imena za trazene predmeta po levelu)
	float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
	/// <summary>
	/// Local positions of the name labels, applied to `ispisPredmeta` in `GamePlayUcitaj`.
	/// </summary>
	float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];

	//................

	int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60];
	/// <summary>
	/// A value of exactly 1 in the found flag hides the object in `LevelAktiviraj`; a searched flag
	/// of 1 together with a found flag of 0 is what shows the cheat circle.
	/// </summary>
	int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60];

	//..............

	//ovde se cuvaju imena svih predmeta u odnosu na tekuci level
	string[] imenaSvihPredmeta = new string[60];

	//sirina ispisa predmeta
	float[] sirinaIspisaPredmetaUPixelima = new float[60];

	/// <summary>
	/// Horizontal scale per name, computed by `PostaviSkaliranjeIspisaPredmeta` and applied only to
	/// the x axis of each label.
	/// </summary>
	float[] scaleIspisaPredmeta = new float[60];

	//..................

	int[] nizIndexaDaLiSeTraziDatiPredmet = new int[60];
	//............

	float [] timeZaIspisImenaPredmeta = new float [12];

	//......................................

	//poeni

	int [] brojPoenaPredmeta = new int[60];

	//pocetne koordinate
	float[] POEN_KOORDINATA_X = new float[60];
	/// <summary>
	/// Spawn positions of the points display for each object, used when `prikazPoena` is
	/// instantiated.
	/// </summary>
	float[] POEN_KOORDINATA_Y = new float[60];

	//za animaciju
	float[] POEN_UVECAN_KOORDINATA_X = new float[60];
	/// <summary>
	/// Filled by the zoom-end snapshot from `aktuelnaPozicijaXPoen`/`Y`.
	/// </summary>
	float[] POEN_UVECAN_KOORDINATA_Y = new float[60];

	float[] aktuelnaPozicijaXPoen = new float[60];
	float[] aktuelnaPozicijaYPoen = new float[60];

	//.............

	//Zvezdice koje ispadaju iz poena


	//za prikaz nakon animacije u tacnoj kooordinati
	float [] ZVEZDICA_POEN_KOORDINATA_X = new float[3000];
	/// <summary>
	/// The 3000 sparkle slots line up one-to-one with the 3000 pooled objects in
	/// `prikazZvezdicaPoen`; the loops here hardcode 3000 rather than reading the array length.
	/// </summary>
	float [] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000];

	//za za animaciju u odnosu na zadane koordinate
	float [] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000];
	/// <summary>
	/// Receives the zoom-end snapshot of the current sparkle positions for all 3000 slots.
	/// </summary>
	float [] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000];



	//za animaciju
	float[] aktuelnaPozicijaXZvezdicaPoen = new float[3000];
	float[] aktuelnaPozicijaYZvezdicaPoen = new float[3000];

	float[] ZVEZDICA_POEN_ALPHA = new float[3000];

	float[] scaleZvezdicaPoen = new float[3000];

	//..................

	float[] timeOfAnimationPoeni = new float[60]; //zoom in & zoom out

	//..............
	float [] vremeAnimiranjaPoena = new float[60];



	//.........................................

	float[] timeOfAnimationZvezdicaPoen = new float[3000];

	//................

	float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];
	/// <summary>
	/// Per-object sparkle emission timers, zeroed for the first `UKUPAN_BROJ_PREDMETA` entries by
	/// `InicijalizujPromenljiveZaPoene`.
	/// </summary>
	float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];

	int[] indexRednogBrojaZvezdice = new int[60];

	//................

	//za prikaz animirano,  zoom in i zoom out ili samo zoom in ili samo zoom out
	bool[] animacijaUTokuPoeni = new bool[60];

	bool[] animacijaUTokuZvezdicaPoen = new bool[3000];

	//................

	//flagovi za animacije za hint
	bool[] animacija1HintUToku = new bool[8];
	/// <summary>
	/// Eight entries each, matching the eight hint star objects created in `GamePlayUcitaj`.
	/// </summary>
	bool[] animacija2HintUToku = new bool[8];
	bool[] animacija3HintUToku = new bool[8];

	//vreme punjenja hinta
	public float UKUPNO_VREME_PUNJENJA_HINT = 90.0f;

	//.................
	//za animaciju zvezdice pre pojavljivanja levitirajuceg predmeta
	float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	/// <summary>
	/// Start at the hint pad position (-927, -512), set in `InicijalizujPromenljiveZaHint`.
	/// </summary>
	float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
	
	/// <summary>
	/// Alpha falls by 0.08 per star: star 0 is 1.0 and star 7 is 1.0 - 7*0.08 = 0.44.
	/// </summary>
	float[] alphaZvezdiceZaHint = new float[8];
	
	/// <summary>
	/// Base sizes per hint star; `GamePlayUcitaj` multiplies each by `vrednostZumiranja` to get the
	/// star's x and y scale.
	/// </summary>
	float[] sizeZvezdiceZaHint = new float[8];

	/// <summary>
	/// Per-star hint animation timers, zeroed on each hint reset.
	/// </summary>
	float[] timeOfAnimationHint1 = new float[8];
	float[] timeOfAnimationHint2 = new float[8];
	float[] timeOfAnimationHint3 = new float[8];

	float BRZINA_OKRETANJA_ZVEZDICE = 500.0f; //za animaciju zvezdice sa hint-a
	
	//.................

	//za animaciju 1
	bool[] animacija1UToku = new bool[60];
	//za animaciju 2
	bool[] animacija2UToku = new bool[60];
	
	//ukupno vreme za animaciju 1 i animaciju 2
	float[] timeOfAnimation1 = new float[60];
	/// <summary>
	/// Reset to 0 for the first `UKUPAN_BROJ_PREDMETA` entries in
	/// `InicijalizujPromenljiveZaAnimaciju`.
	/// </summary>
	float[] timeOfAnimation2 = new float[60];
	
	float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
	
	float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;
	
	/// <summary>
	/// Multiplier on the hint star sizes at creation time; being public, it can be changed from the
	/// inspector before `GamePlayUcitaj` runs.
	/// </summary>
	public float vrednostZumiranja = 1.0f;
	
	//.............
	//za animaciju

	float sizeZvezdice1 = 1.0f;
	float sizeZvezdice2 = 1.0f;
	float sizeZvezdice3 = 1.0f;
	
	float alphaZvezdice1 = 1.0f;
	float alphaZvezdice2 = 1.0f;
	float alphaZvezdice3 = 1.0f;




	//za level_completed screen
	//.................................




	//za skup
	float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
	/// <summary>
	/// Level-completed stars that come out of the score; 30 slots, so
	/// `MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED` must not exceed 30.
	/// </summary>
	float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
	float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
	float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];

	float[] alphaZvezdiceIzScore = new float[30];
	
	float[] timeOfAnimationZvezdicaIzScore = new float[30];
	
	//za sve zvezdice na jedan

	bool[] animacijaUTokuScoreLevelCompleted = new bool[30];

	//....................

	//za time
	float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
	/// <summary>
	/// Stars that come out of the time display; 70 slots, so
	/// `MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED` must not exceed 70.
	/// </summary>
	float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
	float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
	float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
	float[] alphaZvezdiceIzTime = new float[70];

	float[] timeOfAnimationZvezdicaIzTime = new float[70];

	//za sve zvezdice
	bool[] animacijaUTokuTimeLevelCompleted = new bool[70];

	//......
	//za poene
	int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

	/// <summary>
	/// Sized by `MAX_BROJ_FREJMOVA_ZA_CEKANJE`, which must be a const or static member, because
	/// field initializers cannot read instance fields.
	/// </summary>
	bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

	float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];


	// ...........................

	GameObject[] predmeti = new GameObject[60];

	/// <summary>
	/// Has 60 slots, but only indexes 0–7 are instantiated and touched here.
	/// </summary>
	GameObject[] zvezdicaZaHint = new GameObject[60];

	/// <summary>
	/// One cheat circle per object, spawned at the object's own coordinates.
	/// </summary>
	GameObject[] krugZaVaranje = new GameObject[60];

	/// <summary>
	/// One points display per object; the prefab variant is chosen from its point value.
	/// </summary>
	GameObject[] prikazPoena = new GameObject[60];

	/// <summary>
	/// Pool of 3000 sparkle objects, created once and toggled on and off rather than
	/// re-instantiated.
	/// </summary>
	GameObject[] prikazZvezdicaPoen = new GameObject[3000];

	GameObject[] zvezdicaScore = new GameObject[30];

	GameObject[] zvezdicaTime = new GameObject[70];


	/// <summary>
	/// Stores the level number and sets the timed-mode length for levels 7, 49 and 95. Any other
	/// level keeps the previous value: calling with 49 gives 780, and a later call with 12 still
	/// leaves 780.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
	{
		this.brojLevela = brLevela;

		//postavimo vreme u zavisnosti od levela
		if(brojLevela == 7)
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;
		}

		if(brojLevela == 49)
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 780;
		}

		if(brojLevela == 95)
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 720;
		}

	}

	/// <summary>
	/// The order matters. The hint reset fills `sizeZvezdiceZaHint` and the butterfly reset sets
	/// `scaleLeptir`, and `GamePlayUcitaj` reads both when it creates the hint stars and
	/// butterflies.
	/// </summary>
	public void InitLevel()
	{
		//init za hint
		//helper funkcija za View-Hint
		InicijalizujPromenljiveZaHint();
		
		//init  za tok animacije
		//helper funkcija za View-Found
		InicijalizujPromenljiveZaAnimaciju();
		
		
		//init za poene
		//helper funkcija za View-Found
		InicijalizujPromenljiveZaPoene();
		
		//init za zanimacije leptir
		//helper funkcija za View-Fount
		InicijalizujPromenljiveZaZanimacijuLeptir();
		
		//ucitavanje level-a
		//helper funkcija
		GamePlayUcitaj();

	}//end InitLevel

	/// <summary>
	/// Resets hint state. The -100 index marks that no object is being pointed at, and the charge
	/// starts full, so `LevelAktiviraj` shows the hint button right away.
	/// </summary>
	public void InicijalizujPromenljiveZaHint()
	{
		//init za oznake za hint
		
		redniBrojPredmetaNaKojiPokazujeHint = -100; //previse low value
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		
		for(int i=0; i<8; i++)		
		{			
			animacija1HintUToku[i] = false;			
			animacija2HintUToku[i] = false;			
			animacija3HintUToku[i] = false;		
		}  
		
		for(int i=0; i<8; i++)
		{			
			// All stars start stacked on the hint pad, the same point where the pad, hint icon and
			// stars are instantiated.
			trenutnaPozicijaXZvezdiceZaHint[i] = -927.0f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512.0f;			
			alphaZvezdiceZaHint[i] = 1.0f - i * 0.08f;
		}
		
		// Entries 2 and 4–7 shrink from 0.5 to 0.3; entries 0, 1 and 3 take the values of
		// constants defined elsewhere.
		sizeZvezdiceZaHint[0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
		sizeZvezdiceZaHint[1] = SCALE_NORMAL_LEPTIR;
		sizeZvezdiceZaHint[2] = 0.5f;
		sizeZvezdiceZaHint[3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;
		sizeZvezdiceZaHint[4] = 0.35f;
		sizeZvezdiceZaHint[5] = 0.3f;
		sizeZvezdiceZaHint[6] = 0.3f;
		sizeZvezdiceZaHint[7] = 0.3f;
		
		for(int i=0; i<8; i++)
		{			
			timeOfAnimationHint1[i] = 0.0f;			
			timeOfAnimationHint2[i] = 0.0f;			
			timeOfAnimationHint3[i] = 0.0f;
		}		
		
		// Overall hint animation timer, reset together with the per-star timers.
		timeOfAnimationHintTotal = 0.0f;
		
		slikaZaHint.SetActive(true);
		
	}//end Level04_Init_View_Hint

	/// <summary>
	/// Clears the found-animation flags and timers, but only for the first `UKUPAN_BROJ_PREDMETA`
	/// slots; the rest of the 60 keep their values.
	/// </summary>
	public void InicijalizujPromenljiveZaAnimaciju()
	{
		//za classic mode
		
		//flagovi za animacije
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{			
			animacija1UToku[i] = false;			
			animacija2UToku[i] = false;		
		}
		
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimation1[i] = 0.0f;
			timeOfAnimation2[i] = 0.0f;
		}
		
	}//end Level04_Init_View_Found

	/// <summary>
	/// Clears the score, points and sparkle animation flags, plus their per-object and per-sparkle
	/// timers, before a level starts.
	/// </summary>
	public void InicijalizujPromenljiveZaPoene()
	{
		
		animiranjeScore = false;
		animiranjePoena = false;
		animiranjeZvezdicaPoen =false;
		
		
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			animacijaUTokuPoeni[i] = false;
		}
		
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimationPoeni[i] = 0.0f;			
			timeOfAnimationScore = 0.0f;			
		}
		
		// All 3000 sparkle timers are cleared, whatever the level's object count.
		for(int i=0; i<3000; i++)
		{			
			timeOfAnimationZvezdicaPoen[i] = 0.0f;		
		}
		
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{			
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;			
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;		
		}
		
	}//end Level04_Init_View_Found_View_Coins

	/// <summary>
	/// Resets the butterfly Easter-egg state and draws a fresh delay before it appears.
	/// </summary>
	public void InicijalizujPromenljiveZaZanimacijuLeptir()
	{

		zanimacijaUTokuLeptir = false;
		
		protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
		protekloVremeNakonPromeneSmeraLeptira = 0.0f;
		
		// `Random.Range` with int arguments excludes the maximum, giving 0–99, so the delay lies
		// between 20.0 and 21.98 seconds; a roll of 50 gives 21.0.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20.0f + 0.02f * UnityEngine.Random.Range(0, 100);
		
		zanimacijaUTokuLeptir = false;
		// -100 means no butterfly animation is chosen yet, and x = 1300 places its start point at
		// the right.
		redniBrojZanimacijeLeptir = -100; //niska vrednost
		pocetnaPozicijaXZanimacijeLeptir = 1300;
		pocetnaPozicijaYZanimacijeLeptir = 0;
		
		timeOfAnimationZanimacijeLeptir = 0.0f;
		
		// Set here so that `GamePlayUcitaj` can apply it to both butterfly transforms.
		scaleLeptir = SCALE_NORMAL_LEPTIR;
		
	}//end Level04_Init_View_Easter_Egg
	
	
	/// <summary>
	/// Instantiates every scene object for the level. Positions are loaded first because the
	/// object, cheat circle, label and points placements all read the coordinate arrays that step
	/// fills.
	/// </summary>
	public void GamePlayUcitaj()
	{
		PreuzmiPocetnePozicijePredmeta();
		// Reads `imenaSvihPredmeta`, which must already be filled; a null entry makes its foreach
		// throw.
		PostaviSkaliranjeIspisaPredmeta(); //za smanjivanje fonta
		

		
		pozadina = (GameObject)Instantiate(mustraPozadina, new Vector3(0 , 0, 0), Quaternion.identity);
		
		// The hint pad and hint icon sit at the same point where the hint stars start.
		podlogaZaHint = (GameObject)Instantiate(mustraPodlogaZaHint, new Vector3(-927 , -512, 0), Quaternion.identity);
		hintHint = (GameObject)Instantiate(mustraHint[0], new Vector3(-927 , -512, 0), Quaternion.identity);
		
		podlogaZaImenaPredmeta = (GameObject)Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0 , -480, 0), Quaternion.identity);
		
		zoomIn = (GameObject)Instantiate(mustraZoomIn[0], new Vector3(928 , -480, 0), Quaternion.identity);
		
		backToMainMenu = (GameObject)Instantiate(mustraBackToMainMenu[0], new Vector3(928 , -544, 0), Quaternion.identity);
		
		// The score sits at the same x as the score stars' starting point, so those stars appear
		// to leave from it.
		score = (GameObject)Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X , 544, 0), Quaternion.identity);
		textScore.transform.localPosition = new Vector3(-887, 491, 0);
		
		// The time display at (697, 544) is also where the time stars spawn.
		time = (GameObject)Instantiate(mustraTime, new Vector3(697 , 544, 0), Quaternion.identity);
		textTime.transform.localPosition = new Vector3(587, 491, 0);
		
		//za svaki level
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// One instance per object from the prefab of the same index, so `mustraPredmeti` needs
			// at least `UKUPAN_BROJ_PREDMETA` entries.
			predmeti[i] = (GameObject)Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i] , PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
		}
		
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i] = (GameObject)Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i] , PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
		}
		
		//za svaki level
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			// Label i takes name i and scale i; with 12 labels,
			// `UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE` must not exceed 12.
			ispisPredmeta[i].text = imenaSvihPredmeta[i];			
			ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);			
			ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);		
		}

		textScore.text = string.Empty; //generisemo igracu
		textTime.text = "Time:"; //generisemo igracu
		
		//init hint
		slikaZaHint.transform.localPosition = new Vector3(-927 , -512, 0);
		//init hint
		
		//init zvezdice za hint
		for(int i = 0; i < 8; i++)
		{
			// Hint star z scale is set to 0; only x and y are driven by size times
			// `vrednostZumiranja`.
			zvezdicaZaHint[i] = (GameObject)Instantiate(mustraZvezdicaZaHint, new Vector3(-927 , -512, 0), Quaternion.identity);
			
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
		}
		
		
		//za poene
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Point value picks the prefab: 100 gives 0, 250 gives 1, 400 gives 2, and any other
			// value stays 0.
			int vrsta = 0;
			
			if(brojPoenaPredmeta[i] == 100)
			{
				vrsta = 0;
			}
			if(brojPoenaPredmeta[i] == 250)
			{
				vrsta = 1;
			}
			if(brojPoenaPredmeta[i] == 400)
			{
				vrsta = 2;
			}
			
			prikazPoena[i] = (GameObject)Instantiate(mustraPrikazPoena[vrsta], new Vector3(POEN_KOORDINATA_X[i] , POEN_KOORDINATA_Y[i], 0), Quaternion.identity);
		}
		
		for(int i = 0; i < 3000; i++)
		{
			// Sparkles are pooled at the origin with z = 1.
			prikazZvezdicaPoen[i] = (GameObject)Instantiate(mustraZvezdicaPoen, new Vector3(0 , 0, 1) , Quaternion.identity);
		}
		
		//za animaciju leptir
		zanimacijaLeptir = (GameObject)Instantiate(mustraZanimacijaLeptir, new Vector3(0, 0, 0) , Quaternion.identity);
		zanimacijaLeptirBlue = (GameObject)Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0) , Quaternion.identity);
		
		// Both butterfly variants share the scale set in
		// `InicijalizujPromenljiveZaZanimacijuLeptir`.
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
		
		//za pause mode
		
		leaveCurrentLevelPozadina = (GameObject)Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0 , 0, 0) , Quaternion.identity);
		
		// Yes/No buttons of the leave-level dialog share y = -160; their x values come from
		// constants.
		leaveCurrentLevelYes = (GameObject)Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X , -160, 0) , Quaternion.identity);
		
		leaveCurrentLevelNo = (GameObject)Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X , -160, 0) , Quaternion.identity);
		
		//za game times up
		
		timesUpPozadina = (GameObject)Instantiate(mustraTimesUpPozadina, new Vector3(0 , 0, 0) , Quaternion.identity);
		
		timesUpTryAgain = (GameObject)Instantiate(mustraTimesUpTryAgain[0], new Vector3(0 , -190, 0) , Quaternion.identity);
		
		
		//za screen level finished
		
		levelFinishedPozadina = (GameObject)Instantiate(mustraLevelFinishedPozadina, new Vector3(0 , 0, 0) , Quaternion.identity);
		
		levelFinishedContinue = (GameObject)Instantiate(mustraLevelFinishedContinue[0], new Vector3(0 , -190, 0) , Quaternion.identity);
		
		
		//za times watch out
		
		watchOutPozadina = (GameObject)Instantiate(mustraWatchOutPozadina, new Vector3(687 , 50, 0) , Quaternion.identity);
		
		watchOutOK = (GameObject)Instantiate(mustraWatchOutOK[0], new Vector3(687 , WATCH_OUT_OK_KOORDINATA_Y, 0) , Quaternion.identity);
		
		watchOutStrelica = (GameObject)Instantiate(mustraWatchOutStrelica, new Vector3(697 , WATCH_OUT_STRELICA_KOORDINATA_Y, 0) , Quaternion.identity);
		// A 180-degree turn about z flips the arrow to point the opposite way from the prefab.
		watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180);
		
		//za screen relaxed_mode
		
		relaxedModePozadina = (GameObject)Instantiate(mustraRelaxedModePozadina, new Vector3(597 , 50, 0) , Quaternion.identity);
		
		relaxedModeOK = (GameObject)Instantiate(mustraRelaxedModeOK[0], new Vector3(597 , RELAXED_MODE_OK_KOORDINATA_Y, 0) , Quaternion.identity);
		
		// A value of 0 leaves the toggle unchecked; any other value checks it.
		if(currentPlayerTimedRelaxedMode == 0) //unchecked					
		{
			levelTimedRelaxedModeToggle.isOn = false;
		}
		
		else //checked					
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}
		
		//za screen level completed
		
		zvezdica1Velika = (GameObject)Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X , -40, 0) , Quaternion.identity);
		// The middle large star is placed at the origin; the two side stars sit at y = -40 and are
		// tilted ±20 degrees below.
		zvezdica2Velika = (GameObject)Instantiate(mustraZvezdicaVelika, new Vector3(0,0, 0) , Quaternion.identity);
		zvezdica3Velika = (GameObject)Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X , -40, 0) , Quaternion.identity);
		
		zvezdica1VelikaGhost = (GameObject)Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X , -40, 0) , Quaternion.identity);
		zvezdica2VelikaGhost = (GameObject)Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0,0, 0) , Quaternion.identity);
		zvezdica3VelikaGhost = (GameObject)Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X , -40, 0) , Quaternion.identity);
		
		zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20);
		zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20);
		
		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20);
		// -0 is the same as 0 here; the ghost stars copy the tilt of the solid ones.
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0, 0, -20);
		
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			// Creates the pools of score and time stars, bounded by the MAX constants and not by
			// the array sizes.
			zvezdicaScore[i] = (GameObject)Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
		}
		
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			zvezdicaTime[i] = (GameObject)Instantiate(mustraZvezdicaTime, new Vector3(697, 544, 0), Quaternion.identity);
		}
		
		textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115, 0);
		
		//klik u prazno
		klikUPrazno = (GameObject)Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX , klikUPraznoKoordinataY, 0), Quaternion.identity);
		//..
		
		
	}//end GamePlay_Ucitaj
	

	/// <summary>
	/// Estimates name width as character count times `PROSECNA_SIRINA_SLOVA`. Above 411.1111, the x
	/// scale becomes 333 / width and the width is capped. If the average width were 20, a
	/// 25-character name gives 500 and a scale of 0.666. An empty name gives 0 and the standard
	/// scale.
	/// </summary>
	public void PostaviSkaliranjeIspisaPredmeta()
	{
		
		//da odredimo scale
		
		for(int i = 0;  i < UKUPAN_BROJ_PREDMETA; i++)
		{
			float sumaSirinaSlova = 0.0f; //kada se zbir pretvori u zbir sirina slova
			
			string imeString = imenaSvihPredmeta[i];
			
			foreach(char slovo in imeString)
			{
				sumaSirinaSlova = sumaSirinaSlova + PROSECNA_SIRINA_SLOVA;
			}
			
			// Just above the threshold the scale is 333 / 411.1111, about 0.81, and it falls as
			// names get longer.
			if(sumaSirinaSlova > 411.1111f)
			{
				sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
				scaleIspisaPredmeta[i] = 333.0f / sumaSirinaSlova;
			}
			
			else 
			{
				sirinaIspisaPredmetaUPixelima[i] = sumaSirinaSlova;
				scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
			}
			
		}
		
	}//end PostaviSkaliranjeIspisaPredmeta
	

	
	/// <summary>
	/// Starts the zoom-in timer and marks zooming as active.
	/// </summary>
	public void PostaviPocetnuPozicjiuElemenataZumiranja()
	{
		timeOfAnimationZoomIn = 0.0f;
		zumiranjeUkljuceno = true;
	}
	
	/// <summary>
	/// Ends a zoom. It records where objects, points and all 3000 sparkles currently are as their
	/// enlarged coordinates, saves the background centre, then recentres the background at (0, 0).
	/// </summary>
	public void PostaviKrajnjuPozicjiuElemenataZumiranja()
	{
		timeOfAnimationZoomIn = 0.0f;
		
		for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];

			POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
			POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
		}

		for(int i=0; i < 3000; i++)
		{
			ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
			ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
		}
		

		// The centre is copied before it is zeroed; reversing these lines would store 0.
		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
		pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
		
		pozadinaCentarXOsa = 0.0f;
		pozadinaCentarYOsa = 0.0f;

		zumiranjeUkljuceno = false;
	}
	
	
	/// <summary>
	/// Shows the level's objects. Found objects stay hidden, and cheat circles appear only when
	/// `cheatOn` is true. It relies on `GamePlayUcitaj` having created every object it touches.
	/// </summary>
	public void LevelAktiviraj(bool cheatOn)
	{
		bool cheat = cheatOn;
		//.............
		//za pocetak

		textScore.transform.localPosition = new Vector3(-887, 491, 0);
		textTime.transform.localPosition = new Vector3(587, 491, 0);

		//za svaki level
		pozadina.SetActive(true);
		
		podlogaZaHint.SetActive(true);
		
		//init hint
		slikaZaHint.SetActive(true);
		//init hint
		
		podlogaZaImenaPredmeta.SetActive(true);
		
		zoomIn.SetActive(true);
		
		backToMainMenu.SetActive(true);
		
		score.SetActive(true);
		
		time.SetActive(true);
		
		//za svaki level za igraca
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Only a found value of exactly 1 hides the object; any other value shows it.
			if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
			{
				//sakrijmo predmet
				predmeti[i].SetActive(false);
			}
			
			else
			{
				predmeti[i].SetActive(true);
			}

			if(cheat)
			{
				// A circle marks only objects that are still searched and not yet found; with
				// cheat off, every circle is hidden.
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				{
					krugZaVaranje[i].SetActive(true);
				}
				else
				{
					krugZaVaranje[i].SetActive(false);
				}
			}
			
			else
			{
				krugZaVaranje[i].SetActive(false);
			}
			
		}
		
		
		
		//init hint
		//u zavisnosti od toga koliko je dugo bilo punjeno
		if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
		{
			// The hint icon appears only once the charge has reached the full time; after a hint
			// reset the charge is full, so it shows.
			hintHint.SetActive(true);
		}
		
		else
		{
			hintHint.SetActive(false);
		}
		
		slikaZaIspisPredmeta.SetActive(true);
		slikaZaOstaleTextoveULevelu.SetActive(true);
		//init hint
		
		//sakrivanje svih animpija pri prvom ulasku u gameplay
		
		for(int i = 0; i < 8; i++)
		{
			// Hint stars start hidden on every activation.
			zvezdicaZaHint[i].SetActive(false);
		}

		watchOutJeAktiviran = false;
	}//end LevelAktiviraj
	
	/// <summary>
	/// When a previous game is resumed, the partial hint charge is kept; otherwise it is refilled
	/// to full.
	/// </summary>
	public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
	{		
		if(!nastavljaSePrethodnaIgra) //ne nastavlja se prethodna igra
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
	}
	//..........
	

	public void LevelDeaktiviraj()
	{
		//za svaki level
		pozadina.SetActive(false);
		
		// `LevelDeaktiviraj` hides the objects created in `GamePlayUcitaj` without destroying
		// them, so `LevelAktiviraj` can show them again.
		podlogaZaHint.SetActive(false);
		hintHint.SetActive(false);
		
		podlogaZaImenaPredmeta.SetActive(false);
	
		zoomIn.SetActive(false);
		
		backToMainMenu.SetActive(false);
		
		score.SetActive(false);
		
		time.SetActive(false);
		
		//za svaki level
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].SetActive(false);
			// Sorting order goes back to 1 so that a raised layer does not carry over into the
			// next activation.
			predmeti[i].GetComponent<Renderer>().sortingOrder = 1; //moramo da se vratimo da ne bi bilo konflikta u hirarhiji prilikom preklapanja layer-a
		}
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].SetActive(false);
		}
		
		//init tabla za ispis predmeta
		slikaZaIspisPredmeta.SetActive(false);
		
		//init ostali textovi za ispis
		slikaZaOstaleTextoveULevelu.SetActive(false);
		
		//init hint
		slikaZaHint.SetActive(false);
		
		for(int i = 0;  i < 8; i++)
		{
			zvezdicaZaHint[i].SetActive(false);
			zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1; //moramo da se vratimo da ne bi bilo konflikta u hirarhiji prilikom preklapanja layer-a
		}
		
		//za poene
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].SetActive(false);
			prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1; //moramo da se vratimo da ne bi bilo konflikta u hirarhiji prilikom preklapanja layer-a
		}
		
		// All 3000 pooled sparkles are hidden, whether active or not.
		for(int i = 0; i < 3000; i++)
		{
			prikazZvezdicaPoen[i].SetActive(false);
		}

		//za da ne bi nasledili

		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);

		//za screen Leave Current Level
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelNo.SetActive(false);

		//za screen Times UP
		timesUpPozadina.SetActive(false);
		timesUpTryAgain.SetActive(false);

		//za screen Level Finished

		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive(false);


		//za screen times Watch out

		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);

		//za screen relaxed mode

		relaxedModePozadina.SetActive(false);
		relaxedModeOK.SetActive(false);
		slikaZaLevelTimedRelaxedMode.SetActive(false);

		//za screen Level Completed


		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);

		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);

		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			zvezdicaScore[i].SetActive(false);
		}

		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			zvezdicaTime[i].SetActive(false);
		}

		// Also hides the level-completed text holder and the in-level menu image.
		slikaZaTextLevelCompleted.SetActive(false);



		//init screen
		slikaZaMenijeULevelu.SetActive(false);
		
		//klik u prazno
		klikUPrazno.SetActive(false);



	}//end LevelDeaktiviraj
	
	/// <summary>
	/// Rewinds the fade-in timer and the per-label name timers, for the first
	/// `UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE` labels only; that count must be 12 or fewer.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeIn = 0.0f;
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			timeZaIspisImenaPredmeta[i] = 0.0f;
		}

	}

	}
