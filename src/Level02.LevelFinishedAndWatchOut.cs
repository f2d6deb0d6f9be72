/*
 * Runs the end-of-level tally and two pop-up notices for the level.
 * LevelFinishedAnimirajPrebacivanjePoena is called once per frame. It drains the shown Score, and
 * in Timed mode the remaining Time, into the LevelCompleted total, and launches small stars that
 * fly along an arc. Each batch of points is credited only when its flight delay runs out, and up
 * to three big stars pop up as thresholds are crossed. The method returns true once nothing is
 * still flying or pending. The WatchOut and RelaxedMode groups share one pattern: reset a timer,
 * call a fade method each frame until it returns true, and use the hover and click methods on the
 * OK button; both write into the same textUMeniju rows.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour
{
    //=========================================================================
    //								METODI
    //=========================================================================
    //nakon LevelFinishAnimation, animira prebacivanje bodova iz score i time u levelCompleted
	public bool LevelFinishedAnimirajPrebacivanjePoena(){
		
		// Stays false unless the final check finds every flight, pending batch and big-star
		// animation finished.
		bool daLiJeEndLevelAnimacijaZavrsena = false;
		float deltaTime = Time.deltaTime;
		// Score drains at 4000 points per second, scaled by frame time and truncated. For example,
		// deltaTime 0.016 gives (int)64, so 64 points move this frame.
		int prebaceniBrojPoenaKojiSePrikazujuUScore = (int)(4000f * deltaTime);
		// Clamps the last step so the shown score never goes below zero: with 30 left and a step
		// of 64, only 30 move.
		if(prebaceniBrojPoenaKojiSePrikazujuUScore > brojPoenaKojiSePrikazujuUScore){
			prebaceniBrojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore;
		}
		// ukupanPrebaceniBrojPoena counts points sent so far, credited or not; the landing spot of
		// each new star is chosen from it below.
		brojPoenaKojiSePrikazujuUScore -= prebaceniBrojPoenaKojiSePrikazujuUScore;
		// It can run ahead of brojPoenaIgracaLevelCompleted, which only grows when a pending
		// batch's countdown expires.
		ukupanPrebaceniBrojPoena += prebaceniBrojPoenaKojiSePrikazujuUScore;

        //============ LevelCompleted/Score AND LevelCompleted/Time=============
		//animiraj letenje brojeva iz Score u LevelCompleted
		if(prebaceniBrojPoenaKojiSePrikazujuUScore > 0){
			// The countdown is one star flight plus this frame's deltaTime, because the loop below
			// subtracts deltaTime in this same frame. The points therefore reach LevelCompleted as
			// the star lands. indexZaCekanje moves forward once per transferring frame and is not
			// reset in this method.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = prebaceniBrojPoenaKojiSePrikazujuUScore;
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
			indexZaCekanje++;
        }
		//animiraj letenje brojeva iz Time u LevelCompleted
		else 
        {
			// Time is turned into points only after Score gave nothing this frame, and only when
			// currentPlayerTimedRelaxedMode is 0.
			if (currentPlayerTimedRelaxedMode == 0) //prebacivi preostalo vreme u level completed samo u Timed
            {
				// The countdown is written even if no time moves. In that case the slot is not
				// flagged and the index does not advance, so the slot is simply overwritten next
				// frame.
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
				// Seconds drained this frame are the per-second rate times deltaTime, truncated,
				// then clamped to the time still shown.
				int prebacenoVremeKojeSePrikazujeUTime = (int)(VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * deltaTime);
				if (prebacenoVremeKojeSePrikazujeUTime > vremeKojeSePrikazujeUTime){
					prebacenoVremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime;
				}
				vremeKojeSePrikazujeUTime -= prebacenoVremeKojeSePrikazujeUTime;
			
				//=============== Timed/Time AND Timed/LevelCompleted ================
				if (prebacenoVremeKojeSePrikazujeUTime > 0){
					// Each converted second is worth BROJ_POENA_ZA_JEDNU_SEKUNDU points. They are
					// added to the running total so time stars pick their landing spots from the
					// full amount.
					prebaceniBrojPoenaKojiSePrikazujuUScore = prebacenoVremeKojeSePrikazujeUTime * BROJ_POENA_ZA_JEDNU_SEKUNDU;
					ukupanPrebaceniBrojPoena += prebaceniBrojPoenaKojiSePrikazujuUScore;
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = prebaceniBrojPoenaKojiSePrikazujuUScore;
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					indexZaCekanje++;
				}
			}
		}
		
		// Ticks every pending batch across the fixed 1000 slots. When a countdown drops below
		// zero, that batch's points are added to the LevelCompleted total and the slot is cleared,
		// so each batch is credited once.
		for(int i=0; i<1000; i++){
			if(uTokuVremeZaCekanjeZaPrikazPoena[i] == true){
				vremeCekanjaZaPrikazPoena[i] -= deltaTime;
				if(vremeCekanjaZaPrikazPoena[i] < 0){
					vremeCekanjaZaPrikazPoena[i] = 0.0f;
					uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
					brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
					brojPoenaKojiPrebacujemoUFrame[i] = 0;
				}
			}
		}
		
		//u malom zurimo iz Time Score i LevelCompleted
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= deltaTime;
		
		//za letenje iz LevelCompleted
		if(brojPoenaKojiSePrikazujuUScore > 0 ) //samo jednom u 0.1sec
        {
			// While Score remains, a star launches at most once per 0.1 s. The shared timer keeps
			// counting down every frame even when no star is launched.
			if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0){ 
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				// The Score index is advanced before use, while the Time index further down is
				// advanced after use.
				indexPoslednjeIspusteneZvezdiceScore ++;
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true); 
				 
				//2015-12-05  izpusti zvezdicu u +50 ili u +100(levelCompleted/Score) ili u 0(levelCompleted/Time) 
				if(ukupanPrebaceniBrojPoena <= 1000){
					// Landing target comes from the running total: up to 1000 it lands at the
					// first star's X with Y -40.
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40;	
				}
				if(ukupanPrebaceniBrojPoena > 1000 && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE){
					// A total above 1000 and up to BROJ_POENA_DVE_ZVEZDICE lands at (0,0).
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0;	
				}
				if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE){
					// A total above BROJ_POENA_DVE_ZVEZDICE lands at the third star's X with Y
					// -40.
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40;	
				}
            }
		}
		//za letenje iz Time
        else if (currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0 && preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
        { //samo jednom u 0.1sec
            // Time stars launch only once Score is empty, in Timed mode, while time remains and
            // the shared 0.1 s timer has expired. They use the same three landing targets as Score
            // stars.
            preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
			animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
			zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
			
			//2015-12-05  izpusti zvezdicu u +50 ili u +100(levelCompleted/Score) ili u 0(levelCompleted/Time) 
			if(ukupanPrebaceniBrojPoena <= 1000){
				krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
				krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40;	
			}
			if(ukupanPrebaceniBrojPoena > 1000 && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE){
				krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0;
				krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0;	
			}
			if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE){
				krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
				krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40;	
			}
			// Advanced after use, so each Time star gets the next slot.
			indexPoslednjeIspusteneZvezdiceTime ++;
        }
				
		// Each active Score star advances its own clock. Past the flight time it is hidden and its
		// clock reset to zero; otherwise its position and alpha are recomputed for this frame.
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++){
			if(animacijaUTokuScoreLevelCompleted[i] == true){
				timeOfAnimationZvezdicaIzScore[i] += deltaTime;
				if(timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME){
					animacijaUTokuScoreLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzScore[i] = 0.0f;
					zvezdicaScore[i].SetActive(false);
				}
				else { //animacija
					// X moves in a straight line from start to target, bent by a sine bulge that
					// is near zero at both ends and largest mid-flight. At t = T/2, x = start +
					// (end - start - AMPLITUDA)/2. Score stars subtract the bulge while Time stars
					// add it, so the two kinds curve to opposite sides.
					float parabolaRazlika = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X 
					+ (-parabolaRazlika + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					// Y moves in a straight line from 544 to the target Y over the same flight
					// time.
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f 
					+ (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544f) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0.0f);
					
					// Fades from 1 at launch to 0.5 at landing; for example, half way through the
					// flight gives 0.75.
					alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if(alphaZvezdiceIzScore[i] < 0.0f){
						alphaZvezdiceIzScore[i] = 0.0f;
					}
					zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);
				}
			}
		}
		
		// Same flight as Score stars, except that Time stars start at X 697 and bulge the other
		// way.
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++){
			if(animacijaUTokuTimeLevelCompleted[i] == true){
				timeOfAnimationZvezdicaIzTime[i] += deltaTime;
				if(timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME ){
					animacijaUTokuTimeLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzTime[i] = 0.0f;
					zvezdicaTime[i].SetActive(false);
				}
				else { //animacija
					float parabolaRazlika = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f 
					+ (parabolaRazlika + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f 
					+ (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0.0f);
					alphaZvezdiceIzTime[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if(alphaZvezdiceIzTime[i] < 0.0f){
						alphaZvezdiceIzTime[i] = 0.0f;
					}
					zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);
				}
			}
		}
				
		//================== stavljen u centar  i povecaj zvezdicu 1 ==================
		if(postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= 1000 && (animiranjeZvezdice1UToku == false)){
			// First big star is triggered by landed points reaching 1000, not by points sent.
			// brojZvezdica records the highest threshold reached.
			brojZvezdica = 1;
			zvezdica1Velika.SetActive(true);
			timeOfAnimationZvezdica1 = 0.0f;
			sizeZvezdice1 = 0.0f;
			alphaZvezdice1 = 0.5f;
			animiranjeZvezdice1UToku = true;
		} 
		// Grows from 0 to UVECANJE_ZVEZDICE123 over 0.5 s while alpha rises from 0.5 to 1. At 0.25
		// s, size is half and alpha 0.75. After 0.5 s it snaps to final values and is marked
		// placed, so it does not replay until SetNaInicijalnoParametreVelikihZvezdica.
		if(postavljenaZvezdica1 == false && animiranjeZvezdice1UToku){
			timeOfAnimationZvezdica1 += deltaTime;
			if(timeOfAnimationZvezdica1 <= 0.5f){
				sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1/0.5f;
				if(sizeZvezdice1 > UVECANJE_ZVEZDICE123){
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				}
				alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1/0.5f;
				if(alphaZvezdice1 > 1.0f){
					alphaZvezdice1 = 1.0f;
				}
			} else {
				postavljenaZvezdica1 = true;
				sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 1.0f;
				animiranjeZvezdice1UToku = false;
			}
			zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice1);
			zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1.0f); 
		}
		
		//================== stavljen u centar  i povecaj zvezdicu 2 ==================
		if(postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false){
			// Second star uses the BROJ_POENA_DVE_ZVEZDICE threshold. If one credited batch
			// crosses several thresholds, their animations run together, and because of block
			// order brojZvezdica ends at the highest.
			brojZvezdica = 2;
			zvezdica2Velika.SetActive(true);
			timeOfAnimationZvezdica2 = 0.0f;
			sizeZvezdice2 = 0.0f;
			alphaZvezdice2 = 0.5f;
			animiranjeZvezdice2UToku = true;
		} 
		// Same 0.5 s grow-and-fade as the first star.
		if(postavljenaZvezdica2 == false && animiranjeZvezdice2UToku){
			timeOfAnimationZvezdica2 += deltaTime;
			if(timeOfAnimationZvezdica2 <= 0.5f){
				sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2/0.5f;
				if(sizeZvezdice2 > UVECANJE_ZVEZDICE123){
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				}
				alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2/0.5f;
				if(alphaZvezdice2 > 1.0f){
					alphaZvezdice2 = 1.0f;
				}
			} else {
				postavljenaZvezdica2 = true;
				sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = 1.0f;
				animiranjeZvezdice2UToku = false;
			}
			zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice2);
			zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1.0f); 
		}
		
		//================== stavljen u centar  i povecaj zvezdicu 3 ==================
		if(postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false){
			// Third star uses the BROJ_POENA_TRI_ZVEZDICE threshold.
			brojZvezdica = 3;
			zvezdica3Velika.SetActive(true);
			timeOfAnimationZvezdica3 = 0.0f;
			sizeZvezdice3 = 0.0f;
			alphaZvezdice3 = 0.5f;
			animiranjeZvezdice3UToku = true;
		} 
		// Same 0.5 s grow-and-fade as the first star.
		if(postavljenaZvezdica3 == false && animiranjeZvezdice3UToku){
			timeOfAnimationZvezdica3 += deltaTime;
			if(timeOfAnimationZvezdica3 <= 0.5f){
				sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3/0.5f;
				if(sizeZvezdice3 > UVECANJE_ZVEZDICE123){
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				}
				alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3/0.5f;
				if(alphaZvezdice3 > 1.0f){
					alphaZvezdice3 = 1.0f;
				}
			} else {
				postavljenaZvezdica3 = true;
				sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = 1.0f;
				animiranjeZvezdice3UToku = false;
			}
			zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice3);
			zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1.0f); 
		}
		
		//da li je animacija u toku iz Score
		animiranjeUTokuIzScore = false;
		// These three scans rebuild the busy flags from scratch every frame; the final check needs
		// all of them false.
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++){
			if(animacijaUTokuScoreLevelCompleted[i] == true){
				animiranjeUTokuIzScore = true;
				break;
			}
		}
		//da li je animacija u toku iz Time
		animiranjeUTokuIzTime = false;
        for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++){
			if(animacijaUTokuTimeLevelCompleted[i] == true){
				animiranjeUTokuIzTime = true;
				break;
			}
		}
		//da li cekamo animaciju iz Score    (for kad izbacujemo step)
		cekamoPrikazPoena = false;
		// Scans all 1000 pending slots, because a batch can still be counting down after every
		// star has vanished.
		for(int i=0; i<1000; i++){
			if(uTokuVremeZaCekanjeZaPrikazPoena[i] == true){
				cekamoPrikazPoena = true;
				break;
			}
		}

        //----------------------------------------------------------------------
		//---------------------------- BROJEVI ---------------------------------
		//----------------------------------------------------------------------
		textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);	//prikazi broj poena u score
		// Shows landed points, which lag behind the points sent by about one flight time.
		textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);	//prikazi broj poena u levelsCompleted
		//2014-08-08 TIME
        int minuti = vremeKojeSePrikazujeUTime / 60;
        // Splits the remaining time into minutes and seconds; for example, 75 gives 1 minute and
        // 15 seconds.
        int sekunde = vremeKojeSePrikazujeUTime - 60 * minuti;
        // Digits are split using UKUPAN_BROJ_REDOVA_U_MENIJU as the divisor. They are decimal tens
        // and ones only when that constant is 10, in which case 75 seconds shows as 01:15.
        int sekunda1 = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int sekunda10 = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
        int minuta1 = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int minuta10 = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
        textTime.text = "Time:   " + System.Convert.ToString(minuta10) + System.Convert.ToString(minuta1) + ":" + System.Convert.ToString(sekunda10) + System.Convert.ToString(sekunda1);
        //2014-08-08 TIME
		
		//end lekcija
		if(animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false && animiranjeZvezdice1UToku == false && animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false){
			// Finished only when nothing is flying, pending or growing. The final points and star
			// count are then copied into the player fields.
			daLiJeEndLevelAnimacijaZavrsena = true; 
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;		//stavi u player broj poena koji je za nagradu dobio
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;					//stavi u player broj zvezdica koji je za nagradu dobio
        }
		else {
			daLiJeEndLevelAnimacijaZavrsena = false;
        }
		return daLiJeEndLevelAnimacijaZavrsena;
	}
	
	//velike zvezdice niz koje se prikazuje na kraju 
	public void SetNaInicijalnoParametreVelikihZvezdica(){
		// Clears the placed and running flags so each big star can trigger again. The trigger
		// blocks themselves restart size at 0 and alpha at 0.5.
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
    //=========================================================================
    //=========================================================================
        

    //=========================================================================
    //								WATCH OUT
    //=========================================================================
	public bool MouseOverWatchOut(GameObject objekatPodKursorom){
		bool misJeIznadDugmeta = false;
		// Compares by reference with the OK object and shows the brighter sprite taken from the
		// second pattern object. It does not restore the sprite; MouseNotOverWatchOut does that.
		if(watchOutOK == objekatPodKursorom){
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite; //svetliji sprite
			misJeIznadDugmeta = true;
		}
		return misJeIznadDugmeta;
	}
	//MouseNotOver - da stavi razlicit Sprite of ToggleFirst
	public void MouseNotOverWatchOut(){
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite; //tamniji sprite
	}
	//PritisnutoDugme - da menja i da vraca koji je pritisnut
	public int PritisnutoDugmeWatchOut(GameObject kliknutiObjekat){
		// Returns 1 when the clicked object is the OK button and 0 otherwise.
		int daLiJePritisnutDugme = 0;
		if(watchOutOK == kliknutiObjekat){
			daLiJePritisnutDugme = 1;
		}
		return daLiJePritisnutDugme;
	}
	//set time of fade to zero
	public void SetTimeOfAnimationWatchOutToZero(){
		// Fade in and fade out share this timer, so it needs resetting before each fade.
		timeOfAnimationWatchOut = 0.0f;
	}
	//set time of animationto zero 2014-08-26
	public void SetTimeOfAnimationStrelicaToZero(){
		// The arrow's timer is separate from the fade timer, so resetting the fade leaves the
		// arrow bobbing without a jump.
		timeOfAnimationStrelica = 0.0f;
	}
	//level fade in animation
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText){
		
		bool animacijaJeZavrsena = false;
		// Both timers advance each frame; the arrow's timer drives the bobbing below.
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;   //2014-08-26
		// Ramps from 0 to 1 over 0.25 s; for example, 0.1 s gives 0.4. The same value goes into
		// RGB, so sprites brighten from black as they become opaque.
		float alpha = (timeOfAnimationWatchOut / 0.25f); 	
		if(alpha > 1.0f){
			alpha = 1.0f;
		}
		float alphaLinija = alpha;
		// Reports done on the first frame past 0.25 s, by which point alpha is already clamped to
		// 1.
		if(timeOfAnimationWatchOut > 0.25f){
			animacijaJeZavrsena = true;
		}
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLinija);  //prozirni black prati alpha  
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLinija);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLinija);  //2014-08-26
		//pomeranje strelice
		trenutnaPozicijaXWatchOutStrelica = 697f;
		// The arrow bobs ±20 units around WATCH_OUT_STRELICA_KOORDINATA_Y at 10 radians per
		// second, about 0.63 s per cycle.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
		//namesti mu progresivnu boju
		float red = zavrsniColorNaslov.r * alpha;
		float green = zavrsniColorNaslov.g * alpha;
		float blue = zavrsniColorNaslov.b * alpha;
		float alpha2 = zavrsniColorNaslov.a * alphaLinija;  //teorijski na alpha2 postavi unity na max u zavrsnica boji tekstova
		textUMeniju[0].color = new Color(red, green, blue, alpha2);
		for(int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++){
			red = zavrsniKolorText.r * alpha;
			green = zavrsniKolorText.g * alpha;
			blue = zavrsniKolorText.b * alpha;
			alpha2 = zavrsniKolorText.a * alphaLinija;  //teorijski na alpha2 postavi unity na max u zavrsnica boji tekstova
			textUMeniju[i].color = new Color(red, green, blue, alpha2);
		}
		return(animacijaJeZavrsena);
	}
	//level fade out animation
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText){
		
		bool animacijaJeZavrsena = false;
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;     //2014-08-26
		// The mirror of the fade in: alpha falls from 1 to 0 over 0.25 s and is clamped at 0.
		float alpha = 1.0f - (timeOfAnimationWatchOut / 0.25f); 	
		if(alpha < 0.0f){
			alpha = 0.0f;
		}
		float alphaLinija = alpha;
		// Done on the first frame past 0.25 s, when everything is fully transparent and black.
		if(timeOfAnimationWatchOut > 0.25f){
			animacijaJeZavrsena = true;
		}
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLinija);  //prozirni black prati alpha
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLinija);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLinija);  //2014-08-26
		//pomeranje strelice
		trenutnaPozicijaXWatchOutStrelica = 697f;
		// The arrow keeps bobbing during the fade out, using the same formula as the fade in.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
		//namesti mu progresivnu boju
		float red = zavrsniColorNaslov.r * alpha;
		float green = zavrsniColorNaslov.g * alpha;
		float blue = zavrsniColorNaslov.b * alpha;
		float alpha2 = zavrsniColorNaslov.a * alphaLinija;  //teorijski na alpha2 postavi unity na max u zavrsnica boji tekstova
		textUMeniju[0].color = new Color(red, green, blue, alpha2);
		for(int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++){
			red = zavrsniKolorText.r * alpha;
			green = zavrsniKolorText.g * alpha;
			blue = zavrsniKolorText.b * alpha;
			alpha2 = zavrsniKolorText.a * alphaLinija;  //teorijski na alpha2 postavi unity na max u zavrsnica boji tekstova
			textUMeniju[i].color = new Color(red, green, blue, alpha2);
		}
		return(animacijaJeZavrsena);
	}
	//poruka na pocetku level-a
    public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText){
		// Turns the notice on and fills the rows. stringoviZaWatchOut needs at least
		// UKUPAN_BROJ_REDOVA_U_MENIJU entries, or the indexing throws.
		watchOutPozadina.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutStrelica.SetActive(true); //2014-08-22
		slikaZaMenijeULevelu.SetActive(true); 
		for(int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++){
			textUMeniju[i].text = stringoviZaWatchOut[i];
			//size
			if(i == 0){
				// Row 0 is sized as the title; every other row uses the text size.
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else{
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		//levo od title-a i textova vani ne prikazuje se deo onaj iz pozicije menija
		textUMeniju[0].transform.localPosition = new Vector3(687f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1); //14-08-26 POVEĆANO
		// Rows 0 to 4 are stacked at X 687. Rows 5 to 9 are parked at the origin, and indexing up
		// to 9 needs textUMeniju to have at least ten entries.
		textUMeniju[1].transform.localPosition = new Vector3(687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1); //14-08-26 POVEĆANO
		textUMeniju[2].transform.localPosition = new Vector3(687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1); //14-08-26 POVEĆANO
		textUMeniju[3].transform.localPosition = new Vector3(687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1); //14-08-26 POVEĆANO
		textUMeniju[4].transform.localPosition = new Vector3(687f, -20f, 1); //14-08-26 POVEĆANO
		textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1);
	}
	public void DeaktivirajWatchOut(){
		// Only deactivates the objects; colours and timers are left as they are.
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false); //2014-08-22
		slikaZaMenijeULevelu.SetActive(false);
	}
	//zatamni menu kad krene pg level
	public void ZatamniWatchOut(){
		// Makes the panel, button, arrow and every row transparent black while leaving them
		// active. LevelFadeInWatchOut rebuilds all these colours on its first frame.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		for(int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++){
			textUMeniju[i].color = new Color(0, 0, 0, 0);
		}
	}
	//animiraj strelicu 2014-08-22
	public void AnimirajStrelicuWatchOut(){
		// Keeps the arrow bobbing when no fade is running; it shares the arrow timer with both
		// fades.
		timeOfAnimationStrelica += Time.deltaTime;
		//pomeranje strelice
		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
	}
	//=========================================================================
    //=========================================================================
    
    //=========================================================================
    //					RELAXED MODE NOTIFICATION W GAME
    //=========================================================================
    public bool MouseOverRelaxedMode(GameObject objekatPodKursorom){
		bool daLiJeMOuseOverRelaxedModeOK = false;
		// Same hover pattern as WatchOut but for relaxedModeOK: the brighter sprite comes from
		// pattern index 1, and MouseNotOverRelaxedMode restores it.
		if(relaxedModeOK == objekatPodKursorom){
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite; //svetliji sprite
			daLiJeMOuseOverRelaxedModeOK = true;
		}
		return daLiJeMOuseOverRelaxedModeOK;
	}
	//MouseNotOver - da stavi razlicit Sprite of ToggleFirst
	public void MouseNotOverRelaxedMode(){
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite; //tamniji sprite
	}
	//PritisnutoDugme - da menja i da vraca koji je pritisnut
	public int PritisnutoDugmeRelaxedMode(GameObject kliknutiObjekat){
		// Returns 1 for the RelaxedMode OK button and 0 for any other object.
		int daLiJePritisnutDugmeRelaxedMode = 0;
		if(relaxedModeOK == kliknutiObjekat){
			daLiJePritisnutDugmeRelaxedMode = 1;
		}
		return daLiJePritisnutDugmeRelaxedMode;
	}
	//set time of fade to zero
	public void SetTimeOfAnimationRelaxedModeToZero(){
		// Only LevelFadeInRelaxedMode reads this timer, so it needs resetting before the fade in.
		timeOfAnimationRelaxedMode = 0.0f;
	}
	//level fade in animation
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText){
		
		bool animacijaJeZavrsena = false;
		timeOfAnimationRelaxedMode += Time.deltaTime;
		// Same 0.25 s ramp as the WatchOut fade in, but without an arrow.
		float alpha = (timeOfAnimationRelaxedMode / 0.25f); 	
		if(alpha > 1.0f){
			alpha = 1.0f;
		}
		float alphaLinija = alpha;
		if(timeOfAnimationRelaxedMode > 0.25f){
			animacijaJeZavrsena = true;
		}
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLinija);  //prozirni black prati alpha  
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLinija);
		// Looks up every Image under slikaZaLevelTimedRelaxedMode each frame, keeps the result in
		// images, and tints them all with the current alpha.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();  //izvuci komponentu za sve objekte koji su deca menija  
		foreach (Image image in images) {
			image.color = new Color(alpha, alpha, alpha, alphaLinija);
		}
		//namesti mu progresivnu boju
		float red = zavrsniColorNaslov.r * alpha;
		float green = zavrsniColorNaslov.g * alpha;
		float blue = zavrsniColorNaslov.b * alpha;
		float alpha2 = zavrsniColorNaslov.a * alphaLinija;  //teorijski na alpha2 postavi unity na max u zavrsnica boji tekstova
		textUMeniju[0].color = new Color(red, green, blue, alpha2);
		for(int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++){
			red = zavrsniKolorText.r * alpha;
			green = zavrsniKolorText.g * alpha;
			blue = zavrsniKolorText.b * alpha;
			alpha2 = zavrsniKolorText.a * alphaLinija;  //teorijski na alpha2 postavi unity na max u zavrsnica boji tekstova
			textUMeniju[i].color = new Color(red, green, blue, alpha2);
		}
		return(animacijaJeZavrsena);
	}
	//=========================================================================
    //=========================================================================
    
}
