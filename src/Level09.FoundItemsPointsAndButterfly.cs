/*
 * Drives the level's per-frame presentation: hover sprites and click codes for three buttons, a
 * found-item chain (item grows, then shrinks while spinning, then a points label flies to a fixed
 * corner dropping fading stars, then the score text pulses), a countdown clock, occasional
 * butterfly flights and a recharging hint button. Each Animiraj/Puni method advances its own
 * timers by Time.deltaTime, so it must be called once per frame, and the Animiraj methods end by
 * recomputing a shared "animiranje..." flag from the per-slot flags. A find starts with
 * PostaviParametreZaPocetakAnimacije; the item animation hands off to
 * PostaviParametreZaPocetakAnimacijePoena, and the points animation credits the score and starts
 * the pulse. The Nasilno methods stop everything at once, and DodeliNedodeljenePoene can credit
 * points for finds still in flight.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level09 : MonoBehaviour{
  /// <summary>
  /// Restores every button to its idle sprite; the zoom sprites come in pairs per zoom state, so
  /// the idle frame is index 0 when zoom is off and 2 when on.
  /// </summary>
  public void MouseNotOver(){
    int pomeraj = 0;
    if(zumiranjeUkljuceno){
      pomeraj = 2;
    }
    backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
    zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;
    hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
  }

  /// <summary>
  /// Returns true only when the zoom button is under the cursor; it then shows the hover frame
  /// (pomeraj+1, so 1 or 3) and forces the other two buttons back to idle.
  /// </summary>
  public bool MouseOverZoomIn(GameObject objekatPodKursorom){
    int pomeraj = 0;
    if(zumiranjeUkljuceno){
      pomeraj = 2;
    }
    bool cursorPrelaziPreko = false;
    if(zoomIn == objekatPodKursorom){
      zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj+1].GetComponent<SpriteRenderer>().sprite;
      backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
      hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
      cursorPrelaziPreko = true;
    }
    return cursorPrelaziPreko;
  }

  /// <summary>
  /// Same effect as MouseNotOver: all three buttons return to idle, with the zoom frame chosen by
  /// zoom state.
  /// </summary>
  public void MouseNotOverZoomIn(){
    int pomeraj = 0;
    if(zumiranjeUkljuceno){
      pomeraj = 2;
    }
    backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
    zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;
    hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
  }

  /// <summary>
  /// Maps a clicked object to an action code: -10 for nothing, 101 hint (only if
  /// DaLiPostojiHintUProstoriji says a hint exists), 109 back to menu, 102 zoom, or the item index.
  /// Checks run in order, so a later match overwrites an earlier one.
  /// </summary>
  public int PritisnutoDugme(GameObject kliknutiObjekat){
    int vratiSeDugme = -10;
    if(hintHint == kliknutiObjekat && DaLiPostojiHintUProstoriji()){
      vratiSeDugme = 101;
    }
    if(backToMainMenu == kliknutiObjekat){
      vratiSeDugme = 109;
    }
    if(zoomIn == kliknutiObjekat){
      vratiSeDugme = 102;
    }
    // An item counts only if it is on the current player's search list and not yet found; clicking
    // an already-found or unlisted item leaves the earlier result.
    for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
      if(predmeti[i] == kliknutiObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
        vratiSeDugme = i;
      }
    }
    return vratiSeDugme;
  }

  /// <summary>
  /// Marks item i found and starts its phase-1 animation. The list entry for the item is dimmed:
  /// red when found by cheat (and its cheat circle hidden), fully transparent otherwise.
  /// </summary>
  public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn){
    bool daLiJeCheatUkljucen = cheatOn;
    currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
    // index ends as the number of sought items at positions 0..i minus one, the row of item i in
    // ispisPredmeta. Example: sought flags 1,0,1,1 and i=3 count positions 3, 2 and 0, giving 3,
    // so index 2.
    int index=-1;
    for(int j=i;j>=0;j--){
      if(currentPlayerDaLiSeTraziDatiPredmet[j] == 1){
        index++;
      }
    }
    if(daLiJeCheatUkljucen){
      ispisPredmeta[index].color = new Color(1f,0f,0f,1f);
      krugZaVaranje[i].SetActive(false);
    }else{
      ispisPredmeta[index].color = new Color(0f,0f,0f,0f);
    }
    animiranjeNadjenogPredmeta = true;
    animacija1UToku[i] = true;
    timeOfAnimation1[i] = 0;
    // Scale restarts from the zoomed base size so phase 1 grows from 1× of the current zoom.
    predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
  }

  /// <summary>
  /// Per frame: phase 1 grows the item linearly, phase 2 shrinks it to zero while spinning, then it
  /// is hidden and its points animation starts.
  /// </summary>
  public void AnimirajNadjenePredmete(){
    for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
      // Items in either phase are drawn at sorting order 100 so they sit above the others; idle
      // items fall back to their index as order.
      if(animacija1UToku[i] || animacija2UToku[i]){
        predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
      }else{
        predmeti[i].GetComponent<Renderer>().sortingOrder = i;
      }
      if(animacija1UToku[i]){
        timeOfAnimation1[i] += Time.deltaTime;
        if(timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1){
          timeOfAnimation1[i] = 0;
          animacija1UToku[i] = false;
          animacija2UToku[i] = true;
          timeOfAnimation2[i] = 0;
          float skala = 1f*vrednostZumiranja;
          predmeti[i].transform.localScale = new Vector3(skala,skala,1);
        }else{
          // Linear growth from 1 to 1+PROCENAT_UVECANJA_ANIMACIJA_1 of the zoomed size; e.g. with
          // a percentage of 0.5, halfway through the scale is 1.25×vrednostZumiranja.
          float scale = (1f+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranja;
          predmeti[i].transform.localScale = new Vector3(scale,scale,1);
        }
      }
      // Checked after phase 1 in the same pass, so on the frame phase 1 ends phase 2 already
      // advances one deltaTime and overwrites the reset scale.
      if(animacija2UToku[i]){
        timeOfAnimation2[i] += Time.deltaTime;
        if(timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2){
          timeOfAnimation2[i] = 0;
          animacija2UToku[i] = false;
          timeOfAnimation1[i] = 0;
          predmeti[i].SetActive(false);
          predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
          PostaviParametreZaPocetakAnimacijePoena(i);
        }else{
          float scale;
          float najvecaSkala = (1f+PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranja;
          // Shrinks linearly from the phase-1 peak to zero over UKUPNO_VREME_ANIMIRANJA_2, so
          // there is no jump at the handoff.
          scale = najvecaSkala - najvecaSkala*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
          predmeti[i].transform.localScale = new Vector3(scale,scale,1);
          // Spins at 1500 degrees per second of phase-2 time.
          float angle = timeOfAnimation2[i]*1500f;
          predmeti[i].transform.localEulerAngles = new Vector3(0,0,angle);
        }
      }
    }
    // Recomputed from all slots after the loop so the flag stays true while any item is still in
    // either phase.
    animiranjeNadjenogPredmeta = false;
    for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
      if(animacija1UToku[i]){animiranjeNadjenogPredmeta = true;}
      if(animacija2UToku[i]){animiranjeNadjenogPredmeta = true;}
    }
  }
  // ANIMACIJA POENA/////////////////////////////////////////////////////////////////////////////////////////////////
  public void PostaviParametreZaPocetakAnimacijePoena(int i){
    animiranjePoena = true;
    animiranjeZvezdicaPoen = true;
    animacijaUTokuPoeni[i] = true;
    timeOfAnimationPoeni[i] = 0;
    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
    prikazPoena[i].SetActive(true);
    // zbog pocetka animiranja zvezdicica kada se pojavi poen
    animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = true;
    timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 0f;
    // resetujemo vreme koliko je protekla od prikaza prethodne zvezdice
    timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f,0.1f)+MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
    timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
    indexRednogBrojaZvezdice[i] = 0;
    // Star scale is random in 0.3 to 0.6 of the zoomed size; position is jittered ±20 horizontally
    // and 0 to 20 below the label.
    scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 0.3f+UnityEngine.Random.Range(0.0f,0.3f);
    aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = aktuelnaPozicijaXPoen[i]+UnityEngine.Random.Range(-20.0f,20.0f);
    aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = aktuelnaPozicijaYPoen[i]+UnityEngine.Random.Range(-20.0f,0.0f);
    ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 1f;
    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].SetActive(true);
    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],1);
    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],1);
  }

  /// <summary>
  /// Credits points for every item whose find animation (either phase) or points flight has not
  /// finished, since AnimirajPoene only adds points when a flight completes.
  /// </summary>
  public void DodeliNedodeljenePoene(){
    for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
      if(animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i]){
        currentPlayerBrojPoena += brojPoenaPredmeta[i];
      }
    }
  }

  /// <summary>
  /// Per frame: moves each active points label from its start position to a fixed target, drops
  /// stars behind it, and on arrival credits the points.
  /// </summary>
  public void AnimirajPoene(){
    for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
      if(animacijaUTokuPoeni[i]){
        prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
      }else{
        prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
      }
      if(animacijaUTokuPoeni[i]){
        timeOfAnimationPoeni[i] += Time.deltaTime;
        // sve dok je animacija poena aktualna na njega se dodaju zvezdice
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
        // On arrival the label hides, the item's points are added and shown, and a score pulse
        // starts unless one is already running.
        if(timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i]){
          timeOfAnimationPoeni[i] = 0;
          animacijaUTokuPoeni[i] = false;
          prikazPoena[i].SetActive(false);
          currentPlayerBrojPoena += brojPoenaPredmeta[i];
          textScore.text = Convert.ToString(currentPlayerBrojPoena);
          if(!animiranjeScore){
            PostaviParametreZaPocetakAnimacijeScore();
          }
        }else{
          // Straight-line interpolation from aktuelnaPozicijaXPoen/YPoen, which are not changed
          // here, to (-647, 534) over vremeAnimiranjaPoena[i].
          float krajnjaPozicijaX = -647f;
          float pocetnaPozicijaX = aktuelnaPozicijaXPoen[i];
          float krajnjaPozicijaY = 534f;
          float pocetnaPozicijaY = aktuelnaPozicijaYPoen[i];
          float x_pozicija = pocetnaPozicijaX+(krajnjaPozicijaX-pocetnaPozicijaX)*(timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);
          float y_pozicija = pocetnaPozicijaY+(krajnjaPozicijaY-pocetnaPozicijaY)*(timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);
          prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
          prikazPoena[i].transform.localPosition = new Vector3(x_pozicija,y_pozicija,1);
          // Star emission: once the elapsed time reaches the randomized pause, the counter resets,
          // a new pause is drawn and the next slot in this item's block is filled at the label's
          // current position.
          if(timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]){
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f,0.1f)+MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
            indexRednogBrojaZvezdice[i]++;
            // ako se ikad dodje na indeks veci od 49 preskaci
            if(indexRednogBrojaZvezdice[i] <= 49){
              scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]] = 0.3f+UnityEngine.Random.Range(0.0f,0.3f);
              animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]] = true;
              aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]] = x_pozicija+UnityEngine.Random.Range(-20.0f,20.0f);
              aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]] = y_pozicija+UnityEngine.Random.Range(-20.0f,0.0f);
              ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]] = 1f;
              prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]].SetActive(true);
              prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],1);
              prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],1);
            }
          }
        }
      }
    }
    // Stays true while any points label is still flying.
    animiranjePoena = false;
    for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
      if(animacijaUTokuPoeni[i]){animiranjePoena = true;}
    }
  }

  /// <summary>
  /// Per frame for all 3000 star slots: each active star lives 2 seconds, fading and sinking, then
  /// is hidden.
  /// </summary>
  public void AnimirajZvezdicePoena(){
    for(int i=0;i<3000;i++){
      if(animacijaUTokuZvezdicaPoen[i]){
        timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
        if(timeOfAnimationZvezdicaPoen[i] > 2f){
          timeOfAnimationZvezdicaPoen[i] = 0;
          animacijaUTokuZvezdicaPoen[i] = false;
          prikazZvezdicaPoen[i].SetActive(false);
          // Alpha is put back to 1 so a reused slot starts opaque.
          ZVEZDICA_POEN_ALPHA[i] = 1f;
        }else{
          // Linear fade from 1 to 0 over 2 s, clamped at 0; e.g. at 0.5 s alpha is 0.75 and the
          // star has sunk 5 units below where it spawned.
          ZVEZDICA_POEN_ALPHA[i] = 1f-timeOfAnimationZvezdicaPoen[i]/2f;
          if(ZVEZDICA_POEN_ALPHA[i] < 0){ZVEZDICA_POEN_ALPHA[i] = 0;}
          float x_pozicija = aktuelnaPozicijaXZvezdicaPoen[i];
          float y_pozicija = aktuelnaPozicijaYZvezdicaPoen[i]-10f*timeOfAnimationZvezdicaPoen[i];
          prikazZvezdicaPoen[i].transform.localPosition = new Vector3(x_pozicija,y_pozicija,1);
          prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[i],vrednostZumiranja*scaleZvezdicaPoen[i],1);
          // Writing material.color gives the star's renderer its own material instance, so each
          // star fades separately.
          prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f,1f,1f,ZVEZDICA_POEN_ALPHA[i]);
        }
      }
    }
    animiranjeZvezdicaPoen = false;
    for(int i=0;i<3000;i++){
      if(animacijaUTokuZvezdicaPoen[i]){
        animiranjeZvezdicaPoen = true;
      }
    }
  }

  /// <summary>
  /// Stops every item, points, star and score animation at once and puts all objects back to hidden
  /// or zoomed base scale; any unfinished points are not credited here.
  /// </summary>
  public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn){
    animiranjeNadjenogPredmeta = false;
    for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
      animacija1UToku[i] = false;
      animacija2UToku[i] = false;
      timeOfAnimation1[i] = 0;
      timeOfAnimation2[i] = 0;
      predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
    }
    animiranjePoena = false;
    for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
      animacijaUTokuPoeni[i] = false;
      timeOfAnimationPoeni[i] = 0;
      prikazPoena[i].SetActive(false);
      prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
    }
    animiranjeZvezdicaPoen = false;
    for(int i=0;i<3000;i++){
      timeOfAnimationZvezdicaPoen[i] = 0f;
      animacijaUTokuZvezdicaPoen[i] = false;
      prikazZvezdicaPoen[i].SetActive(false);
    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
    }
    for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
      timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
      timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
      indexRednogBrojaZvezdice[i] = 0;
    }
    animiranjeScore = false;
    timeOfAnimationScore = 0;
    for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
      animacijaUTokuPoeni[i] = false;
      timeOfAnimationPoeni[i] = 0;
      // Font size returns to the literal 40, the same value AnimirajScore uses when a pulse ends.
      textScore.fontSize = 40;
    }
  }

  /// <summary>
  /// Restarts the score pulse from zero; AnimirajPoene calls this only when no pulse is already
  /// running.
  /// </summary>
  public void PostaviParametreZaPocetakAnimacijeScore(){
    animiranjeScore = true;
    timeOfAnimationScore = 0;
  }

  /// <summary>
  /// Half-second pulse: the font scales by 1+0.5·sin(π·t/0.5), rising from 1× to about 1.5× of
  /// SCORE_VELICINA_FONTA at t=0.25 and back down, then is set to 40.
  /// </summary>
  public void AnimirajScore(){
    if(animiranjeScore){
      timeOfAnimationScore += Time.deltaTime;
      if(timeOfAnimationScore > 0.5f){
        timeOfAnimationScore = 0;
        animiranjeScore = false;
        textScore.fontSize = 40;
      }else{
        float procenat;
        procenat = 1f + 0.5f*Mathf.Sin(3.14f*timeOfAnimationScore/0.5f);
        textScore.fontSize = (int)(procenat* SCORE_VELICINA_FONTA);
      }
    }
  }

  /// <summary>
  /// Relaxed mode shows a label and never counts down; otherwise the float remaining time shrinks
  /// each frame only while the level is not completed.
  /// </summary>
  public void SmanjujVreme(){
    if(currentPlayerTimedRelaxedMode == 1){
      textTime.text = "  RELAXED";
    }else{
      if(LevelCompleted() == false){
        currentPlayerFloatPreostaloVreme -= Time.deltaTime;
        // The whole-number copy truncates the float, and the text is built from it, so the display
        // changes once per whole unit.
        currentPlayerPreostaloVreme = (int)(currentPlayerFloatPreostaloVreme);
        // Splits the integer into two parts by UKUPAN_BROJ_PREDMETA, then each part into a tens
        // digit and a units digit by UKUPAN_BROJ_REDOVA_U_MENIJU, printed as two digits, a colon
        // and two digits.
        int minuti = currentPlayerPreostaloVreme/UKUPAN_BROJ_PREDMETA;
        int sekunde = currentPlayerPreostaloVreme%UKUPAN_BROJ_PREDMETA;
        int jediniceSekundi = sekunde%UKUPAN_BROJ_REDOVA_U_MENIJU;
        int desetineSekundi = sekunde/UKUPAN_BROJ_REDOVA_U_MENIJU;
        int jediniceMinuta = minuti%UKUPAN_BROJ_REDOVA_U_MENIJU;
        int desetineMinuta = minuti/UKUPAN_BROJ_REDOVA_U_MENIJU;
        textTime.text = "Time:   "+Convert.ToString(desetineMinuta)+Convert.ToString(jediniceMinuta)+":"+Convert.ToString(desetineSekundi)+Convert.ToString(jediniceSekundi);
      }
    }
  }

  /// <summary>
  /// Starts a butterfly flight and zeroes the wait counter, so the next flight is timed from now.
  /// </summary>
  public void PostaviPocetneVrednostiZaZanimacijuLeptir(){
    int randomBroj;
    // Random.Range with int bounds gives 0 to 99, so variant 1 (zanimacijaLeptir, right to left
    // from 1300 to -1300) is chosen when the roll is below MAX_BROJ_ZVEZDICA_PO_POENU and variant
    // 2 (zanimacijaLeptirBlue, left to right) otherwise.
    randomBroj = UnityEngine.Random.Range(0,100);
    zanimacijaUTokuLeptir = true;
    timeOfAnimationZanimacijeLeptir = 0;
    protekloVremeOdPrethodneZanimacijeLeptir = 0;
    scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;

    if(randomBroj < MAX_BROJ_ZVEZDICA_PO_POENU){
      redniBrojZanimacijeLeptir = 1;
      protekloVremeNakonPromeneSmeraLeptira = 0;
      pocetnaPozicijaXZanimacijeLeptir = 1300f;
      pocetnaPozicijaYZanimacijeLeptir = 0f;
      trenutnaPozicijaXZanimacijeLeptir = 1300f;
      trenutnaPozicijaYZanimacijeLeptir = 0f;
      krajnjaPozicijaXZanimacijeLeptir = -1300f;
      krajnjaPozicijaYZanimacijeLeptir = 0f;
      zanimacijaLeptir.SetActive(true);
      zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
      zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1);
    }
    if(randomBroj >= MAX_BROJ_ZVEZDICA_PO_POENU){
      redniBrojZanimacijeLeptir = 2;
      protekloVremeNakonPromeneSmeraLeptira = 0;
      pocetnaPozicijaXZanimacijeLeptir = -1300f;
      pocetnaPozicijaYZanimacijeLeptir = 0f;
      trenutnaPozicijaXZanimacijeLeptir = -1300f;
      trenutnaPozicijaYZanimacijeLeptir = 0f;
      krajnjaPozicijaXZanimacijeLeptir = 1300f;
      zanimacijaLeptirBlue.SetActive(true);
      zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
      zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1);
    }
  }

  /// <summary>
  /// Accumulates time since the last flight and starts a new one once
  /// vremeNakonKogaSePojavljujeZanimacijaLeptir is reached.
  /// </summary>
  public void PuniZanimacijuLeptir(){
    protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
    if(protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir){
      PostaviPocetneVrednostiZaZanimacijuLeptir();
      zanimacijaUTokuLeptir = true;
    }
  }

  /// <summary>
  /// Scale is recomputed every frame so a zoom change during the flight applies right away.
  /// </summary>
  public void AnimirajZanimacijuLeptir(){
    scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;
    if(zanimacijaUTokuLeptir){
      if(redniBrojZanimacijeLeptir == 1){
        timeOfAnimationZanimacijeLeptir += Time.deltaTime;
        protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
        // Every 0.3 s the current height becomes the new start and a new target is drawn at -40
        // plus a random 0 to MAX_PROMENA_VISINE_LETA_LEPTIRA from it, giving a wandering path.
        if(protekloVremeNakonPromeneSmeraLeptira >= 0.3f){
          pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
          krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir+(-40f+1f*UnityEngine.Random.Range(0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
          protekloVremeNakonPromeneSmeraLeptira = 0;
        }
        // X runs linearly over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR; Y eases toward the
        // current target over each 0.3 s leg.
        trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir+(krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*(timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
        trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir+(krajnjaPozicijaYZanimacijeLeptir-pocetnaPozicijaYZanimacijeLeptir)*(protekloVremeNakonPromeneSmeraLeptira/0.3f);
        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1);
        // At the end of the flight the sprite is hidden and
        // InicijalizujPromenljiveZaZanimacijuLeptir is called.
        if(timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR){
          zanimacijaUTokuLeptir = false;
          timeOfAnimationZanimacijeLeptir = 0;
          zanimacijaLeptir.SetActive(false);
          InicijalizujPromenljiveZaZanimacijuLeptir();
        }
      }
      // Same motion as variant 1 but applied to the blue butterfly object.
      if(redniBrojZanimacijeLeptir == 2){
        timeOfAnimationZanimacijeLeptir += Time.deltaTime;
        protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
        if(protekloVremeNakonPromeneSmeraLeptira >= 0.3f){
          pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
          krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir+(-40f+1f*UnityEngine.Random.Range(0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
          protekloVremeNakonPromeneSmeraLeptira = 0;
        }
        trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir+(krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*(timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
        trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir+(krajnjaPozicijaYZanimacijeLeptir-pocetnaPozicijaYZanimacijeLeptir)*(protekloVremeNakonPromeneSmeraLeptira/0.3f);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1);
        if(timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR){
          zanimacijaUTokuLeptir = false;
          timeOfAnimationZanimacijeLeptir = 0;
          zanimacijaLeptirBlue.SetActive(false);
          InicijalizujPromenljiveZaZanimacijuLeptir();
        }
      }
    }
  }

  /// <summary>
  /// InicijalizujPromenljiveZaZanimacijuLeptir runs first, so both butterflies are hidden and
  /// placed at the position and scale fields as they stand after that call.
  /// </summary>
  public void NasilnoOkoncajZanimacijuLeptir(){
    InicijalizujPromenljiveZaZanimacijuLeptir();
    zanimacijaLeptir.SetActive(false);
    zanimacijaLeptirBlue.SetActive(false);
    zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
    zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
    zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1);
    zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1);
  }

  /// <summary>
  /// The hint button stays hidden while it recharges and appears once the timer reaches
  /// UKUPNO_VREME_PUNJENJA_HINT.
  /// </summary>
  public void PuniHint(){
    trenutnoVremePunjenjaHint += Time.deltaTime;
    if(trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT){
      hintHint.SetActive(false);
    }else{
      hintHint.SetActive(true);
    }
    // The timer is clamped at the full time so the fill ratio never goes above 1.
    if(trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT){
      trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
    }
    // Fill is the charged fraction, 0 to 1; e.g. halfway through the charge time the button image
    // is half filled.
    buttonZaHint.image.fillAmount = trenutnoVremePunjenjaHint/UKUPNO_VREME_PUNJENJA_HINT;
  }
}
