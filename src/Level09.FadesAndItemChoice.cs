/*
 * Controls the level's visual transitions and the setup of which items the player must find.
 * LevelZatamni blanks the scene at once. The fade methods are called once per frame; each advances
 * the shared timer timeOfAnimationFadeIn and returns true when its fade is done, and none of them
 * resets that timer. The item-choice methods set the per-item sought and found flags, write names
 * into the ispisPredmeta slots and record in nizIndexaDaLiSeTraziDatiPredmet which item each slot
 * shows, and the fades use that record to colour found names. MouseOver reports whether the object
 * under the pointer reacts and swaps the three buttons' sprites.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class Level09 : MonoBehaviour
{
	/// <summary>
	/// Sets every HUD renderer, hint image, item, cheat circle, name text, hint star and score/time
	/// text to transparent black in one call, so a following fade-in starts from nothing.
	/// prikazPoena and the two butterfly renderers are left as they are.
	/// </summary>
	public void LevelZatamni()
	{
		pozadina	.GetComponent<Renderer>().material.color			= new Color(0.0f,	0.0f,	0.0f,	0.0f);
		podlogaZaHint.GetComponent<Renderer>().material.color			= new Color(0.0f,	0.0f,	0.0f,	0.0f);
		hintHint	.GetComponent<Renderer>().material.color			= new Color(0.0f,	0.0f,	0.0f,	0.0f);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color	= new Color(0.0f,	0.0f,	0.0f,	0.0f);
		zoomIn		.GetComponent<Renderer>().material.color			= new Color(0.0f,	0.0f,	0.0f,	0.0f);
		backToMainMenu.GetComponent<Renderer>().material.color			= new Color(0.0f,	0.0f,	0.0f,	0.0f);
		score		.GetComponent<Renderer>().material.color			= new Color(0.0f,	0.0f,	0.0f,	0.0f);
		time		.GetComponent<Renderer>().material.color			= new Color(0.0f,	0.0f,	0.0f,	0.0f);
		// Re-reads the child Image components into the shared images field on each call, so images
		// added under slikaZaHint since the last call are included.
		images 		= slikaZaHint.GetComponentsInChildren<Image>();
		foreach(Image image in images)
		{
			image.color = new Color(0.0f,	0.0f,	0.0f,	0.0f);
		}
		// These two loops cover every item index, while the name loop below covers only the
		// sought-name slots.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color				= new Color(0.0f,	0.0f,	0.0f,	0.0f);
		}
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].GetComponent<Renderer>().material.color		= new Color(0.0f,	0.0f,	0.0f,	0.0f);
		}
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			ispisPredmeta[i].color											= new Color(0.0f,	0.0f,	0.0f,	0.0f);
		}
		// The hint-star arrays are indexed 0 to 7 here, so they need at least eight entries.
		for(int j = 0; j < 8; j++)
		{
			zvezdicaZaHint[j].GetComponent<Renderer>().material.color		= new Color(0.0f,	0.0f,	0.0f,	0.0f); 
		}
		textScore.color														= new Color(0.0f,	0.0f,	0.0f,	0.0f);
		textTime.color														= new Color(0.0f,	0.0f,	0.0f,	0.0f);
	}



	/// <summary>
	/// Called once per frame. Each call adds Time.deltaTime to the shared timeOfAnimationFadeIn and
	/// recomputes one brightness from it, so the fade begins from whatever value that timer holds
	/// on the first call. Returns true on the first frame after the timer passes 0.25.
	/// </summary>
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
	{
		bool			daLiJeCheatUkljucen	= cheatOn;
		bool			daLiJeFadeGotov     = false;
		float 			vrednostVidljivosti;
		float 			alfaVrednostVidljivosti;
		float 			pocetnavrednost     = pocetnaVrednost;
		float 			krajnjavrednost     = krajnjaVrednost;
		


		
		timeOfAnimationFadeIn += Time.deltaTime;
		
		// Linear interpolation over 0.25 of timer: with pocetnaVrednost 0, krajnjaVrednost 1 and a
		// timer of 0.1, the value is 0 + 1*0.1/0.25 = 0.4. Only the upper bound 1 is clamped, so
		// nothing limits the value from below.
		vrednostVidljivosti = pocetnavrednost + (krajnjavrednost-pocetnavrednost)*timeOfAnimationFadeIn/(0.25f);
		if(vrednostVidljivosti>1.0F) vrednostVidljivosti = 1.0F;
		// The same value is used as RGB and as alpha, so elements brighten from black as they
		// become opaque; the score and time texts instead keep white RGB and take only the alpha.
		alfaVrednostVidljivosti = vrednostVidljivosti;
		
		// Completion is judged on the raw timer, not the clamped value, so even a fade that
		// reaches its end value early reports done only after 0.25.
		if(timeOfAnimationFadeIn>0.25f)
		{
			daLiJeFadeGotov		= true;
		}
		
		
		pozadina.GetComponent<Renderer>().material.color			= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		podlogaZaHint.GetComponent<Renderer>().material.color		= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		hintHint.GetComponent<Renderer>().material.color			= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color	= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		zoomIn.GetComponent<Renderer>().material.color				= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		backToMainMenu.GetComponent<Renderer>().material.color		= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		score.GetComponent<Renderer>().material.color				= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		time.GetComponent<Renderer>().material.color				= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color			= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
			krugZaVaranje[i].GetComponent<Renderer>().material.color	= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);

		}
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach(Image image in images)
		{
			image.color = new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		}
		textScore.color												= new Color(1.0f,	1.0f,	1.0f,	alfaVrednostVidljivosti);
		textTime.color												= new Color(1.0f,	1.0f,	1.0f,	alfaVrednostVidljivosti);
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].GetComponent<Renderer>().material.color		= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		}
		for(int j = 0; j < 8; j++)
		{
			// Each star's stored alpha scales the fade alpha: a star stored at 0.5 reaches only
			// 0.5 when the fade is at 1.
			float alphaZvezdice  =  alfaVrednostVidljivosti * alphaZvezdiceZaHint[j];
			zvezdicaZaHint[j].GetComponent<Renderer>().material.color	= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alphaZvezdice);
		}
		
		// Slot i shows the item whose index is nizIndexaDaLiSeTraziDatiPredmet[i], so the found
		// flag is read through that map. With the cheat on, found names turn red and keep fading
		// in; with it off, found names are made fully transparent at once and only unfound names
		// fade in white.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			if(daLiJeCheatUkljucen == true)
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color													= new Color(1.0f,	0.0f,	0.0f,	alfaVrednostVidljivosti);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],		1.0f,		1.0f); // nece da se animira ovaj 1.0f, odma se podesi na tu vrednost
				}
				else
				{
					ispisPredmeta[i].color													= new Color(1.0f,	1.0f,	1.0f,	alfaVrednostVidljivosti);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],		1.0f,		1.0f); // nece da se animira ovaj 1.0f, odma se podesi na tu vrednost
				}
			}
			else
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color													= new Color(0.0f,	0.0f,	0.0f,	0.0f);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],		1.0f,		1.0f); // nece da se animira ovaj 1.0f, odma se podesi na tu vrednost
				}
				else
				{
				ispisPredmeta[i].color														= new Color(1.0f,	1.0f,	1.0f,	alfaVrednostVidljivosti);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],		1.0f,		1.0f); // nece da se animira ovaj 1.0f, odma se podesi na tu vrednost
				}
			}
		}
		zanimacijaLeptir.GetComponent<Renderer>().material.color				= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color			= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		return daLiJeFadeGotov;
	}
	/// <summary>
	/// Same per-frame fade as LevelFadeInAll with a fixed range of 0 to 1 (value = timer / 0.25,
	/// clamped at 1), but the name texts are not touched and are left for LevelFadeInImenaPredmeta.
	/// Example: a timer of 0.3 gives 1.2, clamped to 1, and the method returns true.
	/// </summary>
	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
	{
		bool			daLiJeFadeGotov     = false;
		
		float 			vrednostVidljivosti;
		float 			alfaVrednostVidljivosti;
		

		timeOfAnimationFadeIn += Time.deltaTime;
		
		vrednostVidljivosti = (timeOfAnimationFadeIn / (0.25f));
		if(vrednostVidljivosti>1.0F) vrednostVidljivosti = 1.0F;
		alfaVrednostVidljivosti = vrednostVidljivosti;
		
		if(timeOfAnimationFadeIn>0.25f)
		{
			daLiJeFadeGotov     = true;
		}
		
		
		pozadina.GetComponent<Renderer>().material.color			= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		podlogaZaHint.GetComponent<Renderer>().material.color		= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		hintHint.GetComponent<Renderer>().material.color			= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color	= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		zoomIn.GetComponent<Renderer>().material.color				= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		backToMainMenu.GetComponent<Renderer>().material.color		= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		score.GetComponent<Renderer>().material.color				= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		time.GetComponent<Renderer>().material.color				= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color			= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
			krugZaVaranje[i].GetComponent<Renderer>().material.color	= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);

		}
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach(Image image in images)
		{
			image.color = new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		}
		textScore.color												= new Color(1.0f,	1.0f,	1.0f,	alfaVrednostVidljivosti);
		textTime.color												= new Color(1.0f,	1.0f,	1.0f,	alfaVrednostVidljivosti);
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].GetComponent<Renderer>().material.color		= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		}
		for(int j = 0; j < 8; j++)
		{
			float alphaZvezdice  =  alfaVrednostVidljivosti * alphaZvezdiceZaHint[j];
			zvezdicaZaHint[j].GetComponent<Renderer>().material.color	= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alphaZvezdice);
		}
		

		zanimacijaLeptir.GetComponent<Renderer>().material.color			= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color		= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		return daLiJeFadeGotov;
	}
	/// <summary>
	/// Fades the name texts in one after another. Slot i starts KASNJENJE_ISPISA_SLEDECEG_PREDMETA
	/// later than slot i-1, and each slot also grows and then settles in scale. Besides the shared
	/// timer, the method advances the per-slot timers timeZaIspisImenaPredmeta and never resets
	/// them, so the stagger assumes both start at zero. Returns true once the shared timer exceeds
	/// 1.8000001.
	/// </summary>
	public bool LevelFadeInImenaPredmeta(bool cheatOn)
	{
		bool			daLiJeFadeGotov     = false;
		bool			daLiJeCheatUkljucen	= cheatOn;
		
		
		// These working arrays are allocated fresh on every frame; only the per-slot timers carry
		// state between calls.
		float[] 		vrednostVidljivostiImenaPredmeta 		= new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] 		alfaVrednostVidljivostiImenaPredmeta 	= new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] 		vrednostPojedinacnogUvecanja 	= new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

		timeOfAnimationFadeIn += Time.deltaTime;
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			// A slot's own timer starts advancing on the first frame when the shared timer has
			// reached i times the delay, so slot 0 advances from the first call.
			if((timeOfAnimationFadeIn - i*KASNJENJE_ISPISA_SLEDECEG_PREDMETA)>=0.0f)
			{
				timeZaIspisImenaPredmeta[i] = timeZaIspisImenaPredmeta[i] + Time.deltaTime;
			}
		}
		for(int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
		{
			// Alpha for slot j with shared timer t is (t - j*delay) /
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, clamped to 0..1. Before the slot's
			// delay is reached the result is negative, and the clamp keeps that name invisible.
			vrednostVidljivostiImenaPredmeta[j] = (timeOfAnimationFadeIn - (j*KASNJENJE_ISPISA_SLEDECEG_PREDMETA)) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA; // nakon kasnjenja pojavljivanja novog predmeta, izraz kada je 0 ili veci od nule, gubi smisao
			if(vrednostVidljivostiImenaPredmeta[j] < 0.0f)
			{
				vrednostVidljivostiImenaPredmeta[j] =0.0f;
			}
			if(vrednostVidljivostiImenaPredmeta[j]>1.0f)
			{
				vrednostVidljivostiImenaPredmeta[j] = 1.0f;
			}
			
			alfaVrednostVidljivostiImenaPredmeta[j] = vrednostVidljivostiImenaPredmeta[j];
		}
		
		// The done flag depends only on the shared timer, not on the slot count or the delay
		// constants.
		if(timeOfAnimationFadeIn > 1.8000001f)
		{
			daLiJeFadeGotov		= true; 
		}
		
		for(int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
		{
			vrednostPojedinacnogUvecanja[j] = 1.0f;
		}
		// The scale factor comes from the slot's own timer ts. During the first 0.72 it rises as
		// 0.8 + 0.5*ts/UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, so ts = 0 gives 0.8. After
		// that it falls from UVECANJE_ZVEZDICE123 by 0.10 for every 0.39999998 times that constant
		// of further time, and never drops below 1.
		for(int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
		{
			if(timeZaIspisImenaPredmeta[j] < 0.72f)
			{
				vrednostPojedinacnogUvecanja[j] = 0.8f + (0.5f)*timeZaIspisImenaPredmeta[j]/UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
				
			}
			else
			{
				vrednostPojedinacnogUvecanja[j] = UVECANJE_ZVEZDICE123 - (0.10f)*(timeZaIspisImenaPredmeta[j] - 0.72f)/0.39999998f/UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
				if(vrednostPojedinacnogUvecanja[j] < 1.0f)
				{
					vrednostPojedinacnogUvecanja[j] = 1.0f;
				}
			}
			
		}
		// On the completion frame every slot is forced back to factor 1, so each name ends at its
		// base width scaleIspisaPredmeta and height 1, whatever stage its pulse had reached.
		if(daLiJeFadeGotov)
		{
			for(int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
			{
				vrednostPojedinacnogUvecanja[j] = 1.0f;
			}
		}
		

		// Same colour rules as in LevelFadeInAll, except that each slot uses its own staggered
		// alpha.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			if(daLiJeCheatUkljucen == true)
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color													= new Color(1.0f,	0.0f,	0.0f,	alfaVrednostVidljivostiImenaPredmeta[i]);
					// The factor scales both axes, and the x axis is also multiplied by the slot's
					// base width.
					ispisPredmeta[i].transform.localScale = new Vector3((vrednostPojedinacnogUvecanja[i] * scaleIspisaPredmeta[i]),	vrednostPojedinacnogUvecanja[i],		1.0f);
				}
				else
				{
					ispisPredmeta[i].color													= new Color(1.0f,	1.0f,	1.0f,	alfaVrednostVidljivostiImenaPredmeta[i]);
					ispisPredmeta[i].transform.localScale = new Vector3((vrednostPojedinacnogUvecanja[i] * scaleIspisaPredmeta[i]),	vrednostPojedinacnogUvecanja[i],		1.0f);		
				}
			}
			else
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color													= new Color(0.0f,	0.0f,	0.0f,	0.0f);
					ispisPredmeta[i].transform.localScale = new Vector3((vrednostPojedinacnogUvecanja[i] * scaleIspisaPredmeta[i]),	vrednostPojedinacnogUvecanja[i],		1.0f);
				}
				else
				{
					ispisPredmeta[i].color													= new Color(1.0f,	1.0f,	1.0f,	alfaVrednostVidljivostiImenaPredmeta[i]);
					ispisPredmeta[i].transform.localScale = new Vector3((vrednostPojedinacnogUvecanja[i] * scaleIspisaPredmeta[i]),	vrednostPojedinacnogUvecanja[i],		1.0f);
				}
			}
		}
		return daLiJeFadeGotov;
	}
	/// <summary>
	/// Per-frame fade from pocetnaVrednostZatamnjenja down to krajnjaVrednostZatamnjenja over 0.25
	/// of the shared timer. It covers the same elements as the fade-ins plus the prikazZvezdicaPoen
	/// markers, and returns true once the timer passes 0.25.
	/// </summary>
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{
		bool			daLiJeCheatUkljucen	= cheatOn;
		bool			daLiJeFadeGotov     = false;

		float 			vrednostVidljivosti;
		float 			alfaVrednostVidljivosti;
		float 			pocetnaVrednostZatamnjivanja     = pocetnaVrednostZatamnjenja;
		float 			krajnjaVrednostZatamnjivanja     = krajnjaVrednostZatamnjenja;
		


		
		timeOfAnimationFadeIn += Time.deltaTime;
		
		// Example: start 1, end 0.2 and a timer of 0.1 give 1 - 0.8*0.1/0.25 = 0.68. At 0.25 the
		// value reaches 0.2, and later frames are clamped there. The second clamp keeps the value
		// at 0 or above even if a negative end is passed.
		vrednostVidljivosti = pocetnaVrednostZatamnjivanja - (pocetnaVrednostZatamnjivanja-krajnjaVrednostZatamnjivanja)*timeOfAnimationFadeIn/(0.25f);
		if(vrednostVidljivosti<krajnjaVrednostZatamnjivanja) vrednostVidljivosti = krajnjaVrednostZatamnjivanja;
		if(vrednostVidljivosti<0.0f) vrednostVidljivosti = 0.0f;
		alfaVrednostVidljivosti = vrednostVidljivosti;
		
		if(timeOfAnimationFadeIn>0.25f)
		{
			daLiJeFadeGotov     = true;
		}
		
		
		pozadina.GetComponent<Renderer>().material.color			= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		podlogaZaHint.GetComponent<Renderer>().material.color		= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		hintHint.GetComponent<Renderer>().material.color			= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color	= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		zoomIn.GetComponent<Renderer>().material.color				= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		backToMainMenu.GetComponent<Renderer>().material.color		= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		score.GetComponent<Renderer>().material.color				= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		time.GetComponent<Renderer>().material.color				= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color			= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
			// Cheat circles fade only when the cheat is on, and only for items that are sought and
			// unfound; here the flags are indexed directly by item. Other circles keep their
			// current colour.
			if(daLiJeCheatUkljucen == true) 
			{
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				{
					krugZaVaranje[i].GetComponent<Renderer>().material.color	= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
				}
			}

		}
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach(Image image in images)
		{
			image.color = new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		}
		// The later star loop in this call writes these same renderers again with each star's
		// stored alpha applied, and that value is the one left at the end of the frame.
		for(int j = 0; j < 8; j++)
		{
			zvezdicaZaHint[j].GetComponent<Renderer>().material.color	= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		}
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			if(daLiJeCheatUkljucen == true)
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color													= new Color(1.0f,	0.0f,	0.0f,	alfaVrednostVidljivosti);
				}
				else
				{
					ispisPredmeta[i].color													= new Color(1.0f,	1.0f,	1.0f,	alfaVrednostVidljivosti);
				}
			}
			else
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
				{
					ispisPredmeta[i].color													= new Color(0.0f,	0.0f,	0.0f,	0.0f);
				}
				else
				{
					ispisPredmeta[i].color													= new Color(1.0f,	1.0f,	1.0f,	alfaVrednostVidljivosti);
				}
			}
		}
		textScore.color												= new Color(1.0f,	1.0f,	1.0f,	alfaVrednostVidljivosti);
		textTime.color												= new Color(1.0f,	1.0f,	1.0f,	alfaVrednostVidljivosti);
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].GetComponent<Renderer>().material.color		= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		}
		// This loop walks a fixed 3000 entries, so prikazZvezdicaPoen and ZVEZDICA_POEN_ALPHA need
		// at least that many. Each marker's alpha is the fade alpha times its entry in
		// ZVEZDICA_POEN_ALPHA.
		for(int i = 0; i < 3000; i++)
		{
			prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti*((float)ZVEZDICA_POEN_ALPHA[i]));
		}
		  
		for(int j = 0; j < 8; j++)
		{
			float alphaZvezdice  =  alfaVrednostVidljivosti * alphaZvezdiceZaHint[j];
			zvezdicaZaHint[j].GetComponent<Renderer>().material.color	= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alphaZvezdice);
		}
		
		zanimacijaLeptir.GetComponent<Renderer>().material.color	= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color	= new Color(vrednostVidljivosti, vrednostVidljivosti, vrednostVidljivosti, alfaVrednostVidljivosti);
		return daLiJeFadeGotov;
	}



	/// <summary>
	/// Prepares a round. It reads the timed/relaxed setting for activePlayerIndex, then either
	/// loads saved progress or resets score, stars and remaining time and picks the sought items.
	/// It then fills the name slots, builds the slot-to-item map the fades read, refreshes the time
	/// and score texts and resets item transforms. With saved data, the counters are left as
	/// loaded.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
	{
		bool			daLiJeCheatUkljucen	= cheatOn;
		int 			cheatOnSwitchLocal = cheatOnSwitch;
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
		if(uzetiSnimljenePodatke)
		{
			// With saved progress, the sought and found flags come from this load, and the slot
			// filling below uses them.
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
		}
		else
		{
			if(daLiJeCheatUkljucen == false)
			{
				currentPlayerBrojPoena		= 0;
				currentPlayerOsvojenBrojZvezdica	= 0;
				brojZvezdica					= 0;
				currentPlayerPreostaloVreme	= UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				
				
				int brojac = 0;
				// -100 marks an empty pick, so it can never equal an index from Random.Range,
				// which is at least 0.
				int[] odabraniPredmeti				=  new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
				{
					odabraniPredmeti[i] = -100;
				}
				// Rejection sampling draws an index in 0..UKUPAN_BROJ_PREDMETA-1 (integer
				// Random.Range excludes its max) and keeps it only if it has not been picked yet,
				// so all picks are distinct. The loop ends only if UKUPAN_BROJ_PREDMETA is at
				// least UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
				while(brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
				{
					int broj 		    = Random.Range(0, UKUPAN_BROJ_PREDMETA);
					bool dozvoljenoJeUbacivanjeBroja = true;

					for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
					{
						if(odabraniPredmeti[i] == broj) dozvoljenoJeUbacivanjeBroja = false;
					} 
					if(dozvoljenoJeUbacivanjeBroja == true)
					{
						odabraniPredmeti[brojac] = broj;

						brojac++;
					}
				}
				
				// Turns the pick list into per-item flags and clears all found flags. Pick order
				// is lost here, because later steps walk items by index.
				for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
					for(int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
					{
						if(i == odabraniPredmeti[j])
						{
							currentPlayerDaLiSeTraziDatiPredmet[i] = 1; // 1 je TRUE
						}
					}
				}
			}
			else if(daLiJeCheatUkljucen == true)
			{
				currentPlayerBrojPoena		= 0;
				currentPlayerOsvojenBrojZvezdica	= 0;
				brojZvezdica					= 0;
				currentPlayerPreostaloVreme	= UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				

				for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;	
				}
				// The cheat picks a fixed consecutive block of items. If
				// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE were 5 and cheatOnSwitch 2, items 10 to 14
				// would be sought. The block must fit inside the flag array.
				for(int i = cheatOnSwitchLocal * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchLocal+1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
				{
				currentPlayerDaLiSeTraziDatiPredmet[i] = 1; // 1 je TRUE
				}
				
			}
		}


		int brojacZaUzimanjeTekstaPredmeta = 0;
		// Fills the name slots in ascending item index, so slot 0 names the lowest-indexed sought
		// item, not the first random pick. The number of set flags must not exceed the slot count;
		// with fresh picks it is exactly that count.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) // jer hoces da mu daas da krene od nule, tako da se ovde gledaju predmeti od nule (sve, dakle, do ukupnog broj predmeta) 
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				ispisPredmeta[brojacZaUzimanjeTekstaPredmeta].text = imenaSvihPredmeta[i];
				ispisPredmeta[brojacZaUzimanjeTekstaPredmeta].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacZaUzimanjeTekstaPredmeta],  TEXT_PREDMETA_KOORDINATA_Y[brojacZaUzimanjeTekstaPredmeta], 0.0f); // OVO SAM RESETOVAO U POSLEDNJIM SITUACIJAMA U UPDATE FUNKCIJI LEVELA
				ispisPredmeta[brojacZaUzimanjeTekstaPredmeta].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacZaUzimanjeTekstaPredmeta],		1.0f,		1.0f); // nece da se animira ovaj 1.0f, odma se podesi na tu vrednost
				brojacZaUzimanjeTekstaPredmeta++;

			}
		}

		/////////////////////////
		brojacZaUzimanjeTekstaPredmeta = 0;
		// Builds the slot-to-item map with the same ascending walk, so slot k and
		// nizIndexaDaLiSeTraziDatiPredmet[k] refer to the same item. The fade methods read found
		// flags through this map.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) // jer hoces da mu daas da krene od nule, tako da se ovde gledaju predmeti od nule (sve, dakle, do ukupnog broj predmeta) 
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				nizIndexaDaLiSeTraziDatiPredmet[brojacZaUzimanjeTekstaPredmeta] = i;


				brojacZaUzimanjeTekstaPredmeta++;
				
			}
		}
		///////////////////////
		if(currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = "  RELAXED";
		}
		else
		{
			// Remaining time is split by integer division and remainder by UKUPAN_BROJ_PREDMETA
			// into two parts. Each part is then split by UKUPAN_BROJ_REDOVA_U_MENIJU into a high
			// and a low digit, printed as two digits, a colon and two digits. A high part that is
			// not a single digit prints as more characters.
			int minuti				    =   currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
			int sekunde			    =   currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
			int jediniceSekundi	    =   sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int desetineSekundi	    =   sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
			int jediniceMinuta	    =   minuti   % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int desetineMinuta  =   minuti   / UKUPAN_BROJ_REDOVA_U_MENIJU;
			textTime.text = "Time:   " + System.Convert.ToString(desetineMinuta) + System.Convert.ToString(jediniceMinuta) + ":" + System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi);
		}

		textScore.text   = System.Convert.ToString(currentPlayerBrojPoena);

		// Resets every item to the current zoom scale and zero rotation.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			predmeti[i].transform.localEulerAngles = new Vector3(0.0f,0.0f,0.0f);
			
			
		}

	}

	/// <summary>
	/// Restarts the round with the cheat block of items, regardless of saved data. It reads the
	/// timed/relaxed setting, sets both HUD texts to font size 40, hides and rescales all point
	/// displays and star markers, and clears score, stars, time and flags. It then repeats the
	/// slot, map and HUD text steps of LevelOdaberiKojiPredmetiSeTraze.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch)
	{
		int cheatOnSwitchLocal = cheatOnSwitch;
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
		textScore.fontSize = 40;
		textTime.fontSize = 40;
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			prikazPoena[i].transform.localScale 		= new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazPoena[i].SetActive(false);
		}
		// Walks the same fixed 3000 markers as LevelFadeOut.
		for(int i = 0; i < 3000; i++) 
		{
			prikazZvezdicaPoen[i].transform.localScale 		= new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazZvezdicaPoen[i].SetActive(false);
		}

		currentPlayerBrojPoena		= 0;
		currentPlayerOsvojenBrojZvezdica	= 0;
		brojZvezdica					= 0;
		currentPlayerPreostaloVreme	= UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;	
		}
		// Uses the same consecutive block as the cheat branch of LevelOdaberiKojiPredmetiSeTraze;
		// the found flags were all just cleared.
		for(int i = cheatOnSwitchLocal * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchLocal+1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
        	currentPlayerDaLiSeTraziDatiPredmet[i] = 1; // 1 je TRUE
		}
		

		int brojacZaUzimanjeTekstaPredmeta = 0;
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) // jer hoces da mu daas da krene od nule, tako da se ovde gledaju predmeti od nule (sve, dakle, do ukupnog broj predmeta) 
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				ispisPredmeta[brojacZaUzimanjeTekstaPredmeta].text = imenaSvihPredmeta[i];


				ispisPredmeta[brojacZaUzimanjeTekstaPredmeta].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacZaUzimanjeTekstaPredmeta],  TEXT_PREDMETA_KOORDINATA_Y[brojacZaUzimanjeTekstaPredmeta], 0.0f); // OVO SAM RESETOVAO U POSLEDNJIM SITUACIJAMA U UPDATE FUNKCIJI LEVELA
				ispisPredmeta[brojacZaUzimanjeTekstaPredmeta].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacZaUzimanjeTekstaPredmeta],		1.0f,		1.0f); // nece da se animira ovaj 1.0f, odma se podesi na tu vrednost
				// Without this, a slot left transparent or red by a fade keeps that colour until a
				// fade paints it again.
				ispisPredmeta[brojacZaUzimanjeTekstaPredmeta].color	= new Color(1.0f,	1.0f,	1.0f,	1.0f);  // RESETOVANJE BOJE ISPISA PREDMETA
				brojacZaUzimanjeTekstaPredmeta++;
				
			}
		}



		/////////////////////////
		brojacZaUzimanjeTekstaPredmeta = 0;
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) // jer hoces da mu daas da krene od nule, tako da se ovde gledaju predmeti od nule (sve, dakle, do ukupnog broj predmeta) 
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				nizIndexaDaLiSeTraziDatiPredmet[brojacZaUzimanjeTekstaPredmeta] = i;


				brojacZaUzimanjeTekstaPredmeta++;
				
			}
		}
		///////////////////////



		if(currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = "  RELAXED";
		}
		else
		{
			int minuti				    =   currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
			int sekunde			    =   currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
			int jediniceSekundi	    =   sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int desetineSekundi	    =   sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
			int jediniceMinuta	    =   minuti   % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int desetineMinuta  =   minuti   / UKUPAN_BROJ_REDOVA_U_MENIJU;
			textTime.text = "Time:   " + System.Convert.ToString(desetineMinuta) + System.Convert.ToString(jediniceMinuta) + ":" + System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi);
		}

		textScore.text   = System.Convert.ToString(currentPlayerBrojPoena);

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localScale 			= new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			predmeti[i].transform.localEulerAngles 		= new Vector3(0.0f,0.0f,0.0f); 
			// The found flags were cleared above, so every item is activated here, and the next
			// loop gives every sought item its cheat circle while hiding the rest.
			if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				predmeti[i].SetActive(true);
			}
			else
			{
				predmeti[i].SetActive(false);
			}
		}
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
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
	/// Returns true when objekatPodKursorom is a sought, unfound item or a button that reacted. A button under the
	/// pointer gets its highlighted sprite and the other buttons are reset to normal.
	/// </summary>
	public bool MouseOver(GameObject objekatPodKursorom)
	{
		
		// With zoom on, mustraZoomIn is read two entries further on, so it holds two sprite pairs.
		// In each pair the first entry is the normal look and the second the highlighted one, as
		// with mustraBackToMainMenu and mustraHint.
		int pomeraj				= 0;
		if(zumiranjeUkljuceno) 
			{
				pomeraj = 2;
			}
		bool ret				= false;
		
		// An item counts only while it is sought and unfound, and hovering it leaves all button
		// sprites unchanged.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if((predmeti[i] == objekatPodKursorom) && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) 
			{
				ret =  true;
			}
		}
		// Hovering the back button highlights it and restores the hint and zoom buttons to normal,
		// with the zoom pair chosen by pomeraj.
		if(backToMainMenu == objekatPodKursorom)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite			= mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite			        = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite			        = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;
            ret 										= true;
        }
        if(zoomIn == objekatPodKursorom)
		{
			zoomIn.GetComponent<SpriteRenderer>().sprite			= mustraZoomIn[pomeraj+1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite	= mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite			= mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			ret 										= true;
		}
		// DaLiPostojiHintUProstoriji is called only when the hint button is under the cursor. The
		// hint is highlighted and true returned only once trenutnoVremePunjenjaHint has reached
		// UKUPNO_VREME_PUNJENJA_HINT. Before that, the other two buttons are still reset, but the
		// hint keeps its current sprite and the method returns false.
		if(hintHint == objekatPodKursorom && DaLiPostojiHintUProstoriji())
		{
			if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
			{
				hintHint.GetComponent<SpriteRenderer>().sprite		= mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				ret 									= true;
			}
			backToMainMenu.GetComponent<SpriteRenderer>().sprite	= mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite			= mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;
			
		}
		return ret;

	}
}
