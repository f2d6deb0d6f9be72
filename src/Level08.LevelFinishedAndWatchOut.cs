/*
 * Runs the end-of-level tally and two pop-up panels, one frame per call.
 * LevelFinishedAnimirajPrebacivanjePoena first drains the score readout. Then, when
 * currentPlayerTimedRelaxedMode is 0, it drains the time readout into the level-completed total.
 * Each frame's drained amount waits in a delay slot while a small star flies toward one of three
 * big-star spots, and joins the total only when that delay runs out; crossing point thresholds
 * then grows the big stars, and the method returns true once nothing is moving. The panel fades
 * share timers with their reset methods, so a reset is needed before each fade. The hover and
 * click helpers compare the object under the cursor with the panel's OK button.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level08 : MonoBehaviour {

	/// <summary>
	/// Called once per frame. Each call moves up to 4000 points per second of frame time out of the
	/// score readout; once that readout is empty it moves up to 400 time units per second out of
	/// the time readout instead. With deltaTime 0.025 that is (int)100 points, or 10 time units, in
	/// one frame.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena () {
		bool allAnimationsFinished;

		allAnimationsFinished = false;

		float deltaTimeZaBrojPoena = Time.deltaTime;

		// The cast truncates, so a very short frame can yield 0 here even while score remains, and
		// that frame then falls into the time branch.
		int brojPoenaPrebacivanjaUFrame = (int) (4000.0f * deltaTimeZaBrojPoena);

		// Clamp so the last frame takes exactly the remainder: 100 computed with 30 left gives 30,
		// and the readout lands on 0, never below.
		if (brojPoenaPrebacivanjaUFrame > brojPoenaKojiSePrikazujuUScore) {
			brojPoenaPrebacivanjaUFrame = brojPoenaKojiSePrikazujuUScore;
		}

		brojPoenaKojiSePrikazujuUScore -= brojPoenaPrebacivanjaUFrame;
		// ukupanPrebaceniBrojPoena counts points already taken from the readouts, including those
		// still in flight, and picks which big star the next small star heads for.
		// brojPoenaIgracaLevelCompleted grows only when a delay runs out.
		ukupanPrebaceniBrojPoena += brojPoenaPrebacivanjaUFrame;

		if (brojPoenaPrebacivanjaUFrame > 0) {
			// The delay is the flight time plus this frame's deltaTime because the loop below
			// subtracts deltaTime in this same frame. That leaves exactly one flight time before
			// these points reach the total.
			vremeCekanjaZaPrikazPoena [indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTimeZaBrojPoena;
			brojPoenaKojiPrebacujemoUFrame [indexZaCekanje] = brojPoenaPrebacivanjaUFrame;
			uTokuVremeZaCekanjeZaPrikazPoena [indexZaCekanje] = true;
			indexZaCekanje++;
		} else {
			
			// Time is turned into bonus only after the score readout is drained, and only when
			// currentPlayerTimedRelaxedMode is 0.
			if (currentPlayerTimedRelaxedMode == 0) {
				
				vremeCekanjaZaPrikazPoena [indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTimeZaBrojPoena;

				int brojVremenaPrebacivanjaUFrame = (int) (400.0f * deltaTimeZaBrojPoena);

				if (brojVremenaPrebacivanjaUFrame > vremeKojeSePrikazujeUTime) {
					brojVremenaPrebacivanjaUFrame = vremeKojeSePrikazujeUTime;
				}

				vremeKojeSePrikazujeUTime -= brojVremenaPrebacivanjaUFrame;

				// Any units removed this frame are queued as bonus, including the frame that
				// brings the shown time to exactly zero.
				if (brojVremenaPrebacivanjaUFrame > 0) {
					// Each time unit is worth BROJ_POENA_ZA_JEDNU_SEKUNDU points. These go into
					// the running total and a delay slot without changing the score readout.
					brojPoenaPrebacivanjaUFrame = brojVremenaPrebacivanjaUFrame * BROJ_POENA_ZA_JEDNU_SEKUNDU;

					ukupanPrebaceniBrojPoena += brojPoenaPrebacivanjaUFrame;

					brojPoenaKojiPrebacujemoUFrame [indexZaCekanje] = brojPoenaPrebacivanjaUFrame;

					uTokuVremeZaCekanjeZaPrikazPoena [indexZaCekanje] = true;

					indexZaCekanje++;
				}
			}
		}
			
		// Walks every delay slot. When a slot's delay drops below zero, its points are added to
		// the level-completed total and the slot is freed, so the total rises in steps as stars
		// arrive.
		for (int i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			if (uTokuVremeZaCekanjeZaPrikazPoena [i]) {
				vremeCekanjaZaPrikazPoena [i] -= deltaTimeZaBrojPoena;

				if (vremeCekanjaZaPrikazPoena [i] < 0.0f) {
					vremeCekanjaZaPrikazPoena [i] = 0.0f;
					uTokuVremeZaCekanjeZaPrikazPoena [i] = false;
					brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame [i];
					brojPoenaKojiPrebacujemoUFrame [i] = 0;
				}
			}
		}

		// One countdown spaces launches of both kinds of small star 0.1 seconds apart.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= deltaTimeZaBrojPoena;

		if (brojPoenaKojiSePrikazujuUScore > 0) {
			if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f) {
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				// The score star index is advanced before use, while the time star index below is
				// used first and advanced after.
				indexPoslednjeIspusteneZvezdiceScore ++;

				animacijaUTokuScoreLevelCompleted [indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore [indexPoslednjeIspusteneZvezdiceScore].SetActive (true);

				// The target follows the running total. Up to 1000 it is the first big star's X at
				// Y -40; above 1000 up to BROJ_POENA_DVE_ZVEZDICE it is the origin; above that it
				// is the third big star's X at Y -40. For example, a total of 1500 with
				// BROJ_POENA_DVE_ZVEZDICE at or above 1500 sends the star to (0, 0).
				if (ukupanPrebaceniBrojPoena <= 1000) {
					krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
				}

				if ((ukupanPrebaceniBrojPoena > 1000) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)) {
					krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
				}

				if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
					krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
				}
			}
		} else {
			// Time stars launch only when the score readout is empty and time remains to show.
			if (currentPlayerTimedRelaxedMode == 0) {
				if (vremeKojeSePrikazujeUTime > 0) {
					if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f) {
						preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
						animacijaUTokuTimeLevelCompleted [indexPoslednjeIspusteneZvezdiceTime] = true;
						zvezdicaTime [indexPoslednjeIspusteneZvezdiceTime].SetActive (true);

						if (ukupanPrebaceniBrojPoena <= 1000) {
							krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
						}

						if ((ukupanPrebaceniBrojPoena > 1000) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)) {
							krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
						}

						if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
							krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
						}

						indexPoslednjeIspusteneZvezdiceTime ++;
					}
				}
			}
		}


		//ANIMIRANJA ZVEZDA IZ SCORE-a I TIME-a

		for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			if (animacijaUTokuScoreLevelCompleted [i]) {
				timeOfAnimationZvezdicaIzScore [i] += deltaTimeZaBrojPoena;

				if (timeOfAnimationZvezdicaIzScore [i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
					animacijaUTokuScoreLevelCompleted [i] = false;
					timeOfAnimationZvezdicaIzScore [i] = 0.0f;
					zvezdicaScore [i].SetActive (false);
				} else {
					// Sin(3.14 * progress) is 0 at launch, peaks halfway and is about 0 at
					// arrival. The arc term is also scaled by progress, so at progress 0.5 the X
					// offset is about half of AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME, to the
					// negative side.
					float pomakPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin (3.14f * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);

					trenutnaPozicijaZvezdiceIzScoreKoordinataX [i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-pomakPutanjeX + krajnjaPozicijaZvezdiceIzScoreKoordinataX [i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzScoreKoordinataY [i] = 544.0f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY [i] - 544.0f) * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

					zvezdicaScore [i].transform.localPosition = new Vector3 (trenutnaPozicijaZvezdiceIzScoreKoordinataX [i], trenutnaPozicijaZvezdiceIzScoreKoordinataY [i], 0);

					// Alpha falls from 1 to 0.5 over the flight, for example 0.75 halfway, so the
					// clamp at 0 is not reached while the star is shown.
					alphaZvezdiceIzScore [i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

					if (alphaZvezdiceIzScore [i] < 0.0f) {
						alphaZvezdiceIzScore [i] = 0.0f;
					}

					zvezdicaScore [i].GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore [i]);

				}
			}
		}


		// Time stars make the same flight, but they start at X 697 and bend with the opposite sign
		// of the arc.
		for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			if (animacijaUTokuTimeLevelCompleted [i]) {
				timeOfAnimationZvezdicaIzTime [i] += deltaTimeZaBrojPoena;

				if (timeOfAnimationZvezdicaIzTime [i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
					animacijaUTokuTimeLevelCompleted [i] = false;
					timeOfAnimationZvezdicaIzTime [i] = 0.0f;
					zvezdicaTime [i].SetActive (false);
				} else {
					float pomakPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin (3.14f * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);

					trenutnaPozicijaZvezdiceIzTimeKoordinataX [i] = 697.0f + (pomakPutanjeX + krajnjaPozicijaZvezdiceIzTimeKoordinataX [i] - 697.0f) * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzTimeKoordinataY [i] = 544.0f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY [i] - 544.0f) * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

					zvezdicaTime [i].transform.localPosition = new Vector3 (trenutnaPozicijaZvezdiceIzTimeKoordinataX [i], trenutnaPozicijaZvezdiceIzTimeKoordinataY [i], 0);

					alphaZvezdiceIzTime [i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

					if (alphaZvezdiceIzTime [i] < 0.0f) {
						alphaZvezdiceIzTime [i] = 0.0f;
					}

					zvezdicaTime [i].GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime [i]);

				}
			}
		}





		//KLJUCNI MOMENTI BROJA POENA FLOW VELIKIH ZVEZDICA PO ONOME STA JE IGRAC OSVOJIO
		if ((postavljenaZvezdica1 == false) && (brojPoenaIgracaLevelCompleted >= 1000) && (animiranjeZvezdice1UToku == false)) {
			brojZvezdica = 1;
			zvezdica1Velika.SetActive (true);

			timeOfAnimationZvezdica1 = 0.0f;

			sizeZvezdice1 = 0.0f;

			alphaZvezdice1 = 0.5f;

			animiranjeZvezdice1UToku = true;
		}

		// Growth lasts 0.5 seconds: at t 0.25 the scale is half of UVECANJE_ZVEZDICE123 and alpha
		// is 0.75. Past 0.5 the star is marked placed at full size and alpha 1, which stops both
		// blocks for this star until SetNaInicijalnoParametreVelikihZvezdica clears the flag.
		if ((postavljenaZvezdica1 == false) && (animiranjeZvezdice1UToku == true)) {

			timeOfAnimationZvezdica1 += deltaTimeZaBrojPoena;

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
				postavljenaZvezdica1 = true;
				sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 1.0f;
				animiranjeZvezdice1UToku = false;
			}

			zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice1);

			zvezdica1Velika.transform.localScale = new Vector3 (sizeZvezdice1, sizeZvezdice1, 1);
		}



		// The second and third big stars repeat these steps with their own thresholds and state. A
		// frame that crosses several thresholds starts several stars at once, and brojZvezdica
		// keeps the last one set.
		if ((postavljenaZvezdica2 == false) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE) && (animiranjeZvezdice2UToku == false)) {
			brojZvezdica = 2;
			zvezdica2Velika.SetActive (true);

			timeOfAnimationZvezdica2 = 0.0f;

			sizeZvezdice2 = 0.0f;

			alphaZvezdice2 = 0.5f;

			animiranjeZvezdice2UToku = true;
		}

		if ((postavljenaZvezdica2 == false) && (animiranjeZvezdice2UToku == true)) {

			timeOfAnimationZvezdica2 += deltaTimeZaBrojPoena;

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

			zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice2);

			zvezdica2Velika.transform.localScale = new Vector3 (sizeZvezdice2, sizeZvezdice2, 1);
		}


		if ((postavljenaZvezdica3 == false) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE) && (animiranjeZvezdice3UToku == false)) {
			brojZvezdica = 3;
			zvezdica3Velika.SetActive (true);

			timeOfAnimationZvezdica3 = 0.0f;

			sizeZvezdice3 = 0.0f;

			alphaZvezdice3 = 0.5f;

			animiranjeZvezdice3UToku = true;
		}

		if ((postavljenaZvezdica3 == false) && (animiranjeZvezdice3UToku == true)) {

			timeOfAnimationZvezdica3 += deltaTimeZaBrojPoena;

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

			zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice3);

			zvezdica3Velika.transform.localScale = new Vector3 (sizeZvezdice3, sizeZvezdice3, 1);
		}





		// These three scans rebuild the busy flags from scratch each frame, so a flag is true only
		// while at least one slot of that kind is active.
		animiranjeUTokuIzScore = false;

		for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			if (animacijaUTokuScoreLevelCompleted [i] == true) {
				animiranjeUTokuIzScore = true;
			}
		}

		animiranjeUTokuIzTime = false;

		for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			if (animacijaUTokuTimeLevelCompleted [i] == true) {
				animiranjeUTokuIzTime = true;
			}
		}
			
		cekamoPrikazPoena = false;

		for (int i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			if (uTokuVremeZaCekanjeZaPrikazPoena [i] == true) {
				cekamoPrikazPoena = true;
			}
		}
			
		textScore.text = Convert.ToString(brojPoenaKojiSePrikazujuUScore);
		textLevelCompleted.text = Convert.ToString(brojPoenaIgracaLevelCompleted);

		// The time readout is split by UKUPAN_BROJ_PREDMETA into a high and a low part. Each part
		// is then split by UKUPAN_BROJ_REDOVA_U_MENIJU into two digits, giving four digits with a
		// colon between the pairs.
		int minutiVreme = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
		int sekundiVreme = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;

		int cifraSekundiJedinice = sekundiVreme % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int cifraSekundiDesetice = sekundiVreme / UKUPAN_BROJ_REDOVA_U_MENIJU;

		int cifraMinutiJedinice = minutiVreme % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int cifraMinutiDesetice = minutiVreme / UKUPAN_BROJ_REDOVA_U_MENIJU;


		textTime.text = "Time:   " + Convert.ToString(cifraMinutiDesetice) + Convert.ToString(cifraMinutiJedinice) + ":" + Convert.ToString(cifraSekundiDesetice) + Convert.ToString(cifraSekundiJedinice);

		// Final points and star count are written to the current player fields only when no small
		// star, delay slot or big-star growth is active. The readout values themselves are not
		// checked here.
		if ((animiranjeUTokuIzScore == false) && (animiranjeUTokuIzTime == false) && (cekamoPrikazPoena == false) && (animiranjeZvezdice1UToku == false) && (animiranjeZvezdice2UToku == false) && (animiranjeZvezdice3UToku == false)) {
			allAnimationsFinished = true;
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		} else {
			allAnimationsFinished = false;
		}

		return (allAnimationsFinished);
	}

	/// <summary>
	/// Clears the placed and growing flags so the big stars can trigger again. Sizes and alphas are
	/// set to 1 here, but each trigger restarts its growth from scale 0 and alpha 0.5.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica () {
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
	/// When the OK button is the hovered object, switches it to its second sprite and returns true.
	/// Otherwise nothing changes, so MouseNotOverWatchOut is what restores the first sprite.
	/// </summary>
	public bool MouseOverWatchOut (GameObject objekatPodKursorom) {
		bool misJeIznadDugmeta;

		misJeIznadDugmeta = false;

		if (watchOutOK == objekatPodKursorom) {
			watchOutOK.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer> ().sprite;
			misJeIznadDugmeta = true;
		}

		return(misJeIznadDugmeta);
	}

	public void MouseNotOverWatchOut() {
		watchOutOK.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer> ().sprite;
	}

	/// <summary>
	/// Returns 1 when the clicked object is the OK button, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeWatchOut (GameObject kliknutiObjekat) {
		int okPritisnutaWatchOut;

		okPritisnutaWatchOut = 0;

		if (watchOutOK == kliknutiObjekat) {
			okPritisnutaWatchOut = 1;
		}

		return(okPritisnutaWatchOut);
	}


	/// <summary>
	/// Fade in and fade out both add to this timer and finish once it passes 0.25, so it must be
	/// reset before each fade. A fade out started with the timer already past 0.25 sets full
	/// transparency and returns true in its first frame.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero () {
		timeOfAnimationWatchOut = 0.0f;
	}

	public void SetTimeOfAnimationStrelicaToZero () {
		timeOfAnimationStrelica = 0.0f;
	}

	/// <summary>
	/// Brings the panel from transparent black to full color over 0.25 seconds. At t 0.1 the factor
	/// is 0.4: sprites get (0.4, 0.4, 0.4, 0.4), row 0 gets the heading color scaled by 0.4, and
	/// the other rows get the text color scaled the same way.
	/// </summary>
	public bool LevelFadeInWatchOut (Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool prelazSaFadeInWatchOutNaPrikaznDelo;

		prelazSaFadeInWatchOutNaPrikaznDelo = false;

		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;

		float procenatBoje = timeOfAnimationWatchOut / 0.25f;

		if (procenatBoje > 1.0f) {
			procenatBoje = 1.0f;
		}

		float procenatAlpha = procenatBoje;

		if (timeOfAnimationWatchOut > 0.25f) {
			prelazSaFadeInWatchOutNaPrikaznDelo = true;
		}

		watchOutPozadina.GetComponent<Renderer> ().material.color = new Color (procenatBoje, procenatBoje, procenatBoje, procenatAlpha);
		watchOutOK.GetComponent<Renderer> ().material.color = new Color (procenatBoje, procenatBoje, procenatBoje, procenatAlpha);
		watchOutStrelica.GetComponent<Renderer> ().material.color = new Color (procenatBoje, procenatBoje, procenatBoje, procenatAlpha);

		//ANIMIRANJE STRELICE
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		// The arrow bobs 20 units above and below WATCH_OUT_STRELICA_KOORDINATA_Y at fixed X 697.
		// It follows sin(10 t), one full cycle about every 0.63 seconds.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + (20.0f * Mathf.Sin (10.0f * timeOfAnimationStrelica));
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

		float kRed, kGreen, kBlue, kAlfa; 

		kRed = zavrsniColorNaslov.r * procenatBoje;
		kGreen = zavrsniColorNaslov.g * procenatBoje;
		kBlue = zavrsniColorNaslov.b * procenatBoje;
		kAlfa = zavrsniColorNaslov.a * procenatAlpha;

		textUMeniju[0].color = new Color (kRed, kGreen, kBlue, kAlfa);

		for (int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			kRed = zavrsniKolorText.r * procenatBoje;
			kGreen = zavrsniKolorText.g * procenatBoje;
			kBlue = zavrsniKolorText.b * procenatBoje;
			kAlfa = zavrsniKolorText.a * procenatAlpha;

			textUMeniju[i].color = new Color (kRed, kGreen, kBlue, kAlfa);
		}

		return (prelazSaFadeInWatchOutNaPrikaznDelo);
	}

	/// <summary>
	/// Mirrors the fade in: the factor falls as 1 - t/0.25, clamped at 0, and the arrow keeps
	/// bobbing while the panel vanishes.
	/// </summary>
	public bool LevelFadeOutWatchOut (Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool prelazSaFadeOutWatchOutNaIgricu;

		prelazSaFadeOutWatchOutNaIgricu = false;

		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;

		float procenatBoje = 1.0f - timeOfAnimationWatchOut / 0.25f;

		if (procenatBoje < 0.0f) {
			procenatBoje = 0.0f;
		}

		float procenatAlpha = procenatBoje;

		if (timeOfAnimationWatchOut > 0.25f) {
			prelazSaFadeOutWatchOutNaIgricu = true;
		}

		watchOutPozadina.GetComponent<Renderer> ().material.color = new Color (procenatBoje, procenatBoje, procenatBoje, procenatAlpha);
		watchOutOK.GetComponent<Renderer> ().material.color = new Color (procenatBoje, procenatBoje, procenatBoje, procenatAlpha);
		watchOutStrelica.GetComponent<Renderer> ().material.color = new Color (procenatBoje, procenatBoje, procenatBoje, procenatAlpha);

		//ANIMIRANJE STRELICE
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + (20.0f * Mathf.Sin (10.0f * timeOfAnimationStrelica));
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

		float kRed, kGreen, kBlue, kAlfa; 

		kRed = zavrsniColorNaslov.r * procenatBoje;
		kGreen = zavrsniColorNaslov.g * procenatBoje;
		kBlue = zavrsniColorNaslov.b * procenatBoje;
		kAlfa = zavrsniColorNaslov.a * procenatAlpha;

		textUMeniju[0].color = new Color (kRed, kGreen, kBlue, kAlfa);

		for (int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			kRed = zavrsniKolorText.r * procenatBoje;
			kGreen = zavrsniKolorText.g * procenatBoje;
			kBlue = zavrsniKolorText.b * procenatBoje;
			kAlfa = zavrsniKolorText.a * procenatAlpha;

			textUMeniju[i].color = new Color (kRed, kGreen, kBlue, kAlfa);
		}

		return (prelazSaFadeOutWatchOutNaIgricu);
	}



	/// <summary>
	/// Shows the panel objects and fills every menu row from stringoviZaWatchOut, so that array
	/// needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries. Row 0 takes the heading font size and
	/// the rest take the text size.
	/// </summary>
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText) {
		watchOutPozadina.SetActive (true);
		watchOutOK.SetActive (true);
		watchOutStrelica.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);

		//STRINGOVI

		for (int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju [i].text = stringoviZaWatchOut [i];

			//font size
			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju [i].fontSize = fontSizeText;
			}


		}

		// Rows 0 to 4 go to X 687 at set heights, and rows 5 to 9 go to the local origin. These
		// ten fixed indexes need textUMeniju to hold at least ten rows.
		textUMeniju [0].transform.localPosition = new Vector3 (687.0f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1.0f);
		textUMeniju [1].transform.localPosition = new Vector3 (687.0f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju [2].transform.localPosition = new Vector3 (687.0f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju [3].transform.localPosition = new Vector3 (687.0f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju [4].transform.localPosition = new Vector3 (687.0f, -20, 1.0f);
		textUMeniju [5].transform.localPosition = new Vector3 (0, 0, 1.0f);
		textUMeniju [6].transform.localPosition = new Vector3 (0, 0, 1.0f);
		textUMeniju [7].transform.localPosition = new Vector3 (0, 0, 1.0f);
		textUMeniju [8].transform.localPosition = new Vector3 (0, 0, 1.0f);
		textUMeniju [9].transform.localPosition = new Vector3 (0, 0, 1.0f);
	}

	/// <summary>
	/// Hides the panel objects but leaves the menu row texts and colors as they are.
	/// </summary>
	public void DeaktivirajWatchOut () {
		watchOutPozadina.SetActive (false);
		watchOutOK.SetActive (false);
		watchOutStrelica.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
	}

	/// <summary>
	/// Sets every panel sprite and menu row to transparent black, the same state the fade in
	/// produces at timer 0.
	/// </summary>
	public void ZatamniWatchOut () {
		watchOutPozadina.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		watchOutOK.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		watchOutStrelica.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);

		for (int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
	}

	/// <summary>
	/// Moves the arrow with the same bob as during the fades, without touching colors or the panel
	/// timer.
	/// </summary>
	public void AnimirajStrelicuWatchOut () {
		timeOfAnimationStrelica += Time.deltaTime;

		//ANIMIRANJE STRELICE
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + (20.0f * Mathf.Sin (10.0f * timeOfAnimationStrelica));
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
	}

	//RELAXED MODE KODIRANJE
	public bool MouseOverRelaxedMode (GameObject objekatPodKursorom) {
		bool misJeIznadDugmeta;

		misJeIznadDugmeta = false;

		if (relaxedModeOK == objekatPodKursorom) {
			relaxedModeOK.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer> ().sprite;
			misJeIznadDugmeta = true;
		}

		return(misJeIznadDugmeta);
	}

	public void MouseNotOverRelaxedMode() {
		relaxedModeOK.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer> ().sprite;
	}

	/// <summary>
	/// Returns 1 for a click on relaxedModeOK, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode (GameObject kliknutiObjekat) {
		int opcijaRelaxedMode;

		opcijaRelaxedMode = 0;

		if (relaxedModeOK == kliknutiObjekat) {
			opcijaRelaxedMode = 1;
		}

		return(opcijaRelaxedMode);
	}


	/// <summary>
	/// LevelFadeInRelaxedMode adds to this timer and finishes past 0.25, so it must be reset before
	/// each fade in.
	/// </summary>
	public void SetTimeOfAnimationRelaxedModeToZero () {
		timeOfAnimationRelaxedMode = 0.0f;
	}


	/// <summary>
	/// Same 0.25-second fade as the WatchOut panel, but with no arrow. It also tints every Image
	/// found under slikaZaLevelTimedRelaxedMode.
	/// </summary>
	public bool LevelFadeInRelaxedMode (Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool prelazSaFadeInRelaxedModeNaPrikaznDelo;

		prelazSaFadeInRelaxedModeNaPrikaznDelo = false;

		timeOfAnimationRelaxedMode += Time.deltaTime;

		float procenatBoje = timeOfAnimationRelaxedMode / 0.25f;

		if (procenatBoje > 1.0f) {
			procenatBoje = 1.0f;
		}

		float procenatAlpha = procenatBoje;

		if (timeOfAnimationRelaxedMode > 0.25f) {
			prelazSaFadeInRelaxedModeNaPrikaznDelo = true;
		}

		relaxedModePozadina.GetComponent<Renderer> ().material.color = new Color (procenatBoje, procenatBoje, procenatBoje, procenatAlpha);
		relaxedModeOK.GetComponent<Renderer> ().material.color = new Color (procenatBoje, procenatBoje, procenatBoje, procenatAlpha);

		// The Image list is fetched again on every call and stored in the images field.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (Image item in images)
		{

			item.color = new Color(procenatBoje, procenatBoje, procenatBoje, procenatAlpha);
		}

		float kRed, kGreen, kBlue, kAlfa; 

		kRed = zavrsniColorNaslov.r * procenatBoje;
		kGreen = zavrsniColorNaslov.g * procenatBoje;
		kBlue = zavrsniColorNaslov.b * procenatBoje;
		kAlfa = zavrsniColorNaslov.a * procenatAlpha;

		textUMeniju[0].color = new Color (kRed, kGreen, kBlue, kAlfa);

		for (int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			kRed = zavrsniKolorText.r * procenatBoje;
			kGreen = zavrsniKolorText.g * procenatBoje;
			kBlue = zavrsniKolorText.b * procenatBoje;
			kAlfa = zavrsniKolorText.a * procenatAlpha;

			textUMeniju[i].color = new Color (kRed, kGreen, kBlue, kAlfa);
		}

		return (prelazSaFadeInRelaxedModeNaPrikaznDelo);
	}




}
