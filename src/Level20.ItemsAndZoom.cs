/*
 * Fills per-item tables with names, point values and base coordinates for the level's items, then
 * derives doubled, current, point-label and star positions from them. Three per-frame routines
 * then drive the scene from those same tables: a half-second zoom from scale 1 to 2, a half-second
 * zoom back to 1, and drag panning of the background with every item. The aktuelnaPozicija arrays
 * hold where each item and its points label sit right now; all four methods write them and each
 * frame they are copied onto the transforms of predmeti, krugZaVaranje and prikazPoena. The zoom
 * methods share the timeOfAnimationZoomIn timer. PreuzmiPocetnePozicijePredmeta must run before
 * the others, because they only read the base and doubled coordinates it stores.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = System.Random;

public partial class Level20 : MonoBehaviour
{
    /// <summary>
    /// Writes the static layout table: for each index the item name, its point value (100, 250 or
    /// 400) and its base X/Y in the unzoomed coordinate space. The derived arrays below are
    /// computed from these values, so any change to an item's coordinates here also moves its
    /// points label, its stars and its zoomed position.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    {
        // Index 0 to 59 are filled by hand. The loops below run to UKUPAN_BROJ_PREDMETA, so every
        // array they touch must be at least that long, and entries past 59 keep whatever they
        // already held.
        imenaSvihPredmeta[0] = "Column";
        brojPoenaPredmeta[0] = 250;
        PREDMET_KOORDINATA_X[0] = 518;
        PREDMET_KOORDINATA_Y[0] = 306;

        imenaSvihPredmeta[1] = "Sword";
        brojPoenaPredmeta[1] = 250;
        PREDMET_KOORDINATA_X[1] = -444;
        PREDMET_KOORDINATA_Y[1] = 313;

        imenaSvihPredmeta[2] = "Brush";
        brojPoenaPredmeta[2] = 100;
        PREDMET_KOORDINATA_X[2] = -264;
        PREDMET_KOORDINATA_Y[2] = -107;

        imenaSvihPredmeta[3] = "Pen";
        brojPoenaPredmeta[3] = 250;
        PREDMET_KOORDINATA_X[3] = -595;
        PREDMET_KOORDINATA_Y[3] = -66;

        imenaSvihPredmeta[4] = "Fork";
        brojPoenaPredmeta[4] = 250;
        PREDMET_KOORDINATA_X[4] = 442;
        PREDMET_KOORDINATA_Y[4] = 246;

        imenaSvihPredmeta[5] = "Key";
        brojPoenaPredmeta[5] = 100;
        PREDMET_KOORDINATA_X[5] = -422;
        PREDMET_KOORDINATA_Y[5] = -114;

        imenaSvihPredmeta[6] = "Baseball Bat";
        brojPoenaPredmeta[6] = 250;
        PREDMET_KOORDINATA_X[6] = -104;
        PREDMET_KOORDINATA_Y[6] = -195;

        imenaSvihPredmeta[7] = "Hammer";
        brojPoenaPredmeta[7] = 250;
        PREDMET_KOORDINATA_X[7] = 790;
        PREDMET_KOORDINATA_Y[7] = -266;

        imenaSvihPredmeta[8] = "Candy Cane";
        brojPoenaPredmeta[8] = 250;
        PREDMET_KOORDINATA_X[8] = -794;
        PREDMET_KOORDINATA_Y[8] = -174;

        imenaSvihPredmeta[9] = "Surfing Board";
        brojPoenaPredmeta[9] = 250;
        PREDMET_KOORDINATA_X[9] = 907;
        PREDMET_KOORDINATA_Y[9] = 157;

        imenaSvihPredmeta[10] = "Spatula";
        brojPoenaPredmeta[10] = 250;
        PREDMET_KOORDINATA_X[10] = -497;
        PREDMET_KOORDINATA_Y[10] = 229;

        imenaSvihPredmeta[11] = "Cactus";
        brojPoenaPredmeta[11] = 250;
        PREDMET_KOORDINATA_X[11] = -985;
        PREDMET_KOORDINATA_Y[11] = 25;

        imenaSvihPredmeta[12] = "Fireworks";
        brojPoenaPredmeta[12] = 250;
        PREDMET_KOORDINATA_X[12] = 275;
        PREDMET_KOORDINATA_Y[12] = -103;

        imenaSvihPredmeta[13] = "Moustache";
        brojPoenaPredmeta[13] = 400;
        PREDMET_KOORDINATA_X[13] = 377;
        PREDMET_KOORDINATA_Y[13] = 394;

        imenaSvihPredmeta[14] = "Garlic";
        brojPoenaPredmeta[14] = 250;
        PREDMET_KOORDINATA_X[14] = 61;
        PREDMET_KOORDINATA_Y[14] = 67;

        imenaSvihPredmeta[15] = "Chess Figure";
        brojPoenaPredmeta[15] = 250;
        PREDMET_KOORDINATA_X[15] = -115;
        PREDMET_KOORDINATA_Y[15] = 121;

        imenaSvihPredmeta[16] = "Tie";
        brojPoenaPredmeta[16] = 400;
        PREDMET_KOORDINATA_X[16] = 959;
        PREDMET_KOORDINATA_Y[16] = 105;

        imenaSvihPredmeta[17] = "Propeller";
        brojPoenaPredmeta[17] = 250;
        PREDMET_KOORDINATA_X[17] = -51;
        PREDMET_KOORDINATA_Y[17] = 415;

        imenaSvihPredmeta[18] = "Umbrella";
        brojPoenaPredmeta[18] = 250;
        PREDMET_KOORDINATA_X[18] = -756;
        PREDMET_KOORDINATA_Y[18] = 100;

        imenaSvihPredmeta[19] = "Pinecone";
        brojPoenaPredmeta[19] = 250;
        PREDMET_KOORDINATA_X[19] = -865;
        PREDMET_KOORDINATA_Y[19] = 450;

        imenaSvihPredmeta[20] = "Toothbrush";
        brojPoenaPredmeta[20] = 400;
        PREDMET_KOORDINATA_X[20] = 595;
        PREDMET_KOORDINATA_Y[20] = 436;

        imenaSvihPredmeta[21] = "Belt";
        brojPoenaPredmeta[21] = 250;
        PREDMET_KOORDINATA_X[21] = 504;
        PREDMET_KOORDINATA_Y[21] = -1;

        imenaSvihPredmeta[22] = "Clock";
        brojPoenaPredmeta[22] = 400;
        PREDMET_KOORDINATA_X[22] = -958;
        PREDMET_KOORDINATA_Y[22] = 309;

        imenaSvihPredmeta[23] = "Scratches";
        brojPoenaPredmeta[23] = 400;
        PREDMET_KOORDINATA_X[23] = 644;
        PREDMET_KOORDINATA_Y[23] = -71;

        imenaSvihPredmeta[24] = "Earphone";
        brojPoenaPredmeta[24] = 250;
        PREDMET_KOORDINATA_X[24] = 544;
        PREDMET_KOORDINATA_Y[24] = -143;

        imenaSvihPredmeta[25] = "Knife";
        brojPoenaPredmeta[25] = 400;
        PREDMET_KOORDINATA_X[25] = -274;
        PREDMET_KOORDINATA_Y[25] = 279;

        imenaSvihPredmeta[26] = "Microphone";
        brojPoenaPredmeta[26] = 250;
        PREDMET_KOORDINATA_X[26] = -39;
        PREDMET_KOORDINATA_Y[26] = -227;

        imenaSvihPredmeta[27] = "Shuttlecock";
        brojPoenaPredmeta[27] = 250;
        PREDMET_KOORDINATA_X[27] = 73;
        PREDMET_KOORDINATA_Y[27] = -186;

        imenaSvihPredmeta[28] = "Playing Card";
        brojPoenaPredmeta[28] = 250;
        PREDMET_KOORDINATA_X[28] = 61;
        PREDMET_KOORDINATA_Y[28] = 417;

        imenaSvihPredmeta[29] = "Lobster";
        brojPoenaPredmeta[29] = 250;
        PREDMET_KOORDINATA_X[29] = -862;
        PREDMET_KOORDINATA_Y[29] = 247;

        imenaSvihPredmeta[30] = "Olives";
        brojPoenaPredmeta[30] = 400;
        PREDMET_KOORDINATA_X[30] = -677;
        PREDMET_KOORDINATA_Y[30] = 420;

        imenaSvihPredmeta[31] = "Ship's Wheel";
        brojPoenaPredmeta[31] = 250;
        PREDMET_KOORDINATA_X[31] = -875;
        PREDMET_KOORDINATA_Y[31] = -341;

        imenaSvihPredmeta[32] = "Peace Sign";
        brojPoenaPredmeta[32] = 400;
        PREDMET_KOORDINATA_X[32] = -860;
        PREDMET_KOORDINATA_Y[32] = 70;

        imenaSvihPredmeta[33] = "Keyboard";
        brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] = -179;
        PREDMET_KOORDINATA_Y[33] = 341;

        imenaSvihPredmeta[34] = "Arrow";
        brojPoenaPredmeta[34] = 250;
        PREDMET_KOORDINATA_X[34] = 513;
        PREDMET_KOORDINATA_Y[34] = 67;

        imenaSvihPredmeta[35] = "Helicopter";
        brojPoenaPredmeta[35] = 250;
        PREDMET_KOORDINATA_X[35] = 845;
        PREDMET_KOORDINATA_Y[35] = 308;

        imenaSvihPredmeta[36] = "Glasses";
        brojPoenaPredmeta[36] = 250;
        PREDMET_KOORDINATA_X[36] = -339;
        PREDMET_KOORDINATA_Y[36] = 405;

        imenaSvihPredmeta[37] = "Scope";
        brojPoenaPredmeta[37] = 250;
        PREDMET_KOORDINATA_X[37] = 305;
        PREDMET_KOORDINATA_Y[37] = 206;

        imenaSvihPredmeta[38] = "Lighter";
        brojPoenaPredmeta[38] = 400;
        PREDMET_KOORDINATA_X[38] = -723;
        PREDMET_KOORDINATA_Y[38] = 8;

        imenaSvihPredmeta[39] = "A Piece Of Bread";
        brojPoenaPredmeta[39] = 250;
        PREDMET_KOORDINATA_X[39] = 259;
        PREDMET_KOORDINATA_Y[39] = -303;

        imenaSvihPredmeta[40] = "Mushroom";
        brojPoenaPredmeta[40] = 400;
        PREDMET_KOORDINATA_X[40] = -918;
        PREDMET_KOORDINATA_Y[40] = -152;

        imenaSvihPredmeta[41] = "Clothespin";
        brojPoenaPredmeta[41] = 250;
        PREDMET_KOORDINATA_X[41] = 997;
        PREDMET_KOORDINATA_Y[41] = -129;

        imenaSvihPredmeta[42] = "Adjustable Wrench";
        brojPoenaPredmeta[42] = 400;
        PREDMET_KOORDINATA_X[42] = 776;
        PREDMET_KOORDINATA_Y[42] = -48;

        imenaSvihPredmeta[43] = "Star";
        brojPoenaPredmeta[43] = 250;
        PREDMET_KOORDINATA_X[43] = -725;
        PREDMET_KOORDINATA_Y[43] = 241;

        imenaSvihPredmeta[44] = "Pepper";
        brojPoenaPredmeta[44] = 400;
        PREDMET_KOORDINATA_X[44] = -983;
        PREDMET_KOORDINATA_Y[44] = 504;

        imenaSvihPredmeta[45] = "Baloon";
        brojPoenaPredmeta[45] = 250;
        PREDMET_KOORDINATA_X[45] = 962;
        PREDMET_KOORDINATA_Y[45] = 488;

        imenaSvihPredmeta[46] = "Padlock";
        brojPoenaPredmeta[46] = 250;
        PREDMET_KOORDINATA_X[46] = 378;
        PREDMET_KOORDINATA_Y[46] = -309;

        imenaSvihPredmeta[47] = "Corn";
        brojPoenaPredmeta[47] = 250;
        PREDMET_KOORDINATA_X[47] = 588;
        PREDMET_KOORDINATA_Y[47] = 223;

        imenaSvihPredmeta[48] = "Cockroach";
        brojPoenaPredmeta[48] = 250;
        PREDMET_KOORDINATA_X[48] = 429;
        PREDMET_KOORDINATA_Y[48] = -113;

        imenaSvihPredmeta[49] = "Daisy";
        brojPoenaPredmeta[49] = 250;
        PREDMET_KOORDINATA_X[49] = 670;
        PREDMET_KOORDINATA_Y[49] = 364;

        imenaSvihPredmeta[50] = "Four-Leaf Clover";
        brojPoenaPredmeta[50] = 250;
        PREDMET_KOORDINATA_X[50] = -674;
        PREDMET_KOORDINATA_Y[50] = -68;

        imenaSvihPredmeta[51] = "Diamond";
        brojPoenaPredmeta[51] = 400;
        PREDMET_KOORDINATA_X[51] = 819;
        PREDMET_KOORDINATA_Y[51] = 148;

        imenaSvihPredmeta[52] = "Fly";
        brojPoenaPredmeta[52] = 250;
        PREDMET_KOORDINATA_X[52] = -558;
        PREDMET_KOORDINATA_Y[52] = 202;

        imenaSvihPredmeta[53] = "Quarter Music Sign";
        brojPoenaPredmeta[53] = 250;
        PREDMET_KOORDINATA_X[53] = 181;
        PREDMET_KOORDINATA_Y[53] = 151;

        imenaSvihPredmeta[54] = "Ribbon";
        brojPoenaPredmeta[54] = 400;
        PREDMET_KOORDINATA_X[54] = -690;
        PREDMET_KOORDINATA_Y[54] = 176;

        imenaSvihPredmeta[55] = "Snowflake";
        brojPoenaPredmeta[55] = 250;
        PREDMET_KOORDINATA_X[55] = -973;
        PREDMET_KOORDINATA_Y[55] = 210;

        imenaSvihPredmeta[56] = "Magnifying Glass";
        brojPoenaPredmeta[56] = 400;
        PREDMET_KOORDINATA_X[56] = -569;
        PREDMET_KOORDINATA_Y[56] = 345;

        imenaSvihPredmeta[57] = "Cat Print";
        brojPoenaPredmeta[57] = 250;
        PREDMET_KOORDINATA_X[57] = 85;
        PREDMET_KOORDINATA_Y[57] = -44;

        imenaSvihPredmeta[58] = "Spider";
        brojPoenaPredmeta[58] = 250;
        PREDMET_KOORDINATA_X[58] = -45;
        PREDMET_KOORDINATA_Y[58] = 143;

        imenaSvihPredmeta[59] = "Fishing Lure";
        brojPoenaPredmeta[59] = 250;
        PREDMET_KOORDINATA_X[59] = 875;
        PREDMET_KOORDINATA_Y[59] = -177;

        // Zoomed coordinates are exactly twice the base ones, matching the maximum zoom of 2 used
        // by the zoom methods. For item 0 at (518, 306) the zoomed position is (1036, 612). The
        // current position starts at the base value because the scene opens unzoomed.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i = i + 1)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        // Twelve label slots form a grid of four columns at X -810, -395, 20 and 435, each with
        // three rows at Y -450, -500 and -550. Only slots 0 to 11 are set here.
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

        // Each points label starts on top of its item, and its doubled and current positions
        // follow the same rules as the item's own.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i = i + 1)
        {
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
            POEN_UVECAN_KOORDINATA_X[i] = 2 * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 2 * POEN_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }
        float razlikaKoordinataX;
        float razlikaKoordinataY;
        float razdaljinaDoFiokeTabe;
        // The flight time of each points label is its straight-line distance to the fixed point
        // (-887, 491) divided by BRZINA_POMERANJA_POENA, so far items take longer. Item 0: dx =
        // 518 + 887 = 1405, dy = 306 - 491 = -185, giving a distance of sqrt(1405² + 185²) ≈
        // 1417.1, so the time is about 1417.1 / BRZINA_POMERANJA_POENA.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i = i + 1)
        {
            razlikaKoordinataX = POEN_KOORDINATA_X[i] - (-887);
            razlikaKoordinataY = POEN_KOORDINATA_Y[i] - 491;
            razdaljinaDoFiokeTabe = Mathf.Sqrt(razlikaKoordinataX * razlikaKoordinataX + razlikaKoordinataY * razlikaKoordinataY);
            vremeAnimiranjaPoena[i] = razdaljinaDoFiokeTabe / BRZINA_POMERANJA_POENA;
        }

        // The star arrays are flat, with MAX_BROJ_ZVEZDICA_PO_POENU consecutive slots per item at
        // index MAX_BROJ_ZVEZDICA_PO_POENU * i + j. If that constant were 5, item 2's star 3 would
        // be slot 13. Every star of an item starts at that item's points position in all three
        // coordinate sets.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i = i + 1)
        {
            for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j = j + 1)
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
    /// Advances the zoom-in by one frame and returns true on the frame it reaches scale 2. It must
    /// be called once per frame until it returns true. The timer is only added to here, so it has
    /// to hold zero when a zoom-in begins, or the animation starts part-way through or finishes at
    /// once.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
    {
        bool animacijaJeZavrsena = false;

        timeOfAnimationZoomIn = timeOfAnimationZoomIn + Time.deltaTime;
        // Clamping the time to 0.5 s means a long frame cannot overshoot the target scale. The
        // completion flag is raised on the same frame the clamp first applies.
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaJeZavrsena = true;
        }
        // Scale grows linearly from 1 to 2 over 0.5 s; at t = 0.25 it is 1.5. The cap at 2 only
        // matters if the timer was already above 0.5 on entry.
        vrednostZumiranja = 1 + (1 * (timeOfAnimationZoomIn / 0.5f));
        if (vrednostZumiranja > 2)
        {
            vrednostZumiranja = 2;
        }
        // Positions are base coordinates times the scale, so everything spreads out from the
        // origin. At scale 1.5, item 0 goes to (777, 459). Any pan offset held in the current
        // positions is overwritten here.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i = i + 1)
        {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }
        // Only the background's scale is set. Its position is left wherever it was, so the
        // background grows around its current local position.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i = i + 1)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            // Each krugZaVaranje object is kept on the same position and scale as its item, so it
            // stays aligned with it at every zoom step.
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
        return animacijaJeZavrsena;
    }

    /// <summary>
    /// Reverses the zoom over 0.5 s, returning true on the final frame. It uses the same
    /// timeOfAnimationZoomIn as the zoom-in, so that timer must be back at zero before the first
    /// call, or the scale jumps straight toward 1.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool animacijaJeZavrsena = false;
        float trenutnaPozicijaXCentraPozadine = 0;
        float trenutnaPozicijaYCentraPozadine = 0;

        timeOfAnimationZoomIn = timeOfAnimationZoomIn + Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaJeZavrsena = true;
        }
        // Scale falls linearly from 2 to 1; at t = 0.25 it is 1.5. The lower clamp keeps it from
        // going below 1.
        vrednostZumiranja = 2 - 1 * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja < 1)
        {
            vrednostZumiranja = 1;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i = i + 1)
        {
            // Positions are interpolated from the doubled coordinates to the base ones, not scaled
            // from the current, possibly panned, positions. Item 0 X at t = 0.25 is 1036 + (518 -
            // 1036) * 0.5 = 777.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }
        // The background centre slides by the same fraction, from
        // pozadinaCentarXOsaUvecan/YOsaUvecan to pozadinaCentarXOsa/YOsa, so it moves in step with
        // the items.
        trenutnaPozicijaXCentraPozadine = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        trenutnaPozicijaYCentraPozadine = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        // On the last frame every value is set exactly to its target, so no floating-point
        // remainder from the interpolation is left in the current positions or the background
        // centre.
        if (animacijaJeZavrsena)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i = i + 1)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }
            trenutnaPozicijaXCentraPozadine = pozadinaCentarXOsa;
            trenutnaPozicijaYCentraPozadine = pozadinaCentarYOsa;
        }
        // Unlike the zoom-in, this method also writes the background's position, placing it at the
        // interpolated centre with z = 0.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        pozadina.transform.localPosition = new Vector3(trenutnaPozicijaXCentraPozadine, trenutnaPozicijaYCentraPozadine, 0);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i = i + 1)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
        return animacijaJeZavrsena;
    }

    /// <summary>
    /// Moves the background and every item by the pointer movement since the last frame while the
    /// left button or a finger is held. The move is limited so the background centre stays inside a
    /// fixed box, and while a hint is active the hinted item is steered back into view instead.
    /// Call it once per frame. The previous position is kept in oldMousePosX/Y between calls, so
    /// skipping frames turns their movement into a single larger jump.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {
        if (Input.GetMouseButton(0)) //ako je prislonjen prst
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            // While pressed, the old position takes last frame's value before the new one is read,
            // so the difference is this frame's drag distance in world units.
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x; //Casting Ray from Screen to World
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
        }
        else //ako nije prislonjen prst
        {
            // When not pressed, old and new are set equal, which makes the delta zero. A fresh
            // press therefore starts from the pointer's current spot and does not jump from
            // wherever it was last released.
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x; //Casting Ray from Screen to World
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // A pointer at or below Y = -384 cannot pan. Old is reset to the current position so the
        // delta is zero, and dragging back out of that strip does not produce one large jump.
        if (mousePosY > -384)
        {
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

        // The ratio 1152 / 648 is 16 : 9, so (ratio * 1152) / 2 works out to 1024. That 1024 is
        // the X limit used below.
        float odnosSirinaVisina = 1152.0f / 648.0f;
        //hint je u toku pa slika za javljanje objekta na kojem se nalazi moze da iscupa mala
        //-> hocu ako je hint u toku da rezervisem mali prostor gde ce da se smesti predmet
        if (hintUToku)
        {

            // During a hint the drag is ignored completely. Movement comes only from the 20-unit
            // nudges below, which pull the hinted item toward the centre a little each frame.
            deltaMousePosX = 0;
            deltaMousePosY = 0;

            // The X limit for the hinted item is 1024 - 150 = 874. For Y, 426 is allowed above
            // centre but only 234 below it; the comment above says the "Watch out" text takes up
            // the space below.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = (odnosSirinaVisina * 1152.0f) / 2.0f - 150;
            //uzimam visinu 234 a ne nesto manje jer "Watch out" text zauzima taj prostor
            if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
            }
            
            // Because the delta was just zeroed, these are the absolute current coordinates of the
            // hinted item.
            float apsolutnaPozicijaXPredmeta = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float apsolutnaPozicijaYPredmeta = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            // An item past the limit is pushed 20 units toward centre per frame, against the sign
            // of its position. Item at X = 900: it goes to 880, then 860, and stops once it is
            // inside 874.
            if (apsolutnaPozicijaXPredmeta > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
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
            // The Y nudge works the same way, each axis separately, so an item in a corner can
            // move diagonally.
            if (apsolutnaPozicijaYPredmeta > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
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

        // The four checks limit the delta so the background centre stays within [-1024, 1024] on X
        // and [-576, 576] on Y. With the centre at 1010 and a delta of +30, the sum 1040 exceeds
        // 1024, so the delta becomes 14 and the centre lands exactly on the edge. The same clipped
        // delta is applied to the items, which keeps them aligned with the background.
        if (pozadinaCentarXOsa + deltaMousePosX > (odnosSirinaVisina * 1152.0f) / 2.0f)
        {
            deltaMousePosX = (odnosSirinaVisina * 1152.0f) / 2.0f - pozadinaCentarXOsa;
        }
        if (pozadinaCentarXOsa + deltaMousePosX < -1 * (odnosSirinaVisina * 1152.0f) / 2.0f)
        {
            deltaMousePosX = -1 * (odnosSirinaVisina * 1152.0f) / 2.0f - pozadinaCentarXOsa;
        }
        if (pozadinaCentarYOsa + deltaMousePosY > 576)
        {
            deltaMousePosY = 576 - pozadinaCentarYOsa;
        }
        if (pozadinaCentarYOsa + deltaMousePosY < -576)
        {
            deltaMousePosY = -576 - pozadinaCentarYOsa;
        }

        // The background centre is stored as well as applied, because the next call's limit checks
        // and the zoom-out's target read it.
        pozadinaCentarXOsa += deltaMousePosX;
        pozadinaCentarYOsa += deltaMousePosY;

        // Items and labels move by the same delta as the background. Scale is not touched, so
        // panning keeps the current zoom.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i = i + 1)
        {
            aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
            aktuelnaPozicijaXPoen[i] += deltaMousePosX;
            aktuelnaPozicijaYPoen[i] += deltaMousePosY;
        }
        // The background is placed at z = 1, while items, circles and labels use z = 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i = i + 1)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
        }
    }
}
