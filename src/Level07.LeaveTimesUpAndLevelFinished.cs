/*
 * Resets the level's zoom and runs the three in-level overlay screens: leave current level, times
 * up and level finished. IskljuciZumiranje sets the zoom factor back to 1. It then places the
 * background, items, circles, point labels and star markers at fixed base positions. Each overlay
 * screen uses the same set of calls: Aktiviraj turns its objects on and fills the shared
 * textUMeniju rows, and Zatamni makes them transparent black. A fade method, called once per frame
 * after its timer is reset, ramps alpha over 0.25 seconds and returns true when done. MouseOver
 * and MouseNotOver swap button sprites, PritisnutoDugme turns a clicked object into a button
 * number, and Deaktiviraj turns the objects off again.
 * PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished sets up the state for the
 * level-finished star animation.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level07 : MonoBehaviour
{
    // Slede funkcije za zumiranje
    public void IskljuciZumiranje()
    {
        // Sets the zoom back to the neutral factor 1.0 before anything else, because every scale
        // below reuses vrednostZumiranja, so each object ends up at scale (1, 1, 1).
        vrednostZumiranja = 1.0f;
        zumiranjeUkljuceno = false;

        int i;      // brojac

        // The four helper calls run before any transform is changed. The loops below read
        // PREDMET_KOORDINATA_X/Y and POEN_KOORDINATA_X/Y as base positions.
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

        /////////////////////////////////////////////////////
        // postavljamo zoomIn
        pozadinaCentarXOsa = 0;
        // The stored centre fields are zeroed as well as the transform, so code that reads them
        // later sees the centred values and not the last pan.
        pozadinaCentarYOsa = 0;
                pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1f);

                pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        // The zoomIn button copies the sprite of the first entry in mustraZoomIn, so that array
        // must hold at least one object with a SpriteRenderer.
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0].GetComponent<SpriteRenderer>().sprite;
        /////////////////////////////////////////////////////



        /////////////////////////////////////////////////////
        // postavljamo predmete
        for (i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Each item returns to its base coordinates at index i, so both PREDMET_KOORDINATA
            // arrays need at least UKUPAN_BROJ_PREDMETA entries, the same as predmeti.
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }



        
        // postavljamo trepereci krug
        for (i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The krugZaVaranje circles use the item coordinates, so after the reset each circle
            // sits exactly on the item with the same index.
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }



        // postavljanje scale-a zvezdicama za hint
        for (i = 0; i < 8; i++)
        {
            // Exactly 8 hint stars are handled, whatever the item count, so zvezdicaZaHint must
            // have at least 8 entries. All of them are parked at the same point (-927, -512).
            zvezdicaZaHint[i].transform.localPosition = new Vector3(-927f, -512f, 1f);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }



        // postavljamo brojeve
        for (i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Point labels have their own coordinate tables, indexed like the items.
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }



        // postavljamo zvezdice za koje smo dobili poene
        for (i = 0; i < 3000; i++)
        {
            // All 3000 entries are moved to the origin and rescaled. prikazZvezdicaPoen must hold
            // at least 3000 objects, or this loop throws IndexOutOfRangeException.
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0.0f, 0.0f, 1f);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        /////////////////////////////////////////////////////
    }






    /////////////////////////////////////////////////////////////////////////////////////////////////
    // LEAVE CURRENT LEVEL funkcije
    public bool MouseOverLeaveCurrentLevel(GameObject objekatPodKursorom)
    {
        // Returns true only when objekatPodKursorom is one of the two buttons. Otherwise no sprite changes, and
        // the previous hover state stays until MouseNotOverLeaveCurrentLevel runs.
        bool flag = false;

        // The checks compare object references. On a hit, the hovered button takes its index-1
        // sprite and the other button is set back to index 0, so only one button shows the
        // alternate look.
        if (leaveCurrentLevelYes == objekatPodKursorom)
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            flag = true;
        }

        // The second check mirrors the first. If both fields referred to the same object, this
        // branch would run last and its sprites would win.
        if (leaveCurrentLevelNo == objekatPodKursorom)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            flag = true;
        }

        return flag;
    }

    /// <summary>
    /// Puts both buttons back to their index-0 sprites, which MouseOverLeaveCurrentLevel leaves
    /// unchanged when the cursor is over neither button.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Turns a clicked object into a button code: 1 for Yes, 2 for No and 0 for anything else, null
    /// included. If both fields held the same object, 2 would win because the No check runs last.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject kliknutiObjekat)
    {
        int dugme = 0;

        if (leaveCurrentLevelYes == kliknutiObjekat)
        {
            dugme = 1;
        }

        if (leaveCurrentLevelNo == kliknutiObjekat)
        {
            dugme = 2;
        }

        return dugme;
    }

    /// <summary>
    /// Must be called before each fade of this screen, because fade in and fade out add to the same
    /// timer. Without a reset, a fade out after a finished fade in starts above 0.25 seconds, jumps
    /// straight to alpha 0 and returns true on its first call.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0.0f;
    }

    /// <summary>
    /// Adds one frame of time to the shared timer and computes alpha = timer / 0.25, capped at 1.
    /// After 0.1 seconds alpha is 0.4, so the background and buttons get the color (0.4, 0.4, 0.4,
    /// 0.4): darkened as well as see-through.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool flag = false;

        // Time.deltaTime makes the ramp last 0.25 seconds of scaled game time at any frame rate.
        // With Time.timeScale at 0 the timer stops and the fade holds.
        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        float alpha = timeOfAnimationLeaveCurrentLevel / 0.25f;

        if (alpha > 1.0f)
        {
            alpha = 1.0f;
        }

        float transparentnost = alpha;

        // Completion is tested on the raw timer, not on alpha. At exactly 0.25 seconds alpha is
        // already 1, but true comes only on the next call, once the timer is larger.
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            flag = true;
        }

        // Renderer.material gives each renderer its own material instance, so the color change
        // affects only these objects.
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);

        // fade in teksta screena leaveCurrentLevel
        // naslov
        float zavrsniColorNaslovR = zavrsniColorNaslov.r * alpha;
        float zavrsniColorNaslovG = zavrsniColorNaslov.g * alpha;
        float zavrsniColorNaslovB = zavrsniColorNaslov.b * alpha;
        float zavrsniColorNaslovA = zavrsniColorNaslov.a * transparentnost;

        // Row 0 is the title and uses zavrsniColorNaslov with every channel multiplied by alpha.
        // For example, (1, 0.8, 0, 1) at alpha 0.5 becomes (0.5, 0.4, 0, 0.5).
        textUMeniju[0].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);

        // tekst
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            // Every row from 1 up to UKUPAN_BROJ_REDOVA_U_MENIJU - 1 gets the same scaled
            // zavrsniKolorText, since the color does not depend on i. The title's variables are
            // reused for it.
            zavrsniColorNaslovR = zavrsniKolorText.r * alpha;
            zavrsniColorNaslovG = zavrsniKolorText.g * alpha;
            zavrsniColorNaslovB = zavrsniKolorText.b * alpha;
            zavrsniColorNaslovA = zavrsniKolorText.a * transparentnost;

            textUMeniju[i].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);
        }

        return flag;
    }

    /// <summary>
    /// Works like LevelFadeInLeaveCurrentLevel but with alpha = 1 - timer / 0.25, floored at 0. At
    /// 0.1 seconds alpha is 0.6. At 0.3 seconds it is 0 and true is returned, leaving the
    /// background, buttons and text rows transparent black.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool flag = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        float alpha = 1.0f - timeOfAnimationLeaveCurrentLevel / 0.25f;

        if (alpha < 0.0f)
        {
            alpha = 0.0f;
        }

        float transparentnost = alpha;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            flag = true;
        }

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);

        // fade out teksta screena leaveCurrentLevel
        // naslov
        float zavrsniColorNaslovR = zavrsniColorNaslov.r * alpha;
        float zavrsniColorNaslovG = zavrsniColorNaslov.g * alpha;
        float zavrsniColorNaslovB = zavrsniColorNaslov.b * alpha;
        float zavrsniColorNaslovA = zavrsniColorNaslov.a * transparentnost;

        textUMeniju[0].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);

        // tekst
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavrsniColorNaslovR = zavrsniKolorText.r * alpha;
            zavrsniColorNaslovG = zavrsniKolorText.g * alpha;
            zavrsniColorNaslovB = zavrsniKolorText.b * alpha;
            zavrsniColorNaslovA = zavrsniKolorText.a * transparentnost;

            textUMeniju[i].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);
        }

        return flag;
    }

    /// <summary>
    /// stringoviZaLeaveCurrentLevel must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU strings. Colors
    /// are not set here, so the objects keep their last colors until ZatamniLeaveCurrentLevel or a
    /// fade call changes them.
    /// </summary>
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText) 
    {
        leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);
        // slikaZaMenijeULevelu is also turned on and off by the times-up and level-finished
        // screens, so deactivating any of the three screens hides it.
        slikaZaMenijeULevelu.SetActive(true);

        // All three screens write into textUMeniju, so this loop overwrites each row's text and
        // font size from any earlier screen. Row 0 gets the title size and the rest get the body
        // size.
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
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

        // Indexes 0 through 9 are written directly, so textUMeniju needs at least 10 entries even
        // if UKUPAN_BROJ_REDOVA_U_MENIJU is smaller. Only rows 0 to 2 are laid out here, with the
        // title at y = 150.
        textUMeniju[0].transform.localPosition = new Vector3(0.0f, 150.0f, 1.0f);
        textUMeniju[1].transform.localPosition = new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
        // Rows 3 to 9 are not laid out on this screen and are stacked at the local origin.
        textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// Turns off the four objects that AktivirajLeaveCurrentLevel turned on. The textUMeniju rows
    /// are neither deactivated nor cleared.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets the background, both buttons and every text row to (0, 0, 0, 0), the same state a fade
    /// reaches at alpha 0, so a fade in starts from invisible.
    /// </summary>
    public void ZatamniLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }
    // KRAJ LEAVE CURRENT LEVEL funkcija
    /////////////////////////////////////////////////////////////////////////////////////////////////






    /////////////////////////////////////////////////////////////////////////////////////////////////
    // TIMES UP funkcije
    public bool MouseOverTimesUp(GameObject objekatPodKursorom)
    {
        // Times up has a single button, so only timesUpTryAgain takes its index-1 sprite on hover,
        // and true is returned only for that object.
        bool flag = false;

        if (timesUpTryAgain == objekatPodKursorom)
        {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            flag = true;
        }

        return flag;
    }

    /// <summary>
    /// Puts the button back to its index-0 sprite. MouseOverTimesUp never does this when the cursor
    /// moves away.
    /// </summary>
    public void MouseNotOverTimesUp()
    {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the clicked object is timesUpTryAgain and 0 for anything else, null included.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject kliknutiObjekat)
    {
        int dugme = 0;

        if (timesUpTryAgain == kliknutiObjekat)
        {
            dugme = 1;
        }

        return dugme;
    }

    /// <summary>
    /// The times-up fade in and fade out share timeOfAnimationTimesUp, so this reset is needed
    /// before each of them.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0.0f;
    }

    /// <summary>
    /// Uses the same ramp as the leave-screen fade in on timesUpPozadina, timesUpTryAgain and the
    /// text rows: alpha = timer / 0.25 capped at 1, and true once the timer passes 0.25.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool flag = false;

        timeOfAnimationTimesUp += Time.deltaTime;

        float alpha = timeOfAnimationTimesUp / 0.25f;

        if (alpha > 1.0f)
        {
            alpha = 1.0f;
        }

        float transparentnost = alpha;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            flag = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);

        // fade in teksta screena times up
        // naslov
        float zavrsniColorNaslovR = zavrsniColorNaslov.r * alpha;
        float zavrsniColorNaslovG = zavrsniColorNaslov.g * alpha;
        float zavrsniColorNaslovB = zavrsniColorNaslov.b * alpha;
        // Alpha is used directly here. transparentnost holds the same value, so the result is
        // the same as on the other screens.
        float zavrsniColorNaslovA = zavrsniColorNaslov.a * alpha;

        textUMeniju[0].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);

        // tekst
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavrsniColorNaslovR = zavrsniKolorText.r * alpha;
            zavrsniColorNaslovG = zavrsniKolorText.g * alpha;
            zavrsniColorNaslovB = zavrsniKolorText.b * alpha;
            zavrsniColorNaslovA = zavrsniKolorText.a * alpha;

            textUMeniju[i].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);
        }

        return flag;
    }

    /// <summary>
    /// alpha = 1 - timer / 0.25, floored at 0. At 0.2 seconds alpha is 0.2, so every channel of the
    /// title and text colors keeps 20 percent of its value.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool flag = false;

        timeOfAnimationTimesUp += Time.deltaTime;

        float alpha = 1.0f - timeOfAnimationTimesUp / 0.25f;

        if (alpha < 0.0f)
        {
            alpha = 0.0f;
        }

        float transparentnost = alpha;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            flag = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);

        // fade out teksta screena times up
        // naslov
        float zavrsniColorNaslovR = zavrsniColorNaslov.r * alpha;
        float zavrsniColorNaslovG = zavrsniColorNaslov.g * alpha;
        float zavrsniColorNaslovB = zavrsniColorNaslov.b * alpha;
        float zavrsniColorNaslovA = zavrsniColorNaslov.a * alpha;

        textUMeniju[0].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);

        // tekst
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavrsniColorNaslovR = zavrsniKolorText.r * alpha;
            zavrsniColorNaslovG = zavrsniKolorText.g * alpha;
            zavrsniColorNaslovB = zavrsniKolorText.b * alpha;
            zavrsniColorNaslovA = zavrsniKolorText.a * alpha;

            textUMeniju[i].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);
        }

        return flag;
    }

    /// <summary>
    /// Shows the times-up objects and fills the text rows from stringoviZaTimesUp, which needs at
    /// least UKUPAN_BROJ_REDOVA_U_MENIJU strings. Colors are left as they were.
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

        // This layout uses five rows: the title at y = 200, row 1 at
        // TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y and rows 2 to 4 at 60, -20 and -80. Rows 5 to 9 go
        // to the origin.
        textUMeniju[0].transform.localPosition = new Vector3(0.0f, 200.0f, 1.0f);
        textUMeniju[1].transform.localPosition = new Vector3(0.0f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(0.0f, 60.0f, 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3(0.0f, -20.0f, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0.0f, -80.0f, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// Hides the times-up objects and the menu image. The text rows keep their last text and color.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    public void ZatamniTimesUp()
    {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }
    // KRAJ TIMES UP funkcija
    /////////////////////////////////////////////////////////////////////////////////////////////////








    /////////////////////////////////////////////////////////////////////////////////////////////////
    // LEVEL FINISHED funkcije
    public bool MouseOverLevelFinished(GameObject objekatPodKursorom)
    {
        // Level finished has only the continue button. It takes its index-1 sprite on hover, and
        // true is returned only for that object.
        bool flag = false;

        if (levelFinishedContinue == objekatPodKursorom)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            flag = true;
        }

        return flag;
    }

    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for levelFinishedContinue and 0 for anything else.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject kliknutiObjekat)
    {
        int dugme = 0;

        if (levelFinishedContinue == kliknutiObjekat)
        {
            dugme = 1;
        }

        return dugme;
    }

    /// <summary>
    /// All three level-finished fades share this timer, including the continue-button fade, so it
    /// must be reset before each one.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0.0f;
    }

    /// <summary>
    /// Fades in the background, the three ghost stars, textLevelCompleted and the text rows on the
    /// same 0.25 second ramp. The zvezdica1Velika to zvezdica3Velika stars and the continue button
    /// are not changed here.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool flag = false;

        timeOfAnimationLevelFinished += Time.deltaTime;

        float alpha = timeOfAnimationLevelFinished / 0.25f;

        if (alpha > 1.0f)
        {
            alpha = 1.0f;
        }

        float transparentnost = alpha;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            flag = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);

        // imamo ghostove zvezdice
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        // textLevelCompleted fades toward white scaled by alpha and ignores both color arguments.
        textLevelCompleted.color = new Color(alpha, alpha, alpha, transparentnost);

        // fade in teksta screena level finished
        // naslov
        float zavrsniColorNaslovR = zavrsniColorNaslov.r * alpha;
        float zavrsniColorNaslovG = zavrsniColorNaslov.g * alpha;
        float zavrsniColorNaslovB = zavrsniColorNaslov.b * alpha;
        float zavrsniColorNaslovA = zavrsniColorNaslov.a * transparentnost;

        textUMeniju[0].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);

        // tekst
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavrsniColorNaslovR = zavrsniKolorText.r * alpha;
            zavrsniColorNaslovG = zavrsniKolorText.g * alpha;
            zavrsniColorNaslovB = zavrsniKolorText.b * alpha;
            zavrsniColorNaslovA = zavrsniKolorText.a * transparentnost;

            textUMeniju[i].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);
        }

        return flag;
    }

    /// <summary>
    /// Fades in only the continue button, on the shared timer. If this is called right after
    /// LevelFadeInLevelFinished with no reset, the timer is already above 0.25, so the button shows
    /// in full at once and true is returned immediately.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool flag = false;

        timeOfAnimationLevelFinished += Time.deltaTime;

        float alpha = timeOfAnimationLevelFinished / 0.25f;

        if (alpha > 1.0f)
        {
            alpha = 1.0f;
        }

        float transparentnost = alpha;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            flag = true;
        }

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);

        return flag;
    }

    /// <summary>
    /// Fades out everything the screen can show: the background, the three stars and their ghosts,
    /// the continue button, textLevelCompleted and the text rows, with alpha = 1 - timer / 0.25
    /// floored at 0.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool flag = false;

        timeOfAnimationLevelFinished += Time.deltaTime;

        float alpha = 1.0f - timeOfAnimationLevelFinished / 0.25f;

        if (alpha < 0.0f)
        {
            alpha = 0.0f;
        }

        float transparentnost = alpha;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            flag = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, transparentnost);

        textLevelCompleted.color = new Color(alpha, alpha, alpha, transparentnost);

        // fade out teksta screena level finished
        // naslov
        float zavrsniColorNaslovR = zavrsniColorNaslov.r * alpha;
        float zavrsniColorNaslovG = zavrsniColorNaslov.g * alpha;
        float zavrsniColorNaslovB = zavrsniColorNaslov.b * alpha;
        float zavrsniColorNaslovA = zavrsniColorNaslov.a * transparentnost;

        textUMeniju[0].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);

        // tekst
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavrsniColorNaslovR = zavrsniKolorText.r * alpha;
            zavrsniColorNaslovG = zavrsniKolorText.g * alpha;
            zavrsniColorNaslovB = zavrsniKolorText.b * alpha;
            zavrsniColorNaslovA = zavrsniKolorText.a * transparentnost;

            textUMeniju[i].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);
        }

        return flag;
    }

    /// <summary>
    /// Turns on the background, the continue button and the three ghost stars, but not
    /// zvezdica1Velika to zvezdica3Velika. The counter text restarts at "0" each time, and its
    /// image is shown.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);

        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        // As on the other screens, stringoviZaLevelFinished needs at least
        // UKUPAN_BROJ_REDOVA_U_MENIJU entries.
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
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

        // Only the title at y = 200 and row 1 at (-160, 115) are placed away from the origin. Row
        // 1 here is the only row on the three screens with a nonzero x.
        textUMeniju[0].transform.localPosition = new Vector3(0.0f, 200.0f, 1.0f);
        textUMeniju[1].transform.localPosition = new Vector3(-160.0f, 115.0f, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// Turns off every level-finished object, including the three stars that AktivirajLevelFinished
    /// does not turn on.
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

        // Deactivates every score star up to its maximum and every time star up to its own
        // maximum, however far the animation got.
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
    /// Sets the background, the button, all six star objects, textLevelCompleted and the text rows
    /// to transparent black. The zvezdicaScore and zvezdicaTime stars are not touched.
    /// </summary>
    public void ZatamniLevelFinished()
    {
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
    /// Sets up the star animation with the score phase running and the time phase stopped. The
    /// shown values start from the player's current points and remaining time, and all counters and
    /// wait slots start at zero.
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

        // Clears each wait slot up to MAX_BROJ_FREJMOVA_ZA_CEKANJE: its time, its in-progress flag
        // and the points assigned to it.
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            vremeCekanjaZaPrikazPoena[i] = 0.0f;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        // resetujemo zvezdice iz Score-a
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            // Each score star is set to not animating, fully opaque, timer 0 and start point
            // (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544), so a repeated call starts
            // from the same state.
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1.0f;
            timeOfAnimationZvezdicaIzScore[i] = 0.0f;

            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
        }

        // puštamo prvu zvezdicu iz Score-a
        zvezdicaScore[0].SetActive(true);
        // Only star 0 is activated and marked as animating. The rest stay as the loop left them.
        animacijaUTokuScoreLevelCompleted[0] = true;
        // The release delay is set to 0.1 seconds at the moment star 0 is released.
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

        // postavljamo destinaciju putanje pute za prvu zvezdicu iz Score-a
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        // Only star 0 gets a destination here: x from ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X and y
        // = -40.
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;

        // resetujemo zvezdice iz Time-a
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            // Time stars are reset like the score stars but start at (697, 544), and none is
            // released, in line with animiranjeUTokuIzTime being false.
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1.0f;
            timeOfAnimationZvezdicaIzTime[i] = 0.0f;

            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
        }
    }
    // KRAJ LEVEL FINISHED funkcija
    /////////////////////////////////////////////////////////////////////////////////////////////////
}
