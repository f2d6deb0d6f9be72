/*
 * Runs the level's frame-by-frame fades and picks which items the player has to find. Each fade
 * method is called once per frame and adds Time.deltaTime to the shared timeOfAnimationFadeIn. It
 * returns true once its duration has passed. Nothing here sets that timer back to zero, so each
 * fade starts from whatever value it holds when the first frame calls it. The two selection
 * methods set the wanted and found flags, write the wanted names into the ispisPredmeta slots and
 * build nizIndexaDaLiSeTraziDatiPredmet. The fades later use that slot-to-item map to choose each
 * name's color. MouseOver checks the hovered object against the wanted items and the three
 * buttons, and swaps button sprites.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level12 : MonoBehaviour
{
    /// <summary>
    /// Makes every level element fully transparent black at once, with no timing, so a later
    /// fade-in starts from nothing visible. It does not touch prikazPoena or the two butterfly
    /// animations, which the fade methods do set.
    /// </summary>
    public void LevelZatamni ()
    {
        pozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        hintHint.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zoomIn.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        score.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        time.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        // images is refilled from the children of slikaZaHint on every call.
        // GetComponentsInChildren without includeInactive returns only active children, so only
        // Images active at that moment are darkened.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
            image.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        // The hint stars are a fixed block of eight, indexed directly, so zvezdicaZaHint must hold
        // at least eight entries.
        for (int i = 0; i < 8; i++)
        {
           zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        textScore.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        textTime.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    } // Zatamni scenu : Pocetak

    /// <summary>
    /// Draws one frame of a linear 0.25 s fade from pocetnaVrednost toward krajnjaVrednost. The
    /// same value goes into RGB and alpha, so sprites brighten out of black while they appear. It
    /// returns true on the first frame whose accumulated time exceeds 0.25, after drawing that
    /// frame with the capped value.
    /// </summary>
    public bool LevelFadeInAll (bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        bool animationEnd = false;
        bool da_li_je_ukljucen_cheat = cheatOn;
        float alpha;
        float alphaTimer;
        float PocetnaVrednost = pocetnaVrednost; // ovde posebno koja se vrednost zatamnjenja uzima u zavisnosti od toga da li je cheat on, da bi se vratilo na onu vrednost koja treba
        float KrajnjaVrednost = krajnjaVrednost;


        #region Raspadanje boja elemenata Levela 
        // Za cheat mod se posebno pise u nastavku

        timeOfAnimationFadeIn += Time.deltaTime;
        // With pocetnaVrednost 0.5 and krajnjaVrednost 1.0, 0.125 s in gives 0.5 + 0.5 * 0.125 /
        // 0.25 = 0.75. After 0.25 s the raw value passes 1.0, and the only cap below holds it at
        // 1.0.
        alpha = PocetnaVrednost + ((KrajnjaVrednost - PocetnaVrednost)) * timeOfAnimationFadeIn / 0.25f;
        if (alpha > 1.0f)
            alpha = 1.0f;
        alphaTimer = alpha;
        if (timeOfAnimationFadeIn > 0.25f)
            animationEnd = true;


        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);

        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);

        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
            image.color = new Color(alpha, alpha, alpha, alphaTimer);



        // Text stays white and only its alpha changes, while the sprite renderers above also
        // darken through their RGB.
        textScore.color = new Color(1.0f, 1.0f, 1.0f, alphaTimer); // ovde je alphaTimer za ispis poena i proteklog vremena
        textTime.color = new Color(1.0f, 1.0f, 1.0f, alphaTimer);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        }

        for (int i = 0; i < 8; i++)
        {
            // Each star's own factor scales the shared alpha. A factor of 0.5 at alphaTimer 0.8
            // gives 0.4, and a star whose factor is 0 stays invisible for the whole fade.
            float alphaCopy = alphaTimer * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaCopy);
        }

        // Slot i shows item nizIndexaDaLiSeTraziDatiPredmet[i], so a selection method must build
        // that map before this fade runs.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // With cheat on, names of items already found fade in red and the others fade in
            // white. With cheat off, found names stay fully transparent, so only the items still
            // missing appear.
            if (da_li_je_ukljucen_cheat)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // U slucaju da se ucitava postojeci savedPlayer
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, alphaTimer);
                    // Sets the slot's base width on x and 1 on y, which clears any scale left
                    // behind by LevelFadeInImenaPredmeta.
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alphaTimer);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // U slucaju da se ucitava postojeci savedPlayer
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alphaTimer);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
            }
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);

        #endregion Raspadanje boja elemenata Levela 

        return animationEnd;
    }

    /// <summary>
    /// Same linear 0.25 s fade as LevelFadeInAll, but always from 0 to 1. It leaves the
    /// ispisPredmeta texts alone so that LevelFadeInImenaPredmeta can bring them in on its own
    /// staggered timing.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        bool animationEnd = false;
        float alpha;
        float alphaTimer;

        timeOfAnimationFadeIn += Time.deltaTime;
        // At 0.1 s accumulated this gives 0.4. The timer keeps growing, so the cap holds the value
        // at 1.0 once the time passes 0.25 s.
        alpha = ((timeOfAnimationFadeIn) / 0.25f);
        if (alpha > 1.0f)
            alpha = 1.0f;
        alphaTimer = alpha;
        if (timeOfAnimationFadeIn > 0.25f)
            animationEnd = true;

        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);

        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);

        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
            image.color = new Color(alpha, alpha, alpha, alphaTimer);


        textScore.color = new Color(1.0f, 1.0f, 1.0f, alphaTimer); // ovde je alphaTimer za ispis poena i proteklog vremena
        textTime.color = new Color(1.0f, 1.0f, 1.0f, alphaTimer);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        }

        for (int i = 0; i < 8; i++)
        {
            float alphaCopy = alphaTimer * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaCopy);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);

        return animationEnd;
    }

    /// <summary>
    /// Fades in and pops the wanted item names one after another. Each slot starts
    /// KASNJENJE_ISPISA_SLEDECEG_PREDMETA seconds after the one before it. Alpha follows the shared
    /// timer, and scale follows each slot's own timeZaIspisImenaPredmeta. Nothing here resets those
    /// per-slot timers, so they carry over from earlier calls.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        bool animationEnd = false;
        bool da_li_je_ukljucen_cheat = cheatOn; // ovo nam govori da li da se prikazuje posebno oznacen predmet u slucaju cheat mode-a
        float[] alphaLocal = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];               // local promenljiva alpha u koju ce se upisivati izracunata alfa za svaku od slova
        float[] alphaTimerLocal = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];           // local promenljiva alphaTimer u koju ce se upisivati izracunata alfa za svaku od slova

        timeOfAnimationFadeIn += Time.deltaTime;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // A slot's own clock starts only once the shared time reaches its delay. With a delay
            // of 0.2, slot 3 starts at 0.6 s. The crossing frame adds its whole deltaTime, so the
            // slot clock can run slightly ahead of the exact start.
            if (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA >= 0.0f)
            {
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;
            }

        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Alpha comes from the shared time minus the slot's delay, over the fade length.
            // Before a slot's turn the value is negative, and the clamp below keeps that name
            // invisible.
            alphaLocal[i] = (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

            if (alphaLocal[i] < 0.0f)
                alphaLocal[i] = 0.0f;

            if (alphaLocal[i] > 1.0f)
                alphaLocal[i] = 1.0f;

            alphaTimerLocal[i] = alphaLocal[i];
        }

        // The end time is fixed and does not depend on the delay or fade-length constants.
        if (timeOfAnimationFadeIn > 1.8000001f)
            animationEnd = true;


        #region Zumiranje i Rotiranje Imena Predmeta
        // A new array is built on each call, and scaleIspisaPredmeta, the slot's base width, stays
        // separate until it is multiplied in when the scale is applied.
        float[] scaleIspisaPredmetaLocal = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            scaleIspisaPredmetaLocal[i] = 1.0f;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Scaling has two phases on the slot's own clock: it grows until 0.72 s, then shrinks
            // back.
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
            {
                // Each name starts at 0.8 of its size. If
                // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA were 0.72, then 0.36 s in would
                // give 0.8 + 0.5 * 0.5 = 1.05, and 0.72 s would reach 1.3.
                scaleIspisaPredmetaLocal[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            }
            else
            {
                // Shrinks from UVECANJE_ZVEZDICE123 at a slope of 0.1 / 0.4 / the fade length per
                // second. The floor below stops it at 1.0, so a name never ends smaller than its
                // base size.
                scaleIspisaPredmetaLocal[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                if (scaleIspisaPredmetaLocal[i] < 1.0f)
                    scaleIspisaPredmetaLocal[i] = 1.0f;
            }
        }
        // A slot that started late may still be above 1.0 at the end time, and this overwrite
        // makes the last drawn frame settle every name at its base size.
        if (animationEnd) // jos jednom osiguranje da se uvek vrati na 1
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                scaleIspisaPredmetaLocal[i] = 1.0f;
            }
        }

        #endregion

        #region Raspadanje Boja Imena Predmeta

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Uses the same found, cheat and color rules as LevelFadeInAll, but with each slot's
            // own staggered alpha.
            if (da_li_je_ukljucen_cheat)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // U slucaju da se ucitava postojeci savedPlayer
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, alphaTimerLocal[i]);
                    // Only the x axis is multiplied by the slot's base width, and y uses the
                    // animated factor alone.
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmetaLocal[i] * scaleIspisaPredmeta[i], scaleIspisaPredmetaLocal[i], 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alphaTimerLocal[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmetaLocal[i] * scaleIspisaPredmeta[i], scaleIspisaPredmetaLocal[i], 1.0f);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // U slucaju da se ucitava postojeci savedPlayer
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmetaLocal[i] * scaleIspisaPredmeta[i], scaleIspisaPredmetaLocal[i], 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alphaTimerLocal[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmetaLocal[i] * scaleIspisaPredmeta[i], scaleIspisaPredmetaLocal[i], 1.0f);
                }
            }
        }
        #endregion Raspadanje Boja Imena Predmeta

        return animationEnd;
    } // Raspadaju se boje ISKLJUCIVO svih elemenata Imena Predmeta

    /// <summary>
    /// Draws one frame of a linear 0.25 s darkening from pocetnaVrednostZatamnjenja down to
    /// krajnjaVrednostZatamnjenja, and uses the same shared timer as the fade-ins. It returns true
    /// on the first frame past 0.25 s.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    { 
        bool animationEnd = false;
        bool da_li_je_ukljucen_cheat = cheatOn;
        float alpha;
        float alphaTimer;
        float PocetnaVrednostZatamnjenja = pocetnaVrednostZatamnjenja; // ovde posebno koja se vrednost zatamnjenja uzima u zavisnosti od toga da li je cheat on, da bi se vratilo na onu vrednost koja treba
        float KrajnjaVrednostZatamnjenja = krajnjaVrednostZatamnjenja;

        timeOfAnimationFadeIn += Time.deltaTime;
        // With a start of 1.0 and an end of 0.3, 0.125 s in gives 1.0 - 0.7 * 0.5 = 0.65. Past
        // 0.25 s the raw value drops under 0.3, and the clamp below holds it there.
        alpha = PocetnaVrednostZatamnjenja - ((PocetnaVrednostZatamnjenja - KrajnjaVrednostZatamnjenja)) * timeOfAnimationFadeIn / 0.25f;

        if (alpha < KrajnjaVrednostZatamnjenja)
            alpha = KrajnjaVrednostZatamnjenja; // Nakon animacije AlphaVrednost treba biti VRACENA na KrajnjaVrednostZatamnjenja


        // This second clamp changes the value only when the end value passed in is negative.
        if (alpha < 0.0f)
            alpha = 0.0f;
        alphaTimer = alpha;
        if (timeOfAnimationFadeIn > 0.25f)
            animationEnd = true;



        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);

            // Only with cheat on, and only the circles of items that are wanted but not yet found,
            // follow the fade. All other circles keep their current color.
            if (da_li_je_ukljucen_cheat)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
                }
            }

        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
            image.color = new Color(alpha, alpha, alpha, alphaTimer);

        // The loop further down sets these same stars again in this frame, so the alpha that shows
        // is the one multiplied by each star's factor.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        }

        // Colors follow the same found and cheat rules as the fade-ins, but names keep their
        // current scale during the fade-out.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (da_li_je_ukljucen_cheat)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // U slucaju da se ucitava postojeci savedPlayer
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, alphaTimer);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alphaTimer);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // U slucaju da se ucitava postojeci savedPlayer
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alphaTimer);
                }
            }
        }



        textScore.color = new Color(1.0f, 1.0f, 1.0f, alphaTimer); // ovde je alphaTimer za ispis poena i proteklog vremena
        textTime.color = new Color(1.0f, 1.0f, 1.0f, alphaTimer);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        }

        // Walks a fixed 3000 entries, so both prikazZvezdicaPoen and ZVEZDICA_POEN_ALPHA must hold
        // at least that many. Each entry's alpha is scaled by its own factor.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer * ZVEZDICA_POEN_ALPHA[i]);
        }

        for (int i = 0; i < 8; i++)
        {
            float alphaCopy = alphaTimer * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaCopy);
        }
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTimer);

        return animationEnd;
    }


    #region Pozivanje Niza

    /// <summary>
    /// Sets up a round in one of three ways. It either restores saved progress, draws
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE distinct random items, or, with cheat on, takes a fixed
    /// consecutive block chosen by cheatOnSwitch. It then writes the names, the slot map, the time
    /// and score texts, and resets item zoom.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTraze (bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
    {
        bool da_li_je_ukljucen_cheat = cheatOn;
        int cheat_code_switch = cheatOnSwitch;

        // Reads the timed or relaxed mode first, because the time text below depends on
        // currentPlayerTimedRelaxedMode.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);


        // When saved data is used, the score, time and flag arrays all come from the file, so this
        // branch resets nothing.
        if (uzetiSnimljenePodatke == true)
        {
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
        }   // Bice omoguceno da se na pocetku igranja uzmu zalesna slova od poslednjeg puta


        else if (da_li_je_ukljucen_cheat == false)
        {
            // The random branch starts from zero points and stars and from the full timed
            // duration. The float copy is filled from the same integer value.
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
            #region Iterisanje kroz niz u kojem stoje predmeti i biranje sledecih NIJEDNA_SLOVA slova
            int brojIzabranihPredmeta = 0;
            int[] izabraniIndeksi = new int [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                // Random.Range with integers returns 0 to UKUPAN_BROJ_PREDMETA - 1, so -100 never
                // equals a real index and unfilled slots never block a draw.
                izabraniIndeksi[i] = -100; // -100 treba da predstavlja vrednost koja nemoze nikad da se nadje
            }
            // Draws again whenever the index is already taken. The loop ends only if
            // UKUPAN_BROJ_PREDMETA is at least the number of wanted items, and it needs more
            // redraws as those two numbers get close.
            while (brojIzabranihPredmeta < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
            {
                int slucajniIndeks = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);
                bool novijedinstveniBrojIzRangeBrojeva = true;

                for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
                {
                    if (izabraniIndeksi[j] == slucajniIndeks)
                        novijedinstveniBrojIzRangeBrojeva = false;
                }

                if (novijedinstveniBrojIzRangeBrojeva)
                {
                    izabraniIndeksi[brojIzabranihPredmeta] = slucajniIndeks;
                    brojIzabranihPredmeta = brojIzabranihPredmeta + 1;
                }

            }

            // Every item's flags are rebuilt: chosen items become wanted, and every found flag is
            // cleared.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
                
                for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
                {
                    if (i == izabraniIndeksi[j])
                    {
                        currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
                    }
                }
            }
            #endregion
        }
        else
        {
            // The cheat branch applies the same resets as the random branch, then marks a fixed
            // block of items instead of drawing them.
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
            }
            // If UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE were 8, a cheatOnSwitch of 2 would mark items
            // 16 to 23. The block must fit, so (cheatOnSwitch + 1) times that count cannot exceed
            // UKUPAN_BROJ_PREDMETA.
            for (int i = cheat_code_switch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheat_code_switch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
            }
        }

        #region Ispis 8 Elemenata koji se traze
        // Sluzi da Ispise Elemente koji se traze, a to je definisano nizom currentPlayerDaLiSeTraziDatiPredmet
        int brojac = 0;
        // Slots are filled in ascending item index, not in draw order. The random and cheat
        // branches mark exactly as many items as there are slots, while in the saved branch the
        // count comes from the file.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                ispisPredmeta[brojac].text = imenaSvihPredmeta[i];
                ispisPredmeta[brojac].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojac], TEXT_PREDMETA_KOORDINATA_Y[brojac], 0.0f);
                ispisPredmeta[brojac].transform.localScale = new Vector3(scaleIspisaPredmeta[brojac], 1.0f, 1.0f);
                brojac++;
            }
        }
        brojac = 0;
        // This second pass uses the same ascending order, so slot i's text and
        // nizIndexaDaLiSeTraziDatiPredmet[i] refer to the same item.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[brojac] = i;
                brojac++;
            }
        }
        #endregion Ispis 8 Elemenata koji se traze

        #region Ispis Preostalog Vremena
        if (currentPlayerTimedRelaxedMode == 1) // ako je M1 to je relaxed i tekst se ispisuje ovako
            textTime.text = "  RELAXED";
        else
        {
            // Whole minutes come from dividing the remaining time by UKUPAN_BROJ_PREDMETA, and the
            // remainder is the seconds. Each part is then split into a tens and a units digit,
            // using UKUPAN_BROJ_REDOVA_U_MENIJU as the base.
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
            int jedinicaSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int jedinicaMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
            textTime.text = "Time:   " + System.Convert.ToString(desetkaMinuta) + System.Convert.ToString(jedinicaMinuta) + ":" + System.Convert.ToString(desetkaSekundi) + System.Convert.ToString(jedinicaSekunde);
            // Time: 0:01
        }
        #endregion Ispis Preostalog Vremena

        #region Ispis Poena u Text-u
        // Shows the score just set up here, which is zero unless saved data was loaded.
        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
        #endregion Ispis Poena u Text-u


        #region Vracanje Svih Predmeta u Prvobitnu Velicinu Pre Ucitavanja Novog Levela
        // Puts every item back to its starting zoom and zero rotation, so a scale or spin left
        // from the previous round does not carry over.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) // vraca sve predmete u zadatu velicinu, tj one sa kojom predmeti krecu u igru
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        }
        #endregion Vracanje Svih Predmeta u Prvobitnu Velicinu Pre Ucitavanja Novog Levela
    }

    /// <summary>
    /// Starts a new round straight from the fixed block given by cheatOnSwitch. It never reads
    /// saved data and has no random branch. It also hides the point displays, shows the names fully
    /// opaque right away, and switches items and circles on or off to match the new flags.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton (int cheatOnSwitch)
    {
        int cheat_code_switch = cheatOnSwitch;

        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);


        // Sets both texts to size 40.
        textScore.fontSize = 40;
        textTime.fontSize = 40;

        #region Gasenje 8 Logo Poena koji se Varaju i 1 Ukupan Poen, ali ostaju osvojene Vremenske Zvezdice
        // Each point display goes back to the base zoom before it is hidden, so it is the right
        // size when shown again.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazPoena[i].SetActive(false);
        }

        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazZvezdicaPoen[i].SetActive(false);
        }
        #endregion Gasenje 8 Logo Poena koji se Varaju i 1 Ukupan Poen, ali ostaju osvojene Vremenske Zvezdice

        currentPlayerBrojPoena = 0;
        currentPlayerOsvojenBrojZvezdica = 0;
        brojZvezdica = 0;
        currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
        }
        // Uses the same block rule as the cheat branch of LevelOdaberiKojiPredmetiSeTraze, and the
        // block must fit inside UKUPAN_BROJ_PREDMETA.
        for (int i = cheat_code_switch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheat_code_switch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
        }

        #region Ispis 8 Elemenata koji se traze
        // Sluzi da Ispise Elemente koji se traze, a to je definisano nizom currentPlayerDaLiSeTraziDatiPredmet
        int brojac = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                ispisPredmeta[brojac].text = imenaSvihPredmeta[i];
                ispisPredmeta[brojac].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojac], TEXT_PREDMETA_KOORDINATA_Y[brojac], 0.0f);
                ispisPredmeta[brojac].transform.localScale = new Vector3(scaleIspisaPredmeta[brojac], 1.0f, 1.0f);
                // No fade follows in this path, so each name is made fully visible at once.
                ispisPredmeta[brojac].color = new Color(1.0f, 1.0f, 1.0f, 1.0f); // namerna alpha = 1.0f
                brojac++;
            }
        }
        brojac = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[brojac] = i;
                brojac++;
            }
        }
        #endregion Ispis 8 Elemenata koji se traze

        #region Ispis Preostalog Vremena
        if (currentPlayerTimedRelaxedMode == 1) // ako je M1 to je relaxed i tekst se ispisuje ovako
            textTime.text = "  RELAXED";
        else
        {
            // Same digit split as the random-selection method. If UKUPAN_BROJ_PREDMETA and
            // UKUPAN_BROJ_REDOVA_U_MENIJU were 60 and 10, then 125 would give minuti = 2, sekunde = 5 and
            // the text "Time:   02:05".
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
            int jedinicaSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int jedinicaMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
            textTime.text = "Time:   " + System.Convert.ToString(desetkaMinuta) + System.Convert.ToString(jedinicaMinuta) + ":" + System.Convert.ToString(desetkaSekundi) + System.Convert.ToString(jedinicaSekunde);
            // Time: 0:01
        }
        #endregion Ispis Preostalog Vremena

        #region Ispis Poena u Text-u
        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
        #endregion Ispis Poena u Text-u


        #region Vracanje Svih Predmeta u Prvobitnu Velicinu Pre Ucitavanja Novog Levela
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) // vraca sve predmete u zadatu velicinu, tj one sa kojom predmeti krecu u igru
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        }
        #endregion Vracanje Svih Predmeta u Prvobitnu Velicinu Pre Ucitavanja Novog Levela


        #region Pokazi Sve Predmete Koji Treba da se Nadju Odvojeno
        // The found flags were all cleared above, so this switches every item on.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                predmeti[i].SetActive(true);
            }
            else
            {
                predmeti[i].SetActive(false);
            }
        }

        // For the same reason, circles appear on exactly the wanted block and are hidden
        // everywhere else.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].SetActive(true);
            }
            else
            {
                krugZaVaranje[i].SetActive(false);
            }
        }
        #endregion Pokazi Sve Predmete Koji Treba da se Nadju Odvojeno
    }
    #endregion Pozivanje Niza

    /// <summary>
    /// Returns true when the pointer is over a wanted item not yet found, or over an active button.
    /// It also swaps the button sprites to show hover. indeksZumiranja selects the zoom sprite pair: 0
    /// and 1 when zoom is off, 2 and 3 when it is on.
    /// </summary>
    public bool MouseOver(GameObject objekat)
    {
        int indeksZumiranja = 0;

        if (zumiranjeUkljuceno)
            indeksZumiranja = 2;

        bool mouseOverPredmet = false;
        // The object is compared by reference, so only an item that is wanted and still unfound
        // counts.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == objekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                mouseOverPredmet = true;
            }
        }

        // Each button branch sets the hovered button to its hover sprite and the other two to
        // their normal sprites, so at most one of them shows hover.
        if (backToMainMenu == objekat)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;

            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksZumiranja].GetComponent<SpriteRenderer>().sprite;
            mouseOverPredmet = true;
        }

        // indeksZumiranja + 1 is the hover sprite in the pair that matches the current zoom state.
        if (zoomIn == objekat)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksZumiranja + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;

            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverPredmet = true;
        }

        // When no hinted item exists, hovering the hint button does nothing. When one exists but
        // the charge is not full, the other buttons still go back to normal, but the hint button
        // stays normal and the result is unchanged.
        if (hintHint == objekat && DaLiPostojiHintUProstoriji()) // Znaci da postoji hintovani predmet
        {
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                mouseOverPredmet = true;
            }
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksZumiranja].GetComponent<SpriteRenderer>().sprite;
        }


        // If objekat matches none of the buttons, no sprite changes here, so a hover sprite set on
        // an earlier call stays in place.
        return mouseOverPredmet;
    } // pokazuje da pogodjeno pravo mesto na ekranu koji se nalazi predmet
}
