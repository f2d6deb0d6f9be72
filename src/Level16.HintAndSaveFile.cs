/*
 * Drives a hint made of eight star sprites that fly from a fixed start point to a randomly chosen
 * item still to be found, circle it and fade out. It also reads and rewrites the active player's
 * progress file, a fixed-position string of digit characters. PostaviPocenteVrednostiZaHint picks
 * the target and resets the per-star phase flags and timers; AnimirajHint advances them each frame
 * while hintUToku is set; NasilnoOkoncajHint resets them at any point. DaLiPostojiHintUProstoriji
 * and LevelCompleted scan the same pair of per-item flag arrays that the file reader fills. The
 * file methods build their path from activePlayerIndex, so ProslediIndexAktivnogIgraca must run
 * before them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System;

public partial class Level16 : MonoBehaviour
{
	/// <summary>
	/// Moves each of the eight stars through three phases, one frame per call, using
	/// Time.deltaTime. Phase 1 travels from the start point to the target, phase 2 circles the
	/// target, and phase 3 keeps circling while it fades. Each star has its own flags and timer, so
	/// the stars move independently. Nothing happens unless hintUToku is true.
	/// </summary>
	public void AnimirajHint()
	{
		if (this.hintUToku == true) {
			this.timeOfAnimationHintTotal += Time.deltaTime;
			// The target is re-read from the item's current position every frame, so the stars
			// follow the item if it moves. The index used here is set by
			// PostaviPocenteVrednostiZaHint from the list of unfound items.
			this.krajnjaPozicijaXHint = this.aktuelnaPozicijaXPredmeta [this.redniBrojPredmetaNaKojiPokazujeHint];
			this.krajnjaPozicijaYHint = this.aktuelnaPozicijaYPredmeta [this.redniBrojPredmetaNaKojiPokazujeHint];
			for (int i = 0; i < 8; i++) {
				// 1. animacija
				if (this.animacija1HintUToku [i] == true) {
					// Star i waits i * KASNJENJE_ZVEZDICE seconds before it appears, so the stars
					// leave in sequence; until then its timer runs but it is not drawn.
					if (this.timeOfAnimationHint1 [i] >= i * KASNJENJE_ZVEZDICE) {
						// Position is a straight-line blend over two seconds of elapsed time u
						// (counted after the delay), plus a sine wobble of amplitude 50 *
						// vrednostZumiranja. sin(3π·u) completes three cycles in those two
						// seconds. At u = 1 the star is halfway along and sin(3π) = 0, so it sits
						// exactly on the line.
						this.trenutnaPozicijaXZvezdiceZaHint [i] = this.pocetnaPozicijaXHint + (this.krajnjaPozicijaXHint - this.pocetnaPozicijaXHint) * ((this.timeOfAnimationHint1 [i] - i * KASNJENJE_ZVEZDICE) / 2.0f) + vrednostZumiranja * 50 * Mathf.Sin (3 * 2 * 3.141592f * (this.timeOfAnimationHint1 [i] - i * KASNJENJE_ZVEZDICE) / 2.0f);
						// Y aims 50 units below the target; when vrednostZumiranja is 1, this is
						// the point directly below the target where the phase 2 circle starts. The
						// same wobble term is added to both axes, so the wobble runs diagonally.
						this.trenutnaPozicijaYZvezdiceZaHint [i] = this.pocetnaPozicijaYHint + (this.krajnjaPozicijaYHint - this.pocetnaPozicijaYHint - 50.0f) * ((this.timeOfAnimationHint1 [i] - i * KASNJENJE_ZVEZDICE) / 2.0f) + vrednostZumiranja * 50 * Mathf.Sin (3 * 2 * 3.141592f * (this.timeOfAnimationHint1 [i] - i * KASNJENJE_ZVEZDICE) / 2.0f);
						// Alpha pulses by |0.3·cos(...)| on top of SCALE_NORMAL_LEPTIR, scaled by
						// the star's own base alpha.
						float alpha = this.alphaZvezdiceZaHint [i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs (0.3f * Mathf.Cos (5 * this.timeOfAnimationHint1 [i] + i * KASNJENJE_ZVEZDICE)));
						zvezdicaZaHint [i].SetActive (true);
						zvezdicaZaHint [i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint [i], trenutnaPozicijaYZvezdiceZaHint [i], 0);
						zvezdicaZaHint [i].transform.localScale = new Vector3 (vrednostZumiranja * this.sizeZvezdiceZaHint [i], vrednostZumiranja * this.sizeZvezdiceZaHint [i], 0);
						// Rotation uses the shared total timer, so all stars spin together at the
						// same angle.
						zvezdicaZaHint [i].transform.localEulerAngles = new Vector3 (0, 0, -BRZINA_OKRETANJA_ZVEZDICE * this.timeOfAnimationHintTotal);
						// Reading Renderer.material gives this renderer its own material instance,
						// so changing its color does not recolor other objects sharing the asset.
						zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alpha);
					}
					this.timeOfAnimationHint1 [i] += Time.deltaTime;
					// After two seconds of travel past the delay, the star switches to phase 2.
					// The overshoot is carried into the phase 2 timer so no frame time is lost:
					// with a delay of 0 and a timer of 2.03, phase 2 starts at 0.03.
					if (this.timeOfAnimationHint1 [i] > (2.0f + i * KASNJENJE_ZVEZDICE)) {
						this.animacija1HintUToku [i] = false;
						this.animacija2HintUToku [i] = true;
						this.timeOfAnimationHint2 [i] = this.timeOfAnimationHint1 [i] - (2.0f + i * KASNJENJE_ZVEZDICE);
						this.timeOfAnimationHint1 [i] = 0.0f; 
					}
					if (this.timeOfAnimationHint1 [i] > (i * KASNJENJE_ZVEZDICE) && this.timeOfAnimationHint1 [i] <= (2.0f + i * KASNJENJE_ZVEZDICE)) {
						this.animacija1HintUToku [i] = true;
					}
					// 2. animacija
				}
				else if(this.animacija2HintUToku[i] == true){
					// Phase 2 orbits the target on a circle of radius 50 * vrednostZumiranja. The
					// angle 2t / VREME_OKRETANJA_ZVEZDICE_HINT2 grows with time from the point
					// directly below the target.
					this.trenutnaPozicijaXZvezdiceZaHint [i] = this.krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin (2.0f * this.timeOfAnimationHint2 [i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					this.trenutnaPozicijaYZvezdiceZaHint [i] = this.krajnjaPozicijaYHint- vrednostZumiranja * 50 * Mathf.Cos (2.0f * this.timeOfAnimationHint2 [i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					float alpha = this.alphaZvezdiceZaHint [i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs (0.3f * Mathf.Cos (5 * this.timeOfAnimationHint1 [i] + i * KASNJENJE_ZVEZDICE)));
					zvezdicaZaHint [i].SetActive (true);
					zvezdicaZaHint [i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint [i], trenutnaPozicijaYZvezdiceZaHint [i], 0);
					zvezdicaZaHint [i].transform.localScale = new Vector3 (vrednostZumiranja * this.sizeZvezdiceZaHint [i], vrednostZumiranja * this.sizeZvezdiceZaHint [i], 0);
					zvezdicaZaHint [i].transform.localEulerAngles = new Vector3 (0, 0, -BRZINA_OKRETANJA_ZVEZDICE * this.timeOfAnimationHintTotal);
					zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alpha);
					this.timeOfAnimationHint2 [i] += Time.deltaTime;
					// After more than five seconds of orbiting, the star enters phase 3 with its
					// timer continuing from the same value, so the circle carries on without a
					// jump.
					if (this.timeOfAnimationHint2 [i] > 5.0f) {
						this.animacija2HintUToku [i] = false;
						this.animacija3HintUToku [i] = true;
						this.timeOfAnimationHint3 [i] = this.timeOfAnimationHint2[i];
						this.timeOfAnimationHint2 [i] = 0.0f;
					}
					// 3. animacija
				}
				else if(this.animacija3HintUToku[i] == true){
					this.trenutnaPozicijaXZvezdiceZaHint [i] = this.krajnjaPozicijaXHint- vrednostZumiranja * 50 * Mathf.Sin (2.0f * this.timeOfAnimationHint3  [i]/ VREME_OKRETANJA_ZVEZDICE_HINT2);
					this.trenutnaPozicijaYZvezdiceZaHint [i] = this.krajnjaPozicijaYHint- vrednostZumiranja * 50 * Mathf.Cos (2.0f * this.timeOfAnimationHint3  [i]/ VREME_OKRETANJA_ZVEZDICE_HINT2);
					// The fade starts from the base alpha at five seconds and falls by 0.5 per
					// second. With a base alpha of 1, a timer of 6 gives alpha 0.5, and from timer
					// 7 it is clamped at 0.
					float alpha = this.alphaZvezdiceZaHint [i] - ((this.timeOfAnimationHint3 [i]-5.0f)/2.0f);
					if (alpha <= 0.0f) {
						alpha = 0.0f;
					}
					zvezdicaZaHint [i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint [i], trenutnaPozicijaYZvezdiceZaHint [i], 0);
					zvezdicaZaHint [i].transform.localScale = new Vector3 (vrednostZumiranja * this.sizeZvezdiceZaHint [i], vrednostZumiranja * this.sizeZvezdiceZaHint [i], 0);
					zvezdicaZaHint [i].transform.localEulerAngles = new Vector3 (0, 0, -BRZINA_OKRETANJA_ZVEZDICE * this.timeOfAnimationHintTotal);
					zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alpha);
					this.timeOfAnimationHint3 [i] += Time.deltaTime;
					// At seven seconds the star hides and all its phase flags are false, so this
					// loop skips it from then on.
					if (this.timeOfAnimationHint3 [i] >= 7.0f) {
						zvezdicaZaHint [i].SetActive (false); 
						// The whole hint ends only when star 7 finishes. It has the longest start
						// delay, so with a positive KASNJENJE_ZVEZDICE it is the last to get here.
						if (i == 7) {
							this.hintUToku = false;
						}
						this.animacija3HintUToku [i] = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns true when at least one item is wanted (flag 1) and not yet found (flag 0); other
	/// flag values count as neither.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji()
	{
		bool return_value = false;
		int brojDatihPredmetaZaTrazenje = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (this.currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				brojDatihPredmetaZaTrazenje++;
			}
		}
		if(brojDatihPredmetaZaTrazenje > 0){
			return_value = true;
		}
		return return_value;
	}

	/// <summary>
	/// When an unfound item exists, puts every star in phase 1 at the start point, picks one
	/// eligible item at random and clears all timers. It does not set hintUToku, so AnimirajHint
	/// animates only after the caller sets that flag. With no eligible item it only clears the
	/// flags and timers.
	/// </summary>
	public void PostaviPocenteVrednostiZaHint()
	{
		if (this.DaLiPostojiHintUProstoriji () == true) {
			// postavljanje pocetne vrednosti signala koji odredjuju da li je animacija u toku
			int i;
			for (i = 0; i < 8; i++) {
				if (i == 0) {
					this.animacija1HintUToku [i] = true;
				} else {
					this.animacija1HintUToku [i] = true;
				}
				this.animacija2HintUToku [i] = false;
				this.animacija3HintUToku [i] = false;
			}
			this.pocetnaPozicijaXHint = -927;
			this.pocetnaPozicijaYHint = -512;
			int brojDatihPredmetaZaTrazenje = 0;
			int indeksDatogPredmeta = 0;
			int[] datiPredmeti = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			// Collects the indices of wanted, unfound items in order; the count matches what
			// DaLiPostojiHintUProstoriji found, so it is at least 1 here.
			for (i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				if (this.currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
					datiPredmeti [indeksDatogPredmeta] = i;
					indeksDatogPredmeta++;
					brojDatihPredmetaZaTrazenje++;
				}
			}
			// The integer overload of Random.Range excludes its upper bound, so with three
			// candidates it returns 0, 1 or 2.
			int slucajniIndeks = UnityEngine.Random.Range (0, brojDatihPredmetaZaTrazenje);
			// ne brisati uvek koristiti random
			this.krajnjaPozicijaXHint = this.aktuelnaPozicijaXPredmeta [datiPredmeti [slucajniIndeks]];
			this.krajnjaPozicijaYHint = this.aktuelnaPozicijaYPredmeta [datiPredmeti [slucajniIndeks]];
			this.redniBrojPredmetaNaKojiPokazujeHint = datiPredmeti [slucajniIndeks];
			for (i = 0; i < 8; i++) {
				this.trenutnaPozicijaXZvezdiceZaHint [i] = this.pocetnaPozicijaXHint;
				this.trenutnaPozicijaYZvezdiceZaHint [i] = this.pocetnaPozicijaYHint;
			}
			for (i = 0; i < 8; i++) {
				this.timeOfAnimationHint1 [i] = 0.0f;
				this.timeOfAnimationHint2 [i] = 0.0f;
				this.timeOfAnimationHint3 [i] = 0.0f;
			}
			this.timeOfAnimationHintTotal = 0.0f;
			this.trenutnoVremePunjenjaHint = 0.0f;
			// pokazivanje hint zvezdica
			this.zvezdicaZaHint [0].SetActive (true);
			for (i = 0; i < 8; i++) {
				this.zvezdicaZaHint [i].SetActive (true);
				// A lower index gets a higher sorting order, so star 0 draws above star 7 where
				// they overlap.
				this.zvezdicaZaHint [i].GetComponent<Renderer> ().sortingOrder = (100 - i);
			}
		} else {
			int i;
			for (i = 0; i < 8; i++) {
				if (i == 0) {
					this.animacija1HintUToku [i] = false;
				} else {
					this.animacija1HintUToku [i] = false;
				}
				this.animacija2HintUToku [i] = false;
				this.animacija3HintUToku [i] = false; 
			}
			for (i = 0; i < 8; i++) {
				this.timeOfAnimationHint1 [i] = 0.0f;
				this.timeOfAnimationHint2 [i] = 0.0f;
				this.timeOfAnimationHint3 [i] = 0.0f;
			}
			this.timeOfAnimationHintTotal = 0.0f;
		}
	}

	/// <summary>
	/// Stops a hint in any phase. It clears hintUToku and every phase flag, parks each star at the
	/// start point with its base alpha, deactivates it and zeroes the timers.
	/// </summary>
	public void NasilnoOkoncajHint()
	{
		this.hintUToku = false;
		// -100 is not a valid array index, so PostaviPocenteVrednostiZaHint must run again before
		// the hint can index an item.
		this.redniBrojPredmetaNaKojiPokazujeHint = -100;
		for (int i = 0; i < 8; i++) {
			this.animacija1HintUToku [i] = false;
			this.animacija2HintUToku [i] = false;
			this.animacija3HintUToku [i] = false; 
		}
		this.pocetnaPozicijaXHint = -927;
		this.pocetnaPozicijaYHint = -512;
		for (int i = 0; i < 8; i++) {
			this.trenutnaPozicijaXZvezdiceZaHint [i] = -927;
			this.trenutnaPozicijaYZvezdiceZaHint [i] = -512;
			zvezdicaZaHint [i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint [i], trenutnaPozicijaYZvezdiceZaHint [i], 0);
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, this.alphaZvezdiceZaHint[i]);
			zvezdicaZaHint [i].SetActive (false);
		}
		for (int i = 0; i < 8; i++) {
			this.timeOfAnimationHint1 [i] = 0.0f;
			this.timeOfAnimationHint2 [i] = 0.0f;
			this.timeOfAnimationHint3 [i] = 0.0f;
		}
		this.timeOfAnimationHintTotal = 0.0f;
	}

	// funkcija koja vraca da li je level kompletan
	public bool LevelCompleted()
	{
		// Starts true and turns false on any wanted, unfound item; this is the opposite of
		// DaLiPostojiHintUProstoriji over the same flags.
		bool return_value = true;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (this.currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				return_value = false;
			}
		}
		return return_value;
	}

	/// <summary>
	/// Rebuilds the whole player file character by character. Untouched regions are copied from the
	/// old text at fixed positions, the progress fields are rewritten, and the result replaces the
	/// file. A levelZavrsen of 1 keeps the best level, stars and per-level score as maxima and
	/// clears the in-progress fields; any other value saves the in-progress state. The old text
	/// must hold at least 2200 characters, or indexing throws.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
	{
		int level_zavrsen = levelZavrsen;
		// input for current player in text variable
		string input;
		// The output always begins with "A2" whatever the first two characters read were;
		// characters 2 through 19 are copied as they stand.
		string sadrzinaRedaFajla = "A2";
		docpath=Application.persistentDataPath;
		input = File.ReadAllText(docpath+"/Player"+Convert.ToString(this.activePlayerIndex+1)+".text");
		// dodaj na sadrzinu fajla primljene podatke iz fajla - ime igraca
		for (int i = 2; i < 20; i++) {
			sadrzinaRedaFajla +=  input [i];
		}
		// dodaj na sadrzinu fajla trenutne podatke koji ce biti uneti nakon zavrsetka trenutnog levela-------------
		// razbij svaki broj u vise brojeva
		int brojNivoa1 = this.brojLevela;
		// Splits the level into three digit characters, so 16 is written "016". A level of 1000 or
		// more would write several characters for the hundreds and shift every later field.
		int brojNivoaStotine1 = brojNivoa1/100;
		brojNivoa1 = brojNivoa1%100;
		int brojNivoaDecimale1 = brojNivoa1/10;
		brojNivoa1 = brojNivoa1%10;
		int brojNivoaJedinice1 = brojNivoa1;
		if (level_zavrsen == 1) {
			// stare
			int sacuvaniBrojNivoa = 100*(input [20]-48) + 10*(input [21]-48)  + (input [22]-48);
			// novi
			if(sacuvaniBrojNivoa > this.brojLevela){
				sadrzinaRedaFajla += input[20];
				sadrzinaRedaFajla += input[21];
				sadrzinaRedaFajla += input [22];
			}else{
				sadrzinaRedaFajla += Convert.ToString(brojNivoaStotine1);
				sadrzinaRedaFajla += Convert.ToString(brojNivoaDecimale1);
				sadrzinaRedaFajla += Convert.ToString(brojNivoaJedinice1);
			}
		} else {
			sadrzinaRedaFajla += input [20];
			sadrzinaRedaFajla += input [21];
			sadrzinaRedaFajla += input [22];
		}
		// razbij svaki broj u vise brojeva
		int brojNivoa2 = this.brojLevela;
		int brojNivoaStotine2 = brojNivoa2/100;
		brojNivoa2 = brojNivoa2%100;
		int brojNivoaDecimale2 = brojNivoa2/10;
		brojNivoa2 = brojNivoa2%10;
		int brojNivoaJedinice2 = brojNivoa2;
		// Positions 23–25 hold the level in progress: cleared to "000" on completion, otherwise
		// the current level.
		if (level_zavrsen == 1) {
			sadrzinaRedaFajla += "0";
			sadrzinaRedaFajla += "0";
			sadrzinaRedaFajla += "0";
		} else {
			sadrzinaRedaFajla += Convert.ToString(brojNivoaStotine2);
			sadrzinaRedaFajla += Convert.ToString(brojNivoaDecimale2 );
			sadrzinaRedaFajla += Convert.ToString(brojNivoaJedinice2 );
		}
		// razbij svaki broj u vise brojeva
		int brojPoena1 = this.currentPlayerBrojPoena;
		// Points take seven digits at positions 26–32, so they must stay below 10,000,000 to fit;
		// 1234567 is written as "1234567".
		int brojPoenaMilioni1 = brojPoena1/1000000;
		brojPoena1 = brojPoena1%1000000;
		int brojPoenaStotineHiljada1 = brojPoena1/100000;
		brojPoena1 = brojPoena1%100000;
		int brojPoenaDeseticeHiljada1 = brojPoena1/10000;
		brojPoena1 = brojPoena1%10000;
		int brojPoenaHiljada1 = brojPoena1/1000;
		brojPoena1 = brojPoena1%1000;
		int brojPoenaStotine1 = brojPoena1/100;
		brojPoena1 = brojPoena1%100;
		int brojPoenaDecimale1 = brojPoena1/10;
		brojPoena1 = brojPoena1%10;
		int brojPoenaJedinice1 = brojPoena1;
		if (level_zavrsen == 1) {
			sadrzinaRedaFajla += "0000000";
		} else {
			sadrzinaRedaFajla += Convert.ToString(brojPoenaMilioni1);
			sadrzinaRedaFajla += Convert.ToString(brojPoenaStotineHiljada1);
			sadrzinaRedaFajla += Convert.ToString(brojPoenaDeseticeHiljada1);
			sadrzinaRedaFajla += Convert.ToString(brojPoenaHiljada1);
			sadrzinaRedaFajla += Convert.ToString(brojPoenaStotine1);
			sadrzinaRedaFajla += Convert.ToString(brojPoenaDecimale1);
			sadrzinaRedaFajla += Convert.ToString(brojPoenaJedinice1);
		}
		// vreme za tražene predmete
		// razbij svaki broj u vise brojeva
		int preostaloVreme1;
		// On completion the time field is reset to the full timed-mode allowance rather than the
		// remaining time.
		if (level_zavrsen == 1) {
			preostaloVreme1 = this.UKUPNO_VREME_IGRANJA_TIMED_MODE;
		} else {
			preostaloVreme1 = this.currentPlayerPreostaloVreme;
		}
		// The time is split into four single characters at positions 33–36, using
		// UKUPAN_BROJ_PREDMETA and UKUPAN_BROJ_REDOVA_U_MENIJU as divisors.
		// UzmiPodatkeOProgresuIgracaIzFajla reads them back as 600, 60, 10 and 1 times each digit,
		// so the value round-trips only when these divisors match those weights.
		int preostaloVremeSekunde1 = preostaloVreme1 % UKUPAN_BROJ_PREDMETA;
		int preostaloVremeMinuti1 = preostaloVreme1/UKUPAN_BROJ_PREDMETA;
		int preostaloVremeMinutiDecimale1 = preostaloVremeMinuti1/UKUPAN_BROJ_REDOVA_U_MENIJU;
		preostaloVremeMinuti1 = preostaloVremeMinuti1 % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int preostaloVremeMinutiJedinice1 = preostaloVremeMinuti1;
		int preostaloVremeSekundeDecimale1 = preostaloVremeSekunde1/UKUPAN_BROJ_REDOVA_U_MENIJU;
		preostaloVremeSekunde1 = preostaloVremeSekunde1 % UKUPAN_BROJ_REDOVA_U_MENIJU;
		int preostaloVremeSekundeJedinice1 = preostaloVremeSekunde1;
		sadrzinaRedaFajla += Convert.ToString(preostaloVremeMinutiDecimale1);
		sadrzinaRedaFajla += Convert.ToString(preostaloVremeMinutiJedinice1);
		sadrzinaRedaFajla += Convert.ToString(preostaloVremeSekundeDecimale1);
		sadrzinaRedaFajla += Convert.ToString(preostaloVremeSekundeJedinice1);
		// vrati vrednost da li je trenutno relaxed ili timed mode
		int trenutnoMode = this.currentPlayerTimedRelaxedMode;
		// Position 37 holds the mode digit; positions 38–40 are copied.
		sadrzinaRedaFajla += Convert.ToString (trenutnoMode);
		sadrzinaRedaFajla+= input [38];
		sadrzinaRedaFajla += input [39];
		sadrzinaRedaFajla += input [40];
		// razbij svaki broj u vise brojeva
		int brojNivoa3 = this.brojLevela;
		int brojNivoaStotine3 = brojNivoa3/100;
		brojNivoa3 = brojNivoa3%100;
		int brojNivoaDecimale3 = brojNivoa3/10;
		brojNivoa3 = brojNivoa3%10;
		int brojNivoaJedinice3 = brojNivoa3;
		// Positions 41–43 always hold the current level, finished or not.
		sadrzinaRedaFajla += Convert.ToString(brojNivoaStotine3);
		sadrzinaRedaFajla += Convert.ToString(brojNivoaDecimale3 );
		sadrzinaRedaFajla += Convert.ToString(brojNivoaJedinice3 );
		for (int i = 44; i < 100; i++) {
			sadrzinaRedaFajla +=  input [i];
		}
		//dodaj dalje informacije o predmetima------------
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (level_zavrsen == 1) {
				sadrzinaRedaFajla += "00";
			} else {
				sadrzinaRedaFajla += Convert.ToString (this.currentPlayerDaLiSeTraziDatiPredmet [i]);
				sadrzinaRedaFajla += Convert.ToString (this.currentPlayerDaLiJeNadjenDatiPredmet [i]);
			}
		}
		// dodaj informacije o zvezdama
		for (int i = 220; i < 300; i++) {
			sadrzinaRedaFajla +=  input [i];
		}
		// Writes one star digit per level from position 300. Only the current level's entry can
		// change, and only upward, when the level was finished. The following copy resumes at 420,
		// so the levels must span exactly positions 300–419.
		for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) {
			if (i == this.brojLevela - 1 && level_zavrsen == 1) {
				int staraVrednostZvezdica = input [300 + i] - 48;
				if (this.currentPlayerOsvojenBrojZvezdica > staraVrednostZvezdica) {
					sadrzinaRedaFajla += Convert.ToString (this.currentPlayerOsvojenBrojZvezdica);
				} else {
					sadrzinaRedaFajla += input [300 + i];
				}
			} else {
				sadrzinaRedaFajla += input [300 + i];
			}
		}
		// dodaj informacije o poenima za svaki level
		for (int i = 420; i < 1000; i++) {
			sadrzinaRedaFajla +=  input [i];
		}
		// menjaj informaciju za score ukoliko je takav slucaj
		for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) {
			if (i == this.brojLevela - 1 && level_zavrsen == 1){
				// razbij svaki broj u vise brojeva
				int brojPoenaTrenutnogLevela = (input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i]-48) * 1000000 + (input [1000 + 10*i+1]-48) * 100000 + (input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i +2]-48) * 10000 + (input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i+3]-48) * 1000 + (input [1000 + 10*i+4]-48) * 100 + (input [1000 + 10*i+5]-48) * 10 + (input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i+6]-48);
				if (this.currentPlayerBrojPoena > brojPoenaTrenutnogLevela) {
					int brojPoena2 = this.currentPlayerBrojPoena;
					int brojPoenaMilioni2 = brojPoena2/1000000;
					brojPoena2 = brojPoena2%1000000;
					int brojPoenaStotineHiljada2 = brojPoena2/100000;
					brojPoena2 = brojPoena2%100000;
					int brojPoenaDeseticeHiljada2 = brojPoena2/10000;
					brojPoena2 = brojPoena2%10000;
					int brojPoenaHiljada2 = brojPoena2/1000;
					brojPoena2 = brojPoena2%1000;
					int brojPoenaStotine2 = brojPoena2/100;
					brojPoena2 = brojPoena2%100;
					int brojPoenaDecimale2 = brojPoena2/10;
					brojPoena2 = brojPoena2%10;
					int brojPoenaJedinice2 = brojPoena2;
					sadrzinaRedaFajla += Convert.ToString(brojPoenaMilioni2);
					sadrzinaRedaFajla += Convert.ToString(brojPoenaStotineHiljada2);
					sadrzinaRedaFajla += Convert.ToString(brojPoenaDeseticeHiljada2);
					sadrzinaRedaFajla += Convert.ToString(brojPoenaHiljada2);
					sadrzinaRedaFajla += Convert.ToString (brojPoenaStotine2);
					sadrzinaRedaFajla += Convert.ToString (brojPoenaDecimale2);
					sadrzinaRedaFajla += Convert.ToString (brojPoenaJedinice2);
					sadrzinaRedaFajla += "000";
				} else {
					sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i];
					sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1];
					sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2];
					sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3];
					sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4];
					sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5];
					sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6];
					sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 7];
					sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 8];
					sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 9];
				}
			} else {
				sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i];
				sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1];
				sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2];
				sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3];
				sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4];
				sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5];
				sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6];
				sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 7];
				sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 8];
				sadrzinaRedaFajla += input [1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 9];
			}
		}
		// Everything from 2200 to the end of the old text is kept as it was.
		for (int i = 2200; i < input.Length; i++) {
			sadrzinaRedaFajla +=  input [i];
		}
		// The rebuilt string overwrites the whole file; the path uses activePlayerIndex + 1, so
		// index 0 maps to Player1.text.
		File.WriteAllText (docpath+"/Player"+Convert.ToString(this.activePlayerIndex+1)+".text",sadrzinaRedaFajla);
	}

	// funkcija koja čita podatke aktivnog igrača, zatim ga prosleđuje u otvaranje menija ili levela
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
	{
		// input for current player in text variable
		docpath=Application.persistentDataPath;
		// Loads fields that UpdateFileOAktivnomIgracu writes: points from positions 26–32 and
		// remaining time from 33–36.
		string input = File.ReadAllText(docpath+"/Player"+Convert.ToString(this.activePlayerIndex+1)+".text");
		this.currentPlayerBrojPoena = 1000000*(input[26]-48) + 100000*(input[27]-48) + 10000*(input[28]-48) + 1000*(input[29]-48) + 100*(input[30]-48) + 10*(input[31]-48) + (input[32]-48);
		// The digits decode as tens of minutes, minutes, tens of seconds and seconds: "0230" gives
		// 0·600 + 2·60 + 3·10 + 0 = 150 seconds.
		this.currentPlayerPreostaloVreme = 600*(input[33]-48) + 60*(input[34]-48) + 10*(input[35]-48) + (input[36]-48);
		this.currentPlayerFloatPreostaloVreme = this.currentPlayerPreostaloVreme;
		this.currentPlayerTimedRelaxedMode = (input [37] - 48);
		// Mode 0 turns the toggle off and any other digit turns it on; assigning isOn raises the
		// toggle's onValueChanged when the value changes.
		if (this.currentPlayerTimedRelaxedMode == 0) {
			this.levelTimedRelaxedModeToggle.isOn = false;
		} else {
			this.levelTimedRelaxedModeToggle.isOn = true;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA ; i++) {
			// Item flags sit in pairs from position 100: the wanted flag first, then the found
			// flag.
			this.currentPlayerDaLiSeTraziDatiPredmet [i] = input [100 + i*2]  - 48;
			this.currentPlayerDaLiJeNadjenDatiPredmet [i] = input [100 + 2*i+1]  - 48;
		}
		// Reads the star count for the current level, so brojLevela must be set before this call;
		// level 1 reads position 300.
		this.currentPlayerOsvojenBrojZvezdica = input [300 + brojLevela - 1] - 48;
	}

	// funkcija koja čita podatke aktivnog igrača i daje informaciju da li je Relaxed ili Timed
	public void UzmiPodatkeOTimedRelaxedMode(int index)
	{
		// input for current player in text variable
		docpath=Application.persistentDataPath;
		// Reads only the mode digit at position 37 and mirrors it to the toggle, leaving the other
		// progress fields alone.
		string input = File.ReadAllText(docpath+"/Player"+Convert.ToString(this.activePlayerIndex+1)+".text");
		this.currentPlayerTimedRelaxedMode = (input [37] - 48);
		if (this.currentPlayerTimedRelaxedMode == 0) {
			this.levelTimedRelaxedModeToggle.isOn = false;
		} else {
			this.levelTimedRelaxedModeToggle.isOn = true;
		}
	}

	/// <summary>
	/// Sets the zero-based player index that every file method turns into the file name
	/// Player{index+1}.text; call it before any read or write.
	/// </summary>
	public void ProslediIndexAktivnogIgraca(int ind)
	{
		this.activePlayerIndex = ind;
	}
}
