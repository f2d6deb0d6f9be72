/*
 * Runs the modal dialogs of a round for GameManager's state machine. OtvoriDijalog prepares the
 * chosen dialog on the active round script and enters the fade-in state. DijalogFadeIn and
 * DijalogFadeOut step the fades each frame until they report true, and DijalogCeka handles hover
 * and the click that picks a choice. PosleDijaloga then sends the round on once the dialog is
 * gone. The open dialog and the choice are shared across these calls in otvoreniDijalog and
 * izborUDijalogu, and levelZatamnjen records whether the round behind was dimmed. Every call on
 * the round is bound at run time through dynamic, so a member the script lacks fails only when
 * reached.
 */
using UnityEngine;


public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Opens a dialog of the round in play; zatamni dims the round behind it. The dialog is modal:
    /// the round's per-frame calls stop until it closes.
    /// </summary>
    private void OtvoriDijalog(enumDijalog dijalog, bool zatamni)
    {
        dynamic lvl = aktivniLevel;
        bool miniGame = !JeHiddenObject();

        otvoreniDijalog = dijalog;
        izborUDijalogu = 0;
        // Dimming starts only once. Times-up opens dimmed, and relaxed mode follows with zatamni
        // false while the round is still dark, so the fade clock is not restarted between them.
        if (zatamni && !levelZatamnjen)
        {
            levelZatamnjen = true;
            // Restarts the round's fade clock so the dimming that ZatamniLevel runs in the fade-in
            // state starts from full light.
            lvl.SetTimeOfAnimationFadeInToZero();
        }

        // Each case fills the dialog with its strings and font sizes, sets it dark, and zeroes its
        // own clock so that DijalogFadeIn begins from the start.
        switch (dijalog)
        {
            case enumDijalog.LEAVE_CURRENT_LEVEL:
                lvl.AktivirajLeaveCurrentLevel(stringoviZaLeaveCurrentLevel, FONT_SIZE_LEAVE_CURRENT_LEVEL_NASLOV, FONT_SIZE_LEAVE_CURRENT_LEVEL_TEXT);
                lvl.ZatamniLeaveCurrentLevel();
                lvl.SetTimeOfAnimationLeaveCurrentLevelToZero();
                break;
            case enumDijalog.WATCH_OUT:
                // Mini games get their own watch-out text; the same choice is made for times-up
                // below.
                lvl.AktivirajWatchOut(miniGame ? stringoviZaWatchOutMiniGames : stringoviZaWatchOut, FONT_SIZE_WATCH_OUT_NASLOV, FONT_SIZE_WATCH_OUT_TEXT);
                lvl.ZatamniWatchOut();
                lvl.SetTimeOfAnimationWatchOutToZero();
                lvl.SetTimeOfAnimationStrelicaToZero();
                break;
            case enumDijalog.TIMES_UP:
                // Times-up is the only dialog here that first stops the round's hint, butterfly,
                // click marker and move hint.
                ZaustaviAnimacije();
                lvl.AktivirajTimesUp(miniGame ? stringoviZaTimesUpMiniGames : stringoviZaTimesUp, FONT_SIZE_TIMES_UP_NASLOV, FONT_SIZE_TIMES_UP_TEXT);
                lvl.ZatamniTimesUp();
                lvl.SetTimeOfAnimationTimesUpToZero();
                break;
            case enumDijalog.RELAXED_MODE:
                lvl.AktivirajRelaxedMode(stringoviZaRelaxedMode, FONT_SIZE_RELAXED_MODE_NASLOV, FONT_SIZE_RELAXED_MODE_TEXT);
                lvl.ZatamniRelaxedMode();
                lvl.SetTimeOfAnimationRelaxedModeToZero();
                break;
            case enumDijalog.OBJASNJENJE_PRVI_NIVO:
                // GameManager names no font size for the tutorials: those of the other dialogs.
                lvl.AktivirajObjasnjenjePrviNivo(aktivniLevel == miniGame03Script ? stringoviZaObjasnjenjeMiniGame03PrviNivo : miniGame ? stringoviZaObjasnjenjeMiniGame01PrviNivo : stringoviZaObjasnjenjePrviNivo, 60, 48);
                lvl.ZatamniObjasnjenjePrviNivo();
                lvl.SetTimeOfAnimationObjasnjenjePrviNivoToZero();
                // Only hidden-object rounds have the tutorial arrow; DijalogCeka animates it under
                // the same test.
                if (!miniGame)
                    lvl.SetTimeOfAnimationStrelicaObjasnjenjePrviNivoToZero();
                break;
            case enumDijalog.SKIP:
                lvl.AktivirajSkip(stringoviZaSkip, 60, 48);
                lvl.ZatamniSkip();
                lvl.SetTimeOfAnimationSkipToZero();
                break;
        }
        // The state switch comes last, so the next frame's UpdateLevel runs the fade-in of the
        // dialog prepared above.
        PromeniStanje(enumStanjeIgre.STANJE_IGRE_DIJALOG_FADE_IN);
    }

    private bool DijalogFadeIn()
    {
        dynamic lvl = aktivniLevel;

        switch (otvoreniDijalog)
        {
            case enumDijalog.LEAVE_CURRENT_LEVEL: return lvl.LevelFadeInLeaveCurrentLevel(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
            case enumDijalog.WATCH_OUT: return lvl.LevelFadeInWatchOut(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
            case enumDijalog.TIMES_UP: return lvl.LevelFadeInTimesUp(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
            case enumDijalog.RELAXED_MODE: return lvl.LevelFadeInRelaxedMode(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
            case enumDijalog.OBJASNJENJE_PRVI_NIVO: return lvl.LevelFadeInObjasnjenjePrviNivo(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
            // Any value not named above, that is SKIP, falls to the skip dialog; DijalogFadeOut
            // and DijalogDeaktiviraj match it the same way.
            default: return lvl.LevelFadeInSkip(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
        }
    }

    private bool DijalogFadeOut()
    {
        dynamic lvl = aktivniLevel;

        switch (otvoreniDijalog)
        {
            case enumDijalog.LEAVE_CURRENT_LEVEL: return lvl.LevelFadeOutLeaveCurrentLevel(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
            case enumDijalog.WATCH_OUT: return lvl.LevelFadeOutWatchOut(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
            case enumDijalog.TIMES_UP: return lvl.LevelFadeOutTimesUp(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
            case enumDijalog.RELAXED_MODE: return lvl.LevelFadeOutRelaxedMode(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
            case enumDijalog.OBJASNJENJE_PRVI_NIVO: return lvl.LevelFadeOutObjasnjenjePrviNivo(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
            default: return lvl.LevelFadeOutSkip(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
        }
    }

    private void DijalogDeaktiviraj()
    {
        dynamic lvl = aktivniLevel;

        switch (otvoreniDijalog)
        {
            case enumDijalog.LEAVE_CURRENT_LEVEL: lvl.DeaktivirajLeaveCurrentLevel(); break;
            case enumDijalog.WATCH_OUT: lvl.DeaktivirajWatchOut(); break;
            case enumDijalog.TIMES_UP: lvl.DeaktivirajTimesUp(); break;
            case enumDijalog.RELAXED_MODE: lvl.DeaktivirajRelaxedMode(); break;
            case enumDijalog.OBJASNJENJE_PRVI_NIVO: lvl.DeaktivirajObjasnjenjePrviNivo(); break;
            default: lvl.DeaktivirajSkip(); break;
        }
    }

    /// <summary>
    /// The open dialog waits for its button: hover, the arrows of watch-out and the tutorial, and
    /// on a click the choice is kept and the dialog fades out.
    /// </summary>
    private void DijalogCeka()
    {
        dynamic lvl = aktivniLevel;
        bool kliknuto = false;

        switch (otvoreniDijalog)
        {
            case enumDijalog.LEAVE_CURRENT_LEVEL:
                Hover(go => lvl.MouseOverLeaveCurrentLevel(go), () => lvl.MouseNotOverLeaveCurrentLevel());
                // Klik is true only for a press and release on the same code without a drag. The
                // extra != 0 rejects a click on nothing, since 0 is the code the dialog's button
                // function gives for no button.
                kliknuto = Klik(go => lvl.PritisnutoDugmeLeaveCurrentLevel(go), 0, ref leaveCurrentLevelPressedButtonDown, ref leaveCurrentLevelPressedButtonUp) && leaveCurrentLevelPressedButtonUp != 0;
                // Copied every frame, but it is read only once kliknuto is true, when it holds the
                // code of the button just clicked.
                izborUDijalogu = leaveCurrentLevelPressedButtonUp;
                if (kliknuto)
                    lvl.SetTimeOfAnimationLeaveCurrentLevelToZero();
                break;
            case enumDijalog.WATCH_OUT:
                lvl.AnimirajStrelicuWatchOut();
                Hover(go => lvl.MouseOverWatchOut(go), () => lvl.MouseNotOverWatchOut());
                kliknuto = Klik(go => lvl.PritisnutoDugmeWatchOut(go), 0, ref watchOutPressedButtonDown, ref watchOutPressedButtonUp) && watchOutPressedButtonUp != 0;
                izborUDijalogu = watchOutPressedButtonUp;
                if (kliknuto)
                    lvl.SetTimeOfAnimationWatchOutToZero();
                break;
            case enumDijalog.TIMES_UP:
                Hover(go => lvl.MouseOverTimesUp(go), () => lvl.MouseNotOverTimesUp());
                kliknuto = Klik(go => lvl.PritisnutoDugmeTimesUp(go), 0, ref timesUpPressedButtonDown, ref timesUpPressedButtonUp) && timesUpPressedButtonUp != 0;
                izborUDijalogu = timesUpPressedButtonUp;
                if (kliknuto)
                    lvl.SetTimeOfAnimationTimesUpToZero();
                break;
            case enumDijalog.RELAXED_MODE:
                Hover(go => lvl.MouseOverRelaxedMode(go), () => lvl.MouseNotOverRelaxedMode());
                kliknuto = Klik(go => lvl.PritisnutoDugmeRelaxedMode(go), 0, ref relaxedModePressedButtonDown, ref relaxedModePressedButtonUp) && relaxedModePressedButtonUp != 0;
                izborUDijalogu = relaxedModePressedButtonUp;
                if (kliknuto)
                {
                    // The mode the player chose with the toggle is kept for the round and in the file.
                    lvl.CurrentPlayerTimedRelaxedModeUpdate();
                    lvl.UpisiUFilePromenuModaTimedRelaxedMode(indexAktivnogIgraca);
                    lvl.SetTimeOfAnimationRelaxedModeToZero();
                }
                break;
            case enumDijalog.OBJASNJENJE_PRVI_NIVO:
                if (JeHiddenObject())
                    lvl.AnimirajStrelicuObjasnjenjePrviNivo();
                Hover(go => lvl.MouseOverObjasnjenjePrviNivo(go), () => lvl.MouseNotOverObjasnjenjePrviNivo());
                kliknuto = Klik(go => lvl.PritisnutoDugmeObjasnjenjePrviNivo(go), 0, ref objasnjenjePrviNivoPressedButtonDown, ref objasnjenjePrviNivoPressedButtonUp) && objasnjenjePrviNivoPressedButtonUp != 0;
                izborUDijalogu = objasnjenjePrviNivoPressedButtonUp;
                if (kliknuto)
                {
                    // Records for the active player that the tutorial was shown; PosleUlaska asks
                    // ObjasnjenoUputstvoZaPrviNivo before it opens this dialog.
                    lvl.PostaviUFajluDaJeObjasnjenPrviNivo(indexAktivnogIgraca);
                    lvl.SetTimeOfAnimationObjasnjenjePrviNivoToZero();
                }
                break;
            case enumDijalog.SKIP:
                Hover(go => lvl.MouseOverSkip(go), () => lvl.MouseNotOverSkip());
                kliknuto = Klik(go => lvl.PritisnutoDugmeSkip(go), 0, ref skipPressedButtonDown, ref skipPressedButtonUp) && skipPressedButtonUp != 0;
                izborUDijalogu = skipPressedButtonUp;
                if (kliknuto)
                    lvl.SetTimeOfAnimationSkipToZero();
                break;
        }

        if (kliknuto)
        {
            // When the round will be lit again, its fade clock is zeroed here so that
            // OsvetliLevel, run with the dialog's fade-out, brightens from the dim value.
            if (OsvetliLevelPosleDijaloga())
                lvl.SetTimeOfAnimationFadeInToZero();
            PromeniStanje(enumStanjeIgre.STANJE_IGRE_DIJALOG_FADE_OUT);
        }
    }

    private bool OsvetliLevelPosleDijaloga()
    {
        // Only choice 2 of the leave dialog over a dimmed round lights it again. After choice 1
        // the round stays dim, and its exit fade in UpdateLevel starts from
        // VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO because levelZatamnjen is still true.
        return levelZatamnjen && otvoreniDijalog == enumDijalog.LEAVE_CURRENT_LEVEL && izborUDijalogu == 2;
    }

    /// <summary>
    /// Where the round goes when its dialog has closed.
    /// </summary>
    private void PosleDijaloga()
    {
        dynamic lvl = aktivniLevel;

        switch (otvoreniDijalog)
        {
            case enumDijalog.LEAVE_CURRENT_LEVEL:
                // Choice 1 leaves the round. Any other choice clears the dim flag and goes back to
                // play.
                if (izborUDijalogu == 1)
                {
                    // Leaving saves the round: its points still in flight first.
                    if (JeHiddenObject())
                        lvl.DodeliNedodeljenePoene();
                    // The 0 marks a save made on leaving; the level-finished path saves with 1.
                    lvl.UpdateFileOAktivnomIgracu(indexAktivnogIgraca, 0);
                    IzadjiIzLevela();
                    return;
                }
                // OsvetliLevel has already brightened the round, so later fades start from full
                // light.
                levelZatamnjen = false;
                break;
            case enumDijalog.TIMES_UP:
                // Times-up always chains into the relaxed-mode dialog without dimming again,
                // because the round is still dark; PocniLevel later clears the flag.
                OtvoriDijalog(enumDijalog.RELAXED_MODE, false);
                return;
            case enumDijalog.RELAXED_MODE:
                // Try again: a new round of the same level; nothing is saved.
                OcistiLevel();
                PocniLevel(false);
                return;
            // Choice 1 saves the skip for the player and exits; any other choice goes back to
            // play.
            case enumDijalog.SKIP:
                if (izborUDijalogu == 1)
                {
                    lvl.UpdateFileOAktivnomIgracuSkip(indexAktivnogIgraca);
                    IzadjiIzLevela();
                    return;
                }
                break;
        }
        // Reached after watch-out, the tutorial, leave choice 2 and skip choices other than 1.
        PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_IGRA);
    }
}
