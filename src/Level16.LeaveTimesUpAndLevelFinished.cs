/*
 * Runs three overlay panels inside the level: leave current level (yes and no buttons), times up
 * (try again button) and level finished (continue button, big stars and a counter text). It also
 * resets the zoom view. Each panel follows the same cycle. Aktiviraj switches its objects on and
 * fills the shared textUMeniju rows. Zatamni makes everything transparent black.
 * SetTimeOfAnimation...ToZero clears the panel's timer, then the fade methods are called once per
 * frame until they return true. While the panel is open, the MouseOver, MouseNotOver and
 * PritisnutoDugme methods swap button sprites and report clicks. The textUMeniju rows and
 * slikaZaMenijeULevelu are shared by all three panels, so each Aktiviraj overwrites the texts,
 * font sizes and positions left by the previous one.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level16 : MonoBehaviour
{
	 /// <summary>
	 /// Puts the view back to unzoomed: zoom factor 1, background at the origin, and every item,
	 /// cheat circle, hint star and point display back at its base position with scale 1.
	 /// vrednostZumiranja is set before anything else so that every localScale written below comes
	 /// out as (1, 1, 1). The four helper calls run before the transforms are placed, so any base
	 /// positions they prepare are in place when the loops below read the coordinate tables.
	 /// </summary>
	 public void IskljuciZumiranje()
    {
        vrednostZumiranja = 1.0f;
        zumiranjeUkljuceno = false;
        // Index 0 picks the first sprite of mustraZoomIn for the zoom button.
        int indexZaZoomIn = 0;

        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

        // The background centre is zeroed in the fields as well as in the transform, so the stored
        // centre and the actual position agree after the reset.
        pozadinaCentarXOsa = 0f;
        pozadinaCentarYOsa = 0f;
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1f);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexZaZoomIn].GetComponent<SpriteRenderer>().sprite;

        // Each item i goes to its base coordinates PREDMET_KOORDINATA_X[i],
        // PREDMET_KOORDINATA_Y[i]; the arrays must hold at least UKUPAN_BROJ_PREDMETA entries.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        // The cheat circles reuse the item coordinate tables, so circle i sits exactly on item i
        // after the reset.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        // The loop count is a literal 8 rather than a constant, so zvezdicaZaHint must have at
        // least 8 elements. All eight are moved to the same fixed point (-927, -512).
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].transform.localPosition = new Vector3(-927f, -512f, 1f);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        // Point displays use their own coordinate tables POEN_KOORDINATA_X/Y, indexed like the
        // items.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        // The literal bound 3000 requires prikazZvezdicaPoen to hold at least 3000 objects. Each
        // one is moved to the origin with scale 1.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0f, 0f, 1f);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
    }

    /// <summary>
    /// Compares the hovered object by reference against both buttons. The matched button gets
    /// sprite 1 of its mustra array and the other button gets sprite 0, so at most one button looks
    /// highlighted. When nothing matches, no sprite is changed and false is returned.
    /// MouseNotOverLeaveCurrentLevel is what resets both buttons to sprite 0.
    /// </summary>
    public bool MouseOverLeaveCurrentLevel(GameObject objekatPodKursorom)
    {
        bool mouseOverButton = false;

        if (leaveCurrentLevelYes == objekatPodKursorom)
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }
        if (leaveCurrentLevelNo == objekatPodKursorom)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }

        return mouseOverButton;
    }

    /// <summary>
    /// Puts both buttons back to their index 0 sprites, undoing any highlight set by
    /// MouseOverLeaveCurrentLevel.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Maps the clicked object to a code: 1 for yes, 2 for no, and 0 for any other object,
    /// including null.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject kliknutiObjekat)
    {
        int indexDugmeta = 0;

        if (leaveCurrentLevelYes == kliknutiObjekat)
        {
            indexDugmeta = 1;
        }
        if (leaveCurrentLevelNo == kliknutiObjekat)
        {
            indexDugmeta = 2;
        }

        return indexDugmeta;
    }

    /// <summary>
    /// Both LevelFadeInLeaveCurrentLevel and LevelFadeOutLeaveCurrentLevel read this one timer.
    /// Reset it before starting either fade, or the fade starts part-way through.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0f;
    }

    /// <summary>
    /// Call this once per frame. Each call adds Time.deltaTime to the timer and derives a factor t
    /// / 0.25, capped at 1. For example, at t = 0.15 the factor is 0.6: the background and buttons
    /// get colour (0.6, 0.6, 0.6, 0.6), brightening from black as they become opaque. The menu rows
    /// get the passed colours with every channel scaled by 0.6.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool
            fadingInFinished = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float
            fadingNumber = timeOfAnimationLeaveCurrentLevel / 0.25f;

        // The cap keeps the factor at 1 once t passes 0.25, so late frames don't push colours past
        // their target.
        if (fadingNumber > 1f)
        {
            fadingNumber = 1f;
        }
        float
            alpha = fadingNumber;

        // The check is strictly greater than, so at exactly t = 0.25 the factor is already 1 but
        // false is returned. The method returns true only on a later frame.
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            fadingInFinished = true;
        }

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);

        float
            red = zavrsniColorNaslov.r * fadingNumber,
            green = zavrsniColorNaslov.g * fadingNumber,
            blue = zavrsniColorNaslov.b * fadingNumber,
            zavrsniNivoAlpha = zavrsniColorNaslov.a * alpha;
        // Row 0 is the title and uses zavrsniColorNaslov. Rows 1 to UKUPAN_BROJ_REDOVA_U_MENIJU -
        // 1 use zavrsniKolorText.
        textUMeniju[0].color = new Color(red, green, blue, zavrsniNivoAlpha);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            red = zavrsniKolorText.r * fadingNumber;
            green = (zavrsniKolorText.g) * fadingNumber;
            blue = zavrsniKolorText.b * fadingNumber;
            zavrsniNivoAlpha = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(red, green, blue, zavrsniNivoAlpha);
        }

        return fadingInFinished;
    }

    /// <summary>
    /// This is the mirror of the fade-in: the factor is 1 - t / 0.25, floored at 0. For example, at
    /// t = 0.1 the factor is 0.6. Because it shares the timer with the fade-in, call
    /// SetTimeOfAnimationLeaveCurrentLevelToZero first. After a finished fade-in t is above 0.25,
    /// so the first call would otherwise give factor 0 and return true at once.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool
            fadingOutFinished = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float
            fadingNumber = 1.0f - (timeOfAnimationLeaveCurrentLevel / 0.25f);

        if (fadingNumber < 0f)
        {
            fadingNumber = 0f;
        }
        float
            alpha = fadingNumber;

        // As in the fade-in, true comes only once t strictly exceeds 0.25, after the factor has
        // already reached 0.
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            fadingOutFinished = true;
        }

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);

        float
            red = zavrsniColorNaslov.r * fadingNumber,
            green = zavrsniColorNaslov.g * fadingNumber,
            blue = zavrsniColorNaslov.b * fadingNumber,
            zavrsniNivoAlpha = zavrsniColorNaslov.a * fadingNumber;
        textUMeniju[0].color = new Color(red, green, blue, zavrsniNivoAlpha);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            red = zavrsniKolorText.r * fadingNumber;
            green = (zavrsniKolorText.g) * fadingNumber;
            blue = zavrsniKolorText.b * fadingNumber;
            zavrsniNivoAlpha = zavrsniKolorText.a * fadingNumber;
            textUMeniju[i].color = new Color(red, green, blue, zavrsniNivoAlpha);
        }

        return fadingOutFinished;
    }

    /// <summary>
    /// Opens the leave panel and loads UKUPAN_BROJ_REDOVA_U_MENIJU strings into the shared rows, so
    /// the array must have at least that many entries. Row 0 gets the title font size and all
    /// others get the text size. Colours are not touched here; the fade and Zatamni methods set
    /// them.
    /// </summary>
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
    {
        leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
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
        // The title sits at y = 150 and rows 1 and 2 at their named constants. Rows 3 to 9 are
        // stacked at the origin. The hard-coded indices up to 9 require textUMeniju to have at
        // least 10 elements.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 150f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0, 1f);
    }

    /// <summary>
    /// Hides the leave panel objects and the shared backing image. The textUMeniju rows stay active
    /// with their current text and colour.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets the panel and every menu row to fully transparent black, which is the state a fade-in
    /// factor of 0 also produces.
    /// </summary>
    public void ZatamniLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// The times-up panel has a single button. When it is hovered, it switches to its index 1
    /// sprite and true is returned; any other object leaves the sprite unchanged and returns false.
    /// </summary>
    public bool MouseOverTimesUp(GameObject objekatPodKursorom)
    {
        bool mouseOverButton = false;

        if (timesUpTryAgain == objekatPodKursorom)
        {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }

        return mouseOverButton;
    }

    /// <summary>
    /// Restores the try again button to its index 0 sprite.
    /// </summary>
    public void MouseNotOverTimesUp()
    {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the try again button was clicked and 0 for anything else.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject kliknutiObjekat)
    {
        int indexDugmeta = 0;

        if (timesUpTryAgain == kliknutiObjekat)
        {
            indexDugmeta = 1;
        }

        return indexDugmeta;
    }

    /// <summary>
    /// Clears the timer shared by LevelFadeInTimesUp and LevelFadeOutTimesUp.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0f;
    }

    /// <summary>
    /// Uses the same per-frame ramp as the leave panel, t / 0.25 capped at 1, with true returned
    /// once t exceeds 0.25. It fades only the background and the try again button plus the menu
    /// rows.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool
            fadingInFinished = false;

        timeOfAnimationTimesUp += Time.deltaTime;
        float
            fadingNumber = timeOfAnimationTimesUp / 0.25f;

        if (fadingNumber > 1f)
        {
            fadingNumber = 1f;
        }
        float
            alpha = fadingNumber;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            fadingInFinished = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);

        float
            red = zavrsniColorNaslov.r * fadingNumber,
            green = zavrsniColorNaslov.g * fadingNumber,
            blue = zavrsniColorNaslov.b * fadingNumber,
            zavrsniNivoAlpha = zavrsniColorNaslov.a * fadingNumber;
        textUMeniju[0].color = new Color(red, green, blue, zavrsniNivoAlpha);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            red = zavrsniKolorText.r * fadingNumber;
            green = (zavrsniKolorText.g) * fadingNumber;
            blue = zavrsniKolorText.b * fadingNumber;
            zavrsniNivoAlpha = zavrsniKolorText.a * fadingNumber;
            textUMeniju[i].color = new Color(red, green, blue, zavrsniNivoAlpha);
        }

        return fadingInFinished;
    }

    /// <summary>
    /// Ramps the same elements down with 1 - t / 0.25 floored at 0. Reset the timer first, for the
    /// same reason as the leave panel fade-out.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool
            fadingOutFinished = false;

        timeOfAnimationTimesUp += Time.deltaTime;
        float
            fadingNumber = 1.0f - (timeOfAnimationTimesUp / 0.25f);

        if (fadingNumber < 0f)
        {
            fadingNumber = 0f;
        }
        float
            alpha = fadingNumber;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            fadingOutFinished = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);

        float
            red = zavrsniColorNaslov.r * fadingNumber,
            green = zavrsniColorNaslov.g * fadingNumber,
            blue = zavrsniColorNaslov.b * fadingNumber,
            zavrsniNivoAlpha = zavrsniColorNaslov.a * fadingNumber;
        textUMeniju[0].color = new Color(red, green, blue, zavrsniNivoAlpha);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            red = zavrsniKolorText.r * fadingNumber;
            green = (zavrsniKolorText.g) * fadingNumber;
            blue = zavrsniKolorText.b * fadingNumber;
            zavrsniNivoAlpha = zavrsniKolorText.a * fadingNumber;
            textUMeniju[i].color = new Color(red, green, blue, zavrsniNivoAlpha);
        }

        return fadingOutFinished;
    }

    /// <summary>
    /// Opens the times-up panel and fills the shared rows the same way as the leave panel. The
    /// string array needs UKUPAN_BROJ_REDOVA_U_MENIJU entries.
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
        // This panel lays out five rows: the title at y = 200, row 1 at its constant, and rows 2
        // to 4 at 60, -20 and -80. Rows 5 to 9 are stacked at the origin.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 200f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(0f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, 60f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, -20f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, -80f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0, 1f);
    }

    /// <summary>
    /// Hides the times-up objects and the shared backing image; the menu rows stay active.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Makes the times-up background, button and every menu row transparent black.
    /// </summary>
    public void ZatamniTimesUp()
    {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// When the continue button is hovered, it gets its index 1 sprite and true is returned;
    /// otherwise nothing changes and false is returned.
    /// </summary>
    public bool MouseOverLevelFinished(GameObject objekatPodKursorom)
    {
        bool mouseOverButton = false;

        if (levelFinishedContinue == objekatPodKursorom)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }

        return mouseOverButton;
    }

    /// <summary>
    /// Restores the continue button to its index 0 sprite.
    /// </summary>
    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for a click on continue and 0 for any other object.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject kliknutiObjekat)
    {
        int indexDugmeta = 0;

        if (levelFinishedContinue == kliknutiObjekat)
        {
            indexDugmeta = 1;
        }

        return indexDugmeta;
    }

    /// <summary>
    /// Three methods read this one timer: LevelFadeInLevelFinished,
    /// LevelFadeInLevelFinishedContinueButton and LevelFadeOutLevelFinished. Reset it before each
    /// of those phases.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0f;
    }

    /// <summary>
    /// Uses the t / 0.25 ramp, capped at 1 and reporting done once t exceeds 0.25. It fades in the
    /// background, the three ghost stars, textLevelCompleted and the menu rows. It does not touch
    /// the continue button or the three full stars; the button has its own fade below.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool
            fadingInFinished = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float
            fadingNumber = timeOfAnimationLevelFinished / 0.25f;

        if (fadingNumber > 1f)
        {
            fadingNumber = 1f;
        }
        float
            alpha = fadingNumber;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            fadingInFinished = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        textLevelCompleted.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);

        float
            red = zavrsniColorNaslov.r * fadingNumber,
            green = zavrsniColorNaslov.g * fadingNumber,
            blue = zavrsniColorNaslov.b * fadingNumber,
            zavrsniNivoAlpha = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(red, green, blue, zavrsniNivoAlpha);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            red = zavrsniKolorText.r * fadingNumber;
            green = (zavrsniKolorText.g) * fadingNumber;
            blue = zavrsniKolorText.b * fadingNumber;
            zavrsniNivoAlpha = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(red, green, blue, zavrsniNivoAlpha);
        }

        return fadingInFinished;
    }

    /// <summary>
    /// Fades in only the continue button, using the same ramp and the same timer as the panel
    /// fade-in. If the timer is not reset first, the button appears at full brightness on the first
    /// call.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool
            fadingInFinished = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float
            fadingNumber = timeOfAnimationLevelFinished / 0.25f;

        if (fadingNumber > 1f)
        {
            fadingNumber = 1f;
        }
        float
            alpha = fadingNumber;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            fadingInFinished = true;
        }
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);

        return fadingInFinished;
    }

    /// <summary>
    /// Ramps down with 1 - t / 0.25, floored at 0. Unlike the fade-in, it also covers the full
    /// stars zvezdica1Velika to zvezdica3Velika and the continue button, so everything shown during
    /// the level-finished sequence fades out together.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool
            fadingOutFinished = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float
            fadingNumber = 1.0f - (timeOfAnimationLevelFinished / 0.25f);

        if (fadingNumber < 0f)
        {
            fadingNumber = 0f;
        }
        float
            alpha = fadingNumber;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            fadingOutFinished = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);
        textLevelCompleted.color = new Color(fadingNumber, fadingNumber, fadingNumber, alpha);

        float
            red = zavrsniColorNaslov.r * fadingNumber,
            green = zavrsniColorNaslov.g * fadingNumber,
            blue = zavrsniColorNaslov.b * fadingNumber,
            zavrsniNivoAlpha = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(red, green, blue, zavrsniNivoAlpha);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            red = zavrsniKolorText.r * fadingNumber;
            green = (zavrsniKolorText.g) * fadingNumber;
            blue = zavrsniKolorText.b * fadingNumber;
            zavrsniNivoAlpha = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(red, green, blue, zavrsniNivoAlpha);
        }

        return fadingOutFinished;
    }

    /// <summary>
    /// Opens the level-finished panel by activating the background, continue button, three ghost
    /// stars, the counter text's image and the shared backing image. The full stars are not
    /// activated here. The menu rows are filled as in the other panels.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);
        // The counter text starts at "0".
        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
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
        // Only two rows are placed: the title at (0, 200) and row 1 offset left at (-160, 115).
        // Rows 2 to 9 are stacked at the origin.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 200f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(-160f, 115f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0, 1f);
    }

    /// <summary>
    /// Hides everything the level-finished sequence may have turned on, including the full stars
    /// and every score and time star up to their maximum counts. This way no star from a partly
    /// played animation stays visible.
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
    /// Makes all level-finished elements, including the full and ghost stars, the counter text and
    /// every menu row, transparent black.
    /// </summary>
    public void ZatamniLevelFinished()
    {
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        textLevelCompleted.color = new Color(0f, 0f, 0f, 0f);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Prepares the state for the level-finished count-up. The score animation is switched on and
    /// the time animation off. The player's current points and remaining time are copied into the
    /// display fields, and all counters and star indices are zeroed.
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

        // The literal bound 1000 requires these three per-frame arrays to hold at least 1000
        // entries each. Every slot is cleared, so no waiting flag or point amount carries over
        // from an earlier run.
        for (int i = 0; i < 1000; i++)
        {
            vremeCekanjaZaPrikazPoena[i] = 0f;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        // Each score star is marked not animating, set to alpha 1 with a zeroed timer, and placed
        // at its starting point (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544).
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1f;
            timeOfAnimationZvezdicaIzScore[i] = 0f;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f;
        }
        // Only the first score star is switched on here.
        zvezdicaScore[0].SetActive(true);
        // indexPoslednjeIspusteneZvezdiceScore was set to 0 just above, so this marks star 0 as
        // animating.
        animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
        // Only star 0 gets a target here: (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40).
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40f;

        // The time-star arrays are reset the same way: not animating, alpha 1, timer 0, and
        // starting point (697, 544).
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1f;
            timeOfAnimationZvezdicaIzTime[i] = 0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f;
        }

    }
}
