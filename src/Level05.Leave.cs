/*
 * Runs the in-level leave-current-level dialog, which has a background, a yes button and a no
 * button. It also uses the panel slikaZaMenijeULevelu and the textUMeniju rows, which the
 * level-finished and times-up dialogs reuse. AktivirajLeaveCurrentLevel shows the objects and
 * fills the rows. The fade methods are called once per frame and return true once their 0.25 s run
 * has passed, and DeaktivirajLeaveCurrentLevel hides the objects again. Both fades advance the
 * single timer timeOfAnimationLeaveCurrentLevel, so SetTimeOfAnimationLeaveCurrentLevelToZero has
 * to run before each fade begins.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level05 : MonoBehaviour 
{
	/// <summary>
	/// Gives the hovered button sprite 1 and returns the other to sprite 0, so only one button is
	/// highlighted at a time; returns false when objekatPodKursorom is neither button.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel (GameObject objekatPodKursorom)
	{
		bool indikatorZaProveruDaLiJeMisPrekoDugmeta = false;

		if (leaveCurrentLevelYes == objekatPodKursorom) 
		{
			//ovde dajemo drugu mustru slike
			leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer> ().sprite;

			//ono drugo dugme vracamo na prvu mustru slike
			leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer> ().sprite;

			indikatorZaProveruDaLiJeMisPrekoDugmeta = true;
		}

		if (leaveCurrentLevelNo == objekatPodKursorom) 
		{
			//ovde dajemo drugu mustru slike
			leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer> ().sprite;

			//ono drugo dugme vracamo na prvu mustru slike
			leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer> ().sprite;

			indikatorZaProveruDaLiJeMisPrekoDugmeta = true;
		}

		return indikatorZaProveruDaLiJeMisPrekoDugmeta;
	}

	public void MouseNotOverLeaveCurrentLevel ()
	{
		// Puts both buttons back on sprite 0 and undoes whichever highlight
		// MouseOverLeaveCurrentLevel last applied. The sprites are copied from the template
		// objects in the mustra arrays, so indices 0 and 1 must exist in each array.
		leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer> ().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer> ().sprite;
	}

	//ova funkcija proverava da li je stisnuto koje dugme (1 - da, 2 - ne)
	public int PritisnutoDugmeLeaveCurrentLevel (GameObject kliknutiObjekat)
	{
		// Returns 0 when kliknutiObjekat is not one of the buttons, so callers must treat 0 as "nothing
		// pressed".
		int stisnutoDugmeLeaveCurrentLevel = 0;

		if (leaveCurrentLevelYes == kliknutiObjekat) 
		{
			stisnutoDugmeLeaveCurrentLevel = 1;
		}

		if (leaveCurrentLevelNo == kliknutiObjekat) 
		{
			stisnutoDugmeLeaveCurrentLevel = 2;
		}

		return stisnutoDugmeLeaveCurrentLevel;
	}

	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		// Both the fade-in and the fade-out continue from this timer's current value. Without a
		// reset, a fade-out started right after a fade-in would begin past 0.25 s, clamp its
		// progress to 0 and finish fully transparent on its first frame.
		timeOfAnimationLeaveCurrentLevel = 0.0f;
	}

	//fade-in-like efect
	public bool LevelFadeInLeaveCurrentLevel (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool fadeInOver = false;
		//Time.deltaTime je vreme izmedju frejmova; animacija traje 0.25s
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		// Progress is elapsed time divided by 0.25 s, clamped to 1. With frames of 0.1 s the
		// values are 0.4, 0.8, then 1.2 clamped to 1.
		float konvertovanoVremeUBrojIzmedju0I1 = timeOfAnimationLeaveCurrentLevel / 0.25f;
		if(konvertovanoVremeUBrojIzmedju0I1 > 1)
		{
			konvertovanoVremeUBrojIzmedju0I1 = 1;
		}
		// The same progress value is the gray level and the alpha for the background and both
		// buttons, so their material color runs from transparent black to opaque white. At
		// progress 0.5 they are 0.5 gray at half alpha.
		float alphaChange = konvertovanoVremeUBrojIzmedju0I1;

		// Completion is a strict greater-than on the raw time. A timer landing exactly on 0.25
		// already gives full colors but still returns false and needs one more frame.
		if(timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			fadeInOver = true;
		}

		//pozadina
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		//dugme da
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		//dugme ne
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		//uzimamo granicne vrednosti za rgb i alpha
		float zavrsniColorNaslov_r = zavrsniColorNaslov.r * konvertovanoVremeUBrojIzmedju0I1;
		// The title row 0 uses zavrsniColorNaslov, and rows 1 up to UKUPAN_BROJ_REDOVA_U_MENIJU-1
		// use zavrsniKolorText. Every channel, alpha included, is the target times progress, so a
		// target alpha of 0.8 at progress 0.5 gives 0.4.
		float zavrsniColorNaslov_g = zavrsniColorNaslov.g * konvertovanoVremeUBrojIzmedju0I1;
		float zavrsniColorNaslov_b = zavrsniColorNaslov.b * konvertovanoVremeUBrojIzmedju0I1;
		float zavrsniColorNaslov_a = zavrsniColorNaslov.a * alphaChange;
		//naslov
		textUMeniju[0].color = new Color(zavrsniColorNaslov_r, zavrsniColorNaslov_g, zavrsniColorNaslov_b, zavrsniColorNaslov_a);

		//textovi
		for(int i = 1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			float zavrsniKolorText_r = zavrsniKolorText.r * konvertovanoVremeUBrojIzmedju0I1;
			float zavrsniKolorText_g = zavrsniKolorText.g * konvertovanoVremeUBrojIzmedju0I1;
			float zavrsniKolorText_b = zavrsniKolorText.b * konvertovanoVremeUBrojIzmedju0I1;
			float zavrsniKolorText_a = zavrsniKolorText.a * alphaChange;
			textUMeniju[i].color = new Color(zavrsniKolorText_r, zavrsniKolorText_g, zavrsniKolorText_b, zavrsniKolorText_a);
		}

		return fadeInOver;
	}

	//fade-out-like efect
	public bool LevelFadeOutLeaveCurrentLevel (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool fadeOutOver = false;

		//Time.deltaTime je vreme izmedju frejmova; animacija traje 0.25s
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		// The fade-out runs the same curve backward: progress is 1 minus elapsed/0.25, clamped at
		// 0. Frames of 0.1 s give 0.6, 0.2, then 0. At 0 every element is transparent black, the
		// same state ZatamniLeaveCurrentLevel sets.
		float konvertovanoVremeUBrojIzmedju0I1 = 1 - timeOfAnimationLeaveCurrentLevel / 0.25f;
		if(konvertovanoVremeUBrojIzmedju0I1 < 0)
		{
			konvertovanoVremeUBrojIzmedju0I1 = 0;
		}
		float alphaChange = konvertovanoVremeUBrojIzmedju0I1;

		if(timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			fadeOutOver = true;
		}

		//pozadina
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		//dugme yes
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		//dugme no
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);
		//uzimamo granicne vrednosti za rgb i alpha
		float zavrsniColorNaslov_r = zavrsniColorNaslov.r * konvertovanoVremeUBrojIzmedju0I1;
		float zavrsniColorNaslov_g = zavrsniColorNaslov.g * konvertovanoVremeUBrojIzmedju0I1;
		float zavrsniColorNaslov_b = zavrsniColorNaslov.b * konvertovanoVremeUBrojIzmedju0I1;
		float zavrsniColorNaslov_a = zavrsniColorNaslov.a * konvertovanoVremeUBrojIzmedju0I1;
		//naslov
		textUMeniju[0].color = new Color(zavrsniColorNaslov_r, zavrsniColorNaslov_g, zavrsniColorNaslov_b, zavrsniColorNaslov_a);

		//textovi
		for(int i = 1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			float zavrsniKolorText_r = zavrsniKolorText.r * konvertovanoVremeUBrojIzmedju0I1;
			float zavrsniKolorText_g = zavrsniKolorText.g * konvertovanoVremeUBrojIzmedju0I1;
			float zavrsniKolorText_b = zavrsniKolorText.b * konvertovanoVremeUBrojIzmedju0I1;
			float zavrsniKolorText_a = zavrsniKolorText.a * konvertovanoVremeUBrojIzmedju0I1;
			textUMeniju[i].color = new Color(zavrsniKolorText_r, zavrsniKolorText_g, zavrsniKolorText_b, zavrsniKolorText_a);
		}

		return fadeOutOver;
	}

	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
	{
		// Only these four objects are switched on here. The text rows keep whatever color they
		// last had until a fade or ZatamniLeaveCurrentLevel sets it.
		leaveCurrentLevelPozadina.SetActive (true);
		leaveCurrentLevelYes.SetActive (true);
		leaveCurrentLevelNo.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);

		//postavimo stringove
		for(int i = 0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			// stringoviZaLeaveCurrentLevel must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU strings
			// or this indexing throws. Row 0 gets the title size and every other row gets the text
			// size.
			textUMeniju [i].text = stringoviZaLeaveCurrentLevel [i];

			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju [i].fontSize = fontSizeText;
			}
		}

		// Indices 0 through 9 are written directly, so textUMeniju needs at least ten entries.
		// This dialog places only the title and two rows, and rows 3 to 9 go to the local origin.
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
	}	

	public void DeaktivirajLeaveCurrentLevel()
	{
		// Hides the same four objects that AktivirajLeaveCurrentLevel shows. Text colors and the
		// animation timer are left as they are.
		leaveCurrentLevelPozadina.SetActive (false);
		leaveCurrentLevelYes.SetActive (false);
		leaveCurrentLevelNo.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
	}

	//bitna je za reaktivaciju
	public void ZatamniLeaveCurrentLevel()
	{
		//pozadina
		//dugme da
		//dugme ne
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		// Transparent black is exactly what both fades produce at progress 0. After this call a
		// reopened dialog stays invisible until LevelFadeInLeaveCurrentLevel starts raising the
		// progress, even if the dialog was closed without a fade-out.
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

		for(int i = 0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].color = new Color(0, 0, 0, 0);
		}
	}
}
