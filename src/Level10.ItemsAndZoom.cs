/*
 * Sets up per-item data for this level and animates a 2× zoom of the scene in and out.
 * PreuzmiPocetnePozicijePredmeta fills parallel arrays, indexed by item number, with names, point
 * values and base coordinates, and derives from them the zoomed, current, point-display and star
 * coordinates plus each point display's travel time. The two animation methods advance one step
 * per call and write the scale and local position of the background, items, krugZaVaranje circles
 * and point displays from those arrays. Both share the timer timeOfAnimationZoomIn and neither
 * resets it, so it has to be zero when an animation starts, or that animation ends on its first
 * call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class Level10 : MonoBehaviour
{
    /// <summary>
    /// Must run before either animation, since both read the base and zoomed arrays it fills.
    /// Entries 0 to 59 are written one by one, while the loops below run to UKUPAN_BROJ_PREDMETA,
    /// so that count, the array lengths and this table have to agree.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    {
        // Each block sets one index across four parallel arrays: the display name, the points
        // awarded (100, 250 or 400 here) and the base X/Y, which the animations use as local
        // positions at scale 1.
        imenaSvihPredmeta[0] = "Umbrella";
        brojPoenaPredmeta[0] = 250;
        PREDMET_KOORDINATA_X[0] = -501.0f;
        PREDMET_KOORDINATA_Y[0] = -100.0f;

        imenaSvihPredmeta[1] = "Spear";
        brojPoenaPredmeta[1] = 400;
        PREDMET_KOORDINATA_X[1] = 441.0f;
        PREDMET_KOORDINATA_Y[1] = -115.0f;

        imenaSvihPredmeta[2] = "Crayon";
        brojPoenaPredmeta[2] = 250;
        PREDMET_KOORDINATA_X[2] = 27.0f;
        PREDMET_KOORDINATA_Y[2] = -194.0f;

        imenaSvihPredmeta[3] = "Bicycle Pump";
        brojPoenaPredmeta[3] = 250;
        PREDMET_KOORDINATA_X[3] = -879.0f;
        PREDMET_KOORDINATA_Y[3] = 387.0f;

        imenaSvihPredmeta[4] = "Feather";
        brojPoenaPredmeta[4] = 400;
        PREDMET_KOORDINATA_X[4] = -288.0f;
        PREDMET_KOORDINATA_Y[4] = -63.0f;

        imenaSvihPredmeta[5] = "Wooden Spoon";
        brojPoenaPredmeta[5] = 250;
        PREDMET_KOORDINATA_X[5] = 776.0f;
        PREDMET_KOORDINATA_Y[5] = -208.0f;

        imenaSvihPredmeta[6] = "Ladle";
        brojPoenaPredmeta[6] = 250;
        PREDMET_KOORDINATA_X[6] = -942.0f;
        PREDMET_KOORDINATA_Y[6] = 374.0f;

        imenaSvihPredmeta[7] = "Sword";
        brojPoenaPredmeta[7] = 400;
        PREDMET_KOORDINATA_X[7] = -677.0f;
        PREDMET_KOORDINATA_Y[7] = 395.0f;

        imenaSvihPredmeta[8] = "Screw";
        brojPoenaPredmeta[8] = 400;
        PREDMET_KOORDINATA_X[8] = -751.0f;
        PREDMET_KOORDINATA_Y[8] = 397.0f;

        imenaSvihPredmeta[9] = "Cat Statuette";
        brojPoenaPredmeta[9] = 250;
        PREDMET_KOORDINATA_X[9] = 770.0f;
        PREDMET_KOORDINATA_Y[9] = 55.0f;

        imenaSvihPredmeta[10] = "Dart";
        brojPoenaPredmeta[10] = 400;
        PREDMET_KOORDINATA_X[10] = -130.0f;
        PREDMET_KOORDINATA_Y[10] = 437.0f;

        imenaSvihPredmeta[11] = "Sailing Boat";
        brojPoenaPredmeta[11] = 250;
        PREDMET_KOORDINATA_X[11] = -938.0f;
        PREDMET_KOORDINATA_Y[11] = -279.0f;

        imenaSvihPredmeta[12] = "Tambourine";
        brojPoenaPredmeta[12] = 250;
        PREDMET_KOORDINATA_X[12] = -300.0f;
        PREDMET_KOORDINATA_Y[12] = 344.0f;

        imenaSvihPredmeta[13] = "Truck";
        brojPoenaPredmeta[13] = 250;
        PREDMET_KOORDINATA_X[13] = -592.0f;
        PREDMET_KOORDINATA_Y[13] = -59.0f;

        imenaSvihPredmeta[14] = "Eiffel Tower";
        brojPoenaPredmeta[14] = 400;
        PREDMET_KOORDINATA_X[14] = -487.0f;
        PREDMET_KOORDINATA_Y[14] = 405.0f;

        imenaSvihPredmeta[15] = "Seahorse";
        brojPoenaPredmeta[15] = 400;
        PREDMET_KOORDINATA_X[15] = 776.0f;
        PREDMET_KOORDINATA_Y[15] = 326.0f;

        imenaSvihPredmeta[16] = "Eagle";
        brojPoenaPredmeta[16] = 250;
        PREDMET_KOORDINATA_X[16] = -50.0f;
        PREDMET_KOORDINATA_Y[16] = 406.0f;

        imenaSvihPredmeta[17] = "Hat";
        brojPoenaPredmeta[17] = 250;
        PREDMET_KOORDINATA_X[17] = -964.0f;
        PREDMET_KOORDINATA_Y[17] = 151.0f;

        imenaSvihPredmeta[18] = "Dog Statuette";
        brojPoenaPredmeta[18] = 100;
        PREDMET_KOORDINATA_X[18] = 206.0f;
        PREDMET_KOORDINATA_Y[18] = 163.0f;

        imenaSvihPredmeta[19] = "Hand Fan";
        brojPoenaPredmeta[19] = 250;
        PREDMET_KOORDINATA_X[19] = 854.0f;
        PREDMET_KOORDINATA_Y[19] = 420.0f;

        imenaSvihPredmeta[20] = "Fir Tree";
        brojPoenaPredmeta[20] = 250;
        PREDMET_KOORDINATA_X[20] = 96.0f;
        PREDMET_KOORDINATA_Y[20] = -58.0f;

        imenaSvihPredmeta[21] = "Padlock";
        brojPoenaPredmeta[21] = 250;
        PREDMET_KOORDINATA_X[21] = -105.0f;
        PREDMET_KOORDINATA_Y[21] = 10.0f;

        imenaSvihPredmeta[22] = "Earring";
        brojPoenaPredmeta[22] = 250;
        PREDMET_KOORDINATA_X[22] = 360.0f;
        PREDMET_KOORDINATA_Y[22] = -32.0f;

        imenaSvihPredmeta[23] = "Microphone";
        brojPoenaPredmeta[23] = 250;
        PREDMET_KOORDINATA_X[23] = -286.0f;
        PREDMET_KOORDINATA_Y[23] = -281.0f;

        imenaSvihPredmeta[24] = "Key";
        brojPoenaPredmeta[24] = 400;
        PREDMET_KOORDINATA_X[24] = -423.0f;
        PREDMET_KOORDINATA_Y[24] = 304.0f;

        imenaSvihPredmeta[25] = "Wheel";
        brojPoenaPredmeta[25] = 250;
        PREDMET_KOORDINATA_X[25] = -839.0f;
        PREDMET_KOORDINATA_Y[25] = -54.0f;

        imenaSvihPredmeta[26] = "Candle";
        brojPoenaPredmeta[26] = 250;
        PREDMET_KOORDINATA_X[26] = 909.0f;
        PREDMET_KOORDINATA_Y[26] = -194.0f;

        imenaSvihPredmeta[27] = "Heart";
        brojPoenaPredmeta[27] = 250;
        PREDMET_KOORDINATA_X[27] = -674.0f;
        PREDMET_KOORDINATA_Y[27] = -221.0f;

        imenaSvihPredmeta[28] = "Baloon";
        brojPoenaPredmeta[28] = 250;
        PREDMET_KOORDINATA_X[28] = 977.0f;
        PREDMET_KOORDINATA_Y[28] = 426.0f;

        imenaSvihPredmeta[29] = "Elephant";
        brojPoenaPredmeta[29] = 250;
        PREDMET_KOORDINATA_X[29] = 622.0f;
        PREDMET_KOORDINATA_Y[29] = 330.0f;


        imenaSvihPredmeta[30] = "Cactus";
        brojPoenaPredmeta[30] = 250;
        PREDMET_KOORDINATA_X[30] = -1001.0f;
        PREDMET_KOORDINATA_Y[30] = 301.0f;

        imenaSvihPredmeta[31] = "Plane";
        brojPoenaPredmeta[31] = 250;
        PREDMET_KOORDINATA_X[31] = -52.0f;
        PREDMET_KOORDINATA_Y[31] = 518.0f;

        imenaSvihPredmeta[32] = "Owl";
        brojPoenaPredmeta[32] = 250;
        PREDMET_KOORDINATA_X[32] = 936.0f;
        PREDMET_KOORDINATA_Y[32] = 298.0f;

        imenaSvihPredmeta[33] = "Cup";
        brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] = -192.0f;
        PREDMET_KOORDINATA_Y[33] = -5.0f;

        imenaSvihPredmeta[34] = "Water Gun";
        brojPoenaPredmeta[34] = 250;
        PREDMET_KOORDINATA_X[34] = 231.0f;
        PREDMET_KOORDINATA_Y[34] = -54.0f;

        imenaSvihPredmeta[35] = "Seashell";
        brojPoenaPredmeta[35] = 400;
        PREDMET_KOORDINATA_X[35] = -576.0f;
        PREDMET_KOORDINATA_Y[35] = -296.0f;

        imenaSvihPredmeta[36] = "Banana";
        brojPoenaPredmeta[36] = 250;
        PREDMET_KOORDINATA_X[36] = 382.0f;
        PREDMET_KOORDINATA_Y[36] = 246.0f;

        imenaSvihPredmeta[37] = "Theatre Mask";
        brojPoenaPredmeta[37] = 100;
        PREDMET_KOORDINATA_X[37] = 613.0f;
        PREDMET_KOORDINATA_Y[37] = -300.0f;

        imenaSvihPredmeta[38] = "Moon";
        brojPoenaPredmeta[38] = 250;
        PREDMET_KOORDINATA_X[38] = 915.0f;
        PREDMET_KOORDINATA_Y[38] = -323.0f;

        imenaSvihPredmeta[39] = "Radio";
        brojPoenaPredmeta[39] = 250;
        PREDMET_KOORDINATA_X[39] = 521.0f;
        PREDMET_KOORDINATA_Y[39] = 431.0f;

        imenaSvihPredmeta[40] = "Frog";
        brojPoenaPredmeta[40] = 250;
        PREDMET_KOORDINATA_X[40] = 236.0f;
        PREDMET_KOORDINATA_Y[40] = 39.0f;

        imenaSvihPredmeta[41] = "Lighter";
        brojPoenaPredmeta[41] = 250;
        PREDMET_KOORDINATA_X[41] = -773.0f;
        PREDMET_KOORDINATA_Y[41] = 135.0f;

        imenaSvihPredmeta[42] = "Spring";
        brojPoenaPredmeta[42] = 250;
        PREDMET_KOORDINATA_X[42] = 693.0f;
        PREDMET_KOORDINATA_Y[42] = 435.0f;

        imenaSvihPredmeta[43] = "Horseshoe";
        brojPoenaPredmeta[43] = 400;
        PREDMET_KOORDINATA_X[43] = -557.0f;
        PREDMET_KOORDINATA_Y[43] = 445.0f;

        imenaSvihPredmeta[44] = "Plate";
        brojPoenaPredmeta[44] = 250;
        PREDMET_KOORDINATA_X[44] = -122.0f;
        PREDMET_KOORDINATA_Y[44] = 173.0f;

        imenaSvihPredmeta[45] = "Snail";
        brojPoenaPredmeta[45] = 250;
        PREDMET_KOORDINATA_X[45] = -388.0f;
        PREDMET_KOORDINATA_Y[45] = 205.0f;

        imenaSvihPredmeta[46] = "Hammer";
        brojPoenaPredmeta[46] = 250;
        PREDMET_KOORDINATA_X[46] = 300.0f;
        PREDMET_KOORDINATA_Y[46] = 420.0f;

        imenaSvihPredmeta[47] = "Spider";
        brojPoenaPredmeta[47] = 250;
        PREDMET_KOORDINATA_X[47] = -422.0f;
        PREDMET_KOORDINATA_Y[47] = -229.0f;

        imenaSvihPredmeta[48] = "Wrench Toy";
        brojPoenaPredmeta[48] = 250;
        PREDMET_KOORDINATA_X[48] = 682.0f;
        PREDMET_KOORDINATA_Y[48] = -135.0f;

        imenaSvihPredmeta[49] = "Scissors";
        brojPoenaPredmeta[49] = 250;
        PREDMET_KOORDINATA_X[49] = 28.0f;
        PREDMET_KOORDINATA_Y[49] = 192.0f;

        imenaSvihPredmeta[50] = "Clothes Button";
        brojPoenaPredmeta[50] = 250;
        PREDMET_KOORDINATA_X[50] = -425.0f;
        PREDMET_KOORDINATA_Y[50] = 37.0f;

        imenaSvihPredmeta[51] = "Lemon";
        brojPoenaPredmeta[51] = 250;
        PREDMET_KOORDINATA_X[51] = 506.0f;
        PREDMET_KOORDINATA_Y[51] = 38.0f;

        imenaSvihPredmeta[52] = "Brush";
        brojPoenaPredmeta[52] = 400;
        PREDMET_KOORDINATA_X[52] = 239.0f;
        PREDMET_KOORDINATA_Y[52] = 118.0f;

        imenaSvihPredmeta[53] = "Dragonfly";
        brojPoenaPredmeta[53] = 250;
        PREDMET_KOORDINATA_X[53] = -163.0f;
        PREDMET_KOORDINATA_Y[53] = 98.0f;

        imenaSvihPredmeta[54] = "Bell";
        brojPoenaPredmeta[54] = 400;
        PREDMET_KOORDINATA_X[54] = -720.0f;
        PREDMET_KOORDINATA_Y[54] = 185.0f;

        imenaSvihPredmeta[55] = "Screwdriver";
        brojPoenaPredmeta[55] = 400;
        PREDMET_KOORDINATA_X[55] = 435.0f;
        PREDMET_KOORDINATA_Y[55] = 121.0f;

        imenaSvihPredmeta[56] = "Dagger";
        brojPoenaPredmeta[56] = 400;
        PREDMET_KOORDINATA_X[56] = 266.0f;
        PREDMET_KOORDINATA_Y[56] = -293.0f;

        imenaSvihPredmeta[57] = "Monocular";
        brojPoenaPredmeta[57] = 250;
        PREDMET_KOORDINATA_X[57] = 767.0f;
        PREDMET_KOORDINATA_Y[57] = 500.0f;

        imenaSvihPredmeta[58] = "Pen";
        brojPoenaPredmeta[58] = 400;
        PREDMET_KOORDINATA_X[58] = 289.0f;
        PREDMET_KOORDINATA_Y[58] = -146.0f;

        imenaSvihPredmeta[59] = "Fork";
        brojPoenaPredmeta[59] = 250;
        PREDMET_KOORDINATA_X[59] = 296.0f;
        PREDMET_KOORDINATA_Y[59] = -217.0f;


        for (int i = 0;
            i < UKUPAN_BROJ_PREDMETA;
            i++)
        {
            // Every base Y is lowered by the value of UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR.
            // This runs before any derived array is filled, so the zoomed, current, point and star
            // coordinates all carry the same offset.
            PREDMET_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] - UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR;
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Zoomed coordinates are the base ones doubled, which is where an item lands when the
            // scene is scaled by 2 about the origin; for item 0, X -501 becomes -1002. The
            // zoom-out animation starts from these values.
            PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i];

            // Current positions start at the unzoomed base, so they match scale 1 before any
            // animation runs.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        ////////  ovde se resava pozicija texta

        TEXT_PREDMETA_KOORDINATA_X[0] = -810.0f;
        // Twelve text slots form a grid of four columns (X -810, -395, 20, 435, steps of 415) and
        // three rows (Y -450, -500, -550, steps of 50). Slot k sits in column k / 3 and row k % 3;
        // slot 3, for example, is at (-395, -450).
        TEXT_PREDMETA_KOORDINATA_Y[0] = -450.0f;

        TEXT_PREDMETA_KOORDINATA_X[1] = -810.0f;
        TEXT_PREDMETA_KOORDINATA_Y[1] = -500.0f;

        TEXT_PREDMETA_KOORDINATA_X[2] = -810.0f;
        TEXT_PREDMETA_KOORDINATA_Y[2] = -550.0f;

        TEXT_PREDMETA_KOORDINATA_X[3] = -395.0f;
        TEXT_PREDMETA_KOORDINATA_Y[3] = -450.0f;

        TEXT_PREDMETA_KOORDINATA_X[4] = -395.0f;
        TEXT_PREDMETA_KOORDINATA_Y[4] = -500.0f;

        TEXT_PREDMETA_KOORDINATA_X[5] = -395.0f;
        TEXT_PREDMETA_KOORDINATA_Y[5] = -550.0f;

        TEXT_PREDMETA_KOORDINATA_X[6] = 20.0f;
        TEXT_PREDMETA_KOORDINATA_Y[6] = -450.0f;

        TEXT_PREDMETA_KOORDINATA_X[7] = 20.0f;
        TEXT_PREDMETA_KOORDINATA_Y[7] = -500.0f;

        TEXT_PREDMETA_KOORDINATA_X[8] = 20.0f;
        TEXT_PREDMETA_KOORDINATA_Y[8] = -550.0f;

        TEXT_PREDMETA_KOORDINATA_X[9] = 435.0f;
        TEXT_PREDMETA_KOORDINATA_Y[9] = -450.0f;

        TEXT_PREDMETA_KOORDINATA_X[10] = 435.0f;
        TEXT_PREDMETA_KOORDINATA_Y[10] = -500.0f;

        TEXT_PREDMETA_KOORDINATA_X[11] = 435.0f;
        TEXT_PREDMETA_KOORDINATA_Y[11] = -550.0f;

        ////////// pozicija poena //////
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // A point display starts exactly on its item, including the Y offset applied above. It
            // gets its own base, zoomed and current copies so the animations can move it apart
            // from the item.
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];

            POEN_UVECAN_KOORDINATA_X[i] = 2 * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 2 * POEN_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }

        ////////// vreme pozicije poena //////

        for (int i = 0;
            i <
            UKUPAN_BROJ_PREDMETA;
            i++) // enter with the current position of text and determine the time animation takes
        {
            // Travel time is the straight-line distance from the point display to the fixed target
            // (-887, 491), the sums -900 + 13 and 460 + 31, divided by BRZINA_POMERANJA_POENA. A
            // point at (-587, 91) is 300 and 400 away on the axes, so 500 units, which at a speed
            // of 1000 gives 0.5.
            float rastojanjeXkoordinata = POEN_KOORDINATA_X[i] - (-900 + 13);
            float rastojanjeYkoordinata = POEN_KOORDINATA_Y[i] - (460.0f + 31);
            float rastojanjeIzmedjuDveTackeNaEkranu =
                Mathf.Sqrt(rastojanjeXkoordinata * rastojanjeXkoordinata +
                rastojanjeYkoordinata * rastojanjeYkoordinata);
            vremeAnimiranjaPoena[i] = rastojanjeIzmedjuDveTackeNaEkranu / BRZINA_POMERANJA_POENA;
        }


        ////// pozicije zvezdica //

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Each item owns MAX_BROJ_ZVEZDICA_PO_POENU consecutive star slots starting at
            // MAX_BROJ_ZVEZDICA_PO_POENU * i; with 5 per point, item 2 owns slots 10 to 14. Every
            // star starts on its point display, copying its base, zoomed and current positions.
            for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++)
            {
                ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X[i];
                ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y[i];

                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y[i];

                aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen[i];
                aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen[i];
            }
        }
    }


    /// <summary>
    /// Advances the zoom-in by one frame: the scale grows from 1 to 2 over 0.5 of accumulated
    /// Time.deltaTime, and every item, circle and point display is placed at the scale times its
    /// base position.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
    {
        ////////// pozadina //////////
        bool zavrsenaAnimacija = false;

        // The timer is shared with the zoom-out method and is not reset here; a leftover value of
        // 0.5 from an earlier animation ends this one on the first call.
        timeOfAnimationZoomIn += Time.deltaTime;

        // Clamping keeps a long frame from overshooting and marks this call as the last, so the
        // returned true comes with every element placed exactly at scale 2.
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            zavrsenaAnimacija = true;
        }

        // Linear ramp: at a timer of 0.25 the factor is 1 + 0.25 / 0.5 = 1.5, and at 0.5 it is 2.
        vrednostZumiranja =
            1 + 1 * (timeOfAnimationZoomIn / 0.5f);

        if (vrednostZumiranja > 2.0f)
        {
            vrednostZumiranja = 2.0f;
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Scaling about the origin. At factor 2 these equal the zoomed arrays, which is the
            // state the zoom-out method starts from. For item 0 at factor 1.5, X -501 becomes
            // -751.5.
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }

        // Only the background scale changes here; its position is left as it is, while the
        // zoom-out method also moves it.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        for (int i = 0; i <
                        UKUPAN_BROJ_PREDMETA; i++)
        {
            // namestiti lokaciju predmeta da se uveca
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],
                                                 aktuelnaPozicijaYPredmeta[i],
                                                0.0f);
            // Items, circles and point displays all take the same factor, so their sprites grow in
            // step with their positions; each circle is placed on its item.
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],
                                                aktuelnaPozicijaYPredmeta[i],
                                               0.0f);
            krugZaVaranje[i].transform.localScale =
                new Vector3(vrednostZumiranja, vrednostZumiranja, 1);


            // Point displays use their own current arrays, which here hold the same scaled values
            // as their items because the two start equal.
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i],
                                                0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        // True only on the call where the timer reached 0.5.
        return zavrsenaAnimacija;
    }


    /// <summary>
    /// Reverses the zoom over the same 0.5 window. The factor falls from 2 to 1 while positions are
    /// interpolated from the zoomed arrays back to base, and the background slides from its zoomed
    /// centre to its normal centre.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool zavrsenaAnimacija = false;

        // Background position for this frame; the zero start is always replaced below.
        float aktuelnaPozicijaXKutijice = 0.0f;
        float aktuelnaPozicijaYKutijice = 0.0f;

        // Same clamping as the zoom-in, so the final call returns true with a progress fraction of
        // exactly 1.
        timeOfAnimationZoomIn += Time.deltaTime;

        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            zavrsenaAnimacija = true;
        }

        // At a timer of 0.25 the factor is 2 - 0.5 = 1.5; the guard below keeps it from dropping
        // under 1.
        vrednostZumiranja =
            2 - 1 * (timeOfAnimationZoomIn / 0.5f);

        if (vrednostZumiranja < 1)
        {
            vrednostZumiranja = 1;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Linear interpolation from zoomed to base with the fraction timer / 0.5. Because
            // zoomed is twice base, this equals the factor times base: for item 0 at fraction 0.5,
            // -1002 + (-501 + 1002) * 0.5 = -751.5, matching 1.5 × -501.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] +
                                          (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) *
                                          (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] +
                                          (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) *
                                          (timeOfAnimationZoomIn / 0.5f);

            // Point displays are interpolated the same way from their own zoomed arrays, so they
            // stay on their items throughout.
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] +
                                       (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) *
                                       (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] +
                                       (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) *
                                       (timeOfAnimationZoomIn / 0.5f);
        }

        // The background centre moves by the same fraction from pozadinaCentarXOsaUvecan /
        // pozadinaCentarYOsaUvecan to pozadinaCentarXOsa / pozadinaCentarYOsa. The zoom-in never
        // writes this position.
        aktuelnaPozicijaXKutijice = pozadinaCentarXOsaUvecan +
                                    (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) *
                                    (timeOfAnimationZoomIn / 0.5f);
        aktuelnaPozicijaYKutijice = pozadinaCentarYOsaUvecan +
                                    (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) *
                                    (timeOfAnimationZoomIn / 0.5f);

        // On the last call every position is set straight to its base value, so the end state does
        // not depend on float rounding in the interpolation.
        if (zavrsenaAnimacija == true)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];

                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }

            aktuelnaPozicijaXKutijice = pozadinaCentarXOsa;
            aktuelnaPozicijaYKutijice = pozadinaCentarYOsa;
        }

        // Scale and position are both written on each call, so the background ends at scale 1 on
        // its normal centre.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        pozadina.transform.localPosition = new Vector3(aktuelnaPozicijaXKutijice, aktuelnaPozicijaYKutijice, 0.0f);

        for (int i = 0; i <
                        UKUPAN_BROJ_PREDMETA; i++)
        {
            // namestiti lokaciju predmeta da se uveca
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],
                aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);


            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i],
                                                0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            // Circles follow the item positions and scale, as in the zoom-in.
            krugZaVaranje[i].transform.localPosition =
                new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        // True from the call that reached 0.5 onward; further calls clamp again and repeat the
        // final frame.
        return zavrsenaAnimacija;
    }
}
