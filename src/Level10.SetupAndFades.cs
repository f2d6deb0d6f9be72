    /*
     * Sets up and tears down one hidden-object level. The class keeps parallel arrays indexed by
     * item number p (positions, points, found and sought flags, star particles) and fills
     * GameObject arrays with instances made from the prefabs. InitLevel resets the hint,
     * animation, points and butterfly state, then calls GamePlayUcitaj, which reads the starting
     * positions and computes the name scales before it instantiates anything. After that,
     * LevelAktiviraj and LevelDeaktiviraj only switch these instances on or off with SetActive and
     * never destroy them. The zoom helpers copy the current positions into the enlarged coordinate
     * arrays.
     */
    using UnityEngine;
    using UnityEngine.UI;
    using System;


    public partial class Level10 : MonoBehaviour
    {
        /// <summary>
        /// One UI text per sought-item slot. GamePlayUcitaj writes a name, a local position and a
        /// horizontal scale into each of the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE entries, so
        /// that count must not exceed the 12 slots here, the 12-entry text coordinate arrays or
        /// timeZaIspisImenaPredmeta.
        /// </summary>
        public Text[] ispisPredmeta = new Text[12];
        public Text[] textUMeniju = new Text[10];

        public int brojLevela = 19; //Pocetna vrednost 19 svuda u kodu ostaje. Ova promenljiva dobija stvarnu vrednost prilikom pritiska na odredjeni level

        private int activePlayerIndex = -1;
        /// <summary>
        /// Total play time for timed mode. PostaviBrojLevelaIPreostaloVreme replaces it for levels
        /// 19 and 59 only.
        /// </summary>
        private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;



        /// <summary>
        /// Three coordinate sets per item. PREDMET_KOORDINATA_* holds the starting spot where
        /// GamePlayUcitaj places each item and its cheat circle. aktuelnaPozicija* holds the
        /// current position. PREDMET_UVECAN_KOORDINATA_* receives a copy of the current position
        /// when PostaviKrajnjuPozicjiuElemenataZumiranja runs.
        /// </summary>
        private float[] PREDMET_KOORDINATA_X = new float[60];        // up to 60 items
        private float[] PREDMET_KOORDINATA_Y = new float[60];        // up to 60 items
        private float[] PREDMET_UVECAN_KOORDINATA_X = new float[60]; // up to 60 items
        private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[60]; // up to 60 items 
        private float[] aktuelnaPozicijaXPredmeta = new float[60];   // up to 60 items
        private float[] aktuelnaPozicijaYPredmeta = new float[60];   // up to 60 items 

        /// <summary>
        /// Local position of each item-name text, indexed by name slot rather than by item.
        /// </summary>
        private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
        private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];

        /// <summary>
        /// Per-item flags where 1 means yes and 0 means no. LevelAktiviraj hides an item whose
        /// found flag is 1. It shows the cheat circle only when cheating is on, the item is sought
        /// (1) and the item is not yet found (0).
        /// </summary>
        private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60];   // up to 60 items
        private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60]; // up to 60 items

        /// <summary>
        /// Item names. PostaviSkaliranjeIspisaPredmeta derives the width and scale entries from
        /// each name's character count, so every name up to UKUPAN_BROJ_PREDMETA must be set and
        /// non-null; foreach over a null string throws.
        /// </summary>
        private string[] imenaSvihPredmeta = new string[60]; // up to 60 items
        private float[] sirinaIspisaPredmetaUPixelima = new float[60];   // up to 60 items
        private float[] scaleIspisaPredmeta = new float[60];  // up to 60 items

        private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[60];   // up to 60 items

        /// <summary>
        /// Per name-slot timers that SetTimeOfAnimationFadeInToZero resets for the sought slots.
        /// </summary>
        private float[] timeZaIspisImenaPredmeta = new float[12];

        /// <summary>
        /// Point value per item. GamePlayUcitaj uses it to choose which points prefab each item
        /// gets.
        /// </summary>
        private int[] brojPoenaPredmeta = new int[60];   // up to 60 items

        /// <summary>
        /// Spawn position of each item's points display, with current and enlarged copies that are
        /// handled the same way as the item coordinate sets during zoom.
        /// </summary>
        private float[] POEN_KOORDINATA_X = new float[60];          // up to 60 items
        private float[] POEN_KOORDINATA_Y = new float[60];          // up to 60 items
        private float[] POEN_UVECAN_KOORDINATA_X = new float[60];   // up to 60 items
        private float[] POEN_UVECAN_KOORDINATA_Y = new float[60];   // up to 60 items 
        private float[] aktuelnaPozicijaXPoen = new float[60];      // up to 60 items
        private float[] aktuelnaPozicijaYPoen = new float[60];      // up to 60 items

        /// <summary>
        /// A pool of 3000 star particles shared by all items. Their loops are written with the
        /// literal 3000 rather than the array length, so each array and each of those loops must
        /// change together.
        /// </summary>
        private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[3000];             // up to 300 items X 10 = 3000
        private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000];             // up to 300 items X 10 = 3000
        private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000];      // up to 300 items X 10 = 3000
        private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000];      // up to 300 items X 10 = 3000
        private float[] aktuelnaPozicijaXZvezdicaPoen = new float[3000];         // up to 300 items X 10 = 3000
        private float[] aktuelnaPozicijaYZvezdicaPoen = new float[3000];         // up to 300 items X 10 = 3000
        private float[] ZVEZDICA_POEN_ALPHA = new float[3000];                 // up to 300 items X 10 = 3000
        private float[] scaleZvezdicaPoen = new float[3000];                    // up to 300 items X 10 = 3000

        /// <summary>
        /// Per-item timers for the points animation. InicijalizujPromenljiveZaPoene resets them,
        /// together with the 3000 per-star timers and the two per-item star-emission timers.
        /// </summary>
        private float[] timeOfAnimationPoeni = new float[60];          // up to 60 items 
        private float[] vremeAnimiranjaPoena = new float[60];          // up to 60 items 
        private float[] timeOfAnimationZvezdicaPoen = new float[3000];       // up to 300 items X 10 = 3000
        private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];         // up to 60 items 
        private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];  // up to 60 items 

        private int[] indexRednogBrojaZvezdice = new int[60]; // up to 60 items

        /// <summary>
        /// Running flags for the points animation per item and per pooled star. Only the per-item
        /// flags are cleared in InicijalizujPromenljiveZaPoene.
        /// </summary>
        private bool[] animacijaUTokuPoeni = new bool[60];              // up to 60 items
        private bool[] animacijaUTokuZvezdicaPoen = new bool[3000];  // up to 300 items X 10 = 3000


        //---------------------------------------------------------------------------------------------------------------
        private bool[] animacija1HintUToku = new bool[8];
        private bool[] animacija2HintUToku = new bool[8];
        private bool[] animacija3HintUToku = new bool[8];

        /// <summary>
        /// Full charge level for the hint. LevelAktiviraj shows the hint button only when
        /// trenutnoVremePunjenjaHint is at least this value, and a new game starts already at this
        /// value.
        /// </summary>
        public float UKUPNO_VREME_PUNJENJA_HINT = 90f;

        /// <summary>
        /// State of the eight hint stars that form a trail. The reset parks every star at (-927,
        /// -512), the same spot as the hint button, and gives star p an alpha of 1 - 0.08p, so star
        /// 0 is opaque and star 7 has alpha 0.44.
        /// </summary>
        private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
        private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
        private float[] alphaZvezdiceZaHint = new float[8];
        private float[] sizeZvezdiceZaHint = new float[8];

        /// <summary>
        /// Per-star timers for the three hint animation stages, all zeroed by
        /// InicijalizujPromenljiveZaHint.
        /// </summary>
        private float[] timeOfAnimationHint1 = new float[8];
        private float[] timeOfAnimationHint2 = new float[8];
        private float[] timeOfAnimationHint3 = new float[8];

        private float BRZINA_OKRETANJA_ZVEZDICE = 500;

        //---------------------------------------------------------------------------------------------------------------

        private bool[] animacija1UToku = new bool[60];  // up to 60 items
        private bool[] animacija2UToku = new bool[60];  // up to 60 items


        private float[] timeOfAnimation1 = new float[60]; // up to 60 items
        private float[] timeOfAnimation2 = new float[60]; // up to 60 items


        private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
        private float UKUPNO_VREME_ANIMIRANJA_2 = 1f;

        private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2f;

        /// <summary>
        /// Multiplier applied to the hint star scale in GamePlayUcitaj. At 1, star 4 gets scale 1 ×
        /// 0.35 = 0.35.
        /// </summary>
        public float vrednostZumiranja = 1f;

        private float sizeZvezdice1 = 1f;
        private float sizeZvezdice2 = 1f;
        private float sizeZvezdice3 = 1f;

        private float alphaZvezdice1 = 1f;
        private float alphaZvezdice2 = 1f;
        private float alphaZvezdice3 = 1f;



        /// <summary>
        /// Target and current positions, alpha, timer and running flag for up to 30 stars that
        /// leave the score counter on level completion. The time counter has a matching set of 70.
        /// GamePlayUcitaj creates MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED and
        /// MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED of them, so those counts must stay within 30
        /// and 70.
        /// </summary>
        private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
        private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];

        private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
        private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];

        private float[] alphaZvezdiceIzScore = new float[30];
        private float[] timeOfAnimationZvezdicaIzScore = new float[30];
        private bool[] animacijaUTokuScoreLevelCompleted = new bool[30];

        private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
        private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];

        private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
        private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];

        private float[] alphaZvezdiceIzTime = new float[70];
        private float[] timeOfAnimationZvezdicaIzTime = new float[70];
        private bool[] animacijaUTokuTimeLevelCompleted = new bool[70];


        /// <summary>
        /// Sized by MAX_BROJ_FREJMOVA_ZA_CEKANJE, which must be a constant or static member,
        /// because a field initializer cannot read instance fields.
        /// </summary>
        private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
        private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
        private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];



        /// <summary>
        /// Scene instances made once in GamePlayUcitaj and indexed like the data arrays. The code
        /// here shows and hides them and never destroys them.
        /// </summary>
        private GameObject[] predmeti = new GameObject[60]; // from 1 up to 60
        private GameObject[] zvezdicaZaHint = new GameObject[60];
        private GameObject[] krugZaVaranje = new GameObject[60];
        private GameObject[] prikazPoena = new GameObject[60];
        private GameObject[] prikazZvezdicaPoen = new GameObject[3000];


        private GameObject[] zvezdicaScore = new GameObject[30];
        private GameObject[] zvezdicaTime = new GameObject[70];


        /// <summary>
        /// Stores the chosen level and picks its timed-mode length: 19 gives 900 and 59 gives 720.
        /// Any other level keeps whatever value the field already holds.
        /// </summary>
        public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
        {
            brojLevela = brLevela;

            if (brojLevela == 19)
            {
                UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;
            }

            if (brojLevela == 59)
            {
                UKUPNO_VREME_IGRANJA_TIMED_MODE = 720;
            }
        }


        /// <summary>
        /// Resets all animation state before GamePlayUcitaj creates the scene objects. Every call
        /// instantiates a fresh set of objects and overwrites the references in the arrays.
        /// </summary>
        public void InitLevel()
        {
            InicijalizujPromenljiveZaHint();
            InicijalizujPromenljiveZaAnimaciju();
            InicijalizujPromenljiveZaPoene();
            InicijalizujPromenljiveZaZanimacijuLeptir();
            GamePlayUcitaj();
        }

        /// <summary>
        /// -100 marks that the hint points at no item. Setting the charge to its full value makes
        /// the hint usable immediately.
        /// </summary>
        public void InicijalizujPromenljiveZaHint()
        {
            redniBrojPredmetaNaKojiPokazujeHint = -100;
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

            for (int p = 0; p < 8; p = p + 1)
            {
                animacija1HintUToku[p] = false;
                animacija2HintUToku[p] = false;
                animacija3HintUToku[p] = false;
            }

            for (int p = 0; p < 8; p = p + 1)
            {
                // Each later star in the trail is 0.08 more transparent than the one before it.
                float koliko = p * 0.08f;
                trenutnaPozicijaXZvezdiceZaHint[p] = -927f;
                trenutnaPozicijaYZvezdiceZaHint[p] = -512f;

                alphaZvezdiceZaHint[p] = 1f - koliko;
            }

            // Per-star base scale. Stars 4 to 7 taper to 0.35 and 0.30. GamePlayUcitaj multiplies
            // each base scale by vrednostZumiranja.
            sizeZvezdiceZaHint[0] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            sizeZvezdiceZaHint[1] = SCALE_NORMAL_LEPTIR;
            sizeZvezdiceZaHint[2] = 0.50f;
            sizeZvezdiceZaHint[3] = UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO;
            sizeZvezdiceZaHint[4] = 0.35f;
            sizeZvezdiceZaHint[5] = 0.30f;
            sizeZvezdiceZaHint[6] = 0.30f;
            sizeZvezdiceZaHint[7] = 0.30f;


            for (int p = 0; p < 8; p = p + 1)
            {
                timeOfAnimationHint1[p] = 0f;
                timeOfAnimationHint2[p] = 0f;
                timeOfAnimationHint3[p] = 0f;
            }

            timeOfAnimationHintTotal = 0f;

            slikaZaHint.SetActive(true);

        }


        /// <summary>
        /// Clears the two per-item animation flags and timers for the first UKUPAN_BROJ_PREDMETA
        /// entries; entries beyond that count keep their values.
        /// </summary>
        public void InicijalizujPromenljiveZaAnimaciju()
        {
            for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p = p + 1)
            {
                animacija1UToku[p] = false;
                animacija2UToku[p] = false;
            }

            for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p = p + 1)
            {
                timeOfAnimation1[p] = 0f;
                timeOfAnimation2[p] = 0f;
            }
        }


        /// <summary>
        /// Stops the score, points and star animations and zeroes their timers, so no animation
        /// carries over from an earlier game.
        /// </summary>
        public void InicijalizujPromenljiveZaPoene()
        {
            animiranjeScore = false;
            animiranjePoena = false;
            animiranjeZvezdicaPoen = false;
            for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p = p + 1)
            {
                animacijaUTokuPoeni[p] = false;
            }

            for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p = p + 1)
            {
                timeOfAnimationPoeni[p] = 0f;
                timeOfAnimationScore = 0f;
            }

            for (int p = 0; p < 3000; p = p + 1)
            {
                timeOfAnimationZvezdicaPoen[p] = 0f;
            }

            for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p = p + 1)
            {
                // Per-item timing for dropping stars one after another: the delay before the next
                // star and the time since the previous one.
                timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[p] = 0f;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[p] = 0f;
            }

        }


        /// <summary>
        /// Resets the butterfly. Random.Range with int bounds excludes the upper bound, so the
        /// delay is 20 + 0.02 × (0..99), which gives 20 to 21.98. -100 marks that no butterfly run
        /// is selected, and it starts at x = 1300, y = 0.
        /// </summary>
        public void InicijalizujPromenljiveZaZanimacijuLeptir()
        {
            zanimacijaUTokuLeptir = false;
            protekloVremeOdPrethodneZanimacijeLeptir = 0f;
            protekloVremeNakonPromeneSmeraLeptira = 0f;
            vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + (0.02f * UnityEngine.Random.Range(0, 100));
            zanimacijaUTokuLeptir = false;
            redniBrojZanimacijeLeptir = -100;

            pocetnaPozicijaXZanimacijeLeptir = 1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0f;

            timeOfAnimationZanimacijeLeptir = 0f;
            scaleLeptir = SCALE_NORMAL_LEPTIR;

        }


        /// <summary>
        /// Builds the whole level scene. It reads the starting coordinates and computes the name
        /// scales first, because the instantiation and text loops below read PREDMET_KOORDINATA_*
        /// and scaleIspisaPredmeta.
        /// </summary>
        public void GamePlayUcitaj()
        {
            PreuzmiPocetnePozicijePredmeta();
            PostaviSkaliranjeIspisaPredmeta();

            pozadina = Instantiate(mustraPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);

            // The hint backing and hint button share the spot (-927, -512), which is also where
            // the hint stars are parked.
            podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);
            hintHint = Instantiate(mustraHint[0], new Vector3(-927f, -512f, 0f), Quaternion.identity);

            podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0f, -480f, 0f), Quaternion.identity);

            zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);
            backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928f, -544f, 0f), Quaternion.identity);

            // The score counter sits at the same x where the score stars spawn, so those stars
            // appear to fly out of the counter.
            score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
            textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);

            time = Instantiate(mustraTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
            textTime.transform.localPosition = new Vector3(587f, 491f, 0f);

            // Uses one prefab per item, so mustraPredmeti needs at least UKUPAN_BROJ_PREDMETA
            // entries.
            for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p = p + 1)
            {
                predmeti[p] = Instantiate(mustraPredmeti[p], new Vector3(PREDMET_KOORDINATA_X[p], PREDMET_KOORDINATA_Y[p], 0f), Quaternion.identity);
            }

            // Each cheat circle is placed on its item's starting coordinates.
            for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p = p + 1)
            {
                krugZaVaranje[p] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[p], PREDMET_KOORDINATA_Y[p], 0f), Quaternion.identity);
            }

            // Fills only the sought slots. Slot p shows the name of item p and is squeezed
            // horizontally by that item's computed scale.
            for (int p = 0; p < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; p = p + 1)
            {
                ispisPredmeta[p].text = imenaSvihPredmeta[p];
                ispisPredmeta[p].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[p], TEXT_PREDMETA_KOORDINATA_Y[p], 0f);
                ispisPredmeta[p].transform.localScale = new Vector3(scaleIspisaPredmeta[p], 1f, 1f);
            }


            // The score text starts empty and the time text holds only its label.
            textScore.text = string.Empty;
            textTime.text = "Time:";

            slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0f);

            // Instantiates the eight hint stars at the parked spot and scales x and y by the zoom
            // multiplier times each star's base size.
            for (int p = 0; p < 8; p = p + 1)
            {
                zvezdicaZaHint[p] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);
                zvezdicaZaHint[p].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[p], vrednostZumiranja * sizeZvezdiceZaHint[p], 0f);
            }


            for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p = p + 1)
            {
                int indexPrikazPoena = 0;
                // Picks the points prefab by the item's value: 100 uses prefab 0, 250 prefab 1,
                // 400 prefab 2; any other value falls back to prefab 0.
                if (brojPoenaPredmeta[p] == 100)
                {
                    indexPrikazPoena = 0;
                }
                if (brojPoenaPredmeta[p] == 250)
                {
                    indexPrikazPoena = 1;
                }
                if (brojPoenaPredmeta[p] == 400)
                {
                    indexPrikazPoena = 2;
                }

                // Each item's points display spawns at its points coordinates.
                prikazPoena[p] = Instantiate(mustraPrikazPoena[indexPrikazPoena], new Vector3(POEN_KOORDINATA_X[p], POEN_KOORDINATA_Y[p], 0f), Quaternion.identity);
            }

            // Instantiates the whole star pool up front at z = 1, so no star needs to be created
            // while the game runs.
            for (int p = 0; p < 3000; p = p + 1)
            {
                prikazZvezdicaPoen[p] = Instantiate(mustraZvezdicaPoen, new Vector3(0f, 0f, 1f), Quaternion.identity);
            }

            //Leptir koja leti horizontalno 
            zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0f, 0f, 0f), Quaternion.identity);
            // Both butterfly variants start at the origin with the scale just reset to
            // SCALE_NORMAL_LEPTIR.
            zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0f, 0f, 0f), Quaternion.identity);
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);


            //Scene GAME MENU
            leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
            // Yes and No share y = -160 and are separated only by their x constants.
            leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0f), Quaternion.identity);
            leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0f), Quaternion.identity);

            timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
            timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0f, -190f, 0f), Quaternion.identity);

            levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
            levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0f, -190f, 0f), Quaternion.identity);

            watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687f, 50f, 0f), Quaternion.identity);
            watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0f), Quaternion.identity);

            watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0f), Quaternion.identity);
            // Turns the arrow 180 degrees around z.
            watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, 180f);


            relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597f, 50f, 0f), Quaternion.identity);
            relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0f), Quaternion.identity);
            // The toggle mirrors the player's saved mode: 0 turns it off, and any other value
            // turns it on.
            if (currentPlayerTimedRelaxedMode == 0)
            {
                levelTimedRelaxedModeToggle.isOn = false;
            }
            else
            {
                levelTimedRelaxedModeToggle.isOn = true;
            }

            //Aktiviramo level completed sprite-ove
            zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
            zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0f, 0f, 0f), Quaternion.identity);
            zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);

            zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
            zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0f, 0f, 0f), Quaternion.identity);
            zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);

            zvezdica1Velika.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
            zvezdica3Velika.transform.localEulerAngles = new Vector3(0f, 0f, -20f);

            zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
            zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, -20f);

            // Score stars spawn on the score counter and time stars on the time counter at (697,
            // 544).
            for (int p = 0; p < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; p = p + 1)
            {
                zvezdicaScore[p] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
            }

            for (int p = 0; p < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; p = p + 1)
            {
                zvezdicaTime[p] = Instantiate(mustraZvezdicaTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
            }

            textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0f);

            // A single marker for a click on an empty spot, placed from klikUPraznoKoordinataX/Y.
            klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f), Quaternion.identity);
        }




        /// <summary>
        /// Estimates each name's width as its character count times PROSECNA_SIRINA_SLOVA. Above
        /// 411.1111 the name is squeezed by 333 / width. For example, a width of 500 gives a scale
        /// of 0.666, while at the threshold the scale would be 333 / 411.1111 = 0.81. An empty name
        /// has width 0 and gets the standard scale.
        /// </summary>
        public void PostaviSkaliranjeIspisaPredmeta()
        {
            for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p = p + 1)
            {
                float sirinaTextaUPikselima = 0f;
                string imeKojeTraziSeStr = imenaSvihPredmeta[p];
                foreach (char character in imeKojeTraziSeStr)
                {
                    sirinaTextaUPikselima = sirinaTextaUPikselima + PROSECNA_SIRINA_SLOVA;
                }
                if (sirinaTextaUPikselima > 411.1111f)
                {
                    sirinaIspisaPredmetaUPixelima[p] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                    scaleIspisaPredmeta[p] = (333f / sirinaTextaUPikselima);
                }
                else
                {
                    sirinaIspisaPredmetaUPixelima[p] = sirinaTextaUPikselima;
                    scaleIspisaPredmeta[p] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
                }
            }
        }

        /// <summary>
        /// Starts a zoom: restarts the zoom timer and raises the flag that marks zoom as running.
        /// </summary>
        public void PostaviPocetnuPozicjiuElemenataZumiranja()
        {
            timeOfAnimationZoomIn = 0f;

            zumiranjeUkljuceno = true;
        }



        /// <summary>
        /// Ends a zoom. It copies every current item, points and pooled-star position into the
        /// enlarged coordinate arrays, saves the background centre into its enlarged pair and then
        /// sets the centre back to 0, 0. The copy must come before the centre reset.
        /// </summary>
        public void PostaviKrajnjuPozicjiuElemenataZumiranja()
        {
            timeOfAnimationZoomIn = 0f;

            for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p = p + 1)
            {
                PREDMET_UVECAN_KOORDINATA_X[p] = aktuelnaPozicijaXPredmeta[p];
                PREDMET_UVECAN_KOORDINATA_Y[p] = aktuelnaPozicijaYPredmeta[p];

                POEN_UVECAN_KOORDINATA_X[p] = aktuelnaPozicijaXPoen[p];
                POEN_UVECAN_KOORDINATA_Y[p] = aktuelnaPozicijaYPoen[p];
            }

            for (int p = 0; p < 3000; p = p + 1)
            {
                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[p] = aktuelnaPozicijaXZvezdicaPoen[p];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[p] = aktuelnaPozicijaYZvezdicaPoen[p];
            }

            pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
            pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

            pozadinaCentarXOsa = 0f;
            pozadinaCentarYOsa = 0f;

            zumiranjeUkljuceno = false;
        }


        /// <summary>
        /// Shows the level HUD and every item not yet found. It sets the cheat circles from the
        /// flags and shows the hint button only when the charge is full. The hint stars stay hidden
        /// until a hint is used.
        /// </summary>
        public void LevelAktiviraj(bool cheatOn)
        {
            textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
            textTime.transform.localPosition = new Vector3(587f, 491f, 0f);

            pozadina.SetActive(true);
            podlogaZaHint.SetActive(true);
            slikaZaHint.SetActive(true);
            podlogaZaImenaPredmeta.SetActive(true);
            zoomIn.SetActive(true);
            backToMainMenu.SetActive(true);
            score.SetActive(true);
            time.SetActive(true);

            for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p = p + 1)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[p] == 1)
                {
                    predmeti[p].SetActive(false);
                }
                else
                {
                    predmeti[p].SetActive(true);
                }

                if ((cheatOn) && (currentPlayerDaLiSeTraziDatiPredmet[p] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[p] == 0))
                {
                    krugZaVaranje[p].SetActive(true);
                }
                else
                {
                    krugZaVaranje[p].SetActive(false);
                }
            }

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

            for (int p = 0; p < 8; p = p + 1)
            {
                zvezdicaZaHint[p].SetActive(false);
            }

            watchOutJeAktiviran = false;
        }


        /// <summary>
        /// Only a new game refills the hint. A continued game keeps whatever charge it already had.
        /// </summary>
        public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
        {
            if (nastavljaSePrethodnaIgra == false)  //U slucaju da je igra novopocetna, a ne nastavak prethodne, tada se bez ikakve sanse za izuzetak postavlja vreme punjenja Hint na ocekivanu vrednsot od 90
            {
                trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
            }
        }

        /// <summary>
        /// Hides every level object created by GamePlayUcitaj. Items, hint stars and points
        /// displays get sortingOrder 1 again, so each activation starts from that order whatever it
        /// was set to during play. Those prefabs must carry a Renderer, since GetComponent returns
        /// null without one and the call would then throw.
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
            for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p = p + 1)
            {
                predmeti[p].SetActive(false);
                predmeti[p].gameObject.GetComponent<Renderer>().sortingOrder = 1;
            }
            for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p = p + 1)
            {
                krugZaVaranje[p].SetActive(false);
            }
            slikaZaIspisPredmeta.SetActive(false);
            slikaZaOstaleTextoveULevelu.SetActive(false);
            slikaZaHint.SetActive(false);
            for (int p = 0; p < 8; p = p + 1)
            {
                zvezdicaZaHint[p].SetActive(false);
                zvezdicaZaHint[p].gameObject.GetComponent<Renderer>().sortingOrder = 1;
            }
            for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p = p + 1)
            {
                prikazPoena[p].SetActive(false);
                prikazPoena[p].gameObject.GetComponent<Renderer>().sortingOrder = 1;
            }
            for (int p = 0; p < 3000; p = p + 1)
            {
                prikazZvezdicaPoen[p].SetActive(false);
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

            for (int p = 0; p < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; p = p + 1)
            {
                zvezdicaScore[p].SetActive(false);
            }

            for (int p = 0; p < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; p = p + 1)
            {
                zvezdicaTime[p].SetActive(false);
            }

            slikaZaTextLevelCompleted.SetActive(false);

            slikaZaMenijeULevelu.SetActive(false);

            klikUPrazno.SetActive(false);
        }

        /// <summary>
        /// Restarts the fade-in timer and the name timers of the sought slots so the fade-in plays
        /// from the start.
        /// </summary>
        public void SetTimeOfAnimationFadeInToZero()
        {
            timeOfAnimationFadeIn = 0f;

            for (int p = 0; p < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; p = p + 1)
            {
                timeZaIspisImenaPredmeta[p] = 0f;
            }
        }


    }
