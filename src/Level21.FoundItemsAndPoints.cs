/*
 * Runs the per-frame feedback of a find-the-item level: hover sprites for three buttons, turning a
 * clicked object into a result code, and a chain of timed animations that a found item sets off.
 * The item grows, then spins and shrinks away. A point label then flies to the top-left corner,
 * dropping fading stars. When it lands, the points are added and the score text pulses. Each stage
 * is armed by a PostaviParametre... method and moved forward by an Animiraj... method that adds
 * Time.deltaTime per call, with per-item arrays and "in progress" flags as the shared state; the
 * class also runs the countdown, the hint fill and a butterfly crossing the screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public partial class Level21 : MonoBehaviour
{

    public void MouseNotOver()
    {
        // pomeraj selects the sprite pair in mustraZoomIn: 0 and 1 are the normal and hover looks
        // while zoom is off, and 2 and 3 while it is on.
        int pomeraj = 0;
        if (zumiranjeUkljuceno) {
            pomeraj = 2;
        }
        // Puts all three buttons back to their non-hover sprite, keeping the zoom button's on/off
        // look.
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + pomeraj].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    public bool MouseOverZoomIn(GameObject trenutniObjekat)
    {

        // Same offset as in MouseNotOver, so that hovering keeps showing whether zoom is on or
        // off.
        int pomeraj = 0;
        if (zumiranjeUkljuceno)
        {
            pomeraj = 2;
        }
        bool mouseOverZoomIn = false;
        if (zoomIn == trenutniObjekat)
        {
            // The hover sprite is the normal index plus one, so with zoom on this picks
            // mustraZoomIn[3].
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + pomeraj + 1].GetComponent<SpriteRenderer>().sprite;
            // The other two buttons are reset here so that only one button looks hovered at a
            // time.
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;

            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            // The result tells the caller whether the pointer was over the zoom button; for any
            // other object nothing changes and false is returned.
            mouseOverZoomIn = true;
        }
        return mouseOverZoomIn;
    }

    public void MouseNotOverZoomIn()
    {
        // Does the same as MouseNotOver: it restores the non-hover sprites for all three buttons.
        int pomeraj = 0;
        if (zumiranjeUkljuceno)
        {
            pomeraj = 2;
        }
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + pomeraj].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }


    public int PritisnutoDugme(GameObject trenutniObjekat)
    {

        // Result codes: -10 for nothing usable, 101 for hint, 102 for zoom and 109 for back; a
        // sought, not yet found item returns its own index, from 0 to UKUPAN_BROJ_PREDMETA-1.
        int indeksPritisnutogObjekta = -10;
        // A hint click counts only while DaLiPostojiHintUProstoriji reports a hint in this room;
        // otherwise it stays -10.
        if ((hintHint == trenutniObjekat)&&(DaLiPostojiHintUProstoriji()))
        {
            indeksPritisnutogObjekta = 101;
        }
        if (backToMainMenu == trenutniObjekat)
        {
            indeksPritisnutogObjekta = 109;
        }
        if (zoomIn == trenutniObjekat)
        {
            indeksPritisnutogObjekta = 102;
        }
        // The item loop runs last, so an item match overrides any button code set above.
        for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++) {
            // An item counts only if it is on this player's search list (flag 1) and not yet found
            // (flag 0), so a second click on an item already found returns -10.
            if ((predmeti[i] == trenutniObjekat)&&(currentPlayerDaLiSeTraziDatiPredmet[i]==1)&&(currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
            {
                indeksPritisnutogObjekta = i;
            }
        }
        return indeksPritisnutogObjekta;

    }

    public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
    {
        // Marking the item found first stops PritisnutoDugme from returning it again while it
        // animates.
        currentPlayerDaLiJeNadjenDatiPredmet[i]=1;
        int redUSpisku = -1;
        // redUSpisku becomes the item's position among the sought items, which is its row in
        // ispisPredmeta. With sought items at indices 0, 2 and 5, finding item 5 gives row 2.
        for (int j = i; j >= 0; j--)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[j]==1)
                redUSpisku++;
        }

        if (cheatOn)
        {
            // With cheatOn, the list entry turns opaque red and the item's marker circle
            // krugZaVaranje[i] is hidden.
            ispisPredmeta[redUSpisku].color = new Color(1f, 0f, 0f, 1f);
            krugZaVaranje[i].SetActive(false);
        }
        else
        {
            // Without cheatOn, the list entry gets alpha 0 and so disappears from the list.
            ispisPredmeta[redUSpisku].color = new Color(0f, 0f, 0f, 0f);
        }
        animiranjeNadjenogPredmeta = true;
        animacija1UToku[i] = true;
        timeOfAnimation1[i] = 0;
        // Phase 1 starts from the base scale, which is the current zoom factor.
        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
    }

    public void AnimirajNadjenePredmete()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            // Animating items are drawn at sorting order 100 so they appear above the others; when
            // idle, item i goes back to order i.
            if ((animacija1UToku[i]) || (animacija2UToku[i]))
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;
            }



            if (animacija1UToku[i])
            {
                // Phase 1 grows the item linearly from 1 to 1+PROCENAT_UVECANJA_ANIMACIJA_1 times
                // the zoom factor over UKUPNO_VREME_ANIMIRANJA_1 seconds.
                timeOfAnimation1[i] += Time.deltaTime;
                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
                {
                    timeOfAnimation1[i] = 0;
                    animacija1UToku[i] = false;
                    // The hand-off to phase 2 happens in the same frame. Because the phase 2 block
                    // below is checked right after, it also advances on this call.
                    animacija2UToku[i] = true;
                    timeOfAnimation2[i] = 0;
                    float tempScale = 1f * vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(tempScale, tempScale, 1f);
                }
                else
                {
                    // Example: with PROCENAT 0.5, zoom 1 and half the phase time gone, the scale
                    // is 1 + 0.5 × 0.5 = 1.25.
                    float tempScale = (1f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(tempScale, tempScale, 1f);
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
                    // At the end of phase 2 the item is hidden and its scale restored. Then the
                    // point-label flight begins, which links the found-item chain to
                    // AnimirajPoene.
                    predmeti[i].SetActive(false);
                    predmeti[i].transform.localScale = new Vector3(vrednostZumiranja , vrednostZumiranja, 1f);


                    PostaviParametreZaPocetakAnimacijePoena(i);
                }
                else
                {
                    float tempScale;
                    // Phase 2 starts from the largest phase 1 scale and shrinks linearly to 0 over
                    // UKUPNO_VREME_ANIMIRANJA_2.
                    float najvecaSkala = (1f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
                    tempScale = najvecaSkala - najvecaSkala * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2;
                    predmeti[i].transform.localScale = new Vector3(tempScale, tempScale, 1f);
                    // The item spins 1500 degrees per second about the screen axis while it
                    // shrinks.
                    float tempRotation = timeOfAnimation2[i] * 1500f;
                    predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f , tempRotation);

                }

            }

        }
        // The global flag is rebuilt from the per-item flags, so it stays true while any item is
        // in either phase.
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacija1UToku[i])
            {
                animiranjeNadjenogPredmeta = true;
            }
            if (animacija2UToku[i])
            {
                animiranjeNadjenogPredmeta = true;
            }
        }

    }

    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {



        // Both global flags are raised here so that the point and star update loops see the new
        // work.
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;
        animacijaUTokuPoeni[i] = true;
        timeOfAnimationPoeni[i] = 0f;
        // The point label appears at zoom scale; it starts from aktuelnaPozicijaXPoen and
        // aktuelnaPozicijaYPoen for this item, which are set elsewhere.
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja , 1f);
        prikazPoena[i].SetActive(true);

        //aktivne zvezdice za animaciju poena
        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0f;
        // The next star is due after MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN plus
        // up to 0.1 s of random delay.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
        indexRednogBrojaZvezdice[i] = 0;
        // Star size is random in [0.3, 0.6), and its spot is jittered ±20 sideways and up to 20
        // below the label.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f+Random.Range(0f, 0.3f);
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i]+Random.Range(-20f, 20f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i]+Random.Range(-20f, 0f);
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1f;
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],1f);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranja* scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);
    }

    public void DodeliNedodeljenePoene()
    {
        // Credits the points of every item still inside the find or point animation. These points
        // would otherwise be added only when the point label lands.
        for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++) 
        {
            // NasilnoPrekinuta... clears these flags, so this must run before that reset, or the
            // pending points are lost.
            if ((animacijaUTokuPoeni[i])||(animacija1UToku[i])||(animacija2UToku[i]))
            {
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
            }
        }
    }

    public void AnimirajPoene()
    {

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i])
            {
                // A flying label is drawn at sorting order 100 so it stays above the other point
                // labels.
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
            }

            if (animacijaUTokuPoeni[i])
            {
                timeOfAnimationPoeni[i] += Time.deltaTime;

                //promenljive za animaciju zvezdica poena
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

                // vremeAnimiranjaPoena[i] is the flight time for this item's label.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);


                    // The points are added only when the label lands, and the score text is
                    // updated at that moment.
                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
                    // A pulse already running is not restarted, so points that land close together
                    // share one pulse.
                    if (!animiranjeScore)
                    {
                        PostaviParametreZaPocetakAnimacijeScore();
                    }

                }
                else
                {
                    float tempX, tempY;
                    float pomYKrajnja = 534f;
                    float pomXKrajnja = -647f;
                    // Linear flight from the start point to (-647, 534). Example: from (0, 0) with
                    // a 1 s flight, at 0.5 s the label is at (-323.5, 267).
                    tempX = aktuelnaPozicijaXPoen[i] + (pomXKrajnja - aktuelnaPozicijaXPoen[i]) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                    tempY = aktuelnaPozicijaYPoen[i] + (pomYKrajnja - aktuelnaPozicijaYPoen[i]) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
                    prikazPoena[i].transform.localPosition = new Vector3(tempX, tempY, 1f);

                    //Animacija zvezdica poena

                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        // The counter is raised before use, so stars emitted here fill offsets 1
                        // to 49; with offset 0 from the start, one flight uses at most 50 slots.
                        indexRednogBrojaZvezdice[i]++;
                        if (indexRednogBrojaZvezdice[i] < 50)
                        {
                            scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i+indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range(0f, 0.3f);
                            animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                            // New stars are dropped around the label's current position, not its
                            // start, so they leave a trail along the path.
                            aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = tempX+ Random.Range(-20f, 20f);
                            aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = tempY+ Random.Range(-20f, 0f);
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
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i])
            {
                animiranjePoena = true;
            }
        }
    }

    public void AnimirajZvezdicePoena()
    {
        // The loop covers 3000 slots, the whole star pool.
        for (int i = 0; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i])
            {
                
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;

                // Each star lives 2 s, then is hidden and its alpha reset to 1 for reuse.
                if (timeOfAnimationZvezdicaPoen[i] > 2f)
                {
                    timeOfAnimationZvezdicaPoen[i] = 0;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);
                    ZVEZDICA_POEN_ALPHA[i] = 1f;
                }
                else
                {
                    // Alpha falls linearly from 1 to 0 over the 2 s; at 0.5 s it is 0.75.
                    ZVEZDICA_POEN_ALPHA[i] = 1f - timeOfAnimationZvezdicaPoen[i] / 2f;
                    if (ZVEZDICA_POEN_ALPHA[i]<0f)
                    {
                        ZVEZDICA_POEN_ALPHA[i] = 0f;
                    }

                    float tempX, tempY;
                    tempX = aktuelnaPozicijaXZvezdicaPoen[i] ;
                    // The star sinks 10 units per second from where it was dropped, and its scale
                    // follows the current zoom factor.
                    tempY = aktuelnaPozicijaYZvezdicaPoen[i]-10f*timeOfAnimationZvezdicaPoen[i];
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(tempX, tempY, 1f);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1f);
                    // The alpha is written to the renderer's material color, so the sprite fades.
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);
                }
                
            }
        }
        // Cleared and then rebuilt, so the flag is true only while some star slot is still alive.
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
    /// Stops every animation chain at once and returns objects to zoom scale. No points are
    /// credited here; call DodeliNedodeljenePoene first for that.
    /// </summary>
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
    {
        //animacija nadjenih predmeta
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
            timeOfAnimation1[i] = 0;
            timeOfAnimation2[i] = 0;
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        //poeni se pojavljuju u gornjem levom uglu, nakon nadjenih predmeta da bi se uvecali
        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0;
            prikazPoena[i].SetActive(false);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

        }
        //animacija zvezdica za poen koje se pojavljuju gore levo, iznad poena
        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < 3000; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0f;
            animacijaUTokuZvezdicaPoen[i] = false;
            // Every star in the pool is hidden, not only the ones in use.
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i]=0f;
            // With the next-star delay at 0 and elapsed time at 0, a later flight will emit its
            // second star on its first update.
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]=0f;
            indexRednogBrojaZvezdice[i] = 0;
        }

        //animacija za skor koji se povecava kada se nadje predmet
        animiranjeScore = false;
        timeOfAnimationScore = 0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0;
            // The score text goes back to its base size, ending any pulse that was in progress.
            textScore.fontSize = SCORE_VELICINA_FONTA;
        }


    }

    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        // Restarts the pulse timer at 0; AnimirajScore runs it while the flag is set.
        animiranjeScore = true;
        timeOfAnimationScore = 0f;
    }

    /// <summary>
    /// Score pulse lasting 0.5 s: the size follows half a sine wave, peaking at 1.5 ×
    /// SCORE_VELICINA_FONTA at 0.25 s, then resets to 40.
    /// </summary>
    public void AnimirajScore()
    {
        if (animiranjeScore)
        {
            timeOfAnimationScore += Time.deltaTime;
            // 0.5 s is the half period of the sine below, so the size is back at the base value
            // when the pulse ends.
            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0;
                animiranjeScore = false;
                textScore.fontSize = SCORE_VELICINA_FONTA;
            }
            else
            {
                // Example: at 0.125 s, sin(0.785) ≈ 0.707, so the scale is about 1.354; the (int)
                // cast below truncates the font size.
                float tempScale = 1f + (0.5f) * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
                
                textScore.fontSize = (int)(tempScale*SCORE_VELICINA_FONTA);
            }
        }
    }

    public void SmanjujVreme()
    {

        // Relaxed mode shows a fixed label, and the time is not reduced.
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";

        }
        else

        
        if (!LevelCompleted())
        {
            currentPlayerFloatPreostaloVreme -= Time.deltaTime;
            // The (int) cast truncates, so 12.9 s left shows as 12.
            currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;


            // The remaining whole seconds are split into minutes and seconds using
            // UKUPAN_BROJ_PREDMETA as the divisor.
            int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
            int sekunde = currentPlayerPreostaloVreme - minuti * UKUPAN_BROJ_PREDMETA;
            // Each part is then split into a tens digit and a units digit using
            // UKUPAN_BROJ_REDOVA_U_MENIJU, giving an mm:ss string with two digits on each side.
            int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int deseticeSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
            int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int deseticeMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

            textTime.text = "Time:   " + System.Convert.ToString(deseticeMinuta) + System.Convert.ToString(jediniceMinuta) + ":" + System.Convert.ToString(deseticeSekundi) + System.Convert.ToString(jediniceSekundi);

        }
    }

    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {
        // Random.Range with int arguments returns 0 to 99. Values below MAX_BROJ_ZVEZDICA_PO_POENU
        // pick flight 1, and the rest pick flight 2.
        int smerKretanjaLeptira = UnityEngine.Random.Range(0, 100);
        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0;
        // Resetting the interval timer here means PuniZanimacijuLeptir waits a full interval again
        // before the next flight.
        protekloVremeOdPrethodneZanimacijeLeptir = 0;
        // The base scale is stored at the current zoom; AnimirajZanimacijuLeptir recomputes it
        // each call.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (smerKretanjaLeptira < MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            // Flight 1 moves the first butterfly object from x 1300 to x -1300, right to left,
            // starting at y 0.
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
        if (smerKretanjaLeptira >= MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            // Flight 2 moves zanimacijaLeptirBlue from x -1300 to x 1300, left to right.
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

    public void PuniZanimacijuLeptir()
    {
        protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
        // A flight starts once vremeNakonKogaSePojavljujeZanimacijaLeptir seconds have built up
        // since the last start.
        if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir)    
        {
            PostaviPocetneVrednostiZaZanimacijuLeptir();
            zanimacijaUTokuLeptir = true;
        }
    }

    public void AnimirajZanimacijuLeptir()
    {
        // The scale is recomputed every call, so a zoom change during a flight applies right away.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
        if (zanimacijaUTokuLeptir)
        {
            if (redniBrojZanimacijeLeptir==1)
            {
                // X moves linearly across the whole flight time; Y is handled in 0.3 s segments.
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    // Every 0.3 s a new Y target is chosen at the current height plus -40 +
                    // Random(0, MAX_PROMENA_VISINE_LETA_LEPTIRA). If that maximum were 80, each
                    // segment would move between -40 and +40.
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir+(-40f+1f*UnityEngine.Random.Range(0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }
                trenutnaPozicijaXZanimacijeLeptir =  pocetnaPozicijaXZanimacijeLeptir+(krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*(timeOfAnimationZanimacijeLeptir/ UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                // Within a segment, Y goes linearly from the segment start to its target, which
                // gives a wavy path.
                trenutnaPozicijaYZanimacijeLeptir =  pocetnaPozicijaYZanimacijeLeptir+(krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir)*(protekloVremeNakonPromeneSmeraLeptira / 0.3f);
                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
                // The end check runs after the move, so the last frame draws the butterfly at or
                // just past its end x before it is hidden.
                if (timeOfAnimationZanimacijeLeptir>=UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0;       
                    zanimacijaLeptir.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }
            if (redniBrojZanimacijeLeptir == 2)
            {
                // Same motion as flight 1, applied to the blue butterfly.
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40f + 1f * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }
                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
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

    public void NasilnoOkoncajZanimacijuLeptir()
    {
        // The variables are reset first, so the position and scale written below come from those
        // reset values.
        InicijalizujPromenljiveZaZanimacijuLeptir();
        // Both butterflies are hidden, whichever flight was running.
        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);
        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
    }

    public void PuniHint()
    {

        // The hint button stays hidden until the charge time reaches UKUPNO_VREME_PUNJENJA_HINT;
        // it shows at the exact total too, since the check is strict less-than.
        trenutnoVremePunjenjaHint += Time.deltaTime;
        if (trenutnoVremePunjenjaHint<UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive(false);
        }
        else
        {
            hintHint.SetActive(true);
        }
       
        if (trenutnoVremePunjenjaHint>UKUPNO_VREME_PUNJENJA_HINT)
        {
            // The time is capped at the total, so the fill never goes above 1.
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
        // The fill fraction runs from 0 to 1; with a 30 s total and 15 s gone it is 0.5.
        float tempFill = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
       
        buttonZaHint.image.fillAmount = tempFill;
        
    }


   
}
