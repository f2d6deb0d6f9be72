using UnityEngine;
using UnityEngine.UI;

public partial class Level04 : MonoBehaviour						// OVO JE RELAXED MODE SKRIPTA !!!
{
	// Ovo je mozak ove mape, ovde se sve desava !!!!

	// score level completed
	
	public bool LevelFinishedAnimirajPrebacivanjePoena()
	{
		// Returns true only on the frame when every transfer, flying star and big-star animation
		// has finished. Until then the caller keeps calling this once per frame.
		bool zavrsenoAnimiranje = false;
		
		// Every step below advances by the same frame time, so the transfer runs at the same speed
		// whatever the frame rate.
		float deltaTime = Time.deltaTime;
		
		
		//  SCORE IGRACA - osvojeni poeni
		int brojPoenaUFrejmu = (int)(BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * deltaTime);			// Ovu konstantu za brzinu prebacivanja skora u score sam lepo odabrao i prozivoljno  !!!!!
		// At 60 fps, deltaTime is about 0.0167, so about 66 points move per frame. The clamp stops
		// the last chunk from taking the displayed score below zero.
		if (brojPoenaUFrejmu > brojPoenaKojiSePrikazujuUScore)
		{
			brojPoenaUFrejmu = brojPoenaKojiSePrikazujuUScore;
		}


	
		// rasporedjujemo za pokaze offf poena uzevsi u obzir brzinu animacije transformisanja Score u Poene igraca
		brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - brojPoenaUFrejmu;
		

		// This running total counts points already taken from the score, plus converted time. It
		// picks which small star each new flying star aims at, before the points themselves reach
		// the result.
		ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaUFrejmu;
		
		// Score is moved first. Leftover time is only handled once the displayed score has reached
		// zero.
		if (brojPoenaUFrejmu > 0)
		{		
			// pokrecemo zvezdice koje odlaze na samu zvezdicu na par tackica
			
			// simulacija vremena cekanja
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;

			
			// The chunk is parked in its own slot and is added to the result when that slot's wait
			// runs out.
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaUFrejmu;

			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;			
			// One slot is used for each frame that moves something, so the slot arrays must hold
			// as many entries as there are transfer frames.
			indexZaCekanje = indexZaCekanje + 1;
		}
		else if(currentPlayerTimedRelaxedMode == 0)
		{
			// This wait is written into the current slot before we know whether any time is moved.
			// The slot only becomes active, and its index only advances, inside the check below.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
		
			// Bonus za vreme kada je igrac ostao u level-u - i ovo zelimo da je tako u animaciji
			int brojSekundiUFrejmu = (int)(VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * deltaTime);			// Ovo 400 je prozivoljna konstanta koja mi lepo izgleda !!!!
			// At 60 fps about 6 time units move per frame. The clamp keeps the displayed time from
			// going negative.
			if (brojSekundiUFrejmu > vremeKojeSePrikazujeUTime)
			{
				brojSekundiUFrejmu = vremeKojeSePrikazujeUTime;
			}
			
			
			// ovde umanjujemo vreme ostalo u level-u
			vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - brojSekundiUFrejmu;	
			

			// This tests the chunk moved this frame. The last chunk, the one that takes the time to
			// exactly zero, also gets a slot, so it reaches the result.
			if (brojSekundiUFrejmu > 0)
			{			
				// pokrecemo zvezdice koje odlaze na samu zvezdicu na 10 tackica
				
				// konverzija u broj sekundi
				brojPoenaUFrejmu = brojSekundiUFrejmu * BROJ_POENA_ZA_JEDNU_SEKUNDU;
				
				// Time units are scaled to points here. Only this scaled value is added to the
				// totals.
				ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaUFrejmu;
	
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaUFrejmu;
			

				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;				
				indexZaCekanje = indexZaCekanje + 1;				
			}
		}

	
		// simulacija vremena cekanja
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			// This goes through all 1000 slots every frame, not just the ones used so far.
			if (uTokuVremeZaCekanjeZaPrikazPoena[i])
			{
				vremeCekanjaZaPrikazPoena[i] = vremeCekanjaZaPrikazPoena[i] - deltaTime;
				// The slot ends as soon as its countdown drops below zero. Its chunk is then added
				// to the shown result once and cleared, so it cannot be counted twice.
				if (vremeCekanjaZaPrikazPoena[i] < 0.0f)
				{
					vremeCekanjaZaPrikazPoena[i] = 0.0f;
					uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
					
					// azuriramo poene igraca u Level Completed-u nakon kraja animacije
					brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame[i];
					brojPoenaKojiPrebacujemoUFrame[i] = 0;
				}
			}
		}
		
		// delay pre nego sto krenu zvezdice
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - deltaTime;
		
		// ispustanje zvezdica iz skora za prekazivanje ukupnog broja poena
		if (brojPoenaKojiSePrikazujuUScore > 0)
		{		
			// delay pre nego sto krenu zvezdice
			if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)
			{
				// This is the gap between two released stars. At most one star leaves per 0.1 s,
				// whatever the number of points moved.
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		
				// The index is advanced before use, so slot 0 of the score stars is never
				// launched.
				indexPoslednjeIspusteneZvezdiceScore = indexPoslednjeIspusteneZvezdiceScore + 1;
				
				// pokrecemo animaciju za ustu na SCORE FRANE u LEVEL COMPLETED
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
		
				// koriguju se krajnje pozicije za sve ZVEZDEIaknoje su briljantnom rukom postavljene da se na kraju animacije zvezdica pogodi jedna od ove tri, odnosno apsolutno zapravo a ne samo aproximativno jedna od 3 tackice !!!!!
				if (ukupanPrebaceniBrojPoena <= 1000)
				{
					// Up to 1000 points, the star flies to the first small star.
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
				}		
				
				// Between 1000 and the two-star limit, it aims at the middle star at the origin.
				if ( (ukupanPrebaceniBrojPoena > 1000) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE))
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
				}
				
				// Above the two-star limit, it aims at the third star. Only one of these three
				// blocks matches any total.
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
				}	
			}
		}
		else if (currentPlayerTimedRelaxedMode == 0)
		{
			// delay pre nego sto krenu zvezdice
			if ((vremeKojeSePrikazujeUTime > 0) && (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f) )
			{
				// Time stars use the same 0.1 s gap and the same shared countdown as score stars.
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
			
				
				// Unlike score stars, the index is used first and advanced afterwards, so time
				// stars start at slot 0.
				animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
				zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
				
				// koriguju se krajnje pozicije za sve ZVEZDEIaknoje su briljantnom rukom postavljene da se na kraju animacije zvezdica pogodi jedna od ove tri, odnosno apsolutno zapravo a ne samo aproximativno jedna od 3 tackice !!!!!
				if (ukupanPrebaceniBrojPoena <= 1000)
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
				}		
				
				if ( (ukupanPrebaceniBrojPoena > 1000) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE))
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
				}
				
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
				}	
				
				indexPoslednjeIspusteneZvezdiceTime = indexPoslednjeIspusteneZvezdiceTime + 1;
			}			
		}
		
		// animiranje zvezdica iz skora
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			// Stars are reused. A finished star is hidden and its timer reset, so it can be
			// launched again.
			if (animacijaUTokuScoreLevelCompleted[i])
			{
				timeOfAnimationZvezdicaIzScore[i] = timeOfAnimationZvezdicaIzScore[i] + deltaTime;
			
				// Score and time stars share one flight time. This is the same length used for the
				// point waits above.
				if (timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{			
					// kreiramo sistem za reciklazu zvezdica
					animacijaUTokuScoreLevelCompleted[i] = false;
					// The timer is reset here so the star starts its next flight from the
					// beginning.
					timeOfAnimationZvezdicaIzScore[i] = 0.0f;
					zvezdicaScore[i].SetActive(false);
				}
				else
				{
					// poveca se position x koordinata da      bi se dobila sinusoida koja predstavlja gureve
					float Sinusoidna_promena = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] /UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
		

					// postavljanje transform.position zvezdice u frame 
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + ( -Sinusoidna_promena + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					// Y moves in a straight line from 544 to the target. X adds a sine arc, which
					// is zero at the start and largest halfway through the flight.
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f + ( krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					
					// The position is written in local coordinates, so targets and start points
					// are relative to the star's parent.
					zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i],trenutnaPozicijaZvezdiceIzScoreKoordinataY[i],0.0f);
					
					
					// postavljanje Alpha za zvezdu
					alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					// Alpha falls linearly from 1 to 0.5 over the flight. The clamp at zero is
					// never reached within the flight time.
					if (alphaZvezdiceIzScore[i] < 0.0f) {alphaZvezdiceIzScore[i] = 0.0f;}
					
					// Reading .material gives this renderer its own material instance, so each
					// star fades on its own.
					zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);			// I OVDE JE UPOTREBLJENA FIKSNA VREDFNOST ZAHVALJUJUCI TAKODJE JOS NEKIM MOGUCIM ALI LAKSIM NACINIMA, ZELETO SAM DA NIJE FIKSNA NO ZBOG SAME LAKOCE NIJE TAKO  URADJENO !!!
				}			
			}
		}
		
		
		// animiranje zvezdica iz time-a
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			if (animacijaUTokuTimeLevelCompleted[i])
			{
				// The time stars follow the same rules as the score stars.
				timeOfAnimationZvezdicaIzTime[i] = timeOfAnimationZvezdicaIzTime[i] + deltaTime;
			
				// The time stars use the score flight time too.
				if (timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{			
					// kreiramo sistem za reciklazu zvezdica
					animacijaUTokuTimeLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzTime[i] = 0.0f;
					zvezdicaTime[i].SetActive(false);
				}
				else
				{
					// poveca se position x koordinata da      bi se dobila sinusoida koja predstavlja gureve
					float Sinusoidna_promena = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] /UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
		
					// postavljanje position zvezdice u frame
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f + ( Sinusoidna_promena + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697.0f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					// The sine is added here but subtracted for score stars, so the two streams
					// curve in opposite directions from their start points.
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f + ( krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					
					// The position is set in local coordinates, the same as for the score stars.
					zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i],trenutnaPozicijaZvezdiceIzTimeKoordinataY[i],0.0f);
					
					
					// postavljanje Alpha za zvezdu
					alphaZvezdiceIzTime[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					// As with the score stars, alpha only falls to 0.5, so this clamp does not
					// trigger.
					if (alphaZvezdiceIzTime[i] < 0.0f) {alphaZvezdiceIzTime[i] = 0.0f;}
					// Each time star gets its own material instance through .material.
					zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);			// I OVDE JE UPOTREBLJENA FIKSNA VREDFNOST ZAHVALJUJUCI TAKODJE JOS NEKIM MOGUCIM ALI LAKSIM NACINIMA, ZELETO SAM DA NIJE FIKSNA NO ZBOG SAME LAKOCE NIJE TAKO  URADJENO !!!
				}			
			}
		}
		
		
		// The big star is triggered by points that have landed in the result, not by the running
		// total, so it appears as the stars arrive.
		if ( (postavljenaZvezdica1 == false) && (brojPoenaIgracaLevelCompleted >= 1000) && (animiranjeZvezdice1UToku == false) )
		{
			//  PALIMO VELIKU ZVEZDICU 1
			brojZvezdica = 1;		// osvojeno prva zvezda
			// The big star is turned on and starts from size 0 at half opacity.
			zvezdica1Velika.SetActive(true);
			// These starting values are set here, at trigger time, not by the reset method.
			timeOfAnimationZvezdica1 = 0.0f;
			sizeZvezdice1 = 0.0f;
			alphaZvezdice1 = 0.5f;
			// This flag keeps the trigger above from restarting the star while it grows.
			animiranjeZvezdice1UToku = true;		// pokrecemo animiranje sa setOfam
		}
		
		// vrsi se animiranje dolaska zvezdice 1
		if ( (postavljenaZvezdica1 == false) && (animiranjeZvezdice1UToku == true) )
		{
			// The big star grows over 0.5 s. At 0.25 s the size is half the enlargement and alpha
			// is 0.75.
			timeOfAnimationZvezdica1 = timeOfAnimationZvezdica1 + deltaTime;				// globalna varijabla
			
			// While the time is at most 0.5 s, the star is still growing.
			if (timeOfAnimationZvezdica1 <= 0.5f)
			{
				// setting size za scale - globalna varijabla
				sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
				// One frame can land just under 0.5 s, so the size is clamped to its final value.
				if (sizeZvezdice1 > UVECANJE_ZVEZDICE123)
				{
					// The size is held at the final enlargement.
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				}
				
				// Alpha goes from 0.5 up to 1 over the same 0.5 s.
				alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
				// Alpha is kept at or below 1.
				if (alphaZvezdice1 > 1.0f) {alphaZvezdice1 = 1.0f;}
			}
			else
			{
				// zavrsavam dolazak zvezdice
				postavljenaZvezdica1 = true;
				// Once placed, the star keeps these final values. postavljenaZvezdica1 also stops
				// both blocks from running again.
				sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				// The final opacity is 1.
				alphaZvezdice1 = 1.0f;
				// Clearing this flag lets the finish check count this star as done.
				animiranjeZvezdice1UToku = false;
			}
			
			// The color and scale are applied on the same frame, including the final one.
			zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice1);
			// Z stays at 1, so only the sprite's width and height are scaled.
			zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1,sizeZvezdice1,1.0f);
		}
		
		
		
		// Star 2 follows the same rules, with the two-star limit as its threshold.
		if ( (postavljenaZvezdica2 == false) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE) && (animiranjeZvezdice2UToku == false) )
		{
			//  PALIMO VELIKU ZVEZDICU 2
			brojZvezdica = 2;		// osvojeno druga zvezda
			// Star 2 is turned on.
			zvezdica2Velika.SetActive(true);
			// The timer, size and alpha are set as for star 1.
			timeOfAnimationZvezdica2 = 0.0f;
			// The size starts at 0.
			sizeZvezdice2 = 0.0f;
			// The alpha starts at 0.5.
			alphaZvezdice2 = 0.5f;
			// This flag guards against a retrigger while the star grows.
			animiranjeZvezdice2UToku = true;		// pokrecemo animiranje sa setOfam
		}
		
		// vrsi se animiranje dolaska zvezdice 2
		if ( (postavljenaZvezdica2 == false) && (animiranjeZvezdice2UToku == true) )
		{
			// Star 2 uses the same 0.5 s growth.
			timeOfAnimationZvezdica2 = timeOfAnimationZvezdica2 + deltaTime;				// globalna varijabla
			
			// While the time is at most 0.5 s, star 2 is still growing.
			if (timeOfAnimationZvezdica2 <= 0.5f)
			{
				// setting size za scale - globalna varijabla
				sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
				// The size is clamped to its final value.
				if (sizeZvezdice2 > UVECANJE_ZVEZDICE123)
				{
					// The size is held at the final enlargement.
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				}
				
				// Alpha goes from 0.5 to 1.
				alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
				// Alpha is kept at or below 1.
				if (alphaZvezdice2 > 1.0f) {alphaZvezdice2 = 1.0f;}
			}
			else
			{
				// zavrsavam dolazak zvezdice
				postavljenaZvezdica2 = true;
				// These are the final values for star 2.
				sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				// The final opacity is 1.
				alphaZvezdice2 = 1.0f;
				// Clearing this flag marks star 2 as done.
				animiranjeZvezdice2UToku = false;
			}
			
			// The color is applied every frame while the star is active.
			zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice2);
			// The scale is applied every frame while the star is active.
			zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2,sizeZvezdice2,1.0f);
		}
		
		
		
		
		
		// Star 3 follows the same rules, with the three-star limit as its threshold.
		if ( (postavljenaZvezdica3 == false) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE) && (animiranjeZvezdice3UToku == false) )
		{
			//  PALIMO VELIKU ZVEZDICU 3
			brojZvezdica = 3;		// osvojeno treca zvezda
			// Star 3 is turned on.
			zvezdica3Velika.SetActive(true);
			// The timer, size and alpha are set as for the other stars.
			timeOfAnimationZvezdica3 = 0.0f;
			// The size starts at 0.
			sizeZvezdice3 = 0.0f;
			// The alpha starts at 0.5.
			alphaZvezdice3 = 0.5f;
			// This flag guards against a retrigger while the star grows.
			animiranjeZvezdice3UToku = true;		// pokrecemo animiranje sa setOfam
		}
		
		// vrsi se animiranje dolaska zvezdice 3
		if ( (postavljenaZvezdica3 == false) && (animiranjeZvezdice3UToku == true) )
		{
			// Star 3 uses the same 0.5 s growth.
			timeOfAnimationZvezdica3 = timeOfAnimationZvezdica3 + deltaTime;				// globalna varijabla
			
			// While the time is at most 0.5 s, star 3 is still growing.
			if (timeOfAnimationZvezdica3 <= 0.5f)
			{
				// setting size za scale - globalna varijabla
				sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
				// The size is clamped to its final value.
				if (sizeZvezdice3 > UVECANJE_ZVEZDICE123)
				{
					// The size is held at the final enlargement.
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				}
				
				// Alpha goes from 0.5 to 1.
				alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
				// Alpha is kept at or below 1.
				if (alphaZvezdice3 > 1.0f) {alphaZvezdice3 = 1.0f;}
			}
			else
			{
				// zavrsavam dolazak zvezdice
				postavljenaZvezdica3 = true;
				// These are the final values for star 3.
				sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				// The final opacity is 1.
				alphaZvezdice3 = 1.0f;
				// Clearing this flag marks star 3 as done.
				animiranjeZvezdice3UToku = false;
			}
			
			// The color is applied every frame while the star is active.
			zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice3);
			// The scale is applied every frame while the star is active.
			zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3,sizeZvezdice3,1.0f);
		}


		// These busy flags are rebuilt from scratch every frame from the slot arrays. They are
		// never carried over from the last frame.
		animiranjeUTokuIzScore = false;
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			// Any score star still flying keeps the screen busy.
			if (animacijaUTokuScoreLevelCompleted[i])
			{
				animiranjeUTokuIzScore = true;
			}
		}
		
		// The same rebuild is done for the time stars.
		animiranjeUTokuIzTime = false;
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			if (animacijaUTokuTimeLevelCompleted[i])
			{
				animiranjeUTokuIzTime = true;
			}
		}
		
		// Points that are still waiting also block the finish, even after every star has landed.
		cekamoPrikazPoena = false;			// cekamo dok se ne prikaze zadnji frame animacije
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			if (uTokuVremeZaCekanjeZaPrikazPoena[i])
			{
				cekamoPrikazPoena = true;
			}
		}
		

		// i za kraj setujemo !!!
		textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);	
		

	
		// This shows only the points that have landed, so it lags behind the decreasing score by
		// one flight time.
		textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);		

		
		// Vreme put igra level
		int minuti = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA ;
		// The time value is split into a whole part and a remainder using UKUPAN_BROJ_PREDMETA.
		// Each part is then split into two digits using UKUPAN_BROJ_REDOVA_U_MENIJU.
		int sekunde = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA ;
		
		int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
		
		int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
		
				

		// The time is shown as four single digits with a colon after the first two.
		textTime.text = "Time:   " + System.Convert.ToString(desetineMinuta) + System.Convert.ToString(jediniceMinuta) + ":" + System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi);		

		
		

		if ( (animiranjeUTokuIzScore == false) && (animiranjeUTokuIzTime == false) && (cekamoPrikazPoena == false) && 
		     (animiranjeZvezdice1UToku == false) && (animiranjeZvezdice2UToku == false) && (animiranjeZvezdice3UToku == false) )
		{
			// The result is stored only when everything is idle. While anything is still moving,
			// the stored score and star count stay as they were.
			zavrsenoAnimiranje = true;

			// Azuriramo sacuvani broj poena ovog podateka
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			// brojZvezdica holds the highest star triggered so far.
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		}
		else
		{
			zavrsenoAnimiranje = false;
		}


		return zavrsenoAnimiranje;
	} // LevelFinishedAnimirajPrebacivanjePoena()
	
	
	
	/****
	****  
	****  
	****/
	
	public void SetNaInicijalnoParametreVelikihZvezdica()
	{
		// postavljanje inicijalnih vrednosti za sve posto je potrebno posto reciklujemo level completed
		
		postavljenaZvezdica1 = false;
		// This reset has to run before the completion screen is reused. Otherwise the placed flags
		// would stop the big stars from triggering again.
		postavljenaZvezdica2 = false;
		postavljenaZvezdica3 = false;
		animiranjeZvezdice1UToku = false;
		animiranjeZvezdice2UToku = false;
		animiranjeZvezdice3UToku = false;
		timeOfAnimationZvezdica1 = 0.0f;
		timeOfAnimationZvezdica2 = 0.0f;
		timeOfAnimationZvezdica3 = 0.0f;
		// The size and alpha are set to 1 here. The trigger in the main method then sets them to 0
		// and 0.5.
		sizeZvezdice1 = 1.0f;
		sizeZvezdice2 = 1.0f;
		sizeZvezdice3 = 1.0f;
		alphaZvezdice1 = 1.0f;
		alphaZvezdice2 = 1.0f;
		alphaZvezdice3 = 1.0f;
	} // SetNaInicijalnoParametreVelikihZvezdica()
	



// WATCH OUT
	
	public bool MouseOverWatchOut(GameObject objekatPodKursorom)
	{
		// When the hovered object is the OK button, it shows the hover sprite and true is
		// returned.
		bool Mouse_is_over = false;
			
		if (watchOutOK == objekatPodKursorom)
		{
			// Sprite slot 1 is the hover look.
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			Mouse_is_over = true;	
		}
		
		return Mouse_is_over;
	} // MouseOverWatchOut(GameObject Gob)
	
	/****
	****  
	****  
	****/
	
	public void MouseNotOverWatchOut()
	{
		// Sprite slot 0 is the normal look. It is set without checking which object was hovered
		// before.
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
		
	} // MouseNotOverWatchOut()
	
	/****
	****  
	****  
	****/
	
	public int PritisnutoDugmeWatchOut(GameObject kliknutiObjekat)
	{
		// This returns 1 when the OK button was pressed, and 0 for any other object.
		int pritisnutoDugme = 0;
			
		if (watchOutOK == kliknutiObjekat)
		{
			pritisnutoDugme = 1;
		}
		
		return pritisnutoDugme;
		
	} // PritisnutoDugmeWatchOut(GameObject Gob)
	
	/****
	****  
	****  
	****/	
	
	// resetuje se setOf vreme za animiranje watch out menija
	public void SetTimeOfAnimationWatchOutToZero()
	{
		// Call this before a fade, because the fade measures its 0.25 s from this timer.
		timeOfAnimationWatchOut = 0.0f;
	}// SetTimeOfAnimationWatchOutToZero()
	
	
	public void SetTimeOfAnimationStrelicaToZero()
	{
		// This only resets the arrow bounce. It can be reset separately from the fade timer.
		timeOfAnimationStrelica = 0.0f;
	}// SetTimeOfAnimationStrelicaToZero()
	
	
	// level fadeIn animacija
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// Call this once per frame. It returns true after 0.25 s. The last frame still draws at
		// full alpha, because alpha is clamped.
		bool levelFadeInIsFinished = false;
		
		
		// azuriranje i izracunavanje pozicije za animaciju strelice
		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		// The arrow timer keeps running across the fade-in, the fade-out and
		// AnimirajStrelicuWatchOut, so the bounce does not jump between them.
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

		
		// setting alpha		
		float alpha = timeOfAnimationWatchOut / 0.25f;
		
		// After 0.25 s, alpha stays at 1.
		if (alpha > 1.0f)
		{
			alpha = 1.0f;
		}
		
		// The same value is used to scale both RGB and alpha, so the element fades from black and
		// transparent, not just from transparent.
		float alphaAlfa = alpha;

		
		// ako smo upravo zavrsili animaciju fade In-a reci to levelManager skriptu preko ovog returna
		if (timeOfAnimationWatchOut > 0.25f) {levelFadeInIsFinished = true;}
			
		
				
		// postavljamo ALPHA watchOutPozadina
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaAlfa); 
		
		
		// POCETAK za watchOutOK
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaAlfa);
		
		
		
		// i pokrecemo sinusoidno animiranje put pozicije strelice
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaAlfa);
		// The arrow bounces 20 units up and down around its base Y. At 10 rad/s, one cycle takes
		// about 0.63 s.
		trenutnaPozicijaXWatchOutStrelica = 697.0f;	
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);	

		// koristi se postojeca skripta sa inspektora kao i prethodni red za varijable
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
		
		
		// POCETAK SETTINGA TEXTA
		float WatchOutNaslovColorRed = zavrsniColorNaslov.r * alpha;
		// The title color is scaled by alpha in every channel.
		float WatchOutNaslovColorGreen = zavrsniColorNaslov.g * alpha;
		float WatchOutNaslovColorBlue = zavrsniColorNaslov.b * alpha;
		float WatchOutNaslovColorAlpha = zavrsniColorNaslov.a * alphaAlfa;			// alpha kanal - opacity
		
		// Line 0 is the title. All the other lines take the body color.
		textUMeniju[0].color = new Color(WatchOutNaslovColorRed,WatchOutNaslovColorGreen,WatchOutNaslovColorBlue,WatchOutNaslovColorAlpha);			
		
		// textUMeniju must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU entries.
		for (int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			WatchOutNaslovColorRed = zavrsniKolorText.r * alpha;
			WatchOutNaslovColorGreen = zavrsniKolorText.g * alpha;
			WatchOutNaslovColorBlue = zavrsniKolorText.b * alpha;
			WatchOutNaslovColorAlpha = zavrsniKolorText.a * alphaAlfa;
			
			textUMeniju[i].color = new Color(WatchOutNaslovColorRed,WatchOutNaslovColorGreen,WatchOutNaslovColorBlue,WatchOutNaslovColorAlpha);
		}  // KRAJ SETTINGA TEXTA
		
		
		
		return levelFadeInIsFinished;		
	} // LevelFadeInWatchOut()
	
	/****
	****  
	****  
	****/

	
	// level fadeOut animacija
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// This is the mirror of the fade-in. The timer must be reset first, otherwise alpha starts
		// below 1.
		bool levelFadeOutIsFinished = false;
		
		
		// azuriranje i izracunavanje pozicije za animaciju strelice
		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

		
		// setting alpha		
		float alpha = 1-  timeOfAnimationWatchOut / 0.25f;
			
		// Alpha is clamped at 0 once more than 0.25 s has passed.
		if (alpha < 0.0f)
		{
			alpha = 0.0f;
		}
		
		// RGB and alpha are scaled together, so the element fades to black and transparent.
		float alphaAlfa = alpha;
			
		// ako smo upravo zavrsili animaciju fade Out-a reci to levelManager skriptu preko ovog returna
		if (timeOfAnimationWatchOut > 0.25f) {levelFadeOutIsFinished = true;}
			
			
		// postavljamo ALPHA watchOutPozadina
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaAlfa); 
			
			
		// POCETAK za watchOutOK
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaAlfa);
			
			
			
		// i pokrecemo sinusoidno animiranje put pozicije strelice
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaAlfa);
		// The arrow keeps bouncing while it fades out.
		trenutnaPozicijaXWatchOutStrelica = 697.0f;	
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);	

		// koristi se postojeca skripta sa inspektora kao i prethodni red za varijable
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
			
			
		// POCETAK SETTINGA TEXTA
		float WatchOutNaslovColorRed = zavrsniColorNaslov.r * alpha;
		// The colors are scaled the same way as in the fade-in.
		float WatchOutNaslovColorGreen = zavrsniColorNaslov.g * alpha;
		float WatchOutNaslovColorBlue = zavrsniColorNaslov.b * alpha;
		float WatchOutNaslovColorAlpha = zavrsniColorNaslov.a * alphaAlfa;			// alpha kanal - opacity
			
		// Line 0 is the title. It uses the title color.
		textUMeniju[0].color = new Color(WatchOutNaslovColorRed,WatchOutNaslovColorGreen,WatchOutNaslovColorBlue,WatchOutNaslovColorAlpha);			
			
		// The body lines take the body color.
		for (int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			WatchOutNaslovColorRed = zavrsniKolorText.r * alpha;
			WatchOutNaslovColorGreen = zavrsniKolorText.g * alpha;
			WatchOutNaslovColorBlue = zavrsniKolorText.b * alpha;
			WatchOutNaslovColorAlpha = zavrsniKolorText.a * alphaAlfa;
				
			textUMeniju[i].color = new Color(WatchOutNaslovColorRed,WatchOutNaslovColorGreen,WatchOutNaslovColorBlue,WatchOutNaslovColorAlpha);
		}  // KRAJ SETTINGA TEXTA	
		
		return levelFadeOutIsFinished;		
	} // LevelFadeOutWatchOut()
	
	/****
	****  
	****  
	****/


	// azuriramo tekstove i aktiviramo ceo str za WatchOut
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
	{
		// Aktiviramo watchOutPozadina
		watchOutPozadina.SetActive (true);
		
		// Aktiviramo watchOutOK
		watchOutOK.SetActive (true);
		
		// Aktiviramo STRELICU
		watchOutStrelica.SetActive(true);
		
		// The shared menu image is switched on together with the warning elements, and switched
		// off again in DeaktivirajWatchOut.
		slikaZaMenijeULevelu.SetActive(true);
		
		// popunjavamo watchOuttekstove - prvim redom je naslov
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			// stringoviZaWatchOut needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries.
			textUMeniju[i].text = stringoviZaWatchOut[i];

			// Only the first line gets the title font size.
			if (i == 0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		
		
		// postavljamo redove na precizna mesta za no videnje
		textUMeniju[0].transform.localPosition = new Vector3(687.0f , WATCH_OUT_NASLOV_KOORDINATA_Y ,1.0f);

		// Lines 1 to 4 sit in one column at X 687.
		textUMeniju[1].transform.localPosition = new Vector3(687.0f  ,WATCH_OUT_PRVI_RED_KOORDINATA_Y ,1.0f);	
		textUMeniju[2].transform.localPosition = new Vector3(687.0f  ,WATCH_OUT_DRUGI_RED_KOORDINATA_Y ,1.0f);	
		textUMeniju[3].transform.localPosition = new Vector3(687.0f  ,WATCH_OUT_TRECI_RED_KOORDINATA_Y ,1.0f);	
		textUMeniju[4].transform.localPosition = new Vector3(687.0f  ,-20.0f ,1.0f);	
		// Lines 5 to 9 are moved to the origin. They still receive the passed strings.
		textUMeniju[5].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		
		
	}	// AktivirajWatchOut()

	/****
	****  
	****  
	****/

	// deaktivacija WatchOut menija
	public void DeaktivirajWatchOut()
	{
		// deaktiviraj watchOutPozadina, watchOutOK i strelice za WatchOut - nakon level fade-a
		watchOutPozadina.SetActive (false);
		// Everything switched on in AktivirajWatchOut is switched off again here.
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive (false);
		slikaZaMenijeULevelu.SetActive(false);
	} // DeaktivirajWatchOut()
	
	/****
	****  
	****  
	****/

	// zatamljivanje watchOut menija
	public void ZatamniWatchOut()
	{
		// Setting everything to fully transparent black matches the state at fade time 0. The next
		// fade-in then starts without a flash.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f); 
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		
		// All text lines are blacked out, including the title.
		for(int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
		}				
	} // ZatamniWatchOut()
	
	/****
	****  
	****  
	****/

	// animiranje strelice u watchOut ekranu 
	public void AnimirajStrelicuWatchOut()
	{
		// azuriranje i izracunavanje pozicije za animaciju strelice
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;
		// This keeps the arrow moving once the fade has finished. It uses the same timer, base
		// position and bounce as the fades.
		trenutnaPozicijaXWatchOutStrelica = 697.0f;	
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);	
		
		// koristi se postojeca skripta sa inspektora kao i prethodna dva reda za varijable
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
		
	} // AnimirajStrelicuWatchOut()
	
	/****
	****  
	****  
	****/



// RELAXED MODE

	public bool MouseOverRelaxedMode(GameObject objekatPodKursorom)
	{
		// This works like the warning version, but for the relaxed-mode OK button.
		bool Mouse_is_over = false;
			
		if (relaxedModeOK == objekatPodKursorom)
		{
			// Sprite slot 1 is the hover look.
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			Mouse_is_over = true;	
		}
		
		return Mouse_is_over;
	} // MouseOverRelaxedMode(GameObject Gob)
	
	/****
	****  
	****  
	****/
	
	public void MouseNotOverRelaxedMode()
	{
		// Sprite slot 0 is the normal look.
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
		
	} // MouseNotOverRelaxedMode()
	
	/****
	****  
	****  
	****/
	
	public int PritisnutoDugmeRelaxedMode(GameObject kliknutiObjekat)
	{
		// This returns 1 only for the relaxed-mode OK button.
		int pritisnutoDugme = 0;
			
		if (relaxedModeOK == kliknutiObjekat)
		{
			pritisnutoDugme = 1;
		}
		
		return pritisnutoDugme;
		
	} // PritisnutoDugmeRelaxedMode(GameObject Gob)
	
	/****
	****  
	****  
	****/	
	
	// resetuje se vreme za animiranje relaxed mode menija
	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		// This must be called before LevelFadeInRelaxedMode, which measures 0.25 s from this
		// timer.
		timeOfAnimationRelaxedMode = 0.0f;
	}// SetTimeOfAnimationRelaxedModeToZero()
	
	
	// level fadeIn animacija za relaxed mode meni
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// This fade has the same 0.25 s timing and the same clamping as the warning fade. It has
		// no arrow.
		bool levelFadeInIsFinished = false;
		
		timeOfAnimationRelaxedMode = timeOfAnimationRelaxedMode + Time.deltaTime;

		
		// setting alpha		
		float alpha = timeOfAnimationRelaxedMode / 0.25f;
		
		// After 0.25 s, alpha stays at 1.
		if (alpha > 1.0f)
		{
			alpha = 1.0f;
		}
		
		// The same value is used for RGB and alpha, so the fade comes up from black.
		float alphaAlfa = alpha;

		
		// ako smo upravo zavrsili animaciju fade In-a reci to levelManager skriptu preko ovog returna
		if (timeOfAnimationRelaxedMode > 0.25f) {levelFadeInIsFinished = true;}
		
		
		// postavljamo ALPHA relaxedModePozadina
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaAlfa); 
		
		
		// POCETAK za relaxedModeOK
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaAlfa);
		
		
		// i sve slike u meniju
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		// The child images are looked up again every frame, so images added while the fade runs
		// also fade.
		foreach (Image slika in images)
		{
			// This overwrites each image's own color with a grey level.
			slika.color = new Color(alpha, alpha, alpha, alphaAlfa);
		}
		
		
		// POCETAK SETTINGA TEXTA
		float RelaxedModeNaslovColorRed = zavrsniColorNaslov.r * alpha;
		// The title color is scaled by alpha.
		float RelaxedModeNaslovColorGreen = zavrsniColorNaslov.g * alpha;
		float RelaxedModeNaslovColorBlue = zavrsniColorNaslov.b * alpha;
		float RelaxedModeNaslovColorAlpha = zavrsniColorNaslov.a * alphaAlfa;			// alpha kanal - opacity
		
		// Line 0 is the title.
		textUMeniju[0].color = new Color(RelaxedModeNaslovColorRed,RelaxedModeNaslovColorGreen,RelaxedModeNaslovColorBlue,RelaxedModeNaslovColorAlpha);			
		
		// Every line after the title takes the body color.
		for (int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			RelaxedModeNaslovColorRed = zavrsniKolorText.r * alpha;
			RelaxedModeNaslovColorGreen = zavrsniKolorText.g * alpha;
			RelaxedModeNaslovColorBlue = zavrsniKolorText.b * alpha;
			RelaxedModeNaslovColorAlpha = zavrsniKolorText.a * alphaAlfa;
			
			textUMeniju[i].color = new Color(RelaxedModeNaslovColorRed,RelaxedModeNaslovColorGreen,RelaxedModeNaslovColorBlue,RelaxedModeNaslovColorAlpha);
		}  // KRAJ SETTINGA TEXTA
		
		
		return levelFadeInIsFinished;		
	} // LevelFadeInRelaxedMode()
	
	/****
	****  
	****  
	****/

	
}
