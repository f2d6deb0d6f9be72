/*
 * Runs the end-of-level score tally and two overlay popups as per-frame steps; the caller keeps
 * calling each step until it returns true. The tally drains the remaining score, and in timed mode
 * the remaining time converted to points, into the level-completed total. It launches small stars
 * along sine-bent paths and delays each batch of points so the total rises as they land, and
 * passing point thresholds pops in up to three big stars. The watch-out and relaxed-mode popups
 * fade in from black and out again over 0.25 s on their own timers, which must be zeroed through
 * the SetTimeOf... methods before each fade. Hover and click helpers swap the OK button's sprite
 * and report whether a given object is that button.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level09 : MonoBehaviour {

    /// <summary>
    /// Call once per frame until it returns true; it keeps all progress in fields, and
    /// SetNaInicijalnoParametreVelikihZvezdica must run before a new tally so the big-star flags
    /// start cleared. Each call moves points, schedules delayed additions, launches and animates
    /// small stars, grows big stars, refreshes the texts, and finally checks whether every
    /// animation and pending addition has finished.
    /// </summary>
    public bool LevelFinishedAnimirajPrebacivanjePoena()
    {
        //return to calling script:
        bool returnToCallingScript = false;
        // Read once so every timer and rate in this call advances by the same step.
        float deltaTime = Time.deltaTime;
        //----------------------- animiranje brojeva
        int brojPoenaKojiSeDodajeSad = (int)(4000.0f * deltaTime);  //animira se brzinom od 4000 poena u sekundi
        // Clamping stops the displayed score from going below zero on the last frame, e.g. 30 left
        // with 66 due moves just 30.
        if (brojPoenaKojiSeDodajeSad > brojPoenaKojiSePrikazujuUScore)
            brojPoenaKojiSeDodajeSad = brojPoenaKojiSePrikazujuUScore;

        brojPoenaKojiSePrikazujuUScore -= brojPoenaKojiSeDodajeSad;

        ukupanPrebaceniBrojPoena += brojPoenaKojiSeDodajeSad;

        // Each non-empty batch gets its own wait slot so it reaches the level-completed total only
        // after one small-star flight time has passed.
        if (brojPoenaKojiSeDodajeSad > 0)
        {
            // The wait loop below runs in this same call and subtracts deltaTime at once, so
            // adding deltaTime here makes the effective wait equal the flight time.
            vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
            brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiSeDodajeSad;
            uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
            // Slots are used in order, one per frame that moves points, and indexZaCekanje is not
            // reset in this file.
            indexZaCekanje++;
        }
        else if (currentPlayerTimedRelaxedMode == 0)  //ako je aktiviran TimedMode
        {
            // The time branch is reached only once no score points moved this frame.
            vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;

            // At 60 fps, 400 * 0.0167 truncates to 6 time units drained per frame, each worth
            // BROJ_POENA_ZA_JEDNU_SEKUNDU points.
            int brojSekundiUFrejmu = (int)(400.0f * deltaTime);  //animira se brzinom 400 sekundi u sekundi
            // Same clamp as the score branch, so the time display stops at zero.
            if (brojSekundiUFrejmu > vremeKojeSePrikazujeUTime)
                brojSekundiUFrejmu = vremeKojeSePrikazujeUTime;

            vremeKojeSePrikazujeUTime -= brojSekundiUFrejmu;
            // Points are queued whenever some time was drained in this frame.
            if (brojSekundiUFrejmu > 0)
            {
                // Time units become points here and are counted toward ukupanPrebaceniBrojPoena,
                // which picks the target of the next flying star.
                brojPoenaKojiSeDodajeSad = brojSekundiUFrejmu * BROJ_POENA_ZA_JEDNU_SEKUNDU;
                ukupanPrebaceniBrojPoena += brojPoenaKojiSeDodajeSad;
                brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiSeDodajeSad;
                uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                indexZaCekanje++;
            }
        }
        //----
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
            // Counts down every active slot; when a slot's wait goes negative its batch is added
            // to brojPoenaIgracaLevelCompleted and the slot is freed, so that total lags the
            // drained score by the flight time.
            if (uTokuVremeZaCekanjeZaPrikazPoena[i])
            {
                vremeCekanjaZaPrikazPoena[i] -= deltaTime;
                if (vremeCekanjaZaPrikazPoena[i] < 0.0f)
                {
                    vremeCekanjaZaPrikazPoena[i] = 0.0f;
                    uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
                    //prebacuj se poeni u LevelCompleted koji se na sceni ispisuju
                    brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
                    brojPoenaKojiPrebacujemoUFrame[i] = 0;
                }
                    
            }
        }

        //------
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= deltaTime;
        // While score remains, a small star leaves every 0.1 s; once the score is empty, the else
        // branch launches stars from the time display instead, in timed mode only.
        if (brojPoenaKojiSePrikazujuUScore > 0) //ispustaj zvezdice dok ima poena
        {
            if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)
            {
                preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
                // The index is advanced before use here, unlike the time-star index below, which
                // is used first and advanced after.
                indexPoslednjeIspusteneZvezdiceScore++;
                animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
                zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
                // The star's landing point follows the running transferred total: up to 1000 it
                // lands at the first big star, above 1000 and up to BROJ_POENA_DVE_ZVEZDICE at
                // (0,0), and above that at the third big star's X.
                if (ukupanPrebaceniBrojPoena <= 1000)
                {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
                }
                if (ukupanPrebaceniBrojPoena > 1000 && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
                {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
                }
                if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
                }
            }
                
        }
        else //ispustaj sad zvezdice iz TimeLevelCompleted ako je ukljucen TimedMode i dok ima jos vremena
            {
                // Requires timed mode, time left on the display, and the shared 0.1 s launch timer
                // to have expired.
                if ((currentPlayerTimedRelaxedMode == 0) && (vremeKojeSePrikazujeUTime > 0) && (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f))
                {
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
                    animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
                    zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
                    // Same threshold rule as for score stars, so time stars land where the current
                    // transferred total points.
                    if (ukupanPrebaceniBrojPoena <= 1000)
                    {
                        krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
                    }
                    if (ukupanPrebaceniBrojPoena > 1000 && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
                    {
                        krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
                        krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
                    }
                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                    {
                        krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
                    }
                    indexPoslednjeIspusteneZvezdiceTime++;
                }
            }

        // Advances every flying score star; after
        // UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME the star is hidden and its slot can be
        // reused for a later launch.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            if (animacijaUTokuScoreLevelCompleted[i])
            {
                timeOfAnimationZvezdicaIzScore[i] += deltaTime;
                if (timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                {
                    animacijaUTokuScoreLevelCompleted[i] = false;
                    timeOfAnimationZvezdicaIzScore[i] = 0.0f;
                    zvezdicaScore[i].SetActive(false);
                }
                else
                {
                    // The sine is 0 at the start and near 0 at the end, peaking at mid-flight, so
                    // the path bows sideways and still ends on the target; at half the flight time
                    // the offset is the full amplitude.
                    float pomakPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                    // X moves linearly from the start position to the target, with the bow
                    // subtracted and scaled by progress; score stars bow to the negative side.
                    trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + ((-pomakPutanjeX) + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    // Y goes linearly from 544 to the target Y; with target -40 it is at 252
                    // halfway through.
                    trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0.0f);
                    // Alpha falls from 1 at launch to 0.5 at the end of the flight.
                    alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    if (alphaZvezdiceIzScore[i] < 0.0f)
                        alphaZvezdiceIzScore[i] = 0.0f;
                    zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);
                }
                    
            }
        }
        // Same motion as the score stars, but starting from X 697 and bowing to the positive side.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            if (animacijaUTokuTimeLevelCompleted[i])
            {
                timeOfAnimationZvezdicaIzTime[i] += deltaTime;
                if (timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                {
                    animacijaUTokuTimeLevelCompleted[i] = false;
                    timeOfAnimationZvezdicaIzTime[i] = 0.0f;
                    zvezdicaTime[i].SetActive(false);
                }
                else
                {
                    float pomakPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                    trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f + ((pomakPutanjeX) + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697.0f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0.0f);
                    alphaZvezdiceIzTime[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    if (alphaZvezdiceIzTime[i] < 0.0f)
                        alphaZvezdiceIzTime[i] = 0.0f;
                    zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);
                }
            }
        }

        //colors for the 3 stars
        if ((!postavljenaZvezdica1) && (brojPoenaIgracaLevelCompleted >= 1000) && (!animiranjeZvezdice1UToku))
        {
            // brojZvezdica is overwritten upward as each threshold is crossed, so it holds the
            // highest star earned.
            brojZvezdica = 1;
            zvezdica1Velika.SetActive(true);
            timeOfAnimationZvezdica1 = 0.0f;
            sizeZvezdice1 = 0.0f;
            alphaZvezdice1 = 0.5f;
            animiranjeZvezdice1UToku = true;
        }

        // Over 0.5 s the star scales from 0 to UVECANJE_ZVEZDICE123 and alpha from 0.5 to 1; at
        // 0.25 s it is half size with alpha 0.75.
        if ((!postavljenaZvezdica1) && animiranjeZvezdice1UToku)
        {
            timeOfAnimationZvezdica1 += deltaTime;
            if (timeOfAnimationZvezdica1 <= 0.5f)
            {
                sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
                if (sizeZvezdice1 > UVECANJE_ZVEZDICE123)
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
                if (alphaZvezdice1 > 1.0f)
                    alphaZvezdice1 = 1.0f;
            }
            else
            {
                // Past 0.5 s the values snap to their final state and the star is marked as
                // placed, so this block stops running.
                postavljenaZvezdica1 = true;
                sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                alphaZvezdice1 = 1.0f;
                animiranjeZvezdice1UToku = false;
            }
            zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice1);
            zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1.0f);
        }

        // Second big star: same growth, started at BROJ_POENA_DVE_ZVEZDICE landed points.
        if ((!postavljenaZvezdica2) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE) && (!animiranjeZvezdice2UToku))
        {
            brojZvezdica = 2;
            zvezdica2Velika.SetActive(true);
            timeOfAnimationZvezdica2 = 0.0f;
            sizeZvezdice2 = 0.0f;
            alphaZvezdice2 = 0.5f;
            animiranjeZvezdice2UToku = true;
        }

        if ((!postavljenaZvezdica2) && animiranjeZvezdice2UToku)
        {
            timeOfAnimationZvezdica2 += deltaTime;
            if (timeOfAnimationZvezdica2 <= 0.5f)
            {
                sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
                if (sizeZvezdice2 > UVECANJE_ZVEZDICE123)
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
                if (alphaZvezdice2 > 1.0f)
                    alphaZvezdice2 = 1.0f;
            }
            else
            {
                postavljenaZvezdica2 = true;
                sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                alphaZvezdice2 = 1.0f;
                animiranjeZvezdice2UToku = false;
            }
            zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice2);
            zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1.0f);
        }

        // Third big star: same growth, started at BROJ_POENA_TRI_ZVEZDICE landed points.
        if ((!postavljenaZvezdica3) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE) && (!animiranjeZvezdice3UToku))
        {
            brojZvezdica = 3;
            zvezdica3Velika.SetActive(true);
            timeOfAnimationZvezdica3 = 0.0f;
            sizeZvezdice3 = 0.0f;
            alphaZvezdice3 = 0.5f;
            animiranjeZvezdice3UToku = true;
        }

        if ((!postavljenaZvezdica3) && animiranjeZvezdice3UToku)
        {
            timeOfAnimationZvezdica3 += deltaTime;
            if (timeOfAnimationZvezdica3 <= 0.5f)
            {
                sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
                if (sizeZvezdice3 > UVECANJE_ZVEZDICE123)
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
                if (alphaZvezdice3 > 1.0f)
                    alphaZvezdice3 = 1.0f;
            }
            else
            {
                postavljenaZvezdica3 = true;
                sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                alphaZvezdice3 = 1.0f;
                animiranjeZvezdice3UToku = false;
            }
            zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice3);
            zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1.0f);
        }

        // These three flags are recomputed from scratch each frame by scanning all slots, so they
        // are true only while something is still flying or waiting.
        animiranjeUTokuIzScore = false;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            if (animacijaUTokuScoreLevelCompleted[i])
            {
                animiranjeUTokuIzScore = true;
            }
        }

        animiranjeUTokuIzTime = false;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            if (animacijaUTokuTimeLevelCompleted[i])
            {
                animiranjeUTokuIzTime = true;
            }
        }

        cekamoPrikazPoena = false;
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            if (uTokuVremeZaCekanjeZaPrikazPoena[i])
                cekamoPrikazPoena = true;
        }

        //--------------------
        textScore.text = Convert.ToString(brojPoenaKojiSePrikazujuUScore);
        textLevelCompleted.text = Convert.ToString(brojPoenaIgracaLevelCompleted);
        //----
        int minuti = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
        int sekunde = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;
        int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
        int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
        textTime.text = "Time:   " + Convert.ToString(desetineMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(desetineSekundi) + Convert.ToString(jediniceSekundi);


        //leveldone je true kad nema vishe animiranja poena iz score i iz preostalog time-a + kad nema jos neke animacije sa zvezdicama u toku   
        if (!animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku)
        {
            returnToCallingScript = true;
            // The final score and star count are copied to the player fields only on the finishing
            // frame.
            currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
            currentPlayerOsvojenBrojZvezdica = brojZvezdica;
        }
        else
        {
            returnToCallingScript = false;
        }

        return returnToCallingScript;
    }

    /// <summary>
    /// Clears the big-star state; without it the postavljena flags from an earlier tally would
    /// block the stars from appearing again. The size and alpha set here are replaced when each
    /// star's growth starts.
    /// </summary>
    public void SetNaInicijalnoParametreVelikihZvezdica()
    {
        postavljenaZvezdica1 = false;
        postavljenaZvezdica2 = false;
        postavljenaZvezdica3 = false;
        animiranjeZvezdice1UToku = false;
        animiranjeZvezdice2UToku = false;
        animiranjeZvezdice3UToku = false;
        timeOfAnimationZvezdica1 = 0.0f;
        timeOfAnimationZvezdica2 = 0.0f;
        timeOfAnimationZvezdica3 = 0.0f;
        sizeZvezdice1 = 1.0f;
        sizeZvezdice2 = 1.0f;
        sizeZvezdice3 = 1.0f;
        alphaZvezdice1 = 1.0f;
        alphaZvezdice2 = 1.0f;
        alphaZvezdice3 = 1.0f;
}

    //----
    public bool MouseOverWatchOut(GameObject objekatPodKursorom)
    {
        // Returns true only when the hovered object is the OK button, after showing its
        // highlighted sprite; any other object leaves the sprite unchanged, and
        // MouseNotOverWatchOut restores the normal one.
        bool returnToCallingScript = false;

        if (watchOutOK == objekatPodKursorom)
        {
            watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            returnToCallingScript = true;
        }

        return returnToCallingScript;
    }
    public void MouseNotOverWatchOut()
    {
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 1 when the clicked object is the OK button and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeWatchOut(GameObject kliknutiObjekat)
    {
        int ifBrojPritisnutogDugmeta = 0;

        if (watchOutOK == kliknutiObjekat)
            ifBrojPritisnutogDugmeta = 1;

        return ifBrojPritisnutogDugmeta;
    }
    /// <summary>
    /// Must be called before each fade, because both fades measure their progress from this shared
    /// timer.
    /// </summary>
    public void SetTimeOfAnimationWatchOutToZero()
    {
        timeOfAnimationWatchOut = 0.0f;
    }

    /// <summary>
    /// The arrow's bob phase restarts from this timer.
    /// </summary>
    public void SetTimeOfAnimationStrelicaToZero()
    {
        timeOfAnimationStrelica = 0.0f;
    }

    //----
    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool returnToCallingScript = false;

        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;
        float watchOutPozadinaAlpha = timeOfAnimationWatchOut / 0.25f;
        if (watchOutPozadinaAlpha > 1.0f)
            watchOutPozadinaAlpha = 1.0f;
        float alphaTekst = watchOutPozadinaAlpha;   //sada je alphaTekst = watchOutPozadinaAlpha

        if (timeOfAnimationWatchOut > 0.25f)
        {
             returnToCallingScript = true;
        }

        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaAlpha, watchOutPozadinaAlpha, watchOutPozadinaAlpha, alphaTekst);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaAlpha, watchOutPozadinaAlpha, watchOutPozadinaAlpha, alphaTekst);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaAlpha, watchOutPozadinaAlpha, watchOutPozadinaAlpha, alphaTekst);

        trenutnaPozicijaXWatchOutStrelica = 697.0f;
        // The arrow bobs 20 units above and below its base Y at 10 radians per second, a period of
        // about 0.63 s.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);  //animiranje
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

        // The title row takes the final title colour scaled by progress; a title colour (1, 0.5,
        // 0, 1) at factor 0.4 becomes (0.4, 0.2, 0, 0.4).
        float trenutnaVrednostRed = zavrsniColorNaslov.r * watchOutPozadinaAlpha;
        float trenutnaVrednostGreen = zavrsniColorNaslov.g * watchOutPozadinaAlpha;
        float trenutnaVrednostBlue = zavrsniColorNaslov.b * watchOutPozadinaAlpha;
        float trenutnaVrednostAlpha = zavrsniColorNaslov.a * alphaTekst;

        textUMeniju[0].color = new Color(trenutnaVrednostRed, trenutnaVrednostGreen, trenutnaVrednostBlue, trenutnaVrednostAlpha);

        // Rows from 1 to UKUPAN_BROJ_REDOVA_U_MENIJU - 1 all use the text colour.
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            trenutnaVrednostRed = zavrsniKolorText.r * watchOutPozadinaAlpha;
            trenutnaVrednostGreen = zavrsniKolorText.g * watchOutPozadinaAlpha;
            trenutnaVrednostBlue = zavrsniKolorText.b * watchOutPozadinaAlpha;
            trenutnaVrednostAlpha = zavrsniKolorText.a * alphaTekst;

            textUMeniju[i].color = new Color(trenutnaVrednostRed, trenutnaVrednostGreen, trenutnaVrednostBlue, trenutnaVrednostAlpha);
        }

        return returnToCallingScript;
    }
    /// <summary>
    /// Mirror of the fade-in: the factor goes from 1 to 0 over 0.25 s, e.g. 0.6 at 0.1 s. It shares
    /// timeOfAnimationWatchOut, so the timer must be zeroed after the fade-in or the fade starts
    /// already at 0.
    /// </summary>
    public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool returnToCallingScript = false;

        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;
        float watchOutPozadinaAlpha = 1.0f - timeOfAnimationWatchOut / 0.25f;
        if (watchOutPozadinaAlpha < 0.0f)
            watchOutPozadinaAlpha = 0.0f;
        float alphaTekst = watchOutPozadinaAlpha;   //sada je alphaTekst = watchOutPozadinaAlpha

        if (timeOfAnimationWatchOut > 0.25f)
        {
            returnToCallingScript = true;
        }

        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaAlpha, watchOutPozadinaAlpha, watchOutPozadinaAlpha, alphaTekst);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaAlpha, watchOutPozadinaAlpha, watchOutPozadinaAlpha, alphaTekst);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaAlpha, watchOutPozadinaAlpha, watchOutPozadinaAlpha, alphaTekst);

        trenutnaPozicijaXWatchOutStrelica = 697.0f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);  //animiranje
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

        float trenutnaVrednostRed = zavrsniColorNaslov.r * watchOutPozadinaAlpha;
        float trenutnaVrednostGreen = zavrsniColorNaslov.g * watchOutPozadinaAlpha;
        float trenutnaVrednostBlue = zavrsniColorNaslov.b * watchOutPozadinaAlpha;
        float trenutnaVrednostAlpha = zavrsniColorNaslov.a * alphaTekst;

        textUMeniju[0].color = new Color(trenutnaVrednostRed, trenutnaVrednostGreen, trenutnaVrednostBlue, trenutnaVrednostAlpha);


        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            trenutnaVrednostRed = zavrsniKolorText.r * watchOutPozadinaAlpha;
            trenutnaVrednostGreen = zavrsniKolorText.g * watchOutPozadinaAlpha;
            trenutnaVrednostBlue = zavrsniKolorText.b * watchOutPozadinaAlpha;
            trenutnaVrednostAlpha = zavrsniKolorText.a * alphaTekst;

            textUMeniju[i].color = new Color(trenutnaVrednostRed, trenutnaVrednostGreen, trenutnaVrednostBlue, trenutnaVrednostAlpha);
        }

        return returnToCallingScript;
    }
    //----
    public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
    {
        watchOutPozadina.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutStrelica.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviZaWatchOut[i];
            // Row 0 is the title and gets its own font size.
            if (i == 0)
                textUMeniju[i].fontSize = fontSizeNaslov;
            else
                textUMeniju[i].fontSize = fontSizeText;
        }
            
        // Rows 0 to 3 sit at X 687 on fixed Y constants; row 4 goes to -20, and rows 5 to 9 are
        // moved to the origin.
        textUMeniju[0].transform.localPosition = new Vector3(687.0f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(687.0f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(687.0f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(687.0f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1);
        //--------
        textUMeniju[4].transform.localPosition = new Vector3(687.0f, -20.0f, 1);
        for (int i = 5; i < 10; i++)
        {
            textUMeniju[i].transform.localPosition = new Vector3(0.0f, 0.0f, 1);
        }
    }
    /// <summary>
    /// Only hides the objects; text contents and colours stay as they were.
    /// </summary>
    public void DeaktivirajWatchOut()
    {
        watchOutPozadina.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutStrelica.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets everything to fully transparent black, the same state the fade-in starts from at factor
    /// 0.
    /// </summary>
    public void ZatamniWatchOut()
    {
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    //--------
    public void AnimirajStrelicuWatchOut()
    {
        timeOfAnimationStrelica += Time.deltaTime;

        trenutnaPozicijaXWatchOutStrelica = 697.0f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);  //animiranje
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
    }

    //----
    public bool MouseOverRelaxedMode(GameObject objekatPodKursorom)
    {
        bool returnToCallingScript = false;

        if (relaxedModeOK == objekatPodKursorom)
        {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            returnToCallingScript = true;
        }

        return returnToCallingScript;
    }
    public void MouseNotOverRelaxedMode()
    {
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 1 when the clicked object is the relaxed-mode OK button and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeRelaxedMode(GameObject kliknutiObjekat)
    {
        int ifBrojPritisnutogDugmeta = 0;

        if (relaxedModeOK == kliknutiObjekat)
            ifBrojPritisnutogDugmeta = 1;

        return ifBrojPritisnutogDugmeta;
    }
    public void SetTimeOfAnimationRelaxedModeToZero()
    {
        timeOfAnimationRelaxedMode = 0.0f;
    }

    //----
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool returnToCallingScript = false;

        timeOfAnimationRelaxedMode += Time.deltaTime;
        float relaxedModePozadinaAlpha = timeOfAnimationRelaxedMode / 0.25f;
        if (relaxedModePozadinaAlpha > 1.0f)
            relaxedModePozadinaAlpha = 1.0f;
        float alphaTekst = relaxedModePozadinaAlpha;   //sada je alphaTekst = relaxedModePozadinaAlpha

        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            returnToCallingScript = true;
        }

        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(relaxedModePozadinaAlpha, relaxedModePozadinaAlpha, relaxedModePozadinaAlpha, alphaTekst);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(relaxedModePozadinaAlpha, relaxedModePozadinaAlpha, relaxedModePozadinaAlpha, alphaTekst);

        // The children are fetched again on every call and stored in images, so images added under
        // the object are picked up on the next frame.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (var image in images)
        {
            image.color = new Color(relaxedModePozadinaAlpha, relaxedModePozadinaAlpha, relaxedModePozadinaAlpha, alphaTekst);
        }

        float trenutnaVrednostRed = zavrsniColorNaslov.r * relaxedModePozadinaAlpha;
        float trenutnaVrednostGreen = zavrsniColorNaslov.g * relaxedModePozadinaAlpha;
        float trenutnaVrednostBlue = zavrsniColorNaslov.b * relaxedModePozadinaAlpha;
        float trenutnaVrednostAlpha = zavrsniColorNaslov.a * alphaTekst;

        textUMeniju[0].color = new Color(trenutnaVrednostRed, trenutnaVrednostGreen, trenutnaVrednostBlue, trenutnaVrednostAlpha);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            trenutnaVrednostRed = zavrsniKolorText.r * relaxedModePozadinaAlpha;
            trenutnaVrednostGreen = zavrsniKolorText.g * relaxedModePozadinaAlpha;
            trenutnaVrednostBlue = zavrsniKolorText.b * relaxedModePozadinaAlpha;
            trenutnaVrednostAlpha = zavrsniKolorText.a * alphaTekst;

            textUMeniju[i].color = new Color(trenutnaVrednostRed, trenutnaVrednostGreen, trenutnaVrednostBlue, trenutnaVrednostAlpha);
        }

        return returnToCallingScript;
    }
}
