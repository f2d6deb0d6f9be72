/*
 * Runs the times-up dialog, which has a background and a single try-again button and uses the
 * shared slikaZaMenijeULevelu panel and textUMeniju rows. AktivirajTimesUp shows the pieces and
 * lays out five text rows. The two fade methods are called once per frame and return true after
 * 0.25 s. DeaktivirajTimesUp hides the pieces, and ZatamniTimesUp makes them transparent black.
 * Both fades advance timeOfAnimationTimesUp, so SetTimeOfAnimationTimesUpToZero has to run before
 * each fade.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level05 : MonoBehaviour 
{
	public bool MouseOverTimesUp (GameObject objekatPodKursorom)
	{
		// Returns true and shows sprite 1 only when the cursor is over the try-again button.
		// Otherwise the sprite is left untouched, and MouseNotOverTimesUp is what restores sprite
		// 0.
		bool indikatorZaProveruDaLiJeMisPrekoDugmeta = false;

		if (timesUpTryAgain == objekatPodKursorom) 
		{
			timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer> ().sprite;
			indikatorZaProveruDaLiJeMisPrekoDugmeta = true;
		}

		return indikatorZaProveruDaLiJeMisPrekoDugmeta;
	}

	public void MouseNotOverTimesUp ()
	{
		timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer> ().sprite;
	}

	//ova funkcija proverava da li je stisnuto dugme (1 - try again)
	public int PritisnutoDugmeTimesUp (GameObject kliknutiObjekat)
	{
		// 1 means the try-again button was clicked, and 0 means any other object.
		int stisnutoDugmeTimesUp = 0;

		if (timesUpTryAgain == kliknutiObjekat) 
		{
			stisnutoDugmeTimesUp = 1;
		}

		return stisnutoDugmeTimesUp;
	}

	public void SetTimeOfAnimationTimesUpToZero ()
	{
		// Without a reset, a fade-out that follows a fade-in would start with the timer above 0.25
		// s, clamp its progress to 0 and finish on its first frame.
		timeOfAnimationTimesUp = 0.0f;
	}
		//fade-in-like efect
	public bool LevelFadeInTimesUp (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool fadeInOver = false;
		//Time.deltaTime je vreme izmedju frejmova; animacija traje 0.25s
		timeOfAnimationTimesUp += Time.deltaTime;
		// Progress rises from 0 to 1 over 0.25 s. A timer of 0.125 s gives 0.5: the background and
		// button are half gray at half alpha, and the title and rows show half their target color
		// and alpha.
		float konvertovanoVremeUBrojIzmedju0I1 = timeOfAnimationTimesUp / 0.25f;
		if(konvertovanoVremeUBrojIzmedju0I1 > 1)
		{
			konvertovanoVremeUBrojIzmedju0I1 = 1;
		}
		float alphaChange = konvertovanoVremeUBrojIzmedju0I1;

		if(timeOfAnimationTimesUp > 0.25f)
		{
			fadeInOver = true;
		}

		//pozadina
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		//dugme try again
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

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

		return fadeInOver;
	}

	//fade-out-like efect
	public bool LevelFadeOutTimesUp (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool fadeOutOver = false;

		//Time.deltaTime je vreme izmedju frejmova; animacija traje 0.25s
		timeOfAnimationTimesUp += Time.deltaTime;
		// The fade-out runs the curve backward. A timer of 0.2 s gives 1 - 0.8 = 0.2, and any time
		// past 0.25 s clamps to 0.
		float konvertovanoVremeUBrojIzmedju0I1 = 1 - timeOfAnimationTimesUp / 0.25f;
		if(konvertovanoVremeUBrojIzmedju0I1 < 0)
		{
			konvertovanoVremeUBrojIzmedju0I1 = 0;
		}
		float alphaChange = konvertovanoVremeUBrojIzmedju0I1;

		if(timeOfAnimationTimesUp > 0.25f)
		{
			fadeOutOver = true;
		}

		//pozadina
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		//dugme try again
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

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

	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{
		timesUpPozadina.SetActive (true);
		timesUpTryAgain.SetActive (true);

		slikaZaMenijeULevelu.SetActive (true);

		//postavimo stringove
		for(int i = 0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			// stringoviZaTimesUp must have at least UKUPAN_BROJ_REDOVA_U_MENIJU entries or this
			// indexing throws.
			textUMeniju [i].text = stringoviZaTimesUp [i];

			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju [i].fontSize = fontSizeText;
			}
		}

		// Rows 0 through 4 each get their own height: 200, a constant, 60, -20 and -80. Rows 5 to
		// 9 sit at the local origin.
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
	}	

	public void DeaktivirajTimesUp()
	{
		timesUpPozadina.SetActive (false);
		timesUpTryAgain.SetActive (false);

		// slikaZaMenijeULevelu is the same panel the leave and level-finished dialogs switch on,
		// so hiding it here hides it for them as well.
		slikaZaMenijeULevelu.SetActive (false);
	}

	//bitna je za reaktivaciju
	public void ZatamniTimesUp()
	{
		//pozadina
		//dugme try again
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		// Background, button and all rows become transparent black, the state the fade-in starts
		// from at progress 0. A reactivated dialog therefore shows nothing until the fade-in
		// advances.
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

		for(int i = 0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].color = new Color(0, 0, 0, 0);
		}
	}
}
