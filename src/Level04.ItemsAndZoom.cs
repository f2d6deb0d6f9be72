/*
 * Sets up the fixed layout of Level04's 60 items and moves that layout every frame to zoom in,
 * zoom out and pan the scene. PreuzmiPocetnePozicijePredmeta must run first. It fills the parallel
 * per-item arrays (name, score, base position) and derives from them the doubled zoomed positions,
 * the point-display and star positions, and each point's flight time. The two zoom methods share
 * the timeOfAnimationZoomIn timer, are called once per frame and return true on the frame they
 * finish. The zoom methods and PomeriElementeZbogZumiranja all rewrite the aktuelnaPozicija arrays
 * and copy them into the item, cheat-circle and point-display transforms, and the pan method also
 * moves the background.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level04 : MonoBehaviour
{

    /// <summary>
    /// Fills the per-item tables and derives everything that depends on item positions. The arrays
    /// are parallel: index i in imenaSvihPredmeta, brojPoenaPredmeta and the coordinate arrays
    /// always describes the same item, so an item can only be added, removed or reordered by
    /// changing every array at that index. The derived loops further down read these base
    /// positions, so any edit to the table carries through to zoom, points and stars on the next
    /// call.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    {
        // Each entry has a name, a score and a base position at zoom 1, centred on the origin. X
        // runs from -987 to 960 and Y from -315 to 541 across the table.
        imenaSvihPredmeta[0] = "Golf Club";
        brojPoenaPredmeta[0] = 250;
        PREDMET_KOORDINATA_X[0] = -525.0f;
        PREDMET_KOORDINATA_Y[0] = -74.0f;

        imenaSvihPredmeta[1] = "Umbrella";
        brojPoenaPredmeta[1] = 250;
        PREDMET_KOORDINATA_X[1] = -706.0f;
        PREDMET_KOORDINATA_Y[1] = 33.0f;

        imenaSvihPredmeta[2] = "Walking Stick";
        brojPoenaPredmeta[2] = 250;
        PREDMET_KOORDINATA_X[2] = -330.0f;
        PREDMET_KOORDINATA_Y[2] = 153.0f;

        imenaSvihPredmeta[3] = "Spatula";
        brojPoenaPredmeta[3] = 250;
        PREDMET_KOORDINATA_X[3] = -502.0f;
        PREDMET_KOORDINATA_Y[3] = -207.0f;

        imenaSvihPredmeta[4] = "Parrot";
        brojPoenaPredmeta[4] = 250;
        PREDMET_KOORDINATA_X[4] = 745.0f;
        PREDMET_KOORDINATA_Y[4] = 280.0f;

        imenaSvihPredmeta[5] = "Pen";
        brojPoenaPredmeta[5] = 250;
        PREDMET_KOORDINATA_X[5] = -42.0f;
        PREDMET_KOORDINATA_Y[5] = 278.0f;

        imenaSvihPredmeta[6] = "Dagger";
        brojPoenaPredmeta[6] = 250;
        PREDMET_KOORDINATA_X[6] =  -522.0f;
        PREDMET_KOORDINATA_Y[6] =  124.0f;

        imenaSvihPredmeta[7] = "Tie";
        brojPoenaPredmeta[7] = 250;
        PREDMET_KOORDINATA_X[7] =  -558.0f;
        PREDMET_KOORDINATA_Y[7] =  488.0f;

        imenaSvihPredmeta[8] =  "Crayon";
        brojPoenaPredmeta[8] = 500;
        PREDMET_KOORDINATA_X[8] =  -597.0f;
        PREDMET_KOORDINATA_Y[8] =  378.0f;

        imenaSvihPredmeta[9] =  "Microscope";
        brojPoenaPredmeta[9] = 250;
        PREDMET_KOORDINATA_X[9] =  -106.0f;
        PREDMET_KOORDINATA_Y[9] =  192.0f;

        imenaSvihPredmeta[10] =  "Owl";
         brojPoenaPredmeta[10] = 250;
        PREDMET_KOORDINATA_X[10] =  -338.0f;
        PREDMET_KOORDINATA_Y[10] =  431.0f;

        imenaSvihPredmeta[11] =  "Frog";
         brojPoenaPredmeta[11] = 500;
        PREDMET_KOORDINATA_X[11] =  739.0f;
        PREDMET_KOORDINATA_Y[11] =  434.0f;

        imenaSvihPredmeta[12] =  "Cat";
         brojPoenaPredmeta[12] = 250;
        PREDMET_KOORDINATA_X[12] =  -738.0f;
        PREDMET_KOORDINATA_Y[12] =  -233.0f;

        imenaSvihPredmeta[13] =  "Giraffe";
         brojPoenaPredmeta[13] = 250;
        PREDMET_KOORDINATA_X[13] =  648.0f;
        PREDMET_KOORDINATA_Y[13] =  167.0f;
         
        imenaSvihPredmeta[14] =  "Horse";
         brojPoenaPredmeta[14] = 250;
        PREDMET_KOORDINATA_X[14] =  -628.0f;
        PREDMET_KOORDINATA_Y[14] =  -315.0f;

        imenaSvihPredmeta[15] =  "Puzzle Piece";
         brojPoenaPredmeta[15] = 250;
        PREDMET_KOORDINATA_X[15] =  260.0f;
        PREDMET_KOORDINATA_Y[15] =  308.0f;

        imenaSvihPredmeta[16] =  "Scissors";
         brojPoenaPredmeta[16] = 250;
        PREDMET_KOORDINATA_X[16] =  828.0f;
        PREDMET_KOORDINATA_Y[16] =  175.0f;

        imenaSvihPredmeta[17] =  "Cookie";
         brojPoenaPredmeta[17] = 250;
        PREDMET_KOORDINATA_X[17] =  -647.0f;
        PREDMET_KOORDINATA_Y[17] =  477.0f;

        imenaSvihPredmeta[18] =  "Paintbrush";
         brojPoenaPredmeta[18] = 250;
        PREDMET_KOORDINATA_X[18] =  -228.0f;
        PREDMET_KOORDINATA_Y[18] =  -32.0f;

        imenaSvihPredmeta[19] =  "Monocular";
         brojPoenaPredmeta[19] = 250;
        PREDMET_KOORDINATA_X[19] =  757.0f;
        PREDMET_KOORDINATA_Y[19] =  10.0f;

        imenaSvihPredmeta[20] =  "Seastar";
         brojPoenaPredmeta[20] = 250;
        PREDMET_KOORDINATA_X[20] =  557.0f;
        PREDMET_KOORDINATA_Y[20] =  236.0f;

        imenaSvihPredmeta[21] =  "Grapes";
         // Scores in this table are 250 or 500, apart from this entry, which is the only one worth
         // 100.
         brojPoenaPredmeta[21] = 100;
        PREDMET_KOORDINATA_X[21] =  390.0f;
        PREDMET_KOORDINATA_Y[21] =  123.0f;

        imenaSvihPredmeta[22] =  "Rhino";
         brojPoenaPredmeta[22] = 250;
        PREDMET_KOORDINATA_X[22] =  -879.0f;
        PREDMET_KOORDINATA_Y[22] =  142.0f;

        imenaSvihPredmeta[23] =  "Cucumber";
         brojPoenaPredmeta[23] = 250;
        PREDMET_KOORDINATA_X[23] =  -240.0f;
        PREDMET_KOORDINATA_Y[23] =  315.0f;

        imenaSvihPredmeta[24] =  "Art Palette";
         brojPoenaPredmeta[24] = 250;
        PREDMET_KOORDINATA_X[24] =  -129.0f;
        PREDMET_KOORDINATA_Y[24] =  -224.0f;

        imenaSvihPredmeta[25] =  "Hat";
         brojPoenaPredmeta[25] = 250;
        PREDMET_KOORDINATA_X[25] =  506.0f;
        PREDMET_KOORDINATA_Y[25] =  8.0f;

        imenaSvihPredmeta[26] =  "Earring";
         brojPoenaPredmeta[26] = 500;
        PREDMET_KOORDINATA_X[26] =  -987.0f;
        PREDMET_KOORDINATA_Y[26] =  308.0f;

        imenaSvihPredmeta[27] =  "Moose";
         brojPoenaPredmeta[27] = 500;
        PREDMET_KOORDINATA_X[27] =  -434.0f;
        PREDMET_KOORDINATA_Y[27] =  -161.0f;

        imenaSvihPredmeta[28] =  "Seahorse";
         brojPoenaPredmeta[28] = 250;
        PREDMET_KOORDINATA_X[28] =  171.0f;
        PREDMET_KOORDINATA_Y[28] =  241.0f;

        imenaSvihPredmeta[29] =  "Chess Figure";
         brojPoenaPredmeta[29] = 250;
        PREDMET_KOORDINATA_X[29] =  -58.0f;
        PREDMET_KOORDINATA_Y[29] =  -1.0f;

        imenaSvihPredmeta[30] =  "Microphone";
         brojPoenaPredmeta[30] = 250;
        PREDMET_KOORDINATA_X[30] =  -802.0f;
        PREDMET_KOORDINATA_Y[30] =  -248.0f;

        imenaSvihPredmeta[31] =  "Sunflower";
         brojPoenaPredmeta[31] = 250;
        PREDMET_KOORDINATA_X[31] =  655.0f;
        PREDMET_KOORDINATA_Y[31] =  234.0f;

        imenaSvihPredmeta[32] =  "Pocket Knife";
         brojPoenaPredmeta[32] = 250;
        PREDMET_KOORDINATA_X[32] =  -434.0f;
        PREDMET_KOORDINATA_Y[32] =  421.0f;

        imenaSvihPredmeta[33] =  "Pear";
         brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] =  -51.0f;
        PREDMET_KOORDINATA_Y[33] =  468.0f;

        imenaSvihPredmeta[34] =  "Ship In The Bottle";
         brojPoenaPredmeta[34] = 250;
        PREDMET_KOORDINATA_X[34] =  527.0f;
        PREDMET_KOORDINATA_Y[34] =  -198.0f;

        imenaSvihPredmeta[35] =  "Plane";
         brojPoenaPredmeta[35] = 250;
        PREDMET_KOORDINATA_X[35] =  -884.0f;
        PREDMET_KOORDINATA_Y[35] =  426.0f;

        imenaSvihPredmeta[36] =  "Harp";
         brojPoenaPredmeta[36] = 250;
        PREDMET_KOORDINATA_X[36] =  -496.0f;
        PREDMET_KOORDINATA_Y[36] =  394.0f;

        imenaSvihPredmeta[37] =  "Clothes Hanger";
         brojPoenaPredmeta[37] = 250;
        PREDMET_KOORDINATA_X[37] =  181.0f;
        PREDMET_KOORDINATA_Y[37] =  473.0f;

        imenaSvihPredmeta[38] =  "Axe";
         brojPoenaPredmeta[38] = 500;
        PREDMET_KOORDINATA_X[38] =  -863.0f;
        PREDMET_KOORDINATA_Y[38] =  315.0f;

        imenaSvihPredmeta[39] =  "Car";
         brojPoenaPredmeta[39] = 250;
        PREDMET_KOORDINATA_X[39] =  310.0f;
        PREDMET_KOORDINATA_Y[39] =  403.0f;

        imenaSvihPredmeta[40] =  "Caterpillar";
         brojPoenaPredmeta[40] = 500;
        PREDMET_KOORDINATA_X[40] =  286.0f;
        PREDMET_KOORDINATA_Y[40] =  50.0f;

        imenaSvihPredmeta[41] =  "Domino";
         brojPoenaPredmeta[41] = 250;
        PREDMET_KOORDINATA_X[41] =  246.0f;
        PREDMET_KOORDINATA_Y[41] =  521.0f;

        imenaSvihPredmeta[42] =  "Belt";
         brojPoenaPredmeta[42] = 250;
        PREDMET_KOORDINATA_X[42] =  752.0f;
        PREDMET_KOORDINATA_Y[42] =  69.0f;

        imenaSvihPredmeta[43] =  "Pipe";
         brojPoenaPredmeta[43] = 250;
        PREDMET_KOORDINATA_X[43] =  512.0f;
        PREDMET_KOORDINATA_Y[43] =  486.0f;

        imenaSvihPredmeta[44] =  "Camel";
         brojPoenaPredmeta[44] = 250;
        PREDMET_KOORDINATA_X[44] =  516.0f;
        PREDMET_KOORDINATA_Y[44] =  541.0f;

        imenaSvihPredmeta[45] =  "Castanets";
         brojPoenaPredmeta[45] = 250;
        PREDMET_KOORDINATA_X[45] =  238.0f;
        PREDMET_KOORDINATA_Y[45] =  106.0f;

        imenaSvihPredmeta[46] =  "Arrow";
         brojPoenaPredmeta[46] = 250;
        PREDMET_KOORDINATA_X[46] =  356.0f;
        PREDMET_KOORDINATA_Y[46] =  455.0f;

        imenaSvihPredmeta[47] =  "Clothes Button";
         brojPoenaPredmeta[47] = 500;
        PREDMET_KOORDINATA_X[47] =  533.0f;
        PREDMET_KOORDINATA_Y[47] =  -69.0f;

        imenaSvihPredmeta[48] =  "Seashell";
         brojPoenaPredmeta[48] = 500;
        PREDMET_KOORDINATA_X[48] =  604.0f;
        PREDMET_KOORDINATA_Y[48] =  23.0f;

        imenaSvihPredmeta[49] =  "Drumsticks";
         brojPoenaPredmeta[49] = 500;
        PREDMET_KOORDINATA_X[49] =  -103.0f;
        PREDMET_KOORDINATA_Y[49] =  86.0f;

        imenaSvihPredmeta[50] =  "Shaving Brush";
         brojPoenaPredmeta[50] = 250;
        PREDMET_KOORDINATA_X[50] =  572.0f;
        PREDMET_KOORDINATA_Y[50] =  153.0f;

        imenaSvihPredmeta[51] =  "Fish";
         brojPoenaPredmeta[51] = 250;
        PREDMET_KOORDINATA_X[51] =  485.0f;
        PREDMET_KOORDINATA_Y[51] =  199.0f;

        imenaSvihPredmeta[52] =  "Hand";
         brojPoenaPredmeta[52] = 500;
        PREDMET_KOORDINATA_X[52] =  166.0f;
        PREDMET_KOORDINATA_Y[52] =  400.0f;

        imenaSvihPredmeta[53] =  "Badge";
         brojPoenaPredmeta[53] = 500;
        PREDMET_KOORDINATA_X[53] =  273.0f;
        PREDMET_KOORDINATA_Y[53] =  -100.0f;

        imenaSvihPredmeta[54] =  "Sun";
         brojPoenaPredmeta[54] = 500;
        PREDMET_KOORDINATA_X[54] =  -941.0f;
        PREDMET_KOORDINATA_Y[54] =  490.0f;

        imenaSvihPredmeta[55] =  "Mushroom";
         brojPoenaPredmeta[55] = 250;
        PREDMET_KOORDINATA_X[55] =  417.0f;
        PREDMET_KOORDINATA_Y[55] =  531.0f;

        imenaSvihPredmeta[56] =  "Glove";
         brojPoenaPredmeta[56] = 250;
        PREDMET_KOORDINATA_X[56] =  48.0f;
        PREDMET_KOORDINATA_Y[56] =  56.0f;

        imenaSvihPredmeta[57] =  "Keys";
         brojPoenaPredmeta[57] = 250;
        PREDMET_KOORDINATA_X[57] =  98.0f;
        PREDMET_KOORDINATA_Y[57] =  -92.0f;

        imenaSvihPredmeta[58] =  "Tweezers";
         brojPoenaPredmeta[58] = 250;
        PREDMET_KOORDINATA_X[58] =  -95.0f;
        PREDMET_KOORDINATA_Y[58] =  -86.0f;


        imenaSvihPredmeta[59] =  "Dragonfly";
         brojPoenaPredmeta[59] = 500;
         PREDMET_KOORDINATA_X[59] =  960.0f;
         // 131 is 1080 minus 949, so this Y was taken from a top-left pixel measurement and
         // flipped to count upward from the bottom edge.
         PREDMET_KOORDINATA_Y[59] =  131.0f; /* 1080.0f-949.0f = 131.0f*/



        // The zoomed position is exactly twice the base position, which matches the final zoom
        // factor of 2 used by the zoom methods. The live position starts at the unzoomed base, so
        // the scene begins at zoom 1. Example: item 0 at (-525, -74) is stored zoomed at (-1050,
        // -148).
        for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
             PREDMET_UVECAN_KOORDINATA_X[i] = 2.0f*PREDMET_KOORDINATA_X[i];
             PREDMET_UVECAN_KOORDINATA_Y[i] = 2.0f*PREDMET_KOORDINATA_Y[i];
             aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
             aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        /* prva kolona jednog poena */
        TEXT_PREDMETA_KOORDINATA_X[0] = -810.0f; TEXT_PREDMETA_KOORDINATA_Y[0] = -450.0f;
        // Together with the line above, this block places twelve label slots in four columns (X
        // -810, -395, 20, 435) of three rows (Y -450, -500, -550). Slot index equals column times
        // 3 plus row, so slot 7 is column 2, row 1 at (20, -500). The slots are filled in column
        // order.
        TEXT_PREDMETA_KOORDINATA_X[1] = -810.0f; TEXT_PREDMETA_KOORDINATA_Y[1] = -500.0f;
        TEXT_PREDMETA_KOORDINATA_X[2] = -810.0f; TEXT_PREDMETA_KOORDINATA_Y[2] = -550.0f;
        /* druga kolona jednog poena */
        TEXT_PREDMETA_KOORDINATA_X[3] = -395.0f; TEXT_PREDMETA_KOORDINATA_Y[3] = -450.0f;
        TEXT_PREDMETA_KOORDINATA_X[4] = -395.0f; TEXT_PREDMETA_KOORDINATA_Y[4] = -500.0f;
        TEXT_PREDMETA_KOORDINATA_X[5] = -395.0f; TEXT_PREDMETA_KOORDINATA_Y[5] = -550.0f;
        /* treca kolona jednog poena */
        TEXT_PREDMETA_KOORDINATA_X[6] = 20.0f; TEXT_PREDMETA_KOORDINATA_Y[6] = -450.0f;
        TEXT_PREDMETA_KOORDINATA_X[7] = 20.0f; TEXT_PREDMETA_KOORDINATA_Y[7] = -500.0f;
        TEXT_PREDMETA_KOORDINATA_X[8] = 20.0f; TEXT_PREDMETA_KOORDINATA_Y[8] = -550.0f;
        /* cetvrta kolona jednog poena */
        TEXT_PREDMETA_KOORDINATA_X[9] = 435.0f; TEXT_PREDMETA_KOORDINATA_Y[9] = -450.0f;
        TEXT_PREDMETA_KOORDINATA_X[10] = 435.0f; TEXT_PREDMETA_KOORDINATA_Y[10] = -500.0f;
        TEXT_PREDMETA_KOORDINATA_X[11] = 435.0f; TEXT_PREDMETA_KOORDINATA_Y[11] = -550.0f;


        // Each score popup starts exactly on its item, so the point arrays copy the item
        // coordinates. They keep their own zoomed and live copies so they can move independently
        // of the item once animated.
        for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
             POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i]; POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
             POEN_UVECAN_KOORDINATA_X[i] = 2.0f*POEN_KOORDINATA_X[i]; POEN_UVECAN_KOORDINATA_Y[i] = 2.0f*POEN_KOORDINATA_Y[i];
             aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
             aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }

   	  /* izracunava se rastojanje svakog poena od bubica i svakom poenu odgovara trajanje leta */
        for(int i=0; i <  UKUPAN_BROJ_PREDMETA; i++) {
           // The flight time comes from the straight-line distance between the point's base
           // position and the fixed spot (-887, 491). Example for item 0: dx = -525 + 887 = 362,
           // dy = -74 - 491 = -565, distance = sqrt(131044 + 319225), about 671.
           float xDifference = POEN_KOORDINATA_X[i] - (-887.0f);
           float yDifference = POEN_KOORDINATA_Y[i] - 491.0f;
           float distanca = Mathf.Sqrt(xDifference*xDifference + yDifference*yDifference);
           // Dividing distance by a constant speed gives every point the same speed, so far items
           // take longer. The base, unzoomed position is used, so the times do not change with
           // zoom or pan.
           vremeAnimiranjaPoena[i] = distanca/BRZINA_POMERANJA_POENA; /*fiksna brzina ide izracunom da dobijemo vreme trajanja animacije za deo-slozen razlomak*/
        }

        // The star arrays are flat, with MAX_BROJ_ZVEZDICA_PO_POENU slots reserved per point.
        // Point i owns slots i*MAX to i*MAX + MAX - 1; with three stars per point, point 2 would
        // own slots 6, 7 and 8. Every star starts stacked on its point's position, both unzoomed
        // and zoomed.
        for(int i=0; i <  UKUPAN_BROJ_PREDMETA; i++) {
             for(int j=0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++) {
                  ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = POEN_KOORDINATA_X[i];
                  ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = POEN_KOORDINATA_Y[i];
                  ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = POEN_UVECAN_KOORDINATA_X[i];
                  ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = POEN_UVECAN_KOORDINATA_Y[i];
                  aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = aktuelnaPozicijaXPoen[i];
                  aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = aktuelnaPozicijaYPoen[i];
             }
        }


   }



   /// <summary>
   /// Advances the zoom-in by one frame and returns true once 0.5 seconds have built up in
   /// timeOfAnimationZoomIn. Nothing here resets that timer: it only grows and is clamped at 0.5.
   /// If it is not lowered before a new run, the first call already returns true with zoom 2.
   /// </summary>
   public bool AnimirajUvecavanjeElemenata() {


          bool jeGotova = false;

          // Clamping to 0.5 instead of stopping early means the finishing frame still runs the
          // whole update at exactly zoom 2, so nothing is left part-way.
          timeOfAnimationZoomIn += Time.deltaTime;
          if(timeOfAnimationZoomIn > 0.5f) {
              timeOfAnimationZoomIn = 0.5f;  /* vrati se nazad da bi se stalo tako dugo dok se sve ne smesti kako treba*/
              jeGotova = true;
          }
          // The zoom grows linearly from 1 to 2 over 0.5 s. Example: after 0.25 s it is 1 +
          // 0.25/0.5 = 1.5.
          vrednostZumiranja = 1.0f + 1.0f*(timeOfAnimationZoomIn/0.5f);
          if(vrednostZumiranja > 2.0) {
              vrednostZumiranja = 2.0f;
          }

          for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
              // Positions are scaled about the origin from the base coordinates, not from the
              // current ones, so any earlier pan offset is dropped here. Example: item 0 at zoom
              // 1.5 sits at (-787.5, -111).
              aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja*PREDMET_KOORDINATA_X[i];
              aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja*PREDMET_KOORDINATA_Y[i];
              aktuelnaPozicijaXPoen[i] = vrednostZumiranja*POEN_KOORDINATA_X[i];
              aktuelnaPozicijaYPoen[i] = vrednostZumiranja*POEN_KOORDINATA_Y[i];
          }

          // Only the background's scale changes here. Its position is left as it is, so it grows
          // about its current local position while items grow about the origin.
          pozadina.transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
          for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
              predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0.0f);
              predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
              // The cheat circle gets the same position and scale as its item, so it stays exactly
              // over it.
              krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0.0f);
              krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
              prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i],aktuelnaPozicijaYPoen[i],0.0f);
              prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
          }

          // Returns false on every frame before the timer reaches its 0.5 s limit.
          return jeGotova;

   }

   /// <summary>
   /// Reverses the zoom over 0.5 s using the same timer as the zoom-in and returns true on the last
   /// frame. The background centre is a local value built from pozadinaCentarXOsaUvecan/YOsaUvecan
   /// and pozadinaCentarXOsa/YOsa; those fields are read but not changed.
   /// </summary>
   public bool AnimirajUmanjenjeDoNormaleElemenata() {

        bool jeGotova = false;
        float pozadinaCentarX = 0.0f;
        float pozadinaCentarY = 0.0f;
        timeOfAnimationZoomIn += Time.deltaTime;
        if(timeOfAnimationZoomIn > 0.5f) {
              timeOfAnimationZoomIn = 0.5f;   /* vrati se nazad da bi se stalo tako dugo dok se sve ne smesti kako treba*/
              jeGotova = true;
        }
        // The zoom falls linearly from 2 to 1. For example it is 1.5 after 0.25 s, and the clamp
        // at 1 holds it there once the timer is full.
        vrednostZumiranja = 2.0f - 1.0f*(timeOfAnimationZoomIn/0.5f);
        if(vrednostZumiranja < 1.0) {
             vrednostZumiranja = 1.0f;
        }


        for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
              // Each live position is interpolated from the stored zoomed position (twice the
              // base) toward the base, not from the current live value. Any pan applied while
              // zoomed therefore jumps back to the 2x layout on the first frame. Example for item
              // 0 at t = 0.25: -1050 + (-525 + 1050) * 0.5 = -787.5, which is the same as 1.5 *
              // -525.
              aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
              aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);
              aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
              aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);
        }

        // The background centre moves the same way, from the zoomed centre to
        // pozadinaCentarXOsa/YOsa, in step with the items.
        pozadinaCentarX = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
        pozadinaCentarY = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan)*(timeOfAnimationZoomIn/0.5f);

        // On the finishing frame every value is set straight to its target, so float rounding in
        // the interpolation cannot leave items or the background slightly off.
        if (jeGotova == true) {
                  for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
                  aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                  aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                  aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                  aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
                  }
                  pozadinaCentarX = pozadinaCentarXOsa;
                  pozadinaCentarY = pozadinaCentarYOsa;
        }

        pozadina.transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
        // The background is given both scale and position here, unlike the zoom-in, which sets
        // only its scale.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarX,pozadinaCentarY, 0.0f);

        for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
             predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0.0f);
             predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
             prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i],aktuelnaPozicijaYPoen[i],0.0f);
             prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
             krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0.0f);
             krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
        }

            return jeGotova;
   }


   /// <summary>
   /// Pans the scene by the mouse-drag movement for this frame, or, while a hint runs, steps it
   /// toward the hinted item. The background centre is updated in pozadinaCentarXOsa/YOsa, and that
   /// same delta is added to every live item and point position. Only positions change; scales are
   /// left as the zoom set them.
   /// </summary>
   public void PomeriElementeZbogZumiranja() {

   	Vector3 vrednostMisa;

    // While the button is held, the old position is last frame's mouse position, so the delta is
    // the drag since the previous frame. The first pressed frame works too, because the released
    // branch keeps mousePos current.
    if( Input.GetMouseButton(0) ) {
       oldMousePosX = mousePosX;
       oldMousePosY = mousePosY;
       vrednostMisa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
         mousePosX = vrednostMisa.x;
         mousePosY = vrednostMisa.y;
    }
    else {
       // With the button up, old and new positions are made equal, so the delta becomes zero and
       // nothing moves.
       vrednostMisa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
       mousePosX = vrednostMisa.x;  mousePosY = vrednostMisa.y;
       oldMousePosX = mousePosX; oldMousePosY = mousePosY;
    }

    // Pointer positions at or below world Y -384 give no pan. That covers the rows where the item
    // labels are placed (Y -450 to -550).
    if( mousePosY > -384.0f ) {
        deltaMousePosX = (mousePosX - oldMousePosX); deltaMousePosY = (mousePosY - oldMousePosY);
    }
    else {
       oldMousePosX = mousePosX; oldMousePosY = mousePosY;
        deltaMousePosX = (mousePosX - oldMousePosX); deltaMousePosY = (mousePosY - oldMousePosY);
    }

      // 16/9 * 1152 / 2 = 1024, so the background centre is limited to X in -1024..1024 and Y in
      // -576..576 further down.
      float xCoordinateScreenRatio = 16.0f/9.0f;
      if(hintUToku == true) {
             deltaMousePosX = 0.0f; deltaMousePosY = 0.0f;

             /* bez podesavanja i koriscnja hint zumiranja lupe se nalazi iznad predmeta*/
             maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = (xCoordinateScreenRatio*1152.0f/2.0f) - 150.0f;

             // During a hint, user dragging is ignored. The item must then lie within 1024 - 150 =
             // 874 of the centre on X. On Y the limit is 426 if the item is above the centre and
             // 234 if it is below.
             if( (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint]) > 0.0) {
                   maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;
             }
             else {
                   maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
             }

             // The distance check adds the delta, which is already zero here, so it is the item's
             // current distance from the origin.
             float rastojanjeOdCentraXOsa = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
             float rastojanjeOdCentraYOsa = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

             // If the item is past a limit, the whole scene shifts 20 units per frame toward the
             // centre. Example: an item at X = 950 moves to 930, 910, 890 and 870, and stops once
             // it is within 874.
             if(rastojanjeOdCentraXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa) {
                   if((aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint]) > 0.0f) {
                        deltaMousePosX = -20.0f;
                   }
                   else {
                        deltaMousePosX = 20.0f;
                   }
             }

             if(rastojanjeOdCentraYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa) {
                   if((aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint]) > 0.0f) {
                        deltaMousePosY = -20.0f;
                   }
                   else {
                        deltaMousePosY = 20.0f;
                   }
             }

      }

      // This clamp also applies to hint steps. Example: with the centre at 1000 and a delta of
      // +50, the total 1050 passes 1024, so the delta is cut to 24. When the background is at its
      // edge, items stop moving too.
      if(pozadinaCentarXOsa + deltaMousePosX > xCoordinateScreenRatio*1152.0f/2.0f) {
          deltaMousePosX = (xCoordinateScreenRatio*1152.0f/2.0f) - pozadinaCentarXOsa;
      }
      if(pozadinaCentarXOsa + deltaMousePosX < -xCoordinateScreenRatio*1152.0f/2.0f) {
          deltaMousePosX = -(xCoordinateScreenRatio*1152.0f/2.0f) - pozadinaCentarXOsa;
      }

      // The vertical limit is 576, half of 1152, handled the same way as X.
      if(pozadinaCentarYOsa + deltaMousePosY > 576.0f) {
          deltaMousePosY = 576.0f - pozadinaCentarYOsa;
      }
      if(pozadinaCentarYOsa + deltaMousePosY < -576.0f) {
          deltaMousePosY = -576.0f - pozadinaCentarYOsa;
      }

      // The clamped delta is committed to the background centre first, so the next frame's clamp
      // starts from the new centre.
      pozadinaCentarXOsa += deltaMousePosX;  pozadinaCentarYOsa += deltaMousePosY;


      // Items and points get exactly the same delta as the background, so they stay fixed relative
      // to it.
      for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
         aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;  aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
         aktuelnaPozicijaXPoen[i] += deltaMousePosX;  aktuelnaPozicijaYPoen[i] += deltaMousePosY;
       }

       // The background is placed at Z 1, while items, circles and points are placed at Z 0.
       pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa,pozadinaCentarYOsa,1.0f);

       for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
             // The cheat circles take the item positions so they keep following their items while
             // panning.
             predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0.0f);
             krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0.0f);
             prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i],aktuelnaPozicijaYPoen[i],0.0f);
       }

   }


}
