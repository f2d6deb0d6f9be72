/*
 * Runs the end-of-level tally animation and the two pop-up panels of a Level20 scene, all as
 * per-frame steps that the caller repeats until they return true. The tally drains the on-screen
 * score, and in timed mode the remaining time, into the level-completed total through small stars
 * that fly to the big-star area; points are credited only as each star lands, and the three big
 * stars grow in once that credited total passes their thresholds. The Watch Out and Relaxed Mode
 * panels share the textUMeniju rows and fade in or out over 0.25 seconds from per-panel timers.
 * Those timers must be zeroed through the SetTimeOf...ToZero methods before each fade starts.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Level20 : MonoBehaviour {

	/// <summary>
	/// Per-frame step of the tally; call it every frame and stop once it returns true, at which
	/// point the final points and star count have been copied to the current player fields.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena() {
		
		bool levelAnimirajPrebacivanjePoenaFinished = false;
		
		// One deltaTime is read and used for every step below, so transfer, flight and growth all
		// advance by the same amount in a frame.
		float deltaTime = Time.deltaTime;
		
		// The portion is the per-second rate times the frame time, truncated; for example a rate
		// of 1000 per second at a deltaTime of 0.016 gives 16 points this frame. The clamp below
		// keeps the displayed score from going negative on the last portion.
		int porcija = (int)(BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * deltaTime);
		if (porcija > brojPoenaKojiSePrikazujuUScore) {
			porcija = brojPoenaKojiSePrikazujuUScore;
		}
		
		// The displayed score drops at once, while ukupanPrebaceniBrojPoena also rises at once and
		// only picks where new stars land; the credited total brojPoenaIgracaLevelCompleted lags
		// behind through the waiting slots.
		brojPoenaKojiSePrikazujuUScore -= porcija;
		ukupanPrebaceniBrojPoena += porcija;
		
		int vremePrebaceno;
		
		// Each portion is parked in a waiting slot for one star's flight time, so the
		// completed-level total grows when its star lands rather than when it is launched.
		// indexZaCekanje wraps at the MAX_BROJ_FREJMOVA_ZA_CEKANJE-slot array length, reusing
		// slots that were credited long before.
		if (porcija > 0) {
			// The extra deltaTime offsets the decrement that the slot loop below applies in this
			// same frame, so the portion waits one full star flight.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = porcija;
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
			indexZaCekanje = (indexZaCekanje + 1) % MAX_BROJ_FREJMOVA_ZA_CEKANJE;
		}	
		else {
			// This branch runs on any frame whose score portion is zero, including a very short
			// frame where truncation gives 0 while score is still shown, so time can start
			// draining then.
			if (currentPlayerTimedRelaxedMode == (int)TIMED_RELAXED_MODE.TIMED) {
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
				// Time moves at its own per-second rate, truncated and clamped like the score
				// portion, and each moved unit is worth BROJ_POENA_ZA_JEDNU_SEKUNDU points.
				vremePrebaceno = (int)(VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * deltaTime);
				if (vremePrebaceno > vremeKojeSePrikazujeUTime) 
					vremePrebaceno = vremeKojeSePrikazujeUTime;
				vremeKojeSePrikazujeUTime -= vremePrebaceno;
		        // Every portion that moves some time is turned into points, including the one
		        // that brings the time to exactly 0.
		        if (vremePrebaceno > 0) {
					porcija = vremePrebaceno * BROJ_POENA_ZA_JEDNU_SEKUNDU;
					ukupanPrebaceniBrojPoena += porcija;
        	        brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = porcija;
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					indexZaCekanje = (indexZaCekanje + 1) % MAX_BROJ_FREJMOVA_ZA_CEKANJE;
			    }
			}
		}
		
		// Every waiting slot is checked, as in the scan near the end of this method.
		for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			// Slots are timed independently, so several portions can be waiting at once, one per
			// frame that moved points.
			if (uTokuVremeZaCekanjeZaPrikazPoena[i]) {

				vremeCekanjaZaPrikazPoena[i] -= deltaTime;
				// Strictly below zero, so a slot is credited on the frame its wait is used up; the
				// stored portion is added once and the slot is cleared for reuse.
				if (vremeCekanjaZaPrikazPoena[i] < 0) {
		    		vremeCekanjaZaPrikazPoena[i] = 0;
					uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
					brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
		    		brojPoenaKojiPrebacujemoUFrame[i] = 0;
				}
			}
		}	

		
		// The launch timer runs down every frame even when nothing is launched, so after a pause
		// the next star leaves at once; after a launch it is reset to 0.1 seconds, so at most one
		// star leaves per frame.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= deltaTime;
		if (brojPoenaKojiSePrikazujuUScore > 0) {
			if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0) {
        		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				// The score index is advanced before it is used, while the time index further down
				// is used and then advanced; each launch takes a new slot, so the slot arrays must
				// hold as many stars as will ever be launched.
				indexPoslednjeIspusteneZvezdiceScore++;
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
				// The landing spot follows the running transferred total: up to
				// BROJ_POENA_JEDNA_ZVEZDICA the first big star, up to BROJ_POENA_DVE_ZVEZDICE the
				// centre (0,0), above that the third star.
				if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
    				krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] 
						= ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
    				krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] 
						= -40;
				}
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] 
						= 0;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] 
						= 0;
				}	
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] 
						= ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] 
						= -40;
				}
			}
		} 
		else {
			// Time stars are launched only after the displayed score has reached 0 and only while
			// displayed time remains.
			if (currentPlayerTimedRelaxedMode == (int)TIMED_RELAXED_MODE.TIMED) {
				if (vremeKojeSePrikazujeUTime > 0) {
					if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0) {
	            		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
						// Landing spots use the same thresholds and targets as score stars, so
						// both streams aim at the big star matching the running transferred total.
						animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
						zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
						if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
		    				krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] 
								= ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
    						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] 
								= -40;
						}
						if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
							krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] 
								= 0;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] 
								= 0;
						}	
						if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
							krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] 
								= ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] 
								= -40;
						}
						indexPoslednjeIspusteneZvezdiceTime++;
					}
		        }
			}
		}
			
		// Each score star moves from the score position at height 544 toward its chosen target
		// over one flight time, and is hidden and freed once its time passes that length.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			if (animacijaUTokuScoreLevelCompleted[i]) {
				timeOfAnimationZvezdicaIzScore[i] += deltaTime;
				if (timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
        		  	animacijaUTokuScoreLevelCompleted[i] = false;
	        	    timeOfAnimationZvezdicaIzScore[i] = 0;
	        	    zvezdicaScore[i].SetActive(false);
				}
				else {											
        		    // The sideways bend is A·sin(3.14·t/T); at t = T/2 it is about A and is scaled
        		    // by 0.5 below, giving an offset of about A/2, and at t = T it is almost 0, so
        		    // the star still ends near its target.
        		    float bocniPomeraj = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME 
								   * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i]
								   / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					// Score stars bend with -bocniPomeraj and time stars with +bocniPomeraj, so the two
					// streams curve to opposite sides.
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X 
																	+ (-bocniPomeraj + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] 
																	- POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) 
																	* timeOfAnimationZvezdicaIzScore[i] 
																	/ UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					// Y moves in a straight line from 544 to the target; at t = T/2 a target of
					// -40 gives 252.
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f 
																	+ (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] 
																	- 544f) 
																	* timeOfAnimationZvezdicaIzScore[i] 
																	/ UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaScore[i].transform.localPosition = new Vector3 
													(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], 
													 trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 
													 0f);
					// Opacity falls linearly from 1 to 0.5 across the flight; the zero clamp only
					// matters if the time exceeded the flight length, which the hide branch above
					// already catches.
					alphaZvezdiceIzScore[i] = 1 - 0.5f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if (alphaZvezdiceIzScore[i] < 0) alphaZvezdiceIzScore[i] = 0;
					zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1f,1f,1f,alphaZvezdiceIzScore[i]);
				}   	
           	}			
		}	
			
		// Same flight as the score stars, but starting from x 697 and bending with +bocniPomeraj;
		// time stars use the score stars' flight time and amplitude.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			if (animacijaUTokuTimeLevelCompleted[i]) {
				timeOfAnimationZvezdicaIzTime[i] += deltaTime;
				if (timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
        		  	animacijaUTokuTimeLevelCompleted[i] = false;
	        	    timeOfAnimationZvezdicaIzTime[i] = 0;
	        	    zvezdicaTime[i].SetActive(false);
				}
				else {											
		    	    float bocniPomeraj = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME 
										* Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] 
										/ UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f 
																	+ (bocniPomeraj + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] 
																	- 697f) 
																	* timeOfAnimationZvezdicaIzTime[i] 
																	/ UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f 
																	+ (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] 
																	- 544f) 
																	* timeOfAnimationZvezdicaIzTime[i] 
																	/ UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaTime[i].transform.localPosition = new Vector3
													(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], 
													 trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 
													 0f);
					alphaZvezdiceIzTime[i] = 1 - 0.5f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if (alphaZvezdiceIzTime[i] < 0) alphaZvezdiceIzTime[i] = 0;
					zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1f,1f,1f,alphaZvezdiceIzTime[i]);
				}   	
           	}
		}	
					
	    // Big stars react to the credited total, so a star appears when the small stars carrying
	    // its points have landed, not when they were launched. brojZvezdica is set as each growth
	    // starts.
	    if (!postavljenaZvezdica1 
			&& (brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA) 
			&& !animiranjeZvezdice1UToku) {
				brojZvezdica = 1;
				zvezdica1Velika.SetActive(true);
				timeOfAnimationZvezdica1 = 0;
				sizeZvezdice1 = 0;
            	alphaZvezdice1 = 0.5f;
            	animiranjeZvezdice1UToku = true;
		}

        // Over 0.5 seconds the star scales from 0 to UVECANJE_ZVEZDICE123 and opacity from 0.5 to
        // 1; at t = 0.25 that is half size at 0.75 opacity. The first frame past 0.5 snaps to the
        // final values and sets postavljenaZvezdica1, which blocks both this block and the start
        // block until SetNaInicijalnoParametreVelikihZvezdica runs.
        if (!postavljenaZvezdica1 && animiranjeZvezdice1UToku) {
	        timeOfAnimationZvezdica1 += deltaTime;
	        if (timeOfAnimationZvezdica1 <= 0.5f) {
		        sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 
								/ 0.5f;
				if (sizeZvezdice1 > UVECANJE_ZVEZDICE123) 
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
		        alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 
								/ 0.5f;
				if (alphaZvezdice1 > 1) 
					alphaZvezdice1 = 1;
			}
			else {
				postavljenaZvezdica1 = true;
				sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 1;	
				animiranjeZvezdice1UToku = false;
			}
	        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1f,1f,1f,alphaZvezdice1);
	        zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1,sizeZvezdice1,1f);
		}	
				
	    // Works like the first big star with the two-star threshold; it is checked independently,
	    // so two or three big stars can grow in the same frames when one large credit crosses
	    // several thresholds.
	    if (!postavljenaZvezdica2 
			&& (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE)
			&& !animiranjeZvezdice2UToku) {
				brojZvezdica = 2;
				zvezdica2Velika.SetActive(true);
				timeOfAnimationZvezdica2 = 0;
				sizeZvezdice2 = 0;
            	alphaZvezdice2 = 0.5f;
            	animiranjeZvezdice2UToku = true;
		}

        if (!postavljenaZvezdica2 && animiranjeZvezdice2UToku) {
	        timeOfAnimationZvezdica2 += deltaTime;
	        if (timeOfAnimationZvezdica2 <= 0.5f) {
		        sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 
								/ 0.5f;
				if (sizeZvezdice2 > UVECANJE_ZVEZDICE123) 
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
		        alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 
								/ 0.5f;
				if (alphaZvezdice2 > 1) 
					alphaZvezdice2 = 1;
			}			
			else {
				postavljenaZvezdica2 = true;
				sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = 1;
				animiranjeZvezdice2UToku = false;
			}
	        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1f,1f,1f,alphaZvezdice2);
	        zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2,sizeZvezdice2,1f);
		}	
				
	    // Third big star, same growth as the first two, triggered by the three-star threshold.
	    if (!postavljenaZvezdica3 
			&& (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE)
			&& !animiranjeZvezdice3UToku) {
				brojZvezdica = 3;
				zvezdica3Velika.SetActive(true);
				timeOfAnimationZvezdica3 = 0;
				sizeZvezdice3 = 0;
            	alphaZvezdice3 = 0.5f;
            	animiranjeZvezdice3UToku = true;
		}

        if (!postavljenaZvezdica3 && animiranjeZvezdice3UToku) {
	        timeOfAnimationZvezdica3 += deltaTime;
	        if (timeOfAnimationZvezdica3 <= 0.5f) {
		        sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 
								/ 0.5f;
				if (sizeZvezdice3 > UVECANJE_ZVEZDICE123) 
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
		        alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 
								/ 0.5f;
				if (alphaZvezdice3 > 1) 
					alphaZvezdice3 = 1;
			}
			else {
				postavljenaZvezdica3 = true;
				sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = 1;	
				animiranjeZvezdice3UToku = false;	
			}
	        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1f,1f,1f,alphaZvezdice3);
	        zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3,sizeZvezdice3,1f);
		}	
		
		// These three flags are rebuilt from scratch each frame from the slot arrays, so they
		// reflect only the state after this frame's updates.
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
		// This scans the same slots as the credit loop above.
		for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			if (uTokuVremeZaCekanjeZaPrikazPoena[i]) cekamoPrikazPoena = true;
		}

		// Both labels show values already updated this frame, so the drained score and the growing
		// total change together.
		textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);	
		textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);	
		// The displayed time is split with UKUPAN_BROJ_PREDMETA as the minute divisor and
		// UKUPAN_BROJ_REDOVA_U_MENIJU as the digit divisor, then printed as two minute digits, a
		// colon and two second digits.
		int minuti = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
		int sekunde = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;
		int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
		int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
		textTime.text = "Time:   " + System.Convert.ToString(desetineMinuta) + System.Convert.ToString(jediniceMinuta) + ":" + System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi);


		// Completion needs no star in flight, no portion still waiting and no big star growing;
		// only then are the credited points and star count copied to the current player.
		if (!animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku) {
			levelAnimirajPrebacivanjePoenaFinished = true;
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		}
		else 
            levelAnimirajPrebacivanjePoenaFinished = false;		

        return levelAnimirajPrebacivanjePoenaFinished;
	}
	
	//-----------------------------------------------------------------------------------


	public void SetNaInicijalnoParametreVelikihZvezdica() {
		// Clearing the placed and in-progress flags lets each threshold trigger its big star again
		// on the next tally; call it before a new tally starts, because placed stars are never
		// re-evaluated.
		postavljenaZvezdica1 = false;
		postavljenaZvezdica2 = false;
		postavljenaZvezdica3 = false;
		animiranjeZvezdice1UToku = false;
		animiranjeZvezdice2UToku = false;
		animiranjeZvezdice3UToku = false;
		timeOfAnimationZvezdica1 = 0;	
		timeOfAnimationZvezdica2 = 0;	
		timeOfAnimationZvezdica3 = 0;	
		// Size and opacity are set to 1 here, but each growth start overwrites them with 0 and 0.5
		// before use.
		sizeZvezdice1 = 1;
		sizeZvezdice2 = 1;
		sizeZvezdice3 = 1;
		alphaZvezdice1 = 1;	
		alphaZvezdice2 = 1;	
		alphaZvezdice3 = 1;	
	}
	
	//------------------ Watch Out ------------------------------
	public bool MouseOverWatchOut(GameObject objekatPodKursorom) {
		// On hover the OK button takes the sprite of mustraWatchOutOK[1]; this method never
		// switches it back, so the caller has to call MouseNotOverWatchOut when the cursor is
		// elsewhere.
		bool watchOutMouseOver = false;
		if ( watchOutOK == objekatPodKursorom ) {
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;  
			watchOutMouseOver = true;
		}
		return watchOutMouseOver;
	}
		
	//----------------------------------------------------------

	public void MouseNotOverWatchOut() {
		// Restores the normal sprite taken from mustraWatchOutOK[0].
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;  
	}
		
	//----------------------------------------------------------

	public int PritisnutoDugmeWatchOut(GameObject kliknutiObjekat) {
		// Returns 1 only when the clicked object is the OK button itself and 0 for anything else,
		// including null.
		int watchOutPritisnutoDugme = 0;
		if (watchOutOK == kliknutiObjekat) {
			watchOutPritisnutoDugme = 1;
		}
		return watchOutPritisnutoDugme;
	}

	//----------------------------------------------------------

	public void SetTimeOfAnimationWatchOutToZero () {
		// Must run before each Watch Out fade-in and fade-out, because both fades read this timer
		// as elapsed fade time.
		timeOfAnimationWatchOut = 0;
	}
	
	//----------------------------------------------------------

	public void SetTimeOfAnimationStrelicaToZero () {
		// The arrow has its own timer so its bobbing continues smoothly across fade-in, the idle
		// panel and fade-out.
		timeOfAnimationStrelica = 0f;
	}
	
	//----------------------------------------------------------
	
	public bool LevelFadeInWatchOut ( Color zavrsniColorNaslov, Color zavrsniKolorText ) {
		
		bool levelFadeInWatchOutFinished = false;
		
		// Both timers advance together here; only the panel timer drives the fade, while the arrow
		// timer only drives the bob.
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
				
		float alfaRatio;
			
		// Linear fade over 0.25 seconds, clamped at 1; at 0.1 seconds the ratio is 0.4.
		alfaRatio = (timeOfAnimationWatchOut)/ 0.25f;
		if (alfaRatio > 1) alfaRatio = 1;
		
		float alfa = alfaRatio;
			
		// Returns true on the first frame past 0.25 seconds, when the ratio has already been
		// clamped to 1, so the panel is fully shown on the frame the caller stops.
		if (timeOfAnimationWatchOut > 0.25f) { 
			levelFadeInWatchOutFinished = true;
		}
						
		// The ratio scales the RGB channels as well as alpha, so the sprites rise from transparent
		// black to their full colours.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color (alfaRatio,alfaRatio,alfaRatio,alfa);	
		watchOutOK.GetComponent<Renderer>().material.color = new Color (alfaRatio,alfaRatio,alfaRatio,alfa);	
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color (alfaRatio,alfaRatio,alfaRatio,alfa);
		
		trenutnaPozicijaXWatchOutStrelica = 697f;
	    // The arrow bobs 20 units around WATCH_OUT_STRELICA_KOORDINATA_Y with a period of about
	    // 0.63 seconds, at fixed x 697.
	    trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y 
											+ 20f 
											* Mathf.Sin(10f * timeOfAnimationStrelica);
		
		watchOutStrelica.transform.localPosition= new Vector3(trenutnaPozicijaXWatchOutStrelica, 
															  trenutnaPozicijaYWatchOutStrelica, 
															  1f);
			
		float red;
		float green;
		float blue;
		float alfaColor;

		// Text colours are the given final colours scaled by the same ratio, so the title and the
		// rows reach exactly zavrsniColorNaslov and zavrsniKolorText at the end.
		red = zavrsniColorNaslov.r * alfaRatio;
		green = zavrsniColorNaslov.g * alfaRatio;
		blue = zavrsniColorNaslov.b * alfaRatio;
		alfaColor = zavrsniColorNaslov.a * alfa;
		textUMeniju[(int)UKUPAN_BROJ_REDOVA_U_MENIJU_ID.NASLOV].color = new Color(red, green, blue, alfaColor);		

		// The title row is coloured above by its index; this loop colours every row from index 1
		// up with the body colour.
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			red = zavrsniKolorText.r * alfaRatio;
			green = zavrsniKolorText.g * alfaRatio;
			blue = zavrsniKolorText.b * alfaRatio;
			alfaColor = zavrsniKolorText.a * alfa;
			textUMeniju[i].color = new Color(red, green, blue, alfaColor);	
		}
		return levelFadeInWatchOutFinished;
	}

	//----------------------------------------------------------

	public bool LevelFadeOutWatchOut ( Color zavrsniColorNaslov, Color zavrsniKolorText ) {
		
		bool levelFadeOutWatchOutFinished = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		float alfaRatio;
			
		// Mirror of the fade-in: the ratio falls from 1 to 0 over 0.25 seconds, so at 0.1 seconds
		// it is 0.6. If the timer was not zeroed first it still holds the fade-in time, the ratio
		// starts at 0 and the fade finishes at once.
		alfaRatio = 1 - (timeOfAnimationWatchOut)/ 0.25f;
		if (alfaRatio < 0) alfaRatio = 0;
		float alfa = alfaRatio;
			
		// Finishes on the first frame past 0.25 seconds, when everything is already fully
		// transparent.
		if (timeOfAnimationWatchOut > 0.25f) {
			levelFadeOutWatchOutFinished = true;
		}
				
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color (alfaRatio,alfaRatio,alfaRatio,alfa);	 
		watchOutOK.GetComponent<Renderer>().material.color = new Color (alfaRatio,alfaRatio,alfaRatio,alfa);	 
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color (alfaRatio,alfaRatio,alfaRatio,alfa);
				
		// The arrow keeps bobbing during the fade-out, carrying on from its own timer.
		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y 
											+ 20f 
											* Mathf.Sin(10f * timeOfAnimationStrelica);
		
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, 
															   trenutnaPozicijaYWatchOutStrelica, 
															   1f);	
		
		float red;
		float green;
		float blue;
		float alfaColor;

		red = zavrsniColorNaslov.r * alfaRatio;
		green = zavrsniColorNaslov.g * alfaRatio;
		blue = zavrsniColorNaslov.b * alfaRatio;
		alfaColor = zavrsniColorNaslov.a * alfa;
		textUMeniju[(int)UKUPAN_BROJ_REDOVA_U_MENIJU_ID.NASLOV].color = new Color(red, green, blue, alfaColor);		

		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			red = zavrsniKolorText.r * alfaRatio;
			green = zavrsniKolorText.g * alfaRatio;
			blue = zavrsniKolorText.b * alfaRatio;
			alfaColor = zavrsniKolorText.a * alfa;
			textUMeniju[i].color = new Color(red, green, blue, alfaColor);	
		}
		return levelFadeOutWatchOutFinished;
	}
	
	//----------------------------------------------------------

	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText) {
		// Turns the panel on and fills its rows but leaves colours unchanged; ZatamniWatchOut
		// gives the transparent start the fade-in expects.
		watchOutPozadina.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutStrelica.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		// stringoviZaWatchOut needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, one per row in
		// index order; the title row gets fontSizeNaslov and every other row fontSizeText.
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].text = stringoviZaWatchOut[i];
			if (i == (int)UKUPAN_BROJ_REDOVA_U_MENIJU_ID.NASLOV) {	
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}	
		
		// The title and the four rows that follow are stacked at x 687 on their own Y constants.
		textUMeniju[(int)UKUPAN_BROJ_REDOVA_U_MENIJU_ID.NASLOV].transform.localPosition = new Vector3(687f, 
																									  WATCH_OUT_NASLOV_KOORDINATA_Y, 
																									  1f);
		textUMeniju[(int)WATCH_OUT_ID.PRVI_RED].transform.localPosition = new Vector3(687f, 
																					  WATCH_OUT_PRVI_RED_KOORDINATA_Y, 
																					  1f);
		textUMeniju[(int)WATCH_OUT_ID.DRUGI_RED].transform.localPosition = new Vector3(687f, 
																					   WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 
																					   1f);
		textUMeniju[(int)WATCH_OUT_ID.TRECI_RED].transform.localPosition = new Vector3(687f, 
																					   WATCH_OUT_TRECI_RED_KOORDINATA_Y, 
																					   1f);
		textUMeniju[(int)WATCH_OUT_ID.CETVRTI_RED].transform.localPosition = new Vector3(687f, 
																						 WATCH_OUT_CETVRTI_RED_KOORDINATA_Y, 
																						 1f);
		// The rows from PETI_RED on are moved to (0, 0) while their text is still filled from the
		// array above.
		textUMeniju[(int)WATCH_OUT_ID.PETI_RED].transform.localPosition = new Vector3(0, 
																			  		  0, 
																			  		  1f);
		textUMeniju[(int)WATCH_OUT_ID.SESTI_RED].transform.localPosition = new Vector3(0, 
																			   		   0, 
																			   		   1f);
		textUMeniju[(int)WATCH_OUT_ID.SEDMI_RED].transform.localPosition = new Vector3(0, 
																			   		   0, 
																			   		   1f);
		textUMeniju[(int)WATCH_OUT_ID.OSMI_RED].transform.localPosition = new Vector3(0, 
																			 		 0, 
																			 		 1f);
		textUMeniju[(int)WATCH_OUT_ID.DEVETI_RED].transform.localPosition = new Vector3(0, 
																						0, 
																						1f);
	}
	//----------------------------------------------------------

	public void DeaktivirajWatchOut() {
		// Only hides the panel objects; text colours, fonts and row positions stay as they were
		// for the next panel that uses the rows.
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}
	//----------------------------------------------------------

	public void ZatamniWatchOut() {
		// Makes every panel sprite and every text row fully transparent black, the state a fade-in
		// starts from.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);	 
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);	 
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].color = new Color(0f, 0f, 0f, 
								   0f);	
		}
	}
	//----------------------------------------------------------
	
	public void AnimirajStrelicuWatchOut() {
		// For the idle panel between the fades; it moves only the arrow, with the same bob the
		// fades use, and changes no colours.
		timeOfAnimationStrelica += Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica = 697f;
   	    trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y 
											+ 20f 
											* Mathf.Sin(10f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition= new Vector3(trenutnaPozicijaXWatchOutStrelica, 
															  trenutnaPozicijaYWatchOutStrelica, 
															  1f);
	}
	//----------------------------------------------------------

	//------------------ Relaxed Mode ------------------------------
	public bool MouseOverRelaxedMode(GameObject objekatPodKursorom) {
		// Works like MouseOverWatchOut: the hover sprite comes from mustraRelaxedModeOK[1] and
		// stays until MouseNotOverRelaxedMode restores mustraRelaxedModeOK[0].
		bool relaxedModeMouseOver = false;
		if ( relaxedModeOK == objekatPodKursorom ) {
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;  
			relaxedModeMouseOver = true;
		}
		return relaxedModeMouseOver;
		}
		
		//----------------------------------------------------------

		public void MouseNotOverRelaxedMode() {
			// Restores the normal Relaxed Mode button sprite from mustraRelaxedModeOK[0].
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;  
		}
		
		//----------------------------------------------------------

		public int PritisnutoDugmeRelaxedMode(GameObject kliknutiObjekat) {
		// Returns 1 only when the clicked object is the Relaxed Mode OK button and 0 for anything
		// else, including null.
		int relaxedModePritisnutoDugme = 0;
		if (relaxedModeOK == kliknutiObjekat) {
			relaxedModePritisnutoDugme = 1;
		}
		return relaxedModePritisnutoDugme;
		}

		//----------------------------------------------------------

		public void SetTimeOfAnimationRelaxedModeToZero () {
		// Must run before each Relaxed Mode fade, because the fade reads this timer as elapsed
		// fade time.
		timeOfAnimationRelaxedMode = 0;
		}
		
		//----------------------------------------------------------
	
	public bool LevelFadeInRelaxedMode ( Color zavrsniColorNaslov, Color zavrsniKolorText ) {
		
		// Same 0.25 second fade-in as the Watch Out panel, but with no arrow and with the UI
		// Images under slikaZaLevelTimedRelaxedMode faded as well.
		bool levelFadeInRelaxedModeFinished = false;
		
		timeOfAnimationRelaxedMode += Time.deltaTime;
				
		float alfaRatio;
			
		// Linear over 0.25 seconds and clamped at 1; at 0.2 seconds the ratio is 0.8.
		alfaRatio = (timeOfAnimationRelaxedMode)/ 0.25f;
		if (alfaRatio > 1) alfaRatio = 1;
		
		float alfa = alfaRatio;
			
		if (timeOfAnimationRelaxedMode > 0.25f) { 
			levelFadeInRelaxedModeFinished = true;
		}
						
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color (alfaRatio,alfaRatio,alfaRatio,alfa);	
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color (alfaRatio,alfaRatio,alfaRatio,alfa);	
		// The child Images are fetched again on every call and kept in the images field, so Images
		// added or removed under the object between frames are picked up.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
     	foreach(Image image in images) {
			image.color = new Color (alfaRatio,alfaRatio,alfaRatio,alfa);	
		}
			
		float red;
		float green;
		float blue;
		float alfaColor;

		// Text follows the same scaled colours as in the Watch Out fade, with the title row
		// coloured separately from rows 1 and up.
		red = zavrsniColorNaslov.r * alfaRatio;
		green = zavrsniColorNaslov.g * alfaRatio;
		blue = zavrsniColorNaslov.b * alfaRatio;
		alfaColor = zavrsniColorNaslov.a * alfa;
		textUMeniju[(int)UKUPAN_BROJ_REDOVA_U_MENIJU_ID.NASLOV].color = new Color(red, green, blue, alfaColor);		

		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			red = zavrsniKolorText.r * alfaRatio;
			green = zavrsniKolorText.g * alfaRatio;
			blue = zavrsniKolorText.b * alfaRatio;
			alfaColor = zavrsniKolorText.a * alfa;
			textUMeniju[i].color = new Color(red, green, blue, alfaColor);	
		}
		return levelFadeInRelaxedModeFinished;
	}

	//----------------------------------------------------------
}
