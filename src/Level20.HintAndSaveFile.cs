/*
 * Drives the hint effect and the player's save file for this level. PostaviPocenteVrednostiZaHint
 * picks a random item that is still sought and not found, places eight star objects at a fixed
 * start point and arms their first phase. AnimirajHint, run once per frame while hintUToku is
 * true, moves each star through a flight phase, an orbit phase and a fade phase, and
 * NasilnoOkoncajHint stops the effect at once. The save methods read and rewrite a fixed-width
 * digit file named after activePlayerIndex, so ProslediIndexAktivnogIgraca must run first. The
 * item flags loaded from that file decide both whether a hint exists and whether the level is
 * complete.
 */
using UnityEngine;
using System.IO;
using System;
using UnityEngine.UI;

public partial class Level20 : MonoBehaviour {

    /// <summary>
    /// Advances each of the eight stars by Time.deltaTime, so it must be called every frame. Each
    /// star runs phase 1 (flight from the start point to the item), then phase 2 (orbit around the
    /// item), then phase 3 (orbit while fading). At most one phase flag is set per star, and only
    /// that flag's branch runs in a frame.
    /// </summary>
    public void AnimirajHint()
    {
        if (hintUToku)
        {
            timeOfAnimationHintTotal += Time.deltaTime;
            // The target is re-read from the item's current position every frame, so the stars
            // follow an item that moves while the hint runs.
            krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
            krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
            for (int i = 0; i < 8; i++)
            {

                if (animacija1HintUToku[i] == true)
                {
                    // Star i waits i * KASNJENJE_ZVEZDICE seconds before it moves. Its timer still
                    // runs during the wait, but the star is not moved or recoloured.
                    if (timeOfAnimationHint1[i] >= (i * KASNJENJE_ZVEZDICE))
                    {

                        // Progress u = (t - delay) / 2 goes from 0 to 1 over two seconds and
                        // interpolates linearly from the start to the target. A sine offset of
                        // amplitude vrednostZumiranja * 50 is added equally to X and Y. Example:
                        // with delay 0.2 and t 1.2, u is 0.5, which is the midpoint before the
                        // offset.
                        trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f) + vrednostZumiranja * 50f * Mathf.Sin(18.849552f * (timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / 2f);
                        // Y aims 50 units below the item. That is the point the phase 2 orbit
                        // starts from when vrednostZumiranja is 1 and the orbit timer is 0,
                        // because its cosine term is then 1.
                        trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f) + vrednostZumiranja * 50f * Mathf.Sin(18.849552f * (timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / 2f);
                        // Alpha pulses between alphaZvezdiceZaHint * SCALE_NORMAL_LEPTIR and
                        // alphaZvezdiceZaHint * (SCALE_NORMAL_LEPTIR + 0.3), since the absolute
                        // cosine term stays within 0 to 0.3.
                        float alpha = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

                        zvezdicaZaHint[i].SetActive(true);

                        zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);

                        zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);

                        // Rotation uses the shared total timer, so all stars spin in step whatever
                        // phase each one is in.
                        zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);

                        // Renderer.material returns this star's own material instance, so changing
                        // its alpha does not recolour the other stars.
                        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);
                    }

                    timeOfAnimationHint1[i] += Time.deltaTime;



                    // Phase 1 ends two seconds after the star's delay. The time past that point
                    // carries into the phase 2 timer so no motion is lost. Example: with delay 0.2
                    // and t 2.25, 0.05 goes into timeOfAnimationHint2.
                    if (timeOfAnimationHint1[i] > 2f + i * KASNJENJE_ZVEZDICE)
                    {
                        animacija1HintUToku[i] = false;
                        animacija2HintUToku[i] = true;
                        timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2 - i * KASNJENJE_ZVEZDICE;
                        timeOfAnimationHint1[i] = 0;
                    }

                    // Right after a switch the timer is 0, which fails this test for every star,
                    // so phase 1 is not re-enabled.
                    if (timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= (2 + i * KASNJENJE_ZVEZDICE))
                        animacija1HintUToku[i] = true;
                }
                else if (animacija2HintUToku[i] == true)
                {
                    // The star orbits the target at radius vrednostZumiranja * 50, with angle 2 *
                    // t / VREME_OKRETANJA_ZVEZDICE_HINT2. Phase 3 uses the same formula with a
                    // timer that continues from here, so the path has no jump at the switch.
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    float alpha = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

                    zvezdicaZaHint[i].SetActive(true);

                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);

                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);

                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);

                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);

                    timeOfAnimationHint2[i] += Time.deltaTime;

                    // After five seconds of orbit the star moves to phase 3. The phase 3 timer
                    // starts at the current value, just over 5, not at 0; both the fade and the
                    // orbit angle rely on this.
                    if (timeOfAnimationHint2[i] > 5f)
                    {
                        animacija2HintUToku[i] = false;
                        animacija3HintUToku[i] = true;
                        timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
                        timeOfAnimationHint2[i] = 0;
                    }
                }
                else if (animacija3HintUToku[i] == true)
                {
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    // The fade is linear over the two seconds from 5 to 7. With
                    // alphaZvezdiceZaHint 1, alpha is 1 at 5, 0.5 at 6 and 0 at 7, and negative
                    // values are clamped to 0.
                    float alpha = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5f) / 2f;
                    if (alpha <= 0f) alpha = 0f;

                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);

                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);

                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);

                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);

                    timeOfAnimationHint3[i] += Time.deltaTime;

                    // At 7 seconds the star is hidden and left with no phase flag, so later frames
                    // skip it.
                    if (timeOfAnimationHint3[i] >= 7f)
                    {
                        zvezdicaZaHint[i].SetActive(false);
                        // The whole hint ends only when star 7 finishes. With a positive
                        // KASNJENJE_ZVEZDICE, star 7 starts last, so it also finishes last.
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
    /// Returns true when at least one item is marked sought (1) and not yet found (0). Any other
    /// digit values count as neither, and an empty item list gives false.
    /// </summary>
    public bool DaLiPostojiHintUProstoriji()
    {
        bool result = false;
        int brojPreostalihPredmeta = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) brojPreostalihPredmeta++;
        }
        if (brojPreostalihPredmeta > 0) result = true;
        return result;
    }

    /// <summary>
    /// Prepares a hint but does not start it: hintUToku is not set here, and AnimirajHint does
    /// nothing until it is true. When no item remains, only the flags and timers are reset and the
    /// stars are left as they are.
    /// </summary>
    public void PostaviPocenteVrednostiZaHint()
    {
        
        if (DaLiPostojiHintUProstoriji()==true)
        { 
           

            for (int i = 0; i < 8; i++)
            {
                if (i == 0) animacija1HintUToku[i] = true;
                else animacija1HintUToku[i] = true;
                animacija2HintUToku[i] = false;
                animacija3HintUToku[i] = false;
            }

            // Every hint starts at this fixed local position, which is also where
            // NasilnoOkoncajHint parks the stars.
            pocetnaPozicijaXHint = -927;
            pocetnaPozicijaYHint = -512;

            int preostaliPredmeti = 0;
            int brojUpisanihIndeksa = 0;
            // The index array has UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE slots, so the number of
            // sought-but-unfound items must not exceed it.
            int[] indeksiPreostalihPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    indeksiPreostalihPredmeta[brojUpisanihIndeksa] = i;
                    brojUpisanihIndeksa++;
                    preostaliPredmeti++;
                }
            }

            // Random.Range with int arguments excludes the upper bound, giving 0 to
            // preostaliPredmeti - 1, and the guard above ensures the count is at least 1. Example:
            // remaining items at indices 3, 17 and 40 give a pick of 0, 1 or 2, which maps to one
            // of those indices.
            int predmetZaHint = UnityEngine.Random.Range(0, preostaliPredmeti);

            krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[indeksiPreostalihPredmeta[predmetZaHint]];
            krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[indeksiPreostalihPredmeta[predmetZaHint]];

            // AnimirajHint reads the target through this index every frame, not through the
            // coordinates set just above.
            redniBrojPredmetaNaKojiPokazujeHint = indeksiPreostalihPredmeta[predmetZaHint];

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

            for (int i = 0; i < 8; i++)
            {
                zvezdicaZaHint[i].SetActive(true);
                // A lower i gets a higher sorting order, so star 0 draws on top and star 7, at 93,
                // draws underneath.
                zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
            }
        }
        else
        {
            for (int i = 0; i < 8; i++)
            {
                if (i == 0) animacija1HintUToku[i] = false;
                else animacija1HintUToku[i] = false;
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
    /// Stops a hint immediately from any phase. It clears hintUToku and all phase flags, then parks
    /// and hides every star and restores its base alpha so a later hint does not start from a faded
    /// colour.
    /// </summary>
    public void NasilnoOkoncajHint()
    {
        hintUToku = false ;
        // This negative index is never read by AnimirajHint, because hintUToku is cleared in the
        // same call. PostaviPocenteVrednostiZaHint overwrites it before the next hint.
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
    /// The inverse of DaLiPostojiHintUProstoriji: returns true when no item is both sought and
    /// unfound, including when the item list is empty.
    /// </summary>
    public bool LevelCompleted()
    {
        bool allFound = true;
        for(int i=0;i< UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                allFound = false;
        }
        return allFound;
    }

    /// <summary>
    /// Rewrites the player's save file as a fixed-width string of digits. Unchanged ranges are
    /// copied character by character, and the fields for this level are overwritten. levelZavrsen
    /// == 1 means the level was completed: progress fields are zeroed, and the best stars and
    /// points are kept if higher. Any other value saves the in-progress state. Every field is
    /// positional, so each appended block must keep its exact width or every later field shifts.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        int a, b, c, d, e, f, g;

        string PlayerDocFileString;
        // Characters 0 and 1 are always rewritten as "A2", and the copy loop then starts at index
        // 2.
        string docStringForEdit = "A2";
        docpath = Application.persistentDataPath;
        // ReadAllText throws if the file is missing, and a file shorter than 2200 characters makes
        // an index below throw. In both cases WriteAllText is never reached and the file stays as
        // it was.
        PlayerDocFileString = File.ReadAllText(docpath + "/" + "Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        for (int i = 2; i < 20; i++)
        {
            docStringForEdit += PlayerDocFileString[i];
        }

        //Prakticno trenutno levelNum koji gledamo, necega gde je radjen poslednji level i levela na kom igrac najvise ide
        //pri nastavku igre se otvara level na kom je poslednji put radjen StoreLevelUponLaunch ili CompleteLevel
        int brojOstatak = brojLevela;
        // Splits brojLevela into three digits; for example, 20 gives 0, 2 and 0, written as "020".
        // A level of 1000 or more would widen the field.
        a = brojOstatak / 100;
        brojOstatak = brojOstatak % 100;
        b = brojOstatak / 10;
        brojOstatak = brojOstatak % 10;
        c = brojOstatak;

        // Characters 20 to 22 hold the highest level reached. On completion the stored value is
        // kept when it is greater; otherwise this level replaces it. Example: a stored "025" with
        // brojLevela 20 keeps "025".
        if (levelZavrsen == 1)
        {
            
            // Subtracting 48, the character code of '0', turns each digit character into its
            // value.
            int najveciOdigraniLevel = 100 * (PlayerDocFileString[20] - 48) + 10 * (PlayerDocFileString[21] - 48)+ (PlayerDocFileString[22] - 48) ;
            if (najveciOdigraniLevel > brojLevela)
            {
                docStringForEdit += PlayerDocFileString[20];
                docStringForEdit += PlayerDocFileString[21];
                docStringForEdit += PlayerDocFileString[22];
            }
            else
            {
                docStringForEdit += Convert.ToString(a);
                docStringForEdit += Convert.ToString(b);
                docStringForEdit += Convert.ToString(c);
            }
        }
        else
        {
            docStringForEdit += PlayerDocFileString[20];
            docStringForEdit += PlayerDocFileString[21];
            docStringForEdit += PlayerDocFileString[22];
        }


        

        brojOstatak = brojLevela;
        a = brojOstatak / 100;
        brojOstatak = brojOstatak % 100;
        b = brojOstatak / 10;
        brojOstatak = brojOstatak % 10;
        c = brojOstatak;

        // Characters 23 to 25 hold the level in progress: "000" after completion, otherwise this
        // level.
        if (levelZavrsen == 1)
        {
            docStringForEdit += "0";
            docStringForEdit += "0";
            docStringForEdit += "0";
        }
        else
        {
            docStringForEdit += Convert.ToString(a);
            docStringForEdit += Convert.ToString(b);
            docStringForEdit += Convert.ToString(c);
        }
        
        // The seven-digit points field at characters 26 to 32 matches what
        // UzmiPodatkeOProgresuIgracaIzFajla reads, and points must stay below 10,000,000 to fit.
        // Example: 4250 gives "0004250". On completion the field is written as zeros.
        brojOstatak = currentPlayerBrojPoena;
        a = brojOstatak / 1000000;
        brojOstatak = brojOstatak % 1000000;
        b = brojOstatak / 100000;
        brojOstatak = brojOstatak % 100000;
        c = brojOstatak / 10000;
        brojOstatak = brojOstatak % 10000;
        d = brojOstatak / 1000;
        brojOstatak = brojOstatak % 1000;
        e = brojOstatak / 100;
        brojOstatak = brojOstatak % 100;
        f = brojOstatak / 10;
        brojOstatak = brojOstatak % 10;
        g = brojOstatak;

        if (levelZavrsen == 1)
        {
            docStringForEdit += "0000000";
        }
        else
        {
            docStringForEdit += Convert.ToString(a);
            docStringForEdit += Convert.ToString(b);
            docStringForEdit += Convert.ToString(c);
            docStringForEdit += Convert.ToString(d);
            docStringForEdit += Convert.ToString(e);
            docStringForEdit += Convert.ToString(f);
            docStringForEdit += Convert.ToString(g);
        }
        // The remaining time in seconds is reset to UKUPNO_VREME_IGRANJA_TIMED_MODE on completion.
        if (levelZavrsen == 1)
        {
            brojOstatak = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            brojOstatak = currentPlayerPreostaloVreme;
        }
        //Vreme se uvek radi
        int preostaliBrojSekundi, preostaliBrojMinuta;
        // Time is stored as two minute digits and two second digits at characters 33 to 36.
        // Example: 754 seconds gives 12 minutes and 34 seconds, written "1234", and the reader's
        // 600*1 + 60*2 + 10*3 + 4 returns 754. A value of 6000 seconds or more needs a third
        // minute digit and shifts the later fields.
        int ostatak = brojOstatak % 60;
        preostaliBrojMinuta = brojOstatak / 60;
        a = preostaliBrojMinuta / 10;
        preostaliBrojMinuta = preostaliBrojMinuta % 10;
        b = preostaliBrojMinuta;
        c = ostatak / 10;
        ostatak = ostatak % 10;
        d = ostatak;
        docStringForEdit += Convert.ToString(a);
        docStringForEdit += Convert.ToString(b);
        docStringForEdit += Convert.ToString(c);
        docStringForEdit += Convert.ToString(d);


        //Sprema u fajl trenutni kliknut Relaxed/Timed mode
        brojOstatak = currentPlayerTimedRelaxedMode;
        // Character 37 holds the mode, and it stays one character only while the mode value is a
        // single digit.
        docStringForEdit += Convert.ToString(brojOstatak);

        // Characters 38 to 40 are carried over unchanged.
        docStringForEdit += PlayerDocFileString[38];
        docStringForEdit += PlayerDocFileString[39];
        docStringForEdit += PlayerDocFileString[40];

        // Characters 41 to 43 always get this level, whether or not it was completed.
        brojOstatak = brojLevela;
        a = brojOstatak / 100;
        brojOstatak = brojOstatak % 100;
        b = brojOstatak / 10;
        brojOstatak = brojOstatak % 10;
        c = brojOstatak;
        
        docStringForEdit += Convert.ToString(a);
        docStringForEdit += Convert.ToString(b);
        docStringForEdit += Convert.ToString(c);

        for (int i = 44; i < 100; i++) docStringForEdit += PlayerDocFileString[i];

        // Each item takes two digits starting at 100, the sought flag then the found flag, and
        // both are zeroed on completion. Copying resumes at 220, so output and input positions
        // stay aligned only when 100 + 2 * UKUPAN_BROJ_PREDMETA equals 220.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (levelZavrsen == 1)
            {
                docStringForEdit += "00";
            }
            else
            {
                docStringForEdit += Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
                docStringForEdit += Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }

        for (int i = 220; i < 300; i++) docStringForEdit += PlayerDocFileString[i];



        // One star digit per level starts at 300, and only this level's digit (index brojLevela -
        // 1) can change, only upward and only on completion. Example: stored 2 with 3 earned
        // writes 3; with 1 earned, 2 is kept. Copying resumes at 420, which aligns only when
        // UKUPAN_BROJ_NIVOA is 120.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela - 1)
            {
                if (levelZavrsen == 1)
                {
                    int istorijskiMaxZaOveZvezdice = PlayerDocFileString[300 + i] - 48;
                    if (currentPlayerOsvojenBrojZvezdica > istorijskiMaxZaOveZvezdice)
                    {
                        docStringForEdit += Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        docStringForEdit += PlayerDocFileString[300 + i];
                    }
                }
                else
                {
                    docStringForEdit += PlayerDocFileString[300 + i];
                }
            }
            else
                docStringForEdit += PlayerDocFileString[300 + i];
        }

        for (int i = 420; i < 1000; i++) docStringForEdit += PlayerDocFileString[i];

        // Each level has ten characters from 1000, stepping by UKUPAN_BROJ_REDOVA_U_MENIJU. Since
        // ten characters are appended per level, the step must be 10 for positions to match, and
        // copying resumes at 2200. On completion the seven-digit best score is replaced when
        // beaten, followed by "000" in characters 7 to 9 of that entry; otherwise all ten are
        // copied.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela - 1 && levelZavrsen == 1)
            {
                int istorijskiMaxBrojPoena = 1000000 * (PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i] - 48)
                                                    + 100000 * (PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1] - 48)
                                                    + 10000 * (PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2] - 48)
                                                    + 1000 * (PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3] - 48)
                                                    + 100 * (PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4] - 48)
                                                    + 10 * (PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5] - 48)
                                                    + (PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6] - 48);
                if (currentPlayerBrojPoena > istorijskiMaxBrojPoena)
                {
                    brojOstatak = currentPlayerBrojPoena;
                    a = brojOstatak / 1000000;
                    brojOstatak = brojOstatak % 1000000;
                    b = brojOstatak / 100000;
                    brojOstatak = brojOstatak % 100000;
                    c = brojOstatak / 10000;
                    brojOstatak = brojOstatak % 10000;
                    d = brojOstatak / 1000;
                    brojOstatak = brojOstatak % 1000;
                    e = brojOstatak / 100;
                    brojOstatak = brojOstatak % 100;
                    f = brojOstatak / 10;
                    brojOstatak = brojOstatak % 10;
                    g = brojOstatak;
                    docStringForEdit += Convert.ToString(a);
                    docStringForEdit += Convert.ToString(b);
                    docStringForEdit += Convert.ToString(c);
                    docStringForEdit += Convert.ToString(d);
                    docStringForEdit += Convert.ToString(e);
                    docStringForEdit += Convert.ToString(f);
                    docStringForEdit += Convert.ToString(g);
                    docStringForEdit += "000";
                }
                else
                {
                    docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i];
                    docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1];
                    docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2];
                    docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3];
                    docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4];
                    docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5];
                    docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6];
                    docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 7];
                    docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 8];
                    docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 9];
                }
            }
            else
            {
                docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i];
                docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1];
                docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2];
                docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3];
                docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4];
                docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5];
                docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6];
                docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 7];
                docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 8];
                docStringForEdit += PlayerDocFileString[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 9];
            }
            
        }

        // Everything from 2200 to the end of the file is kept as it was.
        for (int i = 2200; i < PlayerDocFileString.Length; i++)
        {
            docStringForEdit += PlayerDocFileString[i];
        }

        // The whole file is replaced in one write, at the same path the read used, built from
        // activePlayerIndex.
        File.WriteAllText(docpath + "/" + "Player" + Convert.ToString(activePlayerIndex + 1) + ".text", docStringForEdit);

    }

    /// <summary>
    /// Loads this level's state from the fixed positions that UpdateFileOAktivnomIgracu writes:
    /// points at 26 to 32, remaining seconds at 33 to 36, mode at 37, item pairs from 100, and this
    /// level's stars at 300 + brojLevela - 1. Both brojLevela and activePlayerIndex must be set
    /// before the call.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        string playerReadDocFileString = File.ReadAllText(docpath + "/" + "Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        currentPlayerBrojPoena = 1000000* (playerReadDocFileString[26] - 48) + 100000 * (playerReadDocFileString[27] - 48)
                                                           + 10000* (playerReadDocFileString[28] - 48) + 1000 * (playerReadDocFileString[29] - 48)
                                                           + 100 * (playerReadDocFileString[30] - 48) + 10 * (playerReadDocFileString[31] - 48)
                                                           +(playerReadDocFileString[32] - 48);
        currentPlayerPreostaloVreme = 600 * (playerReadDocFileString[33] - 48) + 60 * (playerReadDocFileString[34] - 48)
                                                            + 10 * (playerReadDocFileString[35] - 48) + (playerReadDocFileString[36] - 48);
        // The float copy starts equal to the whole seconds read, so both time values agree right
        // after loading.
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        //Ovde cita da li je Player u levelu toggle into Timed Mode mogao biti ukljucen ili iskljucen za tog igraca
        currentPlayerTimedRelaxedMode = playerReadDocFileString[37]- 48;
        //Sad u pocetku nivoa setuj toggle na isti nacin
        if (currentPlayerTimedRelaxedMode == 0)
        {
            // Assigning isOn raises the Toggle's onValueChanged event when the value changes, so
            // listeners can run during loading. Any nonzero mode digit switches the toggle on.
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Item i's sought flag is at 100 + 2i and its found flag at 101 + 2i; for i = 3 these
            // are 106 and 107.
            currentPlayerDaLiSeTraziDatiPredmet[i] = playerReadDocFileString[100 + 2 * i] - 48;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = playerReadDocFileString[100 + (2 * i + 1)] - 48;
        }
        currentPlayerOsvojenBrojZvezdica = playerReadDocFileString[300 + brojLevela - 1] - 48;
    }

    /// <summary>
    /// Reads only the mode character at 37 and mirrors it onto the toggle, leaving every other
    /// field alone.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string playerReadDocFileString = File.ReadAllText(docpath + "/" + "Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        // Ovde citaj da li je Player u levelu toggle into Timed Mode mogao biti ukljucen ili iskljucen za tog igraca
        currentPlayerTimedRelaxedMode = playerReadDocFileString[37]- 48;
        //Sad u pocetku nivoa setuj toggle na isti nacin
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
    /// Sets the zero-based index that names the file, so 0 reads and writes Player1.text. It must
    /// be called before any of the file methods.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }
    
    
}
