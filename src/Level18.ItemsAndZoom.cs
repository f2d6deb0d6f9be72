using UnityEngine;

public partial class Level18 : MonoBehaviour {

	//metoda u kojoj se podesavaju imena sve predmeta, kao i koordinate tih predmeta
	public void PreuzmiPocetnePozicijePredmeta()
	{
		//prvi red

		imenaSvihPredmeta [0] = "Surfboard";
		// Each item index ties together its name, points and coordinates across these parallel
		// arrays. Coordinates are local positions relative to the unzoomed scene centre.
		brojPoenaPredmeta [0] = 250;
		PREDMET_KOORDINATA_X [0] = 971;
		PREDMET_KOORDINATA_Y [0] = 81;

		imenaSvihPredmeta [1] = "Column";
		brojPoenaPredmeta [1] = 250;
		PREDMET_KOORDINATA_X [1] = 594;
		PREDMET_KOORDINATA_Y [1] = 355;

		imenaSvihPredmeta [2] = "Sword";
		brojPoenaPredmeta [2] = 250;
		PREDMET_KOORDINATA_X [2] = -408;
		PREDMET_KOORDINATA_Y [2] = 350;

		imenaSvihPredmeta [3] = "Violin";
		brojPoenaPredmeta [3] = 100;
		PREDMET_KOORDINATA_X [3] = 20;
		PREDMET_KOORDINATA_Y [3] = -175;

		imenaSvihPredmeta [4] = "Dragon";
		brojPoenaPredmeta [4] = 150;
		PREDMET_KOORDINATA_X [4] = -58;
		PREDMET_KOORDINATA_Y [4] = 396;

		imenaSvihPredmeta [5] = "Magnifying Glass";
		brojPoenaPredmeta [5] = 150;
		PREDMET_KOORDINATA_X [5] = 737;
		PREDMET_KOORDINATA_Y [5] = 67;

		imenaSvihPredmeta [6] = "Comb";
		brojPoenaPredmeta [6] = 250;
		PREDMET_KOORDINATA_X [6] = -681;
		PREDMET_KOORDINATA_Y [6] = 408;

		imenaSvihPredmeta [7] = "Toucan";
		brojPoenaPredmeta [7] = 250;
		PREDMET_KOORDINATA_X [7] = 227;
		PREDMET_KOORDINATA_Y [7] = -23;

		imenaSvihPredmeta [8] = "Binocular";
		brojPoenaPredmeta [8] = 100;
		PREDMET_KOORDINATA_X [8] = 877;
		PREDMET_KOORDINATA_Y [8] = -110;

		imenaSvihPredmeta [9] = "Cat";
		brojPoenaPredmeta [9] = 100;
		PREDMET_KOORDINATA_X [9] = 671;
		PREDMET_KOORDINATA_Y [9] = -100;

		//drugi red

		imenaSvihPredmeta [10] = "Letter \"I\"";
		brojPoenaPredmeta [10] = 250;
		PREDMET_KOORDINATA_X [10] = -696;
		PREDMET_KOORDINATA_Y [10] = -288;

		imenaSvihPredmeta [11] = "Audio Tape";
		brojPoenaPredmeta [11] = 250;
		PREDMET_KOORDINATA_X [11] = 529;
		PREDMET_KOORDINATA_Y [11] = -37;

		//u ovom redu postoje tri predmeta koja se ne traze (kiss, brush i wooden flute)

		imenaSvihPredmeta [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = "Kiss";
		brojPoenaPredmeta [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 250;
		PREDMET_KOORDINATA_X [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 814;
		PREDMET_KOORDINATA_Y [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 481;

		imenaSvihPredmeta [13] = "Brush";
		brojPoenaPredmeta [13] = 250;
		PREDMET_KOORDINATA_X [13] = -497;
		PREDMET_KOORDINATA_Y [13] = -79;

		imenaSvihPredmeta [14] = "Wooden Flute";
		brojPoenaPredmeta [14] = 250;
		PREDMET_KOORDINATA_X [14] = 704;
		PREDMET_KOORDINATA_Y [14] = -186;

		//treci red

		imenaSvihPredmeta [15] = "Duck";
		brojPoenaPredmeta [15] = 250;
		PREDMET_KOORDINATA_X [15] = 161;
		PREDMET_KOORDINATA_Y [15] = 148;

		imenaSvihPredmeta [16] = "Sprayer";
		brojPoenaPredmeta [16] = 100;
		PREDMET_KOORDINATA_X [16] = -36;
		PREDMET_KOORDINATA_Y [16] = 31;

		imenaSvihPredmeta [17] = "Hawk";
		brojPoenaPredmeta [17] = 250;
		PREDMET_KOORDINATA_X [17] = -944;
		PREDMET_KOORDINATA_Y [17] = 250;

		imenaSvihPredmeta [18] = "Bell";
		brojPoenaPredmeta [18] = 250;
		PREDMET_KOORDINATA_X [18] = 222;
		PREDMET_KOORDINATA_Y [18] = 242;

		imenaSvihPredmeta [19] = "Perfume Bottle";
		brojPoenaPredmeta [19] = 250;
		PREDMET_KOORDINATA_X [19] = -314;
		PREDMET_KOORDINATA_Y [19] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;

		imenaSvihPredmeta [20] = "Chocolate";
		brojPoenaPredmeta [20] = 250;
		PREDMET_KOORDINATA_X [20] = 427;
		PREDMET_KOORDINATA_Y [20] = -227;

		imenaSvihPredmeta [21] = "Anchor";
		brojPoenaPredmeta [21] = 250;
		PREDMET_KOORDINATA_X [21] = 367;
		PREDMET_KOORDINATA_Y [21] = 249;

		imenaSvihPredmeta [22] = "Shield";
		brojPoenaPredmeta [22] = 250;
		PREDMET_KOORDINATA_X [22] = -466;
		PREDMET_KOORDINATA_Y [22] = -247;

		imenaSvihPredmeta [23] = "Ring";
		brojPoenaPredmeta [23] = 150;
		PREDMET_KOORDINATA_X [23] = -909;
		PREDMET_KOORDINATA_Y [23] = -111;

		//cetvrti red

		imenaSvihPredmeta [24] = "Cow Toy";
		brojPoenaPredmeta [24] = 250;
		PREDMET_KOORDINATA_X [24] = 622;
		PREDMET_KOORDINATA_Y [24] = 44;

		imenaSvihPredmeta [25] = "Key";
		brojPoenaPredmeta [25] = 250;
		PREDMET_KOORDINATA_X [25] = 211;
		PREDMET_KOORDINATA_Y [25] = 462;

		imenaSvihPredmeta [26] = "Galleon";
		brojPoenaPredmeta [26] = 250;
		PREDMET_KOORDINATA_X [26] = -479;
		PREDMET_KOORDINATA_Y [26] = 239;

		imenaSvihPredmeta [27] = "Cactuses";
		brojPoenaPredmeta [27] = 250;
		PREDMET_KOORDINATA_X [27] = -845;
		PREDMET_KOORDINATA_Y [27] = 258;

		imenaSvihPredmeta [28] = "Traffic Lights";
		brojPoenaPredmeta [28] = 250;
		PREDMET_KOORDINATA_X [28] = -595;
		PREDMET_KOORDINATA_Y [28] = 354;

		imenaSvihPredmeta [29] = "Space Shuttle";
		brojPoenaPredmeta [29] = 250;
		PREDMET_KOORDINATA_X [29] = 990;
		PREDMET_KOORDINATA_Y [29] = 375;

		imenaSvihPredmeta [30] = "Ice Cream";
		brojPoenaPredmeta [30] = 100;
		PREDMET_KOORDINATA_X [30] = 341;
		PREDMET_KOORDINATA_Y [30] = -16;

		imenaSvihPredmeta [31] = "Letter \"Z\"";
		brojPoenaPredmeta [31] = 250;
		PREDMET_KOORDINATA_X [31] = 528;
		PREDMET_KOORDINATA_Y [31] = 371;

		//peti red

		imenaSvihPredmeta [32] = "Mask";
		brojPoenaPredmeta [32] = 150;
		PREDMET_KOORDINATA_X [32] = -139;
		PREDMET_KOORDINATA_Y [32] = 57;

		imenaSvihPredmeta [33] = "Clothes Hanger";
		brojPoenaPredmeta [33] = 250;
		PREDMET_KOORDINATA_X [33] = 268;
		PREDMET_KOORDINATA_Y [33] = -108;

		imenaSvihPredmeta [34] = "Scissors";
		brojPoenaPredmeta [34] = 250;
		PREDMET_KOORDINATA_X [34] = 817;
		PREDMET_KOORDINATA_Y [34] = 320;

		imenaSvihPredmeta [35] = "Swiss Cheese";
		brojPoenaPredmeta [35] = 250;
		PREDMET_KOORDINATA_X [35] = -328;
		PREDMET_KOORDINATA_Y [35] = 215;

		imenaSvihPredmeta [36] = "Snail";
		brojPoenaPredmeta [36] = 100;
		PREDMET_KOORDINATA_X [36] = 872;
		PREDMET_KOORDINATA_Y [36] = -310;

		imenaSvihPredmeta [37] = "Sandal";
		brojPoenaPredmeta [37] = 100;
		PREDMET_KOORDINATA_X [37] = 944;
		PREDMET_KOORDINATA_Y [37] = -232;

		imenaSvihPredmeta [38] = "Ship's Wheel";
		brojPoenaPredmeta [38] = 250;
		PREDMET_KOORDINATA_X [38] = -888;
		PREDMET_KOORDINATA_Y [38] = -309;

		imenaSvihPredmeta [39] = "Spider";
		brojPoenaPredmeta [39] = 250;
		PREDMET_KOORDINATA_X [39] = 854;
		PREDMET_KOORDINATA_Y [39] = 110;

		//sesti red

		imenaSvihPredmeta [40] = "Chicken";
		brojPoenaPredmeta [40] = 250;
		PREDMET_KOORDINATA_X [40] = 215;
		PREDMET_KOORDINATA_Y [40] = 368;

		imenaSvihPredmeta [41] = "Screw Nut";
		brojPoenaPredmeta [41] = 250;
		PREDMET_KOORDINATA_X [41] = -194;
		PREDMET_KOORDINATA_Y [41] = 222;

		imenaSvihPredmeta [42] = "Hat";
		brojPoenaPredmeta [42] = 250;
		PREDMET_KOORDINATA_X [42] = -931;
		PREDMET_KOORDINATA_Y [42] = 93;

		imenaSvihPredmeta [43] = "Wallet";
		brojPoenaPredmeta [43] = 250;
		PREDMET_KOORDINATA_X [43] = -350;
		PREDMET_KOORDINATA_Y [43] = -328;

		imenaSvihPredmeta [44] = "Watermelon";
		brojPoenaPredmeta [44] = 250;
		PREDMET_KOORDINATA_X [44] = 369;
		PREDMET_KOORDINATA_Y [44] = 360;

		imenaSvihPredmeta [45] = "Tune Fork";
		brojPoenaPredmeta [45] = 150;
		PREDMET_KOORDINATA_X [45] = -217;
		PREDMET_KOORDINATA_Y [45] =  -6;

		imenaSvihPredmeta [46] = "Footprint";
		brojPoenaPredmeta [46] = 150;
		PREDMET_KOORDINATA_X [46] = -698;
		PREDMET_KOORDINATA_Y [46] = 61;

		//sedmi red

		imenaSvihPredmeta [47] = "UFO";
		brojPoenaPredmeta [47] = 250;
		PREDMET_KOORDINATA_X [47] = LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y;
		PREDMET_KOORDINATA_Y [47] = 131;

		imenaSvihPredmeta [48] = "Plane";
		brojPoenaPredmeta [48] = 250;
		PREDMET_KOORDINATA_X [48] = -950;
		PREDMET_KOORDINATA_Y [48] = 534;

		imenaSvihPredmeta [49] = "Ventilation";
		brojPoenaPredmeta [49] = 250;
		PREDMET_KOORDINATA_X [49] = 75;
		PREDMET_KOORDINATA_Y [49] = 55;

		imenaSvihPredmeta [MAX_BROJ_ZVEZDICA_PO_POENU] = "Monocular";
		brojPoenaPredmeta [MAX_BROJ_ZVEZDICA_PO_POENU] = 250;
		PREDMET_KOORDINATA_X [MAX_BROJ_ZVEZDICA_PO_POENU] = -672;
		PREDMET_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_PO_POENU] = 202;

		imenaSvihPredmeta [51] = "Belt";
		brojPoenaPredmeta [51] = 250;
		PREDMET_KOORDINATA_X [51] = -895;
		PREDMET_KOORDINATA_Y [51] = -216;

		imenaSvihPredmeta [52] = "Circular Saw Blade";
		brojPoenaPredmeta [52] = 150;
		PREDMET_KOORDINATA_X [52] = -911;
		PREDMET_KOORDINATA_Y [52] = 26;

		imenaSvihPredmeta [53] = "Knife";
		brojPoenaPredmeta [53] = 250;
		PREDMET_KOORDINATA_X [53] = -472;
		PREDMET_KOORDINATA_Y [53] = -164;

		imenaSvihPredmeta [54] = "Heart";
		brojPoenaPredmeta [54] = 250;
		PREDMET_KOORDINATA_X [54] = -316;
		PREDMET_KOORDINATA_Y [54] = 117;

		//osmi red

		imenaSvihPredmeta [55] = "Rose";
		brojPoenaPredmeta [55] = 250;
		PREDMET_KOORDINATA_X [55] = 667;
		PREDMET_KOORDINATA_Y [55] = 305;

		imenaSvihPredmeta [56] = "CD";
		brojPoenaPredmeta [56] = 250;
		PREDMET_KOORDINATA_X [56] = 73;
		PREDMET_KOORDINATA_Y [56] = 250;

		imenaSvihPredmeta [57] = "Scratches";
		brojPoenaPredmeta [57] = 250;
		PREDMET_KOORDINATA_X [57] = 364;
		PREDMET_KOORDINATA_Y [57] = 460;

		imenaSvihPredmeta [58] = "Fireworks";
		brojPoenaPredmeta [58] = 250;
		PREDMET_KOORDINATA_X [58] = -909;
		PREDMET_KOORDINATA_Y [58] = 435;

		imenaSvihPredmeta [59] = "Book";
		brojPoenaPredmeta [59] = 250;
		PREDMET_KOORDINATA_X [59] = -689;
		PREDMET_KOORDINATA_Y [59] = -187;

		//postavljanje vrednosti za trenutne pozicije predmeta, kao i za uvecane pozicije svih predmeta

		for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			// The zoomed coordinates are twice the base ones, matching the maximum zoom factor of
			// 2 in the zoom-in and zoom-out animations.
			PREDMET_UVECAN_KOORDINATA_X [i] = 2 * PREDMET_KOORDINATA_X [i];
			PREDMET_UVECAN_KOORDINATA_Y [i] = 2 * PREDMET_KOORDINATA_Y [i];

			// The current positions start out at the unzoomed base position.
			aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X [i];
			aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y [i];
		}

		//ukupno postoji 12 tekstova, i ti tekstovi imaju neku koordinatu X i koordinatu Y. Poznato je da tekstovi imaju dimenzije 190 piksela
		//po osi X, odnosno 50 piksela po osi Y

		//kordinate u prvom redu

		TEXT_PREDMETA_KOORDINATA_X[0] = -810;
		// Labels are stacked 50 units apart, which is the label height, in three rows at y = -450,
		// -500 and -550. The columns are 415 units apart.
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

		//kordinate u drugom redu

		TEXT_PREDMETA_KOORDINATA_X[10] = 435;
		TEXT_PREDMETA_KOORDINATA_Y[10] = -500;

		TEXT_PREDMETA_KOORDINATA_X[11] = 435;
		TEXT_PREDMETA_KOORDINATA_Y[11] = -550;

		//postavljanje vrednosti za trenutne pozicije poena, kao i za uvecane pozicije svih poena

		//vrednosti za POEN_UVECAN_KOORDINATA_X i POEN_UVECAN_KOORDINATA_Y mogu biti postavljene kao proizvod vrednosti u okviru promenljive "vrednostZumiranja"
		//sa trenutnim vrednostima u okviru nizova POEN_KOORDINATA_X i POEN_KOORDINATA_Y, ali ipak cu ostaviti ova dva para nizova da bi se naglasio 
		//trenutni koncept programiranja

		for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			// The score display starts exactly on its item, so it also doubles in lockstep with
			// the item when zoomed.
			POEN_KOORDINATA_X [i] = PREDMET_KOORDINATA_X [i];
			POEN_KOORDINATA_Y [i] = PREDMET_KOORDINATA_Y [i];

			POEN_UVECAN_KOORDINATA_X [i] = 2 * POEN_KOORDINATA_X [i];
			POEN_UVECAN_KOORDINATA_Y [i] = 2 * POEN_KOORDINATA_Y [i];

			aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X [i];
			aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y [i];
		}

		//podesavanje vremena koje je potrebno za animaciju 
		//poena koji su pokazivali 0, 25, 50, 75, 100, 150, 200 i 250 poena

		for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			// Travel time equals the straight-line distance to the fixed point (-887, 491) divided
			// by the speed. For example, item 0 at (971, 81) gives dx = 1858 and dy = -410, so the
			// distance is about 1902.7.
			float deltaX = POEN_KOORDINATA_X [i] - (-887f);
			float deltaY = POEN_KOORDINATA_Y [i] - 491f;

			float distance = Mathf.Sqrt (deltaX * deltaX + deltaY * deltaY);

			vremeAnimiranjaPoena [i] = distance / BRZINA_POMERANJA_POENA;
		}

		//postavljanje vrednosti za pocetnu poziciju koordinata svih zvezdica u okviru poena, kao i za pocetnu vrednost uvecane velicine svih zvezdica u okviru
		//poena. Takodje se postavljaju i vrednosti za aktuelnu poziciju X koordinate i aktuelnu poziciju Y koordinate svih zvezdica u okviru poena

		for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			// The stars form a flat array with MAX_BROJ_ZVEZDICA_PO_POENU slots per item: item i
			// owns indexes i * MAX through i * MAX + MAX - 1. Every star starts on its item's
			// score position.
			for (var j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++) 
			{
				ZVEZDICA_POEN_KOORDINATA_X [j + i * MAX_BROJ_ZVEZDICA_PO_POENU] = POEN_KOORDINATA_X [i];
				ZVEZDICA_POEN_KOORDINATA_Y [j + i * MAX_BROJ_ZVEZDICA_PO_POENU] = POEN_KOORDINATA_Y [i];

				ZVEZDICA_POEN_UVECAN_KOORDINATA_X [j + i * MAX_BROJ_ZVEZDICA_PO_POENU] = POEN_UVECAN_KOORDINATA_X [i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y [j + i * MAX_BROJ_ZVEZDICA_PO_POENU] = POEN_UVECAN_KOORDINATA_Y [i];

				aktuelnaPozicijaXZvezdicaPoen [j + i * MAX_BROJ_ZVEZDICA_PO_POENU] = aktuelnaPozicijaXPoen [i];
				aktuelnaPozicijaYZvezdicaPoen [j + i * MAX_BROJ_ZVEZDICA_PO_POENU] = aktuelnaPozicijaYPoen [i];
			}
		}
	}


	/// <summary>
	/// Runs one frame of the zoom-in and returns true on its last frame, so the caller calls it
	/// every frame until then. It only adds to timeOfAnimationZoomIn, so the caller must set it
	/// back to 0 before the animation starts.
	/// </summary>
	public bool AnimirajUvecavanjeElemenata()
	{
		bool animationIsOver = false;

		//promenljiva "timeOfAnimationZoomIn" oznacava vreme koje je proslo od pocetka animacije

		timeOfAnimationZoomIn += Time.deltaTime;

		//ako je proteklo 0.5 sekundi onda je ovo poslednji frejm animacije, pri cemu se promenljiva "animationIsOver" postavlja na true

		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f;
			animationIsOver = true;
		}

		//u svakom frejmu animacije odredjujemo novu vrednost za umnozak u okviru kog se uvecava pozadina, svi predmeti i svi poeni (pri cemu vrednost tog umnoska
		//jeste u okviru prostora od 1 do 2)

		vrednostZumiranja = 1 + 1 * (timeOfAnimationZoomIn / 0.5f);

		//ukoliko je vrednost u okviru promenljive "vrednostZumiranja" veca od 2, ona se postavlja na 2

		if (vrednostZumiranja > 2) {
			vrednostZumiranja = 2;
		}

		//za svaki predmet se bazirajuci na koordinatama predmeta, koordinarama poena i vrednosti promenljive "vrednostZumiranja" odredjuje nova aktuelna pozicija predmeta
		//i novaa aktuelna pozicija poena

		for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			// Positions scale about the scene origin, so each item keeps the same spot on the
			// enlarged background. For example, item 0 at (971, 81) ends at (1942, 162).
			aktuelnaPozicijaXPredmeta [i] = vrednostZumiranja * PREDMET_KOORDINATA_X [i];
			aktuelnaPozicijaYPredmeta [i] = vrednostZumiranja * PREDMET_KOORDINATA_Y [i];

			aktuelnaPozicijaXPoen [i] = vrednostZumiranja * POEN_KOORDINATA_X [i];
			aktuelnaPozicijaYPoen [i] = vrednostZumiranja * POEN_KOORDINATA_Y [i];
		}

		//azuriranje velicine pozadine, predmeta, kruga koji odredjuje da li je predmet promasen i poena

		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

		for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			predmeti[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

			krugZaVaranje[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			krugZaVaranje[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

			prikazPoena [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0);
			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		}

		return animationIsOver;
	}


	/// <summary>
	/// Mirrors the zoom-in and uses the same timer, which must be reset to 0 before this animation
	/// starts. It returns true on the frame where the timer reaches 0.5 s.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenata()
	{
		bool animationIsOver = false;

		//pomocne promenljive za poziciju pozadine u trenutnom frejmu animacije

		float pozadinaCentarXOsaZaTrenutnuAnimaciju = 0;
		float pozadinaCentarYOsaZaTrenutnuAnimaciju = 0;

		//promenljiva "timeOfAnimationZoomIn" oznacava vreme koje je proslo od pocetka animacije

		timeOfAnimationZoomIn += Time.deltaTime;

		//ako je proteklo 0.5 sekundi onda je ovo poslednji frejm animacije, pri cemu se promenljiva "animationIsOver" postavlja na true

		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f;
			animationIsOver = true;
		}

		//u svakom frejmu animacije odredjujemo novu vrednost za umnozak u okviru kog se uvecava pozadina, svi predmeti i svi poeni (pri cemu vrednost tog umnoska
		//je u ovoj animaciji od 2 do 1

		vrednostZumiranja = 2 - 1 * (timeOfAnimationZoomIn / 0.5f);

		//ukoliko je vrednost umnoska manja od 1, ona se postavlja na 1

		if (vrednostZumiranja < 1) {
			vrednostZumiranja = 1;
		}

		//u svakom frejmu odredjujemo trenutne pozicije poena i predmeta izmedju uvecanih i polaznih pozicija tih elemenata 

		for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			// Positions run from the stored zoomed coordinates, not from the dragged ones. If the
			// scene was dragged, items start this animation from the undragged zoomed spot.
			aktuelnaPozicijaXPredmeta [i] = PREDMET_UVECAN_KOORDINATA_X [i] + (PREDMET_KOORDINATA_X [i] - PREDMET_UVECAN_KOORDINATA_X [i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPredmeta [i] = PREDMET_UVECAN_KOORDINATA_Y [i] + (PREDMET_KOORDINATA_Y [i] - PREDMET_UVECAN_KOORDINATA_Y [i]) * (timeOfAnimationZoomIn / 0.5f);

			aktuelnaPozicijaXPoen [i] = POEN_UVECAN_KOORDINATA_X [i] + (POEN_KOORDINATA_X [i] - POEN_UVECAN_KOORDINATA_X [i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen [i] = POEN_UVECAN_KOORDINATA_Y [i] + (POEN_KOORDINATA_Y [i] - POEN_UVECAN_KOORDINATA_Y [i]) * (timeOfAnimationZoomIn / 0.5f);
		}

		//u svakom frejmu odredjujemo trenutne vrednosti za pozadinaCentarXOsaZaTrenutnuAnimaciju i pozadinaCentarYOsaZaTrenutnuAnimaciju, pa u slucaju da je
		//to poslednji frejm animacije (v. linije koda ispod) onda se te vrednosti postavljaju na vrednosti globalnih promenljivih 
		//"pozadinaCentarXOsa" i "pozadinaCentarYOsa"

		pozadinaCentarXOsaZaTrenutnuAnimaciju = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		pozadinaCentarYOsaZaTrenutnuAnimaciju = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);


		//ako je u poslednjem frejmu animacije onda je potrebno da se pozadina i svi predmeti i svi poeni nalaze u svojim polaznim pozicijama

		if (animationIsOver)
		{
			// On the last frame every value is set exactly to its base value, so no rounding left
			// over from the fraction remains.
			for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
			{
				aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X [i];
				aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y [i];

				aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X [i];
				aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y [i];
			}

			pozadinaCentarXOsaZaTrenutnuAnimaciju = pozadinaCentarXOsa;
			pozadinaCentarYOsaZaTrenutnuAnimaciju = pozadinaCentarYOsa;
		}


		//azuriranje velicine pozadine, predmeta, kruga koji odredjuje da li je predmet promasen i  poena

		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		pozadina.transform.localPosition = new Vector3 (pozadinaCentarXOsaZaTrenutnuAnimaciju, pozadinaCentarYOsaZaTrenutnuAnimaciju, 0);

		for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			predmeti[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

			prikazPoena [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0);
			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

			krugZaVaranje[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			krugZaVaranje[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		}

		return animationIsOver;
	}


	//metoda za pomeranje pozadine i predmeta u zavisnosti od razlike izmedju trenutnog X/Y polozaja mouse cursora, i X/Y polozaja 
	//mouse cursora u frejmu pre toga

	public void PomeriElementeZbogZumiranja()
	{
		//u svakom frejmu potrebno je dobiti trenutni polozaj mouse cursora. Ako taster mysa nije pritisnut, prethodni polozaj
		//se izjednacava sa trenutnim

		if (Input.GetMouseButton (0)) 
		{
			// While the button is held, the old position is the previous frame's position, so the
			// difference is this frame's drag.
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;

			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);

			mousePosX = mousePos.x;
			mousePosY = mousePos.y;
		} 
		else 
		{
			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);

			mousePosX = mousePos.x;
			mousePosY = mousePos.y;

			// With the button up, old and new positions are equal, so the drag delta is 0 and
			// nothing moves.
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}


		//pozadina i elementi se pomeraju samo ako se cursor nalazi iznad donjeg dela ekrana

		if (mousePosY > -384f) {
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


		// Half the visible width is aspectRatio * 1152 / 2 = 1.7778 * 576 ≈ 1024, and the same
		// value is used below as the horizontal limit for the background centre.
		float aspectRatio = (float)(16.0 / 9.0);

		// While a hint is shown, mouse drag is ignored. The scene instead moves by itself, 20
		// units per frame, until the hinted item is inside the allowed box.
		if (hintUToku)
		{
			//prilikom slucaja kada je hint u toku, potrebno je onemoguciti pomeranje pozadine mysem

			deltaMousePosX = 0;
			deltaMousePosY = 0;

			//najveca rastojanja od centra ekrana do predmeta na koji pokazuje hint

			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = aspectRatio * 1152f / 2f - 150;

			// The vertical limit is asymmetric: 426 above the centre and 234 below it, which keeps
			// items below the centre well clear of the lower screen area.
			if (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0) 
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
			} 
			else 
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
			}

			//ako je predmet na koji pokazuje hint predaleko od centra ekrana, pozadina se pomera za 20 piksela ka njemu

			float modulX = System.Math.Abs (aktuelnaPozicijaXPredmeta [redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
			float modulY = System.Math.Abs (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

			if (modulX > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa) 
			{
				// The step is toward the centre, which is opposite to the sign of the item's
				// position. The step is fixed per frame, so how fast the scene moves depends on
				// the frame rate.
				if (aktuelnaPozicijaXPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0)
				{
					deltaMousePosX = -20;
				} 
				else 
				{
					deltaMousePosX = 20;
				}
			}

			if (modulY > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa) 
			{
				if (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0)
				{
					deltaMousePosY = -20;
				} 
				else 
				{
					deltaMousePosY = 20;
				}
			}
		}


		//ogranicavanje pomeranja centra pozadine po X osi (desna granica)

		if (pozadinaCentarXOsa + deltaMousePosX > aspectRatio * 1152f / 2f) 
		{
			deltaMousePosX = aspectRatio * 1152f / 2f - pozadinaCentarXOsa;
		}


		//ogranicavanje pomeranja centra pozadine po X osi (leva granica)

		if (pozadinaCentarXOsa + deltaMousePosX < -aspectRatio * 1152f / 2f) 
		{
			deltaMousePosX = -aspectRatio * 1152f / 2f - pozadinaCentarXOsa;
		}

		//ogranicavanje pomeranja centra pozadine po Y osi (gornja granica)

		if (pozadinaCentarYOsa + deltaMousePosY > 576f) 
		{
			deltaMousePosY = 576f - pozadinaCentarYOsa;
		}


		//ogranicavanje pomeranja centra pozadine po Y osi (donja granica)

		if (pozadinaCentarYOsa + deltaMousePosY < -576f) 
		{
			deltaMousePosY = -576f - pozadinaCentarYOsa;
		}


		//ovde se pozadinaCentarX  i pozadinaCentarY pomeraju za razliku izmedju mouseve pozicije u prethodnom frejmu i mouseve pozicije u trenutnom frejmu

		pozadinaCentarXOsa += deltaMousePosX;
		pozadinaCentarYOsa += deltaMousePosY;


		//slicni obrazlozenju za pozadinu, predmeti i poeni se pomeraju za odredjen broj piksela (pri cemu taj broj piksela zavisi od mysevog pomeranja)

		for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			aktuelnaPozicijaXPredmeta [i] += deltaMousePosX;
			aktuelnaPozicijaYPredmeta [i] += deltaMousePosY;

			aktuelnaPozicijaXPoen [i] += deltaMousePosX;
			aktuelnaPozicijaYPoen [i] += deltaMousePosY;

		}

		// The background z is set to 1 here, while in the zoom methods it is 0.
		pozadina.transform.localPosition = new Vector3 (pozadinaCentarXOsa, pozadinaCentarYOsa, 1);


		//operacija za svaki predmet

		for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			predmeti[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			krugZaVaranje[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);

			prikazPoena [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0);
		}
	}
}
