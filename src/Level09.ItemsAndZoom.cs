/*
 * Builds the item table for a hidden-object scene and animates a 2x zoom and a drag pan over it.
 * Each item index links a set of parallel arrays: name, points, base position, doubled position
 * and current position, plus a point label and a block of stars that start on the item. The two
 * zoom methods run once per frame and return true when their 0.5 second run ends. Both advance the
 * same timer, timeOfAnimationZoomIn, and neither resets it, so it must be zero before each run.
 * Panning shifts the background and every current position by one shared, clamped delta, which
 * keeps items aligned with the picture.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public partial class Level09 : MonoBehaviour
{
    /// <summary>
    /// Fills every per-item array once. It must run before any zoom or pan method, because they
    /// read the base, doubled and current positions set here.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    {
        // Each block sets index i in three arrays at once: the name, the points awarded (100 or
        // 250 here) and the base local position at zoom 1. The index is the only link between
        // them, so moving an item means changing all its lines together.
        imenaSvihPredmeta[0] = "Baseball Bat";
        brojPoenaPredmeta[0] = 250;
        PREDMET_KOORDINATA_X[0] = 997; PREDMET_KOORDINATA_Y[0] = 208;

        imenaSvihPredmeta[1] = "Umbrella";
        brojPoenaPredmeta[1] = 250;
        PREDMET_KOORDINATA_X[1] = 390; PREDMET_KOORDINATA_Y[1] = -115;

        imenaSvihPredmeta[2] = "Hair Pin";
        brojPoenaPredmeta[2] = 100;
        PREDMET_KOORDINATA_X[2] = 140; PREDMET_KOORDINATA_Y[2] = -145;

        imenaSvihPredmeta[3] = "Lobster";
        brojPoenaPredmeta[3] = 100;
        PREDMET_KOORDINATA_X[3] = 834; PREDMET_KOORDINATA_Y[3] = 317;

        imenaSvihPredmeta[4] = "Screwdriver";
        brojPoenaPredmeta[4] = 250;
        PREDMET_KOORDINATA_X[4] = 925; PREDMET_KOORDINATA_Y[4] = 209;

        imenaSvihPredmeta[5] = "Frog";
        brojPoenaPredmeta[5] = 100;
        PREDMET_KOORDINATA_X[5] = -945; PREDMET_KOORDINATA_Y[5] = 202;

        imenaSvihPredmeta[6] = "Tongs";
        brojPoenaPredmeta[6] = 100;
        PREDMET_KOORDINATA_X[6] = 11; PREDMET_KOORDINATA_Y[6] = -66;

        imenaSvihPredmeta[7] = "Seahorse";
        brojPoenaPredmeta[7] = 250;
        PREDMET_KOORDINATA_X[7] = -633; PREDMET_KOORDINATA_Y[7] = 238;

        imenaSvihPredmeta[8] = "Basketball Player";
        brojPoenaPredmeta[8] = 250;
        PREDMET_KOORDINATA_X[8] = -288; PREDMET_KOORDINATA_Y[8] = -171;

        imenaSvihPredmeta[9] = "Microscope";
        brojPoenaPredmeta[9] = 100;
        PREDMET_KOORDINATA_X[9] = 693; PREDMET_KOORDINATA_Y[9] = 99;

        imenaSvihPredmeta[10] = "Pepper";
        brojPoenaPredmeta[10] = 250;
        PREDMET_KOORDINATA_X[10] = 4; PREDMET_KOORDINATA_Y[10] = 446;

        imenaSvihPredmeta[11] = "Dolphins";
        brojPoenaPredmeta[11] = 250;
        PREDMET_KOORDINATA_X[11] = 527; PREDMET_KOORDINATA_Y[11] = 209;

        imenaSvihPredmeta[12] = "Thinker Statue";
        brojPoenaPredmeta[12] = 100;
        PREDMET_KOORDINATA_X[12] = 112; PREDMET_KOORDINATA_Y[12] = 211;

        imenaSvihPredmeta[13] = "Lamp";
        brojPoenaPredmeta[13] = 250;
        PREDMET_KOORDINATA_X[13] = -292; PREDMET_KOORDINATA_Y[13] = 426;

        imenaSvihPredmeta[14] = "Milk Bucket";
        brojPoenaPredmeta[14] = 250;
        PREDMET_KOORDINATA_X[14] = -842; PREDMET_KOORDINATA_Y[14] = 41;

        imenaSvihPredmeta[15] = "Carafe";
        brojPoenaPredmeta[15] = 100;
        PREDMET_KOORDINATA_X[15] = -119; PREDMET_KOORDINATA_Y[15] = 85;

        imenaSvihPredmeta[16] = "Pig";
        brojPoenaPredmeta[16] = 250;
        PREDMET_KOORDINATA_X[16] = -594; PREDMET_KOORDINATA_Y[16] = -79;

        imenaSvihPredmeta[17] = "Vase";
        brojPoenaPredmeta[17] = 250;
        PREDMET_KOORDINATA_X[17] = 262; PREDMET_KOORDINATA_Y[17] = 37;

        imenaSvihPredmeta[18] = "Anchor";
        brojPoenaPredmeta[18] = 250;
        PREDMET_KOORDINATA_X[18] = 263; PREDMET_KOORDINATA_Y[18] = -296;

        imenaSvihPredmeta[19] = "Seashell";
        brojPoenaPredmeta[19] = 250;
        PREDMET_KOORDINATA_X[19] = -812; PREDMET_KOORDINATA_Y[19] = 152;

        imenaSvihPredmeta[20] = "Matchstick";
        brojPoenaPredmeta[20] = 250;
        PREDMET_KOORDINATA_X[20] = -786; PREDMET_KOORDINATA_Y[20] = 242;

        imenaSvihPredmeta[21] = "Dodo";
        brojPoenaPredmeta[21] = 250;
        PREDMET_KOORDINATA_X[21] = -249; PREDMET_KOORDINATA_Y[21] = 184;

        imenaSvihPredmeta[22] = "Cap";
        brojPoenaPredmeta[22] = 250;
        PREDMET_KOORDINATA_X[22] = -931; PREDMET_KOORDINATA_Y[22] = -71;

        imenaSvihPredmeta[23] = "Helmet";
        brojPoenaPredmeta[23] = 250;
        PREDMET_KOORDINATA_X[23] = -506; PREDMET_KOORDINATA_Y[23] = 65;

        imenaSvihPredmeta[24] = "Horse";
        brojPoenaPredmeta[24] = 250;
        PREDMET_KOORDINATA_X[24] = -690; PREDMET_KOORDINATA_Y[24] = 60;

        imenaSvihPredmeta[25] = "Water Gun";
        brojPoenaPredmeta[25] = 250;
        PREDMET_KOORDINATA_X[25] = -342; PREDMET_KOORDINATA_Y[25] = 269;

        imenaSvihPredmeta[26] = "Plate";
        brojPoenaPredmeta[26] = 250;
        PREDMET_KOORDINATA_X[26] = 545; PREDMET_KOORDINATA_Y[26] = 427;

        imenaSvihPredmeta[27] = "Pestle";
        brojPoenaPredmeta[27] = 100;
        PREDMET_KOORDINATA_X[27] = -540; PREDMET_KOORDINATA_Y[27] = -272;

        imenaSvihPredmeta[28] = "Bottle Holder";
        brojPoenaPredmeta[28] = 250;
        PREDMET_KOORDINATA_X[28] = -331; PREDMET_KOORDINATA_Y[28] = 78;

        imenaSvihPredmeta[29] = "Cup";
        brojPoenaPredmeta[29] = 250;
        PREDMET_KOORDINATA_X[29] = 603; PREDMET_KOORDINATA_Y[29] = 73;

        imenaSvihPredmeta[30] = "Lighter";
        brojPoenaPredmeta[30] = 100;
        PREDMET_KOORDINATA_X[30] = 263; PREDMET_KOORDINATA_Y[30] = -99;

        imenaSvihPredmeta[31] = "Lipstick";
        brojPoenaPredmeta[31] = 100;
        PREDMET_KOORDINATA_X[31] = 58; PREDMET_KOORDINATA_Y[31] = 408;

        imenaSvihPredmeta[32] = "Leave Bug";
        brojPoenaPredmeta[32] = 250;
        PREDMET_KOORDINATA_X[32] = 805; PREDMET_KOORDINATA_Y[32] = 115;

        imenaSvihPredmeta[33] = "Phone";
        brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] = 462; PREDMET_KOORDINATA_Y[33] = 205;

        imenaSvihPredmeta[34] = "Quarter Note Sign";
        brojPoenaPredmeta[34] = 100;
        PREDMET_KOORDINATA_X[34] = -474; PREDMET_KOORDINATA_Y[34] = -190;

        imenaSvihPredmeta[35] = "Tea Pot";
        brojPoenaPredmeta[35] = 250;
        PREDMET_KOORDINATA_X[35] = -225; PREDMET_KOORDINATA_Y[35] = 33;

        imenaSvihPredmeta[36] = "Bowling Pin";
        brojPoenaPredmeta[36] = 250;
        PREDMET_KOORDINATA_X[36] = 103; PREDMET_KOORDINATA_Y[36] = -336;

        imenaSvihPredmeta[37] = "Shaving Brush";
        brojPoenaPredmeta[37] = 250;
        PREDMET_KOORDINATA_X[37] = 530; PREDMET_KOORDINATA_Y[37] = 114;

        imenaSvihPredmeta[38] = "Comb";
        brojPoenaPredmeta[38] = 250;
        PREDMET_KOORDINATA_X[38] = -810; PREDMET_KOORDINATA_Y[38] = -240;

        imenaSvihPredmeta[39] = "Keys";
        brojPoenaPredmeta[39] = 250;
        PREDMET_KOORDINATA_X[39] = -974; PREDMET_KOORDINATA_Y[39] = 35;

        imenaSvihPredmeta[40] = "Bear Souvenir";
        brojPoenaPredmeta[40] = 250;
        PREDMET_KOORDINATA_X[40] = -406; PREDMET_KOORDINATA_Y[40] = 169;

        imenaSvihPredmeta[41] = "Pear";
        brojPoenaPredmeta[41] = 250;
        PREDMET_KOORDINATA_X[41] = 606; PREDMET_KOORDINATA_Y[41] = 182;

        imenaSvihPredmeta[42] = "Spring";
        brojPoenaPredmeta[42] = 250;
        PREDMET_KOORDINATA_X[42] = -810; PREDMET_KOORDINATA_Y[42] = -184;

        imenaSvihPredmeta[43] = "Carrot";
        brojPoenaPredmeta[43] = 250;
        PREDMET_KOORDINATA_X[43] = 58; PREDMET_KOORDINATA_Y[43] = 41;

        imenaSvihPredmeta[44] = "Stapler";
        brojPoenaPredmeta[44] = 250;
        PREDMET_KOORDINATA_X[44] = 570; PREDMET_KOORDINATA_Y[44] = -330;

        imenaSvihPredmeta[45] = "Padlock";
        brojPoenaPredmeta[45] = 250;
        PREDMET_KOORDINATA_X[45] = 926; PREDMET_KOORDINATA_Y[45] = -293;

        imenaSvihPredmeta[46] = "Camel";
        brojPoenaPredmeta[46] = 250;
        PREDMET_KOORDINATA_X[46] = 77; PREDMET_KOORDINATA_Y[46] = -202;

        imenaSvihPredmeta[47] = "Slipper";
        brojPoenaPredmeta[47] = 250;
        PREDMET_KOORDINATA_X[47] = -707; PREDMET_KOORDINATA_Y[47] = 22;

        imenaSvihPredmeta[48] = "Fish";
        brojPoenaPredmeta[48] = 250;
        PREDMET_KOORDINATA_X[48] = -201; PREDMET_KOORDINATA_Y[48] = 468;

        imenaSvihPredmeta[49] = "Pea Pod";
        brojPoenaPredmeta[49] = 100;
        PREDMET_KOORDINATA_X[49] = 392; PREDMET_KOORDINATA_Y[49] = 479;

        imenaSvihPredmeta[50] = "Nail Clippers";
        brojPoenaPredmeta[50] = 100;
        PREDMET_KOORDINATA_X[50] = -914; PREDMET_KOORDINATA_Y[50] = -295;

        imenaSvihPredmeta[51] = "Plug";
        brojPoenaPredmeta[51] = 250;
        PREDMET_KOORDINATA_X[51] = -539; PREDMET_KOORDINATA_Y[51] = 142;

        imenaSvihPredmeta[52] = "Silver Symbol";
        brojPoenaPredmeta[52] = 100;
        PREDMET_KOORDINATA_X[52] = -492; PREDMET_KOORDINATA_Y[52] = 257;

        imenaSvihPredmeta[53] = "Pipe";
        brojPoenaPredmeta[53] = 250;
        PREDMET_KOORDINATA_X[53] = 416; PREDMET_KOORDINATA_Y[53] = -301;

        imenaSvihPredmeta[54] = "Orange";
        brojPoenaPredmeta[54] = 250;
        PREDMET_KOORDINATA_X[54] = 244; PREDMET_KOORDINATA_Y[54] = 36;

        imenaSvihPredmeta[55] = "Door Lock";
        brojPoenaPredmeta[55] = 250;
        PREDMET_KOORDINATA_X[55] = 381; PREDMET_KOORDINATA_Y[55] = 60;

        imenaSvihPredmeta[56] = "Hashtag Symbol";
        brojPoenaPredmeta[56] = 100;
        PREDMET_KOORDINATA_X[56] = 285; PREDMET_KOORDINATA_Y[56] = 362;

        imenaSvihPredmeta[57] = "Badge";
        brojPoenaPredmeta[57] = 100;
        PREDMET_KOORDINATA_X[57] = 700; PREDMET_KOORDINATA_Y[57] = -293;

        imenaSvihPredmeta[58] = "Fork";
        brojPoenaPredmeta[58] = 100;
        PREDMET_KOORDINATA_X[58] = -223; PREDMET_KOORDINATA_Y[58] = -159;

        imenaSvihPredmeta[59] = "Lizzard";
        brojPoenaPredmeta[59] = 250;
        PREDMET_KOORDINATA_X[59] = 783; PREDMET_KOORDINATA_Y[59] = -183;

        // Doubled positions are where items sit at zoom 2, the end state of
        // AnimirajUvecavanjeElemenata, which multiplies base by zoom. Item 0 goes from (997, 208)
        // to (1994, 416). Current positions start at base because the scene starts unzoomed.
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        // Only slots 0 to 11 are set. They form a grid of four columns at x = -810, -395, 20 and
        // 435 and three rows at y = -450, -500 and -550. Filling runs down each column first, so
        // slots 0 to 2 make up the first column.
        TEXT_PREDMETA_KOORDINATA_X[0] = -810; TEXT_PREDMETA_KOORDINATA_Y[0] = -450;
        TEXT_PREDMETA_KOORDINATA_X[1] = -810; TEXT_PREDMETA_KOORDINATA_Y[1] = -500;
        TEXT_PREDMETA_KOORDINATA_X[2] = -810; TEXT_PREDMETA_KOORDINATA_Y[2] = -550;
        TEXT_PREDMETA_KOORDINATA_X[3] = -395; TEXT_PREDMETA_KOORDINATA_Y[3] = -450;
        TEXT_PREDMETA_KOORDINATA_X[4] = -395; TEXT_PREDMETA_KOORDINATA_Y[4] = -500;
        TEXT_PREDMETA_KOORDINATA_X[5] = -395; TEXT_PREDMETA_KOORDINATA_Y[5] = -550;
        TEXT_PREDMETA_KOORDINATA_X[6] = 20; TEXT_PREDMETA_KOORDINATA_Y[6] = -450;
        TEXT_PREDMETA_KOORDINATA_X[7] = 20; TEXT_PREDMETA_KOORDINATA_Y[7] = -500;
        TEXT_PREDMETA_KOORDINATA_X[8] = 20; TEXT_PREDMETA_KOORDINATA_Y[8] = -550;
        TEXT_PREDMETA_KOORDINATA_X[9] = 435; TEXT_PREDMETA_KOORDINATA_Y[9] = -450;
        TEXT_PREDMETA_KOORDINATA_X[10] = 435; TEXT_PREDMETA_KOORDINATA_Y[10] = -500;
        TEXT_PREDMETA_KOORDINATA_X[11] = 435; TEXT_PREDMETA_KOORDINATA_Y[11] = -550;

        // Point labels start exactly on their item and get the same doubled and current positions.
        // That lets the zoom and pan code move them with the same formulas as the items.
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];

            POEN_UVECAN_KOORDINATA_X[i] = 2 * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 2 * POEN_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }

        // The label animation time is the straight-line distance from the label to the fixed point
        // (-887, 491), divided by BRZINA_POMERANJA_POENA. The result is a constant-speed duration.
        // For item 0 at (997, 208), x = 1884, y = -283 and the distance is about 1905.1, so the
        // time is 1905.1 / BRZINA_POMERANJA_POENA.
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float x, y, distance;

            x = POEN_KOORDINATA_X[i] - (-887);
            y = POEN_KOORDINATA_Y[i] - 491;
            distance = Mathf.Sqrt((x * x) + (y * y));

            vremeAnimiranjaPoena[i] = distance / BRZINA_POMERANJA_POENA;
        }

        // Stars are stored in flat arrays with MAX_BROJ_ZVEZDICA_PO_POENU slots per label. Item i
        // owns indices MAX*i through MAX*i + MAX - 1, and each of them starts on that label's
        // base, doubled and current position.
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            for(int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++)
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
    /// One frame of the zoom-in. Each call adds the frame time and caps the timer at 0.5 s. The
    /// zoom goes linearly from 1 to 2, and every item, label and circle is placed at zoom times its
    /// base position and scaled by zoom. After 0.25 s the zoom is 1.5 and item 0 sits at (1495.5,
    /// 312). The method returns true from the frame the timer hits 0.5 until the timer is reset.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
    {
        bool end = false;
        timeOfAnimationZoomIn += Time.deltaTime;
        if(timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            end = true;
        }

        // Because the timer is capped at 0.5, the fraction ends at exactly 1, giving a zoom of
        // exactly 2. The check below also keeps the value at 2 or less.
        vrednostZumiranja = 1 + ((timeOfAnimationZoomIn / 0.5f) * 1);
        if(vrednostZumiranja > 2.0f)
        {
            vrednostZumiranja = 2.0f;
        }

        // Positions are computed from base coordinates, not from the current values. Any pan
        // offset in aktuelnaPozicija is therefore replaced on every frame of this animation.
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }

        // Only the background's scale changes here. Its localPosition is left as it was.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }

        return end;
    }

    /// <summary>
    /// One frame of the zoom-out, timed by the same counter as the zoom-in, so the caller must zero
    /// it between the two. The zoom goes from 2 down to 1. Positions move linearly from the doubled
    /// coordinates to the base ones, and the background center moves from
    /// pozadinaCentarXOsaUvecan/YOsaUvecan to pozadinaCentarXOsa/YOsa. After 0.25 s the fraction is
    /// 0.5, so item 0 x = 1994 + (997 - 1994) * 0.5 = 1495.5 and the zoom is 1.5.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool end = false;
        float novaXPozDelaPozadineSaSlikom = 0.0f;
        float novaYPozDelaPozadineSaSlikom = 0.0f;
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            end = true;
        }

        vrednostZumiranja = 2 - ((timeOfAnimationZoomIn / 0.5f) * 1);
        if (vrednostZumiranja < 1.0f)
        {
            vrednostZumiranja = 1.0f;
        }

        // The starting points are the doubled coordinates, not the current positions. An item that
        // was panned while zoomed therefore jumps to its doubled spot on the first frame of this
        // animation.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);

            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }

        novaXPozDelaPozadineSaSlikom = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        novaYPozDelaPozadineSaSlikom = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

        // On the final frame the values are set directly to the base positions and the unzoomed
        // background center. This leaves no float remainder from the interpolation, so later
        // panning starts from exact values.
        if (end)
        {
            for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];

                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }

            novaXPozDelaPozadineSaSlikom = pozadinaCentarXOsa;
            novaYPozDelaPozadineSaSlikom= pozadinaCentarYOsa;
        }

        // Unlike the zoom-in, this method also sets the background position, moving the picture
        // back onto its target center as it shrinks.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        pozadina.transform.localPosition = new Vector3(novaXPozDelaPozadineSaSlikom, novaYPozDelaPozadineSaSlikom, 0.0f);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }

        return end;
    }

    /// <summary>
    /// Runs every frame and pans by the pointer's movement in world units. While the left button is
    /// held, the previous position is last frame's pointer and the delta is the drag since then.
    /// When the button is up, both are set to the current pointer, so the delta is zero. Because
    /// the pointer is tracked even when the button is up, the first frame of a press has no stale
    /// jump. The clamped delta is added to the background center and to every item and label
    /// position.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {
        if (Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

            Vector3 pozicijaMisa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = pozicijaMisa.x;
            mousePosY = pozicijaMisa.y;
        }
        else
        {
            Vector3 pozicijaMisa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = pozicijaMisa.x;
            mousePosY = pozicijaMisa.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // With the pointer at or below y = -384, old is set equal to new, so movement in that band
        // never pans the scene.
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

        // ratio * 1152 / 2 is 1024. That gives background center limits of ±1024 on x and ±576 on
        // y, and a hint limit on x of 1024 - 150 = 874.
        float ratio = 16.0f / 9.0f;

        // During a hint the user's drag is discarded. The scene only moves to bring the hinted
        // item inside a box around the center: 874 on x, and on y 426 if the item is above the
        // center or 234 if below. Since the delta was just zeroed, the checks compare the item's
        // absolute position directly.
        if (hintUToku)
        {
            deltaMousePosX = 0;
            deltaMousePosY = 0;

            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = (ratio * 1152 / 2) - 150;

            if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426;
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
            }

            float rastojanjeOdCentraXOsa = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float rastojanjeOdCentraYOsa = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

            // Outside the box the scene moves 20 units per frame toward the center. An item at x =
            // 1200 moves by -20 each frame until it is within 874, unless the background limits
            // below stop it first.
            if (rastojanjeOdCentraXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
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

            if (rastojanjeOdCentraYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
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

        // The delta is shortened so the background center stays within ±1024 on x and ±576 on y.
        // With the center at x = 1010 and a delta of 30, the sum 1040 is over the limit, so the
        // delta becomes 14. Items use the same shortened delta, so they never slide off their spot
        // in the picture.
        if (pozadinaCentarXOsa + deltaMousePosX > ratio * 1152 / 2)
        {
            deltaMousePosX = ratio * 1152 / 2 - pozadinaCentarXOsa;
        }

        if (pozadinaCentarXOsa + deltaMousePosX < -ratio * 1152 / 2)
        {
            deltaMousePosX = -ratio * 1152 / 2 - pozadinaCentarXOsa;
        }

        if (pozadinaCentarYOsa + deltaMousePosY > 576)
        {
            deltaMousePosY = 576 - pozadinaCentarYOsa;
        }

        if (pozadinaCentarYOsa + deltaMousePosY < -576)
        {
            deltaMousePosY = -576 - pozadinaCentarYOsa;
        }

        pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
        pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;

        // Items and labels shift by the same delta as the background. Their current positions stay
        // relative to the picture at whatever zoom is in effect.
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;

            aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
            aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
        }

        // Only the background position changes here, with z = 1 while the other elements use 0.
        // Panning leaves every scale as the last zoom set it.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);

        // Each circle in krugZaVaranje takes its item's position, so it stays centered on the item
        // during pans.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
        }
    }
}
