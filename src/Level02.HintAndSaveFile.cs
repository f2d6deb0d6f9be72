/*
 * Runs the hint effect of a hidden-object level and saves and loads the player's progress.
 * PostaviPocenteVrednostiZaHint picks a random item that is still sought and not found, then
 * resets the eight star sprites; AnimirajHint, called each frame while hintUToku is true, moves
 * every star through three timed phases toward that item, and NasilnoOkoncajHint stops the effect
 * at once. Progress is a digit string in Player<n>.text under Application.persistentDataPath, with
 * every field at a fixed character offset; UpdateFileOAktivnomIgracu rewrites the whole string and
 * the two Uzmi methods read the same offsets back. The per-item sought/found arrays are shared by
 * hint selection, the completion check and the save, and PreuzmiPocetnePozicijePredmeta fills the
 * positions the hint aims at.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.IO;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour
{
    /// <summary>
    /// Advances one frame of the hint. Each of the 8 stars runs its own phases in order: a 2-second
    /// flight from the start point to the item (phase 1), a 5-second orbit around it (phase 2),
    /// then a fade while it keeps orbiting (phase 3). The whole hint ends when star 7 finishes
    /// phase 3. Star 7 has the largest start delay, so it is the last star to finish.
    /// </summary>
    public void AnimirajHint()
    {
        if (hintUToku)
        {

            // The total time only drives the spin angle. It is shared by all stars, so every star
            // turns in step.
            timeOfAnimationHintTotal += Time.deltaTime;

            // The target is read again every frame from the item's current position, so the stars
            // follow the item if its position changes while the hint runs.
            krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
            krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];

            for (int i = 0; i < 8; i++)
            {
                if (animacija1HintUToku[i])
                {
                    // Star i waits i * KASNJENJE_ZVEZDICE seconds before it is drawn. Its timer
                    // still advances below, so the delay counts down.
                    if (timeOfAnimationHint1[i] >= (i * KASNJENJE_ZVEZDICE))
                    {
                        // The local time t runs from 0 to 2 after the delay. X moves linearly from
                        // start to target as t/2, and a sine wobble of amplitude 50 *
                        // vrednostZumiranja is added. The wobble's argument 3πt completes 3 cycles
                        // by t = 2 and is back to 0 there, so the star lands on the line to the
                        // target.
                        trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i]-(i*KASNJENJE_ZVEZDICE))/2) + vrednostZumiranja * 50 * Mathf.Sin((6 * Mathf.PI * (timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE))) / 2);
                        // Y aims 50 units below the target. With vrednostZumiranja = 1, the end
                        // point (target X, target Y - 50) matches the first point of the phase-2
                        // orbit, which is Y minus 50 * cos(0). The handover is then seamless.
                        trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50) * ((timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / 2) + vrednostZumiranja * 50 * Mathf.Sin((6 * Mathf.PI * (timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE))) / 2);
                        // Alpha pulses between SCALE_NORMAL_LEPTIR and SCALE_NORMAL_LEPTIR + 0.30
                        // times the star's base alpha, because the cosine term is taken in
                        // absolute value.
                        var tempAlpha = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.30f * Mathf.Cos(5 * timeOfAnimationHint1[i] + (i*KASNJENJE_ZVEZDICE))));
                        var zvezdica = zvezdicaZaHint[i];

                        zvezdica.SetActive(true);
                        zvezdica.transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                        zvezdica.transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                        // The angle is negated so that a growing total time turns the star in the
                        // negative Z direction.
                        zvezdica.transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdica.GetComponent<Renderer>().material.color = new Color(1, 1, 1, tempAlpha);


                    }

                    timeOfAnimationHint1[i] += Time.deltaTime;

                    // The switch happens once the timer passes 2 + delay. The overshoot is carried
                    // into the phase-2 timer, so the orbit keeps the frame's extra time. For
                    // example, a delay of 0.3 and a timer of 2.32 start phase 2 at 0.02.
                    if (timeOfAnimationHint1[i] > 2 + (i * KASNJENJE_ZVEZDICE))
                    {
                        animacija1HintUToku[i] = false;
                        animacija2HintUToku[i] = true;
                        timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2 - (i * KASNJENJE_ZVEZDICE);
                        timeOfAnimationHint1[i] = 0;
                    }

                    // After the switch above, the timer is 0, so this check cannot re-enable phase
                    // 1 on the same frame.
                    if (timeOfAnimationHint1[i] > (i * KASNJENJE_ZVEZDICE) && timeOfAnimationHint1[i] <= 2 + (i * KASNJENJE_ZVEZDICE))
                    {
                        animacija1HintUToku[i] = true;
                    }
                }
                else if (animacija2HintUToku[i])
                {
                    // The star circles the target with radius 50 * vrednostZumiranja. One turn
                    // takes π * VREME_OKRETANJA_ZVEZDICE_HINT2 seconds, because the angle is 2t /
                    // VREME_OKRETANJA_ZVEZDICE_HINT2.
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin((2 * timeOfAnimationHint2[i]) / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos((2 * timeOfAnimationHint2[i]) / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    var tempAlpha = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.30f * Mathf.Cos(5 * timeOfAnimationHint1[i] + (i * KASNJENJE_ZVEZDICE))));
                    var zvezdica = zvezdicaZaHint[i];

                    zvezdica.SetActive(true);
                    zvezdica.transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                    zvezdica.transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                    zvezdica.transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdica.GetComponent<Renderer>().material.color = new Color(1, 1, 1, tempAlpha);
                    timeOfAnimationHint2[i] += Time.deltaTime;

                    // The phase-3 timer starts at the phase-2 time, not at 0. Because of this the
                    // orbit angle continues smoothly, and the fade below starts at 5.
                    if (timeOfAnimationHint2[i] > 5)
                    {
                        animacija2HintUToku[i] = false;
                        animacija3HintUToku[i] = true;
                        timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
                        timeOfAnimationHint2[i] = 0;
                    }
                }

                else if (animacija3HintUToku[i])
                {
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin((2 * timeOfAnimationHint3[i]) / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos((2 * timeOfAnimationHint3[i]) / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    // Alpha drops by 0.5 per second from the base alpha, starting at time 5. A
                    // base alpha of 1 reaches 0 at time 7, which is when the star is switched off.
                    // The clamp keeps a smaller base alpha from going negative before then.
                    var tempAlpha = alphaZvezdiceZaHint[i] - ((timeOfAnimationHint3[i] - 5) / 2);

                    if(tempAlpha <= 0)
                    {
                        tempAlpha = 0;
                    }

                    var zvezdica = zvezdicaZaHint[i];

                    zvezdica.transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                    zvezdica.transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                    zvezdica.transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdica.GetComponent<Renderer>().material.color = new Color(1, 1, 1, tempAlpha);

                    timeOfAnimationHint3[i] += Time.deltaTime;

                    // Star 7 is the last to reach this point, so its finish clears hintUToku and
                    // stops later calls from doing anything.
                    if (timeOfAnimationHint3[i] >= 7)
                    {
                        zvezdica.SetActive(false);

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
    /// Returns true when at least one item is marked as sought (1) and not yet found (0). With no
    /// such item it returns false, and PostaviPocenteVrednostiZaHint then resets the hint instead
    /// of starting one.
    /// </summary>
    public bool DaLiPostojiHintUProstoriji()
    {
        var tempDaLiPostojiHint = false;

        int numberOfEntityLeft = 0;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                numberOfEntityLeft += 1;
            }
        }

        if (numberOfEntityLeft > 0)
        {
            tempDaLiPostojiHint = true;
        }


        return tempDaLiPostojiHint;
    }

    /// <summary>
    /// Prepares a new hint but does not set hintUToku. AnimirajHint does nothing until the caller
    /// sets it. With no sought and unfound item, all phase flags and timers are cleared instead.
    /// </summary>
    public void PostaviPocenteVrednostiZaHint()
    {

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

            // The fixed start point from which every star flies. NasilnoOkoncajHint uses the same
            // values when it parks the stars.
            pocetnaPozicijaXHint = -927;
            pocetnaPozicijaYHint = -512;

            var brojac = 0;
            var brojacForSelektovanihPredmetaSaHintom = 0;
            // Collects the indexes of the items that still count. For example, if items 3, 7 and
            // 15 are sought and unfound, the list holds 3, 7 and 15, and brojac becomes 3.
            var redniBrojPredmetaIzListe = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    redniBrojPredmetaIzListe[brojacForSelektovanihPredmetaSaHintom] = i;
                    brojacForSelektovanihPredmetaSaHintom += 1;
                    brojac++;
                }
            }

            // The integer Random.Range excludes the upper bound, so this gives 0 to brojac - 1.
            // brojac is at least 1 here because DaLiPostojiHintUProstoriji returned true.
            var random = UnityEngine.Random.Range(0, brojac);

            krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaIzListe[random]];
            krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaIzListe[random]];
            // AnimirajHint reads this index every frame to re-read the target position.
            redniBrojPredmetaNaKojiPokazujeHint = redniBrojPredmetaIzListe[random];

            for (int i = 0; i < 8; i++)
            {
                trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
                trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
            }

            for (int i = 0; i < 8; i++)
            {
                timeOfAnimationHint1[i] = 0;
                timeOfAnimationHint2[i] = 0;
                timeOfAnimationHint3[i] = 0;
            }
            timeOfAnimationHintTotal = 0;
            trenutnoVremePunjenjaHint = 0;


            zvezdicaZaHint[0].SetActive(true);

            // The stars are activated before their delays run out. A lower index gets a higher
            // sortingOrder, so star 0 (100) draws above star 7 (93).
            for (int i = 0; i < 8; i++)
            {
                zvezdicaZaHint[i].SetActive(true);
                zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = (100 - i);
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
                timeOfAnimationHint1[i] = 0;
                timeOfAnimationHint2[i] = 0;
                timeOfAnimationHint3[i] = 0;
            }

            timeOfAnimationHintTotal = 0;
        }
    }

    /// <summary>
    /// Stops the hint immediately, whatever phase each star is in. It parks all stars at the start
    /// point, hidden and with their base alpha restored, so the next hint starts from a clean
    /// state.
    /// </summary>
    public void NasilnoOkoncajHint()
    {
        hintUToku = false;
        // Together with hintUToku being false, this keeps AnimirajHint from indexing the position
        // arrays with -100.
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

            zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);

            zvezdicaZaHint[i].SetActive(false);
        }

        for (int i = 0; i < 8; i++)
        {
            timeOfAnimationHint1[i] = 0;
            timeOfAnimationHint2[i] = 0;
            timeOfAnimationHint3[i] = 0;
        }
        timeOfAnimationHintTotal = 0;
    }

    /// <summary>
    /// This is the inverse of DaLiPostojiHintUProstoriji: it is true only when no item is both
    /// sought and unfound. If no item is sought at all, it is true.
    /// </summary>
    public bool LevelCompleted()
    {
        var temp = true;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                temp = false;
            }
        }

        return temp;
    }

    /// <summary>
    /// Rebuilds the player's file character by character. Unchanged ranges are copied from the old
    /// text, and changed fields are written as fixed-width decimal digits. levelZavrsen == 1 means
    /// the level was completed: the current-level fields are zeroed, and the best values are raised
    /// where they improve. Any other value stores the in-progress state of this level. The old text
    /// must be at least 2200 characters long, or the reads below throw.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index,int levelZavrsen)
    {
        var completedLevel = levelZavrsen;

        string tempString;
        // Offsets 0 and 1 are always written as "A2", whatever the old file held there.
        var tempUpdateString = "A2";

        docpath = Application.persistentDataPath;
        // The file is chosen by activePlayerIndex, so player index 0 reads Player1.text.
        // ProslediIndexAktivnogIgraca must have set it first.
        tempString = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        for (int i = 2; i < 20; i++)
        {
            tempUpdateString = tempUpdateString + tempString[i];
        }

        int tempBrojLevela;
        int stoticeBrojaLevela;
        int deseticeBrojaLevela;
        int jediniceBrojaLevela;
        int maxLevelIzFajla;

        // This splits brojLevela into three digits, so 7 becomes 0, 0 and 7. A level of 1000 or
        // more would give a two-digit hundreds part and shift every later offset.
        tempBrojLevela = brojLevela;
        stoticeBrojaLevela = tempBrojLevela / 100;
        tempBrojLevela = tempBrojLevela % 100;
        deseticeBrojaLevela = tempBrojLevela / 10;
        tempBrojLevela = tempBrojLevela % 10;
        jediniceBrojaLevela = tempBrojLevela;

        if (completedLevel == 1)
        {

            
            // Offsets 20-22 hold a three-digit level. Subtracting 48 turns an ASCII digit into its
            // value, so "012" gives 12.
            maxLevelIzFajla = 100 * (tempString[20] - 48) + 10 * (tempString[21] - 48) + (tempString[22] - 48);

            // The stored level is kept when it is higher, otherwise this level is written. A
            // stored 005 after completing level 2 stays 005, and a stored 001 becomes 002.
            if (maxLevelIzFajla > brojLevela)
            {


                tempUpdateString = tempUpdateString + tempString[20];
                tempUpdateString = tempUpdateString + tempString[21];
                tempUpdateString = tempUpdateString + tempString[22];

            }
            else
            {


                tempUpdateString = tempUpdateString + Convert.ToString(stoticeBrojaLevela);
                tempUpdateString = tempUpdateString + Convert.ToString(deseticeBrojaLevela);
                tempUpdateString = tempUpdateString + Convert.ToString(jediniceBrojaLevela);

            }
        }
        else
        {

            tempUpdateString = tempUpdateString + tempString[20];
            tempUpdateString = tempUpdateString + tempString[21];
            tempUpdateString = tempUpdateString + tempString[22];
           
        }


        tempBrojLevela = brojLevela;

        stoticeBrojaLevela = tempBrojLevela / 100;
        tempBrojLevela = tempBrojLevela % 100;
        deseticeBrojaLevela = tempBrojLevela / 10;
        tempBrojLevela = tempBrojLevela % 10;
        jediniceBrojaLevela = tempBrojLevela;


        // Offsets 23-25 hold the level in progress. They become 000 once the level is completed.
        if (completedLevel == 1)
        {
            tempUpdateString = tempUpdateString + "0";
            tempUpdateString = tempUpdateString + "0";
            tempUpdateString = tempUpdateString + "0";
        }
        else
        {
            tempUpdateString = tempUpdateString + Convert.ToString(stoticeBrojaLevela);
            tempUpdateString = tempUpdateString + Convert.ToString(deseticeBrojaLevela);
            tempUpdateString = tempUpdateString + Convert.ToString(jediniceBrojaLevela);

        }


        // Offsets 26-32 hold the current points as 7 digits. For example, 45210 is written as
        // 0045210, and values of 10,000,000 or more do not fit.
        tempBrojLevela = currentPlayerBrojPoena;

        var tempPreostaliBrojPoenaPrvaCifraLevel = tempBrojLevela / 1000000;
        tempBrojLevela = tempBrojLevela % 1000000;
        var tempPreostaliBrojPoenaDrugaCifraLevel = tempBrojLevela / 100000;
        tempBrojLevela = tempBrojLevela % 100000;
        var tempPreostaliBrojPoenaTrecaCifraLevel = tempBrojLevela / 10000;
        tempBrojLevela = tempBrojLevela % 10000;
        var tempPreostaliBrojPoenaCetvrtaCifraLevel = tempBrojLevela / 1000;
        tempBrojLevela = tempBrojLevela % 1000;
        var tempPreostaliBrojPoenaPetaCifraLevel = tempBrojLevela / 100;
        tempBrojLevela = tempBrojLevela % 100;
        var tempPreostaliBrojPoenaSestaCifraLevel = tempBrojLevela / 10;
        tempBrojLevela = tempBrojLevela % 10;
        var tempPreostaliBrojPoenaSedmaCifraLevel = tempBrojLevela;

        if (completedLevel == 1)
        {
            tempUpdateString = tempUpdateString + "0000000";
        }
        else
        {
            tempUpdateString = tempUpdateString + Convert.ToString(tempPreostaliBrojPoenaPrvaCifraLevel);
            tempUpdateString = tempUpdateString + Convert.ToString(tempPreostaliBrojPoenaDrugaCifraLevel);
            tempUpdateString = tempUpdateString + Convert.ToString(tempPreostaliBrojPoenaTrecaCifraLevel);
            tempUpdateString = tempUpdateString + Convert.ToString(tempPreostaliBrojPoenaCetvrtaCifraLevel);
            tempUpdateString = tempUpdateString + Convert.ToString(tempPreostaliBrojPoenaPetaCifraLevel);
            tempUpdateString = tempUpdateString + Convert.ToString(tempPreostaliBrojPoenaSestaCifraLevel);
            tempUpdateString = tempUpdateString + Convert.ToString(tempPreostaliBrojPoenaSedmaCifraLevel);

        }

        // Offsets 33-36 hold the remaining time as mmss. Completion resets it to the full
        // timed-mode duration.
        if (completedLevel == 1)
        {
            tempBrojLevela = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            tempBrojLevela = currentPlayerPreostaloVreme;
        }


        int tempPreostaliBrojMinuta;
        int tempPreostaliBrojSekundi;

        // For example, 125 seconds splits into 2 minutes and 5 seconds and is written as 0205.
        // UzmiPodatkeOProgresuIgracaIzFajla reads it back as 600*0 + 60*2 + 10*0 + 5 = 125. Times
        // of 100 minutes or more would need a third minute digit and shift the layout.
        tempPreostaliBrojSekundi = (tempBrojLevela % 60);
        tempPreostaliBrojMinuta = (tempBrojLevela / 60);


        var tempCifraVremena1 = tempPreostaliBrojMinuta / 10;
        tempPreostaliBrojMinuta = tempPreostaliBrojMinuta % 10;
        var tempCifraVremena2 = tempPreostaliBrojMinuta / 1;

        var tempCifraVremena3 = tempPreostaliBrojSekundi / 10;
        tempPreostaliBrojSekundi = tempPreostaliBrojSekundi % 10;
        var tempCifraVremena4 = tempPreostaliBrojSekundi / 1;

        tempUpdateString = tempUpdateString + Convert.ToString(tempCifraVremena1);
        tempUpdateString = tempUpdateString + Convert.ToString(tempCifraVremena2);
        tempUpdateString = tempUpdateString + Convert.ToString(tempCifraVremena3);
        tempUpdateString = tempUpdateString + Convert.ToString(tempCifraVremena4);



        // Offset 37 holds the mode as one digit. The value is written with Convert.ToString, so
        // anything other than 0 to 9 would widen the field.
        tempBrojLevela = currentPlayerTimedRelaxedMode;
        tempUpdateString = tempUpdateString + Convert.ToString(tempBrojLevela); //1 - mesto za timed/realxed mode

        tempUpdateString = tempUpdateString + tempString[38];
        tempUpdateString = tempUpdateString + tempString[39];
        tempUpdateString = tempUpdateString + tempString[40];

        // Offsets 41-43 always get this level's number, whether or not the level was completed.
        tempBrojLevela = brojLevela;
        stoticeBrojaLevela = tempBrojLevela / 100;
        tempBrojLevela = tempBrojLevela % 100;

        deseticeBrojaLevela = tempBrojLevela / 10;
        tempBrojLevela = tempBrojLevela % 10;

        jediniceBrojaLevela = tempBrojLevela;

        tempUpdateString = tempUpdateString + Convert.ToString(stoticeBrojaLevela);
        tempUpdateString = tempUpdateString + Convert.ToString(deseticeBrojaLevela);
        tempUpdateString = tempUpdateString + Convert.ToString(jediniceBrojaLevela);

        for (int i = 44; i < 100; i++)
        {
            tempUpdateString = tempUpdateString + tempString[i];
        }

        // Offsets 100 onward hold two digits per item: first sought, then found. Completion writes
        // 00 for each item.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (completedLevel == 1)
            {
                tempUpdateString = tempUpdateString + "0";
                tempUpdateString = tempUpdateString + "0";
            }
            else
            {
                tempUpdateString = tempUpdateString + Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
                tempUpdateString = tempUpdateString + Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
            
        }

        // Copying resumes at 148, which matches 24 item pairs. A different UKUPAN_BROJ_PREDMETA
        // would overlap or leave a gap here.
        for (int i = 148; i < 300; i++)
        {
            tempUpdateString = tempUpdateString + tempString[i];
        }


        // Offsets 300 onward hold one star digit per level. The copy resuming at 420 matches 120
        // levels.
        for(int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela - 1)
            {
                if (completedLevel == 1)
                {
                    // Only the completed level is touched, and its star count is replaced only by
                    // a higher one. For example, a stored 2 and 3 new stars give 3, while a stored
                    // 3 and 1 new star keep 3.
                    int temPreviousNumberOfStars = tempString[300 + i] - 48; 
                    if (currentPlayerOsvojenBrojZvezdica > temPreviousNumberOfStars)
                    {
                        tempUpdateString = tempUpdateString + Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        tempUpdateString = tempUpdateString + tempString[300 + i];
                    }

                }
                else
                {
                    tempUpdateString = tempUpdateString + tempString[300 + i];

                }
            }
            else
            {

                tempUpdateString = tempUpdateString + tempString[300 + i];
            }
        }


        for (int i = 420; i < 1000; i++)
        {
            tempUpdateString = tempUpdateString + tempString[i];
        }

        // Offsets 1000 to 2199 hold a 10-character record per level. The first 7 characters are
        // the best points, and the record for level n starts at 1000 + (n-1)*10.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela - 1 && completedLevel == 1)
            {
                // The previous best is decoded from the first 7 digits of this level's record.
                int temPreviousNumberOfPoints = 1000000 * (tempString[1000 + (i * 10) + 0] - 48) + 100000 * (tempString[1000 + (i * 10) + 1] - 48) +
                10000 * (tempString[1000 + (i * 10) + 2] - 48) + 1000 * (tempString[1000 + (i * 10) + 3] - 48) +
                100 * (tempString[1000 + (i * 10) + 4] - 48) + 10 * (tempString[1000 + (i * 10) + 5] - 48) +
                (tempString[1000 + (i * 10) + 6] - 48);

                if (currentPlayerBrojPoena > temPreviousNumberOfPoints)
                {
                    tempBrojLevela = currentPlayerBrojPoena;

                    tempPreostaliBrojPoenaPrvaCifraLevel = tempBrojLevela / 1000000;
                    tempBrojLevela = tempBrojLevela % 1000000;
                    tempPreostaliBrojPoenaDrugaCifraLevel = tempBrojLevela / 100000;
                    tempBrojLevela = tempBrojLevela % 100000;
                    tempPreostaliBrojPoenaTrecaCifraLevel = tempBrojLevela / 10000;
                    tempBrojLevela = tempBrojLevela % 10000;
                    tempPreostaliBrojPoenaCetvrtaCifraLevel = tempBrojLevela / 1000;
                    tempBrojLevela = tempBrojLevela % 1000;
                    tempPreostaliBrojPoenaPetaCifraLevel = tempBrojLevela / 100;
                    tempBrojLevela = tempBrojLevela % 100;
                    tempPreostaliBrojPoenaSestaCifraLevel = tempBrojLevela / 10;
                    tempBrojLevela = tempBrojLevela % 10;
                    tempPreostaliBrojPoenaSedmaCifraLevel = tempBrojLevela;

                    tempUpdateString = tempUpdateString + Convert.ToString(tempPreostaliBrojPoenaPrvaCifraLevel);
                    tempUpdateString = tempUpdateString + Convert.ToString(tempPreostaliBrojPoenaDrugaCifraLevel);
                    tempUpdateString = tempUpdateString + Convert.ToString(tempPreostaliBrojPoenaTrecaCifraLevel);
                    tempUpdateString = tempUpdateString + Convert.ToString(tempPreostaliBrojPoenaCetvrtaCifraLevel);
                    tempUpdateString = tempUpdateString + Convert.ToString(tempPreostaliBrojPoenaPetaCifraLevel);
                    tempUpdateString = tempUpdateString + Convert.ToString(tempPreostaliBrojPoenaSestaCifraLevel);
                    tempUpdateString = tempUpdateString + Convert.ToString(tempPreostaliBrojPoenaSedmaCifraLevel);
                    // A new best is written as the 7 points digits followed by 000, which
                    // overwrites the record's last three characters.
                    tempUpdateString = tempUpdateString + "000";

                }
                else
                {
                    tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 0];
                    tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 1];
                    tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 2];
                    tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 3];
                    tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 4];
                    tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 5];
                    tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 6];
                    tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 7];
                    tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 8];
                    tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 9];
                }

            }
            else
            {
                tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 0];
                tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 1];
                tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 2];
                tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 3];
                tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 4];
                tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 5];
                tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 6];
                tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 7];
                tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 8];
                tempUpdateString = tempUpdateString + tempString[1000 + (i * 10) + 9];
            }
        }

        // Everything from offset 2200 to the end is kept unchanged, so any text after the level
        // records survives.
        for (int i = 2200; i < tempString.Length; i++)
        {
            tempUpdateString = tempUpdateString + tempString[i];
        }


        // The whole file is replaced in one write with the rebuilt string.
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", tempUpdateString);
    }

    /// <summary>
    /// Loads the in-progress state from the offsets UpdateFileOAktivnomIgracu writes. The file is
    /// chosen by activePlayerIndex. brojLevela must already be set and at least 1, because the
    /// stars are read at 300 + brojLevela - 1.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;

        var tempString = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        // This decodes 7 ASCII digits into points, so 0045210 gives 45210.
        currentPlayerBrojPoena = 1000000 * (tempString[26] - 48) + 100000 * (tempString[27] - 48) + 10000 * (tempString[28] - 48) + 1000 * (tempString[29] - 48) +
        100 * (tempString[30] - 48) + 10 * (tempString[31] - 48) + (tempString[32] - 48);
        currentPlayerPreostaloVreme = 600 * (tempString[33] - 48) + 60 * (tempString[34] - 48) + 10 * (tempString[35] - 48) + (tempString[36] - 48);
        // The float copy starts at the same whole-second value as the integer time.
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
        currentPlayerTimedRelaxedMode = tempString[37] - 48; //Timed relaxed mode

        // Assigning isOn on a Unity Toggle raises its onValueChanged event when the value changes,
        // so any listener attached to it runs during the load.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }

        // Reads the 2-digit sought/found pair for each item from offset 100. These are the values
        // the hint and completion checks use.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = tempString[100 + (2 * i)] - 48;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = tempString[100 + (2 * i) + 1] - 48;
        }

        currentPlayerOsvojenBrojZvezdica = tempString[300 + brojLevela - 1] - 48;
    }

    /// <summary>
    /// Reads only the mode digit at offset 37 and mirrors it onto the toggle: 0 turns it off, and
    /// any other digit turns it on.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        var tempString = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        currentPlayerTimedRelaxedMode = tempString[37] - 48; //Timed relaxed mode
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
    /// This index selects the save file in every file method above, so it has to be set before any
    /// of them is called.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }

    /// <summary>
    /// Fills fixed data for all 24 items: their local coordinates, doubled coordinates, label slots
    /// and display names. It also resets the current item positions, which the hint uses as its
    /// target, back to the base coordinates.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    {
        PREDMET_KOORDINATA_X[0] = -416;
        PREDMET_KOORDINATA_Y[0] = -310;
        PREDMET_KOORDINATA_X[1] = -408;
        PREDMET_KOORDINATA_Y[1] = 279;
        PREDMET_KOORDINATA_X[2] = -519;
        PREDMET_KOORDINATA_Y[2] = -217;
        PREDMET_KOORDINATA_X[3] = -258;
        PREDMET_KOORDINATA_Y[3] = 191;
        PREDMET_KOORDINATA_X[4] = -579;
        PREDMET_KOORDINATA_Y[4] = 412;
        PREDMET_KOORDINATA_X[5] = 477;
        PREDMET_KOORDINATA_Y[5] = -197;
        PREDMET_KOORDINATA_X[6] = -690;
        PREDMET_KOORDINATA_Y[6] = -229;
        PREDMET_KOORDINATA_X[7] = 731;
        PREDMET_KOORDINATA_Y[7] = 118;
        PREDMET_KOORDINATA_X[8] = -447;
        PREDMET_KOORDINATA_Y[8] = 434;
        PREDMET_KOORDINATA_X[9] = 838;
        PREDMET_KOORDINATA_Y[9] = 319;
        PREDMET_KOORDINATA_X[10] = -76;
        PREDMET_KOORDINATA_Y[10] = 480;
        PREDMET_KOORDINATA_X[11] = -892;
        PREDMET_KOORDINATA_Y[11] = 241;
        PREDMET_KOORDINATA_X[12] = -561;
        PREDMET_KOORDINATA_Y[12] = -145;
        PREDMET_KOORDINATA_X[13] = -954;
        PREDMET_KOORDINATA_Y[13] = 509;
        PREDMET_KOORDINATA_X[14] = -75;
        PREDMET_KOORDINATA_Y[14] = 124;
        PREDMET_KOORDINATA_X[15] = 234;
        PREDMET_KOORDINATA_Y[15] = 366;
        PREDMET_KOORDINATA_X[16] = -697;
        PREDMET_KOORDINATA_Y[16] = 275;
        PREDMET_KOORDINATA_X[17] = 293;
        PREDMET_KOORDINATA_Y[17] = 149;
        PREDMET_KOORDINATA_X[18] = 952;
        PREDMET_KOORDINATA_Y[18] = 311;
        PREDMET_KOORDINATA_X[19] = 687;
        PREDMET_KOORDINATA_Y[19] = 295;
        PREDMET_KOORDINATA_X[20] = 105;
        PREDMET_KOORDINATA_Y[20] = 428;
        PREDMET_KOORDINATA_X[21] = 420;
        PREDMET_KOORDINATA_Y[21] = 475;
        PREDMET_KOORDINATA_X[22] = 755;
        PREDMET_KOORDINATA_Y[22] = -205;
        PREDMET_KOORDINATA_X[23] = -531;
        PREDMET_KOORDINATA_Y[23] = 291;

        // The enlarged coordinates are exactly twice the base ones, so item 0 at (-416, -310)
        // becomes (-832, -620).
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        // Twelve label slots form a grid of four columns and three rows. The columns sit at X
        // -810, -395, 20 and 435, which are 415 apart, and the rows at Y -450, -500 and -550.
        TEXT_PREDMETA_KOORDINATA_X[0] = -810;
        TEXT_PREDMETA_KOORDINATA_Y[0] = -450;
        TEXT_PREDMETA_KOORDINATA_X[1] = -810;
        TEXT_PREDMETA_KOORDINATA_Y[1] = -500;
        TEXT_PREDMETA_KOORDINATA_X[2] = -810;
        TEXT_PREDMETA_KOORDINATA_Y[2] = -550;
        TEXT_PREDMETA_KOORDINATA_X[3] = -395;
        TEXT_PREDMETA_KOORDINATA_Y[3] = -450;
        TEXT_PREDMETA_KOORDINATA_X[4] = -395;
        TEXT_PREDMETA_KOORDINATA_Y[4] = -500;
        TEXT_PREDMETA_KOORDINATA_X[5] = -395;
        TEXT_PREDMETA_KOORDINATA_Y[5] = -550;
        TEXT_PREDMETA_KOORDINATA_X[6] = 20;
        TEXT_PREDMETA_KOORDINATA_Y[6] = -450;
        TEXT_PREDMETA_KOORDINATA_X[7] = 20;
        TEXT_PREDMETA_KOORDINATA_Y[7] = -500;
        TEXT_PREDMETA_KOORDINATA_X[8] = 20;
        TEXT_PREDMETA_KOORDINATA_Y[8] = -550;
        TEXT_PREDMETA_KOORDINATA_X[9] = 435;
        TEXT_PREDMETA_KOORDINATA_Y[9] = -450;
        TEXT_PREDMETA_KOORDINATA_X[10] = 435;
        TEXT_PREDMETA_KOORDINATA_Y[10] = -500;
        TEXT_PREDMETA_KOORDINATA_X[11] = 435;
        TEXT_PREDMETA_KOORDINATA_Y[11] = -550;

        // The display names use the same indexes as the coordinate and sought/found arrays.
        imenaSvihPredmeta[0] = "Keys";
        imenaSvihPredmeta[1] = "Postage Stamp";
        imenaSvihPredmeta[2] = "Remote Control";
        imenaSvihPredmeta[3] = "Calculator";
        imenaSvihPredmeta[4] = "Bag";
        imenaSvihPredmeta[5] = "Candle";
        imenaSvihPredmeta[6] = "Half Moon";
        imenaSvihPredmeta[7] = "Plum Bob";
        imenaSvihPredmeta[8] = "Pear";
        imenaSvihPredmeta[9] = "Drumstick";
        imenaSvihPredmeta[10] = "Pen";
        imenaSvihPredmeta[11] = "Tie";
        imenaSvihPredmeta[12] = "Safety Pin";
        imenaSvihPredmeta[13] = "Leaves";
        imenaSvihPredmeta[14] = "Grapes";
        imenaSvihPredmeta[15] = "Kitchen Knife";
        imenaSvihPredmeta[16] = "Sea Horse";
        imenaSvihPredmeta[17] = "Speaker";
        imenaSvihPredmeta[18] = "Anchor";
        imenaSvihPredmeta[19] = "Pincette";
        imenaSvihPredmeta[20] = "Turtle";
        imenaSvihPredmeta[21] = "Pillar";
        imenaSvihPredmeta[22] = "Elephant";
        imenaSvihPredmeta[23] = "Hand Watch";
    }
}
