/*
 * Hides, darkens and fades a grid level's objects, maps hover and clicks on two buttons and the
 * grid cells, animates the score text, counts down the level time and lays out the grid.
 * LevelFadeIn and LevelFadeOut both advance the shared timer timeOfAnimationFadeIn, so
 * SetTimeOfAnimationFadeInToZero has to run before each fade, and the fade is then called once per
 * frame until it returns true. PreracunajPozicijeElemenata fills the position, existence, frame
 * and type arrays, and it sets podlogaPostoji, which LevelCompleted reads and which SmanjujVreme
 * checks before counting down.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame03 : MonoBehaviour
{
    /// <summary>
    /// Turns off every level object this class tracks, including the dialogs, tutorial panels and
    /// star images. Each array must hold at least the count its loop uses, or the loop throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void LevelDeaktiviraj()
    {
        pozadina.SetActive(false);
        backToMainMenu.SetActive(false);
        score.SetActive(false);
        time.SetActive(false);
        skip.SetActive(false);
        klikUPrazno.SetActive(false);

        slikaZaOstaleTextoveULevelu.SetActive(false);

        destinacija.SetActive(false);

        // The six per-cell arrays share one index: cell k of the grid is entry k in each of them.
        for(int i = 0; i < BROJ_ELEMENATA; i++)
        {
            miniGameDrvenaPodloga[i].SetActive(false);
            miniGameElementi[i].SetActive(false);
            miniGameOkvirLevo[i].SetActive(false);
            miniGameOkvirDesno[i].SetActive(false);
            miniGameOkvirGore[i].SetActive(false);
            miniGameOkvirDole[i].SetActive(false);
        }

        // There are five board particles per cell, and cell k owns entries 5*k to 5*k+4, the same
        // layout PreracunajPozicijeElemenata uses when it places them.
        for(int i = 0; i < BROJ_ELEMENATA*5; i++)
        {
            miniGameParticlesDrvenePodloge[i].SetActive(false);
        }

        for(int i = 0; i < 4; i++)
        {
            powerElementiParticle[i].SetActive(false);
        }

        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            prikazPoena[i].SetActive(false);
        }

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

        skipPozadina.SetActive(false);
        skipSkip.SetActive(false);
        skipResume.SetActive(false);

        slikaZaLevelTimedRelaxedMode.SetActive(false);

        objasnjenjePrviNivoPozadina.SetActive(false);
        objasnjenjePrviNivoPozadinaPowerElement.SetActive(false);
        objasnjenjePrviNivoPozadinaWrongClick.SetActive(false);
        objasnjenjePrviNivoSlicica.SetActive(false);
        objasnjenjePrviNivoPowerElementSlicica1.SetActive(false);
        objasnjenjePrviNivoPowerElementSlicica2.SetActive(false);
        objasnjenjePrviNivoOK.SetActive(false);
        objasnjenjePrviNivoOKPowerElement.SetActive(false);
        objasnjenjePrviNivoOKWrongClick.SetActive(false);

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

        // The count 70 is fixed here and does not depend on any constant, so zvezdicaTime needs at
        // least 70 entries.
        for (int i = 0; i < 70; i++)
        {
            zvezdicaTime[i].SetActive(false);
        }

        slikaZaTextLevelCompleted.SetActive(false);
    }

    /// <summary>
    /// Both fades add to this one timer and report done once it passes 0.25 s, so without this
    /// reset a second fade would finish on its first call.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()
    {
        timeOfAnimationFadeIn = 0;
    }

    /// <summary>
    /// Sets the same objects that the fades touch to transparent black (0,0,0,0), so a fade-in that
    /// starts at 0 begins from exactly the state shown here. Reading Renderer.material gives each
    /// renderer its own material instance, so these colors apply to each object separately.
    /// </summary>
    public void LevelZatamni()
    {
        pozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        score.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        time.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        skip.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        destinacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            miniGameDrvenaPodloga[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            miniGameElementi[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            miniGameOkvirLevo[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            miniGameOkvirDesno[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            miniGameOkvirGore[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            miniGameOkvirDole[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

        for (int i = 0; i < BROJ_ELEMENATA * 5; i++)
        {
            miniGameParticlesDrvenePodloge[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

        for (int i = 0; i < 4; i++)
        {
            powerElementiParticle[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

        textScore.color = new Color(0, 0, 0, 0);
        textTime.color = new Color(0, 0, 0, 0);
    }

    /// <summary>
    /// Brightness and alpha are the same value, so the sprites go from transparent black toward
    /// opaque white, that is, toward their untinted look. The return value is true only on a call
    /// where the shared timer is already past 0.25 s, and that call still writes the final colors.
    /// </summary>
    public bool LevelFadeIn(float pocetnaVrednost, float krajnjaVrednost)
    {
        bool gotovaAnimacija = false;
        float osvetljenje;
        float alpha;

        float pocetnaVrednostZatamnjenja = pocetnaVrednost;
        float krajnjaVrednostZatamnjenja = krajnjaVrednost;

        // Each call moves the fade on by one frame's duration, so calling the method more than
        // once per frame speeds the fade up.
        timeOfAnimationFadeIn += Time.deltaTime;

        // Linear step over 0.25 s. With start 0 and end 1, after 0.1 s osvetljenje = 0 + 1 * 0.1 /
        // 0.25 = 0.4. Only the upper bound 1 is clamped here, so a start above the end value is not
        // held at the end value.
        osvetljenje = pocetnaVrednostZatamnjenja + (krajnjaVrednostZatamnjenja - pocetnaVrednostZatamnjenja) * timeOfAnimationFadeIn / 0.25f;

        if(osvetljenje > 1)
        {
            osvetljenje = 1;
        }

        // Tying alpha to brightness makes the objects darken and turn transparent together, rather
        // than only darkening.
        alpha = osvetljenje;

        // The check is strict, so at exactly 0.25 s the fade is not yet reported as done, and one
        // more call is needed.
        if (timeOfAnimationFadeIn > 0.25f)
        {
            gotovaAnimacija = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        score.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        time.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        skip.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);

        destinacija.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);

        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            miniGameDrvenaPodloga[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
            miniGameElementi[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
            miniGameOkvirLevo[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
            miniGameOkvirDesno[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
            miniGameOkvirGore[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
            miniGameOkvirDole[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        }

        for (int i = 0; i < BROJ_ELEMENATA * 5; i++)
        {
            miniGameParticlesDrvenePodloge[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        }

        for (int i = 0; i < 4; i++)
        {
            powerElementiParticle[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        }

        // The two text fields stay white and only their alpha follows the fade, so the text never
        // turns grey.
        textScore.color = new Color(1, 1, 1, alpha);
        textTime.color = new Color(1, 1, 1, alpha);

        return gotovaAnimacija;
    }

    /// <summary>
    /// Works like LevelFadeIn on the same timer, but here the first argument is the brighter value.
    /// With start 1 and end 0.3 the brightness drops from 1 and stops at 0.3, so the objects stay
    /// partly visible.
    /// </summary>
    public bool LevelFadeOut(float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool gotovaAnimacija = false;
        float osvetljenje;
        float alpha;

        timeOfAnimationFadeIn += Time.deltaTime;

        // Mirror of the fade-in. With start 1 and end 0, after 0.1 s osvetljenje = 1 - 1 * 0.1 /
        // 0.25 = 0.6. It is then held at the end value and never below 0.
        osvetljenje = pocetnaVrednostZatamnjenja - (pocetnaVrednostZatamnjenja - krajnjaVrednostZatamnjenja) * timeOfAnimationFadeIn / 0.25f;

        if(osvetljenje < krajnjaVrednostZatamnjenja)
        {
            osvetljenje = krajnjaVrednostZatamnjenja;
        }

        if(osvetljenje < 0)
        {
            osvetljenje = 0;
        }

        alpha = osvetljenje;

        // As in the fade-in, done means the timer passed 0.25 s, and the colors are written on
        // that call as well.
        if (timeOfAnimationFadeIn > 0.25f)
        {
            gotovaAnimacija = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        score.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        time.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        skip.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);

        destinacija.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);

        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            miniGameDrvenaPodloga[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
            miniGameElementi[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
            miniGameOkvirLevo[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
            miniGameOkvirDesno[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
            miniGameOkvirGore[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
            miniGameOkvirDole[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        }

        for (int i = 0; i < BROJ_ELEMENATA * 5; i++)
        {
            miniGameParticlesDrvenePodloge[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        }

        for (int i = 0; i < 4; i++)
        {
            powerElementiParticle[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        }

        // Only the alpha of the texts changes, so they fade out while staying white.
        textScore.color = new Color(1, 1, 1, alpha);
        textTime.color = new Color(1, 1, 1, alpha);

        return gotovaAnimacija;
    }

    /// <summary>
    /// For the hovered button it shows sprite 1 of its pattern array and sets the other button back
    /// to sprite 0, so only one button is highlighted at a time. It returns false and changes
    /// nothing when the object is neither button; the caller then uses MouseNotOver to reset both.
    /// </summary>
    public bool MouseOver(GameObject objekatPodKursorom)
    {
        bool mouseOver = false;

        if (backToMainMenu == objekatPodKursorom)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;
            mouseOver = true;
        }

        if (skip == objekatPodKursorom)
        {
            skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            mouseOver = true;
        }

        return mouseOver;
    }

    /// <summary>
    /// Puts both buttons back to sprite 0 of their pattern arrays.
    /// </summary>
    public void MouseNotOver()
    {
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// It returns -10 when nothing matches, 109 for backToMainMenu, 102 for skip, or the index of
    /// the clicked grid element. The checks run in order and each match overwrites k, so a later
    /// match wins; clicking miniGameElementi[3], for example, returns 3.
    /// </summary>
    public int PritisnutoDugme(GameObject kliknutiObjekat)
    {
        int k = -10;

        if(backToMainMenu == kliknutiObjekat)
        {
            k = 109;
        }

        if(skip == kliknutiObjekat)
        {
            k = 102;
        }

        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            if (miniGameElementi[i] == kliknutiObjekat)
            {
                k = i;
            }
        }

        return k;
    }

    /// <summary>
    /// Starts the score pulse from time zero; calling it again during a pulse starts the pulse
    /// over.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0;
    }

    /// <summary>
    /// Run once per frame, this grows the score font and shrinks it back over 0.5 s. At the end it
    /// restores exactly SCORE_VELICINA_FONTA and clears the flag, so later calls do nothing until
    /// the pulse is started again.
    /// </summary>
    public void AnimirajScore()
    {
        if (animiranjeScore)
        {
            timeOfAnimationScore += Time.deltaTime;
            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0;
                animiranjeScore = false;
                textScore.fontSize = SCORE_VELICINA_FONTA;
            }
            else
            {
                // The factor follows half a sine wave: it is 1 at t = 0, just under 1.5 at t =
                // 0.25 (3.14 is slightly less than pi) and back near 1 at 0.5. The int cast then
                // truncates the font size.
                float faktorVelicine = 1 + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
                textScore.fontSize = (int)(faktorVelicine * SCORE_VELICINA_FONTA);
            }
        }
    }

    /// <summary>
    /// When the mode value is 1 it shows a fixed label and does not count down. Otherwise each call
    /// subtracts one frame's time and shows the whole seconds as mm:ss.
    /// </summary>
    public void SmanjujVreme()
    {
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else
        {
            // Once no board remains, the countdown stops, so the time stays at the value it had
            // when the level was cleared.
            if (!LevelCompleted())
            {
                currentPlayerFloatPreostaloVreme -= Time.deltaTime;

                // The cast drops the fraction, so 125.7 s shows as 125 s, which gives minuti 2 and
                // sekunde 5 and the text "02:05".
                currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

                int minuti = currentPlayerPreostaloVreme / 60;
                int sekunde = currentPlayerPreostaloVreme - (minuti) * 60;

                int cifraJedinica = sekunde % 10;
                int cifraDesetica = sekunde / 10;

                int cifraJedinicaMinuta = minuti % 10;
                int cifraDeseticaMinuta = minuti / 10;

                textTime.text = "Time:   " + System.Convert.ToString(cifraDeseticaMinuta) + System.Convert.ToString(cifraJedinicaMinuta) + ":" + System.Convert.ToString(cifraDesetica) + System.Convert.ToString(cifraJedinica);//Vreme u mm:ss formatu
            }
        }
    }

    /// <summary>
    /// The level counts as done only when no entry in podlogaPostoji is true. The loop does not
    /// stop early, and with zero elements the result is true.
    /// </summary>
    public bool LevelCompleted()
    {
        bool gotovLevel = true;

        for(int i = 0; i < BROJ_ELEMENATA; i++)
        {
            if(podlogaPostoji[i])
            {
                gotovLevel = false;
            }
        }

        return gotovLevel;
    }

    /// <summary>
    /// Cells form a grid of 7 rows and BROJ_KOLONA columns, and cell (row i, column j) has index
    /// i*BROJ_KOLONA + j, so the position arrays need at least 7*BROJ_KOLONA entries. This method
    /// also resets the existence, frame, type, particle-angle and selection state for the level in
    /// brojLevela.
    /// </summary>
    public void PreracunajPozicijeElemenata()
    {
        int i, j;

        for(i = 0; i < 7; i++)
        {
            for(j = 0; j < BROJ_KOLONA; j++)
            {
                // Cell centers are 128 units apart: row 0, column 0 sits at (-704, 384), and row
                // 1, column 2 sits at (-768+256+64, 384-128) = (-448, 256).
                pocetnaPozicijaXElementa[i * BROJ_KOLONA + j] = -768 + j * 128 + 64;
                pocetnaPozicijaYElementa[i * BROJ_KOLONA + j] = 384 - i * 128;
            }
        }

        // The current, target and board target positions all start at the cell's start position,
        // so nothing is in motion right after the layout is built.
        for(int k = 0; k < BROJ_ELEMENATA; k++)
        {
            trenutnaPozicijaXElementa[k] = pocetnaPozicijaXElementa[k];
            trenutnaPozicijaYElementa[k] = pocetnaPozicijaYElementa[k];
            krajnjaPozicijaXElementa[k] = pocetnaPozicijaXElementa[k];
            krajnjaPozicijaYElementa[k] = pocetnaPozicijaYElementa[k];
            krajnjaPozicijaXPodlogeElementa[k] = pocetnaPozicijaXElementa[k];
            krajnjaPozicijaYPodlogeElementa[k] = pocetnaPozicijaYElementa[k];
        }

        // Places the five particles of each board relative to the cell center: two at y+26, two at
        // y-28, and the fifth at (x-10, y-5).
        for (int k = 0; k < BROJ_ELEMENATA; k++)
        {
            pocetnaPozicijaXParticleDrvenePodloge[5*k] = pocetnaPozicijaXElementa[k] + OFFSET_X_PARTICLE_1;
            pocetnaPozicijaYParticleDrvenePodloge[5*k] = pocetnaPozicijaYElementa[k] + (32 - 6);

            pocetnaPozicijaXParticleDrvenePodloge[5 * k + 1] = pocetnaPozicijaXElementa[k] + OFFSET_X_PARTICLE_2;
            pocetnaPozicijaYParticleDrvenePodloge[5 * k + 1] = pocetnaPozicijaYElementa[k] + (32 - 6);

            pocetnaPozicijaXParticleDrvenePodloge[5 * k + 2] = pocetnaPozicijaXElementa[k] + OFFSET_X_PARTICLE_3;
            pocetnaPozicijaYParticleDrvenePodloge[5 * k + 2] = pocetnaPozicijaYElementa[k] + (-32 + 4);

            pocetnaPozicijaXParticleDrvenePodloge[5 * k + 3] = pocetnaPozicijaXElementa[k] + OFFSET_X_PARTICLE_4;
            pocetnaPozicijaYParticleDrvenePodloge[5 * k + 3] = pocetnaPozicijaYElementa[k] + (-32 + 4);

            pocetnaPozicijaXParticleDrvenePodloge[5 * k + 4] = pocetnaPozicijaXElementa[k] + (-32+22);
            pocetnaPozicijaYParticleDrvenePodloge[5 * k + 4] = pocetnaPozicijaYElementa[k] + (-32+27);
        }

        // The four frame pieces sit 67 units from the cell's target position; for the cell at x =
        // -704, the left frame is at -771 and the right frame at -637.
        for (int k = 0; k < BROJ_ELEMENATA; k++)
        {
            pozicijaXOkviraLevo[k] = krajnjaPozicijaXElementa[k] - 67;
            pozicijaYOkviraLevo[k] = krajnjaPozicijaYElementa[k];

            pozicijaXOkviraDesno[k] = krajnjaPozicijaXElementa[k] + 67;
            pozicijaYOkviraDesno[k] = krajnjaPozicijaYElementa[k];

            pozicijaXOkviraGore[k] = krajnjaPozicijaXElementa[k];
            pozicijaYOkviraGore[k] = krajnjaPozicijaYElementa[k] + 67;

            pozicijaXOkviraDole[k] = krajnjaPozicijaXElementa[k];
            pozicijaYOkviraDole[k] = krajnjaPozicijaYElementa[k] - 67;
        }





        // Only these level numbers call PostaviKojaPoljaPostoje from here; for any other level
        // this method does not change elementPostoji.
        if(brojLevela == 6)
        {
            PostaviKojaPoljaPostoje(brojLevela);
        }

        if (brojLevela == 16)
        {
            PostaviKojaPoljaPostoje(brojLevela);
        }

        if (brojLevela == 26)
        {
            PostaviKojaPoljaPostoje(brojLevela);
        }

        if (brojLevela == 36)
        {
            PostaviKojaPoljaPostoje(brojLevela);
        }

        if (brojLevela == 46)
        {
            PostaviKojaPoljaPostoje(brojLevela);
        }

        if (brojLevela == 56)
        {
            PostaviKojaPoljaPostoje(brojLevela);
        }

        if (brojLevela == 66)
        {
            PostaviKojaPoljaPostoje(brojLevela);
        }

        if (brojLevela == 76)
        {
            PostaviKojaPoljaPostoje(brojLevela);
        }

        if (brojLevela == 86)
        {
            PostaviKojaPoljaPostoje(brojLevela);
        }

        if (brojLevela == 96)
        {
            PostaviKojaPoljaPostoje(brojLevela);
        }

        if (brojLevela == 106)
        {
            PostaviKojaPoljaPostoje(brojLevela);
        }

        if (brojLevela == 116)
        {
            PostaviKojaPoljaPostoje(brojLevela);
        }

        // Every cell that has an element gets a board and no other cell does; LevelCompleted later
        // reads these board flags.
        for(int k = 0; k < BROJ_ELEMENATA; k++)
        {
            if(elementPostoji[k])
            {
                podlogaPostoji[k] = true;
            }
            else
            {
                podlogaPostoji[k] = false;
            }
        }

        // All frame flags are cleared first, so cells without an element end up with no frame at
        // all.
        for (int k = 0; k < BROJ_ELEMENATA; k++)
        {
            okvirLevoPostoji[k] = false;
            okvirDesnoPostoji[k] = false;
            okvirGorePostoji[k] = false;
            okvirDolePostoji[k] = false;
        }

        // A cell gets a frame on each side where the grid ends or the neighbouring cell has no
        // element. A cell in column 0 therefore always has a left frame, and a single cell with no
        // neighbours gets all four.
        for (i = 0; i < 7; i++)
        {
            for (j = 0; j < BROJ_KOLONA; j++)
            {
                if (elementPostoji[i * BROJ_KOLONA + j])
                {
                    if (j > 0)
                    {
                        if (elementPostoji[i * BROJ_KOLONA + j - 1])
                        {
                            okvirLevoPostoji[i * BROJ_KOLONA + j] = false;
                        }
                        else
                        {
                            okvirLevoPostoji[i * BROJ_KOLONA + j] = true;
                        }
                    }
                    else
                    {
                        okvirLevoPostoji[i * BROJ_KOLONA + j] = true;
                    }

                    if (j < BROJ_KOLONA-1)
                    {
                        if (elementPostoji[i * BROJ_KOLONA + j + 1])
                        {
                            okvirDesnoPostoji[i * BROJ_KOLONA + j] = false;
                        }
                        else
                        {
                            okvirDesnoPostoji[i * BROJ_KOLONA + j] = true;
                        }
                    }
                    else
                    {
                        okvirDesnoPostoji[i * BROJ_KOLONA + j] = true;
                    }

                    if (i > 0)
                    {
                        // i*BROJ_KOLONA - BROJ_KOLONA + j is the same column one row up; the i > 0
                        // check keeps this index from going negative.
                        if (elementPostoji[i * BROJ_KOLONA - BROJ_KOLONA + j])
                        {
                            okvirGorePostoji[i * BROJ_KOLONA + j] = false;
                        }
                        else
                        {
                            okvirGorePostoji[i * BROJ_KOLONA + j] = true;
                        }
                    }
                    else
                    {
                        okvirGorePostoji[i * BROJ_KOLONA + j] = true;
                    }

                    // Row 6 is the last of the 7 rows, so it always gets a bottom frame and never
                    // reads past the grid.
                    if (i < 6)
                    {
                        if (elementPostoji[i * BROJ_KOLONA + BROJ_KOLONA + j])
                        {
                            okvirDolePostoji[i * BROJ_KOLONA + j] = false;
                        }
                        else
                        {
                            okvirDolePostoji[i * BROJ_KOLONA + j] = true;
                        }
                    }
                    else
                    {
                        okvirDolePostoji[i * BROJ_KOLONA + j] = true;
                    }
                }
            }
        }

        // Only cells that have an element get a new random type; the others keep whatever type
        // they already had.
        for(int k = 0; k < BROJ_ELEMENATA; k++)
        {
            if(elementPostoji[k])
            {
                vrstaElementa[k] = UnityEngine.Random.Range(VRSTA_ELEMENTA_MIN, VRSTA_ELEMENTA_MAX);
            }
        }

        // The particle angles are in radians around PI/2 (about 1.571). Particles 0 and 2 get
        // 1.621 to 1.821, particles 1 and 3 get 1.321 to 1.521, and particle 4 gets 1.471 to
        // 1.671, so the first four lean to opposite sides and the fifth stays near the middle.
        float PI = Mathf.PI;
        float ALPHA_MIN = 0.05f;
        float ALPHA_MAX = 0.25f;

        for (int k = 0; k < BROJ_ELEMENATA*5; k++)
        {
            if(k % 5 == 0)
            {
                alphaParticleDrvenePodloge[k] = Random.Range(PI / 2 + ALPHA_MIN, PI / 2 + ALPHA_MAX);
            }

            if (k % 5 == 1)
            {
                alphaParticleDrvenePodloge[k] = Random.Range(PI / 2 - ALPHA_MAX, PI / 2 - ALPHA_MIN);
            }

            if (k % 5 == 2)
            {
                alphaParticleDrvenePodloge[k] = Random.Range(PI / 2 + ALPHA_MIN, PI / 2 + ALPHA_MAX);
            }

            if (k % 5 == 3)
            {
                alphaParticleDrvenePodloge[k] = Random.Range(PI / 2 - ALPHA_MAX, PI / 2 - ALPHA_MIN);
            }

            if (k % 5 == 4)
            {
                alphaParticleDrvenePodloge[k] = Random.Range(PI / 2 - 2 * ALPHA_MIN, PI / 2 + 2*ALPHA_MIN);
            }
        }

        // -1 marks that no grid element is active when a new layout starts.
        indexAktivnogElementa = -1;
    }
}
