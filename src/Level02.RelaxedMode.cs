/*
 * Shows, fades and hides a relaxed-mode menu made of two renderers, a level image group and ten
 * text rows, and writes the player's chosen timed/relaxed flag into that player's stats file. It
 * also plays a short pulse at the clicked point. LevelFadeOutRelaxedMode and AnimirajKlikUPrazno
 * advance on Time.deltaTime, so they must be called once per frame.
 * PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno starts the pulse, and NasilnoOkoncajKlikUPrazno
 * can cut it short. CurrentPlayerTimedRelaxedModeUpdate sets the flag that
 * UpisiUFilePromenuModaTimedRelaxedMode later saves.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;

public partial class Level02 : MonoBehaviour
{
	public static string docpath;
	public GameObject slikaZaMenijeULevelu;
	public Image[] images;
	/// <summary>
	/// Row 0 is the title and rows 1 to 9 are body text. Each loop here assumes textUMeniju, and in
	/// AktivirajRelaxedMode also stringoviRelaxedMode, has at least this many entries.
	/// </summary>
	const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;


	// Relaxed Mode menu
	public int currentPlayerTimedRelaxedMode = 0;
	const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290;
	const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657;
	float timeOfAnimationRelaxedMode = 0;
	/// <summary>
	/// Length in seconds of one click pulse; both its alpha and its scale follow half a sine wave
	/// over this time.
	/// </summary>
	const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	/// <summary>
	/// World coordinates captured at the click and reapplied on every pulse frame.
	/// </summary>
	float klikUPraznoKoordinataX;
	float klikUPraznoKoordinataY;
	float timeOfAnimationKlikUPrazno = 0;
	bool animacijaUTokuKlikUPrazno = false;
	GameObject relaxedModePozadina;
	GameObject relaxedModeOK;
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
	GameObject klikUPrazno;






	//////////////////////////////////////////////RELAXED MODE METODE/////////////////////////////////////////////////
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool returnVrednost = false;
		// The elapsed time accumulates across calls and is not reset in this method.
		timeOfAnimationRelaxedMode += Time.deltaTime;
		// Linear fade over 0.25 s. For example, after 0.1 s alpha is 1 - 0.4 = 0.6, and from 0.25
		// s on it is clamped to 0.
		float alpha = 1 - (timeOfAnimationRelaxedMode / 0.25f);
		if (alpha < 0)
		{
			alpha = 0;
		}
		float vidljivost = alpha;
		// Completion is reported only once the elapsed time is strictly past 0.25 s, by which
		// point alpha is already 0.
		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			returnVrednost = true;
		}

		//Pozadina i OK ispred meni
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, vidljivost);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, vidljivost);

		//Slika za level
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (Image image in images)
		{
			image.color = new Color(alpha, alpha, alpha, vidljivost);
		}

		//Text
		float r = zavrsniColorNaslov.r * alpha;
		float g = zavrsniColorNaslov.g * alpha;
		float b = zavrsniColorNaslov.b * alpha;
		float a = zavrsniColorNaslov.a * vidljivost;
		textUMeniju[0].color = new Color(r, g, b, a);

		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * alpha;
			g = zavrsniKolorText.g * alpha;
			b = zavrsniKolorText.b * alpha;
			a = zavrsniKolorText.a * vidljivost;
			textUMeniju[i].color = new Color(r, g, b, a);
		}

		return returnVrednost;
	}

	/// <summary>
	/// Shows the menu and fills each row's text and font size. The title gets fontSizeNaslov and
	/// every other row gets fontSizeText. Positions are fixed local coordinates.
	/// </summary>
	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
	{
		relaxedModePozadina.SetActive(true);
		relaxedModeOK.SetActive(true);
		slikaZaLevelTimedRelaxedMode.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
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

		// Setup koordinata za naslov
		textUMeniju[0].transform.localPosition = new Vector3(597, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1);

		// Analiza trenutnih vrednosti i klik u prazno
		textUMeniju[1].transform.localPosition = new Vector3(597, 200, 1);
		textUMeniju[2].transform.localPosition = new Vector3(597, 140, 1);
		textUMeniju[3].transform.localPosition = new Vector3(597, 60, 1);
		textUMeniju[4].transform.localPosition = new Vector3(597, 0, 1);

		// Resetuj rezultat
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80, 1);

		// Opis reset rezultata
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
	}

	public void DeaktivirajRelaxedMode()
	{
		relaxedModePozadina.SetActive(false);
		relaxedModeOK.SetActive(false);
		slikaZaLevelTimedRelaxedMode.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	/// <summary>
	/// Sets the instant end state of the fade: every part becomes fully transparent black.
	/// </summary>
	public void ZatamniRelaxedMode()
	{
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (Image image in images)
		{
			image.color = new Color(0f, 0f, 0f, 0f);
		}
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
		}
	}

	public void CurrentPlayerTimedRelaxedModeUpdate()
	{
		// Until the script reports a submission, the previous flag value is kept.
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

	public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
	{
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		// The stats file is named from a one-based index, so index 0 reads Player1.text.
		string playerStats = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
		string rezPlayerStats = string.Empty;
		// Copies characters 0 to 36. A file shorter than 37 characters makes the indexing throw.
		for (int i = 0; i < 37; i++) //idi do karaktera 37 i od tog karaktera od novog fajla da se radi
		{
			rezPlayerStats = rezPlayerStats + playerStats[i];
		}

		if (currentPlayerTimedRelaxedMode == 0)
		{
			rezPlayerStats = rezPlayerStats + '0';
		}
		else
		{
			rezPlayerStats = rezPlayerStats + '1';
		}

		// Starting at 38 skips the old character 37, so the flag replaces it and the length is
		// unchanged.
		for (int i = 38; i < playerStats.Length; i++)
		{
			rezPlayerStats = rezPlayerStats + playerStats[i];
		}

		File.WriteAllText(Application.persistentDataPath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", rezPlayerStats);
	}

	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
	{
		timeOfAnimationKlikUPrazno = 0f;
		animacijaUTokuKlikUPrazno = true;
		klikUPrazno.SetActive(true);
		// The mouse position is converted from screen space to world space once, at the moment of
		// the click.
		Vector3 mouseToWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		klikUPraznoKoordinataX = mouseToWorld.x;
		klikUPraznoKoordinataY = mouseToWorld.y;
		klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
		// The pulse starts fully transparent, so nothing shows until the first AnimirajKlikUPrazno
		// frame.
		klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
	}

	public void AnimirajKlikUPrazno()
	{
		if (animacijaUTokuKlikUPrazno)
		{
			timeOfAnimationKlikUPrazno += Time.deltaTime;
			// For example, at 0.1 s the value is sin(π/4) ≈ 0.71, at 0.2 s it peaks at 1, and at
			// 0.4 s it is back near 0.
			float alpha = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(alpha < 0)
			{
				alpha = 0;
			}
			float vidljivost = alpha;
			float scale = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (scale < 0)
			{
				scale = 0;
			}
			// Past 0.4 s the pulse hides itself and resets its timer, so the next click starts
			// cleanly.
			if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
			{
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0;
				klikUPrazno.SetActive(false);
			}
			else
			{
				klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
				klikUPrazno.transform.localScale = new Vector3(scale, scale, 1);
				klikUPrazno.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, vidljivost);
			}
		}
	}

	public void NasilnoOkoncajKlikUPrazno()
	{
		// Unlike the normal end of the pulse, this leaves the timer as it is;
		// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it on the next start.
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
	}
}
