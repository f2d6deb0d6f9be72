/*
 * Runs the level-finished dialog, which has a background, three large ghost stars, three large
 * stars, the textLevelCompleted label and a continue button. It shares slikaZaMenijeULevelu and
 * textUMeniju with the other in-level dialogs. AktivirajLevelFinished switches the pieces on and
 * fills the rows. LevelFadeInLevelFinished then fades in everything except the continue button,
 * which LevelFadeInLevelFinishedContinueButton fades in separately, and LevelFadeOutLevelFinished
 * fades all of them out, the non-ghost stars included. All three fades advance one timer,
 * timeOfAnimationLevelFinished, so SetTimeOfAnimationLevelFinishedToZero has to run before each of
 * them.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level05 : MonoBehaviour 
{
	/// <summary>
	/// Highlights continue only when objekatPodKursorom is that button.
	/// </summary>
	public bool MouseOverLevelFinished (GameObject objekatPodKursorom)
	{
		bool indikatorZaProveruDaLiJeMisPrekoDugmeta = false;

		if (levelFinishedContinue == objekatPodKursorom) 
		{
			levelFinishedContinue.GetComponent<SpriteRenderer> ().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer> ().sprite;
			indikatorZaProveruDaLiJeMisPrekoDugmeta = true;
		}

		return indikatorZaProveruDaLiJeMisPrekoDugmeta;
	}

	public void MouseNotOverLevelFinished ()
	{
		// Returns the continue button to the sprite of mustraLevelFinishedContinue[0]. It is the
		// counterpart of MouseOverLevelFinished, which switches the button to sprite 1.
		levelFinishedContinue.GetComponent<SpriteRenderer> ().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer> ().sprite;
	}

	//ova funkcija proverava da li je stisnuto dugme (1 - continue)
	public int PritisnutoDugmeLevelFinished (GameObject kliknutiObjekat)
	{
		// The result is 1 only when the clicked object is the continue button and 0 for any other
		// object, so callers treat 0 as nothing pressed.
		int stisnutoDugmeLevelFinished = 0;

		if (levelFinishedContinue == kliknutiObjekat) 
		{
			stisnutoDugmeLevelFinished = 1;
		}

		return stisnutoDugmeLevelFinished;
	}

	public void SetTimeOfAnimationLevelFinishedToZero()
	{
		// The three fades of this dialog share this timer. Without a reset, the continue-button
		// fade started after the main fade-in would find the time already above 0.25 s, jump to
		// full color and report done on its first frame.
		timeOfAnimationLevelFinished = 0.0f;
	}
	//fade-in-like efect

	public bool LevelFadeInLevelFinished (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool fadeInOver = false;
		//Time.deltaTime je vreme izmedju frejmova; animacija traje 0.25s
		timeOfAnimationLevelFinished += Time.deltaTime;
		// Progress is elapsed time divided by 0.25 s, clamped to 1. With 0.02 s frames it rises
		// 0.08, 0.16 and so on, and the time first exceeds 0.25 s on the 13th frame (0.26), when
		// the method first returns true.
		float konvertovanoVremeUBrojIzmedju0I1 = timeOfAnimationLevelFinished / 0.25f;
		if(konvertovanoVremeUBrojIzmedju0I1 > 1)
		{
			konvertovanoVremeUBrojIzmedju0I1 = 1;
		}
		float alphaChange = konvertovanoVremeUBrojIzmedju0I1; 

		if(timeOfAnimationLevelFinished > 0.25f)
		{
			fadeInOver = true;
		}

		//pozadina
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		//zvezdice
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);
		// Only the ghost stars fade in here. The non-ghost stars zvezdica1Velika to
		// zvezdica3Velika are changed only by the fade-out in this code.
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		// The label gets a gray level equal to progress rather than a caller's target color, so it
		// ends at Color(1,1,1,1).
		textLevelCompleted.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		//uzimamo granicne vrednosti za rgb i alpha
		float zavrsniColorNaslov_r = zavrsniColorNaslov.r * konvertovanoVremeUBrojIzmedju0I1;
		float zavrsniColorNaslov_g = zavrsniColorNaslov.g * konvertovanoVremeUBrojIzmedju0I1;
		float zavrsniColorNaslov_b = zavrsniColorNaslov.b * konvertovanoVremeUBrojIzmedju0I1;
		// The title and row colors are the caller's targets scaled by progress in every channel,
		// alpha included. A target of (1, 0.5, 0, 1) at progress 0.5 gives (0.5, 0.25, 0, 0.5).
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
	//fade-in dugmeta continue

	public bool LevelFadeInLevelFinishedContinueButton ()
	{
		bool fadeInOver = false;
		//Time.deltaTime je vreme izmedju frejmova; animacija traje 0.25s
		timeOfAnimationLevelFinished += Time.deltaTime;
		// This method uses the same timer as the other two fades, so it needs its own reset first.
		// If it ran on the same frames as another fade of this dialog, the timer would advance
		// twice per frame and each fade would finish in about half the time.
		float konvertovanoVremeUBrojIzmedju0I1 = timeOfAnimationLevelFinished / 0.25f;
		if(konvertovanoVremeUBrojIzmedju0I1 > 1)
		{
			konvertovanoVremeUBrojIzmedju0I1 = 1;
		}
		float alphaChange = konvertovanoVremeUBrojIzmedju0I1; 

		if(timeOfAnimationLevelFinished > 0.25f)
		{
			fadeInOver = true;
		}

		//dugme continue
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		return fadeInOver;
	}

	//fade-out-like efect

	public bool LevelFadeOutLevelFinished (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool fadeOutOver = false;

		//Time.deltaTime je vreme izmedju frejmova; animacija traje 0.25s
		timeOfAnimationLevelFinished += Time.deltaTime;
		// Fade-out progress is 1 minus elapsed/0.25, clamped to 0. It is applied to every piece
		// this dialog shows, including the continue button and both star sets, so at the end they
		// are all transparent black.
		float konvertovanoVremeUBrojIzmedju0I1 = 1 - timeOfAnimationLevelFinished / 0.25f;
		if(konvertovanoVremeUBrojIzmedju0I1 < 0)
		{
			konvertovanoVremeUBrojIzmedju0I1 = 0;
		}
		float alphaChange = konvertovanoVremeUBrojIzmedju0I1;

		if(timeOfAnimationLevelFinished > 0.25f)
		{
			fadeOutOver = true;
		}

		//pozadina
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		//zvezdice
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		textLevelCompleted.color = new Color(konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, konvertovanoVremeUBrojIzmedju0I1, alphaChange);

		//uzimamo granicne vrednosti za rgb i alpha
		float zavrsniColorNaslov_r = zavrsniColorNaslov.r * konvertovanoVremeUBrojIzmedju0I1;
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

		return fadeOutOver;
	}

	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
	{
		// Only the ghost stars are switched on here, not zvezdica1Velika to zvezdica3Velika. The
		// textLevelCompleted label starts at "0", and its image slikaZaTextLevelCompleted is shown
		// with it.
		levelFinishedPozadina.SetActive (true);
		levelFinishedContinue.SetActive (true);
		zvezdica1VelikaGhost.SetActive (true);
		zvezdica2VelikaGhost.SetActive (true);
		zvezdica3VelikaGhost.SetActive (true);
		textLevelCompleted.text =  ("0");
		slikaZaTextLevelCompleted.SetActive (true);

		slikaZaMenijeULevelu.SetActive (true);

		//postavimo stringove
		for(int i = 0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			// stringoviZaLevelFinished needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries. Row 0
			// takes the title font size and the rest take the text size.
			textUMeniju [i].text = stringoviZaLevelFinished [i];

			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju [i].fontSize = fontSizeText;
			}
		}

		// The title sits at y 200, and row 1 is shifted 160 left at y 115. Rows 2 to 9 go to the
		// local origin. The fixed indices require at least ten entries in textUMeniju.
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
	}	
}
