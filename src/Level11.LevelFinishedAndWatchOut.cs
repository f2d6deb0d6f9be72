/*
 * Runs the end-of-level tally and the pop-up panels of a level.
 * LevelFinishedAnimirajPrebacivanjePoena is called once per frame: it drains the shown score, and
 * then the remaining time in timed mode, into a running total. It launches small flying stars,
 * credits each moved chunk to the level-completed counter after a delay, and grows big stars as
 * thresholds are crossed. It returns true once nothing is moving or pending. The warning and
 * relaxed-mode panels follow a reset-timer, fade-in, idle, fade-out order, driven by the same
 * per-frame timers, with hover and press checks for their OK buttons.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level11 : MonoBehaviour
{
	/// <summary>
	/// Each call advances the tally by one frame's Time.deltaTime and returns true only on a frame
	/// where all star animations and pending credits have finished. At that point it also copies
	/// the final points and star count into the current-player fields.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena()
	{
		bool retVal;
		
		float timeOfOneFrame = Time.deltaTime;
		// The points moved this frame are rate times frame time, truncated toward zero. For
		// example, at 1000 points per second and a 0.016 s frame, 16 points move. The next line
		// caps this at what is still shown, so the shown score stops at 0 and never goes negative.
		int brojPoenaKojiSePrebacujuUOvomFrameu = (int)( BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * timeOfOneFrame );
		if ( brojPoenaKojiSePrebacujuUOvomFrameu > brojPoenaKojiSePrikazujuUScore ) brojPoenaKojiSePrebacujuUOvomFrameu = brojPoenaKojiSePrikazujuUScore;
		
		brojPoenaKojiSePrikazujuUScore -= brojPoenaKojiSePrebacujuUOvomFrameu;
		// ukupanPrebaceniBrojPoena counts everything taken out so far. It decides where new flying
		// stars aim, while the credited total rises only when each queued chunk's delay runs out.
		ukupanPrebaceniBrojPoena += brojPoenaKojiSePrebacujuUOvomFrameu;
		
		
		int brojSekundiKojiSePrebacujeUOvomFrameu;
		if ( brojPoenaKojiSePrebacujuUOvomFrameu > 0 ) // ako jos iz score delimo poene, onda moramo cekati da se sve prebace i da se tada prebace i poeni iz time
		{			
			// The frame time is added because the countdown loop below subtracts this same frame's
			// delta in this call. The net wait therefore equals one flying-star animation length.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + timeOfOneFrame;
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiSePrebacujuUOvomFrameu;
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
			indexZaCekanje ++ ;
		}
		else if ( currentPlayerTimedRelaxedMode == 0 ) // ovde praktično ulazi level završen. poene iz time prebacujemo u score samo ako je currentPlayerTimedRelaxedMode == 0
		{	// ostalo nam je još samo da poene iz time dodamo u score
			// The delay is written before knowing whether any time moves. The slot is only flagged
			// active further down when seconds are moved, so an unused write has no effect.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + timeOfOneFrame; 			
			brojSekundiKojiSePrebacujeUOvomFrameu = (int)( VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * timeOfOneFrame);
			// This caps the seconds like the points above, so the shown time reaches exactly 0 on
			// the last chunk.
			if ( brojSekundiKojiSePrebacujeUOvomFrameu > vremeKojeSePrikazujeUTime ) brojSekundiKojiSePrebacujeUOvomFrameu = vremeKojeSePrikazujeUTime;
			
			vremeKojeSePrikazujeUTime -= brojSekundiKojiSePrebacujeUOvomFrameu;
			
			// A time chunk is queued whenever it moved some time, including the last one.
			if ( brojSekundiKojiSePrebacujeUOvomFrameu > 0 )
			{
				// Seconds become points at BROJ_POENA_ZA_JEDNU_SEKUNDU each. The shown score is
				// not reduced here because this branch runs only once it has reached zero.
				brojPoenaKojiSePrebacujuUOvomFrameu = brojSekundiKojiSePrebacujeUOvomFrameu * BROJ_POENA_ZA_JEDNU_SEKUNDU;
				ukupanPrebaceniBrojPoena += brojPoenaKojiSePrebacujuUOvomFrameu;			
				
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiSePrebacujuUOvomFrameu; // ovde brojPoenaKojiSePrebacujuUOvomFrameu zna da izrazi i brojPoenaKojiSePrikazujuUScore iz poena
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				indexZaCekanje ++ ;
			}							
		}
		
		
		// This counts down every pending chunk. A chunk is added to brojPoenaIgracaLevelCompleted
		// and its slot cleared only when its wait drops below zero.
		for ( int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i ++ )
		{
			if ( uTokuVremeZaCekanjeZaPrikazPoena[i] )
			{
				vremeCekanjaZaPrikazPoena[i] -= timeOfOneFrame;
				if ( vremeCekanjaZaPrikazPoena[i] < 0 )
				{
					vremeCekanjaZaPrikazPoena[i] = 0;
					uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
					brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
					brojPoenaKojiPrebacujemoUFrame[i] = 0;
				}
			}
		}
		
		
		
		// The emission timer runs down every frame, even between phases. So the first time star
		// can launch on the very frame the score reaches zero.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= timeOfOneFrame;
		if ( brojPoenaKojiSePrikazujuUScore > 0 )
		{			
			if ( preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0 )
			{
				// While score is still draining, one score star is launched every 0.1 s.
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				
				// The index is advanced before use here, while the time-star index further down is
				// used and then advanced.
				indexPoslednjeIspusteneZvezdiceScore ++;
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
				// The target depends on the running total. Up to the one-star threshold it aims at
				// the first big star's x at y -40, up to the two-star threshold at (0,0), and
				// beyond that at the third star's x at y -40.
				if ( ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA ) 
				{					
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
				}
				if ( ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE ) 
				{					
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0f;
				}
				if ( ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE )
				{					
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
				}
			}							
		}
		else
		if ( currentPlayerTimedRelaxedMode == 0 &&  vremeKojeSePrikazujeUTime > 0 && preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0 ) // prikazivanje poena iz time ide posle prikazivanja poena iz score
		{								
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
			
			animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
			zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
			if ( ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA ) 
			{					
				krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
				krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
			}
			if ( ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE ) 
			{					
				krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0f;
				krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0f;
			}
			if ( ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE )
			{					
				krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
				krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
			}															
			indexPoslednjeIspusteneZvezdiceTime ++;			
		}
				
		// Each active score star ages by the frame time and is hidden once its age passes
		// UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME.
		for ( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i ++ )
		{			
			if ( animacijaUTokuScoreLevelCompleted[i] ) 
			{			
				timeOfAnimationZvezdicaIzScore[i] += timeOfOneFrame;
				if ( timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME ) 
				{
					animacijaUTokuScoreLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzScore[i] = 0;
					zvezdicaScore[i].SetActive(false);
				}
				else
				{
					// 3.14 approximates pi, so the sideways bow is zero at the start and end and
					// largest at mid-flight. Score stars bow with negative amplitude, and time
					// stars below use positive amplitude.
					float sinusPomerajX = - AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin ( 3.14f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME );
					// x moves linearly from the start toward the target plus the bow, scaled by
					// age over duration. At half the duration the bow contributes amplitude·1·0.5,
					// which is half the amplitude.
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + ( sinusPomerajX + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X ) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					// y moves linearly from 544 down to the target y.
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f + ( krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544f ) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaScore[i].transform.localPosition = new Vector3( trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] , trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] , 0 );
				
					// Alpha falls from 1 to 0.5 over the flight. Inside this branch age never
					// exceeds the duration, so alpha stays at or above 0.5.
					alphaZvezdiceIzScore[i] = 1 - 0.5f * timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if ( alphaZvezdiceIzScore[i] < 0 ) alphaZvezdiceIzScore[i] = 0;
					zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1,1,1,alphaZvezdiceIzScore[i]);
				}
			}
		
		}
		
		for ( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i ++ )
		{			
			if ( animacijaUTokuTimeLevelCompleted[i] ) 
			{			
				timeOfAnimationZvezdicaIzTime[i] += timeOfOneFrame;
				if ( timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME ) 
				{
					animacijaUTokuTimeLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzTime[i] = 0;
					zvezdicaTime[i].SetActive(false);		
				}
				else
				{
					float sinusPomerajX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin ( 3.14f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME );
					// Time stars use the same path formula as score stars, but start at x 697 and
					// bow the other way.
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f  + ( sinusPomerajX + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697f ) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f + ( krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544f ) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;                
					zvezdicaTime[i].transform.localPosition = new Vector3( trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] , trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] , 0 );				

					alphaZvezdiceIzTime[i] = 1 - 0.5f * timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if ( alphaZvezdiceIzTime[i] < 0 ) alphaZvezdiceIzTime[i] = 0;
					zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1,1,1,alphaZvezdiceIzTime[i]);
				}
			}
		
		}
		
		
				
				
		// A big star starts growing when the credited total reaches its threshold.
		// postavljenaZvezdica1 then blocks a restart until SetNaInicijalnoParametreVelikihZvezdica
		// clears it.
		if (!postavljenaZvezdica1 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && !animiranjeZvezdice1UToku ) 
		{	
			// brojZvezdica is set when each big star starts, so it ends as the highest threshold
			// reached.
			brojZvezdica = 1;			
			zvezdica1Velika.SetActive(true);
			timeOfAnimationZvezdica1 = 0;
			sizeZvezdice1 = 0;
			alphaZvezdice1 = .5f;
			animiranjeZvezdice1UToku = true;			
		}
		if ( !postavljenaZvezdica1 && animiranjeZvezdice1UToku ) 
		{
			timeOfAnimationZvezdica1 += timeOfOneFrame;
			if ( timeOfAnimationZvezdica1 <= 0.5f ) 
			{
				// Over 0.5 s the scale grows linearly from 0 to UVECANJE_ZVEZDICE123 and alpha
				// from 0.5 to 1. At 0.25 s the star is at half size with alpha 0.75.
				sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
				if ( sizeZvezdice1 > UVECANJE_ZVEZDICE123 ) sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = .5f + .5f * timeOfAnimationZvezdica1 / 0.5f;
				if ( alphaZvezdice1 > 1 ) alphaZvezdice1 = 1;			
			}
			else
			{
				// After 0.5 s the values snap to their final size and full alpha, and the star is
				// marked placed.
				postavljenaZvezdica1 = true;
				sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 1;
				animiranjeZvezdice1UToku = false;
			}
			zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1,1,1,alphaZvezdice1);
			zvezdica1Velika.transform.localScale = new Vector3 ( sizeZvezdice1 , sizeZvezdice1 , 1 );
		}		
		
		// The second big star runs the same grow-in as the first, keyed to the two-star threshold.
		if (!postavljenaZvezdica2 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !animiranjeZvezdice2UToku ) 
		{
			brojZvezdica = 2;			
			zvezdica2Velika.SetActive(true);
			timeOfAnimationZvezdica2 = 0;
			sizeZvezdice2 = 0;
			alphaZvezdice2 = .5f;
			animiranjeZvezdice2UToku = true;			
		}
		if ( !postavljenaZvezdica2 && animiranjeZvezdice2UToku ) 
		{
			timeOfAnimationZvezdica2 += timeOfOneFrame;
			if ( timeOfAnimationZvezdica2 <= 0.5f ) 
			{
				sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
				if ( sizeZvezdice2 > UVECANJE_ZVEZDICE123 ) sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = .5f + .5f * timeOfAnimationZvezdica2 / 0.5f;
				if ( alphaZvezdice2 > 1 ) alphaZvezdice2 = 1;			
			}
			else
			{
				postavljenaZvezdica2 = true;
				sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = 1;
				animiranjeZvezdice2UToku = false;
			}
			zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1,1,1,alphaZvezdice2);
			zvezdica2Velika.transform.localScale = new Vector3 ( sizeZvezdice2 , sizeZvezdice2 , 1 );
		}		
		
		// The third big star runs the same grow-in, keyed to the three-star threshold.
		if (!postavljenaZvezdica3 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !animiranjeZvezdice3UToku ) 
		{			
			brojZvezdica = 3;			
			zvezdica3Velika.SetActive(true);
			timeOfAnimationZvezdica3 = 0;
			sizeZvezdice3 = 0;
			alphaZvezdice3 = .5f;
			animiranjeZvezdice3UToku = true;			
		}
		if ( !postavljenaZvezdica3 && animiranjeZvezdice3UToku ) 
		{
			timeOfAnimationZvezdica3 += timeOfOneFrame;
			if ( timeOfAnimationZvezdica3 <= 0.5f ) 
			{
				sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
				if ( sizeZvezdice3 > UVECANJE_ZVEZDICE123 ) sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = .5f + .5f * timeOfAnimationZvezdica3 / 0.5f;
				if ( alphaZvezdice3 > 1 ) alphaZvezdice3 = 1;			
			}
			else
			{
				postavljenaZvezdica3 = true;
				sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = 1;
				animiranjeZvezdice3UToku = false;
			}
			zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1,1,1,alphaZvezdice3);
			zvezdica3Velika.transform.localScale = new Vector3 ( sizeZvezdice3 , sizeZvezdice3 , 1 );
		}									
		
		// The busy flags are recomputed from the slot arrays each frame and feed the finish test
		// below.
		animiranjeUTokuIzScore = false;
		for ( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i ++ )
			if ( animacijaUTokuScoreLevelCompleted[i] )   animiranjeUTokuIzScore = true;

		animiranjeUTokuIzTime = false;
		for ( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i ++ )
			if ( animacijaUTokuTimeLevelCompleted[i] )  animiranjeUTokuIzTime = true;

		cekamoPrikazPoena = false;
		for ( int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i ++ )
			if ( uTokuVremeZaCekanjeZaPrikazPoena[i] )   cekamoPrikazPoena = true;
		
		textScore.text = Convert.ToString ( brojPoenaKojiSePrikazujuUScore );	
		textLevelCompleted.text = Convert.ToString ( brojPoenaIgracaLevelCompleted );
		
		// The time value is split with integer division and remainder by UKUPAN_BROJ_PREDMETA into
		// a minutes part and a seconds part. Each part is then split into tens and units by
		// UKUPAN_BROJ_REDOVA_U_MENIJU.
		int minuti = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA,
		    sekunde = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA,
            jedinicaSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU,
            desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU,
            jedinicaMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU,
            desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
		
		// The four digit parts are concatenated with a colon between the minute pair and the
		// second pair.
		textTime.text = "Time:   " + Convert.ToString(desetkaMinuta) + Convert.ToString(jedinicaMinuta) + ":" + Convert.ToString(desetkaSekundi) + Convert.ToString(jedinicaSekunde) ;
		
				
		// The finish test waits for the flying stars, the pending credits and all three big-star
		// grow-ins.
		if ( !animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku )
		{
			retVal = true;
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		}
		else
		{
			retVal = false;			
		}
		
		
		return retVal;
		
	}
	
	/// <summary>
	/// This must run before a new tally. Otherwise the placed flags from a previous run keep the
	/// big stars from animating again.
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
			sizeZvezdice1 = 1;
			sizeZvezdice2 = 1;
			sizeZvezdice3 = 1;
			alphaZvezdice1 = 1;
			alphaZvezdice2 = 1;
			alphaZvezdice3 = 1;		
	}
	
		
	/// <summary>
	/// On hover over the warning OK button, its sprite is swapped to the second pattern's sprite
	/// and true is returned. Any other object leaves it unchanged and returns false.
	/// </summary>
	public bool MouseOverWatchOut(GameObject dugme )
	{
		bool retVal = false;

		if ( watchOutOK == dugme )
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			retVal = true;
		}

		return retVal;		 
	}
	
	/// <summary>
	/// This restores the first pattern's sprite to the warning OK button.
	/// </summary>
	public void MouseNotOverWatchOut()
	{
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;		 
	}
	
	/// <summary>
	/// Returns 1 when the pressed object is the warning OK button and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject dugme )
	{
		int retVal = 0x0000000000;

		if ( watchOutOK == dugme ) retVal = 0x0000000001;
		
		return retVal;
	}

	/// <summary>
	/// Call this before each fade-in and each fade-out, because both fades read the same
	/// accumulating timer.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0;
	}
	
	/// <summary>
	/// This resets the arrow bob timer. Fades and the idle bob share it, so not resetting it
	/// between them keeps the arrow moving without a jump.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0;
	}
	
	/// <summary>
	/// Each call raises opacity by the frame time over 0.25 s and returns true once the timer
	/// passes 0.25 s. For example, at 0.1 s the factor is 0.4.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)	
	{
		bool retVal = false;

		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		float alphaCeli;
		alphaCeli = timeOfAnimationWatchOut/0.25f;
		if ( alphaCeli > 1 ) alphaCeli = 1;		

		float alphaBoje;
		alphaBoje = alphaCeli;

		if ( timeOfAnimationWatchOut > 0.25f )
		{			
			retVal = true;			
		}

		// The RGB channels are scaled by the same factor as alpha, so the panel fades in from
		// black as well as from transparent.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( alphaCeli, alphaCeli, alphaCeli , alphaBoje );
		watchOutOK.GetComponent<Renderer>().material.color = new Color( alphaCeli, alphaCeli, alphaCeli , alphaBoje );
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( alphaCeli, alphaCeli, alphaCeli , alphaBoje );

		
		trenutnaPozicijaXWatchOutStrelica = 697f;
		// The arrow bobs 20 units around WATCH_OUT_STRELICA_KOORDINATA_Y. At 10 rad/s one cycle
		// takes about 0.63 s.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin ( 10 * timeOfAnimationStrelica );
		watchOutStrelica.transform.localPosition = new Vector3 ( trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1 );

		// animacija teksta u meniju
		float colorR = zavrsniColorNaslov.r * alphaCeli;
		float colorG = zavrsniColorNaslov.g * alphaCeli;
		float colorB = zavrsniColorNaslov.b * alphaCeli;
		float colorA = zavrsniColorNaslov.a * alphaBoje;
		
		// Row 0 takes the title color. The rows after it take the body-text color, all scaled by
		// the same factor.
		textUMeniju[0].color = new Color( colorR, colorG, colorB , colorA );


		for ( int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU ; i ++ )
		{
			colorR = zavrsniKolorText.r * alphaCeli;
			colorG = zavrsniKolorText.g * alphaCeli;
			colorB = zavrsniKolorText.b * alphaCeli;
			colorA = zavrsniKolorText.a * alphaBoje;

			textUMeniju[i].color = new Color( colorR, colorG, colorB , colorA );
		}
				
		
		return retVal;
		
	}
	
	/// <summary>
	/// This mirrors the fade-in with the factor 1 − t/0.25, clamped at 0. For example, at 0.2 s the
	/// factor is 0.2, and true is returned after 0.25 s.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)	
	{
		bool retVal = false;

		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		
		float alphaCeli;
		alphaCeli = 1 - timeOfAnimationWatchOut/0.25f;
		if ( alphaCeli < 0 ) alphaCeli = 0;		

		float alphaBoje;
		alphaBoje = alphaCeli;

		if ( timeOfAnimationWatchOut > 0.25f )
		{			
			retVal = true;			
		}

		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( alphaCeli, alphaCeli, alphaCeli , alphaBoje );
		watchOutOK.GetComponent<Renderer>().material.color = new Color( alphaCeli, alphaCeli, alphaCeli , alphaBoje );
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( alphaCeli, alphaCeli, alphaCeli , alphaBoje );


		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin ( 10 * timeOfAnimationStrelica );
		watchOutStrelica.transform.localPosition = new Vector3 ( trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1 );

		// animacija teksta u meniju
		float colorR = zavrsniColorNaslov.r * alphaCeli;
		float colorG = zavrsniColorNaslov.g * alphaCeli;
		float colorB = zavrsniColorNaslov.b * alphaCeli;
		float colorA = zavrsniColorNaslov.a * alphaBoje;
		
		textUMeniju[0].color = new Color( colorR, colorG, colorB , colorA );


		for ( int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU ; i ++ )
		{
			colorR = zavrsniKolorText.r * alphaCeli;
			colorG = zavrsniKolorText.g * alphaCeli;
			colorB = zavrsniKolorText.b * alphaCeli;
			colorA = zavrsniKolorText.a * alphaBoje;

			textUMeniju[i].color = new Color( colorR, colorG, colorB , colorA );
		}

				
		
		return retVal;
		
	}
		
	/// <summary>
	/// Shows the warning panel and fills every menu row from stringoviZaWatchOut, which needs at
	/// least UKUPAN_BROJ_REDOVA_U_MENIJU entries. Row 0 gets the title font size and the rest get
	/// the text size.
	/// </summary>
	public void AktivirajWatchOut ( String[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText )	
	{
		watchOutPozadina.SetActive( true );
		watchOutOK.SetActive( true );
		watchOutStrelica.SetActive( true );
		slikaZaMenijeULevelu.SetActive ( true );

		for ( int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU ; i ++ )
		{
			textUMeniju[i].text = stringoviZaWatchOut[i];
			if ( i == 0 ) textUMeniju[i].fontSize = fontSizeNaslov;
			else textUMeniju[i].fontSize = fontSizeText;
		}

		// Rows 0–4 are stacked at x 687. Rows 5–9 are parked at the origin, so textUMeniju needs
		// at least ten entries.
		textUMeniju[0].transform.localPosition = new Vector3(687f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1f );
		textUMeniju[1].transform.localPosition = new Vector3(687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1f );
		textUMeniju[2].transform.localPosition = new Vector3(687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1f );
		textUMeniju[3].transform.localPosition = new Vector3(687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1f );
		textUMeniju[4].transform.localPosition = new Vector3(687f, -20, 1f );
		
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1f );
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1f );
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1f );
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1f );
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1f );
	}
	
	/// <summary>
	/// This hides the panel objects. The row texts and colors are left as they were.
	/// </summary>
	public void DeaktivirajWatchOut()
	{
		watchOutPozadina.SetActive( false );
		watchOutOK.SetActive( false );
		watchOutStrelica.SetActive( false );
		slikaZaMenijeULevelu.SetActive ( false );
	}
	
	/// <summary>
	/// This sets the panel and every menu row to fully transparent black, so a following fade-in
	/// starts from invisible.
	/// </summary>
	public void ZatamniWatchOut()
	{
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		watchOutOK.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );

		for ( int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU ; i ++ )
			textUMeniju[i].color = new Color( 0, 0, 0, 0 );
				
	}
	
	/// <summary>
	/// Keeps the arrow bobbing between fades. It advances the same timer the fades use, so the
	/// motion continues smoothly.
	/// </summary>
	public void AnimirajStrelicuWatchOut()
	{		
		timeOfAnimationStrelica += Time.deltaTime;
		
		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin ( 10 * timeOfAnimationStrelica );
		watchOutStrelica.transform.localPosition = new Vector3 ( trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1 );
	}
	
	/// <summary>
	/// This works like the warning hover check, but for the relaxed-mode OK button.
	/// </summary>
	public bool MouseOverRelaxedMode(GameObject dugme )
	{
		bool retVal = false;

		if ( relaxedModeOK == dugme )
		{
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			retVal = true;
		}

		return retVal;		 
	}
	
	public void MouseNotOverRelaxedMode()
	{
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;		 
	}
	
	/// <summary>
	/// Returns 1 when the pressed object is the relaxed-mode OK button and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode(GameObject dugme )
	{
		int retVal = 0x0000000000;

		if ( relaxedModeOK == dugme ) retVal = 0x0000000001;
		
		return retVal;
	}
	
	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		timeOfAnimationRelaxedMode = 0;
	}
	
	/// <summary>
	/// This works like the warning fade-in over 0.25 s, driven by its own timer, which should be
	/// reset first.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)	
	{
		bool retVal = false;

		timeOfAnimationRelaxedMode += Time.deltaTime;
		
		float alphaCeli;
		alphaCeli = timeOfAnimationRelaxedMode/0.25f;
		if ( alphaCeli > 1 ) alphaCeli = 1;		

		float alphaBoje;
		alphaBoje = alphaCeli;

		if ( timeOfAnimationRelaxedMode > 0.25f )
		{			
			retVal = true;			
		}

		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color( alphaCeli, alphaCeli, alphaCeli , alphaBoje );
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color( alphaCeli, alphaCeli, alphaCeli , alphaBoje );
		// The Image components under slikaZaLevelTimedRelaxedMode are fetched again on every call
		// and stored in the images field, then each is tinted with the same fade factor.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach ( Image image in images )
		{
			image.color = new Color( alphaCeli, alphaCeli, alphaCeli , alphaBoje );
		}
		
		// animacija teksta u meniju
		float colorR = zavrsniColorNaslov.r * alphaCeli;
		float colorG = zavrsniColorNaslov.g * alphaCeli;
		float colorB = zavrsniColorNaslov.b * alphaCeli;
		float colorA = zavrsniColorNaslov.a * alphaBoje;
		
		textUMeniju[0].color = new Color( colorR, colorG, colorB , colorA );


		for ( int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU ; i ++ )
		{
			colorR = zavrsniKolorText.r * alphaCeli;
			colorG = zavrsniKolorText.g * alphaCeli;
			colorB = zavrsniKolorText.b * alphaCeli;
			colorA = zavrsniKolorText.a * alphaBoje;

			textUMeniju[i].color = new Color( colorR, colorG, colorB , colorA );
		}

				
		
		return retVal;
		
	}
}
