/*
 * Fades the level's sprites and texts in and out, chooses which items the player must find, and
 * handles hover feedback for items and the three buttons. The fade methods are meant to be called
 * once per frame. Each adds the frame time to the shared field timeOfAnimationFadeIn and returns
 * true once its fixed duration has passed, so the caller must zero that timer before starting each
 * fade. The two selection methods fill the sought and found flags, the name labels and
 * nizIndexaDaLiSeTraziDatiPredmet. The fade methods use that index array to map label slot i back
 * to its item, so a selection must run before any fade that colours the name labels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;

public partial class Level07 : MonoBehaviour
{

    ///////////ANIMACIJE
    ///////////ANIMACIJE
    public void LevelZatamni()
    {
        // Sets everything to transparent black so that a following fade-in starts from fully
        // invisible. The point popups (prikazPoena, prikazZvezdicaPoen) and the two
        // zanimacijaLeptir objects are not touched here and keep whatever colour they had.
        pozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        hintHint.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zoomIn.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        score.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        time.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        // The Image children are fetched again on every call and stored in the shared images
        // field, so any images added under slikaZaHint since the last call are also covered.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
            image.color = new Color(0, 0, 0, 0);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            ispisPredmeta[i].color = new Color(0, 0, 0, 0);
        // The hint star count is fixed at 8, so zvezdicaZaHint (and alphaZvezdiceZaHint in the
        // fades) must hold at least 8 entries.
        for (int i = 0; i < 8; i++)
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        textScore.color = new Color(0, 0, 0, 0);
        textTime.color = new Color(0, 0, 0, 0);
    }

    public bool LevelFadeInAll(bool cheatOn,float pocetnaVrednost, float krajnjaVrednost)
    {
        bool cheatOnLocalVariable = cheatOn;
        bool fadeInDoneFlag = false;
        float vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere;
        float vrednostPocetna = pocetnaVrednost;
        float vrednostKrajnja = krajnjaVrednost;
        // The timer is a field and is not reset here, so every call continues from the previous
        // frame. All four fade methods share this same field, so the caller has to zero it between
        // one fade and the next.
        timeOfAnimationFadeIn += Time.deltaTime;

        // Linear blend from pocetnaVrednost to krajnjaVrednost over 0.25 s. For example, with a
        // start of 0.5, an end of 1 and 0.125 s elapsed: 0.5 + 0.5 * 0.125 / 0.25 = 0.75.
        vrednostFadeInProlaskaEkrana = vrednostPocetna + (vrednostKrajnja - vrednostPocetna) * timeOfAnimationFadeIn / 0.25f;
        // Only the upper bound of 1 is enforced here; there is no lower clamp.
        if (vrednostFadeInProlaskaEkrana > 1)
            vrednostFadeInProlaskaEkrana = 1;

        // The same value drives both the grey level and the alpha. At 0.5 a sprite is drawn half
        // as bright and half transparent, so darkness and transparency change together.
        vrednostFadeInProlaskaKamere = vrednostFadeInProlaskaEkrana;

        // The flag turns true on the first frame whose accumulated time exceeds 0.25 s. The
        // colours set on that frame already use that time.
        if (timeOfAnimationFadeIn > 0.25f)
            fadeInDoneFlag = true;

        pozadina.GetComponent<Renderer>().material.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere);
        hintHint.GetComponent<Renderer>().material.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere);
        zoomIn.GetComponent<Renderer>().material.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere);
        score.GetComponent<Renderer>().material.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere);
        time.GetComponent<Renderer>().material.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere);


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
            image.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere);

        // Score and time texts stay pure white and fade only through alpha.
        textScore.color = new Color(1, 1, 1, vrednostFadeInProlaskaKamere);
        textTime.color = new Color(1, 1, 1, vrednostFadeInProlaskaKamere);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere);

        for (int i = 0; i < 8; i++)
        {
            // Each hint star's alpha is the fade value times its own multiplier. A star stored at
            // 0.3 therefore peaks at 0.3 instead of 1, which keeps the stars' relative opacities.
            float vrednostAlphe = vrednostFadeInProlaskaKamere * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostAlphe);
        }

        // Label slot i shows item nizIndexaDaLiSeTraziDatiPredmet[i], which the selection methods
        // fill. The found check goes through that mapping, not through i itself.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // With cheat on, found names stay visible in red. Without cheat, found names are set
            // to fully transparent whatever the fade value is, so they never reappear.
            if (cheatOnLocalVariable == true)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)//nadjen
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, vrednostFadeInProlaskaKamere);
                    // The x scale goes back to the slot's base width and y to 1, which removes any
                    // pop scaling left by LevelFadeInImenaPredmeta.
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, vrednostFadeInProlaskaKamere);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)//nadjen
                {
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, vrednostFadeInProlaskaKamere);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
        }



        // The two butterfly animations fade with the rest of the scene.
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaEkrana, vrednostFadeInProlaskaKamere);



        return fadeInDoneFlag;
    }

    /// <summary>
    /// Fades every element except the item name labels from 0 to 1 over 0.25 s, using the same
    /// shared timer. The labels are left for LevelFadeInImenaPredmeta to animate separately.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        bool fadeInDoneFlag = false;
        timeOfAnimationFadeIn += Time.deltaTime;
        // The start is fixed at 0 and the end at 1. For example, at 0.1 s the value is 0.1 / 0.25
        // = 0.4, and from 0.25 s on it stays capped at 1.
        float vrednostFadeInAlpha = timeOfAnimationFadeIn / 0.25f;
        if (vrednostFadeInAlpha > 1)
            vrednostFadeInAlpha = 1;
        float vrednost = vrednostFadeInAlpha;

        if (timeOfAnimationFadeIn > 0.25f)
            fadeInDoneFlag = true;


        pozadina.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostFadeInAlpha);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostFadeInAlpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostFadeInAlpha);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostFadeInAlpha);
        zoomIn.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostFadeInAlpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostFadeInAlpha);
        score.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostFadeInAlpha);
        time.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostFadeInAlpha);


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostFadeInAlpha);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostFadeInAlpha);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
            image.color = new Color(vrednost, vrednost, vrednost, vrednostFadeInAlpha);

        textScore.color = new Color(1, 1, 1, vrednostFadeInAlpha);
        textTime.color = new Color(1, 1, 1, vrednostFadeInAlpha);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostFadeInAlpha);

        for (int i = 0; i < 8; i++)
        {
            // Same per-star alpha scaling as in LevelFadeInAll, so the stars rise to their own
            // target opacities.
            float vrednostAlphe = vrednostFadeInAlpha * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlphe);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostFadeInAlpha);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostFadeInAlpha);

        return fadeInDoneFlag;
    }


    /// <summary>
    /// Brings in the name labels one after another. Each label has a delayed alpha ramp and a pop
    /// in scale that first grows and then settles to 1. The whole animation ends once the shared
    /// timer passes 1.8000001 s.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        bool fadeInDoneFlag = false;
        bool cheatOnLocalVariable = cheatOn;
        float[] vrednostFadeIn = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] vred = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] vrednostScale = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        timeOfAnimationFadeIn += Time.deltaTime;

        // Each label's own timer starts only once the shared timer reaches i *
        // KASNJENJE_ISPISA_SLEDECEG_PREDMETA. Label 0 starts at once and label 1 one delay later.
        // timeZaIspisImenaPredmeta is never reset here, so the caller must zero it together with
        // the shared timer.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            if (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA >= 0)
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Label i's alpha is its delayed elapsed time divided by
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, clamped to 0..1. A label whose delay
            // has not yet passed gives a negative value and stays at 0. Halfway through its own
            // fade window it is 0.5.
            vrednostFadeIn[i] = (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            if (vrednostFadeIn[i] < 0)
                vrednostFadeIn[i] = 0;

            if (vrednostFadeIn[i] > 1)
                vrednostFadeIn[i] = 1;
            vred[i] = vrednostFadeIn[i];
        }
        /*VELICINA IMENA PREDMETA U MENIJU PROMENLJIVA*/

        if (timeOfAnimationFadeIn > 1.8000001f)
            fadeInDoneFlag = true;

        // Every entry is overwritten by one of the two branches below; this loop only sets a
        // default of 1.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            vrednostScale[i] = 1;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Grow phase. The scale starts at 0.8 when the label's timer is 0 and rises by 0.5 per
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds until the label's own timer
            // reaches 0.72 s.
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
            {//RASTI
                vrednostScale[i] = 0.8f + (0.5f * timeZaIspisImenaPredmeta[i]) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            }
            else//SMANJUI SE
            {
                // Shrink phase. It starts from UVECANJE_ZVEZDICE123, not from where the grow phase
                // stopped. It then falls by 0.1 / (1 - 0.6) = 0.25 per
                // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds after 0.72 s.
                vrednostScale[i] = UVECANJE_ZVEZDICE123 - (0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f))
                                / (1f - 0.6f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                // The shrink stops at scale 1, so a label never ends smaller than normal size.
                if (vrednostScale[i] < 1)
                    vrednostScale[i] = 1;
            }
        }
        // Once the 1.8000001 s limit is passed, every label snaps to scale 1 whatever its own
        // timer says, so the finished state is always at rest size.
        if (fadeInDoneFlag == true)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                vrednostScale[i] = 1;
            }
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Colour rules match LevelFadeInAll, but the alpha is this label's own delayed value.
            if (cheatOnLocalVariable == true)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)//nadjen
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, vrednostFadeIn[i]);
                    // The pop scale is applied to both axes, with x also multiplied by the slot's
                    // base width scaleIspisaPredmeta[i].
                    ispisPredmeta[i].transform.localScale = new Vector3(vrednostScale[i] * scaleIspisaPredmeta[i], vrednostScale[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, vrednostFadeIn[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(vrednostScale[i] * scaleIspisaPredmeta[i], vrednostScale[i], 1);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)//nadjen 
                {
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
                    ispisPredmeta[i].transform.localScale = new Vector3(vrednostScale[i] * scaleIspisaPredmeta[i], vrednostScale[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, vrednostFadeIn[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(vrednostScale[i] * scaleIspisaPredmeta[i], vrednostScale[i], 1);
                }
            }
        }
        return fadeInDoneFlag;
    }
    /// <summary>
    /// Fades from pocetnaVrednostZatamnjenja down to krajnjaVrednostZatamnjenja over 0.25 s, using
    /// the shared timer. It also fades the point and star popups, which the fade-ins leave alone.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool cheatOnLocalVariable = cheatOn;
        bool fadeOutDoneFlag = false;
        float vrednostFadeOut, vrednostFadeOutKao;
        float vrednostPocetna = pocetnaVrednostZatamnjenja;
        float vrednostKrajnja = krajnjaVrednostZatamnjenja;
        // The same timer as the fade-ins, so it must be zeroed after a fade-in before this fade
        // begins.
        timeOfAnimationFadeIn += Time.deltaTime;
        // Linear fall. For example, with a start of 1, an end of 0.3 and 0.125 s elapsed: 1 - 0.7
        // * 0.125 / 0.25 = 0.65.
        vrednostFadeOut = vrednostPocetna - (vrednostPocetna - vrednostKrajnja) * timeOfAnimationFadeIn / 0.25f;
        // The value is held at the end value and, separately, never allowed below 0.
        if (vrednostFadeOut < vrednostKrajnja)
            vrednostFadeOut = vrednostKrajnja;
        if (vrednostFadeOut < 0)
            vrednostFadeOut = 0;

        vrednostFadeOutKao = vrednostFadeOut;

        if (timeOfAnimationFadeIn > 0.25f)
            fadeOutDoneFlag = true;

        pozadina.GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);
        hintHint.GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);
        zoomIn.GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);
        score.GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);
        time.GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);
            // Only circles for items that are sought and not yet found fade, and only with cheat
            // on. All other circles keep their current colour. Here the flags are indexed by item
            // number directly, not through the label mapping.
            if ((cheatOnLocalVariable == true) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
            image.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);

        // These stars get the plain fade value first. The later star loop overwrites it with the
        // per-star scaled alpha, which is the value that remains.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {

            if (cheatOnLocalVariable == true)
            {
                // The name colouring is the same as in the fade-ins: found names are red with
                // cheat on and hidden without it. The scale is not changed here.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)//nadjen
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, vrednostFadeOutKao);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, vrednostFadeOutKao);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)//nadjen 
                {
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, vrednostFadeOutKao);
                }
            }
        }


        textScore.color = new Color(1, 1, 1, vrednostFadeOutKao);
        textTime.color = new Color(1, 1, 1, vrednostFadeOutKao);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);

        // Runs over a fixed 3000 star popups, so prikazZvezdicaPoen and ZVEZDICA_POEN_ALPHA must
        // each have at least 3000 entries. Each popup's alpha is scaled by its own factor.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao * ZVEZDICA_POEN_ALPHA[i]);
        }

        for (int i = 0; i < 8; i++)
        {
            float vrednostAlphe = vrednostFadeOutKao * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostAlphe);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostFadeOut, vrednostFadeOut, vrednostFadeOut, vrednostFadeOutKao);
        return fadeOutDoneFlag;
    }

    /// <summary>
    /// Prepares a round. It either loads saved progress, picks random sought items, or picks a
    /// fixed block of items with cheat on. Then it writes the labels, the index mapping, the time
    /// and score texts, and resets the item transforms.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
    {
        bool cheatOnLocalVariable = cheatOn;
        int cheatOnSwitchLocalVariable = cheatOnSwitch;
        // The timed or relaxed mode is loaded first because the time text at the end depends on
        // currentPlayerTimedRelaxedMode.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        if (uzetiSnimljenePodatke == true)
        {

            // On the saved-data path nothing is reset here. The counters and the sought and found
            // flags are whatever the load leaves in place.
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
        }
        else
        {
            if (cheatOnLocalVariable == false)
            {
                // A fresh game with no cheat clears score and stars and restores the full
                // timed-mode time, keeping an int and a float copy of it.
                currentPlayerBrojPoena = 0;
                currentPlayerOsvojenBrojZvezdica = 0;
                brojZvezdica = 0;
                currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
                currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
                int iterator = 0;
                // The -100 sentinel cannot match any index that Random.Range(0,
                // UKUPAN_BROJ_PREDMETA) returns, because the int overload yields 0 up to
                // UKUPAN_BROJ_PREDMETA - 1. Unfilled slots therefore never block a pick.
                int[] pomocni = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                    pomocni[i] = -100;

                // Draws with rejection until UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE distinct indices
                // are collected. The loop only ends if that count is at most UKUPAN_BROJ_PREDMETA,
                // and draws get slower as the two approach each other.
                while (iterator < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
                {
                    int brojPomocni = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);
                    bool dodati = true;
                    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                    {
                        if (pomocni[i] == brojPomocni)
                            dodati = false;
                    }
                    if (dodati == true)
                    {
                        pomocni[iterator] = brojPomocni;
                        iterator++;
                    }
                }
                // Turns the picked indices into 0/1 sought flags per item and clears every found
                // flag.
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                    currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
                    for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
                    {
                        if (i == pomocni[j])
                            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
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
                // Cheat mode marks a contiguous block of items. For example, with cheatOnSwitch 2
                // and 5 sought items, items 10 to 14 are marked. (cheatOnSwitch + 1) times the
                // sought count must not exceed UKUPAN_BROJ_PREDMETA.
                for (int i = cheatOnSwitchLocalVariable * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchLocalVariable + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                {
                    currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
                }
            }
        }


        int iter = 0;
        // Labels are filled in ascending item order, not in pick order. Each slot takes its
        // position from the coordinate tables and its base width from scaleIspisaPredmeta.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                ispisPredmeta[iter].text = imenaSvihPredmeta[i];
                ispisPredmeta[iter].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[iter], TEXT_PREDMETA_KOORDINATA_Y[iter], 0);
                ispisPredmeta[iter].transform.localScale = new Vector3(scaleIspisaPredmeta[iter], 1, 1);
                iter++;
            }
        }

        iter = 0;
        // Records which item each label slot shows; this is the mapping the fade methods read. If
        // fewer sought flags are set than there are slots, the trailing entries keep their old
        // values.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[iter] = i;
                iter++;
            }
        }

        // The value 1 means relaxed mode, which shows a fixed label instead of a countdown.
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else//timed
        {
            // The remaining time is split into a quotient and a remainder by UKUPAN_BROJ_PREDMETA.
            // Each part is then split into a tens digit and a units digit by
            // UKUPAN_BROJ_REDOVA_U_MENIJU and shown as two digits, a colon and two digits.
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = (currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA);
            int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
            textTime.text = "Time:   " + Convert.ToString(desetineMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(desetineSekundi) + Convert.ToString(jediniceSekundi);
        }

        textScore.text = Convert.ToString(currentPlayerBrojPoena);


        // Every item returns to the zoom-dependent scale vrednostZumiranja with no rotation,
        // whichever path chose the items.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);

        }

    }

    /// <summary>
    /// Restarts the round with the cheat block of items, never the random or saved path. It also
    /// clears the score and star popups and shows the labels at full opacity right away, without a
    /// fade.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch)
    {

        int cheatOnSwitchLocalVariable = cheatOnSwitch;

        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
        /*RESET*/
        textScore.fontSize = 40;
        // Both HUD texts go back to font size 40.
        textTime.fontSize = 40;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Point popups are hidden and their scale restored so that a later showing starts at
            // normal size.
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoena[i].SetActive(false);
        }

        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazZvezdicaPoen[i].SetActive(false);
        }

        // The same reset as the cheat branch of the selection method: zero score and stars, and
        // full timed-mode time.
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
        for (int i = cheatOnSwitchLocalVariable * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchLocalVariable + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
        }
        int iter = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                ispisPredmeta[iter].text = imenaSvihPredmeta[i];
                ispisPredmeta[iter].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[iter], TEXT_PREDMETA_KOORDINATA_Y[iter], 0);
                ispisPredmeta[iter].transform.localScale = new Vector3(scaleIspisaPredmeta[iter], 1, 1);
                // Labels are set to opaque white at once, because this restart skips the name
                // fade-in.
                ispisPredmeta[iter].color = new Color(1, 1, 1, 1);
                iter++;
            }
        }

        iter = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[iter] = i;
                iter++;
            }
        }

        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else//timed
        {
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = (currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA);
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
            // The found flags were all cleared above, so this makes every item active again.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                predmeti[i].SetActive(true);
            else
                predmeti[i].SetActive(false);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // With all found flags cleared, circles end up shown exactly for the cheat block and
            // hidden for every other item.
            if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
                krugZaVaranje[i].SetActive(true);
            else
                krugZaVaranje[i].SetActive(false);
        }
    }

    ///////////ANIMACIJE
    ///////////ANIMACIJE


    /*MOUSEOVEROBJEKAT FUNKCIJA PROVERAVA DA LI SMO TRENUTNO NA TACKI OBLASTI ILI NIJE ZA NADJIPREDMET*/
    public bool MouseOver(GameObject objekatPodKursorom)
    {
        // mustraZoomIn holds two sprite pairs; zoom state picks the pair (offset 0 or 2), and +1
        // within a pair is the highlighted sprite.
        int pomeraj = 0;
        if (zumiranjeUkljuceno == true)
            pomeraj = 2;
        bool ret = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Only items that are sought and still unfound count as hover targets; other items
            // return false.
            if (predmeti[i] == objekatPodKursorom && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                ret = true;
        }
        if (backToMainMenu == objekatPodKursorom)
        {

            // Hovering the back button highlights it and puts hint and zoom back to their normal
            // sprites, with zoom's normal sprite chosen by the current zoom state.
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
        if (hintHint == objekatPodKursorom)
        {
            // The hint button reacts only while DaLiPostojiHintUProstoriji returns true. It is
            // highlighted and counts as hovered only once the charge time has reached
            // UKUPNO_VREME_PUNJENJA_HINT. Otherwise only the other two buttons are reset.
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
        // True if the cursor is on a valid item or an active button. The button sprites are not
        // restored when the cursor leaves all of them; they change only on the next hover.
        return ret;
    }
}
