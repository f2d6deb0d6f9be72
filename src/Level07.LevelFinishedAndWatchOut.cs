/*
 * Runs a level's end-of-level tally and two pop-up panels, one frame at a time.
 * LevelFinishedAnimirajPrebacivanjePoena is called every frame. It drains the displayed score, and
 * in timed mode the displayed time, into a running total. It launches small stars that fly toward
 * the level bar, credits each batch once its delay has passed, grows up to three big stars as
 * thresholds are crossed, and returns true once nothing is moving.
 * SetNaInicijalnoParametreVelikihZvezdica clears the big-star state that this method reads. The
 * Watch Out and Relaxed Mode members follow one pattern: activate the panel, zero a timer, call a
 * fade method every frame until it returns true, and check hover and clicks against the object
 * under the cursor.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Level07 : MonoBehaviour
{
	/// <summary>
	/// Advances the tally by one frame. It returns true only on a frame where no small star is
	/// flying, no credited batch is still waiting and no big star is growing. On that frame it also
	/// copies the landed points and the star count into currentPlayerBrojPoena and
	/// currentPlayerOsvojenBrojZvezdica, so callers keep calling it every frame until it returns
	/// true.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena()
	{
		    bool levelFinishedAnimationCompleted = false;

        float delta = Time.deltaTime;

        float pomakPutanjeX;

		//Animacija za prebacivanje poena iz score-a u poene levela
        int brojPoenaUFrejmu = (int)(4000f * delta);
        if (brojPoenaKojiSePrikazujuUScore < brojPoenaUFrejmu)
            brojPoenaUFrejmu = brojPoenaKojiSePrikazujuUScore;
        brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - brojPoenaUFrejmu;
        // ukupanPrebaceniBrojPoena counts everything already taken out of score and time. Further
        // down it picks which target a newly launched small star aims at.
        ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaUFrejmu;

        //Postavljamo na TRUE uTokuVremeZaCekanjeZaPrikazPoena da bi se cekalo sa prikazom poena
        if (brojPoenaUFrejmu > 0)
        {
            // Each moved batch gets its own waiting slot, timed to one small-star flight. delta is
            // added because the loop below subtracts delta in this same frame, so the batch lands
            // in textLevelCompleted after exactly the flight time. indexZaCekanje only grows, one
            // slot per batch.
            vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + delta;

            brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaUFrejmu;
            uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
            indexZaCekanje++;
        }
        //Animacija za prebacivanje timea iz mode-a TIME su zvezdice u poene levela
        else if (currentPlayerTimedRelaxedMode == 0)
        {
            // This branch runs only once the score display is empty and
            // currentPlayerTimedRelaxedMode is 0. The slot timer is written before it is known
            // whether any seconds move; the slot only counts once it is marked active below.
            vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + delta;

            // Time drains at 400 seconds per second. At delta 0.02 that is 8 seconds, worth 8 *
            // BROJ_POENA_ZA_JEDNU_SEKUNDU points, capped by what remains on display.
            int brojSekundiUFrejmu = (int)(400f * delta);
            if (vremeKojeSePrikazujeUTime < brojSekundiUFrejmu)
                brojSekundiUFrejmu = vremeKojeSePrikazujeUTime;
            vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - brojSekundiUFrejmu;

            if (brojSekundiUFrejmu > 0)
            {
                brojPoenaUFrejmu = brojSekundiUFrejmu * BROJ_POENA_ZA_JEDNU_SEKUNDU;
                ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaUFrejmu;

                brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaUFrejmu;
                uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                indexZaCekanje++;
            }
        }

        // Counts down every active slot. When a slot drops below zero, its batch is added to
        // brojPoenaIgracaLevelCompleted and the slot is freed, so the landed total trails the
        // drained score by one flight time.
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
            {
                vremeCekanjaZaPrikazPoena[i] = vremeCekanjaZaPrikazPoena[i] - delta;
                if (vremeCekanjaZaPrikazPoena[i] < 0f)
                {
                    vremeCekanjaZaPrikazPoena[i] = 0f;
                    uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
                   
                    brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame[i];
                    brojPoenaKojiPrebacujemoUFrame[i] = 0;
                }
            }
        }


		//Ovde se pali zvezdica iz score-a i puna je sve zasebno, i dok se prikazuje updatuje se da se sa ljega na desnu stranu krece zvezdica
		//Ovde se pali zvezdica iz time-a i puna je sve zasebno, i dok se prikazuje updatuje se da se sa desna na levu stranu krece zvezdica

        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - delta;
        // The release timer ticks down every frame, even when nothing is left to release, so after
        // a pause the next star can go out at once. Score stars are released first; time stars
        // come only once the score display is empty.
        if (brojPoenaKojiSePrikazujuUScore > 0)
        {
            if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f)
            {
                // A new small star leaves at most every 0.1 s, however many points move per frame.
                preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

                // The score star index is incremented before use, so each score star takes the
                // slot after the stored index. The time star index below is used first and
                // incremented afterwards.
                indexPoslednjeIspusteneZvezdiceScore++;
                animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;

                zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);

                // The target depends on how much has been drained so far. Up to 1000 the star aims
                // at (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40); above 1000 up to
                // BROJ_POENA_DVE_ZVEZDICE it aims at (0, 0); beyond that at
                // (ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40). The ranges do not overlap, so
                // exactly one branch runs.
                if (ukupanPrebaceniBrojPoena <= 1000)
                {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
                }
                if (ukupanPrebaceniBrojPoena > 1000 && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
                {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0;
                }
                if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
                }
            }
        }
        else if (currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0)
        {
            // This reads vremeKojeSePrikazujeUTime after this frame's drain above, so no time star
            // is launched on the frame the last seconds leave the display.
            if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f)
            {
                preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

                animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;

                zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);

                // Uses the same three targets, also chosen by ukupanPrebaceniBrojPoena, which here
                // already includes the points converted from time.
                if (ukupanPrebaceniBrojPoena <= 1000)
                {
                    krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
                }
                if (ukupanPrebaceniBrojPoena > 1000 && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
                {
                    krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0;
                    krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0;
                }
                if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                {
                    krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
                }

                indexPoslednjeIspusteneZvezdiceTime++;
            }
        }

		
		//Animacija zvezdica koje lete iz score-a u postignute zvezdice u levelu
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            if (animacijaUTokuScoreLevelCompleted[i] == true)// Ovde se zvezdice kreću ka traci za levele i lepo nestaju
            {
                timeOfAnimationZvezdicaIzScore[i] += delta;
                // Once the flight time T (UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) is
                // passed, the star is hidden and its slot reset so the slot can be used again.
                if (timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                {
                    animacijaUTokuScoreLevelCompleted[i] = false;
                    timeOfAnimationZvezdicaIzScore[i] = 0f;

                    zvezdicaScore[i].SetActive(false);
                }
                else
                {
                    //******X*KOORDINATA*****************************************************************************************************************************************
                    pomakPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                    // X moves linearly from POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X to its
                    // target, plus a bow of -A*sin(3.14*t/T)*t/T, where A is
                    // AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME. At t = T/2 the star is pushed off by
                    // -A/2; near t = T the sine is almost 0, so the star ends close to its target.
                    trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-pomakPutanjeX + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    // Y moves linearly from 544 at t = 0 to the target Y at t = T. For a target of
                    // -40, at t = T/2 it is at 252.
                    trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544f) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

                    zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0f);

                    // Alpha falls from 1 to 0.5 over the flight, reaching 0.75 at t = T/2. When
                    // the flight ends the star is hidden rather than faded to zero.
                    alphaZvezdiceIzScore[i] = 1f - (0.5f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                    if (alphaZvezdiceIzScore[i] < 0f)
                        alphaZvezdiceIzScore[i] = 0f;
                    // In Unity, reading material gives this object its own material instance, so
                    // each star keeps its own alpha.
                    zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzScore[i]);
                }
            }
        }


		//Animacija zvezdica koje lete iz time-a u postignute zvezdice u levelu
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            if (animacijaUTokuTimeLevelCompleted[i] == true)// Ovde se zvezdice kreću ka traci za levele i lepo nestaju
            {
                timeOfAnimationZvezdicaIzTime[i] += delta;
                if (timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                {
                    animacijaUTokuTimeLevelCompleted[i] = false;
                    timeOfAnimationZvezdicaIzTime[i] = 0f;

                    zvezdicaTime[i].SetActive(false);
                }
                else
                {
                    //******X*KOORDINATA*****************************************************************************************************************************************
                    pomakPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                    // Time stars start from X 697, and the bow term is added instead of
                    // subtracted, so they curve the opposite way from score stars: +A/2 at t =
                    // T/2. They use the same flight time T as score stars.
                    trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f + (pomakPutanjeX + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

                    zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0f);

                    alphaZvezdiceIzTime[i] = 1f - (0.5f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                    if (alphaZvezdiceIzTime[i] < 0f)
                        alphaZvezdiceIzTime[i] = 0f;
                    zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzTime[i]);
                }
            }
        }

		//Animacija uvecavanja i povecavanja u bojama za velike zvezdice
        if (postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= 1000 && animiranjeZvezdice1UToku == false)
        {
            // Big star 1 starts once the landed total, not the drained total, reaches 1000, so it
            // appears as the batch that crosses the threshold lands. brojZvezdica is set when the
            // grow starts, and the postavljena flag stops the grow from restarting after it
            // finishes.
            brojZvezdica = 1;
            zvezdica1Velika.SetActive(true);
            timeOfAnimationZvezdica1 = 0f;
            sizeZvezdice1 = 0f;
            alphaZvezdice1 = 0.5f;
            animiranjeZvezdice1UToku = true;
        }

        // The grow lasts 0.5 s: scale goes from 0 to UVECANJE_ZVEZDICE123 and alpha from 0.5 to 1.
        // At t = 0.25 the scale is half of UVECANJE_ZVEZDICE123 and alpha is 0.75. The first frame
        // past 0.5 s snaps both to their final values and marks the star as placed.
        if (postavljenaZvezdica1 == false && animiranjeZvezdice1UToku == true)
        {
            timeOfAnimationZvezdica1 += delta;
            if (timeOfAnimationZvezdica1 <= 0.5f)
            {
                sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
                if (sizeZvezdice1 > UVECANJE_ZVEZDICE123)
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
                if (alphaZvezdice1 > 1f)
                    alphaZvezdice1 = 1f;
            }
            else
            {
                postavljenaZvezdica1 = true;
                sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                alphaZvezdice1 = 1f;
                animiranjeZvezdice1UToku = false;
            }
            zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice1);
            zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1f);
        }

        // Star 2 grows the same way at BROJ_POENA_DVE_ZVEZDICE, and star 3 at
        // BROJ_POENA_TRI_ZVEZDICE. If one batch crosses several thresholds, those stars all start
        // in the same frame and brojZvezdica ends at the highest count.
        if (postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false)
        {
            brojZvezdica = 2;
            zvezdica2Velika.SetActive(true);
            timeOfAnimationZvezdica2 = 0f;
            sizeZvezdice2 = 0f;
            alphaZvezdice2 = 0.5f;
            animiranjeZvezdice2UToku = true;
        }

        if (postavljenaZvezdica2 == false && animiranjeZvezdice2UToku == true)
        {
            timeOfAnimationZvezdica2 += delta;
            if (timeOfAnimationZvezdica2 <= 0.5f)
            {
                sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
                if (sizeZvezdice2 > UVECANJE_ZVEZDICE123)
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
                if (alphaZvezdice2 > 1f)
                    alphaZvezdice2 = 1f;
            }
            else
            {
                postavljenaZvezdica2 = true;
                sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                alphaZvezdice2 = 1f;
                animiranjeZvezdice2UToku = false;
            }
            zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice2);
            zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1f);
        }

        if (postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false)
        {
            brojZvezdica = 3;
            zvezdica3Velika.SetActive(true);
            timeOfAnimationZvezdica3 = 0f;
            sizeZvezdice3 = 0f;
            alphaZvezdice3 = 0.5f;
            animiranjeZvezdice3UToku = true;
        }

        if (postavljenaZvezdica3 == false && animiranjeZvezdice3UToku == true)
        {
            timeOfAnimationZvezdica3 += delta;
            if (timeOfAnimationZvezdica3 <= 0.5f)
            {
                sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
                if (sizeZvezdice3 > UVECANJE_ZVEZDICE123)
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
                if (alphaZvezdice3 > 1f)
                    alphaZvezdice3 = 1f;
            }
            else
            {
                postavljenaZvezdica3 = true;
                sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                alphaZvezdice3 = 1f;
                animiranjeZvezdice3UToku = false;
            }
            zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice3);
            zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1f);
        }

		
		//Update u TimedScore postavljanje level score-a i time score-a i brojanja za celu petlju za sve predmete koji se nalaze u meniju ove scene
        animiranjeUTokuIzScore = false;
        // These flags are rebuilt from the slot arrays every frame, so they reflect this frame's
        // updates.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            if (animacijaUTokuScoreLevelCompleted[i] == true)
                animiranjeUTokuIzScore = true;
        }

        animiranjeUTokuIzTime = false;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            if (animacijaUTokuTimeLevelCompleted[i] == true)
                animiranjeUTokuIzTime = true;
        }

        cekamoPrikazPoena = false;
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
                cekamoPrikazPoena = true;
        }

        // textScore shows what is still to drain and textLevelCompleted shows what has already
        // landed, so the two differ by the batches still in flight.
        textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);

        textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);

        // Splits vremeKojeSePrikazujeUTime into minuti and sekunde using UKUPAN_BROJ_PREDMETA as
        // divisor. Each of those is then split into a tens part and a units part using
        // UKUPAN_BROJ_REDOVA_U_MENIJU, and the parts are joined as strings in an mm:ss layout
        // after the label.
        int minuti = (vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA);
        int sekunde = (vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA);

        int jediniceSekundi = (sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU);
        int desetineSekundi = (sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU);

        int jediniceMinuta = (minuti % UKUPAN_BROJ_REDOVA_U_MENIJU);
        int desetineMinuta = (minuti / UKUPAN_BROJ_REDOVA_U_MENIJU);

        textTime.text = "Time:   " + (System.Convert.ToString(desetineMinuta) + System.Convert.ToString(jediniceMinuta)) + ":" + (System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi));

        // Completion needs all six motion states idle. An empty score display is not checked
        // directly, but whenever at least one point moves, that frame opens a waiting slot, which
        // keeps cekamoPrikazPoena true.
        if (animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false && animiranjeZvezdice1UToku == false && animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false)
        {
            levelFinishedAnimationCompleted = true;

            // Final results are written only on the completing frame.
            currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
            currentPlayerOsvojenBrojZvezdica = brojZvezdica;
        }
        else
        {
            levelFinishedAnimationCompleted = false;
        }

		return levelFinishedAnimationCompleted;
	}
	
	/// <summary>
	/// Clears the big-star flags and timers so the thresholds in
	/// LevelFinishedAnimirajPrebacivanjePoena can start each big star again. It must run before a
	/// new tally, or stars already placed stay placed and never grow again. Sizes and alphas are
	/// set to 1 here; each grow start overwrites them with 0 and 0.5. brojZvezdica and the point
	/// counters are left as they are.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica()
	{
		        postavljenaZvezdica1 = false;
        postavljenaZvezdica2 = false;
        postavljenaZvezdica3 = false;
        animiranjeZvezdice1UToku = false;
        animiranjeZvezdice2UToku = false;
        animiranjeZvezdice3UToku = false;
        timeOfAnimationZvezdica1 = 0f;
        timeOfAnimationZvezdica2 = 0f;
        timeOfAnimationZvezdica3 = 0f;
        sizeZvezdice1 = 1f;
        sizeZvezdice2 = 1f;
        sizeZvezdice3 = 1f;
        alphaZvezdice1 = 1f;
        alphaZvezdice2 = 1f;
        alphaZvezdice3 = 1f;
	}
	
	 //Watch Out:
    public bool MouseOverWatchOut(GameObject objekatPodKursorom)
    {
        // Returns true and shows the hover sprite (index 1 of mustraWatchOutOK) only when the OK
        // button is the object under the cursor. It never restores the normal sprite, so callers
        // call MouseNotOverWatchOut when this returns false.
        bool mouseOver = false;

        if (watchOutOK == objekatPodKursorom)
        {
            watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseOver = true;
        }

        return mouseOver;
    }

    public void MouseNotOverWatchOut()
    {
        // Copies the sprite of mustraWatchOutOK[0] onto the button, undoing the hover look.
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeWatchOut(GameObject kliknutiObjekat)
    {
        // Returns 1 when the clicked object is the OK button and 0 for any other object.
        int watchOutButtonPressed = 0;

        if (watchOutOK == kliknutiObjekat)
        {
            watchOutButtonPressed = 1;
        }

        return watchOutButtonPressed;
    }

    public void SetTimeOfAnimationWatchOutToZero()
    {
        // Must be called before LevelFadeInWatchOut and again before LevelFadeOutWatchOut, since
        // both read this same elapsed time and finish once it passes 0.25 s.
        timeOfAnimationWatchOut = 0f;
    }

    public void SetTimeOfAnimationStrelicaToZero()
    {
        // Resetting the arrow timer restarts its bob at the base height, because sin(0) is 0.
        // Leaving it running keeps the bob smooth across fade-in, AnimirajStrelicuWatchOut and
        // fade-out.
        timeOfAnimationStrelica = 0f;
    }

    /// <summary>
    /// Advances the panel fade-in by one frame and returns true on the first frame past 0.25 s,
    /// when the panel is already at full brightness. Callers keep calling it until then.
    /// </summary>
    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool levelFadeInWatchOutAnimationCompleted = false;

        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;

        // vidljivost scales both RGB and alpha, so panels brighten from black as they appear. At 0.125 s
        // both are 0.5.
        float vidljivost = timeOfAnimationWatchOut/0.25f;
        if (vidljivost > 1f)
            vidljivost = 1f;
        float transparentnost = vidljivost;

        if (timeOfAnimationWatchOut > 0.25f)
        {
            levelFadeInWatchOutAnimationCompleted = true;
        }

        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);

        trenutnaPozicijaXWatchOutStrelica = 697f;
        // The arrow bobs 20 units above and below WATCH_OUT_STRELICA_KOORDINATA_Y at 10 radians
        // per second, one full cycle about every 0.63 s. X stays fixed at 697.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);

        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);

        // Row 0 fades toward zavrsniColorNaslov, and rows 1 up to UKUPAN_BROJ_REDOVA_U_MENIJU fade
        // toward zavrsniKolorText. Every channel is scaled by the same factor, so at t = 0.125 the
        // text has half its final color and half its final alpha.
        float vrednostCrvene = zavrsniColorNaslov.r * vidljivost;
        float vrednostZelene = zavrsniColorNaslov.g * vidljivost;
        float vrednostPlave = zavrsniColorNaslov.b * vidljivost;
        float vrednostAlpha = zavrsniColorNaslov.a * transparentnost;
        textUMeniju[0].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            vrednostCrvene = zavrsniKolorText.r * vidljivost;
            vrednostZelene = zavrsniKolorText.g * vidljivost;
            vrednostPlave = zavrsniKolorText.b * vidljivost;
            vrednostAlpha = zavrsniKolorText.a * transparentnost;
            textUMeniju[i].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
        }

        return levelFadeInWatchOutAnimationCompleted;
    }

    /// <summary>
    /// Reverse of the fade-in: vidljivost is 1 - t/0.25, clamped at 0, so at t = 0.125 everything
    /// is at half and after 0.25 s the panel is transparent black. The timer must be zeroed first;
    /// a timer left past 0.25 s by the fade-in would make this finish on its first frame.
    /// </summary>
    public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool levelFadeOutWatchOutAnimationCompleted = false;

        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;

        float vidljivost = 1-timeOfAnimationWatchOut / 0.25f;
        if (vidljivost < 0f)
            vidljivost = 0f;
        float transparentnost = vidljivost;

        if (timeOfAnimationWatchOut > 0.25f)
        {
            levelFadeOutWatchOutAnimationCompleted = true;
        }

        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);

        trenutnaPozicijaXWatchOutStrelica = 697f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);

        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);

        float vrednostCrvene = zavrsniColorNaslov.r * vidljivost;
        float vrednostZelene = zavrsniColorNaslov.g * vidljivost;
        float vrednostPlave = zavrsniColorNaslov.b * vidljivost;
        float vrednostAlpha = zavrsniColorNaslov.a * transparentnost;
        textUMeniju[0].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            vrednostCrvene = zavrsniKolorText.r * vidljivost;
            vrednostZelene = zavrsniKolorText.g * vidljivost;
            vrednostPlave = zavrsniKolorText.b * vidljivost;
            vrednostAlpha = zavrsniKolorText.a * transparentnost;
            textUMeniju[i].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
        }

        return levelFadeOutWatchOutAnimationCompleted;
    }

    /// <summary>
    /// Shows the panel and fills every menu row from stringoviZaWatchOut, which needs at least
    /// UKUPAN_BROJ_REDOVA_U_MENIJU entries. Row 0 gets the title font size and the other rows the
    /// body size.
    /// </summary>
    public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
    {
        watchOutPozadina.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutStrelica.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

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

        // Rows 0 to 4 are placed at X 687 on the panel's own Y constants, and rows 5 to 9 are
        // moved to the origin. textUMeniju must therefore hold at least ten entries.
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
        // Hides the same four objects that AktivirajWatchOut shows; text colors and contents are
        // left as they are.
        watchOutPozadina.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutStrelica.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    public void ZatamniWatchOut()
    {
        // Sets the panel and every text row to transparent black, the same state the fade-in gives
        // at t = 0.
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f,0f);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    public void AnimirajStrelicuWatchOut()
    {
        // Keeps the arrow bobbing while the panel is fully shown. It continues the same timer and
        // formula as the fade methods, so the motion does not jump between phases.
        timeOfAnimationStrelica += Time.deltaTime;

        trenutnaPozicijaXWatchOutStrelica = 697f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);

        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
    }

    //Relaxed Mode:
    public bool MouseOverRelaxedMode(GameObject objekatPodKursorom)
    {
        bool mouseOver = false;

        // Uses the same hover logic as the Watch Out button, with mustraRelaxedModeOK. Callers
        // restore the normal sprite with MouseNotOverRelaxedMode.
        if (relaxedModeOK == objekatPodKursorom)
        {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseOver = true;
        }

        return mouseOver;
    }

    public void MouseNotOverRelaxedMode()
    {
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeRelaxedMode(GameObject kliknutiObjekat)
    {
        int relaxedModeButtonPressed = 0;

        // Returns 1 only when the Relaxed Mode OK button was clicked, and 0 otherwise.
        if (relaxedModeOK == kliknutiObjekat)
        {
            relaxedModeButtonPressed = 1;
        }

        return relaxedModeButtonPressed;
    }

    public void SetTimeOfAnimationRelaxedModeToZero()
    {
        // Must be called before LevelFadeInRelaxedMode, which finishes once this timer passes 0.25
        // s.
        timeOfAnimationRelaxedMode = 0f;
    }

    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool levelFadeInRelaxedModeAnimationCompleted = false;

        // Uses the same 0.25 s linear fade as the Watch Out panel but has no arrow. At t = 0.125
        // everything is at half brightness and half alpha.
        timeOfAnimationRelaxedMode += Time.deltaTime;

        float vidljivost = timeOfAnimationRelaxedMode / 0.25f;
        if (vidljivost > 1f)
            vidljivost = 1f;
        float transparentnost = vidljivost;

        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            levelFadeInRelaxedModeAnimationCompleted = true;
        }

        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);

        //Promene za pojedine UI dugmice
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();

        foreach (Image child in images)
        {
            child.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);
        }

        // Text rows use the same scaling as LevelFadeInWatchOut, with the caller's title and body
        // colors as end values.
        float vrednostCrvene = zavrsniColorNaslov.r * vidljivost;
        float vrednostZelene = zavrsniColorNaslov.g * vidljivost;
        float vrednostPlave = zavrsniColorNaslov.b * vidljivost;
        float vrednostAlpha = zavrsniColorNaslov.a * transparentnost;
        textUMeniju[0].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            vrednostCrvene = zavrsniKolorText.r * vidljivost;
            vrednostZelene = zavrsniKolorText.g * vidljivost;
            vrednostPlave = zavrsniKolorText.b * vidljivost;
            vrednostAlpha = zavrsniKolorText.a * transparentnost;
            textUMeniju[i].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
        }

        return levelFadeInRelaxedModeAnimationCompleted;
    }
}
