/*
 * Runs a level's relaxed-mode popup. It activates the popup's objects and fills the shared menu
 * text rows, fades them in or out over 0.25 seconds on one shared timer, reacts to hover and click
 * on its OK button, and can black them all out. It also writes the player's timed/relaxed choice
 * into one character of that player's save file. Separately, it plays a short pulse where the
 * player clicked empty space, and bobs or hides a watch-out arrow popup. The fade methods expect
 * SetTimeOfAnimationRelaxedModeToZero before their first frame, and are then called once per frame
 * until they return true.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;


public partial class Level05: MonoBehaviour 
{

	/// <summary>
	/// Makes the watch-out background, OK button, arrow and every menu text row transparent black,
	/// so they vanish while staying active.
	/// </summary>
	public void ZatamniWatchOut()
	{
		watchOutPozadina.GetComponent <Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		watchOutOK.GetComponent <Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		watchOutStrelica.GetComponent <Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i ++)
		textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
	}

	/// <summary>
	/// Called per frame: the arrow stays at x 697 and swings ±20 units around
	/// WATCH_OUT_STRELICA_KOORDINATA_Y, one full cycle taking 2π/10 ≈ 0.63 s.
	/// </summary>
	public void AnimirajStrelicuWatchOut()
	{
		timeOfAnimationStrelica += Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
	}

	/// <summary>
	/// Shows the hover sprite (pattern 1) only when the cursor is on the OK button. It returns true
	/// only in that case and never restores the normal sprite itself; MouseNotOverRelaxedMode does
	/// that with pattern 0.
	/// </summary>
	public bool MouseOverRelaxedMode(GameObject objekatPodKursorom)
	{
		bool mouseOverRelaxedMode = false;

		if (relaxedModeOK == objekatPodKursorom){
			relaxedModeOK.GetComponent <SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent <SpriteRenderer>().sprite;
			mouseOverRelaxedMode = true;
		}

		return mouseOverRelaxedMode;
	}

	public void MouseNotOverRelaxedMode()
	{
		relaxedModeOK.GetComponent <SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent <SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 if the clicked object is the OK button, else 0, so callers can branch on the
	/// number.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode(GameObject kliknutiObjekat)
	{
		int menu = 0;	// menu = 0 ako nista nije od ponudjenog (relaxedModeOK)
		if (relaxedModeOK == kliknutiObjekat)
		menu = 1;

		return menu;
	}

	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		timeOfAnimationRelaxedMode = 0f;
	}

	/// <summary>
	/// Visibility is t/0.25 clamped to 1, so after 0.1 s it is 0.4. RGB and alpha use the same
	/// value, so the background, button and images go from transparent black to opaque white. Row 0
	/// reaches zavrsniColorNaslov and the other rows reach zavrsniKolorText. The frame that first
	/// passes 0.25 s already draws full colour thanks to the clamp, and also returns true.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animacijaZavrsena = false;

		timeOfAnimationRelaxedMode += Time.deltaTime;
		
		float vidljivost = 0f;		//meni
		vidljivost = timeOfAnimationRelaxedMode / 0.25f;	// UKUPNO_VREME_ANIMACIJE_FADE_IN_MENI
		if (vidljivost > 1f) vidljivost = 1f;

		float transparentnost = 0f;
		transparentnost = vidljivost;
		
		if (timeOfAnimationRelaxedMode > 0.25f) animacijaZavrsena = true;		// ovde se zavrsava vreme ukupne animacije ulaska u nivo
	
		relaxedModePozadina.GetComponent <Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);
		relaxedModeOK.GetComponent <Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);
		// The child images are fetched again on every call into the shared images field, so the
		// fade always covers the current children.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren <Image>();
		foreach (Image image in images)			
		{
			image.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);
		}

		float visibility = zavrsniColorNaslov.r * vidljivost;		// meni
		float vrednostCrvene = visibility;
		visibility = zavrsniColorNaslov.g * vidljivost;
		float vrednostZelene = visibility;
		visibility = zavrsniColorNaslov.b * vidljivost;
		float vrednostPlave = visibility;
		float vrednostAlpha = zavrsniColorNaslov.a * transparentnost;
		textUMeniju[0].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i ++)
		{
			visibility = zavrsniKolorText.r * vidljivost;		// meni
			vrednostCrvene = visibility;
			visibility = zavrsniKolorText.g * vidljivost;
			vrednostZelene = visibility;
			visibility = zavrsniKolorText.b * vidljivost;
			vrednostPlave = visibility;
			vrednostAlpha = zavrsniKolorText.a * transparentnost;
			textUMeniju[i].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
		}

		return animacijaZavrsena;
	}

	/// <summary>
	/// Mirror of the fade-in: visibility is 1 − t/0.25 clamped at 0, so after 0.1 s it is 0.6.
	/// Without resetting the timer first, the fade would start part way or already finished.
	/// </summary>
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animacijaZavrsena = false;

		timeOfAnimationRelaxedMode += Time.deltaTime;
		
		float vidljivost = 0f;		//meni
		vidljivost = 1 - timeOfAnimationRelaxedMode / 0.25f;	// UKUPNO_VREME_ANIMACIJE_FADE_OUT_MENI
		if (vidljivost < 0f) vidljivost = 0f;

		float transparentnost = 0f;
		transparentnost = vidljivost;
		
		if (timeOfAnimationRelaxedMode > 0.25f) animacijaZavrsena = true;
	
		relaxedModePozadina.GetComponent <Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);
		relaxedModeOK.GetComponent <Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren <Image>();
		foreach (Image image in images)			{
			image.color = new Color(vidljivost, vidljivost, vidljivost, transparentnost);
		}

		float visibility = zavrsniColorNaslov.r * vidljivost;		// meni
		float vrednostCrvene = visibility;
		visibility = zavrsniColorNaslov.g * vidljivost;
		float vrednostZelene = visibility;
		visibility = zavrsniColorNaslov.b * vidljivost;
		float vrednostPlave = visibility;
		float vrednostAlpha = zavrsniColorNaslov.a * transparentnost;
		textUMeniju[0].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i ++)
		{
			visibility = zavrsniKolorText.r * vidljivost;		// meni
			vrednostCrvene = visibility;
			visibility = zavrsniKolorText.g * vidljivost;
			vrednostZelene = visibility;
			visibility = zavrsniKolorText.b * vidljivost;
			vrednostPlave = visibility;
			vrednostAlpha = zavrsniKolorText.a * transparentnost;
			textUMeniju[i].color = new Color(vrednostCrvene, vrednostZelene, vrednostPlave, vrednostAlpha);
		}
		
		return animacijaZavrsena;
	}

	/// <summary>
	/// stringoviRelaxedMode needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries. The layout below
	/// indexes rows 0 to 9 directly, so the row count must be at least ten.
	/// </summary>
	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
	{
		relaxedModePozadina.SetActive (true);
		relaxedModeOK.SetActive (true);
		slikaZaLevelTimedRelaxedMode.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i ++)
		{
			textUMeniju [i].text = stringoviRelaxedMode [i];
			if (i == 0)
			textUMeniju [i].fontSize = fontSizeNaslov;
			else 
			textUMeniju [i].fontSize = fontSizeText;
		}
		// Rows 0 to 4 are stacked at x 597 from the title downward, and row 5 gets its own x. Rows
		// 6 to 9 are parked at the origin, as the popup uses only six rows.
		textUMeniju[0].transform.localPosition = new Vector3(597f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1f);
		textUMeniju[1].transform.localPosition = new Vector3(597f, 200f, 1f);
		textUMeniju[2].transform.localPosition = new Vector3(597f, 140f, 1f);
		textUMeniju[3].transform.localPosition = new Vector3(597f, 60f, 1f);
		textUMeniju[4].transform.localPosition = new Vector3(597f, 0f, 1f);
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80f, 1f);
		textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
	}

	public void DeaktivirajRelaxedMode()
	{
		relaxedModePozadina.SetActive (false);
		relaxedModeOK.SetActive (false);
		slikaZaLevelTimedRelaxedMode.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);		// ovaj je za onu sliku pozadine bleda da ne bude crna
	}

	/// <summary>
	/// Same blackout as ZatamniWatchOut but for the relaxed-mode objects and their child images,
	/// leaving everything invisible and ready for a fade-in from zero.
	/// </summary>
	public void ZatamniRelaxedMode()
	{
		relaxedModePozadina.GetComponent <Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		relaxedModeOK.GetComponent <Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren <Image>();
		foreach (Image image in images)			{
			image.color = new Color(0f, 0f, 0f, 0f);
		}
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i ++)
		textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
	}
	
	/// <summary>
	/// The toggle's state is copied only after its script reports submitted: on gives 1 and off
	/// gives 0. Before that, the previous value stays.
	/// </summary>
	public void CurrentPlayerTimedRelaxedModeUpdate()
	{
		if (levelTimedRelaxedModeScript.submitted)
		{
			if (levelTimedRelaxedModeToggle.isOn)
			currentPlayerTimedRelaxedMode = 1;
			else 
			currentPlayerTimedRelaxedMode = 0;
		}
	}
	
	/// <summary>
	/// Rewrites PlayerN.text under persistentDataPath, where N is index + 1, so index 0 means
	/// Player1.text. Characters 0 to 36 are kept, character 37 becomes '0' or '1', and everything
	/// from 38 on is appended unchanged. A file shorter than 37 characters makes the first loop
	/// index past the end; a file of exactly 37 gains the flag as a new last character. The call
	/// also changes activePlayerIndex.
	/// </summary>
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
	{
		activePlayerIndex = index;
		
		docpath = Application.persistentDataPath;	//za telefon
		string ucitaniText = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
		
		string text = string.Empty;
		for (int i = 0; i < 37; i ++)
		{
			text = text + ucitaniText[i];
		}
		
		if (currentPlayerTimedRelaxedMode == 0)
		text = text + '0';
		else
		text = text + '1';
		
		for (int i = 38; i < ucitaniText.Length; i ++)
		{
			text = text + ucitaniText[i];
		}
		
		File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", text);
	}
	
	/// <summary>
	/// Starts the empty-click pulse at the mouse's world position. The sprite starts fully
	/// transparent so nothing flashes before the first AnimirajKlikUPrazno frame.
	/// </summary>
	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
	{
		timeOfAnimationKlikUPrazno = 0f;
		animacijaUTokuKlikUPrazno = true;

		klikUPrazno.SetActive(true);
		Vector3 mousePozicijaUVorldSpace = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		klikUPraznoKoordinataX = mousePozicijaUVorldSpace.x;
		klikUPraznoKoordinataY = mousePozicijaUVorldSpace.y;
		klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
		klikUPrazno.GetComponent <Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
	}

	public void AnimirajKlikUPrazno()
	{
		if (animacijaUTokuKlikUPrazno)
		{
			timeOfAnimationKlikUPrazno += Time.deltaTime;
			float vidljivost = 0f;
			// sin(π·t/T) rises from 0 to 1 at T/2 and falls back to 0 at T; at t = T/4 it is about
			// 0.71. The clamp catches the small negative values just past T. Scale follows the
			// same curve, so the mark grows and fades together.
			vidljivost = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (vidljivost < 0f) vidljivost = 0f;
			
			float scale;
			scale = Mathf.Sin (3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (scale < 0f) scale = 0f;
			
			// Once t exceeds T, the pulse stops, the timer resets and the object hides, so that
			// frame draws nothing.
			if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
			{
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0f;
				klikUPrazno.SetActive(false);
			}
			else 
			{
				klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
				klikUPrazno.transform.localScale = new Vector3(scale, scale, 1f);
				klikUPrazno.GetComponent <Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, vidljivost);
			}
		}
	}

	/// <summary>
	/// Cuts the pulse off at once without resetting its timer;
	/// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it on the next start.
	/// </summary>
	public void NasilnoOkoncajKlikUPrazno()
	{
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
	}
	
}
