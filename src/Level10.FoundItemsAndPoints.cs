/*
 * Drives level 10's per-frame feedback: hover sprites for the zoom, hint and back buttons, turning
 * a clicked object into an action code, and the animation chain for a found item. A found item
 * first grows, then shrinks while spinning. It is then hidden and passed to a points display that
 * flies to a fixed spot and drops fading stars along the way. When the points arrive they are
 * added to the score and the score text pulses. Each stage sets per-item flags and timers in
 * shared arrays, and the Animiraj* methods advance these by Time.deltaTime on each call and then
 * rebuild their aggregate flags. The file also runs the countdown text, a butterfly that crosses
 * the screen and the hint button's fill.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level10 : MonoBehaviour
{

	/// <summary>
	/// Sets every button to its idle sprite. The zoom sprite index is offset by 2 when zoom is on,
	/// so zoom slots 0 and 1 are idle and hover with zoom off, and slots 2 and 3 are idle and hover
	/// with zoom on.
	/// </summary>
	public void MouseNotOver() {
        int indeksZumiranja = 0;
        if (zumiranjeUkljuceno) { 	indeksZumiranja = 2; 	}
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0+indeksZumiranja].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns true only when go is the zoom button. In that case the zoom button gets its hover
	/// sprite (slot 1, or slot 3 with zoom on) and the other two buttons are reset to idle. For any
	/// other object nothing changes and the method returns false.
	/// </summary>
	public bool MouseOverZoomIn(GameObject go) {
		int indeksZumiranja = 0;
		if (zumiranjeUkljuceno) { indeksZumiranja = 2; }
		bool misJeIznadZoomIn = false;


		if (zoomIn == go) {
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[1 + indeksZumiranja].GetComponent<SpriteRenderer>().sprite;

			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;

			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;



			misJeIznadZoomIn = true;
		}
		return misJeIznadZoomIn;
	}

	/// <summary>
	/// Sets the same idle sprites as MouseNotOver.
	/// </summary>
	public void MouseNotOverZoomIn() {

		int indeksZumiranja = 0;
		if (zumiranjeUkljuceno) { indeksZumiranja = 2; }

		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;

		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + indeksZumiranja].GetComponent<SpriteRenderer>().sprite;

		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Turns a clicked object into an action code. It returns -10 for no action, 101 for the hint
	/// (only when DaLiPostojiHintUProstoriji allows it), 109 for back to main menu and 102 for
	/// zoom. For an item that is being searched for (flag 1) and not yet found (flag 0), it returns
	/// that item's index. Each later match overwrites an earlier one, so an item match wins over a
	/// button match.
	/// </summary>
	public int PritisnutoDugme(GameObject go) {

		var level10PritisnutoDugme = -10;


		if (hintHint == go && DaLiPostojiHintUProstoriji())
		{
			level10PritisnutoDugme = 101;
		}

		if (backToMainMenu == go) {
			level10PritisnutoDugme = 109;
		}

		if (zoomIn == go) {
			level10PritisnutoDugme = 102;
		}

		// If several indices hold the same object, the highest matching index is returned.
		for (int ii = 0; ii < UKUPAN_BROJ_PREDMETA; ii++) {
			if (predmeti[ii] == go && currentPlayerDaLiSeTraziDatiPredmet[ii] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[ii] == 0) {
				level10PritisnutoDugme = ii;
			}
		}

		return level10PritisnutoDugme;
	}

	/// <summary>
	/// Marks item i as found and starts its phase-1 animation. currentIndexProveravanja counts the
	/// searched items from 0 to i inclusive, minus one. That gives i's position among searched
	/// items only, which is its row in ispisPredmeta. Example: with searched flags [1,0,1,1] and
	/// i=3, three items are counted, so the row is 2.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn) {

		currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;

		int currentIndexProveravanja = -1;
		for (int ii = i; ii >= 0; ii--) {
			if (currentPlayerDaLiSeTraziDatiPredmet[ii] == 1)
				currentIndexProveravanja++;
		}

		// With cheat on, the list entry turns opaque red and the item's cheat circle is hidden.
		// Otherwise the entry becomes fully transparent.
		if (cheatOn == true) {
			ispisPredmeta[currentIndexProveravanja].color = new Color(1, 0, 0, 1);
			krugZaVaranje[i].SetActive(false);
		} else {
			ispisPredmeta[currentIndexProveravanja].color = new Color(0, 0, 0, 0);
		}

		animiranjeNadjenogPredmeta = true;
		animacija1UToku[i] = true;
		timeOfAnimation1[i] = 0;

		// Starts phase 1 from the zoom base scale so the growth formula begins at a known size.
		predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
	}

	/// <summary>
	/// Advances every item's found animation by one frame. Phase 1 scales from vrednostZumiranja up
	/// to (1+PROCENAT_UVECANJA_ANIMACIJA_1) times that value over UKUPNO_VREME_ANIMIRANJA_1. Phase
	/// 2 shrinks linearly from that peak to zero over UKUPNO_VREME_ANIMIRANJA_2 while rotating,
	/// then hides the item and starts its points animation.
	/// </summary>
	public void AnimirajNadjenePredmete() {

		//za svaki indeks:
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			//ako se nalazi u prvoj ili drugoj animaciji:
			if (animacija1UToku[i] || animacija2UToku[i]) {
				// Animating items are raised to sorting order 100 so they draw above the rest;
				// idle items go back to their index as order.
				predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
			} else {
				predmeti[i].GetComponent<Renderer>().sortingOrder = i;
			}

			if (animacija1UToku[i]) {

				timeOfAnimation1[i] += Time.deltaTime;
				//ako je ispunjen uslov da se prekine:
				if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1) {
					//ga prebaci u drugu animaciju:
					timeOfAnimation1[i] = 0;

					animacija1UToku[i] = false;
					animacija2UToku[i] = true;
					timeOfAnimation2[i] = 0;

					// Phase 2 starts in this same call because the following if sees the new flag,
					// so this base scale is replaced before the frame renders.
					float scaleNadjeniPredmet = 1f * vrednostZumiranja;//inace je 1

					predmeti[i].transform.localScale = new Vector3(scaleNadjeniPredmet, scaleNadjeniPredmet, 1);
				} else//inace, ako nije, zumiraj dok se ne ispuni uslov:
				  {
					// Linear growth. Example: with PROCENAT_UVECANJA_ANIMACIJA_1 at 0.5, zoom 1
					// and half the time gone, the scale is 1 + 0.5·0.5 = 1.25.
					float scaleNadjeniPredmet = ((1 + PROCENAT_UVECANJA_ANIMACIJA_1 * (timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1))) * vrednostZumiranja;
					predmeti[i].transform.localScale = new Vector3(scaleNadjeniPredmet, scaleNadjeniPredmet, 1);
				}
			}//2
			if (animacija2UToku[i]) {

				//uvecaj timeOfAnimation2

				timeOfAnimation2[i] += Time.deltaTime;

				//ako je ispunjen uslov da se prekine:
				if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2) {
					//makni nadjeni predmet i pokreni animaciju poena

					timeOfAnimation2[i] = 0;

					animacija2UToku[i] = false;

					timeOfAnimation1[i] = 0;

					// The item is hidden and its scale reset to base. Its rotation from phase 2 is
					// left as it was.
					predmeti[i].SetActive(false);

					predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

					// Passes item i to the points animation, which AnimirajPoene then advances.
					PostaviParametreZaPocetakAnimacijePoena(i);
				} else//inace, ako nije, smanjuj dok se ne ispuni uslov:
				  {
					float scaleNadjeniPredmet;
					float scaleNajvece = (1 + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
					// At time 0 the scale is the phase-1 peak, and it falls linearly to 0 at
					// UKUPNO_VREME_ANIMIRANJA_2.
					scaleNadjeniPredmet = scaleNajvece - scaleNajvece * (timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2);
					predmeti[i].transform.localScale = new Vector3(scaleNadjeniPredmet, scaleNadjeniPredmet, 1);
					//i sad radi ovu rotaciju
					float angle = timeOfAnimation2[i] * 1500;
					predmeti[i].transform.localEulerAngles = new Vector3(0, 0, angle);
				}
			}
		}

		//na kraju za svaki indeks:
		animiranjeNadjenogPredmeta = false;
		// The flag is rebuilt only after all items are processed, so it stays true while any item
		// is in phase 1 or phase 2.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (animacija1UToku[i]) { animiranjeNadjenogPredmeta = true;}
			if (animacija2UToku[i]) { animiranjeNadjenogPredmeta = true;}
		}
}

	/// <summary>
	/// Shows the points display for item i at its stored position and spawns the first of its
	/// stars. Item i's stars use the block of shared star slots starting at
	/// MAX_BROJ_ZVEZDICA_PO_POENU*i. This method fills slot 0 of that block, and AnimirajPoene
	/// fills the later slots. The wait before the next star is random, between the minimum pause
	/// and that minimum plus 0.1 seconds.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijePoena(int i) {
		//POENI
		animiranjePoena = true;
		animiranjeZvezdicaPoen = true;

		
		animacijaUTokuPoeni[i] = true;
		timeOfAnimationPoeni[i] = 0;
		prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		prikazPoena[i].SetActive(true);

		//ZVEDICE
		animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
		timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0f;

		timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
		timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;

		// The counter starts at 0 because slot 0 is filled right here.
		indexRednogBrojaZvezdice[i] = 0;

		// Star scale is random between 0.3 and 0.6, then multiplied by the zoom when applied.
		scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + UnityEngine.Random.Range(0f, 1f * 0.3f);


		// The star lands within ±20 horizontally and 0 to 20 below the points position.
		aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20f, 20f);
		 aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20f, 0f);
		//pocni: aktuelne koord = pocetne koordinate

		ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1f;
        

		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);
		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
																																		  vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);

		
	}

	/// <summary>
	/// Adds brojPoenaPredmeta for every item still in phase 1, phase 2 or the points flight, which
	/// are the items whose points AnimirajPoene has not yet added. Items with only stars still
	/// animating are not counted. No flags are cleared here.
	/// </summary>
	public void DodeliNedodeljenePoene() {
		//za svaki indeks:
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i]) {
				currentPlayerBrojPoena += brojPoenaPredmeta[i];
			}
		}
	}

	/// <summary>
	/// Moves each active points display linearly from its start position to local (-647, 534) over
	/// vremeAnimiranjaPoena[i]. On arrival it hides the display, adds the points, writes the new
	/// score into textScore and starts the score pulse unless one is already running. While in
	/// flight it drops a new star each time the random wait has passed.
	/// </summary>
	public void AnimirajPoene() {
		//za svaki indeks:
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

			if (animacijaUTokuPoeni[i]) {
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
			} else {
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
			}
			//ako je aktivna animacija u toku poeni za indeks i:
			//povecaj timeOfAnimationPoeni za indeks i:
			//ako je ispunjen uslov za prebacivanje na sledecu animaciju:
			if (animacijaUTokuPoeni[i]) {
				timeOfAnimationPoeni[i] += Time.deltaTime;
				// The star wait timer runs alongside the flight timer and is reset each time a
				// star is dropped.
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
				if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i]) {
					//makni poene za indeks i
					timeOfAnimationPoeni[i] = 0;

					animacijaUTokuPoeni[i] = false;

					prikazPoena[i].SetActive(false);

					currentPlayerBrojPoena += brojPoenaPredmeta[i];

					// The text is updated only when the points land, not while they fly.
					textScore.text = System.Convert.ToString(currentPlayerBrojPoena);


					if (animiranjeScore == false) {
						PostaviParametreZaPocetakAnimacijeScore();
					}
				} else
				  {
					float koordinataXKrajnje = -647f;
					float koordinataXPocetne = aktuelnaPozicijaXPoen[i];
					float koordinataYKrajnje = 534;
					float koordinataYPocetne = aktuelnaPozicijaYPoen[i];
					// Example: starting at x=0, halfway through the flight x is 0 + (-647)·0.5 =
					// -323.5.
					float aktuelnaX = koordinataXPocetne + (koordinataXKrajnje - koordinataXPocetne) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
					float aktuelnaY = koordinataYPocetne + (koordinataYKrajnje - koordinataYPocetne) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
					prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
					prikazPoena[i].transform.localPosition = new Vector3(aktuelnaX, aktuelnaY, 1);


					//ZVEZDICE

					if ((timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])) {
						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

						// The counter is increased before use because slot 0 was filled at start.
						// Once it passes 49, no more stars are placed, so each item uses at most
						// 50 star slots (0 to 49).
						indexRednogBrojaZvezdice[i]++;
						if (indexRednogBrojaZvezdice[i] > 49) {
							continue;
							}

						
						scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0f, 1f * 0.3f);

						animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
						aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = aktuelnaX + UnityEngine.Random.Range(-20f, 20f);
						aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = aktuelnaY + UnityEngine.Random.Range(-20f, 0f);
						//pocni
						ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1f;


						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
																																		  vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
					}
				}
			}
		}
		
		// Rebuilt after the loop, so the flag is true while any points display is still flying.
		animiranjePoena = false;
		for (int i = 0; i <UKUPAN_BROJ_PREDMETA; i++) {
			if (animacijaUTokuPoeni[i]) { animiranjePoena = true;}
		}

	}

	/// <summary>
	/// Fades and moves every active star among the 3000 slots. Alpha falls linearly from 1 to 0
	/// over 2 seconds while the star sinks 10 units per second from where it spawned. After that
	/// the star is hidden and its alpha reset to 1. Example: at 0.5 s alpha is 0.75 and the star is
	/// 5 units below its spawn point.
	/// </summary>
	public void AnimirajZvezdicePoena() {
		for (int i = 0; i < 3000; i++) {

			//ako je aktivna i:
			//povecaj timeOfAnimationZvezdicaPoen[i]
			//ako je ispunjen uslov za sklanjanje zvezdice

			if (animacijaUTokuZvezdicaPoen[i]) {

				timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
				if (timeOfAnimationZvezdicaPoen[i] > 2f) {
					//makni zvezdicu

					timeOfAnimationZvezdicaPoen[i] = 0;

					animacijaUTokuZvezdicaPoen[i] = false;

					prikazZvezdicaPoen[i].SetActive(false);

					ZVEZDICA_POEN_ALPHA[i] = 1f;
				} else
				  {
					//animiraj
					ZVEZDICA_POEN_ALPHA[i] = 1f - (timeOfAnimationZvezdicaPoen[i] / 2f);
					if (ZVEZDICA_POEN_ALPHA[i] < 0f) { ZVEZDICA_POEN_ALPHA[i] = 0f; }
					//malo pomeri

					float xKoordinataPrikazaZvezdice = (aktuelnaPozicijaXZvezdicaPoen[i]);
					float yKoordinataPrikazaZvezdice = (aktuelnaPozicijaYZvezdicaPoen[i] - 10f*(timeOfAnimationZvezdicaPoen[i]));
					prikazZvezdicaPoen[i].transform.localPosition = new Vector3(xKoordinataPrikazaZvezdice, yKoordinataPrikazaZvezdice, 1);
					prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i],
																				  vrednostZumiranja * scaleZvezdicaPoen[i], 1f);
					// Renderer.material gives each star its own material instance, so changing one
					// star's alpha leaves the others unchanged.
					prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, ZVEZDICA_POEN_ALPHA[i]);
				}
			}
		}
		// Rebuilt after the loop so it reflects whether any star slot is still active.
		animiranjeZvezdicaPoen = false;
		for (int i = 0; i < 3000; i++) {
			if (animacijaUTokuZvezdicaPoen[i]) { animiranjeZvezdicaPoen = true;}
		}
	}

	/// <summary>
	/// Stops every found-item, points, star and score animation at once and restores defaults.
	/// Flags and timers are cleared, points and stars are hidden, scales go back to the zoom base
	/// and the score font returns to 40. Points still in flight are not added here.
	/// DodeliNedodeljenePoene reads the flags this method clears, so it must run first if those
	/// points are to count.
	/// </summary>
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn) {

		animiranjeNadjenogPredmeta = false;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
			timeOfAnimation1[i] = 0;
			timeOfAnimation2[i] = 0;

			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}

		//POENI
		animiranjePoena = false;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni[i] = 0;
			prikazPoena[i].SetActive(false);

			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}

		animiranjeZvezdicaPoen = false;

		// Covers the same 3000 star slots that AnimirajZvezdicePoena walks.
		for (int i = 0; i < 3000; i++) {
			timeOfAnimationZvezdicaPoen[i] = 0;
			animacijaUTokuZvezdicaPoen[i] = false;
			prikazZvezdicaPoen[i].SetActive(false);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
			indexRednogBrojaZvezdice[i] = 0;
		}

		//postavi animiranje na false
		animiranjeScore = false;
		//tako i vreme
		timeOfAnimationScore = 0;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni[i] = 0;
			textScore.fontSize = 40;
		}
	}

	/// <summary>
	/// Starts the score pulse, or restarts it from time 0.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijeScore() {
		animiranjeScore = true;

		//i vreme setuj na 0:

		timeOfAnimationScore = 0;
	}

	/// <summary>
	/// Pulses the textScore font over 0.5 seconds using the factor 1 + 0.5·sin(3.14·t/0.5) times
	/// SCORE_VELICINA_FONTA. The factor peaks at about 1.5 at t=0.25. When the pulse ends the font
	/// snaps to size 40.
	/// </summary>
	public void AnimirajScore() {
		
		if (animiranjeScore) {
			
			timeOfAnimationScore += Time.deltaTime;
			if (timeOfAnimationScore > 0.5f) {
				timeOfAnimationScore = 0;
				animiranjeScore = false;
				textScore.fontSize = 40;

			} else {
				//uvecaj u zoomscore
				float koeficijentUvecanja = 1 + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
				textScore.fontSize = (int)(koeficijentUvecanja * SCORE_VELICINA_FONTA);

			}
		}
	}

	/// <summary>
	/// In relaxed mode (flag 1) the method only shows a fixed label. Otherwise, while the level is
	/// not complete, it subtracts frame time from the float remaining time and shows the whole part
	/// as four digits. The float is kept separately so fractional frame times add up across frames,
	/// and the int cast truncates toward zero.
	/// </summary>
	public void SmanjujVreme() {

		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = "  RELAXED";

		} else {
			if (!LevelCompleted()) {
				currentPlayerFloatPreostaloVreme -= Time.deltaTime;
				currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

				// Seconds are split by UKUPAN_BROJ_PREDMETA into minuti and sekunde, and each part is split
				// into two digits by UKUPAN_BROJ_REDOVA_U_MENIJU.
				int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
				int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;


				int jedinicaSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
				int desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;

				int jedinicaMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
				int desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

				// Each digit is computed and written on its own, so leading zeros appear without
				// any format string.
				textTime.text = "Time:   " + Convert.ToString(desetkaMinuta) + Convert.ToString(jedinicaMinuta) + ":" + Convert.ToString(desetkaSekundi) + Convert.ToString(jedinicaSekunde);

			}

		}
	}

	/// <summary>
	/// Starts a butterfly flight and resets the spawn timer. It draws an integer from 0 to 99 and
	/// compares it with MAX_BROJ_ZVEZDICA_PO_POENU. Below it, flight 1 moves zanimacijaLeptir from
	/// x=1300 to -1300. Otherwise, flight 2 moves zanimacijaLeptirBlue from -1300 to 1300. The two
	/// conditions are complementary, so exactly one branch runs.
	/// </summary>
	public void PostaviPocetneVrednostiZaZanimacijuLeptir() {
		int currentRandomNumber = UnityEngine.Random.Range(0, 100);
		zanimacijaUTokuLeptir = true;
		timeOfAnimationZanimacijeLeptir = 0f;
		protekloVremeOdPrethodneZanimacijeLeptir = 0f;
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (currentRandomNumber < MAX_BROJ_ZVEZDICA_PO_POENU) {
            redniBrojZanimacijeLeptir = 1;
            protekloVremeNakonPromeneSmeraLeptira = 0f;
            pocetnaPozicijaXZanimacijeLeptir = 1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0f;
            trenutnaPozicijaXZanimacijeLeptir = 1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0f;
            krajnjaPozicijaXZanimacijeLeptir = -1300f;
            krajnjaPozicijaYZanimacijeLeptir = 0f;

            zanimacijaLeptir.SetActive(true);
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        }

        if (currentRandomNumber >= MAX_BROJ_ZVEZDICA_PO_POENU) {
            redniBrojZanimacijeLeptir = 2;
            protekloVremeNakonPromeneSmeraLeptira = 0f;
            pocetnaPozicijaXZanimacijeLeptir = -1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0f;
            trenutnaPozicijaXZanimacijeLeptir = -1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0f;
            krajnjaPozicijaXZanimacijeLeptir = 1300f;

            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        }
    }

	/// <summary>
	/// Adds frame time to the time since the last butterfly. Once it reaches
	/// vremeNakonKogaSePojavljujeZanimacijaLeptir, a flight starts, and the start resets that
	/// timer.
	/// </summary>
	public void PuniZanimacijuLeptir() {

		protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
		if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir) {
			PostaviPocetneVrednostiZaZanimacijuLeptir();
			zanimacijaUTokuLeptir = true;
		}
	}

	/// <summary>
	/// Horizontal position is linear over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR. Vertically,
	/// every 0.3 seconds a new target is chosen, offset from the current height by between -40 and
	/// -40+MAX_PROMENA_VISINE_LETA_LEPTIRA, and the butterfly moves toward it linearly. Example:
	/// with a maximum of 80 the target lies within ±40. Scale is recomputed on every call, so zoom
	/// changes apply mid-flight.
	/// </summary>
	public void AnimirajZanimacijuLeptir() {
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

		if (zanimacijaUTokuLeptir) {

			if (redniBrojZanimacijeLeptir == 1) {
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;


				// The new vertical segment starts from the current height so the path has no jump.
				if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f) {
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40f + 1f * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0f;

				}

				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

				zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
				zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

				// When the flight time is used up, the object is hidden and the butterfly
				// variables are reinitialised.
				if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0f;
					zanimacijaLeptir.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}

			// Same motion as flight 1, applied to the blue object.
			if (redniBrojZanimacijeLeptir == 2) {
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;


				if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f) {
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40f + 1f * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0f;

				}

				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

				zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
				zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

				if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0f;
					zanimacijaLeptirBlue.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
		}

	}

	/// <summary>
	/// Reinitialises the butterfly variables first, then hides both objects and places them at the
	/// position and scale that this reinitialisation leaves.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir() {
		InicijalizujPromenljiveZaZanimacijuLeptir();
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
	}

	/// <summary>
	/// Adds frame time to the hint charge and keeps the hint hidden until the charge reaches
	/// UKUPNO_VREME_PUNJENJA_HINT. The charge is then capped at that maximum, and the button image
	/// fill shows progress from 0 to 1. Example: halfway through the charge time the fill is 0.5.
	/// </summary>
	public void PuniHint() {
		trenutnoVremePunjenjaHint += Time.deltaTime;
		if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
			hintHint.SetActive(false);
		else
			hintHint.SetActive(true);
		if (trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT) trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		float fillAmountHint = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
		buttonZaHint.image.fillAmount = fillAmountHint;

	}
}
