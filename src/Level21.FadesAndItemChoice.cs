/*
 * Runs the level's fades and picks which items the player must find. The fade methods are meant to
 * run once per frame. Each one adds Time.deltaTime to the shared timeOfAnimationFadeIn, turns it
 * into an alpha, writes that alpha into backgrounds, buttons, items, cheat circles, hint stars,
 * texts and the two player animations, and returns true once its time is up. None of them resets
 * the timer, so it has to be zeroed before a fade starts. The two selection methods fill
 * currentPlayerDaLiSeTraziDatiPredmet, place the name texts and build
 * nizIndexaDaLiSeTraziDatiPredmet, which the fades then read to color each name slot by whether
 * its item is found. MouseOver swaps button sprites on hover and reports whether the object under
 * the cursor reacts to a click.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level21 : MonoBehaviour 
{
	/// <summary>
	/// Writes fully transparent black into each listed renderer, image and text, so the fade in
	/// that follows starts from an invisible scene.
	/// </summary>
	public void LevelZatamni()
	{

        // Okidac na pocetku animacije LevelZatamni - podesiti alfe na sve elemente na kojima treba izvrsiti animaciju na nulu   

        pozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0); // Da ostane sve crno u pozadini ispod
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        hintHint.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zoomIn.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        score.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        time.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        // za slike kao decu
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (var image in images)
            image.color = new Color(0, 0, 0, 0);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            // za predmete u prostoriji
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            // za krugove za varanje
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            // za ispis imena predmeta
            ispisPredmeta[i].color = new Color(0, 0, 0, 0);
        // za zvezdice u hintu
        for (int i = 0; i < 8; i++)
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        // za score i time
        textScore.color = new Color(0, 0, 0, 0);
        textTime.color = new Color(0, 0, 0, 0);
    }
	
	
	
	
	
	
	/// <summary>
	/// Goes from pocetnaVrednost to krajnjaVrednost in 0.25 s on the shared timer and returns true
	/// after that. Meanwhile it recolors the scene, and the name texts by found state.
	/// </summary>
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
	{
        bool izvrsenaAnimacijaFadeIn = false;

        // Td je u sekundama koliko se radi ovaj fade in (svuda gde je tekst >>>> 0.25f <<<<<<)
        // A je alfa vrednost - od nule do jedinice 
        // trenutnaAlfa = T0 + (Tk - T0) * trenutniTimer / Td (pocetnaVrednost = T0, krajnjaVrednost = Tk)
        // The same timer is shared by all fade methods in this class, so only one of these fades
        // can run at a time.
        timeOfAnimationFadeIn += Time.deltaTime;
        // Linear interpolation over 0.25 s. Example: T0 = 0, Tk = 1, timer = 0.1 gives 0 + 1 * 0.1
        // / 0.25 = 0.4. At timer = 0.3 the raw value 1.2 is cut to 1 on the next line.
        float trenutnaAlfa = pocetnaVrednost + (krajnjaVrednost - pocetnaVrednost) * timeOfAnimationFadeIn / 0.25f;
        // Only the upper bound is clamped, because this is a fade toward opaque. A target below T0
        // is not held at Tk here.
        if ( trenutnaAlfa > 1) trenutnaAlfa = 1;
        // The same value goes into RGB and alpha below, so sprites come up out of black while they
        // turn opaque.
        float trenutnaAlfaSlike = trenutnaAlfa;
        // The frame that crosses 0.25 s still draws with the clamped alpha and then reports done.
        // The caller can move on to the next phase from the following frame.
        if ( timeOfAnimationFadeIn > 0.25f)
            izvrsenaAnimacijaFadeIn = true;

        // --------------------------------------------------------------------------- ANIMIRANJE + FADE IN ------------------------------------------

        pozadina.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        hintHint.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        zoomIn.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        score.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        time.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        }
        // za slike kao decu
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (var image in images)
            image.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        // za tekst 
        textScore.color = new Color(1f, 1f, 1f, trenutnaAlfaSlike);
        textTime.color = new Color(1f, 1f, 1f, trenutnaAlfaSlike);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);

        // za zvezdice u hintu
        for (int i = 0; i < 8; i++)
        {
            // Each hint star keeps its own alpha factor under the fade. Example:
            // alphaZvezdiceZaHint[i] = 0.5 at fade alpha 0.8 gives 0.4.
            float zeljenaAlfaZvezdiceZaHint = trenutnaAlfaSlike * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, zeljenaAlfaZvezdiceZaHint);
        }
        // za ispis imena predmeta
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
        {
            // With cheating on, every name stays visible: found items in red, the rest in white.
            // With cheating off, found items are hidden and only unfound ones fade in.
            if (cheatOn == true)
            {
                // i is a name slot, not an item index. nizIndexaDaLiSeTraziDatiPredmet maps the
                // slot back to the item whose found flag is checked.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1f, 0f, 0f, trenutnaAlfaSlike);
                    // Scale goes back to the slot's base width with no zoom, which ends any pop
                    // animation from LevelFadeInImenaPredmeta.
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, trenutnaAlfaSlike);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // Zero alpha keeps a found item's name invisible for the whole fade.
                    ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, trenutnaAlfaSlike);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
        }
        // Za playere
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        return izvrsenaAnimacijaFadeIn;
    }

	
	
	
	
	
	
	

    /// <summary>
    /// Same 0.25 s fade in as LevelFadeInAll, always from 0 to 1, but it leaves the name texts
    /// alone so LevelFadeInImenaPredmeta can animate them separately.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        bool izvrsenaAnimacijaFadeIn = false;

        // Td je u sekundama koliko se radi ovaj fade in (svuda gde je tekst >>>> 0.25f <<<<<<)
        // A je alfa vrednost - od nule do jedinice 
        timeOfAnimationFadeIn += Time.deltaTime;
        // Example: timer = 0.05 gives alpha 0.2, and 0.25 gives 1.
        float trenutnaAlfa = timeOfAnimationFadeIn / 0.25f;
        if (trenutnaAlfa > 1) trenutnaAlfa = 1;
        float trenutnaAlfaSlike = trenutnaAlfa;
        if (timeOfAnimationFadeIn > 0.25f)
            izvrsenaAnimacijaFadeIn = true;

        // --------------------------------------------------------------------------- ANIMIRANJE + FADE IN ------------------------------------------

        pozadina.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        hintHint.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        zoomIn.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        score.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        time.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        }
        // za slike kao decu
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (var image in images)
            image.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        // za tekst 
        textScore.color = new Color(1f, 1f, 1f, trenutnaAlfaSlike);
        textTime.color = new Color(1f, 1f, 1f, trenutnaAlfaSlike);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        
        // za zvezdice u hintu
        for (int i = 0; i < 8; i++)
        {
            float zeljenaAlfaZvezdiceZaHint = trenutnaAlfaSlike * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, zeljenaAlfaZvezdiceZaHint);   
        }
        // Za playere
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        return izvrsenaAnimacijaFadeIn;
    }







    /// <summary>
    /// Fades the name texts in one after another, each delayed by
    /// KASNJENJE_ISPISA_SLEDECEG_PREDMETA after the previous slot, with a grow-then-settle scale
    /// pop. It returns true when the shared timer passes 1.8000001 s.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        bool izvrsenaAnimacijaFadeIn = false;
        // These arrays are rebuilt on every call. Only the shared timer and
        // timeZaIspisImenaPredmeta carry state between frames, and neither is reset here.
        float[] trenutnaAlfa = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] trenutnaAlfaSlike = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] vrednostZumiranjaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        // Td je u sekundama koliko se radi ovaj fade in 
        // A je alfa vrednost - od nule do jedinice 

        timeOfAnimationFadeIn += Time.deltaTime;

        // A slot's own timer starts only once the shared timer reaches i times the delay. Slot 0
        // starts at once and slot 3 after three delays. On the crossing frame the full deltaTime
        // is added.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i ++)
           if ((timeOfAnimationFadeIn - (i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA)) >= 0)
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Slot alpha is measured from that slot's start and clamped to 0..1. Before its start
            // the value is negative and becomes 0, so later names stay hidden until their turn.
            trenutnaAlfa[i] = (timeOfAnimationFadeIn - (i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA)) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            if (trenutnaAlfa[i] < 0) trenutnaAlfa[i] = 0;
            if (trenutnaAlfa[i] > 1) trenutnaAlfa[i] = 1;
            trenutnaAlfaSlike[i] = trenutnaAlfa[i];
        }

        // The end point is a fixed 1.8000001 s, not derived from the delay or duration constants.
        // It only matches them if they are set to fit.
        if (timeOfAnimationFadeIn > 1.8000001f)
            izvrsenaAnimacijaFadeIn = true;

        // ZA ANIMACIJU SCALE (od 1,1 ugore) IMENA PREDMETA --------------------

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            vrednostZumiranjaPredmeta[i] = 1;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Growth phase. At slot time 0 the scale is 0.8, and it rises by 0.5 per
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA of slot time until 0.72 s.
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
            {
                vrednostZumiranjaPredmeta[i] = 0.8f + (0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);
            }
            else
            {
                // Settle phase. From UVECANJE_ZVEZDICE123 the scale shrinks by 0.1 per 0.4
                // duration-units of slot time past 0.72 s and is floored at 1, so a name never
                // ends up smaller than normal.
                vrednostZumiranjaPredmeta[i] = UVECANJE_ZVEZDICE123 - (0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);
                if (vrednostZumiranjaPredmeta[i] < 1)
                    vrednostZumiranjaPredmeta[i] = 1;
            }
        }

        // When the animation is over every slot is forced to scale 1, in case one has not settled
        // yet.
        if (izvrsenaAnimacijaFadeIn)
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) vrednostZumiranjaPredmeta[i] = 1; 

        // ------------------------------ FADE IN I ISPIS IMENA PREDMETA ------------------------------
        
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheatOn == true)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1f, 0f, 0f, trenutnaAlfaSlike[i]);
                    // X also carries the slot's base width factor and Y gets the zoom alone, so a
                    // name keeps its own width ratio while it pops.
                    ispisPredmeta[i].transform.localScale = new Vector3((vrednostZumiranjaPredmeta[i] * scaleIspisaPredmeta[i]), vrednostZumiranjaPredmeta[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, trenutnaAlfaSlike[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3((vrednostZumiranjaPredmeta[i] * scaleIspisaPredmeta[i]), vrednostZumiranjaPredmeta[i], 1);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                    ispisPredmeta[i].transform.localScale = new Vector3((vrednostZumiranjaPredmeta[i] * scaleIspisaPredmeta[i]), vrednostZumiranjaPredmeta[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, trenutnaAlfaSlike[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3((vrednostZumiranjaPredmeta[i] * scaleIspisaPredmeta[i]), vrednostZumiranjaPredmeta[i], 1);
                }
            }
        }
        return izvrsenaAnimacijaFadeIn;
    }
	
	
	
	
	
	
	
	
		
	
	
	/// <summary>
	/// Inverse of LevelFadeInAll. It goes from pocetnaVrednostZatamnjenja down to
	/// krajnjaVrednostZatamnjenja in 0.25 s on the same shared timer, and also fades the point
	/// displays and the 3000 star points.
	/// </summary>
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{		
		bool izvrsenaAnimacijaFadeOut = false;
		
        timeOfAnimationFadeIn += Time.deltaTime;
        float pocetnaVrednost = pocetnaVrednostZatamnjenja;
        float krajnjaVrednost = krajnjaVrednostZatamnjenja;

        // Example: T0 = 1, Tk = 0.3, timer = 0.125 gives 1 - 0.7 * 0.5 = 0.65. At 0.25 s it
        // reaches 0.3.
        float trenutnaAlfa = pocetnaVrednost - (pocetnaVrednost - krajnjaVrednost) * timeOfAnimationFadeIn / 0.25f;
        // The value is held at the target and never below 0, so a long frame or an overrunning
        // timer cannot push the alpha negative.
        if (trenutnaAlfa < krajnjaVrednost) trenutnaAlfa = krajnjaVrednost;
        if (trenutnaAlfa < 0) trenutnaAlfa = 0;

        float trenutnaAlfaSlike = trenutnaAlfa;
        if (timeOfAnimationFadeIn > 0.25f)
            izvrsenaAnimacijaFadeOut = true;
		
		pozadina.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        hintHint.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        zoomIn.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        score.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        time.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
            // Only circles that are visible in cheat mode get recolored, meaning items that are
            // sought and not found. Every other circle keeps whatever color it had.
            if (cheatOn == true && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        }
        // za slike kao decu
        images = slikaZaHint.GetComponentsInChildren<Image>();
        // The image list is fetched again here too, for the same reason as in the fade in.
        foreach (var image in images)
            image.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        // za zvezdice u hintu
        for (int i = 0; i < 8; i++)
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        // za ispis imena predmeta
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
        {
            // Names follow the same red, white or hidden rule as in LevelFadeInAll. Scale is not
            // touched in this fade.
            if (cheatOn == true)
            {    
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                    ispisPredmeta[i].color = new Color(1f, 0f, 0f, trenutnaAlfaSlike);
                else
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, trenutnaAlfaSlike);    
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                    ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                else
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, trenutnaAlfaSlike);
            }
        }
        // za tekst 
        textScore.color = new Color(1f, 1f, 1f, trenutnaAlfaSlike);
        textTime.color = new Color(1f, 1f, 1f, trenutnaAlfaSlike);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);

        // All 3000 star point objects are walked regardless of how many are active. Each is faded
        // relative to its own entry in ZVEZDICA_POEN_ALPHA.
        for (int i = 0; i < 3000; i++)
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike * ZVEZDICA_POEN_ALPHA[i]);

        // za zvezdice u hintu
        for (int i = 0; i < 8; i++)
        {
            // This overwrites the plain alpha the stars got a few lines above, so the per-star
            // factor is what actually shows.
            float zeljenaAlfaZvezdiceZaHint = trenutnaAlfaSlike * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, zeljenaAlfaZvezdiceZaHint);
        }

        // Za playere
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfaSlike);
        return izvrsenaAnimacijaFadeOut;
	}
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Sets up a round. It loads either saved progress or a fresh state, random or cheat-group,
	/// then lays out the name texts, builds the slot-to-item map, writes the time and score texts,
	/// and resets item transforms. Run it before any fade, because the fades read the map it
	/// builds.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
	{
        // -------------------------------------------------- STAVLJANJE POCETNIH VREDNOSTI ----------------------------------

		// Uzima timed i relaxed mode
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
		
		// With saved data nothing is drawn or reset here. The sought and found flags are whatever
		// the load left in them.
		if (uzetiSnimljenePodatke == true)
		{
		    UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);		
		}
		else if (cheatOn == false)
		{
			// A fresh round clears score and stars and gives the full timed-mode time. The float
			// copy is used for smooth countdown.
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE; // UKUPNO_VREME_IGRANJA_TIMED_MODE je u sekundama;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        	// random uzimanje koji ce se predmeti traziti (RANDOMIZACIJA)

			int  brojIzvucenih= 0;
			// Slots start at -100 so that no real item index 0..UKUPAN_BROJ_PREDMETA-1 matches an
			// empty slot during the duplicate check.
			int[] izvuceniPredmeti= new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			for(int i=0; i< UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			{
		    	izvuceniPredmeti[i] = -100;
			}
			
			// Rejection sampling: draws are repeated until UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE
			// distinct items are collected. This only ends if that count is at most
			// UKUPAN_BROJ_PREDMETA.
			while (brojIzvucenih != UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) 
			{
				// The integer overload of Random.Range excludes its upper bound, so every valid
				// item index can be drawn and none past the end.
				int randomBroj = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);
				bool validno = true;
		        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
				{
					// A duplicate rejects the draw without counting it, so the loop simply tries
					// again.
					if (izvuceniPredmeti[i] == randomBroj) validno = false;
				}        
				if (validno == true) {
		           	izvuceniPredmeti[brojIzvucenih] = randomBroj;
					brojIzvucenih++;
				}
			}
		
  			// Found flags are cleared for all items, and only the drawn indices become sought. The
  			// order of the draw is lost here.
  			for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
			{
		    	currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
				for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) 
				{
					// Ako je i je objekat koji se trazi u trenutnoj sceni onda:
		        	if (i == izvuceniPredmeti[j]) currentPlayerDaLiSeTraziDatiPredmet[i] = 1;						
				}
		    }	
		}
		else
		{
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE; // UKUPNO_VREME_IGRANJA_TIMED_MODE je u sekundama;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
            // postaju true SAMO predmeti izabrane grupe
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			{
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
			}
			// Cheat mode marks one contiguous group. With switch s and group size K, items s*K
			// through s*K+K-1 are sought. For example, s = 2 and K = 10 marks items 20 to 29.
			// (s+1)*K must not exceed UKUPAN_BROJ_PREDMETA.
			for (int i = (cheatOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE); i < ((cheatOnSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE); i++)
				currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
		}
		// u ovoj petlji se ispisuju imena predmeta, postavka sredisnje (x i y) koordinate svakog teksta i scale ispisa svakog predmeta ponaosob        
		int index = 0;
		// Slots are filled in ascending item index, so slot positions come from the text tables in
		// that order, whatever order the items were drawn in.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Ako je i je objekat koji se trazi u trenutnoj sceni onda:    
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                // Naziv iz nasih obicnih imena:
                ispisPredmeta[index].text = imenaSvihPredmeta[i];
                // Koordinate (x,y) centralne tacke prikaza teksta imena predmeta iz tabele:
                ispisPredmeta[index].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[index], TEXT_PREDMETA_KOORDINATA_Y[index], 0);
                // Postavljanje scale-a na normalu: 
                ispisPredmeta[index].transform.localScale = new Vector3(scaleIspisaPredmeta[index], 1, 1);
                index++;
            }
        }
		// niz indexa cuva da li se trazi i koji se predmet trazi u trenutnoj sceni
		index = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				// Slot-to-item map read by every fade and found-check on the names. Slot k holds
				// the k-th sought item in index order.
				nizIndexaDaLiSeTraziDatiPredmet[index] = i;
				index++;
			}
		}
        // prikazuje se preostalo vreme konvertujuci int u string:
		if (currentPlayerTimedRelaxedMode == 1) textTime.text = "  RELAXED";
        else
        {
            // The remaining time is split by UKUPAN_BROJ_PREDMETA into a quotient and a remainder.
            // Each is then split into two digits by UKUPAN_BROJ_REDOVA_U_MENIJU, giving four
            // digits shown around a colon.
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
			int ostatakSekundi =  currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
			int jediniceSekundi = ostatakSekundi % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int deseticeSekundi = ostatakSekundi / UKUPAN_BROJ_REDOVA_U_MENIJU;

			int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int deseticeMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
			textTime.text = "Time:   " + Convert.ToString(deseticeMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(deseticeSekundi) + Convert.ToString(jediniceSekundi);
		}
		// prikazuje se score convert int u string:
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
       
        // Postavka scale-a i rotacije svih predmeta na pocetne vrednosti:
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {        
        	// Items get the current zoom scale and no rotation, which clears any scale or spin
        	// left from the previous round.
        	predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
        	predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
        }
	}
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Restarts the round on one fixed group of items. It also resets fonts, hides every point
	/// display and star point, and sets up names, items and cheat circles already visible at full
	/// opacity, without needing a fade.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch)
	{
		// -------------------------------------------------- STAVLJANJE POCETNIH VREDNOSTI ----------------------------------
		// Uzima timed i relaxed mode
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

		// Font sizes are reset in case an earlier effect changed them.
		textScore.fontSize = SCORE_VELICINA_FONTA;
		textTime.fontSize = TIME_VELICINA_FONTA;

		// Point displays are rescaled to the current zoom before being hidden, so they appear at
		// the right size the next time they are activated.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++)
		{
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			prikazPoena[i].SetActive(false);
		}

		for (int i = 0; i < 3000; i ++)
		{
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			prikazZvezdicaPoen[i].SetActive(false);
		}	

        currentPlayerBrojPoena = 0;
        currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica =  0;
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE; // UKUPNO_VREME_IGRANJA_TIMED_MODE je u sekundama;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
		}
		// Same contiguous group rule as the cheat branch of LevelOdaberiKojiPredmetiSeTraze, with
		// the same upper bound on cheatOnSwitch.
		for (int i = (cheatOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE); i < ((cheatOnSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE); i++)
			currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
        // u ovoj petlji se ispisuju imena predmeta, postavka sredisnje (x i y) koordinate svakog teksta i scale ispisa svakog predmeta ponaosob        
        int index = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Ako je i je objekat koji se trazi u trenutnoj sceni onda:    
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                // Naziv iz nasih obicnih imena:
                ispisPredmeta[index].text = imenaSvihPredmeta[i];
                // Koordinate (x,y) centralne tacke prikaza teksta imena predmeta iz tabele:
                ispisPredmeta[index].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[index], TEXT_PREDMETA_KOORDINATA_Y[index], 0);
                // Postavljanje scale-a na normalu: 
                ispisPredmeta[index].transform.localScale = new Vector3(scaleIspisaPredmeta[index], 1, 1);
                // Names are shown at once in full white, unlike the other path where a fade brings
                // them in.
                ispisPredmeta[index].color = new Color(1f, 1f, 1f, 1f);
                index++;
            }
        }
		// niz indexa cuva da li se trazi i koji se predmet trazi u trenutnoj sceni
		index = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				nizIndexaDaLiSeTraziDatiPredmet[index] = i;
				index++;
			}
		}
        // prikazuje se preostalo vreme konvertujuci int u string:
		if (currentPlayerTimedRelaxedMode == 1) textTime.text = "  RELAXED";
        else
        {
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
			int ostatakSekundi =  currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
			int jediniceSekundi = ostatakSekundi % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int deseticeSekundi = ostatakSekundi / UKUPAN_BROJ_REDOVA_U_MENIJU;

			int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
			int deseticeMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
			textTime.text = "Time:   " + Convert.ToString(deseticeMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(deseticeSekundi) + Convert.ToString(jediniceSekundi);
		}   
		// prikazuje se score convert int u string:
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
		// Postavka scale-a i rotacije svih predmeta na pocetne vrednosti; nadjeni predmeti se sklanjaju:
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {        
        	predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
        	predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
			// Found flags were all cleared above, so this branch activates every item. Items
			// hidden as found in the last round come back.
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				predmeti[i].SetActive(true);
			else
				predmeti[i].SetActive(false);
        }
		// dodatno skidanje svega sto nije trazeno, nije nadjeno:
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {   
			// Circles are left on only for sought, unfound items, which here is exactly the chosen
			// group.
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				krugZaVaranje[i].SetActive(true);
			else
				krugZaVaranje[i].SetActive(false);
		}
    }
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Swaps button sprites for hover and reports whether objekatPodKursorom is something the
	/// player can interact with. Sought items count only while they are not yet found.
	/// </summary>
	public bool MouseOver(GameObject objekatPodKursorom)
    {
        // With zoom on, the zoom button uses the second pair of sprites in mustraZoomIn: index 2
        // normal and 3 hover, instead of 0 and 1.
        int pomeraj = 0;
		if (zumiranjeUkljuceno == true) pomeraj = 2;
		
        bool mouseOver = false;
		// An item counts only while it is sought and not yet found. Any other item under the
		// cursor leaves the result false.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// ako se traze i nisu jos nadjeni predmeti
			if (predmeti[i] == objekatPodKursorom && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				mouseOver = true;
			}
		}
		// Hovering a button shows its hover sprite and puts the other two back to normal. When the
		// cursor is over none of the three buttons, no sprite is changed and the last hover state
		// stays.
		if (backToMainMenu == objekatPodKursorom)
		{
			backToMainMenu.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            hintHint.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraHint[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            zoomIn.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            mouseOver = true;
		}
        
		// The zoom hover sprite follows the zoom state through the same offset.
		if (zoomIn == objekatPodKursorom)
        {
			zoomIn.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraZoomIn[1 + pomeraj].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            hintHint.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraHint[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            mouseOver = true;
        }
		
        // Because of the &&, DaLiPostojiHintUProstoriji is called only when the hint button is
        // under the cursor. Without a hint in the room, the button neither highlights nor reacts.
        if (hintHint == objekatPodKursorom && DaLiPostojiHintUProstoriji())
		{   
			// HINT MORE DA SE POKAZUJE SAMO KAD JE NAPUNJEN
			bool hintNapunjen = false;
 			// The hint counts as charged once the charge timer reaches its full value. Before that
 			// it shows no hover sprite and returns false, though the other two buttons are still
 			// reset.
 			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) 
				hintNapunjen = true;
            	
			if (hintNapunjen == true)
			{
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				mouseOver = true;
  			}

			// These two resets run whether or not the hint is charged, so leaving another button
			// for the hint always clears that button's hover.
			backToMainMenu.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
			zoomIn.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<UnityEngine.SpriteRenderer>().sprite;
		}	
        return mouseOver;
    }
	
}
