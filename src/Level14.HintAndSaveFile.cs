/*
 * Runs the eight-star hint animation for a level, and reads and rewrites the active player's
 * progress file. PostaviPocenteVrednostiZaHint picks a random object that is sought but not found
 * and resets the stars. AnimirajHint, called each frame, does nothing until hintUToku is true,
 * then moves every star through three timed phases until the last star finishes.
 * NasilnoOkoncajHint stops the animation early. The progress file is a fixed-position string of
 * ASCII digits under persistentDataPath, named after activePlayerIndex, so
 * ProslediIndexAktivnogIgraca must set that index before any read or write.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.IO;

public partial class Level14 : MonoBehaviour {



/* //---------------------------------------------------------------------1st, 2nd and 3rd iters of hint---------------------------------------------------------------------------*/







 
	public void AnimirajHint()   //1st, 2nd and 3rd iters of hint
	{

	  // The last star leaving its third phase sets hintUToku back to false, which stops further
	  // frames from doing anything.
	  if (hintUToku == true)
	  {
		timeOfAnimationHintTotal = timeOfAnimationHintTotal + Time.deltaTime;

			// The target is read again from the object's current position on every frame, so the
			// stars follow an object that moves while the hint is shown.
			krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];

		// Phase flags are checked in the order 1, 2, 3, and a star with no flag set is skipped.
		for (int i = 0; i < 8; i++)
		{
		  if (animacija1HintUToku[i] == true)
		  {
		  	// Star i waits i * KASNJENJE_ZVEZDICE seconds before it appears, so the eight stars
		  	// leave the start point one after another.
		  	if (timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE)
		  	{
				// Local time t = timer - delay runs from 0 to 2, and t / 2 moves the star linearly
				// from the start to the target. The sine adds a wobble of amplitude
				// vrednostZumiranja * 50 with three full waves over the flight. For example, at t
				// = 1 the star is halfway and the wobble is zero.
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f) + vrednostZumiranja * 50 * Mathf.Sin(Mathf.PI * 6 * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f); 
				// The Y path ends 50 units below the object. At t = 2 the sine is zero, so the
				// flight ends where the phase-two circle begins when vrednostZumiranja is 1.
				trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50.0f) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f) + vrednostZumiranja * 50 * Mathf.Sin(Mathf.PI * 6 * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f); 
				
				float alpha;
				// Alpha pulses above its base value: the factor is SCALE_NORMAL_LEPTIR plus up to
				// 0.3 from the absolute cosine, and each star's pulse is shifted by its delay.
				alpha = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
				zvezdicaZaHint[i].SetActive(true);

				zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
				zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
				// All stars spin at the same rate because the angle uses the shared total time,
				// not each star's own timer.
				zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0,0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
				zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1,1,1,alpha);
		  	}

			// The timer advances even before the star's delay has passed, which is what lets the
			// delay check above eventually become true.
			timeOfAnimationHint1[i] = timeOfAnimationHint1[i] + Time.deltaTime;

			// After 2 seconds of flight past its delay, the star moves to phase two, and the
			// overshoot is carried into the phase-two timer. For example, with a delay of 0.1 s,
			// star 3 switches once its timer passes 2.3; at 2.32 the phase-two timer starts at
			// 0.02.
			if (timeOfAnimationHint1[i] > 2 + i * KASNJENJE_ZVEZDICE)
			{
				animacija1HintUToku[i] = false;
				
				animacija2HintUToku[i] = true;
				timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2 - i * KASNJENJE_ZVEZDICE;
				timeOfAnimationHint1[i] = 0;
			}
			if (timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2 + i * KASNJENJE_ZVEZDICE)
			{
				animacija1HintUToku[i] = true;
			}
		  }
		  else if (animacija2HintUToku[i] == true)
		  {
			// Phase two circles the target at radius vrednostZumiranja * 50, with an angle of 2 *
			// t / VREME_OKRETANJA_ZVEZDICE_HINT2 radians. At t = 0 the star sits directly below
			// the target.
			trenutnaPozicijaXZvezdiceZaHint[i] =  krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2 * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2); 
			trenutnaPozicijaYZvezdiceZaHint[i] =  krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2 * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2); 
				
			float alpha;
			alpha = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
			zvezdicaZaHint[i].SetActive(true);

			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
			zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0,0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1,1,1,alpha);

			timeOfAnimationHint2[i] = timeOfAnimationHint2[i] + Time.deltaTime;

			// Phase two lasts 5 seconds on its own timer. Phase three keeps that timer value
			// instead of restarting at zero, so its fade and its end at 7 seconds use the same
			// clock.
			if (timeOfAnimationHint2[i] > 5)
			{
				animacija2HintUToku[i] = false;
				
				animacija3HintUToku[i] = true;
				timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
				timeOfAnimationHint2[i] = 0;
			}
		  }

		  else if (animacija3HintUToku[i] == true)
		  {
			// Phase three keeps circling on the same path as phase two, so the star does not jump
			// in position at the switch.
			trenutnaPozicijaXZvezdiceZaHint[i] =  krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2 * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2); 
			trenutnaPozicijaYZvezdiceZaHint[i] =  krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2 * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
				
			float alpha;
			// Each star fades by its own clock, reaching zero 2 seconds after its fade begins.
			alpha = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5) / 2.0f;

			// Clamping keeps alpha from going negative in the last frames before the star is
			// hidden.
			if (alpha <= 0)
			{
				alpha = 0;
			}
			
			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
			zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0,0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1,1,1,alpha);

			timeOfAnimationHint3[i] = timeOfAnimationHint3[i] + Time.deltaTime;

			// At 7 seconds the star is hidden. Because the fade runs over 2 seconds starting at 5,
			// alpha has reached zero by then when alphaZvezdiceZaHint is at most 1.
			if (timeOfAnimationHint3[i] >= 7)
			{
				zvezdicaZaHint[i].SetActive(false);
				// Star 7 has the largest delay, so with a positive KASNJENJE_ZVEZDICE it finishes
				// last. Ending the hint here therefore leaves no star mid-animation.
				if (i == 7)
				{
					hintUToku = false;
				}
				animacija3HintUToku[i] = false;
			}
		  }
		}
	  }
		
	}


	/// <summary>
	/// Counts objects flagged as sought (1) but not found (0). The result is true when at least one
	/// such object exists, and false when nothing is sought.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji()
	{
		bool tacno = false;
		int brPredmetaKojiSeTrazeIkojiNisuNadjeni = 0;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				brPredmetaKojiSeTrazeIkojiNisuNadjeni++;
			}
		}
	
		if (brPredmetaKojiSeTrazeIkojiNisuNadjeni > 0)
		{
			tacno = true;
		}
		return tacno;
	}



	public void PostaviPocenteVrednostiZaHint()  //1st, 2nd and 3rd iters of hint
	{
		// This check ensures the random pick below always has at least one real candidate to
		// choose from.
		if (DaLiPostojiHintUProstoriji() == true)
		{
			for (int i = 0; i < 8; i++)
			{
				if (i == 0)
				{
					animacija1HintUToku[i] = true;
				}
				else
				{
					animacija1HintUToku[i] = true;
				}
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}
	
			// Every star starts from (-927, -512) in local coordinates, the same point where
			// NasilnoOkoncajHint parks them.
			pocetnaPozicijaXHint = -927;
		 	pocetnaPozicijaYHint = -512;
					
			int brPredmetaKojiSeTrazeIkojiNisuNadjeni = 0;
			int brIndeksaZaPredmeteKojiSeTrazeIkojiNisuNadjeni = 0;
			// This array holds the indices of sought-but-unfound objects, so their number must not
			// exceed UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
			int [] indeksiZaPredmeteKojiSeTrazeIkojiNisuNadjeni = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			int j;
			for (j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
			{
				if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[j] == 0)
				{
					indeksiZaPredmeteKojiSeTrazeIkojiNisuNadjeni[brIndeksaZaPredmeteKojiSeTrazeIkojiNisuNadjeni] = j;
					brIndeksaZaPredmeteKojiSeTrazeIkojiNisuNadjeni++;
					brPredmetaKojiSeTrazeIkojiNisuNadjeni++;
				}
			}
		
			// The integer form of Random.Range excludes the upper bound, so each candidate has an
			// equal chance. For 3 candidates the result is 0, 1 or 2.
			int slucajniIndeks = UnityEngine.Random.Range(0, brPredmetaKojiSeTrazeIkojiNisuNadjeni);
			
			krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[indeksiZaPredmeteKojiSeTrazeIkojiNisuNadjeni[slucajniIndeks]];
			krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[indeksiZaPredmeteKojiSeTrazeIkojiNisuNadjeni[slucajniIndeks]];
		
			// AnimirajHint reads the target through this index on every frame, so the index must
			// be valid before the hint starts.
			redniBrojPredmetaNaKojiPokazujeHint = indeksiZaPredmeteKojiSeTrazeIkojiNisuNadjeni[slucajniIndeks];
		
			for (int k = 0; k < 8; k++)
			{
				trenutnaPozicijaXZvezdiceZaHint[k] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[k] = pocetnaPozicijaYHint;
			}

			for (int i = 0; i < 8; i++)
			{
				timeOfAnimationHint1[i] = 0.0f;
				timeOfAnimationHint2[i] = 0.0f;
				timeOfAnimationHint3[i] = 0.0f;
			}
			// Clearing the shared total time restarts the stars' spin angle from zero.
			timeOfAnimationHintTotal = 0.0f;
			trenutnoVremePunjenjaHint = 0.0f;

			zvezdicaZaHint[0].SetActive(true);

			for (int i = 0; i < 8; i++)
			{
				zvezdicaZaHint[i].SetActive(true);
				// Lower-numbered stars draw on top: star 0, the first to leave, gets sorting order
				// 100, and star 7 gets 93.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
			}
		}
		else
		{
			// With nothing to point at, all phase flags and timers are cleared. AnimirajHint then
			// leaves every star as it is, even if hintUToku is set.
			for (int i = 0; i < 8; i++)
			{
				if (i == 0)
				{
					animacija1HintUToku[i] = false;
				}
				else
				{
					animacija1HintUToku[i] = false;
				}
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}

			for (int i = 0; i < 8; i++)
			{
				timeOfAnimationHint1[i] = 0.0f;
				timeOfAnimationHint2[i] = 0.0f;
				timeOfAnimationHint3[i] = 0.0f;
			}
			timeOfAnimationHintTotal = 0.0f;
		}
	}

	/// <summary>
	/// Stops the hint at once, whatever phase each star is in, and returns every star to the start
	/// point, hidden.
	/// </summary>
	public void NasilnoOkoncajHint()  //1st, 2nd and 3rd iters of hint
	{
		hintUToku = false;
	 	// The value -100 lies outside any array range, so PostaviPocenteVrednostiZaHint must set a
	 	// real target before AnimirajHint runs again.
	 	redniBrojPredmetaNaKojiPokazujeHint = -100;
		for (int i = 0; i < 8; i++)
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}

		pocetnaPozicijaXHint = -927;
	 	pocetnaPozicijaYHint = -512;

		for (int i = 0; i < 8; i++)
		{
			trenutnaPozicijaXZvezdiceZaHint[i] = -927;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512;

			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
			// Restoring the base alpha undoes any fade or pulse left by the stopped phase, so the
			// star looks normal the next time it is shown.
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1,1,1,alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);
		}

		for (int i = 0; i < 8; i++)
		{
			timeOfAnimationHint1[i] = 0.0f;
			timeOfAnimationHint2[i] = 0.0f;
			timeOfAnimationHint3[i] = 0.0f;
		}
		timeOfAnimationHintTotal = 0.0f;
	}










/*-------------------------------------------PECAMO ODREDJENE PODATKE O STATUSU IGRACA NA KRAJU NIVOA I UPDATE-UJEMO FAJL-------------------------------------------------*/


	public bool LevelCompleted()
	{
		// Starts as true and becomes false at any sought object that is still not found. With
		// nothing sought, the method returns true.
		bool tacno = true;
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
		{
	    	if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[j] == 0)
	    	{
	    		tacno =  false;
	    	}
		}

		return tacno;
	}


	/// <summary>
	/// Rebuilds the whole file as a new string, position by position. Fields belonging to other
	/// levels and unlisted ranges are copied as read, and the current level's fields are written
	/// from the current state. When levelZavrsen is 1, the record fields are raised and the
	/// in-progress fields are cleared. Any other value stores the current progress instead.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
 	{
 		string s;
		// The first two characters are always replaced by "A2", and characters 2 to 19 are copied
		// as read.
		string sadrzajFajla = "A2";

		docpath = Application.persistentDataPath;
		// The file must hold at least 2200 characters, because fixed positions up to 2199 are read
		// below.
		s = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");


		int i = 2;
		for (i = 2; i < 20; i++)
		{
			sadrzajFajla = sadrzajFajla + s[i];
		}

		int br = brojLevela;
		// Splits the level number into three digits. For example, level 14 gives 0, 1 and 4.
		// Levels above 999 would not fit the field.
		int stotineBrojaLevela = br / 100;
		br = br % 100;
		int desetineBrojaLevela = br / 10;
		br = br % 10;
		int jedinicaBrojaLevela = br / 1;


		if (levelZavrsen == 1)
		{
			// Characters 20 to 22 hold a level number as three ASCII digits. Subtracting 48, the
			// code of '0', gives each digit's value; for example, "013" gives 13.
			int maxLevel = (s[20] - 48) * 100 + (s[21] - 48) * 10 + (s[22] - 48);
			// The stored level is kept when it is higher; otherwise the current level is written.
			// On completion this field can only grow.
			if (maxLevel > brojLevela)
			{
				sadrzajFajla = sadrzajFajla + s[20];
				sadrzajFajla = sadrzajFajla + s[21];
				sadrzajFajla = sadrzajFajla + s[22];
			}
			else
			{
				sadrzajFajla = sadrzajFajla + System.Convert.ToString(stotineBrojaLevela);
				sadrzajFajla = sadrzajFajla + System.Convert.ToString(desetineBrojaLevela);
				sadrzajFajla = sadrzajFajla + System.Convert.ToString(jedinicaBrojaLevela);
			}
		}
		else
		{
			sadrzajFajla = sadrzajFajla + s[20];
			sadrzajFajla = sadrzajFajla + s[21];
			sadrzajFajla = sadrzajFajla + s[22];
		}

		br = brojLevela;
		stotineBrojaLevela = br / 100;
		br = br % 100;
		desetineBrojaLevela = br / 10;
		br = br % 10;
		jedinicaBrojaLevela = br / 1;

		// Characters 23 to 25 are cleared to "000" on completion; otherwise they receive the
		// current level number.
		if (levelZavrsen == 1)
		{
	  		sadrzajFajla = sadrzajFajla + "0";
	  		sadrzajFajla = sadrzajFajla + "0";
	  		sadrzajFajla = sadrzajFajla + "0";
	  	}
	  	else
	  	{
	  		sadrzajFajla = sadrzajFajla + System.Convert.ToString(stotineBrojaLevela);
	  		sadrzajFajla = sadrzajFajla + System.Convert.ToString(desetineBrojaLevela);
	  		sadrzajFajla = sadrzajFajla + System.Convert.ToString(jedinicaBrojaLevela);
	  	}




		// Splits the score into seven decimal digits for characters 26 to 32. A score of
		// 10,000,000 or more would give a two-digit millions part and shift every later field.
		br = currentPlayerBrojPoena;
		int milioni = br / 1000000;
		br = br % 1000000;
		int stotineHiljada = br / 100000;
		br = br % 100000;
		int desetineHiljada = br / 10000;
		br = br % 10000;
		int hiljada = br / 1000;
		br = br % 1000;
		int stotina = br / 100;
		br = br % 100;
		int desetica = br / 10;
		br = br % 10;
		int jedinica = br;

		// Completing the level writes a zero score; otherwise the running score is stored.
		if (levelZavrsen == 1)
		{
			sadrzajFajla = sadrzajFajla + "0000000";
		}
		else
		{
			sadrzajFajla = sadrzajFajla + System.Convert.ToString(milioni);
			sadrzajFajla = sadrzajFajla + System.Convert.ToString(stotineHiljada);
			sadrzajFajla = sadrzajFajla + System.Convert.ToString(desetineHiljada);
			sadrzajFajla = sadrzajFajla + System.Convert.ToString(hiljada);
			sadrzajFajla = sadrzajFajla + System.Convert.ToString(stotina);
			sadrzajFajla = sadrzajFajla + System.Convert.ToString(desetica);
			sadrzajFajla = sadrzajFajla + System.Convert.ToString(jedinica);
		}

		// Characters 33 to 36 hold a time as MMSS. On completion the full timed-mode time is
		// stored; otherwise the remaining time in seconds.
		if (levelZavrsen == 1)
		{
			br = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		}
		else
		{
			br = currentPlayerPreostaloVreme;
		}
		// For example, 754 seconds gives 12 minutes and 34 seconds, written as "1234". More than
		// 99 minutes would not fit.
		int sekunde = br % 60;
		int minuti = br / 60;
		int desetineMinuta = minuti / 10;
		minuti = minuti % 10;
		int desetineSekundi = sekunde / 10;
		sekunde = sekunde % 10;

		sadrzajFajla = sadrzajFajla + System.Convert.ToString(desetineMinuta);
		sadrzajFajla = sadrzajFajla + System.Convert.ToString(minuti);
		sadrzajFajla = sadrzajFajla + System.Convert.ToString(desetineSekundi);
		sadrzajFajla = sadrzajFajla + System.Convert.ToString(sekunde);

		// Character 37 receives the mode value as a single digit, and characters 38 to 40 are
		// copied unchanged.
		br = currentPlayerTimedRelaxedMode;
		sadrzajFajla = sadrzajFajla + System.Convert.ToString(br);
		sadrzajFajla = sadrzajFajla + s[38];
		sadrzajFajla = sadrzajFajla + s[39];
		sadrzajFajla = sadrzajFajla + s[40];

		// Characters 41 to 43 receive the current level number in both branches.
		br = brojLevela;
		stotineBrojaLevela = br / 100;
		br = br % 100;
		desetineBrojaLevela = br / 10;
		br = br % 10;
		jedinicaBrojaLevela = br / 1;

		sadrzajFajla = sadrzajFajla + System.Convert.ToString(stotineBrojaLevela);
		sadrzajFajla = sadrzajFajla + System.Convert.ToString(desetineBrojaLevela);
		sadrzajFajla = sadrzajFajla + System.Convert.ToString(jedinicaBrojaLevela);

		
		for (int m = 44; m < 100; m++)
		{
			sadrzajFajla = sadrzajFajla + s[m];
		}
      



      	// Each object takes two characters from position 100: the sought flag, then the found
      	// flag, which UzmiPodatkeOProgresuIgracaIzFajla reads back. On completion every pair is
      	// written as "00". The copy below resumes at 220, so the pairs must fill exactly positions
      	// 100 to 219.
      	for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
		{
			if (levelZavrsen == 1)
			{
				sadrzajFajla = sadrzajFajla + "00";
			}
			else
			{
				sadrzajFajla = sadrzajFajla + System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[j]);
				sadrzajFajla = sadrzajFajla + System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[j]);
			}
	    }



      	for (int m = 220; m < 300; m++)
		{
			sadrzajFajla = sadrzajFajla + s[m];
		}


		// Each level has one star-count character from position 300. Only the current level, at
		// index brojLevela - 1, can change, and only on completion, where the higher of the saved
		// and new counts is kept.
		for (int i2 = 0; i2 < UKUPAN_BROJ_NIVOA; i2++)
  		{
			if (i2 == brojLevela - 1)
			{
			  if (levelZavrsen == 1)
			  {
				int currentLevelBrojZvezdica = s[300 + i2] - 48;
				if (currentPlayerOsvojenBrojZvezdica > currentLevelBrojZvezdica)
				{
				  sadrzajFajla = sadrzajFajla + System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
				}
				else
				{
				  sadrzajFajla = sadrzajFajla + s[300 + i2];
				}
			  }
			  else
			  {
			  	sadrzajFajla = sadrzajFajla + s[300 + i2];
			  }
			}
			else
			{
				sadrzajFajla = sadrzajFajla + s[300 + i2];
			}
		}


  		// Because this copy starts at 420, the per-level star counts must fill exactly positions
  		// 300 to 419.
  		for (int m = 420; m < 1000; m++)
		{
			sadrzajFajla = sadrzajFajla + s[m];
		}



  		// Each level has ten characters from position 1000: a seven-digit best score followed by
  		// three more characters.
  		for (int i2 = 0; i2 < UKUPAN_BROJ_NIVOA; i2++)
  		{
	           if (i2 == brojLevela - 1 && levelZavrsen == 1)
	           {
				 int najboljiBrojPoena, noviBrojPoena;
				 // Decodes the record's first seven characters as a decimal number; for example,
				 // "0012345" gives 12345.
				 najboljiBrojPoena = 1000000 * (s[1000 + 10 * i2] - 48)
							    + 100000 * (s[1000 + 10 * i2 + 1] - 48)
							    + 10000 * (s[1000 + 10 * i2 + 2] - 48)
							    + 1000 * (s[1000 + 10 * i2 + 3] - 48)
							    + 100 * (s[1000 + 10 * i2 + 4] - 48)
							    + 10 * (s[1000 + 10 * i2 + 5] - 48)
							    + (s[1000 + 10 * i2 + 6] - 48);
				 noviBrojPoena = currentPlayerBrojPoena;
				// Only a strictly higher score replaces the record, and the three characters after
				// its digits are then written as "000" instead of being copied.
				if (noviBrojPoena > najboljiBrojPoena)
				{
					br = currentPlayerBrojPoena;
					milioni = br / 1000000;
					br = br % 1000000;
					stotineHiljada = br / 100000;
					br = br % 100000;
					desetineHiljada = br / 10000;
					br = br % 10000;
					hiljada = br / 1000;
					br = br % 1000;
					stotina = br / 100;
					br = br % 100;
					desetica = br / 10;
					br = br % 10;
					jedinica = br;

					sadrzajFajla = sadrzajFajla + System.Convert.ToString(milioni);
					sadrzajFajla = sadrzajFajla + System.Convert.ToString(stotineHiljada);
					sadrzajFajla = sadrzajFajla + System.Convert.ToString(desetineHiljada);
					sadrzajFajla = sadrzajFajla + System.Convert.ToString(hiljada);
					sadrzajFajla = sadrzajFajla + System.Convert.ToString(stotina);
					sadrzajFajla = sadrzajFajla + System.Convert.ToString(desetica);
					sadrzajFajla = sadrzajFajla + System.Convert.ToString(jedinica);
					sadrzajFajla = sadrzajFajla + "000";
				}
				else
				{
					sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2];
					sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 1];
					sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 2];
					sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 3];
					sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 4];
					sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 5];
					sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 6];
					sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 7];
					sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 8];
					sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 9];
				}
			  }
			  else
			  {
			   	sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2];
				sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 1];
				sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 2];
				sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 3];
				sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 4];
				sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 5];
				sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 6];
				sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 7];
				sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 8];
				sadrzajFajla = sadrzajFajla + s[1000 + 10 * i2 + 9];
			  }
		}

		// Everything from position 2200 to the end is copied unchanged, so the new file keeps the
		// old length as long as every field above kept its width.
		for (int m = 2200; m < s.Length; m++)
		{
			sadrzajFajla = sadrzajFajla + s[m];
		}

  	   // WriteAllText replaces the whole file with the rebuilt string.
  	   File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", sadrzajFajla); 
	}












/*------------------------------------------------------------------FUNCKIJE-ZA-CITANJE-PODATAKA-IZ-FAJLA-------------------------------------------------------------*/


 
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
	{
		// Reads the same fixed positions that UpdateFileOAktivnomIgracu writes: score at 26 to 32,
		// time at 33 to 36, mode at 37, object pairs from 100, and this level's stars at 300 +
		// brojLevela - 1.
		docpath = Application.persistentDataPath;
		string s;
		s = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");


		currentPlayerBrojPoena = 1000000 * (s[26] - 48) + 100000 * (s[27] - 48) 
							   + 10000 * (s[28] - 48) + 1000 * (s[29] - 48)
							   + 100 * (s[30] - 48) + 10 * (s[31] - 48) + (s[32] - 48);

		// Reverses the MMSS encoding: "1234" gives 600 + 120 + 30 + 4 = 754 seconds.
		currentPlayerPreostaloVreme = 600 * (s[33] - 48) + 60 * (s[34] - 48) + 10 * (s[35] - 48) + (s[36] - 48);
		// The float copy starts from the same whole-second value.
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		currentPlayerTimedRelaxedMode = s[37] - 48;

		// Any mode value other than 0 turns the toggle on.
		if (currentPlayerTimedRelaxedMode == 0)
		{
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}
		
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
		currentPlayerDaLiSeTraziDatiPredmet[i] = s[100 + 2 * i] - 48;
		currentPlayerDaLiJeNadjenDatiPredmet[i] = s[100 + 2 * i + 1] - 48;
		}



		// brojLevela counts from 1, so level 1 reads character 300.
		currentPlayerOsvojenBrojZvezdica = s[300 + brojLevela - 1] - 48;
	}




	/// <summary>
	/// Reads only the mode flag at position 37 and shows it on the toggle, leaving the other
	/// progress fields untouched.
	/// </summary>
	public void UzmiPodatkeOTimedRelaxedMode(int index)
	{
		docpath = Application.persistentDataPath;
		string s;
		s = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");


		currentPlayerTimedRelaxedMode = s[37] - 48;

		if (currentPlayerTimedRelaxedMode == 0)
		{
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}
	}



	/// <summary>
	/// Selects which file is used: index 0 selects Player1.text, index 1 selects Player2.text, and
	/// so on. Every read and write above builds its path from this field.
	/// </summary>
	public void ProslediIndexAktivnogIgraca(int ind)
	{
		activePlayerIndex = ind;
		return;
	}


	
}
