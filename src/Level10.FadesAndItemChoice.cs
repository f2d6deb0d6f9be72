/*
 * Runs the fades and the item-list setup for a hidden-object level. Each piece of the level
 * (background, hint panel and its stars, buttons, score and time labels, items, their highlight
 * circles, point popups, two butterfly renderers) gets one grey level that also serves as its
 * alpha, so a fade darkens and hides it at the same time. The fade methods add Time.deltaTime to
 * the shared timer timeOfAnimationFadeIn on each call and return true once their duration has
 * passed. None of them resets that timer, so the caller has to zero it, and
 * timeZaIspisImenaPredmeta for the name fade, before starting the next fade. The two LevelOdaberi
 * methods decide which items are sought and fill the name slots. They also build
 * nizIndexaDaLiSeTraziDatiPredmet, the slot-to-item map the fades use to colour each name, while
 * MouseOver swaps button sprites on hover and reports whether the pointed object reacts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public partial class Level10 : MonoBehaviour
{
	/// <summary>
	/// Makes the listed elements fully transparent black in one step, which is the state the
	/// fade-ins start from. prikazPoena, prikazZvezdicaPoen and the two butterfly renderers are not
	/// touched here.
	/// </summary>
	public void LevelZatamni ()
	{
		pozadina.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		hintHint.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		zoomIn.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		score.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		time.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		
		// The hint picture's UI images are fetched again on every call into the shared images
		// field, so images added under slikaZaHint since the last call are included.
		images = slikaZaHint.GetComponentsInChildren<UnityEngine.UI.Image> ();
		foreach (UnityEngine.UI.Image imageLayer in images)
			imageLayer.color = new Color (0, 0, 0, 0);
					
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			krugZaVaranje [i].GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			ispisPredmeta [i].color = new Color (0, 0, 0, 0);
		}
		// The hint has exactly 8 star renderers in this code, so zvezdicaZaHint, and
		// alphaZvezdiceZaHint in the fades, must hold at least 8 entries.
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint [i].GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		}
		textScore.color = new Color (0, 0, 0, 0);
		textTime.color = new Color (0, 0, 0, 0);
	}
	//###################################################################
	//###################################################################
	public bool LevelFadeInAll (bool cheatOn, float pocetnaVrednost, float krajnjaVrednost) {
		bool cheatOnBool = cheatOn;
		bool boolDaLiJeIsaoFadeIn = false;
		
		float vrednostPritamnjenja;
		float alphaVrednostObjekata;
		float origValue = pocetnaVrednost; //Start value
		float targetValue = krajnjaVrednost;
		
		timeOfAnimationFadeIn += Time.deltaTime;
		// The target is hit exactly only at 0.25 s; later calls move past it, up to the cap of 1.
		// Going from 0 to 0.5 with the timer at 0.5 s gives 1.
		vrednostPritamnjenja = origValue + (targetValue - origValue) * timeOfAnimationFadeIn / 0.25f;
		if (vrednostPritamnjenja > 1f) vrednostPritamnjenja = 1f; 
		alphaVrednostObjekata = vrednostPritamnjenja;
		// The comparison is strictly greater, so a frame landing exactly on 0.25 s still returns
		// false, and one more call is needed.
		if (timeOfAnimationFadeIn > 0.25f) boolDaLiJeIsaoFadeIn = true;
		
		pozadina.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		hintHint.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		
		zoomIn.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);

		score.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);  
		time.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);         


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
			krugZaVaranje [i].GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		}
	
		images = slikaZaHint.GetComponentsInChildren<UnityEngine.UI.Image> ();
		foreach(UnityEngine.UI.Image imageLayer in images)
			imageLayer.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		// Score and time text stay white and fade only through alpha, unlike the sprites, which
		// also darken.
		textScore.color = new Color(1, 1, 1, alphaVrednostObjekata);
		textTime.color = new Color(1, 1, 1, alphaVrednostObjekata);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		}
	
		for (int i = 0; i < 8; i++) {
			float alphaVrednostDodatna;
			// Each hint star keeps its own opacity: its alpha is the common level times
			// alphaZvezdiceZaHint[i]. A star with factor 0.5 shows at 0.25 when the fade is at
			// 0.5.
			alphaVrednostDodatna = alphaVrednostObjekata*alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostDodatna);
		}
		
		// Each slot's colour follows the found flag of the item it maps to through
		// nizIndexaDaLiSeTraziDatiPredmet. With cheatOn a found item's name turns red; without it
		// the name becomes invisible; unfound names are white at the fade alpha. Width is reset to
		// the slot's base scaleIspisaPredmeta and height to 1.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (cheatOnBool) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
				ispisPredmeta [i].color = new Color(1, 0, 0, alphaVrednostObjekata);
				ispisPredmeta [i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],1f,1f);
				}
				else {
				ispisPredmeta [i].color = new Color(1, 1, 1, alphaVrednostObjekata);
				ispisPredmeta [i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],1f,1f);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
				ispisPredmeta [i].color = new Color(0, 0, 0, 0);
				ispisPredmeta [i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],1f,1f);
				}
				else {
				ispisPredmeta [i].color = new Color(1, 1, 1, alphaVrednostObjekata);
				ispisPredmeta [i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],1f,1f);
				}
			}
		}
		
		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);  
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		return boolDaLiJeIsaoFadeIn;
	}
	//###################################################################
	//###################################################################
	public bool LevelFadeInSveElementeOsimImenaPredmeta (bool cheatOn) {
		bool boolDaLiJeIsaoFadeIn = false;
		
		float vrednostPritamnjenja;
		float alphaVrednostObjekata;
		
		timeOfAnimationFadeIn += Time.deltaTime;
		// The level is timer/0.25 capped at 1; for example, a timer of 0.2 s gives 0.8.
		vrednostPritamnjenja = timeOfAnimationFadeIn / 0.25f;
		if (vrednostPritamnjenja > 1f) vrednostPritamnjenja = 1f; 
		alphaVrednostObjekata = vrednostPritamnjenja;
		if (timeOfAnimationFadeIn > 0.25f) boolDaLiJeIsaoFadeIn = true;
		
		pozadina.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		hintHint.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		
		zoomIn.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);

		score.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);  
		time.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);         


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
			krugZaVaranje [i].GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		}
	
		images = slikaZaHint.GetComponentsInChildren<UnityEngine.UI.Image> ();
		foreach(UnityEngine.UI.Image imageLayer in images)
			imageLayer.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		textScore.color = new Color(1, 1, 1, alphaVrednostObjekata);
		textTime.color = new Color(1, 1, 1, alphaVrednostObjekata);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		}
	
		for (int i = 0; i < 8; i++) {
			float alphaVrednostDodatna;
			alphaVrednostDodatna = alphaVrednostObjekata*alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostDodatna);
		}

		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);  
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		
		return boolDaLiJeIsaoFadeIn;
	}
	//###################################################################
	//###################################################################
	public bool LevelFadeInImenaPredmeta (bool cheatOn) {
		bool boolDaLiJeIsaoFadeIn = false;
		bool cheatOnBool = cheatOn;
		
		float[] vrednostPritamnjenja = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] alphaVrednostObjekata = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] vrednostZumiranjaImenaPredmeta;
		vrednostZumiranjaImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		
		timeOfAnimationFadeIn += Time.deltaTime;
		
		// The per-slot clocks in timeZaIspisImenaPredmeta start running only once that slot's
		// delay has elapsed, so each measures time since its own name began. They keep their
		// values between calls and are not reset here.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (timeOfAnimationFadeIn - i*KASNJENJE_ISPISA_SLEDECEG_PREDMETA >= 0) {
				timeZaIspisImenaPredmeta [i] += Time.deltaTime;
			}
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Alpha per slot is clamped to 0..1. Before the slot's delay the numerator is
			// negative, so the name stays invisible.
			vrednostPritamnjenja[i] = (timeOfAnimationFadeIn - i*KASNJENJE_ISPISA_SLEDECEG_PREDMETA) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			if (vrednostPritamnjenja[i] < 0) vrednostPritamnjenja[i] = 0; 
			if (vrednostPritamnjenja[i] > 1) vrednostPritamnjenja[i] = 1; 
			alphaVrednostObjekata[i] = vrednostPritamnjenja[i];
		}
		
		if (timeOfAnimationFadeIn > 1.8000001f) boolDaLiJeIsaoFadeIn = true;
			
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			vrednostZumiranjaImenaPredmeta[i] = 1f;
		}
		
			// Below 0.72 s of slot time, the scale grows from 0.8 by 0.5 per
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds. After that it restarts at
			// UVECANJE_ZVEZDICE123 and shrinks by 0.1 per
			// 0.4·UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds, never going below 1.
			// Example: slot time equal to half the fade duration, if under 0.72 s, gives 0.8 +
			// 0.25 = 1.05.
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				if (timeZaIspisImenaPredmeta[i] < 0.72f)  {
					vrednostZumiranjaImenaPredmeta[i] = 0.8f+0.5f*timeZaIspisImenaPredmeta[i]/UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
				} else {
					vrednostZumiranjaImenaPredmeta[i] = UVECANJE_ZVEZDICE123-0.1f*(timeZaIspisImenaPredmeta[i]-0.72f)/0.39999998f/UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
					if (vrednostZumiranjaImenaPredmeta[i] < 1f) vrednostZumiranjaImenaPredmeta[i] = 1f;  
				}
			}
		
		// When the fade ends, the scale is forced to 1 so that every name finishes at exactly its
		// base size, whatever its slot clock reached.
		if (boolDaLiJeIsaoFadeIn) {	
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				vrednostZumiranjaImenaPredmeta[i] = 1f;
			}
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (cheatOnBool) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
				ispisPredmeta [i].color = new Color(1, 0, 0, alphaVrednostObjekata[i]);
				// Height uses the zoom alone, while width is also multiplied by the slot's
				// scaleIspisaPredmeta, so each name keeps its own horizontal fit during the pop.
				ispisPredmeta [i].transform.localScale = new Vector3(vrednostZumiranjaImenaPredmeta[i]*scaleIspisaPredmeta[i],vrednostZumiranjaImenaPredmeta[i],1f);
				}
				else {
				ispisPredmeta [i].color = new Color(1, 1, 1, alphaVrednostObjekata[i]);
				ispisPredmeta [i].transform.localScale = new Vector3(vrednostZumiranjaImenaPredmeta[i]*scaleIspisaPredmeta[i],vrednostZumiranjaImenaPredmeta[i],1f);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
				ispisPredmeta [i].color = new Color(0, 0, 0, 0);
				ispisPredmeta [i].transform.localScale = new Vector3(vrednostZumiranjaImenaPredmeta[i]*scaleIspisaPredmeta[i],vrednostZumiranjaImenaPredmeta[i],1f);
				}
				else {
				ispisPredmeta [i].color = new Color(1, 1, 1, alphaVrednostObjekata[i]);
				ispisPredmeta [i].transform.localScale = new Vector3(vrednostZumiranjaImenaPredmeta[i]*scaleIspisaPredmeta[i],vrednostZumiranjaImenaPredmeta[i],1f);
				}
			}
		}
		
	return boolDaLiJeIsaoFadeIn;
	}
	//###################################################################
	//###################################################################
	public bool LevelFadeOut (bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja) {
		bool boolDaLiJeIsaoFadeOut = false;
		
		bool cheatOnBool = cheatOn;
		
		float vrednostPritamnjenja;
		float targetValue = krajnjaVrednostZatamnjenja;
		float origValue = pocetnaVrednostZatamnjenja; //Start value
		
		float alphaVrednostObjekata;
		
		timeOfAnimationFadeIn += Time.deltaTime;
		vrednostPritamnjenja = origValue - (origValue - targetValue) * timeOfAnimationFadeIn / 0.25f;
		// Two floors apply in turn, the target and then 0. The level therefore holds at the target
		// after 0.25 s and never goes negative, even for a negative target.
		if (vrednostPritamnjenja < targetValue) vrednostPritamnjenja = targetValue; 
		if (vrednostPritamnjenja < 0) vrednostPritamnjenja = 0; 
		alphaVrednostObjekata = vrednostPritamnjenja;
		if (timeOfAnimationFadeIn > 0.25f) boolDaLiJeIsaoFadeOut = true;
		
		pozadina.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		hintHint.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		
		zoomIn.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);

		score.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);  
		time.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);         


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
			// Circles are indexed by item, not by slot. They fade only with cheatOn and only for
			// items that are sought and not yet found; other circles keep the colour they already
			// had.
			if (cheatOnBool == true && currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) krugZaVaranje [i].GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		}
	
		images = slikaZaHint.GetComponentsInChildren<UnityEngine.UI.Image> ();
		foreach(UnityEngine.UI.Image imageLayer in images)
			imageLayer.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint [i].GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		}
		
		// Names change only colour here, under the same found/cheat rules as the fade-ins; their
		// scale is left as it is.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (cheatOnBool) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) ispisPredmeta [i].color = new Color(1, 0, 0, alphaVrednostObjekata);
				else ispisPredmeta [i].color = new Color(1, 1, 1, alphaVrednostObjekata);
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) ispisPredmeta [i].color = new Color(0, 0, 0, 0);
				else ispisPredmeta [i].color = new Color(1, 1, 1, alphaVrednostObjekata);
			}
		}
		
		textScore.color = new Color(1, 1, 1, alphaVrednostObjekata);
		textTime.color = new Color(1, 1, 1, alphaVrednostObjekata);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		}
		
		for (int i = 0; i < 3000; i++) {
			// Every one of the 3000 star-point sprites has its alpha scaled by its own
			// ZVEZDICA_POEN_ALPHA entry, so both arrays need at least 3000 entries.
			prikazZvezdicaPoen [i].GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata*ZVEZDICA_POEN_ALPHA[i]);
		}
		
		for (int i = 0; i < 8; i++) {
			float alphaVrednostDodatna;
			alphaVrednostDodatna = alphaVrednostObjekata*alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostDodatna);
		}
		
		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);  
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
		return boolDaLiJeIsaoFadeOut;
	}
	/// <summary>
	/// Prepares a round. It loads the active player's timed/relaxed setting, then either restores
	/// saved progress or resets score, stars and time and picks the sought items. Finally it writes
	/// their names into the list slots and refreshes the time and score labels.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTraze (bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch) {
		bool cheatOnBool = cheatOn;
		
		int cheatOnSwitchINT = cheatOnSwitch;
	
	
		
		// Loaded before the branch because currentPlayerTimedRelaxedMode decides the time label at
		// the end on every path.
		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);
		// On this path nothing below is reset here; score, time and flags are whatever the loader
		// leaves in them.
		if (uzetiSnimljenePodatke) {
			UzmiPodatkeOProgresuIgracaIzFajla (activePlayerIndex);
		} else {
			if (cheatOnBool == false) {
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
		        brojZvezdica = 0;
		        currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		        int j = 0;
		        // Slots start at -100, a value no Random.Range(0, UKUPAN_BROJ_PREDMETA) draw can
		        // produce, so an empty slot never looks like a duplicate.
		        int[] daLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		            daLiSeTraziDatiPredmet [i] = -100;
		        // Rejection sampling: a draw already in the list is discarded and drawn again
		        // until UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE distinct indices exist. The loop can
		        // end only if UKUPAN_BROJ_PREDMETA is at least that count.
		        while (j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) {
		            int random = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);
		            bool testIstovetnosti = true;
		            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
		                if (daLiSeTraziDatiPredmet [i] == random) testIstovetnosti = false;
		            }
		            if (testIstovetnosti == true) {
		                daLiSeTraziDatiPredmet [j] = random;
		                j++;
		            }
		        }
		        // Turns the picked indices into per-item 0/1 flags and clears every found flag, so
		        // the order of the picks no longer matters.
		        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
		            currentPlayerDaLiSeTraziDatiPredmet [i] = 0;
		            currentPlayerDaLiJeNadjenDatiPredmet [i] = 0;
		            for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++) {
		                if (i == daLiSeTraziDatiPredmet [k]) currentPlayerDaLiSeTraziDatiPredmet [i] = 1;
		            }
		        }
			} else {
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
		        brojZvezdica = 0;
		        currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
		            currentPlayerDaLiSeTraziDatiPredmet [i] = 0;
		            currentPlayerDaLiJeNadjenDatiPredmet [i] = 0;
		        }
		        // With cheatOn the sought items are one consecutive block chosen by cheatOnSwitch.
		        // A value s marks indices s·N through (s+1)·N−1, where N is
		        // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; for example, s = 1 marks N..2N−1. The block
		        // has to lie inside the flag array.
		        for (int i = cheatOnSwitchINT * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchINT + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
		            currentPlayerDaLiSeTraziDatiPredmet [i] = 1;
		        }
			}
		}
        
        // Sought items fill the name slots in ascending item order. Slot j2 gets the j2-th sought
        // item's name, its position from the two coordinate tables, and its base width scale.
        int j2 = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
                ispisPredmeta [j2].text = imenaSvihPredmeta [i];
                ispisPredmeta [j2].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X [j2], TEXT_PREDMETA_KOORDINATA_Y [j2], 0f);
                ispisPredmeta [j2].transform.localScale = new Vector3(scaleIspisaPredmeta[j2],1f,1f);
                j2++;
            }
        }
        j2 = 0;
        // Builds the slot-to-item map that the fades read to find each name's found flag. It has
        // to run after the flags are final.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
                nizIndexaDaLiSeTraziDatiPredmet [j2] = i;
                j2++;
            }
        }
        if (currentPlayerTimedRelaxedMode == 1) {
            textTime.text = "  RELAXED";
        } else {
            // The remaining time is split into a quotient and a remainder by UKUPAN_BROJ_PREDMETA.
            // Each part is then split into a high and a low digit by UKUPAN_BROJ_REDOVA_U_MENIJU
            // and printed as two digits, a colon and two digits.
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
            int jedinicaSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int jedinicaMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
            textTime.text = "Time:   " + Convert.ToString(desetkaMinuta) + Convert.ToString(jedinicaMinuta) + ":" + Convert.ToString(desetkaSekundi) + Convert.ToString(jedinicaSekunde);
        }
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        
        // Every item gets the common vrednostZumiranja scale and zero rotation, so all items start
        // the round at the same size and upright.
        for (int j3 = 0; j3 < UKUPAN_BROJ_PREDMETA; j3++) {
            predmeti [j3].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            predmeti [j3].transform.localEulerAngles = new Vector3(0, 0, 0);
        }
	}
	
	/// <summary>
	/// Resets the round without reading saved progress, always using the consecutive block chosen
	/// by cheatOnSwitch. Along the way it restores label font sizes, hides and rescales all point
	/// popups, and zeroes score, stars and time.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton (int cheatOnSwitch) {	
		int cheatOnSwitchINT = cheatOnSwitch;

		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);
		textScore.fontSize = 40;
		textTime.fontSize = 40;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			// Popups are hidden as well as rescaled, so none from before the reset stays on
			// screen.
			prikazPoena [i].SetActive(false);
		}
		for (int i = 0; i < 3000; i++) {
			prikazZvezdicaPoen [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			prikazZvezdicaPoen [i].SetActive(false);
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
        for (int i = cheatOnSwitchINT * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchINT + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            currentPlayerDaLiSeTraziDatiPredmet [i] = 1;
        }
        int j = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
                ispisPredmeta [j].text = imenaSvihPredmeta [i];
                ispisPredmeta [j].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X [j], TEXT_PREDMETA_KOORDINATA_Y [j], 0f);
                ispisPredmeta [j].transform.localScale = new Vector3(scaleIspisaPredmeta[j],1f,1f);
                // Names are made fully opaque white right away, whereas
                // LevelOdaberiKojiPredmetiSeTraze leaves their colour to the fades.
                ispisPredmeta [j].color = new Color(1, 1, 1, 1);
                j++;
            }
        }

        j = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
                nizIndexaDaLiSeTraziDatiPredmet [j] = i;
                j++;
            }
        }
        if (currentPlayerTimedRelaxedMode == 1) {
            textTime.text = "  RELAXED";
        } else {
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
            int jedinicaSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int jedinicaMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
            textTime.text = "Time:   " + Convert.ToString(desetkaMinuta) + Convert.ToString(jedinicaMinuta) + ":" + Convert.ToString(desetkaSekundi) + Convert.ToString(jedinicaSekunde);
        }
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
          
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            predmeti [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            predmeti [i].transform.localEulerAngles = new Vector3(0, 0, 0);
	            // Items are shown while unfound; because all found flags were cleared above, this
	            // activates every item.
	            if (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
	                predmeti [i].SetActive(true);
	            } else {
	                predmeti [i].SetActive(false);
	            }
        }
         
         
        // Circles end up active exactly for the sought items, because none of them is found yet.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
                krugZaVaranje [i].SetActive(true);
            } else {
                krugZaVaranje [i].SetActive(false);
            }
        }
	}
    /// <summary>
    /// Handles hover. Returns true when the pointed object reacts: a sought, unfound item, the back
    /// or zoom button, or the hint button once a hint exists in the room and the recharge timer has
    /// reached UKUPNO_VREME_PUNJENJA_HINT. It swaps button sprites so that only the hovered button
    /// shows its raised sprite.
    /// </summary>
    public bool MouseOver(GameObject objekat)
    {
        // mustraZoomIn holds two sprite pairs: indices 0 and 1 when zoom is off, 2 and 3 when
        // zumiranjeUkljuceno is set. opcija picks the pair, and opcija + 1 is that pair's hover
        // sprite.
        int opcija = 0;
        if (zumiranjeUkljuceno)
            opcija = 2;
        bool nalaziSeUListi = false;
        // Objects are compared by reference. Hovering an item leaves all button sprites as they
        // were.
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
            if (predmeti [j] == objekat && currentPlayerDaLiSeTraziDatiPredmet [j] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [j] == 0)
                nalaziSeUListi = true;
        }
        if (backToMainMenu == objekat) {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu [1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint [0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn [opcija].GetComponent<SpriteRenderer>().sprite;
            nalaziSeUListi = true;
        }
        if (zoomIn == objekat) {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn [opcija + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint [0].GetComponent<SpriteRenderer>().sprite;
            nalaziSeUListi = true;
        }
        if (hintHint == objekat) {
            // If no hint exists in the room, nothing changes and false is returned. If a hint
            // exists but is still recharging, the hint sprite is left alone, while back and zoom
            // are still reset.
            if (DaLiPostojiHintUProstoriji()) {
	            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
	                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint [1].GetComponent<SpriteRenderer>().sprite;
	                nalaziSeUListi = true;
	            }
                backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer>().sprite;
                zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn [opcija].GetComponent<SpriteRenderer>().sprite;
            }
        }
        return nalaziSeUListi;
    }
}
