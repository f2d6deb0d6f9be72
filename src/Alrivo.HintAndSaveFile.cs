/*
 * Drives a hint made of eight stars and saves or loads the active player's progress in a
 * fixed-layout text file. Preparing a hint picks a random item that is sought and not yet found,
 * resets every star, and places all of them at one start point. Each frame, the animation moves
 * each star through three timed stages: it flies to the item, circles it, then circles while
 * fading out. The file code reads Player{activePlayerIndex+1}.text from the persistent data path
 * as one string and decodes fields by fixed character positions. It then rebuilds the string field
 * by field, copies through the spans it does not touch, and writes the whole string back, so every
 * field must keep its width.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Alrivo : MonoBehaviour {

    /// <summary>
    /// Runs only while hintUToku is true and must be called once per frame, because every timer
    /// advances by Time.deltaTime. Each of the eight stars is a separate state machine whose stage
    /// is held in the animacija1/2/3HintUToku flags, and each stage hands its timer on to the next.
    /// </summary>
    public void AnimirajHint()
    {
        if (hintUToku)
        {
            // The shared total time sets the spin angle, so all stars turn in sync whatever stage
            // they are in.
            timeOfAnimationHintTotal += Time.deltaTime;

            // The target is read again every frame from the item's current position, so the stars
            // follow it if that position changes. redniBrojPredmetaNaKojiPokazujeHint must be a
            // valid index whenever hintUToku is true.
            krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
            krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];

            for (int i = 0; i < 8; i++)
            {
                // if za stampanje animacije:
                if (animacija1HintUToku[i])
                {
                    // Star i waits i*KASNJENJE_ZVEZDICE seconds. With local time t = timer minus
                    // that delay, progress t/2 runs from 0 to 1 over two seconds. The wobble
                    // zoom*50*sin(3πt) is 0 at both t=0 and t=2. With zoom 1, the star lands at
                    // (targetX, targetY-50), which is exactly where the circling stage starts.
                    if (timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE)
                    {
                        // pomeranje zvezdice od pocetne pozicije do krajnje pozicije:
                        trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i*KASNJENJE_ZVEZDICE) / 2) + vrednostZumiranja * 50f * Mathf.Sin(6f * Mathf.PI * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2);
                        trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50) * ((timeOfAnimationHint1[i] - i*KASNJENJE_ZVEZDICE) / 2) + vrednostZumiranja * 50f * Mathf.Sin(6f * Mathf.PI * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2);

                        // The alpha pulses between base*SCALE_NORMAL_LEPTIR and
                        // base*(SCALE_NORMAL_LEPTIR+0.3). The phase is shifted per star so the
                        // stars do not flicker together.
                        float alphaZvezdicaZaHint2 = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

                        // istampaj odgovarajucu zvezdicu:
                        zvezdicaZaHint[i].SetActive(true);
                        zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
                        zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
                        zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, - BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdicaZaHint2);
                    }

                    // The timer also runs while the star is still waiting, which is how the start
                    // delay for each star elapses.
                    timeOfAnimationHint1[i] += Time.deltaTime;

                    // menjanje duzine trajanja animacija:
                    if (timeOfAnimationHint1[i] > 2f + i * KASNJENJE_ZVEZDICE)
                    {
                        animacija1HintUToku[i] = false;
                        animacija2HintUToku[i] = true;
                        // The overshoot past the stage end carries into the stage-2 timer. For
                        // example, a frame that ends 0.03 s past the end starts the orbit at angle
                        // 0.06 rad instead of snapping back to 0.
                        timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - (2f + i * KASNJENJE_ZVEZDICE);

                        timeOfAnimationHint1[i] = 0f;
                    }
                    if (timeOfAnimationHint1[i] > 0f + i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2f + i * KASNJENJE_ZVEZDICE)
                    {
                        animacija1HintUToku[i] = true;
                    }
                }
                else if (animacija2HintUToku[i])
                {
                    // rotiranje zvezdice oko predmeta koji se trazi
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    // The star orbits at radius zoom*50 with angle
                    // 2τ/VREME_OKRETANJA_ZVEZDICE_HINT2 radians, so one circle takes π times that
                    // constant. At τ=0 the star sits straight below the target, which matches
                    // where stage 1 ended.
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);

                    float alphaZvezdicaZaHint2 = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

                    // istampaj odgovarajucu zvezdicu:
                    zvezdicaZaHint[i].SetActive(true);
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, - BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdicaZaHint2);

                    timeOfAnimationHint2[i] += Time.deltaTime;

                    // The orbit lasts until its timer passes 5 s. Stage 3 takes over the same
                    // timer value, so the angle keeps going and the fade below starts at almost
                    // zero.
                    if (timeOfAnimationHint2[i] > 5f)
                    {
                        animacija2HintUToku[i] = false;
                        animacija3HintUToku[i] = true;

                        timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
                        timeOfAnimationHint2[i] = 0f;
                    }
                }
                else if (animacija3HintUToku[i])
                {
                    // rotiranje zvezdice oko predmeta koji se trazi
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);

                    // The fade drops by 1 over two seconds. With base alpha 1, a timer of 6 gives
                    // 0.5. The value is clamped at 0 so it never goes negative.
                    float alphaZvezdicaZaHint2 = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5)/2;
                    if (alphaZvezdicaZaHint2 <= 0f)
                    {
                        alphaZvezdicaZaHint2 = 0f;
                    }

                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, - BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdicaZaHint2);

                    timeOfAnimationHint3[i] += Time.deltaTime;

                    // The star hides at 7 s. When KASNJENJE_ZVEZDICE is positive, star 7 has the
                    // longest delay and finishes last, so its ending is what ends the whole hint.
                    if (timeOfAnimationHint3[i] >= 7f)
                    {
                        zvezdicaZaHint[i].SetActive(false);
                        animacija3HintUToku[i] = false;
                        if (i == 7)
                        {
                            hintUToku = false;
                        }
                    }
                }
            }
        }
    }

    // ova funkcija proverava da li postoji bar 1 predmet koji se trazi i nije pronadjen u prostoriji
    public bool DaLiPostojiHintUProstoriji()
    {
        // Returns true when at least one item is flagged as sought (1) and not found (0). With no
        // such items, or no items at all, it returns false.
        bool daLiPostojiHintUProstoriji = false;

        int brojac = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                brojac++;
            }
        }

        if (brojac > 0)
        {
            daLiPostojiHintUProstoriji = true;
        }

        return daLiPostojiHintUProstoriji;
    }

    public void PostaviPocenteVrednostiZaHint()
    {
        // Only prepares the state; it never sets hintUToku itself. With no sought, unfound item,
        // it just clears the stage flags and timers.
        if (DaLiPostojiHintUProstoriji())
        {
            for (int i = 0; i < 8; i++)
            {
                if(i == 0)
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
            // postavljam koordinate startne pozicije zvezdice za Hint:
            pocetnaPozicijaXHint = -927;
            pocetnaPozicijaYHint = -512;


            int brojac = 0;

            int brojacPredmeta = 0;
            // Holds the indices of sought, unfound items. The count of such items must not exceed
            // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, or the write on the next lines goes past the
            // array end.
            int[] arrayOfPredmetaKojiSeTraziINijePronadjen = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    arrayOfPredmetaKojiSeTraziINijePronadjen[brojacPredmeta] = i;
                    brojacPredmeta++;
                    brojac++;
                }
            }
            // The integer Random.Range excludes its upper bound, so 3 candidates give 0, 1 or 2.
            // The check at the top guarantees brojac is at least 1.
            int random = UnityEngine.Random.Range(0, brojac);
            // teraenje zvezdica doci do pozicije PREDMETA
            krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[arrayOfPredmetaKojiSeTraziINijePronadjen[random]];
            krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[arrayOfPredmetaKojiSeTraziINijePronadjen[random]];
            redniBrojPredmetaNaKojiPokazujeHint = arrayOfPredmetaKojiSeTraziINijePronadjen[random];

            // postavljanje svih zvezdica Hint-a na startnu poziciju:
            for (int i = 0; i < 8; i++)
            {
                // Every star starts stage 1 from the same point. They spread out only because of
                // their different delays.
                trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
                trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
            }


            for (int i = 0; i < 8; i++)
            {
                timeOfAnimationHint1[i] = 0f;
                timeOfAnimationHint2[i] = 0f;
                timeOfAnimationHint3[i] = 0f;
            }

            timeOfAnimationHintTotal = 0f;
            trenutnoVremePunjenjaHint = 0f;


            zvezdicaZaHint[0].SetActive(true);
            for (int i = 0; i < 8; i++)
            {
                zvezdicaZaHint[i].SetActive(true);
                // Star 0 gets order 100 and star 7 gets 93, so earlier stars draw over later ones
                // where they overlap.
                zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
            }
        }
        else
        {
            // Only the stage flags and timers are cleared. hintUToku, the target and the stars'
            // visibility keep their current values.
            for (int i = 0; i < 8; i++)
            {
                if(i == 0)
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
                timeOfAnimationHint1[i] = 0f;
                timeOfAnimationHint2[i] = 0f;
                timeOfAnimationHint3[i] = 0f;
            }

            timeOfAnimationHintTotal = 0f;
        }
    }

    /// <summary>
    /// Stops the hint at once. hintUToku is cleared before the index is set to -100, so
    /// AnimirajHint returns early and never indexes the position arrays with -100.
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
        pocetnaPozicijaXHint = -927;
        pocetnaPozicijaYHint = -512;
        for (int i = 0; i < 8; i++)
        {
            trenutnaPozicijaXZvezdiceZaHint[i] = -927;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512;
            zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
            // Restores the base alpha before hiding the star, so the next hint does not start with
            // the faded colour left by stage 3.
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceZaHint[i]);
            zvezdicaZaHint[i].SetActive(false);
        }

        for (int i = 0; i < 8; i++)
        {
            timeOfAnimationHint1[i] = 0f;
            timeOfAnimationHint2[i] = 0f;
            timeOfAnimationHint3[i] = 0f;
        }
        timeOfAnimationHintTotal = 0f;
    }




	/// <summary>
	/// Returns false if any sought item is still unfound. If no item is sought at all, it returns
	/// true.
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
    /// Rebuilds the player file. levelZavrsen == 1 commits a finished level: it keeps the best
    /// unlock, star and score values and clears the in-progress fields. Any other value saves the
    /// current run.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        int tmpLevelZavrsen = levelZavrsen;
        int tmp;

        string sve;
        // The output starts with the literal "A2" in place of the file's first two characters. The
        // loop below copies positions 2 to 19 unchanged.
        string progressFile = "A2";
        docpath = Application.persistentDataPath;



        //procitaj sve
        sve = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        int tmpHiljade, tmpStotine, tmpDesetice, tmpJedinice, tmpStoTisucaPoena, tmpDesetTisucaPoena, tmpMilionPoena;



        // UucitajID
        for (int i = 2; i < 20; i++)
        {
            progressFile += sve[i];
        }


        // UcitajLevelOtkljucan
        tmp = brojLevela;
        // Splits the level into three digits, for example 57 becomes 0, 5, 7. Levels must be from
        // 0 to 999 to fit the three-character field.
        tmpStotine = tmp / 100;
        tmp = tmp % 100;
        tmpDesetice = tmp / 10;
        tmp = tmp % 10;
        tmpJedinice = tmp;



        if (tmpLevelZavrsen == 1)
        {
            // Subtracting 48, the code of '0', turns a digit character into its value, so "012"
            // becomes 12. If the file holds a higher unlocked level it is kept. Otherwise the
            // current level is written, for example file 004 at level 5 gives 005.
            int maxLevelIzFajla = 100 * (sve[20] - 48) + 10 * (sve[21] - 48) + 1 * (sve[22] - 48);
            if (maxLevelIzFajla > brojLevela)
            {
                progressFile += sve[20];
                progressFile += sve[21];
                progressFile += sve[22];
            }
            else
            {
                progressFile += System.Convert.ToString(tmpStotine);
                progressFile += System.Convert.ToString(tmpDesetice);
                progressFile += System.Convert.ToString(tmpJedinice);
            }
        }
        else
        {
            progressFile += sve[20];
            progressFile += sve[21];
            progressFile += sve[22];
        }



        // UcitajLevelUtrci


        tmp = brojLevela;
        tmpStotine = tmp / 100;
        tmp = tmp % 100;
        tmpDesetice = tmp / 10;
        tmp = tmp % 10;
        tmpJedinice = tmp;


        // Positions 23 to 25 hold the level in progress. They become 000 once the level is
        // finished.
        if (tmpLevelZavrsen == 1)
        {
            progressFile += "0";
            progressFile += "0";
            progressFile += "0";
        }
        else
        {
            progressFile += System.Convert.ToString(tmpStotine);
            progressFile += System.Convert.ToString(tmpDesetice);
            progressFile += System.Convert.ToString(tmpJedinice);
        }




        //UcitajPoene

        tmp = currentPlayerBrojPoena;
        // Splits the points into seven digits, for example 45230 becomes 0045230. Ten million or
        // more makes the first piece longer than one character, which shifts every later field.
        tmpMilionPoena = tmp / 1000000;
        tmp = tmp % 1000000;
        tmpStoTisucaPoena = tmp / 100000;
        tmp = tmp % 100000;
        tmpDesetTisucaPoena = tmp / 10000;
        tmp = tmp % 10000;
        tmpHiljade = tmp / 1000;
        tmp = tmp % 1000;
        tmpStotine = tmp / 100;
        tmp = tmp % 100;
        tmpDesetice = tmp / 10;
        tmp = tmp % 10;
        tmpJedinice = tmp;

        if (tmpLevelZavrsen == 1)
        {
            progressFile += "0000000";
        }
        else
        {
            progressFile += System.Convert.ToString(tmpMilionPoena);
            progressFile += System.Convert.ToString(tmpStoTisucaPoena);
            progressFile += System.Convert.ToString(tmpDesetTisucaPoena);
            progressFile += System.Convert.ToString(tmpHiljade);
            progressFile += System.Convert.ToString(tmpStotine);
            progressFile += System.Convert.ToString(tmpDesetice);
            progressFile += System.Convert.ToString(tmpJedinice);
        }


        //UcitajPreostaloVreme

        if (tmpLevelZavrsen == 1)
        {
            // A finished level resets the saved remaining time to the full timed-mode length.
            tmp = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            tmp = currentPlayerPreostaloVreme;
        }

        int tmpMinuti, tmpSekunde, tmpDesetineMinute, tmpJediniceMinute, tmpDesetineSekunde, tmpJediniceSekunde;

        // Stores the time as MMSS: 125 s becomes "0205", and the reader decodes 60*2+5 = 125. This
        // fits only below 6000 s.
        tmpSekunde = tmp % 60;
        tmpMinuti = tmp / 60;

        tmpDesetineMinute = tmpMinuti / 10;
        tmpJediniceMinute = tmpMinuti % 10;

        tmpDesetineSekunde = tmpSekunde / 10;
        tmpJediniceSekunde = tmpSekunde % 10;

        progressFile += System.Convert.ToString(tmpDesetineMinute);
        progressFile += System.Convert.ToString(tmpJediniceMinute);
        progressFile += System.Convert.ToString(tmpDesetineSekunde);
        progressFile += System.Convert.ToString(tmpJediniceSekunde);

        //UcitajTimedRelaxedMode
        tmp = currentPlayerTimedRelaxedMode;
        // Position 37 holds the mode digit. It stays one character only for values from 0 to 9.
        progressFile += System.Convert.ToString(tmp);



        progressFile += sve[38];
        progressFile += sve[39];
        progressFile += sve[40];

        // procitaj broj otvorenog levela
        tmp = brojLevela;
        tmpStotine = tmp / 100;
        tmp = tmp % 100;
        tmpDesetice = tmp / 10;
        tmp = tmp % 10;
        tmpJedinice = tmp;

        // Positions 41 to 43 always get the current level, whether or not it was finished.
        progressFile += System.Convert.ToString(tmpStotine);
        progressFile += System.Convert.ToString(tmpDesetice);
        progressFile += System.Convert.ToString(tmpJedinice);

        for (int i = 44; i < 100; i++)
            progressFile += sve[i];

        // From position 100, each item takes two characters, the sought flag and the found flag.
        // Finishing the level clears both to "00".
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (tmpLevelZavrsen == 1)
            {
                progressFile += "00";
            }
            else
            {
                progressFile += System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
                progressFile += System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }

        // The copy resumes at 220, so the item block lines up only when UKUPAN_BROJ_PREDMETA is 60
        // (100 + 2*60) and every flag is a single digit.
        for (int i = 220; i < 300; i++)
            progressFile += sve[i];

        // From position 300 there is one star digit per level. The copy after this loop resumes at
        // 420, which assumes UKUPAN_BROJ_NIVOA is 120.
        for(int i = 0; i< UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela - 1)
            {
                if (tmpLevelZavrsen == 1)
                {
                    int numOfStarsForCurrentLevel = sve[300 + i] - 48;
                    // Keeps the higher star count: with 2 stored, earning 3 writes 3 and earning 1
                    // keeps 2.
                    if (currentPlayerOsvojenBrojZvezdica > numOfStarsForCurrentLevel)
                    {
                        progressFile += System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        progressFile += sve[300 + i];
                    }
                }
                else
                {
                    progressFile += sve[300 + i];
                }
            }
            else
            {
                progressFile += sve[300 + i];
            }
        }

        for (int i = 420; i < 1000; i++)

            progressFile += sve[i];

        // Each level's score record starts at 1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i, and exactly
        // ten characters are emitted per level. The tail copy from 2200 lines up only when that
        // stride is 10 and there are 120 levels.
        for(int i = 0; i<UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela - 1 && tmpLevelZavrsen == 1)
            {
                // Decodes the stored best score from the first seven digits of this level's
                // record.
                int najboljiBrojPoenaIzFajla = (sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i] - 48)*1000000 + (sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1] - 48)*100000 + (sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2] - 48) * 10000
                    + (sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3] - 48) * 1000 + (sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4] - 48) * 100 + (sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5] - 48) * 10
                    + (sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6] - 48);
                if (currentPlayerBrojPoena > najboljiBrojPoenaIzFajla)
                {
                    tmp = currentPlayerBrojPoena;
                    tmpMilionPoena = tmp / 1000000;
                    tmp = tmp % 1000000;
                    tmpStoTisucaPoena = tmp / 100000;
                    tmp = tmp % 100000;
                    tmpDesetTisucaPoena = tmp / 10000;
                    tmp = tmp % 10000;
                    tmpHiljade = tmp / 1000;
                    tmp = tmp % 1000;
                    tmpStotine = tmp / 100;
                    tmp = tmp % 100;
                    tmpDesetice = tmp / 10;
                    tmp = tmp % 10;
                    tmpJedinice = tmp;
                    progressFile += System.Convert.ToString(tmpMilionPoena);
                    progressFile += System.Convert.ToString(tmpStoTisucaPoena);
                    progressFile += System.Convert.ToString(tmpDesetTisucaPoena);
                    progressFile += System.Convert.ToString(tmpHiljade);
                    progressFile += System.Convert.ToString(tmpStotine);
                    progressFile += System.Convert.ToString(tmpDesetice);
                    progressFile += System.Convert.ToString(tmpJedinice);
                    // A new best writes seven score digits and then "000", which resets the
                    // record's last three characters.
                    progressFile += "000";
                }
                else
                {
                    progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 0];
                    progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1];
                    progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2];
                    progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3];
                    progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4];
                    progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5];
                    progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6];
                    progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 7];
                    progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 8];
                    progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 9];
                }
            }
            else
            {
                progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 0];
                progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1];
                progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2];
                progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3];
                progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4];
                progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5];
                progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6];
                progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 7];
                progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 8];
                progressFile += sve[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 9];
            }
        }

        for (int i = 2200; i < sve.Length; i++)
            progressFile += sve[i];
        
        // Overwrites the same file that was read, replacing it with the rebuilt string.
        System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text", progressFile);
    }


    /// <summary>
    /// Loads the in-progress fields for the active player. brojLevela and activePlayerIndex must
    /// already be set. After a finished level, these read back as zero points, the full time and
    /// all item flags 0.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        string sve = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        currentPlayerBrojPoena = 1000000 * (sve[26] - 48) + 100000 * (sve[27] - 48) + 10000 * (sve[28] - 48) + 1000 * (sve[29] - 48) + 100 * (sve[30] - 48) + 10 * (sve[31] - 48) + 1 * (sve[32] - 48);
        // Decodes MMSS into seconds: 600*M tens + 60*M units + 10*S tens + S units.
        currentPlayerPreostaloVreme = 600 * (sve[33] - 48) + 60 * (sve[34] - 48) + 10 * (sve[35] - 48) + 1 * (sve[36] - 48);
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        // Any nonzero mode digit turns the toggle on; only 0 turns it off.
        currentPlayerTimedRelaxedMode = sve[37] - 48;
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
            // Reads the same two-characters-per-item layout that the writer emits from position
            // 100.
            currentPlayerDaLiSeTraziDatiPredmet[i] = sve[100 + 2 * i] - 48;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = sve[100 + 2 * i + 1] - 48;
        }
        // Reads the current level's star digit from position 300 + brojLevela - 1.
        currentPlayerOsvojenBrojZvezdica = sve[300 + brojLevela - 1] - 48;
    }


    /// <summary>
    /// Reads only the mode digit at position 37 and syncs the toggle, leaving every other field
    /// untouched.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string sve = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
        currentPlayerTimedRelaxedMode = sve[37] - 48;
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
    /// Selects which file the methods above use: index 0 maps to Player1.text.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }
}
