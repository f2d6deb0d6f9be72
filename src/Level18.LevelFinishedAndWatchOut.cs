/*
 * Runs the end-of-level score tally frame by frame and drives the small in-level panels.
 * LevelFinishedAnimirajPrebacivanjePoena is called every frame. It drains the score counter and,
 * in timed mode, the leftover time into running totals, and launches small stars that arc toward
 * one of three landing spots. After a delay it adds each batch to the level-completed total, and
 * that total starts up to three large star pop-ins. It returns true once nothing is flying,
 * pending or growing. The watch-out and relaxed-mode methods reuse the shared textUMeniju rows and
 * accumulating animation timers, so the matching SetTime...ToZero call must come before each fade.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level18 : MonoBehaviour {

	/// <summary>
	/// Returns false while any part of the tally is still moving and true on the frame it settles;
	/// the caller is expected to keep calling it each frame until then.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena() {
		bool ok = false;
		float timeDelta = Time.deltaTime;
		// The transfer rate is 4000 points per second, truncated toward zero; a 0.0625 s frame
		// moves 250 points.
		int brojPoenaUFrejmu = (int)(4000f * timeDelta);
		// The cap makes the last frame move only what is left, so the displayed score ends at
		// exactly zero rather than going negative.
		if (brojPoenaUFrejmu > brojPoenaKojiSePrikazujuUScore) {
			brojPoenaUFrejmu = brojPoenaKojiSePrikazujuUScore;
		}
		
		brojPoenaKojiSePrikazujuUScore -= brojPoenaUFrejmu;
		// ukupanPrebaceniBrojPoena counts points already taken out of score or time and decides
		// each small star's landing spot. brojPoenaIgracaLevelCompleted rises only when a wait
		// slot expires.
		ukupanPrebaceniBrojPoena += brojPoenaUFrejmu;
		
		int brojSekundiUFrejmu;

		if (brojPoenaUFrejmu > 0) {
			// Each frame that moved points arms the next wait slot. The extra timeDelta is removed
			// again by the countdown loop in this same frame, so the batch reaches the shown total
			// one full star flight after it left the score.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + timeDelta;
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaUFrejmu;
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
			indexZaCekanje++;
		}
		else {
			if (currentPlayerTimedRelaxedMode == 0) {                  //ako je TIMED MODE mozda je igrac potrosio sve poene za ganjanje, i onda gledamo da li je ostao neki broj sekundi
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + timeDelta;
				
				// Time drains at 400 units per second, capped by what remains; a 0.0625 s frame
				// moves 25 units.
				brojSekundiUFrejmu = (int)(400f * timeDelta);
				if (brojSekundiUFrejmu > vremeKojeSePrikazujeUTime) {
					brojSekundiUFrejmu = vremeKojeSePrikazujeUTime;
				}
				
				vremeKojeSePrikazujeUTime -= brojSekundiUFrejmu;
												
				// A wait slot is armed only when some seconds moved this frame. The timer set
				// above is otherwise rewritten on the next armed frame.
				if (brojSekundiUFrejmu > 0) {
					
					// Each moved unit of time is worth BROJ_POENA_ZA_JEDNU_SEKUNDU points. These
					// points go into the running total and a wait slot but never pass through
					// brojPoenaKojiSePrikazujuUScore.
					brojPoenaUFrejmu = brojSekundiUFrejmu*BROJ_POENA_ZA_JEDNU_SEKUNDU;
					
					ukupanPrebaceniBrojPoena += brojPoenaUFrejmu;
					
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje]=brojPoenaUFrejmu;
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					indexZaCekanje++;
				}
				
				
			}
			
		}
		
		//updejtujemo vreme cekanja
		int i;
		// Counts down every armed slot. A slot that drops below zero hands its points to
		// brojPoenaIgracaLevelCompleted, then is disarmed and emptied, so each batch is added
		// exactly once.
		for (i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE;i++) {
			if (uTokuVremeZaCekanjeZaPrikazPoena[i]) {
				vremeCekanjaZaPrikazPoena[i] -= timeDelta;
				
				if (vremeCekanjaZaPrikazPoena[i] < 0f) {
					vremeCekanjaZaPrikazPoena[i] = 0f;
					uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
					brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
					brojPoenaKojiPrebacujemoUFrame[i]=0;
				}
				
			}
			
		}
		
		
		//ispustamo sledecu zvezdicu
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= timeDelta;
		
		// Launches at most one small star per 0.1 s whatever the point rate, and only from the
		// score while score points remain.
		if (brojPoenaKojiSePrikazujuUScore > 0) {
			if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f) {
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				// This path advances the index before using it, while the time path advances it
				// after use.
				indexPoslednjeIspusteneZvezdiceScore++;
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore]=true;
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
				// The landing spot follows the running total: up to BROJ_POENA_JEDNA_ZVEZDICA it
				// is (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40), up to BROJ_POENA_DVE_ZVEZDICE
				// it is (0, 0), and above that it is (ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X,
				// -40).
				if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA ) {
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore]= ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore]= -40f;
				}
				
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE ) {
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore]= 0f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore]= 0f;
				}

				if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE ) {
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore]= ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore]= -40f;
				}

			}
			
			
		}
		else {
			// Time stars launch only in timed mode, only after the score has emptied, and only
			// while displayed time remains; their landing spot uses the same three ranges.
			if (currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0) {
				if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f) {
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime]=true;
					zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
					
					
					if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA ) {
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime]= -40f;
					}
					
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE ) {
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime]= 0f;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime]= 0f;
					}					
					
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE ) {
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime]= ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime]= -40f;
					}					

					indexPoslednjeIspusteneZvezdiceTime++;
				
				}
				
			}
		}
			
		//updejtujemo animaciju zvezdica iz score
		int j;
		float amplituda;
		for (j = 0; j < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; j++) {
			if (animacijaUTokuScoreLevelCompleted[j]) {
				timeOfAnimationZvezdicaIzScore[j] += timeDelta;
				
				// When the flight time passes the full duration, the star is hidden and its slot
				// is cleared with a zeroed timer, so a later launch at that index starts fresh.
				if (timeOfAnimationZvezdicaIzScore[j] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
					animacijaUTokuScoreLevelCompleted[j] = false;
					timeOfAnimationZvezdicaIzScore[j] = 0f;
					zvezdicaScore[j].SetActive(false);
				}
				else {					
					// 3.14 approximates pi, so the sideways offset is zero at launch and landing
					// and peaks halfway. Score stars subtract it, bowing one way; time stars add
					// it at 178, bowing the other.
					amplituda = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[j]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					
					// Straight-line interpolation from the start point to the target, with the bow
					// folded into the target term. At half flight X is the start plus half of
					// (target - start - AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME).
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[j] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + ((-amplituda + krajnjaPozicijaZvezdiceIzScoreKoordinataX[j] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[j] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[j] = 544f + ((krajnjaPozicijaZvezdiceIzScoreKoordinataY[j] - 544f) * timeOfAnimationZvezdicaIzScore[j] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
										
					zvezdicaScore[j].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[j], trenutnaPozicijaZvezdiceIzScoreKoordinataY[j], 0f);
					
					// Alpha fades linearly from 1 to 0.5 over the flight, for example 0.75 at half
					// flight.
					alphaZvezdiceIzScore[j] = 1f- 0.5f*timeOfAnimationZvezdicaIzScore[j] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					
					if (alphaZvezdiceIzScore[j] < 0f) alphaZvezdiceIzScore[j] = 0f;
					
					zvezdicaScore[j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzScore[j]);
				}
				
				
			}
			
		}	
		
		//updejtujemo animaciju zvezdica iz time
		int k;
		for (k = 0; k < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; k++) {
			if (animacijaUTokuTimeLevelCompleted[k]) {
				timeOfAnimationZvezdicaIzTime[k] += timeDelta;
				
				if (timeOfAnimationZvezdicaIzTime[k] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
					animacijaUTokuTimeLevelCompleted[k] = false;
					timeOfAnimationZvezdicaIzTime[k] = 0f;
					zvezdicaTime[k].SetActive(false);
				}
				else {					
					amplituda = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[k] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					
					// Time stars start from X = 697 and Y = 544 and use the same duration, path
					// and fade as score stars.
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[k] = 697f + ((amplituda + krajnjaPozicijaZvezdiceIzTimeKoordinataX[k] - 697f) * timeOfAnimationZvezdicaIzTime[k] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[k] = 544f + ((krajnjaPozicijaZvezdiceIzTimeKoordinataY[k] - 544f) * timeOfAnimationZvezdicaIzTime[k] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);

					zvezdicaTime[k].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[k], trenutnaPozicijaZvezdiceIzTimeKoordinataY[k], 0f);
					
					alphaZvezdiceIzTime[k] = 1f- 0.5f*timeOfAnimationZvezdicaIzTime[k] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					
					if (alphaZvezdiceIzTime[k] < 0f) alphaZvezdiceIzTime[k] = 0f;
					
					zvezdicaTime[k].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzTime[k]);
				}
				
				
			}
			
		}	
		
					
		//postavljamo zvezdicu I, ako se nije prikazala vec
		if (!postavljenaZvezdica1 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && !animiranjeZvezdice1UToku) {
			// Starts the first large star once the shown total reaches BROJ_POENA_JEDNA_ZVEZDICA.
			// The two flags keep the start from repeating, both during the pop-in and after it.
			brojZvezdica=1;
			zvezdica1Velika.SetActive(true);
			timeOfAnimationZvezdica1 = 0f;
			sizeZvezdice1 = 0f;
			alphaZvezdice1 = 0.5f;
			animiranjeZvezdice1UToku = true;
		}
		
		if(!postavljenaZvezdica1 && animiranjeZvezdice1UToku) {
			
			timeOfAnimationZvezdica1 += timeDelta;
			
			// Over 0.5 s the scale grows from 0 to UVECANJE_ZVEZDICE123 and alpha from 0.5 to 1;
			// at 0.25 s the scale is half and alpha is 0.75.
			if (timeOfAnimationZvezdica1 <= 0.5f) {
				sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 /0.5f;
				if (sizeZvezdice1 > UVECANJE_ZVEZDICE123) sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 0.5f + 0.5f*timeOfAnimationZvezdica1 /0.5f;
				if (alphaZvezdice1 > 1f) alphaZvezdice1 = 1f;
			}
			else {
				// The first frame past 0.5 s snaps to the final size and alpha and sets
				// postavljenaZvezdica1. Both blocks for this star then stay off until
				// SetNaInicijalnoParametreVelikihZvezdica runs.
				postavljenaZvezdica1 = true;
				sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 1f;
				animiranjeZvezdice1UToku = false;
			}
			
			zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice1);
			zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1f);
		}
		
		
		//postavljamo zvezdicu II
		if (!postavljenaZvezdica2 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !animiranjeZvezdice2UToku) {
			// Each threshold is checked on its own. A single expiring batch that crosses two
			// thresholds starts two pop-ins in the same frame.
			brojZvezdica=2;
			zvezdica2Velika.SetActive(true);
			timeOfAnimationZvezdica2 = 0f;
			sizeZvezdice2 = 0f;
			alphaZvezdice2 = 0.5f;
			animiranjeZvezdice2UToku = true;
		}
		
		if(!postavljenaZvezdica2 && animiranjeZvezdice2UToku) {
			
			timeOfAnimationZvezdica2 += timeDelta;
			
			if (timeOfAnimationZvezdica2 <= 0.5f) {
				sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 /0.5f;
				if (sizeZvezdice2 > UVECANJE_ZVEZDICE123) sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = 0.5f + 0.5f*timeOfAnimationZvezdica2 /0.5f;
				if (alphaZvezdice2 > 1f) alphaZvezdice2 = 1f;
			}
			else {
				postavljenaZvezdica2 = true;
				sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = 1f;
				animiranjeZvezdice2UToku = false;
			}
			
			zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice2);
			zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1f);
		}
		
		//postavljamo zvezdicu III
		if (!postavljenaZvezdica3 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !animiranjeZvezdice3UToku) {
			// Because the checks run in the order 1, 2, 3, brojZvezdica ends at the highest star
			// started so far.
			brojZvezdica=3;
			zvezdica3Velika.SetActive(true);
			timeOfAnimationZvezdica3 = 0f;
			sizeZvezdice3 = 0f;
			alphaZvezdice3 = 0.5f;
			animiranjeZvezdice3UToku = true;
		}
		
		if(!postavljenaZvezdica3 && animiranjeZvezdice3UToku) {
			
			timeOfAnimationZvezdica3 += timeDelta;
			
			if (timeOfAnimationZvezdica3 <= 0.5f) {
				sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 /0.5f;
				if (sizeZvezdice3 > UVECANJE_ZVEZDICE123) sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = 0.5f + 0.5f*timeOfAnimationZvezdica3 /0.5f;
				if (alphaZvezdice3 > 1f) alphaZvezdice3 = 1f;
			}
			else {
				postavljenaZvezdica3 = true;
				sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = 1f;
				animiranjeZvezdice3UToku = false;
			}
			
			zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice3);
			zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1f); 
		}
				
		
		// These busy flags are rebuilt from the slot arrays every frame, and only the completion
		// test below reads them here.
		animiranjeUTokuIzScore = false;
		for (int l = 0; l < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; l++) {
			if (animacijaUTokuScoreLevelCompleted[l]) {
				animiranjeUTokuIzScore = true;
				break;
			}
		}
		
		animiranjeUTokuIzTime = false;
		for (int l = 0; l < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; l++) {
			if (animacijaUTokuTimeLevelCompleted[l]) {
				animiranjeUTokuIzTime = true;
				break;
			}
		}
			
		cekamoPrikazPoena = false;
		for (int l = 0; l < MAX_BROJ_FREJMOVA_ZA_CEKANJE; l++) {
			if (uTokuVremeZaCekanjeZaPrikazPoena[l]) {
				cekamoPrikazPoena = true;
				break;
			}
		}
			
		//a sada imamo i textove
		textScore.text = Convert.ToString (brojPoenaKojiSePrikazujuUScore);
		textLevelCompleted.text = Convert.ToString (brojPoenaIgracaLevelCompleted);
		// The displayed time is split by UKUPAN_BROJ_PREDMETA into a quotient and a remainder.
		// Each part is then split by UKUPAN_BROJ_REDOVA_U_MENIJU into a high digit and a low
		// digit.
		int min = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
		int sec = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;
		int secU = sec % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int secT = sec / UKUPAN_BROJ_REDOVA_U_MENIJU;
		int minU = min % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int minT = min / UKUPAN_BROJ_REDOVA_U_MENIJU;

		// Each part prints as two separate digits, so small values keep a leading zero.
		textTime.text = "Time:   " + Convert.ToString (minT) + Convert.ToString (minU) + ":" + Convert.ToString (secT) + Convert.ToString (secU);
				
		// Finished only when no small star flies, no batch waits and no large star grows. Only
		// then are the points and star count copied into the currentPlayer fields.
		if (!animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku) {
			ok=true;
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		}
		else {
			ok=false;
		}
		
		return ok;

	}
	
	/// <summary>
	/// Must run before a new tally, because the large-star blocks stay off once their
	/// postavljenaZvezdica flags are true. The size and alpha of 1 set here are overwritten with 0
	/// and 0.5 when each star starts.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica () {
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
	
//WATCH_OUT	
	public bool MouseOverWatchOut (GameObject objekatPodKursorom) {
		// Swaps the OK button to the mustraWatchOutOK[1] sprite only when it is the object under
		// the cursor. Nothing here swaps it back; MouseNotOverWatchOut restores sprite [0].
		bool ok = false;
		if (watchOutOK == objekatPodKursorom) {
			watchOutOK.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			ok = true;
		}
		return ok;
	}
	
	public void MouseNotOverWatchOut ()	{
		watchOutOK.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	public int PritisnutoDugmeWatchOut (GameObject kliknutiObjekat) {
		int ans = 0;
		// The result is 1 only when the clicked object is the OK button and 0 for anything else,
		// including null.
		if (watchOutOK == kliknutiObjekat) {
			ans = 1;
		}
		return ans;
	}
	
	
	public void SetTimeOfAnimationWatchOutToZero() {
		// Both watch-out fades add to this timer without ever resetting it. It must be zeroed
		// before each fade in or out, or the fade starts partway through or finishes at once.
		timeOfAnimationWatchOut = 0f;
	}
	
	public void SetTimeOfAnimationStrelicaToZero() {
		// timeOfAnimationStrelica is shared by both fades and AnimirajStrelicuWatchOut, so the
		// arrow's bob continues without a jump between them.
		timeOfAnimationStrelica = 0f;
	}	

	public bool LevelFadeInWatchOut (Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool ok = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		// Ramps over 0.25 s, so alpha is 0.5 at 0.125 s. The same value scales RGB and the alpha
		// channel, so sprites rise from transparent black to full color.
		float alpha = timeOfAnimationWatchOut / 0.25f;
		if (alpha > 1f) alpha = 1f;
		float alphaKanal = alpha;
		
		// The method returns true on the first frame past 0.25 s; by then alpha has already been
		// clamped to 1.
		if (timeOfAnimationWatchOut > 0.25f) ok = true;
		
		//pozadina				
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaKanal);
		
		//watchOutOK
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaKanal);
		
		//watchOutStrelica
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaKanal);
		
		trenutnaPozicijaXWatchOutStrelica = 697f;
		// The arrow bobs 20 units above and below WATCH_OUT_STRELICA_KOORDINATA_Y, and sin(10t)
		// repeats about every 0.63 s.
		trenutnaPozicijaYWatchOutStrelica =WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3 (trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1f);
		
		//teskstovi				
		//naslov
		float rN = zavrsniColorNaslov.r * alpha;
		// The title and body rows reach the caller's colors scaled by the same ramp, so text and
		// sprites fade together.
		float gN = zavrsniColorNaslov.g * alpha;
		float bN = zavrsniColorNaslov.b * alpha;
		float aN = zavrsniColorNaslov.a * alphaKanal;
		textUMeniju[0].color = new Color(rN, gN, bN, aN);
		//text
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			float r = zavrsniKolorText.r * alpha;
			float g = zavrsniKolorText.g * alpha;
			float b = zavrsniKolorText.b * alpha;
			float a = zavrsniKolorText.a * alphaKanal;
			textUMeniju[i].color = new Color(r, g, b, a);
		}		
		
		return ok;
	}		
	
	public bool LevelFadeOutWatchOut (Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool ok = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		// Mirror of the fade-in: alpha is 1 - t/0.25 clamped at 0, so it is 0.5 at 0.125 s and 0
		// from 0.25 s on.
		float alpha = 1f - timeOfAnimationWatchOut / 0.25f;


		if (alpha < 0f) alpha = 0f;
		float alphaKanal = alpha;
		
		if (timeOfAnimationWatchOut > 0.25f) ok = true;
		
		//pozadina				
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaKanal);
		
		//watchOutOK
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaKanal);
		
		//watchOutStrelica
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaKanal);
		
		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica =WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3 (trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1f);
		
		//teskstovi				
		//naslov
		float rN = zavrsniColorNaslov.r * alpha;
		float gN = zavrsniColorNaslov.g * alpha;
		float bN = zavrsniColorNaslov.b * alpha;
		float aN = zavrsniColorNaslov.a * alphaKanal;
		textUMeniju[0].color = new Color(rN, gN, bN, aN);
		//text
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			float r = zavrsniKolorText.r * alpha;
			float g = zavrsniKolorText.g * alpha;
			float b = zavrsniKolorText.b * alpha;
			float a = zavrsniKolorText.a * alphaKanal;
			textUMeniju[i].color = new Color(r, g, b, a);
		}		
		
		return ok;
	}	
	
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText) {
		watchOutPozadina.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutStrelica.SetActive(true);
		slikaZaMenijeULevelu.SetActive (true);
		
		for (int i=0;i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++) {
			// stringoviZaWatchOut must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU entries. Row 0
			// gets the title size and every other row gets the text size.
			textUMeniju[i].text = stringoviZaWatchOut[i];
			
			if (i == 0) textUMeniju[i].fontSize = fontSizeNaslov;
			else textUMeniju[i].fontSize = fontSizeText;
			
		}
		//naslov u watchoutu
		textUMeniju[0].transform.localPosition = new Vector3(687f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1f);
		//prvi,2.i3 red u watchoutu
		textUMeniju[1].transform.localPosition = new Vector3(687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1f);		
		// Rows up to index 9 are addressed directly, so textUMeniju must have at least ten
		// entries.
		textUMeniju[2].transform.localPosition = new Vector3(687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1f);		
		textUMeniju[3].transform.localPosition = new Vector3(687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1f);	
		//4.red trenutno postavljem na poziciju dole
		textUMeniju[4].transform.localPosition = new Vector3(687f,-20f, 1f);	
		//ostali redovi nisu za watchout vec za pause meni pa cu ih postaviti na nulu
		textUMeniju[5].transform.localPosition = new Vector3(0f,0f, 1f);	
		textUMeniju[6].transform.localPosition = new Vector3(0f,0f, 1f);	
		textUMeniju[7].transform.localPosition = new Vector3(0f,0f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3(0f,0f, 1f);	
		textUMeniju[9].transform.localPosition = new Vector3(0f,0f, 1f);
		
		
	}
	
	public void DeaktivirajWatchOut() {
		// Only the four objects are hidden here; text rows keep their last color and content.
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
	}
	
	public void ZatamniWatchOut() {
		// Sets everything to transparent black, the same state the fade-out ends in, so the panel
		// can be shown invisible before a fade-in starts from zero.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
		}		
	}
	
	public void AnimirajStrelicuWatchOut() {
		timeOfAnimationStrelica += Time.deltaTime;
		// Moves only the arrow without touching colors, so the panel can stay fully shown between
		// the fades.
		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica =WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3 (trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1f);
	}
//RELAXED MODE	
	
	public bool MouseOverRelaxedMode (GameObject objekatPodKursorom) {
		bool ok = false;
		if (relaxedModeOK == objekatPodKursorom) {
			// Same hover handling as the watch-out button, using mustraRelaxedModeOK[1] when
			// hovered and [0] when not.
			relaxedModeOK.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			ok = true;
		}
		return ok;
	}
	
	public void MouseNotOverRelaxedMode ()	{
		relaxedModeOK.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	public int PritisnutoDugmeRelaxedMode (GameObject kliknutiObjekat) {
		int ans = 0;
		// The result is 1 for a click on the relaxed-mode OK button and 0 otherwise.
		if (relaxedModeOK == kliknutiObjekat) {
			ans = 1;
		}
		return ans;
	}
	
	
	public void SetTimeOfAnimationRelaxedModeToZero() {
		// LevelFadeInRelaxedMode only adds to this timer, so it must be zeroed before each
		// fade-in.
		timeOfAnimationRelaxedMode = 0f;
	}
	

	public bool LevelFadeInRelaxedMode (Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool ok = false;
		
		timeOfAnimationRelaxedMode += Time.deltaTime;
		
		// Uses the same 0.25 s ramp as the watch-out fade; the relaxed-mode panel has no arrow to
		// animate.
		float alpha = timeOfAnimationRelaxedMode / 0.25f;
		if (alpha > 1f) alpha = 1f;
		float alphaKanal = alpha;
		
		if (timeOfAnimationRelaxedMode > 0.25f) ok = true;
		
		//pozadina				
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaKanal);
		
		//relaxedModeOK
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaKanal);
				
		//i imamo samo image na slici level time/relaxed mode
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren <Image>();
		// Every UI Image under slikaZaLevelTimedRelaxedMode is fetched again each frame into the
		// images field and given the same gray-and-alpha ramp as the sprites.
		foreach (Image image in images) {
			image.color = new Color(alpha, alpha, alpha, alphaKanal);
		}
		
		
		//teskstovi				
		//naslov
		float rN = zavrsniColorNaslov.r * alpha;
		float gN = zavrsniColorNaslov.g * alpha;
		float bN = zavrsniColorNaslov.b * alpha;
		float aN = zavrsniColorNaslov.a * alphaKanal;
		textUMeniju[0].color = new Color(rN, gN, bN, aN);
		//text
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			float r = zavrsniKolorText.r * alpha;
			float g = zavrsniKolorText.g * alpha;
			float b = zavrsniKolorText.b * alpha;
			float a = zavrsniKolorText.a * alphaKanal;
			// Text rows use the same per-row scaling as the watch-out fades, so all panel text
			// follows the background's alpha.
			textUMeniju[i].color = new Color(r, g, b, a);
		}	
		return ok;
	}	
	
}
