/*
 * Drives the level's screen-wide fades and picks which hidden objects the player must find.
 * LevelZatamni makes every element transparent black. The four fade methods are called once per
 * frame: each adds Time.deltaTime to the shared timeOfAnimationFadeIn, recolors the scene from
 * that total and returns true once its duration has passed. The two selection methods fill the
 * per-object sought and found flag arrays and map them onto the on-screen name slots through
 * nizIndexaDaLiSeTraziDatiPredmet, which the fades read. MouseOver swaps button sprites on hover
 * and returns whether the cursor is over a sought, unfound object or an active button.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level20 : MonoBehaviour
{
	public void LevelZatamni()
	{
		// Sets the all-zero color (transparent black) on backgrounds, buttons, objects, cheat
		// circles, name labels, hint stars and the score and time text, giving the fades a fully
		// hidden starting state. Score popups, star popups and both butterflies are not touched
		// here.
		pozadina.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		hintHint.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zoomIn.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		score.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		time.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		
		// The images field is refilled on every call, so hint images added under slikaZaHint since
		// the last call are included.
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (Image image in images)
		{
			image.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
		
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
		
		// zvezdicaZaHint is indexed 0 to 7 directly, here and in every fade, so that array needs
		// at least eight entries.
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
		
		textScore.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		textTime.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
	}
	
	////////////////////////////////////////////////////////////////////////////////
	
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
	{
		// Moves from pocetnaVrednost toward krajnjaVrednost over 0.25 seconds of accumulated frame
		// time; one value drives both RGB and alpha, so elements brighten and appear together.
		bool animacijaGotova = false;
		
		float osvetljenje;
		float alpha;
		
		
		timeOfAnimationFadeIn += Time.deltaTime;
		
		// Example: fading from 0 to 1 with 0.1 s accumulated gives 0 + 1 × 0.1 / 0.25 = 0.4. Only
		// an upper cap of 1 exists, so when krajnjaVrednost is below 1, the frame that passes 0.25
		// s goes slightly beyond it (0 to 0.5 at 0.26 s gives 0.52).
		osvetljenje = pocetnaVrednost + (krajnjaVrednost - pocetnaVrednost)
					* timeOfAnimationFadeIn / 0.25f;
		if (osvetljenje > 1.0f)
		{
			osvetljenje = 1.0f;
		}
		
		alpha = osvetljenje;
		
		// Completion is tested after this frame's time is added, and the frame that returns true
		// still applies its colors below.
		if (timeOfAnimationFadeIn > 0.25f)
			animacijaGotova = true;
		
		
		pozadina.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		hintHint.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		zoomIn.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		score.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		time.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		}
		
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (Image image in images)
		{
			image.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		}
		
		// Score and time text stay white; only their alpha follows the fade.
		textScore.color = new Color(1.0f, 1.0f, 1.0f, alpha);
		textTime.color = new Color(1.0f, 1.0f, 1.0f, alpha);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);;
		}
		
		for (int i = 0; i < 8; i++)
		{
			// Each hint star's alpha is the fade alpha times that star's own factor, so a star
			// whose factor is 0 stays invisible for the whole fade.
			float alphaZvezdice = alpha*alphaZvezdiceZaHint[i];
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alphaZvezdice);
		}
		
		// Slot i is mapped to its object through nizIndexaDaLiSeTraziDatiPredmet, which a
		// selection method must fill first. With cheatOn, found names turn red; without it, found
		// names are made fully transparent and unfound ones fade in white.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			if (cheatOn) 
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) 
				{
					ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, alpha);
					// Width is reset to the slot's base scale and height to 1, clearing any pop
					// left by LevelFadeInImenaPredmeta.
					ispisPredmeta[i].transform.localScale = 
						new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha);
					ispisPredmeta[i].transform.localScale = 
						new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
			}
			else
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) 
				{
					ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
					ispisPredmeta[i].transform.localScale = 
						new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha);
					ispisPredmeta[i].transform.localScale = 
						new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
			}
		}
		
		zanimacijaLeptir.GetComponent<Renderer>().
			material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		
		zanimacijaLeptirBlue.GetComponent<Renderer>().
			material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		
		return animacijaGotova;
	}

	////////////////////////////////////////////////////////////////////////////////
	
	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
	{
		// Fades every element except the name labels from 0 to 1 over 0.25 s, leaving the labels
		// to LevelFadeInImenaPredmeta. The cheatOn argument is not read. Example: 0.125 s
		// accumulated gives 0.125 / 0.25 = 0.5.
		bool animacijaGotova = false;
		
		float osvetljenje;
		float alpha;

		timeOfAnimationFadeIn += Time.deltaTime;
		
		osvetljenje = timeOfAnimationFadeIn/0.25f;
		if (osvetljenje > 1.0f)
		{
			osvetljenje = 1.0f;
		}
		
		alpha = osvetljenje;
		
		if (timeOfAnimationFadeIn > 0.25f)
			animacijaGotova = true;

		
		pozadina.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		hintHint.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		zoomIn.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		score.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		time.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		}
		
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (Image image in images)
		{
			image.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		}
		
		textScore.color = new Color(1.0f, 1.0f, 1.0f, alpha);
		textTime.color = new Color(1.0f, 1.0f, 1.0f, alpha);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);;
		}
		
		for (int i = 0; i < 8; i++)
		{
			float alphaZvezdice = alpha*alphaZvezdiceZaHint[i];
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alphaZvezdice);
		}

		
		zanimacijaLeptir.GetComponent<Renderer>().
			material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		
		zanimacijaLeptirBlue.GetComponent<Renderer>().
			material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		
		return animacijaGotova;
	}
	
	////////////////////////////////////////////////////////////////////////////////
	
	public bool LevelFadeInImenaPredmeta(bool cheatOn)
	{
		// Staggered fade and pop of the name labels. Label i starts i ×
		// KASNJENJE_ISPISA_SLEDECEG_PREDMETA seconds after the shared clock and fades over
		// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA. Its scale grows and then settles. Local
		// arrays are rebuilt each frame. Only timeOfAnimationFadeIn and timeZaIspisImenaPredmeta
		// carry across frames, so both must be zero when the animation begins.
		bool animacijaGotova = false;
		
		float[] osvetljenje = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] alpha = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		
		float[] vrednostZumiranjaImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

		timeOfAnimationFadeIn += Time.deltaTime;

		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			// A label's own clock advances only once the shared clock reaches that label's start
			// offset. On that first frame it receives the whole frame delta, so it can run ahead
			// of the exact offset by up to one frame.
			if (timeOfAnimationFadeIn - i*KASNJENJE_ISPISA_SLEDECEG_PREDMETA >= 0.0f)
			{
				timeZaIspisImenaPredmeta[i] += Time.deltaTime;
			}
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			// The value is negative before the label's start time, hence the lower clamp. For
			// example, label 2 stays at 0 while the shared time is below 2 × the delay.
			osvetljenje[i] = (timeOfAnimationFadeIn - i*KASNJENJE_ISPISA_SLEDECEG_PREDMETA)/UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			
			if (osvetljenje[i] < 0.0f)
			{
				osvetljenje[i] = 0.0f;
			}
			
			if (osvetljenje[i] > 1.0f)
			{
				osvetljenje[i] = 1.0f;
			}
			
			alpha[i] = osvetljenje[i];
		}
		
		// Completion depends only on the shared time passing 1.8000001 s, not on the delay or
		// duration constants.
		if (timeOfAnimationFadeIn > 1.8000001f)
			animacijaGotova = true;
		
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			vrednostZumiranjaImenaPredmeta[i] = 1.0f;
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			// Two phases per label. While the label's clock is under 0.72 s, scale rises linearly
			// from 0.8 at clock 0 by 0.5 per UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA. After
			// that it starts at UVECANJE_ZVEZDICE123, falls by 0.1 per 0.39999998 × that duration,
			// and is floored at 1.
			if (timeZaIspisImenaPredmeta[i] < 0.72f)
			{
				vrednostZumiranjaImenaPredmeta[i] = 0.8f + 0.5f*
					timeZaIspisImenaPredmeta[i]/UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			}
			
			else
			{
				vrednostZumiranjaImenaPredmeta[i] = UVECANJE_ZVEZDICE123
						- 0.1f
						*(timeZaIspisImenaPredmeta[i]-0.72f)
						/0.39999998f/UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
				
				if (vrednostZumiranjaImenaPredmeta[i] < 1.0f)
				{
					vrednostZumiranjaImenaPredmeta[i] = 1.0f;
				}
			}
		}
		
		// On the finishing frame every label is forced to scale 1, so none is left mid-pop.
		if (animacijaGotova)
		{
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			{
				vrednostZumiranjaImenaPredmeta[i] = 1.0f;
			}
		}
		
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			if (cheatOn) 
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) 
				{
					ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, alpha[i]);
					// The X scale also multiplies by the slot's base width scaleIspisaPredmeta[i],
					// so the pop keeps each label's horizontal proportion.
					ispisPredmeta[i].transform.localScale = 
						new Vector3(vrednostZumiranjaImenaPredmeta[i]*scaleIspisaPredmeta[i] , 
						            vrednostZumiranjaImenaPredmeta[i], 
						            1.0f);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha[i]);
					ispisPredmeta[i].transform.localScale = 
						new Vector3(vrednostZumiranjaImenaPredmeta[i]*scaleIspisaPredmeta[i], 
						            vrednostZumiranjaImenaPredmeta[i], 
						            1.0f);
				}
			}
			else
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) 
				{
					ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
					ispisPredmeta[i].transform.localScale = 
						new Vector3(vrednostZumiranjaImenaPredmeta[i]*scaleIspisaPredmeta[i], 
						            vrednostZumiranjaImenaPredmeta[i], 
						            1.0f);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha[i]);
					ispisPredmeta[i].transform.localScale = 
						new Vector3(vrednostZumiranjaImenaPredmeta[i]*scaleIspisaPredmeta[i], 
						            vrednostZumiranjaImenaPredmeta[i], 
						            1.0f);
				}
			}
		}
		
		return animacijaGotova;
	}
	////////////////////////////////////////////////////////////////////////////////
	
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{
		// Darkens from pocetnaVrednostZatamnjenja down to krajnjaVrednostZatamnjenja over 0.25 s.
		// It advances the same timeOfAnimationFadeIn clock as the fade-ins, so it starts partway
		// through unless that clock is zero.
		bool animacijaGotova = false;
		
		float osvetljenje;
		float alpha;
		
		timeOfAnimationFadeIn += Time.deltaTime;
		
		// Example: from 1 to 0.3 with 0.125 s accumulated gives 1 − 0.7 × 0.5 = 0.65. After 0.25 s
		// the first clamp holds it at 0.3, and the second keeps it from going below 0.
		osvetljenje = pocetnaVrednostZatamnjenja - (pocetnaVrednostZatamnjenja - krajnjaVrednostZatamnjenja) 
						* timeOfAnimationFadeIn/0.25f;
		if (osvetljenje < krajnjaVrednostZatamnjenja)
			osvetljenje = krajnjaVrednostZatamnjenja;
		if (osvetljenje < 0.0f)
		{
			osvetljenje = 0.0f;
		}
		
		alpha = osvetljenje;
		
		if (timeOfAnimationFadeIn > 0.25f)
			animacijaGotova = true;
		
		
		pozadina.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		hintHint.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		zoomIn.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		score.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		time.GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);
			
			// Only the cheat circles of sought, unfound objects are dimmed; other circles keep
			// their current color. Here the flag arrays are indexed by object, not by label slot.
			if (cheatOn && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) 
			{
				krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
			}
		}
		
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (Image image in images)
		{
			image.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		}
		
		
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		}
	
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			if (cheatOn) 
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, alpha);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha);
				}
			}
			else
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha);
				}
			}
		}
		
		textScore.color = new Color(1.0f, 1.0f, 1.0f, alpha);
		
		textTime.color = new Color(1.0f, 1.0f, 1.0f, alpha);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color (osvetljenje, osvetljenje, osvetljenje, alpha);;
		}
		
		// Walks a fixed 3000 entries, each scaled by its own ZVEZDICA_POEN_ALPHA factor, so both
		// arrays need at least 3000 entries. No fade-in touches these star popups.
		for (int i = 0; i < 3000; i++)
		{
			prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje,
			                                                                          alpha*ZVEZDICA_POEN_ALPHA[i]);
		}
		
		// Runs after the pass above and replaces its colors, so each star ends with the fade alpha
		// times its alphaZvezdiceZaHint factor.
		for (int i = 0; i < 8; i++)
		{
			float alphaZvezdice = alpha*alphaZvezdiceZaHint[i];
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alphaZvezdice);
		}

		zanimacijaLeptir.GetComponent<Renderer>().
			material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		
		zanimacijaLeptirBlue.GetComponent<Renderer>().
			material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		
		return animacijaGotova;
	}
	
	////////////////////////////////////////////////////////////////////////////////
	
	public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
	{
		// The mode is read first so the time label at the end can choose between relaxed text and
		// a countdown. Three branches follow: saved progress from file, a fresh random pick, or a
		// cheat block pick.
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
		
		if (uzetiSnimljenePodatke)
		{
			// Skips every reset below. The flags, score and remaining time used afterward are
			// whatever this call leaves in the fields.
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
		}
		
		else if (!cheatOn)
		{
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			
			int i = 0;
			// Rejection sampling: draw an index and keep it only if it was not drawn before.
			// Unfilled entries hold -100, which the int Random.Range, with its exclusive upper
			// bound, never returns. The loop only ends if UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE is at
			// most UKUPAN_BROJ_PREDMETA, and it needs more redraws as the two get close.
			int[] izvuceniPredmeti = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			int broj;
			bool noviPredmet;
			
			for (int u = 0; u < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; u++)
			{
				izvuceniPredmeti[u] = -100;
			}
			
			while (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
			{
				broj = Random.Range(0, UKUPAN_BROJ_PREDMETA);
				noviPredmet = true;
				
				for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
				{
					if (izvuceniPredmeti[j] == broj)
					{
						noviPredmet = false;
						
					}
				}
				
				if (noviPredmet)
				{
					izvuceniPredmeti[i] = broj;
					i++;
				}
				
			}

			// Turns the drawn list into a 0/1 sought flag per object and clears every found flag;
			// the draw order is discarded here.
			for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
			{
				currentPlayerDaLiSeTraziDatiPredmet[j] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[j] = 0;
				
				for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++)
				{
					if (j == izvuceniPredmeti[k])
					{
						currentPlayerDaLiSeTraziDatiPredmet[j] = 1;
					}
				}
			}
		}
		
		else
		{
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			
			for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
			{
				currentPlayerDaLiSeTraziDatiPredmet[j] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[j] = 0;
			}
			
			// Marks block number cheatOnSwitch of consecutive objects. For example, switch 1 with
			// 5 names per block marks indices 5 to 9. (cheatOnSwitch + 1) *
			// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE must not exceed UKUPAN_BROJ_PREDMETA.
			for (int k = (cheatOnSwitch)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; 
			     k < (cheatOnSwitch+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++)
			{
				currentPlayerDaLiSeTraziDatiPredmet[k] = 1;
			}
		}
		
		// Labels are filled in ascending object index, not draw order. Slot brojac takes its
		// position from the TEXT_PREDMETA_KOORDINATA arrays. ispisPredmeta and both coordinate
		// arrays need a slot for every flagged object, including flags loaded from the file.
		int brojac =0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				ispisPredmeta[brojac].text = imenaSvihPredmeta[i];
				ispisPredmeta[brojac].transform.localPosition = 
					new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojac], TEXT_PREDMETA_KOORDINATA_Y[brojac], 0.0f);
				
				ispisPredmeta[brojac].transform.localScale = 
					new Vector3(scaleIspisaPredmeta[brojac], 1.0f, 1.0f);
					
				brojac++;		
			}
		}
		
		// Builds the slot-to-object map in the same ascending order as the labels, so label k and
		// nizIndexaDaLiSeTraziDatiPredmet[k] always refer to the same object; the fades rely on
		// this.
		int redniBrojTrazenog = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				nizIndexaDaLiSeTraziDatiPredmet[redniBrojTrazenog] = i;
				redniBrojTrazenog++;
			}
		}
		
		if (currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = "  RELAXED";
		}
		else
		{
			// The digits are split so both fields are zero-padded. For example, 125 s gives
			// minutes 2 and seconds 5, which displays as "Time:   02:05".
			int timeMinutesInt = currentPlayerPreostaloVreme/60;
			int timeSecondsInt = currentPlayerPreostaloVreme%60;
			int timeSecondsSingleDigit = timeSecondsInt%10;
			int timeSecondsTenDigit =  timeSecondsInt/10;
			int timeMinutesSingleDigit = timeMinutesInt%10;
			int timeMinutesTenDigit =  timeMinutesInt/10;
			
			textTime.text = "Time:   " 
				+ System.Convert.ToString(timeMinutesTenDigit) 
					+ System.Convert.ToString(timeMinutesSingleDigit) + ":" 
					+ System.Convert.ToString(timeSecondsTenDigit) 
					+ System.Convert.ToString(timeSecondsSingleDigit);
		}
		
		textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
		
		// Every object returns to the zoom scale vrednostZumiranja with zero rotation, whichever
		// branch ran.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
			predmeti[i].transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
		}
	}
	
	////////////////////////////////////////////////////////////////////////////////
	
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch)
	{
		// Always uses the cheat-style block selection with a full reset. Score and star popups are
		// rescaled and hidden, the fonts are set, and the labels are shown at once in opaque white
		// with no fade.
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
		
		textScore.fontSize = SCORE_VELICINA_FONTA;
		textTime.fontSize = TIME_VELICINA_FONTA;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazPoena[i].SetActive(false);
		}
		
		for (int i = 0; i < 3000; i++)
		{
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazZvezdicaPoen[i].SetActive(false);
		}
		
		currentPlayerBrojPoena = 0;
		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica = 0;
		
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
		}
		
		// Same block rule as the cheat branch above; for example, cheatOnSwitch 0 marks objects 0
		// to UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE − 1.
		for (int i = (cheatOnSwitch)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitch+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
		}
		
		int brojac =0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				ispisPredmeta[brojac].text = imenaSvihPredmeta[i];
				ispisPredmeta[brojac].transform.localPosition = 
					new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojac], TEXT_PREDMETA_KOORDINATA_Y[brojac], 0.0f);
				
				ispisPredmeta[brojac].transform.localScale = 
					new Vector3(scaleIspisaPredmeta[brojac], 1.0f, 1.0f);
				
				ispisPredmeta[brojac].color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
				
				brojac++;		
			}
		}
		
		int redniBrojTrazenog = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				nizIndexaDaLiSeTraziDatiPredmet[redniBrojTrazenog] = i;
				redniBrojTrazenog++;
			}
		}
		
		if (currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = "  RELAXED";
		}
		else
		{
			int timeMinutesInt = currentPlayerPreostaloVreme/60;
			int timeSecondsInt = currentPlayerPreostaloVreme%60;
			int timeSecondsSingleDigit = timeSecondsInt%10;
			int timeSecondsTenDigit =  timeSecondsInt/10;
			int timeMinutesSingleDigit = timeMinutesInt%10;
			int timeMinutesTenDigit =  timeMinutesInt/10;
			
			textTime.text = "Time:   " 
				+ System.Convert.ToString(timeMinutesTenDigit) 
					+ System.Convert.ToString(timeMinutesSingleDigit) + ":" 
					+ System.Convert.ToString(timeSecondsTenDigit) 
					+ System.Convert.ToString(timeSecondsSingleDigit);
		}
		
		textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
		
		// Because every found flag was cleared above, every object ends up active and exactly the
		// objects in the chosen block get a visible cheat circle.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
			predmeti[i].transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
			
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				predmeti[i].SetActive(true);
			}
			else
			{
				predmeti[i].SetActive(false);
			}
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1  && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				krugZaVaranje[i].SetActive(true);
			}
			else
			{
				krugZaVaranje[i].SetActive(false);
			}
		}
	}
	////////////////////////////////////////////////////////////////////////////////
	
	public bool MouseOver(GameObject objekatPodKursorom)
	{
		// pomeraj picks the sprite pair in mustraZoomIn: entries 0 and 1 while zoom is off, 2 and
		// 3 while it is on. In each pair the first is normal and the second is hovered.
		int pomeraj = 0;
		
		if (zumiranjeUkljuceno)
		{
			pomeraj = 2;
		}
		
		bool resetCursora = false;
		
		// The result becomes true when the object under the cursor is sought and not yet found.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (predmeti[i] == objekatPodKursorom)
			{
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				{
					resetCursora = true;
				}
			}
		}
		
		// Hovering a button shows its hovered sprite and sets the other two to normal, so only one
		// is highlighted. When the cursor is over none of them, this method leaves all sprites
		// unchanged.
		if (backToMainMenu == objekatPodKursorom)
		{
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;
			
			resetCursora = true;
		}
		
		if (zoomIn == objekatPodKursorom)
		{
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj+1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			
			resetCursora = true;
		}
		
		// DaLiPostojiHintUProstoriji is called only when the cursor is on the hint button, because
		// of short-circuiting. Until trenutnoVremePunjenjaHint reaches UKUPNO_VREME_PUNJENJA_HINT,
		// the hint sprite is left as it was and the hint does not make the result true, though the
		// other two buttons are still reset.
		if (hintHint == objekatPodKursorom && DaLiPostojiHintUProstoriji())
		{
			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
			{
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				resetCursora = true;
			}
			
			
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;
		}
		
		return resetCursora;
	}
}
