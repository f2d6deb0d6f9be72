/*
 * Drives the per-frame feedback of a hidden-object level: hover sprites for the hint, zoom and
 * back buttons, click classification, and a chain of found-item effects. When PritisnutoDugme maps
 * a click to a sought item, PostaviParametreZaPocetakAnimacije starts a grow phase.
 * AnimirajNadjenePredmete then shrinks and spins the item and hands it to
 * PostaviParametreZaPocetakAnimacijePoena, whose points marker AnimirajPoene flies to the score
 * while dropping stars that AnimirajZvezdicePoena fades. Points are added when a flight lands,
 * which starts the AnimirajScore font pulse. Per-item state lives in parallel arrays indexed by
 * item, and star state lives in blocks of MAX_BROJ_ZVEZDICA_PO_POENU slots per item. The Animiraj
 * and Puni methods advance by Time.deltaTime, so each call moves their effect one frame forward,
 * and the countdown, hint charge and butterfly flights are ticked the same way.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level16 : MonoBehaviour
{
    /// <summary>
    /// Restores the idle sprites of all three buttons. The zoom sprites are read as pairs: indices
    /// 0 and 1 while zoom is off, 2 and 3 while zumiranjeUkljuceno is on, with the second of each
    /// pair being the hover look used by MouseOverZoomIn.
    /// </summary>
    public void MouseNotOver()
    {
        int indexZaZoomIn = 0;
        
        if (zumiranjeUkljuceno)
        {
            indexZaZoomIn = 2;
        }
        
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexZaZoomIn].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }



	/// <summary>
	/// Returns true and shows the hover sprite only when the object under the cursor is the zoom
	/// button. Otherwise it changes nothing and returns false. The hover sprite is the base index
	/// plus one, so it is 1 with zoom off and 3 with zoom on, while back and hint are forced to
	/// their idle sprite 0.
	/// </summary>
	public bool MouseOverZoomIn(GameObject objekatPodKursorom)
	{
        int indexZaZoomIn = 0;

        if (zumiranjeUkljuceno)
        {
            indexZaZoomIn = 2;
        }

        bool _mouseOverZoomIn = false;
		if (zoomIn == objekatPodKursorom)
		{
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexZaZoomIn + 1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			_mouseOverZoomIn = true;
		}
		return _mouseOverZoomIn;
	}

    /// <summary>
    /// Does the same as MouseNotOver: idle sprites for all three buttons, with the zoom sprite at
    /// index 0 or 2 depending on zumiranjeUkljuceno.
    /// </summary>
    public void MouseNotOverZoomIn()
    {
        int indexZaZoomIn = 0;

        if (zumiranjeUkljuceno)
        {
            indexZaZoomIn = 2;
        }
        
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexZaZoomIn].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Turns a clicked object into a code. It returns -10 when nothing relevant was hit, 101 for
    /// the hint button (only while DaLiPostojiHintUProstoriji reports a hint), 109 for back to main
    /// menu and 102 for zoom. For an item the current player is seeking and has not yet found, it
    /// returns the item's index.
    /// </summary>
    public int PritisnutoDugme(GameObject kliknutiObjekat)
	{
		int index = -10;
		//--------------------------------------------------------------------------------
		// PRITISAK NA HINT, BACK TO MAIN MENU, ZOOM IN
		//--------------------------------------------------------------------------------
		if ((hintHint == kliknutiObjekat) && (DaLiPostojiHintUProstoriji())) 
			index = 101;
		if (backToMainMenu == kliknutiObjekat) 
			index = 109;
		if (zoomIn == kliknutiObjekat) 
			index = 102;
		//--------------------------------------------------------------------------------
		// PROVERA DA LI JE KLIKNUTO NA OBJEKAT KOJI SE TRAZI I KOJI NIJE PRETHODNO NADJEN
		//--------------------------------------------------------------------------------
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Checks run in sequence and each match overwrites index, so an item match replaces
			// any button code, and the last matching index wins. An item that is already found, or
			// has a 0 in the sought array, leaves the earlier code in place.
			if ((predmeti[i] == kliknutiObjekat) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				index = i;
			}
		}
		//--------------------------------------------------------------------------------
		return index;
	}

	/// <summary>
	/// Marks item i found and starts its grow phase. Expects item i to be one that is being sought,
	/// as PritisnutoDugme guarantees; otherwise redniBrojPredmeta points at the previous sought entry,
	/// or at -1 when none precedes it.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
	{
		bool cheatMode = cheatOn;
		// Dati predmet se oznaci kao nadjen
		currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
		// Za dati predmet se odredi njegov redni broj medju predmetima koji se traze
		int redniBrojPredmeta = -1;
		// Counts the sought items among 0..i, so redniBrojPredmeta is i's 0-based slot in the on-screen
		// list. With sought flags [1,0,1,1] and i = 3 it gives 2.
		for (int j = 0; j <= i; j++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1)
				redniBrojPredmeta++;
		}
		// Promeni se boja prikaza datog predmeta na text-u na uspesno nadjen
		if (cheatMode)
		{
			// In cheat mode the list entry turns opaque red and the item's cheat circle
			// krugZaVaranje[i] is hidden. redniBrojPredmeta indexes the text list, while i indexes
			// the per-item arrays.
			ispisPredmeta[redniBrojPredmeta].color = new Color(1.0F, 0.0F, 0.0F, 1.0F);
			krugZaVaranje[i].SetActive(false);
		}
		else
		{
			// Otherwise the entry gets alpha 0, which makes the text invisible rather than
			// recoloured.
			ispisPredmeta[redniBrojPredmeta].color = new Color(0.0F, 0.0F, 0.0F, 0.0F);
		}
		// Postavi animaciju pronalaska na true
		animiranjeNadjenogPredmeta = true;
		// Startuj animaciju
		animacija1UToku[i] = true;
		// The grow phase in AnimirajNadjenePredmete starts from time 0 at the base scale
		// vrednostZumiranja.
		timeOfAnimation1[i] = 0.0F;
		predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0F);
	}

    /// <summary>
    /// Advances the two-phase found-item effect for every item by one frame. Phase 1 grows the
    /// item, and phase 2 shrinks it to nothing while spinning. The end of phase 2 hides the item
    /// and starts its points animation.
    /// </summary>
    public void AnimirajNadjenePredmete()
    {
        //--------------------------------------------------------------------------------
        //ANIMIRANJE PREDMETI PRI KLIKU NA NJIH
        //--------------------------------------------------------------------------------
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if ((animacija1UToku[i] == true) || (animacija2UToku[i] == true))
            {
                // Animated items get sorting order 100 so they draw over the rest, and idle items
                // get their index back as their order.
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;
            }

            if (animacija1UToku[i] == true)
            {
                timeOfAnimation1[i] += Time.deltaTime;
                // The test is strict greater-than, so a phase ends on the first frame whose
                // accumulated time passes its length. That last frame can overshoot by up to one
                // deltaTime.
                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
                {
                    timeOfAnimation1[i] = 0.0F;
                    animacija1UToku[i] = false;
                    animacija2UToku[i] = true;
                    timeOfAnimation2[i] = 0.0F;
                    float scaleTemp = 1.0F * vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(scaleTemp, scaleTemp, 1.0F);
                }
                else
                {
                    // Scale grows linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1, times
                    // vrednostZumiranja. If the percent were 0.5 and zoom 1, the scale would be
                    // 1.25 halfway through.
                    float scaleTemp = (1.0F + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
                    predmeti[i].transform.localScale = new Vector3(scaleTemp, scaleTemp, 1.0F);
                }
            }

            if (animacija2UToku[i] == true)
            {
                timeOfAnimation2[i] += Time.deltaTime;
                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
                {
                    timeOfAnimation2[i] = 0.0F;
                    animacija2UToku[i] = false;
                    timeOfAnimation1[i] = 0.0F;
                    // The item is hidden and returned to base scale before its points take over,
                    // so it no longer shows once found.
                    predmeti[i].SetActive(false);
                    predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0F);
                    // NASTAVAK ANIMACIJE NADJENOG PREDMETA
                    PostaviParametreZaPocetakAnimacijePoena(i);
                }
                else
                {
                    // Phase 2 starts from the peak scale and shrinks linearly to zero at
                    // UKUPNO_VREME_ANIMIRANJA_2. With a peak of 1.5, a third of the way through
                    // the scale is 1.0.
                    float scaleTemp = (1.0F + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
                    scaleTemp = scaleTemp - scaleTemp * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2;
                    predmeti[i].transform.localScale = new Vector3(scaleTemp, scaleTemp, 1.0F);
                    // The item rotates about z at 1500 degrees per second of phase 2, so after 0.2
                    // s it has turned 300 degrees.
                    float ugao = timeOfAnimation2[i] * 1500F;
                    predmeti[i].transform.localEulerAngles = new Vector3(0.0F, 0.0F, ugao);
                }
            }
        }
        //--------------------------------------------------------------------------------
        animiranjeNadjenogPredmeta = false;
        // animiranjeNadjenogPredmeta is recomputed from scratch. It stays true while any item is
        // in either phase and becomes false in the frame the last one ends.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacija1UToku[i] == true)
                animiranjeNadjenogPredmeta = true;
            if (animacija2UToku[i] == true)
                animiranjeNadjenogPredmeta = true;
        }
    }

    /// <summary>
    /// Shows the points marker for item i at base scale and spawns the first trail star in slot
    /// MAX_BROJ_ZVEZDICA_PO_POENU * i, the start of that item's block in the star arrays. Both
    /// group flags are raised so the per-frame animators pick them up.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;
        animacijaUTokuPoeni[i] = true;
        timeOfAnimationPoeni[i] = 0.0F;
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0F);
        prikazPoena[i].SetActive(true);
        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.0F;
        // The next star waits a random 0 to 0.1 s on top of the minimum pause. Counter 0 marks the
        // slot used here, and AnimirajPoene increments the counter before filling the next slot.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0.0F, 0.1F) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0F;
        indexRednogBrojaZvezdice[i] = 0;
        // Each star gets a random size factor of 0.3 to 0.6. It lands up to 20 units left or right
        // of the marker and up to 20 units below it.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3F + Random.Range(0.0F, 0.3F);
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + Random.Range(-20.0F, 20.0F);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i] + Random.Range(-20.0F, 0.0F);
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1.0F;
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0F);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0F); 
    }
 
    /// <summary>
    /// Adds brojPoenaPredmeta for every item still in a found phase or a points flight, that is,
    /// points AnimirajPoene has not yet credited. NasilnoPrekinuta… clears those flags without
    /// crediting, so calling this first keeps the points. The flags stay set after this call, so a
    /// second call adds the same points again.
    /// </summary>
    public void DodeliNedodeljenePoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if ((animacijaUTokuPoeni[i] == true) || (animacija1UToku[i] == true) || (animacija2UToku[i] == true))
            {
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
            }
        }
    }

    /// <summary>
    /// Moves each active points marker one frame toward the score and drops trail stars along the
    /// way. When a flight ends, the item's points are added and the score text is updated.
    /// </summary>
    public void AnimirajPoene()
    {
        //--------------------------------------------------------------------------------
        //ANIMIRANJE POENA NADJENIH PREDMETA
        //--------------------------------------------------------------------------------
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
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
                // A flight ends on the first frame past vremeAnimiranjaPoena[i], and only then are
                // the item's points added to currentPlayerBrojPoena.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0.0F;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
                    // A pulse already under way is not restarted, so several markers landing close
                    // together give one pulse.
                    if (!animiranjeScore)
                        PostaviParametreZaPocetakAnimacijeScore();
                }
                else
                {
                    float pozicijaXScoreLokalno = -647.0F;
                    float pozicijaXObjekta = aktuelnaPozicijaXPoen[i];
                    float pozicijaYScoreLokalno = 534.0F;
                    float pozicijaYObjekta = aktuelnaPozicijaYPoen[i];
                    // The marker follows a straight line from its stored start to the fixed local
                    // point (-647, 534). Starting at (0, 0), it is at (-323.5, 267) halfway
                    // through the flight.
                    float novaPozicijaXPoen = pozicijaXObjekta + (pozicijaXScoreLokalno - pozicijaXObjekta) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float novaPozicijaYPoen = pozicijaYObjekta + (pozicijaYScoreLokalno - pozicijaYObjekta) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0F);
                    prikazPoena[i].transform.localPosition = new Vector3(novaPozicijaXPoen, novaPozicijaYPoen, 1.0F);

                    // A star drops once the time since the previous one reaches the current gap,
                    // and a new random gap is drawn each time.
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0F;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0.0F, 0.1F) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;                        

                        indexRednogBrojaZvezdice[i]++;
                        // Offset 0 was used at spawn, so the counter covers offsets 1 through 49
                        // here. After that no more stars drop for this flight, but the marker
                        // keeps moving.
                        if (indexRednogBrojaZvezdice[i] <= 49)
                        {
                            scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3F + Random.Range(0.0F, 0.3F);
                            animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                            // New stars are placed around the marker's position in this frame, not
                            // around its start.
                            aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = novaPozicijaXPoen + Random.Range(-20.0F, 20.0F);
                            aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = novaPozicijaYPoen + Random.Range(-20.0F, 0.0F);
                            ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1.0F;
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0F);
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0F);
                        }
                    }
                }
            }
        }
        //--------------------------------------------------------------------------------
        animiranjePoena = false;
        // As with the found-item flag, this becomes false only when no marker is still flying.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i] == true)
                animiranjePoena = true;
        } 
    }

    /// <summary>
    /// Fades and sinks every active star over a fixed 2 seconds, then hides it and resets its alpha
    /// for reuse.
    /// </summary>
    public void AnimirajZvezdicePoena()
    {
        for (int i = 0; i < MAX_ZVEZDICA_POEN; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i] == true)
            {
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
                if (timeOfAnimationZvezdicaPoen[i] > 2.0F)
                {
                    timeOfAnimationZvezdicaPoen[i] = 0.0F;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);
                    ZVEZDICA_POEN_ALPHA[i] = 1.0F;
                }
                else
                {
                    // Alpha falls linearly from 1 to 0, and y drops 10 units per second. At 1 s a
                    // star is at half alpha and 10 units below where it spawned. The clamp holds
                    // alpha at 0 or above.
                    ZVEZDICA_POEN_ALPHA[i] = 1.0F - timeOfAnimationZvezdicaPoen[i] / 2.0F;
                    if (ZVEZDICA_POEN_ALPHA[i] < 0.0F)
                        ZVEZDICA_POEN_ALPHA[i] = 0.0F;

                    float novaPozicijaZvezdiceX = aktuelnaPozicijaXZvezdicaPoen[i];
                    float novaPozicijaZvezdiceY = aktuelnaPozicijaYZvezdicaPoen[i] - 10.0F * timeOfAnimationZvezdicaPoen[i];
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(novaPozicijaZvezdiceX, novaPozicijaZvezdiceY, 1.0F);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1.0F);
                    // Reading Renderer.material gives each renderer its own material instance, so
                    // each star fades on its own.
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1.0F, 1.0F, 1.0F, ZVEZDICA_POEN_ALPHA[i]);
                }
            }
        }
        //--------------------------------------------------------------------------------
        animiranjeZvezdicaPoen = false;
        // The group flag is false only when no slot in the whole star array is live.
        for (int i = 0; i < MAX_ZVEZDICA_POEN; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i] == true)
                animiranjeZvezdicaPoen = true;
        } 
    }

    /// <summary>
    /// Stops every found-item, points, star and score animation at once and returns their timers,
    /// scales and visibility to rest. Found flags and currentPlayerBrojPoena are left as they are,
    /// so points of interrupted flights are lost unless DodeliNedodeljenePoene ran first.
    /// </summary>
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
    {
        // Nadjeni predmet
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
            timeOfAnimation1[i] = 0.0F;
            timeOfAnimation2[i] = 0.0F;
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0F);
        }

        // Poeni
        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0.0F;
            prikazPoena[i].SetActive(false);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0F);
        }

        // Zvezdica poen:
        animiranjeZvezdicaPoen = false;
        // Every star slot of every item is hidden, not only the active ones.
        for (int i = 0; i < MAX_ZVEZDICA_POEN; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0.0F;
            animacijaUTokuZvezdicaPoen[i] = false;
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0F);
        }

        // Per-item star counters return to 0, so the next points flight fills its block from
        // offset 0.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0F;
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0F;
            indexRednogBrojaZvezdice[i] = 0;
        }

        // Animiranje score-a
        animiranjeScore = false;
        timeOfAnimationScore = 0.0F;

        // Ostale promenljive
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0.0F;
            textScore.fontSize = 40;
        }
    }

    /// <summary>
    /// Restarts the pulse from t = 0; AnimirajScore does the per-frame work.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0.0F;
    }

    /// <summary>
    /// Pulses the score font over 0.5 seconds, then sets it back to 40.
    /// </summary>
    public void AnimirajScore()
    {
        //--------------------------------------------------------------------------------
        //ANIMIRANJE SCORE-a
        //--------------------------------------------------------------------------------
        if (animiranjeScore)
        {
            timeOfAnimationScore += Time.deltaTime;
            if (timeOfAnimationScore > 0.5F)
            {
                timeOfAnimationScore = 0.0F;
                animiranjeScore = false;
                textScore.fontSize = 40;
            }
            else
            {
                // The pulse is half a sine wave: a factor of 1 at the start, a peak near 1.5 at
                // 0.25 s, and near 1 again at 0.5 s. Since 3.14 is just under pi, a frame exactly
                // at 0.25 s gives a factor just under 1.5. With SCORE_VELICINA_FONTA at 40, that
                // truncates to 59 rather than 60.
                float scaleScore = 1.0F + 0.5F * Mathf.Sin(3.14F * timeOfAnimationScore / 0.5F);
                // The font size is the pulse factor times SCORE_VELICINA_FONTA,
                // truncated to an int.
                textScore.fontSize = (int)(scaleScore * SCORE_VELICINA_FONTA);
            }
        }
    }
    /// <summary>
    /// Shows RELAXED in relaxed mode. Otherwise it counts down only while LevelCompleted is false,
    /// so the display freezes once the level is done.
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
                // The float keeps the fractional part between frames, and the int is its
                // truncation, so the text changes only when a whole unit passes.
                currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;
                // The upper digit pair comes from the quotient of the whole value by
                // UKUPAN_BROJ_PREDMETA, and the lower pair from the remainder. Each pair is then
                // split by UKUPAN_BROJ_REDOVA_U_MENIJU into a tens digit (quotient) and a units
                // digit (remainder).
                int desetineMinuta = (currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA) / UKUPAN_BROJ_REDOVA_U_MENIJU;
                int jediniceMinuta = (currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA) % UKUPAN_BROJ_REDOVA_U_MENIJU;
                int jediniceSekundi = (currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA) % UKUPAN_BROJ_REDOVA_U_MENIJU;
                int desetineSekundi = (currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA) / UKUPAN_BROJ_REDOVA_U_MENIJU;
                textTime.text = "Time:   " + System.Convert.ToString(desetineMinuta) + System.Convert.ToString(jediniceMinuta) + ":" + System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi);
            }
        }
    }

    /// <summary>
    /// Starts a butterfly flight. Random.Range(0, 100) gives 0 to 99. A value below
    /// MAX_BROJ_ZVEZDICA_PO_POENU picks flight 1, which flies zanimacijaLeptir from x = 1300 to
    /// -1300. Any other value picks flight 2, which flies zanimacijaLeptirBlue from -1300 to 1300.
    /// </summary>
    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {
        int randomIndex = Random.Range(0, 100);

        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0.0F;
        protekloVremeOdPrethodneZanimacijeLeptir = 0.0F;
        // The idle timer is zeroed here, so PuniZanimacijuLeptir measures the next wait from this
        // start.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (randomIndex < MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            redniBrojZanimacijeLeptir = 1;
            protekloVremeNakonPromeneSmeraLeptira = 0.0F;
            pocetnaPozicijaXZanimacijeLeptir = 1300.0F;
            pocetnaPozicijaYZanimacijeLeptir = 0.0F;
            trenutnaPozicijaXZanimacijeLeptir = 1300.0F;
            trenutnaPozicijaYZanimacijeLeptir = 0.0F;
            krajnjaPozicijaXZanimacijeLeptir = -1300.0F;
            krajnjaPozicijaYZanimacijeLeptir = 0.0F;
            zanimacijaLeptir.SetActive(true);
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0F);
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0F);
        }

        // The two conditions are complementary, so exactly one branch runs on each call.
        if (randomIndex >= MAX_BROJ_ZVEZDICA_PO_POENU)
        {
            redniBrojZanimacijeLeptir = 2;
            protekloVremeNakonPromeneSmeraLeptira = 0.0F;
            pocetnaPozicijaXZanimacijeLeptir = -1300.0F;
            pocetnaPozicijaYZanimacijeLeptir = 0.0F;
            trenutnaPozicijaXZanimacijeLeptir = -1300.0F;
            trenutnaPozicijaYZanimacijeLeptir = 0.0F;
            krajnjaPozicijaXZanimacijeLeptir = 1300.0F;
            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0F);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0F);
        }
    }

    /// <summary>
    /// Accumulates time and starts a flight once the total reaches
    /// vremeNakonKogaSePojavljujeZanimacijaLeptir. The start zeroes the timer, so starts are spaced
    /// by that interval.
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

    public void AnimirajZanimacijuLeptir()
    {
        // Scale follows vrednostZumiranja every frame, so a zoom change takes effect mid-flight.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (zanimacijaUTokuLeptir == true)
        {
            if (redniBrojZanimacijeLeptir == 1)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
                // Every 0.3 s the vertical target is redrawn relative to the current height, as
                // -40 plus a random 0 to MAX_PROMENA_VISINE_LETA_LEPTIRA. If that maximum were 80,
                // each leg would move between 40 units down and 40 units up.
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3F)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0F + 1.0F * Random.Range(0.0F, MAX_PROMENA_VISINE_LETA_LEPTIRA));

                    protekloVremeNakonPromeneSmeraLeptira = 0.0F;
                }

                // x moves linearly across the whole flight, and y moves linearly within the
                // current 0.3 s leg. Halfway through flight 1, x is 0.
                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3F);
                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0F);
                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0F);
                // The last position is drawn before the flight ends. Then the object is hidden and
                // InicijalizujPromenljiveZaZanimacijuLeptir is called.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0.0F;
                    zanimacijaLeptir.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }

            // Flight 2 repeats the same steps on zanimacijaLeptirBlue.
            if (redniBrojZanimacijeLeptir == 2)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3F)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0F + 1.0F * Random.Range(0.0F, MAX_PROMENA_VISINE_LETA_LEPTIRA));

                    protekloVremeNakonPromeneSmeraLeptira = 0.0F;
                }

                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3F);
                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0F);
                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0F);
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0.0F;
                    zanimacijaLeptirBlue.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }
        }
    }

    /// <summary>
    /// Cancels any flight by hiding both butterfly objects. Their position and scale are set from
    /// the trenutna fields and scaleLeptir as they stand after
    /// InicijalizujPromenljiveZaZanimacijuLeptir.
    /// </summary>
    public void NasilnoOkoncajZanimacijuLeptir()
    {
        InicijalizujPromenljiveZaZanimacijuLeptir();
        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);
        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0F);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0F);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0F);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0F);
    }

    /// <summary>
    /// Charges the hint: the button stays hidden until trenutnoVremePunjenjaHint reaches
    /// UKUPNO_VREME_PUNJENJA_HINT and is shown from then on. Meanwhile the image fill shows the
    /// progress.
    /// </summary>
    public void PuniHint()
    {
        // Puni se Image na Buttonu za Hint
        trenutnoVremePunjenjaHint += Time.deltaTime;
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
            // Clamping keeps the fill at most 1 and stops the timer from growing once the hint is
            // charged.
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }

        // With a total of 20 and 5 elapsed, the fill is 0.25.
        float vremeUProcentima = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
        buttonZaHint.image.fillAmount = vremeUProcentima;
    }
}
