/*
 * Sets up one board mini-game level: PostaviBrojLevelaIOstaleParametre picks per-level parameters
 * from a fixed table, GamePlayUcitaj instantiates every scene object once from its prefab, and
 * LevelAktiviraj shows, hides and places those objects for a new or resumed game. Per-cell state
 * lives in parallel arrays of 84 slots indexed by cell number, with 420 particle slots and 4
 * power-element particles beside them. The methods must run in order: parameters first, then
 * InitLevel (positions and instantiation), then LevelAktiviraj. LevelAktiviraj only reuses the
 * objects GamePlayUcitaj created and never creates new ones.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class MiniGame03 : MonoBehaviour
{
    public Text[] textUMeniju = new Text[10];
    /// <summary>
    /// The default 6 matches the first row of the level table, so the other defaults below agree
    /// with that row until PostaviBrojLevelaIOstaleParametre runs.
    /// </summary>
    public int brojLevela = 6;
    /// <summary>
    /// Range of element types set per level. The defaults 1 and 5 are the values that level 6
    /// assigns.
    /// </summary>
    public int VRSTA_ELEMENTA_MIN = 1;
    public int VRSTA_ELEMENTA_MAX = 5;
    /// <summary>
    /// Stays -1 until it is set. LevelAktiviraj passes it as it stands to the timed/relaxed and
    /// progress loaders.
    /// </summary>
    private int activePlayerIndex = -1;
    /// <summary>
    /// Total playing time in seconds for timed mode. LevelAktiviraj splits it with /60 and %60, so
    /// 600 is shown as 10:00.
    /// </summary>
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;
    /// <summary>
    /// The 84-slot arrays hold one entry per board cell. Every loop over them runs to
    /// BROJ_ELEMENATA, so that count must not exceed 84.
    /// </summary>
    private int[] indexiMogucihPoteza = new int[84];
    private int[] indexiVezanihElemenataKojeAnimiramo = new int[84];
    private float[] timeOfAnimationPowerElemenata = new float[84];
    private float[] sizePowerElemenata = new float[84];
    private bool kretanjePowerElemenataZavrseno = true;
    /// <summary>
    /// One slot for each of the four power-element particles. GamePlayUcitaj rotates each one by 90
    /// degrees times its index.
    /// </summary>
    private float[] trenutnaPozicijaXPowerElementaParticle = new float[4];
    private float[] trenutnaPozicijaYPowerElementaParticle = new float[4];
    private float[] timeOfAnimationParticlesIzPowerParticles = new float[84];
    private bool[] animacijaUTokuParticlesDrvenePodlogeIzPowerParticles = new bool[84];
    private GameObject[] powerElementiParticle = new GameObject[4];
    private float[] pocetnaPozicijaXElementa = new float[84];
    private float[] pocetnaPozicijaYElementa = new float[84];
    private float[] trenutnaPozicijaXElementa = new float[84];
    private float[] trenutnaPozicijaYElementa = new float[84];
    private float[] krajnjaPozicijaXElementa = new float[84];
    private float[] krajnjaPozicijaYElementa = new float[84];
    private float[] krajnjaPozicijaXPodlogeElementa = new float[84];
    private float[] krajnjaPozicijaYPodlogeElementa = new float[84];
    /// <summary>
    /// Positions of the four frame sides of each cell. The matching okvir...Postoji flags decide in
    /// LevelAktiviraj which sides are shown.
    /// </summary>
    private float[] pozicijaXOkviraLevo = new float[84];
    private float[] pozicijaYOkviraLevo = new float[84];
    private float[] pozicijaXOkviraDesno = new float[84];
    private float[] pozicijaYOkviraDesno = new float[84];
    private float[] pozicijaXOkviraGore = new float[84];
    private float[] pozicijaYOkviraGore = new float[84];
    private float[] pozicijaXOkviraDole = new float[84];
    private float[] pozicijaYOkviraDole = new float[84];
    private bool[] okvirLevoPostoji = new bool[84];
    private bool[] okvirDesnoPostoji = new bool[84];
    private bool[] okvirGorePostoji = new bool[84];
    private bool[] okvirDolePostoji = new bool[84];
    /// <summary>
    /// 420 is five particles for each of the 84 cells. GamePlayUcitaj colours particle i with
    /// prefab i % 5.
    /// </summary>
    private float[] pocetnaPozicijaXParticleDrvenePodloge = new float[420];
    private float[] pocetnaPozicijaYParticleDrvenePodloge = new float[420];
    private float[] trenutnaPozicijaXParticleDrvenePodloge = new float[420];
    private float[] trenutnaPozicijaYParticleDrvenePodloge = new float[420];
    private float[] alphaParticleDrvenePodloge = new float[420];
    /// <summary>
    /// These flags drive SetActive for a cell's backing board and its element in LevelAktiviraj. A
    /// false value hides the object but keeps it in place.
    /// </summary>
    private bool[] podlogaPostoji = new bool[84];
    private bool[] elementPostoji = new bool[84];
    /// <summary>
    /// Each value is used as an index into mustraMiniGameElementi to choose the cell's sprite, so
    /// it must stay within that array's bounds.
    /// </summary>
    private int[] vrstaElementa = new int[84];
    private int[] indexiVezanihElemenata = new int[84];
    /// <summary>
    /// -1 means no power element is active. LevelAktiviraj restores this value on every activation.
    /// </summary>
    private int aktivanPowerElement = -1;
    private float[] pocetnaPozicijaXPoen = new float[84];
    private float[] pocetnaPozicijaYPoen = new float[84];
    private float[] krajnjaPozicijaYPoen = new float[84];
    private float[] trenutnaPozicijaYPoen = new float[84];
    private float[] timeOfAnimationPoeni = new float[84];
    private bool[] animacijaUTokuPoeni = new bool[84];
    private GameObject[] prikazPoena = new GameObject[84];
    /// <summary>
    /// The three big stars start at full size and full opacity.
    /// </summary>
    private float sizeZvezdice1 = 1.0f;
    private float sizeZvezdice2 = 1.0f;
    private float sizeZvezdice3 = 1.0f;
    private float alphaZvezdice1 = 1.0f;
    private float alphaZvezdice2 = 1.0f;
    private float alphaZvezdice3 = 1.0f;
    /// <summary>
    /// Arrays for up to 30 stars that fly from the score display. GamePlayUcitaj fills them up to
    /// MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED, which therefore must not exceed 30.
    /// </summary>
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
    private float[] alphaZvezdiceIzScore = new float[30];
    private float[] timeOfAnimationZvezdicaIzScore = new float[30];
    private bool[] animacijaUTokuScoreLevelCompleted = new bool[30];
    /// <summary>
    /// Arrays for 70 stars that fly from the time display. The creation loop uses the same fixed
    /// count of 70.
    /// </summary>
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
    private float[] alphaZvezdiceIzTime = new float[70];
    private float[] timeOfAnimationZvezdicaIzTime = new float[70];
    private bool[] animacijaUTokuTimeLevelCompleted = new bool[70];
    /// <summary>
    /// These arrays are sized in field initializers, so by language rules
    /// MAX_BROJ_FREJMOVA_ZA_CEKANJE must be a const or static member.
    /// </summary>
    private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    private GameObject[] miniGameDrvenaPodloga = new GameObject[84];
    private GameObject[] miniGameElementi = new GameObject[84];
    private GameObject[] miniGameParticlesDrvenePodloge = new GameObject[420];
    private GameObject[] miniGameOkvirLevo = new GameObject[84];
    private GameObject[] miniGameOkvirDesno = new GameObject[84];
    private GameObject[] miniGameOkvirGore = new GameObject[84];
    private GameObject[] miniGameOkvirDole = new GameObject[84];
    private GameObject[] zvezdicaScore = new GameObject[30];
    private GameObject[] zvezdicaTime = new GameObject[70];
    /// <summary>
    /// Layout of the power-element explanation popup. The two pictures sit mirrored at x = -260 and
    /// x = +260 on the same row as the title.
    /// </summary>
    private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA1_KOORDINATA_X = -260.0f;
    private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA1_KOORDINATA_Y = +140.0f;
    private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA2_KOORDINATA_X = +260.0f;
    private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA2_KOORDINATA_Y = +140.0f;
    private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_OK_KOORDINATA_Y = -135.0f;
    private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_NASLOV_KOORDINATA_Y = +140.0f;
    private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_PRVI_RED_KOORDINATA_Y = +30;
    private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_DRUGI_RED_KOORDINATA_Y = -30;

    /// <summary>
    /// Applies the row of the level table that matches brLevela. The matching levels are 6 through
    /// 116 in steps of 10. It then calls PreracunajPozicijeElemenata no matter whether a row
    /// matched.
    /// </summary>
    public void PostaviBrojLevelaIOstaleParametre(int brLevela)
    {
        // The level number is stored before any check. An unmatched value such as 7 is therefore
        // kept, while the mini-game index, type range and time keep their previous values.
        brojLevela = brLevela;
        if (brLevela == 6)
        {
            brojLevela = 6;
            // Across the table the index follows (brLevela - 6) / 10, so level 46 gives 4.
            // LevelAktiviraj uses it to pick the destination sprite from mustraDestinacija.
            redniBrojMiniGame = 0;
            VRSTA_ELEMENTA_MIN = 1;
            VRSTA_ELEMENTA_MAX = 5;
            // Timed-mode time falls as levels rise: 600 s, then 540, 480 and 420.
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;
        }
        if (brLevela == 16)
        {
            brojLevela = 16;
            redniBrojMiniGame = 1;
            VRSTA_ELEMENTA_MIN = 0;
            VRSTA_ELEMENTA_MAX = 4;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
        }
        if (brLevela == 26)
        {
            brojLevela = 26;
            redniBrojMiniGame = 2;
            VRSTA_ELEMENTA_MIN = 2;
            VRSTA_ELEMENTA_MAX = 6;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
        }
        if (brLevela == 36)
        {
            brojLevela = 36;
            redniBrojMiniGame = 3;
            VRSTA_ELEMENTA_MIN = 0;
            VRSTA_ELEMENTA_MAX = 5;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
        }
        if (brLevela == 46)
        {
            brojLevela = 46;
            redniBrojMiniGame = 4;
            VRSTA_ELEMENTA_MIN = 1;
            VRSTA_ELEMENTA_MAX = 6;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
        }
        if (brLevela == 56)
        {
            brojLevela = 56;
            redniBrojMiniGame = 5;
            VRSTA_ELEMENTA_MIN = 0;
            VRSTA_ELEMENTA_MAX = 5;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
        }
        if (brLevela == 66)
        {
            brojLevela = 66;
            redniBrojMiniGame = 6;
            VRSTA_ELEMENTA_MIN = 1;
            VRSTA_ELEMENTA_MAX = 6;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
        }
        if (brLevela == 76)
        {
            brojLevela = 76;
            redniBrojMiniGame = 7;
            VRSTA_ELEMENTA_MIN = 0;
            VRSTA_ELEMENTA_MAX = 5;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
        }
        if (brLevela == 86)
        {
            brojLevela = 86;
            redniBrojMiniGame = 8;
            VRSTA_ELEMENTA_MIN = 1;
            VRSTA_ELEMENTA_MAX = 6;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
        }
        if (brLevela == 96)
        {
            brojLevela = 96;
            redniBrojMiniGame = 9;
            VRSTA_ELEMENTA_MIN = 0;
            VRSTA_ELEMENTA_MAX = 5;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
        }
        if (brLevela == 106)
        {
            brojLevela = 106;
            redniBrojMiniGame = 10;
            VRSTA_ELEMENTA_MIN = 0;
            VRSTA_ELEMENTA_MAX = 6;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
        }
        if (brLevela == 116)
        {
            brojLevela = 116;
            redniBrojMiniGame = 11;
            VRSTA_ELEMENTA_MIN = 0;
            VRSTA_ELEMENTA_MAX = 6;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
        }
        // This call comes after the table, so anything it reads from the fields set above sees the
        // new level's values.
        PreracunajPozicijeElemenata();
    }

    /// <summary>
    /// Positions must be computed before GamePlayUcitaj, because that method uses the position
    /// arrays as spawn points for the cell objects.
    /// </summary>
    public void InitLevel()
    {
        PreracunajPozicijeElemenata();
        GamePlayUcitaj();
    }

    /// <summary>
    /// Creates every object the level needs, each from its prefab at a fixed or precomputed
    /// position. Calling it a second time would create a second set, because it never checks for
    /// existing objects.
    /// </summary>
    public void GamePlayUcitaj()
    {
        pozadina = Instantiate(mustraPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
        destinacija = Instantiate(mustraDestinacija[0], new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928.0f, -544.0f, 0.0f), Quaternion.identity);
        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0.0f), Quaternion.identity);
        // The score and time texts are Unity UI objects moved by local position, not created here.
        // LevelAktiviraj places them at the same spots again.
        textScore.transform.localPosition = new Vector3(-1079, 491.0f, 0.0f);
        time = Instantiate(mustraTime, new Vector3(889.0f, 544.0f, 0.0f), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(779, 491.0f, 0.0f);
        skip = Instantiate(mustraSkip[0], new Vector3(0.0f, 544.0f, 0.0f), Quaternion.identity);
        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f), Quaternion.identity);
        textScore.text = string.Empty;
        textTime.text = "Time:";
        // One backing board, one element and four frame sides are created per cell. Left and right
        // sides share one prefab, and top and bottom share another.
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            miniGameDrvenaPodloga[i] = Instantiate(mustraDrvenaPodloga, new Vector3(krajnjaPozicijaXElementa[i], krajnjaPozicijaYElementa[i], 0.0f), Quaternion.identity);
            // Every element starts with the sprite of prefab 0. LevelAktiviraj later replaces it
            // with the sprite for that cell's vrstaElementa.
            miniGameElementi[i] = Instantiate(mustraMiniGameElementi[0], new Vector3(trenutnaPozicijaXElementa[i], trenutnaPozicijaYElementa[i], 0.0f), Quaternion.identity);
            miniGameOkvirLevo[i] = Instantiate(mustraMiniGameOkvirLevoDesno, new Vector3(pozicijaXOkviraLevo[i], pozicijaYOkviraLevo[i], 0.0f), Quaternion.identity);
            miniGameOkvirDesno[i] = Instantiate(mustraMiniGameOkvirLevoDesno, new Vector3(pozicijaXOkviraDesno[i], pozicijaYOkviraDesno[i], 0.0f), Quaternion.identity);
            miniGameOkvirGore[i] = Instantiate(mustraMiniGameOkvirGoreDole, new Vector3(pozicijaXOkviraGore[i], pozicijaYOkviraGore[i], 0.0f), Quaternion.identity);
            miniGameOkvirDole[i] = Instantiate(mustraMiniGameOkvirGoreDole, new Vector3(pozicijaXOkviraDole[i], pozicijaYOkviraDole[i], 0.0f), Quaternion.identity);
        }
        for (int i = 0; i < 420; i++)
        {
            // Cycles the five particle colours in turn. For example, i = 7 uses prefab 2 and i =
            // 10 uses prefab 0.
            int boja = i % 5;
            miniGameParticlesDrvenePodloge[i] = Instantiate(mustraMiniGameParticlesDrvenePodloge[boja], new Vector3(pocetnaPozicijaXParticleDrvenePodloge[i], pocetnaPozicijaYParticleDrvenePodloge[i], 0.0f), Quaternion.identity);
        }
        for (int i = 0; i < 4; i++)
        {
            powerElementiParticle[i] = Instantiate(mustraPowerElementiParticle, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
            // The four copies point at 0, 90, 180 and 270 degrees, one for each direction.
            powerElementiParticle[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 90 * i);
        }
        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160.0f, 0.0f), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160.0f, 0.0f), Quaternion.identity);
        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0.0f, -170.0f, 0.0f), Quaternion.identity);
        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0.0f, LEVEL_FINISHED_CONTINUE_KOORDINATA_Y, 0.0f), Quaternion.identity);
        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(657.0f, 50.0f, 0.0f), Quaternion.identity);
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(657.0f, -140.0f, 0.0f), Quaternion.identity);
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(889.0f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0.0f), Quaternion.identity);
        watchOutStrelica.transform.localEulerAngles = new Vector3(0.0f, 0.0f, TIMES_UP_MENI_NASLOV_KOORDINATA_Y);
        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(587.0f, 50.0f, 0.0f), Quaternion.identity);
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(587.0f, RELAXED_MODE_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);
        skipPozadina = Instantiate(mustraSkipPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
        skipSkip = Instantiate(mustraSkipSkip[0], new Vector3(0.0f, SKIP_SKIP_KOORDINATA_Y, 0.0f), Quaternion.identity);
        skipResume = Instantiate(mustraSkipResume[0], new Vector3(0.0f, SKIP_RESUME_KOORDINATA_Y, 0.0f), Quaternion.identity);
        objasnjenjePrviNivoPozadina = Instantiate(mustraObjasnjenjePrviNivoPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
        objasnjenjePrviNivoPozadinaPowerElement = Instantiate(mustraObjasnjenjePrviNivoPozadinaPowerElement, new Vector3(OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_POZADINA_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_POZADINA_KOORDINATA_Y, 0.0f), Quaternion.identity);
        objasnjenjePrviNivoPozadinaWrongClick = Instantiate(mustraObjasnjenjePrviNivoPozadinaWrongClick, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
        objasnjenjePrviNivoSlicica = Instantiate(mustraObjasnjenjePrviNivoSlicica, new Vector3(0, 170.0f, 0.0f), Quaternion.identity);
        objasnjenjePrviNivoPowerElementSlicica1 = Instantiate(mustraObjasnjenjePrviNivoPowerElementSlicica1, new Vector3(OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA1_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA1_KOORDINATA_Y, 0.0f), Quaternion.identity);
        objasnjenjePrviNivoPowerElementSlicica2 = Instantiate(mustraObjasnjenjePrviNivoPowerElementSlicica2, new Vector3(OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA2_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA2_KOORDINATA_Y, 0.0f), Quaternion.identity);
        objasnjenjePrviNivoOK = Instantiate(mustraObjasnjenjePrviNivoOK[0], new Vector3(0.0f, OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);
        objasnjenjePrviNivoOKPowerElement = Instantiate(mustraObjasnjenjePrviNivoOKPowerElement[0], new Vector3(OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_OK_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);
        objasnjenjePrviNivoOKWrongClick = Instantiate(mustraObjasnjenjePrviNivoOKWrongClick[0], new Vector3(0.0f, -140.0f, 0.0f), Quaternion.identity);
        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0.0f);
        // The toggle mirrors the saved mode: 0 means timed and leaves the toggle off, and any
        // other value turns it on.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }
        // One points display is created per cell at the origin. It is moved to its cell later,
        // when points are shown.
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            prikazPoena[i] = Instantiate(mustraPrikazPoena, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
        }
        // The middle big star sits 40 units higher than the outer two. The outer stars are tilted
        // +20 and -20 degrees, and each ghost copy has the same position and tilt as its star.
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(-170.0f, -40.0f, 0.0f), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(+170.0f, -40.0f, 0.0f), Quaternion.identity);
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(-170.0f, -40.0f, 0.0f), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(+170.0f, -40.0f, 0.0f), Quaternion.identity);
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 20f);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0.0f, 0.0f, -20f);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 20f);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0.0f, 0.0f, -20f);
        // Score stars spawn at the score display's x position and y = 544, so they start from the
        // score icon.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0.0f), Quaternion.identity);
        }
        // Time stars spawn at x = 889, y = 544, the same spot as the time icon created above.
        for (int i = 0; i < 70; i++)
        {
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(889.0f, 544.0f, 0.0f), Quaternion.identity);
        }
        textLevelCompleted.transform.localPosition = new Vector3(130, 115.0f, 0.0f);
    }

    /// <summary>
    /// Prepares the objects already created for play. With nastavljamPostojecuIgru true it loads
    /// saved progress; otherwise it resets time, points and stars and recomputes positions.
    /// </summary>
    public void LevelAktiviraj(bool nastavljamPostojecuIgru)
    {
        // These positions are applied again on every activation with the same values as at load
        // time.
        textScore.transform.localPosition = new Vector3(-1079, 491.0f, 0.0f);
        textTime.transform.localPosition = new Vector3(779, 491.0f, 0.0f);
        int i;
        int minuti;
        int sekunde;
        int jediniceSekundi;
        int deseticeSekundi;
        int jediniceMinuta;
        int deseticeMinuta;
        // The mode is read first, so currentPlayerTimedRelaxedMode is current when the time label
        // is chosen at the end of this method.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
        if (nastavljamPostojecuIgru)
        {
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
        }
        else
        {
            // A new game starts with the full level time. The float copy is kept equal to the
            // integer count.
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            PreracunajPozicijeElemenata();
        }
        // -1 means no element is selected when play starts.
        indexAktivnogElementa = -1;
        pozadina.SetActive(true);
        destinacija.SetActive(true);
        // Only the sprite is copied from the chosen prefab, so the destination object itself is
        // reused for every mini-game.
        destinacija.GetComponent<SpriteRenderer>().sprite = mustraDestinacija[redniBrojMiniGame].GetComponent<SpriteRenderer>().sprite;
        for (i = 0; i < BROJ_ELEMENATA; i++)
        {
            // Backing boards move to their own final positions at z = 1, not to the element
            // positions used when they were created.
            miniGameDrvenaPodloga[i].transform.localPosition = new Vector3(krajnjaPozicijaXPodlogeElementa[i], krajnjaPozicijaYPodlogeElementa[i], 1.0f);
            if (podlogaPostoji[i])
            {
                miniGameDrvenaPodloga[i].SetActive(true);
            }
            else
            {
                miniGameDrvenaPodloga[i].SetActive(false);
            }
        }
        // Each of the four sides of every cell is shown or hidden on its own according to its
        // flag.
        for (i = 0; i < BROJ_ELEMENATA; i++)
        {
            if (okvirLevoPostoji[i])
            {
                miniGameOkvirLevo[i].SetActive(true);
            }
            else
            {
                miniGameOkvirLevo[i].SetActive(false);
            }
            if (okvirDesnoPostoji[i])
            {
                miniGameOkvirDesno[i].SetActive(true);
            }
            else
            {
                miniGameOkvirDesno[i].SetActive(false);
            }
            if (okvirGorePostoji[i])
            {
                miniGameOkvirGore[i].SetActive(true);
            }
            else
            {
                miniGameOkvirGore[i].SetActive(false);
            }
            if (okvirDolePostoji[i])
            {
                miniGameOkvirDole[i].SetActive(true);
            }
            else
            {
                miniGameOkvirDole[i].SetActive(false);
            }
        }
        for (i = 0; i < BROJ_ELEMENATA; i++)
        {
            // The sprite is looked up by type on every activation, so a resumed game shows the
            // saved types.
            miniGameElementi[i].GetComponent<SpriteRenderer>().sprite = mustraMiniGameElementi[vrstaElementa[i]].GetComponent<SpriteRenderer>().sprite;
            miniGameElementi[i].transform.localPosition = new Vector3(krajnjaPozicijaXElementa[i], krajnjaPozicijaYElementa[i], 1.0f);
            if (elementPostoji[i])
            {
                miniGameElementi[i].SetActive(true);
            }
            else
            {
                miniGameElementi[i].SetActive(false);
            }
        }
        // All wood particles and power particles start hidden, so no effect from an earlier game
        // stays visible.
        for (i = 0; i < 420; i++)
        {
            miniGameParticlesDrvenePodloge[i].SetActive(false);
        }
        for (i = 0; i < 4; i++)
        {
            powerElementiParticle[i].SetActive(false);
        }
        aktivanPowerElement = -1;
        // Each power element's animation time restarts at 0 and its scale at 1.
        for (i = 0; i < BROJ_ELEMENATA; i++)
        {
            timeOfAnimationPowerElemenata[i] = 0.0f;
            sizePowerElemenata[i] = 1.0f;
        }
        backToMainMenu.SetActive(true);
        score.SetActive(true);
        time.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);
        skip.SetActive(true);
        // The watch-out warning starts as not triggered for this run.
        watchOutJeAktiviran = false;
        if (currentPlayerTimedRelaxedMode == 0)
        {
            // Splits the seconds into four digits so the label always shows mm:ss with leading
            // zeros. For example, 540 gives 9 minutes and 0 seconds and is shown as "Time:
            // 09:00".
            minuti = currentPlayerPreostaloVreme / 60;
            sekunde = currentPlayerPreostaloVreme % 60;
            jediniceSekundi = sekunde % 10;
            deseticeSekundi = sekunde / 10;
            jediniceMinuta = minuti % 10;
            deseticeMinuta = minuti / 10;
            textTime.text = "Time:   " + Convert.ToString(deseticeMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(deseticeSekundi) + Convert.ToString(jediniceSekundi);
        }
        else
        {
            // Relaxed mode shows no countdown, only this label.
            textTime.text = "RELAXED";
        }
        // The score label shows the loaded or reset point total as a plain number.
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
    }
}
