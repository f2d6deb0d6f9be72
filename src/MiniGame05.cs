using UnityEngine;
using UnityEngine.UI;
using System;

public partial class MiniGame05 : MonoBehaviour {


    // tekstovi koji se prikazuju u meniju
    public Text[] textUMeniju = new Text[10];

    // ovde se cuva broj levela koji se igra
    public int brojLevela = 10;

    // ovde se nalazi indeks igraca koji igra
    private int activePlayerIndex = -1;

    // ovde je ukupno vreme igranja za timed mode
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;

    // ovde je ukupan broj razlicitih elemenata koje imamo u levelu
    // u cilju iznalazenja balansa u ovoj zagonetki
    private int TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
    
    /// <summary>
    /// Four slots, one for each position in an attempt, hold the start, current and end points of
    /// pieces moving back.
    /// </summary>
    private float[] pocetnaPozicijaXElemenataKojiSeVracaju = new float[4];
    private float[] pocetnaPozicijaYElemenataKojiSeVracaju = new float[4];
    private float[] trenutnaPozicijaXElemenataKojiSeVracaju = new float[4];
    private float[] trenutnaPozicijaYElemenataKojiSeVracaju = new float[4];
    private float[] krajnjaPozicijaXElemenataKojiSeVracaju = new float[4];
    private float[] krajnjaPozicijaYElemenataKojiSeVracaju = new float[4];

    // opet ovo, jer je i poziciju elementa koji se uzima teba precizno tacno znati
    private float[] krajnjaPozicijaXElemenataAktivnogPokusaja = new float[4];
    /// <summary>
    /// The end points of the current attempt are read when GamePlayUcitaj places its four pieces.
    /// </summary>
    private float[] krajnjaPozicijaYElemenataAktivnogPokusaja = new float[4];

    /// <summary>
    /// 32 slots for earlier attempts. Every loop that runs to BROJ_ELEMENATA indexes these arrays.
    /// </summary>
    private float[] pocetnaPozicijaXElemenataRanijihPokusaja = new float[32];
    private float[] pocetnaPozicijaYElemenataRanijihPokusaja = new float[32];
    private float[] trenutnaPozicijaXElemenataRanijihPokusaja = new float[32];
    private float[] trenutnaPozicijaYElemenataRanijihPokusaja = new float[32];
    private float[] krajnjaPozicijaXElemenataRanijihPokusaja = new float[32];
    private float[] krajnjaPozicijaYElemenataRanijihPokusaja = new float[32];
    /// <summary>
    /// The result markers of earlier attempts use the same 32-slot layout as the attempts
    /// themselves.
    /// </summary>
    private float[] pocetnaPozicijaXElemenataUspesnostRanijihPokusaja = new float[32];
    private float[] pocetnaPozicijaYElemenataUspesnostRanijihPokusaja = new float[32];
    private float[] trenutnaPozicijaXElemenataUspesnostRanijihPokusaja = new float[32];
    private float[] trenutnaPozicijaYElemenataUspesnostRanijihPokusaja = new float[32];
    private float[] krajnjaPozicijaXElemenataUspesnostRanijihPokusaja = new float[32];
    private float[] krajnjaPozicijaYElemenataUspesnostRanijihPokusaja = new float[32];

    // ovi nizovi floatova sadrze sve parametre koje imaju elementi koje se uzimaju u igri
    private float[] krajnjaPozicijaXElemenataKojiSeUzima = new float[6];
    /// <summary>
    /// Six end positions, one for each kind of piece that can be picked up.
    /// </summary>
    private float[] krajnjaPozicijaYElemenataKojiSeUzima = new float[6];
    private bool[] elementJeResen = new bool[4];
    private bool[] elementJePostavljen = new bool[4];
    /// <summary>
    /// -1 means no piece has been placed in that slot.
    /// </summary>
    private int[] vrstaElementaKojiJePostavljen = new int[4];

    // ovde se cuvaju informacije o indeksu onog elementa koji se prenosi
    private int indexOdakleUzimamoElementIzAktivnihElemenata = -1; 

    // ovo je ono sto trazimo
    private int[] trazeniNiz = new int[4];

    // ovde se cuvaju podaci o ranije unetim pokusajima
    private int[] ranijiPokusaji = new int[32];

    // ovde se cuvaju informacije o tome sta je korisnik ranije uradio
    private int[] uspesnostRanijiPokusaji = new int[32];

    // ovi nizovi floatova sadrze sve parametre za prikaz poena
    private float[] pocetnaPozicijaXPoen = new float[4];
    /// <summary>
    /// One entry per point display, matching the four objects in prikazPoena.
    /// </summary>
    private float[] pocetnaPozicijaYPoen = new float[4];
    private float[] krajnjaPozicijaYPoen = new float[4];
    private float[] trenutnaPozicijaYPoen = new float[4];
    private float[] timeOfAnimationPoeni = new float[4];
    private bool[] animacijaUTokuPoeni = new bool[4];

    // ovde cuvamo slicice za prikaz poena
    private GameObject[] prikazPoena = new GameObject[4];

    // ovde se odredjuje velicina, svakoj zvezdici ponaosob (zbog efekta malog podrhtavanja)
    private float sizeZvezdice1 = 1.0f;
    /// <summary>
    /// Each star has its own size so that the stars can tremble independently of each other.
    /// </summary>
    private float sizeZvezdice2 = 1.0f;
    private float sizeZvezdice3 = 1.0f;

    // ovde se cuvaju informacije o pocetnoj providnosti svake od zvezdica
    private float alphaZvezdice1 = 1.0f;
    private float alphaZvezdice2 = 1.0f;
    private float alphaZvezdice3 = 1.0f;

    // ovde su informacije o krajnjoj poziciji zvezdice do koje treba da dodjemo
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    /// <summary>
    /// These arrays are sized by the same constant that bounds the score-star loops.
    /// </summary>
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

    // ovde su informacije o trenutnoj poziciji svake od zvezdica
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

    // ovde se cuvaju informacije o pocetnoj providnosti svake od zvezdica
    private float[] alphaZvezdiceIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

    // ove informacije sluze da se kompletno u tacnom redosledu iscrtavaju zvezdice
    private float[] timeOfAnimationZvezdicaIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

    // ove informacije sluze da bismo videli da se ovaj procesl animacije zvezdice i dalje vrsi
    private bool[] animacijaUTokuScoreLevelCompleted = new bool[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

    // ovde su informacije o pobednickim zvezdicama koje se prebacuju iz vremena
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    /// <summary>
    /// These arrays are sized by the same constant that bounds the time-star loops.
    /// </summary>
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

    // ovde su informacije o trenutnoj poziciji svake od zvezdica
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

    // ovde se cuvaju informacije o pocetnoj providnosti svake od zvezdica
    private float[] alphaZvezdiceIzTime = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

    // ove informacije sluze da se kompletno u tacnom redosledu iscrtavaju zvezdice
    private float[] timeOfAnimationZvezdicaIzTime = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

    // ove informacije sluze da bismo videli da se ovaj procesl animacije zvezdice i dalje vrsi
    private bool[] animacijaUTokuTimeLevelCompleted = new bool[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

    // ovde se skupljaju podaci o poenima koji se prebacuju u frame
    private int[] brojPoenaKojiPrebacujemoUFrame = new int[1000];

    // ovde se cuva da li je u toku cekanje za prikaz poena
    private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[1000];

    // ovde se cuvaju informacije o tome koliko je vremena do sada proteklo od cekanja za prikaz poena
    private float[] vremeCekanjaZaPrikazPoena = new float[1000];

    // ovde se cuvaju svi potrebni game objekti
    private GameObject[] miniGameAktivniPokusaj = new GameObject[4];
    /// <summary>
    /// The 32 earlier attempts and their results are kept in parallel arrays, where index i in one
    /// belongs to index i in the other.
    /// </summary>
    private GameObject[] miniGameRanijiPokusaji = new GameObject[32];
    private GameObject[] miniGameUspesnostRanijiPokusaji = new GameObject[32];
    private GameObject[] miniGameElementiKojiSeUzimaju = new GameObject[6];

    // ove zvezdice trebaju da postoje stalno
    private GameObject[] zvezdicaScore = new GameObject[30];
    /// <summary>
    /// The 30 score stars and 70 time stars are created once and then only hidden or shown.
    /// </summary>
    private GameObject[] zvezdicaTime = new GameObject[70];

    /// <summary>
    /// Each branch fires only on an exact match, so any other level number keeps the element count
    /// and time limit left by the previous call, or the field defaults of 6 elements and 600
    /// seconds.
    /// </summary>
    public void PostaviBrojLevelaIOstaleParametre(int brLevela) {

		brojLevela = brLevela;

        // The time limit is in seconds, as the mm:ss display in LevelAktiviraj shows, so 600 gives
        // 10:00 on the clock.
        if (brLevela == UKUPAN_BROJ_REDOVA_U_MENIJU) {
			brojLevela = UKUPAN_BROJ_REDOVA_U_MENIJU;
			TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 4;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;
		}
		
		// Level 20 gives 5 different elements and 540 seconds, which shows as 09:00.
		if (brLevela == 20) {
			brojLevela = 20;
			TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 5;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
		}
		
		// This branch sets 5 different elements and 540 seconds, like the levels around it.
		if (brLevela == MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED) {
			brojLevela = MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;
			TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 5;
			
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
		}
		
		if (brLevela == 40) {
			brojLevela = 40;
			TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 5;
			
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
		}
		
		// From here on every listed level uses all 6 elements, and only the time limit shrinks:
		// 480 seconds (08:00), then 420 seconds (07:00).
		if (brLevela == 50) {
			brojLevela = 50;
			TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
			
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
		}
		
		if (brLevela == 60) {
			brojLevela = 60;
			TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
		}
		
		if (brLevela == MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED) {
			brojLevela = MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;
			TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
		}
		
		if (brLevela == 80) {
			brojLevela = 80;
			TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
		}
		
		// Level 90 is the first listed level with 420 seconds.
		if (brLevela == 90) {
			brojLevela = 90;
			TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
		}
		
		if (brLevela == 100) {
			brojLevela = 100;
			TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
		}
		
		if (brLevela == TIME_TEXT_POMERAJ_X) {
			brojLevela = TIME_TEXT_POMERAJ_X;
			TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
		}
		if (brLevela == UKUPAN_BROJ_NIVOA) {
			brojLevela = UKUPAN_BROJ_NIVOA;
			TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
		}
	}

	/// <summary>
	/// Positions must be computed first, because GamePlayUcitaj places every piece at the end
	/// positions held in the position arrays.
	/// </summary>
	public void InitLevel() {
        // prvo preracunavamav pozicije elemenata
        PreracunajPozicijeElemenata();
        // zatim vadimo podatke iz igre
        GamePlayUcitaj();
    }

    /// <summary>
    /// Every call instantiates a complete new set of objects, and the fields then point at the
    /// newest set.
    /// </summary>
    public void GamePlayUcitaj() {
        // ovde se nalazi pozadina
        pozadina = Instantiate(mustraPozadina,
                               new Vector3(0f,
                                           0f,
                                           0f),
                               Quaternion.identity);

        // ovde se nalazi objekat za vracanje u glavni meni
        backToMainMenu = Instantiate(mustraBackToMainMenu[0],
                                     new Vector3(928f,
                                                 -544f,
                                                 0f),
                                     Quaternion.identity);

        // ovde se nalazi platica na koju stavljamo broj poena
        score = Instantiate(mustraScore,
                            new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X,
                                        544f,
                                        0f),
                            Quaternion.identity);

        // ovo je text za SCORE
        textScore.transform.localPosition = new Vector3(-1079f,
                                                        491f,
                                                        0);
        // ovde se nalazi slicica na koju stavljamo vreme
        time = Instantiate(mustraTime,
                           new Vector3(889f,
                                       544f,
                                       0f),
                           Quaternion.identity);

        // ovo je text za TIME
        textTime.transform.localPosition = new Vector3(779f,
                                                       491f,
                                                       0);

        // ovde se nalazi dugme za preskakanje nivoa
        skip = Instantiate(mustraSkip[0],
                           new Vector3(0f,
                                       544f,
                                       0f),
                           Quaternion.identity);

        // tekst za score je na pocetku prazan
        textScore.text = string.Empty;

        // tekst za vreme
        textTime.text = "Time:";

        // ovde je definisan aktivni skup pozicija elemenata
        for (int i = 0;
                 i < 4;
                 i++) {
            // ovde se nalazi premestajuci element koji zelimo da stavimo u niz
            miniGameAktivniPokusaj[i] = Instantiate(mustraMiniGameAktivniPokusaj[0],
                                                    new Vector3(krajnjaPozicijaXElemenataAktivnogPokusaja[i],
                                                                krajnjaPozicijaYElemenataAktivnogPokusaja[i],
                                                                0),
                                                    Quaternion.identity);
        }

        // The prefab index follows the loop index, so mustraMiniGameElementiKojiSeUzimaju must
        // hold at least 6 prefabs, one per kind of element.
        for (int i = 0;
                 i < 6;
                 i++) {
            // ovde se nalaze elementi koje uzimamo
            miniGameElementiKojiSeUzimaju[i] = Instantiate(mustraMiniGameElementiKojiSeUzimaju[i],
                                                    new Vector3(krajnjaPozicijaXElemenataKojiSeUzima[i],
                                                                krajnjaPozicijaYElemenataKojiSeUzima[i],
                                                                0),
                                                    Quaternion.identity);
        }

        // ovde se crtaju ranije igrani tj. pokusani pokusaji
        for (int i = 0;
                 i < BROJ_ELEMENATA;
                 i++) {
            // BROJ_ELEMENATA must not exceed 32, the size of the arrays for earlier attempts and
            // their results.
            miniGameRanijiPokusaji[i] = Instantiate(mustraMiniGameRanijiPokusaji[0],
                                                    new Vector3(krajnjaPozicijaXElemenataRanijihPokusaja[i],
                                                                krajnjaPozicijaYElemenataRanijihPokusaja[i],
                                                                0),
                                                    Quaternion.identity);
            // Each result marker takes its X from the result arrays and its Y from the
            // earlier-attempt arrays.
            miniGameUspesnostRanijiPokusaji[i] = Instantiate(mustraMiniGameUspesnostRanijiPokusaji[0],
                                                    new Vector3(krajnjaPozicijaXElemenataUspesnostRanijihPokusaja[i],
                                                                krajnjaPozicijaYElemenataRanijihPokusaja[i],
                                                                0),
                                                    Quaternion.identity);
        }

        // ovde se nalazi premestajuci element koji zelimo da stavimo u niz
        aktivniElement = Instantiate(mustraMiniGameAktivniElement[0],
                                     new Vector3(0f,
                                                 0f,
                                                 0),
                                     Quaternion.identity);

        // ovde se nalazi senka premestajuceg elementa
        senkaAktivnogElementa = Instantiate(mustraMiniGameSenkaAktivnogElementa[0],
                                            new Vector3(0f,
                                                        0f,
                                                        0),
                                            Quaternion.identity);

        // ovde se nalazi pozadina za dijalog izbaci me iz ovog levela
        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina,
                                                new Vector3(0f,
                                                            0f,
                                                            0f),
                                                Quaternion.identity);

        // ovde se nalazi da dugme izbaci me iz ovog levela
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0],
                                           new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X,
                                                       -160f,
                                                       0f),
                                           Quaternion.identity);

        // ovde se nalazi da dugme zelim da ostanem u ovom levelu
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0],
                                          new Vector3(135f,
                                                      -160f,
                                                      0f),
                                          Quaternion.identity);

        // ovde se nalazi pozadina za dijalog vreme je isteklo
        timesUpPozadina = Instantiate(mustraTimesUpPozadina,
                                      new Vector3(0f,
                                                  0f,
                                                  0f),
                                      Quaternion.identity);

        // ovde se nalazi dugme da pokusamo ponovo
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0],
                                      new Vector3(0f,
                                                  -170f,
                                                  0f),
                                      Quaternion.identity);

        // ovde se nalazi pozadina za dijalog zavrsen nivo
        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina,
                                            new Vector3(0f,
                                                        0f,
                                                        0f),
                                            Quaternion.identity);

        // ovde se nalazi dugme za nastavak
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0],
                                            new Vector3(0f,
                                                        LEVEL_FINISHED_CONTINUE_KOORDINATA_Y,
                                                        0f),
                                            Quaternion.identity);

        // ovde se nalazi pozadina za dijalog WATCH OUT
        watchOutPozadina = Instantiate(mustraWatchOutPozadina,
                                       new Vector3(657f,
                                                   50f,
                                                   0f),
                                       Quaternion.identity);

        // ovde se nalazi dugme OK na dijalogu WATCH OUT
        watchOutOK = Instantiate(mustraWatchOutOK[0],
                                 new Vector3(657f,
                                             WATCH_OUT_OK_KOORDINATA_Y,
                                             0f),
                                 Quaternion.identity);

        // ovde se nalazi strelica na dijalogu WATCH OUT
        watchOutStrelica = Instantiate(mustraWatchOutStrelica,
                                       new Vector3(889f,
                                                   WATCH_OUT_STRELICA_KOORDINATA_Y,
                                                   0f),
                                       Quaternion.identity);
        // The arrow on the WATCH OUT dialog is turned about the Z axis only, by the value of this
        // constant in degrees.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0f,
                                                                  0f,
                                                                  TIMES_UP_MENI_NASLOV_KOORDINATA_Y);

        // ovde se nalazi pozadina za dijalog relaxed mode
        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina,
                                          new Vector3(587f,
                                                      50f,
                                                      0f),
                                          Quaternion.identity);

        // ovde se nalazi dugme OK na dijalogu relaxed mode
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0],
                                    new Vector3(587f,
                                                RELAXED_MODE_OK_KOORDINATA_Y,
                                                0f),
                                    Quaternion.identity);
        
        // ovde se nalazi pozadina za SKIP dijalog
        skipPozadina = Instantiate(mustraSkipPozadina,
                                   new Vector3(0f,
                                               0f,
                                               0f),
                                   Quaternion.identity);

        // ovde se nalazi dugme da preskocimo nivo
        skipSkip = Instantiate(mustraSkipSkip[0],
                               new Vector3(0f,
                                           SKIP_SKIP_KOORDINATA_Y,
                                           0f),
                               Quaternion.identity);

        // ovde se nalazi dugme da nastavimo nivo
        skipResume = Instantiate(mustraSkipResume[0],
                                 new Vector3(0f,
                                             SKIP_RESUME_KOORDINATA_Y,
                                             0f),
                                 Quaternion.identity);

        // ovde se nalazi pozadina za objasnjenje prvog nivoa
        objasnjenjePrviNivoPozadina = Instantiate(mustraObjasnjenjePrviNivoPozadina,
                                                  new Vector3(390f,
                                                              0f,
                                                              0f),
                                                  Quaternion.identity);

        // ovde se nalazi slicica za objasnjenje prvog nivoa
        objasnjenjePrviNivoSlicica = Instantiate(mustraObjasnjenjePrviNivoSlicica,
                                                 new Vector3(390f,
                                                             240f,
                                                             0f),
                                                 Quaternion.identity);

        // ovde se nalazi element za tacnu poziciju
        objasnjenjePrviNivoElementTacno = Instantiate(mustraObjasnjenjePrviNivoElementTacno,
                                                      new Vector3(10f,
                                                                  -110f,
                                                                  0f),
                                                      Quaternion.identity);

        // ovde se nalazi element sa znakom pitanja
        objasnjenjePrviNivoZnakPitanja = Instantiate(mustraObjasnjenjePrviNivoElementZnakPitanja,
                                                     new Vector3(10f,
                                                                 -170f,
                                                                 0f),
                                                     Quaternion.identity);

        // ovde se nalazi element koji nije prisutan
        objasnjenjePrviNivoElementNijePrisutan = Instantiate(mustraObjasnjenjePrviNivoElementNijePrisutan,
                                                             new Vector3(10f,
                                                                         -230f,
                                                                         0f),
                                                             Quaternion.identity);

        // ovde se nalazi dugme OK za objasnjenje prvog nivoa
        objasnjenjePrviNivoOK = Instantiate(mustraObjasnjenjePrviNivoOK[0],
                                            new Vector3(390f,
                                                        OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y,
                                                        0f),
                                            Quaternion.identity);

        // ovde se nalazi slicica ovog dijaloga
        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X,
                                                                          RELAXED_MODE_TOGLE_KOORDINATA_Y,
                                                                          0);
        // The toggle mirrors the saved mode: 0 means timed, and any other value means relaxed, the
        // same split LevelAktiviraj uses for the clock text.
        if (currentPlayerTimedRelaxedMode == 0) {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else {
            levelTimedRelaxedModeToggle.isOn = true;
        }

        // Four point displays are created, one for each slot in an attempt. They start at the
        // origin and are placed later.
        for (int i = 0;
         i < 4;
         i++) {
            // ovde se nalazi slicica za prikaz poena
            prikazPoena[i] = Instantiate(mustraPrikazPoena,
                                         new Vector3(0f,
                                                     0f,
                                                     0),
                                         Quaternion.identity);
        }

        // ovde se nalaze veliki objekti za 3 zvezdice
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika,
                                      new Vector3(-170f,
                                                  -40f,
                                                  0f),
                                      Quaternion.identity);
        // The middle large star sits higher, at y 0, while the outer stars sit at -40.
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika,
                                      new Vector3(0f,
                                                  0f,
                                                  0f),
                                      Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika,
                                      new Vector3(170f,
                                                  -40f,
                                                  0f),
                                      Quaternion.identity);
        
        // ovde se nalaze veliki objekti za 3 zvezdice
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost,
                                           new Vector3(-170f,
                                                       -40f,
                                                       0f),
                                           Quaternion.identity);
        // Each ghost star is created at the same position as its large star, so the two overlap
        // exactly.
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost,
                                           new Vector3(0f,
                                                       0f,
                                                       0f),
                                           Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost,
                                           new Vector3(170f,
                                                       -40f,
                                                       0f),
                                           Quaternion.identity);
        
        // ovde se radi rotiranje 1. i 3. zvezdice
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20);
        // The first star is tilted by 20 degrees, and the third by the value of this constant.
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y);

        // ovde se nalaze zvezdice iz score-a
        for (int i = 0;
                 i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;
                 i++) {
            // Every score star starts on the score plate, at the same point the plate itself was
            // created.
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore,
                                    new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X,
                                                544f,
                                                0),
                                    Quaternion.identity);
        }

        // ovde se nalaze zvezdice iz time-a
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
            // Every time star starts on the time plate at (889, 544), and the count must be at
            // most 70, the size of zvezdicaTime.
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime,
                                    new Vector3(889f,
                                                544f,
                                                0),
                                    Quaternion.identity);
        }

        // ova slicica sluzi za tekst <LEVEL COMPLETED>
        textLevelCompleted.transform.localPosition = new Vector3(130f,
                                                                 115f,
                                                                 0);
    }

    /// <summary>
    /// The per-attempt state is reset before saved progress is read, so that anything the file
    /// provides overwrites these defaults.
    /// </summary>
    public void LevelAktiviraj(bool nastavljamPostojecuIgru) {
        // postavi neke od stvari na default polozaj
        textScore.transform.localPosition = new Vector3(-1079f,
                                                        491f,
                                                        0);
        // Both text positions are set again here because the texts may have been moved while the
        // level was not active.
        textTime.transform.localPosition = new Vector3(779f,
                                                       491f,
                                                       0);

        // The attempt counter is zeroed on both paths, new and resumed.
        ukupanBrojPokusaja = 0;
 
        // ovde se obnavljaju elementi koji su postavljeni
        for (int i = 0;
                 i < 4;
                 i++) {
            // resenost elementa i postavljenost elementa su svedeni na false
            elementJeResen[i] = false;
            // Each of the four slots in the current attempt starts empty and unsolved.
            elementJePostavljen[i] = false;

            // a indeks elementa koji je postavljen glasi -1
            vrstaElementaKojiJePostavljen[i] = -1;
        }

        // ovde se obnavljaju informacije o ranijim pokusajima
        for (int i = 0;
                 i < BROJ_ELEMENATA;
                 i++) {
            // -1 marks a slot that holds no earlier attempt or result yet.
            ranijiPokusaji[i] = -1;
            uspesnostRanijiPokusaji[i] = -1;
        }

        // prvo uzimamo podatke o time-u i relaxed modu
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        // uzimamo podatke o tome u kojoj je poziciji igra
        if (nastavljamPostojecuIgru) {
            // On resume the time, score and stars come from the player's saved progress and are
            // not reset here.
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
        }
        else {
            // The whole time limit for this level is given, so PostaviBrojLevelaIOstaleParametre
            // has to run first.
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            // The float copy of the remaining time starts equal to the whole-second value.
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            // Only a new game recomputes positions. A resumed game keeps whatever positions are
            // already stored.
            PreracunajPozicijeElemenata();
        }

        // postavi elemente na preracunate pozicije
        PostaviElementeNaPreracunatimPozicijama();

        // a zatim i aktiviraj one koji su postavjeni, kao i da se postave na odgovarajuce pozicije
        UpaliOneElementeKojeTrebaNaOsnovuRaspolozivihPodataka();

        // sad vazi da pokusaj nije u toku
        indexAktivnogElementa = -1;
        // No piece is being dragged when the level starts.
        aktivniElementPostoji = false;

        // iskljuci ovaj premestajuci element, jer se on pojavljuje kasnije
        aktivniElement.SetActive(false);

        // iskljuci ovaj premestajuci element, jer se on pojavljuje kasnije
        senkaAktivnogElementa.SetActive(false);

        // ovde se iscrtava pozadina
        pozadina.SetActive(true);

        // ovde se iscrtava dugme za povratak u glavni meni
        backToMainMenu.SetActive(true);

        // iscrtavamo slicicu koja sluzi za score
        score.SetActive(true);
        time.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);
        skip.SetActive(true);

        // The WATCH OUT dialog is marked as not yet shown for this run of the level.
        watchOutJeAktiviran = false;


        // 0 means timed mode, so only then is the clock shown.
        if (currentPlayerTimedRelaxedMode == 0) {
            // onda ovde upisujem preostalo vreme
            int minutes = currentPlayerPreostaloVreme / 60;
            int seconds = currentPlayerPreostaloVreme % 60;
            // tekuci pomeraj - da se dobije struktura mm:ss
            int tacnaCifraIzSekunde = seconds % 10;
            // Splitting the time into single digits keeps a leading zero, so 5 seconds prints as
            // "05".
            int cifraDesetineSekunde = seconds / 10;
            int tacnaCifraIzMinuta = minutes % 10;
            int cifraDesetineMinuta = minutes / 10;

            textTime.text = "Time:   "
            + System.Convert.ToString(cifraDesetineMinuta)
            + System.Convert.ToString(tacnaCifraIzMinuta)
            + ":"
            + System.Convert.ToString(cifraDesetineSekunde)
            + System.Convert.ToString(tacnaCifraIzSekunde);
        }
        else {
            // Relaxed mode shows this word in place of a clock.
            textTime.text = "RELAXED";
        }

        // ovde upisujemo broj poena
        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
    }

    /// <summary>
    /// Objects are only hidden here, not destroyed, so LevelAktiviraj can show them again without
    /// creating them anew.
    /// </summary>
    public void LevelDeaktiviraj() {
        // iskljuci pozadinu
        pozadina.SetActive(false);

        // iskljuci dugme za back to main menu
        backToMainMenu.SetActive(false);

        // iskljuci score slicicu
        score.SetActive(false);

        // iskljuci time slicicu
        time.SetActive(false);

        // iskljuci skip slicicu
        skip.SetActive(false);

        // iskljuci slicicu za ostale tekstove
        slikaZaOstaleTextoveULevelu.SetActive(false);

        // iskljuci onda sve te objekte koji su se pojavljivali na pocetku nivoa za postavljanje
        // znaci iskljuci aktivne pokusaje
        for (int i = 0;
                 i < 4;
                 i++) {
            // This runs on objects created in GamePlayUcitaj, so it requires that method to have
            // run first.
            miniGameAktivniPokusaj[i].SetActive(false);
        }

        // iskljuci elemente koje se uzimaju na dole
        for (int i = 0;
                 i < 6;
                 i++) {
            miniGameElementiKojiSeUzimaju[i].SetActive(false);
        }

        // ovde se iskljucuju ranije igrani tj. pokusani pokusaji
        for (int i = 0;
                 i < BROJ_ELEMENATA;
                 i++) {
            // The loop bound must match the one used when these objects were created in
            // GamePlayUcitaj.
            miniGameRanijiPokusaji[i].SetActive(false);
            miniGameUspesnostRanijiPokusaji[i].SetActive(false);
        }

        // ovde se nalazi premestajuci element koji zelimo da stavimo u niz
        aktivniElement.SetActive(false);

        // ovde se nalazi senka premestajuceg elementa
        senkaAktivnogElementa.SetActive(false);

        // iskljuci prikaz poena
        for (int i = 0;
                 i < 4;
                 i++) {
            prikazPoena[i].SetActive(false);
        }

        // iskljuci slicicu <PITAM SE DA LI ZELI> da izadjem iz ovog nivoa
        leaveCurrentLevelPozadina.SetActive(false);

        // iskljuci slicicu <DA> da izadjem iz ovog nivoa
        leaveCurrentLevelYes.SetActive(false);

        // iskljuci slicicu <NE> da ostanem u ovom nivou
        leaveCurrentLevelNo.SetActive(false);

        // iskljuci slicicu <VREME JE ISTEKLO>
        timesUpPozadina.SetActive(false);

        // iskljuci slicicu <TRY AGAIN>
        timesUpTryAgain.SetActive(false);

        // iskljuci slicicu <LEVEL COMPLETED>
        levelFinishedPozadina.SetActive(false);

        // iskljuci slicicu <CONTINUE>
        levelFinishedContinue.SetActive(false);

        // iskljuci slicicu <WATCH OUT>
        watchOutPozadina.SetActive(false);

        // iskljuci slicicu <OK>
        watchOutOK.SetActive(false);

        // iskljuci slicicu <STRELICA>
        watchOutStrelica.SetActive(false);

        // iskljuci slicicu <RELAXED MODE>
        relaxedModePozadina.SetActive(false);

        // iskljuci slicicu <OK>
        relaxedModeOK.SetActive(false);

        // iskljuci slicicu za SKIP dijalog
        skipPozadina.SetActive(false);

        // iskljuci slicicu <SKIP>
        skipSkip.SetActive(false);

        // iskljuci slicicu <RESUME>
        skipResume.SetActive(false);

        // iskljuci slicicu za nivo Timed Relaxed Mode
        slikaZaLevelTimedRelaxedMode.SetActive(false);

        // iskljuci pozadinu objasnjenja prvog nivoa
        objasnjenjePrviNivoPozadina.SetActive(false);

        // iskljuci slicicu objasnjenja prvog nivoa
        objasnjenjePrviNivoSlicica.SetActive(false);

        // iskljuci element za tacnu poziciju
        objasnjenjePrviNivoElementTacno.SetActive(false);

        // iskljuci element sa znakom pitanja
        objasnjenjePrviNivoZnakPitanja.SetActive(false);
        
        // iskljuci element koji nije prisutan
        objasnjenjePrviNivoElementNijePrisutan.SetActive(false);

        // iskljuci slicicu <OK> objasnjenja prvog nivoa
        objasnjenjePrviNivoOK.SetActive(false);

        // iskljuci velike zvezdice
        zvezdica1Velika.SetActive(false);
        // The ghost stars are hidden together with the large stars.
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);
        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        // iskljuci zvezdice iz score-a
        for (int i = 0;
                 i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;
                 i++) {
            zvezdicaScore[i].SetActive(false);
        }

        // iskljuci zvezdice iz time-a
        for (int i = 0;
                 i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;
                 i++) {
            zvezdicaTime[i].SetActive(false);
        }

        // slicica za tekst <LEVEL COMPLETED>
        slikaZaTextLevelCompleted.SetActive(false);
    }

    /// <summary>
    /// The fade-in timer is zeroed so that time since the level started can be measured from this
    /// point.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero() {
        // ovde se restart-uje jer cemo u pocetku igranja nekog nivoa
        // moci da gledamo koliko je vremena proslo od pokretanja igre (fade-a)
        timeOfAnimationFadeIn = 0;
    }

    /// <summary>
    /// Every renderer is set to fully transparent black, which is the starting point of a fade-in.
    /// </summary>
    public void LevelZatamni() {
        // zatamni pozadinu
        pozadina.GetComponent<Renderer>().material.color = new Color(0,
                                                                     0,
                                                                     0,
                                                                     0);

        // zatamni dugme za povratak u glavni meni
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0,
                                                                           0,
                                                                           0,
                                                                           0);

        // zatamni score slicicu
        score.GetComponent<Renderer>().material.color = new Color(0,
                                                                  0,
                                                                  0,
                                                                  0);

        // zatamni time slicicu
        time.GetComponent<Renderer>().material.color = new Color(0,
                                                                 0,
                                                                 0,
                                                                 0);

        // zatamni skip slicicu
        skip.GetComponent<Renderer>().material.color = new Color(0,
                                                                 0,
                                                                 0,
                                                                 0);

        // zatamni aktivne pokusaje
        for (int i = 0;
                 i < 4;
                 i++) {
            // All four slots of the current attempt start the fade fully transparent.
            miniGameAktivniPokusaj[i].GetComponent<Renderer>().material.color = new Color(0,
                                                                                          0,
                                                                                          0,
                                                                                          0);
        }

        // zatamni elemente koje se uzimaju na dole
        for (int i = 0;
                 i < 6;
                 i++) {
            miniGameElementiKojiSeUzimaju[i].GetComponent<Renderer>().material.color = new Color(0,
                                                                                                 0,
                                                                                                 0,
                                                                                                 0);
        }

        // zatamni ranije igrane tj. pokusane pokusaje
        for (int i = 0;
                 i < BROJ_ELEMENATA;
                 i++) {
            // The earlier attempts and their result markers are both made fully transparent.
            miniGameRanijiPokusaji[i].GetComponent<Renderer>().material.color = new Color(0,
                                                                                          0,
                                                                                          0,
                                                                                          0);
            miniGameUspesnostRanijiPokusaji[i].GetComponent<Renderer>().material.color = new Color(0,
                                                                                                   0,
                                                                                                   0,
                                                                                                   0);
        }

        // ovde se nalazi premestajuci element koji zelimo da stavimo u niz
        aktivniElement.GetComponent<Renderer>().material.color = new Color(0,
                                                                           0,
                                                                           0,
                                                                           0);

        // ovde se nalazi senka premestajuceg elementa
        senkaAktivnogElementa.GetComponent<Renderer>().material.color = new Color(0,
                                                                                  0,
                                                                                  0,
                                                                                  0);

        // zatamni text u score-u
        textScore.color = new Color(0,
                                    0,
                                    0,
                                    0);

        // zatamni text u time-u
        textTime.color = new Color(0,
                                   0,
                                   0,
                                   0);
    }
}
