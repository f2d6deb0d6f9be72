/*
 * Drives the visual transitions and round setup of a hidden-object level. It blanks, fades in and
 * fades out the background, buttons, objects, hint stars and the list of names to find, picks
 * which objects the player must find, and reports whether the cursor is over something clickable.
 * The three fade-in methods and the fade-out all advance one shared timer, timeOfAnimationFadeIn,
 * by Time.deltaTime per call and report done once it passes their end time, so each call moves a
 * fade one frame forward. Nothing here resets that timer, so it has to be set to 0 elsewhere
 * before each fade starts. The item-choosing methods lay out the name labels and fill
 * nizIndexaDaLiSeTraziDatiPredmet, the slot-to-object map the fades read to decide how each name
 * is drawn, so that map has to be built before the names are faded.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level16 : MonoBehaviour
{

    /// <summary>
    /// Makes the background, buttons, objects, cheat circles, name labels, hint stars and texts
    /// fully transparent black at once, the starting state before a fade-in. The point displays and
    /// the butterfly animations are not touched here.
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
          // GetComponentsInChildren also returns an Image on slikaZaHint itself, and this overload
          // skips inactive children, which keep their old color. The result replaces the shared
          // images array.
          images = slikaZaHint.GetComponentsInChildren<Image>();
          foreach (Image child in images)
          {
              child.color = new Color(0, 0, 0, 0);
          }
          // Objects and cheat circles are indexed per object, name labels per slot and hint stars
          // by their own count, so each loop uses its own bound.
          for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
              predmeti[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(0, 0, 0, 0);
          }
          for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
          {
              krugZaVaranje[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(0, 0, 0, 0);
          }
          for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
              ispisPredmeta[i].color = new Color(0, 0, 0, 0);
          }
          for (int i = 0; i < BROJ_ZVEZDICA_ZA_HINT; i++)
            {
              zvezdicaZaHint[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(0, 0, 0, 0);
          }
          // Score and time texts are colored through their own color property rather than a
          // renderer material.
          textScore.color = new Color(0, 0, 0, 0);
          textTime.color = new Color(0, 0, 0, 0);
    }


    /// <summary>
    /// Call this once per frame. It returns true only on the first frame after
    /// timeOfAnimationFadeIn passes UKUPNO_VREME_ANIMIRANJA_FADE_IN. The timer only grows here,
    /// so the caller must set it to 0 before each fade starts.
    /// </summary>
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        bool cheatOnBool = cheatOn;
        bool bVrednostDaLiJeGotovProlazak = false;
        float fVrednostZatamnjenja, fVrednostTransparentnosti;
        float fPocetnaVrednostZatamnjenja = pocetnaVrednost;
        float fKrajnjaVrednostZatamnjenja = krajnjaVrednost;
        // The timer is shared with the other fades and only grows here. Every call after it passes
        // UKUPNO_VREME_ANIMIRANJA_FADE_IN returns true, not just the first one.
        timeOfAnimationFadeIn += Time.deltaTime;
        // zatamni pozadinu i podlogu za hint i sve ostalo, postepeno.
        fVrednostZatamnjenja = fPocetnaVrednostZatamnjenja + (fKrajnjaVrednostZatamnjenja - fPocetnaVrednostZatamnjenja) * timeOfAnimationFadeIn / UKUPNO_VREME_ANIMIRANJA_FADE_IN;
        // The level moves linearly from pocetnaVrednost to krajnjaVrednost over the fade time. For
        // example, going from 0 to 1 it is 0.5 halfway through. Only values above 1 are clamped,
        // so the level stops at 1 while the timer keeps growing.
        if (fVrednostZatamnjenja > 1.0f)
        {
            // zaokruzi, zato sto ne moze da bude veca od 1
            fVrednostZatamnjenja = 1.0f;
        }
        // The same value is used as gray level and as alpha, so an element goes from black and
        // transparent to an untinted, opaque white tint together.
        fVrednostTransparentnosti = fVrednostZatamnjenja;
        // The comparison is strictly greater, so a frame landing exactly on the end time still
        // returns false.
        if (timeOfAnimationFadeIn > UKUPNO_VREME_ANIMIRANJA_FADE_IN)
        {
            // animacija je gotova
            bVrednostDaLiJeGotovProlazak = true;
        }
        pozadina.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        hintHint.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        zoomIn.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        score.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        time.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
            krugZaVaranje[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        }
        // The hint image children are fetched again on every frame, so children added or activated
        // during the fade are picked up.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image child in images)
        {
            child.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        }
        // Score and time text stay white, and only their alpha follows the fade.
        textScore.color = new Color(1, 1, 1, fVrednostTransparentnosti);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, fVrednostTransparentnosti);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        }
        for (int i = 0; i < BROJ_ZVEZDICA_ZA_HINT; i++)
        {
            // Each hint star keeps its own alpha factor from alphaZvezdiceZaHint, scaled by the
            // fade. A factor of 0.5 at fade value 0.8 gives alpha 0.4.
            float fAlphaSpecifikeZvezdice = fVrednostTransparentnosti * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fAlphaSpecifikeZvezdice);
        }
        // Labels are walked by slot, and nizIndexaDaLiSeTraziDatiPredmet turns each slot into the
        // object index that the found flags use.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Ispisi predmete.
            if (cheatOnBool)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, fVrednostTransparentnosti);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, fVrednostTransparentnosti);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, fVrednostTransparentnosti);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
        }
        // Both butterfly animations fade with the rest of the level.
        zanimacijaLeptir.GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        zanimacijaLeptirBlue.GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        return bVrednostDaLiJeGotovProlazak;
    }

    /// <summary>
    /// Runs the same timed fade as LevelFadeInAll, but always from 0 to 1 and without touching the
    /// name labels. LevelFadeInImenaPredmeta fades those with its own staggered timing.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        bool bVrednostDaLiJeGotovProlazak = false;
        float fVrednostZatamnjenja, fVrednostTransparentnosti;
        float fPocetnaVrednostZatamnjenja = 0.0f;
        float fKrajnjaVrednostZatamnjenja = 1.0f;
        // The timer is shared with the other fades, so it has to be back at 0 before this starts,
        // or the fade begins part way through.
        timeOfAnimationFadeIn += Time.deltaTime;
        // zatamni pozadinu i podlogu za hint i sve ostalo, postepeno.
        fVrednostZatamnjenja = fPocetnaVrednostZatamnjenja + (fKrajnjaVrednostZatamnjenja - fPocetnaVrednostZatamnjenja) * timeOfAnimationFadeIn / UKUPNO_VREME_ANIMIRANJA_FADE_IN;
        // From 0 to 1 the level is simply the elapsed fraction of UKUPNO_VREME_ANIMIRANJA_FADE_IN,
        // capped at 1. A quarter of the way in it is 0.25.
        if (fVrednostZatamnjenja > 1.0f)
        {
            // zaokruzi, zato sto ne moze da bude veca od 1
            fVrednostZatamnjenja = 1.0f;
        }
        fVrednostTransparentnosti = fVrednostZatamnjenja;
        // Done is reported on every call once the shared timer is past the fade time.
        if (timeOfAnimationFadeIn > UKUPNO_VREME_ANIMIRANJA_FADE_IN)
        {
            // animacija je gotova
            bVrednostDaLiJeGotovProlazak = true;
        }
        pozadina.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        hintHint.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        zoomIn.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        score.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        time.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
            krugZaVaranje[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        }
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image child in images)
        {
            child.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        }
        textScore.color = new Color(1, 1, 1, fVrednostTransparentnosti);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, fVrednostTransparentnosti);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        }
        for (int i = 0; i < BROJ_ZVEZDICA_ZA_HINT; i++)
        {
            float fAlphaSpecifikeZvezdice = fVrednostTransparentnosti * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fAlphaSpecifikeZvezdice);
        }
        // The butterflies fade in here as well, together with the background.
        zanimacijaLeptir.GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        zanimacijaLeptirBlue.GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        return bVrednostDaLiJeGotovProlazak;
    }

    /// <summary>
    /// Fades in the names to find one after another. Each slot starts
    /// KASNJENJE_ISPISA_SLEDECEG_PREDMETA seconds after the previous one, fades in over
    /// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, and pops in size before settling at its
    /// normal scale.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        bool bVrednostDaLiJeGotovProlazak = false;
        bool cheatOnBool = cheatOn;
        // These per-slot work arrays are rebuilt on every call. Only timeZaIspisImenaPredmeta
        // carries per-slot state from frame to frame.
        float[] fVrednostZatamnjenja = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] fVrednostTransparentnosti = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] fVrednostSkaliranja = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        // The timer is the same one used by the other fades, so its value when this starts sets
        // how far the names have already progressed.
        timeOfAnimationFadeIn += Time.deltaTime;
        // Samo ako je prosao definisani period vremena posle isteka fade in animacije
        // objekata koji se ispisuju, krene da se ispisuje i ime predmeta.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Slot i's own clock starts once the shared timer reaches i times the delay, so slot 3
            // waits until 3 * KASNJENJE_ISPISA_SLEDECEG_PREDMETA. These clocks only grow here and
            // have to be cleared elsewhere before the names are shown again.
            if (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA >= 0)
            {
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;
            }
        }
        // zatamni pozadinu i podlogu za hint i sve ostalo, postepeno.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Alpha is the slot's time past its start, divided by the name fade time and clamped
            // to 0..1. A slot that has not started yet gives a negative value and is clamped to 0.
            // This uses the shared timer directly, not the per-slot clock.
            fVrednostZatamnjenja[i] = (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            if (fVrednostZatamnjenja[i] < 0)
            {
                fVrednostZatamnjenja[i] = 0;
            }
            if (fVrednostZatamnjenja[i] > 1.0f)
            {
                // zaokruzi, zato sto ne moze da bude veca od 1
                fVrednostZatamnjenja[i] = 1.0f;
            }
            fVrednostTransparentnosti[i] = fVrednostZatamnjenja[i];
        }
        // The done time is a fixed 1.8000001 seconds on the shared timer. It does not depend on
        // the slot count, the delay or the name fade time.
        if (timeOfAnimationFadeIn > 1.8000001f)
        {
            // animacija je gotova
            bVrednostDaLiJeGotovProlazak = true;
        }
        // Every slot starts at scale 1 before the curve below overwrites it.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            fVrednostSkaliranja[i] = 1;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // The scale follows the slot's own clock. Below 0.72 s it grows linearly from 0.8 at
            // 0.5 / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA per second. A slot that has not
            // started has clock 0 and so scale 0.8.
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
            {
                fVrednostSkaliranja[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            }
            else
            {
                // From 0.72 s on, the scale starts at UVECANJE_ZVEZDICE123 and falls by 0.1 /
                // (0.39999998 * UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA) per second.
                fVrednostSkaliranja[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                // The settling phase never shrinks a name below its normal size of 1.
                if (fVrednostSkaliranja[i] < 1)
                {
                    fVrednostSkaliranja[i] = 1;
                }
            }
        }
        // Samo ako je animacija gotova, skaliranje svih vrednosti na 1.
        if (bVrednostDaLiJeGotovProlazak == true)
        {
            // Once done, every name is forced to scale 1, so no slot is left mid-pop when the
            // caller stops calling.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                fVrednostSkaliranja[i] = 1;
            }
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Width is the pop scale times the slot's own width factor, and height is the pop
            // scale alone, so the label keeps the proportion set by scaleIspisaPredmeta while it
            // pops. The colors follow the same cheat rules as LevelFadeInAll, but alpha is per
            // slot.
            if (cheatOnBool)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, fVrednostTransparentnosti[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(fVrednostSkaliranja[i] * scaleIspisaPredmeta[i], fVrednostSkaliranja[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, fVrednostTransparentnosti[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(fVrednostSkaliranja[i] * scaleIspisaPredmeta[i], fVrednostSkaliranja[i], 1);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // A found name stays fully transparent without cheat mode, but it is still
                    // scaled so its transform matches the other slots.
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
                    ispisPredmeta[i].transform.localScale = new Vector3(fVrednostSkaliranja[i] * scaleIspisaPredmeta[i], fVrednostSkaliranja[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, fVrednostTransparentnosti[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(fVrednostSkaliranja[i] * scaleIspisaPredmeta[i], fVrednostSkaliranja[i], 1);
                }
            }
        }
        return bVrednostDaLiJeGotovProlazak;
    }


    /// <summary>
    /// Fades the whole level down from pocetnaVrednostZatamnjenja to krajnjaVrednostZatamnjenja
    /// over UKUPNO_VREME_ANIMIRANJA_FADE_IN, using the same shared timer and done rule as the
    /// fade-ins.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool cheatOnBool = cheatOn;
        bool bVrednostDaLiJeGotovProlazak = false;
        float fVrednostZatamnjenja, fVrednostTransparentnosti;
        float fPocetnaVrednostZatamnjenja = pocetnaVrednostZatamnjenja;
        float fKrajnjaVrednostZatamnjenja = krajnjaVrednostZatamnjenja;
        // The fade-in timer also drives this fade-out, so it has to be reset after a fade-in
        // finishes, or the fade-out starts already complete.
        timeOfAnimationFadeIn += Time.deltaTime;
        // otamni pozadinu i podlogu za hint i sve ostalo, postepeno.
        fVrednostZatamnjenja = fPocetnaVrednostZatamnjenja - (fPocetnaVrednostZatamnjenja - fKrajnjaVrednostZatamnjenja) * timeOfAnimationFadeIn / UKUPNO_VREME_ANIMIRANJA_FADE_IN;
        // The descent is linear: from 1 to 0 the level is 0.5 halfway and 0 at the end time. It is
        // held at the end value once reached, and the second check keeps it from going below 0
        // even if the end value is negative. Values above 1 are not clamped here.
        if (fVrednostZatamnjenja < fKrajnjaVrednostZatamnjenja)
        {
            // zaokruzi, zato sto mora da bude 0.
            fVrednostZatamnjenja = fKrajnjaVrednostZatamnjenja;
        }
        if (fVrednostZatamnjenja < 0)
        {
            // zaokruzi, zato sto negativna vrednost ne sme da postoji.
            fVrednostZatamnjenja = 0;
        }
        fVrednostTransparentnosti = fVrednostZatamnjenja;
        if (timeOfAnimationFadeIn > UKUPNO_VREME_ANIMIRANJA_FADE_IN)
        {
            // animacija je gotova
            bVrednostDaLiJeGotovProlazak = true;
        }
        pozadina.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        hintHint.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        zoomIn.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        score.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        time.GetComponent<Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
            // Cheat circles are recolored only while cheating, and only for objects still sought
            // and not found. Other circles keep the color they had. Here the flags are indexed by
            // object directly, not through the slot map.
            if (cheatOnBool == true && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
            }
        }
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image child in images)
        {
            child.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        }
        for (int i = 0; i < BROJ_ZVEZDICA_ZA_HINT; i++)
        {
            zvezdicaZaHint[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        }
        // Names get the same color rules as in the fade-ins, but their scale is left untouched, so
        // each label keeps the size it had.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Ispisi predmete.
            if (cheatOnBool)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, fVrednostTransparentnosti);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, fVrednostTransparentnosti);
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
                    ispisPredmeta[i].color = new Color(1, 1, 1, fVrednostTransparentnosti);
                }
            }
        }
        textScore.color = new Color(1, 1, 1, fVrednostTransparentnosti);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, fVrednostTransparentnosti);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        }
        // The point stars fade as well, each scaled by its own factor in ZVEZDICA_POEN_ALPHA. The
        // fade-ins do not set these.
        for (int i = 0; i < MAX_ZVEZDICA_POEN; i++)
        {
            prikazZvezdicaPoen[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti * ZVEZDICA_POEN_ALPHA[i]);
        }
        // This pass runs after the full-alpha hint-star pass above, so each star ends the call
        // with alpha scaled by its own factor in alphaZvezdiceZaHint.
        for (int i = 0; i < BROJ_ZVEZDICA_ZA_HINT; i++)
        {
            float fAlphaSpecifikeZvezdice = fVrednostTransparentnosti * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fAlphaSpecifikeZvezdice);
        }
        zanimacijaLeptir.GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        zanimacijaLeptirBlue.GetComponent<UnityEngine.Renderer>().material.color = new Color(fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostZatamnjenja, fVrednostTransparentnosti);
        return bVrednostDaLiJeGotovProlazak;
    }




    /// <summary>
    /// Sets up a round. It loads the timed or relaxed choice, then either loads saved progress,
    /// draws a random set of objects to find, or, in cheat mode, takes a fixed block picked by
    /// cheatOnSwitch. After that it lays out the name labels, builds the slot-to-object map and
    /// refreshes the score and time texts.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
    {
        bool cheatOnBool = cheatOn;
        int cheatOnSwitchInt = cheatOnSwitch;
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        // Saved data takes priority over cheatOn: the cheat block is used only when no saved data
        // is requested. The saved path does not reset score, stars or time, and the flags it loads
        // drive the label layout below.
        if (uzetiSnimljenePodatke == true)
        {
            // Uzmi nove podatke, za ovaj nivo, koji su vec ostavljeni u Unity-ju.
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
        }
        else if ((uzetiSnimljenePodatke == false) && (cheatOnBool == false))
        {
            // Poeni pocetak...
            currentPlayerBrojPoena = 0;
            // A fresh round starts with no points or stars and the full timed-mode time, kept in
            // both the int and float copies of the remaining time.
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;


            // Nasumicno izaberi podskup predmeta koji se traze.
            // Nadji predmete koji se traze.
            int brojac = 0;
            // Empty slots hold -100, a value Random.Range never returns here, so the duplicate
            // check never matches a slot that is not filled yet.
            int[] redosledDobijanjaNasumicnihPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
            for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
            {
                redosledDobijanjaNasumicnihPredmeta[j] = -100;
            }

            // Rejection sampling: draw an index in 0..UKUPAN_BROJ_PREDMETA-1 (the int overload
            // excludes the upper bound) and keep it only if it was not already picked, until every
            // slot is filled. The loop can only end if there are at least as many objects as
            // slots.
            while (brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
            {
                int rnd = Random.Range(0, UKUPAN_BROJ_PREDMETA);
                bool daLiJePredmetNov = true;
                for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
                {
                    if (redosledDobijanjaNasumicnihPredmeta[j] == rnd)
                    {
                        daLiJePredmetNov = false;
                    }
                }
                if (daLiJePredmetNov == true)
                {
                    // Picks are stored in draw order, but the labels below are laid out in object
                    // order, so this order is not shown.
                    redosledDobijanjaNasumicnihPredmeta[brojac] = rnd;
                    brojac++;
                }
            }
            // Izaberi koji csu predmeti x koji se traze.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                // The picked list is turned into per-object flags. Every found flag is cleared, so
                // no object starts the round as found.
                currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
                for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
                {
                    if (i == redosledDobijanjaNasumicnihPredmeta[j])
                    {
                        currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
                    }
                }
            }



        }
        else
        {
            // Poeni pocetak...
            currentPlayerBrojPoena = 0;
            // The cheat path resets score, stars and time the same way as the random path.
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

            // Svi predmeti x da se removuju ako je cheat.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                // All flags are cleared first, so only the block below is sought.
                currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
            }

            // Cheat mode takes a contiguous block instead of a random draw. cheatOnSwitch k marks
            // objects k*N to (k+1)*N-1, where N is UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, so k = 1
            // marks N through 2N-1. The block has to lie within UKUPAN_BROJ_PREDMETA for the
            // indexing to stay in range.
            for (int i = cheatOnSwitchInt * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchInt + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
            }

        }




        // Uzmi predmete koji se traze.
        // Nadji predmete koji se traze.
        int pomocnaVrednost = 0;

        // Sought objects fill label slots in ascending object order, so slot 0 shows the
        // lowest-numbered sought object. Each slot's position comes from its own entry in the
        // coordinate tables. The number of flagged objects must not exceed the number of label
        // slots.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                ispisPredmeta[pomocnaVrednost].text = imenaSvihPredmeta[i];
                ispisPredmeta[pomocnaVrednost].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[pomocnaVrednost], TEXT_PREDMETA_KOORDINATA_Y[pomocnaVrednost], 0);
                ispisPredmeta[pomocnaVrednost].transform.localScale = new Vector3(scaleIspisaPredmeta[pomocnaVrednost], 1, 1);
                pomocnaVrednost++;
            }
        }
        pomocnaVrednost = 0;
        // This is the same ascending walk, recording which object each slot shows. The fades look
        // up found flags through this map, so it must match the label order built just above.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[pomocnaVrednost] = i;
                pomocnaVrednost++;
            }
        }

        // Relaxed mode shows a fixed label instead of a countdown.
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else
        {
            // The remaining time is split by UKUPAN_BROJ_PREDMETA into the parts before and after
            // the colon. Each part is then split by UKUPAN_BROJ_REDOVA_U_MENIJU into two digits,
            // which are appended one by one, so no padding is needed.
            int pomocnaVrednostMinuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int pomocnaVrednostSekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;

            int sekundeJedinice = pomocnaVrednostSekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int sekundeDesetice = pomocnaVrednostSekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;

            int minutiJedinice = pomocnaVrednostMinuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int minutiDesetice = pomocnaVrednostMinuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

            textTime.text = "Time:   " + System.Convert.ToString(minutiDesetice) + System.Convert.ToString(minutiJedinice) + ":" + System.Convert.ToString(sekundeDesetice) + System.Convert.ToString(sekundeJedinice);
        }


        // The score text shows the current point count, which is 0 on every path except the
        // saved-data load.
        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
        // Every object, sought or not, is reset to the zoom scale vrednostZumiranja with no
        // rotation.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
        }
    }
    /// <summary>
    /// Rebuilds the round from the cheat block picked by cheatOnSwitch, with no saved-data or
    /// random branch. It also hides the point and point-star displays, and sets object visibility
    /// and cheat circles, which LevelOdaberiKojiPredmetiSeTraze leaves alone.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch)
    {
        int cheatOnSwitchInt = cheatOnSwitch;
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        // Both texts get their font size back before the round is redrawn.
        textScore.fontSize = SCORE_VELICINA_FONTA;
        textTime.fontSize = TIME_VELICINA_FONTA;
        // Point displays are brought to the zoom scale and hidden, so none is left from the
        // previous round.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoena[i].SetActive(false);
        }
        for (int i = 0; i < MAX_ZVEZDICA_POEN; i++)
        {
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazZvezdicaPoen[i].SetActive(false);
        }

        // Poeni pocetak...
        currentPlayerBrojPoena = 0;
        currentPlayerOsvojenBrojZvezdica = 0;
        brojZvezdica = 0;
        currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;


        // Svi predmeti x da se removuju ako je cheat.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
        }

        // The block is chosen with the same rule as the cheat path of
        // LevelOdaberiKojiPredmetiSeTraze, so the same cheatOnSwitch gives the same objects.
        for (int i = cheatOnSwitchInt * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchInt + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
        }   




        // Uzmi predmete koji se traze.
        // Nadji predmete koji se traze.
        int pomocnaVrednost = 0;

        // Same ascending slot layout as the main setup, but each name is also set to opaque white
        // at once, with no fade.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                ispisPredmeta[pomocnaVrednost].text = imenaSvihPredmeta[i];
                ispisPredmeta[pomocnaVrednost].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[pomocnaVrednost], TEXT_PREDMETA_KOORDINATA_Y[pomocnaVrednost], 0);
                ispisPredmeta[pomocnaVrednost].transform.localScale = new Vector3(scaleIspisaPredmeta[pomocnaVrednost], 1, 1);
                ispisPredmeta[pomocnaVrednost].color = new Color(1, 1, 1, 1);
                pomocnaVrednost++;
            }
        }
        pomocnaVrednost = 0;
        // The slot-to-object map is rebuilt in the same order as the labels.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[pomocnaVrednost] = i;
                pomocnaVrednost++;
            }
        }

        // The time text follows the same relaxed or countdown rules as the main setup.
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else
        {
            int pomocnaVrednostMinuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int pomocnaVrednostSekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;

            int sekundeJedinice = pomocnaVrednostSekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int sekundeDesetice = pomocnaVrednostSekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;

            int minutiJedinice = pomocnaVrednostMinuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int minutiDesetice = pomocnaVrednostMinuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

            textTime.text = "Time:   " + System.Convert.ToString(minutiDesetice) + System.Convert.ToString(minutiJedinice) + ":" + System.Convert.ToString(sekundeDesetice) + System.Convert.ToString(sekundeJedinice);
        }


        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
            // Because every found flag was cleared above, this loop makes all objects active.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                predmeti[i].SetActive(true);
            }
            else
            {
                predmeti[i].SetActive(false);
            }
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Cheat circles end up shown exactly for the objects in the chosen block and hidden
            // for all others.
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].SetActive(true);
            }
            else
            {
                krugZaVaranje[i].SetActive(false);
            }
        }
    }


    /// <summary>
    /// Checks hover and highlights buttons for the object under the cursor. It returns true over a
    /// sought, not yet found object, over the back or zoom button, and over the hint button only
    /// when the room has a hint and it is fully charged.
    /// </summary>
    public bool MouseOver(GameObject objekatPodKursorom)
    {
        // The zoom state picks the sprite pair: entries 0 and 1 of mustraZoomIn are the unhovered
        // and hovered zoom sprites when zoom is off, and entries 2 and 3 when it is on.
        int uvecaj = 0;
        if (zumiranjeUkljuceno)
        {
            uvecaj = 2;
        }

        bool bVrednostDaLiJeMisIznad = false;
        // Only sought, not yet found objects count. A found or unsought object under the cursor
        // gives false unless a button check below matches.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == objekatPodKursorom && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                bVrednostDaLiJeMisIznad = true;
            }
        }

        // Hovering one button shows its hovered sprite and puts the other two back to their
        // unhovered sprites, so only one button is highlighted at a time.
        if (backToMainMenu == objekatPodKursorom)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + uvecaj].GetComponent<SpriteRenderer>().sprite;
            bVrednostDaLiJeMisIznad = true;
        }
        if (zoomIn == objekatPodKursorom)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[1 + uvecaj].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            bVrednostDaLiJeMisIznad = true;
        }
        // Over the hint button nothing changes if the room has no hint. With a hint but an
        // uncharged timer, the other two buttons reset, the hint sprite is left as it was and the
        // result stays false.
        if (hintHint == objekatPodKursorom)
        {
            if (DaLiPostojiHintUProstoriji())
            {
                if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
                {
                    hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                    bVrednostDaLiJeMisIznad = true;
                }
                backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
                zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + uvecaj].GetComponent<SpriteRenderer>().sprite;
            }
        }
        // An object that matches none of the checks leaves all three button sprites as they were.
        return (bVrednostDaLiJeMisIznad);
    }




}
