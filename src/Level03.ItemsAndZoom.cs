/*
 * Reads one flag from a per-player save file into the timed/relaxed toggle, fills a fixed table of
 * 60 hidden items (name, point value, base position), and derives doubled and current positions
 * for the items and their point displays from that table. Two frame-driven animations then scale
 * the background, items, point displays and circles between 1 and 2 over half a second.
 * PreuzmiPocetnePozicijePredmeta has to run before either animation, because both read the base
 * and doubled arrays it fills. Both animations advance the shared timeOfAnimationZoomIn and never
 * reset it, so it must be zero when an animation begins.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level03 : MonoBehaviour {

    // ------------------------------------------------- //
    public void UzmiPodatkeOTimedRelaxedMode (int index) {

        // The save folder is fetched again on every call, so docpath always holds the current
        // persistent data path before the file name is appended.
        docpath = Application.persistentDataPath;
        // The file number is one-based while activePlayerIndex is zero-based: index 0 reads
        // "Player1.text" and index 2 reads "Player3.text". ProslediIndexAktivnogIgraca has to set
        // the index before this runs.
        string fullPath = docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text";

        // File.ReadAllText throws if the file does not exist, so the player's file must already
        // have been written before this method runs.
        string readText = System.IO.File.ReadAllText(fullPath);

        // The character at position 37 is treated as one decimal digit: subtracting '0' turns '0'
        // into 0 and '1' into 1. If the text is shorter than 38 characters, the indexer throws
        // instead.
        currentPlayerTimedRelaxedMode = readText[37] - '0';

        // Only a stored 0 turns the toggle off. Any other result turns it on, including a
        // non-digit character, which produces some nonzero value after the subtraction.
        if (currentPlayerTimedRelaxedMode == 0) {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else {
            levelTimedRelaxedModeToggle.isOn = true;
        }
    }

    // ------------------------------------------------- //
    public void ProslediIndexAktivnogIgraca(int ind) {
        // Stores the zero-based player slot that UzmiPodatkeOTimedRelaxedMode uses to build the
        // save file name. It has no effect until that method is called again.
        activePlayerIndex = ind;
    }

    // ------------------------------------------------- //
    public void PreuzmiPocetnePozicijePredmeta() {

        // ------------------------------------------------- //
        imenaSvihPredmeta[0] = "Leaning Tower";
        // Each block writes one item into four parallel arrays at the same index: display name,
        // points (100, 250 or 400), and base X and Y at scale 1. The blocks fill indices 0 through
        // 59. The loops below read every index below UKUPAN_BROJ_PREDMETA, so a new item needs its
        // own block at the next free index.
        brojPoenaPredmeta[0] = 100;
        PREDMET_KOORDINATA_X[0] = -939;
        PREDMET_KOORDINATA_Y[0] = 139;
        // ------------------------------------------------- //
        imenaSvihPredmeta[1] = "Baseball Bat";
        brojPoenaPredmeta[1] = 250;
        PREDMET_KOORDINATA_X[1] = -700;
        PREDMET_KOORDINATA_Y[1] = 238;
        // ------------------------------------------------- //
        imenaSvihPredmeta[2] = "Globe";
        brojPoenaPredmeta[2] = 100;
        PREDMET_KOORDINATA_X[2] = 841;
        PREDMET_KOORDINATA_Y[2] = -191;
        // ------------------------------------------------- //
        imenaSvihPredmeta[3] = "Totem";
        brojPoenaPredmeta[3] = 250;
        PREDMET_KOORDINATA_X[3] = -323;
        PREDMET_KOORDINATA_Y[3] = -154;
        // ------------------------------------------------- //
        imenaSvihPredmeta[4] = "Ladder";
        brojPoenaPredmeta[4] = 250;
        PREDMET_KOORDINATA_X[4] = 428;
        PREDMET_KOORDINATA_Y[4] = 296;
        // ------------------------------------------------- //
        imenaSvihPredmeta[5] = "Keyboard";
        brojPoenaPredmeta[5] = 100;
        PREDMET_KOORDINATA_X[5] = -452;
        PREDMET_KOORDINATA_Y[5] = 341;
        // ------------------------------------------------- //
        imenaSvihPredmeta[6] = "Microphone";
        brojPoenaPredmeta[6] = 250;
        PREDMET_KOORDINATA_X[6] = 537;
        PREDMET_KOORDINATA_Y[6] = -222;
        // ------------------------------------------------- //
        imenaSvihPredmeta[7] = "Fork";
        brojPoenaPredmeta[7] = 250;
        PREDMET_KOORDINATA_X[7] = -550;
        PREDMET_KOORDINATA_Y[7] = -279;
        // ------------------------------------------------- //
        imenaSvihPredmeta[8] = "Cat";
        brojPoenaPredmeta[8] = 100;
        PREDMET_KOORDINATA_X[8] = 801;
        PREDMET_KOORDINATA_Y[8] = 88;
        // ------------------------------------------------- //
        imenaSvihPredmeta[9] = "Magnifying Glass";
        brojPoenaPredmeta[9] = 250;
        PREDMET_KOORDINATA_X[9] = 151;
        PREDMET_KOORDINATA_Y[9] = -254;
        // ------------------------------------------------- //
        imenaSvihPredmeta[10] = "Flamingo";
        brojPoenaPredmeta[10] = 250;
        PREDMET_KOORDINATA_X[10] = -575;
        PREDMET_KOORDINATA_Y[10] = 90;
        // ------------------------------------------------- //
        imenaSvihPredmeta[11] = "Adjustable Wrench";
        brojPoenaPredmeta[11] = 250;
        PREDMET_KOORDINATA_X[11] = -84;
        PREDMET_KOORDINATA_Y[11] = 161;
        // ------------------------------------------------- //
        imenaSvihPredmeta[12] = "Robot";
        brojPoenaPredmeta[12] = 100;
        PREDMET_KOORDINATA_X[12] = 669;
        PREDMET_KOORDINATA_Y[12] = 95;
        // ------------------------------------------------- //
        imenaSvihPredmeta[13] = "Corkscrew";
        brojPoenaPredmeta[13] = 400;
        PREDMET_KOORDINATA_X[13] = 419;
        PREDMET_KOORDINATA_Y[13] = -237;
        // ------------------------------------------------- //
        imenaSvihPredmeta[14] = "UFO";
        brojPoenaPredmeta[14] = 250;
        PREDMET_KOORDINATA_X[14] = 346;
        PREDMET_KOORDINATA_Y[14] = 75;
        // ------------------------------------------------- //
        imenaSvihPredmeta[15] = "Pretzel";
        brojPoenaPredmeta[15] = 400;
        PREDMET_KOORDINATA_X[15] = 516;
        PREDMET_KOORDINATA_Y[15] = 126;
        // ------------------------------------------------- //
        imenaSvihPredmeta[16] = "Seashell";
        brojPoenaPredmeta[16] = 400;
        PREDMET_KOORDINATA_X[16] = 344;
        PREDMET_KOORDINATA_Y[16] = -40;
        // ------------------------------------------------- //
        imenaSvihPredmeta[17] = "Broccoli";
        brojPoenaPredmeta[17] = 250;
        PREDMET_KOORDINATA_X[17] = -399;
        PREDMET_KOORDINATA_Y[17] = 164;
        // ------------------------------------------------- //
        imenaSvihPredmeta[18] = "Lyra";
        brojPoenaPredmeta[18] = 250;
        PREDMET_KOORDINATA_X[18] = -950;
        PREDMET_KOORDINATA_Y[18] = 545;
        // ------------------------------------------------- //
        imenaSvihPredmeta[19] = "Fan";
        brojPoenaPredmeta[19] = 250;
        PREDMET_KOORDINATA_X[19] = -938;
        PREDMET_KOORDINATA_Y[19] = 387;
        // ------------------------------------------------- //
        imenaSvihPredmeta[20] = "Headphones";
        brojPoenaPredmeta[20] = 250;
        PREDMET_KOORDINATA_X[20] = 108;
        PREDMET_KOORDINATA_Y[20] = 490;
        // ------------------------------------------------- //
        imenaSvihPredmeta[21] = "Ship's Wheel";
        brojPoenaPredmeta[21] = 250;
        PREDMET_KOORDINATA_X[21] = 246;
        PREDMET_KOORDINATA_Y[21] = 214;
        // ------------------------------------------------- //
        imenaSvihPredmeta[22] = "Boots";
        brojPoenaPredmeta[22] = 250;
        PREDMET_KOORDINATA_X[22] = 77;
        PREDMET_KOORDINATA_Y[22] = -146;
        // ------------------------------------------------- //
        imenaSvihPredmeta[23] = "A Pair Of Compasses";
        brojPoenaPredmeta[23] = 400;
        PREDMET_KOORDINATA_X[23] = -140;
        PREDMET_KOORDINATA_Y[23] = -298;
        // ------------------------------------------------- //
        imenaSvihPredmeta[24] = "Hat";
        brojPoenaPredmeta[24] = 250;
        PREDMET_KOORDINATA_X[24] = 252;
        PREDMET_KOORDINATA_Y[24] = -193;
        // ------------------------------------------------- //
        imenaSvihPredmeta[25] = "Roller Skates";
        brojPoenaPredmeta[25] = 250;
        PREDMET_KOORDINATA_X[25] = 236;
        PREDMET_KOORDINATA_Y[25] = -73;
        // ------------------------------------------------- //
        imenaSvihPredmeta[26] = "Fir Tree";
        brojPoenaPredmeta[26] = 400;
        PREDMET_KOORDINATA_X[26] = -643;
        PREDMET_KOORDINATA_Y[26] = 481;
        // ------------------------------------------------- //
        imenaSvihPredmeta[27] = "Flower";
        brojPoenaPredmeta[27] = 250;
        PREDMET_KOORDINATA_X[27] = 675;
        PREDMET_KOORDINATA_Y[27] = -39;
        // ------------------------------------------------- //
        imenaSvihPredmeta[28] = "Showel";
        brojPoenaPredmeta[28] = 250;
        PREDMET_KOORDINATA_X[28] = -825;
        PREDMET_KOORDINATA_Y[28] = 110;
        // ------------------------------------------------- //
        imenaSvihPredmeta[29] = "Mushroom";
        brojPoenaPredmeta[29] = 400;
        PREDMET_KOORDINATA_X[29] = -961;
        PREDMET_KOORDINATA_Y[29] = -221;
        // ------------------------------------------------- //
        imenaSvihPredmeta[30] = "Stopper";
        brojPoenaPredmeta[30] = 250;
        PREDMET_KOORDINATA_X[30] = -371;
        PREDMET_KOORDINATA_Y[30] = 442;
        // ------------------------------------------------- //
        imenaSvihPredmeta[31] = "Pinguin";
        brojPoenaPredmeta[31] = 250;
        PREDMET_KOORDINATA_X[31] = -693;
        PREDMET_KOORDINATA_Y[31] = -200;
        // ------------------------------------------------- //
        imenaSvihPredmeta[32] = "Croissant";
        brojPoenaPredmeta[32] = 250;
        PREDMET_KOORDINATA_X[32] = -283;
        PREDMET_KOORDINATA_Y[32] = 178;
        // ------------------------------------------------- //
        imenaSvihPredmeta[33] = "Wolf's Head";
        brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] = -412;
        PREDMET_KOORDINATA_Y[33] = -73;
        // ------------------------------------------------- //
        imenaSvihPredmeta[34] = "Joystick";
        brojPoenaPredmeta[34] = 400;
        PREDMET_KOORDINATA_X[34] = 907;
        PREDMET_KOORDINATA_Y[34] = 52;
        // ------------------------------------------------- //
        imenaSvihPredmeta[35] = "Clothes Button";
        brojPoenaPredmeta[35] = 250;
        PREDMET_KOORDINATA_X[35] = -341;
        PREDMET_KOORDINATA_Y[35] = 544;
        // ------------------------------------------------- //
        imenaSvihPredmeta[36] = "Dartboard";
        brojPoenaPredmeta[36] = 250;
        PREDMET_KOORDINATA_X[36] = -375;
        PREDMET_KOORDINATA_Y[36] = 266;
        // ------------------------------------------------- //
        imenaSvihPredmeta[37] = "Star Fish";
        brojPoenaPredmeta[37] = 250;
        PREDMET_KOORDINATA_X[37] = -44;
        PREDMET_KOORDINATA_Y[37] = -104;
        // ------------------------------------------------- //
        imenaSvihPredmeta[38] = "Ginger";
        brojPoenaPredmeta[38] = 400;
        PREDMET_KOORDINATA_X[38] = 240;
        PREDMET_KOORDINATA_Y[38] = 333;
        // ------------------------------------------------- //
        imenaSvihPredmeta[39] = "Baloon";
        brojPoenaPredmeta[39] = 250;
        PREDMET_KOORDINATA_X[39] = -231;
        PREDMET_KOORDINATA_Y[39] = 21;
        // ------------------------------------------------- //
        imenaSvihPredmeta[40] = "Peapod";
        brojPoenaPredmeta[40] = 400;
        PREDMET_KOORDINATA_X[40] = 863;
        PREDMET_KOORDINATA_Y[40] = 389;
        // ------------------------------------------------- //
        imenaSvihPredmeta[41] = "Domino";
        brojPoenaPredmeta[41] = 250;
        PREDMET_KOORDINATA_X[41] = -453;
        PREDMET_KOORDINATA_Y[41] = 498;
        // ------------------------------------------------- //
        imenaSvihPredmeta[42] = "Spade";
        brojPoenaPredmeta[42] = 250;
        PREDMET_KOORDINATA_X[42] = -735;
        PREDMET_KOORDINATA_Y[42] = 60;
        // ------------------------------------------------- //
        imenaSvihPredmeta[43] = "Tooth";
        brojPoenaPredmeta[43] = 250;
        PREDMET_KOORDINATA_X[43] = -820;
        PREDMET_KOORDINATA_Y[43] = 246;
        // ------------------------------------------------- //
        imenaSvihPredmeta[44] = "Garlic";
        brojPoenaPredmeta[44] = 250;
        PREDMET_KOORDINATA_X[44] = -175;
        PREDMET_KOORDINATA_Y[44] = -163;
        // ------------------------------------------------- //
        imenaSvihPredmeta[45] = "Olives";
        brojPoenaPredmeta[45] = 400;
        PREDMET_KOORDINATA_X[45] = 727;
        PREDMET_KOORDINATA_Y[45] = 415;
        // ------------------------------------------------- //
        imenaSvihPredmeta[46] = "Bullet Hole";
        brojPoenaPredmeta[46] = 250;
        PREDMET_KOORDINATA_X[46] = 47;
        PREDMET_KOORDINATA_Y[46] = 131;
        // ------------------------------------------------- //
        imenaSvihPredmeta[47] = "Snail";
        brojPoenaPredmeta[47] = 400;
        PREDMET_KOORDINATA_X[47] = 433;
        PREDMET_KOORDINATA_Y[47] = -352;
        // ------------------------------------------------- //
        imenaSvihPredmeta[48] = "Corn";
        brojPoenaPredmeta[48] = 400;
        PREDMET_KOORDINATA_X[48] = -173;
        PREDMET_KOORDINATA_Y[48] = 223;
        // ------------------------------------------------- //
        imenaSvihPredmeta[49] = "Peanut";
        brojPoenaPredmeta[49] = 250;
        PREDMET_KOORDINATA_X[49] = -208;
        PREDMET_KOORDINATA_Y[49] = 170;
        // ------------------------------------------------- //
        imenaSvihPredmeta[50] = "Toy Shovel";
        brojPoenaPredmeta[50] = 400;
        PREDMET_KOORDINATA_X[50] = -81;
        PREDMET_KOORDINATA_Y[50] = 305;
        // ------------------------------------------------- //
        imenaSvihPredmeta[51] = "CD";
        brojPoenaPredmeta[51] = 250;
        PREDMET_KOORDINATA_X[51] = -277;
        PREDMET_KOORDINATA_Y[51] = 467;
        // ------------------------------------------------- //
        imenaSvihPredmeta[52] = "Cucumber";
        brojPoenaPredmeta[52] = 250;
        PREDMET_KOORDINATA_X[52] = -940;
        PREDMET_KOORDINATA_Y[52] = 300;
        // ------------------------------------------------- //
        imenaSvihPredmeta[53] = "Kiss";
        brojPoenaPredmeta[53] = 250;
        PREDMET_KOORDINATA_X[53] = -105;
        PREDMET_KOORDINATA_Y[53] = 431;
        // ------------------------------------------------- //
        imenaSvihPredmeta[54] = "Pool Cue";
        brojPoenaPredmeta[54] = 250;
        PREDMET_KOORDINATA_X[54] = 211;
        PREDMET_KOORDINATA_Y[54] = 429;
        // ------------------------------------------------- //
        imenaSvihPredmeta[55] = "Screw";
        brojPoenaPredmeta[55] = 250;
        PREDMET_KOORDINATA_X[55] = -579;
        PREDMET_KOORDINATA_Y[55] = 303;
        // ------------------------------------------------- //
        imenaSvihPredmeta[56] = "Knife";
        brojPoenaPredmeta[56] = 400;
        PREDMET_KOORDINATA_X[56] = 259;
        PREDMET_KOORDINATA_Y[56] = 508;
        // ------------------------------------------------- //
        imenaSvihPredmeta[57] = "Horse Shoe";
        brojPoenaPredmeta[57] = 250;
        PREDMET_KOORDINATA_X[57] = 531;
        PREDMET_KOORDINATA_Y[57] = 222;
        // ------------------------------------------------- //
        imenaSvihPredmeta[58] = "Bracelet";
        brojPoenaPredmeta[58] = 400;
        PREDMET_KOORDINATA_X[58] = -883;
        PREDMET_KOORDINATA_Y[58] = -244;
        // ------------------------------------------------- //
        imenaSvihPredmeta[59] = "Scorpion";
        brojPoenaPredmeta[59] = 250;
        PREDMET_KOORDINATA_X[59] = -890;
        PREDMET_KOORDINATA_Y[59] = -51;
        // ------------------------------------------------- //


        // ------------------------------------------------- //
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // The doubled coordinates are the positions at zoom factor 2, which
            // AnimirajUmanjenjeDoNormaleElemenata uses as its start point. For item 0, base (-939,
            // 139) becomes (-1878, 278). AnimirajUvecavanjeElemenata reaches the same values by
            // multiplying the base by 2 at its last frame.
            PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i];

            // Current positions start at the unzoomed base, matching scale 1 before any animation
            // has run.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        // ------------------------------------------------- //
        TEXT_PREDMETA_KOORDINATA_X[0] = -810;
        // Twelve fixed slots are laid out in four columns (X at -810, -395, 20, 435; 415 apart)
        // and three rows (Y at -450, -500, -550; 50 apart). Slot k sits in column k / 3 and row k
        // % 3, so slot 4 is (-395, -500). They are independent of the item table.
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
        // ------------------------------------------------- //


        // ------------------------------------------------- //
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

            // Each point display starts exactly on its item, so its base, doubled and current
            // coordinates are copies of the item's values. The two sets of arrays are kept
            // separate so the point positions can change without moving the item.
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];


            // Doubled point coordinates are derived here the same way as for items, and they serve
            // as the start point for zoom-out interpolation.
            POEN_UVECAN_KOORDINATA_X[i] = 2 * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 2 * POEN_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }

        // ------------------------------------------------- //
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

            // The offset is measured from each point display's base position to the fixed point
            // (-887, 491). For item 0 at (-939, 139) that gives dx = -52 and dy = -352.
            float rastojanjeXKoordinataPredmetaIPoena = POEN_KOORDINATA_X[i] - (-887.0f);
            float rastojanjeYKoordinataPredmetaIPoena = POEN_KOORDINATA_Y[i] - 491.0f;
            float rastojanjePredmetaIPoena = Mathf.Sqrt(rastojanjeXKoordinataPredmetaIPoena * rastojanjeXKoordinataPredmetaIPoena
                + rastojanjeYKoordinataPredmetaIPoena * rastojanjeYKoordinataPredmetaIPoena);

            // Dividing distance by the speed makes every point display move at the same rate, so
            // displays farther away take longer. For item 0 the distance is sqrt(52² + 352²) ≈
            // 355.8, so its time is 355.8 / BRZINA_POMERANJA_POENA. If the speed is 0, the float
            // division gives infinity rather than throwing.
            vremeAnimiranjaPoena[i] = rastojanjePredmetaIPoena / BRZINA_POMERANJA_POENA;
        }


        // ------------------------------------------------- //
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

            for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++) {
                // Star positions live in flat arrays with MAX_BROJ_ZVEZDICA_PO_POENU slots per
                // item. Item i uses indices i * MAX through i * MAX + MAX - 1, so the flat arrays
                // must hold UKUPAN_BROJ_PREDMETA * MAX entries. Every slot starts on its point
                // display's base position.
                ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X[i];
                ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y[i];

                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y[i];

                // Current star positions are copied from the point displays' current positions,
                // which were set to the base just above, so all stars begin stacked on their
                // point.
                aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen[i];
                aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen[i];
            }
        }
        // ------------------------------------------------- //

    }

    // ------------------------------------------------- //
    public bool AnimirajUvecavanjeElemenata() {

        // Stays false on every frame except the one where the timer hits the half-second cap. The
        // caller uses that true to stop calling the method.
        bool isAnimacijaZavrsena = false;

        // ------------------------------------------------- //
        timeOfAnimationZoomIn += Time.deltaTime;

        // The elapsed time is capped at 0.5 seconds, so the final frame lands exactly on the end
        // state even when deltaTime overshoots. Once capped, later calls keep returning true with
        // the same values.
        if (timeOfAnimationZoomIn > 0.5f) {

            timeOfAnimationZoomIn = 0.5f;
            isAnimacijaZavrsena = true;
        }

        // The zoom factor rises linearly from 1 to 2 across the half second. At 0.25 s the factor
        // is 1 + 0.25 / 0.5 = 1.5.
        vrednostZumiranja = 1.0f + (1.0f) * ((timeOfAnimationZoomIn) / 0.5f);

        // This is a second guard on the upper bound. The timer cap above already limits the factor
        // to 2.
        if (vrednostZumiranja > (1.0f + 1.0f)) {
            vrednostZumiranja = 1.0f + 1.0f;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Positions are the base coordinates multiplied by the factor, so they spread away
            // from the local origin at the same rate that the sprites grow. At factor 1.5, item
            // 0's X is 1.5 × -939 = -1408.5. At factor 2, the results equal the doubled arrays.
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }
        // ------------------------------------------------- //


        // ------------------------------------------------- //
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        // ------------------------------------------------- //
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

            // Items, circles and point displays all get the same factor as both position
            // multiplier and scale. The background is only scaled here, and its position is left
            // unchanged.
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            // Each circle follows its item's position, not the point display's, so circles stay
            // centred on the items.
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

        }
        // ------------------------------------------------- //
        return isAnimacijaZavrsena;
    }

    // ------------------------------------------------- //
    public bool AnimirajUmanjenjeDoNormaleElemenata() {

        // Like the zoom-in, this returns true only once the shared timer reaches its 0.5-second
        // cap. It also needs the timer at zero when it starts, otherwise it jumps partway or
        // straight to the end.
        bool isAnimacijaZavrsena = false;

        // The background's local position is computed into these two values and written at the
        // end. Unlike the zoom-in, this animation moves the background as well as scaling it.
        float pomerajPozadineX = 0;
        float pomerajPozadineY = 0;
        // ------------------------------------------------- //
        timeOfAnimationZoomIn += Time.deltaTime;

        // The elapsed time is capped at 0.5 seconds, which fixes the interpolation fraction at 1
        // on the last frame.
        if (timeOfAnimationZoomIn > 0.5f) {

            timeOfAnimationZoomIn = 0.5f;
            isAnimacijaZavrsena = true;
        }

        // The zoom factor falls linearly from 2 to 1, mirroring the zoom-in. At 0.25 s it is 2 -
        // 0.5 = 1.5. The check below keeps it from going under 1.
        vrednostZumiranja = 1.0f + 1.0f - (1.0f) * ((timeOfAnimationZoomIn) / 0.5f);

        if (vrednostZumiranja < 1.0f) {
            vrednostZumiranja = 1.0f;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Each coordinate is interpolated from its doubled value to its base value by the
            // fraction elapsed / 0.5. For item 0 at 0.25 s: -1878 + (-939 + 1878) × 0.5 = -1408.5.
            // This equals 1.5 × base, the same path the zoom-in takes in reverse.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * ((timeOfAnimationZoomIn) / 0.5f);

            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * ((timeOfAnimationZoomIn) / 0.5f);

            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * ((timeOfAnimationZoomIn) / 0.5f);

            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * ((timeOfAnimationZoomIn) / 0.5f);
        }

        // The background centre is interpolated the same way, from the enlarged centre fields to
        // the normal ones, using the fraction elapsed / 0.5.
        pomerajPozadineX = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * ((timeOfAnimationZoomIn) / 0.5f);
        pomerajPozadineY = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * ((timeOfAnimationZoomIn) / 0.5f);

        // On the final frame every position is set straight to its base and normal centre values.
        // This makes the resting layout not depend on the result of the interpolation arithmetic.
        if (isAnimacijaZavrsena) {

            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];

                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }

            pomerajPozadineX = pozadinaCentarXOsa;
            pomerajPozadineY = pozadinaCentarYOsa;
        }
        // ------------------------------------------------- //


        // ------------------------------------------------- //
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        // The background's position is written along with its scale, so it returns to
        // pozadinaCentarXOsa/YOsa at factor 1.
        pozadina.transform.localPosition = new Vector3(pomerajPozadineX, pomerajPozadineY, 0);
        // ------------------------------------------------- //
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

            // The same factor is applied to items, point displays and circles as in the zoom-in.
            // Circles again follow item positions, so all three element types stay together while
            // shrinking.
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        // ------------------------------------------------- //
        return isAnimacijaZavrsena;
    }
}
