/*
 * Holds one persistent controller for the game: a static instance, references to the menu, map,
 * level and mini-game components on its own GameObject, player and input state, dialog text and
 * sizing constants, and audio clips. Awake keeps the first GameManager as the static instance and
 * destroys the GameObject of any later one. It then keeps the object across scene loads, sets the
 * state to the main menu, looks up each component reference, and only then calls InitGame.
 * InicijalizujStringove fills the ten-line text array of each dialog, padding unused lines with
 * empty strings.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour {

    /// <summary>
    /// Set in Awake to the first GameManager that wakes, and any later GameManager's GameObject is
    /// destroyed, so this keeps pointing at the first one. Because the field is static, any code
    /// can reach the manager through it without a scene lookup.
    /// </summary>
    public static GameManager instance;

    /// <summary>
    /// Awake overwrites these three references with GetComponent on this same GameObject, so any
    /// value assigned in the Inspector is replaced. A component that is not attached there leaves
    /// its field null.
    /// </summary>
    public AdjustScreen adjustScreenScript;
    public MenuScript   menuScript;
    public Mapa         mapaScript;
    
    /// <summary>
    /// There is one field per level script, Level01 through Level21 plus Alrivo, and Awake fills
    /// each from this GameObject. A level whose component is absent stays null, so any use of these
    /// fields has to allow for null.
    /// </summary>
    public Level01 level01Script;
    public Level02 level02Script;
    public Level03 level03Script;
    public Level04 level04Script;
    public Level05 level05Script;
    public Level06 level06Script;
    public Level07 level07Script;
    public Level08 level08Script;
    public Level09 level09Script;
    public Level10 level10Script;
    public Level11 level11Script;
    public Level12 level12Script;
    public Level13 level13Script;
    public Level14 level14Script;
    public Level15 level15Script;
    public Level16 level16Script;
    public Level17 level17Script;
    public Level18 level18Script;
    public Level19 level19Script;
    public Level20 level20Script;
    public Level21 level21Script;
    public Alrivo alrivoScript;

    /// <summary>
    /// Only mini-games 01 to 05, 14 and 24 have fields here. Awake fills each one the same way as
    /// the level references, and each is null if its component is absent.
    /// </summary>
    public MiniGame01 miniGame01Script;
    public MiniGame02 miniGame02Script;
    public MiniGame03 miniGame03Script;
    public MiniGame04 miniGame04Script;
    public MiniGame05 miniGame05Script;
    public MiniGame14 miniGame14Script;
    public MiniGame24 miniGame24Script;

    /// <summary>
    /// Nothing here assigns this Text, so it holds whatever the Inspector sets, or null.
    /// </summary>
    public Text dbgText;

    /// <summary>
    /// Every dialog text array below is allocated with this length, and InicijalizujStringove
    /// writes indices 0 through 9 of each one. A value below 10 would make those writes throw
    /// IndexOutOfRangeException.
    /// </summary>
    private const int   MAX_BROJ_REDOVA_MENIJA   = 10;

    /// <summary>
    /// Font sizes come in NASLOV/TEXT pairs, one pair per dialog. Settings uses 90 and 72, the
    /// players submenu a single 90, credits 48 and 48, and most in-game dialogs 60 and 48.
    /// </summary>
    private const int   FONT_SIZE_POD_MENI_ADD_PLAYER_NASLOV            = 60;
    private const int   FONT_SIZE_POD_MENI_ADD_PLAYER_TEXT              = 60;

    private const int   FONT_SIZE_POD_MENI_SETTINGS_NASLOV              = 90;
    private const int   FONT_SIZE_POD_MENI_SETTINGS_TEXT                = 72;

    private const int   FONT_SIZE_POD_MENI_PLAYERS                      = 90;

    private const int   FONT_SIZE_POD_POD_MENI_ADD_DELETE_PLAYERS_NASLOV = 60;
    private const int   FONT_SIZE_POD_POD_MENI_ADD_DELETE_PLAYERS_TEXT  = 60;

    private const int   FONT_SIZE_POD_POD_MENI_DELETE_PLAYERS_NASLOV    = 60;
    private const int   FONT_SIZE_POD_POD_MENI_DELETE_PLAYERS_TEXT      = 60;

    private const int   FONT_SIZE_POD_MENI_CREDITS_NASLOV               = 48;
    private const int   FONT_SIZE_POD_MENI_CREDITS_TEXT                 = 48;

    private const int   FONT_SIZE_POD_MENI_EXIT_NASLOV                  = 60;
    private const int   FONT_SIZE_POD_MENI_EXIT_TEXT                    = 60;

    private const int   FONT_SIZE_MAPA_NASLOV                           = 72;
    private const int   FONT_SIZE_MAPA_TEXT                             = 48;

    private const int   FONT_SIZE_LEAVE_CURRENT_LEVEL_NASLOV            = 60;
    private const int   FONT_SIZE_LEAVE_CURRENT_LEVEL_TEXT              = 48;

    private const int   FONT_SIZE_TIMES_UP_NASLOV                       = 60;
    private const int   FONT_SIZE_TIMES_UP_TEXT                         = 48;

    private const int   FONT_SIZE_ROUND_FINISHED_NASLOV                 = 60;
    private const int   FONT_SIZE_ROUND_FINISHED_TEXT                   = 48;
 
    private const int   FONT_SIZE_WATCH_OUT_NASLOV                      = 60;
    private const int   FONT_SIZE_WATCH_OUT_TEXT                        = 48;

    private const int   FONT_SIZE_RELAXED_MODE_NASLOV                   = 60;
    private const int   FONT_SIZE_RELAXED_MODE_TEXT                     = 48;

    /// <summary>
    /// Each array holds the lines of one dialog, and index 0 usually holds the heading, such as
    /// "Settings" or "Time's Up!". Because they are public, Unity serializes them, so a saved scene
    /// or prefab can replace these ten-element allocations with arrays of another length.
    /// </summary>
    public  string[]    stringoviZaPodMeniAddPlayer = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaPodMeniSettings  = new string[MAX_BROJ_REDOVA_MENIJA];
    /// <summary>
    /// The players submenu has a single string rather than an array of lines.
    /// </summary>
    public  string      stringZaPodMeniPlayers;
    public  string[]    stringoviZaPodPodMeniAddPlayers = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaPodPodMeniDeletePlayers = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaPodMeniCredits = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaPodMeniExit = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaMapa = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaLeaveCurrentLevel = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaTimesUp = new string[MAX_BROJ_REDOVA_MENIJA];
    /// <summary>
    /// Times Up and Watch Out each have a separate mini-game variant. It keeps the same heading as
    /// the level version but uses shorter body lines.
    /// </summary>
    public  string[]    stringoviZaTimesUpMiniGames = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaRoundFinished = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaWatchOut = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaWatchOutMiniGames = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaRelaxedMode = new string[MAX_BROJ_REDOVA_MENIJA];
    /// <summary>
    /// Each of these explanation arrays starts with its heading at index 0, for example "How To
    /// Play", "Bonus objects" or "Hint!", followed by the body lines.
    /// </summary>
    public  string[]    stringoviZaObjasnjenjePrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaObjasnjenjeMiniGame01PrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaObjasnjenjeMiniGame02PrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaObjasnjenjeMiniGame03PrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaObjasnjenjeMiniGame04PrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaObjasnjenjeMiniGame05PrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];
    public  string[]    stringoviZaSkip = new string[MAX_BROJ_REDOVA_MENIJA];

    /// <summary>
    /// Dividing by the float 255f keeps the fraction: 0xCC is 204, and 204 / 255f is 0.8.
    /// </summary>
    public const float  MENI_NASLOV_RED     = 0xCC / 255f;
    /// <summary>
    /// Both operands here are int, so the division happens in integers before the cast: 0x00 / 0xFF
    /// is 0, which gives 0f. Any hex value below 0xFF written this way would also come out 0,
    /// unlike the 255f form used for red.
    /// </summary>
    public const float  MENI_NASLOV_GREEN   = (float)( 0x00 / 0xFF );
    public const float  MENI_NASLOV_BLUE    = (float)( 0x00 / 0xFF );
    public const float  MENI_NASLOV_ALPHA   = 1.0f;
    /// <summary>
    /// Color cannot be a const, so the combined colour is an instance field built from the
    /// constants, roughly (0.8, 0, 0, 1), which is a dark red at full opacity. As a public field it
    /// is serialized, so an Inspector value overrides this initializer.
    /// </summary>
    public Color COLOR_MENI_NASLOV = new Color( MENI_NASLOV_RED, MENI_NASLOV_GREEN, MENI_NASLOV_BLUE, MENI_NASLOV_ALPHA );

    public const float  MENI_TEXT_RED       = 1.0f;
    public const float  MENI_TEXT_GREEN     = 1.0f;
    public const float  MENI_TEXT_BLUE      = 1.0f;
    public const float  MENI_TEXT_ALPHA     = 1.0f;
    /// <summary>
    /// Opaque white, built from the four 1.0 constants. It is also serialized, so the Inspector can
    /// override it.
    /// </summary>
    public Color COLOR_MENI_TEXT = new Color( MENI_TEXT_RED, MENI_TEXT_GREEN, MENI_TEXT_BLUE, MENI_TEXT_ALPHA );

	/// <summary>
	/// Starts at 1, but Awake replaces it with enumStanjeIgre.STANJE_IGRE_MAIN_MENI, so this
	/// initializer only matters before Awake runs.
	/// </summary>
	public int      stanjeIgreGameManager = 1;

    public static string datapath;  //Prazno za android. Mora se setovati na persistentDataPath da bi isao iPhone.
    public static string docpath;   //Mora se setovati na documentDataPath da bi isao iPhone.


	public bool     cheatOn;
	public int      cheatOnSwitch;


    
    /// <summary>
    /// These player fields are plain public ints with no initializer, so each starts at 0 until
    /// something assigns it.
    /// </summary>
    public int indexAktivnogIgraca;

    /// <summary>
    /// Although it is named like a constant, this is a mutable public int. Unity serializes it, so
    /// an Inspector value can replace 41, and it cannot be used where C# requires a constant.
    /// </summary>
    public int CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT = 41;

	public int currentPlayerNextLevelToPlayFromMap;
    public int currentPlayerStanjeIgre;
    public int currentPlayerTalk;
    public int currentPlayerMaksimalniOdigraniLevel;

    /// <summary>
    /// Each pressed-button field records a Down value and an Up value. These three pairs start at
    /// -10, while the pairs from mainMenuPressedButtonDown onward start at the int default of 0.
    /// </summary>
    public int mapaPressedButtonDown = -10;
    public int mapaPressedButtonUp = -10;

    public int levelPressedButtonDown = -10;
    public int levelPressedButtonUp = -10;

    public int levelPressedButtonDownVanPredmeta = -10;
    public int levelPressedButtonUpVanPredmeta = -10;

	/// <summary>
	/// No initializer, so it starts false.
	/// </summary>
	public bool     currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame;



    //PARAMETRI VEZANI ZA ZVUK

    public AudioClip   backgroundMusicMenu;
    /// <summary>
    /// Nothing here loads these clips or the menu clip above. Each comes from an Inspector
    /// assignment and stays null without one.
    /// </summary>
    public AudioClip   backgroundMusicTalk;
    public AudioClip   backgroundMusicLevel;
    public AudioClip   backgroundMusicMiniGame;
    public AudioClip   fxMenuPressedButton;
    public AudioClip   fxNadjenPredmet;
    public AudioClip   fxLetPapagaja;
    public AudioClip   fxZoomInZoomOut;
    public AudioClip   fxSubLevelCompleted;
    public AudioClip   fxZamenaMestaUSlagalici;
    public AudioClip   fxNijeMogucaZamenaMestaUSlagalici;
    public AudioClip   fxResenaSlagalica;



    /// <summary>
    /// Plain serialized state with no logic here: fullscreen starts false and both screen sizes
    /// start at 0.
    /// </summary>
    public bool							fullscreen;

    public int                          lastScreenWidth;
    public int                          lastScreenHeight;

    public int                      count;
    public int                      countGamePlay;

    public bool                         h1;

    /// <summary>
    /// Compile-time counts of 24, 60 and 120. Being const, their values are fixed at compile time
    /// and cannot be changed from the Inspector.
    /// </summary>
    private const  int										UKUPAN_BROJ_PREDMETA_NIVOA                          = 24;
    private const  int										UKUPAN_BROJ_PREDMETA_NIVOA_OD_TRECEG_NIVOA          = 60;
    private const  int										UKUPAN_BROJ_NIVOA                                   = 120;



    
    /// <summary>
    /// These Down/Up pairs, one per menu screen or dialog, all start at 0, unlike the -10 pairs
    /// above.
    /// </summary>
    public  int mainMenuPressedButtonDown;
    public  int mainMenuPressedButtonUp;



    public  int podMeniIfThisIsNotYouPressedButtonDown;
    public  int podMeniIfThisIsNotYouPressedButtonUp;

    public  int podPodMeniDeletePlayerPressedButtonDown;
    public  int podPodMeniDeletePlayerPressedButtonUp;

    public  int podPodMeniAddPlayerPressedButtonDown;
    public  int podPodMeniAddPlayerPressedButtonUp;

    public  int podMeniPlayPressedButtonDown;
    public  int podMeniPlayPressedButtonUp;

    public  int podMeniSettingsPressedButtonDown;
    public  int podMeniSettingsPressedButtonUp;

    public  int podMeniHowToPlayPressedButtonDown;
    public  int podMeniHowToPlayPressedButtonUp;

    public  int podMeniExitPressedButtonDown;
    public  int podMeniExitPressedButtonUp;

    public  int podMeniGPBackToMainMenuPressedButtonDown;
    public  int podMeniGPBackToMainMenuPressedButtonUp;

    public  int podMeniGPLevelCompletePressedButtonDown;
    public  int podMeniGPLevelCompletePressedButtonUp;

    public  int podMeniGPLevelFailedPressedButtonDown;
    public  int podMeniGPLevelFailedPressedButtonUp;

    public  int stripPressedButtonDown;
    public  int stripPressedButtonUp;

    public  int mapaProgresIgracaPressedButtonDown;
    public  int mapaProgresIgracaPressedButtonUp;

    public  int talkPressedButtonDown;
    public  int talkPressedButtonUp;

    public  int leaveCurrentLevelPressedButtonDown;
    public  int leaveCurrentLevelPressedButtonUp;

    public  int watchOutPressedButtonDown;
    public  int watchOutPressedButtonUp;

    public  int relaxedModePressedButtonDown;
    public  int relaxedModePressedButtonUp;

    public  int timesUpPressedButtonDown;
    public  int timesUpPressedButtonUp;

    public  int levelFinishedPressedButtonDown;
    public  int levelFinishedPressedButtonUp;

    public int objasnjenjePrviNivoPressedButtonDown;
    public int objasnjenjePrviNivoPressedButtonUp;

    public int skipPressedButtonDown;
    public int skipPressedButtonUp;

    public int miniGamePressedButtonDown;
    public int miniGamePressedButtonUp;



    /// <summary>
    /// Three float levels ordered 0.0, then 0.3, then 1.0. VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO
    /// sits between TOTALNO_ZATAMNJENJE and MAX_OSVETLJENJE.
    /// </summary>
    private const float MAX_OSVETLJENJE = 1.0f;
    private const float VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO = 0.3f;
    private const float TOTALNO_ZATAMNJENJE = 0.0f;


    // Used in user input detection (isTap, isDrag, isSwipe)
    private Vector3             pocetnaPozicijaMisa;
    /// <summary>
    /// Pairs with pocetnaPozicijaMisa, and both positions are stored as Vector3 values.
    /// </summary>
    private Vector3             krajnjaPozicijaMisa;
    /// <summary>
    /// Written as the int literal 25, but the implicit conversion to float stores it as 25f.
    /// </summary>
    private const float         MAX_RASTOJANJE_AKO_SE_MIS_NIJE_POMERAO = 25;
    /// <summary>
    /// The distance starts at 0 and misSePomerao starts false, so both begin in the not-moved
    /// state.
    /// </summary>
    private float               rastojanjeIzmeduPressedDownIPressedUP = 0;
    private bool                misSePomerao = false;

    /// <summary>
    /// Stays null until assigned. It has the array type that Physics2D.RaycastAll returns.
    /// </summary>
    RaycastHit2D[]              hits;




    /// <summary>
    /// Overwrites every slot 0 to 9 of each dialog array, plus the single players string, so
    /// calling it again restores this built-in English text. Unused lines get string.Empty rather
    /// than null, so reading all ten lines yields blank text instead of null. It requires each
    /// array to have at least MAX_BROJ_REDOVA_MENIJA entries, which a serialized array of another
    /// length may not have.
    /// </summary>
    public void InicijalizujStringove() {

        stringoviZaPodMeniAddPlayer[0]  = "Enter your name, please.";
        stringoviZaPodMeniAddPlayer[1]  = string.Empty;
        stringoviZaPodMeniAddPlayer[2]  = string.Empty;
        stringoviZaPodMeniAddPlayer[3]  = string.Empty;
        stringoviZaPodMeniAddPlayer[4]  = string.Empty;
        stringoviZaPodMeniAddPlayer[5]  = string.Empty;
        stringoviZaPodMeniAddPlayer[6]  = string.Empty;
        stringoviZaPodMeniAddPlayer[7]  = string.Empty;
        stringoviZaPodMeniAddPlayer[8]  = string.Empty;
        stringoviZaPodMeniAddPlayer[9]  = string.Empty;

        // Only indices 0 to 6 carry settings labels, so rows 7 to 9 stay blank.
        stringoviZaPodMeniSettings[0] = "Settings";
        stringoviZaPodMeniSettings[1] = "Music";
        stringoviZaPodMeniSettings[2] = "Sfx";
        stringoviZaPodMeniSettings[3] = "Mute";
        stringoviZaPodMeniSettings[4] = "Fullscreen";
		stringoviZaPodMeniSettings[5] = "Timed Mode";
		stringoviZaPodMeniSettings[6] = "Relaxed Mode";
        stringoviZaPodMeniSettings[7] = string.Empty;
        stringoviZaPodMeniSettings[8] = string.Empty;
        stringoviZaPodMeniSettings[9] = string.Empty;

        stringZaPodMeniPlayers = "Players";

        // Same lines as stringoviZaPodMeniAddPlayer, but the two arrays are separate objects, so
        // changing one leaves the other as set here.
        stringoviZaPodPodMeniAddPlayers[0]  = "Enter your name, please.";
        stringoviZaPodPodMeniAddPlayers[1]  = string.Empty;
        stringoviZaPodPodMeniAddPlayers[2]  = string.Empty;
        stringoviZaPodPodMeniAddPlayers[3]  = string.Empty;
        stringoviZaPodPodMeniAddPlayers[4]  = string.Empty;
        stringoviZaPodPodMeniAddPlayers[5]  = string.Empty;
        stringoviZaPodPodMeniAddPlayers[6]  = string.Empty;
        stringoviZaPodPodMeniAddPlayers[7]  = string.Empty;
        stringoviZaPodPodMeniAddPlayers[8]  = string.Empty;
        stringoviZaPodPodMeniAddPlayers[9]  = string.Empty;

        stringoviZaPodPodMeniDeletePlayers[0] = "Are you sure you want";
        stringoviZaPodPodMeniDeletePlayers[1] = "to delete player?";
        stringoviZaPodPodMeniDeletePlayers[2] = string.Empty;
        stringoviZaPodPodMeniDeletePlayers[3] = string.Empty;
        stringoviZaPodPodMeniDeletePlayers[4] = string.Empty;
        stringoviZaPodPodMeniDeletePlayers[5] = string.Empty;
        stringoviZaPodPodMeniDeletePlayers[6] = string.Empty;
        stringoviZaPodPodMeniDeletePlayers[7] = string.Empty;
        stringoviZaPodPodMeniDeletePlayers[8] = string.Empty;
        stringoviZaPodPodMeniDeletePlayers[9] = string.Empty;

        // Credits is the only dialog that fills all ten lines, so adding another credit line needs
        // a larger MAX_BROJ_REDOVA_MENIJA.
        stringoviZaPodMeniCredits[0] = "3D MODELS:";
        stringoviZaPodMeniCredits[1] = "www.cadnav.com";
        stringoviZaPodMeniCredits[2] = string.Empty;
        stringoviZaPodMeniCredits[3] = "MUSIC:";
        stringoviZaPodMeniCredits[4] = "\"Calmer Times\"";
        stringoviZaPodMeniCredits[5] = "\"Exotic Dreaming\"";
        stringoviZaPodMeniCredits[6] = "\"Cool Adventure Intro\"";
        stringoviZaPodMeniCredits[7] = "\"Golf Breeze\"";
        stringoviZaPodMeniCredits[8] = "by Eric Matyas";
        stringoviZaPodMeniCredits[9] = "www.soundimage.org" ;
        
        stringoviZaPodMeniExit[0] = "Are you sure you want to quit?";
        stringoviZaPodMeniExit[1] = string.Empty;
        stringoviZaPodMeniExit[2] = string.Empty;
        stringoviZaPodMeniExit[3] = string.Empty;
        stringoviZaPodMeniExit[4] = string.Empty;
        stringoviZaPodMeniExit[5] = string.Empty;
        stringoviZaPodMeniExit[6] = string.Empty;
        stringoviZaPodMeniExit[7] = string.Empty;
        stringoviZaPodMeniExit[8] = string.Empty;
        stringoviZaPodMeniExit[9] = string.Empty;

        // Index 0 ends with a trailing space, which stays part of the string.
        stringoviZaMapa[0] = "Game In Progress ";
        stringoviZaMapa[1] = "Click 'Continue' to resume";
        stringoviZaMapa[2] = "your saved game.";
        stringoviZaMapa[3] = "Click 'Restart' to";
        stringoviZaMapa[4] = "begin the round again.";
        stringoviZaMapa[5] = string.Empty;
        stringoviZaMapa[6] = string.Empty;
        stringoviZaMapa[7] = string.Empty;
        stringoviZaMapa[8] = string.Empty;
        stringoviZaMapa[9] = string.Empty;

        stringoviZaLeaveCurrentLevel[0] = "Leave Current Game?";
        stringoviZaLeaveCurrentLevel[1] = "Your game will be saved";
        stringoviZaLeaveCurrentLevel[2] = "if you leave.";
        stringoviZaLeaveCurrentLevel[3] = string.Empty;
        stringoviZaLeaveCurrentLevel[4] = string.Empty;
        stringoviZaLeaveCurrentLevel[5] = string.Empty;
        stringoviZaLeaveCurrentLevel[6] = string.Empty;
        stringoviZaLeaveCurrentLevel[7] = string.Empty;
        stringoviZaLeaveCurrentLevel[8] = string.Empty;
        stringoviZaLeaveCurrentLevel[9] = string.Empty;

        // This timed-out text is for hidden-object levels. Mini-games use the shorter
        // stringoviZaTimesUpMiniGames below, which has the same heading.
        stringoviZaTimesUp[0] = "Time's Up!";
        stringoviZaTimesUp[1] = "You run out of time looking";
        stringoviZaTimesUp[2] = "for the hidden objects.";
        stringoviZaTimesUp[3] = "Now try again with a";
        stringoviZaTimesUp[4] = "different set of hidden objects.";
        stringoviZaTimesUp[5] = string.Empty;
        stringoviZaTimesUp[6] = string.Empty;
        stringoviZaTimesUp[7] = string.Empty;
        stringoviZaTimesUp[8] = string.Empty;
        stringoviZaTimesUp[9] = string.Empty;

        stringoviZaTimesUpMiniGames[0] = "Time's Up!";
        stringoviZaTimesUpMiniGames[1] = "You run out of time.";
        stringoviZaTimesUpMiniGames[2] = "Now try again.";
        stringoviZaTimesUpMiniGames[3] = string.Empty;
        stringoviZaTimesUpMiniGames[4] = string.Empty;
        stringoviZaTimesUpMiniGames[5] = string.Empty;
        stringoviZaTimesUpMiniGames[6] = string.Empty;
        stringoviZaTimesUpMiniGames[7] = string.Empty;
        stringoviZaTimesUpMiniGames[8] = string.Empty;
        stringoviZaTimesUpMiniGames[9] = string.Empty;

        // Only the heading and a "Points:" label are filled in, and no score value is placed in
        // the array here.
        stringoviZaRoundFinished[0] = "Round Finished!";
        stringoviZaRoundFinished[1] = "Points:";
        stringoviZaRoundFinished[2] = string.Empty;
        stringoviZaRoundFinished[3] = string.Empty;
        stringoviZaRoundFinished[4] = string.Empty;
        stringoviZaRoundFinished[5] = string.Empty;
        stringoviZaRoundFinished[6] = string.Empty;
        stringoviZaRoundFinished[7] = string.Empty;
        stringoviZaRoundFinished[8] = string.Empty;
        stringoviZaRoundFinished[9] = string.Empty;

        stringoviZaWatchOut[0] = "Watch Out!";
        stringoviZaWatchOut[1] = "Your time is almost up.";
        stringoviZaWatchOut[2] = "Find the remaining";
        stringoviZaWatchOut[3] = "items quickly,";
        stringoviZaWatchOut[4] = "before it's too late.";
        stringoviZaWatchOut[5] = string.Empty;
        stringoviZaWatchOut[6] = string.Empty;
        stringoviZaWatchOut[7] = string.Empty;
        stringoviZaWatchOut[8] = string.Empty;
        stringoviZaWatchOut[9] = string.Empty;

        stringoviZaWatchOutMiniGames[0] = "Watch Out!";
        stringoviZaWatchOutMiniGames[1] = "Your time is almost up.";
        stringoviZaWatchOutMiniGames[2] = "Finish the mini game";
        stringoviZaWatchOutMiniGames[3] = "before it's too late.";
        stringoviZaWatchOutMiniGames[4] = string.Empty;
        stringoviZaWatchOutMiniGames[5] = string.Empty;
        stringoviZaWatchOutMiniGames[6] = string.Empty;
        stringoviZaWatchOutMiniGames[7] = string.Empty;
        stringoviZaWatchOutMiniGames[8] = string.Empty;
        stringoviZaWatchOutMiniGames[9] = string.Empty;

        stringoviZaRelaxedMode[0] = "Relaxed Mode";
        stringoviZaRelaxedMode[1] = "You can play with no time limit";
        stringoviZaRelaxedMode[2] = "by selecting relaxed mode.";
        stringoviZaRelaxedMode[3] = "You can change this setting";
        stringoviZaRelaxedMode[4] = "at any time in the Settings Screen.";
        stringoviZaRelaxedMode[5] = "turn on Relaxed mode";
        stringoviZaRelaxedMode[6] = string.Empty;
        stringoviZaRelaxedMode[7] = string.Empty;
        stringoviZaRelaxedMode[8] = string.Empty;
        stringoviZaRelaxedMode[9] = string.Empty;

        stringoviZaObjasnjenjePrviNivo[0] = "How To Play";
        stringoviZaObjasnjenjePrviNivo[1] = "To complete the round,";
        stringoviZaObjasnjenjePrviNivo[2] = "Find and Click on these objects";
        stringoviZaObjasnjenjePrviNivo[3] = "hidden in the picture";
        stringoviZaObjasnjenjePrviNivo[4] = string.Empty;
        stringoviZaObjasnjenjePrviNivo[5] = string.Empty;
        stringoviZaObjasnjenjePrviNivo[6] = string.Empty;
        stringoviZaObjasnjenjePrviNivo[7] = string.Empty;
        stringoviZaObjasnjenjePrviNivo[8] = string.Empty;
        stringoviZaObjasnjenjePrviNivo[9] = string.Empty;

        stringoviZaObjasnjenjeMiniGame01PrviNivo[0] = "How To Play";
        stringoviZaObjasnjenjeMiniGame01PrviNivo[1] = "Connect the path";
        stringoviZaObjasnjenjeMiniGame01PrviNivo[2] = "from one end to the other.";
        stringoviZaObjasnjenjeMiniGame01PrviNivo[3] = "Click selections to turn them.";
        stringoviZaObjasnjenjeMiniGame01PrviNivo[4] = "When selections are connected to the ends";
        stringoviZaObjasnjenjeMiniGame01PrviNivo[5] = "they will change the color to green.";
        stringoviZaObjasnjenjeMiniGame01PrviNivo[6] = string.Empty;
        stringoviZaObjasnjenjeMiniGame01PrviNivo[7] = string.Empty;
        stringoviZaObjasnjenjeMiniGame01PrviNivo[8] = string.Empty;
        stringoviZaObjasnjenjeMiniGame01PrviNivo[9] = string.Empty;

        stringoviZaObjasnjenjeMiniGame02PrviNivo[0] = "How To Play";
        stringoviZaObjasnjenjeMiniGame02PrviNivo[1] = "Click on the puzzle piece";
        stringoviZaObjasnjenjeMiniGame02PrviNivo[2] = "to select it. DRAG the puzzle piece";
        stringoviZaObjasnjenjeMiniGame02PrviNivo[3] = "to the correct position.";
        stringoviZaObjasnjenjeMiniGame02PrviNivo[4] = "When you want to drop the puzzle piece";
        stringoviZaObjasnjenjeMiniGame02PrviNivo[5] = "RELEASE the mouse button.";
        stringoviZaObjasnjenjeMiniGame02PrviNivo[6] = string.Empty;
        stringoviZaObjasnjenjeMiniGame02PrviNivo[7] = string.Empty;
        stringoviZaObjasnjenjeMiniGame02PrviNivo[8] = string.Empty;
        stringoviZaObjasnjenjeMiniGame02PrviNivo[9] = string.Empty;

        // The MiniGame03 text is split across three arrays: the basic rules here, the bonus-object
        // note, and the hint in stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick.
        stringoviZaObjasnjenjeMiniGame03PrviNivo[0] = "How To Play";
        stringoviZaObjasnjenjeMiniGame03PrviNivo[1] = "Click on groups of two or more";
        stringoviZaObjasnjenjeMiniGame03PrviNivo[2] = "objects of the same type.";
        stringoviZaObjasnjenjeMiniGame03PrviNivo[3] = "GOAL: Explode all of the wooden tiles";
        stringoviZaObjasnjenjeMiniGame03PrviNivo[4] = "to complete the game.";
        stringoviZaObjasnjenjeMiniGame03PrviNivo[5] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivo[6] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivo[7] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivo[8] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivo[9] = string.Empty;

        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[0] = "Bonus objects";
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[1] = "Click this bonus objects to remove";
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[2] = "even more wooden tiles!";
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[3] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[4] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[5] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[6] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[7] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[8] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[9] = string.Empty;

        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[0] = "Hint!";
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[1] = "Remember, click on groups of two";
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[2] = "or more objects that are next to,";
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[3] = "above or below each other.";
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[4] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[5] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[6] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[7] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[8] = string.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[9] = string.Empty;

        // MiniGame04 uses seven lines, indices 0 to 6, which is the most of any How To Play array;
        // indices 7 to 9 stay empty.
        stringoviZaObjasnjenjeMiniGame04PrviNivo[0] = "How To Play";
        stringoviZaObjasnjenjeMiniGame04PrviNivo[1] = "Click and drag to select";
        stringoviZaObjasnjenjeMiniGame04PrviNivo[2] = "all the images in each word";
        stringoviZaObjasnjenjeMiniGame04PrviNivo[3] = "from the list on the left.";
        stringoviZaObjasnjenjeMiniGame04PrviNivo[4] = "Words may be spelled forward,";
        stringoviZaObjasnjenjeMiniGame04PrviNivo[5] = "backword, up, down,";
        stringoviZaObjasnjenjeMiniGame04PrviNivo[6] = "across and diagonally.";
        stringoviZaObjasnjenjeMiniGame04PrviNivo[7] = string.Empty;
        stringoviZaObjasnjenjeMiniGame04PrviNivo[8] = string.Empty;
        stringoviZaObjasnjenjeMiniGame04PrviNivo[9] = string.Empty;

        stringoviZaObjasnjenjeMiniGame05PrviNivo[0] = "How To Play";
        stringoviZaObjasnjenjeMiniGame05PrviNivo[1] = "Drag the object onto the";
        stringoviZaObjasnjenjeMiniGame05PrviNivo[2] = "shelves to find the right combination.";
        stringoviZaObjasnjenjeMiniGame05PrviNivo[3] = "Watch the indicators on the right:";
        stringoviZaObjasnjenjeMiniGame05PrviNivo[4] = "       The object is correctly placed";
        stringoviZaObjasnjenjeMiniGame05PrviNivo[5] = "       The object is on the wrong position";
        stringoviZaObjasnjenjeMiniGame05PrviNivo[6] = "       The object will not be used";
        stringoviZaObjasnjenjeMiniGame05PrviNivo[7] = string.Empty;
        stringoviZaObjasnjenjeMiniGame05PrviNivo[8] = string.Empty;
        stringoviZaObjasnjenjeMiniGame05PrviNivo[9] = string.Empty;

        stringoviZaSkip[0] = "Skip Game";
        stringoviZaSkip[1] = "Do you want to skip";
        stringoviZaSkip[2] = "this round and immediately";
        stringoviZaSkip[3] = "go to next round?";
        stringoviZaSkip[4] = string.Empty;
        stringoviZaSkip[5] = string.Empty;
        stringoviZaSkip[6] = string.Empty;
        stringoviZaSkip[7] = string.Empty;
        stringoviZaSkip[8] = string.Empty;
        stringoviZaSkip[9] = string.Empty;

    }
    
    // Awake is always called before any Start functions
    void Awake()
    {

        // Check if instance already exists
        if (instance == null) { 

            // if not, set instance to this
            instance = this; 
        
        // If instance already exists and it's not this:
        } else if (instance != this) { 
            
            // Then destroy this. This enforces our singleton pattern, meaning there can only ever be one instance of a GameManager.
            Destroy(gameObject);    
        }
        
        // Sets this to not be destroyed when reloading scene
        DontDestroyOnLoad(gameObject);

        //podesi da je na prvom meniju na startu igre
        stanjeIgreGameManager = (int)enumStanjeIgre.STANJE_IGRE_MAIN_MENI;

        // Get a component reference to this object's AdjustScreen component	
        adjustScreenScript = GetComponent<AdjustScreen>();
        
		// Get a component reference to this object's MenuScript component	
		menuScript = GetComponent<MenuScript>();
		
        // Get a component reference to this object's Mapa component	
        mapaScript = GetComponent<Mapa>();
        


        // Each GetComponent searches only this GameObject, so every level component must sit on
        // the same object as GameManager. An absent component returns null without raising an
        // error.
        level01Script = GetComponent<Level01>();
        level02Script = GetComponent<Level02>();
        level03Script = GetComponent<Level03>();
        level04Script = GetComponent<Level04>();
        level05Script = GetComponent<Level05>();
        level06Script = GetComponent<Level06>();
        level07Script = GetComponent<Level07>();
        level08Script = GetComponent<Level08>();
        level09Script = GetComponent<Level09>();
        level10Script = GetComponent<Level10>();
        level11Script = GetComponent<Level11>();
        level12Script = GetComponent<Level12>();
        level13Script = GetComponent<Level13>();
        level14Script = GetComponent<Level14>();
        level15Script = GetComponent<Level15>();
        level16Script = GetComponent<Level16>();
        level17Script = GetComponent<Level17>();
        level18Script = GetComponent<Level18>();
        level19Script = GetComponent<Level19>();
        level20Script = GetComponent<Level20>();
        level21Script = GetComponent<Level21>();
        // Alrivo is fetched along with the levels and follows the same rules: it must be on the
        // same object, and it is null when absent.
        alrivoScript = GetComponent<Alrivo>();
        



        // Only the seven mini-game types that have fields are looked up, with the same same-object
        // rule and null-when-absent result as the levels.
        miniGame01Script = GetComponent<MiniGame01>();
        miniGame02Script = GetComponent<MiniGame02>();
        miniGame03Script = GetComponent<MiniGame03>();
        miniGame04Script = GetComponent<MiniGame04>();
        miniGame05Script = GetComponent<MiniGame05>();
        miniGame14Script = GetComponent<MiniGame14>();
        miniGame24Script = GetComponent<MiniGame24>();



        // InitGame runs last so that the main-menu state and every component reference above are
        // already set when it starts.
        InitGame();
    }
}
