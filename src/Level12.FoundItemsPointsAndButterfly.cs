/*
 * Runs the per-frame feedback of a hidden-object level: button hover sprites, click
 * classification, the found-item animation chain, the score pulse, the countdown clock, a
 * butterfly flyby and the hint refill bar. A found item passes through a fixed chain:
 * PostaviParametreZaPocetakAnimacije starts a grow phase, AnimirajNadjenePredmete turns it into a
 * shrinking spin, then hides it and calls PostaviParametreZaPocetakAnimacijePoena. AnimirajPoene
 * then flies the points label while dropping stars, and on arrival adds the points and starts the
 * score pulse. Every Animiraj method advances by Time.deltaTime, so each must run once per frame,
 * and each rebuilds its summary flag from the per-item arrays at its end. The Nasilno methods put
 * all of this shared state back to idle at once when the sequence is cut short.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public partial class Level12: MonoBehaviour {
/// <summary>
/// Restores all three buttons to their idle sprites. mustraZoomIn holds idle/hovered pairs, with
/// slots 0-1 used while zoom is off and 2-3 while zumiranjeUkljuceno is true, so the idle index is
/// 0 or 2.
/// </summary>
public void MouseNotOver(){int indexZaSpriteZaZoomIn=0;if (zumiranjeUkljuceno) indexZaSpriteZaZoomIn = 2;backToMainMenu.GetComponent<SpriteRenderer>().sprite=mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;// INDEX_MUSTRA_BACK_TO_MAIN_SCENE OD 0 DO 1
		zoomIn.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[indexZaSpriteZaZoomIn].GetComponent<SpriteRenderer>().sprite;// INDEX_MUSTRA_ZOOM_IN OD 0 DO 3
		hintHint.GetComponent<SpriteRenderer>().sprite=mustraHint[0].GetComponent<SpriteRenderer>().sprite;}// INDEX_MUSTRA_HINT OD 0 DO 1

	/// <summary>
	/// Returns true only when dugme is the zoom button. Then it shows the hovered zoom sprite at
	/// base+1, which is slot 1 with zoom off or 3 with zoom on, and resets the other two buttons.
	/// When it returns false, no sprite is touched.
	/// </summary>
	public bool MouseOverZoomIn(GameObject dugme){bool vratiVrednost; int indexZaSpriteZaZoomIn=0;if (zumiranjeUkljuceno) indexZaSpriteZaZoomIn = 2;// INDEX_MUSTRA_ZOOM_IN OD 0 DO 3
		vratiVrednost=false;if (zoomIn==dugme){zoomIn.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[indexZaSpriteZaZoomIn+1].GetComponent<SpriteRenderer>().sprite;backToMainMenu.GetComponent<SpriteRenderer>().sprite=mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;hintHint.GetComponent<SpriteRenderer>().sprite=mustraHint[0].GetComponent<SpriteRenderer>().sprite;vratiVrednost=true;}
		return vratiVrednost;}
	/// <summary>
	/// Has the same effect as MouseNotOver: all three buttons go back to idle, and zoom-in keeps
	/// the pair chosen by zumiranjeUkljuceno.
	/// </summary>
	public void MouseNotOverZoomIn(){int indexZaSpriteZaZoomIn=0;if (zumiranjeUkljuceno) indexZaSpriteZaZoomIn = 2;backToMainMenu.GetComponent<SpriteRenderer>().sprite=mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;// INDEX_MUSTRA_BACK_TO_MAIN_SCENE OD 0 DO 1
		zoomIn.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[indexZaSpriteZaZoomIn].GetComponent<SpriteRenderer>().sprite;// INDEX_MUSTRA_ZOOM_IN OD 0 DO 3

		hintHint.GetComponent<SpriteRenderer>().sprite=mustraHint[0].GetComponent<SpriteRenderer>().sprite;}// INDEX_MUSTRA_HINT OD 0 DO 1

	/// <summary>
	/// Returns a code: -10 for nothing usable, 101 for hint (only when DaLiPostojiHintUProstoriji
	/// is true), 109 for back, 102 for zoom, or the item index. The checks run in sequence and
	/// later matches overwrite earlier ones. An item that is not sought, or is already found,
	/// yields no index.
	/// </summary>
	public int PritisnutoDugme(GameObject objekat){int vratiVrednost;vratiVrednost=-10;
		if (hintHint==objekat){	if (DaLiPostojiHintUProstoriji()){vratiVrednost=101;}}
		if (backToMainMenu==objekat){vratiVrednost=109;}

		if (zoomIn==objekat){vratiVrednost=102;}
		// The loop does not break, so if the same object sat at several indices, the highest
		// matching index would be returned.
		for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){if ((predmeti[i]==objekat)&&(currentPlayerDaLiSeTraziDatiPredmet[i]==1)&&(currentPlayerDaLiJeNadjenDatiPredmet[i]==0)){vratiVrednost=i;}}
		return vratiVrednost;}

	/// <summary>
	/// pozicija counts the sought items among indices 0..i, minus one, giving i's row in the
	/// on-screen list. For example, sought flags [1,0,1,1] with i=3 give pozicija 2. Callers pass
	/// an i that is itself sought, as PritisnutoDugme ensures.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn){currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
		int pozicija=-1;for (int j=0,k=i;j<=k;j++){if (currentPlayerDaLiSeTraziDatiPredmet[j]==1){pozicija++;}}
		// With cheatOn the list entry turns red and the cheat circle for i is hidden. Otherwise
		// the entry gets alpha 0, which makes its text invisible.
		if (cheatOn){
		    ispisPredmeta[pozicija].GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
		    krugZaVaranje[i].SetActive(false);
		} else {
		    ispisPredmeta[pozicija].GetComponent<Text>().color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
		// Starts phase 1 from the base zoom scale. Setting animiranjeNadjenogPredmeta here lets
		// callers see the chain running before the next AnimirajNadjenePredmete pass.
		animiranjeNadjenogPredmeta = true;animacija1UToku[i] = true;timeOfAnimation1[i] = 0.0f; predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1f);}

	/// <summary>
	/// Items in either phase get sortingOrder 100 so they draw above the others, and fall back to
	/// their index otherwise. Phase 1 grows the scale linearly from 1 to
	/// 1+PROCENAT_UVECANJA_ANIMACIJA_1 times vrednostZumiranja. With a percentage of 0.5 at half
	/// time, that is 1.25 times the zoom.
	/// </summary>
	public void AnimirajNadjenePredmete(){for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
		if ((animacija1UToku[i] == true)||(animacija2UToku[i] == true)){predmeti[i].GetComponent<Renderer> ().sortingOrder = 100;} else {predmeti[i].GetComponent<Renderer> ().sortingOrder = i;}
		if (animacija1UToku[i]){timeOfAnimation1[i] += Time.deltaTime;
		// When phase 1 ends the scale snaps to 1 and phase 2 begins. The phase-2 block below runs
		// in this same pass, so it rescales the item again before the frame is drawn.
		if (timeOfAnimation1[i]>UKUPNO_VREME_ANIMIRANJA_1){timeOfAnimation1[i] = 0.0f;animacija1UToku[i] = false;animacija2UToku[i]=true;timeOfAnimation2[i]=0;float predmetScale=1.0f*vrednostZumiranja;predmeti[i].transform.localScale = new Vector3(predmetScale,predmetScale,1f);}
		        else {float predmetScale=(1.0f+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranja;predmeti[i].transform.localScale = new Vector3(predmetScale,predmetScale,1f);}}
		// Phase 2 shrinks the scale from the phase-1 peak to 0 over UKUPNO_VREME_ANIMIRANJA_2 and
		// spins the item at 1500 degrees per second. At its end the item is hidden, its scale is
		// reset, and the points animation for i starts.
		if (animacija2UToku[i]){timeOfAnimation2[i]+=Time.deltaTime;
		        if (timeOfAnimation2[i]>UKUPNO_VREME_ANIMIRANJA_2){timeOfAnimation2[i]=0.0f;animacija2UToku[i]=false;timeOfAnimation1[i]=0.0f;predmeti[i].SetActive(false); predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1f);PostaviParametreZaPocetakAnimacijePoena(i);}
		        else {float predmetScale;float scaleNajvece=(1.0f+PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranja;predmetScale=scaleNajvece-(scaleNajvece*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2);predmeti[i].transform.localScale = new Vector3(predmetScale,predmetScale,1f);float predmetRotation=(timeOfAnimation2[i])*1500f; predmeti[i].transform.localEulerAngles=new Vector3(0,0,predmetRotation);}}}
		// The summary flag is rebuilt from scratch each pass, so it turns false only after every
		// item has left both phases.
		animiranjeNadjenogPredmeta = false;for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
		if (animacija1UToku[i]){animiranjeNadjenogPredmeta = true;}
		if (animacija2UToku[i]){animiranjeNadjenogPredmeta = true;}}}

	/// <summary>
	/// Starts points label i and emits its first star. Stars for item i use slots from
	/// MAX_BROJ_ZVEZDICA_PO_POENU*i upward. Each star is offset by ±20 in x and by 0 to -20 in y
	/// from the label's start, with a scale between 0.3 and 0.6. The delay before the next star is
	/// MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN plus up to 0.1 s.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijePoena(int i){animiranjePoena = true;animiranjeZvezdicaPoen = true;
		animacijaUTokuPoeni[i]=true;timeOfAnimationPoeni[i]=0;prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1f);prikazPoena[i].SetActive(true);
		animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+0]=true;timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i]=0;timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]=UnityEngine.Random.Range(0.0f,0.1f)+MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i]=0f;indexRednogBrojaZvezdice[i]=0;scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+0]=0.3f+UnityEngine.Random.Range(0.0f,0.3f);
		aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+0]=aktuelnaPozicijaXPoen[i]+UnityEngine.Random.Range(-20.0f,20.0f);aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+0] = aktuelnaPozicijaYPoen[i]+UnityEngine.Random.Range(-20.0f,0.0f);ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i+0]=1.0f;prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+0].SetActive(true);prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+0].transform.localPosition=new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+0],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+0],1.0f);prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+0].transform.localScale=new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+0],vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+0],1.0f);}

	/// <summary>
	/// Adds the points of every item still at any stage of its chain, because points are otherwise
	/// only added when AnimirajPoene sees a label arrive. It must run before
	/// NasilnoPrekinutaAnimacija..., which clears these flags and adds nothing.
	/// </summary>
	public void DodeliNedodeljenePoene(){
		for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
		if ((animacijaUTokuPoeni[i])||(animacija1UToku[i])||(animacija2UToku[i])){currentPlayerBrojPoena+=brojPoenaPredmeta[i];}}} // dodajem poene, jer se nije sacekalo da se animacija zavrsi svojim kursom

	/// <summary>
	/// Label i moves linearly from (aktuelnaPozicijaXPoen, aktuelnaPozicijaYPoen) to (-647, 534)
	/// over vremeAnimiranjaPoena[i]. Starting at (0,0), the halfway point is (-323.5, 267).
	/// </summary>
	public void AnimirajPoene(){for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
		if (animacijaUTokuPoeni[i]){prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;} else {prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;}
		if (animacijaUTokuPoeni[i]){timeOfAnimationPoeni[i] += Time.deltaTime;timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
						// On arrival the label hides, the points are added, and the score text is
						// refreshed. The score pulse starts only if one is not already running, so
						// several arrivals close together do not restart it.
						if (timeOfAnimationPoeni[i]>vremeAnimiranjaPoena[i]){timeOfAnimationPoeni[i]=0;animacijaUTokuPoeni[i]=false;prikazPoena[i].SetActive(false); currentPlayerBrojPoena+=brojPoenaPredmeta[i];textScore.text=Convert.ToString(currentPlayerBrojPoena);if (animiranjeScore==false){PostaviParametreZaPocetakAnimacijeScore();}}
						 	else {float currentPosX = aktuelnaPozicijaXPoen[i]+(-647f-aktuelnaPozicijaXPoen[i])*(timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);float currentPosY = aktuelnaPozicijaYPoen[i]+(534f-aktuelnaPozicijaYPoen[i])*(timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);
								prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1f);prikazPoena[i].transform.localPosition = new Vector3(currentPosX,currentPosY,1f);
								// Once the elapsed time reaches the random pause, a new star
								// spawns at the label's current position and a new pause is drawn.
								// The index check stops spawning after star number 49, so at most
								// 50 stars are used per label.
								if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i]>=timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]){timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i]=0f;timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]=UnityEngine.Random.Range(0.0f,0.1f)+MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;indexRednogBrojaZvezdice[i]=indexRednogBrojaZvezdice[i]+1;if (indexRednogBrojaZvezdice[i]<=49){scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]]=0.3f+UnityEngine.Random.Range(0.0f,0.3f);animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]]=true;aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]]=currentPosX+UnityEngine.Random.Range(-20.0f,20.0f);aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]] = currentPosY+UnityEngine.Random.Range(-20.0f,0.0f);ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]]=1.0f;prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]].SetActive(true);prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]].transform.localPosition=new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],1.0f);prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]].transform.localScale=new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],1.0f);}}
								}}}
		// Stays true while any label is still flying.
		animiranjePoena = false;for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
		if (animacijaUTokuPoeni[i]){animiranjePoena = true;}}}

	/// <summary>
	/// Walks a fixed 3000 star slots, so the star arrays must hold at least that many. Each star
	/// lives 2 s: alpha falls linearly from 1 to 0 and the star drifts down 10 units per second. At
	/// t=1 it has alpha 0.5 and sits 10 below its spawn point. On expiry it is hidden and its alpha
	/// is reset to 1.
	/// </summary>
	public void AnimirajZvezdicePoena(){for (int i=0;i<3000;i++){
		if (animacijaUTokuZvezdicaPoen[i]){timeOfAnimationZvezdicaPoen[i]+=Time.deltaTime;
						if (timeOfAnimationZvezdicaPoen[i]>2f){timeOfAnimationZvezdicaPoen[i]=0.0f;animacijaUTokuZvezdicaPoen[i]=false;prikazZvezdicaPoen[i].SetActive(false); ZVEZDICA_POEN_ALPHA[i]=1.0f;}
						        else {ZVEZDICA_POEN_ALPHA[i]=1-(timeOfAnimationZvezdicaPoen[i]/2f);
								if (ZVEZDICA_POEN_ALPHA[i]<0.0f){ZVEZDICA_POEN_ALPHA[i]=0.0f;}
								float pozicijaX=aktuelnaPozicijaXZvezdicaPoen[i];
								float pozicijaY=aktuelnaPozicijaYZvezdicaPoen[i]-(10f*timeOfAnimationZvezdicaPoen[i]);
								prikazZvezdicaPoen[i].transform.localPosition = new Vector3(pozicijaX,pozicijaY,1.0f);
								prikazZvezdicaPoen[i].transform.localScale= new Vector3(vrednostZumiranja*scaleZvezdicaPoen[i],vrednostZumiranja*scaleZvezdicaPoen[i],1.0f);
								prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f,1f,1f,ZVEZDICA_POEN_ALPHA[i]);
								}}}
	// Stays true while any star slot is live.
	animiranjeZvezdicaPoen = false;for (int i=0;i<3000;i++){if (animacijaUTokuZvezdicaPoen[i]){animiranjeZvezdicaPoen = true;}}}

	/// <summary>
	/// Stops every found-item, points, star and score-pulse animation and restores base scales,
	/// without adding any points. The found flags in currentPlayerDaLiJeNadjenDatiPredmet are left
	/// as they are.
	/// </summary>
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn){
		animiranjeNadjenogPredmeta = false;for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){animacija1UToku[i] = false;animacija2UToku[i] = false;timeOfAnimation1[i] = 0.0f;timeOfAnimation2[i]=0.0f;predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1f);}
		animiranjePoena = false;for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){animacijaUTokuPoeni[i] = false;timeOfAnimationPoeni[i]=0.0f;prikazPoena[i].SetActive(false);prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1f);}
		animiranjeZvezdicaPoen = false;for (int i=0;i<3000;i++){timeOfAnimationZvezdicaPoen[i]=0f;animacijaUTokuZvezdicaPoen[i]=false;prikazZvezdicaPoen[i].SetActive(false);prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);}
		// Clears the star spawn timers and counters so a later label starts again from star 0.
		for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i]=0f;timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]=0f;indexRednogBrojaZvezdice[i]=0;}
		// The loop below writes a literal font size of 40, while AnimirajScore's normal end writes
		// SCORE_VELICINA_FONTA.
		animiranjeScore = false;timeOfAnimationScore=0.0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {animacijaUTokuPoeni[i] = false; timeOfAnimationPoeni[i] = 0.0f;
            textScore.fontSize = 40;
        }
    }

	/// <summary>
	/// Restarts the pulse timer from 0 even if a pulse is already under way.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijeScore(){animiranjeScore = true;timeOfAnimationScore=0;}

	/// <summary>
	/// The pulse is 1+0.5*sin(3.14*t/0.5) times SCORE_VELICINA_FONTA. It peaks at 1.5
	/// when t=0.25 and is back near 1 at t=0.5, after which the size returns to 40.
	/// </summary>
	public void AnimirajScore(){if (animiranjeScore){timeOfAnimationScore+=Time.deltaTime;if (timeOfAnimationScore>0.5f){timeOfAnimationScore=0f;animiranjeScore=false;  textScore.fontSize= SCORE_VELICINA_FONTA;} else {float scoreScaleFactor=1.0f+0.5f*Mathf.Sin(3.14f*timeOfAnimationScore/0.5f);textScore.fontSize= (int)(scoreScaleFactor* SCORE_VELICINA_FONTA);}}}

	/// <summary>
	/// Relaxed mode shows fixed text and never counts down. In timed mode the float clock decreases
	/// only while LevelCompleted() is false, so it freezes once the level is done. The int copy is
	/// truncated by the cast.
	/// </summary>
	public void SmanjujVreme(){if (currentPlayerTimedRelaxedMode==1){textTime.text="  RELAXED";}
						else{if (!LevelCompleted()){currentPlayerFloatPreostaloVreme=currentPlayerFloatPreostaloVreme-Time.deltaTime;currentPlayerPreostaloVreme=(int)currentPlayerFloatPreostaloVreme;
							// The truncated total is split into two displayed fields by quotient
							// and remainder by UKUPAN_BROJ_PREDMETA. Each field is then split into
							// a tens and a units digit by UKUPAN_BROJ_REDOVA_U_MENIJU before the
							// digits are concatenated.
							int minuti=currentPlayerPreostaloVreme/UKUPAN_BROJ_PREDMETA;int sekunde=currentPlayerPreostaloVreme%UKUPAN_BROJ_PREDMETA;
							int jedinicaSekunde=sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;int desetkaSekundi=sekunde/UKUPAN_BROJ_REDOVA_U_MENIJU;
							int jedinicaMinuta=minuti%UKUPAN_BROJ_REDOVA_U_MENIJU;int desetkaMinuta=minuti/UKUPAN_BROJ_REDOVA_U_MENIJU;
							textTime.text="Time:   "+Convert.ToString(desetkaMinuta)+Convert.ToString(jedinicaMinuta)+":"+Convert.ToString(desetkaSekundi)+Convert.ToString(jedinicaSekunde);}}}

	public void PostaviPocetneVrednostiZaZanimacijuLeptir(){
		int slucajniBroj=UnityEngine.Random.Range(0,100);
		// Random.Range with ints excludes 100, so slucajniBroj is 0 to 99. Values below
		// MAX_BROJ_ZVEZDICA_PO_POENU pick the butterfly flying from x=1300 to -1300.
		zanimacijaUTokuLeptir=true;timeOfAnimationZanimacijeLeptir=0f;protekloVremeOdPrethodneZanimacijeLeptir=0f;scaleLeptir=SCALE_NORMAL_LEPTIR*vrednostZumiranja;if (slucajniBroj<MAX_BROJ_ZVEZDICA_PO_POENU){
					// Variant 1 flies zanimacijaLeptir from right to left at height 0, placed and
					// scaled at its start point right away.
					redniBrojZanimacijeLeptir=1;protekloVremeNakonPromeneSmeraLeptira=0;pocetnaPozicijaXZanimacijeLeptir=1300f;pocetnaPozicijaYZanimacijeLeptir=0f; trenutnaPozicijaXZanimacijeLeptir = 1300f;
					trenutnaPozicijaYZanimacijeLeptir=0f;krajnjaPozicijaXZanimacijeLeptir=-1300f;krajnjaPozicijaYZanimacijeLeptir=0f;zanimacijaLeptir.SetActive(true);
					zanimacijaLeptir.transform.localPosition=new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);zanimacijaLeptir.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1.0f);
				}
				// This branch and the one above are complementary, so exactly one variant starts.
				// Variant 2 flies zanimacijaLeptirBlue from left to right.
				if (slucajniBroj>=MAX_BROJ_ZVEZDICA_PO_POENU){
					redniBrojZanimacijeLeptir=2;protekloVremeNakonPromeneSmeraLeptira=0;pocetnaPozicijaXZanimacijeLeptir=-1300f;pocetnaPozicijaYZanimacijeLeptir=0f;trenutnaPozicijaXZanimacijeLeptir=-1300f;trenutnaPozicijaYZanimacijeLeptir=0f;krajnjaPozicijaXZanimacijeLeptir=1300f;
					zanimacijaLeptirBlue.SetActive(true);
					zanimacijaLeptirBlue.transform.localPosition=new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);zanimacijaLeptirBlue.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1.0f);
				}}

	/// <summary>
	/// Accumulates idle time and starts a flyby once it reaches
	/// vremeNakonKogaSePojavljujeZanimacijaLeptir. The start resets the counter to 0, so the next
	/// interval is measured from this start.
	/// </summary>
	public void PuniZanimacijuLeptir(){protekloVremeOdPrethodneZanimacijeLeptir+=Time.deltaTime;if (protekloVremeOdPrethodneZanimacijeLeptir>=vremeNakonKogaSePojavljujeZanimacijaLeptir){PostaviPocetneVrednostiZaZanimacijuLeptir();zanimacijaUTokuLeptir=true;}}

	/// <summary>
	/// The scale is recomputed every frame, so a zoom change applies mid-flight. X moves linearly
	/// over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR; halfway along 1300→-1300 it is 0. Every 0.3
	/// s a new Y target is drawn, a random step between -40 and MAX_PROMENA_VISINE_LETA_LEPTIRA-40
	/// from the current Y, and Y eases to it over the next 0.3 s.
	/// </summary>
	public void AnimirajZanimacijuLeptir(){
		scaleLeptir=SCALE_NORMAL_LEPTIR*vrednostZumiranja;if (zanimacijaUTokuLeptir){if (redniBrojZanimacijeLeptir==1){
					timeOfAnimationZanimacijeLeptir+=Time.deltaTime;
					// The new segment starts at the current Y and its timer resets to 0, so the
					// path has no jump at the switch.
					protekloVremeNakonPromeneSmeraLeptira+=Time.deltaTime;if (protekloVremeNakonPromeneSmeraLeptira>=0.3f){pocetnaPozicijaYZanimacijeLeptir=trenutnaPozicijaYZanimacijeLeptir;
							krajnjaPozicijaYZanimacijeLeptir=pocetnaPozicijaYZanimacijeLeptir+(-40f+1f*UnityEngine.Random.Range(0.0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
							protekloVremeNakonPromeneSmeraLeptira=0;}
					trenutnaPozicijaXZanimacijeLeptir=pocetnaPozicijaXZanimacijeLeptir+(krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*(timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
					trenutnaPozicijaYZanimacijeLeptir=pocetnaPozicijaYZanimacijeLeptir+(krajnjaPozicijaYZanimacijeLeptir-pocetnaPozicijaYZanimacijeLeptir)*(protekloVremeNakonPromeneSmeraLeptira/0.3f);
					zanimacijaLeptir.transform.localPosition=new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);zanimacijaLeptir.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1f);
					// At the end the butterfly is hidden and the shared butterfly variables are
					// reinitialised for the next run.
					if (timeOfAnimationZanimacijeLeptir>=UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR){zanimacijaUTokuLeptir=false;timeOfAnimationZanimacijeLeptir=0;zanimacijaLeptir.SetActive(false);
						InicijalizujPromenljiveZaZanimacijuLeptir();}}
				// Mirrors variant 1 step for step, but moves the blue object.
				if (redniBrojZanimacijeLeptir==2){
					timeOfAnimationZanimacijeLeptir+=Time.deltaTime;
					protekloVremeNakonPromeneSmeraLeptira+=Time.deltaTime;
					if (protekloVremeNakonPromeneSmeraLeptira>=0.3f){pocetnaPozicijaYZanimacijeLeptir=trenutnaPozicijaYZanimacijeLeptir;
							krajnjaPozicijaYZanimacijeLeptir=pocetnaPozicijaYZanimacijeLeptir+(-40f+1f*UnityEngine.Random.Range(0.0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
							protekloVremeNakonPromeneSmeraLeptira=0;}
					trenutnaPozicijaXZanimacijeLeptir=pocetnaPozicijaXZanimacijeLeptir+(krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*(timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
					trenutnaPozicijaYZanimacijeLeptir=pocetnaPozicijaYZanimacijeLeptir+(krajnjaPozicijaYZanimacijeLeptir-pocetnaPozicijaYZanimacijeLeptir)*(protekloVremeNakonPromeneSmeraLeptira/0.3f);
					zanimacijaLeptirBlue.transform.localPosition=new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);zanimacijaLeptirBlue.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1f);
					if (timeOfAnimationZanimacijeLeptir>=UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR){zanimacijaUTokuLeptir=false;timeOfAnimationZanimacijeLeptir=0;zanimacijaLeptirBlue.SetActive(false);
						InicijalizujPromenljiveZaZanimacijuLeptir();}}}}

	/// <summary>
	/// Hides both objects whichever one was flying. Because
	/// InicijalizujPromenljiveZaZanimacijuLeptir runs first, the position and scale written here
	/// are the values that call leaves.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir(){
		InicijalizujPromenljiveZaZanimacijuLeptir();zanimacijaLeptir.SetActive(false);zanimacijaLeptirBlue.SetActive(false);zanimacijaLeptir.transform.localPosition=new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);zanimacijaLeptirBlue.transform.localPosition=new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);zanimacijaLeptir.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1.0f);zanimacijaLeptirBlue.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1.0f);
				}

	/// <summary>
	/// The hint button stays hidden until the timer reaches UKUPNO_VREME_PUNJENJA_HINT, and it
	/// shows at exact equality. The timer is capped there, so fillAmount stays at most 1. With a
	/// total of 10, after 4 s the fill is 0.4. Nothing here lowers the timer, so the bar stays full
	/// until other code does.
	/// </summary>
	public void PuniHint(){trenutnoVremePunjenjaHint+=Time.deltaTime;
		if(trenutnoVremePunjenjaHint<UKUPNO_VREME_PUNJENJA_HINT){hintHint.SetActive(false);}
		else{hintHint.SetActive(true);}
		if (trenutnoVremePunjenjaHint>UKUPNO_VREME_PUNJENJA_HINT){trenutnoVremePunjenjaHint=UKUPNO_VREME_PUNJENJA_HINT;}
		float fillAmountHint = trenutnoVremePunjenjaHint/UKUPNO_VREME_PUNJENJA_HINT;
		buttonZaHint.image.fillAmount = fillAmountHint;}}
