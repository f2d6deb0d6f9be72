/*
 * Fades the level's visuals in and out, picks which items the player must find in a round, and
 * handles hovering over items and buttons. The fade methods are meant to be called once per frame.
 * Each adds Time.deltaTime to the shared timer timeOfAnimationFadeIn, recolors sprites, texts and
 * UI images from it, and returns true once its duration has passed; LevelZatamni sets the starting
 * transparent state. These methods only ever increase the timer, so it has to be zeroed before
 * each fade. The selection methods set per-item sought and found flags and fill
 * nizIndexaDaLiSeTraziDatiPredmet, which the fades read to color each name label, so selection
 * must run before any fade that shows names.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level17 : MonoBehaviour
{

		/// <summary>
		/// Sets the background, the buttons, the hint panel, the score and time sprites, every item
		/// and cheat circle, the name labels and the eight hint stars to transparent black, so a
		/// following fade-in starts from nothing. The point displays, the point-star displays and
		/// the two zanimacijaLeptir objects keep their current color.
		/// </summary>
		public void LevelZatamni()
		{

				pozadina.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
				podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
				hintHint.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);

				podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
				zoomIn.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
				backToMainMenu.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);

				score.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
				time.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);

				// The Image list is fetched again on each call, so it reflects slikaZaHint's
				// children at that moment. By default Unity returns only active children, so
				// inactive images keep their color.
				images = slikaZaHint.GetComponentsInChildren<Image> ();

				foreach (Image image in images) {

						image.color = new Color (0, 0, 0, 0);

				}

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
						predmeti [i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
				}

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
						krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
				}


				// Only the UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE name labels are cleared, while items
				// and circles use the full item count.
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
						ispisPredmeta [i].color = new Color (0, 0, 0, 0);
				}


				// The hint-star count is fixed at 8 here and in every fade method, so
				// zvezdicaZaHint must hold at least 8 entries.
				for (int i = 0; i < 8; i++) {
						zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
				}

				textScore.color = new Color (0, 0, 0, 0);
				textTime.color = new Color (0, 0, 0, 0);
		}

		/// <summary>
		/// Runs one frame of a 0.25-second fade. It interpolates brightness linearly from
		/// pocetnaVrednost toward krajnjaVrednost on the shared timer and returns true once more
		/// than 0.25 s have built up, so the caller keeps calling it each frame until then.
		/// </summary>
		public bool LevelFadeInAll (bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
		{

				bool cheatUkljucen = cheatOn;
				bool animacijaEndFadeIn = false;

				float osvetljenost, alfa;

				float pocetnaVrednostZaFadeIn = pocetnaVrednost;
				float krajnjaVrednostZaFadeIn = krajnjaVrednost;


				timeOfAnimationFadeIn += Time.deltaTime;
				// Example: with start 0 and end 1, after 0.1 s the value is 0.4. After 0.3 s it
				// would be 1.2 and is clamped to 1 below. Only the top is clamped.
				osvetljenost = pocetnaVrednostZaFadeIn + (krajnjaVrednostZaFadeIn - pocetnaVrednostZaFadeIn) * timeOfAnimationFadeIn / 0.25f;

				if (osvetljenost > 1) {

						osvetljenost = 1;
				}

				// Alpha follows brightness, so the sprites darken and turn transparent together.
				alfa = osvetljenost;


				if (timeOfAnimationFadeIn > 0.25f) {

						animacijaEndFadeIn = true;
				}



				pozadina.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				hintHint.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);

				podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				zoomIn.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				backToMainMenu.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);

				score.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				time.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
						predmeti [i].GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
						krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				}

				images = slikaZaHint.GetComponentsInChildren<Image> ();

				foreach (Image image in images) {

						image.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				}

				// Score and time text stay white and fade only through alpha.
				textScore.color = new Color (1f, 1f, 1f, alfa);
				textTime.color = new Color (1f, 1f, 1f, alfa);

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
						prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				}


				for (int i = 0; i < 8; i++) {

						// Each hint star keeps its own alpha from alphaZvezdiceZaHint as a factor,
						// so a star whose factor is 0 stays invisible for the whole fade.
						float alphaCurent = alfa * alphaZvezdiceZaHint [i];

						zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alphaCurent);

				}


				// Label i shows item nizIndexaDaLiSeTraziDatiPredmet[i], as set by the selection
				// methods. With the cheat on, found items are red and the rest white; with it off,
				// found items are hidden at alpha 0 and the rest are white. Scale goes back to the
				// label's own width factor with unit height.
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {

						if (cheatUkljucen) {

								if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {

										ispisPredmeta [i].color = new Color (1f, 0f, 0f, alfa);

										ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1f, 1f);

								} else {

										ispisPredmeta [i].color = new Color (1f, 1f, 1, alfa);

										ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1f, 1f);

								}

						} else {

								if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
										ispisPredmeta [i].color = new Color (0, 0, 0, 0);

										ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1f, 1f);

								} else {
										ispisPredmeta [i].color = new Color (1f, 1f, 1, alfa);

										ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1f, 1f);

								}

						}

				}

				// Both zanimacijaLeptir objects are faded here, although LevelZatamni does not
				// clear them.
				zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);

				return animacijaEndFadeIn;

		}

		/// <summary>
		/// The same 0-to-1 fade over 0.25 s as LevelFadeInAll with fixed start and end, but the
		/// name labels are not touched, so LevelFadeInImenaPredmeta can reveal them afterwards on
		/// its own timing.
		/// </summary>
		public bool LevelFadeInSveElementeOsimImenaPredmeta (bool cheatOn)
		{

				bool animacijaEndFadeIn = false;

				float osvetljenost, alfa;


				timeOfAnimationFadeIn += Time.deltaTime;
				// Example: after 0.125 s both brightness and alpha are 0.5.
				osvetljenost = timeOfAnimationFadeIn / 0.25f;

				if (osvetljenost > 1) {

						osvetljenost = 1;
				}

				alfa = osvetljenost;


				if (timeOfAnimationFadeIn > 0.25f) {

						animacijaEndFadeIn = true;
				}



				pozadina.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				hintHint.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);

				podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				zoomIn.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				backToMainMenu.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);

				score.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				time.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
						predmeti [i].GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
						krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				}

				images = slikaZaHint.GetComponentsInChildren<Image> ();

				foreach (Image image in images) {

						image.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				}

				textScore.color = new Color (1f, 1f, 1f, alfa);
				textTime.color = new Color (1f, 1f, 1f, alfa);

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
						prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				}


				for (int i = 0; i < 8; i++) {

						float alphaCurent = alfa * alphaZvezdiceZaHint [i];

						zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alphaCurent);

				}


				zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);

				return animacijaEndFadeIn;

		}

		/// <summary>
		/// Staggers the name labels. Label i starts i × KASNJENJE_ISPISA_SLEDECEG_PREDMETA seconds
		/// after the shared timer begins, fades its alpha from 0 to 1 over
		/// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, and grows from 0.8 before settling back
		/// toward 1. Returns true once the shared timer passes 1.8000001 s, and on that frame every
		/// label is left at scale 1.
		/// </summary>
		public bool LevelFadeInImenaPredmeta (bool cheatOn)
		{

				bool animacijaEndFadeIn = false;

				bool cheatUkljucen = cheatOn;



				// These are per-call working arrays; only timeZaIspisImenaPredmeta keeps its
				// values between frames.
				float[] alfaIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				float[] osvetljenostIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				float[] scaleZaFadeInImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];


				timeOfAnimationFadeIn += Time.deltaTime;

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
						// Each label's own clock timeZaIspisImenaPredmeta[i] starts running only
						// after that label's delay has passed. Like the shared timer it only
						// grows, so it has to be zeroed before the animation is played again.
						if ((timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) >= 0) {
								timeZaIspisImenaPredmeta [i] += Time.deltaTime;
						}
				}


				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {

						// Example with illustrative values, a delay of 0.2 and a fade time of 0.5:
						// at shared time 0.45, label 2 gets (0.45 − 0.4) / 0.5 = 0.1, while label
						// 3 comes out negative and is clamped to 0.
						alfaIspisaPredmeta [i] = (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

						if (alfaIspisaPredmeta [i] < 0) {

								alfaIspisaPredmeta [i] = 0;
						}


						if (alfaIspisaPredmeta [i] > 1) {

								alfaIspisaPredmeta [i] = 1;
						}


						osvetljenostIspisaPredmeta [i] = alfaIspisaPredmeta [i];

				}



				// The end test uses a fixed time, not the delays. Every label reaches full alpha
				// within the animation only if this time is at least the last label's delay plus
				// the fade time.
				if (timeOfAnimationFadeIn > 1.8000001f) {

						animacijaEndFadeIn = true;
				}


				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {

						scaleZaFadeInImenaPredmeta [i] = 1f;
				}




				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {

						// For the first 0.72 s of a label's own clock, scale rises linearly from
						// 0.8 by 0.5 per fade time. After that it falls from UVECANJE_ZVEZDICE123
						// by 0.1 per 0.4 s, also scaled by the fade time, and is clamped at 1.
						// Example with a fade time of 0.72: at 0.36 s the scale is 0.8 + 0.5 ×
						// 0.36 / 0.72 = 1.05.
						if (timeZaIspisImenaPredmeta [i] < 0.72f) {

								scaleZaFadeInImenaPredmeta [i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta [i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;


						} else {

								scaleZaFadeInImenaPredmeta [i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta [i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

								if (scaleZaFadeInImenaPredmeta [i] < 1.0f) {
										scaleZaFadeInImenaPredmeta [i] = 1.0f;
								}

						}


				}

				// Forces unit scale on the last frame, so no label is left mid-growth once the
				// animation reports that it has finished.
				if (animacijaEndFadeIn) {

						for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {

								scaleZaFadeInImenaPredmeta [i] = 1f;
						}

				}



				// The color rules match LevelFadeInAll, but each label uses its own staggered
				// alpha.
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {

						if (cheatUkljucen) {

								if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {

										ispisPredmeta [i].color = new Color (1f, 0f, 0f, alfaIspisaPredmeta [i]);

										// The growth factor multiplies the label's own width
										// factor scaleIspisaPredmeta[i] on x but is applied alone
										// on y, so each label keeps its width-to-height ratio
										// while it grows.
										ispisPredmeta [i].transform.localScale = new Vector3 (scaleZaFadeInImenaPredmeta [i] * scaleIspisaPredmeta [i], scaleZaFadeInImenaPredmeta [i], 1f);

								} else {

										ispisPredmeta [i].color = new Color (1f, 1f, 1, alfaIspisaPredmeta [i]);

										ispisPredmeta [i].transform.localScale = new Vector3 (scaleZaFadeInImenaPredmeta [i] * scaleIspisaPredmeta [i], scaleZaFadeInImenaPredmeta [i], 1f);
								}

						} else {

								if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
										ispisPredmeta [i].color = new Color (0, 0, 0, 0);

										ispisPredmeta [i].transform.localScale = new Vector3 (scaleZaFadeInImenaPredmeta [i] * scaleIspisaPredmeta [i], scaleZaFadeInImenaPredmeta [i], 1f);
								} else {
										ispisPredmeta [i].color = new Color (1f, 1f, 1, alfaIspisaPredmeta [i]);

										ispisPredmeta [i].transform.localScale = new Vector3 (scaleZaFadeInImenaPredmeta [i] * scaleIspisaPredmeta [i], scaleZaFadeInImenaPredmeta [i], 1f);

								}

						}

				}

				return animacijaEndFadeIn;

		}

		/// <summary>
		/// Runs one frame of a 0.25 s darkening. Brightness falls linearly from
		/// pocetnaVrednostZatamnjenja toward krajnjaVrednostZatamnjenja on the shared timer,
		/// clamped so it never drops below the end value or below 0. Returns true after 0.25 s.
		/// </summary>
		public bool LevelFadeOut (bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
		{
				bool cheatUkljucen = cheatOn;

				bool animacijaEndFadeIn = false;

				float osvetljenost, alfa;

				float pocetnaVrednostZaFadeIn = pocetnaVrednostZatamnjenja;
				float krajnjaVrednostZaFadeIn = krajnjaVrednostZatamnjenja;



				timeOfAnimationFadeIn += Time.deltaTime;

				// Example: with start 1 and end 0.3, after 0.1 s brightness is 1 − 0.7 × 0.4 =
				// 0.72. After 0.3 s the raw value 0.16 is clamped up to 0.3.
				osvetljenost = pocetnaVrednostZaFadeIn - (pocetnaVrednostZaFadeIn - krajnjaVrednostZaFadeIn) * timeOfAnimationFadeIn / 0.25f;
				if (osvetljenost < krajnjaVrednostZaFadeIn) {

						osvetljenost = krajnjaVrednostZaFadeIn;
				}

				if (osvetljenost < 0) {

						osvetljenost = 0;
				}

				alfa = osvetljenost;


				if (timeOfAnimationFadeIn > 0.25f) {

						animacijaEndFadeIn = true;
				}



				pozadina.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				hintHint.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);

				podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				zoomIn.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				backToMainMenu.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);

				score.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				time.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
						predmeti [i].GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);


						// Cheat circles fade only for sought, unfound items while the cheat is on;
						// every other circle keeps its current color.
						if (cheatUkljucen && (currentPlayerDaLiSeTraziDatiPredmet [i] == 1)) {
								if (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
										krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
								}
						} 
				}

				images = slikaZaHint.GetComponentsInChildren<Image> ();

				foreach (Image image in images) {

						image.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				}



				// These stars get plain alpha here and are then overwritten below with the
				// per-star factor, so the later loop decides their final color.
				for (int i = 0; i < 8; i++) {
						zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				}


				// Name labels follow the same color rules as in the fade-ins but keep their
				// current scale.
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {

						if (cheatUkljucen) {

								if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {

										ispisPredmeta [i].color = new Color (1f, 0f, 0f, alfa);

								} else {

										ispisPredmeta [i].color = new Color (1f, 1f, 1, alfa);

								}

						} else {

								if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
										ispisPredmeta [i].color = new Color (0, 0, 0, 0);
								} else {
										ispisPredmeta [i].color = new Color (1f, 1f, 1, alfa);
								}

						}

				}

				textScore.color = new Color (1f, 1f, 1f, alfa);
				textTime.color = new Color (1f, 1f, 1f, alfa);

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
						prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				}


				// All 3000 point-star displays are faded, each using its own alpha factor from
				// ZVEZDICA_POEN_ALPHA, so both arrays must hold at least 3000 entries.
				for (int i = 0; i < 3000; i++) {
						prikazZvezdicaPoen [i].GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa * ZVEZDICA_POEN_ALPHA [i]);
				}

				for (int i = 0; i < 8; i++) {

						float alphaCurent = alfa * alphaZvezdiceZaHint [i];

						zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alphaCurent);

				}

				zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);
				zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (osvetljenost, osvetljenost, osvetljenost, alfa);


				return animacijaEndFadeIn;

		}

		/// <summary>
		/// Prepares a round. With uzetiSnimljenePodatke the player's saved progress is loaded.
		/// Otherwise score, stars and time are reset, and the sought items are either drawn at
		/// random (cheat off) or taken as a fixed block chosen by cheatOnSwitch (cheat on). It then
		/// writes names into the labels, builds the label-to-item map used by the fades, and sets
		/// the time and score texts.
		/// </summary>
		public void LevelOdaberiKojiPredmetiSeTraze (bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
		{



				bool cheatUkljucen = cheatOn;
				int switchKojiPredmetiSeTraze = cheatOnSwitch;


				// The mode is loaded on every path because the time text below depends on
				// currentPlayerTimedRelaxedMode.
				UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);



				if (uzetiSnimljenePodatke) {

						UzmiPodatkeOProgresuIgracaIzFajla (activePlayerIndex);

				} else {

						if (cheatUkljucen == false) {

								currentPlayerBrojPoena = 0;

								currentPlayerOsvojenBrojZvezdica = 0;
								brojZvezdica = 0;

								currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
								currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;



								int i = 0;


								// Slots start at −100, a value Random.Range(0,
								// UKUPAN_BROJ_PREDMETA) never returns, so an unfilled slot never
								// matches a draw as a duplicate.
								int[] odabraniIndeksi = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

								for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {

										odabraniIndeksi [j] = -100;

								}

								// A random item is kept only if it has not been chosen yet, and
								// drawing repeats until enough are kept. The loop can finish only
								// if UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE does not exceed
								// UKUPAN_BROJ_PREDMETA.
								while (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) {

										int randPredmet = UnityEngine.Random.Range (0, UKUPAN_BROJ_PREDMETA);

										bool setPredmetTraziSe = true;

										for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {

												if (odabraniIndeksi [j] == randPredmet) {

														setPredmetTraziSe = false;
												}

										}

										if (setPredmetTraziSe == true) {

												odabraniIndeksi [i] = randPredmet;
												i++;

										}
								}

								// Turns the picks into per-item flags and clears every found flag.
								// The order of the picks is lost here, because the later loops
								// scan the flags in item order.
								for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {

										currentPlayerDaLiSeTraziDatiPredmet [j] = 0;
										currentPlayerDaLiJeNadjenDatiPredmet [j] = 0;

										for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++) {

												if (j == odabraniIndeksi [k]) {

														currentPlayerDaLiSeTraziDatiPredmet [j] = 1;


												}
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


								// Fixed set: item indices switchKojiPredmetiSeTraze*K up to (switchKojiPredmetiSeTraze+1)*K - 1, where
								// K is UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE. For example, K = 5 and
								// cheatOnSwitch = 2 give items 10 to 14. The last index must stay
								// below UKUPAN_BROJ_PREDMETA.
								for (int i = switchKojiPredmetiSeTraze * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (switchKojiPredmetiSeTraze + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
										currentPlayerDaLiSeTraziDatiPredmet [i] = 1;
								}



						}

				}

				// Labels are filled in ascending item order: the n-th flagged item goes to label n
				// at TEXT_PREDMETA_KOORDINATA_X/Y[n]. The number of flagged items, including any
				// loaded from a file, must not exceed the label and coordinate arrays.
				int brojTrazenihPredmeta = 0;

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

						if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {


								ispisPredmeta [brojTrazenihPredmeta].text = imenaSvihPredmeta [i];

								ispisPredmeta [brojTrazenihPredmeta].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [brojTrazenihPredmeta], TEXT_PREDMETA_KOORDINATA_Y [brojTrazenihPredmeta], 0f);
								ispisPredmeta [brojTrazenihPredmeta].transform.localScale = new Vector3 (scaleIspisaPredmeta [brojTrazenihPredmeta], 1f, 1f);

								brojTrazenihPredmeta++;

						}

				}

				// A second pass fills nizIndexaDaLiSeTraziDatiPredmet in the same order, so label
				// n and map entry n always refer to the same item. The fades' name colors rely on
				// this.
				brojTrazenihPredmeta = 0;

				for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {

						if (currentPlayerDaLiSeTraziDatiPredmet [j] == 1) {

								nizIndexaDaLiSeTraziDatiPredmet [brojTrazenihPredmeta] = j;

								brojTrazenihPredmeta++;
						}

				}


				// A mode value of 1 shows the relaxed text instead of a time readout.
				if (currentPlayerTimedRelaxedMode == 1) {

						textTime.text = "  RELAXED";

				} else {
						// The remaining time is split by UKUPAN_BROJ_PREDMETA into a quotient and
						// a remainder. Each part is then split by UKUPAN_BROJ_REDOVA_U_MENIJU into
						// a quotient and a remainder, and the four results are joined as two pairs
						// separated by a colon.
						int preostaloMinuta = currentPlayerPreostaloVreme / (UKUPAN_BROJ_PREDMETA);
						int preostaloSekundi = currentPlayerPreostaloVreme % (UKUPAN_BROJ_PREDMETA);

						int tmpSekundi1 = preostaloSekundi % UKUPAN_BROJ_REDOVA_U_MENIJU;
						int tmpSekundi10 = preostaloSekundi / UKUPAN_BROJ_REDOVA_U_MENIJU;

						int tmpMinut1 = preostaloMinuta % UKUPAN_BROJ_REDOVA_U_MENIJU;
						int tmpMinut10 = preostaloMinuta / UKUPAN_BROJ_REDOVA_U_MENIJU;

						textTime.text = "Time:   " + Convert.ToString (tmpMinut10) + Convert.ToString (tmpMinut1) + ":" + Convert.ToString (tmpSekundi10) + Convert.ToString (tmpSekundi1);

				}


				textScore.text = Convert.ToString (currentPlayerBrojPoena);




				// Every item, sought or not, is reset to the zoom scale vrednostZumiranja with no
				// rotation; its active state is left as it is.
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

						predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
						predmeti [i].transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
				}


		}

		/// <summary>
		/// Restarts the round with the fixed item block chosen by cheatOnSwitch, like the cheat
		/// branch above. It also sets both font sizes to 40, scales and hides every point and
		/// point-star display, and sets item and cheat circle visibility directly.
		/// </summary>
		public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton (int cheatOnSwitch)
		{

				int switchKojiPredmetiSeTraze = cheatOnSwitch;

				UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);

				textScore.fontSize = 40;
				textTime.fontSize = 40;

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

						prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
						prikazPoena [i].SetActive (false);
				}		

				for (int i = 0; i < 3000; i++) {

						prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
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


				for (int i = switchKojiPredmetiSeTraze * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (switchKojiPredmetiSeTraze + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
						currentPlayerDaLiSeTraziDatiPredmet [i] = 1;
				}


				int brojTrazenihPredmeta = 0;

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

						if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {


								ispisPredmeta [brojTrazenihPredmeta].text = imenaSvihPredmeta [i];

								ispisPredmeta [brojTrazenihPredmeta].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [brojTrazenihPredmeta], TEXT_PREDMETA_KOORDINATA_Y [brojTrazenihPredmeta], 0f);
								ispisPredmeta [brojTrazenihPredmeta].transform.localScale = new Vector3 (scaleIspisaPredmeta [brojTrazenihPredmeta], 1f, 1f);
								// Unlike LevelOdaberiKojiPredmetiSeTraze, labels are made opaque
								// white here, so they show without needing a name fade.
								ispisPredmeta [brojTrazenihPredmeta].color = new Color (1f, 1f, 1f, 1f);

								brojTrazenihPredmeta++;

						}

				}

				brojTrazenihPredmeta = 0;

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

						if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {

								nizIndexaDaLiSeTraziDatiPredmet [brojTrazenihPredmeta] = i;

								brojTrazenihPredmeta++;
						}

				}


				if (currentPlayerTimedRelaxedMode == 1) {

						textTime.text = "  RELAXED";

				} else {
						int preostaloMinuta = currentPlayerPreostaloVreme / (UKUPAN_BROJ_PREDMETA);
						int preostaloSekundi = currentPlayerPreostaloVreme % (UKUPAN_BROJ_PREDMETA);

						int tmpSekundi1 = preostaloSekundi % UKUPAN_BROJ_REDOVA_U_MENIJU;
						int tmpSekundi10 = preostaloSekundi / UKUPAN_BROJ_REDOVA_U_MENIJU;

						int tmpMinut1 = preostaloMinuta % UKUPAN_BROJ_REDOVA_U_MENIJU;
						int tmpMinut10 = preostaloMinuta / UKUPAN_BROJ_REDOVA_U_MENIJU;

						textTime.text = "Time:   " + Convert.ToString (tmpMinut10) + Convert.ToString (tmpMinut1) + ":" + Convert.ToString (tmpSekundi10) + Convert.ToString (tmpSekundi1);

				}


				textScore.text = Convert.ToString (currentPlayerBrojPoena);




				// All found flags were cleared above, so every item is activated here, and cheat
				// circles appear for exactly the items in the chosen block.
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

						predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
						predmeti [i].transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
						if (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
								predmeti [i].SetActive (true);
						} else {
								predmeti [i].SetActive (false);
						}
				}


				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {


						if ((currentPlayerDaLiSeTraziDatiPredmet [i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)) {

								krugZaVaranje [i].SetActive (true);

						} else {
								krugZaVaranje [i].SetActive (false);
						}
				}

		}


		/// <summary>
		/// Reports whether the object under the pointer can be interacted with, and swaps button
		/// sprites to show hover. It returns true for a sought, not yet found item and for the back
		/// and zoom buttons. For the hint button it returns true only when
		/// DaLiPostojiHintUProstoriji() holds and trenutnoVremePunjenjaHint has reached
		/// UKUPNO_VREME_PUNJENJA_HINT.
		/// </summary>
		public bool MouseOver (GameObject objekatNaKom)
		{
				// mustraZoomIn is used in pairs: entries 0 and 1 while zumiranjeUkljuceno is
				// false, and entries 2 and 3 while it is true. The second entry of each pair is
				// shown while the zoom button itself is hovered.
				int zoomIndex = 0;

				if (zumiranjeUkljuceno) {

						zoomIndex = 2;
				}


				bool misJeIznadObjekta = false;

				// Objects are compared by reference, and the loop checks all items without
				// stopping at a match.
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
						
						if ((predmeti [i] == objekatNaKom) && (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)) {
								
								misJeIznadObjekta = true;
						}
				}



				// Hovering one button gives it sprite 1 and resets the other two to sprite 0, so
				// only one button looks highlighted at a time. Hovering an item or anything else
				// leaves all three sprites unchanged.
				if (backToMainMenu == objekatNaKom) {

						backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [1].GetComponent<SpriteRenderer> ().sprite;

						hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer> ().sprite;

						zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [zoomIndex].GetComponent<SpriteRenderer> ().sprite;


						misJeIznadObjekta = true;

				}

				if (zoomIn == objekatNaKom) {

						zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [zoomIndex + 1].GetComponent<SpriteRenderer> ().sprite;

						backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer> ().sprite;

						hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer> ().sprite;


						misJeIznadObjekta = true;

				}

				// If a hint exists but is not yet charged, the other two buttons are still reset,
				// the hint sprite stays as it is and false is returned for it. If no hint exists,
				// nothing changes.
				if (hintHint == objekatNaKom) {
						if (DaLiPostojiHintUProstoriji ()) {

								if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
										hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [1].GetComponent<SpriteRenderer> ().sprite;
										misJeIznadObjekta = true;
								}
								backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer> ().sprite;
								zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [zoomIndex].GetComponent<SpriteRenderer> ().sprite;
						}
				}


				return misJeIznadObjekta;
		}


}
