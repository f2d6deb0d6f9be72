using UnityEngine;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour {

public Text[] ispisPredmeta = new Text[12];// Sadrzi niz Text-ova koji predstavljaju tekstove koji ispisuju pronadjene predmete.
public Text[] textUMeniju = new Text[10];

public int brojLevela = 3;

// ---

private int activePlayerIndex = -1; // Sadrzi trenutnog aktivnog Player-a.
/// <summary>
/// A limit of 900 seconds is 15 minutes of play in timed mode.
/// </summary>
private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900; // Sadrzi broj sekundi ukupnog vremena igranja u timed modu.
private float[] PREDMET_KOORDINATA_X = new float[24]; // Sadrzi horizontalne koordinate svih predmeta koji moraju biti pronidjeni od strane Player-a.
private float[] PREDMET_KOORDINATA_Y = new float[24]; // Sadrzi vertikalne koordinate svih predmeta koji moraju biti pronidjeni od strane Player-a.
private float[] PREDMET_UVECAN_KOORDINATA_X = new float[24]; // Sadrzi horizontalne koordinate svih predmeta koji moraju biti pronidjeni od strane Player-a posle zumiranja.
private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[24]; // Sadrzi vertikalne koordinate svih predmeta koji moraju biti pronidjeni od strane Player-a posle zumiranja.
private float[] aktuelnaPozicijaXPredmeta = new float[24]; // Sadrzi aktuelne horizontalne pozicije prikaza svih predmeta koji moraju biti pronidjeni od strane Player-a.
private float[] aktuelnaPozicijaYPredmeta = new float[24]; // Sadrzi aktuelne vertikalne pozicije prikaza svih predmeta koji moraju biti pronidjeni od strane Player-a.
private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];
/// <summary>
/// Holds 1 when the active player is searching for the given item; LevelAktiviraj compares it
/// against 1.
/// </summary>
private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[24];
/// <summary>
/// Holds 1 once the item has been found and 0 while it has not; found items stay hidden when the
/// level opens.
/// </summary>
private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[24];
private string[] imenaSvihPredmeta = new string[24];
private float[] sirinaIspisaPredmetaUPixelima = new float[24];
private float[] scaleIspisaPredmeta = new float[24];
private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[24];
private float[] timeZaIspisImenaPredmeta = new float[12]; // Sadrzi protekle sekunde od ispisa svakog pojedinacnog imena predmeta koja se ispisuju.
private int[] brojPoenaPredmeta = new int[24];

private float[] POEN_KOORDINATA_X = new float[24]; // Sadrzi horizontalne koordinate broja poena koji se dobijaju pri pronalasku predmeta.
private float[] POEN_KOORDINATA_Y = new float[24]; // Sadrzi vertikalne koordinate broja poena koji se dobijaju pri pronalasku predmeta.
private float[] POEN_UVECAN_KOORDINATA_X = new float[24]; // Sadrzi horizontalne koordinate broja poena koji se dobijaju pri pronalasku predmeta nakon zumiranja.
private float[] POEN_UVECAN_KOORDINATA_Y = new float[24]; // Sadrzi vertikalne koordinate broja poena koji se dobijaju pri pronalasku predmeta nakon zumiranja.
private float[] aktuelnaPozicijaXPoen = new float[24]; // Sadrzi aktuelnu horizontalnu koordinatu broja poena koji se dobijaju pri pronalasku predmeta.
private float[] aktuelnaPozicijaYPoen = new float[24]; // Sadrzi aktuelnu vertikalnu koordinatu broja poena koji se dobijaju pri pronalasku predmeta.
private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[1200]; // Sadrzi horizontalne koordinate svih zvezdica koje se pojavljuju pri dobijanju broja poena.
private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[1200]; // Sadrzi vertikalne koordinate svih zvezdica koje se pojavljuju pri dobijanju broja poena.
private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[1200]; // Sadrzi horizontalne koordinate svih zvezdica koje se pojavljuju pri dobijanju broja poena nakon zumiranja.
private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[1200]; // Sadrzi vertikalne koordinate svih zvezdica koje se pojavljuju pri dobijanju broja poena nakon zumiranja.
private float[] aktuelnaPozicijaXZvezdicaPoen = new float[1200]; // Sadrzi aktuelne horizontalne koordinate svih zvezdica koje se pojavljuju pri dobijanju broja poena.
private float[] aktuelnaPozicijaYZvezdicaPoen = new float[1200]; // Sadrzi aktuelne vertikalne koordinate svih zvezdica koje se pojavljuju pri dobijanju broja poena.
private float[] ZVEZDICA_POEN_ALPHA = new float[1200]; // Sadrzi vrednosti za alpha za svaku pojedinacnu zvezdicu koja se pojavljuje pri dobijanju broja poena.
private float[] scaleZvezdicaPoen = new float[1200]; // Sadrzi vrednost za svaku pojedinacnu zvezdicu koja se pojavljuje pri dobijanju broja poena.
private float[] timeOfAnimationPoeni = new float[24]; // Sadrzi proteklo vreme od pocetka ispisa broja poena za svakog predmet.
private float[] vremeAnimiranjaPoena = new float[24]; // Sadrzi vreme animiranja broja poena za svaki predmet.
private float[] timeOfAnimationZvezdicaPoen = new float[1200]; // Sadrzi proteklo vreme od pocetka ispisa svake zvezdetine.
private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[24];
private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[24];
private int[] indexRednogBrojaZvezdice = new int[24];
private bool[] animacijaUTokuPoeni = new bool[24]; // Sadrzi informaciju podatak da li je animacija u toku za broj poena za pojedinacan predmet.
private bool[] animacijaUTokuZvezdicaPoen = new bool[1200]; // Sadrzi informaciju podatak da li je animacija u toku za pojedinacnu zvezdicu koja se pojavljuje pri dobijanju broja poena.

private bool[] animacija1HintUToku = new bool[8]; // Sadrzi informaciju podatak da li je animacija u toku za pojedinacnu zvezdicu koja se pojavljuje pri kativiranju hinta.
private bool[] animacija2HintUToku = new bool[8]; // Sadrzi informaciju podatak da li je animacija u toku za pojedinacnu zvezdicu koja se pojavljuje pri kativiranju hinta.
private bool[] animacija3HintUToku = new bool[8]; // Sadrzi informaciju podatak da li je animacija u toku za pojedinacnu zvezdicu koja se pojavljuje pri kativiranju hinta.
/// <summary>
/// The hint counts as ready when trenutnoVremePunjenjaHint is at least this value.
/// </summary>
public float UKUPNO_VREME_PUNJENJA_HINT = 90; // Ukupno vreme punjenja hint-a.
private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8]; // Sadrzi trenutne horizontalne vrednosti za svaku zvezdicu koja se pojavljuje pri aktiviranju hinta.
private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8]; // Sadrzi trenutne vertikalne vrednosti za svaku zvezdicu koja se pojavljuje pri aktiviranju hinta.
private float[] alphaZvezdiceZaHint = new float[8]; // Sadrzi vrednosti za alpha za svaku pojedinacnu zvezdicu koja se pojavljuje pri aktiviranju hinta.
private float[] sizeZvezdiceZaHint = new float[8]; // Sadrzi vrednosti za velicinu svake pojedinacne zvezde pri aktiviranju hinta.
private float[] timeOfAnimationHint1 = new float[8]; // Sadrzi proteklo vreme od pocetka prve animacije za svaku pojedinacnu zvezdicu pri aktiviranju hinta.
private float[] timeOfAnimationHint2 = new float[8]; // Sadrzi proteklo vreme od pocetka druge animacije za svaku pojedinacnu zvezdicu pri aktiviranju hinta.
private float[] timeOfAnimationHint3 = new float[8]; // Sadrzi proteklo vreme od pocetka trece animacije za svaku pojedinacnu zvezdicu pri aktiviranju hinta.
private float BRZINA_OKRETANJA_ZVEZDICE = 500; // Brzina okretanja zvezdice u prikazu hint-a.

private bool[] animacija1UToku = new bool[24]; // Sadrzi informacije podatke da li je prva animacija u toku za svaki predmet pojedinacno.
private bool[] animacija2UToku = new bool[24]; // Sadrzi informacije podatke da li je druga animacija u toku za svaki predmet pojedinacno.
private float[] timeOfAnimation1 = new float[24]; // Sadrzi proteklo vreme od pocetka prve animacije za svaki predmet pojedinacno.
private float[] timeOfAnimation2 = new float[24]; // Sadrzi proteklo vreme od pocetka druge animacije za svaki predmet pojedinacno.
private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
private float UKUPNO_VREME_ANIMIRANJA_2 = 1;
private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2;
public float vrednostZumiranja = 1; // Sadrzi trenutnu vrednost za zumiranje.
private float sizeZvezdice1 = 1; // Sadrzi velicinu prve zvezdice.
private float sizeZvezdice2 = 1; // Sadrzi velicinu druge zvezdice.
private float sizeZvezdice3 = 1; // Sadrzi velicinu trece zvezdice.
private float alphaZvezdice1 = 1; // Sadrzi alpha vulue za prvu zvezdicu.
private float alphaZvezdice2 = 1; // Sadrzi alpha vulue za drugu zvezdicu.
private float alphaZvezdice3 = 1; // Sadrzi alpha vulue za trecu zvezdicu.

private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30]; // Sadrzi X koordinate krajnjih pozicija svih zvezdica koje se dobijaju u score level completed.
private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30]; // Sadrzi Y koordinate krajnjih pozicija svih zvezdica koje se dobijaju u score level completed.
private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30]; // Sadrzi trenutne X koordinate svih zvezdica koje se dobijaju u score level completed.
private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30]; // Sadrzi trenutne Y koordinate svih zvezdica koje se dobijaju u score level completed.
private float[] alphaZvezdiceIzScore = new float[30];
private float[] timeOfAnimationZvezdicaIzScore = new float[30];
private bool[] animacijaUTokuScoreLevelCompleted = new bool[30];

private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70]; // Sadrzi X koordinate krajnjih pozicija svih zvezdica koje se dobijaju u time level completed.
private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70]; // Sadrzi Y koordinate krajnjih pozicija svih zvezdica koje se dobijaju u time level completed.
private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70]; // Sadrzi trenutne X koordinate svih zvezdica koje se dobijaju u time level completed.
private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70]; // Sadrzi trenutne Y koordinate svih zvezdica koje se dobijaju u time level completed.
private float[] alphaZvezdiceIzTime = new float[70];
private float[] timeOfAnimationZvezdicaIzTime = new float[70];
private bool[] animacijaUTokuTimeLevelCompleted = new bool[70];

private int[] brojPoenaKojiPrebacujemoUFrame = new int[1000]; // Sadrzi koliko se poena prebacuje u frame level-a za svaka 2 frejma jednog objekta prilikom dosticanja poena.
private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[1000]; // Sadrzi da li je u toku cekanje vremena da li se prikazuju poeni za svaki pojedinacan objekat.
private float[] vremeCekanjaZaPrikazPoena = new float[1000]; // Sadrzi vreme cekanja za prikaz poena za svaki pojedinaan objekat.

private GameObject[] predmeti = new GameObject[24]; // Sadrzi niz objekata koji predstavljaju predmete.
private GameObject[] zvezdicaZaHint = new GameObject[24]; // Sadrzi niz objekata koji predstavljaju zvezdicu koja se pojavljuje pri aktiviranju hinta.
private GameObject[] krugZaVaranje = new GameObject[24]; // Sadrzi niz objekata koji predstavljaju krug u koji moze cheat da pogleda.
private GameObject[] prikazPoena = new GameObject[24]; // Sadrzi niz objekata koji predstavljaju slike poena koji se prikazuju pri nalasku predmeta.
private GameObject[] prikazZvezdicaPoen = new GameObject[1200]; // Sadrzi niz objekata za celokupan prikaz svih zvezdica koje se prikazuju za broj poena prilikom nalaska proseka.
private GameObject[] zvezdicaScore = new GameObject[30]; // Sadrzi niz objekata koji predstavljaju zvezdicu u score level completed.
private GameObject[] zvezdicaTime = new GameObject[70]; // Sadrzi niz objekata koji predstavljaju zvezdicu u time level completed.

// public varijable za ceo program
public GameObject slikaZaIspisPredmeta;
public GameObject slikaZaOstaleTextoveULevelu;
public Text textScore;
public Text textTime;
public GameObject slikaZaTextLevelCompleted;
public Text textLevelCompleted;

// konstante za ceo nivo i centar pozadine
private const int UKUPAN_BROJ_NIVOA = 120;
private const int UKUPAN_BROJ_PREDMETA = 24; // 24 predmeta kao u Level01; nizovi gore su [24]
private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
private float pozadinaCentarXOsa = 0;
private float pozadinaCentarYOsa = 0;

// trenutni broj poena, vreme i zvezdice
private int currentPlayerBrojPoena = 0;
public int currentPlayerPreostaloVreme = 0;
private float currentPlayerFloatPreostaloVreme = 0.0f;
private int currentPlayerOsvojenBrojZvezdica = 0;
private int brojZvezdica = 0;

// ispis imena predmeta
private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;
private const float PROSECNA_SIRINA_SLOVA = 18f;
private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
private float timeOfAnimationFadeIn = 0;

// povecanje score i zvezdice poena
private const float BRZINA_POMERANJA_POENA = 1200f;
private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
public bool animiranjePoena = false;
public bool animiranjeScore = false;
public bool animiranjeZvezdicaPoen = false;
private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
private float timeOfAnimationScore = 0;

// hint
public GameObject slikaZaHint;
public Button buttonZaHint;
public GameObject[] mustraHint = new GameObject[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
private GameObject hintHint;
private const float KASNJENJE_ZVEZDICE = 0.12f;
public int redniBrojPredmetaNaKojiPokazujeHint = 0;
private float pocetnaPozicijaXHint = 0;
private float pocetnaPozicijaYHint = 0;
private float krajnjaPozicijaXHint = 0;
private float krajnjaPozicijaYHint = 0;
private float timeOfAnimationHintTotal = 0;
public float trenutnoVremePunjenjaHint = 0;
public bool hintUToku = false;
private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;

// zanimacija leptira
private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;
private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80;
private bool zanimacijaUTokuLeptir = false;
private float protekloVremeOdPrethodneZanimacijeLeptir = 0;
private float vremeNakonKogaSePojavljujeZanimacijaLeptir = 0;
private float protekloVremeNakonPromeneSmeraLeptira = 0;
private int redniBrojZanimacijeLeptir = 0;
private float pocetnaPozicijaXZanimacijeLeptir = 1300; // POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR u Level01
private float pocetnaPozicijaYZanimacijeLeptir = 0; // POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR u Level01
private float krajnjaPozicijaXZanimacijeLeptir = -1300; // KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR u Level01
private float krajnjaPozicijaYZanimacijeLeptir = 0;
private float trenutnaPozicijaXZanimacijeLeptir = 1300; // POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR u Level01
private float trenutnaPozicijaYZanimacijeLeptir = 0; // POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR u Level01
private float timeOfAnimationZanimacijeLeptir = 0;
private const float SCALE_NORMAL_LEPTIR = 0.7f;
private float scaleLeptir = SCALE_NORMAL_LEPTIR;

// animiranje nadjenog predmeta i zumiranje
public bool animiranjeNadjenogPredmeta = false;
private float timeOfAnimationZoomIn = 0;
public bool zumiranjeUkljuceno = false;
private float pozadinaCentarXOsaUvecan = 0;
private float pozadinaCentarYOsaUvecan = 0;
private float mousePosX = 0;
private float mousePosY = 0;
private float oldMousePosX = 0;
private float oldMousePosY = 0;
private float deltaMousePosX = 0;
private float deltaMousePosY = 0;
private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 0;
private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 0;

// meniji: leave current level, times up, level finished, watch out, relaxed mode
private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135;
private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135;
private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;
private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;
private float timeOfAnimationLeaveCurrentLevel = 0;
private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120;
private float timeOfAnimationTimesUp = 0;
private float timeOfAnimationLevelFinished = 0;
private const float WATCH_OUT_OK_KOORDINATA_Y = -140;
private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
private float trenutnaPozicijaXWatchOutStrelica = 0;
private float trenutnaPozicijaYWatchOutStrelica = 0;
private float timeOfAnimationStrelica = 0;
private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240;
private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160;
private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100;
private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40;
private float timeOfAnimationWatchOut = 0;
public bool watchOutJeAktiviran = false;
private const float RELAXED_MODE_OK_KOORDINATA_Y = -210;

// level completed: velike zvezdice i prebacivanje poena iz score i time
private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;
private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
private const int BROJ_POENA_TRI_ZVEZDICE = 13000;
private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
private const float UVECANJE_ZVEZDICE123 = 1.1f;
private bool postavljenaZvezdica1 = false;
private bool postavljenaZvezdica2 = false;
private bool postavljenaZvezdica3 = false;
private bool animiranjeZvezdice1UToku = false;
private bool animiranjeZvezdice2UToku = false;
private bool animiranjeZvezdice3UToku = false;
private float timeOfAnimationZvezdica1 = 0;
private float timeOfAnimationZvezdica2 = 0;
private float timeOfAnimationZvezdica3 = 0;
private int brojPoenaIgracaLevelCompleted = 0;
private int ukupanPrebaceniBrojPoena = 0;
private int brojPoenaKojiSePrikazujuUScore = 0;
private int vremeKojeSePrikazujeUTime = 0;
private int indexPoslednjeIspusteneZvezdiceScore = 0;
private int indexPoslednjeIspusteneZvezdiceTime = 0;
private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697; // SCORE_KOORDINATA_X u Level01
private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
private bool animiranjeUTokuIzScore = false;
private bool animiranjeUTokuIzTime = false;
private bool cekamoPrikazPoena = false;
private int indexZaCekanje = 0;
private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0;

// mustre (prefabs)
public GameObject mustraPozadina;
public GameObject mustraPodlogaZaHint;
public GameObject mustraPodlogaZaImenaPredmeta;
public GameObject[] mustraZoomIn = new GameObject[3];
public GameObject[] mustraBackToMainMenu = new GameObject[5];
public GameObject[] mustraPredmeti = new GameObject[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE]; // duzinu niza daje scena; GamePlayUcitaj cita UKUPAN_BROJ_PREDMETA mesta
public GameObject mustraZvezdicaZaHint;
public GameObject mustraScore;
public GameObject mustraTime;
public GameObject mustraKrugZaVaranje;
public GameObject[] mustraPrikazPoena = new GameObject[3];
public GameObject mustraZvezdicaPoen;
public GameObject mustraZanimacijaLeptir;
public GameObject mustraZanimacijaLeptirBlue;
public GameObject mustraLeaveCurrentLevelPozadina;
public GameObject[] mustraLeaveCurrentLevelYes = new GameObject[3];
public GameObject[] mustraLeaveCurrentLevelNo = new GameObject[3];
public GameObject mustraTimesUpPozadina;
public GameObject[] mustraTimesUpTryAgain = new GameObject[5];
public GameObject mustraLevelFinishedPozadina;
public GameObject[] mustraLevelFinishedContinue = new GameObject[3];
public GameObject mustraWatchOutPozadina;
public GameObject[] mustraWatchOutOK = new GameObject[3];
public GameObject mustraWatchOutStrelica;
public GameObject mustraRelaxedModePozadina;
public GameObject[] mustraRelaxedModeOK = new GameObject[5];
public GameObject mustraZvezdicaVelika;
public GameObject mustraZvezdicaVelikaGhost;
public GameObject mustraZvezdicaScore;
public GameObject mustraZvezdicaTime;
public GameObject mustraKlikUPrazno;

// private objekti za ceo program
private GameObject pozadina;
private GameObject podlogaZaHint;
private GameObject podlogaZaImenaPredmeta;
private GameObject zoomIn;
private GameObject backToMainMenu;
private GameObject score;
private GameObject time;
private GameObject zanimacijaLeptir;
private GameObject zanimacijaLeptirBlue;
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
private GameObject zvezdica1Velika;
private GameObject zvezdica2Velika;
private GameObject zvezdica3Velika;
private GameObject zvezdica1VelikaGhost;
private GameObject zvezdica2VelikaGhost;
private GameObject zvezdica3VelikaGhost;

// ---

public void PostaviBrojLevelaIPreostaloVreme(int brLevela) {

brojLevela = brLevela;

if(brojLevela == 3) {
UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;
}
}

/// <summary>
/// The order matters. GamePlayUcitaj reads sizeZvezdiceZaHint for the hint star scales and
/// scaleLeptir for the butterfly scale, so the initialisers must run first.
/// </summary>
public void InitLevel() {
InicijalizujPromenljiveZaHint();
InicijalizujPromenljiveZaAnimaciju();
InicijalizujPromenljiveZaPoene();
InicijalizujPromenljiveZaZanimacijuLeptir();
GamePlayUcitaj();
}

public void InicijalizujPromenljiveZaHint() {

// This value lies outside any valid item index, so no item is selected for the hint after
// initialisation.
redniBrojPredmetaNaKojiPokazujeHint = -100;
// The hint starts fully charged, which lets LevelAktiviraj show the hint icon straight away.
trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

for(int i = 0; i < 8; i++) {
animacija1HintUToku[i] = false;
animacija2HintUToku[i] = false;
animacija3HintUToku[i] = false;
}
for(int i = 0; i < 8; i++) {
trenutnaPozicijaXZvezdiceZaHint[i] = -927;
trenutnaPozicijaYZvezdiceZaHint[i] = -512;
alphaZvezdiceZaHint[i] = 1 - i * 0.08f;
}
sizeZvezdiceZaHint[0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
sizeZvezdiceZaHint[1] = SCALE_NORMAL_LEPTIR;
sizeZvezdiceZaHint[2] = 0.5f;
sizeZvezdiceZaHint[3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;
sizeZvezdiceZaHint[4] = 0.35f;
sizeZvezdiceZaHint[5] = 0.3f;
sizeZvezdiceZaHint[6] = 0.3f;
sizeZvezdiceZaHint[7] = 0.3f;
for(int i = 0; i < 8; i++) {
timeOfAnimationHint1[i] = 0;
timeOfAnimationHint2[i] = 0;
timeOfAnimationHint3[i] = 0;
}

timeOfAnimationHintTotal = 0;
slikaZaHint.SetActive(true);

}

public void InicijalizujPromenljiveZaAnimaciju() {

for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
animacija1UToku[i] = false;
animacija2UToku[i] = false;
}
for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
timeOfAnimation1[i] = 0;
timeOfAnimation2[i] = 0;
}
}

public void InicijalizujPromenljiveZaPoene() {

animiranjeScore = false;
animiranjePoena = false;
animiranjeZvezdicaPoen = false;

for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
animacijaUTokuPoeni[i] = false;
}
for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
timeOfAnimationPoeni[i] = 0;
timeOfAnimationScore = 0;
}
for(int i = 0; i < 1200; i++) {
timeOfAnimationZvezdicaPoen[i] = 0;
}

for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
}
}

public void InicijalizujPromenljiveZaZanimacijuLeptir() {

zanimacijaUTokuLeptir = false;
protekloVremeOdPrethodneZanimacijeLeptir = 0;
protekloVremeNakonPromeneSmeraLeptira = 0;
// Random.Range with int arguments excludes the upper bound, so the delay before the first
// butterfly animation is between 20 and 21.98 seconds.
vremeNakonKogaSePojavljujeZanimacijaLeptir = 20 + 0.02f * Random.Range(0, 100);
zanimacijaUTokuLeptir = false;
redniBrojZanimacijeLeptir = -100;
pocetnaPozicijaXZanimacijeLeptir = 1300;
pocetnaPozicijaYZanimacijeLeptir = 0;
timeOfAnimationZanimacijeLeptir = 0;
scaleLeptir = SCALE_NORMAL_LEPTIR;

}

public void GamePlayUcitaj() {
// Positions and text scales are loaded before anything is instantiated, because the instantiation
// loops below place objects from these arrays.
PreuzmiPocetnePozicijePredmeta();
PostaviSkaliranjeIspisaPredmeta();
PreuzmiPocetnePozicijePoena();
pozadina = (GameObject)Instantiate(mustraPozadina, new Vector3(0, 0, 0), Quaternion.identity);
podlogaZaHint = (GameObject)Instantiate(mustraPodlogaZaHint, new Vector3(-927, -512, 0), Quaternion.identity);
hintHint = (GameObject)Instantiate(mustraHint[0], new Vector3(-927, -512, 0), Quaternion.identity);
podlogaZaImenaPredmeta = (GameObject)Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0, -480, 0), Quaternion.identity);
zoomIn = (GameObject)Instantiate(mustraZoomIn[0], new Vector3(928, -480, 0), Quaternion.identity);
backToMainMenu = (GameObject)Instantiate(mustraBackToMainMenu[0], new Vector3(928, -544, 0), Quaternion.identity);
score = (GameObject)Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
textScore.transform.localPosition = new Vector3(-887, 491, 0);
time = (GameObject)Instantiate(mustraTime, new Vector3(697, 544, 0), Quaternion.identity);
textTime.transform.localPosition = new Vector3(587, 491, 0);

for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
predmeti[i] = (GameObject)Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
} 
for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
krugZaVaranje[i] = (GameObject)Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
} 
// Only the items being sought get a name text, and their count must not exceed the 12 slots in
// ispisPredmeta and the text coordinate arrays.
for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
ispisPredmeta[i].text = imenaSvihPredmeta[i];
ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
}

textScore.text = "";
textTime.text = "Time:";

slikaZaHint.transform.localPosition = new Vector3(-927, -512, 0);

for(int i = 0; i < 8; i++) {
zvezdicaZaHint[i] = (GameObject)Instantiate(mustraZvezdicaZaHint, new Vector3(-927, -512, 0), Quaternion.identity);
// Hint stars are scaled by the current zoom, so zooming in also enlarges them. The z scale is 0
// because the sprites are flat.
zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
}

// Each item's point value picks which points prefab to show. Any value that matches none of the
// three checks falls back to prefab 0.
for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
int indexZaPoene = 0;
if(brojPoenaPredmeta[i] == 100) {
indexZaPoene = 0;
}
if(brojPoenaPredmeta[i] == 250) {
indexZaPoene = 1;
}
if(brojPoenaPredmeta[i] == 400) {
indexZaPoene = 2;
}
prikazPoena[i] = (GameObject)Instantiate(mustraPrikazPoena[indexZaPoene], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0), Quaternion.identity);
}

for(int i = 0; i < 1200; i++) {
// All 1200 point stars are created up front at z = 1, so none are instantiated during play.
prikazZvezdicaPoen[i] = (GameObject)Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
}

zanimacijaLeptir = (GameObject)Instantiate(mustraZanimacijaLeptir, new Vector3(0, 0, 0), Quaternion.identity);
zanimacijaLeptirBlue = (GameObject)Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0), Quaternion.identity);
zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

leaveCurrentLevelPozadina = (GameObject)Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity);
leaveCurrentLevelYes = (GameObject)Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160, 0), Quaternion.identity);
leaveCurrentLevelNo = (GameObject)Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160, 0), Quaternion.identity);

timesUpPozadina = (GameObject)Instantiate(mustraTimesUpPozadina, new Vector3(0, 0, 0), Quaternion.identity);
timesUpTryAgain = (GameObject)Instantiate(mustraTimesUpTryAgain[0], new Vector3(0, -190, 0), Quaternion.identity);

levelFinishedPozadina = (GameObject)Instantiate(mustraLevelFinishedPozadina, new Vector3(0, 0, 0), Quaternion.identity);
levelFinishedContinue = (GameObject)Instantiate(mustraLevelFinishedContinue[0], new Vector3(0, -190, 0), Quaternion.identity);

watchOutPozadina = (GameObject)Instantiate(mustraWatchOutPozadina, new Vector3(687, 50, 0), Quaternion.identity);
watchOutOK = (GameObject)Instantiate(mustraWatchOutOK[0], new Vector3(687, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
watchOutStrelica  = (GameObject)Instantiate(mustraWatchOutStrelica, new Vector3(697, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
// The warning arrow sprite is flipped 180 degrees so it points the other way.
watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180);

relaxedModePozadina = (GameObject)Instantiate(mustraRelaxedModePozadina, new Vector3(597, 50, 0), Quaternion.identity);
relaxedModeOK = (GameObject)Instantiate(mustraRelaxedModeOK[0], new Vector3(597, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);

// The toggle mirrors the player's stored mode. A value of 0 leaves it off, and any other value
// turns it on.
if(currentPlayerTimedRelaxedMode == 0) {
levelTimedRelaxedModeToggle.isOn = false;
}
else {
levelTimedRelaxedModeToggle.isOn = true;
}

zvezdica1Velika = (GameObject)Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
zvezdica2Velika = (GameObject)Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
zvezdica3Velika = (GameObject)Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
zvezdica1VelikaGhost = (GameObject)Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
zvezdica2VelikaGhost = (GameObject)Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
zvezdica3VelikaGhost = (GameObject)Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);

// The outer large stars are tilted 20 degrees in opposite directions. Their ghost copies get the
// same tilt so they overlap exactly.
zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20);
zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20);
zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20);
zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0, 0, -20);

for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
zvezdicaScore[i] = (GameObject)Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
}
for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
zvezdicaTime[i] = (GameObject)Instantiate(mustraZvezdicaTime, new Vector3(697, 544, 0), Quaternion.identity);
}

textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115, 0);

klikUPrazno = (GameObject)Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);

}

/// <summary>
/// Fills sirinaIspisaPredmetaUPixelima and scaleIspisaPredmeta for every item. GamePlayUcitaj reads
/// scaleIspisaPredmeta when it places the name texts, so this must run before that step.
/// </summary>
public void PostaviSkaliranjeIspisaPredmeta() {

for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
float width = 0;
string imePredmeta = imenaSvihPredmeta[i];
// The width estimate is the character count times PROSECNA_SIRINA_SLOVA; the glyphs are not
// measured. An empty name gives a width of 0 and takes the unscaled branch.
foreach(char c2 in imePredmeta) {
width = width + PROSECNA_SIRINA_SLOVA;
}

// Names whose estimated width exceeds 411.1111 are squeezed horizontally so they fit 333 units.
// For example, a width of 500 gives a scale of 333 / 500 = 0.666. At the threshold itself the
// scale is about 0.81, so long names always end up narrower than that.
if(width > 411.1111f) {
sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
scaleIspisaPredmeta[i] = 333f / width;
}
else {
sirinaIspisaPredmetaUPixelima[i] = width;
scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
}
}
}

/// <summary>
/// Only restarts the zoom timer and turns zooming on; no positions are touched here.
/// </summary>
public void PostaviPocetnuPozicjiuElemenataZumiranja() {

timeOfAnimationZoomIn = 0;
zumiranjeUkljuceno = true;

}
/// <summary>
/// Records where every item, point label and point star sits at the end of the zoom animation as
/// the zoomed coordinates, then ends zooming.
/// </summary>
public void PostaviKrajnjuPozicjiuElemenataZumiranja() {

timeOfAnimationZoomIn = 0;
for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
}
for(int i = 0; i < 1200; i++) {
ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
}

// The background centre is copied into the zoomed fields before it is reset to 0; reversing these
// two steps would store 0.
pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
pozadinaCentarXOsa = 0;
pozadinaCentarYOsa = 0;
zumiranjeUkljuceno = false;
}

/// <summary>
/// Shows the level scene. Found items stay hidden, and cheat circles appear only when cheating is
/// on.
/// </summary>
public void LevelAktiviraj(bool cheatOn) {

textScore.transform.localPosition = new Vector3(-887, 491, 0);
textTime.transform.localPosition = new Vector3(587, 491, 0);

bool cheat = cheatOn;
pozadina.SetActive(true);
podlogaZaHint.SetActive(true);
slikaZaHint.SetActive(true);
podlogaZaImenaPredmeta.SetActive(true);
zoomIn.SetActive(true);
backToMainMenu.SetActive(true);
score.SetActive(true);
time.SetActive(true);
for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 1) {
predmeti[i].SetActive(false);
}
else {
predmeti[i].SetActive(true);
}
// A cheat circle marks an item only while it is being sought and has not yet been found.
if(cheat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
krugZaVaranje[i].SetActive(true);
}
else {
krugZaVaranje[i].SetActive(false);
}
}
// The hint icon appears only once the charge has reached the full time.
if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
hintHint.SetActive(true);
}
else {
hintHint.SetActive(false);
}
slikaZaIspisPredmeta.SetActive(true);
slikaZaOstaleTextoveULevelu.SetActive(true);

// Hint stars always start hidden; they are shown only by the hint animation.
for(int i = 0; i < 8; i++) {
zvezdicaZaHint[i].SetActive(false);
}

// The watch-out dialog flag is cleared every time the level opens.
watchOutJeAktiviran = false;

}
/// <summary>
/// When a previous game is continued, the hint charge is left as it was. Otherwise the hint is
/// recharged to full.
/// </summary>
public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra) {
if(!nastavljaSePrethodnaIgra) {
trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
}
}
/// <summary>
/// Hides every object the level created, including the dialogs and the level-completed stars,
/// without destroying them, so LevelAktiviraj can show them again.
/// </summary>
public void LevelDeaktiviraj() {

pozadina.SetActive(false);
podlogaZaHint.SetActive(false);
hintHint.SetActive(false);
podlogaZaImenaPredmeta.SetActive(false);
zoomIn.SetActive(false);
backToMainMenu.SetActive(false);
score.SetActive(false);
time.SetActive(false);
for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
predmeti[i].SetActive(false);
// The sorting order is reset to 1 so a raised order from an animation does not carry over into the
// next activation.
predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
}
for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
krugZaVaranje[i].SetActive(false);
}
slikaZaIspisPredmeta.SetActive(false);
slikaZaOstaleTextoveULevelu.SetActive(false);
slikaZaHint.SetActive(false);
for(int i = 0; i < 8; i++) {
zvezdicaZaHint[i].SetActive(false);
// The hint stars also go back to sorting order 1 when the level is hidden.
zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
}
for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
prikazPoena[i].SetActive(false);
prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
}
for(int i = 0; i < 1200; i++) {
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

for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
zvezdicaScore[i].SetActive(false);
}
for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
zvezdicaTime[i].SetActive(false);
}

slikaZaTextLevelCompleted.SetActive(false);

slikaZaMenijeULevelu.SetActive(false);

klikUPrazno.SetActive(false);
}
/// <summary>
/// Restarts the fade-in and the per-name display timers, so each sought item's name is written out
/// again from the beginning.
/// </summary>
public void SetTimeOfAnimationFadeInToZero() {

timeOfAnimationFadeIn = 0;

for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
timeZaIspisImenaPredmeta[i] = 0;
}
}
}
