/*
 * Builds Level14's per-item layout tables and drives the zoom-in, zoom-out and drag-panning of the
 * scene that uses them. PreuzmiPocetnePozicijePredmeta fills parallel arrays indexed by item. It
 * starts from hand-set base positions and derives the doubled, current, point-display and star
 * positions from them, so it must run before the other methods. The two zoom methods are per-frame
 * steppers that share timeOfAnimationZoomIn, rebuild the current-position arrays from the base or
 * doubled ones, and return true once 0.5 s has passed. PomeriElementeZbogZumiranja shifts the
 * background centre and the same current-position arrays by a clamped mouse delta. The zoom and
 * pan methods then push those arrays into the transforms of predmeti, krugZaVaranje and
 * prikazPoena.
 */
using UnityEngine;
using UnityEngine.UI;
using System; 


public partial class Level14 : MonoBehaviour {

    /// <summary>
    /// Fills the parallel per-item arrays, where index i means the same item in every array, then
    /// derives every other position from PREDMET_KOORDINATA. The zoom and pan methods read the
    /// base, doubled and current arrays written here. Calling this again resets any drag or zoom
    /// offset held in the current positions.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    {
        // Each block sets one item's label, point value and base position in the unzoomed layout.
        // Most items give 250 points, while Camel, Ship, Propeller, Microphone and Kings Orb give
        // 100.
        imenaSvihPredmeta[0] = "Pen";
        brojPoenaPredmeta[0] = 250;
        PREDMET_KOORDINATA_X[0] = -538f;
        PREDMET_KOORDINATA_Y[0] = 212f;

        imenaSvihPredmeta[1] = "Baseball Bat";
        brojPoenaPredmeta[1] = 250;
        PREDMET_KOORDINATA_X[1] = -56f;
        PREDMET_KOORDINATA_Y[1] = 203f;

        imenaSvihPredmeta[2] = "Axe";
        brojPoenaPredmeta[2] = 250;
        PREDMET_KOORDINATA_X[2] = 646f;
        PREDMET_KOORDINATA_Y[2] = 125f;

        imenaSvihPredmeta[3] = "Knife";
        brojPoenaPredmeta[3] = 250;
        PREDMET_KOORDINATA_X[3] = -865f;
        PREDMET_KOORDINATA_Y[3] = 182f;

        imenaSvihPredmeta[4] = "Chopsticks";
        brojPoenaPredmeta[4] = 250;
        PREDMET_KOORDINATA_X[4] = 171f;
        PREDMET_KOORDINATA_Y[4] = 109f;

        imenaSvihPredmeta[5] = "Cactus";
        brojPoenaPredmeta[5] = 250;
        PREDMET_KOORDINATA_X[5] = -984f;
        PREDMET_KOORDINATA_Y[5] = -104f;

        imenaSvihPredmeta[6] = "Umbrella";
        brojPoenaPredmeta[6] = 250;
        PREDMET_KOORDINATA_X[6] = 90f;
        PREDMET_KOORDINATA_Y[6] = -100f;

        imenaSvihPredmeta[7] = "Statue Of Liberty";
        brojPoenaPredmeta[7] = 250;
        PREDMET_KOORDINATA_X[7] = -917f;
        PREDMET_KOORDINATA_Y[7] = 234f;

        imenaSvihPredmeta[8] = "Steering Wheel";
        brojPoenaPredmeta[8] = 250;
        PREDMET_KOORDINATA_X[8] = 900f;
        PREDMET_KOORDINATA_Y[8] = -216f;

        imenaSvihPredmeta[9] = "Cat";
        brojPoenaPredmeta[9] = 250;
        PREDMET_KOORDINATA_X[9] = 560f;
        PREDMET_KOORDINATA_Y[9] = -129f;

        imenaSvihPredmeta[10] = "Horse";
        brojPoenaPredmeta[10] = 250;
        PREDMET_KOORDINATA_X[10] = 781f;
        PREDMET_KOORDINATA_Y[10] = 121f;

        imenaSvihPredmeta[11] = "Horseshoe";
        brojPoenaPredmeta[11] = 250;
        PREDMET_KOORDINATA_X[11] = -343f;
        PREDMET_KOORDINATA_Y[11] = -312f;

        imenaSvihPredmeta[12] = "Candlestick";
        brojPoenaPredmeta[12] = 250;
        PREDMET_KOORDINATA_X[12] = -472f;
        PREDMET_KOORDINATA_Y[12] = 118f;

        imenaSvihPredmeta[13] = "Bell";
        brojPoenaPredmeta[13] = 250;
        PREDMET_KOORDINATA_X[13] = -943f;
        PREDMET_KOORDINATA_Y[13] = 93f;

        imenaSvihPredmeta[14] = "Hand Fan";
        brojPoenaPredmeta[14] = 250;
        PREDMET_KOORDINATA_X[14] = -660f;
        PREDMET_KOORDINATA_Y[14] = 108f;

        imenaSvihPredmeta[15] = "Hand";
        brojPoenaPredmeta[15] = 250;
        PREDMET_KOORDINATA_X[15] = 483f;
        PREDMET_KOORDINATA_Y[15] = 526f;

        imenaSvihPredmeta[16] = "Padlock";
        brojPoenaPredmeta[16] = 250;
        PREDMET_KOORDINATA_X[16] = -590f;
        PREDMET_KOORDINATA_Y[16] = -80f;

        imenaSvihPredmeta[17] = "Anchor";
        brojPoenaPredmeta[17] = 250;
        PREDMET_KOORDINATA_X[17] = 217f;
        PREDMET_KOORDINATA_Y[17] = -91f;

        imenaSvihPredmeta[18] = "Plate";
        brojPoenaPredmeta[18] = 250;
        PREDMET_KOORDINATA_X[18] = 377f;
        PREDMET_KOORDINATA_Y[18] = -220f;

        imenaSvihPredmeta[19] = "Rooster";
        brojPoenaPredmeta[19] = 250;
        PREDMET_KOORDINATA_X[19] = 75f;
        PREDMET_KOORDINATA_Y[19] = -295f;

        imenaSvihPredmeta[20] = "Mallet";
        brojPoenaPredmeta[20] = 250;
        PREDMET_KOORDINATA_X[20] = -858f;
        PREDMET_KOORDINATA_Y[20] = -311f;

        imenaSvihPredmeta[21] = "Metronome";
        brojPoenaPredmeta[21] = 250;
        PREDMET_KOORDINATA_X[21] = -861f;
        PREDMET_KOORDINATA_Y[21] = -430f;

        imenaSvihPredmeta[22] = "Sailing Boat";
        brojPoenaPredmeta[22] = 250;
        PREDMET_KOORDINATA_X[22] = -277f;
        PREDMET_KOORDINATA_Y[22] = -72f;

        imenaSvihPredmeta[23] = "Lighter";
        brojPoenaPredmeta[23] = 250;
        PREDMET_KOORDINATA_X[23] = -783f;
        PREDMET_KOORDINATA_Y[23] = -309f;

        imenaSvihPredmeta[24] = "Camel";
        brojPoenaPredmeta[24] = 100;
        PREDMET_KOORDINATA_X[24] = -393f;
        PREDMET_KOORDINATA_Y[24] = -144f;

        imenaSvihPredmeta[25] = "Ship";
        brojPoenaPredmeta[25] = 100;
        PREDMET_KOORDINATA_X[25] = 432f;
        PREDMET_KOORDINATA_Y[25] = 53f;

        imenaSvihPredmeta[26] = "Deer Head";
        brojPoenaPredmeta[26] = 250;
        PREDMET_KOORDINATA_X[26] = -153f;
        PREDMET_KOORDINATA_Y[26] = 468f;

        imenaSvihPredmeta[27] = "Dragon";
        brojPoenaPredmeta[27] = 250;
        PREDMET_KOORDINATA_X[27] = -499f;
        PREDMET_KOORDINATA_Y[27] = 435f;

        imenaSvihPredmeta[28] = "Frog";
        brojPoenaPredmeta[28] = 250;
        PREDMET_KOORDINATA_X[28] = -752f;
        PREDMET_KOORDINATA_Y[28] = 430f;

        imenaSvihPredmeta[29] = "Snake";
        brojPoenaPredmeta[29] = 250;
        PREDMET_KOORDINATA_X[29] = 38f;
        PREDMET_KOORDINATA_Y[29] = 578f;

        imenaSvihPredmeta[30] = "Foot";
        brojPoenaPredmeta[30] = 250;
        PREDMET_KOORDINATA_X[30] = 33f;
        PREDMET_KOORDINATA_Y[30] = 414f;

        imenaSvihPredmeta[31] = "Hair";
        brojPoenaPredmeta[31] = 250;
        PREDMET_KOORDINATA_X[31] = 607f;
        PREDMET_KOORDINATA_Y[31] = 415f;

        imenaSvihPredmeta[32] = "Stopwatch";
        brojPoenaPredmeta[32] = 250;
        PREDMET_KOORDINATA_X[32] = 912f;
        PREDMET_KOORDINATA_Y[32] = 394f;

        imenaSvihPredmeta[33] = "Clock Mechanism";
        brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] = 725f;
        PREDMET_KOORDINATA_Y[33] = -202f;

        imenaSvihPredmeta[34] = "Playing Card";
        brojPoenaPredmeta[34] = 250;
        PREDMET_KOORDINATA_X[34] = 565f;
        PREDMET_KOORDINATA_Y[34] = 148f;

        imenaSvihPredmeta[35] = "Propeller";
        brojPoenaPredmeta[35] = 100;
        PREDMET_KOORDINATA_X[35] = 588f;
        PREDMET_KOORDINATA_Y[35] = -319f;

        imenaSvihPredmeta[36] = "Crown";
        brojPoenaPredmeta[36] = 250;
        PREDMET_KOORDINATA_X[36] = 350f;
        PREDMET_KOORDINATA_Y[36] = 497f;

        imenaSvihPredmeta[37] = "Plane";
        brojPoenaPredmeta[37] = 250;
        PREDMET_KOORDINATA_X[37] = 929f;
        PREDMET_KOORDINATA_Y[37] = 536f;

        imenaSvihPredmeta[38] = "Key";
        brojPoenaPredmeta[38] = 250;
        PREDMET_KOORDINATA_X[38] = 193f;
        PREDMET_KOORDINATA_Y[38] = -240f;

        imenaSvihPredmeta[39] = "Microphone";
        brojPoenaPredmeta[39] = 100;
        PREDMET_KOORDINATA_X[39] = 764f;
        PREDMET_KOORDINATA_Y[39] = -303f;

        imenaSvihPredmeta[40] = "Kings Orb";
        brojPoenaPredmeta[40] = 100;
        PREDMET_KOORDINATA_X[40] = -740f;
        PREDMET_KOORDINATA_Y[40] = -148f;

        imenaSvihPredmeta[41] = "Trumpet";
        brojPoenaPredmeta[41] = 250;
        PREDMET_KOORDINATA_X[41] = -637f;
        PREDMET_KOORDINATA_Y[41] = -293f;

        imenaSvihPredmeta[42] = "Mushroom";
        brojPoenaPredmeta[42] = 250;
        PREDMET_KOORDINATA_X[42] = 350f;
        PREDMET_KOORDINATA_Y[42] = 403f;

        imenaSvihPredmeta[43] = "Earring";
        brojPoenaPredmeta[43] = 250;
        PREDMET_KOORDINATA_X[43] = 770f;
        PREDMET_KOORDINATA_Y[43] = 423f;

        imenaSvihPredmeta[44] = "Bus";
        brojPoenaPredmeta[44] = 250;
        PREDMET_KOORDINATA_X[44] = 933f;
        PREDMET_KOORDINATA_Y[44] = 510f;

        imenaSvihPredmeta[45] = "Radio";
        brojPoenaPredmeta[45] = 250;
        PREDMET_KOORDINATA_X[45] = -417f;
        PREDMET_KOORDINATA_Y[45] = 247f;

        imenaSvihPredmeta[46] = "Rolling Pin";
        brojPoenaPredmeta[46] = 250;
        PREDMET_KOORDINATA_X[46] = -183f;
        PREDMET_KOORDINATA_Y[46] = 63f;

        imenaSvihPredmeta[47] = "Donut";
        brojPoenaPredmeta[47] = 250;
        PREDMET_KOORDINATA_X[47] = -332f;
        PREDMET_KOORDINATA_Y[47] = 451f;

        imenaSvihPredmeta[48] = "Pliers";
        brojPoenaPredmeta[48] = 250;
        PREDMET_KOORDINATA_X[48] = -375f;
        PREDMET_KOORDINATA_Y[48] = 431f;

        imenaSvihPredmeta[49] = "Screwdriver";
        brojPoenaPredmeta[49] = 250;
        PREDMET_KOORDINATA_X[49] = 827f;
        PREDMET_KOORDINATA_Y[49] = -14f;

        imenaSvihPredmeta[50] = "Arrow";
        brojPoenaPredmeta[50] = 250;
        PREDMET_KOORDINATA_X[50] = 755f;
        PREDMET_KOORDINATA_Y[50] = 298f;

        imenaSvihPredmeta[51] = "Bulb";
        brojPoenaPredmeta[51] = 250;
        PREDMET_KOORDINATA_X[51] = -987f;
        PREDMET_KOORDINATA_Y[51] = 411f;

        imenaSvihPredmeta[52] = "Lion Statuette";
        brojPoenaPredmeta[52] = 250;
        PREDMET_KOORDINATA_X[52] = 309f;
        PREDMET_KOORDINATA_Y[52] = 35f;

        imenaSvihPredmeta[53] = "Clothes Button";
        brojPoenaPredmeta[53] = 250;
        PREDMET_KOORDINATA_X[53] = 600f;
        PREDMET_KOORDINATA_Y[53] = 310f;

        imenaSvihPredmeta[54] = "Lizard";
        brojPoenaPredmeta[54] = 250;
        PREDMET_KOORDINATA_X[54] = -197f;
        PREDMET_KOORDINATA_Y[54] = 159f;

        imenaSvihPredmeta[55] = "Mask";
        brojPoenaPredmeta[55] = 250;
        PREDMET_KOORDINATA_X[55] = -783f;
        PREDMET_KOORDINATA_Y[55] = -178f;

        imenaSvihPredmeta[56] = "Bird";
        brojPoenaPredmeta[56] = 250;
        PREDMET_KOORDINATA_X[56] = 123f;
        PREDMET_KOORDINATA_Y[56] = 371f;

        imenaSvihPredmeta[57] = "Wallet";
        brojPoenaPredmeta[57] = 250;
        PREDMET_KOORDINATA_X[57] = 351f;
        PREDMET_KOORDINATA_Y[57] = 126f;

        imenaSvihPredmeta[58] = "Star";
        brojPoenaPredmeta[58] = 250;
        PREDMET_KOORDINATA_X[58] = 194f;
        PREDMET_KOORDINATA_Y[58] = 303f;

        imenaSvihPredmeta[59] = "Spider";
        brojPoenaPredmeta[59] = 250;
        PREDMET_KOORDINATA_X[59] = -522f;
        PREDMET_KOORDINATA_Y[59] = -203f;

        // All base positions must be set before this loop, which reads them for every index below
        // UKUPAN_BROJ_PREDMETA. The doubled copy is where an item sits at full zoom: Pen at (-538,
        // 212) maps to (-1076, 424). The current position starts at the base, so the layout opens
        // unzoomed and undragged.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = 2.0f * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2.0f * PREDMET_KOORDINATA_Y[i];
            
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }


        //postavljanje koordinata teksta predmeta koordinate su izracunate za centralnu poziciju

        TEXT_PREDMETA_KOORDINATA_X[0] = -810f;
        // Twelve label slots form a grid of four columns and three rows. The columns are at X
        // -810, -395, 20 and 435, which are 415 apart, and the rows are at Y -450, -500 and -550,
        // which are 50 apart. The grid fills column by column, so slots 0 to 2 are the first
        // column, 3 to 5 the second, and so on.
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


        //postavljanje koordinata prikaza broja poena za predmet koje ucitavamo


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Each item's point display starts on the item itself, so its base, doubled and
            // current positions equal the item's. The zoom methods then scale both sets by the
            // same factor, which keeps each point display on its item.
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];

            POEN_UVECAN_KOORDINATA_X[i] = 2.0f * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 2.0f * POEN_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }


        //sada ce da izracunamo koliko brzo se poeni trebaju pomerati pri prelazu u RELAXED MODE
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The distance from the point display's base position to the fixed spot (-887, 491) is
            // divided by BRZINA_POMERANJA_POENA to get a per-item travel time, so every point
            // moves at the same speed whatever its distance. For Pen: dx = -538 + 887 = 349, dy =
            // 212 - 491 = -279, and the length is sqrt(121801 + 77841) ≈ 446.8.
            float xKomponentaDuzinePuta = POEN_KOORDINATA_X[i] - (-887f);
            float yKomponentaDuzinePuta = POEN_KOORDINATA_Y[i] - 491f;
            float duzinaPuta = Mathf.Sqrt(xKomponentaDuzinePuta * xKomponentaDuzinePuta + yKomponentaDuzinePuta * yKomponentaDuzinePuta);

            // Base positions are used, not current ones, so these times do not follow later zoom
            // or drag. With float division, a zero BRZINA_POMERANJA_POENA would give infinity, or
            // NaN for a zero distance.
            vremeAnimiranjaPoena[i] = duzinaPuta / BRZINA_POMERANJA_POENA;
        }




        // Star arrays are flat, with MAX_BROJ_ZVEZDICA_PO_POENU slots per item laid end to end at
        // index MAX_BROJ_ZVEZDICA_PO_POENU * i + j. With 4 stars per point, for example, item 2
        // owns slots 8 to 11. Every star of an item starts stacked on that item's point display,
        // in base, doubled and current form.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++)
            {
                ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X[i];
                ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y[i];
                // This copies the current point position, which at this moment equals the base one
                // set above, so this loop must stay after the point loop.
                aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen[i];
                aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen[i];
            }
        }

    }


    /// <summary>
    /// This is one frame of the zoom-in, and the caller calls it each frame until it returns true.
    /// Progress comes from timeOfAnimationZoomIn, which this method only adds to. It must therefore
    /// be reset to 0 before the animation starts, or the zoom jumps ahead or ends at once.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
    {
        bool animacijaJeGotova = false;
         
        // Clamping to 0.5 s makes the last frame land exactly on the end state, and that same
        // frame reports completion.
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaJeGotova = true;
        }


        // The scale runs linearly from 1 to 2 over 0.5 s; at t = 0.25 it is 1 + 0.25 / 0.5 = 1.5.
        // The cap below only matters if t were above 0.5, which the clamp prevents.
        vrednostZumiranja = 1 + 1 * (timeOfAnimationZoomIn / 0.5f);

        if (vrednostZumiranja > 2)
        {
            vrednostZumiranja = 2;
        }


        //u jednom delu petlje pomeravamo podatke


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Positions scale about the local origin by the same factor as the background's scale,
            // so Pen at t = 0.25 sits at (-807, 318). They are rebuilt from base coordinates each
            // frame, not accumulated, so any earlier drag offset in the current arrays is
            // overwritten.
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }

        // Only the background's scale changes here; its position is left as it is.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The item, its krugZaVaranje and its point display all get the same scale. The
            // krugZaVaranje entry also shares the item's position, so it stays centred on the
            // item.
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        

        return animacijaJeGotova;
    }


    /// <summary>
    /// This is one frame of the zoom-out, the reverse of AnimirajUvecavanjeElemenata, and it shares
    /// the same timer. The same reset-to-0 rule holds, and it returns true on the frame the 0.5 s
    /// mark is reached.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool animacijaJeGotova = false;
        float novaPozicijaXPozadine = 0.0f, novaPozicijaYPozadine = 0.0f;

        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaJeGotova = true;
        }


        // The scale falls linearly from 2 to 1; at t = 0.25 it is 2 - 0.5 = 1.5. The floor at 1 is
        // only reached through the clamp above.
        vrednostZumiranja = 2 - 1 * (timeOfAnimationZoomIn / 0.5f);

        if (vrednostZumiranja < 1)
        {
            vrednostZumiranja = 1;
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Items interpolate from the doubled layout to the base layout rather than from where
            // they currently are, so a drag made while zoomed is dropped. At t = 0.25, Pen's X is
            // -1076 + (-538 + 1076) * 0.5 = -807, which is 1.5 times its base X.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);

            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }


        // The background moves from pozadinaCentarXOsaUvecan/pozadinaCentarYOsaUvecan to
        // pozadinaCentarXOsa/pozadinaCentarYOsa over the same fraction of time. All four fields
        // must hold their intended values before the first call.
        novaPozicijaXPozadine = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        novaPozicijaYPozadine = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);


        // On the final frame the end values are assigned directly, so the finished layout matches
        // the base arrays exactly rather than depending on the rounding of the interpolation
        // arithmetic.
        if (animacijaJeGotova == true)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];

                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }


            novaPozicijaXPozadine = pozadinaCentarXOsa;
            novaPozicijaYPozadine = pozadinaCentarYOsa;
        }


        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        // Unlike the zoom-in, this method sets the background's position as well as its scale.
        pozadina.transform.localPosition = new Vector3(novaPozicijaXPozadine, novaPozicijaYPozadine, 0f);



        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        

        return animacijaJeGotova;
    }



    /// <summary>
    /// Pans the view by the mouse drag each frame. It finds the frame-to-frame mouse movement in
    /// world units, overrides it during a hint, and clamps it so the background centre stays in
    /// bounds. It then adds the same delta to the background centre and to every item and point
    /// display, which keeps them aligned.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {

        //ovde se javlja problem, s obzirom na to da se obzirom na pocetni frejm u kome je pocelo prevlacenje misa
        //pozicija razlikuje od ostalih frejmova za oldPosition, potrebno je posebno resire izvracunati
        //to se zove kada je mousePosY izmedju 70/786 * 720 - 720/2 = -376.41 i -384
        //tj od te vrednosti nadalje 

        //u slucaju da ostavimo kako je, prilikom ubrzanog uvecavanja program nam izbaci jedan frejm u kome se pomeraju elementi
        //i ovo je slobodan floating point


        if (Input.GetMouseButton(0))
        {

            // The old position is taken before the new one is read, so the delta below is this
            // frame's movement while the button is held.
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            Vector3 trenutnaVrednostMiša = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = trenutnaVrednostMiša.x;
            mousePosY = trenutnaVrednostMiša.y;
        }
        else
        {
            // With the button up, old and new are set equal, so the delta is 0. The next press
            // then starts from the press point instead of jumping by the distance moved while
            // released.
            Vector3 trenutnaVrednostMiša = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = trenutnaVrednostMiša.x;
            mousePosY = trenutnaVrednostMiša.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY; 
        }


        // At or below -384, the band the comment above describes, old is reset to the current
        // position. This forces the delta to 0, so nothing moves for that frame.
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


        //za 16:9

        float odnosEkrana = 1152 / 648f;


        // While a hint is running, the user's drag is ignored. Instead, if the hinted item lies
        // too far from the centre, everything is moved 20 units per frame back toward it. The
        // ratio above is 1152 / 648 ≈ 1.778, so the X limit is 1.778 * 1152 / 2 - 150 = 1024 - 150
        // = 874.
        if (hintUToku)
        {
            deltaMousePosX = 0;
            deltaMousePosY = 0;

            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = (odnosEkrana * 1152) / 2 - 150;
            // The Y limit depends on which side of the centre the item is on: 426 above it, and
            // 234 at or below it.
            if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
            }


            // The delta is 0 at this point, so these are just the item's current distances from
            // the local origin.
            float apsolutnoRastojanjeOdCentraEkranaDoObjektaXOsa = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float apsolutnoRastojanjeOdCentraEkranaDoObjektaYOsa = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

            // For example, an item at X = 900 exceeds 874 and lies right of centre, so X moves by
            // -20 this frame. Repeated frames walk it inward until it is within the limit. X and Y
            // are checked separately.
            if (apsolutnoRastojanjeOdCentraEkranaDoObjektaXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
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

            if (apsolutnoRastojanjeOdCentraEkranaDoObjektaYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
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


        // The clamps keep the background centre within ±1024 on X (1.778 * 1152 / 2) and ±576 on Y
        // (1152 / 2 in integer division, exact here). For example, a centre X of 1010 with a delta
        // of 30 gives 1040 > 1024, so the delta becomes 14 and the centre stops at 1024. Trimming
        // the delta rather than the centre keeps items moving by the same amount as the
        // background.
        if (pozadinaCentarXOsa + deltaMousePosX > odnosEkrana * 1152 / 2)  //ako je tacka koju preklapa slika sa desne strane maxa
        {
            deltaMousePosX = odnosEkrana * 1152 / 2 - pozadinaCentarXOsa;
        }
        if (pozadinaCentarXOsa + deltaMousePosX < -odnosEkrana * 1152 / 2)  //ako je tacka koju preklapa slika sa leve strane maxa
        {
            deltaMousePosX = -odnosEkrana * 1152 / 2 - pozadinaCentarXOsa;
        }
        if (pozadinaCentarYOsa + deltaMousePosY > 1152 / 2)  //ako je tacka koju preklapa slika sa gornje strane maxa
        {
            deltaMousePosY = 1152 / 2 - pozadinaCentarYOsa;
        }
        if (pozadinaCentarYOsa + deltaMousePosY < -1152 / 2)  //ako je tacka koju preklapa slika sa donje strane maxa
        {
            deltaMousePosY = -1152 / 2 - pozadinaCentarYOsa;
        }


        pozadinaCentarXOsa += deltaMousePosX;
        pozadinaCentarYOsa += deltaMousePosY;


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Items and point displays add the clamped delta to their current positions, so across
            // frames they stay fixed relative to the background.
            aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;

            aktuelnaPozicijaXPoen[i] += deltaMousePosX;
            aktuelnaPozicijaYPoen[i] += deltaMousePosY; 
        }


        // Only positions are written here; the scales set by the zoom methods are left untouched.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1f);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);

        }

    }


}
