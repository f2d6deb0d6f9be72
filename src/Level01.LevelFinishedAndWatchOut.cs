/*
 * Drives the level-complete tally and two in-level popups, the "watch out" notice and the
 * relaxed-mode notice. Called once per frame, LevelFinishedAnimirajPrebacivanjePoena drains the
 * on-screen score, and in timed mode the remaining time, into a list of delayed credits. Each
 * credit is matched by a small star flying toward one of three large stars, which pop in as the
 * credited total passes their thresholds. Both popups follow the same cycle: activate and fill the
 * text rows, fade in over 0.25 s, react to hover and click on the OK button, fade out, then
 * deactivate.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour {
	
	/// <summary>
	/// Called each frame until it returns true. Score moves into pending slots, each slot is
	/// credited to brojPoenaIgracaLevelCompleted after a delay, and flying stars and big-star
	/// pop-ins run alongside. It returns true only when no slot is waiting and no star of either
	/// kind is animating; on that frame the final points and star count are copied into the
	/// currentPlayer fields.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena(){
		bool zavrsenoAnimiranje = false;
		float deltaTime = Time.deltaTime;

		// The per-frame chunk is the per-second rate times deltaTime, truncated to int. With a
		// rate of 1000 and deltaTime 0.016 that is 16 points. If only 10 remain, the clamp below
		// moves exactly 10, so the displayed score never goes negative.
		int prebaceniBrojPoenaKojiSePrikazujuUScore = (int)(BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU*deltaTime);
		if(prebaceniBrojPoenaKojiSePrikazujuUScore > brojPoenaKojiSePrikazujuUScore){
			prebaceniBrojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore;
		}
		brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - prebaceniBrojPoenaKojiSePrikazujuUScore;

		ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena+prebaceniBrojPoenaKojiSePrikazujuUScore;
		// Each nonzero chunk takes the next pending slot. Its delay is the flight time of one
		// small star plus this frame's deltaTime, so the points are credited about when the
		// matching star lands. indexZaCekanje only grows here and is not reset in this method.
		if(prebaceniBrojPoenaKojiSePrikazujuUScore>0){
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = prebaceniBrojPoenaKojiSePrikazujuUScore;
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
			indexZaCekanje++;
		}
		else if (currentPlayerTimedRelaxedMode == 0)
		{
			// The delay is written before the code knows whether any time will move. The slot
			// becomes active only if the time chunk below is positive.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;

			// Time is drained the same way as score and turned into points at
			// BROJ_POENA_ZA_JEDNU_SEKUNDU per time unit. For example, 3 units at 50 points each
			// gives a 150-point credit.
			int prebacenoVremeKojeSePrikazujeUTime = (int)(VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * deltaTime);
			if (prebacenoVremeKojeSePrikazujeUTime > vremeKojeSePrikazujeUTime)
			{
				prebacenoVremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime;
			}
			vremeKojeSePrikazujeUTime -= prebacenoVremeKojeSePrikazujeUTime;
			if (prebacenoVremeKojeSePrikazujeUTime > 0)
			{
				prebaceniBrojPoenaKojiSePrikazujuUScore = prebacenoVremeKojeSePrikazujeUTime * BROJ_POENA_ZA_JEDNU_SEKUNDU;
				ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + prebaceniBrojPoenaKojiSePrikazujuUScore;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = prebaceniBrojPoenaKojiSePrikazujuUScore;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				indexZaCekanje++;
			}
		}

		// Counts down every active slot. Once the delay goes below zero, that slot's points are
		// added to the level-completed total and the slot is freed.
		for(int j=0;j<MAX_BROJ_FREJMOVA_ZA_CEKANJE;j++){
			if(uTokuVremeZaCekanjeZaPrikazPoena[j]){
				vremeCekanjaZaPrikazPoena[j] = vremeCekanjaZaPrikazPoena[j] - deltaTime;
				if(vremeCekanjaZaPrikazPoena[j]<0.0f){
					vremeCekanjaZaPrikazPoena[j] = 0.0f;
					uTokuVremeZaCekanjeZaPrikazPoena[j] = false;

					brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame[j];

					brojPoenaKojiPrebacujemoUFrame[j] = 0;

				}
			}
		}


		// A single 0.1 s timer paces the launch of flying stars for both score and time. It keeps
		// counting down even while no star is being launched.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - deltaTime;
		if(brojPoenaKojiSePrikazujuUScore> 0){
			if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f){
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				// Pre-increment: the first score star uses the slot after the current index. The
				// time branch below uses its index and only then increments it.
				indexPoslednjeIspusteneZvezdiceScore++;
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
				// The landing spot depends on how many points have been transferred so far. Up to
				// 1000 they head for the first big star. Above 1000 and up to
				// BROJ_POENA_DVE_ZVEZDICE they head for (0,0). Above that they go to the third big
				// star's X at Y -40.
				if(ukupanPrebaceniBrojPoena<= 1000){
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
				}
				if(ukupanPrebaceniBrojPoena> 1000 && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE ){
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
				}
				if(ukupanPrebaceniBrojPoena> BROJ_POENA_DVE_ZVEZDICE){
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
				}
			}
		}

		else if(currentPlayerTimedRelaxedMode == 0){
			// Time stars launch only while time is left after this frame's drain, and only after
			// the score has been fully drained.
			if(vremeKojeSePrikazujeUTime > 0 && preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f){
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
				zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
				if(ukupanPrebaceniBrojPoena<= 1000){
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
				}
				if(ukupanPrebaceniBrojPoena> 1000 && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE ){
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
				}
				if(ukupanPrebaceniBrojPoena> BROJ_POENA_DVE_ZVEZDICE){
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
				}
				indexPoslednjeIspusteneZvezdiceTime++;
			}
		}


		// Each flying score star runs for UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME, then
		// is hidden and its slot freed for reuse.
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;i++){
			if(animacijaUTokuScoreLevelCompleted[i]){
				timeOfAnimationZvezdicaIzScore[i] = timeOfAnimationZvezdicaIzScore[i] + deltaTime;
				if(timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME){
					animacijaUTokuScoreLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzScore[i] = 0.0f;
					zvezdicaScore[i].SetActive(false);
				}
				else{


					// The sine arc is also scaled by the progress fraction u = t/T, so the
					// sideways offset is amplitude·sin(πu)·u. At u = 0.5 that is half the
					// amplitude. The offset is near zero at both ends, and the star lands close to
					// its target.
					float amplitudaNaGoreDole = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					// Score stars subtract the offset, bowing toward lower X. Time stars below add
					// it, start from X 697, and bow the other way. Both start at Y 544 and move
					// linearly toward their target Y.
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-amplitudaNaGoreDole + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X )*timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544.0f )*timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i],trenutnaPozicijaZvezdiceIzScoreKoordinataY[i],0.0f);
					// Alpha falls linearly from 1 to 0.5 over the flight, so it is 0.75 at the
					// midpoint. The clamp at zero cannot trigger within the flight time.
					alphaZvezdiceIzScore[i] = 1.0f - 0.5f*timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if(alphaZvezdiceIzScore[i]<0.0f){
						alphaZvezdiceIzScore[i] = 0.0f;
					}
					zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f,1.0f,1.0f,alphaZvezdiceIzScore[i]);
				}
			}
		}
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;i++){
			if(animacijaUTokuTimeLevelCompleted[i]){
				timeOfAnimationZvezdicaIzTime[i] = timeOfAnimationZvezdicaIzTime[i] + deltaTime;
				if(timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME){
					animacijaUTokuTimeLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzTime[i] = 0.0f;
					zvezdicaTime[i].SetActive(false);
				}
				else{
					
					float amplitudaNaGoreDole = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f + (amplitudaNaGoreDole + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697.0f )*timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544.0f )*timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i],trenutnaPozicijaZvezdiceIzTimeKoordinataY[i],0.0f);
					alphaZvezdiceIzTime[i] = 1.0f - 0.5f*timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if(alphaZvezdiceIzTime[i]<0.0f){
						alphaZvezdiceIzTime[i] = 0.0f;
					}
					zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f,1.0f,1.0f,alphaZvezdiceIzTime[i]);
				}
			}
		}

		// The big-star thresholds are checked against the credited total, not the transferred one,
		// so a big star appears only once the stars carrying its points have landed. The
		// postavljena flag stops a big star from restarting once it is placed.
		if(!postavljenaZvezdica1 && brojPoenaIgracaLevelCompleted >= 1000 && !animiranjeZvezdice1UToku){
			brojZvezdica = 1;
			zvezdica1Velika.SetActive(true);
			timeOfAnimationZvezdica1 = 0.0f;
			sizeZvezdice1 = 0.0f;
			alphaZvezdice1 = 0.5f;
			animiranjeZvezdice1UToku = true;
		}
		if(!postavljenaZvezdica1 && animiranjeZvezdice1UToku){
			// Over 0.5 s the scale grows from 0 to UVECANJE_ZVEZDICE123 and alpha from 0.5 to 1.
			// At t = 0.25 the star is at half size and 0.75 alpha. The frame after 0.5 s snaps
			// both to their final values and marks the star as placed.
			timeOfAnimationZvezdica1 = timeOfAnimationZvezdica1 + deltaTime;
			if(timeOfAnimationZvezdica1 <= 0.5f){
				sizeZvezdice1 = UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica1/0.5f;
				if(sizeZvezdice1 > UVECANJE_ZVEZDICE123){
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				}
				alphaZvezdice1 = 0.5f + 0.5f*timeOfAnimationZvezdica1/0.5f;
				if(alphaZvezdice1 > 1.0f){
					alphaZvezdice1 = 1.0f;
				}
			}
			else{
				postavljenaZvezdica1 = true;
				sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 1.0f;
				animiranjeZvezdice1UToku = false;
			}
			zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1.0f,1.0f,1.0f,alphaZvezdice1);
			zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1,sizeZvezdice1,1.0f);
		}

		// Same pop-in as the first big star, triggered at BROJ_POENA_DVE_ZVEZDICE. brojZvezdica is
		// overwritten, so it holds the highest threshold reached.
		if(!postavljenaZvezdica2 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !animiranjeZvezdice2UToku){
			brojZvezdica = 2;
			zvezdica2Velika.SetActive(true);
			timeOfAnimationZvezdica2 = 0.0f;
			sizeZvezdice2 = 0.0f;
			alphaZvezdice2 = 0.5f;
			animiranjeZvezdice2UToku = true;
		}
		if(!postavljenaZvezdica2 && animiranjeZvezdice2UToku){
			timeOfAnimationZvezdica2 = timeOfAnimationZvezdica2 + deltaTime;
			if(timeOfAnimationZvezdica2 <= 0.5f){
				sizeZvezdice2 = UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica2/0.5f;
				if(sizeZvezdice2 > UVECANJE_ZVEZDICE123){
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				}
				alphaZvezdice2 = 0.5f + 0.5f*timeOfAnimationZvezdica2/0.5f;
				if(alphaZvezdice2 > 1.0f){
					alphaZvezdice2 = 1.0f;
				}
			}
			else{
				postavljenaZvezdica2 = true;
				sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = 1.0f;
				animiranjeZvezdice2UToku = false;
			}
			zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1.0f,1.0f,1.0f,alphaZvezdice2);
			zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2,sizeZvezdice2,1.0f);
		}

		// Same pop-in again for the third big star, at BROJ_POENA_TRI_ZVEZDICE.
		if(!postavljenaZvezdica3 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !animiranjeZvezdice3UToku){
			brojZvezdica = 3;
			zvezdica3Velika.SetActive(true);
			timeOfAnimationZvezdica3 = 0.0f;
			sizeZvezdice3 = 0.0f;
			alphaZvezdice3 = 0.5f;
			animiranjeZvezdice3UToku = true;
		}
		if(!postavljenaZvezdica3 && animiranjeZvezdice3UToku){
			timeOfAnimationZvezdica3 = timeOfAnimationZvezdica3 + deltaTime;
			if(timeOfAnimationZvezdica3 <= 0.5f){
				sizeZvezdice3 = UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica3/0.5f;
				if(sizeZvezdice3 > UVECANJE_ZVEZDICE123){
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				}
				alphaZvezdice3 = 0.5f + 0.5f*timeOfAnimationZvezdica3/0.5f;
				if(alphaZvezdice3 > 1.0f){
					alphaZvezdice3 = 1.0f;
				}
			}
			else{
				postavljenaZvezdica3 = true;
				sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = 1.0f;
				animiranjeZvezdice3UToku = false;
			}
			zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1.0f,1.0f,1.0f,alphaZvezdice3);
			zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3,sizeZvezdice3,1.0f);
		}

		// These three flags are rebuilt from scratch every frame by scanning all slots. The finish
		// test below depends on them.
		animiranjeUTokuIzScore = false;
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;i++){
			if(animacijaUTokuScoreLevelCompleted[i]){
				animiranjeUTokuIzScore = true;
			}
		}
		animiranjeUTokuIzTime = false;
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;i++){
			if(animacijaUTokuTimeLevelCompleted[i]){
				animiranjeUTokuIzTime = true;
			}
		}
		cekamoPrikazPoena = false;
		for(int j=0;j<MAX_BROJ_FREJMOVA_ZA_CEKANJE;j++){
			if(uTokuVremeZaCekanjeZaPrikazPoena[j]){
				cekamoPrikazPoena = true;
			}
		}

		// Minutes and seconds are each split into two digits, using UKUPAN_BROJ_REDOVA_U_MENIJU as
		// the divisor. With a divisor of 10, 125 seconds becomes 2 minutes and 5 seconds and shows
		// as "02:05".
		int minuti = vremeKojeSePrikazujeUTime / 60;
		int sekunde = vremeKojeSePrikazujeUTime % 60;
		int jedniceSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int deseticeSekunde = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
		int jedniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int deseticeMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
		
		textScore.text = Convert.ToString(brojPoenaKojiSePrikazujuUScore);
		textLevelCompleted.text = Convert.ToString(brojPoenaIgracaLevelCompleted);
		textTime.text = "Time:   " + Convert.ToString(deseticeMinuta)+Convert.ToString(jedniceMinuta)+":"+Convert.ToString(deseticeSekunde)+Convert.ToString(jedniceSekunde);

		// The finish test looks only at animation and waiting flags. It does not check whether
		// score or time remain.
		if(!animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena &&  !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku){
			zavrsenoAnimiranje = true;
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		}
		else{
			zavrsenoAnimiranje = false;
		}

		return zavrsenoAnimiranje;
    }

    

    /// <summary>
    /// Resets the three big stars to "not placed, not animating". Without this, a star placed in an
    /// earlier tally would never pop in again, because the postavljena flags block the trigger. The
    /// size and alpha values set here are overwritten when a pop-in starts.
    /// </summary>
    public void SetNaInicijalnoParametreVelikihZvezdica(){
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

    /// <summary>
    /// Shows the hover sprite (mustraWatchOutOK[1]) only when the cursor is over the OK button, and
    /// returns true in that case. It never restores the normal sprite; MouseNotOverWatchOut does
    /// that.
    /// </summary>
    public bool MouseOverWatchOut(GameObject gameObjectNaKojeJeKursor)
    {
        bool misJeIznadDugmeta = false;
        
         if (watchOutOK == gameObjectNaKojeJeKursor){
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}

        return misJeIznadDugmeta;
    } 

    public void MouseNotOverWatchOut(){
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the clicked object is the OK button and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeWatchOut(GameObject kliknutiObjekat){
		int nextLevel = 0;
      	if (watchOutOK == kliknutiObjekat){
			nextLevel = 1;
			
		}
		
		return nextLevel;
    }

    /// <summary>
    /// Must be called before LevelFadeInWatchOut or LevelFadeOutWatchOut, since both fade from this
    /// accumulated timer.
    /// </summary>
    public void SetTimeOfAnimationWatchOutToZero(){
		timeOfAnimationWatchOut = 0.0f;
	}

	/// <summary>
	/// The arrow has its own timer, so its bobbing continues smoothly through fade-in, idle and
	/// fade-out unless this is called.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero(){
		timeOfAnimationStrelica = 0.0f;
	}

    
	/// <summary>
	/// Over 0.25 s, the background, OK button and arrow go from transparent black to opaque white,
	/// with colour and alpha rising together. At t = 0.1 they are at 0.4. It returns true on the
	/// first frame after 0.25 s, so the caller sees one frame at full brightness first.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool animacijaJeZavrsena = false;
		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

		float kolorZaFade = timeOfAnimationWatchOut/0.25f;
		if(kolorZaFade > 1.0f){
			kolorZaFade = 1.0f;
		}
		float alphaChanel = kolorZaFade;
		
		if(timeOfAnimationWatchOut>0.25f){
			animacijaJeZavrsena = true;
		}

		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(kolorZaFade,kolorZaFade,kolorZaFade,alphaChanel);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(kolorZaFade,kolorZaFade,kolorZaFade,alphaChanel);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(kolorZaFade,kolorZaFade,kolorZaFade,alphaChanel);

		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		// The arrow stays at X 697 and bobs 20 units above and below
		// WATCH_OUT_STRELICA_KOORDINATA_Y. Its period is 2π/10 s, about 0.63 s.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f*Mathf.Sin(10.0f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1.0f);

		float colorRedText = zavrsniColorNaslov.r*kolorZaFade;
		float colorGreenText = zavrsniColorNaslov.g*kolorZaFade;
		float colorBlueText = zavrsniColorNaslov.b*kolorZaFade;
		float alphaTextForColor = zavrsniColorNaslov.a*alphaChanel;

		// Row 0 is the title and fades toward zavrsniColorNaslov. The other rows fade toward
		// zavrsniKolorText, with every channel scaled by the same fade factor.
		textUMeniju[0].color = new Color(colorRedText,colorGreenText,colorBlueText,alphaTextForColor);

		for(int j=1;j<UKUPAN_BROJ_REDOVA_U_MENIJU;j++){
			colorRedText = zavrsniKolorText.r*kolorZaFade;
			colorGreenText = zavrsniKolorText.g*kolorZaFade;
			colorBlueText = zavrsniKolorText.b*kolorZaFade;
			alphaTextForColor = zavrsniKolorText.a*alphaChanel;
			
			textUMeniju[j].color = new Color(colorRedText,colorGreenText,colorBlueText,alphaTextForColor);
		}

		return animacijaJeZavrsena;
	}

	/// <summary>
	/// Mirror of LevelFadeInWatchOut: the factor goes from 1 down to 0 over 0.25 s, and the timer
	/// must be reset first. It returns true once everything has reached zero.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool animacijaJeZavrsena = false;
		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

		float kolorZaFade = 1.0f - timeOfAnimationWatchOut/0.25f;
		if(kolorZaFade < 0.0f){
			kolorZaFade = 0.0f;
		}
		float alphaChanel = kolorZaFade;
		
		if(timeOfAnimationWatchOut>0.25f){
			animacijaJeZavrsena = true;
		}

		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(kolorZaFade,kolorZaFade,kolorZaFade,alphaChanel);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(kolorZaFade,kolorZaFade,kolorZaFade,alphaChanel);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(kolorZaFade,kolorZaFade,kolorZaFade,alphaChanel);

		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f*Mathf.Sin(10.0f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1.0f);

		float colorRedText = zavrsniColorNaslov.r*kolorZaFade;
		float colorGreenText = zavrsniColorNaslov.g*kolorZaFade;
		float colorBlueText = zavrsniColorNaslov.b*kolorZaFade;
		float alphaTextForColor = zavrsniColorNaslov.a*alphaChanel;

		

		textUMeniju[0].color = new Color(colorRedText,colorGreenText,colorBlueText,alphaTextForColor);

		for(int j=1;j<UKUPAN_BROJ_REDOVA_U_MENIJU;j++){
			colorRedText = zavrsniKolorText.r*kolorZaFade;
			colorGreenText = zavrsniKolorText.g*kolorZaFade;
			colorBlueText = zavrsniKolorText.b*kolorZaFade;
			alphaTextForColor = zavrsniKolorText.a*alphaChanel;
			
			textUMeniju[j].color = new Color(colorRedText,colorGreenText,colorBlueText,alphaTextForColor);
		}

		return animacijaJeZavrsena;
	}

	/// <summary>
	/// stringoviZaWatchOut must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU strings. The title row
	/// gets fontSizeNaslov and the rest get fontSizeText. This does not touch colours;
	/// ZatamniWatchOut sets them to the fade-in start state.
	/// </summary>
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText){
		watchOutPozadina.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutStrelica.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		for(int i=0;i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++){
			textUMeniju[i].text = stringoviZaWatchOut[i];
			if(i == 0){
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else{
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		// Rows 0 to 4 are stacked at X 687. Rows 5 to 9 are sent to the origin. Since indices up
		// to 9 are written directly, textUMeniju needs at least ten entries.
		textUMeniju[0].transform.localPosition = new Vector3(687.0f,WATCH_OUT_NASLOV_KOORDINATA_Y,1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(687.0f,WATCH_OUT_PRVI_RED_KOORDINATA_Y,1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(687.0f,100.0f,1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(687.0f,WATCH_OUT_TRECI_RED_KOORDINATA_Y,1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(687.0f,-20.0f,1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);

		

	}

	public void DeaktivirajWatchOut(){
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	/// <summary>
	/// Sets everything to transparent black, the same state a fade-in starts from, so the first
	/// fade-in frame does not flash.
	/// </summary>
	public void ZatamniWatchOut(){
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);

		for(int j=0;j<UKUPAN_BROJ_REDOVA_U_MENIJU;j++){
			textUMeniju[j].color = new Color(0.0f,0.0f,0.0f,0.0f);
		}
	}

	/// <summary>
	/// Keeps the arrow bobbing on the same timer and formula as during the fades, for the frames
	/// between fade-in and fade-out.
	/// </summary>
	public void AnimirajStrelicuWatchOut(){
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f*Mathf.Sin(10.0f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1.0f);
	}




	
	/// <summary>
	/// Works like MouseOverWatchOut for the relaxed-mode OK button, using the hover sprite at
	/// mustraRelaxedModeOK[1].
	/// </summary>
	public bool MouseOverRelaxedMode(GameObject gameObjectNaKojeJeKursor)
    {
        bool misJeIznadDugmeta = false;
        
         if (relaxedModeOK == gameObjectNaKojeJeKursor){
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}

        return misJeIznadDugmeta;
    } 

    public void MouseNotOverRelaxedMode(){
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the relaxed-mode OK button was clicked and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeRelaxedMode(GameObject kliknutiObjekat){
		int nextLevel = 0;
      	if (relaxedModeOK == kliknutiObjekat){
			nextLevel = 1;
			
		}
		
		return nextLevel;
    }

    public void SetTimeOfAnimationRelaxedModeToZero(){
		timeOfAnimationRelaxedMode = 0.0f;
	}

    
	/// <summary>
	/// Same 0.25 s fade as the watch-out popup, but with no arrow. It also fades every Image under
	/// slikaZaLevelTimedRelaxedMode. The images field is refetched every frame, so Images added
	/// under that object are picked up on the next frame.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool animacijaJeZavrsena = false;
		timeOfAnimationRelaxedMode = timeOfAnimationRelaxedMode + Time.deltaTime;

		float kolorZaFade = timeOfAnimationRelaxedMode/0.25f;
		if(kolorZaFade > 1.0f){
			kolorZaFade = 1.0f;
		}
		float alphaChanel = kolorZaFade;
		
		if(timeOfAnimationRelaxedMode>0.25f){
			animacijaJeZavrsena = true;
		}

		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(kolorZaFade,kolorZaFade,kolorZaFade,alphaChanel);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(kolorZaFade,kolorZaFade,kolorZaFade,alphaChanel);
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (Image im in images)
			{
			im.color = new Color(kolorZaFade,kolorZaFade,kolorZaFade,alphaChanel);
		 	}

		float colorRedText = zavrsniColorNaslov.r*kolorZaFade;
		float colorGreenText = zavrsniColorNaslov.g*kolorZaFade;
		float colorBlueText = zavrsniColorNaslov.b*kolorZaFade;
		float alphaTextForColor = zavrsniColorNaslov.a*alphaChanel;

		textUMeniju[0].color = new Color(colorRedText,colorGreenText,colorBlueText,alphaTextForColor);

		for(int j=1;j<UKUPAN_BROJ_REDOVA_U_MENIJU;j++){
			colorRedText = zavrsniKolorText.r*kolorZaFade;
			colorGreenText = zavrsniKolorText.g*kolorZaFade;
			colorBlueText = zavrsniKolorText.b*kolorZaFade;
			alphaTextForColor = zavrsniKolorText.a*alphaChanel;
			
			textUMeniju[j].color = new Color(colorRedText,colorGreenText,colorBlueText,alphaTextForColor);
		}

		return animacijaJeZavrsena;
	}
}
