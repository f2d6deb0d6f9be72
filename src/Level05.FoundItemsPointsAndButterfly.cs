using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Xml; //  za rad sa XML fajlovima u Modu Warrior  !!!

public partial class Level05 : MonoBehaviour
{

    /// <summary>
    /// Puts all three buttons back to their non-hovered sprites. The zoom button keeps the sprite
    /// matching the current zoom state.
    /// </summary>
    public void MouseNotOver(){

		int indZoom=0;
		if (zumiranjeUkljuceno)
		{
			indZoom=2;
		}

		backToMainMenu.GetComponent<SpriteRenderer>().sprite=mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[indZoom].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite=mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		
		
    }

	/// <summary>
	/// Zoom sprites come in pairs: index indZoom is normal and indZoom+1 is hovered. Offset 0 is
	/// used with zoom off and 2 with zoom on, so mustraZoomIn needs four entries.
	/// </summary>
	public bool MouseOverZoomIn(GameObject objekatPodKursorom){

		int indZoom=0; 
		if(zumiranjeUkljuceno) {indZoom=2;}
		bool ret= false;
		if(zoomIn==objekatPodKursorom){
			
			zoomIn.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[indZoom+1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite=mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        	hintHint.GetComponent<SpriteRenderer>().sprite=mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			ret=true;	
		}		
		return ret;
	}

	public void MouseNotOverZoomIn(){

		int indZoom=0; 
		if(zumiranjeUkljuceno) {indZoom=2;}
		backToMainMenu.GetComponent<SpriteRenderer>().sprite=mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[indZoom].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite=mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		

	}

	/// <summary>
	/// Returns -10 when nothing actionable was clicked, 101 for a hint only when the room has one,
	/// 109 for the main menu, 102 for zoom, or the item index. An item counts only if it is
	/// searched and not yet found. Item indices are checked last and win, and they must stay below
	/// 101 to be told apart from the button codes.
	/// </summary>
	public int PritisnutoDugme(GameObject kliknutiObjekat){

		int m=-10;

		if(hintHint==kliknutiObjekat){
			if(DaLiPostojiHintUProstoriji())
			{
				m = 101;
			}
		}

		if(backToMainMenu==kliknutiObjekat){m = 109; }
		if(zoomIn==kliknutiObjekat){m = 102; }

		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			if(predmeti[i]==kliknutiObjekat && currentPlayerDaLiSeTraziDatiPredmet[i]==1  && currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
				m = i;
			}
		}

		return m;
	}

	public void PostaviParametreZaPocetakAnimacije(int i,bool cheatOn){

		bool CheatMode = cheatOn;

		currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;

		// Counts the searched items up to and including i, giving item i's row in the on-screen
		// list. For example, with search flags 1,0,1 and i=2 the row is 1. This assumes item i is
		// itself searched; otherwise the row of an earlier item is changed.
		int indexStringa = -1;
		for(int j=0;j<=i;j++){
			if(currentPlayerDaLiSeTraziDatiPredmet[j]==1){
				indexStringa ++;
			}
		}

		// In cheat mode the list entry turns red and the cheat circle is hidden. Otherwise the
		// entry becomes fully transparent.
		if(CheatMode){
			ispisPredmeta[indexStringa].color = new Color(1.0f,0.0f,0.0f,1.0f);
			krugZaVaranje[i].SetActive(false);
		}else{
			ispisPredmeta[indexStringa].color = new Color(0.0f,0.0f,0.0f,0.0f); // ispis predmeta koji je pronadjen nestaje
		}

		// A. ALGORITMI ZA KONCEPT DELTA = t - t0 za feedback animiranje PRONADJENOG objekta
		animiranjeNadjenogPredmeta = true;
		animacija1UToku[i] = true;
		timeOfAnimation1[i] = 0.0f;
		predmeti[i].transform.localScale=new Vector3 (vrednostZumiranja,vrednostZumiranja,1.0f);
	}

	// A. ALGORITMI ZA KONCEPT DELTA = t - t0 za feedback animiranje PRONADJENOG objekta

	public void AnimirajNadjenePredmete(){

		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			// Items in either phase draw at order 100, above the rest, which keep order i. This
			// holds only while the item count stays below 100.
			if (animacija1UToku[i]==true || animacija2UToku[i]==true){
				predmeti[i].GetComponent<Renderer>().sortingOrder = 100; // npr. 100
			}else{
				predmeti[i].GetComponent<Renderer>().sortingOrder = i;
			}

            
            if(animacija1UToku[i]==true)
            {
			    
			    timeOfAnimation1[i]=timeOfAnimation1[i]+Time.deltaTime; // delta = t - t0

			    if(timeOfAnimation1[i]>UKUPNO_VREME_ANIMIRANJA_1 ){
				    timeOfAnimation1[i]=0.0f; // reset vremena vezanog za Animaciju 1
				    animacija1UToku[i]=false;
				    animacija2UToku[i]=true;
				    timeOfAnimation2[i]=0.0f;// aktivirana Animacija 2
				    float skala = 1.0f*vrednostZumiranja; // <========== OVA VRSKA TREBA DA JE ISTA KAO predmeti[i].transform.localScale U PHASE I I OVO OVDE JE OK
			        predmeti[i].transform.localScale=new Vector3 (skala,skala,1.0f);
			    }else{
				    // Phase 1 grows the item linearly from vrednostZumiranja up to
				    // (1+PROCENAT_UVECANJA_ANIMACIJA_1) times it. For example, percent 0.5, zoom 1
				    // and half the time gone gives scale 1.25.
				    float skala = (1.0f+PROCENAT_UVECANJA_ANIMACIJA_1 *( (timeOfAnimation1[i])/UKUPNO_VREME_ANIMIRANJA_1))*vrednostZumiranja; 
				    
				    predmeti[i].transform.localScale=new Vector3 (skala,skala,1.0f);
			    }  
            }

		    

		    if(animacija2UToku[i]==true)
            {
			    timeOfAnimation2[i]=timeOfAnimation2[i]+Time.deltaTime;
			    if(timeOfAnimation2[i]>UKUPNO_VREME_ANIMIRANJA_2 ){
				    timeOfAnimation2[i]=0.0f;
				    animacija2UToku[i]=false;
				    timeOfAnimation1[i]=0.0f;

				    // The item is hidden and its scale restored before the points animation takes
				    // over. A later reset or reuse therefore starts from normal size.
				    predmeti[i].SetActive(false); // Deaktiviran predmet
				    predmeti[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);

                    PostaviParametreZaPocetakAnimacijePoena(i);
				    
			    }else{
				    // Phase 2 starts from the largest phase-1 scale and shrinks linearly to 0 over
				    // UKUPNO_VREME_ANIMIRANJA_2, while spinning at 1500 degrees per second.
				    float najvecaSkala = (1.0f+PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranja;
				    float skala = najvecaSkala - (najvecaSkala)*(((timeOfAnimation2[i]))/UKUPNO_VREME_ANIMIRANJA_2);
				    predmeti[i].transform.localScale=new Vector3 (skala,skala,1.0f);
				    float ugao = ((timeOfAnimation2[i])*1500.0f);
				    predmeti[i].transform.localEulerAngles = new Vector3(0,0,ugao);
			    }
            }
		}

		// The flag is recomputed from the per-item states each frame, so it drops to false only
		// once every item has finished both phases.
		animiranjeNadjenogPredmeta = false; // false po difoltu - u vec narednom ciklusu se detektuje iskrsavanje
		// provera da li je je vec bilo kakvih animacija ovde - da se potvrdi animiranjeNadjenogPredmeta==false
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if(animacija1UToku[i]==true){
				animiranjeNadjenogPredmeta=true;
			}
			if(animacija2UToku[i]==true){
				animiranjeNadjenogPredmeta=true;
			}
		}
	} // END  void AnimirajNadjenePredmete()

    // END - A. ALGORITMI ZA KONCEPT DELTA = t - t0 za feedback animiranje PRONADJENOG objekta

    // B. ALGORITMI ZA KONCEPT DELTA = t - t0 za feedback animiranje POENA

    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {
		// start animiranja poena
		animiranjePoena = true;

		// // start animiranja  zvezdica za poene
		animiranjeZvezdicaPoen = true;

        // activation of "Add point next to the founded object" blade
        animacijaUTokuPoeni[i] = true;
		timeOfAnimationPoeni[i] = 0.0f;
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
        prikazPoena[i].SetActive(true);

        // activation of first zvezdica

		animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] =  true;
		timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 0.0f;
		timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f,0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
		timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
		indexRednogBrojaZvezdice[i] = 0;

		// podesavanje parametara za skaliranje svake individualne zvezdice
		scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 0.3f + UnityEngine.Random.Range(0.0f,0.3f);
		// podesavanje parametara za random razdvojenost koordinata svake individualne zvezdice
		aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20.0f,20.0f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20.0f,0.0f);
		ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*0 + MAX_BROJ_ZVEZDICA_PO_POENU*i] = 1.0f;	

        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].SetActive(true);
		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],1.0f);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],1.0f);
			
    }

	/// <summary>
	/// Adds the points of every item still in its grow, spin or fly phase, so a level cut short
	/// loses none of them. It must run before
	/// NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti,
	/// which clears these flags and would leave nothing to add. An item is in only one of the three
	/// phases at a time, so it is counted once.
	/// </summary>
	public void DodeliNedodeljenePoene() // ovo da se izvrsi pre nego sto se SVI HIDE-uju
	{
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if( animacijaUTokuPoeni[i]==true || animacija1UToku[i]==true || animacija2UToku[i]==true ){
				
				currentPlayerBrojPoena = currentPlayerBrojPoena + brojPoenaPredmeta[i];
			}
		}
	} // END  void DodeliNedodeljenePoene()

	public void AnimirajPoene(){

		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){

            if (animacijaUTokuPoeni[i]==true){
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100; // npr. 100
			}else{
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
			}
						
			if(animacijaUTokuPoeni[i]==true){ // PRVA ANIMACIJA ANIMIRANJA POENA - AKTIVNA
			
				timeOfAnimationPoeni[i]=timeOfAnimationPoeni[i]+Time.deltaTime; // delta = t - t0
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] + Time.deltaTime;

                if(timeOfAnimationPoeni[i]>vremeAnimiranjaPoena[i] ){ // KRAJ PRVE ANIMACIJE - deaktivira se animacija poena i aktivira se njena parterka animacija - animacija score-a
				    timeOfAnimationPoeni[i]=0.0f; // reset vremena vezanog za Animaciju 1
				    animacijaUTokuPoeni[i]=false;
                    prikazPoena[i].SetActive(false); // Deaktiviran predmet
					
					// prebacivanje poena iz currentPlayerDodeljeniPoeni[i] na currentPlayerBrojPoena
					currentPlayerBrojPoena = currentPlayerBrojPoena + brojPoenaPredmeta[i];
					textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
					if(animiranjeScore==false)
					{
						PostaviParametreZaPocetakAnimacijeScore();
					}

			    }else{ // animiranje poena u toku

				//----------------------------------------KOD ZA ANIMIRANJE SCORE-a--------------------

				float Xk = -647.0f;
				float X0 = aktuelnaPozicijaXPoen[i];
				
				float Yk = 534.0f;
                float Y0 = aktuelnaPozicijaYPoen[i];

				prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);

				// The point moves linearly from where it appeared to the score corner (-647, 534)
				// over vremeAnimiranjaPoena[i]. At half the time it is midway.
				float Xtrenutno = X0+(Xk-X0)*(timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);
				float Ytrenutno = Y0+(Yk-Y0)*(timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);
				
				prikazPoena[i].transform.localPosition = new Vector3(Xtrenutno,Ytrenutno,1.0f);


				////  --------------          <<<<<<<<<<<<               KOD ZA ANIMIRANJE ZVEZDICA POEN                    >>>>>>           ------------------

				if(timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]){
					
					timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i]=0.0f;
					timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]=UnityEngine.Random.Range(0.0f,0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
					
					indexRednogBrojaZvezdice[i] = indexRednogBrojaZvezdice[i] + 1;


                    // At most 50 stars per item, counting the one from
                    // PostaviParametreZaPocetakAnimacijePoena. They stay inside item i's slot
                    // block only while MAX_BROJ_ZVEZDICA_PO_POENU is at least 50.
                    if(indexRednogBrojaZvezdice[i]<50)
					{

                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0.0f,0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = true;
						
						aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = Xtrenutno + UnityEngine.Random.Range(-20.0f,20.0f); // Vector2 x,Vector2 y for UI set
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = Ytrenutno + UnityEngine.Random.Range(-20.0f,0.0f); // Vector2 x,Vector2 y for UI set
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 1.0f;

                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].SetActive(true);
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]],1.0f);
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]],vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]],1.0f);

                    }
				}
			}
        }
		}

		animiranjePoena = false; // false po difoltu - u vec narednom ciklusu se detektuje putpuni kraj animacije
		// provera da li je je vec bilo kakvih animacija ovde - da se potvrdi animiranjeNadjenogPredmeta==false
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if(animacijaUTokuPoeni[i]==true){
				animiranjePoena=true;
			}
		}
		// KRAJ VRSE IFOVA VEZANIH ZA PROVERU STATUSA ANIMACIJE POENA AKTIVNA-NEAKTIVAN

    } // END  void  AnimirajPoene()

	public void AnimirajZvezdicePoena(){ // GLAVNA FUNKCIJA ZA ANIMIRANJE PADAJUCEH ZVEZDICA I PROVERU STATUSA ANIMACIJE ZVEZDICA POENA AKTIVNA-NEAKTIVAN

		for(int i=0;i<3000;i++){

			if(animacijaUTokuZvezdicaPoen[i]==true ){ // PRVA ANIMACIJA ANIMIRANJA POENA - AKTIVNA
                
			timeOfAnimationZvezdicaPoen[i]=timeOfAnimationZvezdicaPoen[i]+Time.deltaTime; // delta = t - t0
					
                if(timeOfAnimationZvezdicaPoen[i]>2.0f ){ // KRAJ PRVE ANIMACIJE - deaktivira se animacija poena i aktivira se njena parterka animacija - animacija score-a
				    timeOfAnimationZvezdicaPoen[i]=0.0f; // reset vremena vezanog za Animaciju 1
				    animacijaUTokuZvezdicaPoen[i]=false;
                    prikazZvezdicaPoen[i].SetActive(false); // Deaktiviran predmet
					// Alpha is set back to 1 so a reused slot does not start half faded.
					ZVEZDICA_POEN_ALPHA[i] = 1.0f; // postavljeno na pocetnu vrednost da se u novoj animaciji zvezdica ne bi animirala sa nekim alfa skaliranjem
                    
			    }else{ // animiranje poena u toku

						// A star fades out over 2 s while falling 10 units per second. At 1 s its
						// alpha is 0.5 and it is 10 units below its start.
						ZVEZDICA_POEN_ALPHA[i] = 1.0f - timeOfAnimationZvezdicaPoen[i]/2.0f;

						if(ZVEZDICA_POEN_ALPHA[i]<0.0f){
							ZVEZDICA_POEN_ALPHA[i] = 0.0f;
						}
						float Xtrenutno = aktuelnaPozicijaXZvezdicaPoen[i];
						float Ytrenutno = aktuelnaPozicijaYZvezdicaPoen[i]-10.0f*timeOfAnimationZvezdicaPoen[i];

                        prikazZvezdicaPoen[i].transform.localPosition = new Vector3(Xtrenutno,Ytrenutno,1.0f);
						prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[i],vrednostZumiranja*scaleZvezdicaPoen[i],1.0f);
						prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color =  new Color(1,1,1,ZVEZDICA_POEN_ALPHA[i]);

			    }
			}

		}

		animiranjeZvezdicaPoen = false; // false po difoltu - u vec narednom ciklusu se detektuje putpuni kraj animacije

		// provera da li je je vec bilo kakvih animacija ovde - da se potvrdi animiranjeNadjenogPredmeta==false
		for(int i=0; i<3000; i++)
		{
			if(animacijaUTokuZvezdicaPoen[i]==true){
				animiranjeZvezdicaPoen=true;
			}
		}
		// KRAJ VRSE IFOVA VEZANIH ZA PROVERU STATUSA ANIMACIJE POENA AKTIVNA-NEAKTIVAN
	} // END  void  AnimirajZvezdicePoena()

	/// <summary>
	/// Stops every found-item, point, star and score animation and returns scales, timers and the
	/// score font size to their starting values. It is used when the level is left mid-animation.
	/// </summary>
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn) // da se prekini animacija pri preskakanju - namestanje sveg na nulu
	{
		// A. ALGORITMI ZA KONCEPT DELTA = t - t0 za feedback animiranje PRONADJENOG objekta
		animiranjeNadjenogPredmeta = false;
        for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
            
			animacija1UToku[i] = false; 
		    animacija2UToku[i] = false; 
		
		    timeOfAnimation1[i] = 0.0f;
		    timeOfAnimation2[i] = 0.0f;

            predmeti[i].transform.localScale=new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
		}

		// END - A. ALGORITMI ZA KONCEPT DELTA = t - t0 za feedback animiranje PRONADJENOG objekta

		// B. ALGORITMI ZA KONCEPT DELTA = t - t0 za feedback animiranje POENA
		
		// i) ANIMIRANJE POENA
		animiranjePoena = false;
        for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			animacijaUTokuPoeni[i] = false; 
		    timeOfAnimationPoeni[i] = 0.0f;
            prikazPoena[i].SetActive(false);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);

		}

		// ii) ANIMIRANJE ZVEZDICA POENA
		animiranjeZvezdicaPoen = false;
		for (int i=0;i<3000;i++){
			timeOfAnimationZvezdicaPoen[i] = 0.0f;
		    animacijaUTokuZvezdicaPoen[i] = false; 
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);

		}

		for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
		    timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
		    indexRednogBrojaZvezdice[i] = 0;
		}

		// END - B. ALGORITMI ZA KONCEPT DELTA = t - t0 za feedback animiranje POENA

		// iv) ANIMIRANJE SCORE-a

		animiranjeScore = false;
		timeOfAnimationScore = 0.0f;
		
		for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			animacijaUTokuPoeni[i] = false; //   ovu promenljivu postavlja na false jer treba potpuni reset - animiranjePoena vec treba da je 'false'
		    timeOfAnimationPoeni[i] = 0.0f;
            textScore.fontSize = 40; // resetovanje SCORE-NA  NA POCETNU VREDNOST
		}
			
		
	} // END  void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn) 

	// END - B. ALGORITMI ZA KONCEPT DELTA = t - t0 za feedback animiranje POENA

	public void PostaviParametreZaPocetakAnimacijeScore(){

                animiranjeScore = true;
                timeOfAnimationScore = 0.0f;
        	    
	} // END  void PostaviParametreZaPocetakAnimacijeScore()

	public void AnimirajScore() // AKTIVNA-NEAKTIVAN + FUNKCIONISANJE ANIMIRANJA POMERANJA POENA
	{

        if(animiranjeScore==true ){ // PRVA ANIMACIJA ANIMIRANJA POENA - AKTIVNA
			
			timeOfAnimationScore=timeOfAnimationScore+Time.deltaTime; // delta = t - t0
					
                if(timeOfAnimationScore>0.5f ){ // KRAJ PRVE ANIMACIJE - deaktivira se animacija poena i aktivira se njena parterka animacija - animacija score-a
				    timeOfAnimationScore=0.0f; // reset vremena vezanog za Animaciju 1
				    animiranjeScore=false;
                    
                    textScore.fontSize = 40; // resetovanje SCORE-NA  NA POCETNU VREDNOST
                    
			    }else{ // animiranje score u toku
				
			        // potrebna promena velicine u zavisnosti od t (vremena)
					float procenat=1.0f+0.5f*Mathf.Sin(3.14f*timeOfAnimationScore/0.5f);
					textScore.fontSize = (int)(procenat* SCORE_VELICINA_FONTA);
			    }
        }

	} // END  void AnimirajScore()
	
	//-----------------   OSTALE GRANE PROGRAMA U UPDATE-u   -------------------



    public void SmanjujVreme() // efekat umanjivanja VREMENA
	{
		// Relaxed mode shows a fixed label and never counts down.
		if(currentPlayerTimedRelaxedMode == 1){ // RELAXED MODE    
			
			textTime.text = "  RELAXED";	
		
		}else{ //   -------------    TIMED MODE ------------
			
			// The countdown stops once the level is completed. The float keeps the fractional
			// seconds between frames, and the int holds the truncated value used for display.
			if(!LevelCompleted()){// ako je level completed nema skidanja vremena
					currentPlayerFloatPreostaloVreme -= Time.deltaTime;
			
				    currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;
			
			
			
			
			
				    int minuti = currentPlayerPreostaloVreme/UKUPAN_BROJ_PREDMETA;
					int sekunde = currentPlayerPreostaloVreme%UKUPAN_BROJ_PREDMETA;
					
					int jediniceSekundi = sekunde%UKUPAN_BROJ_REDOVA_U_MENIJU;
					int desetineSekundi = sekunde/UKUPAN_BROJ_REDOVA_U_MENIJU;
					
					int jediniceMinuta = minuti%UKUPAN_BROJ_REDOVA_U_MENIJU;
					int desetineMinuta =minuti/UKUPAN_BROJ_REDOVA_U_MENIJU;
					
					
					
					textTime.text = "Time:   "+System.Convert.ToString(desetineMinuta) + System.Convert.ToString(jediniceMinuta) + ":" +System.Convert.ToString(desetineSekundi)+System.Convert.ToString(jediniceSekundi); // Simple Red Watch Implementation
			}
		}
	} // END  void SmanjujVreme()

	public void PostaviPocetneVrednostiZaZanimacijuLeptir ()
	{
		// Random.Range with ints returns 0 to 99. The two branches below test complementary
		// conditions, so exactly one butterfly starts.
		int randomBroj = UnityEngine.Random.Range(0,100);

		zanimacijaUTokuLeptir = true;
		timeOfAnimationZanimacijeLeptir = 0.0f;
		protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
		scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;

		if (randomBroj<MAX_BROJ_ZVEZDICA_PO_POENU)
		{
			redniBrojZanimacijeLeptir = 1;
			protekloVremeNakonPromeneSmeraLeptira = 0.0f;
			pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
			pocetnaPozicijaYZanimacijeLeptir = 0.0f;
			trenutnaPozicijaXZanimacijeLeptir = 1300.0f;
			trenutnaPozicijaYZanimacijeLeptir = 0.0f;
			krajnjaPozicijaXZanimacijeLeptir = -1300.0f;
			krajnjaPozicijaYZanimacijeLeptir = 0.0f;

			zanimacijaLeptir.SetActive(true);
			zanimacijaLeptir.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0.0f);
			zanimacijaLeptir.transform.localScale = new Vector3 (scaleLeptir,scaleLeptir,1.0f);
			

		}
		if (randomBroj>=MAX_BROJ_ZVEZDICA_PO_POENU)
		{
			redniBrojZanimacijeLeptir = 2;
			protekloVremeNakonPromeneSmeraLeptira = 0.0f;
			pocetnaPozicijaXZanimacijeLeptir = -1300.0f;
			pocetnaPozicijaYZanimacijeLeptir = 0.0f;
			trenutnaPozicijaXZanimacijeLeptir = -1300.0f;
			trenutnaPozicijaYZanimacijeLeptir = 0.0f;
			krajnjaPozicijaXZanimacijeLeptir = 1300.0f;
			
			zanimacijaLeptirBlue.SetActive(true);
			zanimacijaLeptirBlue.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0.0f);
			zanimacijaLeptirBlue.transform.localScale = new Vector3 (scaleLeptir,scaleLeptir,1.0f);

		}
	}

	public void PuniZanimacijuLeptir(){

		protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
		// PostaviPocetneVrednostiZaZanimacijuLeptir sets the elapsed time back to 0, so a flight
		// starts at most once per interval.
		if (protekloVremeOdPrethodneZanimacijeLeptir>=vremeNakonKogaSePojavljujeZanimacijaLeptir)
		{
			PostaviPocetneVrednostiZaZanimacijuLeptir();
			zanimacijaUTokuLeptir=true;
		}

	}
	public void AnimirajZanimacijuLeptir()
	{
		scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;

		if (zanimacijaUTokuLeptir)
		{
			// prikaz leptira
			if (redniBrojZanimacijeLeptir==1)
			{

				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira+=Time.deltaTime;

				// Every 0.3 s the vertical target is picked again, -40 plus a random 0 to
				// MAX_PROMENA_VISINE_LETA_LEPTIRA from the current height. Y eases toward it
				// during that window, while X crosses from one side (±1300) to the other over the
				// whole flight.
				if (protekloVremeNakonPromeneSmeraLeptira>=0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f+1.0f*UnityEngine.Random.Range(0.0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
					
					protekloVremeNakonPromeneSmeraLeptira=0.0f;
				}
				
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*(timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
			    
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir-pocetnaPozicijaYZanimacijeLeptir)*(protekloVremeNakonPromeneSmeraLeptira/0.3f);

				zanimacijaLeptir.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0.0f);
				zanimacijaLeptir.transform.localScale = new Vector3 (scaleLeptir,scaleLeptir,1.0f);

				if (timeOfAnimationZanimacijeLeptir>=UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0.0f;
					zanimacijaLeptir.SetActive(false);

					InicijalizujPromenljiveZaZanimacijuLeptir();
					
				}

			}

			// prikaz plavog leptira
			if (redniBrojZanimacijeLeptir==2)
			{

				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira+=Time.deltaTime;

				// Same vertical wandering as the first butterfly, with the flight running in the
				// opposite direction.
				if (protekloVremeNakonPromeneSmeraLeptira>=0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f+1.0f*UnityEngine.Random.Range(0.0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
					
					protekloVremeNakonPromeneSmeraLeptira=0.0f;
				}
				
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*(timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
			    
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir-pocetnaPozicijaYZanimacijeLeptir)*(protekloVremeNakonPromeneSmeraLeptira/0.3f);

				zanimacijaLeptirBlue.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0.0f);
				zanimacijaLeptirBlue.transform.localScale = new Vector3 (scaleLeptir,scaleLeptir,1.0f);

				if (timeOfAnimationZanimacijeLeptir>=UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0.0f;
					zanimacijaLeptirBlue.SetActive(false);

					InicijalizujPromenljiveZaZanimacijuLeptir();
					
				}

			}
		}
	}// END void AnimirajZanimacijuLeptir()

	public void NasilnoOkoncajZanimacijuLeptir () // promena ekrana
	{
		// The variables are reset first, so the position and scale applied below come from the
		// reset values.
		InicijalizujPromenljiveZaZanimacijuLeptir();
		
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);

		zanimacijaLeptir.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0.0f);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0.0f);
		zanimacijaLeptir.transform.localScale = new Vector3 (scaleLeptir,scaleLeptir,1.0f);
		zanimacijaLeptirBlue.transform.localScale = new Vector3 (scaleLeptir,scaleLeptir,1.0f);
	}

	// ---------------------------------------- HINT ZA PUNJENJE ---------------------
	public void PuniHint()
	{
		trenutnoVremePunjenjaHint += Time.deltaTime;
		// The hint button stays hidden until the charge time is reached.
		if (trenutnoVremePunjenjaHint<UKUPNO_VREME_PUNJENJA_HINT){
			hintHint.SetActive(false); // neaktivnost dugmeta hint-a

		}else{
			hintHint.SetActive(true); // aktivnost dugmeta hint-a

		}
		if (trenutnoVremePunjenjaHint>UKUPNO_VREME_PUNJENJA_HINT)

		{
			// The time is clamped so the fill amount never goes above 1.
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}

		buttonZaHint.image.fillAmount = trenutnoVremePunjenjaHint/UKUPNO_VREME_PUNJENJA_HINT;
		
	}
}
