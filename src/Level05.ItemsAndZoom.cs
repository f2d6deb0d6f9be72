/*
 * Builds the fixed layout of sixty items and animates a 2x zoom of that layout.
 * PreuzmiPocetnePozicijePredmeta fills parallel arrays indexed by item number: name, points and
 * base X/Y. From the base X/Y it derives doubled positions, current positions, points-display
 * positions, per-display travel times, star positions and twelve text positions.
 * AnimirajUvecavanjeElemenata and AnimirajUmanjenjeDoNormaleElemenata advance the shared timer
 * timeOfAnimationZoomIn by Time.deltaTime on each call. They place and scale the background,
 * items, krugZaVaranje and prikazPoena, returning true once 0.5 seconds are reached. Both read the
 * arrays filled by the setup method, so it must run before either animation.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public partial class Level05 : MonoBehaviour {
    /// <summary>
    /// Writes literal data into slots 0 to 59 and then derives every dependent array from the base
    /// coordinates. Any change to a base coordinate therefore also moves its doubled position,
    /// points display, stars and travel time. The item slot and the index of its scene objects
    /// (predmeti, krugZaVaranje, prikazPoena) must stay aligned, because the animations read the
    /// same index from all of them.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    {
        imenaSvihPredmeta[0] = "Paddle";
        brojPoenaPredmeta[0] = 100;
        PREDMET_KOORDINATA_X[0] = 214f;
        PREDMET_KOORDINATA_Y[0] = 273f;

        imenaSvihPredmeta[1] = "Surfboard";
        brojPoenaPredmeta[1] = 250;
        PREDMET_KOORDINATA_X[1] = 1003f;
        PREDMET_KOORDINATA_Y[1] = 14f;

        imenaSvihPredmeta[2] = "Gloves";
        brojPoenaPredmeta[2] = 250;
        PREDMET_KOORDINATA_X[2] = 919f;
        PREDMET_KOORDINATA_Y[2] = -300f;

        imenaSvihPredmeta[3] = "Seashell";
        brojPoenaPredmeta[3] = 250;
        PREDMET_KOORDINATA_X[3] = -958f;
        PREDMET_KOORDINATA_Y[3] = 487f;

        imenaSvihPredmeta[4] = "Lion";
        brojPoenaPredmeta[4] = 100;
        PREDMET_KOORDINATA_X[4] = -792f;
        PREDMET_KOORDINATA_Y[4] = 380f;

        imenaSvihPredmeta[5] = "Shuttlecock";
        brojPoenaPredmeta[5] = 100;
        PREDMET_KOORDINATA_X[5] = -151f;
        PREDMET_KOORDINATA_Y[5] = 428f;

        imenaSvihPredmeta[6] = "Mushroom";
        brojPoenaPredmeta[6] = 250;
        PREDMET_KOORDINATA_X[6] = -443f;
        PREDMET_KOORDINATA_Y[6] = 186f;

        imenaSvihPredmeta[7] = "Shark";
        brojPoenaPredmeta[7] = 100;
        PREDMET_KOORDINATA_X[7] = 466f;
        PREDMET_KOORDINATA_Y[7] = 397f;

        imenaSvihPredmeta[8] = "Basket";
        brojPoenaPredmeta[8] = 250;
        PREDMET_KOORDINATA_X[8] = -647f;
        PREDMET_KOORDINATA_Y[8] = 164f;

        imenaSvihPredmeta[9] = "Sun";
        brojPoenaPredmeta[9] = 250;
        PREDMET_KOORDINATA_X[9] = 908f;
        PREDMET_KOORDINATA_Y[9] = -108f;

        // This entry is written through the index held in UKUPAN_BROJ_REDOVA_U_MENIJU rather than
        // a literal. Changing that constant therefore moves where it lands.
        imenaSvihPredmeta[UKUPAN_BROJ_REDOVA_U_MENIJU] = "Boxing Gloves";
        brojPoenaPredmeta[UKUPAN_BROJ_REDOVA_U_MENIJU] = 250;
        PREDMET_KOORDINATA_X[UKUPAN_BROJ_REDOVA_U_MENIJU] = -949f;
        PREDMET_KOORDINATA_Y[UKUPAN_BROJ_REDOVA_U_MENIJU] = 210f;

        imenaSvihPredmeta[11] = "Sunflower";
        brojPoenaPredmeta[11] = 250;
        PREDMET_KOORDINATA_X[11] = 0f;
        PREDMET_KOORDINATA_Y[11] = 426f;

        // This entry is likewise written through the index held in
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE. Its slot follows that constant's value.
        imenaSvihPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = "Wig";
        brojPoenaPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 250;
        PREDMET_KOORDINATA_X[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 765f;
        PREDMET_KOORDINATA_Y[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = -29f;

        imenaSvihPredmeta[13] = "Mouse";
        brojPoenaPredmeta[13] = 250;
        PREDMET_KOORDINATA_X[13] = -347f;
        PREDMET_KOORDINATA_Y[13] = 342f;

        imenaSvihPredmeta[14] = "Axe";
        brojPoenaPredmeta[14] = 250;
        PREDMET_KOORDINATA_X[14] = -184f;
        PREDMET_KOORDINATA_Y[14] = 328f;

        imenaSvihPredmeta[15] = "Plane";
        brojPoenaPredmeta[15] = 400;
        PREDMET_KOORDINATA_X[15] = 741f;
        PREDMET_KOORDINATA_Y[15] = 109f;

        imenaSvihPredmeta[16] = "Four-Leaf Clover";
        brojPoenaPredmeta[16] = 400;
        PREDMET_KOORDINATA_X[16] = 992f;
        PREDMET_KOORDINATA_Y[16] = 278f;

        imenaSvihPredmeta[17] = "Binoculars";
        brojPoenaPredmeta[17] = 250;
        PREDMET_KOORDINATA_X[17] = -38f;
        PREDMET_KOORDINATA_Y[17] = -14f;

        imenaSvihPredmeta[18] = "Rolling Pin";
        brojPoenaPredmeta[18] = 400;
        PREDMET_KOORDINATA_X[18] = 39f;
        PREDMET_KOORDINATA_Y[18] = 336f;

        imenaSvihPredmeta[19] = "Metronome";
        brojPoenaPredmeta[19] = 250;
        PREDMET_KOORDINATA_X[19] = -587f;
        PREDMET_KOORDINATA_Y[19] = -85f;

        imenaSvihPredmeta[20] = "Cactus";
        brojPoenaPredmeta[20] = 400;
        PREDMET_KOORDINATA_X[20] = -864f;
        PREDMET_KOORDINATA_Y[20] = 532f;

        imenaSvihPredmeta[21] = "Belt";
        brojPoenaPredmeta[21] = 250;
        PREDMET_KOORDINATA_X[21] = -519f;
        PREDMET_KOORDINATA_Y[21] = 145f;

        imenaSvihPredmeta[22] = "Scissors";
        brojPoenaPredmeta[22] = 250;
        PREDMET_KOORDINATA_X[22] = -328f;
        PREDMET_KOORDINATA_Y[22] = 438f;

        imenaSvihPredmeta[23] = "Ice Cream";
        brojPoenaPredmeta[23] = 250;
        PREDMET_KOORDINATA_X[23] = 209f;
        PREDMET_KOORDINATA_Y[23] = -275f;

        imenaSvihPredmeta[24] = "Owl";
        brojPoenaPredmeta[24] = 250;
        PREDMET_KOORDINATA_X[24] = -114f;
        PREDMET_KOORDINATA_Y[24] = -149f;

        imenaSvihPredmeta[25] = "Pineapple";
        brojPoenaPredmeta[25] = 250;
        PREDMET_KOORDINATA_X[25] = -794f;
        PREDMET_KOORDINATA_Y[25] = 176f;

        imenaSvihPredmeta[26] = "Men Symbol";
        brojPoenaPredmeta[26] = 400;
        PREDMET_KOORDINATA_X[26] = 634f;
        PREDMET_KOORDINATA_Y[26] = 253f;

        imenaSvihPredmeta[27] = "Bell";
        brojPoenaPredmeta[27] = 250;
        PREDMET_KOORDINATA_X[27] = -326f;
        PREDMET_KOORDINATA_Y[27] = 25f;

        imenaSvihPredmeta[28] = "Seahorse";
        brojPoenaPredmeta[28] = 250;
        PREDMET_KOORDINATA_X[28] = -44f;
        PREDMET_KOORDINATA_Y[28] = 132f;

        imenaSvihPredmeta[29] = "Pliers";
        brojPoenaPredmeta[29] = 400;
        PREDMET_KOORDINATA_X[29] = 288f;
        PREDMET_KOORDINATA_Y[29] = -93f;

        imenaSvihPredmeta[30] = "Club";
        brojPoenaPredmeta[30] = 400;
        PREDMET_KOORDINATA_X[30] = 411f;
        PREDMET_KOORDINATA_Y[30] = 247f;

        imenaSvihPredmeta[31] = "Dragonfly";
        brojPoenaPredmeta[31] = 400;
        PREDMET_KOORDINATA_X[31] = 914f;
        PREDMET_KOORDINATA_Y[31] = 12f;

        imenaSvihPredmeta[32] = "Hat";
        brojPoenaPredmeta[32] = 250;
        PREDMET_KOORDINATA_X[32] = -555f;
        PREDMET_KOORDINATA_Y[32] = 442f;

        imenaSvihPredmeta[33] = "Frog";
        brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] = -440f;
        PREDMET_KOORDINATA_Y[33] = 512f;

        imenaSvihPredmeta[34] = "Turtle";
        brojPoenaPredmeta[34] = 100;
        PREDMET_KOORDINATA_X[34] = -380f;
        PREDMET_KOORDINATA_Y[34] = -238f;

        imenaSvihPredmeta[35] = "Antlers";
        brojPoenaPredmeta[35] = 400;
        PREDMET_KOORDINATA_X[35] = 459f;
        PREDMET_KOORDINATA_Y[35] = 534f;

        imenaSvihPredmeta[36] = "Spider";
        brojPoenaPredmeta[36] = 250;
        PREDMET_KOORDINATA_X[36] = 758f;
        PREDMET_KOORDINATA_Y[36] = 279f;

        imenaSvihPredmeta[37] = "Tie";
        brojPoenaPredmeta[37] = 400;
        PREDMET_KOORDINATA_X[37] = -221f;
        PREDMET_KOORDINATA_Y[37] = -12f;

        imenaSvihPredmeta[38] = "Cookie";
        brojPoenaPredmeta[38] = 250;
        PREDMET_KOORDINATA_X[38] = 59f;
        PREDMET_KOORDINATA_Y[38] = -73f;

        imenaSvihPredmeta[39] = "Pepper";
        brojPoenaPredmeta[39] = 250;
        PREDMET_KOORDINATA_X[39] = 864f;
        PREDMET_KOORDINATA_Y[39] = 191f;

        imenaSvihPredmeta[40] = "Dagger";
        brojPoenaPredmeta[40] = 250;
        PREDMET_KOORDINATA_X[40] = -416f;
        PREDMET_KOORDINATA_Y[40] = 27f;

        imenaSvihPredmeta[41] = "Crowbar";
        brojPoenaPredmeta[41] = 250;
        PREDMET_KOORDINATA_X[41] = -488f;
        PREDMET_KOORDINATA_Y[41] = 39f;

        imenaSvihPredmeta[42] = "Padlock";
        brojPoenaPredmeta[42] = 250;
        PREDMET_KOORDINATA_X[42] = -571f;
        PREDMET_KOORDINATA_Y[42] = -325f;

        imenaSvihPredmeta[43] = "Beaver";
        brojPoenaPredmeta[43] = 250;
        PREDMET_KOORDINATA_X[43] = 119f;
        PREDMET_KOORDINATA_Y[43] = 430f;

        imenaSvihPredmeta[44] = "Hand Saw";
        brojPoenaPredmeta[44] = 400;
        PREDMET_KOORDINATA_X[44] = 86f;
        PREDMET_KOORDINATA_Y[44] = -162f;

        imenaSvihPredmeta[45] = "Heart";
        brojPoenaPredmeta[45] = 250;
        PREDMET_KOORDINATA_X[45] = 119f;
        PREDMET_KOORDINATA_Y[45] = 30f;

        imenaSvihPredmeta[46] = "Car Wheel";
        brojPoenaPredmeta[46] = 400;
        PREDMET_KOORDINATA_X[46] = 901f;
        PREDMET_KOORDINATA_Y[46] = 546f;

        imenaSvihPredmeta[47] = "Cheetah";
        brojPoenaPredmeta[47] = 400;
        PREDMET_KOORDINATA_X[47] = -284f;
        PREDMET_KOORDINATA_Y[47] = 34f;

        imenaSvihPredmeta[48] = "Hand Fan";
        brojPoenaPredmeta[48] = 250;
        PREDMET_KOORDINATA_X[48] = -179f;
        PREDMET_KOORDINATA_Y[48] = 102f;

        imenaSvihPredmeta[49] = "Lantern";
        brojPoenaPredmeta[49] = 250;
        PREDMET_KOORDINATA_X[49] = 815f;
        PREDMET_KOORDINATA_Y[49] = -188f;

        // The name "Seashell" also appears at slot 3. Names are not unique keys, so items are told
        // apart only by index.
        imenaSvihPredmeta[50] = "Seashell";
        brojPoenaPredmeta[50] = 250;
        PREDMET_KOORDINATA_X[50] = 679f;
        PREDMET_KOORDINATA_Y[50] = -227f;

        imenaSvihPredmeta[51] = "USB Memory Stick";
        brojPoenaPredmeta[51] = 250;
        PREDMET_KOORDINATA_X[51] = -601f;
        PREDMET_KOORDINATA_Y[51] = 25f;

        imenaSvihPredmeta[52] = "Sheriff's Badge";
        brojPoenaPredmeta[52] = 400;
        PREDMET_KOORDINATA_X[52] = 362f;
        PREDMET_KOORDINATA_Y[52] = -294f;

        imenaSvihPredmeta[53] = "Piece Of Bread";
        brojPoenaPredmeta[53] = 400;
        PREDMET_KOORDINATA_X[53] = 932f;
        PREDMET_KOORDINATA_Y[53] = 144f;

        imenaSvihPredmeta[54] = "Comb";
        brojPoenaPredmeta[54] = 250;
        PREDMET_KOORDINATA_X[54] = 543f;
        PREDMET_KOORDINATA_Y[54] = -32f;

        imenaSvihPredmeta[55] = "Clock";
        brojPoenaPredmeta[55] = 250;
        PREDMET_KOORDINATA_X[55] = -216f;
        PREDMET_KOORDINATA_Y[55] = -197f;

        imenaSvihPredmeta[56] = "Hammer";
        brojPoenaPredmeta[56] = 100;
        PREDMET_KOORDINATA_X[56] = -528f;
        PREDMET_KOORDINATA_Y[56] = 348f;

        imenaSvihPredmeta[57] = "Clothes Button";
        brojPoenaPredmeta[57] = 250;
        PREDMET_KOORDINATA_X[57] = 278f;
        PREDMET_KOORDINATA_Y[57] = 269f;

        imenaSvihPredmeta[58] = "Camel";
        brojPoenaPredmeta[58] = 400;
        PREDMET_KOORDINATA_X[58] = -922f;
        PREDMET_KOORDINATA_Y[58] = -50f;

        imenaSvihPredmeta[59] = "Boomerang";
        brojPoenaPredmeta[59] = 250;
        PREDMET_KOORDINATA_X[59] = -750f;
        PREDMET_KOORDINATA_Y[59] = -18f;

        // The zoom-out animation starts from these doubled positions, which match where the
        // zoom-in leaves each item at factor 2. Current positions start at the base layout, the
        // same state the zoom-out ends in.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Doubling is about the local origin. For example, Paddle at (214, 273) becomes (428,
            // 546), so points far from the origin move the farthest when zoomed.
            PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        // Twelve text positions form a grid of four columns (X -810, -395, 20, 435, each 415
        // apart) by three rows (Y -450, -500, -550, each 50 apart). Index = column * 3 + row, so
        // index 4 is column 1, row 1, at (-395, -500).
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
        // This grid cell (column 3, row 1) is addressed through the same constant index as the
        // "Boxing Gloves" item above.
        TEXT_PREDMETA_KOORDINATA_X[UKUPAN_BROJ_REDOVA_U_MENIJU] = 435f;
        TEXT_PREDMETA_KOORDINATA_Y[UKUPAN_BROJ_REDOVA_U_MENIJU] = -500f;
        TEXT_PREDMETA_KOORDINATA_X[11] = 435f;
        TEXT_PREDMETA_KOORDINATA_Y[11] = -550f;

        // Each points display begins exactly on its item. Its doubled and current positions are
        // derived the same way as the item's, which keeps display and item together through both
        // zoom animations.
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
        {
            POEN_KOORDINATA_X[j] = PREDMET_KOORDINATA_X[j];
            POEN_KOORDINATA_Y[j] = PREDMET_KOORDINATA_Y[j];
            POEN_UVECAN_KOORDINATA_X[j] = 2 * POEN_KOORDINATA_X[j];
            POEN_UVECAN_KOORDINATA_Y[j] = 2 * POEN_KOORDINATA_Y[j];
            aktuelnaPozicijaXPoen[j] = POEN_KOORDINATA_X[j];
            aktuelnaPozicijaYPoen[j] = POEN_KOORDINATA_Y[j];
        }

        // Computes, for each points display, its straight-line distance from its base position to
        // the fixed point (-887, 491). That distance is divided by BRZINA_POMERANJA_POENA, giving
        // a time that grows with distance at a constant speed.
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
        {
            // Worked example for Paddle: razlikaX = 214 + 887 = 1101 and razlikaY = 273 - 491 =
            // -218. The distance is sqrt(1101² + 218²) = sqrt(1259725) ≈ 1122.4.
            float razlikaX = POEN_KOORDINATA_X[j] - (-887f);
            float razlikaY = POEN_KOORDINATA_Y[j] - 491f;

            float totalDistance = Mathf.Sqrt(razlikaX * razlikaX + razlikaY * razlikaY);

            // A zero BRZINA_POMERANJA_POENA would give infinite or NaN times here, so the speed
            // must be positive.
            vremeAnimiranjaPoena[j] = totalDistance / BRZINA_POMERANJA_POENA;
        }

        // Stars are stored flat, MAX_BROJ_ZVEZDICA_PO_POENU per points display. Star k of display
        // j lives at slot MAX * j + k, so the star arrays need room for UKUPAN_BROJ_PREDMETA * MAX
        // entries.
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
        {
            for (int k = 0; k < MAX_BROJ_ZVEZDICA_PO_POENU; k++)
            {

                // Every star of display j starts on that display's base, doubled and current
                // position. The stars therefore share one starting point until moved elsewhere.
                ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * j + k] 
                    = POEN_KOORDINATA_X[j];
                ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * j + k] 
                    = POEN_KOORDINATA_Y[j];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * j + k] 
                    = POEN_UVECAN_KOORDINATA_X[j];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * j + k] 
                    = POEN_UVECAN_KOORDINATA_Y[j];
                aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + k] 
                    = aktuelnaPozicijaXPoen[j];
                aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + k] 
                    = aktuelnaPozicijaYPoen[j];
            }
        }
    }

    /// <summary>
    /// Zoom-in step, meant to be called repeatedly until it returns true. The factor is 1 + elapsed
    /// / 0.5, so it rises linearly from 1 to 2 over half a second. Each position is the factor
    /// times its base coordinate; at elapsed 0.25 the factor is 1.5 and Paddle's X is 321. The
    /// background is only scaled here, not repositioned.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
    {
        bool finishedLerping = false;
        // Nothing in this method resets the shared timer to zero. If it still holds 0.5 from an
        // earlier animation, this call immediately reports finished with the factor at 2.
        timeOfAnimationZoomIn += Time.deltaTime;
        // The comparison is strictly greater, so a frame landing exactly on 0.5 draws the final
        // state but returns false. The next call then returns true.
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            finishedLerping = true;
        }
        // With the timer clamped to [0, 0.5], this stays in [1, 2]. The check below keeps the
        // factor at 2 at most even if the timer were larger.
        vrednostZumiranja = 1f + 1f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja > 2f)
        {
            vrednostZumiranja = 2f;
        }

        //pomera se
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Recomputed from the base arrays on every call, not accumulated from the previous
            // frame. Uneven frame times therefore cannot make the positions drift.
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }

        // Only the background scale changes during zoom-in; its localPosition is left as it was.
        pozadina.transform.localScale = new Vector3(
            vrednostZumiranja,
            vrednostZumiranja,
            1f);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Each item, its krugZaVaranje circle and its points display get the same factor as
            // scale and a position scaled by that factor. This keeps them on the same spots of the
            // zoomed background.
            predmeti[i].transform.localPosition = new Vector3(
                aktuelnaPozicijaXPredmeta[i],
                aktuelnaPozicijaYPredmeta[i],
                0f);
            predmeti[i].transform.localScale = new Vector3(
                vrednostZumiranja,
                vrednostZumiranja,
                1f);

            //samo mu je prosledjena ista pozicija kao i predmetu
            krugZaVaranje[i].transform.localPosition = new Vector3(
                aktuelnaPozicijaXPredmeta[i],
                aktuelnaPozicijaYPredmeta[i],
                0f);
            // The circle takes exactly the item's position and scale, so it stays centred on the
            // item.
            krugZaVaranje[i].transform.localScale = new Vector3(
                vrednostZumiranja,
                vrednostZumiranja,
                1f);

            prikazPoena[i].transform.localPosition = new Vector3(
                aktuelnaPozicijaXPoen[i],
                aktuelnaPozicijaYPoen[i],
                0f);
            prikazPoena[i].transform.localScale = new Vector3(
                vrednostZumiranja,
                vrednostZumiranja,
                1f);
        }

        // True only on the call where elapsed time first exceeds 0.5, and on any later call while
        // the timer stays clamped.
        return finishedLerping;
    }

    /// <summary>
    /// Zoom-out step, the reverse of zoom-in and likewise called until it returns true. It also
    /// advances timeOfAnimationZoomIn, so that timer must be back at zero before the zoom-out
    /// starts. The factor falls from 2 to 1, and positions are interpolated from the doubled arrays
    /// to the base arrays. The background position also moves from
    /// pozadinaCentarXOsaUvecan/YOsaUvecan to pozadinaCentarXOsa/YOsa.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool finishedLerping = false;
        float currentX = 0f;
        float currentY = 0f;
        // Same clamping as zoom-in: the timer stops at 0.5 and the call that crosses it marks the
        // animation finished.
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            finishedLerping = true;
        }
        // Linear from 2 down to 1. At elapsed 0.25 the factor is 1.5.
        vrednostZumiranja = 2f - 1f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja < 1f)
        {
            vrednostZumiranja = 1f;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Doubled + (base - doubled) * t equals (2 - t) * base, where t = elapsed / 0.5. At t
            // = 0.5 Paddle's X is 428 + (214 - 428) * 0.5 = 321, the same value the zoom-in gives
            // at factor 1.5.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] +
                (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] +
                (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] +
                (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] +
                (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }

        // The background centre moves linearly between the two stored centres over the same 0.5
        // seconds as the items.
        currentX = pozadinaCentarXOsaUvecan +
            (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * 
            (timeOfAnimationZoomIn / 0.5f);
        currentY = pozadinaCentarYOsaUvecan +
            (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * 
            (timeOfAnimationZoomIn / 0.5f);

        // On the finishing call, positions are set directly to the base values and background
        // centres. The layout then ends exactly where the setup method placed it, independent of
        // the interpolation arithmetic.
        if (finishedLerping)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }
            currentX = pozadinaCentarXOsa;
            currentY = pozadinaCentarYOsa;
        }

        // The background gets both scale and position here, unlike zoom-in, which only scales it.
        pozadina.transform.localScale = new Vector3(
            vrednostZumiranja,
            vrednostZumiranja,
            1f);
        pozadina.transform.localPosition = new Vector3(
            currentX,
            currentY,
            0f);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(
                aktuelnaPozicijaXPredmeta[i],
                aktuelnaPozicijaYPredmeta[i],
                0f);
            predmeti[i].transform.localScale = new Vector3(
                vrednostZumiranja,
                vrednostZumiranja,
                1f);

            // Points displays follow the same interpolation as their items, so each display stays
            // on its item.
            prikazPoena[i].transform.localPosition = new Vector3(
                aktuelnaPozicijaXPoen[i],
                aktuelnaPozicijaYPoen[i],
                0f);
            prikazPoena[i].transform.localScale = new Vector3(
                vrednostZumiranja,
                vrednostZumiranja,
                1f);

            //samo mu je prosledjena ista pozicija kao i predmetu
            krugZaVaranje[i].transform.localPosition = new Vector3(
                aktuelnaPozicijaXPredmeta[i],
                aktuelnaPozicijaYPredmeta[i],
                0f);
            krugZaVaranje[i].transform.localScale = new Vector3(
                vrednostZumiranja,
                vrednostZumiranja,
                1f);
        }

        // The caller stops calling this once it returns true. Further calls would redraw the same
        // final base layout.
        return finishedLerping;
    }
}
