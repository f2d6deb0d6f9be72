/*
 * Drives the level's whole-screen fades and chooses which items the player must find. Each fade
 * method is called once per frame. It adds Time.deltaTime to the shared timeOfAnimationFadeIn,
 * turns that into an alpha, paints it onto the level's renderers, images and texts, and returns
 * true once its fixed duration has passed. The item-choice methods fill
 * currentPlayerDaLiSeTraziDatiPredmet and nizIndexaDaLiSeTraziDatiPredmet, which the fades later
 * read to colour each name slot in ispisPredmeta, so a choice has to be made before any fade that
 * draws names. MouseOver reports whether the cursor rests on something that reacts, and swaps
 * button sprites for hover feedback.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour
{
	/// <summary>
	/// Makes elements fully transparent black in one step, so a following fade-in starts from
	/// nothing; prikazPoena, prikazZvezdicaPoen and the two butterfly animations are not touched
	/// here.
	/// </summary>
	public void LevelZatamni ()
	{
		pozadina.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		hintHint.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		score.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		time.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		
		// The images field is fetched again on every call, so Image children of slikaZaHint that
		// appear later are included too.
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color (0, 0, 0, 0);
		}
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		}
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			// The cheat circle of every item is cleared, whether or not that item is sought.
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		}
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			ispisPredmeta [i].color = new Color (0, 0, 0, 0);
		}
		
		// zvezdicaZaHint needs at least 8 entries, because this count is fixed here and in every
		// fade method.
		for (int i = 0; i<8; i++) {
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		}
		
		textScore.color = new Color (0, 0, 0, 0);
		textTime.color = new Color (0, 0, 0, 0);

	}


	/// <summary>
	/// Runs a linear ramp over 0.25 s from pocetnaVrednost to krajnjaVrednost and uses the value as
	/// both the grey level and the alpha of each element, so elements darken as well as turn
	/// transparent. Only timeOfAnimationFadeIn carries over between calls, and this method only
	/// adds to it, so it has to be zero at the first call for the ramp to begin at pocetnaVrednost.
	/// </summary>
	public bool LevelFadeInAll (bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
	{
		bool daLiJeCheatUkljucen = cheatOn;
		bool fadeInZavrsen = false;
		float alphaPozadine;
		float alphaSvegaOsimPozadinePredmetaIZvezdica;
		float pocetnaVrednostZatamnjenja = pocetnaVrednost;
		float krajnjaVrednostZatamnjenja = krajnjaVrednost;
		
		timeOfAnimationFadeIn += Time.deltaTime;
		
		// racunamo alpha svega osim pozadine predmeta i zvezdica
		alphaPozadine = pocetnaVrednostZatamnjenja + (krajnjaVrednostZatamnjenja - pocetnaVrednostZatamnjenja) * ((timeOfAnimationFadeIn) / 0.25f);
		// Example: with start 0 and end 1, after 0.1 s the value is 0 + 1 × 0.1 / 0.25 = 0.4; the
		// only cap applied is 1.0.
		if (alphaPozadine > 1.0f) {
			alphaPozadine = 1.0f;
		}
		alphaSvegaOsimPozadinePredmetaIZvezdica = alphaPozadine;
		
		// ako je fade in zavrsen daj true na izlazu iz funkcije
		if (timeOfAnimationFadeIn > 0.25f) {
			// True is returned from the first call whose accumulated time strictly exceeds 0.25 s;
			// at exactly 0.25 s the result is still false.
			fadeInZavrsen = true;
		}

		// definisemo boje i/ili alpha za odgovarajuce elemente
		pozadina.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		// These sprites take one value for RGB and alpha, so at 0.4 they are drawn at 40%
		// brightness and 40% opacity.
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		hintHint.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		score.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		time.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		}
		
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		}
		
		// Score and time texts keep white RGB and change only their alpha, unlike the sprites
		// above.
		textScore.color = new Color (1, 1, 1, alphaSvegaOsimPozadinePredmetaIZvezdica);
		textTime.color = new Color (1, 1, 1, alphaSvegaOsimPozadinePredmetaIZvezdica);

		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		}
		
		for (int i = 0; i<8; i++) {
			// Each of the 8 hint stars has its own opacity factor in alphaZvezdiceZaHint, so a
			// star with factor 0.5 reaches only 0.5 alpha when the fade is complete.
			float alphaZvezdice = alphaSvegaOsimPozadinePredmetaIZvezdica * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaZvezdice);
		}
		
		// Name slot i shows the item whose index is nizIndexaDaLiSeTraziDatiPredmet[i]. With cheat
		// on, names of found items stay visible in red. Without cheat, found items' names are made
		// fully transparent at once instead of fading. Unfound names fade in white.
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (daLiJeCheatUkljucen) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (1, 0, 0, alphaSvegaOsimPozadinePredmetaIZvezdica);
					// The x scale is reset to the slot's width factor scaleIspisaPredmeta[i] and y
					// to 1, which removes any pop scale left by LevelFadeInImenaPredmeta.
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1, 1);
				} else {
					ispisPredmeta [i].color = new Color (1, 1, 1, alphaSvegaOsimPozadinePredmetaIZvezdica);							
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1, 1);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (0, 0, 0, 0);					
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1, 1);
				} else {
					ispisPredmeta [i].color = new Color (1, 1, 1, alphaSvegaOsimPozadinePredmetaIZvezdica);	
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1, 1);
				}
			}
		}

		// The two butterfly animations follow the same fade value as the background.
		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);

		return fadeInZavrsen;
	}
	
	
	/// <summary>
	/// Uses the same 0.25 s ramp as LevelFadeInAll, but always from 0 to 1 and without touching
	/// ispisPredmeta, so the names can be brought in separately by LevelFadeInImenaPredmeta. It
	/// advances the same timeOfAnimationFadeIn, which has to be back at zero before the names' fade
	/// starts.
	/// </summary>
	public bool LevelFadeInSveElementeOsimImenaPredmeta (bool cheatOn)
	{
		bool fadeInZavrsen = false;
		
		timeOfAnimationFadeIn += Time.deltaTime;
		
		// Example: 0.15 s in gives 0.6; the value cannot drop below 0, because the timer only
		// grows by Time.deltaTime.
		float alphaPozadine = (timeOfAnimationFadeIn) / 0.25f;
		if (alphaPozadine > 1.0f) {
			alphaPozadine = 1.0f;
		}
		float alphaSvegaOsimPozadinePredmetaIZvezdica = alphaPozadine;
		
		if (timeOfAnimationFadeIn > 0.25f) {
			fadeInZavrsen = true;
		}
		
		pozadina.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		hintHint.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		score.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		time.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);

		}
		
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		}
		
		textScore.color = new Color (1, 1, 1, alphaSvegaOsimPozadinePredmetaIZvezdica);
		textTime.color = new Color (1, 1, 1, alphaSvegaOsimPozadinePredmetaIZvezdica);
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		}
		
		for (int i = 0; i<8; i++) {
			float alphaZvezdice = alphaSvegaOsimPozadinePredmetaIZvezdica * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaZvezdice);
		}

		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		
		return fadeInZavrsen;
	}
	
	
	/// <summary>
	/// Fades item names in one after another with a pop in scale. Slot i starts
	/// KASNJENJE_ISPISA_SLEDECEG_PREDMETA × i seconds after the shared timer. Its own timer,
	/// timeZaIspisImenaPredmeta[i], drives the scale. Those per-slot timers are only added to here,
	/// so they need to be zero before the first call.
	/// </summary>
	public bool LevelFadeInImenaPredmeta (bool cheatOn)
	{
		bool fadeInZavrsen = false;
		bool daLiJeCheatUkljucen = cheatOn;
		// These arrays are rebuilt on every call; only timeOfAnimationFadeIn and
		// timeZaIspisImenaPredmeta carry state between frames.
		float[] alphaImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] alphaSvegaImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] skalaImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		
		timeOfAnimationFadeIn += Time.deltaTime;
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// The test uses the timer after this frame's increment, so a slot's own timer starts
			// on the frame its delay is reached and receives that whole frame's delta.
			if (timeOfAnimationFadeIn - KASNJENJE_ISPISA_SLEDECEG_PREDMETA * (i) >= 0f) {
				timeZaIspisImenaPredmeta [i] += Time.deltaTime;
			}
		}
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Alpha rises linearly from the slot's start over
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds and is clamped to 0..1, so
			// slots whose delay has not yet come stay at 0.
			alphaImenaPredmeta [i] = ((timeOfAnimationFadeIn - KASNJENJE_ISPISA_SLEDECEG_PREDMETA * i) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);
			if (alphaImenaPredmeta [i] < 0f) {
				alphaImenaPredmeta [i] = 0f;
			}
			if (alphaImenaPredmeta [i] > 1f) {
				alphaImenaPredmeta [i] = 1f;
			}
			alphaSvegaImenaPredmeta [i] = alphaImenaPredmeta [i];
		}
		
		// The end time is a fixed 1.8000001 s and does not depend on the delay and duration
		// constants, so changing those changes how far the last names have faded when this returns
		// true.
		if (timeOfAnimationFadeIn > 1.8000001f) {
			fadeInZavrsen = true;
		}
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			skalaImenaPredmeta [i] = 1f;
		}
			
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Until 0.72 s of its own time, a slot grows from 0.8 at 0.5 /
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA per second. After that it starts from
			// UVECANJE_ZVEZDICE123 and shrinks, but never below 1. Example: an own time of 0 gives
			// scale 0.8.
			if (timeZaIspisImenaPredmeta [i] < 0.72f) {
				skalaImenaPredmeta [i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta [i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			} else {
				skalaImenaPredmeta [i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta [i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
				if (skalaImenaPredmeta [i] < 1f)
					skalaImenaPredmeta [i] = 1f;
			}
		}

		// On completion every scale is forced to 1, so no name is left enlarged or shrunk.
		if (fadeInZavrsen) {
			for (int i = 0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				skalaImenaPredmeta [i] = 1f;
			}
		}
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// moram za svaku cifru alpha da smesti u niz za svaki od predmeta i MENJA SE ALPHA !!!
			if (daLiJeCheatUkljucen) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (1, 0, 0, alphaSvegaImenaPredmeta [i]);
					// The pop scale multiplies the slot's width factor on x but is used alone on
					// y.
					ispisPredmeta [i].transform.localScale = new Vector3 (skalaImenaPredmeta [i] * scaleIspisaPredmeta [i], skalaImenaPredmeta [i], 1);		
				} else {
					ispisPredmeta [i].color = new Color (1, 1, 1, alphaSvegaImenaPredmeta [i]);
					ispisPredmeta [i].transform.localScale = new Vector3 (skalaImenaPredmeta [i] * scaleIspisaPredmeta [i], skalaImenaPredmeta [i], 1);			
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					// Found names are hidden outright without cheat, while their scale is still
					// updated.
					ispisPredmeta [i].color = new Color (0, 0, 0, 0);
					ispisPredmeta [i].transform.localScale = new Vector3 (skalaImenaPredmeta [i] * scaleIspisaPredmeta [i], skalaImenaPredmeta [i], 1);		
				} else {
					ispisPredmeta [i].color = new Color (1, 1, 1, alphaSvegaImenaPredmeta [i]);
					ispisPredmeta [i].transform.localScale = new Vector3 (skalaImenaPredmeta [i] * scaleIspisaPredmeta [i], skalaImenaPredmeta [i], 1);			
				}
			}
		}
		
		return fadeInZavrsen;
	}
	
	
	/// <summary>
	/// Mirrors LevelFadeInAll going down: the value falls linearly from pocetnaVrednostZatamnjenja
	/// toward krajnjaVrednostZatamnjenja over 0.25 s. It advances the same timeOfAnimationFadeIn,
	/// so that timer needs resetting between a fade-in and this fade-out.
	/// </summary>
	public bool LevelFadeOut (bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{
		bool daLiJeCheatUkljucen = cheatOn;
		bool fadeOutZavrsen = false;
		float alphaPozadine;
		float alphaSvegaOsimPozadinePredmetaIZvezdica;
		float pocetnaVrednostZatamnjenjaFunction = pocetnaVrednostZatamnjenja;
		float krajnjaVrednostZatamnjenjaFunction = krajnjaVrednostZatamnjenja;
		
		timeOfAnimationFadeIn += Time.deltaTime;
		
		// racunamo alpha svega osim pozadine predmeta i zvezdica
		alphaPozadine = pocetnaVrednostZatamnjenjaFunction - (pocetnaVrednostZatamnjenjaFunction - krajnjaVrednostZatamnjenjaFunction) * ((timeOfAnimationFadeIn) / 0.25f);
		
		// The value is floored first at the end value and then at 0. Example: with start 1 and end
		// 0.3, after 0.2 s it is 1 − 0.7 × 0.8 = 0.44. After 0.3 s the raw 0.16 is lifted back to
		// 0.3.
		if (alphaPozadine < krajnjaVrednostZatamnjenjaFunction) {
			alphaPozadine = krajnjaVrednostZatamnjenjaFunction;
		}
		if (alphaPozadine < 0.0f) {
			alphaPozadine = 0.0f;
		}
		
		alphaSvegaOsimPozadinePredmetaIZvezdica = alphaPozadine;
		
		// ako je fade out zavrsen daj true na izlazu iz funkcije
		if (timeOfAnimationFadeIn > 0.25f) {
			fadeOutZavrsen = true;
		}
		
		// definisemo boje i/ili alpha za odgovarajuce elemente
		pozadina.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		hintHint.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		score.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		time.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
			// Only the cheat circles of items still sought and unfound are faded; the others keep
			// their colour. Here the item index i is used directly, not through
			// nizIndexaDaLiSeTraziDatiPredmet.
			if (daLiJeCheatUkljucen && currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
			}
		}
		
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		}
		
		for (int i = 0; i<8; i++) {
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		}
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// moram za svaku cifru alpha da smesti u niz za svaki od predmeta i MENJA SE ALPHA !!!
			if (daLiJeCheatUkljucen) {
				// Follows the same red, hidden or white rule as the fade-ins, but leaves the scale
				// of the names unchanged.
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1)
					ispisPredmeta [i].color = new Color (1, 0, 0, alphaSvegaOsimPozadinePredmetaIZvezdica);
				else
					ispisPredmeta [i].color = new Color (1, 1, 1, alphaSvegaOsimPozadinePredmetaIZvezdica);							
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1)
					ispisPredmeta [i].color = new Color (0, 0, 0, 0);					
				else
					ispisPredmeta [i].color = new Color (1, 1, 1, alphaSvegaOsimPozadinePredmetaIZvezdica);				
			}
		}
		
		textScore.color = new Color (1, 1, 1, alphaSvegaOsimPozadinePredmetaIZvezdica);
		textTime.color = new Color (1, 1, 1, alphaSvegaOsimPozadinePredmetaIZvezdica);
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		}
		
		// prikazZvezdicaPoen needs 3000 entries and ZVEZDICA_POEN_ALPHA at least as many. Each
		// star's opacity is the fade value times its own factor.
		for (int i = 0; i<3000; i++) {
			prikazZvezdicaPoen [i].GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica * ZVEZDICA_POEN_ALPHA [i]);
		}
		
		for (int i = 0; i<8; i++) {
			// This loop runs after the earlier star loop and overwrites it, so the hint stars end
			// with their per-star factor applied.
			float alphaZvezdice = alphaSvegaOsimPozadinePredmetaIZvezdica * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaZvezdice);
		}
		
		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (alphaPozadine, alphaPozadine, alphaPozadine, alphaSvegaOsimPozadinePredmetaIZvezdica);
		
		return fadeOutZavrsen;
	}

	
	/// <summary>
	/// Resets the player's score, stars and time, picks the sought items, writes their names into
	/// the name slots, sets the time and score texts and resets item scale and rotation. There are
	/// three paths: saved progress from file when uzetiSnimljenePodatke is true, a random pick in
	/// normal play, or a fixed consecutive block of items when cheat is on.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTraze (bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
	{
		bool daLiJeCheatUkljucen = cheatOn;
		int cheatOnSwitchLocal = cheatOnSwitch;
		
		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);

		if (uzetiSnimljenePodatke) {
			UzmiPodatkeOProgresuIgracaIzFajla (activePlayerIndex);
		} else if (!daLiJeCheatUkljucen) {
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			
			int brojacKojiPredmetiSeTraze = 0;
			// Starting every entry at -100 keeps the duplicate check from matching a valid item
			// index (0 or above) in slots not yet filled.
			int[] kojiSeTraze = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			for (int i = 0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				kojiSeTraze [i] = -100;
			}
			
			// Draws random indices in 0..UKUPAN_BROJ_PREDMETA−1, since the int form of
			// Random.Range excludes the upper bound, and discards repeats until enough distinct
			// ones are collected. UKUPAN_BROJ_PREDMETA must therefore be at least
			// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, or the loop never ends.
			while (brojacKojiPredmetiSeTraze < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) {
				int slucajniPredmet = Random.Range (0, UKUPAN_BROJ_PREDMETA);
				bool slucajniPredmetNijeVecUzet = true;
				for (int j = 0; j<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
					if (kojiSeTraze [j] == slucajniPredmet) {
						slucajniPredmetNijeVecUzet = false;
					}
				}
				if (slucajniPredmetNijeVecUzet) {
					kojiSeTraze [brojacKojiPredmetiSeTraze] = slucajniPredmet;
					brojacKojiPredmetiSeTraze++;
				}
			}
			// Turns the picked list into per-item flags and clears every found flag; the order of
			// the picks is lost here.
			for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
				currentPlayerDaLiSeTraziDatiPredmet [i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet [i] = 0;
				for (int j = 0; j<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
					if (i == kojiSeTraze [j]) {
						currentPlayerDaLiSeTraziDatiPredmet [i] = 1;					
					}
				}
			}
		} else {
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			
			for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
				currentPlayerDaLiSeTraziDatiPredmet [i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet [i] = 0;
			}
			
			// Cheat marks block number cheatOnSwitch. With K sought items, switch 2 marks items 2K
			// to 3K−1. (cheatOnSwitch + 1) × K must not exceed the item count, or the index runs
			// past the array.
			for (int i = cheatOnSwitchLocal * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchLocal + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				currentPlayerDaLiSeTraziDatiPredmet [i] = 1;					
			}
		}
		
		// ispisujemo imena odgovarajucih predmeta na svesku
		int brojacIspisa = 0;
		// Slots are filled in ascending item index. The next loop builds
		// nizIndexaDaLiSeTraziDatiPredmet in the same order, which keeps each slot's colouring in
		// the fade methods tied to its own item. More flagged items than there are slots would
		// index out of range.
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
				ispisPredmeta [brojacIspisa].text = imenaSvihPredmeta [i];	
				ispisPredmeta [brojacIspisa].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [brojacIspisa], TEXT_PREDMETA_KOORDINATA_Y [brojacIspisa], 0f);
				ispisPredmeta [brojacIspisa].transform.localScale = new Vector3 (scaleIspisaPredmeta [brojacIspisa], 1, 1);
				brojacIspisa++;
			}
		}
		
		brojacIspisa = 0;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
				nizIndexaDaLiSeTraziDatiPredmet [brojacIspisa] = i;
				brojacIspisa++;
			}
		}
		
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = "  RELAXED";
		} else {
			// The remaining time is split by UKUPAN_BROJ_PREDMETA into a quotient and a remainder.
			// Each part is then split into two digits by UKUPAN_BROJ_REDOVA_U_MENIJU, which gives
			// "Time:   " followed by two digits, a colon and two digits.
			int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
			int sekundi = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
			int minutiJedinice = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int minutiDesetice = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
			int sekundiJedinice = sekundi % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int sekundiDesetice = sekundi / UKUPAN_BROJ_REDOVA_U_MENIJU;
			textTime.text = "Time:   " + System.Convert.ToString (minutiDesetice) + System.Convert.ToString (minutiJedinice) + ":" + System.Convert.ToString (sekundiDesetice) + System.Convert.ToString (sekundiJedinice);
		}
		

		textScore.text = System.Convert.ToString (currentPlayerBrojPoena);		
		
		// Items are rescaled to the current zoom value and their rotation is cleared each time a
		// choice is made.
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			predmeti [i].transform.localEulerAngles = new Vector3 (0, 0, 0);
		}
	}
	
	
	/// <summary>
	/// Resets to cheat block cheatOnSwitch without reading saved data or making a random pick.
	/// Beyond the cheat branch of LevelOdaberiKojiPredmetiSeTraze, it scales and hides every points
	/// display and all 3000 point stars, shows names opaque at once and switches item and
	/// cheat-circle objects on or off.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton (int cheatOnSwitch)
	{
		int cheatOnSwitchLocal = cheatOnSwitch;
		
		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);
		
		textScore.fontSize = 40;			// zbog berze podesavam fontSize 
		textTime.fontSize = 40;				// zbog berze podesavam fontSize 
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);			// zbog berze podesavam scale za poene 
			prikazPoena [i].SetActive (false);										// za berzi start uklanjam texture sa sa scene poena (odnosno zaboravljam na njih :))
		}
		
		for (int i = 0; i<3000; i++) {
			prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);	// zbog berze podesavam scale za zvezdice 
			prikazZvezdicaPoen [i].SetActive (false);								// za berzi start uklanjam texture sa sa scene zvezdica (odnosno zaboravljam na njih :))
		}
		
		currentPlayerBrojPoena = 0;
		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica = 0;
		
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

		// Found flags are cleared before the activation loops below, so every item is switched on
		// and every item of the chosen block gets its cheat circle.
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			currentPlayerDaLiSeTraziDatiPredmet [i] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet [i] = 0;
		}
		
		// Uses the same block rule and bounds as LevelOdaberiKojiPredmetiSeTraze: switch s marks
		// items s × K to (s + 1) × K − 1.
		for (int i = cheatOnSwitchLocal * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchLocal + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			currentPlayerDaLiSeTraziDatiPredmet [i] = 1;					
		}
		
		// ispisujemo imena odgovarajucih predmeta na svesku
		int brojacIspisa = 0;
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
				ispisPredmeta [brojacIspisa].text = imenaSvihPredmeta [i];	
				ispisPredmeta [brojacIspisa].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [brojacIspisa], TEXT_PREDMETA_KOORDINATA_Y [brojacIspisa], 0f);
				ispisPredmeta [brojacIspisa].transform.localScale = new Vector3 (scaleIspisaPredmeta [brojacIspisa], 1, 1);
				// Names are set to opaque white here directly, so they show without any fade.
				ispisPredmeta [brojacIspisa].color = new Color (1, 1, 1, 1);
				brojacIspisa++;
			}
		}
		
		brojacIspisa = 0;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
				nizIndexaDaLiSeTraziDatiPredmet [brojacIspisa] = i;
				brojacIspisa++;
			}
		}
		
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = "  RELAXED";
		} else {
			int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
			int sekundi = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
			int minutiJedinice = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int minutiDesetice = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
			int sekundiJedinice = sekundi % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int sekundiDesetice = sekundi / UKUPAN_BROJ_REDOVA_U_MENIJU;
			textTime.text = "Time:   " + System.Convert.ToString (minutiDesetice) + System.Convert.ToString (minutiJedinice) + ":" + System.Convert.ToString (sekundiDesetice) + System.Convert.ToString (sekundiJedinice);
		}

		textScore.text = System.Convert.ToString (currentPlayerBrojPoena);		
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			predmeti [i].transform.localEulerAngles = new Vector3 (0, 0, 0);
			if (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				predmeti [i].SetActive (true);
			} else {
				predmeti [i].SetActive (false);  // ako je pronadjen onda nestane tj. ne prikazuje se
			}
		}
		
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				krugZaVaranje [i].SetActive (true);	
			} else {
				krugZaVaranje [i].SetActive (false);
			}
		}
	}
	
	
	/// <summary>
	/// Returns true when the cursor is over something that reacts: a sought, unfound item, the back
	/// button, the zoom button, or the hint button once it is charged and only if the room has a
	/// hint. Hovering one button shows its highlighted sprite and puts the other two back to
	/// normal. Hovering an item or nothing changes no sprite.
	/// </summary>
	public bool MouseOver (GameObject objekatPodKursorom)
	{
		
		// Zoom sprites come in pairs: index pomeraj is normal and pomeraj + 1 is highlighted, with
		// the second pair (2 and 3) used while zoom is on.
		int pomeraj = 0;
		if (zumiranjeUkljuceno) {
			pomeraj = 2;
		}
		
		bool ret = false;
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA; i++) {
			// Items already found or not sought do not count, so the cursor does not react to
			// them.
			if (predmeti [i] == objekatPodKursorom && currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				
				ret = true;	
			}
		}
		
		if (backToMainMenu == objekatPodKursorom) {
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [1].GetComponent<SpriteRenderer> ().sprite;
			hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer> ().sprite;
			zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [pomeraj].GetComponent<SpriteRenderer> ().sprite;
			
			ret = true;			
		}
		
		if (zoomIn == objekatPodKursorom) {
			zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [pomeraj + 1].GetComponent<SpriteRenderer> ().sprite;
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer> ().sprite;
			hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer> ().sprite;			
			
			ret = true;
		}
		
		
		// dodajem provjeru da li u prostoriji ima bilo kakav hintHint ... ako ne nemoj da protivis da mu se prilazi i aktivira to :))
		if (hintHint == objekatPodKursorom && DaLiPostojiHintUProstoriji ()) {
			// While the hint is still charging, the other buttons are reset but the hint sprite is
			// left unchanged and ret stays false for it. Hovering the hint therefore reports
			// nothing until trenutnoVremePunjenjaHint reaches UKUPNO_VREME_PUNJENJA_HINT.
			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
				hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [1].GetComponent<SpriteRenderer> ().sprite;
				ret = true;
			}
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer> ().sprite;
			zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [pomeraj].GetComponent<SpriteRenderer> ().sprite;
		}
		
		return ret;
	}
}
