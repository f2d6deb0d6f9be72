/*
 * Runs the level's per-frame visuals and input checks: button hover sprites, click decoding, the
 * found-item animation chain, the score and timer text, a random butterfly flyby and the hint
 * recharge. A found item moves through a chain of steps. PritisnutoDugme returns the index of a
 * clickable item, and PostaviParametreZaPocetakAnimacije marks it found and starts phase 1.
 * AnimirajNadjenePredmete grows, then shrinks and spins the item, and then calls
 * PostaviParametreZaPocetakAnimacijePoena. AnimirajPoene flies a point marker to the score,
 * dropping stars that AnimirajZvezdicePoena fades, and it adds the points and starts the
 * AnimirajScore pulse. The per-frame methods advance timers by Time.deltaTime and recompute shared
 * summary flags such as animiranjeNadjenogPredmeta, which the two Nasilno methods clear.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
 
public partial class Level20 : MonoBehaviour 
{
    /// <summary>
    /// Restores all three buttons to their idle sprites. The zoom sprite comes from mustraZoomIn at
    /// index 0 when zoom is off or 2 when it is on, so the array holds an idle/hover pair for each
    /// zoom state.
    /// </summary>
    public void MouseNotOver()
    {
        int pomeraj = 0;
        
        //DEO ZA ZUMIRANJE:
        if (zumiranjeUkljuceno)//Ako se pritisne dugme za zoomInovanje, ovo vazi i za ostale objekte 
        {
            pomeraj = 2;
        }
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
        //KRAJ DELA ZA ZUMIRANJE
    }
 
    /// <summary>
    /// Returns true only when the object under the cursor is the zoom button. It then shows the
    /// hover sprite at pomeraj+1 (index 1 with zoom off, 3 with zoom on) and resets the other two
    /// buttons to idle. On false it changes no sprite, so the caller has to restore idle sprites
    /// itself, for example with MouseNotOverZoomIn.
    /// </summary>
    public bool MouseOverZoomIn(GameObject objekatPodKursorom)
    {
        int pomeraj = 0;
        //DEO ZA ZUMIRANJE:
        if (zumiranjeUkljuceno)//Ako se pritisne dugme za zoomInovanje, ovo vazi i za ostale objekte 
        {
            pomeraj = 2;
        }
        //KRAJ DELA ZA ZUMIRANJE
 
        bool mouseOverZoomIn = false;
        //DEO ZA ZUMIRANJE
        if(zoomIn==objekatPodKursorom)//Ako se Misevi nalaze iznad zoomIn dugmeta
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj+1].GetComponent<SpriteRenderer>().sprite;
 
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
 
            mouseOverZoomIn = true;
        }
        //KRAJ DELA ZA ZUMIRANJE
        return mouseOverZoomIn;
    }
 
    /// <summary>
    /// Does the same as MouseNotOver: idle sprites for all three buttons, with the zoom sprite
    /// chosen by the current zoom state.
    /// </summary>
    public void MouseNotOverZoomIn()
    {
        int pomeraj = 0;
        //DEO ZA ZUMIRANJE:
        if (zumiranjeUkljuceno)//Ako se pritisne dugme za zoomInovanje, ovo vazi i za ostale objekte 
        {
            pomeraj = 2;
        }
 
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
        //KRAJ DELA ZA ZUMIRANJE
    }
 
/// <summary>
/// Turns a clicked object into a code: -10 for nothing usable, 101 for hint, 109 for back to menu,
/// 102 for zoom, or an item index from 0 to UKUPAN_BROJ_PREDMETA-1. The checks run in order and a
/// later match overwrites an earlier one.
/// </summary>
public int PritisnutoDugme(GameObject kliknutiObjekat)
    {
        int pritisnutoDugme = -10;
        // The hint code is returned only when DaLiPostojiHintUProstoriji also agrees. Otherwise a
        // click on the hint button falls through to -10, unless a later check matches.
        if(hintHint == kliknutiObjekat && DaLiPostojiHintUProstoriji())//Ako postoji mogucnost da korisnik pritisne Hint meni
        {
            pritisnutoDugme = 101;
        }
 
        if(backToMainMenu == kliknutiObjekat)
        {
          pritisnutoDugme = 109;
        }
        if(zoomIn==kliknutiObjekat)//Pritisnuto je zumiranje
        {
            pritisnutoDugme = 102;
        }
 
        // An item counts only if it is sought (flag 1) and not yet found (flag 0). Clicking a
        // found or unlisted item therefore gives -10. If one object sat at several qualifying
        // indices, the highest index would win.
        for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
        {
            if(predmeti[i]==kliknutiObjekat && currentPlayerDaLiSeTraziDatiPredmet[i]==1 
                && currentPlayerDaLiJeNadjenDatiPredmet[i]==0)//Pritisnuto je dugme jednog od predmeta
            {
                pritisnutoDugme = i;
            }
        }
 
        return pritisnutoDugme;
    }
 
    /// <summary>
    /// Marks item i as found, recolors its row in the on-screen list and arms phase 1 of its
    /// animation. Without cheat the row becomes fully transparent. With cheat it turns opaque red
    /// and the item's krugZaVaranje marker is hidden.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
    {
        bool nadjenBezCheata=(!cheatOn);
 
        // This is set before the row count below, which is safe because the count reads only the
        // sought flags, not the found flags.
        currentPlayerDaLiJeNadjenDatiPredmet[i]=1;//azuriranje da li je nadjen
 
        //Algoritam za nalazenje rednog indexa za prikazivanje ispisa o pogotku (nadjenom predmetu):
        int redUSpisku=-1;
 
        // Counts sought items at indices 0..i and subtracts one, giving item i's row in the list
        // of items to find. Example: sought flags 1,0,1,1 with i=3 give redUSpisku=2. i must be a
        // sought item, and PritisnutoDugme only returns such indices; otherwise the row of an
        // earlier sought item is used, or -1 if there is none.
        for(int j=i;j>=0;j--)
        {
            if(currentPlayerDaLiSeTraziDatiPredmet[j]==1)
            {
                redUSpisku++;
            }
        }
        
 
        if(nadjenBezCheata)
        {    
          // Alpha 0 makes the row invisible, which is how a normally found item leaves the list.
          ispisPredmeta[redUSpisku].color = new Color(0.0f,0.0f,0.0f,0.0f);
        }
        else
        {
          ispisPredmeta[redUSpisku].color = new Color(1.0f,0.0f,0.0f,1.0f);//Ispisuje da je predmet nadjen sa ovom strategijom cheata za Level 20
          krugZaVaranje[i].SetActive(false);
        }
 
        // This tells the caller an animation is running. AnimirajNadjenePredmete later recomputes
        // the flag from all items.
        animiranjeNadjenogPredmeta=true;
        animacija1UToku[i]=true;
        timeOfAnimation1[i]=0.0f;
        // The item starts phase 1 from its base size at the current zoom. Without this it could
        // start from a leftover scale.
        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
    }
 
    /// <summary>
    /// Advances both animation phases of every found item by one frame and then refreshes
    /// animiranjeNadjenogPredmeta. Phase 1 grows the item, phase 2 shrinks it to nothing while
    /// spinning it, and the end of phase 2 hides the item and starts its points animation.
    /// </summary>
    public void AnimirajNadjenePredmete()
    {
 
        for (int i=0;i< UKUPAN_BROJ_PREDMETA;i++)
        {
            if ((animacija1UToku[i]) || (animacija2UToku[i]))
            {
                // Sorting order 100 draws an animating item above the others. When idle the item
                // goes back to order i.
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;
            }
    
            if (animacija1UToku[i])
            {
                timeOfAnimation1[i] = timeOfAnimation1[i] + Time.deltaTime;
 
                // Phase 1 ends once the accumulated time passes UKUPNO_VREME_ANIMIRANJA_1. The
                // strict comparison means the last frame can run slightly past the full duration.
                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
                {
                    timeOfAnimation1[i] = 0.0f;
                    animacija1UToku[i] = false;
                    animacija2UToku[i] = true;
                    timeOfAnimation2[i] = 0.0f;
                    // Phase 2 starts in this same pass because the check below already sees the
                    // new flag. This base scale is therefore overwritten within the frame.
                    float skala = 1.0f*vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(skala, skala, 1.0f);
                }
                else
                {
                    // The scale rises linearly from 1 to 1+PROCENAT_UVECANJA_ANIMACIJA_1, times
                    // the zoom. Example: with a percentage of 0.5, zoom 1 and half the time
                    // elapsed, the scale is 1 + 0.5*0.5 = 1.25.
                    float skala = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1 * (timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1))*vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(skala, skala, 1.0f);
                }
            }
 
 
            if (animacija2UToku[i])
            {
                timeOfAnimation2[i] = timeOfAnimation2[i] + Time.deltaTime;
 
                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
                {
                    timeOfAnimation2[i] = 0.0f;
                    animacija2UToku[i] = false;
                    timeOfAnimation1[i] = 0.0f;
 
                    // The item is hidden and its scale restored so that a later reset or replay
                    // starts from the base size.
                    predmeti[i].SetActive(false);
                    predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
 
                    //OVDE TREBA VRSITI POECANJE ANIMACJE POENA CIM SE ZAVRSI ANIMACIJA PREDMETA:
                    PostaviParametreZaPocetakAnimacijePoena(i);
                }
                else
                {
                    float skala;
                    // The peak equals the size at the end of phase 1, so the shrink continues from
                    // where the growth stopped. Halfway through phase 2 the scale is half the
                    // peak, and at the end it reaches 0.
                    float najvecaSkala=(1.0f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
                    skala= najvecaSkala - najvecaSkala * (timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2) ;
                    predmeti[i].transform.localScale = new Vector3(skala, skala, 1.0f);
 
                    // The spin is 1500 degrees per second of phase 2. At 0.2 s the angle is 300
                    // degrees.
                    float ugao = timeOfAnimation2[i] * 1500;
                    predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, ugao);
                }
            }
        }
 
        // The flag is recomputed after all updates and is true while any item is in either phase.
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacija1UToku[i] == true)
            {
                animiranjeNadjenogPredmeta = true;
            }
 
            if (animacija2UToku[i] == true)
            {
                animiranjeNadjenogPredmeta = true;
            }
        }
    }
 
    /// <summary>
    /// Starts the flight of item i's point marker and launches the first star of that item's block.
    /// The block starts at slot MAX_BROJ_ZVEZDICA_PO_POENU*i. It also raises the animiranjePoena
    /// and animiranjeZvezdicaPoen flags so the per-frame methods take over.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;
        animacijaUTokuPoeni[i] = true;
        timeOfAnimationPoeni[i] = 0.0f;
 
        prikazPoena[i].transform.localScale = new Vector3((vrednostZumiranja), (vrednostZumiranja), 1.0f);
        prikazPoena[i].SetActive(true);
 
        //ANIMACIJA ZVEZDICA POENA KRENE PRVA PODESAVANJE POCETNIH VREDNOSTI:
        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.0f;
        // The next star is dropped after MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN
        // plus a random 0 to 0.1 s.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
        indexRednogBrojaZvezdice[i] = 0;
        // Star size is a random factor from 0.3 to 0.6. Its position is up to 20 units either side
        // of the marker horizontally and up to 20 units below it.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.30f + UnityEngine.Random.Range(0.0f, 0.3f);
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = (aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20.0f, 20.0f));
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = (aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20.0f, 0.0f));
 
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1.0f;
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],1.0f);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3((vrednostZumiranja) * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], (vrednostZumiranja) * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);
        
        //KRAJ ANIMACIJE ZVEZDICA POENA PRVA PODESAVANJE POCETNIH VREDNOSTI:
    }
 
 
    //OVU FUNKCIJU POZVATI CIM ZAVRSEN LEVEL:
    public void DodeliNedodeljenePoene()
    {
        // Adds the points of every item still in phase 1, phase 2 or its points flight, so these
        // items count even though their animations have not finished. The flags are only read
        // here.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i])
            {
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
            }
        }
    }
 
    /// <summary>
    /// Moves each active point marker toward the score, drops trailing stars on a random timer, and
    /// on arrival adds the item's points, updates textScore and starts the score pulse. It ends by
    /// refreshing animiranjePoena.
    /// </summary>
    public void AnimirajPoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i])
            {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
            }  
            else
            {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
            }
             
            if (animacijaUTokuPoeni[i])
            {
                timeOfAnimationPoeni[i] = timeOfAnimationPoeni[i] + Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] + Time.deltaTime;
 
                // On arrival the marker is hidden and its points are added. This is the normal
                // route by which an item's points reach currentPlayerBrojPoena.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0.0f;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
 
              
                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = Convert.ToString(currentPlayerBrojPoena);
                    if (animiranjeScore == false) //Ovo je jedina bolja opcija nego da kad se zavrsi sve animacije, da se poene tek tada animiraju s obzirom da se...
                    {
                        PostaviParametreZaPocetakAnimacijeScore();//...u ovom slucaju kada se sve oprema samo per jedna animacija u toku
                    }
                }
                else
                {
                    // The target is a fixed local position. The marker moves linearly from its
                    // start toward it. Example: from (0,0) at half of vremeAnimiranjaPoena[i], it
                    // is at (-323.5, 267).
                    float krajX = -647.0f;
                    float pocetakX = aktuelnaPozicijaXPoen[i];
                    float krajY = 534.0f;
                    float pocetakY = aktuelnaPozicijaYPoen[i];
 
                    float trenutnaX = pocetakX + (krajX - pocetakX) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float trenutnaY = pocetakY + (krajY - pocetakY) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
 
                    prikazPoena[i].transform.localScale = new Vector3((vrednostZumiranja), (vrednostZumiranja), 1.0f);
                    prikazPoena[i].transform.localPosition = new Vector3(trenutnaX, trenutnaY, 1.0f);
 
                    //Kada krene da se pomera polako poen ka ScoreMeniju podesiti pozicija zvezdice u odnosu na poen:
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        indexRednogBrojaZvezdice[i]++;
 
                        // Each marker drops stars up to index 49 in its block. After that the
                        // index keeps counting but no further stars appear.
                        if (indexRednogBrojaZvezdice[i] <= 49)
                        {
                            scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
                            animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                            // New stars are placed around the marker's position for this frame, so
                            // they form a trail along its path.
                            aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = (trenutnaX + UnityEngine.Random.Range(-20.0f, 20.0f));
                            aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = (trenutnaY + UnityEngine.Random.Range(-20.0f, 0.0f));
                            ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1.0f;
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3((vrednostZumiranja) * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], (vrednostZumiranja) * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);
                        }
                    }
                }
            }
        }

        // The flag is true while any marker is still flying.
        animiranjePoena = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i])
            {
                animiranjePoena = true;
            }
        }
    }
 
    /// <summary>
    /// Fades and drifts every active star over 2 seconds, then hides it and resets its alpha to 1
    /// for reuse. It ends by refreshing animiranjeZvezdicaPoen.
    /// </summary>
    public void AnimirajZvezdicePoena()
    {
        for (int i = 0; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i])
            {
                timeOfAnimationZvezdicaPoen[i] = timeOfAnimationZvezdicaPoen[i] + Time.deltaTime;
                if (timeOfAnimationZvezdicaPoen[i] > 2.0f)
                {
                    timeOfAnimationZvezdicaPoen[i] = 0.0f;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);
                    ZVEZDICA_POEN_ALPHA[i] = 1.0f;
                }
                else
                {
                    // Alpha falls linearly from 1 to 0 over the 2 seconds. At 0.5 s it is 0.75.
                    ZVEZDICA_POEN_ALPHA[i] = 1.0f - (timeOfAnimationZvezdicaPoen[i] / 2.0f);
                    // In this branch the time is at most 2, so alpha stays between 0 and 1, and
                    // the clamp holds that bound.
                    if (ZVEZDICA_POEN_ALPHA[i] < 0.0f)
                    {
                        ZVEZDICA_POEN_ALPHA[i] = 0.0f;
                    }
 
                    float xZvezdicePoena = aktuelnaPozicijaXZvezdicaPoen[i];
                    // The star sinks 10 units per second from where it was dropped. At 0.5 s it is
                    // 5 units lower.
                    float yZvezdicePoena = aktuelnaPozicijaYZvezdicaPoen[i] - 10.0f*timeOfAnimationZvezdicaPoen[i];
                    prikazZvezdicaPoen[i].transform.localPosition =  new Vector3(xZvezdicePoena, yZvezdicePoena, 1.0f);
                    // Scale is recomputed every frame from vrednostZumiranja, so zooming during
                    // the fade resizes the star at once.
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3((vrednostZumiranja) * scaleZvezdicaPoen[i], (vrednostZumiranja) * scaleZvezdicaPoen[i], 1.0f);
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);
                }
            }
        }
 
        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i])
            {
                animiranjeZvezdicaPoen = true;
            }
        }
    }
 
    /// <summary>
    /// Stops every found-item, point, star and score animation at once and returns their timers,
    /// flags and scales to the idle state. It awards no points. It clears the flags that
    /// DodeliNedodeljenePoene reads, so calling it first would leave that method nothing to add.
    /// </summary>
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
    {
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
            timeOfAnimation1[i] = 0.0f;
            timeOfAnimation2[i] = 0.0f;
            // Only the scale is restored here. The active state of the item objects is left as it
            // is.
            predmeti[i].transform.localScale = new Vector3(1.0f*vrednostZumiranja, 1.0f * vrednostZumiranja, 1.0f);
        }
 
        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0.0f;
            prikazPoena[i].SetActive(false);
            prikazPoena[i].transform.localScale = new Vector3(1.0f*vrednostZumiranja, 1.0f * vrednostZumiranja, 1.0f);
        }
 
        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < 3000; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0.0f;
            animacijaUTokuZvezdicaPoen[i] = false;
            // All star objects are hidden, whether or not they were in use.
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(1.0f*vrednostZumiranja, 1.0f * vrednostZumiranja, 1.0f);
        }
 
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
            // With the delay at 0, the next marker's first due check would pass at once, but
            // PostaviParametreZaPocetakAnimacijePoena sets a fresh random delay first.
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
            indexRednogBrojaZvezdice[i] = 0;
        }
 
        animiranjeScore = false;
        timeOfAnimationScore = 0.0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0.0f;
            // This restores the score text to its resting size in case it was stopped mid-pulse.
            textScore.fontSize = SCORE_VELICINA_FONTA;
        }
    }
 
    /// <summary>
    /// Starts, or restarts from zero, the half-second pulse of the score text.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0.0f;
    }
 
    /// <summary>
    /// Over 0.5 s the font size follows 1 + 0.5*sin(3.14*t/0.5) times SCORE_VELICINA_FONTA, rising
    /// to about 1.5 times at 0.25 s and falling back. Example: with base 40 at t=0.25, the factor
    /// is just under 1.5, so the cast truncates 59.99 to 59.
    /// </summary>
    public void AnimirajScore()
    {
        if (animiranjeScore)
        {
            timeOfAnimationScore = timeOfAnimationScore + Time.deltaTime;
            
            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0.0f;
                animiranjeScore = false;
                // SCORE_VELICINA_FONTA is the resting size, the same value the forced reset uses.
                textScore.fontSize = SCORE_VELICINA_FONTA;
            }
            else
            {
                float faktorVelicine = 1.0f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / (0.5f));
                textScore.fontSize = (int)((faktorVelicine)* SCORE_VELICINA_FONTA);
            }
            
        }
    }
 
    /// <summary>
    /// In relaxed mode (value 1) it only shows the label and runs no countdown. Otherwise, while
    /// the level is not completed, it subtracts the frame time and rebuilds the time text. After
    /// completion the text keeps its last value.
    /// </summary>
    public void SmanjujVreme()
    {
        if (currentPlayerTimedRelaxedMode==1)
        {
            textTime.text = "  " + "RELAXED";
        }
        else if ((!LevelCompleted()))
        {
            // The float value keeps the fractional part between frames. The int copy is truncated
            // and used for the display.
            currentPlayerFloatPreostaloVreme = currentPlayerFloatPreostaloVreme - 1.0f * Time.deltaTime;
            currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;
 
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
            int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
            textTime.text = "Time:   " + Convert.ToString(desetineMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(desetineSekundi) + Convert.ToString(jediniceSekundi);
        }
    }
 
    /// <summary>
    /// Starts one butterfly flyby. A random integer from 0 to 99 (the integer Random.Range excludes
    /// its upper bound) picks either the green butterfly or the blue one. The green one enters at
    /// x=1300 and crosses to -1300, while the blue one crosses the other way. Only the chosen
    /// object is activated, and redniBrojZanimacijeLeptir (1 or 2) tells AnimirajZanimacijuLeptir
    /// which one to move.
    /// </summary>
    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {
        int MAKSIMALNA_VREDNOST = 100;
        int indikatorDaLiDaProlazi = UnityEngine.Random.Range(0, MAKSIMALNA_VREDNOST);
        
        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0.0f;
        // Resetting this counter restarts the wait that PuniZanimacijuLeptir measures before the
        // next flyby.
        protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;
        
 
        // The two conditions are exact complements, so exactly one branch runs.
        if (indikatorDaLiDaProlazi < MAX_BROJ_ZVEZDICA_PO_POENU)//prodje bice zeleni
        {
            redniBrojZanimacijeLeptir = 1;
            protekloVremeNakonPromeneSmeraLeptira = 0.0f;
 
            pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
            pocetnaPozicijaYZanimacijeLeptir = 0.0f;
            trenutnaPozicijaXZanimacijeLeptir = 1300.0f;
            trenutnaPozicijaYZanimacijeLeptir = 0.0f;
            krajnjaPozicijaXZanimacijeLeptir = -1300.0f;
            krajnjaPozicijaYZanimacijeLeptir = 0.0f;
            
            zanimacijaLeptir.SetActive(true);
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 00.0f);
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
        }
        if (indikatorDaLiDaProlazi >= MAX_BROJ_ZVEZDICA_PO_POENU)//prodje bice plavi
        {
            redniBrojZanimacijeLeptir = 2;
            protekloVremeNakonPromeneSmeraLeptira = 0.0f;
 
            pocetnaPozicijaXZanimacijeLeptir = -1300.0f;
            pocetnaPozicijaYZanimacijeLeptir = 0.0f;
            trenutnaPozicijaXZanimacijeLeptir = -1300.0f;
            trenutnaPozicijaYZanimacijeLeptir = 0.0f;
            krajnjaPozicijaXZanimacijeLeptir = 1300.0f;

            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 00.0f);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
        }
    }
 
    /// <summary>
    /// Accumulates time and starts a flyby once vremeNakonKogaSePojavljujeZanimacijaLeptir is
    /// reached. The start resets the counter to 0, so flybys repeat once per full interval.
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
    /// Moves the active butterfly one frame. X crosses linearly over
    /// UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR, while Y picks a new target every 0.3 s and glides
    /// to it, which makes the flight wobble. At the end it hides the butterfly and resets its
    /// variables.
    /// </summary>
    public void AnimirajZanimacijuLeptir()
    {
        // The scale is refreshed every frame so a zoom change during the flight applies at once.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
        
        if (zanimacijaUTokuLeptir)
        {
            
            if (redniBrojZanimacijeLeptir == 1)//prodje bice zeleni
            {
                timeOfAnimationZanimacijeLeptir = timeOfAnimationZanimacijeLeptir + Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira = protekloVremeNakonPromeneSmeraLeptira + Time.deltaTime;
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    // The new Y target is the current height plus -40 plus a random 0 to
                    // MAX_PROMENA_VISINE_LETA_LEPTIRA. Example: with a maximum of 80 and a roll of
                    // 60, the butterfly rises 20 units over the next 0.3 s.
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * UnityEngine.Random.Range(0.0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0.0f;
                }
                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir+(krajnjaPozicijaXZanimacijeLeptir- pocetnaPozicijaXZanimacijeLeptir)* (timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) ;
                // After a retarget the elapsed time is 0 and the start equals the previous
                // position, so Y continues without a jump.
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                
                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
 
                // The position for this frame is drawn before the end check. On the last frame X
                // can pass the end point by up to one frame's movement.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0.0f;
                    zanimacijaLeptir.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();//Ne znam da li je sve neophodno pozvati...mada nije bilo gresaka (a to je bitno!!!)
                }
 
            }
 
            // This is the same motion as the green branch, but the X path runs from -1300 to 1300
            // on zanimacijaLeptirBlue.
            if (redniBrojZanimacijeLeptir == 2)//prodje bice plavi
            {
                timeOfAnimationZanimacijeLeptir = timeOfAnimationZanimacijeLeptir + Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira = protekloVremeNakonPromeneSmeraLeptira + Time.deltaTime;
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * UnityEngine.Random.Range(0.0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0.0f;
                }
 
                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) ;
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
 
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0.0f;
                    zanimacijaLeptirBlue.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();//Ne znam da li je sve neophodno pozvati...mada nije bilo gresaka (a to je bitno!!!)
                }
 
            }
        }

    }
 
    /// <summary>
    /// Stops any flyby at once. It resets the variables first, then hides both butterflies and
    /// writes the position and scale fields, as InicijalizujPromenljiveZaZanimacijuLeptir left
    /// them, to both objects.
    /// </summary>
    public void NasilnoOkoncajZanimacijuLeptir()
    {
        InicijalizujPromenljiveZaZanimacijuLeptir();
        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);
        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);

        zanimacijaLeptir.transform.localScale = new Vector3((scaleLeptir), (scaleLeptir), 1.0f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3((scaleLeptir), (scaleLeptir), 1.0f);

    }

    /// <summary>
    /// Recharges the hint over UKUPNO_VREME_PUNJENJA_HINT seconds. The button stays hidden until
    /// the time is reached, and the fill image shows progress. Nothing here lowers the timer, so
    /// once full the button stays shown.
    /// </summary>
    public void PuniHint()
    {
        trenutnoVremePunjenjaHint = trenutnoVremePunjenjaHint + Time.deltaTime;
 
        if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive(false);
        }
        else
        {
            hintHint.SetActive(true);
        }
 
        if (trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT)
        {
            // Clamping keeps the fill ratio between 0 and 1. Example: with a total of 30 s, the
            // fill is 0.5 at 15 s and stays at 1 from 30 s on.
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
 
        float vrednostZanimacijeHint = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
        buttonZaHint.image.fillAmount = vrednostZanimacijeHint;
    }
 
}
