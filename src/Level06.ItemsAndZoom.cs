/*
 * Fills per-item tables (names, points, base positions, doubled positions, score-display
 * positions, star positions, score travel times), then drives a linear 0.5-second zoom from scale
 * 1 to 2 and back, and pans the zoomed scene by mouse drag. PreuzmiPocetnePozicijePredmeta has to
 * run before the other methods, because they read the PREDMET_*, POEN_* and doubled tables it
 * fills. All methods share the aktuelnaPozicija* arrays, vrednostZumiranja and the background
 * centre, and both zoom methods share timeOfAnimationZoomIn. Both zoom methods only add to that
 * timer and clamp it, so it must be zero when an animation starts for the animation to last the
 * full 0.5 s.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour
{
    //Metoda u kojoj namestamo koordinate 
    //svakog od predmeta - jer ne moze se u Unityu unositi transform za svaki objekat ponaosob
    public void PreuzmiPocetnePozicijePredmeta()
    {

        // Each index ties a name, a point value and base X/Y coordinates together, and sixty
        // entries (0–59) are filled. The loops below read indices 0 to UKUPAN_BROJ_PREDMETA − 1,
        // so each index in that range needs an entry here. Only the sum of each expression is
        // stored, e.g. 100 + 44 gives X = 144 for Pillar.
        imenaSvihPredmeta[0] = "Pillar";
        brojPoenaPredmeta[0] = 250;
        PREDMET_KOORDINATA_X[0] = 100 + 44;
        PREDMET_KOORDINATA_Y[0] = 370;

        imenaSvihPredmeta[1] = "Cactus";
        brojPoenaPredmeta[1] = 250;
        PREDMET_KOORDINATA_X[1] = -634 + 171;
        PREDMET_KOORDINATA_Y[1] = -201 + 36;

        imenaSvihPredmeta[2] = "Tie";
        brojPoenaPredmeta[2] = 250;
        PREDMET_KOORDINATA_X[2] = -213 + -76;
        PREDMET_KOORDINATA_Y[2] = -135 + -37;

        imenaSvihPredmeta[3] = "Dagger";
        brojPoenaPredmeta[3] = 250;
        PREDMET_KOORDINATA_X[3] = -1050 + 107;
        PREDMET_KOORDINATA_Y[3] = -152 + 110;

        imenaSvihPredmeta[4] = "Hydrant";
        brojPoenaPredmeta[4] = 100;
        PREDMET_KOORDINATA_X[4] = -1022 + 27;
        PREDMET_KOORDINATA_Y[4] = 152 + -13;

        imenaSvihPredmeta[5] = "Seahorse";
        brojPoenaPredmeta[5] = 250;
        PREDMET_KOORDINATA_X[5] = 830 + -28;
        PREDMET_KOORDINATA_Y[5] = 103 + -1;

        imenaSvihPredmeta[6] = "Umbrella";
        brojPoenaPredmeta[6] = 250;
        PREDMET_KOORDINATA_X[6] = 997 + -89;
        PREDMET_KOORDINATA_Y[6] = 238 + 27;

        imenaSvihPredmeta[7] = "Boxing Gloves";
        brojPoenaPredmeta[7] = 250;
        PREDMET_KOORDINATA_X[7] = 440 + 51;
        PREDMET_KOORDINATA_Y[7] = -31 + -121;

        imenaSvihPredmeta[8] = "Statue Of Liberty";
        brojPoenaPredmeta[8] = 250;
        PREDMET_KOORDINATA_X[8] = -137 + 147;
        PREDMET_KOORDINATA_Y[8] = 470 + -87;


        imenaSvihPredmeta[9] = "Tiger";
        brojPoenaPredmeta[9] = 250;
        PREDMET_KOORDINATA_X[9] = 642 + -97;
        PREDMET_KOORDINATA_Y[9] = -128 + 89;

        imenaSvihPredmeta[10] = "Bowling Pins";
        brojPoenaPredmeta[10] = 250;
        PREDMET_KOORDINATA_X[10] = -972 + -26;
        PREDMET_KOORDINATA_Y[10] = -54 + 6;

        imenaSvihPredmeta[11] = "Mushroom";
        brojPoenaPredmeta[11] = 250;
        PREDMET_KOORDINATA_X[11] = 330 + -54;
        PREDMET_KOORDINATA_Y[11] = -225 + -28;

        imenaSvihPredmeta[12] = "Horse";
        brojPoenaPredmeta[12] = 100;
        PREDMET_KOORDINATA_X[12] = 425 + -34;
        PREDMET_KOORDINATA_Y[12] = 64 + 51;


        imenaSvihPredmeta[13] = "Baguettes";
        brojPoenaPredmeta[13] = 250;
        PREDMET_KOORDINATA_X[13] = -783 + 18;
        PREDMET_KOORDINATA_Y[13] = -257 + -18;

        imenaSvihPredmeta[14] = "Dolphins";
        brojPoenaPredmeta[14] = 250;
        PREDMET_KOORDINATA_X[14] = 949 + -50;
        PREDMET_KOORDINATA_Y[14] = -330 + 15;

        imenaSvihPredmeta[15] = "Greyhound";
        brojPoenaPredmeta[15] = 250;
        PREDMET_KOORDINATA_X[15] = 655 + -64;
        PREDMET_KOORDINATA_Y[15] = -221 + -12;


        imenaSvihPredmeta[16] = "Pizza";
        brojPoenaPredmeta[16] = 250;
        PREDMET_KOORDINATA_X[16] = 468 + -66;
        PREDMET_KOORDINATA_Y[16] = -254 + -3;


        imenaSvihPredmeta[17] = "Suitcase";
        brojPoenaPredmeta[17] = 250;
        PREDMET_KOORDINATA_X[17] = -910 + -10;
        PREDMET_KOORDINATA_Y[17] = -330 + 0;


        imenaSvihPredmeta[18] = "Elephant";
        brojPoenaPredmeta[18] = 250;
        PREDMET_KOORDINATA_X[18] = -256 + 82;
        PREDMET_KOORDINATA_Y[18] = -322 + 32;


        imenaSvihPredmeta[19] = "Owl";
        brojPoenaPredmeta[19] = 250;
        PREDMET_KOORDINATA_X[19] = -245 + 27;
        PREDMET_KOORDINATA_Y[19] = 77 + -117;

        imenaSvihPredmeta[20] = "Lizard";
        brojPoenaPredmeta[20] = 250;
        PREDMET_KOORDINATA_X[20] = -440 + 18;
        PREDMET_KOORDINATA_Y[20] = 436 + -2;


        imenaSvihPredmeta[21] = "Brush";
        brojPoenaPredmeta[21] = 250;
        PREDMET_KOORDINATA_X[21] = 112 + -128;
        PREDMET_KOORDINATA_Y[21] = -4 + -66;


        imenaSvihPredmeta[22] = "Captain's Hat";
        brojPoenaPredmeta[22] = 250;
        PREDMET_KOORDINATA_X[22] = 434 + 13;
        PREDMET_KOORDINATA_Y[22] = 402 + -13;

        imenaSvihPredmeta[23] = "Baseball Glove";
        brojPoenaPredmeta[23] = 250;
        PREDMET_KOORDINATA_X[23] = -329 + -8;
        PREDMET_KOORDINATA_Y[23] = -50 + 97;

        imenaSvihPredmeta[24] = "Sock";
        brojPoenaPredmeta[24] = 250;
        PREDMET_KOORDINATA_X[24] = -1016 + 56;
        PREDMET_KOORDINATA_Y[24] = 526 + -2;

        imenaSvihPredmeta[25] = "Hand";
        brojPoenaPredmeta[25] = 250;
        PREDMET_KOORDINATA_X[25] = -89 + 39;
        PREDMET_KOORDINATA_Y[25] = 526;


        imenaSvihPredmeta[26] = "Key Ring";
        brojPoenaPredmeta[26] = 250;
        PREDMET_KOORDINATA_X[26] = 1014 + -46;
        PREDMET_KOORDINATA_Y[26] = -67 + -6;

        imenaSvihPredmeta[27] = "Hand Fan";
        brojPoenaPredmeta[27] = 250;
        PREDMET_KOORDINATA_X[27] = -600 + 46;
        PREDMET_KOORDINATA_Y[27] = 409 + -34;

        imenaSvihPredmeta[28] = "Robot";
        brojPoenaPredmeta[28] = 150;
        PREDMET_KOORDINATA_X[28] = 974 + -11;
        PREDMET_KOORDINATA_Y[28] = -241 + 13;

        imenaSvihPredmeta[29] = "Screwdriver";
        brojPoenaPredmeta[29] = 250;
        PREDMET_KOORDINATA_X[29] = -855 + 42;
        PREDMET_KOORDINATA_Y[29] = -218 + 41;

        imenaSvihPredmeta[30] = "Stappler";
        brojPoenaPredmeta[30] = 250;
        PREDMET_KOORDINATA_X[30] = 255 + -3;
        PREDMET_KOORDINATA_Y[30] = 382 + -36;

        imenaSvihPredmeta[31] = "Sailing Boat";
        brojPoenaPredmeta[31] = 250;
        PREDMET_KOORDINATA_X[31] = -900 + 28;
        PREDMET_KOORDINATA_Y[31] = 98 + 10;

        imenaSvihPredmeta[32] = "Desk Lamp";
        brojPoenaPredmeta[32] = 150;
        PREDMET_KOORDINATA_X[32] = 385 + -19;
        PREDMET_KOORDINATA_Y[32] = 164 + -28;

        imenaSvihPredmeta[33] = "Fir Tree";
        brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] = 905 + 4;
        PREDMET_KOORDINATA_Y[33] = -85 + -4;

        imenaSvihPredmeta[34] = "Hand Lamp";
        brojPoenaPredmeta[34] = 150;
        PREDMET_KOORDINATA_X[34] = 658 + -16;
        PREDMET_KOORDINATA_Y[34] = -127 + 23;

        imenaSvihPredmeta[35] = "Ship In The Bottle";
        brojPoenaPredmeta[35] = 250;
        PREDMET_KOORDINATA_X[35] = 771 + 14;
        PREDMET_KOORDINATA_Y[35] = -294 + 6;

        imenaSvihPredmeta[36] = "Banana";
        brojPoenaPredmeta[36] = 250;
        PREDMET_KOORDINATA_X[36] = 700 + -31;
        PREDMET_KOORDINATA_Y[36] = 6 + 4;

        imenaSvihPredmeta[37] = "Trumpet";
        brojPoenaPredmeta[37] = 250;
        PREDMET_KOORDINATA_X[37] = -646 + -26;
        PREDMET_KOORDINATA_Y[37] = 41 + -10;

        imenaSvihPredmeta[38] = "Snack";
        brojPoenaPredmeta[38] = 150;
        PREDMET_KOORDINATA_X[38] = 1048 + -96;
        PREDMET_KOORDINATA_Y[38] = 465 + 52;

        imenaSvihPredmeta[39] = "Hat";
        brojPoenaPredmeta[39] = 250;
        PREDMET_KOORDINATA_X[39] = 729 + -28;
        PREDMET_KOORDINATA_Y[39] = -211 + 14;

        imenaSvihPredmeta[40] = "Grapes";
        brojPoenaPredmeta[40] = 100;
        PREDMET_KOORDINATA_X[40] = 253 + 74;
        PREDMET_KOORDINATA_Y[40] = 149 + 82;

        imenaSvihPredmeta[41] = "Zebra";
        brojPoenaPredmeta[41] = 250;
        PREDMET_KOORDINATA_X[41] = 578 + 103;
        PREDMET_KOORDINATA_Y[41] = 194 + 40;

        imenaSvihPredmeta[42] = "Gavel";
        brojPoenaPredmeta[42] = 250;
        PREDMET_KOORDINATA_X[42] = -321 + 0;
        PREDMET_KOORDINATA_Y[42] = -350 + 29;

        imenaSvihPredmeta[43] = "Key";
        brojPoenaPredmeta[43] = 150;
        PREDMET_KOORDINATA_X[43] = 252 + 17;
        PREDMET_KOORDINATA_Y[43] = 466 + 40;

        imenaSvihPredmeta[44] = "Hen";
        brojPoenaPredmeta[44] = 250;
        PREDMET_KOORDINATA_X[44] = -363 + 135;
        PREDMET_KOORDINATA_Y[44] = 272 + 27;

        imenaSvihPredmeta[45] = "Duck";
        brojPoenaPredmeta[45] = 250;
        PREDMET_KOORDINATA_X[45] = -373 + -24;
        PREDMET_KOORDINATA_Y[45] = 206 + 27;

        imenaSvihPredmeta[46] = "Piggy Bank";
        brojPoenaPredmeta[46] = 150;
        PREDMET_KOORDINATA_X[46] = -915 + -25;
        PREDMET_KOORDINATA_Y[46] = -225 + -15;

        imenaSvihPredmeta[47] = "Plane";
        brojPoenaPredmeta[47] = 250;
        PREDMET_KOORDINATA_X[47] = 791 + -14;
        PREDMET_KOORDINATA_Y[47] = 539 + -17;

        imenaSvihPredmeta[48] = "Bell";
        brojPoenaPredmeta[48] = 250;
        PREDMET_KOORDINATA_X[48] = -80 + 22;
        PREDMET_KOORDINATA_Y[48] = 177 + 21;

        imenaSvihPredmeta[49] = "Snail";
        brojPoenaPredmeta[49] = 250;
        PREDMET_KOORDINATA_X[49] = -562 + 24;
        PREDMET_KOORDINATA_Y[49] = 200 + 23;

        imenaSvihPredmeta[50] = "Seastar";
        brojPoenaPredmeta[50] = 150;
        PREDMET_KOORDINATA_X[50] = 75 + -24;
        PREDMET_KOORDINATA_Y[50] = 35 + 24;


        imenaSvihPredmeta[51] = "Playing Card";
        brojPoenaPredmeta[51] = 250;
        PREDMET_KOORDINATA_X[51] = -361 + 21;
        PREDMET_KOORDINATA_Y[51] = 116 + 21;

        imenaSvihPredmeta[52] = "Fish";
        brojPoenaPredmeta[52] = 150;
        PREDMET_KOORDINATA_X[52] = -200 + 28;
        PREDMET_KOORDINATA_Y[52] = 394 + 28;

        imenaSvihPredmeta[53] = "Avocado";
        brojPoenaPredmeta[53] = 250;
        PREDMET_KOORDINATA_X[53] = -821 + 23;
        PREDMET_KOORDINATA_Y[53] = 387 + 24;

        imenaSvihPredmeta[54] = "Shark";
        brojPoenaPredmeta[54] = 150;
        PREDMET_KOORDINATA_X[54] = -917 + 40;
        PREDMET_KOORDINATA_Y[54] = 504 + 40;

        imenaSvihPredmeta[55] = "Seashell";
        brojPoenaPredmeta[55] = 150;
        PREDMET_KOORDINATA_X[55] = 679 + -11;
        PREDMET_KOORDINATA_Y[55] = -333 + 10;

        imenaSvihPredmeta[56] = "Spider";
        brojPoenaPredmeta[56] = 150;
        PREDMET_KOORDINATA_X[56] = -266 + 0;
        PREDMET_KOORDINATA_Y[56] = 0 + 0;

        imenaSvihPredmeta[57] = "Padlock";
        brojPoenaPredmeta[57] = 150;
        PREDMET_KOORDINATA_X[57] = 50 + 5;
        PREDMET_KOORDINATA_Y[57] = 528 + -11;

        imenaSvihPredmeta[58] = "Mouth Organ";
        brojPoenaPredmeta[58] = 250;
        PREDMET_KOORDINATA_X[58] = 556 + 9;
        PREDMET_KOORDINATA_Y[58] = 342 + -18;

        imenaSvihPredmeta[59] = "Heart";
        brojPoenaPredmeta[59] = 150;
        PREDMET_KOORDINATA_X[59] = 467;
        PREDMET_KOORDINATA_Y[59] = 198 + -14;



        // Runs after every base coordinate is set, because each doubled value is read from the
        // base tables.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            // Doubled coordinates are where an item sits at zoom 2, since zoom-in places items at
            // zoom × base. Pillar (144, 370) becomes (288, 740).
            PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i];
            // Current positions start unzoomed, at the base coordinates.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];

        }


        // Twelve label slots form a 4-column by 3-row grid: X steps by 415 (−810, −395, 20, 435)
        // and Y steps by 50 (−450, −500, −550). This count is fixed and does not depend on
        // UKUPAN_BROJ_PREDMETA.
        TEXT_PREDMETA_KOORDINATA_X[0] = -810f;
        TEXT_PREDMETA_KOORDINATA_Y[0] = -450f;

        TEXT_PREDMETA_KOORDINATA_X[1] = -810f;
        TEXT_PREDMETA_KOORDINATA_Y[1] = -500f;

        TEXT_PREDMETA_KOORDINATA_X[2] = -810f;
        TEXT_PREDMETA_KOORDINATA_Y[2] = -550f;

        TEXT_PREDMETA_KOORDINATA_X[3] = -395f;
        TEXT_PREDMETA_KOORDINATA_Y[3] = -450f;

        TEXT_PREDMETA_KOORDINATA_X[4] = -395f;
        TEXT_PREDMETA_KOORDINATA_Y[4] = -500f;

        TEXT_PREDMETA_KOORDINATA_X[5] = -395f;
        TEXT_PREDMETA_KOORDINATA_Y[5] = -550f;

        TEXT_PREDMETA_KOORDINATA_X[6] = 20f;
        TEXT_PREDMETA_KOORDINATA_Y[6] = -450f;

        TEXT_PREDMETA_KOORDINATA_X[7] = 20f;
        TEXT_PREDMETA_KOORDINATA_Y[7] = -500f;

        TEXT_PREDMETA_KOORDINATA_X[8] = 20f;
        TEXT_PREDMETA_KOORDINATA_Y[8] = -550f;

        TEXT_PREDMETA_KOORDINATA_X[9] = 435f;
        TEXT_PREDMETA_KOORDINATA_Y[9] = -450f;

        TEXT_PREDMETA_KOORDINATA_X[10] = 435f;
        TEXT_PREDMETA_KOORDINATA_Y[10] = -500f;

        TEXT_PREDMETA_KOORDINATA_X[11] = 435f;
        TEXT_PREDMETA_KOORDINATA_Y[11] = -550f;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            // Each score display starts on its item's base position, so the score appears where
            // the item is. It gets doubled and current copies the same way the items do.
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
            POEN_UVECAN_KOORDINATA_X[i] = 2 * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 2 * POEN_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];

        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            // Travel time is the straight-line distance from the score's base position to the
            // fixed point (−887, 491), divided by BRZINA_POMERANJA_POENA, so every score moves at
            // the same speed. Pillar: dx = 144 + 887 = 1031 and dy = 370 − 491 = −121, giving a
            // distance of about 1038.1. A zero speed would give infinite times.
            float razlikaX = POEN_KOORDINATA_X[i] - (-887f);
            float razlikaY = POEN_KOORDINATA_Y[i] - 491f;
            float rastojanjeOdPredmetaDoLupe = Mathf.Sqrt(razlikaX * razlikaX
                                                        + razlikaY * razlikaY);
            // Times come from unzoomed positions, so they do not change with zoom or pan.
            vremeAnimiranjaPoena[i] = rastojanjeOdPredmetaDoLupe / BRZINA_POMERANJA_POENA;
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Star arrays are flattened with index i × MAX_BROJ_ZVEZDICA_PO_POENU + j, so they
            // must hold UKUPAN_BROJ_PREDMETA × MAX_BROJ_ZVEZDICA_PO_POENU entries. If the max were
            // 4, item 2 would use slots 8–11.
            for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++)
            {
                // All stars of one item start stacked on that item's score position, in base,
                // doubled and current form.
                ZVEZDICA_POEN_KOORDINATA_X[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = POEN_KOORDINATA_X[i];
                ZVEZDICA_POEN_KOORDINATA_Y[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = POEN_KOORDINATA_Y[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = POEN_UVECAN_KOORDINATA_X[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = POEN_UVECAN_KOORDINATA_Y[i];
                aktuelnaPozicijaXZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = aktuelnaPozicijaXPoen[i];
                aktuelnaPozicijaYZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = aktuelnaPozicijaYPoen[i];
            }
        }

    }

    //Metoda u kojoj pomeramo predmete i 
    //postavljamo im uvecanu velicinu na odgovarajuce koordinate
    public bool AnimirajUvecavanjeElemenata()
    {

        bool animacijaJeZavrsena = false;
        // Adds the frame's time. Once the total passes 0.5 it is clamped, and completion is
        // reported on that same call, so the last frame draws exactly zoom 2.
        timeOfAnimationZoomIn = timeOfAnimationZoomIn + Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f; //max value 0.5 giving linearity
            animacijaJeZavrsena = true;
        }

        // Scale rises linearly from 1 to 2. After 0.2 s it is 1 + 0.2 / 0.5 = 1.4.
        vrednostZumiranja = 1 + 1 * (timeOfAnimationZoomIn / 0.5f);

        // Caps the scale at 2.
        if (vrednostZumiranja > 2)
        {
            vrednostZumiranja = 2;
        }

        // Positions scale about the local origin from the base tables, so at 1.4 Pillar sits at
        // (201.6, 518). Any pan offset held in the current arrays is overwritten.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }

        // Only the background's scale changes here. Its position is left where it is.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

        // Items, krugZaVaranje objects and score displays all get the current zoom as their scale.
        // krugZaVaranje reuses the item positions so it stays on its item.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        // Returns true only on the frame the timer reaches 0.5. The caller must keep calling once
        // per frame until then.
        return animacijaJeZavrsena;
    }

    //Metoda u kojoj pomeramo predmete i 
    //postavljamo im velicinu najmanju za predmete i najmanju za pozadinu
    //tako da se dobija na kraju prvobitna slika bez zooma
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool animacijaJeZavrsena = false;
        float novaPozicijaXOsePozadine = 0;
        float novaPozicijaYOsePozadine = 0;
        // Uses the same timer as zoom-in. If the timer is still 0.5 from zoom-in, this finishes on
        // its first call.
        timeOfAnimationZoomIn = timeOfAnimationZoomIn + Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f; //max value 0.5 giving linearity
            animacijaJeZavrsena = true;
        }
        // Scale falls linearly from 2 to 1. At 0.1 s it is 2 − 0.2 = 1.8.
        vrednostZumiranja = 2 - 1 * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja < 1)
        {
            vrednostZumiranja = 1;
        }

        // Each position is interpolated from the doubled table to the base table, not from the
        // current panned position. At 0.25 s the fraction is 0.5, so Pillar's X is 288 + (144 −
        // 288) × 0.5 = 216.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] +
                (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i])
                * (timeOfAnimationZoomIn / 0.5f);

            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] +
                (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i])
                * (timeOfAnimationZoomIn / 0.5f);

            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] +
                (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i])
                * (timeOfAnimationZoomIn / 0.5f);

            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] +
                (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i])
                * (timeOfAnimationZoomIn / 0.5f);

        }

        // The background centre moves the same way, from pozadinaCentarXOsaUvecan/YOsaUvecan to
        // pozadinaCentarXOsa/YOsa. Those fields must hold the right values before the animation
        // starts.
        novaPozicijaXOsePozadine = pozadinaCentarXOsaUvecan +
               (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan)
               * (timeOfAnimationZoomIn / 0.5f);

        novaPozicijaYOsePozadine = pozadinaCentarYOsaUvecan +
               (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan)
               * (timeOfAnimationZoomIn / 0.5f);


        // On the final frame every value is snapped exactly to its target, so no rounding left by
        // the interpolation remains.
        if (animacijaJeZavrsena == true)
        {

            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }

            novaPozicijaXOsePozadine = pozadinaCentarXOsa;
            novaPozicijaYOsePozadine = pozadinaCentarYOsa;
        }


        // Unlike zoom-in, the background gets both scale and position here, so it returns to its
        // unzoomed centre.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        pozadina.transform.localPosition = new Vector3(novaPozicijaXOsePozadine, novaPozicijaYOsePozadine, 0.0f);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        // Returns true on the frame the timer reaches 0.5. Until then the caller keeps calling
        // once per frame.
        return animacijaJeZavrsena;
    }

    //Metoda u kojoj pomeramo predmete i 
    public void PomeriElementeZbogZumiranja()
    {

        // While the button is held, the old position is last frame's value and the new one is read
        // from the main camera, so the delta is the movement during this frame. Camera.main must
        // exist, or the call throws.
        if (Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            Vector3 worldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            mousePosX = worldPosition.x;
            mousePosY = worldPosition.y;
        }
        else
        {
            // With no button held, old is set equal to new, so the delta is zero. The first held
            // frame then measures from this hover position.
            Vector3 worldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            mousePosX = worldPosition.x;
            mousePosY = worldPosition.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // Only pointer positions above world Y −384 can pan. Below that line the delta is forced
        // to zero.
        if (mousePosY > -384)
        {
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }
        else //Za touch na dugme
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }

        // With this ratio and a height of 1152, the horizontal half-extent is 16/9 × 1152 / 2 =
        // 1024.
        float odnosStranica = 16f / 9f;

        // During a hint the user's drag is discarded. The scene only drifts, 20 units per frame,
        // to bring the hinted item back inside the limits.
        if (hintUToku)
        {
            deltaMousePosX = 0;
            deltaMousePosY = 0;

            // Horizontal limit is 1024 − 150 = 874.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = odnosStranica * 1152 / 2 - 150;

            // The vertical limit is 426 when the hinted item is above the origin and 234 when it
            // is at or below it.
            if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426;
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
            }

            //Ovim gasimo metodu pomeranja pozadine u odredjenim situacijama
            float rastojanjeDoObjektaNaKojiPokazujeHintXOsa = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float rastojanjeDoObjektaNaKojiPokazujeHintYOsa = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

            // If the item's distance from the centre exceeds the limit, the scene is pushed 20
            // units toward the centre. An item at X = 900 gives |900| > 874 and X > 0, so the
            // delta is −20 and the item moves to 880.
            if (rastojanjeDoObjektaNaKojiPokazujeHintXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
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

            // Same rule on Y. An item at Y = −250 gives |−250| > 234 and Y ≤ 0, so the delta is
            // +20.
            if (rastojanjeDoObjektaNaKojiPokazujeHintYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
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

        // Clamps the delta so the background centre stays within ±1024 horizontally. Centre 1000
        // with delta 50 gives delta 24, ending at 1024.
        if (pozadinaCentarXOsa + deltaMousePosX > odnosStranica * 1152 / 2)
        {
            deltaMousePosX = odnosStranica * 1152 / 2 - pozadinaCentarXOsa;
        }
        if (pozadinaCentarXOsa + deltaMousePosX < -odnosStranica * 1152 / 2)
        {
            deltaMousePosX = -odnosStranica * 1152 / 2 - pozadinaCentarXOsa;
        }

        // 1152 / 2 is integer division, giving a vertical bound of ±576 for the background centre.
        if (pozadinaCentarYOsa + deltaMousePosY > 1152 / 2)
        {
            deltaMousePosY = 1152 / 2 - pozadinaCentarYOsa;
        }
        if (pozadinaCentarYOsa + deltaMousePosY < -1152 / 2)
        {
            deltaMousePosY = -1152 / 2 - pozadinaCentarYOsa;
        }


        // The background centre and every item and score display move by the same clamped delta,
        // so the items stay aligned with the background.
        pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
        pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;
            aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
            aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
        }

        // The background is placed at z = 1 and the items at z = 0. Scales are not touched while
        // panning.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);

        }
    }


}
