/*
 * Keeps the hint effect and the active player's save file in step with the current level, working
 * on the state that the rest of the Level06 partial class holds. PostaviPocenteVrednostiZaHint
 * picks a random sought-but-unfound item and resets eight star sprites and their timers.
 * AnimirajHint then moves each star once per call, while hintUToku is true, through three timed
 * phases: fly in, orbit, fade out. NasilnoOkoncajHint stops the effect at once.
 * UpdateFileOAktivnomIgracu rebuilds the player's fixed-position text record from the file on disk
 * and the current level's results. The UzmiPodatke methods parse parts of that same record back
 * into fields.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour
{
    /// <summary>
    /// Advances the eight stars by Time.deltaTime and must be called once per frame. Each star runs
    /// through phases 1, 2 and 3 in order, guarded by its own animacija flags, so one star can be
    /// flying in while another already orbits. All stars share timeOfAnimationHintTotal for their
    /// spin, so they turn together.
    /// </summary>
    public void AnimirajHint()
    {
        if (hintUToku == true)
        {
            timeOfAnimationHintTotal = timeOfAnimationHintTotal + Time.deltaTime;
            // The target is read again from the item's current position on every call, so stars
            // that are flying in or orbiting follow the item if it moves.
            krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
            krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
            for (int i = 0; i < 8; i++)
            {
                if (animacija1HintUToku[i] == true)
                {
                    // A star only appears after a staggered delay of i * KASNJENJE_ZVEZDICE
                    // seconds. Its timer still advances below during the wait, so the delay runs
                    // out.
                    if (timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE)
                    {
                        // The progress fraction (t - i*KASNJENJE_ZVEZDICE) / 2 grows from 0 to 1
                        // over two seconds, which gives a straight path from the start point to
                        // the target plus a sine wobble of amplitude 50 * vrednostZumiranja. For
                        // star 3 at t = 3*KASNJENJE_ZVEZDICE + 1, the fraction is 0.5, so the star
                        // is halfway along the path.
                        trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f) + vrednostZumiranja * 50f * Mathf.Sin(18.849552f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f);
                        // The Y target is lowered by 50, so the flight ends below the item. The
                        // phase-2 orbit starts from there, at radius 50 * vrednostZumiranja below
                        // the target.
                        trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50f) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f) + vrednostZumiranja * 50f * Mathf.Sin(18.849552f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f);
                        // The alpha pulses between alphaZvezdiceZaHint[i] * SCALE_NORMAL_LEPTIR
                        // and alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + 0.3), because the
                        // cosine term is taken as an absolute value.
                        float alphaZvezdiceZaHintTemp = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5.0f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
                        zvezdicaZaHint[i].SetActive(true);
                        zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                        zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                        // The negative Z angle grows with total hint time, so every star turns the
                        // same way at the same rate.
                        zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceZaHintTemp);
                    }
                    timeOfAnimationHint1[i] = timeOfAnimationHint1[i] + Time.deltaTime;
                    // Any time past the end of phase 1 is carried into timeOfAnimationHint2, so
                    // phase 2 continues smoothly and drops no frame's worth of time.
                    if (timeOfAnimationHint1[i] > 2.0f + i * KASNJENJE_ZVEZDICE)
                    {
                        animacija1HintUToku[i] = false;
                        animacija2HintUToku[i] = true;
                        timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2.0f - i * KASNJENJE_ZVEZDICE;
                        timeOfAnimationHint1[i] = 0.0f;
                    }
                    if (timeOfAnimationHint1[i] > 0.0f + i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2.0f + i * KASNJENJE_ZVEZDICE)
                    {
                        animacija1HintUToku[i] = true;
                    }
                }
                else if (animacija2HintUToku[i] == true)
                {
                    // The star orbits the target at radius 50 * vrednostZumiranja, with the angle
                    // 2*t/VREME_OKRETANJA_ZVEZDICE_HINT2. At t = 0 the sine is 0 and the cosine is
                    // 1, which places the star straight below the target.
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2.0f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2.0f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    float alphaZvezdiceZaHintTemp = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5.0f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
                    zvezdicaZaHint[i].SetActive(true);
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceZaHintTemp);
                    timeOfAnimationHint2[i] = timeOfAnimationHint2[i] + Time.deltaTime;
                    // Phase 2 lasts five seconds. Its timer moves into timeOfAnimationHint3
                    // without being reset, so phase 3 starts near 5.0 and the orbit angle
                    // continues where it left off.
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
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2.0f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2.0f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    // The star fades linearly over the two seconds from t3 = 5 to t3 = 7. With a
                    // base alpha of 1 and t3 = 6, the alpha is 1 - 0.5 = 0.5. The clamp keeps it
                    // from going negative on the last frames.
                    float alphaZvezdiceZaHintTemp = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5.0f) / 2.0f;
                    if (alphaZvezdiceZaHintTemp <= 0.0f)
                    {
                        alphaZvezdiceZaHintTemp = 0.0f;
                    }

                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceZaHintTemp);
                    timeOfAnimationHint3[i] = timeOfAnimationHint3[i] + Time.deltaTime;
                    // At seven seconds the star is hidden and its phase flags all become false, so
                    // later calls skip it.
                    if (timeOfAnimationHint3[i] >= 7.0f)
                    {
                        zvezdicaZaHint[i].SetActive(false);
                        // Star 7 has the largest start delay, so its finish is the one that clears
                        // hintUToku and ends the whole effect.
                        if (i == 7)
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
    /// Returns true when at least one item has a seek flag of 1 and a found flag of 0. It returns
    /// false when every sought item is found or UKUPAN_BROJ_PREDMETA is zero.
    /// PostaviPocenteVrednostiZaHint uses it as a guard before it picks a random target.
    /// </summary>
    public bool DaLiPostojiHintUProstoriji()
    {
        bool daLiPostojiHintUProstoriji = false;
        int ukupanBrojPredmetaKojiSeTraze = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                ukupanBrojPredmetaKojiSeTraze = ukupanBrojPredmetaKojiSeTraze + 1;
            }
        }
        if (ukupanBrojPredmetaKojiSeTraze > 0)
        {
            daLiPostojiHintUProstoriji = true;
        }
        return daLiPostojiHintUProstoriji;
    }

    /// <summary>
    /// Prepares a hint without starting it: it never sets hintUToku, so AnimirajHint stays idle
    /// until a caller sets that flag. When no unfound item remains, only the flags and timers are
    /// reset, and the star objects keep their current state.
    /// </summary>
    public void PostaviPocenteVrednostiZaHint()
    {
        if (DaLiPostojiHintUProstoriji() == true)
        {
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
            pocetnaPozicijaXHint = -927.0f;
            pocetnaPozicijaYHint = -512.0f;
            int ukupanBrojPredmetaKojiSeTraze = 0;
            int kojiPredmetiSeTraze = 0;
            // This collects the indices of unfound sought items in item order. It counts them with
            // the same test as DaLiPostojiHintUProstoriji, so the count here is at least one.
            int[] rb_predmetaKojiSeTraze = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    rb_predmetaKojiSeTraze[kojiPredmetiSeTraze] = i;
                    kojiPredmetiSeTraze = kojiPredmetiSeTraze + 1;
                    ukupanBrojPredmetaKojiSeTraze = ukupanBrojPredmetaKojiSeTraze + 1;
                }
            }
            // Random.Range with int arguments excludes the upper bound. With three unfound items
            // at indices 4, 9 and 17, it returns 0, 1 or 2 and picks one of those three items.
            int randomniIndexOdNenadjenih = UnityEngine.Random.Range(0, ukupanBrojPredmetaKojiSeTraze);
            krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[rb_predmetaKojiSeTraze[randomniIndexOdNenadjenih]];
            krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[rb_predmetaKojiSeTraze[randomniIndexOdNenadjenih]];
            // AnimirajHint reads the target position again through this index on every call.
            redniBrojPredmetaNaKojiPokazujeHint = rb_predmetaKojiSeTraze[randomniIndexOdNenadjenih];

            for (int i = 0; i < 8; i++)
            {
                trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
                trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
            }
            for (int i = 0; i < 8; i++)
            {
                // All phase timers start at zero so that every star begins phase 1 with its full
                // stagger delay.
                timeOfAnimationHint1[i] = 0.0f;
                timeOfAnimationHint2[i] = 0.0f;
                timeOfAnimationHint3[i] = 0.0f;
            }
            timeOfAnimationHintTotal = 0.0f;
            // The hint charge time is reset here, at the moment a new hint is set up.
            trenutnoVremePunjenjaHint = 0;
            zvezdicaZaHint[0].SetActive(true);

            for (int i = 0; i < 8; i++)
            {
                zvezdicaZaHint[i].SetActive(true);
                // Star 0 gets sorting order 100 and star 7 gets 93, so earlier stars are drawn in
                // front of later ones where they overlap.
                zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
            }
        }
        else
        {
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
    /// Stops the hint at once, whatever phase each star is in. The target index is set to -100.
    /// This is safe because AnimirajHint only reads that index while hintUToku is true, and
    /// PostaviPocenteVrednostiZaHint sets a real index again.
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
            zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
            // The base alpha is restored before hiding, so a star shown again does not keep a
            // faded colour from an interrupted fade.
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
    /// True only when no item is both sought and unfound, which is the opposite test to
    /// DaLiPostojiHintUProstoriji. An empty item list counts as completed.
    /// </summary>
    public bool LevelCompleted()
    {
        bool levelCompleted = true;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                levelCompleted = false;
            }
        }
        return levelCompleted;
    }

    /// <summary>
    /// Rebuilds the whole save record character by character, and every field sits at a fixed
    /// index. Copied ranges and written fields must therefore add up exactly to the read offsets
    /// they resume from. The file must already exist: ReadAllText throws if it is missing. It must
    /// also be long enough for every index read here, including 2199. A levelZavrsen of 1 saves the
    /// best results and clears the in-progress fields; any other value saves the level as still in
    /// progress.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        int nivoZavrsen = levelZavrsen;

        string textIzFajla;
        // The first two characters are always replaced by "A2", and indices 2 to 19 are copied
        // unchanged.
        string noviTextZaUpisUFajl = "A2";
        docpath = Application.persistentDataPath; //Ovo je path za mobilni uređaj.
        textIzFajla = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        for (int i = 2; i < 20; i++)
        {
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[i];
        }

        int j;
        //Prvo sačuvaj poslednji nivo koji aktivni igrač igra u fajl. Ako je level2, level3 ili level4 samo upiši isti onaj koji je učitao sa playera (20, 21, 22 bytea). Ako je level1 uporedi prvo da li je ovo na šta upisuje veći nivo za playera ili to što je već tu pa ako je veće upiši novo, a ako je manje ili isto ostavi staro!
        int temp_brojLevela = brojLevela;
        // Splits brojLevela into three decimal digits. For example, 37 becomes 0, 3 and 7 and is
        // written as "037". A value of 1000 or more would write a wider first digit and shift
        // every later field.
        int UkupnoStotine = temp_brojLevela / 100;
        temp_brojLevela = temp_brojLevela % 100;
        int UkupnoDesetine = temp_brojLevela / 10;
        temp_brojLevela = temp_brojLevela % 10;
        int UkupnoJedinice = temp_brojLevela;
        if (nivoZavrsen == 1) //Level1!
        {
            // Subtracting 48 turns an ASCII digit character into its value. A stored "012" against
            // brojLevela 15 gives 12, which is not greater than 15, so "015" is written. The field
            // therefore keeps the larger of the two level numbers.
            int UkupnoNivo = 100 * (textIzFajla[20] - 48) + 10 * (textIzFajla[21] - 48) + (textIzFajla[22] - 48);
            if (UkupnoNivo > brojLevela)
            {
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[20];
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[21];
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[22];
            }
            else
            {
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoStotine);
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoDesetine);
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoJedinice);
            }
        }
        else
        {
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[20];
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[21];
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[22];
        }

        temp_brojLevela = brojLevela;
        UkupnoStotine = temp_brojLevela / 100;
        temp_brojLevela = temp_brojLevela % 100;
        UkupnoDesetine = temp_brojLevela / 10;
        temp_brojLevela = temp_brojLevela % 10;
        UkupnoJedinice = temp_brojLevela;
        // Indices 23 to 25 hold the level in progress. They are zeroed when the level is finished
        // and hold brojLevela otherwise.
        if (nivoZavrsen == 1) //Level1!
        {
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + "0";
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + "0";
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + "0";
        }
        else //Level2, level3 ili level4.
        {
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoStotine);
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoDesetine);
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoJedinice);
        }

        // Splits the points into seven place-value digits for indices 26 to 32, where
        // UzmiPodatkeOProgresuIgracaIzFajla reads them back. The field stays seven characters wide
        // only for points below 10,000,000.
        int temp_currentPlayerBrojPoena = currentPlayerBrojPoena;
        UkupnoStotine = temp_currentPlayerBrojPoena / 1000000;
        temp_currentPlayerBrojPoena = temp_currentPlayerBrojPoena % 1000000;
        int UkupnoStotineHiljada = temp_currentPlayerBrojPoena / 100000;
        temp_currentPlayerBrojPoena = temp_currentPlayerBrojPoena % 100000;
        int UkupnoDesetHiljada = temp_currentPlayerBrojPoena / 10000;
        temp_currentPlayerBrojPoena = temp_currentPlayerBrojPoena % 10000;
        int UkupnoHiljade = temp_currentPlayerBrojPoena / 1000;
        temp_currentPlayerBrojPoena = temp_currentPlayerBrojPoena % 1000;
        int UkupnoStotinePoena = temp_currentPlayerBrojPoena / 100;
        temp_currentPlayerBrojPoena = temp_currentPlayerBrojPoena % 100;
        int UkupnoDesetinePoena = temp_currentPlayerBrojPoena / 10;
        temp_currentPlayerBrojPoena = temp_currentPlayerBrojPoena % 10;
        int UkupnoJedinicePoena = temp_currentPlayerBrojPoena;
        // A finished level clears the in-progress points field. Its result is kept only in the
        // per-level points slots further down.
        if (nivoZavrsen == 1) //Level1!
        {
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + "0000000";
        }
        else //Level2, level3 ili level4.
        {
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoStotine);
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoStotineHiljada);
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoDesetHiljada);
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoHiljade);
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoStotinePoena);
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoDesetinePoena);
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoJedinicePoena);
        }

        int temp_currentPlayerPreostaloVreme;
        if (nivoZavrsen == 1) //Level1!
        {
            // A finished level stores the full timed-mode allowance, so the next attempt starts
            // with the whole time.
            temp_currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            temp_currentPlayerPreostaloVreme = currentPlayerPreostaloVreme;
        }

        // The remaining seconds are written as two minute digits and two second digits. For
        // example, 754 s is 12 min 34 s and is written as "1234", and the reader decodes it as
        // 600*1 + 60*2 + 10*3 + 4 = 754. The field keeps four characters only up to 5999 s.
        int preostaleSekunde = temp_currentPlayerPreostaloVreme % 60;
        UkupnoStotine = temp_currentPlayerPreostaloVreme / 60;
        UkupnoDesetine = UkupnoStotine / 10;
        UkupnoStotine %= 10;
        UkupnoJedinice = UkupnoStotine;
        int DesetineSekundi = preostaleSekunde / 10;
        preostaleSekunde %= 10;
        int JediniceSekundi = preostaleSekunde;
        noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoDesetine);
        noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoJedinice);
        noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(DesetineSekundi);
        noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(JediniceSekundi);

        // The mode flag occupies the single character at index 37, which both reader methods use
        // for the toggle.
        noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(currentPlayerTimedRelaxedMode);

        //Od 38. do 40. bytea isto kao i do sada u svim nivoima (nedirnuto u svim leveolvima, odnosno samo prepiši u noviTextZaUpisUFajl ono što stoji u textIzFajla).
        noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[38];
        // After this copy the output is 41 characters long, so the digits of brojLevela written
        // next land at indices 41 to 43.
        noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[39];
        noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[40];

        temp_brojLevela = brojLevela;
        UkupnoStotine = temp_brojLevela / 100;
        temp_brojLevela = temp_brojLevela % 100;
        UkupnoDesetine = temp_brojLevela / 10;
        temp_brojLevela = temp_brojLevela % 10;
        UkupnoJedinice = temp_brojLevela;
        noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoStotine);
        noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoDesetine);
        noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoJedinice);

        // Indices 44 to 99 are copied unchanged, which brings the output to exactly 100 characters
        // before the item pairs start.
        for (j = 44; j < 100; j++)
        {
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[j];
        }
        //Sada od 100. bytea (što je index 100) do 219. bytea (što je 100+119 = 110+109 = 210+9 = 219.index = 220-1.index) obradi podatke za kolona[] matricu tj. svaka dva susedna bytea se jedan od njih odnosi na currentPlayerDaLiSeTraziDatiPredmet[] a drugi na currentPlayerDaLiJeNadjenDatiPredmet[] matricu.
        for (j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
        {
            // Each item takes two characters: the seek flag at 100+2j and the found flag at
            // 100+2j+1, matching how the progress reader parses them. A finished level writes "00"
            // for every item. Each flag must be a single digit to keep the layout aligned.
            if (nivoZavrsen == 1) //Level1!
            {
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + "0";
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + "0";
            }
            else //Level2,3,4
            {
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[j]);
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[j]);
            }
        }
        // Copying resumes at index 220, so the item loop above must have written exactly 120
        // characters (60 items) for the later offsets to line up.
        for (j = 220; j < 300; j++)
        {
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[j];
        }
        //Sada od 300. bytea (što je index 300) do 419. bytea (što je 300+119 = 310+109 = 410+9 = 419.index = 420-1.index) obradi podatke za nivo1[] matricu tj. podatke o zvezdicama.
        for (j = 0; j < UKUPAN_BROJ_NIVOA; j++)
        {
            // Level n's star count is the single character at index 300 + n - 1. Only the current
            // level's slot can change, and only when the level is finished.
            if (j == (brojLevela - 1)) //Nivo koji je trenutno u igri!
            {
                if (nivoZavrsen == 1) //Level1!
                {
                    //Prvo pogledaj da li je ova novoosvojena zvezdica veća od već ranije osvojene za taj nivo, pa tu veću upiši u fajl.
                    int staraZvezdica = textIzFajla[300 + j] - 48;
                    // Keeps the better result: a stored '2' against a new 3 writes "3", and a new
                    // 1 keeps the stored '2'. The count must stay within 0 to 9 to fit in one
                    // character.
                    if (currentPlayerOsvojenBrojZvezdica > staraZvezdica)
                    {
                        noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[300 + j];
                    }
                }
                else //Level2,3,4.
                {
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[300 + j];
                }
            }
            else //Ostali nivoi koji su u igri!
            {
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[300 + j];
            }
        }

        //Sada od 420. bytea (što je index 420) do 999. bytea (što je 420+579 = 1000-1.index) sve ostaje isto! (Ovde nemaš šta da diraš nego samo upiši ono što piše u textIzFajla[i] za i od 420 do 999.)
        for (j = 420; j < 1000; j++)
        {
            // Copying resumes at index 420, so the star loop must have written exactly 120
            // characters, one per level.
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[j];
        }

        //Sada od 1000. bytea (što je index 1000) do 2199. bytea (što je 2200-1.index) obradi podatke za points[]!
        for (j = 0; j < UKUPAN_BROJ_NIVOA; j++)
        {
            // Each level's points slot is read at a stride of UKUPAN_BROJ_REDOVA_U_MENIJU but
            // always written as ten characters. The output therefore stays aligned with later read
            // offsets only while that stride is ten.
            if (j == (brojLevela - 1) && nivoZavrsen == 1) //Nivo koji je trenutno u igri i level1!
            {
                // Parses the first seven characters of the slot into the stored best points, using
                // the same place values as the seven-digit field written above.
                int starePoeni = 1000000 * (textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 0] - 48)
                                     + 100000 * (textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 1] - 48)
                                     + 10000 * (textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 2] - 48)
                                     + 1000 * (textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 3] - 48)
                                     + 100 * (textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 4] - 48)
                                     + 10 * (textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 5] - 48)
                                     + (textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 6] - 48);
                if (currentPlayerBrojPoena > starePoeni)
                {
                    temp_currentPlayerBrojPoena = currentPlayerBrojPoena;
                    UkupnoStotine = temp_currentPlayerBrojPoena / 1000000;
                    temp_currentPlayerBrojPoena = temp_currentPlayerBrojPoena % 1000000;
                    UkupnoStotineHiljada = temp_currentPlayerBrojPoena / 100000;
                    temp_currentPlayerBrojPoena = temp_currentPlayerBrojPoena % 100000;
                    UkupnoDesetHiljada = temp_currentPlayerBrojPoena / 10000;
                    temp_currentPlayerBrojPoena = temp_currentPlayerBrojPoena % 10000;
                    UkupnoHiljade = temp_currentPlayerBrojPoena / 1000;
                    temp_currentPlayerBrojPoena = temp_currentPlayerBrojPoena % 1000;
                    UkupnoStotinePoena = temp_currentPlayerBrojPoena / 100;
                    temp_currentPlayerBrojPoena = temp_currentPlayerBrojPoena % 100;
                    UkupnoDesetinePoena = temp_currentPlayerBrojPoena / 10;
                    temp_currentPlayerBrojPoena = temp_currentPlayerBrojPoena % 10;
                    UkupnoJedinicePoena = temp_currentPlayerBrojPoena;
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoStotine);
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoStotineHiljada);
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoDesetHiljada);
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoHiljade);
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoStotinePoena);
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoDesetinePoena);
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + Convert.ToString(UkupnoJedinicePoena);
                    // The new best is seven digits padded with "000" to fill the ten-character
                    // slot, so any stored value in the last three characters is replaced by zeros.
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + "000";
                }
                else
                {
                    // This branch keeps all ten stored characters when the new points do not beat
                    // the stored best.
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 0];
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 1];
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 2];
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 3];
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 4];
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 5];
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 6];
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 7];
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 8];
                    noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 9];
                }
            }
            else //Ostali nivoi koji su u igri, a i nivo koji je trenutno u igri ali nismo u level1!
            {
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 0];
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 1];
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 2];
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 3];
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 4];
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 5];
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 6];
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 7];
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 8];
                noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * j + 9];
            }
        }

        // Everything from index 2200 to the end of the file is copied unchanged, so any data
        // stored past the fixed fields survives the rewrite.
        for (j = 2200; j < textIzFajla.Length; j++)
        {
            noviTextZaUpisUFajl = noviTextZaUpisUFajl + textIzFajla[j];
        }

        // The rebuilt text overwrites the same per-player file that was read, chosen by
        // activePlayerIndex: index 0 maps to Player1.text.
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", noviTextZaUpisUFajl);
    }

    /// <summary>
    /// Parses the active player's in-progress state back into fields, reading the same offsets that
    /// UpdateFileOAktivnomIgracu writes. brojLevela must already be set, because it selects which
    /// star slot is read. The file must exist and be long enough for every index read.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        string textIzFajla;
        docpath = Application.persistentDataPath; //Ovo je path za mobilni uređaj.
        textIzFajla = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        // Rebuilds the points from seven digit characters, each weighted by its decimal place
        // value.
        currentPlayerBrojPoena = 1000000 * (textIzFajla[26] - 48)
                                    + 100000 * (textIzFajla[27] - 48)
                                    + 10000 * (textIzFajla[28] - 48)
                                    + 1000 * (textIzFajla[29] - 48)
                                    + 100 * (textIzFajla[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] - 48)
                                    + 10 * (textIzFajla[31] - 48)
                                    + (textIzFajla[32] - 48);
        // Reverses the mm:ss encoding: "1234" gives 600 + 120 + 30 + 4 = 754 seconds.
        currentPlayerPreostaloVreme = 600 * (textIzFajla[33] - 48)
                                        + 60 * (textIzFajla[34] - 48)
                                        + 10 * (textIzFajla[35] - 48)
                                        + (textIzFajla[36] - 48);
        // The float copy of the remaining time is reset from the saved value.
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
        // Any nonzero digit switches the toggle on, and only '0' switches it off.
        currentPlayerTimedRelaxedMode = textIzFajla[37] - 48;
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Seek and found flags alternate, so item i is read from 100+2i and 100+2i+1.
            currentPlayerDaLiSeTraziDatiPredmet[i] = textIzFajla[100 + 2 * i] - 48;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = textIzFajla[100 + 2 * i + 1] - 48;
        }
        currentPlayerOsvojenBrojZvezdica = textIzFajla[300 + brojLevela - 1] - 48;
    }
	
    /// <summary>
    /// Reads only the mode character at index 37 and updates the toggle from it. The rest of the
    /// record is left untouched in memory.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        string textIzFajla;
        docpath = Application.persistentDataPath; //Ovo je path za mobilni uređaj.
        textIzFajla = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        currentPlayerTimedRelaxedMode = textIzFajla[37] - 48;
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }
    }

    /// <summary>
    /// Sets the player slot that every file path in this class is built from. A value of ind gives
    /// the file Player(ind+1).text.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }
}
