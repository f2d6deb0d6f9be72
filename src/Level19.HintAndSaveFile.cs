/*
 * Drives an eight-star hint animation and reads and rewrites the active player's progress file.
 * The stars fly from a fixed start point to a randomly chosen item that is still sought.
 * PostaviPocenteVrednostiZaHint picks the target and resets each star's flags and clocks. While
 * hintUToku is true, AnimirajHint moves each star every frame through three phases: flight,
 * circling and fading, and NasilnoOkoncajHint stops it at once. The paired arrays
 * currentPlayerDaLiSeTraziDatiPredmet and currentPlayerDaLiJeNadjenDatiPredmet are shared by the
 * hint, the completion check and the save file, which stores every number as ASCII digit
 * characters at fixed positions.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public partial class Level19 : MonoBehaviour {

	/// <summary>
	/// Called every frame, it does nothing until hintUToku is true, and
	/// PostaviPocenteVrednostiZaHint does not set that flag itself. Each star j has three phase
	/// flags and three clocks, and the else-if chain runs at most one phase for it per frame.
	/// </summary>
	public void AnimirajHint()
	{
		if (hintUToku == true)
		{
			timeOfAnimationHintTotal = timeOfAnimationHintTotal + Time.deltaTime;

			// The target is read again every frame, so the stars follow the item if its current
			// position changes. The -100 that NasilnoOkoncajHint stores is never used as an index,
			// because that method also clears hintUToku.
			krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			

			for (int j = 0; j < 8; j++)
			{
				if (animacija1HintUToku[j] == true)
				{
					// Star j waits j·KASNJENJE_ZVEZDICE seconds before it is drawn. Progress f =
					// (t − j·delay)/2 runs from 0 to 1 over two seconds, and sin(6π·f) adds three
					// full wobbles of amplitude 50·vrednostZumiranja. At f = 1 the sine is zero,
					// so the star lands on the target X and 50 below the target Y.
					if (timeOfAnimationHint1[j] >= j * KASNJENJE_ZVEZDICE)
					{
						trenutnaPozicijaXZvezdiceZaHint[j] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[j] - j * KASNJENJE_ZVEZDICE) / 2.0f) + vrednostZumiranja * 50f * Mathf.Sin(6 * 3.141592f * (timeOfAnimationHint1[j] - j * KASNJENJE_ZVEZDICE) / 2.0f);
						trenutnaPozicijaYZvezdiceZaHint[j] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50f) * ((timeOfAnimationHint1[j] - j * KASNJENJE_ZVEZDICE) / 2.0f) + vrednostZumiranja * 50f * Mathf.Sin(6 * 3.141592f * (timeOfAnimationHint1[j] - j * KASNJENJE_ZVEZDICE) / 2.0f);

						// The absolute cosine term lies between 0 and 0.3, so the base alpha is
						// scaled by a factor between SCALE_NORMAL_LEPTIR and SCALE_NORMAL_LEPTIR +
						// 0.3.
						float alpha = alphaZvezdiceZaHint[j] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[j] + j * KASNJENJE_ZVEZDICE)));

						zvezdicaZaHint[j].SetActive (true);
						zvezdicaZaHint[j].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint[j], trenutnaPozicijaYZvezdiceZaHint[j], 0);
						zvezdicaZaHint[j].transform.localScale = new Vector3 (vrednostZumiranja * sizeZvezdiceZaHint[j], vrednostZumiranja * sizeZvezdiceZaHint[j], 0);
						// All stars share timeOfAnimationHintTotal, so they spin in step at
						// BRZINA_OKRETANJA_ZVEZDICE per second, as a negative Z angle.
						zvezdicaZaHint[j].transform.localEulerAngles = new Vector3 (0, 0, -BRZINA_OKRETANJA_ZVEZDICE * (timeOfAnimationHintTotal));
						zvezdicaZaHint[j].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alpha);
					}
					// The clock advances after drawing. Once it passes the end of the flight, the
					// overshoot carries into the phase-two clock. Example: with a delay of 0 and a
					// clock of 2.03, phase two starts at 0.03.
					timeOfAnimationHint1[j] = timeOfAnimationHint1[j] + Time.deltaTime;
					if (timeOfAnimationHint1[j] > 2f + j * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[j] = false;
						animacija2HintUToku[j] = true;
						timeOfAnimationHint2[j] = timeOfAnimationHint1[j] - 2f - j * KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[j] = 0f;
					}
					if (timeOfAnimationHint1[j] > j * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[j] <= 2f + j * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[j] = true;
					}
					
				}
				else if (animacija2HintUToku[j] == true)
				{
					// Circles the target at radius 50·vrednostZumiranja. At clock 0 the sine is 0
					// and the cosine is 1, which puts the star 50·vrednostZumiranja below the
					// target, the point where phase one ends when vrednostZumiranja is 1.
					trenutnaPozicijaXZvezdiceZaHint[j] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin (2f * timeOfAnimationHint2[j]/ VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[j] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos (2f * timeOfAnimationHint2[j]/ VREME_OKRETANJA_ZVEZDICE_HINT2);

					float alpha = alphaZvezdiceZaHint[j] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[j] + j * KASNJENJE_ZVEZDICE)));

					zvezdicaZaHint[j].SetActive (true);
					zvezdicaZaHint[j].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint[j], trenutnaPozicijaYZvezdiceZaHint[j], 0);
					zvezdicaZaHint[j].transform.localScale = new Vector3 (vrednostZumiranja * sizeZvezdiceZaHint[j], vrednostZumiranja * sizeZvezdiceZaHint[j], 0);
					zvezdicaZaHint[j].transform.localEulerAngles = new Vector3 (0, 0, -BRZINA_OKRETANJA_ZVEZDICE * (timeOfAnimationHintTotal));
					zvezdicaZaHint[j].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alpha);


					timeOfAnimationHint2[j] = timeOfAnimationHint2[j] + Time.deltaTime;
					// The clock value above 5 is kept, so the fade in phase three starts at about
					// the star's full base alpha.
					if (timeOfAnimationHint2[j] > 5.0f)
					{
						animacija2HintUToku[j] = false;
						animacija3HintUToku[j] = true;
						timeOfAnimationHint3[j] = timeOfAnimationHint2[j];
						timeOfAnimationHint2[j] = 0f;
					}
				}
				else if (animacija3HintUToku[j] == true)
				{
					// Uses the same circle and the same continuing clock as phase two, so the
					// motion has no jump.
					trenutnaPozicijaXZvezdiceZaHint[j] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin (2f * timeOfAnimationHint3[j]/ VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[j] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos (2f * timeOfAnimationHint3[j]/ VREME_OKRETANJA_ZVEZDICE_HINT2);
					// Each star fades by its own phase-three clock, reaching zero alpha two seconds
					// after 5 s.
					float alpha = alphaZvezdiceZaHint[j] - (timeOfAnimationHint3[j] - 5.0f) / 2f;
					if (alpha <= 0f)
					{
						alpha = 0;
					}
					zvezdicaZaHint[j].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint[j], trenutnaPozicijaYZvezdiceZaHint[j], 0);
					zvezdicaZaHint[j].transform.localScale = new Vector3 (vrednostZumiranja * sizeZvezdiceZaHint[j], vrednostZumiranja * sizeZvezdiceZaHint[j], 0);
					zvezdicaZaHint[j].transform.localEulerAngles = new Vector3 (0, 0, -BRZINA_OKRETANJA_ZVEZDICE * (timeOfAnimationHintTotal));
					zvezdicaZaHint[j].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alpha);
					timeOfAnimationHint3[j] = timeOfAnimationHint3[j] + Time.deltaTime;
					// At seven seconds the star is hidden. Only star 7, the one started last,
					// clears hintUToku, so the hint stays active until that star finishes.
					if (timeOfAnimationHint3[j] >= 7f)
					{
						zvezdicaZaHint[j].SetActive (false);
						if (j == 7)
						{
							hintUToku = false; //kad se izvrsi sedma animacija.
						}
						animacija3HintUToku[j] = false;
					}
				}
			}


		}
	}


	/// <summary>
	/// Counts items flagged as sought (1) and not found (0). Other flag values are not counted. It
	/// returns false for an empty or fully found list, and it always returns the opposite of
	/// LevelCompleted.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji() {
		// vraca TRUE ukoliko postoji predmet koji traze, a da uopste nije nadjen

		bool daLiPostojiHintUProstoriji = false;

		int numberOfItemsTotalToFind = 0;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				numberOfItemsTotalToFind = numberOfItemsTotalToFind + 1;
			}
		}

		if (numberOfItemsTotalToFind > 0)
		{
			daLiPostojiHintUProstoriji = true;
		}
		return daLiPostojiHintUProstoriji;

	}


	public void PostaviPocenteVrednostiZaHint()
	{
		// The random pick below needs at least one candidate. Without one, the else branch only
		// clears the phase flags and clocks.
		if (DaLiPostojiHintUProstoriji () == true)
		{

		for (int j = 0; j < 8; j++)
		{
			if (j == 0)
			{
				animacija1HintUToku[j] = true;
			}
			else 
			{
				animacija1HintUToku[j] = true;
			}
			animacija2HintUToku[j] = false;
			animacija3HintUToku[j] = false;
		}
		// This is the start point of every flight. NasilnoOkoncajHint moves the stars back to the
		// same coordinates.
		pocetnaPozicijaXHint = -927f;
		pocetnaPozicijaYHint = -512f;
		int brojPredmetaKojiSeTrazi = 0;



		int indexIzNiza = 0;
		int[] indeksiBuducihPredmetaKojiSeTrazi = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		// Collects, in index order, the indices of items that are sought and not found. The array
		// has UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE slots, so the number of such items must not
		// exceed it.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet [i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0))
			{
				indeksiBuducihPredmetaKojiSeTrazi [indexIzNiza] = i;
				indexIzNiza = indexIzNiza + 1;
					brojPredmetaKojiSeTrazi = brojPredmetaKojiSeTrazi + 1;
			}
		}
			// Random.Range with int arguments excludes the upper bound, so with 3 candidates it
			// returns 0, 1 or 2.
			int brSlucajnogPredmetaKojiSeTrazi = Random.Range (0, brojPredmetaKojiSeTrazi);
		krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[indeksiBuducihPredmetaKojiSeTrazi[brSlucajnogPredmetaKojiSeTrazi]];
		krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[indeksiBuducihPredmetaKojiSeTrazi[brSlucajnogPredmetaKojiSeTrazi]];
		// AnimirajHint replaces the target coordinates every frame, but this index fixes which
		// item they are read from.
		redniBrojPredmetaNaKojiPokazujeHint = indeksiBuducihPredmetaKojiSeTrazi [brSlucajnogPredmetaKojiSeTrazi];
		for (int i = 0; i < 8; i++)
		{
			trenutnaPozicijaXZvezdiceZaHint [i] = pocetnaPozicijaXHint;
			trenutnaPozicijaYZvezdiceZaHint [i] = pocetnaPozicijaYHint;
		}

		for (int i = 0; i < 8; i++)
		{
			timeOfAnimationHint1 [i] = 0f;
			timeOfAnimationHint2 [i] = 0f;
			timeOfAnimationHint3 [i] = 0f;
		}
		timeOfAnimationHintTotal = 0f;
		trenutnoVremePunjenjaHint = 0f;


		zvezdicaZaHint [0].SetActive (true);
		// With sortingOrder 100 − i, star 0 is drawn on top and star 7 lowest.
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint [i].SetActive (true);
			zvezdicaZaHint [i].GetComponent<Renderer> ().sortingOrder = 100 - i;
		}
		}
		else
		{
			for (int j = 0; j < 8; j++)
			{
				if (j == 0)
				{
					animacija1HintUToku[j] = false;
				}
				else 
				{
					animacija1HintUToku[j] = false;
				}
				animacija2HintUToku[j] = false;
				animacija3HintUToku[j] = false;
			}


			for (int i = 0; i < 8; i++)
			{
				timeOfAnimationHint1 [i] = 0f;
				timeOfAnimationHint2 [i] = 0f;
				timeOfAnimationHint3 [i] = 0f;
			}
			timeOfAnimationHintTotal = 0f;

		}


	}

	/// <summary>
	/// Stops the hint from any phase. Flags and clocks are cleared, and each star is moved to the
	/// start point, given its base alpha and hidden, so the next start begins from the same state
	/// as the first.
	/// </summary>
	public void NasilnoOkoncajHint()
	{
		hintUToku = false;
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		for (int j = 0; j < 8; j++)
		{
				animacija1HintUToku[j] = false;
				animacija2HintUToku[j] = false;
				animacija3HintUToku[j] = false;
		}
		pocetnaPozicijaXHint = -927f;
		pocetnaPozicijaYHint = -512f;
		for (int i = 0; i < 8; i++)
		{
			trenutnaPozicijaXZvezdiceZaHint [i] = -927f;
			trenutnaPozicijaYZvezdiceZaHint [i] = -512f;
			zvezdicaZaHint [i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alphaZvezdiceZaHint [i]);
			zvezdicaZaHint [i].SetActive (false);
		}
		for (int i = 0; i < 8; i++)
		{
			timeOfAnimationHint1 [i] = 0f;
			timeOfAnimationHint2 [i] = 0f;
			timeOfAnimationHint3 [i] = 0f;
		}
		timeOfAnimationHintTotal = 0f;

	}


	/// <summary>
	/// Returns true when no item is both sought and not found, so an all-zero flag list counts as
	/// completed.
	/// </summary>
	public bool LevelCompleted()
	{
		bool jelZavrsenLevel = true;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				jelZavrsenLevel = false;
			}
		}
		return jelZavrsenLevel;
	}


	/// <summary>
	/// Rebuilds the whole file as a new string in position order, copying unchanged ranges from the
	/// old text and writing the changed ones. The old text must have at least 2200 characters, and
	/// each written number must fit its width, because one extra digit shifts every later position.
	/// The file is Player{activePlayerIndex + 1}.text.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
	{

		// levelZavrsen 0 -> level jos uvek nije zavrsen
		// levelZavrsen 1 -> level je zavrsen

		int jeLiLevelZavrsen = levelZavrsen; // levelZavrsen 1


		string tempText; 
		// The first two characters are replaced by this prefix, and characters 2 to 19 are copied
		// unchanged.
		string sacuvajText = "A2";
		int docnt;

		docpath = Application.persistentDataPath;
		tempText = File.ReadAllText(docpath + "/" + "Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text");
		for (docnt = 2; docnt < 20; docnt++) //od 2 do 2+17
		{
			sacuvajText = sacuvajText + tempText[docnt];
		}
		int temp, a, b, c, e, f, g;

		// Splits brojLevela into three digit characters: hundreds, then the quotient and the
		// remainder by UKUPAN_BROJ_REDOVA_U_MENIJU. If that constant is 10, level 47 is written as
		// 0, 4, 7.
		temp = brojLevela;
		a = temp / 100;
		temp = temp % 100;
		b = temp / UKUPAN_BROJ_REDOVA_U_MENIJU;
		temp = temp % UKUPAN_BROJ_REDOVA_U_MENIJU;
		c = temp;

		int tempLevel;
		// With jeLiLevelZavrsen equal to 1 the level is finished, so the highest reached level may advance;
		// otherwise the stored value is copied unchanged.
		if (jeLiLevelZavrsen == 1) // 20, 21, 22
		{
			// Subtracting 48, the code of '0', turns each stored digit into its value. The stored
			// level is kept when it is higher, otherwise brojLevela is written, so this method
			// never lowers the slot.
			tempLevel = 100*(tempText[20] -48) + UKUPAN_BROJ_REDOVA_U_MENIJU*(tempText[21] -48) + (tempText[22] - 48);
			if (tempLevel > brojLevela)
			{
				sacuvajText = sacuvajText + tempText[20] + tempText[21] + tempText[22];
			}
			else {
				sacuvajText += System.Convert.ToString (a) + System.Convert.ToString (b) + System.Convert.ToString (c);
			}
		}
		else
		{
			sacuvajText = sacuvajText + tempText[20] + tempText[21] + tempText[22];
		}

		//23, 24, 25
		temp = brojLevela;
		a = temp / 100;
		temp = temp % 100;
		b = temp / UKUPAN_BROJ_REDOVA_U_MENIJU;
		temp = temp % UKUPAN_BROJ_REDOVA_U_MENIJU;
		c = temp;
		// Finishing a level writes 000 here and zeroes the score and item slots below, so the next
		// load starts the level over. An unfinished level stores its own number.
		if (jeLiLevelZavrsen == 1) // level je predjen
		{
			sacuvajText += "0" + "0" + "0";
		}
		else // level nije predjen
		{
			sacuvajText += System.Convert.ToString (a) + System.Convert.ToString (b) + System.Convert.ToString (c);
		}

		//26, 27, 28, 29, 30, 31, 32
		temp = currentPlayerBrojPoena;
		// Writes the score as seven digit characters, from millions down to units, so it must stay
		// below 10,000,000.
		a = temp / 1000000;
		temp = temp % 1000000;
		b = temp / 100000;
		temp = temp % 100000;
		c = temp / 10000;
		temp = temp % 10000;
		e = temp / 1000;
		temp = temp % 1000;
		f = temp / 100;
		temp = temp % 100;
		g = temp / UKUPAN_BROJ_REDOVA_U_MENIJU;
		temp = temp % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int h = temp;
		if (jeLiLevelZavrsen == 1)
		{
			sacuvajText += "0" + "0" + "0" + "0" + "0" + "0" + "0";
		}
		else
		{
			sacuvajText += System.Convert.ToString (a) + System.Convert.ToString (b) + System.Convert.ToString (c) + System.Convert.ToString (e) + System.Convert.ToString (f) + System.Convert.ToString (g) + System.Convert.ToString (h);
		}



		//33,34,35,36
		if (jeLiLevelZavrsen == 1)
		{
			temp = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		}
		else
		{
			temp = currentPlayerPreostaloVreme;
		}
		int a1, b1, c1, e1, f1;
		// Splits the seconds into two minute digits and two second digits. With the divisors 60
		// and 10, as the inline note suggests, 754 seconds is written as 1, 2, 3, 4, and the
		// reader turns that back into 600 + 120 + 30 + 4. Minutes must stay below 100.
		int i1 = temp % UKUPAN_BROJ_PREDMETA; // temp % 60
		a1 = temp / UKUPAN_BROJ_PREDMETA;
		b1 = a1 / UKUPAN_BROJ_REDOVA_U_MENIJU;
		a1 = a1 % UKUPAN_BROJ_REDOVA_U_MENIJU;
		c1 = a1;
		e1 = i1 / UKUPAN_BROJ_REDOVA_U_MENIJU;
		i1 = i1 % UKUPAN_BROJ_REDOVA_U_MENIJU;
		f1 = i1;
		sacuvajText += System.Convert.ToString (b1) + System.Convert.ToString (c1) + System.Convert.ToString (e1) + System.Convert.ToString (f1);

		//37
		temp = currentPlayerTimedRelaxedMode;
		sacuvajText += System.Convert.ToString(temp); // 0 ili 1


		//38, 39, 40
		sacuvajText = sacuvajText + tempText[38] + tempText[39] + tempText[40];

		//41, 42, 43 -> broj levela
		temp = brojLevela;
		a = temp / 100;
		temp = temp % 100;
		b = temp / UKUPAN_BROJ_REDOVA_U_MENIJU;
		temp = temp % UKUPAN_BROJ_REDOVA_U_MENIJU;
		c = temp;
		sacuvajText += System.Convert.ToString (a) + System.Convert.ToString (b) + System.Convert.ToString (c);

		//44 do 100
		for (int i = 44; i < 100; i++)
		{
			sacuvajText = sacuvajText + tempText[i];
		}

		// Writes two flag characters per item at 100 + 2i, sought first and then found. A finished
		// level writes 00 for every item.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) //100 - 219
		{
			if (jeLiLevelZavrsen == 1)
			{
				sacuvajText += "0" + "0";
			}
			else
			{
			sacuvajText += System.Convert.ToString (currentPlayerDaLiSeTraziDatiPredmet[i]) + System.Convert.ToString (currentPlayerDaLiJeNadjenDatiPredmet[i]);
			}
		}

		//220 do 300
		for (int i = 220; i < 300; i++)
		{
			sacuvajText = sacuvajText + tempText[i];
		}


		// Each level has one star character at 300 + level − 1. Only the current level's entry can
		// change, and only upward when the level is finished. The count must be a single digit.
		for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) // 300 - 419
		{
			if (i == (brojLevela - 1))
			{
				if (jeLiLevelZavrsen == 1)
				{
					int currOsvojeneZvezdice = tempText [300 + i] - 48;
					if (currentPlayerOsvojenBrojZvezdica > currOsvojeneZvezdice)
					{
						sacuvajText += System.Convert.ToString (currentPlayerOsvojenBrojZvezdica);
					}
					else
					{
						sacuvajText = sacuvajText + tempText[300 + i];
					}
				}
				else
				{
				sacuvajText = sacuvajText + tempText[300 + i];
				}
			}
			else
			{
				sacuvajText = sacuvajText + tempText[300 + i];
			}
		}

		//od 420
		for (int i = 420; i < 1000; i++)
		{
			sacuvajText = sacuvajText + tempText[i];
		}
		//1000 - 2199

		int currScorePoeni;
		// Each level has a ten-character best-score entry at 1000 + UKUPAN_BROJ_REDOVA_U_MENIJU·i,
		// whose first seven digits hold the score. When the level is finished and the current
		// score is higher, it replaces the score and the last three characters become 000.
		// Otherwise all ten characters are copied.
		for (int i = 0; i < (UKUPAN_BROJ_NIVOA); i++)
		{
			if ((i == (brojLevela - 1)) && (jeLiLevelZavrsen == 1))
			{
				currScorePoeni = 1000000 * (tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 0] - 48) + 100000 * (tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1] - 48) + 10000 * (tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2] - 48) + 1000 * (tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3] - 48) + 100 * (tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4] - 48) + UKUPAN_BROJ_REDOVA_U_MENIJU * (tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5] - 48) + (tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6]- 48);
				if (currentPlayerBrojPoena > currScorePoeni)
				{
					// zamena
					temp = currentPlayerBrojPoena;
					a = temp / 1000000;
					temp = temp % 1000000;
					b = temp / 100000;
					temp = temp % 100000;
					c = temp / 10000;
					temp = temp % 10000;
					int e2 = temp / 1000;
					temp = temp % 1000;
					int f2 = temp / 100;
					temp = temp % 100;
					int g2 = temp / UKUPAN_BROJ_REDOVA_U_MENIJU;
					temp = temp % UKUPAN_BROJ_REDOVA_U_MENIJU;
					int h2 = temp;

					sacuvajText += System.Convert.ToString (a) + System.Convert.ToString (b) + System.Convert.ToString (c) + System.Convert.ToString (e2) + System.Convert.ToString (f2) + System.Convert.ToString (g2) + System.Convert.ToString (h2);
					sacuvajText = sacuvajText + "0" + "0" + "0"; // 3 poslednje cifre
				}
				else{
					sacuvajText = sacuvajText + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 0] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 7] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 8] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 9];
				}
			}
			else
			{
				sacuvajText = sacuvajText + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 0] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 7] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 8] + tempText [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 9];
			}

		}

		//od 2200 do kraja
		for (int i = 2200; i < tempText.Length; i++)
		{
			sacuvajText = sacuvajText + tempText[i];
		}
		// Overwrites the same file with the rebuilt text in one call.
		File.WriteAllText (docpath + "/" + "Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text", sacuvajText);

	}


	/// <summary>
	/// Loads the score, remaining time, mode, item flags and the current level's stars from the
	/// positions UpdateFileOAktivnomIgracu writes. brojLevela must already be set to at least 1 for
	/// the star lookup.
	/// </summary>
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index) 
	{
		docpath = Application.persistentDataPath;
		string tempText = File.ReadAllText (docpath + "/" + "Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text");

		currentPlayerBrojPoena = 1000000*(tempText[26] -48) + 100000*(tempText[27] -48) + 10000*(tempText[28] -48) + 1000*(tempText[29] -48) + 100*(tempText[30] -48) + UKUPAN_BROJ_REDOVA_U_MENIJU*(tempText[31] -48) + (tempText[32] - 48);
		currentPlayerPreostaloVreme = 600*(tempText[33] -48) + UKUPAN_BROJ_PREDMETA*(tempText[34] -48) + UKUPAN_BROJ_REDOVA_U_MENIJU*(tempText[35] -48) + (tempText[36] - 48);
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		currentPlayerTimedRelaxedMode = tempText[37] - 48;
		// Any nonzero mode digit turns the toggle on.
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
			currentPlayerDaLiSeTraziDatiPredmet[i] = tempText[100 + 2*i] - 48;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = tempText[101 + 2*i] - 48;
		}
		currentPlayerOsvojenBrojZvezdica = tempText[300 + (brojLevela - 1)] - 48;

	}

	/// <summary>
	/// Reads only the mode character at position 37 and shows it on levelTimedRelaxedModeToggle.
	/// </summary>
	public void UzmiPodatkeOTimedRelaxedMode(int index) 
	{
		docpath = Application.persistentDataPath;
		string tempText = File.ReadAllText (docpath + "/" + "Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text");
		currentPlayerTimedRelaxedMode = tempText[37] - 48;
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
	/// Must be called before the file methods, because they all pick the file from
	/// activePlayerIndex: index 0 opens Player1.text.
	/// </summary>
	public void ProslediIndexAktivnogIgraca(int ind)
	{
		activePlayerIndex = ind;
	}

}
