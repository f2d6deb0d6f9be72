/*
 * Drives the level-finished tally and two overlay panels of the partial MiniGame03 class as
 * per-frame steps that the caller repeats until they return true. The tally moves points out of
 * the displayed score into the level-completed total, and in timed mode also converts leftover
 * seconds into points. It sends a flying star for each burst and credits the points only when that
 * star's flight time has passed, while three large stars grow in as score thresholds are crossed.
 * The watch-out and relaxed-mode panels fade in and out over a quarter second, driven by timers
 * that the SetTimeOf...ToZero methods must reset before each fade. Separate methods swap the OK
 * button's sprite on hover and report clicks.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class MiniGame03 : MonoBehaviour {
	
	/// <summary>
	/// Runs one frame of the tally and returns true only when nothing is still flying, waiting or
	/// growing; on that frame it copies the final points and star count into currentPlayerBrojPoena
	/// and currentPlayerOsvojenBrojZvezdica. Every counter it touches lives in class fields between
	/// calls, so the caller must keep invoking it each frame and reset the big-star state with
	/// SetNaInicijalnoParametreVelikihZvezdica beforehand.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena() {
		bool MisijaUspesnoZavrsena = false;
		// Read once so every timer in this call advances by the same step.
		float deltaTime = Time.deltaTime;
		// Moves points at 4000 per second, truncated to int: at 60 fps deltaTime is about 0.0167,
		// giving 66 points this frame, and a very short frame can give 0.
		int brojPrebacivanja = (int)( 4000f * deltaTime );
		
		// Clamps the last burst so the displayed score never goes below zero, e.g. with 30 points
		// left and 66 requested only 30 move.
		if( brojPrebacivanja > brojPoenaKojiSePrikazujuUScore )
			brojPrebacivanja = brojPoenaKojiSePrikazujuUScore;
		
		brojPoenaKojiSePrikazujuUScore -= brojPrebacivanja;
		
		// Counts points already taken out of the score, including those still in flight; this
		// running total is what picks each star's landing spot below.
		ukupanPrebaceniBrojPoena += brojPrebacivanja;
		
		// Each transferring frame queues its amount in the next wait slot, with a delay of one
		// star flight plus this frame's deltaTime because the countdown loop below subtracts
		// deltaTime in this same call. indexZaCekanje only grows here, so the slot arrays need
		// room for one slot per transferring frame.
		if( brojPrebacivanja > 0 ) {
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPrebacivanja;
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
			indexZaCekanje++;
		}
		else {
			// Leftover time is converted only once the score is empty, and only when
			// currentPlayerTimedRelaxedMode is 0.
			if( currentPlayerTimedRelaxedMode == 0 ) {
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
				// Drains displayed seconds at 400 per second of real time, clamped to what is
				// left. Each second moved is worth BROJ_POENA_ZA_JEDNU_SEKUNDU points and is
				// queued like a score burst.
				int brojPrebacivanjaVreme = (int)( 400f * deltaTime );
				if( brojPrebacivanjaVreme > vremeKojeSePrikazujeUTime )
					brojPrebacivanjaVreme = vremeKojeSePrikazujeUTime;
				vremeKojeSePrikazujeUTime -= brojPrebacivanjaVreme;
				if( brojPrebacivanjaVreme > 0 ) {
					brojPrebacivanja = brojPrebacivanjaVreme * BROJ_POENA_ZA_JEDNU_SEKUNDU;
					ukupanPrebaceniBrojPoena += brojPrebacivanja;
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPrebacivanja;
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					indexZaCekanje++;
				}
			}
		}
		
		// Counts down every active wait slot; when one drops below zero its points are added to
		// brojPoenaIgracaLevelCompleted and the slot is cleared, so the completed total rises only
		// as each burst's delay runs out.
		for( int pomRedniBrojZaVremeCekanja=0; pomRedniBrojZaVremeCekanja < MAX_BROJ_FREJMOVA_ZA_CEKANJE; pomRedniBrojZaVremeCekanja++ ) {
			
	 		if( uTokuVremeZaCekanjeZaPrikazPoena[pomRedniBrojZaVremeCekanja] == true ) {
	 			vremeCekanjaZaPrikazPoena[pomRedniBrojZaVremeCekanja] -= deltaTime;
	 			if( vremeCekanjaZaPrikazPoena[pomRedniBrojZaVremeCekanja] < 0f ) {
	 				vremeCekanjaZaPrikazPoena[pomRedniBrojZaVremeCekanja] = 0f;
	 				uTokuVremeZaCekanjeZaPrikazPoena[pomRedniBrojZaVremeCekanja] = false;
	 				brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[pomRedniBrojZaVremeCekanja];
	 				brojPoenaKojiPrebacujemoUFrame[pomRedniBrojZaVremeCekanja] = 0;	
				}
			}
		}
		// The spawn timer runs down every frame even when nothing spawns, so the next eligible
		// frame spawns immediately.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= deltaTime;
		
		// While score points remain, a score star is released at most every 0.1 seconds,
		// independent of how many points each frame moves.
		if( brojPoenaKojiSePrikazujuUScore > 0 ) {
			
			if( preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f ) {
			
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
			
				// The index is advanced before use, so the slot written is one past the previous
				// value.
				indexPoslednjeIspusteneZvezdiceScore++;
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
				
				// Landing spot follows the running transferred total: up to
				// BROJ_POENA_JEDNA_ZVEZDICA lands at (-170, -40), above that up to
				// BROJ_POENA_DVE_ZVEZDICE at (0, 0), and anything higher at (170, -40).
				if( ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA ) {
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = -170f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
				}
				
				if( ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE ) {
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0f;
				}
				
				if( ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE ) {
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 170f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
				}
			}
		}
		else {
			// Time stars use the same 0.1 second cadence and landing rules, but only after the
			// score is empty, in mode 0, and while displayed time remains. Unlike score stars,
			// their index is used first and advanced afterwards.
			if( currentPlayerTimedRelaxedMode == 0 ) {
				if( vremeKojeSePrikazujeUTime > 0 ) {
					if( preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f ) {
			
						preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
						
						animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
						zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
						
						if( ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA ) {
							krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = -170f;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
						}
						
						if( ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE ) {
							krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0f;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0f;
						}
						
						if( ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE ) {
							krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 170f;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
						}
						
						indexPoslednjeIspusteneZvezdiceTime++;
					}
				}
			}
		}
		
		// Advances each flying score star; once its age passes
		// UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME it is hidden and its slot stops
		// counting as busy.
		for( int redBrojAnimacijeZvezdice=0; redBrojAnimacijeZvezdice<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; redBrojAnimacijeZvezdice++ ) {
			
			if( animacijaUTokuScoreLevelCompleted[redBrojAnimacijeZvezdice] == true ) {
				timeOfAnimationZvezdicaIzScore[redBrojAnimacijeZvezdice] += deltaTime;
				
				if( timeOfAnimationZvezdicaIzScore[redBrojAnimacijeZvezdice] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME ) {
					animacijaUTokuScoreLevelCompleted[redBrojAnimacijeZvezdice] = false;
					timeOfAnimationZvezdicaIzScore[redBrojAnimacijeZvezdice] = 0f;
					zvezdicaScore[redBrojAnimacijeZvezdice].SetActive(false);
				}
				else {
					// The sideways bow is AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME times sin(3.14 * t
					// / T): zero at launch, peak at half the flight, and back near zero at the
					// end.
					float amplitudaPutanjeZvezdice = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin( 3.14f * timeOfAnimationZvezdicaIzScore[redBrojAnimacijeZvezdice] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME );
					
					// X moves linearly from POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X to the
					// landing X, with the bow subtracted inside the product so the offset is also
					// scaled by t / T. At t = T/2 the star is halfway across and displaced by half
					// the amplitude.
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[redBrojAnimacijeZvezdice] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + ( -amplitudaPutanjeZvezdice + krajnjaPozicijaZvezdiceIzScoreKoordinataX[redBrojAnimacijeZvezdice] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X )*timeOfAnimationZvezdicaIzScore[redBrojAnimacijeZvezdice]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					// Y moves linearly from 544 to the landing Y with no bow.
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[redBrojAnimacijeZvezdice] = 544f + ( krajnjaPozicijaZvezdiceIzScoreKoordinataY[redBrojAnimacijeZvezdice] - 544f )*timeOfAnimationZvezdicaIzScore[redBrojAnimacijeZvezdice]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaScore[redBrojAnimacijeZvezdice].transform.localPosition = new Vector3( trenutnaPozicijaZvezdiceIzScoreKoordinataX[redBrojAnimacijeZvezdice], trenutnaPozicijaZvezdiceIzScoreKoordinataY[redBrojAnimacijeZvezdice], 0f );
					// Opacity falls linearly from 1 at launch to 0.5 at landing, e.g. 0.75 at half
					// the flight.
					alphaZvezdiceIzScore[redBrojAnimacijeZvezdice] = 1f - 0.5f * timeOfAnimationZvezdicaIzScore[redBrojAnimacijeZvezdice]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if( alphaZvezdiceIzScore[redBrojAnimacijeZvezdice] < 0f )
						alphaZvezdiceIzScore[redBrojAnimacijeZvezdice] = 0f;
					zvezdicaScore[redBrojAnimacijeZvezdice].GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdiceIzScore[redBrojAnimacijeZvezdice] );
				}
			}
		}
		
		// Time stars use the same flight time and formulas, but start at x 889 and bow the other
		// way because the amplitude is added. Here the loop bound is the literal 70.
		for( int redBrojAnimacijeZvezdiceIzTime=0; redBrojAnimacijeZvezdiceIzTime<70; redBrojAnimacijeZvezdiceIzTime++ ) {
			
			if( animacijaUTokuTimeLevelCompleted[redBrojAnimacijeZvezdiceIzTime] == true ) {
				timeOfAnimationZvezdicaIzTime[redBrojAnimacijeZvezdiceIzTime] += deltaTime;
				
				if( timeOfAnimationZvezdicaIzTime[redBrojAnimacijeZvezdiceIzTime] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME ) {
					animacijaUTokuTimeLevelCompleted[redBrojAnimacijeZvezdiceIzTime] = false;
					timeOfAnimationZvezdicaIzTime[redBrojAnimacijeZvezdiceIzTime] = 0f;
					zvezdicaTime[redBrojAnimacijeZvezdiceIzTime].SetActive(false);
				}
				else {
					float amplitudaPutanjeZvezdice = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin( 3.14f * timeOfAnimationZvezdicaIzTime[redBrojAnimacijeZvezdiceIzTime] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME );
					
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[redBrojAnimacijeZvezdiceIzTime] = 889f + ( amplitudaPutanjeZvezdice + krajnjaPozicijaZvezdiceIzTimeKoordinataX[redBrojAnimacijeZvezdiceIzTime] - 889f )*timeOfAnimationZvezdicaIzTime[redBrojAnimacijeZvezdiceIzTime]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[redBrojAnimacijeZvezdiceIzTime] = 544f + ( krajnjaPozicijaZvezdiceIzTimeKoordinataY[redBrojAnimacijeZvezdiceIzTime] - 544f )*timeOfAnimationZvezdicaIzTime[redBrojAnimacijeZvezdiceIzTime]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaTime[redBrojAnimacijeZvezdiceIzTime].transform.localPosition = new Vector3( trenutnaPozicijaZvezdiceIzTimeKoordinataX[redBrojAnimacijeZvezdiceIzTime], trenutnaPozicijaZvezdiceIzTimeKoordinataY[redBrojAnimacijeZvezdiceIzTime], 0f );
					alphaZvezdiceIzTime[redBrojAnimacijeZvezdiceIzTime] = 1f - 0.5f * timeOfAnimationZvezdicaIzTime[redBrojAnimacijeZvezdiceIzTime]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if( alphaZvezdiceIzTime[redBrojAnimacijeZvezdiceIzTime] < 0f )
						alphaZvezdiceIzTime[redBrojAnimacijeZvezdiceIzTime] = 0f;
					zvezdicaTime[redBrojAnimacijeZvezdiceIzTime].GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdiceIzTime[redBrojAnimacijeZvezdiceIzTime] );
				}
			}
		}
		
		// Big star one starts once the credited total reaches BROJ_POENA_JEDNA_ZVEZDICA, and
		// postavljenaZvezdica1 with animiranjeZvezdice1UToku keeps it from restarting.
		// brojZvezdica takes this star's number, and later blocks in the same call overwrite it.
		if( postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku == false ) {
			brojZvezdica = 1;
			zvezdica1Velika.SetActive(true);
			timeOfAnimationZvezdica1 = 0f;
			sizeZvezdice1 = 0f;
			alphaZvezdice1 = 0.5f;
			animiranjeZvezdice1UToku = true;
		}
		if( postavljenaZvezdica1 == false && animiranjeZvezdice1UToku == true ) {
			timeOfAnimationZvezdica1 += deltaTime;
			
			// Grows over 0.5 seconds, with scale going from 0 to 1.1 and alpha from 0.5 to 1, e.g.
			// scale 0.55 and alpha 0.75 at 0.25 seconds. The first frame past 0.5 snaps to the
			// final values and marks the star placed.
			if( timeOfAnimationZvezdica1 <= 0.5f ) {
				sizeZvezdice1 = 1.1f*timeOfAnimationZvezdica1/0.5f;
				if( sizeZvezdice1 > 1.1f )
					sizeZvezdice1 = 1.1f;
				alphaZvezdice1 = 0.5f + 0.5f*timeOfAnimationZvezdica1/0.5f;
				if( alphaZvezdice1 > 1f )
					alphaZvezdice1 = 1f;
			}
			else {
				postavljenaZvezdica1 = true;
				sizeZvezdice1 = 1.1f;
				alphaZvezdice1 = 1f;
				animiranjeZvezdice1UToku = false;
			}
			// Applied on every animating frame, including the finishing one, so the final 1.1
			// scale and full opacity are written.
			zvezdica1Velika.GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdice1 );
			zvezdica1Velika.transform.localScale = new Vector3( sizeZvezdice1, sizeZvezdice1, 1f );
		}
		
		// Same grow-in as star one, triggered by BROJ_POENA_DVE_ZVEZDICE.
		if( postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false ) {
			brojZvezdica = 2;
			zvezdica2Velika.SetActive(true);
			timeOfAnimationZvezdica2 = 0f;
			sizeZvezdice2 = 0f;
			alphaZvezdice2 = 0.5f;
			animiranjeZvezdice2UToku = true;
		}
		if( postavljenaZvezdica2 == false && animiranjeZvezdice2UToku == true ) {
			timeOfAnimationZvezdica2 += deltaTime;
			
			if( timeOfAnimationZvezdica2 <= 0.5f ) {
				sizeZvezdice2 = 1.1f*timeOfAnimationZvezdica2/0.5f;
				if( sizeZvezdice2 > 1.1f )
					sizeZvezdice2 = 1.1f;
				alphaZvezdice2 = 0.5f + 0.5f*timeOfAnimationZvezdica2/0.5f;
				if( alphaZvezdice2 > 1f )
					alphaZvezdice2 = 1f;
			}
			else {
				postavljenaZvezdica2 = true;
				sizeZvezdice2 = 1.1f;
				alphaZvezdice2 = 1f;
				animiranjeZvezdice2UToku = false;
			}
			zvezdica2Velika.GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdice2 );
			zvezdica2Velika.transform.localScale = new Vector3( sizeZvezdice2, sizeZvezdice2, 1f );
		}
		
		// Same grow-in again, triggered by BROJ_POENA_TRI_ZVEZDICE.
		if( postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false ) {
			brojZvezdica = 3;
			zvezdica3Velika.SetActive(true);
			timeOfAnimationZvezdica3 = 0f;
			alphaZvezdice3 = 0.5f;
			sizeZvezdice3 = 0f;
			animiranjeZvezdice3UToku = true;
		}
		if( postavljenaZvezdica3 == false && animiranjeZvezdice3UToku == true ) {
			timeOfAnimationZvezdica3 += deltaTime;
			
			if( timeOfAnimationZvezdica3 <= 0.5f ) {
				sizeZvezdice3 = 1.1f*timeOfAnimationZvezdica3/0.5f;
				if( sizeZvezdice3 > 1.1f )
					sizeZvezdice3 = 1.1f;
				alphaZvezdice3 = 0.5f + 0.5f*timeOfAnimationZvezdica3/0.5f;
				if( alphaZvezdice3 > 1f )
					alphaZvezdice3 = 1f;
			}
			else {
				postavljenaZvezdica3 = true;
				sizeZvezdice3 = 1.1f;
				alphaZvezdice3 = 1f;
				animiranjeZvezdice3UToku = false;
			}
			zvezdica3Velika.GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdice3 );
			zvezdica3Velika.transform.localScale = new Vector3( sizeZvezdice3, sizeZvezdice3, 1f );
		}
		
		// Ovde proveravam da li se animiraju zvezdice
		animiranjeUTokuIzScore = false;
		for( int redBroj=0; redBroj<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; redBroj++ ) {
			if( animacijaUTokuScoreLevelCompleted[redBroj] == true )
				animiranjeUTokuIzScore = true;
		}
		
		// Same busy scan for time stars, again bounded by the literal 70.
		animiranjeUTokuIzTime = false;
		for( int redBroj=0; redBroj<70; redBroj++ )  {
			if( animacijaUTokuTimeLevelCompleted[redBroj] == true )
				animiranjeUTokuIzTime = true;
		}
		
		// Stays true while any queued burst has not yet been credited, which holds the result
		// false until the completed total is final.
		cekamoPrikazPoena = false;
		for( int redBrojZaCekanja=0; redBrojZaCekanja<MAX_BROJ_FREJMOVA_ZA_CEKANJE; redBrojZaCekanja++ ) {
			if( uTokuVremeZaCekanjeZaPrikazPoena[redBrojZaCekanja] == true )
				cekamoPrikazPoena = true;
		}
		
		// Ispisujem brojPoenaKojiSePrikazujuUScore
		textScore.text = Convert.ToString( brojPoenaKojiSePrikazujuUScore );
		
		// Ispisujem brojPoenaIgracaLevelCompleted
		textLevelCompleted.text = Convert.ToString( brojPoenaIgracaLevelCompleted );

		// Ispisujem vremeKojeSePrikazujeUTime
		int vremeMin = vremeKojeSePrikazujeUTime/60;
		// Formats displayed seconds as two-digit minutes and seconds, e.g. 125 becomes 02:05; 6000
		// seconds or more widens the minutes field.
		int vremeSec = vremeKojeSePrikazujeUTime % 60;
		int vremeSec1 = vremeSec % 10;
		int vremeSec2 = vremeSec / 10;
		int vremeMin1 = vremeMin % 10;
		int vremeMin2 = vremeMin / 10;
		textTime.text = "Time:   " + Convert.ToString( vremeMin2 ) + Convert.ToString( vremeMin1 ) + ":" + Convert.ToString( vremeSec2 ) + Convert.ToString( vremeSec1 );
		
		// Finished only when every flying, waiting and growing flag is clear. The big-star flags
		// matter because a threshold crossed by the last credit still needs its half-second
		// grow-in.
		if( animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false && animiranjeZvezdice1UToku == false &&
			animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false ) {
			MisijaUspesnoZavrsena = true;
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		}
		else {
			MisijaUspesnoZavrsena = false;
		}
		
		return MisijaUspesnoZavrsena;
	}
	
	/// <summary>
	/// Clears the placed and animating flags of the three big stars so their thresholds can trigger
	/// again; without this, stars placed in an earlier tally stay placed and never regrow. Size and
	/// alpha are set to 1 here, but any star that triggers restarts from size 0 and alpha 0.5.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica() {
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
	/// When the hovered object is the watch-out OK button, copies the sprite of template
	/// mustraWatchOutOK[1] onto it and returns true. Any other object leaves the sprite as it is,
	/// so MouseNotOverWatchOut is needed to restore it.
	/// </summary>
	public bool MouseOverWatchOut( GameObject objKojiProveravamo ) {
		bool mouseOverWatchOut = false;
		if( watchOutOK == objKojiProveravamo ) {
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverWatchOut = true;
		}
		return mouseOverWatchOut;
	}

	/// <summary>
	/// Restores the normal sprite from mustraWatchOutOK[0] on every call.
	/// </summary>
	public void MouseNotOverWatchOut() {
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 when the clicked object is the watch-out OK button and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeWatchOut( GameObject objKojiProveravamo ) {
		int pritisnutoDugme = 0;
		
		if( watchOutOK == objKojiProveravamo ) {
			pritisnutoDugme = 1;
		}
		
		return pritisnutoDugme;
	}
	
	/// <summary>
	/// Both watch-out fades read and extend this timer, so zero it before a fade-in and again
	/// before the fade-out; otherwise the fade-out starts already past 0.25 seconds and finishes at
	/// once.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero() {
		timeOfAnimationWatchOut = 0f;
	}
	
	/// <summary>
	/// The arrow's bob timer is separate and keeps accumulating across fades and
	/// AnimirajStrelicuWatchOut until zeroed here.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero() {
		timeOfAnimationStrelica = 0f;
	}
	
	/// <summary>
	/// One frame of the watch-out fade-in, where the factor t / 0.25, clamped to 1, drives
	/// brightness and alpha of the background, OK button and arrow, e.g. 0.4 at 0.1 seconds.
	/// Returns true on the first frame after 0.25 seconds, when the factor is already 1.
	/// </summary>
	public bool LevelFadeInWatchOut( Color zavrsniColorNaslov, Color zavrsniKolorText ) {
		bool ZavrsenoAnimiranjeFadeIn = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		
		timeOfAnimationStrelica += Time.deltaTime;

		float redFactor = timeOfAnimationWatchOut/0.25f;
		if( redFactor > 1f )
			redFactor = 1f;
		float alphaZaCeoLevel = redFactor;
		
		if( timeOfAnimationWatchOut > 0.25f ) {
			ZavrsenoAnimiranjeFadeIn = true;
		}
		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		watchOutOK.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		
		trenutnaPozicijaXWatchOutStrelica = 889f;
		// The arrow stays at x 889 and bobs 20 units above and below
		// WATCH_OUT_STRELICA_KOORDINATA_Y, one cycle about every 0.63 seconds (2π / 10).
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f*Mathf.Sin(10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3( trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f );
		
		// Text colours are the passed target colours scaled by the same factor, with the title
		// taken from zavrsniColorNaslov and entries 1 to 9 from zavrsniKolorText.
		float redGeneric = zavrsniColorNaslov.r*redFactor;
		float GreenGeneric = zavrsniColorNaslov.g*redFactor;
		float blueGeneric = zavrsniColorNaslov.b*redFactor;
		float alphaGeneric = zavrsniColorNaslov.a*alphaZaCeoLevel;
		textUMeniju[0].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric ); // Naslov
		
		for( int i=1; i<10; i++ ) {
			redGeneric = zavrsniKolorText.r*redFactor;
			GreenGeneric = zavrsniKolorText.g*redFactor;
			blueGeneric = zavrsniKolorText.b*redFactor;
			alphaGeneric = zavrsniKolorText.a*alphaZaCeoLevel;
			textUMeniju[i].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric ); 
		}
		
		return ZavrsenoAnimiranjeFadeIn;
	}
	
	/// <summary>
	/// Mirror of the fade-in: the factor is 1 - t / 0.25 clamped at 0, e.g. 0.6 at 0.1 seconds, and
	/// it returns true after 0.25 seconds with everything at zero.
	/// </summary>
	public bool LevelFadeOutWatchOut( Color zavrsniColorNaslov, Color zavrsniKolorText ) {
		bool ZavrsenoAnimiranjeFadeOut = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		float redFactor = 1f - timeOfAnimationWatchOut/0.25f;
		if( redFactor < 0f )
			redFactor = 0f;
		float alphaZaCeoLevel = redFactor;
		
		if( timeOfAnimationWatchOut > 0.25f ) {
			ZavrsenoAnimiranjeFadeOut = true;
		}
		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		watchOutOK.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		
		trenutnaPozicijaXWatchOutStrelica = 889f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f*Mathf.Sin(10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3( trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f );
		
		float redGeneric = zavrsniColorNaslov.r*redFactor;
		float GreenGeneric = zavrsniColorNaslov.g*redFactor;
		float blueGeneric = zavrsniColorNaslov.b*redFactor;
		float alphaGeneric = zavrsniColorNaslov.a*alphaZaCeoLevel;
		textUMeniju[0].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric ); // Naslov
		
		for( int i=1; i<10; i++ ) {
			redGeneric = zavrsniKolorText.r*redFactor;
			GreenGeneric = zavrsniKolorText.g*redFactor;
			blueGeneric = zavrsniKolorText.b*redFactor;
			alphaGeneric = zavrsniKolorText.a*alphaZaCeoLevel;
			textUMeniju[i].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric ); 
		}
		
		return ZavrsenoAnimiranjeFadeOut;
	}
	
	/// <summary>
	/// Shows the watch-out panel and fills all ten text entries, so stringoviZaWatchOut must hold
	/// at least ten strings. Entry 0 takes the title font size and the rest the body size.
	/// </summary>
	public void AktivirajWatchOut( string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText ) {
		watchOutPozadina.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutStrelica.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		
		for( int i=0; i<10; i++ ) {
			textUMeniju[i].text = stringoviZaWatchOut[i];
			if( i == 0 )
				textUMeniju[i].fontSize = fontSizeNaslov;
			else
				textUMeniju[i].fontSize = fontSizeText;
		}
		
		// Only the title and entries 1 to 3 are placed on the panel at x 657; entries 4 to 9 are
		// parked at the local origin.
		textUMeniju[0].transform.localPosition = new Vector3( 657f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1f );
		textUMeniju[1].transform.localPosition = new Vector3( 657f, 140f, 1f );
		textUMeniju[2].transform.localPosition = new Vector3( 657f, 60f, 1f );
		textUMeniju[3].transform.localPosition = new Vector3( 657f, 0f, 1f );
		
		textUMeniju[4].transform.localPosition = new Vector3( 0f, 0f, 1f );
		textUMeniju[5].transform.localPosition = new Vector3( 0f, 0f, 1f );
		textUMeniju[6].transform.localPosition = new Vector3( 0f, 0f, 1f );
		textUMeniju[7].transform.localPosition = new Vector3( 0f, 0f, 1f );
		textUMeniju[8].transform.localPosition = new Vector3( 0f, 0f, 1f );
		textUMeniju[9].transform.localPosition = new Vector3( 0f, 0f, 1f );
	}

	/// <summary>
	/// Hides the panel objects; the text entries are not touched here.
	/// </summary>
	public void DeaktivirajWatchOut() {
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}
	
	/// <summary>
	/// Sets every panel element and all ten texts to transparent black, the same state a fade
	/// reaches at factor 0.
	/// </summary>
	public void ZatamniWatchOut() {
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( 0f, 0f, 0f, 0f );
		watchOutOK.GetComponent<Renderer>().material.color = new Color( 0f, 0f, 0f, 0f );
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( 0f, 0f, 0f, 0f );
		
		for( int i=0; i<10; i++ ) {
			textUMeniju[i].color = new Color( 0f, 0f, 0f, 0f );
		}
	}
	
	/// <summary>
	/// Keeps the arrow bobbing with the same formula the fades use, for frames when no fade runs.
	/// </summary>
	public void AnimirajStrelicuWatchOut() {
		timeOfAnimationStrelica += Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica = 889f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f*Mathf.Sin( 10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3( trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f );
	}
	
	/// <summary>
	/// Relaxed-mode counterpart of the watch-out hover check, using the mustraRelaxedModeOK
	/// templates.
	/// </summary>
	public bool MouseOverRelaxedMode( GameObject objKojiProveravamo ) {
		bool mouseOverRelaxedMode = false;
		if( relaxedModeOK == objKojiProveravamo ) {
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverRelaxedMode = true;
		}
		return mouseOverRelaxedMode;
	}
	
	/// <summary>
	/// Restores the normal sprite from mustraRelaxedModeOK[0] on every call.
	/// </summary>
	public void MouseNotOverRelaxedMode() {
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 when the clicked object is the relaxed-mode OK button and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode( GameObject objKojiProveravamo ) {
		int pritisnutoDugme = 0;
		
		if( relaxedModeOK == objKojiProveravamo ) {
			pritisnutoDugme = 1;
		}
		
		return pritisnutoDugme;
	}
	
	/// <summary>
	/// Both relaxed-mode fades share this single timer, so zero it before each fade-in and each
	/// fade-out.
	/// </summary>
	public void SetTimeOfAnimationRelaxedModeToZero() {
		timeOfAnimationRelaxedMode = 0f;
	}
	
	/// <summary>
	/// Same quarter-second fade as the watch-out version, but with no arrow and with every Image
	/// under slikaZaLevelTimedRelaxedMode tinted as well.
	/// </summary>
	public bool LevelFadeInRelaxedMode( Color zavrsniColorNaslov, Color zavrsniKolorText ) {
		bool ZavrsenoAnimiranjeFadeIn = false;
		
		timeOfAnimationRelaxedMode += Time.deltaTime;

		float redFactor = timeOfAnimationRelaxedMode/0.25f;
		if( redFactor > 1f )
			redFactor = 1f;
		float alphaZaCeoLevel = redFactor;
		
		if( timeOfAnimationRelaxedMode > 0.25f ) {
			ZavrsenoAnimiranjeFadeIn = true;
		}
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		// The Image list is fetched again on each frame into the images field, and
		// GetComponentsInChildren returns a new array on each call; this overload includes only
		// active children.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach( Image i in images )
			i.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		
		float redGeneric = zavrsniColorNaslov.r*redFactor;
		float GreenGeneric = zavrsniColorNaslov.g*redFactor;
		float blueGeneric = zavrsniColorNaslov.b*redFactor;
		float alphaGeneric = zavrsniColorNaslov.a*alphaZaCeoLevel;
		textUMeniju[0].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric ); // Naslov
		
		for( int i=1; i<10; i++ ) {
			redGeneric = zavrsniKolorText.r*redFactor;
			GreenGeneric = zavrsniKolorText.g*redFactor;
			blueGeneric = zavrsniKolorText.b*redFactor;
			alphaGeneric = zavrsniKolorText.a*alphaZaCeoLevel;
			textUMeniju[i].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric ); 
		}
		
		return ZavrsenoAnimiranjeFadeIn;
	}
	
	/// <summary>
	/// Relaxed-mode fade-out, where the factor 1 - t / 0.25 is clamped at 0 and applied to the same
	/// elements, returning true after 0.25 seconds.
	/// </summary>
	public bool LevelFadeOutRelaxedMode( Color zavrsniColorNaslov, Color zavrsniKolorText ) {
		bool ZavrsenoAnimiranjeFadeOut = false;
		
		timeOfAnimationRelaxedMode += Time.deltaTime;
		
		float redFactor = 1f - timeOfAnimationRelaxedMode/0.25f;
		if( redFactor < 0f )
			redFactor = 0f;
		float alphaZaCeoLevel = redFactor;
		
		if( timeOfAnimationRelaxedMode > 0.25f ) {
			ZavrsenoAnimiranjeFadeOut = true;
		}
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach( Image i in images )
			i.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		
		float redGeneric = zavrsniColorNaslov.r*redFactor;
		float GreenGeneric = zavrsniColorNaslov.g*redFactor;
		float blueGeneric = zavrsniColorNaslov.b*redFactor;
		float alphaGeneric = zavrsniColorNaslov.a*alphaZaCeoLevel;
		textUMeniju[0].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric ); // Naslov
		
		for( int i=1; i<10; i++ ) {
			redGeneric = zavrsniKolorText.r*redFactor;
			GreenGeneric = zavrsniKolorText.g*redFactor;
			blueGeneric = zavrsniKolorText.b*redFactor;
			alphaGeneric = zavrsniKolorText.a*alphaZaCeoLevel;
			textUMeniju[i].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric ); 
		}
		
		return ZavrsenoAnimiranjeFadeOut;
	}
}
