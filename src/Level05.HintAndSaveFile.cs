/*
 * Runs the Level05 hint effect and reads and writes the active player's progress file.
 * PostaviPocenteVrednostiZaHint picks a random item that is sought but not yet found and resets
 * eight star objects. While hintUToku is true, AnimirajHint moves the stars on each call, stepping
 * by Time.deltaTime. NasilnoOkoncajHint stops them at once. The sought and found flag arrays drive
 * the hint choice, LevelCompleted and the saved item block. UpdateFileOAktivnomIgracu rebuilds a
 * fixed-position text file character by character, the two readers parse fields from the same
 * offsets, and all three pick the file by activePlayerIndex.
 */
using UnityEngine;
using System.IO;

public partial class Level05 : MonoBehaviour {

	/// <summary>
	/// Moves each of the eight stars through three phases, tracked by the animacija1/2/3HintUToku
	/// flags: a 2 s flight to the target item, 5 s circling it, then a fade while still circling
	/// until the star's own clock reaches 7 s. Star i starts i*KASNJENJE_ZVEZDICE seconds late, and
	/// all stars share the spin from timeOfAnimationHintTotal.
	/// </summary>
	public void AnimirajHint() {
		if(hintUToku) {
			timeOfAnimationHintTotal += Time.deltaTime;
			// The target is read again from the item's current position on every call, so the
			// stars follow the item if its position changes during the hint.
			krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			
			for(int i = 0; i < 8; i++) {
				if(animacija1HintUToku[i]) {
					// Before its delay has passed the star is not drawn, but its clock still
					// advances below.
					if(timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE) {
						float protekloVreme = timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE;
						// protekloVreme runs from 0 to 2 s, and the linear term reaches the target
						// at 2 s. The sine term adds a wobble scaled by vrednostZumiranja. For
						// example, at 1 s the linear part is halfway from the start point to the
						// target.
						trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * (protekloVreme / 2f) + vrednostZumiranja * 50f * Mathf.Sin(18.849552f * protekloVreme / 2f);
						// Y aims 50 units below the item. For example, at 1 s the linear part is
						// halfway from -512 to itemY - 50.
						trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50f) * (protekloVreme / 2f) + vrednostZumiranja * 50f * Mathf.Sin(18.849552f * protekloVreme / 2f);
						// The absolute cosine makes alpha pulse between base*SCALE_NORMAL_LEPTIR
						// and base*(SCALE_NORMAL_LEPTIR + 0.3). The i*KASNJENJE_ZVEZDICE shift
						// keeps the stars out of step.
						float alpha = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
						
						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
						// Rotation uses the shared total clock, so every visible star spins to the
						// same angle.
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);
					}
					
					timeOfAnimationHint1[i] += Time.deltaTime;
					
					if(timeOfAnimationHint1[i] > 2f + i * KASNJENJE_ZVEZDICE) {
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;
						// Time past the phase end carries into timeOfAnimationHint2 so no frame
						// time is lost. For example, with a delay of 0.1 and star 3 at 2.32 s, the
						// limit is 2.3 and phase 2 starts at 0.02 s.
						timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2f - i * KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i] = 0f;
					}
					
					if(timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2f + i * KASNJENJE_ZVEZDICE) {
						animacija1HintUToku[i] = true;
					}
				} else if(animacija2HintUToku[i]) {
					// The star circles the target at radius 50*vrednostZumiranja. At t=0 it sits
					// at (targetX, targetY - 50*zoom), which is where phase 1's linear path ends
					// when vrednostZumiranja is 1.
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					float alpha = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
					
					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);
					
					timeOfAnimationHint2[i] += Time.deltaTime;
					
					if(timeOfAnimationHint2[i] > 5f) {
						animacija2HintUToku[i] = false;
						animacija3HintUToku[i] = true;
						// The phase-3 clock starts at the phase-2 time, just over 5 s, not at 0.
						// This keeps the circling angle continuous and lets the fade below measure
						// from 5 s.
						timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
						timeOfAnimationHint2[i] = 0f;
					}
				} else if(animacija3HintUToku[i]) {
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					// The fade follows the star's own clock. Alpha drops by 0.5 per second from 5 s and
					// is clamped at 0 from 5 + 2*alpha seconds.
					float alpha = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5f) / 2f;
					if(alpha <= 0f) {
						alpha = 0f;
					}
					
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);
					
					timeOfAnimationHint3[i] += Time.deltaTime;
					
					// A star ends about 2 s into phase 3, by which time alpha has dropped by 1
					// from its base.
					if(timeOfAnimationHint3[i] >= 7f) {
						zvezdicaZaHint[i].SetActive(false);
						// Only star 7 clears hintUToku. Every star spends the same time in each
						// phase, so star 7 finishes last when KASNJENJE_ZVEZDICE is positive.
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
	/// Returns true when at least one item has sought flag 1 and found flag 0, and false when
	/// nothing is sought. The result is always the opposite of LevelCompleted.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji() {
		bool postoji = false;
		int brojNenadjenih = 0;
		
		for(int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			if(currentPlayerDaLiSeTraziDatiPredmet[j] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[j] == 0) {
				brojNenadjenih++;
			}
		}
		
		if(brojNenadjenih > 0) {
			postoji = true;
		}
		
		return postoji;
	}
	
	/// <summary>
	/// Prepares a hint only when some sought item is still unfound; otherwise it only clears all
	/// phase flags and clocks. It does not set hintUToku, so AnimirajHint stays idle until that
	/// flag is raised.
	/// </summary>
	public void PostaviPocenteVrednostiZaHint() {
		if(DaLiPostojiHintUProstoriji()) {
			for(int j = 0; j < 8; j++) {
				animacija1HintUToku[j] = true;
				animacija2HintUToku[j] = false;
				animacija3HintUToku[j] = false;
			}
			
			// Every star starts from this fixed point, the same one NasilnoOkoncajHint restores.
			pocetnaPozicijaXHint = -927f;
			pocetnaPozicijaYHint = -512f;
			
			int brojNenadjenih = 0;
			int indeks = 0;
			// The array holds UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE entries, so the number of
			// sought-but-unfound items must not exceed that.
			int[] nenadjeniPredmeti = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			
			for(int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
				if(currentPlayerDaLiSeTraziDatiPredmet[j] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[j] == 0) {
					nenadjeniPredmeti[indeks] = j;
					indeks++;
					brojNenadjenih++;
				}
			}
			
			// The integer Random.Range excludes its upper bound, so this picks from 0 to
			// brojNenadjenih-1, and the guard above makes brojNenadjenih at least 1. For example,
			// with unfound items 4, 9 and 17, izabrani 1 targets item 9.
			int izabrani = Random.Range(0, brojNenadjenih);
			krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[nenadjeniPredmeti[izabrani]];
			krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[nenadjeniPredmeti[izabrani]];
			// AnimirajHint reads the target again through this index on every call.
			redniBrojPredmetaNaKojiPokazujeHint = nenadjeniPredmeti[izabrani];
			
			for(int j = 0; j < 8; j++) {
				trenutnaPozicijaXZvezdiceZaHint[j] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[j] = pocetnaPozicijaYHint;
			}
			
			for(int j = 0; j < 8; j++) {
				timeOfAnimationHint1[j] = 0f;
				timeOfAnimationHint2[j] = 0f;
				timeOfAnimationHint3[j] = 0f;
			}
			
			timeOfAnimationHintTotal = 0f;
			trenutnoVremePunjenjaHint = 0f;
			
			zvezdicaZaHint[0].SetActive(true);
			for(int j = 0; j < 8; j++) {
				zvezdicaZaHint[j].SetActive(true);
				// The descending sorting order draws star 0 above star 1, star 1 above star 2, and
				// so on.
				zvezdicaZaHint[j].GetComponent<Renderer>().sortingOrder = 100 - j;
			}
		} else {
			for(int j = 0; j < 8; j++) {
				animacija1HintUToku[j] = false;
				animacija2HintUToku[j] = false;
				animacija3HintUToku[j] = false;
			}
			
			for(int j = 0; j < 8; j++) {
				timeOfAnimationHint1[j] = 0f;
				timeOfAnimationHint2[j] = 0f;
				timeOfAnimationHint3[j] = 0f;
			}
			
			timeOfAnimationHintTotal = 0f;
		}
	}
	
	/// <summary>
	/// Stops the hint at once: it clears hintUToku and every phase, moves each star back to the
	/// start point with its base alpha, and hides it. The value -100 is never used as an index,
	/// because AnimirajHint reads this field only while hintUToku is true.
	/// </summary>
	public void NasilnoOkoncajHint() {
		hintUToku = false;
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		
		for(int j = 0; j < 8; j++) {
			animacija1HintUToku[j] = false;
			animacija2HintUToku[j] = false;
			animacija3HintUToku[j] = false;
		}
		
		pocetnaPozicijaXHint = -927f;
		pocetnaPozicijaYHint = -512f;
		
		for(int j = 0; j < 8; j++) {
			trenutnaPozicijaXZvezdiceZaHint[j] = -927f;
			trenutnaPozicijaYZvezdiceZaHint[j] = -512f;
			zvezdicaZaHint[j].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[j], trenutnaPozicijaYZvezdiceZaHint[j], 0f);
			zvezdicaZaHint[j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceZaHint[j]);
			zvezdicaZaHint[j].SetActive(false);
		}
		
		for(int j = 0; j < 8; j++) {
			timeOfAnimationHint1[j] = 0f;
			timeOfAnimationHint2[j] = 0f;
			timeOfAnimationHint3[j] = 0f;
		}
		
		timeOfAnimationHintTotal = 0f;
	}
	
	/// <summary>
	/// Returns true when no sought item is still unfound, including when nothing is sought.
	/// </summary>
	public bool LevelCompleted() {
		bool zavrsen = true;
		
		for(int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			if(currentPlayerDaLiSeTraziDatiPredmet[j] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[j] == 0) {
				zavrsen = false;
			}
		}
		
		return zavrsen;
	}
	
	/// <summary>
	/// Rewrites the active player's save file by copying the old text and replacing chosen fields
	/// at fixed offsets, so each field written must keep its exact width. levelZavrsen 1 records a
	/// finished level: the highest level rises only if brojLevela is higher, the in-progress fields
	/// are zeroed, and the better star count and score are kept. Any other value stores the current
	/// run as in progress.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen) {
		int jeLiZavrsen = levelZavrsen;
		
		string sadrzajFajla;
		string content;
		
		content = "A2";
		
		docpath = Application.persistentDataPath;
		// Indexing throws unless the old text reaches past offset 1000 plus every per-level
		// record. The file name comes from activePlayerIndex, so 0 gives Player1.text.
		sadrzajFajla = System.IO.File.ReadAllText(docpath + "/" + "Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		
		// Offsets 0-1 become "A2" and offsets 2-19 are copied, so content is 20 characters long
		// before field 20.
		for(int i = 2; i <= 19; i++) {
			content = content + sadrzajFajla[i];
		}
		
		int nivoIzFajla, cifraStotina, cifraDesetina, cifraJedinica, cifraDesetinaPoena, cifraMiliona, cifraStotinaHiljada, cifraJedinicaPoena;
		int temp = brojLevela;
		
		// 230/100 = 2.3 (cifrastotina = 2; preostaloM = 30)
		// 30/10 = 3		 (cifradesetina = 3; cifraJedinica = 0)
		// 0/1 = 0
		
		cifraStotina = temp / 100;
		temp = temp % 100;
		// The tens digit uses UKUPAN_BROJ_REDOVA_U_MENIJU as its divisor, the same constant used
		// to parse offsets 20-22, so writing and reading agree. brojLevela must stay below 1000 to
		// fit in three characters.
		cifraDesetina = temp / UKUPAN_BROJ_REDOVA_U_MENIJU;
		temp = temp % UKUPAN_BROJ_REDOVA_U_MENIJU;
		cifraJedinica = temp;
		
		if(jeLiZavrsen == 1) {
			// Offsets 20-22 hold the highest level as three digits, and it only moves upward. For
			// example, a stored 012 with brojLevela 7 stays 012.
			nivoIzFajla = (sadrzajFajla[20] - '0')*100 + (sadrzajFajla[21] - '0')*UKUPAN_BROJ_REDOVA_U_MENIJU + (sadrzajFajla[22] - '0');
			if(nivoIzFajla > brojLevela) {
				content = content + sadrzajFajla[20] + sadrzajFajla[21] + sadrzajFajla[22];
			} else {
				content = content + System.Convert.ToString(cifraStotina) + 
								    System.Convert.ToString(cifraDesetina) +
								    System.Convert.ToString(cifraJedinica);
			}
		} else {
			content = content + sadrzajFajla[20] + sadrzajFajla[21] + sadrzajFajla[22];
		}
		
		temp = brojLevela;
		cifraStotina = temp / 100;
		temp = temp % 100;
		cifraDesetina = temp / UKUPAN_BROJ_REDOVA_U_MENIJU;
		temp = temp % UKUPAN_BROJ_REDOVA_U_MENIJU;
		cifraJedinica = temp;
	
		// Offsets 23-25 hold the level in progress, or 000 once it is finished.
		if(jeLiZavrsen == 1) {
			content = content + "0";
			content = content + "0";
			content = content + "0";
		} else {
			content = content + System.Convert.ToString(cifraStotina) + 
								System.Convert.ToString(cifraDesetina) +
								System.Convert.ToString(cifraJedinica);
		}
		
		temp = currentPlayerBrojPoena;
		// Offsets 26-32 hold the score as seven digits; when UKUPAN_BROJ_REDOVA_U_MENIJU is 10,
		// 1234567 gives 1,2,3,4,5,6,7. A score of 10,000,000 or more makes the first part two
		// characters and shifts every later field.
		cifraMiliona = temp / 1000000;
		temp = temp % 1000000;
		cifraStotinaHiljada = temp / 100000;
		temp = temp % 100000;
		cifraStotina = temp / 10000;
		temp = temp % 10000;
		cifraDesetina = temp / 1000;
		temp = temp % 1000;
		cifraJedinica = temp / 100;
		temp = temp % 100;
		cifraDesetinaPoena = temp / UKUPAN_BROJ_REDOVA_U_MENIJU;
		temp = temp % UKUPAN_BROJ_REDOVA_U_MENIJU;
		cifraJedinicaPoena = temp;
		
		if(jeLiZavrsen == 1) {
			content = content + "0000000";
		} else {
			content = content + System.Convert.ToString(cifraMiliona) + 
								System.Convert.ToString(cifraStotinaHiljada) + 
								System.Convert.ToString(cifraStotina) + 
								System.Convert.ToString(cifraDesetina) + 
								System.Convert.ToString(cifraJedinica) + 
								System.Convert.ToString(cifraDesetinaPoena) + 
								System.Convert.ToString(cifraJedinicaPoena);
		}
		
		int cifraDesetinaMinuta, cifraJedinicaMinuta, cifraDesetinaSekundi, cifraJedinicaSekundi;
		if(jeLiZavrsen == 1) {
			// A finished level stores UKUPNO_VREME_IGRANJA_TIMED_MODE at offsets 33-36 instead of
			// the remaining time.
			temp = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		} else {
			temp = currentPlayerPreostaloVreme;
		}
		// The time is split into minutes and seconds, using UKUPAN_BROJ_PREDMETA as the seconds per
		// minute. Each part gets two digits, four characters in all.
		int sekundiPreostalo = temp % UKUPAN_BROJ_PREDMETA;
		int minutiPreostalo = temp / UKUPAN_BROJ_PREDMETA;
		
		// Minutes must stay below 100 to fit in two digits.
		cifraDesetinaMinuta = minutiPreostalo / UKUPAN_BROJ_REDOVA_U_MENIJU;
		minutiPreostalo = minutiPreostalo % UKUPAN_BROJ_REDOVA_U_MENIJU;
		cifraJedinicaMinuta = minutiPreostalo;
		
		cifraDesetinaSekundi = sekundiPreostalo / UKUPAN_BROJ_REDOVA_U_MENIJU;
		sekundiPreostalo = sekundiPreostalo % UKUPAN_BROJ_REDOVA_U_MENIJU;
		cifraJedinicaSekundi = sekundiPreostalo;
		
		content = content + System.Convert.ToString(cifraDesetinaMinuta) +
							System.Convert.ToString(cifraJedinicaMinuta) +
							System.Convert.ToString(cifraDesetinaSekundi) +
							System.Convert.ToString(cifraJedinicaSekundi);
		
		// Offset 37 holds the mode, which both readers parse, so it must be a single digit.
		content = content + System.Convert.ToString(currentPlayerTimedRelaxedMode);
		
		// Offsets 38-40 are kept, offsets 41-43 get brojLevela again, and offsets 44-99 are
		// copied.
		content = content + sadrzajFajla[38];
		content = content + sadrzajFajla[39];
		content = content + sadrzajFajla[40];
		
		temp = brojLevela;
		cifraStotina = temp / 100;
		temp = temp % 100;
		cifraDesetina = temp / UKUPAN_BROJ_REDOVA_U_MENIJU;
		temp = temp % UKUPAN_BROJ_REDOVA_U_MENIJU;
		cifraJedinica = temp;
		content = content + System.Convert.ToString(cifraStotina) +
							System.Convert.ToString(cifraDesetina) +
							System.Convert.ToString(cifraJedinica);
		
		for(int j = 44; j <= 99; j++) {
			content = content + sadrzajFajla[j];
		}
		
		// From offset 100, each item gets two flag digits (sought, then found), all 00 when
		// finished. Copying resumes at 220, so this loop must produce exactly 120 characters,
		// which holds for 60 items with single-digit flags.
		for(int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			if(jeLiZavrsen == 1) {
				content = content + "00";
			} else {
				content = content + System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[j]);
				content = content + System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[j]);
			}
		}
		
		for(int j = 220; j < 300; j++) {
			content = content + sadrzajFajla[j];
		}
		
		// From offset 300, each level gets one star-count digit. Only the current level's entry
		// changes, and only upward on completion. Copying resumes at 420, so this block spans 120
		// levels.
		for(int j = 0; j < UKUPAN_BROJ_NIVOA; j++) {
			if(j == brojLevela-1) {
				if(jeLiZavrsen == 1) {
					int osvojenBroj, novBrojOsvojenihZvezdica;
					osvojenBroj = sadrzajFajla[ 300 + j] - '0';
					novBrojOsvojenihZvezdica = currentPlayerOsvojenBrojZvezdica;
					
					if(novBrojOsvojenihZvezdica > osvojenBroj) {
						content = content + System.Convert.ToString(novBrojOsvojenihZvezdica);
					} else {
						content = content + sadrzajFajla[ 300 + j];
					}
				} else {
					content = content + sadrzajFajla[ 300 + j];
				}
				
			} else {
				content = content + sadrzajFajla[ 300 + j];
			}
		}
		
		for(int j = 420; j < 1000; j++) {
			content = content + sadrzajFajla[j];
		}
		
		for(int j = 0; j < UKUPAN_BROJ_NIVOA; j++) {
			if(j == brojLevela-1 && jeLiZavrsen == 1) {
				int osvojenBroj;
				// Each level record starts at 1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j and is written
				// as ten characters, so stride and width match only when that constant is 10. The
				// first seven characters hold the best score.
				osvojenBroj = 1000000 * (sadrzajFajla[ 1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j] - '0') +
							  100000 * (sadrzajFajla[ 1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j+1] - '0') +
							  10000 * (sadrzajFajla[ 1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j+2] - '0') +
							  1000 * (sadrzajFajla[ 1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j+3] - '0') + 
							  100 * (sadrzajFajla[ 1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j+4] - '0') + 
							  UKUPAN_BROJ_REDOVA_U_MENIJU * (sadrzajFajla[ 1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j+5] - '0') + 
							    (sadrzajFajla[ 1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j+6] - '0');
				
				// A new best writes seven score digits and then 000 over the record's last three
				// characters; otherwise all ten characters are copied.
				if(currentPlayerBrojPoena > osvojenBroj) {
					temp = currentPlayerBrojPoena;
					cifraMiliona = temp / 1000000;
					temp = temp % 1000000;
					cifraStotinaHiljada = temp / 100000;
					temp = temp % 100000;
					cifraStotina = temp / 10000;
					temp = temp % 10000;
					cifraDesetina = temp / 1000;
					temp = temp % 1000;
					cifraJedinica = temp / 100;
					temp = temp % 100;
					cifraDesetinaPoena = temp / UKUPAN_BROJ_REDOVA_U_MENIJU;
					temp = temp % UKUPAN_BROJ_REDOVA_U_MENIJU;
					cifraJedinicaPoena = temp;
					
					content = content + System.Convert.ToString(cifraMiliona) + 
										System.Convert.ToString(cifraStotinaHiljada) + 
										System.Convert.ToString(cifraStotina) + 
										System.Convert.ToString(cifraDesetina) + 
										System.Convert.ToString(cifraJedinica) + 
										System.Convert.ToString(cifraDesetinaPoena) + 
										System.Convert.ToString(cifraJedinicaPoena);
					
					content = content + "000";
				} else {
					content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j];
					content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 1];
					content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 2];
					content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 3];
					content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 4];
					content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 5];
					content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 6];
					content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 7];
					content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 8];
					content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 9];
				}
			} else {
				content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j];
				content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 1];
				content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 2];
				content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 3];
				content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 4];
				content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 5];
				content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 6];
				content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 7];
				content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 8];
				content = content + sadrzajFajla[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*j + 9];
			}
		}
		
		// Everything from offset 2200 on is copied unchanged, and the whole text then replaces the
		// file.
		for(int i = 2200; i < sadrzajFajla.Length; i++) {
			content = content + sadrzajFajla[i];
		}
		
		System.IO.File.WriteAllText(docpath + "/" + "Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", content);
	}
	
	/// <summary>
	/// Loads the in-progress run from the offsets UpdateFileOAktivnomIgracu writes: score at 26-32,
	/// remaining time at 33-36, mode at 37, item flags from 100, and this level's star count at 300
	/// + brojLevela - 1.
	/// </summary>
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index) {
		docpath = Application.persistentDataPath;
		string content = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		
		currentPlayerBrojPoena = (content[26]-'0')*1000000  + (content[27]-'0')*100000 + (content[28]-'0')*10000 + (content[29]-'0')*1000 + (content[30]-'0')*100 + (content[31]-'0')*10 + (content[32]-'0')*1;
		// MMSS becomes seconds. For example, "0130" gives 0*600 + 1*60 + 3*10 + 0 = 90.
		currentPlayerPreostaloVreme = (content[33]-'0')*600 + (content[34]-'0')*60 + (content[35]-'0')*10 + (content[36]-'0')*1;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		currentPlayerTimedRelaxedMode = content[37] - '0';
		
		// Any nonzero mode digit turns the toggle on.
		if(currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
		}
		
		// Flags come back as raw digit values. The hint logic and LevelCompleted treat only 1 as
		// sought and only 0 as not found.
		for(int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			currentPlayerDaLiSeTraziDatiPredmet[j] = (content[100+2*j] - '0');
			currentPlayerDaLiJeNadjenDatiPredmet[j] = (content[100+2*j + 1] - '0');
		}
		
		currentPlayerOsvojenBrojZvezdica = (content[300 + brojLevela-1] - '0');
	}
	
	/// <summary>
	/// Reads only the mode digit at offset 37 and shows it on the toggle, leaving the other
	/// progress fields untouched.
	/// </summary>
	public void UzmiPodatkeOTimedRelaxedMode(int index) {
		docpath = Application.persistentDataPath;
		string content = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		currentPlayerTimedRelaxedMode = content[37] - '0';
		
		if(currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
		}
	}
	
	/// <summary>
	/// Stores the zero-based player index; the file names add 1, so 0 selects Player1.text.
	/// </summary>
	public void ProslediIndexAktivnogIgraca(int ind) {
		activePlayerIndex = ind;
	}
}
