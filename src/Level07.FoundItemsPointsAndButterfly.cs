/*
 * Runs the per-frame feedback for a level in which the player finds listed items. It swaps hover
 * sprites on three buttons and turns a clicked object into an action code. It also runs a chain of
 * timed animations once an item is found: the item grows, then shrinks while spinning, and then
 * its points sprite flies to a fixed spot, dropping fading trail sprites, before the points are
 * added and the score text pulses. Each stage keeps per-index flags and timers that the Animiraj*
 * methods advance by Time.deltaTime, and each such method then rebuilds its summary flag
 * (animiranjeNadjenogPredmeta, animiranjePoena, animiranjeZvezdicaPoen) from those per-index
 * flags. Other methods count down the time text, refill the hint button and fly a decorative
 * sprite across the screen, while the Nasilno* methods stop everything at once. Every scale is
 * multiplied by vrednostZumiranja so that animations follow the current zoom.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level07 : MonoBehaviour
{
    /// <summary>
    /// Puts all three buttons back to their normal look; for the zoom button this is the normal
    /// sprite of whichever pair matches the current zoom state.
    /// </summary>
    public void MouseNotOver()
    {
        // pomeraj picks the zoom sprite pair: slots 0/1 when zoom is off and 2/3 when it is on,
        // where the even slot is the normal look and the odd slot is the highlighted one.
        int pomeraj = 0;

        if (zumiranjeUkljuceno == true)
            pomeraj = 2;

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;        
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Highlights the zoom button only when objekatPodKursorom is that button, and resets the other two. Returns
    /// whether the pointer was over zoom.
    /// </summary>
    public bool MouseOverZoomIn(GameObject objekatPodKursorom)
    {
        int pomeraj = 0;

        if (zumiranjeUkljuceno == true)
            pomeraj = 2;

        bool ret = false;

        if (zoomIn == objekatPodKursorom)
        {
            // The highlighted sprite is pomeraj + 1, so with zoom on this uses mustraZoomIn[3],
            // and with zoom off it uses mustraZoomIn[1].
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;             
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            ret = true;
        }

        return ret;
    }

    /// <summary>
    /// Does the same resets as MouseNotOver, including the zoom sprite chosen for the current zoom
    /// state.
    /// </summary>
    public void MouseNotOverZoomIn()
    {
        int pomeraj = 0;

        if (zumiranjeUkljuceno == true)
            pomeraj = 2;

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;        
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Turns a click into a code: -10 for nothing, 101 for hint, 109 for back, 102 for zoom, or the
    /// index of an item. The checks run in order and each match overwrites ret, so an item index
    /// found by the loop replaces any button code.
    /// </summary>
    public int PritisnutoDugme(GameObject kliknutiObjekat)
    {
        int ret = -10;
        
        // The hint code is given only while DaLiPostojiHintUProstoriji reports a hint; otherwise a
        // click on the hint button stays -10 unless a later check matches.
        if ((hintHint == kliknutiObjekat) && (DaLiPostojiHintUProstoriji() == true))
            ret = 101; 
        if (backToMainMenu == kliknutiObjekat)
            ret = 109;
        if (zoomIn == kliknutiObjekat)
            ret = 102;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Only items flagged as sought (1) and not yet found (0) count, so clicking a found or
            // unrequested item leaves whatever an earlier check set.
            if ((predmeti[i] == kliknutiObjekat) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
                ret = i;
        }

        return ret;
    }

    /// <summary>
    /// Marks item i as found and starts phase 1 of its animation. i is expected to be a sought
    /// item, because the list row worked out below only exists for sought items.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
    {
        bool cheatIsOn = (cheatOn);    

        currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;

        // The row in ispisPredmeta is the count of sought items with index up to i, minus one.
        // Example: sought flags [1,0,1,1] and i = 3 give a count of 3, so row 2.
        int currentPlayerTrazeniPredmetRedniBroj = -1;

        for (int j = 0; j <= i; j++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1) 
                currentPlayerTrazeniPredmetRedniBroj++;
        }

        // With the cheat on, the item's list row turns red and krugZaVaranje[i] is hidden; without
        // it, the row is made fully transparent.
        if (cheatIsOn == true)
        {
            ispisPredmeta[currentPlayerTrazeniPredmetRedniBroj].color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
            
            krugZaVaranje[i].SetActive(false);
        }
        else
        {
            ispisPredmeta[currentPlayerTrazeniPredmetRedniBroj].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        // Setting the summary flag here keeps the frame driver running until
        // AnimirajNadjenePredmete rebuilds the flag from the per-item flags.
        animiranjeNadjenogPredmeta = true;
        animacija1UToku[i] = true;
        timeOfAnimation1[i] = 0.0f;

        // Starts the growth from exactly 1x the zoom scale, whatever scale the item had before.
        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
    }

    /// <summary>
    /// Frame driver for found items. Phase 1 grows the item, phase 2 shrinks and spins it, and the
    /// end of phase 2 hands the item to the points animation.
    /// </summary>
    public void AnimirajNadjenePredmete()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Any item in either phase draws on top with sorting order 100, and idle items go back
            // to their own index as sorting order.
            if ((animacija1UToku[i] == true) || (animacija2UToku[i] == true))
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
            else
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;

            if (animacija1UToku[i] == true)
            {
                timeOfAnimation1[i] += Time.deltaTime;

                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
                {
                    timeOfAnimation1[i] = 0.0f;

                    animacija1UToku[i] = false;
                    animacija2UToku[i] = true;
                    timeOfAnimation2[i] = 0.0f;

                    // At the end of phase 1 the scale drops back to 1x the zoom value, and phase 2
                    // is armed with its timer at zero.
                    float scale = 1.0f * vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(scale, scale, 1.0f);
                }
                else
                {
                    float scale;
                    // Grows linearly from 1x to (1 + PROCENAT_UVECANJA_ANIMACIJA_1)x over phase 1.
                    // Example: if the percentage were 0.5, then halfway through the scale is 1.25
                    // × vrednostZumiranja.
                    scale = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1 * (timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1)) * vrednostZumiranja;

                    predmeti[i].transform.localScale = new Vector3(scale, scale, 1.0f);
                }
            }

            // This check follows phase 1 in the same iteration, so an item whose phase 1 just
            // ended already takes its first phase-2 step in the same frame.
            if (animacija2UToku[i] == true)
            {			
                timeOfAnimation2[i] += Time.deltaTime;

                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
                {
                    timeOfAnimation2[i] = 0.0f;

                    animacija2UToku[i] = false;
                    timeOfAnimation1[i] = 0.0f;

                    // The item is hidden and its scale restored before the points animation for
                    // the same index begins.
                    predmeti[i].SetActive(false);

                    predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

                    PostaviParametreZaPocetakAnimacijePoena(i);
                }
                else
                {
                    float scale;
                    // Phase 2 starts from the peak size that phase 1 reached, not from the 1x
                    // scale set when phase 1 ended.
                    float scaleMax = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
                    // Shrinks linearly from the peak to zero over phase 2. Example: at three
                    // quarters of UKUPNO_VREME_ANIMIRANJA_2 the scale is a quarter of scaleMax.
                    scale = scaleMax - scaleMax*(timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2);

                    predmeti[i].transform.localScale = new Vector3(scale, scale, 1.0f);
                    // Spins at 1500 degrees per second around Z, so after 0.2 s the angle is 300
                    // degrees.
                    float angle = timeOfAnimation2[i]*1500.0f;

                    predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, angle);
                }
            }
        }

        // The summary flag is rebuilt after all updates, so it becomes false in the same frame the
        // last item finishes.
        animiranjeNadjenogPredmeta = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacija1UToku[i]==true)
                animiranjeNadjenogPredmeta = true;

            if (animacija2UToku[i]==true)
                animiranjeNadjenogPredmeta = true;
        }
    }

    /// <summary>
    /// Starts the points flight for item i and drops its first trail sprite. Item i owns the block
    /// of MAX_BROJ_ZVEZDICA_PO_POENU consecutive slots starting at i * MAX_BROJ_ZVEZDICA_PO_POENU
    /// in every trail array.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {
        // Both summary flags are set here so that both frame drivers run until they rebuild the
        // flags themselves.
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;

        animacijaUTokuPoeni[i] = true;
        timeOfAnimationPoeni[i] = 0.0f;

        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        prikazPoena[i].SetActive(true);

        animacijaUTokuZvezdicaPoen[i* MAX_BROJ_ZVEZDICA_PO_POENU] = true;
        timeOfAnimationZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU] = 0.0f;

        // The next trail sprite waits MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN plus
        // a random 0 to 0.1 s.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
        // Index 0 is the slot used right here; AnimirajPoene moves the index forward before each
        // later drop.
        indexRednogBrojaZvezdice[i] = 0;

        // Each trail sprite gets a random size factor in [0.3, 0.6] on top of the zoom scale.
        scaleZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU] = 0.3f+UnityEngine.Random.Range(0.0f, 0.3f);

        // The sprite is placed up to 20 units either side of the points position in x, and 0 to 20
        // units below it in y.
        aktuelnaPozicijaXZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20.0f, 20.0f);
        aktuelnaPozicijaYZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU] = aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20.0f, 0.0f);
        ZVEZDICA_POEN_ALPHA[i * MAX_BROJ_ZVEZDICA_PO_POENU] = 1.0f;

        prikazZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU].SetActive(true);
        prikazZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU], aktuelnaPozicijaYZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU], 1.0f);
        prikazZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU], vrednostZumiranja * scaleZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU], 1.0f);
    }

    /// <summary>
    /// Adds the points of every item that is still in phase 1, phase 2 or the points flight
    /// straight into currentPlayerBrojPoena, so points not yet added by AnimirajPoene are counted
    /// now. It reads the same flags that NasilnoPrekinuta… clears, so it only has an effect when
    /// called before that reset.
    /// </summary>
    public void DodeliNedodeljenePoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if ((animacijaUTokuPoeni[i] == true) || (animacija1UToku[i] == true) || (animacija2UToku[i] == true))
            {
                currentPlayerBrojPoena = currentPlayerBrojPoena + brojPoenaPredmeta[i];
            }
        }
    }

    /// <summary>
    /// Frame driver for points flights. It moves each points sprite, drops trail sprites along the
    /// path, and on arrival adds the item's points and starts the score pulse.
    /// </summary>
    public void AnimirajPoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i] == true)
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
            else
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;

            if (animacijaUTokuPoeni[i] == true)
            {
                timeOfAnimationPoeni[i] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

                // vremeAnimiranjaPoena[i] is the flight time of item i. Once the flight has taken
                // longer than that, the sprite is hidden, brojPoenaPredmeta[i] is added and the
                // score text is refreshed.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0.0f;

                    animacijaUTokuPoeni[i] = false;

                    prikazPoena[i].SetActive(false);

                    currentPlayerBrojPoena = currentPlayerBrojPoena + brojPoenaPredmeta[i];

                    textScore.text = System.Convert.ToString(currentPlayerBrojPoena);

                    // A pulse already running is not restarted, so several arrivals close together
                    // share one pulse.
                    if (animiranjeScore == false)
                        PostaviParametreZaPocetakAnimacijeScore();
                }
                else
                {
                    float x1 = -647.0f;
                    float x0 = aktuelnaPozicijaXPoen[i];

                    float y1 = 534.0f;
                    float y0 = aktuelnaPozicijaYPoen[i];

                    // Linear path from the start position to the fixed target (-647, 534).
                    // Example: starting at (0, 0), halfway through the flight the sprite is at
                    // (-323.5, 267).
                    float x = x0 + (x1 - x0) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float y = y0 + (y1 - y0) * (timeOfAnimationPoeni[i] /vremeAnimiranjaPoena[i]);

                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
                    prikazPoena[i].transform.localPosition = new Vector3(x, y, 1.0f);

                    // A trail sprite drops once the time since the last drop reaches the randomly
                    // drawn pause. The pause is drawn again and the index moved forward before the
                    // slot is used.
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i]=0.0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        indexRednogBrojaZvezdice[i]++;

                        // After index 49 no more trail sprites are dropped for this item, so it
                        // uses at most slots 0 to 49 of its block. Points movement still goes on,
                        // because it has already run for this frame.
                        if (indexRednogBrojaZvezdice[i] > 49)
                            continue;

                        scaleZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU+ indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);

                        animacijaUTokuZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + indexRednogBrojaZvezdice[i]] = true;

                        // The new trail sprite spawns around the points sprite's current position,
                        // which gives the trail along the flight path.
                        aktuelnaPozicijaXZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + indexRednogBrojaZvezdice[i]] = x + UnityEngine.Random.Range(-20.0f, 20.0f);
                        aktuelnaPozicijaYZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + indexRednogBrojaZvezdice[i]] = y + UnityEngine.Random.Range(-20.0f, 0.0f);
                        ZVEZDICA_POEN_ALPHA[i * MAX_BROJ_ZVEZDICA_PO_POENU + indexRednogBrojaZvezdice[i]] = 1.0f;

                        prikazZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + indexRednogBrojaZvezdice[i]], 1.0f);
                        prikazZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + indexRednogBrojaZvezdice[i]], vrednostZumiranja * scaleZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + indexRednogBrojaZvezdice[i]], 1.0f);
                    }
                }
            }
        }

        // The points summary flag is rebuilt only after every item has been updated.
        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i] == true)
                animiranjePoena = true;
        }
    }

    /// <summary>
    /// Fades each active trail sprite over 2 s while it drifts down 10 units per second. The loop
    /// covers 3000 slots shared by all items' blocks.
    /// </summary>
    public void AnimirajZvezdicePoena()
    {
        for (int i = 0; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i]==true)
            {
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;

                if (timeOfAnimationZvezdicaPoen[i] > 2.0f)
                {
                    timeOfAnimationZvezdicaPoen[i] = 0.0f;

                    animacijaUTokuZvezdicaPoen[i] = false;

                    prikazZvezdicaPoen[i].SetActive(false);

                    // Alpha is reset to 1 on expiry so that the slot starts opaque when it is used
                    // again.
                    ZVEZDICA_POEN_ALPHA[i] = 1.0f;
                }
                else
                {
                    // Alpha falls linearly with time: at 0.5 s it is 0.75 and at 1.5 s it is 0.25.
                    // The clamp below keeps it at or above zero.
                    ZVEZDICA_POEN_ALPHA[i] = 1.0f - timeOfAnimationZvezdicaPoen[i] / 2.0f;

                    if (ZVEZDICA_POEN_ALPHA[i] < 0.0f)
                        ZVEZDICA_POEN_ALPHA[i] = 0.0f;

                    float x1 = aktuelnaPozicijaXZvezdicaPoen[i];
                    // y is worked out from the spawn y each frame, not added up, so the drift is
                    // exactly 10 × elapsed time.
                    float y1 = aktuelnaPozicijaYZvezdicaPoen[i] - 10.0f * timeOfAnimationZvezdicaPoen[i];

                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(x1, y1, 1.0f);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1.0f);

                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);
                }
            }
        }

        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i] == true)
                animiranjeZvezdicaPoen = true;
        }
    }

   /// <summary>
   /// Stops every found-item, points and trail animation and the score pulse at once, hides their
   /// sprites and resets scales to 1x the zoom value. Points still in flight are not added here.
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

            // Scale goes back to the zoom baseline, but the item stays visible or hidden as it
            // was.
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);            
        }

        animiranjePoena = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0.0f;
            prikazPoena[i].SetActive(false);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }

        animiranjeZvezdicaPoen = false;

        for (int i = 0; i < 3000; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0.0f;
            animacijaUTokuZvezdicaPoen[i] = false;
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
            // A pause of zero means the first check after a restart drops a trail sprite at once.
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
            indexRednogBrojaZvezdice[i] = 0;
        }

        // The score pulse stops and the font returns to the fixed size 40.
        animiranjeScore = false;
        timeOfAnimationScore=0.0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0.0f;
            textScore.fontSize = 40;
        }
    }

    /// <summary>
    /// Restarts the score pulse from its beginning, which AnimirajScore then runs for 0.5 s.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0.0f;
    }

    /// <summary>
    /// Pulses the score text for 0.5 s. The factor 1 + 0.5*sin(pi*t/0.5) peaks at 1.5 at 0.25 s and
    /// scales SCORE_VELICINA_FONTA.
    /// </summary>
    public void AnimirajScore()
    {
        if (animiranjeScore == true)
        {
            timeOfAnimationScore += Time.deltaTime;

            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0.0f;

                animiranjeScore = false;
                // When the pulse ends, the font is set to the literal 40 and not to
                // SCORE_VELICINA_FONTA.
                textScore.fontSize = 40;
            }
            else
            {
                float factor = 1.0f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
                textScore.fontSize = (int)(factor * SCORE_VELICINA_FONTA);
            }
        }
    }

    /// <summary>
    /// Counts down the remaining time each frame unless relaxed mode is on (1) or LevelCompleted
    /// reports true, which freezes the text. The float keeps fractions between frames and the int
    /// truncates it for display.
    /// </summary>
    public void SmanjujVreme()
    {
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else if (LevelCompleted() == false)
        {
            currentPlayerFloatPreostaloVreme -= Time.deltaTime;
            currentPlayerPreostaloVreme = (int)(currentPlayerFloatPreostaloVreme);

            // The display is built from four digits taken by division and remainder with the
            // constants below, then joined with a colon.
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = currentPlayerPreostaloVreme - minuti * UKUPAN_BROJ_PREDMETA;

            int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;

            int jediniceMinuti = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetineMinuti = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

            textTime.text = "Time:   " + System.Convert.ToString(desetineMinuti) + System.Convert.ToString(jediniceMinuti) + ":" + System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi);
        }
    }

    /// <summary>
    /// Starts one pass of the decorative sprite. A random number from 0 to 99 below
    /// MAX_BROJ_ZVEZDICA_PO_POENU picks mode 1, where zanimacijaLeptir goes right to left from x
    /// 1300 to -1300. Otherwise it picks mode 2, where zanimacijaLeptirBlue goes left to right from
    /// x -1300 to 1300.
    /// </summary>
    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {
        int randomBroj = UnityEngine.Random.Range(0, 100);

        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0.0f;
        // Resetting this timer restarts the wait that PuniZanimacijuLeptir counts before the next
        // pass.
        protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;

        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (randomBroj < MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            //leptir sa desna na levo

            redniBrojZanimacijeLeptir = 1;

            protekloVremeNakonPromeneSmeraLeptira = 0.0f;

            pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
            pocetnaPozicijaYZanimacijeLeptir = 0.0f;

            trenutnaPozicijaXZanimacijeLeptir = 1300.0f;
            trenutnaPozicijaYZanimacijeLeptir = 0.0f;

            krajnjaPozicijaXZanimacijeLeptir = -1300.0f;
            krajnjaPozicijaYZanimacijeLeptir = 0.0f;

            zanimacijaLeptir.SetActive(true);
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
        }

        
        if (randomBroj >= MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            //leptir sa leva na desno

            redniBrojZanimacijeLeptir = 2;

            protekloVremeNakonPromeneSmeraLeptira = 0.0f;

            pocetnaPozicijaXZanimacijeLeptir = -1300.0f;
            pocetnaPozicijaYZanimacijeLeptir = 0.0f;

            trenutnaPozicijaXZanimacijeLeptir = -1300.0f;
            trenutnaPozicijaYZanimacijeLeptir = 0.0f;

            krajnjaPozicijaXZanimacijeLeptir = 1300.0f;

            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
        }
    }

    /// <summary>
    /// Adds up the time since the last pass and starts a new pass once it reaches
    /// vremeNakonKogaSePojavljujeZanimacijaLeptir. The start resets the timer, so passes repeat at
    /// that interval.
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

    /// <summary>
    /// x moves linearly across the whole pass. y picks a new target every 0.3 s, at -40 plus a
    /// random 0 to MAX_PROMENA_VISINE_LETA_LEPTIRA from the current y, and moves linearly toward it
    /// within each 0.3 s step. Example: with a maximum of 80 each step shifts y by between -40 and
    /// 40.
    /// </summary>
    public void AnimirajZanimacijuLeptir()
    {
        // The scale is worked out again each frame so a zoom change applies in the middle of a
        // pass.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (zanimacijaUTokuLeptir == true)
        {
            if (redniBrojZanimacijeLeptir == 1)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                // When a 0.3 s step ends, the current y becomes the new start, so the path stays
                // continuous between steps.
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {

                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * UnityEngine.Random.Range(0.0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));

                    protekloVremeNakonPromeneSmeraLeptira = 0.0f;
                }

                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);

                // When the pass time runs out, the sprite is hidden and
                // InicijalizujPromenljiveZaZanimacijuLeptir is called.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0.0f;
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
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * UnityEngine.Random.Range(0.0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));

                    protekloVremeNakonPromeneSmeraLeptira = 0.0f;
                }

                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);

                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0.0f;
                    zanimacijaLeptirBlue.SetActive(false);

                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }
        }
    }

    /// <summary>
    /// Ends a pass at once and hides both sprites. Their position and scale are then set from the
    /// fields as they stand after InicijalizujPromenljiveZaZanimacijuLeptir runs.
    /// </summary>
    public void NasilnoOkoncajZanimacijuLeptir()
    {
        InicijalizujPromenljiveZaZanimacijuLeptir();

        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);

        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
    }

    /// <summary>
    /// Refills the hint button over UKUPNO_VREME_PUNJENJA_HINT seconds. The button is hidden until
    /// the timer reaches the total, and the fill shows the progress. Example: with a total of 30 s,
    /// after 15 s the fill is 0.5.
    /// </summary>
    public void PuniHint()
    {
        trenutnoVremePunjenjaHint += Time.deltaTime;

        if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
            hintHint.SetActive(false);
        else
            hintHint.SetActive(true);

        // The clamp keeps the fill amount at or below 1 and keeps the timer from growing while the
        // hint waits unused.
        if (trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT)
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;


        buttonZaHint.image.fillAmount = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
    }
}
