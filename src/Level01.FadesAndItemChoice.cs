/*
 * Hides, darkens, fades and re-shows the level's scene objects, and picks which objects the player
 * must find. Each fade method is meant to be called once per frame: it adds Time.deltaTime to the
 * shared timeOfAnimationFadeIn, recolours everything from that time, and returns true once its
 * duration has passed. Because every fade accumulates into that one timer,
 * SetTimeOfAnimationFadeInToZero has to run before a new fade starts.
 * LevelOdaberiKojiPredmetiSeTraze fills the per-object sought and found flags and the
 * slot-to-object map nizIndexaDaLiSeTraziDatiPredmet, which the fade methods then read to colour
 * each name label.
 */
using UnityEngine;

using UnityEngine.UI;		// za Unity UI tj. za Text komponentu

using System;	// za parsiranje stringova u int i float

public partial class Level01 : MonoBehaviour {

		/// <summary>
		/// Turns off every level object so none of them renders. Sprites whose sorting order may
		/// have changed are put back to order 1. The loops use the fixed counts 8 and 1200, so
		/// zvezdicaZaHint and prikazZvezdicaPoen must hold at least that many entries or an
		/// IndexOutOfRangeException is thrown.
		/// </summary>
		public void LevelDeaktiviraj(){
			pozadina.SetActive(false);
			podlogaZaHint.SetActive(false);
			hintHint.SetActive(false);
			podlogaZaImenaPredmeta.SetActive(false);
			zoomIn.SetActive(false);
			backToMainMenu.SetActive(false);
			score.SetActive(false);
			time.SetActive(false);
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				predmeti[i].SetActive(false);
				// Resetting the sorting order here means the next activation starts from order 1,
				// whatever order the object had before.
				predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
			}
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				krugZaVaranje[i].SetActive(false);
			}
			slikaZaIspisPredmeta.SetActive(false);
			slikaZaOstaleTextoveULevelu.SetActive(false);
			slikaZaHint.SetActive(false);
			for(int i = 0; i < 8; i++) {
				zvezdicaZaHint[i].SetActive(false);
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
			}
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				prikazPoena[i].SetActive(false);      
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
			}
			// The fixed bound of 1200 must match the length of prikazZvezdicaPoen. LevelFadeOut
			// uses the same bound when it indexes ZVEZDICA_POEN_ALPHA.
			for(int i = 0; i < 1200; i++) {
				prikazZvezdicaPoen[i].SetActive(false);
			}
			zanimacijaLeptir.SetActive(false);
			zanimacijaLeptirBlue.SetActive(false);
			leaveCurrentLevelPozadina.SetActive(false);
			leaveCurrentLevelYes.SetActive(false);
			leaveCurrentLevelNo.SetActive(false);
			timesUpPozadina.SetActive(false);
			timesUpTryAgain.SetActive(false);
			levelFinishedPozadina.SetActive(false);
			levelFinishedContinue.SetActive(false);
			watchOutPozadina.SetActive(false);
			watchOutOK.SetActive(false);
			watchOutStrelica.SetActive(false);
			relaxedModePozadina.SetActive(false);
			relaxedModeOK.SetActive(false);
			slikaZaLevelTimedRelaxedMode.SetActive(false);
			objasnjenjePrviNivoPozadina.SetActive(false);
			objasnjenjePrviNivoOK.SetActive(false);
			objasnjenjePrviNivoStrelica.SetActive(false);
			zvezdica1Velika.SetActive(false);
			zvezdica2Velika.SetActive(false);
			zvezdica3Velika.SetActive(false);
			zvezdica1VelikaGhost.SetActive(false);
			zvezdica2VelikaGhost.SetActive(false);
			zvezdica3VelikaGhost.SetActive(false);
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
				zvezdicaScore[i].SetActive(false);
			}
			
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
				zvezdicaTime[i].SetActive(false);
			}
			
			slikaZaTextLevelCompleted.SetActive(false);
			slikaZaMenijeULevelu.SetActive(false);
			
			klikUPrazno.SetActive(false);
		}
		
		
		
		/// <summary>
		/// Zeroes the shared fade timer and every per-label timer. Without this, a second fade
		/// would start with the time left over from the last one, pass its 0.25 s check on the
		/// first frame, and end at once.
		/// </summary>
		public void SetTimeOfAnimationFadeInToZero(){
			timeOfAnimationFadeIn = 0;
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				timeZaIspisImenaPredmeta[i] = 0;
			}
		}
		
		
		/// <summary>
		/// Sets the main sprites, hint images, object labels and score and time texts to fully
		/// transparent black (0,0,0,0). This is the start state the fade-in methods brighten from.
		/// It does not change whether the objects are active.
		/// </summary>
		public void LevelZatamni(){
			pozadina.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
			podlogaZaHint.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
			hintHint.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
			podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
			zoomIn.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
			backToMainMenu.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
			score.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
			time.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
			
			//za komponentu tipa Image iz slikaZaHint slike
			images = slikaZaHint.GetComponentsInChildren<Image>();
			foreach (var image in images)
			{
				image.color = new Color (0, 0, 0, 0);
			}			
			
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				predmeti[i].GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
			}
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
			}
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				ispisPredmeta[i].color = new Color (0, 0, 0, 0);
			}
			
			
			for(int i = 0; i < 8; i++) {
				zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
			}
			
			textScore.color = new Color (0, 0, 0, 0);
			textTime.color = new Color (0, 0, 0, 0);
		}
		
		
		
		/// <summary>
		/// Fades most level elements, including the name labels, from pocetnaVrednost toward
		/// krajnjaVrednost over 0.25 s. The same value c is used for both the RGB channels and
		/// alpha, so sprites go from dark and transparent to lit and opaque together. It returns
		/// true on the first frame after 0.25 s have passed.
		/// </summary>
		public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost){
			bool fadeInEnded = false;
			
			bool bCheatOn = cheatOn;
			float c,alpha;
			
			float pocetnaVrednost2 = pocetnaVrednost; // moze negde da se ostavi samo pocetnaVrednost i izbegne pocetnaVrednost2 jer dole sam njih izjednacio ali nisam hteo da diram i pri trci sam ostavio bas tako, ima da se izbegava propratna formula u liniji ispod
			float krajnjaVrednost2 = krajnjaVrednost; // moze negde da se ostavi samo krajnjaVrednost i izbegne krajnjaVrednost2 jer dole sam njih izjednacio ali nisam hteo da diram i pri trci sam ostavio bas tako, ima da se izbegava propratna formula u liniji ispod
			
			timeOfAnimationFadeIn += Time.deltaTime;
					
			// Linear interpolation over 0.25 s, capped at 1. For example, with start 0 and end 1,
			// t = 0.1 gives c = 0.4. At t = 0.3 the value is 1.2, which is capped to 1.
			c = pocetnaVrednost2 + (krajnjaVrednost2 - pocetnaVrednost2)*timeOfAnimationFadeIn/0.25f;
			if(c > 1) c = 1;
			alpha = c;
			
			// The check is strict and uses the time after this frame was added. So the frame that
			// returns true has already computed c at or past the end value and applies it below.
			if(timeOfAnimationFadeIn > 0.25f)
			{
				fadeInEnded = true;	
			}
			
			pozadina.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			podlogaZaHint.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			hintHint.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			zoomIn.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			backToMainMenu.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			score.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			time.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				predmeti[i].GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
				krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			}
			//za komponentu tipa Image iz slikaZaHint slike
			images = slikaZaHint.GetComponentsInChildren<Image>();
			foreach (Image image in images)
			{
				image.color = new Color (c, c, c, alpha);
			}			
			// Texts stay white and only their transparency fades. Sprites, by contrast, are
			// darkened through c.
			textScore.color = new Color (1, 1, 1, alpha);
			textTime.color = new Color (1, 1, 1, alpha);
			
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				prikazPoena[i].GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			}
			
			for(int i = 0; i < 8; i++) {
				// Each hint star's own transparency, alphaZvezdiceZaHint[i], is scaled by the fade
				// alpha rather than replaced. A half-transparent star therefore stays half as
				// visible as the rest.
				float alpha2 = alpha*alphaZvezdiceZaHint[i];
				zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (c, c, c, alpha2);
			}
		
			
			// Label slot i belongs to object nizIndexaDaLiSeTraziDatiPredmet[i]. A found object's
			// label turns red when the cheat is on and fully transparent when it is off. The scale
			// is reset to (scaleIspisaPredmeta[i], 1, 1), which clears any zoom left by
			// LevelFadeInImenaPredmeta.
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				if(bCheatOn) {
					if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
					{
						ispisPredmeta[i].color = new Color (1, 0, 0, alpha);
						ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
					}
					else
					{
						ispisPredmeta[i].color = new Color (1, 1, 1, alpha);
						ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
					}
				}
				else {
					if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
					{
						ispisPredmeta[i].color = new Color (0, 0, 0, 0);
						ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
					}
					else
					{
						ispisPredmeta[i].color = new Color (1, 1, 1, alpha);
						ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
					}
				}
			}
			zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			
			return fadeInEnded;
		}
		
		/// <summary>
		/// Same 0→1 fade over 0.25 s as LevelFadeInAll, but the name labels in ispisPredmeta are
		/// left unchanged. This lets them fade in afterwards, staggered, through
		/// LevelFadeInImenaPredmeta using the same timer.
		/// </summary>
		public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn){
			bool fadeInEnded = false;
			float c;
			timeOfAnimationFadeIn += Time.deltaTime;
			
			// For example, t = 0.05 s gives c = 0.2. From 0.25 s on, c is capped at 1.
			c = timeOfAnimationFadeIn/0.25f;
			if(c > 1) c = 1;
			
			float alpha = c;
			
			if(timeOfAnimationFadeIn > 0.25f)
			{
				fadeInEnded = true;	
			}		
			pozadina.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			podlogaZaHint.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			hintHint.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			zoomIn.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			backToMainMenu.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			score.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			time.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				predmeti[i].GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
				krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			}
		
			images = slikaZaHint.GetComponentsInChildren<Image>();
			foreach (Image image in images)
			{
				image.color = new Color (c, c, c, alpha);
			}			
			
			textScore.color = new Color (1, 1, 1, alpha);
			textTime.color = new Color (1, 1, 1, alpha);
			
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				prikazPoena[i].GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			}
			
			for(int i = 0; i < 8; i++) {
				float alpha2 = alpha*alphaZvezdiceZaHint[i];
				zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (c, c, c, alpha2);
			}
			
			zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			
			return fadeInEnded;
		}

		
		/// <summary>
		/// Fades in the name labels one after another, each starting
		/// KASNJENJE_ISPISA_SLEDECEG_PREDMETA later than the previous one. Each label also zooms in
		/// and then settles back to its base scale.
		/// </summary>
		public bool LevelFadeInImenaPredmeta(bool cheatOn){
			bool fadeInEnded = false;		
			float[] c = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			
			bool bCheatOn = cheatOn;
			float[] alpha = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			float[] zumiranjeIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			
			timeOfAnimationFadeIn += Time.deltaTime;
			
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				// A label's own timer only advances once its start time has been reached. It
				// therefore measures time since that label began, which drives the zoom below.
				if(timeOfAnimationFadeIn-i*KASNJENJE_ISPISA_SLEDECEG_PREDMETA >= 0) timeZaIspisImenaPredmeta[i] += Time.deltaTime;
			}

			
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				// The value is clamped to 0..1. For example, with a delay of 0.1 and a duration of
				// 0.5, at t = 0.3 label 2 gets (0.3 − 0.2)/0.5 = 0.2. Label 3 gets a negative
				// value, which is clamped to 0, so it stays invisible.
				c[i] = (timeOfAnimationFadeIn-i*KASNJENJE_ISPISA_SLEDECEG_PREDMETA)/UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
				if(c[i] < 0) c[i] = 0;
				if(c[i] > 1) c[i] = 1;
				alpha[i] = c[i];
			}
			
			// The last label starts at (count − 1) × delay. The end condition therefore waits one
			// extra delay after that label reaches full opacity.
			if(timeOfAnimationFadeIn > UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA + KASNJENJE_ISPISA_SLEDECEG_PREDMETA*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
			{
				fadeInEnded = true;
			}
			

			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				zumiranjeIspisaPredmeta[i] = 1;
			}
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				// Before a label's own time reaches 0.72 s, its zoom grows linearly from 0.8. For
				// example, with a duration of 1, 0.36 s gives 0.98. After that, the zoom drops
				// from UVECANJE_ZVEZDICE123 by 0.1 per 0.39999998 × duration and never goes below
				// 1.
				if(timeZaIspisImenaPredmeta[i] < (float)0.72) zumiranjeIspisaPredmeta[i] = (float)0.8 + (float)0.5*timeZaIspisImenaPredmeta[i]/UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
				else
				{
					zumiranjeIspisaPredmeta[i] = UVECANJE_ZVEZDICE123 - (float)0.1*(timeZaIspisImenaPredmeta[i]-(float)0.72)/(float)0.39999998/UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
					if(zumiranjeIspisaPredmeta[i] < 1) zumiranjeIspisaPredmeta[i] = 1;
				}
			}
			// When the whole fade is done, every zoom is forced to 1. This way the labels settle
			// at their base scale wherever the curve happened to stop.
			if(fadeInEnded)
			{
				for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
					zumiranjeIspisaPredmeta[i] = 1;
				}
			}
			
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				if(bCheatOn) {
					if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
					{
						ispisPredmeta[i].color = new Color (1, 0, 0, alpha[i]);
						// The width is multiplied by both the zoom and the slot's own horizontal
						// scale, while the height uses the zoom alone.
						ispisPredmeta[i].transform.localScale = new Vector3(zumiranjeIspisaPredmeta[i]*scaleIspisaPredmeta[i], zumiranjeIspisaPredmeta[i], 1);
					}
					else
					{
						ispisPredmeta[i].color = new Color (1, 1, 1, alpha[i]);
						ispisPredmeta[i].transform.localScale = new Vector3(zumiranjeIspisaPredmeta[i]*scaleIspisaPredmeta[i], zumiranjeIspisaPredmeta[i], 1);
					}
				}
				else {
					if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
					{
						ispisPredmeta[i].color = new Color (0, 0, 0, 0);	
						ispisPredmeta[i].transform.localScale = new Vector3(zumiranjeIspisaPredmeta[i]*scaleIspisaPredmeta[i], zumiranjeIspisaPredmeta[i], 1);
					}
					else
					{
						ispisPredmeta[i].color = new Color (1, 1, 1, alpha[i]);
						ispisPredmeta[i].transform.localScale = new Vector3(zumiranjeIspisaPredmeta[i]*scaleIspisaPredmeta[i], zumiranjeIspisaPredmeta[i], 1);
					}
				}
			}
			
			return fadeInEnded;
		}
		
		/// <summary>
		/// Fades from pocetnaVrednostZatamnjenja down to krajnjaVrednostZatamnjenja over 0.25 s. It
		/// uses the same shared timer, so that timer must be reset first. Like the fade-in, c
		/// drives both brightness and alpha, and the method returns true after 0.25 s.
		/// </summary>
		public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
		{
			bool fadeOutEnded = false;
			
			bool bCheatOn = cheatOn;
			float c,alpha;
			
			float pocetnaVrednostZatamnjenja2 = pocetnaVrednostZatamnjenja; // moze negde da se ostavi samo pocetnaVrednostZatamnjenja i izbegne pocetnaVrednostZatamnjenja2 jer dole sam njih izjednacio ali nisam hteo da diram i pri trci sam ostavio bas tako, ima da se izbegava propratna formula u liniji ispod
			float krajnjaVrednostZatamnjenja2 = krajnjaVrednostZatamnjenja; // moze negde da se ostavi samo krajnjaVrednostZatamnjenja i izbegne krajnjaVrednostZatamnjenja2 jer dole sam njih izjednacio ali nisam hteo da diram i pri trci sam ostavio bas tako, ima da se izbegava propratna formula u liniji ispod
			
			timeOfAnimationFadeIn += Time.deltaTime;
					
			// For example, with start 1 and end 0.3, t = 0.125 gives c = 0.65. From 0.25 s on, c
			// is held at 0.3, and it is never allowed below 0.
			c = pocetnaVrednostZatamnjenja2 - (pocetnaVrednostZatamnjenja2 - krajnjaVrednostZatamnjenja2)*timeOfAnimationFadeIn/0.25f;
			if(c < krajnjaVrednostZatamnjenja2) c = krajnjaVrednostZatamnjenja2;
			if(c < 0) c = 0;
			alpha = c;
			
			if(timeOfAnimationFadeIn > 0.25f)
			{
				fadeOutEnded = true;	
			}
			
			pozadina.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			podlogaZaHint.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			hintHint.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			zoomIn.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			backToMainMenu.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			score.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			time.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);

			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				predmeti[i].GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
				// The cheat circle is recoloured only when the cheat is on and this object is
				// sought but not yet found. Every other circle keeps its current colour. Here the
				// object index i is used directly, not the label slot map.
				if(bCheatOn && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			}
			//za komponentu tipa Image iz slikaZaHint slike
			images = slikaZaHint.GetComponentsInChildren<Image>();
			foreach (Image image in images)
			{
				image.color = new Color (c, c, c, alpha);
			}	
			for(int i = 0; i < 8; i++) {
				zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			}
			
			// Label colouring follows the same found, red, or hidden rule as the fade-in. The
			// scale is not changed here.
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				if(bCheatOn) {
					if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
					{
						ispisPredmeta[i].color = new Color (1, 0, 0, alpha);
					}
					else
					{
						ispisPredmeta[i].color = new Color (1, 1, 1, alpha);
					}
				}
				else {
					if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
					{
						ispisPredmeta[i].color = new Color (0, 0, 0, 0);	
					}
					else
					{
						ispisPredmeta[i].color = new Color (1, 1, 1, alpha);
					}
				}
			}
			
			textScore.color = new Color (1, 1, 1, alpha);
			textTime.color = new Color (1, 1, 1, alpha);
			
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				prikazPoena[i].GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			}
			
			for(int i = 0; i < 1200; i++) {
				// The fade alpha is multiplied by each point star's base alpha from
				// ZVEZDICA_POEN_ALPHA, so their relative transparency is kept.
				prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color (c, c, c, alpha*ZVEZDICA_POEN_ALPHA[i]);
			}
			
			// This second pass over the hint stars overwrites the plain alpha set above with each
			// star's scaled alpha.
			for(int i = 0; i < 8; i++) {
				float alpha2 = alpha*alphaZvezdiceZaHint[i];
				zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (c, c, c, alpha2);
			}
			
			zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (c, c, c, alpha);
			
			return fadeOutEnded;
		}
		
		/// <summary>
		/// Decides which objects are sought, then rebuilds the name labels, the slot map, the time
		/// and score texts, and the objects' scale and rotation. If uzetiSnimljenePodatke is true,
		/// progress is loaded from file. Otherwise, without the cheat, a random distinct set is
		/// picked. With the cheat on, the first or the last objects are picked, depending on
		/// cheatOnSwitch.
		/// </summary>
		public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch){
			bool bCheatOn = cheatOn;
			int iCheatOnSwitch = cheatOnSwitch;
			
			// The timed or relaxed mode is read first because the time text at the end depends on
			// currentPlayerTimedRelaxedMode.
			UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
			
			if(uzetiSnimljenePodatke) {
				UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
			}
			else if(!bCheatOn) {
				//****
				currentPlayerBrojPoena = 0;   // currentPlayerIndex promena globalne promenljive currentPlayerBrojPoena
				currentPlayerOsvojenBrojZvezdica = 0;   // currentPlayerIndex promena globalne promenljive currentPlayerOsvojenBrojZvezdica
				
				brojZvezdica = 0;	// currentPlayerIndex promena globalne promenljive brojZvezdica
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;  	// currentPlayerIndex promena globalne promenljive currentPlayerPreostaloVreme
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;	// currentPlayerIndex promena globalne promenljive currentPlayerFloatPreostaloVreme
				
				//****
				int brojac = 0;
				// The value -100 marks an empty slot. It can never equal an index returned by
				// Random.Range, so it never causes a false duplicate.
				int[] odabraniPredmeti = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
					odabraniPredmeti[i] = -100;
				}
				
				// Random indexes are drawn and duplicates rejected until
				// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE distinct ones are collected. The int overload
				// of Random.Range excludes its upper bound. The loop ends only if the number
				// sought is no larger than UKUPAN_BROJ_PREDMETA.
				while(brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) {
					int randomPredmet = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);
					
					bool noviPredmet = true;
					for(int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
						if(odabraniPredmeti[j] == randomPredmet) noviPredmet = false;
					}
					if(noviPredmet) {
						odabraniPredmeti[brojac] = randomPredmet;
						brojac++;
					}
				}

				// The flags for every object are rebuilt, which also clears all found flags, so a
				// new game starts with nothing found.
				for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;	// currentPlayerIndex promena globalne promenljive currentPlayerDaLiSeTraziDatiPredmet
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
					for(int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
						if(i == odabraniPredmeti[j]) currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
					}
				}
			}
			else if(iCheatOnSwitch == 0) {   
				// moze da se izjednaci sa navigation ali nece u slucaju da currentPlayerIndex nece da se ucita, ne znam da li se to moze desiti ali svakako vodim racuna i ovde cu da ostavim ove inicijalizacije svih promenljivih
				//****
				currentPlayerBrojPoena = 0;   // currentPlayerIndex globalna promenljiva currentPlayerBrojPoena
				currentPlayerOsvojenBrojZvezdica = 0;   // currentPlayerIndex globalna promenljiva currentPlayerOsvojenBrojZvezdica
				brojZvezdica = 0;		// currentPlayerIndex globalna promenljiva brojZvezdica
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;  	// currentPlayerIndex globalna promenljiva currentPlayerPreostaloVreme
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;	// currentPlayerIndex globalna promenljiva currentPlayerFloatPreostaloVreme
				//****
				
				for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;		// currentPlayerIndex globalna promenljiva currentPlayerDaLiSeTraziDatiPredmet[UKUPAN_BROJ_PREDMETA]
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
					// With the cheat on and switch 0, the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE
					// objects by index are sought.
					if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
				}
			}
			else {
				// This branch resets the score and time but keeps currentPlayerOsvojenBrojZvezdica
				// and brojZvezdica, unlike the two branches above. The objects sought are those at
				// index UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE and above.
				currentPlayerBrojPoena = 0;   // currentPlayerIndex globalna promenljiva currentPlayerBrojPoena
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;  	// currentPlayerIndex globalna promenljiva currentPlayerPreostaloVreme
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;	// currentPlayerIndex globalna promenljiva currentPlayerFloatPreostaloVreme
				
				for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;	// currentPlayerIndex globalna promenljiva currentPlayerDaLiSeTraziDatiPredmet[UKUPAN_BROJ_PREDMETA]
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
					if(i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
				}			
			}

			// Labels are filled in ascending object index order, not in random draw order. Slot k
			// takes its position from entry k of the TEXT_PREDMETA_KOORDINATA_X and _Y tables.
			int radnoSaKojiPredmetSeTrazeBrojac = 0;
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1) { 
					ispisPredmeta[radnoSaKojiPredmetSeTrazeBrojac].text = imenaSvihPredmeta[i];
					ispisPredmeta[radnoSaKojiPredmetSeTrazeBrojac].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[radnoSaKojiPredmetSeTrazeBrojac], TEXT_PREDMETA_KOORDINATA_Y[radnoSaKojiPredmetSeTrazeBrojac], 0);
					ispisPredmeta[radnoSaKojiPredmetSeTrazeBrojac].transform.localScale = new Vector3(scaleIspisaPredmeta[radnoSaKojiPredmetSeTrazeBrojac], 1, 1);
					radnoSaKojiPredmetSeTrazeBrojac++;
				}
			}
			
			// A second pass over the same flags, in the same order, builds the slot-to-object map.
			// Slot k therefore names the same object that label k shows, and the fade methods rely
			// on this when checking found flags.
			radnoSaKojiPredmetSeTrazeBrojac = 0;
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1) { 
					nizIndexaDaLiSeTraziDatiPredmet[radnoSaKojiPredmetSeTrazeBrojac] = i;
					radnoSaKojiPredmetSeTrazeBrojac++;
				}
			}
			
			// Relaxed mode shows a word in place of a countdown.
			if(currentPlayerTimedRelaxedMode == 1) {
				textTime.text = "\u0020\u0020RELAXED";      // \u0020 je space
			}
			else {
				// The remaining seconds are split into four digits using
				// UKUPAN_BROJ_REDOVA_U_MENIJU as the divisor. For example, 125 s gives 2 minutes
				// and 5 seconds, and with a divisor of 10 the text reads "Time:   02:05".
				int minuti = currentPlayerPreostaloVreme/60;
				int sekunde = currentPlayerPreostaloVreme%60;
				int jediniceSekundi = sekunde%UKUPAN_BROJ_REDOVA_U_MENIJU;
				int desetineSekundi = sekunde/UKUPAN_BROJ_REDOVA_U_MENIJU;
				int jediniceMinuta = minuti%UKUPAN_BROJ_REDOVA_U_MENIJU;
				int desetineMinuta = minuti/UKUPAN_BROJ_REDOVA_U_MENIJU;
				
				textTime.text = Convert.ToString("Time:\u0020\u0020\u0020") + Convert.ToString(desetineMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(desetineSekundi) + Convert.ToString(jediniceSekundi);      // \u0020 je space
			}
			
			textScore.text = Convert.ToString(currentPlayerBrojPoena);
			
			// Every object gets a uniform scale of vrednostZumiranja and zero rotation, whichever
			// branch chose the sought set.
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
				predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
			}
		}
	
}
