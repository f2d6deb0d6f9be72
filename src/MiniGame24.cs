/*
 * Declares the layout constants, per-level state and object references for a mini game built on an
 * 11 by 9 grid of 99 cells, with up to eight target sequences of at most seven entries each.
 * Several overlay groups (leave level, times up, level finished, watch out, relaxed mode, skip)
 * each get their own position constants, a 0.25 second duration and a start-time field. The
 * fly-out stars for the score and time counters get their own pools. Most arrays take their size
 * from these constants, so a change to a limit resizes every matching array at once.
 * PostaviBrojLevelaIOstaleParametre stores the level number and the timed-mode duration, and
 * InitLevel calls PreracunajPozicijeElemenata and then GamePlayUcitaj.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame24 : MonoBehaviour {
  //-------------------------------------
  public static string docpath;     //path of persistent data folder

  //-------------------------------------

  //-- Slike i disable/enable

  public GameObject slikaZaOstaleTextoveULevelu;

  /// <summary>
  /// Public fields like this one are serialized by Unity, so they are set in the Inspector rather
  /// than in code, and a scene value overrides any initializer written here.
  /// </summary>
  public Text textScore;

  public Text textTime;
  //-------------------------------------

  public GameObject slikaZaTextLevelCompleted;

  public Text textLevelCompleted;
  //-------------------------------------

  public GameObject slikaZaMenijeULevelu;

  //------------------------------------
  public Text[] textUMeniju = new Text[10];

  //-------------------------------------

  public Image[] images;

  /// <summary>
  /// No array is created here, so hits stays null until something assigns it, and indexing it
  /// before then throws a NullReferenceException.
  /// </summary>
  private RaycastHit2D[] hits;  //niz za cuvanje pogodjenih objekata na klik

  //-------------------------------------

  private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

  //------------------------------------

  private const int VISINA_KAMERE = 1152;

  /// <summary>
  /// With VISINA_KAMERE 1152 and SIRINA_KAMERE 2048 the area has a 16:9 ratio, with half-extents of
  /// 1024 by 576. Every position constant in this class falls inside those bounds, the widest being
  /// SCORE/TIME at ±889 and the tallest SCORE_KOORDINATA_Y and BACK_TO_MAIN_MENU_KOORDINATA_Y at
  /// ±544.
  /// </summary>
  private const int SIRINA_KAMERE = 2048;

  /// <summary>
  /// All level numbers that PostaviBrojLevelaIOstaleParametre singles out, 48 through 118, lie
  /// below this total of 120, but that method does not check its argument against it.
  /// </summary>
  private const int UKUPAN_BROJ_NIVOA = 120;

  /// <summary>
  /// Matches the default length of textUMeniju, ten entries, though the Inspector can give that
  /// serialized array a different length.
  /// </summary>
  private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

  //-------------------------------------

  private const int POZADINA_KOORDINATA_X = 0;

  private const int POZADINA_KOORDINATA_Y = 0;

  /// <summary>
  /// Multiplying by 1 leaves each value as written. The back button sits at (928, -544), score at
  /// (-889, 544), time at (889, 544) and skip at (0, 544), so score and time mirror each other
  /// about x = 0 on the same top row.
  /// </summary>
  private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928 * 1;

  private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544 * 1;

  private const int SCORE_KOORDINATA_X = -889 * 1;

  private const int SCORE_KOORDINATA_Y = 544 * 1;

  private const int TIME_KOORDINATA_X = 889 * 1;

  private const int TIME_KOORDINATA_Y = 544 * 1;

  private const int SKIP_KOORDINATA_X = 0;

  private const int SKIP_KOORDINATA_Y = 544 * 1;

  /// <summary>
  /// The end point (-889, 524) shares SCORE_KOORDINATA_X and sits 20 below SCORE_KOORDINATA_Y of
  /// 544; that difference equals UKUPAN_POMERAJ_POENA.
  /// </summary>
  private const int KRAJNJA_KOORDINATA_X_PRIKAZ_POENA = -889;

  private const int KRAJNJA_KOORDINATA_Y_PRIKAZ_POENA = 524;

  //POENI I POA OVOG LEVELA

  public int currentPlayerBrojPoena;

  /// <summary>
  /// Remaining time is kept twice, as this int and as the float below. An int holds only whole
  /// seconds, so any fraction of a second exists only in the float.
  /// </summary>
  public int currentPlayerPreostaloVreme;

  private float currentPlayerFloatPreostaloVreme;

  public int currentPlayerTimedRelaxedMode;//trenutni player timed relaxed mode

  /// <summary>
  /// Both star counts are ints that start at 0 and are not initialized here, so 0 is the default,
  /// not a sign that stars were awarded.
  /// </summary>
  private int currentPlayerOsvojenBrojZvezdica;

  private int brojZvezdica;

  //------------------------------------

  private const float TOTAL_TIME_OF_ANIMATION = 0.25F;   // ukupno vreme animiranja

  private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25F;   // ukupno vreme animiranja

  private float timeOfAnimationFadeIn = 0;  //pamtimo pocetno vreme animacija

  //-------------------------------------

  private const int BROJ_RAZLICITIH_ELEMENATA = 15;//0-14

  private const int BROJ_KOLONA = 11;

  /// <summary>
  /// BROJ_KOLONA 11 times BROJ_REDOVA 9 gives 99, but BROJ_ELEMENATA is written as the literal 99.
  /// Changing either dimension means changing BROJ_ELEMENATA by hand too, because every per-cell
  /// array below is sized by it.
  /// </summary>
  private const int BROJ_REDOVA = 9;

  private const int MIN_BROJ_ELEMENATA_KOJI_SE_TRAZE = 5;

  /// <summary>
  /// The per-entry arrays of the target sequences are sized with the maximum of 7, giving 7 × 8 =
  /// 56 slots, so there is room for eight sequences even if each one has the largest allowed
  /// length.
  /// </summary>
  private const int MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE = 7;

  private const int BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE = 8;

  private const int SIRINA_POLJA = 100; //duzina jedne stranice kvadratica

  private const int VISINA_POLJA = 100; //visina polja

  private const int BROJ_ELEMENATA = 99; // BROJ_KOLONA*BROJ_REDOVA

  /// <summary>
  /// Unity color channels run from 0 to 1, so COLOR_ZATAMNJEN at 0.5 is half of the full value
  /// COLOR_OSVETLJEN uses.
  /// </summary>
  private const float COLOR_ZATAMNJEN = 0.5F;

  private const float COLOR_OSVETLJEN = 1F;

  /// <summary>
  /// Grid element 0 is anchored at (-98, 402), while the first target sequence starts much further
  /// left at (-830, 360).
  /// </summary>
  private const float
      KOORDINATA_X_NULTOG_ELEMENTA_MATRICE = -98F;

  private const float
      KOORDINATA_Y_NULTOG_ELEMENTA_MATRICE = 402F;

  private const float
      KOORDINATA_X_NULTOG_NIZA_TRAZENIH_ELEMENATA = -830F;

  private const float KOORDINATA_Y_NULTOG_NIZA_TRAZENIH_ELEMENATA = 360F;

  /// <summary>
  /// Inside a target sequence, neighbours are 100 × 0.75 = 75 units apart, while neighbouring
  /// sequences are a full 100 apart. Both spacings derive from VISINA_POLJA, so changing it
  /// rescales them together.
  /// </summary>
  private const float RASTOJANJE_SUSEDNIH_ELEMENATA_NIZA_TRAZENIH_ELEMENATA =
      VISINA_POLJA * 0.75F;

  private const float RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA =
      VISINA_POLJA;

  //------------------------------------

  private float[] krajnjaPozicijaXMatricaElemenata = new float[BROJ_ELEMENATA];
  // krajnje pozicije za iscrtavanje elemenata pocevsi od element 0 + po kolonama +  po redovima

  private float[] krajnjaPozicijaYMatricaElemenata = new float[BROJ_ELEMENATA];

  /// <summary>
  /// One int per cell for all 99 cells, and every entry reads 0 until it is written.
  /// </summary>
  private int[]
      vrstaElementaMatricaElemenata = new int[BROJ_ELEMENATA];

  //------------------------------------

  private float[] krajnjaPozicijaXTrazeniNizElemenata = new float
      [MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE *
       BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];

  private float[] krajnjaPozicijaYTrazeniNizElemenata = new float
      [MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE *
       BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];

  /// <summary>
  /// The X, Y and kind arrays for target entries, together with
  /// postojiElementUNizuTrazeniNizElemenata, all have 56 slots, so any index valid in one is valid
  /// in the others.
  /// </summary>
  private int[] vrstaElementaUTrazeniNizElemenata =
      new int[MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE *
               BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];

  //------------------------------------
  private bool[] nadjenNizElemenataKojiSeTraze = new bool
      [BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
  //------------------------------------

  private float[] krajnjaPozicijaXNadjenNizElemenata = new float
      [BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * 3];

  /// <summary>
  /// The found-sequence arrays hold three slots per sequence, 8 × 3 = 24. This is the same size as
  /// miniGameZaokruzenNizElemenata, and it matches the three miniGameAktivniZaokruzeni objects and
  /// the three ugaoAktivniZaokruzeni angles.
  /// </summary>
  private float[] krajnjaPozicijaYNadjenNizElemenata = new float
      [BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * 3];

  private float[] ugaoZaokruzivanjaNadjenNizElemenata = new float
      [BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * 3];

  private int[]
      pravacZaokruzivanjaNadjenNizElemenata = new int[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * 3];

  //------------------------------------

  private int[] pocetnaKolonaNizaElemenata =
      new int[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];

  private int[] pocetniRedNizaElemenata =
      new int[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];

  private int[] pravacNizaElemenata =
      new int[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];

  /// <summary>
  /// Start column, start row, direction and length each have one int per sequence, eight in total,
  /// all 0 by default. A zero start cell is a real grid position (column 0, row 0), so it cannot
  /// tell an unset sequence from a set one.
  /// </summary>
  private int[] duzinaNizaElemenata =
      new int[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];

  //-------------------------------------

  private bool[] postojiElementUNizuTrazeniNizElemenata = new bool
      [MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE *
       BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];

  //-------------------------------------

  private int indexPrvogAktivnogElementa;

  /// <summary>
  /// Both indexes default to 0, which is also the index of a real grid cell, so a zero here does
  /// not by itself mean that no element is active.
  /// </summary>
  private int indexDrugogAktivnogElementa;

  private int pravacZaokruzivanja = 0;

  private float ugaoAktivniZaokruzeni1 = 0;

  private float ugaoAktivniZaokruzeni2 = 0;

  private float ugaoAktivniZaokruzeni3 = 0;

  //-------------------------------------

  private int kolonaPAE; // kolona prvog aktivnog elementa - pomocna promenljiva

  private int redPAE; // red prvog aktivnog elementa - pomocna promenljiva

  private int kolonaIndexa;// trenutna kolona - pomocna promenljiva

  private int redIndexa;// trenuti red - pomocna promenljiva

  private int razlikaKolona;// razlika kolona - pomocna promenljiva

  /// <summary>
  /// These column and row scratch values are instance fields, not locals, so they keep their values
  /// between calls, and any method that writes them replaces what another method left there.
  /// </summary>
  private int razlikaRedova;// razlika redova - pomocna promenljiva

  private int novaKolona;// nova kolona - pomocna promenljiva

  private int noviRed;// novi red - pomocna promenljiva

  //------

  private float koorXPrvogZaokruzenogElementa = 0;

  private float koorYPrvogZaokruzenogElementa = 0;

  private float koorXDrugogZaokruzenogElementa = 0;

  private float koorYDrugogZaokruzenogElementa = 0;

  private float koorXTrecegZaokruzenogElementa = 0;

  private float koorYTrecegZaokruzenogElementa = 0;

  //-----

  private float scaleDrugogAktivnogElementa;

  //--------------------------------------

  private const int SCORE_VELICINA_FONTA = 40;

  private const int TIME_VELICINA_FONTA = 40;

  /// <summary>
  /// Score text uses an X offset of 190 and time text 110, with the same Y offset of 53 and the
  /// same font size of 40.
  /// </summary>
  private const int SCORE_TEXT_POMERAJ_X = 190;

  private const int SCORE_TEXT_POMERAJ_Y = 53;

  private const int TIME_TEXT_POMERAJ_X = 110;

  private const int TIME_TEXT_POMERAJ_Y = 53;

  //PRIKAZ POENA

  private const float
      UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5F; // ukupno vreme animiranja zvoncavog dela animacije score

  /// <summary>
  /// A point animation runs 1.0 second, twice the 0.5 seconds of the score animation.
  /// </summary>
  private const float
      UKUPNO_VREME_ANIMIRANJA_POEN = 1.0F; // ukupno vreme animiranja poena

  private const float UKUPAN_POMERAJ_POENA = 20;

  public bool animiranjePoena = false;

  /// <summary>
  /// Both flags start false and are public, so other scripts can read or change them directly.
  /// </summary>
  public bool animiranjeScore = false;

  private float timeOfAnimationScore = 0;

  private float[] pocetnaPozicijaXPoen =
      new float[BROJ_ELEMENATA]; //Pocetne pozicije zelenih cifara poena

  private float[] pocetnaPozicijaYPoen = new float[BROJ_ELEMENATA];

  /// <summary>
  /// The start, end and current positions, start times, in-progress flags and prikazPoena objects
  /// for points each have 99 slots, one per grid cell, so at most 99 points can be tracked at once.
  /// </summary>
  private float[] krajnjaPozicijaYPoen =
      new float[BROJ_ELEMENATA]; //Krajnje pozicije zelenih cifara poena

  private float[] trenutnaPozicijaYPoen =
      new float[BROJ_ELEMENATA]; //Trenutna pozicija zelenih cifara poena

  private float[] timeOfAnimationPoeni =
      new float[BROJ_ELEMENATA]; // pocetna vremena animacija za poene

  private bool[] animacijaUTokuPoeni =
      new bool[BROJ_ELEMENATA]; // da li je u toku animacija

  public GameObject mustraPrikazPoena;

  private GameObject[] prikazPoena = new GameObject[BROJ_ELEMENATA];

  //-------------------------------------

  //Promenljive za animiranje LEAVE CURRENT LEVEL

  private const float
      LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0 * SIRINA_POLJA,
                  LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0 * VISINA_POLJA,
                  LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135F,
                  LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -1.6F * VISINA_POLJA,
                  LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135F,
                  LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -1.6F * VISINA_POLJA,
                  LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0 * SIRINA_POLJA,
                  LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 1.5F *
                                                                 VISINA_POLJA,
                  LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0 *
                                                                   SIRINA_POLJA,
                  LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 0.3F *
                                                                   VISINA_POLJA,
                  LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0 *
                                                                    SIRINA_POLJA,
                  LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -0.3F *
                                                                    VISINA_POLJA;

  /// <summary>
  /// Worked layout for the leave-level overlay: YES at (-135, -160) and NO at (135, -160) mirror
  /// each other, the title sits at y 150, and the two text rows sit at y 30 and -30, all derived
  /// from VISINA_POLJA 100.
  /// </summary>
  private const float
      UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25F; // TOTAL ANIMATION TIME

  private float timeOfAnimationLeaveCurrentLevel = 0.0F; // START TIME

  /// <summary>
  /// Every overlay and HUD object field here starts null and holds nothing until it is assigned, so
  /// code that runs before that point finds no object.
  /// </summary>
  private GameObject pozadina = null;

  private GameObject miniGameAktivniZaokruzeni1 = null;

  private GameObject miniGameAktivniZaokruzeni2 = null;

  private GameObject miniGameAktivniZaokruzeni3 = null;

  private GameObject backToMainMenu = null;

  private GameObject score = null;

  private GameObject time = null;

  private GameObject skip = null;

  private GameObject leaveCurrentLevelPozadina = null;

  private GameObject leaveCurrentLevelYes = null;

  private GameObject leaveCurrentLevelNo = null;

  //-------------------------------------

  //Promenljive za animiranje TIMES UP

  private const float
      TIMES_UP_POZADINA_KOORDINATA_X = 0 * SIRINA_POLJA,
                                    TIMES_UP_POZADINA_KOORDINATA_Y = 0 * VISINA_POLJA,
                                    TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0 *
                                                                      SIRINA_POLJA,
                                    TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -1.7F *
                                                                      VISINA_POLJA,
                                    TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0 *
                                                                        SIRINA_POLJA,
                                    TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 1.8F *
                                                                        VISINA_POLJA,
                                    TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0 *
                                                                          SIRINA_POLJA,
                                    TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 0.6F *
                                                                          VISINA_POLJA,
                                    TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0 *
                                                                           SIRINA_POLJA,
                                    TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = -0.2F *
                                                                           VISINA_POLJA;

  /// <summary>
  /// Times-up layout with all x values at 0: title at y 180, rows at 60 and -20, and the try-again
  /// button lowest at -170.
  /// </summary>
  private const float
      UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25F; // TOTAL ANIMATION TIME

  private float timeOfAnimationTimesUp = 0.0F; // START TIME

  private GameObject timesUpPozadina = null;

  private GameObject timesUpTryAgain = null;

  //-------------------------------------

  //Promenljive za animiranje LEVEL FINISHED

  private const float
      LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0 * SIRINA_POLJA,
                                         LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0 * VISINA_POLJA,
                                         LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0 *
                                                                                SIRINA_POLJA,
                                         LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -1.9F *
                                                                                VISINA_POLJA,
                                         LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0 *
                                                                             SIRINA_POLJA,
                                         LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 2F *
                                                                             VISINA_POLJA,
                                         LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -1.6F *
                                                                               SIRINA_POLJA,
                                         LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 1.15F *
                                                                               VISINA_POLJA;

  /// <summary>
  /// Level-finished layout: title at y 200, first row offset left at (-160, 115), and the continue
  /// button centred at y -190.
  /// </summary>
  private const float
      UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25F; // TOTAL ANIMATION TIME

  private float timeOfAnimationLevelFinished = 0.0F; // START TIME

  private GameObject levelFinishedPozadina = null;

  private GameObject levelFinishedContinue = null;

  //Promenljive za animiranje WATCH OUT

  private const float
      WATCH_OUT_POZADINA_KOORDINATA_X = 657F,
                                     WATCH_OUT_POZADINA_KOORDINATA_Y = 0.5F * VISINA_POLJA,
                                     WATCH_OUT_OK_KOORDINATA_X = 657F,
                                     WATCH_OUT_OK_KOORDINATA_Y = -1.4F *
                                                                  VISINA_POLJA,
                                     WATCH_OUT_STRELICA_KOORDINATA_X = 889F,
                                     WATCH_OUT_STRELICA_KOORDINATA_Y = 4.2F *
                                                                       VISINA_POLJA,
                                     WATCH_OUT_BRZINA_STRELICE = 10F,
                                     AMPLITUDA_STRELICE = 20F;

  /// <summary>
  /// The watch-out panel is centred on x 657, with the background at y 50 and OK at y -140. The
  /// arrow starts at (889, 420), its speed constant is 10 and its amplitude 20. These two fields
  /// hold the arrow's current position, and timeOfAnimationStrelica starts at 0.
  /// </summary>
  private float trenutnaPozicijaXWatchOutStrelica;

  private float trenutnaPozicijaYWatchOutStrelica;

  private float timeOfAnimationStrelica = 0;

  private const float
      WATCH_OUT_NASLOV_KOORDINATA_X = 657F,
                                    WATCH_OUT_NASLOV_KOORDINATA_Y = 240F,
                                    WATCH_OUT_PRVI_RED_KOORDINATA_X = 657F,
                                    WATCH_OUT_PRVI_RED_KOORDINATA_Y = 140F,
                                    WATCH_OUT_DRUGI_RED_KOORDINATA_X = 657F,
                                    WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 60F,
                                    WATCH_OUT_TRECI_RED_KOORDINATA_X = 657F,
                                    WATCH_OUT_TRECI_RED_KOORDINATA_Y = 0 *
                                                                       VISINA_POLJA;

  private const float
      UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25F; // TOTAL ANIMATION TIME

  private float timeOfAnimationWatchOut = 0.0F; // START TIME

  /// <summary>
  /// Public and false at start, so other scripts can see or switch whether the watch-out overlay
  /// counts as active.
  /// </summary>
  public bool watchOutJeAktiviran = false;

  private GameObject watchOutPozadina = null;

  private GameObject watchOutOK = null;

  private GameObject watchOutStrelica = null;

  //-------------------------------------

  // ANIMACIJA ZA RELAXED MODE

  private const float
      RELAXED_MODE_POZADINA_KOORDINATA_X = 587F,
                                       RELAXED_MODE_POZADINA_KOORDINATA_Y = 0.5F * VISINA_POLJA,
                                       RELAXED_MODE_OK_KOORDINATA_X = 587F,
                                       RELAXED_MODE_OK_KOORDINATA_Y = -2F *
                                                                      VISINA_POLJA,
                                       RELAXED_MODE_TOGLE_KOORDINATA_X = 487F,
                                       RELAXED_MODE_TOGLE_KOORDINATA_Y = -1.2F *
                                                                        VISINA_POLJA,
                                       RELAXED_MODE_NASLOV_KOORDINATA_X = 587F,
                                       RELAXED_MODE_NASLOV_KOORDINATA_Y = 2.9F *
                                                                          VISINA_POLJA,
                                       RELAXED_MODE_PRVI_RED_KOORDINATA_X = 587F,
                                       RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 2F *
                                                                            VISINA_POLJA,
                                       RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 587F,
                                       RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 1.4F *
                                                                             VISINA_POLJA,
                                       RELAXED_MODE_TRECI_RED_KOORDINATA_X = 587F,
                                       RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 0.6F *
                                                                             VISINA_POLJA,
                                       RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 587F,
                                       RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0 *
                                                                               VISINA_POLJA,
                                       RELAXED_MODE_PETI_RED_KOORDINATA_X = 647F,
                                       RELAXED_MODE_PETI_RED_KOORDINATA_Y = -0.8F *
                                                                            VISINA_POLJA;

  /// <summary>
  /// Relaxed-mode layout: most items sit at x 587, the toggle at 487 and the fifth row at 647. From
  /// top to bottom the y values run title 290, rows 200, 140, 60, 0 and -80, toggle -120 and OK
  /// -200, with the background at 50.
  /// </summary>
  private const float
      UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25F; // TOTAL ANIMATION TIME

  private float timeOfAnimationRelaxedMode = 0.0F; // START TIME

  private GameObject relaxedModePozadina = null;

  private GameObject relaxedModeOK = null;

  public GameObject slikaZaLevelTimedRelaxedMode;

  public Toggle levelTimedRelaxedModeToggle; //dijalog screen

  public LevelTimedRelaxedModeScript
      levelTimedRelaxedModeScript; //pozivamo funkcije za setovanje promenljivih

  //-------------------------------------

  // Promenljive za animiranje SKIP

  private const float
      SKIP_POZADINA_KOORDINATA_X = 0 * SIRINA_POLJA,
                           SKIP_POZADINA_KOORDINATA_Y = 0 * VISINA_POLJA,
                           SKIP_SKIP_KOORDINATA_X = 0 * SIRINA_POLJA,
                           SKIP_SKIP_KOORDINATA_Y = -1 * VISINA_POLJA,
                           SKIP_RESUME_KOORDINATA_X = 0 * SIRINA_POLJA,
                           SKIP_RESUME_KOORDINATA_Y = -2.2F * VISINA_POLJA,
                           SKIP_MENI_NASLOV_KOORDINATA_X = 0 * SIRINA_POLJA,
                           SKIP_MENI_NASLOV_KOORDINATA_Y = 2.2F * VISINA_POLJA,
                           SKIP_MENI_PRVI_RED_KOORDINATA_X = 0 * SIRINA_POLJA,
                           SKIP_MENI_PRVI_RED_KOORDINATA_Y = 1.3F * VISINA_POLJA,
                           SKIP_MENI_DRUGI_RED_KOORDINATA_X = 0 * SIRINA_POLJA,
                           SKIP_MENI_DRUGI_RED_KOORDINATA_Y = 0.7F *
                                                              VISINA_POLJA,
                           SKIP_MENI_TRECI_RED_KOORDINATA_X = 0 * SIRINA_POLJA,
                           SKIP_MENI_TRECI_RED_KOORDINATA_Y = 0.1F * VISINA_POLJA;

  /// <summary>
  /// Skip layout, all centred at x 0 and stacked top to bottom: title 220, rows 130, 70 and 10, the
  /// skip button at -100 and resume at -220.
  /// </summary>
  private const float
      UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP = 0.25F; // TOTAL ANIMATION TIME

  private float timeOfAnimationSkip = 0.0F; // START TIME

  private GameObject skipPozadina = null;

  private GameObject skipSkip = null;

  private GameObject skipResume = null;

  //------------------------------------

  // ZA LEVEL COMPLETED

  private GameObject zvezdica1Velika = null;

  private GameObject zvezdica2Velika = null;

  private GameObject zvezdica3Velika = null;

  private GameObject zvezdica1VelikaGhost = null;

  private GameObject zvezdica2VelikaGhost = null;

  private GameObject zvezdica3VelikaGhost = null;

  private float sizeZvezdice1 = 1.0F;

  private float sizeZvezdice2 = 1.0F;

  private float sizeZvezdice3 = 1.0F;

  private float alphaZvezdice1 = 1.0F;

  private float alphaZvezdice2 = 1.0F;

  private float alphaZvezdice3 = 1.0F;

  /// <summary>
  /// The outer stars at (-170, -40) and (170, -40) mirror each other and sit 40 below the middle
  /// star at (0, 0).
  /// </summary>
  private const float
      ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -1.7F * SIRINA_POLJA,
                    ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -0.4F * VISINA_POLJA,
                    ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0 * SIRINA_POLJA,
                    ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0 * VISINA_POLJA,
                    ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 1.7F * SIRINA_POLJA,
                    ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -0.4F * VISINA_POLJA;

  /// <summary>
  /// The level-completed text lands at (130, 115), the same y as
  /// LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y but on the opposite side of x 0.
  /// </summary>
  private const float
      TEXT_LEVEL_COMPLETED_KOORDINATA_X = 1.3F * SIRINA_POLJA,
                    TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 1.15F * VISINA_POLJA;

  //-----------------------------------------

  // ZA ZVEZDICE U SCORE I TIME LEVEL COMPLETED

  private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5F;

  private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;

  private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5F;

  private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1F;

  /// <summary>
  /// The three star thresholds rise in order, 2200 &lt; 6000 &lt; 8500, so a score that meets a
  /// higher threshold also meets every lower one.
  /// </summary>
  private const int BROJ_POENA_JEDNA_ZVEZDICA = 2200;

  private const int BROJ_POENA_DVE_ZVEZDICE = 6000;

  private const int BROJ_POENA_TRI_ZVEZDICE = 8500;

  private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;

  private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;

  private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

  //-----------

  //za animacije zvezdica123

  private const float UVECANJE_ZVEZDICE123 = 1.1F;

  private const float MIN_ALPHA_ZVEZDICE123 = 0.5F;

  private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5F;

  private bool postavljenaZvezdica1 = false;

  private bool postavljenaZvezdica2 = false;

  private bool postavljenaZvezdica3 = false;

  private bool animiranjeZvezdice1UToku = false;

  private bool animiranjeZvezdice2UToku = false;

  /// <summary>
  /// All star flags start false and all star start times start at 0, so each level-completed star
  /// begins neither placed nor animating.
  /// </summary>
  private bool animiranjeZvezdice3UToku = false;

  private float timeOfAnimationZvezdica1 = 0;

  private float timeOfAnimationZvezdica2 = 0;

  private float timeOfAnimationZvezdica3 = 0;

  private int brojPoenaIgracaLevelCompleted;

  private int ukupanPrebaceniBrojPoena;

  private int brojPoenaKojiSePrikazujuUScore;

  private int vremeKojeSePrikazujeUTime;

  private int brojPoenaIgracaIzScore;

  private int brojPoenaIgracaIzTime;

  private int indexPoslednjeIspusteneZvezdiceScore;

  private int indexPoslednjeIspusteneZvezdiceTime;

  private bool animiranjeUTokuIzScore;

  private bool animiranjeUTokuIzTime;

  private bool cekamoPrikazPoena;

  private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

  /// <summary>
  /// The score fly-out pool has 30 slots, and its eight per-star arrays all share that length.
  /// </summary>
  private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;

  /// <summary>
  /// The score stars start at (-889, 544), exactly SCORE_KOORDINATA_X and SCORE_KOORDINATA_Y, so
  /// they leave from the score counter's position.
  /// </summary>
  private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X =
      -889,
      POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;

  private GameObject[] zvezdicaScore =
      new GameObject[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

  private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX =
      new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

  private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY =
      new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

  private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX =
      new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

  private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY =
      new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

  private float[] alphaZvezdiceIzScore =
      new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

  private float[] timeOfAnimationZvezdicaIzScore =
      new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

  private bool[] animacijaUTokuScoreLevelCompleted =
      new bool[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

  //-----------------------

  private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;

  /// <summary>
  /// The time stars start at (889, 544), equal to TIME_KOORDINATA_X and TIME_KOORDINATA_Y. Their
  /// pool of 70 is larger than the score pool of 30.
  /// </summary>
  private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 889,
                      POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;

  private GameObject[] zvezdicaTime =
      new GameObject[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

  private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX =
      new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

  private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY =
      new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

  private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX =
      new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

  private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY =
      new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

  private float[] alphaZvezdiceIzTime =
      new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

  private float[] timeOfAnimationZvezdicaIzTime =
      new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

  private bool[] animacijaUTokuTimeLevelCompleted =
      new bool[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

  /// <summary>
  /// Sizes the three waiting arrays at 1000 entries each, so valid indexes run from 0 to 999, and
  /// indexZaCekanje at 1000 or above would throw IndexOutOfRangeException on access.
  /// </summary>
  private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;

  private int[] brojPoenaKojiPrebacujemoUFrame =
      new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

  private bool[] uTokuVremeZaCekanjeZaPrikazPoena =
      new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

  private float[] vremeCekanjaZaPrikazPoena =
      new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

  private int indexZaCekanje;

  //----------------------------------

  //mustre
  public GameObject mustraPozadina;

  /// <summary>
  /// Array-typed prefab fields take their length from the Inspector, so indexing one assumes the
  /// scene supplied enough entries.
  /// </summary>
  public GameObject[] mustraMiniGameElementi;

  public GameObject mustraMiniGamePrecrtan;

  public GameObject[] mustraMiniGameZaokruzivanjeElemenata;

  public GameObject[] mustraBackToMainMenu;

  public GameObject mustraScore;

  public GameObject mustraTime;

  public GameObject[] mustraSkip;

  public GameObject mustraLeaveCurrentLevelPozadina;

  public GameObject[] mustraLeaveCurrentLevelYes;

  public GameObject[] mustraLeaveCurrentLevelNo;

  //Promenljive za animiranje TIMES UP

  public GameObject mustraTimesUpPozadina;

  public GameObject[] mustraTimesUpTryAgain;

  //Promenljive za animiranje LEVEL FINISHED

  public GameObject mustraLevelFinishedPozadina;

  public GameObject[] mustraLevelFinishedContinue;

  //Promenljive za animiranje WATCH OUT

  public GameObject mustraWatchOutPozadina;

  public GameObject[] mustraWatchOutOK;

  public GameObject mustraWatchOutStrelica;

  //ANIMACIJA ZA RELAXED MODE

  public GameObject mustraRelaxedModePozadina;

  public GameObject[] mustraRelaxedModeOK;

  //Promenljive za animiranje SKIP

  public GameObject mustraSkipPozadina;

  public GameObject[] mustraSkipSkip;

  public GameObject[] mustraSkipResume;

  public GameObject mustraZvezdicaVelika;

  public GameObject mustraZvezdicaVelikaGhost;

  public GameObject mustraZvezdicaScore;

  public GameObject mustraZvezdicaTime;

  //-----------------------------------

  private int activePlayerIndex = -1;

  /// <summary>
  /// activePlayerIndex starts at -1, which is below every valid array index. The 99 grid object
  /// slots here all start null.
  /// </summary>
  private GameObject[] miniGameMatricaElemenata = new GameObject[BROJ_ELEMENATA];

  //niz koji ce da salje niz najvise 7 el.
  private GameObject[] miniGameTrazeniNizElemenata = new GameObject
      [MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE *
       BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];

  //niz koji ce da prikazuje precrtan element ako je element iz niza trazenih elemenata nadjen, ako tek akivirano precrtavanje
  private GameObject[] miniGamePrecrtanNizElemenata = new GameObject
      [MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE *
       BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];

  /// <summary>
  /// Twenty-four slots, the same 8 × 3 layout as the found-sequence position and angle arrays.
  /// </summary>
  private GameObject[]
      miniGameZaokruzenNizElemenata = new GameObject[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * 3];

  //#### LEVEL PROGRESS VAR START ####//
  public int brojLevela = 48;

  //vreme timed mode

  private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 600; //10 min
  //#### LEVEL PROGRESS VAR END ####//

/////// PUBLIC METHODS ///////

  public void PostaviBrojLevelaIOstaleParametre(int brLevela) {
    // The argument is stored before any check, so brojLevela takes every value passed, including
    // ones above 120 or below 1. The branches below change only UKUPNO_VREME_IGRANJA_TIMED_MODE.
    brojLevela = brLevela;
    // The eight branches cover 48 to 118 in steps of ten. Each one repeats the assignment already
    // made, sets 480 and returns, so at most one branch runs per call.
    if (brLevela == 48) {
      brojLevela = 48;
      // 480 seconds is eight minutes, against the field's starting 600, or ten minutes. The field
      // is a mutable instance field despite its constant-style name, so the value persists between
      // calls. Calling with 58 and then 50 leaves brojLevela at 50 with the time still 480, while
      // a fresh instance given 50 keeps 600.
      UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
      return;
    }
    if (brLevela == 58) {
      brojLevela = 58;
      UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
      return;
    }
    if (brLevela == 68) {
      brojLevela = 68;
      UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
      return;
    }
    if (brLevela == 78) {
      brojLevela = 78;
      UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
      return;
    }

    if (brLevela == 88) {
      brojLevela = 88;
      UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
      return;
    }

    if (brLevela == 98) {
      brojLevela = 98;
      UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
      return;
    }
    if (brLevela == 108) {
      brojLevela = 108;
      UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
      return;
    }
    if (brLevela == 118) {
      brojLevela = 118;
      UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
      return;
    }
  }

  /// <summary>
  /// Does not call PostaviBrojLevelaIOstaleParametre, so brojLevela is whatever was last set: the
  /// initializer's 48 unless the Inspector or an earlier call changed it.
  /// </summary>
  public void InitLevel() {
    // Both calls take no arguments and return nothing, so any data PreracunajPozicijeElemenata
    // leaves for GamePlayUcitaj passes through fields, and it is written before GamePlayUcitaj
    // starts.
    PreracunajPozicijeElemenata();
    GamePlayUcitaj();
  }
}
