/*
 * Drives the visual transitions and per-round setup for one hidden-object scene. LevelZatamni
 * makes every element fully transparent. A fade method is then called once per frame until it
 * returns true: one fades everything, one fades everything but the name labels, one fades the
 * labels in one after another, and one fades out. All of them advance the shared timer
 * timeOfAnimationFadeIn, and nothing here resets it. LevelOdaberiKojiPredmetiSeTraze and its
 * right-click variant choose which items are sought and fill the index map
 * nizIndexaDaLiSeTraziDatiPredmet, which the fades read, so they must run first. MouseOver swaps
 * button sprites on hover and reports whether the cursor is over something clickable.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level19 : MonoBehaviour
{
    /// <summary>
    /// Sets every element's colour to transparent black (all four channels zero), so a following
    /// fade-in starts from an invisible scene. prikazPoena and the two butterfly objects are not
    /// touched here, so they keep their current colour until a fade method sets them.
    /// </summary>
    public void LevelZatamni()
    {
        pozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        //Hintovi
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        hintHint.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        //Ispis imena ciljanih objekata i podloga za ispis imena ciljanih objekata
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        //Zoom button
        zoomIn.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        //BackToMainMenu button
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        //Score button
        score.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        //Time button
        time.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        // The hint picture is built from UI Image children rather than a Renderer, so each child
        // Image is found and coloured one by one; the array is re-fetched each call, so children
        // added later are still covered.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image slika in images)
        {
            slika.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        // The item array and the circle array are both indexed up to UKUPAN_BROJ_PREDMETA, so both
        // must hold at least that many entries.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        // Only the label slots are cleared, and there is one slot per sought item, not one per
        // item in the scene.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        // The hint star count is fixed at 8 here and in every other method, so zvezdicaZaHint and
        // alphaZvezdiceZaHint need at least 8 entries.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        // Score and time are UI Text, so their colour is set directly instead of through a
        // material.
        textScore.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        textTime.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    }

    /// <summary>
    /// Called once per frame and returns true once the shared timer passes 0.25 s, so the fade
    /// always lasts about a quarter second however far apart the two values are. Brightness goes
    /// linearly from pocetnaVrednost to krajnjaVrednost. Example: start 0.2, end 1, timer 0.1 gives
    /// 0.2 + 0.8 * 0.1 / 0.25 = 0.52.
    /// </summary>
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        bool cheatON = cheatOn;

        //boolean konstanta
        bool animacijaZavrsena = false;

        //numericke konstante
        float osvetljenost;
        float alfa;
        // The start and end values are copied into locals, so the arguments are never changed.
        float floatValueStart = pocetnaVrednost;
        float floatValueEnd = krajnjaVrednost;

        //increment float timera za animaciju
        timeOfAnimationFadeIn += Time.deltaTime;

        //rad sa float vrednostima koje utiču na animaciju
        osvetljenost = floatValueStart + ((floatValueEnd - floatValueStart) * timeOfAnimationFadeIn / 0.25f);
        // Only the top is clamped. An end value below the start makes brightness keep falling past
        // the end as the timer grows, and it can go below zero, because nothing here raises it
        // back.
        if (osvetljenost > 1)
        {
            osvetljenost = 1;
        }
        // Alpha and brightness are the same number, so each sprite grows brighter and more opaque
        // together.
        alfa = osvetljenost;
        // Completion is checked after brightness is computed. The frame that crosses 0.25 s
        // therefore still paints at the clamped value, and the caller sees true on that same
        // frame.
        if (timeOfAnimationFadeIn > 0.25f)
        {
            animacijaZavrsena = true;
        }

        //prikaz i animacija svih elemenata osim zvezdica
        pozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Hintovi
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
        hintHint.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Ispis imena ciljanih objekata i podloga za ispis imena ciljanih objekata
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Zoom button
        zoomIn.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //BackToMainMenu button
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Score button
        score.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Time button
        time.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //efekat tamne prostorije
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image slika in images)
        {
            slika.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
        }

        //prikaz poena za svaki pa?en objekat u ovom levelu
        textScore.color = new Color(1.0f, 1.0f, 1.0f, alfa);
        // Score and time text stay pure white and only their alpha follows the fade, so they are
        // readable even while the scene is still dark.
        textTime.color = new Color(1.0f, 1.0f, 1.0f, alfa);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
        }

        /* za razliku od ostalih objekata i sprajtova fadeIn za zvezdice _zvezdicaForLeve i _zvezdicaZaHint
        koje su ovde fadeIn mora da se „skontruše“ sa alfaZvezdice parametrom
        dok je alfaZvezdice matematičko uprosečavanje
        koje predstavlja na koje mesto u rasporedu na zvezdicama da se postavi boolean  currentPlayerDaLiJeZvezdicaOsvojenaZaSelektovaniLevel */
        for (int i = 0; i < 8; i++)
        {
            // Each star's own stored alpha scales the shared alpha, so a star stored at 0 stays
            // invisible through the whole fade. Example: stored 0.5 with fade alpha 0.8 gives 0.4.
            // Dividing by 1 leaves the value unchanged.
            float alfaZvezdice = alfa * (alphaZvezdiceZaHint[i] / 1);

            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfaZvezdice);
        }

        //prikaz i animacija svih elemenata osim zvezdica
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // nizIndexaDaLiSeTraziDatiPredmet maps label slot i to its item index, so the found
            // flag of the right item is read. In cheat mode a found name is painted red instead of
            // being hidden; the cheat-off branch below makes found names fully transparent. In
            // both modes names not yet found are white at the fade alpha.
            if (cheatON)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1.00f, 0.0f, 0.0f, alfa);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.000f, 1.000f, 1.000f, alfa);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
            }
            else
            {
                // Found names get alpha 0 here regardless of the fade, so they stay hidden in the
                // normal game.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0.00f, 0.0f, 0.0f, 0.0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.000f, 1.000f, 1.000f, alfa);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
            }
        }

        // The two butterfly objects fade with the scene because they use the same brightness and
        // alpha.
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        return animacijaZavrsena;
    }

    /// <summary>
    /// The same quarter-second fade as LevelFadeInAll with the range fixed at 0 to 1, but the name
    /// labels are left alone, so LevelFadeInImenaPredmeta can reveal them separately afterwards.
    /// Returns true once the shared timer exceeds 0.25 s. Example: timer 0.2 gives brightness 0.8.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        //boolean konstanta
        bool animacijaZavrsena = false;

        //inkrement float timera za animaciju
        timeOfAnimationFadeIn += Time.deltaTime;

        //rad sa float vrednostima koje utiču na animaciju
        float osvetljenost = 0.0f + (+1.0f - 0.0f) * timeOfAnimationFadeIn / 0.25f;
        // When the timer starts at zero the formula cannot give a negative value, so only the
        // upper bound needs clamping.
        if (osvetljenost > 1)
        {
            osvetljenost = 1;
        }
        float alfa = osvetljenost;
        // If the caller does not reset the shared timer before this call, any time left over from
        // an earlier fade makes this one start partway through, or finish at once.
        if (timeOfAnimationFadeIn > 0.25f)
        {
            animacijaZavrsena = true;
        }

        //prikaz i animacija pozadine
        pozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Hintovi
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
        hintHint.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Ispis imena ciljanih objekata i podloga za ispis imena ciljanih objekata
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Zoom button
        zoomIn.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //BackToMainMenu buttone
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Score button
        score.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Time button
        time.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //efekat tamne prostorije
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
        }

        // The hint Image children fade with the rest of the scene, as in LevelFadeInAll.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image slika in images)
        {
            slika.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
        }

        //prikaz poena za svaki pa?en objekat u ovom levelu
        textScore.color = new Color(1.0f, 1.0f, 1.0f, alfa);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, alfa);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
        }

        /* za razliku od ostalih objekata i sprajtova fadeIn za zvezdice _zvezdicaForLeve i _zvezdicaZaHint
        koje su ovde fadeIn mora da se „skontruše“ sa alfaZvezdice parametrom
        dok je alfaZvezdice matematičko uprosečavanje
        koje predstavlja na koje mesto u rasporedu na zvezdicama da se postavi boolean  currentPlayerDaLiJeZvezdicaOsvojenaZaSelektovaniLevel */
        for (int i = 0; i < 8; i++)
        {
            // The star alpha is scaled by the star's stored alpha, so stars that are switched off
            // stay hidden during the fade.
            float alfaZvezdice = alfa * alphaZvezdiceZaHint[i];

            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfaZvezdice);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        return animacijaZavrsena;
    }

    /// <summary>
    /// Reveals the sought-item names one after another. Each label starts after a delay of
    /// KASNJENJE_ISPISA_SLEDECEG_PREDMETA times its slot index, then takes
    /// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA to reach full opacity, and scales from 0.8 up
    /// past 1 and back down to 1. Returns true once the shared timer exceeds 1.8000001 s, and at
    /// that point every label is forced to scale 1.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        //konstante
        bool animacijaZavrsena = false;
        bool cheatON = cheatOn;
        // The arrays are rebuilt on every call and hold one value per label slot for this frame
        // only. Per-label time that must last between frames is kept in timeZaIspisImenaPredmeta.
        float[] osvetljenost = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] alfa = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] skalarnaVrednostPrikazivanjaImenaObjekta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        //increment float timera za animaciju
        timeOfAnimationFadeIn += Time.deltaTime;

        //increment floata za modifikaciju scale komponente ispisa imena predmeta
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // A label's own clock runs only once the shared timer has reached its start delay.
            // timeZaIspisImenaPredmeta is only ever added to here, so the caller has to zero it
            // before a new reveal.
            if (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA >= 0)
            {
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;
            }
        }

        //rad sa float vrednostima koje utiču na animaciju
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Brightness for slot i is the time since that slot's start divided by the fade
            // length. Before its start it is negative and clamped to 0; after the full length it
            // is clamped to 1. Slot 0 starts at once, slot 1 one delay later, and so on.
            osvetljenost[i] = (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            if (osvetljenost[i] < 0)
            {
                osvetljenost[i] = 0;
            }
            if (osvetljenost[i] > 1)
            {
                osvetljenost[i] = 1;
            }
            alfa[i] = osvetljenost[i];
        }

        // The end of the reveal is a fixed time and not derived from the label count or the delay.
        // If the last label's start plus fade time ran past this point, that label would still be
        // partly transparent when true is returned.
        if (timeOfAnimationFadeIn > 1.8000001f)
        {
            animacijaZavrsena = true;
        }

        //float koji scaline ispis imena predmeta koji se traže
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Every slot starts at scale 1, but the loop below overwrites each one, so this value
            // matters only as a fallback.
            skalarnaVrednostPrikazivanjaImenaObjekta[i] = 1.0f;
        }

        //smaljivanje i uvlačenje za scale za imena predmeta za pojedine predmete
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // During the first 0.72 s of a label's own clock it grows from 0.8 at a rate of 0.5
            // per fade length. Example: when its clock equals a full fade length the scale is 0.8
            // + 0.5 = 1.3.
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
            {
                skalarnaVrednostPrikazivanjaImenaObjekta[i] = 0.8f + (0.5f) * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            }
            else
            {
                // After 0.72 s the scale starts from UVECANJE_ZVEZDICE123 and shrinks by 0.1 for
                // every 0.39999998 fade lengths past 0.72 s. This value is not tied to where the
                // growth phase ended, so the scale can jump at the 0.72 s boundary.
                skalarnaVrednostPrikazivanjaImenaObjekta[i] = UVECANJE_ZVEZDICE123 - (0.1f) * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

                // The shrink never goes below 1, so a label settles at its normal size once the
                // decline has run out.
                if (skalarnaVrednostPrikazivanjaImenaObjekta[i] < 1)
                {
                    skalarnaVrednostPrikazivanjaImenaObjekta[i] = 1;
                }
            }
        }

        // Once the reveal is over, every label is forced to exactly 1 whatever its own clock says,
        // so labels never end up stuck mid-pulse.
        if (animacijaZavrsena)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                skalarnaVrednostPrikazivanjaImenaObjekta[i] = 1.0f;
            }
        }

        //prikaz i animacija predmeta
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // The x scale is the pulse times the label's own width factor from
            // scaleIspisaPredmeta, and y is the pulse alone. Labels with different widths
            // therefore pulse in proportion to their width. The colour rules match LevelFadeInAll:
            // in cheat mode found names are red.
            if (cheatON)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1.00f, 0.0f, 0.0f, alfa[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(skalarnaVrednostPrikazivanjaImenaObjekta[i] * scaleIspisaPredmeta[i], skalarnaVrednostPrikazivanjaImenaObjekta[i], 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.000f, 1.000f, 1.000f, alfa[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(skalarnaVrednostPrikazivanjaImenaObjekta[i] * scaleIspisaPredmeta[i], skalarnaVrednostPrikazivanjaImenaObjekta[i], 1.0f);
                }
            }
            else
            {
                // Outside cheat mode a found name stays fully transparent while its scale still
                // follows the pulse, so it stays laid out but unseen.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0.00f, 0.0f, 0.0f, 0.0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(skalarnaVrednostPrikazivanjaImenaObjekta[i] * scaleIspisaPredmeta[i], skalarnaVrednostPrikazivanjaImenaObjekta[i], 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.000f, 1.000f, 1.000f, alfa[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(skalarnaVrednostPrikazivanjaImenaObjekta[i] * scaleIspisaPredmeta[i], skalarnaVrednostPrikazivanjaImenaObjekta[i], 1.0f);
                }
            }
        }

        return animacijaZavrsena;
    }

    /// <summary>
    /// The mirror of LevelFadeInAll. Brightness falls linearly from the start value to the end
    /// value over 0.25 s of the shared timer and is held there, and true is returned once the timer
    /// passes 0.25 s. Example: start 1, end 0.3, timer 0.125 gives 1 - 0.7 * 0.5 = 0.65.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool cheatON = cheatOn;

        //boolean konstanta
        bool animacijaZavrsena = false;

        //numericke konstante
        float osvetljenost;
        float alfa;
        float floatValueStart = pocetnaVrednostZatamnjenja;
        float floatValueEnd = krajnjaVrednostZatamnjenja;

        //increment float timera za animaciju
        timeOfAnimationFadeIn += Time.deltaTime;

        //rad sa float vrednostima koje utiču na animaciju
        osvetljenost = floatValueStart - ((floatValueStart - floatValueEnd) * timeOfAnimationFadeIn / 0.25f);


        // Clamping to the end value stops the fade overshooting. The extra clamp at 0 below covers
        // a negative end value.
        if (osvetljenost < floatValueEnd)
        {
            osvetljenost = floatValueEnd;
        }

        // Without this a negative end value would give a negative alpha.
        if (osvetljenost < 0)
        {
            osvetljenost = 0.0f;
        }

        alfa = osvetljenost;

        // As in the fade-ins, the frame that crosses 0.25 s paints the clamped end value and
        // returns true.
        if (timeOfAnimationFadeIn > 0.25f)
        {
            animacijaZavrsena = true;
        }




        pozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Hintovi
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
        hintHint.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Ispis imena ciljanih objekata i podloga za ispis imena ciljanih objekata
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Zoom button
        zoomIn.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //BackToMainMenu button
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Score button
        score.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //Time button
        time.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        //efekat tamne prostorije
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
            // Circles fade only for items that are sought and not yet found, and only in cheat
            // mode. Every other circle keeps whatever colour it already had.
            if (cheatON && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image slika in images)
        {
            slika.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
        }

        // Every hint star is first set to the full fade alpha, and the loop further down then
        // overwrites each one with its own scaled alpha. The later loop decides what is drawn.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
        }

        //prikaz i animacija svih elemenata osim zvezdica
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheatON)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1.00f, 0.0f, 0.0f, alfa);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.000f, 1.000f, 1.000f, alfa);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0.00f, 0.0f, 0.0f, 0.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.000f, 1.000f, 1.000f, alfa);
                }
            }
        }

        //prikaz poena za svaki pa?en objekat u ovom levelu
        textScore.color = new Color(1.0f, 1.0f, 1.0f, alfa);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, alfa);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);
        }

        // A fixed 3000 score-star objects each fade with their own alpha factor from
        // ZVEZDICA_POEN_ALPHA, so that array and prikazZvezdicaPoen must each hold at least 3000
        // entries.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa * ZVEZDICA_POEN_ALPHA[i]);
        }

        /* za razliku od ostalih objekata i sprajtova fadeIn za zvezdice _zvezdicaForLeve i _zvezdicaZaHint
        koje su ovde fadeIn mora da se „skontruše“ sa alfaZvezdice parametrom
        dok je alfaZvezdice matematičko uprosečavanje
        koje predstavlja na koje mesto u rasporedu na zvezdicama da se postavi boolean  currentPlayerDaLiJeZvezdicaOsvojenaZaSelektovaniLevel */
        for (int i = 0; i < 8; i++)
        {
            // This second pass over the stars is the one that stays on screen, because it runs
            // after the earlier loop.
            float alfaZvezdice = alfa * alphaZvezdiceZaHint[i];

            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfaZvezdice);
        }


        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alfa);

        return animacijaZavrsena;
    }

    /// <summary>
    /// Sets up the sought items for a round and refreshes the on-screen text. With
    /// uzetiSnimljenePodatke the flags come from the saved player progress. Otherwise score, stars
    /// and remaining time are reset, and the sought items are chosen either at random or, in cheat
    /// mode, as a fixed block picked by cheatOnSwitch. It then fills the name labels and the
    /// slot-to-item map that the fade and hover code read.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
    {
        bool cheatON = cheatOn;
        int switchKojiPredmetiSeTraze = cheatOnSwitch;

        //ovde samo preneh jos da uzmem podatak da li je pokusano vreme u timed o mode-u
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        // On the saved-data path nothing is reset here, so the score, time and flags are whatever
        // UzmiPodatkeOProgresuIgracaIzFajla loaded.
        if (uzetiSnimljenePodatke)
        {
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
        }
        else
        {
            // In normal mode the sought set is a random choice of distinct items; the reset of
            // score, stars and time matches the cheat branch below.
            if (!(cheatON))
            {
                currentPlayerBrojPoena = 0;
                currentPlayerOsvojenBrojZvezdica = 0;
                brojZvezdica = 0;
                currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
                currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;


                //deo koji ide kao funkcija koja daje nazive predmeta koji se trazea
                int brojac = 0;
                int[] pomocniNizZaGenerisanjePredmeta;
                // The helper array holds the chosen item indices in the order they were drawn.
                pomocniNizZaGenerisanjePredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
                //inicijalizacija niza
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                {
                    // Every slot starts at -100. Random.Range with int bounds never returns a
                    // negative index, so an empty slot can never be taken for a chosen item.
                    pomocniNizZaGenerisanjePredmeta[i] = -100;
                }
                // Draws until enough distinct items are chosen, throwing away repeats. This only
                // ends if UKUPAN_BROJ_PREDMETA is at least UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;
                // with fewer items it would loop forever.
                while (brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
                {
                    // The int overload of Random.Range excludes its upper bound, so the result is
                    // always a valid index into the item arrays.
                    int randomPredmet = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);
                    bool daLiJePredmetNov = true;
                    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                    {
                        if (pomocniNizZaGenerisanjePredmeta[i] == randomPredmet)
                        {
                            daLiJePredmetNov = false;
                        }
                    }
                    // The repeat check scans every slot, including the -100 ones, so a new pick is
                    // compared against everything chosen so far.
                    if (daLiJePredmetNov == true)
                    {
                        pomocniNizZaGenerisanjePredmeta[brojac] = randomPredmet;
                        brojac++;
                    }
                }
                // Every flag is cleared before marking, so no item stays sought or found from an
                // earlier round.
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                    currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
                }
                // The random order is dropped here: an item is flagged if it appears anywhere in
                // the helper array, so later code sees the sought items in ascending index order.
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
                    {
                        if (i == pomocniNizZaGenerisanjePredmeta[j])
                        {
                            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
                        }
                    }
                }
                //kraj dela sa pomocnim nizom
            }
            else
            {
                // Cheat mode resets score and time the same way but picks a fixed, predictable
                // block of items instead of a random set.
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
                // Marks a block of consecutive items chosen by the switch value. Example: with 5
                // sought items and switch 2, items 10 to 14 are marked. (switch + 1) times the
                // sought count must not exceed UKUPAN_BROJ_PREDMETA, or the loop runs past the end
                // of the flag array.
                for (int i = switchKojiPredmetiSeTraze * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (switchKojiPredmetiSeTraze + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                {
                    currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
                }



                //kraj dela sa pomocnim nizom
            }
        }
        //smestanje podataka u dve strukture u zavisnosti uzmegu li se podaci iz fajla ili se setuje nanovo
        int brojac2 = 0;
        // Packs the sought items into consecutive label slots in ascending item order and gives
        // each slot the item's name, a fixed position and its width scale. The number of flags set
        // to 1 must not exceed the number of label slots.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                ispisPredmeta[brojac2].text = imenaSvihPredmeta[i];
                // Positions come from the slot number, not the item number, so labels always fill
                // the same screen places whichever items are chosen.
                ispisPredmeta[brojac2].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojac2], TEXT_PREDMETA_KOORDINATA_Y[brojac2], 0.0f);
                ispisPredmeta[brojac2].transform.localScale = new Vector3(scaleIspisaPredmeta[brojac2], 1.0f, 1.0f);
                brojac2++;
            }
        }
        // The counter is reset so the second pass fills the slot-to-item map in the same order as
        // the labels. Label slot k and map slot k then refer to the same item.
        brojac2 = 0;
        // This map is what the fade methods use to look up the found flag behind each label, so it
        // has to be filled before they run.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[brojac2] = i;
                brojac2++;
            }
        }

        // In relaxed mode the time field shows a fixed word in place of a countdown.
        if (currentPlayerTimedRelaxedMode == 1) textTime.text = "  RELAXED";
        else
        {
            // The remaining time is split by the quotient and remainder of UKUPAN_BROJ_PREDMETA,
            // and each part is then split into two digits by UKUPAN_BROJ_REDOVA_U_MENIJU, so each
            // group is always printed as exactly two characters.
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
            int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int deseticeSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int deseticeMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

            textTime.text = "Time:   " + Convert.ToString(deseticeMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(deseticeSekundi) + Convert.ToString(jediniceSekundi);
        }
        textScore.text = Convert.ToString(currentPlayerBrojPoena);

        // Every item, sought or not, is reset to the current zoom scale with no rotation, which
        // undoes any scaling or turning left from play.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
        }
    }

    /// <summary>
    /// Resets a round with the fixed block of items chosen by cheatOnSwitch, as the cheat branch of
    /// LevelOdaberiKojiPredmetiSeTraze does, and also puts the visible state back: score popups are
    /// hidden, labels become opaque white, and items and circles are switched on or off. Nothing is
    /// read from saved progress.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch)
    {
        int switchKojiPredmetiSeTraze = cheatOnSwitch;

        //ovde samo preneh jos da uzmem podatak da li je pokusano vreme u timed o mode-u
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        // The score and time fonts are set to a fixed size of 40.
        textScore.fontSize = 40;
        textTime.fontSize = 40;

        // Score popups are resized to the current zoom and hidden, so none from the earlier round
        // stay visible.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazPoena[i].SetActive(false);
        }

        // The same reset for the 3000 score-star objects; that array needs at least 3000 entries.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazZvezdicaPoen[i].SetActive(false);
        }

        // Score, stars and remaining time are reset without any condition, unlike the main setup
        // method, which keeps them on its saved-data path.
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
        // The same block formula as the cheat branch. Example: with 5 sought items and switch 1,
        // items 5 to 9 are marked.
        for (int i = switchKojiPredmetiSeTraze * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (switchKojiPredmetiSeTraze + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
        }



        //kraj dela sa pomocnim nizom
        //smestanje podataka u dve strukture u zavisnosti uzmegu li se podaci iz fajla ili se setuje nanovo
        int brojac2 = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                ispisPredmeta[brojac2].text = imenaSvihPredmeta[i];
                ispisPredmeta[brojac2].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojac2], TEXT_PREDMETA_KOORDINATA_Y[brojac2], 0.0f);
                ispisPredmeta[brojac2].transform.localScale = new Vector3(scaleIspisaPredmeta[brojac2], 1.0f, 1.0f);
                // Labels are made fully opaque at once, since this path runs no fade-in for the
                // names.
                ispisPredmeta[brojac2].color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                brojac2++;
            }
        }
        brojac2 = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[brojac2] = i;
                brojac2++;
            }
        }

        // The time text is built the same way as in the main setup method.
        if (currentPlayerTimedRelaxedMode == 1) textTime.text = "  RELAXED";
        else
        {
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
            int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int deseticeSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int deseticeMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

            textTime.text = "Time:   " + Convert.ToString(deseticeMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(deseticeSekundi) + Convert.ToString(jediniceSekundi);

        }
        textScore.text = Convert.ToString(currentPlayerBrojPoena);

        // Because every found flag was just cleared, every item is switched on here; the check
        // only matters if the flags change before this point.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
            // Items with a found flag are hidden, so a found item cannot be clicked again.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                predmeti[i].SetActive(true);
            }
            else predmeti[i].SetActive(false);
        }
        // A circle is shown only for an item that is sought and not yet found. Right after the
        // reset that means every sought item, and every other circle is hidden.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].SetActive(true);
            }
            else krugZaVaranje[i].SetActive(false);
        }
    }

    /// <summary>
    /// Returns true when the object under the cursor can be acted on: a sought item not yet found,
    /// the back button, the zoom button, or the hint while its charge is full. It also swaps the
    /// three button sprites so only the hovered button looks highlighted. If the cursor is over
    /// none of the buttons, no sprite is changed.
    /// </summary>
    public bool MouseOver(GameObject objekatPodKursorom)
    {
        // Zoom sprites come in pairs: slots 0 and 1 when not zoomed, slots 2 and 3 when zoomed.
        // This offset picks the pair, and adding 1 picks the highlighted one.
        int zumiranjeShift;
        if (zumiranjeUkljuceno == false)
        {
            zumiranjeShift = 0;
        }
        else
        {
            zumiranjeShift = 2;
        }
        //konstante i selekcije
        bool misJeIznadObjekta = false;
        // Found items and items that are not sought are not counted, so hovering them returns
        // false.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == objekatPodKursorom && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                misJeIznadObjekta = true;
            }
        }
        // Hovering back highlights it and puts the hint and zoom sprites back to normal, so an
        // earlier highlight does not stay.
        if (backToMainMenu == objekatPodKursorom)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            // Normal zoom sprite for the current zoom state, so its look still matches zoom on or
            // off.
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeShift].GetComponent<SpriteRenderer>().sprite;
            misJeIznadObjekta = true;
        }
        // Hovering zoom uses the highlighted sprite of the current pair and puts the other two
        // buttons back to normal.
        if (zoomIn == objekatPodKursorom)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeShift + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            misJeIznadObjekta = true;
        }
        // The hint reacts only if DaLiPostojiHintUProstoriji reports a hint in the scene;
        // otherwise hovering it changes nothing and returns false.
        if (hintHint == objekatPodKursorom && DaLiPostojiHintUProstoriji() == true)
        {
            // Until the charge time reaches UKUPNO_VREME_PUNJENJA_HINT the hint is not highlighted
            // and does not count as clickable, though the other buttons are still put back to
            // normal below.
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                misJeIznadObjekta = true;
            }
            // The back and zoom sprites are put back to normal whether or not the hint is charged.
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeShift].GetComponent<SpriteRenderer>().sprite;
        }

        // The checks do not exclude one another; true is returned if any of them matched.
        return misJeIznadObjekta;
    }
}
