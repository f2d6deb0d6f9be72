/*
 * Drives three overlays inside the level: a leave-level confirmation with Yes and No buttons, a
 * time-up panel with one button, and a level-finished panel with a continue button and three large
 * stars. It also returns the scene to its unzoomed state. Each overlay follows one pattern:
 * Aktiviraj enables its objects and fills the shared textUMeniju rows, Zatamni makes everything
 * transparent black, and the per-frame fade methods advance a per-overlay timer by Time.deltaTime,
 * returning true once 0.25 s has passed. The overlays share textUMeniju and slikaZaMenijeULevelu,
 * so activating one overwrites the text, font sizes and positions another set.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level19 : MonoBehaviour
{
    /// <summary>
    /// Puts the whole scene back at zoom factor 1. It positions the background at the origin and
    /// the items, krugZaVaranje circles and score displays at their stored coordinates, every one
    /// at scale 1. prikazPoena and krugZaVaranje need at least UKUPAN_BROJ_PREDMETA entries,
    /// zvezdicaZaHint at least 8 and prikazZvezdicaPoen at least 3000, or the loops throw
    /// IndexOutOfRangeException.
    /// </summary>
    public void IskljuciZumiranje()
    {
        vrednostZumiranja = 1.0f;
        zumiranjeUkljuceno = false;
        // Index 0 into mustraZoomIn is the zoom-in sprite variant shown once zoom has been
        // switched off here.
        int zumiranjeShift = 0;

        // These helpers run after vrednostZumiranja and zumiranjeUkljuceno are reset, so any of
        // them that read those fields see the unzoomed values.
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();

        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

        pozadinaCentarXOsa = 0.0f;
        pozadinaCentarYOsa = 0.0f;
        // The background returns to (0, 0) at depth 1, the same z used for every object this
        // method moves, so their relative draw order is unchanged.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeShift].GetComponent<SpriteRenderer>().sprite; // zumIn dugme se prikazuje u zavisnosti od trenutnog stanja zumiranja

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // With the scale back at 1, each item goes to its entry in PREDMET_KOORDINATA_X and
            // PREDMET_KOORDINATA_Y, using the same index i for all three arrays.
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Each krugZaVaranje circle takes the coordinates of the item with the same index, so
            // circle i sits exactly on item i.
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }

        for (int i = 0; i < 8; i++)
        {
            // All eight hint stars are parked at the fixed point (-927, -512) rather than over any
            // item.
            zvezdicaZaHint[i].transform.localPosition = new Vector3(-927.0f, -512.0f, 1.0f);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Score displays use POEN_KOORDINATA_X and POEN_KOORDINATA_Y, not the item
            // coordinates, so they keep their own layout.
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }

        for (int i = 0; i < 3000; i++)
        {
            // All 3000 score-star sprites are stacked at the origin at scale 1.
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
    }

    public bool MouseOverLeaveCurrentLevel(GameObject objekatPodKursorom)
    {
        bool povrativnaVrednost = false;

        // Hovering one button resets the other to sprite 0, so at most one shows its hover sprite
        // (index 1). If objekatPodKursorom matches neither, no sprite changes and false is returned;
        // MouseNotOverLeaveCurrentLevel resets both.
        if (leaveCurrentLevelYes == objekatPodKursorom)
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            povrativnaVrednost = true;
        }

        if (leaveCurrentLevelNo == objekatPodKursorom)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            povrativnaVrednost = true;
        }

        return povrativnaVrednost;
    }

    /// <summary>
    /// Puts both buttons back to sprite 0, whichever one was lit. Use it on frames where
    /// MouseOverLeaveCurrentLevel returned false, because that method changes nothing when the
    /// cursor is off both buttons.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for a click on Yes, 2 for a click on No and 0 for any other object. The two checks
    /// are independent, so if both fields ever held the same object the result would be 2.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject kliknutiObjekat)
    {
        int povrativnaVrednost = 0;

        if (leaveCurrentLevelYes == kliknutiObjekat)
        {
            povrativnaVrednost = 1;
        }
        if (leaveCurrentLevelNo == kliknutiObjekat)
        {
            povrativnaVrednost = 2;
        }

        return povrativnaVrednost;
    }

    /// <summary>
    /// Call this before the first frame of each fade. LevelFadeInLeaveCurrentLevel and
    /// LevelFadeOutLeaveCurrentLevel add to this same timer. Without a reset, a fade-out run right
    /// after a fade-in would start above 0.25 and jump to transparent on its first frame.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0.0f;
    }

    /// <summary>
    /// Call this once per frame after the timer is reset. For example, at 0.1 s accumulated
    /// lerpTime is 0.4: the background and both buttons get color (0.4, 0.4, 0.4, 0.4), and each
    /// text row gets its target color times 0.4. It returns false until the timer passes 0.25 s and
    /// true on every call after that.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool povrativnaVrednost = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        // 0.25 is the fade duration in seconds. The clamp holds lerpTime at 1 once time passes it,
        // so extra frames leave everything at full color.
        float lerpTime = timeOfAnimationLeaveCurrentLevel / 0.25f;

        if (lerpTime > 1.0f)
        {
            lerpTime = 1.0f;
        }

        float alfa = lerpTime;

        // The test uses the raw timer rather than lerpTime. A frame landing exactly on 0.25 gives
        // full color but returns false, and the next frame returns true.
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            povrativnaVrednost = true;
        }

        // RGB and alpha are equal, so each sprite rises together from transparent black to opaque
        // white (1, 1, 1, 1).
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);

        float r = zavrsniColorNaslov.r * lerpTime;
        float g = zavrsniColorNaslov.g * lerpTime;
        float b = zavrsniColorNaslov.b * lerpTime;
        float a = zavrsniColorNaslov.a * alfa;
        // Row 0 is the title and fades toward zavrsniColorNaslov. The loop below fades rows 1
        // onward toward zavrsniKolorText, all by the same factor, so every row reaches its given
        // color on the same frame.
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * lerpTime;
            g = zavrsniKolorText.g * lerpTime;
            b = zavrsniKolorText.b * lerpTime;
            a = zavrsniKolorText.a * alfa;
            textUMeniju[i].color = new Color(r, g, b, a);
        }

        return povrativnaVrednost;
    }

    /// <summary>
    /// Mirror of the fade-in on the same timer: lerpTime = 1 - t / 0.25. At t = 0.1 that is 0.6,
    /// and from t = 0.25 the clamp holds it at 0. Everything then ends transparent black, the same
    /// state ZatamniLeaveCurrentLevel sets at once.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool povrativnaVrednost = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        float lerpTime = 1.0f - timeOfAnimationLeaveCurrentLevel / 0.25f;

        if (lerpTime < 0.0f)
        {
            lerpTime = 0.0f;
        }

        float alfa = lerpTime;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            povrativnaVrednost = true;
        }

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);

        float r = zavrsniColorNaslov.r * lerpTime;
        float g = zavrsniColorNaslov.g * lerpTime;
        float b = zavrsniColorNaslov.b * lerpTime;
        float a = zavrsniColorNaslov.a * alfa;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * lerpTime;
            g = zavrsniKolorText.g * lerpTime;
            b = zavrsniKolorText.b * lerpTime;
            a = zavrsniKolorText.a * alfa;
            textUMeniju[i].color = new Color(r, g, b, a);
        }

        return povrativnaVrednost;
    }

    /// <summary>
    /// Shows the panel, both buttons and the shared menu image, and loads one string per menu row.
    /// stringoviZaLeaveCurrentLevel needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries. Row 0 takes
    /// fontSizeNaslov and every other row takes fontSizeText. No colors are set here, so rows keep
    /// their last colors until a fade or ZatamniLeaveCurrentLevel changes them.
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

        // The title sits at y = 150 and rows 1 and 2 at their constants. Rows 3 to 9 are all
        // placed at the origin. Indices up to 9 are written directly, so textUMeniju needs at
        // least ten entries.
        textUMeniju[0].transform.localPosition = new Vector3(0.0f, 150.0f, 1.0f);
        textUMeniju[1].transform.localPosition = new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// Hides the panel objects and the shared menu image but leaves the textUMeniju text and colors
    /// as they are.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets every panel object and text row to transparent black, which is the state the fade-in
    /// starts from and the fade-out ends in.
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

    /// <summary>
    /// Only one button, so unlike the leave-level version no other sprite has to be reset. Returns
    /// false and changes nothing when the cursor is elsewhere.
    /// </summary>
    public bool MouseOverTimesUp(GameObject objekatPodKursorom)
    {
        bool povrativnaVrednost = false;

        if (timesUpTryAgain == objekatPodKursorom)
        {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            povrativnaVrednost = true;
        }

        return povrativnaVrednost;
    }

    public void MouseNotOverTimesUp()
    {
        // Restores sprite 0 on the try-again button.
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for a click on the try-again button and 0 for anything else.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject kliknutiObjekat)
    {
        int povrativnaVrednost = 0;

        if (timesUpTryAgain == kliknutiObjekat)
        {
            povrativnaVrednost = 1;
        }

        return povrativnaVrednost;
    }

    /// <summary>
    /// Timer for the time-up fades only, kept apart from the leave-level and level-finished timers.
    /// Reset it before each fade in or out.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0.0f;
    }

    /// <summary>
    /// Same 0.25 s timing as the leave-level fade-in, applied to the time-up background and
    /// try-again button. Text alpha here is multiplied by lerpTime directly, which equals alfa, so
    /// the result matches the other fades.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool povrativnaVrednost = false;

        timeOfAnimationTimesUp += Time.deltaTime;

        float lerpTime = timeOfAnimationTimesUp / 0.25f;

        if (lerpTime > 1.0f)
        {
            lerpTime = 1.0f;
        }

        float alfa = lerpTime;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            povrativnaVrednost = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);

        float r = zavrsniColorNaslov.r * lerpTime;
        float g = zavrsniColorNaslov.g * lerpTime;
        float b = zavrsniColorNaslov.b * lerpTime;
        float a = zavrsniColorNaslov.a * lerpTime;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * lerpTime;
            g = zavrsniKolorText.g * lerpTime;
            b = zavrsniKolorText.b * lerpTime;
            a = zavrsniKolorText.a * lerpTime;
            textUMeniju[i].color = new Color(r, g, b, a);
        }

        return povrativnaVrednost;
    }

    /// <summary>
    /// Fade-out on the time-up timer. At t = 0.125, lerpTime is 0.5, so the sprites are (0.5, 0.5,
    /// 0.5, 0.5) and the text is at half its given color. From 0.25 s everything is transparent and
    /// true is returned.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool povrativnaVrednost = false;

        timeOfAnimationTimesUp += Time.deltaTime;

        float lerpTime = 1.0f - timeOfAnimationTimesUp / 0.25f;

        if (lerpTime < 0.0f)
        {
            lerpTime = 0.0f;
        }

        float alfa = lerpTime;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            povrativnaVrednost = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);

        float r = zavrsniColorNaslov.r * lerpTime;
        float g = zavrsniColorNaslov.g * lerpTime;
        float b = zavrsniColorNaslov.b * lerpTime;
        float a = zavrsniColorNaslov.a * lerpTime;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * lerpTime;
            g = zavrsniKolorText.g * lerpTime;
            b = zavrsniKolorText.b * lerpTime;
            a = zavrsniKolorText.a * lerpTime;
            textUMeniju[i].color = new Color(r, g, b, a);
        }

        return povrativnaVrednost;
    }

    /// <summary>
    /// Loads the time-up strings and font sizes in the same way as the leave-level panel.
    /// stringoviZaTimesUp needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries.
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

        // Layout is title at y = 200, row 1 at its constant, then rows 2, 3 and 4 stepping down to
        // 60, -20 and -80. Rows 5 to 9 are placed at the origin.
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
    /// Hides the time-up objects and the shared menu image. Text contents and colors stay.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Transparent black for the time-up sprites and every text row, the fade-in's starting state.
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
    /// Highlights the continue button with sprite 1 only when it is the object under the cursor,
    /// and returns false otherwise.
    /// </summary>
    public bool MouseOverLevelFinished(GameObject objekatPodKursorom)
    {
        bool povrativnaVrednost = false;

        if (levelFinishedContinue == objekatPodKursorom)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            povrativnaVrednost = true;
        }

        return povrativnaVrednost;
    }

    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for a click on continue and 0 for anything else.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject kliknutiObjekat)
    {
        int povrativnaVrednost = 0;

        if (levelFinishedContinue == kliknutiObjekat)
        {
            povrativnaVrednost = 1;
        }

        return povrativnaVrednost;
    }

    /// <summary>
    /// LevelFadeInLevelFinished, LevelFadeInLevelFinishedContinueButton and
    /// LevelFadeOutLevelFinished all add to this one timer, so reset it before each of them.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0.0f;
    }

    /// <summary>
    /// Fades in the background, the three ghost stars, the textLevelCompleted counter and the menu
    /// rows over 0.25 s. The continue button and the solid stars are left untouched, and the button
    /// has its own fade method.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool povrativnaVrednost = false;

        timeOfAnimationLevelFinished += Time.deltaTime;

        float lerpTime = timeOfAnimationLevelFinished / 0.25f;

        if (lerpTime > 1.0f)
        {
            lerpTime = 1.0f;
        }

        float alfa = lerpTime;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            povrativnaVrednost = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        textLevelCompleted.color = new Color(lerpTime, lerpTime, lerpTime, alfa);

        float r = zavrsniColorNaslov.r * lerpTime;
        float g = zavrsniColorNaslov.g * lerpTime;
        float b = zavrsniColorNaslov.b * lerpTime;
        float a = zavrsniColorNaslov.a * alfa;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * lerpTime;
            g = zavrsniKolorText.g * lerpTime;
            b = zavrsniKolorText.b * lerpTime;
            a = zavrsniKolorText.a * alfa;
            textUMeniju[i].color = new Color(r, g, b, a);
        }

        return povrativnaVrednost;
    }

    /// <summary>
    /// Fades only the continue button, on the shared level-finished timer. If the timer is not
    /// reset after LevelFadeInLevelFinished, it is already above 0.25, so the first call shows the
    /// button at full color and returns true.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool povrativnaVrednost = false;

        timeOfAnimationLevelFinished += Time.deltaTime;

        float lerpTime = timeOfAnimationLevelFinished / 0.25f;

        if (lerpTime > 1.0f)
        {
            lerpTime = 1.0f;
        }

        float alfa = lerpTime;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            povrativnaVrednost = true;
        }

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);

        return povrativnaVrednost;
    }

    /// <summary>
    /// Unlike the fade-in, this fade-out covers every level-finished object, including the three
    /// solid stars and the continue button. Whatever was shown ends transparent after 0.25 s. For
    /// example, at t = 0.2, lerpTime is 0.2.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool povrativnaVrednost = false;

        timeOfAnimationLevelFinished += Time.deltaTime;

        float lerpTime = 1.0f - timeOfAnimationLevelFinished / 0.25f;

        if (lerpTime < 0.0f)
        {
            lerpTime = 0.0f;
        }

        float alfa = lerpTime;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            povrativnaVrednost = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(lerpTime, lerpTime, lerpTime, alfa);
        textLevelCompleted.color = new Color(lerpTime, lerpTime, lerpTime, alfa);

        float r = zavrsniColorNaslov.r * lerpTime;
        float g = zavrsniColorNaslov.g * lerpTime;
        float b = zavrsniColorNaslov.b * lerpTime;
        float a = zavrsniColorNaslov.a * alfa;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * lerpTime;
            g = zavrsniKolorText.g * lerpTime;
            b = zavrsniKolorText.b * lerpTime;
            a = zavrsniKolorText.a * alfa;
            textUMeniju[i].color = new Color(r, g, b, a);
        }

        return povrativnaVrednost;
    }

    /// <summary>
    /// Activates the background, the continue button and the three ghost stars, but not the solid
    /// stars. It also shows the counter image and the shared menu image. stringoviZaLevelFinished
    /// needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);

        // The completion counter text starts at "0" each time the panel opens.
        textLevelCompleted.text = 0.ToString();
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

        // Title at y = 200. Row 1 is offset left to (-160, 115). Rows 2 to 9 are placed at the
        // origin.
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
    /// Hides everything the level-finished panel can show, including the solid stars and every
    /// score and time star up to their maximum counts, even ones never activated.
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
    /// Makes every level-finished sprite, the counter text and all menu rows transparent black
    /// before a fade-in.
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
    /// Prepares the level-finished count-up. The score phase is flagged as running and the time
    /// phase as not. The player's current points and remaining time are copied into the displayed
    /// values, and the transferred totals and wait indices start at 0.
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

        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            // Clears every wait slot: its wait time, its in-progress flag and the points it
            // carries.
            vremeCekanjaZaPrikazPoena[i] = 0.0f;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }


        // init promenljivih za zvezdica Score za animaciju
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted[i] = false;
            // Each score star starts fully opaque with a zero timer at
            // (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544).
            alphaZvezdiceIzScore[i] = 1.0f;
            timeOfAnimationZvezdicaIzScore[i] = 0.0f;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
        }

        // PRVA ispuštena zvezdica iz Score je dodata u scenu za animaciju
        zvezdicaScore[0].SetActive(true);

        // obeležavamo da je PRVA zvezdica iz Score počela animaciju
        animacijaUTokuScoreLevelCompleted[0] = true;

        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

        // postavljamo krajnju poziciju PRVE zvezdice iz Score
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        // Only star 0 gets its target set here, at x = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X and
        // y = -40.
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;

        // init promenljivih za zvezdica Time za animaciju
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            // Time stars start opaque at (697, 544) with zero timers. None is activated or flagged
            // as animating here, unlike score star 0.
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1.0f;
            timeOfAnimationZvezdicaIzTime[i] = 0.0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
        }
    }
}
