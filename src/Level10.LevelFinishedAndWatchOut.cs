/*
 * Runs a level's end-of-level results screen and its "watch out" popup. At the end of the level,
 * the player's remaining score (and, when currentPlayerTimedRelaxedMode is 0, the remaining time
 * converted to points) is counted down frame by frame. Each batch of points reaches the
 * level-completed total only after a delay. Meanwhile, small star sprites fly from the score and
 * time displays toward the big stars, and each big star grows in once its point threshold is
 * reached. PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished and
 * SetNaInicijalnoParametreVelikihZvezdica must run before LevelFinishedAnimirajPrebacivanjePoena
 * is called once per frame, until it returns true. The popup is shown with AktivirajWatchOut,
 * faded with a timer that SetTimeOfAnimationWatchOutToZero resets, and answers hover and click on
 * its OK button.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level10 : MonoBehaviour {

	/// <summary>
	/// Hides every object of the results screen: background, continue button, the three big stars
	/// and their ghost copies, all flying score and time stars, and the result and menu images.
	/// </summary>
	public void DeaktivirajLevelFinished(){
		levelFinishedPozadina.SetActive (false);
		levelFinishedContinue.SetActive (false);

		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);
		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore [i].SetActive (false);
		}
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime [i].SetActive (false);
		}

		slikaZaTextLevelCompleted.SetActive (false);

		slikaZaMenijeULevelu.SetActive (false);

	}

	/// <summary>
	/// Sets each results-screen renderer and text to colour (0,0,0,0), which is black and fully
	/// transparent, so nothing shows until something sets a colour again.
	/// </summary>
	public void ZatamniLevelFinished(){
		levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
		levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
		
		zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
		zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
		zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
		zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
		zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
		zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);

		textLevelCompleted.color = new Color (0f, 0f, 0f, 0f);
		
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju [i].color = new Color (0f, 0f, 0f, 0f);
		}
	}

	/// <summary>
	/// Resets all state that LevelFinishedAnimirajPrebacivanjePoena reads, and releases the first
	/// flying score star immediately.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished(){

		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;
		
		// The shown score and time start from the player's current values and are counted down
		// toward zero. The level-completed total starts at 0 and only grows.
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		
		brojPoenaIgracaLevelCompleted = 0;
		ukupanPrebaceniBrojPoena = 0;
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		
		// Clears every delayed-points slot so that no leftover batch is added to the new total.
		for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++){
			vremeCekanjaZaPrikazPoena[i] = 0f;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		}
		
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			animacijaUTokuScoreLevelCompleted [i] = false;
			alphaZvezdiceIzScore [i] = 1f;
			timeOfAnimationZvezdicaIzScore [i] = 0f;
			// Every score star starts at the score display position
			// (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544).
			trenutnaPozicijaZvezdiceIzScoreKoordinataX [i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY [i] = 544f;
		}
		
		// Star 0 is launched here, toward big star 1. Later stars are launched by incrementing
		// indexPoslednjeIspusteneZvezdiceScore before use, so that index 0 is never reused.
		zvezdicaScore [0].SetActive (true);
		animacijaUTokuScoreLevelCompleted [0] = true;
		// This one timer spaces out both score and time star launches, at one star per 0.1 s.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX [0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY [0] = -40f;
		
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			animacijaUTokuTimeLevelCompleted [i] = false;
			alphaZvezdiceIzTime [i] = 1f;
			timeOfAnimationZvezdicaIzTime [i] = 0f;
			// Time stars start at (697, 544) and have their own arrays. Their index is used first
			// and then incremented.
			trenutnaPozicijaZvezdiceIzTimeKoordinataX [i] = 697f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY [i] = 544f;
		}
	}

	/// <summary>
	/// Advances the whole results animation by one frame. It returns true only on the frame when no
	/// star is flying, no delayed points are pending and no big star is growing. On that frame it
	/// also writes the final points and star count back to the player.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena(){
		bool zavrsenaAnimacija = false;

		float deltaTime = Time.deltaTime;

		// Points per frame are the rate times the frame time, truncated to an int, then capped at
		// what remains. For example, a rate of 1000 with a 0.016 s frame moves 16 points. A frame
		// so short that the product is below 1 moves none.
		int brojPoenaKojiSePrebacujuUOvomFrameu = (int)(BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * deltaTime);
		if (brojPoenaKojiSePrebacujuUOvomFrameu > brojPoenaKojiSePrikazujuUScore) {
			brojPoenaKojiSePrebacujuUOvomFrameu = brojPoenaKojiSePrikazujuUScore;
		}

		brojPoenaKojiSePrikazujuUScore -= brojPoenaKojiSePrebacujuUOvomFrameu;
		ukupanPrebaceniBrojPoena += brojPoenaKojiSePrebacujuUOvomFrameu;


		// Each frame that moves points stores the batch in the next delay slot. The batch is added
		// to brojPoenaIgracaLevelCompleted only after the time a star takes to fly, so the total
		// rises as the stars land.
		if (brojPoenaKojiSePrebacujuUOvomFrameu > 0) {
			// The extra deltaTime cancels the subtraction the countdown loop below makes in this
			// same call, so the slot waits the full flight time.
			vremeCekanjaZaPrikazPoena [indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
			brojPoenaKojiPrebacujemoUFrame [indexZaCekanje] = brojPoenaKojiSePrebacujuUOvomFrameu;
			uTokuVremeZaCekanjeZaPrikazPoena [indexZaCekanje] = true;
			indexZaCekanje++;
		}
		else if(currentPlayerTimedRelaxedMode == 0){
			vremeCekanjaZaPrikazPoena [indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
			int brojSekundiKojiSePrebacujeUOvomFrameu = (int)(VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * deltaTime);
			if(brojSekundiKojiSePrebacujeUOvomFrameu > vremeKojeSePrikazujeUTime){
				brojSekundiKojiSePrebacujeUOvomFrameu = vremeKojeSePrikazujeUTime;
			}
			vremeKojeSePrikazujeUTime -= brojSekundiKojiSePrebacujeUOvomFrameu;
			// The slot only becomes active, and indexZaCekanje only advances, when at least one
			// second moved. Otherwise the timer written above is ignored by the countdown.
			if(brojSekundiKojiSePrebacujeUOvomFrameu > 0){
				brojPoenaKojiSePrebacujuUOvomFrameu = brojSekundiKojiSePrebacujeUOvomFrameu * BROJ_POENA_ZA_JEDNU_SEKUNDU;
				ukupanPrebaceniBrojPoena += brojPoenaKojiSePrebacujuUOvomFrameu;
				brojPoenaKojiPrebacujemoUFrame [indexZaCekanje] = brojPoenaKojiSePrebacujuUOvomFrameu;
				uTokuVremeZaCekanjeZaPrikazPoena [indexZaCekanje] = true;
				indexZaCekanje++;
			}
		}

		// Counts down each active slot. Once its time falls below zero, its points are added to
		// the displayed level-completed total and the slot is cleared.
		for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++){
			if(uTokuVremeZaCekanjeZaPrikazPoena[i]){
				vremeCekanjaZaPrikazPoena[i] -= deltaTime;
				if(vremeCekanjaZaPrikazPoena[i] < 0f){
					vremeCekanjaZaPrikazPoena[i] = 0f;
					uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
					brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
					brojPoenaKojiPrebacujemoUFrame[i] = 0;
				}
			}
		}


		preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= deltaTime;

		// Score stars are released while score remains. Time stars are released only after that,
		// while time remains in timed mode.
		if(brojPoenaKojiSePrikazujuUScore > 0){
			if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f){
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				
				indexPoslednjeIspusteneZvezdiceScore++;
				
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore [indexPoslednjeIspusteneZvezdiceScore].SetActive (true);
				// A star's target depends on the cumulative points moved so far. Up to the
				// one-star threshold it flies to big star 1, above that up to the two-star
				// threshold to (0,0), and beyond that to big star 3.
				if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA){
					krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
				}
				if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE){
					krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = 0f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0f;
				}
				if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE){
					krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
				}
			}
		}
		else if(currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0){
			if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f){
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				
				animacijaUTokuTimeLevelCompleted [indexPoslednjeIspusteneZvezdiceTime] = true;
				zvezdicaTime [indexPoslednjeIspusteneZvezdiceTime].SetActive (true);
				if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA){
					krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
				}
				if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE){
					krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = 0f;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0f;
				}
				if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE){
					krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
				}
				
				// Incremented after use, unlike the score index, because the first time star is
				// not pre-launched in the init method.
				indexPoslednjeIspusteneZvezdiceTime++;
			}
		}

		// Moves each flying score star. Once its time exceeds
		// UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME it is hidden and its slot is freed.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			if (animacijaUTokuScoreLevelCompleted [i]) {
				timeOfAnimationZvezdicaIzScore[i] += deltaTime;

				if(timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME){
					animacijaUTokuScoreLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzScore[i] = 0f;
					zvezdicaScore[i].SetActive(false);
				}
				else{
					// With s = elapsed/total, the sine offset is 0 at both ends and peaks
					// mid-flight. The offset is added inside the interpolated term, so it is also
					// scaled by s, which bends the path without moving the start or end points.
					float razlikaPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME
						* Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i]/ UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);

					// Score stars take the offset with a minus sign, and time stars (below) with a
					// plus sign, so the two streams curve in opposite directions.
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X
						+ (-razlikaPutanjeX + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X)
					                                                                       * timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

					// The vertical position moves linearly from 544 to the target Y.
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f
						+ (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544f)
					    *  timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					
					zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i],trenutnaPozicijaZvezdiceIzScoreKoordinataY[i],0f);
					
					// Alpha falls linearly from 1 to 0.5 over the flight. For example, at s = 0.5
					// the alpha is 0.75.
					alphaZvezdiceIzScore[i] = 1f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					
					if(alphaZvezdiceIzScore[i] < 0f){
						alphaZvezdiceIzScore[i] =0f;
					}
					
					zvezdicaScore[i].GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, alphaZvezdiceIzScore[i]);
				}
			} 
		}

		// This loop is the same as the score loop, except that time stars start at x 697 and bend
		// the other way.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			if (animacijaUTokuTimeLevelCompleted [i]) {
				timeOfAnimationZvezdicaIzTime[i] += deltaTime;
				
				if(timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME){
					animacijaUTokuTimeLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzTime[i] = 0f;
					zvezdicaTime[i].SetActive(false);
				}
				else{
					float razlikaPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME
						* Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i]/ UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f
						+ (razlikaPutanjeX + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697f)
					    *  timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f
						+ (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544f)
					    *  timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					
					zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i],trenutnaPozicijaZvezdiceIzTimeKoordinataY[i],0f);
					
					alphaZvezdiceIzTime[i] = 1f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					
					if(alphaZvezdiceIzTime[i] < 0f){
						alphaZvezdiceIzTime[i] =0f;
					}
					
					zvezdicaTime[i].GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, alphaZvezdiceIzTime[i]);
				}
			} 
		}

		// A big star starts when the displayed level-completed total (not the moved total) reaches
		// its threshold. brojZvezdica records the highest star reached.
		if(!postavljenaZvezdica1 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && !animiranjeZvezdice1UToku){
			brojZvezdica = 1;
			zvezdica1Velika.SetActive(true);
			timeOfAnimationZvezdica1 = 0f;
			sizeZvezdice1 = 0f;
			alphaZvezdice1 = 0.5f;
			
			animiranjeZvezdice1UToku = true;
		}
		
		// Over 0.5 s, the star's scale grows from 0 to UVECANJE_ZVEZDICE123 and its alpha from 0.5
		// to 1. For example, at 0.25 s it is half size with alpha 0.75. After that,
		// postavljenaZvezdica1 locks it so it is never restarted.
		if(!postavljenaZvezdica1 && animiranjeZvezdice1UToku){
			timeOfAnimationZvezdica1 += deltaTime;
			if(timeOfAnimationZvezdica1 <= 0.5f){
				sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
				if(sizeZvezdice1 > UVECANJE_ZVEZDICE123){
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				}
				alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
				if(alphaZvezdice1 > 1f){
					alphaZvezdice1 = 1f;
				}
			}
			else{
				postavljenaZvezdica1 = true;
				sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 1f;
				
				animiranjeZvezdice1UToku = false;
			}
			zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, alphaZvezdice1);
			zvezdica1Velika.transform.localScale = new Vector3 (sizeZvezdice1, sizeZvezdice1, 1f);
		}
		// Big stars 2 and 3 repeat the star 1 logic with their own thresholds and state. Each one
		// starts independently, so more than one can grow at once.
		if(!postavljenaZvezdica2 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !animiranjeZvezdice2UToku){
			brojZvezdica = 2;
			zvezdica2Velika.SetActive(true);
			timeOfAnimationZvezdica2 = 0f;
			sizeZvezdice2 = 0f;
			alphaZvezdice2 = 0.5f;
			
			animiranjeZvezdice2UToku = true;
		}
		
		if(!postavljenaZvezdica2 && animiranjeZvezdice2UToku){
			timeOfAnimationZvezdica2 += deltaTime;
			if(timeOfAnimationZvezdica2 <= 0.5f){
				sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
				if(sizeZvezdice2 > UVECANJE_ZVEZDICE123){
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				}
				alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
				if(alphaZvezdice2 > 1f){
					alphaZvezdice2 = 1f;
				}
			}
			else{
				postavljenaZvezdica2 = true;
				sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = 1f;
				
				animiranjeZvezdice2UToku = false;
			}
			zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, alphaZvezdice2);
			zvezdica2Velika.transform.localScale = new Vector3 (sizeZvezdice2, sizeZvezdice2, 1f);
		}
		if(!postavljenaZvezdica3 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !animiranjeZvezdice3UToku){
			brojZvezdica = 3;
			zvezdica3Velika.SetActive(true);
			timeOfAnimationZvezdica3 = 0f;
			sizeZvezdice3 = 0f;
			alphaZvezdice3 = 0.5f;
			
			animiranjeZvezdice3UToku = true;
		}
		
		if(!postavljenaZvezdica3 && animiranjeZvezdice3UToku){
			timeOfAnimationZvezdica3 += deltaTime;
			if(timeOfAnimationZvezdica3 <= 0.5f){
				sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
				if(sizeZvezdice3 > UVECANJE_ZVEZDICE123){
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				}
				alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
				if(alphaZvezdice3 > 1f){
					alphaZvezdice3 = 1f;
				}
			}
			else{
				postavljenaZvezdica3 = true;
				sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = 1f;
				
				animiranjeZvezdice3UToku = false;
			}
			zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, alphaZvezdice3);
			zvezdica3Velika.transform.localScale = new Vector3 (sizeZvezdice3, sizeZvezdice3, 1f);
		}

		// Rebuilds the three busy flags from the arrays each frame. The completion check below
		// depends on them.
		animiranjeUTokuIzScore = false;
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			if(animacijaUTokuScoreLevelCompleted[i]){
				animiranjeUTokuIzScore = true;
			}
		}

		animiranjeUTokuIzTime = false;
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			if(animacijaUTokuTimeLevelCompleted[i]){
				animiranjeUTokuIzTime = true;
			}
		}

		cekamoPrikazPoena = false;
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			if(uTokuVremeZaCekanjeZaPrikazPoena[i]){
				cekamoPrikazPoena = true;
			}
		}

		// The score display shows the points not yet moved, and the level-completed text shows the
		// points already landed.
		textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);

		textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);

		// The remaining time is split into minutes and seconds by dividing by
		// UKUPAN_BROJ_PREDMETA, and each part is split into tens and units by
		// UKUPAN_BROJ_REDOVA_U_MENIJU. The parts are shown as two digits, a colon and two digits.
		int minuti = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
		int sekunde = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;
		int jedinicaSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
		int jedinicaMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

		textTime.text = "Time:   " + System.Convert.ToString(desetkaMinuta) + System.Convert.ToString(jedinicaMinuta) + ":" + System.Convert.ToString (desetkaSekundi) + System.Convert.ToString (jedinicaSekunde);

		// Completion waits for all six conditions, so the last big star finishes growing even
		// after all points have landed.
		if(!animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku){
			zavrsenaAnimacija = true;
			
			// The player's points become the landed total, which in timed mode includes the
			// converted time bonus.
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		}
		else{
			zavrsenaAnimacija = false;
		}

		return zavrsenaAnimacija;
	}

	/// <summary>
	/// Resets the big-star state so that each big star can trigger again. The size and alpha set
	/// here are overwritten with 0 and 0.5 when a star is started.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica(){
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

	/// <summary>
	/// Returns true and shows the highlighted sprite from mustraWatchOutOK[1] only when the hovered
	/// object is the OK button. Any other object leaves the sprite unchanged.
	/// </summary>
	public bool MouseOverWatchOut(GameObject dugme){
		bool vratiRezultat = false;

		if (watchOutOK == dugme) {
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			vratiRezultat = true;
		}
		
		return vratiRezultat;
	}

	/// <summary>
	/// Restores the normal sprite from mustraWatchOutOK[0], whatever object was hovered before.
	/// </summary>
	public void MouseNotOverWatchOut(){
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 when the pressed object is the OK button, and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject dugme){
		int rezultat = 0;
		if (watchOutOK == dugme) {
			rezultat = 1;
		}
		
		return rezultat;
	}

	/// <summary>
	/// The fade-in and the fade-out both read this timer, so it must be reset before each of them.
	/// Otherwise a fade-out would start already past 0.25 s and jump straight to invisible.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero(){
		timeOfAnimationWatchOut = 0f;
	}

	/// <summary>
	/// The arrow's bobbing uses its own timer. Leaving it unreset keeps the bob continuous from one
	/// fade to the next.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero(){
		timeOfAnimationStrelica = 0f;
	}
	
	/// <summary>
	/// Fades the popup in over 0.25 s by scaling the RGB and alpha of its renderers and texts from
	/// 0 up to full. It returns true on the first frame after 0.25 s, when the scale is already
	/// clamped to 1.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool zavrsenFadeIn = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;

		// For example, at 0.1 s the scale is 0.4, so the renderers are grey (0.4, 0.4, 0.4) at
		// alpha 0.4.
		float scale = timeOfAnimationWatchOut / 0.25f;
		if(scale > 1f){
			scale = 1f;
		}
		
		float scale2 = scale;
		
		if(timeOfAnimationWatchOut > 0.25f){
			zavrsenFadeIn = true;
		}
		
		watchOutPozadina.GetComponent<Renderer> ().material.color = new Color (scale, scale, scale, scale2);
		watchOutOK.GetComponent<Renderer> ().material.color = new Color (scale, scale, scale, scale2);
		watchOutStrelica.GetComponent<Renderer> ().material.color = new Color (scale, scale, scale, scale2);
		
		trenutnaPozicijaXWatchOutStrelica = 697f;
		// The arrow stays at x 697 and moves 20 units above and below
		// WATCH_OUT_STRELICA_KOORDINATA_Y along a sine at 10 radians per second.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f*Mathf.Sin(10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1f);
		
		// Row 0 is tinted with the title colour and every other row with the text colour, each
		// multiplied by the same scale.
		float rColor = zavrsniColorNaslov.r * scale;
		float gColor = zavrsniColorNaslov.g * scale;
		float bColor = zavrsniColorNaslov.b * scale;
		float alpha = zavrsniColorNaslov.a * scale2;
		textUMeniju [0].color = new Color (rColor, gColor, bColor, alpha);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			rColor = zavrsniKolorText.r * scale;
			gColor = zavrsniKolorText.g * scale;
			bColor = zavrsniKolorText.b * scale;
			alpha = zavrsniKolorText.a * scale2;
			textUMeniju [i].color = new Color (rColor, gColor, bColor, alpha);
		}
		
		return zavrsenFadeIn;
	}
	
	/// <summary>
	/// Mirrors the fade-in with scale = 1 - t/0.25, clamped at 0. It returns true once 0.25 s have
	/// passed, by which time everything is fully transparent.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool zavrsenFadeOut = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		float scale = 1f - timeOfAnimationWatchOut / 0.25f;
		if (scale < 0f) {
			scale = 0f;
		}
		
		float scale2 = scale;
		
		if(timeOfAnimationWatchOut > 0.25f){
			zavrsenFadeOut = true;
		}
		
		watchOutPozadina.GetComponent<Renderer> ().material.color = new Color (scale, scale, scale, scale2);
		watchOutOK.GetComponent<Renderer> ().material.color = new Color (scale, scale, scale, scale2);
		watchOutStrelica.GetComponent<Renderer> ().material.color = new Color (scale, scale, scale, scale2);
		
		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f*Mathf.Sin(10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1f);
		
		float rColor = zavrsniColorNaslov.r * scale;
		float gColor = zavrsniColorNaslov.g * scale;
		float bColor = zavrsniColorNaslov.b * scale;
		float alpha = zavrsniColorNaslov.a * scale2;
		textUMeniju [0].color = new Color (rColor, gColor, bColor, alpha);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			rColor = zavrsniKolorText.r * scale;
			gColor = zavrsniKolorText.g * scale;
			bColor = zavrsniKolorText.b * scale;
			alpha = zavrsniKolorText.a * scale2;
			textUMeniju [i].color = new Color (rColor, gColor, bColor, alpha);
		}
		
		return zavrsenFadeOut;
	}

	/// <summary>
	/// Shows the popup and fills the menu text rows from stringoviZaWatchOut. That array needs at
	/// least UKUPAN_BROJ_REDOVA_U_MENIJU entries, and textUMeniju needs at least ten, because
	/// indices up to 9 are positioned below.
	/// </summary>
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText){
		watchOutPozadina.SetActive (true);
		watchOutOK.SetActive (true);
		watchOutStrelica.SetActive (true);

		slikaZaMenijeULevelu.SetActive (true);

		// Row 0 is the title and takes fontSizeNaslov. Every other row takes fontSizeText.
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].text = stringoviZaWatchOut[i];
			if(i == 0){
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else{
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		
		// The title and three text rows are placed at x 687 at the fixed WATCH_OUT heights, and
		// row 4 sits at y -20.
		textUMeniju [0].transform.localPosition = new Vector3 (687f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1f);
		textUMeniju [1].transform.localPosition = new Vector3 (687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1f);
		textUMeniju [2].transform.localPosition = new Vector3 (687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1f);
		textUMeniju [3].transform.localPosition = new Vector3 (687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1f);
		
		textUMeniju [4].transform.localPosition = new Vector3 (687f, -20f, 1f);
		
		// Rows 5 to 9 are moved to the local origin.
		textUMeniju [5].transform.localPosition = new Vector3 (0f, 0f, 1f);
		textUMeniju [6].transform.localPosition = new Vector3 (0f, 0f, 1f);
		textUMeniju [7].transform.localPosition = new Vector3 (0f, 0f, 1f);
		textUMeniju [8].transform.localPosition = new Vector3 (0f, 0f, 1f);
		textUMeniju [9].transform.localPosition = new Vector3 (0f, 0f, 1f);
	}

	/// <summary>
	/// Hides the popup objects and the menu image. The text rows keep their content and colours
	/// until they are set again.
	/// </summary>
	public void DeaktivirajWatchOut(){
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive (false);
		watchOutStrelica.SetActive (false);

		slikaZaMenijeULevelu.SetActive (false);
	}


}
