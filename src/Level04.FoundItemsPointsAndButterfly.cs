/*
 * Handles the level's in-game feedback: button hover sprites, click decoding, and a set of
 * per-frame animations. Each animation is a state machine made of an in-progress flag, an
 * elapsed-time field and a summary flag, and the per-frame Animiraj methods advance those fields
 * by Time.deltaTime. A found item grows, then shrinks and spins away. Its points then fly toward a
 * fixed corner while dropping fading stars, and when they land the score is added and the score
 * text pulses. Separate routines run the countdown timer, a randomly chosen butterfly flight and
 * the hint button's refill, and two reset methods cut any running animation short.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

public partial class Level04 : MonoBehaviour {
    public void MouseNotOver()
    {
        // The zoom button's sprite pair depends on the zoom state: base index 0 when zoom is off,
        // 2 when it is on, and the base plus one is the highlighted variant.
        int scaleIndex = 0;
        if (zumiranjeUkljuceno)
            scaleIndex = 2;

        // All three buttons go back to their non-highlighted sprites, keeping the zoom button's
        // sprite matched to the current zoom state.
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[scaleIndex].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns true only when the hovered object is the zoom button. It then shows the highlighted
    /// zoom sprite and resets the other two buttons; otherwise no sprite is changed.
    /// </summary>
    public bool MouseOverZoomIn(GameObject objekatPodKursorom)
    {
        int scaleIndex = 0;
        if (zumiranjeUkljuceno)
            scaleIndex = 2;

        bool mouseOverZoomIn = false;
        if (zoomIn == objekatPodKursorom)
        {
            // With zoom on, scaleIndex is 2, so the hover sprite comes from index 3; with zoom off
            // it comes from index 1.
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[scaleIndex + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverZoomIn = true;
        }
        return mouseOverZoomIn;
    }

    /// <summary>
    /// Does the same as MouseNotOver: it restores every button to its resting sprite for the
    /// current zoom state.
    /// </summary>
    public void MouseNotOverZoomIn()
    {
        int scaleIndex = 0;
        if (zumiranjeUkljuceno)
            scaleIndex = 2;

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[scaleIndex].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Maps a clicked object to an action code: -10 for nothing, 101 for hint, 109 for back to main
    /// menu, 102 for zoom, or an item's index. The checks run in sequence, so a later match
    /// overrides an earlier one.
    /// </summary>
    public int PritisnutoDugme(GameObject kliknutiObjekat)
    {
        int whichButton = -10;
        // The hint click only counts when DaLiPostojiHintUProstoriji reports a hint for this room;
        // otherwise the click falls through as -10.
        if (hintHint == kliknutiObjekat && DaLiPostojiHintUProstoriji())
            whichButton = 101;
        if (backToMainMenu == kliknutiObjekat)
            whichButton = 109;
        if (zoomIn == kliknutiObjekat)
            whichButton = 102;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // An item counts only if it is on this player's search list (flag 1) and not yet found
            // (flag 0). Clicking an already-found item or an unlisted one is ignored.
            if (predmeti[i] == kliknutiObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                whichButton = i;
            }
        }
        return whichButton;
    }

    /// <summary>
    /// Marks item i as found, updates its line in the on-screen list, and starts the first phase of
    /// its found animation. The item is marked found before the animation starts, so
    /// PritisnutoDugme stops accepting it right away.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
    {
        bool cheatRegime = cheatOn;
        currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;

        // brojac becomes the position of item i among the searched items, which is the index into
        // ispisPredmeta. Example: search flags 1,0,1,1 with i = 3 count three ones, so brojac = 2.
        int brojac = -1;
        for (int j = 0; j <= i; j++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1)
                brojac++;
        }

        if (cheatRegime == true)
        {
            // In cheat mode the list entry turns opaque red and the item's cheat circle is hidden.
            // A normal find makes the entry fully transparent instead.
            ispisPredmeta[brojac].color = new Color(1f, 0f, 0f, 1f);
            krugZaVaranje[i].SetActive(false);
        }
        else
        {
            ispisPredmeta[brojac].color = new Color(0f, 0f, 0f, 0f);
        }

        animiranjeNadjenogPredmeta = true;
        animacija1UToku[i] = true;
        timeOfAnimation1[i] = 0f;
        // The scale is reset to the zoom factor so that phase 1 grows from the item's normal
        // on-screen size.
        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
    }

    /// <summary>
    /// Runs once per frame. Phase 1 scales an item up linearly; phase 2 shrinks it to zero while
    /// spinning it, then hides it and hands off to the points animation. At the end it recomputes
    /// animiranjeNadjenogPredmeta from all items.
    /// </summary>
    public void AnimirajNadjenePredmete()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacija1UToku[i] || animacija2UToku[i] == true)
            {
                // An animating item is drawn at sorting order 100 so it sits above the other
                // items. Idle items go back to their index as their order.
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;
            }
            if (animacija1UToku[i])
            {
                timeOfAnimation1[i] += Time.deltaTime;
                // When phase 1 ends, the item snaps back to its zoomed base size and phase 2
                // starts with a zeroed timer in the same frame.
                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
                {
                    timeOfAnimation1[i] = 0f;
                    animacija1UToku[i] = false;
                    animacija2UToku[i] = true;
                    timeOfAnimation2[i] = 0f;
                    float skala = (1f) * vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(skala,
                                                                   skala,
                                                                   1f);
                }
                else
                {
                    // Scale grows linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1, times the
                    // zoom factor. For example, if that percentage were 0.5 and zoom 1, halfway
                    // through phase 1 the scale would be 1.25.
                    float skala = (1f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(skala,
                                                                   skala,
                                                                   1f);
                }
            }

            // Phase 2 is checked after phase 1, so an item that just switched phases also gets its
            // first phase-2 update in the same frame.
            if (animacija2UToku[i])
            {
                timeOfAnimation2[i] += Time.deltaTime;
                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
                {
                    timeOfAnimation2[i] = 0f;
                    animacija2UToku[i] = false;
                    timeOfAnimation1[i] = 0f;
                    // At the end of phase 2 the item is hidden and restored to its base scale,
                    // then its points animation begins.
                    predmeti[i].SetActive(false);
                    predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,
                                                                   vrednostZumiranja,
                                                                   1f);
                    PostaviParametreZaPocetakAnimacijePoena(i);
                }
                else
                {
                    float skala;
                    float najvecaSkala = (1f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
                    // Shrinking starts from phase 1's peak scale and falls linearly to zero at
                    // UKUPNO_VREME_ANIMIRANJA_2.
                    skala = najvecaSkala - najvecaSkala * timeOfAnimation2[i] / (UKUPNO_VREME_ANIMIRANJA_2);
                    predmeti[i].transform.localScale = new Vector3(skala,
                                                                   skala,
                                                                   1f);
                    // The spin speed is 1500 degrees per second, so after 0.2 s the item is
                    // rotated 300 degrees.
                    float ugao = timeOfAnimation2[i] * 1500f;
                    predmeti[i].transform.localEulerAngles = new Vector3(0f,
                                                                         0f,
                                                                         ugao);
                }
            }
        }

        // The summary flag is rebuilt from scratch, so it turns false only once no item is in
        // phase 1 or phase 2.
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
    /// Starts the points animation for item i and emits its first star at once. Star slots for item
    /// i are the block starting at MAX_BROJ_ZVEZDICA_PO_POENU * i; this method uses slot 0 of the
    /// block, and AnimirajPoene fills the later slots.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;

        animacijaUTokuPoeni[i] = true;
        timeOfAnimationPoeni[i] = 0;

        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        prikazPoena[i].SetActive(true);

        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0f;
        // The next star is emitted after a random pause of 0 to 0.1 s on top of the minimum pause.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = (UnityEngine.Random.Range(0f, 0.1f))
            + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
        indexRednogBrojaZvezdice[i] = 0;

        // Each star gets a random size factor between 0.3 and 0.6 and starts up to 20 units left
        // or right of the points and up to 20 units below them.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + UnityEngine.Random.Range(0f, 0.3f);
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i]
            + (UnityEngine.Random.Range(-20f, 20f));
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i]
            + (UnityEngine.Random.Range(-20f, 0f));
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1f;
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition 
            = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
                          aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
                          1f);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale 
            = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 
                          vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 
                          1f);

    }

    /// <summary>
    /// Adds the points of every item whose find animation or points animation is still running,
    /// because those points have not yet reached currentPlayerBrojPoena. It must run before the
    /// forced reset below, since that reset clears the flags this check reads.
    /// </summary>
    public void DodeliNedodeljenePoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i] == true || animacija1UToku[i] == true || animacija2UToku[i] == true)
            {
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
            }
        }
    }

    /// <summary>
    /// Moves each active points display in a straight line toward (-647, 534) and drops stars along
    /// the way. On arrival it hides the display, adds the item's points, refreshes the score text
    /// and starts the score pulse if one is not already running.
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

            if (animacijaUTokuPoeni[i] == true)
            {
                timeOfAnimationPoeni[i] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
                // Points are awarded only at the end of the flight, so the score shown stays
                // unchanged while the points are moving.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0f;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
                    if (!animiranjeScore)
                    {
                        // The score pulse is not restarted while it is already running, so rapid
                        // finds do not reset its timer.
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                else
                {
                    float krajnjaPozicijaX = -647f;
                    float pocetnaPozicijaX = aktuelnaPozicijaXPoen[i];
                    float krajnjaPozicijaY = 534f;
                    float pocetnaPozicijaY = aktuelnaPozicijaYPoen[i];
                    // The start position is read from aktuelnaPozicijaXPoen, and this method never
                    // writes to it, so the movement is a fixed linear interpolation. Halfway
                    // through vremeAnimiranjaPoena[i], x equals start + (-647 - start) * 0.5.
                    float aktuelnaPozicijaX = pocetnaPozicijaX + (krajnjaPozicijaX - pocetnaPozicijaX) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float aktuelnaPozicijaY = pocetnaPozicijaY + (krajnjaPozicijaY - pocetnaPozicijaY) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
                    prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaX, aktuelnaPozicijaY, 1f);

                    // Stars are dropped from the current points position (aktuelnaPozicijaX,
                    // aktuelnaPozicijaY), so they trail behind the moving points.
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        // The pause timer is reset and a new random pause is drawn before the star
                        // index is checked, so the timing keeps running even after the star limit
                        // is reached.
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]
                            = (UnityEngine.Random.Range(0f, 0.1f))
                            + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        indexRednogBrojaZvezdice[i]++;
                        // Once more than 49 stars have been emitted for this item, no further
                        // slots are filled. The continue skips only the rest of this item's work
                        // in this frame.
                        if (indexRednogBrojaZvezdice[i] > 49)
                            continue;
                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0f, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]]
                            = aktuelnaPozicijaX + (UnityEngine.Random.Range(-20f, 20f));
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]]
                            = aktuelnaPozicijaY + (UnityEngine.Random.Range(-20f, 0f));
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1f;
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition
                            = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                          aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                          1f);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale
                            = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                          vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                          1f);
                    }
                }
            }
        }
        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i] == true)
                animiranjePoena = true;
        }
    }

    /// <summary>
    /// Advances each of the 3000 star slots independently. Each star lives 2 seconds, fading
    /// linearly from opaque to transparent and sinking 10 units per second from its drop point. For
    /// example, at 1 s a star's alpha is 0.5 and it sits 10 units below where it was dropped.
    /// </summary>
    public void AnimirajZvezdicePoena()
    {
        for (int i = 0; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i] == true)
            {
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
                if (timeOfAnimationZvezdicaPoen[i] > 2f)
                {
                    timeOfAnimationZvezdicaPoen[i] = 0f;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    // An expired star is hidden and its alpha reset to 1, so the slot can be
                    // reused at full opacity.
                    prikazZvezdicaPoen[i].SetActive(false);
                    ZVEZDICA_POEN_ALPHA[i] = 1f;
                }
                else
                {
                    ZVEZDICA_POEN_ALPHA[i] = 1f - timeOfAnimationZvezdicaPoen[i] / 2f;
                    // The clamp only matters in edge cases; within the 2 second lifetime the
                    // formula stays between 0 and 1.
                    if (ZVEZDICA_POEN_ALPHA[i] < 0f)
                    {
                        ZVEZDICA_POEN_ALPHA[i] = 0f;
                    }
                    float x = aktuelnaPozicijaXZvezdicaPoen[i];
                    float y = aktuelnaPozicijaYZvezdicaPoen[i] - 10f * timeOfAnimationZvezdicaPoen[i];
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(x, y, 1f);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1f);
                    // Fading sets the material colour's alpha, while the star's stored position
                    // stays fixed and only the drawn y changes.
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = (new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]));
                }
            }
        }
        // Like the other summary flags, this one is rebuilt each frame from every slot.
        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i] == true)
                animiranjeZvezdicaPoen = true;
        }
    }

    /// <summary>
    /// Stops every found-item, points, star and score animation at once. It clears the flags and
    /// timers and restores the zoomed base scale, hides all points displays and star slots, and
    /// resets the score font to 40. Points of items still in flight are not added here;
    /// DodeliNedodeljenePoene does that and must be called first.
    /// </summary>
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
    {
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
            timeOfAnimation1[i] = 0f;
            timeOfAnimation2[i] = 0f;
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,
                                                           vrednostZumiranja,
                                                           1f);
        }

        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0f;
            prikazPoena[i].SetActive(false);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < 3000; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0f;
            animacijaUTokuZvezdicaPoen[i] = false;
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        // Zeroing the per-item star timers and index means the next points animation starts its
        // star sequence from slot 0 of its block.
        for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
          timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
          timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
          indexRednogBrojaZvezdice[i] = 0;
        }

        animiranjeScore = false;
        timeOfAnimationScore = 0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0f;
            textScore.fontSize = 40;
        }
    }

    /// <summary>
    /// Restarts the score pulse from time zero; AnimirajScore drives it.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0;
    }

    /// <summary>
    /// Pulses the score text size over 0.5 s along half a sine wave, then sets it back to 40. For
    /// example, at 0.25 s the sine is about 1, so the font reaches about 1.5 *
    /// SCORE_VELICINA_FONTA.
    /// </summary>
    public void AnimirajScore()
    {
        if (animiranjeScore == true)
        {
            timeOfAnimationScore += Time.deltaTime;
            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0f;
                animiranjeScore = false;
                textScore.fontSize = 40;
            }
            else
            {
                float procenat = 1f + 0.5f
                    * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
                textScore.fontSize = (int)(procenat * SCORE_VELICINA_FONTA);
            }
        }
    }

    /// <summary>
    /// Relaxed mode only shows the label and never counts down. In timed mode the float timer drops
    /// by the frame time until LevelCompleted reports true, and the integer copy truncates it for
    /// display.
    /// </summary>
    public void SmanjujVreme()
    {
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else
        {
            if (LevelCompleted() == false)
            {
                currentPlayerFloatPreostaloVreme -= Time.deltaTime;
                // Time is kept as a float so fractional frame times accumulate; only the
                // whole-unit truncation is split into the four digits shown.
                currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;
                int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
                int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
                int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
                int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
                int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
                int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
                textTime.text = "Time:   " + System.Convert.ToString(desetineMinuta) + System.Convert.ToString(jediniceMinuta)
                    + ":" + System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi);
            }
        }
    }

    /// <summary>
    /// Starts a butterfly flight on one of two routes picked at random: route 1 flies the first
    /// butterfly from x = 1300 to -1300, and route 2 flies the blue one from -1300 to 1300. Both
    /// start at y = 0 at the current zoomed scale.
    /// </summary>
    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {
        // Random.Range with int bounds returns 0 to 99. Values below MAX_BROJ_ZVEZDICA_PO_POENU
        // pick route 1 and all others pick route 2, and the two conditions do not overlap.
        int procenatEvent = UnityEngine.Random.Range(0, 100);
        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0f;
        // Resetting the wait timer here keeps PuniZanimacijuLeptir from starting another flight on
        // the next frame.
        protekloVremeOdPrethodneZanimacijeLeptir = 0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (procenatEvent < MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            redniBrojZanimacijeLeptir = 1;
            protekloVremeNakonPromeneSmeraLeptira = 0.0f;
            pocetnaPozicijaXZanimacijeLeptir = 1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0f;
            trenutnaPozicijaXZanimacijeLeptir = 1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0f;
            krajnjaPozicijaXZanimacijeLeptir = -1300f;
            krajnjaPozicijaYZanimacijeLeptir = 0;

            zanimacijaLeptir.SetActive(true);
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        }

        if (procenatEvent >= MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            redniBrojZanimacijeLeptir = 2;
            protekloVremeNakonPromeneSmeraLeptira = 0.0f;
            pocetnaPozicijaXZanimacijeLeptir = -1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0f;
            trenutnaPozicijaXZanimacijeLeptir = -1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0f;
            krajnjaPozicijaXZanimacijeLeptir = 1300f;

            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        }
    }

    /// <summary>
    /// Counts time since the last flight and starts a new one once
    /// vremeNakonKogaSePojavljujeZanimacijaLeptir has passed.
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
    /// Moves the active butterfly one frame. X moves linearly across the full flight time, so
    /// halfway through route 1 it is at x = 0. Y wanders: every 0.3 s a new target is picked
    /// relative to the current height, and y is interpolated toward that target over the next 0.3
    /// s.
    /// </summary>
    public void AnimirajZanimacijuLeptir()
    {
        // The scale is recomputed every frame from the zoom factor, so zooming during a flight
        // resizes the butterfly immediately.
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
                    // The new vertical target is the current y plus a random offset from -40 to
                    // MAX_PROMENA_VISINE_LETA_LEPTIRA - 40.
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir
                        + (-40f + 1f * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0f;
                }
                trenutnaPozicijaXZanimacijeLeptir =
                    pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir =
                    pocetnaPozicijaYZanimacijeLeptir
                    + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
            
                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
                // When the flight time is used up, the butterfly is hidden, the flight is stopped
                // and InicijalizujPromenljiveZaZanimacijuLeptir is called.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0.0f;
                    zanimacijaLeptir.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }
            // Route 2 repeats the route 1 logic but drives the blue butterfly.
            if (redniBrojZanimacijeLeptir == 2)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir
                        + (-40f + 1f * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0f;
                }
                trenutnaPozicijaXZanimacijeLeptir =
                    pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir =
                    pocetnaPozicijaYZanimacijeLeptir
                    + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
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
    /// Ends any flight at once: it runs InicijalizujPromenljiveZaZanimacijuLeptir, hides both
    /// butterflies, and then places and scales them from the values the butterfly fields hold after
    /// that call.
    /// </summary>
    public void NasilnoOkoncajZanimacijuLeptir()
    {
        InicijalizujPromenljiveZaZanimacijuLeptir();
        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);
        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir, 0f);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
    }

    /// <summary>
    /// Refills the hint over UKUPNO_VREME_PUNJENJA_HINT. The hint object stays hidden until the
    /// timer reaches the full time, and the button image's fill shows progress from 0 to 1. Halfway
    /// through, for example, the fill is 0.5.
    /// </summary>
    public void PuniHint()
    {
        trenutnoVremePunjenjaHint += Time.deltaTime;
        if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive(false);
        }
        else
        {
            hintHint.SetActive(true);
        }
        // The timer is capped at the full time, so the fill never goes past 1 and the hint stays
        // shown until trenutnoVremePunjenjaHint is lowered from outside this method.
        if (trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT)
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
        buttonZaHint.image.fillAmount = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
    }
}
