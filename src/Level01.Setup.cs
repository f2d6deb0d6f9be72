using UnityEngine;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour {
    //*************************************DEO ZA PREDMETE KOJI SE TRAZE********************************
    //niz u kojem su nalaze text objekti za svih 12 predmeta koji se traze u nivou
    public Text[] ispisPredmeta = new Text[12];

    //niz za pokazne tastere koji se nalaze u meniju: oni za predmete, i oni za poene
    public Text[] textUMeniju = new Text[10];

    //redni broj nivoa
    public int brojLevela = 1;

    //indeks aktivnog igraca
    private int activePlayerIndex = -1;

    //ukupno vreme igranja u timed modu
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;

    //niz u kojem su poziciju x koordinata za svih 24 predmeta u nivou
    private float[] PREDMET_KOORDINATA_X = new float[24];

    //niz u kojem su poziciju y koordinata za svih 24 predmeta u nivou
    private float[] PREDMET_KOORDINATA_Y = new float[24];

    //niz u kojem su poziciju x koordinata za svih 24 predmeta kada je nivo uvecan (scale je 1050/1024)
    //ove koordinate pretpostavljaju da je centar ekrana uvek u sredini (vazi za aktuelne pozadine)
    private float[] PREDMET_UVECAN_KOORDINATA_X = new float[24];

    //niz u kojem su poziciju y koordinata za svih 24 predmeta kada je nivo uvecan (scale je 1050/1024)
    //ove koordinate pretpostavljaju da je centar ekrana uvek u sredini (vazi za aktuelne pozadine)
    private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[24];

    //niz u kojem su trenutne pozicije x koordinata za svih 24 predmeta
    private float[] aktuelnaPozicijaXPredmeta = new float[24];

    //niz u kojem su trenutne pozicije y koordinata za svih 24 predmeta
    private float[] aktuelnaPozicijaYPredmeta = new float[24];

    //niz u kojem su stvarne koordinate x za ispis zada 12 predmeta koji se traze
    private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
    
    //niz u kojem su stvarne koordinate y za ispis zada 12 predmeta koji se traze
    private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];

    //niz u kojem su smesteni indeksi predmeta koji se traze u nivou. Ukupno 24 predmeta u nivou, od kojih se traze 12
    //ako je u datom nizu vrednost za neki indeks 0 (recimo indeks 4), to znaci da se u datom nivou ne trazi predmet defnisan 
    //na poziciji 4 u nizu predmeti, i analogno, ako je u datom nizu vrednost za neki indeks 1, to znaci da se u datom nivou
    //trazi predmet definisan na datoj poziciji u nizu predmeti.
    private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[24];

    //niz u kojem su smesteni indeksi iz niza "currentPlayerDaLiSeTraziDatiPredmet", a koji se traze u datom nivou (dakle
    //oni koji imaju vrednost 1, od ukupnih 24)
    private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[24];

    //niz u kojem su smesteni indeksi predmeta koji su pronadjeni u datom nivou
    private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[24];

    //niz u kojem su smesteni nazivi za svih 24 predmeta u nivou, i koji se prikazuje u GUI-ju
    private string[] imenaSvihPredmeta = new string[24];

    //niz u kojem se nalaze sirine teksta svih 24 predmeta u nivou, u pixelima
	private float[] sirinaIspisaPredmetaUPixelima = new float[24];

    //niz u kojem se nalaze vrednosti skaliranja koje se primenjuju na svih 24 predmeta u nivou
    private float[] scaleIspisaPredmeta = new float[24];

    //niz u kojem se nalaze vremena za ispis imena 12 predmeta koji se traze
    private float[] timeZaIspisImenaPredmeta = new float[12];

    //niz u kojem su smesteni poeni koje osvajamo za pronalazak svakog od 24 predmeta
    private int[] brojPoenaPredmeta = new int[24];

    //niz u kojem je smestena pocetna pozicija x koordinate od 24 poena (za ispis osvojenih pena u nivou,
    //za koje ce korisnik dobiti poene kada pronadje predmet)
    private float[] POEN_KOORDINATA_X = new float[24];

    //niz u kojem je smestena pocetna pozicija y koordinata od 24 poena (za ispis osvojenih pena u nivou,
    //za koje ce korisnik dobiti poene kada pronadje predmet)
    private float[] POEN_KOORDINATA_Y = new float[24];
    
    //niz u kojem je smestena pocetna pozicija x koordinata od 24 poena (za ispis osvojenih pena u nivou,
    //za koje ce korisnik dobiti poene kada pronadje predmet) kada nivo nije zumiran
    private float[] POEN_UVECAN_KOORDINATA_X = new float[24];

    //niz u kojem je smestena pocetna pozicija y koordinata od 24 poena (za ispis osvojenih pena u nivou,
    //za koje ce korisnik dobiti poene kada pronadje predmet) kada nivo nije zumiran
    private float[] POEN_UVECAN_KOORDINATA_Y = new float[24];

    //niz u kojem je smestena trenutna pozicija x koordinata od 24 poena (za ispis osvojenih pena u nivou,
    //za koje ce korisnik dobiti poene kada pronadje predmet)
    private float[] aktuelnaPozicijaXPoen = new float[24];

    //niz u kojem je smestena trenutna pozicija y koordinata od 24 poena (za ispis osvojenih pena u nivou,
    //za koje ce korisnik dobiti poene kada pronadje predmet)
    private float[] aktuelnaPozicijaYPoen = new float[24];

    //niz u kojem je smestena pocetna pozicija x koordinate od 1200 zvezdica poena (za ispis osvojenih pena u nivou,
    //za koje ce korisnik dobiti poene kada pronadje predmet)
    private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[1200];

    //niz u kojem je smestena pocetna pozicija y koordinata od 1200 zvezdica poena (za ispis osvojenih pena u nivou,
    //za koje ce korisnik dobiti poene kada pronadje predmet)
    private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[1200];

    //niz u kojem je smestena pocetna pozicija x koordinata od 1200 zvezdica poena (za ispis osvojenih pena u nivou,
    //za koje ce korisnik dobiti poene kada pronadje predmet) kada nivo nije zumiran
    private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[1200];
    //niz u kojem je smestena pocetna pozicija y koordinata od 1200 zvezdica poena (za ispis osvojenih pena u nivou,
    //za koje ce korisnik dobiti poene kada pronadje predmet) kada nivo nije zumiran
    private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[1200];
     
    //niz u kojem je smestena trenutna pozicija x koordinata od 1200 zvezdica poena (za ispis osvojenih pena u nivou,
    //za koje ce korisnik dobiti poene kada pronadje predmet)
    private float[] aktuelnaPozicijaXZvezdicaPoen = new float[1200];

    //niz u kojem je smestena trenutna pozicija y koordinata od 1200 zvezdica poena (za ispis osvojenih pena u nivou,
    //za koje ce korisnik dobiti poene kada pronadje predmet)
    private float[] aktuelnaPozicijaYZvezdicaPoen = new float[1200];

    //niz u kojem je smesten alpha od 1200 zvezdica poena (za ispis osvojenih pena u nivou, za koje ce korisnik dobiti poene
    //kada pronadje predmet)
    private float[] ZVEZDICA_POEN_ALPHA = new float[1200];

    //niz u kojem su smesteni scale za svih 1200 zvezdica poena (za ispis osvojenih pena u nivou,
    //za koje ce korisnik dobiti poene kada pronadje predmet) u procesu animiranja
    private float[] scaleZvezdicaPoen = new float[1200];

    //Vreme animiranja za poen na osnovu koga se utvrduju karakteristike animacije za dati poen (kretanje, scaliranje, alpha)
    private float[] timeOfAnimationPoeni = new float[24];

    //Niz u kojem su smestena vremena animiranja za poene za vreme animiranja poena
    private float[] vremeAnimiranjaPoena = new float[24];

    //niz u kojem su smesteni indeksi u nizu poeni (ispis broja poena na mestu gde se pronasao predmet) za vreme svake od
    //mogucih 50 zvezdica kojima se ispusta broj poena - preklapa se sa vremenom animiranja za poene
    private float[] timeOfAnimationZvezdicaPoen = new float[1200];

    //niz u kojem su smesteni indeksi u nizu poeni (ispis broja poena na mestu gde se pronasao predmet) za vremena
    //koje odbrojava od kada se ispusta jedna zvezdica, do zaključno sa trenutkom kada se neka naredna zvezdica ispusti
    private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[24];

    //niz u kojem su smesteni indeksi u nizu poeni (ispis broja poena na mestu gde se pronasao predmet) za vremena
    //protekla od ispustanja prethodne zvezdice
    private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[24];

    //niz u kojem su smesteni indeksi svake od animiranih zvezdica za poene (indeksi za svaki predmet, za svaku od 50 mogucih
    //anmiranih zvezdica)
    private int[] indexRednogBrojaZvezdice = new int[24];

    //niz u kojem se nalaze bool vrednosti za svih 24 animacija za poene
    private bool[] animacijaUTokuPoeni = new bool[24];

    //niz u kojem se nalaze bool vrednosti za svih 1200 animacija za zvezdice poena (koje
    //ispustamo kada pronadjemo predmet)
    private bool[] animacijaUTokuZvezdicaPoen = new bool[1200];

    //niz u kojem je smestena bool vrednost da li je animacija koja koristi nas HINT 1 u toku za svaki od 8 hintova
    private bool[] animacija1HintUToku = new bool[8];

    //niz u kojem je smestena bool vrednost da li je animacija koja koristi nas HINT 2 u toku za svaki od 8 hintova
    private bool[] animacija2HintUToku = new bool[8];

    //niz u kojem je smestena bool vrednost da li je animacija koja koristi nas HINT 3 u toku za svaki od 8 hintova
    private bool[] animacija3HintUToku = new bool[8];

    //ukupno vreme punjenja HINT-a nakon aktiviranja ista
    public float UKUPNO_VREME_PUNJENJA_HINT = 90f;

    //trenutna pozicija x koordinata za svaku od zvezdica hinta
    private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
    
    //trenutna pozicija y koordinata za svaku od zvezdica hinta
    private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];

    //alpha vrednost za svaku od zvezdica hinta u procesu animiranja
    private float[] alphaZvezdiceZaHint = new float[8];

    //velicina za svaku od zvezdica hinta u procesu animiranja
    private float[] sizeZvezdiceZaHint = new float[8];
    
    //vremena koja se pamte u procesu animiranja za hint za svaku od 8 zvezdica hinta
    private float[] timeOfAnimationHint1 = new float[8];
    private float[] timeOfAnimationHint2 = new float[8];
    private float[] timeOfAnimationHint3 = new float[8];

    //brzina okretanja zvezdice za animaciju hint-a
    private float BRZINA_OKRETANJA_ZVEZDICE = 500f;

    //niz u kojem se nalaze bool vrednosti za svih 24 predmeta u nivou animaciju za prvi deo
    private bool[] animacija1UToku = new bool[24];

    //niz u kojem se nalaze bool vrednosti za svih 24 predmeta u nivou animaciju za drugi deo
    private bool[] animacija2UToku = new bool[24];

    //niz u kojem se nalaze vremena animacije za svaki predmet u nivou
    private float[] timeOfAnimation1 = new float[24];
    private float[] timeOfAnimation2 = new float[24];

    //ukupno vreme animacije kada korisnik otkrije predmet koji trazi
    private float UKUPNO_VREME_ANIMIRANJA_1 = 2.2f / 5.5f;

    //ukupno vreme animacije kada korisnik otkrije predmet koji trazi
    private float UKUPNO_VREME_ANIMIRANJA_2 = 1f;

    //procenat uvecanja predmeta u procesu animacije kada se ono pronadje
    private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2f;

    //skaliranje za zoom u
    private float vrednostZumiranja = 1f;

    //velicine razlicitih tipova zvezdica kada se animiraju kada korisnik pogodi predmet koji traga
    private float sizeZvezdice1 = 1f;
    private float sizeZvezdice2 = 1f;
    private float sizeZvezdice3 = 1f;

    //alpha zvezdica
    private float alphaZvezdice1 = 1f;
    private float alphaZvezdice2 = 1f;
    private float alphaZvezdice3 = 1f;

    //niz u kojem je smestena x koordinata krajnje pozicije svake od zvezdica za score
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];

    //niz u kojem je smestena y koordinata krajnje pozicije svake od zvezdica za score
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];

    //niz u kojem je smestena x koordinata trenutne pozicije svake od zvezdica za score
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
    
    //niz u kojem je smestena y koordinata trenutne pozicije svake od zvezdica za score
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];

    //niz u kojem je smesten alpha svake od zvezdica za score
    private float[] alphaZvezdiceIzScore = new float[30];

    //niz u kojem su smesena ukupna vremena animiranja svake od zvezdica za score
    private float[] timeOfAnimationZvezdicaIzScore = new float[30];

    //niz u kojem se cuvaju bool vrednosti da li je animacija koja se odnosi na dati odsek u sceni Level Completed za one
    //zvezdice koje se odnose na score
    private bool[] animacijaUTokuScoreLevelCompleted = new bool[30];

    //niz u kojem je smestena x koordinata krajnje pozicije svake od zvezdica za time
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];

    //niz u kojem je smestena y koordinata krajnje pozicije svake od zvezdica za time
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];

    //niz u kojem je smestena x koordinata trenutne pozicije svake od zvezdica za time
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
    
    //niz u kojem je smestena y koordinata trenutne pozicije svake od zvezdica za time
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];

    //niz u kojem je smesten alpha svake od zvezdica za time
    private float[] alphaZvezdiceIzTime = new float[70];

    //niz u kojem su smesena ukupna vremena animiranja svake od zvezdica za time
    private float[] timeOfAnimationZvezdicaIzTime = new float[70];

    //niz u kojem se cuvaju bool vrednosti da li je animacija koja se odnosi na dati odsek u sceni Level Completed za one
    //zvezdice koje se odnose na time
    private bool[] animacijaUTokuTimeLevelCompleted = new bool[70];

    //niz u kojem su smesteni brojevi poena koje prebacujemo u frame koji prikazuje broj poena nakon
    //pronalaska nekog predmeta
    private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    
    //niz u kome je smesten bool koji se odnosi na to da li cekamo da se neki drugi broj ispise u frame
    //koji predstavlja broj poena koji se osvaja pronalaskom nekog predmeta
    private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    
    //niz u kome je smesteno vreme cekanja za prikaz poena koji se osvaja pronalaskom nekog predmeta
    private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

    private GameObject[] predmeti = new GameObject[24];
    private GameObject[] zvezdicaZaHint = new GameObject[24];
    private GameObject[] krugZaVaranje = new GameObject[24];
    private GameObject[] prikazPoena = new GameObject[24];
    private GameObject[] prikazZvezdicaPoen = new GameObject[1200];
    private GameObject[] zvezdicaScore = new GameObject[30];
    private GameObject[] zvezdicaTime = new GameObject[70];

    public Level01()
    {

    }

    /// <summary>
    /// Only level 1 sets the timed-mode total, to 900. For any other level the previous value is
    /// kept.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
    {
        brojLevela = brLevela;
        if (brojLevela == 1)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;
        }
    }

    /// <summary>
    /// Resets hint, find animation, points and butterfly state, then builds the whole scene. Each
    /// call instantiates a new full set of objects.
    /// </summary>
    public void InitLevel()
    {
        InicijalizujPromenljiveZaHint();
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        InicijalizujPromenljiveZaZanimacijuLeptir();
        // GamePlayUcitaj runs last because the hint star sizes and the butterfly scale it applies
        // come from the init methods above. Swapping the order would instantiate objects with
        // stale sizes.
        GamePlayUcitaj();
    }

    //metod u kojem se inicijalizuju promenljive za HINT
    public void InicijalizujPromenljiveZaHint()
    {
        //postavljamo predmet na koji je pokazano da je izvrsen HINT na nepostojeci indeks (predmeta koji se svakako ne pojavljuju u oblasti za prikaz) u nivou
        redniBrojPredmetaNaKojiPokazujeHint = -100;
        //pocetna vrednost da je period punjena HINT-a potpuno napunjen
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

        //postavljamo da je u pocetku false da li je animacija za HINT u toku za sve hintove
        for (int i = 0; i<8; i++)
        {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }

        // Each trailing star fades by 0.08 per step. Star 0 has alpha 1 and star 7 has 1 - 0.56 =
        // 0.44. All stars start at the hint button's position, -927, -512.
        for (int i = 0; i<8; i++)
        {
            //udaljenost u razmaku zadata od hint elementa pri animiranju u procesu hinta
            float udaljenost = i * 0.08f;
            trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
            alphaZvezdiceZaHint[i] = (1f - udaljenost);
        }

        sizeZvezdiceZaHint[0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
        sizeZvezdiceZaHint[1] = SCALE_NORMAL_LEPTIR;
        sizeZvezdiceZaHint[2] = 0.5f;
        sizeZvezdiceZaHint[3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;
        sizeZvezdiceZaHint[4] = 0.35f;
        sizeZvezdiceZaHint[5] = 0.3f;
        sizeZvezdiceZaHint[6] = 0.3f;
        sizeZvezdiceZaHint[7] = 0.3f;

        //postavljamo vremena animiranja na nulu na pocetku
        for (int i = 0; i < 8; i++)
        {
            timeOfAnimationHint1[i] = 0f;
            timeOfAnimationHint2[i] = 0f;
            timeOfAnimationHint3[i] = 0f;
        }

        timeOfAnimationHintTotal = 0f;

        //aktiviramo sliku za HINT
        slikaZaHint.SetActive(true);
    }

    //metod u kojem se inicijalizuju promenljive za animaciju
    public void InicijalizujPromenljiveZaAnimaciju()
    {
        // Arrays are sized 24, so UKUPAN_BROJ_PREDMETA must not exceed 24 or these loops index
        // past the end.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimation1[i] = 0f;
            timeOfAnimation2[i] = 0f;
        }
    }

    //metod u kojem se inicijalizuju promenljive za poene
    public void InicijalizujPromenljiveZaPoene()
    {
        animiranjeScore = false;
        animiranjePoena = false;
        animiranjeZvezdicaPoen = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationPoeni[i] = 0f;
            timeOfAnimationScore = 0f;
        }

        // The 1200 limit is hard-coded and must stay equal to the star array sizes.
        for (int i = 0; i<1200; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0f;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
        }
    }

    public void InicijalizujPromenljiveZaZanimacijuLeptir()
    {
        zanimacijaUTokuLeptir = false;
        protekloVremeOdPrethodneZanimacijeLeptir = 0f;
        protekloVremeNakonPromeneSmeraLeptira = 0f;
        // The first butterfly appears after 20 s plus 0 to 1.98 s. Random.Range with integer
        // arguments excludes 100, so the largest term is 99 * 0.02.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + UnityEngine.Random.Range(0, 100) * 0.02f;
        zanimacijaUTokuLeptir = false;
        // -100 means that no butterfly animation has been chosen yet.
        redniBrojZanimacijeLeptir = -100;
        // 1300 on X starts the butterfly to the right of the -927…928 range used by the HUD
        // elements.
        pocetnaPozicijaXZanimacijeLeptir = 1300f;
        pocetnaPozicijaYZanimacijeLeptir = 0f;
        timeOfAnimationZanimacijeLeptir = 0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR;
    
    }



    //sluzi za pokazivanje cele jedne igre (Game Play)
    public void GamePlayUcitaj()
    {
        //postavljamo pocetne vrednosti predmeta
        PreuzmiPocetnePozicijePredmeta();
        //postavljamo skaliranje za razlicta imena predmeta koji se ispisuju u nivou
        PostaviSkaliranjeIspisaPredmeta();
        //postavljamo pocetne vrednosti poena
        PreuzmiPocetnePozicijePoena();

        //instanciranje pozadine
        pozadina = Instantiate(mustraPozadina, new Vector3(0f, 0f, 0f),
                    Quaternion.identity) as GameObject;

        //instanciranje podloge za HINT
        podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927f, -512f,
                            0f), Quaternion.identity) as GameObject;
        hintHint = Instantiate(mustraHint[0], new Vector3(-927f, -512f,
                            0f), Quaternion.identity) as GameObject;
        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0f,
                            -480f, 0f),
                            Quaternion.identity) as GameObject;
        zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0f),
                    Quaternion.identity) as GameObject;
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928f, -544f,
                                0f), Quaternion.identity) as GameObject;
        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f,
                        0f),
                        Quaternion.identity) as GameObject;
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
        time = Instantiate(mustraTime, new Vector3(697f,
                544f, 0f),
                    Quaternion.identity) as GameObject;
        textTime.transform.localPosition = new Vector3(587f, 491f, 0f);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Items and cheat circles share the same start coordinates. A circle therefore sits
            // exactly on its item until the positions change.
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f),
                    Quaternion.identity) as GameObject;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i],
                    0f), Quaternion.identity) as GameObject;
        }

        //postavljanje tekstova za predmete koji se ispisuju u nivou
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Text slot i shows the name at index i. The display therefore depends on
            // imenaSvihPredmeta being ordered with the searched-for names first.
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
            // Only X is scaled, so long names get narrower but keep their height.
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f,
                                                    1f);
        }

        //postavljanje pocetnih vrednosti text elemenata za score i time
        textScore.text = string.Empty;
        textTime.text = "Time:";

        //postalvjanje pocetne pozicije hint elementa
        slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0f);

        //instanciranje zvezdica za HINT animaciju
        for (int i = 0; i<8; i++)
        {
            zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927f, -512f, 0f),
                                Quaternion.identity) as GameObject;
            // Star scale is the zoom value times the per-star size. Zoom starts at 1, so the stars
            // begin at their raw sizes. Z scale is 0, which flattens the object in depth.
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i],
                                                        0f);
        }

        //sluzi za ispis broja poena ispod elementa kada se pronalazi
        //sluzi za ispis zvezdica koje se ispustaju nakon ispisa poena
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Picks the pop-up prefab by the item's point value. Any value that matches none of
            // the three cases falls back to prefab 0.
            int indexPoeni = 0;
            if (brojPoenaPredmeta[i] == 100)
            {
                indexPoeni = 0;
            }
            if (brojPoenaPredmeta[i] == 250)
            {
                indexPoeni = 1;
            }
            if (brojPoenaPredmeta[i] == 400)
            {
                indexPoeni = 2;
            }
            prikazPoena[i] = Instantiate(mustraPrikazPoena[indexPoeni], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i],
                                0f), Quaternion.identity) as GameObject;
        }

        // 1200 point stars are preallocated, matching the size of every star array, so dropping
        // stars never instantiates at runtime. They start at z = 1, unlike the other objects at z
        // = 0.
        for (int i = 0; i < 1200; i++)
        {
            prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0f,
                                0f, 1f),
                                Quaternion.identity) as GameObject;
        }

        //Instanciranje elemenata za zanimaciju leptira
        //leptir se instancirara u centar ekrana (0,0,0)
        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0f, 0f, 0f),
                            Quaternion.identity) as GameObject;
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0f, 0f, 0f),
                                Quaternion.identity) as GameObject;
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);

        //Instanciranje elemenata za Leave Current Level Panel
        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0f, 0f, 0f),
                        Quaternion.identity) as GameObject;
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f,
                                0f), Quaternion.identity) as GameObject;
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f,
                                0f), Quaternion.identity) as GameObject;

        //Instanciranje elemenata za Times Up Panel
        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0f, 0f, 0f),
                            Quaternion.identity) as GameObject;
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0f, -190f,
                            0f), Quaternion.identity) as GameObject;

        //Instanciranje elemenata za Level Finished Panel
        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0f, 0f, 0f),
                                Quaternion.identity) as GameObject;
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0f, -190f,
                                    0f), Quaternion.identity) as GameObject;

        //Instanciranje elemenata za Watch Out Panel
        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687f, 50f, 0f),
                                Quaternion.identity) as GameObject;
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0f),
                        Quaternion.identity) as GameObject;
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697f, WATCH_OUT_STRELICA_KOORDINATA_Y,
                            0f), Quaternion.identity) as GameObject;
        watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y);

        //Instanciranje elemenata za RELAXED MODE Panel
        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597f, 50f, 0f),
                                Quaternion.identity) as GameObject;
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0f),
                            Quaternion.identity) as GameObject;

        //INSTANCIRANJE ELEMENATA ZA OBJASNJENJE KAO ISPRAVNO IGRATI PRVI NIVO
        objasnjenjePrviNivoPozadina = Instantiate(mustraObjasnjenjePrviNivoPozadina, new Vector3(0f, 100f, 0f),
                                        Quaternion.identity) as GameObject;

        objasnjenjePrviNivoOK = Instantiate(mustraObjasnjenjePrviNivoOK[0], new Vector3(0f,
                                OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y, 0f), Quaternion.identity) as GameObject;

        objasnjenjePrviNivoStrelica = Instantiate(mustraObjasnjenjePrviNivoStrelica, new Vector3(0f,
                                        OBJASNJENJE_PRVI_NIVO_STRELICA_KOORDINATA_Y,
                                    0f), Quaternion.identity) as GameObject;

        objasnjenjePrviNivoStrelica.transform.localEulerAngles = new Vector3(0f,
                                                                    0f,
                                                                    0f);

        //POSTAVLJANJE TOGGLE-A ZA TIMED I RELAXED MODE
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }

        //INSTANCIRANJE ELEMENATA ZA LEVEL COMPLETED PANEL
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f),
                            Quaternion.identity) as GameObject;
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0f, 0f, 0f),
                            Quaternion.identity) as GameObject;
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f),
                            Quaternion.identity) as GameObject;

        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f),
    Quaternion.identity) as GameObject;
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0f, 0f, 0f),
                            Quaternion.identity) as GameObject;
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f),
                            Quaternion.identity) as GameObject;

        // The side stars tilt by ±20 degrees in mirror image, and each ghost copy uses the same
        // angle as its star so it lines up.
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0f, 0f, -20f);

        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0f, 0f, -20f);

        //Vrsi se instanciranje za veliki broj zvezdica koje je potrebno animirati
        //zbog broja bodova prikazanog u panelu vezanom za Score
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            // Score stars start at the score display's position, so they appear to fly out of it.
            // The time stars below start at the time display's position, 697, 544.
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f),
                                Quaternion.identity) as GameObject;
        }

        //Vrsi se instanciranje za veliki broj zvezdica koje je potrebno animirati
        //zbog vremena prikazanog u panelu vezanom za Time
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697f,
                                544f, 0f),
                                    Quaternion.identity) as GameObject;
        }

        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0f);

        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f), Quaternion.identity) as GameObject;
	}

    //metod pomocu koga se postavljaju vrednosti za skaliranje ispisa predmeta u nivou, u zavisnosti od sirine svakog predmeta
    public void PostaviSkaliranjeIspisaPredmeta()
    {
        // Scales are computed for all items. The display loop later reads only the first
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE entries, by the same index.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float tempCharacterInfoAdvanceX = 0f;
            // Width is estimated as character count times an average letter width, not measured
            // from the font. A 20-character name counts as 20 * PROSECNA_SIRINA_SLOVA. A null
            // entry in imenaSvihPredmeta throws here, so every name must be filled in before this
            // runs.
            foreach (char character in imenaSvihPredmeta[i])
            {
                tempCharacterInfoAdvanceX += PROSECNA_SIRINA_SLOVA;
            }

            // Names wider than 411.1111 are shrunk so their scaled width becomes 333. At that
            // threshold the scale is 333 / 411.1111 ≈ 0.81. A 500-wide name gets 333 / 500 =
            // 0.666. A name at or under the threshold keeps the standard scale.
            if (tempCharacterInfoAdvanceX > 411.1111f)
            {
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[i] = 333f / tempCharacterInfoAdvanceX;
            }
            else
            {
                sirinaIspisaPredmetaUPixelima[i] = tempCharacterInfoAdvanceX;
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }

    /// <summary>
    /// Restarts the zoom-in timer and turns zooming on. Positions are captured separately by
    /// PostaviKrajnjuPozicjiuElemenataZumiranja.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0f;
        zumiranjeUkljuceno = true;
    }

    /// <summary>
    /// Saves the current positions of items, points and stars as the zoomed-in baseline. Then the
    /// background centre is recentred to 0, 0 and zooming is turned off.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0f;
        for(int i =0; i<UKUPAN_BROJ_PREDMETA; i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];

            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }
        for (int i = 0; i < 1200; i++)
        {
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
        }
        // The centre is copied before being cleared. Clearing it first would lose the zoomed
        // centre.
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
        pozadinaCentarXOsa = 0f;
        pozadinaCentarYOsa = 0f;
        zumiranjeUkljuceno = false;
    }


    /// <summary>
    /// Shows the level's HUD and items. An item already found, marked by the value 1, stays hidden.
    /// The score and time text are moved back to their HUD positions each time, because other
    /// screens may move them.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn)
    {
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
        textTime.transform.localPosition = new Vector3(587f, 491f, 0f);

        bool cheatOnPrivremena = cheatOn;
        pozadina.SetActive(true);                   	//aktiviranje pozadine nivoa
		podlogaZaHint.SetActive(true);					//aktiviranje podloge za HINT
		slikaZaHint.SetActive(true);					//aktiviranje slike za HINT
		podlogaZaImenaPredmeta.SetActive(true);			//aktiviranje podloge za ispis imena predmeta
		zoomIn.SetActive(true);							//aktiviranje elementa zoom in
		backToMainMenu.SetActive(true);					//aktiviranje elementa back to main menu
		score.SetActive(true);							//aktiviranje elementa SCORE
		time.SetActive(true);							//aktiviranje elementa TIME
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)         //aktiviranje svih predmeta za nivo
		{
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
            {
                predmeti[i].SetActive(false);
            }
            else
            {
                predmeti[i].SetActive(true);
            }
		}
        // A cheat circle shows only when cheating is on and the item is both searched for (1) and
        // not yet found (0). In every other case it is hidden.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)         //aktiviranje svih krugova za varanje za predmete koji se traze u nivou
        {
            if ((cheatOnPrivremena) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            {
                krugZaVaranje[i].SetActive(true);
            }
            else
            {
                krugZaVaranje[i].SetActive(false);
            }
        }
        // The hint button appears only when the charge has reached the full time, which is 90 s by
        // default.
        if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive(true);
        }
        else
        {
            hintHint.SetActive(false);
        }
        slikaZaIspisPredmeta.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);

		// Hint stars stay hidden until a hint animation starts.
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i].SetActive(false);
		}
		watchOutJeAktiviran = false;									//watch out element nije aktiviran
    }

    /// <summary>
    /// A new game refills the hint. A continued game keeps whatever charge was left.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        if (!(nastavljaSePrethodnaIgra))
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
    }
    
}
