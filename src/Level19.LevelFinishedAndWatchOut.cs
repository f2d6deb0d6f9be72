/*
 * Runs the end-of-level tally and the popup screens for Level19, using state that lives elsewhere
 * in the partial class. LevelFinishedAnimirajPrebacivanjePoena is called once per frame and
 * returns true when the tally is complete. Each frame it drains the displayed score (and, when
 * currentPlayerTimedRelaxedMode is 0, the displayed time) into delayed point batches. It flies
 * small stars toward the big-star slots and grows the big stars as point thresholds are crossed.
 * The WatchOut and RelaxedMode methods show, hide, fade and hover-highlight their popups, and
 * their fades share per-popup timers that callers reset to zero before each fade.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level19 : MonoBehaviour
{

	/// <summary>
	/// Per-frame step of the tally; returns true on the frame when nothing is still moving. Before
	/// the first call, SetNaInicijalnoParametreVelikihZvezdica must reset the big-star flags, and
	/// the displayed score, time and queues must hold their starting values.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena () {

		bool levelFinished = false;
		float dt = Time.deltaTime;

		// Transfer rate is tied to frame time rather than frame count, so it runs at about 4000
		// points per second at any frame rate. At dt = 0.016 the cast gives (int)64.0 = 64 points
		// this frame.
		int brojPoenaZaPrikazUFrameu = (int)(4000f*dt);
		
		// Clamps the step so the displayed score never drops below zero. With 40 points left and a
		// step of 64, only 40 move.
		if (brojPoenaZaPrikazUFrameu > brojPoenaKojiSePrikazujuUScore)
		{
			brojPoenaZaPrikazUFrameu = brojPoenaKojiSePrikazujuUScore;
		}
		
		// The points leave the Score label at once, but they only reach
		// brojPoenaIgracaLevelCompleted after their queued delay runs out.
		// ukupanPrebaceniBrojPoena counts what has been sent, whether or not it has landed yet.
		brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - brojPoenaZaPrikazUFrameu;
		ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaZaPrikazUFrameu;


		// Queues this frame's points in the next free slot. The delay is one star flight time plus
		// dt, because the loop below subtracts dt in this same frame, so the net wait is about one
		// flight.
		if (brojPoenaZaPrikazUFrameu > 0)
		{
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME+dt;
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaZaPrikazUFrameu;
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
			indexZaCekanje = indexZaCekanje + 1;
		}else if (currentPlayerTimedRelaxedMode == 0) {
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME+dt;
				// Time drains at about 400 units per second. At dt = 0.016, (int)6.4 gives 6
				// units, clamped to what is left.
				int vremeZaPrikazUFrameuUSekundama = (int)(400f*dt);
			if (vremeZaPrikazUFrameuUSekundama > vremeKojeSePrikazujeUTime) {
				vremeZaPrikazUFrameuUSekundama = vremeKojeSePrikazujeUTime;
			}
			vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - vremeZaPrikazUFrameuUSekundama;
			// A batch is queued whenever this frame's subtraction removed some displayed time.
			if (vremeZaPrikazUFrameuUSekundama > 0)
			{
				// Each time unit is converted into BROJ_POENA_ZA_JEDNU_SEKUNDU points. That is
				// added to the sent total and queued just like score points.
				brojPoenaZaPrikazUFrameu = vremeZaPrikazUFrameuUSekundama * BROJ_POENA_ZA_JEDNU_SEKUNDU;
				ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaZaPrikazUFrameu;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaZaPrikazUFrameu;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				indexZaCekanje = indexZaCekanje + 1;
			}			
		}
		
		
		
		// Counts down every active queue slot. When a slot expires, its points are credited to the
		// level-completed total, which drives the big-star thresholds and the LevelCompleted
		// label. The slot is then marked free and emptied.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
			{
				vremeCekanjaZaPrikazPoena[i] = vremeCekanjaZaPrikazPoena[i] - dt;
				if (vremeCekanjaZaPrikazPoena[i] < 0)
				{
					vremeCekanjaZaPrikazPoena[i] = 0;
					uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
					brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted+brojPoenaKojiPrebacujemoUFrame[i];
					brojPoenaKojiPrebacujemoUFrame[i] = 0;
				}
			}
		}		
			

		// A single release timer is shared by score stars and time stars, so at most one small
		// star is launched every 0.1 s.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - dt;
		
		// Score stars are launched while displayed score remains. Time stars are launched only
		// after the score is empty.
		if (brojPoenaKojiSePrikazujuUScore > 0)
		{
			if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
			{
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				
				// The index is advanced before it is used, so each score star takes the slot after
				// the previous one. Time stars, by contrast, advance their index after use.
				indexPoslednjeIspusteneZvezdiceScore = indexPoslednjeIspusteneZvezdiceScore + 1;
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
				// The target is chosen from the points sent so far, not the points landed. At or
				// below the one-star threshold it is the first slot, from there up to the two-star
				// threshold it is (0, 0), and above that it is the third slot.
				if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
				{
				 	krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] =  ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
			
				 	krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40;
				}
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
				{
				 	krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] =  0;
			
				 	krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0;
				}
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
				{
				 	krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] =  ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
			
				 	krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40;
				}						
			}
		}
		else if (currentPlayerTimedRelaxedMode == 0)
		{
			// Runs the same three-way target choice for time stars, keyed on the same sent-points
			// total.
			if (vremeKojeSePrikazujeUTime > 0)
			{
				if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					
					animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
					zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
					if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
					{
					 	krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] =  ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
				
					 	krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40;
					}
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
					{
					 	krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] =  0;
				
					 	krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0;
					}
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
					{
					 	krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] =  ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
				
					 	krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40;
					}
							
					// Advanced after use, so the first time star uses the index value as it stood
					// on entry.
					indexPoslednjeIspusteneZvezdiceTime = indexPoslednjeIspusteneZvezdiceTime + 1;
				}	
			}		
		}

		
		// Moves each flying score star. Once its clock passes the flight time, it is hidden and
		// its slot is marked idle.
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			if (animacijaUTokuScoreLevelCompleted[i] == true)
			{
				timeOfAnimationZvezdicaIzScore[i]  = timeOfAnimationZvezdicaIzScore[i]  + dt;
				if (timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{
					animacijaUTokuScoreLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzScore[i] = 0;

					zvezdicaScore[i].SetActive(false);
				}
				else
				{
					// The sine argument runs from 0 to about π over the flight. The sideways
					// offset is near zero at both ends and largest mid-flight.
					float AmpX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin (3.14f*timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					
					// Interpolates X linearly from the start X to the target, with minus AmpX
					// folded into the scaled difference. The offset at time t is -AmpX·t/T, so
					// halfway through it is -AMPLITUDA/2.
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] =  POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + 
						(-AmpX + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] -POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X )*timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					// Y moves linearly from 544 to the target Y over the flight time. Halfway
					// through with a target of -40, this gives 544 + (-584)·0.5 = 252.
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544f )*timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					
					zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i],trenutnaPozicijaZvezdiceIzScoreKoordinataY[i],0);	
					
					// Alpha falls linearly from 1 at launch to 0.5 at the end of the flight.
					alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if (alphaZvezdiceIzScore[i] < 0)
					{
						alphaZvezdiceIzScore[i] = 0;
						
					}
					zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaZvezdiceIzScore[i]);
				}		
			}
					
		}
		// Runs the same flight for time stars. They start at X 697 and curve the opposite way,
		// because +AmpX is added where the score stars subtract it.
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			if (animacijaUTokuTimeLevelCompleted[i] == true)
			{
				timeOfAnimationZvezdicaIzTime[i]  = timeOfAnimationZvezdicaIzTime[i]  + dt;
				if (timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{
					animacijaUTokuTimeLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzTime[i] = 0;

					zvezdicaTime[i].SetActive(false);
				}
				else
				{
					float AmpX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin (3.14f*timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] =  697f + 
						(AmpX + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697f)*timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544f)*timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					
					zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i],trenutnaPozicijaZvezdiceIzTimeKoordinataY[i],0);	
					
					alphaZvezdiceIzTime[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if (alphaZvezdiceIzTime[i] < 0)
					{
						alphaZvezdiceIzTime[i] = 0;
						
					}
					zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaZvezdiceIzTime[i]);
				}		
			}
					
		}		
		
		
		
		// Starts the first big star once the landed points reach its threshold. The flag and the
		// in-progress check ensure it starts only once. brojZvezdica records the highest star
		// started so far.
		if (postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku == false)
		{
			brojZvezdica = 1;
			zvezdica1Velika.SetActive(true);
			timeOfAnimationZvezdica1 = 0;
			sizeZvezdice1 = 0;
			alphaZvezdice1 = 0.5f;
			animiranjeZvezdice1UToku = true;
			
		}
		
		
		// Over 0.5 s, the scale grows from 0 to UVECANJE_ZVEZDICE123 and alpha rises from 0.5 to
		// 1. At t = 0.25 the scale is half and alpha is 0.75. Past 0.5 s, both snap to their final
		// values and the star is marked placed.
		if (postavljenaZvezdica1 == false && animiranjeZvezdice1UToku == true)
		{
			timeOfAnimationZvezdica1 = timeOfAnimationZvezdica1 + dt;
			if (timeOfAnimationZvezdica1 <= 0.5f)
			{
				sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1/0.5f;
				if (sizeZvezdice1 > UVECANJE_ZVEZDICE123)
				{
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				}
				alphaZvezdice1 = 0.5f+0.5f*timeOfAnimationZvezdica1/0.5f;
				if (alphaZvezdice1 > 1)
				{
					alphaZvezdice1 = 1;
				}
			}
			else
			{
				postavljenaZvezdica1 = true;
				sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 1;
				animiranjeZvezdice1UToku = false;
			}
			
			zvezdica1Velika.GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaZvezdice1);
			
			zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1,sizeZvezdice1,1);
		}
		

		
		// Handles the second big star the same way, at the two-star threshold.
		if (postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false)
		{
			brojZvezdica = 2;
			zvezdica2Velika.SetActive(true);
			timeOfAnimationZvezdica2 = 0;
			sizeZvezdice2 = 0;
			alphaZvezdice2 = 0.5f;
			animiranjeZvezdice2UToku = true;
			
		}
		
		
		if (postavljenaZvezdica2 == false && animiranjeZvezdice2UToku == true)
		{
			timeOfAnimationZvezdica2 = timeOfAnimationZvezdica2 + dt;
			if (timeOfAnimationZvezdica2 <= 0.5f)
			{
				sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2/0.5f;
				if (sizeZvezdice2 > UVECANJE_ZVEZDICE123)
				{
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				}
				alphaZvezdice2 = 0.5f+0.5f*timeOfAnimationZvezdica2/0.5f;
				if (alphaZvezdice2 > 1)
				{
					alphaZvezdice2 = 1;
				}
			}
			else
			{
				postavljenaZvezdica2 = true;
				sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = 1;
				animiranjeZvezdice2UToku = false;
			}
			
			zvezdica2Velika.GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaZvezdice2);
			
			zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2,sizeZvezdice2,1);
		}
		

		// Handles the third big star the same way, at the three-star threshold.
		if (postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false)
		{
			brojZvezdica = 3;
			zvezdica3Velika.SetActive(true);
			timeOfAnimationZvezdica3 = 0;
			sizeZvezdice3 = 0;
			alphaZvezdice3 = 0.5f;
			animiranjeZvezdice3UToku = true;
		}
		
		
		if (postavljenaZvezdica3 == false && animiranjeZvezdice3UToku == true)
		{
			timeOfAnimationZvezdica3 = timeOfAnimationZvezdica3 + dt;
			if (timeOfAnimationZvezdica3 <= 0.5f)
			{
				sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3/0.5f;
				if (sizeZvezdice3 > UVECANJE_ZVEZDICE123)
				{
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				}
				alphaZvezdice3 = 0.5f+0.5f*timeOfAnimationZvezdica3/0.5f;
				if (alphaZvezdice3 > 1)
				{
					alphaZvezdice3 = 1;
				}
			}
			else
			{
				postavljenaZvezdica3 = true;
				sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = 1;
				animiranjeZvezdice3UToku = false;
			}
			
			zvezdica3Velika.GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaZvezdice3);
			
			zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3,sizeZvezdice3,1);
		}
		
		
		// The flags are rebuilt from scratch each frame, so they reflect this frame's updates to
		// the score stars, time stars and queue slots.
		animiranjeUTokuIzScore = false;
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			if (animacijaUTokuScoreLevelCompleted[i] == true)
			{
				animiranjeUTokuIzScore = true;
			}
		}
		
		animiranjeUTokuIzTime = false;
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			if (animacijaUTokuTimeLevelCompleted[i] == true)
			{
				animiranjeUTokuIzTime = true;
			}
		}
		
		cekamoPrikazPoena = false;
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
			{
				cekamoPrikazPoena = true;
			}
		}
		
		// The Score label shows what is still left to drain. The LevelCompleted label shows what
		// has landed.
		textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);	
		textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
		
		

		
		
		
		// Splits the displayed time into digits using the two named constants as divisors. For
		// example, with divisors M and D, the tens of seconds are (time % M) / D.
		int minuti = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
		int sekunde = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;
		int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int deseticeSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
		int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int deseticeMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
		textTime.text = "Time:   " + System.Convert.ToString(deseticeMinuta) + System.Convert.ToString(jediniceMinuta) + ":" + System.Convert.ToString(deseticeSekundi) + System.Convert.ToString(jediniceSekundi);
		
		// The tally is finished only when no small star is flying, no batch is waiting and no big
		// star is growing. On that frame the landed points and star count are copied to the
		// current player.
		if (animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false &&
			animiranjeZvezdice1UToku == false && animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false) 
		{
			levelFinished = true;
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		}
		else 
		{
			levelFinished = false;
		}	

		return levelFinished;
	}
	
	//----------------------------------------------------------------
	//----------------------------------------------------------------

	public void SetNaInicijalnoParametreVelikihZvezdica () {
		
		// Clears the placed and in-progress flags so that each threshold can start its big star
		// again. The size and alpha set here are overwritten with 0 and 0.5 when a star starts.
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


	public bool MouseOverWatchOut(GameObject objekatPodKursorom)
	{
		bool mouseOk = false;

		// Compares the hovered object against the OK button by reference. On a match, the button
		// shows the second sprite from mustraWatchOutOK.
		if (watchOutOK == objekatPodKursorom)
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseOk = true;
		}

		return mouseOk;
	}

	
	public void MouseNotOverWatchOut()
	{
		// Restores the button to the first sprite in mustraWatchOutOK.
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;;
	}
	

	public int PritisnutoDugmeWatchOut(GameObject kliknutiObjekat)
	{
		// Returns 1 when the clicked object is the OK button and 0 for anything else, including
		// null.
		int pritisnutoDugmeWatchOut = 0;
		if (watchOutOK == kliknutiObjekat)
		{
			pritisnutoDugmeWatchOut = 1;
		}

		return  pritisnutoDugmeWatchOut;
	}
	
	public void SetTimeOfAnimationWatchOutToZero()
	{
		// Both WatchOut fade methods advance this timer and read it from zero, so it must be reset
		// before each fade in or fade out.
		timeOfAnimationWatchOut = 0;
	}

	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0;
	}


	//================================================================
	//================================================================
	//----------------------------------------------------------------
	//Animiranje za level 19

	public bool LevelFadeInWatchOut (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animationFinished = false;
		
		// The arrow has its own timer, which keeps running across fades so that its bob continues
		// without a jump.
		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

		//koeficijenti za fazu uvecavanja
		float osvetljenost = (timeOfAnimationWatchOut) / 0.25f;
		// Brightness ramps linearly over 0.25 s and is clamped at 1. At t = 0.1 it is 0.4, and it
		// is used for both the RGB and alpha channels.
		if (osvetljenost > 1)
		{
			osvetljenost = 1;
		}
		
		float cAlpha = osvetljenost;

		// Completion is reported on the first frame after 0.25 s has passed, by which time
		// brightness has already reached 1.
		if (timeOfAnimationWatchOut > 0.25f)
		{
			animationFinished = true;
		}

		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost,osvetljenost,osvetljenost,cAlpha);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(osvetljenost,osvetljenost,osvetljenost,cAlpha);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(osvetljenost,osvetljenost,osvetljenost,cAlpha);


		trenutnaPozicijaXWatchOutStrelica = 697f;
		// The arrow bobs 20 units above and below its base Y. With 10 rad/s, one cycle takes about
		// 0.63 s.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f* Mathf.Sin (10f*timeOfAnimationStrelica);

		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);



		// The title row is faded toward zavrsniColorNaslov, with each channel scaled by the
		// current brightness.
		float yRed = 	zavrsniColorNaslov.r * osvetljenost;
		float yGreen = zavrsniColorNaslov.g * osvetljenost;
		float yBlue = 	zavrsniColorNaslov.b * osvetljenost;
		float yAlpha = zavrsniColorNaslov.a * cAlpha;
		 
		textUMeniju[0].color = new Color (yRed,yGreen,yBlue,yAlpha);
		

		// Every other row up to UKUPAN_BROJ_REDOVA_U_MENIJU is faded toward zavrsniKolorText.
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			
			yRed =  zavrsniKolorText.r * osvetljenost;
			yGreen = zavrsniKolorText.g * osvetljenost;
			yBlue = zavrsniKolorText.b * osvetljenost;
			yAlpha = zavrsniKolorText.a * cAlpha;

			textUMeniju[i].color = new Color (yRed,yGreen,yBlue,yAlpha);	
		}
		
		return animationFinished;
		
	}
	
	
	
	//----------------------------------------------------------------
	//----------------------------------------------------------------
	
	public bool LevelFadeOutWatchOut (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animationFinished = false;

		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

		// Mirrors the fade in: brightness goes from 1 down to 0 over 0.25 s and is clamped at 0.
		// It starts from whatever timeOfAnimationWatchOut holds, so that timer must be reset
		// first.
		float osvetljenost = 1-(timeOfAnimationWatchOut) / 0.25f;
		if (osvetljenost < 0)
		{
			osvetljenost = 0;
		}
		
		float cAlpha = osvetljenost;


		if (timeOfAnimationWatchOut > 0.25f)
		{
			animationFinished = true;
		}

		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost,osvetljenost,osvetljenost,cAlpha);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(osvetljenost,osvetljenost,osvetljenost,cAlpha);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(osvetljenost,osvetljenost,osvetljenost,cAlpha);

		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f* Mathf.Sin (10f*timeOfAnimationStrelica);
		
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);


		float yRed = 	zavrsniColorNaslov.r * osvetljenost;
		float yGreen = zavrsniColorNaslov.g * osvetljenost;
		float yBlue = 	zavrsniColorNaslov.b * osvetljenost;
		float yAlpha = zavrsniColorNaslov.a * cAlpha;
		 
		textUMeniju[0].color = new Color (yRed,yGreen,yBlue,yAlpha);
		
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			
			yRed =  zavrsniKolorText.r * osvetljenost;
			yGreen = zavrsniKolorText.g * osvetljenost;
			yBlue = zavrsniKolorText.b * osvetljenost;
			yAlpha = zavrsniKolorText.a * cAlpha;
			
			textUMeniju[i].color = new Color (yRed,yGreen,yBlue,yAlpha);	
		}
		return animationFinished;
	}
	
	
	
	//----------------------------------------------------------------
	//----------------------------------------------------------------		
	
	public void AktivirajWatchOut (string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
	{
		// Shows the popup objects. Their colours are left as they are, so ZatamniWatchOut is used
		// to make them invisible before a fade in.
		watchOutPozadina.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutStrelica.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);		


		
		// Reads UKUPAN_BROJ_REDOVA_U_MENIJU strings, so the array must have at least that many
		// entries. Row 0 uses the title font size and the other rows use the text font size.
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].text = stringoviZaWatchOut[i];
			
			
			if (i == 0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
			}
		}

		// Rows 0 to 4 are laid out in one column at X 687, and row 4 sits at a fixed Y of -20.
		textUMeniju[0].transform.localPosition = new Vector3(687f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1);
		textUMeniju[1].transform.localPosition = new Vector3(687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1);
		textUMeniju[2].transform.localPosition = new Vector3(687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1);
		textUMeniju[3].transform.localPosition = new Vector3(687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1);

		textUMeniju[4].transform.localPosition = new Vector3(687f, -20f, 1);
		
		// Rows 5 to 9 are moved to the origin, which requires textUMeniju to have at least 10
		// entries.
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
	}

	
	public void DeaktivirajWatchOut ()
	{
		// Hides the popup objects but leaves the text rows as they are.
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);		
	}	

	public void ZatamniWatchOut ()
	{
		// Sets the popup and every text row to fully transparent black. A later fade in then
		// raises them from zero.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		watchOutStrelica.GetComponent<Renderer>().material.color =  new Color(0,0,0,0);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{			
			textUMeniju[i].color = new Color(0,0,0,0);			
		}
	}

	public void AnimirajStrelicuWatchOut ()
	{
		// Keeps the arrow bobbing between fades on the same timer and formula that the fades use.
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f* Mathf.Sin (10f*timeOfAnimationStrelica);
		
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
	}
	
	//================================================================
	//================================================================

	public bool MouseOverRelaxedMode(GameObject objekatPodKursorom)
	{
		bool mouseOk = false;

		// Works like MouseOverWatchOut, but for the RelaxedMode OK button and mustraRelaxedModeOK.
		if (relaxedModeOK == objekatPodKursorom)
		{
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;;
			mouseOk = true;
		}

		return mouseOk;
	}


	public void MouseNotOverRelaxedMode()
	{
		// Restores the RelaxedMode button to its first sprite.
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;;
	}


	public int PritisnutoDugmeRelaxedMode(GameObject kliknutiObjekat)
	{
		// Returns 1 only when the clicked object is the RelaxedMode OK button.
		int pritisnutoDugmeRelaxedMode = 0;
		if (relaxedModeOK == kliknutiObjekat)
		{
			pritisnutoDugmeRelaxedMode = 1;
		}

		return  pritisnutoDugmeRelaxedMode;
	}

	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		timeOfAnimationRelaxedMode = 0;
	}

	//================================================================
	//================================================================
	//----------------------------------------------------------------
	//Animiranje za level 19

	public bool LevelFadeInRelaxedMode (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animationFinished = false;
		
		// Uses the same 0.25 s ramp as the WatchOut fade in, but with its own timer, which
		// SetTimeOfAnimationRelaxedModeToZero resets.
		timeOfAnimationRelaxedMode = timeOfAnimationRelaxedMode + Time.deltaTime;


		
		//koeficijenti za fazu uvecavanja
		float osvetljenost = (timeOfAnimationRelaxedMode) / 0.25f;
		if (osvetljenost > 1)
		{
			osvetljenost = 1;
		}
		
		float cAlpha = osvetljenost;
		
		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			animationFinished = true;
		}
		
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost,osvetljenost,osvetljenost,cAlpha);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(osvetljenost,osvetljenost,osvetljenost,cAlpha);

		// The child Image components are looked up again on every call and stored in the images
		// field. Any images added under the object are therefore picked up on the next frame.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();


		// UI Images are tinted directly through Image.color, while the sprite objects above use
		// their Renderer material colour.
		foreach(Image image in images) {image.color = new Color(osvetljenost,osvetljenost,osvetljenost,cAlpha);}
		
		float yRed = 	zavrsniColorNaslov.r * osvetljenost;
		float yGreen = zavrsniColorNaslov.g * osvetljenost;
		float yBlue = 	zavrsniColorNaslov.b * osvetljenost;
		float yAlpha = zavrsniColorNaslov.a * cAlpha;
		
		textUMeniju[0].color = new Color (yRed,yGreen,yBlue,yAlpha);
		
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			
			yRed =  zavrsniKolorText.r * osvetljenost;
			yGreen = zavrsniKolorText.g * osvetljenost;
			yBlue = zavrsniKolorText.b * osvetljenost;
			yAlpha = zavrsniKolorText.a * cAlpha;
			
			textUMeniju[i].color = new Color (yRed,yGreen,yBlue,yAlpha);	
		}
		
		return animationFinished;
		
	}
	
}
