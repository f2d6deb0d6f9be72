/*
 * Runs the end-of-level tally and two popup panels for a partial class whose state is held in
 * fields declared elsewhere. The tally is a per-frame step. It drains the displayed score into a
 * running total, and in timed mode the remaining time as well. It launches small star sprites that
 * fly toward three big stars and credits the drained points only after a delay equal to one
 * flight. Each big star grows once the credited total reaches its threshold, and the step returns
 * true when nothing is still moving. The watch-out and relaxed-mode panels follow one pattern:
 * hover and press tests against a given object, a timer reset, then a per-frame fade that reports
 * done after 0.25 seconds; both write the same textUMeniju rows.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public partial class Level17: MonoBehaviour
{
	//------------------- Start and Finish animations ------------------------------

    public bool LevelFinishedAnimirajPrebacivanjePoena()
    {
		// Called once per frame until it returns true; each call moves part of the score, updates
		// sprites and text, and reports whether every queued credit and star animation has
		// finished. Points reach brojPoenaIgracaLevelCompleted only through the delayed queue
		// below, so a big star lights up when the small star carrying its points would arrive.
		bool gotovaAnimacijaPrebacivanjaPoena = false; 

		// At 60 frames per second deltaTime is about 0.0167, so 4000 × 0.0167 truncates to 66
		// points this frame.
		float vreme = Time.deltaTime; // protekli deltaTime u update-u 
		//prebaciti samo na frame bukvalno ( jedan frame) , sve prebaciti direkno gde je posao zavrsen ( ne mora sacekivati kao sa zvezdicama , 0.5 sekundi) 
		int brojPoenaKojiPomeramo = (int) (4000.0f * vreme);
		// Clamped so the displayed score never goes below zero; with 50 left and 66 computed, only
		// 50 move and the score shows 0.
		if ( brojPoenaKojiPomeramo > brojPoenaKojiSePrikazujuUScore)
		{
			brojPoenaKojiPomeramo = brojPoenaKojiSePrikazujuUScore; 
		}
		brojPoenaKojiSePrikazujuUScore -= brojPoenaKojiPomeramo; 

		// This immediate total rises at once, and it, not the delayed credited total, chooses each
		// new small star's target below.
		ukupanPrebaceniBrojPoena += brojPoenaKojiPomeramo; 

		int brojSekundiUFrejmu; 

		// za score ------------------------------------------------------------------------------
		if ( brojPoenaKojiPomeramo>0)
		{
			// The slot waits one small-star flight plus this frame's deltaTime, because the
			// countdown loop below already subtracts deltaTime in this same call; the net delay is
			// exactly one flight. The index then advances so each chunk gets its own slot.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME+vreme; 
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPomeramo; 
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje]  = true; 
			indexZaCekanje++; 
		}
		// ------------------------------------------------------------------------------
		// za time dode ovde kada se iscrpi score 
		else if ( currentPlayerTimedRelaxedMode==0)
		{
			// Reached whenever zero points moved this frame, which includes a frame so short that
			// 4000 × deltaTime truncates to 0; in timed mode (currentPlayerTimedRelaxedMode 0) the
			// remaining time is drained instead. The wait written here only matters if the slot is
			// taken below; otherwise the same slot is written again on a later frame.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME+vreme; 

			// Time drains at 400 units per second: at deltaTime 0.0167 that is 6 units, clamped to
			// what is left.
			brojSekundiUFrejmu = (int) (400.0f * vreme); 
			if ( brojSekundiUFrejmu > vremeKojeSePrikazujeUTime)
			{
				brojSekundiUFrejmu = vremeKojeSePrikazujeUTime; 
			}
			vremeKojeSePrikazujeUTime -= brojSekundiUFrejmu; 
			// Points are queued for every nonzero chunk, including the one that brings the time
			// to zero.
			if ( brojSekundiUFrejmu >0)
			{
				// Each drained unit is worth BROJ_POENA_ZA_JEDNU_SEKUNDU points, added to the
				// immediate total and queued exactly like score chunks.
				brojPoenaKojiPomeramo =brojSekundiUFrejmu* BROJ_POENA_ZA_JEDNU_SEKUNDU; 
				ukupanPrebaceniBrojPoena += brojPoenaKojiPomeramo; 
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPomeramo; 
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje]  = true; 
				indexZaCekanje++; 				
			}
		}
		// ------------------------------------------------------------------------------
		for ( int i = 0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			// Countdown of queued credits: a slot whose wait drops below zero is freed and its
			// points are added to the delayed total that drives the big stars and the
			// level-completed text.
			if ( uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
			{
				vremeCekanjaZaPrikazPoena[i] -= vreme; 
				if ( vremeCekanjaZaPrikazPoena[i]<0.0f)
				{
					vremeCekanjaZaPrikazPoena[i] = 0.0f; 
					uTokuVremeZaCekanjeZaPrikazPoena[i] = false; 
					brojPoenaIgracaLevelCompleted+= brojPoenaKojiPrebacujemoUFrame[i]; 
					brojPoenaKojiPrebacujemoUFrame[i] =0; 
				}
			}
		}
		// One shared timer spaces small-star launches 0.1 seconds apart for both the score and the
		// time source.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime-=vreme; 
		// dodamo mali kasnjenje koje se koristi da se pre prikazivanja zvezdice brojevi prebace ako ih ima 
		// ste tako kao neki preduslov za sledecu zvezdicu 
		if ( brojPoenaKojiSePrikazujuUScore>0)
		{
			if ( preostaloVremeDoIzpustanjaSledeceZvezdiceTime<=0.0f)
			{
				// The score index is advanced before use, so each launch takes the slot after the
				// previous score launch.
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f; 
				indexPoslednjeIspusteneZvezdiceScore++; 
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true; 
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true); 
				// saljemo po 1000 za sada kao prvi cilj za zvezdicu 1 
				if ( ukupanPrebaceniBrojPoena<=BROJ_POENA_JEDNA_ZVEZDICA)
				{
					// Target choice by the immediate total: at or below the one-star threshold the
					// star flies to big star 1 at y -40, above it up to the two-star threshold to
					// (0,0), and above that to big star 3 at y -40.
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X; 
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f; 
				}
				// saljemo po 2500 za sada kao drugi cilj za zvezdicu 2
				if ( ukupanPrebaceniBrojPoena>BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena<= BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0.0f; 
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0.0f; 
				}
				// saljemo sve drugo kao treci cilj za zvezdicu 3
				if ( ukupanPrebaceniBrojPoena>BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] =ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X; 
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f; 
				}
			}
		}
		// ne postoji vise score , prenosimo sekunde u jednakim medjuvremenima 
		// dodamo mali kasnjenje koje se koristi da se pre prikazivanja zvezdice brojevi prebace ako ih ima 
		// ste tako kao neki preduslov za sledecu zvezdicu 
		else if ( currentPlayerTimedRelaxedMode==0 && vremeKojeSePrikazujeUTime>0)
		{
			// Time stars launch only once the score has reached zero, in timed mode, and while
			// time is left to drain.
			if ( preostaloVremeDoIzpustanjaSledeceZvezdiceTime<=0.0f)
			{
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f; 
				animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true; 
				zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true); 
				// saljemo po 1000 za sada kao prvi cilj za zvezdicu 1 
				if ( ukupanPrebaceniBrojPoena<=BROJ_POENA_JEDNA_ZVEZDICA)
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X; 
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f; 
				}
				// saljemo po 2500 za sada kao drugi cilj za zvezdicu 2
				if ( ukupanPrebaceniBrojPoena>BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena<= BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0.0f; 
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0.0f; 
				}
				// saljemo sve drugo kao treci cilj za zvezdicu 3
				if ( ukupanPrebaceniBrojPoena>BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] =ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X; 
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f; 
				}

				// Unlike score stars, the time index is advanced after use, so the first time star
				// takes the slot the index held on entry.
				indexPoslednjeIspusteneZvezdiceTime++; 
			}
		}
		// koji ce se aktivno animirati 
		// animiranje za male zvezdice score 
		for ( int i =0 ;i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED ;i++)
		{
			if ( animacijaUTokuScoreLevelCompleted[i] == true)
			{
				// Each in-flight star's clock advances; once past one flight duration the star is
				// hidden and its clock reset, so a later launch can reuse the slot.
				timeOfAnimationZvezdicaIzScore[i]+=vreme; 
				if ( timeOfAnimationZvezdicaIzScore[i]>UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{
					animacijaUTokuScoreLevelCompleted[i] = false; 
					timeOfAnimationZvezdicaIzScore[i] = 0.0f; 
					zvezdicaScore[i].SetActive(false); 
				}
				if ( animacijaUTokuScoreLevelCompleted[i] == true) // anim u toku 
				{
					// With p = t/T the path is x = start + (targetX − start − A·sin(3.14·p))·p and
					// y = 544 + (targetY − 544)·p, so the arc offset peaks mid-flight and is near
					// zero at both ends. At p = 0.5 sin is about 1, giving x = start + (targetX −
					// start − A)/2. Alpha falls from 1 to 0.5 over the flight.
					float amplituda = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME* Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME); 
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X +(-amplituda+krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X)*timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME; 
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544f)*timeOfAnimationZvezdicaIzScore[i]/ UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME; 
					zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0 );  
					alphaZvezdiceIzScore[i] = 1.0f - 0.5f*timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME; 
					if ( alphaZvezdiceIzScore[i] < 0.0f)
					{
						alphaZvezdiceIzScore[i] = 0.0f; 
					}
					zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdiceIzScore[i]); 
				}
			}
		}
		// animiranje za male zvezdice time 
		for ( int i =0 ;i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED ;i++)
		{
			if ( animacijaUTokuTimeLevelCompleted[i] == true)
			{
				timeOfAnimationZvezdicaIzTime[i]+=vreme; 
				if ( timeOfAnimationZvezdicaIzTime[i]>UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
				{
					animacijaUTokuTimeLevelCompleted[i] = false; 
					timeOfAnimationZvezdicaIzTime[i] = 0.0f; 
					zvezdicaTime[i].SetActive(false); 
				}
				if ( animacijaUTokuTimeLevelCompleted[i] == true) // anim u toku 
				{
					float amplituda = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME* Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME); 
					// Time stars start at x 697 and add the arc offset instead of subtracting it,
					// so they bow the opposite way from score stars.
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697 +(amplituda+krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697)*timeOfAnimationZvezdicaIzTime[i]/ UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME; 
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544f)*timeOfAnimationZvezdicaIzTime[i]/ UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME; 
					zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0 );  
					alphaZvezdiceIzTime[i] = 1.0f - 0.5f*timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME; 
					if ( alphaZvezdiceIzTime[i] < 0.0f)
					{
						alphaZvezdiceIzTime[i] = 0.0f; 
					}
					zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdiceIzTime[i]); 
				}
			}
		}
		// id do 1000 poena prva zvezdica 
		if ( postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku == false)
		{
			// A big star starts when the delayed total reaches its threshold and it is neither
			// placed nor animating. brojZvezdica is overwritten by each start, and stars are
			// checked in the order 1, 2, 3, so a frame that crosses several thresholds leaves the
			// highest count.
			brojZvezdica = 1; 
			zvezdica1Velika.SetActive(true); 

			timeOfAnimationZvezdica1 = 0.0f; 
			sizeZvezdice1 = 0.0f; 
			alphaZvezdice1 = 0.5f; 
			animiranjeZvezdice1UToku = true; 
		}
		if ( postavljenaZvezdica1 == false  && animiranjeZvezdice1UToku == true)
		{
			// Over 0.5 seconds the scale grows linearly from 0 to UVECANJE_ZVEZDICE123 and alpha
			// from 0.5 to 1; at 0.25 s the scale is half and alpha is 0.75. The first frame past
			// 0.5 s snaps to the final values and marks the star placed, which stops all work on
			// it until SetNaInicijalnoParametreVelikihZvezdica clears the flag.
			timeOfAnimationZvezdica1+=vreme; 
			if ( timeOfAnimationZvezdica1 <= 0.5f)
			{
				sizeZvezdice1 = UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica1/0.5f; 
				if ( sizeZvezdice1 > UVECANJE_ZVEZDICE123)
				{
					sizeZvezdice1 = UVECANJE_ZVEZDICE123; 
				}
				alphaZvezdice1 = 0.5f +0.5f*(timeOfAnimationZvezdica1/0.5f); 
				if ( alphaZvezdice1 > 1.0f)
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
			zvezdica1Velika.GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdice1); 
			zvezdica1Velika.transform.localScale = new Vector3( sizeZvezdice1, sizeZvezdice1, 1f); 

		}

		// zvezdica 2 do 2500 
		if ( postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false)
		{
			// Star 2 repeats star 1's start and growth with its own fields and the two-star
			// threshold.
			brojZvezdica = 2; 
			zvezdica2Velika.SetActive(true); 

			timeOfAnimationZvezdica2 = 0.0f; 
			sizeZvezdice2 = 0.0f; 
			alphaZvezdice2 = 0.5f; 
			animiranjeZvezdice2UToku = true; 
		}
		if ( postavljenaZvezdica2 == false  && animiranjeZvezdice2UToku == true)
		{
			timeOfAnimationZvezdica2+=vreme; 
			if ( timeOfAnimationZvezdica2 <= 0.5f)
			{
				sizeZvezdice2 = UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica2/0.5f; 
				if ( sizeZvezdice2 > UVECANJE_ZVEZDICE123)
				{
					sizeZvezdice2 = UVECANJE_ZVEZDICE123; 
				}
				alphaZvezdice2 = 0.5f +0.5f*(timeOfAnimationZvezdica2/0.5f); 
				if ( alphaZvezdice2 > 1.0f)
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
			zvezdica2Velika.GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdice2); 
			zvezdica2Velika.transform.localScale = new Vector3( sizeZvezdice2, sizeZvezdice2, 1f); 

		}
		// Star 3 starts at BROJ_POENA_TRI_ZVEZDICE, while small-star targeting above compares only
		// against the one- and two-star thresholds.
		if ( postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false)
		{
			brojZvezdica = 3; 
			zvezdica3Velika.SetActive(true); 

			timeOfAnimationZvezdica3 = 0.0f; 
			sizeZvezdice3 = 0.0f; 
			alphaZvezdice3 = 0.5f; 
			animiranjeZvezdice3UToku = true; 
		}
		if ( postavljenaZvezdica3 == false  && animiranjeZvezdice3UToku == true)
		{
			timeOfAnimationZvezdica3+=vreme; 
			if ( timeOfAnimationZvezdica3 <= 0.5f)
			{
				sizeZvezdice3 = UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica3/0.5f; 
				if ( sizeZvezdice3 > UVECANJE_ZVEZDICE123)
				{
					sizeZvezdice3 = UVECANJE_ZVEZDICE123; 
				}
				alphaZvezdice3 = 0.5f +0.5f*(timeOfAnimationZvezdica3/0.5f); 
				if ( alphaZvezdice3 > 1.0f)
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
			zvezdica3Velika.GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdice3); 
			zvezdica3Velika.transform.localScale = new Vector3( sizeZvezdice3, sizeZvezdice3, 1f); 

		}

		// cekamo da se animacije zavrse za score i time levela complete pre nego sto dozvolimo prvi touch 
		animiranjeUTokuIzScore = false ; 
		// These three scans rebuild the busy flags from scratch on every call; any small star
		// still in flight or any pending credit slot keeps the method returning false.
		for ( int i =0 ;i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED ;i++)
		{
			if (  animacijaUTokuScoreLevelCompleted[i] == true)
			{
				animiranjeUTokuIzScore = true; 
			}
		}
		// cekamo da se animacije zavrse za score i time levela complete pre nego sto dozvolimo prvi touch 
		animiranjeUTokuIzTime = false ; 
		for ( int i =0 ;i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED ;i++)
		{
			if (  animacijaUTokuTimeLevelCompleted[i] == true)
			{
				animiranjeUTokuIzTime = true; 
			}
		}

		// cekamo da se animacije zavrse za score i time levela complete pre nego sto dozvolimo prvi touch 
		cekamoPrikazPoena  = false; 
		for ( int i = 0 ;i<MAX_BROJ_FREJMOVA_ZA_CEKANJE;i++)
		{
			if ( uTokuVremeZaCekanjeZaPrikazPoena[i]==true)
			{
				cekamoPrikazPoena  = true; 
			}
		}
		// iscrtavanje score 
		textScore.text = Convert.ToString(brojPoenaKojiSePrikazujuUScore); 
		// iscrtavanje poena na zvezdi i povremeno u score 
		textLevelCompleted.text = Convert.ToString(brojPoenaIgracaLevelCompleted);

		// -------------------- svi vremens kraja levela i glavnog menija pri pausa ---------------
		int minutiUkupno = vremeKojeSePrikazujeUTime/UKUPAN_BROJ_PREDMETA; 
		// The displayed time is split by quotient and remainder with UKUPAN_BROJ_PREDMETA, and
		// each part is split again with UKUPAN_BROJ_REDOVA_U_MENIJU, into four integers printed as
		// two pairs around a colon.
		int sekundeUkupno = vremeKojeSePrikazujeUTime%UKUPAN_BROJ_PREDMETA; 
		int jediniceSekundi = sekundeUkupno%UKUPAN_BROJ_REDOVA_U_MENIJU; 
		int deseticeSekundi = sekundeUkupno/UKUPAN_BROJ_REDOVA_U_MENIJU; 
		int jediniceMinuta = minutiUkupno%UKUPAN_BROJ_REDOVA_U_MENIJU ; 
		int deseticeMinuta = minutiUkupno/UKUPAN_BROJ_REDOVA_U_MENIJU; 

		textTime.text = "Time:   " + Convert.ToString(deseticeMinuta) + Convert.ToString(jediniceMinuta)  +":"+ Convert.ToString(deseticeSekundi) + Convert.ToString(jediniceSekundi); 
		// ----------------------------------------------------------------------


		if ( animiranjeUTokuIzScore ==false  && animiranjeUTokuIzTime ==false && cekamoPrikazPoena==false && animiranjeZvezdice1UToku==false && animiranjeZvezdice2UToku==false && animiranjeZvezdice3UToku==false)
		{
			// Completion needs every small star landed, every credit delivered and no big star
			// growing; only then are the points and star count copied to the current player's
			// fields, and this repeats on each later call that also finds nothing busy.
			gotovaAnimacijaPrebacivanjaPoena = true; 
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted; 
			currentPlayerOsvojenBrojZvezdica = brojZvezdica; 
		}
		else 
		{
			gotovaAnimacijaPrebacivanjaPoena = false; 
		}

		return gotovaAnimacijaPrebacivanjaPoena; 
    }

	public void SetNaInicijalnoParametreVelikihZvezdica()
	{
		// Clears the placed and animating flags of the big stars and resets their clocks, size and
		// alpha fields, so the next tally can grow all three stars again; the star GameObjects
		// themselves are not hidden or rescaled here.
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
	//------------------- Watch Out ------------------------------
	// miso preko levela kada se pritisne na dugme pausa 
	public bool MouseOverWatchOut(GameObject objekatNaKom)
	{
		// Hover test: only when the hovered object is the watch-out OK button does it get the
		// highlight sprite from mustraWatchOutOK[1]; any other object leaves the sprite unchanged
		// and returns false.
		bool mouseOverWatchOut = false; 
		if ( watchOutOK == objekatNaKom)
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite; 
			mouseOverWatchOut = true; 
		}
		return mouseOverWatchOut ; 
	}
	// kad opet dodje van watchout dugmeta vratimo mu boju da bi se slagao sa backgroundom 
	public void MouseNotOverWatchOut()
	{
		// Restores mustraWatchOutOK[0] without any check, so it can be called on every frame the
		// pointer is elsewhere.
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite; 
	}

	// dali je pritisnuto dugme watch out 
	public int PritisnutoDugmeWatchOut(GameObject objekatNaKom)
	{
		// Returns 1 when the pressed object is the OK button and 0 for any other object.
		int pritisnutoDugmeWatchOut = 0; 
		if ( watchOutOK == objekatNaKom)
		{
			pritisnutoDugmeWatchOut = 1; 
		}
		return pritisnutoDugmeWatchOut; 
	}
	// svaki put kada pritisnemo levopo dugme na mishu necemo da se kasnjenje postavi od toga c ewatch out da izleti 
	public void SetTimeOfAnimationWatchOutToZero()
	{
		// Both the fade-in and the fade-out accumulate into this timer, so it has to be reset
		// between them; a fade-out started without a reset would already be past 0.25 seconds and
		// show alpha 0 on its first frame.
		timeOfAnimationWatchOut = 0.0f; 
	}
	// svaki put kada pritisnemo levopo dugme na mishu necemo da se kasnjenje postavi od toga c ewatch out da izleti 
	public void SetTimeOfAnimationStrelicaToZero()
	{
		// Resets the arrow's bobbing phase; at time 0 the sine is 0, so the arrow restarts from
		// its base height.
		timeOfAnimationStrelica = 0.0f; 
	}
	// svaki frejm update-ujemo alfe za watch out da se vidi prelazak animacije fadein 
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// Alpha rises linearly to 1 over 0.25 seconds and is applied to RGB as well as alpha, so
		// sprites and text fade up from black; at 0.1 s alpha is 0.4. The return value turns true
		// on the first call after more than 0.25 s has built up.
		bool nakonFadeinaWatchOutGotov = false; 
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime; 

		float alpha = timeOfAnimationWatchOut/ 0.25f; 
		if ( alpha > 1.0f)
		{
			alpha = 1.0f; 
		}
		float alfaKanal = alpha; 

		if ( timeOfAnimationWatchOut > 0.25f)
		{
			nakonFadeinaWatchOutGotov = true; 
		}

		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( alpha,alpha,alpha,alfaKanal); 
		watchOutOK.GetComponent<Renderer>().material.color = new Color( alpha,alpha,alpha,alfaKanal); 
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( alpha,alpha,alpha,alfaKanal); 

		trenutnaPozicijaXWatchOutStrelica = 697.0f ; 
		// The arrow stays at x 697 and bobs 20 units above and below
		// WATCH_OUT_STRELICA_KOORDINATA_Y; with angular rate 10, a full bob takes about 0.63
		// seconds.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f* Mathf.Sin((10.0f * (timeOfAnimationStrelica))); 

		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica , 1); 

		float r = zavrsniColorNaslov.r * alpha; 
		float g = zavrsniColorNaslov.g * alpha; 
		float b = zavrsniColorNaslov.b * alpha; 
		float a = zavrsniColorNaslov.a * alfaKanal; 

		// Row 0 is tinted from the title colour and rows 1 up to UKUPAN_BROJ_REDOVA_U_MENIJU − 1
		// from the text colour, each scaled by the current alpha.
		textUMeniju[0].color = new Color(r,g,b,a); 

		for ( int i =1; i<UKUPAN_BROJ_REDOVA_U_MENIJU ;i++)
		{
			r = zavrsniKolorText.r * alpha; 
			g = zavrsniKolorText.g * alpha; 
			b = zavrsniKolorText.b * alpha; 
			a = zavrsniKolorText.a * alfaKanal; 
			textUMeniju[i].color = new Color(r,g,b,a); 
		}

		return nakonFadeinaWatchOutGotov; 
	}
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// Mirror of the fade-in: alpha = 1 − t/0.25, clamped at 0, so halfway at 0.125 s it is
		// 0.5; the arrow keeps bobbing during the fade.
		bool nakonFadeoutaWatchOutGotov = false; 

		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime; 

		float alpha = 1.0f - timeOfAnimationWatchOut/0.25f; 
		if ( alpha < 0.0f)
		{
			alpha = 0.0f; 
		}

		float alfaKanal = alpha; 

		if ( timeOfAnimationWatchOut > 0.25f)
		{
			nakonFadeoutaWatchOutGotov = true; 
		}

		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( alpha,alpha,alpha,alfaKanal); 
		watchOutOK.GetComponent<Renderer>().material.color = new Color( alpha,alpha,alpha,alfaKanal); 
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( alpha,alpha,alpha,alfaKanal); 

		trenutnaPozicijaXWatchOutStrelica = 697.0f ; 
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f* Mathf.Sin((10.0f * (timeOfAnimationStrelica))); 

		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica , 1); 

		float r = zavrsniColorNaslov.r * alpha; 
		float g = zavrsniColorNaslov.g * alpha; 
		float b = zavrsniColorNaslov.b * alpha; 
		float a = zavrsniColorNaslov.a * alfaKanal; 

		textUMeniju[0].color = new Color(r,g,b,a); 

		for ( int i =1; i<UKUPAN_BROJ_REDOVA_U_MENIJU ;i++)
		{
			r = zavrsniKolorText.r * alpha; 
			g = zavrsniKolorText.g * alpha; 
			b = zavrsniKolorText.b * alpha; 
			a = zavrsniKolorText.a * alfaKanal; 
			textUMeniju[i].color = new Color(r,g,b,a); 
		}

		return nakonFadeoutaWatchOutGotov; 
	}

	// aktiviranje watchout u glavnom nivou za pause, i samo u glavnom nivoi 
	public void AktivirajWatchOut( string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
	{
		// Shows the panel parts and fills every menu row from stringoviZaWatchOut, which needs at
		// least UKUPAN_BROJ_REDOVA_U_MENIJU entries; row 0 gets the title font size and the rest
		// the text size. Colours are left as they were; ZatamniWatchOut sets them to transparent
		// black, which is the state the fade-in starts from.
		watchOutPozadina.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutStrelica.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);  // drzimo za svaki slucaj neka ostane aktivna if needed 

		for ( int i = 0 ;i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].text = stringoviZaWatchOut[i]; 
			if ( i ==0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov; 
			}
			else 
			{
				textUMeniju[i].fontSize = fontSizeText; 
			}
		}

		// Rows 0 to 4 are stacked at x 687 and rows 5 to 9 are moved to the local origin; these
		// fixed indices mean textUMeniju must hold at least ten entries.
		textUMeniju[0].transform.localPosition = new Vector3(687.0f,WATCH_OUT_NASLOV_KOORDINATA_Y,1f);
		textUMeniju[1].transform.localPosition = new Vector3(687.0f,WATCH_OUT_PRVI_RED_KOORDINATA_Y,1f);
		textUMeniju[2].transform.localPosition = new Vector3(687.0f,WATCH_OUT_DRUGI_RED_KOORDINATA_Y,1f);
		textUMeniju[3].transform.localPosition = new Vector3(687.0f,WATCH_OUT_TRECI_RED_KOORDINATA_Y,1f);

		textUMeniju[4].transform.localPosition = new Vector3(687.0f,-20.0f,1f);

		textUMeniju[5].transform.localPosition = new Vector3(0,0,1f);
		textUMeniju[6].transform.localPosition = new Vector3(0,0,1f);
		textUMeniju[7].transform.localPosition = new Vector3(0,0,1f);
		textUMeniju[8].transform.localPosition = new Vector3(0,0,1f);
		textUMeniju[9].transform.localPosition = new Vector3(0,0,1f);


	}
	// deaktiviranje watchout u glavnom nivou za pause, i samo u glavnom nivoi 
	public void DeaktivirajWatchOut()
	{
		// Hides the same four objects AktivirajWatchOut shows; the text rows keep their strings
		// and colours.
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false); 
	}

	public void ZatamniWatchOut()
	{
		// Sets the three sprites and every menu row to fully transparent black, which matches the
		// first frame of LevelFadeInWatchOut.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( 0.0f, 0.0f, 0.0f, 0.0f); 
		watchOutOK.GetComponent<Renderer>().material.color = new Color( 0.0f, 0.0f, 0.0f, 0.0f); 
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( 0.0f, 0.0f, 0.0f, 0.0f); 

		for ( int i = 0; i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++)
		{
			textUMeniju[i].color = new Color(0.0f,0.0f,0.0f,0.0f); 
		}
	}

	public void AnimirajStrelicuWatchOut()
	{
		// Advances and applies only the arrow bob, leaving every alpha alone; it shares
		// timeOfAnimationStrelica with both fades, so the bob continues from the same phase
		// without a jump.
		timeOfAnimationStrelica += Time.deltaTime; 

		trenutnaPozicijaXWatchOutStrelica = 697.0f ; 
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f* Mathf.Sin((10.0f * (timeOfAnimationStrelica))); 

		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica , 1); 
	}



	//------------------- Relaxed Mode / Timed Mode ------------------------------

	public bool MouseOverRelaxedMode(GameObject objekatNaKom)
	{
		// Same hover pattern as the watch-out button, taking the highlight sprite from
		// mustraRelaxedModeOK[1].
		bool mouseOverRelaxedMode = false; 
		if ( relaxedModeOK == objekatNaKom)
		{
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite; 
			mouseOverRelaxedMode = true; 
		}
		return mouseOverRelaxedMode ; 
	}

	public void MouseNotOverRelaxedMode()
	{
		// Restores mustraRelaxedModeOK[0] without any check, mirroring MouseNotOverWatchOut.
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite; 
	}

	public int PritisnutoDugmeRelaxedMode(GameObject objekatNaKom)
	{
		// Returns 1 only when the pressed object is the relaxed-mode OK button, otherwise 0.
		int pritisnutoDugmeRelaxedMode = 0; 
		if ( relaxedModeOK == objekatNaKom)
		{
			pritisnutoDugmeRelaxedMode = 1; 
		}
		return pritisnutoDugmeRelaxedMode; 
	}

	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		// LevelFadeInRelaxedMode accumulates into this timer, so it has to be reset before each
		// fade-in starts.
		timeOfAnimationRelaxedMode = 0.0f; 
	}

	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool nakonFadeinaRelaxedModeGotov = false; 
		// Same 0.25-second ramp from black as the watch-out fade-in, with no arrow to move.
		timeOfAnimationRelaxedMode += Time.deltaTime;

		float alpha = timeOfAnimationRelaxedMode/ 0.25f; 
		if ( alpha > 1.0f)
		{
			alpha = 1.0f; 
		}
		float alfaKanal = alpha; 

		if ( timeOfAnimationRelaxedMode > 0.25f)
		{
			nakonFadeinaRelaxedModeGotov = true; 
		}

		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color( alpha,alpha,alpha,alfaKanal);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color( alpha,alpha,alpha,alfaKanal); 

		// The Image components are fetched again on every call, so each frame of the fade tints
		// whatever active Images the object and its children hold at that moment.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();   //  trazimo sve childove koji imaju image da bi mogli da im promenimo alpha za level 
		foreach(Image img in images) 
		{
			img.color = new Color( alpha,alpha,alpha,alfaKanal); 
		}

		float r = zavrsniColorNaslov.r * alpha; 
		float g = zavrsniColorNaslov.g * alpha; 
		float b = zavrsniColorNaslov.b * alpha; 
		float a = zavrsniColorNaslov.a * alfaKanal; 

		textUMeniju[0].color = new Color(r,g,b,a); 

		for ( int i =1; i<UKUPAN_BROJ_REDOVA_U_MENIJU ;i++)
		{
			r = zavrsniKolorText.r * alpha; 
			g = zavrsniKolorText.g * alpha; 
			b = zavrsniKolorText.b * alpha; 
			a = zavrsniKolorText.a * alfaKanal; 
			textUMeniju[i].color = new Color(r,g,b,a); 
		}

		return nakonFadeinaRelaxedModeGotov; 
	}
}
