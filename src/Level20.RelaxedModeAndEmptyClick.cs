/*
 * Drives a relaxed-mode menu overlay and a small tap-feedback sprite for the level.
 * AktivirajRelaxedMode shows the overlay objects and fills and positions the text rows.
 * ZatamniRelaxedMode sets everything to transparent black, and LevelFadeOutRelaxedMode, called
 * once per frame, darkens everything to black over 0.25 s and reports when that is done.
 * DeaktivirajRelaxedMode hides the overlay. The mode chosen with a toggle is kept in a field and
 * written as one character into the player's save file. Separately, a sprite placed at the pointer
 * pulses in size and brightness along a half sine wave.
 */
using System;
using UnityEngine;
using System.IO;
using UnityEngine.UI;

public partial class Level20 : MonoBehaviour {


	//animacije za relaxed mode




	public bool LevelFadeOutRelaxedMode (Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool levelFadeOutRelaxedModeFinished = false;
		// The timer only accumulates and is not reset here, so a new fade continues from whatever
		// value it was left at.
		timeOfAnimationRelaxedMode += Time.deltaTime;
		// Brightness falls linearly from 1 to 0. For example, at 0.1 s it is 1 - 0.1/0.25 = 0.6,
		// and past 0.25 s it is clamped to 0.
		float osvetljenje = 1.0f - (timeOfAnimationRelaxedMode / 0.25f); //0.25f - vreme animacije
		if (osvetljenje < 0f) {
			osvetljenje = 0f;
		}
		float alpha = osvetljenje;
		// Completion is reported only once the time is strictly past 0.25 s. By then the
		// brightness is already 0, so the last frame draws fully transparent black.
		if (timeOfAnimationRelaxedMode > 0.25f) {
			levelFadeOutRelaxedModeFinished = true;
		}
		relaxedModePozadina.GetComponent<Renderer> ().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		relaxedModeOK.GetComponent<Renderer> ().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		}
		//text u meniju
		float tmpR = zavrsniColorNaslov.r * osvetljenje;
		float tmpG = zavrsniColorNaslov.g * osvetljenje;
		float tmpB = zavrsniColorNaslov.b * osvetljenje;
		float tmpA = zavrsniColorNaslov.a * alpha;
		textUMeniju [0].color = new Color (tmpR, tmpG, tmpB, tmpA);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			tmpR = zavrsniKolorText.r * osvetljenje;
			tmpG = zavrsniKolorText.g * osvetljenje;
			tmpB = zavrsniKolorText.b * osvetljenje;
			tmpA = zavrsniKolorText.a * alpha;
			textUMeniju [i].color = new Color (tmpR, tmpG, tmpB, tmpA);
		}
		return levelFadeOutRelaxedModeFinished;
	}

	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText){
		relaxedModePozadina.SetActive (true);
		relaxedModeOK.SetActive (true);
		slikaZaLevelTimedRelaxedMode.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
		//postavi text
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			// stringoviRelaxedMode needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, or indexing
			// throws.
			textUMeniju [i].text = stringoviRelaxedMode [i];
			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju [i].fontSize = fontSizeText;
			}
		}
		// The fixed indexes up to 9 require textUMeniju to hold at least ten rows. Rows 6 to 9 are
		// placed at the origin.
		textUMeniju [0].transform.localPosition = new Vector3 (597f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1.0f);
		textUMeniju [1].transform.localPosition = new Vector3 (597f, 200f, 1.0f);
		textUMeniju [2].transform.localPosition = new Vector3 (597f, 140f, 1.0f);
		textUMeniju [3].transform.localPosition = new Vector3 (597f, 60f, 1.0f);
		textUMeniju [4].transform.localPosition = new Vector3 (597f, 0f, 1.0f);
		textUMeniju [5].transform.localPosition = new Vector3 (RELAXED_MODE_PETI_RED_KOORDINATA_X, -80f, 1.0f);
		textUMeniju [6].transform.localPosition = new Vector3 (0f, 0f, 1.0f);
		textUMeniju [7].transform.localPosition = new Vector3 (0f, 0f, 1.0f);
		textUMeniju [8].transform.localPosition = new Vector3 (0f, 0f, 1.0f);
		textUMeniju [9].transform.localPosition = new Vector3 (0f, 0f, 1.0f);
	}

	public void DeaktivirajRelaxedMode(){
		relaxedModePozadina.SetActive(false);
		relaxedModeOK.SetActive(false);
		slikaZaLevelTimedRelaxedMode.SetActive(false);
		slikaZaMenijeULevelu.SetActive (false);
	}

	public void ZatamniRelaxedMode() {
		relaxedModePozadina.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
		relaxedModeOK.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color (0f, 0f, 0f, 0f);
		}
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju [i].color = new Color (0f, 0f, 0f, 0f);
		}
	}

	//postavi trenutni mod u current player prema Toggle
	public void CurrentPlayerTimedRelaxedModeUpdate(){
		// The mode changes only while submitted is set, otherwise the previous value stays. A
		// toggle that is on gives 1, off gives 0.
		if (levelTimedRelaxedModeScript.submitted) {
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
		// The file name is one-based: index 0 reads Player1.text.
		string docText = File.ReadAllText (docpath + "/" + "Player" + Convert.ToString (activePlayerIndex + 1) + ".text");
		string docNew = string.Empty;
		// Characters 0 to 36 are copied, position 37 is replaced by the mode digit, and the rest
		// is copied from 38 on. A text shorter than 37 characters makes the indexing throw.
		for (int i = 0; i < 37; i++) {
			docNew += docText [i];
		}
		if (currentPlayerTimedRelaxedMode == 0) {
			docNew += '0';
		} else {
			docNew += '1';
		}
		for (int i = 38; i < docText.Length; i++) {
			docNew += docText [i];
		}
		File.WriteAllText (docpath + "/" + "Player" + Convert.ToString (activePlayerIndex + 1) + ".text", docNew);
	}

	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno() {
		timeOfAnimationKlikUPrazno = 0;
		animacijaUTokuKlikUPrazno = true;
		klikUPrazno.SetActive (true);
		Vector3 pozicijaKlika = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		klikUPraznoKoordinataX = pozicijaKlika.x;
		klikUPraznoKoordinataY = pozicijaKlika.y;
		klikUPrazno.transform.localPosition = new Vector3 (klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
		// The sprite starts transparent, so nothing shows before the first animation frame.
		klikUPrazno.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
	}

	public void AnimirajKlikUPrazno() {
		if (animacijaUTokuKlikUPrazno) {
			timeOfAnimationKlikUPrazno += Time.deltaTime;
			// sin(pi*t/T) rises from 0 to 1 at T/2 and falls back to 0 at T. For example, t = T/4
			// gives about 0.71 for alpha, brightness and scale. Negative values past T are
			// clamped.
			float alpha = Mathf.Sin (3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (alpha < 0) {
				alpha = 0;
			}
			float osvetljenje = alpha;
			float skala = Mathf.Sin (3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (skala < 0) {
				skala = 0;
			}
			// Past the total time the sprite is hidden and the timer is zeroed instead of drawn.
			if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO) {
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0;
				klikUPrazno.SetActive (false);
			} else {
				klikUPrazno.transform.localPosition = new Vector3 (klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
				klikUPrazno.transform.localScale = new Vector3 (skala, skala, 1f);
				klikUPrazno.GetComponent<Renderer> ().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
			}
		}
	}

	/// <summary>
	/// This stops the animation at once without zeroing the timer.
	/// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it for the next click.
	/// </summary>
	public void NasilnoOkoncajKlikUPrazno() {
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive (false);
	}
}
