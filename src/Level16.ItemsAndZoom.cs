/*
 * Lays out a hidden-object scene of 60 items, then animates and pans it.
 * PreuzmiPocetnePozicijePredmeta fills parallel arrays indexed by item: name, point value,
 * unzoomed position, a doubled "enlarged" position, a list-label position, a point-label position,
 * a flight time for that label, and per-star copies of the label position.
 * AnimirajUvecavanjeElemenata and AnimirajUmanjenjeDoNormaleElemenata are called once per frame
 * until they return true; they share the timeOfAnimationZoomIn counter and the vrednostZumiranja
 * scale. PomeriElementeZbogZumiranja drags the background and every item by the same mouse delta
 * each frame, keeping the background centre within bounds and, while a hint is running, nudging
 * the hinted item back toward the screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class Level16 : MonoBehaviour
{
  /// <summary>
  /// Must run before any zoom or pan method, because those read the base, enlarged and current
  /// position arrays that are first written here.
  /// </summary>
  public void PreuzmiPocetnePozicijePredmeta()
  {
    // Axe
    imenaSvihPredmeta[0] = "Axe";
    // Each block writes the name, points and base position at one shared index; the loops below
    // and the zoom and pan code read the arrays by index, so an entry's fields must stay at the
    // same slot.
    brojPoenaPredmeta[0] = 250;
    // Base coordinates are local positions at scale 1, with the origin at the centre of the
    // background.
    PREDMET_KOORDINATA_X[0] = -84.0f; PREDMET_KOORDINATA_Y[0] = -87.0f;
    // Belt
    imenaSvihPredmeta[1] = "Belt";
    brojPoenaPredmeta[1] = 250;
    PREDMET_KOORDINATA_X[1] = 336.0f; PREDMET_KOORDINATA_Y[1] = -56.0f;
    // Paddle
    imenaSvihPredmeta[2] = "Paddle";
    brojPoenaPredmeta[2] = 250;
    PREDMET_KOORDINATA_X[2] = 989.0f; PREDMET_KOORDINATA_Y[2] = -42.0f;
    // Screw
    imenaSvihPredmeta[3] = "Screw";
    brojPoenaPredmeta[3] = 400;
    PREDMET_KOORDINATA_X[3] = 942.0f; PREDMET_KOORDINATA_Y[3] = 304.0f;
    // Surfboard
    imenaSvihPredmeta[4] = "Surfboard";
    brojPoenaPredmeta[4] = 250;
    PREDMET_KOORDINATA_X[4] = -815.0f; PREDMET_KOORDINATA_Y[4] = -147.0f;
    // Hook
    imenaSvihPredmeta[5] = "Hook";
    brojPoenaPredmeta[5] = 400;
    PREDMET_KOORDINATA_X[5] = -337.0f; PREDMET_KOORDINATA_Y[5] = 117.0f;
    // Arrow
    imenaSvihPredmeta[6] = "Arrow";
    brojPoenaPredmeta[6] = 400;
    PREDMET_KOORDINATA_X[6] = -268.0f; PREDMET_KOORDINATA_Y[6] = 188.0f;
    // Flute
    imenaSvihPredmeta[7] = "Flute";
    brojPoenaPredmeta[7] = 250;
    PREDMET_KOORDINATA_X[7] = -1003.0f; PREDMET_KOORDINATA_Y[7] = 112.0f;
    // Bowling Pin
    imenaSvihPredmeta[8] = "Bowling Pin";
    brojPoenaPredmeta[8] = 250;
    PREDMET_KOORDINATA_X[8] = 289.0f; PREDMET_KOORDINATA_Y[8] = -124.0f;
    // Ladder
    imenaSvihPredmeta[9] = "Ladder";
    brojPoenaPredmeta[9] = 400;
    PREDMET_KOORDINATA_X[9] = 657.0f; PREDMET_KOORDINATA_Y[9] = 140.0f;
    // Dart
    imenaSvihPredmeta[UKUPAN_BROJ_REDOVA_U_MENIJU] = "Dart";
    brojPoenaPredmeta[UKUPAN_BROJ_REDOVA_U_MENIJU] = 250;
    PREDMET_KOORDINATA_X[UKUPAN_BROJ_REDOVA_U_MENIJU] = -450.0f; PREDMET_KOORDINATA_Y[UKUPAN_BROJ_REDOVA_U_MENIJU] = 209.0f;
    // Meat Mallet
    imenaSvihPredmeta[11] = "Meat Mallet";
    brojPoenaPredmeta[11] = 250;
    PREDMET_KOORDINATA_X[11] = -994.0f; PREDMET_KOORDINATA_Y[11] = 375.0f;
    // Hatchet
    imenaSvihPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = "Hatchet";
    brojPoenaPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 250;
    PREDMET_KOORDINATA_X[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = -926.0f; PREDMET_KOORDINATA_Y[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 298.0f;
    // Knife
    imenaSvihPredmeta[13] = "Knife";
    brojPoenaPredmeta[13] = 400;
    PREDMET_KOORDINATA_X[13] = -10.0f; PREDMET_KOORDINATA_Y[13] = -211.0f;
    // Seahorse
    imenaSvihPredmeta[14] = "Seahorse";
    brojPoenaPredmeta[14] = 250;
    PREDMET_KOORDINATA_X[14] = 123.0f; PREDMET_KOORDINATA_Y[14] = 235.0f;
    // Camel
    imenaSvihPredmeta[BROJ_POENA_ZA_JEDNU_SEKUNDU] = "Camel";
    brojPoenaPredmeta[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 250;
    PREDMET_KOORDINATA_X[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 567.0f; PREDMET_KOORDINATA_Y[BROJ_POENA_ZA_JEDNU_SEKUNDU] = -56.0f;
    // Golf Ball
    imenaSvihPredmeta[16] = "Golf Ball";
    brojPoenaPredmeta[16] = 250;
    PREDMET_KOORDINATA_X[16] = 478.0f; PREDMET_KOORDINATA_Y[16] = 454.0f;
    // Owl
    imenaSvihPredmeta[17] = "Owl";
    brojPoenaPredmeta[17] = 250;
    PREDMET_KOORDINATA_X[17] = -262.0f; PREDMET_KOORDINATA_Y[17] = -301.0f;
    // Art Palette
    imenaSvihPredmeta[18] = "Art Palette";
    brojPoenaPredmeta[18] = 250;
    PREDMET_KOORDINATA_X[18] = -687.0f; PREDMET_KOORDINATA_Y[18] = 260.0f;
    // Eye
    imenaSvihPredmeta[19] = "Eye";
    brojPoenaPredmeta[19] = 250;
    PREDMET_KOORDINATA_X[19] = 4.0f; PREDMET_KOORDINATA_Y[19] = 148.0f;
    // Clock
    imenaSvihPredmeta[20] = "Clock";
    brojPoenaPredmeta[20] = 250;
    PREDMET_KOORDINATA_X[20] = 320.0f; PREDMET_KOORDINATA_Y[20] = 437.0f;
    // Padlock
    imenaSvihPredmeta[21] = "Padlock";
    brojPoenaPredmeta[21] = 250;
    PREDMET_KOORDINATA_X[21] = 206.0f; PREDMET_KOORDINATA_Y[21] = 35.0f;
    // Number "1"
    imenaSvihPredmeta[22] = "Number \"1\"";
    brojPoenaPredmeta[22] = 250;
    PREDMET_KOORDINATA_X[22] = -352.0f; PREDMET_KOORDINATA_Y[22] = 286.0f;
    // Matador
    imenaSvihPredmeta[23] = "Matador";
    brojPoenaPredmeta[23] = 250;
    PREDMET_KOORDINATA_X[23] = 106.0f; PREDMET_KOORDINATA_Y[23] = -242.0f;
    // Jet Ski
    imenaSvihPredmeta[24] = "Jet Ski";
    brojPoenaPredmeta[24] = 250;
    PREDMET_KOORDINATA_X[24] = -376.0f; PREDMET_KOORDINATA_Y[24] = -46.0f;
    // Boomerang
    imenaSvihPredmeta[25] = "Boomerang";
    brojPoenaPredmeta[25] = 400;
    PREDMET_KOORDINATA_X[25] = -517.0f; PREDMET_KOORDINATA_Y[25] = -226.0f;
    // Traffic Lights
    imenaSvihPredmeta[26] = "Traffic Lights";
    brojPoenaPredmeta[26] = 250;
    PREDMET_KOORDINATA_X[26] = 455.0f; PREDMET_KOORDINATA_Y[26] = 95.0f;
    // Fish Fossil
    imenaSvihPredmeta[27] = "Fish Fossil";
    brojPoenaPredmeta[27] = 250;
    PREDMET_KOORDINATA_X[27] = -795.0f; PREDMET_KOORDINATA_Y[27] = 376.0f;
    // Iron
    imenaSvihPredmeta[28] = "Iron";
    brojPoenaPredmeta[28] = 250;
    PREDMET_KOORDINATA_X[28] = 213.0f; PREDMET_KOORDINATA_Y[28] = 190.0f;
    // Scroll
    imenaSvihPredmeta[29] = "Scroll";
    brojPoenaPredmeta[29] = 250;
    PREDMET_KOORDINATA_X[29] = 7.0f; PREDMET_KOORDINATA_Y[29] = -23.0f;
    // Shuttlecock
    imenaSvihPredmeta[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = "Shuttlecock";
    brojPoenaPredmeta[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 100;
    PREDMET_KOORDINATA_X[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 798.0f; PREDMET_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = -124.0f;
    // Brush
    imenaSvihPredmeta[31] = "Brush";
    brojPoenaPredmeta[31] = 250;
    PREDMET_KOORDINATA_X[31] = 106.0f; PREDMET_KOORDINATA_Y[31] = 371.0f;
    // Switch
    imenaSvihPredmeta[32] = "Switch";
    brojPoenaPredmeta[32] = 250;
    PREDMET_KOORDINATA_X[32] = -730.0f; PREDMET_KOORDINATA_Y[32] = -191.0f;
    // Letter "I"
    imenaSvihPredmeta[33] = "Letter \"I\"";
    brojPoenaPredmeta[33] = 250;
    PREDMET_KOORDINATA_X[33] = -564.0f; PREDMET_KOORDINATA_Y[33] = 374.0f;
    // Belgian Waffles
    imenaSvihPredmeta[34] = "Belgian Waffles";
    brojPoenaPredmeta[34] = 250;
    PREDMET_KOORDINATA_X[34] = 4.0f; PREDMET_KOORDINATA_Y[34] = 249.0f;
    // "D" Key
    imenaSvihPredmeta[35] = "\"D\" Key";
    brojPoenaPredmeta[35] = 250;
    PREDMET_KOORDINATA_X[35] = 218.0f; PREDMET_KOORDINATA_Y[35] = 338.0f;
    // Baloon
    imenaSvihPredmeta[36] = "Baloon";
    brojPoenaPredmeta[36] = 250;
    PREDMET_KOORDINATA_X[36] = -925.0f; PREDMET_KOORDINATA_Y[36] = 501.0f;
    // Crow
    imenaSvihPredmeta[37] = "Crow";
    brojPoenaPredmeta[37] = 250;
    PREDMET_KOORDINATA_X[37] = -911.0f; PREDMET_KOORDINATA_Y[37] = 152.0f;
    // Doorknock
    imenaSvihPredmeta[38] = "Doorknock";
    brojPoenaPredmeta[38] = 250;
    PREDMET_KOORDINATA_X[38] = -552.0f; PREDMET_KOORDINATA_Y[38] = 268.0f;
    // Chinchilla
    imenaSvihPredmeta[39] = "Chinchilla";
    brojPoenaPredmeta[39] = 100;
    PREDMET_KOORDINATA_X[39] = -423.0f; PREDMET_KOORDINATA_Y[39] = -319.0f;
    // Heart
    imenaSvihPredmeta[40] = "Heart";
    brojPoenaPredmeta[40] = 250;
    PREDMET_KOORDINATA_X[40] = -677.0f; PREDMET_KOORDINATA_Y[40] = 373.0f;
    // Snake Fossil
    imenaSvihPredmeta[41] = "Snake Fossil";
    brojPoenaPredmeta[41] = 250;
    PREDMET_KOORDINATA_X[41] = 206.0f; PREDMET_KOORDINATA_Y[41] = -110.0f;
    // Starfish
    imenaSvihPredmeta[42] = "Starfish";
    brojPoenaPredmeta[42] = 250;
    PREDMET_KOORDINATA_X[42] = -656.0f; PREDMET_KOORDINATA_Y[42] = 121.0f;
    // Feather
    imenaSvihPredmeta[43] = "Feather";
    brojPoenaPredmeta[43] = 400;
    PREDMET_KOORDINATA_X[43] = -875.0f; PREDMET_KOORDINATA_Y[43] = 50.0f;
    // Key
    imenaSvihPredmeta[44] = "Key";
    brojPoenaPredmeta[44] = 250;
    PREDMET_KOORDINATA_X[44] = -342.0f; PREDMET_KOORDINATA_Y[44] = 532.0f;
    // Lighter
    imenaSvihPredmeta[45] = "Lighter";
    brojPoenaPredmeta[45] = 250;
    PREDMET_KOORDINATA_X[45] = -732.0f; PREDMET_KOORDINATA_Y[45] = 146.0f;
    // Bat
    imenaSvihPredmeta[46] = "Bat";
    brojPoenaPredmeta[46] = 250;
    PREDMET_KOORDINATA_X[46] = 390.0f; PREDMET_KOORDINATA_Y[46] = -110.0f;
    // Horseshoe
    imenaSvihPredmeta[47] = "Horseshoe";
    brojPoenaPredmeta[47] = 400;
    PREDMET_KOORDINATA_X[47] = -647.0f; PREDMET_KOORDINATA_Y[47] = -144.0f;
    // Mask
    imenaSvihPredmeta[48] = "Mask";
    brojPoenaPredmeta[48] = 400;
    PREDMET_KOORDINATA_X[48] = 466.0f; PREDMET_KOORDINATA_Y[48] = 348.0f;
    // Book
    imenaSvihPredmeta[49] = "Book";
    brojPoenaPredmeta[49] = 250;
    PREDMET_KOORDINATA_X[49] = -258.0f; PREDMET_KOORDINATA_Y[49] = -64.0f;
    // Letter "T"
    imenaSvihPredmeta[MAX_BROJ_ZVEZDICA_PO_POENU] = "Letter \"T\"";
    brojPoenaPredmeta[MAX_BROJ_ZVEZDICA_PO_POENU] = 250;
    PREDMET_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU] = -724.0f; PREDMET_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU] = 1.0f;
    // Letter "C"
    imenaSvihPredmeta[51] = "Letter \"C\"";
    brojPoenaPredmeta[51] = 250;
    PREDMET_KOORDINATA_X[51] = 393.0f; PREDMET_KOORDINATA_Y[51] = 531.0f;
    // Peace Sign
    imenaSvihPredmeta[52] = "Peace Sign";
    brojPoenaPredmeta[52] = 250;
    PREDMET_KOORDINATA_X[52] = 925.0f; PREDMET_KOORDINATA_Y[52] = -91.0f;
    // Four-Leaf Clover
    imenaSvihPredmeta[53] = "Four-Leaf Clover";
    brojPoenaPredmeta[53] = 250;
    PREDMET_KOORDINATA_X[53] = 462.0f; PREDMET_KOORDINATA_Y[53] = 247.0f;
    // Sun
    imenaSvihPredmeta[54] = "Sun";
    brojPoenaPredmeta[54] = 250;
    PREDMET_KOORDINATA_X[54] = 401.0f; PREDMET_KOORDINATA_Y[54] = 0.0f;
    // Snowflake
    imenaSvihPredmeta[55] = "Snowflake";
    brojPoenaPredmeta[55] = 250;
    PREDMET_KOORDINATA_X[55] = -907.0f; PREDMET_KOORDINATA_Y[55] = -222.0f;
    // Skateboard
    imenaSvihPredmeta[56] = "Skateboard";
    brojPoenaPredmeta[56] = 250;
    PREDMET_KOORDINATA_X[56] = -906.0f; PREDMET_KOORDINATA_Y[56] = -332.0f;
    // Chain
    imenaSvihPredmeta[57] = "Chain";
    brojPoenaPredmeta[57] = 400;
    PREDMET_KOORDINATA_X[57] = 611.0f; PREDMET_KOORDINATA_Y[57] = -296.0f;
    // Plane
    imenaSvihPredmeta[58] = "Plane";
    brojPoenaPredmeta[58] = 250;
    PREDMET_KOORDINATA_X[58] = 125.0f; PREDMET_KOORDINATA_Y[58] = 550.0f;
    // Coat Hanger
    imenaSvihPredmeta[59] = "Coat Hanger";
    brojPoenaPredmeta[59] = 250;
    PREDMET_KOORDINATA_X[59] = -61.0f; PREDMET_KOORDINATA_Y[59] = 369.0f;

    // Derives the enlarged position of each item as exactly twice its base position, matching the
    // top scale of 2 used by the zoom methods; e.g. Belt (336, -56) becomes (672, -112).
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      PREDMET_UVECAN_KOORDINATA_X[i] = 2.0f * PREDMET_KOORDINATA_X[i]; PREDMET_UVECAN_KOORDINATA_Y[i] = 2.0f * PREDMET_KOORDINATA_Y[i];
      // Current positions start at the base positions, so an item sits where it was defined until
      // a zoom or pan changes it.
      aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i]; aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
    }

    // Axe
    TEXT_PREDMETA_KOORDINATA_X[0] = -810.0f; TEXT_PREDMETA_KOORDINATA_Y[0] = -120 - 330.0f;
    // Belt
    TEXT_PREDMETA_KOORDINATA_X[1] = -810.0f; TEXT_PREDMETA_KOORDINATA_Y[1] = -120 - 380.0f;
    // Paddle
    TEXT_PREDMETA_KOORDINATA_X[2] = -810.0f; TEXT_PREDMETA_KOORDINATA_Y[2] = -120 - 430.0f;
    // Screw
    TEXT_PREDMETA_KOORDINATA_X[3] = -110 - 285.0f; TEXT_PREDMETA_KOORDINATA_Y[3] = -120 - 330.0f;
    // Surfboard
    TEXT_PREDMETA_KOORDINATA_X[4] = -110 - 285.0f; TEXT_PREDMETA_KOORDINATA_Y[4] = -120 - 380.0f;
    // Hook
    TEXT_PREDMETA_KOORDINATA_X[5] = -110 - 285.0f; TEXT_PREDMETA_KOORDINATA_Y[5] = -120 - 430.0f;
    // Arrow
    TEXT_PREDMETA_KOORDINATA_X[6] = 20.0f; TEXT_PREDMETA_KOORDINATA_Y[6] = -120 - 330.0f;
    // Flute
    TEXT_PREDMETA_KOORDINATA_X[7] = 20.0f; TEXT_PREDMETA_KOORDINATA_Y[7] = -120 - 380.0f;
    // Bowling Pin 
    TEXT_PREDMETA_KOORDINATA_X[8] = 20.0f; TEXT_PREDMETA_KOORDINATA_Y[8] = -120 - 430.0f;
    // Ladder 
    TEXT_PREDMETA_KOORDINATA_X[9] = 435.0f; TEXT_PREDMETA_KOORDINATA_Y[9] = -120 - 330.0f;
    // Dart
    TEXT_PREDMETA_KOORDINATA_X[UKUPAN_BROJ_REDOVA_U_MENIJU] = 435.0f; TEXT_PREDMETA_KOORDINATA_Y[UKUPAN_BROJ_REDOVA_U_MENIJU] = -120 - 380.0f;
    // Meat Mallet
    TEXT_PREDMETA_KOORDINATA_X[11] = 435.0f; TEXT_PREDMETA_KOORDINATA_Y[11] = -120 -430.0f;

    // Each point label starts on top of its item and gets the same doubled enlarged position and
    // the same current position, so it moves in step with the item during zoom and pan.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i]; POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
      POEN_UVECAN_KOORDINATA_X[i] = 2.0f * POEN_KOORDINATA_X[i]; POEN_UVECAN_KOORDINATA_Y[i] = 2.0f * POEN_KOORDINATA_Y[i];
      aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i]; aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
    }

    // Vreme Animiranja Za Svaki Poen Posebno
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      // Measures from the fixed point (-887, 491) to the label's start; for Axe, xDelta = -84 +
      // 887 = 803 and yDelta = -87 - 491 = -578.
      float xDelta = POEN_KOORDINATA_X[i] - (-887.0f), yDelta = POEN_KOORDINATA_Y[i] - 491.0f;
      float distance = Mathf.Sqrt(xDelta * xDelta + yDelta * yDelta);
      // Dividing distance by one shared speed gives every label the same speed, with farther
      // labels taking longer; Axe's distance is about 989.4, so its time is 989.4 /
      // BRZINA_POMERANJA_POENA.
      vremeAnimiranjaPoena[i] = distance / BRZINA_POMERANJA_POENA;
    }

    // The star arrays are flat: item i owns slots MAX_BROJ_ZVEZDICA_PO_POENU * i to
    // MAX_BROJ_ZVEZDICA_PO_POENU * i + MAX_BROJ_ZVEZDICA_PO_POENU - 1, so with N stars per label
    // item 2 uses slots 2N to 3N - 1.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++)
      {
        // Every star of an item starts on that item's point label, in base, enlarged and current
        // coordinates alike.
        ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X[i]; ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y[i];
        ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X[i]; ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y[i];
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen[i]; aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen[i];
      }
    }
  }

  // Funkcija Za Zumiranje Elemenata Zbog Popunjavanja Ekrana Za Bilo Koji Displej
  public bool AnimirajUvecavanjeElemenata()
  {
    // Scales everything from 1 to 2 over half a second, one step per call, and reports true on the
    // call where the half second is reached.
    bool doSmallerSizeAnimationCompleted = false;

    // The counter is only ever increased by these two zoom methods, never reset; once it is at 0.5
    // every later call returns true at once.
    timeOfAnimationZoomIn = timeOfAnimationZoomIn + Time.deltaTime;

    // Clamping to 0.5 makes the final frame land exactly on full scale even if the frame time
    // overshoots.
    if (timeOfAnimationZoomIn > 0.5f) { timeOfAnimationZoomIn = 0.5f; doSmallerSizeAnimationCompleted = true; }

    // Linear ramp over 0.5 s: at t = 0.25 the scale is 1 + 0.25 / 0.5 = 1.5.
    vrednostZumiranja = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);

    if (vrednostZumiranja > 2.0f) { vrednostZumiranja = 2.0f; }

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      // Positions are scaled about the origin, so at scale 1.5 Axe moves from (-84, -87) to (-126,
      // -130.5); this agrees with the doubled enlarged position once the scale reaches 2.
      aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i]; aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
      aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i]; aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
    }

    // Only the background's scale changes here; its position is left as it is.
    pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      // The circle for each item is given the item's position and scale, so the two always
      // coincide.
      predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
      predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

      krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
      krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

      prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
      prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
    }

    return doSmallerSizeAnimationCompleted;
  }

  // Funkcija Za Umanjenje Elemenata Na Normalnu Velicinu Nakon Difaultne Animacije
  public bool AnimirajUmanjenjeDoNormaleElemenata()
  {
    // Reverses the zoom, from scale 2 to 1 over 0.5 s, and also slides the background centre from
    // its enlarged value to its normal value.
    bool animationCompleted = false;
    float zoomCenterX = 0.0f, zoomCenterY = 0.0f;

    // Uses the same counter as the zoom-in, so it only runs its full half second if the counter
    // starts below 0.5.
    timeOfAnimationZoomIn = timeOfAnimationZoomIn + Time.deltaTime;

    if (timeOfAnimationZoomIn > 0.5f) { timeOfAnimationZoomIn = 0.5f; animationCompleted = true; }

    // At t = 0.25 the scale is 2 - 0.25 / 0.5 = 1.5.
    vrednostZumiranja = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);

    if (vrednostZumiranja < 1.0f) { vrednostZumiranja = 1.0f; }

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      // Interpolates from the stored doubled position to the base position rather than scaling the
      // current one, so any pan applied at scale 2 is discarded; e.g. Axe X at t = 0.25 is -168 +
      // (-84 + 168) * 0.5 = -126.
      aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
      aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
      aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
      aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
    }

    // The background centre moves linearly from pozadinaCentarXOsaUvecan/YOsaUvecan to
    // pozadinaCentarXOsa/YOsa over the same fraction of time.
    zoomCenterX = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
    zoomCenterY = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

    // On the final call, the base positions and the normal centre are written directly, so the
    // scene ends exactly on its base layout.
    if (animationCompleted)
    {
      for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
      {
        aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i]; aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i]; aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
      }
      zoomCenterX = pozadinaCentarXOsa; zoomCenterY = pozadinaCentarYOsa;
    }

    // The background gets both scale and position here, unlike in the zoom-in, where only its
    // scale changes.
    pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
    pozadina.transform.localPosition = new Vector3(zoomCenterX, zoomCenterY, 0.0f);

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
      predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

      prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
      prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

      krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
      krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
    }

    return animationCompleted;
  }

  // Funkcija za pomeranje svih elemenata koji su ispred pozadine, tj. nisu kao pozadina ali su izracunati u Content Area, zbog zumiranja
  public void PomeriElementeZbogZumiranja()
  {
    // While the left button is held, the previous sample becomes the old position and the new
    // world position is read, so the difference is this frame's drag.
    if (Input.GetMouseButton(0)) // Korisnik pritiska dugme misa
    {
      oldMousePosX = mousePosX; oldMousePosY = mousePosY;
      Vector3 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
      mousePosX = mouse.x; mousePosY = mouse.y;
    }
    else // Korisnik ne pritiska dugme misa
    {
      // With the button up, old and new are set equal, so the delta is zero and nothing is
      // dragged.
      Vector3 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
      mousePosX = mouse.x; mousePosY = mouse.y;
      oldMousePosX = mousePosX; oldMousePosY = mousePosY;
    }

    // Samples at or below world Y -384 are treated as not dragging: old is set to new, so the
    // delta there is always zero.
    if (mousePosY > -384.0f)
    {
      deltaMousePosX = mousePosX - oldMousePosX; deltaMousePosY = mousePosY - oldMousePosY;
    }
    else
    {
      oldMousePosX = mousePosX; oldMousePosY = mousePosY;
      deltaMousePosX = mousePosX - oldMousePosX; deltaMousePosY = mousePosY - oldMousePosY;
    }

    // aspectRatio * 1152 / 2 is 1.7778 * 576, about 1024, the horizontal limit used below.
    float aspectRatio = 1152.0f / 648.0f; // 1,7778
    // During a hint, the user's drag is ignored, and the scene moves only to bring the hinted item
    // inside a box around the screen centre.
    if (hintUToku)
    {
      deltaMousePosX = 0.0f; // ne pomera u odnosu na osu X
      deltaMousePosY = 0.0f; // ne pomera u odnosu na osu Y
      // The horizontal limit is about 1024 - 150 = 874.
      maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = aspectRatio * 1152.0f / 2.0f - 150.0f;
      // The vertical limit depends on the side of the centre: 426 above it, 234 at or below it.
      if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f) { maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f; }
      else { maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f; }
      // Both deltas are already zero here, so these are just the absolute current coordinates of
      // the hinted item.
      float xPos = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX), yPos = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
      // If the item lies past the limit, the scene moves 20 units per call toward the centre:
      // right-side items move left, left-side items move right, and the Y axis works the same way.
      if (xPos > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa) { if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f) { deltaMousePosX = -20.0f; } else { deltaMousePosX = 20.0f; } }
      if (yPos > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa) { if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f) { deltaMousePosY = -20.0f; } else { deltaMousePosY = 20.0f; } }
    }

    // Clamps the delta so the background centre stays within about ±1024 on X; e.g. with the
    // centre at 1010, a delta of 30 is cut to about 14.
    if (pozadinaCentarXOsa + deltaMousePosX > aspectRatio * 1152.0f / 2.0f) { deltaMousePosX = aspectRatio * 1152.0f / 2.0f - pozadinaCentarXOsa; }
    if (pozadinaCentarXOsa + deltaMousePosX < -aspectRatio * 1152.0f / 2.0f) { deltaMousePosX = -aspectRatio * 1152.0f / 2.0f - pozadinaCentarXOsa; }
    // On Y the centre is held within ±576.
    if (pozadinaCentarYOsa + deltaMousePosY > 576.0f) { deltaMousePosY = 576.0f - pozadinaCentarYOsa; }
    if (pozadinaCentarYOsa + deltaMousePosY < -576.0f) { deltaMousePosY = -576.0f - pozadinaCentarYOsa; }

    // The stored centre moves by the clamped delta, which keeps it within the bounds for the next
    // call.
    pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX; pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;

    // Items and point labels move by exactly the clamped delta the background used, so they stay
    // fixed relative to it.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) { aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX; aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY; aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX; aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY; }

    // Panning changes only positions; the scales set by the zoom methods are kept, and the circles
    // follow the items.
    pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
      krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
      prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
    }
  }
}
