/*
 * Drives a round from entry to exit. UdjiULevel picks the script for the chosen marker and
 * PocniLevel prepares it. UpdateLevel then runs one state a frame through the entry fade, play,
 * the mini-game move animations, the dialogs and the level-finished screen, and IzadjiIzLevela
 * with OcistiLevel return to the map. The round lives in aktivniLevel and is reached through
 * dynamic; JeHiddenObject splits the calls between hidden-object scripts and the two mini games.
 * smerZumiranja and levelZatamnjen are round-wide flags that play, dialogs and fades read and
 * reset.
 */
using UnityEngine;


public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// The states of a round, for the hidden-object scripts and the mini games alike.
    /// </summary>
    private void UpdateLevel()
    {
        dynamic lvl = aktivniLevel;

        switch ((enumStanjeIgre)stanjeIgreGameManager)
        {
            // Hidden-object rounds fade in over two states, with the item names in the second,
            // while mini games fade once from TOTALNO_ZATAMNJENJE to MAX_OSVETLJENJE.
            case enumStanjeIgre.STANJE_IGRE_LEVEL_FADE_IN:
                bool gotovo;
                if (JeHiddenObject())
                    gotovo = lvl.LevelFadeInSveElementeOsimImenaPredmeta(cheatOn);
                else
                    gotovo = lvl.LevelFadeIn(TOTALNO_ZATAMNJENJE, MAX_OSVETLJENJE);
                if (gotovo)
                {
                    // The clock is zeroed before the names fade or the tutorial opens, so the next
                    // fade starts at its beginning.
                    lvl.SetTimeOfAnimationFadeInToZero();
                    if (JeHiddenObject())
                        PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_FADE_IN_IMENA);
                    else
                        PosleUlaska();
                }
                break;

            case enumStanjeIgre.STANJE_IGRE_LEVEL_FADE_IN_IMENA:
                if (lvl.LevelFadeInImenaPredmeta(cheatOn))
                    PosleUlaska();
                break;

            case enumStanjeIgre.STANJE_IGRE_LEVEL_IGRA:
                // AnimirajLevel runs before input, so the clock, score and animations advance even
                // on a frame whose click opens a dialog.
                AnimirajLevel();
                if (JeHiddenObject())
                    LevelIgra();
                else
                    MiniGameIgra();
                break;

            case enumStanjeIgre.STANJE_IGRE_LEVEL_ZAVRSEN:
                // The last found item and its points finish their flight before the round is
                // summed up.
                AnimirajLevel();
                // MiniGame01 is summed up at once, and its animiranjePoena is never read. Other
                // rounds wait for their points, and hidden-object rounds also wait for the found
                // item; short-circuiting keeps animiranjeNadjenogPredmeta unread for MiniGame03.
                if (aktivniLevel == miniGame01Script || (!lvl.animiranjePoena && !(JeHiddenObject() && lvl.animiranjeNadjenogPredmeta)))
                    OtvoriLevelFinished();
                break;

            case enumStanjeIgre.STANJE_IGRE_LEVEL_FINISHED_FADE_IN:
                // The single & calls both fades every frame, so dimming and the dialog's fade run
                // side by side; the state moves on only when both report true.
                if (ZatamniLevel() & lvl.LevelFadeInLevelFinished(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_FINISHED_PREBACIVANJE);
                break;

            case enumStanjeIgre.STANJE_IGRE_LEVEL_FINISHED_PREBACIVANJE:
                if (lvl.LevelFinishedAnimirajPrebacivanjePoena())
                {
                    // The result is saved only after the points have been transferred; the 1 marks
                    // a finished round.
                    lvl.UpdateFileOAktivnomIgracu(indexAktivnogIgraca, 1);
                    lvl.SetTimeOfAnimationLevelFinishedToZero();
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_FINISHED_CONTINUE_FADE_IN);
                }
                break;

            case enumStanjeIgre.STANJE_IGRE_LEVEL_FINISHED_CONTINUE_FADE_IN:
                if (lvl.LevelFadeInLevelFinishedContinueButton())
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_FINISHED_CEKA);
                break;

            case enumStanjeIgre.STANJE_IGRE_LEVEL_FINISHED_CEKA:
                Hover(go => lvl.MouseOverLevelFinished(go), () => lvl.MouseNotOverLevelFinished());
                // Only code 1 closes the level-finished dialog; any other click is ignored.
                if (Klik(go => lvl.PritisnutoDugmeLevelFinished(go), 0, ref levelFinishedPressedButtonDown, ref levelFinishedPressedButtonUp) && levelFinishedPressedButtonUp == 1)
                {
                    lvl.SetTimeOfAnimationLevelFinishedToZero();
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_FINISHED_FADE_OUT);
                }
                break;

            case enumStanjeIgre.STANJE_IGRE_LEVEL_FINISHED_FADE_OUT:
                if (lvl.LevelFadeOutLevelFinished(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
                {
                    lvl.DeaktivirajLevelFinished();
                    IzadjiIzLevela();
                }
                break;

            case enumStanjeIgre.STANJE_IGRE_LEVEL_FADE_OUT:
                bool izasao;
                if (JeHiddenObject())
                    izasao = lvl.LevelFadeOut(cheatOn, levelZatamnjen ? VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO : MAX_OSVETLJENJE, TOTALNO_ZATAMNJENJE);
                else
                    izasao = lvl.LevelFadeOut(levelZatamnjen ? VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO : MAX_OSVETLJENJE, TOTALNO_ZATAMNJENJE);
                if (izasao)
                {
                    OcistiLevel();
                    // The map state reloads the player's map data and fades the map in again.
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_MAPA);
                }
                break;

            case enumStanjeIgre.STANJE_IGRE_DIJALOG_FADE_IN:
                // The & lets the round dim and the dialog fade in on the same frames; ZatamniLevel
                // reports true at once when no dimming was asked.
                if (ZatamniLevel() & DijalogFadeIn())
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_DIJALOG_CEKA);
                break;

            case enumStanjeIgre.STANJE_IGRE_DIJALOG_CEKA:
                DijalogCeka();
                break;

            case enumStanjeIgre.STANJE_IGRE_DIJALOG_FADE_OUT:
                // OsvetliLevel reports true at once unless leave choice 2 lights the round.
                if (OsvetliLevel() & DijalogFadeOut())
                {
                    // Deactivation comes before PosleDijaloga, which may open another dialog
                    // (times-up into relaxed mode) and overwrite otvoreniDijalog.
                    DijalogDeaktiviraj();
                    PosleDijaloga();
                }
                break;

            case enumStanjeIgre.STANJE_IGRE_MINI_GAME_POTEZ:
                AnimirajLevel();
                // Both animations step every frame; the move ends only when the particles and the
                // moving pieces have both finished.
                if (lvl.AnimirajParticles() & lvl.AnimirajPomeranjeElemenata())
                    PosleMiniGamePoteza();
                break;

            case enumStanjeIgre.STANJE_IGRE_MINI_GAME_POWER:
                AnimirajLevel();
                if (lvl.AnimirajKretanjePowerElementa() & lvl.AnimirajParticlesIzPowerParticles())
                {
                    // After a power sweep the pieces get new positions and the cleared ones are
                    // switched back on, then they fall.
                    lvl.PostaviNoveVrednostiZaPozicijeElemenata();
                    lvl.AktivirajUgaseneElemente();
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_MINI_GAME_PADANJE);
                }
                break;

            case enumStanjeIgre.STANJE_IGRE_MINI_GAME_PADANJE:
                AnimirajLevel();
                if (lvl.AnimirajPomeranjeElemenata())
                    PosleMiniGamePoteza();
                break;

            case enumStanjeIgre.STANJE_IGRE_MINI_GAME_ISCEZAVANJE:
                AnimirajLevel();
                // Once the pieces have faded out, the board gets new pieces and they fade back in
                // before play resumes.
                if (lvl.AnimirajIscezavanjeElemenata())
                {
                    // No move is left: every piece gets a new kind and fades back in.
                    lvl.PostaviNoveElemente();
                    lvl.PostaviPocetneVrednostiZaIscezavanjeElemenata();
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_MINI_GAME_POJAVLJIVANJE);
                }
                break;

            case enumStanjeIgre.STANJE_IGRE_MINI_GAME_POJAVLJIVANJE:
                AnimirajLevel();
                if (lvl.AnimirajPojavljivanjeElemenata())
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_IGRA);
                break;
        }
    }

    private bool JeHiddenObject()
    {
        // Every other value counts as hidden-object, including null, which SkriptaZaNivo gives for
        // unplayable markers; MapaCeka returns before entry in that case.
        return aktivniLevel != miniGame01Script && aktivniLevel != miniGame03Script;
    }

    /// <summary>
    /// Starts the round of marker currentPlayerNextLevelToPlayFromMap, continuing its saved game
    /// when currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame is set.
    /// </summary>
    private void UdjiULevel()
    {
        brojLevelaUIgri = currentPlayerNextLevelToPlayFromMap;
        // aktivniLevel must be set before JeHiddenObject chooses the music and PocniLevel calls
        // the script.
        aktivniLevel = SkriptaZaNivo(brojLevelaUIgri);
        if (JeHiddenObject())
            SoundManager.instance.PlayBackground(backgroundMusicLevel);
        else
            SoundManager.instance.PlayBackground(backgroundMusicMiniGame);
        PocniLevel(currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame);
    }

    /// <summary>
    /// Used on entry from the map and for try-again after relaxed mode, which passes false so
    /// nothing saved is resumed.
    /// </summary>
    private void PocniLevel(bool nastavi)
    {
        dynamic lvl = aktivniLevel;

        lvl.ProslediIndexAktivnogIgraca(indexAktivnogIgraca);
        if (JeHiddenObject())
        {
            // The marker number sets the level's time. Items and hint charge come from the save
            // when nastavi is true.
            lvl.PostaviBrojLevelaIPreostaloVreme(brojLevelaUIgri);
            lvl.LevelOdaberiKojiPredmetiSeTraze(nastavi, cheatOn, cheatOnSwitch);
            lvl.PostaviTrenutnoVremePunjenjaHint(nastavi);
            lvl.LevelAktiviraj(cheatOn);
        }
        else
        {
            lvl.PostaviBrojLevelaIOstaleParametre(brojLevelaUIgri);
            // Mini games take the marker's parameters, and LevelAktiviraj itself gets nastavi.
            lvl.LevelAktiviraj(nastavi);
        }
        // Set dark first and then zero the clock, so the entry fade starts from black.
        lvl.LevelZatamni();
        lvl.SetTimeOfAnimationFadeInToZero();
        // Clears the zoom and dim flags, including the dimming that times-up left set before a
        // try-again.
        smerZumiranja = 0;
        levelZatamnjen = false;
        PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_FADE_IN);
    }

    /// <summary>
    /// After the entry fade: the first-time tutorial of Level01 and the mini games, else play.
    /// </summary>
    private void PosleUlaska()
    {
        // Only Level01 and the mini games have the tutorial, and only until it has been shown for
        // the active player; other hidden-object scripts go straight to play.
        if ((aktivniLevel == level01Script || !JeHiddenObject()) && !aktivniLevel.ObjasnjenoUputstvoZaPrviNivo(indexAktivnogIgraca))
            OtvoriDijalog(enumDijalog.OBJASNJENJE_PRVI_NIVO, false);
        else
            PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_IGRA);
    }

    /// <summary>
    /// The per-frame calls of a round in play; they stop while a dialog is open.
    /// </summary>
    private void AnimirajLevel()
    {
        dynamic lvl = aktivniLevel;

        // In timed mode the clock is no longer run once it reaches zero: times-up takes over.
        if (lvl.currentPlayerTimedRelaxedMode != 0 || lvl.currentPlayerPreostaloVreme > 0)
            lvl.SmanjujVreme();
        lvl.AnimirajScore();

        // MiniGame01 gets only the clock and the score.
        if (aktivniLevel == miniGame03Script)
        {
            lvl.AnimirajPoene();
            lvl.AnimirajPulsiranjePowerElemenata();
            lvl.AnimirajMoguciPotez();
            lvl.AnimirajKlikUPrazno();
        }
        else if (JeHiddenObject())
        {
            lvl.PuniHint();
            lvl.AnimirajHint();
            lvl.AnimirajNadjenePredmete();
            lvl.AnimirajPoene();
            lvl.AnimirajZvezdicePoena();
            lvl.PuniZanimacijuLeptir();
            lvl.AnimirajZanimacijuLeptir();
            lvl.AnimirajKlikUPrazno();

            // A zoom animation runs until its call reports done, then smerZumiranja returns to 0.
            // While zoomed with no animation running, the pieces are moved every frame.
            if (smerZumiranja == 1)
            {
                if (lvl.AnimirajUvecavanjeElemenata())
                    smerZumiranja = 0;
            }
            else if (smerZumiranja == -1)
            {
                if (lvl.AnimirajUmanjenjeDoNormaleElemenata())
                    smerZumiranja = 0;
            }
            else if (lvl.zumiranjeUkljuceno)
            {
                lvl.PomeriElementeZbogZumiranja();
            }
        }
    }

    /// <summary>
    /// A hidden-object round in play: hover, clicks on items and buttons, watch-out and times-up.
    /// </summary>
    private void LevelIgra()
    {
        dynamic lvl = aktivniLevel;

        // During a zoom animation only the zoom button reacts to hover, no click is read and the
        // time check is skipped for that frame.
        if (smerZumiranja != 0)
        {
            Hover(go => lvl.MouseOverZoomIn(go), () => lvl.MouseNotOverZoomIn());
            return;
        }
        Hover(go => lvl.MouseOver(go), () => lvl.MouseNotOver());

        if (Klik(go => lvl.PritisnutoDugme(go), -10, ref levelPressedButtonDown, ref levelPressedButtonUp))
        {
            int kod = levelPressedButtonUp;
            // Codes 0 to 99 are items, 101 the hint, 102 the zoom toggle and 109 back; anything
            // else, such as -10 for nothing, shows the click marker.
            if (kod >= 0 && kod < 100)
            {
                lvl.PostaviParametreZaPocetakAnimacije(kod, cheatOn);
                // The return skips ProveriVreme, so times-up cannot open on the frame the last
                // item is found.
                if (lvl.LevelCompleted())
                {
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_ZAVRSEN);
                    return;
                }
            }
            else if (kod == 101)
            {
                lvl.PostaviPocenteVrednostiZaHint();
                lvl.hintUToku = true;
            }
            else if (kod == 102)
            {
                if (lvl.zumiranjeUkljuceno)
                {
                    lvl.PostaviKrajnjuPozicjiuElemenataZumiranja();
                    smerZumiranja = -1;
                }
                else
                {
                    // Example: with zoom off, code 102 sets the start positions and smerZumiranja
                    // 1, and AnimirajLevel then zooms in until done.
                    lvl.PostaviPocetnuPozicjiuElemenataZumiranja();
                    smerZumiranja = 1;
                }
            }
            else if (kod == 109)
            {
                OtvoriDijalog(enumDijalog.LEAVE_CURRENT_LEVEL, true);
                // Returning keeps ProveriVreme from opening another dialog on this frame and
                // overwriting otvoreniDijalog.
                return;
            }
            else
            {
                lvl.PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno();
            }
        }

        ProveriVreme();
    }

    /// <summary>
    /// Timed mode: times-up once the clock reaches zero; watch-out once a round when it reaches
    /// CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT.
    /// </summary>
    private void ProveriVreme()
    {
        dynamic lvl = aktivniLevel;

        // Relaxed mode (nonzero) never opens times-up or watch-out.
        if (lvl.currentPlayerTimedRelaxedMode != 0)
            return;
        if (lvl.currentPlayerPreostaloVreme <= 0)
        {
            OtvoriDijalog(enumDijalog.TIMES_UP, true);
        }
        else if (!lvl.watchOutJeAktiviran && lvl.currentPlayerPreostaloVreme <= CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT)
        {
            // The flag is set before opening, so watch-out opens once even though the time stays
            // under the limit.
            lvl.watchOutJeAktiviran = true;
            OtvoriDijalog(enumDijalog.WATCH_OUT, false);
        }
    }

    /// <summary>
    /// A mini game in play: back (109) and skip (102) open their dialogs. In MiniGame03 a click on
    /// a piece blows up its group (or sweeps with a power piece) and a click on nothing shows the
    /// click marker; in MiniGame01 a click on a piece turns it, and the round ends when the path
    /// joins.
    /// </summary>
    private void MiniGameIgra()
    {
        dynamic lvl = aktivniLevel;

        Hover(go => lvl.MouseOver(go), () => lvl.MouseNotOver());
        if (Klik(go => lvl.PritisnutoDugme(go), -10, ref miniGamePressedButtonDown, ref miniGamePressedButtonUp))
        {
            // Back and skip are checked before the kind of mini game, so both games share them.
            int kod = miniGamePressedButtonUp;
            if (kod == 109)
            {
                OtvoriDijalog(enumDijalog.LEAVE_CURRENT_LEVEL, true);
                return;
            }
            if (kod == 102)
            {
                OtvoriDijalog(enumDijalog.SKIP, false);
                return;
            }
            if (aktivniLevel == miniGame01Script)
            {
                // In MiniGame01 only piece codes 0 to 99 act; any other code is ignored.
                if (kod >= 0 && kod < 100)
                {
                    lvl.PreurediElementKojiJePritisnut(kod);
                    lvl.PrikaziElemente();
                    if (lvl.LevelCompleted())
                    {
                        PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_ZAVRSEN);
                        return;
                    }
                }
            }
            else if (kod == -10)
            {
                lvl.PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno();
            }
            else
            {
                // A real move first cancels the move hint and the click marker.
                lvl.NasilnoOkoncajMoguciPotez();
                lvl.NasilnoOkoncajKlikUPrazno();
                // A power piece is tested first. If DaLiImaPoteza is false, for example on a piece
                // that makes no move, nothing happens and play continues.
                if (lvl.DaLiJePritisnutPowerElement(kod))
                {
                    lvl.PostaviPocetnePozicijePowerElementa();
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_MINI_GAME_POWER);
                    return;
                }
                if (lvl.DaLiImaPoteza(kod))
                {
                    lvl.PostaviPocetneVrednostiZaParticles();
                    lvl.PostaviNoveVrednostiZaPozicijeElemenata();
                    PromeniStanje(enumStanjeIgre.STANJE_IGRE_MINI_GAME_POTEZ);
                    return;
                }
            }
        }

        // Mini games use the same times-up and watch-out rules.
        ProveriVreme();
    }

    /// <summary>
    /// After a move of MiniGame03: the round is finished, or the board is reshuffled when no move
    /// is left, or play goes on.
    /// </summary>
    private void PosleMiniGamePoteza()
    {
        dynamic lvl = aktivniLevel;

        // Completion is tested before moves left, so a finished board is never reshuffled.
        if (lvl.LevelCompleted())
        {
            PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_ZAVRSEN);
        }
        else if (lvl.NePostojiPotez())
        {
            lvl.PostaviPocetneVrednostiZaIscezavanjeElemenata();
            PromeniStanje(enumStanjeIgre.STANJE_IGRE_MINI_GAME_ISCEZAVANJE);
        }
        else
        {
            PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_IGRA);
        }
    }

    /// <summary>
    /// The level-finished dialog: the round is dimmed behind it, then its points and remaining time
    /// are transferred into the stars.
    /// </summary>
    private void OtvoriLevelFinished()
    {
        dynamic lvl = aktivniLevel;

        ZaustaviAnimacije();
        lvl.AktivirajLevelFinished(stringoviZaRoundFinished, FONT_SIZE_ROUND_FINISHED_NASLOV, FONT_SIZE_ROUND_FINISHED_TEXT);
        lvl.ZatamniLevelFinished();
        lvl.SetNaInicijalnoParametreVelikihZvezdica();
        lvl.PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished();
        lvl.SetTimeOfAnimationLevelFinishedToZero();
        lvl.SetTimeOfAnimationFadeInToZero();
        // Setting the flag makes the fade-in dim the round, and the later exit fade starts from
        // the dim value.
        levelZatamnjen = true;
        PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_FINISHED_FADE_IN);
    }

    /// <summary>
    /// Stops the hint, the butterfly, the click marker and the move hint of the round.
    /// </summary>
    private void ZaustaviAnimacije()
    {
        dynamic lvl = aktivniLevel;

        if (aktivniLevel == miniGame03Script)
        {
            lvl.NasilnoOkoncajMoguciPotez();
            lvl.NasilnoOkoncajKlikUPrazno();
        }
        else if (JeHiddenObject())
        {
            lvl.NasilnoOkoncajHint();
            lvl.NasilnoOkoncajZanimacijuLeptir();
            lvl.NasilnoOkoncajKlikUPrazno();
        }
    }

    /// <summary>
    /// The round fades out to black; then the map.
    /// </summary>
    private void IzadjiIzLevela()
    {
        // The same fade clock serves the exit fade that the fade-out state runs.
        aktivniLevel.SetTimeOfAnimationFadeInToZero();
        PromeniStanje(enumStanjeIgre.STANJE_IGRE_LEVEL_FADE_OUT);
    }

    /// <summary>
    /// Cancels every animation of the round and hides it, ready for its next entry.
    /// </summary>
    private void OcistiLevel()
    {
        dynamic lvl = aktivniLevel;

        ZaustaviAnimacije();
        if (JeHiddenObject())
        {
            // Resets the found-item, points, stars and score animations and turns zoom off;
            // MiniGame01 only gets the stops and deactivation.
            lvl.NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(cheatOn);
            lvl.IskljuciZumiranje();
        }
        else if (aktivniLevel == miniGame03Script)
        {
            lvl.UgasiPulsiranjePowerElemenata();
        }
        lvl.LevelDeaktiviraj();
    }

    /// <summary>
    /// Dims the round behind a dialog that asks for it; true when done (at once when not asked).
    /// </summary>
    private bool ZatamniLevel()
    {
        if (!levelZatamnjen)
            return true;
        // Dims from MAX_OSVETLJENJE to VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO on the fade clock
        // that OtvoriDijalog or OtvoriLevelFinished zeroed.
        if (JeHiddenObject())
            return aktivniLevel.LevelFadeOut(cheatOn, MAX_OSVETLJENJE, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO);
        return aktivniLevel.LevelFadeOut(MAX_OSVETLJENJE, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO);
    }

    /// <summary>
    /// Lights the dimmed round again when its dialog closes back into play.
    /// </summary>
    private bool OsvetliLevel()
    {
        if (!OsvetliLevelPosleDijaloga())
            return true;
        // The reverse of ZatamniLevel: from the dim value back to full light, and for
        // hidden-object rounds including the item names.
        if (JeHiddenObject())
            return aktivniLevel.LevelFadeInAll(cheatOn, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, MAX_OSVETLJENJE);
        return aktivniLevel.LevelFadeIn(VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, MAX_OSVETLJENJE);
    }
}
