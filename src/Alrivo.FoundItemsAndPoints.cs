/*
 * Handles the per-frame UI of a hidden-object scene: hover sprites on three buttons, click
 * classification, a found-item pop-and-spin animation, a flying points label that drops fading
 * sparkle stars and then bumps the score with a font pulse, a countdown clock, a butterfly that
 * crosses the screen now and then, and the hint button's recharge. Every animation is driven by
 * per-item flags and timers that the Animiraj methods advance by Time.deltaTime on each call. The
 * phases are chained: the end of the item animation starts the points animation, and the end of
 * the points animation starts the score pulse. Each Animiraj method recomputes a summary flag such
 * as animiranjeNadjenogPredmeta, and that flag is true while any instance is still running. The
 * Nasilno methods abort this chain and put everything back to its resting state.
 */
using UnityEngine;
using System;

public partial class Alrivo : MonoBehaviour {
  /// <summary>
  /// Restores the idle sprites on all three buttons; the zoom button uses sprite pair 2/3 while
  /// zooming is on and pair 0/1 while it is off, and the even member of each pair is the idle look.
  /// </summary>
  public void MouseNotOver() {
    int index = 0;
    if (zumiranjeUkljuceno)
      index = 2;
    backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite; // za dugme backToMainMenu
    zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[index].GetComponent<SpriteRenderer>().sprite;             // za dugme zoomIn
    hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;                 // za dugme hint			
  }
  /// <summary>
  /// Returns true only when the zoom button is under the cursor; it then shows the hover sprite
  /// (index + 1 of the current pair) and forces the other two buttons back to idle, so only one
  /// button looks highlighted.
  /// </summary>
  public bool MouseOverZoomIn(GameObject objekatPodKursorom) {
    int index = 0;
    if (zumiranjeUkljuceno)
      index = 2;
    bool ret = false;
    if (zoomIn == objekatPodKursorom) {
      zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[index + 1].GetComponent<SpriteRenderer>().sprite;
      backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
      hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
      ret = true;
    }
    return ret;
  }
  public void MouseNotOverZoomIn()  // funckija kaze da se predje na neaktivnu sliku nakon sto se spusti mis sa ZoomIn dugmeta, i istovremeno se sa ostalih dugmadi pomeri kursor miša
  {
    // Same sprite selection as MouseNotOver: index 0 or 2 picks the idle sprite of the pair that
    // matches the zoom state.
    int index = 0;
    if (zumiranjeUkljuceno)
      index = 2;
    backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite; // za dugme backToMainMenu
    zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[index].GetComponent<SpriteRenderer>().sprite;             // za dugme zoomIn
    hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;                 // za dugme hint									    
  }
  /// <summary>
  /// Checks are run in order and later matches overwrite earlier ones, so an item match wins over
  /// the buttons. The hint button counts only while DaLiPostojiHintUProstoriji() allows it;
  /// otherwise a hint click returns -10.
  /// </summary>
  public int PritisnutoDugme(GameObject kliknutiObjekat) {
    int i = -10; // moze da bude 101 za hint, 102 za zumiranje, 109 za BackToMainMenu, index za nadjeni predmet 
    if (hintHint == kliknutiObjekat && DaLiPostojiHintUProstoriji())
      i = 101;
    if (backToMainMenu == kliknutiObjekat)
      i = 109;
    if (zoomIn == kliknutiObjekat)
      i = 102;
    // An item counts only if it is on the current player's search list and has not been found yet,
    // so clicking an item that is already found, or one not being searched for, returns the
    // default.
    for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
      if (predmeti[j] == kliknutiObjekat && currentPlayerDaLiSeTraziDatiPredmet[j] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[j] == 0) {
        i = j;
      }
    return i;
  }
  //~~~~~~~~~~~~~~~~~~~~~~~~~~~NADJENI PREDMET I SCORE:
  public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn) {
    bool daLiJeCheatUkljucen = cheatOn;
    // The item is marked found here, before the animation plays, so a second click during the
    // animation is already rejected by PritisnutoDugme.
    currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
    //******** za podvikivanje tekst boje ispisa predmeta
    int redniBrojPredmetaUTekstScore = -1;
    // The position of this item in the on-screen list of names equals the count of searched items
    // in 0..i, minus one. Example: search flags [1,0,1,1] and i = 3 give a count of 3, so
    // ispisPredmeta[2] is recolored.
    for (int j = i; j >= 0; j--) {
      if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1) {
        redniBrojPredmetaUTekstScore++;
      }
    }
    // In cheat mode the name turns red and the cheat circle over the item is hidden; otherwise the
    // name becomes fully transparent.
    if (daLiJeCheatUkljucen) {
      ispisPredmeta[redniBrojPredmetaUTekstScore].color = Color.red;
      krugZaVaranje[i].SetActive(false);
    }
    else {
      ispisPredmeta[redniBrojPredmetaUTekstScore].color = new Color(0, 0, 0, 0);
    }
    //******** za podvikivanje tekst boje ispisa predmeta
    animiranjeNadjenogPredmeta = true;
    animacija1UToku[i] = true;
    timeOfAnimation1[i] = 0;
    // Phase 1 starts from the plain zoom scale, so any earlier scaling left on the object does not
    // carry into the growth.
    predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);


  }
  /// <summary>
  /// Advances two chained phases for every item on each call: phase 1 grows the item, and phase 2
  /// shrinks and spins it until it disappears; the end of phase 2 hands over to the points
  /// animation.
  /// </summary>
  public void AnimirajNadjenePredmete() {
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      // Animating items are drawn at sorting order 100, above the scene; idle ones fall back to
      // their index as sorting order.
      if (animacija1UToku[i] || animacija2UToku[i])
        predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
      else
        predmeti[i].GetComponent<Renderer>().sortingOrder = i;
      if (animacija1UToku[i]) {
        timeOfAnimation1[i] += Time.deltaTime;
        // When phase 1 runs out it switches to phase 2 in the same pass, so the phase 2 block
        // below runs this frame too and overwrites the scale set here.
        if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1) {
          timeOfAnimation1[i] = 0;
          animacija1UToku[i] = false;
          animacija2UToku[i] = true;
          timeOfAnimation2[i] = 0;
          float skala = (1f * vrednostZumiranja);
          predmeti[i].transform.localScale = new Vector3(skala, skala, 1);
        }
        else {
          float skala;
          // Linear growth from 1× to (1 + PROCENAT_UVECANJA_ANIMACIJA_1)× the zoom. Example: with
          // PROCENAT 0.5, halfway through the item sits at 1.25 × zoom.
          skala = (1 + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
          predmeti[i].transform.localScale = new Vector3(skala, skala, 1);
        }
      }
      if (animacija2UToku[i]) {
        timeOfAnimation2[i] += Time.deltaTime;
        if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2) {
          timeOfAnimation2[i] = 0;
          animacija2UToku[i] = false;
          timeOfAnimation1[i] = 0;
          // The item is hidden and its scale restored for a later zoom change, and only then does
          // the points animation for the same index begin.
          predmeti[i].SetActive(false);
          predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
          PostaviParametreZaPocetakAnimacijePoena(i);
        }
        else {
          float skala;
          float najvecaSkala = (1 + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
          // Shrinks linearly from the largest phase 1 scale down to zero over
          // UKUPNO_VREME_ANIMIRANJA_2.
          skala = najvecaSkala - najvecaSkala * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2;
          predmeti[i].transform.localScale = new Vector3(skala, skala, 1);


          // Spins at 1500 degrees per second of phase 2 time; the angle is set from elapsed time,
          // not accumulated.
          float ugao = timeOfAnimation2[i] * 1500;
          predmeti[i].transform.localEulerAngles = new Vector3(0, 0, ugao);





        }
      }
    }
    //pauziranje aktivacije nekih komandi u ostalim delovima programa, osim animacije
    // proveravanje da li je animacija upaljena za neku instancu
    animiranjeNadjenogPredmeta = false;
    // The summary flag is rebuilt from scratch so that it turns false only after every item has
    // left both phases.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      if (animacija1UToku[i]) {
        animiranjeNadjenogPredmeta = true;
      }
      if (animacija2UToku[i]) {
        animiranjeNadjenogPredmeta = true;
      }
    }
    //pauziranje aktivacije nekih komandi u ostalim delovima programa, osim animacije
  }
  /// <summary>
  /// Shows the points label for item i and fires the first sparkle star. Stars for item i use the
  /// slot block that starts at MAX_BROJ_ZVEZDICA_PO_POENU * i, and slot 0 of that block is this
  /// first star.
  /// </summary>
  public void PostaviParametreZaPocetakAnimacijePoena(int i) {
    animiranjePoena = true; animiranjeZvezdicaPoen = true; animacijaUTokuPoeni[i] = true; timeOfAnimationPoeni[i] = 0; prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1); prikazPoena[i].SetActive(true); animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
    timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0;
    // The wait until the next star is MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN plus
    // a random 0 to 0.1 s, so stars drip out unevenly.
    timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
    timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
    indexRednogBrojaZvezdice[i] = 0;
    // Star size is a random 0.3 to 0.6 of the zoom. Its position is up to 20 units left or right
    // and up to 20 units below the label's starting point.
    scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = (0.3f + UnityEngine.Random.Range(0f, 0.3f));
    aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20f, 20f);
    aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20f, 0f);
    ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1;
    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1);
    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1);

  }
  /// <summary>
  /// Credits points for every item that is still in any animation phase, so no award is lost when
  /// the animations are aborted. It must run before NasilnoPrekinutaAnimacija… clears those flags,
  /// or it adds nothing. It changes only the counter, not textScore.
  /// </summary>
  public void DodeliNedodeljenePoene() {
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      if (animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i])
      {
        currentPlayerBrojPoena += brojPoenaPredmeta[i];
      } // nema potrebe za proverom da li se ovaj predmet traži, ma što bi se takva provera morala ubaciti u sve Animatore (lakše je ovako)
    }
  }
  /// <summary>
  /// Moves each active points label toward the score corner, dropping stars on the way; on arrival
  /// it adds the item's points and starts the score pulse.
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
        if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
        {
          timeOfAnimationPoeni[i] = 0;
          animacijaUTokuPoeni[i] = false;
          prikazPoena[i].SetActive(false);
          // uvecavanje broja poena na screen-u:
          currentPlayerBrojPoena += brojPoenaPredmeta[i];
          textScore.text = Convert.ToString(currentPlayerBrojPoena);
          //********** init promenlji za animaciju za ispis updatovanog Scrore-a
          if (!animiranjeScore)
            PostaviParametreZaPocetakAnimacijeScore();
          //********** init promenlji za animaciju za ispis updatovanog Scrore-a





        }
        else {
          float krajnjaPozicijaX = -647f;
          float pocetnaPozicijaX = aktuelnaPozicijaXPoen[i];

          float krajnjaPozicijaY = 534f;
          float pocetnaPozicijaY = aktuelnaPozicijaYPoen[i];

          // Linear move from the label's start point to (-647, 534) over vremeAnimiranjaPoena[i].
          // aktuelnaPozicijaXPoen/YPoen are only read here, so they stay the fixed start point.
          float aktuelnaPozicijaX = pocetnaPozicijaX + (krajnjaPozicijaX - pocetnaPozicijaX) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
          float aktuelnaPozicijaY = pocetnaPozicijaY + (krajnjaPozicijaY - pocetnaPozicijaY) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
          prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
          prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaX, aktuelnaPozicijaY, 1);

          // Each time the random wait has elapsed, the next star slot of this item is started at
          // the label's current position, which leaves a trail behind the label.
          if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]) {
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;   // init je u funckiji PostaviParametreZaPocetakAnimacijePoena()
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;// uzeto random vreme pauze izmedju svake 
            indexRednogBrojaZvezdice[i]++;
            // The star index is incremented before this check, so slots 1 to 49 are filled here;
            // with slot 0 from the start method that makes at most 50 stars per label. Further
            // elapsed waits only advance the index.
            if (indexRednogBrojaZvezdice[i] <= 49) {
              scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = (0.3f + UnityEngine.Random.Range(0f, 0.3f));
              animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
              aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = aktuelnaPozicijaX + UnityEngine.Random.Range(-20f, 20f);
              aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = aktuelnaPozicijaY + UnityEngine.Random.Range(-20f, 0f);
              ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1;
              prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
              prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1);
              prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1);
            } // nakon este zvezdice ne radi se nista dodatno
          }
        }
      }
    }
    // proveravanje da li je animacija upaljena za neku instancu
    animiranjePoena = false;
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      if (animacijaUTokuPoeni[i]) {
        animiranjePoena = true;
      }
    }
  }
  /// <summary>
  /// Ages every star slot, 3000 in all, so the star arrays must hold at least 3000 entries.
  /// </summary>
  public void AnimirajZvezdicePoena() {
    int i;
    for (i = 0; i < 3000; i++) {
      if (animacijaUTokuZvezdicaPoen[i]) {
        timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
        // Each star lives 2 seconds; at the end it is hidden and its alpha reset to 1, ready for
        // reuse.
        if (timeOfAnimationZvezdicaPoen[i] > 2)
        {
          timeOfAnimationZvezdicaPoen[i] = 0;
          animacijaUTokuZvezdicaPoen[i] = false;
          prikazZvezdicaPoen[i].SetActive(false);
          ZVEZDICA_POEN_ALPHA[i] = 1;
        }
        else {
          // Alpha fades linearly and the star sinks 10 units per second. Example: at t = 1 s alpha
          // is 0.5 and the star is 10 units below where it was dropped. The clamp catches any
          // rounding below zero.
          ZVEZDICA_POEN_ALPHA[i] = 1 - timeOfAnimationZvezdicaPoen[i] / 2f;
          if (ZVEZDICA_POEN_ALPHA[i] < 0)
            ZVEZDICA_POEN_ALPHA[i] = 0;


          float pozicijaX = aktuelnaPozicijaXZvezdicaPoen[i];
          float pozicijaY = aktuelnaPozicijaYZvezdicaPoen[i] - 10 * timeOfAnimationZvezdicaPoen[i];
          prikazZvezdicaPoen[i].transform.localPosition = new Vector3(pozicijaX, pozicijaY, 1);
          prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1);
          // Reading Renderer.material gives this renderer its own material instance, so each star
          // fades independently.
          prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, ZVEZDICA_POEN_ALPHA[i]);
        }
      }

    }
    // proveravanje da li je animacija upaljena za neku instancu
    animiranjeZvezdicaPoen = false;
    for (i = 0; i < 3000; i++) {
      if (animacijaUTokuZvezdicaPoen[i]) {
        animiranjeZvezdicaPoen = true;
      }
    }
  }
  /// <summary>
  /// Aborts every found-item, points, star and score animation at once and puts the objects back to
  /// the plain zoom scale. Pending points are not credited here; that is DodeliNedodeljenePoene's
  /// job.
  /// </summary>
  public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn) {

    animiranjeNadjenogPredmeta = false;
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

      animacija1UToku[i] = false;
      animacija2UToku[i] = false;
      timeOfAnimation1[i] = 0;
      timeOfAnimation2[i] = 0;
      // Only the scale is restored here; the item objects keep their active state and angle.
      predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

    }

    //pauziranje aktivacije nekih komandi u ostalim delovima programa, osim animacije
    animiranjePoena = false;

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      animacijaUTokuPoeni[i] = false;
      timeOfAnimationPoeni[i] = 0;
      prikazPoena[i].SetActive(false);


      prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
    }

    animiranjeZvezdicaPoen = false;

    for (int i = 0; i < 3000; i++) {
      timeOfAnimationZvezdicaPoen[i] = 0;
      animacijaUTokuZvezdicaPoen[i] = false;
      prikazZvezdicaPoen[i].SetActive(false);
      prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
    }

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
      // The star wait is set to 0, so after a reset the next points label starts its first pass
      // with a zero wait.
      timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
      indexRednogBrojaZvezdice[i] = 0;
    }
    //pauziranje aktivacije nekih komandi u ostalim delovima programa, osim animacije







    //******** nasilno prekidanje animacije za ispis updatovanog Scrore-a
    animiranjeScore = false; timeOfAnimationScore = 0;
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      animacijaUTokuPoeni[i] = false;
      timeOfAnimationPoeni[i] = 0;
      // The font goes back to 40 directly rather than through AnimirajScore, since the pulse flag
      // has just been cleared and AnimirajScore would never reach its own reset.
      textScore.fontSize = 40;
    }
    //******** nasilno prekidanje animacije za ispis updatovanog Scrore-a






  }
  public void PostaviParametreZaPocetakAnimacijeScore() {
    animiranjeScore = true; timeOfAnimationScore = 0;
  }
  /// <summary>
  /// Pulses the score font for 0.5 s: size = (1 + 0.5·sin(π·t/0.5)) × SCORE_VELICINA_FONTA, with
  /// 3.14 used for π. It peaks at 1.5× at t = 0.25 s and returns near 1× at the end. Example: with
  /// a base of 40 the peak is 60.
  /// </summary>
  public void AnimirajScore() {
    if (animiranjeScore) {
      timeOfAnimationScore += Time.deltaTime;
      if (timeOfAnimationScore > 0.5f) {
        timeOfAnimationScore = 0;
        animiranjeScore = false;
        textScore.fontSize = 40;
      }
      else {

        float procenat = 1 + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
        textScore.fontSize = (int)(procenat * SCORE_VELICINA_FONTA);
      }

    }


  }
  //~~~~~~~~~~~~~~~~~~~~~~~~~~~NADJENI PREDMET I SCORE:
  //~~~~~~~~~~~~~~~~~~~~~~~~~~~TIME:
  public void SmanjujVreme() {
    // Relaxed mode shows a fixed label and the clock never runs down.
    if (currentPlayerTimedRelaxedMode == 1)
      textTime.text = "  RELAXED";
    else {
      if (!(LevelCompleted())) {
        // Once the level is completed the clock stops, because the float stays unchanged and the
        // text is not rewritten.
        currentPlayerFloatPreostaloVreme -= Time.deltaTime;
        currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;
        // The whole seconds are split into two parts by division and remainder using
        // UKUPAN_BROJ_PREDMETA. Each part is then split into a tens digit and a units digit using
        // UKUPAN_BROJ_REDOVA_U_MENIJU, giving the "ab:cd" text.
        int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
        int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;

        int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;

        int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
        textTime.text = "Time:   " + Convert.ToString(desetineMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(desetineSekundi) + Convert.ToString(jediniceSekundi);
      }
    }
  }
  //~~~~~~~~~~~~~~~~~~~~~~~~~~~ZANIMACIJA LETI LEPTIR:
  public void PostaviPocetneVrednostiZaZanimacijuLeptir() {
    int randomBroj = UnityEngine.Random.Range(0, 100);

    zanimacijaUTokuLeptir = true; timeOfAnimationZanimacijeLeptir = 0; protekloVremeOdPrethodneZanimacijeLeptir = 0; scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

    // A random value from 0 to 99 is compared with MAX_BROJ_ZVEZDICA_PO_POENU. Because the two
    // conditions are complementary, exactly one variant starts: variant 1 (zanimacijaLeptir) flies
    // from x = 1300 to -1300, and variant 2 (zanimacijaLeptirBlue) flies the other way.
    if (randomBroj < MAX_BROJ_ZVEZDICA_PO_POENU) {
      redniBrojZanimacijeLeptir = 1; protekloVremeNakonPromeneSmeraLeptira = 0; pocetnaPozicijaXZanimacijeLeptir = 1300; pocetnaPozicijaYZanimacijeLeptir = 0;
      trenutnaPozicijaXZanimacijeLeptir = 1300; trenutnaPozicijaYZanimacijeLeptir = 0; krajnjaPozicijaXZanimacijeLeptir = -1300; krajnjaPozicijaYZanimacijeLeptir = 0;
      zanimacijaLeptir.SetActive(true); zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
      zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
    }
    if (randomBroj >= MAX_BROJ_ZVEZDICA_PO_POENU) {
      redniBrojZanimacijeLeptir = 2; protekloVremeNakonPromeneSmeraLeptira = 0; pocetnaPozicijaXZanimacijeLeptir = -1300; pocetnaPozicijaYZanimacijeLeptir = 0;
      trenutnaPozicijaXZanimacijeLeptir = -1300; trenutnaPozicijaYZanimacijeLeptir = 0; krajnjaPozicijaXZanimacijeLeptir = 1300;
      zanimacijaLeptirBlue.SetActive(true); zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
      zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
    }
  }
  /// <summary>
  /// Counts idle time and launches a flight once the wait reaches
  /// vremeNakonKogaSePojavljujeZanimacijaLeptir. The launch sets the counter back to zero, so the
  /// next flight needs a full wait again.
  /// </summary>
  public void PuniZanimacijuLeptir() {
    protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
    if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir) {
      PostaviPocetneVrednostiZaZanimacijuLeptir();
      zanimacijaUTokuLeptir = true;
    }
  }
  public void AnimirajZanimacijuLeptir() {
    // The scale is recomputed on every call, so a zoom change also applies mid-flight.
    scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
    if (zanimacijaUTokuLeptir) {
      if (redniBrojZanimacijeLeptir == 1) {
        timeOfAnimationZanimacijeLeptir += Time.deltaTime; protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
        // Every 0.3 s the butterfly picks a new height target: the current height plus -40 plus a
        // random 0 to MAX_PROMENA_VISINE_LETA_LEPTIRA. It then moves to that target linearly over
        // the next 0.3 s, which gives a bobbing path, while x runs linearly over the whole flight.
        if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f) {
          pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir; krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1 * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
          protekloVremeNakonPromeneSmeraLeptira = 0;
        }
        trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
        trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        // When the flight time runs out the butterfly is hidden and the shared variables are
        // reinitialised for the next flight.
        if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
          zanimacijaUTokuLeptir = false; timeOfAnimationZanimacijeLeptir = 0; zanimacijaLeptir.SetActive(false);
          InicijalizujPromenljiveZaZanimacijuLeptir();
        }
      }
      if (redniBrojZanimacijeLeptir == 2) {
        timeOfAnimationZanimacijeLeptir += Time.deltaTime; protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
        if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f) {
          pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir; krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1 * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
          protekloVremeNakonPromeneSmeraLeptira = 0;
        }
        trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
        trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
          zanimacijaUTokuLeptir = false; timeOfAnimationZanimacijeLeptir = 0; zanimacijaLeptirBlue.SetActive(false);
          InicijalizujPromenljiveZaZanimacijuLeptir();
        }
      }
    }
  }
  /// <summary>
  /// Hides both butterflies at once, since it does not check which variant is flying, and applies
  /// the position and scale held in the shared variables after reinitialisation.
  /// </summary>
  public void NasilnoOkoncajZanimacijuLeptir() {
    InicijalizujPromenljiveZaZanimacijuLeptir(); zanimacijaLeptir.SetActive(false); zanimacijaLeptirBlue.SetActive(false);
    zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
    zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
    zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
    zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
  }
  //&&&&&&&&&&&&&&&&&&&&&&& HINT

  public void PuniHint() {

    trenutnoVremePunjenjaHint += Time.deltaTime;
    if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
      hintHint.SetActive(false);
    else
      hintHint.SetActive(true);

    // Clamping keeps the fill ratio at most 1 however long the player waits. Example: halfway
    // through the charge time, fillAmount is 0.5.
    if (trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT)
      trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

    float napunjenoHint = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
    buttonZaHint.image.fillAmount = napunjenoHint;

  }
  //&&&&&&&&&&&&&&&&&&&&&&& HINT  
}
