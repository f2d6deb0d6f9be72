/*
 * Runs the per-frame feedback for one level: button hover sprites, click routing, the found-item
 * animation, flying point labels with trailing stars, the score pulse, the countdown text, a
 * butterfly flight and the hint charge bar. A found item passes through a chain of stages:
 * PostaviParametreZaPocetakAnimacije starts a grow phase, AnimirajNadjenePredmete moves it to a
 * spin-and-shrink phase and then hides it, PostaviParametreZaPocetakAnimacijePoena launches a
 * point label, and AnimirajPoene adds the points and starts AnimirajScore. Each stage keeps
 * per-item flags and timers in shared arrays indexed by item number, and the Animiraj methods
 * advance them by Time.deltaTime, so they must be called each frame. The forced-reset method
 * clears all of these stages at once.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level13 : MonoBehaviour {
	
	//menjanje mustri:
	public void MouseNotOver() {
		// The zoom sprite array holds two sprites per zoom state: 0 and 1 while zoom is off, 2 and
		// 3 while it is on, the second of each pair being the hover look.
		int mustra_za_zoomIn = 0;
		if (zumiranjeUkljuceno) {
			mustra_za_zoomIn = 2;	
		}
		
		backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer> ().sprite;
		zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [mustra_za_zoomIn].GetComponent<SpriteRenderer> ().sprite;
		hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer> ().sprite;
	}
	/// <summary>
	/// Returns true only when dugme is the zoom button; it then shows the hover sprite (base + 1)
	/// for the current zoom state and resets the other two buttons to their normal sprites, and
	/// otherwise changes nothing.
	/// </summary>
	public bool MouseOverZoomIn(GameObject dugme) {
		int mustra_za_zoomIn = 0;
		if (zumiranjeUkljuceno) {
			mustra_za_zoomIn = 2;
		}
		bool vratiMiRezultat=false;
		
		if (zoomIn == dugme) {
			zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [mustra_za_zoomIn+1].GetComponent<SpriteRenderer> ().sprite;
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer> ().sprite;
			hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer> ().sprite;
			vratiMiRezultat = true;
		}
		return vratiMiRezultat;
	}
	
	public void MouseNotOverZoomIn() {
		int mustra_za_zoomIn = 0;
		if (zumiranjeUkljuceno) {
			mustra_za_zoomIn = 2;	
		}
		backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer> ().sprite;
		zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [mustra_za_zoomIn].GetComponent<SpriteRenderer> ().sprite;
		hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [0].GetComponent<SpriteRenderer> ().sprite;
	}
	
	//vracanje rednog broja potrazenog predmeta, ukoliko je trazeni predmet pronadjen :
	public int PritisnutoDugme(GameObject objekat) {
		// -10 means nothing usable was clicked; 101, 109 and 102 stand for hint, back and zoom.
		// The checks run in order and each match overwrites the result, so an item match, checked
		// last, wins.
		int rezultat = -10;
		
		
		if (hintHint == objekat) {
			// The hint code is returned only when DaLiPostojiHintUProstoriji reports a hint for
			// this room; otherwise the click stays at -10.
			if (DaLiPostojiHintUProstoriji()) {
				rezultat = 101;
			}
		}
		if (backToMainMenu == objekat) {
			rezultat = 109;
		}
		if (zoomIn == objekat) {
			rezultat = 102;
		}
		
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (predmeti [i] == objekat) {
				//ali samo u tom slucaju ako se taj datiIndex trazi:
				if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
					// An item counts only if it is on this player's sought list and not yet found,
					// so clicking an already found or unlisted item returns -10.
					if (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
						rezultat = i;
					}
				}	
			}
		}
	
		return rezultat;
	}
	//////////////////////////////////
	/////////Stampanje / Animiranje 
	
	public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn) {
		// Marking the item found here, before any animation runs, keeps PritisnutoDugme from
		// returning it again on a later click.
		currentPlayerDaLiJeNadjenDatiPredmet [i] = 1;
		int pozicija = -1;
		// pozicija becomes the item's position among the sought items only, which is its
		// row in ispisPredmeta. For example, with sought flags 1,0,1,1 and i = 3, three flags are
		// counted, so the row is 2.
		for (int k=0; k<=i; k++) {
			if (currentPlayerDaLiSeTraziDatiPredmet [k] == 1) {
				pozicija++;		
			}
		}		
		
		// With the cheat on, the item's list entry turns opaque red and its cheat circle is
		// hidden; otherwise the entry is made fully transparent.
		if (cheatOn) {
			ispisPredmeta [pozicija].color = new Color(1f,0f,0f,1f);
			krugZaVaranje[i].SetActive(false);
		} else {
			ispisPredmeta [pozicija].color = new Color(0f,0f,0f,0f);
		}
		animiranjeNadjenogPredmeta = true;		
		animacija1UToku [i] = true;
		timeOfAnimation1 [i] = 0;
		
		// The item starts the grow phase from its normal size for the current zoom.
		predmeti [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
	}
	
	
	
	/// <summary>
	/// Must run every frame; each item is in at most one of the two phases because phase 1 hands
	/// over to phase 2 by clearing its own flag.
	/// </summary>
	public void AnimirajNadjenePredmete() {		
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (animacija1UToku[i]==true || animacija2UToku[i]==true) {
				// Animating items are drawn at sorting order 100 so they appear above the others,
				// which fall back to their index as order.
				predmeti [i].GetComponent<Renderer> ().sortingOrder = 100;
			} else {
				predmeti [i].GetComponent<Renderer> ().sortingOrder = i;
			}
			
			if (animacija1UToku [i] == true) {
				timeOfAnimation1[i] += Time.deltaTime;
				
				
				// At the end of phase 1 the item is set to its normal size and phase 2 begins;
				// since the phase 2 block below runs in the same frame, that size is overwritten
				// at once.
				if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1) {
					timeOfAnimation1 [i] = 0;										
					animacija1UToku [i] = false;					
					animacija2UToku [i] = true;
					timeOfAnimation2[i] = 0;					
					float ScaleX = 1f * vrednostZumiranja;
					float ScaleY = 1f * vrednostZumiranja;				
					float ScaleZ = 1f;					
					predmeti[i].transform.localScale = new Vector3(ScaleX, ScaleY, ScaleZ);	
				} else {
					// Scale grows linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1 over the
					// phase; with a percent of 0.5, halfway through gives 1.25, multiplied by the
					// zoom value.
					float ScaleX=(1f+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1 [i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranja;
					float ScaleY=(1f+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1 [i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranja;
					float ScaleZ=1f;
					predmeti[i].transform.localScale = new Vector3(ScaleX, ScaleY, ScaleZ);
				}
				
			}
			
			if (animacija2UToku[i]==true) {						
				timeOfAnimation2[i] += Time.deltaTime;
				if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2) {					
					timeOfAnimation2[i] = 0;										
					animacija2UToku [i] = false;					
					timeOfAnimation1 [i] = 0;					
					predmeti[i].SetActive(false);	
					predmeti [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
					// Only after the item has vanished does the point label animation start for
					// it.
					PostaviParametreZaPocetakAnimacijePoena (i);
				} else {
					float ScaleX;
					float ScaleY;
					float ScaleZ=1f;
					
					// Phase 2 starts at the enlarged size phase 1 reached and shrinks linearly to
					// zero by UKUPNO_VREME_ANIMIRANJA_2.
					float Scale=(1f+PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
					ScaleX=Scale-Scale*timeOfAnimation2 [i]/UKUPNO_VREME_ANIMIRANJA_2;
					ScaleY=Scale-Scale*timeOfAnimation2 [i]/UKUPNO_VREME_ANIMIRANJA_2;
					predmeti[i].transform.localScale = new Vector3(ScaleX, ScaleY, ScaleZ);
					
					// The item spins at 1500 degrees per second while it shrinks.
					float rotate=timeOfAnimation2 [i]*1500f;
					predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, rotate);					
				}				
			}
		}
				
		// The overall flag is recomputed from scratch so it is true only while some item is still
		// in phase 1 or 2.
		animiranjeNadjenogPredmeta = false;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (animacija1UToku[i]==true) {animiranjeNadjenogPredmeta = true;}
			if (animacija2UToku[i]==true) {animiranjeNadjenogPredmeta = true;}
		}
	}
	
	/// <summary>
	/// Each item owns a block of MAX_BROJ_ZVEZDICA_PO_POENU star slots starting at
	/// MAX_BROJ_ZVEZDICA_PO_POENU * i; this places the first star, at slot offset 0, right at the
	/// label.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijePoena(int i) {
		animiranjePoena = true;
		animiranjeZvezdicaPoen = true;
		
		animacijaUTokuPoeni[i]=true;
		timeOfAnimationPoeni[i]=0f;
		prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		prikazPoena[i].SetActive(true);	
		
		animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i]=true;
		timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i]=0;
		// The pause before the next star is
		// MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN plus a random 0 to 0.1 seconds.
		timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f,0.1f)+MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
		timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i]=0;
		indexRednogBrojaZvezdice[i]=0;
		// Star size is random between 0.3 and 0.6, and the star is offset by up to 20 units
		// sideways and up to 20 units below the label.
		scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]]=0.3f+UnityEngine.Random.Range(0f,0.3f);
		aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]] = aktuelnaPozicijaXPoen[i]+UnityEngine.Random.Range(-20f,20f);
		aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]] = aktuelnaPozicijaYPoen[i]+UnityEngine.Random.Range(-20f,0f);
		ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]]=1f;
		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]].SetActive(true);
		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]].transform.localPosition = 
			new Vector3(	aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],
			            	aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],
			            	1);
		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]].transform.localScale = 
			new Vector3(	vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],
			            	vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],
			            	1);	
	}
	
	/// <summary>
	/// Adds the points of every item still in any animation stage, since such items have not yet
	/// reached the point where AnimirajPoene credits them. The forced reset clears those flags
	/// without adding points, so this has to run before it for those points to count.
	/// </summary>
	public void DodeliNedodeljenePoene() {
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (animacijaUTokuPoeni[i]==true || animacija1UToku[i]==true || animacija2UToku[i]==true) {
				currentPlayerBrojPoena += brojPoenaPredmeta[i];
			}
		}
	}
	
	public void AnimirajPoene() {

		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			
			if (animacijaUTokuPoeni[i]==true) {
				prikazPoena[i].GetComponent<Renderer> ().sortingOrder = 100;
			} else {
				prikazPoena[i].GetComponent<Renderer> ().sortingOrder = i;
			}
			
			if (animacijaUTokuPoeni[i] == true) {
								
				timeOfAnimationPoeni[i] += Time.deltaTime;
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
				// When the label's time runs out it is hidden, its points are added to the score
				// text, and a score pulse starts unless one is already running.
				if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i]) {					
					timeOfAnimationPoeni[i] = 0;										
					animacijaUTokuPoeni [i] = false;					

					prikazPoena[i].SetActive(false);					
					currentPlayerBrojPoena+= brojPoenaPredmeta[i];
					textScore.text = Convert.ToString(currentPlayerBrojPoena);
					
					if (animiranjeScore==false) {
						PostaviParametreZaPocetakAnimacijeScore();
					}

				} else {
					//pocetna kordinata X i Y:					
					float pocetna_kordinataX=aktuelnaPozicijaXPoen[i];
					// The label travels in a straight line from its start position to the fixed
					// point (-647, 534); halfway through its time, x is start + (-647 - start) *
					// 0.5.
					float krajnja_kordinataX=-647f;
					float pocetna_kordinataY=aktuelnaPozicijaYPoen[i];
					float krajnja_kordinataY=534f;
					
					float proteklo_vreme=timeOfAnimationPoeni[i];
					float konacno_vreme=vremeAnimiranjaPoena[i];
					
					float trenutna_kordinataX = pocetna_kordinataX + (	(krajnja_kordinataX - pocetna_kordinataX) *	(proteklo_vreme/konacno_vreme)	);
					float trenutna_kordinataY = pocetna_kordinataY + (	(krajnja_kordinataY - pocetna_kordinataY) *	(proteklo_vreme/konacno_vreme)	);
					
					float vrednosti_uvecanja=vrednostZumiranja*1f;					
					prikazPoena[i].transform.localScale = new Vector3(vrednosti_uvecanja, vrednosti_uvecanja, 1);
					prikazPoena[i].transform.localPosition = new Vector3(trenutna_kordinataX, trenutna_kordinataY, 1);
					
					
					
					// A new star is dropped at the label's current position each time the random
					// pause has elapsed.
					if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i]) {
						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0f;
						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f,0.1f)+MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
						indexRednogBrojaZvezdice[i]++;
						// Star offsets go only up to 49 within an item's block; past that no more
						// stars are placed and the loop moves to the next item.
						if (indexRednogBrojaZvezdice[i] > 49) continue;
						
						scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]]=0.3f+UnityEngine.Random.Range(0f,0.3f);
						animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]] = true;
						aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]] = trenutna_kordinataX+UnityEngine.Random.Range(-20f,20f);
						aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]] = trenutna_kordinataY+UnityEngine.Random.Range(-20f,0f);
						ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]]=1f;
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]].SetActive(true);						
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]].transform.localPosition = 
							new Vector3(	aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],
							            	aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],
							            	1);
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]].transform.localScale = 
							new Vector3(	vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],
							            	vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+indexRednogBrojaZvezdice[i]],
							            	1);	
					}
				}				
			}						
		}
		
		
		
		animiranjePoena = false;		
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (animacijaUTokuPoeni[i]==true) {animiranjePoena=true;}
		}
		
	}
	
	/// <summary>
	/// Walks all 3000 star slots, so the slot blocks used above must fit inside that count.
	/// </summary>
	public void AnimirajZvezdicePoena() {
		for (int i=0; i<3000; i++) {
			if (animacijaUTokuZvezdicaPoen[i]==true) {
				timeOfAnimationZvezdicaPoen[i]+=Time.deltaTime;
				
				if (timeOfAnimationZvezdicaPoen[i] > 2f) {					
					timeOfAnimationZvezdicaPoen[i] = 0f;										
					animacijaUTokuZvezdicaPoen [i] = false;					

					prikazZvezdicaPoen[i].SetActive(false);		
					ZVEZDICA_POEN_ALPHA[i] = 1f;
				} else {
					// A star fades linearly from full alpha to 0 over its 2 second life and sinks
					// 10 units per second; at 1 second its alpha is 0.5 and it sits 10 units
					// lower.
					ZVEZDICA_POEN_ALPHA[i]=1f-(timeOfAnimationZvezdicaPoen[i]/2f);
					if (ZVEZDICA_POEN_ALPHA[i] < 0f) ZVEZDICA_POEN_ALPHA[i]=0f;
					
					float pocetna_kordinataX=aktuelnaPozicijaXZvezdicaPoen[i];					
					float proteklo_vreme=timeOfAnimationZvezdicaPoen[i];
					
					float trenutna_kordinataX = pocetna_kordinataX;
					float trenutna_kordinataY = aktuelnaPozicijaYZvezdicaPoen[i]-10*proteklo_vreme;
					
					prikazZvezdicaPoen[i].transform.localPosition = new Vector3(trenutna_kordinataX, trenutna_kordinataY, 1f);
					prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[i], vrednostZumiranja*scaleZvezdicaPoen[i], 1f);
					prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);
				}				
			}						
		}				
		animiranjeZvezdicaPoen = false;		
		for (int i=0; i<3000; i++) {
			if (animacijaUTokuZvezdicaPoen[i]==true) {animiranjeZvezdicaPoen=true;}
		}
	}
	
	/// <summary>
	/// Stops every item, label, star and score animation and restores normal sizes. It does not
	/// change found flags, does not show hidden items again, and adds no points.
	/// </summary>
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn) {
		
		animiranjeNadjenogPredmeta=false;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			animacija1UToku[i]=false;
			animacija2UToku[i]=false;
			timeOfAnimation1[i]=0f;
			timeOfAnimation2[i]=0f;			
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		
		animiranjePoena=false;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni[i]=false;
			timeOfAnimationPoeni[i]=0f;
			prikazPoena[i].SetActive(false);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		
		animiranjeZvezdicaPoen=false;
		// All 3000 star objects are hidden and rescaled, not only those in use.
		for (int i=0; i<3000; i++) {
			timeOfAnimationZvezdicaPoen[i]=0f;
			animacijaUTokuZvezdicaPoen[i]=false;
			prikazZvezdicaPoen[i].SetActive(false);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i]=0f;
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]=0f;
			indexRednogBrojaZvezdice[i]=0;
		}
		
		animiranjeScore=false;
		timeOfAnimationScore=0f;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni[i]=false;
			timeOfAnimationPoeni[i]=0f;
			textScore.fontSize = 40; 
		}
		
	}
	
	
	/////////Score
	
	/////Animacija score-a:	
	public void PostaviParametreZaPocetakAnimacijeScore() {
		animiranjeScore = true;
		timeOfAnimationScore = 0;
	}
	
	/// <summary>
	/// The pulse lasts 0.5 seconds: the factor 1 + 0.5 * sin(3.14 * t / 0.5) rises from 1 to about
	/// 1.5 at t = 0.25 and falls back near 1 at t = 0.5.
	/// </summary>
	public void AnimirajScore() {
		
		if (animiranjeScore) {
			timeOfAnimationScore+= Time.deltaTime;
			if (timeOfAnimationScore > 0.5f) {					
				timeOfAnimationScore = 0;										
				animiranjeScore = false;
				// When the pulse ends the font size is set to 40 rather than derived from
				// SCORE_VELICINA_FONTA.
				textScore.fontSize = 40; 						
			} else {
				float koeficijentUvecanja=1f+(0.5f)*( 	    	  (Mathf.Sin( (3.14f*timeOfAnimationScore)/0.5f)) 	  );
	
				textScore.fontSize = (int)(koeficijentUvecanja* SCORE_VELICINA_FONTA); 
			}				
		}
	}
	
	/////////Time:
	
	public void SmanjujVreme() {
		// A value of 1 means relaxed mode, where no time is counted and only a label is shown.
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = "  RELAXED";
		} else {
			// The clock stops once the level is completed, leaving the last shown time on screen.
			if (!LevelCompleted ()) {
				currentPlayerFloatPreostaloVreme -= Time.deltaTime;			
				// The remaining float time is truncated to whole units and split into four digits
				// with UKUPAN_BROJ_PREDMETA and UKUPAN_BROJ_REDOVA_U_MENIJU as divisors, shown as
				// two digit pairs with a colon between them.
				currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;				
				int minuti = currentPlayerPreostaloVreme/UKUPAN_BROJ_PREDMETA;
				int sekunde = currentPlayerPreostaloVreme%UKUPAN_BROJ_PREDMETA;						
				
				int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
				int desetkaSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;				
				int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
				int desetkaMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
								
				textTime.text = "Time:   "+Convert.ToString(desetkaMinuta)+Convert.ToString(jediniceMinuta)+":"+Convert.ToString(desetkaSekundi)+Convert.ToString(jediniceSekundi);
			}
		}	
	}
	
	
	//////ZANIMACIJE
	
	//////Leptiiiiiiiiiiiir
	
	public void PostaviPocetneVrednostiZaZanimacijuLeptir() {
		// Range(0,100) on integers gives 0 to 99, and the two branches below test opposite sides
		// of one threshold, so exactly one flight is set up.
		int randomBroj0do99 = UnityEngine.Random.Range(0,100);
		zanimacijaUTokuLeptir=true;
		timeOfAnimationZanimacijeLeptir = 0f;
		protekloVremeOdPrethodneZanimacijeLeptir = 0f;
		scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;
		if (randomBroj0do99 < MAX_BROJ_ZVEZDICA_PO_POENU) {
			redniBrojZanimacijeLeptir = 1;
			protekloVremeNakonPromeneSmeraLeptira = 0f;
			// In the first flight the default butterfly crosses from x = 1300 to x = -1300 along y
			// = 0.
			pocetnaPozicijaXZanimacijeLeptir = 1300;
			pocetnaPozicijaYZanimacijeLeptir = 0;
			trenutnaPozicijaXZanimacijeLeptir = 1300;
			trenutnaPozicijaYZanimacijeLeptir = 0;
			krajnjaPozicijaXZanimacijeLeptir = -1300;
			krajnjaPozicijaYZanimacijeLeptir = 0;
			zanimacijaLeptir.SetActive(true);
			zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir, 0);
			zanimacijaLeptir.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1);
		}
		if (randomBroj0do99 >= MAX_BROJ_ZVEZDICA_PO_POENU) {
			redniBrojZanimacijeLeptir = 2;
			protekloVremeNakonPromeneSmeraLeptira = 0f;
			// In the second flight the blue butterfly crosses the other way, from x = -1300 to x =
			// 1300.
			pocetnaPozicijaXZanimacijeLeptir = -1300;
			pocetnaPozicijaYZanimacijeLeptir = 0;
			trenutnaPozicijaXZanimacijeLeptir = -1300;
			trenutnaPozicijaYZanimacijeLeptir = 0;
			krajnjaPozicijaXZanimacijeLeptir = 1300;
			zanimacijaLeptirBlue.SetActive(true);
			zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir, 0);
			zanimacijaLeptirBlue.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1);
		}
	}
	
	public void PuniZanimacijuLeptir() {
		// Because starting a flight resets this timer to 0, a new flight begins once per
		// vremeNakonKogaSePojavljujeZanimacijaLeptir seconds.
		protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
		if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir) {
			PostaviPocetneVrednostiZaZanimacijuLeptir();
			zanimacijaUTokuLeptir=true;
		}
	}
	
	public void AnimirajZanimacijuLeptir() {
		// Scale is recomputed each frame so the butterfly follows zoom changes during its flight.
		scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;
		if (zanimacijaUTokuLeptir) {
			if (redniBrojZanimacijeLeptir == 1) {
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;			
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				
				// Every 0.3 seconds a new vertical target is picked relative to the current
				// height, shifted by -40 plus a random 0 to MAX_PROMENA_VISINE_LETA_LEPTIRA; if
				// that maximum were 80, each step would move between 40 down and 40 up.
				if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f) {
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir+(-40+1*(UnityEngine.Random.Range(0f,MAX_PROMENA_VISINE_LETA_LEPTIRA)));
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}
				
				// Horizontal position moves linearly over the whole flight time, while vertical
				// position moves linearly within the current 0.3 second step.
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir)*( timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR );
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir)*( protekloVremeNakonPromeneSmeraLeptira/0.3f );
				
				zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir, 0);
				zanimacijaLeptir.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1);
				
				// When the flight time is used up, the butterfly is hidden and
				// InicijalizujPromenljiveZaZanimacijuLeptir is called.
				if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0f;
					zanimacijaLeptir.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
			// Same steps as the first flight, applied to the blue butterfly object.
			if (redniBrojZanimacijeLeptir == 2) {
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;			
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				
				if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f) {
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir+(-40+1*(UnityEngine.Random.Range(0f,MAX_PROMENA_VISINE_LETA_LEPTIRA)));
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}
				
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir)*( timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR );
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir)*( protekloVremeNakonPromeneSmeraLeptira/0.3f );
				
				zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir, 0);
				zanimacijaLeptirBlue.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1);
				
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
	/// Hides both butterflies and moves and scales them using whatever position and scale values
	/// are left after InicijalizujPromenljiveZaZanimacijuLeptir runs.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir () {
		InicijalizujPromenljiveZaZanimacijuLeptir();
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir, 0);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir, 0);
		zanimacijaLeptir.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1);
		zanimacijaLeptirBlue.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1);
	}
	
	////Hint hint:
	
	public void PuniHint() {		
		// The hint button stays hidden while the charge time is below UKUPNO_VREME_PUNJENJA_HINT
		// and appears once it reaches it.
		trenutnoVremePunjenjaHint+=Time.deltaTime;
		if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT) {
			hintHint.SetActive(false);
		} else {
			hintHint.SetActive(true);
		}			
		// Clamping the time to the total keeps the fill at most 1; with a total of 30, 15 seconds
		// of charging gives a fill of 0.5.
		if (trenutnoVremePunjenjaHint>UKUPNO_VREME_PUNJENJA_HINT) {
			trenutnoVremePunjenjaHint=UKUPNO_VREME_PUNJENJA_HINT;
		}
		float FillAmount = trenutnoVremePunjenjaHint/UKUPNO_VREME_PUNJENJA_HINT;
		buttonZaHint.image.fillAmount = FillAmount;		
	}
}
