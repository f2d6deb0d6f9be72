/*
 * Runs the end-of-level tally and the pop-up panels for the Level13 scene. Each frame,
 * LevelFinishedAnimirajPrebacivanjePoena drains the displayed score, and in timed mode the
 * remaining time, into small stars. The stars fly to one of three targets. Their points land in
 * the level-completed total only after a delay that matches the flight, and large reward stars
 * grow in as each threshold is passed. The watch-out and relaxed-mode panels fade in or out over
 * 0.25 s of their own timers, so the matching reset method must run before each fade. The class
 * keeps every counter, queue and GameObject reference in fields that these methods share.
 */
using System;
using UnityEngine;
using UnityEngine.UI; 


public partial class Level13 : MonoBehaviour 
{

	/// <summary>
	/// Advances the tally by one frame and returns true only once nothing is left to move or
	/// animate; call it every frame until then. The order is: drain points, age the delay queue,
	/// launch a star, move stars, grow big stars, then test for the end.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena()
	{
		bool zavrsenaAnimacija = false;
		
		// The frame time is read once so the drain, the delay queue and every animation advance by
		// the same amount this frame.
		float deltaTime = Time.deltaTime;
		// The drain is proportional to frame time and truncated, then clamped to what remains. For
		// example, a rate of 1000 with deltaTime 0.016 moves 16 points, but if only 10 are left it
		// moves 10.
		int brojPrebacenihPoena = ((int)(BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * deltaTime));
		if (brojPrebacenihPoena > brojPoenaKojiSePrikazujuUScore)
			brojPrebacenihPoena = brojPoenaKojiSePrikazujuUScore;
		brojPoenaKojiSePrikazujuUScore -= brojPrebacenihPoena;
		
		ukupanPrebaceniBrojPoena += brojPrebacenihPoena;
		
		// Each non-empty batch takes the next slot in a ring of parallel arrays, so its points are
		// held back until a star has had time to fly.
		if (brojPrebacenihPoena > 0)
		{
			// The delay is one full flight time plus this frame's delta, because the aging loop
			// below subtracts deltaTime in this same frame.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPrebacenihPoena;
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
			++indexZaCekanje;
		}
		else if (currentPlayerTimedRelaxedMode == 0)
		{
			// Only after the score is empty, and only in timed mode, does the remaining time start
			// to drain, so score and time never feed stars in the same frame.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
			
			// Seconds are taken at a rate times deltaTime, truncated and clamped to the time left,
			// then converted to points at BROJ_POENA_ZA_JEDNU_SEKUNDU per second.
			int brojOduzetihSekundi = (int)(VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * deltaTime);
			if (brojOduzetihSekundi > vremeKojeSePrikazujeUTime)
				brojOduzetihSekundi = vremeKojeSePrikazujeUTime;
			
			vremeKojeSePrikazujeUTime -= brojOduzetihSekundi;
			// Every non-empty batch is credited and queued, including the one that brings the
			// time to exactly zero.
			if (brojOduzetihSekundi > 0)
			{
				// The running total ukupanPrebaceniBrojPoena rises at once and only picks the star
				// targets. The visible level-completed total rises later, when the slot expires.
				brojPrebacenihPoena = brojOduzetihSekundi * BROJ_POENA_ZA_JEDNU_SEKUNDU;
				ukupanPrebaceniBrojPoena += brojPrebacenihPoena;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPrebacenihPoena;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				++indexZaCekanje;
			}
		}

		// Each active slot counts down, and when it drops below zero its points move into
		// brojPoenaIgracaLevelCompleted and the slot is cleared for reuse.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; ++i)
		{
			if (uTokuVremeZaCekanjeZaPrikazPoena[i])
			{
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

		// One timer spaces out star launches and is shared by the score and time branches.
		// Resetting it to 0.1 launches at most one star per 0.1 s, whatever the frame rate.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= deltaTime;
		if (brojPoenaKojiSePrikazujuUScore > 0)
		{
			if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
			{
				// Score stars bump the index before use, so the first star launched from score
				// uses slot index+1 of its starting value.
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				++indexPoslednjeIspusteneZvezdiceScore;
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
				
				// The target depends on the running transferred total. Up to the one-star
				// threshold the star goes to the left star position, up to the two-star threshold
				// to the centre (0,0), and beyond that to the right star position.
				if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
				}
				if ((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE))
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0f;
				}
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
				}
			}
		}
		else if (currentPlayerTimedRelaxedMode == 0)
		{
			// Time stars launch only while time remains to drain. Unlike score stars, they use the
			// current index and then advance it.
			if (vremeKojeSePrikazujeUTime > 0)
			{
				if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
					
					zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
					
					if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
					}
					if ((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE))
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0f;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0f;
					}
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
					}
					
					++indexPoslednjeIspusteneZvezdiceTime;
				}
			}
		}
		// Each active score star advances by deltaTime and is hidden and freed once its elapsed
		// time passes the flight duration.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; ++i)
		{
			if (animacijaUTokuScoreLevelCompleted[i])
			{
				timeOfAnimationZvezdicaIzScore[i] += deltaTime;
				if (timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{
					animacijaUTokuScoreLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzScore[i] = 0;
					
					zvezdicaScore[i].SetActive(false);
				}
				else
				{
					// sin(3.14·t/T) rises from 0 at the start to the amplitude at mid-flight and
					// falls back to about 0 at the end, bowing the path sideways.
					float krivinaPutanje = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(1 * 3.14f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					
					// X moves linearly from the start toward the target, with the curve term
					// subtracted so the star bows one way. At t = T/2 it sits at start + (target −
					// start − amplitude)/2.
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-krivinaPutanje + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					// Y falls linearly from 544 to the target Y over the flight.
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544f) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

					zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0f);
					// Alpha fades from 1 to 0.5 across the flight. For example, at t = T/2 the
					// alpha is 0.75.
					alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					
					if (alphaZvezdiceIzScore[i] < 0)
						alphaZvezdiceIzScore[i] = 0;
					
					zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceIzScore[i]);
				}
			}
		}
		
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; ++i)
		{
			if (animacijaUTokuTimeLevelCompleted[i])
			{
				timeOfAnimationZvezdicaIzTime[i] += deltaTime;
				if (timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{
					animacijaUTokuTimeLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzTime[i] = 0;
					
					zvezdicaTime[i].SetActive(false);
				}
				else
				{
					float krivinaPutanje = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(1 * 3.14f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					
					// Time stars start from x = 697 and add the curve instead of subtracting it,
					// so they bow to the opposite side from score stars.
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f + (krivinaPutanje + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

					zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0f);
					alphaZvezdiceIzTime[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					
					if (alphaZvezdiceIzTime[i] < 0)
						alphaZvezdiceIzTime[i] = 0;
					
					zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceIzTime[i]);
				}
			}

		}
		

		
		// The first big star starts its grow-in once the credited total reaches the one-star
		// threshold. The postavljena and UToku flags ensure it starts only once and is not
		// restarted mid-animation.
		if ((!postavljenaZvezdica1) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA) && (!animiranjeZvezdice1UToku))
		{
			brojZvezdica = 1;
			zvezdica1Velika.SetActive(true);
			timeOfAnimationZvezdica1 = 0;
			sizeZvezdice1 = 0;
			alphaZvezdice1 = 0.5f;
			animiranjeZvezdice1UToku = true;
		}
		if ((!postavljenaZvezdica1) && (animiranjeZvezdice1UToku))
		{
			timeOfAnimationZvezdica1 += deltaTime;
			// Over 0.5 s the scale grows linearly from 0 to UVECANJE_ZVEZDICE123 and alpha from
			// 0.5 to 1. At 0.25 s the scale is half and alpha is 0.75.
			if (timeOfAnimationZvezdica1 <= 0.5f)
			{
				sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
				if (sizeZvezdice1 > UVECANJE_ZVEZDICE123)
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
				if (alphaZvezdice1 > 1.0f)
					alphaZvezdice1 = 1.0f;
			}
			else
			{
				// Past 0.5 s the star is pinned at full size and opacity and marked placed, so
				// later frames skip it entirely.
				postavljenaZvezdica1 = true;
				sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 1.0f;
				animiranjeZvezdice1UToku = false;
			}
			
			zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice1);
			zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1);
		}
		
		
		
		// Same grow-in for the second star at the two-star threshold. brojZvezdica is overwritten,
		// so it ends at the highest star reached.
		if ((!postavljenaZvezdica2) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE) && (!animiranjeZvezdice2UToku))
		{
			brojZvezdica = 2;
			zvezdica2Velika.SetActive(true);
			timeOfAnimationZvezdica2 = 0;
			sizeZvezdice2 = 0;
			alphaZvezdice2 = 0.5f;
			animiranjeZvezdice2UToku = true;
		}
		if ((!postavljenaZvezdica2) && (animiranjeZvezdice2UToku))
		{
			timeOfAnimationZvezdica2 += deltaTime;
			if (timeOfAnimationZvezdica2 <= 0.5f)
			{
				sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
				if (sizeZvezdice2 > UVECANJE_ZVEZDICE123)
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
				if (alphaZvezdice2 > 1.0f)
					alphaZvezdice2 = 1.0f;
			}
			else
			{
				postavljenaZvezdica2 = true;
				sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = 1.0f;
				animiranjeZvezdice2UToku = false;
			}
			
			zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice2);
			zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1);
		}
		
		
		
		// Third star, same pattern, gated on BROJ_POENA_TRI_ZVEZDICE.
		if ((!postavljenaZvezdica3) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE) && (!animiranjeZvezdice3UToku))
		{
			brojZvezdica = 3;
			zvezdica3Velika.SetActive(true);
			timeOfAnimationZvezdica3 = 0;
			sizeZvezdice3 = 0;
			alphaZvezdice3 = 0.5f;
			animiranjeZvezdice3UToku = true;
		}
		if ((!postavljenaZvezdica3) && (animiranjeZvezdice3UToku))
		{
			timeOfAnimationZvezdica3 += deltaTime;
			if (timeOfAnimationZvezdica3 <= 0.5f)
			{
				sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
				if (sizeZvezdice3 > UVECANJE_ZVEZDICE123)
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
				if (alphaZvezdice3 > 1.0f)
					alphaZvezdice3 = 1.0f;
			}
			else
			{
				postavljenaZvezdica3 = true;
				sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = 1.0f;
				animiranjeZvezdice3UToku = false;
			}
			
			zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice3);
			zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1);
		}
		
		
		
		// The busy flags are rebuilt from scratch every frame, so they reflect only stars and
		// delay slots still active after this frame's updates.
		animiranjeUTokuIzScore = false;
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; ++i)
		{
			if (animacijaUTokuScoreLevelCompleted[i])
				animiranjeUTokuIzScore = true;
		}
		
		animiranjeUTokuIzTime = false;
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; ++i)
		{
			if (animacijaUTokuTimeLevelCompleted[i])
				animiranjeUTokuIzTime = true;
		}
		
		cekamoPrikazPoena = false;
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; ++i)
		{
			if (uTokuVremeZaCekanjeZaPrikazPoena[i])
				cekamoPrikazPoena = true;
		}

		// Both counters are redrawn every frame, so the score visibly counts down while the
		// level-completed total counts up in delayed steps.
		textScore.text = Convert.ToString (brojPoenaKojiSePrikazujuUScore);
		textLevelCompleted.text = Convert.ToString (brojPoenaIgracaLevelCompleted);
		// The displayed time is split into minutes and seconds by UKUPAN_BROJ_PREDMETA, then each
		// part into tens and units by UKUPAN_BROJ_REDOVA_U_MENIJU, giving four digits for the
		// "MM:SS" text.
		int minuti = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
		int sekunde = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;
		int jedinicaSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
		int jedinicaMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
		textTime.text = "Time:   " + Convert.ToString (desetkaMinuta) + Convert.ToString (jedinicaMinuta) + ":" + Convert.ToString (desetkaSekundi) + Convert.ToString (jedinicaSekunde);
		
		// Finished only when no flying star, pending delay slot or big-star grow-in remains. The
		// final score and star count are copied to the player fields only then.
		if ((!animiranjeUTokuIzScore) && (!animiranjeUTokuIzTime) && (!cekamoPrikazPoena) 
		    && (!animiranjeZvezdice1UToku) && (!animiranjeZvezdice2UToku) && (!animiranjeZvezdice3UToku))
		{
			zavrsenaAnimacija = true;
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		}
		else
		{
			zavrsenaAnimacija = false;
		}
		return zavrsenaAnimacija;
	}



	/// <summary>
	/// Clears the placed and animating flags of the three big stars so a later tally can trigger
	/// them again. Without it, the postavljena flags would block every grow-in.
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
	/// Swaps in the highlighted sprite (pattern index 1) when the ray hit the OK button, and
	/// reports whether it did. Restoring the normal sprite is left to MouseNotOverWatchOut.
	/// </summary>
	public bool MouseOverWatchOut(GameObject hitObject)
	{
		bool mouseOverWatchOutBool = false;
		
		if (watchOutOK == hitObject)
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverWatchOutBool = true;
		}
		
		return mouseOverWatchOutBool;
	}
	/// <summary>
	/// Restores the normal sprite (pattern index 0) unconditionally.
	/// </summary>
	public void MouseNotOverWatchOut()
	{
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	/// <summary>
	/// Returns 1 if the hit object is the OK button, otherwise 0.
	/// </summary>
	public int	PritisnutoDugmeWatchOut(GameObject hitObject)
	{
		int butonWatchOutPritisnutoInt = 0;
		
		if (watchOutOK == hitObject)
		{
			butonWatchOutPritisnutoInt = 1;
		}
		
		return butonWatchOutPritisnutoInt;
	}

	/// <summary>
	/// Must be called before each watch-out fade, because both fades read this accumulated timer.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0;
	}

	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0;
	}

	/// <summary>
	/// Fades the watch-out panel, arrow and menu texts in over 0.25 s and returns true on the first
	/// frame past 0.25 s. The arrow keeps bobbing during the fade.
	/// </summary>
	public bool LevelFadeInWatchOut (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool levelFadeInWatchOutEndBool = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		// Alpha is elapsed/0.25, clamped to 1. For example, at 0.1 s it is 0.4.
		float fadeInWatchOutAlpha = timeOfAnimationWatchOut / 0.25f;
		if (fadeInWatchOutAlpha > 1.0f)
			fadeInWatchOutAlpha = 1.0f;
		float alphaTeksta = fadeInWatchOutAlpha;
		if (timeOfAnimationWatchOut > 0.25f)
			levelFadeInWatchOutEndBool = true;
		// RGB is scaled along with alpha, so the sprites fade up from black as well as from
		// transparent.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(fadeInWatchOutAlpha, fadeInWatchOutAlpha, fadeInWatchOutAlpha, alphaTeksta);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(fadeInWatchOutAlpha, fadeInWatchOutAlpha, fadeInWatchOutAlpha, alphaTeksta);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(fadeInWatchOutAlpha, fadeInWatchOutAlpha, fadeInWatchOutAlpha, alphaTeksta);
		
		trenutnaPozicijaXWatchOutStrelica = 697f;
		// The arrow bobs ±20 around its base Y on sin(10t), a cycle of about 0.63 s. Its own timer
		// is separate from the fade timer, so the bob is continuous across fades.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);

		// The title row takes zavrsniColorNaslov and the other rows take zavrsniKolorText, each
		// multiplied by the fade factor.
		float zavrsniR = zavrsniColorNaslov.r * fadeInWatchOutAlpha;
		float zavrsniG = zavrsniColorNaslov.g * fadeInWatchOutAlpha;
		float zavrsniB = zavrsniColorNaslov.b * fadeInWatchOutAlpha;
		float zavrsniA = zavrsniColorNaslov.a * alphaTeksta;
		textUMeniju [0].color = new Color (zavrsniR, zavrsniG, zavrsniB, zavrsniA);
		

		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
		{
			zavrsniR = zavrsniKolorText.r * fadeInWatchOutAlpha;
			zavrsniG = zavrsniKolorText.g * fadeInWatchOutAlpha;
			zavrsniB = zavrsniKolorText.b * fadeInWatchOutAlpha;
			zavrsniA = zavrsniKolorText.a * alphaTeksta;
			textUMeniju [i].color = new Color (zavrsniR, zavrsniG, zavrsniB, zavrsniA);
		}

		return levelFadeInWatchOutEndBool;
	}
	/// <summary>
	/// Mirror of the fade-in: alpha is 1 − elapsed/0.25, clamped at 0. If the timer was not reset
	/// after fade-in, it starts past 0.25 and the panel is invisible at once.
	/// </summary>
	public bool LevelFadeOutWatchOut (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool levelFadeOutWatchOutEndBool = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		float fadeOutWatchOutAlpha = 1.0f - timeOfAnimationWatchOut / 0.25f;
		if (fadeOutWatchOutAlpha < 0)
			fadeOutWatchOutAlpha = 0;
		float alphaTeksta = fadeOutWatchOutAlpha;
		if (timeOfAnimationWatchOut > 0.25f)
			levelFadeOutWatchOutEndBool = true;
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(fadeOutWatchOutAlpha, fadeOutWatchOutAlpha, fadeOutWatchOutAlpha, alphaTeksta);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(fadeOutWatchOutAlpha, fadeOutWatchOutAlpha, fadeOutWatchOutAlpha, alphaTeksta);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(fadeOutWatchOutAlpha, fadeOutWatchOutAlpha, fadeOutWatchOutAlpha, alphaTeksta);
		
		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);

		float zavrsniR = zavrsniColorNaslov.r * fadeOutWatchOutAlpha;
		float zavrsniG = zavrsniColorNaslov.g * fadeOutWatchOutAlpha;
		float zavrsniB = zavrsniColorNaslov.b * fadeOutWatchOutAlpha;
		float zavrsniA = zavrsniColorNaslov.a * alphaTeksta;
		textUMeniju [0].color = new Color (zavrsniR, zavrsniG, zavrsniB, zavrsniA);
		
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
		{
			zavrsniR = zavrsniKolorText.r * fadeOutWatchOutAlpha;
			zavrsniG = zavrsniKolorText.g * fadeOutWatchOutAlpha;
			zavrsniB = zavrsniKolorText.b * fadeOutWatchOutAlpha;
			zavrsniA = zavrsniKolorText.a * alphaTeksta;
			textUMeniju [i].color = new Color (zavrsniR, zavrsniG, zavrsniB, zavrsniA);
		}
		
		return levelFadeOutWatchOutEndBool;
	}
	
	/// <summary>
	/// Shows the watch-out panel and fills each menu row from stringoviZaWatchOut. The array needs
	/// at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, and textUMeniju needs at least ten, because
	/// rows up to index 9 are positioned.
	/// </summary>
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
	{

		watchOutPozadina.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutStrelica.SetActive(true);

		slikaZaMenijeULevelu.SetActive (true);


		// Row 0 is the title and gets fontSizeNaslov; every other row gets fontSizeText.
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
		{
			textUMeniju [i].text = stringoviZaWatchOut [i];
			if (i == 0)
				textUMeniju [i].fontSize = fontSizeNaslov;
			else
				textUMeniju [i].fontSize = fontSizeText;
		}





		// Title and three text rows sit in a column at x = 687.
		textUMeniju [0].transform.localPosition = new Vector3(687f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1f);
		textUMeniju [1].transform.localPosition = new Vector3(687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1f);
		textUMeniju [2].transform.localPosition = new Vector3(687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1f);
		textUMeniju [3].transform.localPosition = new Vector3(687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1f);


		
		// Row 4 sits just below the centre. Rows 5–9 are parked at the origin.
		textUMeniju [4].transform.localPosition = new Vector3(687f, -20, 1f);
		textUMeniju [5].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju [6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju [7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju [8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju [9].transform.localPosition = new Vector3(0f, 0f, 1f);
		
	}
	/// <summary>
	/// Hides the panel objects and the shared menu image. The texts keep their content and colours.
	/// </summary>
	public void DeaktivirajWatchOut()
	{

		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);

		slikaZaMenijeULevelu.SetActive (false);

	}


	/// <summary>
	/// Sets everything to transparent black so the next fade-in starts from invisible instead of
	/// flashing at full colour.
	/// </summary>
	public void ZatamniWatchOut()
	{
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);


		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
			textUMeniju [i].color = new Color(0, 0, 0, 0);

	}
	/// <summary>
	/// Keeps the arrow bobbing between fades with the same formula the fades use.
	/// </summary>
	public void AnimirajStrelicuWatchOut()
	{
		timeOfAnimationStrelica += Time.deltaTime;
		
		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
	}

	/// <summary>
	/// Same hover logic as the watch-out button, applied to the relaxed-mode OK button.
	/// </summary>
	public bool MouseOverRelaxedMode(GameObject hitObject)
	{
		bool mouseOverRelaxedModeBool = false;
		
		if (relaxedModeOK == hitObject)
		{
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverRelaxedModeBool = true;
		}
		
		return mouseOverRelaxedModeBool;
	}
	public void MouseNotOverRelaxedMode()
	{
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	/// <summary>
	/// Returns 1 when the relaxed-mode OK button was hit, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode(GameObject hitObject)
	{
		int butonRelaxedModePritisnutoInt = 0;
		
		if (relaxedModeOK == hitObject)
		{
			butonRelaxedModePritisnutoInt = 1;
		}
		
		return butonRelaxedModePritisnutoInt;
	}

	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		timeOfAnimationRelaxedMode = 0;
	}


	/// <summary>
	/// Fades the relaxed-mode panel, its UI images and the menu texts in over 0.25 s of
	/// timeOfAnimationRelaxedMode. It returns true once past 0.25 s and has no fade-out
	/// counterpart.
	/// </summary>
	public bool LevelFadeInRelaxedMode (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool levelFadeInRelaxedModeEndBool = false;
		
		timeOfAnimationRelaxedMode += Time.deltaTime;

		float fadeInRelaxedModeAlpha = timeOfAnimationRelaxedMode / 0.25f;

		if (fadeInRelaxedModeAlpha > 1.0f)
			fadeInRelaxedModeAlpha = 1.0f;

		float alphaTeksta = fadeInRelaxedModeAlpha;

		if (timeOfAnimationRelaxedMode > 0.25f)
			levelFadeInRelaxedModeEndBool = true;

		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(fadeInRelaxedModeAlpha, fadeInRelaxedModeAlpha, fadeInRelaxedModeAlpha, alphaTeksta);

		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(fadeInRelaxedModeAlpha, fadeInRelaxedModeAlpha, fadeInRelaxedModeAlpha, alphaTeksta);

		// The child Image list is fetched again on every call and stored in the shared images
		// field, so images added under that object are picked up on the next frame.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (Image image in images)
		{
			image.color = new Color(fadeInRelaxedModeAlpha, fadeInRelaxedModeAlpha, fadeInRelaxedModeAlpha, alphaTeksta);
		}

		float zavrsniR = zavrsniColorNaslov.r * fadeInRelaxedModeAlpha;
		float zavrsniG = zavrsniColorNaslov.g * fadeInRelaxedModeAlpha;
		float zavrsniB = zavrsniColorNaslov.b * fadeInRelaxedModeAlpha;
		float zavrsniA = zavrsniColorNaslov.a * alphaTeksta;
		textUMeniju [0].color = new Color (zavrsniR, zavrsniG, zavrsniB, zavrsniA);
		
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
		{
			zavrsniR = zavrsniKolorText.r * fadeInRelaxedModeAlpha;
			zavrsniG = zavrsniKolorText.g * fadeInRelaxedModeAlpha;
			zavrsniB = zavrsniKolorText.b * fadeInRelaxedModeAlpha;
			zavrsniA = zavrsniKolorText.a * alphaTeksta;
			textUMeniju [i].color = new Color (zavrsniR, zavrsniG, zavrsniB, zavrsniA);
		}
		
		return levelFadeInRelaxedModeEndBool;
	}
}
