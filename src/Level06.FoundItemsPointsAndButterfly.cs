/*
 * Drives the level's found-item feedback and side effects, once per frame from a caller that is
 * not shown. A found item runs through a chain of phases: PostaviParametreZaPocetakAnimacije
 * starts a grow phase, AnimirajNadjenePredmete moves it into a shrink-and-spin phase and then into
 * PostaviParametreZaPocetakAnimacijePoena, AnimirajPoene flies the points label toward the score
 * while dropping stars, and when the label arrives it adds the points and starts the score pulse
 * in AnimirajScore. AnimirajZvezdicePoena fades the stars independently. Per-item state lives in
 * parallel arrays indexed by item number, and the stars use one flat array split into blocks of
 * MAX_BROJ_ZVEZDICA_PO_POENU per item. The same file also runs the hover sprites for the three
 * buttons, the countdown text, a hint button that recharges over time and a butterfly that flies
 * across the screen at intervals.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour {
    public void MouseNotOver() {
        // The zoom button has two sprite pairs, idle and hover at indexes 0 and 1 when zooming is
        // off, and 2 and 3 when it is on, so the shift picks the pair that matches the zoom state.
        int shiftZoomIn = 0;
        if (zumiranjeUkljuceno)
            shiftZoomIn = 2;
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + shiftZoomIn].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Highlights the zoom button only when objekatPodKursorom is that button. The other two buttons are put back
    /// to idle. Returns true only in that case.
    /// </summary>
    public bool MouseOverZoomIn(GameObject objekatPodKursorom) {
        int shiftZoomIn = 0;
        if (zumiranjeUkljuceno)
            shiftZoomIn = 2;
        bool retVal = false;

        if (zoomIn == objekatPodKursorom) {
            // Hover sprite is 1 plus the shift, so index 1 when zoom is off and 3 when on; the
            // other buttons are reset in case the cursor came straight from one of them.
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[1 + shiftZoomIn].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            retVal = true;
        }
        return retVal;
    }
    /// <summary>
    /// Same reset as MouseNotOver: all three buttons get their idle sprite, with the zoom button
    /// keeping its zoom-state pair.
    /// </summary>
    public void MouseNotOverZoomIn() {
        int shiftZoomIn = 0;
        if (zumiranjeUkljuceno)
            shiftZoomIn = 2;
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + shiftZoomIn].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Maps a clicked object to an action code: -10 for nothing, 101 for hint, 109 for back to
    /// menu, 102 for zoom, or the item's index. Checks run in sequence and later matches overwrite
    /// retVal, so an item match decides over a button match.
    /// </summary>
    public int PritisnutoDugme(GameObject kliknutiObjekat) {
        int retVal = -10;

        // The hint code is returned only when DaLiPostojiHintUProstoriji reports a hint; otherwise
        // the click stays at -10.
        if (hintHint == kliknutiObjekat)
            if (DaLiPostojiHintUProstoriji()) {
                retVal = 101;
            }
        if (backToMainMenu == kliknutiObjekat)
            retVal = 109;
        if (zoomIn == kliknutiObjekat)
            retVal = 102;
        // An item counts only if it is among the sought items (flag 1) and not yet found (flag 0),
        // so clicking a found or unrequested item returns -10.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            if (predmeti[i] == kliknutiObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                retVal = i;

        return retVal;
    }
    /// <summary>
    /// Marks item i as found, changes how its name looks in the list and starts the first animation
    /// phase. The caller must pass an index that is sought and not yet found, as returned by
    /// PritisnutoDugme.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn) {

        bool cheatMode = cheatOn;

        // Set before anything else so that a second click on the same object is no longer accepted
        // by PritisnutoDugme.
        currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;

        // Turns the item index into its position in the on-screen name list, which holds only
        // sought items. Example: sought flags 1,0,1,1 and i = 3 give three hits, so the row is 2.
        int redniBrojUStvari = -1;
        for (int j = 0; j <= i; j++)
            if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1)
                redniBrojUStvari++;

        // In cheat mode the name is painted solid red and the item's cheat circle is hidden;
        // otherwise the name is made fully transparent, which removes it from view.
        if (cheatMode) {
            ispisPredmeta[redniBrojUStvari].color = new Color(1f, 0f, 0f, 1f);
            krugZaVaranje[i].SetActive(false);
        } else
            ispisPredmeta[redniBrojUStvari].color = new Color(0f, 0f, 0f, 0.0f);

        animiranjeNadjenogPredmeta = true;
        animacija1UToku[i] = true;
        timeOfAnimation1[i] = 0;
        // The animation starts from the current zoom scale, since every scale in this file is
        // multiplied by vrednostZumiranja.
        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

    }
    /// <summary>
    /// Steps both item phases by the frame time. Phase 1 grows the item linearly to 1 +
    /// PROCENAT_UVECANJA_ANIMACIJA_1 times the zoom scale over UKUPNO_VREME_ANIMIRANJA_1. Phase 2
    /// shrinks it to zero while spinning, then hides it and hands over to the points animation.
    /// </summary>
    public void AnimirajNadjenePredmete() {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Animating items are drawn at sorting order 100 so they sit above the others; idle
            // items go back to their index as order.
            if (animacija1UToku[i] || animacija2UToku[i])
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
            else
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;

            if (animacija1UToku[i]) {
                timeOfAnimation1[i] += Time.deltaTime;
                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1) {
                    timeOfAnimation1[i] = 0f;
                    animacija1UToku[i] = false;
                    animacija2UToku[i] = true;
                    timeOfAnimation2[i] = 0;
                    float scale = 1f * vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(scale, scale, 1f);
                }
                else {
                    // Example: with a growth percentage of 0.5 and half the phase time gone, scale
                    // is 1 + 0.5 * 0.5 = 1.25 times the zoom value.
                    float scale = (1f + (PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / (UKUPNO_VREME_ANIMIRANJA_1))) * vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(scale, scale, 1f);
                }
            }
            if (animacija2UToku[i]) {
                timeOfAnimation2[i] += Time.deltaTime;
                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2) {
                    timeOfAnimation2[i] = 0f;
                    animacija2UToku[i] = false;
                    timeOfAnimation1[i] = 0f;
                    // The item is hidden and its scale restored before the points for it start
                    // moving, so the points phase always begins after the item has gone.
                    predmeti[i].SetActive(false);
                    predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
                    PostaviParametreZaPocetakAnimacijePoena(i);
                }
                else {
                    // Phase 2 starts from the largest phase 1 size and falls linearly to zero at
                    // UKUPNO_VREME_ANIMIRANJA_2, while the angle grows by 1500 degrees each
                    // second.
                    float scale, scale0 = (1f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
                    scale = scale0 - (scale0 * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2);
                    predmeti[i].transform.localScale = new Vector3(scale, scale, 1f);

                    float rotation = timeOfAnimation2[i] * 1500f;
                    predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, rotation);
                }
            }
        }
        // The shared flag is rebuilt from all items after the loop, so it stays true while any
        // item is still in phase 1 or 2.
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (animacija1UToku[i])
                animiranjeNadjenogPredmeta = true;
            if (animacija2UToku[i])
                animiranjeNadjenogPredmeta = true;
        }
    }
    /// <summary>
    /// Shows the points label for item i at the zoom scale, and spawns the first star of the item's
    /// star block at slot MAX_BROJ_ZVEZDICA_PO_POENU * i. The star gets a random scale from 0.3 to
    /// 0.6 and lands within 20 units left or right and up to 20 units below the label's position.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int i) {

        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;

        animacijaUTokuPoeni[i] = true;
        timeOfAnimationPoeni[i] = 0f;

        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        prikazPoena[i].SetActive(true);

        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = true;

        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0;

        // The next star is due after the minimum pause plus a random 0 to 0.1 seconds.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
        // Star counter for this item; AnimirajPoene increases it before each new star, so slot 0
        // is the one filled here.
        indexRednogBrojaZvezdice[i] = 0;

        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = 0.3f + UnityEngine.Random.Range(0f, 0.3f);
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20f, 20f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20f, 0.0f);
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = 1;

        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].SetActive(true);

        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], 1);

        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], 1f);
    }
    /// <summary>
    /// Points are added to currentPlayerBrojPoena only when the points label reaches the score in
    /// AnimirajPoene. Items still in any found-item phase have therefore not been counted yet, and
    /// this adds their brojPoenaPredmeta at once.
    /// </summary>
    public void DodeliNedodeljenePoene() {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            if (animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i])
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
    }
    /// <summary>
    /// Moves each active points label in a straight line from aktuelnaPozicijaXPoen/YPoen to the
    /// fixed point (-647, 534) over vremeAnimiranjaPoena[i] seconds, dropping stars along the way.
    /// When the time runs out, the label is hidden, the points are added, the score text is updated
    /// and the score pulse starts.
    /// </summary>
    public void AnimirajPoene() {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (animacijaUTokuPoeni[i])
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
            else
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;

            if (animacijaUTokuPoeni[i]) {
                timeOfAnimationPoeni[i] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i]) {
                    timeOfAnimationPoeni[i] = 0f;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
                    // A pulse already running is not restarted, so points arriving close together
                    // do not reset its timer.
                    if (!animiranjeScore)
                        PostaviParametreZaPocetakAnimacijeScore();
                }
                else {
                    float xTrenutno, x2 = -647f;
                    float x1 = aktuelnaPozicijaXPoen[i];
                    float y2 = 534f;
                    float y1 = aktuelnaPozicijaYPoen[i];
                    // Linear interpolation: at a quarter of the time the label is a quarter of the
                    // way from its start to (-647, 534).
                    xTrenutno = x1 + (x2 - x1) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float yTrenutno = y1 + (y2 - y1) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
                    prikazPoena[i].transform.localPosition = new Vector3(xTrenutno, yTrenutno, 1f);

                    // When the random delay has passed, a new star is placed around the label's
                    // current position, with the same random scale and offset rules as the first
                    // one.
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]) {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        indexRednogBrojaZvezdice[i]++;
                        // Indexes 0 to 49 are used, so an item drops at most 50 stars however long
                        // its label flies.
                        if (indexRednogBrojaZvezdice[i] <= 49) {
                            scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0f, 0.3f);
                            animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                            aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = xTrenutno + UnityEngine.Random.Range(-20f, 20f);
                            aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = yTrenutno + UnityEngine.Random.Range(-20f, 0.0f);
                            ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1;
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1);
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
                        }
                    }
                }
            }
        }
        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (animacijaUTokuPoeni[i])
                animiranjePoena = true;
        }
    }
    /// <summary>
    /// Every active star lives 2 seconds. Its alpha falls linearly from 1 to 0 and it drifts 10
    /// units down each second from where it was placed. Example: at 1 second, alpha is 0.5 and it
    /// is 10 units lower. The loop covers 3000 star slots.
    /// </summary>
    public void AnimirajZvezdicePoena() {
        for (int i = 0; i < 3000; i++)
            if (animacijaUTokuZvezdicaPoen[i]) {
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
                if (timeOfAnimationZvezdicaPoen[i] > 2) {
                    timeOfAnimationZvezdicaPoen[i] = 0f;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);
                    // Alpha is put back to 1 so the slot is ready for its next use.
                    ZVEZDICA_POEN_ALPHA[i] = 1;
                }
                else {
                    ZVEZDICA_POEN_ALPHA[i] = 1 - (timeOfAnimationZvezdicaPoen[i] / 2);
                    if (ZVEZDICA_POEN_ALPHA[i] < 0)
                        ZVEZDICA_POEN_ALPHA[i] = 0;
                    float xTrenutno = aktuelnaPozicijaXZvezdicaPoen[i];
                    float yTrenutno = aktuelnaPozicijaYZvezdicaPoen[i] - 10 * timeOfAnimationZvezdicaPoen[i];
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(xTrenutno, yTrenutno, 1);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1f);

                    // The fade is applied through the renderer's material color, with white kept
                    // and only alpha changing.
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, ZVEZDICA_POEN_ALPHA[i]);
                }
            }

        // As with the other flags, this is true only while at least one star is still active.
        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < 3000; i++) {
            if (animacijaUTokuZvezdicaPoen[i])
                animiranjeZvezdicaPoen = true;
        }
    }
    /// <summary>
    /// Stops every found-item, points, star and score animation at once and puts their timers,
    /// flags, visibility and scales back to the starting state. Points of items cut off this way
    /// are not added here; DodeliNedodeljenePoene is the method that adds them.
    /// </summary>
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn) {
        int i;
        animiranjeNadjenogPredmeta = false;

        for (i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

            animacija1UToku[i] = false;
            animacija2UToku[i] = false;

            timeOfAnimation1[i] = 0f;
            timeOfAnimation2[i] = 0f;

            // Scales are reset to the current zoom value so hidden objects come back at the right
            // size.
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        animiranjePoena = false;
        for (i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

            animacijaUTokuPoeni[i] = false;

            timeOfAnimationPoeni[i] = 0f;

            prikazPoena[i].SetActive(false);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        animiranjeZvezdicaPoen = false;
        for (i = 0; i < 3000; i++) {
            timeOfAnimationZvezdicaPoen[i] = 0f;
            animacijaUTokuZvezdicaPoen[i] = false;
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        for (i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
            // A zero delay means the next item's star timing is set up again by
            // PostaviParametreZaPocetakAnimacijePoena.
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
            indexRednogBrojaZvezdice[i] = 0;
        }

        animiranjeScore = false;
        timeOfAnimationScore = 0f;
        for (i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0f;
            // Score text size is put back to 40, the same size AnimirajScore leaves when a pulse
            // ends.
            textScore.fontSize = 40;
        }
    }
    /// <summary>
    /// Called from AnimirajPoene when points arrive; AnimirajScore runs the pulse from here.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore() {
        animiranjeScore = true;
        timeOfAnimationScore = 0f;
    }
    /// <summary>
    /// A half-second pulse of the score text. The size follows 1 + 0.5 * sin(3.14 * t / 0.5) times
    /// SCORE_VELICINA_FONTA, so it starts at 1 times, is about 1.5 times at t = 0.25, and ends back
    /// near 1 times.
    /// </summary>
    public void AnimirajScore() {
        if (animiranjeScore) {

            timeOfAnimationScore += Time.deltaTime;
            if (timeOfAnimationScore > 0.5f) {
                timeOfAnimationScore = 0f;
                animiranjeScore = false;
                // The pulse ends at a fixed size of 40, not at SCORE_VELICINA_FONTA.
                textScore.fontSize = 40;
            }
            else {
                float scale = 1f + (0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / (0.5f)));
                textScore.fontSize = (int)(scale * SCORE_VELICINA_FONTA);
            }
        }
    }
    /// <summary>
    /// In relaxed mode only a label is shown and no time is taken away. In timed mode the remaining
    /// time drops by the frame time while the level is not completed. The text is then built from
    /// the truncated whole value.
    /// </summary>
    public void SmanjujVreme() {
        if (currentPlayerTimedRelaxedMode == 1)
            textTime.text = "  RELAXED";
        else {
            if (!LevelCompleted()) {
                currentPlayerFloatPreostaloVreme -= Time.deltaTime;
                // The float keeps fractions between frames, while the int copy is used for
                // display; the cast truncates toward zero, so -0.5 becomes 0.
                currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

                // The whole value is split by integer division and remainder by the constants
                // shown, then each part is split again into two digits. Each digit is printed as
                // its own number.
                int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
                int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
                int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
                int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;

                int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
                int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
                textTime.text = "Time:   " + System.Convert.ToString(desetineMinuta) + System.Convert.ToString(jediniceMinuta) + ":" + System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi);
            }
        }
    }
    /// <summary>
    /// Starts one butterfly flight and resets the wait timer for the next one. rand is from 0 to
    /// 99. Below MAX_BROJ_ZVEZDICA_PO_POENU, variant 1 flies zanimacijaLeptir from x = 1300 to
    /// -1300; otherwise variant 2 flies zanimacijaLeptirBlue from -1300 to 1300. Both start at y =
    /// 0.
    /// </summary>
    public void PostaviPocetneVrednostiZaZanimacijuLeptir() {
        int rand = UnityEngine.Random.Range(0, 100);

        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0f;
        protekloVremeOdPrethodneZanimacijeLeptir = 0f;

        // Scale follows the current zoom.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (rand < MAX_BROJ_ZVEZDICA_PO_POENU) {
            redniBrojZanimacijeLeptir = 1;

            protekloVremeNakonPromeneSmeraLeptira = 0f;

            pocetnaPozicijaXZanimacijeLeptir = 1300;
            pocetnaPozicijaYZanimacijeLeptir = 0;
            trenutnaPozicijaXZanimacijeLeptir = 1300;
            trenutnaPozicijaYZanimacijeLeptir = 0;
            krajnjaPozicijaXZanimacijeLeptir = -1300;
            krajnjaPozicijaYZanimacijeLeptir = 0;

            zanimacijaLeptir.SetActive(true);
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);

            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        }
        // The two conditions are complementary, so exactly one variant is set up each time.
        if (rand >= MAX_BROJ_ZVEZDICA_PO_POENU) {
            redniBrojZanimacijeLeptir = 2;

            protekloVremeNakonPromeneSmeraLeptira = 0f;

            pocetnaPozicijaXZanimacijeLeptir = -1300;
            pocetnaPozicijaYZanimacijeLeptir = 0;
            trenutnaPozicijaXZanimacijeLeptir = -1300;
            trenutnaPozicijaYZanimacijeLeptir = 0;
            krajnjaPozicijaXZanimacijeLeptir = 1300;

            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);

            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        }
    }
    /// <summary>
    /// Counts time since the last flight and starts a new one once
    /// vremeNakonKogaSePojavljujeZanimacijaLeptir has passed. Starting a flight sets that timer
    /// back to zero.
    /// </summary>
    public void PuniZanimacijuLeptir() {
        protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
        if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir) {
            PostaviPocetneVrednostiZaZanimacijuLeptir();
            zanimacijaUTokuLeptir = true;
        }
    }
    /// <summary>
    /// X moves linearly from start to end over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR. Y
    /// wanders: every 0.3 seconds it picks a new target height, current Y plus -40 plus a random 0
    /// to MAX_PROMENA_VISINE_LETA_LEPTIRA, and moves linearly toward it. Scale is recomputed every
    /// frame, so a zoom change takes effect in flight.
    /// </summary>
    public void AnimirajZanimacijuLeptir() {
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
        if (zanimacijaUTokuLeptir) {
            if (redniBrojZanimacijeLeptir == 1) {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
                // On a retarget the segment timer goes back to zero, so the Y computed below
                // equals the current Y and the path has no jump. Example: Y = 10 with a random 60
                // gives a target of 30, and 0.15 seconds later Y is 20.
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f) {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1 * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0f;
                }

                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);

                // At the end of the flight the butterfly is hidden and
                // InicijalizujPromenljiveZaZanimacijuLeptir is called, before the next flight is
                // scheduled by PuniZanimacijuLeptir.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0f;
                    zanimacijaLeptir.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }
            // Same motion as variant 1, applied to the blue butterfly.
            if (redniBrojZanimacijeLeptir == 2) {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f) {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1 * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0f;
                }

                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);

                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0f;
                    zanimacijaLeptirBlue.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }
        }
    }
    /// <summary>
    /// Ends any flight at once. It hides both butterflies, whichever was flying, and places and
    /// scales them from the fields as left by InicijalizujPromenljiveZaZanimacijuLeptir, which runs
    /// first.
    /// </summary>
    public void NasilnoOkoncajZanimacijuLeptir() {
        InicijalizujPromenljiveZaZanimacijuLeptir();
        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);
        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
    }

    /// <summary>
    /// Recharges the hint over UKUPNO_VREME_PUNJENJA_HINT seconds. The hint button stays hidden
    /// until the timer reaches the total and is shown from then on. The timer is clamped at the
    /// total, so the fill amount never goes above 1; halfway it is 0.5.
    /// </summary>
    public void PuniHint() {
        trenutnoVremePunjenjaHint += Time.deltaTime;
        if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
            hintHint.SetActive(false);
        else
            hintHint.SetActive(true);
        if (trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT)
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        buttonZaHint.image.fillAmount = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
    }
}
