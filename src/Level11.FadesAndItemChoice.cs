/*
 * Fades the level's sprites, hint stars and texts in and out by rewriting their colors each frame,
 * picks which items the player must find, and swaps button sprites on hover. The fade methods are
 * meant to be called once per frame. They all advance the shared timeOfAnimationFadeIn field and
 * return true once their duration has passed. The name fade also advances one timer per name
 * label. The item-choice methods set currentPlayerDaLiSeTraziDatiPredmet and then build
 * nizIndexaDaLiSeTraziDatiPredmet, which maps each on-screen name slot to its item index. The
 * fades and MouseOver read those arrays, so items must be chosen before names are faded in.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level11 : MonoBehaviour
{
    /// <summary>
    /// Makes every listed element fully transparent black in one step, with no timer involved, so a
    /// later fade-in can raise them from nothing. The score popups and butterfly animations are not
    /// changed here.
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

        // The children of slikaZaHint are fetched again on each call and stored in the shared
        // images field, so any Image under it at call time is cleared.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image i in images)
            i.color = new Color(0f, 0f, 0f, 0f);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);

        // The hint star count is fixed at 8 here and in every fade, so zvezdicaZaHint and
        // alphaZvezdiceZaHint need at least 8 entries.
        for (int i = 0; i < 8; i++)
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        textScore.color = new Color(0f, 0f, 0f, 0f);
        textTime.color = new Color(0f, 0f, 0f, 0f);
    }

    /// <summary>
    /// Moves the brightness and alpha of the whole level from pocetnaVrednost toward
    /// krajnjaVrednost over 0.25 seconds of the shared timer, capped at 1. It returns true after
    /// the timer passes 0.25.
    /// </summary>
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        bool fadeInFinished = false;
        float alpha, alpha1;
        // Nothing in this method resets timeOfAnimationFadeIn. A fade starts from its beginning
        // only if the field is set back to zero before the first call.
        timeOfAnimationFadeIn += Time.deltaTime;
        float startVrednost = pocetnaVrednost;
        float finalVrednost = krajnjaVrednost;
        // Linear interpolation on the shared timer: with start 0.5 and final 1, a timer of 0.125
        // gives 0.5 + 0.5 × 0.125 / 0.25 = 0.75.
        alpha = startVrednost + ((finalVrednost - startVrednost) * timeOfAnimationFadeIn / 0.25f);
        if (alpha > 1f)
            alpha = 1f;
        alpha1 = alpha;

        // The frame that crosses 0.25 still paints its clamped value and reports completion in the
        // same call.
        if (timeOfAnimationFadeIn > 0.25f)
            fadeInFinished = true;

        // RGB is set to the same value as alpha, so sprites brighten from black to their own
        // colors while they become opaque.
        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image i in images)
            i.color = new Color(alpha, alpha, alpha, alpha1);

        // The texts stay white and only their alpha follows the fade, unlike the sprites, which
        // are also darkened.
        textScore.color = new Color(1f, 1f, 1f, alpha1);
        textTime.color = new Color(1f, 1f, 1f, alpha1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);

        for (int i = 0; i < 8; i++)
        {
            // Each star's own alphaZvezdiceZaHint factor scales the fade. A star with factor 0
            // stays invisible, and one with factor 0.5 reaches half the level's alpha.
            float alpha2 = alpha1 * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
        }

        // Label i shows item nizIndexaDaLiSeTraziDatiPredmet[i], so the found flag is looked up
        // through that mapping rather than by i.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheatOn)
            {
                // With cheatOn a found item's name turns red but stays visible. Without it the
                // name is made fully transparent regardless of the fade.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1f, 0f, 0f, alpha1);
                    // Resetting the scale to the label's base width with height 1 removes any
                    // enlargement left by LevelFadeInImenaPredmeta.
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, alpha1);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, alpha1);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
                }
            }
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);

        return fadeInFinished;
    }

    /// <summary>
    /// Does the same 0.25-second fade as LevelFadeInAll, always from 0 to 1, but leaves the name
    /// labels untouched. LevelFadeInImenaPredmeta can then bring them in separately.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        bool fadeInFinished = false;
        float alpha, alpha1;
        timeOfAnimationFadeIn += Time.deltaTime;
        // A timer of 0.1 gives alpha 0.4. From 0.25 on, alpha stays at 1.
        alpha = timeOfAnimationFadeIn / 0.25f;
        if (alpha > 1f)
            alpha = 1f;
        alpha1 = alpha;

        if (timeOfAnimationFadeIn > 0.25f)
            fadeInFinished = true;

        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image i in images)
            i.color = new Color(alpha, alpha, alpha, alpha1);

        textScore.color = new Color(1f, 1f, 1f, alpha1);
        textTime.color = new Color(1f, 1f, 1f, alpha1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);

        for (int i = 0; i < 8; i++)
        {
            float alpha2 = alpha1 * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);

        return fadeInFinished;
    }

    /// <summary>
    /// Fades the name labels in one after another and briefly enlarges each. Label i starts i ×
    /// KASNJENJE_ISPISA_SLEDECEG_PREDMETA seconds after the first. The whole sequence is reported
    /// finished once the shared timer passes 1.8000001.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        bool fadeInFinished = false;
        float[] alpha = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] alpha1 = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] scalePom = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        timeOfAnimationFadeIn += Time.deltaTime;

        // Each label's timeZaIspisImenaPredmeta entry advances only after the shared timer reaches
        // that label's delay. These per-label timers are never reset here, so they must be zero
        // before the sequence begins.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            if (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA >= 0f)
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Alpha for label i counts from its own start time. If the delay were 0.1, label 2
            // would stay at 0 until the shared timer passed 0.2 and would then rise to 1 over
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds.
            alpha[i] = (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            if (alpha[i] < 0f)
                alpha[i] = 0f;
            if (alpha[i] > 1f)
                alpha[i] = 1f;

            alpha1[i] = alpha[i];
        }

        // This completion time is a fixed number, not derived from the delay or duration
        // constants.
        if (timeOfAnimationFadeIn > 1.8000001f)
            fadeInFinished = true;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            scalePom[i] = 1f;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Growth phase: for the first 0.72 seconds of its own timer, a label's scale rises
            // from 0.8 in proportion to that timer.
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
                scalePom[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            else
            {
                // Shrink phase: after 0.72 the scale falls from UVECANJE_ZVEZDICE123 and is
                // floored at 1, so the label never ends smaller than its base size.
                scalePom[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                if (scalePom[i] < 1f)
                    scalePom[i] = 1f;
            }
        }

        // When the sequence finishes, every scale is forced to exactly 1, so labels still in their
        // grow or shrink phase snap to base size.
        if (fadeInFinished)
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                scalePom[i] = 1f;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheatOn)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1f, 0f, 0f, alpha1[i]);
                    // The width is multiplied by the label's own scaleIspisaPredmeta factor, while
                    // the height uses only the animated scale.
                    ispisPredmeta[i].transform.localScale = new Vector3(scalePom[i] * scaleIspisaPredmeta[i], scalePom[i], 1f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, alpha1[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scalePom[i] * scaleIspisaPredmeta[i], scalePom[i], 1f);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scalePom[i] * scaleIspisaPredmeta[i], scalePom[i], 1f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, alpha1[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scalePom[i] * scaleIspisaPredmeta[i], scalePom[i], 1f);
                }
            }
        }

        return fadeInFinished;
    }

    /// <summary>
    /// Dims the level from pocetnaVrednostZatamnjenja toward krajnjaVrednostZatamnjenja over 0.25
    /// seconds of the shared timer. It returns true after the timer passes 0.25.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool fadeOutFinished = false;
        float alpha, alpha1;
        float startVrednostZatamnjenja = pocetnaVrednostZatamnjenja;
        float finalVrednostZatamnjenja = krajnjaVrednostZatamnjenja;
        timeOfAnimationFadeIn += Time.deltaTime;
        // With start 1 and final 0.3, a timer of 0.125 gives 1 − 0.7 × 0.5 = 0.65.
        alpha = startVrednostZatamnjenja - ((startVrednostZatamnjenja - finalVrednostZatamnjenja) * timeOfAnimationFadeIn / 0.25f);
        // Alpha is held at the final value once reached, so later frames keep 0.3 in the example
        // above. It is also never allowed below 0.
        if (alpha < finalVrednostZatamnjenja)
            alpha = finalVrednostZatamnjenja;
        if (alpha < 0f)
            alpha = 0f;
        alpha1 = alpha;

        if (timeOfAnimationFadeIn > 0.25f)
            fadeOutFinished = true;

        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
            // Only the cheat circles of items that are sought and not yet found are dimmed. All
            // other circles keep whatever color they had.
            if (cheatOn && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image i in images)
            i.color = new Color(alpha, alpha, alpha, alpha1);

        // These star colors are replaced further down, where each star's alpha is also scaled by
        // its alphaZvezdiceZaHint factor.
        for (int i = 0; i < 8; i++)
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheatOn)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                    ispisPredmeta[i].color = new Color(1f, 0f, 0f, alpha1);
                else
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, alpha1);
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                    ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                else
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, alpha1);
            }
        }

        textScore.color = new Color(1f, 1f, 1f, alpha1);
        textTime.color = new Color(1f, 1f, 1f, alpha1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);

        // The star popup count is fixed at 3000, so prikazZvezdicaPoen and ZVEZDICA_POEN_ALPHA
        // need at least that many entries.
        for (int i = 0; i < 3000; i++)
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1 * ZVEZDICA_POEN_ALPHA[i]);

        for (int i = 0; i < 8; i++)
        {
            float alpha2 = alpha1 * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha1);

        return fadeOutFinished;
    }

    /// <summary>
    /// Sets up the items to find for a round. It either loads saved progress or resets score, stars
    /// and time and picks new items. It then lays out the name labels and fills the slot-to-item
    /// mapping, resets the score and time texts, and restores each item's scale and rotation.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
    {

        // The mode is read first in every branch because the time text below depends on
        // currentPlayerTimedRelaxedMode.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        if (uzetiSnimljenePodatke)
        {
            // On this path the score, time and sought and found flags are not reset here. The
            // layout below uses whatever the loaded data left in the flags.
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
        }
        else
        {
            if (!cheatOn)
            {
                currentPlayerBrojPoena = 0;
                currentPlayerOsvojenBrojZvezdica = 0;
                brojZvezdica = 0;

                currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
                currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

                int k = 0;
                int[] izabraniIndeksi = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
                // The -100 sentinel can never equal a draw, because the integer Random.Range
                // returns 0 to UKUPAN_BROJ_PREDMETA − 1. Unfilled slots therefore never reject a
                // new index.
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                    izabraniIndeksi[i] = -100;

                // This is rejection sampling: a draw that is already in izabraniIndeksi is thrown away and
                // drawn again. The loop can only end if UKUPAN_BROJ_PREDMETA is at least
                // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, because otherwise no new index can ever be
                // found.
                while (k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
                {
                    int slucajniIndeks = Random.Range(0, UKUPAN_BROJ_PREDMETA);
                    bool nov = true;
                    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                        if (izabraniIndeksi[i] == slucajniIndeks)
                            nov = false;

                    if (nov)
                    {
                        izabraniIndeksi[k] = slucajniIndeks;
                        k++;
                    }
                }

                // The drawn indices become per-item flags, and every found flag is cleared so the
                // round starts with nothing found.
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                    currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
                    for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
                        if (i == izabraniIndeksi[j])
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

                // Cheat mode picks a fixed block instead of random items. cheatOnSwitch 2 marks
                // items 2N to 3N − 1, where N is UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, so the block
                // must lie within UKUPAN_BROJ_PREDMETA.
                for (int i = cheatOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                    currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
            }
        }

        // Labels are filled in ascending item order, not draw order, and slot l takes its position
        // from the coordinate tables. This relies on exactly UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE
        // flags being 1, since each set flag takes the next slot.
        int l = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                ispisPredmeta[l].text = imenaSvihPredmeta[i];
                ispisPredmeta[l].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[l], TEXT_PREDMETA_KOORDINATA_Y[l], 0f);
                ispisPredmeta[l].transform.localScale = new Vector3(scaleIspisaPredmeta[l], 1f, 1f);
                l++;
            }
        }

        l = 0;
        // The same ascending pass records which item each label slot shows. The fades and found
        // checks use this mapping to go from a label back to its item.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[l] = i;
                l++;
            }
        }

        // Relaxed mode shows a fixed label instead of a clock.
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else
        {
            // The remaining time is split by UKUPAN_BROJ_PREDMETA into a quotient and a remainder.
            // Each part is then split by UKUPAN_BROJ_REDOVA_U_MENIJU into a leading and a trailing
            // digit, giving four digits printed as two pairs around a colon.
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
            int jedinicaSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int jedinicaMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
            textTime.text = "Time:   " + System.Convert.ToString(desetkaMinuta) + System.Convert.ToString(jedinicaMinuta) + ":" + System.Convert.ToString(desetkaSekundi) + System.Convert.ToString(jedinicaSekunde);
        }

        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);

        // Every item is returned to the current zoom scale with no rotation, whether or not it is
        // sought.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Starts a fresh round on a fixed block of items without any random draw or saved data. It
    /// hides every score and star popup, resets score and time, and shows the chosen names at full
    /// opacity right away. Every item is then activated, and cheat circles appear on the chosen
    /// block.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch)
    {

        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        textScore.fontSize = 40;
        textTime.fontSize = 40;

        // Score popups are resized to the current zoom and hidden, so none from an earlier round
        // stay on screen.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazPoena[i].SetActive(false);
        }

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

        // Marks items cheatOnSwitch × N to (cheatOnSwitch + 1) × N − 1 as sought, exactly as the
        // cheat branch of LevelOdaberiKojiPredmetiSeTraze does.
        for (int i = cheatOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;

        int l = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                ispisPredmeta[l].text = imenaSvihPredmeta[i];
                ispisPredmeta[l].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[l], TEXT_PREDMETA_KOORDINATA_Y[l], 0f);
                ispisPredmeta[l].transform.localScale = new Vector3(scaleIspisaPredmeta[l], 1f, 1f);
                // Names are set fully opaque here, so they are visible without running
                // LevelFadeInImenaPredmeta.
                ispisPredmeta[l].color = new Color(1f, 1f, 1f, 1f);
                l++;
            }
        }

        l = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[l] = i;
                l++;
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
            int jedinicaSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int jedinicaMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
            textTime.text = "Time:   " + System.Convert.ToString(desetkaMinuta) + System.Convert.ToString(jedinicaMinuta) + ":" + System.Convert.ToString(desetkaSekundi) + System.Convert.ToString(jedinicaSekunde);
        }

        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, 0f);
            // All found flags were cleared above, so this always activates every item.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                predmeti[i].SetActive(true);
            else
                predmeti[i].SetActive(false);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // For the same reason, circles end up shown for exactly the chosen block and hidden
            // for all other items.
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                krugZaVaranje[i].SetActive(true);
            else
                krugZaVaranje[i].SetActive(false);
        }
    }

    /// <summary>
    /// Returns whether the hovered object is clickable and updates the button sprites to match. An
    /// item counts only if it is sought and not yet found. The back and zoom buttons always count.
    /// The hint button counts only when DaLiPostojiHintUProstoriji is true and the hint has fully
    /// recharged.
    /// </summary>
    public bool MouseOver(GameObject objekat)
    {
        // When zoom is on, indeksZumiranja moves the zoom button to its second pair of sprites.
        // Index indeksZumiranja is the normal sprite and indeksZumiranja+1 is the highlighted one.
        int indeksZumiranja = 0;
        if (zumiranjeUkljuceno)
            indeksZumiranja = 2;

        bool vracanje = false;

        // Hovering a sought, unfound item only sets the result and leaves every button sprite as
        // it is.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            if (predmeti[i] == objekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                vracanje = true;

        // Hovering the back button highlights it and returns the hint and zoom buttons to their
        // normal sprites.
        if (backToMainMenu == objekat)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + indeksZumiranja].GetComponent<SpriteRenderer>().sprite;
            vracanje = true;
        }

        if (zoomIn == objekat)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + indeksZumiranja + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            vracanje = true;
        }

        // When no hint exists in the room, hovering the hint button changes nothing and leaves the
        // result unchanged.
        if (hintHint == objekat && DaLiPostojiHintUProstoriji())
        {
            // The hint highlight and the true result need trenutnoVremePunjenjaHint to have
            // reached UKUPNO_VREME_PUNJENJA_HINT. While it is still charging, the hint sprite is
            // left as it is, but the other two buttons are still reset.
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                vracanje = true;
            }

            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksZumiranja].GetComponent<SpriteRenderer>().sprite;
        }

        // When the hovered object matches nothing, no sprite is reset here and false is returned.
        return vracanje;
    }
}
