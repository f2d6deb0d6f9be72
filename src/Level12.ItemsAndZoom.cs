/*
 * Builds the per-item tables for a 60-item level and animates a zoom of the whole scene.
 * PreuzmiPocetnePozicijePredmeta fills each item's name, points and base local position. From
 * those it derives the doubled positions, the point labels' start positions, their travel times
 * and the star positions, so it must run before either animation reads those arrays.
 * AnimirajUvecavanjeElemenata and AnimirajUmanjenjeDoNormaleElemenata are called once per frame.
 * Over 0.5 s they take vrednostZumiranja from 1 to 2 or from 2 back to 1, and write positions and
 * scales into pozadina, predmeti, krugZaVaranje and prikazPoena. Both share timeOfAnimationZoomIn
 * and never set it back to zero, so if it still holds 0.5 when an animation starts, that animation
 * ends on its first frame.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level 12 — 60 predmeta za pronalaženje.
/// </summary>
public partial class Level12 : MonoBehaviour
{
    /// <summary>
    /// Writes indices 0 to 59 directly, while the loops below run to UKUPAN_BROJ_PREDMETA. That
    /// count and the length of every array touched here must cover those indices, and the star
    /// arrays must hold UKUPAN_BROJ_PREDMETA × MAX_BROJ_ZVEZDICA_PO_POENU entries. Running it again
    /// rewrites the same values and also resets the current positions to the unzoomed layout.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    {
        // Each row sets one item's display name, its point value (100, 250 or 400 here) and its
        // base x and y. The animations feed these coordinates straight into localPosition, so they
        // are offsets from the parent's origin at zoom 1. Index i must mean the same item in every
        // parallel array and in predmeti, krugZaVaranje and prikazPoena.
        imenaSvihPredmeta[0] = "Fishing Pole";            brojPoenaPredmeta[0] = 100;   PREDMET_KOORDINATA_X[0] = 480;    PREDMET_KOORDINATA_Y[0] = 368;
        imenaSvihPredmeta[1] = "Knife";                   brojPoenaPredmeta[1] = 250;   PREDMET_KOORDINATA_X[1] = -701;   PREDMET_KOORDINATA_Y[1] = 308;
        imenaSvihPredmeta[2] = "Wooden Paddle";           brojPoenaPredmeta[2] = 250;   PREDMET_KOORDINATA_X[2] = 977;    PREDMET_KOORDINATA_Y[2] = -178;
        imenaSvihPredmeta[3] = "Baguette";                brojPoenaPredmeta[3] = 250;   PREDMET_KOORDINATA_X[3] = 722;    PREDMET_KOORDINATA_Y[3] = 423;
        imenaSvihPredmeta[4] = "Leaning Tower";           brojPoenaPredmeta[4] = 100;   PREDMET_KOORDINATA_X[4] = -868;   PREDMET_KOORDINATA_Y[4] = 284;
        imenaSvihPredmeta[5] = "Zebra";                   brojPoenaPredmeta[5] = 100;   PREDMET_KOORDINATA_X[5] = -533;   PREDMET_KOORDINATA_Y[5] = 216;
        imenaSvihPredmeta[6] = "Wooden Fork";             brojPoenaPredmeta[6] = 250;   PREDMET_KOORDINATA_X[6] = 382;    PREDMET_KOORDINATA_Y[6] = 402;
        imenaSvihPredmeta[7] = "Sword";                   brojPoenaPredmeta[7] = 250;   PREDMET_KOORDINATA_X[7] = -629;   PREDMET_KOORDINATA_Y[7] = -241;
        imenaSvihPredmeta[8] = "Weight";                  brojPoenaPredmeta[8] = 250;   PREDMET_KOORDINATA_X[8] = 936;    PREDMET_KOORDINATA_Y[8] = 170;
        imenaSvihPredmeta[9] = "Basket";                  brojPoenaPredmeta[9] = 250;   PREDMET_KOORDINATA_X[9] = -288;   PREDMET_KOORDINATA_Y[9] = 394;
        imenaSvihPredmeta[10] = "Monocular";              brojPoenaPredmeta[10] = 250;  PREDMET_KOORDINATA_X[10] = -235;  PREDMET_KOORDINATA_Y[10] = 153;
        imenaSvihPredmeta[11] = "Pool Cue";               brojPoenaPredmeta[11] = 250;  PREDMET_KOORDINATA_X[11] = -261;  PREDMET_KOORDINATA_Y[11] = 218;
        imenaSvihPredmeta[12] = "Screw";                  brojPoenaPredmeta[12] = 250;  PREDMET_KOORDINATA_X[12] = 224;   PREDMET_KOORDINATA_Y[12] = -217;
        imenaSvihPredmeta[13] = "Basket Ball";             brojPoenaPredmeta[13] = 250;  PREDMET_KOORDINATA_X[13] = 634;   PREDMET_KOORDINATA_Y[13] = 475;
        imenaSvihPredmeta[14] = "Boot";                   brojPoenaPredmeta[14] = 250;  PREDMET_KOORDINATA_X[14] = -988;  PREDMET_KOORDINATA_Y[14] = 197;
        imenaSvihPredmeta[15] = "Wooden Bird";             brojPoenaPredmeta[15] = 250;  PREDMET_KOORDINATA_X[15] = -225;  PREDMET_KOORDINATA_Y[15] = 539;
        imenaSvihPredmeta[16] = "Photo Lens";             brojPoenaPredmeta[16] = 250;  PREDMET_KOORDINATA_X[16] = -242;  PREDMET_KOORDINATA_Y[16] = -317;
        imenaSvihPredmeta[17] = "Starfish";               brojPoenaPredmeta[17] = 250;  PREDMET_KOORDINATA_X[17] = 965;   PREDMET_KOORDINATA_Y[17] = 84;
        imenaSvihPredmeta[18] = "Gramophone";             brojPoenaPredmeta[18] = 250;  PREDMET_KOORDINATA_X[18] = -478;  PREDMET_KOORDINATA_Y[18] = -174;
        imenaSvihPredmeta[19] = "Hawkmoth";              brojPoenaPredmeta[19] = 400;   PREDMET_KOORDINATA_X[19] = -438;  PREDMET_KOORDINATA_Y[19] = 305;
        imenaSvihPredmeta[20] = "Key";                    brojPoenaPredmeta[20] = 250;  PREDMET_KOORDINATA_X[20] = -126;  PREDMET_KOORDINATA_Y[20] = 25;
        imenaSvihPredmeta[21] = "Rabbit";                 brojPoenaPredmeta[21] = 250;  PREDMET_KOORDINATA_X[21] = 332;   PREDMET_KOORDINATA_Y[21] = 80;
        imenaSvihPredmeta[22] = "Strawhat";               brojPoenaPredmeta[22] = 250;  PREDMET_KOORDINATA_X[22] = 818;   PREDMET_KOORDINATA_Y[22] = -255;
        imenaSvihPredmeta[23] = "Mushroom";              brojPoenaPredmeta[23] = 400;   PREDMET_KOORDINATA_X[23] = 812;   PREDMET_KOORDINATA_Y[23] = -149;
        imenaSvihPredmeta[24] = "Glass";                 brojPoenaPredmeta[24] = 400;   PREDMET_KOORDINATA_X[24] = -219;  PREDMET_KOORDINATA_Y[24] = 456;
        imenaSvihPredmeta[25] = "Hand Fan";              brojPoenaPredmeta[25] = 400;   PREDMET_KOORDINATA_X[25] = 893;   PREDMET_KOORDINATA_Y[25] = 455;
        imenaSvihPredmeta[26] = "Shield";                brojPoenaPredmeta[26] = 250;   PREDMET_KOORDINATA_X[26] = -338;  PREDMET_KOORDINATA_Y[26] = -118;
        imenaSvihPredmeta[27] = "Ladder";                brojPoenaPredmeta[27] = 400;   PREDMET_KOORDINATA_X[27] = -109;  PREDMET_KOORDINATA_Y[27] = 437;
        imenaSvihPredmeta[28] = "Corn";                  brojPoenaPredmeta[28] = 400;   PREDMET_KOORDINATA_X[28] = 830;   PREDMET_KOORDINATA_Y[28] = 134;
        imenaSvihPredmeta[29] = "Chain";                 brojPoenaPredmeta[29] = 400;   PREDMET_KOORDINATA_X[29] = 248;   PREDMET_KOORDINATA_Y[29] = 20;
        imenaSvihPredmeta[30] = "Guitar";                brojPoenaPredmeta[30] = 250;   PREDMET_KOORDINATA_X[30] = -132;  PREDMET_KOORDINATA_Y[30] = 281;
        imenaSvihPredmeta[31] = "Scissors";              brojPoenaPredmeta[31] = 400;   PREDMET_KOORDINATA_X[31] = -124;  PREDMET_KOORDINATA_Y[31] = 196;
        imenaSvihPredmeta[32] = "Showel";                brojPoenaPredmeta[32] = 250;   PREDMET_KOORDINATA_X[32] = -425;  PREDMET_KOORDINATA_Y[32] = 378;
        imenaSvihPredmeta[33] = "Pea Pods";              brojPoenaPredmeta[33] = 400;   PREDMET_KOORDINATA_X[33] = 975;   PREDMET_KOORDINATA_Y[33] = 335;
        imenaSvihPredmeta[34] = "Hammer";                brojPoenaPredmeta[34] = 250;   PREDMET_KOORDINATA_X[34] = -539;  PREDMET_KOORDINATA_Y[34] = 410;
        imenaSvihPredmeta[35] = "Padlock";               brojPoenaPredmeta[35] = 250;   PREDMET_KOORDINATA_X[35] = -651;  PREDMET_KOORDINATA_Y[35] = 369;
        imenaSvihPredmeta[36] = "Watering Can";          brojPoenaPredmeta[36] = 250;   PREDMET_KOORDINATA_X[36] = 166;   PREDMET_KOORDINATA_Y[36] = 369;
        imenaSvihPredmeta[37] = "Skateboard";            brojPoenaPredmeta[37] = 250;   PREDMET_KOORDINATA_X[37] = 635;   PREDMET_KOORDINATA_Y[37] = 390;
        imenaSvihPredmeta[38] = "Chess Figure";          brojPoenaPredmeta[38] = 250;   PREDMET_KOORDINATA_X[38] = 11;    PREDMET_KOORDINATA_Y[38] = 405;
        imenaSvihPredmeta[39] = "Lighter";               brojPoenaPredmeta[39] = 400;   PREDMET_KOORDINATA_X[39] = 270;   PREDMET_KOORDINATA_Y[39] = -93;
        imenaSvihPredmeta[40] = "Tie";                   brojPoenaPredmeta[40] = 400;   PREDMET_KOORDINATA_X[40] = 775;   PREDMET_KOORDINATA_Y[40] = 350;
        imenaSvihPredmeta[41] = "Clock";                 brojPoenaPredmeta[41] = 250;   PREDMET_KOORDINATA_X[41] = 683;   PREDMET_KOORDINATA_Y[41] = -73;
        imenaSvihPredmeta[42] = "Rooster";               brojPoenaPredmeta[42] = 250;   PREDMET_KOORDINATA_X[42] = -643;  PREDMET_KOORDINATA_Y[42] = 486;
        imenaSvihPredmeta[43] = "Axe";                   brojPoenaPredmeta[43] = 250;   PREDMET_KOORDINATA_X[43] = -364;  PREDMET_KOORDINATA_Y[43] = 280;
        imenaSvihPredmeta[44] = "Seashell";              brojPoenaPredmeta[44] = 400;   PREDMET_KOORDINATA_X[44] = -902;  PREDMET_KOORDINATA_Y[44] = -69;
        imenaSvihPredmeta[45] = "Magnyfing Glass";       brojPoenaPredmeta[45] = 400;   PREDMET_KOORDINATA_X[45] = -779;  PREDMET_KOORDINATA_Y[45] = 315;
        imenaSvihPredmeta[46] = "Lamp";                  brojPoenaPredmeta[46] = 400;   PREDMET_KOORDINATA_X[46] = -728;  PREDMET_KOORDINATA_Y[46] = -106;
        imenaSvihPredmeta[47] = "Electric Fan";          brojPoenaPredmeta[47] = 250;   PREDMET_KOORDINATA_X[47] = -651;  PREDMET_KOORDINATA_Y[47] = 271;
        imenaSvihPredmeta[48] = "Frog";                  brojPoenaPredmeta[48] = 400;   PREDMET_KOORDINATA_X[48] = 649;   PREDMET_KOORDINATA_Y[48] = 273;
        imenaSvihPredmeta[49] = "Horse";                 brojPoenaPredmeta[49] = 250;   PREDMET_KOORDINATA_X[49] = 360;   PREDMET_KOORDINATA_Y[49] = -48;
        imenaSvihPredmeta[50] = "Audio Tape";            brojPoenaPredmeta[50] = 250;   PREDMET_KOORDINATA_X[50] = 549;   PREDMET_KOORDINATA_Y[50] = 363;
        imenaSvihPredmeta[51] = "Baloon";                brojPoenaPredmeta[51] = 250;   PREDMET_KOORDINATA_X[51] = -905;  PREDMET_KOORDINATA_Y[51] = 486;
        imenaSvihPredmeta[52] = "Bell";                  brojPoenaPredmeta[52] = 250;   PREDMET_KOORDINATA_X[52] = -728;  PREDMET_KOORDINATA_Y[52] = 9;
        imenaSvihPredmeta[53] = "Sunglasses";            brojPoenaPredmeta[53] = 250;   PREDMET_KOORDINATA_X[53] = -407;  PREDMET_KOORDINATA_Y[53] = 445;
        imenaSvihPredmeta[54] = "Broccoli";              brojPoenaPredmeta[54] = 400;   PREDMET_KOORDINATA_X[54] = 573;   PREDMET_KOORDINATA_Y[54] = 238;
        imenaSvihPredmeta[55] = "Garlic";                brojPoenaPredmeta[55] = 400;   PREDMET_KOORDINATA_X[55] = 816;   PREDMET_KOORDINATA_Y[55] = 263;
        imenaSvihPredmeta[56] = "Brush";                 brojPoenaPredmeta[56] = 250;   PREDMET_KOORDINATA_X[56] = 70;    PREDMET_KOORDINATA_Y[56] = 479;
        imenaSvihPredmeta[57] = "Traffic Cone";          brojPoenaPredmeta[57] = 250;   PREDMET_KOORDINATA_X[57] = 504;   PREDMET_KOORDINATA_Y[57] = 533;
        imenaSvihPredmeta[58] = "Squirrel";              brojPoenaPredmeta[58] = 400;   PREDMET_KOORDINATA_X[58] = -988;  PREDMET_KOORDINATA_Y[58] = 331;
        imenaSvihPredmeta[59] = "Dollar Sign";           brojPoenaPredmeta[59] = 400;   PREDMET_KOORDINATA_X[59] = -112;  PREDMET_KOORDINATA_Y[59] = 530;

        // The zoomed layout is the base layout scaled by 2 about the origin, matching the
        // zoom-in's final scale of 2. For example, item 0 at (480, 368) becomes (960, 736).
        // Current positions start at the base values so the state matches zoom 1 before any
        // animation runs.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        // Only 12 text slots are set, arranged as 4 columns (x = -810, -395, 20, 435; 415 apart)
        // by 3 rows (y = -450, -500, -550; 50 apart). Slot k sits in column k / 3 and row k % 3,
        // so slot 4 is at (-395, -500).
        TEXT_PREDMETA_KOORDINATA_X[0] = -810;  TEXT_PREDMETA_KOORDINATA_Y[0] = -450;
        TEXT_PREDMETA_KOORDINATA_X[1] = -810;  TEXT_PREDMETA_KOORDINATA_Y[1] = -500;
        TEXT_PREDMETA_KOORDINATA_X[2] = -810;  TEXT_PREDMETA_KOORDINATA_Y[2] = -550;
        TEXT_PREDMETA_KOORDINATA_X[3] = -395;  TEXT_PREDMETA_KOORDINATA_Y[3] = -450;
        TEXT_PREDMETA_KOORDINATA_X[4] = -395;  TEXT_PREDMETA_KOORDINATA_Y[4] = -500;
        TEXT_PREDMETA_KOORDINATA_X[5] = -395;  TEXT_PREDMETA_KOORDINATA_Y[5] = -550;
        TEXT_PREDMETA_KOORDINATA_X[6] = 20;   TEXT_PREDMETA_KOORDINATA_Y[6] = -450;
        TEXT_PREDMETA_KOORDINATA_X[7] = 20;   TEXT_PREDMETA_KOORDINATA_Y[7] = -500;
        TEXT_PREDMETA_KOORDINATA_X[8] = 20;   TEXT_PREDMETA_KOORDINATA_Y[8] = -550;
        TEXT_PREDMETA_KOORDINATA_X[9] = 435;   TEXT_PREDMETA_KOORDINATA_Y[9] = -450;
        TEXT_PREDMETA_KOORDINATA_X[10] = 435;  TEXT_PREDMETA_KOORDINATA_Y[10] = -500;
        TEXT_PREDMETA_KOORDINATA_X[11] = 435;  TEXT_PREDMETA_KOORDINATA_Y[11] = -550;

        // Each point label starts exactly on its item and gets the same doubling rule. The zoom
        // animations therefore keep a label and its item together at any zoom value.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
            POEN_UVECAN_KOORDINATA_X[i] = 2 * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 2 * POEN_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }

        // Travel time is the straight-line distance from the label's unzoomed start to the fixed
        // point (-887, 491), divided by BRZINA_POMERANJA_POENA. Every label thus moves at the same
        // speed, and farther items take longer. Item 0: dx = 480 + 887 = 1367, dy = 368 − 491 =
        // −123, distance ≈ 1372.5, so time ≈ 1372.5 / speed.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float deltaX = POEN_KOORDINATA_X[i] - (-887f);
            float deltaY = POEN_KOORDINATA_Y[i] - 491f;
            float distance = Mathf.Sqrt(deltaX * deltaX + deltaY * deltaY);
            // This is float division, so a zero speed yields infinity rather than an exception, or
            // NaN for a label that starts exactly on (-887, 491).
            vremeAnimiranjaPoena[i] = distance / BRZINA_POMERANJA_POENA;
        }

        // Stars live in flat arrays where item i owns the block starting at i ×
        // MAX_BROJ_ZVEZDICA_PO_POENU. If that constant were 5, item 2 would use entries 10 to 14.
        // Every star in a block starts on its label's base, zoomed and current position.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++)
            {
                ZVEZDICA_POEN_KOORDINATA_X[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = POEN_KOORDINATA_X[i];
                ZVEZDICA_POEN_KOORDINATA_Y[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = POEN_KOORDINATA_Y[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = POEN_UVECAN_KOORDINATA_X[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = POEN_UVECAN_KOORDINATA_Y[i];
                aktuelnaPozicijaXZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = aktuelnaPozicijaXPoen[i];
                aktuelnaPozicijaYZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = aktuelnaPozicijaYPoen[i];
            }
        }
    }

    /// <summary>
    /// Advances the zoom-in by one frame and returns true only on the frame where the timer reaches
    /// 0.5 s. The timer accumulates Time.deltaTime and is clamped to 0.5, so a long frame cannot
    /// overshoot the final scale. Stars are not moved here, and pozadina is scaled but not
    /// repositioned.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
    {
        bool animacijaZavrsena = false;
        timeOfAnimationZoomIn += Time.deltaTime;

        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaZavrsena = true;
        }

        // Scale grows linearly from 1 at t = 0 to 2 at t = 0.5. At t = 0.2 it is 1 + 0.2 / 0.5 =
        // 1.4. Because t is already clamped, the check for values above 2 only guards against
        // rounding.
        vrednostZumiranja = 1 + 1 * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja > 2)
            vrednostZumiranja = 2;

        // Positions are scaled about the origin by the same factor as the sprites, so the layout
        // grows around the parent's centre. At zoom 1.4, item 0 moves to (672, 515.2). Labels use
        // their own base tables, which equal the item positions.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }

        // pozadina gets the same scale as the items, so the items stay aligned with the background
        // artwork as it grows around the shared origin.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        // krugZaVaranje[i] is placed and scaled exactly like predmeti[i], so it stays over its
        // item at every zoom value. prikazPoena[i] follows the label position instead.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        return animacijaZavrsena;
    }

    /// <summary>
    /// Advances the zoom-out by one frame, mirroring the zoom-in with the same 0.5 s clamp and the
    /// same shared timer. Unlike the zoom-in, it also moves pozadina from
    /// (pozadinaCentarXOsaUvecan, pozadinaCentarYOsaUvecan) to (pozadinaCentarXOsa,
    /// pozadinaCentarYOsa). Those four fields are read but never written in this file, so they must
    /// hold the intended centres before the first frame. Returns true on the frame the timer
    /// reaches 0.5.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool animacijaZavrsena = false;
        float pozadinuPozicijaX = 0;
        float pozadinuPozicijaY = 0;
        timeOfAnimationZoomIn += Time.deltaTime;

        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaZavrsena = true;
        }

        // Scale falls linearly from 2 to 1. At t = 0.25 it is 2 − 0.25 / 0.5 = 1.5, and the clamp
        // keeps it from dropping below 1.
        vrednostZumiranja = 2 - 1 * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja < 1)
            vrednostZumiranja = 1;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Each position is interpolated from its doubled value to its base value with the same
            // fraction t / 0.5. Because the doubled value is exactly 2 × base, this equals scale ×
            // base. Item 0 at t = 0.25: x = 960 + (480 − 960) × 0.5 = 720 = 1.5 × 480.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }

        // The background centre uses the same fraction, so its movement finishes on the same frame
        // as the item and label movement.
        pozadinuPozicijaX = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        pozadinuPozicijaY = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

        // On the final frame, items, labels and the background centre are taken directly from
        // their base values rather than from the interpolation. This leaves the unzoomed layout in
        // place when the method reports completion.
        if (animacijaZavrsena)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }
            pozadinuPozicijaX = pozadinaCentarXOsa;
            pozadinuPozicijaY = pozadinaCentarYOsa;
        }

        // pozadina's scale and position are written on every frame, including the last, so it ends
        // at scale 1 on its unzoomed centre.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        pozadina.transform.localPosition = new Vector3(pozadinuPozicijaX, pozadinuPozicijaY, 0);

        // Every item, its label and its krugZaVaranje get the same scale, with each positioned
        // from the arrays computed above. The three objects therefore finish exactly where
        // PreuzmiPocetnePozicijePredmeta placed them.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        return animacijaZavrsena;
    }
}
