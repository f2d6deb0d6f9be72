/*
 * Runs the per-player state of a level where listed items must be found and clicked. It covers the
 * on-screen item list, hover and click handling for items and the hint, zoom and back buttons, the
 * countdown clock, and the chain of effects played when an item is found. The setup method chooses
 * which items are sought, fills the list and resets the timer, score and object visibility, and
 * PritisnutoDugme turns a clicked object into a code for the caller. Finding an item starts a
 * grow-then-spin animation that hands off to a flying point display trailing fading stars; the
 * point's arrival adds to the score and starts a font-size pulse. Each per-frame Animiraj method
 * recomputes its own "animating" flag after its pass, and the forced-stop method clears every
 * stage at once; a separate timer periodically starts a butterfly flight.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour
{
    /// <summary>
    /// Prepares a new round for the active player: resets point and star displays, picks the sought
    /// items, fills the list rows, writes clock and score, and shows every item.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch)
    {

        int cheatOn = cheatOnSwitch;


        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        textScore.fontSize = 40;

        textTime.fontSize = 40;


        int brojac;

        // Point displays are reset to the zoom scale and hidden, so none left from an earlier
        // round stay on screen.
        for (brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
        {

            prikazPoena[brojac].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            prikazPoena[brojac].SetActive(false);

        }


        // The star loop covers 1200 slots, the same count AnimirajZvezdicePoena and the reset
        // method walk.
        for (brojac = 0; brojac < 1200; brojac++)
        {

            prikazZvezdicaPoen[brojac].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            prikazZvezdicaPoen[brojac].SetActive(false);

        }

        // Both branches zero the score, refill the time and clear all found flags. They differ
        // only in which items are sought: with cheatOnSwitch 0 it is indices below
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, and with any other value it is that index and above.
        // For example, with 20 items and 10 sought, either 0..9 or 10..19.
        if (cheatOn == 0)
        {

            currentPlayerBrojPoena = 0;

            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;

            // The float copy is what SmanjujVreme subtracts frame time from; the int copy is only
            // for display.
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

            for (brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
            {

                currentPlayerDaLiSeTraziDatiPredmet[brojac] = 0;

                currentPlayerDaLiJeNadjenDatiPredmet[brojac] = 0;

                if (brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
                {

                    currentPlayerDaLiSeTraziDatiPredmet[brojac] = 1;

                }

            }

        }

        else
        {

            currentPlayerBrojPoena = 0;

            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;

            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

            for (brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
            {

                currentPlayerDaLiSeTraziDatiPredmet[brojac] = 0;

                currentPlayerDaLiJeNadjenDatiPredmet[brojac] = 0;

                if(brojac >= (UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE))
                {

                    currentPlayerDaLiSeTraziDatiPredmet[brojac] = 1;

                }

            }

        }


        // noviBrojac packs the sought items into consecutive list rows in index order. For
        // example, sought items 3, 7 and 9 go to rows 0, 1 and 2, and each row takes its position
        // and horizontal scale from the per-row tables.
        int noviBrojac = 0;

       
        for (brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
        {

            if(currentPlayerDaLiSeTraziDatiPredmet[brojac] == 1)
            {

                ispisPredmeta[noviBrojac].text = imenaSvihPredmeta[brojac];

                ispisPredmeta[noviBrojac].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[noviBrojac], TEXT_PREDMETA_KOORDINATA_Y[noviBrojac], 0f);

                ispisPredmeta[noviBrojac].transform.localScale = new Vector3(scaleIspisaPredmeta[noviBrojac], 1, 1);

                // Opaque white undoes the red or fully transparent colour a row gets when its item
                // is found.
                ispisPredmeta[noviBrojac].color = new Color(1f, 1f, 1f, 1f);

                noviBrojac++;
            }
        }


        // Second pass builds the row-to-item map, so nizIndexaDaLiSeTraziDatiPredmet[1] is 7 in
        // the example above; PostaviParametreZaPocetakAnimacije does the reverse lookup by
        // counting.
        noviBrojac = 0;

        for (brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
        {

            if (currentPlayerDaLiSeTraziDatiPredmet[brojac] == 1)
            {

                nizIndexaDaLiSeTraziDatiPredmet[noviBrojac] = brojac;
                noviBrojac++;

            }

        }




        // In relaxed mode the label replaces the clock; SmanjujVreme keeps writing it every frame.
        if (currentPlayerTimedRelaxedMode == 1) { 

        textTime.text = "  RELAXED";

        }
        else
        {
            
        // The remaining seconds are split into minutes and seconds, so 125 gives 2 and 5. Each
        // part is then divided and taken modulo by UKUPAN_BROJ_REDOVA_U_MENIJU, and the quotient
        // and remainder are written as two characters, the same formatting SmanjujVreme uses.
        int minuti = currentPlayerPreostaloVreme / 60;
        int sekunde = currentPlayerPreostaloVreme % 60;

        int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;

        int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

        textTime.text = "Time:   " + System.Convert.ToString(desetineMinuta) + System.Convert.ToString(jediniceMinuta) + ":" + System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi);

        }

        


        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);


        // Scale and rotation are reset because the found-item spin leaves items rotated. Because
        // every found flag was cleared above, this loop activates every item, sought or not.
        for (brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
        {

            predmeti[brojac].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            predmeti[brojac].transform.localEulerAngles = new Vector3(0f, 0f, 0f);


            if (currentPlayerDaLiJeNadjenDatiPredmet[brojac] == 0)
            {

                predmeti[brojac].SetActive(true);

            }
            else
            {

                predmeti[brojac].SetActive(false);

            }

        }

        // The cheat circle shows on each sought item that is not found; after the reset above,
        // that means every sought item.
        for (brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
        {

            if (currentPlayerDaLiSeTraziDatiPredmet[brojac] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[brojac] == 0)
            {

                krugZaVaranje[brojac].SetActive(true);

            }
            else
            {

                krugZaVaranje[brojac].SetActive(false);

            }

        }

    }

    /// <summary>
    /// Returns true when the cursor is over a sought, unfound item, the back button, the zoom
    /// button, or a charged hint. Each button branch lights its own sprite and puts the other two
    /// back to normal, so at most one is highlighted.
    /// </summary>
    public bool MouseOver(GameObject gameObjectNaKojeJeKursor)
    {

        int brojac;

        // Zoom sprites come in pairs: index 0/1 (normal/hover) while zoom is off, 2/3 while it is
        // on, so dopuna shifts to the second pair.
        int dopuna = 0;

        if(zumiranjeUkljuceno == true)
        {

            dopuna = 2;

        }

        

        bool vratiDaLiUopste = false;

        for (brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
        {

            if (predmeti[brojac] == gameObjectNaKojeJeKursor && currentPlayerDaLiSeTraziDatiPredmet[brojac] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[brojac] == 0)
            {

                vratiDaLiUopste = true;

            }

        }

        if (backToMainMenu == gameObjectNaKojeJeKursor)
        {

            //set the graphic to be used
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            // Resetting the other two buttons here keeps an earlier highlight from staying lit
            // when the cursor moves straight from one button to another.
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[dopuna].GetComponent<SpriteRenderer>().sprite;

            vratiDaLiUopste = true;

        }

        //white icon magnifier as indication that the mouse is over it
        if (zoomIn == gameObjectNaKojeJeKursor)
        {

            //set the graphic to be used
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[dopuna + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

            vratiDaLiUopste = true;

        }

        //white icon lightbulb as indication that the mouse is over it
        if (hintHint == gameObjectNaKojeJeKursor && DaLiPostojiHintUProstoriji())
        {

            // The hint lights and counts as hovered only once its charge time has reached the full
            // value; an uncharged hint still resets the other buttons but does not set the result.
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {

                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;

                vratiDaLiUopste = true;

            }


            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[dopuna].GetComponent<SpriteRenderer>().sprite;

        }

        // Items only affect the returned flag; this method changes no item sprite.
        return vratiDaLiUopste;

    }

    //revert back to non-white icon for items and buttons when the mouse is no longer over any of them
    public void MouseNotOver()
    {
        // Puts all three buttons back to their normal sprites, keeping the zoom pair that matches
        // the current zoom state.
        int dopuna = 0;

        if (zumiranjeUkljuceno == true)
        {

            dopuna = 2;

        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[dopuna].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

    }

    /// <summary>
    /// Same zoom-button handling as in MouseOver, but it checks nothing else, so the back button,
    /// hint and items never make it return true.
    /// </summary>
    public bool MouseOverZoomIn(GameObject gameObjectNaKojeJeKursor)
    {
        int dopuna = 0;

        if (zumiranjeUkljuceno == true)
        {

            dopuna = 2;

        }


        bool vratiDaLiUopste = false;



        //white icon magnifier as indication that the mouse is over it
        if (zoomIn == gameObjectNaKojeJeKursor)
        {

            //set the graphic to be used
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[dopuna + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

            vratiDaLiUopste = true;
        }

        return vratiDaLiUopste;

    }

    //revert back to non-white icon for items and buttons when the mouse is no longer over any of them
    public void MouseNotOverZoomIn()
    {
        // Identical to MouseNotOver: all three buttons return to normal sprites.
        int dopuna = 0;

        if (zumiranjeUkljuceno == true)
        {

            dopuna = 2;

        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[dopuna].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

    }

    //check which button or item was pressed

    public int PritisnutoDugme(GameObject kliknutiObjekat)
    {

        // Returns 101 for hint, 109 for back, 102 for zoom, the item index for a sought, unfound
        // item, or -10 when nothing matches. Checks run in sequence and a later match overwrites
        // an earlier one.
        int brojac;

        // set to an impossible value
        int pritisnutoDugme = -10;

        //check for hint
        if (hintHint == kliknutiObjekat && DaLiPostojiHintUProstoriji())
        {

            // Unlike MouseOver, the hint's charge is not checked here; the room only has to pass
            // DaLiPostojiHintUProstoriji.
            pritisnutoDugme = 101;
        }

        //check for backToMainMenu
        if (backToMainMenu == kliknutiObjekat)
        {

            pritisnutoDugme = 109;
        }

        //Check if the mouse was clicked over the magnifier
        if (zoomIn == kliknutiObjekat)
        {

            pritisnutoDugme = 102;
        }

        // check for items, match mouse entry with each
        for (brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
        {

            //Check if the mouse was clicked over any item
            if (predmeti[brojac] == kliknutiObjekat && currentPlayerDaLiSeTraziDatiPredmet[brojac] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[brojac] == 0)
            {

                // Item indices share the return value with the button codes, so they stay distinct
                // from them only while UKUPAN_BROJ_PREDMETA is at most 101.
                pritisnutoDugme = brojac;

            }

        }

        return pritisnutoDugme;

    }

    //---------------------------------------------------

    public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn) 
    {
        // Marks item i found, updates its list row, and starts phase one of its found animation.
        bool cheatOffOn = cheatOn;


        //Postavljanje da je trenutni predmet pronadjen
        currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;

        
        // Counting sought items up to and including i, minus one, gives i's list row, matching the
        // packing in the setup method. With sought items 3, 7 and 9, i = 7 counts 2 and gets row
        // 1. Item i must be sought for the row to be its own.
        int noviBrojac = -1;

        for (int brojac = 0; brojac <= i; brojac++)
        {

            if (currentPlayerDaLiSeTraziDatiPredmet[brojac] == 1)
            {

                noviBrojac++;

            }

        }

        // With the cheat flag the row turns red and the item's circle is hidden; otherwise the row
        // is made fully transparent.
        if (cheatOffOn == true)
        {

            ispisPredmeta[noviBrojac].color = new Color(1f, 0f, 0f, 1f);

            krugZaVaranje[i].SetActive(false);

        }
        else
        {

            ispisPredmeta[noviBrojac].color = new Color(0f, 0f, 0f, 0f);

        }


        // Setting this flag makes the caller's per-frame animation work start;
        // AnimirajNadjenePredmete recomputes it at the end of each pass.
        animiranjeNadjenogPredmeta = true;


        //Pokretanje animacije za trenutni predmet
        animacija1UToku[i] = true;
       
        //Postavljanje vremena animacije na pocetnu vrednost
        timeOfAnimation1[i] = 0f;


        //Trenutne vrednosti skaliranja

        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);


    }


    /// <summary>
    /// Advances both found-item phases for every item each frame, then recomputes
    /// animiranjeNadjenogPredmeta.
    /// </summary>
    public void AnimirajNadjenePredmete()
    {

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            //Podizanje reda renderovanja za izabrani predmet na najvisi
            if (animacija1UToku[i] == true || animacija2UToku[i] == true)
            {

                // Sorting order 100 draws an animating item above the rest; other items fall back
                // to their index as order.
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;

            }
            else
            {

                predmeti[i].GetComponent<Renderer>().sortingOrder = i;

            }


            //Animiranje odabranog predmeta - prva faza - uvеcavanje predmeta

            if (animacija1UToku[i] == true)
            {


                // Phase one grows the scale linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1
                // times the zoom over UKUPNO_VREME_ANIMIRANJA_1. Halfway through, the factor is 1
                // + PROCENAT_UVECANJA_ANIMACIJA_1 / 2.
                timeOfAnimation1[i] += Time.deltaTime;

                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
                {

                    timeOfAnimation1[i] = 0f;

                    animacija1UToku[i] = false;

                    //Startuje odmah druga faza animacije, dakle smanjivanje i rotacija predmeta

                    animacija2UToku[i] = true;

                    timeOfAnimation2[i] = 0f;

                    // The phase-two block below runs in this same pass for the same item, so it
                    // advances phase two one frame and overwrites this scale at once.
                    float skala = 1f * vrednostZumiranja;
                    
                    predmeti[i].transform.localScale = new Vector3(skala, skala, 1f);


                }
                else
                {


                    float skala = (1f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;



                    predmeti[i].transform.localScale = new Vector3(skala, skala, 1f);


                }

            }



            //Animiranje odabranog predmeta - druga faza - smanjivanje i rotacija predmeta

            if (animacija2UToku[i] == true)
            {

                // Phase two shrinks the item from the phase-one peak down to zero while spinning
                // it.
                timeOfAnimation2[i] += Time.deltaTime;

                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
                {

                    // On finishing, the item is hidden and its scale restored before the point
                    // animation starts from it. Rotation is left as it is until the setup method
                    // resets it.
                    timeOfAnimation2[i] = 0f;

                    animacija2UToku[i] = false;

                    timeOfAnimation1[i] = 0f;

                    predmeti[i].SetActive(false);

                    predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

                    //Pocetak animacije koja oznacava kretanje poena sa objekta do naslova

                    PostaviParametreZaPocetakAnimacijePoena(i);

                }
                else
                {


                    float adjustScale;
                    // Linear shrink: at half of UKUPNO_VREME_ANIMIRANJA_2 the scale is half the
                    // peak, and at the end it is 0.
                    float najvecaSkala = (1f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;

                    adjustScale = najvecaSkala - najvecaSkala * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2;

                    //Izmena skaliranja

                    predmeti[i].transform.localScale = new Vector3(adjustScale, adjustScale, 1f);

                    //Izmena rotacije

                    float pomRotacija = timeOfAnimation2[i] * 1500f;
                    // Rotation is 1500 degrees per second of phase two, so 0.2 s gives 300
                    // degrees.
                    predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, pomRotacija);
                    
                }


            }


        }

        //Prekidanje animiranja

        animiranjeNadjenogPredmeta = false;

        // The flag is rebuilt from scratch and stays true while any item is in either phase.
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

    //----------------------------------------------

    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {





        // Raising both global flags lets the caller run AnimirajPoene and AnimirajZvezdicePoena.
        // The point's position is not set here; AnimirajPoene computes it from
        // aktuelnaPozicijaXPoen and aktuelnaPozicijaYPoen.
        animiranjePoena = true;

        animiranjeZvezdicaPoen = true;

        animacijaUTokuPoeni[i] = true;

        //Postavljanje pocetnih parametara prikaza poena
        timeOfAnimationPoeni[i] = 0f;

        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

        prikazPoena[i].SetActive(true);


        // Item i owns the star slots starting at MAX_BROJ_ZVEZDICA_PO_POENU × i, and the first
        // star of its trail goes in offset 0.
        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;

        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0f;

        // The next star is due after a random pause between
        // MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN and that value plus 0.1 seconds.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;

        // Offset 0 is taken by the star spawned here, and AnimirajPoene increments before writing,
        // so later stars start at offset 1.
        indexRednogBrojaZvezdice[i] = 0;

        // Star scale is 0.3 to 0.6, multiplied by the zoom value when applied.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + Random.Range(0f, 0.3f);


        // The star starts within 20 units left or right of the point's start and up to 20 units
        // below it.
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + Random.Range(-20f, 20f);

        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i] + Random.Range(-20f, 0f);

        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1f;

        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);


        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);

        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
                                                                                              vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);



    }



    /// <summary>
    /// Adds the points of every item still in phase one, phase two or point flight, which are the
    /// points AnimirajPoene has not yet credited. It leaves those animation flags unchanged; the
    /// reset method is what clears them.
    /// </summary>
    public void DodeliNedodeljenePoene() {

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            if (animacijaUTokuPoeni[i] == true || animacija1UToku[i] == true || animacija2UToku[i] == true)
            {

                currentPlayerBrojPoena += brojPoenaPredmeta[i];

            }

        }

    
    }

    //--------------------------------------

    //Animiranje Poena

    public void AnimirajPoene() {

        // Moves each flying point toward a fixed target, drops trail stars on a random schedule,
        // and credits the score on arrival.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            //Podizanje reda renderovanja za izabrani poen na najvisi
            if (animacijaUTokuPoeni[i] == true)
            {

                // A flying point is drawn above the rest; an idle one uses its index as sorting
                // order.
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;

            }
            else
            {

                prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;

            }



            //Animiranje odabranog poena

            if (animacijaUTokuPoeni[i] == true)
            {


                timeOfAnimationPoeni[i] += Time.deltaTime;

                // The star-spawn clock only advances while the point flies, so no new stars appear
                // after it lands.
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

                // On arrival the point is hidden, its points are added and the score text updated.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {

                    timeOfAnimationPoeni[i] = 0f;

                    animacijaUTokuPoeni[i] = false;

                    prikazPoena[i].SetActive(false);

                    currentPlayerBrojPoena += brojPoenaPredmeta[i];

                    textScore.text = System.Convert.ToString(currentPlayerBrojPoena);


                    // A pulse already running is not restarted, so points landing close together
                    // share one pulse.
                    if(animiranjeScore == false)
                    {

                        PostaviParametreZaPocetakAnimacijeScore();


                    }



                }
                else
                {
                    
                    // Linear interpolation from the stored start to the fixed (-647, 534) by the
                    // fraction of vremeAnimiranjaPoena[i] elapsed. A point starting at (0, 0) is
                    // at (-323.5, 267) halfway through.
                    float aktuelnaPozicijaX;
                    float krajnjaPozicijaX = -647f;
                    float pocetnaPozicijaX = aktuelnaPozicijaXPoen[i];


                    float aktuelnaPozicijaY;
                    float krajnjaPozicijaY = 534f;
                    float pocetnaPozicijaY = aktuelnaPozicijaYPoen[i];

                    aktuelnaPozicijaX = pocetnaPozicijaX + (krajnjaPozicijaX - pocetnaPozicijaX) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    aktuelnaPozicijaY = pocetnaPozicijaY + (krajnjaPozicijaY - pocetnaPozicijaY) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                    //Skaliranje poena

                    

                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);


                    //Pomeranje poena

                    prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaX, aktuelnaPozicijaY, 1f);



                    //Generisanje novih zvezdica kao rep poena u toku njegovog animiranja

                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {

                        // The clock is zeroed rather than reduced by the pause, so any extra frame
                        // time is dropped and each gap is at least the new random pause.
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;

                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

                        // Offsets 1 to 49 are filled in turn; after the 49th star the point keeps
                        // flying with no more trail.
                        indexRednogBrojaZvezdice[i]++;

                        if (indexRednogBrojaZvezdice[i] <= 49)
                        {

                            // The slot is the item's block base plus the offset, so item 2's fifth
                            // extra star sits at 2 × MAX_BROJ_ZVEZDICA_PO_POENU + 5.
                            scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range(0f, 0.3f);
                            
                            animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;

                            // New stars spawn around the point's current position, not its start,
                            // so the trail follows its path.
                            aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = aktuelnaPozicijaX + Random.Range(-20f, 20f);
                            aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = aktuelnaPozicijaY + Random.Range(-20f, 0f);

                            ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1f;

                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);


                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                                                                                                 aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                                                                                                vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

                        }

                    }




                }




            }

        }

        //Prekidanje animiranja

        animiranjePoena = false;

        // Only flying points keep animiranjePoena true; stars are tracked by their own flag.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            if (animacijaUTokuPoeni[i] == true)
            {

                animiranjePoena = true;

            }

        }


    }

    //Animiranje zvezdica poena

    public void AnimirajZvezdicePoena()
    {


        // Stars are animated by slot, with no regard to which point spawned them, so a trail keeps
        // fading after its point lands.
        for (int i = 0; i < 1200; i++)
        {

            //Animiranje odabrane zvezdice

            if (animacijaUTokuZvezdicaPoen[i] == true)
            {


                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;

                // Each star lives 2 seconds, then is hidden and its alpha reset for reuse.
                if (timeOfAnimationZvezdicaPoen[i] > 2f)
                {

                    timeOfAnimationZvezdicaPoen[i] = 0f;

                    animacijaUTokuZvezdicaPoen[i] = false;

                    prikazZvezdicaPoen[i].SetActive(false);

                    ZVEZDICA_POEN_ALPHA[i] = 1f;




                }
                else
                {
      

                    //Zasnivanje zvezdice

                    ZVEZDICA_POEN_ALPHA[i] = 1f - timeOfAnimationZvezdicaPoen[i] / 2f;

                    // Alpha is 1 − t/2, so 0.5 s gives 0.75. The clamp holds it at 0 or above.
                    if (ZVEZDICA_POEN_ALPHA[i] < 0f)
                    {

                        ZVEZDICA_POEN_ALPHA[i] = 0f;

                    }


                    //Pomeranje zvezdice

                    float aktuelnaPozicijaX;

                    aktuelnaPozicijaX = aktuelnaPozicijaXZvezdicaPoen[i];

                    float aktuelnaPozicijaY;

                    // X stays fixed and Y falls 10 units per second, at most 20 over the star's
                    // life.
                    aktuelnaPozicijaY = aktuelnaPozicijaYZvezdicaPoen[i] - 10f * timeOfAnimationZvezdicaPoen[i];

                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(aktuelnaPozicijaX, aktuelnaPozicijaY, 1f);

                    //Skaliranje zvezdice

                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], 
                                                                             vrednostZumiranja * scaleZvezdicaPoen[i], 1f);

                    // Alpha is applied through the renderer's material colour with white RGB.
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);

                }




            }

        }

        //Prekidanje animiranja

        animiranjeZvezdicaPoen = false;

        // Flag stays true while any of the 1200 slots is active.
        for (int i = 0; i < 1200; i++)
        {

            if (animacijaUTokuZvezdicaPoen[i] == true)
            {

                animiranjeZvezdicaPoen = true;

            }

        }


    }


    /// <summary>
    /// Stops every found-item, point, star and score animation at once and zeroes their timers.
    /// Items keep their active state and rotation and only get their scale reset. Points and stars
    /// are hidden.
    /// </summary>
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
    {

        //Za nadjene predmete***********************************************

        //Pomocna promenljiva da se oznaci da nemam startovanu nikakvu animaciju za nadjene predmete

        animiranjeNadjenogPredmeta = false;



        // Both phases and their timers are cleared for every item, so no hand-off to the point
        // stage can happen afterwards.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {


            //Postavljanje pocetnog stanja nadjenog predmeta

            animacija1UToku[i] = false;

            animacija2UToku[i] = false;

            //Postavljanje vremena animacije na pocetnu vrednost
            timeOfAnimation1[i] = 0f;
            timeOfAnimation2[i] = 0f;






            //Trenutne vrednosti skaliranja

            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);



        }




        //Za poene***************************************************


        //Pomocna promenljiva koja govori da nema nikakvih poena sa startovanom animacijom

        animiranjePoena = false;



        // Points are hidden without crediting them; DodeliNedodeljenePoene is what adds such
        // points.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {


            //Vrednosti za poen

            animacijaUTokuPoeni[i] = false;


            timeOfAnimationPoeni[i] = 0f;


            prikazPoena[i].SetActive(false);

            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);


        }



        //Za zvezdice poena*********************************************************


        //Pomocna promenljiva koja govori da nema nikakvih zvezdica sa startovanom animacijom

        animiranjeZvezdicaPoen = false;



        // Stars are set to the plain zoom scale here; AnimirajPoene and
        // PostaviParametreZaPocetakAnimacijePoena set their real size again when a slot is reused.
        for (int i = 0; i < 1200; i++)
        {


            //Vrednosti za zvezdicu

            timeOfAnimationZvezdicaPoen[i] = 0f;

            animacijaUTokuZvezdicaPoen[i] = false;


            prikazZvezdicaPoen[i].SetActive(false);

            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);


        }


        // Per-point spawn clocks and offsets are zeroed so a later point starts its trail at
        // offset 0.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {


            //Vrednosti za listu zvezdica po poenu

            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;

            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;

            indexRednogBrojaZvezdice[i] = 0;



        }


        //***************************************************************


        //Postavljanje animiranja score-a




        animiranjeScore = false;

        // Stopping the pulse mid-way would leave an enlarged font, which the font reset below
        // handles.
        timeOfAnimationScore = 0f;






        //***********************************


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            

            //Vrednosti za poen

            animacijaUTokuPoeni[i] = false;


            timeOfAnimationPoeni[i] = 0f;

            // Restores the base font size, the same 40 the setup method and AnimirajScore use.
            textScore.fontSize = 40;

           
        }



    }



    /// <summary>
    /// Restarts the score pulse from time zero; AnimirajPoene calls it only when no pulse is
    /// running.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {


        //Varijable koje govore da traje animacija i koliko traje

        animiranjeScore = true;


        timeOfAnimationScore = 0f;



    }


    /// <summary>
    /// Advances the score pulse by frame time while animiranjeScore is set, and does nothing
    /// otherwise.
    /// </summary>
    public void AnimirajScore()
    {

        if (animiranjeScore == true)
        {

            timeOfAnimationScore += Time.deltaTime;


            // After 0.5 s the pulse ends and the font goes back to 40.
            if (timeOfAnimationScore > 0.5f)
            {



                //Prekidanje animacije

                timeOfAnimationScore = 0f;

                animiranjeScore = false;

                textScore.fontSize = 40;


            }
            else
            {

             

                    //Pulsiranje velicine score-a

                    float procenat = 1f + 0.5f*Mathf.Sin(3.14f*timeOfAnimationScore/0.5f);

                    // The pulse lasts 0.5 s. At 0.25 s the sine peaks and the size is 1.5 ×
                    // SCORE_VELICINA_FONTA, truncated to an int. 3.14 stands in for
                    // pi, so at the end the size is just above the base.
                    textScore.fontSize = (int)(procenat* SCORE_VELICINA_FONTA);

                    


                




            }




        }

    }

    /// <summary>
    /// Each frame: relaxed mode only rewrites the label; otherwise the clock counts down until
    /// LevelCompleted reports true, after which the display stays frozen.
    /// </summary>
    public void SmanjujVreme()
    {


     
        if(currentPlayerTimedRelaxedMode == 1)
        {
            
            textTime.text = "  RELAXED";

           

        }
        else
        {

            if (LevelCompleted() == false)
            {


                // The float accumulates fractional frame times, and the cast truncates: 59.7
                // seconds shows as 59. Nothing in this method stops the count at zero.
                currentPlayerFloatPreostaloVreme -= Time.deltaTime;


                currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;



                // Same minute and second split as in the setup method.
                int minuti = currentPlayerPreostaloVreme / 60;
                int sekunde = currentPlayerPreostaloVreme % 60;


                int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
                int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;

                int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
                int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;


                textTime.text = "Time:   " + System.Convert.ToString(desetineMinuta) + 
                    System.Convert.ToString(jediniceMinuta) + ":" + 
                    System.Convert.ToString(desetineSekundi) + 
                    System.Convert.ToString(jediniceSekundi);
            }

        }
    }

    /////////////////////////
    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {


        // An int Random.Range excludes its upper bound, so the roll is 0 to 99.
        int randomBrojZaIzborLeptira = Random.Range(0, 100);



        zanimacijaUTokuLeptir = true;

        // The flight and its timers start fresh, and the gap counter used by PuniZanimacijuLeptir
        // is zeroed here.
        timeOfAnimationZanimacijeLeptir = 0f;


        protekloVremeOdPrethodneZanimacijeLeptir = 0f;


        // Butterfly size follows the current zoom value.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;



        // A roll below MAX_BROJ_ZVEZDICA_PO_POENU picks flight 1, using zanimacijaLeptir from x
        // 1300 to -1300. The next test is its exact complement, so exactly one branch runs.
        if (randomBrojZaIzborLeptira < MAX_BROJ_ZVEZDICA_PO_POENU)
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

        if (randomBrojZaIzborLeptira >= MAX_BROJ_ZVEZDICA_PO_POENU)
        {


            // Flight 2 uses zanimacijaLeptirBlue and crosses the other way, from x -1300 to 1300.
            redniBrojZanimacijeLeptir = 2;

            protekloVremeNakonPromeneSmeraLeptira = 0f;

            pocetnaPozicijaXZanimacijeLeptir = -1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0f;


            trenutnaPozicijaXZanimacijeLeptir = -1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0f;

            krajnjaPozicijaXZanimacijeLeptir = 1300f;




            zanimacijaLeptirBlue.SetActive(true);

            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);


            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);





        }







    }

    /// <summary>
    /// Counts time since the last flight and, once it reaches
    /// vremeNakonKogaSePojavljujeZanimacijaLeptir, starts a new one. Starting a flight zeroes the
    /// counter, so flights start at that interval whether or not the previous one has ended.
    /// </summary>
    public void PuniZanimacijuLeptir()
    {

        protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;

        if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir)
        {

            PostaviPocetneVrednostiZaZanimacijuLeptir();


            zanimacijaUTokuLeptir = true;



        }


    }

}
