/*
 * Lays out and animates a scene of named items. PreuzmiPocetnePozicijePredmeta fills parallel
 * arrays with each item's name, point value and base position, then derives every other position
 * array from them. The two zoom methods read those arrays, so it has to run first. They animate
 * the background, items, krugZaVaranje objects and point labels between scale 1 and 2 over half a
 * second. PomeriElementeZbogZumiranja pans all of them by mouse drag, or toward a hinted item. The
 * zoom methods share timeOfAnimationZoomIn and the current-position arrays, and the pan method
 * adds its offsets to whatever the zoom last wrote.
 */
using UnityEngine;

public partial class Level11 : MonoBehaviour 
{
	/// <summary>
	/// Each index ties one name, one point value and one base position across four parallel arrays,
	/// so adding or removing an item means editing all four at the same index. Base coordinates are
	/// the positions used at zoom 1 with no pan. Every array derived below comes only from these
	/// base values, so a base value changed later would leave the derived arrays stale until this
	/// method runs again.
	/// </summary>
	public void PreuzmiPocetnePozicijePredmeta()
	{
		// ***NAME***, ***COORDINATE***, ***POINTS***
		
		imenaSvihPredmeta [0] = "Giraffe";
		brojPoenaPredmeta [0] = 100;
		PREDMET_KOORDINATA_X [0] = -171;
		PREDMET_KOORDINATA_Y [0] = -24;
		
		imenaSvihPredmeta [1] = "Fork";
		brojPoenaPredmeta [1] = 250;
		PREDMET_KOORDINATA_X [1] = 836;
		PREDMET_KOORDINATA_Y [1] = 392;
		
		imenaSvihPredmeta [2] = "Microscope";
		brojPoenaPredmeta [2] = 100;
		PREDMET_KOORDINATA_X [2] = 142;
		PREDMET_KOORDINATA_Y [2] = 283;
		
		imenaSvihPredmeta [3] = "Axe";
		brojPoenaPredmeta [3] = 250;
		PREDMET_KOORDINATA_X [3] = 220;
		PREDMET_KOORDINATA_Y [3] = 292;
		
		imenaSvihPredmeta [4] = "Candle";
		brojPoenaPredmeta [4] = 250;
		PREDMET_KOORDINATA_X [4] = 921;
		PREDMET_KOORDINATA_Y [4] = -247;
		
		imenaSvihPredmeta [5] = "Hydrant";
		brojPoenaPredmeta [5] = 250;
		PREDMET_KOORDINATA_X [5] = 743;
		PREDMET_KOORDINATA_Y [5] = 177;
		
		imenaSvihPredmeta [6] = "Cactus";
		brojPoenaPredmeta [6] = 250;
		PREDMET_KOORDINATA_X [6] = -457;
		PREDMET_KOORDINATA_Y [6] = 286;
		
		imenaSvihPredmeta [7] = "Wind Chime";
		brojPoenaPredmeta [7] = 250;
		PREDMET_KOORDINATA_X [7] = 746;
		PREDMET_KOORDINATA_Y [7] = 488;
		
		imenaSvihPredmeta [8] = "Electric Fan";
		brojPoenaPredmeta [8] = 100;
		PREDMET_KOORDINATA_X [8] = 324;
		PREDMET_KOORDINATA_Y [8] = 116;
		
		imenaSvihPredmeta [9] = "Penguin";
		brojPoenaPredmeta [9] = 250;
		PREDMET_KOORDINATA_X [9] = -852;
		PREDMET_KOORDINATA_Y [9] = 132;
		
		imenaSvihPredmeta [UKUPAN_BROJ_REDOVA_U_MENIJU] = "Elephant";
		brojPoenaPredmeta [UKUPAN_BROJ_REDOVA_U_MENIJU] = 250;
		PREDMET_KOORDINATA_X [UKUPAN_BROJ_REDOVA_U_MENIJU] = -266;
		PREDMET_KOORDINATA_Y [UKUPAN_BROJ_REDOVA_U_MENIJU] = -74;
		
		imenaSvihPredmeta [11] = "Anvil";
		brojPoenaPredmeta [11] = 250;
		PREDMET_KOORDINATA_X [11] = -6;
		PREDMET_KOORDINATA_Y [11] = -52;
		
		imenaSvihPredmeta [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = "Microphone";
		brojPoenaPredmeta [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 250;
		PREDMET_KOORDINATA_X [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 834;
		PREDMET_KOORDINATA_Y [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = -220;
		
		imenaSvihPredmeta [13] = "Caterpillar";
		brojPoenaPredmeta [13] = 250;
		PREDMET_KOORDINATA_X [13] = -831;
		PREDMET_KOORDINATA_Y [13] = -196;
		
		imenaSvihPredmeta [14] = "Feather";
		brojPoenaPredmeta [14] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
		PREDMET_KOORDINATA_X [14] = -345;
		PREDMET_KOORDINATA_Y [14] = 552;
		
		imenaSvihPredmeta [BROJ_POENA_ZA_JEDNU_SEKUNDU] = "Boat";
		brojPoenaPredmeta [BROJ_POENA_ZA_JEDNU_SEKUNDU] = 250;
		PREDMET_KOORDINATA_X [BROJ_POENA_ZA_JEDNU_SEKUNDU] = -107;
		PREDMET_KOORDINATA_Y [BROJ_POENA_ZA_JEDNU_SEKUNDU] = 367;
		
		imenaSvihPredmeta [16] = "Heart";
		brojPoenaPredmeta [16] = 250;
		PREDMET_KOORDINATA_X [16] = 700;
		PREDMET_KOORDINATA_Y [16] = 342;
		
		imenaSvihPredmeta [17] = "Duck";
		brojPoenaPredmeta [17] = 250;
		PREDMET_KOORDINATA_X [17] = -465;
		PREDMET_KOORDINATA_Y [17] = 150;
		
		imenaSvihPredmeta [18] = "Dart Board";
		brojPoenaPredmeta [18] = 250;
		PREDMET_KOORDINATA_X [18] = 361;
		PREDMET_KOORDINATA_Y [18] = 421;
		
		imenaSvihPredmeta [19] = "Coconut";
		brojPoenaPredmeta [19] = 250;
		PREDMET_KOORDINATA_X [19] = -523;
		PREDMET_KOORDINATA_Y [19] = -290;
		
		imenaSvihPredmeta [20] = "Cone Hat";
		brojPoenaPredmeta [20] = 100;
		PREDMET_KOORDINATA_X [20] = -5;
		PREDMET_KOORDINATA_Y [20] = 92;
		
		imenaSvihPredmeta [21] = "Knife";
		brojPoenaPredmeta [21] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
		PREDMET_KOORDINATA_X [21] = 101;
		PREDMET_KOORDINATA_Y [21] = 313;
		
		imenaSvihPredmeta [22] = "Tie";
		brojPoenaPredmeta [22] = 250;
		PREDMET_KOORDINATA_X [22] = 551;
		PREDMET_KOORDINATA_Y [22] = 356;
		
		imenaSvihPredmeta [23] = "Crest";
		brojPoenaPredmeta [23] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
		PREDMET_KOORDINATA_X [23] = 910;
		PREDMET_KOORDINATA_Y [23] = 437;
		
		imenaSvihPredmeta [24] = "Owl";
		brojPoenaPredmeta [24] = 250;
		PREDMET_KOORDINATA_X [24] = 920;
		PREDMET_KOORDINATA_Y [24] = 244;
		
		imenaSvihPredmeta [25] = "Robot";
		brojPoenaPredmeta [25] = 250;
		PREDMET_KOORDINATA_X [25] = 455;
		PREDMET_KOORDINATA_Y [25] = 262;
		
		imenaSvihPredmeta [26] = "Handbag";
		brojPoenaPredmeta [26] = 250;
		PREDMET_KOORDINATA_X [26] = -13;
		PREDMET_KOORDINATA_Y [26] = -290;
		
		imenaSvihPredmeta [27] = "Lion Souvenir";
		brojPoenaPredmeta [27] = 250;
		PREDMET_KOORDINATA_X [27] = 597;
		PREDMET_KOORDINATA_Y [27] = -216;
		
		imenaSvihPredmeta [28] = "Clock";
		brojPoenaPredmeta [28] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
		PREDMET_KOORDINATA_X [28] = 269;
		PREDMET_KOORDINATA_Y [28] = 433;
		
		imenaSvihPredmeta [29] = "Grapes";
		brojPoenaPredmeta [29] = 100;
		PREDMET_KOORDINATA_X [29] = 619;
		PREDMET_KOORDINATA_Y [29] = -28;
		
		imenaSvihPredmeta [MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = "Lighter";
		brojPoenaPredmeta [MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 250;
		PREDMET_KOORDINATA_X [MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = -1004;
		PREDMET_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] = 182;
		
		imenaSvihPredmeta [31] = "Key";
		brojPoenaPredmeta [31] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
		PREDMET_KOORDINATA_X [31] = -201;
		PREDMET_KOORDINATA_Y [31] = 212;
		
		imenaSvihPredmeta [32] = "Broccoli";
		brojPoenaPredmeta [32] = 250;
		PREDMET_KOORDINATA_X [32] = -17;
		PREDMET_KOORDINATA_Y [32] = 285;
		
		imenaSvihPredmeta [33] = "Book";
		brojPoenaPredmeta [33] = 250;
		PREDMET_KOORDINATA_X [33] = -280;
		PREDMET_KOORDINATA_Y [33] = -340;
		
		imenaSvihPredmeta [34] = "Daisy";
		brojPoenaPredmeta [34] = 250;
		PREDMET_KOORDINATA_X [34] = 273;
		PREDMET_KOORDINATA_Y [34] = 261;
		
		imenaSvihPredmeta [35] = "Vest";
		brojPoenaPredmeta [35] = 250;
		PREDMET_KOORDINATA_X [35] = -128;
		PREDMET_KOORDINATA_Y [35] = 265;
		
		imenaSvihPredmeta [36] = "Clothespin";
		brojPoenaPredmeta [36] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
		PREDMET_KOORDINATA_X [36] = -446;
		PREDMET_KOORDINATA_Y [36] = -338;
		
		imenaSvihPredmeta [37] = "Scroll";
		brojPoenaPredmeta [37] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
		PREDMET_KOORDINATA_X [37] = -268;
		PREDMET_KOORDINATA_Y [37] = 147;
		
		imenaSvihPredmeta [38] = "Wheel";
		brojPoenaPredmeta [38] = 250;
		PREDMET_KOORDINATA_X [38] = 360;
		PREDMET_KOORDINATA_Y [38] = 270;
		
		imenaSvihPredmeta [39] = "Adventure Hat";
		brojPoenaPredmeta [39] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
		PREDMET_KOORDINATA_X [39] = -649;
		PREDMET_KOORDINATA_Y [39] = 262;
		
		imenaSvihPredmeta [40] = "Cat";
		brojPoenaPredmeta [40] = 250;
		PREDMET_KOORDINATA_X [40] = 987;
		PREDMET_KOORDINATA_Y [40] = 225;
		
		imenaSvihPredmeta [41] = "Snail";
		brojPoenaPredmeta [41] = 250;
		PREDMET_KOORDINATA_X [41] = -913;
		PREDMET_KOORDINATA_Y [41] = 258;
		
		imenaSvihPredmeta [42] = "Turtle";
		brojPoenaPredmeta [42] = 250;
		PREDMET_KOORDINATA_X [42] = -347;
		PREDMET_KOORDINATA_Y [42] = -28;
		
		imenaSvihPredmeta [43] = "Frog";
		brojPoenaPredmeta [43] = 250;
		PREDMET_KOORDINATA_X [43] = -288;
		PREDMET_KOORDINATA_Y [43] = 228;
		
		imenaSvihPredmeta [44] = "Wallet";
		brojPoenaPredmeta [44] = 250;
		PREDMET_KOORDINATA_X [44] = -224;
		PREDMET_KOORDINATA_Y [44] = -262;
		
		imenaSvihPredmeta [45] = "Helmet";
		brojPoenaPredmeta [45] = 250;
		PREDMET_KOORDINATA_X [45] = 454;
		PREDMET_KOORDINATA_Y [45] = 357;
		
		imenaSvihPredmeta [46] = "Swan";
		brojPoenaPredmeta [46] = 250;
		PREDMET_KOORDINATA_X [46] = 177;
		PREDMET_KOORDINATA_Y [46] = 167;
		
		imenaSvihPredmeta [47] = "Arrow";
		brojPoenaPredmeta [47] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
		PREDMET_KOORDINATA_X [47] = 554;
		PREDMET_KOORDINATA_Y [47] = 446;
		
		imenaSvihPredmeta [48] = "Rooster";
		brojPoenaPredmeta [48] = 250;
		PREDMET_KOORDINATA_X [48] = 519;
		PREDMET_KOORDINATA_Y [48] = 272;
		
		imenaSvihPredmeta [49] = "Seastar";
		brojPoenaPredmeta [49] = 250;
		PREDMET_KOORDINATA_X [49] = -668;
		PREDMET_KOORDINATA_Y [49] = 196;
		
		imenaSvihPredmeta [MAX_BROJ_ZVEZDICA_PO_POENU] = "Locomotive";
		brojPoenaPredmeta [MAX_BROJ_ZVEZDICA_PO_POENU] = 250;
		PREDMET_KOORDINATA_X [MAX_BROJ_ZVEZDICA_PO_POENU] = -950;
		PREDMET_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_PO_POENU] = 350;
		
		imenaSvihPredmeta [51] = "Plane";
		brojPoenaPredmeta [51] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
		PREDMET_KOORDINATA_X [51] = MAX_PROMENA_VISINE_LETA_LEPTIRA;
		PREDMET_KOORDINATA_Y [51] = 486;
		
		imenaSvihPredmeta [52] = "Teapot";
		brojPoenaPredmeta [52] = 250;
		PREDMET_KOORDINATA_X [52] = 591;
		PREDMET_KOORDINATA_Y [52] = 201;	
		
		imenaSvihPredmeta [53] = "Pipe";
		brojPoenaPredmeta [53] = 250;
		PREDMET_KOORDINATA_X [53] = -262;
		PREDMET_KOORDINATA_Y [53] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		
		imenaSvihPredmeta [54] = "Clothes Button";
		brojPoenaPredmeta [54] = 250;
		PREDMET_KOORDINATA_X [54] = 796;
		PREDMET_KOORDINATA_Y [54] = 397;
		
		imenaSvihPredmeta [55] = "Beach Ball";
		brojPoenaPredmeta [55] = 250;
		PREDMET_KOORDINATA_X [55] = -777;
		PREDMET_KOORDINATA_Y [55] = 363;
		
		imenaSvihPredmeta [56] = "Hairbrush";
		brojPoenaPredmeta [56] = 250;
		PREDMET_KOORDINATA_X [56] = -142;
		PREDMET_KOORDINATA_Y [56] = 338;
		
		imenaSvihPredmeta [57] = "Apple";
		brojPoenaPredmeta [57] = 250;
		PREDMET_KOORDINATA_X [57] = -319;
		PREDMET_KOORDINATA_Y [57] = 449;
		
		imenaSvihPredmeta [58] = "Padlock";
		brojPoenaPredmeta [58] = 250;
		PREDMET_KOORDINATA_X [58] = 492;
		PREDMET_KOORDINATA_Y [58] = -302;
		
		imenaSvihPredmeta [59] = "Broom";
		brojPoenaPredmeta [59] = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;
		PREDMET_KOORDINATA_X [59] = 864;
		PREDMET_KOORDINATA_Y [59] = 288;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) 
		{
			// Doubled coordinates are where each item sits at zoom 2 with no pan.
			// AnimirajUmanjenjeDoNormaleElemenata starts its interpolation from them. For Giraffe,
			// (-171, -24) becomes (-342, -48).
			PREDMET_UVECAN_KOORDINATA_X[i] = 2*PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2*PREDMET_KOORDINATA_Y[i];
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) 
		{
			// Current positions start at zoom 1. The zoom and pan methods overwrite or add to
			// these copies and leave the base arrays untouched.
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}
		
		
		
		// ***Text Coordinate***
		
		TEXT_PREDMETA_KOORDINATA_X[0] = -810;  TEXT_PREDMETA_KOORDINATA_Y[0] = -450;
		TEXT_PREDMETA_KOORDINATA_X[1] = -810;  TEXT_PREDMETA_KOORDINATA_Y[1] = -500;
		TEXT_PREDMETA_KOORDINATA_X[2] = -810;  TEXT_PREDMETA_KOORDINATA_Y[2] = -550;
		
		// The twelve name slots form four columns at X -810, -395, 20 and 435, each 415 apart.
		// Each column holds three rows at Y -450, -500 and -550. Slots fill column by column, so
		// slot n sits in column n / 3 and row n % 3; slot 4 is the second column, middle row.
		TEXT_PREDMETA_KOORDINATA_X[3] = -395;  TEXT_PREDMETA_KOORDINATA_Y[3] = -450;
		TEXT_PREDMETA_KOORDINATA_X[4] = -395;  TEXT_PREDMETA_KOORDINATA_Y[4] = -500;
		TEXT_PREDMETA_KOORDINATA_X[5] = -395;  TEXT_PREDMETA_KOORDINATA_Y[5] = -550;
		
		TEXT_PREDMETA_KOORDINATA_X[6] = 20;    TEXT_PREDMETA_KOORDINATA_Y[6] = -450;
		TEXT_PREDMETA_KOORDINATA_X[7] = 20;    TEXT_PREDMETA_KOORDINATA_Y[7] = -500;
		TEXT_PREDMETA_KOORDINATA_X[8] = 20;    TEXT_PREDMETA_KOORDINATA_Y[8] = -550;
		
		TEXT_PREDMETA_KOORDINATA_X[9] = 435;   TEXT_PREDMETA_KOORDINATA_Y[9] = -450;
		TEXT_PREDMETA_KOORDINATA_X[UKUPAN_BROJ_REDOVA_U_MENIJU] = 435;    TEXT_PREDMETA_KOORDINATA_Y[UKUPAN_BROJ_REDOVA_U_MENIJU] = -500;
		TEXT_PREDMETA_KOORDINATA_X[11] = 435;  TEXT_PREDMETA_KOORDINATA_Y[11] = -550;
		
		// ***POEN KOORDINATE***
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) 
		{
			// Each point label starts exactly on its item. The zoom methods treat labels and items
			// with the same arithmetic, so equal starting values keep them aligned through both
			// zoom animations.
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) 
		{
			// The doubled label positions serve as the start of the zoom-out interpolation, just
			// as the item ones do.
			POEN_UVECAN_KOORDINATA_X[i] = 2*POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 2*POEN_KOORDINATA_Y[i];
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}
		
		//Vreme animiranja poena koji treba da se skupe
		//Racunamo tako da brzina pomeranja koja ce se kretati ce da bude konstantna posto se svi pomeraju za razlicita vremena
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) 
		{
			// This is the distance from the label to the fixed point (-887, 491). The time is
			// distance divided by speed, so every label moves at the same speed whatever its
			// distance. For Giraffe, px = -171 + 887 = 716 and py = -24 - 491 = -515, so rastojanje =
			// sqrt(716² + 515²) ≈ 882.
			float px = POEN_KOORDINATA_X[i] - (-887f);
			float py = POEN_KOORDINATA_Y[i] - 491f;
			
			float rastojanje = Mathf.Sqrt(px*px+py*py);
			// BRZINA_POMERANJA_POENA acts as a divisor here, so a zero value would make every
			// animation time infinite.
			vremeAnimiranjaPoena[i] = rastojanje/BRZINA_POMERANJA_POENA;
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) 
		{
			// Star positions live in flat arrays with MAX_BROJ_ZVEZDICA_PO_POENU slots per label:
			// label i owns slots i*MAX_BROJ_ZVEZDICA_PO_POENU through the next multiple minus one.
			// With a count of 5, label 2 would own slots 10 to 14. Every star of a label starts on
			// that label's base and doubled positions.
			for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; ++j) 
			{
				ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_KOORDINATA_X[i];
				ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_KOORDINATA_Y[i];
				
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_UVECAN_KOORDINATA_X[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_UVECAN_KOORDINATA_Y[i];
			}
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) 
		{
			for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; ++j) 
			{
				// The loop above has just set the current label positions equal to the base ones,
				// so each star's current position starts on its label as well.
				aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = aktuelnaPozicijaXPoen[i];
				aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = aktuelnaPozicijaYPoen[i];
			}
		}
	}
	
	/// <summary>
	/// Advances the zoom-in by one frame and returns true once it is complete. The caller must call
	/// it every frame until then.
	/// </summary>
	public bool AnimirajUvecavanjeElemenata()
	{
		bool animiranjeUvecavanjeSeZavrsilo = false;
		
		// The timer is not reset here. It must be zero when the zoom-in starts, or the animation
		// is shortened. Once finished it stays at 0.5, so later calls return true at once.
		timeOfAnimationZoomIn += Time.deltaTime;
		
		// Clamping the timer to 0.5 s makes the last frame land exactly on scale 2, even when the
		// frame time overshoots.
		if (timeOfAnimationZoomIn > 0.5f) 
		{
			timeOfAnimationZoomIn = 0.5f;
			animiranjeUvecavanjeSeZavrsilo = true;	
		}
		
		// The scale rises linearly from 1 to 2 over 0.5 s. At t = 0.25 it is 1 + 0.25/0.5 = 1.5.
		vrednostZumiranja = 1f + (2f-1f) * (timeOfAnimationZoomIn/0.5f);
		
		if(vrednostZumiranja > 2f)
		{
			vrednostZumiranja = 2f;
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) 
		{
			// Positions are recomputed from the base values times the scale, which scales them
			// about the local origin. Any pan offset added earlier is discarded. At scale 1.5,
			// Giraffe moves to (-256.5, -36).
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
			
			aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
		}
		
		// Only the background's scale is written here. Its position stays wherever the pan method
		// or an earlier zoom left it.
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) 
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			// Items, krugZaVaranje objects and labels all get the same uniform scale as the
			// background, so their sizes stay proportional to it.
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja , vrednostZumiranja, 1);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);		
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja , vrednostZumiranja, 1);
			
			prikazPoena [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i],aktuelnaPozicijaYPoen[i],0);
			prikazPoena [i].transform.localScale = new Vector3(vrednostZumiranja , vrednostZumiranja, 1);
		}
		
		// Returns true on the frame the timer reaches 0.5 and on every call after that.
		return animiranjeUvecavanjeSeZavrsilo;	
	}
	
	
	
	
	/// <summary>
	/// Advances the zoom-out by one frame and returns true once everything is back at scale 1. It
	/// reuses the same timer as the zoom-in and keeps the same half-second length.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenata()
	{
		bool zavrsenaAnimacija = false;
		float pozicijaPozadineX=0;
		float pozicijaPozadineY=0;
		
		// This timer is shared with AnimirajUvecavanjeElemenata. If it still holds 0.5 from the
		// zoom-in, the first call here finishes the zoom-out at once, so it has to be zeroed
		// between the two.
		timeOfAnimationZoomIn += Time.deltaTime;
		
		if (timeOfAnimationZoomIn > 0.5f) 
		{
			timeOfAnimationZoomIn = 0.5f;
			zavrsenaAnimacija = true;	
		}
		
		// The scale falls linearly from 2 to 1. At t = 0.125 it is 2 - 0.25 = 1.75.
		vrednostZumiranja = 2f - (2f-1f) * (timeOfAnimationZoomIn/0.5f);
		
		if(vrednostZumiranja < 1f)
		{
			vrednostZumiranja = 1f;
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) 
		{
			// Each position moves linearly from its doubled value to its base value, using the
			// same fraction as the scale. For Giraffe at t = 0.25, X is -342 + (-171 + 342) * 0.5
			// = -256.5. These positions ignore any pan offset applied while zoomed.
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i]-PREDMET_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i]-PREDMET_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);
			
			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i]-POEN_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i]-POEN_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);
		}
		
		// The background moves linearly from pozadinaCentarXOsaUvecan and pozadinaCentarYOsaUvecan
		// to pozadinaCentarXOsa and pozadinaCentarYOsa, in step with the items.
		pozicijaPozadineX = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa-pozadinaCentarXOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
		pozicijaPozadineY = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa-pozadinaCentarYOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
		
		// On the final frame the targets are written directly. The end state then equals the
		// stored coordinates exactly, not the result of the interpolation arithmetic.
		if(zavrsenaAnimacija)
		{
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) 
			{
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
				
				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
			}
			
			pozicijaPozadineX = pozadinaCentarXOsa;
			pozicijaPozadineY = pozadinaCentarYOsa;
		}
		
		// The background takes the same scale as the items. Its position is written every frame,
		// unlike in the zoom-in.
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		pozadina.transform.localPosition = new Vector3(pozicijaPozadineX, pozicijaPozadineY, 0);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) 
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja , vrednostZumiranja, 1);
			
			prikazPoena [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i],aktuelnaPozicijaYPoen[i],0);
			prikazPoena [i].transform.localScale = new Vector3(vrednostZumiranja , vrednostZumiranja, 1);
			
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);		
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja , vrednostZumiranja, 1);

		}
		
		// Returns true on the frame the timer reaches 0.5 and on every later call until the timer
		// is reset.
		return zavrsenaAnimacija;	
	}
	
	
	/// <summary>
	/// Pans the background and every item, krugZaVaranje object and point label by one frame's
	/// offset. The offset comes from a left-button drag, or during a hint from an automatic nudge
	/// toward the hinted item. The background center is kept within ±1024 on X and ±576 on Y.
	/// Scales are left unchanged, so this works at whatever zoom is current.
	/// </summary>
	public void PomeriElementeZbogZumiranja()
	{
		if (Input.GetMouseButton (0)) 
		{
			// While the button is held, the offset is the pointer's world-space movement since the
			// previous call.
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			
			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = mousePos.x;
			mousePosY = mousePos.y;
		} 
		else 
		{
			// While the button is up, both the old and new positions follow the pointer, giving a
			// zero offset. The first pressed frame then measures from the last released position,
			// so the scene does not jump.
			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = mousePos.x;
			mousePosY = mousePos.y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		
		// A pointer at or below world Y -384, the band that holds the name slots at Y -450 to
		// -550, produces no movement.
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
		

		

		// 16/9 × 1152 = 2048, so the horizontal bound used below is 2048 / 2 = 1024, matching the
		// vertical bound of 1152 / 2 = 576.
		float aspectRatio = (16f/9f);

		// During a hint, the drag offset is discarded and replaced by a nudge that brings the
		// hinted item toward the middle of the view.
		if (hintUToku) 
		{
			deltaMousePosX = 0f;
			deltaMousePosY = 0f;
			
			// The horizontal limit is 1024 - 150 = 874 units from the center.
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = ((aspectRatio * 1152f)/2f) - 150;
			
			// The vertical limit depends on the item's side: 426 above the center line, 234 below
			// it.
			if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
			}
			else
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
			}
			
			// Because the offset was just zeroed, these distances are simply the absolute current
			// coordinates of the hinted item.
			float rastojanjeXOsa = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
			float rastojanjeYOsa = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			
			// A hinted item beyond a limit moves 20 units per call toward the center on that axis.
			// An item at X 1000 exceeds 874, so it gets -20 per call and is within the limit after
			// seven calls, at 860.
			if(rastojanjeXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
				{
					deltaMousePosX = -20;
				}
				else
				{	
					deltaMousePosX = 20;
				}
			}
			
			if(rastojanjeYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
				{
					deltaMousePosY = -20;
				}
				else
				{
					deltaMousePosY = 20;
				}
			}
		}
				
		// If this offset would push the background center past a bound, the offset is reduced to
		// reach the bound exactly. With the center at 1010 and an offset of 30, 1040 exceeds 1024,
		// so the offset becomes 14.
		if (pozadinaCentarXOsa + deltaMousePosX > (aspectRatio * 1152f)/2.0f) 
		{
			deltaMousePosX = -pozadinaCentarXOsa + ((aspectRatio * 1152f)/2.0f);
		}
		
		if (pozadinaCentarXOsa + deltaMousePosX < -(aspectRatio * 1152f)/2f) 
		{
			deltaMousePosX = -pozadinaCentarXOsa - ((aspectRatio * 1152f)/2.0f);
		}
		
		// The same clamp applies vertically at ±576. Because it runs after the hint nudge, a nudge
		// can also be cut short here.
		if (pozadinaCentarYOsa + deltaMousePosY > 576f) 
		{
			deltaMousePosY = -pozadinaCentarYOsa + 576f;
		}
		
		if (pozadinaCentarYOsa + deltaMousePosY < -576f) 
		{
			deltaMousePosY = -pozadinaCentarYOsa - 576f;
		}
		
		// The background center accumulates the clamped offset. The same offset is added to every
		// item and label below, so they stay fixed relative to the background.
		pozadinaCentarXOsa += deltaMousePosX;
		pozadinaCentarYOsa += deltaMousePosY;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) 
		{
			// These positions are added to, not recomputed from the base values, so the pan
			// persists until a zoom method overwrites them.
			aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
			
			aktuelnaPozicijaXPoen[i] += deltaMousePosX;
			aktuelnaPozicijaYPoen[i] += deltaMousePosY;
		}
		
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1f);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) 
		{
			// Only positions are written here. Scales keep the values set by the last zoom call.
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			
			prikazPoena [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i],aktuelnaPozicijaYPoen[i],0);
		}
	}
}
