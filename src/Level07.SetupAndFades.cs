using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public partial class Level07 : MonoBehaviour
{



	public Text[] ispisPredmeta = new Text[12]; //Text UI element that represents one hidden object in list of objects that need to be found
	public Text[] textUMeniju = new Text[10];	//Text UI element that represents one option in game menu
	public int brojLevela = 13;	//Current level - 13 for Level 7, 53 for Level 7*, 89 for Level 7**

	private int activePlayerIndex = -1;  //1 if player one has active turn, 2 if player two has active turn
	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;	//Number of seconds that player has to complete level in Timed mode, 900 seconds for Level 7, 720 seconds for Level 7* and Level 7**



	// COORDINATES OF OBJECTS IN SCENE:


	private float[] PREDMET_KOORDINATA_X = new float[60]; //X coordinate of object in scene
	private float[] PREDMET_KOORDINATA_Y = new float[60]; //Y coordinate of object in scene

	private float[] PREDMET_UVECAN_KOORDINATA_X = new float[60]; //X coordinate of object in scene when zoom is on
	private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[60]; //Y coordinate of object in scene when zoom is on

	private float[] aktuelnaPozicijaXPredmeta = new float[60]; //X coordinate of object in scene
	private float[] aktuelnaPozicijaYPredmeta = new float[60]; //Y coordinate of object in scene

	private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];	//X coordinate of name text of hidden object
	private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];	//Y coordinate of name text of hidden objcet



	// OBJECTS:


	private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60]; //1 if hidden object is in task list, 0 if hidden object is not in task list

	private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60]; //1 if player found hidden object, 0 if player did not find hidden object

	private string[] imenaSvihPredmeta = new string[60]; //Array of all the names of the hidden objects in current level

	private float[] sirinaIspisaPredmetaUPixelima = new float[60]; //Width of the element that displays hidden object name
	private float[] scaleIspisaPredmeta = new float[60]; //Scale of the element that displays hidden object name

	private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[60];	//Array that contains indices of all hidden objects that need to be found



	// POENI:

	private float[] timeZaIspisImenaPredmeta = new float[12]; //Time needed for name display (no fade in/out) of hidden object

	private int[] brojPoenaPredmeta = new int[60]; //Number of points for finding particular hidden object

	private float[] POEN_KOORDINATA_X = new float[60]; //X coordinate of point display
	private float[] POEN_KOORDINATA_Y = new float[60]; //Y coordinate of point display

	private float[] POEN_UVECAN_KOORDINATA_X = new float[60]; //X coordinate of point when zoom is on
	private float[] POEN_UVECAN_KOORDINATA_Y = new float[60]; //Y coordinate of point when zoom is on

	private float[] aktuelnaPozicijaXPoen = new float[60]; //X coordinate of point display
	private float[] aktuelnaPozicijaYPoen = new float[60]; //Y coordinate of point display

	private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[3000]; //X coordinate of point star
	private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000]; //Y coordinate of point star

	private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000]; //X coordinate of point star when zoom is on
	private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000]; //Y coordinate of point stat when zoom is on

	private float[] aktuelnaPozicijaXZvezdicaPoen = new float[3000]; //X coordinate of point star
	private float[] aktuelnaPozicijaYZvezdicaPoen = new float[3000]; //Y coordinate of point star

	private float[] ZVEZDICA_POEN_ALPHA = new float[3000]; //Alpha attribute of point star
	private float[] scaleZvezdicaPoen = new float[3000]; //Size of the point star

	private float[] timeOfAnimationPoeni = new float[60];	//Time elapsed from beginning of animation of any point
	private float[] vremeAnimiranjaPoena = new float[60];	//Time needed until end of animation of any point

	private float[] timeOfAnimationZvezdicaPoen = new float[3000];	//Time elapsed from beginning of animation of any point star
	private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];	//Time needed until emission of next point star
	private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];	//Time elapsed from emission of previous point star

	private int[] indexRednogBrojaZvezdice = new int[60];	//Index of point star

	private bool[] animacijaUTokuPoeni = new bool[60];	//True if animation of point is in progress, false otherwise

	private bool[] animacijaUTokuZvezdicaPoen = new bool[3000];	//True if animation of point star is in progress, false otherwise



	// HINT:

	private bool[] animacija1HintUToku = new bool[8];	//True if first part of animation of hint star is in progress, false otherwise
	private bool[] animacija2HintUToku = new bool[8];	//True if second part of animation of hint star is in progress, false otherwise
	private bool[] animacija3HintUToku = new bool[8];	//True if third part of animation of hint star is in progress, false otherwise

	public float UKUPNO_VREME_PUNJENJA_HINT = 90f;	//Time needed for charging of hint - 90 seconds

	private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];		//X coordinate of hint star
	private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];		//Y coordinate of hint star
	private float[] alphaZvezdiceZaHint = new float[8];		//Alpha atribute of hint star
	private float[] sizeZvezdiceZaHint = new float[8];		//Size of hint star

	private float[] timeOfAnimationHint1 = new float[8];	//Time elapsed from beginning of first part of animation of hint star
	private float[] timeOfAnimationHint2 = new float[8];	//Time elapsed from beginning of second part of animation of hint star
	private float[] timeOfAnimationHint3 = new float[8];	//Time elapsed from beginning of third part of animation of hint star
	
	// STARS:

	private float BRZINA_OKRETANJA_ZVEZDICE = 500f;	//Speed of rotating of star in one animation



	// ANIMATIONS:

	private bool[] animacija1UToku = new bool[60];	//True if first part of animation of any star is in progress, false otherwise
	private bool[] animacija2UToku = new bool[60];	//True if second part of animation of any star is in progress, false otherwise

	private float[] timeOfAnimation1 = new float[60];	//Time elapsed from beginning of first part of animation of any star
	private float[] timeOfAnimation2 = new float[60];	//Time elapsed from beginning of second part of animation of any star

	private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f; //Time needed for the first part of animation
	private float UKUPNO_VREME_ANIMIRANJA_2 = 1f; 	//Time needed for the second part of animation

	private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;	//Ratio of the increase of the size of the star at the end of the first part of animation
	


	// ZOOM:

	public float vrednostZumiranja = 1f;	//Ratio for the zoom



	// LEVEL COMPLETED PROMENLJIVE:


	private float sizeZvezdice1 = 1f;	//Size of star G1 in category completed levels
	private float sizeZvezdice2 = 1f;	//Size of star G2 in category completed levels
	private float sizeZvezdice3 = 1f;	//Size of star G3 in category completed levels

	private float alphaZvezdice1 = 1f;	//Alpha attribute of star G1 in category completed levels
	private float alphaZvezdice2 = 1f;	//Alpha attribute of star G2 in category completed levels
	private float alphaZvezdice3 = 1f;	//Alpha attribute of star G3 in category completed levels




	// ZVEZDICE IZ SCORE:


	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];	//Final X coordinate of star from score in category completed levels
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];	//Final Y coordinate of star from score in category completed levels

	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];	//Current X coordinate of star from score in category completed levels
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];	//Current Y coordinate of star from score in category completed levels

	private float[] alphaZvezdiceIzScore = new float[30];	//Alpha attribute of star from score in category completed levels

	private float[] timeOfAnimationZvezdicaIzScore = new float[30];	//Time elapsed from beginning of animation of star from score in category completed levels

	private bool[] animacijaUTokuScoreLevelCompleted = new bool[30];	//True if animation of star from score in category completed levels is in progress, false otherwise



	// ZVEZDICE IZ TIME:


	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];	//Final X coordinate of star from time in category completed levels
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];	//Final Y coordinate of star from time in category completed levels

	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];	//Current X coordinate of star from time in category completed levels
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];	//Current Y coordinate of star from time in category completed levels

	private float[] alphaZvezdiceIzTime = new float[70];	//Alpha attribute of star from time in category completed levels

	private float[] timeOfAnimationZvezdicaIzTime = new float[70];	//Time elapsed from beginning of animation of star from time in category completed levels

	private bool[] animacijaUTokuTimeLevelCompleted = new bool[70];	//True if animation of star from time in category completed levels is in progress, false otherwise



	// POENI koje prebacujemo u frame nakon prelaska levela:


	private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];	//Number of points in certaint frame


	private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];	//True if we are waiting to start ispis of points for certaint frame, false otherwise

	private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];	//Time elapsed since we started to wait for ispis of points cor certaint frame


	//OBJECT VARIABLES:

	GameObject[] predmeti = new GameObject[60]; //Array of game object that represent hidden objects

	GameObject[] zvezdicaZaHint = new GameObject[60];	//Array of game objects that represent single hint star

	GameObject[] krugZaVaranje = new GameObject[60];	//Array of game objects that represent area of hidden object (circle style)

	GameObject[] prikazPoena = new GameObject[60];	//Array of game objects that represent ispis of single point

	GameObject[] prikazZvezdicaPoen = new GameObject[3000];	//Array of game objects that represent single point star

	GameObject[] zvezdicaScore = new GameObject[30];	//Game object that represents single star from score 

	GameObject[] zvezdicaTime = new GameObject[70];		//Game object that represents single star from time



	/// <summary>
	/// Sets the level number and its Timed-mode limit together. Only 13, 53 and 89 change the
	/// limit; any other number keeps whatever limit was stored before, which starts at 900.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela)	//Setting of number of current level and number of seconds to play in Timed mode for current level
	{



		brojLevela = brLevela; //Setting of number of current level



		if(brojLevela == 13)	//We are playing Level 7
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;	//Number of seconds to play in Timed mode for Level 7 is 900
		}



		if(brojLevela == 53)	//We are playing Level 7*
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 720;	//Number of seconds to play in Timed mode for Level 7* is 720
		}



		if(brojLevela == 89)	//We are playing Level 7**
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 720;	//Number of seconds to play in Timed mode for Level 7** is 720
		}



	}



	/// <summary>
	/// The order matters here. The hint, animation, point and butterfly values must be reset before
	/// GamePlayUcitaj, because it reads sizeZvezdiceZaHint and scaleLeptir when it creates and
	/// scales the hint stars and the butterflies.
	/// </summary>
	public void InitLevel()	//Initializations of all the variables used in the level and initial set up of the level
	{



		InicijalizujPromenljiveZaHint();	//Initializations of all the variables used for the hint



		InicijalizujPromenljiveZaAnimaciju();	//Initialization of all the variables used for stars animations



		InicijalizujPromenljiveZaPoene();	//Initialization of all the variables used for points animations



		InicijalizujPromenljiveZaZanimacijuLeptir();	//Initializations of all the variables used for butterfly animations



		GamePlayUcitaj();	//Initial set up of the level



	}



	public void InicijalizujPromenljiveZaHint()	//Initializations of all the variables used for the hint
	{

		// -100 is outside every object index, so no object counts as the hint target until a hint
		// is used.
		redniBrojPredmetaNaKojiPokazujeHint = -100;	//Hint star does not show for any object at the beginning of the level


		// Starting at the full charge time means the hint can be used right away, without waiting
		// the 90 seconds.
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;	//Hint is fully charged at the beginning of the level



		for(int i = 0; i < 8; i++)	//Iteration through the hint stars array
		{

			animacija1HintUToku[i] = false;	//Animation of hint star is not in progress
			animacija2HintUToku[i] = false;	//Animation of hint star is not in progress
			animacija3HintUToku[i] = false;	//Animation of hint star is not in progress

		}


		// The eight hint stars all start at the hint bar position (-927, -512). Each later star
		// starts more transparent: star i gets alpha 1 - i * 0.08, so star 0 is 1.0 and star 7 is
		// 0.44.
		for(int i = 0; i < 8; i++)	//Iteration through the hint stars array
		{
			float smanjenjeAlfe = i * 0.08f;	//Alpha reduction of the star

			trenutnaPozicijaXZvezdiceZaHint[i] = -927f;	//Setting of the initial x coordinate of star
			trenutnaPozicijaYZvezdiceZaHint[i] = -512f;	//Setting of the initial y coordinate of star
			alphaZvezdiceZaHint[i] = 1f - smanjenjeAlfe;	//Setting of the initial alpha value of star
		}

		// The first four sizes are taken from shared fields, so changing those fields also changes
		// the hint star sizes. Only stars 2 and 4 to 7 have fixed sizes here.
		sizeZvezdiceZaHint[0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;	//Setting of the initial size value of main star of the hint
		sizeZvezdiceZaHint[1] = SCALE_NORMAL_LEPTIR;		//Setting of the initial size value of hint star 1
		sizeZvezdiceZaHint[2] = 0.5f;	//Setting of the initial size value of hint star 2
		sizeZvezdiceZaHint[3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;	//Setting of the initial size value of hint star 3
		sizeZvezdiceZaHint[4] = 0.35f;	//Setting of the initial size value of hint star 4

		sizeZvezdiceZaHint[5] = 0.3f;	//Setting of the initial size value of hint star 5
		sizeZvezdiceZaHint[6] = 0.3f;	//Setting of the initial size value of hint star 6
		sizeZvezdiceZaHint[7] = 0.3f;	//Setting of the initial size value of hint star 7

		for(int i = 0; i < 8; i++)	//Iteration through the hint stars array
		{
			timeOfAnimationHint1[i] = 0f;		//Time elapsed from the beginning of first part of animation is 0 at the beginning of the level
			timeOfAnimationHint2[i] = 0f;		//Time elapsed from the beginning of second part of animation is 0 at the beginning of the level
			timeOfAnimationHint3[i] = 0f;		//Time elapsed from the beginning of third part of animation is 0 at the beginning of the level
		}

		timeOfAnimationHintTotal = 0f;		//Time elapsed from the time when we clicked on hint element at the beginning of the level is 0

		// The hint bar image is switched on here as well as in LevelAktiviraj, so it is visible
		// even before the level is activated.
		slikaZaHint.SetActive(true); //Hint bar and all its elements are visible at the beginning of the level

	}



	public void InicijalizujPromenljiveZaAnimaciju()	//Initialization of all the variables used for stars animations
	{

		// Only the first UKUPAN_BROJ_PREDMETA slots are reset. Slots above that count keep their
		// old values, and the arrays hold 60, so the count must not exceed 60.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)	//Iteration through the hidden objects array
		{
			animacija1UToku[i] = false;		//Animation of the first part is not in progress at the beginning of the game for any star
			animacija2UToku[i] = false;		//Animation of the second part is not in progress at the beginning of the game for any star
		}


		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)	//Iteration through the hidden objects array
		{
			timeOfAnimation1[i] = 0f;	//Time elapsed from the beginning of the star animation is 0 at the beginning for any star
			timeOfAnimation2[i] = 0f;	//Time elapsed from the beginning of the star animation is 0 at the beginning for any star
		}


	}



	public void InicijalizujPromenljiveZaPoene()	//Initialization of all the variables used for points animations
	{

		animiranjeScore = false;	//At the beginning of game, we are not waiting to display stars from score in category completed levels, so that value is false
		animiranjePoena = false;	//At the beginning of game, we are not waiting to display stars for points in category completed levels, so that value is false
		animiranjeZvezdicaPoen = false;	//At the beginning of game, we are not waiting to display stars from time in category completed levels, so that value is false



		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)	//Iteration through the hidden objects array
		{
			animacijaUTokuPoeni[i] = false; //At the beginning of game, animation of the points for any certaint hidden object is not in progress
		}


		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)	//Iteration through the hidden objects array
		{
			timeOfAnimationPoeni[i] = 0f;		//At the beginning of game, time elapsed from the beginning of animation of points for any certait hidden object is zero
			timeOfAnimationScore = 0f;			//At the beginning of game, time elapsed from the beginning of animation of stars from score in category completed levels is zero
		}


		// All 3000 point stars are reset, not just the ones in use, because star slots are not
		// tied to a single object index.
		for(int i = 0; i < 3000; i++)	//Iteration through the point stars array
		{
			timeOfAnimationZvezdicaPoen[i] = 0f;	//At the beginning of game, time elapsed from the beginning of animation of any single point star is zero
		}


		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)	//Iteration through the hidden objects array
		{
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;		//At the beginning of game, time need until emission of next star is zero
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;		//At the beginning of game, time elapsed from emission of previous star is zero
		}


	}


	/// <summary>
	/// Resets the idle butterfly animation so a new level never starts in the middle of a flight.
	/// </summary>
	public void InicijalizujPromenljiveZaZanimacijuLeptir()		//Initialization of all the variables used for butterfly animations
	{
		zanimacijaUTokuLeptir = false;		//Animation of butterflies is not in progress at the beginning of game
		protekloVremeOdPrethodneZanimacijeLeptir = 0f;		//Elapsed time from the previous butterfly animation is zero at the beginning of game
		protekloVremeNakonPromeneSmeraLeptira = 0f;		//Elapsed time from the direction change of the butterflies is zero at the beginning of game
		// Range(0, 100) with integer arguments returns 0 to 99, so the first butterfly appears
		// after 20.00 to 21.98 seconds.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + 0.02f * UnityEngine.Random.Range(0, 100);		//Random time until the next animation of butterflies is needed
		zanimacijaUTokuLeptir = false;		//Animation of butterflies is not in progress at the beginning of game

		redniBrojZanimacijeLeptir = -100;		//Animation is not posted for any of the butterflies at the beginning of game

		// The x value 1300 puts the butterfly's starting point to the right of the other elements
		// placed in this level, which reach at most x = 928.
		pocetnaPozicijaXZanimacijeLeptir = 1300f;		//Initial x coordinate of butterfly in dynamic state
		pocetnaPozicijaYZanimacijeLeptir = 0f;		//Initial y coordinate of butterfly in dynamic state

		
		timeOfAnimationZanimacijeLeptir = 0f;	//At the beginning of game time elapsed from butterfly animations is zero
		scaleLeptir = SCALE_NORMAL_LEPTIR;		//Initial size of the butterfly
	}


	/// <summary>
	/// Creates every scene object for the level once. LevelAktiviraj and LevelDeaktiviraj then only
	/// toggle them, so this must run before either of them.
	/// </summary>
	public void GamePlayUcitaj()	//Initial set up of the level
	{



		// This must come first, because the object and point instantiations below read the
		// coordinate arrays it fills.
		PreuzmiPocetnePozicijePredmeta(); //Taking of the initial coordinates of hidden object depending on the current level



		// This must run before the task-list loop below, which applies scaleIspisaPredmeta to each
		// name text.
		PostaviSkaliranjeIspisaPredmeta(); //Setting of the scaling of the names of hidden objects in upper left corner of the level depending on their length



		// IZVESNI GAME OBJECTS SE INICIJALIZUJU I POSTAVLJAJU U INITIAL POZICIJU:



		pozadina = (GameObject)Instantiate (mustraPozadina, new Vector3 (0f, 0f, 0f), Quaternion.identity);	//Instantiation of level background



		podlogaZaHint = (GameObject)Instantiate (mustraPodlogaZaHint, new Vector3 (-927f, -512f, 0 ), Quaternion.identity); //Instantiation of hint bar
		hintHint = (GameObject)Instantiate (mustraHint[0], new Vector3 (-927f, -512f, 0 ), Quaternion.identity); //Instantiation of hint symbol during the charging of hint bar



		podlogaZaImenaPredmeta = (GameObject)Instantiate (mustraPodlogaZaImenaPredmeta, new Vector3 (0f, -480f, 0 ), Quaternion.identity);	//Instantiation of bar that contains names of hidden object in task list
		zoomIn = (GameObject)Instantiate (mustraZoomIn[0], new Vector3 (928f, -480f, 0f), Quaternion.identity);	//Instantiation of zoom element
		backToMainMenu = (GameObject)Instantiate (mustraBackToMainMenu[0], new Vector3 (928f, -544f, 0f), Quaternion.identity);	//Instantiation of element to go back to main menu in game



		// The y value 496 + 48 = 544 places the score and time elements at the top of the scene.
		// The stars that fly out of them at level end are created at the same points.
		score = (GameObject)Instantiate (mustraScore, new Vector3 (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 496f + 48f, 0f), Quaternion.identity);	//Instantiation of score element
		textScore.transform.localPosition = new Vector3 (-887f, 491f, 0f);	//Initial position of the text of score element
		time = (GameObject)Instantiate (mustraTime, new Vector3 (697f, 496f + 48f, 0f), Quaternion.identity);	//Instantiation of time element
		textTime.transform.localPosition = new Vector3 (587f, 491f, 0f);	//Initial position of the text of time element



		//Instantiation of all hidden objects in the level
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Each object is built from its own template at the same index, so mustraPredmeti
			// needs at least UKUPAN_BROJ_PREDMETA entries.
			predmeti[i] = (GameObject)Instantiate (mustraPredmeti[i], new Vector3 (PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
		}



		//Instantiation of all verification elements of hidden objects in the level
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Each cheat circle is centred on its hidden object and is shown only by
			// LevelAktiviraj in cheat mode.
			krugZaVaranje[i] = (GameObject)Instantiate (mustraKrugZaVaranje, new Vector3 (PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
		}



		//Instantiation of texts of hidden objects names in task list
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			ispisPredmeta[i].text = imenaSvihPredmeta[i];
			ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
			// Only the x axis is scaled, so long names are squeezed horizontally while keeping
			// their height.
			ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
		}

		

		textScore.text = "";	//Text of points displayed is empty at the beginning
		textTime.text = "Time:";	//Text for Time element at the beginning



		slikaZaHint.transform.localPosition = new Vector3 (-927f, -512f, 0f);



		//Instantiation of stars for hint at the beginning of game
		for(int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i] = (GameObject)Instantiate (mustraZvezdicaZaHint, new Vector3 (-927f, -512f, 0f), Quaternion.identity);
			// The z scale is 0, which is harmless for a flat sprite. The base size is multiplied
			// by the current zoom ratio.
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
		}



		//Instantiation of points displays
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// The point value picks the display template. 100 uses template 0, 250 uses template
			// 1, and 400 uses template 2. Any other value falls back to template 0.
			int indexPrikazaPoena = 0;

			if(brojPoenaPredmeta[i] == 100)
			{
				indexPrikazaPoena = 0;
			}
			if(brojPoenaPredmeta[i] == 250)
			{
				indexPrikazaPoena = 1;
			}
			if(brojPoenaPredmeta[i] == 400)
			{
				indexPrikazaPoena = 2;
			}

			prikazPoena[i] = (GameObject)Instantiate (mustraPrikazPoena[indexPrikazaPoena], new Vector3 (POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0f), Quaternion.identity);
		}



		//Instantiation of point stars for any point
		for(int i = 0; i < 3000; i++)
		{
			// The whole pool of 3000 point stars is created up front at z = 1 and reused, so no
			// stars are created while the level is being played.
			prikazZvezdicaPoen[i] = (GameObject)Instantiate (mustraZvezdicaPoen, new Vector3 (0f, 0f, 1f), Quaternion.identity);
		}



		//Instantiation of butterflies animations
		zanimacijaLeptir = (GameObject)Instantiate (mustraZanimacijaLeptir, new Vector3 (0f, 0f, 0.0f), Quaternion.identity);
		zanimacijaLeptirBlue = (GameObject)Instantiate (mustraZanimacijaLeptirBlue, new Vector3 (0f, 0f, 0.0f), Quaternion.identity);
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);


		//Instantiation of leave current level panel
		leaveCurrentLevelPozadina = (GameObject)Instantiate (mustraLeaveCurrentLevelPozadina, new Vector3 (0f, 0f, 0.0f), Quaternion.identity);
		leaveCurrentLevelYes = (GameObject)Instantiate (mustraLeaveCurrentLevelYes[0], new Vector3 (LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0.0f), Quaternion.identity);
		leaveCurrentLevelNo = (GameObject)Instantiate (mustraLeaveCurrentLevelNo[0], new Vector3 (LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0.0f), Quaternion.identity);


		//Instantiation of time is up panel
		timesUpPozadina = (GameObject)Instantiate (mustraTimesUpPozadina, new Vector3 (0f, 0f, 0.0f), Quaternion.identity);
		timesUpTryAgain = (GameObject)Instantiate (mustraTimesUpTryAgain[0], new Vector3 (0f, -190f, 0.0f), Quaternion.identity);


		//Instantiation of level finished panel
		levelFinishedPozadina = (GameObject)Instantiate (mustraLevelFinishedPozadina, new Vector3 (0f, 0f, 0.0f), Quaternion.identity);
		levelFinishedContinue = (GameObject)Instantiate (mustraLevelFinishedContinue[0], new Vector3 (0f, -190f, 0.0f), Quaternion.identity);


		//Instantiation of watch out panel
		watchOutPozadina = (GameObject)Instantiate (mustraWatchOutPozadina, new Vector3 (687f, 50f, 0.0f), Quaternion.identity);
		watchOutOK = (GameObject)Instantiate (mustraWatchOutOK[0], new Vector3 (687f, WATCH_OUT_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);
		watchOutStrelica = (GameObject)Instantiate (mustraWatchOutStrelica, new Vector3 (697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0f), Quaternion.identity);
		// Turning the arrow by 180 degrees makes it point the opposite way from the template
		// sprite.
		watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, 180f);


		//Instantiation of relaxed mode panel
		relaxedModePozadina = (GameObject)Instantiate (mustraRelaxedModePozadina, new Vector3 (597f, 50f, 0.0f), Quaternion.identity);
		relaxedModeOK = (GameObject)Instantiate (mustraRelaxedModeOK[0], new Vector3 (597f, RELAXED_MODE_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);
		

		// Any value other than 0 counts as turned on.
		if(currentPlayerTimedRelaxedMode == 0)	//Check if mode is turned on; 0 - turned off, 1 - turned on
		{
			levelTimedRelaxedModeToggle.isOn = false; //Setting the level relaxed mode toggle off
		} else {
			levelTimedRelaxedModeToggle.isOn = true; //Setting the level relaxed mode toggle on
		}


		//Instantiation of level completed panel stars
		zvezdica1Velika = (GameObject)Instantiate (mustraZvezdicaVelika, new Vector3 (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0.0f), Quaternion.identity);
		// The middle star and its ghost start at the origin. The two side stars are placed by
		// constants.
		zvezdica2Velika = (GameObject)Instantiate (mustraZvezdicaVelika, new Vector3 (0f, 0f, 0.0f), Quaternion.identity);
		zvezdica3Velika = (GameObject)Instantiate (mustraZvezdicaVelika, new Vector3 (ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0.0f), Quaternion.identity);

		zvezdica1VelikaGhost = (GameObject)Instantiate (mustraZvezdicaVelikaGhost, new Vector3 (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0.0f), Quaternion.identity);
		zvezdica2VelikaGhost = (GameObject)Instantiate (mustraZvezdicaVelikaGhost, new Vector3 (0f, 0f, 0.0f), Quaternion.identity);
		zvezdica3VelikaGhost = (GameObject)Instantiate (mustraZvezdicaVelikaGhost, new Vector3 (ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0.0f), Quaternion.identity);

		// The side stars lean outward by 20 degrees in opposite directions. Each ghost gets the
		// same angle as its star so the two line up.
		zvezdica1Velika.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
		zvezdica3Velika.transform.localEulerAngles = new Vector3(0f, 0f, -20f);

		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0f, 0f, -20f);



		//Instantiation of level completed panel stars falling from score element
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			// Creates MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED stars, and the zvezdicaScore
			// array holds 30, so the constant must stay at or below 30. The same rule applies to
			// the time stars and the 70-entry array.
			zvezdicaScore[i] = (GameObject)Instantiate (mustraZvezdicaScore, new Vector3 (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 496f + 48f, 0f), Quaternion.identity);
		}



		//Instantiation of level completed panel stars falling from time element
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			zvezdicaTime[i] = (GameObject)Instantiate (mustraZvezdicaTime, new Vector3 (697f, 496f + 48f, 0f), Quaternion.identity);
		}



		textLevelCompleted.transform.localPosition = new Vector3 (TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0.0f);



		klikUPrazno = (GameObject)Instantiate (mustraKlikUPrazno, new Vector3 (klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f), Quaternion.identity);



	}

	/// <summary>
	/// The width estimate is the character count times PROSECNA_SIRINA_SLOVA. An empty name gives 0
	/// and keeps the standard scale. A null name throws in the foreach loop.
	/// </summary>
	public void PostaviSkaliranjeIspisaPredmeta()	//Setting of the scaling of the names of hidden objects in upper left corner of the level depending on their length
	{


		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)	//Iteration through all hidden objects
		{
			float suma = 0; //Initial length of the name

			string rec = imenaSvihPredmeta[i]; //Name of the current hidden object

			foreach(char znak in rec)	//Iteration through all name characters
			{
				suma += PROSECNA_SIRINA_SLOVA;	//Length of the current letter
			}


			// A name counts as too long above 411.1111 estimated units. Its scale becomes 333 /
			// width, so a width of 500 gives a scale of about 0.666.
			if(suma > 411.1111f) //Length of the name of the hidden object is longer than allowed
			{
				sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA; //We have to set the allowed width
				scaleIspisaPredmeta[i] = 333f / suma; //We have to set the scale depending on the length of the name of the hidden object
			} 
			else		//Length of the name of the hidden object is not longer than allowed
			{
				sirinaIspisaPredmetaUPixelima[i] = suma; //We have to set the length of the name of the hidden object
				scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA; //Scale factor is no changed for names of the hidden objects that are shorter than allowed
			}


		}
	}


	/// <summary>
	/// This only resets the zoom timer and raises the flag. It does not move any objects.
	/// </summary>
	public void PostaviPocetnuPozicjiuElemenataZumiranja()	//Setting of the initial zoom (no zoom at all)
	{
		timeOfAnimationZoomIn = 0f;

		zumiranjeUkljuceno = true; //For this we need a flag that zoom is turned on

	}	


	/// <summary>
	/// Saves the current positions as the zoomed positions before the flag is cleared, so a later
	/// zoom can return to exactly where things were.
	/// </summary>
	public void PostaviKrajnjuPozicjiuElemenataZumiranja()	//Setting of the final zoom
	{

		timeOfAnimationZoomIn = 0f;


		//We need to set the final coordinates of all the game objects in current level
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) //Iteration through all hidden objects
		{
			PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];

			POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
			POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
		}



		//We need to set the final coordinates of all the game objects in current level
		for(int i = 0; i < 3000; i++) //Iteration through all point stars
		{
			ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
			ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
		}



		// The background centre is saved before it is reset to 0. Swapping these two lines would
		// save 0 instead.
		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
		pozadinaCentarXOsa = 0f;

		pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
		pozadinaCentarYOsa = 0f;


		zumiranjeUkljuceno = false; //For this we need a flag that zoom is turned off


	}	



	/// <summary>
	/// Only toggles objects created in GamePlayUcitaj, so it must not run before that method.
	/// </summary>
	public void LevelAktiviraj(bool cheatOn)	//Activation of the current level
	{



		// Text positions are reset on every activation, in case they were moved while the level
		// was inactive.
		textScore.transform.localPosition = new Vector3 (-887f, 491f, 0f);	//Initial position of the text of score element is same in all the levels
		textTime.transform.localPosition = new Vector3 (587f, 491f, 0f);	//Initial position of the text of time element is same in all the levels




		bool cheat = cheatOn;	//Cheat flag which is used to indicate if the cheat mode is on



		pozadina.SetActive(true); //All the UI elements in current level mustrae are set active



		podlogaZaHint.SetActive(true);	//All the UI elements in current level mustrae are set active
		slikaZaHint.SetActive(true);	//All the UI elements in current level mustrae are set active
		podlogaZaImenaPredmeta.SetActive(true);	//All the UI elements in current level mustrae are set active
		zoomIn.SetActive(true);	//All the UI elements in current level mustrae are set active
		backToMainMenu.SetActive(true); //All the UI elements in current level mustrae are set active
		score.SetActive(true);	//All the UI elements in current level mustrae are set active
		time.SetActive(true);	//All the UI elements in current level mustrae are set active


		//We need to control which hidden objects are going to display and which of them are going to be visible
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Found objects stay hidden when the level is activated again, so progress survives
			// reactivation.
			if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)	//Hidden object is found by current player
			{
				predmeti[i].SetActive(false);	//Found hidden object is hidden
			} else {	//Hidden object is not found by current player

				predmeti[i].SetActive(true);	//All the UI elements in current level mustrae are set active
			}

			// A cheat circle appears only when cheat mode is on, the object is on the task list
			// and it is not yet found. Every other case hides it.
			if(cheat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)	//Cheat mode is turned on, hidden object is in task list but not found and mark element needs to be showed
			{
				krugZaVaranje[i].SetActive(true);	//All the UI elements in current level mustrae are set active
			} else {	//Mark element is not needed

				krugZaVaranje[i].SetActive(false);	//Mark element is hidden
			}
		}


		// The hint symbol is shown only once the charge has reached the full time. A charge still
		// below it keeps the symbol hidden.
		if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)	//Check if we need instantiate hint symbol - if it is fully charged
		{
			hintHint.SetActive(true);	//All the UI elements in current level mustrae are set active
		} else {
			hintHint.SetActive(false);	//Hint symbol is hidden while hint is charging
		}



		slikaZaIspisPredmeta.SetActive(true);	//All the UI elements in current level mustrae are set active
		slikaZaOstaleTextoveULevelu.SetActive(true);	//All the UI elements in current level mustrae are set active



		//Images for the hint are alway turned off because hint has to appear only after we chose it
		for(int i = 0; i < 8; i++)	//Iteration through all hint stars
		{
			zvezdicaZaHint[i].SetActive(false); //All the UI elements in current level mustrae are turned off
		}


		// Clears the watch-out flag on every activation.
		watchOutJeAktiviran = false;	//It is not any more active


	}	

    /// <summary>
    /// When a previous game continues, the stored hint charge is kept. Otherwise the hint starts
    /// fully charged.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        if (!nastavljaSePrethodnaIgra)
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
    }

	public void LevelDeaktiviraj()	//Deactivation of the current level
	{


		//All game objects are deactivated
		pozadina.SetActive(false);
		podlogaZaHint.SetActive(false);
		hintHint.SetActive(false);
		podlogaZaImenaPredmeta.SetActive(false);
		zoomIn.SetActive(false);
		backToMainMenu.SetActive(false);
		score.SetActive(false);
		time.SetActive(false);


		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)	//Iteration through the hidden objects array
		{
			predmeti[i].SetActive(false);	//All the UI elements in current level mustrae are turned off
			// Sorting order is put back to 1 so any layering raised during play does not carry
			// into the next activation. Every hidden object, hint star and point display must have
			// a Renderer.
			predmeti[i].GetComponent<Renderer>().sortingOrder = 1;	//Frames for the level in the unity scene are set to default
		}

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)	//Iteration through the hidden objects array
		{
			krugZaVaranje[i].SetActive(false);	//All the UI elements in current level mustrae are turned off
		}

		slikaZaIspisPredmeta.SetActive(false);	//All the UI elements in current level mustrae are turned off
		slikaZaOstaleTextoveULevelu.SetActive(false);	//All the UI elements in current level mustrae are turned off


		slikaZaHint.SetActive(false);	//All the UI elements in current level mustrae are turned off
		for(int i = 0; i < 8; i++)	//Iteration through the hint stars array
		{
			zvezdicaZaHint[i].SetActive(false);	//All the UI elements in current level mustrae are turned off
			zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;	//Frames for the level in the unity scene are set to default
		}


		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)	//Iteration through the hidden objects array
		{
			prikazPoena[i].SetActive(false);	//All the UI elements in current level mustrae are turned off
			prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;	//Frames for the level in the unity scene are set to default
		}


		// All 3000 pooled point stars are hidden, not just the active ones.
		for(int i = 0; i < 3000; i++)	//Iteration through the point stars array
		{
			prikazZvezdicaPoen[i].SetActive(false);		//All the UI elements in current level mustrae are turned off
		}


		zanimacijaLeptir.SetActive(false);	//Butterfly animation is turned off
		zanimacijaLeptirBlue.SetActive(false);	//Butterfly animation is turned off

		leaveCurrentLevelPozadina.SetActive(false);	//Leave current level panel is turned off
		leaveCurrentLevelYes.SetActive(false);	//Leave current level panel is turned off
		leaveCurrentLevelNo.SetActive(false);	//Leave current level panel is turned off
		timesUpPozadina.SetActive(false);	//Times up panel is turned off
		timesUpTryAgain.SetActive(false);	//Times up panel is turned off
		levelFinishedPozadina.SetActive(false);	//Level finished panel is turned off
		levelFinishedContinue.SetActive(false);	//Level finished panel is turned off
		watchOutPozadina.SetActive(false);	//Watch out panel is turned off
		watchOutOK.SetActive(false);	//Watch out panel is turned off
		watchOutStrelica.SetActive(false);	//Watch out panel is turned off
		relaxedModePozadina.SetActive(false);	//Relaxed mode panel is turned off
		relaxedModeOK.SetActive(false);	//Relaxed mode panel is turned off
		slikaZaLevelTimedRelaxedMode.SetActive(false);	//Relaxed mode panel is turned off


		zvezdica1Velika.SetActive(false);	//Level finished panel is turned off
		zvezdica2Velika.SetActive(false);	//Level finished panel is turned off
		zvezdica3Velika.SetActive(false);	//Level finished panel is turned off
		zvezdica1VelikaGhost.SetActive(false);	//Level finished panel is turned off
		zvezdica2VelikaGhost.SetActive(false);	//Level finished panel is turned off
		zvezdica3VelikaGhost.SetActive(false);	//Level finished panel is turned off

		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)	//Iteration through the stars from score in level finished panel
		{
			zvezdicaScore[i].SetActive(false);	//Stars are turned off
		}

		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)	//Iteration through the stars from time in level finished panel
		{
			zvezdicaTime[i].SetActive(false);	//Stars are turned off
		}

		slikaZaTextLevelCompleted.SetActive(false);	//Level finished panel is turned off
		slikaZaMenijeULevelu.SetActive(false);	//Level finished panel is turned off
		klikUPrazno.SetActive(false);	//Level finished panel is turned off

	}	

	/// <summary>
	/// Restarts the fade-in and the name display timers, so the task list animates from the
	/// beginning each time the level is shown.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero()	//We need to reset the time variable for each text in hidden objects task list every time we activate the level
	{


		timeOfAnimationFadeIn = 0f;


		// Only the task-list slots are cleared. The array holds 12 entries, so the count must stay
		// at 12 or below.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) //Iteration through hidden objects from hidden objects task list
		{
			timeZaIspisImenaPredmeta[i] = 0f;	
		}


	}

}
