/*
 * Fills parallel per-item tables (name, point value, base position, doubled position, current
 * position) and then animates a two-times zoom and a mouse drag over the background, the item
 * objects, their circle objects and their point displays. PreuzmiPocetnePozicijePredmeta must run
 * first, because every other method reads the base and doubled coordinate arrays it fills.
 * AnimirajUvecavanjeElemenata and AnimirajUmanjenjeDoNormaleElemenata each advance one frame per
 * call and return true on their last frame; they share timeOfAnimationZoomIn and
 * vrednostZumiranja. PomeriElementeZbogZumiranja adds one frame's drag offset to the current
 * positions and to the background centre.
 */
using UnityEngine;

public partial class Alrivo : MonoBehaviour
{
	/// <summary>
	/// Everything here is written by fixed index, so the name, point, X and Y arrays must be at
	/// least as long as the highest index used. The loops that follow read entries 0 to
	/// UKUPAN_BROJ_PREDMETA - 1; any slot in that range that receives no explicit values keeps
	/// whatever the arrays already hold.
	/// </summary>
	public void PreuzmiPocetnePozicijePredmeta()
	{
		// Each item writes the same index in four parallel arrays. The point value is always 1, 2
		// or 5 times BROJ_POENA_ZA_JEDNU_ZVEZDICU, so the value divided by that constant gives the
		// item's star count.
		imenaSvihPredmeta[0] = "Walking Stick";
		brojPoenaPredmeta[0] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[0] = -154;
		PREDMET_KOORDINATA_Y[0] = -83;

		imenaSvihPredmeta[1] = "Rake";
		brojPoenaPredmeta[1] = 1 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[1] = -103;
		PREDMET_KOORDINATA_Y[1] = 220;

		imenaSvihPredmeta[2] = "Sword";
		brojPoenaPredmeta[2] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[2] = 243;
		PREDMET_KOORDINATA_Y[2] = -80;

		imenaSvihPredmeta[3] = "Umbrella";
		brojPoenaPredmeta[3] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[3] = -734;
		PREDMET_KOORDINATA_Y[3] = 172;
		
		imenaSvihPredmeta[4] = "Belt";
		brojPoenaPredmeta[4] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[4] = 465;
		PREDMET_KOORDINATA_Y[4] = 237;
		
		imenaSvihPredmeta[5] = "Monocular";
		brojPoenaPredmeta[5] = 1 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[5] = -831;
		PREDMET_KOORDINATA_Y[5] = -99;
		
		imenaSvihPredmeta[6] = "Dagger";
		brojPoenaPredmeta[6] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[6] = -654;
		PREDMET_KOORDINATA_Y[6] = 74;

		imenaSvihPredmeta[7] = "Pen";
		brojPoenaPredmeta[7] = 1 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[7] = -851;
		PREDMET_KOORDINATA_Y[7] = 163;

		imenaSvihPredmeta[8] = "Corkscrew";
		brojPoenaPredmeta[8] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[8] = 403;
		PREDMET_KOORDINATA_Y[8] = 350;

		imenaSvihPredmeta[9] = "Horse";
		brojPoenaPredmeta[9] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[9] = -403;
		PREDMET_KOORDINATA_Y[9] = -3;

		// This slot is chosen by the value of UKUPAN_BROJ_REDOVA_U_MENIJU, not by a literal. If
		// that constant changes, this entry moves to a different index.
		imenaSvihPredmeta[UKUPAN_BROJ_REDOVA_U_MENIJU] = "Daisies";
		brojPoenaPredmeta[UKUPAN_BROJ_REDOVA_U_MENIJU] = 2 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[UKUPAN_BROJ_REDOVA_U_MENIJU] = -535;
		PREDMET_KOORDINATA_Y[UKUPAN_BROJ_REDOVA_U_MENIJU] = -88;

		imenaSvihPredmeta[11] = "Kangaroo";
		brojPoenaPredmeta[11] = 2 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[11] = -438;
		PREDMET_KOORDINATA_Y[11] = -230;
		//-----------------------------------------------------------------------------------------------------//


		//-----------------------------------------------------------------------------------------------------//
		imenaSvihPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = "Rabbit";
		// As with the entry above, the index comes from UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, so
		// changing that constant changes which slot holds this item.
		brojPoenaPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 2 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = -336;
		PREDMET_KOORDINATA_Y[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = -315;

		imenaSvihPredmeta[13] = "Snorkel";
		brojPoenaPredmeta[13] = 1 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[13] = 145;
		PREDMET_KOORDINATA_Y[13] = 191;

		imenaSvihPredmeta[14] = "Boot";
		brojPoenaPredmeta[14] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[14] = -985;
		PREDMET_KOORDINATA_Y[14] = -158;
		
		imenaSvihPredmeta[15] = "Hair Brush";
		brojPoenaPredmeta[15] = 1 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[15] = 407;
		PREDMET_KOORDINATA_Y[15] = -61;

		imenaSvihPredmeta[16] = "Telephone";
		brojPoenaPredmeta[16] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[16] = 234;
		PREDMET_KOORDINATA_Y[16] = -297;
		
		imenaSvihPredmeta[17] = "Hair Grip";
		brojPoenaPredmeta[17] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[17] = -428;
		PREDMET_KOORDINATA_Y[17] = 460;

		imenaSvihPredmeta[18] = "Camera";
		brojPoenaPredmeta[18] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[18] = -766;
		PREDMET_KOORDINATA_Y[18] = -230;
		
		imenaSvihPredmeta[19] = "Books";
		brojPoenaPredmeta[19] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[19] = 565;
		PREDMET_KOORDINATA_Y[19] = -184;
		
		imenaSvihPredmeta[20] = "Pipe";
		brojPoenaPredmeta[20] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[20] = 200;
		PREDMET_KOORDINATA_Y[20] = 401;

		imenaSvihPredmeta[21] = "Easter Egg";
		brojPoenaPredmeta[21] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[21] = 746;
		PREDMET_KOORDINATA_Y[21] = 145;

		imenaSvihPredmeta[22] = "Heart";
		brojPoenaPredmeta[22] = 1 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[22] = -506;
		PREDMET_KOORDINATA_Y[22] = 229;
		//-----------------------------------------------------------------------------------------------------//


		//-----------------------------------------------------------------------------------------------------//
		imenaSvihPredmeta[23] = "Duck";
		brojPoenaPredmeta[23] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[23] = 671;
		PREDMET_KOORDINATA_Y[23] = -77;

		imenaSvihPredmeta[24] = "Statue";
		brojPoenaPredmeta[24] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[24] = -159;
		PREDMET_KOORDINATA_Y[24] = 213;
		
		imenaSvihPredmeta[25] = "Tea Pot";
		brojPoenaPredmeta[25] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[25] = 85;
		PREDMET_KOORDINATA_Y[25] = 47;

		imenaSvihPredmeta[26] = "Key";
		brojPoenaPredmeta[26] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[26] = 106;
		PREDMET_KOORDINATA_Y[26] = -177;
		
		imenaSvihPredmeta[27] = "Timbrel";
		brojPoenaPredmeta[27] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[27] = 35;
		PREDMET_KOORDINATA_Y[27] = 497;

		imenaSvihPredmeta[28] = "Vest";
		brojPoenaPredmeta[28] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[28] = -885;
		PREDMET_KOORDINATA_Y[28] = 425;
		
		imenaSvihPredmeta[29] = "Elephant";
		brojPoenaPredmeta[29] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[29] = 405;
		PREDMET_KOORDINATA_Y[29] = -272;
		
		imenaSvihPredmeta[30] = "Rooster";
		brojPoenaPredmeta[30] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[30] = -306;
		PREDMET_KOORDINATA_Y[30] = -80;

		imenaSvihPredmeta[31] = "Lettuce";
		brojPoenaPredmeta[31] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[31] = 828;
		PREDMET_KOORDINATA_Y[31] = 320;
		
		imenaSvihPredmeta[32] = "Snail";
		brojPoenaPredmeta[32] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[32] = -293;
		PREDMET_KOORDINATA_Y[32] = -191;
		
		imenaSvihPredmeta[33] = "Hook";
		brojPoenaPredmeta[33] = 1 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[33] = -253;
		PREDMET_KOORDINATA_Y[33] = 99;
		
		imenaSvihPredmeta[34] = "Tie";
		brojPoenaPredmeta[34] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[34] = 1;
		PREDMET_KOORDINATA_Y[34] = -129;

		imenaSvihPredmeta[35] = "Cactus";
		brojPoenaPredmeta[35] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[35] = -888;
		PREDMET_KOORDINATA_Y[35] = -128;
		
		imenaSvihPredmeta[36] = "Foot Print";
		brojPoenaPredmeta[36] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[36] = -117;
		PREDMET_KOORDINATA_Y[36] = 55;
		
		imenaSvihPredmeta[37] = "Helmet";
		brojPoenaPredmeta[37] = 2*BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[37] = 947;
		PREDMET_KOORDINATA_Y[37] = -150;

		imenaSvihPredmeta[38] = "Padlock";
		brojPoenaPredmeta[38] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[38] = -794;
		PREDMET_KOORDINATA_Y[38] = 65;
		
		imenaSvihPredmeta[39] = "Clothes Hanger";
		brojPoenaPredmeta[39] = 1 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[39] = -254;
		PREDMET_KOORDINATA_Y[39] = 222;
		
		imenaSvihPredmeta[40] = "Adventure Hat";
		brojPoenaPredmeta[40] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[40] = 346;
		PREDMET_KOORDINATA_Y[40] = 506;
		//-----------------------------------------------------------------------------------------------------//


		//-----------------------------------------------------------------------------------------------------//
		imenaSvihPredmeta[41] = "Baseball Glove";
		brojPoenaPredmeta[41] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[41] = -946;
		PREDMET_KOORDINATA_Y[41] = -328;

		imenaSvihPredmeta[42] = "Suitcase";
		brojPoenaPredmeta[42] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[42] = 964;
		PREDMET_KOORDINATA_Y[42] = -243;
		
		imenaSvihPredmeta[43] = "Saw";
		brojPoenaPredmeta[43] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[43] = -782;
		PREDMET_KOORDINATA_Y[43] = -274;
		
		imenaSvihPredmeta[44] = "Flashlight";
		brojPoenaPredmeta[44] = 2 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[44] = -737;
		PREDMET_KOORDINATA_Y[44] = -348;
		
		imenaSvihPredmeta[45] = "Race Car Toy";
		brojPoenaPredmeta[45] = 1 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[45] = 632;
		PREDMET_KOORDINATA_Y[45] = 74;

		imenaSvihPredmeta[46] = "Artichoke";
		brojPoenaPredmeta[46] = 1 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[46] = 970;
		PREDMET_KOORDINATA_Y[46] = 361;

		imenaSvihPredmeta[47] = "Sim Card";
		brojPoenaPredmeta[47] = 1 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[47] = -657;
		PREDMET_KOORDINATA_Y[47] = -174;

		imenaSvihPredmeta[48] = "Moon";
		brojPoenaPredmeta[48] = 1 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[48] = 336;
		PREDMET_KOORDINATA_Y[48] = 77;

		imenaSvihPredmeta[49] = "Triangle";
		brojPoenaPredmeta[49] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[49] = 470;
		PREDMET_KOORDINATA_Y[49] = -164;
		
		imenaSvihPredmeta[50] = "Dinosaur";
		brojPoenaPredmeta[50] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[50] = 861;
		PREDMET_KOORDINATA_Y[50] = -155;
		
		imenaSvihPredmeta[51] = "Chest";
		brojPoenaPredmeta[51] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[51] = -905;
		PREDMET_KOORDINATA_Y[51] = 0;
		
		imenaSvihPredmeta[52] = "Grapes";
		brojPoenaPredmeta[52] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[52] = -930;
		PREDMET_KOORDINATA_Y[52] = 532;
		
		imenaSvihPredmeta[53] = "Spider";
		brojPoenaPredmeta[53] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[53] = 183;
		PREDMET_KOORDINATA_Y[53] = 156;
		
		imenaSvihPredmeta[54] = "Seashell";
		brojPoenaPredmeta[54] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[54] = -500;
		PREDMET_KOORDINATA_Y[54] = 41;
		
		imenaSvihPredmeta[55] = "Sailing Boat";
		brojPoenaPredmeta[55] = 1 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[55] = 128;
		PREDMET_KOORDINATA_Y[55] = 492;
		
		imenaSvihPredmeta[56] = "Art Palette";
		brojPoenaPredmeta[56] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[56] = 886;
		PREDMET_KOORDINATA_Y[56] = 95;
		
		imenaSvihPredmeta[57] = "Lime";
		brojPoenaPredmeta[57] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[57] = 57;
		PREDMET_KOORDINATA_Y[57] = 165;
		
		imenaSvihPredmeta[58] = "Onion";
		brojPoenaPredmeta[58] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[58] = -901;
		PREDMET_KOORDINATA_Y[58] = 104;
		
		imenaSvihPredmeta[59] = "Bowl";
		brojPoenaPredmeta[59] = 5 * BROJ_POENA_ZA_JEDNU_ZVEZDICU;
		PREDMET_KOORDINATA_X[59] = 485;
		PREDMET_KOORDINATA_Y[59] = -14;
		//-----------------------------------------------------------------------------------------------------//

		//-----------------------------------------------------------------------------------------------------//
		// Setovanje pocetnih koordinata predmeta
		//-----------------------------------------------------------------------------------------------------//
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// uvecane koordinate predmeta su x=2*x0, y=2*y0, gde su x0, y0 pocetne pozicije
			PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
			// Example: item 0 at (-154, -83) gets doubled coordinates (-308, -166). The zoom-in
			// animation at factor 2 places it exactly there, so zoom-out starts from the same
			// point where zoom-in ended, provided no drag happened in between.
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i];
			
			// aktuelne koordinate su na pocetku jednake pocetnim pozicijama
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}
		
		//-----------------------------------------------------------------------------------------------------//
		// Setovanje koordinata teksta sa imenima predmeta
		//-----------------------------------------------------------------------------------------------------//
		TEXT_PREDMETA_KOORDINATA_X[0] = -810;
		// Twelve label slots are set: four columns at x = -810, -395, 20 and 435 (415 apart), each
		// with three rows at y = -450, -500 and -550 (50 apart). Slot k falls in column k / 3 and
		// row k % 3.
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
		//-----------------------------------------------------------------------------------------------------//

		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// Koordinate prikaza poena su iste kao koordinate predmeta
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
			// Because the point displays copy the item coordinates, the zoom and drag methods move
			// each point display together with its item.
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
			
			// Uvecane koordinate prikaza poena, x=2*x0, y=2*y0
			POEN_UVECAN_KOORDINATA_X[i] = 2 * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 2 * POEN_KOORDINATA_Y[i];
			
			// Setovane su aktuelne koordinate prikaza poena
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}

		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// This is the offset of the point display from the fixed point (-887, 491). For item
			// 0: dx = -154 + 887 = 733 and dy = -83 - 491 = -574.
			float xDistance = POEN_KOORDINATA_X[i] - (-887);
			float yDistance = POEN_KOORDINATA_Y[i] - 491;
			float originalDistance = Mathf.Sqrt (xDistance * xDistance + yDistance * yDistance);
			// For item 0 the distance is sqrt(733² + 574²) ≈ 931, so its time is 931 /
			// BRZINA_POMERANJA_POENA. The stored time therefore grows with distance, and a zero
			// speed would produce infinity instead of an exception, because this is float
			// division.
			vremeAnimiranjaPoena[i] = originalDistance / BRZINA_POMERANJA_POENA;
		}

		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// Stars are kept in flat arrays with MAX_BROJ_ZVEZDICA_PO_POENU slots per item. With M
			// slots, item i uses indices M*i through M*i + M - 1, and every one of those slots
			// starts at the point display's position.
			for(int j=0; j<MAX_BROJ_ZVEZDICA_PO_POENU; j++)
			{
				// Koordinate zvezdica prikaza poena su iste kao koordinate prikaza poena
				ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X[i] ;
				ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y[i] ;
				
				// Uvecane koordinate zvezdica prikaza poena
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X[i] ; 
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y[i] ;
				
				// Setovane su aktuelne koordinate zvezdica prikaza poena
				aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen[i] ; 
				aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen[i] ;
			}
		}
	}

	/// <summary>
	/// Called once per frame. The zoom factor grows linearly from 1 to 2 over 0.5 seconds of
	/// accumulated Time.deltaTime, and every item is scaled about the origin (0, 0). The method
	/// returns true on the frame the time reaches 0.5. It never resets timeOfAnimationZoomIn, so
	/// that field must be zeroed before the animation starts; otherwise the first call already
	/// returns true at factor 2.
	/// </summary>
	public bool AnimirajUvecavanjeElemenata ()
	{		
		bool flag = false;
		
		// animacija traje 0.5 sekundi
		timeOfAnimationZoomIn += Time.deltaTime;
		
		// Clamping the time to 0.5 keeps the factor from passing 2 after a long frame.
		if(timeOfAnimationZoomIn>0.5f)
		{
			timeOfAnimationZoomIn=0.5f;
			flag=true;
		}
		
		// Racunata je vrednost zumiranja
		vrednostZumiranja = (1.0f+1.0f*(timeOfAnimationZoomIn/0.5f));

		if(vrednostZumiranja>2)
		{
			vrednostZumiranja=2;
		}
		
		// Racunata je aktuelna pozicija svih elemenata, koji se na kraju upisuju u localPosition njihovog game object-a
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// Positions are multiplied by the factor rather than interpolated. Example: after 0.25
			// s the factor is 1.5, so item 0 moves to (-231, -124.5). The background's scale
			// changes but its position does not, so any drag offset stored in pozadinaCentar is
			// not applied here.
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
		}
		
		// Pozadina se zumira kao i svasta drugo
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

		// Svi predmeti se zumiraju kao i svasta drugo
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// The circle object and the item share the same position and scale, so the circle
			// stays on top of the item at every zoom step.
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		
		return flag;
	}

	/// <summary>
	/// Called once per frame. This method mirrors the zoom-in: the factor falls from 2 to 1 over
	/// 0.5 s, again driven by timeOfAnimationZoomIn, which must be zeroed before the first call.
	/// Here positions are interpolated from the stored doubled coordinates to the base coordinates
	/// instead of being multiplied, and the background position is interpolated too.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenata ()
	{		
		bool flag = false;
		// These locals start at 0 but are always overwritten by the interpolation below, before
		// they are used.
		float aktuelnaPozicijaXPozadine = 0;
		float aktuelnaPozicijaYPozadine = 0;
		
		// animacija traje 0.5 sekundi
		timeOfAnimationZoomIn += Time.deltaTime;

		if(timeOfAnimationZoomIn>0.5f)
		{
			timeOfAnimationZoomIn=0.5f;
			flag=true;
		}
		
		// Racunata je vrednost zumiranja
		vrednostZumiranja = 2.0f - 1.0f*(timeOfAnimationZoomIn/0.5f);

		// The factor is floored at 1 for the same reason the zoom-in caps it at 2.
		if(vrednostZumiranja<1)
		{
			vrednostZumiranja=1;
		}
		
		// Racunata je aktuelna pozicija svih elemenata, koji se na kraju upisuju u localPosition njihovog game object-a
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// This is a linear interpolation from the doubled position to the base position.
			// Example: after 0.25 s the fraction is 0.5, so item 0's x is -308 + (-154 + 308) *
			// 0.5 = -231. That matches the zoom-in value at the same factor, 1.5. The start point
			// ignores any drag, so a dragged item jumps back to its doubled position on the first
			// frame.
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i]-PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i]-PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn/0.5f);
			
			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i]-POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i]-POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn/0.5f);
		}
		
		// Pozadina se zumira kao i svasta drugo
		aktuelnaPozicijaXPozadine = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn/0.5f);
		// The background centre moves from pozadinaCentarYOsaUvecan toward the current
		// pozadinaCentarYOsa. PomeriElementeZbogZumiranja changes pozadinaCentarYOsa, so the end
		// point is wherever the last drag left it.
		aktuelnaPozicijaYPozadine = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn/0.5f);
		
		// On the last frame all positions are set to the exact base and centre values, so the
		// finished layout matches the base tables exactly, not an interpolated approximation.
		if(flag==true)
		{
			for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
			{
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
				
				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
			}
			
			aktuelnaPozicijaXPozadine = pozadinaCentarXOsa;
			aktuelnaPozicijaYPozadine = pozadinaCentarYOsa;
		}
		
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		// The background is placed at z = 0 here, while the drag method places it at z = 1.
		pozadina.transform.localPosition = new Vector3(aktuelnaPozicijaXPozadine, aktuelnaPozicijaYPozadine, 0);
		
		// Svi predmeti se zumiraju kao i svasta drugo
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			
			// prikazi poena za sve predmete
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		
		return flag;
	}

	/// <summary>
	/// Applies one frame of mouse drag to the background and to all item, circle and point display
	/// positions, leaving their scale unchanged. The offset comes from the change in the mouse's
	/// world position between calls; a hint mode overrides it, and the background centre is then
	/// kept inside a fixed rectangle.
	/// </summary>
	public void PomeriElementeZbogZumiranja ()
	{
		// While the left button is held, the previous sample becomes the old position, so the
		// offset equals the mouse's world-space movement since the last call.
		if (Input.GetMouseButton(0))
		{
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			Vector3 vrednostMisa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = vrednostMisa.x;
			mousePosY = vrednostMisa.y;
		}
		else
		{
			// With the button up, old and new are set to the same sample. The offset is therefore
			// zero, and the next press does not jump by the movement made while the button was
			// released.
			Vector3 vrednostMisa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = vrednostMisa.x;
			mousePosY = vrednostMisa.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// Samples at y = -384 or below are treated as no movement: old is reset to new, so both
		// deltas become 0.
		if(mousePosY > -384)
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

		// Stranica ekrana uzeta je zbog toga da bi ono sto je sa x ose jasno, jasno i ostalo, bez obzira na uvecanu stranicu ekrana.
		float stranicaEkrana = 16.0f / 9.0f;

		// During a hint the user's drag is discarded. The view is nudged 20 units per frame toward
		// the hinted item only while that item lies outside a box around the centre. The X
		// half-width is 16/9 * 1152 / 2 - 150 = 1024 - 150 = 874.
		if(hintUToku==true)
		{
			// Ovde je resen problem sa hintovima, da uvek budu u kadru a da se na listi tih mogucih predmeta nalaze svi sa hintovima, bez obzira u kojem uglu ekrana se oni nalazili
			deltaMousePosX = 0;
			deltaMousePosY = 0;
			
			// Promenjena stranica ekrana
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = stranicaEkrana * 1152f / 2f - 150;
			
			// The allowed Y distance depends on the side of the axis the item is on: 426 above 0
			// and 234 at or below 0.
			if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint]>0)
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426;
			} 
			else
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
			}
			
			float rastojanjeOdCentraDoObjektaSaPredmetomNaKojiSePokazujeHintXOsa = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
			float rastojanjeOdCentraDoObjektaSaPredmetomNaKojiSePokazujeHintYOsa = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			
			// Example: the hinted item at x = 900 exceeds 874, so x moves by -20 each frame until
			// it falls within the limit. An item at x = -900 moves by +20 instead.
			if(rastojanjeOdCentraDoObjektaSaPredmetomNaKojiSePokazujeHintXOsa>maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint]>0)
				{
					deltaMousePosX = -20;
				}
				else
				{
					deltaMousePosX = 20;
				}
			}
			
			if(rastojanjeOdCentraDoObjektaSaPredmetomNaKojiSePokazujeHintYOsa>maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint]>0)
				{
					deltaMousePosY = -20;
				}
				else
				{
					deltaMousePosY = 20;
				}
			}
		}
		
		// X osa
		if(pozadinaCentarXOsa + deltaMousePosX > stranicaEkrana * 1152f / 2f)
		{
			// Promenjena stranica ekrana
			deltaMousePosX = stranicaEkrana * 1152f / 2f - pozadinaCentarXOsa;
		}
		
		// The two X checks cut the offset so the background centre stays within ±1024. Example:
		// centre 1000 with offset 50 would reach 1050, so the offset becomes 24 and the centre
		// ends at exactly 1024. A hint nudge is clipped the same way.
		if(pozadinaCentarXOsa + deltaMousePosX < - stranicaEkrana * 1152f / 2f)
		{
			// Promenjena stranica ekrana
			deltaMousePosX = - stranicaEkrana * 1152f / 2f - pozadinaCentarXOsa;
		}
		
		// Y osa
		
		if(pozadinaCentarYOsa + deltaMousePosY > 576f)
		{
			deltaMousePosY = 576f - pozadinaCentarYOsa;
		}
		
		// The Y bounds are ±576. Because the offset itself is reduced, the clamp also limits how
		// far the items move, keeping them aligned with the background.
		if(pozadinaCentarYOsa + deltaMousePosY < -576f)
		{
			deltaMousePosY = -576f - pozadinaCentarYOsa;
		}
		
		// Ovde su pomereni samo elementi relevantni direktno za uvecavanje, za ostale koji su u meniju ili nevezani za zumiranje, nema promene koordinata u odnosu na prethodna stanja!
		pozadinaCentarXOsa += deltaMousePosX;
		pozadinaCentarYOsa += deltaMousePosY;
		
		// Every item and point display is shifted by the same clamped offset as the background
		// centre. This keeps their positions relative to the background fixed while dragging.
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
			
			aktuelnaPozicijaXPoen[i] += deltaMousePosX;
			aktuelnaPozicijaYPoen[i] += deltaMousePosY;
		}
		
		// Pozadina se zumira kao i svasta drugo
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
		
		// Svi predmeti se zumiraju kao i svasta drugo
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// Only positions are written here. The scale stays as the last zoom call set it, so
			// dragging does not change the zoom level.
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
		}
	}
}
