/*
 * Sets up one level's hidden items and moves them with the background as the view zooms and pans.
 * PreuzmiPocetnePozicijePredmeta fills parallel per-item tables (name, points, base position),
 * then derives from them the doubled zoom positions, the score-label positions, the time each
 * score takes to fly to a fixed point, and a copy of each score position for its stars. The two
 * animation methods are called once per frame and share timeOfAnimationZoomIn and
 * vrednostZumiranja; nothing here resets that timer, so it has to be back at zero before either
 * animation starts, or the animation ends on its first frame. PomeriElementeZbogZumiranja shifts
 * the background and every item by one shared, clamped delta each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level19 : MonoBehaviour {
	/// <summary>
	/// Index i ties together imenaSvihPredmeta, brojPoenaPredmeta and the coordinate arrays, so
	/// item i's name, points and position must stay at the same index. The base coordinates have to
	/// be filled first, because every loop below derives its values from them. Those loops run to
	/// UKUPAN_BROJ_PREDMETA, so that count and the 60 listed items (0 to 59) must agree.
	/// </summary>
	public void PreuzmiPocetnePozicijePredmeta(){
		// Point values in this level are 100, 250 or 400. Positions are local coordinates around
		// the background centre at zoom 1.
		imenaSvihPredmeta[0] = "Axe";
		brojPoenaPredmeta[0] = 100;
		PREDMET_KOORDINATA_X[0] = 91.0f; PREDMET_KOORDINATA_Y[0] = 84.0f;

		imenaSvihPredmeta[1] = "Tie";
		brojPoenaPredmeta[1] = 400;
		PREDMET_KOORDINATA_X[1] = -779.0f; PREDMET_KOORDINATA_Y[1] = -60.0f;
	
		imenaSvihPredmeta[2] = "Ice Cream";
		brojPoenaPredmeta[2] = 250;
		PREDMET_KOORDINATA_X[2] = 784.0f; PREDMET_KOORDINATA_Y[2] = 89.0f;

		imenaSvihPredmeta[3] = "Lizard";
		brojPoenaPredmeta[3] = 250;
		PREDMET_KOORDINATA_X[3] = -395.0f; PREDMET_KOORDINATA_Y[3] = 20.0f;

		imenaSvihPredmeta[4] = "Abacus";
		brojPoenaPredmeta[4] = 250;
		PREDMET_KOORDINATA_X[4] = 918.0f; PREDMET_KOORDINATA_Y[4] = 120.0f;

		imenaSvihPredmeta[5] = "Ladder";
		brojPoenaPredmeta[5] = 250;
		PREDMET_KOORDINATA_X[5] = -475.0f; PREDMET_KOORDINATA_Y[5] = 83.0f;
		
		imenaSvihPredmeta[6] = "Pillow";
		brojPoenaPredmeta[6] = 250;
		PREDMET_KOORDINATA_X[6] = -76.0f; PREDMET_KOORDINATA_Y[6] = -45.0f;

		imenaSvihPredmeta[7] = "Calculator";
		brojPoenaPredmeta[7] = 100;
		PREDMET_KOORDINATA_X[7] = -152.0f; PREDMET_KOORDINATA_Y[7] = 152.0f;
		
		imenaSvihPredmeta[8] = "Hat";
		brojPoenaPredmeta[8] = 400;
		PREDMET_KOORDINATA_X[8] = -782.0f; PREDMET_KOORDINATA_Y[8] = 202.0f;
		
		imenaSvihPredmeta[9] = "Grapes";
		brojPoenaPredmeta[9] = 250;
		PREDMET_KOORDINATA_X[9] = 646.0f; PREDMET_KOORDINATA_Y[9] = -165.0f;

		imenaSvihPredmeta[10] = "Belt";
		brojPoenaPredmeta[10] = 250;
		PREDMET_KOORDINATA_X[10] = 288.0f; PREDMET_KOORDINATA_Y[10] = 146.0f;

		imenaSvihPredmeta[11] = "Railway";
		brojPoenaPredmeta[11] = 250;
		PREDMET_KOORDINATA_X[11] = 804.0f; PREDMET_KOORDINATA_Y[11] = -100.0f;

		imenaSvihPredmeta[12] = "Anvil";
		brojPoenaPredmeta[12] = 100;
		PREDMET_KOORDINATA_X[12] = 900.0f; PREDMET_KOORDINATA_Y[12] = -304.0f;

		imenaSvihPredmeta[13] = "Vest";
		brojPoenaPredmeta[13] = 250;
		PREDMET_KOORDINATA_X[13] = 409.0f; PREDMET_KOORDINATA_Y[13] = 430.0f;

		imenaSvihPredmeta[14] = "Boot";
		brojPoenaPredmeta[14] = 250;
		PREDMET_KOORDINATA_X[14] = -199.0f; PREDMET_KOORDINATA_Y[14] = -214.0f;

		imenaSvihPredmeta[15] = "Spoon";
		brojPoenaPredmeta[15] = 250;
		PREDMET_KOORDINATA_X[15] = 312.0f; PREDMET_KOORDINATA_Y[15] = -62.0f;

		imenaSvihPredmeta[16] = "Dog";
		brojPoenaPredmeta[16] = 100;
		PREDMET_KOORDINATA_X[16] = -594.0f; PREDMET_KOORDINATA_Y[16] = -320.0f;

		imenaSvihPredmeta[17] = "Glass";
		brojPoenaPredmeta[17] = 250;
		PREDMET_KOORDINATA_X[17] = 628.0f; PREDMET_KOORDINATA_Y[17] = 52.0f;

		imenaSvihPredmeta[18] = "Olives";
		brojPoenaPredmeta[18] = 250;
		PREDMET_KOORDINATA_X[18] = -681.0f; PREDMET_KOORDINATA_Y[18] = 367.0f;

		imenaSvihPredmeta[19] = "Curtain";
		brojPoenaPredmeta[19] = 250;
		PREDMET_KOORDINATA_X[19] = -257.0f; PREDMET_KOORDINATA_Y[19] = 152.0f;

		imenaSvihPredmeta[20] = "Clothes Button";
		brojPoenaPredmeta[20] = 250;
		PREDMET_KOORDINATA_X[20] = -326.0f; PREDMET_KOORDINATA_Y[20] = -180.0f;

		imenaSvihPredmeta[21] = "Wig";
		brojPoenaPredmeta[21] = 250;
		PREDMET_KOORDINATA_X[21] = -177.0f; PREDMET_KOORDINATA_Y[21] = 288.0f;

		imenaSvihPredmeta[22] = "Screwdriver";
		brojPoenaPredmeta[22] = 250;
		PREDMET_KOORDINATA_X[22] = 994.0f; PREDMET_KOORDINATA_Y[22] = 116.0f;

		imenaSvihPredmeta[23] = "CD";
		brojPoenaPredmeta[23] = 250;
		PREDMET_KOORDINATA_X[23] = -270.0f; PREDMET_KOORDINATA_Y[23] = -186.0f;

		imenaSvihPredmeta[24] = "Speaker";
		brojPoenaPredmeta[24] = 250;
		PREDMET_KOORDINATA_X[24] = 78.0f; PREDMET_KOORDINATA_Y[24] = -220.0f;

		imenaSvihPredmeta[25] = "Paintbrush";
		brojPoenaPredmeta[25] = 250;
		PREDMET_KOORDINATA_X[25] = 874.0f; PREDMET_KOORDINATA_Y[25] = 406.0f;

		imenaSvihPredmeta[26] = "Recycle Symbol";
		brojPoenaPredmeta[26] = 250;
		PREDMET_KOORDINATA_X[26] = -240.0f; PREDMET_KOORDINATA_Y[26] = -37.0f;

		imenaSvihPredmeta[27] = "Ribbon";
		brojPoenaPredmeta[27] = 100;
		PREDMET_KOORDINATA_X[27] = -81.0f; PREDMET_KOORDINATA_Y[27] = 55.0f;

		imenaSvihPredmeta[28] = "Gloves";
		brojPoenaPredmeta[28] = 250;
		PREDMET_KOORDINATA_X[28] = -407.0f; PREDMET_KOORDINATA_Y[28] = 137.0f;

		imenaSvihPredmeta[29] = "Crayons";
		brojPoenaPredmeta[29] = 250;
		PREDMET_KOORDINATA_X[29] = -478.0f; PREDMET_KOORDINATA_Y[29] = 377.0f;

		imenaSvihPredmeta[30] = "Pipe";
		brojPoenaPredmeta[30] = 400;
		PREDMET_KOORDINATA_X[30] = -69.0f; PREDMET_KOORDINATA_Y[30] = 261.0f;

		imenaSvihPredmeta[31] = "Clock";
		brojPoenaPredmeta[31] = 400;
		PREDMET_KOORDINATA_X[31] = -455.0f; PREDMET_KOORDINATA_Y[31] = 247.0f;

		imenaSvihPredmeta[32] = "Monocular";
		brojPoenaPredmeta[32] = 250;
		PREDMET_KOORDINATA_X[32] = -5.0f; PREDMET_KOORDINATA_Y[32] = 278.0f;

		imenaSvihPredmeta[33] = "Broccoli";
		brojPoenaPredmeta[33] = 400;
		PREDMET_KOORDINATA_X[33] = 238.0f; PREDMET_KOORDINATA_Y[33] = 309.0f;

		imenaSvihPredmeta[34] = "Crown";
		brojPoenaPredmeta[34] = 250;
		PREDMET_KOORDINATA_X[34] = 393.0f; PREDMET_KOORDINATA_Y[34] = -178.0f;

		imenaSvihPredmeta[35] = "Chicken";
		brojPoenaPredmeta[35] = 250;
		PREDMET_KOORDINATA_X[35] = -884.0f; PREDMET_KOORDINATA_Y[35] = 9.0f;

		imenaSvihPredmeta[36] = "Owl";
		brojPoenaPredmeta[36] = 250;
		PREDMET_KOORDINATA_X[36] = 462.0f; PREDMET_KOORDINATA_Y[36] = -80.0f;

		imenaSvihPredmeta[37] = "Watering Can";
		brojPoenaPredmeta[37] = 250;
		PREDMET_KOORDINATA_X[37] = 458.0f; PREDMET_KOORDINATA_Y[37] = 109.0f;

		imenaSvihPredmeta[38] = "Rabbit";
		brojPoenaPredmeta[38] = 250;
		PREDMET_KOORDINATA_X[38] = 657.0f; PREDMET_KOORDINATA_Y[38] = -17.0f;

		imenaSvihPredmeta[39] = "Teapot";
		brojPoenaPredmeta[39] = 250;
		PREDMET_KOORDINATA_X[39] = 937.0f; PREDMET_KOORDINATA_Y[39] = -4.0f;

		imenaSvihPredmeta[40] = "Seahorse";
		brojPoenaPredmeta[40] = 250;
		PREDMET_KOORDINATA_X[40] = -63.0f; PREDMET_KOORDINATA_Y[40] = -186.0f;

		imenaSvihPredmeta[41] = "Chalkboard";
		brojPoenaPredmeta[41] = 250;
		PREDMET_KOORDINATA_X[41] = -303.0f; PREDMET_KOORDINATA_Y[41] = 302.0f;

		imenaSvihPredmeta[42] = "Golf Club";
		brojPoenaPredmeta[42] = 250;
		PREDMET_KOORDINATA_X[42] = -713.0f; PREDMET_KOORDINATA_Y[42] = 421.0f;

		imenaSvihPredmeta[43] = "Lantern";
		brojPoenaPredmeta[43] = 400;
		PREDMET_KOORDINATA_X[43] = -570.0f; PREDMET_KOORDINATA_Y[43] = 98.0f;

		imenaSvihPredmeta[44] = "Screw";
		brojPoenaPredmeta[44] = 250;
		PREDMET_KOORDINATA_X[44] = 720.0f; PREDMET_KOORDINATA_Y[44] = -256.0f;

		imenaSvihPredmeta[45] = "Avocado";
		brojPoenaPredmeta[45] = 250;
		PREDMET_KOORDINATA_X[45] = 923.0f; PREDMET_KOORDINATA_Y[45] = -174.0f;

		imenaSvihPredmeta[46] = "Wrench";
		brojPoenaPredmeta[46] = 400;
		PREDMET_KOORDINATA_X[46] = -612.0f; PREDMET_KOORDINATA_Y[46] = -148.0f;

		imenaSvihPredmeta[47] = "Caterpillar";
		brojPoenaPredmeta[47] = 400;
		PREDMET_KOORDINATA_X[47] = -842.0f; PREDMET_KOORDINATA_Y[47] = -286.0f;

		imenaSvihPredmeta[48] = "Label With String";
		brojPoenaPredmeta[48] = 400;
		PREDMET_KOORDINATA_X[48] = -828.0f; PREDMET_KOORDINATA_Y[48] = -115.0f;

		imenaSvihPredmeta[49] = "Seashell";
		brojPoenaPredmeta[49] = 400;
		PREDMET_KOORDINATA_X[49] = 629.0f; PREDMET_KOORDINATA_Y[49] = 162.0f;

		imenaSvihPredmeta[50] = "Peace Sign";
		brojPoenaPredmeta[50] = 400;
		PREDMET_KOORDINATA_X[50] = 914.0f; PREDMET_KOORDINATA_Y[50] = 269f;

		imenaSvihPredmeta[51] = "South America";
		brojPoenaPredmeta[51] = 400;
		PREDMET_KOORDINATA_X[51] = 958.0f; PREDMET_KOORDINATA_Y[51] = 271.0f;

		imenaSvihPredmeta[52] = "Fir Tree";
		brojPoenaPredmeta[52] = 400;
		PREDMET_KOORDINATA_X[52] = 178.0f; PREDMET_KOORDINATA_Y[52] = 385.0f;

		imenaSvihPredmeta[53] = "Sock";
		brojPoenaPredmeta[53] = 400;
		PREDMET_KOORDINATA_X[53] = 391.0f; PREDMET_KOORDINATA_Y[53] = -86.0f;

		imenaSvihPredmeta[54] = "Dart";
		brojPoenaPredmeta[54] = 250;
		PREDMET_KOORDINATA_X[54] = -310.0f; PREDMET_KOORDINATA_Y[54] = 409.0f;

		imenaSvihPredmeta[55] = "Paperclip";
		brojPoenaPredmeta[55] = 400;
		PREDMET_KOORDINATA_X[55] = -934.0f; PREDMET_KOORDINATA_Y[55] = -214.0f;

		imenaSvihPredmeta[56] = "Frog";
		brojPoenaPredmeta[56] = 250;
		PREDMET_KOORDINATA_X[56] = -325.0f; PREDMET_KOORDINATA_Y[56] = -342.0f;

		imenaSvihPredmeta[57] = "Beans";
		brojPoenaPredmeta[57] = 400;
		PREDMET_KOORDINATA_X[57] = 665.0f; PREDMET_KOORDINATA_Y[57] = 465.0f;

		imenaSvihPredmeta[58] = "Sandal";
		brojPoenaPredmeta[58] = 250;
		PREDMET_KOORDINATA_X[58] = 963.0f; PREDMET_KOORDINATA_Y[58] = -95.0f;

		imenaSvihPredmeta[59] = "Cupid";
		brojPoenaPredmeta[59] = 250;
		PREDMET_KOORDINATA_X[59] = 150.0f; PREDMET_KOORDINATA_Y[59] = -190.0f;

		//inicijalnoZumiranje
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			// The zoomed position is exactly twice the base one because full zoom is 2.0, e.g. Axe
			// (91, 84) becomes (182, 168). These are the start points
			// AnimirajUmanjenjeDoNormaleElemenata shrinks back from.
			PREDMET_UVECAN_KOORDINATA_X[i] = 2*PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2*PREDMET_KOORDINATA_Y[i];
			// Current positions start unzoomed and unpanned; the zoom and pan methods overwrite or
			// add to them later.
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}

		//Tekstovi za predmete
		TEXT_PREDMETA_KOORDINATA_X[0] = -810.0f; TEXT_PREDMETA_KOORDINATA_Y[0] = -450.0f;
		// Only slots 0 to 11 get label positions, in a grid of four columns (x = -810, -395, 20,
		// 435, 415 apart) by three rows (y = -450, -500, -550, 50 apart). Items from index 12 up
		// get no entry here.
		TEXT_PREDMETA_KOORDINATA_X[1] = -810.0f; TEXT_PREDMETA_KOORDINATA_Y[1] = -500.0f;
		TEXT_PREDMETA_KOORDINATA_X[2] = -810.0f; TEXT_PREDMETA_KOORDINATA_Y[2] = -550.0f;
		TEXT_PREDMETA_KOORDINATA_X[3] = -395.0f; TEXT_PREDMETA_KOORDINATA_Y[3] = -450.0f;
		TEXT_PREDMETA_KOORDINATA_X[4] = -395.0f; TEXT_PREDMETA_KOORDINATA_Y[4] = -500.0f;
		TEXT_PREDMETA_KOORDINATA_X[5] = -395.0f; TEXT_PREDMETA_KOORDINATA_Y[5] = -550.0f;
		TEXT_PREDMETA_KOORDINATA_X[6] = 20.0f; TEXT_PREDMETA_KOORDINATA_Y[6] = -450.0f;
		TEXT_PREDMETA_KOORDINATA_X[7] = 20.0f; TEXT_PREDMETA_KOORDINATA_Y[7] = -500.0f;
		TEXT_PREDMETA_KOORDINATA_X[8] = 20.0f; TEXT_PREDMETA_KOORDINATA_Y[8] = -550.0f;
		TEXT_PREDMETA_KOORDINATA_X[9] = 435.0f; TEXT_PREDMETA_KOORDINATA_Y[9] = -450.0f;
		TEXT_PREDMETA_KOORDINATA_X[10] = 435.0f; TEXT_PREDMETA_KOORDINATA_Y[10] = -500.0f;
		TEXT_PREDMETA_KOORDINATA_X[11] = 435.0f; TEXT_PREDMETA_KOORDINATA_Y[11] = -550.0f;

		//inicijalne koordinate za tacke predmeta
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			// Each score label starts on top of its item, so its base, doubled and current
			// positions equal the item's.
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
			POEN_UVECAN_KOORDINATA_X[i] = 2 * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 2 * POEN_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}
		
		float delta_poen_pozicije = 0;
		float delta_poen_x_pozicije = 0;
		float delta_poen_y_pozicije = 0;
		//podesavanje vremena potrebnog za animiranje kretanja poena za svaki objekat
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){//za svaki predmet
			// The target point (-887, 491) is fixed and is measured from the unzoomed base
			// position, so any zoom or pan is ignored. For Axe at (91, 84): dx = 978 and dy =
			// -407, so the straight-line distance is sqrt(956484 + 165649), about 1059.3.
			delta_poen_x_pozicije = (POEN_KOORDINATA_X[i] - (-887.0f)); //Pomocu delte X i delta Y u odnosu na cilj se pronalazi hipotenuza koja predstavlja kraci rastojanje poena do cilja (ovde je pronalazim)
			delta_poen_y_pozicije = (POEN_KOORDINATA_Y[i] - 491.0f);						
			delta_poen_pozicije = Mathf.Sqrt(delta_poen_x_pozicije*delta_poen_x_pozicije + delta_poen_y_pozicije*delta_poen_y_pozicije);
			// Dividing the distance by one speed gives every score the same flight speed, so
			// farther items simply take longer. A speed of zero gives an infinite float time.
			vremeAnimiranjaPoena[i] = delta_poen_pozicije / BRZINA_POMERANJA_POENA;//ovo se meri u sekundama
		}

		//dodatne tacke za poen
		int brojac;
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			for(int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++){
				// Stars are stored flat, in one block per item: item i owns slots
				// MAX_BROJ_ZVEZDICA_PO_POENU*i up to the next block's start. With 5 stars per
				// score, item 2 would use slots 10 to 14.
				brojac = MAX_BROJ_ZVEZDICA_PO_POENU*i + j;
				// Every star of a score starts at that score's base, doubled and current position,
				// so the stars begin stacked on the label.
				ZVEZDICA_POEN_KOORDINATA_X[brojac] = POEN_KOORDINATA_X[i];
				ZVEZDICA_POEN_KOORDINATA_Y[brojac] = POEN_KOORDINATA_Y[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X[brojac] = POEN_UVECAN_KOORDINATA_X[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[brojac] = POEN_UVECAN_KOORDINATA_Y[i];
				aktuelnaPozicijaXZvezdicaPoen[brojac] = aktuelnaPozicijaXPoen[i];
				aktuelnaPozicijaYZvezdicaPoen[brojac] = aktuelnaPozicijaYPoen[i];
			}
		}
	}

	/// <summary>
	/// One frame of zooming in. The shared timer grows by the frame time and is clamped at 0.5 s,
	/// and the frame that hits the clamp returns true. Zoom rises linearly from 1 to 2, so at 0.25
	/// s it is 1.5 and Axe moves to (136.5, 126). Positions are recomputed from base coordinates
	/// around the origin, so any earlier pan offset in the current positions is dropped.
	/// </summary>
	public bool AnimirajUvecavanjeElemenata(){
		bool animiranjeZavrseno = false;
		timeOfAnimationZoomIn += Time.deltaTime;
		if(timeOfAnimationZoomIn > 0.5f){
			timeOfAnimationZoomIn = 0.5f;
			animiranjeZavrseno = true;
		}
		// The timer is already clamped to 0.5, so this factor never passes 1 and the zoom never
		// passes 2.
		vrednostZumiranja = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);
		if(vrednostZumiranja > 2.0f){
			vrednostZumiranja = 2.0f;
		}
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];

			aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
		}
		// Only the background's scale changes here; its position is left wherever panning put it.
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f); 
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			// The circle for each item follows the item's position and scale, so it stays over the
			// item at every zoom step.
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f); 
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		return animiranjeZavrseno;
	}

	/// <summary>
	/// One frame of zooming out, using the same timer, which must start again from zero. Zoom falls
	/// linearly from 2 to 1, and positions are interpolated from the doubled coordinates to the
	/// base ones instead of being scaled. At 0.25 s the factor is 0.5, so Axe x = 182 + (91 - 182)
	/// * 0.5 = 136.5. The background centre moves the same way, from pozadinaCentarXOsaUvecan to
	/// pozadinaCentarXOsa.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenata(){
		bool animiranjeZavrseno = false;
		float pozadinaCentarXOsaPomeranje = 0;
		float pozadinaCentarYOsaPomeranje = 0;
		timeOfAnimationZoomIn += Time.deltaTime;
		if(timeOfAnimationZoomIn > 0.5f){
			timeOfAnimationZoomIn = 0.5f;
			animiranjeZavrseno = true;
		}
		vrednostZumiranja = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);
		if(vrednostZumiranja < 1.0f){
			vrednostZumiranja = 1.0f;
		}
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			// Starting from the stored doubled coordinates, not the current positions, means any
			// panning done while zoomed in is undone over the half second.
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}
		// Unlike the zoom-in step, this one also moves the background, so its centre ends at
		// pozadinaCentarXOsa/YOsa together with the items.
		pozadinaCentarXOsaPomeranje = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		pozadinaCentarYOsaPomeranje = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		//poslednji frejm koji se salje
		if(animiranjeZavrseno == true){
			// On the last frame, values are set to the exact base coordinates, so no
			// floating-point residue from the interpolation is left in the positions that panning
			// later adds to.
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
			}
			pozadinaCentarXOsaPomeranje = pozadinaCentarXOsa;
			pozadinaCentarYOsaPomeranje = pozadinaCentarYOsa;
		}
		//ovde se zumira i vrsi pomeranje (jedan frejm)
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		// Z is 0 here, while PomeriElementeZbogZumiranja places the background at z = 1.
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsaPomeranje, pozadinaCentarYOsaPomeranje, 0.0f);
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f); 
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f); 
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		return animiranjeZavrseno;
	}

	/// <summary>
	/// One frame of drag panning. The mouse position is converted to world units through the main
	/// camera, and the movement since the last frame becomes a delta. That delta is optionally
	/// replaced by a hint nudge, clamped so the background centre stays in range, and then added to
	/// the background and every item and score. Scale is not touched, so panning keeps the current
	/// zoom.
	/// </summary>
	public void PomeriElementeZbogZumiranja(){
		Vector3 temp;
		//u funkciji proveravamo da li se ovde zaista klikce i da li je mis iznad scene u kojoj se desava zooming effect
		if (Input.GetMouseButton(0))
		{
			// While the left button is held, the previous frame's position becomes the old one, so
			// the delta is the drag distance for this frame.
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			temp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = temp.x;
			mousePosY = temp.y;
		}
		else
		{
			// With the button up, old and new positions are set equal, so the delta is zero. This
			// also means the first frame of a new drag starts from the current point with no jump.
			temp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = temp.x;
			mousePosY = temp.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		//****UKOLIKO JE MIS U BOKSU OZNACENOM ZA MOZE DA SE KLIKNE PREUZIMAJU SE KOORDINATE****
		if (mousePosY > -384.0f)
		{
			// Dragging counts only while the cursor is above y = -384. Below that, old is synced
			// to new, so both deltas come out as exactly zero.
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}
		else
		{
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}
		// At a 16:9 aspect and a height of 1152 units, the half-width is 16/9 * 1152 / 2 = 1024.
		// That is the horizontal limit used below, and 576 is the half-height.
		float odnosStranicaEkrana = 16.0f / 9.0f;
		//Focus na aktualni predmet
		if(hintUToku == true){
			// During a hint the drag is thrown away and the view is nudged 20 units per frame
			// toward the hinted item. This continues until the item is within 1024 - 150 = 874 of
			// centre horizontally, and within 426 (item above centre) or 234 (at or below)
			// vertically. An item at x = 950 gets four -20 steps, reaching 870.
			deltaMousePosX = 0;
			deltaMousePosY = 0;
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = odnosStranicaEkrana * 1152.0f / 2.0f - 150.0f;
			if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0){
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;
			}else{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
			}

			// The deltas were just zeroed, so these are simply the item's absolute offsets from
			// the centre.
			float rastojanjePredmetaOdCentraEkranaStvarniXOsa = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
			float rastojanjePredmetaOdCentraEkranaStvarniYOsa = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			if(rastojanjePredmetaOdCentraEkranaStvarniXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa){
				// The sign of the item's position picks the direction, so the nudge always moves
				// the item back toward the centre.
				if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0){
					deltaMousePosX = -20.0f;
				}else{
					deltaMousePosX = 20.0f;
				}
			}
			if(rastojanjePredmetaOdCentraEkranaStvarniYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa){
				if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0){//predmet je izvan donje trecine
					deltaMousePosY = -20.0f;
				}else{
					deltaMousePosY = 20.0f;
				}
			}
		}
		//ogranicavanje pomeranja na min i max vrednosti
		if (pozadinaCentarXOsa + deltaMousePosX > odnosStranicaEkrana * 1152.0f / 2.0f) // right
		{
			// The background centre is kept within ±1024 horizontally and ±576 vertically. The
			// delta is trimmed so the centre lands exactly on the bound: a centre at x = 1010 with
			// delta 30 gets delta 14.
			deltaMousePosX = odnosStranicaEkrana * 1152.0f/2.0f - pozadinaCentarXOsa;
		}
		if (pozadinaCentarXOsa + deltaMousePosX < -odnosStranicaEkrana * 1152.0f / 2.0f)//left
		{
			deltaMousePosX = -odnosStranicaEkrana * 1152.0f/2.0f - pozadinaCentarXOsa;
		}
		if (pozadinaCentarYOsa + deltaMousePosY > 576.0f)//up
		{
			deltaMousePosY = 576.0f - pozadinaCentarYOsa;
		}
		if (pozadinaCentarYOsa + deltaMousePosY < -576.0f)//down
		{
			deltaMousePosY = -576.0f - pozadinaCentarYOsa;
		}

		//azuriranje pozicija
		pozadinaCentarXOsa += deltaMousePosX;
		// The same trimmed delta is applied to the background and to every item and score, so they
		// stay aligned with the picture under them.
		pozadinaCentarYOsa += deltaMousePosY;
		// Star positions are not shifted here; only items and their score labels move with the
		// pan.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
			aktuelnaPozicijaXPoen[i] += deltaMousePosX;
			aktuelnaPozicijaYPoen[i] += deltaMousePosY;
		}

		//Teleportovanje elemenata
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
		// Items and their circles are placed at the same point, and score labels at their own
		// current positions.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			//predmeti
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f); 
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f); 
			//poeni
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
		}
	}
}
