/*
 * Sets up the game at start. The menu is initialised first and its result becomes the game state,
 * then menu music starts and screen data is set up. The map, the twenty-one numbered levels,
 * alrivoScript and seven mini-games are each initialised and then deactivated. Strings are built
 * last, and the add-player screen is shown if the state asks for it.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class GameManager : MonoBehaviour
{
    private void InitGame()
    {        
        dbgText.text = " ";

        stanjeIgreGameManager = menuScript.InitMenu();

        SoundManager.instance.PlayBackground(backgroundMusicMenu);

        adjustScreenScript.InicijalizujPodatke();

        // Each object is initialised before it is deactivated; a new level or mini-game needs both
        // calls added here in the same order.
        mapaScript.MapaInit();
        mapaScript.MapaDeaktiviraj();

        level01Script.InitLevel();
        level01Script.LevelDeaktiviraj();

        level02Script.InitLevel();
        level02Script.LevelDeaktiviraj();

        level03Script.InitLevel();
        level03Script.LevelDeaktiviraj();

        level04Script.InitLevel();
        level04Script.LevelDeaktiviraj();

        level05Script.InitLevel();
        level05Script.LevelDeaktiviraj();

        level06Script.InitLevel();
        level06Script.LevelDeaktiviraj();

        level07Script.InitLevel();
        level07Script.LevelDeaktiviraj();

        level08Script.InitLevel();
        level08Script.LevelDeaktiviraj();

        level09Script.InitLevel();
        level09Script.LevelDeaktiviraj();

        level10Script.InitLevel();
        level10Script.LevelDeaktiviraj();

        level11Script.InitLevel();
        level11Script.LevelDeaktiviraj();

        level12Script.InitLevel();
        level12Script.LevelDeaktiviraj();

        level13Script.InitLevel();
        level13Script.LevelDeaktiviraj();

        level14Script.InitLevel();
        level14Script.LevelDeaktiviraj();

        level15Script.InitLevel();
        level15Script.LevelDeaktiviraj();

        level16Script.InitLevel();
        level16Script.LevelDeaktiviraj();

        level17Script.InitLevel();
        level17Script.LevelDeaktiviraj();

        level18Script.InitLevel();
        level18Script.LevelDeaktiviraj();

        level19Script.InitLevel();
        level19Script.LevelDeaktiviraj();

        level20Script.InitLevel();
        level20Script.LevelDeaktiviraj();

        level21Script.InitLevel();
        level21Script.LevelDeaktiviraj();

        // alrivoScript uses the same InitLevel and LevelDeaktiviraj pair as the numbered levels.
        alrivoScript.InitLevel();
        alrivoScript.LevelDeaktiviraj();        

        // Only mini-games 01 to 05, 14 and 24 are set up here, each with the same
        // init-then-deactivate pair.
        miniGame01Script.InitLevel();
        miniGame01Script.LevelDeaktiviraj();

        miniGame02Script.InitLevel();
        miniGame02Script.LevelDeaktiviraj();

        miniGame03Script.InitLevel();
        miniGame03Script.LevelDeaktiviraj();

        miniGame04Script.InitLevel();
        miniGame04Script.LevelDeaktiviraj();

        miniGame05Script.InitLevel();
        miniGame05Script.LevelDeaktiviraj();

        miniGame14Script.InitLevel();
        miniGame14Script.LevelDeaktiviraj();

        miniGame24Script.InitLevel();
        miniGame24Script.LevelDeaktiviraj();

        // Runs before the branch below, which passes stringoviZaPodMeniAddPlayer to the add-player
        // screen.
        InicijalizujStringove();

        // InitMenu's result decides this branch, so stanjeIgreGameManager must be set before here.
        // It equals STANJE_IGRE_ADD_PLAYER when there is no player yet, and then the add-player
        // screen is shown.
        if (stanjeIgreGameManager == (int)enumStanjeIgre.STANJE_IGRE_ADD_PLAYER)
        {
            // The animation time is reset to zero before the screen is activated with its strings
            // and font sizes, and the darkening call comes last.
            menuScript.AddPlayerSetTimeOfAnimationToZero();
            menuScript.AddPlayerAktiviraj(stringoviZaPodMeniAddPlayer, FONT_SIZE_POD_MENI_ADD_PLAYER_NASLOV, FONT_SIZE_POD_MENI_ADD_PLAYER_TEXT);
            menuScript.AddPlayerZatamni();
        }
    }
}
