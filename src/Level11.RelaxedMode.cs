using UnityEngine;
using System.IO;
using System;
using UnityEngine.UI;

public partial class Level11 : MonoBehaviour
{










	//--------------------------------------METODE-------------------------------------------


	//Metoda LevelFadeOutRelaxedMode - metoda koja zatamnjuje relaxedmode kada klikne na ok i kada se pojavi relaxedmode - vraca true kada je potpuno zatamnjen
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool flag = false;
		timeOfAnimationRelaxedMode = timeOfAnimationRelaxedMode + Time.deltaTime;
		// Alpha runs linearly from 1 to 0 over 0.25 s, e.g. 0.1 s elapsed gives 0.6. The timer is
		// never reset here, so it must be zeroed before a new fade.
		float alphaCeli = 1 - (timeOfAnimationRelaxedMode / (0.25f));
		if (alphaCeli < 0)
		{
			alphaCeli = 0;
		}
		float alphaBoje = alphaCeli;

		// Returns true only on the first frame after 0.25 s has passed, by which point alpha is
		// already clamped to 0.
		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			flag = true;
		}
		// RGB is scaled together with alpha, so elements fade toward black as well as transparent.
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(alphaCeli, alphaCeli, alphaCeli, alphaBoje);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(alphaCeli, alphaCeli, alphaCeli, alphaBoje);

		// Images are fetched again each frame so children enabled after activation are included.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (var image in images)
		{
			image.color = new Color(alphaCeli, alphaCeli, alphaCeli, alphaBoje);
		}

		float colorR = zavrsniColorNaslov.r * alphaCeli;
		float colorG = zavrsniColorNaslov.g * alphaCeli;
		float colorB = zavrsniColorNaslov.b * alphaCeli;
		float colorA = zavrsniColorNaslov.a * alphaBoje;
		textUMeniju[0].color = new Color(colorR, colorG, colorB, colorA);

		// Index 0 is the title and uses its own color; rows 1..9 share the body color. textUMeniju
		// must hold at least 10 entries.
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			colorR = zavrsniKolorText.r * alphaCeli;
			colorG = zavrsniKolorText.g * alphaCeli;
			colorB = zavrsniKolorText.b * alphaCeli;
			colorA = zavrsniKolorText.a * alphaBoje;
			textUMeniju[i].color = new Color(colorR, colorG, colorB, colorA);
		}

		return flag;
	}


	//Metoda AktivirajRelaxedMode - aktivira relaxedmode i postavlja korisceni tekst i pozicionira ga u menijima i aktivira pratece menije u levelu
	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
	{
		relaxedModePozadina.SetActive(true);
		relaxedModeOK.SetActive(true);
		slikaZaLevelTimedRelaxedMode.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			// stringoviRelaxedMode must contain at least 10 strings or this throws.
			textUMeniju[i].text = stringoviRelaxedMode[i];
			if (i == 0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
			}
		}

		textUMeniju[0].transform.localPosition = new Vector3(597, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1);
		textUMeniju[1].transform.localPosition = new Vector3(597, 200, 1);
		textUMeniju[2].transform.localPosition = new Vector3(597, 140, 1);
		textUMeniju[3].transform.localPosition = new Vector3(597, 60, 1);
		textUMeniju[4].transform.localPosition = new Vector3(597, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80, 1);
		// Rows 6 to 9 are all placed at the local origin.
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
	}


	//Metoda DeaktivirajRelaxedMode - deaktivira relaxedmode i pratece menije u levelu
	public void DeaktivirajRelaxedMode()
	{
		relaxedModePozadina.SetActive(false);
		relaxedModeOK.SetActive(false);
		slikaZaLevelTimedRelaxedMode.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}


	//Metoda ZatamniRelaxedMode - metoda koja je potrebna da bi relaxedmode na pocetku bio zatamnjen i da se postepeno osvetljava
	public void ZatamniRelaxedMode()
	{
		// Everything is set to fully transparent black so that a following fade starts from
		// invisible.
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (var image in images)
		{
			image.color = new Color(0, 0, 0, 0);
		}

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].color = new Color(0, 0, 0, 0);
		}
	}


	//Metoda CurrentPlayerTimedRelaxedModeUpdate - metoda koja postavlja promenljivu koja prati i cuva aktivni mod
	public void CurrentPlayerTimedRelaxedModeUpdate()
	{
		// The mode changes only after the toggle script reports submitted; until then the last
		// stored value is kept.
		if (levelTimedRelaxedModeScript.submitted)
		{
			if (levelTimedRelaxedModeToggle.isOn)
			{
				currentPlayerTimedRelaxedMode = 1;
			}
			else
			{
				currentPlayerTimedRelaxedMode = 0;
			}
		}
	}


	//Metoda UpisiUFilePromenuModaTimedRelaxedMode - metoda koja čuva podatke o promeni moda u timed relaxed mode
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
	{
		activePlayerIndex = index;
		
		//document path
		docpath = Application.persistentDataPath;

		// Save file is Player{index+1}.text under persistentDataPath, so index 0 maps to
		// Player1.text. Throws if the file is missing.
		string txt = System.IO.File.ReadAllText(docpath + "/" + "Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
		string zajednickiDeo = string.Empty;

		// Copies characters 0..36 unchanged; the mode flag lives at character 37 and is replaced
		// below. A file shorter than 38 characters makes txt[i] throw.
		for (int i = 0; i < 37; i++)
		{
			zajednickiDeo = zajednickiDeo + txt[i];
		}
		// Any nonzero mode is written as '1'; only 0 writes '0'.
		if (currentPlayerTimedRelaxedMode == 0)
		{
			zajednickiDeo = zajednickiDeo + '0';
		}
		else
		{
			zajednickiDeo = zajednickiDeo + '1';
		}
		// Resumes at 38, skipping the old flag, so the file length stays the same and everything
		// after the flag keeps its offset.
		for (int i = 38; i < txt.Length; i++)
		{
			zajednickiDeo = zajednickiDeo + txt[i];
		}

		System.IO.File.WriteAllText(docpath + "/" + "Player" + Convert.ToString(activePlayerIndex + 1) + ".text", zajednickiDeo);
	}


	//Metoda PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno - metoda koja postavlja pocetne vrednosti neophodne za animiranje nevidljivog kruga i ako se klikne u prazno aktivira se krug i prosledju mu se koordinate
	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
	{
		timeOfAnimationKlikUPrazno = 0;
		animacijaUTokuKlikUPrazno = true;
		klikUPrazno.SetActive(true);

		// The screen point becomes a world point but is assigned as localPosition, so the circle
		// lines up only while its parent has an identity transform.
		Vector3 temporaryVectorKlikUPrazno = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		klikUPraznoKoordinataX = temporaryVectorKlikUPrazno.x;
		klikUPraznoKoordinataY = temporaryVectorKlikUPrazno.y;
		klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);

		// Starts transparent so nothing flashes before the first animation frame.
		klikUPrazno.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
	}


	//Metoda AnimirajKlikUPrazno - metoda koja animira nevidljivi krug i koja sluzi da bi se na mestu koje se klikne pojavio krug
	public void AnimirajKlikUPrazno()
	{
		if (animacijaUTokuKlikUPrazno)
		{
			timeOfAnimationKlikUPrazno = timeOfAnimationKlikUPrazno + Time.deltaTime;
			// Uses half a sine period over 0.4 s: alpha and scale rise from 0 to 1 at 0.2 s and
			// return to 0 at 0.4 s. Negative values past the end are clamped.
			float alphaCeli = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (alphaCeli < 0)
			{
				alphaCeli = 0;
			}
			float alphaBoje = alphaCeli;

			float velicina = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (velicina < 0)
			{
				velicina = 0;
			}

			// On the frame that passes 0.4 s the circle is hidden without a final update, so the
			// last drawn state is the one from the previous frame.
			if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
			{
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0;
				klikUPrazno.SetActive(false);
			}
			else
			{
				klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
				klikUPrazno.transform.localScale = new Vector3(velicina, velicina, 1);
				klikUPrazno.GetComponent<Renderer>().material.color = new Color(alphaCeli, alphaCeli, alphaCeli, alphaBoje);
			}
		}
	}


	//Metoda NasilnoOkoncajKlikUPrazno - metoda koja se aktivira kada se aktivira timed mod i prekida se animacija prikaza kruga
	public void NasilnoOkoncajKlikUPrazno()
	{
		// Stops the circle at once. The timer is left as is because the start method resets it.
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
	}	
}
