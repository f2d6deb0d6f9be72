/*
 * Lets the player drag the zoomed scene with the mouse, resets the zoom, and drives the three
 * in-level overlays: leave level, time's up and level finished. PomeriElementeZbogZumiranja turns
 * cursor movement into a world-space delta. It limits that delta, or replaces it while a hint is
 * running, and then shifts the background, every object, its cheat circle and its points display
 * by the same amount. IskljuciZumiranje puts the scale back to 1 and moves everything back to its
 * constant start coordinates. Each overlay follows the same call order: Aktiviraj fills the shared
 * textUMeniju rows and shows the objects; the hover and click methods handle the buttons; the
 * timer is reset to zero; and a fade-in or fade-out method is called repeatedly until it returns
 * true. All three overlays write to textUMeniju and slikaZaMenijeULevelu, so the overlay activated
 * last owns their text, font sizes and positions.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level03 : MonoBehaviour 
{
    /// <summary>
    /// Each call moves the whole scene by the cursor movement since the previous call. The result
    /// is kept in mousePos, oldMousePos and deltaMousePos, so the method depends on being called
    /// repeatedly with the button state changing between calls.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {
        // While the left button is held, the previous cursor position becomes the old one before
        // the new one is read, so the delta is the movement since the last call.
        if (Input.GetMouseButton(0) == true)
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            Vector3 coordinates = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = coordinates.x;
            mousePosY = coordinates.y;
        }
        else
        {
            // With the button released, old and new positions are made equal. This gives a zero
            // delta, and the first held call starts from the current cursor position rather than
            // from a stale one, so the scene does not jump.
            Vector3 coordinates = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = coordinates.x;
            mousePosY = coordinates.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        // A cursor below world y -384 is treated as not dragging. For example, at mousePosY = -400
        // the old position is reset to the current one, so both deltas become 0 and nothing moves.
        if (mousePosY > -384.0f)
        {
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }
        else
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }
        // The ratio is about 1.7778; times 1152 it gives 2048, so half of it (1024) is the
        // horizontal limit for the background centre. The vertical limit below is 1152/2 = 576.
        float ratioEkrana = (1280.0f / 720.0f);
        // While a hint runs, mouse movement is discarded. Each call instead applies a fixed
        // 20-unit step that pushes the hinted object toward the centre until it lies within the
        // limits below.
        if (hintUToku == true)
        {
            deltaMousePosX = 0.0f;
            deltaMousePosY = 0.0f;
            // Horizontal hint limit: 1024 - 150 = 874 units from the centre, on either side.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = (((ratioEkrana * 1152.0f) / 2.0f) - 150.0f);
            // The vertical limit is asymmetric: 426 for an object above y = 0 and 234 for one at
            // or below it.
            if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
            }
            // The delta was zeroed above, so x and y are just the absolute current coordinates of
            // the hinted object.
            float x = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float y = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            // The step goes toward the centre. For an object at x = 900: 900 > 874 and x > 0, so
            // the delta is -20; the next calls give 880, then 860, after which x is within the
            // limit and stepping stops.
            if (x > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                {
                    deltaMousePosX = -20.0f;
                }
                else
                {
                    deltaMousePosX = 20.0f;
                }
            }
            // Same for Y. For an object at y = -250: 250 > 234 and y <= 0, so the delta is +20
            // until |y| drops to 234 or below.
            if (y > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                {
                    deltaMousePosY = -20.0f;
                }
                else
                {
                    deltaMousePosY = 20.0f;
                }

            }
        }
        


        // The background centre is clamped to [-1024, 1024]: the delta is cut so the centre lands
        // exactly on the bound. For a centre at 1000 with delta 50, the delta becomes 24 and the
        // centre ends at 1024. Hint steps are clamped the same way, so they can be shortened.
        if (pozadinaCentarXOsa + deltaMousePosX > (ratioEkrana * 1152.0f) / 2.0f)
        {
            deltaMousePosX = (ratioEkrana * 1152.0f) / 2.0f - pozadinaCentarXOsa;
        }
        if (pozadinaCentarXOsa + deltaMousePosX < -(ratioEkrana * 1152.0f) / 2.0f)
        {
            deltaMousePosX = -(ratioEkrana * 1152.0f) / 2.0f - pozadinaCentarXOsa;
        }
        // Vertical clamp to [-576, 576], using the same cut-the-delta rule.
        if (pozadinaCentarYOsa + deltaMousePosY > 1152.0f / 2)
        {
            deltaMousePosY = 1152.0f / 2 - pozadinaCentarYOsa;
        }
        if (pozadinaCentarYOsa + deltaMousePosY < -1152.0f / 2)
        {
            deltaMousePosY = -1152.0f / 2 - pozadinaCentarYOsa;
        }

        // One clamped delta is added to the background and to every object and points position, so
        // they keep their relative layout. Those arrays therefore hold the current, already
        // shifted positions.
        pozadinaCentarXOsa += deltaMousePosX;
        pozadinaCentarYOsa += deltaMousePosY;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
            aktuelnaPozicijaXPoen[i] += deltaMousePosX;
            aktuelnaPozicijaYPoen[i] += deltaMousePosY;
        }
        // The background is written at z = 1 and objects, circles and points at z = 0. The cheat
        // circle reuses the object's position, so it stays centred on its object.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
        }
    }

    /// <summary>
    /// Undoes zooming and panning. The four init calls run first, and then every transform is
    /// written from the constant start coordinates, with the scale set from vrednostZumiranja (now
    /// 1).
    /// </summary>
    public void IskljuciZumiranje()
    {
        vrednostZumiranja = 1.0f;
        zumiranjeUkljuceno = false;
        // This stays 0, so the zoom-in button always gets the sprite of the first mustraZoomIn
        // entry.
        int zoomingClosenessIndicator;
        zoomingClosenessIndicator = 0;
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();
        // The background centre is reset to the origin. Later pans then measure their ±1024 / ±576
        // clamp from the unzoomed position.
        pozadinaCentarXOsa = 0.0f;
        pozadinaCentarYOsa = 0.0f;
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomingClosenessIndicator].GetComponent<SpriteRenderer>().sprite;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Unlike PomeriElementeZbogZumiranja, which uses z = 0, the reset writes objects and
            // circles at z = 1.
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        // Exactly 8 hint stars are moved to the fixed point (-927, -512) and rescaled;
        // zvezdicaZaHint needs at least 8 entries.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].transform.localPosition = new Vector3(-927.0f, -512.0f, 1.0f);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        // All 3000 prikazZvezdicaPoen entries are moved to the origin, so that array must hold at
        // least 3000 objects.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
    }

    /// <summary>
    /// Returns true when objekatPodKursorom is either button. The hovered button gets sprite 1 and
    /// the other is forced to sprite 0, so only one is highlighted at a time.
    /// </summary>
    public bool MouseOverLeaveCurrentLevel(GameObject objekatPodKursorom)
    {
        bool result = false;
        if (leaveCurrentLevelYes == objekatPodKursorom)
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            result = true;
        }
        // The two checks are independent ifs. If the same object were both buttons, the No branch
        // would run last and its sprite choice would win.
        if (leaveCurrentLevelNo == objekatPodKursorom)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Puts both leave buttons back to their normal sprite (index 0), for when the cursor is on
    /// neither.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Maps a clicked object to a code: 1 for Yes, 2 for No, and 0 for anything else, including
    /// null.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject kliknutiObjekat)
    {
        int result = 0;
        if (leaveCurrentLevelYes == kliknutiObjekat)
        {
            result = 1;
        }
        if (leaveCurrentLevelNo == kliknutiObjekat)
        {
            result = 2;
        }
        return result;
    }

    /// <summary>
    /// Fade-in and fade-out both add to this one timer, so it must be reset before each fade.
    /// Without the reset, a fade-out started after a finished fade-in would begin past 0.25 s, drop
    /// straight to 0 and return true on its first call.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0.0f;
    }

    /// <summary>
    /// Each call adds Time.deltaTime to the timer and sets brightness to elapsed/0.25, clamped to
    /// 1. With deltaTime = 0.1, successive calls give 0.4, 0.8 and 1.0. True is returned only once
    /// the timer strictly exceeds 0.25 s, which is the third call here (0.3). A call that lands
    /// exactly on 0.25 returns false, so one more call is needed.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool result = false;
        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float osvetljenost = timeOfAnimationLeaveCurrentLevel / 0.25f;
        if (osvetljenost > 1.0f)
        {
            osvetljenost = 1.0f;
        }
        float vidljivost = osvetljenost;
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            result = true;
        }
        // The sprite tint uses brightness for RGB and alpha alike, so the sprites rise from
        // transparent black to full white.
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        // Row 0 (title) is scaled from zavrsniColorNaslov and rows 1 onward from zavrsniKolorText.
        // Each channel is multiplied by brightness, so the text ends exactly at the passed
        // colours.
        float crvenaKomponentaBoje = zavrsniColorNaslov.r * osvetljenost;
        float zelenaKomponentaBoje = zavrsniColorNaslov.g * osvetljenost;
        float plavaKomponentaBoje = zavrsniColorNaslov.b * osvetljenost;
        float alfaKomponentaBoje = zavrsniColorNaslov.a * vidljivost;
        textUMeniju[0].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            crvenaKomponentaBoje = zavrsniKolorText.r * osvetljenost;
            zelenaKomponentaBoje = zavrsniKolorText.g * osvetljenost;
            plavaKomponentaBoje = zavrsniKolorText.b * osvetljenost;
            alfaKomponentaBoje = zavrsniKolorText.a * vidljivost;
            textUMeniju[i].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
        }

        return result;
    }

    /// <summary>
    /// Mirror of the fade-in: brightness is 1 - elapsed/0.25, clamped at 0. For example, 0.1 s
    /// gives 0.6. True is returned once elapsed exceeds 0.25 s.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool result = false;
        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float osvetljenost = 1 - (timeOfAnimationLeaveCurrentLevel / 0.25f);
        if (osvetljenost < 0.0f)
        {
            osvetljenost = 0.0f;
        }
        float vidljivost = osvetljenost;
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            result = true;
        }
        // The sprites fade to transparent black and the text to transparent, darkened versions of
        // the passed colours.
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        float crvenaKomponentaBoje = zavrsniColorNaslov.r * osvetljenost;
        float zelenaKomponentaBoje = zavrsniColorNaslov.g * osvetljenost;
        float plavaKomponentaBoje = zavrsniColorNaslov.b * osvetljenost;
        float alfaKomponentaBoje = zavrsniColorNaslov.a * osvetljenost;
        textUMeniju[0].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            crvenaKomponentaBoje = zavrsniKolorText.r * osvetljenost;
            zelenaKomponentaBoje = zavrsniKolorText.g * osvetljenost;
            plavaKomponentaBoje = zavrsniKolorText.b * osvetljenost;
            alfaKomponentaBoje = zavrsniKolorText.a * osvetljenost;
            textUMeniju[i].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
        }
        return result;
    }

    /// <summary>
    /// Shows the leave overlay and fills the shared text rows. stringoviZaLeaveCurrentLevel must
    /// have at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, and row 0 gets the title font size.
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
        // Only rows 0 to 2 get real positions. Rows 3 to 9 are parked at the local origin, but
        // they still receive text from the strings array. Indexing up to 9 requires textUMeniju to
        // hold at least 10 entries.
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
    /// Only hides the objects; colours, texts and the timer are left as they were.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets every overlay sprite and text row to transparent black, which is the same state the
    /// fade-in produces at elapsed time 0.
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
    /// There is only one button here, so unlike the leave overlay no other sprite is reset. Returns
    /// true only when the try-again button is under the cursor.
    /// </summary>
    public bool MouseOverTimesUp(GameObject objekatPodKursorom)
    {
        bool result = false;
        if (timesUpTryAgain == objekatPodKursorom)
        {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            result = true;
        }
        return result;
    }

    public void MouseNotOverTimesUp()
    {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for the try-again button and 0 for anything else.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject kliknutiObjekat)
    {
        int result = 0;
        if (timesUpTryAgain == kliknutiObjekat)
        {
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Shared by LevelFadeInTimesUp and LevelFadeOutTimesUp; reset it before each fade, as with the
    /// leave timer.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0.0f;
    }

    /// <summary>
    /// Same 0.25 s ramp as the leave fade-in, applied to the time's-up background and button. Alpha
    /// uses osvetljenost directly, which equals vidljivost here.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool result = false;
        timeOfAnimationTimesUp += Time.deltaTime;
        float osvetljenost = timeOfAnimationTimesUp / 0.25f;
        if (osvetljenost > 1.0f)
        {
            osvetljenost = 1.0f;
        }
        float vidljivost = osvetljenost;
        if (timeOfAnimationTimesUp > 0.25f)
        {
            result = true;
        }
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        float crvenaKomponentaBoje = zavrsniColorNaslov.r * osvetljenost;
        float zelenaKomponentaBoje = zavrsniColorNaslov.g * osvetljenost;
        float plavaKomponentaBoje = zavrsniColorNaslov.b * osvetljenost;
        float alfaKomponentaBoje = zavrsniColorNaslov.a * osvetljenost;
        textUMeniju[0].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            crvenaKomponentaBoje = zavrsniKolorText.r * osvetljenost;
            zelenaKomponentaBoje = zavrsniKolorText.g * osvetljenost;
            plavaKomponentaBoje = zavrsniKolorText.b * osvetljenost;
            alfaKomponentaBoje = zavrsniKolorText.a * osvetljenost;
            textUMeniju[i].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
        }

        return result;
    }

    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool result = false;
        timeOfAnimationTimesUp += Time.deltaTime;
        float osvetljenost = 1 - (timeOfAnimationTimesUp / 0.25f);
        if (osvetljenost < 0.0f)
        {
            osvetljenost = 0.0f;
        }
        float vidljivost = osvetljenost;
        if (timeOfAnimationTimesUp > 0.25f)
        {
            result = true;
        }
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        float crvenaKomponentaBoje = zavrsniColorNaslov.r * osvetljenost;
        float zelenaKomponentaBoje = zavrsniColorNaslov.g * osvetljenost;
        float plavaKomponentaBoje = zavrsniColorNaslov.b * osvetljenost;
        float alfaKomponentaBoje = zavrsniColorNaslov.a * osvetljenost;
        textUMeniju[0].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            crvenaKomponentaBoje = zavrsniKolorText.r * osvetljenost;
            zelenaKomponentaBoje = zavrsniKolorText.g * osvetljenost;
            plavaKomponentaBoje = zavrsniKolorText.b * osvetljenost;
            alfaKomponentaBoje = zavrsniKolorText.a * osvetljenost;
            textUMeniju[i].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
        }
        return result;
    }

    /// <summary>
    /// Same filling rules as AktivirajLeaveCurrentLevel, but with no separate No button.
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
        // Rows 0 to 4 are stacked at y = 200, the constant first-row Y, 60, -20 and -80; rows 5 to
        // 9 are parked at the origin.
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
    /// Hides the time's-up objects and the shared menu image; colours and the timer are left as
    /// they were.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Transparent-black starting state for the time's-up fade-in, over the same text rows the
    /// overlay uses.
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
    /// Highlights the continue button with sprite 1 and returns true only when it is the object
    /// under the cursor.
    /// </summary>
    public bool MouseOverLevelFinished(GameObject objekatPodKursorom)
    {
        bool result = false;
        if (levelFinishedContinue == objekatPodKursorom)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            result = true;
        }
        return result;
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
        int result = 0;
        if (levelFinishedContinue == kliknutiObjekat)
        {
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// One timer serves three methods: the main fade-in, the continue-button fade-in and the
    /// fade-out. A reset is needed before each one, or it will begin already complete.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0.0f;
    }

    /// <summary>
    /// Fades in the background, the three ghost stars, textLevelCompleted (plain white scaled by
    /// brightness) and the menu text. The continue button is not touched here; it has its own fade
    /// method.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool result = false;
        timeOfAnimationLevelFinished += Time.deltaTime;
        float osvetljenost = timeOfAnimationLevelFinished / 0.25f;
        if (osvetljenost > 1.0f)
        {
            osvetljenost = 1.0f;
        }
        float vidljivost = osvetljenost;
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            result = true;
        }
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        textLevelCompleted.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        float crvenaKomponentaBoje = zavrsniColorNaslov.r * osvetljenost;
        float zelenaKomponentaBoje = zavrsniColorNaslov.g * osvetljenost;
        float plavaKomponentaBoje = zavrsniColorNaslov.b * osvetljenost;
        float alfaKomponentaBoje = zavrsniColorNaslov.a * vidljivost;
        textUMeniju[0].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            crvenaKomponentaBoje = zavrsniKolorText.r * osvetljenost;
            zelenaKomponentaBoje = zavrsniKolorText.g * osvetljenost;
            plavaKomponentaBoje = zavrsniKolorText.b * osvetljenost;
            alfaKomponentaBoje = zavrsniKolorText.a * vidljivost;
            textUMeniju[i].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
        }

        return result;
    }

    /// <summary>
    /// Fades only the continue button over 0.25 s, using the same timer and the same
    /// strictly-greater-than-0.25 completion test. Calling it right after the main fade-in without
    /// a reset would complete it at once.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool result = false;
        timeOfAnimationLevelFinished += Time.deltaTime;
        float osvetljenost = timeOfAnimationLevelFinished / 0.25f;
        if (osvetljenost > 1.0f)
        {
            osvetljenost = 1.0f;
        }
        float vidljivost = osvetljenost;
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            result = true;
        }
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        return result;
    }

    /// <summary>
    /// The fade-out also covers the three non-ghost stars and the continue button, which the
    /// fade-ins do not touch. All of them reach transparent black when elapsed passes 0.25 s.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool result = false;
        timeOfAnimationLevelFinished += Time.deltaTime;
        float osvetljenost = 1 - (timeOfAnimationLevelFinished / 0.25f);
        if (osvetljenost < 0.0f)
        {
            osvetljenost = 0.0f;
        }
        float vidljivost = osvetljenost;
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            result = true;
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
        float crvenaKomponentaBoje = zavrsniColorNaslov.r * osvetljenost;
        float zelenaKomponentaBoje = zavrsniColorNaslov.g * osvetljenost;
        float plavaKomponentaBoje = zavrsniColorNaslov.b * osvetljenost;
        float alfaKomponentaBoje = zavrsniColorNaslov.a * vidljivost;
        textUMeniju[0].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            crvenaKomponentaBoje = zavrsniKolorText.r * osvetljenost;
            zelenaKomponentaBoje = zavrsniKolorText.g * osvetljenost;
            plavaKomponentaBoje = zavrsniKolorText.b * osvetljenost;
            alfaKomponentaBoje = zavrsniKolorText.a * vidljivost;
            textUMeniju[i].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
        }
        return result;
    }

    /// <summary>
    /// Only the ghost stars are activated here, not zvezdica1Velika to zvezdica3Velika.
    /// textLevelCompleted starts as the string "0", and its own image is shown alongside the shared
    /// menu image.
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
        // The title sits at y = 200 and row 1 at (-160, 115). Rows 2 to 9 are parked at the
        // origin, even though they still receive text.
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
}
