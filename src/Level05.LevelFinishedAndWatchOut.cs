/*
 * Runs the end-of-level tally screen and a Watch Out popup for Level05; both share the textUMeniju
 * rows and the slikaZaMenijeULevelu backdrop. For the tally, the hide, darken and two reset
 * methods prepare state. LevelFinishedAnimirajPrebacivanjePoena then advances everything by one
 * Time.deltaTime step per call: it drains the displayed score and, in timed mode 0, the remaining
 * time into delayed credit slots. It flies small stars toward the big ones, grows a big star as
 * each threshold is credited, and returns true once nothing is moving or pending. The popup is
 * filled by AktivirajWatchOut, faded in and out over 0.25 s, and its OK button is handled through
 * the mouse methods.
 */
using UnityEngine;

public partial class Level05 : MonoBehaviour {



//Ova funkcija deaktivira sve elemente menija Level Finished
	public void DeaktivirajLevelFinished(){
		levelFinishedPozadina.SetActive (false);
		levelFinishedContinue.SetActive (false);
		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);
		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);
		
		// Small flying stars are hidden here as well; the tally turns them on one at a time as it
		// releases them.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore [i].SetActive (false);
		}
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime [i].SetActive (false);
		}
		
		slikaZaTextLevelCompleted.SetActive (false);
		// This backdrop is the same object AktivirajWatchOut shows, so hiding the tally also hides
		// it for the popup.
		slikaZaMenijeULevelu.SetActive (false);
		
	}




//Ova funkcija zatamni sve Sprite-ove i Text-ove menija Level Finished

	public void ZatamniLevelFinished(){
		// Transparent black (alpha 0) on each material, so the objects can stay active but
		// invisible until something writes a visible colour, as the big-star animation does.
		levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f); 
		levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f); 
		zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f); 
		zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f); 
		zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
		zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f); 
		zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f); 
		zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
		
		textLevelCompleted.color = new Color (0f, 0f, 0f, 0f); 
		
		// All menu rows are cleared, including the ones the Watch Out popup uses, since both menus
		// share textUMeniju.
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju [i].color = new Color (0f, 0f, 0f, 0f); 
		}
	}




//Postavljaju se pocetne vrednosti promenljivih za animiranje Level Finished
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished(){


		// Both flags are rebuilt from the per-star arrays near the end of every tally call, so
		// these values matter only before the first call.
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;

		// The on-screen score and time start from the player's current totals and are drained by
		// the tally, while the credited total starts at 0 and grows only as delay slots expire.
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		brojPoenaIgracaLevelCompleted = 0;
		ukupanPrebaceniBrojPoena = 0;
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;


		// Clears every delay slot; a slot left pending from an earlier run would otherwise add
		// stale points to the new credited total.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			vremeCekanjaZaPrikazPoena[i] = 0f;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		}




//Prva zvezdica iz score-a se postavlja da bude aktivna
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			animacijaUTokuScoreLevelCompleted[i] = false;
			alphaZvezdiceIzScore[i] = 1f;
			timeOfAnimationZvezdicaIzScore[i] = 0f;
			// Every score star starts at the same X and Y 544 that the flight formula in the tally
			// uses as its origin.
			trenutnaPozicijaZvezdiceIzScoreKoordinataX [i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY [i] = 544f;
		}

		// Star 0 is launched here rather than by the tally's 0.1 s timer, and its target is the
		// first big star, matching the tally's rule for a transferred total of 1000 or less.
		zvezdicaScore [0].SetActive (true);
		animacijaUTokuScoreLevelCompleted[0] = true;
		// The first timer-driven star release comes 0.1 s after the tally starts.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX [0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY [0] = -40f;

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			animacijaUTokuTimeLevelCompleted[i] = false;
			alphaZvezdiceIzTime[i] = 1f;
			timeOfAnimationZvezdicaIzTime[i] = 0f;
			// Time stars start from X 697, the same origin the time-star flight formula uses.
			trenutnaPozicijaZvezdiceIzTimeKoordinataX [i] = 697f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY [i] = 544f;
		}



	}




//Ova funkcija animira prebacivanje poena iz score-a i time-a u Level Completed

	public bool LevelFinishedAnimirajPrebacivanjePoena(){


		// Stays false until the final check finds nothing moving or pending.
		bool postavljenPocetakKrajaLevelFinished = false;
		// Time.deltaTime is scaled by Time.timeScale, so with a time scale of 0 no points move and
		// no timer counts down.
		float realDeltaTime = Time.deltaTime;

		// Score drains at 4000 points per second, truncated per frame: at 60 fps (dt about 0.0167)
		// that is 66 points, and a frame shorter than 1/4000 s moves none. The clamp stops the
		// display from going below zero.
		int brojPoenaUFrejmu = (int)(4000 * realDeltaTime);
		if (brojPoenaUFrejmu > brojPoenaKojiSePrikazujuUScore) {
			brojPoenaUFrejmu = brojPoenaKojiSePrikazujuUScore;
		}


		brojPoenaKojiSePrikazujuUScore -= brojPoenaUFrejmu;
		ukupanPrebaceniBrojPoena += brojPoenaUFrejmu;
		if (brojPoenaUFrejmu > 0) {
			// The wait is the star flight time plus this frame's dt because the countdown loop
			// below subtracts dt in this same frame, so credit lags the transfer by the time one
			// small star takes to fly.
			vremeCekanjaZaPrikazPoena [indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + realDeltaTime;
			brojPoenaKojiPrebacujemoUFrame [indexZaCekanje] += brojPoenaUFrejmu;
			uTokuVremeZaCekanjeZaPrikazPoena [indexZaCekanje] = true;
			// One slot is used per frame that moves anything. The index wraps within the 1000
			// slots, and a slot still pending when reused keeps its earlier points.
			indexZaCekanje = (indexZaCekanje + 1) % MAX_BROJ_FREJMOVA_ZA_CEKANJE;
		} else {



			// On a frame where no score points moved, timed mode 0 drains the time display
			// instead; any other mode adds nothing.
			if(currentPlayerTimedRelaxedMode == 0){
				// At dt 0.0167, 400 * dt is 6.67, so 6 units leave the time display and 6 *
				// BROJ_POENA_ZA_JEDNU_SEKUNDU points go into a delay slot and into the transferred
				// total.
				int brojSekundiUFrejmu = (int)(400 * realDeltaTime);
				if (brojSekundiUFrejmu > vremeKojeSePrikazujeUTime) {
					brojSekundiUFrejmu = vremeKojeSePrikazujeUTime;
				}
				vremeKojeSePrikazujeUTime -= brojSekundiUFrejmu;
				if (brojSekundiUFrejmu > 0) {
					vremeCekanjaZaPrikazPoena [indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + realDeltaTime;
					brojPoenaUFrejmu = brojSekundiUFrejmu * BROJ_POENA_ZA_JEDNU_SEKUNDU;
					ukupanPrebaceniBrojPoena += brojPoenaUFrejmu;
					brojPoenaKojiPrebacujemoUFrame [indexZaCekanje] += brojPoenaUFrejmu;
					uTokuVremeZaCekanjeZaPrikazPoena [indexZaCekanje] = true;
					indexZaCekanje = (indexZaCekanje + 1) % MAX_BROJ_FREJMOVA_ZA_CEKANJE;
				}

			}



		}

		// Counts down every pending slot; once a slot drops below zero its points join
		// brojPoenaIgracaLevelCompleted, and the slot is zeroed and freed so the wrapping index
		// can reuse it.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			if (uTokuVremeZaCekanjeZaPrikazPoena [i] == true) {
				vremeCekanjaZaPrikazPoena [i] -= realDeltaTime;
				if (vremeCekanjaZaPrikazPoena [i] < 0) {
					vremeCekanjaZaPrikazPoena [i] = 0;
					uTokuVremeZaCekanjeZaPrikazPoena [i] = false;
					brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame [i];
					brojPoenaKojiPrebacujemoUFrame [i] = 0;
				}
			}
		}

//SVA PROCESSIRANJA NA EKRANU

		preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= realDeltaTime;


		// While score remains, one small star leaves every 0.1 s. Its target depends on the
		// transferred total at launch: up to 1000 it flies to the first big star, up to
		// BROJ_POENA_DVE_ZVEZDICE to (0, 0), and above that to the third big star.
		if (brojPoenaKojiSePrikazujuUScore > 0) {
			if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0) {
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				// Incremented before use because slot 0 was already launched by the setup method.
				indexPoslednjeIspusteneZvezdiceScore++;
				animacijaUTokuScoreLevelCompleted [indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore [indexPoslednjeIspusteneZvezdiceScore].SetActive (true);
				if (ukupanPrebaceniBrojPoena <= 1000) {
					krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = -40f;
				}
				if ((ukupanPrebaceniBrojPoena > 1000) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)) {
					krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = 0f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = 0f;
				}
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
					krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = -40f;
				}
			}
		} else {



			// Time stars launch only once the score display is empty, and only in timed mode 0,
			// with the same 0.1 s spacing and target rule.
			if (currentPlayerTimedRelaxedMode == 0) {
				if ((vremeKojeSePrikazujeUTime > 0)) {
					if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0) {
						preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
						animacijaUTokuTimeLevelCompleted [indexPoslednjeIspusteneZvezdiceTime] = true;
						zvezdicaTime [indexPoslednjeIspusteneZvezdiceTime].SetActive (true);
						if (ukupanPrebaceniBrojPoena <= 1000) {
							krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = -40f;
						}
						if ((ukupanPrebaceniBrojPoena > 1000) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)) {
							krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = 0f;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = 0f;
						}
						if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
							krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = -40f;
						}
						// Time stars begin at index 0, so here the index advances after the
						// launch, unlike on the score side.
						indexPoslednjeIspusteneZvezdiceTime++;
					}
				}
			}
		}




		// Each active star moves linearly from its origin to its target over
		// UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME seconds (T). X is also shifted by
		// -AMPLITUDA * sin(3.14 * t / T) scaled by t / T, so at t = T/2 the star sits half the
		// amplitude toward negative X and the shift nearly vanishes at the end. Alpha falls from 1
		// to 0.5; when time is up the star is hidden and its slot freed.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			if (animacijaUTokuScoreLevelCompleted[i] == true) {
				timeOfAnimationZvezdicaIzScore [i] += realDeltaTime;
				if (timeOfAnimationZvezdicaIzScore [i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
					animacijaUTokuScoreLevelCompleted [i] = false;
					timeOfAnimationZvezdicaIzScore [i] = 0;
					zvezdicaScore [i].SetActive (false);
				} else {
					float pomakPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin (3.14f * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					trenutnaPozicijaZvezdiceIzScoreKoordinataX [i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-pomakPutanjeX + krajnjaPozicijaZvezdiceIzScoreKoordinataX [i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzScoreKoordinataY [i] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY [i] - 544f) * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaScore [i].transform.localPosition = new Vector3 (trenutnaPozicijaZvezdiceIzScoreKoordinataX [i], trenutnaPozicijaZvezdiceIzScoreKoordinataY [i], 0f);
					alphaZvezdiceIzScore [i] = 1 - 0.5f * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if (alphaZvezdiceIzScore [i] < 0) {
						alphaZvezdiceIzScore [i] = 0; }
					
					zvezdicaScore [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alphaZvezdiceIzScore [i]);
				}
			}
		}



		// Same flight for time stars from X 697, but the sine term is added, so they bow toward
		// positive X, the side opposite to the score stars.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			if (animacijaUTokuTimeLevelCompleted[i] == true) {
				timeOfAnimationZvezdicaIzTime [i] += realDeltaTime;

				if (timeOfAnimationZvezdicaIzTime [i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
					animacijaUTokuTimeLevelCompleted [i] = false;
					timeOfAnimationZvezdicaIzTime [i] = 0;
					zvezdicaTime [i].SetActive (false);
				} else {
					float pomakPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin (3.14f * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					trenutnaPozicijaZvezdiceIzTimeKoordinataX [i] = 697f + (pomakPutanjeX + krajnjaPozicijaZvezdiceIzTimeKoordinataX [i] - 697f) * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzTimeKoordinataY [i] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY [i] - 544f) * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaTime [i].transform.localPosition = new Vector3 (trenutnaPozicijaZvezdiceIzTimeKoordinataX [i], trenutnaPozicijaZvezdiceIzTimeKoordinataY [i], 0f);
					alphaZvezdiceIzTime [i] = 1 - 0.5f * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if (alphaZvezdiceIzTime [i] < 0) {
						alphaZvezdiceIzTime [i] = 0; }
					
					zvezdicaTime [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alphaZvezdiceIzTime [i]);
				}
			}
		}






//prikazujemo koliko je zvezdica postignuto

		if (!postavljenaZvezdica1) {
			// The first big star starts once 1000 points are credited, not merely transferred, so
			// it appears as the small stars' delayed points land.
			if (brojPoenaIgracaLevelCompleted >= 1000) {
				if (animiranjeZvezdice1UToku == false) {
					brojZvezdica = 1;
					zvezdica1Velika.SetActive (true);
					timeOfAnimationZvezdica1 = 0f;
					sizeZvezdice1 = 0f;
					alphaZvezdice1 = 0.5f;
					animiranjeZvezdice1UToku = true;
				}
			}
		}


		// Grows over 0.5 s: at t = 0.25 the scale is half of UVECANJE_ZVEZDICE123 and alpha is
		// 0.75. After 0.5 s it is pinned at full size and alpha 1, and postavljenaZvezdica1 stops
		// it from restarting until SetNaInicijalnoParametreVelikihZvezdica clears it.
		if (!postavljenaZvezdica1) {
			if (animiranjeZvezdice1UToku == true) {
				timeOfAnimationZvezdica1 += realDeltaTime;
				if (timeOfAnimationZvezdica1 <= 0.5f) {
					sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
					if (sizeZvezdice1 > UVECANJE_ZVEZDICE123) {
						sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					}
					alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
					if (alphaZvezdice1 > 1) {
						alphaZvezdice1 = 1f;
					}
				} else {
					postavljenaZvezdica1 = true;
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					alphaZvezdice1 = 1f;
					animiranjeZvezdice1UToku = false;
				}
				zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alphaZvezdice1);
				zvezdica1Velika.transform.localScale = new Vector3 (sizeZvezdice1, sizeZvezdice1, 1);
			}
		}




//prikazujemo koliko je zvezdica postignuto

		if (!postavljenaZvezdica2) {
			// The second and third big stars use the same 0.5 s growth, triggered at
			// BROJ_POENA_DVE_ZVEZDICE and BROJ_POENA_TRI_ZVEZDICE credited points, and
			// brojZvezdica is overwritten by each star as it starts.
			if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE) {
				if (animiranjeZvezdice2UToku == false) {
					brojZvezdica = 2;
					zvezdica2Velika.SetActive (true);
					timeOfAnimationZvezdica2 = 0;
					sizeZvezdice2 = 0;
					alphaZvezdice2 = 0.5f;
					animiranjeZvezdice2UToku = true;
				}
			}
		}

		if (!postavljenaZvezdica2) {
			if (animiranjeZvezdice2UToku == true) {
				timeOfAnimationZvezdica2 += realDeltaTime;
				if (timeOfAnimationZvezdica2 <= 0.5f) {
					sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
					if (sizeZvezdice2 > UVECANJE_ZVEZDICE123) {
						sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					}
					alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
					if (alphaZvezdice2 > 1f) {
						alphaZvezdice2 = 1f;
					}
				} else {
					postavljenaZvezdica2 = true;
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					alphaZvezdice2 = 1f;
					animiranjeZvezdice2UToku = false;
				}
				zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alphaZvezdice2);
				zvezdica2Velika.transform.localScale = new Vector3 (sizeZvezdice2, sizeZvezdice2, 1);
			}
		}




//prikazujemo koliko je zvezdica postignuto

		if (!postavljenaZvezdica3) {
			if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE) {
				if (animiranjeZvezdice3UToku == false) {
					brojZvezdica = 3;
					zvezdica3Velika.SetActive (true);
					timeOfAnimationZvezdica3 = 0f;
					sizeZvezdice3 = 0f;
					alphaZvezdice3 = 0.5f;
					animiranjeZvezdice3UToku = true;
				}
			}
		}

		if (!postavljenaZvezdica3) {
			if (animiranjeZvezdice3UToku == true) {
				timeOfAnimationZvezdica3 += realDeltaTime;
				if (timeOfAnimationZvezdica3 <= 0.5f) {
					sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
					if (sizeZvezdice3 > UVECANJE_ZVEZDICE123) {
						sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					}
					alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
					if (alphaZvezdice3 > 1) {
						alphaZvezdice3 = 1f;
					}
				} else {
					postavljenaZvezdica3 = true;
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					alphaZvezdice3 = 1f;
					animiranjeZvezdice3UToku = false;
				}
				zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alphaZvezdice3);
				zvezdica3Velika.transform.localScale = new Vector3 (sizeZvezdice3, sizeZvezdice3, 1);

			}
		}


//PROVERAVAMO DA LI JE JOS NEKA ZVEZDICA IZ SCORE I TIME U ANIMACIJI
		
		animiranjeUTokuIzScore = false;
		// Activity flags are rebuilt from scratch on every call so the end check below sees only
		// this frame's state.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			if (animacijaUTokuScoreLevelCompleted[i] == true) {
				animiranjeUTokuIzScore = true;
			}
		}
		animiranjeUTokuIzTime = false;
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			if (animacijaUTokuTimeLevelCompleted[i] == true) {
				animiranjeUTokuIzTime = true;
			}
		}
		
//PROVERA DA LI JE NEKO UTOKUVREMEZACEKANJEZAPRIKAZPOENA JOS UVEK TRUE
		cekamoPrikazPoena = false;
		// Any slot still counting down means credited points are still due, which holds back the
		// end of the tally.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			if (uTokuVremeZaCekanjeZaPrikazPoena [i] == true) {
				cekamoPrikazPoena = true;
			}
		}




//Poeni se sabiraju, a time se prikazuje preostalo vreme
		textScore.text = System.Convert.ToString (brojPoenaKojiSePrikazujuUScore);
		// The score text shows what is left to transfer, while the Level Completed text shows only
		// points whose delay has expired.
		textLevelCompleted.text = System.Convert.ToString (brojPoenaIgracaLevelCompleted);
		// The remaining time value is split by integer division and remainder into minutes and
		// seconds, and each of those into tens and units digits, giving the mm:ss text.
		int minuti = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
		int sekunde = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;
		int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
		int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
		textTime.text = "Time:   " + System.Convert.ToString (desetineMinuta) + System.Convert.ToString (jediniceMinuta) + ":" + System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi);




		// Finishes only when no small star flies, no delay slot is pending and no big star is
		// growing; at that point the credited total and star count are written back to the current
		// player's fields.
		if (animiranjeUTokuIzScore == false) {
			if (animiranjeUTokuIzTime == false) {
				if (cekamoPrikazPoena == false) {

					if (animiranjeZvezdice1UToku == false) {
						if (animiranjeZvezdice2UToku == false) {
							if (animiranjeZvezdice3UToku == false) {
								postavljenPocetakKrajaLevelFinished = true;
								currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
								currentPlayerOsvojenBrojZvezdica = brojZvezdica;
							}
						}
					}
				}
			}
		}


		// True on the frame the tally ends; false means something is still moving or pending.
		return postavljenPocetakKrajaLevelFinished;

	}



	
	/// <summary>
	/// Needed before a new tally: a star left with its postavljena flag set would skip its start
	/// block and stay hidden. Scale and alpha return to 1, the values a big star holds after a
	/// finished animation.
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
		alphaZvezdice1 = 1;
		alphaZvezdice2 = 1;
		alphaZvezdice3 = 1;
	}





	
	/// <summary>
	/// Swaps in the hover sprite from mustraWatchOutOK[1] only when the object under the cursor is
	/// the OK button, and reports whether it was.
	/// </summary>
	public bool MouseOverWatchOut(GameObject objekatPodKursorom){
		bool misJeIznadDugmeta = false;
		if (watchOutOK == objekatPodKursorom) {
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK [1].GetComponent<SpriteRenderer> ().sprite;
			misJeIznadDugmeta = true;
		}
		return misJeIznadDugmeta;
	}
	
	/// <summary>
	/// Restores the normal sprite from mustraWatchOutOK[0] with no check of what is under the
	/// cursor.
	/// </summary>
	public void MouseNotOverWatchOut(){
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK [0].GetComponent<SpriteRenderer> ().sprite;
	}
	
	/// <summary>
	/// Returns 1 when the clicked object is the OK button and 0 for any other object.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject kliknutiObjekat){
		int vratiBroj = 0;
		if (watchOutOK == kliknutiObjekat) {
			vratiBroj = 1;
		}
		return vratiBroj;
	}
	
	/// <summary>
	/// Both fades read this timer, so it has to be zeroed before the fade-in and again before the
	/// fade-out; otherwise the fade-out would start at or near alpha 0.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero(){
		timeOfAnimationWatchOut = 0f;
	}

	/// <summary>
	/// The arrow bob has its own timer, so leaving it unreset keeps the bob's phase continuous from
	/// one fade to the next.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero(){
		timeOfAnimationStrelica = 0f;
	}




	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool animacijaJeZavrsena = false;
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		// Alpha rises linearly over 0.25 s, so at t = 0.1 it is 0.4. The sprites' RGB use the same
		// factor, so they fade up from black as well as from transparent.
		float fadeInPromenjenaAlfa = timeOfAnimationWatchOut / 0.25f;
		if (fadeInPromenjenaAlfa > 1) {
			fadeInPromenjenaAlfa = 1;
		}
		float pomAlfa = fadeInPromenjenaAlfa;
		// Reports done on the first frame past 0.25 s, when alpha is already clamped at 1.
		if (timeOfAnimationWatchOut > 0.25f) {
			animacijaJeZavrsena = true;
		}




		watchOutPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInPromenjenaAlfa, fadeInPromenjenaAlfa, fadeInPromenjenaAlfa, pomAlfa); 
		watchOutOK.GetComponent<Renderer> ().material.color = new Color (fadeInPromenjenaAlfa, fadeInPromenjenaAlfa, fadeInPromenjenaAlfa, pomAlfa); 
		watchOutStrelica.GetComponent<Renderer> ().material.color = new Color (fadeInPromenjenaAlfa, fadeInPromenjenaAlfa, fadeInPromenjenaAlfa, pomAlfa);

		trenutnaPozicijaXWatchOutStrelica = 697f;
		// The arrow bobs 20 units around WATCH_OUT_STRELICA_KOORDINATA_Y at a fixed X of 697, one
		// cycle about every 0.63 s (2 * pi / 10).
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f*timeOfAnimationStrelica) ;
		watchOutStrelica.transform.localPosition = new Vector3 (trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);


		// Row 0 is scaled from the title colour and the remaining rows from the text colour, so at
		// alpha 0.4 a title colour of (1, 0.5, 0, 1) is drawn as (0.4, 0.2, 0, 0.4).
		float fadeInPromenjenaInicijalnaCrvena = zavrsniColorNaslov.r * fadeInPromenjenaAlfa;
		float fadeInPromenjenaInicijalnaZelena = zavrsniColorNaslov.g * fadeInPromenjenaAlfa;
		float fadeInPromenjenaInicijalnaPlava = zavrsniColorNaslov.b * fadeInPromenjenaAlfa;
		float fadeInPromenjenaInicijalnaAlfa = zavrsniColorNaslov.a * pomAlfa;
		textUMeniju [0].color = new Color (fadeInPromenjenaInicijalnaCrvena, fadeInPromenjenaInicijalnaZelena, fadeInPromenjenaInicijalnaPlava, fadeInPromenjenaInicijalnaAlfa);




		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			fadeInPromenjenaInicijalnaCrvena = zavrsniKolorText.r * fadeInPromenjenaAlfa;
			fadeInPromenjenaInicijalnaZelena = zavrsniKolorText.g * fadeInPromenjenaAlfa;
			fadeInPromenjenaInicijalnaPlava = zavrsniKolorText.b * fadeInPromenjenaAlfa;
			fadeInPromenjenaInicijalnaAlfa = zavrsniKolorText.a * pomAlfa;
			textUMeniju[i].color = new Color (fadeInPromenjenaInicijalnaCrvena, fadeInPromenjenaInicijalnaZelena, fadeInPromenjenaInicijalnaPlava, fadeInPromenjenaInicijalnaAlfa); 
		}

		return animacijaJeZavrsena;
	}
	
	
	
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool animacijaJeZavrsena = false;
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		// Mirror of the fade-in: alpha falls from 1 to 0 over 0.25 s, so at t = 0.1 it is 0.6,
		// with the same arrow bob and colour scaling.
		float fadeOutPromenjenaAlfa = 1 - timeOfAnimationWatchOut / 0.25f;
		if (fadeOutPromenjenaAlfa < 0) {
			fadeOutPromenjenaAlfa = 0;
		}
		float pomAlfa = fadeOutPromenjenaAlfa;
		if (timeOfAnimationWatchOut > 0.25f) {
			animacijaJeZavrsena = true;
		}


		

		watchOutPozadina.GetComponent<Renderer> ().material.color = new Color (fadeOutPromenjenaAlfa, fadeOutPromenjenaAlfa, fadeOutPromenjenaAlfa, pomAlfa); 
		watchOutOK.GetComponent<Renderer> ().material.color = new Color (fadeOutPromenjenaAlfa, fadeOutPromenjenaAlfa, fadeOutPromenjenaAlfa, pomAlfa); 
		watchOutStrelica.GetComponent<Renderer> ().material.color = new Color (fadeOutPromenjenaAlfa, fadeOutPromenjenaAlfa, fadeOutPromenjenaAlfa, pomAlfa);
		
		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f*timeOfAnimationStrelica) ;
		watchOutStrelica.transform.localPosition = new Vector3 (trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
		
		
		float fadeOutPromenjenaInicijalnaCrvena = zavrsniColorNaslov.r * fadeOutPromenjenaAlfa;
		float fadeOutPromenjenaInicijalnaZelena = zavrsniColorNaslov.g * fadeOutPromenjenaAlfa;
		float fadeOutPromenjenaInicijalnaPlava = zavrsniColorNaslov.b * fadeOutPromenjenaAlfa;
		float fadeOutPromenjenaInicijalnaAlfa = zavrsniColorNaslov.a * pomAlfa;
		textUMeniju [0].color = new Color (fadeOutPromenjenaInicijalnaCrvena, fadeOutPromenjenaInicijalnaZelena, fadeOutPromenjenaInicijalnaPlava, fadeOutPromenjenaInicijalnaAlfa);
		
		
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			fadeOutPromenjenaInicijalnaCrvena = zavrsniKolorText.r * fadeOutPromenjenaAlfa;
			fadeOutPromenjenaInicijalnaZelena = zavrsniKolorText.g * fadeOutPromenjenaAlfa;
			fadeOutPromenjenaInicijalnaPlava = zavrsniKolorText.b * fadeOutPromenjenaAlfa;
			fadeOutPromenjenaInicijalnaAlfa = zavrsniKolorText.a * pomAlfa;
			textUMeniju[i].color = new Color (fadeOutPromenjenaInicijalnaCrvena, fadeOutPromenjenaInicijalnaZelena, fadeOutPromenjenaInicijalnaPlava, fadeOutPromenjenaInicijalnaAlfa); 
		}
		
		
		return animacijaJeZavrsena;
	}
	
	
	
	/// <summary>
	/// stringoviZaWatchOut needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries; row 0 gets the title
	/// font size and every other row the text size.
	/// </summary>
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText){
		watchOutPozadina.SetActive (true);
		watchOutOK.SetActive (true);
		watchOutStrelica.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);



		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju [i].text = stringoviZaWatchOut [i];
			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov; 
			} else {
				textUMeniju [i].fontSize = fontSizeText;
			}
		}

		// Rows 0 to 4 form a column at X 687 and rows 5 to 9 are parked at the origin, so
		// textUMeniju needs at least ten entries.
		textUMeniju [0].transform.localPosition = new Vector3 (687f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1f);
		textUMeniju [1].transform.localPosition = new Vector3 (687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1f);
		textUMeniju [2].transform.localPosition = new Vector3 (687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1f);
		textUMeniju [3].transform.localPosition = new Vector3 (687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1f);
		textUMeniju [4].transform.localPosition = new Vector3 (687f, -20f, 1f);
		textUMeniju[5].transform.localPosition = new Vector3 (0f, 0f, 1f);
		textUMeniju[6].transform.localPosition = new Vector3 (0f, 0f, 1f);
		textUMeniju[7].transform.localPosition = new Vector3 (0f, 0f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3 (0f, 0f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3 (0f, 0f, 1f);




		
	}
	
	/// <summary>
	/// Hides the popup and the backdrop it shares with the Level Finished menu, and leaves the text
	/// rows untouched.
	/// </summary>
	public void DeaktivirajWatchOut(){
		watchOutPozadina.SetActive (false);
		watchOutOK.SetActive (false);
		watchOutStrelica.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);

	}
}
