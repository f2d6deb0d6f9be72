using System;
using UnityEngine;


public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Dialogs of a round. Every hidden-object script and MiniGame03 holds each of them under the
    /// same method names (Aktiviraj…, Zatamni…, LevelFadeIn…, LevelFadeOut…, MouseOver…,
    /// PritisnutoDugme…, Deaktiviraj…), so one set of dialog states serves them all.
    /// </summary>
    private enum enumDijalog
    {
        LEAVE_CURRENT_LEVEL,
        WATCH_OUT,
        TIMES_UP,
        RELAXED_MODE,
        OBJASNJENJE_PRVI_NIVO,
        SKIP
    }

    /// <summary>
    /// A press that has not yet been made on the current screen; no button code equals it.
    /// </summary>
    private const int NIJE_PRITISNUTO = -100;

    /// <summary>
    /// The round in play: a hidden-object script, MiniGame03 or MiniGame01. It is held as dynamic,
    /// because the 22 hidden-object scripts share their method names but no type.
    /// </summary>
    private dynamic aktivniLevel;
    private int brojLevelaUIgri;

    /// <summary>
    /// 1 while the zoom-in animation runs, -1 while the zoom-out runs, 0 otherwise.
    /// </summary>
    private int smerZumiranja;

    private enumDijalog otvoreniDijalog;
    private int izborUDijalogu;
    /// <summary>
    /// The round is dimmed to VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO behind the open dialog.
    /// </summary>
    private bool levelZatamnjen;


    // Update is called once per frame
    void Update()
    {
        hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

        switch ((enumStanjeIgre)stanjeIgreGameManager)
        {
            case enumStanjeIgre.STANJE_IGRE_ADD_PLAYER:
                if (menuScript.AddPlayerFadeIn(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_ADD_PLAYER_CEKA);
                break;

            case enumStanjeIgre.STANJE_IGRE_ADD_PLAYER_CEKA:
                Hover(menuScript.MouseOverAddPlayer, menuScript.MouseNotOverAddPlayer);
                if (Klik(menuScript.PritisnutoDugmeAddPlayer, -10, ref podPodMeniAddPlayerPressedButtonDown, ref podPodMeniAddPlayerPressedButtonUp) && podPodMeniAddPlayerPressedButtonUp == 1)
                {
                    menuScript.DodajIgraca();
                    menuScript.AddPlayerSetTimeOfAnimationToZero();
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_ADD_PLAYER_FADE_OUT);
                }
                break;

            case enumStanjeIgre.STANJE_IGRE_ADD_PLAYER_FADE_OUT:
                if (menuScript.AddPlayerFadeOut(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
                {
                    menuScript.AddPlayerDeaktiviraj();
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_MAIN_MENI);
                }
                break;

            case enumStanjeIgre.STANJE_IGRE_MAIN_MENI:
                menuScript.MainMeniAktiviraj();
                menuScript.MainMeniZatamni();
                menuScript.MainMeniSetTimeOfAnimationToZero();
                PromeniStanje(enumStanjeIgre.STANJE_IGRE_MAIN_MENI_FADE_IN);
                break;

            case enumStanjeIgre.STANJE_IGRE_MAIN_MENI_FADE_IN:
                if (menuScript.MainMeniFadeIn())
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_MAIN_MENI_CEKA);
                break;

            case enumStanjeIgre.STANJE_IGRE_MAIN_MENI_CEKA:
                Hover(menuScript.MouseOverMainMeni, menuScript.MouseNotOverMainMeni);
                if (Klik(menuScript.PritisnutoDugmeMainMeni, -10, ref podMeniPlayPressedButtonDown, ref podMeniPlayPressedButtonUp) && podMeniPlayPressedButtonUp == 1)
                {
                    menuScript.MainMeniSetTimeOfAnimationToZero();
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_MAIN_MENI_FADE_OUT);
                }
                break;

            case enumStanjeIgre.STANJE_IGRE_MAIN_MENI_FADE_OUT:
                if (menuScript.MainMeniFadeOut())
                {
                    menuScript.MainMeniDeaktiviraj();
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_MAPA);
                }
                break;

            case enumStanjeIgre.STANJE_IGRE_MAPA:
                SoundManager.instance.PlayBackground(backgroundMusicMenu);
                mapaScript.UcitajIzFilePotrebnePodatke(indexAktivnogIgraca);
                mapaScript.MapaAktiviraj();
                mapaScript.MapaZatamni();
                mapaScript.MapaSetTimeOfAnimationToZero();
                PromeniStanje(enumStanjeIgre.STANJE_IGRE_MAPA_FADE_IN);
                break;

            case enumStanjeIgre.STANJE_IGRE_MAPA_FADE_IN:
                if (mapaScript.MapaFadeInSveElemente())
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_MAPA_CEKA);
                break;

            case enumStanjeIgre.STANJE_IGRE_MAPA_CEKA:
                MapaCeka();
                break;

            case enumStanjeIgre.STANJE_IGRE_MAPA_PROGRES_FADE_IN:
                if (mapaScript.MapaFadeInProgresIgraca(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_MAPA_PROGRES_CEKA);
                break;

            case enumStanjeIgre.STANJE_IGRE_MAPA_PROGRES_CEKA:
                Hover(mapaScript.MouseOverProgresIgraca, mapaScript.MouseNotOverProgresIgraca);
                if (Klik(mapaScript.PritisnutoDugmeProgresIgraca, -10, ref mapaProgresIgracaPressedButtonDown, ref mapaProgresIgracaPressedButtonUp) && mapaProgresIgracaPressedButtonUp != -10)
                {
                    // 1 is Continue and 2 Restart; both go into the round.
                    currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = mapaProgresIgracaPressedButtonUp == 1;
                    mapaScript.MapaSetTimeOfAnimationProgresIgracaToZero();
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_MAPA_PROGRES_FADE_OUT);
                }
                break;

            case enumStanjeIgre.STANJE_IGRE_MAPA_PROGRES_FADE_OUT:
                if (mapaScript.MapaFadeOutProgresIgraca(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
                {
                    mapaScript.MapaDeaktiviraj();
                    UdjiULevel();
                }
                break;

            case enumStanjeIgre.STANJE_IGRE_MAPA_FADE_OUT:
                if (mapaScript.MapaFadeOutSveElemente())
                {
                    mapaScript.MapaDeaktiviraj();
                    UdjiULevel();
                }
                break;

            default:
                UpdateLevel();
                break;
        }
    }

    private void PromeniStanje(enumStanjeIgre novoStanje)
    {
        stanjeIgreGameManager = (int)novoStanje;
    }

    /// <summary>
    /// The map: the selected marker pulses; a click on an unlocked marker selects it; Play starts
    /// the round of the selected marker, through the Continue/Restart panel when that marker has a
    /// saved game. The markers of the mini games whose play is not in the sources do nothing.
    /// </summary>
    private void MapaCeka()
    {
        mapaScript.PulseAktivniNivo();
        Hover(mapaScript.MouseOver, mapaScript.MouseNotOver);
        if (!Klik(mapaScript.PritisnutoDugme, -10, ref mapaPressedButtonDown, ref mapaPressedButtonUp))
            return;

        if (mapaPressedButtonUp >= 0 && mapaPressedButtonUp < UKUPAN_BROJ_NIVOA)
        {
            mapaScript.PostaviNoviIzabraniLevel(mapaPressedButtonUp);
        }
        else if (mapaPressedButtonUp == 201)
        {
            currentPlayerNextLevelToPlayFromMap = mapaScript.currentPlayerIzabraniLevel + 1;
            if (SkriptaZaNivo(currentPlayerNextLevelToPlayFromMap) == null)
                return;

            if (mapaScript.PostojeSnimljeniPodaciOIgriUFileu())
            {
                mapaScript.MapaAktivirajProgresIgraca(stringoviZaMapa, FONT_SIZE_MAPA_NASLOV, FONT_SIZE_MAPA_TEXT);
                mapaScript.MapaZatamniProgresIgraca();
                mapaScript.MapaSetTimeOfAnimationProgresIgracaToZero();
                PromeniStanje(enumStanjeIgre.STANJE_IGRE_MAPA_PROGRES_FADE_IN);
            }
            else
            {
                currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = false;
                mapaScript.MapaSetTimeOfAnimationToZero();
                PromeniStanje(enumStanjeIgre.STANJE_IGRE_MAPA_FADE_OUT);
            }
        }
    }

    /// <summary>
    /// The script that plays marker b (1..120): the hidden-object script whose
    /// PostaviBrojLevelaIPreostaloVreme lists b, MiniGame01 for b ending in 2 and MiniGame03 for b
    /// ending in 6; null for the other mini games, whose play is not in the sources.
    /// </summary>
    private MonoBehaviour SkriptaZaNivo(int b)
    {
        if (b % 10 == 2) return miniGame01Script;
        if (b % 10 == 6) return miniGame03Script;
        switch (b)
        {
            case 1: return level01Script;
            case 3: return level02Script;
            case 5: case 47: case 93: return level03Script;
            case 7: case 49: case 95: return level04Script;
            case 9: case 45: case 91: return level05Script;
            case 11: case 55: return level06Script;
            case 13: case 53: case 89: return level07Script;
            case 15: case 51: case 87: return level08Script;
            case 17: case 61: case 85: return level09Script;
            case 19: case 59: return level10Script;
            case 21: case 57: case 105: return level11Script;
            case 23: case 65: case 103: return level12Script;
            case 25: case 67: case 101: return level13Script;
            case 27: case 63: case 99: return level14Script;
            case 29: case 73: case 97: return level15Script;
            case 31: case 71: case 107: return level16Script;
            case 33: case 69: case 113: return level17Script;
            case 35: case 77: case 109: return level18Script;
            case 37: case 79: case 111: return level19Script;
            case 39: case 75: case 119: return level20Script;
            case 41: case 83: case 115: return level21Script;
            case 43: case 81: case 117: return alrivoScript;
        }
        return null;
    }

    /// <summary>
    /// The code of the first hit whose code is not nista; nista when no hit has one.
    /// </summary>
    private int KodPogotka(Func<GameObject, int> pritisnutoDugme, int nista)
    {
        foreach (RaycastHit2D hit in hits)
        {
            int kod = pritisnutoDugme(hit.collider.gameObject);
            if (kod != nista)
                return kod;
        }
        return nista;
    }

    /// <summary>
    /// Records the press and the release in the screen's Down/Up pair. True on the release of a
    /// click: press and release on the same code, with the mouse moved less than
    /// MAX_RASTOJANJE_AKO_SE_MIS_NIJE_POMERAO in between (a drag is no click).
    /// </summary>
    private bool Klik(Func<GameObject, int> pritisnutoDugme, int nista, ref int pressedButtonDown, ref int pressedButtonUp)
    {
        if (Input.GetMouseButtonDown(0))
        {
            pocetnaPozicijaMisa = Input.mousePosition;
            pressedButtonDown = KodPogotka(pritisnutoDugme, nista);
        }
        if (!Input.GetMouseButtonUp(0))
            return false;

        krajnjaPozicijaMisa = Input.mousePosition;
        rastojanjeIzmeduPressedDownIPressedUP = Vector3.Distance(pocetnaPozicijaMisa, krajnjaPozicijaMisa);
        misSePomerao = rastojanjeIzmeduPressedDownIPressedUP >= MAX_RASTOJANJE_AKO_SE_MIS_NIJE_POMERAO;
        pressedButtonUp = KodPogotka(pritisnutoDugme, nista);
        bool klik = pressedButtonUp == pressedButtonDown && !misSePomerao;
        pressedButtonDown = NIJE_PRITISNUTO;
        return klik;
    }

    /// <summary>
    /// MouseOver… of the open screen for the hits, MouseNotOver… when none of them is a button.
    /// </summary>
    private void Hover(Func<GameObject, bool> mouseOver, Action mouseNotOver)
    {
        foreach (RaycastHit2D hit in hits)
        {
            if (mouseOver(hit.collider.gameObject))
                return;
        }
        mouseNotOver();
    }
}
