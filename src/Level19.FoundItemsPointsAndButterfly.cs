/*
 * Drives the per-frame feedback of a level where listed items are sought and clicked: hover
 * sprites for the zoom, hint and back buttons, turning a click into a button code or an item
 * index, and a chained animation for each found item. A found item first grows, then shrinks while
 * spinning and hides, which starts a points label gliding to a fixed point while dropping fading
 * sparkles; when the label arrives, the item's points are added and the score text pulses.
 * Per-item arrays indexed by item number hold each phase's flag and timer, and sparkles live in a
 * flat pool where item i owns the block starting at MAX_BROJ_ZVEZDICA_PO_POENU * i. The Animiraj
 * methods advance their timers by Time.deltaTime, so they must run every frame; each also
 * recomputes a summary flag telling whether any animation of its kind is still running. The file
 * also counts down and formats the level timer, flies a butterfly across the screen at intervals,
 * and fills the hint button over time.
 */
using UnityEngine;
using System;

public partial class Level19 : MonoBehaviour
{
    /// <summary>
    /// Puts all three buttons back to their normal sprites. The zoom button's sprite depends on
    /// zoom state, so its normal sprite is index 0 when zoom is off and 2 when it is on.
    /// </summary>
    public void MouseNotOver()
    {
        // The zoom sprite array holds two pairs, each a normal sprite followed by a hover sprite:
        // slots 0 and 1 are for zoom off, slots 2 and 3 for zoom on.
        int zumiranjeShift = 0;
        if (zumiranjeUkljuceno == true)
            zumiranjeShift = 2;

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + zumiranjeShift].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns true only when the object under the cursor is the zoom button. In that case it shows
    /// the zoom hover sprite and resets the other two buttons; for any other object it changes
    /// nothing.
    /// </summary>
    public bool MouseOverZoomIn(GameObject objekatPodKursorom)
    {
        int zumiranjeShift = 0;
        if (zumiranjeUkljuceno == true)
            zumiranjeShift = 2;

        bool misJeIznadObjekta = false;

        if (zoomIn == objekatPodKursorom)
        {
            // The + 1 picks the hover sprite of the current pair, so with zoom on this is index 3.
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + zumiranjeShift + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            misJeIznadObjekta = true;
        }

        return misJeIznadObjekta;
    }

    /// <summary>
    /// Does the same as MouseNotOver; both reset every button to its normal sprite.
    /// </summary>
    public void MouseNotOverZoomIn()
    {
        int zumiranjeShift = 0;
        if (zumiranjeUkljuceno == true)
            zumiranjeShift = 2;

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + zumiranjeShift].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// The checks run in sequence and each match overwrites the previous one, so an item match
    /// found in the loop takes precedence over a button match. An item counts only while it is on
    /// the sought list and not yet found, so clicking an already found item returns -10.
    /// </summary>
    public int PritisnutoDugme(GameObject pressedObject)
    {
        int whichObjectPressed = -10; //-10 je bilo koje dugme, 109 je backToMainMenu, 102 je zoomIn, 101 je hintHint, 0+ je predmet

        // The hint button only counts as pressed when DaLiPostojiHintUProstoriji reports a hint in
        // the room; otherwise the press falls through as -10.
        if ((hintHint == pressedObject) && (DaLiPostojiHintUProstoriji() == true))
            whichObjectPressed = 101;

        if (backToMainMenu == pressedObject)
            whichObjectPressed = 109;

        if (zoomIn == pressedObject)
            whichObjectPressed = 102;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            if ((predmeti[i] == pressedObject) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
                whichObjectPressed = i;

        return whichObjectPressed;
    }

    /// <summary>
    /// Starts the found-item chain for item i. Marking the item found first means PritisnutoDugme
    /// stops returning its index. When cheatOn is set, the list entry turns red and the item's
    /// cheat circle is hidden; otherwise the list entry is made fully transparent.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
    {
        bool cheatON = cheatOn;

        currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;

        // Converts the item index into a position in the on-screen list, which only holds sought
        // items. Starting at -1 and counting sought items up to and including i gives a zero-based
        // slot: with sought flags 1,0,1,1 and i = 3, the count reaches 3 and the slot is 2.
        int redniBrojPredmetaUListiZaAnimaciju = -1;

        for (int k = 0; k <= i; k++)
            if (currentPlayerDaLiSeTraziDatiPredmet[k] == 1)
                redniBrojPredmetaUListiZaAnimaciju++;

        if (cheatON == true)
        {
            ispisPredmeta[redniBrojPredmetaUListiZaAnimaciju].color = new Color(1, 0, 0, 1);

            krugZaVaranje[i].SetActive(false);
        }
        else
        {
            ispisPredmeta[redniBrojPredmetaUListiZaAnimaciju].color = new Color(0, 0, 0, 0);
        }

        // Raised here so callers see an animation as running at once, before the next
        // AnimirajNadjenePromete pass recomputes it.
        animiranjeNadjenogPredmeta = true;

        animacija1UToku[i] = true;
        timeOfAnimation1[i] = 0;

        // Phase 1 starts from the base scale, which follows the current zoom factor
        // vrednostZumiranja.
        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja * 1.0f, vrednostZumiranja * 1.0f, 1);
    }

    /// <summary>
    /// Advances both scale phases of every found item by one frame. Phase 1 grows the item; when
    /// its timer passes UKUPNO_VREME_ANIMIRANJA_1, phase 2 begins. Phase 2 shrinks and spins the
    /// item, then hides it and hands it to the points animation.
    /// </summary>
    public void AnimirajNadjenePredmete()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // While an item is in either phase, it is lifted to sorting order 100 so it draws
            // above the scene; afterwards it drops back to its index as order.
            if ((animacija1UToku[i] == true) || (animacija2UToku[i] == true)) //if trenutno se animira predmet, nadji ga preko svega
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
            else //ili vrati ga na staru vrednost
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;



            if (animacija1UToku[i])
            {
                timeOfAnimation1[i] += Time.deltaTime;

                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
                {
                    timeOfAnimation1[i] = 0;
                    animacija1UToku[i] = false;

                    animacija2UToku[i] = true;
                    timeOfAnimation2[i] = 0;

                    // Phase 2 restarts from the plain zoom scale for one frame; the next frame
                    // computes its scale from the full enlarged size.
                    float scaleProcenat = 1.0f * vrednostZumiranja;

                    predmeti[i].transform.localScale = new Vector3(scaleProcenat, scaleProcenat, 1);
                }
                else
                {
                    // Scale grows linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1 times the
                    // zoom factor. If the increase were 0.5 and the duration 1 s, then at 0.5 s
                    // the scale would be 1.25 times the zoom factor.
                    float scaleProcenat = ((1.0f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja);

                    predmeti[i].transform.localScale = new Vector3(scaleProcenat, scaleProcenat, 1);
                }
            }

            if (animacija2UToku[i])
            {
                timeOfAnimation2[i] += Time.deltaTime;

                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
                {
                    timeOfAnimation2[i] = 0;
                    animacija2UToku[i] = false;
                    timeOfAnimation1[i] = 0;
                    // Hiding the item and resetting its scale leaves it at base size in case it is
                    // shown again.
                    predmeti[i].SetActive(false);


                    predmeti[i].transform.localScale = new Vector3(vrednostZumiranja * 1.0f, vrednostZumiranja * 1.0f, 1);

                    //beginning of animation 3
                    PostaviParametreZaPocetakAnimacijePoena(i);
                    //end of animation 3
                }
                else
                {
                    // Phase 2 starts at the largest phase 1 size and shrinks linearly toward zero.
                    // At half the phase time the scale is half that size.
                    float scaleProcenat = ((1.0f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja);

                    scaleProcenat -= scaleProcenat * (timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2);

                    predmeti[i].transform.localScale = new Vector3(scaleProcenat, scaleProcenat, 1);

                    // Angle is in degrees, so the item turns 1500 degrees per second of phase 2.
                    float angle = timeOfAnimation2[i] * 1500;

                    predmeti[i].transform.localEulerAngles = new Vector3(0, 0, angle);
                }
            }
        }

        // The summary flag is rebuilt from scratch each frame, so it stays true while any item is
        // in phase 1 or 2.
        animiranjeNadjenogPredmeta = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacija1UToku[i] == true)
                animiranjeNadjenogPredmeta = true;

            if (animacija2UToku[i] == true)
                animiranjeNadjenogPredmeta = true;
        }
    }

    /// <summary>
    /// Starts the points label for item i at base scale and releases the first sparkle of its block
    /// in slot 0. The label's position is not set here; AnimirajPoene moves it from
    /// aktuelnaPozicijaXPoen and aktuelnaPozicijaYPoen. It also picks a random delay before the
    /// next sparkle.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;


        animacijaUTokuPoeni[i] = true;
        timeOfAnimationPoeni[i] = 0;
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja * 1.0f, vrednostZumiranja * 1.0f, 1);
        prikazPoena[i].SetActive(true);



        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = 0;
        // Each gap between sparkles is the minimum pause plus a random extra of up to 0.1 s.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = ((UnityEngine.Random.Range(0.0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN)); //biranje vremena do svake sledece zvezdice

        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
        indexRednogBrojaZvezdice[i] = 0;
        // Sparkle size is random between 0.3 and 0.6 of the zoom scale. Each sparkle is placed up
        // to 20 units left or right of the label and up to 20 units below it.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20.0f, 20.0f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20.0f, 0.0f);
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = 1;
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], 1);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], 1);
    }

    /// <summary>
    /// Adds the points of every item whose found-item chain is still running at any stage. Normally
    /// an item's points are only added when its points label finishes in AnimirajPoene. This method
    /// clears no flags, so the points it adds are again added if those animations are later allowed
    /// to finish.
    /// </summary>
    public void DodeliNedodeljenePoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if ((animacijaUTokuPoeni[i] == true) || (animacija1UToku[i] == true) || (animacija2UToku[i] == true))
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
        }
    }

    /// <summary>
    /// Moves each active points label one frame along a straight line to the fixed point (-647,
    /// 534), while dropping sparkles behind it. When the label's time passes
    /// vremeAnimiranjaPoena[i], it is hidden, its points are added, the score text is refreshed and
    /// the score pulse starts unless one is already running.
    /// </summary>
    public void AnimirajPoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i] == true) //if trenutno se animira predmet, nadji ga preko svega
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
            else //ili vrati ga na staru vrednost
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;

            if (animacijaUTokuPoeni[i] == true)
            {
                timeOfAnimationPoeni[i] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
                    currentPlayerBrojPoena = currentPlayerBrojPoena + brojPoenaPredmeta[i];
                    textScore.text = Convert.ToString(currentPlayerBrojPoena);

                    if (animiranjeScore == false)
                        PostaviParametreZaPocetakAnimacijeScore();
                }
                else
                {
                    float krajnjaPozicijaX = -647;
                    float pocetnaPozicijaX = aktuelnaPozicijaXPoen[i];
                    float krajnjaPozicijaY = 534;
                    float pocetnaPozicijaY = aktuelnaPozicijaYPoen[i];
                    // Fraction of the flight done, from 0 to 1; at 0.25 the label has covered a
                    // quarter of the way from its start to the fixed point.
                    float udeoProteklogVremena = (timeOfAnimationPoeni[i]) / vremeAnimiranjaPoena[i];
                    float trenutnaPozicijaX = pocetnaPozicijaX + (krajnjaPozicijaX - pocetnaPozicijaX) * udeoProteklogVremena;
                    float trenutnaPozicijaY = pocetnaPozicijaY + (krajnjaPozicijaY - pocetnaPozicijaY) * udeoProteklogVremena;



                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

                    prikazPoena[i].transform.localPosition = new Vector3(trenutnaPozicijaX, trenutnaPozicijaY, 1);



                    // A new sparkle is released each time the elapsed gap reaches the randomly
                    // chosen delay; then a new delay is drawn.
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = ((UnityEngine.Random.Range(0.0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN));

                        indexRednogBrojaZvezdice[i]++;

                        // Once the counter reaches 50, no more sparkles are released for this
                        // item, though the label keeps moving. The continue only skips the rest of
                        // this item's pass.
                        if (indexRednogBrojaZvezdice[i] >= 50)
                            continue;

                        // The sparkle uses the next free slot in this item's block and starts near
                        // the label's current position rather than its start.
                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = trenutnaPozicijaX + UnityEngine.Random.Range(-20.0f, 20.0f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = trenutnaPozicijaY + UnityEngine.Random.Range(-20.0f, 0.0f);

                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1;
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1);
                    }
                }
            }
        }

        // Stays true while any points label is still moving.
        animiranjePoena = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i] == true)
                animiranjePoena = true;
        }
    }

    /// <summary>
    /// Ages every active sparkle in the fixed pool of 3000 slots. Each lives 2 s, fading linearly
    /// from opaque to clear while sinking 10 units per second; at 1 s it is at half alpha and 10
    /// units below where it started. When its time is up, it is hidden and its alpha is reset to 1
    /// for reuse.
    /// </summary>
    public void AnimirajZvezdicePoena()
    {
        for (int i = 0; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i] == true)
            {
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;


                if (timeOfAnimationZvezdicaPoen[i] > 2.0f)
                {
                    timeOfAnimationZvezdicaPoen[i] = 0;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);

                    ZVEZDICA_POEN_ALPHA[i] = 1;
                }
                else
                {
                    ZVEZDICA_POEN_ALPHA[i] = 1 - timeOfAnimationZvezdicaPoen[i] / 2.0f;
                    if (ZVEZDICA_POEN_ALPHA[i] < 0)
                        ZVEZDICA_POEN_ALPHA[i] = 0;


                    float trenutnaPozicijaX = aktuelnaPozicijaXZvezdicaPoen[i];
                    float trenutnaPozicijaY = (aktuelnaPozicijaYZvezdicaPoen[i] - 10*timeOfAnimationZvezdicaPoen[i]);
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(trenutnaPozicijaX, trenutnaPozicijaY, 1);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1);
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, ZVEZDICA_POEN_ALPHA[i]);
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
    /// Stops every found-item, points, sparkle and score animation. It leaves all points labels and
    /// sparkle objects hidden at base zoom scale and the score font at 40.
    /// </summary>
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
    {
        // Every found-item phase is cleared here, so items caught mid-animation get no points
        // unless DodeliNedodeljenePoene ran first.
        animiranjeNadjenogPredmeta = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
            timeOfAnimation1[i] = 0;
            timeOfAnimation2[i] = 0;

            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja * 1.0f, vrednostZumiranja * 1.0f, 1);
        }



        animiranjePoena = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0;
            prikazPoena[i].SetActive(false);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja * 1.0f, vrednostZumiranja * 1.0f, 1);
        }



        animiranjeZvezdicaPoen = false;

        // Clears the whole sparkle pool, not only the blocks owned by items.
        for (int i = 0; i < 3000; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0;
            animacijaUTokuZvezdicaPoen[i] = false;
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * 1.0f, vrednostZumiranja * 1.0f, 1);
        }

        // Resets each item's sparkle counter and timers so the next points animation starts again
        // at the first slot of its block.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
            indexRednogBrojaZvezdice[i] = 0;
        }

        animiranjeScore = false;
        timeOfAnimationScore = 0;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0;

            textScore.fontSize = 40;
        }
    }

    /// <summary>
    /// Starts or restarts the score pulse from its beginning; AnimirajScore does the rest.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0;
    }

    /// <summary>
    /// Pulses the score font for 0.5 s. The size factor follows half a sine wave from 1 up to 1.5
    /// and back, peaking at 0.25 s, where the font is 1.5 times SCORE_VELICINA_FONTA. When the
    /// pulse ends, the size is set to 40.
    /// </summary>
    public void AnimirajScore()
    {
        if (animiranjeScore == true)
        {
            timeOfAnimationScore += Time.deltaTime;

            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0;
                animiranjeScore = false;

                textScore.fontSize = 40;
            }
            else
            {
                float faktorVelicine = 1.0f + 0.5f*(Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f));

                textScore.fontSize = (int)(faktorVelicine*SCORE_VELICINA_FONTA);
            }
        }
    }

    /// <summary>
    /// In relaxed mode only the label is shown and time does not run. Otherwise the remaining time
    /// counts down while the level is not completed, and is written out as two two-digit groups.
    /// </summary>
    public void SmanjujVreme() //da li je time out ili ne, procitaj
    {
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else
        {
            if (LevelCompleted() == false) //ako nije time out i nacistio si sve sto treba
            {
                // The float keeps fractions of a second between frames; the int copy drops them,
                // so the display shows whole units only.
                currentPlayerFloatPreostaloVreme -= Time.deltaTime;
                currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

                int minuti;
                int preostaliSekundi;

                // The remaining value is split by UKUPAN_BROJ_PREDMETA into a quotient and a
                // remainder. Each of these is split by UKUPAN_BROJ_REDOVA_U_MENIJU into two
                // digits, and the higher digit is printed first.
                minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
                preostaliSekundi = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;

                int sekundi;
                sekundi = preostaliSekundi % UKUPAN_BROJ_REDOVA_U_MENIJU;

                int desetineSekundi;
                desetineSekundi = preostaliSekundi / UKUPAN_BROJ_REDOVA_U_MENIJU;

                {
                    int prviDeoMinuta;
                    prviDeoMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;

                    int drugiDeoMinuta;
                    drugiDeoMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

                    textTime.text = "Time:   " + Convert.ToString(drugiDeoMinuta) + Convert.ToString(prviDeoMinuta) + ":" + Convert.ToString(desetineSekundi) + Convert.ToString(sekundi);
                }
            }
        }
    }

    /// <summary>
    /// Starts a butterfly flight with a random number from 0 to 99. Below
    /// MAX_BROJ_ZVEZDICA_PO_POENU, variant 1 shows the first butterfly object flying from x = 1300
    /// to x = -1300; otherwise variant 2 shows the blue object flying the other way. Resetting
    /// protekloVremeOdPrethodneZanimacijeLeptir restarts the wait that PuniZanimacijuLeptir
    /// measures.
    /// </summary>
    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {
        int randomBrojZanimacije = UnityEngine.Random.Range(0, 100);

        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0;
        protekloVremeOdPrethodneZanimacijeLeptir = 0;
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (randomBrojZanimacije < MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            redniBrojZanimacijeLeptir = 1;
            protekloVremeNakonPromeneSmeraLeptira = 0;

            pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
            pocetnaPozicijaYZanimacijeLeptir = 0.0f;
            trenutnaPozicijaXZanimacijeLeptir = 1300.0f;
            trenutnaPozicijaYZanimacijeLeptir = 0.0f;
            krajnjaPozicijaXZanimacijeLeptir = -1300.0f;
            krajnjaPozicijaYZanimacijeLeptir = 0.0f;

            zanimacijaLeptir.SetActive(true);
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        }

        if (randomBrojZanimacije >= MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            redniBrojZanimacijeLeptir = 2;
            protekloVremeNakonPromeneSmeraLeptira = 0;

            pocetnaPozicijaXZanimacijeLeptir = -1300.0f;
            pocetnaPozicijaYZanimacijeLeptir = 0.0f;
            trenutnaPozicijaXZanimacijeLeptir = -1300.0f;
            trenutnaPozicijaYZanimacijeLeptir = 0.0f;
            krajnjaPozicijaXZanimacijeLeptir = 1300.0f;

            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        }
    }

    /// <summary>
    /// Counts time until the next butterfly is due. Once vremeNakonKogaSePojavljujeZanimacijaLeptir
    /// is reached, it starts a flight, and that start resets the counter.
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
    /// Moves the active butterfly one frame along its path, and re-reads the zoom factor each frame
    /// so the butterfly follows zoom changes. X moves linearly across the whole flight. Y wanders:
    /// every 0.3 s a new target is picked, and Y moves linearly toward it within that 0.3 s.
    /// </summary>
    public void AnimirajZanimacijuLeptir()
    {
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (zanimacijaUTokuLeptir == true)
        {
            if (redniBrojZanimacijeLeptir == 1)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    // The new target is the current height plus a change from -40 up to -40 +
                    // MAX_PROMENA_VISINE_LETA_LEPTIRA. For example, from Y = 0 a random value of
                    // 30 gives a target of -10.
                    krajnjaPozicijaYZanimacijeLeptir = (pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * UnityEngine.Random.Range(0.0f, MAX_PROMENA_VISINE_LETA_LEPTIRA)));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }

                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

                // When the flight time is used up, the butterfly is hidden and
                // InicijalizujPromenljiveZaZanimacijuLeptir prepares the state for the next
                // flight.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0;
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
                    krajnjaPozicijaYZanimacijeLeptir = (pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * UnityEngine.Random.Range(0.0f, MAX_PROMENA_VISINE_LETA_LEPTIRA)));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }

                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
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
    /// Stops any butterfly flight at once and hides both butterfly objects. It then places them at
    /// whatever position and scale InicijalizujPromenljiveZaZanimacijuLeptir leaves in the shared
    /// fields.
    /// </summary>
    public void NasilnoOkoncajZanimacijuLeptir()
    {
        InicijalizujPromenljiveZaZanimacijuLeptir();

        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);

        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);

        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
    }
    
    /// <summary>
    /// Charges the hint over UKUPNO_VREME_PUNJENJA_HINT seconds. The hint object stays hidden until
    /// the full time has passed, and the timer is capped so it cannot overrun. The button's fill
    /// shows the charged fraction from 0 to 1; with a 30 s charge time, it is half filled after 15
    /// s.
    /// </summary>
    public void PuniHint()
    {
        trenutnoVremePunjenjaHint += Time.deltaTime;

        if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
            hintHint.SetActive(false);
        else
            hintHint.SetActive(true);

        if (trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT)
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

        float vremeUProcentima = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;



        buttonZaHint.image.fillAmount = vremeUProcentima;
    }
}
