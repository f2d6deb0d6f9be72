/*
 * Runs the end-of-level score tally and the in-level pop-up panels as per-frame steps that read
 * Time.deltaTime and report when their animation is done. LevelFinishedAnimirajPrebacivanjePoena
 * drains the score display into point chunks, and, when currentPlayerTimedRelaxedMode is 0, drains
 * the time display too. Each chunk waits in a slot while a small star flies, and its points are
 * credited when the slot expires; credited points then trigger up to three big stars. The
 * watch-out and relaxed-mode methods share the textUMeniju rows, fade their panels through timers
 * that must be zeroed before each fade, and report hover and clicks on their OK buttons. All state
 * lives in fields of the partial class, so each call picks up where the previous frame's call left
 * off.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Alrivo : MonoBehaviour 
{
	/// <summary>
	/// Advances the level-finished tally by one frame and returns true only on a frame when no star
	/// is flying, no chunk is waiting and no big star is growing; on that frame it also commits the
	/// credited points and star count to the current player.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena()
	{
		bool zavrsenoAnimiranje = false;
		
		float deltaTime = Time.deltaTime;
		// This frame's chunk scales with frame time. For example, a rate of 3000 points per second
		// at deltaTime 0.02 gives a chunk of 60; the cast truncates, so a very short frame can
		// give a chunk of 0.
		int prebaceniBrojPoenaKojiSePrikazujuUScore = (int) (BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * deltaTime);
		// The chunk is clamped to what is left, so the score display lands exactly on 0. If 40
		// points remain and the chunk is 60, only 40 move.
		if(prebaceniBrojPoenaKojiSePrikazujuUScore > brojPoenaKojiSePrikazujuUScore)
		{
			prebaceniBrojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore;
		}
		brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - prebaceniBrojPoenaKojiSePrikazujuUScore;

		// ukupanPrebaceniBrojPoena counts points already taken off the display, including points
		// still waiting in slots. It is used below to pick each star's target, so targets move
		// ahead before the credited total does.
		ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + prebaceniBrojPoenaKojiSePrikazujuUScore;
		
		if(prebaceniBrojPoenaKojiSePrikazujuUScore > 0)
		{
			// The slot's wait equals one star flight plus this frame's deltaTime. The countdown
			// loop below subtracts deltaTime in this same frame, so the chunk is credited about
			// when its star lands. indexZaCekanje only grows in this method, so the slot arrays
			// need room for every frame that queues a chunk.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = prebaceniBrojPoenaKojiSePrikazujuUScore;
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
			indexZaCekanje++;
		}
		else if(currentPlayerTimedRelaxedMode == 0)
		{	
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
			int prebacenoVremeKojeSePrikazujeUTime = (int) (VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * deltaTime);
			if(prebacenoVremeKojeSePrikazujeUTime > vremeKojeSePrikazujeUTime)
			{
				prebacenoVremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime;
			}
			vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - prebacenoVremeKojeSePrikazujeUTime;

			// Every non-empty chunk, including the one that empties the time display, is
			// converted to points and queued in a wait slot.
			if(prebacenoVremeKojeSePrikazujeUTime > 0)
			{
				// Each drained time unit is worth BROJ_POENA_ZA_JEDNU_SEKUNDU points. The
				// converted amount is added to the running total and queued exactly like a score
				// chunk.
				prebaceniBrojPoenaKojiSePrikazujuUScore = prebacenoVremeKojeSePrikazujeUTime * BROJ_POENA_ZA_JEDNU_SEKUNDU;
				ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + prebaceniBrojPoenaKojiSePrikazujuUScore;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = prebaceniBrojPoenaKojiSePrikazujuUScore;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				indexZaCekanje++;
			}
		}
		// Counts down every active slot. When a slot drops below zero, it is closed, its chunk is
		// added to brojPoenaIgracaLevelCompleted and it is cleared, so each chunk is credited
		// once.
		for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			if(uTokuVremeZaCekanjeZaPrikazPoena[i] == TRUE)
			{
				vremeCekanjaZaPrikazPoena[i] = vremeCekanjaZaPrikazPoena[i] - deltaTime;
				if(vremeCekanjaZaPrikazPoena[i] < 0)
				{
					vremeCekanjaZaPrikazPoena[i] = 0;
					uTokuVremeZaCekanjeZaPrikazPoena[i] = FALSE;
					brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame[i];
					brojPoenaKojiPrebacujemoUFrame [i] = 0;
				}
			}
		}
		
		// The emission timer spaces small stars 0.1 s apart. It keeps counting below zero while
		// nothing is emitted, so the first emission after a pause happens at once.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - deltaTime;
		
		if(brojPoenaKojiSePrikazujuUScore > 0)
		{
			if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
			{
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				
				// Score stars pre-increment their index before use, so
				// indexPoslednjeIspusteneZvezdiceScore must start one below the first slot. Time
				// stars use their index first and increment it afterwards.
				indexPoslednjeIspusteneZvezdiceScore++;
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(TRUE);
				
				// The target depends on how far the running total has gone. At 1000 or less, the
				// star heads to the first big star's X at Y -40. Above 1000 up to
				// BROJ_POENA_DVE_ZVEZDICE, it heads to (0,0). Beyond that, it heads to the third
				// star's X at Y -40.
				if(ukupanPrebaceniBrojPoena <= 1000)
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40;
				}
				
				if(ukupanPrebaceniBrojPoena > 1000 && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0f;
				}
				
				if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40;
				}
			}
		}
		else if(currentPlayerTimedRelaxedMode == 0)
		{
			// This test reads the time display after this frame's subtraction. The frame that
			// empties it queues its points but launches no time star.
			if(vremeKojeSePrikazujeUTime > 0)
			{			
				if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					
					animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
					zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(TRUE);
					
					if(ukupanPrebaceniBrojPoena <= 1000)
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40;
					}
					
					if(ukupanPrebaceniBrojPoena > 1000 && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0f;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0f;
					}
					
					if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40;
					}	
				
					indexPoslednjeIspusteneZvezdiceTime++;
				}
			}
		}
		
		// Moves each flying score star. Once its flight time passes the full duration, it is
		// hidden and its timer is zeroed so the slot can be launched again.
		for(int brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; brojac++)
		{
			if(animacijaUTokuScoreLevelCompleted[brojac] == TRUE)
			{
				timeOfAnimationZvezdicaIzScore[brojac] = timeOfAnimationZvezdicaIzScore[brojac] + deltaTime;
				
				if(timeOfAnimationZvezdicaIzScore[brojac] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{
					animacijaUTokuScoreLevelCompleted[brojac] = FALSE;
					timeOfAnimationZvezdicaIzScore[brojac] = 0;
					zvezdicaScore[brojac].SetActive(FALSE);
				}
				else
				{
					// The sideways bow is a sine of flight progress. With 3.14 as the half period,
					// it is 0 at launch, reaches the full amplitude at mid-flight and is nearly 0
					// again on arrival.
					float pomakPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[brojac] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					// X is interpolated linearly from the start point toward the target minus the
					// bow, and Y from 544 toward the target. At half the flight, X is the start
					// plus half of (target - start - amplitude).
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[brojac] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-pomakPutanjeX + krajnjaPozicijaZvezdiceIzScoreKoordinataX[brojac] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[brojac] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME; 
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[brojac] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[brojac] - 544f) * timeOfAnimationZvezdicaIzScore[brojac] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaScore[brojac].transform.localPosition = new Vector3 (trenutnaPozicijaZvezdiceIzScoreKoordinataX[brojac],trenutnaPozicijaZvezdiceIzScoreKoordinataY[brojac],0f);
					// Alpha fades linearly from 1 at launch to 0.5 at arrival.
					alphaZvezdiceIzScore[brojac] = 1 - 0.5f * timeOfAnimationZvezdicaIzScore[brojac] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if(alphaZvezdiceIzScore[brojac] < 0f)
					{
						alphaZvezdiceIzScore[brojac] = 0f;
					}
					zvezdicaScore[brojac].GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaZvezdiceIzScore[brojac]);
				}
			}
		}
		
		for(int brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; brojac++)
		{
			if(animacijaUTokuTimeLevelCompleted[brojac] == TRUE)
			{
				timeOfAnimationZvezdicaIzTime[brojac] = timeOfAnimationZvezdicaIzTime[brojac] + deltaTime;
				
				if(timeOfAnimationZvezdicaIzTime[brojac] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{
					animacijaUTokuTimeLevelCompleted[brojac] = FALSE;
					timeOfAnimationZvezdicaIzTime[brojac] = 0;
					zvezdicaTime[brojac].SetActive(FALSE);
				}
				else
				{
					float pomakPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[brojac] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					// Time stars start at X 697 and add the bow instead of subtracting it, so
					// their arc curves the opposite way from score stars.
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[brojac] = 697f + (pomakPutanjeX + krajnjaPozicijaZvezdiceIzTimeKoordinataX[brojac] - 697f) * timeOfAnimationZvezdicaIzTime[brojac] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME; 
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[brojac] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[brojac] - 544f) * timeOfAnimationZvezdicaIzTime[brojac] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaTime[brojac].transform.localPosition = new Vector3 (trenutnaPozicijaZvezdiceIzTimeKoordinataX[brojac],trenutnaPozicijaZvezdiceIzTimeKoordinataY[brojac],0f);
					alphaZvezdiceIzTime[brojac] = 1 - 0.5f * timeOfAnimationZvezdicaIzTime[brojac] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if(alphaZvezdiceIzTime[brojac] < 0f)
					{
						alphaZvezdiceIzTime[brojac] = 0f;
					}
					zvezdicaTime[brojac].GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaZvezdiceIzTime[brojac]);
				}
			}
		}
		
		//provera 1. zvezdice
		if(postavljenaZvezdica1== FALSE)
		{
			if(brojPoenaIgracaLevelCompleted >= 1000)
			{
				if(animiranjeZvezdice1UToku == FALSE)
				{
					brojZvezdica = 1;
					zvezdica1Velika.SetActive(TRUE);
					timeOfAnimationZvezdica1 = 0;
					// A big star starts at size 0 and half alpha. The growth block just below
					// gives it its first step in this same frame.
					sizeZvezdice1 = 0f;
					alphaZvezdice1 = 0.5f;
					animiranjeZvezdice1UToku = TRUE;
						
				}
			}
		}
		
		if(postavljenaZvezdica1 == FALSE)
		{
			if(animiranjeZvezdice1UToku == TRUE)
			{
				timeOfAnimationZvezdica1 = timeOfAnimationZvezdica1 + deltaTime;
				// Growth lasts 0.5 s. Size rises linearly to UVECANJE_ZVEZDICE123, and alpha goes
				// from 0.5 to 1; at 0.25 s the size is half and alpha is 0.75.
				if(timeOfAnimationZvezdica1 <= 0.5f)
				{
					sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
					if(sizeZvezdice1 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice1 = UVECANJE_ZVEZDICE123;	
					}
					
					alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
					if(alphaZvezdice1 > 1f)
					{
						alphaZvezdice1 = 1f;	
					}
				}
				else
				{
					// Past 0.5 s the star is fixed at full size and opacity. postavljenaZvezdica1
					// then keeps both the trigger and the growth blocks from running again.
					postavljenaZvezdica1 = TRUE;
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					alphaZvezdice1 = 1f;
					
					animiranjeZvezdice1UToku = FALSE;
				}	
				
				zvezdica1Velika.GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaZvezdice1);
				zvezdica1Velika.transform.localScale = new Vector3 (sizeZvezdice1,sizeZvezdice1,1f);
			}
		}	
		
		
		//provera 2. zvezdice
		if(postavljenaZvezdica2== FALSE)
		{
			// Same trigger and 0.5 s growth as the first star, at the BROJ_POENA_DVE_ZVEZDICE
			// threshold.
			if(brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE)
			{
				if(animiranjeZvezdice2UToku == FALSE)
				{
					brojZvezdica = 2;
					zvezdica2Velika.SetActive(TRUE);
					timeOfAnimationZvezdica2 = 0;
					sizeZvezdice2 = 0f;
					alphaZvezdice2 = 0.5f;
					animiranjeZvezdice2UToku = TRUE;
						
				}
			}
		}
		
		if(postavljenaZvezdica2 == FALSE)
		{
			if(animiranjeZvezdice2UToku == TRUE)
			{
				timeOfAnimationZvezdica2 =  timeOfAnimationZvezdica2 + deltaTime;
				if(timeOfAnimationZvezdica2 <= 0.5f)
				{
					sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
					if(sizeZvezdice2 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice2 = UVECANJE_ZVEZDICE123;	
					}
					
					alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
					if(alphaZvezdice2 > 1f)
					{
						alphaZvezdice2 = 1f;	
					}
				}
				else
				{
					postavljenaZvezdica2 = TRUE;
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					alphaZvezdice2 = 1f;
					
					animiranjeZvezdice2UToku = FALSE;
				}	
			
				zvezdica2Velika.GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaZvezdice2);
				zvezdica2Velika.transform.localScale = new Vector3 (sizeZvezdice2,sizeZvezdice2,1f);
			}
		}			
		
		//provera 3. zvezdice
		if(postavljenaZvezdica3== FALSE)
		{
			// Same trigger and 0.5 s growth as the first star, at the BROJ_POENA_TRI_ZVEZDICE
			// threshold.
			if(brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE)
			{
				if(animiranjeZvezdice3UToku == FALSE)
				{
					brojZvezdica = 3;
					zvezdica3Velika.SetActive(TRUE);
					timeOfAnimationZvezdica3 = 0;
					sizeZvezdice3 = 0f;
					alphaZvezdice3 = 0.5f;
					animiranjeZvezdice3UToku = TRUE;
						
				}
			}
		}
		
		if(postavljenaZvezdica3 == FALSE)
		{
			if(animiranjeZvezdice3UToku == TRUE)
			{
				timeOfAnimationZvezdica3 =  timeOfAnimationZvezdica3 + deltaTime;
				if(timeOfAnimationZvezdica3 <= 0.5f)
				{
					sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
					if(sizeZvezdice3 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice3 = UVECANJE_ZVEZDICE123;	
					}
					
					alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
					if(alphaZvezdice3 > 1f)
					{
						alphaZvezdice3 = 1f;	
					}
				}
				else
				{
					postavljenaZvezdica3 = TRUE;
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					alphaZvezdice3 = 1f;
					
					animiranjeZvezdice3UToku = FALSE;
				}	
				zvezdica3Velika.GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaZvezdice3);
				zvezdica3Velika.transform.localScale = new Vector3 (sizeZvezdice3,sizeZvezdice3,1f);
			}
		}
		
		// The three busy flags are rebuilt from the slot arrays on every frame, so they reflect
		// state after this frame's updates.
		animiranjeUTokuIzScore = FALSE;
		for(int brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; brojac++)
		{
			if(animacijaUTokuScoreLevelCompleted[brojac] == TRUE)
			{
				animiranjeUTokuIzScore = TRUE;
			}
		}
		
		animiranjeUTokuIzTime = FALSE;
		for(int brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; brojac++)
		{
			if(animacijaUTokuTimeLevelCompleted[brojac] == TRUE)
			{
				animiranjeUTokuIzTime = TRUE;
			}
		}

		cekamoPrikazPoena = FALSE;
		for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			if(uTokuVremeZaCekanjeZaPrikazPoena[i] == TRUE)
			{
				cekamoPrikazPoena = TRUE;
			}
		}
		
		// Both counters are redrawn every frame. The score display shows what is still to drain,
		// and the level-completed text shows what has been credited.
		textScore.text = Convert.ToString (brojPoenaKojiSePrikazujuUScore);
		textLevelCompleted.text = Convert.ToString (brojPoenaIgracaLevelCompleted);
		
		// The displayed time is split into minutes and seconds by UKUPAN_BROJ_PREDMETA. Each part
		// is then split into tens and units digits by UKUPAN_BROJ_REDOVA_U_MENIJU, and the four
		// digits are joined as two pairs around a colon.
		int minuti = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
		int sekunde = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;
		int unitsOfSecundForDisplay = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int tensOfSecundForDisplay = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
		
		int unitsOfMinForDisplay = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int tensOfMinForDisplay = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
		
		textTime.text = "Time:   " + Convert.ToString (tensOfMinForDisplay) + Convert.ToString(unitsOfMinForDisplay) + ":" + Convert.ToString(tensOfSecundForDisplay) + Convert.ToString (unitsOfSecundForDisplay);
		
		// Finishing is decided from the busy flags alone. Remaining score or time counts only
		// through the stars and chunks it keeps in flight.
		if(animiranjeUTokuIzScore == FALSE && animiranjeUTokuIzTime == FALSE && cekamoPrikazPoena == FALSE && animiranjeZvezdice1UToku == FALSE && animiranjeZvezdice2UToku == FALSE && animiranjeZvezdice3UToku == FALSE)
		{
			zavrsenoAnimiranje = TRUE;
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		}
		else
		{
			zavrsenoAnimiranje = FALSE;
		}
		
		return zavrsenoAnimiranje;
		
	}	
	
	
	/// <summary>
	/// Returns all three big stars to not-placed and not-animating with zeroed timers, so their
	/// thresholds can fire again. The size and alpha of 1 are replaced with 0 and 0.5 whenever a
	/// star is triggered.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica()
	{
		postavljenaZvezdica1 = FALSE;
		postavljenaZvezdica2 = FALSE;
		postavljenaZvezdica3 = FALSE;
		
		animiranjeZvezdice1UToku = FALSE;
		animiranjeZvezdice2UToku = FALSE;
		animiranjeZvezdice3UToku = FALSE;
		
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

//watch out
	public bool MouseOverWatchOut(GameObject objekatPodKursorom)
	{
		bool misJeIznadDugmeta = FALSE;
		
		if(watchOutOK == objekatPodKursorom)
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = TRUE;
		}
		return misJeIznadDugmeta;
	}
	
	/// <summary>
	/// Restores the normal OK sprite from entry 0 of mustraWatchOutOK, whatever the current state.
	/// </summary>
	public void MouseNotOverWatchOut()
	{
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 when the clicked object is the watch-out OK button, and 0 for anything else,
	/// including null.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject kliknutiObjekat)
	{
		int typeOfMenu = 0;
		
		if(watchOutOK == kliknutiObjekat)
		{
			typeOfMenu = 1;
		}
		return typeOfMenu;

	}
	
	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0f;
	}
	
	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0f;
	}
	
	/// <summary>
	/// Fades the watch-out panel in over 0.25 s. timeOfAnimationWatchOut must be zeroed before the
	/// first call. The method returns true on the first frame after the time passes 0.25 s, when
	/// the factor is already clamped to 1.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool finishedJob = FALSE;
		
		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;
		
		// One factor drives both brightness and alpha, so every part brightens from transparent
		// black. At 0.1 s, the factor is 0.4.
		float colorDuration = timeOfAnimationWatchOut/0.25f;
		if(colorDuration > 1)
		{
			colorDuration = 1;
		}
		float alphaDuration = colorDuration;
		if(timeOfAnimationWatchOut > 0.25f)
		{
			finishedJob = TRUE;
		}
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color (colorDuration, colorDuration, colorDuration, alphaDuration);
		watchOutOK.GetComponent<Renderer>().material.color = new Color (colorDuration, colorDuration, colorDuration, alphaDuration);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color (colorDuration, colorDuration, colorDuration, alphaDuration);
		
		trenutnaPozicijaXWatchOutStrelica = 697f;
	 	// The arrow bobs 20 units above and below WATCH_OUT_STRELICA_KOORDINATA_Y. Its period is
	 	// 2π/10, about 0.63 s, and it uses its own timer so the bob continues across fades.
	 	trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1f);
		
		float r = zavrsniColorNaslov.r * colorDuration;
		float g = zavrsniColorNaslov.g * colorDuration;
		float b = zavrsniColorNaslov.b * colorDuration;
		float a = zavrsniColorNaslov.a * alphaDuration;
		// Row 0 is tinted toward the title colour, and the remaining rows toward the body colour.
		// Both are scaled by the same factor.
		textUMeniju[0].color= new Color(r,g,b,a);
		
		for(int indexMenija = 1; indexMenija < UKUPAN_BROJ_REDOVA_U_MENIJU; indexMenija++)
		{
			r = zavrsniKolorText.r * colorDuration;
			g = zavrsniKolorText.g * colorDuration;
			b = zavrsniKolorText.b * colorDuration;
			a = zavrsniKolorText.a * alphaDuration;
			textUMeniju[indexMenija].color= new Color(r,g,b,a);
		}
		return finishedJob;
	}
	
	/// <summary>
	/// The mirror of the fade-in, with the factor going from 1 down to 0 over 0.25 s. It shares
	/// timeOfAnimationWatchOut with the fade-in, so that timer has to be zeroed again before fading
	/// out.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool finishedJob = FALSE;
		
		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;
		
		float colorDuration = 1 - (timeOfAnimationWatchOut/0.25f);
		if(colorDuration < 0)
		{
			colorDuration = 0;
		}
		float alphaDuration = colorDuration;
		if(timeOfAnimationWatchOut > 0.25f)
		{
			finishedJob = TRUE;
		}
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color (colorDuration, colorDuration, colorDuration, alphaDuration);
		watchOutOK.GetComponent<Renderer>().material.color = new Color (colorDuration, colorDuration, colorDuration, alphaDuration);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color (colorDuration, colorDuration, colorDuration, alphaDuration);
		
		trenutnaPozicijaXWatchOutStrelica = 697f;
	 	trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1f);
		
		float r = zavrsniColorNaslov.r * colorDuration;
		float g = zavrsniColorNaslov.g * colorDuration;
		float b = zavrsniColorNaslov.b * colorDuration;
		float a = zavrsniColorNaslov.a * alphaDuration;
		textUMeniju[0].color= new Color(r,g,b,a);
		
		for(int indexMenija = 1; indexMenija < UKUPAN_BROJ_REDOVA_U_MENIJU; indexMenija++)
		{
			r = zavrsniKolorText.r * colorDuration;
			g = zavrsniKolorText.g * colorDuration;
			b = zavrsniKolorText.b * colorDuration;
			a = zavrsniKolorText.a * alphaDuration;
			textUMeniju[indexMenija].color= new Color(r,g,b,a);
		}
		
		return finishedJob;
	}
	
	
	/// <summary>
	/// Shows the watch-out objects and fills the text rows. stringoviZaWatchOut needs at least
	/// UKUPAN_BROJ_REDOVA_U_MENIJU entries; row 0 gets the title font size and the rest get the
	/// body size.
	/// </summary>
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
	{
		watchOutPozadina.SetActive(TRUE);
		watchOutOK.SetActive(TRUE);
		watchOutStrelica.SetActive(TRUE);
		slikaZaMenijeULevelu.SetActive(TRUE);
		
		for(int indexMenija = 0; indexMenija < UKUPAN_BROJ_REDOVA_U_MENIJU; indexMenija++)
		{
			textUMeniju[indexMenija].text = stringoviZaWatchOut[indexMenija];
			if(indexMenija == 0)
			{
				textUMeniju[indexMenija].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[indexMenija].fontSize = fontSizeText;
			}			
		}
		
		// The first four rows are placed at X 687 with the watch-out layout heights. Row 4 goes to
		// Y -20, and rows 5 to 9 go to the origin, so textUMeniju must hold at least ten rows.
		textUMeniju[0].transform.localPosition = new Vector3(687f,WATCH_OUT_NASLOV_KOORDINATA_Y,1f);
	 	textUMeniju[1].transform.localPosition = new Vector3(687f,WATCH_OUT_PRVI_RED_KOORDINATA_Y,1f);
		textUMeniju[2].transform.localPosition = new Vector3(687f,WATCH_OUT_DRUGI_RED_KOORDINATA_Y,1f);
		textUMeniju[3].transform.localPosition = new Vector3(687f,WATCH_OUT_TRECI_RED_KOORDINATA_Y,1f);
		
		textUMeniju[4].transform.localPosition = new Vector3(687f,-20f,1f);
		textUMeniju[5].transform.localPosition = new Vector3(0,0,1f);
		textUMeniju[6].transform.localPosition = new Vector3(0,0,1f);
		textUMeniju[7].transform.localPosition = new Vector3(0,0,1f);
		textUMeniju[8].transform.localPosition = new Vector3(0,0,1f);
		textUMeniju[9].transform.localPosition = new Vector3(0,0,1f);
	}
	
	public void DeaktivirajWatchOut()
	{
		watchOutPozadina.SetActive(FALSE);
		watchOutOK.SetActive(FALSE);
		watchOutStrelica.SetActive(FALSE);
		slikaZaMenijeULevelu.SetActive(FALSE);
	}
	
	/// <summary>
	/// Sets every panel part and text row to transparent black, which is the state the fade-in
	/// starts from.
	/// </summary>
	public void ZatamniWatchOut()
	{
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		watchOutOK.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		for(int indexMenija = 0; indexMenija < UKUPAN_BROJ_REDOVA_U_MENIJU; indexMenija++)
		{
			textUMeniju[indexMenija].color= new Color(0,0,0,0);
		}	
	}
	
	/// <summary>
	/// Advances only the arrow's bob, with the same formula the fades use, so it can keep moving
	/// while no fade runs.
	/// </summary>
	public void AnimirajStrelicuWatchOut()
	{
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;		
		trenutnaPozicijaXWatchOutStrelica = 697f;
	 	trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1f);
	}
	
//relaxed
	public bool MouseOverRelaxedMode(GameObject objekatPodKursorom)
	{
		bool misJeIznadDugmeta = FALSE;
		
		if(relaxedModeOK == objekatPodKursorom)
		{
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = TRUE;
		}
		return misJeIznadDugmeta;
	}
	
	public void MouseNotOverRelaxedMode()
	{
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 only when the clicked object is the relaxed-mode OK button, and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode(GameObject kliknutiObjekat)
	{
		int typeOfMenu = 0;
		
		if(relaxedModeOK == kliknutiObjekat)
		{
			typeOfMenu = 1;
		}
		return typeOfMenu;
	}
	
	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		timeOfAnimationRelaxedMode = 0f;
	}
	
	/// <summary>
	/// Fades the relaxed-mode panel in over 0.25 s on its own timer, which must be zeroed before
	/// the first call. It returns true once that time is passed.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool finishedJob = FALSE;
		
		timeOfAnimationRelaxedMode = timeOfAnimationRelaxedMode + Time.deltaTime;
		
		float colorDuration = timeOfAnimationRelaxedMode/0.25f;
		if(colorDuration > 1)
		{
			colorDuration = 1;
		}
		float alphaDuration = colorDuration;
		if(timeOfAnimationRelaxedMode > 0.25f)
		{
			finishedJob = TRUE;
		}
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color (colorDuration, colorDuration, colorDuration, alphaDuration);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color (colorDuration, colorDuration, colorDuration, alphaDuration);
		// The UI Images under slikaZaLevelTimedRelaxedMode are fetched again on every call and
		// stored in images. Each one gets the same brightness and alpha factor as the panel.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (Image image in images) 
		{
		    image.color = new Color (colorDuration, colorDuration, colorDuration, alphaDuration);
		}
		
		float r = zavrsniColorNaslov.r * colorDuration;
		float g = zavrsniColorNaslov.g * colorDuration;
		float b = zavrsniColorNaslov.b * colorDuration;
		float a = zavrsniColorNaslov.a * alphaDuration;
		textUMeniju[0].color= new Color(r,g,b,a);
	
		for(int indexMenija = 1; indexMenija < UKUPAN_BROJ_REDOVA_U_MENIJU; indexMenija++)
		{
			r = zavrsniKolorText.r * colorDuration;
			g = zavrsniKolorText.g * colorDuration;
			b = zavrsniKolorText.b * colorDuration;
			a = zavrsniKolorText.a * alphaDuration;
			textUMeniju[indexMenija].color= new Color(r,g,b,a);
		}	
		return finishedJob;
	}	
}
