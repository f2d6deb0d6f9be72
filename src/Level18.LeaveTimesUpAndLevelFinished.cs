/*
 * Drives three overlay menus shown inside the level (a leave-level confirmation, a time-up screen
 * and a level-finished screen), resets zoom, and prepares the level-finished star animation. Each
 * menu is used the same way. The Aktiviraj method switches its objects on and fills the shared
 * textUMeniju rows with strings and font sizes. The Zatamni method makes everything transparent,
 * and after a timer reset the per-frame LevelFadeIn/LevelFadeOut methods ramp colour over 0.25
 * seconds and report when done. MouseOver/MouseNotOver swap button sprites between the normal and
 * highlighted entries of the mustra arrays, and PritisnutoDugme turns a clicked object into a
 * button code. Because every menu writes the same textUMeniju rows and slikaZaMenijeULevelu,
 * activating one menu overwrites the text and layout left by another.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level18 : MonoBehaviour
{
    /// <summary>
    /// Returns the level to its unzoomed state. Zoom is set to 1 and marked off, four setup helpers
    /// run, then the background, items, cheat circles, hint stars, point labels and point stars are
    /// each placed at a base position with scale equal to vrednostZumiranja, which is 1 here.
    /// </summary>
    public void IskljuciZumiranje()
    {
        vrednostZumiranja = 1f;
        zumiranjeUkljuceno = false;

        // index never changes, so zoomIn always gets the sprite of mustraZoomIn[0].
        int index = 0;

        // These helpers run before any transform below is written. The loops that follow read
        // PREDMET_KOORDINATA_X/Y and POEN_KOORDINATA_X/Y, so this order matters for any helper
        // that fills or changes those arrays.
        InicijalizujPromenljiveZaAnimaciju ();
        InicijalizujPromenljiveZaPoene ();
        PreuzmiPocetnePozicijePredmeta ();
        PostaviSkaliranjeIspisaPredmeta ();

        //postavi pocetnu poziciju pozadine
        pozadinaCentarXOsa = 0;
        // The background goes back to the origin with z = 1, and its scale becomes 1 because
        // vrednostZumiranja was just set to 1.
        pozadinaCentarYOsa = 0;
        pozadina.transform.localPosition = new Vector3 (pozadinaCentarXOsa, pozadinaCentarYOsa, 1f);
        pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);


        //postavi sliku na zoomin
        zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [index].GetComponent<SpriteRenderer> ().sprite;

        //postavi stvari u nivou u pocetnu poziciju
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Each item is put back at its stored base coordinates from the parallel X and Y
            // arrays, so both arrays need at least UKUPAN_BROJ_PREDMETA entries.
            predmeti [i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X [i], PREDMET_KOORDINATA_Y [i], 1f);
            predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // krugZaVaranje uses the same coordinates as predmeti, index for index, so circle i
            // lands exactly on item i.
            krugZaVaranje [i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X [i], PREDMET_KOORDINATA_Y [i], 1f);
            krugZaVaranje [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
        }
        // The count here is a fixed 8 rather than UKUPAN_BROJ_PREDMETA, so zvezdicaZaHint must
        // hold at least 8 objects. All of them are parked at the same point (-927, -512).
        for (int i = 0; i < 8; i++) {
            zvezdicaZaHint [i].transform.localPosition = new Vector3 (-927f, -512f, 1f);
            zvezdicaZaHint [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Point labels have their own coordinate arrays, POEN_KOORDINATA_X/Y, indexed like the
            // items.
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        // The fixed count of 3000 requires prikazZvezdicaPoen to have at least 3000 entries, or an
        // IndexOutOfRangeException is thrown. Every one of them is stacked at the origin.
        for (int i = 0; i < 3000; i++) {
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0, 0, 1f);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
    }

    //LEAVE CURRENT LEVEL
    public bool MouseOverLeaveCurrentLevel(GameObject objekatPodKursorom)
    {
        // Hover feedback: index 1 of each mustra array is the highlighted sprite and index 0 the
        // normal one. Highlighting one button resets the other, so only one looks hovered. When
        // objekatPodKursorom is neither button, this returns false and leaves the sprites as they are.
        bool pronadjen = false;
        // These are two separate ifs, not else-if, so they are checked in order. If both fields
        // referred to the same object, the No branch would run last and its highlight would win.
        if (leaveCurrentLevelYes == objekatPodKursorom)
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            pronadjen = true;
        }
        if (leaveCurrentLevelNo == objekatPodKursorom)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            pronadjen = true;
        }
        return pronadjen;
    }

    /// <summary>
    /// MouseOverLeaveCurrentLevel leaves the sprites unchanged when neither button is under the
    /// cursor, so this call is what clears a leftover highlight: both buttons go back to sprite
    /// index 0.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeLeaveCurrentLevel(GameObject kliknutiObjekat)
    {
        // Returns 0 when kliknutiObjekat is neither button, 1 for yes and 2 for no.
        int pritisnutoDugme = 0;

        // Both checks run. If the two buttons were the same object, the later assignment would
        // make the result 2.
        if (leaveCurrentLevelYes == kliknutiObjekat)
        {
            pritisnutoDugme = 1;
        }
        if (leaveCurrentLevelNo == kliknutiObjekat)
        {
            pritisnutoDugme = 2;
        }

        return pritisnutoDugme;
    }

    /// <summary>
    /// LevelFadeInLeaveCurrentLevel and LevelFadeOutLeaveCurrentLevel add to this one timer. If it
    /// is not reset between them, a fade-out started with the timer already past 0.25 computes a
    /// negative ratio, clamps it to 0, shows fully transparent at once and returns true on its
    /// first frame.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0f;
    }

    /// <summary>
    /// Meant to be called once per frame. It adds Time.deltaTime to the timer, turns elapsed time
    /// into a 0–1 ratio over 0.25 seconds, applies that ratio to the panel, both buttons and every
    /// text row, and returns true once the timer has passed 0.25.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        // Worked example: with frames of 0.05 s the timer reads 0.05, 0.10, 0.15, so the ratio is
        // 0.2, 0.4, 0.6. On the sixth frame the timer is 0.30, the ratio 1.2 is clamped to 1, and
        // the method reports done.
        float razmeraZaSkaliranje = timeOfAnimationLeaveCurrentLevel / 0.25f;
        if (razmeraZaSkaliranje > 1f)
        {
            razmeraZaSkaliranje = 1f;
        }

        float vrednostAlphe = razmeraZaSkaliranje;

        // Completion tests the raw timer with a strict greater-than. At exactly 0.25 the ratio is
        // already 1 but false is returned, so one more frame is needed.
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            animacijaZavrsena = true;
        }

        float razmeraR;
        float razmeraG;
        float razmeraB;
        float razmeraA;

        // RGB and alpha all use the same ratio, so at 0.5 each renderer's material colour is (0.5,
        // 0.5, 0.5, 0.5). Sprites go from transparent black to opaque white, darkening as well as
        // fading on the way.
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);

        // Row 0 is the title and is scaled toward zavrsniColorNaslov. For example, a target of (1,
        // 0.8, 0, 1) at ratio 0.5 gives (0.5, 0.4, 0, 0.5), and the exact target is reached only
        // when the ratio reaches 1.
        razmeraR = zavrsniColorNaslov.r * razmeraZaSkaliranje;
        razmeraG = zavrsniColorNaslov.g * razmeraZaSkaliranje;
        razmeraB = zavrsniColorNaslov.b * razmeraZaSkaliranje;
        razmeraA = zavrsniColorNaslov.a * vrednostAlphe;
        textUMeniju[0].color = new Color(razmeraR, razmeraG, razmeraB, razmeraA);
        // Rows 1 up to UKUPAN_BROJ_REDOVA_U_MENIJU − 1 all use the body colour zavrsniKolorText,
        // so textUMeniju must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU entries.
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            razmeraR = zavrsniKolorText.r * razmeraZaSkaliranje;
            razmeraG = zavrsniKolorText.g * razmeraZaSkaliranje;
            razmeraB = zavrsniKolorText.b * razmeraZaSkaliranje;
            razmeraA = zavrsniKolorText.a * vrednostAlphe;
            textUMeniju[i].color = new Color(razmeraR, razmeraG, razmeraB, razmeraA);
        }

        return animacijaZavrsena;
    }

    /// <summary>
    /// This is the reverse ramp: ratio = 1 − timer / 0.25, clamped at 0. For example, timer 0.1
    /// gives 0.6, and timer 0.3 gives −0.2, which becomes 0 and returns true. It assumes the timer
    /// was reset after the fade-in.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        float razmeraZaSkaliranje = 1f - timeOfAnimationLeaveCurrentLevel / 0.25f;
        if (razmeraZaSkaliranje < 0f)
        {
            razmeraZaSkaliranje = 0f;
        }

        float vrednostAlphe = razmeraZaSkaliranje;

        // Uses the same strict test on the raw timer as the fade-in, so both take one frame past
        // 0.25 seconds to report done.
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            animacijaZavrsena = true;
        }

        float razmeraR;
        float razmeraG;
        float razmeraB;
        float razmeraA;

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);

        razmeraR = zavrsniColorNaslov.r * razmeraZaSkaliranje;
        razmeraG = zavrsniColorNaslov.g * razmeraZaSkaliranje;
        razmeraB = zavrsniColorNaslov.b * razmeraZaSkaliranje;
        razmeraA = zavrsniColorNaslov.a * razmeraZaSkaliranje;
        textUMeniju[0].color = new Color(razmeraR, razmeraG, razmeraB, razmeraA);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            razmeraR = zavrsniKolorText.r * razmeraZaSkaliranje;
            razmeraG = zavrsniKolorText.g * razmeraZaSkaliranje;
            razmeraB = zavrsniKolorText.b * razmeraZaSkaliranje;
            razmeraA = zavrsniKolorText.a * razmeraZaSkaliranje;
            textUMeniju[i].color = new Color(razmeraR, razmeraG, razmeraB, razmeraA);
        }

        return animacijaZavrsena;
    }

    /// <summary>
    /// Shows the confirmation panel, both buttons and the shared menu image, then copies one string
    /// into each text row. stringoviZaLeaveCurrentLevel needs at least UKUPAN_BROJ_REDOVA_U_MENIJU
    /// entries. Row 0 gets the title font size and every other row the body size.
    /// </summary>
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
    {
        leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        // Only text and font size are written here, not colour. Rows keep whatever colour was last
        // set, which is why ZatamniLeaveCurrentLevel is what makes them start invisible before a
        // fade-in.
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

        // Title at y = 150, the two body rows at their layout constants, and rows 3–9 stacked at
        // the origin. The hard-coded indices up to 9 mean textUMeniju needs at least 10 entries,
        // whatever UKUPAN_BROJ_REDOVA_U_MENIJU is.
        textUMeniju[0].transform.localPosition = new Vector3 (0f, 150f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3 (0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1f);
        textUMeniju[2].transform.localPosition = new Vector3 (0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1f);
        textUMeniju[3].transform.localPosition = new Vector3 (0f, 0f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3 (0f, 0f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3 (0f, 0f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3 (0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3 (0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3 (0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3 (0f, 0f, 1f);
    }

    /// <summary>
    /// Switches off the panel, buttons and shared menu image. The textUMeniju rows are not
    /// deactivated here; they keep their text and their last colour.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets every renderer and row to (0, 0, 0, 0), the same state a fade reaches at ratio 0, so
    /// the next fade-in starts from fully invisible.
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

    //TIMES UP
    public bool MouseOverTimesUp(GameObject objekatPodKursorom)
    {
        // Only one button exists here. Unlike the leave-level pair, nothing is reset when the
        // cursor is elsewhere; MouseNotOverTimesUp is the call that restores sprite index 0.
        bool pronadjen = false;
        if (timesUpTryAgain == objekatPodKursorom)
        {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            pronadjen = true;
        }
        return pronadjen;
    }

    public void MouseNotOverTimesUp()
    {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for the try-again button and 0 for any other object.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject kliknutiObjekat)
    {
        int pritisnutoDugme = 0;

        if (timesUpTryAgain == kliknutiObjekat)
        {
            pritisnutoDugme = 1;
        }

        return pritisnutoDugme;
    }

    /// <summary>
    /// timeOfAnimationTimesUp is separate from the other two menu timers but follows the same rule:
    /// reset it before each fade-in and each fade-out.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0f;
    }

    /// <summary>
    /// Same 0.25-second ramp as the leave-level fade-in, applied to the time-up panel, its single
    /// button and every text row.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;

        timeOfAnimationTimesUp += Time.deltaTime;

        float razmeraZaSkaliranje = timeOfAnimationTimesUp / 0.25f;
        if (razmeraZaSkaliranje > 1f)
        {
            razmeraZaSkaliranje = 1f;
        }

        float vrednostAlphe = razmeraZaSkaliranje;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            animacijaZavrsena = true;
        }

        float razmeraR;
        float razmeraG;
        float razmeraB;
        float razmeraA;

        // The background and button use a grey ramp with matching alpha and end at opaque white,
        // as in the other menus.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);

        razmeraR = zavrsniColorNaslov.r * razmeraZaSkaliranje;
        razmeraG = zavrsniColorNaslov.g * razmeraZaSkaliranje;
        razmeraB = zavrsniColorNaslov.b * razmeraZaSkaliranje;
        razmeraA = zavrsniColorNaslov.a * razmeraZaSkaliranje;
        textUMeniju[0].color = new Color(razmeraR, razmeraG, razmeraB, razmeraA);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            razmeraR = zavrsniKolorText.r * razmeraZaSkaliranje;
            razmeraG = zavrsniKolorText.g * razmeraZaSkaliranje;
            razmeraB = zavrsniKolorText.b * razmeraZaSkaliranje;
            razmeraA = zavrsniKolorText.a * razmeraZaSkaliranje;
            textUMeniju[i].color = new Color(razmeraR, razmeraG, razmeraB, razmeraA);
        }

        return animacijaZavrsena;
    }

    /// <summary>
    /// Reverse ramp for the time-up screen; it reports done on the first frame after the timer
    /// passes 0.25.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;

        timeOfAnimationTimesUp += Time.deltaTime;

        float razmeraZaSkaliranje = 1f - timeOfAnimationTimesUp / 0.25f;
        if (razmeraZaSkaliranje < 0f)
        {
            razmeraZaSkaliranje = 0f;
        }

        float vrednostAlphe = razmeraZaSkaliranje;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            animacijaZavrsena = true;
        }

        float razmeraR;
        float razmeraG;
        float razmeraB;
        float razmeraA;

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);

        razmeraR = zavrsniColorNaslov.r * razmeraZaSkaliranje;
        razmeraG = zavrsniColorNaslov.g * razmeraZaSkaliranje;
        razmeraB = zavrsniColorNaslov.b * razmeraZaSkaliranje;
        razmeraA = zavrsniColorNaslov.a * razmeraZaSkaliranje;
        textUMeniju[0].color = new Color(razmeraR, razmeraG, razmeraB, razmeraA);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            razmeraR = zavrsniKolorText.r * razmeraZaSkaliranje;
            razmeraG = zavrsniKolorText.g * razmeraZaSkaliranje;
            razmeraB = zavrsniKolorText.b * razmeraZaSkaliranje;
            razmeraA = zavrsniKolorText.a * razmeraZaSkaliranje;
            textUMeniju[i].color = new Color(razmeraR, razmeraG, razmeraB, razmeraA);
        }

        return animacijaZavrsena;
    }

    /// <summary>
    /// Shows the time-up panel, its button and the shared menu image, then fills rows from
    /// stringoviZaTimesUp, which needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries. Row 0 gets the
    /// title font size.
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

        // Layout: title at y = 200, row 1 at its constant, then rows 2–4 stepping down to 60, −20
        // and −80. That is a gap of 80 and then 60. Rows 5–9 are parked at the origin.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 200f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(0f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, 60f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, -20f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, -80f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
     
    }

    /// <summary>
    /// Hides the time-up objects and the shared image; the text rows keep their contents and
    /// colour.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Makes the panel, button and every row transparent black so the next fade-in starts from
    /// nothing.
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

    //LEVEL FINISHED
    public bool MouseOverLevelFinished(GameObject objekatPodKursorom)
    {
        // Highlights the continue button with sprite index 1 and returns true only when it is the
        // hovered object; otherwise sprites are left as they are.
        bool pronadjen = false;
        if (levelFinishedContinue == objekatPodKursorom)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            pronadjen = true;
        }
        return pronadjen;
    }

    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for the continue button and 0 for anything else.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject kliknutiObjekat)
    {
        int pritisnutoDugme = 0;

        if (levelFinishedContinue == kliknutiObjekat)
        {
            pritisnutoDugme = 1;
        }

        return pritisnutoDugme;
    }

    /// <summary>
    /// timeOfAnimationLevelFinished is shared by LevelFadeInLevelFinished,
    /// LevelFadeInLevelFinishedContinueButton and LevelFadeOutLevelFinished. Each needs a reset
    /// before it starts, or it begins past 0.25 and ends on its first frame.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0f;
    }

    /// <summary>
    /// Fades in the panel, the three ghost stars, textLevelCompleted and every text row. The
    /// continue button and the solid stars zvezdica1Velika–zvezdica3Velika are not touched here.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;

        timeOfAnimationLevelFinished += Time.deltaTime;

        float razmeraZaSkaliranje = timeOfAnimationLevelFinished / 0.25f;
        if (razmeraZaSkaliranje > 1f)
        {
            razmeraZaSkaliranje = 1f;
        }

        float vrednostAlphe = razmeraZaSkaliranje;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaZavrsena = true;
        }

        float razmeraR;
        float razmeraG;
        float razmeraB;
        float razmeraA;

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        // textLevelCompleted gets the plain grey ramp rather than a passed-in colour, so it ends
        // at opaque white.
        textLevelCompleted.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);

        razmeraR = zavrsniColorNaslov.r * razmeraZaSkaliranje;
        razmeraG = zavrsniColorNaslov.g * razmeraZaSkaliranje;
        razmeraB = zavrsniColorNaslov.b * razmeraZaSkaliranje;
        razmeraA = zavrsniColorNaslov.a * vrednostAlphe;
        textUMeniju[0].color = new Color(razmeraR, razmeraG, razmeraB, razmeraA);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            razmeraR = zavrsniKolorText.r * razmeraZaSkaliranje;
            razmeraG = zavrsniKolorText.g * razmeraZaSkaliranje;
            razmeraB = zavrsniKolorText.b * razmeraZaSkaliranje;
            razmeraA = zavrsniKolorText.a * vrednostAlphe;
            textUMeniju[i].color = new Color(razmeraR, razmeraG, razmeraB, razmeraA);
        }

        return animacijaZavrsena;
    }

    /// <summary>
    /// Takes no colours and ramps only the continue button's material over 0.25 seconds. Because it
    /// uses the shared level-finished timer, that timer must be reset after the panel fade-in
    /// finishes.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool animacijaZavrsena = false;

        timeOfAnimationLevelFinished += Time.deltaTime;

        float razmeraZaSkaliranje = timeOfAnimationLevelFinished / 0.25f;
        if (razmeraZaSkaliranje > 1f)
        {
            razmeraZaSkaliranje = 1f;
        }

        float vrednostAlphe = razmeraZaSkaliranje;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaZavrsena = true;
        }

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);

        return animacijaZavrsena;
    }

    /// <summary>
    /// The fade-out covers more than either fade-in. It also ramps the solid stars and the continue
    /// button, so every level-finished element goes from opaque white to transparent black
    /// together.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;

        timeOfAnimationLevelFinished += Time.deltaTime;

        float razmeraZaSkaliranje = 1f - timeOfAnimationLevelFinished / 0.25f;
        if (razmeraZaSkaliranje < 0f)
        {
            razmeraZaSkaliranje = 0f;
        }

        float vrednostAlphe = razmeraZaSkaliranje;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaZavrsena = true;
        }

        float razmeraR;
        float razmeraG;
        float razmeraB;
        float razmeraA;

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);
        textLevelCompleted.color = new Color(razmeraZaSkaliranje, razmeraZaSkaliranje, razmeraZaSkaliranje, vrednostAlphe);

        razmeraR = zavrsniColorNaslov.r * razmeraZaSkaliranje;
        razmeraG = zavrsniColorNaslov.g * razmeraZaSkaliranje;
        razmeraB = zavrsniColorNaslov.b * razmeraZaSkaliranje;
        razmeraA = zavrsniColorNaslov.a * vrednostAlphe;
        textUMeniju[0].color = new Color(razmeraR, razmeraG, razmeraB, razmeraA);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            razmeraR = zavrsniKolorText.r * razmeraZaSkaliranje;
            razmeraG = zavrsniKolorText.g * razmeraZaSkaliranje;
            razmeraB = zavrsniKolorText.b * razmeraZaSkaliranje;
            razmeraA = zavrsniKolorText.a * vrednostAlphe;
            textUMeniju[i].color = new Color(razmeraR, razmeraG, razmeraB, razmeraA);
        }

        return animacijaZavrsena;
    }

    /// <summary>
    /// Shows the level-finished panel, continue button, three ghost stars, the text background and
    /// the shared menu image. textLevelCompleted is reset to "0". The solid stars are not activated
    /// here, and zvezdicaScore[0] is switched on by
    /// PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished instead.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);
        zvezdica1VelikaGhost.SetActive (true);
        zvezdica2VelikaGhost.SetActive (true);
        zvezdica3VelikaGhost.SetActive(true);
        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive (true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            // stringoviZaLevelFinished must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU strings; row
            // 0 is the title and gets the larger title font size.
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

        // Title at y = 200 and row 1 offset left to (−160, 115). Rows 2–9 are stacked at the
        // origin, so only the first two rows hold visible layout on this screen.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 200f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3 (-160f, 115f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    /// <summary>
    /// Switches off both solid and ghost big stars and every score and time star up to their
    /// maximum counts, so a later activation starts with no leftover stars.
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
        //SCORE
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore[i].SetActive(false);
        }
        //TIME
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i].SetActive(false);
        }
        slikaZaTextLevelCompleted.SetActive (false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Makes every level-finished renderer, the completion text and all rows transparent black. The
    /// small score and time stars are not recoloured here.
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
    /// Resets all state for the level-finished tally animation. The score phase starts, the time
    /// phase waits, the player's points and remaining time are copied into the display counters,
    /// and every star, wait slot and index starts from zero.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        // The score phase runs first: it is flagged on here while the time phase starts off.
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;
        // The display counters start from the player's current totals, while
        // brojPoenaIgracaLevelCompleted and ukupanPrebaceniBrojPoena start at 0.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
        brojPoenaIgracaLevelCompleted = 0;
        ukupanPrebaceniBrojPoena = 0;
        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        //setovanje promenljivih vezanih za tajmere za cekanje dok se ne prenesu poeni
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            vremeCekanjaZaPrikazPoena[i] = 0f;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }


        //SCORE
        //SETOVANJE POCETNIH KOORDINATA ZA SVE ZVEZDICE
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            // Every score star starts idle, fully opaque, with its timer at 0 and positioned at
            // (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544).
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1f;
            timeOfAnimationZvezdicaIzScore[i] = 0f;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f;
        }
        //ZVEZDICA1 JE UVEK AKTIVNA NA POCETKU ANIMACIJE LEVEL COMPLETED
        zvezdicaScore[0].SetActive(true);
        // Only star 0 is both activated and marked as animating; it is the only star whose target
        // position is set in this method.
        animacijaUTokuScoreLevelCompleted[0] = true;
        // preostaloVremeDoIzpustanjaSledeceZvezdiceTime starts at 0.1 each time the animation is
        // set up.
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

        // Star 0 is aimed at (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, −40).
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40f;


        //TIME
        //SETOVANJE POCETNIH KOORDINATA ZA SVE ZVEZDICE
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            // This loop is bounded by the score-star maximum, so the time arrays need at least
            // MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED entries. Each of these time stars starts
            // idle, opaque, with timer 0, at (697, 544).
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1f;
            timeOfAnimationZvezdicaIzTime[i] = 0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f;
        }
    }
}
