/*
 * Drives an eight-star hint animation and reads and rewrites the active player's save file.
 * PostaviPocenteVrednostiZaHint picks a random object that is sought but not yet found, resets
 * every star's phase flags and timers, and places the stars at a fixed start point. While
 * hintUToku is set, AnimirajHint then moves each star per frame through three phases: fly-in,
 * orbit, and fade-out orbit. NasilnoOkoncajHint stops the animation at once. The per-object sought
 * and found flag arrays are shared by the hint code, LevelCompleted and the save code. The save
 * file is a positional string of digit characters at fixed offsets, with its path built from
 * activePlayerIndex: UzmiPodatkeOProgresuIgracaIzFajla reads it, and UpdateFileOAktivnomIgracu
 * rebuilds it in full.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;

public partial class Level04 : MonoBehaviour
{
	//=========================================================================================================================

	public void AnimirajHint () 
	{
		// The whole animation runs only while hintUToku is true. It is cleared when star 7 ends
		// phase 3, or by NasilnoOkoncajHint.
		if (hintUToku)
		{
			// Total hint time drives the rotation angle of all stars, so they spin in step
			// whatever phase each is in.
			timeOfAnimationHintTotal 	+= Time.deltaTime;
			// The target is re-read every frame from the object position arrays, so the stars
			// follow the chosen object if its position changes.
			krajnjaPozicijaXHint 		= aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			krajnjaPozicijaYHint 		= aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];

			// Each of the eight stars has its own phase flags and timers, so every star array must
			// hold at least eight entries.
			for (int i = 0; i < 8; i++)
			{
				//Animacija1
				if (animacija1HintUToku[i])
				{
					// In phase 1, star i stays unchanged until its timer passes i *
					// KASNJENJE_ZVEZDICE. This staggers the launches, so star 0 moves first and
					// star 7 last.
					if (timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE)
					{
						// The local time t is the timer minus the star's delay. The linear part
						// moves from start to target in proportion to t / 2, so it arrives at t =
						// 2, and at t = 1 it is halfway. A sine wobble scaled by vrednostZumiranja
						// * 50 is added on top.
						trenutnaPozicijaXZvezdiceZaHint [i] = pocetnaPozicijaXHint
							+ (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1 [i] - i * KASNJENJE_ZVEZDICE) / 2)
							+ vrednostZumiranja * 50 * Mathf.Sin (18.849552f * (timeOfAnimationHint1 [i] - i * KASNJENJE_ZVEZDICE ) / 2);
						
						// Y uses the same interpolation, but aims 50 units below the target. X and
						// Y get the same wobble term, so the wobble runs along a diagonal.
						trenutnaPozicijaYZvezdiceZaHint [i] = pocetnaPozicijaYHint
							+ (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50.0f) * ((timeOfAnimationHint1 [i] - i * KASNJENJE_ZVEZDICE) / 2)
							+ vrednostZumiranja * 50 * Mathf.Sin (18.849552f * (timeOfAnimationHint1 [i] - i * KASNJENJE_ZVEZDICE) / 2);

						// The alpha pulses between base * SCALE_NORMAL_LEPTIR and base *
						// (SCALE_NORMAL_LEPTIR + 0.3). The cosine uses the raw timer plus the
						// delay, not the local time t.
						float currentAlpha =  alphaZvezdiceZaHint [i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs (0.3f * Mathf.Cos (5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
						zvezdicaZaHint [i].transform.localEulerAngles = new Vector3 (0, 0, - BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, currentAlpha);
					}

					// The timer advances after the star is drawn, so each frame shows the previous
					// frame's time.
					timeOfAnimationHint1[i] += Time.deltaTime;

					// Phase 1 ends two seconds after the star's delay. The overshoot carries into
					// the phase 2 timer so no time is lost. For example, with a delay of 0.1 and a
					// timer of 2.23 for star 2, phase 2 starts at 0.03.
					if (timeOfAnimationHint1[i] > 2.0f + i * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;
						timeOfAnimationHint2[i] =  timeOfAnimationHint1[i] - 2.0f - i * KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1 [i] = 0;
					}

					if (timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2.0f + i * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku [i] = true;
					}
				}
			
				// Animacija2
				else if (animacija2HintUToku[i])
				{
						// Phase 2 orbits the target at radius vrednostZumiranja * 50, with sine on
						// X and cosine on Y. At t2 = 0 the star sits directly below the target.
						// The angle grows by 2 / VREME_OKRETANJA_ZVEZDICE_HINT2 radians per
						// second.
						trenutnaPozicijaXZvezdiceZaHint [i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin (2 * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
						trenutnaPozicijaYZvezdiceZaHint [i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos (2 * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
						float currentAlpha =  alphaZvezdiceZaHint [i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs (0.3f * Mathf.Cos (5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
						zvezdicaZaHint [i].transform.localEulerAngles = new Vector3 (0, 0, - BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, currentAlpha);

						timeOfAnimationHint2[i] 	+= Time.deltaTime;

						// Phase 2 lasts five seconds of its own timer.
						if (timeOfAnimationHint2[i] > 5.0f)
						{
							animacija2HintUToku[i] = false;
							animacija3HintUToku[i] = true;
							timeOfAnimationHint3[i] = timeOfAnimationHint2[i]; // t3 pocinje preskokom tacno sa t2 na 5.0f (ne sa 0)
							timeOfAnimationHint2[i]	= 0;
						}
						
				}
			
				//Animacija3 
				else if (animacija3HintUToku[i])
				{
					// The orbit formula is the same as in phase 2. Because t3 carries on from t2,
					// the star keeps circling without a jump.
					trenutnaPozicijaXZvezdiceZaHint [i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin (2 * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint [i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos (2 * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					// The alpha falls by 0.5 per second from the base value and reaches zero at t3
					// = 5 + 2 * base. With a base of 1 this is t3 = 7, which matches the cutoff
					// below.
					float currentAlpha =  alphaZvezdiceZaHint [i] - (timeOfAnimationHint3[i] - 5) / 2.0f;  // t3 pocinje preskokom tacno sa t2 na 5.0f (ne sa 0)
				
					// The clamp keeps alpha from going negative for stars whose base alpha is
					// below 1. Such stars reach zero before t3 = 7.
					if (currentAlpha <= 0)
					{
						currentAlpha = 0;
					}

					zvezdicaZaHint[i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHint [i].transform.localEulerAngles = new Vector3 (0, 0, - BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, currentAlpha);

					timeOfAnimationHint3[i] 	+= Time.deltaTime;

					// At t3 >= 7 the star is hidden and all its phase flags are false, so later
					// frames skip it entirely.
					if (timeOfAnimationHint3[i] >= 7.0f)
					{
						zvezdicaZaHint[i].SetActive(false);

						// All stars spend the same time in each phase, so the star with the
						// largest delay finishes last. This is why only star 7 ends the hint.
						if (i == 7)
						{
							hintUToku = false; // kad se zavrsi animacija poslednje zvezdice, tek tada se oslobadja hint i igrac moze opet da trazi hint
						}
						animacija3HintUToku[i] = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// An object counts when its sought flag is exactly 1 and its found flag is exactly 0. Any
	/// other digit loaded from the file counts as neither.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji()
	{
		bool daLiPostojiHintUProstoriji = false;
		int brojNenadjenihPredmeta = 0;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA ; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)
			{
				brojNenadjenihPredmeta++;
			}
		}

		if (brojNenadjenihPredmeta > 0)
		{
			daLiPostojiHintUProstoriji = true;
		}

		return daLiPostojiHintUProstoriji;
	}

	public void PostaviPocenteVrednostiZaHint()
	{
		// If nothing is left to find, the else branch only clears flags and timers. Any star still
		// set up then stays frozen in AnimirajHint.
		if (DaLiPostojiHintUProstoriji())
		{
			// Every star starts in phase 1. Only the per-star delay in AnimirajHint spreads them
			// out.
			for (int i = 0; i < 8; i++)
			{
				if (i == 0)
				{
					animacija1HintUToku [i] = true; // inicijalna animacija 1 je uvek true
				}
				else
				{
					animacija1HintUToku [i] = true;
				}
				animacija2HintUToku [i] = false;
				animacija3HintUToku [i] = false;
			}

			pocetnaPozicijaXHint = -927;
			pocetnaPozicijaYHint = -512;

			//--------------------- trazenje sledeceg trazenog nadjenog objekta -------------------------
			int brojNenadjenihPredmeta = 0;
			int brojacPredmeta = 0;
			// The array is sized UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, so the number of sought,
			// unfound objects must not exceed it, or the write below throws
			// IndexOutOfRangeException.
			int[] nizRednihBrojevaPredmetaKojiSeTrazi = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			int indexPredmeta;
			for (indexPredmeta = 0; indexPredmeta < UKUPAN_BROJ_PREDMETA; indexPredmeta++)
			{
				if (currentPlayerDaLiSeTraziDatiPredmet[indexPredmeta] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [indexPredmeta] == 0)
				{
					nizRednihBrojevaPredmetaKojiSeTrazi [brojacPredmeta] = indexPredmeta;
					brojacPredmeta++;
					brojNenadjenihPredmeta++;
				}
			}
			// The integer Random.Range excludes its upper bound, giving an index from 0 to count -
			// 1. The check above guarantees the count is at least one. For example, unfound
			// objects 2, 5 and 9 give {2, 5, 9}, and a random value of 1 targets object 5.
			int random = Random.Range (0, brojNenadjenihPredmeta);
			krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta [nizRednihBrojevaPredmetaKojiSeTrazi[random]];
			krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta [nizRednihBrojevaPredmetaKojiSeTrazi[random]];
			// AnimirajHint uses this index every frame to re-read the target position.
			redniBrojPredmetaNaKojiPokazujeHint = nizRednihBrojevaPredmetaKojiSeTrazi [random];
			//--------------------------------------------------------------------------------

			for (int i = 0; i < 8; i++)
			{
				// All eight stars start stacked on the same start point.
				trenutnaPozicijaXZvezdiceZaHint [i] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint [i] = pocetnaPozicijaYHint;
			}

			for(int i = 0; i < 8; i++)
			{
				timeOfAnimationHint1 [i] = 0; // inicijalizacija pri kreiranju Okvira
				timeOfAnimationHint2 [i] = 0; // inicijalizacija pri kreiranju Okvira
				timeOfAnimationHint3 [i] = 0; // inicijalizacija pri kreiranju Okvira
			}

			// za potrebe bojenja slovnog dela hinta
			timeOfAnimationHintTotal 	= 0;
			trenutnoVremePunjenjaHint = 0; 

			zvezdicaZaHint[0].SetActive(true);
			for (int i = 0; i < 8; i++)
			{
				zvezdicaZaHint[i].SetActive(true);
				// A higher sortingOrder renders in front, so star 0 is drawn over star 1, and so
				// on down to star 7.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i; 
			}

		}
		else
		{
			for (int i = 0; i < 8; i++)
			{
				if (i == 0)
				{
					animacija1HintUToku [i] = false;
				}
				else
				{
					animacija1HintUToku [i] = false;
				}
				animacija2HintUToku [i] = false;
				animacija3HintUToku [i] = false;
			}
			for(int i = 0; i < 8; i++)
			{
				timeOfAnimationHint1 [i] = 0; 
				timeOfAnimationHint2 [i] = 0; 
				timeOfAnimationHint3 [i] = 0; 
			}
			timeOfAnimationHintTotal 	= 0;
		}

	}

	/// <summary>
	/// Stops the hint at once: it clears every phase flag, moves the stars back to the start point,
	/// restores their base alpha, hides them and zeroes all timers.
	/// </summary>
	public void NasilnoOkoncajHint()
	{
		hintUToku = false; // cim se prekine nastavak za 20 sekundi, igrac vise nece biti u stanju da trazi hint
		redniBrojPredmetaNaKojiPokazujeHint = -100; // nepostojeci predmet, ali ne wrong object, jer nema zadatka
		for (int i = 0; i < 8; i++)
		{
			animacija1HintUToku [i] = false;
			animacija2HintUToku [i] = false;
			animacija3HintUToku [i] = false;
		}
		
		pocetnaPozicijaXHint = -927;
		pocetnaPozicijaYHint = -512;
		
		for (int i = 0; i < 8; i++)
		{
			trenutnaPozicijaXZvezdiceZaHint [i] = pocetnaPozicijaXHint;
			trenutnaPozicijaYZvezdiceZaHint [i] = pocetnaPozicijaYHint;
		
			zvezdicaZaHint[i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
			// Setting the colour back to base alpha undoes any fade left over from phase 3.
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alphaZvezdiceZaHint [i]);
		
			zvezdicaZaHint[i].SetActive(false);
		}
		
		
		for(int i = 0; i < 8; i++)
		{
			timeOfAnimationHint1 [i] = 0; 
			timeOfAnimationHint2 [i] = 0; 
			timeOfAnimationHint3 [i] = 0;
		}
		
		
		// za potrebe bojenja slovnog dela hinta
		timeOfAnimationHintTotal 	= 0;
	}

	/// <summary>
	/// Returns false if any object is both sought and unfound. With no sought objects at all it
	/// returns true. The loop checks every object without stopping early.
	/// </summary>
	public bool LevelCompleted()
	{
		bool levelCompleted = true;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				levelCompleted = false;
			}
		}

		return levelCompleted;
	}

	/// <summary>
	/// Rebuilds the whole save string in file order. Offsets 0-1 become "A2", 20-22 hold the stored
	/// level, 23-25 the level again, 26-32 the points, 33-36 the time, 37 the mode and 41-43 the
	/// level. From 100 come the object flags, from 300 the stars and from 1000 ten-character level
	/// records. The other ranges are copied unchanged.
	/// </summary>
	public void UpdateFileOAktivnomIgracu (int index, int levelZavrsen)
	{
		// Cilj je da sacuvam stanje svih relevantnih fajlova jednog igraca, dok ga igrac igra
		int currentLevelCompleted = levelZavrsen;

		docpath = Application.persistentDataPath;
		// The path is Player{activePlayerIndex + 1}.text under persistentDataPath. ReadAllText
		// throws if the file is missing, and a file too short for the offsets read below throws
		// IndexOutOfRangeException.
		string contentTextFile = File.ReadAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text");
		
		// The first two characters are always replaced by "A2", and characters 2-19 are copied
		// unchanged.
		string allTogether = "A2";

		for (int i = 2; i < 20; i++)
		{
			allTogether += contentTextFile[i];
		}

		// Splits brojLevela into three digits for offsets 20-22. For example, 123 gives 1 hundred
		// and leaves 23 for the next two digits.
		int brojLevelaOcisceno = brojLevela;

		int stoticeBrojaLevela = brojLevelaOcisceno / 100;
		brojLevelaOcisceno %= 100;

		int deseticeBrojaLevela = brojLevelaOcisceno / UKUPAN_BROJ_REDOVA_U_MENIJU;
		brojLevelaOcisceno %= UKUPAN_BROJ_REDOVA_U_MENIJU;

		int jediniceBrojaLevela = brojLevelaOcisceno / 1;

		if (currentLevelCompleted == 1)
		{
			// Subtracting 48, the code of '0', turns each character into its digit value. The
			// stored level is kept only when it is greater than brojLevela; otherwise the current
			// level's digits are written. For example, a stored 5 against a current 7 writes 7.
			int currentCompletedMaxLevel = 100 * (contentTextFile[20] - 48) + UKUPAN_BROJ_REDOVA_U_MENIJU * (contentTextFile[21] - 48) + (contentTextFile[22] - 48);
			if (currentCompletedMaxLevel > brojLevela)
			{
				allTogether += contentTextFile[20];
				allTogether += contentTextFile[21];
				allTogether += contentTextFile[22];
			}
			else
			{
				allTogether += System.Convert.ToString (stoticeBrojaLevela);
				allTogether += System.Convert.ToString (deseticeBrojaLevela);
				allTogether += System.Convert.ToString (jediniceBrojaLevela);
			}
		}
		else
		{
			// For an unfinished level, the stored value at 20-22 is kept unchanged.
			allTogether += contentTextFile[20];
			allTogether += contentTextFile[21];
			allTogether += contentTextFile[22];
		}

		// NEXT LEVEL grid
		brojLevelaOcisceno = brojLevela;
		stoticeBrojaLevela = brojLevelaOcisceno / 100;
		brojLevelaOcisceno %= 100;

		deseticeBrojaLevela = brojLevelaOcisceno / UKUPAN_BROJ_REDOVA_U_MENIJU;
		brojLevelaOcisceno %= UKUPAN_BROJ_REDOVA_U_MENIJU;

		jediniceBrojaLevela = brojLevelaOcisceno / 1;
		
		// Offsets 23-25 become "000" when the level is completed, and the current level's digits
		// otherwise.
		if (currentLevelCompleted == 1)
		{
			allTogether += "0";
			allTogether += "0";
			allTogether += "0";
		}
		else
		{
			allTogether += System.Convert.ToString (stoticeBrojaLevela);
			allTogether += System.Convert.ToString (deseticeBrojaLevela);
			allTogether += System.Convert.ToString (jediniceBrojaLevela);
		}
		//--- NEXT LEVEL grid-a

		// current player BROJ POENA
		int brojPoenaOcisceno = currentPlayerBrojPoena;
		// Points are split into seven single digits. A value of 10,000,000 or more makes the first
		// part longer than one character, which shifts every later offset.
		int milioniBrojaPoena = brojPoenaOcisceno / 1000000;
		brojPoenaOcisceno %= 1000000;

		int stotineHiljadaBrojaPoena = brojPoenaOcisceno / 100000;
		brojPoenaOcisceno %= 100000;

		int desetineHiljadaBrojaPoena = brojPoenaOcisceno / 10000;
		brojPoenaOcisceno %= 10000;

		int hiljadeBrojaPoena = brojPoenaOcisceno / 1000;
		brojPoenaOcisceno %= 1000;

		int stoticeBrojaPoena = brojPoenaOcisceno / 100;
		brojPoenaOcisceno %= 100;

		int deseticeBrojaPoena = brojPoenaOcisceno / UKUPAN_BROJ_REDOVA_U_MENIJU;
		brojPoenaOcisceno %= UKUPAN_BROJ_REDOVA_U_MENIJU;

		int jediniceBrojaPoena = brojPoenaOcisceno / 1;

		if (currentLevelCompleted == 1)
		{
			// Completing the level clears the stored points to seven zeros.
			allTogether += "0000000"; // 7
		}
		else
		{
			allTogether += System.Convert.ToString (milioniBrojaPoena);
			allTogether += System.Convert.ToString (stotineHiljadaBrojaPoena);
			allTogether += System.Convert.ToString (desetineHiljadaBrojaPoena);
			allTogether += System.Convert.ToString (hiljadeBrojaPoena);
			allTogether += System.Convert.ToString (stoticeBrojaPoena);
			allTogether += System.Convert.ToString (deseticeBrojaPoena);
			allTogether += System.Convert.ToString (jediniceBrojaPoena); // broj poena - 7
		}

		// current player VREME
		int vremeOcisceno;
		// A completed level writes UKUPNO_VREME_IGRANJA_TIMED_MODE; otherwise the remaining
		// seconds are written.
		if (currentLevelCompleted == 1)
		{
			vremeOcisceno = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		}
		else 
		{
			vremeOcisceno = currentPlayerPreostaloVreme;
		}

		// Seconds are written as mmss. For example, 754 seconds is 12 minutes 34 seconds, stored
		// as "1234". Minutes must stay below 100 to keep four characters.
		int sekunde = vremeOcisceno % 60;
		vremeOcisceno = vremeOcisceno / 60;
		
		int minuti = vremeOcisceno;
		
		int desetineMinuta = minuti / 10;
		minuti %= 10;
		int jedinicaMinuta = minuti % 10;

		int desetineSekundi = sekunde / 10;
		sekunde %= 10;
		int jedinicaSekundi = sekunde % 10;

		allTogether += System.Convert.ToString (desetineMinuta); 
		allTogether += System.Convert.ToString (jedinicaMinuta);
		allTogether += System.Convert.ToString (desetineSekundi); 
		allTogether += System.Convert.ToString (jedinicaSekundi); // preostalo vreme - 4

		// TIMED / RELAXED MODE
		allTogether += System.Convert.ToString (currentPlayerTimedRelaxedMode);

		// reserved 3-5 generacija igraca

		allTogether += contentTextFile[38]; // 5 - 6 - 7
		allTogether += contentTextFile [39]; // 5 - 6 - 7
		allTogether += contentTextFile [40]; // 5 - 6 - 7

		// next level transfer iz Level04.brojLevela
		brojLevelaOcisceno = brojLevela;

			// Offsets 41-43 always receive the current level, whether or not it was completed.
			stoticeBrojaLevela = brojLevelaOcisceno / 100;
			brojLevelaOcisceno %= 100;
			
			deseticeBrojaLevela = brojLevelaOcisceno / UKUPAN_BROJ_REDOVA_U_MENIJU;
			brojLevelaOcisceno %= UKUPAN_BROJ_REDOVA_U_MENIJU;
			
			jediniceBrojaLevela = brojLevelaOcisceno / 1;

		allTogether += System.Convert.ToString (stoticeBrojaLevela);
		allTogether += System.Convert.ToString (deseticeBrojaLevela);
		allTogether += System.Convert.ToString (jediniceBrojaLevela);

		// ostatak settings
		for (int i = 44; i < 100; i++)
		{
			// Copying 44-99 brings the string to exactly 100 characters, where the object flags
			// begin.
			allTogether += contentTextFile[i]; // 100
		}

		// Each object takes two characters, the sought flag then the found flag, at 100 + 2i.
		// UzmiPodatkeOProgresuIgracaIzFajla reads them back from the same offsets. Each flag must
		// be a single digit.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentLevelCompleted == 1)
			{
				allTogether += "00"; // indikator da je igra zavrsena i nece se mozi hint
			}
			else
			{
				allTogether += System.Convert.ToString (currentPlayerDaLiSeTraziDatiPredmet[i]);
				allTogether += System.Convert.ToString (currentPlayerDaLiJeNadjenDatiPredmet[i]);
			}
		}

		// The copy restarts at 220. Later offsets line up only when 100 + 2 * UKUPAN_BROJ_PREDMETA
		// equals 220.
		for (int i = 220; i < 300; i++)
		{
			allTogether += contentTextFile[i]; // 80
		}

		// Each level has one star digit at 300 + i, and level brojLevela maps to i = brojLevela -
		// 1. Only that entry can change.
		for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
		{
			if (i == brojLevela - 1)
			{
				if (currentLevelCompleted == 1)
				{
					// The star count is overwritten only on completion and only if it improves.
					// For example, a stored '2' with 3 stars now earned writes "3".
					int currentOsvojenoZvezdica = (contentTextFile [300 + i] - 48);
					if (currentPlayerOsvojenBrojZvezdica > currentOsvojenoZvezdica)
					{
						allTogether += System.Convert.ToString (currentPlayerOsvojenBrojZvezdica); 
					}
					else
					{
						allTogether += contentTextFile [300 + i]; 
					}
				}
				else
				{
					allTogether += contentTextFile [300 + i]; 
				}
			}
			else
			{
				allTogether += contentTextFile [300 + i];
			}
		}

		// 600 + 400 is 1000, so this copies 420-999. It lines up only when 300 + UKUPAN_BROJ_NIVOA
		// equals 420.
		for (int i = 420; i < 600 + 400; i++)
		{
			allTogether += contentTextFile[i];// 580
		}
		
		// Each level's record has ten characters at 1000 + 10i. The first seven are points. A
		// better score on the completed current level writes the new points followed by "000" in
		// place of the last three; otherwise all ten are copied.
		for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
		{
			if (i == brojLevela - 1 && currentLevelCompleted == 1)
			{
				int currentBrojPoena = 1000000 * (contentTextFile[1000 + 10 * i] - 48) + 100000 * (contentTextFile[1000 + 10 * i + 1] - 48) + 10000 * (contentTextFile[1000 + 10 * i + 2] - 48) + 1000 * (contentTextFile[1000 + 10 * i + 3] - 48) + 100 * (contentTextFile[1000 + 10 * i + 4] - 48) + UKUPAN_BROJ_REDOVA_U_MENIJU * (contentTextFile[1000 + 10 * i + 5] - 48) + (contentTextFile[1000 + 10 * i + 6] - 48);
				if (currentPlayerBrojPoena > currentBrojPoena)
				{
					brojPoenaOcisceno = currentPlayerBrojPoena;
					milioniBrojaPoena = brojPoenaOcisceno / 1000000;
					brojPoenaOcisceno %= 1000000;
					
					stotineHiljadaBrojaPoena = brojPoenaOcisceno / 100000;
					brojPoenaOcisceno %= 100000;
					
					desetineHiljadaBrojaPoena = brojPoenaOcisceno / 10000;
					brojPoenaOcisceno %= 10000;
					
					hiljadeBrojaPoena = brojPoenaOcisceno / 1000;
					brojPoenaOcisceno %= 1000;
					
					stoticeBrojaPoena = brojPoenaOcisceno / 100;
					brojPoenaOcisceno %= 100;
					
					deseticeBrojaPoena = brojPoenaOcisceno / UKUPAN_BROJ_REDOVA_U_MENIJU;
					brojPoenaOcisceno %= UKUPAN_BROJ_REDOVA_U_MENIJU;
					
					jediniceBrojaPoena = brojPoenaOcisceno / 1;

					allTogether += System.Convert.ToString (milioniBrojaPoena);
					allTogether += System.Convert.ToString (stotineHiljadaBrojaPoena);
					allTogether += System.Convert.ToString (desetineHiljadaBrojaPoena);
					allTogether += System.Convert.ToString (hiljadeBrojaPoena);
					allTogether += System.Convert.ToString (stoticeBrojaPoena);
					allTogether += System.Convert.ToString (deseticeBrojaPoena);
					allTogether += System.Convert.ToString (jediniceBrojaPoena);
					allTogether += "000"; // do zvezdica
				}
				else
				{
					allTogether += contentTextFile[1000 + 10 * i]; // do zvezdica
					allTogether += contentTextFile[1000 + 10 * i + 1];
					allTogether += contentTextFile[1000 + 10 * i + 2];
					allTogether += contentTextFile[1000 + 10 * i + 3];
					allTogether += contentTextFile[1000 + 10 * i + 4];
					allTogether += contentTextFile[1000 + 10 * i + 5];
					allTogether += contentTextFile[1000 + 10 * i + 6]; // do zvezdica
					allTogether += contentTextFile[1000 + 10 * i + 7]; // do zvezdica
					allTogether += contentTextFile[1000 + 10 * i + 8]; // do zvezdica
					allTogether += contentTextFile[1000 + 10 * i + 9]; // do zvezdica
				}
			}
			else
			{
				allTogether += contentTextFile[1000 + 10 * i];
				allTogether += contentTextFile[1000 + 10 * i + 1];
				allTogether += contentTextFile[1000 + 10 * i + 2];
				allTogether += contentTextFile[1000 + 10 * i + 3];
				allTogether += contentTextFile[1000 + 10 * i + 4];
				allTogether += contentTextFile[1000 + 10 * i + 5];
				allTogether += contentTextFile[1000 + 10 * i + 6];
				allTogether += contentTextFile[1000 + 10 * i + 7];
				allTogether += contentTextFile[1000 + 10 * i + 8];
				allTogether += contentTextFile[1000 + 10 * i + 9];
			}
		}

		// The tail from 2200 onward is copied as it stands. If the file is shorter, this loop does
		// nothing.
		for (int i = 2200; i < contentTextFile.Length; i++)
		{
			allTogether += contentTextFile[i];
		}

		// The rebuilt string replaces the whole file.
		File.WriteAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text", allTogether);
	}
	
//-----------------------------------------------------------------------------------------------------------

	public void UzmiPodatkeOProgresuIgracaIzFajla 	(int index)
	{
		docpath = Application.persistentDataPath;
		string contentTextFile = File.ReadAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text");

		// Points are read from offsets 26-32 with weights from 1,000,000 down to 1. For example,
		// "0001234" gives 1234.
		currentPlayerBrojPoena = 1000000 * (contentTextFile [26] - 48) + 100000 * (contentTextFile [27] - 48) + 10000 * (contentTextFile [28] - 48) + 1000 * (contentTextFile [29] - 48) + 100 * (contentTextFile [30] - 48)
			+ 10 * (contentTextFile [31] - 48) + (contentTextFile [32] - 48);
		
		// Reads the mmss field back into seconds. For example, "1234" gives 600 + 120 + 30 + 4 =
		// 754.
		currentPlayerPreostaloVreme = 600 * (contentTextFile [33] - 48) + 60 * (contentTextFile [34] - 48) + 10 * (contentTextFile [35] - 48) + (contentTextFile [36] - 48);
		currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;

		currentPlayerTimedRelaxedMode = contentTextFile [37] - 48;
		// A digit of 0 turns the toggle off and any other digit turns it on. Assigning isOn raises
		// the toggle's onValueChanged listeners when the value changes.
		if (currentPlayerTimedRelaxedMode == 0) // toggle iskljucen
		{
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else // toggle ukljucen
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// The flags are read from the same 100 + 2i pairs that UpdateFileOAktivnomIgracu
			// writes.
			currentPlayerDaLiSeTraziDatiPredmet[i] = contentTextFile [100 + 2 * i] - 48;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = contentTextFile [100 + 2 * i + 1] - 48;
		}
		
		// The star count comes from the current level's digit at 300 + brojLevela - 1, so
		// brojLevela must be at least 1.
		currentPlayerOsvojenBrojZvezdica = contentTextFile [300 + brojLevela - 1] - 48;
	}

	/// <summary>
	/// Reads only the mode digit at offset 37 and applies it to the toggle, as the full progress
	/// load does.
	/// </summary>
	public void UzmiPodatkeOTimedRelaxedMode (int index)
	{
		docpath = Application.persistentDataPath;
		string contentTextFile = File.ReadAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text");

		currentPlayerTimedRelaxedMode = contentTextFile [37] - 48;
		if (currentPlayerTimedRelaxedMode == 0) // toggle iskljucen
		{
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else // toggle ukljucen
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}
	}

	public void ProslediIndexAktivnogIgraca (int ind)
	{
		// Every file method builds its path from this value plus one, so index 0 selects
		// Player1.text.
		activePlayerIndex = ind;
	}
}
