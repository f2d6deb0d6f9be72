/*
 * Prepares one level's state and scene objects and switches them on and off.
 * PostaviBrojLevelaIPreostaloVreme picks the timed-mode total from the level number. InitLevel
 * then resets the hint, animation, point and butterfly state before GamePlayUcitaj instantiates
 * each prefab once into the arrays and fields declared here. LevelAktiviraj and LevelDeaktiviraj
 * only show or hide those same instances, so GamePlayUcitaj must run before either of them. Most
 * arrays are indexed by item number, with fixed capacities of 60 items, 12 listed names, 8 hint
 * stars and 3000 point stars.
 */
using UnityEngine;

public partial class Level09 : MonoBehaviour {

    /// <summary>
    /// GamePlayUcitaj writes a name, position and horizontal scale into the first
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE entries, so that count must stay within this array's
    /// length.
    /// </summary>
    public UnityEngine.UI.Text[] ispisPredmeta                                                  = new UnityEngine.UI.Text[12];
    public UnityEngine.UI.Text[] textUMeniju                                                    = new UnityEngine.UI.Text[10];

    /// <summary>
    /// The defaults 17 and 900 match the first case in PostaviBrojLevelaIPreostaloVreme, so the
    /// pair agrees even before that method is called.
    /// </summary>
    public int brojLevela = 17;
    int activePlayerIndex = -1;  
   
    int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;
    
    float[] PREDMET_KOORDINATA_X                                                                = new float[60]; //celokupan broj predmeta u svim levelima (sami predmeti, ne i random predmeti) - 15 + 15 + 20 + 10
    float[] PREDMET_KOORDINATA_Y                                                                = new float[60];
 
    /// <summary>
    /// Filled only by PostaviKrajnjuPozicjiuElemenataZumiranja, which copies the aktuelnaPozicija
    /// values into these arrays when zooming ends.
    /// </summary>
    float[] PREDMET_UVECAN_KOORDINATA_X                                                         = new float[60];
    float[] PREDMET_UVECAN_KOORDINATA_Y                                                         = new float[60];    

    /// <summary>
    /// Current item positions, indexed like PREDMET_KOORDINATA_X and read as the source of the zoom
    /// snapshot.
    /// </summary>
    float[] aktuelnaPozicijaXPredmeta                                                           = new float[60];
    float[] aktuelnaPozicijaYPredmeta                                                           = new float[60];   

    /// <summary>
    /// Indexed by listed-name slot rather than by item, which is why the length is 12 and not 60.
    /// </summary>
    float[] TEXT_PREDMETA_KOORDINATA_X                                                          = new float[12];
    float[] TEXT_PREDMETA_KOORDINATA_Y                                                          = new float[12]; 

    /// <summary>
    /// Per-item flags read in LevelAktiviraj, where 1 means set; found items are hidden, and only
    /// sought-but-unfound items can get a cheat circle.
    /// </summary>
    int[] currentPlayerDaLiSeTraziDatiPredmet                                                   = new int[60];
    int[] currentPlayerDaLiJeNadjenDatiPredmet                                                  = new int[60];      
   
    string[] imenaSvihPredmeta                                                                  = new string[60]; //celokupan broj predmeta u svim levelima (sami predmeti, ne i random predmeti) - 15 + 15 + 20 + 10

    /// <summary>
    /// Both arrays are filled by PostaviSkaliranjeIspisaPredmeta from the length of each item name.
    /// </summary>
    float[] sirinaIspisaPredmetaUPixelima                                                       = new float[60];
    float[] scaleIspisaPredmeta                                                                 = new float[60];

    int[] nizIndexaDaLiSeTraziDatiPredmet                                                       = new int[60];
        
    float[] timeZaIspisImenaPredmeta                                                            = new float[12];

    /// <summary>
    /// Point value per item; GamePlayUcitaj maps 100, 250 and 400 to popup prefab 0, 1 and 2.
    /// </summary>
    int[] brojPoenaPredmeta                                                                     = new int[60];
    
    float[] POEN_KOORDINATA_X                                                                   = new float[60];   
    float[] POEN_KOORDINATA_Y                                                                   = new float[60];

    float[] POEN_UVECAN_KOORDINATA_X                                                            = new float[60];
    float[] POEN_UVECAN_KOORDINATA_Y                                                            = new float[60];

    float[] aktuelnaPozicijaXPoen                                                               = new float[60];
    float[] aktuelnaPozicijaYPoen                                                               = new float[60];

    /// <summary>
    /// 3000 point-star slots; GamePlayUcitaj creates one object per slot, and
    /// InicijalizujPromenljiveZaPoene and LevelDeaktiviraj walk all 3000 regardless of the item
    /// count.
    /// </summary>
    float[] ZVEZDICA_POEN_KOORDINATA_X                                                          = new float[3000];
    float[] ZVEZDICA_POEN_KOORDINATA_Y                                                          = new float[3000];

    float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X                                                   = new float[3000];
    float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y                                                   = new float[3000];

    float[] aktuelnaPozicijaXZvezdicaPoen                                                       = new float[3000];
    float[] aktuelnaPozicijaYZvezdicaPoen                                                       = new float[3000];

    float[] ZVEZDICA_POEN_ALPHA                                                                 = new float[3000];
    float[] scaleZvezdicaPoen                                                                   = new float[3000];


    float[] timeOfAnimationPoeni                                                                = new float[60];
    float[] vremeAnimiranjaPoena                                                                = new float[60];
    float[] timeOfAnimationZvezdicaPoen                                                         = new float[3000];

    
    float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice                                   = new float[60];
    float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice               = new float[60];
    int[] indexRednogBrojaZvezdice                                                              = new int[60];

    bool[] animacijaUTokuPoeni                                                                  = new bool[60];
    bool[] animacijaUTokuZvezdicaPoen                                                           = new bool[3000];
    
    /// <summary>
    /// Eight hint stars, matching the loops of 8 in InicijalizujPromenljiveZaHint, GamePlayUcitaj
    /// and the activate/deactivate methods.
    /// </summary>
    bool[] animacija1HintUToku                                                                  = new bool[8];
    bool[] animacija2HintUToku                                                                  = new bool[8];
    bool[] animacija3HintUToku                                                                  = new bool[8];
            
    /// <summary>
    /// Full hint charge: LevelAktiviraj shows the hint button only when trenutnoVremePunjenjaHint
    /// has reached this value.
    /// </summary>
    public float UKUPNO_VREME_PUNJENJA_HINT                                                     = 90;      
    float[] trenutnaPozicijaXZvezdiceZaHint                                                     = new float[8];
    float[] trenutnaPozicijaYZvezdiceZaHint                                                     = new float[8];
    float[] alphaZvezdiceZaHint                                                                 = new float[8];
    float[] sizeZvezdiceZaHint                                                                  = new float[8];

    float[] timeOfAnimationHint1                                                                = new float[8];
    float[] timeOfAnimationHint2                                                                = new float[8];
    float[] timeOfAnimationHint3                                                                = new float[8];

    float BRZINA_OKRETANJA_ZVEZDICE                                                             = 500f;                  

    bool[] animacija1UToku                                                                      = new bool[60]; //celokupan broj predmeta u svim levelima (sami predmeti, ne random predmeti) - 15 + 15 + 20 + 10
    bool[] animacija2UToku                                                                      = new bool[60];

    float[] timeOfAnimation1                                                                    = new float[60]; //celokupan broj predmeta u svim levelima (sami predmeti, ne random predmeti) - 15 + 15 + 20 + 10 
    float[] timeOfAnimation2                                                                    = new float[60];

    float UKUPNO_VREME_ANIMIRANJA_1                                                             = 0.4f;               
    float UKUPNO_VREME_ANIMIRANJA_2                                                             = 1f;

    float PROCENAT_UVECANJA_ANIMACIJA_1                                                         = 2f;

    /// <summary>
    /// Multiplies each hint star's base size when GamePlayUcitaj sets its scale, so it must be set
    /// before that call to take effect there.
    /// </summary>
    public float vrednostZumiranja                                                              = 1;  
    float sizeZvezdice1                                                                         = 1;
    float sizeZvezdice2                                                                         = 1;
    float sizeZvezdice3                                                                         = 1;

    float alphaZvezdice1                                                                        = 1;
    float alphaZvezdice2                                                                        = 1;
    float alphaZvezdice3                                                                        = 1;

    /// <summary>
    /// Loops bounded by MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED index zvezdicaScore, so that
    /// constant must not exceed 30.
    /// </summary>
    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX                                           = new float[30];
    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY                                           = new float[30];

    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX                                          = new float[30];
    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY                                          = new float[30];

    float[] alphaZvezdiceIzScore                                                                = new float[30];

    float[] timeOfAnimationZvezdicaIzScore                                                      = new float[30];

    bool[] animacijaUTokuScoreLevelCompleted                                                    = new bool[30];

    /// <summary>
    /// Loops bounded by MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED index zvezdicaTime, so that
    /// constant must not exceed 70.
    /// </summary>
    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX                                            = new float[70];
    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY                                            = new float[70];

    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX                                           = new float[70];
    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY                                           = new float[70];

    float[] alphaZvezdiceIzTime                                                                 = new float[70];

    float[] timeOfAnimationZvezdicaIzTime                                                       = new float[70];

    bool[] animacijaUTokuTimeLevelCompleted                                                     = new bool[70];
    
    /// <summary>
    /// An instance field initializer cannot read instance members, so MAX_BROJ_FREJMOVA_ZA_CEKANJE
    /// must be a constant or static member for these sizes to compile.
    /// </summary>
    int[] brojPoenaKojiPrebacujemoUFrame                                                        = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE]; 
    bool[] uTokuVremeZaCekanjeZaPrikazPoena                                                     = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    float[] vremeCekanjaZaPrikazPoena                                                           = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    
    GameObject[] predmeti                                                                       = new GameObject[60]; //celokupan broj predmeta u svim levelima (sami predmeti, ne random predmeti) - 15 + 15 + 20 + 10
    /// <summary>
    /// Sized 60, but GamePlayUcitaj fills and the activate/deactivate methods touch only the first
    /// 8 entries.
    /// </summary>
    GameObject[] zvezdicaZaHint                                                                 = new GameObject[60];
    GameObject[] krugZaVaranje                                                                  = new GameObject[60];
    GameObject[] prikazPoena                                                                    = new GameObject[60];
    GameObject[] prikazZvezdicaPoen                                                             = new GameObject[3000];
    GameObject[] zvezdicaScore                                                                  = new GameObject[30];
    GameObject[] zvezdicaTime                                                                   = new GameObject[70];

    /// <summary>
    /// Sets the timed-mode total for the three level numbers 17, 61 and 85 (900, 780 and 720). Any
    /// other number leaves the total at whatever it held before, which is 900 on a fresh instance.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
    {
        brojLevela = brLevela;
        if(brojLevela == 17)
        {                             
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;                          
        }
        if(brojLevela == 61)
        {
           UKUPNO_VREME_IGRANJA_TIMED_MODE = 780;           
        }
        if(brojLevela == 85)
        {          
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 720;
        }        
    }

    /// <summary>
    /// The order matters: InicijalizujPromenljiveZaHint sets sizeZvezdiceZaHint and
    /// InicijalizujPromenljiveZaZanimacijuLeptir sets scaleLeptir, and GamePlayUcitaj reads both
    /// when it scales the new hint stars and butterflies.
    /// </summary>
    public void InitLevel()
    {                
        InicijalizujPromenljiveZaHint() ;    
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        InicijalizujPromenljiveZaZanimacijuLeptir();               
        GamePlayUcitaj( );        
    }   

    /// <summary>
    /// Empties the hint state: no item is pointed at, the charge is full, and every hint star is
    /// parked at the hint corner with fading alpha and decreasing size.
    /// </summary>
    public void InicijalizujPromenljiveZaHint()
    {        
        // -100 cannot match any item index, so no item counts as the hint target.
        redniBrojPredmetaNaKojiPokazujeHint = -100;
        // Starting at full charge makes the hint button visible on the next LevelAktiviraj.
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
                        
        for(int i = 0; i < 8; i++ )
        {
            animacija1HintUToku[i] = false;            
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;            
        }

        for(int i = 0; i < 8; i++ ) 
        {
            // Each later star is more transparent: i = 0 gives alpha 1, i = 1 gives 0.92, and i =
            // 7 gives 1 - 0.56 = 0.44.
            float smanjenjeAlfe = i * 0.08f;
            // -927, -512 is the same spot where GamePlayUcitaj places the hint base and hint
            // button, so the stars start on top of them.
            trenutnaPozicijaXZvezdiceZaHint[i] = -927f;            
            trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
            alphaZvezdiceZaHint[i] = 1 - smanjenjeAlfe;       
        }

        // Base sizes per star; GamePlayUcitaj multiplies each one by vrednostZumiranja to get the
        // star's x and y scale.
        sizeZvezdiceZaHint[0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
        sizeZvezdiceZaHint[1] = SCALE_NORMAL_LEPTIR;
        sizeZvezdiceZaHint[2] = 0.5f;
        sizeZvezdiceZaHint[3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;
        sizeZvezdiceZaHint[4] = 0.35f;
        sizeZvezdiceZaHint[5] = 0.3f;
        sizeZvezdiceZaHint[6] = 0.3f;
        sizeZvezdiceZaHint[7] = 0.3f;
        
        for(int i = 0; i < 8; i++)
        {           
            timeOfAnimationHint1[i] = 0;
            timeOfAnimationHint2[i] = 0;
            timeOfAnimationHint3[i] = 0;          
        }                
        // Resets the overall hint timer as well as the per-star timers above.
        timeOfAnimationHintTotal = 0;  
        slikaZaHint.SetActive(true);              
    }    

    /// <summary>
    /// Clears both animation flags and timers for the first UKUPAN_BROJ_PREDMETA items; entries
    /// past that count keep their values.
    /// </summary>
    public void InicijalizujPromenljiveZaAnimaciju()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimation1[i] = 0;  
            timeOfAnimation2[i] = 0;
        }
    }       

    /// <summary>
    /// Stops the score, point and point-star animations and zeroes their timers so a restarted
    /// level begins with no popups running.
    /// </summary>
    public void InicijalizujPromenljiveZaPoene()
    {
        animiranjeScore     = false;
        animiranjePoena     = false;
        animiranjeZvezdicaPoen = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        { 
            animacijaUTokuPoeni[i] = false;
        } 

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        { 
            timeOfAnimationPoeni[i] = 0;
            timeOfAnimationScore = 0;
        }

        // All 3000 point-star timers are cleared, not just as many as there are items, because the
        // star slots are not tied to item indices.
        for (int i = 0; i < 3000; i++)
        { 
            timeOfAnimationZvezdicaPoen[i] = 0;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        { 
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;            
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
        }
    }     

    /// <summary>
    /// Resets the butterfly to idle with a fresh random wait, a start point at x 1300 and normal
    /// scale.
    /// </summary>
    public void InicijalizujPromenljiveZaZanimacijuLeptir()
    {
        zanimacijaUTokuLeptir = false;
        protekloVremeOdPrethodneZanimacijeLeptir = 0;
        protekloVremeNakonPromeneSmeraLeptira = 0;
        // Random.Range with ints excludes the upper bound, so this yields 0..99 and the wait falls
        // between 20 and 20 + 0.02 * 99 = 21.98.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + 0.02f * Random.Range(0, 100);
        zanimacijaUTokuLeptir = false;
        // -100 is outside any valid index, so no butterfly run counts as selected.
        redniBrojZanimacijeLeptir = -100;
        pocetnaPozicijaXZanimacijeLeptir = 1300f;
        pocetnaPozicijaYZanimacijeLeptir = 0f;
        timeOfAnimationZanimacijeLeptir = 0;
        scaleLeptir = SCALE_NORMAL_LEPTIR;
    }
    
    /// <summary>
    /// Creates every scene object for the level exactly once; calling it again would instantiate a
    /// second set and overwrite the references to the first.
    /// </summary>
    public void GamePlayUcitaj()
    {     
        PreuzmiPocetnePozicijePredmeta();        
        // Must run before the name loop below, which reads scaleIspisaPredmeta; it also reads
        // imenaSvihPredmeta, so those names must already be set, and a null name makes its foreach
        // throw.
        PostaviSkaliranjeIspisaPredmeta();
       
        pozadina = Instantiate(mustraPozadina,  new Vector3(0, 0, 0), Quaternion.identity);             
        podlogaZaHint = Instantiate(mustraPodlogaZaHint,  new Vector3(-927f, -512f, 0), Quaternion.identity);  
        hintHint = Instantiate(mustraHint[0],  new Vector3(-927f, -512f, 0), Quaternion.identity);  
        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta,  new Vector3(0, -480, 0), Quaternion.identity);  
        zoomIn = Instantiate(mustraZoomIn[0],  new Vector3(928, -480, 0), Quaternion.identity);
        backToMainMenu = Instantiate(mustraBackToMainMenu[0],  new Vector3(928, -544, 0), Quaternion.identity);             
        score = Instantiate(mustraScore,  new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0), Quaternion.identity);               
        // These text positions are set again in LevelAktiviraj, so each activation restores them.
        textScore.transform.localPosition = new Vector3(-887, 491, 0);
        time = Instantiate(mustraTime,  new Vector3(697f, 544f, 0), Quaternion.identity);        
        textTime.transform.localPosition = new Vector3(587, 491, 0);            
                
        // One instance per item from the matching prefab, so mustraPredmeti needs at least
        // UKUPAN_BROJ_PREDMETA entries.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i]          = Instantiate(mustraPredmeti[i],  new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);                              
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Each cheat circle sits at its item's start position; LevelAktiviraj decides which
            // ones are shown.
            krugZaVaranje[i]          = Instantiate(mustraKrugZaVaranje,  new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);                              
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {           
            ispisPredmeta[i].text                      = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition   = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);   
            ispisPredmeta[i].transform.localScale      = new Vector3(scaleIspisaPredmeta[i], 1, 1);  
        }

        // Score text starts empty; the time text shows only its label until it is updated.
        textScore.text = string.Empty;        
        textTime.text = "Time:" ;

        slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0);        
        for (int i = 0; i < 8; i++)         
        {
            // All eight stars start stacked on the hint base; with vrednostZumiranja 1 and size
            // 0.5, star 2 gets scale 0.5 on x and y and 0 on z.
            zvezdicaZaHint[i]          = Instantiate(mustraZvezdicaZaHint,  new Vector3(-927f, -512f, 0), Quaternion.identity);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], 
                                                                 vrednostZumiranja * sizeZvezdiceZaHint[i],0);
        }

        // Picks the popup prefab from the item's point value: 100 uses prefab 0, 250 uses prefab
        // 1, and 400 uses prefab 2. Any other value falls back to prefab 0.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {           
            int index = 0;
            if (brojPoenaPredmeta [i] == 100)
            {
                index = 0; 
            }
            if (brojPoenaPredmeta [i] == 250)
            {
                index = 1;
            }
            if (brojPoenaPredmeta [i] == 400)
            {
                index = 2;
            }

            prikazPoena[i] = Instantiate(mustraPrikazPoena[index], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0), Quaternion.identity);                
        }

        // Every point-star slot gets its own object up front at z 1, so the animation can reuse
        // instances instead of creating them during play.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
        }

        zanimacijaLeptir                = Instantiate(mustraZanimacijaLeptir, new Vector3(0, 0, 0), Quaternion.identity);
        zanimacijaLeptirBlue            = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0), Quaternion.identity);
        // scaleLeptir here is the value InicijalizujPromenljiveZaZanimacijuLeptir set from
        // SCALE_NORMAL_LEPTIR.
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

        leaveCurrentLevelPozadina       = Instantiate(mustraLeaveCurrentLevelPozadina,  new Vector3(0, 0, 0), Quaternion.identity);             
        leaveCurrentLevelYes            = Instantiate(mustraLeaveCurrentLevelYes[0],  new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0), Quaternion.identity);
        leaveCurrentLevelNo             = Instantiate(mustraLeaveCurrentLevelNo[0],  new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0), Quaternion.identity);             

        timesUpPozadina                 = Instantiate(mustraTimesUpPozadina,  new Vector3(0, 0, 0), Quaternion.identity);             
        timesUpTryAgain                 = Instantiate(mustraTimesUpTryAgain[0],  new Vector3(0, -190f, 0), Quaternion.identity);

        levelFinishedPozadina           = Instantiate(mustraLevelFinishedPozadina,  new Vector3(0, 0, 0), Quaternion.identity);             
        levelFinishedContinue           = Instantiate(mustraLevelFinishedContinue[0],  new Vector3(0, -190f, 0), Quaternion.identity);

        watchOutPozadina                = Instantiate(mustraWatchOutPozadina,  new Vector3(687f, 50f, 0), Quaternion.identity);             
        watchOutOK                      = Instantiate(mustraWatchOutOK[0],  new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
        watchOutStrelica                = Instantiate(mustraWatchOutStrelica,  new Vector3(697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
        // Turns the warning arrow 180 degrees about z, so it points the opposite way from the
        // prefab.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0,0,180);

        relaxedModePozadina            = Instantiate(mustraRelaxedModePozadina,  new Vector3(597f, 50f, 0), Quaternion.identity);             
        relaxedModeOK                  = Instantiate(mustraRelaxedModeOK[0],  new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);
        // Only 0 turns the toggle off; any other stored value turns it on.
        if(currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }
        // The middle big star sits at the origin, while stars 1 and 3 use their own x coordinates
        // at y -40; each ghost copy is placed the same way.
        zvezdica1Velika                = Instantiate(mustraZvezdicaVelika,  new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0), Quaternion.identity);
        zvezdica2Velika                = Instantiate(mustraZvezdicaVelika,  new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3Velika                = Instantiate(mustraZvezdicaVelika,  new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0), Quaternion.identity);
        zvezdica1VelikaGhost           = Instantiate(mustraZvezdicaVelikaGhost,  new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0), Quaternion.identity);
        zvezdica2VelikaGhost           = Instantiate(mustraZvezdicaVelikaGhost,  new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3VelikaGhost           = Instantiate(mustraZvezdicaVelikaGhost,  new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0), Quaternion.identity);

        // Tilts the outer stars 20 degrees in opposite directions; the ghosts get the same angles
        // so each one lines up with its star.
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0,0,20f);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0,0,-20f);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0,0,20f);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(0,0,-20f);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            // Score stars start at the score counter's own position, and time stars below start at
            // the time counter's position (697, 544).
            zvezdicaScore[i]        = Instantiate(mustraZvezdicaScore,  new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0), Quaternion.identity);                   
        }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i]        = Instantiate(mustraZvezdicaTime,  new Vector3(697f, 544f, 0), Quaternion.identity);                   
        }
        
        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0);
        
        klikUPrazno                     = Instantiate(mustraKlikUPrazno,  new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);        
    }

    /// <summary>
    /// Estimates each name's width as its character count times PROSECNA_SIRINA_SLOVA. Names over
    /// 411.1111 get a fixed pixel width and a shrinking scale; shorter ones keep their estimated
    /// width and the standard scale.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta()
    {  
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {  
            float sirinaIspisaPredmeta = 0;
            string imePredmeta = imenaSvihPredmeta[i];

            // Every character adds the same average width, so a 10-character name measures 10 *
            // PROSECNA_SIRINA_SLOVA.
            foreach (char c in imePredmeta)
            {                              
                sirinaIspisaPredmeta += PROSECNA_SIRINA_SLOVA;                
            }

            // Above the threshold the scale is 333 divided by the width: at 411.1111 it is 0.81,
            // and at 500 it is 0.666, so longer names shrink in proportion.
            if (sirinaIspisaPredmeta > 411.1111f)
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
    /// Starts a zoom by rewinding its timer and raising the zoom flag.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {         
         timeOfAnimationZoomIn = 0;    
         zumiranjeUkljuceno = true;  
    }

    /// <summary>
    /// Ends a zoom: the current positions of items, point popups and point stars, plus the
    /// background center, become the stored zoomed values, after which the center returns to 0, 0
    /// and the flag drops.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja()
    {             
        timeOfAnimationZoomIn = 0;              
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {  
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];                              
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];                              
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        } 

        for (int i = 0; i < 3000; i++)
        {             
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];                              
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];                         
        }   

        // The center must be copied before it is reset below, or the zoomed values would store 0,
        // 0.
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

                       
        pozadinaCentarXOsa = 0;
        pozadinaCentarYOsa = 0;
        zumiranjeUkljuceno = false;
    }
        
    /// <summary>
    /// Shows the level's base objects, hides found items, and shows a cheat circle only when
    /// cheatOn is true and the item is sought (1) but not found (0). The hint button appears only
    /// at full charge, and the hint stars stay hidden.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn)
    {     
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
                        
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {  
            // Only the value 1 hides an item; any other value shows it.
            if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
            {
                predmeti[i].SetActive(false);
            }            
            else
            {
                predmeti[i].SetActive(true);
            }
            
         
            if (cheat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].SetActive(true);                     
            }
            else
            {
                krugZaVaranje[i].SetActive(false);
            }
        }  

        // With the default charge of 90, a freshly initialized hint shows its button at once
        // because the charge starts full.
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
        // The hint stars stay hidden on activation even though slikaZaHint is shown.
        for (int i = 0; i < 8; i++)         
        {
            zvezdicaZaHint[i].SetActive(false);            
        }
        watchOutJeAktiviran = false;                  
    }

    /// <summary>
    /// A new game refills the hint charge; a continued game keeps the charge it had.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        if(!nastavljaSePrethodnaIgra)
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
    }

    /// <summary>
    /// Hides every object GamePlayUcitaj created, including dialogs, popups, butterflies and
    /// level-completed stars, so the objects must exist before this is called.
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
                        
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {  
            predmeti[i].SetActive(false);
            // Resets the drawing order to 1 so the next activation starts with the same layering
            // for items, hint stars and point popups.
            predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
                        
        }     
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {  
            krugZaVaranje[i].SetActive(false);                        
        }      
                                         
        slikaZaIspisPredmeta.SetActive(false);        
        slikaZaOstaleTextoveULevelu.SetActive(false);
        slikaZaHint.SetActive(false);               
        for (int i = 0; i < 8; i++)         
        {
            zvezdicaZaHint[i].SetActive(false);            
            zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;                        
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {  
            prikazPoena[i].SetActive(false);
            prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;                        
        } 
       
        // All 3000 point-star objects are hidden, whether or not they were used.
        for (int i = 0; i < 3000; i++)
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
                
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        { 
            zvezdicaScore[i].SetActive(false);
        }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        { 
            zvezdicaTime[i].SetActive(false);
        }
        
        slikaZaTextLevelCompleted.SetActive(false);        
        slikaZaMenijeULevelu.SetActive(false);
        
        klikUPrazno.SetActive(false);
    }

    /// <summary>
    /// Rewinds the fade-in timer and the per-name display timers for the first
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE listed names, which must not exceed 12.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()
    {
        timeOfAnimationFadeIn = 0;
        
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            timeZaIspisImenaPredmeta[i] = 0;
        }
    }
}
