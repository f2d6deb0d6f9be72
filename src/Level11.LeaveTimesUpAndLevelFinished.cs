/*
 * Drives three overlay menus of this level (leave current level, times up, and level finished),
 * resets the zoomed scene to normal scale, and seeds the state for the level-finished star
 * animation. Each menu follows one cycle: Aktiviraj shows its objects and fills the shared
 * textUMeniju rows, Zatamni sets everything to transparent black, SetTimeOf...ToZero clears that
 * menu's timer, per-frame LevelFadeIn or LevelFadeOut calls ramp the colors over 0.25 seconds and
 * return true once the timer passes that, and Deaktiviraj hides the objects. Hover and press
 * methods compare a GameObject with the menu's buttons to swap sprites and return a button code.
 * All three menus write to the same textUMeniju and slikaZaMenijeULevelu, so activating one
 * overwrites the text, font sizes and positions left by another.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level11 : MonoBehaviour
{
    /// <summary>
    /// Returns the scene to zoom level 1. The four helper calls run first, in this order, before
    /// any transform is written. Every scale below is built from vrednostZumiranja, so it is set
    /// before anything else.
    /// </summary>
    public void IskljuciZumiranje()
    {
        // Every localScale set below uses this value, so each object ends up at unscaled size (1,
        // 1, 1).
        vrednostZumiranja = 1.0f;
        zumiranjeUkljuceno = false;
        int i;

        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

        // The background is re-centered at the origin. Its z stays at 1, like every object moved
        // in this method.
        pozadinaCentarXOsa = 0.0f;
        pozadinaCentarYOsa = 0.0f;
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        i = 0;

        // i is 0 here, so the zoom button takes the sprite of entry 0 of mustraZoomIn.
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[i].GetComponent<SpriteRenderer>().sprite;

        // Item i goes back to entry i of the fixed coordinate tables, so PREDMET_KOORDINATA_X and
        // _Y need at least UKUPAN_BROJ_PREDMETA entries each.
        for (i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        for (i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Each krugZaVaranje entry gets the same coordinates as the item with the same index,
            // so circle i sits on item i after the reset.
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
        
        // The count of 8 is fixed here and not tied to UKUPAN_BROJ_PREDMETA, so zvezdicaZaHint
        // must hold at least 8 objects. All of them are placed at (-927, -512).
        for (i = 0; i < 8; i++) {
            zvezdicaZaHint[i].transform.localPosition = new Vector3(-927, -512, 1);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        for (i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Point displays use their own coordinate tables, POEN_KOORDINATA_X and _Y, not the
            // item tables.
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        // The bound of 3000 is fixed, so prikazZvezdicaPoen must hold at least 3000 objects or
        // this loop throws. Each one is put back at the origin.
        for (i = 0; i < 3000; i++) {
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0, 0, 1);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1); 
        }
    }


    // Leave Current Level Menego

    public bool MouseOverLeaveCurrentLevel(GameObject dugme)
    {
        // This returns true only when dugme is one of the two buttons. Entry 1 of each mustra array
        // is the highlighted sprite and entry 0 is the normal one. Hovering one button resets the
        // other, so at most one is ever highlighted.
        bool uspesanPoziv = false;
        // == compares against the stored button references, so only those exact objects match. The
        // two checks are independent ifs, not else-if.
        if (leaveCurrentLevelYes == dugme) {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            uspesanPoziv = true;
        }

        if (leaveCurrentLevelNo == dugme) {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            uspesanPoziv = true;
        }

        return uspesanPoziv;
    }

    /// <summary>
    /// Puts both buttons back to their normal sprite, entry 0. This is for when the pointer is over
    /// neither button, because MouseOverLeaveCurrentLevel never clears a highlight by itself in
    /// that case.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Maps the pressed object to a code: 1 for the Yes button, 2 for the No button, and 0 for any
    /// other object. The caller tells the buttons apart by these numbers.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject dugme)
    {
        int rezultat = 0;
        if (leaveCurrentLevelYes == dugme) {
            rezultat = 1;
        }
        if (leaveCurrentLevelNo == dugme) {
            rezultat = 2;
        }

        return rezultat;
    }

    /// <summary>
    /// Both fade methods of this menu add to the same timer, so it must be cleared before each
    /// fade. Without that, a fade-out called right after a fade-in would start past 0.25 and jump
    /// straight to transparent.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0;
    }

    /// <summary>
    /// Called once per frame. It adds the frame time to the timer and maps it linearly to a
    /// fraction from 0 to 1 over 0.25 seconds. For example, with frames of 0.1 s the timer reads
    /// 0.1, 0.2, 0.3, giving fractions 0.4, 0.8 and 1.0 (clamped), and it returns true only on the
    /// third call. The check is strictly greater than 0.25, so at exactly 0.25 the fraction is
    /// already 1 but the result is still false.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float fraction, colorFraction;
        bool uspesanPoziv = false;
        
        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        fraction = timeOfAnimationLeaveCurrentLevel / 0.25f;
        if (fraction > 1.0f) {
            fraction = 1.0f;
        }
        colorFraction = fraction;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f) {
            uspesanPoziv = true;
        }

        // The sprites are tinted to a grey of level fraction with the same alpha, so at fraction 1
        // the tint is opaque white and the material shows its texture unchanged.
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);

        // Title row 0 fades toward zavrsniColorNaslov by scaling each channel. For example, a
        // title color (1, 0.5, 0, 1) at fraction 0.4 gives (0.4, 0.2, 0, 0.4).
        float crvenaKomponenta = zavrsniColorNaslov.r * fraction;
        float zelenaKomponenta = zavrsniColorNaslov.g * fraction;
        float plavaKomponenta = zavrsniColorNaslov.b * fraction;
        float alphaKomponenta = zavrsniColorNaslov.a * colorFraction;

        textUMeniju[0].color = new Color(crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alphaKomponenta);

        // Rows 1 up to UKUPAN_BROJ_REDOVA_U_MENIJU - 1 all use the body color zavrsniKolorText,
        // including rows whose strings may be empty.
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            crvenaKomponenta = zavrsniKolorText.r * fraction;
            zelenaKomponenta = zavrsniKolorText.g * fraction;
            plavaKomponenta = zavrsniKolorText.b * fraction;
            alphaKomponenta = zavrsniKolorText.a * colorFraction;
            textUMeniju[i].color = new Color(crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alphaKomponenta);
        }

        return uspesanPoziv;
    }

    /// <summary>
    /// The mirror of the fade-in: fraction = 1 - timer / 0.25, clamped at 0. For example, at timer
    /// 0.1 the fraction is 0.6. It returns true once the timer passes 0.25, so the timer must be
    /// reset to zero before the first call.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float fraction, colorFraction;
        bool uspesanPoziv = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        fraction = 1.0f - (timeOfAnimationLeaveCurrentLevel / 0.25f);
        if (fraction < 0.0f) {
            fraction = 0.0f;
        }
        colorFraction = fraction;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f) {
            uspesanPoziv = true;
        }
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);

        float crvenaKomponenta = zavrsniColorNaslov.r * fraction;
        float zelenaKomponenta = zavrsniColorNaslov.g * fraction;
        float plavaKomponenta = zavrsniColorNaslov.b * fraction;
        // Here alpha is scaled by fraction directly, which holds the same value as colorFraction.
        float alphaKomponenta = zavrsniColorNaslov.a * fraction;

        textUMeniju[0].color = new Color(crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alphaKomponenta);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            crvenaKomponenta = zavrsniKolorText.r * fraction;
            zelenaKomponenta = zavrsniKolorText.g * fraction;
            plavaKomponenta = zavrsniKolorText.b * fraction;
            alphaKomponenta = zavrsniKolorText.a * fraction;
            textUMeniju[i].color = new Color(crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alphaKomponenta);
        }

        return uspesanPoziv;
    }

    /// <summary>
    /// Shows the panel and both buttons and copies one string per row into textUMeniju. The strings
    /// array must have at least UKUPAN_BROJ_REDOVA_U_MENIJU entries or this throws. Colors are not
    /// touched, so the objects keep whatever color the last fade or Zatamni call left them with.
    /// </summary>
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
    {
        leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            } else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }
        // Title row 0 goes to y = 150 and rows 1 and 2 to their named y constants. Rows 3 to 9 are
        // stacked at the origin. Indexes up to 9 are written directly, so textUMeniju needs ten
        // entries whatever UKUPAN_BROJ_REDOVA_U_MENIJU is.
        textUMeniju[0].transform.localPosition = new Vector3(0, 150, 1);
        textUMeniju[1].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

    }

    /// <summary>
    /// Hides the panel, both buttons and the shared menu image. The textUMeniju strings and colors
    /// are left as they are.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets every part of the menu to transparent black, the same look the fades give at fraction
    /// 0. That state is the starting point for LevelFadeInLeaveCurrentLevel.
    /// </summary>
    public void ZatamniLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }


    // Times Up


    public bool MouseOverTimesUp(GameObject dugme)
    {
        // This menu has a single button, so a hover only sets its highlighted sprite, entry 1, and
        // there is no other button to reset.
        bool uspesanPoziv = false;
        if (timesUpTryAgain == dugme) {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            uspesanPoziv = true;
        }

        return uspesanPoziv;
    }

    public void MouseNotOverTimesUp()
    {
        // Restores the normal sprite, entry 0. This is for when the pointer is not over the
        // button.
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the try-again button is the object passed in, and 0 for any other object.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject dugme)
    {
        int rezultat = 0;
        if (timesUpTryAgain == dugme) {
            rezultat = 1;
        }

        return rezultat;
    }

    /// <summary>
    /// timeOfAnimationTimesUp is shared by both times-up fades, so it must be cleared before each
    /// one.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0;
    }

    /// <summary>
    /// The same 0.25-second linear ramp as the leave-level fade-in, applied to timesUpPozadina and
    /// timesUpTryAgain, then to the title color and the body color of the text rows.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float fraction, colorFraction;
        bool uspesanPoziv = false;

        timeOfAnimationTimesUp += Time.deltaTime;
        fraction = timeOfAnimationTimesUp / 0.25f;
        if (fraction > 1.0f) {
            fraction = 1.0f;
        }
        colorFraction = fraction;

        if (timeOfAnimationTimesUp > 0.25f) {
            uspesanPoziv = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);

        float crvenaKomponenta = zavrsniColorNaslov.r * fraction;
        float zelenaKomponenta = zavrsniColorNaslov.g * fraction;
        float plavaKomponenta = zavrsniColorNaslov.b * fraction;
        float alphaKomponenta = zavrsniColorNaslov.a * fraction;

        textUMeniju[0].color = new Color(crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alphaKomponenta);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            crvenaKomponenta = zavrsniKolorText.r * fraction;
            zelenaKomponenta = zavrsniKolorText.g * fraction;
            plavaKomponenta = zavrsniKolorText.b * fraction;
            alphaKomponenta = zavrsniKolorText.a * fraction;
            textUMeniju[i].color = new Color(crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alphaKomponenta);
        }

        return uspesanPoziv;
    }

    /// <summary>
    /// Fades the same objects and rows from full color down to transparent black, and returns true
    /// once the timer passes 0.25.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float fraction, colorFraction;
        bool uspesanPoziv = false;

        timeOfAnimationTimesUp += Time.deltaTime;
        fraction = 1.0f - (timeOfAnimationTimesUp / 0.25f);
        if (fraction < 0.0f) {
            fraction = 0.0f;
        }
        colorFraction = fraction;

        if (timeOfAnimationTimesUp > 0.25f) {
            uspesanPoziv = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);

        float crvenaKomponenta = zavrsniColorNaslov.r * fraction;
        float zelenaKomponenta = zavrsniColorNaslov.g * fraction;
        float plavaKomponenta = zavrsniColorNaslov.b * fraction;
        float alphaKomponenta = zavrsniColorNaslov.a * fraction;

        textUMeniju[0].color = new Color(crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alphaKomponenta);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            crvenaKomponenta = zavrsniKolorText.r * fraction;
            zelenaKomponenta = zavrsniKolorText.g * fraction;
            plavaKomponenta = zavrsniKolorText.b * fraction;
            alphaKomponenta = zavrsniKolorText.a * fraction;
            textUMeniju[i].color = new Color(crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alphaKomponenta);
        }

        return uspesanPoziv;
    }

    /// <summary>
    /// Shows the times-up panel, its button and the shared image, and fills every row.
    /// stringoviZaTimesUp needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        timesUpPozadina.SetActive(true);
        timesUpTryAgain.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            } else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }
        // This layout uses five rows: the title at y = 200, row 1 at its constant, then rows at y
        // = 60, -20 and -80. Rows 5 to 9 are stacked at the origin.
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
    /// Hides only this menu's objects and the shared image. The text rows are left unchanged.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets the panel, its button and every text row to transparent black, ready for
    /// LevelFadeInTimesUp.
    /// </summary>
    public void ZatamniTimesUp()
    {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);


        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }


    //  LEVEL FINISHED

    public bool MouseOverLevelFinished(GameObject dugme)
    {
        // Highlights the continue button with entry 1 of mustraLevelFinishedContinue when it is
        // the object passed in. It returns true only in that case.
        bool uspesanPoziv = false;
        if (levelFinishedContinue == dugme) {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            uspesanPoziv = true;
        }

        return uspesanPoziv;
    }

    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for the continue button and 0 for any other object.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject dugme) 
    {
        int rezultat = 0;
        if (levelFinishedContinue == dugme) {
            rezultat = 1;
        }

        return rezultat;
    }

    /// <summary>
    /// One timer serves three fades: the panel fade-in, the continue-button fade-in and the
    /// fade-out. It has to be reset before each of them.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0;
    }

    /// <summary>
    /// Fades in the panel, the three ghost stars and textLevelCompleted, then the text rows. The
    /// continue button and the three full stars are not touched here, so they keep their previous
    /// color until another method sets it.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float fraction, colorFraction;
        bool uspesanPoziv = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        fraction = timeOfAnimationLevelFinished / 0.25f;
        if (fraction > 1.0f) {
            fraction = 1.0f;
        }
        colorFraction = fraction;

        if (timeOfAnimationLevelFinished > 0.25f) {
            uspesanPoziv = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        textLevelCompleted.color = new Color(fraction, fraction, fraction, colorFraction);

        float crvenaKomponenta = zavrsniColorNaslov.r * fraction;
        float zelenaKomponenta = zavrsniColorNaslov.g * fraction;
        float plavaKomponenta = zavrsniColorNaslov.b * fraction;
        float alphaKomponenta = zavrsniColorNaslov.a * colorFraction;

        textUMeniju[0].color = new Color(crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alphaKomponenta);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            crvenaKomponenta = zavrsniKolorText.r * fraction;
            zelenaKomponenta = zavrsniKolorText.g * fraction;
            plavaKomponenta = zavrsniKolorText.b * fraction;
            alphaKomponenta = zavrsniKolorText.a * colorFraction;
            textUMeniju[i].color = new Color(crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alphaKomponenta);
        }

        return uspesanPoziv;
    }

    /// <summary>
    /// Fades in only the continue button over 0.25 seconds. It shares timeOfAnimationLevelFinished
    /// with the panel fade, so if the timer is not reset after LevelFadeInLevelFinished, the very
    /// first call already sees more than 0.25, shows the button at full color and returns true.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        float fraction, colorFraction;
        bool uspesanPoziv = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        fraction = timeOfAnimationLevelFinished / 0.25f;
        if (fraction > 1.0f) {
            fraction = 1.0f;
        }
        colorFraction = fraction;

        if (timeOfAnimationLevelFinished > 0.25f) {
            uspesanPoziv = true;
        }

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);

        return uspesanPoziv;
    }

    /// <summary>
    /// Unlike the fade-in, this also fades the three full stars and the continue button, so every
    /// object that the level-finished methods color ends at transparent black together.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float fraction, colorFraction;
        bool uspesanPoziv = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        fraction = 1.0f - (timeOfAnimationLevelFinished / 0.25f);
        if (fraction < 0.0f) {
            fraction = 0.0f;
        }
        colorFraction = fraction;

        if (timeOfAnimationLevelFinished > 0.25f) {
            uspesanPoziv = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(fraction, fraction, fraction, colorFraction);
        textLevelCompleted.color = new Color(fraction, fraction, fraction, colorFraction);

        float crvenaKomponenta = zavrsniColorNaslov.r * fraction;
        float zelenaKomponenta = zavrsniColorNaslov.g * fraction;
        float plavaKomponenta = zavrsniColorNaslov.b * fraction;
        float alphaKomponenta = zavrsniColorNaslov.a * colorFraction;

        textUMeniju[0].color = new Color(crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alphaKomponenta);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            crvenaKomponenta = zavrsniKolorText.r * fraction;
            zelenaKomponenta = zavrsniKolorText.g * fraction;
            plavaKomponenta = zavrsniKolorText.b * fraction;
            alphaKomponenta = zavrsniKolorText.a * colorFraction;
            textUMeniju[i].color = new Color(crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alphaKomponenta);
        }

        return uspesanPoziv;
    }

    /// <summary>
    /// Turns on the panel, the continue button, the three ghost stars, the image behind
    /// textLevelCompleted and the shared menu image. The full stars are not activated here.
    /// stringoviZaLevelFinished needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);

        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);

        // The counter text starts as the string "0" each time the menu opens.
        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviZaLevelFinished[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            } else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }
        // Only two rows get a real place here: the title at (0, 200) and row 1 at (-160, 115).
        // Rows 2 to 9 are stacked at the origin.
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
    /// Hides everything the level-finished menu uses, including the full stars and every
    /// zvezdicaScore and zvezdicaTime object up to their maximum counts. Those arrays must be at
    /// least that long.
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

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            zvezdicaScore[i].SetActive(false);
        }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
            zvezdicaTime[i].SetActive(false);
        }

        slikaZaTextLevelCompleted.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets every level-finished object, both full and ghost stars, textLevelCompleted and all text
    /// rows to transparent black, matching fraction 0 of the fades.
    /// </summary>
    public void ZatamniLevelFinished()
    {
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        textLevelCompleted.color = new Color(0, 0, 0, 0);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }

    /// <summary>
    /// Seeds the state of the level-finished animation. The score part is flagged running and the
    /// time part stopped. The player's current points and remaining time are copied into the values
    /// to be shown, and every counter, waiting-frame slot and per-star value is reset. Only the
    /// first score star is started.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished() 
    {
        int i;

        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;

        // The display values start from the player's current totals, while the level-completed
        // tally and the transferred count start at 0.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

        brojPoenaIgracaLevelCompleted = 0;
        ukupanPrebaceniBrojPoena = 0;

        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        // Clears every waiting slot: its time, its in-progress flag and the points assigned to it.
        // Each array must have at least MAX_BROJ_FREJMOVA_ZA_CEKANJE entries.
        for (i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
            vremeCekanjaZaPrikazPoena[i] = 0;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        // Every score star starts fully opaque (alpha 1), with its animation time at 0, at x =
        // POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X and y = 544, and with its running flag
        // off.
        for (i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1;
            timeOfAnimationZvezdicaIzScore[i] = 0;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544;
        }
        // Only star 0 is turned on and flagged as running, with its target set to x =
        // ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X and y = -40. The targets of the other stars are
        // not set here.
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;
        
        // The time stars get the same reset as the score stars: flag off, alpha 1, animation time
        // 0, and a start point at (697, 544).
        for (i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1;
            timeOfAnimationZvezdicaIzTime[i] = 0;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544;
        }
    }
}
