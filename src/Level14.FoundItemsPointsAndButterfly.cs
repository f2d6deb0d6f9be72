using UnityEngine;
using UnityEngine.UI;

public partial class Level14 : MonoBehaviour
{
	public void MouseNotOver ()
	{
		// The zoom button has four sprites: index 0/1 are idle/hovered when not zoomed, 2/3 the
		// same pair when zoomed, so adding 2 selects the zoomed pair.
		int pomeranje = 0; if (zumiranjeUkljuceno == true) { pomeranje = 2; }

		backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer> ().sprite;
		zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [pomeranje].GetComponent<SpriteRenderer> ().sprite;
		hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer> ().sprite;
	}

	public bool MouseOverZoomIn (GameObject dugme)
	{
		int pomeranje = 0; if (zumiranjeUkljuceno == true) { pomeranje = 2; }

		bool rezultat = false;

		// Hovering the zoom button shows its highlighted sprite and forces the other two buttons
		// back to idle; any other object leaves every sprite unchanged and returns false.
		if (zoomIn == dugme)
		{
			zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [pomeranje+1].GetComponent<SpriteRenderer> ().sprite;
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer> ().sprite;
			hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer> ().sprite;
			rezultat = true;
		}

		return rezultat;
	}

	public void MouseNotOverZoomIn ()
	{
		int pomeranje = 0; if (zumiranjeUkljuceno == true) { pomeranje = 2; }

		backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer> ().sprite;
		zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [pomeranje].GetComponent<SpriteRenderer> ().sprite;
		hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer> ().sprite;
	}

	public int PritisnutoDugme (GameObject objekat)
	{
		// Returns -10 when nothing clickable was hit, 101 for the hint (only if the room still has
		// one), 102 for zoom, 109 for back to menu, or the item index. Later checks overwrite
		// earlier ones, so an item match wins over a button match.
		int rezultat = -10;

		if (hintHint == objekat && DaLiPostojiHintUProstoriji () == true) { rezultat = 101; }

		if (backToMainMenu == objekat) { rezultat = 109; }
		if (zoomIn == objekat) { rezultat = 102; }

		for (int i=0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			// An item counts only if it is on the current player's search list (flag 1) and not
			// yet found (flag 0); a clicked item that is already found or not sought falls through
			// to the earlier result.
			if (predmeti [i] == objekat && currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) 
			{
				rezultat = i;
			}
		}

		return rezultat;
	}

	public void PostaviParametreZaPocetakAnimacije (int i, bool cheatOn)
	{
		bool vaziZaCheat = cheatOn;

		// The item is marked found at once, so a second click during its animation is rejected by
		// PritisnutoDugme.
		currentPlayerDaLiJeNadjenDatiPredmet [i] = 1;

		int brojacIspisa = -1;
		int keepTrack = -1;

		// ispisPredmeta only holds the sought items, so the item's label slot is the number of
		// sought items up to and including i, minus one. Example: sought flags 1,0,1,1 and i = 3
		// give keepTrack 2, the third label.
		for (int k = 0; k <= i; k++) 
		{
			if (currentPlayerDaLiSeTraziDatiPredmet [k] == 1)
			{
				keepTrack = keepTrack + 1;
			}
		}

		brojacIspisa=keepTrack;

		if (vaziZaCheat == true) 
		{
			// With the cheat used, the label stays visible but turns red and the cheat circle
			// around item i is hidden; a normal find makes the label fully transparent.
			ispisPredmeta [brojacIspisa].color = new Color (1.0f, 0.0f, 0.0f, 1.0f);
			krugZaVaranje [i].SetActive (false);
		}

		if (vaziZaCheat == false) 
		{
			ispisPredmeta [brojacIspisa].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}

		animiranjeNadjenogPredmeta = true;
		animacija1UToku [i] = true;
		timeOfAnimation1 [i] = 0.0f;
		// Phase 1 always starts from the resting scale, which is the current zoom factor.
		predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
	}

	public void AnimirajNadjenePredmete()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			if (animacija1UToku [i] == true || animacija2UToku[i] == true)
			{
				// Animating items are drawn at sorting order 100 so they sit above the others;
				// resting items use their own index as order.
				predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
			}

			else
			{
				predmeti[i].GetComponent<Renderer>().sortingOrder = i;
			}

			if (animacija1UToku [i] == true)
			{
				timeOfAnimation1 [i] += Time.deltaTime;
				if (timeOfAnimation1 [i] > UKUPNO_VREME_ANIMIRANJA_1)
				{
					timeOfAnimation1 [i] = 0.0f;
					animacija1UToku [i] = false;

					// Animacija 2 pocetak

					animacija2UToku [i] = true;
					timeOfAnimation2 [i] = 0.0f;
					// The phase 2 block below runs in this same pass because animacija2UToku was
					// just set, so this scale is overwritten in the same frame by the shrink
					// formula.
					float currScale = (1.0f*vrednostZumiranja);
					predmeti[i].transform.localScale = new Vector3 (currScale, currScale, 1.0f);
				}
				else
				{
					// Phase 1 grows the scale linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1
					// (times zoom) over UKUPNO_VREME_ANIMIRANJA_1. Example: halfway through with a
					// 0.5 increase and zoom 1, the scale is 1.25.
					float currScale = ((1.0f + PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1 [i] / UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranja);
					predmeti [i].transform.localScale = new Vector3 (currScale, currScale, 1.0f);
				}
			}

			if (animacija2UToku [i] == true)
			{
				timeOfAnimation2 [i] += Time.deltaTime;
				if (timeOfAnimation2 [i] > UKUPNO_VREME_ANIMIRANJA_2)
				{
					timeOfAnimation2 [i] = 0.0f;
					animacija2UToku [i] = false;

					timeOfAnimation1 [i] = 0.0f;

					// At the end of phase 2 the item is hidden and its scale restored, then its
					// point label starts; its rotation is left as it was.
					predmeti [i].SetActive (false);
					predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);

					// Animacija Poena pocetak

					PostaviParametreZaPocetakAnimacijePoena(i);
				}
				else
				{
					float currScale;

					// Phase 2 starts from the largest phase 1 scale and shrinks linearly to zero
					// while spinning at 1500 degrees per second. Example: halfway through phase 2
					// the scale is half the peak and the item has turned 1500 × elapsed seconds.
					float scaleNajvece=((1.0f+PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranja);

					currScale = (scaleNajvece - ((scaleNajvece)*timeOfAnimation2 [i] / UKUPNO_VREME_ANIMIRANJA_2));

					predmeti[i].transform.localScale = new Vector3(currScale, currScale, 1.0f);

					float currRotationDeg = timeOfAnimation2 [i]*1500;
					predmeti[i].transform.localEulerAngles = new Vector3 (0.0f, 0.0f, currRotationDeg);
				}
			}
		}

		// The global flag is rebuilt from every item so it stays true while any item is in either
		// phase.
		animiranjeNadjenogPredmeta = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			if (animacija1UToku [i] == true)
			{
				animiranjeNadjenogPredmeta = true;
			}

			if (animacija2UToku [i] == true)
			{
				animiranjeNadjenogPredmeta = true;
			}
		}
	}

	public void PostaviParametreZaPocetakAnimacijePoena (int i)
	{
		animiranjePoena = true;
		animiranjeZvezdicaPoen = true;

		animacijaUTokuPoeni [i] = true;
		timeOfAnimationPoeni [i] = 0.0f;
		// Star storage is flat: item i owns a block of MAX_BROJ_ZVEZDICA_PO_POENU slots starting
		// at MAX_BROJ_ZVEZDICA_PO_POENU * i, and the first slot is filled right away.
		prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
		prikazPoena [i].SetActive (true);

		animacijaUTokuZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
		timeOfAnimationZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.0f;

		// The gap before the next star is the minimum pause plus a random 0 to 0.1 seconds.
		timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = Random.Range(0.0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

		timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0.0f;
		indexRednogBrojaZvezdice [i] = 0;

		// Each star gets a random size factor between 0.3 and 0.6 of the zoom scale.
		scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + Random.Range (0.0f, 0.3f);

		// Stars appear within 20 units left or right of the point label and up to 20 units below
		// it, never above.
		aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen [i] + Random.Range (-20.0f, 20.0f);
		aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen [i] + Random.Range (-20.0f, 0.0f);

		ZVEZDICA_POEN_ALPHA [MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1.0f;

		prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive (true);

		prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);
		prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranja * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);
	}

	public void DodeliNedodeljenePoene()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			// Adds the points of every item still in phase 1, phase 2 or the point flight, so
			// points are not lost when the sequences are cut short. Each item is in at most one of
			// these stages at a time, so it is counted once. It must run before the reset below,
			// which clears these flags.
			if (animacijaUTokuPoeni [i] == true || animacija1UToku [i] == true || animacija2UToku [i] == true)
			{
				currentPlayerBrojPoena += brojPoenaPredmeta [i];
			}
		}
	}

	public void AnimirajPoene()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			if (animacijaUTokuPoeni [i] == true)
			{
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
			}

			else
			{
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
			}

			if (animacijaUTokuPoeni [i] == true)
			{
				timeOfAnimationPoeni [i] += Time.deltaTime;

				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] += Time.deltaTime;

				// On arrival the item's points are added to the score only now, the label is
				// hidden and the score pulse starts unless one is already running.
				if (timeOfAnimationPoeni [i] > vremeAnimiranjaPoena[i])
				{
					timeOfAnimationPoeni [i] = 0.0f;
					animacijaUTokuPoeni [i] = false;
					prikazPoena [i].SetActive (false);

					currentPlayerBrojPoena += brojPoenaPredmeta[i];
					textScore.text = System.Convert.ToString (currentPlayerBrojPoena);
					if (animiranjeScore == false) { PostaviParametreZaPocetakAnimacijeScore (); }
				}

				else
				{
					// The point label moves in a straight line from its start position to the
					// fixed score position (-647, 534), linearly over vremeAnimiranjaPoena[i].
					// Example: halfway through it is at the midpoint of the two positions.
					float koordinataXKrajnje = -647.0f, koordinataXPocetne = aktuelnaPozicijaXPoen[i];
					float koordinataYKrajnje = 534.0f, koordinataYPocetne = aktuelnaPozicijaYPoen[i];

					float aktuelnaX = koordinataXPocetne + (koordinataXKrajnje - koordinataXPocetne)*(timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
					float aktuelnaY = koordinataYPocetne + (koordinataYKrajnje - koordinataYPocetne)*(timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

					prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
					prikazPoena [i].transform.localPosition = new Vector3 (aktuelnaX, aktuelnaY, 1.0f);

					// A new star is dropped when the random gap has passed; it is placed around
					// the label's position computed this frame, so the stars form a trail behind
					// it.
					if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i])
					{
						// ispustanje nove zvezdice 

						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0.0f;

						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = Random.Range(0.0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

						indexRednogBrojaZvezdice [i] = indexRednogBrojaZvezdice [i] + 1;

						// The per-item star index stops at 49, so an item uses at most the slots
						// MAX_BROJ_ZVEZDICA_PO_POENU * i through MAX_BROJ_ZVEZDICA_PO_POENU * i +
						// 49; later drops skip the rest of this item's pass.
						if (indexRednogBrojaZvezdice[i]>49) {continue;}

						scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range (0.0f, 0.3f);

						animacijaUTokuZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = true;

						aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = aktuelnaX + Random.Range (-20.0f, 20.0f);
						aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = aktuelnaY + Random.Range (-20.0f, 0.0f);

						ZVEZDICA_POEN_ALPHA [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = 1.0f;

						prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].SetActive (true);

						prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f);
						prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], vrednostZumiranja * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f);
					}
				}
			}
		}

		animiranjePoena = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			if (animacijaUTokuPoeni [i] == true)
			{
				animiranjePoena = true;
			}
		}
	}

	public void AnimirajZvezdicePoena()
	{
		// All 3000 star slots are scanned each frame whatever the number of items.
		for (int i = 0; i < 3000; i++) 
		{
			if (animacijaUTokuZvezdicaPoen [i] == true)
			{
				timeOfAnimationZvezdicaPoen [i] += Time.deltaTime;
				// Each star lives 2 seconds and is then hidden, with its alpha reset to 1 for the
				// next use of the slot.
				if (timeOfAnimationZvezdicaPoen [i] > 2.0f)
				{
					timeOfAnimationZvezdicaPoen [i] = 0.0f;
					animacijaUTokuZvezdicaPoen [i] = false;
					prikazZvezdicaPoen [i].SetActive (false);

					ZVEZDICA_POEN_ALPHA [i] = 1.0f;
				}

				else
				{
					// Alpha fades linearly from 1 to 0 over the 2 seconds while the star sinks 10
					// units per second from its drop point. Example: at 0.5 s the alpha is 0.75
					// and the star is 5 units lower.
					ZVEZDICA_POEN_ALPHA [i] = 1.0f - timeOfAnimationZvezdicaPoen [i] / 2.0f;
					if (ZVEZDICA_POEN_ALPHA [i] < 0.0f) {ZVEZDICA_POEN_ALPHA [i] = 0.0f;}

					float xKoordinataPrikazaZvezdice = aktuelnaPozicijaXZvezdicaPoen [i];
					float yKoordinataPrikazaZvezdice = aktuelnaPozicijaYZvezdicaPoen [i] - 10.0f * timeOfAnimationZvezdicaPoen [i];

					prikazZvezdicaPoen[i].transform.localPosition = new Vector3 (xKoordinataPrikazaZvezdice, yKoordinataPrikazaZvezdice, 1.0f);

					prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdicaPoen [i], vrednostZumiranja * scaleZvezdicaPoen [i], 1.0f);

					// Reading Renderer.material gives each star renderer its own material
					// instance, so the fades do not affect one another.
					prikazZvezdicaPoen [i].GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA [i]);
				}
			}
		}

		animiranjeZvezdicaPoen = false;
		for (int i = 0; i < 3000; i++) 
		{
			if (animacijaUTokuZvezdicaPoen [i] == true)
			{
				animiranjeZvezdicaPoen = true;
			}
		}
	}

	/// <summary>
	/// Cancels every found-item, point, star and score animation and restores resting scales and
	/// timers. Item objects are rescaled but neither hidden nor un-rotated here, and no points are
	/// added, so DodeliNedodeljenePoene must be called first if they are to count.
	/// </summary>
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
	{
		// NadjeniPredmet

		animiranjeNadjenogPredmeta = false;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			animacija1UToku [i] = false;
			animacija2UToku [i] = false;
			timeOfAnimation1 [i] = 0.0f;
			timeOfAnimation2 [i] = 0.0f;
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
		}

		// Poeni 

		animiranjePoena = false;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni [i] = 0.0f;
			prikazPoena [i].SetActive (false);
			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
		}

		// ZvezdicePoena

		animiranjeZvezdicaPoen = false;

		for (int i=0; i < 3000; i++) 
		{
			timeOfAnimationZvezdicaPoen [i] = 0.0f;
			animacijaUTokuZvezdicaPoen[i] = false;
			prikazZvezdicaPoen[i].SetActive (false);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0.0f;
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = 0.0f;
			indexRednogBrojaZvezdice [i] = 0;
		}

		// Score

		animiranjeScore = false;
		timeOfAnimationScore = 0.0f;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			animacijaUTokuPoeni [i] = false;
			timeOfAnimationPoeni [i] = 0.0f;

			// The score text returns to font size 40 at the end of a pulse and on a forced reset.
			textScore.fontSize = 40;
		}
	}

	public void PostaviParametreZaPocetakAnimacijeScore()
	{
		animiranjeScore = true;
		timeOfAnimationScore = 0.0f;
	}

	public void AnimirajScore()
	{
		if (animiranjeScore == true)
		{
			timeOfAnimationScore += Time.deltaTime;

			if (timeOfAnimationScore > 0.5f)
			{
				timeOfAnimationScore = 0.0f;
				animiranjeScore = false;

				textScore.fontSize = 40;
			}

			else
			{
				// The pulse lasts 0.5 s and scales the font by 1 + 0.5·sin(π·t/0.5). Example: at t
				// = 0.25 the factor peaks near 1.5, and it is back to 1 at t = 0.5.
				float koeficijentUvecanja=1.0f+0.5f*Mathf.Sin(3.14f*timeOfAnimationScore/ 0.5f);

				textScore.fontSize = (int)(koeficijentUvecanja* SCORE_VELICINA_FONTA);
			}
		}
	}

	public void SmanjujVreme()
	{
		// In relaxed mode (flag 1) no time is counted; otherwise the clock runs only while the
		// level is not completed.
		if (currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = "  RELAXED";
		}

		else if (LevelCompleted () == false) 
		{
			currentPlayerFloatPreostaloVreme -= Time.deltaTime;

			// The float timer is truncated to whole seconds and shown as MM:SS digit by digit.
			// Example: 125.7 becomes 125, that is 2 minutes and 5 seconds, shown as "02:05".
			currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

			int brojMinuta = currentPlayerPreostaloVreme / 60;
			int brojSekundi = currentPlayerPreostaloVreme % 60;
			int cifra3 = brojSekundi % 10;
			int cifra2 = brojSekundi / 10;
			int cifra1 = brojMinuta % 10;
			int cifra0 = brojMinuta / 10;
			textTime.text = "Time:   " + System.Convert.ToString (cifra0) + System.Convert.ToString (cifra1) + ":" + System.Convert.ToString (cifra2) + System.Convert.ToString (cifra3);
		}
	}

	public void PostaviPocetneVrednostiZaZanimacijuLeptir()
	{
		int slucajniBroj = Random.Range (0, 100);

		// Starting a flight also resets the time since the previous flight, so
		// PuniZanimacijuLeptir waits a full interval again before the next one.
		zanimacijaUTokuLeptir = true;
		timeOfAnimationZanimacijeLeptir = 0.0f;
		protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;

		scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;

		// slucajniBroj is 0 to 99, so MAX_BROJ_ZVEZDICA_PO_POENU also sets the odds out of 100 that the first
		// butterfly flies right to left. Otherwise the blue one flies left to right.
		if (slucajniBroj < MAX_BROJ_ZVEZDICA_PO_POENU )
		{
			redniBrojZanimacijeLeptir = 1;

			protekloVremeNakonPromeneSmeraLeptira = 0.0f;

			pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
			pocetnaPozicijaYZanimacijeLeptir = 0.0f;
			trenutnaPozicijaXZanimacijeLeptir = 1300.0f;
			trenutnaPozicijaYZanimacijeLeptir = 0.0f;
			krajnjaPozicijaXZanimacijeLeptir = -1300.0f;
			krajnjaPozicijaYZanimacijeLeptir = 0.0f;

			zanimacijaLeptir.SetActive (true);
			zanimacijaLeptir.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
			zanimacijaLeptir.transform.localScale = new Vector3 (scaleLeptir, scaleLeptir, 1.0f);
		}

		if (slucajniBroj >= MAX_BROJ_ZVEZDICA_PO_POENU)
		{
			// Case 2 flies the blue butterfly from -1300 to 1300 and leaves the vertical end
			// position as it was; it is replaced on the first 0.3 s step.
			redniBrojZanimacijeLeptir = 2;

			protekloVremeNakonPromeneSmeraLeptira = 0.0f;

			pocetnaPozicijaXZanimacijeLeptir = -1300.0f;
			pocetnaPozicijaYZanimacijeLeptir = 0.0f;
			trenutnaPozicijaXZanimacijeLeptir = -1300.0f;
			trenutnaPozicijaYZanimacijeLeptir = 0.0f;
			krajnjaPozicijaXZanimacijeLeptir = 1300.0f;

			zanimacijaLeptirBlue.SetActive (true);
			zanimacijaLeptirBlue.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
			zanimacijaLeptirBlue.transform.localScale = new Vector3 (scaleLeptir, scaleLeptir, 1.0f);
		}
	}

	public void PuniZanimacijuLeptir()
	{
		protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
		// Once the time since the previous flight reaches
		// vremeNakonKogaSePojavljujeZanimacijaLeptir, a new flight is set up.
		if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir)
		{
			PostaviPocetneVrednostiZaZanimacijuLeptir ();
			zanimacijaUTokuLeptir = true;
		}
	}

	public void AnimirajZanimacijuLeptir()
	{
		// The scale is recomputed every frame so the butterfly follows zoom changes mid-flight.
		scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;

		if (zanimacijaUTokuLeptir == true) 
		{
			if (redniBrojZanimacijeLeptir == 1) 
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;

				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				// Every 0.3 s a new vertical target is picked: the current height plus -40 plus a
				// random amount up to MAX_PROMENA_VISINE_LETA_LEPTIRA. Starting the new step from
				// the current height keeps the path continuous. Example: with a maximum of 80 each
				// step moves between 40 down and 40 up.
				if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f) 
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * Random.Range (0.0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));

					protekloVremeNakonPromeneSmeraLeptira = 0;
				}

				// X moves linearly across the whole flight time while Y moves linearly within the
				// current 0.3 s step. Example: from 1300 to -1300, halfway through the flight X is
				// 0.
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

				zanimacijaLeptir.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
				zanimacijaLeptir.transform.localScale = new Vector3 (scaleLeptir, scaleLeptir, 1.0f);

				// When the flight time is used up the butterfly is hidden and the flight variables
				// are reinitialised.
				if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) 
				{
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0.0f;
					zanimacijaLeptir.SetActive (false);

					InicijalizujPromenljiveZaZanimacijuLeptir ();
				}
			}

			// Same movement as case 1, applied to the blue butterfly.
			if (redniBrojZanimacijeLeptir == 2) 
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;

				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f) 
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * Random.Range (0.0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));

					protekloVremeNakonPromeneSmeraLeptira = 0;
				}

				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

				zanimacijaLeptirBlue.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
				zanimacijaLeptirBlue.transform.localScale = new Vector3 (scaleLeptir, scaleLeptir, 1.0f);

				if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0.0f;
					zanimacijaLeptirBlue.SetActive (false);


					InicijalizujPromenljiveZaZanimacijuLeptir ();
				}
			}
		}
	}

	public void NasilnoOkoncajZanimacijuLeptir()
	{
		// After reinitialising, both butterflies are hidden and given whatever position and scale
		// the fields now hold.
		InicijalizujPromenljiveZaZanimacijuLeptir ();

		zanimacijaLeptir.SetActive (false);
		zanimacijaLeptirBlue.SetActive (false);

		zanimacijaLeptir.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);

		zanimacijaLeptir.transform.localScale = new Vector3 (scaleLeptir, scaleLeptir, 1.0f);
		zanimacijaLeptirBlue.transform.localScale = new Vector3 (scaleLeptir, scaleLeptir, 1.0f);
	}

	public void PuniHint()
	{
		// The hint button stays hidden until the fill time reaches UKUPNO_VREME_PUNJENJA_HINT and
		// is shown from then on.
		trenutnoVremePunjenjaHint+=Time.deltaTime;

		if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
		{
			hintHint.SetActive (false);
		}

		else
		{
			hintHint.SetActive (true);
		}

		// Clamping keeps the timer at the full value, so the fill never goes past 1.
		if (trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT)
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}

		// The gauge fill is the elapsed fraction in 0 to 1. Example: 15 s of a 30 s refill gives
		// 0.5.
		float currProcenatPunjenostiHint=trenutnoVremePunjenjaHint/UKUPNO_VREME_PUNJENJA_HINT;

		buttonZaHint.image.fillAmount = currProcenatPunjenostiHint;
	}
}
