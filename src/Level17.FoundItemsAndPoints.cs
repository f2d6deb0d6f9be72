/*
 * Drives the per-frame feedback of a hidden-object level: button hover sprites, click
 * classification, the two-phase animation of a found item, the flying point label with its trail
 * of fading stars, the score text pulse, the countdown clock, a butterfly that crosses the screen
 * and the refilling hint button. The chain is PostaviParametreZaPocetakAnimacije, then
 * AnimirajNadjenePredmete, which calls PostaviParametreZaPocetakAnimacijePoena; AnimirajPoene then
 * spawns stars for AnimirajZvezdicePoena and starts the score pulse for AnimirajScore. Each
 * Animiraj method advances its own timers by Time.deltaTime and recomputes a shared busy flag
 * (animiranjeNadjenogPredmeta, animiranjePoena, animiranjeZvezdicaPoen) from its per-slot arrays.
 * To abort cleanly, call DodeliNedodeljenePoene before the reset method, since the reset clears
 * the flags that DodeliNedodeljenePoene reads.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level17 : MonoBehaviour {


	/// <summary>
	/// Restores every button to its idle sprite. The zoom button has two sprite pairs: indices 0/1
	/// while zooming is off and 2/3 while it is on, with the even index as idle and the odd one as
	/// hover.
	/// </summary>
	public void MouseNotOver()
	{
		int current = 0;
		if(zumiranjeUkljuceno)
		{
			current = 2;
		}
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[current].GetComponent<SpriteRenderer>().sprite;
		
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Shows the hover sprite (current+1) only when the pointer is over the zoom button, also
	/// forcing the other buttons back to idle. For any other object it changes nothing and returns
	/// false.
	/// </summary>
	public bool MouseOverZoomIn(GameObject objekatNaKom)
	{
		int current = 0;
		if(zumiranjeUkljuceno)
		{
			current = 2;
		}
		
		bool anyButtonMouseOvered = false;
		if( (zoomIn == objekatNaKom) )
		{
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[current+1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			
			anyButtonMouseOvered = true;
		}
		
		return anyButtonMouseOvered;
	}
	
	public void MouseNotOverZoomIn()
	{
		int current = 0;
		if(zumiranjeUkljuceno)
		{
			current = 2;
		}
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[current].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	public int PritisnutoDugme(GameObject objekatNaKom)
	{
		// -10 means nothing clickable was hit. Later checks override earlier ones, so the item
		// loop has the last word and, if several items matched, the highest index would win.
		int brojJednogPritisnutogDugmeta = -10; //100 i visek je dugme, a brojevi od 0 do UKUPAN_BROJ_PREDMETA su predmeti
		
		// The hint counts as pressed only when the room still has a hint to give; otherwise the
		// click falls through to -10.
		if( (hintHint == objekatNaKom) && (DaLiPostojiHintUProstoriji())  )
		{
			brojJednogPritisnutogDugmeta = 101;
		}
		if( (backToMainMenu == objekatNaKom)  )
		{
			brojJednogPritisnutogDugmeta = 109;
		}
		if( (zoomIn == objekatNaKom) )
		{
			brojJednogPritisnutogDugmeta = 102;
		}
		
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// An item is clickable only while it is on the search list (flag 1) and not yet found
			// (flag 0), so a second click on a found item returns -10.
			if(  (predmeti[i] == objekatNaKom) && (currentPlayerDaLiSeTraziDatiPredmet[i]==1) && (currentPlayerDaLiJeNadjenDatiPredmet[i]==0)  )
			{
				brojJednogPritisnutogDugmeta = i;
			}
		}
		
		return brojJednogPritisnutogDugmeta;
	}
	
	public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
	{
		bool cheat = cheatOn;
		
		// Marked found first, so PritisnutoDugme will no longer accept this item even while its
		// animation still runs.
		currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
		
		//ovde trazim za predmet sa indeksom broj i, koji je prema tom mom algoritmu upravo pogodjen (ako om takav postoji), njegov index
		//jer on mora da bude smesten u taj upitnik
		int indeks = -1; //na pocetku stavim sa -1, a kada postavim na 0, i nadjem prvi z u nizu trazenih predmeta, tek u tom slucaju cu povecati indeks na 0, pa u suprotnom slucaju predmet ostaje na -1, sto znaci da ovaj predmet koji je mouse-over kliknul ne postoji u upitnicima,
		
		// Counts searched items from index i down to 0, so indeks ends as the position of item i
		// among the searched items. Example: search flags [1,0,1,1] and i=3 give three hits,
		// indeks = 2, the third label.
		for(int j=i; j>=0; j--)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[j]==1)
			{
				indeks = indeks+1;
			}
		}
		
		// In cheat mode the label slot turns opaque red and the cheat circle around the item is
		// hidden; otherwise the label is made fully transparent.
		if(cheat)
		{
			//međutim oćekuje se da se za skrivene predmete izmedju trazenih takodje prikazuju poeni:
			//i upitnik ce biti obojen u crvenu boju za skrivene predmete, da bi se znalo da je posredi skriveni poen
			ispisPredmeta[indeks].color = new Color(  1, 0, 0, 1  );
			
			krugZaVaranje[i].SetActive(false);
		}
		else
		{
			//sakrivam ispis ovog skrivenog predmeta
			ispisPredmeta[indeks].color = new Color(  0, 0, 0, 0  );

		}

		// Starts phase 1 (grow) for this item; the shared flag tells the caller that some item
		// animation is running.
		animiranjeNadjenogPredmeta = true;
		animacija1UToku[i] = true;
		timeOfAnimation1[i] = 0;
		
		// Starts from the base size at the current zoom factor, so the growth in phase 1 is
		// relative to the zoomed size.
		predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja,vrednostZumiranja,1);
	}
	
	public void AnimirajNadjenePredmete()
	{
		
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			
			if(animacija1UToku[i] || animacija2UToku[i])
			{
				// Animating items are drawn at order 100 to sit above the scene; idle ones go back
				// to order i.
				predmeti[i].GetComponent<Renderer>().sortingOrder = 100; //bitno za animacije nadjenih predmeta da bi se bolje videle
			}
			else
			{
				predmeti[i].GetComponent<Renderer>().sortingOrder = i; //sluze da se poenAnim az prednjim od predmeta da bi se dobro videle
			}
			
			if(animacija1UToku[i])
			{
				timeOfAnimation1[i] = timeOfAnimation1[i]+Time.deltaTime;
				
				// Phase 1 ends after UKUPNO_VREME_ANIMIRANJA_1. The item snaps back to base scale
				// and phase 2 begins; because the phase 2 block below runs in the same frame, its
				// first tick already adds this frame's deltaTime.
				if(timeOfAnimation1[i]>UKUPNO_VREME_ANIMIRANJA_1 )
				{
					timeOfAnimation1[i] = 0;
					animacija1UToku[i] = false;
					
					animacija2UToku[i] = true;
					timeOfAnimation2[i] = 0;
					
					float vrednostScale = 1*vrednostZumiranja;
					predmeti[i].transform.localScale = new Vector3 (vrednostScale,vrednostScale,1);
				}
				else
				{
					// Linear growth from 1 to 1+PROCENAT_UVECANJA_ANIMACIJA_1 times the zoom
					// factor. Example: a percentage of 0.5 at half the duration gives 1.25 × zoom.
					float vrednostScale = (1f + PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranja;
					predmeti[i].transform.localScale = new Vector3 (vrednostScale,vrednostScale,1);
				}
			}
			
			if(animacija2UToku[i])
			{
				timeOfAnimation2[i] = timeOfAnimation2[i]+Time.deltaTime;
				// When phase 2 ends, the item is hidden and its scale restored, and the point
				// animation for the same index takes over.
				if(timeOfAnimation2[i]>UKUPNO_VREME_ANIMIRANJA_2 )
				{
					timeOfAnimation2[i] = 0;
					animacija2UToku[i] = false;
					
					timeOfAnimation1[i] = 0;
					predmeti[i].SetActive(false);
					predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja,vrednostZumiranja,1);
					
					PostaviParametreZaPocetakAnimacijePoena(i);
				}
				else
				{
					float vrednostScale;
					
						// Phase 2 starts from the peak size of phase 1 and shrinks linearly to
						// zero by the end of UKUPNO_VREME_ANIMIRANJA_2.
						vrednostScale = (1f + PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranja;
						vrednostScale = vrednostScale - vrednostScale*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
					
					predmeti[i].transform.localScale = new Vector3 (vrednostScale,vrednostScale,1);
					
					// Spins at 1500 degrees per second while shrinking.
					float rotation = timeOfAnimation2[i]*1500;
					
					predmeti[i].transform.localEulerAngles = new Vector3(0,0,rotation);
				}
			}
		}
		
		// Recomputed from scratch, so the flag is true only while at least one item is in either
		// phase.
		animiranjeNadjenogPredmeta = false;
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if(animacija1UToku[i])
			{
				animiranjeNadjenogPredmeta = true;
			}
			if(animacija2UToku[i])
			{
				animiranjeNadjenogPredmeta = true;
			}
		}
	}
    
    /// <summary>
    /// Starts the point label of item i and launches its first star. Each item owns a block of star
    /// slots beginning at MAX_BROJ_ZVEZDICA_PO_POENU*i, and slot +0 is used here.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;
        animacijaUTokuPoeni[i] = true;
        timeOfAnimationPoeni[i] = 0f;
        
        // The label's position is not set here; AnimirajPoene places it from
        // aktuelnaPozicijaXPoen/YPoen starting on its next tick.
        prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1); 
        
        prikazPoena[i].SetActive(true);
        
        //inicijalizujem zvezdice:
        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + 0 ] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + 0] = 0f; 
        // The pause before the next star is the minimum pause plus a random 0 to 0.1 seconds.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f,0.1f)  +  MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
        indexRednogBrojaZvezdice[i] = 0;
        // Star size ranges from 0.3 to 0.6, multiplied by the zoom factor when applied.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + 0] = 0.3f + Random.Range(0.0f, 0.3f);
        
        // Stars appear within ±20 units horizontally and up to 20 units below the label.
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + 0] = aktuelnaPozicijaXPoen[i] + Random.Range(-20f, 20f); //na kom se x uopste nalazi ta zvezdica
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + 0] = aktuelnaPozicijaYPoen[i] + Random.Range(-20f,   0f);
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i + 0] = 1f;
        
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + 0].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + 0].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + 0], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + 0], 1);
        
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + 0].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + 0], vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + 0], 1);
        
    }
    
    /// <summary>
    /// Adds the points of every item whose grow, spin or fly animation has not finished, because
    /// AnimirajPoene credits points only at the end of the fly. It does not clear the flags, so
    /// calling it twice before the reset credits those items twice.
    /// </summary>
    public void DodeliNedodeljenePoene()
    {
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
        	if(   animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i]  ) //ako svaka od tih animacija jos nije okoncana
			{
				currentPlayerBrojPoena = currentPlayerBrojPoena + brojPoenaPredmeta[i];
			}
		}
    }
    
    /// <summary>
    /// Moves each active point label in a straight line from its start position to the fixed score
    /// corner at (-647, 534) over vremeAnimiranjaPoena[i] seconds, dropping stars along the way.
    /// </summary>
    public void AnimirajPoene()
    {
        
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
        	
        	if(animacijaUTokuPoeni[i])
        	{
        		prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100; //da bi se uvek dobro videli
        	}
        	else
        	{
        		prikazPoena[i].GetComponent<Renderer>().sortingOrder = i; //na prednju stranu predmeta
        	}
            
            if(animacijaUTokuPoeni[i])
            {
                timeOfAnimationPoeni[i] = timeOfAnimationPoeni[i] + Time.deltaTime;
                
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] + Time.deltaTime;
                
                // On arrival the label is hidden and the item's points are added to the score;
                // this is the only place in this method where points are credited.
                if(timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i] )
                {
                    timeOfAnimationPoeni[i] = 0f;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);

                    currentPlayerBrojPoena = currentPlayerBrojPoena + brojPoenaPredmeta[i];

                    textScore.text = System.Convert.ToString(currentPlayerBrojPoena); //menjam u kom poenom stanju se nalazi igrac
                    // If a pulse is already running it is not restarted, so quick successive
                    // arrivals share one pulse.
                    if(!animiranjeScore)
                    {
                        PostaviParametreZaPocetakAnimacijeScore(); //javljam ostatku programa da je poceo da animira score od trenutka kada pojede deo poena iz poena
                    }
                }
                else
                {
                    float pocetnaPozicijaX = aktuelnaPozicijaXPoen[i];
                    float krajnjaPozicijaX = -647f;
                    float pocetnaPozicijaY = aktuelnaPozicijaYPoen[i];
                    float krajnjaPozicijaY = 534f;

                        // Linear interpolation by elapsed fraction. Example: starting at x=0 and
                        // halfway through, x = 0 + (-647-0)*0.5 = -323.5.
                        float trenutnaPozicijaX = pocetnaPozicijaX + (krajnjaPozicijaX-pocetnaPozicijaX)*(timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]); 
                        float trenutnaPozicijaY = pocetnaPozicijaY + (krajnjaPozicijaY-pocetnaPozicijaY)*(timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]); 
                        
                        prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja,vrednostZumiranja,1);
				
                        prikazPoena[i].transform.localPosition = new Vector3(trenutnaPozicijaX, trenutnaPozicijaY, 1);


                        // Once the random pause has elapsed, the timer resets and the next star
                        // slot in this item's block is filled at the label's current position, so
                        // the stars form a trail.
                        if(timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]  )
                        {

                            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
                            
                            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f,0.1f)  +  MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

                            indexRednogBrojaZvezdice[i] = indexRednogBrojaZvezdice[i] + 1;
                            
                            // Stops after slot 49, so one label drops at most 50 stars counting
                            // slot 0. The continue skips to the next item, which is safe because
                            // nothing else in this item's body follows.
                            if(indexRednogBrojaZvezdice[i]>49)
                            {
                                continue;
                            }

                            scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range(0.0f, 0.3f);
                            
                            animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = true;
                            
                            aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]]= trenutnaPozicijaX + Random.Range(-20f, 20f); //na kom se x uopste nalazi ta zvezdica
                        	aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = trenutnaPozicijaY + Random.Range(-20f,   0f);
                        	ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 1f;
							
							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].SetActive(true);
							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1);
							
							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1);
                        }
                        
                }
            }
        }
        
        animiranjePoena = false;
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if(animacijaUTokuPoeni[i])
            {
                animiranjePoena = true;
            }
        }
        
    }
    
/// <summary>
/// Animates all 3000 star slots independently of which item launched them. Each star lives 2
/// seconds, fading and sinking.
/// </summary>
public void AnimirajZvezdicePoena()
{
    for(int i = 0; i < 3000; i++)
    {            
            if(animacijaUTokuZvezdicaPoen[i])
            {
                timeOfAnimationZvezdicaPoen[i] = timeOfAnimationZvezdicaPoen[i] + Time.deltaTime;
                
                // After 2 seconds the star is hidden and its alpha reset to 1, ready for reuse by
                // a later spawn.
                if(timeOfAnimationZvezdicaPoen[i] > 2f )
                {
                    timeOfAnimationZvezdicaPoen[i] = 0f;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);
                    ZVEZDICA_POEN_ALPHA[i] = 1;
                    
                }
                else
                {
                    // Alpha falls linearly from 1 to 0 over 2 seconds; the clamp guards against
                    // values below zero. Example: at 0.5 s alpha is 0.75.
                    ZVEZDICA_POEN_ALPHA[i] = 1f - timeOfAnimationZvezdicaPoen[i]/2f;
                    if(ZVEZDICA_POEN_ALPHA[i] < 0f)
                    {
                        ZVEZDICA_POEN_ALPHA[i] = 0.0f;
                    }
                    
             
                    float aktuelnaPozicijaX = aktuelnaPozicijaXZvezdicaPoen[i];
                    float aktuelnaPozicijaY;
                    // Sinks 10 units per second below its spawn point, so at 0.5 s it sits 5 units
                    // lower.
                    aktuelnaPozicijaY=aktuelnaPozicijaYZvezdicaPoen[i] - 10*timeOfAnimationZvezdicaPoen[i];

                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(aktuelnaPozicijaX, aktuelnaPozicijaY, 1);
                    
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[i], vrednostZumiranja*scaleZvezdicaPoen[i], 1);
                    
                    // Applies the fade by tinting the material white with the computed alpha.
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color (1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);
                    
                }
            }
    }
        
    animiranjeZvezdicaPoen = false;
    for(int i = 0; i < 3000; i++)
    {
        if(animacijaUTokuZvezdicaPoen[i])
        {
            animiranjeZvezdicaPoen = true;
        }
    }
}
	
	/// <summary>
	/// Returns every found-item, point, star and score animation to its idle state, for example
	/// when the level is left mid-animation. Points still in flight are lost unless
	/// DodeliNedodeljenePoene ran first.
	/// </summary>
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
	{
		//za animiranje nadjenog predmeta:
		animiranjeNadjenogPredmeta = false;
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
			timeOfAnimation1[i] = 0;
			timeOfAnimation2[i] = 0;
			// Only scale is restored here; the items' active state and rotation are left as they
			// are.
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja,vrednostZumiranja,1);
		}
		
		//za animiranje poena koji se dodeljuje za nadjeni predmet:
		animiranjePoena = false;
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni[i] = 0;
            prikazPoena[i].SetActive(false);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
        
        //za animiranje zvezdice poena:
		animiranjeZvezdicaPoen = false;
        // Walks the full 3000-slot star pool, matching the range used by AnimirajZvezdicePoena.
        for(int i = 0; i < 3000; i++)
        {
        	timeOfAnimationZvezdicaPoen[i] = 0;
        	animacijaUTokuZvezdicaPoen[i] = false;
        	prikazZvezdicaPoen[i].SetActive(false);
        	prikazZvezdicaPoen[i].transform.localScale = new Vector3 (vrednostZumiranja,vrednostZumiranja,1);
        }
        
        //za animiranje kad i na koliko da se ispuste iz poena zvezdice poena:
        for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
        {
        	timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
        	// A zero pause means the next PostaviParametreZaPocetakAnimacijePoena call will set a
        	// fresh random pause anyway.
        	timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
        	indexRednogBrojaZvezdice[i] = 0;
        }
        
        
      
        //za animiranje score-a:
        animiranjeScore = false;
        timeOfAnimationScore = 0f;
        
        
        //za animiranje poena (koji se dodeljuju za pronalazak datog predmeta):
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0;
            // 40 is the resting font size, the same value AnimirajScore restores when its pulse
            // ends.
            textScore.fontSize = 40;
        }
        
    }

	/// <summary>
	/// Starts a 0.5-second pulse of the score text from the beginning.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijeScore()
	{
		animiranjeScore = true;
		timeOfAnimationScore = 0f;
	}
	
	public void AnimirajScore()
	{
		if(animiranjeScore)
		{
			timeOfAnimationScore = timeOfAnimationScore + Time.deltaTime;
			if(timeOfAnimationScore > 0.5f)
			{
				timeOfAnimationScore = 0;
				animiranjeScore = false;
				textScore.fontSize = 40;
			}
			else
			{
				// Half a sine wave over 0.5 s: scale starts at 1, peaks at 1.5 when t=0.25 and
				// returns near 1. 3.14 approximates pi, so at t=0.5 the sine is only near zero.
				float vrednostScale =  1 + 0.5f*Mathf.Sin(3.14f*timeOfAnimationScore/0.5f);
				// The font size is truncated to an integer, so small scale changes may produce no
				// visible step.
				textScore.fontSize = (int)(vrednostScale*SCORE_VELICINA_FONTA);
			}
		}
	}
	

	/// <summary>
	/// In relaxed mode only the label is shown and no time is counted; in timed mode the clock runs
	/// down every frame until the level is completed.
	/// </summary>
	public void SmanjujVreme()
	{
		if(currentPlayerTimedRelaxedMode==1)
		{
			textTime.text = "  RELAXED";
			
		}
		else
		{
			if(!LevelCompleted())  //ulogovani igrac nije pobedio i treba mu smanjivati vreme po proteku vremena
			{
				currentPlayerFloatPreostaloVreme = currentPlayerFloatPreostaloVreme - Time.deltaTime;
				
				// The float keeps the fractional time, while the int view truncates toward zero,
				// e.g. 12.9 becomes 12.
				currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;
				
				// The whole seconds are split by UKUPAN_BROJ_PREDMETA into a quotient and a
				// remainder shown as the two fields of the clock; each field is then split into a
				// tens and a units digit by UKUPAN_BROJ_REDOVA_U_MENIJU.
				int pomocniBrojMinuta = currentPlayerPreostaloVreme/UKUPAN_BROJ_PREDMETA;
	
				
				int pomocniBrojSekundi = currentPlayerPreostaloVreme%UKUPAN_BROJ_PREDMETA;
				
				int sekundiJedinice = pomocniBrojSekundi%UKUPAN_BROJ_REDOVA_U_MENIJU;
				int sekundiDesetice = pomocniBrojSekundi/UKUPAN_BROJ_REDOVA_U_MENIJU;
				
				int minutaJedinice = pomocniBrojMinuta%UKUPAN_BROJ_REDOVA_U_MENIJU;
				int minutaDesetice = pomocniBrojMinuta/UKUPAN_BROJ_REDOVA_U_MENIJU;
				
				// Builds the "Time:   " label from four separate digits, so each field always
				// shows two characters as long as the values stay in range.
				textTime.text = "Time:   " + System.Convert.ToString(minutaDesetice) + System.Convert.ToString(minutaJedinice) + ":" + System.Convert.ToString(sekundiDesetice) + System.Convert.ToString(sekundiJedinice);
			}
		}
	}
	
	/// <summary>
	/// Launches one butterfly flight and resets the timer that counts toward the next one. Variant
	/// 1 flies the first sprite right to left from x=1300 to -1300; variant 2 flies the blue sprite
	/// left to right.
	/// </summary>
	public void PostaviPocetneVrednostiZaZanimacijuLeptir()
	{
		// The integer Random.Range excludes its upper bound, so this is 0 to 99. Variant 1 is
		// chosen when the value is below MAX_BROJ_ZVEZDICA_PO_POENU, so a threshold of 30 would
		// give 30 chances in 100.
		int randomBroj = Random.Range(0, 100);
		zanimacijaUTokuLeptir = true;
		timeOfAnimationZanimacijeLeptir = 0f;
		protekloVremeOdPrethodneZanimacijeLeptir = 0f;
		// Scale comes from the zoom factor at launch; AnimirajZanimacijuLeptir recomputes it every
		// frame, so zooming mid-flight resizes the butterfly.
		scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;
		
		if(randomBroj<MAX_BROJ_ZVEZDICA_PO_POENU)
		{
			redniBrojZanimacijeLeptir = 1;
			protekloVremeNakonPromeneSmeraLeptira = 0f;
			
			pocetnaPozicijaXZanimacijeLeptir = 1300f;
			pocetnaPozicijaYZanimacijeLeptir = 0f;
			trenutnaPozicijaXZanimacijeLeptir = 1300f;
			trenutnaPozicijaYZanimacijeLeptir = 0f;
			krajnjaPozicijaXZanimacijeLeptir = -1300f;
			krajnjaPozicijaYZanimacijeLeptir = 0f;
			zanimacijaLeptir.SetActive(true);
			zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
			zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
		}
		if(randomBroj>=MAX_BROJ_ZVEZDICA_PO_POENU)
		{
			redniBrojZanimacijeLeptir = 2;
			protekloVremeNakonPromeneSmeraLeptira = 0f;
			
			// This branch does not assign krajnjaPozicijaYZanimacijeLeptir, so for the first 0.3 s
			// the height moves toward whatever target that field already held.
			pocetnaPozicijaXZanimacijeLeptir = -1300f;
			pocetnaPozicijaYZanimacijeLeptir = 0f;
			trenutnaPozicijaXZanimacijeLeptir = -1300f;
			trenutnaPozicijaYZanimacijeLeptir = 0f;
			krajnjaPozicijaXZanimacijeLeptir = 1300f;
			zanimacijaLeptirBlue.SetActive(true);
			zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
			zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
			
		}
	}
	
	/// <summary>
	/// Counts time since the last launch and starts a new flight once
	/// vremeNakonKogaSePojavljujeZanimacijaLeptir is reached; the launch itself resets the counter
	/// to zero.
	/// </summary>
	public void PuniZanimacijuLeptir()
	{
		
		protekloVremeOdPrethodneZanimacijeLeptir = protekloVremeOdPrethodneZanimacijeLeptir + Time.deltaTime;
		
		if(protekloVremeOdPrethodneZanimacijeLeptir>=vremeNakonKogaSePojavljujeZanimacijaLeptir)
		{
			PostaviPocetneVrednostiZaZanimacijuLeptir();
			zanimacijaUTokuLeptir = true;
		}
	}
	
	/// <summary>
	/// Both variants run the same motion and differ only in which sprite they move. X moves
	/// linearly across the whole flight, while Y picks a new random target every 0.3 s.
	/// </summary>
	public void AnimirajZanimacijuLeptir()
	{
		scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;
		
		if(zanimacijaUTokuLeptir)
		{
			if(redniBrojZanimacijeLeptir==1)
			{
				timeOfAnimationZanimacijeLeptir = timeOfAnimationZanimacijeLeptir + Time.deltaTime;
				
				protekloVremeNakonPromeneSmeraLeptira= protekloVremeNakonPromeneSmeraLeptira + Time.deltaTime;
				// Every 0.3 s the current height becomes the new start, so the path stays
				// continuous. The new target is offset by a value between -40 and
				// MAX_PROMENA_VISINE_LETA_LEPTIRA - 40.
				if(protekloVremeNakonPromeneSmeraLeptira>=0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40f+1f*Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
				}
				
                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*(timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                // Y is interpolated by the time since the last retarget. Right after a retarget
                // that elapsed time is 0, so Y equals the start height and no jump occurs.
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir-pocetnaPozicijaYZanimacijeLeptir)*(protekloVremeNakonPromeneSmeraLeptira/0.3f);
                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
                
                // The end is tested after the move, so the last frame may place the butterfly
                // slightly past its end x before it is hidden.
                if(timeOfAnimationZanimacijeLeptir>=UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0;
                    zanimacijaLeptir.SetActive(false);
                    
                	InicijalizujPromenljiveZaZanimacijuLeptir();
                }
			}
			
			if(redniBrojZanimacijeLeptir==2)
			{
				timeOfAnimationZanimacijeLeptir = timeOfAnimationZanimacijeLeptir + Time.deltaTime;
				
				protekloVremeNakonPromeneSmeraLeptira= protekloVremeNakonPromeneSmeraLeptira + Time.deltaTime;
				if(protekloVremeNakonPromeneSmeraLeptira>=0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40f+1f*Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
				}
				
                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*(timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir-pocetnaPozicijaYZanimacijeLeptir)*(protekloVremeNakonPromeneSmeraLeptira/0.3f);
                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
                
                if(timeOfAnimationZanimacijeLeptir>=UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {   
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0;
                    zanimacijaLeptirBlue.SetActive(false);
                    
                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
			}
		}
	}
	
	/// <summary>
	/// Aborts any flight: the shared fields are reinitialized first, then both sprites are hidden
	/// and given the position and scale those fields now hold.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir()
	{
		//u slucaju nasilnog okoncavanja animacije i resetovanja svega na pocetno stanje.
		InicijalizujPromenljiveZaZanimacijuLeptir();
        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);
        
        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
	}
	
	
	/// <summary>
	/// Advances the hint refill and shows the hint button only once the full refill time has
	/// passed.
	/// </summary>
	public void PuniHint()
	{
        trenutnoVremePunjenjaHint  = trenutnoVremePunjenjaHint + Time.deltaTime; 
    
        // Uses < here, so the button already appears when the timer exactly equals the full time.
        if( (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT))
        {
        	hintHint.SetActive(false);
        }
        else
        {
        	hintHint.SetActive(true);
        }
        
        // Clamps the timer at the full time, so the fill can never exceed 1 and the button stays
        // visible from then on.
        if( (trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT))
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
        
        // The fill is the elapsed fraction of the refill time; halfway through, the radial image
        // is filled to 0.5.
        float fillAmountTemp = trenutnoVremePunjenjaHint/UKUPNO_VREME_PUNJENJA_HINT;
        
        buttonZaHint.image.fillAmount = fillAmountTemp;
	}



}
