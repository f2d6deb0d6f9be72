/*
 * Sets up and animates the hidden-object scene of a level: a fixed table of item names, point
 * values and base positions, a 2x zoom in and back out, and mouse-drag panning of the zoomed
 * scene. PreuzmiPocetnePozicijePredmeta fills the base arrays and derives from them the doubled
 * zoom targets, the floating-point positions, their per-point star slots and the fly-away times.
 * The two zoom methods are called once per frame until they return true, and both advance the
 * shared timeOfAnimationZoomIn. PomeriElementeZbogZumiranja shifts the background centre and every
 * item, point label and krugZaVaranje object by the same clamped drag delta. All methods write
 * into the aktuelnaPozicija arrays and then copy them onto the transforms.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level07 : MonoBehaviour {
  #region Level_07_code
  /// <summary>
  /// Fills the per-item tables for this level and derives every other position array from them, so
  /// it must run before any zoom or pan method reads those arrays. Entries are written in index
  /// order, and each index gets a name, a point value and a base X/Y in the scene's local
  /// coordinates. Some indices and values are given through named constants rather than literals.
  /// </summary>
  public void PreuzmiPocetnePozicijePredmeta() {
    // Each block of four assignments describes one item, and the same index is later used for its
    // sprite in predmeti, its label in prikazPoena and its krugZaVaranje object.
    imenaSvihPredmeta[0] = "Pillar";
    brojPoenaPredmeta[0] = 100;
    PREDMET_KOORDINATA_X[0] = 196f;
    PREDMET_KOORDINATA_Y[0] =
        MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR;
    imenaSvihPredmeta[1] = "Axe";
    brojPoenaPredmeta[1] = 250;
    PREDMET_KOORDINATA_X[1] = 316f;
    PREDMET_KOORDINATA_Y[1] = -25f;
    imenaSvihPredmeta[2] = "Golf Clubs";
    brojPoenaPredmeta[2] = 100;
    PREDMET_KOORDINATA_X[2] = -405f;
    PREDMET_KOORDINATA_Y[2] = -124f;
    imenaSvihPredmeta[3] = "Skyscraper";
    brojPoenaPredmeta[3] = 250;
    PREDMET_KOORDINATA_X[3] = -864f;
    PREDMET_KOORDINATA_Y[3] =
        466f;
    imenaSvihPredmeta[4] = "Hammer";
    brojPoenaPredmeta[4] = 100;
    PREDMET_KOORDINATA_X[4] = -558f;
    PREDMET_KOORDINATA_Y[4] = -132f;
    imenaSvihPredmeta[5] = "Walky Talky";
    brojPoenaPredmeta[5] = 250;
    PREDMET_KOORDINATA_X[5] = -276f;
    PREDMET_KOORDINATA_Y[5] = -126f;
    imenaSvihPredmeta[6] = "Cactus";
    brojPoenaPredmeta[6] = 250;
    PREDMET_KOORDINATA_X[6] = 643f;
    PREDMET_KOORDINATA_Y[6] =
        337f;
    imenaSvihPredmeta[7] = "Robot";
    brojPoenaPredmeta[7] = 250;
    PREDMET_KOORDINATA_X[7] = 566f;
    PREDMET_KOORDINATA_Y[7] = -223f;
    imenaSvihPredmeta[8] = "Wrench";
    brojPoenaPredmeta[8] = 250;
    PREDMET_KOORDINATA_X[8] = -693f;
    PREDMET_KOORDINATA_Y[8] = -57f;
    imenaSvihPredmeta[9] = "Toy Soldier";
    brojPoenaPredmeta[9] = 250;
    PREDMET_KOORDINATA_X[9] = WATCH_OUT_DRUGI_RED_KOORDINATA_Y;
    PREDMET_KOORDINATA_Y[9] =
        -330f;
    imenaSvihPredmeta[UKUPAN_BROJ_REDOVA_U_MENIJU] = "Lantern";
    brojPoenaPredmeta[UKUPAN_BROJ_REDOVA_U_MENIJU] = 250;
    PREDMET_KOORDINATA_X[UKUPAN_BROJ_REDOVA_U_MENIJU] = -69f;
    PREDMET_KOORDINATA_Y[UKUPAN_BROJ_REDOVA_U_MENIJU] = -200f;
    imenaSvihPredmeta[11] = "Airplane";
    brojPoenaPredmeta[11] = 250;
    PREDMET_KOORDINATA_X[11] = -132f;
    PREDMET_KOORDINATA_Y[11] = 303f;
    imenaSvihPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] =
        "Tratched Hat";
    brojPoenaPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 250;
    PREDMET_KOORDINATA_X[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = -138f;
    PREDMET_KOORDINATA_Y[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] =
        465f;
    imenaSvihPredmeta[13] = "Hen";
    brojPoenaPredmeta[13] = 250;
    PREDMET_KOORDINATA_X[13] = -964f;
    PREDMET_KOORDINATA_Y[13] = -225f;
    imenaSvihPredmeta[14] = "Lion's Head";
    brojPoenaPredmeta[14] = 250;
    PREDMET_KOORDINATA_X[14] = 192f;
    PREDMET_KOORDINATA_Y[14] =
        289f;
    imenaSvihPredmeta[BROJ_POENA_ZA_JEDNU_SEKUNDU] = "Flask";
    brojPoenaPredmeta[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 250;
    PREDMET_KOORDINATA_X[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 94f;
    PREDMET_KOORDINATA_Y[BROJ_POENA_ZA_JEDNU_SEKUNDU] =
        446f;
    imenaSvihPredmeta[16] = "Key";
    brojPoenaPredmeta[16] = 250;
    PREDMET_KOORDINATA_X[16] = 748f;
    PREDMET_KOORDINATA_Y[16] = -81f;
    imenaSvihPredmeta[17] = "Corn";
    brojPoenaPredmeta[17] = 250;
    PREDMET_KOORDINATA_X[17] = -242f;
    PREDMET_KOORDINATA_Y[17] =
        233f;
    imenaSvihPredmeta[18] = "Flashlight";
    brojPoenaPredmeta[18] = 250;
    PREDMET_KOORDINATA_X[18] = -671f;
    PREDMET_KOORDINATA_Y[18] = -203f;
    imenaSvihPredmeta[19] = "Umbrella";
    brojPoenaPredmeta[19] = 250;
    PREDMET_KOORDINATA_X[19] = -437f;
    PREDMET_KOORDINATA_Y[19] =
        110f;
    imenaSvihPredmeta[20] = "Metal Jug";
    brojPoenaPredmeta[20] = 250;
    PREDMET_KOORDINATA_X[20] = 323f;
    PREDMET_KOORDINATA_Y[20] = -242f;
    imenaSvihPredmeta[21] = "Owl";
    brojPoenaPredmeta[21] = 250;
    PREDMET_KOORDINATA_X[21] = 803f;
    PREDMET_KOORDINATA_Y[21] =
        200f;
    imenaSvihPredmeta[22] = "Spoon";
    brojPoenaPredmeta[22] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
    PREDMET_KOORDINATA_X[22] = 699f;
    PREDMET_KOORDINATA_Y[22] =
        -237f;
    imenaSvihPredmeta[23] = "Ball Of Thread";
    brojPoenaPredmeta[23] = 250;
    PREDMET_KOORDINATA_X[23] = 541f;
    PREDMET_KOORDINATA_Y[23] = -51f;
    imenaSvihPredmeta[24] = "Lifesaver";
    brojPoenaPredmeta[24] = 250;
    PREDMET_KOORDINATA_X[24] =
        316f;
    PREDMET_KOORDINATA_Y[24] =
        511f;
    imenaSvihPredmeta[25] = "Shell";
    brojPoenaPredmeta[25] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
    PREDMET_KOORDINATA_X[25] = -653f;
    PREDMET_KOORDINATA_Y[25] =
        397f;
    imenaSvihPredmeta[26] = "Sewing Thread";
    brojPoenaPredmeta[26] = 250;
    PREDMET_KOORDINATA_X[26] = -953f;
    PREDMET_KOORDINATA_Y[26] =
        390f;
    imenaSvihPredmeta[27] = "Showel";
    brojPoenaPredmeta[27] = 250;
    PREDMET_KOORDINATA_X[27] =
        726f;
    PREDMET_KOORDINATA_Y[27] =
        106f;
    imenaSvihPredmeta[28] = "Corkscrew";
    brojPoenaPredmeta[28] = 250;
    PREDMET_KOORDINATA_X[28] = -112f;
    PREDMET_KOORDINATA_Y[28] =
        -17f;
    imenaSvihPredmeta[29] = "Clamp";
    brojPoenaPredmeta[29] = 250;
    PREDMET_KOORDINATA_X[29] =
        -537f;
    PREDMET_KOORDINATA_Y[29] =
        402f;
    imenaSvihPredmeta[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] =
        "Darts";
    brojPoenaPredmeta[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 250;
    PREDMET_KOORDINATA_X[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] =
        -835f;
    PREDMET_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] =
        326f;
    imenaSvihPredmeta[31] = "Clippers";
    brojPoenaPredmeta[31] = 250;
    PREDMET_KOORDINATA_X[31] = -223f;
    PREDMET_KOORDINATA_Y[31] =
        84f;
    imenaSvihPredmeta[32] = "Fork";
    brojPoenaPredmeta[32] =
        VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
    PREDMET_KOORDINATA_X[32] = 348f;
    PREDMET_KOORDINATA_Y[32] =
        -360f;
    imenaSvihPredmeta[33] = "Belt";
    brojPoenaPredmeta[33] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
    PREDMET_KOORDINATA_X[33] = -221f;
    PREDMET_KOORDINATA_Y[33] =
        ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
    imenaSvihPredmeta[34] = "Vest";
    brojPoenaPredmeta[34] = 250;
    PREDMET_KOORDINATA_X[34] = -205f;
    PREDMET_KOORDINATA_Y[34] =
        -27f;
    imenaSvihPredmeta[35] = "Adventure Hat";
    brojPoenaPredmeta[35] = 250;
    PREDMET_KOORDINATA_X[35] =
        -807f;
    PREDMET_KOORDINATA_Y[35] = 251f;
    imenaSvihPredmeta[36] = "Wicker Basket";
    brojPoenaPredmeta[36] = 250;
    PREDMET_KOORDINATA_X[36] =
        -656f;
    PREDMET_KOORDINATA_Y[36] =
        -279f;
    imenaSvihPredmeta[37] = "Saw";
    brojPoenaPredmeta[37] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
    PREDMET_KOORDINATA_X[37] = 377f;
    PREDMET_KOORDINATA_Y[37] = 222f;
    imenaSvihPredmeta[38] = "Screwdriver";
    brojPoenaPredmeta[38] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
    PREDMET_KOORDINATA_X[38] = -430f;
    PREDMET_KOORDINATA_Y[38] = 282f;
    imenaSvihPredmeta[39] = "Pen";
    brojPoenaPredmeta[39] =
        VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
    PREDMET_KOORDINATA_X[39] = 795f;
    PREDMET_KOORDINATA_Y[39] =
        -36f;
    imenaSvihPredmeta[40] = "Frog";
    brojPoenaPredmeta[40] = 250;
    PREDMET_KOORDINATA_X[40] =
        62f;
    PREDMET_KOORDINATA_Y[40] = 268f;
    imenaSvihPredmeta[41] = "Elephant";
    brojPoenaPredmeta[41] =
        250;
    PREDMET_KOORDINATA_X[41] = 84f;
    PREDMET_KOORDINATA_Y[41] = -61f;
    imenaSvihPredmeta[42] =
        "Stiching Ball";
    brojPoenaPredmeta[42] = 250;
    PREDMET_KOORDINATA_X[42] = 732f;
    PREDMET_KOORDINATA_Y[42] =
        297f;
    imenaSvihPredmeta[43] = "Horseshoe";
    brojPoenaPredmeta[43] = 250;
    PREDMET_KOORDINATA_X[43] =
        929f;
    PREDMET_KOORDINATA_Y[43] =
        193f;
    imenaSvihPredmeta[44] = "Donkey";
    brojPoenaPredmeta[44] = 250;
    PREDMET_KOORDINATA_X[44] =
        -957f;
    PREDMET_KOORDINATA_Y[44] =
        164f;
    imenaSvihPredmeta[45] = "Plastic Spider";
    brojPoenaPredmeta[45] =
        250;
    PREDMET_KOORDINATA_X[45] = 412f;
    PREDMET_KOORDINATA_Y[45] =
        -44f;
    imenaSvihPredmeta[46] = "Microphone";
    brojPoenaPredmeta[46] =
        VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
    PREDMET_KOORDINATA_X[46] =
        -288f;
    PREDMET_KOORDINATA_Y[46] =
        -252f;
    imenaSvihPredmeta[47] = "Pipe";
    brojPoenaPredmeta[47] = 250;
    PREDMET_KOORDINATA_X[47] =
        872f;
    PREDMET_KOORDINATA_Y[47] =
        47f;
    imenaSvihPredmeta[48] = "Seahorse";
    brojPoenaPredmeta[48] =
        250;
    PREDMET_KOORDINATA_X[48] =
        520f;
    PREDMET_KOORDINATA_Y[48] =
        76f;
    imenaSvihPredmeta[49] = "Lizard";
    brojPoenaPredmeta[49] = 250;
    PREDMET_KOORDINATA_X[49] =
        550f;
    PREDMET_KOORDINATA_Y[49] =
        318f;
    imenaSvihPredmeta[MAX_BROJ_ZVEZDICA_PO_POENU] = "Artichoke";
    brojPoenaPredmeta[MAX_BROJ_ZVEZDICA_PO_POENU] =
        250;
    PREDMET_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU] = -267f;
    PREDMET_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU] = 352f;
    imenaSvihPredmeta[51] = "Duck";
    brojPoenaPredmeta[51] = 250;
    PREDMET_KOORDINATA_X[51] =
        -218f;
    PREDMET_KOORDINATA_Y[51] =
        -330f;
    imenaSvihPredmeta[52] = "Water Gun";
    brojPoenaPredmeta[52] = 250;
    PREDMET_KOORDINATA_X[52] =
        742f;
    PREDMET_KOORDINATA_Y[52] =
        383f;
    imenaSvihPredmeta[53] = "Brush";
    brojPoenaPredmeta[53] = 250;
    PREDMET_KOORDINATA_X[53] =
        460f;
    PREDMET_KOORDINATA_Y[53] =
        548f;
    imenaSvihPredmeta[54] = "Helmet";
    brojPoenaPredmeta[54] = 250;
    PREDMET_KOORDINATA_X[54] =
        511f;
    PREDMET_KOORDINATA_Y[54] =
        436f;
    imenaSvihPredmeta[55] = "Plumb Line";
    brojPoenaPredmeta[55] = 250;
    PREDMET_KOORDINATA_X[55] =
        347f;
    PREDMET_KOORDINATA_Y[55] =
        282f;
    imenaSvihPredmeta[56] = "Stapler";
    brojPoenaPredmeta[56] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
    PREDMET_KOORDINATA_X[56] =
        -950f;
    PREDMET_KOORDINATA_Y[56] =
        -124f;
    imenaSvihPredmeta[57] = "Mushroom";
    brojPoenaPredmeta[57] =
        VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
    PREDMET_KOORDINATA_X[57] =
        -632f;
    PREDMET_KOORDINATA_Y[57] =
        188f;
    imenaSvihPredmeta[58] = "Glove";
    brojPoenaPredmeta[58] = 250;
    PREDMET_KOORDINATA_X[58] =
        65f;
    PREDMET_KOORDINATA_Y[58] =
        97f;
    imenaSvihPredmeta[59] = "Bread";
    brojPoenaPredmeta[59] =
        VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
    PREDMET_KOORDINATA_X[59] =
        -113f;
    PREDMET_KOORDINATA_Y[59] =
        538f;
    // The zoomed target for each item is its base position doubled, matching the 2x scale the
    // zoom-in reaches; for example, Axe at (316, -25) becomes (632, -50). The current position
    // starts at the unzoomed base.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA;
         i++) {
      PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i];
      PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i];
      aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
      aktuelnaPozicijaYPredmeta[i] =
          PREDMET_KOORDINATA_Y[i];
    }
    // Text slots form a grid filled column by column, with rows at y -450, -500 and -550 in
    // columns at x -810, -395, 20 and 435.
    TEXT_PREDMETA_KOORDINATA_X[0] =
        -810f;
    TEXT_PREDMETA_KOORDINATA_Y[0] =
        -450f;
    TEXT_PREDMETA_KOORDINATA_X[1] =
        -810f;
    TEXT_PREDMETA_KOORDINATA_Y[1] =
        -500f;
    TEXT_PREDMETA_KOORDINATA_X[2] =
        -810f;
    TEXT_PREDMETA_KOORDINATA_Y[2] =
        -550f;
    TEXT_PREDMETA_KOORDINATA_X[3] =
        -395f;
    TEXT_PREDMETA_KOORDINATA_Y[3] =
        -450f;
    TEXT_PREDMETA_KOORDINATA_X[4] =
        -395f;
    TEXT_PREDMETA_KOORDINATA_Y[4] =
        -500f;
    TEXT_PREDMETA_KOORDINATA_X[5] =
        -395f;
    TEXT_PREDMETA_KOORDINATA_Y[5] =
        -550f;
    TEXT_PREDMETA_KOORDINATA_X[6] =
        20f;
    TEXT_PREDMETA_KOORDINATA_Y[6] =
        -450f;
    TEXT_PREDMETA_KOORDINATA_X[7] =
        20f;
    TEXT_PREDMETA_KOORDINATA_Y[7] =
        -500f;
    TEXT_PREDMETA_KOORDINATA_X[8] =
        20f;
    TEXT_PREDMETA_KOORDINATA_Y[8] =
        -550f;
    TEXT_PREDMETA_KOORDINATA_X[9] =
        435f;
    TEXT_PREDMETA_KOORDINATA_Y[9] =
        -450f;
    TEXT_PREDMETA_KOORDINATA_X[UKUPAN_BROJ_REDOVA_U_MENIJU] =
        435f;
    TEXT_PREDMETA_KOORDINATA_Y[UKUPAN_BROJ_REDOVA_U_MENIJU] =
        -500f;
    TEXT_PREDMETA_KOORDINATA_X[11] = 435f;
    TEXT_PREDMETA_KOORDINATA_Y[11] =
        -550f;
    // Each floating point label starts exactly on its item, so its base, doubled and current
    // positions mirror the item arrays.
    for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
      POEN_KOORDINATA_X[j] = PREDMET_KOORDINATA_X[j];
      POEN_KOORDINATA_Y[j] = PREDMET_KOORDINATA_Y[j];
      POEN_UVECAN_KOORDINATA_X[j] = 2f * POEN_KOORDINATA_X[j];
      POEN_UVECAN_KOORDINATA_Y[j] = 2f * POEN_KOORDINATA_Y[j];
      aktuelnaPozicijaXPoen[j] = POEN_KOORDINATA_X[j];
      aktuelnaPozicijaYPoen[j] =
          POEN_KOORDINATA_Y[j];
    }
    // Travel time for each point label is its straight-line distance to the fixed point (-887,
    // 491) divided by BRZINA_POMERANJA_POENA. For Axe at (316, -25), dx = 1203 and dy = -516, so
    // the distance is about 1309 and the time is 1309 / BRZINA_POMERANJA_POENA.
    for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++) {
      float x =
          POEN_KOORDINATA_X[k] - (-887f);
      float y =
          POEN_KOORDINATA_Y[k] - 491f;
      float rastojanje = Mathf.Sqrt(x * x + y * y);
      vremeAnimiranjaPoena[k] =
          rastojanje / BRZINA_POMERANJA_POENA;
    }
    // Stars are stored flat, with MAX_BROJ_ZVEZDICA_PO_POENU consecutive slots per point label:
    // point l owns indices l*N through l*N+N-1. Every star of a point starts on that point's base,
    // doubled and current positions.
    for (int l = 0; l < UKUPAN_BROJ_PREDMETA;
         l++) {
      for (int m = 0;
           m <
           MAX_BROJ_ZVEZDICA_PO_POENU;
           m++) {
        ZVEZDICA_POEN_KOORDINATA_X
            [MAX_BROJ_ZVEZDICA_PO_POENU *
                 l +
             m] = POEN_KOORDINATA_X[l];
        ZVEZDICA_POEN_KOORDINATA_Y
            [MAX_BROJ_ZVEZDICA_PO_POENU *
                 l +
             m] = POEN_KOORDINATA_Y[l];
        ZVEZDICA_POEN_UVECAN_KOORDINATA_X
            [MAX_BROJ_ZVEZDICA_PO_POENU *
                 l +
             m] = POEN_UVECAN_KOORDINATA_X
                 [l];
        ZVEZDICA_POEN_UVECAN_KOORDINATA_Y
            [MAX_BROJ_ZVEZDICA_PO_POENU *
                 l +
             m] = POEN_UVECAN_KOORDINATA_Y
                 [l];
        aktuelnaPozicijaXZvezdicaPoen
            [MAX_BROJ_ZVEZDICA_PO_POENU *
                 l +
             m] = aktuelnaPozicijaXPoen[l];
        aktuelnaPozicijaYZvezdicaPoen
            [MAX_BROJ_ZVEZDICA_PO_POENU *
                 l +
             m] = aktuelnaPozicijaYPoen[l];
      }
    }
  }

  /// <summary>
  /// Advances the zoom-in by one frame and returns true on the frame it finishes. Time is clamped
  /// at 0.5 seconds and the scale runs linearly from 1 to 2, so at 0.25 s the scale is 1.5 and Axe
  /// sits at (474, -37.5). Because timeOfAnimationZoomIn is also used by the zoom-out, a value
  /// still at 0.5 makes the next call finish on its first frame.
  /// </summary>
  public bool AnimirajUvecavanjeElemenata() {
    bool result = false;
    timeOfAnimationZoomIn += Time.deltaTime;
    // Clamping here both caps the scale at exactly 2 and marks completion. The same frame still
    // writes the final positions before returning true.
    if (timeOfAnimationZoomIn > 0.5f) {
      timeOfAnimationZoomIn = 0.5f;
      result = true;
    }
    vrednostZumiranja =
        1f + 1f * (timeOfAnimationZoomIn /
                   0.5f);
    if (vrednostZumiranja > 2f) {
      vrednostZumiranja = 2f;
    }
    // Positions are scaled about the local origin, so each object keeps its place relative to the
    // background, which is scaled but not moved here.
    for (int i = 0;
         i < UKUPAN_BROJ_PREDMETA; i++) {
      aktuelnaPozicijaXPredmeta[i] =
          vrednostZumiranja *
          PREDMET_KOORDINATA_X[i];
      aktuelnaPozicijaYPredmeta[i] =
          vrednostZumiranja *
          PREDMET_KOORDINATA_Y[i];
      aktuelnaPozicijaXPoen[i] =
          vrednostZumiranja *
          POEN_KOORDINATA_X[i];
      aktuelnaPozicijaYPoen[i] =
          vrednostZumiranja *
          POEN_KOORDINATA_Y[i];
    }
    pozadina.transform
        .localScale = new Vector3(
        vrednostZumiranja,
        vrednostZumiranja, 1f);
    // The item sprite, its krugZaVaranje object and its point label all get the same scale, which
    // keeps their sizes consistent while zoomed.
    for (int j = 0;
         j < UKUPAN_BROJ_PREDMETA; j++) {
      predmeti[j].transform
          .localPosition = new Vector3(
          aktuelnaPozicijaXPredmeta[j],
          aktuelnaPozicijaYPredmeta[j],
          0f);
      predmeti[j].transform
          .localScale = new Vector3(
          vrednostZumiranja,
          vrednostZumiranja, 1f);
      krugZaVaranje[j]
          .transform.localPosition =
          new Vector3(
              aktuelnaPozicijaXPredmeta[j],
              aktuelnaPozicijaYPredmeta[j],
              0f);
      krugZaVaranje[j]
          .transform.localScale =
          new Vector3(
              vrednostZumiranja,
              vrednostZumiranja, 1f);
      prikazPoena[j]
          .transform.localPosition =
          new Vector3(
              aktuelnaPozicijaXPoen[j],
              aktuelnaPozicijaYPoen[j], 0f);
      prikazPoena[j]
          .transform.localScale =
          new Vector3(
              vrednostZumiranja,
              vrednostZumiranja, 1f);
    }
    return result;
  }

  /// <summary>
  /// Runs the reverse animation, one frame per call: the scale goes from 2 back to 1 over 0.5
  /// seconds, and it returns true on the last frame. Items and labels move from their precomputed
  /// doubled positions toward their base positions, and the background moves from
  /// pozadinaCentarXOsaUvecan/YOsaUvecan to pozadinaCentarXOsa/YOsa. The start positions are the
  /// doubled base values, not wherever panning left the objects.
  /// </summary>
  public bool
  AnimirajUmanjenjeDoNormaleElemenata() {
    bool result = false;
    float pozadinaX = 0f;
    float pozadinaY = 0f;
    timeOfAnimationZoomIn += Time.deltaTime;
    if (timeOfAnimationZoomIn > 0.5f) {
      timeOfAnimationZoomIn = 0.5f;
      result = true;
    }
    vrednostZumiranja =
        2f - 1f * (timeOfAnimationZoomIn /
                   0.5f);
    if (vrednostZumiranja < 1f) {
      vrednostZumiranja = 1f;
    }
    for (int i = 0;
         i < UKUPAN_BROJ_PREDMETA; i++) {
      // This is a linear interpolation with factor t/0.5. At t = 0.25 the factor is 0.5, so an
      // item at base b goes to 2b + (b - 2b) * 0.5 = 1.5b, which matches the scale of 1.5 for that
      // frame.
      aktuelnaPozicijaXPredmeta[i] =
          PREDMET_UVECAN_KOORDINATA_X
              [i] +
          (PREDMET_KOORDINATA_X[i] -
           PREDMET_UVECAN_KOORDINATA_X[i]
               ) *
              (timeOfAnimationZoomIn /
               0.5f);
      aktuelnaPozicijaYPredmeta[i] =
          PREDMET_UVECAN_KOORDINATA_Y
              [i] +
          (PREDMET_KOORDINATA_Y[i] -
           PREDMET_UVECAN_KOORDINATA_Y[i]
               ) *
              (timeOfAnimationZoomIn /
               0.5f);
      aktuelnaPozicijaXPoen[i] =
          POEN_UVECAN_KOORDINATA_X[i] +
          (POEN_KOORDINATA_X[i] -
           POEN_UVECAN_KOORDINATA_X[i]) *
              (timeOfAnimationZoomIn /
               0.5f);
      aktuelnaPozicijaYPoen[i] =
          POEN_UVECAN_KOORDINATA_Y[i] +
          (POEN_KOORDINATA_Y[i] -
           POEN_UVECAN_KOORDINATA_Y[i]) *
              (timeOfAnimationZoomIn /
               0.5f);
    }
    pozadinaX = pozadinaCentarXOsaUvecan +
          (pozadinaCentarXOsa -
           pozadinaCentarXOsaUvecan) *
              (timeOfAnimationZoomIn /
               0.5f);
    pozadinaY = pozadinaCentarYOsaUvecan +
           (pozadinaCentarYOsa -
            pozadinaCentarYOsaUvecan) *
               (timeOfAnimationZoomIn /
                0.5f);
    // On the final frame every position is set directly to its base value, so rounding in the
    // interpolation leaves no offset behind.
    if (result) {
      for (int j = 0;
           j < UKUPAN_BROJ_PREDMETA; j++) {
        aktuelnaPozicijaXPredmeta[j] =
            PREDMET_KOORDINATA_X[j];
        aktuelnaPozicijaYPredmeta[j] =
            PREDMET_KOORDINATA_Y[j];
        aktuelnaPozicijaXPoen[j] =
            POEN_KOORDINATA_X[j];
        aktuelnaPozicijaYPoen[j] =
            POEN_KOORDINATA_Y[j];
      }
      pozadinaX = pozadinaCentarXOsa;
      pozadinaY = pozadinaCentarYOsa;
    }
    pozadina.transform
        .localScale = new Vector3(
        vrednostZumiranja,
        vrednostZumiranja, 1f);
    // Unlike the zoom-in, this method also writes the background position, bringing it back to the
    // unzoomed centre.
    pozadina.transform
        .localPosition =
        new Vector3(pozadinaX, pozadinaY, 0f);
    for (int k = 0;
         k < UKUPAN_BROJ_PREDMETA; k++) {
      predmeti[k].transform
          .localPosition = new Vector3(
          aktuelnaPozicijaXPredmeta[k],
          aktuelnaPozicijaYPredmeta[k],
          0f);
      predmeti[k].transform
          .localScale = new Vector3(
          vrednostZumiranja,
          vrednostZumiranja, 1f);
      prikazPoena[k]
          .transform.localPosition =
          new Vector3(
              aktuelnaPozicijaXPoen[k],
              aktuelnaPozicijaYPoen[k], 0f);
      prikazPoena[k]
          .transform.localScale =
          new Vector3(
              vrednostZumiranja,
              vrednostZumiranja, 1f);
      krugZaVaranje[k]
          .transform.localPosition =
          new Vector3(
              aktuelnaPozicijaXPredmeta[k],
              aktuelnaPozicijaYPredmeta[k],
              0f);
      krugZaVaranje[k]
          .transform.localScale =
          new Vector3(
              vrednostZumiranja,
              vrednostZumiranja, 1f);
    }
    return result;
  }

  /// <summary>
  /// Pans the scene by the mouse movement since the previous frame while the left button is held.
  /// The delta is clamped so the background centre stays within ±1024 horizontally and ±576
  /// vertically, and the same delta is added to every item and point label. While a hint is
  /// running, mouse input is ignored and the view instead steps 20 units per frame toward the
  /// hinted item.
  /// </summary>
  public void PomeriElementeZbogZumiranja() {
    // While the button is held, the previous sample is kept as the old position, so the delta is
    // this frame's movement.
    if (Input.GetMouseButton(0)) {
      oldMousePosX = mousePosX;
      oldMousePosY = mousePosY;
      Vector3 pozicijaMisa =
          Camera.main.ScreenToWorldPoint(
              Input.mousePosition);
      mousePosX = pozicijaMisa.x;
      mousePosY = pozicijaMisa.y;
    } else {
      // With the button up, old and new are set to the same point, so the delta is zero and the
      // next press does not jump by the distance moved while released.
      Vector3 pozicijaMisa =
          Camera.main.ScreenToWorldPoint(
              Input.mousePosition);
      mousePosX = pozicijaMisa.x;
      mousePosY = pozicijaMisa.y;
      oldMousePosX = mousePosX;
      oldMousePosY = mousePosY;
    }
    // Drags with the cursor at or below y = -384 produce no movement. Resetting old to new there
    // also means that dragging back above that line starts from a zero delta.
    if (mousePosY > -384f) {
      deltaMousePosX =
          mousePosX - oldMousePosX;
      deltaMousePosY =
          mousePosY - oldMousePosY;
    } else {
      oldMousePosX = mousePosX;
      oldMousePosY = mousePosY;
      deltaMousePosX =
          mousePosX - oldMousePosX;
      deltaMousePosY =
          mousePosY - oldMousePosY;
    }
    // This constant is 16:9, so odnosStranica * 1152 / 2 works out to 1024, half of a 2048-wide
    // area that is 1152 high.
    float odnosStranica = 1.77777779f;
    // During a hint the user's drag is discarded. If the hinted item lies more than 874 units from
    // the centre in X (1024 - 150), or more than 234 below or 426 above the centre in Y, the view
    // moves 20 units toward it on that axis.
    if (hintUToku) {
      deltaMousePosX = 0f;
      deltaMousePosY = 0f;
      maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa =
          odnosStranica * 1152f / 2f - 150f;
      maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa =
          ((!(aktuelnaPozicijaYPredmeta
                  [redniBrojPredmetaNaKojiPokazujeHint] > 0f))
               ? 234f
               : 426f);
      // The delta is zero at this point, so these distances are simply the item's absolute current
      // offsets from the centre.
      float rastojanjeX =
          Mathf.Abs(0f -
                    (aktuelnaPozicijaXPredmeta
                         [redniBrojPredmetaNaKojiPokazujeHint] +
                     deltaMousePosX));
      float rastojanjeY =
          Mathf.Abs(0f -
                    (aktuelnaPozicijaYPredmeta
                         [redniBrojPredmetaNaKojiPokazujeHint] +
                     deltaMousePosY));
      // The sign of the step points back toward the centre. For example, an item at x = 900
      // exceeds 874, so deltaMousePosX becomes -20 and the whole scene shifts left until the item
      // is within range.
      if (rastojanjeX >
          maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa) {
        deltaMousePosX =
            (aktuelnaPozicijaXPredmeta
                 [redniBrojPredmetaNaKojiPokazujeHint] <=
             0f) ? 20f : (-20f);
      }
      if (rastojanjeY >
          maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa) {
        deltaMousePosY =
            (aktuelnaPozicijaYPredmeta
                 [redniBrojPredmetaNaKojiPokazujeHint] <=
             0f) ? 20f : (-20f);
      }
    }
    // The delta is trimmed so the background centre ends exactly on the limit rather than past it.
    // For example, a centre at 1000 with a delta of 50 gets a delta of 24, which puts the centre
    // at 1024. A hint step is clamped the same way.
    if (pozadinaCentarXOsa +
            deltaMousePosX >
        odnosStranica * 1152f / 2f) {
      deltaMousePosX = odnosStranica * 1152f / 2f -
                       pozadinaCentarXOsa;
    }
    if (pozadinaCentarXOsa +
            deltaMousePosX <
        (0f - odnosStranica) * 1152f / 2f) {
      deltaMousePosX =
          0f - odnosStranica * 1152f / 2f -
          pozadinaCentarXOsa;
    }
    // The vertical limits are ±576, half of 1152.
    if (pozadinaCentarYOsa +
            deltaMousePosY >
        576f) {
      deltaMousePosY = 576f - pozadinaCentarYOsa;
    }
    if (pozadinaCentarYOsa +
            deltaMousePosY <
        -576f) {
      deltaMousePosY =
          -576f - pozadinaCentarYOsa;
    }
    // Using the clamped delta for the background and for every object keeps the objects aligned
    // with the background once the limit is reached.
    pozadinaCentarXOsa += deltaMousePosX;
    pozadinaCentarYOsa += deltaMousePosY;
    for (int i = 0;
         i < UKUPAN_BROJ_PREDMETA; i++) {
      aktuelnaPozicijaXPredmeta[i] +=
          deltaMousePosX;
      aktuelnaPozicijaYPredmeta[i] +=
          deltaMousePosY;
      aktuelnaPozicijaXPoen[i] +=
          deltaMousePosX;
      aktuelnaPozicijaYPoen[i] +=
          deltaMousePosY;
    }
    // Only positions change while panning; scales stay at whatever the last zoom step set.
    pozadina.transform
        .localPosition = new Vector3(
        pozadinaCentarXOsa,
        pozadinaCentarYOsa, 1f);
    for (int j = 0;
         j < UKUPAN_BROJ_PREDMETA; j++) {
      predmeti[j].transform
          .localPosition = new Vector3(
          aktuelnaPozicijaXPredmeta[j],
          aktuelnaPozicijaYPredmeta[j],
          0f);
      krugZaVaranje[j]
          .transform.localPosition =
          new Vector3(
              aktuelnaPozicijaXPredmeta[j],
              aktuelnaPozicijaYPredmeta[j],
              0f);
      prikazPoena[j]
          .transform.localPosition =
          new Vector3(
              aktuelnaPozicijaXPoen[j],
              aktuelnaPozicijaYPoen[j], 0f);
    }
  }
  #endregion
}
