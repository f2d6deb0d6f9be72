/*
 * Resets the level's zoom and drives three overlay menus drawn over the level: leave-current-level
 * confirmation, times-up and level-finished. Each menu is used in the same order: Aktiviraj shows
 * its objects and fills the shared textUMeniju rows from a string array, Zatamni makes everything
 * transparent black, SetTimeOfAnimation...ToZero clears that menu's timer, and a LevelFadeIn or
 * LevelFadeOut method is then called once per frame until it returns true. Hover methods swap
 * button sprites between entries 0 and 1 of the matching mustra array, and Pritisnuto methods turn
 * a clicked object into a numeric code. All three menus write to the same textUMeniju rows and
 * slikaZaMenijeULevelu, so whichever Aktiviraj ran last decides what those rows show.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level09 : MonoBehaviour
{
	/// <summary>
	/// Returns the scene to zoom factor 1. It runs four helper routines first, then puts the
	/// background, items, cheat circles, hint stars, point labels and star-point objects back at
	/// fixed positions with scale 1.
	/// </summary>
	public void IskljuciZumiranje()
	{
		vrednostZumiranja = 1.0f;
		zumiranjeUkljuceno = false;

		// Entry 0 of mustraZoomIn is the sprite given to the zoom-in button once zoom is off.
		int sprite = 0;
		
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();
		
		// The background center is stored as well as applied, so later code that reads
		// pozadinaCentarXOsa/YOsa sees the origin.
		pozadinaCentarXOsa = 0.0f;
		pozadinaCentarYOsa = 0.0f;
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[sprite].GetComponent<SpriteRenderer>().sprite;

		// Each item returns to its base coordinate from PREDMET_KOORDINATA_X/Y. predmeti and both
		// coordinate arrays must hold at least UKUPAN_BROJ_PREDMETA entries.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}

		// The cheat circles are placed on exactly the same base coordinates as the items, so each
		// circle stays on top of its item.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		
		// The count of eight is fixed in the code, so zvezdicaZaHint must have at least eight
		// entries. All of them are moved to the same fixed point.
		for(int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i].transform.localPosition = new Vector3(-927, -512, 1);
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		
		// The point labels use their own coordinate tables, POEN_KOORDINATA_X/Y, not the item
		// coordinates.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		
		// The 3000 star-point objects are reset to the origin one by one, so prikazZvezdicaPoen
		// must hold at least 3000 entries. This loop is the heaviest part of the method.
		for(int i = 0; i < 3000; i++)
		{
			prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0, 0, 1);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
	}
	
	/// <summary>
	/// Highlights whichever of Yes/No is under the cursor and forces the other back to its normal
	/// sprite, so at most one is lit. It returns true if either matched. If the object matches
	/// neither button, no sprite changes and it returns false; MouseNotOverLeaveCurrentLevel resets
	/// both.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel(GameObject objekatPodKursorom)
	{
		bool misJeIznadDugmeta = false;

		if(leaveCurrentLevelYes == objekatPodKursorom)
		{
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}
		if(leaveCurrentLevelNo == objekatPodKursorom)
		{
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}

		return misJeIznadDugmeta;
	}
	
	/// <summary>
	/// Puts both confirmation buttons back to sprite entry 0, whatever their state was.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel()
	{
		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Click code: 1 for Yes, 2 for No, 0 for any other object. The checks are independent, so if
	/// both buttons were the same object the result would be 2.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject kliknutiObjekat)
	{
		int vrednostKlika = 0;

		if(leaveCurrentLevelYes == kliknutiObjekat)
		{
			vrednostKlika = 1;
		}
		if(leaveCurrentLevelNo == kliknutiObjekat)
		{
			vrednostKlika = 2;
		}

		return vrednostKlika;
	}

	/// <summary>
	/// Both leave-level fades add to this one timer, so it has to be zeroed before each fade-in or
	/// fade-out. If it is not, the next fade starts partway through or finishes on its first frame.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		timeOfAnimationLeaveCurrentLevel = 0;
	}

	/// <summary>
	/// Advances the timer by Time.deltaTime and maps it linearly over 0.25 s: alpha = t / 0.25,
	/// clamped to 1. For example, t = 0.1 gives alpha 0.4, so the sprites get color (0.4, 0.4, 0.4,
	/// 0.4) and each text row gets its final color times 0.4 in every channel. It returns true only
	/// once t is strictly above 0.25, so a frame landing exactly on 0.25 draws full alpha and still
	/// returns false.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrsenaAnimacija = false;

		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

		float alpha = timeOfAnimationLeaveCurrentLevel / 0.25f;
		
		if(alpha > 1.0f)
		{
			alpha = 1.0f;
		}

		float alphaText = alpha;

		if(timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			zavrsenaAnimacija = true;
		}

		// RGB is scaled together with alpha, so the sprites fade up from black as well as from
		// transparent. Reading Renderer.material gives each object its own material instance, so
		// this tint does not change other objects that share the material.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);

		System.Single r = zavrsniColorNaslov.r * alpha;
		System.Single g = zavrsniColorNaslov.g * alpha;
		System.Single b = zavrsniColorNaslov.b * alpha;
		System.Single a = zavrsniColorNaslov.a * alphaText;
		// Row 0 is the title and fades toward the title color. Every later row up to
		// UKUPAN_BROJ_REDOVA_U_MENIJU fades toward the body-text color.
		textUMeniju[0].color = new Color(r, g, b, a);

		for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * alpha;
			g = zavrsniKolorText.g * alpha;
			b = zavrsniKolorText.b * alpha;
			a = zavrsniKolorText.a * alphaText;
			textUMeniju[i].color = new Color(r, g, b, a);
		}

		return zavrsenaAnimacija;
	}

	/// <summary>
	/// Mirror of the fade-in: alpha = 1 - t / 0.25, clamped at 0. For example, t = 0.2 gives alpha
	/// 0.2, and t = 0.3 gives 0 and returns true. Only the timer is advanced; the objects stay
	/// active until DeaktivirajLeaveCurrentLevel is called.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrsenaAnimacija = false;

		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

		float alpha = 1.0f - timeOfAnimationLeaveCurrentLevel / 0.25f;
		
		if(alpha < 0.0f)
		{
			alpha = 0.0f;
		}

		float alphaText = alpha;

		if(timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			zavrsenaAnimacija = true;
		}

		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);

		System.Single r = zavrsniColorNaslov.r * alpha;
		System.Single g = zavrsniColorNaslov.g * alpha;
		System.Single b = zavrsniColorNaslov.b * alpha;
		System.Single a = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color(r, g, b, a);

		for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * alpha;
			g = zavrsniKolorText.g * alpha;
			b = zavrsniKolorText.b * alpha;
			a = zavrsniKolorText.a * alpha;
			textUMeniju[i].color = new Color(r, g, b, a);
		}

		return zavrsenaAnimacija;
	}

	/// <summary>
	/// Shows the confirmation objects and fills each text row from the array, which needs at least
	/// UKUPAN_BROJ_REDOVA_U_MENIJU strings. Row 0 gets the title font size and the rest get the
	/// text size. No colors are set here, so the rows and sprites keep whatever color was last
	/// applied until ZatamniLeaveCurrentLevel or a fade changes them.
	/// </summary>
	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
	{
		leaveCurrentLevelPozadina.SetActive(true);
		leaveCurrentLevelYes.SetActive(true);
		leaveCurrentLevelNo.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		
		for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
			
			if(i == 0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		
		// Only the title and the two message rows get real positions. Rows 3 to 9 are parked at
		// the origin, and the fixed indices up to 9 require at least ten rows in textUMeniju.
		textUMeniju[0].transform.localPosition = new Vector3(0, 150, 1);
		textUMeniju[1].transform.localPosition = new Vector3(0,
															 LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1);
		textUMeniju[2].transform.localPosition = new Vector3(0,
															 LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1);
		textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
	}

	/// <summary>
	/// Hides the confirmation objects and the shared menu image. The text rows keep their text and
	/// color.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelNo.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}
	
	/// <summary>
	/// Sets every confirmation sprite and text row to fully transparent black, the state a fade-in
	/// starts from.
	/// </summary>
	public void ZatamniLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

		for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].color = new Color(0, 0, 0, 0);
		}
	}
	
	/// <summary>
	/// The times-up menu has only the Try Again button. It is highlighted with sprite entry 1 when
	/// under the cursor, and the method returns true only in that case.
	/// </summary>
	public bool MouseOverTimesUp(GameObject objekatPodKursorom)
	{
		bool misJeIznadDugmeta = false;

		if(timesUpTryAgain == objekatPodKursorom)
		{
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}

		return misJeIznadDugmeta;
	}
	
	/// <summary>
	/// Returns Try Again to sprite entry 0.
	/// </summary>
	public void MouseNotOverTimesUp()
	{
		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 for Try Again and 0 for any other object.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject kliknutiObjekat)
	{
		int vrednostKlika = 0;

		if(timesUpTryAgain == kliknutiObjekat)
		{
			vrednostKlika = 1;
		}

		return vrednostKlika;
	}

	/// <summary>
	/// Shared by both times-up fades, so reset it before each one, as with the leave-level timer.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero()
	{
		timeOfAnimationTimesUp = 0;
	}

	/// <summary>
	/// Same 0.25 s linear ramp as the leave-level fade-in, applied to the times-up background, the
	/// Try Again button and all text rows. The finish test is t &gt; 0.25.
	/// </summary>
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrsenaAnimacija = false;

		timeOfAnimationTimesUp += Time.deltaTime;

		float alpha = timeOfAnimationTimesUp / 0.25f;
		
		if(alpha > 1.0f)
		{
			alpha = 1.0f;
		}

		float alphaText = alpha;

		if(timeOfAnimationTimesUp > 0.25f)
		{
			zavrsenaAnimacija = true;
		}

		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);

		System.Single r = zavrsniColorNaslov.r * alpha;
		System.Single g = zavrsniColorNaslov.g * alpha;
		System.Single b = zavrsniColorNaslov.b * alpha;
		System.Single a = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color(r, g, b, a);

		for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * alpha;
			g = zavrsniKolorText.g * alpha;
			b = zavrsniKolorText.b * alpha;
			a = zavrsniKolorText.a * alpha;
			textUMeniju[i].color = new Color(r, g, b, a);
		}

		return zavrsenaAnimacija;
	}

	/// <summary>
	/// Linear fade from 1 to 0 over 0.25 s on the same objects. It returns true once the timer
	/// passes 0.25 s.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrsenaAnimacija = false;

		timeOfAnimationTimesUp += Time.deltaTime;

		float alpha = 1.0f - timeOfAnimationTimesUp / 0.25f;
		
		if(alpha < 0.0f)
		{
			alpha = 0.0f;
		}

		float alphaText = alpha;

		if(timeOfAnimationTimesUp > 0.25f)
		{
			zavrsenaAnimacija = true;
		}

		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);

		System.Single r = zavrsniColorNaslov.r * alpha;
		System.Single g = zavrsniColorNaslov.g * alpha;
		System.Single b = zavrsniColorNaslov.b * alpha;
		System.Single a = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color(r, g, b, a);
		
		for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * alpha;
			g = zavrsniKolorText.g * alpha;
			b = zavrsniKolorText.b * alpha;
			a = zavrsniKolorText.a * alpha;
			textUMeniju[i].color = new Color(r, g, b, a);
		}

		return zavrsenaAnimacija;
	}

	/// <summary>
	/// Fills the shared text rows for the times-up screen, which needs at least
	/// UKUPAN_BROJ_REDOVA_U_MENIJU strings. This layout uses five rows: the title at y 200, then
	/// rows stacked downward from TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y through 60, -20 and -80. Rows
	/// 5 to 9 are parked at the origin.
	/// </summary>
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{
		timesUpPozadina.SetActive(true);
		timesUpTryAgain.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		
		for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].text = stringoviZaTimesUp[i];
			
			if(i == 0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		
		textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
		textUMeniju[1].transform.localPosition = new Vector3(0,
															 TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);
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
	/// Hides the times-up background, button and shared menu image.
	/// </summary>
	public void DeaktivirajTimesUp()
	{
		timesUpPozadina.SetActive(false);
		timesUpTryAgain.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}
	
	/// <summary>
	/// Makes the times-up sprites and every text row transparent black, ready for a fade-in.
	/// </summary>
	public void ZatamniTimesUp()
	{
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		
		for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].color = new Color(0, 0, 0, 0);
		}
	}

	/// <summary>
	/// Highlights the Continue button with sprite entry 1 when it is under the cursor and returns
	/// true only then.
	/// </summary>
	public bool MouseOverLevelFinished(GameObject objekatPodKursorom)
	{
		bool misJeIznadDugmeta = false;

		if(levelFinishedContinue == objekatPodKursorom)
		{
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}

		return misJeIznadDugmeta;
	}

	/// <summary>
	/// Returns Continue to sprite entry 0.
	/// </summary>
	public void MouseNotOverLevelFinished()
	{
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 for Continue and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeLevelFinished(GameObject kliknutiObjekat)
	{
		int vrednostKlika = 0;

		if(levelFinishedContinue == kliknutiObjekat)
		{
			vrednostKlika = 1;
		}

		return vrednostKlika;
	}

	/// <summary>
	/// Three methods add to this timer: the panel fade-in, the Continue-button fade-in and the
	/// fade-out. Reset it between them; otherwise the next one sees t already above 0.25, draws
	/// full or zero alpha at once and returns true on its first frame.
	/// </summary>
	public void SetTimeOfAnimationLevelFinishedToZero()
	{
		timeOfAnimationLevelFinished = 0;
	}

	/// <summary>
	/// Fades in the panel background, the three ghost stars, textLevelCompleted and the text rows
	/// over 0.25 s. It leaves out the Continue button and the three filled stars, which keep their
	/// current color. The button is faded separately by LevelFadeInLevelFinishedContinueButton.
	/// </summary>
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrsenaAnimacija = false;

		timeOfAnimationLevelFinished += Time.deltaTime;

		float alpha = timeOfAnimationLevelFinished / 0.25f;

		if(alpha > 1.0f)
		{
			alpha = 1.0f;
		}

		float alphaText = alpha;

		if(timeOfAnimationLevelFinished > 0.25f)
		{
			zavrsenaAnimacija = true;
		}

		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		textLevelCompleted.color = new Color(alpha, alpha, alpha, alphaText);

		System.Single r = zavrsniColorNaslov.r * alpha;
		System.Single g = zavrsniColorNaslov.g * alpha;
		System.Single b = zavrsniColorNaslov.b * alpha;
		System.Single a = zavrsniColorNaslov.a * alphaText;
		textUMeniju[0].color = new Color(r, g, b, a);

		for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * alpha;
			g = zavrsniKolorText.g * alpha;
			b = zavrsniKolorText.b * alpha;
			a = zavrsniKolorText.a * alphaText;
			textUMeniju[i].color = new Color(r, g, b, a);
		}

		return zavrsenaAnimacija;
	}
	
	/// <summary>
	/// Runs the same 0.25 s ramp on the Continue button alone. It is meant as a later step that
	/// starts after the timer is reset.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton()
	{
		bool zavrsenaAnimacija = false;

		timeOfAnimationLevelFinished += Time.deltaTime;

		float alpha = timeOfAnimationLevelFinished / 0.25f;

		if(alpha > 1.0f)
		{
			alpha = 1.0f;
		}

		float alphaText = alpha;

		if(timeOfAnimationLevelFinished > 0.25f)
		{
			zavrsenaAnimacija = true;
		}

		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);

		return zavrsenaAnimacija;
	}

	/// <summary>
	/// Fades out every level-finished element at once, including the filled stars and the Continue
	/// button that the fade-in skipped. It uses the same linear 1-to-0 ramp and t &gt; 0.25 finish
	/// test as the other fade-outs.
	/// </summary>
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrsenaAnimacija = false;

		timeOfAnimationLevelFinished += Time.deltaTime;

		float alpha = 1.0f - timeOfAnimationLevelFinished / 0.25f;

		if(alpha < 0.0f)
		{
			alpha = 0.0f;
		}

		float alphaText = alpha;

		if(timeOfAnimationLevelFinished > 0.25f)
		{
			zavrsenaAnimacija = true;
		}

		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		textLevelCompleted.color = new Color(alpha, alpha, alpha, alphaText);

		System.Single r = zavrsniColorNaslov.r * alpha;
		System.Single g = zavrsniColorNaslov.g * alpha;
		System.Single b = zavrsniColorNaslov.b * alpha;
		System.Single a = zavrsniColorNaslov.a * alphaText;
		textUMeniju[0].color = new Color(r, g, b, a);

		for(int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * alpha;
			g = zavrsniKolorText.g * alpha;
			b = zavrsniKolorText.b * alpha;
			a = zavrsniKolorText.a * alphaText;
			textUMeniju[i].color = new Color(r, g, b, a);
		}

		return zavrsenaAnimacija;
	}

	/// <summary>
	/// Activates the panel, the Continue button and the three ghost stars, but not the filled
	/// stars. Those stay in whatever active state they already had.
	/// </summary>
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
	{
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);
		zvezdica1VelikaGhost.SetActive(true);
		zvezdica2VelikaGhost.SetActive(true);
		zvezdica3VelikaGhost.SetActive(true);
		// The completion counter text starts at "0" each time the panel opens.
		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].text = stringoviZaLevelFinished[i];
			
			if(i == 0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
			}
		}

		// Only two rows are placed here: the title at (0, 200) and row 1 offset left at (-160,
		// 115). Rows 2 to 9 are parked at the origin, which again requires at least ten rows.
		textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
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
	/// Besides the panel objects, this hides every score star and time star, up to their MAX_BROJ
	/// counts. Those arrays must be at least that long.
	/// </summary>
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

		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			zvezdicaScore[i].SetActive(false);
		}

		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			zvezdicaTime[i].SetActive(false);
		}

		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}
	
	/// <summary>
	/// Makes all level-finished sprites, the counter text and every text row transparent black.
	/// That includes the filled stars and the button, so the later fade-ins start from nothing.
	/// </summary>
	public void ZatamniLevelFinished()
	{
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		textLevelCompleted.color = new Color(0, 0, 0, 0);

		for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].color = new Color(0, 0, 0, 0);
		}
	}
	
	/// <summary>
	/// Prepares the level-completed tally animation. It copies the player's points and remaining
	/// time into the display values, turns on the score phase with the time phase off, and zeroes
	/// the transfer counters and star indices. It then clears the per-frame wait buffers, resets
	/// the score and time star arrays, and launches the first score star toward its target.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
	{
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;

		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

		brojPoenaIgracaLevelCompleted = 0;
		ukupanPrebaceniBrojPoena = 0;
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;

		// Each wait slot is cleared: no pending time, not running, and zero points to move. The
		// arrays need MAX_BROJ_FREJMOVA_ZA_CEKANJE entries.
		for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			vremeCekanjaZaPrikazPoena[i] = 0;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		}

		// Each score star starts fully opaque, with a zero timer and not animating, at the shared
		// start point (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544).
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuScoreLevelCompleted[i] = false;
			alphaZvezdiceIzScore[i] = 1.0f;
			timeOfAnimationZvezdicaIzScore[i] = 0;
			
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
		}
		
		// Only score star 0 is activated and marked as animating, with its target set to
		// (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40). The other stars stay idle with no target
		// set here.
		zvezdicaScore[0].SetActive(true);
		animacijaUTokuScoreLevelCompleted[0] = true;
		// This countdown is set to 0.1 here; the code that reads it is elsewhere in the class.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f; 

		// Resets the time-star state the same way as the score stars: not animating, alpha 1, a
		// zero timer and a start point of (697, 544).
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuTimeLevelCompleted[i] = false;
			alphaZvezdiceIzTime[i] = 1.0f;
			timeOfAnimationZvezdicaIzTime[i] = 0;

			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
		}
	}
}
