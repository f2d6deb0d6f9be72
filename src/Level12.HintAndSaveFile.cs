/*
 * Drives a level's hint effect and its save file. A hint picks a random item that is sought but
 * not yet found, then eight stars fly in a staggered stream from a fixed start point to that item,
 * circle it and fade out. PostaviPocenteVrednostiZaHint prepares that state, AnimirajHint advances
 * it by Time.deltaTime on each call while hintUToku is true, and NasilnoOkoncajHint resets it at
 * once. The save side keeps one fixed-position text file per player under
 * Application.persistentDataPath, named from activePlayerIndex, so ProslediIndexAktivnogIgraca has
 * to run before any read or write. UpdateFileOAktivnomIgracu rebuilds that file character by
 * character, rewriting only the fields it owns and copying the rest, while the two Uzmi methods
 * read fields back into the current-player state.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public partial class Level12 : MonoBehaviour
{
    /// <summary>
    /// Advances the hint stars by one frame's Time.deltaTime and does nothing unless hintUToku is
    /// true. PostaviPocenteVrednostiZaHint must set the target item index first, because
    /// redniBrojPredmetaNaKojiPokazujeHint indexes the position arrays. Each of the eight stars
    /// goes through three phases in turn, tracked by its own flag and timer: a 2-second flight, an
    /// orbit until its orbit timer passes 5, and a fading orbit that ends at 7.
    /// </summary>
    public void AnimirajHint()
    {
        if (hintUToku == true)
        {
            // Shared clock for the spin angle, so all stars rotate together whatever phase each is
            // in.
            timeOfAnimationHintTotal += Time.deltaTime;

            // The target is reread from the item's current position on every call, so the stars
            // follow the item if its position changes while the hint runs.
            krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
            krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];

            for (int i = 0; i < 8; i++)
            {
                if (animacija1HintUToku[i] == true)
                {
                    // Star i waits i * KASNJENJE_ZVEZDICE seconds before it moves, which staggers
                    // the stream; until then it stays where the setup put it.
                    if (timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE)
                    {
                        // Flight progress is (t - delay) / 2, running from 0 to 1 over two
                        // seconds, and lerps from the start point toward the target, with a sine
                        // wobble of 50 * vrednostZumiranja added on top. Example: with delay 0 and
                        // t = 1 the star sits halfway, plus the wobble.
                        trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f) + vrednostZumiranja * 50 * Mathf.Sin(18.849552f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f);
                        // Y aims 50 units below the target, so when progress reaches 1 (wobble
                        // aside) the star is at target Y - 50, where the phase-2 orbit begins when
                        // vrednostZumiranja is 1.
                        trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f) + vrednostZumiranja * 50 * Mathf.Sin(18.849552f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f);

                        // Brightness pulses around the star's base alpha: the factor is
                        // SCALE_NORMAL_LEPTIR plus up to 0.3.
                        float tempAlpha = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5.0f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
                        zvezdicaZaHint[i].SetActive(true);
                        
                        zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
                        // Size is sizeZvezdiceZaHint times vrednostZumiranja, the same factor that
                        // scales the wobble and the orbit radius.
                        zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0.0f);
                        // Negative Z angle spins every star the same way, at
                        // BRZINA_OKRETANJA_ZVEZDICE degrees per second of total hint time.
                        zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        // Reading .material gives this renderer its own material instance, so each
                        // star's alpha is set independently.
                        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, tempAlpha);
                    }

                    // The timer also runs during the waiting delay, which is how the delay check
                    // above eventually passes.
                    timeOfAnimationHint1[i] += Time.deltaTime;

                    // Phase 1 ends once the flight time is used up. The overshoot past 2 + delay
                    // carries into the phase-2 timer, so the orbit starts at the matching angle
                    // instead of at zero. Example: delay 0.3 and t = 2.32 give an orbit timer of
                    // 0.02.
                    if (timeOfAnimationHint1[i] > 2.0f + i * KASNJENJE_ZVEZDICE)
                    {
                        animacija1HintUToku[i] = false;
                        animacija2HintUToku[i] = true;
                        timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2.0f - i * KASNJENJE_ZVEZDICE;
                        timeOfAnimationHint1[i] = 0.0f;
                    }

                    if (timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2.0f + i * KASNJENJE_ZVEZDICE)
                    {
                        animacija1HintUToku[i] = true;
                    }

                }
                else if (animacija2HintUToku[i] == true)
                {
                    // Orbit of radius 50 * vrednostZumiranja around the target. X uses the sine
                    // and Y the cosine of 2t / VREME_OKRETANJA_ZVEZDICE_HINT2, so at t = 0 the
                    // star is directly below the target.
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2.0f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2.0f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);

                    float tempAlpha = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5.0f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

                    zvezdicaZaHint[i].SetActive(true);
                    
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0.0f);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, tempAlpha);

                    timeOfAnimationHint2[i] += Time.deltaTime;

                    // The orbit timer is handed on unchanged, so phase 3 continues the same circle
                    // without a jump, and its timer starts just above 5 to match the fade formula.
                    if (timeOfAnimationHint2[i] > 5.0f)
                    {
                        animacija2HintUToku[i] = false;
                        animacija3HintUToku[i] = true;
                        timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
                        timeOfAnimationHint2[i] = 0.0f;
                    }
                }
                else if (animacija3HintUToku[i] == true)
                {
                    // Same orbit as phase 2, driven by the continued timer.
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2.0f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2.0f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);

                    // Each star fades by its own timer, over 2 seconds.
                    // Alpha drops by 0.5 per second from 5 seconds on and is clamped at 0.
                    float tempAlpha = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5.0f) / 2.0f;
                    // Clamp so the alpha never goes negative in the last frames before the star is
                    // hidden. Example: base alpha 1 gives 0.5 at t = 6 and 0 at t = 7.
                    if (tempAlpha <= 0.0f)
                        tempAlpha = 0.0f;
                    
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0.0f);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, tempAlpha);

                    timeOfAnimationHint3[i] += Time.deltaTime;

                    // A star finishes two seconds after its fade begins. It is hidden and leaves
                    // every phase, so later calls skip it.
                    if (timeOfAnimationHint3[i] >= 7.0f)
                    {
                        zvezdicaZaHint[i].SetActive(false);
                        // Every star spends the same time in each phase and star 7 has the longest
                        // delay, so it finishes last when KASNJENJE_ZVEZDICE is not negative; its
                        // end closes the whole hint.
                        if (i == 7) // tj. ako je poslednja zvezdica u poslednjoj animaciji
                        {
                            hintUToku = false;
                        }
                        animacija3HintUToku[i] = false;
                    }

                }
            }
        }
    }

    /// <summary>
    /// Returns true when at least one item is both sought (flag 1) and not yet found (flag 0). It
    /// returns false when there is no such item or when UKUPAN_BROJ_PREDMETA is zero. The flags are
    /// compared to exactly 1 and 0, so any other stored digit counts as neither.
    /// </summary>
    public bool DaLiPostojiHintUProstoriji()
    {
        bool DA_LI_POSTOJI_HINT_U_PROSTORIJI = false;

        int BROJAC_PREDMETA_KOJI_SE_TRAZE_A_NISU_JOS_UVEK_NADJENI = 0;
        
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                BROJAC_PREDMETA_KOJI_SE_TRAZE_A_NISU_JOS_UVEK_NADJENI += 1;
            }
        }

        if (BROJAC_PREDMETA_KOJI_SE_TRAZE_A_NISU_JOS_UVEK_NADJENI > 0)
        {
            DA_LI_POSTOJI_HINT_U_PROSTORIJI = true;
        }

        return DA_LI_POSTOJI_HINT_U_PROSTORIJI;

    }
 
    /// <summary>
    /// Prepares a new hint run but does not start it. AnimirajHint moves the stars only once
    /// hintUToku is true, and it relies on the target index set here. If no sought item is left,
    /// this only clears the phase flags and timers and leaves the stars as they are.
    /// </summary>
    public void PostaviPocenteVrednostiZaHint()
    {
        if (DaLiPostojiHintUProstoriji() == true)
        {

            // Every star starts in phase 1; the delay check in AnimirajHint, not this flag,
            // staggers them.
            for (int i = 0; i < 8; i++)
            {
                if (i == 0)
                {
                    animacija1HintUToku[i] = true;
                }
                else
                {
                    animacija1HintUToku[i] = true;
                }
                animacija2HintUToku[i] = false;
                animacija3HintUToku[i] = false;
            }

            // Fixed start point for the flight, in the stars' local coordinates;
            // NasilnoOkoncajHint resets to the same values.
            pocetnaPozicijaXHint = -927.0f;
            pocetnaPozicijaYHint = -512.0f;

            int BROJAC_PREDMETA_KOJI_SE_TRAZE_A_NISU_JOS_UVEK_NADJENI = 0;
            int BROJAC = 0;
            // Collects the indices of sought but unfound items. The array length
            // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE must be at least their count, or the store below
            // throws.
            int[] PREDMETI_KOJI_SE_TRAZE_A_NISU_JOS_UVEK_NADJENI = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    PREDMETI_KOJI_SE_TRAZE_A_NISU_JOS_UVEK_NADJENI[BROJAC] = i;
                    BROJAC += 1;
                    BROJAC_PREDMETA_KOJI_SE_TRAZE_A_NISU_JOS_UVEK_NADJENI += 1;
                }
            }
            // Random.Range with int arguments excludes the upper bound, so this picks 0 to count -
            // 1. The count is at least 1 here because the outer check passed. Example: remaining
            // items 3, 7 and 9 with a draw of 1 make item 7 the target.
            int NASUMICNI_BROJ_IZ_TOG_NIZA = UnityEngine.Random.Range(0, BROJAC_PREDMETA_KOJI_SE_TRAZE_A_NISU_JOS_UVEK_NADJENI);

            // The target is also set here, although AnimirajHint rereads it each frame from the
            // stored item index.
            krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[PREDMETI_KOJI_SE_TRAZE_A_NISU_JOS_UVEK_NADJENI[NASUMICNI_BROJ_IZ_TOG_NIZA]];
            krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[PREDMETI_KOJI_SE_TRAZE_A_NISU_JOS_UVEK_NADJENI[NASUMICNI_BROJ_IZ_TOG_NIZA]];

            redniBrojPredmetaNaKojiPokazujeHint = PREDMETI_KOJI_SE_TRAZE_A_NISU_JOS_UVEK_NADJENI[NASUMICNI_BROJ_IZ_TOG_NIZA];

            for (int i = 0; i < 8; i++)
            {
                trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
                trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
            }

            for (int i = 0; i < 8; i++)
            {
                timeOfAnimationHint1[i] = 0.0f;
                timeOfAnimationHint2[i] = 0.0f;
                timeOfAnimationHint3[i] = 0.0f;
            }

            timeOfAnimationHintTotal = 0.0f;

            trenutnoVremePunjenjaHint = 0.0f;
            
            zvezdicaZaHint[0].SetActive(true);

            for (int i = 0; i < 8; i++)
            {
                zvezdicaZaHint[i].SetActive(true);
                // Later stars get a lower sortingOrder, so star 0 (100) is drawn over star 7 (93)
                // where they overlap.
                zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
            }

        }
        else
        {
            
            // With no hint target every phase flag is off, so AnimirajHint would move nothing even
            // if hintUToku were set.
            for (int i = 0; i < 8; i++)
            {
                if (i == 0)
                {   
                    animacija1HintUToku[i] = false;
                }
                else
                {
                    animacija1HintUToku[i] = false;
                }
                animacija2HintUToku[i] = false;
                animacija3HintUToku[i] = false;
            }

            for (int i = 0; i < 8; i++)
            {
                timeOfAnimationHint1[i] = 0.0f;
                timeOfAnimationHint2[i] = 0.0f;
                timeOfAnimationHint3[i] = 0.0f;
            }

            timeOfAnimationHintTotal = 0.0f;
        }

        
       
    }

    /// <summary>
    /// Stops a hint at once, whatever phase each star is in. The stars go back to the start point
    /// with their base alpha and are hidden, and every flag and timer is cleared. The target index
    /// becomes -100, so PostaviPocenteVrednostiZaHint must run again before hintUToku is set, or
    /// AnimirajHint would index the position arrays with it.
    /// </summary>
    public void NasilnoOkoncajHint()
    {
        hintUToku = false;
        redniBrojPredmetaNaKojiPokazujeHint = -100;

        for (int i = 0; i < 8; i++)
        {
            animacija1HintUToku[i] = false; 
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }

        pocetnaPozicijaXHint = -927.0f;
        pocetnaPozicijaYHint = -512.0f;

            for (int i = 0; i < 8; i++)
            {
                trenutnaPozicijaXZvezdiceZaHint[i] = -927.0f;
                trenutnaPozicijaYZvezdiceZaHint[i] = -512.0f;
                zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
                // Restoring the base alpha undoes any phase-3 fade, so stars still waiting out
                // their delay in the next run are not left transparent.
                zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceZaHint[i]);
                zvezdicaZaHint[i].SetActive(false);
            }

        for (int i = 0; i < 8; i++)
        {
            timeOfAnimationHint1[i] = 0.0f;
            timeOfAnimationHint2[i] = 0.0f;
            timeOfAnimationHint3[i] = 0.0f;
        }

        timeOfAnimationHintTotal = 0.0f;
    }
 
    /// <summary>
    /// True only when no item is both sought and unfound, the exact negation of
    /// DaLiPostojiHintUProstoriji. A level with no sought items counts as completed. The loop never
    /// stops early, so it always scans all UKUPAN_BROJ_PREDMETA entries.
    /// </summary>
    public bool LevelCompleted()
    {
        bool LEVEL_COMPLETED = true;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                LEVEL_COMPLETED = false;
            }
        }

        return (LEVEL_COMPLETED);
    }

    /// <summary>
    /// Rewrites the active player's save file. It reads the file, builds a new string by copying
    /// every position it does not own and writing fresh digits into the positions it does own, then
    /// writes the result back whole. The file name comes from activePlayerIndex. Positions stay
    /// aligned only if each section writes exactly as many characters as it replaces, so every
    /// appended digit must be a single character. A read past the file's end throws before anything
    /// is written.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        int DA_LI_JE_LEVEL_ZAVRSEN = levelZavrsen; // 1 level zavrsen, svi ostali nezavrsen

        string PRVOBITNI_SADRZAJ_FAJLA;
        string SADRZAJ_FAJLA_ZA_UPIS;

        // Positions 0-1 are always written as this fixed pair; positions 2-19 are copied from the
        // old file.
        SADRZAJ_FAJLA_ZA_UPIS = "A2";

       

        docpath = Application.persistentDataPath;

        // Index 0 maps to Player1.text in the persistent data folder.
        PRVOBITNI_SADRZAJ_FAJLA = File.ReadAllText(docpath + "/Player" + (Convert.ToString(activePlayerIndex + 1)) + ".text");

        for (int i = 2; i < 20; i++)
        {
            SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[i];
        }

        int CETVRTI_CIFRA_TROBROJNOG_BROJA_LEVELA;
        int TRECI_CIFRA_TROBROJNOG_BROJA_LEVELA;
        int DRUGI_CIFRA_TROBROJNOG_BROJA_LEVELA;
        int PRVI_CIFRA_TROBROJNOG_BROJA_LEVELA;
        int SEDMI_CIFRA_SEDMOCIFRENOG_BROJA_POENA;
        int SESTI_CIFRA_SEDMOCIFRENOG_BROJA_POENA;
        int PETI_CIFRA_SEDMOCIFRENOG_BROJA_POENA;
        int CETVRTI_CIFRA_SEDMOCIFRENOG_BROJA_POENA;
        int TRECI_CIFRA_SEDMOCIFRENOG_BROJA_POENA;
        int DRUGI_CIFRA_SEDMOCIFRENOG_BROJA_POENA;
        int PRVI_CIFRA_SEDMOCIFRENOG_BROJA_POENA;
        int CETVRTA_CIFRA_CETVROCIFRENOG_BROJA_SEKUNDI;
        int TRECI_CIFRA_CETVROCIFRENOG_BROJA_SEKUNDI;
        int DRUGA_CIFRA_CETVROCIFRENOG_BROJA_SEKUNDI;
        int PRVA_CIFRA_CETVROCIFRENOG_BROJA_SEKUNDI;

        // Splits the level number into three digits and appends each separately, so numbers below
        // 100 keep their leading zeros. Example: 12 gives 0, 1, 2 and writes 012. Levels must stay
        // within 0-999 for the field to keep three characters.
        int ostatakBroja = brojLevela;

        int otkljucaniLevel;

        // 20 21 22
        CETVRTI_CIFRA_TROBROJNOG_BROJA_LEVELA = ostatakBroja / 100; ostatakBroja %= 100;
        TRECI_CIFRA_TROBROJNOG_BROJA_LEVELA = ostatakBroja / 10; ostatakBroja %= 10;
        DRUGI_CIFRA_TROBROJNOG_BROJA_LEVELA = ostatakBroja;
        // Positions 20-22: on completion the stored value is kept if it is above brojLevela and is
        // otherwise replaced by brojLevela, so it never decreases. Without completion it is
        // copied. Subtracting 48, the code of '0', turns each digit character into its value.
        // Example: a stored 005 with level 12 gives 5, which is not above 12, so 012 is written.
        if (DA_LI_JE_LEVEL_ZAVRSEN == 1)
        {
            otkljucaniLevel = 100 * (PRVOBITNI_SADRZAJ_FAJLA[20] - 48) + 10 * (PRVOBITNI_SADRZAJ_FAJLA[21] - 48) + (PRVOBITNI_SADRZAJ_FAJLA[22] - 48);
            if (otkljucaniLevel > brojLevela)
            {
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[20];
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[21];
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[22];
            }
            else
            {
                SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(CETVRTI_CIFRA_TROBROJNOG_BROJA_LEVELA));
                SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(TRECI_CIFRA_TROBROJNOG_BROJA_LEVELA));
                SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(DRUGI_CIFRA_TROBROJNOG_BROJA_LEVELA));
            }
        }
        else
        {
            SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[20];
            SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[21];
            SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[22];
        }
        
       
        // 23 24 25
        ostatakBroja = brojLevela;
        CETVRTI_CIFRA_TROBROJNOG_BROJA_LEVELA = ostatakBroja / 100; ostatakBroja %= 100;
        TRECI_CIFRA_TROBROJNOG_BROJA_LEVELA = ostatakBroja / 10; ostatakBroja %= 10;
        DRUGI_CIFRA_TROBROJNOG_BROJA_LEVELA = ostatakBroja;
        // Positions 23-25 hold brojLevela while the level is unfinished and 000 once it is
        // completed.
        if (DA_LI_JE_LEVEL_ZAVRSEN == 1)
        {
            SADRZAJ_FAJLA_ZA_UPIS += "0"; // mora da se napise sa dve duple navodnike inace ce se citati kao char a ne kao string
            SADRZAJ_FAJLA_ZA_UPIS += "0";
            SADRZAJ_FAJLA_ZA_UPIS += "0";
        }
        else
        {
            SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(CETVRTI_CIFRA_TROBROJNOG_BROJA_LEVELA));
            SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(TRECI_CIFRA_TROBROJNOG_BROJA_LEVELA));
            SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(DRUGI_CIFRA_TROBROJNOG_BROJA_LEVELA));
        }

        


        // 26 27 28 29 30 31 32 
        ostatakBroja = currentPlayerBrojPoena;
        // Seven-digit split of currentPlayerBrojPoena for positions 26-32; the score must stay at
        // or below 9999999 to fit. Example: 40250 is written as 0040250.
        SEDMI_CIFRA_SEDMOCIFRENOG_BROJA_POENA = ostatakBroja / 1000000; ostatakBroja %= 1000000;
        SESTI_CIFRA_SEDMOCIFRENOG_BROJA_POENA = ostatakBroja / 100000; ostatakBroja %= 100000;
        PETI_CIFRA_SEDMOCIFRENOG_BROJA_POENA = ostatakBroja / 10000; ostatakBroja %= 10000;
        CETVRTI_CIFRA_SEDMOCIFRENOG_BROJA_POENA = ostatakBroja / 1000; ostatakBroja %= 1000;
        TRECI_CIFRA_SEDMOCIFRENOG_BROJA_POENA = ostatakBroja / 100; ostatakBroja %= 100;
        DRUGI_CIFRA_SEDMOCIFRENOG_BROJA_POENA = ostatakBroja / 10; ostatakBroja %= 10;
        PRVI_CIFRA_SEDMOCIFRENOG_BROJA_POENA = ostatakBroja;

        // A completed level clears the in-progress score. Otherwise the current score is saved,
        // and UzmiPodatkeOProgresuIgracaIzFajla reads it back.
        if (DA_LI_JE_LEVEL_ZAVRSEN == 1)
        {
            SADRZAJ_FAJLA_ZA_UPIS += "0000000";
        }
        else
        {
            SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(SEDMI_CIFRA_SEDMOCIFRENOG_BROJA_POENA));
            SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(SESTI_CIFRA_SEDMOCIFRENOG_BROJA_POENA));
            SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(PETI_CIFRA_SEDMOCIFRENOG_BROJA_POENA));
            SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(CETVRTI_CIFRA_SEDMOCIFRENOG_BROJA_POENA));
            SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(TRECI_CIFRA_SEDMOCIFRENOG_BROJA_POENA));
            SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(DRUGI_CIFRA_SEDMOCIFRENOG_BROJA_POENA));
            SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(PRVI_CIFRA_SEDMOCIFRENOG_BROJA_POENA));
        }

        // 33 34 35 36
        if (DA_LI_JE_LEVEL_ZAVRSEN == 1)
        {
            // Positions 33-36: on completion the time field is reset to
            // UKUPNO_VREME_IGRANJA_TIMED_MODE; otherwise the remaining time is saved.
            ostatakBroja = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {

            ostatakBroja = currentPlayerPreostaloVreme;

        }
  
        // Stored as MMSS digits, not as a plain count of seconds. Example: 754 seconds is 12
        // minutes 34 seconds, written 1234, and the reader rebuilds 600*1 + 60*2 + 10*3 + 4 = 754.
        // The field holds at most 5999 seconds (99:59).
        int SEKUNDE = ostatakBroja % 60;
        int MINUTI = ostatakBroja / 60;
        CETVRTA_CIFRA_CETVROCIFRENOG_BROJA_SEKUNDI = MINUTI / 10; MINUTI %= 10;
        TRECI_CIFRA_CETVROCIFRENOG_BROJA_SEKUNDI = MINUTI;
        DRUGA_CIFRA_CETVROCIFRENOG_BROJA_SEKUNDI = SEKUNDE / 10; SEKUNDE %= 10;
        PRVA_CIFRA_CETVROCIFRENOG_BROJA_SEKUNDI = SEKUNDE;

        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(CETVRTA_CIFRA_CETVROCIFRENOG_BROJA_SEKUNDI));
        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(TRECI_CIFRA_CETVROCIFRENOG_BROJA_SEKUNDI));
        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(DRUGA_CIFRA_CETVROCIFRENOG_BROJA_SEKUNDI));
        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(PRVA_CIFRA_CETVROCIFRENOG_BROJA_SEKUNDI));

        ostatakBroja = currentPlayerTimedRelaxedMode;
        // Position 37 is the mode digit, which both reader methods turn into the toggle state, so
        // it must be one character. Positions 38-40 are copied.
        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(currentPlayerTimedRelaxedMode));

        SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[38];
        SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[39];
        SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[40];
        

        // 41 42 43
        ostatakBroja = brojLevela;
        // Positions 41-43 always get the current level number, whether or not the level was
        // completed.
        CETVRTI_CIFRA_TROBROJNOG_BROJA_LEVELA = ostatakBroja / 100; ostatakBroja %= 100;
        TRECI_CIFRA_TROBROJNOG_BROJA_LEVELA = ostatakBroja / 10; ostatakBroja %= 10;
        DRUGI_CIFRA_TROBROJNOG_BROJA_LEVELA = ostatakBroja;

        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(CETVRTI_CIFRA_TROBROJNOG_BROJA_LEVELA));
        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(TRECI_CIFRA_TROBROJNOG_BROJA_LEVELA));
        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(DRUGI_CIFRA_TROBROJNOG_BROJA_LEVELA));

        // 44 - 99
        for (int i = 44; i < 100; i++)
        {
            // Positions 44-99 are copied unchanged.
            SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[i];
        }

        // From position 100 there are two characters per item, the sought flag and then the found
        // flag, so the reader finds item i at 100 + 2i. Completion writes 00 for every item. The
        // copied block that starts at 220 lines up only when UKUPAN_BROJ_PREDMETA is 60.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) // 60 za svaki od 60 predmeta koliko ih ima po nivou
        {
            if (DA_LI_JE_LEVEL_ZAVRSEN == 1)
            {
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + "00";
            }
            else
            {
                SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]));
                SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]));
            }
        }

        // 220 - 299
        for (int i = 220; i < 300; i++)
        {
            // Positions 220-299 are copied unchanged.
            SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[i];
        }

        // 300 - 419
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // From position 300 there is one star-count digit per level. Only the entry for
            // brojLevela - 1 can change, and only on completion, where it keeps the higher of the
            // stored and the newly earned count. Example: stored 2 and earned 3 writes 3, while
            // earned 1 keeps 2. With UKUPAN_BROJ_NIVOA at 120 this block ends at 419.
            if (i == brojLevela - 1)
            {
                if (DA_LI_JE_LEVEL_ZAVRSEN == 1)
                {
                    int PROMENLJIVA_ZA_POREDJENJE;

                    PROMENLJIVA_ZA_POREDJENJE = PRVOBITNI_SADRZAJ_FAJLA[(300 + i)] - 48;
                    if (currentPlayerOsvojenBrojZvezdica > PROMENLJIVA_ZA_POREDJENJE)
                    {
                        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(currentPlayerOsvojenBrojZvezdica));
                    }
                    else
                    {
                        SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(300 + i)];
                    }
                    
                }
                else
                {
                    SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(300 + i)];
                }
            }
            else
            {
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(300 + i)];
            }
        }

        // 420 - 999
        for (int i = 420; i < 1000; i++)
        {
            // Positions 420-999 are copied unchanged.
            SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[i];
        }

        // 1000 - 2199
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) // 10 karaktera za svaki od 120 nivoa 
        {
            // From position 1000 there are ten characters per level, read at a stride of
            // UKUPAN_BROJ_REDOVA_U_MENIJU, so reading and writing stay aligned only when that
            // stride is 10. When this level is completed, its first seven digits are compared as a
            // number with the new score.
            if (i == brojLevela - 1 && DA_LI_JE_LEVEL_ZAVRSEN == 1)
            {
                int PROMENLJIVA_ZA_POREDJENJE = 1000000 * (PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i)] - 48) + 100000 * (PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1)] - 48) + 10000 * (PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2)] - 48) + 1000 * (PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3)] - 48) + 100 * (PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4)] - 48) + 10 * (PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5)] - 48) + (PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6)] - 48);

                // A higher score replaces the record as seven digits followed by 000, which resets
                // the record's last three characters. An equal or lower score keeps all ten old
                // characters. Example: stored 0012000 and new 15000 write 0015000000.
                if (currentPlayerBrojPoena > PROMENLJIVA_ZA_POREDJENJE)
                    {
                        ostatakBroja = currentPlayerBrojPoena;
                        SEDMI_CIFRA_SEDMOCIFRENOG_BROJA_POENA = ostatakBroja / 1000000; ostatakBroja %= 1000000;
                        SESTI_CIFRA_SEDMOCIFRENOG_BROJA_POENA = ostatakBroja / 100000; ostatakBroja %= 100000;
                        PETI_CIFRA_SEDMOCIFRENOG_BROJA_POENA = ostatakBroja / 10000; ostatakBroja %= 10000;
                        CETVRTI_CIFRA_SEDMOCIFRENOG_BROJA_POENA = ostatakBroja / 1000; ostatakBroja %= 1000;
                        TRECI_CIFRA_SEDMOCIFRENOG_BROJA_POENA = ostatakBroja / 100; ostatakBroja %= 100;
                        DRUGI_CIFRA_SEDMOCIFRENOG_BROJA_POENA = ostatakBroja / 10; ostatakBroja %= 10;
                        PRVI_CIFRA_SEDMOCIFRENOG_BROJA_POENA = ostatakBroja;

                        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(SEDMI_CIFRA_SEDMOCIFRENOG_BROJA_POENA));
                        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(SESTI_CIFRA_SEDMOCIFRENOG_BROJA_POENA));
                        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(PETI_CIFRA_SEDMOCIFRENOG_BROJA_POENA));
                        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(CETVRTI_CIFRA_SEDMOCIFRENOG_BROJA_POENA));
                        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(TRECI_CIFRA_SEDMOCIFRENOG_BROJA_POENA));
                        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(DRUGI_CIFRA_SEDMOCIFRENOG_BROJA_POENA));
                        SADRZAJ_FAJLA_ZA_UPIS += (Convert.ToString(PRVI_CIFRA_SEDMOCIFRENOG_BROJA_POENA));
                        SADRZAJ_FAJLA_ZA_UPIS += "000";
                    }
                    else
                    {
                        SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i)];
                        SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1)];
                        SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2)]; // za svaki od 7 brojeva po 1 karakter 
                        SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3)]; // za svaki od 7 brojeva po 1 karakter 
                        SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4)]; // za svaki od 7 brojeva po 1 karakter 
                        SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5)]; // za svaki od 7 brojeva po 1 karakter 
                        SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6)]; // za svaki od 7 brojeva po 1 karakter 
                        SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 7)];
                        SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 8)];
                        SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 9)];
                    }
                
            }
            else
            {
                // Every other level's ten characters are copied as they are.
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i)];
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1)];
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2)]; // za svaki od 7 brojeva po 1 karakter 
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3)]; // za svaki od 7 brojeva po 1 karakter 
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4)]; // za svaki od 7 brojeva po 1 karakter 
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5)]; // za svaki od 7 brojeva po 1 karakter 
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6)]; // za svaki od 7 brojeva po 1 karakter 
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 7)];
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 8)];
                SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[(1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 9)];
            }

        }

        // 2200 - PRVOBITNI_SADRZAJ_FAJLA.Length - 1
        for (int i = 2200; i < (PRVOBITNI_SADRZAJ_FAJLA.Length); i++)
        {
            // The tail from position 2200 on is copied as is.
            SADRZAJ_FAJLA_ZA_UPIS = SADRZAJ_FAJLA_ZA_UPIS + PRVOBITNI_SADRZAJ_FAJLA[i];
        }

        // Overwrites the whole file in one call with the rebuilt string.
        File.WriteAllText(docpath + "/Player" + (Convert.ToString(activePlayerIndex + 1)) + ".text", SADRZAJ_FAJLA_ZA_UPIS);
    } 

    /// <summary>
    /// Loads the active player's saved in-progress state into the current-player fields, using the
    /// fixed positions that UpdateFileOAktivnomIgracu writes; each digit character minus 48, the
    /// code of '0', gives its value. It also sets levelTimedRelaxedModeToggle, so that reference
    /// must be assigned before the call.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        string SADRZAJ_FAJLA;

        docpath = Application.persistentDataPath;

        SADRZAJ_FAJLA = File.ReadAllText(docpath + "/Player" + (Convert.ToString(activePlayerIndex + 1)) + ".text");

        // Seven digit characters, weighted from 1000000 down to 1, rebuild the score written by
        // the save method.
        currentPlayerBrojPoena = 1000000 * (SADRZAJ_FAJLA[26] - 48) + 100000 * (SADRZAJ_FAJLA[27] - 48) + 10000 * (SADRZAJ_FAJLA[28] - 48) + 1000 * (SADRZAJ_FAJLA[29] - 48) + 100 * (SADRZAJ_FAJLA[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] - 48) + 10 * (SADRZAJ_FAJLA[31] - 48) + (SADRZAJ_FAJLA[32] - 48);
        
        // Turns the MMSS time field back into seconds; the float copy starts from the same
        // whole-second value.
        currentPlayerPreostaloVreme = 600 * (SADRZAJ_FAJLA[33] - 48) + 60 * (SADRZAJ_FAJLA[34] - 48) + 10 * (SADRZAJ_FAJLA[35] - 48) + (SADRZAJ_FAJLA[36] - 48);
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        currentPlayerTimedRelaxedMode = (SADRZAJ_FAJLA[37] - 48);
        // A 0 turns the toggle off; any other digit turns it on.
        if(currentPlayerTimedRelaxedMode == 0)
            levelTimedRelaxedModeToggle.isOn = false; 
        else
            levelTimedRelaxedModeToggle.isOn = true;


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Item i's sought and found flags sit at 100 + 2i and 100 + 2i + 1. Example: item 5
            // uses positions 110 and 111.
            currentPlayerDaLiSeTraziDatiPredmet[i] = (SADRZAJ_FAJLA[100 + 2 * i] - 48);
            currentPlayerDaLiJeNadjenDatiPredmet[i] = (SADRZAJ_FAJLA[100 + 2 * i + 1] - 48);
        }

        // Stars earned so far on this level, read from the per-level block that starts at 300.
        // brojLevela must be at least 1, or this reads position 299 or below.
        currentPlayerOsvojenBrojZvezdica = (SADRZAJ_FAJLA[(300) + (brojLevela - 1)] - 48);
    }

    /// <summary>
    /// Reads only the mode digit at position 37 and updates the toggle, without touching any other
    /// current-player state.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        string SADRZAJ_FAJLA;

        docpath = Application.persistentDataPath;

        SADRZAJ_FAJLA = File.ReadAllText(docpath + "/Player" + (Convert.ToString(activePlayerIndex + 1)) + ".text");

        currentPlayerTimedRelaxedMode = (SADRZAJ_FAJLA[37] - 48);
        if (currentPlayerTimedRelaxedMode == 0)
            levelTimedRelaxedModeToggle.isOn = false;
        else
            levelTimedRelaxedModeToggle.isOn = true;
    }

    /// <summary>
    /// Sets the player whose file every read and write in this class uses; index 0 selects
    /// Player1.text.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }
    
}
