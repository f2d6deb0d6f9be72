/*
 * Drives the level's screen fades and chooses which items the player has to find. The fade methods
 * are meant to be called once per frame. Each adds Time.deltaTime to the shared field
 * timeOfAnimationFadeIn and returns true once its duration has passed. Nothing here resets that
 * field, so it must be set back to zero between fades for the next one to start from the
 * beginning. LevelZatamni hides everything in one step, giving the fade-ins a starting state. The
 * two selection methods set the per-item sought and found flags, then fill the on-screen labels
 * and nizIndexaDaLiSeTraziDatiPredmet from those flags; the fades read that map to color each
 * label and MouseOver reads the flags to decide which items react to the cursor.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public partial class Alrivo : MonoBehaviour
{

    /// <summary>
    /// Sets every element this class fades to fully transparent black in one step, with no timing,
    /// so a later fade-in starts from nothing. The point displays, the score-star pool and both
    /// butterfly animations are not touched here.
    /// </summary>
    public void LevelZatamni()
    {
        pozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        hintHint.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zoomIn.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        score.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        time.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        // images is a shared field and is refilled from the hint picture's hierarchy on each call.
        // GetComponentsInChildren without includeInactive skips inactive objects, so only images
        // active at call time are recolored.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(0, 0, 0, 0);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].color = new Color(0, 0, 0, 0);
        }

        // The hint stars are a fixed set of eight, matching the 0..7 indexing of zvezdicaZaHint
        // and alphaZvezdiceZaHint throughout this file.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

        textScore.color = new Color(0, 0, 0, 0);
        textTime.color = new Color(0, 0, 0, 0);
    }

    /// <summary>
    /// Advances one frame of a 0.25 s fade of the whole level, including the item-name labels, and
    /// returns true on the first call where the accumulated time exceeds 0.25. The level moves
    /// linearly from pocetnaVrednost to krajnjaVrednost. The same number is used for the RGB
    /// channels and the alpha, so elements come out of black and out of transparency together.
    /// </summary>
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        bool cheatOnlokal = cheatOn;

        bool fadeInEnded = false;

        float krajnjaVrednostZatamnjenjaNumerickiRezultat;
        float pocetnaVrednostZatamnjenja = pocetnaVrednost;
        float krajnjaVrednostZatamnjenja = krajnjaVrednost;

        // Progress lives in this field rather than in a local, so it carries over between calls
        // and must be zero before the first frame of the fade.
        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;

        // Linear interpolation over 0.25 s. Example: pocetnaVrednost 0.5, krajnjaVrednost 1 and
        // 0.1 s elapsed give 0.5 + 0.5 * 0.1 / 0.25 = 0.7.
        krajnjaVrednostZatamnjenjaNumerickiRezultat = pocetnaVrednostZatamnjenja + (krajnjaVrednostZatamnjenja - pocetnaVrednostZatamnjenja) * timeOfAnimationFadeIn / 0.25f;

        // A channel above 1 is capped here. No lower bound is applied, so the result below 1 rests
        // entirely on the start and end values passed in.
        if (krajnjaVrednostZatamnjenjaNumerickiRezultat > 1)
        {
            krajnjaVrednostZatamnjenjaNumerickiRezultat = 1;
        }

        float zatamnjenje = krajnjaVrednostZatamnjenjaNumerickiRezultat;

        // For a 0 to 1 fade, the frame that crosses 0.25 s draws the capped value 1 and reports
        // completion in the same call.
        if (timeOfAnimationFadeIn > 0.25f)
        {
            fadeInEnded = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        hintHint.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        zoomIn.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        score.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        time.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        }

        // The score and time texts stay white; only their alpha follows the fade.
        textScore.color = new Color(1, 1, 1, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        textTime.color = new Color(1, 1, 1, krajnjaVrednostZatamnjenjaNumerickiRezultat);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        }

        // Each hint star keeps its own alpha ratio from alphaZvezdiceZaHint. For example, a level
        // of 0.8 and a ratio of 0.5 give an alpha of 0.4.
        for (int brojac = 0; brojac < 8; brojac++)
        {
            float krajnjaVrednostZatamnjenjaNumerickiRezultatzaHint = krajnjaVrednostZatamnjenjaNumerickiRezultat * alphaZvezdiceZaHint[brojac];

            zvezdicaZaHint[brojac].GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultatzaHint);
        }

        // Label slot k shows the item whose index is nizIndexaDaLiSeTraziDatiPredmet[k], so the
        // found flag is looked up through that map, which a selection method must have filled
        // first. With cheatOn, found items turn red and stay visible; without it, they are hidden
        // as transparent black. Unfound items fade in white in both cases. The scale is reset to
        // the slot's base width with no pop effect.
        for (int brojacIspisa = 0; brojacIspisa < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; brojacIspisa++)
        {

            if (cheatOnlokal == true)
            {

                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[brojacIspisa]] == 1)
                {

                    ispisPredmeta[brojacIspisa].color = new Color(1, 0, 0, krajnjaVrednostZatamnjenjaNumerickiRezultat);
                    ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacIspisa], 1, 1);
                }
                else
                {

                    ispisPredmeta[brojacIspisa].color = new Color(1, 1, 1, krajnjaVrednostZatamnjenjaNumerickiRezultat);
                    ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacIspisa], 1, 1);

                }

            }
            else
            {

                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[brojacIspisa]] == 1)
                {

                    ispisPredmeta[brojacIspisa].color = new Color(0, 0, 0, 0);
                    ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacIspisa], 1, 1);

                }
                else
                {

                    ispisPredmeta[brojacIspisa].color = new Color(1, 1, 1, krajnjaVrednostZatamnjenjaNumerickiRezultat);
                    ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacIspisa], 1, 1);
                }

            }
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);

        return fadeInEnded;
    }

    /// <summary>
    /// Runs the same fixed 0.25 s fade from 0 to 1 as LevelFadeInAll but leaves the item-name
    /// labels as they are, so those can be faded on their own timing, for example by
    /// LevelFadeInImenaPredmeta.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        bool fadeInEnded = false;



        // This shares timeOfAnimationFadeIn with the other fades. If it is not zeroed after
        // another fade, this one starts already past 0.25 and returns true on its first call.
        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;

        // Fixed 0 to 1 ramp. For example, 0.1 s elapsed gives 0.4, and anything past 0.25 s is
        // capped to 1.
        float krajnjaVrednostZatamnjenjaNumerickiRezultat = timeOfAnimationFadeIn / 0.25f;

        if (krajnjaVrednostZatamnjenjaNumerickiRezultat > 1)
        {
            krajnjaVrednostZatamnjenjaNumerickiRezultat = 1;
        }

        float zatamnjenje = krajnjaVrednostZatamnjenjaNumerickiRezultat;

        if (timeOfAnimationFadeIn > 0.25f)
        {
            fadeInEnded = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        hintHint.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        zoomIn.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        score.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        time.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        }

        textScore.color = new Color(1, 1, 1, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        textTime.color = new Color(1, 1, 1, krajnjaVrednostZatamnjenjaNumerickiRezultat);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        }

        for (int brojac = 0; brojac < 8; brojac++)
        {
            float krajnjaVrednostZatamnjenjaNumerickiRezultatzaHint = krajnjaVrednostZatamnjenjaNumerickiRezultat * alphaZvezdiceZaHint[brojac];

            zvezdicaZaHint[brojac].GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultatzaHint);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);

        return fadeInEnded;
    }

    /// <summary>
    /// Fades the item-name labels in one after another, each with a grow-then-settle scale, and
    /// returns true once the shared timer exceeds 1.8000001 s. Slot k starts k *
    /// KASNJENJE_ISPISA_SLEDECEG_PREDMETA after slot 0 and takes
    /// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA to reach full alpha. Besides
    /// timeOfAnimationFadeIn, it also accumulates into the timeZaIspisImenaPredmeta field, so both
    /// need zeroing before a rerun.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        bool fadeInEnded = false;

        bool cheatOnlokal = cheatOn;

        float[] krajnjaVrednostZatamnjenjaNumerickiRezultatPredmetni = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        float[] krajnjaVrednostZatamnjenjaNiz = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        float[] scalaZvezdica = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;

        // Gives each slot its own clock. A slot's timer starts accumulating on the first frame
        // where the global time reaches its start offset. Because that frame's whole deltaTime is
        // added, the timer can run ahead of (global time minus offset) by up to one frame.
        for (int brojacSumeVremenaISaKasnjenjem = 0; brojacSumeVremenaISaKasnjenjem < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; brojacSumeVremenaISaKasnjenjem++)
        {

            if (timeOfAnimationFadeIn - brojacSumeVremenaISaKasnjenjem * KASNJENJE_ISPISA_SLEDECEG_PREDMETA >= 0)
            {

                timeZaIspisImenaPredmeta[brojacSumeVremenaISaKasnjenjem] = timeZaIspisImenaPredmeta[brojacSumeVremenaISaKasnjenjem] + Time.deltaTime;

            }

        }

        for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; brojac++)
        {

            // Alpha for slot k is (t - k * delay) / duration, clamped to 0..1, and a slot whose
            // start has not come yet gets 0. Example: with delay d and duration D, slot 2 at t =
            // 2d + D/2 has alpha 0.5.
            krajnjaVrednostZatamnjenjaNumerickiRezultatPredmetni[brojac] = (timeOfAnimationFadeIn - brojac * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

            if (krajnjaVrednostZatamnjenjaNumerickiRezultatPredmetni[brojac] < 0)
            {
                krajnjaVrednostZatamnjenjaNumerickiRezultatPredmetni[brojac] = 0;
            }

            if (krajnjaVrednostZatamnjenjaNumerickiRezultatPredmetni[brojac] > 1)
            {
                krajnjaVrednostZatamnjenjaNumerickiRezultatPredmetni[brojac] = 1;
            }

            krajnjaVrednostZatamnjenjaNiz[brojac] = krajnjaVrednostZatamnjenjaNumerickiRezultatPredmetni[brojac];
        }

        // The end time is a literal; it does not follow from UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE,
        // KASNJENJE_ISPISA_SLEDECEG_PREDMETA or UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA.
        if (timeOfAnimationFadeIn > 1.8000001f)
        {
            fadeInEnded = true;
        }

        // Sets a default scale of 1 for every slot; the loop below overwrites each entry.
        for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; brojac++)
        {

            scalaZvezdica[brojac] = 1;

        }

        for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; brojac++)
        {
            // The pop has two phases, measured on the slot's own clock. Before 0.72 s, the scale
            // grows linearly from 0.8 (a timer of 0 gives exactly 0.8). After that, it starts from
            // UVECANJE_ZVEZDICE123 and shrinks by 0.1 for every 0.39999998 *
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds, never going below 1. A slot
            // that has not started sits at scale 0.8 while still transparent.
            if (timeZaIspisImenaPredmeta[brojac] < 0.72f)
            {

                scalaZvezdica[brojac] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[brojac] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

            }
            else
            {

                scalaZvezdica[brojac] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[brojac] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

                if (scalaZvezdica[brojac] < 1)
                {

                    scalaZvezdica[brojac] = 1;

                }

            }

        }

        // When the fade ends, every label snaps to scale 1, so the final size does not depend on
        // how far each slot's pop had got.
        if (fadeInEnded == true)
        {
            for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; brojac++)
            {

                scalaZvezdica[brojac] = 1;

            }
        }

        // Uses the same color rules as LevelFadeInAll, but each slot has its own staggered alpha.
        // The pop scale multiplies both the slot's base width from scaleIspisaPredmeta and the
        // height.
        for (int brojacIspisa = 0; brojacIspisa < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; brojacIspisa++)
        {

            if (cheatOnlokal == true)
            {

                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[brojacIspisa]] == 1)
                {

                    ispisPredmeta[brojacIspisa].color = new Color(1, 0, 0, krajnjaVrednostZatamnjenjaNumerickiRezultatPredmetni[brojacIspisa]);
                    ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scalaZvezdica[brojacIspisa] * scaleIspisaPredmeta[brojacIspisa], scalaZvezdica[brojacIspisa], 1);

                }
                else
                {

                    ispisPredmeta[brojacIspisa].color = new Color(1, 1, 1, krajnjaVrednostZatamnjenjaNumerickiRezultatPredmetni[brojacIspisa]);
                    ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scalaZvezdica[brojacIspisa] * scaleIspisaPredmeta[brojacIspisa], scalaZvezdica[brojacIspisa], 1);

                }

            }
            else
            {

                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[brojacIspisa]] == 1)
                {

                    ispisPredmeta[brojacIspisa].color = new Color(0, 0, 0, 0);
                    ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scalaZvezdica[brojacIspisa] * scaleIspisaPredmeta[brojacIspisa], scalaZvezdica[brojacIspisa], 1);

                }
                else
                {

                    ispisPredmeta[brojacIspisa].color = new Color(1, 1, 1, krajnjaVrednostZatamnjenjaNumerickiRezultatPredmetni[brojacIspisa]);
                    ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scalaZvezdica[brojacIspisa] * scaleIspisaPredmeta[brojacIspisa], scalaZvezdica[brojacIspisa], 1);
                }

            }
        }

        return fadeInEnded;
    }

    /// <summary>
    /// Runs one frame of a 0.25 s fade from pocetnaVrednostZatamnjenja down to
    /// krajnjaVrednostZatamnjenja and returns true once the shared timer passes 0.25. It covers the
    /// elements of LevelFadeInAll plus the 3000 score-star sprites in prikazZvezdicaPoen. Example:
    /// a fade from 1 to 0 with 0.1 s elapsed gives 1 - 1 * 0.1 / 0.25 = 0.6.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool cheatOnlokal = cheatOn;

        bool fadeOutEnded = false;

        float krajnjaVrednostZatamnjenjaNumerickiRezultat;
        float pocetnaVrednostZatamnjenjaFunkcije = pocetnaVrednostZatamnjenja;
        float krajnjaVrednostZatamnjenjaFunkcije = krajnjaVrednostZatamnjenja;

        // This advances timeOfAnimationFadeIn, the same field the fade-ins use, so that field must
        // be zeroed between a fade-in and a fade-out.
        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;

        krajnjaVrednostZatamnjenjaNumerickiRezultat = pocetnaVrednostZatamnjenjaFunkcije - (pocetnaVrednostZatamnjenjaFunkcije - krajnjaVrednostZatamnjenjaFunkcije) * timeOfAnimationFadeIn / 0.25f;

        // The value is floored first at the target and then at 0. It therefore never drops below
        // the target, and never below 0 even if a negative target is passed.
        if (krajnjaVrednostZatamnjenjaNumerickiRezultat < krajnjaVrednostZatamnjenjaFunkcije)
        {
            krajnjaVrednostZatamnjenjaNumerickiRezultat = krajnjaVrednostZatamnjenjaFunkcije;
        }

        if (krajnjaVrednostZatamnjenjaNumerickiRezultat < 0)
        {
            krajnjaVrednostZatamnjenjaNumerickiRezultat = 0;
        }

        float zatamnjenje = krajnjaVrednostZatamnjenjaNumerickiRezultat;

        if (timeOfAnimationFadeIn > 0.25f)
        {
            fadeOutEnded = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        hintHint.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        zoomIn.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        score.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        time.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);

            // Cheat circles are faded only for items that are sought and not yet found while
            // cheatOn is set. Every other circle keeps the color it already had.
            if ((cheatOnlokal == true) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            {
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
            }

        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        }

        // The loop further down sets the hint stars again, so the color that remains for them is
        // the one scaled by alphaZvezdiceZaHint.
        for (int brojac = 0; brojac < 8; brojac++)
        {
            zvezdicaZaHint[brojac].GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        }

        // Labels keep their current scale here; only their color fades, following the same found
        // and cheat rules as the fade-ins.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {

            if (cheatOnlokal == true)
            {

                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {

                    ispisPredmeta[i].color = new Color(1, 0, 0, krajnjaVrednostZatamnjenjaNumerickiRezultat);

                }
                else
                {

                    ispisPredmeta[i].color = new Color(1, 1, 1, krajnjaVrednostZatamnjenjaNumerickiRezultat);

                }

            }
            else
            {

                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {

                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);

                }
                else
                {

                    ispisPredmeta[i].color = new Color(1, 1, 1, krajnjaVrednostZatamnjenjaNumerickiRezultat);
                }

            }
        }

        textScore.color = new Color(1, 1, 1, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        textTime.color = new Color(1, 1, 1, krajnjaVrednostZatamnjenjaNumerickiRezultat);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);

        }

        // The score-star pool has a fixed 3000 entries. Each keeps its own ratio from
        // ZVEZDICA_POEN_ALPHA, so the pool fades proportionally rather than all to one alpha.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat * ZVEZDICA_POEN_ALPHA[i]);
        }

        for (int brojac = 0; brojac < 8; brojac++)
        {
            float krajnjaVrednostZatamnjenjaNumerickiRezultatZaHintZvezdice = krajnjaVrednostZatamnjenjaNumerickiRezultat * alphaZvezdiceZaHint[brojac];

            zvezdicaZaHint[brojac].GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultatZaHintZvezdice);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, krajnjaVrednostZatamnjenjaNumerickiRezultat);
        return fadeOutEnded;
    }

    /// <summary>
    /// Decides which items the current player must find, then refreshes the labels, the index map,
    /// the time and score texts, and the item transforms. With uzetiSnimljenePodatke, loading is
    /// handed to UzmiPodatkeOProgresuIgracaIzFajla and nothing is reset here. Otherwise score,
    /// stars and remaining time are reset, and the sought set is either random or, with cheatOn,
    /// the fixed block chosen by cheatOnSwitch.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
    {

        bool cheatOnlokal = cheatOn;

        int cheatOnSwitchLokal = cheatOnSwitch;

        // Called for activePlayerIndex before the branch, so it runs whether or not saved progress
        // is loaded.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        if (uzetiSnimljenePodatke == true)
        {

            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);

        }
        else
        {

            if (cheatOnlokal == false)
            {

                currentPlayerBrojPoena = 0;
                currentPlayerOsvojenBrojZvezdica = 0;
                brojZvezdica = 0;
                currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
                currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

                int brojac = 0;
                // niz holds the chosen indices. -100 marks an empty slot and cannot equal any
                // value from Random.Range(0, UKUPAN_BROJ_PREDMETA), which is never negative, so
                // the duplicate check never matches an empty slot.
                int[] niz = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
                for (int u = 0; u < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; u++)
                {

                    niz[u] = -100;

                }

                // Rejection sampling: an index is drawn and kept only if niz does not already hold
                // it. The int overload's upper bound is exclusive, so draws range over
                // 0..UKUPAN_BROJ_PREDMETA-1. The loop can only end if
                // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE is no larger than UKUPAN_BROJ_PREDMETA, and
                // it draws more repeats the closer the two are.
                while (brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
                {

                    int current = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);

                    bool flagUpisivanja = true;


                    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                    {

                        if (niz[i] == current)
                        {

                            flagUpisivanja = false;

                        }

                    }

                    if (flagUpisivanja == true)
                    {
                        niz[brojac] = current;
                        brojac++;
                    }

                }

                // Rebuilds both flag arrays from niz. Every found flag is cleared, and an item is
                // marked as sought exactly when its index appears in niz.
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {

                    currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                    currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;

                    for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
                    {

                        if (i == niz[j])
                        {

                            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
                        }

                    }

                }

            }
            else
            {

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

                // Cheat mode picks a contiguous block. With cheatOnSwitch s and N =
                // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, the sought items are indices s*N to (s+1)*N
                // - 1; for example, s = 2 gives 2N..3N-1. (s+1)*N must not exceed
                // UKUPAN_BROJ_PREDMETA, or the write past the flag array's end throws.
                for (int i = cheatOnSwitchLokal * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchLokal + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                {

                    currentPlayerDaLiSeTraziDatiPredmet[i] = 1;

                }


            }

        }

        // Labels are filled in ascending item index, not in draw order, so slot 0 names the
        // lowest-indexed sought item. There must be no more sought items than label slots and
        // coordinate entries. In the saved-data path, the flags are whatever they hold after the
        // load call.
        int brojacIspisa = 0;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                ispisPredmeta[brojacIspisa].text = imenaSvihPredmeta[i];
                ispisPredmeta[brojacIspisa].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacIspisa], TEXT_PREDMETA_KOORDINATA_Y[brojacIspisa], 0);
                ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacIspisa], 1, 1);
                brojacIspisa++;

            }
        }

        // This second pass uses the same order, so nizIndexaDaLiSeTraziDatiPredmet[k] is the item
        // named by label k. The fade methods rely on this to find each label's found flag.
        brojacIspisa = 0;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[brojacIspisa] = i;
                brojacIspisa++;

            }


        }

        // Relaxed mode shows a fixed word instead of a clock.
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else
        {

            // Integer division and remainder by UKUPAN_BROJ_PREDMETA split the remaining time into
            // two parts. Each part is then split into a high and a low part by
            // UKUPAN_BROJ_REDOVA_U_MENIJU, printed as high, low, colon, high, low. Parts are
            // converted without padding, so a part with more than one digit widens the text.
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
            int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

            textTime.text = "Time:   " + Convert.ToString(desetineMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(desetineSekundi) + Convert.ToString(jediniceSekundi);

        }

        textScore.text = Convert.ToString(currentPlayerBrojPoena);

        // Every item, sought or not, gets the current zoom scale and no rotation; active state is
        // not changed here.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);

        }

    }

    /// <summary>
    /// Restarts the level straight into the cheat block chosen by cheatOnSwitch, with no saved data
    /// and no random draw. Counters and flags are reset and labels are shown at full white at once.
    /// The item, circle and point objects are then activated or hidden to match the new flags. The
    /// block must fit inside UKUPAN_BROJ_PREDMETA, as in the cheat path above.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch)
    {

        int cheatOnSwitchLokal = cheatOnSwitch;

        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        // Font sizes are set only in this method; LevelOdaberiKojiPredmetiSeTraze leaves them
        // unchanged.
        textScore.fontSize = 40;
        textTime.fontSize = 40;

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

        for (int i = cheatOnSwitchLokal * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchLokal + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {

            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;

        }



        int brojacIspisa = 0;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                ispisPredmeta[brojacIspisa].text = imenaSvihPredmeta[i];
                ispisPredmeta[brojacIspisa].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacIspisa], TEXT_PREDMETA_KOORDINATA_Y[brojacIspisa], 0);
                ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacIspisa], 1, 1);
                // Labels are made fully opaque here, so they are visible without a fade-in.
                ispisPredmeta[brojacIspisa].color = new Color(1, 1, 1, 1);
                brojacIspisa++;

            }
        }

        brojacIspisa = 0;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[brojacIspisa] = i;
                brojacIspisa++;

            }


        }

        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else
        {

            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
            int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

            textTime.text = "Time:   " + Convert.ToString(desetineMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(desetineSekundi) + Convert.ToString(jediniceSekundi);


        }
        textScore.text = Convert.ToString(currentPlayerBrojPoena);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);

            // Every found flag was cleared above, so this activates every item.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                predmeti[i].SetActive(true);
            }
            else
            {
                predmeti[i].SetActive(false);
            }
        }

        // Only items in the new block get their cheat circle switched on.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            {
                krugZaVaranje[i].SetActive(true);
            }
            else
            {
                krugZaVaranje[i].SetActive(false);
            }

        }

        // Point displays and the 3000 score-star sprites are rescaled to the zoom value and
        // hidden, so none left from an earlier round remain visible.
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
        {
            prikazPoena[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoena[j].SetActive(false);
        }

        for (int j = 0; j < 3000; j++)
        {
            prikazZvezdicaPoen[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazZvezdicaPoen[j].SetActive(false);
        }

    }

    /// <summary>
    /// Reports whether the object under the cursor reacts to it, and swaps button sprites to show
    /// hover. It returns true for a sought, not yet found item, for the back and zoom buttons, and
    /// for the hint button only when the room has a hint and trenutnoVremePunjenjaHint has reached
    /// UKUPNO_VREME_PUNJENJA_HINT. Sprites change only while one of the three buttons is hovered;
    /// hovering anything else leaves them as they were.
    /// </summary>
    public bool MouseOver(GameObject objekatPodKursorom)
    {

        int pomeraj = 0;

        // pomeraj picks which pair of zoom sprites to use: indices 0/1 when zoom is off, and 2/3
        // when it is on. The odd index is the highlighted one.
        if (zumiranjeUkljuceno == true)
        {
            pomeraj = 2;
        }

        bool ret = false;
        // An item counts only while it is still sought and not found, so items already found or
        // not on the list do not react.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == objekatPodKursorom && ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)))
            {
                ret = true;
            }


        }

        // The back and zoom branches each set their own highlighted sprite and return the other
        // two buttons to their normal sprites, so only one of them looks hovered at a time.
        if (backToMainMenu == objekatPodKursorom)
        {

            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;
            ret = true;
        }

        if (zoomIn == objekatPodKursorom)
        {

            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            ret = true;
        }

        // With no hint in the room, nothing changes and this button adds nothing to the result.
        // While the hint is still charging, the other buttons are reset but the hint keeps its
        // current sprite and the result stays as it was.
        if (hintHint == objekatPodKursorom)
        {

            if (DaLiPostojiHintUProstoriji() == true)
            {

                if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
                {

                    hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                    ret = true;

                }

                backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
                zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;
            }
        }

        return ret;


    }


}
