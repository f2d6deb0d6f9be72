/*
 * Runs Level12's two overlay panels: the level-finished tally and the "Watch Out" notice.
 * PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished and
 * SetNaInicijalnoParametreVelikihZvezdica set up the tally, and then
 * LevelFinishedAnimirajPrebacivanjePoena is called every frame until it returns true. Each frame
 * it takes points off the displayed score, and in timed mode converts leftover seconds into
 * points. It launches small stars toward the big-star slots and credits each chunk of points to
 * the level total only when that chunk's star flight ends. Big stars grow in as the credited total
 * crosses the star thresholds. The Watch Out panel is filled by AktivirajWatchOut, faded in and
 * out by per-frame calls after its timers are reset, and shares the textUMeniju rows and
 * slikaZaMenijeULevelu with the tally.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level12
{
	/// <summary>
	/// Hides every level-finished object, walking the whole pools of flying score and time stars
	/// rather than only the launched ones. It can therefore be called however far the tally got. It
	/// also hides slikaZaMenijeULevelu, which the Watch Out panel shows too.
	/// </summary>
	public void DeaktivirajLevelFinished()
	{
		// deaktiviraj level finished pozadinu
		levelFinishedPozadina.SetActive(false);
		
		// deaktiviraj animaciju continue discs
		levelFinishedContinue.SetActive(false);

		// deaktiviraj zvezdice
		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);
		
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			zvezdicaScore[i].SetActive(false);
		}
		
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			zvezdicaTime[i].SetActive(false);
		}
		
		// deaktiviraj slikuZaTextLevelCompleted
		slikaZaTextLevelCompleted.SetActive(false);
		
		// deaktiviraj slikuZaMenijeULevelu
		slikaZaMenijeULevelu.SetActive(false);
	}
	
	/// <summary>
	/// Leaves the objects active but sets their colour to (0,0,0,0), so they are black and fully
	/// transparent until something writes a colour again. The flying score and time stars are not
	/// touched here.
	/// </summary>
	public void ZatamniLevelFinished()
	{
		// zatamni level finished pozadinu
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		// zatamni animaciju continue discs
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		// zatmani zvezdice
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		// zatamni slikuZaTextLevelCompleted
		textLevelCompleted.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		// These menu rows are the same ones AktivirajWatchOut fills with Watch Out text, so this
		// also blanks that panel's text.
		for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
	
	/// <summary>
	/// Must run before the first call of LevelFinishedAnimirajPrebacivanjePoena, which reads every
	/// counter, slot array and index set here. The big-star flags are reset separately by
	/// SetNaInicijalnoParametreVelikihZvezdica.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
	{
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;

		// The two displayed counters start from the player's current points and remaining time and
		// are counted down to zero. The credited level total starts at 0 and only grows.
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		
		brojPoenaIgracaLevelCompleted = 0;
		
		// ukupanPrebaceniBrojPoena counts everything already taken off the counters, including
		// points whose star is still flying, and picks each new star's target.
		// brojPoenaIgracaLevelCompleted grows only when a wait slot expires.
		ukupanPrebaceniBrojPoena = 0;

		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		
		// postavimo parametre u prvom nizu za cekanje
		for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			vremeCekanjaZaPrikazPoena[i] = 0.0f;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		}
		
		// postavimo parametre u prvom nizu za animaciju za zvezdice
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuScoreLevelCompleted[i] = false;
			alphaZvezdiceIzScore[i] = 1.0f;
			timeOfAnimationZvezdicaIzScore[i] = 0;

			// Every score star starts at (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544),
			// the point its flight interpolates from.
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
		}
		
		// Star 0 is launched here. Later launches increment indexPoslednjeIspusteneZvezdiceScore
		// before using it, so slot 0 is only ever launched by this setup.
		zvezdicaScore[0].SetActive(true);
		
		animacijaUTokuScoreLevelCompleted[0] = true;
		
		// The next star leaves 0.1 s after the first frame of the tally.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		
		// The first star flies to the first big star's slot, because no points have been
		// transferred yet.
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;
		
		// postavimo parametre u drugom nizu za animaciju za zvezdice
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuTimeLevelCompleted[i] = false;
			alphaZvezdiceIzTime[i] = 1.0f;
			timeOfAnimationZvezdicaIzTime[i] = 0;
			
			// postavimo pocetne pozicije za X kordinatu
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
		}
	}
	
	/// <summary>
	/// Advances the tally by one frame and returns true once nothing is flying, waiting or growing.
	/// Only on that frame does it write the credited total and star count back into
	/// currentPlayerBrojPoena and currentPlayerOsvojenBrojZvezdica.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena()
	{
		bool animacijezavrsena = false;
		
		float dt = Time.deltaTime;
		
		// Points moved this frame equal the per-second rate times the frame time, truncated. For
		// example, a rate of 1000 and a 0.016 s frame move 16 points, while a very short frame can
		// move 0.
		int prebacujemoOvolikoPoenaUFrame = (int) (BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * dt);
		
		// Clamping keeps the displayed score from going negative, and the last frame moves only
		// the remainder.
		if(prebacujemoOvolikoPoenaUFrame > brojPoenaKojiSePrikazujuUScore)
		{
			prebacujemoOvolikoPoenaUFrame = brojPoenaKojiSePrikazujuUScore;
		}
		
		brojPoenaKojiSePrikazujuUScore -= prebacujemoOvolikoPoenaUFrame;
		
		ukupanPrebaceniBrojPoena += prebacujemoOvolikoPoenaUFrame;
		
		// Each frame that moves points takes the next wait slot. The delay is the star flight time
		// plus dt because the countdown loop below already subtracts dt in this same frame. As a
		// result, the chunk is credited about when a star launched now would land. indexZaCekanje
		// is not reset here, so the slot arrays bound how many queuing frames one run can have.
		if(prebacujemoOvolikoPoenaUFrame > 0)
		{
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + dt;
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = prebacujemoOvolikoPoenaUFrame;
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
			indexZaCekanje++;
		}
		else
		{
			// Runs on any frame that moved nothing from the score, and only when
			// currentPlayerTimedRelaxedMode is 0. Remaining seconds are then converted at
			// VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU per second, clamped to what is left. Each second
			// is worth BROJ_POENA_ZA_JEDNU_SEKUNDU points, so 3 seconds give three times that.
			if(currentPlayerTimedRelaxedMode == 0)
			{
				// prebaciti ostatak time u poene
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + dt;
				
				int prebacujemoOvaKolikoSekundiUFrame = (int) (VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * dt);
				
				if(prebacujemoOvaKolikoSekundiUFrame > vremeKojeSePrikazujeUTime)
				{
					prebacujemoOvaKolikoSekundiUFrame = vremeKojeSePrikazujeUTime;
				}

				vremeKojeSePrikazujeUTime -= prebacujemoOvaKolikoSekundiUFrame;
				
				if(prebacujemoOvaKolikoSekundiUFrame > 0)
				{
					// Converted points raise the transferred and credited totals, but the
					// displayed score stays at zero.
					prebacujemoOvolikoPoenaUFrame = prebacujemoOvaKolikoSekundiUFrame * BROJ_POENA_ZA_JEDNU_SEKUNDU;
					
					ukupanPrebaceniBrojPoena += prebacujemoOvolikoPoenaUFrame;
					
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = prebacujemoOvolikoPoenaUFrame;
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					indexZaCekanje++;
				}
			}
		}
		
		// Each active slot counts down. When it drops below zero, its points are added to the
		// credited total and the slot is freed. For example, with a 0.5 s flight and a 0.02 s
		// frame, the stored 0.52 is 0.50 after this frame, and the points are credited on the
		// first frame it falls below zero.
		for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			if(uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
			{
				vremeCekanjaZaPrikazPoena[i] -= dt;
				
				if(vremeCekanjaZaPrikazPoena[i] < 0)
				{
					vremeCekanjaZaPrikazPoena[i] = 0;
					uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
					brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame[i];
					brojPoenaKojiPrebacujemoUFrame[i] = 0;
				}
			}
		}
		
		// The release timer runs down on every frame, whichever branch below launches stars.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= dt;
		
		// While score remains, a score star is launched every 0.1 s. Its target comes from the
		// tier of ukupanPrebaceniBrojPoena: up to the one-star threshold it aims at (ZVEZDICA1 X,
		// -40), up to the two-star threshold at (0, 0), and above that at (ZVEZDICA3 X, -40).
		if(brojPoenaKojiSePrikazujuUScore > 0)
		{
			if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
			{
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				// The index is incremented before use because slot 0 was launched by the setup.
				// The number of launches is therefore limited by
				// MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED.
				indexPoslednjeIspusteneZvezdiceScore++;
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);

				if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
				}

				if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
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
		else
		{
			// Time stars launch only after the displayed score is empty, in timed mode, with
			// seconds left. Here the index is used before it is incremented, so the first time
			// star is slot 0.
			if(currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0)
			{
				// pocnimo da pustamo zvezdice za preostalo vreme
				if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
					zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);

					if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
					}
					
					if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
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
		}
		
		// Moves every flying score star. Y goes linearly from 544 to the target Y, X goes linearly
		// to the target plus a sideways bow, and alpha falls. The star is hidden and its slot
		// freed once its time exceeds the flight time.
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			if(animacijaUTokuScoreLevelCompleted[i] == true)
			{
				timeOfAnimationZvezdicaIzScore[i] += dt;
				
				if(timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{
					animacijaUTokuScoreLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzScore[i] = 0.0f;
					zvezdicaScore[i].SetActive(false);
				}
				else
				{
					// The sine bulge is near zero at the start and end of the flight and largest
					// midway, which bends a straight line into an arc. Since 3.14 is just under
					// pi, the end offset is tiny rather than exactly zero. Score stars use
					// -razlikaPutanjeX and time stars use +razlikaPutanjeX, so the two streams curve in
					// opposite directions.
					float razlikaPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					// The bow is also scaled by t/T, so halfway through, where the sine is almost
					// 1, the star sits about half the amplitude off the straight line.
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-razlikaPutanjeX + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f + ((krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					
					zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0.0f);
					
					// Alpha runs from 1 at launch to 0.5 at landing. For example, it is 0.75
					// halfway, so the zero clamp is not reached within a flight.
					alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if(alphaZvezdiceIzScore[i] < 0f)
					{
						alphaZvezdiceIzScore[i] = 0.0f;
					}
					
					zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);
				}
			}
		}
		
		// Time stars use the same flight time, linear Y and 1-to-0.5 fade as score stars, but
		// start from x 697.
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			if(animacijaUTokuTimeLevelCompleted[i] == true)
			{
				timeOfAnimationZvezdicaIzTime[i] += dt;
				
				if(timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{
					animacijaUTokuTimeLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzTime[i] = 0.0f;
					zvezdicaTime[i].SetActive(false);
				}
				else
				{
					float razlikaPutanjeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f + (razlikaPutanjeX + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697.0f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					
					zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0.0f);
					
					alphaZvezdiceIzTime[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if(alphaZvezdiceIzTime[i] < 0f)
					{
						alphaZvezdiceIzTime[i] = 0.0f;
					}
					
					zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);
				}
			}
		}
		
		// prva zvezdica je bar 1000 poena
		if(postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku == false)
		{
			// brojZvezdica is set as each big star starts. The three blocks run in order 1, 2, 3,
			// so crossing several thresholds in one frame leaves the highest count. The trigger
			// uses the credited total, so big stars appear as flying stars land.
			brojZvezdica = 1;
			
			zvezdica1Velika.SetActive(true);
			
			timeOfAnimationZvezdica1 = 0.0f;
			sizeZvezdice1 = 0.0f;
			alphaZvezdice1 = 0.5f;
			
			animiranjeZvezdice1UToku = true;
		}
		
		// Over 0.5 s the big star scales from 0 to UVECANJE_ZVEZDICE123, while alpha rises from
		// 0.5 to 1. At 0.25 s it is at half size with alpha 0.75. Because this runs in the same
		// frame the star starts, its first step already has t = dt. Once done,
		// postavljenaZvezdica1 blocks it from starting again until reset.
		if(postavljenaZvezdica1 == false  && animiranjeZvezdice1UToku == true)
		{
			timeOfAnimationZvezdica1 += dt;

			if(timeOfAnimationZvezdica1 <= 0.5f)
			{
				sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
				if(sizeZvezdice1 > UVECANJE_ZVEZDICE123)
				{
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				}
				
				alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
				if(alphaZvezdice1 > 1.0f)
				{
					alphaZvezdice1 = 1.0f;
				}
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
		
		// Same start as star 1, triggered by the two-star threshold.
		if(postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false)
		{			
			brojZvezdica = 2;
	
			zvezdica2Velika.SetActive(true);
			
			timeOfAnimationZvezdica2 = 0.0f;
			sizeZvezdice2 = 0.0f;
			alphaZvezdice2 = 0.5f;
			
			animiranjeZvezdice2UToku = true;
		}
		
		// Same 0.5 s grow-in as star 1.
		if(postavljenaZvezdica2 == false  && animiranjeZvezdice2UToku == true)
		{
			timeOfAnimationZvezdica2 += dt;
			
			if(timeOfAnimationZvezdica2 <= 0.5f)
			{
				sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
				
				if(sizeZvezdice2 > UVECANJE_ZVEZDICE123)
				{
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				}
				
				alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
				if(alphaZvezdice2 > 1.0f)
				{
					alphaZvezdice2 = 1.0f;
				}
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
		
		// Same start, triggered by the three-star threshold.
		if(postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false)
		{
			brojZvezdica = 3;
			
			zvezdica3Velika.SetActive(true);
			
			timeOfAnimationZvezdica3 = 0.0f;
			sizeZvezdice3 = 0.0f;
			alphaZvezdice3 = 0.5f;
			
			animiranjeZvezdice3UToku = true;
		}
		
		// Same 0.5 s grow-in as star 1.
		if(postavljenaZvezdica3 == false  && animiranjeZvezdice3UToku == true)
		{
			timeOfAnimationZvezdica3 += dt;
			
			if(timeOfAnimationZvezdica3 <= 0.5f)
			{
				sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
				if(sizeZvezdice3 > UVECANJE_ZVEZDICE123)
				{
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				}
				
				alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
				if(alphaZvezdice3 > 1.0f)
				{
					alphaZvezdice3 = 1.0f;
				}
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
		
		// The busy flags are rebuilt from the slot arrays every frame, so a freed slot clears them
		// without separate bookkeeping.
		animiranjeUTokuIzScore = false;
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			if(animacijaUTokuScoreLevelCompleted[i] == true)
			{
				animiranjeUTokuIzScore = true;
			}
		}

		animiranjeUTokuIzTime = false;
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			if(animacijaUTokuTimeLevelCompleted[i] == true)
			{
				animiranjeUTokuIzTime = true;
			}
		}
		
		cekamoPrikazPoena = false;
		for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			if(uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
			{
				cekamoPrikazPoena = true;
			}
		}
		
		// updateuj gameobejct textScore kojem se dodaje 100 puta po jedna zvezdica
		textScore.text = Convert.ToString(brojPoenaKojiSePrikazujuUScore);
		
		// updateuj gameobjekt textLevelCompleted kojem se dodaje 100 puta ukupni score + 60 puta broj sekundi koje ima u rezervi
		textLevelCompleted.text = Convert.ToString(brojPoenaIgracaLevelCompleted);
		
		// Minutes and seconds come from dividing by UKUPAN_BROJ_PREDMETA, and each part is split
		// into tens and ones by UKUPAN_BROJ_REDOVA_U_MENIJU. The text reads "Time:   " followed by
		// two digits, a colon and two digits.
		int vreme = vremeKojeSePrikazujeUTime;
		
		int minuti = vreme / UKUPAN_BROJ_PREDMETA;
		int sekunde = vreme % UKUPAN_BROJ_PREDMETA;
		
		int sekundi1 = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int sekundi10 = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
		
		int minuti1 = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int minuti10 = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
		
		// updateuj gameobjekt textTime kojem se tacno odredjuje vreme
		textTime.text = "Time:   " + Convert.ToString(minuti10) + Convert.ToString(minuti1)
			                      + ":" + Convert.ToString(sekundi10) + Convert.ToString(sekundi1);
		
		// The tally ends only when no score or time star is flying, no wait slot is pending and no
		// big star is growing. Star 0 is flying after setup, so the first call never returns true.
		if(animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false && animiranjeZvezdice1UToku == false && animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false)
		{
			animacijezavrsena = true;

			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		}
		else
		{
			animacijezavrsena = false;
		}
		
		return animacijezavrsena;
	}
	
	/// <summary>
	/// Must run before each tally, because the postavljenaZvezdica flags otherwise keep stars from
	/// being awarded again. The size and alpha of 1 set here are replaced by 0 and 0.5 when a star
	/// starts growing.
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
	/// Reacts only to the OK button, showing the sprite from mustraWatchOutOK[1]. For any other
	/// object it changes nothing and returns false, and MouseNotOverWatchOut restores the sprite
	/// from slot 0.
	/// </summary>
	public bool MouseOverWatchOut(GameObject dugme)
	{
		bool value = false;

		if(watchOutOK == dugme)
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			value = true;
		}

		return value;
	}
	
	public void MouseNotOverWatchOut()
	{
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 when the pressed object is the OK button and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject dugme)
	{
		int value = 0;
		
		if(watchOutOK == dugme)
		{
			value = 1;
		}
		
		return value;
	}
	
	/// <summary>
	/// Both fades compute from this accumulated time, so it must be reset before each fade. A
	/// fade-out started with the timer already past 0.25 would end at alpha 0 on its first frame.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0.0f;
	}
	
	/// <summary>
	/// This timer only drives the arrow's bob. Resetting the Watch Out timer alone lets the bob
	/// keep its phase across fades.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0.0f;
	}

	/// <summary>
	/// Fades the panel in over 0.25 s and returns true on the frame the time passes 0.25. That
	/// frame is already drawn at full value.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animacijezavrsena = false;

		// povecamo vreme animiranja
		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

		// updateujemo vrednost
		float vrednostAlphe = timeOfAnimationWatchOut / 0.25f;
		if(vrednostAlphe > 1.0f)
		{
			vrednostAlphe = 1.0f;
		}

		float providnost;
		providnost = vrednostAlphe;

		// ispisemo da je animacija zavrsena
		if(timeOfAnimationWatchOut > 0.25f)
		{
			animacijezavrsena = true;
		}

		// postavimo boju za pozadinu WatchOut
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( vrednostAlphe, vrednostAlphe, vrednostAlphe, providnost);

		// postavimo boju za OK dugme WatchOut
		watchOutOK.GetComponent<Renderer>().material.color = new Color( vrednostAlphe, vrednostAlphe, vrednostAlphe, providnost);

		// postavimo boju za Strelica WatchOut
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( vrednostAlphe, vrednostAlphe, vrednostAlphe, providnost);
		
		// animiramo tj. pozicioniramo strelicu
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		// The arrow stays at x 697 and bobs 20 units above and below
		// WATCH_OUT_STRELICA_KOORDINATA_Y. Its period is 2π/10, about 0.63 s, and it moves
		// regardless of the fade.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
		
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

		// postavimo boju za naslov Watch Out!
		float r;
		float g;
		float b;
		float a;

		// The title colour is the final colour scaled by the fade value, so a final (1,1,0,1) at
		// 0.4 gives (0.4,0.4,0,0.4).
		r = zavrsniColorNaslov.r * vrednostAlphe;
		g = zavrsniColorNaslov.g * vrednostAlphe;
		b = zavrsniColorNaslov.b * vrednostAlphe;
		a = zavrsniColorNaslov.a * providnost;

		textUMeniju[0].color = new Color(r, g, b, a);

		// postavimo boju za ostali text (do ostalih obavestenja)
		for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			// Rows from 1 up use the body colour, scaled the same way.
			r = zavrsniKolorText.r * vrednostAlphe;
			g = zavrsniKolorText.g * vrednostAlphe;
			b = zavrsniKolorText.b * vrednostAlphe;
			a = zavrsniKolorText.a * providnost;

			textUMeniju[i].color = new Color(r, g, b, a);
		}
		return animacijezavrsena;
	}
	
	/// <summary>
	/// Mirrors the fade-in: the value is 1 minus time over 0.25, so at 0.1 s it is 0.6. It ends on
	/// the frame the time passes 0.25, drawn at 0, and needs the timer reset after the fade-in.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animacijezavrsena = false;
		
		// povecamo vreme animiranja
		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

		// updateujemo vrednost
		float vrednostAlphe = 1.0f - timeOfAnimationWatchOut / 0.25f;
		if(vrednostAlphe < 0.0f)
		{
			vrednostAlphe = 0.0f;
		}
		
		float providnost;
		providnost = vrednostAlphe;
		
		// ispisemo da je animacija zavrsena
		if(timeOfAnimationWatchOut > 0.25f)
		{
			animacijezavrsena = true;
		}
		
		// postavimo boju za pozadinu WatchOut
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( vrednostAlphe, vrednostAlphe, vrednostAlphe, providnost);
		
		// postavimo boju za OK dugme WatchOut
		watchOutOK.GetComponent<Renderer>().material.color = new Color( vrednostAlphe, vrednostAlphe, vrednostAlphe, providnost);
		
		// postavimo boju za Strelica WatchOut
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( vrednostAlphe, vrednostAlphe, vrednostAlphe, providnost);

		// animiramo tj. pozicioniramo strelicu
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);

		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

		// postavimo boju za naslov Watch Out!
		float r;
		float g;
		float b;
		float a;

		r = zavrsniColorNaslov.r * vrednostAlphe;
		g = zavrsniColorNaslov.g * vrednostAlphe;
		b = zavrsniColorNaslov.b * vrednostAlphe;
		a = zavrsniColorNaslov.a * providnost;

		textUMeniju[0].color = new Color(r, g, b, a);

		// postavimo boju za ostali text (do ostalih obavestenja)
		for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * vrednostAlphe;
			g = zavrsniKolorText.g * vrednostAlphe;
			b = zavrsniKolorText.b * vrednostAlphe;
			a = zavrsniKolorText.a * providnost;

			textUMeniju[i].color = new Color(r, g, b, a);
		}
		
		return animacijezavrsena;
	}
	
	/// <summary>
	/// stringoviZaWatchOut needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, since each row reads
	/// one. Row 0 gets the title size and the rest the body size. No colours are set here; the
	/// fade-in writes them each frame.
	/// </summary>
	public void AktivirajWatchOut(String [] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
	{
		// aktiviraj watchOutPozadinu
		watchOutPozadina.SetActive(true);
		
		// aktiviraj watchOutOK dugme
		watchOutOK.SetActive(true);
		
		// aktiviraj watchOutStrelica
		watchOutStrelica.SetActive(true);
		
		// aktiviraj slikuZaMenijeULevelu
		slikaZaMenijeULevelu.SetActive(true);
		
		// updateuj string u menijiju u zavistnosti sta se ispisuje
		// updateuj fontSize u zavistnosti sta se ispisuje
		for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].text = stringoviZaWatchOut[i];

			// kod naslova postavi drugacije fontSizes
			if(i == 0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		
		// pomeri tj. postavi watchOut Text na X, Y, Z
		textUMeniju[0].transform.localPosition = new Vector3(687.0f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1.0f);
		
		// Rows 0 to 3 sit at x 687 on their own Y constants, row 4 at y -20, and rows 5 to 9 at
		// the origin. Writing up to index 9 needs at least ten rows in textUMeniju.
		textUMeniju[1].transform.localPosition = new Vector3(687.0f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(687.0f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(687.0f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(687.0f, -20.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	}
	
	/// <summary>
	/// Hides the panel objects and the shared menu image but not the text rows. Those keep the
	/// colour the last fade wrote, which is fully transparent after a completed fade-out.
	/// </summary>
	public void DeaktivirajWatchOut()
	{
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}
}
