/*
 * Handles button hovers and clicks, and the per-frame animations that follow finding an item. The
 * found item pulses and then spins away. A points marker then flies to the score while dropping
 * fading stars, and the score text pulses. Start methods only set flags, timers and initial
 * transforms, and each phase's end starts the next. Animiraj methods advance timers by
 * Time.deltaTime every frame and then rebuild a shared "anything running" flag. The Nasilno
 * methods stop everything, and other methods drive the countdown, the hint refill and a butterfly
 * that crosses the screen now and then.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level18 : MonoBehaviour
{
/// <summary>
/// Restores the idle sprites of all three buttons. The zoom sprite comes from index 0 or 2 of
/// mustraZoomIn depending on zumiranjeUkljuceno, so that array holds an off pair and an on pair of
/// sprites.
/// </summary>
public void MouseNotOver()
    {
        int zumiranjeUkljucenoNum = 0;
        if (zumiranjeUkljuceno)
        {
            zumiranjeUkljucenoNum = 2;
        }
        backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeUkljucenoNum].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }
/// <summary>
/// Shows the hover sprite on the zoom button only when dugme is that button, resets the other two
/// buttons to idle, and returns whether it matched. The hover sprite is the idle index plus one: 1
/// when zoom is off, 3 when it is on.
/// </summary>
public bool MouseOverZoomIn(GameObject dugme)
    {
        int zumiranjeUkljucenoNum = 0;
        if (zumiranjeUkljuceno)
        {
            zumiranjeUkljucenoNum = 2;
        }
        bool misJeIznadObjekta = false;
        if (zoomIn == dugme)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeUkljucenoNum + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            misJeIznadObjekta = true;
        }
        return misJeIznadObjekta;
    }
/// <summary>
/// Performs the same sprite reset as MouseNotOver.
/// </summary>
public void MouseNotOverZoomIn()
    {
        int zumiranjeUkljucenoNum = 0;
        if (zumiranjeUkljuceno)
        {
            zumiranjeUkljucenoNum = 2;
        }
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeUkljucenoNum].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }
/// <summary>
/// Maps a clicked object to an action code: 101 for the hint button (only while
/// DaLiPostojiHintUProstoriji holds), 109 for the main-menu button, 102 for zoom, or the item's own
/// index. -10 means nothing matched. The checks run in order, and a later match overwrites an
/// earlier one.
/// </summary>
public int PritisnutoDugme(GameObject dugme)
    {
        int pritisnutoDugmePredmet = -10;
        if (hintHint == dugme && DaLiPostojiHintUProstoriji())
        {
            pritisnutoDugmePredmet = 101;
        }
        if (backToMainMenu == dugme)
        {
            pritisnutoDugmePredmet = 109;
        }
        if (zoomIn == dugme)
        {
            pritisnutoDugmePredmet = 102;
        }
        // An item counts only while it is sought (flag 1) and not yet found (flag 0), so clicking
        // an already found or unlisted item returns -10.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == dugme && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                pritisnutoDugmePredmet = i;
            }
        }
        return pritisnutoDugmePredmet;
    }
/// <summary>
/// Marks item i as found and starts phase 1 of its animation; cheatOn decides how its list label is
/// shown.
/// </summary>
public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
    {
        bool cheatUkljucen = cheatOn;
        currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
        int indexOdgovarajuceLabeleZaPredmet = -1;
        // Finds the item's label by counting the sought items from 0 through i and subtracting
        // one, since labels list only sought items in index order. Example: sought flags 1,0,1,1
        // and i = 3 give a count of 3, so label 2.
        for (int prebroj = i; prebroj >= 0; prebroj--)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[prebroj] == 1)
            {
                indexOdgovarajuceLabeleZaPredmet += 1;
            }
        }
        // In cheat mode the label turns red and the item's cheat circle is hidden; otherwise the
        // label becomes fully transparent.
        if (cheatUkljucen == true)
        {
            ispisPredmeta[indexOdgovarajuceLabeleZaPredmet].color = new Color(1f, 0f, 0f, 1f);
            krugZaVaranje[i].SetActive(false);
        }
        else
        {
            ispisPredmeta[indexOdgovarajuceLabeleZaPredmet].color = new Color(0f, 0f, 0f, 0f);
        }
        animiranjeNadjenogPredmeta = true;
        animacija1UToku[i] = true;
        timeOfAnimation1[i] = 0f;
        // The scale starts from vrednostZumiranja, so the pulse is relative to the current zoom.
        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
    }
/// <summary>
/// Per-frame step of the found-item animation. Phase 1 grows the item; phase 2 shrinks it to
/// nothing while spinning, then hides it and starts its points animation.
/// </summary>
public void AnimirajNadjenePredmete()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Animating items draw above the others at sorting order 100; the rest fall back to
            // their own index.
            if (animacija1UToku[i] == true || animacija2UToku[i] == true)
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;
            }
            if (animacija1UToku[i] == true)
            {
                timeOfAnimation1[i] += Time.deltaTime;
                // Phase 1 ends once its time exceeds UKUPNO_VREME_ANIMIRANJA_1, and the same frame
                // switches to phase 2 with a fresh timer.
                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
                {
                    timeOfAnimation1[i] = 0f;
                    animacija1UToku[i] = false;
                    animacija2UToku[i] = true;
                    timeOfAnimation2[i] = 0f;
                    float skala = 1f * vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(skala, skala, 1f);
                }
                else
                {
                    // The scale grows linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1, times
                    // the zoom; halfway through the phase it is 1 plus half that percentage.
                    float skala = (1f + PROCENAT_UVECANJA_ANIMACIJA_1 *
                            (timeOfAnimation1[i]) / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(skala, skala, 1f);
                }
            }
            if (animacija2UToku[i] == true)
            {
                timeOfAnimation2[i] += Time.deltaTime;
                // At the end of phase 2 the item is hidden, its scale is reset to the zoom value,
                // and the points animation for the same index begins.
                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
                {
                    timeOfAnimation2[i] = 0f;
                    animacija2UToku[i] = false;
                    timeOfAnimation1[i] = 0f;
                    predmeti[i].SetActive(false);
                    predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
                    PostaviParametreZaPocetakAnimacijePoena(i);
                }
                else
                {
                    float skala;
                    // Phase 2 starts from phase 1's peak scale and falls linearly to zero at
                    // UKUPNO_VREME_ANIMIRANJA_2, turning 1500 degrees per second around z.
                    float pocetnaSkala = (1f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
                    skala = pocetnaSkala -
                        pocetnaSkala * (timeOfAnimation2[i]) / UKUPNO_VREME_ANIMIRANJA_2;
                    predmeti[i].transform.localScale = new Vector3(skala, skala, 1f);
                    float zRotation = (timeOfAnimation2[i]) * 1500f;
                    predmeti[i].transform.localEulerAngles = new Vector3(0, 0, zRotation);
                }
            }
        }
        // The shared flag is rebuilt from scratch, so it is true only while at least one item is
        // in phase 1 or 2.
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
/// Starts the flying points marker for item i and launches the first star of its trail. Each item
/// owns a block of star slots beginning at MAX_BROJ_ZVEZDICA_PO_POENU * i. Slot 0 of the block is
/// used here, and AnimirajPoene fills the later ones.
/// </summary>
public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;
        animacijaUTokuPoeni[i] = true;
        timeOfAnimationPoeni[i] = 0f;
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        prikazPoena[i].SetActive(true);
        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0f;
        // The next star is released after the minimum pause plus a random extra of up to 0.1 s.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
        indexRednogBrojaZvezdice[i] = 0;
        // Each star gets a random size between 0.3 and 0.6, multiplied by the zoom.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + Random.Range(0f, 0.3f);
        // Stars appear within 20 units left or right of the marker's start position and up to 20
        // units below it.
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + Random.Range(-20f, 20f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i] + Random.Range(-20f, 0f);
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1f;
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU *
i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranja *
scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);
    }
/// <summary>
/// Adds the points of every item still in the grow, spin or points phase to the score.
/// AnimirajPoene adds points only when a points animation completes, so this credits animations
/// that will not finish. It reads the flags, so it must run before the Nasilno reset clears them.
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
/// Per-frame step of the points markers. Each marker moves in a straight line to the score position
/// while dropping stars; on arrival it adds the item's points, updates the score text and starts
/// the score pulse.
/// </summary>
public void AnimirajPoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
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
                // The star timer runs alongside the flight timer and is reset whenever a star is
                // released.
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
                // On completion the points are added once here. The score pulse starts only if one
                // is not already running, so rapid finds do not restart it.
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
                    // The target (-647, 534) is fixed in local space, and the position is linear
                    // in elapsed time over vremeAnimiranjaPoena[i]. For example, at half the time
                    // the marker is midway between its start and the target.
                    float krajnjaPozicijaX = -647f;
                    float pocetnaPozicijaX = aktuelnaPozicijaXPoen[i];
                    float pocetnaPozicijaY = aktuelnaPozicijaYPoen[i];
                    float krajnjaPozicijaY = 534f;
                    float trenutnaPozicijaX = pocetnaPozicijaX + (krajnjaPozicijaX - pocetnaPozicijaX) *
                        (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float trenutnaPozicijaY = pocetnaPozicijaY + (krajnjaPozicijaY - pocetnaPozicijaY) *
                        (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
                    prikazPoena[i].transform.localPosition = new Vector3(trenutnaPozicijaX, trenutnaPozicijaY, 1f);
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >=
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f, 0.1f) +
                            MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        // Advances to the next slot in this item's star block. Past slot 49 no
                        // more stars are released, and the rest of this item's step for the frame
                        // is skipped.
                        indexRednogBrojaZvezdice[i] = indexRednogBrojaZvezdice[i] + 1;
                        if (indexRednogBrojaZvezdice[i] > 49)
                        {
                            continue;
                        }
                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range(0f, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i +
                                indexRednogBrojaZvezdice[i]] = true;
                        // New stars spawn around the marker's current position, with the same
                        // spread as the first star.
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i +
                                indexRednogBrojaZvezdice[i]] = trenutnaPozicijaX + Random.Range(-20f, 20f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i +
                                indexRednogBrojaZvezdice[i]] = trenutnaPozicijaY + Random.Range(-20f, 0f);
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU *
                                i + indexRednogBrojaZvezdice[i]] = 1f;
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i +
                                indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i +
                                indexRednogBrojaZvezdice[i]].transform.localPosition = new
                                Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU *
                                i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i +
                                indexRednogBrojaZvezdice[i]], 1f);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i +
                                indexRednogBrojaZvezdice[i]].transform.localScale = new
                                Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
                    }
                }
            }
        }
        // Rebuilt each frame, so it is true only while some points marker is still flying.
        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i] == true)
            {
                animiranjePoena = true;
            }
        }
    }
/// <summary>
/// Per-frame step of all 3000 star slots. Each active star lives 2 s, drifting down 10 units per
/// second while its alpha fades linearly from 1 to 0. At the end it is hidden and its alpha is
/// reset to 1 for reuse.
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
                    prikazZvezdicaPoen[i].SetActive(false);
                    ZVEZDICA_POEN_ALPHA[i] = 1f;
                }
                else
                {
                    // Example: 0.5 s into its life a star has alpha 0.75 and sits 5 units below
                    // where it appeared. The clamp keeps alpha from going negative.
                    ZVEZDICA_POEN_ALPHA[i] = 1f - timeOfAnimationZvezdicaPoen[i] / 2f;
                    if (ZVEZDICA_POEN_ALPHA[i] < 0f)
                    {
                        ZVEZDICA_POEN_ALPHA[i] = 0f;
                    }
                    float trenutnaPozicijaX = aktuelnaPozicijaXZvezdicaPoen[i];
                    float trenutnaPozicijaY = aktuelnaPozicijaYZvezdicaPoen[i] - 10f * timeOfAnimationZvezdicaPoen[i];
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(trenutnaPozicijaX, trenutnaPozicijaY, 1f);
                    prikazZvezdicaPoen[i].transform.localScale = new
                                Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1f);
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);
                }
            }
        }
        // Rebuilt from the active flags, so it drops to false after the last star expires.
        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i] == true)
            {
                animiranjeZvezdicaPoen = true;
            }
        }
    }
/// <summary>
/// Stops every found-item, points, star and score animation at once and returns their objects to
/// hidden or normal-scale state. It does not award points; DodeliNedodeljenePoene does that and
/// must run first if pending points should count.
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
            // Items are reset to the zoom scale, but their active state is left as the interrupted
            // animation set it.
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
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
        // All 3000 star slots are cleared, not only the blocks in use.
        for (int i = 0; i < 3000; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0f;
            animacijaUTokuZvezdicaPoen[i] = false;
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        // Clearing the star index lets the next find start its trail from slot 0 of its block.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
            indexRednogBrojaZvezdice[i] = 0;
        }
        // The score pulse is stopped and the font returned to size 40.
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
/// Starts, or restarts, the score pulse from time 0.
/// </summary>
public void PostaviParametreZaPocetakAnimacijeScore()
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0f;
    }
/// <summary>
/// Pulses the score font for 0.5 s. The factor 1 + 0.5·sin(3.14·t/0.5) multiplies
/// SCORE_VELICINA_FONTA, rising to about 1.5 at 0.25 s and falling back near 1. When the pulse ends
/// the size is set to 40.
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
                float trenutniScale = 1f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
                textScore.fontSize = (int)(trenutniScale * SCORE_VELICINA_FONTA);
            }
        }
    }
/// <summary>
/// Updates the countdown text each frame. Relaxed mode shows a fixed label and never decreases the
/// time; otherwise the time runs only while LevelCompleted is false.
/// </summary>
public void SmanjujVreme()
    {
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else if (LevelCompleted() == false)
        {
            // The float keeps sub-second precision between frames, while the int copy is truncated
            // for display.
            currentPlayerFloatPreostaloVreme = currentPlayerFloatPreostaloVreme - Time.deltaTime;
            currentPlayerPreostaloVreme = (int)(currentPlayerFloatPreostaloVreme);
            // The whole count is split by quotient and remainder with UKUPAN_BROJ_PREDMETA into
            // the two displayed parts. Each part is then split into a high and a low digit by
            // quotient and remainder with UKUPAN_BROJ_REDOVA_U_MENIJU.
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
            int prvaCifra = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int drugaCifra = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int trecaCifra = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int cetvrtaCifra = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
            textTime.text = "Time:   " + System.Convert.ToString(cetvrtaCifra) + System.Convert.ToString(trecaCifra) +
                    ":" + System.Convert.ToString(drugaCifra) + System.Convert.ToString(prvaCifra);
        }
    }
/// <summary>
/// Starts one butterfly crossing after resetting the shared timers and scale. A random number from
/// 0 to 99 picks the variant. Below MAX_BROJ_ZVEZDICA_PO_POENU, zanimacijaLeptir flies from x 1300
/// to -1300; otherwise the blue one flies from -1300 to 1300. Both start at y 0.
/// </summary>
public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {
        int BROJ_IZMEDJU_0_I_99 = Random.Range(0, 100);
        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0f;
        protekloVremeOdPrethodneZanimacijeLeptir = 0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
        if (BROJ_IZMEDJU_0_I_99 < MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            redniBrojZanimacijeLeptir = 1;
            protekloVremeNakonPromeneSmeraLeptira = 0f;
            pocetnaPozicijaXZanimacijeLeptir = 1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0;
            trenutnaPozicijaXZanimacijeLeptir = 1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0;
            krajnjaPozicijaXZanimacijeLeptir = -1300f;
            krajnjaPozicijaYZanimacijeLeptir = 0;
            zanimacijaLeptir.SetActive(true);
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        }
        if (BROJ_IZMEDJU_0_I_99 >= MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            redniBrojZanimacijeLeptir = 2;
            protekloVremeNakonPromeneSmeraLeptira = 0f;
            pocetnaPozicijaXZanimacijeLeptir = -1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0;
            trenutnaPozicijaXZanimacijeLeptir = -1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0;
            krajnjaPozicijaXZanimacijeLeptir = 1300f;
            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        }
    }
/// <summary>
/// Counts the time since the last butterfly. Once it reaches
/// vremeNakonKogaSePojavljujeZanimacijaLeptir a new crossing starts, and the start method resets
/// that counter.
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
/// Per-frame butterfly motion. The scale is recomputed every frame so it follows zoom changes.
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
                // Every 0.3 s the flight picks a new vertical target: the current height, plus
                // -40, plus a random amount up to MAX_PROMENA_VISINE_LETA_LEPTIRA. This gives a
                // wavy path.
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40f + 1f * Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0f;
                }
                // x moves linearly over the whole crossing, while y eases from the last height to
                // the new target within each 0.3 s segment. For example, 0.15 s into a segment y
                // is halfway to its target.
                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

                // When the crossing time is up, the butterfly is hidden and the shared variables
                // are reinitialised, which ends the crossing.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0f;
                    zanimacijaLeptir.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }

            // Applies the same motion to the blue butterfly; the two branches share all position
            // and timer fields.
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
                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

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
/// <summary>
/// Ends any butterfly crossing immediately. The variables are reinitialised first, so both hidden
/// objects are parked at the position and scale that reinitialisation leaves.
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
/// Refills the hint over time. The hint button stays hidden until the timer reaches
/// UKUPNO_VREME_PUNJENJA_HINT, and the timer is clamped there so it never overshoots. The fill of
/// buttonZaHint shows progress: with a 20 s total, the fill is 0.25 after 5 s.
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
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
        float vremeUProcentima = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
        buttonZaHint.image.fillAmount = vremeUProcentima;
    }
}
