/*
 * Drives the full-screen fades of this level and chooses which objects the player must find. Each
 * fade method is meant to be called once per frame. It adds Time.deltaTime to the shared field
 * timeOfAnimationFadeIn, turns the elapsed time into a grey level and an alpha, writes them into
 * the renderers, texts and hint images, and returns true once its time has run out. LevelZatamni
 * sets the same elements to transparent black, which gives the fades a starting point. The two
 * selection methods fill the sought and found flags, the label texts and
 * nizIndexaDaLiSeTraziDatiPredmet, and the fades read these to color each ispisPredmeta label.
 * MouseOver swaps button sprites for hover and reports whether the cursor is over something
 * clickable.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level14 : MonoBehaviour{
	
	//  z  0001, pozadina
	//   0010, predmeti
	//  z z0011, predmeti u krugovima za varanje
	//  z  0100, krug za hint
	//  z  0101, slika za hint
	//  z  0110, hintHint
	//  z z0111, podloga za imena predmeta
	// z  1000, 8 zvezdica za hint
	// z z1001, ispisPredmeta, npr.Catifat Catdog
	// z  1010, zoomIn, zoomOut, mustraZoomInUlaz, mustraZoomInIzlaz, mustraZoomOutUlaz, mustraZoomOutIzlaz
	// z z1011, backToMainMenu, mustraBackToMainMenuUlaz, mustraBackToMainMenuIzlaz
	// z  1100, score
	// z z1101, textScore
	// z  1110, time
	// z z1111, textTime



	/*=======================================================
	 *	
	 * 	PODLOGA_I_POZADINA
	 * 		fadeIn, fadeOut
	 * 
	 * 	PREDMETI
	 * 
	 * 	ISPIS_PREDMETA
	 * 		fadeIn, fadeOut
	 * 
	 * 	score+zvezdica, time
	 * 		fadeIn, fadeOut
	 * 
	 * 	ZOOM_IN_OUT
	 * 		LevelMouseDown()
	 * 
	 * =======================================================*/


	/*---------------------------------------------------------------
	 * 
	 * 	LevelZatamni()
	 * 
	 * ---------------------------------------------------------------*/
	
	public void LevelZatamni(){
		
		// All four channels are zero, so every element listed here becomes transparent black. The
		// fade-in methods later raise the same elements back toward white and opaque.
		pozadina.GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		hintHint.GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);

		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		zoomIn.GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		score.GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		time.GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		
		// images is a field that is fetched again on every call. GetComponentsInChildren includes
		// slikaZaHint's own Image and skips inactive children, so the set can change between
		// calls.
		images = slikaZaHint.GetComponentsInChildren<Image>();
		
		foreach ( Image im in images ) {
			im.color = new Color (0f, 0f, 0f, 0f);
		}
		
		// predmeti, krugZaVaranje and prikazPoena are indexed up to UKUPAN_BROJ_PREDMETA
		// throughout this class, so each needs at least that many entries.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		}
		
		// ispisPredmeta holds one label per sought object, so it needs
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE entries.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			ispisPredmeta[i].color = new Color (0f, 0f, 0f, 0f);
		}

		// The hint stars are a fixed set of 8 everywhere in this class, and alphaZvezdiceZaHint is
		// read with the same 8 indices.
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		}
		
		// UI texts carry their own color rather than a material color, so they are cleared
		// separately.
		textScore.color = new Color(0f, 0f, 0f, 0f);
		textTime.color = new Color(0f, 0f, 0f, 0f);

	}




	/*---------------------------------------------------------------
	 * 
	 * 	LevelFadeInAll()
	 * 
	 * ---------------------------------------------------------------*/
	
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost){

		// This becomes true only on a frame where the accumulated time is already past 0.25 s, and
		// that frame still writes its colors. The timer is not reset here, so every call continues
		// from whatever value timeOfAnimationFadeIn already holds.
		bool animacijaFadeInJePotpuna = false;

		
		float razZatamnjenjaOpste;
		float razZatamnjenjaPojedinacno;
		
		

		
		//-----------  POCETNE VREDNOSTI FADE IN  ---------------------//

		timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;

		// The fade runs linearly from pocetnaVrednost to krajnjaVrednost over 0.25 s. For example,
		// with pocetnaVrednost 0, krajnjaVrednost 1 and 0.1 s elapsed, the value is 0.4. Only the
		// upper bound of 1 is clamped, so a krajnjaVrednost below pocetnaVrednost can drop below 0
		// here.
		razZatamnjenjaOpste = pocetnaVrednost + ( krajnjaVrednost - pocetnaVrednost )*timeOfAnimationFadeIn/0.25f;
		if (razZatamnjenjaOpste > 1) {
			razZatamnjenjaOpste = 1;
		}
		// Opste is written into RGB, which makes it a grey tint, and Pojedinacno into alpha. Both
		// are equal here, so each sprite brightens and becomes opaque at the same rate.
		razZatamnjenjaPojedinacno = razZatamnjenjaOpste;


		// The test is strict. At exactly 0.25 s the method still returns false, and the next frame
		// returns true.
		if (timeOfAnimationFadeIn > 0.25f) {
			animacijaFadeInJePotpuna = true;
		}


		//-----------  pozadina i podlogaZaHint  ---------------------//
		
		pozadina.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		hintHint.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);

		//-----------  podlogaZaImenaPredmeta, zoomIn, ... , textTime  ---------------------//
		
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		zoomIn.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		score.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		time.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);

		//-----------  predmeti, krugZaVaranje colors  ---------------------//
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// The circles are recolored whatever cheatOn is, but they only show if their
			// GameObject is active. LevelOdaberiKojiPredmetiSeTrazeRightMouseButton activates them
			// only for objects that are sought and not yet found.
			predmeti[i].GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		}
		
		
		//-----------  slikaZaHint colors  ---------------------//
		
		images = slikaZaHint.GetComponentsInChildren<Image>();
		
		// This goes through the same images field that LevelZatamni filled, after fetching it
		// again just above.
		foreach ( Image im in images ) {
			im.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		}


		//-----------  textScore, textTime  ---------------------//


		textScore.color = new Color (1f, 1f, 1f, razZatamnjenjaPojedinacno);
		// Texts stay pure white and only their alpha fades, whereas sprites also pass through grey
		// on the way up.
		textTime.color = new Color (1f, 1f, 1f, razZatamnjenjaPojedinacno);


		//-----------  prikazPoena  ---------------------//
		
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			prikazPoena[j].GetComponent<Renderer>().material.color = new Color(razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		}
		
		
		//-----------  zvezdicaZaHint  ---------------------//


		for (int j = 0; j < 8; j++) {
			// Each star keeps its own relative transparency. For example, a fade value of 0.4 and
			// alphaZvezdiceZaHint[j] of 0.5 give an alpha of 0.2.
			float novaVrednost = razZatamnjenjaPojedinacno * alphaZvezdiceZaHint[j];
			zvezdicaZaHint[j].GetComponent<Renderer>().material.color = new Color(razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, novaVrednost);
		}
		
		
		//-----------  ispisPredmeta  ---------------------//
		
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
			// nizIndexaDaLiSeTraziDatiPredmet maps label slot j to an object index. With cheatOn,
			// a label for a found object is red and one for an unfound object is white. Without
			// cheatOn, a found object's label is fully transparent whatever the fade value, and an
			// unfound one is white.
			if (cheatOn) {
				if (currentPlayerDaLiJeNadjenDatiPredmet[ nizIndexaDaLiSeTraziDatiPredmet[j] ] == 1) {
					ispisPredmeta[j].color = new Color (1f, 0f, 0f, razZatamnjenjaPojedinacno);
					// Only the x scale comes from scaleIspisaPredmeta, and y is fixed at 1. This
					// undoes any size change left over from LevelFadeInImenaPredmeta.
					ispisPredmeta[j].transform.localScale = new Vector3 (scaleIspisaPredmeta[j], 1f, 1f);
				} else {
					ispisPredmeta[j].color = new Color (1f, 1f, 1f, razZatamnjenjaPojedinacno);
					ispisPredmeta[j].transform.localScale = new Vector3 (scaleIspisaPredmeta[j], 1f, 1f);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet[ nizIndexaDaLiSeTraziDatiPredmet[j] ] == 1) {
					ispisPredmeta[j].color = new Color (0f, 0f, 0f, 0f);
					ispisPredmeta[j].transform.localScale = new Vector3 (scaleIspisaPredmeta[j], 1f, 1f);
				} else {
					ispisPredmeta[j].color = new Color (1f, 1f, 1f, razZatamnjenjaPojedinacno);
					ispisPredmeta[j].transform.localScale = new Vector3 (scaleIspisaPredmeta[j], 1f, 1f);
				}
			}
		}


		//------  zanimacijaLeptir, zanimacijaLeptirBlue  ------//


		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);

		// The caller moves on when this returns true, typically after about 0.25 s of accumulated
		// frames.
		return animacijaFadeInJePotpuna;
	}
	



	/*---------------------------------------------------------------
	 * 
	 * 	LevelFadeInSveElementeOsimImenaPredmeta()
	 * 
	 * ---------------------------------------------------------------*/
	

	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn){
		
		// This mirrors LevelFadeInAll with a fixed 0 to 1 range, but it never touches
		// ispisPredmeta, and cheatOn is not read. The labels are left to LevelFadeInImenaPredmeta.
		bool animacijaFadeInJePotpuna = false;
		
		float razZatamnjenjaOpste;
		float razZatamnjenjaPojedinacno;
		
		
		//-----------  POCETNE VREDNOSTI FADE IN  ---------------------//

		timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;

		// If the timer starts from 0, then 0.1 s elapsed gives 0.4, and 0.3 s clamps to 1. There
		// is no lower clamp, so a negative timer would give a negative value.
		razZatamnjenjaOpste = timeOfAnimationFadeIn/0.25f;
		if (razZatamnjenjaOpste > 1) {
			razZatamnjenjaOpste = 1;
		}
		razZatamnjenjaPojedinacno = razZatamnjenjaOpste;

		// Completion uses the same strict 0.25 s test as LevelFadeInAll.
		if (timeOfAnimationFadeIn > 0.25f) {
			animacijaFadeInJePotpuna = true;
		}


		//-----------  pozadina i podlogaZaHint  ---------------------//
		
		pozadina.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		hintHint.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);

		//-----------  podlogaZaImenaPredmeta, zoomIn, ... , textTime  ---------------------//
		
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		zoomIn.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		score.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		time.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);


		//-----------  predmeti colors  ---------------------//
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// predmeti and krugZaVaranje share one loop, so both arrays must have
			// UKUPAN_BROJ_PREDMETA entries.
			predmeti[i].GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		}


		//-----------  slikaZaHint colors  ---------------------//
		

		images = slikaZaHint.GetComponentsInChildren<Image>();
		
		foreach ( Image im in images ) {
			im.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		}



		//-----------  textScore, textTime  ---------------------//


		textScore.color = new Color (1f, 1f, 1f, razZatamnjenjaPojedinacno);
		textTime.color = new Color (1f, 1f, 1f, razZatamnjenjaPojedinacno);
		


		//-----------  prikazPoena  ---------------------//
		
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			prikazPoena[j].GetComponent<Renderer>().material.color = new Color(razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		}

		
		//-----------  zvezdicaZaHint  ---------------------//
		
		
		for (int j = 0; j < 8; j++) {
			// As in LevelFadeInAll, each star's alpha is the fade value scaled by its own
			// alphaZvezdiceZaHint entry.
			float novaVrednost = razZatamnjenjaPojedinacno * alphaZvezdiceZaHint[j];
			zvezdicaZaHint[j].GetComponent<Renderer>().material.color = new Color(razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, novaVrednost);
		}



		//------  zanimacijaLeptir, zanimacijaLeptirBlue  ------//
		

		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);

		// The caller uses this result to know when the non-label elements are fully shown.
		return animacijaFadeInJePotpuna;
	}



	/*---------------------------------------------------------------
	 * 
	 * 	LevelFadeInImenaPredmeta()
	 * 
	 * ---------------------------------------------------------------*/
	
	public bool LevelFadeInImenaPredmeta(bool cheatOn){
		
		
		// Each label fades and pulses in turn. The whole animation reports done once the shared
		// timer passes 1.8000001 s, and on that frame every label is snapped back to scale 1.
		bool animacijaFadeInJePotpuna = false;
		
		
		
		// These arrays are allocated fresh on every call. Only timeZaIspisImenaPredmeta keeps
		// per-label time between frames.
		float[] razZatamnjenjaOpste = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] razZatamnjenjaPojedinacno = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		
		float[] velicina = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		

		//-----------  POCETNE VREDNOSTI FADE IN  ---------------------//

		timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Label i starts its own clock once the shared timer reaches i times
			// KASNJENJE_ISPISA_SLEDECEG_PREDMETA, so labels start one after another.
			// timeZaIspisImenaPredmeta is only ever increased here, so it keeps growing across
			// calls.
			if (timeOfAnimationFadeIn - i*KASNJENJE_ISPISA_SLEDECEG_PREDMETA >= 0) {
				timeZaIspisImenaPredmeta[i] = timeZaIspisImenaPredmeta[i] + Time.deltaTime;
			}
		}


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {

			// A label's alpha is its delayed elapsed time over
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, clamped to the range 0 to 1. For
			// example, with a delay of 0.3, a total of 0.6 and a timer of 0.75, label 0 gets 1,
			// label 1 gets 0.75 and label 2 gets 0.25.
			razZatamnjenjaOpste[i] = ( timeOfAnimationFadeIn - i*KASNJENJE_ISPISA_SLEDECEG_PREDMETA) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
					
			if (razZatamnjenjaOpste[i] < 0) {
				razZatamnjenjaOpste[i] = 0;
			}
					
			if (razZatamnjenjaOpste[i] > 1) {
				razZatamnjenjaOpste[i] = 1;
			}
					
			razZatamnjenjaPojedinacno[i] = razZatamnjenjaOpste[i];
		}

		// The threshold is a fixed time and is independent of the label count and delay constants.
		if (timeOfAnimationFadeIn > 1.8000001f) {
			animacijaFadeInJePotpuna = true;
		}

			
		//-------------  SKALIRANJE PREMA NIZU  -------------------//

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			velicina[i] = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Below 0.72 s of its own time, a label grows from 0.8 by 0.5 per
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA. With a total of 0.6, a label time of
			// 0.3 gives 0.8 + 0.5 * 0.5 = 1.05. A label that has not started sits at 0.8, but its
			// alpha is still 0 so it cannot be seen.
			if (timeZaIspisImenaPredmeta[i] < 0.72f ) {
				velicina[i] = 0.8f + 0.5f*timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			} else {
				// After 0.72 s the label size starts from UVECANJE_ZVEZDICE123 and shrinks
				// linearly with time. It is floored at 1, so the label settles at its base size.
				velicina[i] = UVECANJE_ZVEZDICE123 - 0.1f*( timeZaIspisImenaPredmeta[i] - 0.72f ) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
				if (velicina[i] < 1) {
					velicina[i] = 1;
				}
			}
		}

		// This override makes the final size exactly 1 on completion, whatever point each label's
		// pulse had reached.
		if (animacijaFadeInJePotpuna) {
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				velicina[i] = 1;
			}
		}





		//-------  ispisPredmeta color, scale  --------//

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
			// The color rules are the same as in LevelFadeInAll, but each label uses its own
			// staggered alpha. Found labels stay invisible unless cheatOn is set.
			if (cheatOn) {
				if (currentPlayerDaLiJeNadjenDatiPredmet[ nizIndexaDaLiSeTraziDatiPredmet[j] ] == 1) {
					ispisPredmeta[j].color = new Color (1f, 0f, 0f, razZatamnjenjaPojedinacno[j]);
					// velicina scales both axes, and the x axis is additionally multiplied by the
					// label's own scaleIspisaPredmeta width factor.
					ispisPredmeta[j].transform.localScale = new Vector3 (velicina[j]*scaleIspisaPredmeta[j], velicina[j], 1f);
				} else {
					ispisPredmeta[j].color = new Color (1f, 1f, 1f, razZatamnjenjaPojedinacno[j]);
					ispisPredmeta[j].transform.localScale = new Vector3 (velicina[j]*scaleIspisaPredmeta[j], velicina[j], 1f);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet[ nizIndexaDaLiSeTraziDatiPredmet[j] ] == 1) {
					ispisPredmeta[j].color = new Color (0f, 0f, 0f, 0f);
					ispisPredmeta[j].transform.localScale = new Vector3 (velicina[j]*scaleIspisaPredmeta[j], velicina[j], 1f);
				} else {
					ispisPredmeta[j].color = new Color (1f, 1f, 1f, razZatamnjenjaPojedinacno[j]);
					ispisPredmeta[j].transform.localScale = new Vector3 (velicina[j]*scaleIspisaPredmeta[j], velicina[j], 1f);
				}
			}
		}


			
		return animacijaFadeInJePotpuna;
	}
	
	

	/*---------------------------------------------------------------
	 * 
	 * 	LevelFadeOut()
	 * 
	 * ---------------------------------------------------------------*/
	
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja){
		
		// This runs on the same timeOfAnimationFadeIn field as the fade-ins. It reports done once
		// that timer passes 0.25 s, so its sequence length depends on the value the timer holds
		// when the fade-out begins.
		bool animacijaFadeOutJePotpuna = false;
		
		
		float razZatamnjenjaOpste;
		float razZatamnjenjaPojedinacno;
		
		

		//-------------  POCETNE VREDNOSTI FADE OUT  -------------//

		timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;

		// This runs linearly from pocetnaVrednostZatamnjenja down to krajnjaVrednostZatamnjenja
		// over 0.25 s. It is clamped at krajnjaVrednostZatamnjenja and at 0 but not above
		// pocetnaVrednostZatamnjenja. For example, with pocetnaVrednostZatamnjenja 1,
		// krajnjaVrednostZatamnjenja 0 and 0.1 s elapsed, the value is 0.6.
		razZatamnjenjaOpste = pocetnaVrednostZatamnjenja - ( pocetnaVrednostZatamnjenja - krajnjaVrednostZatamnjenja )*timeOfAnimationFadeIn/0.25f;
		// Clamping to the target first and then to 0 means a negative krajnjaVrednostZatamnjenja
		// still ends at 0.
		if (razZatamnjenjaOpste < krajnjaVrednostZatamnjenja) {
			razZatamnjenjaOpste = krajnjaVrednostZatamnjenja;
		}
		if (razZatamnjenjaOpste < 0) {
			razZatamnjenjaOpste = 0;
		}
		razZatamnjenjaPojedinacno = razZatamnjenjaOpste;


		if (timeOfAnimationFadeIn > 0.25f) {
			animacijaFadeOutJePotpuna = true;
		}




		//-----------  pozadina i podlogaZaHint  ---------------------//
		
		pozadina.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		hintHint.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);

		//-----------  podlogaZaImenaPredmeta, zoomIn, ... , textTime  ---------------------//
		
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		zoomIn.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		score.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		time.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);


		
		//-----------  predmeti colors  ---------------------//
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Every object fades. A circle is recolored only when cheatOn is set and its object is
			// sought but not found; the other circles keep the color they had before.
			predmeti[i].GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
			
			if (cheatOn) {
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
					if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
						krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
					}
						
				}
					
			}
			
		}
		




		//-----------  slikaZaHint colors  ---------------------//
		
		images = slikaZaHint.GetComponentsInChildren<Image>();
		
		foreach ( Image im in images ) {
			im.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		}


		//------  zvezdicaZaHint  ----///

		for (int i = 0; i < 8; i++) {
			// This sets the hint stars to the plain fade value, but the hintZvezdice loop further
			// down writes them again. That later write, with each star's own alpha scaling, is the
			// value that stays.
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		}






		//------  ispisPredmeta  -------//

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Labels get the same color rules as in the fade-ins, but their scale is left
			// unchanged here.
			if (cheatOn) {
				if (currentPlayerDaLiJeNadjenDatiPredmet[ nizIndexaDaLiSeTraziDatiPredmet[i] ] == 1) {
					ispisPredmeta[i].color = new Color (1f, 0f, 0f, razZatamnjenjaPojedinacno);
				} else {
					ispisPredmeta[i].color = new Color (1f, 1f, 1f, razZatamnjenjaPojedinacno);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet[ nizIndexaDaLiSeTraziDatiPredmet[i] ] == 1) {
					ispisPredmeta[i].color = new Color (0f, 0f, 0f, 0f);
				} else {
					ispisPredmeta[i].color = new Color (1f, 1f, 1f, razZatamnjenjaPojedinacno);
				}
			}
		}

		// As in the fade-ins, the texts stay white and only their alpha follows the fade.
		textScore.color = new Color (1f, 1f, 1f, razZatamnjenjaPojedinacno);
		textTime.color = new Color (1f, 1f, 1f, razZatamnjenjaPojedinacno);
		
		
		//-----------  prikazPoena  ---------------------//
		
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			prikazPoena[j].GetComponent<Renderer>().material.color = new Color(razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		}
		



		//------  prikazZvezdica  ------//
		
		
		for (int j = 0; j < 3000; j++) {
			// The loop needs both prikazZvezdicaPoen and ZVEZDICA_POEN_ALPHA to have at least 3000
			// entries. Each entry's alpha is scaled the same way as the hint stars.
			float novaVrednost = razZatamnjenjaPojedinacno * ZVEZDICA_POEN_ALPHA[j];
			prikazZvezdicaPoen[j].GetComponent<Renderer>().material.color = new Color(razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, novaVrednost);
		}
		
		//-----  hintZvezdice  ------//
		
		for (int j = 0; j < 8; j++) {
			float novaVrednost = razZatamnjenjaPojedinacno * alphaZvezdiceZaHint[j];
			zvezdicaZaHint[j].GetComponent<Renderer>().material.color = new Color(razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, novaVrednost);
		}
		
		
		

		//------  zanimacijaLeptir, zanimacijaLeptirBlue  ------//


		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
		// The butterflies get the same grey level and alpha as the background.
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);


		// The caller moves on when this returns true.
		return animacijaFadeOutJePotpuna;
	}



	
	/*---------------------------------------------------------------
	 * 
	 * 	LevelOdaberiKojiPredmetiSeTraze()
	 * 
	 * ---------------------------------------------------------------*/
	
	public void LevelOdaberiKojiPredmetiSeTraze( bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch ){
		

		//-----  cheatanje	u Start()  -------//




		//------  uzmi podatke o TimedRelaxedMode  -------//
		
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);




		// When saved data is requested, the player's progress comes from
		// UzmiPodatkeOProgresuIgracaIzFajla and no reset happens here. Otherwise the score, stars
		// and time are reset and the sought objects are chosen, either at random or, with cheatOn,
		// as a fixed block.
		if (uzetiSnimljenePodatke) {


			//------  UZMI PODATKE O IGRACU IZ FAJLA  ------//
			
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);

		} else {



			//------  UCITAJ PODATKE KAO DA SE TEK IGRAC REGISTROVAO  ------//

				if (! cheatOn) {


					// brojZvezdica is reset together with the player's own counters, so the
					// left-side star display starts empty as well.
					currentPlayerBrojPoena = 0;
					currentPlayerOsvojenBrojZvezdica = 0;
					brojZvezdica = 0;// globalna promenljiva koja se koristi za pojavljivanje zvezdica levo

					
					currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
					// The float copy keeps the countdown in step with the integer time it mirrors.
					currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
					
					

////------------   biraju se 3 od 10 slucajnih predmeta   ---------------//


					int brojac = 0;
					// Empty slots are set to -100. Random.Range with int arguments returns a value
					// from 0 up to UKUPAN_BROJ_PREDMETA - 1, so an empty slot never equals a
					// candidate.
					int[] izabraniIndeksi = new int[ UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE ];

					for (int n = 0; n < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; n++) {
						izabraniIndeksi[n] = -100;
					}



					// Indices are drawn and repeats rejected until enough distinct ones are
					// collected. This needs UKUPAN_BROJ_PREDMETA to be at least
					// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, or the loop cannot finish.
					while (brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) {

						int slucajniIndeks = UnityEngine.Random.Range (0,UKUPAN_BROJ_PREDMETA);
						bool dozvoljenaVrednost = true;

						for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {

							if (izabraniIndeksi[i] == slucajniIndeks) {
								dozvoljenaVrednost = false;
							}
						}

						if (dozvoljenaVrednost == true) {

							izabraniIndeksi[brojac] = slucajniIndeks;
							brojac++;
						}
					}



					////----------  izabrani predmeti u niz  -------////
					
					for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
						// The picks become 0/1 flags, and the found flags are cleared. The order
						// of the picks is lost, so labels later follow ascending object index
						// rather than pick order.
						currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
						currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
						
						for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
							if (i == izabraniIndeksi[j]) {
								currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
							}
						}
					}




			} else {


				////---------  sacubi vrednosti resetBroja za currentPlayer  --------////
				

				
				
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
				brojZvezdica = 0;// globalna promenljiva koja se koristi za pojavljivanje zvezdica levo
				
				
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
				
				
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
				}
				
				// The cheat selection takes a consecutive block. For example, with 3 sought
				// objects and cheatOnSwitch 2, objects 6, 7 and 8 are flagged. The block must fit
				// within UKUPAN_BROJ_PREDMETA.
				for (int i = cheatOnSwitch*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitch+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
					
					currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
				}




			}
		}

				////----------  splittovanje imena u tri predmeta  -------------////
				
				
			int x = 0;

			// Label slots are filled in ascending object order. This needs no more flags set than
			// there are ispisPredmeta labels and position entries; saved data can also supply the
			// flags.
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
					// Each label gets its text and its fixed slot position.
					ispisPredmeta[x].text = imenaSvihPredmeta[i];
					
					ispisPredmeta[x].transform.localPosition = new Vector3 ( TEXT_PREDMETA_KOORDINATA_X[x], TEXT_PREDMETA_KOORDINATA_Y[x], 0f);
					ispisPredmeta[x].transform.localScale = new Vector3 (scaleIspisaPredmeta[x], 1, 1);
					
					x++;
				}
			}
			
			

				/////--------  izbacivanje index brojeva za izabrane predmete u niz za lickanje    ---------/////
			
			x = 0;

			// This slot-to-object map is what the fade methods read as
			// nizIndexaDaLiSeTraziDatiPredmet[j].
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {

					nizIndexaDaLiSeTraziDatiPredmet[x] = i;
					x++;
				}
			}
			
			
			
		/*=====  End of odaberi koji predmeti se traze  ======*/
		
		
		
		/*--------------  PREPISIVANJE TEXT-A  ------------*/
		
		if (currentPlayerTimedRelaxedMode == 1) {
			// In relaxed mode the clock is replaced by a fixed word.
			textTime.text = "  RELAXED";
		} else {
			// The remaining time is split using UKUPAN_BROJ_PREDMETA as the minute divisor. Each
			// part is then split into digits using UKUPAN_BROJ_REDOVA_U_MENIJU, which gives the
			// two-plus-two digit display.
			int minuti = currentPlayerPreostaloVreme/UKUPAN_BROJ_PREDMETA;
			int sekunde = currentPlayerPreostaloVreme%UKUPAN_BROJ_PREDMETA;
			
			int jedinicaSekunde = sekunde%UKUPAN_BROJ_REDOVA_U_MENIJU; int desetkaSekundi = sekunde/UKUPAN_BROJ_REDOVA_U_MENIJU; int jedinicaMinuta = minuti%UKUPAN_BROJ_REDOVA_U_MENIJU; int desetkaMinuta = minuti/UKUPAN_BROJ_REDOVA_U_MENIJU;
			textTime.text = "Time:   " + Convert.ToString(desetkaMinuta) + Convert.ToString(jedinicaMinuta) + ":" + Convert.ToString(desetkaSekundi) + Convert.ToString(jedinicaSekunde);
		}
		// The score shows whatever value came from the reset or from the saved data.
		textScore.text = Convert.ToString(currentPlayerBrojPoena);
		
		
		//--------  Coordinate comming from Unity (x,y,2D - Plane)  ---------//
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Every object gets the current zoom scale and has its rotation cleared, whether or
			// not it is sought.
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			predmeti[i].transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
		}
		
		
	}
	
	
	
	/*---------------------------------------------------------------
	 * 
	 * 	LevelOdaberiKojiPredmetiSeTrazeRightMouseButton()
	 * 
	 * ---------------------------------------------------------------*/
	
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton( int cheatOnSwitch){
		
		
		
		//-----  cheatanje	u Start()  -------//
		
		
		
		
		//------  uzmi podatke o TimedRelaxedMode  -------//
		
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);


		////-----------  textx smanjeni  ------------//

		textScore.fontSize = 40;
		// Both texts are set to font size 40. Unlike the other selection method, this one also
		// resets the score popups and star displays.
		textTime.fontSize = 40;

		// Score popups take the current zoom scale and start hidden.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			prikazPoena[i].SetActive (false);
		}

		// The loop needs 3000 star displays, each scaled and hidden.
		for (int i = 0; i < 3000; i++) {
			prikazZvezdicaPoen[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			prikazZvezdicaPoen[i].SetActive (false);
		}


		
		
		
		////---------  sacubi vrednosti resetBroja za currentPlayer  --------////
		
		currentPlayerBrojPoena = 0;
		// The reset always happens here. There is no saved-data path and no random selection.
		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica = 0;// globalna promenljiva koja se koristi za pojavljivanje zvezdica levo
		
		
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
		}
		
		// This uses the same consecutive-block rule as the cheat path in
		// LevelOdaberiKojiPredmetiSeTraze, so the block must fit within UKUPAN_BROJ_PREDMETA.
		for (int i = cheatOnSwitch*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitch+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			
			currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
		}


		
		
		////----------  splittovanje imena u tri predmeta  -------------////
		
		
		int x = 0;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
				ispisPredmeta[x].text = imenaSvihPredmeta[i];
				
				ispisPredmeta[x].transform.localPosition = new Vector3 ( TEXT_PREDMETA_KOORDINATA_X[x], TEXT_PREDMETA_KOORDINATA_Y[x], 0f);
				ispisPredmeta[x].transform.localScale = new Vector3 (scaleIspisaPredmeta[x], 1, 1);
				// Labels are made opaque white at once rather than being left to a fade.
				ispisPredmeta[x].color = new Color (1f, 1f, 1f, 1f);
				
				x++;
			}
		}
		

			////--------  izbacivanje index brojeva za izabrane predmete u niz za lickanje    ---------/////
		
		x = 0;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {

				// This fills the slot-to-object map the fade methods rely on.
				nizIndexaDaLiSeTraziDatiPredmet[x] = i;
				x++;
			}
		}
		
		
		
		
		
		
		/*=====  End of odaberi koji predmeti se traze  ======*/
		
		
		
		/*--------------  PREPISIVANJE TEXT-A  ------------*/
		
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = "  RELAXED";
		} else {
			int minuti = currentPlayerPreostaloVreme/UKUPAN_BROJ_PREDMETA;
			int sekunde = currentPlayerPreostaloVreme%UKUPAN_BROJ_PREDMETA;
			
			int jedinicaSekunde = sekunde%UKUPAN_BROJ_REDOVA_U_MENIJU; int desetkaSekundi = sekunde/UKUPAN_BROJ_REDOVA_U_MENIJU; int jedinicaMinuta = minuti%UKUPAN_BROJ_REDOVA_U_MENIJU; int desetkaMinuta = minuti/UKUPAN_BROJ_REDOVA_U_MENIJU;
			// The clock is formatted the same way as in LevelOdaberiKojiPredmetiSeTraze.
			textTime.text = "Time:   " + Convert.ToString(desetkaMinuta) + Convert.ToString(jedinicaMinuta) + ":" + Convert.ToString(desetkaSekundi) + Convert.ToString(jedinicaSekunde);
		}
		textScore.text = Convert.ToString(currentPlayerBrojPoena);
		
		
		//--------  Coordinate comming from Unity (x,y,2D - Plane)  ---------//
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			predmeti[i].transform.localEulerAngles = new Vector3 (0f, 0f, 0f);

			// All found flags were just cleared, so every object is activated here.
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				predmeti[i].SetActive(true);
			} else {
				predmeti[i].SetActive(false);
			}
		}

		//---------  Aktiviranje i deaktiviranje krugova  ---------//
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Only the circles of the newly flagged block are active, so those are the only
			// circles the fades can reveal.
			if ( currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0 ) {
				krugZaVaranje[i].SetActive(true);
			} else {
				krugZaVaranje[i].SetActive (false);
			}
		}

		
		
	}



	/*---------------------------------------------------------------
	 * 
	 * 	MouseOver()
	 * 
	 * ---------------------------------------------------------------*/

	public bool MouseOver(GameObject objekat){

		// When zoom is on, the offset 2 selects the second pair of zoom sprites. The layout is
		// mustraZoomIn[0 or 2] for normal and [1 or 3] for hover.
		int indeksZumiranja = 0;
		if (zumiranjeUkljuceno) {
			indeksZumiranja = 2;
		}
		
		bool ispodKurs = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// The cursor counts as over a target only for an object that is sought and not yet
			// found. Other objects leave this false.
			if ( predmeti[i] == objekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0 ) {
				ispodKurs = true;
			}
		}

				//------  BackToMainMenu, Zoom In, Zoom Out  -----//
		
		if ( backToMainMenu == objekat) {
			// Hovering one button shows its hover sprite and puts the other two back to normal.
			// Only one button appears highlighted at a time.
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0+indeksZumiranja].GetComponent<SpriteRenderer>().sprite;
			ispodKurs = true;
		}
		
		if (zoomIn == objekat) {
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0+indeksZumiranja+1].GetComponent<SpriteRenderer>().sprite;

			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

			ispodKurs = true;
		}

		// The hint button lights up, and counts as under the cursor, only when
		// DaLiPostojiHintUProstoriji returns true and the charge has reached
		// UKUPNO_VREME_PUNJENJA_HINT. An uncharged hint still resets the other buttons but leaves
		// the result false.
		if (hintHint == objekat && DaLiPostojiHintUProstoriji()) {

			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;

				ispodKurs = true;
			}
			
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0+indeksZumiranja].GetComponent<SpriteRenderer>().sprite;

		}
		
		
		// The result is true when the cursor is over a sought, unfound object, either of the two
		// buttons, or a charged hint.
		return ispodKurs;
	}
	
	
	
}
