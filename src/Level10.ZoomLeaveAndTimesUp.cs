/*
 * Pans the zoomed level scene by mouse drag, resets the zoom, and drives three in-level overlay
 * menus for leaving the level, running out of time and finishing the level.
 * PomeriElementeZbogZumiranja turns the mouse movement since the last call into a world-space
 * delta and clamps it so the background centre stays inside a fixed box. It then shifts the
 * background, every item, its circle and its point label by that same delta. Each menu has an
 * Aktiviraj/Deaktiviraj pair, hover and press hit tests, a colour-zeroing method and fade methods.
 * The menus share the textUMeniju rows and slikaZaMenijeULevelu, and each menu has its own timer,
 * which its SetTimeOfAnimation...ToZero method must reset before the per-call fade methods start.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level10 : MonoBehaviour
{
    /// <summary>
    /// Takes the delta from the previous and current mouse world positions. While button 0 is held,
    /// the old position is the one read on the previous call, so the delta is the drag distance
    /// between calls. When the button is up, old and new are set equal, so the delta is zero.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {
        if(Input.GetMouseButton(0))
        {
            this.oldMousePosX = this.mousePosX;
            this.oldMousePosY = this.mousePosY;
            // ScreenToWorldPoint turns the pixel position into world units. This is the same space
            // as the background and item coordinates that the delta is added to.
            Vector3 pozicijaMisa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            this.mousePosX = pozicijaMisa.x;
            this.mousePosY = pozicijaMisa.y;
        }
        else
        {
            // Keeping old equal to new while the button is up means the first held call measures
            // from the last idle position. Pressing therefore does not make the scene jump by the
            // distance the cursor moved while the button was up.
            Vector3 pozicijaMisa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            this.mousePosX = pozicijaMisa.x;
            this.mousePosY = pozicijaMisa.y;
            this.oldMousePosX = this.mousePosX;
            this.oldMousePosY = this.mousePosY;
        }

        // Dragging only counts while the pointer's world Y is above -384. At y = -400, for
        // example, the else branch forces both deltas to 0.
        if(this.mousePosY > -384.0f)
        {
            this.deltaMousePosX = this.mousePosX - this.oldMousePosX;
            this.deltaMousePosY = this.mousePosY - this.oldMousePosY;
        }
        else
        {
            // Resetting old to new here makes the delta zero. A drag that later rises above -384
            // then measures from this point instead of from a stale position.
            this.oldMousePosX = this.mousePosX;
            this.oldMousePosY = this.mousePosY;
            this.deltaMousePosX = this.mousePosX - this.oldMousePosX;
            this.deltaMousePosY = this.mousePosY - this.oldMousePosY;
        }

        // 16/9 * 1152 / 2 = 1024 is the horizontal limit for the background centre, and 576 is the
        // vertical limit. The four clamps below trim the delta so the centre stays within [-1024,
        // 1024] x [-576, 576]. For example, centre x = 1000 with delta 50 is trimmed to delta 24.
        float odnosEkrana = 16.0f / 9.0f;
        // While a hint runs, the user's drag is discarded. The delta is then used only to nudge
        // the hinted item back toward the screen area, by 20 units per call on each axis where it
        // lies outside.
        if(this.hintUToku == true)
        {
            this.deltaMousePosX = 0.0f;
            this.deltaMousePosY = 0.0f;

            // The X limit for the hinted item is 1024 - 150 = 874. The Y limit is 426 when the
            // item is above centre and 234 when it is at or below centre.
            this.maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = odnosEkrana * 1152.0f / 2.0f - 150.0f;
            if(this.aktuelnaPozicijaYPredmeta[this.redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                this.maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;
            else
                this.maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;

            // The delta is zero at this point, so this tests the item's own position. For an item
            // at x = 900, |900| > 874 gives delta -20, so it is at 880 after one call and 860
            // after two, if the background clamp does not trim the step.
            if(Math.Abs(this.aktuelnaPozicijaXPredmeta[this.redniBrojPredmetaNaKojiPokazujeHint] + this.deltaMousePosX) >
                this.maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                if(this.aktuelnaPozicijaXPredmeta[this.redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                    this.deltaMousePosX = -20.0f;
                else
                    this.deltaMousePosX = +20.0f;
            }

            // Same rule on Y. For an item at y = -300, |-300| > 234 and the item is not above
            // centre, so the delta is +20, moving the scene up until the item is within 234.
            if(Math.Abs(this.aktuelnaPozicijaYPredmeta[this.redniBrojPredmetaNaKojiPokazujeHint] + this.deltaMousePosY) >
                this.maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                if(this.aktuelnaPozicijaYPredmeta[this.redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                    this.deltaMousePosY = -20.0f;
                else
                    this.deltaMousePosY = +20.0f;
            }
        }

        //parent pomera levo
        if(this.pozadinaCentarXOsa + this.deltaMousePosX > odnosEkrana * 1152.0f / 2.0f)
            this.deltaMousePosX = odnosEkrana * 1152.0f / 2.0f - this.pozadinaCentarXOsa;

        //pomera se ekran iza pozadine sa desne strane
        if(this.pozadinaCentarXOsa + this.deltaMousePosX < -odnosEkrana * 1152.0f / 2.0f)
            this.deltaMousePosX = -odnosEkrana * 1152.0f / 2.0f - this.pozadinaCentarXOsa;

        //parent pomera dole
        if(this.pozadinaCentarYOsa + this.deltaMousePosY > 576.0f)
            this.deltaMousePosY = 576.0f - this.pozadinaCentarYOsa;

        //pomera se ekran iza pozadine po visini
        if(this.pozadinaCentarYOsa + this.deltaMousePosY < -576.0f)
            this.deltaMousePosY = -576.0f - this.pozadinaCentarYOsa;

        //pozadina se pomera
        this.pozadinaCentarXOsa += this.deltaMousePosX;
        // The clamped delta applied to the background is the same one added to the items and point
        // labels below, so they keep their offsets from the background.
        this.pozadinaCentarYOsa += this.deltaMousePosY;

        //predmeti se pomeraju
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // These cached positions, not the transforms, are the source of truth. The hint check
            // reads them, and they are written to the transforms after this loop.
            this.aktuelnaPozicijaXPredmeta[i] += this.deltaMousePosX;
            this.aktuelnaPozicijaYPredmeta[i] += this.deltaMousePosY;
            this.aktuelnaPozicijaXPoen[i] += this.deltaMousePosX;
            this.aktuelnaPozicijaYPoen[i] += this.deltaMousePosY;
        }

        //parent se pomera
        this.pozadina.transform.localPosition = new Vector3(this.pozadinaCentarXOsa, this.pozadinaCentarYOsa, 1.0f);

        //objekti se pomeraju
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The circle for each item is placed at the item's own cached position. Point labels
            // follow their own cached coordinates, moved by the same delta.
            this.predmeti[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPredmeta[i],
                this.aktuelnaPozicijaYPredmeta[i], 0.0f);
            this.krugZaVaranje[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPredmeta[i],
                this.aktuelnaPozicijaYPredmeta[i], 0.0f);
            this.prikazPoena[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPoen[i],
                this.aktuelnaPozicijaYPoen[i], 0.0f);
        }
    }

    /// <summary>
    /// Returns the scene to unzoomed scale 1. It recentres the background, puts items and circles
    /// back at PREDMET_KOORDINATA, puts point labels at POEN_KOORDINATA, parks the 8 hint stars at
    /// a fixed spot, and resets 3000 star objects to the origin.
    /// </summary>
    public void IskljuciZumiranje()
    {
        // i is still 0 when it is read as an index for the zoom-in sprite below, before the loops
        // reuse it. As a result, zoomIn always gets mustraZoomIn[0].
        int i = 0;

        this.vrednostZumiranja = 1.0f;
        this.zumiranjeUkljuceno = false;

        // The four helper calls run after vrednostZumiranja is set back to 1, so any of them that
        // reads it sees the unzoomed value.
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

        // The centre goes back to the origin, so the next pan clamps in
        // PomeriElementeZbogZumiranja start from a centred background.
        this.pozadinaCentarXOsa = 0.0f;
        this.pozadinaCentarYOsa = 0.0f;

        this.pozadina.transform.localPosition = new Vector3(this.pozadinaCentarXOsa,
            this.pozadinaCentarYOsa, 1.0f);
        this.pozadina.transform.localScale = new Vector3(this.vrednostZumiranja,
            this.vrednostZumiranja, 1.0f);
        this.zoomIn.GetComponent<SpriteRenderer>().sprite =
            this.mustraZoomIn[i].GetComponent<SpriteRenderer>().sprite;

        for(i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            this.predmeti[i].transform.localPosition = new Vector3(
                this.PREDMET_KOORDINATA_X[i],
                this.PREDMET_KOORDINATA_Y[i],
                1.0f);
            this.predmeti[i].transform.localScale = new Vector3(this.vrednostZumiranja,
                this.vrednostZumiranja, 1.0f);
        }

        for(i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            this.krugZaVaranje[i].transform.localPosition = new Vector3(
                this.PREDMET_KOORDINATA_X[i],
                this.PREDMET_KOORDINATA_Y[i],
                1.0f);
            this.krugZaVaranje[i].transform.localScale = new Vector3(this.vrednostZumiranja,
                this.vrednostZumiranja, 1.0f);
        }

        // Exactly 8 hint stars are reset, each to the same fixed position and to scale 1.
        for(i = 0; i < 8; i++)
        {
            this.zvezdicaZaHint[i].transform.localPosition = new Vector3(
                -927.0f,
                -512.0f,
                1.0f);
            this.zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja,
                vrednostZumiranja, 1.0f);
        }

        for(i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            this.prikazPoena[i].transform.localPosition = new Vector3(
                this.POEN_KOORDINATA_X[i],
                this.POEN_KOORDINATA_Y[i],
                1.0f);
            this.prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,
                vrednostZumiranja, 1.0f);
        }

        // Exactly 3000 entries are reset, so prikazZvezdicaPoen must hold at least that many
        // objects.
        for(i = 0; i < 3000; i++)
        {
            this.prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0.0f,
                0.0f, 1.0f);
            this.prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja,
                vrednostZumiranja, 1.0f);
        }
    }

    /// <summary>
    /// Sets the hover sprites for the leave-level buttons. Index 1 is the highlighted sprite and
    /// index 0 the normal one. Highlighting one button resets the other. It returns true only when
    /// dugme is one of the two buttons.
    /// </summary>
    public bool MouseOverLeaveCurrentLevel(GameObject dugme)
    {
        bool retVal = false;
        if(this.leaveCurrentLevelYes == dugme)
        {
            this.leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite =
                this.mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            this.leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite =
                this.mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            retVal = true;
        }

        // The two checks are independent. If dugme is neither button, no sprite changes here, and
        // MouseNotOverLeaveCurrentLevel is what sets both back to index 0.
        if(this.leaveCurrentLevelNo == dugme)
        {
            this.leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite =
                this.mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            this.leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite =
                this.mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            retVal = true;
        }

        return retVal;
    }

    /// <summary>
    /// Puts both leave-level buttons back to their index-0 sprites, whatever their current state.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        this.leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite =
            this.mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        this.leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite =
            this.mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Maps a pressed object to a code: 1 for the Yes button, 2 for the No button, 0 for anything
    /// else.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject dugme)
    {
        int retVal = 0;

        if(this.leaveCurrentLevelYes == dugme)
            retVal = 1;

        if(this.leaveCurrentLevelNo == dugme)
            retVal = 2;

        return retVal;
    }

    /// <summary>
    /// Both LevelFadeInLeaveCurrentLevel and LevelFadeOutLeaveCurrentLevel add to this timer. It
    /// has to be zeroed before each fade, or the next fade starts already partly or fully done.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        this.timeOfAnimationLeaveCurrentLevel = 0.0f;
    }

    /// <summary>
    /// Each call adds Time.deltaTime, and the factor is elapsed / 0.25, capped at 1. At 0.1 s the
    /// factor is 0.4, so the images get colour (0.4, 0.4, 0.4, 0.4) and the text gets its target
    /// colour times 0.4.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool retVal = false;

        this.timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        //vreme animacije = 0.25 sekundi
        float interpolationFactor = this.timeOfAnimationLeaveCurrentLevel / (0.25f);
        if(interpolationFactor > 1.0f)
            interpolationFactor = 1.0f;

        float opacity = interpolationFactor;
        // The test is strict. At exactly 0.25 s the factor is already 1 but false is returned, and
        // true comes on the next call that adds time.
        if(this.timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            retVal = true;
        }


        this.leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);


        //zatamnjuju se stringovi - fader za stringove
        float uR = zavrsniColorNaslov.r * interpolationFactor,
            uG = zavrsniColorNaslov.g * interpolationFactor,
            uB = zavrsniColorNaslov.b * interpolationFactor,
            uA = zavrsniColorNaslov.a * opacity;
        // Row 0 is the title and uses zavrsniColorNaslov. All other rows use zavrsniKolorText.
        // Each channel is scaled by the same factor, so text brightens together with the images.
        this.textUMeniju[0].color = new Color(uR, uG, uB, uA);

        for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            uR = zavrsniKolorText.r * interpolationFactor;
            uG = zavrsniKolorText.g * interpolationFactor;
            uB = zavrsniKolorText.b * interpolationFactor;
            uA = zavrsniKolorText.a * opacity;
            this.textUMeniju[i].color = new Color(uR, uG, uB, uA);
        }


        return retVal;
    }

    /// <summary>
    /// Mirrors the fade-in: the factor is 1 - elapsed / 0.25, floored at 0. At 0.1 s the factor is
    /// 0.6, and from 0.25 s on everything is transparent black.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool retVal = false;

        this.timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        //vreme animacije = 0.25 sekundi
        float interpolationFactor = 1.0f - this.timeOfAnimationLeaveCurrentLevel / (0.25f);
        if(interpolationFactor < 0.0f)
            interpolationFactor = 0.0f;

        float opacity = interpolationFactor;
        // This returns true on the first call where the accumulated time exceeds 0.25 s. By then
        // the factor has been clamped to 0, so the last frame drawn is fully faded.
        if(this.timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            retVal = true;
        }


        this.leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);


        //zatamnjuju se stringovi - fader za stringove
        float uR = zavrsniColorNaslov.r * interpolationFactor,
            uG = zavrsniColorNaslov.g * interpolationFactor,
            uB = zavrsniColorNaslov.b * interpolationFactor,
            uA = zavrsniColorNaslov.a * interpolationFactor;
        this.textUMeniju[0].color = new Color(uR, uG, uB, uA);

        for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            uR = zavrsniKolorText.r * interpolationFactor;
            uG = zavrsniKolorText.g * interpolationFactor;
            uB = zavrsniKolorText.b * interpolationFactor;
            uA = zavrsniKolorText.a * interpolationFactor;
            this.textUMeniju[i].color = new Color(uR, uG, uB, uA);
        }


        return retVal;
    }

    /// <summary>
    /// Shows the leave-level panel and loads one string per menu row. stringoviZaLeaveCurrentLevel
    /// must have at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, and textUMeniju at least 10, because
    /// indexes 0-9 are positioned directly.
    /// </summary>
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
    {
        this.leaveCurrentLevelPozadina.SetActive(true);
        this.leaveCurrentLevelYes.SetActive(true);
        this.leaveCurrentLevelNo.SetActive(true);
        this.slikaZaMenijeULevelu.SetActive(true);

        for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            this.textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
            // Only row 0 gets the title font size. Every other row gets fontSizeText.
            if(i == 0)
                this.textUMeniju[i].fontSize = fontSizeNaslov;
            else
                this.textUMeniju[i].fontSize = fontSizeText;
        }

        // The title sits at y = 150, and rows 1 and 2 sit at the leave-menu constants. Rows 3-9
        // are parked at the origin.
        this.textUMeniju[0].transform.localPosition = new
            Vector3(0.0f, 150.0f, 1.0f);
        this.textUMeniju[1].transform.localPosition = new Vector3(0.0f,
            LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
        this.textUMeniju[2].transform.localPosition = new Vector3(0.0f,
            LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
        this.textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// slikaZaMenijeULevelu is also switched on by AktivirajTimesUp and AktivirajLevelFinished.
    /// Turning it off here hides it for those menus as well.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        this.leaveCurrentLevelPozadina.SetActive(false);
        this.leaveCurrentLevelYes.SetActive(false);
        this.leaveCurrentLevelNo.SetActive(false);
        this.slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets every leave-menu image and text row to transparent black. This is the same state the
    /// fade-in gives at factor 0.
    /// </summary>
    public void ZatamniLeaveCurrentLevel()
    {
        this.leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new
            Color(0.0f, 0.0f, 0.0f, 0.0f);
        this.leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new
            Color(0.0f, 0.0f, 0.0f, 0.0f);
        this.leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new
            Color(0.0f, 0.0f, 0.0f, 0.0f);
        for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            this.textUMeniju[i].color = new
                Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    /// <summary>
    /// The times-up menu has a single button, so a non-matching object changes nothing. True is
    /// returned only when dugme is timesUpTryAgain.
    /// </summary>
    public bool MouseOverTimesUp(GameObject dugme)
    {
        bool retVal = false;
        if(this.timesUpTryAgain == dugme)
        {
            this.timesUpTryAgain.GetComponent<SpriteRenderer>().sprite =
                this.mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            retVal = true;
        }

        return retVal;
    }

    /// <summary>
    /// Sets the try-again button back to its index-0 sprite.
    /// </summary>
    public void MouseNotOverTimesUp()
    {
        this.timesUpTryAgain.GetComponent<SpriteRenderer>().sprite =
            this.mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 only for the try-again button and 0 for any other object.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject dugme)
    {
        int retVal = 0;

        if(this.timesUpTryAgain == dugme)
            retVal = 1;

        return retVal;
    }

    /// <summary>
    /// Shared by LevelFadeInTimesUp and LevelFadeOutTimesUp. Zero it before starting either fade.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        this.timeOfAnimationTimesUp = 0.0f;
    }

    /// <summary>
    /// Same 0.25 s linear fade-in as the leave menu, applied to the times-up background, the
    /// try-again button and the menu rows. The text alpha uses interpolationFactor, which equals
    /// opacity here.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool retVal = false;

        this.timeOfAnimationTimesUp += Time.deltaTime;

        //vreme animacije = 0.25 sekundi
        float interpolationFactor = this.timeOfAnimationTimesUp / (0.25f);
        if(interpolationFactor > 1.0f)
            interpolationFactor = 1.0f;

        float opacity = interpolationFactor;
        if(this.timeOfAnimationTimesUp > 0.25f)
        {
            retVal = true;
        }


        //zatamnjuju se slike - fader za slike
        this.timesUpPozadina.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);

        //zatamnjuju se stringovi - fader za stringove
        float uR = zavrsniColorNaslov.r * interpolationFactor,
            uG = zavrsniColorNaslov.g * interpolationFactor,
            uB = zavrsniColorNaslov.b * interpolationFactor,
            uA = zavrsniColorNaslov.a * interpolationFactor;
        this.textUMeniju[0].color = new Color(uR, uG, uB, uA);

        for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            uR = zavrsniKolorText.r * interpolationFactor;
            uG = zavrsniKolorText.g * interpolationFactor;
            uB = zavrsniKolorText.b * interpolationFactor;
            uA = zavrsniKolorText.a * interpolationFactor;
            this.textUMeniju[i].color = new Color(uR, uG, uB, uA);
        }


        return retVal;
    }

    /// <summary>
    /// Linear fade-out over 0.25 s, with the factor floored at 0. It returns true once the
    /// accumulated time exceeds 0.25 s.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool retVal = false;

        this.timeOfAnimationTimesUp += Time.deltaTime;

        //vreme animacije = 0.25 sekundi
        float interpolationFactor = 1.0f - this.timeOfAnimationTimesUp / (0.25f);
        if(interpolationFactor < 0.0f)
            interpolationFactor = 0.0f;

        float opacity = interpolationFactor;
        if(this.timeOfAnimationTimesUp > 0.25f)
        {
            retVal = true;
        }


        //zatamnjuju se slike - fader za slike
        this.timesUpPozadina.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);

        //zatamnjuju se stringovi - fader za stringove
        float uR = zavrsniColorNaslov.r * interpolationFactor,
            uG = zavrsniColorNaslov.g * interpolationFactor,
            uB = zavrsniColorNaslov.b * interpolationFactor,
            uA = zavrsniColorNaslov.a * interpolationFactor;
        this.textUMeniju[0].color = new Color(uR, uG, uB, uA);

        for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            uR = zavrsniKolorText.r * interpolationFactor;
            uG = zavrsniKolorText.g * interpolationFactor;
            uB = zavrsniKolorText.b * interpolationFactor;
            uA = zavrsniKolorText.a * interpolationFactor;
            this.textUMeniju[i].color = new Color(uR, uG, uB, uA);
        }


        return retVal;
    }

    /// <summary>
    /// Shows the times-up panel and loads the row strings, with the same length requirements as the
    /// leave menu. The title goes at y = 200, row 1 at the times-up constant, and rows 2-4 at 60,
    /// -20 and -80. Rows 5-9 are parked at the origin.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        this.timesUpPozadina.SetActive(true);
        this.timesUpTryAgain.SetActive(true);
        this.slikaZaMenijeULevelu.SetActive(true);

        for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            this.textUMeniju[i].text = stringoviZaTimesUp[i];
            if(i == 0)
                this.textUMeniju[i].fontSize = fontSizeNaslov;
            else
                this.textUMeniju[i].fontSize = fontSizeText;
        }

        this.textUMeniju[0].transform.localPosition = new
            Vector3(0.0f, 200.0f, 1.0f);
        this.textUMeniju[1].transform.localPosition = new Vector3(0.0f,
            TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
        this.textUMeniju[2].transform.localPosition = new Vector3(0.0f,
            60.0f, 1.0f);
        this.textUMeniju[3].transform.localPosition = new Vector3(0.0f,
            -20.0f, 1.0f);
        this.textUMeniju[4].transform.localPosition = new Vector3(0.0f,
            -80.0f, 1.0f);
        this.textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// Hides the times-up objects, including the shared slikaZaMenijeULevelu used by the other
    /// menus.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        this.timesUpPozadina.SetActive(false);
        this.timesUpTryAgain.SetActive(false);
        this.slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Makes the times-up images and every text row transparent black, matching fade-in factor 0.
    /// </summary>
    public void ZatamniTimesUp()
    {
        this.timesUpPozadina.GetComponent<Renderer>().material.color = new
            Color(0.0f, 0.0f, 0.0f, 0.0f);
        this.timesUpTryAgain.GetComponent<Renderer>().material.color = new
            Color(0.0f, 0.0f, 0.0f, 0.0f);
        for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            this.textUMeniju[i].color = new
                Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    /// <summary>
    /// True only when dugme is the continue button. In that case the button gets its index-1
    /// sprite, and for any other object nothing changes.
    /// </summary>
    public bool MouseOverLevelFinished(GameObject dugme)
    {
        bool retVal = false;
        if(this.levelFinishedContinue == dugme)
        {
            this.levelFinishedContinue.GetComponent<SpriteRenderer>().sprite =
                this.mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            retVal = true;
        }

        return retVal;
    }
    /// <summary>
    /// Sets the continue button back to its index-0 sprite.
    /// </summary>
    public void MouseNotOverLevelFinished()
    {
        this.levelFinishedContinue.GetComponent<SpriteRenderer>().sprite =
            this.mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 only for the continue button and 0 for any other object.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject dugme)
    {
        int retVal = 0;

        if(this.levelFinishedContinue == dugme)
            retVal = 1;

        return retVal;
    }

    /// <summary>
    /// One timer serves all three level-finished fades: the panel fade-in, the continue-button
    /// fade-in and the fade-out.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        this.timeOfAnimationLevelFinished = 0.0f;
    }
    /// <summary>
    /// Fades in the panel, the three ghost stars and the level-completed text together with the
    /// menu rows over 0.25 s. The continue button is not touched here, and textLevelCompleted goes
    /// from black to white rather than toward a passed colour.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool retVal = false;

        this.timeOfAnimationLevelFinished += Time.deltaTime;

        //vreme animacije = 0.25 sekundi
        float interpolationFactor = this.timeOfAnimationLevelFinished / (0.25f);
        if(interpolationFactor > 1.0f)
            interpolationFactor = 1.0f;

        float opacity = interpolationFactor;
        if(this.timeOfAnimationLevelFinished > 0.25f)
        {
            retVal = true;
        }


        //zatamnjuju se slike - fader za slike
        this.levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.textLevelCompleted.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);

        //zatamnjuju se stringovi - fader za stringove
        float uR = zavrsniColorNaslov.r * interpolationFactor,
            uG = zavrsniColorNaslov.g * interpolationFactor,
            uB = zavrsniColorNaslov.b * interpolationFactor,
            uA = zavrsniColorNaslov.a * opacity;
        this.textUMeniju[0].color = new Color(uR, uG, uB, uA);

        for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            uR = zavrsniKolorText.r * interpolationFactor;
            uG = zavrsniKolorText.g * interpolationFactor;
            uB = zavrsniKolorText.b * interpolationFactor;
            uA = zavrsniKolorText.a * opacity;
            this.textUMeniju[i].color = new Color(uR, uG, uB, uA);
        }


        return retVal;
    }

    /// <summary>
    /// Fades in only the continue button, using the same timer as the panel fade-in. Without a
    /// reset between the two, the timer is already past 0.25 s, so the first call draws the button
    /// at full colour and returns true.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool retVal = false;

        this.timeOfAnimationLevelFinished += Time.deltaTime;

        //vreme animacije = 0.25 sekundi
        float interpolationFactor = this.timeOfAnimationLevelFinished / (0.25f);
        if(interpolationFactor > 1.0f)
            interpolationFactor = 1.0f;

        float opacity = interpolationFactor;
        if(this.timeOfAnimationLevelFinished > 0.25f)
        {
            retVal = true;
        }


        //zatamnjuju se slike - fader za slike
        this.levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);


        return retVal;
    }

    /// <summary>
    /// The fade-out also darkens the solid stars and the continue button, neither of which is faded
    /// in by this file. All of them reach transparent black once the time exceeds 0.25 s.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool retVal = false;

        this.timeOfAnimationLevelFinished += Time.deltaTime;

        //vreme animacije = 0.25 sekundi
        float interpolationFactor = 1.0f - this.timeOfAnimationLevelFinished / (0.25f);
        if(interpolationFactor < 0.0f)
            interpolationFactor = 0.0f;

        float opacity = interpolationFactor;
        if(this.timeOfAnimationLevelFinished > 0.25f)
        {
            retVal = true;
        }


        //zatamnjuju se slike - fader za slike
        this.levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(
            interpolationFactor, interpolationFactor, interpolationFactor, opacity);
        this.textLevelCompleted.color = new Color(interpolationFactor, interpolationFactor, interpolationFactor, opacity);

        //zatamnjuju se stringovi - fader za stringove
        float uR = zavrsniColorNaslov.r * interpolationFactor,
            uG = zavrsniColorNaslov.g * interpolationFactor,
            uB = zavrsniColorNaslov.b * interpolationFactor,
            uA = zavrsniColorNaslov.a * opacity;
        this.textUMeniju[0].color = new Color(uR, uG, uB, uA);

        for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            uR = zavrsniKolorText.r * interpolationFactor;
            uG = zavrsniKolorText.g * interpolationFactor;
            uB = zavrsniKolorText.b * interpolationFactor;
            uA = zavrsniKolorText.a * opacity;
            this.textUMeniju[i].color = new Color(uR, uG, uB, uA);
        }


        return retVal;
    }

    /// <summary>
    /// Activates the panel, the continue button and the three ghost stars, but not the solid stars.
    /// It resets the level-completed text and loads the row strings, with the same array length
    /// requirements as the other menus.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        this.levelFinishedPozadina.SetActive(true);
        this.levelFinishedContinue.SetActive(true);
        this.zvezdica1VelikaGhost.SetActive(true);
        this.zvezdica2VelikaGhost.SetActive(true);
        this.zvezdica3VelikaGhost.SetActive(true);
        // The level-completed text always starts at "0" when this menu is shown.
        this.textLevelCompleted.text = "0";
        this.slikaZaTextLevelCompleted.SetActive(true);
        this.slikaZaMenijeULevelu.SetActive(true);

        for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            this.textUMeniju[i].text = stringoviZaLevelFinished[i];
            if(i == 0)
                this.textUMeniju[i].fontSize = fontSizeNaslov;
            else
                this.textUMeniju[i].fontSize = fontSizeText;
        }

        // The title goes at y = 200 and row 1 at (-160, 115). Rows 2-9 are parked at the origin.
        this.textUMeniju[0].transform.localPosition = new
            Vector3(0.0f, 200.0f, 1.0f);
        this.textUMeniju[1].transform.localPosition = new Vector3(
            -160.0f,
            115.0f, 1.0f);
        this.textUMeniju[2].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        this.textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }
}
