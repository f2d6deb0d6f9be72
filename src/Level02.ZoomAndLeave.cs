/*
 * Drives this level's zoom, drag-to-pan and two pop-up menus by recomputing positions, scales and
 * colours of scene objects each frame. PREDMET_ and POEN_KOORDINATA hold the unzoomed layout. The
 * aktuelnaPozicija arrays hold where each item and its point label are now, and the zoom, pan and
 * reset methods write those arrays before copying them onto transforms. The animation methods are
 * called once per frame and add Time.deltaTime to a timer field. They return true on the call
 * where that timer passes its end, so the caller keeps calling until then. The menu methods swap
 * sprites on hover and turn a clicked object into a button code.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour
{

	/// <summary>
	/// Sets each item's point value, then derives every point label's base, enlarged and current
	/// position from the item positions, so PREDMET_KOORDINATA must already be filled when this
	/// runs.
	/// </summary>
	public void PreuzmiPocetnePozicijePoena(){

		// Unos vrednosti poena za odredjene predmete
		brojPoenaPredmeta[0]=100;
		brojPoenaPredmeta[1]=250;
		brojPoenaPredmeta[2]=100;
		brojPoenaPredmeta[3]=100;
		brojPoenaPredmeta[4]=250;
		brojPoenaPredmeta[5]=200; //Na slici ovaj poen je obmotan, tako da se vidi samo 1 cifra,
                                  //za sad unosim broj 200 umesto 250
		brojPoenaPredmeta[6]=250;
		brojPoenaPredmeta[7]=250;
		brojPoenaPredmeta[8]=250;
		brojPoenaPredmeta[9]=200;
		brojPoenaPredmeta[10]=200;
		brojPoenaPredmeta[11]=200;
		brojPoenaPredmeta[12]=200;
		brojPoenaPredmeta[13]=250;
		brojPoenaPredmeta[14]=200;
		brojPoenaPredmeta[15]=250;
		brojPoenaPredmeta[16]=200;
		brojPoenaPredmeta[17]=250;
		brojPoenaPredmeta[18]=200;
		brojPoenaPredmeta[19]=250;
		brojPoenaPredmeta[20]=100;
		brojPoenaPredmeta[21]=250;
		brojPoenaPredmeta[22]=250;
		brojPoenaPredmeta[23]=200;

		// Labels start exactly on their items, and the enlarged position is the base doubled,
		// matching the zoom's end factor of 2; an item at (100, -40) gets an enlarged label
		// position of (200, -80).
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			POEN_KOORDINATA_X[i]=PREDMET_KOORDINATA_X[i];
			POEN_KOORDINATA_Y[i]=PREDMET_KOORDINATA_Y[i];
			POEN_UVECAN_KOORDINATA_X[i]=2*POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i]=2*POEN_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i]=POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i]=POEN_KOORDINATA_Y[i];

		}
		// Each label's animation time is its straight-line distance to the fixed point (-887, 491)
		// divided by BRZINA_POMERANJA_POENA, so farther labels take longer at the same speed; a
		// label at (113, 491) is 1000 units away and gets 1000 / BRZINA_POMERANJA_POENA.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			float vektorX2=POEN_KOORDINATA_X[i]-(-887f);
			float vektorY2=POEN_KOORDINATA_Y[i]-491f;
			float vektorDuzina2=Mathf.Sqrt(vektorX2*vektorX2+vektorY2*vektorY2);
			vremeAnimiranjaPoena[i]=vektorDuzina2/BRZINA_POMERANJA_POENA;
		}

		// Star arrays are flattened with MAX_BROJ_ZVEZDICA_PO_POENU slots per label, so star j of
		// label i is at index MAX*i+j; with 5 per label, star 3 of label 2 is at 13. Every star
		// starts on its label.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			for(int j=0;j<MAX_BROJ_ZVEZDICA_PO_POENU;j++){
				ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU*i+j]=POEN_KOORDINATA_X[i];
				ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU*i+j]=POEN_KOORDINATA_Y[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU*i+j]=POEN_UVECAN_KOORDINATA_X[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU*i+j]=POEN_UVECAN_KOORDINATA_Y[i];
				aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+j]=aktuelnaPozicijaXPoen[i];
				aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+j]=aktuelnaPozicijaYPoen[i];
			}
		}
	}


	/// <summary>
	/// Zooms in over 0.5 s. The factor grows linearly from 1 to 2, and each item, krugZaVaranje and
	/// label is placed at factor times its base position and scaled by the factor; 0.25 s in, the
	/// factor is 1.5 and an item at (100, -40) moves to (150, -60). Nothing here resets
	/// timeOfAnimationZoomIn, so once it sits at 0.5 every further call ends at once.
	/// </summary>
	public bool AnimirajUvecavanjeElemenata(){
		bool zavrsenaAnimacija=false;
		timeOfAnimationZoomIn+=Time.deltaTime;
		if(timeOfAnimationZoomIn>0.5f){
			timeOfAnimationZoomIn=0.5f;
			zavrsenaAnimacija=true;
		}
		vrednostZumiranja=1+1f*(timeOfAnimationZoomIn/0.5f);
		if(vrednostZumiranja>2f){
			vrednostZumiranja=2f;
		}

		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			aktuelnaPozicijaXPredmeta[i]=vrednostZumiranja*PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i]=vrednostZumiranja*PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i]=vrednostZumiranja*POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i]=vrednostZumiranja*POEN_KOORDINATA_Y[i];
		}
		// The background is only scaled here, not moved, while the zoom-out below also moves its
		// centre.
		pozadina.transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);

		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			predmeti[i].transform.localPosition=new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			predmeti[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			krugZaVaranje[i].transform.localPosition=new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			krugZaVaranje[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			prikazPoena[i].transform.localPosition=new Vector3(aktuelnaPozicijaXPoen[i],aktuelnaPozicijaYPoen[i],0);
			prikazPoena[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		}
		return zavrsenaAnimacija;
	}

	/// <summary>
	/// Zooms back out over 0.5 s on the same timeOfAnimationZoomIn, so that timer has to be back at
	/// zero before this starts. Positions move linearly from the enlarged coordinates to the base
	/// ones, and the background centre moves from pozadinaCentar...Uvecan to pozadinaCentar...; at
	/// 0.25 s everything is halfway and the scale is 1.5.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenata(){
		bool zavrsenaAnimacija=false;
		float xPozicijaPozadineUToku=0;
		float yPozicijaPozadineUToku=0;

		timeOfAnimationZoomIn+=Time.deltaTime;
		if(timeOfAnimationZoomIn>0.5f){
			timeOfAnimationZoomIn=0.5f;
			zavrsenaAnimacija=true;
		}
		vrednostZumiranja=2f-1f*(timeOfAnimationZoomIn/0.5f);
		if(vrednostZumiranja<1){
			vrednostZumiranja=1;
		}

		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			aktuelnaPozicijaXPredmeta[i]=PREDMET_UVECAN_KOORDINATA_X[i]+(PREDMET_KOORDINATA_X[i]-PREDMET_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPredmeta[i]=PREDMET_UVECAN_KOORDINATA_Y[i]+(PREDMET_KOORDINATA_Y[i]-PREDMET_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaXPoen[i]=POEN_UVECAN_KOORDINATA_X[i]+(POEN_KOORDINATA_X[i]-POEN_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPoen[i]=POEN_UVECAN_KOORDINATA_Y[i]+(POEN_KOORDINATA_Y[i]-POEN_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);
		}
		xPozicijaPozadineUToku=pozadinaCentarXOsaUvecan+(pozadinaCentarXOsa-pozadinaCentarXOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
		yPozicijaPozadineUToku=pozadinaCentarYOsaUvecan+(pozadinaCentarYOsa-pozadinaCentarYOsaUvecan)*(timeOfAnimationZoomIn/0.5f);

		// On the final frame the base values are written directly, so the end state does not
		// depend on the interpolation arithmetic.
		if(zavrsenaAnimacija){
			for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
					aktuelnaPozicijaXPredmeta[i]=PREDMET_KOORDINATA_X[i];
					aktuelnaPozicijaYPredmeta[i]=PREDMET_KOORDINATA_Y[i];
					aktuelnaPozicijaXPoen[i]=POEN_KOORDINATA_X[i];
					aktuelnaPozicijaYPoen[i]=POEN_KOORDINATA_Y[i];
			}
			xPozicijaPozadineUToku=pozadinaCentarXOsa;
			yPozicijaPozadineUToku=pozadinaCentarYOsa;
		}

		pozadina.transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		pozadina.transform.localPosition=new Vector3(xPozicijaPozadineUToku,yPozicijaPozadineUToku,0);

		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			predmeti[i].transform.localPosition=new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			predmeti[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			prikazPoena[i].transform.localPosition=new Vector3(aktuelnaPozicijaXPoen[i],aktuelnaPozicijaYPoen[i],0);
			prikazPoena[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			krugZaVaranje[i].transform.localPosition=new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			krugZaVaranje[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		}
		return zavrsenaAnimacija;
	}

	/// <summary>
	/// Pans the scene by the mouse's world-space movement since the previous call while button 0 is
	/// held. With the button up, the old and new positions are made equal, so the delta is zero.
	/// The fields mousePosX/Y keep the previous call's position as the reference.
	/// </summary>
	public void PomeriElementeZbogZumiranja(){
		Vector3 vrednostMisa;
		if(Input.GetMouseButton(0)){
			oldMousePosX=mousePosX;
			oldMousePosY=mousePosY;
			vrednostMisa=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX=vrednostMisa.x;
			mousePosY=vrednostMisa.y;
		}else{
			vrednostMisa=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX=vrednostMisa.x;
			mousePosY=vrednostMisa.y;
			oldMousePosX=mousePosX;
			oldMousePosY=mousePosY;
		}

		// At or below y = -384 the movement is discarded, so drags there do not pan. The stored
		// position is still refreshed, so the scene does not jump when the cursor comes back up.
		if(mousePosY>-384f){
			deltaMousePosX=mousePosX-oldMousePosX;
			deltaMousePosY=mousePosY-oldMousePosY;
		}else{
			oldMousePosX=mousePosX;
			oldMousePosY=mousePosY;
			deltaMousePosX=mousePosX-oldMousePosX;
			deltaMousePosY=mousePosY-oldMousePosY;
		}

		// 1920/1080 * 1152 / 2 gives 1024, the horizontal limit for the background centre below;
		// the vertical limit is 576.
		float screenFigureFactor=1920f/1080f;

		if(hintUToku){ //Dok se prikazuje Hint, pomeranje misem nije dozvoljeno

			// While a hint shows, mouse movement is dropped, and the scene moves only to bring the
			// hinted item back inside a window. That window is 1024 - 100 - 50 = 874 units from
			// the centre horizontally, and 426 above or 234 below the centre vertically.
			deltaMousePosX=0;
			deltaMousePosY=0;
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa=screenFigureFactor*1152/2-200/2-50; // 50 predstavlja obimm u pikselima
			// do kog dozvoljavam maksimalno da pomeram ekran u silu duzine predmeta aktivnog, tako da ne moze do ivice preko vidljivog
			// ekrana da se pomeri nego ostace u tom vidljivom delu
			if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint]>0){
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa=426;
			}else{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa=234;
			}

			// With the delta at zero, this tests the item's current position. If the item lies
			// outside, the scene shifts 20 units per call toward the centre; an item at x = 900
			// goes to 880, then 860, and stops there.
			if(Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint]+deltaMousePosX)>maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa){
				if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint]>0){
					deltaMousePosX=-20f;
				}else{
					deltaMousePosX=20f;
				}
			}

			if(Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint]+deltaMousePosY)>maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa){
				if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint]>0){
					deltaMousePosY=-20f;
				}else{
					deltaMousePosY=20f;
				}
			}
		}

		// The delta is shrunk so the background centre stays within ±1024 horizontally and ±576
		// vertically; a centre of 1000 with delta 50 gets delta 24. This clamp also caps the hint
		// nudges above.
		if(pozadinaCentarXOsa+deltaMousePosX>screenFigureFactor*1152/2){
			deltaMousePosX=screenFigureFactor*1152/2-pozadinaCentarXOsa;
		}
		if(pozadinaCentarXOsa+deltaMousePosX<-screenFigureFactor*1152/2){
			deltaMousePosX=-screenFigureFactor*1152/2-pozadinaCentarXOsa;
		}
		if(pozadinaCentarYOsa+deltaMousePosY>576f){
			deltaMousePosY=576f-pozadinaCentarYOsa;
		}
		if(pozadinaCentarYOsa+deltaMousePosY<-576f){
			deltaMousePosY=-576f-pozadinaCentarYOsa;
		}

		// The same clamped delta goes to the background centre and to every item and label
		// position, which keeps them aligned with the background.
		pozadinaCentarXOsa+=deltaMousePosX;
		pozadinaCentarYOsa+=deltaMousePosY;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			aktuelnaPozicijaXPredmeta[i]+=deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i]+=deltaMousePosY;
			aktuelnaPozicijaXPoen[i]+=deltaMousePosX;
			aktuelnaPozicijaYPoen[i]+=deltaMousePosY;
		}
		// The background is placed at z = 1, items and labels at z = 0.
		pozadina.transform.localPosition=new Vector3(pozadinaCentarXOsa,pozadinaCentarYOsa,1);
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			predmeti[i].transform.localPosition=new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			krugZaVaranje[i].transform.localPosition=new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			prikazPoena[i].transform.localPosition=new Vector3(aktuelnaPozicijaXPoen[i],aktuelnaPozicijaYPoen[i],0);
		}
	}

	/// <summary>
	/// Returns to the unzoomed state: factor 1, background centre at the origin, and each object at
	/// a base or parking position with scale 1. PreuzmiPocetnePozicijePoena copies
	/// PREDMET_KOORDINATA, so it runs after the item positions are reloaded.
	/// </summary>
	public void IskljuciZumiranje(){
		vrednostZumiranja=1;
		zumiranjeUkljuceno=false;

		int j=0;

		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();

		PreuzmiPocetnePozicijePoena();
		pozadinaCentarXOsa=0;
		pozadinaCentarYOsa=0;
		pozadina.transform.localPosition=new Vector3(pozadinaCentarXOsa,pozadinaCentarYOsa,1);
		pozadina.transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		zoomIn.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[j].GetComponent<SpriteRenderer>().sprite;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			predmeti[i].transform.localPosition=new Vector3(PREDMET_KOORDINATA_X[i],PREDMET_KOORDINATA_Y[i],1);
			predmeti[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		}
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			krugZaVaranje[i].transform.localPosition=new Vector3(PREDMET_KOORDINATA_X[i],PREDMET_KOORDINATA_Y[i],1);
			krugZaVaranje[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		}
		// Eight zvezdicaZaHint objects are parked at (-927, -512) and 1200 prikazZvezdicaPoen
		// objects at the origin; these counts are fixed, so the arrays need at least that many
		// entries.
		for(int i=0;i<8;i++){
			zvezdicaZaHint[i].transform.localPosition=new Vector3(-927f,-512f,1);
			zvezdicaZaHint[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		}
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			prikazPoena[i].transform.localPosition=new Vector3(POEN_KOORDINATA_X[i],POEN_KOORDINATA_Y[i],1);
			prikazPoena[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		}
		for(int i=0;i<1200;i++){
			prikazZvezdicaPoen[i].transform.localPosition=new Vector3(0,0,1);
			prikazZvezdicaPoen[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		}
	}


	/// <summary>
	/// Gives the button under the cursor sprite 1 and the other button sprite 0, returning true if
	/// either was hit. When neither is hit, sprites are left unchanged.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel(GameObject objekatPodKursorom){
		bool misJeIznadDugmeta=false;	

		if(leaveCurrentLevelYes==objekatPodKursorom){
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite=mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite=mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta=true;
		}
		if(leaveCurrentLevelNo==objekatPodKursorom){
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite=mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite=mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta=true;
		}
		return misJeIznadDugmeta;
	}

	/// <summary>
	/// Puts both buttons back on sprite 0, their look when not hovered.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel(){
		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite=mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite=mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;	
	}

	/// <summary>
	/// Returns 1 for leaveCurrentLevelYes, 2 for leaveCurrentLevelNo and 0 for anything else.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject kliknutiObjekat){
		int pritisnutoDugme=0;

		if(leaveCurrentLevelYes==kliknutiObjekat){
			pritisnutoDugme=1;
		}
		if(leaveCurrentLevelNo==kliknutiObjekat){
			pritisnutoDugme=2;
		}
		return pritisnutoDugme;
	}


	//// Animacija za Menije
	public void SetTimeOfAnimationLeaveCurrentLevelToZero(){
		// Both the fade in and the fade out add to this one timer, so it is zeroed before each.
		timeOfAnimationLeaveCurrentLevel=0;
	}


	/// <summary>
	/// Fades the leave-level menu in over 0.25 s. Brightness is elapsed time / 0.25, capped at 1.
	/// It serves as RGB and alpha for the panel and buttons, and it multiplies the given title and
	/// text colours; at 0.1 s everything is at 0.4. Returns true once the timer is strictly past
	/// 0.25.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov,Color zavrsniKolorText){
		bool animacijaJeZavrsena=false;
		timeOfAnimationLeaveCurrentLevel+=Time.deltaTime;
		float osvetljenost;
		osvetljenost=timeOfAnimationLeaveCurrentLevel/0.25f;
		if(osvetljenost>1f){
			osvetljenost=1f;
		}
		float vidljivost=osvetljenost;

		if(timeOfAnimationLeaveCurrentLevel>0.25f){
			animacijaJeZavrsena=true;
		}
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color=new Color(osvetljenost,osvetljenost,osvetljenost,vidljivost);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color=new Color(osvetljenost,osvetljenost,osvetljenost,vidljivost);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color=new Color(osvetljenost,osvetljenost,osvetljenost,vidljivost);

		float red=zavrsniColorNaslov.r*osvetljenost;
		float green=zavrsniColorNaslov.g*osvetljenost;
		float blue=zavrsniColorNaslov.b*osvetljenost;
		float alpha=zavrsniColorNaslov.a*vidljivost;
		textUMeniju[0].color=new Color(red,green,blue,alpha);

		for(int i=1;i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++){
				red=zavrsniKolorText.r*osvetljenost;
				green=zavrsniKolorText.g*osvetljenost;
				blue=zavrsniKolorText.b*osvetljenost;
				alpha=zavrsniKolorText.a*vidljivost;
				textUMeniju[i].color=new Color(red,green,blue,alpha);
		}
		return animacijaJeZavrsena;
	}

	/// <summary>
	/// Mirror of the fade in: brightness falls as 1 - t/0.25, floored at 0, so at 0.1 s it is 0.6,
	/// and the rows end fully transparent.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov,Color zavrsniKolorText){
		bool animacijaJeZavrsena=false;

		timeOfAnimationLeaveCurrentLevel+=Time.deltaTime;
		float osvetljenost;

		osvetljenost=1-timeOfAnimationLeaveCurrentLevel/0.25f;

		if(osvetljenost<0){
			osvetljenost=0;
		}
		float vidljivost=osvetljenost;

		if(timeOfAnimationLeaveCurrentLevel>0.25f){
			animacijaJeZavrsena=true;
		}
		
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color=new Color(osvetljenost,osvetljenost,osvetljenost,vidljivost);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color=new Color(osvetljenost,osvetljenost,osvetljenost,vidljivost);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color=new Color(osvetljenost,osvetljenost,osvetljenost,vidljivost);
		
		float red=zavrsniColorNaslov.r*osvetljenost;
		float green=zavrsniColorNaslov.g*osvetljenost;
		float blue=zavrsniColorNaslov.b*osvetljenost;
		float alpha=zavrsniColorNaslov.a*osvetljenost;
		textUMeniju[0].color=new Color(red,green,blue,alpha);
		
		for(int i=1;i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++){ 
			red=zavrsniKolorText.r*osvetljenost;
			green=zavrsniKolorText.g*osvetljenost;
			blue=zavrsniKolorText.b*osvetljenost;
			alpha=zavrsniKolorText.a*osvetljenost;
			textUMeniju[i].color=new Color(red,green,blue,alpha);
		}
		return animacijaJeZavrsena;
	}

	/// <summary>
	/// Shows the menu objects and fills every row from the strings, so the array needs at least
	/// UKUPAN_BROJ_REDOVA_U_MENIJU entries. Row 0 gets the title size, the others the text size.
	/// </summary>
	public void AktivirajLeaveCurrentLevel(string [] stringoviZaLeaveCurrentLevel,int fontSizeNaslov,int fontSizeText){
		leaveCurrentLevelPozadina.SetActive(true);
		leaveCurrentLevelYes.SetActive(true);
		leaveCurrentLevelNo.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		for(int i=0;i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++){
			textUMeniju[i].text=stringoviZaLeaveCurrentLevel[i];
			if(i==0){
				textUMeniju[i].fontSize=fontSizeNaslov; 
			}else{
				textUMeniju[i].fontSize=fontSizeText;
			}
		}
		// Only the title and rows 1 and 2 get distinct positions; rows 3 to 9 are stacked at the
		// origin.
		textUMeniju[0].transform.localPosition=new Vector3(0,150f,1) ;
		textUMeniju[1].transform.localPosition=new Vector3(0,LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y,1);
		textUMeniju[2].transform.localPosition=new Vector3(0,LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y,1);
		textUMeniju[3].transform.localPosition=new Vector3(0,0,1);
		textUMeniju[4].transform.localPosition=new Vector3(0,0,1);
		textUMeniju[5].transform.localPosition=new Vector3(0,0,1);
		textUMeniju[6].transform.localPosition=new Vector3(0,0,1);
		textUMeniju[7].transform.localPosition=new Vector3(0,0,1);
		textUMeniju[8].transform.localPosition=new Vector3(0,0,1);
		textUMeniju[9].transform.localPosition=new Vector3(0,0,1);
	}

	public void DeaktivirajLeaveCurrentLevel(){
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelNo.SetActive(false);
		 slikaZaMenijeULevelu.SetActive(false);
	}

	/// <summary>
	/// Makes every menu part transparent black, the same state the fade in produces at time zero.
	/// </summary>
	public void ZatamniLeaveCurrentLevel(){
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color=new Color(0,0,0,0);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color=new Color(0,0,0,0);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color=new Color(0,0,0,0); 
		for(int i=0;i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++){
			textUMeniju[i].color=new Color(0,0,0,0); 
		}
	}


	/// <summary>
	/// Has one button, which gets sprite 1 when hovered; returns true only for it, and
	/// MouseNotOverTimesUp restores sprite 0.
	/// </summary>
	public bool MouseOverTimesUp(GameObject objekatPodKursorom){
		bool misJeIznadDugmeta=false;	
		if(timesUpTryAgain==objekatPodKursorom){
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite=mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			misJeIznadDugmeta=true;
		}
		return misJeIznadDugmeta;
	}

	public void MouseNotOverTimesUp(){
		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite=mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;	
	}

	/// <summary>
	/// Returns 1 if timesUpTryAgain was clicked, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject kliknutiObjekat){
		int pritisnutoDugme=0;	
		if(timesUpTryAgain==kliknutiObjekat){
			pritisnutoDugme=1;
		}
		return pritisnutoDugme;
	}


	//// Animacija za Menije
	public void SetTimeOfAnimationTimesUpToZero(){
		// The TimesUp fade in and fade out share this timer, so it is zeroed before each.
		timeOfAnimationTimesUp=0;
	}


	/// <summary>
	/// The same 0.25 s fade as the leave-level menu, applied to timesUpPozadina, timesUpTryAgain
	/// and the shared textUMeniju rows; at 0.2 s everything is at 0.8.
	/// </summary>
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov,Color zavrsniKolorText){
		bool animacijaJeZavrsena=false;
		timeOfAnimationTimesUp+=Time.deltaTime;
		float osvetljenost;
		osvetljenost=timeOfAnimationTimesUp/0.25f;
		if(osvetljenost>1f){
			osvetljenost=1f;
		}
		float vidljivost=osvetljenost;
		if(timeOfAnimationTimesUp>0.25f){
			animacijaJeZavrsena=true;
		}
		timesUpPozadina.GetComponent<Renderer>().material.color=new Color(osvetljenost,osvetljenost,osvetljenost,vidljivost);
		timesUpTryAgain.GetComponent<Renderer>().material.color=new Color(osvetljenost,osvetljenost,osvetljenost,vidljivost);

		float red=zavrsniColorNaslov.r*osvetljenost;
		float green=zavrsniColorNaslov.g*osvetljenost;
		float blue=zavrsniColorNaslov.b*osvetljenost;
		float alpha=zavrsniColorNaslov.a*osvetljenost;
		textUMeniju[0].color=new Color(red,green,blue,alpha);

		for(int i=1;i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++){ 
				red=zavrsniKolorText.r*osvetljenost;
				green=zavrsniKolorText.g*osvetljenost;
				blue=zavrsniKolorText.b*osvetljenost;
				alpha=zavrsniKolorText.a*osvetljenost;
				textUMeniju[i].color=new Color(red,green,blue,alpha);
		}
		return animacijaJeZavrsena;
	}

	/// <summary>
	/// Fades out with brightness 1 - t/0.25, floored at 0, and returns true once the timer passes
	/// 0.25.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov,Color zavrsniKolorText){
		bool animacijaJeZavrsena=false;

		timeOfAnimationTimesUp+=Time.deltaTime;
		float osvetljenost;
		osvetljenost=1-timeOfAnimationTimesUp/0.25f;
		if(osvetljenost<0){
			osvetljenost=0;
		}
		float vidljivost=osvetljenost;
		if(timeOfAnimationTimesUp>0.25f){
			animacijaJeZavrsena=true;
		}
		timesUpPozadina.GetComponent<Renderer>().material.color=new Color(osvetljenost,osvetljenost,osvetljenost,vidljivost);
		timesUpTryAgain.GetComponent<Renderer>().material.color=new Color(osvetljenost,osvetljenost,osvetljenost,vidljivost);

		float red=zavrsniColorNaslov.r*osvetljenost;
		float green=zavrsniColorNaslov.g*osvetljenost;
		float blue=zavrsniColorNaslov.b*osvetljenost;
		float alpha=zavrsniColorNaslov.a*osvetljenost;
		textUMeniju[0].color=new Color(red,green,blue,alpha);

		for(int i=1;i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++){ 
			red=zavrsniKolorText.r*osvetljenost;
			green=zavrsniKolorText.g*osvetljenost;
			blue=zavrsniKolorText.b*osvetljenost;
			alpha=zavrsniKolorText.a*osvetljenost;
			textUMeniju[i].color=new Color(red,green,blue,alpha);
		}
		return animacijaJeZavrsena;
	}
}
