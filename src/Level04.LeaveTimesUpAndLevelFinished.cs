/*
 * Runs three overlay dialogs inside the level (leave current level, times up, level finished) and
 * resets the zoom view. Each dialog has the same set of steps. An Aktiviraj method switches on its
 * objects and loads strings, font sizes and positions into the shared textUMeniju rows. A Zatamni
 * method makes everything fully transparent, a SetTimeOfAnimation...ToZero method clears that
 * dialog's timer, and a fade method called once per frame ramps alpha over 0.25 seconds, returning
 * true once that time has passed. Deaktiviraj switches the objects off. Hover methods swap button
 * sprites between entry 0 (normal) and entry 1 (highlighted) of the mustra arrays, and Pritisnuto
 * methods turn a clicked object into an int code. All three dialogs share textUMeniju and
 * slikaZaMenijeULevelu, so each Aktiviraj overwrites the text and positions left by another.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level04 : MonoBehaviour {

	/// <summary>
	/// Returns the view to its unzoomed state: zoom value 1, zoom flag off, background centred, and
	/// every item, cheat circle, hint star and point display reset to its stored position at scale
	/// 1.
	/// </summary>
	public void IskljuciZumiranje()
	{
		vrednostZumiranja = 1.0f;
		zumiranjeUkljuceno = false;
		
		// brojac is still 0 when the zoom-in sprite is chosen below, so the first entry of
		// mustraZoomIn is always used; the loops then reuse the same variable from 0.
		int brojac = 0; //koristimo kao counter u for petljama

		
		
		
		// These four calls run before the position loops, which read PREDMET_KOORDINATA_X/Y and
		// POEN_KOORDINATA_X/Y; any call that fills those arrays has to stay ahead of the loops.
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();
		
		// The centre is set to zero before it is applied, so the background's local position
		// becomes (0, 0, 1) and any earlier pan is discarded.
		pozadinaCentarXOsa = 0.0f;
		pozadinaCentarYOsa = 0.0f;
		
		
		// implementacija zumiranja
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
		// vrednostZumiranja was just set to 1, so this scale is (1, 1, 1).
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		
		
		
		// Restores the zoom-in button to its first sprite by copying the sprite from
		// mustraZoomIn[0].
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[brojac].GetComponent<SpriteRenderer>().sprite; 
		
		
		//postavic predmete na poziciju koja je predvidjena sa unity levela
		for (brojac = 0; brojac < UKUPAN_BROJ_PREDMETA ; brojac ++)
		{
			// Each item goes back to its own stored X/Y, indexed the same way as predmeti, so all
			// three arrays need at least UKUPAN_BROJ_PREDMETA entries.
			predmeti[brojac].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[brojac] ,PREDMET_KOORDINATA_Y[brojac] , 1.0f);
			
			predmeti[brojac].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			
		}
		
		for (brojac = 0; brojac < UKUPAN_BROJ_PREDMETA ; brojac ++)
		{
			// krugZaVaranje uses the same coordinates as predmeti, so each circle sits on the item
			// with the same index.
			krugZaVaranje[brojac].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[brojac] ,PREDMET_KOORDINATA_Y[brojac] , 1.0f);
			
			krugZaVaranje[brojac].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		
		//postavljam nevidljive zvezdice tako da ih ne vidimo
		for (brojac = 0; brojac < 8 ; brojac ++)
		{
			// The count here is a fixed 8, not UKUPAN_BROJ_PREDMETA, so zvezdicaZaHint needs at
			// least 8 entries.
			zvezdicaZaHint[brojac].transform.localPosition = new Vector3(-927, -512 , 1);
			
			zvezdicaZaHint[brojac].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		
		
		for (brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac ++)
		{
			// Point displays use their own POEN coordinate arrays, not the item coordinates.
			prikazPoena[brojac].transform.localPosition = new Vector3(POEN_KOORDINATA_X[brojac], POEN_KOORDINATA_Y[brojac] , 1.0f);
			
			prikazPoena[brojac].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		
		// Walks a fixed 3000 entries of prikazZvezdicaPoen, moving each to the local origin at
		// scale 1; the array must hold at least 3000 elements or this throws
		// IndexOutOfRangeException.
		for (brojac = 0; brojac < 3000; brojac ++)
		{
			prikazZvezdicaPoen[brojac].transform.localPosition = new Vector3(0, 0 , 1.0f);
			
			prikazZvezdicaPoen[brojac].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
	}


	/// <summary>
	/// Highlights whichever leave-level button is under the cursor and sets the other one back to
	/// normal, returning true if either matched. If neither matches, no sprite changes, so the
	/// caller uses MouseNotOverLeaveCurrentLevel to clear a stale highlight.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel ( GameObject objekatPodKursorom)
	{
		bool misJeIznadDugmeta = false;
	
		if (leaveCurrentLevelYes == objekatPodKursorom) 
		{ 
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}
		
		if (leaveCurrentLevelNo == objekatPodKursorom) 
		{ 
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}
		
		return misJeIznadDugmeta;
	}
	
	/// <summary>
	/// Puts both leave-level buttons back to their normal sprite, entry 0 of each mustra array.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel ()
	{
		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
	}

	
	/// <summary>
	/// Returns 1 for the yes button, 2 for the no button and 0 for anything else, null included.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel ( GameObject kliknutiObjekat)
	{
		int vratiMiIndexKomponente = 0;
		if (leaveCurrentLevelYes == kliknutiObjekat) { vratiMiIndexKomponente = 1; }
		if (leaveCurrentLevelNo == kliknutiObjekat) { vratiMiIndexKomponente = 2; }
		
		return vratiMiIndexKomponente;
	}
	
	/// <summary>
	/// The leave-level fade-in and fade-out both add to this one timer, so it must be cleared
	/// before each fade or the ramp starts part way through.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero ()
	{
		timeOfAnimationLeaveCurrentLevel = 0.0f;
	}
	
	/// <summary>
	/// Called once per frame, it adds Time.deltaTime to the timer and sets alpha to timer / 0.25,
	/// capped at 1. Dialog sprites get that value in all four channels, so they rise from
	/// transparent black to full colour. Text rows get their target colour scaled by the same
	/// factor.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiMiDaLiJeAnimacijaZavrsena = false;
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		
		float alpha = 1.0f;
		
		// Example: after 0.1 s the timer gives alpha 0.1 / 0.25 = 0.4; after 0.3 s it would be
		// 1.2, which the cap turns into 1.
		alpha = timeOfAnimationLeaveCurrentLevel / 0.25f;
		if  (alpha > 1.0f) 
		{ 
			alpha = 1.0f;
		}
		float newAlpha = alpha;
		
		// The done flag is checked after this frame's alpha is worked out, and the test is
		// strictly greater than 0.25. A frame landing exactly on 0.25 still returns false, and the
		// next frame returns true.
		if (timeOfAnimationLeaveCurrentLevel > 0.25f) 
		{
			vratiMiDaLiJeAnimacijaZavrsena = true;
		}
		
		// Material colour is used as a tint, so (alpha, alpha, alpha, alpha) darkens and fades the
		// sprite together.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		
		// Row 0 is the title and takes zavrsniColorNaslov; rows from 1 up take zavrsniKolorText.
		float newR = zavrsniColorNaslov.r * alpha;
		float newG = zavrsniColorNaslov.g * alpha;
		float newB = zavrsniColorNaslov.b * alpha;
		float newA = zavrsniColorNaslov.a * newAlpha;
		textUMeniju[0].color = new Color (newR, newG, newB, newA);
		
		for (int brojac = 1 ; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU ; brojac ++)
		{
			newR = zavrsniKolorText.r * alpha;
			newG = zavrsniKolorText.g * alpha;
			newB = zavrsniKolorText.b * alpha;
			newA = zavrsniKolorText.a * newAlpha;
			textUMeniju[brojac].color = new Color (newR, newG, newB, newA);
		}
		return vratiMiDaLiJeAnimacijaZavrsena;
	}

	/// <summary>
	/// Mirror of the fade-in: alpha = 1 − timer / 0.25, floored at 0, with the same strict
	/// greater-than-0.25 completion test.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiMiDaLiJeAnimacijaZavrsena = false;
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		
		float alpha = 1.0f;
		
		// Example: after 0.1 s alpha is 1 − 0.4 = 0.6; after 0.3 s it is −0.2, which the floor
		// turns into 0.
		alpha = 1.0f - timeOfAnimationLeaveCurrentLevel/ 0.25f ;
		
		if (alpha < 0.0f)
		{
			alpha = 0.0f;
		}
		float newAlpha = alpha;
		
		if (timeOfAnimationLeaveCurrentLevel > 0.25f) 
		{
			vratiMiDaLiJeAnimacijaZavrsena = true;
		}
		
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		
		float newR = zavrsniColorNaslov.r * alpha;
		float newG = zavrsniColorNaslov.g * alpha;
		float newB = zavrsniColorNaslov.b * alpha;
		float newA = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color (newR, newG, newB, newA);
		
		for (int brojac = 1 ; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU ; brojac ++)
		{
			newR = zavrsniKolorText.r * alpha;
			newG = zavrsniKolorText.g * alpha;
			newB = zavrsniKolorText.b * alpha;
			newA = zavrsniKolorText.a * alpha;
			textUMeniju[brojac].color = new Color (newR, newG, newB, newA);
		}
		return vratiMiDaLiJeAnimacijaZavrsena;
	}
	
	/// <summary>
	/// stringoviZaLeaveCurrentLevel must have at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, one per
	/// row. Row 0 gets the title font size and every other row the text size.
	/// </summary>
	public void AktivirajLeaveCurrentLevel (string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
	{
		leaveCurrentLevelPozadina.SetActive (true);
		leaveCurrentLevelYes.SetActive (true);
		leaveCurrentLevelNo.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
		
		for (int brojac = 0; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac ++)
		{
			textUMeniju[brojac].text = stringoviZaLeaveCurrentLevel[brojac];
			if(brojac == 0)
			{
				textUMeniju[brojac].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[brojac].fontSize = fontSizeText;
			}
		}
		
		// Rows 0 to 9 are set by fixed index, so textUMeniju needs at least ten entries whatever
		// UKUPAN_BROJ_REDOVA_U_MENIJU is. Only the title and the first two rows get distinct
		// heights here.
		textUMeniju[0].transform.localPosition = new Vector3(0, 150, 1);
		textUMeniju[1].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1);
		textUMeniju[2].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1);
		// Rows 3 to 9 are all placed at the local origin, so any text loaded into them overlaps
		// there.
		textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
	}
	
	/// <summary>
	/// Switches off the dialog objects and the shared menu image; the textUMeniju rows keep their
	/// text and colour.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel ()
	{
		leaveCurrentLevelPozadina.SetActive (false);
		leaveCurrentLevelYes.SetActive (false);
		leaveCurrentLevelNo.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
	}

	/// <summary>
	/// Sets every leave-level part to (0, 0, 0, 0), the same value the fade-in gives at time zero,
	/// so a fade started right after this has no jump.
	/// </summary>
	public void ZatamniLeaveCurrentLevel ()
	{
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		
		for (int brojac = 0 ; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU ; brojac ++)
		{
			textUMeniju[brojac].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
	
	
	/// <summary>
	/// Times up has only the try-again button, so nothing else needs resetting; returns true only
	/// when the cursor is over it.
	/// </summary>
	public bool MouseOverTimesUp ( GameObject objekatPodKursorom)
	{
		bool misJeIznadDugmeta = false;
		
		if (timesUpTryAgain == objekatPodKursorom) 
		{ 
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}
		
		return misJeIznadDugmeta;
	}
	
	/// <summary>
	/// Clears the try-again highlight back to sprite entry 0.
	/// </summary>
	public void MouseNotOverTimesUp ()
	{
		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	
	/// <summary>
	/// Returns 1 for the try-again button and 0 for any other object.
	/// </summary>
	public int PritisnutoDugmeTimesUp ( GameObject kliknutiObjekat)
	{
		int vratiMiIndexKomponente = 0;
		if (timesUpTryAgain == kliknutiObjekat) { vratiMiIndexKomponente = 1; }

		return vratiMiIndexKomponente;
	}
	
	/// <summary>
	/// Both times-up fades share this timer.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero ()
	{
		timeOfAnimationTimesUp = 0.0f;
	}
	
	/// <summary>
	/// Same 0.25-second ramp as the leave-level fade-in, applied to the times-up background, the
	/// try-again button and the text rows.
	/// </summary>
	public bool LevelFadeInTimesUp (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiMiDaLiJeAnimacijaZavrsena = false;
		timeOfAnimationTimesUp += Time.deltaTime;
		
		float alpha = 1.0f;
		
		alpha = timeOfAnimationTimesUp / 0.25f;
		if  (alpha > 1.0f) 
		{ 
			alpha = 1.0f;
		}
		float newAlpha = alpha;
		
		if (timeOfAnimationTimesUp > 0.25f) 
		{
			vratiMiDaLiJeAnimacijaZavrsena = true;
		}
		
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		
		
		float newR = zavrsniColorNaslov.r * alpha;
		float newG = zavrsniColorNaslov.g * alpha;
		float newB = zavrsniColorNaslov.b * alpha;
		float newA = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color (newR, newG, newB, newA);
		
		for (int brojac = 1 ; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU ; brojac ++)
		{
			newR = zavrsniKolorText.r * alpha;
			newG = zavrsniKolorText.g * alpha;
			newB = zavrsniKolorText.b * alpha;
			newA = zavrsniKolorText.a * alpha;
			textUMeniju[brojac].color = new Color (newR, newG, newB, newA);
		}
		return vratiMiDaLiJeAnimacijaZavrsena;
	}


	/// <summary>
	/// Same floored ramp as the leave-level fade-out, applied to the times-up objects and the text
	/// rows.
	/// </summary>
	public bool LevelFadeOutTimesUp (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiMiDaLiJeAnimacijaZavrsena = false;
		timeOfAnimationTimesUp += Time.deltaTime;
		
		float alpha = 1.0f;
		
		alpha = 1.0f - timeOfAnimationTimesUp / 0.25f ;
		if (alpha < 0.0f)
		{
			alpha = 0.0f;
		}
		float newAlpha = alpha;
		
		if (timeOfAnimationTimesUp > 0.25f) 
		{
			vratiMiDaLiJeAnimacijaZavrsena = true;
		}
		
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		
		float newR = zavrsniColorNaslov.r * alpha;
		float newG = zavrsniColorNaslov.g * alpha;
		float newB = zavrsniColorNaslov.b * alpha;
		float newA = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color (newR, newG, newB, newA);
		
		for (int brojac = 1 ; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU ; brojac ++)
		{
			newR = zavrsniKolorText.r * alpha;
			newG = zavrsniKolorText.g * alpha;
			newB = zavrsniKolorText.b * alpha;
			newA = zavrsniKolorText.a * alpha;
			textUMeniju[brojac].color = new Color (newR, newG, newB, newA);
		}
		return vratiMiDaLiJeAnimacijaZavrsena;
	}
	
	/// <summary>
	/// Loads the times-up strings the same way as the leave-level dialog. Here rows 2 to 4 get
	/// their own heights and rows 5 to 9 go to the origin.
	/// </summary>
	public void AktivirajTimesUp (string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{
		timesUpPozadina.SetActive (true);
		timesUpTryAgain.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
		
		for (int brojac = 0; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac ++)
		{
			textUMeniju[brojac].text = stringoviZaTimesUp[brojac];
			if(brojac == 0)
			{
				textUMeniju[brojac].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[brojac].fontSize = fontSizeText;
			}
		}
		
		textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
		textUMeniju[1].transform.localPosition = new Vector3(0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);
		textUMeniju[2].transform.localPosition = new Vector3(0, 60, 1);
		textUMeniju[3].transform.localPosition = new Vector3(0, -20, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, -80, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
	}
	
	/// <summary>
	/// The menu image switched off here is the same object the other two dialogs use.
	/// </summary>
	public void DeaktivirajTimesUp ()
	{
		timesUpPozadina.SetActive (false);
		timesUpTryAgain.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
	}

	/// <summary>
	/// Makes the times-up background, button and every text row fully transparent black.
	/// </summary>
	public void ZatamniTimesUp ()
	{
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		
		for (int brojac = 0 ; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU ; brojac ++)
		{
			textUMeniju[brojac].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
	
	
	
	/// <summary>
	/// Highlights the continue button when it is under the cursor; returns false and leaves the
	/// sprite alone otherwise.
	/// </summary>
	public bool MouseOverLevelFinished ( GameObject objekatPodKursorom)
	{
		bool misJeIznadDugmeta = false;
		
		if (levelFinishedContinue == objekatPodKursorom) 
		{ 
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}
		
		return misJeIznadDugmeta;
	}
	
	/// <summary>
	/// Clears the continue highlight back to sprite entry 0.
	/// </summary>
	public void MouseNotOverLevelFinished ()
	{
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}
	

	
	/// <summary>
	/// Returns 1 for the continue button and 0 for any other object.
	/// </summary>
	public int PritisnutoDugmeLevelFinished ( GameObject kliknutiObjekat)
	{
		int vratiMiIndexKomponente = 0;
		if (levelFinishedContinue == kliknutiObjekat) { vratiMiIndexKomponente = 1; }
		
		return vratiMiIndexKomponente;
	}
	
	/// <summary>
	/// This timer is shared by three methods: the panel fade-in, the continue-button fade-in and
	/// the fade-out.
	/// </summary>
	public void SetTimeOfAnimationLevelFinishedToZero ()
	{
		timeOfAnimationLevelFinished = 0.0f;
	}
	
	/// <summary>
	/// Fades in the background, the three ghost stars, textLevelCompleted and the text rows. It
	/// leaves out the continue button and the three non-ghost large stars; the button has its own
	/// fade-in method.
	/// </summary>
	public bool LevelFadeInLevelFinished (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiMiDaLiJeAnimacijaZavrsena = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		
		float alpha = 1.0f;
		
		alpha = timeOfAnimationLevelFinished / 0.25f;
		if  (alpha > 1.0f) 
		{ 
			alpha = 1.0f;
		}
		float newAlpha = alpha;
		
		if (timeOfAnimationLevelFinished > 0.25f) 
		{
			vratiMiDaLiJeAnimacijaZavrsena = true;
		}
		
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		
		textLevelCompleted.color = new Color (alpha, alpha, alpha, newAlpha);
		
		float newR = zavrsniColorNaslov.r * alpha;
		float newG = zavrsniColorNaslov.g * alpha;
		float newB = zavrsniColorNaslov.b * alpha;
		float newA = zavrsniColorNaslov.a * newAlpha;
		textUMeniju[0].color = new Color (newR, newG, newB, newA);
		
		for (int brojac = 1 ; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU ; brojac ++)
		{
			newR = zavrsniKolorText.r * alpha;
			newG = zavrsniKolorText.g * alpha;
			newB = zavrsniKolorText.b * alpha;
			newA = zavrsniKolorText.a * newAlpha;
			textUMeniju[brojac].color = new Color (newR, newG, newB, newA);
		}
		return vratiMiDaLiJeAnimacijaZavrsena;
	}
	
	/// <summary>
	/// Fades only the continue button, using the same timer as the panel fade-in. If the timer is
	/// not cleared between the two, it is already past 0.25: the button shows at full colour at
	/// once and the method returns true on its first call.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton ()
	{
		bool vratiMiDaLiJeAnimacijaZavrsena = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		
		float alpha = 1.0f;
		
		alpha = timeOfAnimationLevelFinished / 0.25f;
		if  (alpha > 1.0f) 
		{ 
			alpha = 1.0f;
		}
		float newAlpha = alpha;
		
		if (timeOfAnimationLevelFinished > 0.25f) 
		{
			vratiMiDaLiJeAnimacijaZavrsena = true;
		}
		
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		
		return vratiMiDaLiJeAnimacijaZavrsena;
	}
	
	/// <summary>
	/// The fade-out covers everything the level-finished screen uses: background, all six large
	/// stars, the continue button, textLevelCompleted and the text rows.
	/// </summary>
	public bool LevelFadeOutLevelFinished (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiMiDaLiJeAnimacijaZavrsena = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		
		float alpha = 1.0f;
		
		alpha = 1.0f - timeOfAnimationLevelFinished / 0.25f ;
		if (alpha < 0.0f)
		{
			alpha = 0.0f;
		}
		float newAlpha = alpha;
		
		if (timeOfAnimationLevelFinished > 0.25f) 
		{
			vratiMiDaLiJeAnimacijaZavrsena = true;
		}
		
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);
		
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, newAlpha);

		textLevelCompleted.color = new Color (alpha, alpha, alpha, newAlpha);
		
		float newR = zavrsniColorNaslov.r * alpha;
		float newG = zavrsniColorNaslov.g * alpha;
		float newB = zavrsniColorNaslov.b * alpha;
		float newA = zavrsniColorNaslov.a * newAlpha;
		textUMeniju[0].color = new Color (newR, newG, newB, newA);
		
		for (int brojac = 1 ; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU ; brojac ++)
		{
			newR = zavrsniKolorText.r * alpha;
			newG = zavrsniKolorText.g * alpha;
			newB = zavrsniKolorText.b * alpha;
			newA = zavrsniKolorText.a * newAlpha;
			textUMeniju[brojac].color = new Color (newR, newG, newB, newA);
		}
		return vratiMiDaLiJeAnimacijaZavrsena;
	}
	
	/// <summary>
	/// Switches on the background, the continue button, the ghost stars and both images, but not
	/// the three non-ghost large stars. Rows are loaded the same way as the other dialogs, and
	/// stringoviZaLevelFinished needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries.
	/// </summary>
	public void AktivirajLevelFinished (string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
	{
		levelFinishedPozadina.SetActive (true);
		levelFinishedContinue.SetActive (true);
		zvezdica1VelikaGhost.SetActive (true);
		zvezdica2VelikaGhost.SetActive (true);
		zvezdica3VelikaGhost.SetActive (true);
		// The completion text starts at "0" whenever the dialog is switched on.
		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
		
		for (int brojac = 0; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac ++)
		{
			textUMeniju[brojac].text = stringoviZaLevelFinished[brojac];
			if(brojac == 0)
			{
				textUMeniju[brojac].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[brojac].fontSize = fontSizeText;
			}
		}
		
		textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
		// Row 1 is the only row moved off the centre line; rows 2 to 9 are placed at the origin.
		textUMeniju[1].transform.localPosition = new Vector3(-160, 115, 1);
		textUMeniju[2].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
	}
	
	/// <summary>
	/// Switches off the fixed objects and also every score star and time star, up to each kind's
	/// maximum count. This clears stars left over from a finished tally.
	/// </summary>
	public void DeaktivirajLevelFinished ()
	{
		levelFinishedPozadina.SetActive (false);
		levelFinishedContinue.SetActive (false);
		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);
		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);
		
		for (int brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; brojac ++)
		{
			zvezdicaScore[brojac].SetActive (false);
		}
		
		for (int brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; brojac ++)
		{
			zvezdicaTime[brojac].SetActive (false);
		}
		
		slikaZaTextLevelCompleted.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
	}
	
	/// <summary>
	/// Makes every level-finished part transparent black, the large stars and ghost stars included,
	/// so the next fade-in starts from nothing.
	/// </summary>
	public void ZatamniLevelFinished ()
	{
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		
		textLevelCompleted.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		
		for (int brojac = 0 ; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU ; brojac ++)
		{
			textUMeniju[brojac].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
	
	/// <summary>
	/// Gets the level-completed tally ready. The score phase is set to run and the time phase to
	/// wait. The player's points and remaining time are copied into the displayed values, all
	/// counters and per-frame wait slots are cleared, each star slot is set to full alpha at its
	/// start position, and the first score star is switched on.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished ()
	{
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;
		
		// The displayed values are copies, so the tally can count them down without touching
		// currentPlayerBrojPoena or currentPlayerPreostaloVreme.
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

		brojPoenaIgracaLevelCompleted = 0;
		ukupanPrebaceniBrojPoena = 0;
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		
		// Each wait slot keeps three parallel values (time, in-progress flag and points to move),
		// and all three are cleared for the same index.
		for (int brojac = 0; brojac < MAX_BROJ_FREJMOVA_ZA_CEKANJE; brojac ++)
		{
			vremeCekanjaZaPrikazPoena[brojac] = 0.0f;
			uTokuVremeZaCekanjeZaPrikazPoena[brojac] = false;
			brojPoenaKojiPrebacujemoUFrame[brojac] = 0;
		}
		
		for (int brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; brojac ++)
		{
			animacijaUTokuScoreLevelCompleted[brojac] = false;
			alphaZvezdiceIzScore[brojac] = 1.0f;
			timeOfAnimationZvezdicaIzScore[brojac] = 0.0f;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[brojac] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[brojac] = 544.0f;
		}
		
		zvezdicaScore[0].SetActive(true);
		// indexPoslednjeIspusteneZvezdiceScore was zeroed above, so this flags slot 0, the same
		// star switched on one line earlier; it must stay after that reset.
		animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		
		// Only slot 0 gets a target position here; the targets of other score stars are not set in
		// this method.
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;

		// The time-star slots get the same reset as the score slots: full alpha, timer zero and a
		// fixed start position.
		for (int brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; brojac ++)
		{
			animacijaUTokuTimeLevelCompleted[brojac] = false;
			alphaZvezdiceIzTime[brojac] =1.0f;
			timeOfAnimationZvezdicaIzTime[brojac] = 0.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[brojac] = 697.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[brojac] = 544.0f;
		}
	
	}
	
	
	
}
