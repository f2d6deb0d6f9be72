/*
 * Runs the hint animation and saves and loads a player's progress. PostaviPocenteVrednostiZaHint
 * picks a random object that is still searched for and not yet found, and resets eight star
 * sprites. AnimirajHint then moves each star through three stages in turn: fly to the object,
 * circle it, fade out. UpdateFileOAktivnomIgracu rewrites the player's save file, a fixed-position
 * text of digit characters, field by field; UzmiPodatkeOProgresuIgracaIzFajla and
 * UzmiPodatkeOTimedRelaxedMode read fields back from it. The save file is chosen by
 * activePlayerIndex, so ProslediIndexAktivnogIgraca has to set it before any file method runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level08 : MonoBehaviour {

    #region functions

    /// <summary>
    /// Advances the hint by one frame using Time.deltaTime, and does nothing while hintUToku is
    /// false. Each of the eight stars is in at most one stage at a time, marked by
    /// animacija1HintUToku, animacija2HintUToku or animacija3HintUToku. Each stage has its own
    /// timer.
    /// </summary>
    public void AnimirajHint()
    {
        if (hintUToku==true)
        {
            timeOfAnimationHintTotal+=Time.deltaTime;
            // The target is read again every frame from the current object positions, so the stars
            // follow the object if it moves during the hint.
            krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
            krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
            for (int i=0;i<8;i++)
            {
                if (animacija1HintUToku[i]==true)
                {
                    // Star i waits i * KASNJENJE_ZVEZDICE seconds before it appears, which
                    // staggers the stars into a trail; its timer still runs while it waits.
                    if (timeOfAnimationHint1[i]>=i*KASNJENJE_ZVEZDICE)
                    {
                        // The flight takes two seconds: the fraction (t - i*KASNJENJE_ZVEZDICE) /
                        // 2 goes from 0 to 1 along the straight line, and a sine with three full
                        // cycles over the flight adds a wobble of 50 * vrednostZumiranja. At
                        // fraction 0.5 the star is halfway and sin(3π) is 0, so it sits exactly on
                        // the line.
                        trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + ( krajnjaPozicijaXHint - pocetnaPozicijaXHint ) * ( (timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE) / 2.0f ) + vrednostZumiranja * 50 * Mathf.Sin( 3*2*Mathf.PI * ( (timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE) / 2.0f ) );
                        // The Y end point is 50 units below the target. This matches where the
                        // orbit in stage two starts, since the orbit puts the star at Y minus 50 *
                        // vrednostZumiranja when its angle is zero.
                        trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + ( krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50) * ( (timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE) / 2.0f ) + vrednostZumiranja * 50 * Mathf.Sin( 3*2*Mathf.PI * ( (timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE) / 2.0f ) );
                        // The opacity pulses between SCALE_NORMAL_LEPTIR and SCALE_NORMAL_LEPTIR +
                        // 0.3 times the star's base alpha, and the phase is offset per star.
                        float currentalphaZvezdiceZaHint = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + 0.3f * Mathf.Abs(Mathf.Cos(5 * timeOfAnimationHint1[i] + i*KASNJENJE_ZVEZDICE)));
                        zvezdicaZaHint[i].SetActive(true);
                        zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0);
                        zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0);
                        // Every star uses the shared total time for its spin, so all stars turn in
                        // step whatever stage they are in.
                        zvezdicaZaHint[i].transform.localEulerAngles = new Vector3 (0,0,-BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal );
                        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (1,1,1,currentalphaZvezdiceZaHint);
                    }
                    timeOfAnimationHint1[i] += Time.deltaTime;

                    // The time past the two-second flight carries into stage two. For example,
                    // with i*KASNJENJE_ZVEZDICE at 0.4 and the timer at 2.45, stage two starts at
                    // 0.05 instead of 0.
                    if (timeOfAnimationHint1[i]>2.0f+i*KASNJENJE_ZVEZDICE)
                    {
                        animacija1HintUToku[i] = false;
                        animacija2HintUToku[i] = true;
                        timeOfAnimationHint2[i] = timeOfAnimationHint1[i]-2.0f-i*KASNJENJE_ZVEZDICE;
                        timeOfAnimationHint1[i] = 0;
                    }
                    // After the switch above, the stage-one timer is back at zero, so this test
                    // fails and the star does not fall back into stage one.
                    if (timeOfAnimationHint1[i]>i*KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i]<=2.0f+i*KASNJENJE_ZVEZDICE)
                    {
                        animacija1HintUToku[i] = true;
                    }
                }
                //////////////////////
                else if (animacija2HintUToku[i]==true)
                {
                    // Stage two circles the target at radius 50 * vrednostZumiranja. Sine for X
                    // and cosine for Y start the circle directly below the target, and
                    // VREME_OKRETANJA_ZVEZDICE_HINT2 sets how fast it turns.
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint -  vrednostZumiranja * 50.0f * Mathf.Sin(2.0f*timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint -  vrednostZumiranja * 50.0f * Mathf.Cos(2.0f*timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
                    float currentalphaZvezdiceZaHint = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + 0.3f * Mathf.Abs(Mathf.Cos(5 * timeOfAnimationHint1[i] + i*KASNJENJE_ZVEZDICE)));
                    zvezdicaZaHint[i].SetActive(true);
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3 (0,0,-BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal );
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (1,1,1,currentalphaZvezdiceZaHint);

                    timeOfAnimationHint2[i] += Time.deltaTime;

                    // After five seconds of circling, the timer value is handed over as is, so
                    // stage three starts just above 5 and keeps circling on the same path without
                    // a jump.
                    if (timeOfAnimationHint2[i]>5.0f)
                    {
                        animacija2HintUToku[i] = false;
                        animacija3HintUToku[i] = true;
                        timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
                        timeOfAnimationHint2[i] = 0;
                    }
                }
                //////////////////////
                else if (animacija3HintUToku[i]==true)
                {
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint -  vrednostZumiranja * 50.0f * Mathf.Sin(2.0f*timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint -  vrednostZumiranja * 50.0f * Mathf.Cos(2.0f*timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
                    // The fade runs from the base alpha down by 0.5 per second, counted from
                    // second 5. A base alpha of 1 gives 0.5 at 6 s and 0 at 7 s; the clamp keeps
                    // it from going negative.
                    float currentalphaZvezdiceZaHint = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5) / 2.0f;
                    if (currentalphaZvezdiceZaHint<=0)
                    {
                        currentalphaZvezdiceZaHint = 0;
                    }
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3 (0,0,-BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal );
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (1,1,1,currentalphaZvezdiceZaHint);

                    timeOfAnimationHint3[i] += Time.deltaTime;

                    // At seven seconds the star is hidden and leaves every stage.
                    if (timeOfAnimationHint3[i]>=7.0f)
                    {
                        zvezdicaZaHint[i].SetActive(false);
                        // Only the last star ends the whole hint. With increasing delays it starts
                        // last and so finishes last; the other stars simply stay hidden until
                        // then.
                        if (i==7)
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
    /// True when at least one object is searched for (1) and not yet found (0). This is the same
    /// test LevelCompleted uses, so the two always return opposite results.
    /// </summary>
    public bool DaLiPostojiHintUProstoriji ()
    {
        bool daLi = false;
        int brojac = 0;
        for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0)
            {
                brojac++;
            }
        }
        if (brojac>0)
        {
            daLi=true;
        }
        return daLi;
    }

    /// <summary>
    /// Prepares a new hint when there is something to point at: all eight stars go to stage one at
    /// the start point with zeroed timers. It does not set hintUToku, and AnimirajHint only runs
    /// while that flag is true. With nothing left to find, it only clears the stages and timers.
    /// </summary>
    public void PostaviPocenteVrednostiZaHint()
    {
        if (DaLiPostojiHintUProstoriji())
        {
            for (int i=0;i<8;i++)
            {
                if (i==0)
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

            pocetnaPozicijaXHint = -927;
            pocetnaPozicijaYHint = -512;
            int brojacDostupnihPredmeta =0;
            int brojacUpisaZaIngame = 0;
            // The collected indices fill this array in order, so the number of
            // searched-but-unfound objects must not exceed UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, or
            // the write throws IndexOutOfRangeException.
            int [] redniBrojeviPredmetaZaHint = new int [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
            for (int j=0;j<UKUPAN_BROJ_PREDMETA;j++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[j]==1 && currentPlayerDaLiJeNadjenDatiPredmet[j]==0)
                {
                    redniBrojeviPredmetaZaHint[brojacUpisaZaIngame] = j;
                    brojacUpisaZaIngame++;
                    brojacDostupnihPredmeta++;
                }
            }
            // The integer overload of Unity's Random.Range excludes the upper bound, so this picks
            // 0..count-1. The DaLiPostojiHintUProstoriji check above guarantees a count of at
            // least one.
            int hintIzBrojaDostupnihPredmeta = Random.Range(0,brojacDostupnihPredmeta);

            krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojeviPredmetaZaHint[hintIzBrojaDostupnihPredmeta]];
            krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojeviPredmetaZaHint[hintIzBrojaDostupnihPredmeta]];
            // AnimirajHint looks up the target position through this index every frame, not
            // through the end position stored here.
            redniBrojPredmetaNaKojiPokazujeHint = redniBrojeviPredmetaZaHint[hintIzBrojaDostupnihPredmeta];
            for (int i=0;i<8;i++)
            {
                trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
                trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
            }
            for (int i=0;i<8;i++)
            {
                timeOfAnimationHint1[i] = 0;
                timeOfAnimationHint2[i] = 0;
                timeOfAnimationHint3[i] = 0;
            }
            timeOfAnimationHintTotal = 0;
            trenutnoVremePunjenjaHint = 0;
            zvezdicaZaHint[0].SetActive(true);
            for (int i=0;i<8;i++)
            {
                zvezdicaZaHint[i].SetActive(true);
                // Star 0 gets the highest sorting order (100, down to 93 for star 7), so the
                // leading star is drawn above the ones trailing behind it.
                zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
            }
        }
        else
        {
            // No object is left to point at, so only the stage flags and timers are cleared; the
            // star objects keep their current state.
            for (int i=0;i<8;i++)
            {
                if (i==0)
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

            for (int i=0;i<8;i++)
            {
                timeOfAnimationHint1[i] = 0;
                timeOfAnimationHint2[i] = 0;
                timeOfAnimationHint3[i] = 0;
            }
            timeOfAnimationHintTotal = 0;

        }      
    }   

    /// <summary>
    /// Stops a running hint at once: clears every stage, parks all stars at the start position with
    /// their base alpha, and hides them. The next PostaviPocenteVrednostiZaHint then starts from a
    /// clean state.
    /// </summary>
    public void NasilnoOkoncajHint()
    {
        hintUToku = false;
        // AnimirajHint returns early while hintUToku is false, so it never reads this -100 index.
        redniBrojPredmetaNaKojiPokazujeHint = -100;

        for (int i=0;i<8;i++)
        {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }

        pocetnaPozicijaXHint = -927;
        pocetnaPozicijaYHint = -512;

        for (int i=0;i<8;i++)
        {
            trenutnaPozicijaXZvezdiceZaHint[i] = -927;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512;

            zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0);
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (1,1,1,alphaZvezdiceZaHint[i]);
            zvezdicaZaHint[i].SetActive(false);
        }

        for (int i=0;i<8;i++)
        {
            timeOfAnimationHint1[i] = 0;
            timeOfAnimationHint2[i] = 0;
            timeOfAnimationHint3[i] = 0;
        }
        timeOfAnimationHintTotal = 0;
    }

    /// <summary>
    /// True when no object remains that is searched for and unfound; with no searched objects at
    /// all it is also true.
    /// </summary>
    public bool LevelCompleted()
    {
        bool daLiJeKraj = true;

        for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0)
            {
                daLiJeKraj = false;
            }
        }

        return daLiJeKraj;
    }

    /// <summary>
    /// Builds a new save text from the old one: it copies unchanged ranges and writes fresh digit
    /// fields at their fixed positions, so each field must keep its width. With levelZavrsen 1
    /// (level finished) it keeps the best level, stars and per-level score, and clears the
    /// in-progress fields. Otherwise it stores the current score, time and object states.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        int levelZavrsenLok = levelZavrsen;
        string textFizicko;

        //promenljive za update podataka
        string textZaZapis = "A2";

        docpath = Application.persistentDataPath;
        // File.ReadAllText throws if the file is missing. Every later index assumes the text is
        // long enough (2200 characters or more), or the indexer throws IndexOutOfRangeException.
        textFizicko = File.ReadAllText( docpath + "/Player"+ System.Convert.ToString (activePlayerIndex + 1) + ".text");

        // The first two characters are always replaced by "A2", and characters 2 to 19 are copied
        // unchanged.
        for (int i=2;i<20;i++)
        {
            textZaZapis = textZaZapis + textFizicko[i];
        }

        // Splits brojLevela into three single-character digits: hundreds by 100, then tens and
        // units by UKUPAN_BROJ_REDOVA_U_MENIJU. With a divisor of ten, level 27 becomes 0, 2, 7.
        int brojOstatak = brojLevela;
        int stotine = brojOstatak / 100;
        brojOstatak = brojOstatak % 100;
        int desetice = brojOstatak / UKUPAN_BROJ_REDOVA_U_MENIJU;
        brojOstatak = brojOstatak % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int jedinice = brojOstatak;

        if (levelZavrsenLok==1)
        {
            // Each '0'..'9' character minus 48 gives its digit value, and the three are weighted
            // back into the stored level number.
            int nivoIzFajla = 100 * ((int)textFizicko[20]-48) + UKUPAN_BROJ_REDOVA_U_MENIJU * ((int)textFizicko[21]-48) + ((int)textFizicko[22]-48);
            // On completion, characters 20 to 22 keep the higher of the stored level and this
            // level; an equal value rewrites the same number.
            if (nivoIzFajla > brojLevela)
            {
                textZaZapis = textZaZapis + textFizicko[20];
                textZaZapis = textZaZapis + textFizicko[21];
                textZaZapis = textZaZapis + textFizicko[22];
            }
            else
            {
                textZaZapis = textZaZapis + System.Convert.ToString (stotine);
                textZaZapis = textZaZapis + System.Convert.ToString (desetice);
                textZaZapis = textZaZapis + System.Convert.ToString (jedinice);
            }
        }
        else
        {
            textZaZapis = textZaZapis + textFizicko[20];
            textZaZapis = textZaZapis + textFizicko[21];
            textZaZapis = textZaZapis + textFizicko[22];
        }  

        //azuriranje brojLevela

        brojOstatak = brojLevela;
        stotine = brojOstatak / 100;
        brojOstatak = brojOstatak % 100;
        desetice = brojOstatak / UKUPAN_BROJ_REDOVA_U_MENIJU;
        brojOstatak = brojOstatak % UKUPAN_BROJ_REDOVA_U_MENIJU;
        jedinice = brojOstatak;
        // Characters 23 to 25 hold the level in progress. They become "000" when the level is
        // finished, and otherwise store this level.
        if (levelZavrsenLok==1)
        {
            textZaZapis = textZaZapis + "0";
            textZaZapis = textZaZapis + "0";
            textZaZapis = textZaZapis + "0";
        }
        else
        {
            textZaZapis = textZaZapis + System.Convert.ToString (stotine);
            textZaZapis = textZaZapis + System.Convert.ToString (desetice);
            textZaZapis = textZaZapis + System.Convert.ToString (jedinice);
        }
        

        //azuriranje podataka u score

        brojOstatak = currentPlayerBrojPoena;
        // The score takes seven fixed characters at 26 to 32. A score of ten million or more gives
        // a multi-character millions part, which would shift every later field.
        int milioni = brojOstatak / 1000000;
        brojOstatak = brojOstatak % 1000000;
        int stotineHiljada = brojOstatak / 100000;
        brojOstatak = brojOstatak % 100000;
        int desetineHiljada = brojOstatak / 10000;
        brojOstatak = brojOstatak % 10000;
        int hiljade = brojOstatak / 1000;
        brojOstatak = brojOstatak % 1000;
        int stotine2 = brojOstatak / 100;
        brojOstatak = brojOstatak % 100;
        int desetice2 = brojOstatak / UKUPAN_BROJ_REDOVA_U_MENIJU;
        brojOstatak = brojOstatak % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int jedinice2 = brojOstatak;

        if (levelZavrsenLok==1)
        {
            textZaZapis = textZaZapis + "0000000";
        }
        else
        {
            textZaZapis = textZaZapis + System.Convert.ToString (milioni);
            textZaZapis = textZaZapis + System.Convert.ToString (stotineHiljada);
            textZaZapis = textZaZapis + System.Convert.ToString (desetineHiljada);
            textZaZapis = textZaZapis + System.Convert.ToString (hiljade);
            textZaZapis = textZaZapis + System.Convert.ToString (stotine2);
            textZaZapis = textZaZapis + System.Convert.ToString (desetice2);
            textZaZapis = textZaZapis + System.Convert.ToString (jedinice2);
        }

        //azuriranje preostalog vremena

        if (levelZavrsenLok==1)
        {
            // A finished level resets the stored time to the full timed-mode amount; otherwise the
            // remaining time is saved.
            brojOstatak = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            brojOstatak = currentPlayerPreostaloVreme;
        }

        // Encodes the time as four digits: tens of minutes, minutes, tens of seconds, seconds. For
        // example, with UKUPAN_BROJ_PREDMETA at 60 and UKUPAN_BROJ_REDOVA_U_MENIJU at 10, 754
        // gives minutes 12 and seconds 34, written 1, 2, 3, 4.
        int sekunde = brojOstatak % UKUPAN_BROJ_PREDMETA;
        int minuti = brojOstatak/ UKUPAN_BROJ_PREDMETA;
        stotine = minuti/ UKUPAN_BROJ_REDOVA_U_MENIJU;
        minuti = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
        desetice = minuti;
        jedinice = sekunde/ UKUPAN_BROJ_REDOVA_U_MENIJU;
        sekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
        hiljade = sekunde;

        textZaZapis = textZaZapis + System.Convert.ToString (stotine);
        textZaZapis = textZaZapis + System.Convert.ToString (desetice);
        textZaZapis = textZaZapis + System.Convert.ToString (jedinice);
        textZaZapis = textZaZapis + System.Convert.ToString (hiljade);

        //azuriranje TimedRelaxedMode
        brojOstatak = currentPlayerTimedRelaxedMode;
        // Character 37 holds the mode as one digit, so the value must stay within 0..9 to keep the
        // layout.
        textZaZapis = textZaZapis + System.Convert.ToString (brojOstatak);


        // Characters 38 to 40 are copied unchanged.
        textZaZapis = textZaZapis + textFizicko[38];
        textZaZapis = textZaZapis + textFizicko[39];
        textZaZapis = textZaZapis + textFizicko[40];

        //azuriranje LastPlayerMenu stringa

        brojOstatak = brojLevela;
        stotine = brojOstatak / 100;
        brojOstatak = brojOstatak % 100;
        desetice = brojOstatak / UKUPAN_BROJ_REDOVA_U_MENIJU;
        brojOstatak = brojOstatak % UKUPAN_BROJ_REDOVA_U_MENIJU;
        jedinice = brojOstatak;
        // Characters 41 to 43 always get the current level, whether or not it was finished.
        textZaZapis = textZaZapis + System.Convert.ToString (stotine);
        textZaZapis = textZaZapis + System.Convert.ToString (desetice);
        textZaZapis = textZaZapis + System.Convert.ToString (jedinice);

        // Characters 44 to 99 are copied unchanged.
        for(int i=44;i<100;i++)
        {
            textZaZapis = textZaZapis + textFizicko[i];
        }

        // From index 100, each object takes two digits: searched, then found. A finished level
        // clears them all to "00".
        for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
        {
            if (levelZavrsenLok==1)
            {
                textZaZapis = textZaZapis + "00";
            }
            else
            {
                textZaZapis = textZaZapis + System.Convert.ToString (currentPlayerDaLiSeTraziDatiPredmet[i]);
                textZaZapis = textZaZapis + System.Convert.ToString (currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }

        // Characters 220 to 299 are copied unchanged.
        for (int i=220;i<300;i++)
        {
            textZaZapis = textZaZapis + textFizicko[i];
        }
            
            // From index 300, each level has one star digit. Only the current level's digit can
            // change, and only on completion with a higher star count.
            for (int i=0;i<UKUPAN_BROJ_NIVOA;i++)
            {
                if (i==brojLevela-1)
                {
                    if (levelZavrsenLok==1)
                    {
                        int brojZvezdicaIzFajla = (int)textFizicko[300 + i] - 48;;
                        if (currentPlayerOsvojenBrojZvezdica > brojZvezdicaIzFajla)
                        {
                            textZaZapis = textZaZapis + System.Convert.ToString (currentPlayerOsvojenBrojZvezdica);
                        }
                        else
                        {
                            textZaZapis = textZaZapis + textFizicko[300 + i];
                        }
                    }
                    else
                    {
                        textZaZapis = textZaZapis + textFizicko[300 + i];
                    }
                }
                else
                {
                    textZaZapis = textZaZapis + textFizicko[300 + i];
                }
            }
            
        

        // Characters 420 to 999 are copied unchanged.
        for (int i=420;i<1000;i++)
        {
            textZaZapis = textZaZapis + textFizicko[i];
        }

        // Each level's score block starts at 1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i, and exactly
        // ten characters are copied or written for it.
        for (int i=0;i<UKUPAN_BROJ_NIVOA;i++)
        {
            if (i==brojLevela-1 && levelZavrsenLok==1)
            {
                // Reads the stored best score for this level from the first seven digit characters
                // of its block.
                int brojPoenaIzFajla = 1000000 * ((int)textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i]-48) + 100000*((int)textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1]-48)
                    + 10000 * ((int)textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2]-48) + 1000*((int)textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3]-48)
                    + 100 * ((int)textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4]-48) + UKUPAN_BROJ_REDOVA_U_MENIJU*((int)textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5]-48) + ((int)textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6]-48);
                if (currentPlayerBrojPoena > brojPoenaIzFajla)
                {
                    brojOstatak = currentPlayerBrojPoena;
                    milioni = brojOstatak / 1000000;
                    brojOstatak = brojOstatak % 1000000;
                    stotineHiljada = brojOstatak / 100000;
                    brojOstatak = brojOstatak % 100000;
                    desetineHiljada = brojOstatak / 10000;
                    brojOstatak = brojOstatak % 10000;
                    hiljade = brojOstatak / 1000;
                    brojOstatak = brojOstatak % 1000;
                    stotine2 = brojOstatak / 100;
                    brojOstatak = brojOstatak % 100;
                    desetice2 = brojOstatak / UKUPAN_BROJ_REDOVA_U_MENIJU;
                    brojOstatak = brojOstatak % UKUPAN_BROJ_REDOVA_U_MENIJU;
                    jedinice2 = brojOstatak;

                    textZaZapis = textZaZapis + System.Convert.ToString (milioni);
                    textZaZapis = textZaZapis + System.Convert.ToString (stotineHiljada);
                    textZaZapis = textZaZapis + System.Convert.ToString (desetineHiljada);
                    textZaZapis = textZaZapis + System.Convert.ToString (hiljade);
                    textZaZapis = textZaZapis + System.Convert.ToString (stotine2);
                    textZaZapis = textZaZapis + System.Convert.ToString (desetice2);
                    textZaZapis = textZaZapis + System.Convert.ToString (jedinice2);
                    // A new best score fills the block's last three characters with "000", so the
                    // block stays ten characters wide.
                    textZaZapis = textZaZapis + "000";
                }
                else
                {
                    textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i];
                    textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1];
                    textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2];
                    textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3];
                    textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4];
                    textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5];
                    textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6];
                    textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 7];
                    textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 8];
                    textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 9];
                }
            }
            else
            {
                textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i];
                textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1];
                textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2];
                textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3];
                textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4];
                textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5];
                textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6];
                textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 7];
                textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 8];
                textZaZapis = textZaZapis + textFizicko[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 9];
            }

        }

        // Everything from index 2200 to the end of the old text is copied unchanged.
        for (int i=2200;i<textFizicko.Length;i++)
        {
            textZaZapis = textZaZapis + textFizicko[i];
        }
        
        // Overwrites the whole file with the rebuilt text.
        File.WriteAllText(docpath + "/Player"+ System.Convert.ToString (activePlayerIndex + 1) + ".text",textZaZapis);
    }


    /// <summary>
    /// Loads the in-progress state of the active player from the save file: score, remaining time,
    /// mode and the toggle that shows it, object states, and the star count for brojLevela.
    /// brojLevela must therefore be set, and be at least 1, before this is called.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        string textFizicko = File.ReadAllText( docpath + "/Player"+ System.Convert.ToString (activePlayerIndex + 1) + ".text");

        // Rebuilds the seven score digits at 26 to 32. The hundreds digit is read from the
        // position given by MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED.
        currentPlayerBrojPoena = 1000000 * ((int)textFizicko[26]-48) + 100000 * ((int)textFizicko[27]-48) + 10000 * ((int)textFizicko[28]-48) + 1000 * ((int)textFizicko[29]-48) + 100 * ((int)textFizicko[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED]-48) + UKUPAN_BROJ_REDOVA_U_MENIJU * ((int)textFizicko[31]-48) + ((int)textFizicko[32]-48);
        // Reverses the four-digit time encoding: 600 per tens-of-minutes digit,
        // UKUPAN_BROJ_PREDMETA per minute digit, UKUPAN_BROJ_REDOVA_U_MENIJU per tens-of-seconds
        // digit, plus the seconds digit.
        currentPlayerPreostaloVreme = 600 * ((int)textFizicko[33]-48) + UKUPAN_BROJ_PREDMETA * ((int)textFizicko[34]-48) + UKUPAN_BROJ_REDOVA_U_MENIJU * ((int)textFizicko[35]-48) + ((int)textFizicko[36]-48);
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
        // Mode 0 turns the toggle off, and any other digit turns it on.
        currentPlayerTimedRelaxedMode = (int)textFizicko[37]-48;
        if (currentPlayerTimedRelaxedMode==0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }
        for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
        {
            // Reads the searched and found digits of each object from the pairs starting at index
            // 100, in the same order they are written.
            currentPlayerDaLiSeTraziDatiPredmet[i] = (int)textFizicko[100 + 2*i]-48;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = (int)textFizicko[100 + 2*i+1]-48;
        }
        currentPlayerOsvojenBrojZvezdica = (int)textFizicko[300+ brojLevela-1]-48;
    }

    /// <summary>
    /// Reads only the mode digit at index 37 and syncs the toggle to it, leaving all other progress
    /// untouched.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string textFizicko = File.ReadAllText( docpath + "/Player"+ System.Convert.ToString (activePlayerIndex + 1) + ".text");

        currentPlayerTimedRelaxedMode = (int)textFizicko[37]-48;
        if (currentPlayerTimedRelaxedMode==0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }
    }

    /// <summary>
    /// Sets the player index that every file method turns into the name Player&lt;index+1&gt;.text,
    /// so index 0 selects Player1.text.
    /// </summary>
    public void ProslediIndexAktivnogIgraca (int ind)
    {
        activePlayerIndex = ind;
    }
    #endregion
}
