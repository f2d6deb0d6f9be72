/*
 * Resets the level's zoom view and runs three in-level overlay menus: a leave-level prompt with
 * Yes and No buttons, a times-up screen with a Try Again button, and a level-finished screen with
 * a Continue button and star graphics. Each menu follows the same pattern: an Aktiviraj method
 * enables its objects and fills the text rows, a Zatamni method sets every color to transparent
 * black, a SetTime...ToZero call resets that menu's timer, and a fade method called once per frame
 * raises or lowers alpha over 0.25 seconds and returns true when done. Hover methods swap between
 * sprite 0 (normal) and sprite 1 (hover) of the mustra arrays, and press methods map a clicked
 * object to a small integer code. All three menus write the same textUMeniju rows and the same
 * slikaZaMenijeULevelu image, so activating one menu overwrites the text, font sizes and positions
 * set by another. The last method resets the counters and star slots used by the level-finished
 * score and time animation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;//radi prikazivanja teksta u level completed

public partial class Level13 : MonoBehaviour {

	/// <summary>
	/// Returns the scene to its unzoomed state: zoom factor 1, background centered at (0, 0), and
	/// every item, cheat circle and point label back at its fixed coordinates with scale 1.
	/// </summary>
	public void IskljuciZumiranje()
	{
		// Set before the loops below because every localScale written in this method reads
		// vrednostZumiranja, so all touched objects end at scale 1.
		vrednostZumiranja = 1;
		zumiranjeUkljuceno = false;
		
		
int indeksZumiranja = 0;

		// These helpers run before any transform is written, so the positions and scales set
		// further down are what this method leaves in place for the objects it touches.
		InicijalizujPromenljiveZaAnimaciju ();
		InicijalizujPromenljiveZaPoene ();
		PreuzmiPocetnePozicijePredmeta ();
		PostaviSkaliranjeIspisaPredmeta ();


		// The stored center values are reset along with the transform, keeping the recorded center
		// and the rendered background position in agreement.
		pozadinaCentarXOsa = 0;
		pozadinaCentarYOsa = 0;
		pozadina.transform.localPosition = new Vector3 (pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		
		// indeksZumiranja is always 0 here, so the zoom button gets sprite 0 of mustraZoomIn.
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksZumiranja].GetComponent<SpriteRenderer>().sprite;
		
		// Items return to their base coordinates from PREDMET_KOORDINATA_X/Y; the cheat circles
		// below use the same arrays, so each circle sits on the item with the same index.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X [i], PREDMET_KOORDINATA_Y [i], 1);
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			krugZaVaranje[i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X [i], PREDMET_KOORDINATA_Y [i], 1);
			krugZaVaranje[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		}

		// The loop count is fixed at 8 rather than taken from a constant, so zvezdicaZaHint must
		// hold at least 8 entries; every hint star is parked at (-927, -512).
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint[i].transform.localPosition = new Vector3( -927, -512, 1);
			zvezdicaZaHint[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		}

		// Point labels use their own coordinate arrays, POEN_KOORDINATA_X/Y, not the item
		// positions.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		// Fixed count of 3000: prikazZvezdicaPoen must have at least that many entries or this
		// loop throws IndexOutOfRangeException; all of them are stacked at the local origin.
		for (int i = 0; i < 3000; i++) {
			prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0, 0, 1);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
	}//kraj void IskljuciZumiranje()

///////////////
///////////////

	public bool MouseOverLeaveCurrentLevel(GameObject dugme)
	{
				bool misJeIznadDugmeta = false;

				// Hovering one button puts the other back to sprite 0. Index 1 is the hover sprite
				// and index 0 the normal one, so at most one button looks hovered. The result is
				// true only when dugme is one of the two buttons.
				if (leaveCurrentLevelYes == dugme) 
				{
					leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
					leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
					misJeIznadDugmeta = true;
				} //kraj if za leaveCurrentLevelYes.
				if (leaveCurrentLevelNo == dugme) 
				{
					leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
					leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
					misJeIznadDugmeta = true;
				} //kraj if za leaveCurrentLevelNo.
				


				return misJeIznadDugmeta;
	} //kraj funkcije MouseOverLeaveCurrentLevel

///////////////
	
	public void MouseNotOverLeaveCurrentLevel()
	{				
					// Puts both leave-level buttons back to their normal sprite, undoing whichever
					// hover state MouseOverLeaveCurrentLevel set.
					leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
					leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;

	} //kraj funkcije MouseNotOverLeaveCurrentLevel

///////////////

	public int PritisnutoDugmeLeaveCurrentLevel(GameObject dugme)
	{
		// 0 means dugme is neither button, 1 means Yes and 2 means No.
		int rezultat = 0;
		
		if(leaveCurrentLevelYes == dugme)
		{
			rezultat = 1;
		}//kraj if za leaveCurrentLevelYes.
		// Not an else-if: if both fields referenced the same object, this second check would
		// overwrite the 1 and the result would be 2.
		if (leaveCurrentLevelNo == dugme) 
		{
			rezultat = 2;
		}//kraj if za leaveCurrentLevelNo.
		
		return rezultat;
	}//kraj funkcije PritisnutoDugmeLeaveCurrentLevel
	
///////////////
	
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		// Must be called before a run of LevelFadeIn/LevelFadeOutLeaveCurrentLevel calls, because
		// both add to this same timer and never reset it themselves; without it a fade would start
		// partly or fully done.
		timeOfAnimationLeaveCurrentLevel = 0;
	}//kraj funkcije SetTimeOfAnimationLeaveCurrentLevelToZero()
	
///////////////
	
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiZavrsenuAnimaciju = false;
		
		// Time.deltaTime accumulates across calls, so this method is meant to be called once per
		// frame until it returns true.
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		
		// Linear ramp over 0.25 seconds. Example: with frames of 0.1 s the timer reads 0.1, 0.2,
		// 0.3 and alfa is 0.4, 0.8, then 1.2 clamped to 1.
		float alfa = timeOfAnimationLeaveCurrentLevel / 0.25f;
		if (alfa > 1) 
		{
			alfa = 1;
		}//kraj if
		
		float alphaTeksta = alfa;
		
		// Completion uses a strict greater-than, so a timer of exactly 0.25 gives alfa 1 but still
		// returns false; the next frame returns true.
		if (timeOfAnimationLeaveCurrentLevel > 0.25f) {
			vratiZavrsenuAnimaciju = true;
		}//kraj if
		
		// Renderers get (alfa, alfa, alfa, alfa), moving from transparent black at alfa 0 to
		// opaque white at alfa 1.
		leaveCurrentLevelPozadina.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		leaveCurrentLevelYes.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		leaveCurrentLevelNo.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		
		
		//postavljanje boje slova na poslednje zeljene vrednosti R,G,B,A
		float promenaBojeR = zavrsniColorNaslov.r * alfa;
		float promenaBojeG = zavrsniColorNaslov.g * alfa;
		float promenaBojeB = zavrsniColorNaslov.b * alfa;
		float promenaBojeA = zavrsniColorNaslov.a * alphaTeksta;
		// Row 0 is the title and fades toward zavrsniColorNaslov; each channel is scaled by alfa,
		// so at alfa 0.5 a target of (1, 0.8, 0, 1) is drawn as (0.5, 0.4, 0, 0.5).
		textUMeniju [0].color = new Color (promenaBojeR, promenaBojeG, promenaBojeB, promenaBojeA);
		
		// Every other row, from 1 up to UKUPAN_BROJ_REDOVA_U_MENIJU - 1, fades toward the body
		// color zavrsniKolorText; the values are recomputed on each pass although they do not
		// depend on br.
		for (int br=1; br < UKUPAN_BROJ_REDOVA_U_MENIJU; br++) 
		{
			promenaBojeR = zavrsniKolorText.r * alfa;
			promenaBojeG = zavrsniKolorText.g * alfa;
			promenaBojeB = zavrsniKolorText.b * alfa;
			promenaBojeA = zavrsniKolorText.a * alphaTeksta;
			textUMeniju [br].color = new Color (promenaBojeR, promenaBojeG, promenaBojeB, promenaBojeA);
		} //kraj for
		
		
		return vratiZavrsenuAnimaciju;
	}//kraj funkcije LevelFadeInLeaveCurrentLevel
	
///////////////
	
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiZavrsenuAnimaciju = false;
		
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		
		// Mirror of the fade-in ramp: with 0.1 s frames alfa goes 0.6, 0.2, then -0.2 clamped to
		// 0, and the third call returns true.
		float alfa = 1 - (timeOfAnimationLeaveCurrentLevel / 0.25f);
		if (alfa < 0) {
			alfa = 0;
		}//kraj if
		
		float alphaTeksta = alfa;
		
		if (timeOfAnimationLeaveCurrentLevel > 0.25f) {
			vratiZavrsenuAnimaciju = true;
		}//kraj if
		
		
		
		// At alfa 0 these colors are (0, 0, 0, 0), the same state ZatamniLeaveCurrentLevel sets,
		// so a finished fade-out matches the start point of a later fade-in.
		leaveCurrentLevelPozadina.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		leaveCurrentLevelYes.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		leaveCurrentLevelNo.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		
		//postavljanje boje slova na poslednje zeljene vrednosti R,G,B,A
		float promenaBojeR = zavrsniColorNaslov.r * alfa;
		float promenaBojeG = zavrsniColorNaslov.g * alfa;
		float promenaBojeB = zavrsniColorNaslov.b * alfa;
		float promenaBojeA = zavrsniColorNaslov.a * alfa;
		textUMeniju [0].color = new Color (promenaBojeR, promenaBojeG, promenaBojeB, promenaBojeA);
		
		for (int br=1; br < UKUPAN_BROJ_REDOVA_U_MENIJU; br++) 
		{
			promenaBojeR = zavrsniKolorText.r * alfa;
			promenaBojeG = zavrsniKolorText.g * alfa;
			promenaBojeB = zavrsniKolorText.b * alfa;
			promenaBojeA = zavrsniKolorText.a * alfa;
			textUMeniju [br].color = new Color (promenaBojeR, promenaBojeG, promenaBojeB, promenaBojeA);
		} //kraj for
		
		return vratiZavrsenuAnimaciju;
	}//kraj funkcije LevelFadeOutLeaveCurrentLevel

///////////////

	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
	{
		// Enabling objects leaves their material colors as they were, so calling
		// ZatamniLeaveCurrentLevel and resetting the timer before fading in is what makes the menu
		// start from transparent.
		leaveCurrentLevelPozadina.SetActive (true);
		leaveCurrentLevelYes.SetActive (true);
		leaveCurrentLevelNo.SetActive (true);

		slikaZaMenijeULevelu.SetActive (true);

		// stringoviZaLeaveCurrentLevel must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU strings;
		// index 0 is the title and gets fontSizeNaslov, and all other rows get fontSizeText.
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
			if(i==0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
			}
			
		}//kraj for

		// Indices 0 to 9 are written directly, so textUMeniju needs at least 10 entries; only the
		// title and two lines get their own positions, and rows 3 to 9 are placed at the local
		// origin.
		textUMeniju [0].transform.localPosition = new Vector3 (0, 150, 1); 
		textUMeniju [1].transform.localPosition = new Vector3 (0, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1); 
		textUMeniju [2].transform.localPosition = new Vector3 (0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1); 
		textUMeniju [3].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [4].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [5].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [6].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [7].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [8].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [9].transform.localPosition = new Vector3 (0, 0, 1); 

		
	} //kraj funkcije AktivirajLeaveCurrentLevel
	
///////////////

	public void DeaktivirajLeaveCurrentLevel()
	{
		// Turns off the objects AktivirajLeaveCurrentLevel enabled, including the shared menu
		// image; the text rows themselves are not deactivated here.
		leaveCurrentLevelPozadina.SetActive (false);
		leaveCurrentLevelYes.SetActive (false);
		leaveCurrentLevelNo.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
	} //kraj funkcije DeaktivirajLeaveCurrentLevel

///////////////

	public void ZatamniLeaveCurrentLevel()
	{
		// Sets every renderer and text row to fully transparent black, which is the alfa-0 start
		// point of LevelFadeInLeaveCurrentLevel.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0); 
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0); 

		for (int br=0; br < UKUPAN_BROJ_REDOVA_U_MENIJU; br++) 
		{
			textUMeniju[br].color = new Color(0, 0, 0, 0);
		}//kraj for
	}//kraj funkcije ZatamniLeaveCurrentLevel

///////////////

	public bool MouseOverTimesUp(GameObject dugme)
	{
		bool misJeIznadDugmeta = false;
		

		// There is only one button here, so no other sprite needs resetting, and a false result
		// leaves the sprite unchanged.
		if (timesUpTryAgain == dugme) 
		{
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		} //kraj if za timesUpTryAgain

		return misJeIznadDugmeta;
	} //kraj funkcije MouseOverTimesUp

///////////////////

	public void MouseNotOverTimesUp()
	{
		
		// Restores the normal sprite, which MouseOverTimesUp never does itself.
		timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [0].GetComponent<SpriteRenderer> ().sprite;
		
	} //kraj funkcije MouseNotOverTimesUp

///////////////////

	public int PritisnutoDugmeTimesUp(GameObject dugme)
	{
		// 0 means dugme is not the Try Again button, 1 means it was pressed.
		int rezultat = 0;
		

		if(timesUpTryAgain == dugme)
		{
			rezultat = 1;
		}//kraj if za timesUpTryAgain.

		return rezultat;
	}//kraj funkcije PritisnutoDugmeTimesUp

///////////////////

	public void SetTimeOfAnimationTimesUpToZero()
	{
		// Shared by LevelFadeInTimesUp and LevelFadeOutTimesUp, so it has to be reset before each
		// fade.
		timeOfAnimationTimesUp = 0;
	}//kraj funkcije SetTimeOfAnimationTimesUpToZero

///////////////////

	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiZavrsenuAnimaciju = false;
		
		timeOfAnimationTimesUp += Time.deltaTime;
		
		float alfa = timeOfAnimationTimesUp / 0.25f;
		if (alfa > 1) 
		{
			alfa = 1;
		}//kraj if
		
		float alphaTeksta = alfa;
		
		if (timeOfAnimationTimesUp > 0.25f) {
			vratiZavrsenuAnimaciju = true;
		}//kraj if
		
		// Only the background and the Try Again button are faded here; both text colors take alfa
		// directly as their alpha, the same value as alphaTeksta.
		timesUpPozadina.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		
		
		//postavljanje boje slova na poslednje zeljene vrednosti R,G,B,A
		float promenaBojeR = zavrsniColorNaslov.r * alfa;
		float promenaBojeG = zavrsniColorNaslov.g * alfa;
		float promenaBojeB = zavrsniColorNaslov.b * alfa;
		float promenaBojeA = zavrsniColorNaslov.a * alfa;
		textUMeniju [0].color = new Color (promenaBojeR, promenaBojeG, promenaBojeB, promenaBojeA);
		
		for (int br=1; br < UKUPAN_BROJ_REDOVA_U_MENIJU; br++) 
		{
			promenaBojeR = zavrsniKolorText.r * alfa;
			promenaBojeG = zavrsniKolorText.g * alfa;
			promenaBojeB = zavrsniKolorText.b * alfa;
			promenaBojeA = zavrsniKolorText.a * alfa;
			textUMeniju [br].color = new Color (promenaBojeR, promenaBojeG, promenaBojeB, promenaBojeA);
		} //kraj for
		
		
		return vratiZavrsenuAnimaciju;
	}//kraj funkcije LevelFadeInTimesUp

///////////////////

	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiZavrsenuAnimaciju = false;
		
		timeOfAnimationTimesUp += Time.deltaTime;
		
		float alfa = 1 - (timeOfAnimationTimesUp / 0.25f);
		if (alfa < 0) {
			alfa = 0;
		}//kraj if
		
		float alphaTeksta = alfa;
		
		if (timeOfAnimationTimesUp > 0.25f) {
			vratiZavrsenuAnimaciju = true;
		}//kraj if
		
		
		
		timesUpPozadina.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		
		//postavljanje boje slova na poslednje zeljene vrednosti R,G,B,A
		float promenaBojeR = zavrsniColorNaslov.r * alfa;
		float promenaBojeG = zavrsniColorNaslov.g * alfa;
		float promenaBojeB = zavrsniColorNaslov.b * alfa;
		float promenaBojeA = zavrsniColorNaslov.a * alfa;
		textUMeniju [0].color = new Color (promenaBojeR, promenaBojeG, promenaBojeB, promenaBojeA);
		
		for (int br=1; br < UKUPAN_BROJ_REDOVA_U_MENIJU; br++) 
		{
			promenaBojeR = zavrsniKolorText.r * alfa;
			promenaBojeG = zavrsniKolorText.g * alfa;
			promenaBojeB = zavrsniKolorText.b * alfa;
			promenaBojeA = zavrsniKolorText.a * alfa;
			textUMeniju [br].color = new Color (promenaBojeR, promenaBojeG, promenaBojeB, promenaBojeA);
		} //kraj for
		
		return vratiZavrsenuAnimaciju;
	}//kraj funkcije LevelFadeOutTimesUp

///////////////////

	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) 
	{
		// The three objects enabled here are the ones DeaktivirajTimesUp turns off again.
		timesUpPozadina.SetActive (true);
		timesUpTryAgain.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
		
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju[i].text = stringoviZaTimesUp[i];
			if(i==0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
			}
			
		}//kraj for
		
		// Layout for the times-up screen: title at y 200, then rows 1 to 4 stepping down (row 1 at
		// TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, then 60, -20, -80); rows 5 to 9 sit at the origin.
		textUMeniju [0].transform.localPosition = new Vector3 (0, 200, 1); 
		textUMeniju [1].transform.localPosition = new Vector3 (0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1); 
		textUMeniju [2].transform.localPosition = new Vector3 (0, 60, 1); 
		textUMeniju [3].transform.localPosition = new Vector3 (0, -20, 1); 
		textUMeniju [4].transform.localPosition = new Vector3 (0, -80, 1); 
		textUMeniju [5].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [6].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [7].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [8].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [9].transform.localPosition = new Vector3 (0, 0, 1); 
		
	} //kraj funkcije AktivirajTimesUp

///////////////////

	public void DeaktivirajTimesUp() 
	{
		
		timesUpPozadina.SetActive (false);
		timesUpTryAgain.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
	} //kraj funkcije DeaktivirajTimesUp

///////////////////

	public void ZatamniTimesUp()
	{
		// Zeroes the same two renderers and all text rows that LevelFadeInTimesUp later raises
		// from alfa 0.
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		
		for (int br=0; br < UKUPAN_BROJ_REDOVA_U_MENIJU; br++) 
		{
			textUMeniju[br].color = new Color(0, 0, 0, 0);
		}//kraj for
	}//kraj funkcije ZatamniTimesUp

///////////////////

	public bool MouseOverLevelFinished(GameObject dugme)
	{
		bool misJeIznadDugmeta = false;
		
		
		// A false result leaves the Continue sprite as it was; MouseNotOverLevelFinished restores
		// sprite 0.
		if (levelFinishedContinue == dugme) 
		{
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		} //kraj if za levelFinishedContinue
		
		return misJeIznadDugmeta;
	} //kraj funkcije MouseOverLevelFinished

///////////////////

	public void MouseNotOverLevelFinished()
	{
		
		levelFinishedContinue.GetComponent<SpriteRenderer> ().sprite = mustraLevelFinishedContinue [0].GetComponent<SpriteRenderer> ().sprite;
		
	} //kraj funkcije MouseNotOverLevelFinished

///////////////////

	public int PritisnutoDugmeLevelFinished(GameObject dugme)
	{
		// 0 means dugme is not the Continue button, 1 means it was pressed.
		int rezultat = 0;
		
		
		if(levelFinishedContinue == dugme)
		{
			rezultat = 1;
		}//kraj if za levelFinishedContinue.
		
		return rezultat;
	}//kraj funkcije PritisnutoDugmeLevelFinished

///////////////////

	public void SetTimeOfAnimationLevelFinishedToZero()
	{
		// One timer serves LevelFadeInLevelFinished, LevelFadeInLevelFinishedContinueButton and
		// LevelFadeOutLevelFinished, so it has to be reset before each of them starts.
		timeOfAnimationLevelFinished = 0;
	}//kraj funkcije SetTimeOfAnimationLevelFinishedToZero

///////////////////
	
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiZavrsenuAnimaciju = false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		
		float alfa = timeOfAnimationLevelFinished / 0.25f;
		if (alfa > 1) 
		{
			alfa = 1;
		}//kraj if
		
		float alphaTeksta = alfa;
		
		if (timeOfAnimationLevelFinished > 0.25f) {
			vratiZavrsenuAnimaciju = true;
		}//kraj if
		
		// The fade-in covers the background, the three ghost stars and the counter text, but not
		// zvezdica1Velika to zvezdica3Velika or the Continue button, which has its own fade below.
		levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		
		zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		// textLevelCompleted is a UI Text, so its color is set through the Text component rather
		// than through a material.
		textLevelCompleted.GetComponent<Text> ().color = new Color (alfa, alfa, alfa, alphaTeksta);

		//postavljanje boje slova na poslednje zeljene vrednosti R,G,B,A
		float promenaBojeR = zavrsniColorNaslov.r * alfa;
		float promenaBojeG = zavrsniColorNaslov.g * alfa;
		float promenaBojeB = zavrsniColorNaslov.b * alfa;
		float promenaBojeA = zavrsniColorNaslov.a * alphaTeksta;
		textUMeniju [0].color = new Color (promenaBojeR, promenaBojeG, promenaBojeB, promenaBojeA);
		
		for (int br=1; br < UKUPAN_BROJ_REDOVA_U_MENIJU; br++) 
		{
			promenaBojeR = zavrsniKolorText.r * alfa;
			promenaBojeG = zavrsniKolorText.g * alfa;
			promenaBojeB = zavrsniKolorText.b * alfa;
			promenaBojeA = zavrsniKolorText.a * alphaTeksta;
			textUMeniju [br].color = new Color (promenaBojeR, promenaBojeG, promenaBojeB, promenaBojeA);
		} //kraj for
		
		
		return vratiZavrsenuAnimaciju;
	}//kraj funkcije LevelFadeInLevelFinished

///////////////////

	public bool LevelFadeInLevelFinishedContinueButton()
	{
		// Advances the same timeOfAnimationLevelFinished as the panel fade; if it is not reset
		// after LevelFadeInLevelFinished finishes, the timer is already past 0.25, so the button
		// appears at full alpha on the first call, which also returns true.
		bool vratiZavrsenuAnimaciju = false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		
		float alfa = timeOfAnimationLevelFinished / 0.25f;
		if (alfa > 1) 
		{
			alfa = 1;
		}//kraj if
		
		float alphaTeksta = alfa;
		
		if (timeOfAnimationLevelFinished > 0.25f) {
			vratiZavrsenuAnimaciju = true;
		}//kraj if
		
		levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		
		return vratiZavrsenuAnimaciju;
	}//kraj funkcije LevelFadeInLevelFinishedContinueButton

///////////////////

	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiZavrsenuAnimaciju = false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		
		float alfa = 1 - (timeOfAnimationLevelFinished / 0.25f);
		if (alfa < 0) {
			alfa = 0;
		}//kraj if
		
		float alphaTeksta = alfa;
		
		if (timeOfAnimationLevelFinished > 0.25f) {
			vratiZavrsenuAnimaciju = true;
		}//kraj if
		
		
		
		// The fade-out covers more than the fade-in: the solid big stars and the Continue button
		// are dimmed here too, so everything the level-finished screen shows reaches alfa 0
		// together.
		levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		
		zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);


		zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color (alfa, alfa, alfa, alphaTeksta);
		textLevelCompleted.GetComponent<Text> ().color = new Color (alfa, alfa, alfa, alphaTeksta);

		
		//postavljanje boje slova na poslednje zeljene vrednosti R,G,B,A
		float promenaBojeR = zavrsniColorNaslov.r * alfa;
		float promenaBojeG = zavrsniColorNaslov.g * alfa;
		float promenaBojeB = zavrsniColorNaslov.b * alfa;
		float promenaBojeA = zavrsniColorNaslov.a * alphaTeksta;
		textUMeniju [0].color = new Color (promenaBojeR, promenaBojeG, promenaBojeB, promenaBojeA);
		
		for (int br=1; br < UKUPAN_BROJ_REDOVA_U_MENIJU; br++) 
		{
			promenaBojeR = zavrsniKolorText.r * alfa;
			promenaBojeG = zavrsniKolorText.g * alfa;
			promenaBojeB = zavrsniKolorText.b * alfa;
			promenaBojeA = zavrsniKolorText.a * alphaTeksta;
			textUMeniju [br].color = new Color (promenaBojeR, promenaBojeG, promenaBojeB, promenaBojeA);
		} //kraj for
		
		return vratiZavrsenuAnimaciju;
	}//kraj funkcije LevelFadeOutLevelFinished

///////////////////

	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText) 
	{
		// Only the ghost stars are switched on here; the solid big stars and the score and time
		// stars are not enabled, although DeaktivirajLevelFinished turns them all off.
		levelFinishedPozadina.SetActive (true);
		levelFinishedContinue.SetActive (true);
		
		zvezdica1VelikaGhost.SetActive (true);
		zvezdica2VelikaGhost.SetActive (true);
		zvezdica3VelikaGhost.SetActive (true);

		// The counter text starts at "0" each time the screen is activated.
		textLevelCompleted.GetComponent<Text> ().text = "0";

		slikaZaTextLevelCompleted.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
		
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju[i].text = stringoviZaLevelFinished[i];
			if(i==0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
			}
			
		}//kraj for
		
		// Title at y 200 and row 1 offset left to (-160, 115); rows 2 to 9 are placed at the local
		// origin.
		textUMeniju [0].transform.localPosition = new Vector3 (0, 200, 1); 

		textUMeniju [1].transform.localPosition = new Vector3 (-160, 115, 1);
		textUMeniju [2].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [3].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [4].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [5].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [6].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [7].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [8].transform.localPosition = new Vector3 (0, 0, 1); 
		textUMeniju [9].transform.localPosition = new Vector3 (0, 0, 1); 
		
	} //kraj funkcije AktivirajLevelFinished

///////////////////

	public void DeaktivirajLevelFinished() 
	{
		levelFinishedPozadina.SetActive (false);
		levelFinishedContinue.SetActive (false);
		
		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);

		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);

		// Both star arrays are switched off up to their maximum counts, so stars left from an
		// earlier run of the level-finished animation are hidden.
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED ; i++)
		{
			zvezdicaScore[i].SetActive(false);
		}

		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED ; i++)
		{
			zvezdicaTime[i].SetActive(false);
		}

		slikaZaTextLevelCompleted.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
	} //kraj funkcije DeaktivirajLevelFinished

///////////////////

	public void ZatamniLevelFinished()
	{
		// Sets the solid and ghost stars, the counter text and every menu row to transparent
		// black, the alfa-0 start point of a fade-in.
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);


		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		textLevelCompleted.GetComponent<Text> ().color = new Color (0, 0, 0, 0);

		
		for (int br=0; br < UKUPAN_BROJ_REDOVA_U_MENIJU; br++) 
		{
			textUMeniju[br].color = new Color(0, 0, 0, 0);
		}//kraj for
	}//kraj funkcije ZatamniLevelFinished

///////////////////

	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
	{
		// The score-to-star animation starts running while the time one waits; the displayed score
		// and time start from the player's current points and remaining time.
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;

		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		// Running totals for the transfer start at zero, as do the indices of the last released
		// score and time stars.
		brojPoenaIgracaLevelCompleted = 0;
		ukupanPrebaceniBrojPoena = 0;
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		
		// Clears every per-frame wait slot: no wait timer running, no elapsed time and no points
		// queued for transfer.
		for (int i =0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) 
		{
			vremeCekanjaZaPrikazPoena[i] = 0;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		} //kraj for
		
		
		// Each score star slot starts opaque, idle, with a zero timer, at
		// (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544).
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED ; i++)
		{
			animacijaUTokuScoreLevelCompleted[i] = false;
			alphaZvezdiceIzScore[i] = 1;
			timeOfAnimationZvezdicaIzScore[i] = 0;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544;
		}//kraj for

		// Star 0 is shown and marked as animating straight away; its target,
		// (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40), is the only target this method sets.
		zvezdicaScore [0].SetActive(true);
		animacijaUTokuScoreLevelCompleted[0] = true;
		// The counter for releasing the next time star starts at 0.1.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;

		// Time-star slots start opaque, idle and with a zero timer at (697, 544).
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED ; i++)
		{
			animacijaUTokuTimeLevelCompleted[i] = false;
			alphaZvezdiceIzTime[i] = 1;
			timeOfAnimationZvezdicaIzTime[i] = 0;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544;
		}//kraj for

	}//kraj void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()

}
