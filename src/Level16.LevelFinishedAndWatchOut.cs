/*
 * Drives a Level16 end-of-level score tally and two pop-up dialogs, with every method meant to be
 * called once per frame and advancing its state by Time.deltaTime.
 * LevelFinishedAnimirajPrebacivanjePoena drains the displayed score, and then in timed mode the
 * remaining time, into point batches. Each batch lands in brojPoenaIgracaLevelCompleted after a
 * short delay, while small stars fly out and big stars 1 to 3 grow in as thresholds are crossed.
 * It returns true once nothing is flying, waiting or growing.
 * SetNaInicijalnoParametreVelikihZvezdica resets the big-star state before a new tally. The
 * watch-out and relaxed-mode groups activate a dialog, fade it over 0.25 seconds using timers that
 * must be zeroed first, bob an arrow, and report hover and clicks on the OK button.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level16 : MonoBehaviour {

   
     /// <summary>
     /// Runs one frame of the tally and returns true only when every animation and every queued
     /// batch has finished. On that frame it also copies the landed points and the star count into
     /// the currentPlayer fields. Callers keep calling it until it returns true, so the fields it
     /// shares must be reset beforehand, for example with SetNaInicijalnoParametreVelikihZvezdica
     /// for the big stars.
     /// </summary>
     public bool LevelFinishedAnimirajPrebacivanjePoena(){

        bool levelCompletedFinishedAnimation;

        levelCompletedFinishedAnimation = false;

        // deltaTime is read once so that draining, countdowns, star flights and growth all advance
        // by the same frame step.
        float deltaTime = Time.deltaTime;


        // prebacivanje poena

        int brojPoenaUFrejmu;

        // The transfer rate is tied to frame time, not frame count. At 60 fps deltaTime is about
        // 0.0167, so 4000 * 0.0167 = 66.7 truncates to 66 points this frame. Very short frames can
        // truncate to 0.
        brojPoenaUFrejmu = (int) (4000f * deltaTime);

        // Clamping keeps the displayed score from going negative; the last frame moves only the
        // remainder.
        if (brojPoenaUFrejmu > brojPoenaKojiSePrikazujuUScore) {
            brojPoenaUFrejmu = brojPoenaKojiSePrikazujuUScore;
        }

        brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - brojPoenaUFrejmu;

        // The running total includes points still waiting in the queue. It is what selects the
        // target position of each small star further down.
        ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaUFrejmu; 

        int brojSekundiUFrejmu;

        // Each frame that moves points uses one queue slot. The batch reaches the landed total
        // only after one star flight time plus this frame's delta, so the counter rises about when
        // a star arrives. indexZaCekanje only grows here.
        if (brojPoenaUFrejmu > 0) {

            vremeCekanjaZaPrikazPoena [indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
            brojPoenaKojiPrebacujemoUFrame [indexZaCekanje] = brojPoenaUFrejmu;
            uTokuVremeZaCekanjeZaPrikazPoena [indexZaCekanje] = true;
            indexZaCekanje = indexZaCekanje + 1;
        }
        else {
            // Time is converted only once the score is fully drained, and only when
            // currentPlayerTimedRelaxedMode is 0.
            if (currentPlayerTimedRelaxedMode == 0) {

                vremeCekanjaZaPrikazPoena [indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;

                // Time drains at 400 units per second. For example, a 0.0167 s frame gives
                // (int)6.68 = 6 units, clamped to what is left.
                brojSekundiUFrejmu = (int)(400f * deltaTime);
                if (brojSekundiUFrejmu > vremeKojeSePrikazujeUTime) {
                    brojSekundiUFrejmu = vremeKojeSePrikazujeUTime;
                }
                vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - brojSekundiUFrejmu;

                // The check happens after the subtraction. The frame that brings the time to
                // exactly 0 still queues points for the units it removed.
                if ((vremeKojeSePrikazujeUTime > 0) || (brojSekundiUFrejmu > 0)) {
                    // Points from time are not taken from the displayed score. They go straight
                    // into the running total and into a queue slot, each unit worth
                    // BROJ_POENA_ZA_JEDNU_SEKUNDU.
                    brojPoenaUFrejmu = brojSekundiUFrejmu * BROJ_POENA_ZA_JEDNU_SEKUNDU;
                    ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaUFrejmu;
                    brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaUFrejmu;

                    uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                    indexZaCekanje = indexZaCekanje + 1;
                }
            }
        }

        // da vidimo da li je vreme isteklo

        for (int ind = 0; ind < MAX_BROJ_FREJMOVA_ZA_CEKANJE; ind++) {

            // Each active slot counts down by this frame's delta. When a slot drops below zero,
            // its batch is added to the landed total and the slot is freed, so each batch is
            // counted once.
            if (uTokuVremeZaCekanjeZaPrikazPoena[ind]) {

                vremeCekanjaZaPrikazPoena [ind] = vremeCekanjaZaPrikazPoena [ind] - deltaTime;

                if (vremeCekanjaZaPrikazPoena [ind] < 0) {

                    vremeCekanjaZaPrikazPoena [ind] = 0;

                    uTokuVremeZaCekanjeZaPrikazPoena [ind] = false;

                    brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame[ind];
                    brojPoenaKojiPrebacujemoUFrame[ind] = 0;
                }
            }
        }


        //zvezdice

        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - deltaTime;

        // Stars come from the score while any displayed score remains. Otherwise they come from
        // the remaining time.
        if (brojPoenaKojiSePrikazujuUScore>0) {

            if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0) {

                preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

                // The score index is advanced before the slot is filled, while the time branch
                // below advances its index after.
                indexPoslednjeIspusteneZvezdiceScore = indexPoslednjeIspusteneZvezdiceScore + 1;

                animacijaUTokuScoreLevelCompleted [indexPoslednjeIspusteneZvezdiceScore] = true;

                zvezdicaScore [indexPoslednjeIspusteneZvezdiceScore].SetActive (true);

                // The target depends on the running total's band. Up to the one-star threshold the
                // star heads to star 1's X at Y -40. Between the one- and two-star thresholds it
                // heads to (0, 0). Above the two-star threshold it heads to star 3's X at Y -40.
                if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = -40f;
                }

                if ((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)) {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = 0f;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = 0f;
                }

                if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = -40f;
                }
            }
        }
        else {
            // Time stars are released only while time remains in mode 0. They use the same 0.1 s
            // spacing and the same band rule for their targets.
            if ((vremeKojeSePrikazujeUTime > 0) && (currentPlayerTimedRelaxedMode == 0)) {
                if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0) {

                    
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;


                    animacijaUTokuTimeLevelCompleted [indexPoslednjeIspusteneZvezdiceTime] = true;

                    zvezdicaTime [indexPoslednjeIspusteneZvezdiceTime].SetActive (true);

                    if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
                        krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = -40f;
                    }

                    if ((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)) {
                        krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = 0f;
                        krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = 0f;
                    }

                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
                        krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = -40f;
                    }

                    // Incremented after use, so the first time star uses the index's starting
                    // slot.
                    indexPoslednjeIspusteneZvezdiceTime = indexPoslednjeIspusteneZvezdiceTime + 1;
                }
            }
        }




        // Each flying score star moves linearly from its start point to its target over
        // UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME, with a sideways bulge on X.
        for (int ind = 0; ind < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; ind++) {

            if (animacijaUTokuScoreLevelCompleted [ind]) {

                timeOfAnimationZvezdicaIzScore [ind] = timeOfAnimationZvezdicaIzScore [ind] + deltaTime;

                // When a flight ends, the star is hidden and its timer is zeroed so the slot can
                // be reused cleanly.
                if (timeOfAnimationZvezdicaIzScore [ind] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
                    animacijaUTokuScoreLevelCompleted [ind] = false;
                    timeOfAnimationZvezdicaIzScore [ind] = 0;
                    zvezdicaScore [ind].SetActive (false);
                }
                else {
                    // sin(3.14 * t / T) is 0 at launch, peaks at mid-flight and is near 0 on
                    // arrival. This makes the path bow and then settle on the target.
                    float amplituda = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin (3.14f * timeOfAnimationZvezdicaIzScore [ind] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);

                    // The bulge is subtracted here and added for time stars, so the two kinds bow
                    // in opposite X directions. It sits inside the term scaled by t / T, so it
                    // grows with progress.
                    trenutnaPozicijaZvezdiceIzScoreKoordinataX [ind] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-amplituda + krajnjaPozicijaZvezdiceIzScoreKoordinataX [ind] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore [ind] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    trenutnaPozicijaZvezdiceIzScoreKoordinataY [ind] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY [ind] - 544f) * timeOfAnimationZvezdicaIzScore [ind] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME; 

                    zvezdicaScore [ind].transform.localPosition = new Vector3 (trenutnaPozicijaZvezdiceIzScoreKoordinataX [ind], trenutnaPozicijaZvezdiceIzScoreKoordinataY [ind], 0);

                    // Opacity falls linearly from 1 at launch to 0.5 on arrival; at half the
                    // flight it is 0.75.
                    alphaZvezdiceIzScore [ind] = 1 - 0.5f * timeOfAnimationZvezdicaIzScore [ind] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

                    if (alphaZvezdiceIzScore [ind] < 0) {
                        alphaZvezdiceIzScore [ind] = 0;
                    }

                    zvezdicaScore [ind].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alphaZvezdiceIzScore [ind]);
                }
            }
        }
            

        for (int ind = 0; ind < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; ind++) {

            if (animacijaUTokuTimeLevelCompleted [ind]) {

                timeOfAnimationZvezdicaIzTime [ind] = timeOfAnimationZvezdicaIzTime [ind] + deltaTime;

                if (timeOfAnimationZvezdicaIzTime [ind] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
                    animacijaUTokuTimeLevelCompleted [ind] = false;
                    timeOfAnimationZvezdicaIzTime [ind] = 0;
                    zvezdicaTime [ind].SetActive (false);
                }
                else {
                    float amplituda = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin (3.14f * timeOfAnimationZvezdicaIzTime [ind] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);

                    // Time stars start from X 697 and, like score stars, from Y 544.
                    trenutnaPozicijaZvezdiceIzTimeKoordinataX [ind] = 697f + (amplituda + krajnjaPozicijaZvezdiceIzTimeKoordinataX [ind] - 697f) * timeOfAnimationZvezdicaIzTime [ind] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    trenutnaPozicijaZvezdiceIzTimeKoordinataY [ind] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY [ind] - 544f) * timeOfAnimationZvezdicaIzTime [ind] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME; 

                    zvezdicaTime [ind].transform.localPosition = new Vector3 (trenutnaPozicijaZvezdiceIzTimeKoordinataX [ind], trenutnaPozicijaZvezdiceIzTimeKoordinataY [ind], 0);

                    alphaZvezdiceIzTime [ind] = 1 - 0.5f * timeOfAnimationZvezdicaIzTime [ind] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

                    if (alphaZvezdiceIzTime [ind] < 0) {
                        alphaZvezdiceIzTime [ind] = 0;
                    }

                    zvezdicaTime [ind].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alphaZvezdiceIzTime [ind]);
                }
            }
        }


        //  za zvezdice id SREDINE ZVEZDICE

        // za zvezdicu 1

        if (postavljenaZvezdica1 == false) {

            // Big star 1 starts growing the first frame the landed total (not the running total)
            // reaches the one-star threshold. brojZvezdica records the highest threshold reached.
            if ( (brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA) && (animiranjeZvezdice1UToku == false) ) {
               
                brojZvezdica = 1;
                   
                zvezdica1Velika.SetActive (true);

                timeOfAnimationZvezdica1 = 0;
                sizeZvezdice1 = 0;
                alphaZvezdice1 = 0.5f;
                animiranjeZvezdice1UToku = true;

            }

            // Growth lasts 0.5 s: scale rises from 0 to UVECANJE_ZVEZDICE123 and alpha from 0.5 to
            // 1. At t = 0.25 the scale is half and alpha is 0.75.
            if ( (postavljenaZvezdica1 == false) && (animiranjeZvezdice1UToku == true) ){

                timeOfAnimationZvezdica1 = timeOfAnimationZvezdica1 + deltaTime;

                if (timeOfAnimationZvezdica1 <= 0.5f) {
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;

                    if (sizeZvezdice1 > UVECANJE_ZVEZDICE123) {
                        sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    }

                    alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;

                    if (alphaZvezdice1 > 1f) {
                        alphaZvezdice1 = 1f;
                    }
                }
                else {

                    // Past 0.5 s the star is snapped to full scale and opacity and marked as
                    // placed. After that this block never runs again until the reset method clears
                    // the flag.
                    postavljenaZvezdica1 = true;
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = 1f;
                    animiranjeZvezdice1UToku = false;
                }

                zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alphaZvezdice1);
                zvezdica1Velika.transform.localScale = new Vector3 (sizeZvezdice1, sizeZvezdice1, 1);

            }
        }


        // za zvezdicu 2

        if (postavljenaZvezdica2 == false) {

            // Same growth as star 1, triggered by the two-star threshold on the landed total.
            if ( (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE) && (animiranjeZvezdice2UToku == false) ) {

                brojZvezdica = 2;

                zvezdica2Velika.SetActive (true);

                timeOfAnimationZvezdica2 = 0;
                sizeZvezdice2 = 0;
                alphaZvezdice2 = 0.5f;
                animiranjeZvezdice2UToku = true;

            }

            if ( (postavljenaZvezdica2 == false) && (animiranjeZvezdice2UToku == true) ){

                timeOfAnimationZvezdica2 = timeOfAnimationZvezdica2 + deltaTime;

                if (timeOfAnimationZvezdica2 <= 0.5f) {
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;

                    if (sizeZvezdice2 > UVECANJE_ZVEZDICE123) {
                        sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    }

                    alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;

                    if (alphaZvezdice2 > 1f) {
                        alphaZvezdice2 = 1f;
                    }
                }
                else {

                    postavljenaZvezdica2 = true;
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice2 = 1f;
                    animiranjeZvezdice2UToku = false;
                }

                zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alphaZvezdice2);
                zvezdica2Velika.transform.localScale = new Vector3 (sizeZvezdice2, sizeZvezdice2, 1);

            }
        }



        // za zvezdicu 3

        if (postavljenaZvezdica3 == false) {

            // Same growth as star 1, triggered by the three-star threshold.
            if ( (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE) && (animiranjeZvezdice3UToku == false) ) {

               brojZvezdica = 3;

                zvezdica3Velika.SetActive (true);

                timeOfAnimationZvezdica3 = 0;
                sizeZvezdice3 = 0;
                alphaZvezdice3 = 0.5f;
                animiranjeZvezdice3UToku = true;

            }

            if ( (postavljenaZvezdica3 == false) && (animiranjeZvezdice3UToku == true) ){

                timeOfAnimationZvezdica3 = timeOfAnimationZvezdica3 + deltaTime;

                if (timeOfAnimationZvezdica3 <= 0.5f) {
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;

                    if (sizeZvezdice3 > UVECANJE_ZVEZDICE123) {
                        sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    }

                    alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;

                    if (alphaZvezdice3 > 1f) {
                        alphaZvezdice3 = 1f;
                    }
                }
                else {

                    postavljenaZvezdica3 = true;
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice3 = 1f;
                    animiranjeZvezdice3UToku = false;
                }

                zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alphaZvezdice3);
                zvezdica3Velika.transform.localScale = new Vector3 (sizeZvezdice3, sizeZvezdice3, 1);
            }
        }
                    
        // The busy flags are rebuilt from the per-slot arrays every frame rather than tracked
        // incrementally, so they always match the arrays.
        animiranjeUTokuIzScore = false;

        for (int ind = 0; ind < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; ind++) {
            if (animacijaUTokuScoreLevelCompleted [ind]) {
                animiranjeUTokuIzScore = true;
            }
        }

        animiranjeUTokuIzTime = false;

        for (int ind = 0; ind < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; ind++) {
            if (animacijaUTokuTimeLevelCompleted [ind]) {
                animiranjeUTokuIzTime = true;
            }
        }

        cekamoPrikazPoena = false;
        for (int ind = 0; ind < MAX_BROJ_FREJMOVA_ZA_CEKANJE; ind++) {
            if (uTokuVremeZaCekanjeZaPrikazPoena [ind]) {
                cekamoPrikazPoena = true;
            }
        }
         
        // The score text shows what is still left to drain, while the level-completed text shows
        // only points whose batches have landed.
        textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
        textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);  


        // The remaining time is split into two two-digit parts. The remainder and quotient by
        // UKUPAN_BROJ_PREDMETA each split into tens and units by UKUPAN_BROJ_REDOVA_U_MENIJU.
        int sekunde = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;
        int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
        int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;

        int minuti = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
        int desetineMinuti = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
        int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;

        textTime.text = "Time:   " + System.Convert.ToString(desetineMinuti) + System.Convert.ToString(jediniceMinuta) + ":" + System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi);  

        // Finished only when no star is flying, no batch is waiting and no big star is mid-growth.
        // Later calls keep returning true and rewriting the same totals.
        if (!(animiranjeUTokuIzScore || animiranjeUTokuIzTime || cekamoPrikazPoena || animiranjeZvezdice1UToku || animiranjeZvezdice2UToku || animiranjeZvezdice3UToku)) {
            levelCompletedFinishedAnimation = true;
            currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
            currentPlayerOsvojenBrojZvezdica = brojZvezdica;

        }
        else {
            levelCompletedFinishedAnimation = false;
        }
           

        return levelCompletedFinishedAnimation;
    }

    /// <summary>
    /// Clears the placed and growing flags so all three big stars can animate again. The size and
    /// alpha set here are overwritten with 0 and 0.5 when growth actually starts.
    /// </summary>
    public void SetNaInicijalnoParametreVelikihZvezdica(){

        postavljenaZvezdica1 = false;
        postavljenaZvezdica2 = false;
        postavljenaZvezdica3 = false;

        animiranjeZvezdice1UToku = false;
        animiranjeZvezdice2UToku = false;
        animiranjeZvezdice3UToku = false;

        timeOfAnimationZvezdica1 = 0;
        timeOfAnimationZvezdica2 = 0;
        timeOfAnimationZvezdica3 = 0;

        sizeZvezdice1 = 1;
        sizeZvezdice2 = 1;
        sizeZvezdice3 = 1;

        alphaZvezdice1 = 1f;
        alphaZvezdice2 = 1f;
        alphaZvezdice3 = 1f;
    }

    /// <summary>
    /// Shows the highlighted sprite (mustraWatchOutOK[1]) and returns true only when the object
    /// under the cursor is the OK button itself.
    /// </summary>
    public bool MouseOverWatchOut( GameObject objekatPodKursorom) {
        bool mouseOver = false;

        if (watchOutOK == objekatPodKursorom) {
            watchOutOK.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK [1].GetComponent<SpriteRenderer> ().sprite;
            mouseOver = true;
        }

        return mouseOver;
    }

    /// <summary>
    /// Restores the normal sprite from mustraWatchOutOK[0] unconditionally.
    /// </summary>
    public void MouseNotOverWatchOut() {
        watchOutOK.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK [0].GetComponent<SpriteRenderer> ().sprite;
    }

    /// <summary>
    /// Returns 1 when the clicked object is the OK button and 0 for anything else, including null.
    /// </summary>
    public int PritisnutoDugmeWatchOut( GameObject kliknutiObjekat) {
        int pritisnutoDugmeWatchOut = 0;

        if (watchOutOK == kliknutiObjekat) {
            pritisnutoDugmeWatchOut = 1;
        }

        return pritisnutoDugmeWatchOut;
    }

    /// <summary>
    /// Must be called before each fade in or fade out, because both fades measure progress from
    /// this timer.
    /// </summary>
    public void SetTimeOfAnimationWatchOutToZero(){
        timeOfAnimationWatchOut = 0;
    }

    /// <summary>
    /// Kept apart from the fade timer, so the arrow's bobbing phase can be reset or left running on
    /// its own.
    /// </summary>
    public void SetTimeOfAnimationStrelicaToZero(){
        timeOfAnimationStrelica = 0;
    }

    /// <summary>
    /// One frame of the fade-in. Progress is elapsed / 0.25 clamped to 1; at 0.1 s that gives 0.4.
    /// It returns true only once elapsed exceeds 0.25, which is at or after the frame reaching full
    /// opacity.
    /// </summary>
    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {

        bool levelFadeInFinished;

        levelFadeInFinished = false;

        timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime; 
        timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime; 


        float fadeIn;

        fadeIn = timeOfAnimationWatchOut / 0.25f;

        if (fadeIn > 1) {
            fadeIn = 1;
        }

        float transparency = fadeIn; 

        if (timeOfAnimationWatchOut > 0.25f) {
            levelFadeInFinished = true;
        }

        // The same factor is used for grey level and alpha, so the sprites brighten from
        // transparent black to their untinted look.
        watchOutPozadina.GetComponent<Renderer> ().material.color = new Color (fadeIn, fadeIn, fadeIn, transparency);
        watchOutOK.GetComponent<Renderer> ().material.color = new Color (fadeIn, fadeIn, fadeIn, transparency);
        watchOutStrelica.GetComponent<Renderer> ().material.color = new Color (fadeIn, fadeIn, fadeIn, transparency);

        trenutnaPozicijaXWatchOutStrelica = 697f;
        // The arrow bobs 20 units above and below WATCH_OUT_STRELICA_KOORDINATA_Y. sin(10t)
        // repeats about every 0.63 s.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);

        watchOutStrelica.transform.localPosition = new Vector3 (trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);


        float postFadeIn;

        // Row 0 is the title and fades toward zavrsniColorNaslov. All channels, including alpha,
        // are scaled by progress.
        postFadeIn = zavrsniColorNaslov.r * fadeIn;
        float postFadeInG = zavrsniColorNaslov.g * fadeIn;
        float postFadeInB = zavrsniColorNaslov.b * fadeIn;

        float postTransparency = zavrsniColorNaslov.a * transparency;


        textUMeniju [0].color = new Color( postFadeIn, postFadeInG, postFadeInB , postTransparency );


        // Rows from 1 up to UKUPAN_BROJ_REDOVA_U_MENIJU fade toward zavrsniKolorText in the same
        // way.
        for (int ind = 1; ind < UKUPAN_BROJ_REDOVA_U_MENIJU; ind++) {

            postFadeIn = zavrsniKolorText.r * fadeIn;
            postFadeInG = zavrsniKolorText.g * fadeIn;
            postFadeInB = zavrsniKolorText.b * fadeIn;

            postTransparency = zavrsniKolorText.a * transparency;

            textUMeniju[ind].color = new Color( postFadeIn, postFadeInG, postFadeInB , postTransparency );    
        }

        return levelFadeInFinished;
    }




    /// <summary>
    /// Mirror of the fade-in: factor 1 - elapsed / 0.25, clamped at 0. The timer must be zeroed
    /// first, since a finished fade-in leaves it above 0.25 and the dialog would vanish at once.
    /// </summary>
    public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {

        bool levelFadeOutFinished;

        levelFadeOutFinished = false;

        timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime; 
        timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

        float fadeOut;

        fadeOut = 1 - timeOfAnimationWatchOut / 0.25f;

        if (fadeOut < 0) {
            fadeOut = 0;
        }

        float transparency = fadeOut; 

        if (timeOfAnimationWatchOut > 0.25f) {
            levelFadeOutFinished = true;
        }

        watchOutPozadina.GetComponent<Renderer> ().material.color = new Color (fadeOut, fadeOut, fadeOut, transparency);
        watchOutOK.GetComponent<Renderer> ().material.color = new Color (fadeOut, fadeOut, fadeOut, transparency);
        watchOutStrelica.GetComponent<Renderer> ().material.color = new Color (fadeOut, fadeOut, fadeOut, transparency);

        trenutnaPozicijaXWatchOutStrelica = 697f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);

        watchOutStrelica.transform.localPosition = new Vector3 (trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

        float postFadeOut;

        postFadeOut = zavrsniColorNaslov.r * fadeOut;
        float postFadeOutG = zavrsniColorNaslov.g * fadeOut;
        float postFadeOutB = zavrsniColorNaslov.b * fadeOut;

        float postTransparency = zavrsniColorNaslov.a * transparency;


        textUMeniju [0].color = new Color( postFadeOut, postFadeOutG, postFadeOutB , postTransparency );


        for (int ind = 1; ind < UKUPAN_BROJ_REDOVA_U_MENIJU; ind++) {

            postFadeOut = zavrsniKolorText.r * fadeOut;
            postFadeOutG = zavrsniKolorText.g * fadeOut;
            postFadeOutB = zavrsniKolorText.b * fadeOut;

            postTransparency = zavrsniKolorText.a * transparency;

            textUMeniju[ind].color = new Color( postFadeOut, postFadeOutG, postFadeOutB , postTransparency );    
        }

        return levelFadeOutFinished;
    }

    /// <summary>
    /// stringoviZaWatchOut needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries. Row 0 gets the title
    /// size and the rest get the text size.
    /// </summary>
    public void AktivirajWatchOut (string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText){

        watchOutPozadina.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutStrelica.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        for (int ind = 0; ind < UKUPAN_BROJ_REDOVA_U_MENIJU; ind++) {

            textUMeniju[ind].text = stringoviZaWatchOut[ind];

            if (ind == 0) {
                textUMeniju[ind].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[ind].fontSize = fontSizeText;
            }
        }

        // Indices 0 to 9 are written directly, so textUMeniju must hold at least ten elements.
        textUMeniju [0].transform.localPosition = new Vector3 (687f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1f);
        textUMeniju [1].transform.localPosition = new Vector3 (687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1f);
        textUMeniju [2].transform.localPosition = new Vector3 (687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1f);
        textUMeniju [3].transform.localPosition = new Vector3 (687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1f);
        textUMeniju [4].transform.localPosition = new Vector3 (687f, -20f, 1f);
        // Rows 5 to 9 are parked at the origin, so leftover positions from other menus do not show
        // here.
        textUMeniju [5].transform.localPosition = new Vector3 (0f, 0f, 1f);
        textUMeniju [6].transform.localPosition = new Vector3 (0f, 0f, 1f);
        textUMeniju [7].transform.localPosition = new Vector3 (0f, 0f, 1f);
        textUMeniju [8].transform.localPosition = new Vector3 (0f, 0f, 1f);
        textUMeniju [9].transform.localPosition = new Vector3 (0f, 0f, 1f);  
    }

    /// <summary>
    /// Hides the dialog objects and the menu image; text contents and colors are left as they were.
    /// </summary>
    public void DeaktivirajWatchOut(){

        watchOutPozadina.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutStrelica.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);  

    }

    /// <summary>
    /// Sets every dialog sprite and text row to fully transparent black, leaving the dialog active
    /// but invisible.
    /// </summary>
    public void ZatamniWatchOut(){

        watchOutPozadina.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
        watchOutOK.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
        watchOutStrelica.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);

        for (int ind = 0; ind < UKUPAN_BROJ_REDOVA_U_MENIJU; ind++) {
            textUMeniju[ind].color = new Color( 0f, 0f, 0f, 0f );
        }
    }

    /// <summary>
    /// Bobs the arrow without touching colors, using the same formula as the fades so the motion
    /// carries on without a jump.
    /// </summary>
    public void AnimirajStrelicuWatchOut() {

        timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime; 

        trenutnaPozicijaXWatchOutStrelica = 697f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);

        watchOutStrelica.transform.localPosition = new Vector3 (trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
    }


    // ---------------------------------------------- relaxed mode

    public bool MouseOverRelaxedMode( GameObject objekatPodKursorom) {
        // Works like MouseOverWatchOut for the relaxed-mode OK button: highlighted sprite from
        // mustraRelaxedModeOK[1], and true only on a match.
        bool mouseOver = false;


        if (relaxedModeOK == objekatPodKursorom) {
            relaxedModeOK.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeOK [1].GetComponent<SpriteRenderer> ().sprite;
            mouseOver = true;
        }

        return mouseOver;
    }

    /// <summary>
    /// Restores the normal relaxed-mode sprite from mustraRelaxedModeOK[0].
    /// </summary>
    public void MouseNotOverRelaxedMode() {
        relaxedModeOK.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeOK [0].GetComponent<SpriteRenderer> ().sprite;
    }

    /// <summary>
    /// Returns 1 only when the clicked object is relaxedModeOK, otherwise 0.
    /// </summary>
    public int PritisnutoDugmeRelaxedMode( GameObject kliknutiObjekat) {
        int pritisnutoDugmeRelaxedMode = 0;


        if (relaxedModeOK == kliknutiObjekat) {
            pritisnutoDugmeRelaxedMode = 1;
        }

        return pritisnutoDugmeRelaxedMode;
    }

    /// <summary>
    /// Must be zeroed before LevelFadeInRelaxedMode so its 0.25 s fade starts from transparent.
    /// </summary>
    public void SetTimeOfAnimationRelaxedModeToZero(){
        timeOfAnimationRelaxedMode = 0;
    }

    /// <summary>
    /// Same 0.25 s fade-in as the watch-out version, with no arrow. It also fades every Image under
    /// slikaZaLevelTimedRelaxedMode.
    /// </summary>
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {

        bool levelFadeInFinished;

        levelFadeInFinished = false;

        timeOfAnimationRelaxedMode = timeOfAnimationRelaxedMode + Time.deltaTime; 


        float fadeIn;

        fadeIn = timeOfAnimationRelaxedMode / 0.25f;

        if (fadeIn > 1) {
            fadeIn = 1;
        }

        float transparency = fadeIn; 

        if (timeOfAnimationRelaxedMode > 0.25f) {
            levelFadeInFinished = true;
        }

        relaxedModePozadina.GetComponent<Renderer> ().material.color = new Color (fadeIn, fadeIn, fadeIn, transparency);
        relaxedModeOK.GetComponent<Renderer> ().material.color = new Color (fadeIn, fadeIn, fadeIn, transparency);


        // The images are fetched again on every call and kept in the images field. Without the
        // include-inactive argument, GetComponentsInChildren skips inactive children, so they are
        // not faded.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image> ();

        foreach (Image TimeRelaxOKSlikaItem in images) {
            TimeRelaxOKSlikaItem.color = new Color (fadeIn, fadeIn, fadeIn, transparency); 
        }

        float postFadeIn;

        postFadeIn = zavrsniColorNaslov.r * fadeIn;
        float postFadeInG = zavrsniColorNaslov.g * fadeIn;
        float postFadeInB = zavrsniColorNaslov.b * fadeIn;

        float postTransparency = zavrsniColorNaslov.a * transparency;

        textUMeniju [0].color = new Color( postFadeIn, postFadeInG, postFadeInB , postTransparency );


        for (int ind = 1; ind < UKUPAN_BROJ_REDOVA_U_MENIJU; ind++) {

            postFadeIn = zavrsniKolorText.r * fadeIn;
            postFadeInG = zavrsniKolorText.g * fadeIn;
            postFadeInB = zavrsniKolorText.b * fadeIn;

            postTransparency = zavrsniKolorText.a * transparency;

            textUMeniju[ind].color = new Color( postFadeIn, postFadeInG, postFadeInB , postTransparency );    
        }

        return levelFadeInFinished;
    }
}
