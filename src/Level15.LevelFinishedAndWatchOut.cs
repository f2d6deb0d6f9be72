/*
 * Drives the level-completed tally frame by frame, then runs the fades and button handling for two
 * in-level message panels. While the displayed score drains, and then in relaxed mode the
 * displayed time, each frame's drained amount is queued as a delayed batch; small stars fly from
 * the score or time readout, and each batch is credited to the level-completed total only when its
 * wait ends. The credited total triggers the three big title stars, and the tally method returns
 * true only once nothing is in flight, committing points and star count to the player fields. The
 * panel fades share textUMeniju and need their timers zeroed before each run.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level15 : MonoBehaviour {

	/// <summary>
	/// Animira ispuštanje zvezdica, score prikazuje tačan broj poena koje je osvojio u ovom nivou dok pri kraju level completed animacije
	/// </summary>
	/// <returns><c>true</c> kada su sve animacije prebacivanja poena i zvezdica zavrsene, inace <c>false</c>.</returns>
	public bool LevelFinishedAnimirajPrebacivanjePoena(){

		// Stays false for every frame that still has something animating or waiting; only the
		// final check flips it.
		bool povrativnaVrednost = false;

		// Read once so draining, waiting, spawning and star motion all advance by the same step
		// within a frame.
		float deltaTime = Time.deltaTime;

		//time

		int brojPoenaUFrejmu = (int) (4000f * deltaTime);

		// Drains about 4000 points per second; at 60 fps deltaTime is near 0.0167, so 66 points
		// move, but if only 40 remain the clamp moves exactly 40 and the score lands on zero.
		if (brojPoenaUFrejmu > brojPoenaKojiSePrikazujuUScore){ brojPoenaUFrejmu = brojPoenaKojiSePrikazujuUScore; }

		// Points leave the score readout now but reach brojPoenaIgracaLevelCompleted only later,
		// through the waiting slots below.
		brojPoenaKojiSePrikazujuUScore -= brojPoenaUFrejmu;
		ukupanPrebaceniBrojPoena += brojPoenaUFrejmu;

		if (brojPoenaUFrejmu > 0){

			// The batch waits one full star flight; the extra deltaTime offsets the decrement the
			// loop below applies in this same frame, so the full flight time remains.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaUFrejmu;
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
			// The slot index only advances in this method, so every frame that moves points takes
			// the next slot.
			indexZaCekanje++;


		}
		else{
			//for relaxed mode
			if (currentPlayerTimedRelaxedMode == 0){

				// Time drains into points only when no score points moved this frame, normally
				// because the score readout has already reached zero.
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;

			
				// Drains about 400 time units per second; at deltaTime 0.0167 that is 6, clamped
				// to what is left.
				int brojSekundiUFrejmu = (int) (400f * deltaTime);

				if (brojSekundiUFrejmu > vremeKojeSePrikazujeUTime){ brojSekundiUFrejmu = vremeKojeSePrikazujeUTime; }

				vremeKojeSePrikazujeUTime -= brojSekundiUFrejmu;

				// A chunk that moves no time sets no batch and adds nothing to the total, though
				// its wait time above has already been written into the slot.
				if (brojSekundiUFrejmu > 0){

					// Time is converted to points here, so the level-completed total keeps growing
					// after the score readout is empty.
					int brojPoenaIzVremena = brojSekundiUFrejmu * BROJ_POENA_ZA_JEDNU_SEKUNDU;

					ukupanPrebaceniBrojPoena += brojPoenaIzVremena;

					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaIzVremena;
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					indexZaCekanje++;

				}

			}

		}


		// Ticks every pending batch; when its wait drops below zero the batch is added to the
		// shown total and its slot is freed, so the total rises in step with arriving stars.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++){
			if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true){

				vremeCekanjaZaPrikazPoena[i] -= deltaTime;

				if (vremeCekanjaZaPrikazPoena[i] < 0.0f){

					vremeCekanjaZaPrikazPoena[i] = 0.0f;
					uTokuVremeZaCekanjeZaPrikazPoena[i] = false;

					brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
					brojPoenaKojiPrebacujemoUFrame[i] = 0;
				}
			}
		}


		// Shared spawn timer for score and time stars; it keeps counting down even on frames with
		// nothing to spawn, so the first spawn after a switch can happen at once.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= deltaTime;

		if (brojPoenaKojiSePrikazujuUScore > 0){

			// Releases at most one new star every 0.1 seconds, however many points move per frame.
			if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f){

				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

				// Pre-incremented, so this star uses the slot after the last one; the time stars
				// below increment after use instead.
				indexPoslednjeIspusteneZvezdiceScore = indexPoslednjeIspusteneZvezdiceScore + 1;
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);

				// Target is chosen from the points already moved, not yet credited; a total
				// exactly equal to BROJ_POENA_JEDNA_ZVEZDICA still aims at the first star
				// position, just above it aims at the centre (0, 0).
				if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA){

					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;			
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
				}

				if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE){

					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0f;
				}

				if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE){

					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;

				}


			}

		}
		else{//bodovi su pali na 0, pa krece ispustanje sledecih zvezdica iz Time-a
			//for relaxed mode
			if (currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0){
				// Same 0.1 second cadence and the same three-way target choice as the score stars,
				// but only while time is left to drain.
				if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f){
					
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

					animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
					zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);

					if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA){

						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;			
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
					}
					
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE){
						
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0f;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0f;
						
					}
					
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE){
						
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
						
					}

					// Advanced after use, so the first time star takes the slot the index held on
					// entry.
					indexPoslednjeIspusteneZvezdiceTime++;

				}
			}
		}


		// Moves every score star in flight; a star whose elapsed time passes the flight time is
		// hidden and its slot marked free.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++){
			if (animacijaUTokuScoreLevelCompleted[i] == true){

				timeOfAnimationZvezdicaIzScore[i] += deltaTime;

				if (timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME){
					animacijaUTokuScoreLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzScore[i] = 0.0f;
					zvezdicaScore[i].SetActive(false);

				}
				else{

					
					// sin(3.14 * t / T) rises from 0 to about 1 at mid-flight and falls back to
					// nearly 0, giving the sideways bulge of the arc.
					float parabolicPath = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin( 3.14f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
				
					// The bulge is scaled by t / T with the straight path, so at mid-flight X is
					// offset by about half the amplitude; the minus sign swings score stars toward
					// negative X.
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-parabolicPath + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					// Y moves linearly from 544 at the start to the chosen target Y at the end of
					// the flight.
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544f) * timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaScore[i].transform.localPosition = new Vector3( trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] , trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], (float) 0);

					// Alpha falls linearly from 1.0 to 0.5 over the flight; at half flight it is
					// 0.75.
					alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if (alphaZvezdiceIzScore[i] < 0.0f) { alphaZvezdiceIzScore[i] = 0.0f; }
					zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);

				}

			}
		}

		//isto za time
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++){
			// Mirror of the score-star loop for stars leaving the time readout.
			if (animacijaUTokuTimeLevelCompleted[i] == true){
				
				timeOfAnimationZvezdicaIzTime[i] += deltaTime;
				
				if (timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME){
					animacijaUTokuTimeLevelCompleted[i] = false;
					timeOfAnimationZvezdicaIzTime[i] = 0.0f;
					zvezdicaTime[i].SetActive(false);
					
				}
				else{
					
					
					float parabolicPath = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin( 3.14f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
					
					// Starts at X 697 and adds the bulge instead of subtracting it, so time stars
					// swing the opposite way from score stars.
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f + (parabolicPath + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697f) * timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544f) * timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaTime[i].transform.localPosition = new Vector3( trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] , trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], (float) 0);
					
					alphaZvezdiceIzTime[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if (alphaZvezdiceIzTime[i] < 0.0f) { alphaZvezdiceIzTime[i] = 0.0f; }
					zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);
					
				}

			}
		}




		//prva velika zvezdica title
		if (!postavljenaZvezdica1 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && !animiranjeZvezdice1UToku){

			// Starts once the credited total, not the drained total, reaches the threshold; the
			// three blocks run in order 1, 2, 3, so if several start in one frame brojZvezdica
			// keeps the last block's value.
			brojZvezdica = 1;

			zvezdica1Velika.SetActive(true);
			timeOfAnimationZvezdica1 = 0.0f;
			sizeZvezdice1 = 0.0f;
			alphaZvezdice1 = 0.5f;
			animiranjeZvezdice1UToku = true;
		}
		// Grows over 0.5 seconds; at 0.25 s the size is half of UVECANJE_ZVEZDICE123 and alpha
		// 0.75.
		if (!postavljenaZvezdica1 && animiranjeZvezdice1UToku){
			timeOfAnimationZvezdica1 += deltaTime;

			if (timeOfAnimationZvezdica1 <= 0.5f){
				sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
				if (sizeZvezdice1 > UVECANJE_ZVEZDICE123) { sizeZvezdice1 = UVECANJE_ZVEZDICE123; }

				alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1/0.5f;
				if (alphaZvezdice1 > 1.0f) { alphaZvezdice1 = 1.0f; }
			}
			else{
				// Once settled, postavljenaZvezdica1 blocks both blocks above until
				// SetNaInicijalnoParametreVelikihZvezdica clears it.
				postavljenaZvezdica1 = true;
				sizeZvezdice1 = UVECANJE_ZVEZDICE123;
				alphaZvezdice1 = 1.0f;
				animiranjeZvezdice1UToku = false;
			}

			// Applied every animating frame, including the settling frame, so the final size and
			// alpha always reach the renderer.
			zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice1);
			zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, (float) 1.0);

		}
		//-----------

		//druga velika zvezdica title
		if (!postavljenaZvezdica2 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !animiranjeZvezdice2UToku){

			// Same grow-in as the first big star, started by the second threshold.
			brojZvezdica = 2;

			zvezdica2Velika.SetActive(true);
			timeOfAnimationZvezdica2 = 0.0f;
			sizeZvezdice2 = 0.0f;
			alphaZvezdice2 = 0.5f;
			animiranjeZvezdice2UToku = true;
		}
		if (!postavljenaZvezdica2 && animiranjeZvezdice2UToku){
			timeOfAnimationZvezdica2 += deltaTime;
			
			if (timeOfAnimationZvezdica2 <= 0.5f){
				sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
				if (sizeZvezdice2 > UVECANJE_ZVEZDICE123) { sizeZvezdice2 = UVECANJE_ZVEZDICE123; }
				
				alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2/0.5f;
				if (alphaZvezdice2 > 1.0f) { alphaZvezdice2 = 1.0f; }
			}
			else{
				postavljenaZvezdica2 = true;
				sizeZvezdice2 = UVECANJE_ZVEZDICE123;
				alphaZvezdice2 = 1.0f;
				animiranjeZvezdice2UToku = false;
			}
			
			
			zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice2);
			zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, (float) 1.0);

			
		}
		//-----------


		//treca velika zvezdica title
		if (!postavljenaZvezdica3 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !animiranjeZvezdice3UToku){

			// Same grow-in, started by the third threshold.
			brojZvezdica = 3;
			
			zvezdica3Velika.SetActive(true);
			timeOfAnimationZvezdica3 = 0.0f;
			sizeZvezdice3 = 0.0f;
			alphaZvezdice3 = 0.5f;
			animiranjeZvezdice3UToku = true;
		}
		if (!postavljenaZvezdica3 && animiranjeZvezdice3UToku){
			timeOfAnimationZvezdica3 += deltaTime;
			
			if (timeOfAnimationZvezdica3 <= 0.5f){
				sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
				if (sizeZvezdice3 > UVECANJE_ZVEZDICE123) { sizeZvezdice3 = UVECANJE_ZVEZDICE123; }
				
				alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3/0.5f;
				if (alphaZvezdice3 > 1.0f) { alphaZvezdice3 = 1.0f; }
			}
			else{
				postavljenaZvezdica3 = true;
				sizeZvezdice3 = UVECANJE_ZVEZDICE123;
				alphaZvezdice3 = 1.0f;
				animiranjeZvezdice3UToku = false;
			}
			
			
			zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice3);
			zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, (float) 1.0);
			
		}
		//-----------




		animiranjeUTokuIzScore = false;
		// Recomputed from the slot flags each frame rather than tracked incrementally.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++){
			if (animacijaUTokuScoreLevelCompleted[i] == true){
				animiranjeUTokuIzScore = true;
			}
		}
		

		animiranjeUTokuIzTime = false;
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++){
			if (animacijaUTokuTimeLevelCompleted[i] == true){
				animiranjeUTokuIzTime = true;
			}
		}


		//cekanje za prikaz poena
		cekamoPrikazPoena = false;
		// Any pending batch means points are still on their way to the shown total.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++){
			if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true){
				cekamoPrikazPoena = true;
			}
		}
		
		//ovde idu textovi za score i time
		
		textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
		// Shows only credited points, so this number lags the score readout by one star flight.
		textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);


		// Splits the remaining time by UKUPNO_BROJ_PREDMETA into a quotient and remainder, then
		// each part into two digits using UKUPAN_BROJ_REDOVA_U_MENIJU as the base.
		int minuti = vremeKojeSePrikazujeUTime / UKUPAN_BROJ_PREDMETA;
		int sekunde = vremeKojeSePrikazujeUTime % UKUPAN_BROJ_PREDMETA;
		
		int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int deseticeSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
		
		int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int deseticeMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;


		textTime.text = "Time:   " + System.Convert.ToString(deseticeMinuta) + System.Convert.ToString(jediniceMinuta) + ":" + System.Convert.ToString(deseticeSekundi) + System.Convert.ToString(jediniceSekundi);

		
		// A frame that moved score or time always queued a batch, so this can only pass after both
		// readouts stop draining and every batch and star animation has finished.
		if (animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false &&
		    animiranjeZvezdice1UToku == false && animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false){

			povrativnaVrednost = true;

			// Player totals are written only on the completing frame.
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;

		}
		else{

			povrativnaVrednost = false;
			
		}
	
		
		return povrativnaVrednost;
	}

	/// <summary>
	/// Clears the finished and running flags so the three big stars can start again; call before a
	/// new tally, since the start blocks set their own size and alpha.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica(){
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










	
	///////////////// Level Watch_Out ///////////////////
	///////////////// Level Watch_Out ///////////////////
	///////////////// Level Watch_Out ///////////////////
	///////////////// Level Watch_Out ///////////////////
	///////////////// Level Watch_Out ///////////////////
	///////////////// Level Watch_Out ///////////////////
	
	public bool MouseOverWatchOut(GameObject objekatPodKursorom){
		
		// Only the OK button reacts; for any other object the sprite is left as it is and false is
		// returned.
		bool povrativnaVrednost = false;
		
		if (watchOutOK == objekatPodKursorom){
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			povrativnaVrednost = true;
		}
		
		return povrativnaVrednost;
	}
	
	public void MouseNotOverWatchOut(){
		
		// Restores the idle sprite from pattern index 0, undoing the hover sprite from index 1.
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
		
	}
	
	/// <summary>
	/// Returns 1 for a click on the OK button and 0 for anything else.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject kliknutiObjekat){
		
		int povrativnaVrednost = 0;
		
		if (watchOutOK == kliknutiObjekat){
			povrativnaVrednost = 1;
		}
		
		return povrativnaVrednost;
	}

	/// <summary>
	/// Both fades share this timer, so it must be zeroed before each fade in or fade out.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero(){

		timeOfAnimationWatchOut = 0.0f;
		
	}

	/// <summary>
	/// Kept separate from the fade timer so the arrow's bob can carry on across fades without
	/// jumping.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero(){
		
		timeOfAnimationStrelica = 0.0f;
		
	}

	/// <summary>
	/// Call once per frame; returns true the first frame the fade timer exceeds 0.25 seconds.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText){
		
		bool povrativnaVrednost = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;

		// After 0.1 s alfaVal is 0.4; the same value tints RGB as well as alpha, so the panel
		// rises from transparent black to full colour.
		float alfaVal = timeOfAnimationWatchOut / 0.25f; //vreme za koje se level ugasi ili upali je 0.25 sekundi
		//plus, ovde se resava duzina deljenja, uvek pocinje iz 0 i radi do 1
		
		if (alfaVal > 1.0f) { alfaVal = 1.0f; }
		
		
		float alphaVrednost = alfaVal;
		
		// Strict comparison: a frame landing exactly on 0.25 shows full alpha but still returns
		// false.
		if (timeOfAnimationWatchOut > 0.25f){
			povrativnaVrednost = true;
		}
		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alfaVal, alfaVal, alfaVal, alphaVrednost);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alfaVal, alfaVal, alfaVal, alphaVrednost);

		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alfaVal, alfaVal, alfaVal, alphaVrednost);

			
		trenutnaPozicijaXWatchOutStrelica = 697f;
		// Bobs 20 units around WATCH_OUT_STRELICA_KOORDINATA_Y at 10 radians per second, one cycle
		// in about 0.63 seconds.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f*Mathf.Sin(10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, (float) 1.0);



		// Title row 0 is scaled from its own target colour; rows from 1 use the text colour.
		float vr = zavrsniColorNaslov.r * alfaVal;
		float vg = zavrsniColorNaslov.g * alfaVal;
		float vb = zavrsniColorNaslov.b * alfaVal;
		float va = zavrsniColorNaslov.a * alphaVrednost;
		textUMeniju[0].color = new Color(vr,vg,vb,va);

		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++){
			vr = zavrsniKolorText.r * alfaVal;
			vg = zavrsniKolorText.g * alfaVal;
			vb = zavrsniKolorText.b * alfaVal;
			va = zavrsniKolorText.a * alphaVrednost;
			textUMeniju[i].color = new Color(vr,vg,vb,va);
		}

		return povrativnaVrednost;
		
	}
	
	/// <summary>
	/// Mirror of the fade in: after 0.1 s alfaVal is 0.6, reaching 0 at 0.25 s, with the same
	/// strict completion test.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText){
		
		bool povrativnaVrednost = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		float alfaVal = 1.0f - timeOfAnimationWatchOut / 0.25f;
		
		if (alfaVal < 0.0f) { alfaVal = 0.0f; }
		
		
		float alphaVrednost = alfaVal;
		
		if (timeOfAnimationWatchOut > 0.25f){
			povrativnaVrednost = true;
		}
		

		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alfaVal, alfaVal, alfaVal, alphaVrednost);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alfaVal, alfaVal, alfaVal, alphaVrednost);

		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alfaVal, alfaVal, alfaVal, alphaVrednost);
		
		
		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f*Mathf.Sin(10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, (float) 1.0);
		
		
		
		float vr = zavrsniColorNaslov.r * alfaVal;
		float vg = zavrsniColorNaslov.g * alfaVal;
		float vb = zavrsniColorNaslov.b * alfaVal;
		float va = zavrsniColorNaslov.a * alphaVrednost;
		textUMeniju[0].color = new Color(vr,vg,vb,va);
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++){
			vr = zavrsniKolorText.r * alfaVal;
			vg = zavrsniKolorText.g * alfaVal;
			vb = zavrsniKolorText.b * alfaVal;
			va = zavrsniKolorText.a * alphaVrednost;
			textUMeniju[i].color = new Color(vr,vg,vb,va);
		}
		
		return povrativnaVrednost;
		
	}
	
	/// <summary>
	/// stringoviZaWatchOut needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries; row 0 gets the title
	/// font size, the rest the text size.
	/// </summary>
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText){
		
		watchOutPozadina.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutStrelica.SetActive(true);

		slikaZaMenijeULevelu.SetActive(true);
		
		
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++){
			textUMeniju[i].text = stringoviZaWatchOut[i];
			
			if (i == 0) { textUMeniju[i].fontSize = fontSizeNaslov; }
			else { textUMeniju[i].fontSize = fontSizeText; }
			
		}
		
		
		
		// Rows 0 to 4 form a column at X 687; rows 5 to 9 are parked at the origin, so textUMeniju
		// must hold at least ten entries.
		textUMeniju[0].transform.localPosition = new Vector3(687f, WATCH_OUT_NASLOV_KOORDINATA_Y, (float) 1.0);
		textUMeniju[1].transform.localPosition = new Vector3(687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, (float) 1.0);
		textUMeniju[2].transform.localPosition = new Vector3(687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, (float) 1.0);
		textUMeniju[3].transform.localPosition = new Vector3(687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, (float) 1.0);
		textUMeniju[4].transform.localPosition = new Vector3(687f, -20f, (float) 1.0);
		
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, (float) 1.0);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, (float) 1.0);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, (float) 1.0);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, (float) 1.0);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, (float) 1.0);
		
	}
	
	
	/// <summary>
	/// Hides the panel objects only; text contents and colours are left as they were.
	/// </summary>
	public void DeaktivirajWatchOut(){
		
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);
		
	}
	
	/// <summary>
	/// Matches what a fade in shows at time zero, fully transparent black on every panel part and
	/// text row.
	/// </summary>
	public void ZatamniWatchOut(){
		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);		

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++){
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
		
	}

	/// <summary>
	/// Advances only the arrow timer, so the bob keeps its phase between fades.
	/// </summary>
	public void AnimirajStrelicuWatchOut(){

		timeOfAnimationStrelica += Time.deltaTime;

		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f*Mathf.Sin(10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, (float) 1.0);
		
	}
	






	///////////////// LevelRelaxedMode ///////////////////
	///////////////// LevelRelaxedMode ///////////////////
	///////////////// LevelRelaxedMode ///////////////////
	///////////////// LevelRelaxedMode ///////////////////
	///////////////// LevelRelaxedMode ///////////////////
	///////////////// LevelRelaxedMode ///////////////////
	
	public bool MouseOverRelaxedMode(GameObject objekatPodKursorom){
		
		// Same hover handling as the watch-out button, using the relaxed-mode sprite patterns.
		bool povrativnaVrednost = false;
		
		if (relaxedModeOK == objekatPodKursorom){
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			povrativnaVrednost = true;
		}
		
		return povrativnaVrednost;
	}
	
	public void MouseNotOverRelaxedMode(){
		
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
		
	}
	
	/// <summary>
	/// Returns 1 for a click on the relaxed-mode OK button and 0 for anything else.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode(GameObject kliknutiObjekat){
		
		int povrativnaVrednost = 0;
		
		if (relaxedModeOK == kliknutiObjekat){
			povrativnaVrednost = 1;
		}
		
		return povrativnaVrednost;
	}
	
	public void SetTimeOfAnimationRelaxedModeToZero(){
		
		timeOfAnimationRelaxedMode = 0.0f;
		
	}
	

	/// <summary>
	/// Same 0.25 second fade in as the watch-out panel, driven by its own timer and with no arrow.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText){
		
		bool povrativnaVrednost = false;
		
		timeOfAnimationRelaxedMode += Time.deltaTime;

		float alfaVal = timeOfAnimationRelaxedMode / 0.25f; //vreme za koje se level ugasi ili upali je 0.25 sekundi
		//plus, ovde se resava duzina deljenja, uvek pocinje iz 0 i radi do 1
		
		if (alfaVal > 1.0f) { alfaVal = 1.0f; }
		
		
		float alphaVrednost = alfaVal;
		
		if (timeOfAnimationRelaxedMode > 0.25f){
			povrativnaVrednost = true;
		}
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(alfaVal, alfaVal, alfaVal, alphaVrednost);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(alfaVal, alfaVal, alfaVal, alphaVrednost);

		// Fetched again every frame, so images added under slikaZaLevelTimedRelaxedMode are picked
		// up; inactive children are skipped by the default call.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		
		foreach (Image o in images){
			o.color = new Color(alfaVal, alfaVal, alfaVal, alphaVrednost);
		}






		float vr = zavrsniColorNaslov.r * alfaVal;
		float vg = zavrsniColorNaslov.g * alfaVal;
		float vb = zavrsniColorNaslov.b * alfaVal;
		float va = zavrsniColorNaslov.a * alphaVrednost;
		textUMeniju[0].color = new Color(vr,vg,vb,va);
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++){
			vr = zavrsniKolorText.r * alfaVal;
			vg = zavrsniKolorText.g * alfaVal;
			vb = zavrsniKolorText.b * alfaVal;
			va = zavrsniKolorText.a * alphaVrednost;
			textUMeniju[i].color = new Color(vr,vg,vb,va);
		}
		
		// True the first frame timeOfAnimationRelaxedMode exceeds 0.25 seconds.
		return povrativnaVrednost;
		
	}
}
