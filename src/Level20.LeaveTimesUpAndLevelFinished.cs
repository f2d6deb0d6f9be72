/*
 * Resets the level's zoom view and drives three overlay menus shown during the level: a
 * leave-level confirmation, a time's-up screen and a level-finished screen. Each menu follows the
 * same cycle. An Aktiviraj method turns its objects on and fills the shared textUMeniju rows, a
 * Zatamni method makes everything fully transparent, and per-frame fade methods advance a
 * menu-specific timer by Time.deltaTime and report when the 0.25 second fade is over. Hover and
 * click methods compare a picked GameObject against the menu's buttons, then either swap sprites
 * from the mustra arrays (index 0 normal, 1 highlighted) or return a button code. The
 * level-finished part also seeds the state used to animate score and time stars.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level20 : MonoBehaviour {
    /// <summary>
    /// Returns the view to its unzoomed state. The zoom factor goes back to 1, the background is
    /// recentred, and each object in predmeti, krugZaVaranje, zvezdicaZaHint, prikazPoena and
    /// prikazZvezdicaPoen is placed at a fixed position with scale 1. The helper calls run first,
    /// and the transforms after them use the coordinate tables PREDMET_KOORDINATA_X/Y and
    /// POEN_KOORDINATA_X/Y.
    /// </summary>
    public void IskljuciZumiranje() {
        // vrednostZumiranja is the uniform scale for every object reset below, so setting it to 1
        // first is what returns all of them to unscaled size.
        vrednostZumiranja = 1.0f;
        zumiranjeUkljuceno = false;
        int i = 0;
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();
        // The centre fields are updated as well as the transform, so the stored centre matches
        // what is drawn: (0, 0).
        pozadinaCentarXOsa = 0;
        pozadinaCentarYOsa = 0;
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        // i is 0 here, so the zoom button takes the sprite of mustraZoomIn[0].
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[i].GetComponent<SpriteRenderer>().sprite;
        // Each of the UKUPAN_BROJ_PREDMETA entries goes back to its fixed coordinate pair at scale
        // 1. predmeti, PREDMET_KOORDINATA_X and PREDMET_KOORDINATA_Y must each hold at least that
        // many entries, or the loop throws IndexOutOfRangeException.
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
            predmeti[j].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[j], PREDMET_KOORDINATA_Y[j], 1.0f);
            predmeti[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        // krugZaVaranje uses the same coordinate tables as predmeti, so circle j lands exactly on
        // object j.
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
            krugZaVaranje[j].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[j], PREDMET_KOORDINATA_Y[j], 1.0f);
            krugZaVaranje[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        // The eight zvezdicaZaHint objects are all moved to one fixed point rather than to
        // per-object coordinates. The count 8 is a literal, so the array needs at least eight
        // entries.
        for (int j = 0; j < 8; j++) {
            zvezdicaZaHint[j].transform.localPosition = new Vector3(-927, -512, 1.0f);
            zvezdicaZaHint[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        // prikazPoena has its own coordinate tables, POEN_KOORDINATA_X/Y, indexed by the same
        // number j.
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
            prikazPoena[j].transform.localPosition = new Vector3(POEN_KOORDINATA_X[j], POEN_KOORDINATA_Y[j], 1.0f);
            prikazPoena[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        // All 3000 prikazZvezdicaPoen objects go back to the local origin with scale 1. The bound
        // is a literal, so the array must have at least 3000 entries.
        for (int j = 0; j < 3000; j++) {
            prikazZvezdicaPoen[j].transform.localPosition = new Vector3(0, 0, 1.0f);
            prikazZvezdicaPoen[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
    }

    /*************************LEAVE CURRENT LEVEL*************************/

    public bool MouseOverLeaveCurrentLevel(GameObject objekatPodKursorom) {
        bool mouseOverLeaveCurrentLevel = false;

        // Both checks run. Hovering one button forces the other back to its normal sprite, so at
        // most one is highlighted. If objekatPodKursorom matches neither, nothing changes and false
        // is returned; the normal sprites are restored only by MouseNotOverLeaveCurrentLevel.
        if (leaveCurrentLevelYes == objekatPodKursorom) {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverLeaveCurrentLevel = true;
        }
        if (leaveCurrentLevelNo == objekatPodKursorom) {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverLeaveCurrentLevel = true;
        }

        return mouseOverLeaveCurrentLevel;
    }
    /// <summary>
    /// Puts both confirmation buttons back to sprite index 0. Of the code shown, only this method
    /// clears a highlight once the cursor is over neither button.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel() {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Maps a clicked object to a button code: 1 for leaveCurrentLevelYes, 2 for
    /// leaveCurrentLevelNo, 0 for any other object. If both fields referenced the same object, the
    /// later check would win and 2 would be returned.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject kliknutiObjekat) {
        int tacnoJednoPritisnutoDugme = 0;

        if (leaveCurrentLevelYes == kliknutiObjekat) {
            tacnoJednoPritisnutoDugme = 1;
        }
        if (leaveCurrentLevelNo == kliknutiObjekat) {
            tacnoJednoPritisnutoDugme = 2;
        }

        return tacnoJednoPritisnutoDugme;
    }

    /// <summary>
    /// The fade methods only ever add to timeOfAnimationLeaveCurrentLevel, so this must be called
    /// before each fade-in and each fade-out. Without it, a fade-out started right after a fade-in
    /// would begin past 0.25 s, jump straight to alpha 0 and report done on its first frame.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero() {
        timeOfAnimationLeaveCurrentLevel = 0;
    }
    /// <summary>
    /// Meant to be called once per frame. It adds Time.deltaTime to the timer and turns the result
    /// into an alpha rising from 0 to 1 over 0.25 s. With 0.1 s frames the timer reads 0.1, 0.2 and
    /// 0.3, giving alpha 0.4, 0.8, then 1.2 clamped to 1. True is first returned on the third
    /// frame, because 0.3 &gt; 0.25.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool animacijaJeZavrsena = false;
        float alpha;
        float duzinaAnimacije = 0.25f;
        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        // alpha is the fraction of 0.25 s that has elapsed. It is clamped at 1, so a long frame
        // cannot push the tint past white or the alpha past opaque.
        alpha = timeOfAnimationLeaveCurrentLevel / duzinaAnimacije;
        if (alpha > 1) {
            alpha = 1;
        }
        float zapamcenoAlpha = alpha;

        // The finished test uses the raw timer, not the clamped alpha. A timer of exactly 0.25
        // therefore draws at full alpha yet still returns false, and completion is reported on the
        // following frame.
        if (timeOfAnimationLeaveCurrentLevel > duzinaAnimacije) {
            animacijaJeZavrsena = true;
        }

        // Red, green, blue and alpha all share one value, so the tint runs from transparent black
        // to opaque white. An opaque white tint leaves the sprite at its own colours.
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);

        // The title row (index 0) and the body rows each get their own target colour, with every
        // channel scaled by alpha. At alpha 0.5, a target of (1, 0.8, 0, 1) is drawn as (0.5, 0.4,
        // 0, 0.5).
        float red = zavrsniColorNaslov.r * alpha;
        float green = zavrsniColorNaslov.g * alpha;
        float blue = zavrsniColorNaslov.b * alpha;
        float alf = zavrsniColorNaslov.a * zapamcenoAlpha;
        textUMeniju[0].color = new Color(red, green, blue, alf);

        // Rows 1 up to UKUPAN_BROJ_REDOVA_U_MENIJU - 1 all use zavrsniKolorText, so every row
        // after the title fades toward the same colour.
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            red = zavrsniKolorText.r * alpha;
            green = zavrsniKolorText.g * alpha;
            blue = zavrsniKolorText.b * alpha;
            alf = zavrsniKolorText.a * zapamcenoAlpha;
            textUMeniju[i].color = new Color(red, green, blue, alf);
        }

        return animacijaJeZavrsena;
    }
    /// <summary>
    /// Mirror of the fade-in. alpha starts at 1 and falls linearly to 0 over 0.25 s on the same
    /// timer, which must have been reset beforehand.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool animacijaJeZavrsena = false;
        float alpha;
        float duzinaAnimacije = 0.25f;
        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        // With 0.1 s frames the timer reads 0.1, 0.2 and 0.3, giving alpha 0.6, 0.2, then -0.2
        // clamped to 0. True is returned on that third frame, when everything drawn here is fully
        // transparent black.
        alpha = 1 - timeOfAnimationLeaveCurrentLevel / duzinaAnimacije;
        if (alpha < 0) {
            alpha = 0;
        }
        float zapamcenoAlpha = alpha;

        if (timeOfAnimationLeaveCurrentLevel > duzinaAnimacije) {
            animacijaJeZavrsena = true;
        }

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);

        float red = zavrsniColorNaslov.r * alpha;
        float green = zavrsniColorNaslov.g * alpha;
        float blue = zavrsniColorNaslov.b * alpha;
        float alf = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(red, green, blue, alf);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            red = zavrsniKolorText.r * alpha;
            green = zavrsniKolorText.g * alpha;
            blue = zavrsniKolorText.b * alpha;
            alf = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(red, green, blue, alf);
        }

        return animacijaJeZavrsena;
    }

    /// <summary>
    /// Shows the leave-level confirmation. It activates the background, both buttons and the shared
    /// slikaZaMenijeULevelu, then loads the given strings into the shared textUMeniju rows. Colours
    /// are left unchanged; ZatamniLeaveCurrentLevel is what sets them to transparent.
    /// </summary>
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText) {
        leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        // stringoviZaLeaveCurrentLevel must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU strings. Row
        // 0 gets fontSizeNaslov and every other row gets fontSizeText.
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // Rows are positioned by literal index 0 to 9, so textUMeniju needs at least ten entries
        // whatever UKUPAN_BROJ_REDOVA_U_MENIJU is. This menu places the title and two rows at
        // their own heights.
        textUMeniju[0].transform.localPosition = new Vector3(0, 150, 1.0f);
        textUMeniju[1].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
        // Rows 3 to 9 are all stacked at the local origin for this menu.
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1.0f);
    }
    /// <summary>
    /// Turns off only the four objects that AktivirajLeaveCurrentLevel turned on. The text rows
    /// keep their strings and colours.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel() {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }
    /// <summary>
    /// Sets each renderer colour of this menu and each text row to (0, 0, 0, 0). That is the state
    /// the fade-in starts from at timer 0 and the state the fade-out ends in.
    /// </summary>
    public void ZatamniLeaveCurrentLevel() {
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }

    /*************************TIMES UP*************************/

    public bool MouseOverTimesUp(GameObject objekatPodKursorom) {
        bool mouseOverTimesUp = false;

        // Only timesUpTryAgain reacts to hover. On a miss its sprite stays as it is until
        // MouseNotOverTimesUp restores index 0.
        if (timesUpTryAgain == objekatPodKursorom) {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverTimesUp = true;
        }

        return mouseOverTimesUp;
    }
    public void MouseNotOverTimesUp() {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 1 when timesUpTryAgain was clicked and 0 for any other object.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject kliknutiObjekat) {
        int tacnoJednoPritisnutoDugme = 0;

        if (timesUpTryAgain == kliknutiObjekat) {
            tacnoJednoPritisnutoDugme = 1;
        }

        return tacnoJednoPritisnutoDugme;
    }

    /// <summary>
    /// Same rule as for the leave-level menu: call this before each fade, because both time's-up
    /// fades only add to timeOfAnimationTimesUp.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero() {
        timeOfAnimationTimesUp = 0;
    }
    /// <summary>
    /// Same 0.25 s linear fade up from transparent black as LevelFadeInLeaveCurrentLevel, applied
    /// to timesUpPozadina, timesUpTryAgain and the shared text rows.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool animacijaJeZavrsena = false;
        float alpha;
        float duzinaAnimacije = 0.25f;
        timeOfAnimationTimesUp += Time.deltaTime;

        alpha = timeOfAnimationTimesUp / duzinaAnimacije;
        if (alpha > 1) {
            alpha = 1;
        }
        float zapamcenoAlpha = alpha;

        if (timeOfAnimationTimesUp > duzinaAnimacije) {
            animacijaJeZavrsena = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);

        float red = zavrsniColorNaslov.r * alpha;
        float green = zavrsniColorNaslov.g * alpha;
        float blue = zavrsniColorNaslov.b * alpha;
        float alf = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(red, green, blue, alf);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            red = zavrsniKolorText.r * alpha;
            green = zavrsniKolorText.g * alpha;
            blue = zavrsniKolorText.b * alpha;
            alf = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(red, green, blue, alf);
        }

        return animacijaJeZavrsena;
    }
    /// <summary>
    /// Same falling alpha as LevelFadeOutLeaveCurrentLevel, driven by timeOfAnimationTimesUp. For
    /// example, a timer of 0.125 gives alpha 0.5.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool animacijaJeZavrsena = false;
        float alpha;
        float duzinaAnimacije = 0.25f;
        timeOfAnimationTimesUp += Time.deltaTime;

        alpha = 1 - timeOfAnimationTimesUp / duzinaAnimacije;
        if (alpha < 0) {
            alpha = 0;
        }
        float zapamcenoAlpha = alpha;

        if (timeOfAnimationTimesUp > duzinaAnimacije) {
            animacijaJeZavrsena = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);

        float red = zavrsniColorNaslov.r * alpha;
        float green = zavrsniColorNaslov.g * alpha;
        float blue = zavrsniColorNaslov.b * alpha;
        float alf = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(red, green, blue, alf);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            red = zavrsniKolorText.r * alpha;
            green = zavrsniKolorText.g * alpha;
            blue = zavrsniKolorText.b * alpha;
            alf = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(red, green, blue, alf);
        }

        return animacijaJeZavrsena;
    }

    /// <summary>
    /// Shows the time's-up screen: its background, its one button and the shared menu image, with
    /// strings and font sizes loaded as in AktivirajLeaveCurrentLevel. stringoviZaTimesUp must hold
    /// at least UKUPAN_BROJ_REDOVA_U_MENIJU entries.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {
        timesUpPozadina.SetActive(true);
        timesUpTryAgain.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // This menu places rows 0 to 4 at descending heights and stacks rows 5 to 9 at the origin.
        // That again needs at least ten textUMeniju entries.
        textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1.0f);
        textUMeniju[1].transform.localPosition = new Vector3(0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(0, 60, 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3(0, -20, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0, -80, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1.0f);
    }
    /// <summary>
    /// Turns off the three objects that AktivirajTimesUp turned on.
    /// </summary>
    public void DeaktivirajTimesUp() {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }
    /// <summary>
    /// Sets this menu's two renderers and all text rows to transparent black, so a following
    /// fade-in starts from invisible.
    /// </summary>
    public void ZatamniTimesUp() {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }

    /*************************Level Finished*************************/

    public bool MouseOverLevelFinished(GameObject objekatPodKursorom) {
        bool mouseOverLevelFinished = false;

        // Only levelFinishedContinue has a hover state here. The background and stars are not
        // checked.
        if (levelFinishedContinue == objekatPodKursorom) {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverLevelFinished = true;
        }

        return mouseOverLevelFinished;
    }
    public void MouseNotOverLevelFinished() {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 1 for levelFinishedContinue and 0 for any other object.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject kliknutiObjekat) {
        int tacnoJednoPritisnutoDugme = 0;

        if (levelFinishedContinue == kliknutiObjekat) {
            tacnoJednoPritisnutoDugme = 1;
        }

        return tacnoJednoPritisnutoDugme;
    }

    /// <summary>
    /// timeOfAnimationLevelFinished is shared by LevelFadeInLevelFinished,
    /// LevelFadeInLevelFinishedContinueButton and LevelFadeOutLevelFinished, so it must be reset
    /// before each of them. Without a reset between the screen fade-in and the button fade-in, the
    /// button would appear at full alpha and report done on its first frame.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero() {
        timeOfAnimationLevelFinished = 0;
    }
    /// <summary>
    /// Fades in the level-finished screen over 0.25 s in the same way as the other menus.
    /// levelFinishedContinue is not faded here; it has its own method,
    /// LevelFadeInLevelFinishedContinueButton.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool animacijaJeZavrsena = false;
        float alpha;
        float duzinaAnimacije = 0.25f;
        timeOfAnimationLevelFinished += Time.deltaTime;

        alpha = timeOfAnimationLevelFinished / duzinaAnimacije;
        if (alpha > 1) {
            alpha = 1;
        }
        float zapamcenoAlpha = alpha;

        if (timeOfAnimationLevelFinished > duzinaAnimacije) {
            animacijaJeZavrsena = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        // Only the Ghost versions of the three large stars fade in here. zvezdica1Velika to
        // zvezdica3Velika are not touched.
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        // textLevelCompleted gets the plain black-to-white tint, not one of the target colours
        // passed in.
        textLevelCompleted.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);

        float red = zavrsniColorNaslov.r * alpha;
        float green = zavrsniColorNaslov.g * alpha;
        float blue = zavrsniColorNaslov.b * alpha;
        float alf = zavrsniColorNaslov.a * zapamcenoAlpha;
        textUMeniju[0].color = new Color(red, green, blue, alf);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            red = zavrsniKolorText.r * alpha;
            green = zavrsniKolorText.g * alpha;
            blue = zavrsniKolorText.b * alpha;
            alf = zavrsniKolorText.a * zapamcenoAlpha;
            textUMeniju[i].color = new Color(red, green, blue, alf);
        }

        return animacijaJeZavrsena;
    }
    /// <summary>
    /// Fades in only the continue button, using timeOfAnimationLevelFinished and the same 0.25 s
    /// curve. With 0.1 s frames it reaches alpha 0.4, 0.8, then 1, and returns true on the third
    /// frame.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton() {
        bool animacijaJeZavrsena = false;
        float alpha;
        float duzinaAnimacije = 0.25f;
        timeOfAnimationLevelFinished += Time.deltaTime;

        alpha = timeOfAnimationLevelFinished / duzinaAnimacije;
        if (alpha > 1) {
            alpha = 1;
        }
        float zapamcenoAlpha = alpha;

        if (timeOfAnimationLevelFinished > duzinaAnimacije) {
            animacijaJeZavrsena = true;
        }

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);

        return animacijaJeZavrsena;
    }
    /// <summary>
    /// Fades out everything the level-finished screen can show: background, both sets of large
    /// stars, the continue button, textLevelCompleted and the text rows. Alpha falls from 1 to 0
    /// over 0.25 s.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool animacijaJeZavrsena = false;
        float alpha;
        float duzinaAnimacije = 0.25f;
        timeOfAnimationLevelFinished += Time.deltaTime;

        alpha = 1 - timeOfAnimationLevelFinished / duzinaAnimacije;
        if (alpha < 0) {
            alpha = 0;
        }
        float zapamcenoAlpha = alpha;

        if (timeOfAnimationLevelFinished > duzinaAnimacije) {
            animacijaJeZavrsena = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);
        textLevelCompleted.color = new Color(alpha, alpha, alpha, zapamcenoAlpha);

        float red = zavrsniColorNaslov.r * alpha;
        float green = zavrsniColorNaslov.g * alpha;
        float blue = zavrsniColorNaslov.b * alpha;
        float alf = zavrsniColorNaslov.a * zapamcenoAlpha;
        textUMeniju[0].color = new Color(red, green, blue, alf);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            red = zavrsniKolorText.r * alpha;
            green = zavrsniKolorText.g * alpha;
            blue = zavrsniKolorText.b * alpha;
            alf = zavrsniKolorText.a * zapamcenoAlpha;
            textUMeniju[i].color = new Color(red, green, blue, alf);
        }

        return animacijaJeZavrsena;
    }

    /// <summary>
    /// Shows the level-finished screen. It activates the background, the continue button, the three
    /// Ghost stars and the two images, while zvezdica1Velika to zvezdica3Velika stay as they were.
    /// stringoviZaLevelFinished must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU strings.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText) {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);
        // textLevelCompleted is set to "0" every time this screen is activated.
        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviZaLevelFinished[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // Only the title and row 1 get distinct places, with row 1 shifted 160 units left. Rows 2
        // to 9 are stacked at the origin.
        textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1.0f);
        textUMeniju[1].transform.localPosition = new Vector3(-160, 115, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1.0f);
    }
    /// <summary>
    /// Turns off the objects AktivirajLevelFinished turned on, plus zvezdica1Velika to
    /// zvezdica3Velika and the zvezdicaScore and zvezdicaTime objects, none of which
    /// AktivirajLevelFinished activates.
    /// </summary>
    public void DeaktivirajLevelFinished() {
        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);
        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);
        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        // The two MAX constants bound these loops, so zvezdicaScore and zvezdicaTime need at least
        // that many entries each.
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
    /// Sets every renderer and text on the level-finished screen to transparent black, which is
    /// where LevelFadeInLevelFinished starts at timer 0.
    /// </summary>
    public void ZatamniLevelFinished() {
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
    /// Seeds the star animation for the level-finished screen. The score side starts active and the
    /// time side idle. brojPoenaKojiSePrikazujuUScore and vremeKojeSePrikazujeUTime take the values
    /// of currentPlayerBrojPoena and currentPlayerPreostaloVreme, and the counters and indices
    /// restart at 0.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished() {
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
        brojPoenaIgracaLevelCompleted = 0;
        ukupanPrebaceniBrojPoena = 0;
        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        // Each score star is reset to idle, alpha 1, timer 0 and one shared start point. A star
        // left over from an earlier run therefore starts from the same place as the rest.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1;
            timeOfAnimationZvezdicaIzScore[i] = 0;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544;
        }

        // Clears every slot of the three waiting-slot arrays.
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
            vremeCekanjaZaPrikazPoena[i] = 0;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        //Process first star
        zvezdicaScore[0].SetActive(true);
        // Only star 0 is marked as animating here, with its end X taken from
        // ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X. Every other slot keeps
        // animacijaUTokuScoreLevelCompleted false from the loop above.
        animacijaUTokuScoreLevelCompleted[0] = true;
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;

        // The time-star arrays get the same reset as the score-star arrays: idle, alpha 1, timer 0
        // and one shared start point. This loop is bounded by the score constant, so these arrays
        // need at least MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED entries.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1;
            timeOfAnimationZvezdicaIzTime[i] = 0;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544;
        }
    }
}
