using UnityEngine;
using UnityEngine.UI;

public partial class Level21 : MonoBehaviour 
{
    /// <summary>
    /// Returns the scene to zoom 1: the background is centered, and every item, cheat circle, point
    /// label and star goes back to its base coordinates with scale 1. vrednostZumiranja must be set
    /// to 1 first, because every localScale below is built from it.
    /// </summary>
    public void IskljuciZumiranje()
    {
		vrednostZumiranja		= 1.0f;
        zumiranjeUkljuceno		= false;
		// Index used below to pick the first sprite in mustraZoomIn.
		int velicinaNiza		= 0;
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();
		pozadinaCentarXOsa		=	0.0f;
		pozadinaCentarYOsa		=	0.0f;
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
		pozadina.transform.localScale    = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[velicinaNiza].GetComponent<SpriteRenderer>().sprite;
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// Positions come from the fixed base coordinate arrays, not from any zoomed value, so
			// the result does not depend on the zoom state before the call. Each of these arrays
			// needs UKUPAN_BROJ_PREDMETA entries.
			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
			predmeti[i].transform.localScale    = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		} // kraj for po "i"
		// prikaz krugova za varanje
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// Cheat circles use the same coordinates as the items, so each circle stays on its
			// item.
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
			krugZaVaranje[i].transform.localScale    = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		} // kraj for po "i"
        // zvezdicaZaHint needs at least 8 elements. Every hint star is parked at the same fixed
        // position, not at an item.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].transform.localPosition = new Vector3(-927.0f, -512.0f, 1.0f);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        } // kraj for po "i"
		// prikaz poena za sve predmete kada se klikne na dugme "SHOW POINTS"
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1.0f);
			prikazPoena[i].transform.localScale    = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		} // kraj for po "i"	
		// prikazZvezdicaPoen must hold at least 3000 elements, because this bound is not tied to
		// any constant.
		for(int i=0; i<3000; i++) // 3000 je ukupan broj zvezdica za prikaz poena u samom levelu
		{
			prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
			prikazZvezdicaPoen[i].transform.localScale    = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		} // kraj for po "i"
    }
	// ********** za animaciju leave current level ^^^vvv **********
	public bool MouseOverLeaveCurrentLevel(GameObject objekatPodKursorom)
	{
		bool mouseOverDugme = false;
		
		// The two checks are independent. Hovering one button also resets the other to sprite 0,
		// so at most one button shows the hover sprite at index 1. If objekatPodKursorom is neither
		// button, nothing changes and false is returned.
		if(leaveCurrentLevelYes == objekatPodKursorom)
		{
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			mouseOverDugme = true;
		} // kraj if "Leave current level YES"
		if(leaveCurrentLevelNo == objekatPodKursorom)
		{
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			mouseOverDugme = true;
		} // kraj if "Leave current level NO"
		
		return mouseOverDugme;
	} // kraj void void MouseOverLeaveCurrentLevel()
	
	/// <summary>
	/// Puts both buttons back to the normal sprite at index 0.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel()
	{
		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
	} // kraj void void MouseNotOverLeaveCurrentLevel()
	
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject kliknutiObjekat)
	{
		int dugme = 0;
		// dugme == 1 --> pritisnut je Leave current level YES button
		// dugme == 2 --> pritisnut je Leave current level NO button
		
		if(leaveCurrentLevelYes == kliknutiObjekat)
		{
			dugme = 1;
		} // kraj if "Leave current level YES"
		if(leaveCurrentLevelNo == kliknutiObjekat)
		{
			dugme = 2;
		} // kraj if "Leave current level NO"
		
		// Returns 0 when kliknutiObjekat is neither button.
		return dugme;
	} // kraj void void PritisnutoDugmeLeaveCurrentLevel()
	
	/// <summary>
	/// The fade-in and fade-out of this menu share timeOfAnimationLeaveCurrentLevel, so call this
	/// before each one. A fade-out started with the timer already past 0.25 draws fully transparent
	/// on its first frame and reports done at once.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		timeOfAnimationLeaveCurrentLevel = 0.0f;
	} // kraj void SetTimeOfAnimationLeaveCurrentLevelToZero()

	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov,
							    			    Color zavrsniKolorText)
	{
		bool animacijaZavrsena = false;
		
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		// Linear ramp over 0.25 s, clamped at 1. With 0.05 s frames, after three frames t = 0.15
		// and osvetljenje = 0.6, so colors are at 60% of their target and 60% opaque.
		float osvetljenje = timeOfAnimationLeaveCurrentLevel / 0.25f;
		if(osvetljenje > 1.0f)
		{
			osvetljenje = 1.0f;
		} // kraj if
		float alpha	= osvetljenje;
		// posto je brzina povecavanja osvetljenja i alpha ista
		// mogu samo jednom da izracunam i vrednost upisujem i u boju i u alpha
		// ovo je svakako bolja varijanta nego da racunam dva puta --> osvetljenje i alpha
		if(timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			// The test is strictly greater than 0.25. A frame that lands exactly on 0.25 draws
			// full color but still returns false, and the caller gets true one frame later.
			animacijaZavrsena = true;
		} // kraj if "Animacija zavrsena"

		// sve 3 slike u meniju se pojavljuju
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color      = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color       = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		
		// tekst u meniju level fade in
		float r = zavrsniColorNaslov.r * osvetljenje;
		float g = zavrsniColorNaslov.g * osvetljenje;
		float b = zavrsniColorNaslov.b * osvetljenje;
		float a = zavrsniColorNaslov.a * alpha;
		// The title row uses zavrsniColorNaslov and the rows from 1 up use zavrsniKolorText. Both
		// passed colors are reached exactly when osvetljenje is 1, and at osvetljenje 0 the text is
		// transparent black.
		textUMeniju[0].GetComponent<Text>().color = new Color(r, g, b, a);
		for(int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * osvetljenje;
			g = zavrsniKolorText.g * osvetljenje;
			b = zavrsniKolorText.b * osvetljenje;
			a = zavrsniKolorText.a * alpha;
			textUMeniju[i].GetComponent<Text>().color = new Color(r, g, b, a);
		} // kraj for po "i"
		
		return animacijaZavrsena;
	} // kraj void LevelFadeInLeaveCurrentLevel()
	
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov,
							    			 	 Color zavrsniKolorText)
	{
		bool animacijaZavrsena = false;
		
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		// Mirror of the fade-in: osvetljenje is 1 at t = 0 and 0 once t reaches 0.25. With t = 0.1,
		// osvetljenje = 0.6.
		float osvetljenje = 1.0f - timeOfAnimationLeaveCurrentLevel / 0.25f;
		if(osvetljenje < 0.0f)
		{
			osvetljenje = 0.0f;
		} // kraj if
		float alpha	= osvetljenje;
		// posto je brzina povecavanja osvetljenja i alpha ista
		// mogu samo jednom da izracunam i vrednost upisujem i u boju i u alpha
		// ovo je svakako bolja varijanta nego da racunam dva puta --> osvetljenje i alpha
		if(timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			animacijaZavrsena = true;
		} // kraj if "Animacija zavrsena"

		// sve 3 slike u meniju fade out
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color      = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color       = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		
		// tekst u meniju level fade out
		float r = zavrsniColorNaslov.r * osvetljenje;
		float g = zavrsniColorNaslov.g * osvetljenje;
		float b = zavrsniColorNaslov.b * osvetljenje;
		float a = zavrsniColorNaslov.a * osvetljenje;
		textUMeniju[0].GetComponent<Text>().color = new Color(r, g, b, a);
		for(int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * osvetljenje;
			g = zavrsniKolorText.g * osvetljenje;
			b = zavrsniKolorText.b * osvetljenje;
			a = zavrsniKolorText.a * osvetljenje;
			textUMeniju[i].GetComponent<Text>().color = new Color(r, g, b, a);
		} // kraj for po "i"
		
		return animacijaZavrsena;
	} // kraj void LevelFadeOutLeaveCurrentLevel()
	
	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel,
							int fontSizeNaslov,
							int fontSizeText)
	{
		// Colors are not touched here. The Zatamni methods set everything to transparent black,
		// which is the state the fade-in ramp starts from.
		leaveCurrentLevelPozadina.SetActive(true);
		leaveCurrentLevelYes.SetActive(true);
		leaveCurrentLevelNo.SetActive(true);
		// prikaz skupnog menija za nekoliko stranica pozadine nivoa
		slikaZaMenijeULevelu.SetActive(true);
		
		// komponente u meniju levela leave current level
		for(int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			// stringoviZaLeaveCurrentLevel needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries. Row
			// 0 is the title and gets fontSizeNaslov; every other row gets fontSizeText.
			textUMeniju[i].GetComponent<Text>().text = stringoviZaLeaveCurrentLevel[i];
			if(i == 0)
			{
				textUMeniju[i].GetComponent<Text>().fontSize = fontSizeNaslov;
			} // kraj if
			else
			{
				textUMeniju[i].GetComponent<Text>().fontSize = fontSizeText;
			} // kraj else
		} // kraj for
		
		// Indexes 0 to 9 are written directly, so textUMeniju needs at least ten elements whatever
		// UKUPAN_BROJ_REDOVA_U_MENIJU is. Only rows 0 to 2 are placed, and the rest sit at the
		// origin with their text still set.
		textUMeniju[0].transform.localPosition = new Vector3(0.0f, 150.0f, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	} // kraj void AktivirajLeaveCurrentLevel()

	public void DeaktivirajLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelNo.SetActive(false);
		// slikaZaMenijeULevelu is shown by all three menus, so hiding any one of them hides it
		// too.
		slikaZaMenijeULevelu.SetActive(false);
	} // kraj void DeaktivirajLeaveCurrentLevel()

	public void ZatamniLeaveCurrentLevel()
	{
		// posebno 3 slike u menijuu
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color	  = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color		  = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		// pojedinacan tekst
		for(int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].GetComponent<Text>().color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		} // kraj for po "i"
	} // kraj void ZatamniLeaveCurrentLevel()
	// ********** za animaciju leave current level ^^^^^ **********

	// ********** za animaciju time's up ^^^vvv **********
	public bool MouseOverTimesUp(GameObject objekatPodKursorom)
	{
		bool mouseOverDugme = false;
		
		if(timesUpTryAgain == objekatPodKursorom)
		{
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverDugme = true;
		} // kraj if 
		
		return mouseOverDugme;
	} // kraj void void MouseOverTimesUp()
	
	public void MouseNotOverTimesUp()
	{
		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
	} // kraj void void MouseNotOverTimesUp()
	
	public int PritisnutoDugmeTimesUp(GameObject kliknutiObjekat)
	{
		int dugme = 0;
		// dugme == 1 --> pritisnut je try again button
		
		if(timesUpTryAgain == kliknutiObjekat)
		{
			dugme = 1;
		} // kraj if 
		
		return dugme;
	} // kraj void void PritisnutoDugmeTimesUp()
	
	/// <summary>
	/// Same rule as for leave current level: LevelFadeInTimesUp and LevelFadeOutTimesUp share this
	/// timer, and each needs it at zero before it starts.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero()
	{
		timeOfAnimationTimesUp = 0.0f;
	} // kraj void SetTimeOfAnimationTimesUpToZero()

	/// <summary>
	/// Same 0.25 s ramp and completion rule as LevelFadeInLeaveCurrentLevel, applied to the two
	/// time's up images and the menu text.
	/// </summary>
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov,
							    		Color zavrsniKolorText)
	{
		bool animacijaZavrsena = false;
		
		timeOfAnimationTimesUp += Time.deltaTime;
		float osvetljenje = timeOfAnimationTimesUp / 0.25f;
		if(osvetljenje > 1.0f)
		{
			osvetljenje = 1.0f;
		} // kraj if
		float alpha	= osvetljenje;
		if(timeOfAnimationTimesUp > 0.25f)
		{
			animacijaZavrsena = true;
		} // kraj if "Animacija zavrsena"

		// obe slike u meniju fade in
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		
		// tekst u meniju time's up fade in
		float r = zavrsniColorNaslov.r * osvetljenje;
		float g = zavrsniColorNaslov.g * osvetljenje;
		float b = zavrsniColorNaslov.b * osvetljenje;
		float a = zavrsniColorNaslov.a * osvetljenje;
		textUMeniju[0].GetComponent<Text>().color = new Color(r, g, b, a);
		for(int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * osvetljenje;
			g = zavrsniKolorText.g * osvetljenje;
			b = zavrsniKolorText.b * osvetljenje;
			a = zavrsniKolorText.a * osvetljenje;
			textUMeniju[i].GetComponent<Text>().color = new Color(r, g, b, a);
		} // kraj for po "i"
		
		return animacijaZavrsena;
	} // kraj void LevelFadeInTimesUp()
	
	/// <summary>
	/// Same 1-to-0 ramp over 0.25 s as LevelFadeOutLeaveCurrentLevel.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov,
							    	   Color zavrsniKolorText)
	{
		bool animacijaZavrsena = false;
		
		timeOfAnimationTimesUp += Time.deltaTime;
		float osvetljenje = 1.0f - timeOfAnimationTimesUp / 0.25f;
		if(osvetljenje < 0.0f)
		{
			osvetljenje = 0.0f;
		} // kraj if
		float alpha	= osvetljenje;
		if(timeOfAnimationTimesUp > 0.25f)
		{
			animacijaZavrsena = true;
		} // kraj if "Animacija zavrsena"

		// obe slike u meniju fade out
		timesUpPozadina.GetComponent<Renderer>().material.color	= new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		timesUpTryAgain.GetComponent<Renderer>().material.color	= new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		
		// tekst u meniju time's up fade out
		float r = zavrsniColorNaslov.r * osvetljenje;
		float g = zavrsniColorNaslov.g * osvetljenje;
		float b = zavrsniColorNaslov.b * osvetljenje;
		float a = zavrsniColorNaslov.a * osvetljenje;
		textUMeniju[0].GetComponent<Text>().color = new Color(r, g, b, a);
		for(int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * osvetljenje;
			g = zavrsniKolorText.g * osvetljenje;
			b = zavrsniKolorText.b * osvetljenje;
			a = zavrsniKolorText.a * osvetljenje;
			textUMeniju[i].GetComponent<Text>().color = new Color(r, g, b, a);
		} // kraj for po "i"
		
		return animacijaZavrsena;
	} // kraj void LevelFadeOutTimesUp()
	
	public void AktivirajTimesUp(string[] stringoviZaTimesUp,
				    int fontSizeNaslov,
					int fontSizeText)
	{
		timesUpPozadina.SetActive(true);
		timesUpTryAgain.SetActive(true);
		// prikaz skupnog menija za nekoliko stranica pozadine nivoa
		slikaZaMenijeULevelu.SetActive(true);
		
		for(int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].GetComponent<Text>().text = stringoviZaTimesUp[i];
			if(i == 0)
			{
				textUMeniju[i].GetComponent<Text>().fontSize = fontSizeNaslov;
			} // kraj if
			else
			{
				textUMeniju[i].GetComponent<Text>().fontSize = fontSizeText;
			} // kraj else
		} // kraj for
		
		// Rows 0 to 4 are placed for this menu, and rows 5 to 9 stay at the origin.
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
	} // kraj void AktivirajTimesUp()
	
	public void DeaktivirajTimesUp()
	{
		timesUpPozadina.SetActive(false);
		timesUpTryAgain.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	} // kraj void DeaktivirajTimesUp()
	
	public void ZatamniTimesUp()
	{
		// 2 slike u menijuu
		timesUpPozadina.GetComponent<Renderer>().material.color	= new Color(0.0f, 0.0f, 0.0f, 0.0f);
		timesUpTryAgain.GetComponent<Renderer>().material.color	= new Color(0.0f, 0.0f, 0.0f, 0.0f);
		// komponente U MENIJU
		for(int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].GetComponent<Text>().color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		} // kraj for
	} // kraj void ZatamniTimesUp()
	// ********** za animaciju time's up ^^^^^ **********

	// ********** za animaciju level completed ^^^vvv **********
	public bool MouseOverLevelFinished(GameObject objekatPodKursorom)
	{
		bool mouseOverDugme = false;
		
		if(levelFinishedContinue == objekatPodKursorom)
		{
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverDugme = true;
		} // kraj if 
		
		return mouseOverDugme;
	} // kraj void void MouseOverLevelFinished()
	
	public void MouseNotOverLevelFinished()
	{
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	} // kraj void void MouseNotOverLevelFinished()
	
	public int PritisnutoDugmeLevelFinished(GameObject kliknutiObjekat)
	{
		int dugme = 0;
		// dugme == 1 --> pritisnut je continue button

		if(levelFinishedContinue == kliknutiObjekat)
		{
			dugme = 1;
		} // kraj if 
		
		return dugme;
	} // kraj void void PritisnutoDugmeLevelFinished()

	/// <summary>
	/// LevelFadeInLevelFinished, LevelFadeInLevelFinishedContinueButton and
	/// LevelFadeOutLevelFinished all advance this one timer, so reset it before each of them.
	/// Otherwise the next fade starts already at its end state.
	/// </summary>
	public void SetTimeOfAnimationLevelFinishedToZero()
	{
		timeOfAnimationLevelFinished = 0.0f;
	} // kraj void SetTimeOfAnimationLevelFinishedToZero()

	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov,
							    		Color zavrsniKolorText)
	{
		bool animacijaZavrsena		= false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		float osvetljenje = timeOfAnimationLevelFinished / 0.25f;
		if(osvetljenje > 1.0f)
		{
			osvetljenje = 1.0f;
		} // kraj if
		float alpha	= osvetljenje;
		if(timeOfAnimationLevelFinished > 0.25f)
		{
			animacijaZavrsena = true;
		} // kraj if "Animacija zavrsena"

		// svi pojedinacno
		levelFinishedPozadina.GetComponent<Renderer>().material.color    = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color     = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);   
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color     = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);   
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color     = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);   
		textLevelCompleted.GetComponent<Text>().color					 = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		
		// tekst u meniju level fade in
		float r = zavrsniColorNaslov.r * osvetljenje;
		float g = zavrsniColorNaslov.g * osvetljenje;
		float b = zavrsniColorNaslov.b * osvetljenje;
		float a = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].GetComponent<Text>().color = new Color(r, g, b, a);
		for(int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * osvetljenje;
			g = zavrsniKolorText.g * osvetljenje;
			b = zavrsniKolorText.b * osvetljenje;
			a = zavrsniKolorText.a * alpha;
			textUMeniju[i].GetComponent<Text>().color = new Color(r, g, b, a);
		} // kraj for po "i"
		
		return animacijaZavrsena;
	} // kraj void LevelFadeInLevelFinished()
	
	/// <summary>
	/// Only the continue button fades here, using the same timer and 0.25 s ramp as the rest of the
	/// level completed menu.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton()
	{
		bool animacijaZavrsena = false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		float osvetljenje = timeOfAnimationLevelFinished / 0.25f;
		if(osvetljenje > 1.0f)
		{
			osvetljenje = 1.0f;
		} // kraj if
		float alpha	= osvetljenje;
		if(timeOfAnimationLevelFinished > 0.25f)
		{
			animacijaZavrsena = true;
		} // kraj if "Animacija zavrsena"

		// svi pojedinacno
		levelFinishedContinue.GetComponent<Renderer>().material.color    = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);   
		
		return animacijaZavrsena;
	} // kraj void LevelFadeInLevelFinishedContinueButton()
	
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov,
							    				 Color zavrsniKolorText)
	{
		bool animacijaZavrsena	= false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		float osvetljenje = 1.0f - timeOfAnimationLevelFinished / 0.25f;
		if(osvetljenje <= 0.0f)
		{
			osvetljenje = 0.0f;
		} // kraj if
		float alpha	= osvetljenje;
		if(timeOfAnimationLevelFinished > 0.25f)
		{
			animacijaZavrsena = true;
		} // kraj if "Animacija zavrsena"

		// svi pojedinacno
		levelFinishedPozadina.GetComponent<Renderer>().material.color    = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		zvezdica1Velika.GetComponent<Renderer>().material.color			 = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		zvezdica2Velika.GetComponent<Renderer>().material.color			 = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		zvezdica3Velika.GetComponent<Renderer>().material.color			 = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color     = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);   
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color     = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);   
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color     = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);   
		levelFinishedContinue.GetComponent<Renderer>().material.color    = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		textLevelCompleted.GetComponent<Text>().color					 = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		
		// tekst u meniju level fade out
		float r = zavrsniColorNaslov.r * osvetljenje;
		float g = zavrsniColorNaslov.g * osvetljenje;
		float b = zavrsniColorNaslov.b * osvetljenje;
		float a = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].GetComponent<Text>().color = new Color(r, g, b, a);
		for(int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * osvetljenje;
			g = zavrsniKolorText.g * osvetljenje;
			b = zavrsniKolorText.b * osvetljenje;
			a = zavrsniKolorText.a * alpha;
			textUMeniju[i].GetComponent<Text>().color = new Color(r, g, b, a);
		} // kraj for po "i"
		
		return animacijaZavrsena;
	} // kraj void LevelFadeOutLevelFinished()
	
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished,
				    int fontSizeNaslov,
					int fontSizeText)
	{
		// Only the ghost stars are enabled here. DeaktivirajLevelFinished also turns off the solid
		// stars and every score and time star.
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);
		zvezdica1VelikaGhost.SetActive(true);   
		zvezdica2VelikaGhost.SetActive(true);   
		zvezdica3VelikaGhost.SetActive(true);   
		// The counter text starts at "0", the same value
		// PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished gives
		// brojPoenaIgracaLevelCompleted.
		textLevelCompleted.GetComponent<Text>().text = "0";
		slikaZaTextLevelCompleted.SetActive(true);
		// prikaz skupnog menija za nekoliko stranica pozadine nivoa
		slikaZaMenijeULevelu.SetActive(true);
		
		// elementi u svakom ovakom meniju
		for(int i = 0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].GetComponent<Text>().text = stringoviZaLevelFinished[i];
			if(i == 0)
			{
				textUMeniju[i].GetComponent<Text>().fontSize = fontSizeNaslov;
			} // kraj if
			else
			{
				textUMeniju[i].GetComponent<Text>().fontSize = fontSizeText;
			} // kraj else
		} // kraj for
		
		textUMeniju[0].transform.localPosition = new Vector3(0.0f, 200.0f, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(-160.0f, 115.0f, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	} // kraj void AktivirajLevelFinished()
	
	public void DeaktivirajLevelFinished()
	{
		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive(false);
		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		zvezdica1VelikaGhost.SetActive(false);   
		zvezdica2VelikaGhost.SetActive(false);   
		zvezdica3VelikaGhost.SetActive(false);   
		// zvezdicaScore and zvezdicaTime must each hold their full MAX count of elements.
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			zvezdicaScore[i].SetActive(false);
		} // kraj for po "i"
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			zvezdicaTime[i].SetActive(false);
		} // kraj for po "i"
		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	} // kraj void DeaktivirajLevelFinished()
	
	public void ZatamniLevelFinished()
	{
		// 8 slika u meniju
		levelFinishedPozadina.GetComponent<Renderer>().material.color	= new Color(0.0f, 0.0f, 0.0f, 0.0f);
		levelFinishedContinue.GetComponent<Renderer>().material.color	= new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica1Velika.GetComponent<Renderer>().material.color			= new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2Velika.GetComponent<Renderer>().material.color			= new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3Velika.GetComponent<Renderer>().material.color			= new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color	= new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color	= new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color	= new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		// tekst u meniju
		textLevelCompleted.GetComponent<Text>().color					= new Color(0.0f, 0.0f, 0.0f, 0.0f);
		for(int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].GetComponent<Text>().color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		} // kraj for po "i"
	} // kraj void ZatamniLevelFinished()
    
    /// <summary>
    /// Sets up the level completed count-up. The score animation runs first and the time one starts
    /// off. The displayed score and time begin from the player's current values, and the
    /// transferred totals begin at 0.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        animiranjeUTokuIzScore              = true;
        animiranjeUTokuIzTime               = false;
        brojPoenaKojiSePrikazujuUScore		= currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime			= currentPlayerPreostaloVreme;
		brojPoenaIgracaLevelCompleted		= 0;
		ukupanPrebaceniBrojPoena            = 0;
		indexZaCekanje						= 0;
		indexPoslednjeIspusteneZvezdiceScore= 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
        // Clears every slot of the three waiting-slot arrays.
        for(int i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			vremeCekanjaZaPrikazPoena[i] = 0.0f;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		} // kraj for
		
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuScoreLevelCompleted[i] = false;
			alphaZvezdiceIzScore[i] = 1.0f;
			timeOfAnimationZvezdicaIzScore[i] = 0.0f;
			// Every score star starts from the same point: X from the constant and Y at 544.
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
		} // kraj for
		// Only the first score star is enabled and animating at the start, and its target is the
		// first big star position.
		zvezdicaScore[0].SetActive(true);
		animacijaUTokuScoreLevelCompleted[0] = true;
		// The first time star is released after 0.1 s.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuTimeLevelCompleted[i] = false;
			alphaZvezdiceIzTime[i] = 1.0f;
			timeOfAnimationZvezdicaIzTime[i] = 0.0f;
			// All time stars start from the fixed point (697, 544).
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
		} // kraj for
    } // kraj void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
} // kraj class
