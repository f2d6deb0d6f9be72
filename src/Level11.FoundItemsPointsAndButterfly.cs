/*
 * Runs the frame-by-frame visual feedback of a hidden-object level: hover sprites for three
 * buttons, mapping a clicked object to a code, a found item that grows and then spins away, a
 * points label that flies toward the score while dropping fading stars, a score text pulse, a
 * countdown clock, a wandering butterfly and a hint button that refills over time. A found item
 * passes through a chain: PostaviParametreZaPocetakAnimacije starts phase 1,
 * AnimirajNadjenePredmete calls PostaviParametreZaPocetakAnimacijePoena when phase 2 ends,
 * AnimirajPoene adds the points and starts AnimirajScore, and AnimirajZvezdicePoena fades the
 * stars. Every Animiraj method advances its timers by Time.deltaTime, so its timing is right only
 * when it runs once per frame, and most of them end by recomputing their class-wide "animating"
 * flag from the per-item arrays. The Nasilno methods put this shared state back to its starting
 * values when a sequence is cut short.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level11 : MonoBehaviour {
public void MouseNotOver()
    {
        // Sprite sets are indexed in pairs: 0 and 1 are used while zoom is off and 2 and 3 while
        // it is on, with the odd index as the hover look. This picks the non-hover index for the
        // current zoom state.
        int indeksZumiranja = 0;
        if(zumiranjeUkljuceno == true)
        {
        indeksZumiranja = 2;
        }

        // Puts all three buttons back to their resting sprites. The back and hint buttons have a
        // single resting sprite, index 0, whatever the zoom state.
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksZumiranja].GetComponent<SpriteRenderer>().sprite;
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

    }

    /// <summary>
    /// Shows the hover sprite of zoom (indeksZumiranja + 1) and resets the other buttons. Returns true only
    /// when zoom is the object under the mouse.
    /// </summary>
    public bool MouseOverZoomIn( GameObject click_object )
    {
        int indeksZumiranja = 0;
        if(zumiranjeUkljuceno == true)
        {
        indeksZumiranja = 2;
        }
        bool retflag = false;
        if (zoomIn == click_object)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksZumiranja + 1].GetComponent<SpriteRenderer>().sprite;
        }
        // When click_object is not the zoom button, no sprite is touched, so the other buttons
        // keep whatever they showed before.
        if (zoomIn == click_object)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            retflag = true;
            return retflag;
        }

        return retflag;
    }

    public void MouseNotOverZoomIn()
    {
        // Same reset as MouseNotOver; only the zoom sprite depends on the zoom state.
        int indeksZumiranja = 0;
        if(zumiranjeUkljuceno == true)
        {
            indeksZumiranja = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksZumiranja].GetComponent<SpriteRenderer>().sprite;

                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

    }

    public int PritisnutoDugme( GameObject click_object )
    {
        // Returns -10 when nothing relevant was clicked. Codes 101, 109 and 102 stand for hint,
        // back and zoom, and a found item returns its own index. An item index could collide with
        // these codes only if UKUPAN_BROJ_PREDMETA exceeded 101.
        int idBroj = -10;
        if (hintHint == click_object)
        {

            // The hint click counts only when DaLiPostojiHintUProstoriji reports a hint in the
            // room; otherwise it stays -10.
            if( DaLiPostojiHintUProstoriji() == true )
            {
            idBroj = 101;
            }
        }


        if (backToMainMenu == click_object)
        {
            idBroj = 109;
        }
        if (zoomIn == click_object)
        {
            idBroj = 102;
        }

        // An item counts only if it is sought in this game and not yet found, so clicking an
        // already found or unsought item gives -10. The loop runs after the button checks, so a
        // matching item overrides any code set above.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) { 
        if ((predmeti[i] == click_object) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
        {
            idBroj  = i;
            }
        }

        return idBroj;
    }

    public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
    {
        // Marks item i found at once, before any animation plays, so a second click on it cannot
        // match in PritisnutoDugme.
        currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;

        // pozicija is the row of item i in the on-screen list, counted among sought items only.
        // Example: sought flags [1,0,1,1] and i = 3 give three sought items in 0..3, so pozicija =
        // 2. Item i must itself be sought, or the count points at the row of an earlier item.
        int pozicija = -1;
        for (int index = i; index >= 0; index--)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[index] == 1)
            {
                pozicija += 1;
            }
        }

        // In cheat mode the list entry turns opaque red and the item's cheat circle is hidden.
        // Otherwise the entry gets zero alpha, which makes it invisible.
        if (cheatOn == true)
        {
            ispisPredmeta[pozicija].color = new Color(1f, 0f, 0f, 1f);
            krugZaVaranje[i].SetActive(false);
        }
        else
        {
            ispisPredmeta[pozicija].color = new Color(0f, 0f, 0f, 0f);
        }

        animiranjeNadjenogPredmeta = true;

        animacija1UToku[i] = true;

        timeOfAnimation1[i] = 0f;
        // Phase 1 starts from the plain zoomed scale, because AnimirajNadjenePredmete multiplies
        // every scale it computes by vrednostZumiranja.
        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
    }

    public void AnimirajNadjenePredmete()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // An item in either phase is drawn at sorting order 100, above resting items, which
            // use their own index as order.
            if ((animacija1UToku[i] == true) || (animacija2UToku[i] == true))
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else {
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;
            }


            // Phase 1 grows the scale linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1 over
            // UKUPNO_VREME_ANIMIRANJA_1, then times the zoom. Example: with a growth of 0.5, the
            // halfway point gives 1.25 × vrednostZumiranja.
            if (animacija1UToku[i] == true)
            {
                timeOfAnimation1[i] += Time.deltaTime;

                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
                {
                    timeOfAnimation1[i] = 0f;
                    animacija1UToku[i] = false;

   // Phase 2 starts in this same frame: the block below runs right after this one and adds one
   // deltaTime to its fresh timer.
   animacija2UToku[i] = true;

                      timeOfAnimation2[i] = 0f;

              float scaleNadjeniPredmet = 1f * vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(scaleNadjeniPredmet, scaleNadjeniPredmet, 1f);

                }
                else
                {
      float scaleNadjeniPredmet = (   1f + PROCENAT_UVECANJA_ANIMACIJA_1* (timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) ) *vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(scaleNadjeniPredmet, scaleNadjeniPredmet, 1f);
                }
            }
            // Phase 2 shrinks the scale linearly from the phase-1 peak to 0 while spinning at 1500
            // degrees per second. Example: halfway through, the scale is half the peak and the
            // angle is 1500 × elapsed seconds.
            if (animacija2UToku[i] == true)
            {
                timeOfAnimation2[i] += Time.deltaTime;
                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
                {
                    timeOfAnimation2[i] = 0f;

                    animacija2UToku[i] = false;

                    timeOfAnimation1[i] = 0f;

                    // At the end the item is hidden, its scale is restored for later reuse, and
                    // the points animation for the same index begins.
                    predmeti[i].SetActive(false);
                    predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);



                    PostaviParametreZaPocetakAnimacijePoena(i);
                }
                else
                {
                    float scaleNadjeniPredmet = 0f;
          float scaleNajvece = (1f + PROCENAT_UVECANJA_ANIMACIJA_1 ) *vrednostZumiranja;


                    scaleNadjeniPredmet = (scaleNajvece - scaleNajvece* (  (timeOfAnimation2[i]) / UKUPNO_VREME_ANIMIRANJA_2 )  );                    

                    predmeti[i].transform.localScale = new Vector3(scaleNadjeniPredmet, scaleNadjeniPredmet, 1f);



                    float ugao = timeOfAnimation2[i] * 1500f;
                    predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, ugao);
                }
            }

        }
        // The flag is rebuilt from all items after the loop, so it stays true while any item is
        // still in either phase.
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacija1UToku[i] == true) { animiranjeNadjenogPredmeta = true; }
            if (animacija2UToku[i] == true) { animiranjeNadjenogPredmeta = true; }
        }
    }

    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {
        animiranjePoena = true;
        // Both flags are raised together because the first star is spawned here along with the
        // points label.
        animiranjeZvezdicaPoen = true;

        animacijaUTokuPoeni[i] = true;

        timeOfAnimationPoeni[i] = 0f;
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        prikazPoena[i].SetActive(true);

        // ZA ZVEZDICE

        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU* i] = true;

        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0f;

        // The wait before the next star is a random 0 to 0.1 s added to
        // MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f, 0.10f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;

        indexRednogBrojaZvezdice[i] = 0;
        // Each star gets a random size factor between 0.3 and 0.6. It starts up to 20 units left
        // or right of the points label and up to 20 units below it.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + Random.Range(0f,0.3f);
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + Random.Range( -20f, 20f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = aktuelnaPozicijaYPoen[i] + Random.Range( -20f, 0f);


        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1f;

        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);

        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);

    }

    public void DodeliNedodeljenePoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Adds the points of every item still in phase 1, phase 2 or the points flight, since
            // those points would otherwise be added only when the flight ends. The flags are not
            // cleared here, so if the animations went on running those points would be added a
            // second time.
            if ((animacijaUTokuPoeni[i] == true) || (animacija1UToku[i] == true) || (animacija2UToku[i] == true))
            {
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
            }
        }
    }

    public void AnimirajPoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            // A label in flight is drawn at sorting order 100; an idle one uses its index.
            if (animacijaUTokuPoeni[i] == true)
            {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
            }

            if (animacijaUTokuPoeni[i] == true)
            {
                timeOfAnimationPoeni[i] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
                // When the flight time vremeAnimiranjaPoena[i] runs out, the label hides, its
                // points are added to the score text, and a score pulse starts unless one is
                // already running.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0f;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);

                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
         if (animiranjeScore == false)
          {
              PostaviParametreZaPocetakAnimacijeScore();
           }
                }
                else
                {

   // The label moves in a straight line from its fixed start (aktuelnaPozicijaXPoen/YPoen, not
   // changed here) to (-647, 534). Example: at half the flight time it sits at the midpoint of the
   // two.
   float ciljnaPozicijaX = -647f;
        float pocetnaPozicijaX = aktuelnaPozicijaXPoen[i];
       float ciljnaPozicijaY = 534f;
      float pocetnaPozicijaY = aktuelnaPozicijaYPoen[i];
            
            float aktuelnaX = pocetnaPozicijaX + ( ciljnaPozicijaX - pocetnaPozicijaX)* (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
            float aktuelnaY = pocetnaPozicijaY + (ciljnaPozicijaY - pocetnaPozicijaY) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
                    prikazPoena[i].transform.localPosition = new Vector3(aktuelnaX, aktuelnaY, 1f);


                    // ZA ZVEZDICE
                    
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
                        
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

                        // The counter is increased before use, so stars from this loop take slots
                        // 1 onward. Slot 0 belongs to the star spawned at start.
                        indexRednogBrojaZvezdice[i] += 1;

                   // With the limit of 50, one label uses at most slots 0 to 49 of its range;
                   // after that, further waits still elapse but spawn nothing.
                   if (indexRednogBrojaZvezdice[i] < 50 )
                        {
                            scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range(0f, 0.3f);
                            animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                            aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = aktuelnaX + Random.Range(-20f, 20f);
                            aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] =  aktuelnaY+Random.Range(-20f, 0f);
                            ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1f;
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);

                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

                        }
                    }

                }
            }



        }

        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (animacijaUTokuPoeni[i] == true) { animiranjePoena = true; }
        }
    }

    public void AnimirajZvezdicePoena()
    {
        // Visits star slots 0 to 2999. A slot is active only while its flag is set.
        for (int i = 0; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i] == true) { 
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
                
                // Each star lives 2 s. Alpha falls linearly from 1 to 0 and the star sinks 10
                // units per second from its spawn point. Example: at 0.5 s, alpha is 0.75 and y is
                // 5 units lower.
                if (timeOfAnimationZvezdicaPoen[i] > 2f)
                {
                    timeOfAnimationZvezdicaPoen[i] = 0f;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);

                    // Alpha is set back to 1 so the slot is ready for reuse.
                    ZVEZDICA_POEN_ALPHA[i] = 1f;



                }
                else
                {
                    ZVEZDICA_POEN_ALPHA[i] = 1f - (timeOfAnimationZvezdicaPoen[i]/ 2f);

                    // Clamps alpha against overshoot, though the branch only runs while time is at
                    // most 2 s.
                    if (ZVEZDICA_POEN_ALPHA[i] < 0f) { ZVEZDICA_POEN_ALPHA[i] = 0f; }

                    float xKoordinataPrikazaZvezdice = aktuelnaPozicijaXZvezdicaPoen[i] ;
                    float yKoordinataPrikazaZvezdice = aktuelnaPozicijaYZvezdicaPoen[i] - 10f * timeOfAnimationZvezdicaPoen[i];
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(xKoordinataPrikazaZvezdice, yKoordinataPrikazaZvezdice, 1f);

                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1f);

                    // The colour stays white, so only the alpha changes the star's look.
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);

                }

            }

        }

        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i] == true) { animiranjeZvezdicaPoen = true; 
            }
        }
    }


    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
    {
        //Predmeti
        animiranjeNadjenogPredmeta = false;
        // Clears both item phases and restores zoomed scales. Item visibility and the found flags
        // are left as they are.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;

            timeOfAnimation1[i] = 0f;
            timeOfAnimation2[i] = 0f;

            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        //Poen
        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;

            timeOfAnimationPoeni[i] = 0f;

            prikazPoena[i].SetActive(false);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        //Zvezdica poena

        animiranjeZvezdicaPoen = false;
        // Hides every star slot and clears its timer, so no trail survives the interruption.
        for (int i = 0; i < 3000; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0f;
            animacijaUTokuZvezdicaPoen[i] = false;
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

        }

        // Spawn timers and slot counters go back to zero, so the next points animation starts a
        // fresh trail from slot 0.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;

            indexRednogBrojaZvezdice[i] = 0;
        }



        //Score

        animiranjeScore = false;
        // Stops any score pulse and sets the score font back to size 40.
        timeOfAnimationScore = 0f;


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;

            timeOfAnimationPoeni[i] = 0f;
            textScore.fontSize = 40;
        }

    }

    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        // Restarting sets the timer to zero, so calling this during a pulse begins the pulse again
        // from its start.
        animiranjeScore = true;
        timeOfAnimationScore = 0f;
    }

    public void AnimirajScore()
    {
        if (animiranjeScore == true)
        {
            timeOfAnimationScore += Time.deltaTime;
            // The pulse lasts 0.5 s, after which the font returns to size 40.
            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0f;
                animiranjeScore = false;
                textScore.fontSize = 40;
            }
            else
            {
                // The size factor is 1 + 0.5 × sin(π × t / 0.5): 1 at both ends and about 1.5 at t
                // = 0.25 s. It scales SCORE_VELICINA_FONTA, and the result is cut down to an int
                // font size.
                float koeficijentUvecanja = 1f + 0.5f * Mathf.Sin(3.14f * (timeOfAnimationScore / 0.5f));
                textScore.fontSize = (int)(koeficijentUvecanja * SCORE_VELICINA_FONTA);
            }
        }

    }

    public void SmanjujVreme()
    {

        // When currentPlayerTimedRelaxedMode is 1, no time is counted down and the clock shows a
        // fixed label.
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else
        {
            // The clock stops counting once LevelCompleted is true, so the last value shown stays
            // on screen.
            if (!LevelCompleted())
            {

                currentPlayerFloatPreostaloVreme -= Time.deltaTime;
                // The float keeps the fractions of seconds between frames, and the int is its
                // truncated whole value, e.g. 12.9 becomes 12.
                currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;
                // The remaining time is split into two two-digit parts by quotient and remainder
                // with the constants shown, then joined as "ab:cd".
                int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
                int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;

                int jedinicaSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
                int desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
                int jedinicaMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
                int desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

                textTime.text = "Time:   " + System.Convert.ToString(desetkaMinuta) + System.Convert.ToString(jedinicaMinuta) + ":" + System.Convert.ToString(desetkaSekundi) + System.Convert.ToString(jedinicaSekunde);
            }
        }

    }



    /// <summary>
    /// Random.Range with int arguments excludes 100, so slucajniBroj is 0 to 99. Below the threshold the
    /// first butterfly flies from x = 1300 to -1300; otherwise the blue one flies from -1300 to
    /// 1300.
    /// </summary>
    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {
        // slucajniBroj picks which butterfly flies, and both branches reset the timers so the
        // flight and the wait before the next one start from zero.
        int slucajniBroj = Random.Range(0, 100);
        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0f;
        protekloVremeOdPrethodneZanimacijeLeptir = 0f;

        // The base butterfly scale is multiplied by the current zoom; AnimirajZanimacijuLeptir
        // recomputes it every frame.
        scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;

        if (slucajniBroj <  MAX_BROJ_ZVEZDICA_PO_POENU)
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

            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);

            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);

        }

        if (slucajniBroj >= MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            redniBrojZanimacijeLeptir = 2;

            protekloVremeNakonPromeneSmeraLeptira = 0f;

            pocetnaPozicijaXZanimacijeLeptir = -1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0f;

            trenutnaPozicijaXZanimacijeLeptir = -1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0f;

            krajnjaPozicijaXZanimacijeLeptir = 1300f;

            // Only the chosen butterfly object is shown; the other keeps its current active state.
            zanimacijaLeptirBlue.SetActive(true);

            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);

            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);

        }



    }

    public void PuniZanimacijuLeptir()
    {
        // Counts time since the last flight started. Because
        // PostaviPocetneVrednostiZaZanimacijuLeptir sets this counter back to zero, a new flight
        // starts once per vremeNakonKogaSePojavljujeZanimacijaLeptir.
        protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;

        if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir)
        {
            PostaviPocetneVrednostiZaZanimacijuLeptir();
            zanimacijaUTokuLeptir = true;
        }
    }

    public void AnimirajZanimacijuLeptir()
    {
        // Recomputed every frame so a zoom change during a flight resizes the butterfly at once.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (zanimacijaUTokuLeptir == true)
        {

            // redniBrojZanimacijeLeptir chooses which of the two butterfly objects moves; both
            // branches use the same flight math.
            if (redniBrojZanimacijeLeptir == 1)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                // Every 0.3 s the vertical target moves again: the new target is the current y
                // plus -40 plus a random value from 0 to MAX_PROMENA_VISINE_LETA_LEPTIRA. Example:
                // a maximum of 80 gives a change between -40 and +40.
                if( protekloVremeNakonPromeneSmeraLeptira >= 0.3f )
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (- 40f + 1f * Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0f;
                }


                // x moves linearly across the whole flight time, while y moves linearly within the
                // current 0.3 s segment, giving a wavy path.
                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir)  * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f );

                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);

                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);


                // At the end of the flight the butterfly is hidden and
                // InicijalizujPromenljiveZaZanimacijuLeptir is called.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0f;
                    zanimacijaLeptir.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }


            if (redniBrojZanimacijeLeptir == 2)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;

                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40f + 1f * Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0f;
                }


                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);

                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);


                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0f;
                    zanimacijaLeptirBlue.SetActive(false);

                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }



        }


    }

    public void NasilnoOkoncajZanimacijuLeptir()
    {
        // The fields are reinitialised first, so the positions and scale below use their values
        // after that call.
        InicijalizujPromenljiveZaZanimacijuLeptir();
        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);

        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);

        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
    }

    public void PuniHint()
    {
        // The counter fills toward UKUPNO_VREME_PUNJENJA_HINT. The hint object stays hidden until
        // the counter reaches that total, and from then on it is shown.
        trenutnoVremePunjenjaHint += Time.deltaTime;
        if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive(false);
        }
        else
        {
            hintHint.SetActive(true);
        }

        // Clamping keeps the counter at the total, so the fill below never goes past 1.
        if (trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT)
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }

        // The fill goes from 0 to 1 in step with the counter. Example: a total of 30 s and 15 s
        // passed give a fill of 0.5.
        float fillAmount = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;

        buttonZaHint.image.fillAmount = fillAmount;

    }
}
