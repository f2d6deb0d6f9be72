/*
 * Runs two jobs that share the level's per-item flag arrays: a hint effect of eight stars and
 * saving or loading one player's progress in a fixed-layout text file. For the hint,
 * PostaviPocenteVrednostiZaHint picks a random item that is sought and not yet found and resets
 * the star state. AnimirajHint, gated by hintUToku, then moves the stars each frame through three
 * timed phases, and NasilnoOkoncajHint stops them at any point. For saving,
 * UpdateFileOAktivnomIgracu rebuilds the player's file one character at a time from the old
 * contents and the current fields, and the two read methods parse the same positions back.
 * ProslediIndexAktivnogIgraca must be called first, because all three file methods pick the file
 * through activePlayerIndex.
 */
using System;
using UnityEngine;

using UnityEngine.UI;

public partial class Level11 : MonoBehaviour {


    // METODE ZA HINTS (Start)
    public void AnimirajHint()
    {

        // Each call advances every star by Time.deltaTime, so calling it once per frame gives
        // real-time motion. Star by star, it runs three phases in turn: fly to the target, circle
        // it for 5 seconds, then keep circling while fading out for 2 seconds.
        if (hintUToku == true)
        {
            // This shared clock drives the spin of every star, so all eight stars always show the
            // same rotation angle.
            timeOfAnimationHintTotal = timeOfAnimationHintTotal + Time.deltaTime;

            // The target is read again on every call from the item's stored position, so the stars
            // follow the item if that position changes during the hint.
            krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
            krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];

            for (int i = 0; i < 8; i++)
            {
                if (animacija1HintUToku[i] == true)
                {
                    // Star i waits i × KASNJENJE_ZVEZDICE seconds before it takes this path, which
                    // makes a staggered trail. Until then it keeps the position and state that
                    // PostaviPocenteVrednostiZaHint gave it.
                    if (timeOfAnimationHint1[i] >= (i * KASNJENJE_ZVEZDICE))
                    {

                        // Progress (t − delay) / 2 runs from 0 to 1 over 2 seconds, and the sine
                        // makes 3 full wobbles of 50 × vrednostZumiranja in that time. At t −
                        // delay = 1 the star is halfway along, and sin(3π) = 0, so it sits exactly
                        // on the straight line.
                        trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / 2.0f) + (vrednostZumiranja) * (50.0f * Mathf.Sin(3.0f * 2.0f * 3.141592f * (timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / (2.0f)));
                        // The Y path ends 50 units below the target. The same sine term is added
                        // to both X and Y, so the wobble runs along a diagonal rather than across
                        // the path.
                        trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50.0f) * ((timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / 2.0f) + (vrednostZumiranja) * (50.0f * Mathf.Sin(3.0f * 2.0f * 3.141592f * (timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / (2.0f)));

                        // Opacity pulses between alpha × SCALE_NORMAL_LEPTIR and alpha ×
                        // (SCALE_NORMAL_LEPTIR + 0.3). The i × KASNJENJE_ZVEZDICE term shifts the
                        // pulse phase of each star.
                        float opacity = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + (Mathf.Abs(0.3f * Mathf.Cos(5.0f * (timeOfAnimationHint1[i]) + i * KASNJENJE_ZVEZDICE))));

                        zvezdicaZaHint[i].SetActive(true);
                        zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                        zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                        // The angle is negated, so the stars turn clockwise, because a positive Z
                        // rotation in Unity is counterclockwise.
                        zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        // Renderer.material gives each renderer its own material instance, so
                        // setting the alpha here changes only this star.
                        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, opacity);

                    }


                    // The timer also runs while the star is still waiting, which is what lets its
                    // delay run out.
                    timeOfAnimationHint1[i] = timeOfAnimationHint1[i] + Time.deltaTime;

                    // For example, star 3 leaves phase 1 once its timer passes 2 + 3 ×
                    // KASNJENJE_ZVEZDICE. The overshoot goes into the phase 2 timer so no frame
                    // time is lost, and the phase 1 timer is set back to 0.
                    if (timeOfAnimationHint1[i] > (2.0f + i * KASNJENJE_ZVEZDICE))
                    {
                        animacija1HintUToku[i] = false;
                        animacija2HintUToku[i] = true;

                        timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - (2.0f) - (i * KASNJENJE_ZVEZDICE);


                        timeOfAnimationHint1[i] = 0.0f;
                    }

                    if ((timeOfAnimationHint1[i] > (i * KASNJENJE_ZVEZDICE)) && (timeOfAnimationHint1[i] <= (2.0f + i * KASNJENJE_ZVEZDICE)))
                    {
                        animacija1HintUToku[i] = true;

                    }

                }
                else if (animacija2HintUToku[i] == true)
                {


                    // The star circles the target at radius 50 × vrednostZumiranja, with angle 2t
                    // / VREME_OKRETANJA_ZVEZDICE_HINT2 radians, so one turn takes π ×
                    // VREME_OKRETANJA_ZVEZDICE_HINT2 seconds. At t = 0 the star is directly below
                    // the target. When vrednostZumiranja is 1, that is exactly where phase 1 ends,
                    // since sin(6π) = 0 there.
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - (vrednostZumiranja) * (50 * Mathf.Sin(2.0f * timeOfAnimationHint2[i] / (VREME_OKRETANJA_ZVEZDICE_HINT2)));
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - (vrednostZumiranja) * (50 * Mathf.Cos(2.0f * timeOfAnimationHint2[i] / (VREME_OKRETANJA_ZVEZDICE_HINT2)));

                    float opacity2 = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + (Mathf.Abs(0.3f * Mathf.Cos(5.0f * (timeOfAnimationHint1[i]) + i * KASNJENJE_ZVEZDICE))));



                    zvezdicaZaHint[i].SetActive(true);
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, opacity2);


                    timeOfAnimationHint2[i] = timeOfAnimationHint2[i] + Time.deltaTime;

                    // The phase 3 timer takes over the whole value, about 5, rather than starting
                    // at 0. This keeps the orbit angle continuous, and it is the value the fade
                    // formula below counts from.
                    if (timeOfAnimationHint2[i] > (5))
                    {
                        animacija2HintUToku[i] = false;
                        animacija3HintUToku[i] = true;

                        timeOfAnimationHint3[i] = timeOfAnimationHint2[i];

                        timeOfAnimationHint2[i] = 0.0f;

                    }

                }
                else if (animacija3HintUToku[i] == true)
                {

                    // This is the phase 2 formula fed with a timer that keeps running from 5, so
                    // the orbit continues without a jump while the star fades.
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - (vrednostZumiranja) * (50 * Mathf.Sin(2.0f * timeOfAnimationHint3[i] / (VREME_OKRETANJA_ZVEZDICE_HINT2)));
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - (vrednostZumiranja) * (50 * Mathf.Cos(2.0f * timeOfAnimationHint3[i] / (VREME_OKRETANJA_ZVEZDICE_HINT2)));

                    // Every star fades by its own phase 3 timer, so each fades over its own 2
                    // seconds along the trail. At timer 6 the opacity is its base alpha minus
                    // 0.5, and it is clamped at 0 below.
                    float opacity3 = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5.0f) / 2.0f;

                    // The clamp keeps the alpha from going negative during the last part of the
                    // fade when the base alpha is below 1.
                    if (opacity3 <= 0)
                        opacity3 = 0;

                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, opacity3);


                    timeOfAnimationHint3[i] = timeOfAnimationHint3[i] + Time.deltaTime;

                    // The star is hidden after 2 seconds of fading, when the phase 3 timer reaches
                    // 7. Its alpha has then reached its base alpha minus 1.
                    if (timeOfAnimationHint3[i] >= (7))
                    {

                        zvezdicaZaHint[i].SetActive(false);

                        // The whole hint ends when star 7 finishes. If KASNJENJE_ZVEZDICE is
                        // positive, star 7 has the longest phase 1 (2 + 7 × KASNJENJE_ZVEZDICE)
                        // and so finishes last.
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
    /// A hint is possible only when at least one item has the sought flag 1 and the found flag 0.
    /// This is the same test LevelCompleted uses, so for the same state the two methods return
    /// opposite results. With no items at all, this returns false.
    /// </summary>
    public bool DaLiPostojiHintUProstoriji()
    {
        bool daLiPostojiHint = false;
        int counterHintaUProstoriji = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            {

                counterHintaUProstoriji++;

            }

        }

        if (counterHintaUProstoriji > 0)
        {
            daLiPostojiHint = true;

        }

        return daLiPostojiHint;

    }


    /// <summary>
    /// Prepares a new hint but does not set hintUToku, and AnimirajHint does nothing until that
    /// flag is true.
    /// </summary>
    public void PostaviPocenteVrednostiZaHint()
    {

        if (DaLiPostojiHintUProstoriji() == true)
        {


            for (int i = 0; i < 8; i++)
            {
                if (i == 0)
                    animacija1HintUToku[i] = true;
                else
                    animacija1HintUToku[i] = true;

                animacija2HintUToku[i] = false;
                animacija3HintUToku[i] = false;

            }


            // The fixed starting corner, in local coordinates. NasilnoOkoncajHint uses the same
            // numbers, so the two places must be changed together.
            pocetnaPozicijaXHint=-927.0f;
            pocetnaPozicijaYHint=-512.0f;

            int brAktivnihPredmeta = 0;
            int counter = 0;

            // The number of items that are sought and not yet found must not exceed
            // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, or the write into this array throws.
            int[] arrayOfHints = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {

                if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
                {
                    // For example, if items 4, 9 and 15 qualify, the array begins {4, 9, 15} and
                    // brAktivnihPredmeta ends at 3.
                    arrayOfHints[counter] = i;
                    counter++;
                    brAktivnihPredmeta++;
                }

            }

            // The integer overload of Random.Range excludes the upper bound, so the result is 0 to
            // count − 1. The count is at least 1 here because DaLiPostojiHintUProstoriji returned
            // true.
            int randomIndex = UnityEngine.Random.Range(0, brAktivnihPredmeta);

            krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[arrayOfHints[randomIndex]];
            krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[arrayOfHints[randomIndex]];
            // The chosen item index is stored so that AnimirajHint reads this item's position on
            // every frame.
            redniBrojPredmetaNaKojiPokazujeHint = arrayOfHints[randomIndex];






            // Every star starts at the corner, so the delayed stars wait there, visible, until
            // their turn.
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

                // A higher sortingOrder draws in front, so star 0 (order 100) is drawn over star 7
                // (order 93).
                zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - (i);
            }
        }
        else
        {
            // With no item to point at, only the phase flags and timers are cleared. The stars'
            // active state and hintUToku are left as they are.
            for (int i = 0; i < 8; i++)
            {
                if (i == 0)
                    animacija1HintUToku[i] = false;
                else
                    animacija1HintUToku[i] = false;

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
    /// Stops the hint at once and returns every star to the corner, hidden. The value −100 marks
    /// that there is no target, so AnimirajHint must not run again until
    /// PostaviPocenteVrednostiZaHint has picked a new item, because it indexes the position arrays
    /// with this value.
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
            // The star's color is set back to its base alpha, which undoes any fade from phase 3.
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);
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

    // METODE ZA HINTS (End)


    // METODA KOJA IZRACUNAVA DA LI JE LEVEL ZAVRSEN (Start)

    public bool LevelCompleted()
    {
        // The level starts as complete and only a sought, unfound item clears that. If no item is
        // sought, the level counts as complete.
        bool levelCompleted = true;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            {

                levelCompleted = false;

            }

        }

        return levelCompleted;

    }

    // METODA KOJU IZRACUNAVA DA LI JE LEVEL ZAVRSEN (End)


    // METODE ZA RED U STRINGU (Start)

    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {

        // levelZavrsen 1 means the level was just finished. The current-level block, score, time
        // and item states are then reset, and the unlocked level, stars and high score may rise.

        string contents;
        // The output is rebuilt in file order, and "A2" replaces the first two characters. Each
        // block below must append exactly as many characters as it spans, or every later position
        // shifts.
        string data_to_write = "A2";
        docpath = Application.persistentDataPath;
        // activePlayerIndex 0 gives Player1.text. The file must already exist and hold at least
        // 1000 + 10 × UKUPAN_BROJ_NIVOA characters, since the blocks below read up to that
        // position.
        contents = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");


        // ZA SVE IGRE
        for (int i = 2; i < 20; i++)
        {

            data_to_write = data_to_write + contents[i];

        }

        int stotineBrojaLevela;
        int desetineBrojaLevela;
        int jedinicaBrojaLevela;

        //trenutni Level    (Trocifreni)
        int ostatakBrojaLevela = brojLevela;
        // The level number is split into three digits, so it must be between 0 and 999 to fit its
        // three characters.
        stotineBrojaLevela = ostatakBrojaLevela / 100;
        ostatakBrojaLevela = ostatakBrojaLevela % 100;
        desetineBrojaLevela = (ostatakBrojaLevela / 10);
        ostatakBrojaLevela = ostatakBrojaLevela % 10;
        jedinicaBrojaLevela = ostatakBrojaLevela;


        // 20, 21, 22 Zadnji Level   (Trocifreni)
        int otkljucaniLevel;

        if (levelZavrsen == 1)
        {
            // Subtracting 48, the code of '0', turns each digit character into its value. For
            // example, "012" gives 12.
            otkljucaniLevel = (contents[20] - 48) * 100 + (contents[21] - 48) * 10 + (contents[22] - 48);
            // The unlocked level only rises. With "012" stored and level 7 finished, 012 stays;
            // with "005" stored, "007" is written.
            if (otkljucaniLevel > brojLevela)
            {
                data_to_write = data_to_write + contents[20];
                data_to_write = data_to_write + contents[21];
                data_to_write = data_to_write + contents[22];
            }
            else
            {
                data_to_write = data_to_write + System.Convert.ToString((brojLevela/100));
                data_to_write = data_to_write + System.Convert.ToString(((brojLevela / 10) % 10));
                data_to_write = data_to_write + System.Convert.ToString(((brojLevela) % 10));
            }
        }
        else
        {
            data_to_write = data_to_write + contents[20];
            data_to_write = data_to_write + contents[21];
            data_to_write = data_to_write + contents[22];
        }

        // 23, 24, 25 Sledeci Level
        ostatakBrojaLevela = brojLevela;
        stotineBrojaLevela = ostatakBrojaLevela / 100;
        ostatakBrojaLevela = ostatakBrojaLevela % 100;
        desetineBrojaLevela = (ostatakBrojaLevela / 10);
        ostatakBrojaLevela = ostatakBrojaLevela % 10;
        jedinicaBrojaLevela = ostatakBrojaLevela;

        if (levelZavrsen == 1)
        {
            // When the level is finished, this block is set to "000".
            data_to_write = data_to_write + "0";
            data_to_write = data_to_write + "0";
            data_to_write = data_to_write + "0";
        }
        else
        {

            data_to_write = data_to_write + System.Convert.ToString(stotineBrojaLevela); 
            data_to_write = data_to_write + System.Convert.ToString(desetineBrojaLevela);
            data_to_write = data_to_write + System.Convert.ToString(jedinicaBrojaLevela);
        }


        // 26 - 32 Bod   (Sedmocifreni)
        int ostatakBrojaPoena = currentPlayerBrojPoena;

        int milioniJP;
        int stotineHiljadaJP;
        int desetineHiljadaJP;
        int hiljadeJP;
        int stotineJP;
        int desetineJP;
        int jedinicaJP;


        // The score is split into 7 digits, so 1234567 is written as "1234567". A score of
        // 10,000,000 or more would make the first part two characters and shift the rest of the
        // file.
        milioniJP = ostatakBrojaPoena / 1000000;
        ostatakBrojaPoena = ostatakBrojaPoena % 1000000;
        stotineHiljadaJP = ostatakBrojaPoena / 100000;
        ostatakBrojaPoena = ostatakBrojaPoena % 100000;
        desetineHiljadaJP = ostatakBrojaPoena / 10000;
        ostatakBrojaPoena = ostatakBrojaPoena % 10000;
        hiljadeJP = ostatakBrojaPoena / 1000;
        ostatakBrojaPoena = ostatakBrojaPoena % 1000;
        stotineJP = ostatakBrojaPoena / 100;
        ostatakBrojaPoena = ostatakBrojaPoena % 100;
        desetineJP = ostatakBrojaPoena / 10;
        ostatakBrojaPoena = ostatakBrojaPoena % 10;
        jedinicaJP = ostatakBrojaPoena;

        if (levelZavrsen == 1)
        {
            data_to_write = data_to_write + "0000000";

        }
        else
        {
            data_to_write = data_to_write + System.Convert.ToString(milioniJP);
            data_to_write = data_to_write + System.Convert.ToString(stotineHiljadaJP);
            data_to_write = data_to_write + System.Convert.ToString(desetineHiljadaJP);
            data_to_write = data_to_write + System.Convert.ToString(hiljadeJP);
            data_to_write = data_to_write + System.Convert.ToString(stotineJP);
            data_to_write = data_to_write + System.Convert.ToString(desetineJP);
            data_to_write = data_to_write + System.Convert.ToString(jedinicaJP);

        }


        // 33 - 36 Vreme do kraja   (Cetvorocifreni MMSS)
        int preostaloVreme;
        int desetkaMinuta;
        int jedinicaMinuta;
        int desetkaSekundi;
        int jedinicaSekunde;

        if (levelZavrsen == 1)
        {
            // A finished level stores the full time constant, not the time that was left.
            preostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;

        }
        else
        {
            preostaloVreme = currentPlayerPreostaloVreme;

        }

        // The time is written as MMSS. For example, 125 seconds gives 5 seconds and 2 minutes,
        // written "0205". The minutes must stay below 100 to fit.
        int sekunde = preostaloVreme % 60;

        jedinicaSekunde = sekunde % 10;

        desetkaSekundi = (sekunde - (jedinicaSekunde)) / 10;

        desetkaMinuta = (((preostaloVreme) - (sekunde)) / 60) / 10;

        jedinicaMinuta = (((preostaloVreme) - (sekunde)) / 60) % 10;

        data_to_write = data_to_write + System.Convert.ToString(desetkaMinuta);
        data_to_write = data_to_write + System.Convert.ToString(jedinicaMinuta);
        data_to_write = data_to_write + System.Convert.ToString(desetkaSekundi);
        data_to_write = data_to_write + System.Convert.ToString(jedinicaSekunde);

        // 37 Timed Mode ON/OFF  (Jednocifreni)
        data_to_write = data_to_write + System.Convert.ToString(currentPlayerTimedRelaxedMode);

        // 38, 39, 40 Praznih
        data_to_write = data_to_write + contents[38]; // 0
        data_to_write = data_to_write + contents[39]; // 0
        data_to_write = data_to_write + contents[40]; // 0

        // 41, 42, 43 Trenutni Level    (Trocifreni)
        ostatakBrojaLevela = brojLevela;
        stotineBrojaLevela = ostatakBrojaLevela / 100;
        ostatakBrojaLevela = ostatakBrojaLevela % 100;
        desetineBrojaLevela = (ostatakBrojaLevela / 10);
        ostatakBrojaLevela = ostatakBrojaLevela % 10;
        jedinicaBrojaLevela = ostatakBrojaLevela;

        // The current level is written here even when the level was just finished.
        data_to_write = data_to_write + System.Convert.ToString(stotineBrojaLevela);
        data_to_write = data_to_write + System.Convert.ToString(desetineBrojaLevela);
        data_to_write = data_to_write + System.Convert.ToString(jedinicaBrojaLevela);

        // 44 - 99 Praznih
        for (int i = 44; i < 100; i++)
        {
            data_to_write = data_to_write + contents[i];
        }

        // 100 - 219 Da li se Trazi Datim Predmet i Da li je Nadjen Dati Predmet za Trenutni Level  (Jednocifreni)
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (levelZavrsen == 1)
            {
                data_to_write = data_to_write + "00";
            }
            else
            {
                data_to_write = data_to_write + System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
                data_to_write = data_to_write + System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }

        // 220 - 299 Praznih
        for (int i = 220; i < 300; i++)
        {
            data_to_write = data_to_write + contents[i];
        }

        // 300 - 419   Level Status (Zvezdica)  (Jednocifreni)
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == (brojLevela - 1))
            {
                if (levelZavrsen == 1)
                {

                    // Stars only rise. With '2' stored, earning 3 writes '3' and earning 1 keeps
                    // '2'. The earned count must be a single digit.
                    int trenutnoStanjeOsvojenihZvezdica = (contents[300 + i] - 48);

                    if (currentPlayerOsvojenBrojZvezdica > trenutnoStanjeOsvojenihZvezdica)
                    {
                        data_to_write = data_to_write + System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        data_to_write = data_to_write + contents[300 + i];
                    }

                }
                else
                {
                    data_to_write = data_to_write + contents[300 + i];
                }
            }
            else
            {
                data_to_write = data_to_write + contents[300 + i];
            }
        }

        // 420 - 999  Praznih
        for (int i = 420; i < 1000; i++)
        {
            data_to_write = data_to_write + contents[i];
        }

        // 1000 - 2199   High Score za svaki posebno level  (Sedmocifreni)
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // Each level has a 10-character high-score slot at 1000 + 10 × (level − 1). For
            // example, level 3 uses positions 1020 to 1029. Only the finished level's slot can
            // change.
            if (i == (brojLevela - 1) && levelZavrsen == 1)
            {
                // Only the first 7 characters of the slot are read as the stored score.
                int trenutnoStanje = (contents[1000 + 10 * i] - 48) * 1000000 + (contents[1000 + 10 * i + 1] - 48) * 100000 + (contents[1000 + 10 * i + 2] - 48) * 10000 + (contents[1000 + 10 * i + 3] - 48) * 1000 + (contents[1000 + 10 * i + 4] - 48) * 100 + (contents[1000 + 10 * i + 5] - 48) * 10 + (contents[1000 + 10 * i + 6] - 48);

                if (currentPlayerBrojPoena > trenutnoStanje)
                {
                    ostatakBrojaPoena = currentPlayerBrojPoena;

                    milioniJP = ostatakBrojaPoena / 1000000;
                    ostatakBrojaPoena = ostatakBrojaPoena % 1000000;
                    stotineHiljadaJP = ostatakBrojaPoena / 100000;
                    ostatakBrojaPoena = ostatakBrojaPoena % 100000;
                    desetineHiljadaJP = ostatakBrojaPoena / 10000;
                    ostatakBrojaPoena = ostatakBrojaPoena % 10000;
                    hiljadeJP = ostatakBrojaPoena / 1000;
                    ostatakBrojaPoena = ostatakBrojaPoena % 1000;
                    stotineJP = ostatakBrojaPoena / 100;
                    ostatakBrojaPoena = ostatakBrojaPoena % 100;
                    desetineJP = ostatakBrojaPoena / 10;
                    ostatakBrojaPoena = ostatakBrojaPoena % 10;
                    jedinicaJP = ostatakBrojaPoena;

                    data_to_write = data_to_write + System.Convert.ToString(milioniJP);
                    data_to_write = data_to_write + System.Convert.ToString(stotineHiljadaJP);
                    data_to_write = data_to_write + System.Convert.ToString(desetineHiljadaJP);
                    data_to_write = data_to_write + System.Convert.ToString(hiljadeJP);
                    data_to_write = data_to_write + System.Convert.ToString(stotineJP);
                    data_to_write = data_to_write + System.Convert.ToString(desetineJP);
                    data_to_write = data_to_write + System.Convert.ToString(jedinicaJP);
                    // A new high score writes 7 digits and then "000", which overwrites the last
                    // three characters of the slot.
                    data_to_write = data_to_write + "000";

                }
                else
                {
                    data_to_write = data_to_write + contents[1000 + 10 * i];
                    data_to_write = data_to_write + contents[1000 + 10 * i + 1];
                    data_to_write = data_to_write + contents[1000 + 10 * i + 2];
                    data_to_write = data_to_write + contents[1000 + 10 * i + 3];
                    data_to_write = data_to_write + contents[1000 + 10 * i + 4];
                    data_to_write = data_to_write + contents[1000 + 10 * i + 5];
                    data_to_write = data_to_write + contents[1000 + 10 * i + 6];
                    data_to_write = data_to_write + contents[1000 + 10 * i + 7];
                    data_to_write = data_to_write + contents[1000 + 10 * i + 8];
                    data_to_write = data_to_write + contents[1000 + 10 * i + 9];
                }
            }
            else
            {
                data_to_write = data_to_write + contents[1000 + 10 * i];
                data_to_write = data_to_write + contents[1000 + 10 * i + 1];
                data_to_write = data_to_write + contents[1000 + 10 * i + 2];
                data_to_write = data_to_write + contents[1000 + 10 * i + 3];
                data_to_write = data_to_write + contents[1000 + 10 * i + 4];
                data_to_write = data_to_write + contents[1000 + 10 * i + 5];
                data_to_write = data_to_write + contents[1000 + 10 * i + 6];
                data_to_write = data_to_write + contents[1000 + 10 * i + 7];
                data_to_write = data_to_write + contents[1000 + 10 * i + 8];
                data_to_write = data_to_write + contents[1000 + 10 * i + 9];
            }
        }

        // 2200 - kraj  Praznih
        for (int i = 2200; i < contents.Length; i++)
        {
            data_to_write = data_to_write + contents[i];
        }


        // WriteAllText replaces the whole file with the rebuilt string.
        System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", data_to_write);

    }

    /// <summary>
    /// Reads back the fields that UpdateFileOAktivnomIgracu writes, using the same positions. It
    /// needs activePlayerIndex and brojLevela to be set first, since brojLevela selects which star
    /// digit is read.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        string contents = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        // 26 - 32 Bod   (Sedmocifreni)
        currentPlayerBrojPoena = (contents[26] - 48) * 1000000 + (contents[27] - 48) * 100000 + (contents[28] - 48) * 10000 + (contents[29] - 48) * 1000 + (contents[30] - 48) * 100 + (contents[31] - 48) * 10 + (contents[32] - 48);

        // 33 - 36 Preostalo Vreme   (Cetvorocifreni   MMSS, u sekundama)
        currentPlayerPreostaloVreme = (contents[33] - 48) * 600 + (contents[34] - 48) * 60 + (contents[35] - 48) * 10 + (contents[36] - 48);
        // The float copy of the remaining time starts from the whole seconds stored in the file.
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        // 37 Timed Mode ON/OFF  (Jednocifreni)
        currentPlayerTimedRelaxedMode = contents[37] - 48;

        // Any digit other than 0 turns the toggle on. Assigning isOn raises the toggle's
        // onValueChanged event when the value changes, so its listeners run during loading.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }

        // 100 - 219 Da li se Trazi Datim Predmet i Da li je Nadjen Dati Predmet za Trenutni Level  (Jednocifreni)
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            // Item i's flags sit at 100 + 2i (sought) and 100 + 2i + 1 (found). For example, item
            // 3 uses positions 106 and 107.
            currentPlayerDaLiSeTraziDatiPredmet[i] = contents[100 + 2 * i] - 48;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = contents[100 + 2 * i + 1] - 48;

        }

        // 300 - 419   Level Status (Zvezdica)  (Jednocifreni)
        currentPlayerOsvojenBrojZvezdica = contents[300 + brojLevela - 1] - 48;
    }

    /// <summary>
    /// Reads only the mode digit and sets the toggle the same way as the full load does, leaving
    /// score, time and item flags untouched.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string contents = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        // 37 Timed Mode ON/OFF  (Jednocifreni)
        currentPlayerTimedRelaxedMode = contents[37] - 48;

        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }

    }

    // METODE ZA RED U STRINGU (End)

    // METODA KOJA SLUZI DA SE ZNA KOJI JE TRENUTNO AKTIVAN IGRAC (Start)

    public void ProslediIndexAktivnogIgraca(int ind)
    {
        // All file reads and writes in this class pick Player(activePlayerIndex + 1).text, so this
        // must be called before them.
        activePlayerIndex = ind;

    }

    // METODA KOJA SLUZI DA SE PROSLEDI KOJI JE TRENUTNO AKTIVAN IGRAC (End)
}
