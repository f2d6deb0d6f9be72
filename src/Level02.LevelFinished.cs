/*
 * Drives the two end-of-level overlays for Level02: a "times up" panel and a "level finished"
 * panel, both of which reuse the shared menu text rows in textUMeniju. The activate methods turn
 * on the overlay objects and fill the text rows with the caller's strings and font sizes, and the
 * Zatamni methods set the same objects to transparent black. The fade methods are meant to be
 * called once per frame. All of them advance the single timer timeOfAnimationLevelFinished and
 * return true once 0.25 s has passed, so SetTimeOfAnimationLevelFinishedToZero must run before
 * each fade begins. The last method resets the counters and star positions used by the score and
 * time tally animation.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour
{
    /// <summary>
    /// Turns on the times-up background, try-again object and menu image, then copies one string
    /// per menu row into textUMeniju. The string array needs at least UKUPAN_BROJ_REDOVA_U_MENIJU
    /// entries, otherwise indexing throws IndexOutOfRangeException. Row 0 is the title and gets
    /// fontSizeNaslov; every other row gets fontSizeText.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        timesUpPozadina.SetActive(true);
        timesUpTryAgain.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviZaTimesUp[i];

            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }
        // Row positions are hard-coded for indices 0 through 9, so textUMeniju must hold at least
        // ten rows whatever the row-count constant is. Rows 0 to 4 are stacked downward from y
        // 200, and rows 5 to 9 are parked at the local origin.
        textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
        textUMeniju[1].transform.localPosition = new Vector3(0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(0, 60, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0, -20, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0, -80, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
    }
    /// <summary>
    /// Hides only the three objects that AktivirajTimesUp turned on. The text contents and colors
    /// of the rows are left as they are.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }
    /// <summary>
    /// Every color component is set to zero, alpha included, so the times-up objects and all menu
    /// rows stay active but are invisible.
    /// </summary>
    public void ZatamniTimesUp()
    {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }
    /// <summary>
    /// Returns true only when obj is the continue button. In that case it swaps in the hover sprite
    /// from mustraLevelFinishedContinue index 1. For any other object nothing changes, and the
    /// normal sprite is restored only by MouseNotOverLevelFinished.
    /// </summary>
    public bool MouseOverLevelFinished(GameObject obj)
    {
        bool vratilaIstinu = false;
        if(levelFinishedContinue == obj)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite
                = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;

            vratilaIstinu = true;
        }

        return vratilaIstinu;
    }
    /// <summary>
    /// Restores sprite index 0 unconditionally, whether or not the hover sprite was shown.
    /// </summary>
    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite
            = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 1 for the continue button and 0 for any other object, so 0 means no button was
    /// pressed.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject obj)
    {
        int pritisnutoDugme = 0;
        if (levelFinishedContinue == obj)
        {
            pritisnutoDugme = 1;
        }

        return pritisnutoDugme;
    }
    /// <summary>
    /// All three fade methods add to this one field. Without this reset the next fade would start
    /// with the elapsed time already past 0.25 s and would finish on its first frame.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0;
    }
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaJeZavrsena = false;

        // Elapsed time builds up from frame deltas. For example, at 60 fps (deltaTime about
        // 0.0167), six calls give about 0.1 s, and brightness comes out as 0.1 / 0.25 = 0.4.
        timeOfAnimationLevelFinished += Time.deltaTime;

        // Brightness ramps linearly from 0 to 1 over 0.25 s and is clamped at 1. It is also used
        // as alpha, so the objects go from transparent black to fully opaque full color.
        float osvetljenost = timeOfAnimationLevelFinished / 0.25f;

        if (osvetljenost > 1.0f)
        {
            osvetljenost = 1.0f;
        }

        float vidljivost = osvetljenost;

        // The check uses a strict greater-than. A frame where the elapsed time is exactly 0.25
        // draws full brightness but still returns false, and the next frame reports the fade as
        // finished.
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaJeZavrsena = true;
        }

        // Only the ghost stars fade in here. The solid stars (zvezdica1Velika and the others) are
        // not touched by either fade-in.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        textLevelCompleted.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);

        // The title row scales the caller's final color by brightness. For example, a final color
        // of (1, 0.8, 0, 1) at brightness 0.5 gives (0.5, 0.4, 0, 0.5).
        float r = zavrsniColorNaslov.r * osvetljenost;
        float g = zavrsniColorNaslov.g * osvetljenost;
        float b = zavrsniColorNaslov.b * osvetljenost;
        float a = zavrsniColorNaslov.a * vidljivost;
        textUMeniju[0].color = new Color(r, g, b, a);

        // Every row from index 1 onward uses the body-text color, scaled the same way as the
        // title.
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * osvetljenost;
            g = zavrsniKolorText.g * osvetljenost;
            b = zavrsniKolorText.b * osvetljenost;
            a = zavrsniKolorText.a * vidljivost;
            textUMeniju[i].color = new Color(r, g, b, a);
        }

        return animacijaJeZavrsena;
    }
    /// <summary>
    /// Runs the same 0.25 s ramp on the continue button alone. Because it shares the timer, it
    /// needs its own reset if it runs after LevelFadeInLevelFinished.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool animacijaJeZavrsena = false;

        timeOfAnimationLevelFinished += Time.deltaTime;

        float osvetljenost = timeOfAnimationLevelFinished / 0.25f;

        if (osvetljenost > 1.0f)
        {
            osvetljenost = 1.0f;
        }

        float vidljivost = osvetljenost;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaJeZavrsena = true;
        }

        //LevelFinished
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);

        return animacijaJeZavrsena;
    }
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaJeZavrsena = false;

        timeOfAnimationLevelFinished += Time.deltaTime;

        // The ramp is inverted: brightness falls from 1 to 0 over 0.25 s and is clamped at 0. For
        // example, an elapsed time of 0.1 s gives 1 - 0.4 = 0.6.
        float osvetljenost = 1 - timeOfAnimationLevelFinished / 0.25f;

        if (osvetljenost < 0.0f)
        {
            osvetljenost = 0.0f;
        }

        float vidljivost = osvetljenost;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaJeZavrsena = true;
        }

        // The fade-out covers both the solid and the ghost stars and the continue button, which is
        // more than either fade-in touched.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);

        //LevelFinished
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        textLevelCompleted.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);


        float r = zavrsniColorNaslov.r * osvetljenost;
        float g = zavrsniColorNaslov.g * osvetljenost;
        float b = zavrsniColorNaslov.b * osvetljenost;
        float a = zavrsniColorNaslov.a * vidljivost;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * osvetljenost;
            g = zavrsniKolorText.g * osvetljenost;
            b = zavrsniKolorText.b * osvetljenost;
            a = zavrsniKolorText.a * vidljivost;
            textUMeniju[i].color = new Color(r, g, b, a);
        }

        return animacijaJeZavrsena;
    }
    /// <summary>
    /// Turns on the level-finished background, the continue button, the three ghost stars and both
    /// text images, then fills the menu rows the same way AktivirajTimesUp does. The solid stars
    /// and the score and time stars are not activated here.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);

        // The completed-level text starts at "0".
        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviZaLevelFinished[i];

            if(i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }
        // The title sits at y 200, and row 1 is shifted left to (-160, 115). Every other row is
        // parked at the local origin.
        textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
        textUMeniju[1].transform.localPosition = new Vector3(-160, 115, 1);
        textUMeniju[2].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
    }
    /// <summary>
    /// Hides every object the level-finished flow may have shown, including each score and time
    /// star up to their maximum counts and both text images.
    /// </summary>
    public void DeaktivirajLevelFinished()
    {
        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);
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
    }
    /// <summary>
    /// Blacks out the background, the button, all six large stars, the completed-level text and
    /// every menu row. The score and time star arrays and the two images keep their current colors.
    /// </summary>
    public void ZatamniLevelFinished()
    {
        //LevelFinished
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        textLevelCompleted.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }
    /// <summary>
    /// Prepares the tally animation. The score phase starts active and the time phase inactive. The
    /// player's current points and remaining time are copied in as the values to display, and the
    /// running counters and dropped-star indices go back to zero.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;

        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

        brojPoenaIgracaLevelCompleted = 0;
        ukupanPrebaceniBrojPoena = 0;
        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        // The bound of 1000 is fixed, so the three per-step arrays cleared here must each hold at
        // least 1000 entries.
        for (int i = 0; i < 1000; i++)
        {
            vremeCekanjaZaPrikazPoena[i] = 0.0f;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }


        // Each score star starts idle at full alpha, with its animation time reset, placed at
        // POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X and y 544.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1.0f;
            timeOfAnimationZvezdicaIzScore[i] = 0.0f;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
        }
        // The first score star is shown and set animating immediately, with its target at
        // ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, y -40. Only index 0 gets a target here.
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;


        // Each time star starts idle at full alpha, with its animation time reset, placed at (697,
        // 544).
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1.0f;
            timeOfAnimationZvezdicaIzTime[i] = 0.0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
        }

    }
}
