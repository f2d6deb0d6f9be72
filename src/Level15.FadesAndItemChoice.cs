/*
 * Drives the level's scene-wide fades and round setup. The four per-frame fade methods all add
 * Time.deltaTime to the shared field timeOfAnimationFadeIn and return true once their time is up.
 * None of them resets that field, so it has to be set back to zero before a new fade starts.
 * LevelZatamni makes most of the same elements fully transparent in one step. The two selection
 * methods reset round state, mark the sought items, lay out their names and fill
 * nizIndexaDaLiSeTraziDatiPredmet, the slot-to-item map the fades read when colouring each name.
 * MouseOver swaps button hover sprites and reports whether the cursor is over something
 * interactive.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Level15 : MonoBehaviour {

	/// <summary>
	/// Instantly sets the background, buttons, score and time sprites, hint images, items, cheat
	/// circles, item names, the eight hint stars and both texts to transparent black, with all four
	/// components at 0. Score popups, star popups and the two butterfly animations are not touched
	/// here.
	/// </summary>
	public void LevelZatamni(){
		
		pozadina.GetComponent<Renderer> ().material.color = new Color((float)0.0, (float)0.0, (float)0.0, (float)0.0);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color((float)0.0, (float)0.0, (float)0.0, (float)0.0);
		hintHint.GetComponent<Renderer> ().material.color = new Color((float)0.0, (float)0.0, (float)0.0, (float)0.0);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color((float)0.0, (float)0.0, (float)0.0, (float)0.0);
		zoomIn.GetComponent<Renderer> ().material.color = new Color((float)0.0, (float)0.0, (float)0.0, (float)0.0);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color((float)0.0, (float)0.0, (float)0.0, (float)0.0);
		score.GetComponent<Renderer> ().material.color = new Color((float)0.0, (float)0.0, (float)0.0, (float)0.0);
		time.GetComponent<Renderer> ().material.color = new Color((float)0.0, (float)0.0, (float)0.0, (float)0.0);

		// The Image list is fetched again on every call, so it reflects the current children of
		// slikaZaHint, and the result is stored in the shared images field.
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (Image im in images){
			im.color = new Color((float)0.0, (float)0.0, (float)0.0, (float)0.0);
		}
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			predmeti [i].GetComponent<Renderer> ().material.color = new Color((float)0.0, (float)0.0, (float)0.0, (float)0.0);
		}
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color((float)0.0, (float)0.0, (float)0.0, (float)0.0);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			ispisPredmeta [i].color = new Color((float)0.0, (float)0.0, (float)0.0, (float)0.0);
		}
		// A fixed count of eight hint stars is used throughout the file, so zvezdicaZaHint and
		// alphaZvezdiceZaHint must hold at least eight entries.
		for(int i=0;i<8;i++){
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color((float)0.0, (float)0.0, (float)0.0, (float)0.0);
		}
		textScore.color = new Color ((float)0.0, (float)0.0, (float)0.0, (float)0.0);
		textTime.color = new Color ((float)0.0, (float)0.0, (float)0.0, (float)0.0);
	}
	/// <summary>
	/// Advances one frame of a 0.25 s fade from pocetnaVrednost toward krajnjaVrednost and applies
	/// that level to every element, item names included. It returns true once the shared timer
	/// passes 0.25 s, and it must be called once per frame because the step comes from
	/// Time.deltaTime.
	/// </summary>
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost){
		
		bool switchCheatOn = cheatOn;
		bool switchZaFadeInCompletion = false;

		float brightnessOfMaterial;
		float alphaChannel;
		float pocetnaVrednostFadeIn;
		float krajnjaVrednostFadeIn;

		pocetnaVrednostFadeIn = pocetnaVrednost;
		krajnjaVrednostFadeIn = krajnjaVrednost;

		// This field is shared with LevelFadeOut and the other fade-ins and is only ever increased
		// here, so a non-zero start makes the fade begin part way through.
		timeOfAnimationFadeIn += Time.deltaTime;

		// Linear interpolation over 0.25 s: with start 0.2 and end 1.0, after 0.1 s the level is
		// 0.2 + 0.8 * 0.1 / 0.25 = 0.52. Only the upper bound 1.0 is enforced, so past 0.25 s the
		// value keeps moving beyond krajnjaVrednost until it reaches 1.0.
		brightnessOfMaterial = pocetnaVrednostFadeIn + ((krajnjaVrednostFadeIn - pocetnaVrednostFadeIn) * timeOfAnimationFadeIn) / 0.25f;
		if (brightnessOfMaterial > 1.0f) {
			brightnessOfMaterial = 1.0f;
		}
		// The same value drives both RGB and alpha, so sprites darken as they become transparent.
		alphaChannel = brightnessOfMaterial;

		// Completion needs the timer to strictly exceed 0.25 s; a frame landing exactly on 0.25
		// draws the end level but still returns false.
		if (timeOfAnimationFadeIn > 0.25f) {
			switchZaFadeInCompletion = true;
		}

		pozadina.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		hintHint.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		score.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		time.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		// Items and cheat circles share one index, so both arrays need UKUPAN_BROJ_PREDMETA
		// entries.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		}

		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (Image im in images){
			im.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		}

		// Texts stay white and only their alpha follows the fade, unlike sprites, whose RGB is
		// dimmed too.
		textScore.color = new Color ((float)1.0, (float)1.0, (float)1.0, alphaChannel);
		textTime.color = new Color ((float)1.0, (float)1.0, (float)1.0, alphaChannel);
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		}
		// Each hint star keeps its own relative opacity: a fade alpha of 0.5 and an
		// alphaZvezdiceZaHint value of 0.4 give 0.2, while RGB follows the shared level.
		for (int i = 0; i < 8; i++) {
			float alphaZaFadeInZvezdice = alphaChannel * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaZaFadeInZvezdice);
		}

		// Name slot i is mapped to its item through nizIndexaDaLiSeTraziDatiPredmet, so a
		// selection method must have run first. With cheat on, a found item's name fades in red.
		// With cheat off, it stays fully transparent. Names of unfound items fade in white.
		// Horizontal scale is reset to the slot's scaleIspisaPredmeta value and vertical scale to
		// 1.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (switchCheatOn) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color ((float)1.0, (float)0.0, (float)0.0, alphaChannel);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], (float)1.0, (float)1.0);
				} else {
					ispisPredmeta [i].color = new Color ((float)1.0, (float)1.0, (float)1.0, alphaChannel);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], (float)1.0, (float)1.0);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color ((float)0.0, (float)0.0, (float)0.0, (float)0.0);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], (float)1.0, (float)1.0);
				} else {
					ispisPredmeta [i].color = new Color ((float)1.0, (float)1.0, (float)1.0, alphaChannel);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], (float)1.0, (float)1.0);
				}
			}
		}
		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);

		return switchZaFadeInCompletion;
	}
// fade in svega sem imena predmeta
	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn){

		// Uses the same 0.25 s ramp as LevelFadeInAll, but fixed from 0 to 1, and leaves
		// ispisPredmeta alone so LevelFadeInImenaPredmeta can animate the names.
		bool switchZaFadeInCompletion = false;

		timeOfAnimationFadeIn += Time.deltaTime;

		// Starting from 0, after 0.1 s the level is 0.1 / 0.25 = 0.4, and from 0.25 s on it stays
		// at 1.0.
		float brightnessOfMaterial = timeOfAnimationFadeIn / 0.25f;
		if (brightnessOfMaterial > 1.0f) {
			brightnessOfMaterial = 1.0f;
		}

		float alphaChannel = brightnessOfMaterial;

		if (timeOfAnimationFadeIn > 0.25f) {
			switchZaFadeInCompletion = true;
		}

		pozadina.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		hintHint.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		score.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		time.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		}

		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (Image im in images){
			im.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		}

		textScore.color = new Color ((float)1.0, (float)1.0, (float)1.0, alphaChannel);
		textTime.color = new Color ((float)1.0, (float)1.0, (float)1.0, alphaChannel);
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		}
		for (int i = 0; i < 8; i++) {
			float alphaZaFadeInZvezdice = alphaChannel * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaZaFadeInZvezdice);
		}

		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);

		return switchZaFadeInCompletion;
	}
//fade in imena predmeta
	public bool LevelFadeInImenaPredmeta(bool cheatOn){

		// Fades the item names in one after another. Name i starts
		// KASNJENJE_ISPISA_SLEDECEG_PREDMETA * i seconds after the shared timer and fades over
		// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds. Its scale grows from 0.8, then
		// drops from UVECANJE_ZVEZDICE123 toward 1. The method returns true once the shared timer
		// passes 1.8000001 s.
		bool switchZaFadeInCompletion = false;
		bool switchCheatOn = cheatOn;
		float[] brightnessOfMaterial=new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] alphaChannel=new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] scaleZaFadeInImenaPredmeta=new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

		timeOfAnimationFadeIn += Time.deltaTime;
		// Each name has its own timer in timeZaIspisImenaPredmeta that only starts counting once
		// its delay has elapsed. These timers are never cleared here, so they must be zeroed
		// before a new run.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++){
			if (timeOfAnimationFadeIn - KASNJENJE_ISPISA_SLEDECEG_PREDMETA * i >= 0){
				timeZaIspisImenaPredmeta [i] += Time.deltaTime;
			}
		}
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++){
		// Brightness uses the overall timer minus the slot's delay, clamped to 0..1. Names not yet
		// due stay invisible, and each reaches full alpha
		// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds after its own start.
		brightnessOfMaterial [i] =(timeOfAnimationFadeIn-KASNJENJE_ISPISA_SLEDECEG_PREDMETA * i ) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			if (brightnessOfMaterial [i] < 0f) {
				brightnessOfMaterial [i] = 0f;
			}
			if (brightnessOfMaterial [i] > 1f) {
				brightnessOfMaterial [i] = 1f;
			}
			alphaChannel [i] = brightnessOfMaterial [i];
		}

		// The end time is a fixed number, independent of the delay and duration constants. If
		// those are changed, later names may not have reached full alpha when this returns true.
		if (timeOfAnimationFadeIn > 1.8000001f) {
			switchZaFadeInCompletion = true;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			scaleZaFadeInImenaPredmeta [i] = (float)1.0;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Below 0.72 s on a name's own timer, the scale rises linearly from 0.8 at timer 0,
			// gaining 0.5 per UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds.
			if (timeZaIspisImenaPredmeta [i] < 0.72f) {
				scaleZaFadeInImenaPredmeta [i] = (float)0.8 + 0.5f * timeZaIspisImenaPredmeta [i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			} else {
				// After 0.72 s the scale starts from UVECANJE_ZVEZDICE123 and shrinks by 0.1 per
				// 0.4 * UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds, and the check
				// below stops it at 1.
				scaleZaFadeInImenaPredmeta [i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta [i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
				if(scaleZaFadeInImenaPredmeta [i]<1f){
					scaleZaFadeInImenaPredmeta [i] = 1f;
				}
			}
		}
		// On the completing frame any remaining pop-in is cut off, so every name rests at exactly
		// its base size.
		if (switchZaFadeInCompletion) {
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				scaleZaFadeInImenaPredmeta [i] = (float)1.0;
			}
		}
		// Horizontal scale combines the pop-in factor with the slot's width factor
		// scaleIspisaPredmeta[i], while vertical scale uses the pop-in factor alone. Colour rules
		// match LevelFadeInAll.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (switchCheatOn) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color ((float)1.0, (float)0.0, (float)0.0, alphaChannel [i]);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleZaFadeInImenaPredmeta [i] * scaleIspisaPredmeta [i], scaleZaFadeInImenaPredmeta [i], (float)1.0);
				} else {
					ispisPredmeta [i].color = new Color ((float)1.0, (float)1.0, (float)1.0, alphaChannel [i]);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleZaFadeInImenaPredmeta [i] * scaleIspisaPredmeta [i], scaleZaFadeInImenaPredmeta [i], (float)1.0);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color ((float)0.0, (float)0.0, (float)0.0, (float)0.0);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleZaFadeInImenaPredmeta [i] * scaleIspisaPredmeta [i], scaleZaFadeInImenaPredmeta [i], (float)1.0);
				} else {
					ispisPredmeta [i].color = new Color ((float)1.0, (float)1.0, (float)1.0, alphaChannel [i]);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleZaFadeInImenaPredmeta [i] * scaleIspisaPredmeta [i], scaleZaFadeInImenaPredmeta [i], (float)1.0);
				}
			}
		}
		return switchZaFadeInCompletion;
	}

	/// <summary>
	/// Per-frame fade from pocetnaVrednostZatamnjenja down to krajnjaVrednostZatamnjenja over 0.25
	/// s, returning true once the shared timer passes 0.25 s. It reuses timeOfAnimationFadeIn, so
	/// that field must be zero when it starts. A non-zero end value leaves the scene dimmed rather
	/// than hidden.
	/// </summary>
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja){

		bool switchCheatOn = cheatOn;
		bool switchZaFadeOutCompletion = false;
		float brightnessOfMaterial;
		float alphaChannel;
		float pocetnaVrednost;
		float krajnjaVrednost;

		pocetnaVrednost = pocetnaVrednostZatamnjenja;
		krajnjaVrednost = krajnjaVrednostZatamnjenja;

		timeOfAnimationFadeIn += Time.deltaTime;

		// From 1.0 to 0.3, after 0.1 s the level is 1.0 - 0.7 * 0.1 / 0.25 = 0.72. From 0.25 s on
		// it is held at 0.3 by the floor below, and it never drops under 0 even for a negative end
		// value.
		brightnessOfMaterial = pocetnaVrednost - ((pocetnaVrednost - krajnjaVrednost) * timeOfAnimationFadeIn)/0.25f;
		if (brightnessOfMaterial < krajnjaVrednost) {
			brightnessOfMaterial = krajnjaVrednost;
		}
		if (brightnessOfMaterial < 0f) {
			brightnessOfMaterial = 0.0f;
		}
		alphaChannel = brightnessOfMaterial;

		if (timeOfAnimationFadeIn > 0.25f) {
			switchZaFadeOutCompletion = true;
		}

		pozadina.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		hintHint.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		score.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		time.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
			// Cheat circles are dimmed only while cheat mode is on, and only for items that are
			// sought and not yet found. Every other circle keeps the colour it already had.
			if ((switchCheatOn) && (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)) {
				krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
			}
		}

		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (Image im in images){
			im.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		}
		for(int i=0;i<8;i++){
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		}

		// Names follow the same colour rules as the fade-ins, but their scale is left unchanged.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (switchCheatOn) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color ((float)1.0, (float)0.0, (float)0.0, alphaChannel);
				} else {
					ispisPredmeta [i].color = new Color ((float)1.0, (float)1.0, (float)1.0, alphaChannel);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color ((float)0.0, (float)0.0, (float)0.0, (float)0.0);
				} else {
					ispisPredmeta [i].color = new Color ((float)1.0, (float)1.0, (float)1.0, alphaChannel);
				}
			}
		}

		textScore.color = new Color ((float)1.0, (float)1.0, (float)1.0, alphaChannel);
		textTime.color = new Color ((float)1.0, (float)1.0, (float)1.0, alphaChannel);
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		}

		// Covers a fixed 3000 point-star popups, each scaled by its own ZVEZDICA_POEN_ALPHA entry,
		// so both arrays need at least 3000 entries.
		for(int i=0;i<3000;i++){
			prikazZvezdicaPoen [i].GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel*ZVEZDICA_POEN_ALPHA[i]);
		}
		// Hint stars end this frame with the fade alpha multiplied by their own
		// alphaZvezdiceZaHint value.
		for (int i = 0; i < 8; i++) {
			float alphaZaFadeOutZvezdice = alphaChannel * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaZaFadeOutZvezdice);
		}
		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (brightnessOfMaterial, brightnessOfMaterial, brightnessOfMaterial, alphaChannel);
		return switchZaFadeOutCompletion;
	}

	/// <summary>
	/// Prepares a round. It loads the active player's timed or relaxed setting, then either loads
	/// saved progress, picks a random set of sought items, or, in cheat mode, marks the fixed block
	/// chosen by cheatOnSwitch. It then lays out the names, fills the slot-to-item map and
	/// refreshes both texts.
	/// </summary>
	public  void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch){
		bool switchCheatOn = cheatOn;
		int switchKojiPredmetiSeTraze = cheatOnSwitch;

		// Runs before every branch, so currentPlayerTimedRelaxedMode is current when the time text
		// is built below.
		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);

		if (uzetiSnimljenePodatke) {
			// With saved progress, nothing is reset here; the score, time and flag values left by
			// the load drive the layout below.
			UzmiPodatkeOProgresuIgracaIzFajla (activePlayerIndex);
		} else {
			if(!switchCheatOn){
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
				brojZvezdica = 0;
				// The integer and float copies of the remaining time both start at the full
				// timed-mode length.
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

				int brojac = 0;
				int[] odabraniIndeksi = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				// -100 marks an empty slot. It can never equal an index from Random.Range(0,
				// UKUPAN_BROJ_PREDMETA), so unfilled slots never cause a false duplicate.
				for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++){
					odabraniIndeksi [i] = -100;
				}			
				// Rejection sampling: draw an index from 0 to UKUPAN_BROJ_PREDMETA - 1 and keep it
				// only if it is new. The loop can only end if UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE
				// is no larger than UKUPAN_BROJ_PREDMETA, and it needs more draws as the two get
				// closer.
				while (brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) {
					int slucajniIndeks = Random.Range (0, UKUPAN_BROJ_PREDMETA);
					bool daLiJePredmetNov = true;
					for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++){
						if (odabraniIndeksi [i] == slucajniIndeks) {
							daLiJePredmetNov = false;
						}
					}
					if (daLiJePredmetNov) {	
						odabraniIndeksi [brojac] = slucajniIndeks;
						brojac += 1;
					}
				}
				// Rebuilds both flag arrays from scratch: every found flag is cleared, and an item
				// is marked sought only if its index was drawn above.
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
					currentPlayerDaLiSeTraziDatiPredmet [i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet [i] = 0;

					for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
						if (i == odabraniIndeksi [j]) {
							currentPlayerDaLiSeTraziDatiPredmet [i] = 1;
						}
					}

				}
			} else{
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
				brojZvezdica = 0;
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
					currentPlayerDaLiSeTraziDatiPredmet [i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet [i] = 0;
				}
				// Cheat mode marks a contiguous block instead. For example, with 5 sought names
				// and cheatOnSwitch 2, items 10 through 14 are marked. (cheatOnSwitch + 1) *
				// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE must not exceed UKUPAN_BROJ_PREDMETA.
				for(int i=(switchKojiPredmetiSeTraze*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE);i<((switchKojiPredmetiSeTraze+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE);i++){
					currentPlayerDaLiSeTraziDatiPredmet [i] = 1;
				}
			}
		}
		// Names go into slots in ascending item order, not draw order. Slot k gets the k-th sought
		// item's name plus that slot's position and width factor. The layout expects exactly
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE flagged items, which both selection branches produce
		// and loaded data must match.
		int brojacZaOdmeravanjeKogPredmetaTreba = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
				ispisPredmeta [brojacZaOdmeravanjeKogPredmetaTreba].text = imenaSvihPredmeta [i];
				ispisPredmeta [brojacZaOdmeravanjeKogPredmetaTreba].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [brojacZaOdmeravanjeKogPredmetaTreba], TEXT_PREDMETA_KOORDINATA_Y [brojacZaOdmeravanjeKogPredmetaTreba], (float)0.0);
				ispisPredmeta [brojacZaOdmeravanjeKogPredmetaTreba].transform.localScale = new Vector3 (scaleIspisaPredmeta [brojacZaOdmeravanjeKogPredmetaTreba], (float)1.0, (float)1.0);
				brojacZaOdmeravanjeKogPredmetaTreba+=1;
			}
		}
		// This second pass records which item sits behind each name slot; the fade methods use it
		// to look up that item's found flag.
		brojacZaOdmeravanjeKogPredmetaTreba = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
				nizIndexaDaLiSeTraziDatiPredmet[brojacZaOdmeravanjeKogPredmetaTreba]=i;
				brojacZaOdmeravanjeKogPredmetaTreba+=1;
			}
		}
		// Relaxed mode shows a label instead of a clock.
		if (currentPlayerTimedRelaxedMode == 1) {		
			textTime.text = "  RELAXED";
		} else {	
			// The remaining time is divided by UKUPAN_BROJ_PREDMETA, giving a quotient shown as
			// minutes and a remainder shown as seconds. Each part is then split into a tens and a
			// units digit with UKUPAN_BROJ_REDOVA_U_MENIJU.
			int preostalaVremenaMinute = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
			int preostalaVremenaSekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
			int ispisJedinicaSekundi=preostalaVremenaSekunde%UKUPAN_BROJ_REDOVA_U_MENIJU;
			int ispisDecimalaSekundi=preostalaVremenaSekunde/UKUPAN_BROJ_REDOVA_U_MENIJU;
			int ispisJedinicaMinuti=preostalaVremenaMinute%UKUPAN_BROJ_REDOVA_U_MENIJU;
			int ispisDecimalaMinuti=preostalaVremenaMinute/UKUPAN_BROJ_REDOVA_U_MENIJU;
			textTime.text = "Time:   " + System.Convert.ToString (ispisDecimalaMinuti) + System.Convert.ToString (ispisJedinicaMinuti) + ":" + System.Convert.ToString (ispisDecimalaSekundi) + System.Convert.ToString (ispisJedinicaSekundi);
		}
		textScore.text = System.Convert.ToString (currentPlayerBrojPoena);
		// Every item, sought or not, goes back to the current zoom scale and to no rotation.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

			//Predmeti zumiranje
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, (float)1.0);
			predmeti [i].transform.localEulerAngles = new Vector3 ((float)0.0, (float)0.0, (float)0.0);

		}
	}
	

	/// <summary>
	/// Cheat-mode restart that always marks the block chosen by cheatOnSwitch and ignores saved
	/// progress. It also sets both texts to font size 40 and hides and rescales every score and
	/// star popup. It shows all names in opaque white at once without a fade, and it sets item and
	/// cheat-circle visibility.
	/// </summary>
	public  void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch){
		
		int switchKojiPredmetiSeTraze = cheatOnSwitch;

		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);
		textScore.fontSize = 40;
		textTime.fontSize = 40;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, (float)1.0);
			prikazPoena [i].SetActive (false);
		}
		// Uses the same fixed 3000 star popups as LevelFadeOut, each reset to the zoom scale and
		// hidden.
		for(int i=0;i<3000;i++){
			prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, (float)1.0);
			prikazZvezdicaPoen [i].SetActive (false);
		}
		currentPlayerBrojPoena = 0;
		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica = 0;
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			currentPlayerDaLiSeTraziDatiPredmet [i] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet [i] = 0;
		}
		for(int i=(switchKojiPredmetiSeTraze*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE);i<((switchKojiPredmetiSeTraze+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE);i++){
			currentPlayerDaLiSeTraziDatiPredmet [i] = 1;
		}

		int brojacZaOdmeravanjeKogPredmetaTreba = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
				ispisPredmeta [brojacZaOdmeravanjeKogPredmetaTreba].text = imenaSvihPredmeta [i];
				ispisPredmeta [brojacZaOdmeravanjeKogPredmetaTreba].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [brojacZaOdmeravanjeKogPredmetaTreba], TEXT_PREDMETA_KOORDINATA_Y [brojacZaOdmeravanjeKogPredmetaTreba], (float)0.0);
				ispisPredmeta [brojacZaOdmeravanjeKogPredmetaTreba].transform.localScale = new Vector3 (scaleIspisaPredmeta [brojacZaOdmeravanjeKogPredmetaTreba], (float)1.0, (float)1.0);
				ispisPredmeta [brojacZaOdmeravanjeKogPredmetaTreba].color = new Color ((float)1.0, (float)1.0, (float)1.0, (float)1.0);
				brojacZaOdmeravanjeKogPredmetaTreba+=1;
			}
		}
		brojacZaOdmeravanjeKogPredmetaTreba = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
				nizIndexaDaLiSeTraziDatiPredmet[brojacZaOdmeravanjeKogPredmetaTreba]=i;
				brojacZaOdmeravanjeKogPredmetaTreba+=1;
			}
		}

		if (currentPlayerTimedRelaxedMode == 1) {		
			textTime.text = "  RELAXED";
		} else {	
			int preostalaVremenaMinute = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
			int preostalaVremenaSekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
			int ispisJedinicaSekundi=preostalaVremenaSekunde%UKUPAN_BROJ_REDOVA_U_MENIJU;
			int ispisDecimalaSekundi=preostalaVremenaSekunde/UKUPAN_BROJ_REDOVA_U_MENIJU;
			int ispisJedinicaMinuti=preostalaVremenaMinute%UKUPAN_BROJ_REDOVA_U_MENIJU;
			int ispisDecimalaMinuti=preostalaVremenaMinute/UKUPAN_BROJ_REDOVA_U_MENIJU;
			textTime.text = "Time:   " + System.Convert.ToString (ispisDecimalaMinuti) + System.Convert.ToString (ispisJedinicaMinuti) + ":" + System.Convert.ToString (ispisDecimalaSekundi) + System.Convert.ToString (ispisJedinicaSekundi);
		}
		textScore.text = System.Convert.ToString (currentPlayerBrojPoena);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

			//Predmeti zumiranje
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, (float)1.0);
			predmeti [i].transform.localEulerAngles = new Vector3 ((float)0.0, (float)0.0, (float)0.0);
			// All found flags were cleared above, so this activates every item, while still hiding
			// any item whose found flag is set.
			if (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				predmeti [i].SetActive (true);
			} else {
				predmeti [i].SetActive (false);
			}
		}
		// A cheat circle is shown only for items that are sought and unfound, which here is
		// exactly the selected block.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if ((currentPlayerDaLiSeTraziDatiPredmet [i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)) {
				krugZaVaranje [i].SetActive(true);
			} else {
				krugZaVaranje [i].SetActive (false);
			}
		}

	}

	/// <summary>
	/// Handles hover for one frame. It returns true when the object under the cursor is a sought,
	/// unfound item, the back button, the zoom button, or the hint button while the room has a hint
	/// and it is fully charged. Hovering a button shows its highlighted sprite and resets the other
	/// two. Over anything else, no sprite changes here.
	/// </summary>
	public bool MouseOver(GameObject objekatPodKursorom){
		// Zoom sprites come in pairs: indices 0 and 1 are normal and highlighted with zoom off, 2
		// and 3 with zoom on. Hovering zoom while zoomed in therefore uses index 2 + 1 = 3.
		int switchZumiranjaIskljucicPomocniBroj =0;
		if (zumiranjeUkljuceno) {
			switchZumiranjaIskljucicPomocniBroj = 2;
		}
		bool mouseOverNekog = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Items that are not sought or are already found never count as hover targets.
			if ((predmeti [i] == objekatPodKursorom) && (currentPlayerDaLiSeTraziDatiPredmet[i]==1) &&(currentPlayerDaLiJeNadjenDatiPredmet[i]==0) ) {
				mouseOverNekog = true;
			}
		}
		if (backToMainMenu ==objekatPodKursorom) {
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [1].GetComponent<SpriteRenderer> ().sprite;
			hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer> ().sprite;
			zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [switchZumiranjaIskljucicPomocniBroj].GetComponent<SpriteRenderer> ().sprite;
			mouseOverNekog = true;
		}
		if (zoomIn == objekatPodKursorom) {
			zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [switchZumiranjaIskljucicPomocniBroj + 1].GetComponent<SpriteRenderer> ().sprite;
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer> ().sprite;
			hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer> ().sprite;
			mouseOverNekog = true;
		}
		// Over the hint button the other two buttons are reset, but the highlight and a true
		// result also need trenutnoVremePunjenjaHint to have reached UKUPNO_VREME_PUNJENJA_HINT.
		// An uncharged hint keeps its sprite, and without a hint in the room nothing changes.
		if ((hintHint == objekatPodKursorom)&&(DaLiPostojiHintUProstoriji())) {
			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
				hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [1].GetComponent<SpriteRenderer> ().sprite;
				mouseOverNekog = true;
			}
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer> ().sprite;
			zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [switchZumiranjaIskljucicPomocniBroj].GetComponent<SpriteRenderer> ().sprite;

		}
		return mouseOverNekog;
	}
}
