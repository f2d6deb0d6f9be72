/*
 * Builds the level's fixed item layout (name, point value and base position for each item), then
 * derives from it the zoomed positions, score-popup positions, star positions and popup travel
 * times. Three per-frame routines then move everything: one scales the scene up from MIN_ZUMIRANJE
 * to MAX_ZUMIRANJE, one brings it back to base scale and positions, and one pans it by mouse drag
 * inside fixed bounds. The shared aktuelnaPozicija* arrays hold the current item and popup
 * positions; every routine writes them and then copies them into the transforms of the items,
 * their krugZaVaranje circles and their prikazPoena popups. PreuzmiPocetnePozicijePredmeta must
 * run before any of the others, because they read the base and zoomed arrays it fills. Both zoom
 * routines advance the same timeOfAnimationZoomIn field.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level13 : MonoBehaviour
{
    /// <summary>
    /// Fills the layout tables and every array derived from them. The table below writes indices 0
    /// to 59, while the loops run to UKUPAN_BROJ_PREDMETA, so any entry past 59 keeps its default
    /// values.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    {

        // Each item uses the same index in four parallel arrays: its name, its points (100, 250 or
        // 500 here), and the base x/y that the zoom-out routine returns to.
        imenaSvihPredmeta[0] = "Sword";
        brojPoenaPredmeta[0] = 250;
        PREDMET_KOORDINATA_X[0] = -476;
        PREDMET_KOORDINATA_Y[0] = 76;

        imenaSvihPredmeta[1] = "Chopsticks";
        brojPoenaPredmeta[1] = 250;
        PREDMET_KOORDINATA_X[1] = -71;
        PREDMET_KOORDINATA_Y[1] = -97;

        imenaSvihPredmeta[2] = "Dolphins";
        brojPoenaPredmeta[2] = 250;
        PREDMET_KOORDINATA_X[2] = -921;
        PREDMET_KOORDINATA_Y[2] = 170;

        imenaSvihPredmeta[3] = "Trumpet";
        brojPoenaPredmeta[3] = 500;
        PREDMET_KOORDINATA_X[3] = 838;
        PREDMET_KOORDINATA_Y[3] = 86;

        imenaSvihPredmeta[4] = "Dragon";
        brojPoenaPredmeta[4] = 500;
        PREDMET_KOORDINATA_X[4] = -286;
        PREDMET_KOORDINATA_Y[4] = 39;

        imenaSvihPredmeta[5] = "Torch";
        brojPoenaPredmeta[5] = 100;
        PREDMET_KOORDINATA_X[5] = -605;
        PREDMET_KOORDINATA_Y[5] = 39;

        imenaSvihPredmeta[6] = "Horse";
        brojPoenaPredmeta[6] = 100;
        PREDMET_KOORDINATA_X[6] = 910;
        PREDMET_KOORDINATA_Y[6] = -311;

        imenaSvihPredmeta[7] = "Wooden Men Figure";
        brojPoenaPredmeta[7] = 500;
        PREDMET_KOORDINATA_X[7] = -239;
        PREDMET_KOORDINATA_Y[7] = 299;

        imenaSvihPredmeta[8] = "Guitar";
        brojPoenaPredmeta[8] = 250;
        PREDMET_KOORDINATA_X[8] = 311;
        PREDMET_KOORDINATA_Y[8] = -7;

        imenaSvihPredmeta[9] = "Taj Mahal";
        brojPoenaPredmeta[9] = 250;
        PREDMET_KOORDINATA_X[9] = -616;
        PREDMET_KOORDINATA_Y[9] = -295;

        imenaSvihPredmeta[10] = "Phone";
        brojPoenaPredmeta[10] = 100;
        PREDMET_KOORDINATA_X[10] = 380;
        PREDMET_KOORDINATA_Y[10] = -78;

        imenaSvihPredmeta[11] = "Suitcase";
        brojPoenaPredmeta[11] = 100;
        PREDMET_KOORDINATA_X[11] = 505;
        PREDMET_KOORDINATA_Y[11] = -212;

        imenaSvihPredmeta[12] = "Clothes Button";
        brojPoenaPredmeta[12] = 250;
        PREDMET_KOORDINATA_X[12] = -117;
        PREDMET_KOORDINATA_Y[12] = 300;

        imenaSvihPredmeta[13] = "Seastar";
        brojPoenaPredmeta[13] = 500;
        PREDMET_KOORDINATA_X[13] = 677;
        PREDMET_KOORDINATA_Y[13] = 195;

        imenaSvihPredmeta[14] = "Grapes";
        brojPoenaPredmeta[14] = 250;
        PREDMET_KOORDINATA_X[14] = 282;
        PREDMET_KOORDINATA_Y[14] = 152;

        imenaSvihPredmeta[15] = "Clock";
        brojPoenaPredmeta[15] = 250;
        PREDMET_KOORDINATA_X[15] = 488;
        PREDMET_KOORDINATA_Y[15] = -77;

        imenaSvihPredmeta[16] = "Castle";
        brojPoenaPredmeta[16] = 250;
        PREDMET_KOORDINATA_X[16] = 963;
        PREDMET_KOORDINATA_Y[16] = 516;

        imenaSvihPredmeta[17] = "Parsley";
        brojPoenaPredmeta[17] = 250;
        PREDMET_KOORDINATA_X[17] = 679;
        PREDMET_KOORDINATA_Y[17] = 85;

        imenaSvihPredmeta[18] = "Antenna";
        brojPoenaPredmeta[18] = 500;
        PREDMET_KOORDINATA_X[18] = -709;
        PREDMET_KOORDINATA_Y[18] = -211;

        imenaSvihPredmeta[19] = "Umbrella";
        brojPoenaPredmeta[19] = 250;
        PREDMET_KOORDINATA_X[19] = 402;
        PREDMET_KOORDINATA_Y[19] = 123;

        imenaSvihPredmeta[20] = "Kangaroo";
        brojPoenaPredmeta[20] = 250;
        PREDMET_KOORDINATA_X[20] = 253;
        PREDMET_KOORDINATA_Y[20] = -182;

        imenaSvihPredmeta[21] = "Horseshoe";
        brojPoenaPredmeta[21] = 250;
        PREDMET_KOORDINATA_X[21] = -929;
        PREDMET_KOORDINATA_Y[21] = 389;

        imenaSvihPredmeta[22] = "Razor";
        brojPoenaPredmeta[22] = 250;
        PREDMET_KOORDINATA_X[22] = -537;
        PREDMET_KOORDINATA_Y[22] = -246;

        imenaSvihPredmeta[23] = "Photo Frame";
        brojPoenaPredmeta[23] = 500;
        PREDMET_KOORDINATA_X[23] = 977;
        PREDMET_KOORDINATA_Y[23] = -33;

        imenaSvihPredmeta[24] = "Mask";
        brojPoenaPredmeta[24] = 250;
        PREDMET_KOORDINATA_X[24] = -472;
        PREDMET_KOORDINATA_Y[24] = 314;

        imenaSvihPredmeta[25] = "Pineapple";
        brojPoenaPredmeta[25] = 250;
        PREDMET_KOORDINATA_X[25] = 41;
        PREDMET_KOORDINATA_Y[25] = 116;

        imenaSvihPredmeta[26] = "Key";
        brojPoenaPredmeta[26] = 500;
        PREDMET_KOORDINATA_X[26] = 386;
        PREDMET_KOORDINATA_Y[26] = 524;

        imenaSvihPredmeta[27] = "Winter Cap";
        brojPoenaPredmeta[27] = 250;
        PREDMET_KOORDINATA_X[27] = 392;
        PREDMET_KOORDINATA_Y[27] = 320;

        imenaSvihPredmeta[28] = "Bulb";
        brojPoenaPredmeta[28] = 250;
        PREDMET_KOORDINATA_X[28] = -537;
        PREDMET_KOORDINATA_Y[28] = 31;

        imenaSvihPredmeta[29] = "Pillow";
        brojPoenaPredmeta[29] = 250;
        PREDMET_KOORDINATA_X[29] = -284;
        PREDMET_KOORDINATA_Y[29] = -133;

        imenaSvihPredmeta[30] = "Owl";
        brojPoenaPredmeta[30] = 250;
        PREDMET_KOORDINATA_X[30] = -308;
        PREDMET_KOORDINATA_Y[30] = -299;

        imenaSvihPredmeta[31] = "Shaving Brush";
        brojPoenaPredmeta[31] = 250;
        PREDMET_KOORDINATA_X[31] = -460;
        PREDMET_KOORDINATA_Y[31] = -245;

        imenaSvihPredmeta[32] = "Boot";
        brojPoenaPredmeta[32] = 250;
        PREDMET_KOORDINATA_X[32] = -410;
        PREDMET_KOORDINATA_Y[32] = -278;

        imenaSvihPredmeta[33] = "Domino";
        brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] = 382;
        PREDMET_KOORDINATA_Y[33] = -258;

        imenaSvihPredmeta[34] = "Hand Fan";
        brojPoenaPredmeta[34] = 250;
        PREDMET_KOORDINATA_X[34] = -612;
        PREDMET_KOORDINATA_Y[34] = 417;

        imenaSvihPredmeta[35] = "Playing Card";
        brojPoenaPredmeta[35] = 250;
        PREDMET_KOORDINATA_X[35] = 896;
        PREDMET_KOORDINATA_Y[35] = 145;

        imenaSvihPredmeta[36] = "Raccoon";
        brojPoenaPredmeta[36] = 250;
        PREDMET_KOORDINATA_X[36] = -730;
        PREDMET_KOORDINATA_Y[36] = 216;

        imenaSvihPredmeta[37] = "Screw";
        brojPoenaPredmeta[37] = 250;
        PREDMET_KOORDINATA_X[37] = 761;
        PREDMET_KOORDINATA_Y[37] = -231;

        imenaSvihPredmeta[38] = "Snail";
        brojPoenaPredmeta[38] = 250;
        PREDMET_KOORDINATA_X[38] = 141;
        PREDMET_KOORDINATA_Y[38] = 520;

        imenaSvihPredmeta[39] = "Medieval Helmet";
        brojPoenaPredmeta[39] = 250;
        PREDMET_KOORDINATA_X[39] = -744;
        PREDMET_KOORDINATA_Y[39] = 369;

        imenaSvihPredmeta[40] = "Chinese Letter";
        brojPoenaPredmeta[40] = 250;
        PREDMET_KOORDINATA_X[40] = -537;
        PREDMET_KOORDINATA_Y[40] = 309;

        imenaSvihPredmeta[41] = "Artist Palette";
        brojPoenaPredmeta[41] = 250;
        PREDMET_KOORDINATA_X[41] = -114;
        PREDMET_KOORDINATA_Y[41] = 498;

        imenaSvihPredmeta[42] = "Onion";
        brojPoenaPredmeta[42] = 250;
        PREDMET_KOORDINATA_X[42] = 79;
        PREDMET_KOORDINATA_Y[42] = -282;

        imenaSvihPredmeta[43] = "Hen";
        brojPoenaPredmeta[43] = 250;
        PREDMET_KOORDINATA_X[43] = 145;
        PREDMET_KOORDINATA_Y[43] = -132;

        imenaSvihPredmeta[44] = "Compass";
        brojPoenaPredmeta[44] = 250;
        PREDMET_KOORDINATA_X[44] = 632;
        PREDMET_KOORDINATA_Y[44] = -254;

        imenaSvihPredmeta[45] = "Bread";
        brojPoenaPredmeta[45] = 250;
        PREDMET_KOORDINATA_X[45] = 158;
        PREDMET_KOORDINATA_Y[45] = 383;

        imenaSvihPredmeta[46] = "Seashell";
        brojPoenaPredmeta[46] = 250;
        PREDMET_KOORDINATA_X[46] = -616;
        PREDMET_KOORDINATA_Y[46] = 311;

        imenaSvihPredmeta[47] = "Clock Mechanism";
        brojPoenaPredmeta[47] = 250;
        PREDMET_KOORDINATA_X[47] = 73;
        PREDMET_KOORDINATA_Y[47] = 297;

        imenaSvihPredmeta[48] = "Cat";
        brojPoenaPredmeta[48] = 250;
        PREDMET_KOORDINATA_X[48] = -780;
        PREDMET_KOORDINATA_Y[48] = -328;

        imenaSvihPredmeta[49] = "Donut";
        brojPoenaPredmeta[49] = 250;
        PREDMET_KOORDINATA_X[49] = -192;
        PREDMET_KOORDINATA_Y[49] = -131;

        imenaSvihPredmeta[50] = "Sheriff's Badge";
        brojPoenaPredmeta[50] = 500;
        PREDMET_KOORDINATA_X[50] = -197;
        PREDMET_KOORDINATA_Y[50] = 121;

        imenaSvihPredmeta[51] = "Pipe";
        brojPoenaPredmeta[51] = 250;
        PREDMET_KOORDINATA_X[51] = 595;
        PREDMET_KOORDINATA_Y[51] = -54;

        imenaSvihPredmeta[52] = "Padlock";
        brojPoenaPredmeta[52] = 250;
        PREDMET_KOORDINATA_X[52] = -371;
        PREDMET_KOORDINATA_Y[52] = 525;

        imenaSvihPredmeta[53] = "Lighter";
        brojPoenaPredmeta[53] = 250;
        PREDMET_KOORDINATA_X[53] = 982;
        PREDMET_KOORDINATA_Y[53] = -233;

        imenaSvihPredmeta[54] = "Cake";
        brojPoenaPredmeta[54] = 250;
        PREDMET_KOORDINATA_X[54] = 522;
        PREDMET_KOORDINATA_Y[54] = -314;

        imenaSvihPredmeta[55] = "Sunglasses";
        brojPoenaPredmeta[55] = 250;
        PREDMET_KOORDINATA_X[55] = 900;
        PREDMET_KOORDINATA_Y[55] = 254;

        imenaSvihPredmeta[56] = "Gourd";
        brojPoenaPredmeta[56] = 250;
        PREDMET_KOORDINATA_X[56] = 712;
        PREDMET_KOORDINATA_Y[56] = -38;

        imenaSvihPredmeta[57] = "Pepper";
        brojPoenaPredmeta[57] = 250;
        PREDMET_KOORDINATA_X[57] = 641;
        PREDMET_KOORDINATA_Y[57] = -136;

        imenaSvihPredmeta[58] = "Earring";
        brojPoenaPredmeta[58] = 250;
        PREDMET_KOORDINATA_X[58] = 436;
        PREDMET_KOORDINATA_Y[58] = 182;

        imenaSvihPredmeta[59] = "Golf Club";
        brojPoenaPredmeta[59] = 500;
        PREDMET_KOORDINATA_X[59] = 153;
        PREDMET_KOORDINATA_Y[59] = 230;

        // Zoomed coordinates are the base ones multiplied by MAX_ZUMIRANJE, so zooming scales
        // about the local origin. For example, with MAX_ZUMIRANJE 2, item 0 at (-476, 76) gets
        // (-952, 152). Current positions start at base.
        for(int a = 0; a < UKUPAN_BROJ_PREDMETA; a++)
        {
            PREDMET_UVECAN_KOORDINATA_X[a] = MAX_ZUMIRANJE * PREDMET_KOORDINATA_X[a];
            PREDMET_UVECAN_KOORDINATA_Y[a] = MAX_ZUMIRANJE * PREDMET_KOORDINATA_Y[a];
            aktuelnaPozicijaXPredmeta[a] = PREDMET_KOORDINATA_X[a];
            aktuelnaPozicijaYPredmeta[a] = PREDMET_KOORDINATA_Y[a];
        }

        // The 12 text slots form a grid of 4 columns (x = -810, -395, 20, 435, each 415 apart) by
        // 3 rows (y = -450, -500, -550, each 50 apart). Slot k sits in column k / 3 and row k % 3.
        TEXT_PREDMETA_KOORDINATA_X[0] = -810;
        TEXT_PREDMETA_KOORDINATA_Y[0] = -450;

        TEXT_PREDMETA_KOORDINATA_X[1] = -810;
        TEXT_PREDMETA_KOORDINATA_Y[1] = -500;

        TEXT_PREDMETA_KOORDINATA_X[2] = -810;
        TEXT_PREDMETA_KOORDINATA_Y[2] = -550;

        TEXT_PREDMETA_KOORDINATA_X[3] = -395;
        TEXT_PREDMETA_KOORDINATA_Y[3] = -450;

        TEXT_PREDMETA_KOORDINATA_X[4] = -395;
        TEXT_PREDMETA_KOORDINATA_Y[4] = -500;

        TEXT_PREDMETA_KOORDINATA_X[5] = -395;
        TEXT_PREDMETA_KOORDINATA_Y[5] = -550;

        TEXT_PREDMETA_KOORDINATA_X[6] = 20;
        TEXT_PREDMETA_KOORDINATA_Y[6] = -450;

        TEXT_PREDMETA_KOORDINATA_X[7] = 20;
        TEXT_PREDMETA_KOORDINATA_Y[7] = -500;

        TEXT_PREDMETA_KOORDINATA_X[8] = 20;
        TEXT_PREDMETA_KOORDINATA_Y[8] = -550;

        TEXT_PREDMETA_KOORDINATA_X[9] = 435;
        TEXT_PREDMETA_KOORDINATA_Y[9] = -450;

        TEXT_PREDMETA_KOORDINATA_X[10] = 435;
        TEXT_PREDMETA_KOORDINATA_Y[10] = -500;

        TEXT_PREDMETA_KOORDINATA_X[11] = 435;
        TEXT_PREDMETA_KOORDINATA_Y[11] = -550;

        // Each point popup starts on its item, so its base, zoomed and current coordinates match
        // the item's values computed above.
        for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++)
        {
            POEN_KOORDINATA_X[a] = PREDMET_KOORDINATA_X[a];
            POEN_KOORDINATA_Y[a] = PREDMET_KOORDINATA_Y[a];

            POEN_UVECAN_KOORDINATA_X[a] = MAX_ZUMIRANJE * POEN_KOORDINATA_X[a];
            POEN_UVECAN_KOORDINATA_Y[a] = MAX_ZUMIRANJE * POEN_KOORDINATA_Y[a];

            aktuelnaPozicijaXPoen[a] = POEN_KOORDINATA_X[a];
            aktuelnaPozicijaYPoen[a] = POEN_KOORDINATA_Y[a];
        }

        for(int a = 0; a < UKUPAN_BROJ_PREDMETA; a++)
        {
            // The travel time is the straight-line distance from the popup to the score position
            // divided by BRZINA_POMERANJA_POENA. For example, if the score sat at the origin, item
            // 0's distance would be sqrt(476² + 76²) ≈ 482, giving a time of 482 /
            // BRZINA_POMERANJA_POENA.
            float rastojanjeXkoordinata = POEN_KOORDINATA_X[a] - SCORE_KOORDINATA_X;
            float rastojanjeYkoordinata = POEN_KOORDINATA_Y[a] - SCORE_KOORDINATA_Y;
            float rastojanjeIzmedjuDveTackeNaEkranu = Mathf.Sqrt(rastojanjeXkoordinata * rastojanjeXkoordinata
                    + rastojanjeYkoordinata * rastojanjeYkoordinata);

            vremeAnimiranjaPoena[a] = rastojanjeIzmedjuDveTackeNaEkranu / BRZINA_POMERANJA_POENA;
        }

        for(int a = 0; a < UKUPAN_BROJ_PREDMETA; a++)
        {
            for(int b = 0; b < MAX_BROJ_ZVEZDICA_PO_POENU; b++)
            {
                // The star arrays are flattened into blocks of MAX_BROJ_ZVEZDICA_PO_POENU per
                // popup, at index MAX_BROJ_ZVEZDICA_PO_POENU * a + b. With 5 stars per popup, star
                // 3 of popup 2 is at index 13. Every star in a block starts at its popup's base,
                // zoomed and current position.
                ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * a + b] = POEN_KOORDINATA_X[a];
                ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * a + b] = POEN_KOORDINATA_Y[a];

                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * a + b] = POEN_UVECAN_KOORDINATA_X[a];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * a + b] = POEN_UVECAN_KOORDINATA_Y[a];

                aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * a + b] = aktuelnaPozicijaXPoen[a];
                aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * a + b] = aktuelnaPozicijaYPoen[a];
            }
        }
    }

    /// <summary>
    /// Called once per frame, this scales from MIN_ZUMIRANJE up to MAX_ZUMIRANJE
    /// over UKUPNO_VREME_ANIMACIJE_ZOOM_IN seconds, and returns true on the frame it
    /// reaches the end. timeOfAnimationZoomIn must be reset before it starts.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
    {
        bool zoomSeZavrsio = false;

        // The timer is only ever increased here. If the method is called again without a reset,
        // deltaTime pushes the timer past the limit again, so with positive deltaTime it keeps
        // returning true on each later call.
        timeOfAnimationZoomIn += Time.deltaTime;

        // Clamping the timer makes the final frame land exactly on MAX_ZUMIRANJE instead of
        // overshooting it. A timer that lands exactly on the limit does not count as finished
        // until the next call.
        if (timeOfAnimationZoomIn > UKUPNO_VREME_ANIMACIJE_ZOOM_IN)
        {
            timeOfAnimationZoomIn = UKUPNO_VREME_ANIMACIJE_ZOOM_IN;
            zoomSeZavrsio = true;
        }

        // The scale rises linearly with elapsed time. For example, with MIN 1, MAX 2 and a
        // duration of 0.5 s, at 0.25 s the scale is 1 + 1 * 0.5 = 1.5.
        vrednostZumiranja = MIN_ZUMIRANJE + (MAX_ZUMIRANJE - MIN_ZUMIRANJE) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);

        if (vrednostZumiranja > MAX_ZUMIRANJE)
        {
            vrednostZumiranja = MAX_ZUMIRANJE;
        }

        // Current positions are recomputed from base each frame, not accumulated, so a lost frame
        // does not drift. At scale 1.5, item 0 sits at (-714, 114).
        for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++)
        {
            aktuelnaPozicijaXPredmeta[a] = vrednostZumiranja * PREDMET_KOORDINATA_X[a];
            aktuelnaPozicijaYPredmeta[a] = vrednostZumiranja * PREDMET_KOORDINATA_Y[a];

            aktuelnaPozicijaXPoen[a] = vrednostZumiranja * POEN_KOORDINATA_X[a];
            aktuelnaPozicijaYPoen[a] = vrednostZumiranja * POEN_KOORDINATA_Y[a];
        }

        // Only the background's scale changes here; its position is left as it was, so it also
        // grows about its own local origin.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++)
        {
            predmeti[a].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[a], aktuelnaPozicijaYPredmeta[a], 0);
            predmeti[a].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            // The krugZaVaranje circle copies its item's position and scale so the two stay on top
            // of each other.
            krugZaVaranje[a].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[a], aktuelnaPozicijaYPredmeta[a], 0);
            krugZaVaranje[a].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            prikazPoena[a].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[a], aktuelnaPozicijaYPoen[a], 0);
            prikazPoena[a].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        return zoomSeZavrsio;
    }

    /// <summary>
    /// Runs once per frame to undo the zoom. It moves the scale linearly from MAX_ZUMIRANJE to
    /// MIN_ZUMIRANJE and moves items, popups and background from their zoomed positions back to
    /// base. It returns true once the duration has elapsed.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool zoomIsOver = false;

        float trenutniCentarXOsa = 0;
        float trenutniCentarYOsa = 0;

        // This reuses the zoom-in timer, so timeOfAnimationZoomIn must be set back to zero before
        // this animation starts. Otherwise the timer begins at the limit and the first frame ends
        // the animation.
        timeOfAnimationZoomIn += Time.deltaTime;

        if (timeOfAnimationZoomIn > UKUPNO_VREME_ANIMACIJE_ZOOM_IN)
        {
            timeOfAnimationZoomIn = UKUPNO_VREME_ANIMACIJE_ZOOM_IN;
            zoomIsOver = true;
        }

        // With MIN 1, MAX 2 and half the duration gone, the scale is 2 - 1 * 0.5 = 1.5.
        vrednostZumiranja = MAX_ZUMIRANJE - (MAX_ZUMIRANJE - MIN_ZUMIRANJE) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);

        if (vrednostZumiranja < MIN_ZUMIRANJE)
        {
            vrednostZumiranja = MIN_ZUMIRANJE;
        }

        for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++)
        {
            // Positions are interpolated from the stored zoomed coordinates (MAX_ZUMIRANJE ×
            // base), not from wherever panning left them. Item 0 with MAX 2 at the halfway point
            // is at -952 + (-476 + 952) * 0.5 = -714.
            aktuelnaPozicijaXPredmeta[a] = PREDMET_UVECAN_KOORDINATA_X[a] + (PREDMET_KOORDINATA_X[a] - PREDMET_UVECAN_KOORDINATA_X[a]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            aktuelnaPozicijaYPredmeta[a] = PREDMET_UVECAN_KOORDINATA_Y[a] + (PREDMET_KOORDINATA_Y[a] - PREDMET_UVECAN_KOORDINATA_Y[a]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);

            aktuelnaPozicijaXPoen[a] = POEN_UVECAN_KOORDINATA_X[a] + (POEN_KOORDINATA_X[a] - POEN_UVECAN_KOORDINATA_X[a]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            aktuelnaPozicijaYPoen[a] = POEN_UVECAN_KOORDINATA_Y[a] + (POEN_KOORDINATA_Y[a] - POEN_UVECAN_KOORDINATA_Y[a]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        }

        // The background center is interpolated the same way, from pozadinaCentar*Uvecan to
        // pozadinaCentar*.
        trenutniCentarXOsa = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        trenutniCentarYOsa = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);

        // On the final frame the exact base values are written, so the ratio's rounding cannot
        // leave items slightly off their resting positions.
        if (zoomIsOver)
        {
            for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++)
            {
                aktuelnaPozicijaXPredmeta[a] = PREDMET_KOORDINATA_X[a];
                aktuelnaPozicijaYPredmeta[a] = PREDMET_KOORDINATA_Y[a];

                aktuelnaPozicijaXPoen[a] = POEN_KOORDINATA_X[a];
                aktuelnaPozicijaYPoen[a] = POEN_KOORDINATA_Y[a];
            }

            trenutniCentarXOsa = pozadinaCentarXOsa;
            trenutniCentarYOsa = pozadinaCentarYOsa;
        }

        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        pozadina.transform.localPosition = new Vector3(trenutniCentarXOsa, trenutniCentarYOsa, 0);

        for(int a = 0; a < UKUPAN_BROJ_PREDMETA; a++)
        {
            predmeti[a].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[a], aktuelnaPozicijaYPredmeta[a], 0);
            predmeti[a].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            prikazPoena[a].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[a], aktuelnaPozicijaYPoen[a], 0);
            prikazPoena[a].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            krugZaVaranje[a].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[a], aktuelnaPozicijaYPredmeta[a], 0);
            krugZaVaranje[a].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        return zoomIsOver;
    }

    /// <summary>
    /// Pans the scene each frame by the mouse movement in world space. It clamps the background
    /// center to fixed bounds and shifts every item and popup by the same clamped amount, so they
    /// stay aligned with the background. Scale is not touched.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {
        // While the button is held, the old value is last frame's position, so the delta is this
        // frame's drag. The first held frame uses the position recorded while the button was up,
        // so it does not jump.
        if(Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

            Vector3 kursor = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            mousePosX = kursor.x;
            mousePosY = kursor.y;
        }
        else
        {
            // With the button up, old and new are made equal, so the delta below comes out as zero
            // and the scene stays still.
            Vector3 kursor = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            mousePosX = kursor.x;
            mousePosY = kursor.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        if (mousePosY > -384f) //ovde sam i scroll u menu onemogucio na osnovu toga da li kursor ide preko score panela,
                // zato sto, iako sam pri startu level-a stavio da je deltaMouse 0, 0 do prvog momenta, td
                // se vraca deltaMouse poslednjeg kadra kada se animacija priblizavanja zavrsi, tu svejedno desi
                // animacija da se scene pomeri za onoliko koliko je mis pomeren poslednjeg kadra
        {
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }
        else
        {
            // At or below y = -384 the old position is reset to the current one, so both deltas
            // come out as zero.
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }

        // The code derives two bounds from 1152: aspectRatio * 1152 / 2 = 16 / 9 * 576 = 1024 is
        // used as the X bound, and 1152 / 2 = 576 as the Y bound.
        float aspectRatio = 16f / 9;

        if (hintUToku)
        {
            // While a hint is running, the user's drag is dropped. The scene only moves to bring
            // the hinted item inside a margin.
            deltaMousePosX = 0;
            deltaMousePosY = 0;

            // The X limit is 1024 - 150 = 874. The Y limit is 576 - 150 = 426 when the item is
            // above center, and 576 - 342 = 234 when it is at or below center.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = aspectRatio * 1152f / 2 - 150;

            if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 1152f / 2 - 150;
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 1152f / 2 - 342;
            }

            // Since the deltas were just zeroed, these distances are the absolute current
            // coordinates of the hinted item.
            float aktuelnoRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float aktuelnoRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

            // When the item lies outside the limit, the scene moves 20 units per frame toward
            // center. For example, an item at x = 900 (> 874) moves to 880, then 860, after which
            // no more nudging happens.
            if (aktuelnoRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                {
                    deltaMousePosX = -20;
                }
                else
                {
                    deltaMousePosX = 20;
                }
            }

            if (aktuelnoRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                {
                    deltaMousePosY = -20;
                }
                else
                {
                    deltaMousePosY = 20;
                }
            }
        }


        // Each delta is cut so the background center lands exactly on the edge: X stays within
        // ±1024 and Y within ±576. For example, a center x of 1010 with a delta of 30 would give
        // 1040, so the delta becomes 14. These clamps also limit the hint nudges.
        if (pozadinaCentarXOsa + deltaMousePosX > aspectRatio * 1152f / 2)
        {
            deltaMousePosX = aspectRatio * 1152f / 2 - pozadinaCentarXOsa;
        }

        if (pozadinaCentarXOsa + deltaMousePosX < -(aspectRatio * 1152f / 2))
        {
            deltaMousePosX = -(aspectRatio * 1152f / 2) - pozadinaCentarXOsa;
        }

        if (pozadinaCentarYOsa + deltaMousePosY > 1152f / 2)
        {
            deltaMousePosY = 1152f / 2 - pozadinaCentarYOsa;
        }

        if (pozadinaCentarYOsa + deltaMousePosY < -(1152f / 2))
        {
            deltaMousePosY = -(1152f / 2) - pozadinaCentarYOsa;
        }

        // The background center is updated only after the deltas are clamped.
        pozadinaCentarXOsa += deltaMousePosX;
        pozadinaCentarYOsa += deltaMousePosY;

        for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++)
        {
            // Items and popups move by the same clamped delta, which keeps them fixed relative to
            // the background.
            aktuelnaPozicijaXPredmeta[a] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[a] += deltaMousePosY;

            aktuelnaPozicijaXPoen[a] += deltaMousePosX;
            aktuelnaPozicijaYPoen[a] += deltaMousePosY;
        }

        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, IZMEDJU_POZADINE_PREDMETA_Z);

        // Only positions are written here; the scales set by the zoom routines are left as they
        // are.
        for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++)
        {
            predmeti[a].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[a], aktuelnaPozicijaYPredmeta[a], 0);

            krugZaVaranje[a].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[a], aktuelnaPozicijaYPredmeta[a], 0);

            prikazPoena[a].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[a], aktuelnaPozicijaYPoen[a], 0);
        }
    }
}
