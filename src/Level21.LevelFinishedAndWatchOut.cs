/*
 * Runs the end-of-level score tally and shows and fades two popup panels, one with a title, text
 * rows and a bobbing arrow, the other with an OK button and child images.
 * LevelFinishedAnimirajPrebacivanjePoena is called once per frame. It drains the shown score, and
 * then in timed mode the shown time, into a delayed total, flies small stars toward one of three
 * targets, and grows up to three large stars as the total passes each threshold. Before the first
 * call, SetNaInicijalnoParametreVelikihZvezdica has to clear the large-star flags. Each fade
 * method advances its own timer, so the matching SetTimeOfAnimation...ToZero call has to come
 * before it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public partial class Level21 : MonoBehaviour
{
		/// <summary>
		/// Call once per frame. It returns true on the first frame when no delayed points, flying
		/// stars or growing large stars remain, and that frame also copies the total and star count
		/// into the currentPlayer fields.
		/// </summary>
		public bool LevelFinishedAnimirajPrebacivanjePoena()// parametar nam je boolean koji se vraca kad se animacija zavrsi ukoliko je true animacija je zavrsena
		{
		bool vratiDaAnimacijaJeZavrsena = false;

		// Read once so the transfer, every delay slot and every star animation advance by the same
		// step in this frame.
		float deltaTime = Time.deltaTime;
		//prvo zavrsavamo sa predmetima koji su trosili score od 4000
		int prebaciNaLevelCompleted = (int)(BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * deltaTime);
		// The per-frame amount is rate times deltaTime, truncated to int; with a rate of 1000 and
		// deltaTime 0.016 that is 16, clamped so the shown score never goes below zero.
		if (prebaciNaLevelCompleted > brojPoenaKojiSePrikazujuUScore) prebaciNaLevelCompleted = brojPoenaKojiSePrikazujuUScore;
		brojPoenaKojiSePrikazujuUScore -= prebaciNaLevelCompleted;
		ukupanPrebaceniBrojPoena += prebaciNaLevelCompleted;
		if (prebaciNaLevelCompleted > 0)
		{
			// The points are not credited yet: they wait one star-flight time plus this frame's
			// step, so the total rises about when a star launched now lands.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = prebaciNaLevelCompleted;
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
			indexZaCekanje++;
		}
		else if (currentPlayerTimedRelaxedMode == 0)
		{
			// Runs when no score moved this frame in timed mode; the delay is written here but the
			// slot is kept only if some time actually moves.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
			int prebaciVremeNaLevelCompleted = (int)(VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * deltaTime);
			if (prebaciVremeNaLevelCompleted > vremeKojeSePrikazujeUTime) prebaciVremeNaLevelCompleted = vremeKojeSePrikazujeUTime;
			vremeKojeSePrikazujeUTime -= prebaciVremeNaLevelCompleted;
			if (prebaciVremeNaLevelCompleted > 0)
			{
				// Each unit of shown time is worth BROJ_POENA_ZA_JEDNU_SEKUNDU points; these feed
				// the star thresholds through ukupanPrebaceniBrojPoena, not the shown score.
				prebaciNaLevelCompleted = prebaciVremeNaLevelCompleted * BROJ_POENA_ZA_JEDNU_SEKUNDU;
				ukupanPrebaceniBrojPoena += prebaciNaLevelCompleted;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = prebaciNaLevelCompleted;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				indexZaCekanje++;
			}
		}

		// All MAX_BROJ_FREJMOVA_ZA_CEKANJE slots are scanned because indexZaCekanje only grows, so a
		// slot is never reused within one run of this screen.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			if (uTokuVremeZaCekanjeZaPrikazPoena[i])
			{
				// Once a slot's delay falls below zero, its points join the displayed total and
				// the slot goes idle.
				vremeCekanjaZaPrikazPoena[i] -= deltaTime;
				if (vremeCekanjaZaPrikazPoena[i] < 0)
				{
					vremeCekanjaZaPrikazPoena[i] = 0;
					uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
					brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
					brojPoenaKojiPrebacujemoUFrame[i] = 0;
				}
			}
		}

		// One shared countdown spaces launches from both the score and the time pools.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= deltaTime;

		//ciklicno punimo zvezdice na putanju bilo da su poeni, odnosno vreme ili neki spoj.
		if (brojPoenaKojiSePrikazujuUScore > 0) //mi prvo punimo star ion nzvezdicice koje pokazuju miezostale poene.
		{
			if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
			{
				// At most one new star leaves every 0.1 seconds, whatever the frame rate.
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				// Incremented before use, so the score star slots start one past the starting
				// index.
				indexPoslednjeIspusteneZvezdiceScore++;
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
				//sada jos samo moramo da odredimo gde se nalazi zvezdica koja ce da ode u te tri pozicije
				if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
				}
				// The target depends on points moved so far, not on points credited: with
				// thresholds of 1000 and 2000, a total of 1500 sends the star to (0, 0), and 2500
				// sends it to the third position.
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
				}
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
				}
			}
		}

		else if (currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0) //timed mode
		{
			//u protivnom, odnosno ako nul azvezdica iz score-a zvezdice iz time-a.
			if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
			{
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				// Unlike the score stars, the time star slot is used first and incremented
				// afterward.
				animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
				zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
				//sada jos samo moramo da odredimo gde se nalazi zvezdica koja ce da ode u te tri pozicije
				if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
				}
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
				}
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
				}
				indexPoslednjeIspusteneZvezdiceTime++;
			}
		}

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			if (animacijaUTokuScoreLevelCompleted[i])
			{
				// A star is hidden and its slot freed once its flight time passes the shared
				// flight duration.
				timeOfAnimationZvezdicaIzScore[i] += deltaTime;
				if (timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{
					animacijaUTokuScoreLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzScore[i] = 0.0f;
					zvezdicaScore[i].SetActive(false);
				}
				else
				{
					//najpre se mora napraviti trenutna pozicija u parabolicnoj kretnji
					// The sine over 0..3.14 rises and falls back near zero at the end of the
					// flight, bending the path into an arc.
					float bocniPomeraj = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);

					// X moves linearly from the start to the target, plus a sideways sine term
					// scaled by the same fraction; at half time sin(1.57) is about 1, so the star
					// sits half an amplitude off the straight line.
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-bocniPomeraj +
																		 krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] -
																		 POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X)
																		 * timeOfAnimationZvezdicaIzScore[i] /
																		 UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0.0f);
					// Alpha falls linearly from 1.0 to 0.5 over the flight, so the clamp at zero
					// never fires within the flight time.
					alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if (alphaZvezdiceIzScore[i] < 0.0f) alphaZvezdiceIzScore[i] = 0.0f;
					zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);
				}
			}
		}

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			if (animacijaUTokuTimeLevelCompleted[i])
			{
				timeOfAnimationZvezdicaIzTime[i] += deltaTime;
				if (timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{
					animacijaUTokuTimeLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzTime[i] = 0.0f;
					zvezdicaTime[i].SetActive(false);
				}
				else
				{
					//najpre se mora napraviti trenutna pozicija u parabolicnoj kretnji
					float bocniPomeraj = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					// Time stars start from x 697 and add the sideways term where score stars
					// subtract it, so the two streams bow to opposite sides; both start at y 544.
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f + (bocniPomeraj +
																		 krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] -
																		 697.0f)
																		 * timeOfAnimationZvezdicaIzTime[i] /
																		 UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f +
																		(krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] -
																		 544.0f) *
																		 timeOfAnimationZvezdicaIzTime[i] /
																		 UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0.0f);
					alphaZvezdiceIzTime[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if (alphaZvezdiceIzTime[i] < 0.0f) alphaZvezdiceIzTime[i] = 0.0f;
					zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);
				}
			}
		}

		////////ovde vidimo da li je osvojena neka zvezdica i zvezdica

		if (!postavljenaZvezdica1 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && !animiranjeZvezdice1UToku)
		{
			// Starts the first large star once the credited total reaches the one-star threshold;
			// the flag check stops it from restarting each frame.
			brojZvezdica = 1;
			zvezdica1Velika.SetActive(true);
			timeOfAnimationZvezdica1 = 0.0f;
			sizeZvezdice1 = 0.0f;
			alphaZvezdice1 = 0.5f;
			animiranjeZvezdice1UToku = true;
		}
		if (!postavljenaZvezdica1 && animiranjeZvezdice1UToku)
		{
			timeOfAnimationZvezdica1 += deltaTime;
			// Grows for 0.5 seconds: at 0.25 seconds the scale is half of UVECANJE_ZVEZDICE123 and
			// alpha is 0.75; after that both are fixed at full and the star counts as placed.
			if (timeOfAnimationZvezdica1 <= 0.5f)
			{
				sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
				if (sizeZvezdice1 > UVECANJE_ZVEZDICE123) sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
				if (alphaZvezdice1 > 1.0f) alphaZvezdice1 = 1.0f;
			}
			else
			{
				postavljenaZvezdica1 = true;
				sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 1.0f;
				animiranjeZvezdice1UToku = false;
			}
			zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice1);
			zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1.0f);
		}

		// The three thresholds are checked on their own, so a large jump can start two or three
		// large stars in the same frame, and brojZvezdica ends at the highest one reached.
		if (!postavljenaZvezdica2 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !animiranjeZvezdice2UToku)
		{
			brojZvezdica = 2;
			zvezdica2Velika.SetActive(true);
			timeOfAnimationZvezdica2 = 0.0f;
			sizeZvezdice2 = 0.0f;
			alphaZvezdice2 = 0.5f;
			animiranjeZvezdice2UToku = true;
		}
		if (!postavljenaZvezdica2 && animiranjeZvezdice2UToku)
		{
			timeOfAnimationZvezdica2 += deltaTime;
			if (timeOfAnimationZvezdica2 <= 0.5f)
			{
				sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
				if (sizeZvezdice2 > UVECANJE_ZVEZDICE123) sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
				if (alphaZvezdice2 > 1.0f) alphaZvezdice2 = 1.0f;
			}
			else
			{
				postavljenaZvezdica2 = true;
				sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = 1.0f;
				animiranjeZvezdice2UToku = false;
			}
			zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice2);
			zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1.0f);
		}

		if (!postavljenaZvezdica3 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !animiranjeZvezdice3UToku)
		{
			brojZvezdica = 3;
			zvezdica3Velika.SetActive(true);
			timeOfAnimationZvezdica3 = 0.0f;
			sizeZvezdice3 = 0.0f;
			alphaZvezdice3 = 0.5f;
			animiranjeZvezdice3UToku = true;
		}
		if (!postavljenaZvezdica3 && animiranjeZvezdice3UToku)
		{
			timeOfAnimationZvezdica3 += deltaTime;
			if (timeOfAnimationZvezdica3 <= 0.5f)
			{
				sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
				if (sizeZvezdice3 > UVECANJE_ZVEZDICE123) sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
				if (alphaZvezdice3 > 1.0f) alphaZvezdice3 = 1.0f;
			}
			else
			{
				postavljenaZvezdica3 = true;
				sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = 1.0f;
				animiranjeZvezdice3UToku = false;
			}
			zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice3);
			zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1.0f);
		}

		//////////////////////sada pogledamo 6 slucajeva da li jos animiramo zvezdicu, prekidamo!
		animiranjeUTokuIzScore = false;
		// These flags are rebuilt from scratch each frame by scanning every slot, so an in-flight
		// star or pending slot anywhere keeps the tally running.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
			if (animacijaUTokuScoreLevelCompleted[i]) animiranjeUTokuIzScore = true;

		animiranjeUTokuIzTime = false;
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
			if (animacijaUTokuTimeLevelCompleted[i]) animiranjeUTokuIzTime = true;

		cekamoPrikazPoena = false;
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
			if (uTokuVremeZaCekanjeZaPrikazPoena[i]) cekamoPrikazPoena = true;

		textScore.text = Convert.ToString(brojPoenaKojiSePrikazujuUScore);
		textLevelCompleted.text = Convert.ToString(brojPoenaIgracaLevelCompleted);
		// The shown time is split into a quotient and remainder by UKUPAN_BROJ_PREDMETA, and each
		// part into two pieces by UKUPAN_BROJ_REDOVA_U_MENIJU, which are written side by side
		// around a colon.
		int minutTimer = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
		int preostaleSekudeIzMinuta = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;
		int cifra1preostale = preostaleSekudeIzMinuta % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int cifra10preostale = preostaleSekudeIzMinuta / UKUPAN_BROJ_REDOVA_U_MENIJU;
		int cifra1Minute = minutTimer % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int cifra10Minute = minutTimer / UKUPAN_BROJ_REDOVA_U_MENIJU;
		textTime.text = "Time:   " + Convert.ToString(cifra10Minute) + Convert.ToString(cifra1Minute) + ":" + Convert.ToString(cifra10preostale) + Convert.ToString(cifra1preostale);

		// Remaining shown score or time is not checked directly; only pending slots, flights and
		// large-star growth hold the tally open.
		if (!animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku)
		{
			vratiDaAnimacijaJeZavrsena = true;
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		}
		else
		{
			vratiDaAnimacijaJeZavrsena = false;
		}

		return vratiDaAnimacijaJeZavrsena;
	}


	/// <summary>
	/// Clears the placed and animating flags; without this, stars placed in an earlier run would
	/// never animate again because the checks above skip placed stars.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica()
	{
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
	/// Swaps the OK button to its second sprite only when the object under the cursor is that
	/// button; a false result leaves the sprite unchanged, so the caller restores it with
	/// MouseNotOverWatchOut.
	/// </summary>
	public bool MouseOverWatchOut(GameObject objekatPodKursorom)//dokazano da radijo je za level
	{
		bool mouseOverWatchOut = false;

		if (watchOutOK == objekatPodKursorom)
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverWatchOut = true;
		}
	return mouseOverWatchOut;
	}

	/// <summary>
	/// Puts back the first sprite unconditionally, so it can be called every frame the cursor is
	/// elsewhere.
	/// </summary>
	public void MouseNotOverWatchOut() { watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite; }

	/// <summary>
	/// Returns 1 only when the clicked object is the OK button itself, and 0 for anything else,
	/// including null.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject kliknutiObjekat)
	{
		int pritisnutoJednoOdDugmiciaWatchOut = 0;

		if (watchOutOK == kliknutiObjekat) pritisnutoJednoOdDugmiciaWatchOut = 1;

		return pritisnutoJednoOdDugmiciaWatchOut;
	}



	/// <summary>
	/// Fade-in and fade-out share this timer, so it has to be reset before each of them.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0.0f;
	}

	/// <summary>
	/// Resets the arrow's bob phase, which the fades and AnimirajStrelicuWatchOut all advance.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0.0f;
	}

	/// <summary>
	/// Brightness and alpha climb together from 0 to 1 over 0.25 seconds and are applied to the
	/// background, the OK button and the arrow as a grey-to-white tint.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiDaLiJeAnimacijaZavrsena = false;

		timeOfAnimationWatchOut += Time.deltaTime; //ovo je gore deo tamno plava
		timeOfAnimationStrelica += Time.deltaTime;
		float osvetljenje = timeOfAnimationWatchOut / 0.25f; //ove dve promenljive imaju iste vrednosti ali menjam samo intenzitet koji je unutar 0, 1 a drugi 0, 1/x
		if (osvetljenje > 1.0f) osvetljenje = 1.0f;
		float alpha = osvetljenje;

		// The frame that returns true already draws at full brightness because of the clamp above.
		if (timeOfAnimationWatchOut > 0.25f) vratiDaLiJeAnimacijaZavrsena = true;

		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		// The arrow stays at x 697 and bobs 20 units above and below its base y, with a period of
		// about 0.63 seconds from sin(10t).
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

		// Row 0 uses the title color and the other rows use the text color, each scaled by the
		// same brightness, so they reach exactly the passed colors at the end.
		float redFade = zavrsniColorNaslov.r * osvetljenje;
		float greenFade = zavrsniColorNaslov.g * osvetljenje;
		float blueFade = zavrsniColorNaslov.b * osvetljenje;
		float alphaFade = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color(redFade, greenFade, blueFade, alphaFade);

		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			redFade = zavrsniKolorText.r * osvetljenje;
			greenFade = zavrsniKolorText.g * osvetljenje;
			blueFade = zavrsniKolorText.b * osvetljenje;
			alphaFade = zavrsniKolorText.a * alpha;
			textUMeniju[i].color = new Color(redFade, greenFade, blueFade, alphaFade);
		}
	return vratiDaLiJeAnimacijaZavrsena;
	}

	//ovom funkcijom se utamnjuje panel za yes no i on time ide na nules sto ima isto vreme ko i expand
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiDaLiJeAnimacijaZavrsena = false;

		timeOfAnimationWatchOut += Time.deltaTime; //ovo je gore deo tamno plava
		timeOfAnimationStrelica += Time.deltaTime;
		float osvetljenje = 1.0f - timeOfAnimationWatchOut / 0.25f; //ove dve promenljive imaju iste vrednosti ali menjam samo intenzitet koji je unutar 0, 1 a drugi 0, 1/x
		if (osvetljenje < 0.0f) osvetljenje = 0.0f;
		float alpha = osvetljenje;

		// Mirrors the fade-in: brightness goes from 1 to 0 over 0.25 seconds on the same timer, so
		// the timer has to be zeroed first.
		if (timeOfAnimationWatchOut > 0.25f) vratiDaLiJeAnimacijaZavrsena = true;

		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

		float redFade = zavrsniColorNaslov.r * osvetljenje;
		float greenFade = zavrsniColorNaslov.g * osvetljenje;
		float blueFade = zavrsniColorNaslov.b * osvetljenje;
		float alphaFade = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color(redFade, greenFade, blueFade, alphaFade);

		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			redFade = zavrsniKolorText.r * osvetljenje;
			greenFade = zavrsniKolorText.g * osvetljenje;
			blueFade = zavrsniKolorText.b * osvetljenje;
			alphaFade = zavrsniKolorText.a * alpha;
			textUMeniju[i].color = new Color(redFade, greenFade, blueFade, alphaFade);
		}
	return vratiDaLiJeAnimacijaZavrsena;
	}

	/// <summary>
	/// stringoviZaWatchOut needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, and textUMeniju
	/// needs at least ten, because rows 0 to 9 are indexed directly.
	/// </summary>
	public void AktivirajWatchOut(string []stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
	{
		watchOutPozadina.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutStrelica.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].text = stringoviZaWatchOut[i];
			// Only row 0 gets the title font size, and every other row gets the text size.
			if(i == 0) textUMeniju[i].fontSize = fontSizeNaslov;
			else textUMeniju[i].fontSize = fontSizeText;
		}

		// Rows 0 to 4 are stacked at x 687 using the panel's row coordinates.
		textUMeniju[0].transform.localPosition = new Vector3(687.0f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(687.0f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(687.0f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(687.0f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(687.0f, WATCH_OUT_CETVRTI_RED_KOORDINATA_Y, 1.0f);
		// Rows 5 to 9 are moved to the origin; their text is still set by the loop above.
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	}

	/// <summary>
	/// Hides the panel objects but leaves the text rows as they are.
	/// </summary>
	public void DeaktivirajWatchOut()
	{
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	/// <summary>
	/// Makes everything fully transparent black, so a following fade-in starts from invisible and
	/// does not flash at the last colors.
	/// </summary>
	public void ZatamniWatchOut()
	{
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		for(int i = 0;  i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
	}

	/// <summary>
	/// Keeps the arrow bobbing while the panel stays fully visible between fade-in and fade-out,
	/// continuing the same phase timer.
	/// </summary>
	public void AnimirajStrelicuWatchOut()
	{
		timeOfAnimationStrelica += Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
	}



    /// <summary>
    /// Same hover pattern as the other panel: the second sprite is shown on hover, and restoring
    /// the first is left to MouseNotOverRelaxedMode.
    /// </summary>
    public bool MouseOverRelaxedMode(GameObject objekatPodKursorom)//dokazano da radijo je za level
    {
        bool mouseOverRelaxedMode = false;

        if (relaxedModeOK == objekatPodKursorom)
        {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverRelaxedMode = true;
        }
        return mouseOverRelaxedMode;
    }

    public void MouseNotOverRelaxedMode() { relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite; }

    /// <summary>
    /// Returns 1 only for a click on this panel's OK button.
    /// </summary>
    public int PritisnutoDugmeRelaxedMode(GameObject kliknutiObjekat)
    {
        int pritisnutoJednoOdDugmiciaRelaxedMode = 0;

        if (relaxedModeOK == kliknutiObjekat) pritisnutoJednoOdDugmiciaRelaxedMode = 1;

        return pritisnutoJednoOdDugmiciaRelaxedMode;
    }


    /// <summary>
    /// Only the fade-in uses this timer here, so it has to be zeroed before each fade-in.
    /// </summary>
    public void SetTimeOfAnimationRelaxedModeToZero()
    {
        timeOfAnimationRelaxedMode = 0.0f;
    }


    /// <summary>
    /// A 0.25-second fade-in like the other panel's, but with no arrow; it also tints every Image
    /// under slikaZaLevelTimedRelaxedMode.
    /// </summary>
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool vratiDaLiJeAnimacijaZavrsena = false;

        timeOfAnimationRelaxedMode += Time.deltaTime;
        float osvetljenje = timeOfAnimationRelaxedMode / 0.25f; //ove dve promenljive imaju iste vrednosti ali menjam samo intenzitet koji je unutar 0, 1 a drugi 0, 1/x
        if (osvetljenje > 1.0f) osvetljenje = 1.0f;
        float alpha = osvetljenje;

        if (timeOfAnimationRelaxedMode > 0.25f) vratiDaLiJeAnimacijaZavrsena = true;

        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        // The child images are fetched again each frame and stored in the images field, so images
        // added or removed under that object are picked up on the next frame.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach(Image image in images)
            image.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);

        {
            float redFade = zavrsniColorNaslov.r * osvetljenje;
            float greenFade = zavrsniColorNaslov.g * osvetljenje;
            float blueFade = zavrsniColorNaslov.b * osvetljenje;
            float alphaFade = zavrsniColorNaslov.a * alpha;
            textUMeniju[0].color = new Color(redFade, greenFade, blueFade, alphaFade);
        }

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            float redFade = zavrsniKolorText.r * osvetljenje;
            float greenFade = zavrsniKolorText.g * osvetljenje;
            float blueFade = zavrsniKolorText.b * osvetljenje;
            float alphaFade = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(redFade, greenFade, blueFade, alphaFade);
        }

        return vratiDaLiJeAnimacijaZavrsena;
    }




}
