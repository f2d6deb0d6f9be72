/*
 * Runs the level's full-screen fades and decides which items the player must find. Each fade
 * method adds Time.deltaTime to the shared timeOfAnimationFadeIn, recolors sprites, texts and hint
 * images from that timer, and returns true once its duration has passed, so one call advances a
 * fade by one frame. The fades only ever add to that timer. LevelZatamni sets most of the same
 * objects to transparent black. The two selection methods fill currentPlayerDaLiSeTraziDatiPredmet
 * and the slot-to-item map nizIndexaDaLiSeTraziDatiPredmet, which the fades read to color each
 * name, and MouseOver reports whether a pointed-at object reacts and swaps button sprites.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level13 : MonoBehaviour
{
    /// <summary>
    /// Sets every listed sprite, the hint images, items, cheat circles, item names, the eight hint
    /// stars and both texts to transparent black (0,0,0,0), which is where the fade-ins start
    /// raising their colors. Point labels and the two butterfly animations are not touched here.
    /// </summary>
    public void LevelZatamni()
    {
        pozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        hintHint.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zoomIn.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        score.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        time.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        // Da bi se image component promenio u celu hijerarhiju
        // od GameObject-a koji je vezan za skriptu.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image img in images)
        {
            img.color = new Color(0f, 0f, 0f, 0f);
        }


        // Both arrays are walked with the same index, so krugZaVaranje must hold at least
        // UKUPAN_BROJ_PREDMETA entries, like predmeti.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }
        // Only the name slots are cleared here, UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE of them, not
        // one per item.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
        // The hint star array is indexed with a fixed 0 to 7 here and in every fade, so it must
        // hold at least eight entries.
        for (int i = 0; i < 8; i++)
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        textScore.color = new Color(0f, 0f, 0f, 0f);
        textTime.color = new Color(0f, 0f, 0f, 0f);
    }

    /// <summary>
    /// Moves a single value from pocetnaVrednost toward krajnjaVrednost over 0.25 s of the shared
    /// timer and uses it both as the color and as the alpha. For example, start 0.5, end 1 and
    /// 0.125 s accumulated give 0.5 + 0.5 * 0.5 = 0.75.
    /// </summary>
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        bool zavrsenaAnimacija = false;
        float linearInterpolacija, alpha;
        // The field keeps growing across calls and nothing here zeroes it, so its value at the
        // first call decides where the fade begins.
        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;
        linearInterpolacija = pocetnaVrednost + (krajnjaVrednost - pocetnaVrednost)
            * timeOfAnimationFadeIn / 0.25f;
        // Only the upper bound is clamped. With the end at or above the start, the value cannot
        // fall below the start, because the timer only grows.
        if (linearInterpolacija > 1f)
            linearInterpolacija = 1f;
        alpha = linearInterpolacija;
        // Completion is signalled on the first call where the accumulated time exceeds 0.25 s,
        // whatever value has been reached.
        if (timeOfAnimationFadeIn > 0.25f)
            zavrsenaAnimacija = true;


        // Tint and opacity share one number, so each sprite goes from black and see-through toward
        // white (1,1,1,1) in step.
        pozadina.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        zoomIn.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        score.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        time.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        }

        // Da bi se image component promenio u celu hijerarhiju
        // od GameObject-a koji je vezan za skriptu.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image img in images)
        {
            img.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        }

        // The texts stay pure white and only their alpha follows the fade, so the digits never
        // turn grey while fading.
        textScore.color = new Color(1.0f, 1.0f, 1.0f, alpha);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, alpha);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);

        // Each hint star's alpha is multiplied by its own alphaZvezdiceZaHint factor. For example,
        // a fade alpha of 0.6 and a factor of 0.5 give 0.3, and a star with factor 0 stays
        // invisible.
        for (int i = 0; i < 8; i++)
        {
            float alphaZaZvezdiceZaHint = alpha * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alphaZaZvezdiceZaHint);
        }

        // Names are checked through nizIndexaDaLiSeTraziDatiPredmet, which maps name slot i to its
        // item index, so a selection method must have filled it first. With cheats on, found items
        // show red and the rest white. Without cheats, found items are made fully transparent.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheatOn)
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, alpha);
                else
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha);
            else if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
            else
                ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha);
            // Resets the name to its base width with no pop scaling, unlike
            // LevelFadeInImenaPredmeta.
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);

        return zavrsenaAnimacija;
    }

    /// <summary>
    /// The same fade as LevelFadeInAll, fixed to run from 0 to 1 over 0.25 s. For example, 0.05 s
    /// accumulated gives 0.2. Item names are not touched; LevelFadeInImenaPredmeta handles them
    /// with its own timing.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        bool zavrsenaAnimacija = false;

        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;
        float linearInterpolacija = timeOfAnimationFadeIn / 0.25f;
        if (linearInterpolacija > 1f)
            linearInterpolacija = 1f;
        float alpha = linearInterpolacija;


        if (timeOfAnimationFadeIn > 0.25f)
            zavrsenaAnimacija = true;


        pozadina.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        zoomIn.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        score.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        time.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        }

        // Da bi se image component promenio u celu hijerarhiju
        // od GameObject-a koji je vezan za skriptu.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image img in images)
        {
            img.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        }

        textScore.color = new Color(1.0f, 1.0f, 1.0f, alpha);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, alpha);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);

        for (int i = 0; i < 8; i++)
        {
            float alphaZaZvezdiceZaHint = alpha * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alphaZaZvezdiceZaHint);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);

        return zavrsenaAnimacija;
    }

    /// <summary>
    /// Fades and pops in the item names one after another. Name i starts i *
    /// KASNJENJE_ISPISA_SLEDECEG_PREDMETA seconds into the shared timer and reaches full alpha
    /// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds later. Its own timer,
    /// timeZaIspisImenaPredmeta[i], drives its size. The whole animation counts as done once the
    /// shared timer passes 1.8 s, and every name is then set to scale 1.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        bool zavrsenaAnimacija = false;

        // These per-name arrays are rebuilt on every call; only timeZaIspisImenaPredmeta carries
        // state between frames.
        float[] linearInterpolacijaSlova = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] alphaSlova = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] skaliranjeSlova = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;


        // A name's own timer starts counting only once the shared timer reaches that name's
        // offset, so later names lag by i times the delay. This method never resets these timers.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            if (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA >= 0)
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // For example, if the delay were 0.1 s and the duration 0.5 s, name 2 at shared time
            // 0.45 s gets (0.45 - 0.2) / 0.5 = 0.5. Before 0.2 s the result is negative and
            // clamped to 0.
            linearInterpolacijaSlova[i] = (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            if (linearInterpolacijaSlova[i] < 0)
                linearInterpolacijaSlova[i] = 0f;
            if (linearInterpolacijaSlova[i] > 1f)
                linearInterpolacijaSlova[i] = 1f;

            alphaSlova[i] = linearInterpolacijaSlova[i];
        }

        // The end time is a fixed literal, independent of the delay and duration constants.
        if (timeOfAnimationFadeIn > 1.8000001f)
            zavrsenaAnimacija = true;


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            skaliranjeSlova[i] = 1;

        // Pop-in: below 0.72 s of its own time, a name grows linearly from 0.8 of its size. After
        // that it shrinks from UVECANJE_ZVEZDICE123 and is never allowed below 1.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
                skaliranjeSlova[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            else
            {
                // This branch starts at UVECANJE_ZVEZDICE123 at 0.72 s and decreases by 0.1 for
                // every 0.4 durations of own time. The floor at 1 ends the shrink so the name
                // settles at its normal size.
                skaliranjeSlova[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                if (skaliranjeSlova[i] < 1)
                    skaliranjeSlova[i] = 1;
            }

        // On the finishing call every name gets exactly scale 1, even if its own timer has not yet
        // reached the end of the shrink.
        if (zavrsenaAnimacija == true)
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                skaliranjeSlova[i] = 1;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheatOn)
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, alphaSlova[i]);
                else
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alphaSlova[i]);
            else if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
            else
                ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alphaSlova[i]);
            // Only x takes the per-slot width factor scaleIspisaPredmeta; the pop scale multiplies
            // both x and y.
            ispisPredmeta[i].transform.localScale = new Vector3(skaliranjeSlova[i] * scaleIspisaPredmeta[i], skaliranjeSlova[i], 1f);
        }

        return zavrsenaAnimacija;
    }

    /// <summary>
    /// The reverse of LevelFadeInAll. The value falls from pocetnaVrednostZatamnjenja to
    /// krajnjaVrednostZatamnjenja over 0.25 s of the shared timer and then holds. For example,
    /// start 1, end 0.3 and 0.125 s give 1 - 0.7 * 0.5 = 0.65, and from 0.25 s on it stays 0.3.
    /// Unlike the fade-ins, it also dims the star-point sprites.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool zavrsenaAnimacija = false;
        float linearInterpolacija, alpha;


        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;
        linearInterpolacija = pocetnaVrednostZatamnjenja - (pocetnaVrednostZatamnjenja - krajnjaVrednostZatamnjenja)
            * timeOfAnimationFadeIn / 0.25f;
        // Clamping at the end value lets a fade stop at a partly dimmed screen. The extra bound at
        // 0 covers a negative end value.
        if (linearInterpolacija < krajnjaVrednostZatamnjenja)
            linearInterpolacija = krajnjaVrednostZatamnjenja;
        if (linearInterpolacija < 0f)
            linearInterpolacija = 0f;
        alpha = linearInterpolacija;
        if (timeOfAnimationFadeIn > 0.25f)
            zavrsenaAnimacija = true;

        pozadina.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        zoomIn.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        score.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        time.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
            // Cheat circles are recolored only for items that are sought and still unfound; all
            // other circles keep their current color.
            if (cheatOn && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        }

        // Da bi se image component promenio u celu hijerarhiju
        // od GameObject-a koji je vezan za skriptu.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image img in images)
        {
            img.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        }

        for (int i = 0; i < 8; i++)
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);

        // Names are colored by the same rules as in the fade-ins, with no change of scale.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            if (cheatOn)
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, alpha);
                else
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha);
            else if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
            else
                ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha);

        textScore.color = new Color(1.0f, 1.0f, 1.0f, alpha);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, alpha);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);

        // The star-point sprites are walked with a fixed count of 3000, so prikazZvezdicaPoen and
        // ZVEZDICA_POEN_ALPHA both need that many entries. Each sprite keeps its own alpha factor;
        // for example, fade 0.5 times factor 0.4 gives 0.2.
        for (int i = 0; i < 3000; i++)
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha * ZVEZDICA_POEN_ALPHA[i]);

        for (int i = 0; i < 8; i++)
        {
            float alphaZaZvezdiceZaHint = alpha * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alphaZaZvezdiceZaHint);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(linearInterpolacija, linearInterpolacija, linearInterpolacija, alpha);

        return zavrsenaAnimacija;
    }

    /// <summary>
    /// Prepares a round. It takes the sought-item flags from saved progress, from a random draw,
    /// or, with cheats on, from a fixed block chosen by cheatOnSwitch. Whatever the source, it then
    /// fills the name labels and the slot map from those flags, writes the time and score texts,
    /// and resets every item's scale and rotation.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
    {

        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        // The saved branch does not reset score, time or the flag arrays here, and the later steps
        // use the flags as they stand after the load call.
        if (uzetiSnimljenePodatke)
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
        else if (!cheatOn)
        {
            // A fresh draw clears the score and the won stars and sets the remaining time to the
            // full timed-mode length before items are picked.
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;

            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

            int counter;
            counter = 0;
            // Slots start at -100, which no draw from 0 to UKUPAN_BROJ_PREDMETA - 1 can match, so
            // an empty slot never rejects a candidate.
            int[] izabraniIndeksi = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                izabraniIndeksi[i] = -100;

            {
                // Rejection sampling: a draw that is already in the list is discarded and drawn
                // again. The loop therefore ends only if there are at least as many items as names
                // to find, and it takes more draws as the two counts get close.
                while (counter < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
                {
                    // The int overload of Random.Range excludes its upper bound, so indices run
                    // from 0 to UKUPAN_BROJ_PREDMETA - 1.
                    int slucajniIndeks = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);
                    bool nijeIzabran = true;
                    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                        if (izabraniIndeksi[i] == slucajniIndeks)
                            nijeIzabran = false;
                    if (nijeIzabran == true)
                    {
                        izabraniIndeksi[counter] = slucajniIndeks;
                        counter++;
                    }
                }
            }

            // Turns the chosen indices into a 0/1 sought flag per item and clears every found
            // flag.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
                for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++)
                    if (i == izabraniIndeksi[k])
                        currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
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
            // Cheat mode marks one consecutive block of N = UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE
            // items, from cheatOnSwitch * N to (cheatOnSwitch + 1) * N - 1. For example, with N =
            // 10, switch 2 picks items 20 to 29. The block must end within UKUPAN_BROJ_PREDMETA.
            for (int i = cheatOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i <
                (cheatOnSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
            }
        }


        {
            int j;
            j = 0;
            // Labels are filled in ascending item index, so slot j holds the j-th sought item and
            // is placed at the j-th entry of the coordinate tables. The number of set flags must
            // not exceed the number of labels.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
                {
                    ispisPredmeta[j].text = imenaSvihPredmeta[i];
                    ispisPredmeta[j].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[j], TEXT_PREDMETA_KOORDINATA_Y[j], 0f);
                    ispisPredmeta[j].transform.localScale = new Vector3(scaleIspisaPredmeta[j], 1, 1);
                    j++;
                }
            }

            // This second pass writes the slot-to-item map in the same order, so ispisPredmeta[j]
            // and nizIndexaDaLiSeTraziDatiPredmet[j] always refer to the same item, which the
            // fades rely on.
            j = 0;
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
                {
                    nizIndexaDaLiSeTraziDatiPredmet[j] = i;
                    j++;
                }
        }

        // Relaxed mode replaces the clock with a fixed label.
        if (currentPlayerTimedRelaxedMode == 1)
            textTime.text = "  RELAXED";
        else
        {
            // The whole remaining time is split into sekunde and minuti by remainder and quotient
            // with UKUPAN_BROJ_PREDMETA. Each part is then split into two digits with
            // UKUPAN_BROJ_REDOVA_U_MENIJU and shown as minuti digits, a colon, then sekunde
            // digits.
            int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int jedinicaSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int jedinicaMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

            textTime.text = "Time:   " + Convert.ToString(desetkaMinuta) + Convert.ToString(jedinicaMinuta) + ":" + Convert.ToString(desetkaSekundi) + Convert.ToString(jedinicaSekunde);
        }

        textScore.text = Convert.ToString(currentPlayerBrojPoena);

        // Every item returns to the current zoom scale and zero rotation. Its active state is not
        // changed on this path.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
        }
    }

    /// <summary>
    /// Restarts the round straight into a cheat block, with no draw and no saved data. It hides and
    /// rescales all point labels and star points, resets score and time, marks block cheatOnSwitch
    /// as sought, shows every name in opaque white, and reactivates items and cheat circles.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch)
    {
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        // Both texts get size 40 on this path; the other selection method leaves the font size as
        // it is.
        textScore.fontSize = 40;
        textTime.fontSize = 40;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazPoena[i].SetActive(false);
        }
        // Uses the same fixed count of 3000 star-point sprites as LevelFadeOut.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazZvezdicaPoen[i].SetActive(false);
        }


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
        for (int i = cheatOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i <
            (cheatOnSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
        }

        {
            int j = 0;
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
                {
                    // Names are made fully opaque white at once, so they are visible without any
                    // of the fades.
                    ispisPredmeta[j].color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                    ispisPredmeta[j].text = imenaSvihPredmeta[i];
                    ispisPredmeta[j].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[j], TEXT_PREDMETA_KOORDINATA_Y[j], 0f);
                    ispisPredmeta[j].transform.localScale = new Vector3(scaleIspisaPredmeta[j], 1, 1);
                    j++;
                }
            }

            j = 0;
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
                {
                    nizIndexaDaLiSeTraziDatiPredmet[j] = i;
                    j++;
                }
        }


        if (currentPlayerTimedRelaxedMode == 1)
            textTime.text = "  RELAXED";
        else
        {
            int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;

            int jedinicaSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;

            int jedinicaMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

            textTime.text = "Time:   " + Convert.ToString(desetkaMinuta) + Convert.ToString(jedinicaMinuta) + ":" + Convert.ToString(desetkaSekundi) + Convert.ToString(jedinicaSekunde);
        }
        textScore.text = Convert.ToString(currentPlayerBrojPoena);

        // The found flags were all cleared above, so every item ends up active.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                predmeti[i].SetActive(true);
            else
                predmeti[i].SetActive(false);
        }

        // Likewise, only the items of the cheat block get their circle switched on; every other
        // circle is turned off.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                krugZaVaranje[i].SetActive(true);
            else
                krugZaVaranje[i].SetActive(false);
        }
    }
    /// <summary>
    /// Returns whether the pointed-at object reacts to hovering: a sought, still unfound item, the
    /// back or zoom button, or the hint button when a hint exists in the room and has fully
    /// recharged. For the three buttons it also swaps sprites so that only the hovered one shows
    /// its highlighted version. For any other object no sprite changes, so the last highlight stays
    /// until another button is hovered.
    /// </summary>
    public bool MouseOver(GameObject objekat)
    {
        // mustraZoomIn holds one pair of sprites at 0 and 1 for zoom off and another at 2 and 3
        // for zoom on. This offset picks the pair, and + 1 picks the highlighted sprite within it.
        int indeksZumiranja = 0;
        if (zumiranjeUkljuceno == true)
            indeksZumiranja = 2;

        bool vratiTrueAkoJesteMouseOver = false;
        // Items are compared by reference. A found or unsought item gives false unless it is also
        // one of the buttons.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            if (predmeti[i] == objekat)
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    vratiTrueAkoJesteMouseOver = true;

        if (backToMainMenu == objekat)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksZumiranja].GetComponent<SpriteRenderer>().sprite;
            vratiTrueAkoJesteMouseOver = true;
        }

        if (zoomIn == objekat)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksZumiranja + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            vratiTrueAkoJesteMouseOver = true;
        }

        // DaLiPostojiHintUProstoriji is called only when the hint button itself is hovered. The
        // hint sprite is highlighted and true returned only once trenutnoVremePunjenjaHint reaches
        // UKUPNO_VREME_PUNJENJA_HINT. Before that, the other two buttons are still reset to
        // normal, but the call returns false.
        if (hintHint == objekat && DaLiPostojiHintUProstoriji() == true)
        {
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                vratiTrueAkoJesteMouseOver = true;
            }
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksZumiranja].GetComponent<SpriteRenderer>().sprite;
        }

        return vratiTrueAkoJesteMouseOver;
    }
}
