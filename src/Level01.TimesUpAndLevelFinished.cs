/*
 * Shows, hides, blanks and fades three overlay menus drawn inside a level: the leave-level prompt,
 * the times-up screen and the level-finished screen. All three reuse the same textUMeniju rows and
 * the slikaZaMenijeULevelu object, so each Aktiviraj method rewrites the rows' text, font size and
 * position for its own menu. The times-up and level-finished fades are called once per frame. Each
 * call adds Time.deltaTime to a per-menu timer and returns true once the timer passes 0.25
 * seconds, so that timer has to be zeroed with the matching SetTimeOf... method before each fade
 * starts. Hover methods swap a button's sprite between entries 0 and 1 of its pattern array, and
 * click methods map the clicked object to 1 or 0. The last method resets all counters and star
 * positions used by the level-finished score animation.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour 
{
    //-------------------------------------------------------------------------------//
    //                                      LEAVE LEVEL MENI                         //
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
    {
        // Only enables the objects. Their colours stay as last set, so a menu blanked with
        // ZatamniLeaveCurrentLevel stays invisible until something else recolours it.
        leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        // stringoviZaLeaveCurrentLevel must have at least UKUPAN_BROJ_REDOVA_U_MENIJU entries or
        // this indexing throws. Row 0 is the title and gets fontSizeNaslov; every other row gets
        // fontSizeText.
        for (int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // The rows below are addressed directly up to index 9, so textUMeniju needs at least ten
        // entries whatever the loop bound above is.
        textUMeniju[0].transform.localPosition = new Vector3(0, 150, 1);

        textUMeniju[1].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1);

        // Rows 3 to 9 are all placed at the local origin. Only the title and the two rows above
        // get a distinct layout in this menu.
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

    }

    /// <summary>
    /// Leaves colours and row texts as they are, so the next menu shown must set its own.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);

    }

    /// <summary>
    /// Sets the prompt's backgrounds, buttons and every text row to fully transparent black (alpha
    /// 0). The objects stay active and can be faded back in from this state.
    /// </summary>
    public void ZatamniLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)  
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }
    //-------------------------------------------------------------------------------//
    //                                  MENI TIMES UP                                //

    public bool MouseOverTimesUp(GameObject gameObjectNaKojeJeKursor)
    {
        // Unity compares these GameObject references by identity. Any other object, including
        // null, returns false and leaves the sprite alone.
        bool vracenaVrednost = false;

        if (timesUpTryAgain == gameObjectNaKojeJeKursor)
        {
            // Entry 1 of mustraTimesUpTryAgain holds the highlighted look. Only its sprite is
            // copied onto the button, not the pattern object itself.
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            vracenaVrednost = true;
        }

        return vracenaVrednost;
    }

    public void MouseNotOverTimesUp()
    {
        // Restores entry 0, the normal look, whether or not the button was highlighted.
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeTimesUp(GameObject kliknutiObjekat)
    {
        // Recomputed from 0 on every call, so clicking anything other than the try-again button
        // reports 0.
        int currentLevelPodeseno = 0; // prvobitno 0 za Times Up Pri svakom klikanju na ovom meniju resetovace se na nulu

        if (timesUpTryAgain == kliknutiObjekat) 
        {
            currentLevelPodeseno = 1; // Try Again
        }

        return currentLevelPodeseno;
    }

    public void SetTimeOfAnimationTimesUpToZero()
    {
        // Must run before each times-up fade in or fade out. Both fades share this timer and read
        // their progress from it.
        timeOfAnimationTimesUp = 0;
    }

    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    { 
        bool vracenaVrednost = false;

        // Progress is time since the reset divided by 0.25 seconds, capped at 1. For example, a
        // timer of 0.1 gives 0.4, and 0.3 gives 1.
        timeOfAnimationTimesUp += Time.deltaTime;
        float osvetljenost = timeOfAnimationTimesUp / 0.25f;
        if (osvetljenost > 1)
        {
            osvetljenost = 1;
        }
        float vidljivost = osvetljenost;
        // Uses a strict comparison. At exactly 0.25 the menu is already fully bright but the call
        // still returns false, and the next frame returns true.
        if (timeOfAnimationTimesUp > 0.25f)
        {
            vracenaVrednost = true;
        }

        // The sprite materials get a grey of the same level with matching alpha, so they darken
        // and fade together. At 0.4 the colour is (0.4, 0.4, 0.4, 0.4).
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);

        // Every channel of the target title colour, alpha included, is scaled by progress. A white
        // opaque title at progress 0.5 becomes (0.5, 0.5, 0.5, 0.5).
        float t_red = zavrsniColorNaslov.r * osvetljenost;
        float t_green = zavrsniColorNaslov.g * osvetljenost;
        float t_blue = zavrsniColorNaslov.b * osvetljenost;
        float t_alpha = zavrsniColorNaslov.a * osvetljenost;

        textUMeniju[0].color = new Color(t_red, t_green, t_blue, t_alpha);

        // Rows 1 onward fade toward zavrsniKolorText instead of the title colour.
        for (int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            t_red = zavrsniKolorText.r * osvetljenost;
            t_green = zavrsniKolorText.g * osvetljenost;
            t_blue = zavrsniKolorText.b * osvetljenost;
            t_alpha = zavrsniKolorText.a * osvetljenost;


            textUMeniju[i].color = new Color(t_red, t_green, t_blue, t_alpha); 
        }

        return vracenaVrednost;
    }


    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool vracenaVrednost = false;


        timeOfAnimationTimesUp += Time.deltaTime;
        // Runs the fade-in curve backwards. A timer of 0.1 gives 0.6, and anything past 0.25 is
        // clamped to 0 so the colours never go negative.
        float osvetljenost = 1.0f - (timeOfAnimationTimesUp / 0.25f); // dok je u tacki 0 cisto i fadeInom stize do vrednosti cisto, a ovde obrnuto, pocinje od kraja a ide ka pocetku
        if (osvetljenost < 0)
        {
            osvetljenost = 0;
        }
        float vidljivost = osvetljenost;
        if (timeOfAnimationTimesUp > 0.25f)
        {
            vracenaVrednost = true;
        }

        // Drives the same objects and rows as the fade-in, so a finished fade-out leaves
        // everything transparent black, as ZatamniTimesUp does.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);

        float t_red = zavrsniColorNaslov.r * osvetljenost;
        float t_green = zavrsniColorNaslov.g * osvetljenost;
        float t_blue = zavrsniColorNaslov.b * osvetljenost;
        float t_alpha = zavrsniColorNaslov.a * osvetljenost;

        textUMeniju[0].color = new Color(t_red, t_green, t_blue, t_alpha);

        for (int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            t_red = zavrsniKolorText.r * osvetljenost;
            t_green = zavrsniKolorText.g * osvetljenost;
            t_blue = zavrsniKolorText.b * osvetljenost;
            t_alpha = zavrsniKolorText.a * osvetljenost;

            textUMeniju[i].color = new Color(t_red, t_green, t_blue, t_alpha);
        }

        return vracenaVrednost;
    }

    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        // Activation does not touch colours. Callers that want a fade from black pair this with
        // ZatamniTimesUp and a timer reset.
        timesUpPozadina.SetActive(true);
        timesUpTryAgain.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);


        for (int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            // stringoviZaTimesUp must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU strings.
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

        // Title at y 200, then two pairs of rows (120/60 and -20/-80), leaving a gap of 80 between
        // the pairs. Rows 5 to 9 go to the origin.
        textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);

        textUMeniju[1].transform.localPosition = new Vector3(0, 120, 1);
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
    /// Turns off only the objects AktivirajTimesUp turned on.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }


    public void ZatamniTimesUp()
    {
        // Blanks the background, the try-again button and every text row. The objects stay active.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }
    //-------------------------------------------------------------------------------//
    //                                  MENI LEVEL FINISHED                          //
    public bool MouseOverLevelFinished(GameObject gameObjectNaKojeJeKursor)
    {
        bool vracenaVrednost = false;

        // Identity test on the clicked/hovered object, as in MouseOverTimesUp. Returns true only
        // for the continue button.
        if (levelFinishedContinue == gameObjectNaKojeJeKursor)
        {
            // Entry 1 of mustraLevelFinishedContinue is the highlighted sprite, and entry 0
            // restores it below.
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            vracenaVrednost = true;
        }

        return vracenaVrednost;
    }

    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeLevelFinished(GameObject kliknutiObjekat)
    {
        // Returns 1 only for the continue button and 0 for anything else.
        int currentLevelPodeseno = 0;

        if (levelFinishedContinue == kliknutiObjekat)
        {
            currentLevelPodeseno = 1; // Continue
        }

        return currentLevelPodeseno;
    }


    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        // Shared by LevelFadeInLevelFinished, LevelFadeInLevelFinishedContinueButton and
        // LevelFadeOutLevelFinished. Each call to any of them adds another deltaTime, so calling
        // two in one frame advances it twice.
        timeOfAnimationLevelFinished = 0;
    }

    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool vracenaVrednost = false;

        // Same 0.25-second ramp as the times-up fade. Here alpha is scaled by vidljivost, which
        // always equals osvetljenost, so the result is the same.
        timeOfAnimationLevelFinished += Time.deltaTime;
        float osvetljenost = timeOfAnimationLevelFinished / 0.25f;
        if (osvetljenost > 1)
        {
            osvetljenost = 1;
        }
        float vidljivost = osvetljenost;
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            vracenaVrednost = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);

        // Only the ghost stars fade in here. The solid large stars and the continue button are
        // left at whatever colour they already have.
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);

        // The level-completed counter text fades as plain grey/white, not toward a caller-supplied
        // colour.
        textLevelCompleted.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);

        float t_red = zavrsniColorNaslov.r * osvetljenost;
        float t_green = zavrsniColorNaslov.g * osvetljenost;
        float t_blue = zavrsniColorNaslov.b * osvetljenost;
        float t_alpha = zavrsniColorNaslov.a * vidljivost;

        textUMeniju[0].color = new Color(t_red, t_green, t_blue, t_alpha);

        for (int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)  // krece od 1 jer 0 je Title a 9 je 10-og
        {
            t_red = zavrsniKolorText.r * osvetljenost;
            t_green = zavrsniKolorText.g * osvetljenost;
            t_blue = zavrsniKolorText.b * osvetljenost;
            t_alpha = zavrsniKolorText.a * vidljivost;

            textUMeniju[i].color = new Color(t_red, t_green, t_blue, t_alpha);
        }

        return vracenaVrednost;
    }

    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool vracenaVrednost = false;

        // Advances the same level-finished timer, so it is meant to run after a reset, as a
        // separate stage from the main fade-in. It returns true once that timer passes 0.25
        // seconds.
        timeOfAnimationLevelFinished += Time.deltaTime;
        float osvetljenost = timeOfAnimationLevelFinished / 0.25f;
        if (osvetljenost > 1)
        {
            osvetljenost = 1;
        }
        float vidljivost = osvetljenost;
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            vracenaVrednost = true;
        }
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);

        return vracenaVrednost;
    }


    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool vracenaVrednost = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        // Reverse ramp clamped at 0. It also covers the solid stars and the continue button, which
        // the fade-in leaves out, so every level-finished object ends up transparent.
        float osvetljenost = 1.0f - (timeOfAnimationLevelFinished / 0.25f); // dok je u tacki 0 cisto i fadeInom stize do vrednosti cisto, a ovde obrnuto, pocinje od kraja a ide ka pocetku
        if (osvetljenost < 0)
        {
            osvetljenost = 0;
        }
        float vidljivost = osvetljenost;
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            vracenaVrednost = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);

        textLevelCompleted.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);

        float t_red = zavrsniColorNaslov.r * osvetljenost;
        float t_green = zavrsniColorNaslov.g * osvetljenost;
        float t_blue = zavrsniColorNaslov.b * osvetljenost;
        float t_alpha = zavrsniColorNaslov.a * vidljivost;

        textUMeniju[0].color = new Color(t_red, t_green, t_blue, t_alpha);
                
        for (int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            t_red = zavrsniKolorText.r * osvetljenost;
            t_green = zavrsniKolorText.g * osvetljenost;
            t_blue = zavrsniKolorText.b * osvetljenost;
            t_alpha = zavrsniKolorText.a * vidljivost;

            textUMeniju[i].color = new Color(t_red, t_green, t_blue, t_alpha);
        }

        return vracenaVrednost;
    }

    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        // Only the ghost stars are switched on. The solid large stars are turned off in
        // DeaktivirajLevelFinished but not enabled here.
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);
        // Starts the completion counter text at "0". Its colour is still whatever was last set.
        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            // stringoviZaLevelFinished needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries.
            textUMeniju[i].text = stringoviZaLevelFinished[i];

            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }


        textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
        // Only the title and row 1 get a layout here. Row 1 is shifted 160 units left of centre,
        // and rows 2 to 9 sit at the origin.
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

        // Hides every score star and time star up to their maximum counts, whichever of them the
        // animation had enabled.
        for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore[i].SetActive(false);
        }

        for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i].SetActive(false);
        }

        slikaZaTextLevelCompleted.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }


    public void ZatamniLevelFinished()
    {
        // Blanks every level-finished sprite, including the solid stars, plus the counter text and
        // all menu rows. Nothing is deactivated.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        textLevelCompleted.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        // The score animation starts running and the time animation starts idle.
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;


        // The displayed score and remaining time start from the player's current values. The
        // transferred totals start at 0.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

        brojPoenaIgracaLevelCompleted = 0;
        ukupanPrebaceniBrojPoena = 0;

        // Clears the index into the wait buffers and the last-dropped-star indexes, so the next
        // stars dropped start from index 0.
        indexZaCekanje = 0;

        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        // Clears every wait slot, marking each as not running with zero time and zero points
        // queued.
        for (int i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) 
        {
            vremeCekanjaZaPrikazPoena[i] = 0;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1.0f;
            timeOfAnimationZvezdicaIzScore[i] = 0;

            // Each score star is placed back at the start position (X from
            // POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, Y 544), fully opaque, with its
            // timer at 0 and marked not animating.
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;

        }

        // prva zvezdica se odmah pokrece da krece kada se ukljuci meni - level finished
        zvezdicaScore[0].SetActive(true);
        // Only star 0 is enabled and marked animating here. Every other entry stays false after
        // the loop above.
        animacijaUTokuScoreLevelCompleted[0] = true;

        // The first time star is due 0.1 seconds after this reset.
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

        // Star 0's target is ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40. The other score stars'
        // targets are not set here.
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;

 
        // PODESAVANJE TIME ZVEZDICA
        for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            // Resets the time-star animation flags, alpha and timers over the same loop bound used
            // for the score stars. Every time star starts from (697, 544) and is marked not
            // animating.
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1.0f;
            timeOfAnimationZvezdicaIzTime[i] = 0;

            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
        }


    }
    //-----------------------------------------------------------------------------// 
}
