/*
 * Drives the level-completed tally one frame at a time, and also runs two small modal windows: one
 * with a bobbing arrow and one for relaxed mode. LevelFinishedAnimirajPrebacivanjePoena is meant
 * to be called every frame. Each call moves points out of the score display into the
 * level-completed total after a short delay, and in timed mode it also converts leftover time into
 * points. It launches small stars that fly toward one of three big stars, grows each big star once
 * its threshold is reached, and reports when everything has settled.
 * SetNaInicijalnoParametreVelikihZvezdica clears the big-star flags before a tally. The window
 * methods share timers that callers zero before each fade, while hover and click tests compare the
 * object under the cursor with the OK button.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour
{
    /// <summary>
    /// Returns true only when nothing is left in flight or pending, and only then copies the final
    /// points and star count to the player fields. Until the state is reset, later calls move
    /// nothing new and keep returning true.
    /// </summary>
    public bool LevelFinishedAnimirajPrebacivanjePoena()
    {
        bool animacijaZavrsena = false;
        float deltaTime = Time.deltaTime;
        // The transfer rate is 4000 points per second, truncated to whole points. At 60 fps,
        // deltaTime is about 0.0167, so 66 points move this frame.
        int brojPoenaUFrejmu = (int)(4000f * deltaTime);

        // This clamp keeps the displayed score from going negative, because the last frame takes
        // only the remainder. For example, if 66 points are wanted and 20 are left, 20 move.
        if (brojPoenaUFrejmu > brojPoenaKojiSePrikazujuUScore)
        {
            brojPoenaUFrejmu = brojPoenaKojiSePrikazujuUScore;
        }

        brojPoenaKojiSePrikazujuUScore -= brojPoenaUFrejmu;
        // ukupanPrebaceniBrojPoena grows the moment points leave the score, and it decides where
        // new stars aim. brojPoenaIgracaLevelCompleted grows only after the delay queue below
        // releases them.
        ukupanPrebaceniBrojPoena += brojPoenaUFrejmu;

        int brojSekundiUFrejmu;

        if (brojPoenaUFrejmu > 0)
        {
            // A chunk waits one star flight time plus this frame's deltaTime, because the
            // countdown loop below already subtracts deltaTime in this same frame. As a result,
            // the points land together with the star launched now.
            vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
            brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaUFrejmu;
            uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
            // Each queued chunk takes the next slot. Pending slots are found again only by
            // scanning all MAX_BROJ_FREJMOVA_ZA_CEKANJE entries.
            indexZaCekanje++;
        }
        else//nema vise brojPoenaUFrejmu
        {
            // Leftover time is drained into points only when currentPlayerTimedRelaxedMode is 0.
            // In any other mode the tally ends once the score is empty.
            if (currentPlayerTimedRelaxedMode == 0)
            {
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
                // Time drains at 400 units per second, so at 60 fps 6 units move per frame. Each
                // unit is worth BROJ_POENA_ZA_JEDNU_SEKUNDU points.
                brojSekundiUFrejmu = (int)(400f * deltaTime);

                if (brojSekundiUFrejmu > vremeKojeSePrikazujeUTime)
                {
                    brojSekundiUFrejmu = vremeKojeSePrikazujeUTime;
                }

                vremeKojeSePrikazujeUTime -= brojSekundiUFrejmu;

                // A chunk is queued whenever this frame moves some time.
                if (brojSekundiUFrejmu > 0)
                {
                    brojPoenaUFrejmu = brojSekundiUFrejmu * BROJ_POENA_ZA_JEDNU_SEKUNDU;
                    // Points from time never pass through the score display. They go straight into
                    // the running total and the delay queue.
                    ukupanPrebaceniBrojPoena += brojPoenaUFrejmu;
                    brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaUFrejmu;
                    uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                    indexZaCekanje++;
                }
            }
        }

        // This is the delay countdown. When a slot's time drops below zero, its points are
        // released into the visible level-completed total and its flag is freed for the completion
        // check.
        for (int index = 0; index < MAX_BROJ_FREJMOVA_ZA_CEKANJE; index++)
        {
            if (uTokuVremeZaCekanjeZaPrikazPoena[index])
            {
                vremeCekanjaZaPrikazPoena[index] -= deltaTime;

                if (vremeCekanjaZaPrikazPoena[index] < 0)
                {
                    vremeCekanjaZaPrikazPoena[index] = 0;
                    uTokuVremeZaCekanjeZaPrikazPoena[index] = false;
                    brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[index];
                    brojPoenaKojiPrebacujemoUFrame[index] = 0;
                }
            }
        }

        // One shared timer paces both kinds of small star at one launch every 0.1 s. It may go
        // below zero between launches, which is harmless because only <= 0 is tested.
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - deltaTime;

        // Score stars launch only while score remains. Time stars launch only after that, in timed
        // mode, while time remains.
        if (brojPoenaKojiSePrikazujuUScore > 0)
        {
            if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
            {
                preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
                // The score-star index is incremented before use, while the time-star index below
                // is incremented after use.
                indexPoslednjeIspusteneZvezdiceScore++;
                animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
                zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);

                // The target is chosen from the running total at launch. Up to 1000 aims at the
                // first big star. Above 1000 and up to BROJ_POENA_DVE_ZVEZDICE aims at (0, 0).
                // Anything higher aims at the third. For example, a total of 1500 aims at (0, 0)
                // when BROJ_POENA_DVE_ZVEZDICE is at least 1500.
                if (ukupanPrebaceniBrojPoena <= 1000)
                {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
                }
                if (ukupanPrebaceniBrojPoena > 1000 && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
                {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0f;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0f;
                }
                if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
                }
            }
        }
        else
        {
            if (currentPlayerTimedRelaxedMode == 0)
            {
                if (vremeKojeSePrikazujeUTime > 0)
                {
                    if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
                    {
                        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
                        animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
                        zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);

                        // Time stars use the same three-way target rule, read from the same
                        // running total as score stars.
                        if (ukupanPrebaceniBrojPoena <= 1000)
                        {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
                        }
                        if (ukupanPrebaceniBrojPoena > 1000 && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
                        {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0f;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0f;
                        }
                        if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                        {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
                        }
                        indexPoslednjeIspusteneZvezdiceTime++;
                    }
                }
            }
        }

        // Score stars fly from (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544) to their
        // stored target over UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME. After that they
        // are hidden and their slot is freed.
        for (int index = 0; index < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; index++)
        {
            if (animacijaUTokuScoreLevelCompleted[index])
            {
                timeOfAnimationZvezdicaIzScore[index] += deltaTime;

                if (timeOfAnimationZvezdicaIzScore[index] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                {
                    animacijaUTokuScoreLevelCompleted[index] = false;
                    timeOfAnimationZvezdicaIzScore[index] = 0;
                    zvezdicaScore[index].SetActive(false);
                }
                else
                {
                    // With p = t/T and A the amplitude, X = start + (end − start −
                    // A·sin(3.14p))·p, so the sideways bow is near zero at both ends and −A/2 at
                    // the midpoint. Y moves linearly away from 544. At p = 0.5, X is halfway minus
                    // A/2, Y is halfway, and alpha is 0.75.
                    float pomakPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[index] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                    trenutnaPozicijaZvezdiceIzScoreKoordinataX[index] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-pomakPutanjeX + krajnjaPozicijaZvezdiceIzScoreKoordinataX[index] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[index] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    trenutnaPozicijaZvezdiceIzScoreKoordinataY[index] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[index] - 544f) * timeOfAnimationZvezdicaIzScore[index] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    zvezdicaScore[index].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[index], trenutnaPozicijaZvezdiceIzScoreKoordinataY[index], 0);
                    // Alpha drops linearly from 1 to 0.5 over the flight, so a star is still half
                    // visible when it reaches the big star.
                    alphaZvezdiceIzScore[index] = 1 - 0.5f * timeOfAnimationZvezdicaIzScore[index] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

                    if (alphaZvezdiceIzScore[index] < 0)
                    {
                        alphaZvezdiceIzScore[index] = 0;
                    }

                    zvezdicaScore[index].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceIzScore[index]);
                }
            }
        }

        // Time stars start at X 697 and bow to the opposite side (+pomakPutanjeX). Otherwise they
        // behave exactly like score stars.
        for (int index = 0; index < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; index++)
        {
            if (animacijaUTokuTimeLevelCompleted[index])
            {
                timeOfAnimationZvezdicaIzTime[index] += deltaTime;

                if (timeOfAnimationZvezdicaIzTime[index] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                {
                    animacijaUTokuTimeLevelCompleted[index] = false;
                    timeOfAnimationZvezdicaIzTime[index] = 0;
                    zvezdicaTime[index].SetActive(false);
                }
                else
                {
                    float pomakPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[index] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                    trenutnaPozicijaZvezdiceIzTimeKoordinataX[index] = 697f + (+pomakPutanjeX + krajnjaPozicijaZvezdiceIzTimeKoordinataX[index] - 697f) * timeOfAnimationZvezdicaIzTime[index] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    trenutnaPozicijaZvezdiceIzTimeKoordinataY[index] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[index] - 544f) * timeOfAnimationZvezdicaIzTime[index] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    zvezdicaTime[index].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[index], trenutnaPozicijaZvezdiceIzTimeKoordinataY[index], 0);
                    alphaZvezdiceIzTime[index] = 1 - 0.5f * timeOfAnimationZvezdicaIzTime[index] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

                    if (alphaZvezdiceIzTime[index] < 0)
                    {
                        alphaZvezdiceIzTime[index] = 0;
                    }

                    zvezdicaTime[index].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceIzTime[index]);
                }
            }
        }

        // A big star starts from the delayed total, not the running total, so it appears as the
        // small stars carrying those points arrive.
        if (!postavljenaZvezdica1)
        {
            if (brojPoenaIgracaLevelCompleted >= 1000)
            {
                if (!animiranjeZvezdice1UToku)
                {
                    // brojZvezdica records the most recently started big star. If one frame
                    // crosses several thresholds, the later blocks run afterwards and leave the
                    // highest number.
                    brojZvezdica = 1;
                    zvezdica1Velika.SetActive(true);
                    timeOfAnimationZvezdica1 = 0;
                    sizeZvezdice1 = 0;
                    alphaZvezdice1 = 0.5f;
                    animiranjeZvezdice1UToku = true;
                }
            }
        }

        // Growth begins in the same frame the star starts, so deltaTime is added at once. Scale
        // goes from 0 to UVECANJE_ZVEZDICE123 and alpha from 0.5 to 1 over 0.5 s; at 0.25 s the
        // scale is half and alpha is 0.75.
        if (!postavljenaZvezdica1)
        {
            if (animiranjeZvezdice1UToku)
            {
                timeOfAnimationZvezdica1 += deltaTime;

                if (timeOfAnimationZvezdica1 <= 0.5f)
                {
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;

                    if (sizeZvezdice1 > UVECANJE_ZVEZDICE123)
                    {
                        sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    }

                    alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;

                    if (alphaZvezdice1 > 1)
                    {
                        alphaZvezdice1 = 1;
                    }
                }
                else
                {
                    // After 0.5 s the star snaps to its final size and alpha. postavljenaZvezdica1
                    // then blocks both blocks for this star until the reset method runs.
                    postavljenaZvezdica1 = true;
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = 1;
                    animiranjeZvezdice1UToku = false;
                }

                // These values are also applied on the snapping frame, so the final size and alpha
                // are actually drawn.
                zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice1);
                zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1);
            }
        }

        // The second big star uses the same start-and-grow pattern, with the threshold
        // BROJ_POENA_DVE_ZVEZDICE.
        if (!postavljenaZvezdica2)
        {
            if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE)
            {
                if (!animiranjeZvezdice2UToku)
                {
                    brojZvezdica = 2;
                    zvezdica2Velika.SetActive(true);
                    timeOfAnimationZvezdica2 = 0;
                    sizeZvezdice2 = 0;
                    alphaZvezdice2 = 0.5f;
                    animiranjeZvezdice2UToku = true;
                }
            }
        }

        if (!postavljenaZvezdica2)
        {
            if (animiranjeZvezdice2UToku)
            {
                timeOfAnimationZvezdica2 += deltaTime;

                if (timeOfAnimationZvezdica2 <= 0.5f)
                {
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;

                    if (sizeZvezdice2 > UVECANJE_ZVEZDICE123)
                    {
                        sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    }

                    alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;

                    if (alphaZvezdice2 > 1)
                    {
                        alphaZvezdice2 = 1;
                    }
                }
                else
                {
                    postavljenaZvezdica2 = true;
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice2 = 1;
                    animiranjeZvezdice2UToku = false;
                }

                zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice2);
                zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1);
            }
        }

        // The third big star uses the same pattern, with the threshold BROJ_POENA_TRI_ZVEZDICE.
        if (!postavljenaZvezdica3)
        {
            if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE)
            {
                if (!animiranjeZvezdice3UToku)
                {
                    brojZvezdica = 3;
                    zvezdica3Velika.SetActive(true);
                    timeOfAnimationZvezdica3 = 0;
                    sizeZvezdice3 = 0;
                    alphaZvezdice3 = 0.5f;
                    animiranjeZvezdice3UToku = true;
                }
            }
        }

        if (!postavljenaZvezdica3)
        {
            if (animiranjeZvezdice3UToku)
            {
                timeOfAnimationZvezdica3 += deltaTime;

                if (timeOfAnimationZvezdica3 <= 0.5f)
                {
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;

                    if (sizeZvezdice3 > UVECANJE_ZVEZDICE123)
                    {
                        sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    }

                    alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;

                    if (alphaZvezdice3 > 1)
                    {
                        alphaZvezdice3 = 1;
                    }
                }
                else
                {
                    postavljenaZvezdica3 = true;
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice3 = 1;
                    animiranjeZvezdice3UToku = false;
                }

                zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice3);
                zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1);
            }
        }

        // These three flags are rebuilt from the slot arrays every frame rather than tracked
        // incrementally.
        animiranjeUTokuIzScore = false;

        for (int index = 0; index < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; index++)
        {
            if (animacijaUTokuScoreLevelCompleted[index])
            {
                animiranjeUTokuIzScore = true;
            }
        }

        animiranjeUTokuIzTime = false;

        for (int index = 0; index < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; index++)
        {
            if (animacijaUTokuTimeLevelCompleted[index])
            {
                animiranjeUTokuIzTime = true;
            }
        }

        // Every frame that moves points also queues a chunk. So this flag stays true while score,
        // or timed-mode time, is still being moved, and also while any chunk is still delayed.
        cekamoPrikazPoena = false;

        for (int index = 0; index < MAX_BROJ_FREJMOVA_ZA_CEKANJE; index++)
        {
            if (uTokuVremeZaCekanjeZaPrikazPoena[index])
            {
                cekamoPrikazPoena = true;
            }
        }

        // The score text shows what is still left to move, while the level-completed text shows
        // only points whose delay has expired.
        textScore.text = Convert.ToString(brojPoenaKojiSePrikazujuUScore);
        textLevelCompleted.text = Convert.ToString(brojPoenaIgracaLevelCompleted);

        // The time value is split into two fields by UKUPAN_BROJ_PREDMETA, and each field into two
        // digits by UKUPAN_BROJ_REDOVA_U_MENIJU, shown as "dd:dd". The leading digit is not
        // capped, so a large field prints more than two characters.
        int minuti = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
        int sekunde = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;
        int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
        int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

        textTime.text = "Time:   " + Convert.ToString(desetineMinuta) + Convert.ToString(jediniceMinuta) + ":" +
        Convert.ToString(desetineSekundi) + Convert.ToString(jediniceSekundi);

        // Completion requires that no small star is flying, no chunk is waiting, and no big star
        // is growing. The results are copied only in this case.
        if ((!animiranjeUTokuIzScore) && (!animiranjeUTokuIzTime) && (!cekamoPrikazPoena) && (!animiranjeZvezdice1UToku) && (!animiranjeZvezdice2UToku) && (!animiranjeZvezdice3UToku))
        {
            animacijaZavrsena = true;
            currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
            currentPlayerOsvojenBrojZvezdica = brojZvezdica;
        }
        else
        {
            animacijaZavrsena = false;
        }

        return animacijaZavrsena;
    }

    /// <summary>
    /// Must run before a new tally, because a true postavljenaZvezdica flag stops that big star
    /// from ever starting. The size and alpha of 1 set here are overwritten with 0 and 0.5 as soon
    /// as a star begins growing.
    /// </summary>
    public void SetNaInicijalnoParametreVelikihZvezdica()
    {
        postavljenaZvezdica1 = false;
        postavljenaZvezdica2 = false;
        postavljenaZvezdica3 = false;
        animiranjeZvezdice1UToku = false;
        animiranjeZvezdice2UToku = false;
        animiranjeZvezdice3UToku = false;
        timeOfAnimationZvezdica1 = 0;
        timeOfAnimationZvezdica2 = 0;
        timeOfAnimationZvezdica3 = 0;
        sizeZvezdice1 = 1f;
        sizeZvezdice2 = 1f;
        sizeZvezdice3 = 1f;
        alphaZvezdice1 = 1;
        alphaZvezdice2 = 1;
        alphaZvezdice3 = 1;
    }

    //# WATCH OUT
    public bool MouseOverWatchOut(GameObject objekatPodKursorom)
    {
        // When the hovered object is the OK button, its sprite is swapped to the one from
        // mustraWatchOutOK[1]. When false is returned nothing changes, and MouseNotOverWatchOut
        // restores the normal sprite.
        bool mouseNadOK = false;

        if (watchOutOK == objekatPodKursorom)
        {
            watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseNadOK = true;
            return mouseNadOK;
        }

        return mouseNadOK;
    }

    public void MouseNotOverWatchOut()
    {
        // Always restores the sprite from mustraWatchOutOK[0], whether or not the hover sprite was
        // set.
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeWatchOut(GameObject kliknutiObjekat)
    {
        // Returns 1 when the clicked object is the OK button. Any other object, including null,
        // gives 0.
        int okPritisnutaWatchOut = 0;

        if (watchOutOK == kliknutiObjekat)
        {
            okPritisnutaWatchOut = 1;
            return okPritisnutaWatchOut;
        }

        return okPritisnutaWatchOut;
    }

    public void SetTimeOfAnimationWatchOutToZero()
    {
        // The watch-out fade-in and fade-out share this timer, so it must be zeroed before each
        // one. Otherwise a fade-out would start past 0.25 s, jump straight to invisible and report
        // done at once.
        timeOfAnimationWatchOut = 0;
    }

    public void SetTimeOfAnimationStrelicaToZero()
    {
        // The arrow timer is separate from the fade timer, so the bob continues smoothly across
        // fade-in, idle and fade-out. Zeroing it restarts the bob at its base height.
        timeOfAnimationStrelica = 0;
    }

    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // Fades in over 0.25 s, with boja = t/0.25 capped at 1; for example, at 0.1 s boja is 0.4.
        // It returns true only once the timer passes 0.25 s, by which point boja has already
        // reached 1.
        bool animacijaZavrsenaWatchOut = false;

        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;

        float boja = timeOfAnimationWatchOut / 0.25f;

        if (boja > 1f)
        {
            boja = 1f;
        }

        float alfa = boja;

        if (timeOfAnimationWatchOut > 0.25f)
        {
            animacijaZavrsenaWatchOut = true;
        }

        // Renderer colors use boja for RGB and alpha alike, so the panel brightens from black and
        // becomes opaque at the same time.
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
        trenutnaPozicijaXWatchOutStrelica = 697f;
        // The arrow stays at X 697 and bobs 20 units around WATCH_OUT_STRELICA_KOORDINATA_Y with a
        // period of 2π/10, about 0.63 s.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);

        // Row 0 uses the title color and every other row uses the text color, each scaled by boja.
        // The colors passed in are therefore the ones the rows reach at the end. textUMeniju needs
        // at least UKUPAN_BROJ_REDOVA_U_MENIJU entries.
        float vrednostCrvene = zavrsniColorNaslov.r * boja;
        float vrednostZelene = zavrsniColorNaslov.g * boja;
        float vrednostPlave = zavrsniColorNaslov.b * boja;
        float vrednostAlpha = zavrsniColorNaslov.a * alfa;

        textUMeniju[0].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            vrednostCrvene = zavrsniKolorText.r * boja;
            vrednostZelene = zavrsniKolorText.g * boja;
            vrednostPlave = zavrsniKolorText.b * boja;
            vrednostAlpha = zavrsniKolorText.a * alfa;
            textUMeniju[i].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
        }

        return animacijaZavrsenaWatchOut;
    }

    public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // Mirrors the fade-in: boja = 1 − t/0.25, floored at 0, so at 0.1 s boja is 0.6. It relies
        // on timeOfAnimationWatchOut having been zeroed after the fade-in.
        bool animacijaZavrsenaWatchOut = false;

        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;

        float boja = 1f - timeOfAnimationWatchOut / 0.25f;

        if (boja < 0)
        {
            boja = 0;
        }

        float alfa = boja;

        if (timeOfAnimationWatchOut > 0.25f)
        {
            animacijaZavrsenaWatchOut = true;
        }

        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
        trenutnaPozicijaXWatchOutStrelica = 697f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);

        float vrednostCrvene = zavrsniColorNaslov.r * boja;
        float vrednostZelene = zavrsniColorNaslov.g * boja;
        float vrednostPlave = zavrsniColorNaslov.b * boja;
        float vrednostAlpha = zavrsniColorNaslov.a * alfa;

        textUMeniju[0].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            vrednostCrvene = zavrsniKolorText.r * boja;
            vrednostZelene = zavrsniKolorText.g * boja;
            vrednostPlave = zavrsniKolorText.b * boja;
            vrednostAlpha = zavrsniKolorText.a * alfa;
            textUMeniju[i].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
        }

        return animacijaZavrsenaWatchOut;
    }

    public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
    {
        // Only activates the objects and leaves their colors untouched, so what shows depends on
        // ZatamniWatchOut or the fades.
        watchOutPozadina.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutStrelica.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);    //da bi i bela animacija bila vodjena iz skripta

        // stringoviZaWatchOut must have at least UKUPAN_BROJ_REDOVA_U_MENIJU entries. Row 0 gets
        // the title font size and the rest get the text size.
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviZaWatchOut[i];

            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // Rows 0 to 4 are stacked at X 687, and rows 5 to 9 are placed at the origin, so
        // textUMeniju needs at least ten entries.
        textUMeniju[0].transform.localPosition = new Vector3(687f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(687f, -20f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    public void DeaktivirajWatchOut()
    {
        // Hides the objects only. The text rows keep their content, font sizes and colors.
        watchOutPozadina.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutStrelica.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);     //zbog bele animacije
    }

    public void ZatamniWatchOut()
    {
        // Fully transparent black is the state the fade-in produces at boja 0 and the fade-out
        // ends with. Every text row is set the same way.
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }

    public void AnimirajStrelicuWatchOut()
    {
        // Used between the fades to keep the arrow bobbing. It uses the same formula and timer, so
        // there is no jump when a fade takes over.
        timeOfAnimationStrelica += Time.deltaTime;
        trenutnaPozicijaXWatchOutStrelica = 697f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
    }

    //RELAXED MODE WINDOW
    public bool MouseOverRelaxedMode(GameObject objekatPodKursorom)
    {
        // Works like the watch-out hover test, but on relaxedModeOK with the sprite from
        // mustraRelaxedModeOK[1].
        bool mouseNadOK = false;

        if (relaxedModeOK == objekatPodKursorom)
        {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseNadOK = true;
            return mouseNadOK;
        }

        return mouseNadOK;
    }

    public void MouseNotOverRelaxedMode()
    {
        // Always restores the sprite from mustraRelaxedModeOK[0].
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeRelaxedMode(GameObject kliknutiObjekat)
    {
        // Returns 1 only when the clicked object is relaxedModeOK, and 0 otherwise.
        int okPritisnutaRelaxedMode = 0;

        if (relaxedModeOK == kliknutiObjekat)
        {
            okPritisnutaRelaxedMode = 1;
            return okPritisnutaRelaxedMode;
        }

        return okPritisnutaRelaxedMode;
    }

    public void SetTimeOfAnimationRelaxedModeToZero()
    {
        // This timer is the relaxed-mode window's only timer, so it must be zeroed before each
        // fade-in.
        timeOfAnimationRelaxedMode = 0;
    }

    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // Uses the same 0.25 s fade-in as the watch-out window, without an arrow, and also fades
        // every Image under slikaZaLevelTimedRelaxedMode.
        bool animacijaZavrsenaRelaxedMode = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;

        float boja = timeOfAnimationRelaxedMode / 0.25f;

        if (boja > 1f)
        {
            boja = 1f;
        }

        float alfa = boja;

        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            animacijaZavrsenaRelaxedMode = true;
        }

        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);

        // The images are fetched again each frame into the images field. GetComponentsInChildren
        // includes an Image on the root object itself and, by default, only active objects.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();

        foreach (Image image in images)
        {
            image.color = new Color(boja, boja, boja, alfa);
        }

        float vrednostCrvene = zavrsniColorNaslov.r * boja;
        float vrednostZelene = zavrsniColorNaslov.g * boja;
        float vrednostPlave = zavrsniColorNaslov.b * boja;
        float vrednostAlpha = zavrsniColorNaslov.a * alfa;

        textUMeniju[0].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            vrednostCrvene = zavrsniKolorText.r * boja;
            vrednostZelene = zavrsniKolorText.g * boja;
            vrednostPlave = zavrsniKolorText.b * boja;
            vrednostAlpha = zavrsniKolorText.a * alfa;
            textUMeniju[i].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
        }

        return animacijaZavrsenaRelaxedMode;
    }
}
