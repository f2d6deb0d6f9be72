/*
 * Builds the randomized board for MiniGame01 in three stages that share the tipElemenata, element,
 * veza1 and veza2 arrays. PostaviInicijalniTipElemenata writes a fixed type value of 1 or 2 into
 * each slot for the matching level. NaOsnovuTipaElementaSlucajnoIzaberiPoziciju turns those types
 * into random element codes, forces the two end slots, and stamps stone cells. PostaviVeze then
 * maps every element code to its pair of veza values. PreurediElementKojiJePritisnut later steps
 * one element to its next code on each press and updates its veza pair to match, so the first
 * three steps must run in that order before presses are handled.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class MiniGame01 : MonoBehaviour 
{

    /// <summary>
    /// Fills tipElemenata for level numbers 2, 12, 22 and so on up to 112. Each block only assigns
    /// values; for any other level number nothing is written and the array keeps whatever it held
    /// before. The blocks are separate ifs, not else-ifs, but their level numbers are all distinct,
    /// so at most one block runs per call.
    /// </summary>
    public void PostaviInicijalniTipElemenata(int brLevela)
    {
        // The leading zero in 02 has no effect in C#, which has no octal literals, so this block
        // matches level 2.
        if (brLevela == 02)
        {
            // Slots 0, 1 and 2 are set to 1 in every level block.
            // NaOsnovuTipaElementaSlucajnoIzaberiPoziciju never reads the types of these slots
            // because it writes 0 to them directly.
            tipElemenata[0] = 1;
            tipElemenata[1] = 1;
            tipElemenata[2] = 1;
            // For level 2, slot 3 has type 2. The randomizer forces such a slot to code 4, and
            // PostaviVeze turns code 4 into the veza pair (3,4).
            tipElemenata[3] = 2;
            tipElemenata[4] = 2;
            tipElemenata[5] = 2;
            tipElemenata[6] = 1;
            tipElemenata[7] = 1;
            tipElemenata[8] = 2;
            tipElemenata[9] = 2;
            tipElemenata[10] = 1;
            tipElemenata[11] = 1;
            tipElemenata[12] = 2;
            tipElemenata[13] = 1;
            tipElemenata[14] = 2;
            // The index here is a named class constant rather than a literal, so this write goes
            // to whatever slot that constant holds. Changing the constant's value moves this
            // assignment to a different slot in every level block.
            tipElemenata[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 2;
            tipElemenata[16] = 2;
            tipElemenata[17] = 1;
            tipElemenata[18] = 1;
            tipElemenata[19] = 2;
            tipElemenata[20] = 2;
            tipElemenata[21] = 2;
            tipElemenata[22] = 2;
            tipElemenata[23] = 2;
            tipElemenata[24] = 1;
            tipElemenata[25] = 2;
            tipElemenata[26] = 1;
            tipElemenata[27] = 2;
            tipElemenata[28] = 2;
            tipElemenata[29] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 1;
            tipElemenata[31] = 1;
            tipElemenata[32] = 2;
            tipElemenata[33] = 2;
            tipElemenata[34] = 2;
            tipElemenata[35] = 2;
            tipElemenata[36] = 1;
            tipElemenata[37] = 2;
            tipElemenata[38] = 1;
            tipElemenata[39] = 1;
            tipElemenata[40] = 2;
            tipElemenata[41] = 1;
            tipElemenata[42] = 1;
            tipElemenata[43] = 2;
            tipElemenata[44] = 2;
            tipElemenata[45] = 1;
            tipElemenata[46] = 2;
            tipElemenata[OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO] = 2;
            tipElemenata[48] = 2;
            tipElemenata[49] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_PO_POENU] = 2;
            tipElemenata[51] = 2;
            // Level 2 gives slot 52 type 1. The randomizer forces it to code 1, which gives veza
            // pair (2,4).
            tipElemenata[52] = 1;
            // Slots 53, 54 and 55 are also set to 1 in every block. The randomizer overwrites them
            // with 0 no matter what their type is.
            tipElemenata[53] = 1;
            tipElemenata[54] = 1;
            tipElemenata[55] = 1;
        }

        // Level 12 layout. It differs from level 2 in scattered slots, for example slot 4 is 1
        // here but 2 in level 2.
        if (brLevela == 12)
        {
            tipElemenata[0] = 1;
            tipElemenata[1] = 1;
            tipElemenata[2] = 1;
            tipElemenata[3] = 2;
            tipElemenata[4] = 1;
            tipElemenata[5] = 2;
            tipElemenata[6] = 1;
            tipElemenata[7] = 2;
            tipElemenata[8] = 2;
            tipElemenata[9] = 2;
            tipElemenata[10] = 1;
            tipElemenata[11] = 2;
            tipElemenata[12] = 2;
            tipElemenata[13] = 1;
            tipElemenata[14] = 1;
            tipElemenata[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 2;
            tipElemenata[16] = 2;
            tipElemenata[17] = 1;
            tipElemenata[18] = 1;
            tipElemenata[19] = 2;
            tipElemenata[20] = 1;
            tipElemenata[21] = 2;
            tipElemenata[22] = 2;
            tipElemenata[23] = 2;
            tipElemenata[24] = 1;
            tipElemenata[25] = 2;
            tipElemenata[26] = 1;
            tipElemenata[27] = 2;
            tipElemenata[28] = 2;
            tipElemenata[29] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 2;
            tipElemenata[31] = 1;
            tipElemenata[32] = 2;
            tipElemenata[33] = 2;
            tipElemenata[34] = 2;
            tipElemenata[35] = 2;
            tipElemenata[36] = 1;
            tipElemenata[37] = 2;
            tipElemenata[38] = 2;
            tipElemenata[39] = 1;
            tipElemenata[40] = 2;
            tipElemenata[41] = 1;
            tipElemenata[42] = 1;
            tipElemenata[43] = 1;
            tipElemenata[44] = 2;
            tipElemenata[45] = 1;
            tipElemenata[46] = 2;
            tipElemenata[OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO] = 2;
            tipElemenata[48] = 2;
            tipElemenata[49] = 2;
            tipElemenata[MAX_BROJ_ZVEZDICA_PO_POENU] = 2;
            tipElemenata[51] = 2;
            tipElemenata[52] = 1;
            tipElemenata[53] = 1;
            tipElemenata[54] = 1;
            tipElemenata[55] = 1;
        }


        // Level 22 layout.
        if (brLevela == 22)
        {
            tipElemenata[0] = 1;
            tipElemenata[1] = 1;
            tipElemenata[2] = 1;
            tipElemenata[3] = 2;
            tipElemenata[4] = 2;
            tipElemenata[5] = 2;
            tipElemenata[6] = 2;
            tipElemenata[7] = 1;
            tipElemenata[8] = 1;
            tipElemenata[9] = 1;
            tipElemenata[10] = 1;
            tipElemenata[11] = 1;
            tipElemenata[12] = 2;
            tipElemenata[13] = 1;
            tipElemenata[14] = 2;
            tipElemenata[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 1;
            tipElemenata[16] = 2;
            tipElemenata[17] = 2;
            tipElemenata[18] = 2;
            tipElemenata[19] = 1;
            tipElemenata[20] = 1;
            tipElemenata[21] = 2;
            tipElemenata[22] = 1;
            tipElemenata[23] = 2;
            tipElemenata[24] = 2;
            tipElemenata[25] = 1;
            tipElemenata[26] = 1;
            tipElemenata[27] = 2;
            tipElemenata[28] = 1;
            tipElemenata[29] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 1;
            tipElemenata[31] = 2;
            tipElemenata[32] = 2;
            tipElemenata[33] = 1;
            tipElemenata[34] = 1;
            tipElemenata[35] = 2;
            tipElemenata[36] = 1;
            tipElemenata[37] = 2;
            tipElemenata[38] = 1;
            tipElemenata[39] = 2;
            tipElemenata[40] = 2;
            tipElemenata[41] = 2;
            tipElemenata[42] = 1;
            tipElemenata[43] = 2;
            tipElemenata[44] = 2;
            tipElemenata[45] = 1;
            tipElemenata[46] = 1;
            tipElemenata[OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO] = 2;
            tipElemenata[48] = 2;
            tipElemenata[49] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_PO_POENU] = 2;
            tipElemenata[51] = 2;
            tipElemenata[52] = 1;
            tipElemenata[53] = 1;
            tipElemenata[54] = 1;
            tipElemenata[55] = 1;
        }



        // Level 32 layout. Here slot 52 has type 2, so the randomizer forces it to code 2, which
        // gives veza pair (1,2) instead of the (2,4) produced by a type-1 end slot.
        if (brLevela == 32)
        {
            tipElemenata[0] = 1;
            tipElemenata[1] = 1;
            tipElemenata[2] = 1;
            tipElemenata[3] = 2;
            tipElemenata[4] = 2;
            tipElemenata[5] = 2;
            tipElemenata[6] = 1;
            tipElemenata[7] = 1;
            tipElemenata[8] = 2;
            tipElemenata[9] = 2;
            tipElemenata[10] = 1;
            tipElemenata[11] = 1;
            tipElemenata[12] = 2;
            tipElemenata[13] = 1;
            tipElemenata[14] = 2;
            tipElemenata[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 2;
            tipElemenata[16] = 1;
            tipElemenata[17] = 2;
            tipElemenata[18] = 2;
            tipElemenata[19] = 2;
            tipElemenata[20] = 2;
            tipElemenata[21] = 2;
            tipElemenata[22] = 1;
            tipElemenata[23] = 1;
            tipElemenata[24] = 1;
            tipElemenata[25] = 2;
            tipElemenata[26] = 1;
            tipElemenata[27] = 2;
            tipElemenata[28] = 2;
            tipElemenata[29] = 2;
            tipElemenata[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 2;
            tipElemenata[31] = 2;
            tipElemenata[32] = 1;
            tipElemenata[33] = 1;
            tipElemenata[34] = 2;
            tipElemenata[35] = 2;
            tipElemenata[36] = 1;
            tipElemenata[37] = 2;
            tipElemenata[38] = 2;
            tipElemenata[39] = 1;
            tipElemenata[40] = 2;
            tipElemenata[41] = 2;
            tipElemenata[42] = 1;
            tipElemenata[43] = 2;
            tipElemenata[44] = 2;
            tipElemenata[45] = 1;
            tipElemenata[46] = 2;
            tipElemenata[OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO] = 2;
            tipElemenata[48] = 1;
            tipElemenata[49] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_PO_POENU] = 2;
            tipElemenata[51] = 1;
            tipElemenata[52] = 2;
            tipElemenata[53] = 1;
            tipElemenata[54] = 1;
            tipElemenata[55] = 1;
        }




        // Level 42 layout. Slot 3 has type 1 here, so it is forced to code 1 (veza pair (2,4))
        // instead of code 4.
        if (brLevela == 42)
        {
            tipElemenata[0] = 1;
            tipElemenata[1] = 1;
            tipElemenata[2] = 1;
            tipElemenata[3] = 1;
            tipElemenata[4] = 2;
            tipElemenata[5] = 2;
            tipElemenata[6] = 1;
            tipElemenata[7] = 2;
            tipElemenata[8] = 2;
            tipElemenata[9] = 1;
            tipElemenata[10] = 2;
            tipElemenata[11] = 2;
            tipElemenata[12] = 2;
            tipElemenata[13] = 2;
            tipElemenata[14] = 1;
            tipElemenata[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 1;
            tipElemenata[16] = 2;
            tipElemenata[17] = 2;
            tipElemenata[18] = 2;
            tipElemenata[19] = 2;
            tipElemenata[20] = 2;
            tipElemenata[21] = 2;
            tipElemenata[22] = 1;
            tipElemenata[23] = 2;
            tipElemenata[24] = 1;
            tipElemenata[25] = 2;
            tipElemenata[26] = 1;
            tipElemenata[27] = 2;
            tipElemenata[28] = 2;
            tipElemenata[29] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 1;
            tipElemenata[31] = 1;
            tipElemenata[32] = 2;
            tipElemenata[33] = 2;
            tipElemenata[34] = 2;
            tipElemenata[35] = 2;
            tipElemenata[36] = 1;
            tipElemenata[37] = 1;
            tipElemenata[38] = 1;
            tipElemenata[39] = 1;
            tipElemenata[40] = 2;
            tipElemenata[41] = 2;
            tipElemenata[42] = 2;
            tipElemenata[43] = 2;
            tipElemenata[44] = 2;
            tipElemenata[45] = 2;
            tipElemenata[46] = 1;
            tipElemenata[OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO] = 2;
            tipElemenata[48] = 2;
            tipElemenata[49] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_PO_POENU] = 2;
            tipElemenata[51] = 2;
            tipElemenata[52] = 1;
            tipElemenata[53] = 1;
            tipElemenata[54] = 1;
            tipElemenata[55] = 1;
        }

        // Level 52 layout.
        if (brLevela == 52)
        {
            tipElemenata[0] = 1;
            tipElemenata[1] = 1;
            tipElemenata[2] = 1;
            tipElemenata[3] = 1;
            tipElemenata[4] = 2;
            tipElemenata[5] = 1;
            tipElemenata[6] = 2;
            tipElemenata[7] = 1;
            tipElemenata[8] = 1;
            tipElemenata[9] = 2;
            tipElemenata[10] = 1;
            tipElemenata[11] = 2;
            tipElemenata[12] = 2;
            tipElemenata[13] = 2;
            tipElemenata[14] = 2;
            tipElemenata[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 2;
            tipElemenata[16] = 2;
            tipElemenata[17] = 2;
            tipElemenata[18] = 2;
            tipElemenata[19] = 2;
            tipElemenata[20] = 2;
            tipElemenata[21] = 2;
            tipElemenata[22] = 1;
            tipElemenata[23] = 1;
            tipElemenata[24] = 1;
            tipElemenata[25] = 1;
            tipElemenata[26] = 1;
            tipElemenata[27] = 1;
            tipElemenata[28] = 1;
            tipElemenata[29] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 1;
            tipElemenata[31] = 1;
            tipElemenata[32] = 1;
            tipElemenata[33] = 2;
            tipElemenata[34] = 2;
            tipElemenata[35] = 2;
            tipElemenata[36] = 2;
            tipElemenata[37] = 2;
            tipElemenata[38] = 1;
            tipElemenata[39] = 2;
            tipElemenata[40] = 1;
            tipElemenata[41] = 2;
            tipElemenata[42] = 2;
            tipElemenata[43] = 2;
            tipElemenata[44] = 2;
            tipElemenata[45] = 1;
            tipElemenata[46] = 2;
            tipElemenata[OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO] = 2;
            tipElemenata[48] = 2;
            tipElemenata[49] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_PO_POENU] = 2;
            tipElemenata[51] = 2;
            tipElemenata[52] = 1;
            tipElemenata[53] = 1;
            tipElemenata[54] = 1;
            tipElemenata[55] = 1;
        }

        // Level 62 layout. Slot 3 has type 1 and slot 52 has type 2.
        if (brLevela == 62)
        {
            tipElemenata[0] = 1;
            tipElemenata[1] = 1;
            tipElemenata[2] = 1;
            tipElemenata[3] = 1;
            tipElemenata[4] = 1;
            tipElemenata[5] = 2;
            tipElemenata[6] = 2;
            tipElemenata[7] = 2;
            tipElemenata[8] = 2;
            tipElemenata[9] = 1;
            tipElemenata[10] = 1;
            tipElemenata[11] = 2;
            tipElemenata[12] = 2;
            tipElemenata[13] = 1;
            tipElemenata[14] = 1;
            tipElemenata[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 1;
            tipElemenata[16] = 2;
            tipElemenata[17] = 1;
            tipElemenata[18] = 1;
            tipElemenata[19] = 2;
            tipElemenata[20] = 2;
            tipElemenata[21] = 2;
            tipElemenata[22] = 2;
            tipElemenata[23] = 2;
            tipElemenata[24] = 1;
            tipElemenata[25] = 2;
            tipElemenata[26] = 1;
            tipElemenata[27] = 2;
            tipElemenata[28] = 2;
            tipElemenata[29] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 2;
            tipElemenata[31] = 2;
            tipElemenata[32] = 1;
            tipElemenata[33] = 1;
            tipElemenata[34] = 2;
            tipElemenata[35] = 2;
            tipElemenata[36] = 1;
            tipElemenata[37] = 2;
            tipElemenata[38] = 2;
            tipElemenata[39] = 2;
            tipElemenata[40] = 1;
            tipElemenata[41] = 2;
            tipElemenata[42] = 1;
            tipElemenata[43] = 2;
            tipElemenata[44] = 2;
            tipElemenata[45] = 2;
            tipElemenata[46] = 2;
            tipElemenata[OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO] = 2;
            tipElemenata[48] = 2;
            tipElemenata[49] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_PO_POENU] = 2;
            tipElemenata[51] = 1;
            tipElemenata[52] = 2;
            tipElemenata[53] = 1;
            tipElemenata[54] = 1;
            tipElemenata[55] = 1;
        }

        // Level 72 layout.
        if (brLevela == 72)
        {
            tipElemenata[0] = 1;
            tipElemenata[1] = 1;
            tipElemenata[2] = 1;
            tipElemenata[3] = 1;
            tipElemenata[4] = 2;
            tipElemenata[5] = 1;
            tipElemenata[6] = 2;
            tipElemenata[7] = 1;
            tipElemenata[8] = 2;
            tipElemenata[9] = 2;
            tipElemenata[10] = 2;
            tipElemenata[11] = 2;
            tipElemenata[12] = 2;
            tipElemenata[13] = 2;
            tipElemenata[14] = 2;
            tipElemenata[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 1;
            tipElemenata[16] = 2;
            tipElemenata[17] = 2;
            tipElemenata[18] = 1;
            tipElemenata[19] = 2;
            tipElemenata[20] = 2;
            tipElemenata[21] = 1;
            tipElemenata[22] = 2;
            tipElemenata[23] = 1;
            tipElemenata[24] = 1;
            tipElemenata[25] = 1;
            tipElemenata[26] = 1;
            tipElemenata[27] = 1;
            tipElemenata[28] = 1;
            tipElemenata[29] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 1;
            tipElemenata[31] = 1;
            tipElemenata[32] = 1;
            tipElemenata[33] = 2;
            tipElemenata[34] = 2;
            tipElemenata[35] = 2;
            tipElemenata[36] = 2;
            tipElemenata[37] = 1;
            tipElemenata[38] = 1;
            tipElemenata[39] = 2;
            tipElemenata[40] = 2;
            tipElemenata[41] = 2;
            tipElemenata[42] = 2;
            tipElemenata[43] = 2;
            tipElemenata[44] = 2;
            tipElemenata[45] = 2;
            tipElemenata[46] = 2;
            tipElemenata[OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO] = 2;
            tipElemenata[48] = 2;
            tipElemenata[49] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_PO_POENU] = 2;
            tipElemenata[51] = 2;
            tipElemenata[52] = 1;
            tipElemenata[53] = 1;
            tipElemenata[54] = 1;
            tipElemenata[55] = 1;
        }

        // Level 82 layout.
        if (brLevela == 82)
        {
            tipElemenata[0] = 1;
            tipElemenata[1] = 1;
            tipElemenata[2] = 1;
            tipElemenata[3] = 2;
            tipElemenata[4] = 2;
            tipElemenata[5] = 1;
            tipElemenata[6] = 1;
            tipElemenata[7] = 2;
            tipElemenata[8] = 1;
            tipElemenata[9] = 1;
            tipElemenata[10] = 1;
            tipElemenata[11] = 2;
            tipElemenata[12] = 2;
            tipElemenata[13] = 2;
            tipElemenata[14] = 2;
            tipElemenata[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 1;
            tipElemenata[16] = 1;
            tipElemenata[17] = 1;
            tipElemenata[18] = 1;
            tipElemenata[19] = 2;
            tipElemenata[20] = 2;
            tipElemenata[21] = 2;
            tipElemenata[22] = 2;
            tipElemenata[23] = 2;
            tipElemenata[24] = 2;
            tipElemenata[25] = 2;
            tipElemenata[26] = 2;
            tipElemenata[27] = 2;
            tipElemenata[28] = 2;
            tipElemenata[29] = 2;
            tipElemenata[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 2;
            tipElemenata[31] = 2;
            tipElemenata[32] = 2;
            tipElemenata[33] = 2;
            tipElemenata[34] = 2;
            tipElemenata[35] = 2;
            tipElemenata[36] = 1;
            tipElemenata[37] = 1;
            tipElemenata[38] = 1;
            tipElemenata[39] = 2;
            tipElemenata[40] = 2;
            tipElemenata[41] = 2;
            tipElemenata[42] = 2;
            tipElemenata[43] = 1;
            tipElemenata[44] = 2;
            tipElemenata[45] = 1;
            tipElemenata[46] = 2;
            tipElemenata[OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO] = 1;
            tipElemenata[48] = 2;
            tipElemenata[49] = 2;
            tipElemenata[MAX_BROJ_ZVEZDICA_PO_POENU] = 2;
            tipElemenata[51] = 2;
            tipElemenata[52] = 2;
            tipElemenata[53] = 1;
            tipElemenata[54] = 1;
            tipElemenata[55] = 1;
        }

        // Level 92 layout.
        if (brLevela == 92)
        {
            tipElemenata[0] = 1;
            tipElemenata[1] = 1;
            tipElemenata[2] = 1;
            tipElemenata[3] = 1;
            tipElemenata[4] = 1;
            tipElemenata[5] = 2;
            tipElemenata[6] = 2;
            tipElemenata[7] = 1;
            tipElemenata[8] = 2;
            tipElemenata[9] = 2;
            tipElemenata[10] = 1;
            tipElemenata[11] = 1;
            tipElemenata[12] = 2;
            tipElemenata[13] = 1;
            tipElemenata[14] = 2;
            tipElemenata[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 2;
            tipElemenata[16] = 2;
            tipElemenata[17] = 1;
            tipElemenata[18] = 2;
            tipElemenata[19] = 1;
            tipElemenata[20] = 1;
            tipElemenata[21] = 2;
            tipElemenata[22] = 2;
            tipElemenata[23] = 2;
            tipElemenata[24] = 1;
            tipElemenata[25] = 2;
            tipElemenata[26] = 1;
            tipElemenata[27] = 1;
            tipElemenata[28] = 2;
            tipElemenata[29] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 1;
            tipElemenata[31] = 1;
            tipElemenata[32] = 1;
            tipElemenata[33] = 2;
            tipElemenata[34] = 2;
            tipElemenata[35] = 1;
            tipElemenata[36] = 2;
            tipElemenata[37] = 2;
            tipElemenata[38] = 2;
            tipElemenata[39] = 1;
            tipElemenata[40] = 2;
            tipElemenata[41] = 2;
            tipElemenata[42] = 2;
            tipElemenata[43] = 2;
            tipElemenata[44] = 1;
            tipElemenata[45] = 1;
            tipElemenata[46] = 2;
            tipElemenata[OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO] = 2;
            tipElemenata[48] = 2;
            tipElemenata[49] = 2;
            tipElemenata[MAX_BROJ_ZVEZDICA_PO_POENU] = 1;
            tipElemenata[51] = 2;
            tipElemenata[52] = 2;
            tipElemenata[53] = 1;
            tipElemenata[54] = 1;
            tipElemenata[55] = 1;
        }

        // Level 102 layout.
        if (brLevela == 102)
        {
            tipElemenata[0] = 1;
            tipElemenata[1] = 1;
            tipElemenata[2] = 1;
            tipElemenata[3] = 2;
            tipElemenata[4] = 2;
            tipElemenata[5] = 1;
            tipElemenata[6] = 1;
            tipElemenata[7] = 1;
            tipElemenata[8] = 2;
            tipElemenata[9] = 2;
            tipElemenata[10] = 1;
            tipElemenata[11] = 1;
            tipElemenata[12] = 2;
            tipElemenata[13] = 1;
            tipElemenata[14] = 2;
            tipElemenata[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 2;
            tipElemenata[16] = 1;
            tipElemenata[17] = 1;
            tipElemenata[18] = 1;
            tipElemenata[19] = 2;
            tipElemenata[20] = 2;
            tipElemenata[21] = 2;
            tipElemenata[22] = 1;
            tipElemenata[23] = 1;
            tipElemenata[24] = 1;
            tipElemenata[25] = 1;
            tipElemenata[26] = 1;
            tipElemenata[27] = 2;
            tipElemenata[28] = 2;
            tipElemenata[29] = 2;
            tipElemenata[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 1;
            tipElemenata[31] = 2;
            tipElemenata[32] = 2;
            tipElemenata[33] = 1;
            tipElemenata[34] = 2;
            tipElemenata[35] = 1;
            tipElemenata[36] = 2;
            tipElemenata[37] = 2;
            tipElemenata[38] = 2;
            tipElemenata[39] = 2;
            tipElemenata[40] = 2;
            tipElemenata[41] = 2;
            tipElemenata[42] = 2;
            tipElemenata[43] = 2;
            tipElemenata[44] = 1;
            tipElemenata[45] = 2;
            tipElemenata[46] = 2;
            tipElemenata[OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO] = 1;
            tipElemenata[48] = 2;
            tipElemenata[49] = 2;
            tipElemenata[MAX_BROJ_ZVEZDICA_PO_POENU] = 2;
            tipElemenata[51] = 2;
            tipElemenata[52] = 2;
            tipElemenata[53] = 1;
            tipElemenata[54] = 1;
            tipElemenata[55] = 1;
        }

        // Level 112 layout. This is the last block; a level number above it, or any number not
        // ending in 2, leaves tipElemenata untouched.
        if (brLevela == 112)
        {
            tipElemenata[0] = 1;
            tipElemenata[1] = 1;
            tipElemenata[2] = 1;
            tipElemenata[3] = 2;
            tipElemenata[4] = 2;
            tipElemenata[5] = 1;
            tipElemenata[6] = 1;
            tipElemenata[7] = 2;
            tipElemenata[8] = 2;
            tipElemenata[9] = 2;
            tipElemenata[10] = 1;
            tipElemenata[11] = 1;
            tipElemenata[12] = 2;
            tipElemenata[13] = 1;
            tipElemenata[14] = 1;
            tipElemenata[BROJ_POENA_ZA_JEDNU_SEKUNDU] = 2;
            tipElemenata[16] = 2;
            tipElemenata[17] = 2;
            tipElemenata[18] = 2;
            tipElemenata[19] = 2;
            tipElemenata[20] = 1;
            tipElemenata[21] = 2;
            tipElemenata[22] = 2;
            tipElemenata[23] = 1;
            tipElemenata[24] = 1;
            tipElemenata[25] = 1;
            tipElemenata[26] = 2;
            tipElemenata[27] = 2;
            tipElemenata[28] = 2;
            tipElemenata[29] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 1;
            tipElemenata[31] = 2;
            tipElemenata[32] = 2;
            tipElemenata[33] = 2;
            tipElemenata[34] = 2;
            tipElemenata[35] = 2;
            tipElemenata[36] = 2;
            tipElemenata[37] = 2;
            tipElemenata[38] = 2;
            tipElemenata[39] = 2;
            tipElemenata[40] = 2;
            tipElemenata[41] = 2;
            tipElemenata[42] = 1;
            tipElemenata[43] = 2;
            tipElemenata[44] = 2;
            tipElemenata[45] = 1;
            tipElemenata[46] = 2;
            tipElemenata[OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO] = 2;
            tipElemenata[48] = 2;
            tipElemenata[49] = 1;
            tipElemenata[MAX_BROJ_ZVEZDICA_PO_POENU] = 2;
            tipElemenata[51] = 2;
            tipElemenata[52] = 2;
            tipElemenata[53] = 1;
            tipElemenata[54] = 1;
            tipElemenata[55] = 1;
        }

    }


    /// <summary>
    /// Turns the type of each inner slot into a random element code. Type 1 slots get code 0 or 1
    /// and type 2 slots get a code from 2 to 5. Slot 3 and slot 52 are always pinned to a fixed
    /// code for their type. Then every slot the stone check reports is overwritten with code 9 and
    /// retyped to 3. The caller should run PostaviInicijalniTipElemenata first, because this method
    /// reads tipElemenata and also changes it.
    /// </summary>
    public void NaOsnovuTipaElementaSlucajnoIzaberiPoziciju()
    {
        // The first three slots are always set to code 0, whatever their type.
        element[0] = 0;
        element[1] = 0;
        element[2] = 0;

        // Covers slots 3 through 52; the upper bound 53 is exclusive.
        for (int i = 3; i < 53; i++)
        {
            // A slot whose type is neither 1 nor 2 (for example 3, left by an earlier stone pass)
            // matches neither branch, so its element keeps its previous value.
            if (tipElemenata[i] == 1)
            {
                // The integer overload of Random.Range excludes its upper bound, so this yields
                // only 0 or 1.
                element[i] = UnityEngine.Random.Range(0, 2);
                // Slot 3 is drawn like the others and then overwritten with 1, so its final code
                // does not depend on the draw.
                if (i == 3)
                {

                    element[i] = 1;
                }

                // Slot 52 is pinned to 1 in the same way as slot 3.
                if (i == 52)
                {

                    element[i] = 1;
                }
            }
            // This is a separate if rather than an else, but the type cannot be both 1 and 2, so
            // at most one branch runs per slot.
            if (tipElemenata[i] == 2)
            {
                // The exclusive upper bound means this yields 2, 3, 4 or 5, one of the four codes
                // that PreurediElementKojiJePritisnut cycles through.
                element[i] = UnityEngine.Random.Range(2, 6);
                if (i == 3)
                {

                    // Slot 3 is pinned to code 4 when it is type 2, which gives veza pair (3,4).
                    element[i] = 4;
                }
                if (i == 52)
                {

                    // Slot 52 is pinned to code 2 when it is type 2, which gives veza pair (1,2).
                    element[i] = 2;
                }
            }

        }

        // The last three slots are always set to code 0, the same as slots 0 to 2.
        element[53] = 0;
        element[54] = 0;
        element[55] = 0;

        // This stone pass runs after the random pass, so a stone overrides any code drawn above,
        // including the pinned codes at slots 3 and 52.
        for (int h = 3; h < 53; h++)
        {

            // The check is given the field brojLevela, not the parameter of
            // PostaviInicijalniTipElemenata, so that field must already hold the current level.
            if (DaLiJeElementKamen(brojLevela, h) == true)
            {
                // Code 9 has no case in PreurediElementKojiJePritisnut, so presses leave stone
                // cells unchanged. PostaviVeze gives it the veza pair (0,0).
                element[h] = 9;
                // Retyping to 3 makes later randomizer runs skip this slot unless
                // PostaviInicijalniTipElemenata rewrites its type first.
                tipElemenata[h] = 3;
            }
        }
    }



    /// <summary>
    /// Sets the veza1 and veza2 pair for every element from its current code, using the same table
    /// that PreurediElementKojiJePritisnut applies one cell at a time. Run it after the randomizer
    /// so that the pairs match the drawn codes.
    /// </summary>
    public void PostaviVeze()
    {
        // Loops up to BROJ_ELEMENATA rather than 56, so that constant decides how many slots are
        // refreshed. A code outside 0 to 5 and 9 matches no branch and leaves that slot's previous
        // pair in place.
        for(int i = 0; i < BROJ_ELEMENATA; i++)
        {
            // Code 0 and code 1 give the pairs (1,3) and (2,4). Adding one to each value, with 4
            // wrapping to 1, turns either pair into the other, so pressing one of these cells
            // alternates between exactly two states.
            if (element[i] == 0)
            {
                veza1[i] = 1;
                veza2[i] = 3;
            }

            if (element[i] == 1)
            {
                veza1[i] = 2;
                veza2[i] = 4;
            }

            // Codes 2 to 5 give the pairs (1,2), (2,3), (3,4) and (4,1). Each pair is the previous
            // one with both values increased by one, and 4 wraps to 1.
            if (element[i] == 2)
            {
                veza1[i] = 1;
                veza2[i] = 2;
            }

            if (element[i] == 3)
            {
                veza1[i] = 2;
                veza2[i] = 3;
            }

            if (element[i] == 4)
            {
                veza1[i] = 3;
                veza2[i] = 4;
            }

            // Code 5 lists its values as (4,1), keeping the order from the rotation. Code that
            // reads veza1 and veza2 separately sees 4 in veza1 here, not the smaller value.
            if (element[i] == 5)
            {
                veza1[i] = 4;
                veza2[i] = 1;
            }

            // Stone cells get 0 in both values. Zero does not appear in any other pair.
            if (element[i] == 9)
            {
                veza1[i] = 0;
                veza2[i] = 0;
            }
        }
    }

    /// <summary>
    /// Advances the pressed element to its next code and writes the matching veza pair directly, so
    /// there is no need to call PostaviVeze again. Codes 0 and 1 swap with each other, and codes 2,
    /// 3, 4 and 5 form a four-step cycle. An index outside the array throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void PreurediElementKojiJePritisnut(int index)
    {
        int elementKojiJePritisnut = index;

        // Each case returns immediately after its update. An element with code 9 or any other
        // unlisted code falls through the switch without any change.
        switch (element[elementKojiJePritisnut])
        {
            // Code 0 becomes code 1, with the pair (1,3) changing to (2,4).
            case 0:
                element[elementKojiJePritisnut] = 1;
                veza1[elementKojiJePritisnut] = 2;
                veza2[elementKojiJePritisnut] = 4;
                return;
            // Code 1 goes back to code 0. Pressing twice restores the original state.
            case 1:
                element[elementKojiJePritisnut] = 0;
                veza1[elementKojiJePritisnut] = 1;
                veza2[elementKojiJePritisnut] = 3;
                return;

            // Code 2 becomes code 3, so the pair (1,2) becomes (2,3).
            case 2:
                element[elementKojiJePritisnut] = 3;
                veza1[elementKojiJePritisnut] = 2;
                veza2[elementKojiJePritisnut] = 3;
                return;

            // Code 3 becomes code 4, so the pair (2,3) becomes (3,4).
            case 3:
                element[elementKojiJePritisnut] = 4;
                veza1[elementKojiJePritisnut] = 3;
                veza2[elementKojiJePritisnut] = 4;
                return;

            // Code 4 becomes code 5, so the pair (3,4) becomes (4,1).
            case 4:
                element[elementKojiJePritisnut] = 5;
                veza1[elementKojiJePritisnut] = 4;
                veza2[elementKojiJePritisnut] = 1;
                return;

            // Code 5 wraps back to code 2. Four presses return a cell to its starting state, for
            // example 2 → 3 → 4 → 5 → 2.
            case 5:
                element[elementKojiJePritisnut] = 2;
                veza1[elementKojiJePritisnut] = 1;
                veza2[elementKojiJePritisnut] = 2;
                return;

        }
    }

}
