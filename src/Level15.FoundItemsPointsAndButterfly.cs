/*
 * Runs the per-frame effects of a hidden-object level, as one part of the Level15 class. The code
 * swaps hover sprites on three buttons and maps a click to an action code or a found item's index.
 * A found item then goes through a chain of effects: it grows, then spins and shrinks away. Its
 * points then fly to a fixed spot, dropping a trail of fading stars, and a pulse plays on the
 * score text. Each stage is driven by per-item flags and timers that the Animiraj* methods advance
 * by Time.deltaTime. The two Nasilno* methods reset that state at once. The file also runs the
 * countdown text, a butterfly that flies across the screen at intervals, and the hint button's
 * fill timer.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level15 : MonoBehaviour {

	#region PRIVATE_METHODS

	#region MOUSE_BEHAVIOUR

	/// <summary>
	/// Restores all three buttons to their idle sprites. mustraZoomIn holds two sprite pairs: slots
	/// 0/1 are used while zumiranjeUkljuceno is false and slots 2/3 while it is true, with the even
	/// slot idle and the odd slot hovered.
	/// </summary>
	public void MouseNotOver() {
		int indexZaMenjanje = 0;
		if (zumiranjeUkljuceno) {
			indexZaMenjanje = 2;
		}
		backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [indexZaMenjanje].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer>().sprite;
	}
		
	/// <summary>
	/// Returns true and shows the hovered zoom sprite (idle slot + 1) only when the object under
	/// the cursor is zoomIn. The other two buttons are reset to idle at the same time. When the
	/// object is not zoomIn, nothing changes and it returns false.
	/// </summary>
	public bool MouseOverZoomIn(GameObject objekatPodKursorom) {
		int indexZaMenjanje = 0;
		if (zumiranjeUkljuceno) {
			indexZaMenjanje = 2;
		}
		bool ret = false;
		if (zoomIn == objekatPodKursorom) {
			zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [indexZaMenjanje + 1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer>().sprite;
			ret = true;
		}
		return ret;
	}

	/// <summary>
	/// Applies the same idle reset as MouseNotOver.
	/// </summary>
	public void MouseNotOverZoomIn() {
		int indexZaMenjanje = 0;
		if (zumiranjeUkljuceno) {
			indexZaMenjanje = 2;
		}
		backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [indexZaMenjanje].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer>().sprite;
	}

	#endregion


	#region DUGMICI
	/// <summary>
	/// Maps a clicked object to an action code. It returns 101 for the hint (only while
	/// DaLiPostojiHintUProstoriji is true), 109 for back, 102 for zoom, and an item index for an
	/// item that is searched for and not yet found. Otherwise it returns -10. Later checks
	/// overwrite earlier ones, so an item match takes priority.
	/// </summary>
	public int PritisnutoDugme(GameObject kliknutiObjekat) {
		int ret = -10;

		if (hintHint == kliknutiObjekat && DaLiPostojiHintUProstoriji()) {
			ret = 101;
		}
		if (backToMainMenu == kliknutiObjekat) {
			ret = 109;
		}
		if (zoomIn == kliknutiObjekat) {
			ret = 102;
		}

		// An item that is already found, or is not on the search list, is ignored here, so
		// clicking it again returns -10.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (predmeti [i] == kliknutiObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 
				&& currentPlayerDaLiJeNadjenDatiPredmet[i] == 0
				) {
				ret = i;
			}
		}
		return ret;
	}

	#endregion

	#region PREDMETI

	/// <summary>
	/// Marks item i found and starts its first animation phase. AnimirajNadjenePredmete must then
	/// be called each frame to carry it on.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn) {
		bool switchCheatOn = cheatOn;
		currentPlayerDaLiJeNadjenDatiPredmet [i] = 1;

		int rednibrojPredmeta = -1;

		// Finds item i's position among the searched items only, because ispisPredmeta lists just
		// those. For example, with search flags [1,0,1,1] and i = 3, the count passes j = 0, 2 and
		// 3, giving row 2.
		for (int j=0; j<=i; j++) {
			if (currentPlayerDaLiSeTraziDatiPredmet [j] == 1) {
				rednibrojPredmeta++;
			}
		}

		// With cheatOn, the list entry turns opaque red and item i's krugZaVaranje marker is
		// hidden. Otherwise the entry becomes fully transparent.
		if (switchCheatOn) {	
			ispisPredmeta [rednibrojPredmeta].color = new Color (1.0f, 0, 0, 1);
			krugZaVaranje[i].SetActive(false);
		} else {
			ispisPredmeta [rednibrojPredmeta].color = new Color (0, 0, 0, 0);				
		}	
	
		animiranjeNadjenogPredmeta = true;

		animacija1UToku [i] = true;
		timeOfAnimation1 [i] = 0.0f;
		predmeti [i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);

	}

	/// <summary>
	/// Advances both animation phases of every item by one frame, then recomputes
	/// animiranjeNadjenogPredmeta from the flags.
	/// </summary>
	public void AnimirajNadjenePredmete() {
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			// Animating items are drawn at sorting order 100 so they sit above the rest. Idle
			// items go back to order i.
			if (animacija1UToku [i] || animacija2UToku [i]) {
				predmeti [i].GetComponent<Renderer> ().sortingOrder = 100;
			} else {
				predmeti [i].GetComponent<Renderer> ().sortingOrder = i;
			}
			if (animacija1UToku [i]) {
				timeOfAnimation1 [i] += Time.deltaTime;
				// When phase 1 ends, the item is handed to phase 2 in the same frame. Because the
				// phase-2 check follows, phase 2 already advances by one deltaTime during this
				// pass.
				if (timeOfAnimation1 [i] > UKUPNO_VREME_ANIMIRANJA_1) {
					timeOfAnimation1 [i] = 0;
					animacija1UToku [i] = false;
					animacija2UToku [i] = true;
					timeOfAnimation2 [i] = 0;
					float scale1 = 1.0f * vrednostZumiranja;
					predmeti [i].transform.localScale = new Vector3 (scale1,scale1,1);
				} else {
					// Grows linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1, times
					// vrednostZumiranja. For example, with a percentage of 0.5 and a zoom of 1,
					// halfway through the scale is 1.25.
					float scale1 = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1 [i] / UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranja;
					predmeti [i].transform.localScale = new Vector3 (scale1,scale1,1);
				}
			}
			if (animacija2UToku [i]) {
				timeOfAnimation2 [i] += Time.deltaTime;
				// At the end of phase 2 the item is hidden and its scale is restored, then the
				// points animation for the same index starts.
				if (timeOfAnimation2 [i] > UKUPNO_VREME_ANIMIRANJA_2) {
					timeOfAnimation2 [i] = 0;
					animacija2UToku [i] = false;
					timeOfAnimation1 [i] = 0;
					predmeti [i].SetActive (false);
					predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja,vrednostZumiranja,1);
					PostaviParametreZaPocetakAnimacijePoena (i);
				} else {
					float scale1;
					// Phase 2 shrinks from phase 1's peak size down to 0 over
					// UKUPNO_VREME_ANIMIRANJA_2, while spinning at 1500 degrees per second.
					float scale1polazno = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranja;
					scale1 = scale1polazno - (scale1polazno) * timeOfAnimation2 [i] / UKUPNO_VREME_ANIMIRANJA_2;
					predmeti [i].transform.localScale = new Vector3 (scale1,scale1,1);
				
					float rotation1 = timeOfAnimation2 [i] * 1500;
					predmeti [i].transform.localEulerAngles = new Vector3 (0, 0, rotation1);
				}
			}
		}

		// The flag stays true while any item is in either phase.
		animiranjeNadjenogPredmeta = false;
		for (int j=0; j<UKUPAN_BROJ_PREDMETA; j++) {
			if (animacija1UToku [j]) {
				animiranjeNadjenogPredmeta = true;
			}
			if (animacija2UToku [j]) {
				animiranjeNadjenogPredmeta = true;
			}
		}
	}

	#endregion


	#region POENI

	//prvo dodajemo poene!!!
	public void PostaviParametreZaPocetakAnimacijePoena(int i) {
		
		// Starts item i's points sprite at its start position and spawns the first star of its
		// trail. Star arrays are flat, with a block of MAX_BROJ_ZVEZDICA_PO_POENU slots per item,
		// so item i's stars begin at MAX_BROJ_ZVEZDICA_PO_POENU * i.
		animiranjePoena = true;
		animiranjeZvezdicaPoen = true;
		animacijaUTokuPoeni [i] = true;
		timeOfAnimationPoeni [i] = 0;
		prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja,vrednostZumiranja,1);
		prikazPoena [i].SetActive (true);

		//ovo je za zvezdice!!!

		animacijaUTokuZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
		timeOfAnimationZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.0f;

		// The next star is due after MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN plus
		// a random 0–0.1 s.
		timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f,0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
		timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
		indexRednogBrojaZvezdice [i] = 0;

		// Each star gets a random scale from 0.3 to 0.6. Its position is up to 20 units left or
		// right of the points sprite and up to 20 units below it.
		scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + UnityEngine.Random.Range(0.0f,0.3f);
		aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20.0f,20.0f);
		aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20.0f,0.0f);
		ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1.0f;

		prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive (true);
		prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],1);
		prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3 (vrednostZumiranja*scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i],vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],1);

	}

	/// <summary>
	/// Adds the points of every item whose found/points chain has not finished, meaning any of the
	/// three flags is still set. It has to run before
	/// NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti,
	/// because that method clears those flags and this loop would then add nothing.
	/// </summary>
	public void DodeliNedodeljenePoene() {
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (animacijaUTokuPoeni [i] || animacija1UToku [i] || animacija2UToku [i]) {
				currentPlayerBrojPoena += brojPoenaPredmeta [i];
			}
		}
	}

	/// <summary>
	/// Moves each active points sprite one frame along its path, credits the score on arrival, and
	/// keeps spawning trail stars. Afterwards it recomputes animiranjePoena.
	/// </summary>
	public void AnimirajPoene() {
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (animacijaUTokuPoeni [i]) {
				prikazPoena [i].GetComponent<Renderer> ().sortingOrder = 100;
			} else {
				prikazPoena [i].GetComponent<Renderer> ().sortingOrder = i;
			}
			if (animacijaUTokuPoeni [i]) {
				timeOfAnimationPoeni [i] += Time.deltaTime;
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
				// On arrival, the item's points are added to currentPlayerBrojPoena and the text
				// is refreshed. The score pulse is started only if none is already running, so a
				// pulse in progress is not restarted.
				if (timeOfAnimationPoeni [i] > vremeAnimiranjaPoena [i]) {
					timeOfAnimationPoeni [i] = 0.0f;
					animacijaUTokuPoeni [i] = false;
					prikazPoena [i].SetActive (false);

					//////////////ovde dodajemo vrednost za rezultat
					currentPlayerBrojPoena += brojPoenaPredmeta [i];
					textScore.text = System.Convert.ToString (currentPlayerBrojPoena);
					if(!animiranjeScore) {
						PostaviParametreZaPocetakAnimacijeScore ();
					}

				} else {
					// The sprite moves in a straight line, at a linear rate over
					// vremeAnimiranjaPoena[i], from its start position to the fixed point (-647,
					// 534).
					float ukupanPomerajX = -647.0f - aktuelnaPozicijaXPoen[i];
					float finalnaX = aktuelnaPozicijaXPoen[i] + ukupanPomerajX * (timeOfAnimationPoeni [i]/ vremeAnimiranjaPoena [i]);


					float ukupanPomerajY = 534.0f - aktuelnaPozicijaYPoen[i];
					float finalnaY = aktuelnaPozicijaYPoen[i] + ukupanPomerajY * (timeOfAnimationPoeni [i]/ vremeAnimiranjaPoena [i]);

					prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja,vrednostZumiranja,1);
					

					prikazPoena [i].transform.localPosition = new Vector3 (finalnaX,finalnaY,1);


					//********* zvezdice ********

					if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i]) {
						// Once the random interval has passed, the timer resets, a new interval is
						// drawn and the next slot in item i's block is taken.
						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0;
						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = UnityEngine.Random.Range (0.0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
						indexRednogBrojaZvezdice [i]++;

						// Stars stop after slot index 49 of the block. The remaining frames only
						// move the points sprite.
						if (indexRednogBrojaZvezdice [i] > 49) {
							continue;
						}

						// The new star is seeded around the sprite's current position on the path,
						// not its start, so the stars form a trail.
						scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = 0.3f + UnityEngine.Random.Range(0.0f,0.3f);

						animacijaUTokuZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i  + indexRednogBrojaZvezdice [i]] = true;
						aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i  + indexRednogBrojaZvezdice [i]] = finalnaX + UnityEngine.Random.Range(-20.0f,20.0f);
						aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i  + indexRednogBrojaZvezdice [i]] = finalnaY + UnityEngine.Random.Range(-20.0f,0.0f);
						ZVEZDICA_POEN_ALPHA [MAX_BROJ_ZVEZDICA_PO_POENU * i  + indexRednogBrojaZvezdice [i]] = 1.0f;

						prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i  + indexRednogBrojaZvezdice [i]].SetActive (true);
						prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i  + indexRednogBrojaZvezdice [i]].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i  + indexRednogBrojaZvezdice [i]],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i  + indexRednogBrojaZvezdice [i]],1);
						prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i  + indexRednogBrojaZvezdice [i]].transform.localScale = new Vector3 (vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i  + indexRednogBrojaZvezdice [i]],vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i  + indexRednogBrojaZvezdice [i]],1);
					}
				}
			
			}


		}

		// The flag stays true while any item's points are still flying.
		animiranjePoena = false;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (animacijaUTokuPoeni [i]) {
				animiranjePoena = true;
			}
		}


	}

	/// <summary>
	/// Ages every star slot across all 3000 entries, so the star arrays must hold at least 3000
	/// entries. Each star lives 2 s.
	/// </summary>
	public void AnimirajZvezdicePoena() {
		for (int i=0; i<3000; i++) {
			if (animacijaUTokuZvezdicaPoen [i]) {
				timeOfAnimationZvezdicaPoen [i] += Time.deltaTime;
				if (timeOfAnimationZvezdicaPoen [i] > 2.0f) {
					timeOfAnimationZvezdicaPoen [i] = 0.0f;
					animacijaUTokuZvezdicaPoen [i] = false;
					prikazZvezdicaPoen [i].SetActive (false);
					ZVEZDICA_POEN_ALPHA [i] = 1.0f;
				} else {
					// Alpha fades linearly from 1 to 0, and the star sinks 10 units per second.
					// For example, at 0.5 s the alpha is 0.75 and the star is 5 units below where
					// it spawned.
					ZVEZDICA_POEN_ALPHA [i] = 1.0f - timeOfAnimationZvezdicaPoen [i] / 2.0f;
					if (ZVEZDICA_POEN_ALPHA [i] < 0.0f) {
						ZVEZDICA_POEN_ALPHA [i] = 0.0f;
					}
					float finalX = aktuelnaPozicijaXZvezdicaPoen[i];
					float finalY = aktuelnaPozicijaYZvezdicaPoen[i] - 10 * timeOfAnimationZvezdicaPoen[i];
					prikazZvezdicaPoen [i].transform.localPosition = new Vector3 (finalX,finalY,1);


					prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja*scaleZvezdicaPoen[i],vrednostZumiranja*scaleZvezdicaPoen[i],1);
					prikazZvezdicaPoen [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, ZVEZDICA_POEN_ALPHA [i]);

				}
			}
		}

		// The flag stays true while any star is alive.
		animiranjeZvezdicaPoen = false;
		for (int i=0; i<3000; i++) {
			if (animacijaUTokuZvezdicaPoen [i]) {
				animiranjeZvezdicaPoen = true;
			}
		}

	}


	/// <summary>
	/// Ends every item, points, star and score animation at once. Scales are reset to the current
	/// zoom, points and star sprites are hidden, and star spawning timers and counters are cleared.
	/// </summary>
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn) {
		#region PREDMETI
		//predmeti
		animiranjeNadjenogPredmeta = false;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			animacija1UToku [i] = false;
			animacija2UToku [i] = false;

			timeOfAnimation1 [i] = 0.0f;
			timeOfAnimation2 [i] = 0.0f;

			// Item scale is restored here, but each item's active state is left as it is.
			predmeti [i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		}
		#endregion predmeti
		#region POENI
		//poeni
		animiranjePoena = false;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni [i] = false;
			timeOfAnimationPoeni [i] = 0.0f;
			prikazPoena [i].SetActive (false);
			prikazPoena [i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		}
		//zvezdice poen
		#endregion POENI
		animiranjeZvezdicaPoen = false;
		for (int i=0; i<3000; i++) {
			timeOfAnimationZvezdicaPoen [i] = 0.0f;
			animacijaUTokuZvezdicaPoen [i] = false;
			prikazZvezdicaPoen [i].SetActive (false);
			prikazZvezdicaPoen [i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		}
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0;
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = 0.0f;
			indexRednogBrojaZvezdice [i] = 0;
		}

		//scoreeeee!!!
		animiranjeScore = false;
		// The score pulse is stopped here, and the font size is set back to 40 in the loop below.
		timeOfAnimationScore = 0.0f;


		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni [i] = false;
			timeOfAnimationPoeni [i] = 0;

			textScore.fontSize = 40;

		}

	}

	/// <summary>
	/// Restarts the score pulse timer from 0. AnimirajScore then runs the pulse.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijeScore() {
		animiranjeScore = true;
		timeOfAnimationScore = 0.0f;
	}

	/// <summary>
	/// Runs a 0.5 s pulse on the score font size. When the pulse ends, the size is set back to 40.
	/// </summary>
	public void AnimirajScore() {
		if (animiranjeScore) {
			timeOfAnimationScore += Time.deltaTime;
			if (timeOfAnimationScore > 0.5f) {
				timeOfAnimationScore = 0.0f;
				animiranjeScore = false;
				textScore.fontSize = 40;
			} else {
				// The font size swells on a half sine over 0.5 s. At 0.25 s it peaks at 1.5 ×
				// SCORE_VELICINA_FONTA, and when the pulse ends it returns to 40.
				float scale1 = 1.0f + 0.5f * Mathf.Sin (3.14f * timeOfAnimationScore / 0.5f);
				textScore.fontSize = (int)(scale1 * SCORE_VELICINA_FONTA);
			}
		}

	}

	#endregion

	#region BACKGROUND_TIME

	/// <summary>
	/// Shows a fixed label in relaxed mode. Otherwise, while LevelCompleted is false, it counts the
	/// float timer down by frame time and prints it.
	/// </summary>
	public void SmanjujVreme() {

		if (currentPlayerTimedRelaxedMode == 1) {
			//relaxed mode is on
			textTime.text = "  RELAXED";
		} else {
			if (LevelCompleted () == false) {
				currentPlayerFloatPreostaloVreme -= Time.deltaTime;
				// The whole remaining time is split into minutes and seconds using
				// UKUPAN_BROJ_PREDMETA as the divisor. Each part is then split into two digits
				// using UKUPAN_BROJ_REDOVA_U_MENIJU, and the text is built as "Time:   " followed
				// by the minute digits, ':' and the second digits.
				currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

				int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
				int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;

				int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
				int deseticeSekundi = sekunde/UKUPAN_BROJ_REDOVA_U_MENIJU;

				int jediniceMinuta = minuti%UKUPAN_BROJ_REDOVA_U_MENIJU;
				int deseticeMinuta = minuti/UKUPAN_BROJ_REDOVA_U_MENIJU;

				textTime.text = "Time:   " + System.Convert.ToString (deseticeMinuta) + System.Convert.ToString (jediniceMinuta) + ":" + System.Convert.ToString (deseticeSekundi) + System.Convert.ToString (jediniceSekundi);
			}
		}
	}

	#endregion


	#region ZANIMACIJA_SA_LEPTIROM 

	/// <summary>
	/// Starts a butterfly flight and resets the wait counter used by PuniZanimacijuLeptir. The
	/// variant is picked by comparing a random 0–99 value with MAX_BROJ_ZVEZDICA_PO_POENU.
	/// </summary>
	public void PostaviPocetneVrednostiZaZanimacijuLeptir() {

		int slucajanBroj = UnityEngine.Random.Range (0, 100);

		zanimacijaUTokuLeptir = true;
		timeOfAnimationZanimacijeLeptir = 0.0f;
		protekloVremeOdPrethodneZanimacijeLeptir = 0;
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

		// Variant 1 uses zanimacijaLeptir and flies from x = 1300 to x = -1300.
		if (slucajanBroj < MAX_BROJ_ZVEZDICA_PO_POENU) {
			redniBrojZanimacijeLeptir = 1;
			protekloVremeNakonPromeneSmeraLeptira = 0.0f;
			pocetnaPozicijaXZanimacijeLeptir = 1300;
			pocetnaPozicijaYZanimacijeLeptir = 0;
			trenutnaPozicijaXZanimacijeLeptir = 1300;
			trenutnaPozicijaYZanimacijeLeptir = 0;
			krajnjaPozicijaXZanimacijeLeptir = -1300;
			krajnjaPozicijaYZanimacijeLeptir = 0;
			zanimacijaLeptir.SetActive (true);
			zanimacijaLeptir.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
			zanimacijaLeptir.transform.localScale = new Vector3 (scaleLeptir,scaleLeptir,1);

		} 

		// Variant 2 uses zanimacijaLeptirBlue and flies from x = -1300 to x = 1300. The condition
		// is the exact complement of the one above, so exactly one variant is set up.
		if (slucajanBroj >= MAX_BROJ_ZVEZDICA_PO_POENU) {
			redniBrojZanimacijeLeptir = 2;
			protekloVremeNakonPromeneSmeraLeptira = 0;
			pocetnaPozicijaXZanimacijeLeptir = -1300;
			pocetnaPozicijaYZanimacijeLeptir = 0;
			trenutnaPozicijaXZanimacijeLeptir = -1300;
			trenutnaPozicijaYZanimacijeLeptir = 0;
			krajnjaPozicijaXZanimacijeLeptir = 1300;
			zanimacijaLeptirBlue.SetActive (true);
			zanimacijaLeptirBlue.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
			zanimacijaLeptirBlue.transform.localScale = new Vector3 (scaleLeptir,scaleLeptir,1);

		}

	}

	/// <summary>
	/// Counts time since the last flight. When it reaches
	/// vremeNakonKogaSePojavljujeZanimacijaLeptir, a new flight starts, and that start sets the
	/// counter back to 0 for the next wait.
	/// </summary>
	public void PuniZanimacijuLeptir() {
		protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
		if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir) {
			PostaviPocetneVrednostiZaZanimacijuLeptir ();
			zanimacijaUTokuLeptir = true;
		} 
	}
		
	/// <summary>
	/// The scale is re-read from the current zoom every frame, so zoom changes during a flight take
	/// effect at once.
	/// </summary>
	public void AnimirajZanimacijuLeptir() {
		
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

		if (zanimacijaUTokuLeptir) {

			if (redniBrojZanimacijeLeptir == 1) {
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				// Every 0.3 s a new height target is drawn: the current y plus -40 plus a random
				// value from 0 to MAX_PROMENA_VISINE_LETA_LEPTIRA. Y is then interpolated toward
				// it over the next 0.3 s. For example, with a maximum of 80, each step lands
				// between 40 units down and 40 units up.
				if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f) {
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir +
					(-40.0f + 1.0f *
					 UnityEngine.Random.Range(0.0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0.0f;
				}
				// X moves linearly across the whole flight time,
				// UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR.
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * 
					(timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * 
					(protekloVremeNakonPromeneSmeraLeptira / 0.3f);

				zanimacijaLeptir.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
				zanimacijaLeptir.transform.localScale = new Vector3 (scaleLeptir,scaleLeptir,1);

				// When the flight time runs out, the sprite is hidden, the flight flag is cleared
				// and InicijalizujPromenljiveZaZanimacijuLeptir is called.
				if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0;
					zanimacijaLeptir.SetActive (false);
					InicijalizujPromenljiveZaZanimacijuLeptir ();

				}
			}

			// Same motion as variant 1, applied to zanimacijaLeptirBlue.
			if (redniBrojZanimacijeLeptir == 2) {
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

				if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f) {
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir +
					(-40.0f + 1.0f *
						UnityEngine.Random.Range(0.0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0.0f;
				}
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * 
					(timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * 
					(protekloVremeNakonPromeneSmeraLeptira / 0.3f);

				zanimacijaLeptirBlue.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
				zanimacijaLeptirBlue.transform.localScale = new Vector3 (scaleLeptir,scaleLeptir,1);

				if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0;
					zanimacijaLeptirBlue.SetActive (false);
					InicijalizujPromenljiveZaZanimacijuLeptir ();

				}
			}

		} 


	}

	/// <summary>
	/// Stops any flight at once and hides both sprites. InicijalizujPromenljiveZaZanimacijuLeptir
	/// runs first, so the position and scale applied below come from whatever values it leaves.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir() {
		InicijalizujPromenljiveZaZanimacijuLeptir ();
		zanimacijaLeptir.SetActive (false);
		zanimacijaLeptirBlue.SetActive (false);
		zanimacijaLeptir.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
		zanimacijaLeptir.transform.localScale = new Vector3 (scaleLeptir,scaleLeptir,1);
		zanimacijaLeptirBlue.transform.localScale = new Vector3 (scaleLeptir,scaleLeptir,1);

	}

	#endregion

	#region HINT
	/// <summary>
	/// Adds frame time to the hint timer, clamped at UKUPNO_VREME_PUNJENJA_HINT, and shows the
	/// ratio as the button's fill. For example, halfway through the time the fill is 0.5. The hint
	/// object stays hidden until the timer reaches the full time, and once clamped it stays shown.
	/// </summary>
	public void PuniHint() {
		trenutnoVremePunjenjaHint += Time.deltaTime;
		if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT) {
			hintHint.SetActive (false);
		} else {
			hintHint.SetActive (true);
		}
		if (trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT) {
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
		float vremeUProcentima = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
		buttonZaHint.image.fillAmount = vremeUProcentima;
	}




	#endregion

	#endregion
}
