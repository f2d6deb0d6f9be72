/*
 * Runs three in-level overlay dialogs that share one set of text rows (textUMeniju) and one
 * backing image (slikaZaMenijeULevelu): a yes/no dialog, a single-button dialog after time runs
 * out, and a level-finished screen with stars and a continue button. It also has a routine that
 * resets the zoomed view. Each dialog follows the same cycle. Aktiviraj fills the rows and shows
 * the objects, and Zatamni makes everything transparent black. The dialog's timer is then zeroed
 * and its fade-in is called each frame until it returns true. Hover and press methods turn the
 * object under the pointer into sprite swaps and result codes. After that the timer is zeroed
 * again, the fade-out runs until it returns true, and Deaktiviraj hides the objects.
 */
using UnityEngine;

using UnityEngine.UI;

public partial class Level17 : MonoBehaviour {
	
	/// <summary>
	/// Puts the view back to scale 1. It clears the zoom flag, re-runs the animation, points and
	/// item initializers, and recenters the background at (0, 0). It then places every item, cheat
	/// circle and point display back at its fixed coordinates and scale. vrednostZumiranja is set
	/// to 1 before anything else, so every localScale written below uses 1.
	/// </summary>
	public void IskljuciZumiranje() {
		vrednostZumiranja = 1.0f;
		zumiranjeUkljuceno = false;
		int i;

		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();		

		pozadinaCentarXOsa = 0.0f;
		pozadinaCentarYOsa = 0.0f;
		// z stays at 1.0 here and in every placement below.
		pozadina.transform.localPosition = new Vector3 (pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);		
		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);

		i = 0;
		// Index 0 picks the first zoom-in sprite pattern, so the button is reset together with the
		// zoom state.
		zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn[i].GetComponent<SpriteRenderer>().sprite;		

		// Items and cheat circles share the PREDMET_KOORDINATA arrays, so each circle ends up
		// centred on its item.
		for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++) {
			predmeti [brojac].transform.localPosition = new Vector3 (
					PREDMET_KOORDINATA_X [brojac], 
					PREDMET_KOORDINATA_Y [brojac], 	
					1.0f);
			predmeti [brojac].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
		}

		for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++) {
			krugZaVaranje [brojac].transform.localPosition = new Vector3 (
					PREDMET_KOORDINATA_X [brojac], 
					PREDMET_KOORDINATA_Y [brojac],
					1.0f);
			krugZaVaranje[brojac].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
		}

		// The count is a literal 8, so zvezdicaZaHint must hold at least 8 entries. The hint stars
		// are parked at (-927, -512) instead of being hidden.
		for (int brojac = 0; brojac < 8; brojac++) {
			zvezdicaZaHint [brojac].transform.localPosition = new Vector3 (-927.0f, -512.0f, 1.0f);
			zvezdicaZaHint[brojac].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		
		for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++) {
			prikazPoena [brojac].transform.localPosition = new Vector3 (
					POEN_KOORDINATA_X [brojac], 
					POEN_KOORDINATA_Y [brojac],
					1.0f);
			prikazPoena[brojac].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
		}

		// The count is a literal 3000, so prikazZvezdicaPoen must hold at least 3000 entries. Each
		// entry goes back to the origin at scale 1.
		for (int brojac = 0; brojac < 3000; brojac++) {
			prikazZvezdicaPoen [brojac].transform.localPosition = new Vector3 (0.0f,0.0f, 1.0f);	
			prikazZvezdicaPoen[brojac].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		
	}

	/// <summary>
	/// Returns true only when objekatNaKom is one of the two dialog buttons. Sprite index 1 is the hovered
	/// look and 0 the normal one. Both buttons are set each time, so moving from one button to the
	/// other leaves only the one under the pointer hovered.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel(GameObject objekatNaKom) {
		bool LeaveCurrentPreview;
		
		// When objekatNaKom is neither button, no sprite changes and false is returned. The caller
		// then uses MouseNotOverLeaveCurrentLevel to clear any leftover hover look.
		LeaveCurrentPreview = false;
		if(leaveCurrentLevelYes == objekatNaKom) {		
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			LeaveCurrentPreview = true;		
		}

		if(leaveCurrentLevelNo == objekatNaKom) {
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			LeaveCurrentPreview = true;		
		}

		return LeaveCurrentPreview;
	}

	/// <summary>
	/// Sets both buttons back to sprite 0, the normal look, whatever their current state.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel() {

		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 for the yes button, 2 for the no button and 0 for any other object, including
	/// null. For example, a click on leaveCurrentLevelNo skips the first branch and returns 2.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject objekatNaKom) {
		int active;
		
		active = 0;		
		if(leaveCurrentLevelYes == objekatNaKom) {
			active = 1;			
		}

		if(leaveCurrentLevelNo == objekatNaKom) {
			active = 2;
		}
		
		return active;
	}

	/// <summary>
	/// Must be called before each fade-in and each fade-out of this dialog. Both fades add to this
	/// one field, and without a reset a fade-out after a full fade-in would start past 0.25 s and
	/// end at once.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero() {
		
		timeOfAnimationLeaveCurrentLevel = 0.0f;
	}

	/// <summary>
	/// Call this once per frame. It adds Time.deltaTime to the timer and computes a fader of timer
	/// / 0.25, capped at 1. The background and both buttons get (f, f, f, f), which darkens and
	/// hides them when f is low. Row 0 gets zavrsniColorNaslov scaled by f and the other rows get
	/// zavrsniKolorText scaled by f.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		float pomFader;
		float pomFaderColor;
		bool gotovaAnimacija = false;
		
		timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
		
		// Example: a timer of 0.1 s gives 0.1 / 0.25 = 0.4. A timer of 0.3 s gives 1.2, which is
		// capped at 1.
		pomFader = timeOfAnimationLeaveCurrentLevel / 0.25f;		
		if(pomFader > 1.0f) {
			pomFader = 1.0f;
		}		
		pomFaderColor = pomFader;
		
		// The test is strict. At exactly 0.25 s the fader is already 1 but false is returned, so
		// one more frame runs before the caller sees true.
		if(timeOfAnimationLeaveCurrentLevel > (0.25f)) {
			gotovaAnimacija = true;
		}
			
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
			
		float pomR = zavrsniColorNaslov.r * pomFader;
		float pomG = zavrsniColorNaslov.g * pomFader;
		float pomB = zavrsniColorNaslov.b * pomFader;
		float pomA = zavrsniColorNaslov.a * pomFaderColor;			
		textUMeniju[0].color = new Color(pomR, pomG, pomB, pomA);
		// Row 0 is the title and uses its own colour. Every later row up to
		// UKUPAN_BROJ_REDOVA_U_MENIJU uses the body colour.
		for(int brojac = 1; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++) {	
			pomR = zavrsniKolorText.r * pomFader;
			pomG = zavrsniKolorText.g * pomFader;
			pomB = zavrsniKolorText.b * pomFader;
			pomA = zavrsniKolorText.a * pomFaderColor;			
			textUMeniju[brojac].color = new Color(pomR, pomG, pomB, pomA);			
		}
					
		return gotovaAnimacija;
	}

	/// <summary>
	/// Mirror of the fade-in. The fader is 1 - timer / 0.25, floored at 0. For example, a timer of
	/// 0.2 s gives 0.2 and a timer of 0.3 s gives -0.2, which becomes 0. True is returned once the
	/// timer passes 0.25 s, so the timer must have been zeroed just before.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		float pomFader;
		float pomFaderColor;
		bool gotovaAnimacija = false;
		
		timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
		
		pomFader = 1.0f - (timeOfAnimationLeaveCurrentLevel/0.25f);		
		if(pomFader<0.0f) {
			pomFader = 0.0f;
		}		
		pomFaderColor = pomFader;
		
		if(timeOfAnimationLeaveCurrentLevel > (0.25f)) {
			gotovaAnimacija = true;
		}
			
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
			
		float pomR = zavrsniColorNaslov.r * pomFader;
		float pomG = zavrsniColorNaslov.g * pomFader;
		float pomB = zavrsniColorNaslov.b * pomFader;
		float pomA = zavrsniColorNaslov.a * pomFader;			
		textUMeniju[0].color = new Color(pomR, pomG, pomB, pomA);
		for(int brojac = 1; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++) {		
			pomR = zavrsniKolorText.r * pomFader;
			pomG = zavrsniKolorText.g * pomFader;
			pomB = zavrsniKolorText.b * pomFader;
			pomA = zavrsniKolorText.a * pomFader;			
			textUMeniju[brojac].color = new Color(pomR, pomG, pomB, pomA);			
		}
					
		return gotovaAnimacija;
	}

	/// <summary>
	/// Shows the dialog objects and the shared backing image, then copies one string per row. The
	/// string array must have at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, or the loop throws.
	/// Colours are not set here, so Zatamni is what makes the rows start out invisible.
	/// </summary>
	public void AktivirajLeaveCurrentLevel(string [] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText) {
		int brojac;
		
		leaveCurrentLevelPozadina.SetActive(true);		
		leaveCurrentLevelYes.SetActive(true);
		leaveCurrentLevelNo.SetActive(true);		
		slikaZaMenijeULevelu.SetActive(true);
		
		for(brojac = 0; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++) {
			textUMeniju[brojac].text = stringoviZaLeaveCurrentLevel[brojac];						
			// Only row 0 takes the title font size; every other row takes fontSizeText.
			if(brojac == 0) {				
				textUMeniju[brojac].fontSize = fontSizeNaslov;
			} else {		
				textUMeniju[brojac].fontSize = fontSizeText;
			}			
		}
		
		// The title goes at y 150 and rows 1 and 2 go at the dialog's two row constants. All rows
		// sit at x 0, so the text is centred horizontally.
		textUMeniju[0].transform.localPosition = new Vector3 (0.0f, 150.0f, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
		// Rows 3 to 9 are parked at the origin. Indexing up to 9 means textUMeniju must hold at
		// least 10 entries.
		textUMeniju[3].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);

	}

	/// <summary>
	/// Also hides slikaZaMenijeULevelu, which the other two dialogs share, so it must not be called
	/// while another dialog is showing.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel() {		
				
		leaveCurrentLevelPozadina.SetActive(false);		
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelNo.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);		
	}

	/// <summary>
	/// Sets the background, both buttons and every text row to fully transparent black. This is the
	/// state the fade-in starts from.
	/// </summary>
	public void ZatamniLeaveCurrentLevel() {
		int brojac;		
		
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);			
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);		
		
		for(brojac = 0; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++) {
			textUMeniju[brojac].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);			
		}		
	}

	
	/// <summary>
	/// The single-button version of the hover check. It returns true and shows sprite 1 only for
	/// timesUpTryAgain, and leaves the sprite alone for any other object.
	/// </summary>
	public bool MouseOverTimesUp(GameObject objekatNaKom) {
		bool tryAgainPreview;
		
		tryAgainPreview = false;		
		if(timesUpTryAgain == objekatNaKom) {
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;				
			tryAgainPreview = true;		
		}
		
		return tryAgainPreview;
	}

	public void MouseNotOverTimesUp() {

		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 when the try-again button was pressed and 0 for any other object.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject objekatNaKom) {
		int active;
		
		active = 0;		
		if(timesUpTryAgain == objekatNaKom) {
			active = 1;			
		}		
		return active;
	}

	/// <summary>
	/// Resets the timer that both times-up fades add to. Call it before each fade-in and each
	/// fade-out.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero() {
		
		timeOfAnimationTimesUp = 0.0f;
	}

	/// <summary>
	/// Same timing as the other fades: fader = timer / 0.25, capped at 1, with true returned after
	/// 0.25 s. Only the background and the try-again button are tinted along with the rows.
	/// </summary>
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		float pomFader;
		float pomFaderColor;
		bool gotovaAnimacija = false;
		
		timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
		
		pomFader = timeOfAnimationTimesUp / 0.25f;		
		if(pomFader>1.0f) {
			pomFader = 1.0f;
		}		
		pomFaderColor = pomFader;
		
		if(timeOfAnimationTimesUp > (0.25f)) {
			gotovaAnimacija = true;
		}
			
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
			
		float pomR = zavrsniColorNaslov.r * pomFader;
		float pomG = zavrsniColorNaslov.g * pomFader;
		float pomB = zavrsniColorNaslov.b * pomFader;
		float pomA = zavrsniColorNaslov.a * pomFader;			
		textUMeniju[0].color = new Color(pomR, pomG, pomB, pomA);
		for(int brojac = 1; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++) {	
			pomR = zavrsniKolorText.r * pomFader;
			pomG = zavrsniKolorText.g * pomFader;
			pomB = zavrsniKolorText.b * pomFader;
			pomA = zavrsniKolorText.a * pomFader;			
			textUMeniju[brojac].color = new Color(pomR, pomG, pomB, pomA);			
		}
		
		return gotovaAnimacija;
	}

	/// <summary>
	/// The fader is 1 - timer / 0.25, floored at 0. A timer of 0.125 s gives 0.5, so a white text
	/// colour would be drawn at (0.5, 0.5, 0.5, 0.5).
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		float pomFader;
		float pomFaderColor;
		bool gotovaAnimacija = false;
		
		timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
		
		pomFader = 1.0f - (timeOfAnimationTimesUp/0.25f);		
		if(pomFader<0.0f) {
			pomFader = 0.0f;
		}		
		pomFaderColor = pomFader;
		
		if(timeOfAnimationTimesUp > (0.25f)) {
			gotovaAnimacija = true;
		}
			
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
			
		float pomR = zavrsniColorNaslov.r * pomFader;
		float pomG = zavrsniColorNaslov.g * pomFader;
		float pomB = zavrsniColorNaslov.b * pomFader;
		float pomA = zavrsniColorNaslov.a * pomFader;			
		textUMeniju[0].color = new Color(pomR, pomG, pomB, pomA);
		for(int brojac = 1; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++) {	
			pomR = zavrsniKolorText.r * pomFader;
			pomG = zavrsniKolorText.g * pomFader;
			pomB = zavrsniKolorText.b * pomFader;
			pomA = zavrsniKolorText.a * pomFader;			
			textUMeniju[brojac].color = new Color(pomR, pomG, pomB, pomA);			
		}
			
		return gotovaAnimacija;
	}

	/// <summary>
	/// Shows the times-up objects and fills the rows like the yes/no dialog does. This layout uses
	/// rows 0 to 4, from y 200 down to y -80, and parks the rest at the origin.
	/// </summary>
	public void AktivirajTimesUp(string [] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {
		int brojac;
		
		timesUpPozadina.SetActive(true);
		timesUpTryAgain.SetActive(true);		
		slikaZaMenijeULevelu.SetActive(true);

		for(brojac = 0; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++) {
			textUMeniju[brojac].text = stringoviZaTimesUp[brojac];						
			if(brojac == 0) {				
				textUMeniju[brojac].fontSize = fontSizeNaslov;
			} else {		
				textUMeniju[brojac].fontSize = fontSizeText;
			}			
		}

		// The title sits higher here than in the yes/no dialog, at 200 instead of 150, to leave
		// room for rows 2 to 4.
		textUMeniju[0].transform.localPosition = new Vector3 (0.0f, 200.0f, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3 (0.0f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3 (0.0f, 60.0f, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3 (0.0f, -20.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3 (0.0f, -80.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		
	}

	/// <summary>
	/// Hides the shared backing image as well, for the same reason as DeaktivirajLeaveCurrentLevel.
	/// </summary>
	public void DeaktivirajTimesUp() {
		
		timesUpPozadina.SetActive(false);
		timesUpTryAgain.SetActive(false);		
		slikaZaMenijeULevelu.SetActive(false);
	}

	public void ZatamniTimesUp() {
		int brojac;
		
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);			
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		for(brojac = 0; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++) {
			textUMeniju[brojac].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);			
		}		
	}

	
	/// <summary>
	/// Hover check for the continue button. It swaps to sprite 1 and returns true only for that
	/// button.
	/// </summary>
	public bool MouseOverLevelFinished(GameObject objekatNaKom) {
		bool levelFinishedPreview;
			
		levelFinishedPreview = false;
		if(levelFinishedContinue == objekatNaKom) {
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;				
			levelFinishedPreview = true;		
		}
		
		return levelFinishedPreview;
	}

	public void MouseNotOverLevelFinished() {

		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 when the continue button was pressed and 0 for any other object.
	/// </summary>
	public int PritisnutoDugmeLevelFinished(GameObject objekatNaKom) {
		int active;
		
		active = 0;		
		if(levelFinishedContinue == objekatNaKom) {
			active = 1;		
		}		
		return active;
	}

	/// <summary>
	/// Resets the single timer used by all three level-finished fades, so it must be called before
	/// each of them.
	/// </summary>
	public void SetTimeOfAnimationLevelFinishedToZero() {
		
		timeOfAnimationLevelFinished = 0.0f;
	}

	/// <summary>
	/// Fades in the background, the three ghost stars, the completed-level counter text and the
	/// rows over 0.25 s. The solid stars and the continue button are not touched here.
	/// </summary>
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		float pomFader;
		float pomFaderColor;
		bool gotovaAnimacija = false;
		
		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		
		pomFader = timeOfAnimationLevelFinished / 0.25f;		
		if(pomFader > 1.0f) {
			pomFader = 1.0f;
		}		
		pomFaderColor = pomFader;
		
		if(timeOfAnimationLevelFinished > (0.25f)) {
			gotovaAnimacija = true;
		}
			
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);		
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		textLevelCompleted.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
			
		float pomR = zavrsniColorNaslov.r * pomFader;
		float pomG = zavrsniColorNaslov.g * pomFader;
		float pomB = zavrsniColorNaslov.b * pomFader;
		float pomA = zavrsniColorNaslov.a * pomFaderColor;			
		textUMeniju[0].color = new Color(pomR, pomG, pomB, pomA);
		for(int brojac = 1; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++) {	
			pomR = zavrsniKolorText.r * pomFader;
			pomG = zavrsniKolorText.g * pomFader;
			pomB = zavrsniKolorText.b * pomFader;
			pomA = zavrsniKolorText.a * pomFaderColor;			
			textUMeniju[brojac].color = new Color(pomR, pomG, pomB, pomA);			
		}

		return gotovaAnimacija;
	}

	/// <summary>
	/// Fades in only the continue button. It uses timeOfAnimationLevelFinished, the same timer as
	/// the panel fade-in, so that timer must be zeroed between the two. If it is not, the first
	/// call already finds the timer above 0.25 s and shows the button fully at once.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton() {
		float pomFader;
		float pomFaderColor;
		bool gotovaAnimacija = false;
		
		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		
		pomFader = timeOfAnimationLevelFinished / 0.25f;		
		if(pomFader > 1.0f) {
			pomFader = 1.0f;
		}		
		pomFaderColor = pomFader;
		
		if(timeOfAnimationLevelFinished > (0.25f)) {
			gotovaAnimacija = true;
		}
			
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
				
		return gotovaAnimacija;
	}

	/// <summary>
	/// Fades out everything the level-finished screen can show, including the solid stars and the
	/// continue button. For example, at 0.05 s the fader is 1 - 0.2 = 0.8 for all of them.
	/// </summary>
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		float pomFader;
		float pomFaderColor;
		bool gotovaAnimacija = false;

		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		
		pomFader = 1.0f - (timeOfAnimationLevelFinished/0.25f);
		if(pomFader < 0.0f) {
			pomFader = 0.0f;
		}		
		pomFaderColor = pomFader;
		
		if(timeOfAnimationLevelFinished > (0.25f)) {
			gotovaAnimacija = true;
		}
			
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);		
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		textLevelCompleted.color = new Color(pomFader,pomFader,pomFader,pomFaderColor);
		
		
		float pomR = zavrsniColorNaslov.r * pomFader;
		float pomG = zavrsniColorNaslov.g * pomFader;
		float pomB = zavrsniColorNaslov.b * pomFader;
		float pomA = zavrsniColorNaslov.a * pomFaderColor;			
		textUMeniju[0].color = new Color(pomR, pomG, pomB, pomA);
		for(int brojac = 1; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++) {
			
			pomR = zavrsniKolorText.r * pomFader;
			pomG = zavrsniKolorText.g * pomFader;
			pomB = zavrsniKolorText.b * pomFader;
			pomA = zavrsniKolorText.a * pomFaderColor;			
			textUMeniju[brojac].color = new Color(pomR, pomG, pomB, pomA);			
		}
					
		return gotovaAnimacija;
	}

	/// <summary>
	/// Shows the background, continue button and ghost stars, sets the counter text to "0", and
	/// shows its backing image and the shared backing image. The solid stars are left hidden. Rows
	/// are filled like the other dialogs, and the string array must cover every row.
	/// </summary>
	public void AktivirajLevelFinished(string [] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText) {
		int brojac;
			
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);		
		zvezdica1VelikaGhost.SetActive(true);
		zvezdica2VelikaGhost.SetActive(true);
		zvezdica3VelikaGhost.SetActive(true);		
		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive(true);
		
		slikaZaMenijeULevelu.SetActive(true);
				
		for(brojac = 0; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++) {
			textUMeniju[brojac].text = stringoviZaLevelFinished[brojac];
			
			if(brojac == 0) {				
				textUMeniju[brojac].fontSize = fontSizeNaslov;
			} else {		
				textUMeniju[brojac].fontSize = fontSizeText;
			}			
		}
		
		textUMeniju[0].transform.localPosition = new Vector3 (0.0f, 200.0f, 1.0f);
		// Row 1 is the only row placed off-centre, at x -160, just below the title at y 200.
		textUMeniju[1].transform.localPosition = new Vector3 (-160.0f, 115.0f, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		
	}

	/// <summary>
	/// Hides everything the level-finished screen may have turned on. This includes the solid stars
	/// and every score and time star, whose counts come from the two MAX constants.
	/// </summary>
	public void DeaktivirajLevelFinished() {
		int brojac;
		
		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive(false);
		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);
		
		for(brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; brojac++) {
			zvezdicaScore[brojac].SetActive(false);
		}
		for(brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; brojac++) {
			zvezdicaTime[brojac].SetActive(false);
		}
		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	/// <summary>
	/// Sets every level-finished element to transparent black, including the solid stars, even
	/// though AktivirajLevelFinished does not show them.
	/// </summary>
	public void ZatamniLevelFinished() {
		int brojac;
		
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);			
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		textLevelCompleted.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		for(brojac = 0; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++) {
			textUMeniju[brojac].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);			
		}
	}

	/// <summary>
	/// Prepares the level-finished tally. The score animation starts running and the time animation
	/// stays off. The player's current points and remaining time are copied into the display
	/// counters, and the transferred totals and wait slots are zeroed.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished() {
		int brojac;
				
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;
		
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		brojPoenaIgracaLevelCompleted = 0;
		ukupanPrebaceniBrojPoena = 0;
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		// Clears every per-frame wait slot up to MAX_BROJ_FREJMOVA_ZA_CEKANJE, so no waiting or
		// queued point transfer carries over from an earlier run.
		for(brojac = 0; brojac < MAX_BROJ_FREJMOVA_ZA_CEKANJE; brojac++) {
			vremeCekanjaZaPrikazPoena [brojac] = 0.0f;
			uTokuVremeZaCekanjeZaPrikazPoena [brojac] = false;
			brojPoenaKojiPrebacujemoUFrame [brojac] = 0;
		}		
		// Each score star starts opaque with a zero timer at the start X constant and y 544, and
		// none is marked as animating.
		for(brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; brojac++) {
			animacijaUTokuScoreLevelCompleted [brojac] = false;
			alphaZvezdiceIzScore [brojac] = 1.0f;
			timeOfAnimationZvezdicaIzScore [brojac] = 0.0f;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX [brojac] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY [brojac] = 544.0f;
		}
		
		// Only the first score star is shown and marked as animating. It is given a target of the
		// first star's X constant and y -40.
		zvezdicaScore[0].SetActive(true);
		animacijaUTokuScoreLevelCompleted [0] = true;
		
		// The next time star is released after 0.1 s.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;	
		krajnjaPozicijaZvezdiceIzScoreKoordinataX [0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY [0] = -40.0f;
		
		// Resets the time-star state: each star is not animating, opaque, has a zero timer and
		// starts at (697, 544).
		for(brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; brojac++) {
			animacijaUTokuTimeLevelCompleted [brojac] = false;
			alphaZvezdiceIzTime [brojac] = 1.0f;
			timeOfAnimationZvezdicaIzTime [brojac] = 0.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX [brojac] = 697.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY [brojac] = 544.0f;
		}
	}
}
