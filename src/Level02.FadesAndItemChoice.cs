/*
 * Fades the level's sprites and texts in and out, and picks which items the player has to find.
 * LevelZatamni sets everything to transparent black. The four fade methods are meant to be called
 * once per frame: each adds Time.deltaTime to the shared field timeOfAnimationFadeIn, recolors the
 * elements, and returns true once its duration has passed. None of these methods ever resets that
 * timer, so it has to be zeroed before each new fade, or the fade finishes at once. The two
 * selection methods fill the per-item flag arrays, the label texts and
 * nizIndexaDaLiSeTraziDatiPredmet, and the fade methods read all of these to color each label.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour
{
    /// <summary>
    /// Sets every listed renderer, hint image, label and the score and time texts to RGBA
    /// (0,0,0,0), the starting point the fade-in methods raise from.
    /// </summary>
    public void LevelZatamni()
	{
		pozadina.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		hintHint.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		zoomIn.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		score.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		time.GetComponent<Renderer>().material.color = new Color(0,0,0,0);

		// Child Images are looked up again on every call and stored in the shared field images, so
		// images added under slikaZaHint since the last call are included.
		images = slikaZaHint.gameObject.GetComponentsInChildren<Image>();
		foreach (Image image in images)
		image.color = new Color(0, 0, 0, 0);

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			predmeti[i].GetComponent<Renderer>().material.color = new Color(0,0,0,0);

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0,0,0,0);

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			ispisPredmeta[i].color = new Color(0,0,0,0);

		// The hint stars use a fixed count of 8, so zvezdicaZaHint, and in the fade methods
		// alphaZvezdiceZaHint, need at least 8 entries or indexing throws.
		for(int i = 0; i < 8; i++)
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0,0,0,0);

		textScore.color = new Color(0,0,0,0);
		textTime.color = new Color(0,0,0,0);
	}

	/// <summary>
	/// One frame of a linear fade from pocetnaVrednost toward krajnjaVrednost over 0.25 s, with the
	/// same value used for RGB and alpha. With start 0 and end 1, after 0.1 s the value is 0 + 1 *
	/// 0.1 / 0.25 = 0.4. The value is capped only at 1. Returns true on the first frame after 0.25
	/// s.
	/// </summary>
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
	{
		bool cheatOnTemp = cheatOn;
		bool levelZatamnjenjeIsZavrseno = false;
		float tempRGBmaterialColor;
		float tempAlphaMaterialColor;
		float pocetnaVrednostTemp = pocetnaVrednost;
		float krajnjaVrednostTemp = krajnjaVrednost;

		// The timer is shared with the other fade methods and is only ever increased here.
		timeOfAnimationFadeIn += Time.deltaTime;
		tempRGBmaterialColor = (pocetnaVrednostTemp) + ((krajnjaVrednostTemp - pocetnaVrednostTemp) * timeOfAnimationFadeIn / 0.25f);
		// For a rising fade this cap keeps colors in range once the timer passes 0.25 s on later
		// frames.
		if (tempRGBmaterialColor > 1) tempRGBmaterialColor = 1;
		tempAlphaMaterialColor = tempRGBmaterialColor;
		if (timeOfAnimationFadeIn > 0.25f)
		{
			levelZatamnjenjeIsZavrseno = true;
		}

		pozadina.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		hintHint.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		zoomIn.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		score.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		time.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		}

		images = slikaZaHint.gameObject.GetComponentsInChildren<Image>();
		foreach (Image image in images)
		image.color = new Color(tempRGBmaterialColor, tempRGBmaterialColor, tempRGBmaterialColor, tempAlphaMaterialColor);

		// The texts keep white RGB and only take the fade alpha, so they are never drawn darkened
		// during the fade.
		textScore.color = new Color(1,1,1,tempAlphaMaterialColor);
		textTime.color = new Color(1,1,1,tempAlphaMaterialColor);

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);

		for(int i = 0; i < 8; i++)
		{
			// Each star's own alpha multiplier is kept under the fade. A star at 0.5 with a fade
			// value of 0.8 gets alpha 0.4.
			float pomAlfa = tempAlphaMaterialColor * alphaZvezdiceZaHint[i];
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,pomAlfa);
		}

		// Label rules: with cheat on, found items are red and the rest white; with cheat off,
		// found items are fully transparent and the rest white. Every branch resets the scale to
		// (scaleIspisaPredmeta[i], 1, 1), which clears any pop scale left by
		// LevelFadeInImenaPredmeta.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			if(cheatOnTemp)
			{
				// nizIndexaDaLiSeTraziDatiPredmet maps label slot i to an item index. It is filled
				// by the selection methods, so one of them must run before any fade that colors
				// labels.
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color = new Color(1.0f,0.0f,0.0f,tempAlphaMaterialColor);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],1,1);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1,1,1,tempAlphaMaterialColor);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],1,1);
				}
			}
			else
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],1,1);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1,1,1,tempAlphaMaterialColor);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],1,1);
				}
			}
		}

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor, tempRGBmaterialColor, tempRGBmaterialColor, tempAlphaMaterialColor);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor, tempRGBmaterialColor, tempRGBmaterialColor, tempAlphaMaterialColor);

        return levelZatamnjenjeIsZavrseno;
	}

	/// <summary>
	/// The same 0-to-1 fade over 0.25 s as LevelFadeInAll with start 0 and end 1, except that
	/// ispisPredmeta is never touched, so the labels can be animated separately by
	/// LevelFadeInImenaPredmeta.
	/// </summary>
	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
	{
		bool levelZatamnjenjeIsZavrseno = false;
		float tempRGBmaterialColor;
		float tempAlphaMaterialColor;
		
		timeOfAnimationFadeIn += Time.deltaTime;
		// Starts from 0 with no start parameter. After 0.125 s the value is 0.5, and it is capped
		// at 1 after 0.25 s.
		tempRGBmaterialColor = (timeOfAnimationFadeIn / 0.25f);
		if (tempRGBmaterialColor > 1) tempRGBmaterialColor = 1;
		tempAlphaMaterialColor = tempRGBmaterialColor;
		if (timeOfAnimationFadeIn > 0.25f)
		{
			levelZatamnjenjeIsZavrseno = true;
		}
		
		pozadina.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		hintHint.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		zoomIn.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		score.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		time.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		}
		
		images = slikaZaHint.gameObject.GetComponentsInChildren<Image>();
		foreach (Image image in images)
		image.color = new Color(tempRGBmaterialColor, tempRGBmaterialColor, tempRGBmaterialColor, tempAlphaMaterialColor);
		
		textScore.color = new Color(1,1,1,tempAlphaMaterialColor);
		textTime.color = new Color(1,1,1,tempAlphaMaterialColor);
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		
		for(int i = 0; i < 8; i++)
		{
			float pomAlfa = tempAlphaMaterialColor * alphaZvezdiceZaHint[i];
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,pomAlfa);
		}

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor, tempRGBmaterialColor, tempRGBmaterialColor, tempAlphaMaterialColor);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor, tempRGBmaterialColor, tempRGBmaterialColor, tempAlphaMaterialColor);

		return levelZatamnjenjeIsZavrseno;
	}

	/// <summary>
	/// Fades the labels in one after another, each with a scale pop. Label ix starts ix *
	/// KASNJENJE_ISPISA_SLEDECEG_PREDMETA seconds after the shared timer begins, and its alpha
	/// rises from 0 to 1 over UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds.
	/// </summary>
	public bool LevelFadeInImenaPredmeta(bool cheatOn)
	{
		bool levelZatamnjenjeIsZavrseno = false;
		bool cheatOnTemp = cheatOn;

		// These arrays are rebuilt on every call. Only timeZaIspisImenaPredmeta carries per-label
		// time from frame to frame.
		float[] pomElementAlfa = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] pomElementAlfaTemp = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] pomElementScale = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

		timeOfAnimationFadeIn += Time.deltaTime;

		for(int ix = 0; ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ix++)
		{
			// A label's own clock advances only after its start delay has passed, so
			// timeZaIspisImenaPredmeta[ix] is that label's elapsed time. It is an instance field
			// and is never reset in this method.
			if((timeOfAnimationFadeIn - (ix * KASNJENJE_ISPISA_SLEDECEG_PREDMETA)) >= 0)
			{
				timeZaIspisImenaPredmeta[ix] += Time.deltaTime;
			}
		}
		for(int ix = 0; ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ix++)
		{
			// Alpha is computed from the shared timer minus the label's delay, then clamped to
			// 0..1. With, say, a delay of 0.1, a duration of 0.5 and a timer of 0.35, label 2 gets
			// (0.35 - 0.2) / 0.5 = 0.3.
			pomElementAlfa[ix] = (timeOfAnimationFadeIn - (ix * KASNJENJE_ISPISA_SLEDECEG_PREDMETA)) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			if(pomElementAlfa[ix] < 0) pomElementAlfa[ix] = 0;
			if(pomElementAlfa[ix] > 1) pomElementAlfa[ix] = 1;
			pomElementAlfaTemp[ix] = pomElementAlfa[ix];
		}
		// Finishes after the duration plus count * delay. The last label starts at (count - 1) *
		// delay, so for one delay's span at the end every label is already fully opaque.
		if(timeOfAnimationFadeIn > (UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA + (UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE * KASNJENJE_ISPISA_SLEDECEG_PREDMETA)))
		{
			levelZatamnjenjeIsZavrseno = true;
		}
		for(int ix = 0; ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ix++)
		{
			pomElementScale[ix] = 1;
		}
		for(int ix = 0; ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ix++)
		{
			// Pop curve: during the first 60% of the duration the scale grows linearly from 0.8
			// and reaches 0.8 + 0.5 * 0.6 = 1.1. Labels that have not started have time 0, so they
			// get scale 0.8 but alpha 0.
			if(timeZaIspisImenaPredmeta[ix] < 0.6f * UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA)
				pomElementScale[ix] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[ix] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			else
			{
				// After 60% of the duration the scale starts at UVECANJE_ZVEZDICE123 and falls by
				// 0.1 for every 0.4 of the duration, so it is 0.1 lower at the full duration. It
				// keeps falling until it reaches the floor of 1.
				pomElementScale[ix] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[ix] - (0.6f * UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA)) / (1 - 0.6f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
				if(pomElementScale[ix] < 1) pomElementScale[ix] = 1;
			}
		}

		// On the finishing frame every label is forced to scale 1, so none stays enlarged if its
		// curve has not reached the floor yet.
		if(levelZatamnjenjeIsZavrseno)
		{
			for(int ix = 0; ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ix++)
			{
				pomElementScale[ix] = 1;
			}
		}

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			if(cheatOnTemp)
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color = new Color(1.0f,0.0f,0.0f,pomElementAlfaTemp[i]);
					// Only x is multiplied by the per-slot width factor scaleIspisaPredmeta, while
					// y takes the raw pop scale.
					ispisPredmeta[i].transform.localScale = new Vector3(pomElementScale[i] * scaleIspisaPredmeta[i],pomElementScale[i],1);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1,1,1,pomElementAlfaTemp[i]);
					ispisPredmeta[i].transform.localScale = new Vector3(pomElementScale[i] * scaleIspisaPredmeta[i],pomElementScale[i],1);
				}
			}
			else
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
					ispisPredmeta[i].transform.localScale = new Vector3(pomElementScale[i] * scaleIspisaPredmeta[i],pomElementScale[i],1);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1,1,1,pomElementAlfaTemp[i]);
					ispisPredmeta[i].transform.localScale = new Vector3(pomElementScale[i] * scaleIspisaPredmeta[i],pomElementScale[i],1);
				}
			}
		}

		return levelZatamnjenjeIsZavrseno;
	}

	/// <summary>
	/// One frame of a linear fade down from pocetnaVrednostZatamnjenja toward
	/// krajnjaVrednostZatamnjenja over 0.25 s. With start 1 and end 0, after 0.1 s the value is 1 -
	/// 1 * 0.1 / 0.25 = 0.6. It is clamped at the end value and at 0, and the method returns true
	/// after 0.25 s.
	/// </summary>
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{
		bool cheatOnTemp = cheatOn;
		bool levelZatamnjenjeIsZavrseno = false;
		float tempRGBmaterialColor;
		float tempAlphaMaterialColor;
		float pocetnaVrednostZatamnjenjaTemp = pocetnaVrednostZatamnjenja;
		float krajnjaVrednostZatamnjenjaTemp = krajnjaVrednostZatamnjenja;

		timeOfAnimationFadeIn += Time.deltaTime;
		tempRGBmaterialColor = pocetnaVrednostZatamnjenjaTemp - ((pocetnaVrednostZatamnjenjaTemp - krajnjaVrednostZatamnjenjaTemp) * timeOfAnimationFadeIn / 0.25f);
		if (tempRGBmaterialColor < krajnjaVrednostZatamnjenjaTemp) tempRGBmaterialColor = krajnjaVrednostZatamnjenjaTemp;
		if (tempRGBmaterialColor < 0) tempRGBmaterialColor = 0;
		tempAlphaMaterialColor = tempRGBmaterialColor;
		if (timeOfAnimationFadeIn > 0.25f)
		{
			levelZatamnjenjeIsZavrseno = true;
		}

		pozadina.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		hintHint.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		zoomIn.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		score.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		time.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
			// Only cheat circles for items that are searched and not yet found are recolored.
			// Every other circle keeps whatever color it already had.
			if(cheatOnTemp && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);
		}

		images = slikaZaHint.gameObject.GetComponentsInChildren<Image>();
		foreach (Image image in images)
		image.color = new Color(tempRGBmaterialColor, tempRGBmaterialColor, tempRGBmaterialColor, tempAlphaMaterialColor);

		for(int i = 0; i < 8; i++)
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			if(cheatOnTemp)
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color = new Color(1.0f,0.0f,0.0f,tempAlphaMaterialColor);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1,1,1,tempAlphaMaterialColor);
				}
			}
			else
			{
				// With cheat off, found labels stay fully transparent instead of fading.
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1,1,1,tempAlphaMaterialColor);
				}
			}
		}

		textScore.color = new Color(1,1,1,tempAlphaMaterialColor);
		textTime.color = new Color(1,1,1,tempAlphaMaterialColor);

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor);

		// A fixed count of 1200 score-star sprites, each with its own alpha multiplier from
		// ZVEZDICA_POEN_ALPHA. Both arrays need at least 1200 entries.
		for(int i = 0; i < 1200; i++)
			prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,tempAlphaMaterialColor * ZVEZDICA_POEN_ALPHA[i]);

		// This loop writes the stars again with their own alpha multipliers, and these are the
		// colors left at the end of the frame.
		for(int i = 0; i < 8; i++)
		{
			float pomAlfa = tempAlphaMaterialColor * alphaZvezdiceZaHint[i];
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor,tempRGBmaterialColor,tempRGBmaterialColor,pomAlfa);
		}

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor, tempRGBmaterialColor, tempRGBmaterialColor, tempAlphaMaterialColor);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(tempRGBmaterialColor, tempRGBmaterialColor, tempRGBmaterialColor, tempAlphaMaterialColor);

        return levelZatamnjenjeIsZavrseno;
	}

	/// <summary>
	/// Sets up the item selection for the active player. The timed or relaxed setting is read
	/// first, then the flags are either loaded from file or built by one of three branches. The
	/// method then writes the labels and the slot-to-item mapping, the time and score texts, and
	/// the item transforms.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
	{
		bool cheatOnTemp = cheatOn;
		int cheatOnSwitchTemp = cheatOnSwitch;

		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

		if(uzetiSnimljenePodatke)
		{
			// No selection is made here in this case. The label loops below read
			// currentPlayerDaLiSeTraziDatiPredmet as it stands after this call.
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
		}
		else
		{
			// Normal play resets the score, stars and time, then picks distinct items at random.
			if(!cheatOnTemp)
			{
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
				brojZvezdica = 0;
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
				int pomBrPredmetaOdabranZaTrazenje = 0;
				int[] pomNizIndexaDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				// The -100 fill can never equal a real index (0 up to UKUPAN_BROJ_PREDMETA - 1),
				// so empty slots never count as duplicates.
				for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
					pomNizIndexaDaLiSeTraziDatiPredmet[i] = -100;
				// Rejection sampling: a drawn index that is already chosen is discarded and the
				// loop draws again. The loop can only end if UKUPAN_BROJ_PREDMETA is at least
				// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
				while(pomBrPredmetaOdabranZaTrazenje < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
				{
					// The integer overload of Random.Range excludes the upper bound, so the index
					// is 0 to UKUPAN_BROJ_PREDMETA - 1.
					int pomPredmetZaTrazenje = UnityEngine.Random.Range(0,UKUPAN_BROJ_PREDMETA);
					bool noviPredmet = true;
					for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
						if(pomNizIndexaDaLiSeTraziDatiPredmet[i] == pomPredmetZaTrazenje)
							noviPredmet = false;
					if(noviPredmet)
					{
						pomNizIndexaDaLiSeTraziDatiPredmet[pomBrPredmetaOdabranZaTrazenje] = pomPredmetZaTrazenje;
						pomBrPredmetaOdabranZaTrazenje++;
					}
				}
				// Turns the list of chosen indices into a per-item 0/1 flag and clears every found
				// flag.
				for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
					for(int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
					{
						if(i == pomNizIndexaDaLiSeTraziDatiPredmet[j])
							currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
					}
				}
			}
			else if(cheatOnSwitchTemp == 0)
			{
				// Cheat switch 0 selects the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE items by
				// index, with no randomness.
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
				brojZvezdica = 0;
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
				for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
					if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
						currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
				}
			}
			else
			{
				// Any other switch value marks every item from index
				// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE upward. That gives UKUPAN_BROJ_PREDMETA minus
				// that count searched items, and ispisPredmeta needs one label for each.
				currentPlayerBrojPoena = 0;
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
				for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
					if(i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
						currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
				}
			}
		}

		// Labels are filled in ascending item-index order, not in draw order, and each slot takes
		// its position from the coordinate arrays at that slot.
		int brojacIspisa = 0;
		for(int ix = 0; ix < UKUPAN_BROJ_PREDMETA; ix++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[ix] == 1)
			{
				ispisPredmeta[brojacIspisa].text = imenaSvihPredmeta[ix];
				ispisPredmeta[brojacIspisa].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacIspisa],TEXT_PREDMETA_KOORDINATA_Y[brojacIspisa],0);
				ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacIspisa],1,1);
				brojacIspisa++;
			}
		}

		// This second pass walks the items in the same order, so mapping slot i always names the
		// item whose text is in label i.
		brojacIspisa = 0;
		for(int ix = 0; ix < UKUPAN_BROJ_PREDMETA; ix++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[ix] == 1)
			{
				nizIndexaDaLiSeTraziDatiPredmet[brojacIspisa] = ix;
				brojacIspisa++;
			}
		}


		// Relaxed mode shows a fixed word instead of a clock.
		if(currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = "  RELAXED";
		}
		else
		{
			// The seconds are split into minutes and seconds, and each is cut into two digits
			// using UKUPAN_BROJ_REDOVA_U_MENIJU as the divisor. Only if that constant is 10 are
			// these decimal digits; then 125 s gives 2 and 5 and the text "02:05".
			int MIN = currentPlayerPreostaloVreme / 60;
			int SEC = currentPlayerPreostaloVreme % 60;
			int SEC_JD = SEC % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int SEC_DST = SEC / UKUPAN_BROJ_REDOVA_U_MENIJU;
			int MIN_JD = MIN % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int MIN_DST = MIN / UKUPAN_BROJ_REDOVA_U_MENIJU;
			
			textTime.text = "Time:   " + Convert.ToString(MIN_DST) + Convert.ToString(MIN_JD) + ":" + Convert.ToString(SEC_DST) + Convert.ToString(SEC_JD);
		}
		textScore.text = Convert.ToString(currentPlayerBrojPoena);

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Every item is reset to the current zoom scale with no rotation.
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			predmeti[i].transform.localEulerAngles = new Vector3(0,0,0);
		}
	}

	/// <summary>
	/// A variant that rebuilds the selection without loading from file and without random picks. It
	/// always uses the cheat-switch split, resets the point popups, and forces the labels and the
	/// item and cheat-circle visibility to a ready state.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch)
	{
		int cheatOnSwitchTemp = cheatOnSwitch;

		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

		textScore.fontSize = 40;
		textTime.fontSize = 40;

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// All point popups are rescaled to the current zoom and hidden.
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			prikazPoena[i].SetActive(false);
		}

		// Uses the same 1200 count as LevelFadeOut, so prikazZvezdicaPoen needs at least that many
		// entries.
		for(int i = 0; i < 1200; i++)
		{
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			prikazZvezdicaPoen[i].SetActive(false);
		}

		if(cheatOnSwitchTemp == 0)
		{
			currentPlayerBrojPoena = 0;
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			{
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
				if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
					currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
			}
		}
		else
		{
			currentPlayerBrojPoena = 0;
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			{
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
				if(i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
					currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
			}
		}
		
		int brojacIspisa = 0;
		for(int ix = 0; ix < UKUPAN_BROJ_PREDMETA; ix++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[ix] == 1)
			{
				ispisPredmeta[brojacIspisa].text = imenaSvihPredmeta[ix];
				ispisPredmeta[brojacIspisa].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacIspisa],TEXT_PREDMETA_KOORDINATA_Y[brojacIspisa],0);
				ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacIspisa],1,1);
				// Labels are made opaque white at once here, while the other selection method
				// leaves label color to the fade methods.
				ispisPredmeta[brojacIspisa].color = new Color(1,1,1,1);
				brojacIspisa++;
			}
		}
		brojacIspisa = 0;
		for(int ix = 0; ix < UKUPAN_BROJ_PREDMETA; ix++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[ix] == 1)
			{
				nizIndexaDaLiSeTraziDatiPredmet[brojacIspisa] = ix;
				brojacIspisa++;
			}
		}
		
		if(currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = "  RELAXED";
		}
		else
		{
			int MIN = currentPlayerPreostaloVreme / 60;
			int SEC = currentPlayerPreostaloVreme % 60;
			int SEC_JD = SEC % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int SEC_DST = SEC / UKUPAN_BROJ_REDOVA_U_MENIJU;
			int MIN_JD = MIN % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int MIN_DST = MIN / UKUPAN_BROJ_REDOVA_U_MENIJU;
			
			textTime.text = "Time:   " + Convert.ToString(MIN_DST) + Convert.ToString(MIN_JD) + ":" + Convert.ToString(SEC_DST) + Convert.ToString(SEC_JD);
		}
		textScore.text = Convert.ToString(currentPlayerBrojPoena);
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			predmeti[i].transform.localEulerAngles = new Vector3(0,0,0);
			// Both branches above cleared every found flag, so this activates every item.
			if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				predmeti[i].SetActive(true);
			else predmeti[i].SetActive(false);
		}
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Leaves a cheat circle active for exactly the searched items, since none is marked
			// found at this point.
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				krugZaVaranje[i].SetActive(true);
			else krugZaVaranje[i].SetActive(false);
		}
    }
}
