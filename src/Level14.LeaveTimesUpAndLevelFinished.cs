/*
 * Resets the level's zoom view and runs three overlay menus inside the level: leave the current
 * level, time's up, and level finished. Each menu's Aktiviraj method enables its objects and fills
 * the shared textUMeniju rows. After the matching SetTimeOfAnimation...ToZero call, per-frame
 * FadeIn or FadeOut calls advance that menu's timer and tint its objects. Hover and click methods
 * compare a passed GameObject with the menu's buttons, then swap sprites from the mustra arrays or
 * return a button number. Zatamni makes a menu fully transparent and Deaktiviraj disables it. All
 * three menus write the same textUMeniju rows and slikaZaMenijeULevelu, so activating one replaces
 * another's text.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level14 : MonoBehaviour
{    
    //----------------------------------------------
    // IskljuciZumiranje
    //----------------------------------------------
    public void IskljuciZumiranje()    // resetuje vrednostZumiranja na 1 i vraca sve na pocetne pozicije
    {
        // With vrednostZumiranja at 1, every localScale set below becomes (1, 1, 1), so each
        // object is drawn at its unzoomed size.
        vrednostZumiranja = 1.0f;
        zumiranjeUkljuceno = false;           // postavlja da zumiranje NE bude ukljuceno

        // Index 0 selects the first zoomIn sprite pattern used in step 3.
        int mustraInt = 0;

        // 1. Prvo za ovaj level
        InicijalizujPromenljiveZaAnimaciju();
        // These setup calls all run before any transform below is written back.
        InicijalizujPromenljiveZaPoene();
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();
        

        // 2.
        // Pozadina
        pozadinaCentarXOsa = 0;                   // ne trebaju mi ove dve promenljive, al zbog preglednosti je
        pozadinaCentarYOsa = 0;                   // prihvatljivo
        // The background returns to the origin; z stays 1, as for every object placed in this
        // method.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
        // The scale uses the value just reset, so the background's x and y scale become 1.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);


        // 3.
        // zoomIn
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[mustraInt].GetComponent<SpriteRenderer>().sprite;
        


        // 4.
        // Predmeti
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Each item goes back to its PREDMET_KOORDINATA_X/Y entry; the loop assumes predmeti
            // and both coordinate arrays hold at least UKUPAN_BROJ_PREDMETA entries.
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }


        // 5.
        // Krugovi za varanje
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The cheat circles read the same coordinate arrays as the items, so after the reset
            // each circle sits exactly on its item.
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        
        // 6.
        // zvezdicaZaHint
        for (int i = 0; i < 8; i++)
        {
            // All 8 hint stars go to one fixed position shared by every star; this bound is a
            // literal 8, not UKUPAN_BROJ_PREDMETA.
            zvezdicaZaHint[i].transform.localPosition = new Vector3(-927, -512, 1);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        
        // 7.
        // Poeni
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)            // postavljam lokaciju i skaliranje svakog od sprajtova sa poenima
        {
            // One point sprite per item returns to its POEN_KOORDINATA_X/Y entry.
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
        // The 3000 star point sprites all go to the parent's origin, so prikazZvezdicaPoen must
        // hold at least 3000 entries.
        for (int i = 0; i < 3000; i++)                            // postavljam lokaciju i skaliranje svakog od sprajtova zvezdica sa poenima
        {
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0, 0, 1);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
    }


    // ------------------------------------------
    // LEAVE CURRENT LEVEL
    // ------------------------------------------
    //
    
    //----------------------------------------------
    // MouseOverLeaveCurrentLevel
    //----------------------------------------------
    public bool MouseOverLeaveCurrentLevel(GameObject dugme)                      // gleda da li se kursor nalazi iznad nekog od dugmica
    {                                                                               // u meniju
        // Returns false and changes no sprite when dugme is neither button or is null. Resetting the
        // sprites in that case is left to MouseNotOverLeaveCurrentLevel.
        bool mouseJeIznadDugmeta = false;

        // Hovering Yes shows its pattern sprite 1 and forces No back to sprite 0. Moving straight
        // from one button to the other therefore never leaves both highlighted.
        if (leaveCurrentLevelYes == dugme)
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;

            mouseJeIznadDugmeta = true;
        }
        // Mirror of the Yes branch. The two checks are not else-linked, but Yes and No are
        // separate objects, so only one can match.
        if (leaveCurrentLevelNo == dugme)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;

            mouseJeIznadDugmeta = true;
        }

        return mouseJeIznadDugmeta;
    }

    //----------------------------------------------
    // MouseNotOverLeaveCurrentLevel
    //----------------------------------------------
    public void MouseNotOverLeaveCurrentLevel()                                 // vraca sprajtove u pocetnu sliku nakon sto je mis
    {                                                                           // sklonjen sa objekta
        // Both buttons get pattern sprite 0, whichever one was highlighted before.
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    //----------------------------------------------
    // PritisnutoDugmeLeaveCurrentLevel
    //----------------------------------------------
    // vraca broj kliknutog dugmeta
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject dugme)     // 1 - YES, 2 - NO
    {
        // 0 means no button matched, including a null dugme. Yes and No are separate objects, so at
        // most one branch can match.
        int brojKliknutogGameObject = 0;

        if (leaveCurrentLevelYes == dugme)
        {
            brojKliknutogGameObject = 1;
        }
        if (leaveCurrentLevelNo == dugme)
        {
            brojKliknutogGameObject = 2;
        }

        return brojKliknutogGameObject;
    }

    //----------------------------------------------
    // SetTimeOfAnimationLeaveCurrentLevelToZero
    //----------------------------------------------
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        // Call this before each fade pass. LevelFadeInLeaveCurrentLevel and
        // LevelFadeOutLeaveCurrentLevel both add to this one timer and never reset it. A fade-out
        // started without a reset therefore sees a time already past 0.25 s and jumps straight to
        // transparent.
        timeOfAnimationLeaveCurrentLevel = 0;
    }

    //----------------------------------------------
    // LevelFadeInLeaveCurrentLevel
    //----------------------------------------------
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;
        // Called once per frame, so the timer holds the time elapsed since the last reset.
        // Example: at 0.1 s elapsed, color = 0.1 / 0.25 = 0.4.
        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float color = timeOfAnimationLeaveCurrentLevel / 0.25f;
        if (color > 1)              // uzimam > umesto >= kako bi animiranje bilo uljusnije
        {
            color = 1;
        }

        // Alpha follows the same ramp, so over 0.25 s the menu both brightens from black and
        // becomes opaque.
        float alpha = color;

        // Done is reported only on frames past 0.25 s, and by then color is already clamped to 1,
        // so the frame that returns true also draws the final state. Example: with 0.1 s frames
        // the timer is 0.3 on the third call, color clamps from 1.2 to 1, and true is returned.
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            animacijaZavrsena = true;
        }

        // ----------------- POZADINA U MENIJU ---------------------------------
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        // The buttons get the same gray tint as the panel, so their sprite colors are multiplied
        // toward black while they fade.
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);


        // ----------------- TEXT U MENIJU ---------------------
        // Text
        // Prvi red (naslov)
        float r = zavrsniColorNaslov.r * color;
        float g = zavrsniColorNaslov.g * color;
        float b = zavrsniColorNaslov.b * color;
        float a = zavrsniColorNaslov.a * alpha;
        // The title row's color is the caller's zavrsniColorNaslov scaled by the ramp in every
        // channel. At ramp 1 it is exactly that color and at ramp 0 it is transparent black.
        textUMeniju[0].color = new Color(r, g, b, a);

        // Rows 1 up to UKUPAN_BROJ_REDOVA_U_MENIJU - 1 all get zavrsniKolorText, including the
        // rows AktivirajLeaveCurrentLevel parks at the origin.
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * color;
            g = zavrsniKolorText.g * color;
            b = zavrsniKolorText.b * color;
            a = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(r, g, b, a);
        }
        return animacijaZavrsena;
    }

    //----------------------------------------------
    // LevelFadeOutLeaveCurrentLevel
    //----------------------------------------------
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;
        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        // Reverse ramp on the same timer: 0.1 s after the reset, color = 1 - 0.4 = 0.6. Past 0.25
        // s it would go negative, so it is clamped to 0.
        float color = 1.0f - timeOfAnimationLeaveCurrentLevel / 0.25f;
        if (color < 0)              // uzimam < umesto <= kako bi animiranje bilo uljusnije
        {
            color = 0;
        }
        // Alpha tracks color, so the panel darkens and turns transparent at the same rate.
        float alpha = color;

        // Same 0.25 s threshold as the fade-in; the frame that returns true has already drawn
        // everything at color 0.
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            animacijaZavrsena = true;
        }

        // ----------------- POZADINA U MENIJU ---------------------------------
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);


        // ----------------- TEXT U MENIJU ---------------------
        // Text
        // Prvi red (naslov)
        float r = zavrsniColorNaslov.r * color;
        float g = zavrsniColorNaslov.g * color;
        float b = zavrsniColorNaslov.b * color;
        float a = zavrsniColorNaslov.a * alpha;
        // Title and body rows move from the caller's target colors toward transparent black,
        // mirroring the fade-in.
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * color;
            g = zavrsniKolorText.g * color;
            b = zavrsniKolorText.b * color;
            a = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(r, g, b, a);
        }
        return animacijaZavrsena;
    }

    //----------------------------------------------
    // AktivirajLeaveCurrentLevel
    //----------------------------------------------
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
    {
        // ----------------- POZADINA U MENIJU ---------------------------------
        leaveCurrentLevelPozadina.SetActive(true);
        // slikaZaMenijeULevelu is shared by all three menus; each Aktiviraj method turns it on and
        // each Deaktiviraj method turns it off.
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        // ----------------- TEXT U MENIJU ---------------------
        // Text
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            // stringoviZaLeaveCurrentLevel must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU strings,
            // or this indexing throws. Index 0 is the title and gets fontSizeNaslov; every other
            // row gets fontSizeText.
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

        // NASLOV ZA LEAVE CURRENT LEVEL MENI
        textUMeniju[0].transform.localPosition = new Vector3(0, 150, 1);

        // PRVI RED ZA LEAVE CURRENT LEVEL MENI
        textUMeniju[1].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1);

        // DRUGI RED ZA LEAVE CURRENT LEVEL MENI
        textUMeniju[2].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1);

        // Ostali redovi. Svi su HIDDEN
        for (int red = 3; red < 10; red++)
        {
            // Rows 3 to 9 are stacked at the origin, and the fixed bound 10 means textUMeniju
            // needs at least 10 entries. These rows still get their text above, and the fade
            // methods color them like the other rows.
            textUMeniju[red].transform.localPosition = new Vector3(0, 0, 1);
        }
    }

    //----------------------------------------------
    // DeaktivirajLeaveCurrentLevel
    //----------------------------------------------
    public void DeaktivirajLeaveCurrentLevel()
    {
        // Only the objects enabled by AktivirajLeaveCurrentLevel are turned off; text, colors and
        // the animation timer keep their values.
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets the panel, both buttons and every text row to transparent black, the same state
    /// LevelFadeOutLeaveCurrentLevel reaches at its end. A following fade-in then starts from
    /// invisible.
    /// </summary>
    public void ZatamniLeaveCurrentLevel()
    {
        // ----------------- POZADINA U MENIJU ---------------------------------
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        // ----------------- TEXT U MENIJU ---------------------
        // Text
        for (int red = 0; red < UKUPAN_BROJ_REDOVA_U_MENIJU; red++)
        {
            textUMeniju[red].color = new Color(0, 0, 0, 0);
        }
    }



    // -----------------------------------------------------
    // TIMES UP
    // -----------------------------------------------------
    //

    //----------------------------------------------
    // MouseOverTimesUp
    //----------------------------------------------
    public bool MouseOverTimesUp(GameObject dugme)                    // gleda da li se kursor nalazi iznad nekog od dugmica
    {                                                               // u meniju
        // Returns false and leaves the sprite as it is when dugme is not the retry button.
        // MouseNotOverTimesUp puts back the normal sprite.
        bool mouseJeIznadDugmeta = false;

        // This menu has a single button, so unlike the leave menu there is no second sprite to
        // reset on hover.
        if (timesUpTryAgain == dugme)
        {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;

            mouseJeIznadDugmeta = true;
        }

        return mouseJeIznadDugmeta;
    }

    //----------------------------------------------
    // MouseNotOverTimesUp
    //----------------------------------------------
    public void MouseNotOverTimesUp()                               // vraca sprajtove u pocetnu sliku nakon sto je mis
    {                                                               // sklonjen sa objekta
        // Puts back pattern sprite 0 whether or not the button was highlighted.
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    //----------------------------------------------
    // PritisnutoDugmeTimesUp
    //----------------------------------------------
    // vraca broj kliknutog dugmeta
    public int PritisnutoDugmeTimesUp(GameObject dugme)     // 1 - Try Again
    {
        int brojKliknutogGameObject = 0;

        // Any other object, including null, leaves the result at 0.
        if (timesUpTryAgain == dugme)
        {
            brojKliknutogGameObject = 1;
        }

        return brojKliknutogGameObject;
    }

    //----------------------------------------------
    // SetTimeOfAnimationTimesUpToZero
    //----------------------------------------------
    public void SetTimeOfAnimationTimesUpToZero()
    {
        // Shared by LevelFadeInTimesUp and LevelFadeOutTimesUp. Reset it before each fade, or the
        // second fade starts already past 0.25 s.
        timeOfAnimationTimesUp = 0;
    }

    //----------------------------------------------
    // LevelFadeInTimesUp
    //----------------------------------------------
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;
        timeOfAnimationTimesUp += Time.deltaTime;
        // Same 0.25 s linear ramp as the leave menu, but on this menu's own timer, so the two
        // menus' fades do not affect each other.
        float color = timeOfAnimationTimesUp / 0.25f;
        if (color > 1)              // uzimam > umesto >= kako bi animiranje bilo uljusnije
        {
            color = 1;
        }

        float alpha = color;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            animacijaZavrsena = true;
        }

        // ----------------- POZADINA U MENIJU ---------------------------------
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        // The retry button fades with the panel; this menu has no second button.
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);

        // ----------------- TEXT U MENIJU ---------------------
        // Text
        // Prvi red (naslov)
        float r = zavrsniColorNaslov.r * color;
        float g = zavrsniColorNaslov.g * color;
        float b = zavrsniColorNaslov.b * color;
        float a = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * color;
            g = zavrsniKolorText.g * color;
            b = zavrsniKolorText.b * color;
            a = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(r, g, b, a);
        }
        return animacijaZavrsena;
    }

    //----------------------------------------------
    // LevelFadeOutTimesUp
    //----------------------------------------------
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;
        timeOfAnimationTimesUp += Time.deltaTime;
        // Reverse ramp: color = 1 - elapsed / 0.25, clamped at 0 once elapsed passes 0.25 s.
        float color = 1.0f - timeOfAnimationTimesUp / 0.25f;
        if (color < 0)              // uzimam < umesto <= kako bi animiranje bilo uljusnije
        {
            color = 0;
        }

        float alpha = color;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            animacijaZavrsena = true;
        }

        // ----------------- POZADINA U MENIJU ---------------------------------
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);

        // ----------------- TEXT U MENIJU ---------------------
        // Text
        // Prvi red (naslov)
        float r = zavrsniColorNaslov.r * color;
        float g = zavrsniColorNaslov.g * color;
        float b = zavrsniColorNaslov.b * color;
        float a = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * color;
            g = zavrsniKolorText.g * color;
            b = zavrsniKolorText.b * color;
            a = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(r, g, b, a);
        }
        return animacijaZavrsena;
    }

    //----------------------------------------------
    // AktivirajTimesUp
    //----------------------------------------------
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        timesUpPozadina.SetActive(true);
        timesUpTryAgain.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            // stringoviZaTimesUp must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU strings; row 0
            // gets the title font size.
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

        // NASLOV ZA TIMES UP MENI
        textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);

        // PRVI RED ZA TIMES UP MENI
        textUMeniju[1].transform.localPosition = new Vector3(0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);

        // DRUGI RED ZA TIMES UP MENI
        textUMeniju[2].transform.localPosition = new Vector3(0, 60, 1);
        // Rows 2 to 4 get fixed heights, so this menu lays out a title and four lines, where the
        // leave menu lays out two.
        textUMeniju[3].transform.localPosition = new Vector3(0, -20, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0, -80, 1);

        // Ostali redovi. Svi su HIDDEN
        for (int red = 5; red < 10; red++)
        {
            // Rows 5 to 9 are parked at the origin; the bound again assumes at least 10 text rows.
            textUMeniju[red].transform.localPosition = new Vector3(0, 0, 1);
        }
    }

    //----------------------------------------------
    // DeaktivirajTimesUp
    //----------------------------------------------
    public void DeaktivirajTimesUp()
    {
        // Turns off only what AktivirajTimesUp turned on.
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Transparent black for the panel, the retry button and all text rows, matching the end state
    /// of LevelFadeOutTimesUp.
    /// </summary>
    public void ZatamniTimesUp()
    {
        // ----------------- POZADINA U MENIJU ---------------------------------
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        // ----------------- TEXT U MENIJU ---------------------
        // Text
        for (int red = 0; red < UKUPAN_BROJ_REDOVA_U_MENIJU; red++)
        {
            textUMeniju[red].color = new Color(0, 0, 0, 0);
        }
    }




    // -----------------------------------------------------
    // LEVEL FINISHED
    // -----------------------------------------------------
    //

    //----------------------------------------------
    // MouseOverLevelFinished
    //----------------------------------------------
    public bool MouseOverLevelFinished(GameObject dugme)                      // gleda da li se kursor nalazi iznad nekog od dugmica
    {                                                               // u meniju
        bool mouseJeIznadDugmeta = false;

        // Hovering highlights only Continue with sprite 1; MouseNotOverLevelFinished restores
        // sprite 0.
        if (levelFinishedContinue == dugme)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;

            mouseJeIznadDugmeta = true;
        }

        return mouseJeIznadDugmeta;
    }

    //----------------------------------------------
    // MouseNotOverLevelFinished
    //----------------------------------------------
    public void MouseNotOverLevelFinished()                                 // vraca sprajtove u pocetnu sliku nakon sto je mis
    {                                                               // sklonjen sa objekta
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    //----------------------------------------------
    // PritisnutoDugmeLevelFinished
    //----------------------------------------------
    // vraca broj kliknutog dugmeta
    public int PritisnutoDugmeLevelFinished(GameObject dugme)     // 1 - Continue
    {
        int brojKliknutogGameObject = 0;

        // Any object other than Continue returns 0.
        if (levelFinishedContinue == dugme)
        {
            brojKliknutogGameObject = 1;
        }

        return brojKliknutogGameObject;
    }

    //----------------------------------------------
    // SetTimeOfAnimationLevelFinishedToZero
    //----------------------------------------------
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        // One timer serves LevelFadeInLevelFinished, LevelFadeInLevelFinishedContinueButton and
        // LevelFadeOutLevelFinished, so reset it before each of them.
        timeOfAnimationLevelFinished = 0;
    }

    //----------------------------------------------
    // LevelFadeInLevelFinished
    //----------------------------------------------
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;
        timeOfAnimationLevelFinished += Time.deltaTime;
        float color = timeOfAnimationLevelFinished / 0.25f;
        if (color > 1)              // uzimam > umesto >= kako bi animiranje bilo uljusnije
        {
            color = 1;
        }

        float alpha = color;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaZavrsena = true;
        }

        // ----------------- POZADINA U MENIJU ---------------------------------
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        // This fade-in covers only the panel, the ghost stars and the completed text. The solid
        // stars are not touched, and Continue gets its own fade in
        // LevelFadeInLevelFinishedContinueButton.
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        // textLevelCompleted gets the plain gray ramp, not zavrsniColorNaslov or zavrsniKolorText,
        // so at ramp 1 it is white and opaque.
        textLevelCompleted.color = new Color(color, color, color, alpha);


        // ----------------- TEXT U MENIJU ---------------------
        // Text
        // Prvi red (naslov)
        float r = zavrsniColorNaslov.r * color;
        float g = zavrsniColorNaslov.g * color;
        float b = zavrsniColorNaslov.b * color;
        float a = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * color;
            g = zavrsniKolorText.g * color;
            b = zavrsniKolorText.b * color;
            a = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(r, g, b, a);
        }
        return animacijaZavrsena;
    }

    //----------------------------------------------
    // LevelFadeInLevelFinishedContinueButton
    //----------------------------------------------
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool animacijaZavrsena = false;
        // Advances the same timer as the panel fade-in. Without a reset in between, the timer is
        // already past 0.25 s, so the first call draws the button fully shown and returns true.
        timeOfAnimationLevelFinished += Time.deltaTime;
        float color = timeOfAnimationLevelFinished / 0.25f;
        if (color > 1)              // uzimam > umesto >= kako bi animiranje bilo uljusnije
        {
            color = 1;
        }

        float alpha = color;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaZavrsena = true;
        }

        // Only the Continue button's material changes; every other object keeps what the panel
        // fade left.
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);


        return animacijaZavrsena;
    }

    //----------------------------------------------
    // LevelFadeOutLevelFinished
    //----------------------------------------------
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;
        timeOfAnimationLevelFinished += Time.deltaTime;
        // Reverse ramp on the shared level-finished timer, clamped at 0.
        float color = 1.0f - timeOfAnimationLevelFinished / 0.25f;
        if (color < 0)              // uzimam < umesto <= kako bi animiranje bilo uljusnije
        {
            color = 0;
        }

        float alpha = color;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaZavrsena = true;
        }

        // ----------------- POZADINA U MENIJU ---------------------------------
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        // Unlike the fade-in, the fade-out also covers the solid stars and Continue, so every
        // object this menu can show darkens together.
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        textLevelCompleted.color = new Color(color, color, color, alpha);


        // ----------------- TEXT U MENIJU ---------------------
        // Text
        // Prvi red (naslov)
        float r = zavrsniColorNaslov.r * color;
        float g = zavrsniColorNaslov.g * color;
        float b = zavrsniColorNaslov.b * color;
        float a = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * color;
            g = zavrsniKolorText.g * color;
            b = zavrsniKolorText.b * color;
            a = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(r, g, b, a);
        }
        return animacijaZavrsena;
    }

    //----------------------------------------------
    // AktivirajLevelFinished
    //----------------------------------------------
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);
        // Only the ghost stars are enabled here. The solid stars and the
        // zvezdicaScore/zvezdicaTime stars are not, yet DeaktivirajLevelFinished disables them
        // all.
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);
        // The completed text is set back to "0" each time this menu opens.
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

        // NASLOV ZA LEVEL FINISHED MENI
        textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);

        // PRVI RED ZA LEVEL FINISHED MENI
        textUMeniju[1].transform.localPosition = new Vector3(-160, 115, 1);

        // DRUGI RED ZA LEVEL FINISHED MENI
        textUMeniju[2].transform.localPosition = new Vector3(0, 0, 1);

        // Ostali redovi. Svi su HIDDEN
        for (int red = 3; red < 10; red++)
        {
            // Rows 3 to 9 are parked at the origin; row 2 is also placed at the origin above.
            textUMeniju[red].transform.localPosition = new Vector3(0, 0, 1);
        }
    }

    //----------------------------------------------
    // DeaktivirajLevelFinished
    //----------------------------------------------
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
        // Every score star and every time star is disabled, whether or not its animation had
        // started.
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
    /// Transparent black for every object the level-finished fades touch, solid and ghost stars
    /// included, plus all text rows.
    /// </summary>
    public void ZatamniLevelFinished()
    {
        // ----------------- POZADINA U MENIJU ---------------------------------
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        textLevelCompleted.color = new Color(0, 0, 0, 0);

        // ----------------- TEXT U MENIJU ---------------------
        // Text
        for (int red = 0; red < UKUPAN_BROJ_REDOVA_U_MENIJU; red++)
        {
            textUMeniju[red].color = new Color(0, 0, 0, 0);
        }
    }

    //----------------------------------------------
    // PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished
    //----------------------------------------------
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        // The score stars animate first; the time part starts with its flag set to false.
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;
        // The displayed score and time start from the player's current totals.
        // brojPoenaIgracaLevelCompleted and ukupanPrebaceniBrojPoena start at 0.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
        brojPoenaIgracaLevelCompleted = 0;
        ukupanPrebaceniBrojPoena = 0;
        // All three indices start at 0.
        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        // inicijalizacija pocetnih vrednosti
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            // Each of the MAX_BROJ_FREJMOVA_ZA_CEKANJE wait slots is cleared: its wait time is 0,
            // it is not running, and it carries 0 points.
            vremeCekanjaZaPrikazPoena[i] = 0;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }


        // 1.
        // ------------- SCORE -------------------
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)         // postavlja sve zvezdice iz Score da nisu u animaciji
        {
            animacijaUTokuScoreLevelCompleted[i] = false;        // proverava koja od zvezdica je u animiranju i tek tada pomera nju
            // Every score star starts fully opaque, with its own timer at 0, at start X
            // POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X and start Y 544.
            alphaZvezdiceIzScore[i] = 1;
            timeOfAnimationZvezdicaIzScore[i] = 0;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544;
        }
        // inicijalizuje da je prva zvezdica u animaciji
        zvezdicaScore[0].SetActive(true);
        // Only star 0 is both enabled and flagged as animating; every other score star stays
        // flagged false.
        animacijaUTokuScoreLevelCompleted[0] = true;          // inicijalizujem da je krenula sa radom prva zvezdica i da ide u animiranje



        // inicijalizacija preostalog vremena do ispustanja sledece zvezdice
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

        // Inicijalizacija koordinata krajnje pozicije prve zvezdice iz Score
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        // Only star 0 gets an end point here, at X ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X and Y
        // -40; the other entries keep their previous values.
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;


        // 2.
        // ------------- TIME --------------------
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)                 // sve zvezdice iz Time stavlja u pocetni polozaj
        {
            // Time stars are reset to start X 697 and start Y 544, opaque and not animating.
            // Unlike the score part, none of them is enabled or flagged here.
            animacijaUTokuTimeLevelCompleted[i] = false;       // proverava koja od zvezdica je u animiranju i tek tada pomera nju
            alphaZvezdiceIzTime[i] = 1;
            timeOfAnimationZvezdicaIzTime[i] = 0;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544;
        }
    }
}
