/*
 * Hides, blacks out, fades in and fades out the on-screen elements of the level, and picks which
 * items the player must find. The fade methods are called once per frame; each adds Time.deltaTime
 * to the shared timeOfAnimationFadeIn and returns true once its animation has run its length.
 * Because they all read that one accumulator, SetTimeOfAnimationFadeInToZero has to run before
 * each new fade, or the fade finishes on its first frame. LevelOdaberiKojiPredmetiSeTraze fills
 * currentPlayerDaLiSeTraziDatiPredmet and nizIndexaDaLiSeTraziDatiPredmet, and the fade methods
 * then read both to colour each name label.
 */
using UnityEngine;
using UnityEngine.UI;



public partial class Level03 : MonoBehaviour
{
	//////////////////////////////////////////////////////////////////////////////////////////////
	//*************************     DEAKTIVIRANJE LEVELA     ***********************************//
	//////////////////////////////////////////////////////////////////////////////////////////////
	public void LevelDeaktiviraj()
	{
		// Deactivates every level object, including the dialog backgrounds, their buttons and the
		// star displays, so that a later activation starts from a blank screen.
		pozadina.SetActive(false);
		podlogaZaHint.SetActive(false);
		hintHint.SetActive(false);
		podlogaZaImenaPredmeta.SetActive(false);
		zoomIn.SetActive(false);
		backToMainMenu.SetActive(false);
		score.SetActive(false);
		time.SetActive(false);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].SetActive(false);
			// Sorting order goes back to 1 here, so any raised draw order from earlier play does
			// not carry into the next activation. The hint stars and point displays below are
			// reset the same way.
			predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].SetActive(false);
		}
		slikaZaIspisPredmeta.SetActive(false);
		slikaZaOstaleTextoveULevelu.SetActive(false);
		slikaZaHint.SetActive(false);
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i].SetActive(false) ;
			zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].SetActive(false);
			prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
		}
		// The point-star pool has 3000 entries; LevelFadeOut walks the same count.
		for (int i = 0; i < 3000; i++)
		{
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
		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			zvezdicaScore[i].SetActive(false);
		}
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			zvezdicaTime[i].SetActive(false);
		}
		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		klikUPrazno.SetActive(false);
	}



	/// <summary>
	/// Resets both the global fade clock and the per-label clocks used by LevelFadeInImenaPredmeta.
	/// Call it before starting any fade, since every fade measures its progress from zero.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeIn = 0.0f;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			timeZaIspisImenaPredmeta[i] = 0.0f;
		}
	}



	//////////////////////////////////////////////////////////////////////////////////////////////
	//*************************     LEVEL ZATAMNI     ***********************************//
	//////////////////////////////////////////////////////////////////////////////////////////////
	public void LevelZatamni()
	{
		// Alpha 0 makes each element fully transparent, so the next fade-in starts from invisible
		// instead of popping in at full colour.
		pozadina.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		hintHint.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		zoomIn.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		score.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		time.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		// The Image children are looked up again on each call and stored in the shared images
		// field, which the fade methods also overwrite.
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach(Image childImage in images)
			childImage.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			predmeti[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		for (int i = 0; i < 8; i++)
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		textScore.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		textTime.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
	}



	//////////////////////////////////////////////////////////////////////////////////////////////
	//*************************     LEVEL FADE-IN ALL     ***********************************//
	//////////////////////////////////////////////////////////////////////////////////////////////
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
	{
		bool returnVrednost = false;
		float vrednost;
		float vrednostAlpha;
		float pocetak = pocetnaVrednost;
		float kraj = krajnjaVrednost;
		timeOfAnimationFadeIn += Time.deltaTime;
		// Linear ramp over 0.25 s from pocetnaVrednost towards krajnjaVrednost. For example, going
		// from 0 to 1 after 0.1 s gives 0 + 1 * 0.1 / 0.25 = 0.4. The same value is used for RGB
		// and alpha, so elements brighten from black as they become opaque.
		vrednost = pocetak + (kraj-pocetak) * timeOfAnimationFadeIn / 0.25f;
		// Only the upper bound of 1.0 is enforced here; a colour component above 1 would brighten
		// the sprite.
		if (vrednost > 1.0f)
			vrednost = 1.0f;
		vrednostAlpha = vrednost;
		// The animation reports that it is done on the first frame after 0.25 s have passed. That
		// frame has already drawn the clamped value.
		if (timeOfAnimationFadeIn > 0.25f)
			returnVrednost = true;
		pozadina.GetComponent<Renderer>().material.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		hintHint.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
		zoomIn.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		score.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		time.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		}
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach(Image childImage in images)
			childImage.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
		// Score and time text stay white and fade only in alpha, unlike the sprites, which also
		// darken.
		textScore.color = new Color(1.0f, 1.0f, 1.0f, vrednostAlpha);
		textTime.color = new Color(1.0f, 1.0f, 1.0f, vrednostAlpha);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
		}
		for (int i = 0; i < 8; i++)
		{
			// Each hint star keeps its own alpha from alphaZvezdiceZaHint, scaled by the fade, so
			// stars that are dim stay dim at the same ratio.
			float alpha = vrednostAlpha * alphaZvezdiceZaHint[i];
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, alpha);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			// nizIndexaDaLiSeTraziDatiPredmet maps label slot i to its item index. In cheat mode a
			// found item's name stays visible in red; in normal mode it is fully transparent. The
			// scale set here drops any zoom left by LevelFadeInImenaPredmeta.
			if (cheatOn == true)
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, vrednostAlpha);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, vrednostAlpha);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
			}
			else
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, vrednostAlpha);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
			}
		}
		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha); 
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha); 
		return returnVrednost;
	}



	//////////////////////////////////////////////////////////////////////////////////////////////
	//*************************     LEVEL FADE-IN SVE ELEMENTE OSIM IMENA PREDMETA     ***********************************//
	//////////////////////////////////////////////////////////////////////////////////////////////
	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
	{
		bool returnVrednost = false;
		float vrednost, kraj;
		float vrednostAlpha;
		timeOfAnimationFadeIn += Time.deltaTime;
		// Fixed 0-to-1 ramp: after 0.125 s each element is at 0.5 brightness and alpha.
		kraj = timeOfAnimationFadeIn / 0.25f;
		if (kraj > 1.0f)
			kraj = 1.0f;
		vrednost = kraj;
		vrednostAlpha = vrednost;
		if (timeOfAnimationFadeIn > 0.25f)
			returnVrednost = true;
		pozadina.GetComponent<Renderer>().material.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		hintHint.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
		zoomIn.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		score.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		time.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		}
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach(Image childImage in images)
			childImage.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
		textScore.color = new Color(1.0f, 1.0f, 1.0f, vrednostAlpha);
		textTime.color = new Color(1.0f, 1.0f, 1.0f, vrednostAlpha);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
		}
		for (int i = 0; i < 8; i++)
		{
			float alpha = vrednostAlpha * alphaZvezdiceZaHint[i];
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, alpha);
		}
		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha); 
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha); 
		return returnVrednost;
	}



	//////////////////////////////////////////////////////////////////////////////////////////////
	//*************************     LEVEL FADE-IN IMENA PREDMETA     ***********************************//
	//////////////////////////////////////////////////////////////////////////////////////////////
	public bool LevelFadeInImenaPredmeta(bool cheatOn)
	{
		bool animacijazavrsena = false;
		bool cheatOnLokal = cheatOn;
		float[] vrednost = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] vrednostAlpha = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] zumiranjeIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		timeOfAnimationFadeIn += Time.deltaTime;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			// A label's own clock starts only after its delay of i *
			// KASNJENJE_ISPISA_SLEDECEG_PREDMETA has passed. That clock drives the zoom, while the
			// shared clock drives the alpha.
			if ((timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) >= 0.0f)
			{
				timeZaIspisImenaPredmeta[i] += Time.deltaTime;
			}
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			// Alpha for label i starts at its delay and reaches 1 after
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA. With a delay of 0.1 and a total of
			// 0.5, label 2 starts at t = 0.2, is at 0.4 at t = 0.4 ((0.4 - 0.2) / 0.5), and is
			// opaque from t = 0.7. Negative values before the start are clamped to 0.
			vrednost[i] = (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			if (vrednost[i] < 0.0f)
				vrednost[i] = 0.0f;
			if (vrednost[i] > 1.0f)
				vrednost[i] = 1.0f;
			vrednostAlpha[i] = vrednost[i];
		}
		// The end time is the fade length plus one delay for every label, which is at least the
		// start time of the last label plus its fade length.
		if (timeOfAnimationFadeIn > (UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA + 
			         UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE * KASNJENJE_ISPISA_SLEDECEG_PREDMETA))
		{
			animacijazavrsena = true;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			zumiranjeIspisaPredmeta[i] = 1.0f;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			// For the first 60% of the fade the label grows from 0.8. At the 60% mark, 0.5 * 0.6
			// gives 1.1.
			if (timeZaIspisImenaPredmeta[i] < (UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA * 0.6f))
			{
				zumiranjeIspisaPredmeta[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			}
			else
			{
				// After that the scale falls back from UVECANJE_ZVEZDICE123, and the clamp below
				// keeps it from ever dropping under the normal size of 1.0.
				zumiranjeIspisaPredmeta[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - (UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA * 0.6f))
					                 / (UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA / 3.0f)
					                 / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
				if (zumiranjeIspisaPredmeta[i] < 1.0f)
					zumiranjeIspisaPredmeta[i] = 1.0f;
			}
		}
		// Once the whole sequence is finished, every label is forced back to exactly 1.0. This way
		// no label is left enlarged, whatever its own clock reads.
		if (animacijazavrsena)
		{
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			{
				zumiranjeIspisaPredmeta[i] = 1.0f;
			}
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			if (cheatOnLokal == true)
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, vrednostAlpha[i]);
					// The X axis also carries the label's own horizontal scale from
					// scaleIspisaPredmeta, so the zoom keeps each label's width ratio.
					ispisPredmeta[i].transform.localScale = new Vector3(zumiranjeIspisaPredmeta[i]*scaleIspisaPredmeta[i], zumiranjeIspisaPredmeta[i], 1.0f);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, vrednostAlpha[i]);
					ispisPredmeta[i].transform.localScale = new Vector3(zumiranjeIspisaPredmeta[i]*scaleIspisaPredmeta[i], zumiranjeIspisaPredmeta[i], 1.0f);
				}
			}
			else
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
					ispisPredmeta[i].transform.localScale = new Vector3(zumiranjeIspisaPredmeta[i]*scaleIspisaPredmeta[i], zumiranjeIspisaPredmeta[i], 1.0f);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, vrednostAlpha[i]);
					ispisPredmeta[i].transform.localScale = new Vector3(zumiranjeIspisaPredmeta[i]*scaleIspisaPredmeta[i], zumiranjeIspisaPredmeta[i], 1.0f);
				}
			}
		}
		return animacijazavrsena;
	}



	//////////////////////////////////////////////////////////////////////////////////////////////
	//*************************     LEVEL FADE-OUT     ***********************************//
	//////////////////////////////////////////////////////////////////////////////////////////////
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{
		bool returnVrednost = false;
		float vrednost;
		float vrednostAlpha;
		float pocetak = pocetnaVrednostZatamnjenja;
		float kraj = krajnjaVrednostZatamnjenja;
		timeOfAnimationFadeIn += Time.deltaTime;
		// Linear decrease from the start value. For example, going from 1 to 0.3 after 0.125 s
		// gives 1 - 0.7 * 0.5 = 0.65. The value is held at kraj and never goes below 0.
		vrednost = pocetak - (pocetak - kraj) * timeOfAnimationFadeIn / 0.25f;
		if (vrednost < kraj)
			vrednost = kraj;
		if (vrednost < 0.0f)
			vrednost = 0.0f;
		vrednostAlpha = vrednost;
		if (timeOfAnimationFadeIn > 0.25f)
			returnVrednost = true;
		pozadina.GetComponent<Renderer>().material.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		hintHint.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
		zoomIn.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		score.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		time.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
			// Cheat circles are recoloured only for items that are sought and not yet found. Here
			// the arrays are indexed directly by item index, not through
			// nizIndexaDaLiSeTraziDatiPredmet.
			if ((cheatOn == true) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
			}
		}
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach(Image childImage in images)
			childImage.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
		for (int i = 0; i < 8; i++)
		{
			// The loop further down overwrites this colour with each star's own alpha scale, so
			// that loop sets what is finally shown.
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			if (cheatOn == true)
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, vrednostAlpha);
				}
				else
				{
					ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, vrednostAlpha);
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
					ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, vrednostAlpha);
				}
			}
		}
		textScore.color = new Color(1.0f, 1.0f, 1.0f, vrednostAlpha);
		textTime.color = new Color(1.0f, 1.0f, 1.0f, vrednostAlpha);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednost,vrednost,vrednost,vrednostAlpha);
		}
		for (int i = 0; i < 3000; i++)
		{
			// Every point star in the pool is faded, each scaled by its own ZVEZDICA_POEN_ALPHA
			// entry.
			prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha * ZVEZDICA_POEN_ALPHA[i]);
		}
		for (int i = 0; i < 8; i++)
		{
			float alpha = vrednostAlpha * alphaZvezdiceZaHint[i];
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, alpha);
		}
		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha); 
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha); 
		return returnVrednost;
	}



	//////////////////////////////////////////////////////////////////////////////////////////////
	//*************************     LEVEL ODABERI KOJI PREDMETI SE TRAZE     ***********************************//
	//////////////////////////////////////////////////////////////////////////////////////////////
	public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
	{
		bool cheatOnLokal = cheatOn;
		int cheatOnSwitchLokal = cheatOnSwitch;
		// The timed or relaxed setting is read on every path, because the time text further down
		// depends on currentPlayerTimedRelaxedMode.
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
		if (uzetiSnimljenePodatke == true)
		{
			// The saved-data path restores the sought and found flags, score and time from the
			// file instead of resetting them. The label code below then rebuilds from those flags.
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
		}
		else if (cheatOnLokal == false)
		{
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			int brojac = 0;
			int[] skladistePredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
				skladistePredmeta[i] = -100;
			// Rejection sampling: a draw that is already stored is thrown away and drawn again,
			// which yields distinct items. The loop can only end if UKUPAN_BROJ_PREDMETA is at
			// least UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
			while (brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
			{
				int randomBroj = Random.Range(0, UKUPAN_BROJ_PREDMETA);
				bool novi = true;
				for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
				{
					if (skladistePredmeta[j] == randomBroj)
					{
						novi = false;
					}
				}
				if (novi == true)
				{
					skladistePredmeta[brojac] = randomBroj;
					brojac++;
				}
			} // while
			// Turns the list of drawn indices into per-item flags and clears all found flags for
			// the new round.
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			{
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
				for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
				{
					if (i == skladistePredmeta[j])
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
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			{
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
			}
			// Cheat mode marks a consecutive block of items. For example, with cheatOnSwitch 2 and
			// 5 sought items, items 10 to 14 are sought. (cheatOnSwitch + 1) *
			// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE must not exceed UKUPAN_BROJ_PREDMETA.
			for (int i = cheatOnSwitchLokal * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; 
				i < (cheatOnSwitchLokal+1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; 
				i++)
			{
				currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
			}
		}
		// TEXT PREDMETA, KOJI PREDMETI SE TRAZE
		int brojacZaTextuZaIspisPredmeta = 0;
		// Sought items fill the label slots in ascending item order: the k-th flagged item gets
		// slot k, with its position taken from the coordinate tables. More flagged items than
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE would run past the label array.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				ispisPredmeta[brojacZaTextuZaIspisPredmeta].text = imenaSvihPredmeta[i];
				ispisPredmeta[brojacZaTextuZaIspisPredmeta].transform.localPosition =
					new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacZaTextuZaIspisPredmeta],
						TEXT_PREDMETA_KOORDINATA_Y[brojacZaTextuZaIspisPredmeta], 0.0f);
				ispisPredmeta[brojacZaTextuZaIspisPredmeta].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacZaTextuZaIspisPredmeta], 1.0f, 1.0f);
				brojacZaTextuZaIspisPredmeta++;
			}
		}
		brojacZaTextuZaIspisPredmeta = 0;
		// Builds the slot-to-item map with the same ordering as the loop above, so label k and
		// nizIndexaDaLiSeTraziDatiPredmet[k] always refer to the same item. The fade methods rely
		// on this.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				nizIndexaDaLiSeTraziDatiPredmet[brojacZaTextuZaIspisPredmeta] = i;
				brojacZaTextuZaIspisPredmeta++;
			}
		}
		// PODEŠAVANJE TIMED MODA
		if (currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = "  RELAXED";
		}
		else
		{
			// The remaining time is split into two parts by dividing by UKUPAN_BROJ_PREDMETA. Each
			// part is then split into a units digit and a tens digit with base
			// UKUPAN_BROJ_REDOVA_U_MENIJU, which gives a fixed four-digit "tens units : tens
			// units" text.
			int min = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA; 
			int sek = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA; 
			int jediniceSekundi = sek % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int desetineSekundi = (sek - jediniceSekundi) / UKUPAN_BROJ_REDOVA_U_MENIJU;
			int jediniceMinuta = min % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int desetineMinuta = (min - jediniceMinuta) / UKUPAN_BROJ_REDOVA_U_MENIJU;
			textTime.text = "Time:   " + System.Convert.ToString(desetineMinuta) + System.Convert.ToString(jediniceMinuta) + ":" +
				System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi);
		}
		// DODATNA PODEŠAVANJA
		textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Every item gets the shared vrednostZumiranja scale and zero rotation, so any scaling
			// or rotation left from earlier play is cleared before the round starts.
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
		}
	}
}
