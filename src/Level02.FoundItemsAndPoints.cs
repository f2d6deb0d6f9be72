/*
 * Handles the level's mouse and click input, the collection animations for found items, score and
 * countdown display, a butterfly flight, and the hint recharge. A click on a sought, unfound item
 * is turned into an index by PritisnutoDugme. PostaviParametreZaPocetakAnimacije then starts a
 * two-phase grow-then-spin-out animation, which AnimirajNadjenePredmete drives each frame. When
 * that ends, it starts a flying point label. AnimirajPoene drives the label and drops fading stars
 * that AnimirajZvezdicePoena animates, then banks the points and triggers a score font pulse.
 * Every Animiraj and Puni method advances by Time.deltaTime, so it must be called once per frame.
 * Shared busy flags such as animiranjePoena are recomputed after each pass.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour
{
    public bool MouseOver(GameObject objekatPodKursorom)
    {
        // Picks which pair of zoom sprites to use: mustraZoomIn[0] and [1] when zooming is off,
        // [2] and [3] when it is on. The base entry is the idle sprite and base+1 is the hover
        // sprite.
        int ZOOM_IN_DEO = 0;
        if (zumiranjeUkljuceno)
        {
            ZOOM_IN_DEO = 2;
        }

        // The result is true when the cursor is over something interactive. That means a sought
        // and still-unfound item, the back button, the zoom button, or a fully charged hint in a
        // room that has one.
        bool misJeIznadObjekta = false;
        // The loop does not break, but at most the flag changes, so the result is the same
        // whichever item matches.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if ((predmeti[i] == objekatPodKursorom) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            {
                misJeIznadObjekta = true;
            }
        }

        // Each button branch sets its own hover sprite and puts the other two buttons back to
        // idle, so only one button looks highlighted at a time.
        if (backToMainMenu == objekatPodKursorom)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[ZOOM_IN_DEO].GetComponent<SpriteRenderer>().sprite;
            misJeIznadObjekta = true;
        }

        if (zoomIn == objekatPodKursorom)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[ZOOM_IN_DEO + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            misJeIznadObjekta = true;
        }

        // The hint reacts only if the room has a hint. It shows its hover sprite and counts as
        // hovered only once the recharge timer has reached the full time. Before that, the other
        // buttons are still reset but the method returns false for it.
        if ((hintHint == objekatPodKursorom) && DaLiPostojiHintUProstoriji())
        {
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                misJeIznadObjekta = true;
            }
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[ZOOM_IN_DEO].GetComponent<SpriteRenderer>().sprite;
        }

        return misJeIznadObjekta;
    }

    public void MouseNotOver()
    {
        // Puts all three buttons back to their idle sprites. The zoom button keeps the base that
        // matches the current zoom state.
        int ZOOM_IN_DEO = 0;
        if (zumiranjeUkljuceno)
        {
            ZOOM_IN_DEO = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[ZOOM_IN_DEO].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }
///////////////////////

    public bool MouseOverZoomIn(GameObject objekatPodKursorom)
    {
        // Zoom-only variant of MouseOver: it checks just the zoom button and ignores items, the
        // hint and the back button as targets, while still resetting their sprites when the zoom
        // button is hovered.
        int ZOOM_IN_DEO = 0;
        if (zumiranjeUkljuceno)
        {
            ZOOM_IN_DEO = 2;
        }

        bool misJeIznadDugmeta = false;

        if (zoomIn == objekatPodKursorom)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[ZOOM_IN_DEO + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            misJeIznadDugmeta = true;
        }

        return misJeIznadDugmeta;
    }

    public void MouseNotOverZoomIn()
    {
        // Same reset as MouseNotOver: idle back, hint and zoom sprites, with the zoom sprite
        // picked from the current zoom state.
        int ZOOM_IN_DEO = 0;
        if (zumiranjeUkljuceno)
        {
            ZOOM_IN_DEO = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[ZOOM_IN_DEO].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    //////////////////////////////////////
    public int PritisnutoDugme(GameObject kliknutiObjekat)
    {
        // Returns a code for what was clicked: -10 for nothing, 101 for the hint (only if the room
        // has one), 109 for back, 102 for zoom, or the item's index. Checks run in order and a
        // later match overwrites an earlier one, so a sought, unfound item wins over any button
        // code.
        int index = -10;

        if ((hintHint == kliknutiObjekat) && DaLiPostojiHintUProstoriji())
        {
            index = 101;
        }

        if (backToMainMenu == kliknutiObjekat)
        {
            index = 109;
        }

        if (zoomIn == kliknutiObjekat)
        {
            index = 102;
        }

        // Only items that are both sought (flag 1) and not yet found (flag 0) count. Clicking an
        // already found or unsought item falls through to the button codes or -10.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if ((predmeti[i] == kliknutiObjekat) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            {
                index = i;
            }
        }

        return index;
    }

    public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
    {
        // Marks item i as found, strikes it on the list and starts phase one of its animation. The
        // caller must pass a valid item index, such as the one returned by PritisnutoDugme.
        bool daLiJeCheatZapisOn = cheatOn;

        currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;

        // Finds the item's row in the on-screen list by counting sought items up to and including
        // i, starting at -1. Example: sought flags 1,0,1,1 with i = 3 give -1+1+1+1 = 2, so row 2.
        int brojacZaPronadjeneNaTabli = -1;

        for (int j = 0; j <= i; j++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1)
            {
                brojacZaPronadjeneNaTabli++;
            }
        }

        // In cheat mode the list entry turns opaque red and the item's cheat circle is hidden.
        // Otherwise the entry's color is set to fully transparent, which hides it.
        if (daLiJeCheatZapisOn)
        {
            ispisPredmeta[brojacZaPronadjeneNaTabli].color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
            krugZaVaranje[i].SetActive(false);
        }
        else
        {
            ispisPredmeta[brojacZaPronadjeneNaTabli].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        // Sets the global busy flag right away, so callers see the animation as running before the
        // first AnimirajNadjenePredmete pass recomputes it.
        animiranjeNadjenogPredmeta = true;
        animacija1UToku[i] = true;
        timeOfAnimation1[i] = 0;
        float currentScale = vrednostZumiranja;
        // Starts from the unanimated size, which is the current zoom value on both axes.
        predmeti[i].transform.localScale = new Vector3(currentScale, currentScale, 1);
    } // void PostaviParametreZaPocetakAnimacije

///////////////////////

    public void AnimirajNadjenePredmete()
    {
        // Runs each item's two phases. Phase one grows the scale linearly from 1 to
        // 1+PROCENAT_UVECANJA_ANIMACIJA_1, times the zoom. Phase two shrinks it from that peak to
        // 0 while spinning 1500 degrees per second. The item is then hidden and its point label is
        // launched.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Animating items are drawn at sorting order 100 so they appear above the others. Idle
            // items go back to an order equal to their index.
            if (animacija1UToku[i] || animacija2UToku[i])
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;
            }

            if (animacija1UToku[i])
            {
                timeOfAnimation1[i] += Time.deltaTime;

                // When phase one ends, the scale snaps back to 1× zoom and phase two is armed.
                // Phase two's block below runs in the same iteration, so it already adds this
                // frame's deltaTime.
                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
                {
                    timeOfAnimation1[i] = 0;
                    animacija1UToku[i] = false;
                    animacija2UToku[i] = true;
                    timeOfAnimation2[i] = 0;

                    float currentScale = 1.0f * vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(currentScale, currentScale, 1);
                }
                else
                {
                    // Example: with a growth fraction of 0.5, halfway through phase one the scale
                    // is (1 + 0.5·0.5) = 1.25 times the zoom.
                    float currentScale = (1 + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(currentScale, currentScale, 1);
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
                    // The item is deactivated and restored to 1× zoom before its point animation
                    // starts, so a later reset or reuse sees the normal size.
                    predmeti[i].SetActive(false);
                    predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

                    PostaviParametreZaPocetakAnimacijePoena(i);
                }
                else
                {
                    float currentScale;

                    float najvecaSkala = (1 + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
                    // Linear shrink: at half of the phase-two time the scale is half the peak, and
                    // at the end it reaches 0.
                    currentScale = najvecaSkala - najvecaSkala * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2;
                    predmeti[i].transform.localScale = new Vector3(currentScale, currentScale, 1);

                    // The angle grows with elapsed time, so the item keeps spinning; 0.2 s in, it
                    // is turned 300 degrees.
                    float ugao = timeOfAnimation2[i] * 1500;
                    predmeti[i].transform.localEulerAngles = new Vector3(0, 0, ugao);
                }
            }
        }

        // Recomputes the shared flag from all items after the pass, so it stays true while any
        // item is in either phase.
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacija1UToku[i]) { animiranjeNadjenogPredmeta = true; }
            if (animacija2UToku[i]) { animiranjeNadjenogPredmeta = true; }
        }
    } // void AnimirajNadjenePredmete
////////////////////////

    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {
        // Starts item i's point label at its stored start position and launches the first of its
        // stars. Star slots are grouped in blocks of MAX_BROJ_ZVEZDICA_PO_POENU per item, starting
        // at MAX_BROJ_ZVEZDICA_PO_POENU·i.
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;

        animacijaUTokuPoeni[i] = true;
        timeOfAnimationPoeni[i] = 0;
        float currentScale = vrednostZumiranja;
        prikazPoena[i].transform.localScale = new Vector3(currentScale, currentScale, 1);
        prikazPoena[i].SetActive(true);

        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0;

        // Delay until the next star: the minimum pause plus a random 0 to 0.1 s. AnimirajPoene
        // draws a new delay after every star.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
        indexRednogBrojaZvezdice[i] = 0;

        // Each star gets a random size factor between 0.3 and 0.6 of the zoom. It is placed within
        // ±20 horizontally and 0 to 20 below the label's start point.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + UnityEngine.Random.Range(0, 0.3f);
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20f, 20f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20f, 0f);
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1.0f;

        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1);
    } // void PostaviParametreZaPocetakAnimacijePoena

////////////////////////

    public void DodeliNedodeljenePoene()
    {
        // Adds the points of every item whose find or point animation is still running, meaning
        // points not yet banked by AnimirajPoene. Only the total is changed; the animation flags
        // are left as they are.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i])
            {
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
            }
        }
    } // void DodeliNedodeljenePoene

    public void AnimirajPoene()
    {
        // For each label in flight, moves it in a straight line toward (-647, 534) and drops stars
        // along the way. When its time runs out, the item's points are added to the score.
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
                timeOfAnimationPoeni[i] += Time.deltaTime;

                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

                // On arrival the label is hidden, the item's points are added and the score text
                // is refreshed. A score pulse starts only if one is not already running, so rapid
                // finds do not restart it.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = Convert.ToString(currentPlayerBrojPoena);

                    if (animiranjeScore == false)
                    {
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                else
                {
                    float pocetnoX = aktuelnaPozicijaXPoen[i];
                    float krajnjeX = -647f;

                    float pocetnoY = aktuelnaPozicijaYPoen[i];
                    float krajnjeY = 534f;

                    // Linear interpolation by the elapsed fraction. Example: start (0, 0) with 1 s
                    // duration, at 0.5 s the label is at (-323.5, 267).
                    float novoX = pocetnoX + (krajnjeX - pocetnoX) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float novoY = pocetnoY + (krajnjeY - pocetnoY) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
                    prikazPoena[i].transform.localPosition = new Vector3(novoX, novoY, 1);

                    // A new star is emitted each time the elapsed time since the last one reaches
                    // the current random delay. Its position is taken from the label's current
                    // point, not its start.
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

                        indexRednogBrojaZvezdice[i]++;

                        // The per-item star counter stops placing stars past 49. continue skips
                        // only the rest of this item's pass, and later items are still processed.
                        if (indexRednogBrojaZvezdice[i] > 49)
                        {
                            continue;
                        }
                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = novoX + UnityEngine.Random.Range(-20f, 20f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = novoY + UnityEngine.Random.Range(-20f, 0f);
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1.0f;

                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1);
                    }
                }
            }
        }

        // The shared flag stays true only while some point label is still flying.
        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i]) { animiranjePoena = true; }
        }
    } // void AnimirajPoene

    public void AnimirajZvezdicePoena()
    {
        // Animates all 1200 star slots. Each active star lives 2 s, fading linearly from full to
        // zero alpha and sinking 10 units per second. Example: at 1 s, alpha is 0.5 and the star
        // is 10 below its start.
        for (int i = 0; i < 1200; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i])
            {
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;

                // At the end of its life a star is hidden and its alpha reset to 1, so the slot
                // can be reused with a fresh look.
                if (timeOfAnimationZvezdicaPoen[i] > 2.0f)
                {
                    timeOfAnimationZvezdicaPoen[i] = 0;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);
                    ZVEZDICA_POEN_ALPHA[i] = 1.0f;
                }
                else
                {
                    ZVEZDICA_POEN_ALPHA[i] = 1.0f - timeOfAnimationZvezdicaPoen[i] / 2.0f;

                    // Guards against a negative alpha, since alpha is computed from time before
                    // the 2 s check can end the star.
                    if (ZVEZDICA_POEN_ALPHA[i] < 0.0f)
                    {
                        ZVEZDICA_POEN_ALPHA[i] = 0.0f;
                    }
                    float novoX = aktuelnaPozicijaXZvezdicaPoen[i];
                    float novoY = aktuelnaPozicijaYZvezdicaPoen[i] - (10 * timeOfAnimationZvezdicaPoen[i]);

                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(novoX, novoY, 1);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1);
                    // Setting the color through .material applies the fade to this renderer's own
                    // material instance.
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, ZVEZDICA_POEN_ALPHA[i]);
                }
            }
        }

        // Rebuilt over every slot, so the flag is true while any star is still fading.
        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < 1200; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i]) { animiranjeZvezdicaPoen = true; }
        }
    } // void AnimirajZvezdicePoena
////////////////

    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
    {
        // Stops every found-item, point-label, star and score animation at once and restores
        // default scales and a font size of 40. Points of interrupted animations are not added
        // here; DodeliNedodeljenePoene does that and has to be called before this, since this
        // clears the flags it reads.
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
            timeOfAnimation1[i] = 0;
            timeOfAnimation2[i] = 0;
            // Items keep their current active state; only their flags, timers and scale are reset.
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0;

            prikazPoena[i].SetActive(false);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        animiranjeZvezdicaPoen = false;
        // Every star slot is hidden and given the plain zoom scale. The next star launch sets its
        // own random scale.
        for (int i = 0; i < 1200; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0;
            animacijaUTokuZvezdicaPoen[i] = false;

            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        // Resets the per-item star timing and counters so the next point animation starts emitting
        // from slot offset 0.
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

            // Puts the score text back to its normal size in case a pulse was cut off mid-way.
            textScore.fontSize = 40;
        }
    } // void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti

    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        // Starts a 0.5 s pulse of the score text from the beginning; AnimirajScore drives it.
        animiranjeScore = true;
        timeOfAnimationScore = 0;
    } //  PostaviParametreZaPocetakAnimacijeScore

    public void AnimirajScore()
    {
        if (animiranjeScore)
        {
            // The font size follows one half of a sine wave: the factor 1 + 0.5·sin(π·t/0.5) rises
            // from 1 to 1.5 at 0.25 s and back to 1. It is then multiplied by
            // WATCH_OUT_TRECI_RED_KOORDINATA_Y and truncated to an int.
            timeOfAnimationScore += Time.deltaTime;

            // After 0.5 s the pulse ends and the size is fixed to 40 again.
            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0;
                animiranjeScore = false;
                textScore.fontSize = 40;
            }
            else
            {
                float procenat = 1.0f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
                textScore.fontSize = (int)(procenat * WATCH_OUT_TRECI_RED_KOORDINATA_Y);
            }
        }
    } // void AnimirajScore
/////////////////////////

    public void SmanjujVreme()
    {
        // In relaxed mode only a label is shown and no time is taken away.
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else
        {
            // The countdown runs only while the level is not completed, which freezes the
            // displayed time once it is won.
            if (LevelCompleted() == false)
            {
                currentPlayerFloatPreostaloVreme -= Time.deltaTime;
                // The float timer keeps fractions between frames; the int copy is truncated.
                // Example: 125.7 s gives 125, so minuti 2 and sekunde 5.
                currentPlayerPreostaloVreme = (int)(currentPlayerFloatPreostaloVreme);
                int minuti = currentPlayerPreostaloVreme / 60;
                int sekunde = currentPlayerPreostaloVreme % 60;
                // Each of the minutes and seconds values is split by UKUPAN_BROJ_REDOVA_U_MENIJU
                // into a quotient and a remainder. The two are printed side by side with a colon
                // between the minute and second pairs.
                int jedinicaSekunde = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
                int desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
                int jedinicaMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
                int desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
                textTime.text = "Time:   " + Convert.ToString(desetkaMinuta) + Convert.ToString(jedinicaMinuta) + ":" + Convert.ToString(desetkaSekundi) + Convert.ToString(jedinicaSekunde);
            }
        }
    } // void SmanjujVreme

///////////////////////

    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {
        // Starts a butterfly flight. An integer roll from 0 to 99 is compared with
        // MAX_BROJ_ZVEZDICA_PO_POENU to choose the variant. Variant 1 flies zanimacijaLeptir from
        // x 1300 to -1300; variant 2 flies zanimacijaLeptirBlue from x -1300 to 1300.
        int randomBroj = UnityEngine.Random.Range(0, 100);

        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0;
        // Resetting the idle timer here keeps PuniZanimacijuLeptir from starting another flight
        // straight away.
        protekloVremeOdPrethodneZanimacijeLeptir = 0;

        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (randomBroj < MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            redniBrojZanimacijeLeptir = 1;
            protekloVremeNakonPromeneSmeraLeptira = 0;
            pocetnaPozicijaXZanimacijeLeptir = 1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0;
            trenutnaPozicijaXZanimacijeLeptir = 1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0;
            krajnjaPozicijaXZanimacijeLeptir = -1300f;
            krajnjaPozicijaYZanimacijeLeptir = 0;

            zanimacijaLeptir.SetActive(true);
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        }
        // The two conditions are complementary, so exactly one variant is set up per call.
        if (randomBroj >= MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            redniBrojZanimacijeLeptir = 2;
            protekloVremeNakonPromeneSmeraLeptira = 0;
            pocetnaPozicijaXZanimacijeLeptir = -1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0;
            trenutnaPozicijaXZanimacijeLeptir = -1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0;
            krajnjaPozicijaXZanimacijeLeptir = 1300f;

            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        }
    } // void PostaviPocetneVrednostiZaZanimacijuLeptir

    public void PuniZanimacijuLeptir()
    {
        // Counts idle time and starts a new flight once it reaches
        // vremeNakonKogaSePojavljujeZanimacijaLeptir. The start call resets the counter to 0.
        protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;

        if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir)
        {
            PostaviPocetneVrednostiZaZanimacijuLeptir();
            zanimacijaUTokuLeptir = true;
        }
    } //  void PuniZanimacijuLeptir

    public void AnimirajZanimacijuLeptir()
    {
        // The scale is refreshed every frame from the current zoom, so a zoom change also resizes
        // a butterfly already in flight.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (zanimacijaUTokuLeptir)
        {
            if (redniBrojZanimacijeLeptir == 1)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                // Every 0.3 s the vertical target is re-picked from the current height plus an
                // offset between -40 and MAX_PROMENA_VISINE_LETA_LEPTIRA - 40. This gives the
                // wavering flight path.
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }

                // X moves linearly over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR. Y moves
                // linearly within each 0.3 s segment toward its current target.
                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

                // When the flight time is used up, the butterfly is hidden and its variables are
                // set back up by InicijalizujPromenljiveZaZanimacijuLeptir.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0;
                    zanimacijaLeptir.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }

            } // if (redniBrojZanimacijeLeptir == 1)

            // Same flight logic as variant 1, applied to the blue butterfly.
            if (redniBrojZanimacijeLeptir == 2)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }

                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0;
                    zanimacijaLeptirBlue.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            } // if (redniBrojZanimacijeLeptir == 2)
        } // if (zanimacijaUTokuLeptir)
    } // void AnimirajZanimacijuLeptir

    public void NasilnoOkoncajZanimacijuLeptir()
    {
        // Cuts a flight short. The variables are reinitialized first, so the positions and scale
        // then applied to both hidden butterflies are the freshly set values.
        InicijalizujPromenljiveZaZanimacijuLeptir();
        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);
        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
    } // void NasilnoOkoncajZanimacijuLeptir
////////////////////////

    public void PuniHint()
    {
        // Charges the hint over UKUPNO_VREME_PUNJENJA_HINT seconds. The hint object stays inactive
        // until the timer is full, and the button image's fill shows progress.
        trenutnoVremePunjenjaHint += Time.deltaTime;

        if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive(false);
        }
        else
        {
            hintHint.SetActive(true);
        }

        // Clamps the timer so the fill never exceeds 1 and MouseOver's full-charge check stays
        // true until the timer is lowered elsewhere.
        if (trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT)
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }

        // Fill fraction from 0 to 1; for example, with a total of 30 s, 15 s of charging gives
        // 0.5.
        float fillAmountP = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
        buttonZaHint.image.fillAmount = fillAmountP;
    } // void PuniHint
} // public partial class Level02 : MonoBehaviour
