/*
 * Runs the Level03 end-of-level screen and its watch-out popup. A reset pair prepares shared
 * fields: PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished for the flying stars and
 * point transfer, and SetNaInicijalnoParametreVelikihZvezdica for the three big stars. After that,
 * LevelFinishedAnimirajPrebacivanjePoena is called once per frame. It drains the displayed score,
 * and in timed mode the displayed time, into a running total, sends small stars toward big-star
 * slots, and credits each batch after one star's flight time. It grows a big star as each
 * threshold is reached and returns true once nothing is moving. The popup pairs zeroed timers with
 * per-frame fade calls and with hover and click tests for its OK button.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level03 : MonoBehaviour
{
	/// <summary>
	/// Hides each object of the level-finished screen, including every small score and time star up
	/// to its array limit, so none shows until the animation reactivates them one at a time.
	/// </summary>
	public void	DeaktivirajLevelFinished()
	{
		levelFinishedPozadina.SetActive(false);

		levelFinishedContinue.SetActive(false);

		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);

		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);

		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		 zvezdicaScore[i].SetActive(false);

		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		 zvezdicaTime[i].SetActive(false);

		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	public void ZatamniLevelFinished()
	{
		// Every renderer and text here is set to black with zero alpha; only colour changes, and
		// active state is left as it is.
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		textLevelCompleted.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		for(int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		 textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
	}

	/// <summary>
	/// Must run before the first per-frame call of LevelFinishedAnimirajPrebacivanjePoena: it
	/// zeroes the running and credited totals and the wait slots, and parks every small star at its
	/// start point with full alpha.
	/// </summary>
	public void	PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
	{
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime  = false;

		// The displayed counters are drained each frame, while the currentPlayer values stay
		// untouched until the per-frame method finishes.
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

		brojPoenaIgracaLevelCompleted = 0;
		ukupanPrebaceniBrojPoena      = 0;

		// indexZaCekanje is the next free wait slot; the per-frame method claims one slot upward
		// from here for each frame that moves points.
		indexZaCekanje = 0;

		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime  = 0;

		for(int i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			vremeCekanjaZaPrikazPoena[i]  = 0.0f;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame[i]   = 0;
		}

		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuScoreLevelCompleted[i]        = false;
			alphaZvezdiceIzScore[i]                     = 1.0f;
			timeOfAnimationZvezdicaIzScore[i]           = 0.0f;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
		}

		// Star 0 is launched here, which is why the per-frame method pre-increments the score star
		// index before launching each next one.
		zvezdicaScore[0].SetActive(true);
		animacijaUTokuScoreLevelCompleted[0] = true;

		// The next small star, score or time, is released when this 0.1 s countdown runs out.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

		// The first target is the one-star slot because the running total is still zero.
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;

		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuTimeLevelCompleted[i]        = false;
			alphaZvezdiceIzTime[i]                     = 1.0f;
			timeOfAnimationZvezdicaIzTime[i]           = 0.0f;
			// Time stars start from x 697 instead of the score stars' start X, both at y 544.
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
		}
	}

	/// <summary>
	/// Per-frame step of the level-finished screen; returns true only on a frame when no small star
	/// flies, no batch waits to be credited and no big star is growing, and on that frame copies
	/// the credited points and star count to the player.
	/// </summary>
	public bool	LevelFinishedAnimirajPrebacivanjePoena()
	{
		bool retVal;
		retVal = false;

		float dt;
		dt = Time.deltaTime;

		// Points moved per frame scale with frame time and are truncated: a rate of 1000 per
		// second at dt 0.016 would move 16 points; the clamp keeps the displayed score from going
		// below zero, so the last frame moves only what is left.
		int brojPoenaUFrejmu = (int)(BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU*dt);
		if(brojPoenaUFrejmu > brojPoenaKojiSePrikazujuUScore)
		 brojPoenaUFrejmu = brojPoenaKojiSePrikazujuUScore;

		brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - brojPoenaUFrejmu;
		ukupanPrebaceniBrojPoena       = ukupanPrebaceniBrojPoena + brojPoenaUFrejmu;

		// A frame that moves points claims one wait slot; the points go into the running total now
		// but into the credited total only when the slot's timer expires.
		if(brojPoenaUFrejmu > 0)
		{
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + dt; // postavljamo sa +dt zato se u ovom frejmu smanjuje za dt
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje]   = brojPoenaUFrejmu;
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
			indexZaCekanje++;
		}
		else // ovde rovera da li je preostalo vreme vece od nule i rovera da li je pocelo animiranje jedne zvezdice
		{
			// Reached on any frame where no score points moved, such as once the displayed score
			// is empty.
			if(currentPlayerTimedRelaxedMode == 0) // ovde se sabira preostalo vreme samo u timed mode
			{

			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + dt; // postavljamo sa +dt zato se u ovom frejmu smanjuje za dt

			// Seconds are truncated and clamped like the points above; if
			// BROJ_POENA_ZA_JEDNU_SEKUNDU were 50, 3 seconds converted in one frame would add 150
			// points to the running total.
			int brojSekundiUFrejmu = (int)(VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU*dt);
			if(brojSekundiUFrejmu > vremeKojeSePrikazujeUTime)
			 brojSekundiUFrejmu = vremeKojeSePrikazujeUTime;

			vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - brojSekundiUFrejmu;
			// Converted seconds are credited whenever any were converted this frame, including the
			// frame that drains the displayed time to zero.
			if(brojSekundiUFrejmu > 0)
			{
				brojPoenaUFrejmu = brojSekundiUFrejmu * BROJ_POENA_ZA_JEDNU_SEKUNDU;
				ukupanPrebaceniBrojPoena               = ukupanPrebaceniBrojPoena + brojPoenaUFrejmu;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaUFrejmu;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				indexZaCekanje++;
			}

			}
		}

		// cekamo da zvezdicice dodju do cilja i tek onda dodajemo u currentPlayer broj poena
		for(int i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			// A batch is credited on the first frame its timer goes negative, so it lands about
			// one star flight time after its points left the score.
			if(uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
			{
				vremeCekanjaZaPrikazPoena[i] = vremeCekanjaZaPrikazPoena[i] - dt;
				if(vremeCekanjaZaPrikazPoena[i] < 0.0f)
				{
					vremeCekanjaZaPrikazPoena[i] = 0.0f;
					uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
					brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame[i]; // cekamo dok zvezdica ne padne i tek onda dodajemo u currentPlayerBrojPenoa
					brojPoenaKojiPrebacujemoUFrame[i] = 0;
				}
			}
		}

		// The release countdown ticks every frame, even after both displayed counters are empty.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - dt;

		// Score stars are released while any displayed score remains; time stars only after that,
		// in timed mode, while displayed time remains.
		if(brojPoenaKojiSePrikazujuUScore > 0)
		{
			if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)
			{
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

				// Pre-incremented because star 0 was launched during setup.
				indexPoslednjeIspusteneZvezdiceScore++;
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);

				// The target follows the running total, not the credited one: up to
				// BROJ_POENA_JEDNA_ZVEZDICA the star heads for the first big-star slot, up to
				// BROJ_POENA_DVE_ZVEZDICE for (0, 0), and above that for the third slot.
				if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
				}
				if((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE))
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
				}
				if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
				}
			}
		}
		else if((currentPlayerTimedRelaxedMode == 0) && (vremeKojeSePrikazujeUTime > 0))
		{
			if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)
			{
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

				// The time index is used first and incremented afterwards, since no time star is
				// launched during setup.
				animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
				zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);

				if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
				}
				if((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE))
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
				}
				if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
				}
				indexPoslednjeIspusteneZvezdiceTime++;
			}
		}

		// Each flying score star moves for UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME
		// seconds, then is hidden and its flag cleared.
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			if(animacijaUTokuScoreLevelCompleted[i] == true)
			{
				timeOfAnimationZvezdicaIzScore[i] = timeOfAnimationZvezdicaIzScore[i] + dt;
					
				if(timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{
					animacijaUTokuScoreLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzScore[i] = 0.0f;
					zvezdicaScore[i].SetActive(false);
				}
				else
				{
					// The sine term bends the path: zero at the start, largest halfway, near zero
					// at the end since 3.14 is just under pi; at t = T/2, x = start + (target -
					// start)/2 - A/2, so the star swings A/2 off the straight line.
					float razmackOdPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / (1.0f * UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME));
							
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + 
						                                           (-razmackOdPutanjeX + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / (1.0f * UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					// Y moves linearly from 544 to the target's Y.
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzScore[i] / (1.0f *  UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0.0f);

					// Alpha falls linearly from 1 to 0.5 over the flight, so the clamp at zero is
					// not reached within the flight time.
					alphaZvezdiceIzScore[i] = 1.0f - 0.5f*timeOfAnimationZvezdicaIzScore[i] / (1.0f *  UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					if(alphaZvezdiceIzScore[i] < 0.0f)
					 alphaZvezdiceIzScore[i] = 0.0f;
					zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);
				}
			}
		}

		// Time stars use the same flight time and fade as score stars.
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			if(animacijaUTokuTimeLevelCompleted[i] == true)
			{
				timeOfAnimationZvezdicaIzTime[i] = timeOfAnimationZvezdicaIzTime[i] + dt;
					
				if(timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{
					animacijaUTokuTimeLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzTime[i] = 0.0f;
					zvezdicaTime[i].SetActive(false);
				}
				else
				{
					float razmackOdPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzTime[i] / (1.0f * UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME));
							
					// The sine offset is added here instead of subtracted, so time stars bow to
					// the opposite side from score stars.
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f + (razmackOdPutanjeX + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697.0f) * timeOfAnimationZvezdicaIzTime[i] / (1.0f *  UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzTime[i] / (1.0f * UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0.0f);

					alphaZvezdiceIzTime[i] = 1.0f - 0.5f*timeOfAnimationZvezdicaIzTime[i] / (1.0f *  UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					if(alphaZvezdiceIzTime[i] < 0.0f)
						alphaZvezdiceIzTime[i] = 0.0f;
					zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);
				}
			}
		}

		// obrada za velike zvezdice u centru ekrana
		if((postavljenaZvezdica1 == false) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA) && (animiranjeZvezdice1UToku == false))
		{
			// A big star starts growing once credited points reach its threshold, and brojZvezdica
			// takes that star's number, which becomes the count written back at the end.
			brojZvezdica = 1;
			zvezdica1Velika.SetActive(true);
			timeOfAnimationZvezdica1 = 0.0f;
			sizeZvezdice1 = 0.0f;
			alphaZvezdice1 = 0.5f;
			animiranjeZvezdice1UToku = true;
		}
		// Also runs in the frame growth starts, so that frame already advances by dt; over 0.5 s
		// size rises linearly from 0 to UVECANJE_ZVEZDICE123 and alpha from 0.5 to 1, e.g. at 0.25
		// s size is half and alpha 0.75.
		if((postavljenaZvezdica1 == false) && (animiranjeZvezdice1UToku == true))
		{
			timeOfAnimationZvezdica1 = timeOfAnimationZvezdica1 + dt;
				
			if(timeOfAnimationZvezdica1 <= 0.5f)
			{
				sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
				if(sizeZvezdice1 > UVECANJE_ZVEZDICE123)
				 sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
				if(alphaZvezdice1 > 1.0f)
				 alphaZvezdice1 = 1.0f;
			}
			else
			{
				// Once marked set, neither block for this star runs again until
				// SetNaInicijalnoParametreVelikihZvezdica clears the flag.
				postavljenaZvezdica1 = true;
				sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 1.0f;
				animiranjeZvezdice1UToku = false;
			}

			zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice1);
			zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1.0f);
		}

		// Same growth for the second big star at BROJ_POENA_DVE_ZVEZDICE credited points.
		if((postavljenaZvezdica2 == false) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE) && (animiranjeZvezdice2UToku == false))
		{
			brojZvezdica = 2;
			zvezdica2Velika.SetActive(true);
			timeOfAnimationZvezdica2 = 0.0f;
			sizeZvezdice2 = 0.0f;
			alphaZvezdice2 = 0.5f;
			animiranjeZvezdice2UToku = true;
		}
		if((postavljenaZvezdica2 == false) && (animiranjeZvezdice2UToku == true))
		{
			timeOfAnimationZvezdica2 = timeOfAnimationZvezdica2 + dt;
				
			if(timeOfAnimationZvezdica2 <= 0.5f)
			{
				sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
				if(sizeZvezdice2 > UVECANJE_ZVEZDICE123)
				 sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
				if(alphaZvezdice2 > 1.0f)
				 alphaZvezdice2 = 1.0f;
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

		// Same growth for the third big star at BROJ_POENA_TRI_ZVEZDICE credited points.
		if((postavljenaZvezdica3 == false) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE) && (animiranjeZvezdice3UToku == false))
		{
			brojZvezdica = 3;
			zvezdica3Velika.SetActive(true);
			timeOfAnimationZvezdica3 = 0.0f;
			sizeZvezdice3 = 0.0f;
			alphaZvezdice3 = 0.5f;
			animiranjeZvezdice3UToku = true;
		}
		if((postavljenaZvezdica3 == false) && (animiranjeZvezdice3UToku == true))
		{
			timeOfAnimationZvezdica3 = timeOfAnimationZvezdica3 + dt;
				
			if(timeOfAnimationZvezdica3 <= 0.5f)
			{
				sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
				if(sizeZvezdice3 > UVECANJE_ZVEZDICE123)
				 sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
				if(alphaZvezdice3 > 1.0f)
				 alphaZvezdice3 = 1.0f;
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

		// provera da li je nesto u toku, kodi animacija, ni u cemu takodje da nebi slucajno bio setovan postavljeno na true
		animiranjeUTokuIzScore = false;
		// These flags are rebuilt from the arrays every frame, so they reflect only what is still
		// in progress now.
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			if(animacijaUTokuScoreLevelCompleted[i] == true)
			 animiranjeUTokuIzScore = true;
		}

		animiranjeUTokuIzTime = false;
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			if(animacijaUTokuTimeLevelCompleted[i] == true)
			 animiranjeUTokuIzTime = true;
		}

		cekamoPrikazPoena = false;
		// Any batch still counting down keeps the method from finishing, so the credited total is
		// complete before it is copied to the player.
		for(int i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			if(uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
			 cekamoPrikazPoena = true;
		}

		// ispisujemo text
		textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
		// The score text counts the displayed score down while this text counts up only credited
		// points, so the two differ while stars are in flight.
		textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);

		// Displayed time is split with UKUPAN_BROJ_PREDMETA into quotient and remainder, then each
		// into two digits with UKUPAN_BROJ_REDOVA_U_MENIJU; that second constant also sets how
		// many menu rows are coloured, so changing it changes both.
		int preostaloVremeMinuta = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
		int preostaloVremeSekunde = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;
		int jedinicaSekundi = preostaloVremeSekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int deseticeSekundi = preostaloVremeSekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
		int jedinicaMinuta = preostaloVremeMinuta % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int deseticeMinuta = preostaloVremeMinuta / UKUPAN_BROJ_REDOVA_U_MENIJU;
		
		textTime.text = "Time:   " + System.Convert.ToString(deseticeMinuta) + System.Convert.ToString(jedinicaMinuta) + ":" + System.Convert.ToString(deseticeSekundi) + System.Convert.ToString(jedinicaSekundi);

		// obrada da bi se povratila vrednost true
		if((animiranjeUTokuIzScore == false) &&
		   (animiranjeUTokuIzTime == false)  &&
		   (cekamoPrikazPoena == false)      &&
		   (animiranjeZvezdice1UToku == false) &&
		   (animiranjeZvezdice2UToku == false) &&
		   (animiranjeZvezdice3UToku == false))
		{
			retVal = true;

			// The player's score is replaced by the credited total, which includes converted
			// seconds.
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		}
		else
		 retVal = false;

		return retVal;
	}

	/// <summary>
	/// Clears the big-star flags; without it a star set in an earlier run skips its growth. The
	/// size and alpha of 1 are overwritten when growth starts.
	/// </summary>
	public void	SetNaInicijalnoParametreVelikihZvezdica()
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
	/// Swaps in the sprite of mustraWatchOutOK[1] and returns true when the object is the OK
	/// button; for any other object it returns false and leaves the sprite, which
	/// MouseNotOverWatchOut restores from entry 0.
	/// </summary>
	public bool MouseOverWatchOut(GameObject objekatPodKursorom)
	{
		bool mouseOver = false;

		if(watchOutOK == objekatPodKursorom) // ovde provera koje je dugme overeno
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseOver = true;
		}

		return mouseOver;
	}

	public void	MouseNotOverWatchOut()
	{
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 when the clicked object is the OK button and 0 for anything else.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject kliknutiObjekat)
	{
		int pritisnutoDugme = 0;

		if(watchOutOK == kliknutiObjekat)
		pritisnutoDugme = 1;

		return pritisnutoDugme;
	}

	/// <summary>
	/// Both fades measure their 0.25 s from this timer, so it must be zeroed before each fade in or
	/// fade out.
	/// </summary>
	public void	SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0.0f;
	}

	/// <summary>
	/// The arrow's bob has its own timer, so resetting only the popup timer between fades keeps the
	/// bob's phase.
	/// </summary>
	public void	SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0.0f;
	}

	/// <summary>
	/// Per-frame fade-in over 0.25 s; returns true on the first frame past 0.25 s, when alpha has
	/// already reached 1.
	/// </summary>
	public bool	LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool retVal;
		retVal = false;

		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

		// Alpha and brightness share one value, so the popup rises from black: at 0.1 s both are
		// 0.4.
		float alphaKojiSePostavlja = timeOfAnimationWatchOut / (1.0f * 0.25f);
		if(alphaKojiSePostavlja > 1.0f)
		 alphaKojiSePostavlja = 1.0f;

		float bojaKojaSePostavlja = alphaKojiSePostavlja;

		if(timeOfAnimationWatchOut > 0.25f)
		 retVal = true;

		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(bojaKojaSePostavlja, bojaKojaSePostavlja, bojaKojaSePostavlja, alphaKojiSePostavlja);
		watchOutOK.GetComponent<Renderer>().material.color       = new Color(bojaKojaSePostavlja, bojaKojaSePostavlja, bojaKojaSePostavlja, alphaKojiSePostavlja);

		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(bojaKojaSePostavlja, bojaKojaSePostavlja, bojaKojaSePostavlja, alphaKojiSePostavlja);
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		// The arrow stays at x 697 and bobs 20 units around WATCH_OUT_STRELICA_KOORDINATA_Y, one
		// cycle about every 0.63 s (2π/10).
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f*Mathf.Sin(10.0f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

		float crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alpha;
		// Row 0 gets the title colour and the other rows the text colour, each scaled by the same
		// factor, so they reach exactly the given colours.
		crvenaKomponentaBoje = zavrsniColorNaslov.r * bojaKojaSePostavlja;
		zelenaKomponentaBoje = zavrsniColorNaslov.g * bojaKojaSePostavlja;
		plavaKomponentaBoje = zavrsniColorNaslov.b * bojaKojaSePostavlja;
		alpha  = zavrsniColorNaslov.a * alphaKojiSePostavlja;

		textUMeniju[0].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alpha);

		for(int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			crvenaKomponentaBoje = zavrsniKolorText.r * bojaKojaSePostavlja;
			zelenaKomponentaBoje = zavrsniKolorText.g * bojaKojaSePostavlja;
			plavaKomponentaBoje = zavrsniKolorText.b * bojaKojaSePostavlja;
			alpha  = zavrsniKolorText.a * alphaKojiSePostavlja;

			textUMeniju[i].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alpha);
		}

		return retVal;
	}

	/// <summary>
	/// Mirror of the fade-in: alpha and brightness fall from 1 to 0 over 0.25 s, e.g. 0.6 at 0.1 s,
	/// with the arrow still bobbing; returns true on the first frame past 0.25 s, when all is
	/// transparent black.
	/// </summary>
	public bool	LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool retVal;
		retVal = false;

		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

		float alphaKojiSePostavlja = 1.0f - timeOfAnimationWatchOut / (1.0f * 0.25f);
		if(alphaKojiSePostavlja < 0.0f)
		 alphaKojiSePostavlja = 0.0f;

		float bojaKojaSePostavlja = alphaKojiSePostavlja;

		if(timeOfAnimationWatchOut > 0.25f)
		 retVal = true;

		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(bojaKojaSePostavlja, bojaKojaSePostavlja, bojaKojaSePostavlja, alphaKojiSePostavlja);
		watchOutOK.GetComponent<Renderer>().material.color       = new Color(bojaKojaSePostavlja, bojaKojaSePostavlja, bojaKojaSePostavlja, alphaKojiSePostavlja);

		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(bojaKojaSePostavlja, bojaKojaSePostavlja, bojaKojaSePostavlja, alphaKojiSePostavlja);
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f*Mathf.Sin(10.0f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

		float crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alpha;
		crvenaKomponentaBoje = zavrsniColorNaslov.r * bojaKojaSePostavlja;
		zelenaKomponentaBoje = zavrsniColorNaslov.g * bojaKojaSePostavlja;
		plavaKomponentaBoje = zavrsniColorNaslov.b * bojaKojaSePostavlja;
		alpha  = zavrsniColorNaslov.a * alphaKojiSePostavlja;

		textUMeniju[0].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alpha);

		for(int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			crvenaKomponentaBoje = zavrsniKolorText.r * bojaKojaSePostavlja;
			zelenaKomponentaBoje = zavrsniKolorText.g * bojaKojaSePostavlja;
			plavaKomponentaBoje = zavrsniKolorText.b * bojaKojaSePostavlja;
			alpha  = zavrsniKolorText.a * alphaKojiSePostavlja;

			textUMeniju[i].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alpha);
		}
         
		return retVal;
	}
}
