/*
 * Pans the scene by mouse drag and runs the in-level overlay panels for zoom reset, leave-level
 * confirmation, time-up and level-finished. PomeriElementeZbogZumiranja turns the world-space
 * mouse movement since the previous call into a delta, clamps it, and moves the background and
 * every object, cheat circle and point label by that same amount. Each panel follows the same
 * order of calls: Aktiviraj, then Zatamni, then the timer reset, then the fade-in called every
 * frame until it returns true. Hover and press checks compare the passed GameObject with the
 * panel's buttons. Hiding runs the timer reset, the fade-out called every frame, then Deaktiviraj.
 * Each panel keeps one float timer that both of its fades add to.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Random = UnityEngine.Random;
public partial class Level12 : MonoBehaviour
{
    /// <summary>
    /// Meant to be called once per frame. A nonzero delta only appears while button 0 is held,
    /// because the previous position is then kept from the last call. When the button is up, old
    /// and new are set equal, so the delta is zero. The result always goes through the same bounds
    /// clamp, so the background centre stays within ±1024 on X and ±576 on Y.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {
        if(Input.GetMouseButton(0))
        {
            // Shift the stored position before reading the new one, so the subtraction below gives
            // the drag distance since the previous frame.
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
        }
        else
        {
            // With no button held, old equals new, so releasing and pressing again elsewhere does
            // not make the scene jump.
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        // A pointer at or below world Y -384 never pans the scene: old is set to new, so both
        // deltas become exactly zero. Clicks in that strip therefore leave the view still.
        if(mousePosY > -384.0f)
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
        // 1920/1080 × 1152 / 2 = 1024, which is the X half-range used in every bound below. The Y
        // bounds use 1152 / 2 = 576.
        float screenAspectRatio = 1920.0f / 1080.0f;
        // While hintUToku is set, the user's drag is discarded and the view auto-scrolls toward
        // the hinted object instead. Each call moves the view 20 units per axis until the object
        // is inside the allowed window.
        if(hintUToku)
        {
            deltaMousePosX = 0.0f;
            deltaMousePosY = 0.0f;
            // 1024 − 150 = 874. The hinted object must end up within ±874 of the centre on X.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 
                screenAspectRatio * 1152.0f / 2.0f - 150.0f;
            // The Y window is asymmetric: objects above centre may sit up to 426 away, and objects
            // below only 234.
            if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
            }
            // deltaMousePosX was just set to 0, so this is simply the object's current absolute
            // offset from the centre.
            float apsolutnoRastojanjeOdCentraEkranaDoObjektaXOsa = 
                Math.Abs
                (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float apsolutnoRastojanjeOdCentraEkranaDoObjektaYOsa = 
                Math.Abs
                (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            // Step 20 units back toward the centre per call, opposite to the object's sign.
            // Example: an object at x = 900 exceeds 874, so delta = −20, giving 880 after this
            // call, 860 after the next, and then the nudging stops.
            if(apsolutnoRastojanjeOdCentraEkranaDoObjektaXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                {
                    deltaMousePosX = -20.0f;
                }
                else
                {
                    deltaMousePosX = 20.0f;
                }
            }
            // Same stepping on Y. Example: an object at y = 300 is above centre, so its limit is
            // 426 and no nudge happens. An object at y = −300 exceeds 234, so delta = +20 until it
            // reaches −280 or closer.
            if(apsolutnoRastojanjeOdCentraEkranaDoObjektaYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                {
                    deltaMousePosY = -20.0f;
                }
                else
                {
                    deltaMousePosY = 20.0f;
                }
            }
        }
        // Clamp so the background centre never leaves ±1024 on X. Example: centre 1000 and delta
        // 50 would give 1050, so delta is cut to 24. The clamp also applies to hint nudges, so a
        // nudge can shrink to zero when the background is already at its edge.
        if(pozadinaCentarXOsa + deltaMousePosX > screenAspectRatio * 1152.0f / 2.0f)
        {
            deltaMousePosX = screenAspectRatio * 1152.0f / 2.0f - pozadinaCentarXOsa;
        }
        if(pozadinaCentarXOsa + deltaMousePosX < -screenAspectRatio * 1152.0f / 2.0f)
        {
            deltaMousePosX = -screenAspectRatio * 1152.0f / 2.0f - pozadinaCentarXOsa;
        }
        // Same clamp on Y against ±576.
        if(pozadinaCentarYOsa + deltaMousePosY > 1152.0f / 2.0f)
        {
            deltaMousePosY = 1152.0f / 2.0f - pozadinaCentarYOsa;
        }
        if(pozadinaCentarYOsa + deltaMousePosY < -1152.0f / 2.0f)
        {
            deltaMousePosY = -1152.0f / 2.0f - pozadinaCentarYOsa;
        }
        // The clamped delta is added to the background and to every tracked position, so all
        // objects keep the same offset from the background.
        pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
        pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;
        // The position arrays are updated first and then pushed to the transforms below. Other
        // code that reads aktuelnaPozicija* sees the same values as the scene.
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;
            aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
            aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
        }
        // The background is kept at z = 1 while objects, circles and point labels get z = 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
        }
    }
    /// <summary>
    /// Returns the view to an unzoomed state: scale 1, background at the origin, and every object
    /// and label back at its constant coordinates. The helper initialisers run before the
    /// transforms are rewritten here.
    /// </summary>
    public void IskljuciZumiranje()
    {
        vrednostZumiranja = 1.0f;
        zumiranjeUkljuceno = false;
        // Index 0 of mustraZoomIn is the sprite shown on the zoomIn button once zoom is off.
        int indexMustreZaZumiranja = 0;
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();
        // The centre must be reset together with the transform, because
        // PomeriElementeZbogZumiranja clamps against pozadinaCentar*.
        pozadinaCentarXOsa = 0.0f;
        pozadinaCentarYOsa = 0.0f;
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexMustreZaZumiranja].
            GetComponent<SpriteRenderer>().sprite;
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Objects and cheat circles get the same PREDMET_KOORDINATA position, so each circle
            // sits on its object.
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        // The loop is fixed at 8 iterations, so zvezdicaZaHint needs at least 8 entries. All of
        // them are parked at (−927, −512).
        for(int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].transform.localPosition = new Vector3(-927.0f, -512.0f, 1.0f);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        // The loop is fixed at 3000 iterations, so prikazZvezdicaPoen needs at least 3000 entries.
        // Each one is moved to the origin and set to scale 1.
        for(int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
    }
     /// <summary>
     /// Hover handling for the leave-level panel. The hovered button gets sprite index 1 and the
     /// other gets index 0, so only one can look highlighted at a time. Returns true only when
     /// dugme is one of the two buttons. For any other object nothing changes and false is
     /// returned, so the caller should then call MouseNotOverLeaveCurrentLevel.
     /// </summary>
     public bool MouseOverLeaveCurrentLevel(GameObject dugme)
    {
        bool isMouseOverLeaveCurrentLevel = false;
        if(leaveCurrentLevelYes == dugme)
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            isMouseOverLeaveCurrentLevel = true;
        }
        if(leaveCurrentLevelNo == dugme)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            isMouseOverLeaveCurrentLevel = true;
        }
        return isMouseOverLeaveCurrentLevel;
    }
    /// <summary>
    /// Puts both leave-level buttons back to their index-0 sprite.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Maps the pressed object to a code: 1 for Yes, 2 for No, and 0 for anything else, including
    /// null.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject dugme)
    {
        int rbrDugmeta = 0;
        if(leaveCurrentLevelYes == dugme)
        {
            rbrDugmeta = 1;
        }
        if(leaveCurrentLevelNo == dugme)
        {
            rbrDugmeta = 2;        
        }
        return rbrDugmeta;
    }
    /// <summary>
    /// Must be called before each fade-in or fade-out of this panel. Both fades add to the same
    /// timer, so a stale value would start a fade already part-way or finished.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0.0f;
    }
    /// <summary>
    /// Call once per frame. The level rises linearly from 0 to 1 over 0.25 s of accumulated
    /// deltaTime. Example: with frames of 0.1 s, the level goes 0.4, then 0.8, then capped at 1.0,
    /// and only that third call returns true because t = 0.3 &gt; 0.25.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool isFadeInFinishedLeaveCurrentLevel = false;
        timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
        float nivoOsvetljenja = timeOfAnimationLeaveCurrentLevel / 0.25f;
        if(nivoOsvetljenja > 1.0f)
        {
            nivoOsvetljenja = 1.0f;
        }
        float nivoProvidnost = nivoOsvetljenja;
        // The completion test uses the timer, not the level. At exactly t = 0.25 the level is
        // already 1 but false is still returned, so one more frame is needed.
        if(timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            isFadeInFinishedLeaveCurrentLevel = true;
        }
        // The material tint has equal RGB and alpha, so sprites go from transparent black to their
        // full colours.
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        // Row 0 is the title and fades toward zavrsniColorNaslov. Rows 1 and up fade toward
        // zavrsniKolorText, with each channel scaled by the same level.
        float crvenaBoja = zavrsniColorNaslov.r * nivoOsvetljenja;
        float zelenaBoja = zavrsniColorNaslov.g * nivoOsvetljenja;
        float plavaBoja = zavrsniColorNaslov.b * nivoOsvetljenja;
        float providnostTeksta = zavrsniColorNaslov.a * nivoProvidnost;
        textUMeniju[0].color = new Color(crvenaBoja, zelenaBoja, plavaBoja, providnostTeksta);
        for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            crvenaBoja = zavrsniKolorText.r * nivoOsvetljenja;
            zelenaBoja = zavrsniKolorText.g * nivoOsvetljenja;
            plavaBoja = zavrsniKolorText.b * nivoOsvetljenja;
            providnostTeksta = zavrsniKolorText.a * nivoProvidnost;
            textUMeniju[i].color = new Color(crvenaBoja, zelenaBoja, plavaBoja, providnostTeksta);
        }
        return isFadeInFinishedLeaveCurrentLevel;
    }
    /// <summary>
    /// Mirror of the fade-in: level = 1 − t/0.25, floored at 0. It returns true once the timer
    /// passes 0.25. Example: after 0.3 s the level is 0 and the panel is fully transparent.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool isFadeOutFinishedLeaveCurrentLevel = false;
        timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
        float nivoOsvetljenja = 1.0f - timeOfAnimationLeaveCurrentLevel / 0.25f;
        if(nivoOsvetljenja < 0.0f)
        {
            nivoOsvetljenja = 0.0f;
        }
        float nivoProvidnost = nivoOsvetljenja;
        if(timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            isFadeOutFinishedLeaveCurrentLevel = true;
        }
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        float crvenaBoja = zavrsniColorNaslov.r * nivoOsvetljenja;
        float zelenaBoja = zavrsniColorNaslov.g * nivoOsvetljenja;
        float plavaBoja = zavrsniColorNaslov.b * nivoOsvetljenja;
        float providnostTeksta = zavrsniColorNaslov.a * nivoOsvetljenja;
        textUMeniju[0].color = 
                    new Color(crvenaBoja, zelenaBoja, plavaBoja, providnostTeksta);
        for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            crvenaBoja = zavrsniKolorText.r * nivoOsvetljenja;
            zelenaBoja = zavrsniKolorText.g * nivoOsvetljenja;
            plavaBoja = zavrsniKolorText.b * nivoOsvetljenja;
            providnostTeksta = zavrsniKolorText.a * nivoOsvetljenja;
            textUMeniju[i].color = new Color(crvenaBoja, zelenaBoja, plavaBoja, providnostTeksta);
        }
        return isFadeOutFinishedLeaveCurrentLevel;
    }
    /// <summary>
    /// The strings array must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, and textUMeniju
    /// must hold at least 10, because indices 0–9 are written directly. Row 0 gets the title font
    /// size and every other row gets the text size.
    /// </summary>
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, 
                                                int fontSizeNaslov, int fontSizeText)
    {
        leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
            if(i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }
        // Only rows 0–2 get real positions in this panel. Rows 3–9 are placed at the origin.
        textUMeniju[0].transform.localPosition = 
            new Vector3(0.0f, 150.0f, 1.0f);
        textUMeniju[1].transform.localPosition = 
            new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[2].transform.localPosition = 
            new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[3].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[4].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[5].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
    }
    /// <summary>
    /// Hides the panel objects enabled by AktivirajLeaveCurrentLevel. Their colours are left
    /// unchanged, so the next show should go through ZatamniLeaveCurrentLevel.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }
    /// <summary>
    /// Sets every panel element to fully transparent black. This matches level 0 of the fade-in, so
    /// calling it right after activation stops the panel from flashing at its old colours before
    /// the first fade frame.
    /// </summary>
    public void ZatamniLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = 
            new Color(0.0f, 0.0f, 0.0f, 0.0f);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = 
            new Color(0.0f, 0.0f, 0.0f, 0.0f);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = 
            new Color(0.0f, 0.0f, 0.0f, 0.0f);
        for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = 
                new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }
    /// <summary>
    /// The time-up panel has a single button. It is highlighted with sprite index 1 and true is
    /// returned only when dugme is that button.
    /// </summary>
    public bool MouseOverTimesUp(GameObject dugme)
    {
        bool isMouseOverTimesUp = false;
        if(timesUpTryAgain == dugme)
        {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            isMouseOverTimesUp = true;
        }
        return isMouseOverTimesUp;
    }
    public void MouseNotOverTimesUp()
    {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 1 when the try-again button is pressed, otherwise 0.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject dugme)
    {
        int rbrDugmeta = 0;
        if(timesUpTryAgain == dugme)
        {
            rbrDugmeta = 1;
        }
        return rbrDugmeta;
    }
    /// <summary>
    /// Resets the timer shared by both time-up fades. Call it before each of them.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0.0f;
    }
    /// <summary>
    /// Same 0.25 s linear ramp as the leave-level fade-in, applied to the time-up background, its
    /// button and all menu rows.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool isFadeInFinishedTimesUp = false;
        timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
        float nivoOsvetljenja = timeOfAnimationTimesUp / 0.25f;
        if(nivoOsvetljenja > 1.0f)
        {
            nivoOsvetljenja = 1.0f;
        }
        float nivoProvidnost = nivoOsvetljenja;
        if(timeOfAnimationTimesUp > 0.25f)
        {
            isFadeInFinishedTimesUp = true;
        }
        timesUpPozadina.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        timesUpTryAgain.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        float crvenaBoja = zavrsniColorNaslov.r * nivoOsvetljenja;
        float zelenaBoja = zavrsniColorNaslov.g * nivoOsvetljenja;
        float plavaBoja = zavrsniColorNaslov.b * nivoOsvetljenja;
        float providnostTeksta = zavrsniColorNaslov.a * nivoOsvetljenja;
        textUMeniju[0].color = 
                    new Color(crvenaBoja, zelenaBoja, plavaBoja, providnostTeksta);
        for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            crvenaBoja = zavrsniKolorText.r * nivoOsvetljenja;
            zelenaBoja = zavrsniKolorText.g * nivoOsvetljenja;
            plavaBoja = zavrsniKolorText.b * nivoOsvetljenja;
            providnostTeksta = zavrsniKolorText.a * nivoOsvetljenja;
            textUMeniju[i].color = new Color(crvenaBoja, zelenaBoja, plavaBoja, providnostTeksta);
        }
        return isFadeInFinishedTimesUp;
    }
    /// <summary>
    /// Fades the time-up panel from full to transparent over 0.25 s. It returns true on the first
    /// call after the timer exceeds 0.25.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool isFadeOutFinishedTimesUp = false;
        timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
        float nivoOsvetljenja = 1.0f - timeOfAnimationTimesUp / 0.25f;
        if(nivoOsvetljenja < 0.0f)
        {
            nivoOsvetljenja = 0.0f;
        }
        float nivoProvidnost = nivoOsvetljenja;
        if(timeOfAnimationTimesUp > 0.25f)
        {
            isFadeOutFinishedTimesUp = true;
        }
        timesUpPozadina.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        timesUpTryAgain.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        float crvenaBoja = zavrsniColorNaslov.r * nivoOsvetljenja;
        float zelenaBoja = zavrsniColorNaslov.g * nivoOsvetljenja;
        float plavaBoja = zavrsniColorNaslov.b * nivoOsvetljenja;
        float providnostTeksta = zavrsniColorNaslov.a * nivoOsvetljenja;
        textUMeniju[0].color = 
                    new Color(crvenaBoja, zelenaBoja, plavaBoja, providnostTeksta);
        for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i ++)
        {
            crvenaBoja = zavrsniKolorText.r * nivoOsvetljenja;
            zelenaBoja = zavrsniKolorText.g * nivoOsvetljenja;
            plavaBoja = zavrsniKolorText.b * nivoOsvetljenja;
            providnostTeksta = zavrsniKolorText.a * nivoOsvetljenja;
            textUMeniju[i].color = new Color(crvenaBoja, zelenaBoja, plavaBoja, providnostTeksta);
        }
        return isFadeOutFinishedTimesUp;
    }
    /// <summary>
    /// Same text setup as the leave-level panel, but rows 0–4 get fixed Y positions (200, a
    /// constant, 60, −20, −80) and rows 5–9 sit at the origin.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, 
                                    int fontSizeNaslov, int fontSizeText)
    {
        timesUpPozadina.SetActive(true);
        timesUpTryAgain.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            if(i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }
        textUMeniju[0].transform.localPosition = 
            new Vector3(0.0f, 200.0f, 1.0f);
        textUMeniju[1].transform.localPosition = 
            new Vector3(0.0f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[2].transform.localPosition = 
            new Vector3(0.0f, 60.0f, 1.0f);
        textUMeniju[3].transform.localPosition = 
            new Vector3(0.0f, -20.0f, 1.0f);
        textUMeniju[4].transform.localPosition = 
            new Vector3(0.0f, -80.0f, 1.0f);
        textUMeniju[5].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
    }
    /// <summary>
    /// Hides the time-up objects without resetting their colours.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    } 
    /// <summary>
    /// Sets the time-up panel to the transparent-black start state expected by LevelFadeInTimesUp.
    /// </summary>
    public void ZatamniTimesUp()
    {
        timesUpPozadina.GetComponent<Renderer>().material.color = 
            new Color(0.0f, 0.0f, 0.0f, 0.0f);
        timesUpTryAgain.GetComponent<Renderer>().material.color = 
            new Color(0.0f, 0.0f, 0.0f, 0.0f);
        for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = 
                new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }
    /// <summary>
    /// Only the continue button reacts to hover on the level-finished panel. It returns true when
    /// dugme is that button.
    /// </summary>
    public bool MouseOverLevelFinished(GameObject dugme)
    {
        bool isMouseOverLevelFinished = false;
        if(levelFinishedContinue == dugme)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            isMouseOverLevelFinished = true;
        }
        return isMouseOverLevelFinished;
    }
    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 1 when continue is pressed, otherwise 0.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject dugme)
    {
        int rbrDugmeta = 0;
        if(levelFinishedContinue == dugme)
        {
            rbrDugmeta = 1;
        }
        return rbrDugmeta;
    }
    /// <summary>
    /// This one timer is shared by three fades: the panel fade-in, the continue-button fade-in and
    /// the fade-out. Reset it before each of them.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0.0f;
    }
    /// <summary>
    /// Fades in the background, the three ghost stars, textLevelCompleted and the menu rows, but
    /// not the continue button. The button has its own fade, which must be started after another
    /// timer reset.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool isFadeInFinishedLevelFinished = false;
        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
        float nivoOsvetljenja = timeOfAnimationLevelFinished / 0.25f;
        if(nivoOsvetljenja > 1.0f)
        {
            nivoOsvetljenja = 1.0f;
        }
        float nivoProvidnost = nivoOsvetljenja;
        if(timeOfAnimationLevelFinished > 0.25f)
        {
            isFadeInFinishedLevelFinished = true;
        }
        levelFinishedPozadina.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        textLevelCompleted.color = 
                    new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        float crvenaBoja = zavrsniColorNaslov.r * nivoOsvetljenja;
        float zelenaBoja = zavrsniColorNaslov.g * nivoOsvetljenja;
        float plavaBoja = zavrsniColorNaslov.b * nivoOsvetljenja;
        float providnostTeksta = zavrsniColorNaslov.a * nivoProvidnost;
        textUMeniju[0].color = 
                    new Color(crvenaBoja, zelenaBoja, plavaBoja, providnostTeksta);
        for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            crvenaBoja = zavrsniKolorText.r * nivoOsvetljenja;
            zelenaBoja = zavrsniKolorText.g * nivoOsvetljenja;
            plavaBoja = zavrsniKolorText.b * nivoOsvetljenja;
            providnostTeksta = zavrsniKolorText.a * nivoProvidnost;
            textUMeniju[i].color = new Color(crvenaBoja, zelenaBoja, plavaBoja, providnostTeksta);
        }
        return isFadeInFinishedLevelFinished;
    }
    /// <summary>
    /// Fades only the continue button, using the same 0.25 s ramp and the same shared timer. If the
    /// timer is not reset after the panel fade-in, this returns true on its first call with the
    /// button fully opaque.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool isFadeInFinishedLevelFinishedContinueButton = false;
        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
        float nivoOsvetljenja = timeOfAnimationLevelFinished / 0.25f;
        if(nivoOsvetljenja > 1.0f)
        {
            nivoOsvetljenja = 1.0f;
        }
        float nivoProvidnost = nivoOsvetljenja;
        if(timeOfAnimationLevelFinished > 0.25f)
        {
            isFadeInFinishedLevelFinishedContinueButton = true;
        }
        levelFinishedContinue.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        return isFadeInFinishedLevelFinishedContinueButton;
    }
    /// <summary>
    /// Fades out everything on the panel, including the solid stars (zvezdica1–3Velika), which the
    /// fade-in never touches, and the continue button.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool isFadeOutFinishedLevelFinished = false;
        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
        float nivoOsvetljenja = 1.0f - timeOfAnimationLevelFinished / 0.25f;
        if(nivoOsvetljenja < 0.0f)
        {
            nivoOsvetljenja = 0.0f;
        }
        float nivoProvidnost = nivoOsvetljenja;
        if(timeOfAnimationLevelFinished > 0.25f)
        {
            isFadeOutFinishedLevelFinished = true;
        }
        levelFinishedPozadina.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        zvezdica1Velika.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        zvezdica2Velika.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        zvezdica3Velika.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        levelFinishedContinue.GetComponent<Renderer>().material.color = 
            new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        textLevelCompleted.color = 
                    new Color(nivoOsvetljenja, nivoOsvetljenja, nivoOsvetljenja, nivoProvidnost);
        float crvenaBoja = zavrsniColorNaslov.r * nivoOsvetljenja;
        float zelenaBoja = zavrsniColorNaslov.g * nivoOsvetljenja;
        float plavaBoja = zavrsniColorNaslov.b * nivoOsvetljenja;
        float providnostTeksta = zavrsniColorNaslov.a * nivoProvidnost;
        textUMeniju[0].color = 
                    new Color(crvenaBoja, zelenaBoja, plavaBoja, providnostTeksta);
        for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            crvenaBoja = zavrsniKolorText.r * nivoOsvetljenja;
            zelenaBoja = zavrsniKolorText.g * nivoOsvetljenja;
            plavaBoja = zavrsniKolorText.b * nivoOsvetljenja;
            providnostTeksta = zavrsniKolorText.a * nivoProvidnost;
            textUMeniju[i].color = new Color(crvenaBoja, zelenaBoja, plavaBoja, providnostTeksta);
        }
        return isFadeOutFinishedLevelFinished;
    }
    /// <summary>
    /// Activates the background, the continue button, the ghost stars and the text images. The
    /// solid stars are not activated here. textLevelCompleted starts as "0". Only rows 0 and 1 get
    /// real positions: the title at (0, 200) and row 1 offset left at (−160, 115).
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, 
                                                            int fontSizeNaslov, int fontSizeText)
    {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);
        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviZaLevelFinished[i];
            if(i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }
        textUMeniju[0].transform.localPosition = 
            new Vector3(0.0f, 200.0f, 1.0f);
        textUMeniju[1].transform.localPosition = 
            new Vector3(-160.0f, 115.0f, 1.0f);
        textUMeniju[2].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[3].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[4].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[5].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = 
            new Vector3(0.0f, 0.0f, 1.0f);
    }
}
