/*
 * Drives a fading menu panel and a brief pulse effect at the pointer when the player clicks empty
 * space. AktivirajRelaxedMode shows the panel objects and lays out the text rows,
 * LevelFadeOutRelaxedMode is called once per frame and dims everything by the time accumulated in
 * timeOfAnimationRelaxedMode, and DeaktivirajRelaxedMode hides the objects. The toggle state is
 * copied into currentPlayerTimedRelaxedMode and then written as one character into the player's
 * save file. The click pulse is armed by PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno, advanced
 * per frame by AnimirajKlikUPrazno, and can be cut off by NasilnoOkoncajKlikUPrazno.
 */
using System;
using UnityEngine.EventSystems;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public partial class Level17 : MonoBehaviour {

	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText){

		bool animationDone = false;

		timeOfAnimationRelaxedMode += Time.deltaTime;
		
		// Brightness falls linearly from 1 to 0 over 0.25 s. For example, after 0.1 s of
		// accumulated time it is 1 - 0.4 = 0.6, and it is clamped at 0 afterwards.
		float brightness = 1 - timeOfAnimationRelaxedMode/0.25f;
		if (brightness < 0){
			brightness = 0;
		}
		float alfaRelaxedModeTekst = brightness;
		
		// Done is reported only on a frame after 0.25 s has passed, when brightness is already 0,
		// so that frame draws everything fully dark.
		if(timeOfAnimationRelaxedMode > 0.25f){
			animationDone = true;
		}
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new  Color(brightness,brightness,brightness,alfaRelaxedModeTekst);
		relaxedModeOK.GetComponent<Renderer>().material.color = new  Color(brightness,brightness,brightness,alfaRelaxedModeTekst);

		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();

		foreach (var item in images)
		{
			item.color = new Color(brightness,brightness,brightness,alfaRelaxedModeTekst);
		}

		// The title row fades from its own target colour, and rows 1 onward below fade from the
		// body colour.
		float redTextZaPromenu =zavrsniColorNaslov.r *brightness;
		float greenTextZaPromenu =zavrsniColorNaslov.g*brightness;
		float blueTextZaPromenu =zavrsniColorNaslov.b*brightness;
		float alfaTextZaPromenu =zavrsniColorNaslov.a*alfaRelaxedModeTekst;

		textUMeniju[0].color = new Color(redTextZaPromenu, greenTextZaPromenu, blueTextZaPromenu, alfaTextZaPromenu);
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			
			redTextZaPromenu = zavrsniKolorText.r * brightness;
			greenTextZaPromenu = zavrsniKolorText.g * brightness;
			blueTextZaPromenu = zavrsniKolorText.b * brightness;
			alfaTextZaPromenu = zavrsniKolorText.a * alfaRelaxedModeTekst;
			
			textUMeniju[i].color = new Color(redTextZaPromenu, greenTextZaPromenu, blueTextZaPromenu , alfaTextZaPromenu);
		}

		return animationDone;

	}

	public void AktivirajRelaxedMode (string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText){

		relaxedModePozadina.SetActive(true);
		relaxedModeOK.SetActive(true);
		slikaZaLevelTimedRelaxedMode.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);


		// stringoviRelaxedMode must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, and entry 0
		// gets the title font size.
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {

			textUMeniju[i].text = stringoviRelaxedMode[i];
			
			if ((i == 0) ){
				textUMeniju[i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}

		// Indices up to 9 are written here, so textUMeniju needs at least ten entries. Rows 6 to 9
		// are parked at the origin.
		textUMeniju[0].transform.localPosition = new Vector3 (597, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1);
		textUMeniju[1].transform.localPosition = new Vector3 (597, 200, 1);
		textUMeniju[2].transform.localPosition = new Vector3 (597, 140, 1);
		textUMeniju[3].transform.localPosition = new Vector3 (597, 60, 1);
		textUMeniju[4].transform.localPosition = new Vector3 (597,0, 1);
		textUMeniju[5].transform.localPosition = new Vector3 (RELAXED_MODE_PETI_RED_KOORDINATA_X, -80, 1);
		textUMeniju[6].transform.localPosition = new Vector3 (0,0, 1);
		textUMeniju[7].transform.localPosition = new Vector3 (0,0, 1);
		textUMeniju[8].transform.localPosition = new Vector3 (0,0, 1);
		textUMeniju[9].transform.localPosition = new Vector3 (0,0, 1);

	}

	public void DeaktivirajRelaxedMode(){

		relaxedModePozadina.SetActive(false);
		relaxedModeOK.SetActive(false);
		slikaZaLevelTimedRelaxedMode.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);


	}

	public void ZatamniRelaxedMode(){


		// Sets the same transparent black that the fade ends on, so the panel can start hidden.
		relaxedModePozadina.GetComponent<Renderer>().material.color = new  Color(0f,0f,0f,0f);
		relaxedModeOK.GetComponent<Renderer>().material.color = new  Color(0f,0f,0f,0f);
		
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		
		foreach (var item in images)
		{
			item.color = new Color(0f,0f,0f,0f);
		}

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {

			textUMeniju[i].color = new Color(0f,0f,0f,0f);

		}

	}

	public void CurrentPlayerTimedRelaxedModeUpdate(){
		
		// The stored mode changes only after the panel was submitted; otherwise the previous value
		// is kept.
		if (levelTimedRelaxedModeScript.submitted){
			if (levelTimedRelaxedModeToggle.isOn) {
				currentPlayerTimedRelaxedMode = 1;
			} else {
				currentPlayerTimedRelaxedMode = 0;
			}
		}

	}

	public void UpisiUFilePromenuModaTimedRelaxedMode(int index){

		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		// Index 0 maps to Player1.text, index 1 to Player2.text, and so on.
		string sadrzajFajla = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
		string noviSadrzajFajla = string.Empty;

		// Characters 0 to 36 are copied, character 37 is replaced by '0' or '1', and the rest is
		// copied from 38 on. The file needs at least 37 characters or indexing throws.
		for (int i = 0; i < 37; i++) {
			noviSadrzajFajla = noviSadrzajFajla+sadrzajFajla[i];
		}

		if (currentPlayerTimedRelaxedMode == 0) {
			noviSadrzajFajla = noviSadrzajFajla + '0';
		} else {
			noviSadrzajFajla = noviSadrzajFajla +'1';
		}

		for (int i = 38; i < sadrzajFajla.Length; i++) {
			noviSadrzajFajla = noviSadrzajFajla+sadrzajFajla[i];
		}

		File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", noviSadrzajFajla);

	}

	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno(){

		timeOfAnimationKlikUPrazno = 0;
		animacijaUTokuKlikUPrazno = true;
		klikUPrazno.SetActive(true);

		// The world position from the camera is assigned as localPosition.
		Vector3 klikPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		klikUPraznoKoordinataX = klikPoint.x;
		klikUPraznoKoordinataY = klikPoint.y;
		klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);

		// The pulse stays invisible until the first AnimirajKlikUPrazno frame sets its colour.
		klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
	}

	public void AnimirajKlikUPrazno(){

		if (animacijaUTokuKlikUPrazno) {
			
			timeOfAnimationKlikUPrazno+=Time.deltaTime;
			
			// A half sine runs from 0 to a peak of 1 at half the duration and back to 0. At a
			// quarter of the duration it is sin(π/4) ≈ 0.71. Negative values past the end are
			// clamped.
			float alfaPromena = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			
			if(alfaPromena<0){
				alfaPromena = 0;
			}
			
			// The same curve drives the scale, so the pulse grows and shrinks as it brightens and
			// fades.
			float skalaPromena = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			
			if(skalaPromena<0) {
				skalaPromena = 0;
			}
			
			if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO) {
				
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0;
				
				klikUPrazno.SetActive(false);
				
			} else {

				klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
				klikUPrazno.transform.localScale = new Vector3(skalaPromena, skalaPromena, 1);
				klikUPrazno.GetComponent<Renderer>().material.color = new Color(alfaPromena, alfaPromena, alfaPromena, alfaPromena);
			}
		}
	}

	public void NasilnoOkoncajKlikUPrazno(){

		// The timer is not reset here, but the start method resets it before the next pulse.
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
	}

}
