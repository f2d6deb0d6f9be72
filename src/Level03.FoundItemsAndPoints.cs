/*
 * Runs the found-item part of a hidden-object level: it sets up which items are sought, maps hover
 * and clicks on sprites to button codes or item indices, and drives a chain of per-frame
 * animations. A found item goes from PostaviParametreZaPocetakAnimacije through
 * AnimirajNadjenePredmete, which on finishing calls PostaviParametreZaPocetakAnimacijePoena.
 * AnimirajPoene then flies the points toward the score and drops stars that AnimirajZvezdicePoena
 * fades, and its completion adds the points and starts AnimirajScore. All these methods share
 * per-item arrays indexed by item number, star arrays laid out in blocks of
 * MAX_BROJ_ZVEZDICA_PO_POENU per item, and animiranje* flags that are true while anything runs.
 * The Animiraj* methods and SmanjujVreme step by Time.deltaTime, so they advance only when called
 * once per frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;




public partial class Level03 : MonoBehaviour 
{

/// <summary>
/// Resets the round for the active player and marks a contiguous block of items as sought, with the
/// block chosen by cheatOnSwitch.
/// </summary>
public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton (int cheatOnSwitch)
	{


	// Must run before the time label code below, which branches on currentPlayerTimedRelaxedMode.
	UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);
	

	
	//*************DEO 1 Odabir sa kojim podacima se inicijalizuje igra*
	
	textScore.fontSize = 40;
	textTime.fontSize = 40;
	
	for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
		// Point labels and star sprites start hidden at the current zoom scale, so later
		// animations begin from a known state.
		prikazPoena[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		prikazPoena[i].SetActive(false);
		}
	
	// The star pool has a fixed size of 3000 entries, split into blocks of
	// MAX_BROJ_ZVEZDICA_PO_POENU per item; AnimirajZvezdicePoena and the reset method loop over
	// the same bound.
	for(int i=0;i<3000;i++)
		{
		prikazZvezdicaPoen[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		prikazZvezdicaPoen[i].SetActive(false);
		}	
	
	currentPlayerBrojPoena=0;
	currentPlayerOsvojenBrojZvezdica=0;	
	brojZvezdica=0;
	// The float copy is what SmanjujVreme decrements each frame, and the int is truncated from it.
	currentPlayerPreostaloVreme=UKUPNO_VREME_IGRANJA_TIMED_MODE;
	currentPlayerFloatPreostaloVreme=currentPlayerPreostaloVreme;
	
	
	// Both flag arrays are cleared for every item before the sought block is set, so no flag
	// survives from a previous round.
	for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
		currentPlayerDaLiSeTraziDatiPredmet[i]=0;
		currentPlayerDaLiJeNadjenDatiPredmet[i]=0;
		}
	
	
	// Writing K for UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, cheatOnSwitch 2 marks items 2K through
	// 3K−1; the block has to stay below UKUPAN_BROJ_PREDMETA to stay inside the array.
	for(int i=cheatOnSwitch*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i<(cheatOnSwitch+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++)
		{
		currentPlayerDaLiSeTraziDatiPredmet[i]=1;
		}

	
	
	
	
	// brojac is the slot in the on-screen list; sought items fill it in ascending item order, the
	// same order PostaviParametreZaPocetakAnimacije recomputes to find an item's slot.
	int brojac=0;
	for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
		if(currentPlayerDaLiSeTraziDatiPredmet[i]==1)
			{
			ispisPredmeta[brojac].text=imenaSvihPredmeta[i];
			ispisPredmeta[brojac].transform.localPosition=new Vector3(
			TEXT_PREDMETA_KOORDINATA_X[brojac] ,TEXT_PREDMETA_KOORDINATA_Y[brojac],0);
			ispisPredmeta[brojac].transform.localScale=new Vector3(scaleIspisaPredmeta[brojac],1,1);
			// Opaque white marks an item still to be found; finding it later turns the entry red
			// or fully transparent.
			ispisPredmeta[brojac].color = new Color(1,1,1,1);
			brojac++;
			}
		}
	
	
	
	// nizIndexaDaLiSeTraziDatiPredmet maps a list slot back to an item index, e.g. if items 5, 6
	// and 7 are sought, slot 1 holds 6.
	brojac=0;
	for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
		if(currentPlayerDaLiSeTraziDatiPredmet[i]==1)
			{
			nizIndexaDaLiSeTraziDatiPredmet[brojac] = i;
			brojac++;
			}
		}


	//*************END OF DEO 1 Odabir sa kojim podacima se inicijalizuje igra*

	
	if(currentPlayerTimedRelaxedMode==1)
		{
		textTime.text="  RELAXED";
		}
	else
		{
		// Splits whole seconds into a quotient and a remainder by UKUPAN_BROJ_PREDMETA, then
		// splits each into a tens and a ones digit by UKUPAN_BROJ_REDOVA_U_MENIJU; SmanjujVreme
		// repeats this arithmetic, so both places must change together.
		int PreostalaMinuta=currentPlayerPreostaloVreme/UKUPAN_BROJ_PREDMETA;
		int PreostaliSat=currentPlayerPreostaloVreme%UKUPAN_BROJ_PREDMETA;
		int PreostalaSekundaDecimala1= PreostaliSat%UKUPAN_BROJ_REDOVA_U_MENIJU;
		int PreostalaSekundaDecimala2 = PreostaliSat/UKUPAN_BROJ_REDOVA_U_MENIJU;
		int PreostalaMinutaDecimala1=PreostalaMinuta%UKUPAN_BROJ_REDOVA_U_MENIJU;
		int PreostalaMinutaDecimala2=PreostalaMinuta/UKUPAN_BROJ_REDOVA_U_MENIJU;
		textTime.text="Time:   "+Convert.ToString(PreostalaMinutaDecimala2)+Convert.ToString(PreostalaMinutaDecimala1)+":"+Convert.ToString(PreostalaSekundaDecimala2)+Convert.ToString(PreostalaSekundaDecimala1);
		}

		

	textScore.text=Convert.ToString(currentPlayerBrojPoena);

	
	//*************DEO 2 Inicijalno rasporedjivanje predmeta po ekranu i markirranje krugovima koji se zapravo traze
	for(int i = 0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
		// Rotation is reset because the second found-item phase spins items; only unfound items
		// are shown, and after the reset above that is every item.
		predmeti[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		predmeti[i].transform.localEulerAngles=new Vector3(0,0,0);
		if(currentPlayerDaLiJeNadjenDatiPredmet[i]==0)
			{
			predmeti[i].SetActive(true);
			}
		else
			{
			predmeti[i].SetActive(false);
			}
		}
	
	// Circles appear only on items that are sought and not yet found;
	// PostaviParametreZaPocetakAnimacije hides one on a cheat find.
	for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
		if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0)
			{krugZaVaranje[i].SetActive(true);}
		else
			{krugZaVaranje[i].SetActive(false);}
		}
	//*************END OF DEO 2 Inicijalno rasporedjivanje predmeta po ekranu i markirranje krugovima koji se zapravo traze
	
	}




/// <summary>
/// Returns true when the cursor is over a clickable target, meaning a sought and unfound item or
/// one of the three buttons, and swaps button sprites to show hover; hovering one button resets the
/// other two.
/// </summary>
public bool MouseOver(GameObject objekatPodKursorom)
	{

 	// The zoom sprite array holds two pairs: index 0 or 2 is the resting sprite and the next index
 	// is its hover sprite, so with zoom on, resting is 2 and hovered is 3.
 	int zoomingClosenessIndicator=0;
	if(zumiranjeUkljuceno)
		{
		zoomingClosenessIndicator=2;
		}

	
	bool MouseOverIndikator=false;
	
	
	// Found or unsought items give false here, so they get no hover feedback.
	for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
		if(predmeti[i]==objekatPodKursorom && currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0)
			{
			MouseOverIndikator=true;
			}
		} 	



	if(backToMainMenu== objekatPodKursorom)
		{
		backToMainMenu.GetComponent<SpriteRenderer>().sprite=mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite=mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[zoomingClosenessIndicator].GetComponent<SpriteRenderer>().sprite;
		MouseOverIndikator=true;
		}	


	if(zoomIn== objekatPodKursorom)
		{
		zoomIn.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[zoomingClosenessIndicator+1].GetComponent<SpriteRenderer>().sprite;
		backToMainMenu.GetComponent<SpriteRenderer>().sprite=mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite=mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		

		MouseOverIndikator=true;
		}	


	// The hint shows its hover sprite, and counts as hovered, only once trenutnoVremePunjenjaHint
	// reaches UKUPNO_VREME_PUNJENJA_HINT; before that the other buttons are still reset, but the
	// result stays false unless an earlier check matched.
	if(hintHint== objekatPodKursorom  && DaLiPostojiHintUProstoriji()==true)
		{
		if(trenutnoVremePunjenjaHint>=UKUPNO_VREME_PUNJENJA_HINT )
			{hintHint.GetComponent<SpriteRenderer>().sprite=mustraHint[1].GetComponent<SpriteRenderer>().sprite;
			MouseOverIndikator=true;}
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite=mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[zoomingClosenessIndicator].GetComponent<SpriteRenderer>().sprite;
		}

	return MouseOverIndikator;

	}


/// <summary>
/// Restores all three buttons to their resting sprites, keeping the zoom pair that matches
/// zumiranjeUkljuceno.
/// </summary>
public void MouseNotOver()
	{
	
  	int zoomingClosenessIndicator=0;
	if(zumiranjeUkljuceno)
		{
		zoomingClosenessIndicator=2;
		}
	
	backToMainMenu.GetComponent<SpriteRenderer>().sprite=mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
	zoomIn.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[zoomingClosenessIndicator].GetComponent<SpriteRenderer>().sprite;
	hintHint.GetComponent<SpriteRenderer>().sprite=mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	
	}



/// <summary>
/// A narrower form of MouseOver that reacts only to the zoom button, leaving items, hint and back
/// button without hover effects.
/// </summary>
public bool MouseOverZoomIn(GameObject objekatPodKursorom)
	{

 	int zoomingClosenessIndicator=0;
	if(zumiranjeUkljuceno)
		{
		zoomingClosenessIndicator=2;
		}

	

	bool MouseOverIndikator=false;
	
	

	if(zoomIn== objekatPodKursorom)
		{
		zoomIn.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[zoomingClosenessIndicator+1].GetComponent<SpriteRenderer>().sprite;
		backToMainMenu.GetComponent<SpriteRenderer>().sprite=mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite=mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		

		MouseOverIndikator=true;
		}	

	return MouseOverIndikator;

	}


/// <summary>
/// Identical to MouseNotOver; the two must stay in step if sprite indices change.
/// </summary>
public void MouseNotOverZoomIn()
	{
	
  	int zoomingClosenessIndicator=0;
	if(zumiranjeUkljuceno)
		{
		zoomingClosenessIndicator=2;
		}
	
	backToMainMenu.GetComponent<SpriteRenderer>().sprite=mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
	zoomIn.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[zoomingClosenessIndicator].GetComponent<SpriteRenderer>().sprite;
	hintHint.GetComponent<SpriteRenderer>().sprite=mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	
	}

	
/// <summary>
/// Maps a clicked object to a code: -10 for nothing, 101 hint, 102 zoom, 109 back, or the item
/// index for a sought and unfound item; item indices start at 0, so callers tell items from buttons
/// by value.
/// </summary>
public int PritisnutoDugme(GameObject kliknutiObjekat)
	{
	
	int IndikatorPritisnutogDugmeta=-10;

	// The hint counts only when DaLiPostojiHintUProstoriji returns true; unlike hover, the
	// recharge time is not checked here.
	if(hintHint== kliknutiObjekat && DaLiPostojiHintUProstoriji()==true)
		{IndikatorPritisnutogDugmeta=101;}

	if(backToMainMenu== kliknutiObjekat)
		{IndikatorPritisnutogDugmeta=109;}
	

	if(zoomIn== kliknutiObjekat)
		{IndikatorPritisnutogDugmeta=102;}
	

	// The item check runs last, so an item match would replace any button code set above.
	for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
		if(predmeti[i]==kliknutiObjekat && currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0)
			{
			IndikatorPritisnutogDugmeta=i;	
			}
		} 		




	return IndikatorPritisnutogDugmeta;
	
	}



//*************DEO 3 Animacija nadjenog predmeta
public void PostaviParametreZaPocetakAnimacije(int i,bool cheatOn)
	{
	// Marks item i found and starts its first animation phase; cheatOn chooses whether its list
	// entry turns red with its circle hidden, or vanishes.
	var cheatOnLokal=cheatOn;

	// Setting the found flag first stops MouseOver and PritisnutoDugme from reacting to this item
	// again.
	currentPlayerDaLiJeNadjenDatiPredmet[i]=1;
	// Counts sought items with index up to i, starting from -1, which gives i's list slot: with
	// sought items 5, 6, 7 and i = 6 it ends at 1.
	int brojac=-1;
	for(int k=0,si=i;k<=si;k++) 
		{
		if(currentPlayerDaLiSeTraziDatiPredmet[k]==1)
			{brojac++;}
		}



if(cheatOnLokal==true)
	{
	ispisPredmeta[brojac].color = new Color(1,0,0,1);
	krugZaVaranje[i].SetActive(false);
	}
else
	{ispisPredmeta[brojac].color = new Color(0,0,0,0);}
	

	// AnimirajNadjenePredmete recomputes this flag on every call, so here it only signals that a
	// run has begun.
	animiranjeNadjenogPredmeta=true;
	
	animacija1UToku[i]=true;
	timeOfAnimation1[i]=0;
	// Scale is reset so phase 1 grows from normal size.
	predmeti[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
	}




/// <summary>
/// Advances both found-item phases by Time.deltaTime: phase 1 grows the item, phase 2 shrinks and
/// spins it to nothing, then the points animation starts.
/// </summary>
public void AnimirajNadjenePredmete()
	{

	for(int j=0;j<UKUPAN_BROJ_PREDMETA;j++)
		{
		
		if(animacija1UToku[j]==true || animacija2UToku[j]==true)
			{
			// Animating items draw above the rest at order 100; the others use their index as
			// order, so overlaps stay stable.
			predmeti[j].GetComponent<Renderer>().sortingOrder=100;
			}
		else	{predmeti[j].GetComponent<Renderer>().sortingOrder=j;}
		
		
		
		
		if(animacija1UToku[j]==true)
			{
			timeOfAnimation1[j]= timeOfAnimation1[j]+Time.deltaTime;
			// When phase 1 ends, phase 2 starts in this same call because its check follows, so
			// the normal scale set here is at once replaced by a scale near the peak.
			if(timeOfAnimation1[j]>UKUPNO_VREME_ANIMIRANJA_1)
				{
				timeOfAnimation1[j]=0;
				animacija1UToku[j]=false;
				animacija2UToku[j]=true;
				timeOfAnimation2[j]=0;
				float valueOfScale=1*vrednostZumiranja; 
				predmeti[j].transform.localScale=new Vector3(valueOfScale,valueOfScale,1);

				}
			else
				{
				// Linear growth: halfway through phase 1 the scale is (1 +
				// PROCENAT_UVECANJA_ANIMACIJA_1 / 2) times vrednostZumiranja.
				float valueOfScale=(1+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[j]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranja;
				predmeti[j].transform.localScale=new Vector3(valueOfScale,valueOfScale,1);
				
				}
			}

				
	
		if(animacija2UToku[j]==true)
			{
			timeOfAnimation2[j]= timeOfAnimation2[j]+Time.deltaTime;
			if(timeOfAnimation2[j]>UKUPNO_VREME_ANIMIRANJA_2)
				{
				timeOfAnimation2[j]=0;
				animacija2UToku[j]=false;
				timeOfAnimation1[j]=0;
				// The object is hidden but its scale restored, so it would show at normal size if
				// reactivated; its points animation starts from here.
				predmeti[j].SetActive(false);

				predmeti[j].transform.localScale =new Vector3(vrednostZumiranja,vrednostZumiranja,1);
				PostaviParametreZaPocetakAnimacijePoena(j);
				}
			else
				{
				float valueOfScale;
				float najvecaSkala=(1+PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranja;
				// Shrinks linearly from the phase 1 peak to zero; halfway through, the scale is
				// half the peak.
				valueOfScale=najvecaSkala-najvecaSkala*timeOfAnimation2[j]/UKUPNO_VREME_ANIMIRANJA_2;
				predmeti[j].transform.localScale=new Vector3(valueOfScale,valueOfScale,1);
				
				// Rotation grows by 1500 degrees per second of phase 2.
				float ugao = timeOfAnimation2[j]*1500;
				predmeti[j].transform.localEulerAngles =new Vector3 (0,0,ugao );
				}
			}

		
		}//KRAJ FOR LOOP



	// Rebuilt from scratch so the flag turns false only after the last item finishes both phases.
	animiranjeNadjenogPredmeta=false;
	for(int j=0;j<UKUPAN_BROJ_PREDMETA;j++)
		{
		if(animacija1UToku[j]==true)
			{animiranjeNadjenogPredmeta=true;}
		if(animacija2UToku[j]==true)
			{animiranjeNadjenogPredmeta=true;}
		}



	}//KRAJ POCETKA ANIMIRAJ



//*************END OF DEO 3 Animacija nadjenog predmeta

//*************DEO 4 ANIMACIJA POENA I POCETAK ZVEZDICA POEN


public void PostaviParametreZaPocetakAnimacijePoena(int i)
	{
	// Starts the flying points label for item i and drops its first star; item i's star slots
	// start at MAX_BROJ_ZVEZDICA_PO_POENU*i.
	animiranjePoena=true;
	animiranjeZvezdicaPoen=true;


	
	animacijaUTokuPoeni[i]=true;
	timeOfAnimationPoeni[i]=0;
	prikazPoena[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
	prikazPoena[i].SetActive(true);


	// The block's first star sits at the label's start position with a random offset, x within ±20
	// and y from -20 to 0, and a random scale from 0.3 to 0.6.
	animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i]=true;
	timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i]=0;
	float randomPauzaIzmedjuSusednihZvezdica=UnityEngine.Random.Range(0.0f,0.1f);
	// The wait before the next star is MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN
	// plus a random 0 to 0.1 seconds; AnimirajPoene compares it with the time elapsed since the
	// last drop.
	timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]=randomPauzaIzmedjuSusednihZvezdica+MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
	timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i]=0;
	indexRednogBrojaZvezdice[i]=0;
	scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i]=0.3f+UnityEngine.Random.Range(0.0f,0.3f);

	aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i]=aktuelnaPozicijaXPoen[i]+UnityEngine.Random.Range(-20f,20f);
	aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i]=aktuelnaPozicijaYPoen[i]+UnityEngine.Random.Range(-20f,0f);

	ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i]=1.0f;
	prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].SetActive(true);
	prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localPosition=new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],1);
	prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localScale=new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],vrednostZumiranja* scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],1);
	}


/// <summary>
/// Adds the points of every item whose found or points animation is still running, since
/// AnimirajPoene credits points only when that animation completes; those flags must be cleared
/// afterwards, as
/// NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti does, or
/// finishing the animation would add them again.
/// </summary>
public void DodeliNedodeljenePoene()
	{
	for(int j=0;j<UKUPAN_BROJ_PREDMETA;j++)
		{
		if(animacijaUTokuPoeni[j]==true || animacija1UToku[j]==true|| animacija2UToku[j]==true)
			{
			currentPlayerBrojPoena=currentPlayerBrojPoena+brojPoenaPredmeta[j];
			}
		}
	}

/// <summary>
/// Moves each active points label in a straight line from its start to (-647, 534) over
/// vremeAnimiranjaPoena[j], dropping stars along the way; on arrival it adds the points and pulses
/// the score.
/// </summary>
public void AnimirajPoene()
	{

	
	
	for(int j=0;j<UKUPAN_BROJ_PREDMETA;j++)
		{
		
		if(animacijaUTokuPoeni[j]==true)
			{
			prikazPoena[j].GetComponent<Renderer>().sortingOrder=100;
			}
		else{prikazPoena[j].GetComponent<Renderer>().sortingOrder=j;}
		
		
		
		
		if(animacijaUTokuPoeni[j]==true)
			{
			timeOfAnimationPoeni[j]= timeOfAnimationPoeni[j]+Time.deltaTime;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[j]= timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[j]+Time.deltaTime;
			// On arrival the label is hidden and the flag cleared in the same step, so each item's
			// points are added once.
			if(timeOfAnimationPoeni[j]>vremeAnimiranjaPoena[j])
				{
				timeOfAnimationPoeni[j]=0;
				animacijaUTokuPoeni[j]=false;
				prikazPoena[j].SetActive(false);

				currentPlayerBrojPoena=currentPlayerBrojPoena+brojPoenaPredmeta[j];
				textScore.text=Convert.ToString(currentPlayerBrojPoena);


				// A pulse already running is not restarted, so labels landing close together
				// produce one pulse.
				if(animiranjeScore==false)
					{PostaviParametreZaPocetakAnimacijeScore();}


				}
			else
				{
	
				float xPocetnaKoordinata=aktuelnaPozicijaXPoen[j];
				float xKrajnjaKoordinata=-647;
				// Linear interpolation: at half the duration, x is midway between the start and
				// -647.
				float xTrenutnaKoordinata=xPocetnaKoordinata+(xKrajnjaKoordinata-xPocetnaKoordinata)*(timeOfAnimationPoeni[j]/vremeAnimiranjaPoena[j]);
				
				float yPocetnaKoordinata=aktuelnaPozicijaYPoen[j];
				float yKrajnjaKoordinata=+534;
				float yTrenutnaKoordinata=yPocetnaKoordinata+(yKrajnjaKoordinata-yPocetnaKoordinata)*(timeOfAnimationPoeni[j]/vremeAnimiranjaPoena[j]);
				
				prikazPoena[j].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
				prikazPoena[j].transform.localPosition=  new Vector3(xTrenutnaKoordinata,yTrenutnaKoordinata,1);

				// Star drops run on their own clock, which resets on each drop and is compared
				// with a fresh random wait.
				if(timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[j]>=timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[j])
					{
					timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[j]=0;
					
					float randomPauzaIzmedjuSusednihZvezdica=UnityEngine.Random.Range(0.0f,0.1f);
					timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[j]=randomPauzaIzmedjuSusednihZvezdica+MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

					indexRednogBrojaZvezdice[j]=indexRednogBrojaZvezdice[j]+1;
					// PostaviParametreZaPocetakAnimacijePoena used index 0, so at most 49 more
					// stars follow; later drops only advance the counter. Each new star starts at
					// the label's current position.
					if(indexRednogBrojaZvezdice[j]<50)
						{
						scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*j+indexRednogBrojaZvezdice[j]]=0.3f+UnityEngine.Random.Range(0.0f,0.3f);
						animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*j+indexRednogBrojaZvezdice[j]]=true;
						aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*j+indexRednogBrojaZvezdice[j]]=xTrenutnaKoordinata+UnityEngine.Random.Range(-20f,20f);
						aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*j+indexRednogBrojaZvezdice[j]]=yTrenutnaKoordinata+UnityEngine.Random.Range(-20f,0f);
						ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*j+indexRednogBrojaZvezdice[j]]=1.0f;
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*j+indexRednogBrojaZvezdice[j]].SetActive(true);
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*j+indexRednogBrojaZvezdice[j]].transform.localPosition=new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*j+indexRednogBrojaZvezdice[j]],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*j+indexRednogBrojaZvezdice[j]],1);
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*j+indexRednogBrojaZvezdice[j]].transform.localScale=new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*j+indexRednogBrojaZvezdice[j]],vrednostZumiranja* scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*j+indexRednogBrojaZvezdice[j]],1);
						}
					}
					
				}//end od else



			}//end of if(animacijaUTokuPoeni[j]==true)
		}//end for



	// Rebuilt so the flag drops to false only after the last label lands.
	animiranjePoena=false;

	for(int j=0;j<UKUPAN_BROJ_PREDMETA;j++)
		{
		if(animacijaUTokuPoeni[j]==true)
			{animiranjePoena=true;}
		}


	
	}//KRAJ POCETKA ANIMIRAJ POENE






/// <summary>
/// Fades and drifts every active star over 2 seconds: alpha falls linearly from 1 to 0 and y sinks
/// 10 units per second, so at 0.5 s alpha is 0.75 and the star is 5 units below where it dropped.
/// </summary>
public void AnimirajZvezdicePoena()
	{
		
	for(int j=0;j<3000;j++)
		{
		
		if(animacijaUTokuZvezdicaPoen[j]==true)
			{
			timeOfAnimationZvezdicaPoen[j]= timeOfAnimationZvezdicaPoen[j]+Time.deltaTime;
			if(timeOfAnimationZvezdicaPoen[j]>2.0f)
				{
				timeOfAnimationZvezdicaPoen[j]=0;
				// Alpha is set back to 1 so a reused slot starts opaque.
				animacijaUTokuZvezdicaPoen[j]=false;
				prikazZvezdicaPoen[j].SetActive(false);
					ZVEZDICA_POEN_ALPHA[j]=1.0f;
				}
			else
				{

						ZVEZDICA_POEN_ALPHA[j]=1.0f-timeOfAnimationZvezdicaPoen[j]/2.0f;
						if(ZVEZDICA_POEN_ALPHA[j]<0.0f)
						{
							ZVEZDICA_POEN_ALPHA[j]=0.0f;
				}
				
				
				float xPocetnaKoordinata=aktuelnaPozicijaXZvezdicaPoen[j];
			
				float yPocetnaKoordinata=aktuelnaPozicijaYZvezdicaPoen[j]-10*timeOfAnimationZvezdicaPoen[j];
				

				
				prikazZvezdicaPoen[j].transform.localPosition=  new Vector3(xPocetnaKoordinata,yPocetnaKoordinata,1);
				prikazZvezdicaPoen[j].transform.localScale=new Vector3(vrednostZumiranja*scaleZvezdicaPoen[j],vrednostZumiranja* scaleZvezdicaPoen[j],1);


				// Reading Renderer.material gives each renderer its own material instance, so
				// every star fades on its own.
				prikazZvezdicaPoen[j].GetComponent<Renderer>().material.color=new Color(1,1,1,ZVEZDICA_POEN_ALPHA[j]);
					
				}//KRAJ ELSE

			}//KRAJ ANIMACIJE ZVEZDICA
		}//KRAJ FOR


	// Scans all 3000 slots to tell whether any star is still alive.
	animiranjeZvezdicaPoen=false;
	for(int j=0;j<3000;j++)
		{
		
		if(animacijaUTokuZvezdicaPoen[j]==true)
			{
			animiranjeZvezdicaPoen=true;
			}								
		}//KRAJ FOR


	}//KRAJ ANIMIRAJ ZVEZDICE POENA


/// <summary>
/// Stops every found-item, points, star and score animation at once and returns their state to
/// idle; points still in flight are not credited here, which is what DodeliNedodeljenePoene covers.
/// </summary>
public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
	{



	//DEO 1 PREKID ANIMACIJE ANIMIRANJA NADJENIH PREDMETA-----------------------
	animiranjeNadjenogPredmeta=false;
	for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
		animacija1UToku[i]=false;
		animacija2UToku[i]=false;
		timeOfAnimation1[i]=0;
		timeOfAnimation2[i]=0;
		// Scales are restored because an interrupted item may be stuck mid-grow or mid-shrink.
		predmeti[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		}
	//KRAJ DEO 1 PREKID ANIMACIJE ANIMIRANJA NADJENIH PREDMETA-----------------------



	//DEO 2  PREKID ANIMACIJE ISPISA POENA ZA SVE NADJENE PREDMETE PARAMETRI ANIMACIJE ISPISA POENA
	animiranjePoena=false;
	for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
		animacijaUTokuPoeni[i]=false;
		timeOfAnimationPoeni[i]=0;
		prikazPoena[i].SetActive(false);
		prikazPoena[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		}
	//END OF DEO 2 PREKID ANIMACIJE ISPISA POENA ZA SVE NADJENE PREDMETE PARAMETRI ANIMACIJE ISPISA POENA
	


		//DEO 3 PREKID PRIKAZA PROLETANJA ZVEZDICA U POSEBNOM VALUL
		animiranjeZvezdicaPoen=false;
		// The whole star pool is cleared, along with each item's drop clock and star counter, so
		// the next points animation fills its block from index 0.
		for(int i=0;i<3000;i++)
			{
			timeOfAnimationZvezdicaPoen[i]=0;
			animacijaUTokuZvezdicaPoen[i]=false;
			prikazZvezdicaPoen[i].SetActive(false);
			prikazZvezdicaPoen[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			}

		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
			{
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i]=0;
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]=0;
			indexRednogBrojaZvezdice[i]=0;
			}	
			//END OF DEO 3 PREKID PRIKAZA PROLETANJA ZVEZDICA U POSEBNOM VALUL

	

		//DEO 4 PREKID ANIMACIJE PROMENE BROJA POENA (SCORE)
		animiranjeScore=false;
		// Font size goes back to 40, the same value the round setup uses.
		timeOfAnimationScore=0;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
			{
			animacijaUTokuPoeni[i]=false;
			timeOfAnimationPoeni[i]=0;
			textScore.fontSize=40;
			}
		//END OF DEO 4 PREKID ANIMACIJE PROMENE BROJA POENA (SCORE)

		
	}//END KRAJ NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti




/// <summary>
/// Restarts the score pulse from time zero; AnimirajScore does the per-frame work.
/// </summary>
public void PostaviParametreZaPocetakAnimacijeScore()
	{
	animiranjeScore = true;
	timeOfAnimationScore=0;
	
	}


public void AnimirajScore()
	{
	if(animiranjeScore==true)
		{

			timeOfAnimationScore= timeOfAnimationScore+Time.deltaTime;
			if(timeOfAnimationScore>0.5f)
				{
				timeOfAnimationScore=0;
				animiranjeScore=false;
				// At the end the size returns to 40, not to SCORE_VELICINA_FONTA.
				textScore.fontSize=40;
				}
			else
				{
				    
				// The multiplier follows half a sine wave over 0.5 s and peaks at 1.5 at 0.25 s,
				// so the font grows to one and a half times SCORE_VELICINA_FONTA and back.
				float valueOfScoreMultipli=1+0.5f*Mathf.Sin((3.14f*timeOfAnimationScore)/0.5f);
				textScore.fontSize=(int)(valueOfScoreMultipli* SCORE_VELICINA_FONTA);
				}
		
		}//KRAJ IF



	}//END OF POCETKA ANIMIRAJ //DEO 4

//*************END OF DEO 4 ANIMACIJA POENA I POCETAK ZVEZDICA POEN







public void SmanjujVreme()
{

// Relaxed mode rewrites its label on each call and never counts down; otherwise the clock runs
// only while LevelCompleted returns false.
if(currentPlayerTimedRelaxedMode==1)
	{
	textTime.text="  RELAXED";
	}
else if(LevelCompleted()==false)
	{
	// The float keeps fractional seconds, so frames shorter than a second still add up; the int
	// shown is truncated from it.
	currentPlayerFloatPreostaloVreme=currentPlayerFloatPreostaloVreme-Time.deltaTime;
	currentPlayerPreostaloVreme=(int)currentPlayerFloatPreostaloVreme;
	
	
	// Same digit split as in the round setup; keep the two in step.
	int PreostalaMinuta=currentPlayerPreostaloVreme/UKUPAN_BROJ_PREDMETA;
	int PreostaliSat=currentPlayerPreostaloVreme%UKUPAN_BROJ_PREDMETA;
	
	int PreostalaSekundaDecimala1= PreostaliSat%UKUPAN_BROJ_REDOVA_U_MENIJU;
	int PreostalaSekundaDecimala2 = PreostaliSat/UKUPAN_BROJ_REDOVA_U_MENIJU;
	
	int PreostalaMinutaDecimala1=PreostalaMinuta%UKUPAN_BROJ_REDOVA_U_MENIJU;
	int PreostalaMinutaDecimala2=PreostalaMinuta/UKUPAN_BROJ_REDOVA_U_MENIJU;
	
	
	textTime.text="Time:   "+Convert.ToString(PreostalaMinutaDecimala2)+Convert.ToString(PreostalaMinutaDecimala1)+":"+Convert.ToString(PreostalaSekundaDecimala2)+Convert.ToString(PreostalaSekundaDecimala1);
	}



}





//*************DEO 5 ANIMACIJA LEPTIREVOG ZANOSENJA DEKORACIJOM kroz ekran
public void PostaviPocetneVrednostiZaZanimacijuLeptir()
	{
	// Random.Range on ints excludes the upper bound, so this gives 0 to 99; values below
	// MAX_BROJ_ZVEZDICA_PO_POENU pick the right-to-left sprite, the rest the blue left-to-right
	// one.
	int randomBroj = UnityEngine.Random.Range(0,100);
	zanimacijaUTokuLeptir=true;
	timeOfAnimationZanimacijeLeptir=0;
	// Zeroing this timer makes PuniZanimacijuLeptir wait a full
	// vremeNakonKogaSePojavljujeZanimacijaLeptir before the next start.
	protekloVremeOdPrethodneZanimacijeLeptir=0;
	scaleLeptir=SCALE_NORMAL_LEPTIR*vrednostZumiranja;
		if(randomBroj<MAX_BROJ_ZVEZDICA_PO_POENU)
		   {
			   redniBrojZanimacijeLeptir=1;
			   protekloVremeNakonPromeneSmeraLeptira=0;
		       pocetnaPozicijaXZanimacijeLeptir=1300;
		       pocetnaPozicijaYZanimacijeLeptir=0;
		      
		       trenutnaPozicijaXZanimacijeLeptir=1300;
		       trenutnaPozicijaYZanimacijeLeptir=0;
		
		       krajnjaPozicijaXZanimacijeLeptir=-1300;
		       krajnjaPozicijaYZanimacijeLeptir=0;

		       zanimacijaLeptir.SetActive(true);
		       zanimacijaLeptir.transform.localPosition=new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
		       zanimacijaLeptir.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1);	

		   }

       // This condition is the exact opposite of the one above, so exactly one branch runs.
       if(randomBroj>=MAX_BROJ_ZVEZDICA_PO_POENU)
		   {
			   redniBrojZanimacijeLeptir=2;
			   protekloVremeNakonPromeneSmeraLeptira=0;
		       pocetnaPozicijaXZanimacijeLeptir=-1300f;
		       pocetnaPozicijaYZanimacijeLeptir=0;
		      
		       trenutnaPozicijaXZanimacijeLeptir=-1300;
		       trenutnaPozicijaYZanimacijeLeptir=0;
		
		       krajnjaPozicijaXZanimacijeLeptir=1300;
		
		       zanimacijaLeptirBlue.SetActive(true);
		       zanimacijaLeptirBlue.transform.localPosition=new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
		       zanimacijaLeptirBlue.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1);		

		   }


	
	
	}
	
	
/// <summary>
/// Accumulates frame time and starts a new flight whenever it reaches
/// vremeNakonKogaSePojavljujeZanimacijaLeptir; the start method zeroes the counter, which makes the
/// flights periodic.
/// </summary>
public void PuniZanimacijuLeptir()
	{
		
		protekloVremeOdPrethodneZanimacijeLeptir=protekloVremeOdPrethodneZanimacijeLeptir+Time.deltaTime;
		if(protekloVremeOdPrethodneZanimacijeLeptir>=vremeNakonKogaSePojavljujeZanimacijaLeptir)
			{
			PostaviPocetneVrednostiZaZanimacijuLeptir();
			zanimacijaUTokuLeptir=true;
			}
		
	}

//*************END OF DEO 5 ANIMACIJA LEPTIREVOG ZANOSENJA DEKORACIJOM kroz ekran

}
