/*
 * Sets up the level's item data (positions, names, point values) and drives a zoom between scale 1
 * and scale 2, mouse-drag panning of the zoomed scene, a reset back to the unzoomed layout, and
 * the leave-level dialog's hover, click and fade. Each item index i is shared across the parallel
 * arrays for the item sprite, its circle (krugZaVaranje), its point display and its slice of the
 * star arrays. Because the point coordinates are copied from the item coordinates,
 * PreuzmiPocetnePozicijePredmeta must run before PreuzmiPocetnePozicijePoena, which is the order
 * IskljuciZumiranje uses. Both zoom animations add to timeOfAnimationZoomIn and stop at 0.5
 * seconds, and both leave-level fades add to timeOfAnimationLeaveCurrentLevel, so each timer has
 * to be zeroed before its next animation or that animation finishes on its first frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public partial class Level01 : MonoBehaviour
{
    /// <summary>
    /// Fills the unzoomed item coordinates, the text-label coordinates and the item names. It also
    /// resets the live positions to the unzoomed layout, so calling it again discards any zoom or
    /// pan applied to those arrays.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    {
        PREDMET_KOORDINATA_X[0] = -697;
        PREDMET_KOORDINATA_Y[0] = -210;

        PREDMET_KOORDINATA_X[1] = -55;
        PREDMET_KOORDINATA_Y[1] = -55;

        PREDMET_KOORDINATA_X[2] = 478;
        PREDMET_KOORDINATA_Y[2] = 538;

        PREDMET_KOORDINATA_X[3] = 922;
        PREDMET_KOORDINATA_Y[3] = -265;

        PREDMET_KOORDINATA_X[4] = -793;
        PREDMET_KOORDINATA_Y[4] = 313;

        PREDMET_KOORDINATA_X[5] = 887;
        PREDMET_KOORDINATA_Y[5] = -40;

        PREDMET_KOORDINATA_X[6] = -244;
        PREDMET_KOORDINATA_Y[6] = -73;

        PREDMET_KOORDINATA_X[7] = 238;
        PREDMET_KOORDINATA_Y[7] = 41;

        PREDMET_KOORDINATA_X[8] = 134;
        PREDMET_KOORDINATA_Y[8] = -260;

        PREDMET_KOORDINATA_X[9] = 169;
        PREDMET_KOORDINATA_Y[9] = 490;

        // This slot, between 9 and 11, is addressed through the constant
        // UKUPAN_BROJ_REDOVA_U_MENIJU instead of a literal, and slots 12 and 15 likewise use
        // constants. The same constants index the text, name and point arrays, so changing any of
        // them changes which slot gets written.
        PREDMET_KOORDINATA_X[UKUPAN_BROJ_REDOVA_U_MENIJU] = 0;
        PREDMET_KOORDINATA_Y[UKUPAN_BROJ_REDOVA_U_MENIJU] = -278;

        PREDMET_KOORDINATA_X[11] = -340;
        PREDMET_KOORDINATA_Y[11] = 318;

        PREDMET_KOORDINATA_X[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = -217;
        PREDMET_KOORDINATA_Y[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 309;

        PREDMET_KOORDINATA_X[13] = 230;
        PREDMET_KOORDINATA_Y[13] = 154;

        PREDMET_KOORDINATA_X[14] = -505;
        PREDMET_KOORDINATA_Y[14] = 58;

        PREDMET_KOORDINATA_X[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 904;
        PREDMET_KOORDINATA_Y[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 176;

        PREDMET_KOORDINATA_X[16] = -701;
        PREDMET_KOORDINATA_Y[16] = 385;

        PREDMET_KOORDINATA_X[17] = 305;
        PREDMET_KOORDINATA_Y[17] = 276;

        PREDMET_KOORDINATA_X[18] = 526;
        PREDMET_KOORDINATA_Y[18] = -247;

        PREDMET_KOORDINATA_X[19] = 97;
        PREDMET_KOORDINATA_Y[19] = 308;

        PREDMET_KOORDINATA_X[20] = 906;
        PREDMET_KOORDINATA_Y[20] = 43;

        PREDMET_KOORDINATA_X[21] = 19;
        PREDMET_KOORDINATA_Y[21] = 352;

        PREDMET_KOORDINATA_X[22] = -458;
        PREDMET_KOORDINATA_Y[22] = -231;

        PREDMET_KOORDINATA_X[23] = 673;
        PREDMET_KOORDINATA_Y[23] = -200;




        // Precomputes each item's position at zoom 2 by doubling its coordinates, so item 0 at
        // (-697, -210) becomes (-1394, -420). The live position starts at the unzoomed value.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }



        // The twelve label slots form four columns at x = -810, -395, 20 and 435 and three rows at
        // y = -450, -500 and -550. Slot k sits in column k / 3 and row k % 3, so slot 7 is at (20,
        // -500).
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

        TEXT_PREDMETA_KOORDINATA_X[UKUPAN_BROJ_REDOVA_U_MENIJU] = 435;
        TEXT_PREDMETA_KOORDINATA_Y[UKUPAN_BROJ_REDOVA_U_MENIJU] = -500;

        TEXT_PREDMETA_KOORDINATA_X[11] = 435;
        TEXT_PREDMETA_KOORDINATA_Y[11] = -550;



        // The names follow the same index as the coordinates, so slot i names the item placed at
        // PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i].
        imenaSvihPredmeta[0] = "Bottle Opener";

        imenaSvihPredmeta[1] = "Clothes Hanger";

        imenaSvihPredmeta[2] = "Puzzle Piece";

        imenaSvihPredmeta[3] = "Film Reel";

        imenaSvihPredmeta[4] = "Faucet";

        imenaSvihPredmeta[5] = "Saw Blade";

        imenaSvihPredmeta[6] = "Boomerang";

        imenaSvihPredmeta[7] = "Chess Figure";

        imenaSvihPredmeta[8] = "Dolphin";

        imenaSvihPredmeta[9] = "Arrow";

        imenaSvihPredmeta[UKUPAN_BROJ_REDOVA_U_MENIJU] = "Lighter";

        imenaSvihPredmeta[11] = "Horse";

        imenaSvihPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = "Handprint";

        imenaSvihPredmeta[13] = "Ruler";

        imenaSvihPredmeta[14] = "Brush";

        imenaSvihPredmeta[BROJ_POENA_ZA_JEDNU_SEKUNDU] = "Women Symbol";

        imenaSvihPredmeta[16] = "Sword";

        imenaSvihPredmeta[17] = "Book";

        imenaSvihPredmeta[18] = "Gavel";

        imenaSvihPredmeta[19] = "Duck";

        imenaSvihPredmeta[20] = "Slice Of Bread";

        imenaSvihPredmeta[21] = "Ship's Wheel";

        imenaSvihPredmeta[22] = "Screwdriver";

        imenaSvihPredmeta[23] = "Comb";
    }

    /// <summary>
    /// Sets each item's point value and derives the point-display coordinates, the flight time of
    /// each point and the star coordinates from the item coordinates. It reads
    /// PREDMET_KOORDINATA_X/Y, so those must already be filled.
    /// </summary>
    public void PreuzmiPocetnePozicijePoena()
    {
        brojPoenaPredmeta[0] = 100;

        brojPoenaPredmeta[1] = 250;

        brojPoenaPredmeta[2] = 100;

        brojPoenaPredmeta[3] = 100;

        brojPoenaPredmeta[4] = 250;

        brojPoenaPredmeta[5] = 400;

        brojPoenaPredmeta[6] = 250;

        brojPoenaPredmeta[7] = 250;

        brojPoenaPredmeta[8] = 250;

        brojPoenaPredmeta[9] = 400;

        // This value and the one for the constant-indexed slot 12 come from
        // VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU. Every other slot uses a literal of 100, 250 or 400.
        brojPoenaPredmeta[UKUPAN_BROJ_REDOVA_U_MENIJU] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;

        brojPoenaPredmeta[11] = 400;

        brojPoenaPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;

        brojPoenaPredmeta[13] = 250;

        brojPoenaPredmeta[14] = 400;

        brojPoenaPredmeta[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 250;

        brojPoenaPredmeta[16] = 400;

        brojPoenaPredmeta[17] = 250;

        brojPoenaPredmeta[18] = 400;

        brojPoenaPredmeta[19] = 250;

        brojPoenaPredmeta[20] = 100;

        brojPoenaPredmeta[21] = 250;

        brojPoenaPredmeta[22] = 250;

        brojPoenaPredmeta[23] = 400;




        // Each point display starts on its item, and its zoomed position is again twice the base
        // position.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];

            POEN_UVECAN_KOORDINATA_X[i] = 2 * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 2 * POEN_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }

        // The flight time is the straight-line distance from the point's base position to (-887,
        // 491) divided by BRZINA_POMERANJA_POENA. For item 0, dx = -697 + 887 = 190 and dy = -210
        // - 491 = -701, which gives a distance of about 726.3 before the division. Base
        // coordinates are used, so zoom and pan do not change these times.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float xDistance = POEN_KOORDINATA_X[i] - (-887f);
            float yDistance = POEN_KOORDINATA_Y[i] - 491f;

            float distance = Mathf.Sqrt((xDistance * xDistance) + (yDistance * yDistance));

            vremeAnimiranjaPoena[i] = distance / BRZINA_POMERANJA_POENA;
        }


        // The star arrays are flattened with MAX_BROJ_ZVEZDICA_PO_POENU slots per item, so item
        // i's star j lives at index MAX_BROJ_ZVEZDICA_PO_POENU * i + j. Every star of an item
        // starts at that item's point position.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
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
    /// Called once per frame. It returns true on the frame the 0.5-second zoom-in completes and
    /// false before that.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
    {
        bool animacijaJeZavrsena = false;

        //Vreme za koje animacija treba da se izvede
        timeOfAnimationZoomIn += Time.deltaTime;
        // Clamping the timer at 0.5 makes later calls keep returning true at full zoom until the
        // timer is reset.
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;

            animacijaJeZavrsena = true;
        }

        // The scale rises linearly from 1 to 2, so at 0.25 s it is 1.5. The extra clamp guards the
        // upper bound.
        vrednostZumiranja = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja > 2.0f)
        {
            vrednostZumiranja = 2.0f;
        }


        // Positions scale about the origin from the base coordinates. At 0.25 s item 0 sits at
        // (-1045.5, -315), and at the end it matches the precomputed zoomed coordinates. The
        // background position is not changed here, only its scale.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }


        // The z scale stays 1, so only x and y grow.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);


            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        return animacijaJeZavrsena;
    }

    /// <summary>
    /// The reverse of the zoom-in, driven by the same timer. It returns true once 0.5 s have
    /// accumulated, and on that frame it snaps everything exactly onto the unzoomed layout.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool animacijaJeZavrsena = false;

        float pozadinaCentarXOsaTemp = 0;
        float pozadinaCentarYOsaTemp = 0;

        //Vreme za koje animacija treba da se izvede
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;

            animacijaJeZavrsena = true;
        }

        // The scale falls linearly from 2 to 1. At 0.1 s it is 2 - 0.2 = 1.8.
        vrednostZumiranja = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja < 1.0f)
        {
            vrednostZumiranja = 1.0f;
        }


        // Items interpolate from the doubled coordinates toward the base ones, not from their
        // current panned positions. At 0.1 s the fraction is 0.2, so item 0's x is -1394 + (-697 +
        // 1394) * 0.2 = -1254.6.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);


            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }

        // The background center moves on the same fraction from
        // pozadinaCentarXOsaUvecan/YOsaUvecan to pozadinaCentarXOsa/YOsa. Only the temporaries
        // change here; the stored centers stay as they are.
        pozadinaCentarXOsaTemp = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        pozadinaCentarYOsaTemp = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);


        // On the last frame exact values replace the interpolated ones, so no floating-point
        // remainder is left in the live positions.
        if (animacijaJeZavrsena)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];

                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }

            pozadinaCentarXOsaTemp = pozadinaCentarXOsa;
            pozadinaCentarYOsaTemp = pozadinaCentarYOsa;
        }

        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsaTemp, pozadinaCentarYOsaTemp, 0);


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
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
    /// Called per frame while zoomed. It turns the mouse drag into a delta, limits it, and shifts
    /// the background, items, circles and point displays by the same amount. During a hint it
    /// ignores the mouse and moves the scene 20 units per call toward the hinted item instead.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {
        // While the button is held, the delta is the motion between this frame and the last one.
        if (Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

            Vector3 virtualMousePositionInWorldCoordinates = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = virtualMousePositionInWorldCoordinates.x;
            mousePosY = virtualMousePositionInWorldCoordinates.y;
        }
        else
        {
            // With the button up, old and new are set equal so no movement accumulates, and the
            // next press starts from a zero delta instead of a jump.
            Vector3 virtualMousePositionInWorldCoordinates = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = virtualMousePositionInWorldCoordinates.x;
            mousePosY = virtualMousePositionInWorldCoordinates.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }


        // A pointer at or below y = -384 gives a zero delta.
        if (mousePosY > -384f)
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


        // With this factor, stranicaEkrana * 1152 / 2 works out to 1024, the horizontal bound used
        // below.
        float stranicaEkrana = 1.7777778f;


        // The mouse delta is discarded during a hint. The limits are 1024 - 150 = 874
        // horizontally, and 426 or 234 vertically depending on whether the hinted item is above or
        // below y = 0.
        if (hintUToku)
        {
            deltaMousePosX = 0.0f;
            deltaMousePosY = 0.0f;

            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = stranicaEkrana * 1152f / 2f - (50 + 100);

            if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
            }

            // The delta is zero at this point, so these are simply the item's absolute distances
            // from the origin.
            float rastojanjeOdCentraXOsa = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float rastojanjeOdCentraYOsa = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

            // An item beyond the limit is pulled back toward the center by 20 units per call,
            // opposite to the sign of its position. An item at x = 900 gets deltaMousePosX = -20.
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


        // Trims the delta so the background center stays within ±1024 horizontally and ±576
        // vertically. With the center at 1010 and a delta of 30, the sum 1040 exceeds 1024, so the
        // delta becomes 14. This also applies to the hint moves.
        if ((pozadinaCentarXOsa + deltaMousePosX) > stranicaEkrana * 1152f / 2f)
        {
            deltaMousePosX = stranicaEkrana * 1152f / 2f - pozadinaCentarXOsa;
        }
        if ((pozadinaCentarXOsa + deltaMousePosX) < -stranicaEkrana * 1152f / 2f)
        {
            deltaMousePosX = -stranicaEkrana * 1152f / 2f - pozadinaCentarXOsa;
        }



        if ((pozadinaCentarYOsa + deltaMousePosY) > 576f)
        {
            deltaMousePosY = 576f - pozadinaCentarYOsa;
        }
        if ((pozadinaCentarYOsa + deltaMousePosY) < -576f)
        {
            deltaMousePosY = -576f - pozadinaCentarYOsa;
        }




        // The same trimmed delta goes to the background and to every item and point, so they stay
        // aligned with each other.
        pozadinaCentarXOsa += deltaMousePosX;
        pozadinaCentarYOsa += deltaMousePosY;


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;

            aktuelnaPozicijaXPoen[i] += deltaMousePosX;
            aktuelnaPozicijaYPoen[i] += deltaMousePosY;
        }


        // The background is placed at z = 1 and the items at z = 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
        }
    }
    /// <summary>
    /// Returns to the unzoomed state: scale 1, zoom flag off, animation and point variables
    /// reinitialised, base positions reloaded and the background centered at (0, 0).
    /// </summary>
    public void IskljuciZumiranje()
    {
        vrednostZumiranja = 1;
        zumiranjeUkljuceno = false;

        // temp stays 0, so the zoom button always gets sprite 0 of mustraZoomIn.
        int temp = 0;

        // The order matters: the item positions are reloaded before the point positions, which
        // copy them.
        InicijalizujPromenljiveZaAnimaciju();

        InicijalizujPromenljiveZaPoene();

        PreuzmiPocetnePozicijePredmeta();

        PostaviSkaliranjeIspisaPredmeta();

        PreuzmiPocetnePozicijePoena();


        pozadinaCentarXOsa = 0;
        pozadinaCentarYOsa = 0;

        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);




        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[temp].GetComponent<SpriteRenderer>().sprite;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }


        // These loops use fixed counts of 8 and 1200 instead of array lengths, so zvezdicaZaHint
        // and prikazZvezdicaPoen need at least that many elements. The hint stars are parked at
        // (-927, -512) and the point stars at the origin.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].transform.localPosition = new Vector3(-927, -512, 1);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }


        for (int i = 0; i < 1200; i++)
        {
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0, 0, 1);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
    }
    /// <summary>
    /// Both buttons are checked independently. The hovered button gets sprite 1 and the other gets
    /// sprite 0. The method returns false when gameObjectNaKojeJeKursor is neither button, and in
    /// that case no sprite is changed.
    /// </summary>
    public bool MouseOverLeaveCurrentLevel(GameObject gameObjectNaKojeJeKursor)
    {
        bool perFormYesOrNo = false;

        if (leaveCurrentLevelYes == gameObjectNaKojeJeKursor)
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;

            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;

            perFormYesOrNo = true;
        }

        if (leaveCurrentLevelNo == gameObjectNaKojeJeKursor)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;

            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;

            perFormYesOrNo = true;
        }

        return perFormYesOrNo;
    }
    /// <summary>
    /// Puts both leave-level buttons back to sprite 0. It is used when the cursor is over neither
    /// button.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;

        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;

    }
    /// <summary>
    /// Returns 1 for the yes button, 2 for the no button and 0 for any other object, including
    /// null.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject kliknutiObjekat)
    {
        int odakle = 0;

        if (leaveCurrentLevelYes == kliknutiObjekat)
        {
            odakle = 1;
        }

        if (leaveCurrentLevelNo == kliknutiObjekat)
        {
            odakle = 2;
        }
        return odakle;
    }

    /// <summary>
    /// Must be called before each leave-level fade, because both fades add to this timer and never
    /// reset it.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0;
    }

    /// <summary>
    /// Called per frame. It fades the dialog background, the buttons and the menu text in over 0.25
    /// s and returns true once more than 0.25 s have accumulated.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaJeZavrsena = false;

        //Fade in Level

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        // The progress runs from 0 to 1 and is clamped at 1. At 0.1 s it is 0.4, so the sprites
        // get the color (0.4, 0.4, 0.4, 0.4), brightening from transparent black to opaque white.
        float kolorZaFade = (timeOfAnimationLeaveCurrentLevel) / 0.25f;
        if (kolorZaFade > 1)
        {
            kolorZaFade = 1;
        }

        float alpha = kolorZaFade;
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            animacijaJeZavrsena = true;
        }


        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(kolorZaFade, kolorZaFade, kolorZaFade, alpha);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(kolorZaFade, kolorZaFade, kolorZaFade, alpha);

        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(kolorZaFade, kolorZaFade, kolorZaFade, alpha);





        // The title line, text 0, scales its target color by the progress, alpha included, so it
        // reaches exactly zavrsniColorNaslov when the fade completes.
        float r = zavrsniColorNaslov.r * kolorZaFade;
        float g = zavrsniColorNaslov.g * kolorZaFade;
        float b = zavrsniColorNaslov.b * kolorZaFade;
        float a = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(r, g, b, a);


        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * kolorZaFade;
            g = zavrsniKolorText.g * kolorZaFade;
            b = zavrsniKolorText.b * kolorZaFade;
            a = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(r, g, b, a);
        }




        return animacijaJeZavrsena;
    }

    /// <summary>
    /// The mirror of the fade-in on the same timer. The progress falls from 1 to 0 over 0.25 s, so
    /// at 0.1 s every channel is 0.6 of its target, and the method returns true after 0.25 s.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaJeZavrsena = false;


        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float kolorZaFade = 1 - ((timeOfAnimationLeaveCurrentLevel) / 0.25f);
        if (kolorZaFade < 0)
        {
            kolorZaFade = 0;
        }

        float alpha = kolorZaFade;
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            animacijaJeZavrsena = true;
        }


        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(kolorZaFade, kolorZaFade, kolorZaFade, alpha);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(kolorZaFade, kolorZaFade, kolorZaFade, alpha);

        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(kolorZaFade, kolorZaFade, kolorZaFade, alpha);





        float r = zavrsniColorNaslov.r * kolorZaFade;
        float g = zavrsniColorNaslov.g * kolorZaFade;
        float b = zavrsniColorNaslov.b * kolorZaFade;
        // The text alpha is scaled by the same falling value, so both text colors end fully
        // transparent and black.
        float a = zavrsniColorNaslov.a * kolorZaFade;
        textUMeniju[0].color = new Color(r, g, b, a);


        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * kolorZaFade;
            g = zavrsniKolorText.g * kolorZaFade;
            b = zavrsniKolorText.b * kolorZaFade;
            a = zavrsniKolorText.a * kolorZaFade;
            textUMeniju[i].color = new Color(r, g, b, a);
        }



        return animacijaJeZavrsena;
    }
}
