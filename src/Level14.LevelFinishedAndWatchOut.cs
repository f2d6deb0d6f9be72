/*
 * Drives the level-complete score tally and the pop-up panels shown during a level, one frame per
 * call, using Time.deltaTime for all timing. LevelFinishedAnimirajPrebacivanjePoena drains the
 * on-screen score, then (in timed mode) the remaining time, into the level-complete total; each
 * transfer is queued with a delay and shown by small stars that fly toward big star slots, and the
 * big stars grow in as point thresholds are passed. The WatchOut and RelaxedMode methods handle
 * hover sprites, clicks, activation and 0.25 s fades of their panels and menu text rows. All
 * methods share the partial class's fields, so the reset methods must be called before each fade
 * or tally starts.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level14 : MonoBehaviour {
    /// <summary>
    /// Call once per frame until it returns true; on that frame the final points and star count are
    /// copied into the current player fields.
    /// </summary>
    public bool LevelFinishedAnimirajPrebacivanjePoena() {

        bool sveAnimacijeSuZavrsene = false;
        float timeSinceLastFrame = Time.deltaTime;

        // Points to move this frame are rate times frame time, truncated to int; for example a
        // rate of 1000 with a 0.02 s frame moves 20 points. The clamp below keeps the score from
        // going negative when fewer points remain.
        int brojPoenaKojiSePrebacujuUOvomFrameu = (int)(BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * timeSinceLastFrame);
        if (brojPoenaKojiSePrebacujuUOvomFrameu > brojPoenaKojiSePrikazujuUScore) {
            brojPoenaKojiSePrebacujuUOvomFrameu = brojPoenaKojiSePrikazujuUScore;
        }
        brojPoenaKojiSePrikazujuUScore -= brojPoenaKojiSePrebacujuUOvomFrameu;
        ukupanPrebaceniBrojPoena += brojPoenaKojiSePrebacujuUOvomFrameu;

        int brojSekundiKojiSePrebacujeUOvomFrameu;
        // A non-zero transfer is queued in slot indexZaCekanje instead of being added to the
        // level-complete total at once. Only when no score points moved this frame, and only in
        // timed mode, is remaining time converted into points instead.
        if (brojPoenaKojiSePrebacujuUOvomFrameu > 0) {
            // The extra frame time offsets the subtraction the wait loop below makes in this same
            // frame, so the full star flight time passes before the points appear.
            vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + timeSinceLastFrame;
            brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiSePrebacujuUOvomFrameu;
            uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
            indexZaCekanje++;
        } else if (currentPlayerTimedRelaxedMode == 0) {
            vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + timeSinceLastFrame;

            // Seconds are drained at their own rate with the same truncate and clamp pattern, so
            // the displayed time never drops below zero.
            brojSekundiKojiSePrebacujeUOvomFrameu = (int)(VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * timeSinceLastFrame);
            if (brojSekundiKojiSePrebacujeUOvomFrameu > vremeKojeSePrikazujeUTime) {
                brojSekundiKojiSePrebacujeUOvomFrameu = vremeKojeSePrikazujeUTime;
            }
            vremeKojeSePrikazujeUTime -= brojSekundiKojiSePrebacujeUOvomFrameu;
            if (brojSekundiKojiSePrebacujeUOvomFrameu > 0) {
                // Each second drained is worth BROJ_POENA_ZA_JEDNU_SEKUNDU points; 3 seconds
                // drained gives three times that value, queued like score points.
                brojPoenaKojiSePrebacujuUOvomFrameu = brojSekundiKojiSePrebacujeUOvomFrameu * BROJ_POENA_ZA_JEDNU_SEKUNDU;
                ukupanPrebaceniBrojPoena += brojPoenaKojiSePrebacujuUOvomFrameu;
                brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiSePrebacujuUOvomFrameu;
                uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                indexZaCekanje++;
            }
        }

        // azuriram vremena za cekanje svih prebacivanja poena, ukoliko neko istekne promenim brojPoenaIgracaLevelCompleted
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
            if (uTokuVremeZaCekanjeZaPrikazPoena[i]) {
                vremeCekanjaZaPrikazPoena[i] -= timeSinceLastFrame;
                if (vremeCekanjaZaPrikazPoena[i] < 0f) {
                    vremeCekanjaZaPrikazPoena[i] = 0f;
                    uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
                    brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
                    brojPoenaKojiPrebacujemoUFrame[i] = 0;
                }
            }
        }

        // pustam zvezdice iz Scorea
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= timeSinceLastFrame;
        
        // While score remains, stars fly from the score; once it reaches zero and in timed mode
        // with time left, they fly from the time display instead.
        if (brojPoenaKojiSePrikazujuUScore > 0) {
            // ubacujem score
            if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f) {
                preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
                // The score star index is incremented before use, while the time star index at 95
                // is used and then incremented.
                indexPoslednjeIspusteneZvezdiceScore++;
                animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
                zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);

                // The target slot follows the running transferred total: up to the one-star
                // threshold the star heads to star 1 at y -40, up to the two-star threshold to (0,
                // 0), and above it to star 3 at y -40.
                if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40;
                }
                if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0;
                }
                if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
                    krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40;
                }
            }
        } else if (currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0 && preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f) {
            preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
            animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
            zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);

            if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
                krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40;
            }
            if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
                krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0;
                krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0;
            }
            if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
                krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40;
            }
            indexPoslednjeIspusteneZvezdiceTime++;
        }

        // animiram zvezdice
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            if (animacijaUTokuScoreLevelCompleted[i]) {
                timeOfAnimationZvezdicaIzScore[i] += timeSinceLastFrame;
                if (timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
                    animacijaUTokuScoreLevelCompleted[i] = false;
                    timeOfAnimationZvezdicaIzScore[i] = 0;
                    zvezdicaScore[i].SetActive(false);
                } else {
                    // The sine is near zero at both ends and peaks mid-flight, bending the path
                    // sideways; because it is also scaled by t/T, at the midpoint the X offset is
                    // about minus half the amplitude, and it fades to roughly zero at the end.
                    float ampl = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                    trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-ampl + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    // Y moves linearly from 544 to the target Y.
                    trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544f) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0);
                    // Alpha falls linearly from 1 at launch to 0.5 at arrival.
                    alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    if (alphaZvezdiceIzScore[i] < 0.0f) {
                        alphaZvezdiceIzScore[i] = 0.0f;
                    }
                    zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceIzScore[i]);
                }
            }
        }
        // Time stars use the same flight, but start at X 697 and add the amplitude, so their path
        // bends the opposite way from score stars.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
            if (animacijaUTokuTimeLevelCompleted[i]) {
                timeOfAnimationZvezdicaIzTime[i] += timeSinceLastFrame;
                if (timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
                    animacijaUTokuTimeLevelCompleted[i] = false;
                    timeOfAnimationZvezdicaIzTime[i] = 0;
                    zvezdicaTime[i].SetActive(false);
                } else {
                    float ampl = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                    trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f + (ampl + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0);
                    alphaZvezdiceIzTime[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                    if (alphaZvezdiceIzTime[i] < 0.0f) {
                        alphaZvezdiceIzTime[i] = 0.0f;
                    }
                    zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceIzTime[i]);
                }
            }
        }

        // animiram velike zvezdice
        if (!postavljenaZvezdica1 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && !animiranjeZvezdice1UToku) {
            brojZvezdica = 1;
            zvezdica1Velika.SetActive(true);
            timeOfAnimationZvezdica1 = 0f;
            sizeZvezdice1 = 0f;
            alphaZvezdice1 = 0.5f;
            animiranjeZvezdice1UToku = true;
        }
        if (!postavljenaZvezdica1 && animiranjeZvezdice1UToku) {
            timeOfAnimationZvezdica1 += timeSinceLastFrame;
            // Over 0.5 s the star scales from 0 to UVECANJE_ZVEZDICE123 and alpha rises from 0.5
            // to 1; at 0.25 s it is at half size with alpha 0.75.
            if (timeOfAnimationZvezdica1 <= 0.5f) {
                sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
                if (sizeZvezdice1 > UVECANJE_ZVEZDICE123) {
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                }
                alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
                if (alphaZvezdice1 > 1.0f) {
                    alphaZvezdice1 = 1.0f;
                }
            } else {
                // Once past 0.5 s the final size and full alpha are set, so a long frame cannot
                // leave the star between values.
                postavljenaZvezdica1 = true;
                sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                alphaZvezdice1 = 1.0f;
                animiranjeZvezdice1UToku = false;
            }
            zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice1);
            zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1);
        }
        
        if (!postavljenaZvezdica2 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !animiranjeZvezdice2UToku) {
            brojZvezdica = 2;
            zvezdica2Velika.SetActive(true);
            timeOfAnimationZvezdica2 = 0f;
            sizeZvezdice2 = 0f;
            alphaZvezdice2 = 0.5f;
            animiranjeZvezdice2UToku = true;
        }
        if (!postavljenaZvezdica2 && animiranjeZvezdice2UToku) {
            timeOfAnimationZvezdica2 += timeSinceLastFrame;
            if (timeOfAnimationZvezdica2 <= 0.5f) {
                sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
                if (sizeZvezdice2 > UVECANJE_ZVEZDICE123) {
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                }
                alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
                if (alphaZvezdice2 > 1.0f) {
                    alphaZvezdice2 = 1.0f;
                }
            } else {
                postavljenaZvezdica2 = true;
                sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                alphaZvezdice2 = 1.0f;
                animiranjeZvezdice2UToku = false;
            }
            zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice2);
            zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1);
        }
        
        if (!postavljenaZvezdica3 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !animiranjeZvezdice3UToku) {
            brojZvezdica = 3;
            zvezdica3Velika.SetActive(true);
            timeOfAnimationZvezdica3 = 0f;
            sizeZvezdice3 = 0f;
            alphaZvezdice3 = 0.5f;
            animiranjeZvezdice3UToku = true;
        }
        if (!postavljenaZvezdica3 && animiranjeZvezdice3UToku) {
            timeOfAnimationZvezdica3 += timeSinceLastFrame;
            if (timeOfAnimationZvezdica3 <= 0.5f) {
                sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
                if (sizeZvezdice3 > UVECANJE_ZVEZDICE123) {
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                }
                alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
                if (alphaZvezdice3 > 1.0f) {
                    alphaZvezdice3 = 1.0f;
                }
            } else {
                postavljenaZvezdica3 = true;
                sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                alphaZvezdice3 = 1.0f;
                animiranjeZvezdice3UToku = false;
            }
            zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice3);
            zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1);
        }
        
        // The busy flags are rebuilt from scratch each frame by scanning every slot, because any
        // flight or wait that ended this frame has already cleared its own slot.
        animiranjeUTokuIzScore = false;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            if (animacijaUTokuScoreLevelCompleted[i]) {
                animiranjeUTokuIzScore = true;
            }
        }
        
        animiranjeUTokuIzTime = false;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
            if (animacijaUTokuTimeLevelCompleted[i]) {
                animiranjeUTokuIzTime = true;
            }
        }
        
        cekamoPrikazPoena = false;
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
            if (uTokuVremeZaCekanjeZaPrikazPoena[i]) {
                cekamoPrikazPoena = true;
            }
        }

        int minuti;
        int sekunde;
        int pojedinacna, deseta;
        int pojedinacnaMinut, desetaMinut;
        // The score and level-complete labels show the values as they stand after this frame's
        // transfers, not the final ones.
        textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
        textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
        // Minutes and seconds come from dividing the remaining time by UKUPAN_BROJ_PREDMETA, and
        // each is split into two digits by dividing by UKUPAN_BROJ_REDOVA_U_MENIJU.
        minuti = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
        sekunde = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;
        pojedinacna = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
        deseta = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
        pojedinacnaMinut = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
        desetaMinut = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
        textTime.text = "Time:   " + System.Convert.ToString(desetaMinut) + System.Convert.ToString(pojedinacnaMinut)
           + ":" + System.Convert.ToString(deseta) + System.Convert.ToString(pojedinacna);

        // The tally is done only when no small star is flying, no transfer is waiting and no big
        // star is still growing.
        if (!animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku) {
            sveAnimacijeSuZavrsene = true;
            currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
            currentPlayerOsvojenBrojZvezdica = brojZvezdica;
        } else {
            sveAnimacijeSuZavrsene = false;
        }

        return sveAnimacijeSuZavrsene;
    }


    /// <summary>
    /// Clears the big star flags so a later tally can trigger and animate each big star again; call
    /// before LevelFinishedAnimirajPrebacivanjePoena is first run for a level.
    /// </summary>
    public void SetNaInicijalnoParametreVelikihZvezdica() {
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

        alphaZvezdice1 = 1f;
        alphaZvezdice2 = 1f;
        alphaZvezdice3 = 1f;
    }

    /// <summary>
    /// Returns true and shows the second sprite of mustraWatchOutOK only when the object under the
    /// pointer is the OK button; otherwise the sprite is left as is.
    /// </summary>
    public bool MouseOverWatchOut(GameObject dugme) {
        bool misJeIznadDugmeta = false;
        // da li je iznad watchOutOK dugmeta
        if (watchOutOK == dugme) {
            watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            misJeIznadDugmeta = true;
        }
        return misJeIznadDugmeta;
    }

    /// <summary>
    /// Restores the first sprite, undoing the hover look set by MouseOverWatchOut.
    /// </summary>
    public void MouseNotOverWatchOut() {
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the given object is the OK button and 0 for anything else.
    /// </summary>
    public int PritisnutoDugmeWatchOut(GameObject dugme) {
        int dugmePritisnuto = 0;
        // da li je pritisnut watchOutOK
        if (watchOutOK == dugme) {
            dugmePritisnuto = 1;
        }
        return dugmePritisnuto;
    }
    /// <summary>
    /// Fade in and fade out share this timer, so it must be reset before each fade, or the fade
    /// starts part way through or ends at once.
    /// </summary>
    public void SetTimeOfAnimationWatchOutToZero() {
        timeOfAnimationWatchOut = 0f;
    }
    /// <summary>
    /// Resetting this restarts the arrow's bobbing from its base height.
    /// </summary>
    public void SetTimeOfAnimationStrelicaToZero() {
        timeOfAnimationStrelica = 0f;
    }

    /// <summary>
    /// Over 0.25 s the panel goes from black and transparent to full color and opacity, one step
    /// per call; returns true on the first call whose elapsed time is past 0.25 s, when rez is
    /// already clamped to 1.
    /// </summary>
    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool animiranjeZavrseno = false;

        timeOfAnimationWatchOut += Time.deltaTime;
        // The arrow timer advances on its own and is not reset by the fade, so its bobbing
        // continues smoothly after the fade ends.
        timeOfAnimationStrelica += Time.deltaTime;
        float rez = timeOfAnimationWatchOut / 0.25f;
        if (rez > 1.0f) {
            rez = 1.0f;
        }

        float alphaZaCanvas = rez;
        if (timeOfAnimationWatchOut > 0.25f) {
            animiranjeZavrseno = true;
        }

        // The same factor scales both RGB and alpha, so parts darken as they turn transparent; at
        // 0.125 s they sit at half gray and half opacity.
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(rez, rez, rez, alphaZaCanvas);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(rez, rez, rez, alphaZaCanvas);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(rez, rez, rez, alphaZaCanvas);
        trenutnaPozicijaXWatchOutStrelica = 697f;
        // The arrow bobs 20 units above and below its base Y at 10 radians per second, a cycle of
        // about 0.63 s, at fixed X 697.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);

        float rezultatR = zavrsniColorNaslov.r * rez;
        float rezultatG = zavrsniColorNaslov.g * rez;
        float rezultatB = zavrsniColorNaslov.b * rez;
        float rezultatA = zavrsniColorNaslov.a * alphaZaCanvas;
        // Row 0 is the title and fades toward the title color; every other row fades toward the
        // body text color.
        textUMeniju[0].color = new Color(rezultatR, rezultatG, rezultatB, rezultatA);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            rezultatR = zavrsniKolorText.r * rez;
            rezultatG = zavrsniKolorText.g * rez;
            rezultatB = zavrsniKolorText.b * rez;
            rezultatA = zavrsniKolorText.a * alphaZaCanvas;
            textUMeniju[i].color = new Color(rezultatR, rezultatG, rezultatB, rezultatA);
        }

        return animiranjeZavrseno;
    }

    /// <summary>
    /// Mirror of LevelFadeInWatchOut: the factor falls from 1 to 0 over 0.25 s, clamped at 0, and
    /// the method returns true once past 0.25 s.
    /// </summary>
    public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool animiranjeZavrseno = false;

        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;
        float rez = 1.0f - timeOfAnimationWatchOut / 0.25f;
        if (rez < 0.0f) {
            rez = 0.0f;
        }

        float alphaZaCanvas = rez;
        if (timeOfAnimationWatchOut > 0.25f) {
            animiranjeZavrseno = true;
        }

        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(rez, rez, rez, alphaZaCanvas);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(rez, rez, rez, alphaZaCanvas);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(rez, rez, rez, alphaZaCanvas);
        trenutnaPozicijaXWatchOutStrelica = 697f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);

        float rezultatR = zavrsniColorNaslov.r * rez;
        float rezultatG = zavrsniColorNaslov.g * rez;
        float rezultatB = zavrsniColorNaslov.b * rez;
        float rezultatA = zavrsniColorNaslov.a * alphaZaCanvas;
        textUMeniju[0].color = new Color(rezultatR, rezultatG, rezultatB, rezultatA);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            rezultatR = zavrsniKolorText.r * rez;
            rezultatG = zavrsniKolorText.g * rez;
            rezultatB = zavrsniKolorText.b * rez;
            rezultatA = zavrsniKolorText.a * alphaZaCanvas;
            textUMeniju[i].color = new Color(rezultatR, rezultatG, rezultatB, rezultatA);
        }

        return animiranjeZavrseno;
    }

    /// <summary>
    /// stringoviZaWatchOut needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, and textUMeniju must
    /// hold at least ten rows, because rows up to index 9 are positioned below.
    /// </summary>
    public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText) {
        watchOutPozadina.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutStrelica.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviZaWatchOut[i];
            if (i == 0) {
                // Only row 0 takes the title font size; all other rows take the body size.
                textUMeniju[i].fontSize = fontSizeNaslov;
            } else {
                textUMeniju[i].fontSize = fontSizeText;
            }

        }
        // Rows 0 to 3 sit at fixed Y positions and row 4 at Y -20, all at X 687; rows 5 to 9 are
        // parked at the origin.
        textUMeniju[0].transform.localPosition = new Vector3(687f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1);
        textUMeniju[4].transform.localPosition = new Vector3(687f, -20, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1);
    }


    /// <summary>
    /// Hides the panel objects but leaves the text rows' contents and colors as they were.
    /// </summary>
    public void DeaktivirajWatchOut() {
        watchOutPozadina.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutStrelica.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets every panel part and text row to transparent black, which matches the first frame of
    /// the fade in, so nothing flashes at full color before it starts.
    /// </summary>
    public void ZatamniWatchOut() {
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Keeps the arrow bobbing once the panel is fully shown, using the same motion as the fades so
    /// there is no jump when switching between them.
    /// </summary>
    public void AnimirajStrelicuWatchOut() {
        timeOfAnimationStrelica += Time.deltaTime;
        trenutnaPozicijaXWatchOutStrelica = 697f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
    }

    /// <summary>
    /// Same hover logic as the WatchOut button, using the mustraRelaxedModeOK sprites.
    /// </summary>
    public bool MouseOverRelaxedMode(GameObject dugme) {
        bool misJeIznadDugmeta = false;
        // da li je iznad relaxedModeOK dugmeta
        if (relaxedModeOK == dugme) {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            misJeIznadDugmeta = true;
        }
        return misJeIznadDugmeta;
    }

    public void MouseNotOverRelaxedMode() {
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the given object is the relaxed mode OK button and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeRelaxedMode(GameObject dugme) {
        int dugmePritisnuto = 0;
        // da li je pritisnut relaxedModeOK
        if (relaxedModeOK == dugme) {
            dugmePritisnuto = 1;
        }
        return dugmePritisnuto;
    }

    /// <summary>
    /// This timer is separate from the WatchOut one, so the two panels can be faded independently.
    /// </summary>
    public void SetTimeOfAnimationRelaxedModeToZero() {
        timeOfAnimationRelaxedMode = 0f;
    }

    /// <summary>
    /// Same 0.25 s fade from black and transparent as the WatchOut fade in, but with no arrow.
    /// </summary>
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool animiranjeZavrseno = false;

        timeOfAnimationRelaxedMode += Time.deltaTime;
        float rez = timeOfAnimationRelaxedMode / 0.25f;
        if (rez > 1.0f) {
            rez = 1.0f;
        }

        float alphaZaCanvas = rez;
        if (timeOfAnimationRelaxedMode > 0.25f) {
            animiranjeZavrseno = true;
        }

        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(rez, rez, rez, alphaZaCanvas);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(rez, rez, rez, alphaZaCanvas);

        // Every UI Image under the relaxed mode picture is looked up again on each call and tinted
        // with the same factor, so all of them fade together with the panel.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images) {
            image.color = new Color(rez, rez, rez, alphaZaCanvas);
        }

        float rezultatR = zavrsniColorNaslov.r * rez;
        float rezultatG = zavrsniColorNaslov.g * rez;
        float rezultatB = zavrsniColorNaslov.b * rez;
        float rezultatA = zavrsniColorNaslov.a * alphaZaCanvas;
        textUMeniju[0].color = new Color(rezultatR, rezultatG, rezultatB, rezultatA);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            rezultatR = zavrsniKolorText.r * rez;
            rezultatG = zavrsniKolorText.g * rez;
            rezultatB = zavrsniKolorText.b * rez;
            rezultatA = zavrsniKolorText.a * alphaZaCanvas;
            textUMeniju[i].color = new Color(rezultatR, rezultatG, rezultatB, rezultatA);
        }

        return animiranjeZavrseno;
    }

}
