using UnityEngine;
using UnityEngine.UI;

public partial class Level16 : MonoBehaviour {

	// DEKLARACIJA PROMENLJIVIH U LEVELU
	
	// FakeText na slici:
	
	public Text[] ispisPredmeta = new Text[12];
	public Text[] textUMeniju = new Text[10];
	
	// FakeText na slici: - KRAJ
	
	// Brojevi levela i timovi levela - start:
	
	public int brojLevela = 31;
	private int activePlayerIndex = -1;
	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900; // Koliko je predvidjeno da se uradi level (u sekundama).
	
	// Brojevi levela i timovi levela - end /

	// Koordinate pozicije predmeta
	
	private float[] PREDMET_KOORDINATA_X = new float[60];
	private float[] PREDMET_KOORDINATA_Y = new float[60];
	
	// Koordinate koje se  koriste kada je predmet posle animacije zvezdice uvecan (animacija 2); koordinate predmeta se cuvaju u 2 niza da bi se prosledile funkciji OnClick.
	
	private float[] PREDMET_UVECAN_KOORDINATA_X = new float[60];
	private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[60];
	
	// Aktuelne koordinate pozicije NIJE ANIMIRAN POEN - U LEVEL SUSTINI SU OSTALE SAMO PROMENLJIVE KOJE SU IPAK BITNE ZA ZUMIRANJE (KRENUTE IZ UPDATE-A LEVEL SUSTINE); BESPOTREBNO JE DA SE KORISTE U LEVEL SUSTINI.

	// INCIJALIZOVANE SU NA KONSTANTNE VREDNOSTI, ALI ONE SE MENJAJU TOKOM IGRANJA.
	
	private float[] aktuelnaPozicijaXPredmeta = new float[60];
	private float[] aktuelnaPozicijaYPredmeta = new float[60];
	
	// Koordinate pozicije ISPISA IMENA PREDMETA
	
	private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
	private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];	
	
	// Promenljive predmeta - start:
	
	private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60];
	private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60];
	
	// Promenljive predmeta - end /
	
	// Imena svih predmeta
	
	private string[] imenaSvihPredmeta = new string[60];
	
	// Sirina ispisa predmeta u pixelima
	
	private float[] sirinaIspisaPredmetaUPixelima = new float[60];
	
	// Skaliranje za ispisivanje imena predmeta
	
	private float[] scaleIspisaPredmeta = new float[60];

	// Niz indexa predmeta koji predstavlja red koji ce imena predmeta imati u nizu booleanu za trazene predmete.
	
	private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[60];
	
	// Time za animacije (pocetak ispisa imena predmeta)
	
	private float[] timeZaIspisImenaPredmeta = new float[12];
	
	// Niz za cuvanje poena odredjenog predmeta
	
	private int[] brojPoenaPredmeta = new int[60];

	// POENI KOJI SE ISPISUJU KADA SE PRITISNE NA PREDMET: START

	// Koordinate poena koji se prikazuje kada se pritisne na predmet - koordinate poena.
	
	private float[] POEN_KOORDINATA_X = new float[60];
	private float[] POEN_KOORDINATA_Y = new float[60];
	
	// Koordinate koje se  koriste kada je poen posle animacije zvezdice uvecan (animacija 2); koordinate predmeta se cuvaju u 2 niza da bi se prosledile funkciji OnClick.
	
	private float[] POEN_UVECAN_KOORDINATA_X = new float[60];
	private float[] POEN_UVECAN_KOORDINATA_Y = new float[60];
	
	// Aktuelne koordinate pozicije ANIMIRANOG POENA - U LEVEL SUSTINI SU OSTALE SAMO PROMENLJIVE KOJE SU IPAK BITNE ZA ZUMIRANJE (KRENUTE IZ UPDATE-A LEVEL SUSTINE); BESPOTREBNO JE DA SE KORISTE U LEVEL SUSTINI.

	// INCIJALIZOVANE SU NA KONSTANTNE VREDNOSTI, ALI ONE SE MENJAJU TOKOM IGRANJA.
	
	private float[] aktuelnaPozicijaXPoen = new float[60];
	private float[] aktuelnaPozicijaYPoen = new float[60];
	
	// Promenljive koje govore da li se izvodi animacija Prikaza poena za predmet - koristi se za poene.
	
	private float[] timeOfAnimationPoeni = new float[60];
	private float[] vremeAnimiranjaPoena = new float[60];
	
	// Promenljive koje govore da li je prikazuje prvi ili drugi deo animacije za poene
	
	private bool[] animacijaUTokuPoeni = new bool[60];

	// POENI KOJI SE ISPISUJU KADA SE PRITISNE NA PREDMET: - END /

	// ZVEZDICA SA PREDMETA ODLETA U PORUKU U LEVEL SCORE PANELU - START:
	
	private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[3000]; // UKUPNO PREDVIDJENO KAKO BI TREBALO.
	private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000];
	
	// Koordinate koje se  koriste kada je poen posle animacije zvezdice uvecan (animacija 2); koordinate predmeta se cuvaju u 2 niza da bi se prosledile funkciji OnClick.
	
	private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000];
	private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000];
	
	// Aktuelne koordinate pozicije ZVEZDICE (koja treba da odleti u level score) - U LEVEL SUSTINI SU OSTALE SAMO PROMENLJIVE KOJE SU IPAK BITNE ZA ZUMIRANJE (KRENUTE IZ UPDATE-A LEVEL SUSTINE); BESPOTREBNO JE DA SE KORISTE U LEVEL SUSTINI.

	// INCIJALIZOVANE SU NA KONSTANTNE VREDNOSTI, ALI ONE SE MENJAJU TOKOM IGRANJA.

	private float[] aktuelnaPozicijaXZvezdicaPoen = new float[3000];
	private float[] aktuelnaPozicijaYZvezdicaPoen = new float[3000];
	private float[] ZVEZDICA_POEN_ALPHA = new float[3000]; // alpha
	
	// Promenljive predmeta - Scale ( koristi se za zvezdice sa povratnim informacijama sa poenima koje gadjaju Level Score na FU).
	
	private float[] scaleZvezdicaPoen = new float[3000]; // scale
	
	// Promenljive koje oznacavaju najkraci period izmedju ispustanja zvezdica i time do sledece zvezdice - oznacavaju razmake izmedju animacije zvezdica iz poena.
	
	private float[] timeOfAnimationZvezdicaPoen = new float[3000];
	
	// Promenljive koje govore da li je ispustena odgovarajuca zvezdica u odnosu na sadasnje vreme.
	
	private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];
	private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];
	
	// Indexi rednog broja do odgovarajuce zvezdice do vremena koje je protvekao.
	
	private int[] indexRednogBrojaZvezdice = new int[60];

	// VRACANJE PORUKA ZA poene SA FS-A - START:
	
	// Promenljive koje govore koliko smo vec dobili razlicitih poruka od predmeta - pogodjaka, ukljucujuci i ove brojke koje vec imamo u bazi (a koje su dobijene u prethodnim while petljama).
	
	private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	
	// Pomocni nizovi za cuvanje poruka za poene.
	
	private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	private bool[] animacijaUTokuZvezdicaPoen = new bool[3000];

	// VRACANJE PORUKA ZA poene SA FS-A - END /

	// ZVEZDICA SA PREDMETA ODLETA U PORUKU U LEVEL SCORE PANELU - END /
	
	// ANIMACIJA HINTA (START)
	
	// Promenljive koje govore da li je dozvoljeno pritisnuti hint - u pitanju su animacije 1,2 i 3 za hint.
	
	private bool[] animacija1HintUToku = new bool[8];
	private bool[] animacija2HintUToku = new bool[8];
	private bool[] animacija3HintUToku = new bool[8];
	
	// Promenljiva koja oznacava trenutno vreme punjenja za hint
	
	public float UKUPNO_VREME_PUNJENJA_HINT = 90f; // koliko je predvidjeno da traje u sekundama BEZ POTEZANJA
	
	// Pozicija zvezde kod hinta
	
	private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
	
	// ALPHA I SIZE - bice principijelno oko 1.0f ili malo manje - i ostace konstantni osim ako igrac kaza nastavak.
	
	private float[] alphaZvezdiceZaHint = new float[8];
	private float[] sizeZvezdiceZaHint = new float[8];
	
	// Promenljiva za vreme animacije - za hint 1 (biciklovanje).
	
	private float[] timeOfAnimationHint1 = new float[8];
	
	// Promenljiva za vreme animacije - za hint 2 (gas).
	
	private float[] timeOfAnimationHint2 = new float[8];
	
	// Promenljiva za vreme animacije - za hint 3 (formira se strelica).
	
	private float[] timeOfAnimationHint3 = new float[8];
	private float BRZINA_OKRETANJA_ZVEZDICE = 500.0f;
	
	// ANIMACIJA 1 I ANIMACIJA 2 (START):
	
	// Promenljiva koje govore da li se izvodi animacija 1 ili animacija 2.
	
	private bool[] animacija1UToku = new bool[60];
	private bool[] animacija2UToku = new bool[60];
	
	// Promenljiva za vreme animacije - za animaciju 1 i animaciju 2.
	
	private float[] timeOfAnimation1 = new float[60];
	private float[] timeOfAnimation2 = new float[60];
	
	// Ukupno vreme koliko predvidjamo da jedna animacija (animacija 1 ili animacija 2) treba da traje u sekundama.
	
	private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	private float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
	
	// Koliko jedna animacija(opet) u proseku treba da uveca predmet(animacija 2) ili da ga uradi prividno manjim (animacija 1).
	
	private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;
	// ANIMACIJA 1 I ANIMACIJA 2 (END) /

	// ANIMACIJA 3
	
	// Promenljive zumiranja - promenljivi level nivo zumiranja
	// Normalno znaci da ostali elementi sa ekrana koji nisu pogodjset nisu vidljivi.
	
	public float vrednostZumiranja = 1.0f;
	
	private float sizeZvezdice1 = 1.0f;
	private float sizeZvezdice2 = 1.0f;
	private float sizeZvezdice3 = 1.0f;
	
	private float alphaZvezdice1 = 1.0f;
	private float alphaZvezdice2 = 1.0f;
	private float alphaZvezdice3 = 1.0f;

	// Promenljive poendanja artikla koji su pronadjeni - kojima se vracaju informacije o poenima sa FS-a.

	// Krajnja pozicija zvezdice koje se vracaju u Level Score panel - predmeti.

	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
	
	// Trenutna pozicija zvezdice koje se vracaju u Level Score panel - predmeti.
	
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
	
	// Niz koji sadrzi Alfu (prozirnost) zvezdice - score
	
	private float[] alphaZvezdiceIzScore = new float[30];
	
	// Niz koji sadrzi vremenski koordinatiju zvezdice - score
	
	private float[] timeOfAnimationZvezdicaIzScore = new float[30];
	
	// Promenljive koje govore da li se izvodi animacija Time u Level Completed
	
	private bool[] animacijaUTokuScoreLevelCompleted = new bool[30];
	
	// Promenljive poendanja preostalog vremena - kojima se vracaju informacije o poenima sa FS-a.
	
	// Krajnja pozicija zvezdice koje se vracaju u Level Score panel - preostalo vreme.
	
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
	
	// Trenutna pozicija zvezdice koje se vracaju u Level Score panel - preostalo vreme.
	
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
	
	// Niz koji sadrzi Alfu (prozirnost) zvezdice - time
	
	private float[] alphaZvezdiceIzTime = new float[70];
	
	// Niz koji sadrzi vremenski koordinatiju zvezdice - time_
	
	private float[] timeOfAnimationZvezdicaIzTime = new float[70];
	
	// Promenljive koje govore da li se izvodi animacija Time u Level Completed
	
	private bool[] animacijaUTokuTimeLevelCompleted = new bool[70];

	// ANIMACIJA 3 - END /

	// Predmeti
	
	// GameObject za predmet - sta igrac traga.
	
	private GameObject[] predmeti = new GameObject[60];
	
	// GameObject za hint zvezdicu.
	
	private GameObject[] zvezdicaZaHint = new GameObject[60];
	
	// GO za varanje - kruzic za traganje predemta.
	
	private GameObject[] krugZaVaranje = new GameObject[60];

	// Za ispisivanje poena - GO za ispisivanje poena.
	
	private GameObject[] prikazPoena = new GameObject[60];

	// GO za animaciju zvezdice pri ispisivanju poena.

	private GameObject[] prikazZvezdicaPoen = new GameObject[3000];

	// Zvezde u score i time
	
	private GameObject[] zvezdicaScore = new GameObject[30];
	private GameObject[] zvezdicaTime = new GameObject[70];

	/// <summary>
	/// Sets the level number and picks its timed-mode limit. Only levels 31, 71 and 107 get their
	/// own limit. Any other number keeps whatever UKUPNO_VREME_IGRANJA_TIMED_MODE already holds,
	/// which starts at 900 seconds.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela) 
	{
		brojLevela = brLevela;

		// The checks are separate ifs, not else-ifs, but each compares against a different number,
		// so at most one of them can match.
		if (brojLevela == 31) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 840; // 14 minuta.
		}
		if (brojLevela == 71) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 750; // 12.5 minuta.
		}
		if (brojLevela == 107) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 660; // 11 minuta.
		}
	}

	/// <summary>
	/// The order matters. The hint, animation, points and butterfly state has to be set first,
	/// because GamePlayUcitaj reads sizeZvezdiceZaHint and scaleLeptir when it sizes the objects it
	/// creates.
	/// </summary>
	public void InitLevel()
	{
		InicijalizujPromenljiveZaHint();
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		InicijalizujPromenljiveZaZanimacijuLeptir();
		
		GamePlayUcitaj();

	}

	public void InicijalizujPromenljiveZaHint()
	{

		// -100 is kept as the "no item" index, since it can never be a valid item slot.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;


		
		for (int a = 0; a < 8; a++) {
			animacija1HintUToku[a] = false;
			animacija2HintUToku[a] = false;
			animacija3HintUToku[a] = false;
		}
		
		for (int a = 0; a < 8; a++) {
			// Each of the 8 hint stars starts a little more transparent than the one before it.
			// For example, star 0 has alpha 1.0 and star 7 has 1.0 - 7 * 0.08 = 0.44, so together
			// they read as a fading trail.
			float delayAlpha = a * 0.08f;
			// All hint stars start stacked on the hint button position, which is the same point
			// podlogaZaHint and hintHint are placed at in GamePlayUcitaj.
			trenutnaPozicijaXZvezdiceZaHint[a] = -927.0f;
			trenutnaPozicijaYZvezdiceZaHint[a] = -512.0f;
			alphaZvezdiceZaHint[a] = 1.0f - delayAlpha;
		}

		sizeZvezdiceZaHint [0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA * 1.0f;
		sizeZvezdiceZaHint [1] = SCALE_NORMAL_LEPTIR * 1.0f;
		sizeZvezdiceZaHint [2] = 0.5f * 1.0f;
		sizeZvezdiceZaHint [3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO * 1.0f * 1.0f;
		sizeZvezdiceZaHint [4] = 0.35f * 1.0f;
		sizeZvezdiceZaHint [5] = 0.3f * 1.0f;
		sizeZvezdiceZaHint [6] = 0.3f * 1.0f;
		sizeZvezdiceZaHint [7] = 0.3f * 1.0f;
		
		// The three hint animation timers are cleared for all 8 stars, so a new level never
		// resumes a half-played hint animation.
		for (int a = 0; a < 8; a++) {
			timeOfAnimationHint1[a] = 0.0f;
			timeOfAnimationHint2[a] = 0.0f;
			timeOfAnimationHint3[a] = 0.0f;
		}

		timeOfAnimationHintTotal = 0f;
		
		slikaZaHint.SetActive(true);


	}

	/// <summary>
	/// Only the first UKUPAN_BROJ_PREDMETA slots are reset. That count must stay at or below 60,
	/// the size of the animation arrays.
	/// </summary>
	public void InicijalizujPromenljiveZaAnimaciju()
	{
		for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++) {
			animacija1UToku[a] = false;
			animacija2UToku[a] = false;
		}
		
		for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++) {
			timeOfAnimation1[a] = 0.0f;
			timeOfAnimation2[a] = 0.0f;
		}
	}

	public void InicijalizujPromenljiveZaPoene()
	{

		animiranjeScore = false;
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;

		
		for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++) 
			animacijaUTokuPoeni [a] = false;
		
		for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++) 
			timeOfAnimationPoeni [a] = 0.0f;
		
		timeOfAnimationScore = 0f;

		// All 3000 star timers are reset, not just the ones tied to items, because
		// prikazZvezdicaPoen is a fixed pool that is reused across clicks.
		for (int a = 0; a < 3000; a++) 
			timeOfAnimationZvezdicaPoen [a] = 0.0f;
		
		for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++) {
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [a] = 0.0f;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [a] = 0.0f;
		}
	}

	public void InicijalizujPromenljiveZaZanimacijuLeptir()
	{
		
		zanimacijaUTokuLeptir = false;
		
		protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;

		protekloVremeNakonPromeneSmeraLeptira = 0.0f;
		
		// Initializacija vremena za animaciju na random vrednost.
		// CILJ JE DA U SVAKOM NOVOM LEVELU LEPTIR DOKUCA PRVI PUT RAZLICITO.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20.0f + 0.02f * UnityEngine.Random.Range(0, 100);
		
		// Bool koji govori da li se izvodi neka animacija.
		
		zanimacijaUTokuLeptir = false;
		
		
		// Promenljive koje predtavljaju index predmeta za koji animacija treba da se izvede.
		
		redniBrojZanimacijeLeptir = -100;
		
		// The butterfly starts at x = 1300, to the right of the other placed objects, whose x
		// values stay within about ±930.
		pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
		pocetnaPozicijaYZanimacijeLeptir = 0.0f;
		timeOfAnimationZanimacijeLeptir = 0.0f;
		scaleLeptir = SCALE_NORMAL_LEPTIR;
	}
	
	/// <summary>
	/// Creates every scene object for the level once. Later, LevelAktiviraj and LevelDeaktiviraj
	/// only toggle these objects, so calling this again would create duplicates.
	/// </summary>
	public void GamePlayUcitaj()
	{

		// Positions and name scales must be filled in before the instantiation loops below, which
		// read PREDMET_KOORDINATA_*, TEXT_PREDMETA_KOORDINATA_* and scaleIspisaPredmeta.
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();

		
		pozadina = (GameObject)Instantiate(mustraPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		podlogaZaHint = (GameObject)Instantiate(mustraPodlogaZaHint, new Vector3(-927.0f, -512.0f, 0f), Quaternion.identity);
		hintHint = (GameObject)Instantiate(mustraHint[0], new Vector3(-927.0f, -512.0f, 0f), Quaternion.identity);

		podlogaZaImenaPredmeta = (GameObject)Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0.0f, -480.0f, 0f), Quaternion.identity);
		zoomIn = (GameObject)Instantiate(mustraZoomIn[0], new Vector3(928.0f, -480.0f, 0f), Quaternion.identity); 

		backToMainMenu = (GameObject)Instantiate(mustraBackToMainMenu[0], new Vector3(928.0f, -544.0f, 0f), Quaternion.identity);

		score = (GameObject)Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0f), Quaternion.identity); 
		textScore.transform.localPosition = new Vector3(-887.0f, 491.0f, 0.0f);

		time = (GameObject)Instantiate(mustraTime, new Vector3(697.0f, 544.0f, 0f), Quaternion.identity); 
		textTime.transform.localPosition = new Vector3(587.0f, 491.0f, 0.0f); 
		
		// mustraPredmeti must have at least UKUPAN_BROJ_PREDMETA entries. Item a is created from
		// prefab a, so the prefab order defines the item indices used in every per-item array.
		for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++) {
			predmeti[a] = (GameObject)Instantiate(mustraPredmeti[a], new Vector3(PREDMET_KOORDINATA_X[a], PREDMET_KOORDINATA_Y[a], 0f), Quaternion.identity);
		}
		
		for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++) {
			krugZaVaranje[a] = (GameObject)Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[a], PREDMET_KOORDINATA_Y[a], 0f), Quaternion.identity);
		}

		// Only the sought items get a label. UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE must not exceed
		// 12, the size of ispisPredmeta and of the text coordinate arrays. Labels show the first
		// names in imenaSvihPredmeta, in order.
		for (int a = 0; a < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; a++) {
			ispisPredmeta[a].text = imenaSvihPredmeta[a];
			ispisPredmeta[a].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[a], TEXT_PREDMETA_KOORDINATA_Y[a], 0.0f); 
			// Only x is scaled, so a long name is squeezed horizontally while keeping its height.
			ispisPredmeta[a].transform.localScale = new Vector3(scaleIspisaPredmeta[a], 1.0f, 1.0f);
		}
		
		textScore.text = string.Empty;
		textTime.text = "Time:";
		
		slikaZaHint.transform.localPosition = new Vector3(-927.0f, -512.0f, 0f);
		for (int a = 0; a < 8; a++) {
			zvezdicaZaHint[a] = (GameObject)Instantiate(mustraZvezdicaZaHint, new Vector3(-927.0f, -512.0f, 0f), Quaternion.identity);
			// The hint star size is multiplied by the current zoom, so stars created while zoomed
			// match the rest of the scene.
			zvezdicaZaHint[a].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[a], vrednostZumiranja * sizeZvezdiceZaHint[a], 0f);
		}
		
		// Chooses the pop-up prefab by point value: 100 maps to 0, 250 maps to 1, and 400 maps
		// to 2. Any other value falls back to prefab 0.
		for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++) {
			int redniBrojBrojaPoena = 0;
			
			if (brojPoenaPredmeta [a] == 100) {
				redniBrojBrojaPoena = 0;
			}
			
			if (brojPoenaPredmeta [a] == 250) {
				redniBrojBrojaPoena = 1;
			}
			
			if (brojPoenaPredmeta [a] == 400) {
				redniBrojBrojaPoena = 2;
			}
			
			prikazPoena[a] = (GameObject)Instantiate(mustraPrikazPoena[redniBrojBrojaPoena], new Vector3(POEN_KOORDINATA_X[a], POEN_KOORDINATA_Y[a], 0f), Quaternion.identity);
		}

		// A pool of 3000 point stars is created up front at z = 1 and is only toggled after that.
		// Indices into the 3000-sized star arrays must stay below 3000.
		for (int a = 0; a < 3000; a++) {
			prikazZvezdicaPoen[a] = (GameObject)Instantiate(mustraZvezdicaPoen, new Vector3(0.0f, 0.0f, 1.0f), Quaternion.identity);
		}

		zanimacijaLeptir = (GameObject)Instantiate(mustraZanimacijaLeptir, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		zanimacijaLeptirBlue = (GameObject)Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);

		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);


		
		leaveCurrentLevelPozadina = (GameObject)Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		leaveCurrentLevelYes = (GameObject)Instantiate(mustraLeaveCurrentLevelYes[0], 
		                                               new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160.0f, 0f), Quaternion.identity);

	    leaveCurrentLevelNo = (GameObject)Instantiate(mustraLeaveCurrentLevelNo[0], 
		                                              new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160.0f, 0f), Quaternion.identity);

		timesUpPozadina = (GameObject)Instantiate(mustraTimesUpPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
			
		timesUpTryAgain = (GameObject)Instantiate(mustraTimesUpTryAgain[0], 
		                                          new Vector3(0.0f, -190.0f, 0f), Quaternion.identity);

		levelFinishedPozadina = (GameObject)Instantiate(mustraLevelFinishedPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		
		levelFinishedContinue = (GameObject)Instantiate(mustraLevelFinishedContinue[0], 
		                                                new Vector3(0.0f, -190.0f, 0f), Quaternion.identity);
		
		// Dugme za PITAJ ZA POMOC.
		
		watchOutPozadina = (GameObject)Instantiate(mustraWatchOutPozadina, new Vector3(687.0f, 50.0f, 0.0f), Quaternion.identity);
		watchOutOK = (GameObject)Instantiate(mustraWatchOutOK[0], 
		                                     new Vector3(687.0f, WATCH_OUT_OK_KOORDINATA_Y, 0f), Quaternion.identity);

		watchOutStrelica = (GameObject)Instantiate(mustraWatchOutStrelica, new Vector3(697.0f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0f), Quaternion.identity);
		// Turned 180 degrees so the same arrow sprite points the other way.
		watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, 180f);


		
		// Dugme za RELAXED i TIMED MODE.
		
		relaxedModePozadina = (GameObject)Instantiate(mustraRelaxedModePozadina, new Vector3(597.0f, 50.0f, 0.0f), Quaternion.identity);
		relaxedModeOK = (GameObject)Instantiate(mustraRelaxedModeOK[0], 
		                                        new Vector3(597.0f, RELAXED_MODE_OK_KOORDINATA_Y, 0f), Quaternion.identity);

		
		// Any non-zero mode value counts as "on" for the toggle, not just 1.
		if (currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
		}

		zvezdica1Velika = (GameObject)Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0f), Quaternion.identity);
		// The middle big star and its ghost are created at the origin with no rotation, unlike the
		// outer two, which sit at y = -40 tilted ±20 degrees.
		zvezdica2Velika = (GameObject)Instantiate(mustraZvezdicaVelika, new Vector3(0f, 0f, 0f), Quaternion.identity);
		zvezdica3Velika = (GameObject)Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0f), Quaternion.identity);
		
		zvezdica1VelikaGhost = (GameObject)Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0f), Quaternion.identity);
		zvezdica2VelikaGhost = (GameObject)Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0f, 0f, 0f), Quaternion.identity);
		zvezdica3VelikaGhost = (GameObject)Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0f), Quaternion.identity);
		
		zvezdica1Velika.transform.localEulerAngles = new Vector3 (0f, 0f, 20f);
		zvezdica3Velika.transform.localEulerAngles = new Vector3 (0f, 0f, -20f);
		
		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3 (0f, 0f, 20f);
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3 (-0f, 0f, -20f);
		
		
		// The pool sizes are bounded by the array sizes.
		// MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED must stay at or below 30, and
		// MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED at or below 70.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore[i] = (GameObject)Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0f), Quaternion.identity); 
		}
		
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime[i] = (GameObject)Instantiate(mustraZvezdicaTime, new Vector3(697.0f, 544.0f, 0f), Quaternion.identity); 
		}
		
		textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115.0f, 0.0f);
		
		klikUPrazno = (GameObject)Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f), Quaternion.identity);
	}

	/// <summary>
	/// Works out the label width and x-scale from the character count alone, since every character
	/// is counted as PROSECNA_SIRINA_SLOVA. A name longer than 411.1111 units is squeezed so it
	/// renders at about 333 units. For example, a 500-unit name gets scale 333 / 500 = 0.666.
	/// Shorter names keep the standard scale.
	/// </summary>
	public void PostaviSkaliranjeIspisaPredmeta()
	{
		for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++) {
			float totalLength = 0.0f;
			
			// An empty name gives totalLength 0 and takes the standard branch with width 0. A null
			// name throws here, because foreach over a null string throws.
			foreach(char s in imenaSvihPredmeta[a])
			{
				totalLength = totalLength + PROSECNA_SIRINA_SLOVA;
			}
			
			if (totalLength > 411.1111f)
			{
				sirinaIspisaPredmetaUPixelima [a] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
				scaleIspisaPredmeta [a] = 333.0f / totalLength;
			} else {
				sirinaIspisaPredmetaUPixelima [a] = totalLength;
				scaleIspisaPredmeta [a] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
			}
		}
	}

	public void PostaviPocetnuPozicjiuElemenataZumiranja()
	{
		timeOfAnimationZoomIn = 0.0f;
		
		zumiranjeUkljuceno = true;
	}
	
	/// <summary>
	/// Saves the current animated positions of items, points and stars as the zoomed-in
	/// coordinates. It then moves the background center into the zoomed fields and recenters the
	/// live center at 0,0. The save must happen before the reset, or the zoomed center would be
	/// lost.
	/// </summary>
	public void PostaviKrajnjuPozicjiuElemenataZumiranja()
	{
		timeOfAnimationZoomIn = 0.0f;
		

		for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++) { 
			PREDMET_UVECAN_KOORDINATA_X [a] = aktuelnaPozicijaXPredmeta [a];
			PREDMET_UVECAN_KOORDINATA_Y [a] = aktuelnaPozicijaYPredmeta [a];
			
			POEN_UVECAN_KOORDINATA_X [a] = aktuelnaPozicijaXPoen [a];
			POEN_UVECAN_KOORDINATA_Y [a] = aktuelnaPozicijaYPoen [a];
		}
		
		// All 3000 pooled stars are saved, because any of them may be in flight when the zoom
		// ends.
		for (int a = 0; a < 3000; a++) { 
			ZVEZDICA_POEN_UVECAN_KOORDINATA_X [a] = aktuelnaPozicijaXZvezdicaPoen [a];
			ZVEZDICA_POEN_UVECAN_KOORDINATA_Y [a] = aktuelnaPozicijaYZvezdicaPoen [a];
		}

		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
		pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
		
		pozadinaCentarXOsa = 0.0f;
		pozadinaCentarYOsa = 0.0f;
		
		zumiranjeUkljuceno = false;
	}

	/// <summary>
	/// Shows the level. Found items stay hidden. The cheat circle is shown only when cheating is on
	/// and the item is both sought and not yet found.
	/// </summary>
	public void LevelAktiviraj(bool cheatOn)
	{
		// The text positions are set again here because the level may have been shown before with
		// these texts moved.
		textScore.transform.localPosition = new Vector3(-887.0f, 491.0f, 0.0f);
		textTime.transform.localPosition = new Vector3(587.0f, 491.0f, 0.0f);
		
		bool lCheatOn = cheatOn;
		
		pozadina.SetActive(true);
		podlogaZaHint.SetActive(true);
		slikaZaHint.SetActive(true);
		podlogaZaImenaPredmeta.SetActive(true);
		zoomIn.SetActive(true);
		backToMainMenu.SetActive(true);
		score.SetActive(true);
		time.SetActive(true);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1) {
				predmeti[i].SetActive(false);
			} else {
				predmeti[i].SetActive(true);
			}
			
			if (lCheatOn && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				krugZaVaranje[i].SetActive(true);
			} else {
				krugZaVaranje[i].SetActive(false);
			}
		}
		
		
		// The hint button appears only when the charge has reached the full charge time.
		if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
			hintHint.SetActive(true);
		} else {
			hintHint.SetActive(false);
		}

		slikaZaIspisPredmeta.SetActive(true);

		
		slikaZaOstaleTextoveULevelu.SetActive(true);
		
		// Hint stars are always hidden on entry. They are shown again only by the hint animation.
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint [i].SetActive(false);
		}
		
		watchOutJeAktiviran = false;
		
	}
	
	/// <summary>
	/// A continued game keeps its partly charged hint. Only a new game starts with a full charge.
	/// </summary>
	public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
	{
		if (!nastavljaSePrethodnaIgra) {
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
	}

	/// <summary>
	/// Hides everything GamePlayUcitaj created. It also puts the sorting order back to 1 on items,
	/// hint stars and point pop-ups, so a draw order raised during play does not carry over to the
	/// next activation.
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
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].SetActive(false);
			predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
		}
		
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			krugZaVaranje[i].SetActive(false);
		}
		
		slikaZaIspisPredmeta.SetActive(false);
		
		slikaZaOstaleTextoveULevelu.SetActive(false);
		
		slikaZaHint.SetActive(false);
		
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint [i].SetActive(false);
			zvezdicaZaHint [i].GetComponent<Renderer>().sortingOrder = 1;
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena[i].SetActive(false);
			prikazPoena [i].GetComponent<Renderer>().sortingOrder = 1;
		}
		
		for (int i = 0; i < 3000; i++) {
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
		
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore[i].SetActive(false);
		}
		
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime[i].SetActive(false);
		}
		
		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		
		klikUPrazno.SetActive(false);
	}

	/// <summary>
	/// Restarts the fade-in and the per-name reveal timers, so the item names animate in again from
	/// the start. Only the sought-name slots are cleared, and that count must stay at or below 12.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeIn = 0.0f; 
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			timeZaIspisImenaPredmeta[i] = 0.0f; 
		}
	}
}
