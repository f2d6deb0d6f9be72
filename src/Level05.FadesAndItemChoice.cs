/*
 * Drives the level's scene transitions and round setup. LevelZatamni blanks every scene element,
 * and the fade methods then ramp colors toward a target on each call, returning true once their
 * time window has passed. All of the fades add Time.deltaTime to the shared timeOfAnimationFadeIn
 * field, and none of them resets it, so it has to be zero when a fade starts. The two LevelOdaberi
 * methods choose which items are sought, fill the label slots and build the slot-to-item map that
 * the fades and MouseOver read. MouseOver reports whether the cursor is over something clickable
 * and swaps the button sprites to match.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level05 : MonoBehaviour
{

	/// <summary>
	/// Sets every listed element to fully transparent black: background, panels, buttons, score and
	/// time holders, hint images, items, krugZaVaranje circles, item labels, the 8 hint stars and
	/// both texts. Everything stays invisible until a fade method assigns a new color. prikazPoena
	/// and the two butterfly objects are not touched here.
	/// </summary>
	public void LevelZatamni()
	{		

		pozadina.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		hintHint.GetComponent<Renderer>().material.color =  new Color (0.0f, 0.0f, 0.0f, 0.0f);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zoomIn.GetComponent<Renderer>().material.color =  new Color (0.0f, 0.0f, 0.0f, 0.0f);
		backToMainMenu.GetComponent<Renderer>().material.color =  new Color (0.0f, 0.0f, 0.0f, 0.0f);

		score.GetComponent<Renderer>().material.color =  new Color (0.0f, 0.0f, 0.0f, 0.0f);
		time.GetComponent<Renderer>().material.color =  new Color (0.0f, 0.0f, 0.0f, 0.0f);

		// The child Image components are fetched again on each call and stored in the images
		// field, which the fade methods also overwrite.
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (var image in images)
		{
			image.color =  new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}		


		// Both loops index by item, so predmeti and krugZaVaranje must each hold at least
		// UKUPAN_BROJ_PREDMETA entries.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{						
			predmeti[ i ].GetComponent<Renderer>().material.color =  new Color (0.0f, 0.0f, 0.0f, 0.0f);	
		}	

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{						
			krugZaVaranje[ i ].GetComponent<Renderer>().material.color =  new Color (0.0f, 0.0f, 0.0f, 0.0f);	
		}

		// Label slots run to UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, not to the item count.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
		{						
			ispisPredmeta[ i ].color =  new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}

		for (int i = 0; i < 8; ++i)
		{						
			zvezdicaZaHint[ i ].GetComponent<Renderer>().material.color =  new Color (0.0f, 0.0f, 0.0f, 0.0f);	
		}


		textScore.color =  new Color (0.0f, 0.0f, 0.0f, 0.0f);

		textTime.color =  new Color (0.0f, 0.0f, 0.0f, 0.0f);		

	}


	/// <summary>
	/// Meant to be called once per frame until it returns true. Each call advances the shared timer
	/// and ramps one value from pocetnaVrednost to krajnjaVrednost over 0.25 s. That value is used
	/// both as the RGB gray level and as alpha, so elements brighten and become opaque together. It
	/// also restores the item labels with their found or cheat coloring.
	/// </summary>
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
	{

		bool cheatCodeOn = cheatOn;		
		bool animacijaFadeInZavrsena = false;

		float alpha1;
		float alpha2;

		float intenzitetRGB_pocetni = pocetnaVrednost;
		float intenzitetRGB_krajnji = krajnjaVrednost;

		timeOfAnimationFadeIn += Time.deltaTime;

		// Linear ramp over 0.25 s. With pocetnaVrednost 0 and krajnjaVrednost 1, an accumulated
		// 0.1 s gives 0.4, and 0.3 s gives 1.2, which is capped to 1 below.
		alpha1 = intenzitetRGB_pocetni + (intenzitetRGB_krajnji - intenzitetRGB_pocetni) * timeOfAnimationFadeIn/ 0.25f;
		// The cap is 1 only, not krajnjaVrednost. When krajnjaVrednost is below 1, the call that
		// crosses 0.25 s can land a little past it; for example, 0 to 0.5 at 0.3 s gives 0.6.
		if (alpha1 > 1.0f)
		{
			alpha1 = 1.0f;
		}
		alpha2 = alpha1;

		// The call that reports completion still draws with the current value, so the final frame
		// is painted before true is returned.
		if (timeOfAnimationFadeIn > 0.25f)
		{		
			animacijaFadeInZavrsena = true;		
		}		

		pozadina.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		hintHint.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		zoomIn.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);

		score.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		time.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{						
			predmeti[ i ].GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
			krugZaVaranje[ i ].GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		}

		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (var image in images)
		{
			image.color =  new Color (alpha1, alpha1, alpha1, alpha2);
		}		

		// The score and time texts keep white RGB and fade through alpha alone, so they are never
		// darkened.
		textScore.color = new Color (1.0f, 1.0f, 1.0f, alpha2);
		textTime.color = new Color (1.0f, 1.0f, 1.0f, alpha2);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{						
			prikazPoena[ i ].GetComponent<Renderer>().material.color =  new Color (alpha1, alpha1, alpha1, alpha2);
		}

		for (int i = 0; i < 8; ++i)
		{						
			// Each hint star's alpha is weighted by its own alphaZvezdiceZaHint entry. A star with
			// weight 0 stays hidden even at full fade.
			float tempFade = alpha2 * alphaZvezdiceZaHint[i];
			zvezdicaZaHint[ i ].GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, tempFade);	
		}			


		// nizIndexaDaLiSeTraziDatiPredmet maps label slot i to its item index, so the found flag
		// is looked up per item. The map has to be built by a LevelOdaberi method before this
		// runs.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
		{			
			
			// With cheatOn, labels of found items stay visible in red and unfound ones in white.
			// Without it, found labels are fully transparent, so only items still to find are
			// listed.
			if (cheatCodeOn)
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[ i ].color = new Color (1.0f, 0.0f, 0.0f, alpha2);
					// X scale returns to the slot's base width and Y to 1, which drops any
					// leftover pop scale from LevelFadeInImenaPredmeta.
					ispisPredmeta[ i ].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
				else
				{
					ispisPredmeta[ i ].color = new Color (1.0f, 1.0f, 1.0f, alpha2);
					ispisPredmeta[ i ].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
			}
			else
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[ i ].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
					ispisPredmeta[ i ].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
				else
				{
					ispisPredmeta[ i ].color = new Color (1.0f, 1.0f, 1.0f, alpha2);
					ispisPredmeta[ i ].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
			}	

		}	


		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);

		return animacijaFadeInZavrsena;
	}



	/// <summary>
	/// Same 0.25 s ramp as LevelFadeInAll, but fixed from 0 to 1 and without touching the item
	/// labels. This lets LevelFadeInImenaPredmeta animate the labels separately afterwards, once
	/// the shared timer has been reset.
	/// </summary>
	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
	{

		bool animacijaFadeInZavrsena = false;		

		timeOfAnimationFadeIn += Time.deltaTime;
		// Example: after 0.1 s, alpha1 = 0.4. After 0.3 s, 1.2 is capped to 1 and the method
		// returns true.
		float alpha1 = timeOfAnimationFadeIn/ 0.25f;

		if (alpha1 > 1.0f)
		{
			alpha1 = 1.0f;
		}
		float alpha2 = alpha1;

		if (timeOfAnimationFadeIn > 0.25f)
		{		
			animacijaFadeInZavrsena = true;		
		}	

		pozadina.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		hintHint.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);		
		zoomIn.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);

		score.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		time.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{						
			predmeti[ i ].GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
			krugZaVaranje[ i ].GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		}

		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (var image in images)
		{
			image.color =  new Color (alpha1, alpha1, alpha1, alpha2);
		}	


		textScore.color = new Color (1.0f, 1.0f, 1.0f, alpha2);
		textTime.color = new Color (1.0f, 1.0f, 1.0f, alpha2);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{						
			prikazPoena[ i ].GetComponent<Renderer>().material.color =  new Color (alpha1, alpha1, alpha1, alpha2);
		}

		for (int i = 0; i < 8; ++i)
		{						
			float tempFade = alpha2 * alphaZvezdiceZaHint[i];
			zvezdicaZaHint[ i ].GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, tempFade);	
		}

		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);

		return animacijaFadeInZavrsena;
	}


	/// <summary>
	/// Staggered label entrance. Slot i starts i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA seconds after
	/// the shared timer began. It then fades in over UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA
	/// and pops in size on its own per-slot clock. Returns true once the shared timer passes
	/// 1.8000001 s.
	/// </summary>
	public bool LevelFadeInImenaPredmeta(bool cheatOn)
	{

		bool animacijaFadeInZavrsena = false;		
		bool cheatCodeOn = cheatOn;

		// These three arrays are rebuilt on each call; only timeOfAnimationFadeIn and
		// timeZaIspisImenaPredmeta carry state between frames.
		float[]	alphaImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];	
		float[] alpha3 = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] scaleXVrednostImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

		timeOfAnimationFadeIn += Time.deltaTime;	// I OVDE apdejtuj dosadasnje vreme


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
		{
			// A slot's own clock starts only once the shared timer reaches its delay; slot 0
			// starts on the first call. The per-slot clocks are not reset here and must be zeroed
			// before the animation begins.
			if ((timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) >= 0.0f)
			{
				timeZaIspisImenaPredmeta[i] += Time.deltaTime;
			}
		}


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
		{
			// Slot 0 starts fading at once, slot 1 after one delay, and so on. Before its start
			// the value is negative and is clamped to 0, and after the full fade time it is
			// clamped to 1.
			alphaImenaPredmeta[i] = (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

			if (alphaImenaPredmeta[i] < 0.0f)
			{
				alphaImenaPredmeta[i] = 0.0f;
			}
			else if (alphaImenaPredmeta[i] > 1.0f)
			{
				alphaImenaPredmeta[i] = 1.0f;
			}


			alpha3[i] = alphaImenaPredmeta[i];
		}


		// Completion depends only on the shared timer, not on every slot having finished. Slots
		// whose delay plus fade time runs past this point are cut short by the scale reset below
		// and drawn at their current alpha.
		if (timeOfAnimationFadeIn > 1.8000001f)
		{		
			animacijaFadeInZavrsena = true;		
		}	

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
		{

			// Default scale factor 1, kept for any slot whose branch below does not change it.
			scaleXVrednostImenaPredmeta[i] = 1.0f;
		}


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
		{
			// For the first 0.72 s of a slot's own clock the factor grows linearly from 0.8. At a
			// slot time of 0 it is exactly 0.8, so each label enters slightly shrunk.
			if(timeZaIspisImenaPredmeta[i] < 0.72f)
			{
				scaleXVrednostImenaPredmeta[i] = 0.8f + (0.5f * 
					timeZaIspisImenaPredmeta[i]) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			}
			else 
			{
				// After 0.72 s the factor falls from UVECANJE_ZVEZDICE123 as slot time increases
				// and is floored at 1, so the label settles back to its base size.
				scaleXVrednostImenaPredmeta[i] = UVECANJE_ZVEZDICE123 - (0.1f * 
					(timeZaIspisImenaPredmeta[i] - 0.72f))/ 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

				if (scaleXVrednostImenaPredmeta[i] < 1.0f)
				{
					scaleXVrednostImenaPredmeta[i] = 1.0f;
				}
			}
		}

		// On the finishing call every slot is forced to factor 1, so labels end at their base size
		// whatever their own clock shows.
		if (animacijaFadeInZavrsena)
		{
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
			{
				scaleXVrednostImenaPredmeta[i] = 1.0f;
			}
		}




		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
		{			
			if (cheatCodeOn)
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[ i ].color = new Color (1.0f, 0.0f, 0.0f, alpha3[i]);
					// The factor scales both axes, with X further multiplied by the slot's base
					// width scaleIspisaPredmeta, so the label keeps its width ratio while it pops.
					ispisPredmeta[ i ].transform.localScale = new Vector3(scaleXVrednostImenaPredmeta[i] * scaleIspisaPredmeta[i], scaleXVrednostImenaPredmeta[i], 1.0f);

				}
				else
				{
					ispisPredmeta[ i ].color = new Color (1.0f, 1.0f, 1.0f, alpha3[i]);
					ispisPredmeta[ i ].transform.localScale = new Vector3(scaleXVrednostImenaPredmeta[i] * scaleIspisaPredmeta[i], scaleXVrednostImenaPredmeta[i], 1.0f);
				}
			}
			else
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					// Outside cheat mode a found item's label stays fully transparent for the
					// whole entrance.
					ispisPredmeta[ i ].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
					ispisPredmeta[ i ].transform.localScale = new Vector3(scaleXVrednostImenaPredmeta[i] * scaleIspisaPredmeta[i], scaleXVrednostImenaPredmeta[i], 1.0f);
				}
				else
				{	
					ispisPredmeta[ i ].color = new Color (1.0f, 1.0f, 1.0f, alpha3[i]);
					ispisPredmeta[ i ].transform.localScale = new Vector3(scaleXVrednostImenaPredmeta[i] * scaleIspisaPredmeta[i], scaleXVrednostImenaPredmeta[i], 1.0f);
				}
			}
		}


		return animacijaFadeInZavrsena;
	}


	/// <summary>
	/// Reverse of the fade-in. Each call ramps from pocetnaVrednostZatamnjenja down to
	/// krajnjaVrednostZatamnjenja over 0.25 s, on the same shared timer that the fade-ins advance,
	/// and returns true once that window has passed.
	/// </summary>
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{

		bool cheatCodeOn = cheatOn;		
		bool sceneFadeOutFinished = false;

		float alpha1;															
		float alpha2;

		float intenzitetRGB_pocetni = pocetnaVrednostZatamnjenja;
		float intenzitetRGB_krajnji = krajnjaVrednostZatamnjenja;

		timeOfAnimationFadeIn += Time.deltaTime;

		// Example: from 1 down to 0.3, 0.1 s gives 1 − 0.7 × 0.4 = 0.72, and 0.3 s gives 0.16,
		// which is raised to the 0.3 floor below.
		alpha1 = intenzitetRGB_pocetni - (intenzitetRGB_pocetni - intenzitetRGB_krajnji) * timeOfAnimationFadeIn / 0.25f;

		if (alpha1 < intenzitetRGB_krajnji)
		{
			alpha1 = intenzitetRGB_krajnji;
		}
		// A second floor keeps the value from going negative when the target itself is below 0.
		if (alpha1 < 0.0f)
		{
			alpha1 = 0.0f;
		}

		alpha2 = alpha1;

		if (timeOfAnimationFadeIn > 0.25f)
		{		
			sceneFadeOutFinished = true;		
		}

		pozadina.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		hintHint.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);		
		zoomIn.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);

		score.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		time.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{	

			predmeti[ i ].GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
			// krugZaVaranje circles are faded only in cheat mode and only for items that are
			// sought and not yet found. This is indexed directly by item, not through the slot
			// map. Other circles keep whatever color they had.
			if(cheatCodeOn) 
			{			
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				{
					krugZaVaranje[ i ].GetComponent<Renderer>().material.color =  new Color (alpha1, alpha1, alpha1, alpha2);
				}
			}

		}


		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (var image in images)
		{
			image.color =  new Color (alpha1, alpha1, alpha1, alpha2);
		}		



		for (int i = 0; i < 8; ++i)
		{						
			zvezdicaZaHint[ i ].GetComponent<Renderer>().material.color =  new Color (alpha1, alpha1, alpha1, alpha2);	
		}


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
		{			
			if (cheatCodeOn)
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[ i ].color =  new Color (1.0f, 0.0f, 0.0f, alpha2);
				}
				else
				{
					ispisPredmeta[ i ].color =  new Color (1.0f, 1.0f, 1.0f, alpha2);
				}
			}
			else
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[ i ].color =  new Color (0.0f, 0.0f, 0.0f, 0.0f);
				}
				else
				{	
					ispisPredmeta[ i ].color =  new Color (1.0f, 1.0f, 1.0f, alpha2);
				}
			}	

		}		

		textScore.color = new Color (1.0f, 1.0f, 1.0f, alpha2);
		textTime.color = new Color (1.0f, 1.0f, 1.0f, alpha2);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{						
			prikazPoena[ i ].GetComponent<Renderer>().material.color =  new Color (alpha1, alpha1, alpha1, alpha2);
		}

		// Fixed count of 3000: prikazZvezdicaPoen and ZVEZDICA_POEN_ALPHA must each have at least
		// 3000 entries. Each entry's alpha is weighted by its own table value.
		for (int i = 0; i < 3000; ++i)
		{						
			prikazZvezdicaPoen[ i ].GetComponent<Renderer>().material.color =  new Color (alpha1, alpha1, alpha1, alpha2 * ZVEZDICA_POEN_ALPHA[i]);
		}

		// Overwrites the hint-star colors set above, so each star ends the frame at the fade value
		// times its alphaZvezdiceZaHint weight.
		for (int i = 0; i < 8; ++i)
		{						
			float tempFade = alpha2 * alphaZvezdiceZaHint[i];
			zvezdicaZaHint[ i ].GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, tempFade);	
		}

		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (alpha1, alpha1, alpha1, alpha2);

		return sceneFadeOutFinished;
	}

	/// <summary>
	/// Sets up a round. It loads the timed or relaxed mode, then either restores saved progress or
	/// resets score, stars and time and chooses the sought items. After that it fills the label
	/// slots, builds nizIndexaDaLiSeTraziDatiPredmet, writes the time and score texts, and resets
	/// item transforms. The slot-filling steps need exactly UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE
	/// items flagged 1, whether the flags were loaded or chosen here, or the slot arrays overrun or
	/// stay partly stale.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
	{
		// deklaracija promenljive
		bool cheatCodeOn = cheatOn;
		int cheatCodeOnSwitch = cheatOnSwitch;
		int indexNizaDaIhNePonavljam;
		int[] pomNizZaDaLiSeIhNePonavlja;
		int indexDatogPredmeta;
		bool datiPredmetDaLiSeNePonavlja;
		int brojacIspisa;
		int minuti;
		int sekunde;
		int[] nizCifriSekundi;
		int[] nizCifriMinuta;



		// The mode is read first because the time text at the end depends on
		// currentPlayerTimedRelaxedMode.
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);


		if(uzetiSnimljenePodatke)
		{
			// Saved data supplies the sought and found flags, score and time, so none of them are
			// reset on this path.
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
		}
		else
		{

	
			// VISE PUTA KORISCENA SEKVENCA, UZGREDNA STVAR STA CE SE RESETUJE
			if(!cheatCodeOn)
			{
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
				brojZvezdica = 0;
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

				indexNizaDaIhNePonavljam = 0;
				pomNizZaDaLiSeIhNePonavlja	=	new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
				{
					// -100 marks an empty slot. The integer Random.Range call below returns values
					// from 0 to UKUPAN_BROJ_PREDMETA − 1, so an empty slot can never match a drawn
					// index.
					pomNizZaDaLiSeIhNePonavlja[i] = -100;
				}
	


				// Rejection sampling: draw an item index and keep it only if no slot already holds
				// it. For example, with slots {4, -100, …}, drawing 4 again is discarded and
				// redrawn. The loop ends only if UKUPAN_BROJ_PREDMETA is at least
				// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
				while(indexNizaDaIhNePonavljam < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
				{
					indexDatogPredmeta = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);


					datiPredmetDaLiSeNePonavlja = true;  // on nije isti kad je jednak -100;

					for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++j)
					{
						if(pomNizZaDaLiSeIhNePonavlja[j] == indexDatogPredmeta) 
						{
							datiPredmetDaLiSeNePonavlja = false;
						}
					}	


					if(datiPredmetDaLiSeNePonavlja)
					{						
						pomNizZaDaLiSeIhNePonavlja[indexNizaDaIhNePonavljam] = indexDatogPredmeta;	// ubacuj i tipa u temp niz ali samo one koji se ne
						// ponavljaju...
						indexNizaDaIhNePonavljam++;	
					}

				}

				// Converts the chosen indices into per-item flags and clears every found flag, so
				// draw order is lost and only membership is kept.
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
				{
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;		// snimanje kog je indexa sa 1, a 0 za one koji se ne traze
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
					for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++j)
					{
						if(i == pomNizZaDaLiSeIhNePonavlja[j]) 
						{
							currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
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

				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
				{
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;		// snimanje kog je indexa sa 1, a 0 za one koji se ne traze
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
				}

				// Cheat path: picks a fixed consecutive block of items instead of a random set.
				// Switch 0 takes items 0 to UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE − 1, and switch 1
				// the next block of the same size. The block end must not pass
				// UKUPAN_BROJ_PREDMETA.
				for (int i = cheatCodeOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatCodeOnSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
				{						
					currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
				}
			}			
		}		


		brojacIspisa = 0;
		// Walks items in index order, so the k-th sought item by index fills label slot k, with
		// text from imenaSvihPredmeta and position from the slot's coordinate tables.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)	// redni broj = imena svih predmeta koji se u ovom blagoslovenom inventaru nalaze...
			{
				ispisPredmeta[brojacIspisa].text = imenaSvihPredmeta[i];
				ispisPredmeta[brojacIspisa].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacIspisa], TEXT_PREDMETA_KOORDINATA_Y[brojacIspisa], 0);
				ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacIspisa], 1.0f, 1.0f);
				brojacIspisa = brojacIspisa + 1;	
			}
		}

		brojacIspisa = 0;
		// Builds the slot-to-item map in the same index order, so slot k's label and
		// nizIndexaDaLiSeTraziDatiPredmet[k] always refer to the same item.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				nizIndexaDaLiSeTraziDatiPredmet[brojacIspisa] = i;
				brojacIspisa = brojacIspisa + 1;
			}
		}


		if(currentPlayerTimedRelaxedMode == 1)	// RELAXED MODE
		{
			textTime.text = "  RELAXED";
		}
		else	// TIMED MODE, POKRECE SE TAJMER :)
		{
			// Remaining time is split into quotient and remainder by UKUPAN_BROJ_PREDMETA. Each
			// part is then split into a low digit (modulo) and a high digit (quotient) by
			// UKUPAN_BROJ_REDOVA_U_MENIJU.
			minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
			sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;

			nizCifriSekundi = new int[2] 
			{sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU, 
				sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU};

			nizCifriMinuta = new int[2] 
			{minuti % UKUPAN_BROJ_REDOVA_U_MENIJU, 
				minuti / UKUPAN_BROJ_REDOVA_U_MENIJU};

			textTime.text = "Time:   ";
			// Index 1 holds the high digit, so counting down prints it first and always gives two
			// characters per field.
			for (int i = 1; i >= 0; --i)	// polje od dva mesta...
			{
				textTime.text += Convert.ToString(nizCifriMinuta[i]);
			}

			textTime.text += ":";

			for (int i = 1; i >= 0; --i)	// polje od dva mesta...
			{
				textTime.text += Convert.ToString(nizCifriSekundi[i]);
			}
		}				

		textScore.text = Convert.ToString(currentPlayerBrojPoena);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			// Every item, sought or not, goes back to the current zoom scale with no rotation.
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
		}
	}



	/// <summary>
	/// Cheat restart in place. It always uses the consecutive block chosen by cheatOnSwitch, never
	/// loads saved data, and shows the labels at full opacity at once rather than through a fade.
	/// It also hides point popups, rescales them and resets the score, stars and time. Items and
	/// circles are then re-enabled to match the fresh flags.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch)
	{
		int cheatCodeOnSwitch = cheatOnSwitch;
		int brojacIspisa;
		int minuti;
		int sekunde;
		int[] nizCifriSekundi;
		int[] nizCifriMinuta;



		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

		// resize-uj prikaz poena koji poseduje igrac
		textScore.fontSize = 40;
		textTime.fontSize = 40;		

		// sakrij prikaz poena
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{	
			// Popups are rescaled to the current zoom value before being hidden, so they come back
			// at the right size when shown again.
			prikazPoena[ i ].transform.localScale = new Vector3(  vrednostZumiranja, vrednostZumiranja ,1.0f);
			prikazPoena[ i ].SetActive(false);
		}
		for (int i = 0; i < 3000; ++i)
		{	
			prikazZvezdicaPoen[ i ].transform.localScale = new Vector3(  vrednostZumiranja, vrednostZumiranja ,1.0f);
			prikazZvezdicaPoen[ i ].SetActive(false);
		}


		// resetuj zvezdice
		currentPlayerBrojPoena = 0;
		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica = 0;
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			currentPlayerDaLiSeTraziDatiPredmet[i] = 0;		// snimanje kog je indexa sa 1, a 0 za one koji se ne traze
			currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
		}

		// Same block rule as in LevelOdaberiKojiPredmetiSeTraze: switch s flags items s × N to (s
		// + 1) × N − 1, where N is UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
		for (int i = cheatCodeOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatCodeOnSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
		{						
			currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
		}

		brojacIspisa = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)	// redni broj = imena svih predmeta koji se u ovom blagoslovenom inventaru nalaze...
			{
				ispisPredmeta[brojacIspisa].text = imenaSvihPredmeta[i];
				ispisPredmeta[brojacIspisa].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacIspisa], TEXT_PREDMETA_KOORDINATA_Y[brojacIspisa], 0);
				ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacIspisa], 1.0f, 1.0f);
				// Labels are set opaque white directly; the cheat red for found items is not
				// applied here, because every found flag was just cleared.
				ispisPredmeta[brojacIspisa].color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
				brojacIspisa = brojacIspisa + 1;	
			}

		}

		brojacIspisa = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				nizIndexaDaLiSeTraziDatiPredmet[brojacIspisa] = i;
				brojacIspisa = brojacIspisa + 1;
			}
		}		


		if(currentPlayerTimedRelaxedMode == 1)	// RELAXED MODE
		{
			textTime.text = "  RELAXED";
		}
		else	// TIMED MODE, POKRECE SE TAJMER :)
		{
			minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
			sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;

			nizCifriSekundi = new int[2] 
			{sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU, 
				sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU};

			nizCifriMinuta = new int[2] 
			{minuti % UKUPAN_BROJ_REDOVA_U_MENIJU, 
				minuti / UKUPAN_BROJ_REDOVA_U_MENIJU};

			textTime.text = "Time:   ";
			for (int i = 1; i >= 0; --i)	// polje od dva mesta...
			{
				textTime.text += Convert.ToString(nizCifriMinuta[i]);
			}

			textTime.text += ":";

			for (int i = 1; i >= 0; --i)	// polje od dva mesta...
			{
				textTime.text += Convert.ToString(nizCifriSekundi[i]);
			}
		}				

		textScore.text = Convert.ToString(currentPlayerBrojPoena);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);

			// Found flags were all cleared above, so this activates every item.
			if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				predmeti[i].SetActive(true);
			}
			else
			{
				predmeti[i].SetActive(false);
			}
		}

		// REGENERACIJA KRUGOVA
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			// After the reset, a circle is active exactly for the items in the chosen block.
			if( (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) )
			{
				krugZaVaranje[i].SetActive(true);
			}
			else
			{
				krugZaVaranje[i].SetActive(false);
			}

		}


	}

	/// <summary>
	/// Returns true when the cursor object is a sought, unfound item, the back button, the zoom
	/// button, or the hint button with a hint available and its charge full. While over a button,
	/// it sets that button's sprite to its index-1 entry and the other two to index 0. When the
	/// cursor is over anything else, sprites are left as they are.
	/// </summary>
	public bool MouseOver(GameObject objekatPodKursorom)
	{
		int pomeraj = 0;
		if(zumiranjeUkljuceno) 
		{
			// When zoom is on, the zoom button uses the second pair of entries in mustraZoomIn,
			// indices 2 and 3, instead of 0 and 1.
			pomeraj = 2;
		}
		bool ret = false;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			// Found items and items not being sought do not count, even if they are still under
			// the cursor.
			if((predmeti[i] == objekatPodKursorom) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				ret = true;
			}
		}

		if(backToMainMenu == objekatPodKursorom)
		{
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + pomeraj].GetComponent<SpriteRenderer>().sprite;			
			ret = true;
		}
		if(zoomIn == objekatPodKursorom)
		{
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[1 + pomeraj].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			ret = true;
		}
		// If the room has no hint, hovering the hint button changes nothing and leaves ret false.
		if((hintHint == objekatPodKursorom) && (DaLiPostojiHintUProstoriji()))
		{
			// Before the charge time reaches UKUPNO_VREME_PUNJENJA_HINT, the hint sprite is left
			// unchanged and the hover is not reported, though the other two buttons are still
			// reset.
			if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
			{
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				ret = true;
			}
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + pomeraj].GetComponent<SpriteRenderer>().sprite;			
		}

		return ret;
	}


}
