/*
 * Fills parallel per-item tables for a hidden-object scene with the name, the point value and the
 * unzoomed position of each item, then derives the doubled positions, the point-label positions,
 * the durations of the flying-star animations and the start positions of the stars. Three
 * per-frame routines then drive the view. The zoom-in routine scales everything from 1 to 2 over
 * half a second, and the zoom-out routine interpolates back to scale 1. The panning routine shifts
 * the background, the items, their circles and their point labels by a clamped mouse-drag delta.
 * PreuzmiPocetnePozicijePredmeta must run first, because every other method reads the arrays it
 * fills. Both animations advance the same timeOfAnimationZoomIn counter, and neither method resets
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level21 : MonoBehaviour {
    /// <summary>
    /// Index i means the same item in every table: name, points, base X/Y, zoomed X/Y and current
    /// X/Y. Entries 0–59 are written explicitly here, while the loops further down run up to
    /// UKUPAN_BROJ_PREDMETA.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    {
        // Dosadjujemo potrebne podatke. Dodajem pocetne koordinate objekata, koje se koriste za zumiranje (pocetne koordinate pre zumiranja * 2 = koordinate nakon zumiranja)
        imenaSvihPredmeta[0] = "Arrow";
        // The point values used in this table are 50, 100 and 250.
        brojPoenaPredmeta[0] = 250;
        // Base coordinates are local positions at scale 1, measured from the parent's origin. In
        // this table X lies between -987 and 987 and Y between -351 and 540.
        PREDMET_KOORDINATA_X[0] = -593;
        PREDMET_KOORDINATA_Y[0] = 209;

        imenaSvihPredmeta[1] = "Pillar";
        brojPoenaPredmeta[1] = 250;
        PREDMET_KOORDINATA_X[1] = 948;
        PREDMET_KOORDINATA_Y[1] = -171;

        imenaSvihPredmeta[2] = "Sword";
        brojPoenaPredmeta[2] = 250;
        PREDMET_KOORDINATA_X[2] = 199;
        PREDMET_KOORDINATA_Y[2] = 54;

        imenaSvihPredmeta[3] = "Violin";
        brojPoenaPredmeta[3] = 100;
        PREDMET_KOORDINATA_X[3] = -410;
        PREDMET_KOORDINATA_Y[3] = -168;

        imenaSvihPredmeta[4] = "Walking Stick";
        brojPoenaPredmeta[4] = 250;
        PREDMET_KOORDINATA_X[4] = -987;
        PREDMET_KOORDINATA_Y[4] = -84;

        imenaSvihPredmeta[5] = "Broom";
        brojPoenaPredmeta[5] = 100;
        PREDMET_KOORDINATA_X[5] = 853;
        PREDMET_KOORDINATA_Y[5] = -243;

        imenaSvihPredmeta[6] = "Tie";
        brojPoenaPredmeta[6] = 250;
        PREDMET_KOORDINATA_X[6] = -913;
        PREDMET_KOORDINATA_Y[6] = 419;

        imenaSvihPredmeta[7] = "Radio";
        brojPoenaPredmeta[7] = 250;
        PREDMET_KOORDINATA_X[7] = -308;
        PREDMET_KOORDINATA_Y[7] = -176;

        imenaSvihPredmeta[8] = "Vase";
        brojPoenaPredmeta[8] = 50;
        PREDMET_KOORDINATA_X[8] = 442;
        PREDMET_KOORDINATA_Y[8] = 239;

        imenaSvihPredmeta[9] = "Sailing Boat";
        brojPoenaPredmeta[9] = 50;
        PREDMET_KOORDINATA_X[9] = 318;
        PREDMET_KOORDINATA_Y[9] = 147;

        imenaSvihPredmeta[10] = "Toothbrush";
        brojPoenaPredmeta[10] = 250;
        PREDMET_KOORDINATA_X[10] = -545;
        PREDMET_KOORDINATA_Y[10] = 95;

        imenaSvihPredmeta[11] = "Paper Bag";
        brojPoenaPredmeta[11] = 100;
        PREDMET_KOORDINATA_X[11] = -920;
        PREDMET_KOORDINATA_Y[11] = -276;

        imenaSvihPredmeta[12] = "Pigeon";
        brojPoenaPredmeta[12] = 100;
        PREDMET_KOORDINATA_X[12] = -840;
        PREDMET_KOORDINATA_Y[12] = 504;

        imenaSvihPredmeta[13] = "Snail";
        brojPoenaPredmeta[13] = 250;
        PREDMET_KOORDINATA_X[13] = -328;
        PREDMET_KOORDINATA_Y[13] = 245;

        imenaSvihPredmeta[14] = "Monocular";
        brojPoenaPredmeta[14] = 250;
        PREDMET_KOORDINATA_X[14] = -390;
        PREDMET_KOORDINATA_Y[14] = 102;

        imenaSvihPredmeta[15] = "Rake";
        brojPoenaPredmeta[15] = 250;
        PREDMET_KOORDINATA_X[15] = -55;
        PREDMET_KOORDINATA_Y[15] = -200;

        imenaSvihPredmeta[16] = "Corn";
        brojPoenaPredmeta[16] = 250;
        PREDMET_KOORDINATA_X[16] = 556;
        PREDMET_KOORDINATA_Y[16] = 346;

        imenaSvihPredmeta[17] = "Shield";
        brojPoenaPredmeta[17] = 250;
        PREDMET_KOORDINATA_X[17] = -501;
        PREDMET_KOORDINATA_Y[17] = -33;

        imenaSvihPredmeta[18] = "Rabbit";
        brojPoenaPredmeta[18] = 250;
        PREDMET_KOORDINATA_X[18] = 220;
        PREDMET_KOORDINATA_Y[18] = -288;

        imenaSvihPredmeta[19] = "Pliers";
        brojPoenaPredmeta[19] = 250;
        PREDMET_KOORDINATA_X[19] = -48;
        PREDMET_KOORDINATA_Y[19] = 540;

        imenaSvihPredmeta[20] = "Hat";
        brojPoenaPredmeta[20] = 100;
        PREDMET_KOORDINATA_X[20] = -590;
        PREDMET_KOORDINATA_Y[20] = -296;

        imenaSvihPredmeta[21] = "Sheep";
        brojPoenaPredmeta[21] = 250;
        PREDMET_KOORDINATA_X[21] = 366;
        PREDMET_KOORDINATA_Y[21] = -235;

        imenaSvihPredmeta[22] = "Mask";
        brojPoenaPredmeta[22] = 250;
        PREDMET_KOORDINATA_X[22] = 533;
        PREDMET_KOORDINATA_Y[22] = -240;

        imenaSvihPredmeta[23] = "Clothes Hanger";
        brojPoenaPredmeta[23] = 250;
        PREDMET_KOORDINATA_X[23] = -811;
        PREDMET_KOORDINATA_Y[23] = 17;

        imenaSvihPredmeta[24] = "Camera";
        brojPoenaPredmeta[24] = 250;
        PREDMET_KOORDINATA_X[24] = 305;
        PREDMET_KOORDINATA_Y[24] = 380;

        imenaSvihPredmeta[25] = "Book";
        brojPoenaPredmeta[25] = 250;
        PREDMET_KOORDINATA_X[25] = -715;
        PREDMET_KOORDINATA_Y[25] = -83;

        imenaSvihPredmeta[26] = "Boomerang";
        brojPoenaPredmeta[26] = 250;
        PREDMET_KOORDINATA_X[26] = 470;
        PREDMET_KOORDINATA_Y[26] = -76;

        imenaSvihPredmeta[27] = "Dog";
        brojPoenaPredmeta[27] = 250;
        PREDMET_KOORDINATA_X[27] = -773;
        PREDMET_KOORDINATA_Y[27] = -280;

        imenaSvihPredmeta[28] = "Daisy";
        brojPoenaPredmeta[28] = 250;
        PREDMET_KOORDINATA_X[28] = -58;
        PREDMET_KOORDINATA_Y[28] = 377;

        imenaSvihPredmeta[29] = "Key";
        brojPoenaPredmeta[29] = 250;
        PREDMET_KOORDINATA_X[29] = 470;
        PREDMET_KOORDINATA_Y[29] = -147;

        imenaSvihPredmeta[30] = "Spear";
        brojPoenaPredmeta[30] = 250;
        PREDMET_KOORDINATA_X[30] = 481;
        PREDMET_KOORDINATA_Y[30] = -21;

        imenaSvihPredmeta[31] = "Chocolate";
        brojPoenaPredmeta[31] = 250;
        PREDMET_KOORDINATA_X[31] = 815;
        PREDMET_KOORDINATA_Y[31] = -44;

        imenaSvihPredmeta[32] = "Blackberry";
        brojPoenaPredmeta[32] = 250;
        PREDMET_KOORDINATA_X[32] = -230;
        PREDMET_KOORDINATA_Y[32] = 47;

        imenaSvihPredmeta[33] = "Ladybug";
        brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] = 987;
        PREDMET_KOORDINATA_Y[33] = 535;

        imenaSvihPredmeta[34] = "Globe";
        brojPoenaPredmeta[34] = 250;
        PREDMET_KOORDINATA_X[34] = 895;
        PREDMET_KOORDINATA_Y[34] = 530;

        imenaSvihPredmeta[35] = "Horseshoe";
        brojPoenaPredmeta[35] = 50;
        PREDMET_KOORDINATA_X[35] = -177;
        PREDMET_KOORDINATA_Y[35] = 375;

        imenaSvihPredmeta[36] = "Gingerbread Men";
        brojPoenaPredmeta[36] = 250;
        PREDMET_KOORDINATA_X[36] = 692;
        PREDMET_KOORDINATA_Y[36] = 181;

        imenaSvihPredmeta[37] = "Gourd";
        brojPoenaPredmeta[37] = 250;
        PREDMET_KOORDINATA_X[37] = -789;
        PREDMET_KOORDINATA_Y[37] = 242;

        imenaSvihPredmeta[38] = "Crown";
        brojPoenaPredmeta[38] = 250;
        PREDMET_KOORDINATA_X[38] = 690;
        PREDMET_KOORDINATA_Y[38] = -255;

        imenaSvihPredmeta[39] = "Icicles";
        brojPoenaPredmeta[39] = 250;
        PREDMET_KOORDINATA_X[39] = -750;
        PREDMET_KOORDINATA_Y[39] = 353;

        imenaSvihPredmeta[40] = "Hen";
        brojPoenaPredmeta[40] = 250;
        PREDMET_KOORDINATA_X[40] = 548;
        PREDMET_KOORDINATA_Y[40] = 68;

        imenaSvihPredmeta[41] = "High Heel Shoe";
        brojPoenaPredmeta[41] = 250;
        PREDMET_KOORDINATA_X[41] = -40;
        PREDMET_KOORDINATA_Y[41] = -322;

        imenaSvihPredmeta[42] = "Fish";
        brojPoenaPredmeta[42] = 250;
        PREDMET_KOORDINATA_X[42] = 567;
        PREDMET_KOORDINATA_Y[42] = -163;

        imenaSvihPredmeta[43] = "Scratches";
        brojPoenaPredmeta[43] = 250;
        PREDMET_KOORDINATA_X[43] = -511;
        PREDMET_KOORDINATA_Y[43] = 342;

        imenaSvihPredmeta[44] = "Dragon";
        brojPoenaPredmeta[44] = 250;
        PREDMET_KOORDINATA_X[44] = 579;
        PREDMET_KOORDINATA_Y[44] = 27;

        imenaSvihPredmeta[45] = "Cow";
        brojPoenaPredmeta[45] = 250;
        PREDMET_KOORDINATA_X[45] = 460;
        PREDMET_KOORDINATA_Y[45] = 502;

        // The escaped quotes make the stored name Letter "E", quotes included.
        imenaSvihPredmeta[46] = "Letter \"E\"";
        brojPoenaPredmeta[46] = 250;
        PREDMET_KOORDINATA_X[46] = -786;
        PREDMET_KOORDINATA_Y[46] = 128;

        imenaSvihPredmeta[47] = "Parrot";
        brojPoenaPredmeta[47] = 250;
        PREDMET_KOORDINATA_X[47] = 148;
        PREDMET_KOORDINATA_Y[47] = 384;

        imenaSvihPredmeta[48] = "Snowflake";
        brojPoenaPredmeta[48] = 50;
        PREDMET_KOORDINATA_X[48] = 132;
        PREDMET_KOORDINATA_Y[48] = -33;

        imenaSvihPredmeta[49] = "Ice Cream";
        brojPoenaPredmeta[49] = 250;
        PREDMET_KOORDINATA_X[49] = 681;
        PREDMET_KOORDINATA_Y[49] = 43;

        imenaSvihPredmeta[50] = "Waffle";
        brojPoenaPredmeta[50] = 250;
        PREDMET_KOORDINATA_X[50] = 978;
        PREDMET_KOORDINATA_Y[50] = 375;

        imenaSvihPredmeta[51] = "Peace Sign";
        brojPoenaPredmeta[51] = 250;
        PREDMET_KOORDINATA_X[51] = -235;
        PREDMET_KOORDINATA_Y[51] = 519;

        imenaSvihPredmeta[52] = "Hot Pad";
        brojPoenaPredmeta[52] = 250;
        PREDMET_KOORDINATA_X[52] = 431;
        PREDMET_KOORDINATA_Y[52] = -350;

        imenaSvihPredmeta[53] = "Belt";
        brojPoenaPredmeta[53] = 250;
        PREDMET_KOORDINATA_X[53] = -257;
        PREDMET_KOORDINATA_Y[53] = -351;

        imenaSvihPredmeta[54] = "Feather";
        brojPoenaPredmeta[54] = 50;
        PREDMET_KOORDINATA_X[54] = 131;
        PREDMET_KOORDINATA_Y[54] = 538;

        imenaSvihPredmeta[55] = "Leaf";
        brojPoenaPredmeta[55] = 250;
        PREDMET_KOORDINATA_X[55] = 665;
        PREDMET_KOORDINATA_Y[55] = -71;

        imenaSvihPredmeta[56] = "Umbrella";
        brojPoenaPredmeta[56] = 250;
        PREDMET_KOORDINATA_X[56] = -442;
        PREDMET_KOORDINATA_Y[56] = 454;

        imenaSvihPredmeta[57] = "Hair Grip";
        brojPoenaPredmeta[57] = 250;
        PREDMET_KOORDINATA_X[57] = 20;
        PREDMET_KOORDINATA_Y[57] = 215;

        imenaSvihPredmeta[58] = "Caterpillar";
        brojPoenaPredmeta[58] = 250;
        PREDMET_KOORDINATA_X[58] = -336;
        PREDMET_KOORDINATA_Y[58] = 318;

        imenaSvihPredmeta[59] = "Squirrel";
        brojPoenaPredmeta[59] = 250;
        PREDMET_KOORDINATA_X[59] = 803;
        PREDMET_KOORDINATA_Y[59] = 65;


        // Racunamo koordinate predmeta i poena nakon uvecavanja
        // posle se ova dva puta mnoze sa vrednosti ZUM koja se poveca od 1 do 2 
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The zoomed target is the base position times 2, because zooming scales about the
            // origin. For example, Arrow at (-593, 209) becomes (-1186, 418).
            PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i];
            // Current positions start at the base values, so the scene begins unzoomed and
            // unpanned.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }


        // Dosadjujemo koordinate za prikaz imena predmeta, koje igraci treba da pronadju
        // G L A V N I     M E N I
        TEXT_PREDMETA_KOORDINATA_X[0] = -810;
        // Name labels sit in a grid of 12 slots: columns at X -810, -395, 20 and 435 (415 apart)
        // and rows at Y -450, -500 and -550 (50 apart). Slots fill column by column, three per
        // column.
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


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Each point label starts exactly on its item. It is kept in separate arrays because
            // the animation and panning code move aktuelnaPozicijaXPoen/YPoen on their own.
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
            POEN_UVECAN_KOORDINATA_X[i] = 2 * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 2 * POEN_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }


        // Sracunavamo koliko treba da traje animacija zvezdice koja odleti
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The duration is the straight-line distance from the label's unzoomed position to the
            // fixed point (-887, 491), divided by BRZINA_POMERANJA_POENA, so every star travels at
            // the same speed. For Arrow, dx = 294 and dy = -282, which gives a distance of √165960
            // ≈ 407.4. Only base coordinates are used, so zoom and pan do not change the duration.
            float razlikaPocetnihKoordinata_X_Osa = POEN_KOORDINATA_X[i] - (-887.0f);
            float razlikaPocetnihKoordinata_Y_Osa = POEN_KOORDINATA_Y[i] - 491.0f;
            float distance = Mathf.Sqrt(razlikaPocetnihKoordinata_X_Osa * razlikaPocetnihKoordinata_X_Osa + razlikaPocetnihKoordinata_Y_Osa * razlikaPocetnihKoordinata_Y_Osa);
            vremeAnimiranjaPoena[i] = distance / BRZINA_POMERANJA_POENA;
        }



        // Pocetno azuriranje koordinata zvezdica koje se animiraju kad se trazeni item pronadje
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++)
            {
                // The star arrays are flat, with item i owning slots MAX_BROJ_ZVEZDICA_PO_POENU*i
                // through MAX_BROJ_ZVEZDICA_PO_POENU*i + MAX_BROJ_ZVEZDICA_PO_POENU - 1. Every
                // star of an item starts on that item's point label, in both the base and the
                // zoomed copies.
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
    /// Called once per frame during the zoom-in. It returns false until the accumulated time
    /// reaches 0.5 s and true from then on. It rebuilds positions as zoom × base coordinate, so any
    /// pan offset stored in the current positions is overwritten. The background is scaled, but its
    /// position is not changed here.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
    {
        // Only the frame on which the clamp below fires, and any later frame, reports completion.
        bool isEnded = false;

        // Zelimo da se merenje vremena sabira samo ako animacija traje, a ne da se stalno poveca u Update
        timeOfAnimationZoomIn += Time.deltaTime;
        // Clamping at 0.5 makes the last frame land exactly on scale 2. Repeated calls then keep
        // returning true with scale 2 until timeOfAnimationZoomIn is set back to zero.
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            isEnded = true;
        }

        // This is a linear ramp from 1 to 2. At t = 0.25 the zoom is 1.5, so Arrow's X becomes 1.5
        // × -593 = -889.5.
        vrednostZumiranja = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja > 2.0f)
        {
            vrednostZumiranja = 2.0f;
        }


        // Items and point labels are both scaled about the origin, which keeps their relative
        // layout the same as the background grows.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];

        }
        
        // Z stays 1 so the background sprite scales only in the plane.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            // The circle follows its item's position and scale exactly, so it stays aligned over
            // the item.
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        return isEnded;
    }



    /// <summary>
    /// Called once per frame during the zoom-out. It shares timeOfAnimationZoomIn with the zoom-in.
    /// If the counter is still 0.5 from the zoom-in, the first call goes straight to scale 1 and
    /// returns true. Positions interpolate from the fixed doubled coordinates back to base, and the
    /// background centre moves from pozadinaCentar*Uvecan to pozadinaCentar*.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool isEnded = false;

        float trenutniCentarXOsaBackgrounda = 0;
        float trenutniCentarYOsaBackgrounda = 0;

        // Zelimo da se merenje vremena sabira samo ako animacija traje, a ne da se stalno poveca u Update
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            isEnded = true;
        }

        // The zoom falls linearly from 2 to 1. At t = 0.25 it is 1.5, and the lower clamp keeps it
        // at 1 or above.
        vrednostZumiranja = (2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f));
        if (vrednostZumiranja < 1.0f)
        {
            vrednostZumiranja = 1.0f;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Linear interpolation goes from the zoomed position to the base position with the
            // fraction t/0.5. For Arrow at t = 0.25: -1186 + (-593 + 1186) × 0.5 = -889.5. This
            // matches the zoom-in value at the same zoom.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);

            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);

        }

        // The background centre uses the same fraction, so it reaches pozadinaCentarXOsa/YOsa on
        // the same frame that the items reach base.
        trenutniCentarXOsaBackgrounda = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        trenutniCentarYOsaBackgrounda = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

        // On the final frame the positions are written straight from the base tables, so the rest
        // state equals the stored coordinates rather than an interpolated float.
        if (isEnded == true)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }

            trenutniCentarXOsaBackgrounda = pozadinaCentarXOsa;
            trenutniCentarYOsaBackgrounda = pozadinaCentarYOsa;
        }


        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        // Unlike the zoom-in, this routine also writes the background position, placing it at the
        // interpolated centre.
        pozadina.transform.localPosition = new Vector3(trenutniCentarXOsaBackgrounda, trenutniCentarYOsaBackgrounda, 0);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            // Point labels get the same scale as their items, so they shrink back to size 1
            // together.
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        return isEnded;
    }




    /// <summary>
    /// Called per frame to pan the scene. The drag delta is the change in the mouse's world
    /// position since the last frame while the left button is held, and it is zero otherwise.
    /// During a hint, dragging is replaced by automatic steps that bring the hinted item back
    /// toward the centre. The delta is then clamped so the background centre stays within ±1024 on
    /// X and ±576 on Y. That same delta is added to the background, the items, the circles and the
    /// point labels.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {
        // Odredjivanje brzine pomeranja, u zavisnosti od toga da li je levi taster misa pritisnut
        if (Input.GetMouseButton(0))
        {
            // While the button is held, the previous frame's position becomes the old one. On the
            // first pressed frame this is the position recorded by the else branch on the frame
            // before, so no jump is produced.
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
        }
        else
        {
            // While the button is released, old and new are set equal, so the next delta is zero
            // and the scene stays still.
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // When the pointer's world Y is at or below -384, old is set equal to new and the delta
        // becomes zero, so no panning starts from that strip.
        if (mousePosY > -384.0f)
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


        // This is 16/9. Multiplied by 1152 and halved, it gives the X bound of 1024 used below,
        // while the Y bound is 1152/2 = 576.
        float ASPECT_RATIO_WIDTH = 1.7777778f;

        // Ako je aktivan hint, onda se zaustavlja pomeranje zbog toga i onog sto smo pokusali da izvedemo predhodno
        if (hintUToku)
        {
            // Any drag delta is thrown away while a hint is running. Only the fixed 20-unit steps
            // below can move the scene.
            deltaMousePosX = 0;
            deltaMousePosY = 0;

            // The X limit is 1024 - 150 = 874. The Y limit is 426 for an item above the centre and
            // 234 for one at or below it.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = ASPECT_RATIO_WIDTH * 1152.0f / 2.0f - 150.0f;
            if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
            }


            // Because the delta was just zeroed, these values are the absolute current X and Y of
            // the hinted item.
            float trenutnoRastojanjeOdCentraPoX = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float trenutnoRastojanjeOdCentraPoY = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

            if (trenutnoRastojanjeOdCentraPoX > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                // Znaci pomera se na ispravnu stranu
                if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                {
                    // If the item lies beyond the limit, the scene moves 20 units per frame toward
                    // the centre. For example, an item at X 950 gets a delta of -20 on each frame
                    // until its X is at or below 874.
                    deltaMousePosX = (-1) * 20.0f;
                }
                else
                {
                    deltaMousePosX = 20.0f;
                }

            }

            if (trenutnoRastojanjeOdCentraPoY > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                // Znaci pomera se na ispravnu stranu
                if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                {
                    // The Y rule is the same, with the limit chosen by the item's side of the
                    // centre. An item at Y 450 is above 426, so it is moved down by 20 per frame.
                    deltaMousePosY = (-1) * 20.0f;
                }
                else
                {
                    deltaMousePosY = 20.0f;
                }

            }
        }


        // Provera da li je uopste moguce pomeranje ili je presao granicu pozadine
        if (pozadinaCentarXOsa + deltaMousePosX > ASPECT_RATIO_WIDTH * 1152.0f / 2.0f)
        {
            // The delta is cut so the centre lands exactly on the bound instead of crossing it.
            // For example, a centre of 1000 with a delta of +50 gives a delta of 24 and a centre
            // of 1024. This clamp also applies to the hint steps, so they shrink or stop at the
            // edge.
            deltaMousePosX = ASPECT_RATIO_WIDTH * 1152.0f / 2.0f - pozadinaCentarXOsa;
        }

        // This is the mirror case for the left bound of -1024.
        if (pozadinaCentarXOsa + deltaMousePosX < (-1) * ASPECT_RATIO_WIDTH * 1152.0f / 2.0f)
        {
            deltaMousePosX = (-1) * ASPECT_RATIO_WIDTH * 1152.0f / 2.0f - pozadinaCentarXOsa;
        }

        // This is the same clamp on Y, with the bound at +576.
        if (pozadinaCentarYOsa + deltaMousePosY > 1152.0f / 2.0f)
        {
            deltaMousePosY = 1152.0f / 2.0f - pozadinaCentarYOsa;
        }

        // This is the mirror case for the lower bound of -576.
        if (pozadinaCentarYOsa + deltaMousePosY < (-1) * (1152.0f / 2.0f))
        {
            deltaMousePosY = (-1) * (1152.0f / 2.0f) - pozadinaCentarYOsa;
        }


        // The background centre and every element move by the same clamped delta, so items stay
        // aligned with the background at any zoom. The star position arrays are not shifted here.
        pozadinaCentarXOsa += deltaMousePosX;
        pozadinaCentarYOsa += deltaMousePosY;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
            aktuelnaPozicijaXPoen[i] += deltaMousePosX;
            aktuelnaPozicijaYPoen[i] += deltaMousePosY;
        }

        // This writes the background position with z = 1, whereas the zoom-out writes z = 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Only positions are written here. Scale stays at whatever the last zoom animation
            // set.
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
        }
    }

}
