/*
 * Runs the in-level overlays of a Unity level: a "watch out" hint with a bobbing arrow, a
 * timed/relaxed mode panel, and a short pulse shown where the player clicks empty space. Callers
 * drive each animation frame by frame, and most steps add Time.deltaTime to a shared timer field.
 * The relaxed mode panel is switched on, faded in, watched for hover and presses on its OK button,
 * faded out and switched off. The player's timed/relaxed choice is read from a toggle and saved as
 * one character in that player's save file.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;

public partial class Level12 : MonoBehaviour {

	/********************************************************** Watch out region START************************************************************/
	
	public void ZatamniWatchOut(){
		// Zeroing all four colour channels makes the background, OK button and arrow both black
		// and fully transparent, and the loop does the same for every menu text row.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
				
		for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i){
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
	
	public void AnimirajStrelicuWatchOut(){
		// The timer only grows here, so the bob keeps its phase across frames. With a sine of 10 ×
		// time the arrow sways 20 units above and below its fixed Y, one full cycle taking about
		// 0.63 seconds.
		timeOfAnimationStrelica += Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica = 697;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationStrelica);

		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
	}
	
	/********************************************************** Watch out region END************************************************************/
	

	/********************************************************** Timed/Free play START************************************************************/
	
	// Vraca true ako TimedRelaxedMode dugme predstavlja OK
	public bool MouseOverRelaxedMode(GameObject dugme){
		bool misJeIznadDugmeta = false;

		// Only the relaxed mode OK button reacts. It swaps to the sprite of pattern 1 and returns
		// true. Any other object returns false and leaves the sprite alone, and
		// MouseNotOverRelaxedMode puts pattern 0 back.
		if(relaxedModeOK == dugme){
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta = true;
		}

		return misJeIznadDugmeta;
	}
	
	public void MouseNotOverRelaxedMode (){
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	public int PritisnutoDugmeRelaxedMode(GameObject dugme){
		// Returns 1 when the pressed object is the OK button and 0 for anything else.
		int rezultat = 0;
		if(relaxedModeOK == dugme){
			rezultat = 1;
		}
		
		return rezultat;
	}

	public void SetTimeOfAnimationRelaxedModeToZero(){
		// Both fade methods add to this one timer, so it must be reset before each fade in or fade
		// out. Otherwise a fade would start part way through or end at once.
		timeOfAnimationRelaxedMode = 0.0f;
	}

	
	public bool LevelFadeInRelaxedMode (Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool animacijaZavrsena = false;

		timeOfAnimationRelaxedMode += Time.deltaTime;
		// The fade lasts 0.25 seconds. For example, at 0.1 seconds the value is 0.4, and from 0.25
		// seconds on it stays at 1.
		float vrednostAlphe = 1.0f * timeOfAnimationRelaxedMode / (1.0f*0.25f);
		
		if(vrednostAlphe > 1.0f){
			vrednostAlphe = 1.0f;
		}		
		float alpha = 1.0f * vrednostAlphe;
		
		// The fade counts as done on the first frame after 0.25 seconds. That frame has already
		// drawn the value clamped to 1.
		if(timeOfAnimationRelaxedMode > 0.25f){
			animacijaZavrsena = true;
		}

		// RGB is scaled along with alpha, so sprites and images move from transparent black
		// towards full colour rather than only becoming less transparent.
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(vrednostAlphe,vrednostAlphe,vrednostAlphe,alpha);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(vrednostAlphe,vrednostAlphe,vrednostAlphe,alpha);
		
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (Image slika in images)
		{
			slika.color = new Color(vrednostAlphe,vrednostAlphe,vrednostAlphe,alpha);
		}
		
		float r1 =  zavrsniColorNaslov.r * vrednostAlphe;
		float g1 =  zavrsniColorNaslov.g * vrednostAlphe;
		float b1 =  zavrsniColorNaslov.b * vrednostAlphe;
		float a1 =  zavrsniColorNaslov.a * alpha;

		// Row 0 fades towards the title colour and the other rows towards the body colour. Each
		// channel is scaled, so at a value of 0.4 a white row shows as grey 0.4 with alpha 0.4.
		textUMeniju[0].color = new Color(r1, g1, b1, a1);

		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++){
			r1 =  zavrsniKolorText.r * vrednostAlphe;
			g1 =  zavrsniKolorText.g * vrednostAlphe;
			b1 =  zavrsniKolorText.b * vrednostAlphe;
			a1 =  zavrsniKolorText.a * alpha;
		
			textUMeniju[i].color = new Color(r1, g1, b1, a1);
		}

		return animacijaZavrsena;
	}

	public bool LevelFadeOutRelaxedMode (Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool animacijaZavrsena = false;
		
		timeOfAnimationRelaxedMode += Time.deltaTime;
		// This mirrors the fade in. At 0.1 seconds the value is 1 − 0.4 = 0.6, and from 0.25
		// seconds on it is clamped at 0.
		float vrednostAlphe = 1.0f - 1.0f * timeOfAnimationRelaxedMode / (1.0f*0.25f);
		
		if(vrednostAlphe < 0){
			vrednostAlphe = 0.0f;
		}		

		float alpha = vrednostAlphe;
		
		if(timeOfAnimationRelaxedMode > 0.25f){
			animacijaZavrsena = true;
		}
				
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(vrednostAlphe,vrednostAlphe,vrednostAlphe,alpha);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(vrednostAlphe,vrednostAlphe,vrednostAlphe,alpha);
		
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (Image slika in images)
		{
			slika.color = new Color(vrednostAlphe,vrednostAlphe,vrednostAlphe,alpha);
		}

		float r1 =  zavrsniColorNaslov.r * vrednostAlphe;
		float g1 =  zavrsniColorNaslov.g * vrednostAlphe;
		float b1 =  zavrsniColorNaslov.b * vrednostAlphe;
		float a1 =  zavrsniColorNaslov.a * alpha;

		textUMeniju[0].color = new Color(r1, g1, b1, a1);
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++){

			r1 =  zavrsniKolorText.r * vrednostAlphe;
			g1 =  zavrsniKolorText.g * vrednostAlphe;
			b1 =  zavrsniKolorText.b * vrednostAlphe;
			a1 =  zavrsniKolorText.a * alpha;
			
			textUMeniju[i].color = new Color(r1, g1, b1, a1);
		}
		
		return animacijaZavrsena;
	}

	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText){  // 12.6.2016

		relaxedModePozadina.SetActive(true);
		relaxedModeOK.SetActive(true);
		slikaZaLevelTimedRelaxedMode.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		
		for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++){
			// The string array must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU entries. Index 0
			// gets the title font size and the rest get the text size.
			textUMeniju[i].text = stringoviRelaxedMode[i];
			if(i == 0)
				textUMeniju[i].fontSize = fontSizeNaslov;
			else
				textUMeniju[i].fontSize = fontSizeText;
		}

		// The positions written here go up to textUMeniju[9], so that array needs at least ten
		// rows. Rows 0 to 5 are laid out down the panel, and rows 6 to 9 are parked at the local
		// origin.
		textUMeniju[0].transform.localPosition = new Vector3(597, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1);
		textUMeniju[1].transform.localPosition = new Vector3(597, 200, 1);
		textUMeniju[2].transform.localPosition = new Vector3(597, 140, 1);
		textUMeniju[3].transform.localPosition = new Vector3(597, 60, 1);
		textUMeniju[4].transform.localPosition = new Vector3(597, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0,0,1);
		textUMeniju[7].transform.localPosition = new Vector3(0,0,1);
		textUMeniju[8].transform.localPosition = new Vector3(0,0,1);
		textUMeniju[9].transform.localPosition = new Vector3(0,0,1);
		
	}
	
	public void DeaktivirajRelaxedMode(){  // 12.6.2016

		relaxedModePozadina.SetActive(false);
		relaxedModeOK.SetActive(false);
		slikaZaLevelTimedRelaxedMode.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		
	}

	
	public void ZatamniRelaxedMode(){  // 14.6.2016
		
		// This sets the same fully transparent state the fade in starts from, so the panel does
		// not flash at full colour before its first fade frame.
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (Image slika in images){slika.color = new Color(0,0,0,0);}

		for(int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i){
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
	
	
	public void CurrentPlayerTimedRelaxedModeUpdate(){
		// The stored mode changes only once the panel script reports a submit. Toggle on gives 1,
		// and off gives 0.
		if(levelTimedRelaxedModeScript.submitted){
			if(levelTimedRelaxedModeToggle.isOn){
				currentPlayerTimedRelaxedMode = 1;
			}
			else{
				currentPlayerTimedRelaxedMode = 0;
			}
		}
	}
	
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index){  
		activePlayerIndex = index;
		
		docpath = Application.persistentDataPath; 	
		
		// A player index of 0 reads Player1.text in the persistent data folder. The file must hold
		// at least 37 characters for the copy loop below to index it.
		string prvobitniSadrzajFajla = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		string sadrzajFajlaZaUpis = string.Empty;
		
		// Characters 0 to 36 are copied unchanged and index 37 is replaced with '0' or '1' for the
		// mode. The loop below then appends everything from index 38 on, so the file length stays
		// the same.
		for(int i = 0; i < 37; ++i){
			sadrzajFajlaZaUpis = sadrzajFajlaZaUpis + prvobitniSadrzajFajla[i];
		}
		
		if(currentPlayerTimedRelaxedMode == 0){
			sadrzajFajlaZaUpis = sadrzajFajlaZaUpis + '0';
		}
		else{
			sadrzajFajlaZaUpis = sadrzajFajlaZaUpis + '1';
		}
		
		for(int i = 38; i < prvobitniSadrzajFajla.Length; ++i){
			sadrzajFajlaZaUpis = sadrzajFajlaZaUpis  + prvobitniSadrzajFajla[i];
		}
		
		File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", sadrzajFajlaZaUpis);
	}

	

	/********************************************************** Timed/Free play END************************************************************/

	/********************************************************** Klik u prazno START************************************************************/
	
	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno(){
		timeOfAnimationKlikUPrazno = 0.0f;
		animacijaUTokuKlikUPrazno = true;
		klikUPrazno.SetActive(true);
		
		// The main camera turns the mouse position into world coordinates, and these are stored so
		// every later frame draws the pulse at the same spot.
		Vector3 pozicijaMisa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		klikUPraznoKoordinataX = pozicijaMisa.x;
		klikUPraznoKoordinataY = pozicijaMisa.y;
		
		klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
		klikUPrazno.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
	}
	
	public void AnimirajKlikUPrazno(){
		if(animacijaUTokuKlikUPrazno){
			
			timeOfAnimationKlikUPrazno += Time.deltaTime;
			
			float alpha;
			// sin(π·t/T) rises from 0 to 1 at half of the total time and falls back to 0 at the
			// end. The same curve drives both size and brightness, so at a quarter of the time
			// both are about 0.71.
			alpha = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(alpha < 0){ alpha = 0.0f; } // Zbog preciznosti racunanja
			
			float velicina;
			velicina = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(velicina < 0){ velicina = 0.0f; } // Zbog preciznosti racunanja 

			// Past the total time the pulse is hidden and the timer is reset, so a later start
			// begins from zero.
			if(timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO){
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0.0f;
				
				klikUPrazno.SetActive(false);
			}
			else{
				klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
				klikUPrazno.transform.localScale = new Vector3(velicina, velicina, 1);
				klikUPrazno.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,alpha);
			}
		}
	}
	
	public void NasilnoOkoncajKlikUPrazno(){
		// This stops the pulse at once without resetting its timer.
		// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno clears the timer before the next pulse.
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
	}
	
	/********************************************************** Klik u prazno END************************************************************/
}
