using UnityEngine;
using UnityEngine.UI;
using System;

public partial class MiniGame05 : MonoBehaviour {


    // pozicioniranje texta na canvas-u
    public GameObject slikaZaOstaleTextoveULevelu;

    // objekti za text score i time
    public Text textScore;
    public Text textTime;

    // pomeraj texta level completed
    public GameObject slikaZaTextLevelCompleted;

    // text level completed
    public Text textLevelCompleted;

    // ukupan broj nivoa u mini gemu
    private const int UKUPAN_BROJ_NIVOA = 120;

    // jedan red u meniju ima ukupno deset dugmica
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    // poeni koje ima igrac u ovom nivou
    private int currentPlayerBrojPoena;

    // privremeno se cuva stanje igraca sa koliko tajmera je zavrsio trenutni level
    public int currentPlayerPreostaloVreme;
    private float currentPlayerFloatPreostaloVreme;
    public int currentPlayerTimedRelaxedMode;

    // privremeno se cuva koliko zvezdica je igrac osvojio u trenutnom nivou
    private int currentPlayerOsvojenBrojZvezdica;
    private int brojZvezdica;

    // ovde se pamti pocetno vreme fade-a
    private float timeOfAnimationFadeIn;

    /// <summary>
    /// Eight earlier attempts of four pieces each. This bounds every loop over the 32-slot arrays
    /// of earlier attempts and their results, so it must not exceed 32.
    /// </summary>
    private const int BROJ_ELEMENATA = 32;

    /// <summary>
    /// Piece 0 of the first earlier attempt sits at the top left of the board. Attempts run down
    /// in rows, one row of four pieces each, so the eight rows reach from y 400 to y -300.
    /// </summary>
    private const float KOORDINATA_X_NULTOG_RANIJEG_POKUSAJA = -760;
    private const float KOORDINATA_Y_NULTOG_RANIJEG_POKUSAJA = 400;

    // rastojanje susednih elemenata u jednom pokusaju i susednih pokusaja
    private const float RASTOJANJE_SUSEDNIH_ELEMENATA = 120;
    private const float RASTOJANJE_SUSEDNIH_POKUSAJA = 100;

    /// <summary>
    /// The four result markers of an attempt stand in a row to the right of its pieces, at the same
    /// height, from x -280 to x -130.
    /// </summary>
    private const float KOORDINATA_X_NULTE_USPESNOSTI_RANIJEG_POKUSAJA = -280;
    private const float RASTOJANJE_SUSEDNIH_USPESNOSTI = 50;

    /// <summary>
    /// The four slots of the current attempt stand under the board, in the same columns as the
    /// earlier attempts. The pieces to pick up stand on the same row to the right, 120 apart, from
    /// x 100 to x 700.
    /// </summary>
    private const float KOORDINATA_Y_AKTIVNOG_POKUSAJA = -440;
    private const float KOORDINATA_X_NULTOG_ELEMENTA_KOJI_SE_UZIMA = 100;

    // ukupan broj pokusaja u ovom nivou
    private int ukupanBrojPokusaja;

    // indeks elementa koji se trenutno prenosi, -1 ako ga nema
    private int indexAktivnogElementa;

    // da li postoji element koji se trenutno prenosi
    private bool aktivniElementPostoji;

    // score
    private const int TIME_TEXT_POMERAJ_X = +110;

    // prikaz poena
    public GameObject mustraPrikazPoena;

    // leave current level
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135;

    /// <summary>
    /// Besides the dialog title height, this value turns the WATCH OUT arrow by 180 degrees in
    /// GamePlayUcitaj, as in MiniGame03.
    /// </summary>
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 180;
    /// <summary>
    /// Besides the dialog row height, this value tilts the third large star by -20 degrees in
    /// GamePlayUcitaj, the mirror of the first star's 20, as in MiniGame03.
    /// </summary>
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = -20;

    // level finished
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;

    // watch out
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140;
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;

    public bool watchOutJeAktiviran;

    // relaxed mode
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -200;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120;

    // skip
    private const float SKIP_SKIP_KOORDINATA_Y = -100;
    private const float SKIP_RESUME_KOORDINATA_Y = -220;

    /// <summary>
    /// At most 30 plus 70 stars are released from score and time in the level completed screen.
    /// The same values are used as level numbers 30 and 70 in PostaviBrojLevelaIOstaleParametre.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;

    // zvezdice iz score-a polaze sa same score platice
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -889;

    // objasnjenje prvi nivo
    private const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y = -270;

    // objekti sami
    public GameObject mustraPozadina;
    public GameObject[] mustraBackToMainMenu;
    public GameObject mustraScore;
    public GameObject mustraTime;
    public GameObject[] mustraSkip;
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

    // zvezdica koja se castije
    public GameObject mustraZvezdicaScore;
    public GameObject mustraZvezdicaTime;

    /// <summary>
    /// GamePlayUcitaj uses entry [0] of each array except mustraMiniGameElementiKojiSeUzimaju,
    /// which needs one prefab for each of the 6 kinds of piece.
    /// </summary>
    public GameObject[] mustraMiniGameAktivniPokusaj;
    public GameObject[] mustraMiniGameElementiKojiSeUzimaju;
    public GameObject[] mustraMiniGameRanijiPokusaji;
    public GameObject[] mustraMiniGameUspesnostRanijiPokusaji;
    public GameObject[] mustraMiniGameAktivniElement;
    public GameObject[] mustraMiniGameSenkaAktivnogElementa;

    // instance objekata samih
    private GameObject pozadina;
    private GameObject backToMainMenu;
    private GameObject score;
    private GameObject time;
    private GameObject skip;
    private GameObject leaveCurrentLevelPozadina;
    private GameObject leaveCurrentLevelYes;
    private GameObject leaveCurrentLevelNo;
    private GameObject timesUpPozadina;
    private GameObject timesUpTryAgain;
    private GameObject levelFinishedPozadina;
    private GameObject levelFinishedContinue;
    private GameObject watchOutPozadina;
    private GameObject watchOutOK;
    private GameObject watchOutStrelica;
    private GameObject relaxedModePozadina;
    private GameObject relaxedModeOK;
    private GameObject skipPozadina;
    private GameObject skipSkip;
    private GameObject skipResume;

    // premestajuci element i njegova senka
    private GameObject aktivniElement;
    private GameObject senkaAktivnogElementa;

    // level timed relaxed mode
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;

    // zvezdice u level completed
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;
    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;

    // objasnjenje prvi nivo - za instanciranje objekata
    public GameObject mustraObjasnjenjePrviNivoPozadina;
    public GameObject mustraObjasnjenjePrviNivoSlicica;
    public GameObject mustraObjasnjenjePrviNivoElementTacno;
    public GameObject mustraObjasnjenjePrviNivoElementZnakPitanja;
    public GameObject mustraObjasnjenjePrviNivoElementNijePrisutan;
    public GameObject[] mustraObjasnjenjePrviNivoOK;

    private GameObject objasnjenjePrviNivoPozadina;
    private GameObject objasnjenjePrviNivoSlicica;
    private GameObject objasnjenjePrviNivoElementTacno;
    private GameObject objasnjenjePrviNivoZnakPitanja;
    private GameObject objasnjenjePrviNivoElementNijePrisutan;
    private GameObject objasnjenjePrviNivoOK;

    /// <summary>
    /// Start, current and end positions are made equal, so nothing moves until an end position is
    /// changed. Index i of the earlier attempts is piece i % 4 of attempt i / 4, and its result
    /// marker has the same index.
    /// </summary>
    public void PreracunajPozicijeElemenata() {
        // ovde se preracunavaju pozicije ranijih pokusaja i njihove uspesnosti
        for (int i = 0;
                 i < BROJ_ELEMENATA;
                 i++) {
            // kolona je mesto elementa u pokusaju, a red je redni broj pokusaja
            int kolona = i % 4;
            int red = i / 4;

            krajnjaPozicijaXElemenataRanijihPokusaja[i] = KOORDINATA_X_NULTOG_RANIJEG_POKUSAJA + kolona * RASTOJANJE_SUSEDNIH_ELEMENATA;
            krajnjaPozicijaYElemenataRanijihPokusaja[i] = KOORDINATA_Y_NULTOG_RANIJEG_POKUSAJA - red * RASTOJANJE_SUSEDNIH_POKUSAJA;
            pocetnaPozicijaXElemenataRanijihPokusaja[i] = krajnjaPozicijaXElemenataRanijihPokusaja[i];
            pocetnaPozicijaYElemenataRanijihPokusaja[i] = krajnjaPozicijaYElemenataRanijihPokusaja[i];
            trenutnaPozicijaXElemenataRanijihPokusaja[i] = krajnjaPozicijaXElemenataRanijihPokusaja[i];
            trenutnaPozicijaYElemenataRanijihPokusaja[i] = krajnjaPozicijaYElemenataRanijihPokusaja[i];

            // uspesnost je u istom redu, desno od pokusaja
            krajnjaPozicijaXElemenataUspesnostRanijihPokusaja[i] = KOORDINATA_X_NULTE_USPESNOSTI_RANIJEG_POKUSAJA + kolona * RASTOJANJE_SUSEDNIH_USPESNOSTI;
            krajnjaPozicijaYElemenataUspesnostRanijihPokusaja[i] = krajnjaPozicijaYElemenataRanijihPokusaja[i];
            pocetnaPozicijaXElemenataUspesnostRanijihPokusaja[i] = krajnjaPozicijaXElemenataUspesnostRanijihPokusaja[i];
            pocetnaPozicijaYElemenataUspesnostRanijihPokusaja[i] = krajnjaPozicijaYElemenataUspesnostRanijihPokusaja[i];
            trenutnaPozicijaXElemenataUspesnostRanijihPokusaja[i] = krajnjaPozicijaXElemenataUspesnostRanijihPokusaja[i];
            trenutnaPozicijaYElemenataUspesnostRanijihPokusaja[i] = krajnjaPozicijaYElemenataUspesnostRanijihPokusaja[i];
        }

        // ovde se preracunavaju pozicije aktivnog pokusaja, ispod ranijih pokusaja
        for (int i = 0;
                 i < 4;
                 i++) {
            krajnjaPozicijaXElemenataAktivnogPokusaja[i] = KOORDINATA_X_NULTOG_RANIJEG_POKUSAJA + i * RASTOJANJE_SUSEDNIH_ELEMENATA;
            krajnjaPozicijaYElemenataAktivnogPokusaja[i] = KOORDINATA_Y_AKTIVNOG_POKUSAJA;
        }

        // ovde se preracunavaju pozicije elemenata koji se uzimaju
        for (int i = 0;
                 i < 6;
                 i++) {
            krajnjaPozicijaXElemenataKojiSeUzima[i] = KOORDINATA_X_NULTOG_ELEMENTA_KOJI_SE_UZIMA + i * RASTOJANJE_SUSEDNIH_ELEMENATA;
            krajnjaPozicijaYElemenataKojiSeUzima[i] = KOORDINATA_Y_AKTIVNOG_POKUSAJA;
        }
    }

    /// <summary>
    /// Moves the objects made in GamePlayUcitaj to the end positions, so GamePlayUcitaj must have
    /// run first. A resumed game uses the positions already stored.
    /// </summary>
    public void PostaviElementeNaPreracunatimPozicijama() {
        // postavi aktivni pokusaj
        for (int i = 0;
                 i < 4;
                 i++) {
            miniGameAktivniPokusaj[i].transform.localPosition = new Vector3(krajnjaPozicijaXElemenataAktivnogPokusaja[i],
                                                                            krajnjaPozicijaYElemenataAktivnogPokusaja[i],
                                                                            0);
        }

        // postavi elemente koji se uzimaju
        for (int i = 0;
                 i < 6;
                 i++) {
            miniGameElementiKojiSeUzimaju[i].transform.localPosition = new Vector3(krajnjaPozicijaXElemenataKojiSeUzima[i],
                                                                                   krajnjaPozicijaYElemenataKojiSeUzima[i],
                                                                                   0);
        }

        // postavi ranije pokusaje i njihovu uspesnost
        for (int i = 0;
                 i < BROJ_ELEMENATA;
                 i++) {
            miniGameRanijiPokusaji[i].transform.localPosition = new Vector3(krajnjaPozicijaXElemenataRanijihPokusaja[i],
                                                                            krajnjaPozicijaYElemenataRanijihPokusaja[i],
                                                                            0);
            miniGameUspesnostRanijiPokusaji[i].transform.localPosition = new Vector3(krajnjaPozicijaXElemenataUspesnostRanijihPokusaja[i],
                                                                                     krajnjaPozicijaYElemenataUspesnostRanijihPokusaja[i],
                                                                                     0);
        }
    }

    /// <summary>
    /// The four slots of the current attempt are always shown. Only the first
    /// TRENUTNI_BROJ_RAZLICITIH_ELEMENATA kinds of piece are in play, and an earlier attempt or
    /// result is shown only where it holds a value other than -1.
    /// </summary>
    public void UpaliOneElementeKojeTrebaNaOsnovuRaspolozivihPodataka() {
        // upali aktivni pokusaj
        for (int i = 0;
                 i < 4;
                 i++) {
            miniGameAktivniPokusaj[i].SetActive(true);
        }

        // upali samo one elemente koji su u igri u ovom nivou
        for (int i = 0;
                 i < 6;
                 i++) {
            if (i < TRENUTNI_BROJ_RAZLICITIH_ELEMENATA) {
                miniGameElementiKojiSeUzimaju[i].SetActive(true);
            }
            else {
                miniGameElementiKojiSeUzimaju[i].SetActive(false);
            }
        }

        // upali samo one ranije pokusaje i uspesnosti koji postoje
        for (int i = 0;
                 i < BROJ_ELEMENATA;
                 i++) {
            if (ranijiPokusaji[i] != -1) {
                miniGameRanijiPokusaji[i].SetActive(true);
            }
            else {
                miniGameRanijiPokusaji[i].SetActive(false);
            }

            if (uspesnostRanijiPokusaji[i] != -1) {
                miniGameUspesnostRanijiPokusaji[i].SetActive(true);
            }
            else {
                miniGameUspesnostRanijiPokusaji[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Reads only the mode digit at offset 37 and sets the toggle from it. As in MiniGame03, the
    /// file is chosen by activePlayerIndex and the index parameter is unused.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index) {
        string docpath = Application.persistentDataPath;

        string sadrzajFajla = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        currentPlayerTimedRelaxedMode = (int)(sadrzajFajla[37]) - 48;

        // 0 je timed mode, sve ostalo je relaxed mode
        if (currentPlayerTimedRelaxedMode == 0) {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else {
            levelTimedRelaxedModeToggle.isOn = true;
        }
    }

    /// <summary>
    /// Loads score (offsets 26-32), remaining time (33-36, mmss), mode (37) and the star digit of
    /// brojLevela (300 + brojLevela - 1) from the active player's file, as MiniGame03 does. No
    /// board is saved for this mini game. brojLevela must be set first, and the index parameter is
    /// unused.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index) {
        // uzmi progress aktivnog igraca
        string docpath = Application.persistentDataPath;

        string sadrzajFajla = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        currentPlayerBrojPoena = 1000000 * ((int)(sadrzajFajla[26]) - 48) +
                                 100000 * ((int)(sadrzajFajla[27]) - 48) +
                                 10000 * ((int)(sadrzajFajla[28]) - 48) +
                                 1000 * ((int)(sadrzajFajla[29]) - 48) +
                                 100 * ((int)(sadrzajFajla[30]) - 48) +
                                 10 * ((int)(sadrzajFajla[31]) - 48) +
                                 1 * ((int)(sadrzajFajla[32]) - 48);

        // vreme je zapisano kao mmss, pa "1234" daje 600 + 120 + 30 + 4 = 754 sekunde
        currentPlayerPreostaloVreme = 600 * ((int)(sadrzajFajla[33]) - 48) +
                                      60 * ((int)(sadrzajFajla[34]) - 48) +
                                      10 * ((int)(sadrzajFajla[35]) - 48) +
                                      1 * ((int)(sadrzajFajla[36]) - 48);

        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        currentPlayerTimedRelaxedMode = (int)(sadrzajFajla[37]) - 48;

        // 0 je timed mode, sve ostalo je relaxed mode
        if (currentPlayerTimedRelaxedMode == 0) {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else {
            levelTimedRelaxedModeToggle.isOn = true;
        }

        // broj zvezdica za ovaj nivo
        currentPlayerOsvojenBrojZvezdica = (int)(sadrzajFajla[300 + brojLevela - 1]) - 48;
    }
}
