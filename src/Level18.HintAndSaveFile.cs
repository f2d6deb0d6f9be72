/*
 * Shows a hint as eight star sprites and keeps the active player's progress in a fixed-layout text
 * file. For the hint, PostaviPocenteVrednostiZaHint picks a random item that is sought but not yet
 * found and resets each star's phase flags and clocks. AnimirajHint then moves every star through
 * flight, orbit and fade, and does so only while hintUToku is set; NasilnoOkoncajHint stops
 * everything at once. For the save file, every field sits at a fixed character offset as decimal
 * digits. UpdateFileOAktivnomIgracu rebuilds the whole string segment by segment, and the two
 * reader methods parse the same offsets. activePlayerIndex chooses which PlayerN file all three
 * touch.
 */
using System.IO;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level18 : MonoBehaviour {
	
	/// <summary>
	/// Each star runs its own three-phase state machine with its own clock: flight from the start
	/// corner (phase 1), five seconds orbiting the target (phase 2), then an orbit that fades out
	/// (phase 3). Rotation uses the shared total clock instead, so all stars spin in step.
	/// </summary>
	public void AnimirajHint() {
		if(hintUToku) {
			timeOfAnimationHintTotal = timeOfAnimationHintTotal + Time.deltaTime;
			// The target is read from the item's current position every frame, so the stars follow
			// the item if it moves.
			krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			for(int i = 0; i < 8; i++) {
				if(animacija1HintUToku[i]) {
					// Star i is not drawn until its clock passes i * KASNJENJE_ZVEZDICE, so the
					// stars set off one after another. For example, with a delay of 0.1, star 3
					// starts at 0.3 s.
					if(timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE) {
						// (t - delay) / 2 runs from 0 to 1 over two seconds, which interpolates
						// linearly from start to target. A sine wobble of amplitude 50 * zoom is
						// added equally to X and Y.
						trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f) + vrednostZumiranja * 50 * Mathf.Sin(18.84955592153876f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f);
						// Y aims 50 units below the target. Phase 2 begins at Y = target - 50 *
						// zoom, so the hand-off lines up when zoom is 1.
						trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f) + vrednostZumiranja * 50 * Mathf.Sin(18.84955592153876f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f);
						// |0.3 cos| lies in 0..0.3, so alpha pulses between 0.7 and 1.0 times the
						// star's base alpha.
						float alpha = alphaZvezdiceZaHint[i] * (1f - 0.3f + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer> ().material.color = new Color (1f,1f,1f,alpha);
					}
					timeOfAnimationHint1[i] = timeOfAnimationHint1[i] + Time.deltaTime;
					// After two seconds of flight the star switches to orbiting, and the overshoot
					// carries over into the phase-2 clock. For example, with a delay of 0.1, star
					// 2 at a clock of 2.23 starts phase 2 at 0.03.
					if(timeOfAnimationHint1[i] > 2 + i * KASNJENJE_ZVEZDICE) {
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;
						timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2 - i * KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i] = 0;
					}
					if(timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2 + i * KASNJENJE_ZVEZDICE) {
						animacija1HintUToku[i] = true;
					}
				} else if(animacija2HintUToku[i]) {
					// Orbit of radius 50 * zoom around the target. At clock 0, sin is 0 and cos is
					// 1, so the star sits directly below the target. The angle grows as 2t /
					// VREME_OKRETANJA_ZVEZDICE_HINT2.
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					float alpha = alphaZvezdiceZaHint[i] * (1f - 0.3f + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer> ().material.color = new Color (1f,1f,1f,alpha);
					timeOfAnimationHint2[i] = timeOfAnimationHint2[i] + Time.deltaTime;
					// The clock is carried into phase 3 without being reset, so the orbit
					// continues smoothly and the fade formula counts from 5.
					if(timeOfAnimationHint2[i] > 5) {
						animacija2HintUToku[i] = false;
						animacija3HintUToku[i] = true;
						timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
						timeOfAnimationHint2[i] = 0;
					}
				} else if(animacija3HintUToku[i]) {
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					// The fade is driven by the star's own phase-3 clock. Alpha reaches 0 at t = 5 + 2 * base alpha. For example, a base alpha
					// of 1 reaches 0 at t = 7.
					float alpha = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5) / 2;
					// Clamped so the material's alpha never goes negative during the remaining
					// frames before the star is hidden.
					if(alpha <= 0) {
						alpha = 0;
					}
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer> ().material.color = new Color (1f,1f,1f,alpha);
					timeOfAnimationHint3[i] = timeOfAnimationHint3[i] + Time.deltaTime;
					// At seven seconds the star is hidden and leaves all phases. Every star spends
					// the same time in each phase and star 7 starts last, so its end (or a
					// simultaneous end) clears hintUToku for the whole hint.
					if(timeOfAnimationHint3[i] >= 7) {
						zvezdicaZaHint[i].SetActive(false);
						if(i == 7) {
							hintUToku = false;
						}
						animacija3HintUToku[i] = false;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// True when at least one item has its sought flag at 1 and its found flag at 0. The flags are
	/// ints loaded as single digits from the save file.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji() {
		bool postojiHint = false;
		int brojPredmetaKojiSeTraziAliNisuNadjeni = 0;
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				brojPredmetaKojiSeTraziAliNisuNadjeni++;
			}
		}
		if(brojPredmetaKojiSeTraziAliNisuNadjeni > 0) {
			postojiHint = true;
		}
		return postojiHint;
	}
	
	/// <summary>
	/// Prepares a hint only when a target exists: all stars enter phase 1 at the fixed start point
	/// and a random unfound item becomes the target. It does not set hintUToku, and AnimirajHint
	/// runs only once that flag is set.
	/// </summary>
	public void PostaviPocenteVrednostiZaHint() {
		if(DaLiPostojiHintUProstoriji()) {
			for(int i = 0; i < 8; i++) {
				if(i == 0) {
					animacija1HintUToku[i] = true;
				} else {
					animacija1HintUToku[i] = true;
				}
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}
			pocetnaPozicijaXHint = -927f;
			pocetnaPozicijaYHint = -512f;
			int brojPredmetaKojiSeTraziAliNisuNadjeni = 0;
			int brojac = 0;
			// The buffer is sized by UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE. The count of items that
			// are sought and unfound must not exceed it, or the write below throws
			// IndexOutOfRangeException.
			int[] indeksiPredmetaKojiSeTraze = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
					indeksiPredmetaKojiSeTraze[brojac] = i;
					brojac++;
					brojPredmetaKojiSeTraziAliNisuNadjeni++;
				}
			}
			// The int overload of Random.Range excludes the upper bound, so three candidates give
			// index 0, 1 or 2. The guard above ensures the count is at least 1.
			int index = UnityEngine.Random.Range(0, brojPredmetaKojiSeTraziAliNisuNadjeni);
			krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[indeksiPredmetaKojiSeTraze[index]];
			krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[indeksiPredmetaKojiSeTraze[index]];
			// AnimirajHint re-reads the target position through this item index every frame.
			redniBrojPredmetaNaKojiPokazujeHint = indeksiPredmetaKojiSeTraze[index];
			for(int i = 0; i < 8; i++) {
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
			}
			for(int i = 0; i < 8; i++) {
				timeOfAnimationHint1[i] = 0;
				timeOfAnimationHint2[i] = 0;
				timeOfAnimationHint3[i] = 0;
			}
			timeOfAnimationHintTotal = 0;
			
			trenutnoVremePunjenjaHint = 0;
			
			zvezdicaZaHint[0].SetActive(true);
			for(int i = 0; i < 8; i++) {
				zvezdicaZaHint[i].SetActive(true);
				// Star 0 gets sorting order 100 and star 7 gets 93, so earlier stars draw on top
				// of later ones.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
			}
		} else {
			// With nothing left to find, only the flags and clocks are cleared; the star objects
			// are left as they are.
			for(int i = 0; i < 8; i++) {
				if(i == 0) {
					animacija1HintUToku[i] = false;
				} else {
					animacija1HintUToku[i] = false;
				}
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}
			for(int i = 0; i < 8; i++) {
				timeOfAnimationHint1[i] = 0;
				timeOfAnimationHint2[i] = 0;
				timeOfAnimationHint3[i] = 0;
			}
			timeOfAnimationHintTotal = 0;
		}
	}
	
	/// <summary>
	/// Cancels the hint mid-animation: it clears all phase flags and sets the target index to -100,
	/// which matches no item. Each star goes back to the start point with its base alpha restored,
	/// which undoes a fade that phase 3 may have left at 0, and is then hidden.
	/// </summary>
	public void NasilnoOkoncajHint() {
		hintUToku = false;
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		for(int i = 0; i < 8; i++) {
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
		pocetnaPozicijaXHint=-927f;
		pocetnaPozicijaYHint=-512f;
		for(int i = 0; i < 8; i++) {
			trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
			zvezdicaZaHint[i].GetComponent<Renderer> ().material.color = new Color (1f,1f,1f,alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);
		}
		for(int i = 0; i < 8; i++) {
			timeOfAnimationHint1[i] = 0;
			timeOfAnimationHint2[i] = 0;
			timeOfAnimationHint3[i] = 0;
		}
		timeOfAnimationHintTotal = 0;
	}
	
	/// <summary>
	/// True when no item is both sought and unfound. This includes the case where no item is sought
	/// at all.
	/// </summary>
	public bool LevelCompleted() {
		bool levelKompletiran = true;
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				levelKompletiran = false;
			}
		}
		return levelKompletiran;
	}
	
	/// <summary>
	/// Rebuilds the file by appending segments in offset order; each segment must keep its original
	/// width or every later offset shifts. Layout: 0-1 literal, 20-22 highest level, 23-25 current
	/// level, 26-32 points, 33-36 time, 37 mode, 41-43 level, from 100 two item flags per item,
	/// from 300 one star digit per level, from 1000 ten characters per level, and 2200 to the end
	/// copied. levelZavrsen == 1 saves a finished level; any other value saves in-progress state.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen) {
		int jeLiLevelZavrsen = levelZavrsen;
		string linijaIzFajla;
		string linijaZaUpis = "A2";

		docpath = Application.persistentDataPath;
		// The file must exist and hold at least 2200 characters for the fixed indexes to work.
		// Read or index exceptions are not caught.
		linijaIzFajla = System.IO.File.ReadAllText (docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		
		for(int i = 2; i < 20; i++) {
			linijaZaUpis = linijaZaUpis + linijaIzFajla[i];
		}
		// Splits the level into three digits, so it must be 0..999. For example, 18 becomes "0",
		// "1", "8".
		int pomocnaVarijabla = brojLevela;
		int stotineLocal = pomocnaVarijabla / 100; pomocnaVarijabla = pomocnaVarijabla % 100;
		int deseticeLocal = pomocnaVarijabla / 10; pomocnaVarijabla = pomocnaVarijabla % 10;
		int jedinicaLocal = pomocnaVarijabla;
		
		if(jeLiLevelZavrsen == 1) {
			// Subtracting 48 turns an ASCII digit into its value. The larger of the stored and
			// current level is kept: a stored 025 with level 18 stays 025, and a stored 017
			// becomes 018.
			int pomocniBrojLevelaIzFajla = (100 * (linijaIzFajla[20] - 48) + 10 * (linijaIzFajla[21] - 48) + (linijaIzFajla[22] - 48));
			if(pomocniBrojLevelaIzFajla > brojLevela) {
				linijaZaUpis = linijaZaUpis + linijaIzFajla[20];
				linijaZaUpis = linijaZaUpis + linijaIzFajla[21];
				linijaZaUpis = linijaZaUpis + linijaIzFajla[22];
			} else {
				linijaZaUpis = linijaZaUpis + System.Convert.ToString(stotineLocal);
				linijaZaUpis = linijaZaUpis + System.Convert.ToString(deseticeLocal);
				linijaZaUpis = linijaZaUpis + System.Convert.ToString(jedinicaLocal);
			}
		} else {
			linijaZaUpis = linijaZaUpis + linijaIzFajla[20];
			linijaZaUpis = linijaZaUpis + linijaIzFajla[21];
			linijaZaUpis = linijaZaUpis + linijaIzFajla[22];
		}
		
		pomocnaVarijabla = brojLevela;
		stotineLocal = pomocnaVarijabla / 100; pomocnaVarijabla = pomocnaVarijabla % 100;
		deseticeLocal = pomocnaVarijabla / 10; pomocnaVarijabla = pomocnaVarijabla % 10;
		jedinicaLocal = pomocnaVarijabla;
		
		// On completion the in-progress level field is zeroed.
		if(jeLiLevelZavrsen == 1) {
			linijaZaUpis = linijaZaUpis + "0";
			linijaZaUpis = linijaZaUpis + "0";
			linijaZaUpis = linijaZaUpis + "0";
		} else {
			linijaZaUpis = linijaZaUpis + System.Convert.ToString(stotineLocal);
			linijaZaUpis = linijaZaUpis + System.Convert.ToString(deseticeLocal);
			linijaZaUpis = linijaZaUpis + System.Convert.ToString(jedinicaLocal);
		}
		
		// Seven digits wide, so points must stay within 0..9,999,999 to keep the field at seven
		// characters.
		pomocnaVarijabla = currentPlayerBrojPoena;
		int milioniLocal = pomocnaVarijabla / 1000000; pomocnaVarijabla = pomocnaVarijabla % 1000000;
		int stotineHiljadaLocal = pomocnaVarijabla / 100000; pomocnaVarijabla = pomocnaVarijabla % 100000;
		int desetineHiljadaLocal = pomocnaVarijabla / 10000; pomocnaVarijabla = pomocnaVarijabla % 10000;
		int hiljadeLocal = pomocnaVarijabla / 1000; pomocnaVarijabla = pomocnaVarijabla % 1000;
		int stotineLocalBP = pomocnaVarijabla / 100; pomocnaVarijabla = pomocnaVarijabla % 100;
		int deseticeLocalBP = pomocnaVarijabla / 10; pomocnaVarijabla = pomocnaVarijabla % 10;
		int jedinicaLocalBP = pomocnaVarijabla;
		
		if(jeLiLevelZavrsen == 1) {
			linijaZaUpis = linijaZaUpis + "0000000";
		} else {
			linijaZaUpis = linijaZaUpis + System.Convert.ToString(milioniLocal);
			linijaZaUpis = linijaZaUpis + System.Convert.ToString(stotineHiljadaLocal);
			linijaZaUpis = linijaZaUpis + System.Convert.ToString(desetineHiljadaLocal);
			linijaZaUpis = linijaZaUpis + System.Convert.ToString(hiljadeLocal);
			linijaZaUpis = linijaZaUpis + System.Convert.ToString(stotineLocalBP);
			linijaZaUpis = linijaZaUpis + System.Convert.ToString(deseticeLocalBP);
			linijaZaUpis = linijaZaUpis + System.Convert.ToString(jedinicaLocalBP);
		}
		
		// Time is stored as MMSS. For example, 754 s is 12 min 34 s, stored as "1234". The value
		// must be at most 5999 s.
		if(jeLiLevelZavrsen == 1) {
			pomocnaVarijabla = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		} else {
			pomocnaVarijabla = currentPlayerPreostaloVreme;
		}
		int minutiLocalPPV = pomocnaVarijabla / 60;
		pomocnaVarijabla = pomocnaVarijabla % 60;
		int deseticeLocalPPV = pomocnaVarijabla / 10;
		pomocnaVarijabla = pomocnaVarijabla % 10;
		int jedinicaLocalPPV = pomocnaVarijabla;
		int desetineLocalPPV = minutiLocalPPV / 10;
		minutiLocalPPV = minutiLocalPPV % 10;
		linijaZaUpis = linijaZaUpis + System.Convert.ToString(desetineLocalPPV);
		linijaZaUpis = linijaZaUpis + System.Convert.ToString(minutiLocalPPV);
		linijaZaUpis = linijaZaUpis + System.Convert.ToString(deseticeLocalPPV);
		linijaZaUpis = linijaZaUpis + System.Convert.ToString(jedinicaLocalPPV);

		pomocnaVarijabla = currentPlayerTimedRelaxedMode;
		// A single character, so the mode must be one digit.
		linijaZaUpis = linijaZaUpis + System.Convert.ToString(pomocnaVarijabla);

		linijaZaUpis = linijaZaUpis + linijaIzFajla[38];
		linijaZaUpis = linijaZaUpis + linijaIzFajla[39];
		linijaZaUpis = linijaZaUpis + linijaIzFajla[40];

		// The level is written again at 41-43 whether or not the level was finished.
		pomocnaVarijabla = brojLevela;
		stotineLocal = pomocnaVarijabla / 100; pomocnaVarijabla = pomocnaVarijabla % 100;
		deseticeLocal = pomocnaVarijabla / 10; pomocnaVarijabla = pomocnaVarijabla % 10;
		jedinicaLocal = pomocnaVarijabla;
		
		linijaZaUpis = linijaZaUpis + System.Convert.ToString(stotineLocal);
		linijaZaUpis = linijaZaUpis + System.Convert.ToString(deseticeLocal);
		linijaZaUpis = linijaZaUpis + System.Convert.ToString(jedinicaLocal);

		for(int i = 44; i < 100; i++) {
			linijaZaUpis = linijaZaUpis + linijaIzFajla[i];
		}

		// Two characters per item: the sought flag, then the found flag. Completion clears every
		// pair to "00". For the copy that follows to start at offset 220, UKUPAN_BROJ_PREDMETA
		// must be 60.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if(jeLiLevelZavrsen == 1) {
				linijaZaUpis = linijaZaUpis + "00";
			} else {
				linijaZaUpis = linijaZaUpis + System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
				linijaZaUpis = linijaZaUpis + System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
			}
		}

		for(int i = 220; i < 300; i++) {
			linijaZaUpis = linijaZaUpis + linijaIzFajla[i];
		}

		// Only the current level's star digit can change, and only upward on completion: a stored
		// '2' with 3 earned becomes '3', and with 1 earned it stays '2'.
		for(int i = 0; i < UKUPAN_BROJ_NIVOA; i++) {
			if(i == brojLevela - 1) {
				if(jeLiLevelZavrsen == 1) {
					int pomocnaInt = linijaIzFajla[300 + i] - 48;
					if(currentPlayerOsvojenBrojZvezdica > pomocnaInt) {
						linijaZaUpis = linijaZaUpis + System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
					} else {
						linijaZaUpis = linijaZaUpis + linijaIzFajla[300 + i];
					}
				} else {
					linijaZaUpis = linijaZaUpis + linijaIzFajla[300 + i];
				}
			} else {
				linijaZaUpis = linijaZaUpis + linijaIzFajla[300 + i];
			}
		}
		
		for(int i = 420; i < 1000; i++) {
			linijaZaUpis = linijaZaUpis + linijaIzFajla[i];
		}
		
		// Each level has a 10-character record whose first 7 digits are its best score. On
		// completion, a higher score replaces the record with the score followed by "000". For
		// example, a stored 0004500 with a score of 5200 becomes 0005200000.
		for(int brojac = 0; brojac < UKUPAN_BROJ_NIVOA; brojac++) {
			if(brojac == brojLevela - 1 && jeLiLevelZavrsen == 1) {
				int pomocnaPromenljiva = 1000000 * (linijaIzFajla[1000 + 10 * brojac] - 48) + 100000 * (linijaIzFajla[1000 + 10 * brojac + 1] - 48) + 10000 * (linijaIzFajla[1000 + 10 * brojac + 2] - 48) + 1000 * (linijaIzFajla[1000 + 10 * brojac + 3] - 48) + 100 * (linijaIzFajla[1000 + 10 * brojac + 4] - 48) + 10 * (linijaIzFajla[1000 + 10 * brojac + 5] - 48) + (linijaIzFajla[1000 + 10 * brojac + 6] - 48);
				if(currentPlayerBrojPoena > pomocnaPromenljiva) {
					pomocnaVarijabla = currentPlayerBrojPoena;
					milioniLocal = pomocnaVarijabla / 1000000; pomocnaVarijabla = pomocnaVarijabla % 1000000;
					stotineHiljadaLocal = pomocnaVarijabla / 100000; pomocnaVarijabla = pomocnaVarijabla % 100000;
					desetineHiljadaLocal = pomocnaVarijabla / 10000; pomocnaVarijabla = pomocnaVarijabla % 10000;
					hiljadeLocal = pomocnaVarijabla / 1000; pomocnaVarijabla = pomocnaVarijabla % 1000;
					stotineLocalBP = pomocnaVarijabla / 100; pomocnaVarijabla = pomocnaVarijabla % 100;
					deseticeLocalBP = pomocnaVarijabla / 10; pomocnaVarijabla = pomocnaVarijabla % 10;
					jedinicaLocalBP = pomocnaVarijabla;
					
					linijaZaUpis = linijaZaUpis + System.Convert.ToString(milioniLocal);
					linijaZaUpis = linijaZaUpis + System.Convert.ToString(stotineHiljadaLocal);
					linijaZaUpis = linijaZaUpis + System.Convert.ToString(desetineHiljadaLocal);
					linijaZaUpis = linijaZaUpis + System.Convert.ToString(hiljadeLocal);
					linijaZaUpis = linijaZaUpis + System.Convert.ToString(stotineLocalBP);
					linijaZaUpis = linijaZaUpis + System.Convert.ToString(deseticeLocalBP);
					linijaZaUpis = linijaZaUpis + System.Convert.ToString(jedinicaLocalBP);
					linijaZaUpis = linijaZaUpis + "000";
				} else {
					linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac];
					linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 1];
					linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 2];
					linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 3];
					linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 4];
					linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 5];
					linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 6];
					linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 7];
					linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 8];
					linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 9];
				}
			} else {
				linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac];
				linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 1];
				linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 2];
				linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 3];
				linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 4];
				linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 5];
				linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 6];
				linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 7];
				linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 8];
				linijaZaUpis = linijaZaUpis + linijaIzFajla[1000 + 10 * brojac + 9];
			}
		}
		
		for(int i = 2200; i < linijaIzFajla.Length; i++) {
			linijaZaUpis = linijaZaUpis + linijaIzFajla[i];
		}
		
		// WriteAllText replaces the whole file with the rebuilt string.
		System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", linijaZaUpis);
	}
	
	/// <summary>
	/// Parses the fields written by UpdateFileOAktivnomIgracu at the same offsets and syncs the
	/// mode toggle. brojLevela must already be set, because it selects which star digit is read.
	/// </summary>
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index) {
		docpath = Application.persistentDataPath;
		string linijaIzFajla = System.IO.File.ReadAllText (docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		
		currentPlayerBrojPoena = 1000000 * (linijaIzFajla[26] - 48) + 100000 * (linijaIzFajla[27] - 48) + 10000 * (linijaIzFajla[28] - 48) + 1000 * (linijaIzFajla[29] - 48) + 100 * (linijaIzFajla[30] - 48) + 10 * (linijaIzFajla[31] - 48) + (linijaIzFajla[32] - 48);
		// This inverts the MMSS encoding: "1234" gives 600 + 120 + 30 + 4 = 754 seconds.
		currentPlayerPreostaloVreme = 600 * (linijaIzFajla[33] - 48) + 60 * (linijaIzFajla[34] - 48) + 10 * (linijaIzFajla[35] - 48) + (linijaIzFajla[36] - 48);
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		currentPlayerTimedRelaxedMode = (linijaIzFajla[37] - 48);
		// Any nonzero mode digit turns the toggle on.
		if(currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
		}
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			currentPlayerDaLiSeTraziDatiPredmet[i] = (linijaIzFajla[100 + 2 * i] - 48);
			currentPlayerDaLiJeNadjenDatiPredmet[i] = (linijaIzFajla[100 + 2 * i + 1] - 48);
		}
		currentPlayerOsvojenBrojZvezdica = (linijaIzFajla[300 + brojLevela - 1] - 48);
		
	}
	
	/// <summary>
	/// Reads only the mode character at offset 37 and syncs the toggle, leaving the other progress
	/// fields untouched.
	/// </summary>
	public void UzmiPodatkeOTimedRelaxedMode(int index) {
		docpath = Application.persistentDataPath;
		string linijaIzFajla = System.IO.File.ReadAllText (docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		
		currentPlayerTimedRelaxedMode = (linijaIzFajla[37] - 48);
		if(currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
		}
	}
	
	/// <summary>
	/// Must be called before the file methods, which build the path from activePlayerIndex + 1. For
	/// example, 0 selects Player1.text.
	/// </summary>
	public void ProslediIndexAktivnogIgraca(int ind) {
		activePlayerIndex = ind;
	}
}
