/*
 * Resets the level's zoomed view and drives three in-level dialogs: leave current level, times up
 * and level finished. Each dialog is shown with an Aktiviraj method, which switches on its objects
 * and fills the shared textUMeniju rows, and hidden with a Deaktiviraj method. A Zatamni method
 * makes its sprites and rows transparent, and per-frame fade methods fade them in or out against a
 * timer that is reset by a SetTime...ToZero method. Hover methods swap button sprites, and click
 * methods map the clicked object to a button index. All three dialogs share textUMeniju and
 * slikaZaMenijeULevelu, but each dialog keeps its own animation timer.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level08 : MonoBehaviour {
	/// <summary>
	/// Returns the background, items, cheat circles, hint stars and point labels to the unzoomed
	/// layout. It also turns zooming off and reinitialises the animation and point state through
	/// the helper calls below.
	/// </summary>
	public void IskljuciZumiranje() {
		// Every localScale set below uses this value, so each object ends up at scale 1.
		vrednostZumiranja = 1.0f;
		zumiranjeUkljuceno = false;

		// Index 0 selects the first mustraZoomIn entry, which becomes the zoomIn button's sprite.
		int indeks = 0;

		// Inicijalizujem promenljive za animaciju predmeta.
		InicijalizujPromenljiveZaAnimaciju();
		
		// Inicijalizujem pocetne vrednosti promenljivih
		InicijalizujPromenljiveZaPoene();
		
		// Posto je ovo aktivna scena, to znaci da smo vec preuzeli pocetne pozicije svih predmeta. Ovde samo zelimo da ih azuriramo,
		// jer pocetni polozaji nisu isti na svim ekranima.
		PreuzmiPocetnePozicijePredmeta();
		
		// Postavljam skaliranje ispisa predmeta.
		PostaviSkaliranjeIspisaPredmeta();

		// Putting the background centre back to (0, 0) undoes any panning done while zoomed in.
		pozadinaCentarXOsa = 0.0f;
		pozadinaCentarYOsa = 0.0f;
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeks].GetComponent<SpriteRenderer>().sprite;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// This loop and the later loops read the coordinate arrays only after the helper calls
			// above have run, so the positions come from their current values. Every object is
			// placed at z = 1.
			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		// The count of 8 is fixed, so zvezdicaZaHint must have at least 8 elements or indexing
		// throws.
		for (int i = 0; i < 8; i++) {
			// All hint stars are parked at one fixed point, (-927, -512).
			zvezdicaZaHint[i].transform.localPosition = new Vector3(-927.0f, -512.0f, 1.0f);
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1.0f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		// The count of 3000 is fixed, so prikazZvezdicaPoen needs at least 3000 elements. Each one
		// is stacked at the origin.
		for (int i = 0; i < 3000; i++) {
			prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
	}


	/// <summary>
	/// Highlights whichever leave-dialog button is under the cursor and returns true only if the
	/// cursor is over Yes or No. In each mustra array, sprite index 1 is used for the hovered
	/// button and index 0 for the normal look.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel(GameObject objekatPodKursorom) {
		bool misJeIznadDugmeta = false;
		
		if (leaveCurrentLevelYes == objekatPodKursorom) {
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			// Resetting the other button here means moving straight from No to Yes leaves only Yes
			// highlighted.
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}

		if (leaveCurrentLevelNo == objekatPodKursorom) {
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}

		// When neither button matches, no sprite is changed here, and
		// MouseNotOverLeaveCurrentLevel resets both buttons.
		return misJeIznadDugmeta;
	}


	/// <summary>
	/// Puts both leave-dialog buttons back to their index-0 sprites.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel() {
		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
	}


	/// <summary>
	/// Maps the clicked object to a button code: 0 for neither button, 1 for Yes, 2 for No. For
	/// example, a click on leaveCurrentLevelNo returns 2.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject kliknutiObjekat) {
		int indeksDugmeta = 0;

		if (leaveCurrentLevelYes == kliknutiObjekat) {
			indeksDugmeta = 1;
		}
		if (leaveCurrentLevelNo == kliknutiObjekat) {
			indeksDugmeta = 2;
		}

		return indeksDugmeta;
	}


	/// <summary>
	/// Clear this timer before each fade-in and fade-out of the leave dialog. Both fades add to the
	/// same field, so without a reset a fade-out starting after a finished fade-in would already be
	/// past 0.25 s and jump straight to invisible.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero() {
		timeOfAnimationLeaveCurrentLevel = 0.0f;
	}


	/// <summary>
	/// Call this once per frame until it returns true. Each call adds the frame's deltaTime to the
	/// timer and redraws the background, buttons and text rows at the resulting visibility.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool animationWasOver = false;
		
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		
		// Fade-in runs for 0.25 seconds: vidljivost = elapsed / 0.25, clamped to 1. For example, after
		// 0.1 s vidljivost is 0.4. The same value is used for alpha, so the sprites go from transparent
		// black to their own colours.
		float vidljivost = timeOfAnimationLeaveCurrentLevel / 0.25f;
		if (vidljivost > 1.0f) {
			vidljivost = 1.0f;
		}
		float alpha = vidljivost;
		
		// The finish check uses the raw time, not the clamped value, so true comes only once the
		// elapsed time is strictly over 0.25 s. The frame that crosses it still draws full
		// visibility.
		if (timeOfAnimationLeaveCurrentLevel > 0.25f) {
			animationWasOver = true;
		}
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);

		// Title and text colours are scaled by the same factor. With a final title colour of (1,
		// 0.5, 0, 1), at vidljivost = 0.4 the title is drawn as (0.4, 0.2, 0, 0.4).
		float vrednostCrvene = zavrsniColorNaslov.r * vidljivost;
		float vrednostZelene = zavrsniColorNaslov.g * vidljivost;
		float vrednostPlave = zavrsniColorNaslov.b * vidljivost;
		float vrednostAlpha = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);


		// Row 0 is the title. Rows 1 to UKUPAN_BROJ_REDOVA_U_MENIJU - 1 all use the body text
		// colour.
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			vrednostCrvene = zavrsniKolorText.r * vidljivost;
			vrednostZelene = zavrsniKolorText.g * vidljivost;
			vrednostPlave = zavrsniKolorText.b * vidljivost;
			vrednostAlpha = zavrsniKolorText.a * alpha;
			textUMeniju[i].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
		}
		
		return animationWasOver;
	}


	/// <summary>
	/// Fades the leave dialog out over 0.25 s, once per frame, after the timer has been reset. It
	/// returns true once the time is over 0.25 s, and by then every element is drawn fully
	/// transparent black.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool animationHasStopped = false;
		
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		
		// Fade-out mirrors the fade-in: vidljivost = 1 - elapsed / 0.25, clamped to 0. For example, after
		// 0.1 s vidljivost is 0.6. Alpha equals vidljivost, so scaling the text alpha by vidljivost here matches the
		// fade-in's scaling by alpha.
		float vidljivost = 1.0f - timeOfAnimationLeaveCurrentLevel / 0.25f;
		if (vidljivost < 0.0f) {
			vidljivost = 0.0f;
		}
		float alpha = vidljivost;
		
		if (timeOfAnimationLeaveCurrentLevel > 0.25f) {
			animationHasStopped = true;
		}
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);

		float vrednostCrvene = zavrsniColorNaslov.r * vidljivost;
		float vrednostZelene = zavrsniColorNaslov.g * vidljivost;
		float vrednostPlave = zavrsniColorNaslov.b * vidljivost;
		float vrednostAlpha = zavrsniColorNaslov.a * vidljivost;
		textUMeniju[0].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
		
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {		
			vrednostCrvene = zavrsniKolorText.r * vidljivost;
			vrednostZelene = zavrsniKolorText.g * vidljivost;
			vrednostPlave = zavrsniKolorText.b * vidljivost;
			vrednostAlpha = zavrsniKolorText.a * vidljivost;
			textUMeniju[i].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
		}
		
		return animationHasStopped;
	}


	/// <summary>
	/// Shows the leave dialog and loads its text. stringoviZaLeaveCurrentLevel must have at least
	/// UKUPAN_BROJ_REDOVA_U_MENIJU entries, and row 0 gets the title font size while the other rows
	/// get the text size. Colours are not changed here, so the objects keep whatever colour they
	/// last had until a Zatamni call or a fade step sets them.
	/// </summary>
	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText) {
		leaveCurrentLevelPozadina.SetActive(true);
		leaveCurrentLevelYes.SetActive(true);
		leaveCurrentLevelNo.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
			if (i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}

		// Rows 0 to 9 are set by fixed index, so textUMeniju must hold at least 10 rows. Here the
		// title sits at y = 150, and rows 1 and 2 use the leave-dialog constants.
		textUMeniju[0].transform.localPosition = new Vector3(0.0f, 150.0f, 1.0f);

		textUMeniju[1].transform.localPosition = new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
		// Rows 3 to 9 are not part of this dialog's layout and are stacked at the origin.
		textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	}


	/// <summary>
	/// Hides the leave dialog's objects and the shared menu image. The textUMeniju rows keep their
	/// text and colours.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel() {
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelNo.SetActive(false);
		// slikaZaMenijeULevelu is shared by all three dialogs, so hiding it here hides it for
		// whichever dialog is showing.
		slikaZaMenijeULevelu.SetActive(false);
	}
	/// <summary>
	/// Sets the leave dialog's sprites and every text row to transparent black, the same state the
	/// fade-in draws at time 0.
	/// </summary>
	public void ZatamniLeaveCurrentLevel() {
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].color = new Color(0, 0, 0, 0);
		}
	}


	/// <summary>
	/// Highlights the single Try Again button of the times-up dialog and returns true only when it
	/// is under the cursor.
	/// </summary>
	public bool MouseOverTimesUp(GameObject objekatPodKursorom) {
		bool misJeIznadDugmeta = false;
		
		if (timesUpTryAgain == objekatPodKursorom) {
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}
		
		return misJeIznadDugmeta;
	}


	/// <summary>
	/// Puts the Try Again button back to its index-0 sprite.
	/// </summary>
	public void MouseNotOverTimesUp() {
		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
	}


	/// <summary>
	/// Returns 1 when the click hit Try Again and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject kliknutiObjekat) {
		int indeksDugmeta = 0;
		
		if (timesUpTryAgain == kliknutiObjekat) {
			indeksDugmeta = 1;
		}

		return indeksDugmeta;
	}


	/// <summary>
	/// The times-up fades share this timer, so reset it before each fade-in and each fade-out.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero() {
		timeOfAnimationTimesUp = 0.0f;
	}


	/// <summary>
	/// Fades the times-up dialog in over 0.25 s, using the same linear ramp and finish rule as the
	/// leave dialog. For example, after 0.05 s vidljivost is 0.2.
	/// </summary>
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool animationWasOver = false;
		
		timeOfAnimationTimesUp += Time.deltaTime;
		
		float vidljivost = timeOfAnimationTimesUp / 0.25f;
		if (vidljivost > 1.0f) {
			vidljivost = 1.0f;
		}
		float alpha = vidljivost;
		
		if (timeOfAnimationTimesUp > 0.25f) {
			animationWasOver = true;
		}
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);

		float vrednostCrvene = zavrsniColorNaslov.r * vidljivost;
		float vrednostZelene = zavrsniColorNaslov.g * vidljivost;
		float vrednostPlave = zavrsniColorNaslov.b * vidljivost;
		// Alpha is scaled by vidljivost rather than alpha here, which gives the same result
		// because the two are equal.
		float vrednostAlpha = zavrsniColorNaslov.a * vidljivost;
		textUMeniju[0].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);

		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			vrednostCrvene = zavrsniKolorText.r * vidljivost;
			vrednostZelene = zavrsniKolorText.g * vidljivost;
			vrednostPlave = zavrsniKolorText.b * vidljivost;
			vrednostAlpha = zavrsniKolorText.a * vidljivost;
			textUMeniju[i].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
		}
		
		return animationWasOver;
	}


	/// <summary>
	/// Fades the times-up dialog out over 0.25 s. For example, after 0.2 s vidljivost is 0.2, and
	/// after 0.3 s it is clamped to 0 and the method returns true.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool animationHasStopped = false;
		
		timeOfAnimationTimesUp += Time.deltaTime;
		
		float vidljivost = 1.0f - timeOfAnimationTimesUp / 0.25f;
		if (vidljivost < 0.0f) {
			vidljivost = 0.0f;
		}
		float alpha = vidljivost;
		
		if (timeOfAnimationTimesUp > 0.25f) {
			animationHasStopped = true;
		}
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);

		float vrednostCrvene = zavrsniColorNaslov.r * vidljivost;
		float vrednostZelene = zavrsniColorNaslov.g * vidljivost;
		float vrednostPlave = zavrsniColorNaslov.b * vidljivost;
		float vrednostAlpha = zavrsniColorNaslov.a * vidljivost;
		textUMeniju[0].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
		
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {		
			vrednostCrvene = zavrsniKolorText.r * vidljivost;
			vrednostZelene = zavrsniKolorText.g * vidljivost;
			vrednostPlave = zavrsniKolorText.b * vidljivost;
			vrednostAlpha = zavrsniKolorText.a * vidljivost;
			textUMeniju[i].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
		}
		
		return animationHasStopped;
	}


	/// <summary>
	/// Shows the times-up dialog, with the same string-count and font-size rules as the leave
	/// dialog.
	/// </summary>
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {
		timesUpPozadina.SetActive(true);
		timesUpTryAgain.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].text = stringoviZaTimesUp[i];
			if (i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		
		// This layout uses five rows: the title at y = 200, row 1 at the times-up constant, and
		// rows 2 to 4 at 60, -20 and -80. Rows 5 to 9 are stacked at the origin.
		textUMeniju[0].transform.localPosition = new Vector3(0.0f, 200.0f, 1.0f);
		
		textUMeniju[1].transform.localPosition = new Vector3(0.0f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(0.0f, 60.0f, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(0.0f, -20.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(0.0f, -80.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	}
	
	
	/// <summary>
	/// Hides the times-up objects and the shared menu image.
	/// </summary>
	public void DeaktivirajTimesUp() {
		timesUpPozadina.SetActive(false);
		timesUpTryAgain.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}
	/// <summary>
	/// Sets the times-up sprites and every text row to transparent black, the starting state for
	/// its fade-in.
	/// </summary>
	public void ZatamniTimesUp() {
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].color = new Color(0, 0, 0, 0);
		}
	}


	/// <summary>
	/// Highlights the Continue button of the level-finished dialog and returns true only when it is
	/// under the cursor.
	/// </summary>
	public bool MouseOverLevelFinished(GameObject objekatPodKursorom) {
		bool misJeIznadDugmeta = false;
		
		if (levelFinishedContinue == objekatPodKursorom) {
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}
		
		return misJeIznadDugmeta;
	}


	public void MouseNotOverLevelFinished() {
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}


	/// <summary>
	/// Returns 1 for a click on Continue and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeLevelFinished(GameObject kliknutiObjekat) {
		int indeksDugmeta = 0;
		
		if (levelFinishedContinue == kliknutiObjekat) {
			indeksDugmeta = 1;
		}
		
		return indeksDugmeta;
	}


	/// <summary>
	/// The level-finished dialog uses this single timer for the panel fade-in, the Continue button
	/// fade-in and the fade-out, so reset it before each of them.
	/// </summary>
	public void SetTimeOfAnimationLevelFinishedToZero() {
		timeOfAnimationLevelFinished = 0.0f;
	}


	/// <summary>
	/// Fades in the level-finished panel, the three ghost stars and the textLevelCompleted label,
	/// plus the text rows. The Continue button and the three big stars are not touched here.
	/// </summary>
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool animationWasOver = false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		
		float vidljivost = timeOfAnimationLevelFinished / 0.25f;
		if (vidljivost > 1.0f) {
			vidljivost = 1.0f;
		}
		float alpha = vidljivost;
		
		if (timeOfAnimationLevelFinished > 0.25f) {
			animationWasOver = true;
		}
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		// The label is tinted grey by vidljivost, so its own text colour is multiplied toward
		// black.
		textLevelCompleted.color = new Color(vidljivost, vidljivost, vidljivost, alpha);

		float vrednostCrvene = zavrsniColorNaslov.r * vidljivost;
		float vrednostZelene = zavrsniColorNaslov.g * vidljivost;
		float vrednostPlave = zavrsniColorNaslov.b * vidljivost;
		float vrednostAlpha = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
		
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			vrednostCrvene = zavrsniKolorText.r * vidljivost;
			vrednostZelene = zavrsniKolorText.g * vidljivost;
			vrednostPlave = zavrsniKolorText.b * vidljivost;
			vrednostAlpha = zavrsniKolorText.a * alpha;
			textUMeniju[i].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
		}
		
		return animationWasOver;
	}


	/// <summary>
	/// Fades in only the Continue button over 0.25 s and returns true once the shared timer is over
	/// 0.25 s. Because the timer is shared, it must be reset before this call or the button appears
	/// at once.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton() {
		bool animationWasOver = false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		
		float vidljivost = timeOfAnimationLevelFinished / 0.25f;
		if (vidljivost > 1.0f) {
			vidljivost = 1.0f;
		}
		float alpha = vidljivost;
		
		if (timeOfAnimationLevelFinished > 0.25f) {
			animationWasOver = true;
		}

		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		
		return animationWasOver;
	}


	/// <summary>
	/// Fades out every level-finished element, including the big stars, the ghost stars and the
	/// Continue button. It returns true once the time is over 0.25 s.
	/// </summary>
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool animationHasStopped = false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		
		float vidljivost = 1.0f - timeOfAnimationLevelFinished / 0.25f;
		if (vidljivost < 0.0f) {
			vidljivost = 0.0f;
		}
		float alpha = vidljivost;
		
		if (timeOfAnimationLevelFinished > 0.25f) {
			animationHasStopped = true;
		}
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, alpha);
		textLevelCompleted.color = new Color(vidljivost, vidljivost, vidljivost, alpha);

		float vrednostCrvene = zavrsniColorNaslov.r * vidljivost;
		float vrednostZelene = zavrsniColorNaslov.g * vidljivost;
		float vrednostPlave = zavrsniColorNaslov.b * vidljivost;
		float vrednostAlpha = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);

		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {		
			vrednostCrvene = zavrsniKolorText.r * vidljivost;
			vrednostZelene = zavrsniKolorText.g * vidljivost;
			vrednostPlave = zavrsniKolorText.b * vidljivost;
			vrednostAlpha = zavrsniKolorText.a * alpha;
			textUMeniju[i].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
		}
		
		return animationHasStopped;
	}


	/// <summary>
	/// Shows the level-finished panel, Continue button and ghost stars, sets the label to "0", and
	/// loads the text rows. The big stars are not activated here.
	/// </summary>
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText) {
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);
		zvezdica1VelikaGhost.SetActive(true);
		zvezdica2VelikaGhost.SetActive(true);
		zvezdica3VelikaGhost.SetActive(true);
		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].text = stringoviZaLevelFinished[i];
			if (i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		
		textUMeniju[0].transform.localPosition = new Vector3(0.0f, 200.0f, 1.0f);
		
		// Row 1 is offset left to (-160, 115). Rows 2 to 9 are stacked at the origin.
		textUMeniju[1].transform.localPosition = new Vector3(-160.0f, 115.0f, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	}
	
	
	/// <summary>
	/// Hides everything the level-finished dialog can show, including the big stars, which
	/// AktivirajLevelFinished does not switch on.
	/// </summary>
	public void DeaktivirajLevelFinished() {
		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive(false);
		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);
		// These loops switch off the score and time star pools, up to their MAX counts.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore[i].SetActive(false);
		}
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime[i].SetActive(false);
		}
		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}
	/// <summary>
	/// Sets the level-finished sprites, the label and every text row to transparent black before a
	/// fade-in.
	/// </summary>
	public void ZatamniLevelFinished() {
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		textLevelCompleted.color = new Color(0, 0, 0, 0);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].color = new Color(0, 0, 0, 0);
		}
	}


	/// <summary>
	/// Prepares the level-finished tally animation. The score stage starts first
	/// (animiranjeUTokuIzScore is true while animiranjeUTokuIzTime is false), and the displayed
	/// score and time start from the player's current values.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished() {
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;
		
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

		// Na pocetku je pokazano da igrac nije skupio ni jedan poen od level completed
		brojPoenaIgracaLevelCompleted = 0;

		// The transfer counters and wait index restart at 0, so the tally counts from zero each
		// time this is called.
		ukupanPrebaceniBrojPoena = 0;

		indexZaCekanje = 0;

		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;

		// Clears each per-frame wait slot: no wait running, no time elapsed, and nothing queued to
		// transfer.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			vremeCekanjaZaPrikazPoena[i] = 0.0f;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		}

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			animacijaUTokuScoreLevelCompleted[i] = false;
			alphaZvezdiceIzScore[i] = 1.0f;
			timeOfAnimationZvezdicaIzScore[i] = 0.0f;
			// Each score star is reset to full alpha and zero time and placed at its start point,
			// with x at POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X and y at 544.
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
		}


		// Only the first score star is activated and marked as animating. The others stay idle.
		zvezdicaScore[0].SetActive(true);
		animacijaUTokuScoreLevelCompleted[0] = true;

		// The timer for releasing the next time star starts at 0.1.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

		// Only star 0 gets its end point here, at ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X and y =
		// -40.
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;


		// The time stars are reset to full alpha and zero time, starting at (697, 544).
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			animacijaUTokuTimeLevelCompleted[i] = false;
			alphaZvezdiceIzTime[i] = 1.0f;
			timeOfAnimationZvezdicaIzTime[i] = 0.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
		}
	}
}
