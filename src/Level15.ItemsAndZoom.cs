/*
 * Lays out 60 hidden items and animates them for a level: their names, points and positions, the
 * point labels and stars tied to them, the cheat circles, and a background that zooms between 1x
 * and 2x and can be panned. PreuzmiPocetnePozicijePredmeta fills the per-item base data and
 * derives from it the doubled (zoomed) coordinates, the starting current positions, the label
 * travel times and the star slots. AnimirajUvecavanjeElemenata and
 * AnimirajUmanjenjeDoNormaleElemenata are meant to be called once per frame. They advance the
 * shared timeOfAnimationZoomIn toward 0.5 seconds and return true once it is reached; neither
 * resets it, so it has to be zeroed before each animation starts. PomeriElementeZbogZumiranja
 * shifts the background and every item by the mouse drag since the last frame, with the background
 * centre kept in bounds. All methods write the shared aktuelnaPozicija arrays and then copy them
 * into the item, label and circle transforms.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class Level15 : MonoBehaviour {
/// <summary>
/// Fills the parallel per-item arrays, all indexed by item number 0 to 59, and derives every other
/// coordinate set from the base X/Y values. It must run before any zoom or pan method, because
/// those methods read the arrays it fills.
/// </summary>
public void PreuzmiPocetnePozicijePredmeta(){
      // Every block sets the same four parallel entries for one index: display name, points
      // awarded, and base local X/Y at zoom 1.
      imenaSvihPredmeta[0] = "Street Lantern";
      brojPoenaPredmeta[0] = 100;
      // Base coordinates are local positions at zoom 1 in the same units the transforms use, with
      // the origin at the background centre.
      PREDMET_KOORDINATA_X[0] = -980.0f;
      PREDMET_KOORDINATA_Y[0] =  155.0f;

      imenaSvihPredmeta[1] = "Arrow";
      brojPoenaPredmeta[1] = 250;
      PREDMET_KOORDINATA_X[1] =  286.0f;
      PREDMET_KOORDINATA_Y[1] =  129.0f;

      imenaSvihPredmeta[2] = "Brush";
      brojPoenaPredmeta[2] = 250;
      PREDMET_KOORDINATA_X[2] = -269.0f;
      PREDMET_KOORDINATA_Y[2] =  188.0f;

      imenaSvihPredmeta[3] = "Wooden Flute";
      brojPoenaPredmeta[3] = 50;
      PREDMET_KOORDINATA_X[3] =  833.0f;
      PREDMET_KOORDINATA_Y[3] =  -40.0f;

      imenaSvihPredmeta[4] = "Golf Club";
      brojPoenaPredmeta[4] = 250;
      PREDMET_KOORDINATA_X[4] =  570.0f;
      PREDMET_KOORDINATA_Y[4] =  -80.0f;

      imenaSvihPredmeta[5] = "Rocket";
      brojPoenaPredmeta[5] = 100;
      PREDMET_KOORDINATA_X[5] =  609.0f;
      PREDMET_KOORDINATA_Y[5] =   11.0f;

      imenaSvihPredmeta[6] = "Dragon";
      brojPoenaPredmeta[6] = 250;
      PREDMET_KOORDINATA_X[6] =  -86.0f;
      PREDMET_KOORDINATA_Y[6] =  186.0f;

      imenaSvihPredmeta[7] = "Feather";
      brojPoenaPredmeta[7] = 250;
      PREDMET_KOORDINATA_X[7] =  721.0f;
      PREDMET_KOORDINATA_Y[7] =  230.0f;

      imenaSvihPredmeta[8] = "Pen Nib";
      brojPoenaPredmeta[8] = 250;
      PREDMET_KOORDINATA_X[8] =    2.0f;
      PREDMET_KOORDINATA_Y[8] =  113.0f;

      imenaSvihPredmeta[9] = "Mallet";
      brojPoenaPredmeta[9] = 250;
      PREDMET_KOORDINATA_X[9] =  968.0f;
      PREDMET_KOORDINATA_Y[9] =  -87.0f;

      imenaSvihPredmeta[10] = "Globe";
      brojPoenaPredmeta[10] = 100;
      PREDMET_KOORDINATA_X[10] =  668.0f;
      PREDMET_KOORDINATA_Y[10] = -178.0f;

      imenaSvihPredmeta[11] = "Shield";
      brojPoenaPredmeta[11] = 250;
      PREDMET_KOORDINATA_X[11] = -819.0f;
      PREDMET_KOORDINATA_Y[11] =  -35.0f;

      imenaSvihPredmeta[12] = "Dog";
      brojPoenaPredmeta[12] = 250;
      PREDMET_KOORDINATA_X[12] = -563.0f;
      PREDMET_KOORDINATA_Y[12] = -110.0f;

      imenaSvihPredmeta[13] = "Spider";
      brojPoenaPredmeta[13] = 250;
      PREDMET_KOORDINATA_X[13] =  527.0f;
      PREDMET_KOORDINATA_Y[13] =  218.0f;

      imenaSvihPredmeta[14] = "Sun";
      brojPoenaPredmeta[14] = 250;
      PREDMET_KOORDINATA_X[14] = -345.0f;
      PREDMET_KOORDINATA_Y[14] =  118.0f;

      imenaSvihPredmeta[15] = "Ventilation";
      brojPoenaPredmeta[15] = 250;
      PREDMET_KOORDINATA_X[15] =  444.0f;
      PREDMET_KOORDINATA_Y[15] =  165.0f;

      imenaSvihPredmeta[16] = "Kings Orb";
      brojPoenaPredmeta[16] = 250;
      PREDMET_KOORDINATA_X[16] =  511.0f;
      PREDMET_KOORDINATA_Y[16] =   16.0f;

      imenaSvihPredmeta[17] = "Snail Ammonite";
      brojPoenaPredmeta[17] = 250;
      PREDMET_KOORDINATA_X[17] =  361.0f;
      PREDMET_KOORDINATA_Y[17] =  -44.0f;

      imenaSvihPredmeta[18] = "Horseshoe";
      brojPoenaPredmeta[18] = 50;
      PREDMET_KOORDINATA_X[18] =  944.0f;
      PREDMET_KOORDINATA_Y[18] =  230.0f;

      imenaSvihPredmeta[19] = "Dodo";
      brojPoenaPredmeta[19] = 250;
      PREDMET_KOORDINATA_X[19] = -330.0f;
      PREDMET_KOORDINATA_Y[19] = -239.0f;

      imenaSvihPredmeta[20] = "Mermaid";
      brojPoenaPredmeta[20] = 250;
      PREDMET_KOORDINATA_X[20] = -464.0f;
      PREDMET_KOORDINATA_Y[20] =   43.0f;

      imenaSvihPredmeta[21] = "Penguin";
      brojPoenaPredmeta[21] = 100;
      PREDMET_KOORDINATA_X[21] = -464.0f;
      PREDMET_KOORDINATA_Y[21] = -203.0f;

      imenaSvihPredmeta[22] = "Key";
      brojPoenaPredmeta[22] = 50;
      PREDMET_KOORDINATA_X[22] = -910.0f;
      PREDMET_KOORDINATA_Y[22] =   86.0f;

      imenaSvihPredmeta[23] = "Squirrel";
      brojPoenaPredmeta[23] = 250;
      PREDMET_KOORDINATA_X[23] = -537.0f;
      PREDMET_KOORDINATA_Y[23] =  308.0f;

      imenaSvihPredmeta[24] = "Suitcase";
      brojPoenaPredmeta[24] = 100;
      PREDMET_KOORDINATA_X[24] = -930.0f;
      PREDMET_KOORDINATA_Y[24] = -159.0f;

      imenaSvihPredmeta[25] = "Spinach";
      brojPoenaPredmeta[25] = 50;
      PREDMET_KOORDINATA_X[25] =  890.0f;
      PREDMET_KOORDINATA_Y[25] =  509.0f;

      imenaSvihPredmeta[26] = "Wheel";
      brojPoenaPredmeta[26] = 250;
      PREDMET_KOORDINATA_X[26] = -777.0f;
      PREDMET_KOORDINATA_Y[26] =   92.0f;

      imenaSvihPredmeta[27] = "Hand Fan";
      brojPoenaPredmeta[27] = 250;
      PREDMET_KOORDINATA_X[27] =  117.0f;
      PREDMET_KOORDINATA_Y[27] =  150.0f;

      imenaSvihPredmeta[28] = "Recorder";
      brojPoenaPredmeta[28] = 250;
      PREDMET_KOORDINATA_X[28] = -226.0f;
      PREDMET_KOORDINATA_Y[28] =  189.0f;

      imenaSvihPredmeta[29] = "Horse";
      brojPoenaPredmeta[29] = 250;
      PREDMET_KOORDINATA_X[29] = -890.0f;
      PREDMET_KOORDINATA_Y[29] =  386.0f;

      imenaSvihPredmeta[30] = "Theatre Mask";
      brojPoenaPredmeta[30] = 250;
      PREDMET_KOORDINATA_X[30] =  -87.0f;
      PREDMET_KOORDINATA_Y[30] = -174.0f;

      imenaSvihPredmeta[31] = "Earring";
      brojPoenaPredmeta[31] = 250;
      PREDMET_KOORDINATA_X[31] = -670.0f;
      PREDMET_KOORDINATA_Y[31] =  309.0f;

      imenaSvihPredmeta[32] = "Adventure Hat";
      brojPoenaPredmeta[32] = 250;
      PREDMET_KOORDINATA_X[32] =  -79.0f;
      PREDMET_KOORDINATA_Y[32] =  483.0f;

      imenaSvihPredmeta[33] = "Cat";
      brojPoenaPredmeta[33] = 250;
      PREDMET_KOORDINATA_X[33] =  323.0f;
      PREDMET_KOORDINATA_Y[33] =  476.0f;

      imenaSvihPredmeta[34] = "Clothes Button";
      brojPoenaPredmeta[34] = 50;
      PREDMET_KOORDINATA_X[34] =  -87.0f;
      PREDMET_KOORDINATA_Y[34] =  -25.0f;

      imenaSvihPredmeta[35] = "Star Fish";
      brojPoenaPredmeta[35] = 250;
      PREDMET_KOORDINATA_X[35] =  724.0f;
      PREDMET_KOORDINATA_Y[35] =  -52.0f;

      imenaSvihPredmeta[36] = "Tune Fork";
      brojPoenaPredmeta[36] = 250;
      PREDMET_KOORDINATA_X[36] = -857.0f;
      PREDMET_KOORDINATA_Y[36] =  488.0f;

      imenaSvihPredmeta[37] = "Massage Tool";
      brojPoenaPredmeta[37] = 250;
      PREDMET_KOORDINATA_X[37] =  132.0f;
      PREDMET_KOORDINATA_Y[37] = -292.0f;

      imenaSvihPredmeta[38] = "Screwdriver";
      brojPoenaPredmeta[38] = 250;
      PREDMET_KOORDINATA_X[38] =  919.0f;
      PREDMET_KOORDINATA_Y[38] = -260.0f;

      imenaSvihPredmeta[39] = "Rhino";
      brojPoenaPredmeta[39] = 250;
      PREDMET_KOORDINATA_X[39] = -619.0f;
      PREDMET_KOORDINATA_Y[39] =    2.0f;

      imenaSvihPredmeta[40] = "Letter \"H\"";
      brojPoenaPredmeta[40] = 250;
      PREDMET_KOORDINATA_X[40] = -788.0f;
      PREDMET_KOORDINATA_Y[40] =  292.0f;

      imenaSvihPredmeta[41] = "Candle";
      brojPoenaPredmeta[41] = 250;
      PREDMET_KOORDINATA_X[41] =  766.0f;
      PREDMET_KOORDINATA_Y[41] =   78.0f;

      imenaSvihPredmeta[42] = "Bat";
      brojPoenaPredmeta[42] = 50;
      PREDMET_KOORDINATA_X[42] = -536.0f;
      PREDMET_KOORDINATA_Y[42] =  159.0f;

      imenaSvihPredmeta[43] = "Heart";
      brojPoenaPredmeta[43] = 50;
      PREDMET_KOORDINATA_X[43] = -623.0f;
      PREDMET_KOORDINATA_Y[43] =  419.0f;

      imenaSvihPredmeta[44] = "Christmas Cookie";
      brojPoenaPredmeta[44] = 250;
      PREDMET_KOORDINATA_X[44] =  838.0f;
      PREDMET_KOORDINATA_Y[44] =  251.0f;

      imenaSvihPredmeta[45] = "Carafe";
      brojPoenaPredmeta[45] = 250;
      PREDMET_KOORDINATA_X[45] =  117.0f;
      PREDMET_KOORDINATA_Y[45] =  386.0f;

      imenaSvihPredmeta[46] = "Dinosaur";
      brojPoenaPredmeta[46] = 250;
      PREDMET_KOORDINATA_X[46] = -826.0f;
      PREDMET_KOORDINATA_Y[46] = -266.0f;

      imenaSvihPredmeta[47] = "Sheep";
      brojPoenaPredmeta[47] = 250;
      PREDMET_KOORDINATA_X[47] =  441.0f;
      PREDMET_KOORDINATA_Y[47] =   75.0f;

      imenaSvihPredmeta[48] = "Turtle";
      brojPoenaPredmeta[48] = 250;
      PREDMET_KOORDINATA_X[48] = -747.0f;
      PREDMET_KOORDINATA_Y[48] = -149.0f;

      imenaSvihPredmeta[49] = "Four-Leaf Clover";
      brojPoenaPredmeta[49] = 50;
      PREDMET_KOORDINATA_X[49] =  836.0f;
      PREDMET_KOORDINATA_Y[49] =  374.0f;

      imenaSvihPredmeta[50] = "Slice Of Bread";
      brojPoenaPredmeta[50] = 250;
      PREDMET_KOORDINATA_X[50] =  461.0f;
      PREDMET_KOORDINATA_Y[50] =  482.0f;

      imenaSvihPredmeta[51] = "Bicycle Helmet";
      brojPoenaPredmeta[51] = 250;
      PREDMET_KOORDINATA_X[51] = -143.0f;
      PREDMET_KOORDINATA_Y[51] = -279.0f;

      imenaSvihPredmeta[52] = "Fish";
      brojPoenaPredmeta[52] = 250;
      PREDMET_KOORDINATA_X[52] =  -82.0f;
      PREDMET_KOORDINATA_Y[52] =  358.0f;

      imenaSvihPredmeta[53] = "Rook Chess Figure";
      brojPoenaPredmeta[53] = 250;
      PREDMET_KOORDINATA_X[53] =  795.0f;
      PREDMET_KOORDINATA_Y[53] =  -58.0f;

      imenaSvihPredmeta[54] = "Tulip";
      brojPoenaPredmeta[54] = 250;
      PREDMET_KOORDINATA_X[54] =  700.0f;
      PREDMET_KOORDINATA_Y[54] =  378.0f;

      imenaSvihPredmeta[55] = "Ladybug";
      brojPoenaPredmeta[55] = 250;
      PREDMET_KOORDINATA_X[55] =  362.0f;
      PREDMET_KOORDINATA_Y[55] = -152.0f;

      imenaSvihPredmeta[56] = "Fly";
      brojPoenaPredmeta[56] = 50;
      PREDMET_KOORDINATA_X[56] = -328.0f;
      PREDMET_KOORDINATA_Y[56] =  -13.0f;

      imenaSvihPredmeta[57] = "Radio";
      brojPoenaPredmeta[57] = 250;
      PREDMET_KOORDINATA_X[57] = -904.0f;
      PREDMET_KOORDINATA_Y[57] =  544.0f;

      imenaSvihPredmeta[58] = "Peanut";
      brojPoenaPredmeta[58] = 50;
      PREDMET_KOORDINATA_X[58] = -243.0f;
      PREDMET_KOORDINATA_Y[58] =  456.0f;

      imenaSvihPredmeta[59] = "Book";
      brojPoenaPredmeta[59] = 250;
      PREDMET_KOORDINATA_X[59] = -187.0f;
      PREDMET_KOORDINATA_Y[59] =  -34.0f;



	//razmak izmedju predmeta se moze uvecati na taj nacin sto se provetlicaju kordinate predmenta na nacin prikazan u kodu ispod
	for(int i=0;i<60;i++) {
		// The doubled values are the positions at zoom 2, the end value of the zoom-in scale. For
		// example, Arrow at (286, 129) becomes (572, 258). The zoom-out animation starts from
		// these values.
		PREDMET_UVECAN_KOORDINATA_X[i] = 2.0F * PREDMET_KOORDINATA_X[i];
		PREDMET_UVECAN_KOORDINATA_Y[i] = 2.0F * PREDMET_KOORDINATA_Y[i];
		// Current positions start equal to the base positions, so before any zoom the view is at
		// 1x with no pan.
		aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
		aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
	}//for(int i=0;i<60;i++)

        // Twelve text slots form a grid of 4 columns by 3 rows: X is -810, -395, 20 or 435, and Y
        // is -450, -500 or -550. Slot k falls in column k/3 and row k%3, so slot 7 is at (20,
        // -500).
        TEXT_PREDMETA_KOORDINATA_X[0] = -810.0F;
        TEXT_PREDMETA_KOORDINATA_Y[0] = -450.0F;
        TEXT_PREDMETA_KOORDINATA_X[1] = -810.0F;
        TEXT_PREDMETA_KOORDINATA_Y[1] = -500.0F;
        TEXT_PREDMETA_KOORDINATA_X[2] = -810.0F;
        TEXT_PREDMETA_KOORDINATA_Y[2] = -550.0F;
        TEXT_PREDMETA_KOORDINATA_X[3] = -395.0F;
        TEXT_PREDMETA_KOORDINATA_Y[3] = -450.0F;
        TEXT_PREDMETA_KOORDINATA_X[4] = -395.0F;
        TEXT_PREDMETA_KOORDINATA_Y[4] = -500.0F;
        TEXT_PREDMETA_KOORDINATA_X[5] = -395.0F;
        TEXT_PREDMETA_KOORDINATA_Y[5] = -550.0F;
        TEXT_PREDMETA_KOORDINATA_X[6] = 20.0F;
        TEXT_PREDMETA_KOORDINATA_Y[6] = -450.0F;
        TEXT_PREDMETA_KOORDINATA_X[7] = 20.0F;
        TEXT_PREDMETA_KOORDINATA_Y[7] = -500.0F;
        TEXT_PREDMETA_KOORDINATA_X[8] = 20.0F;
        TEXT_PREDMETA_KOORDINATA_Y[8] = -550.0F;
        TEXT_PREDMETA_KOORDINATA_X[9] = 435.0F;
        TEXT_PREDMETA_KOORDINATA_Y[9] = -450.0F;
        TEXT_PREDMETA_KOORDINATA_X[10] = 435.0F;
        TEXT_PREDMETA_KOORDINATA_Y[10] = -500.0F;
        TEXT_PREDMETA_KOORDINATA_X[11] = 435.0F;
        TEXT_PREDMETA_KOORDINATA_Y[11] = -550.0F;


        // preuzimanje koordinata za animaciju kretanja poena
        for(int i=0;i<60;i++) {
                // Each point label starts on its item and gets its own doubled and current
                // positions, so it moves and zooms with the item.
                POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
                POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
                POEN_UVECAN_KOORDINATA_X[i] = 2.0F * POEN_KOORDINATA_X[i];
                POEN_UVECAN_KOORDINATA_Y[i] = 2.0F * POEN_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }//for(int i=0;i<60;i++)

        // racunanje vremena animiranja kretanja poena
        for(int i=0;i<60;i++) {
              // Travel time is the straight-line distance from the label's base position to the
              // fixed point (-887, 491), divided by BRZINA_POMERANJA_POENA. For Street Lantern at
              // (-980, 155), diffX = -93 and diffY = -336, so the distance is sqrt(8649 + 112896)
              // ≈ 348.6. The base zoom-1 coordinates are used, not any zoomed or panned position.
              float diffX =  POEN_KOORDINATA_X[i] - (-887.0F);
              float diffY =  POEN_KOORDINATA_Y[i] - 491.0F;
              float diffHipotenuza = Mathf.Sqrt(diffX * diffX + diffY * diffY);
              vremeAnimiranjaPoena[i] =  diffHipotenuza / BRZINA_POMERANJA_POENA;
        }//for(int i=0;i<60;i++)

	//preuzimanje koordinata zvezdica
	for(int i=0;i<60;i++) {
		// Each item owns MAX_BROJ_ZVEZDICA_PO_POENU consecutive star slots at index
		// MAX_BROJ_ZVEZDICA_PO_POENU*i+j. With 3 per point, item 2 owns slots 6, 7 and 8. The star
		// arrays therefore need 60 times that many entries.
		for(int j=0; j<MAX_BROJ_ZVEZDICA_PO_POENU; j++) {
		   ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_KOORDINATA_X[i];
		   ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_KOORDINATA_Y[i];
		   ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_UVECAN_KOORDINATA_X[i];
		   ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_UVECAN_KOORDINATA_Y[i];

		   // At this point the label's current position still equals its base position, so every
		   // star starts stacked on its item.
		   aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = aktuelnaPozicijaXPoen[i];
		   aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = aktuelnaPozicijaYPoen[i];
		}
	}//for(int i=0;i<60;i++)

}//void PreuzmiPocetnePozicijePredmeta()





/// <summary>
/// One frame of the zoom-in from 1x to 2x over 0.5 seconds. It scales the background and moves
/// every item, label and cheat circle to match, then returns whether the animation has finished.
/// </summary>
public bool AnimirajUvecavanjeElemenata() {
  bool animacijaUvecavanjaElemenataJeZavrsena = false;

// The clamp at 0.5 marks the end. The first frame that crosses it returns true, and later calls
// keep returning true with the view held at 2x.
timeOfAnimationZoomIn += Time.deltaTime;
 if(timeOfAnimationZoomIn > 0.5f) {
        timeOfAnimationZoomIn = 0.5f;
        animacijaUvecavanjaElemenataJeZavrsena = true;
 }

 // Scale rises linearly from 1 to 2. After 0.25 seconds it is 1 + 0.25/0.5 = 1.5.
 vrednostZumiranja = 1.0F + 1.0F * (timeOfAnimationZoomIn / 0.5f);
  if(vrednostZumiranja > 2.0F) {
        vrednostZumiranja = 2.0F;
 }

for(int i=0; i<60; i++) {
  // Positions are scaled about the origin, which matches the background being scaled without being
  // moved. At scale 1.5, Arrow sits at (429, 193.5). Any pan offset in the current positions is
  // replaced here by the base position times the scale.
  aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
  aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];

  aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
  aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
}//for(int i=0; i<60; i++) {

// Only the background's scale changes here; its local position is left as it was.
pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);




for(int i=0;i<60;i++) {
	// The cheat circle gets the item's position and scale so that it keeps covering the item.
	predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
       predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

	krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
       krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

	prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
       prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
}




// The caller uses this flag to know when to stop calling the method each frame.
return animacijaUvecavanjaElemenataJeZavrsena;
}//public bool AnimirajUvecavanjeElemenata() {




/// <summary>
/// One frame of the zoom-out from 2x back to 1x over 0.5 seconds. It interpolates items, labels and
/// the background centre from their zoomed values to their base values, and returns true when
/// finished.
/// </summary>
public bool AnimirajUmanjenjeDoNormaleElemenata() {

 bool zavrsenaJeAnimacijaNormale= false;

 float centarPozadineXOsa = 0.0F;
 float centarPozadineYOsa = 0.0F;

timeOfAnimationZoomIn += Time.deltaTime;
 if(timeOfAnimationZoomIn > 0.5f) {
        timeOfAnimationZoomIn = 0.5f;
        zavrsenaJeAnimacijaNormale= true;
 }

 // Scale falls linearly from 2 to 1. After 0.125 seconds it is 2 - 0.25 = 1.75.
 vrednostZumiranja = 2.0F - 1.0F * (timeOfAnimationZoomIn / 0.5f);
  if(vrednostZumiranja < 1.0F) {
        vrednostZumiranja = 1.0F;
 }

for(int i=0; i<60; i++) {
  // Linear interpolation from the doubled base position to the base position, using the fraction
  // t/0.5. For Arrow at t = 0.25: 572 + (286 - 572) * 0.5 = 429. The start point is the unpanned
  // doubled position, not the current position.
  aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
  aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);

  aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
  aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
}//for(int i=0; i<60; i++) {


// The background centre moves along the same fraction, from pozadinaCentarXOsaUvecan to
// pozadinaCentarXOsa. Both values come from elsewhere in the class.
centarPozadineXOsa = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
centarPozadineYOsa = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

// On the final frame, items, labels and centre are set directly to their end values, so
// floating-point rounding in the interpolation cannot leave them slightly off base.
if(zavrsenaJeAnimacijaNormale) {
   for(int i=0; i<60; i++) {
     aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
     aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];

     aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
     aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
   }//for(int i=0; i<60; i++) {
     centarPozadineXOsa = pozadinaCentarXOsa;
     centarPozadineYOsa = pozadinaCentarYOsa;
}//if(zavrsenaJeAnimacijaNormale)


// Unlike the zoom-in, this method sets the background's position as well as its scale.
pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
pozadina.transform.localPosition = new Vector3(centarPozadineXOsa, centarPozadineYOsa, 0.0f);




for(int i=0;i<60;i++) {
	predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
       predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

	prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
       prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
 
	krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
       krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);


}


       // The result is true from the frame where the time reaches 0.5 onward, as long as the time
       // is not reset.
       return zavrsenaJeAnimacijaNormale;
}//public bool AnimirajUmanjenjeDoNormaleElemenata() {





/// <summary>
/// Pans the view. It takes the mouse movement since the previous call, or a fixed nudge while a
/// hint is active, clamps it so the background centre stays within the screen limits, and adds it
/// to the background and to every item and label position.
/// </summary>
public void PomeriElementeZbogZumiranja() {
   Vector3 mousePos ;

   //preuzimanje koordinata misa
   //ako se levi taster misa drzi vrednosti mousePosX sa tacki se preuzimaju njihove vrednosti iz iteracije koja je odmah pre
    if(Input.GetMouseButton(0)) {
           // While the button is held, the old position takes the previous call's value, so the
           // delta is the drag since the previous call.
           oldMousePosX = mousePosX;
           oldMousePosY = mousePosY;
           mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
           mousePosX = mousePos.x;
           mousePosY = mousePos.y;
 //a ako misa nema treba postaviti da su sve sa tacke ili 0 ili oni koji su bilie na poslednjoj koordinati levog tastera misa
    } else {
           // With the button up, old and new are equal, so the delta is zero. A new press then
           // starts from the current point instead of jumping from a stale one.
           mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
           mousePosX = mousePos.x;
           mousePosY = mousePos.y;
           oldMousePosX = mousePosX;
           oldMousePosY = mousePosY;
    }//


   // At or below world Y -384 the delta is forced to zero. The old position is also reset, so
   // dragging back above that line does not produce a jump.
   if(mousePosY > -384.0F) {
    deltaMousePosX = mousePosX - oldMousePosX;
    deltaMousePosY = mousePosY - oldMousePosY;
    } else {

           oldMousePosX = mousePosX;
           oldMousePosY = mousePosY;
    deltaMousePosX = mousePosX - oldMousePosX;
    deltaMousePosY = mousePosY - oldMousePosY;

    }//if(mousePosY > -384.0F) {

   // Width for a 16:9 area that is 1152 high: 2048, so half the width is 1024.
   float widthOfScreen = (16.0F/9.0F) * 1152.0F;

   // During a hint, mouse movement is ignored. Each call instead pushes the view by 20 units
   // toward the hinted item while the item lies outside a window. That window is ±874 in X (1024 -
   // 150), and in Y it is 426 above the centre or 234 below it.
   if(hintUToku) {
             deltaMousePosX = 0.0F;
             deltaMousePosY = 0.0F;
  
              maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = widthOfScreen / 2.0F - 150.0F;   

              if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0F) {
                 maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0F;
              }
              else {
                 maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0F;
              }

             // The delta is zero at this point, so these values are just the hinted item's
             // distance from the centre on each axis.
             float apsolutnaVrednostPredmetX = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
             float apsolutnaVrednostPredmetY = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

             if(apsolutnaVrednostPredmetX > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa) {
                 // ako je x koordinata veca od nule onda se pomeranje vrsi lepo
                if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0F) {
                    // An item to the right of the window is moved left by 20, and one to the left
                    // is moved right. For example, an item at X 968 gives 968 > 874, so the delta
                    // becomes -20. The push repeats on each call until the item is back inside the
                    // window.
                    deltaMousePosX = -20.0F;
                } else {
                    deltaMousePosX = 20.0F;
                }//if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) {
             }//if( apsolutnaVrednostPredmetX >  maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa ) {

             if(apsolutnaVrednostPredmetY > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa) {
                 // ako je y koordinata veca od nule onda se pomeranje vrsi lepo
                if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0F) {
                    deltaMousePosY = -20.0F;
                } else {
                    deltaMousePosY = +20.0F;
                }//if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) {
             }//if( apsolutnaVrednostPredmetY >  maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa ) {
   }//if(hintUToku) {


   // naredne dve vrednosti se postavljaju na max vrednosti da yelena pozadina ne prelazi granice ekrana
   if(pozadinaCentarXOsa + deltaMousePosX >  widthOfScreen / 2.0F) {
 		// Clamps the delta so the background centre stays within ±1024 in X and ±576 in Y. A
 		// centre at 1010 with a delta of 30 gets a delta of 14. The same clamped delta is applied
 		// to the items, so they stay aligned with the background.
 		deltaMousePosX = widthOfScreen / 2.0F - pozadinaCentarXOsa;
	 }

  if(pozadinaCentarXOsa + deltaMousePosX < -widthOfScreen / 2.0F) {
 		deltaMousePosX = -widthOfScreen / 2.0F - pozadinaCentarXOsa;
  }

  if(pozadinaCentarYOsa + deltaMousePosY > 576.0F) {
 		deltaMousePosY = 576.0F - pozadinaCentarYOsa;
  }

  if(pozadinaCentarYOsa + deltaMousePosY < -576.0F) {
 		deltaMousePosY = -576.0F - pozadinaCentarYOsa;
  }



    // The background centre is kept as state between calls and feeds the bounds checks above on
    // the next call.
    pozadinaCentarXOsa += deltaMousePosX;
    pozadinaCentarYOsa += deltaMousePosY;

    for(int i=0;i<60;i++) {

          // Items and labels get exactly the same shift as the background, which keeps their
          // positions on the picture unchanged while panning.
          aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
          aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
  
         aktuelnaPozicijaXPoen[i] += deltaMousePosX;
         aktuelnaPozicijaYPoen[i] += deltaMousePosY;
    }//for(int i=0;i<60;i++) 


 // The background is placed at z 1.0 here, while the zoom-out sets it at z 0.0.
 pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);


    for(int i=0;i<60;i++) {
	// Only positions are updated while panning; the scale set by the zoom methods stays as it is.
	predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
	krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
	prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
    }//for(int i=0;i<60;i++)


}//public void PomeriElementeZbogZumiranja() {

}
