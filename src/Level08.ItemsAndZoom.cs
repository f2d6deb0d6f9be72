/*
 * Fills parallel arrays with the name, point value and base position of 60 items, then derives
 * from those positions the doubled (2x) coordinates, the point-label positions, the point-label
 * travel times and the star positions. AnimirajUvecavanjeElemenata and
 * AnimirajUmanjenjeDoNormaleElemenata are meant to be called once per frame until they return
 * true; they scale the background and every item, krugZaVaranje and point label between 1x and 2x
 * over 0.5 seconds. Both read and advance the shared timeOfAnimationZoomIn and neither resets it,
 * so it must be set back to 0 before each run. PomeriElementeZbogZumiranja pans everything by the
 * mouse drag, clamped to fixed bounds. During a hint it instead nudges the view toward the hinted
 * item. All three methods write the shared aktuelnaPozicija* arrays, which hold the positions
 * actually shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Net;
using System;
using System.Security;
using UnityEngine.UI;

public partial class Level08 : MonoBehaviour
{
	public void PreuzmiPocetnePozicijePredmeta ()
	{
		// Only indices 0 through 59 are filled here. The loops below run to UKUPAN_BROJ_PREDMETA,
		// so any index past 59 would keep whatever the arrays already held.
		imenaSvihPredmeta [0] = "Sword";
		brojPoenaPredmeta [0] = 250;
		PREDMET_KOORDINATA_X [0] = -913.0f;
		PREDMET_KOORDINATA_Y [0] = 391.0f;

		imenaSvihPredmeta [1] = "Antic Pillar";
		brojPoenaPredmeta [1] = 250;
		PREDMET_KOORDINATA_X [1] = 510.0f;
		PREDMET_KOORDINATA_Y [1] = -194.0f;

		imenaSvihPredmeta [2] = "Paintbrush";
		brojPoenaPredmeta [2] = 250;
		PREDMET_KOORDINATA_X [2] = -336.0f;
		PREDMET_KOORDINATA_Y [2] = -256.0f;

		imenaSvihPredmeta [3] = "Ship's Wheel";
		brojPoenaPredmeta [3] = 100;
		PREDMET_KOORDINATA_X [3] = -173.0f;
		PREDMET_KOORDINATA_Y [3] = -270.0f;

		imenaSvihPredmeta [4] = "Crayons";
		brojPoenaPredmeta [4] = 250;
		PREDMET_KOORDINATA_X [4] = 503.0f;
		PREDMET_KOORDINATA_Y [4] = 285.0f;

		imenaSvihPredmeta [5] = "Safety Pin";
		brojPoenaPredmeta [5] = 250;
		PREDMET_KOORDINATA_X [5] = 344.0f;
		PREDMET_KOORDINATA_Y [5] = 255.0f;

		imenaSvihPredmeta [6] = "Statue Of Liberty";
		brojPoenaPredmeta [6] = 250;
		PREDMET_KOORDINATA_X [6] = 623.0f;
		PREDMET_KOORDINATA_Y [6] = 318.0f;

		imenaSvihPredmeta [7] = "Tie";
		brojPoenaPredmeta [7] = 250;
		PREDMET_KOORDINATA_X [7] = -90.0f;
		PREDMET_KOORDINATA_Y [7] = 236.0f;

		imenaSvihPredmeta [8] = "Fairy Sculpture";
		brojPoenaPredmeta [8] = 250;
		PREDMET_KOORDINATA_X [8] = 0.0f;
		PREDMET_KOORDINATA_Y [8] = -222.0f;

		imenaSvihPredmeta [9] = "Cat Statue";
		brojPoenaPredmeta [9] = 100;
		PREDMET_KOORDINATA_X [9] = 276.0f;
		PREDMET_KOORDINATA_Y [9] = -279.0f;

		imenaSvihPredmeta [10] = "Lantern";
		brojPoenaPredmeta [10] = 100;
		PREDMET_KOORDINATA_X [10] = -980.0f;
		PREDMET_KOORDINATA_Y [10] = -278.0f;

		imenaSvihPredmeta [11] = "Flashlight";
		brojPoenaPredmeta [11] = 500;
		PREDMET_KOORDINATA_X [11] = -445.0f;
		PREDMET_KOORDINATA_Y [11] = -282.0f;

		imenaSvihPredmeta [12] = "Knife";
		brojPoenaPredmeta [12] = 500;
		PREDMET_KOORDINATA_X [12] = 897.0f;
		PREDMET_KOORDINATA_Y [12] = 499.0f;

		imenaSvihPredmeta [13] = "Thermometer";
		brojPoenaPredmeta [13] = 250;
		PREDMET_KOORDINATA_X [13] = 699.0f;
		PREDMET_KOORDINATA_Y [13] = -250.0f;

		imenaSvihPredmeta [14] = "Photo Frame";
		brojPoenaPredmeta [14] = 500;
		PREDMET_KOORDINATA_X [14] = 976.0f;
		PREDMET_KOORDINATA_Y [14] = 520.0f;

		imenaSvihPredmeta [15] = "Soldier Statue";
		brojPoenaPredmeta [15] = 250;
		PREDMET_KOORDINATA_X [15] = -412.0f;
		PREDMET_KOORDINATA_Y [15] = 247.0f;

		imenaSvihPredmeta [16] = "Bus Toy";
		brojPoenaPredmeta [16] = 250;
		PREDMET_KOORDINATA_X [16] = -565.0f;
		PREDMET_KOORDINATA_Y [16] = 338.0f;

		imenaSvihPredmeta [17] = "Rhino";
		brojPoenaPredmeta [17] = 250;
		PREDMET_KOORDINATA_X [17] = 238.0f;
		PREDMET_KOORDINATA_Y [17] = 506.0f;

		imenaSvihPredmeta [18] = "Pipe";
		brojPoenaPredmeta [18] = 250;
		PREDMET_KOORDINATA_X [18] = 44.0f;
		PREDMET_KOORDINATA_Y [18] = 152.0f;

		imenaSvihPredmeta [19] = "Adventure Hat";
		brojPoenaPredmeta [19] = 250;
		PREDMET_KOORDINATA_X [19] = -251.0f;
		PREDMET_KOORDINATA_Y [19] = 377.0f;

		imenaSvihPredmeta [20] = "Moon";
		brojPoenaPredmeta [20] = 250;
		PREDMET_KOORDINATA_X [20] = -836.0f;
		PREDMET_KOORDINATA_Y [20] = -127.0f;

		imenaSvihPredmeta [21] = "Rooster";
		brojPoenaPredmeta [21] = 250;
		PREDMET_KOORDINATA_X [21] = -728.0f;
		PREDMET_KOORDINATA_Y [21] = -105.0f;

		imenaSvihPredmeta [22] = "Hand Fan";
		brojPoenaPredmeta [22] = 250;
		PREDMET_KOORDINATA_X [22] = -857.0f;
		PREDMET_KOORDINATA_Y [22] = 50.0f;

		imenaSvihPredmeta [23] = "Teapot";
		brojPoenaPredmeta [23] = 250;
		PREDMET_KOORDINATA_X [23] = 659.0f;
		PREDMET_KOORDINATA_Y [23] = 117.0f;

		imenaSvihPredmeta [24] = "Water Glass";
		brojPoenaPredmeta [24] = 500;
		PREDMET_KOORDINATA_X [24] = -449.0f;
		PREDMET_KOORDINATA_Y [24] = -124.0f;

		imenaSvihPredmeta [25] = "Microscope";
		brojPoenaPredmeta [25] = 250;
		PREDMET_KOORDINATA_X [25] = -521.0f;
		PREDMET_KOORDINATA_Y [25] = 241.0f;

		imenaSvihPredmeta [26] = "Pillow";
		brojPoenaPredmeta [26] = 250;
		PREDMET_KOORDINATA_X [26] = 17.0f;
		PREDMET_KOORDINATA_Y [26] = 274.0f;

		imenaSvihPredmeta [27] = "Owl";
		brojPoenaPredmeta [27] = 250;
		PREDMET_KOORDINATA_X [27] = 975.0f;
		PREDMET_KOORDINATA_Y [27] = 410.0f;

		imenaSvihPredmeta [28] = "Soccer Ball";
		brojPoenaPredmeta [28] = 500;
		PREDMET_KOORDINATA_X [28] = -257.0f;
		PREDMET_KOORDINATA_Y [28] = 527.0f;

		imenaSvihPredmeta [29] = "Crown";
		brojPoenaPredmeta [29] = 250;
		PREDMET_KOORDINATA_X [29] = -430.0f;
		PREDMET_KOORDINATA_Y [29] = 527.0f;
	
		imenaSvihPredmeta [30] = "Phone";
		brojPoenaPredmeta [30] = 100;
		PREDMET_KOORDINATA_X [30] = -443.0f;
		PREDMET_KOORDINATA_Y [30] = 152.0f;

		imenaSvihPredmeta [31] = "Cookie";
		brojPoenaPredmeta [31] = 250;
		PREDMET_KOORDINATA_X [31] = 33.0f;
		PREDMET_KOORDINATA_Y [31] = -74.0f;

		imenaSvihPredmeta [32] = "Spider";
		brojPoenaPredmeta [32] = 500;
		PREDMET_KOORDINATA_X [32] = 208.0f;
		PREDMET_KOORDINATA_Y [32] = -198.0f;

		imenaSvihPredmeta [33] = "Bag";
		brojPoenaPredmeta [33] = 250;
		PREDMET_KOORDINATA_X [33] = -103.0f;
		PREDMET_KOORDINATA_Y [33] = 395.0f;

		imenaSvihPredmeta [34] = "Clothes Button";
		brojPoenaPredmeta [34] = 250;
		PREDMET_KOORDINATA_X [34] = -852.0f;
		PREDMET_KOORDINATA_Y [34] = 193.0f;

		imenaSvihPredmeta [35] = "Cross";
		brojPoenaPredmeta [35] = 500;
		PREDMET_KOORDINATA_X [35] = 690.0f;
		PREDMET_KOORDINATA_Y [35] = 270.0f;

		imenaSvihPredmeta [36] = "Bust";
		brojPoenaPredmeta [36] = 250;
		PREDMET_KOORDINATA_X [36] = 883.0f;
		PREDMET_KOORDINATA_Y [36] = 133.0f;

		imenaSvihPredmeta [37] = "Pineapple";
		brojPoenaPredmeta [37] = 250;
		PREDMET_KOORDINATA_X [37] = -721.0f;
		PREDMET_KOORDINATA_Y [37] = 166.0f;

		imenaSvihPredmeta [38] = "Theatre Mask";
		brojPoenaPredmeta [38] = 500;
		PREDMET_KOORDINATA_X [38] = -622.0f;
		PREDMET_KOORDINATA_Y [38] = 165.0f;

		imenaSvihPredmeta [39] = "Welding Mask";
		brojPoenaPredmeta [39] = 250;
		PREDMET_KOORDINATA_X [39] = 975.0f;
		PREDMET_KOORDINATA_Y [39] = 285.0f;

		imenaSvihPredmeta [40] = "Decoration Ornament";
		brojPoenaPredmeta [40] = 250;
		PREDMET_KOORDINATA_X [40] = 425.0f;
		PREDMET_KOORDINATA_Y [40] = 398.0f;

		imenaSvihPredmeta [41] = "Faucet";
		brojPoenaPredmeta [41] = 250;
		PREDMET_KOORDINATA_X [41] = -616.0f;
		PREDMET_KOORDINATA_Y [41] = 266.0f;

		imenaSvihPredmeta [42] = "Artichoke";
		brojPoenaPredmeta [42] = 250;
		PREDMET_KOORDINATA_X [42] = 803.0f;
		PREDMET_KOORDINATA_Y [42] = 230.0f;

		imenaSvihPredmeta [43] = "Camera";
		brojPoenaPredmeta [43] = 250;
		PREDMET_KOORDINATA_X [43] = 625.0f;
		PREDMET_KOORDINATA_Y [43] = -12.0f;

		imenaSvihPredmeta [44] = "Duck";
		brojPoenaPredmeta [44] = 250;
		PREDMET_KOORDINATA_X [44] = 212.0f;
		PREDMET_KOORDINATA_Y [44] = 378.0f;

		imenaSvihPredmeta [45] = "Pen";
		brojPoenaPredmeta [45] = 500;
		PREDMET_KOORDINATA_X [45] = 111.0f;
		PREDMET_KOORDINATA_Y [45] = 197.0f;

		imenaSvihPredmeta [46] = "Radio";
		brojPoenaPredmeta [46] = 250;
		PREDMET_KOORDINATA_X [46] = 200.0f;
		PREDMET_KOORDINATA_Y [46] = 265.0f;

		imenaSvihPredmeta [47] = "Lizard";
		brojPoenaPredmeta [47] = 250;
		PREDMET_KOORDINATA_X [47] = 778.0f;
		PREDMET_KOORDINATA_Y [47] = 103.0f;

		imenaSvihPredmeta [48] = "Roasted Chicken";
		brojPoenaPredmeta [48] = 250;
		PREDMET_KOORDINATA_X [48] = -550.0f;
		PREDMET_KOORDINATA_Y [48] = -49.0f;

		imenaSvihPredmeta [49] = "Turtle";
		brojPoenaPredmeta [49] = 250;
		PREDMET_KOORDINATA_X [49] = 333.0f;
		PREDMET_KOORDINATA_Y [49] = -112.0f;

		imenaSvihPredmeta [50] = "Football";
		brojPoenaPredmeta [50] = 250;
		PREDMET_KOORDINATA_X [50] = -245.0f;
		// Unlike every other entry, this Y is read from the WATCH_OUT_TRECI_RED_KOORDINATA_Y
		// field, so that field must already hold its value when this method runs.
		PREDMET_KOORDINATA_Y [50] = WATCH_OUT_TRECI_RED_KOORDINATA_Y;

		imenaSvihPredmeta [51] = "Clock";
		brojPoenaPredmeta [51] = 250;
		PREDMET_KOORDINATA_X [51] = -432.0f;
		PREDMET_KOORDINATA_Y [51] = 340.0f;

		imenaSvihPredmeta [52] = "Snail";
		brojPoenaPredmeta [52] = 250;
		PREDMET_KOORDINATA_X [52] = -129.0f;
		PREDMET_KOORDINATA_Y [52] = 508.0f;

		imenaSvihPredmeta [53] = "Antic Coin";
		brojPoenaPredmeta [53] = 250;
		PREDMET_KOORDINATA_X [53] = -966.0f;
		PREDMET_KOORDINATA_Y [53] = 417.0f;

		imenaSvihPredmeta [54] = "Axe";
		brojPoenaPredmeta [54] = 250;
		PREDMET_KOORDINATA_X [54] = -117.0f;
		PREDMET_KOORDINATA_Y [54] = 108.0f;

		imenaSvihPredmeta [55] = "Plane";
		brojPoenaPredmeta [55] = 500;
		PREDMET_KOORDINATA_X [55] = 781.0f;
		PREDMET_KOORDINATA_Y [55] = 393.0f;

		imenaSvihPredmeta [56] = "Plate";
		brojPoenaPredmeta [56] = 250;
		PREDMET_KOORDINATA_X [56] = -967.0f;
		PREDMET_KOORDINATA_Y [56] = 530.0f;

		imenaSvihPredmeta [57] = "Apple";
		brojPoenaPredmeta [57] = 250;
		PREDMET_KOORDINATA_X [57] = -854.0f;
		PREDMET_KOORDINATA_Y [57] = 298.0f;

		imenaSvihPredmeta [58] = "Screw";
		brojPoenaPredmeta [58] = 250;
		PREDMET_KOORDINATA_X [58] = 473.0f;
		PREDMET_KOORDINATA_Y [58] = 147.0f;

		imenaSvihPredmeta [59] = "Mantis";
		brojPoenaPredmeta [59] = 250;
		PREDMET_KOORDINATA_X [59] = -41.0f;
		PREDMET_KOORDINATA_Y [59] = 522.0f;

		// The zoomed coordinates are exactly double the base ones, which matches the 2.0 end scale
		// of the zoom-in. For example, Sword at (-913, 391) becomes (-1826, 782). Current
		// positions start at the unzoomed values.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			PREDMET_UVECAN_KOORDINATA_X [i] = 2.0f * PREDMET_KOORDINATA_X [i];
			PREDMET_UVECAN_KOORDINATA_Y [i] = 2.0f * PREDMET_KOORDINATA_Y [i];

			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X [i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y [i];
		}
			
		// Twelve text slots laid out as four columns at x -810, -395, 20 and 435 (415 apart), each
		// with three rows at y -450, -500 and -550 (50 apart).
		TEXT_PREDMETA_KOORDINATA_X [0] = -810.0f;
		TEXT_PREDMETA_KOORDINATA_Y [0] = -450.0f;
		TEXT_PREDMETA_KOORDINATA_X [1] = -810.0f;
		TEXT_PREDMETA_KOORDINATA_Y [1] = -500.0f;
		TEXT_PREDMETA_KOORDINATA_X [2] = -810.0f;
		TEXT_PREDMETA_KOORDINATA_Y [2] = -550.0f;

		TEXT_PREDMETA_KOORDINATA_X [3] = -395.0f;
		TEXT_PREDMETA_KOORDINATA_Y [3] = -450.0f;
		TEXT_PREDMETA_KOORDINATA_X [4] = -395.0f;
		TEXT_PREDMETA_KOORDINATA_Y [4] = -500.0f;
		TEXT_PREDMETA_KOORDINATA_X [5] = -395.0f;
		TEXT_PREDMETA_KOORDINATA_Y [5] = -550.0f;

		TEXT_PREDMETA_KOORDINATA_X [6] = 20.0f;
		TEXT_PREDMETA_KOORDINATA_Y [6] = -450.0f;
		TEXT_PREDMETA_KOORDINATA_X [7] = 20.0f;
		TEXT_PREDMETA_KOORDINATA_Y [7] = -500.0f;
		TEXT_PREDMETA_KOORDINATA_X [8] = 20.0f;
		TEXT_PREDMETA_KOORDINATA_Y [8] = -550.0f;

		TEXT_PREDMETA_KOORDINATA_X [9] = 435.0f;
		TEXT_PREDMETA_KOORDINATA_Y [9] = -450.0f;
		TEXT_PREDMETA_KOORDINATA_X [10] = 435.0f;
		TEXT_PREDMETA_KOORDINATA_Y [10] = -500.0f;
		TEXT_PREDMETA_KOORDINATA_X [11] = 435.0f;
		TEXT_PREDMETA_KOORDINATA_Y [11] = -550.0f;
			
		// Each point label starts on top of its item, and its zoomed position is likewise twice
		// the base one.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
			POEN_UVECAN_KOORDINATA_X [i] = 2.0f * POEN_KOORDINATA_X [i];
			POEN_UVECAN_KOORDINATA_Y [i] = 2.0f * POEN_KOORDINATA_Y [i];

			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X [i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y [i];
		}			

		// The travel time is the straight-line distance from the label's base position to the
		// fixed point (-887, 491), divided by BRZINA_POMERANJA_POENA. For Sword, dx = -913 + 887 =
		// -26 and dy = 391 - 491 = -100, so the distance is about 103.3. The time is computed once
		// from base coordinates, so later zoom or pan does not change it.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			float x = POEN_KOORDINATA_X [i] - (-887.0f);
			float y = POEN_KOORDINATA_Y [i] - 491.0f;

			float rastojanje = Mathf.Sqrt (x * x + y * y);
			vremeAnimiranjaPoena [i] = rastojanje / BRZINA_POMERANJA_POENA;
		}

		// Star arrays are flattened with stride MAX_BROJ_ZVEZDICA_PO_POENU, so star j of item i
		// sits at stride * i + j. With a stride of 5, item 2, star 3 lands at index 13. Every star
		// of an item starts at that item's label position.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++) {
				ZVEZDICA_POEN_KOORDINATA_X [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X [i];
				ZVEZDICA_POEN_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y [i];

				ZVEZDICA_POEN_UVECAN_KOORDINATA_X [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X [i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y [i];

				aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen [i];
				aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen [i];

			}
		}
	}

	/// <summary>
	/// Advances the shared timer by the frame time and caps it at 0.5 s. The zoom is 1 + t / 0.5,
	/// which rises linearly from 1 to 2. Every position is rebuilt as base coordinate times zoom,
	/// scaled about the local origin, so any pan offset in the current positions is replaced.
	/// Returns true on the frame the cap is hit, and that frame already applies zoom 2. Because the
	/// timer is not reset here, a later call without a reset returns true at once at zoom 2.
	/// </summary>
	public bool AnimirajUvecavanjeElemenata ()
	{
		bool uvecavanjeJeZavrseno = false;
		timeOfAnimationZoomIn += Time.deltaTime;

		// The cap makes the last frame land exactly on 0.5 s. For example, 0.48 + 0.05 gives 0.53,
		// which is cut to 0.5, so the zoom comes out exactly 2.0 rather than overshooting.
		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f;
			uvecavanjeJeZavrseno = true;
		}

		vrednostZumiranja = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);
		// With the timer capped, the formula already tops out at 2.0; this keeps the scale bounded
		// either way.
		if (vrednostZumiranja > 2.0f) {
			vrednostZumiranja = 2.0f;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// At t = 0.25 the zoom is 1.5, so Sword's x is 1.5 * -913 = -1369.5. Items spread
			// outward from the origin at the same rate as the background grows.
			aktuelnaPozicijaXPredmeta [i] = vrednostZumiranja * PREDMET_KOORDINATA_X [i];
			aktuelnaPozicijaYPredmeta [i] = vrednostZumiranja * PREDMET_KOORDINATA_Y [i];
			aktuelnaPozicijaXPoen [i] = vrednostZumiranja * POEN_KOORDINATA_X [i];
			aktuelnaPozicijaYPoen [i] = vrednostZumiranja * POEN_KOORDINATA_Y [i];
		}

		// Only the background's scale changes here. Its position is left as it was, and z stays at
		// 1 so depth is not scaled.
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazPoena [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}

		return uvecavanjeJeZavrseno;
	}

	/// <summary>
	/// Mirrors the zoom-in. The zoom falls as 2 - t / 0.5, and positions move linearly from the
	/// stored doubled coordinates back to the base ones. The background centre moves from
	/// pozadinaCentarXOsaUvecan/pozadinaCentarYOsaUvecan to pozadinaCentarXOsa/pozadinaCentarYOsa.
	/// The start points are those stored values, not the current panned positions. It shares
	/// timeOfAnimationZoomIn with the zoom-in, so the timer must be back at 0 before this starts.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenata ()
	{
		bool umanjenjeDoNormaleJeZavrseno = false;
		float novaPozicijaXOsePozadine = 0.0f;
		float novaPozicijaYOsePozadine = 0.0f;

		timeOfAnimationZoomIn += Time.deltaTime;

		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f;
			umanjenjeDoNormaleJeZavrseno = true;
		}

		// At t = 0.25 the zoom is 1.5, and Sword's x = -1826 + (-913 + 1826) * 0.5 = -1369.5. That
		// is the same midpoint as the zoom-in, so the two animations trace the same path in
		// opposite directions.
		vrednostZumiranja = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);
		if (vrednostZumiranja < 1.0f) {
			vrednostZumiranja = 1.0f;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			aktuelnaPozicijaXPredmeta [i] = PREDMET_UVECAN_KOORDINATA_X [i] + (PREDMET_KOORDINATA_X [i] - PREDMET_UVECAN_KOORDINATA_X [i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPredmeta [i] = PREDMET_UVECAN_KOORDINATA_Y [i] + (PREDMET_KOORDINATA_Y [i] - PREDMET_UVECAN_KOORDINATA_Y [i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaXPoen [i] = POEN_UVECAN_KOORDINATA_X [i] + (POEN_KOORDINATA_X [i] - POEN_UVECAN_KOORDINATA_X [i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen [i] = POEN_UVECAN_KOORDINATA_Y [i] + (POEN_KOORDINATA_Y [i] - POEN_UVECAN_KOORDINATA_Y [i]) * (timeOfAnimationZoomIn / 0.5f);
		}
		// The background centre uses the same interpolation ratio, so it moves in step with the
		// items.
		novaPozicijaXOsePozadine = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		novaPozicijaYOsePozadine = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

		// On the final frame the values are snapped to the exact base values and centre. This
		// keeps float rounding in the interpolation (A + (B - A) * 1) from leaving a small residue
		// in the resting layout.
		if (umanjenjeDoNormaleJeZavrseno == true) {
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X [i];
				aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y [i];
				aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X [i];
				aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y [i];
			}
			novaPozicijaXOsePozadine = pozadinaCentarXOsa;
			novaPozicijaYOsePozadine = pozadinaCentarYOsa;
		}

		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
		// Unlike the zoom-in, this also writes the background position, since its centre is being
		// interpolated.
		pozadina.transform.localPosition = new Vector3 (novaPozicijaXOsePozadine, novaPozicijaYOsePozadine, 0);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0);
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazPoena [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			krugZaVaranje[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0);
			krugZaVaranje[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
		}


		return umanjenjeDoNormaleJeZavrseno;
	}

	/// <summary>
	/// Called per frame to pan. It reads the mouse in world coordinates. While the left button is
	/// held, the delta is the movement since the previous frame. Otherwise the old and new
	/// positions are made equal, so the delta is zero. Below y = -384 panning is blocked, and
	/// during a hint the user's drag is replaced by automatic nudges. The resulting delta is
	/// clamped so the background centre stays within ±1024 on x and ±576 on y. It is then added to
	/// the background centre and to every item and label position.
	/// </summary>
	public void PomeriElementeZbogZumiranja ()
	{
		// Because the released branch keeps the old position equal to the current one each frame,
		// the first frame of a press gives only the movement since the last frame, with no jump
		// from a stale point.
		if (Input.GetMouseButton(0)) {
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			Vector3 mouseUnityPosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = mouseUnityPosition.x;
			mousePosY = mouseUnityPosition.y;
		} else {
			Vector3 mouseUnityPosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = mouseUnityPosition.x;
			mousePosY = mouseUnityPosition.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// At or below y = -384 the old position is overwritten first, so the delta is always 0
		// there. Dragging back above that line resumes from last frame's position without a jump.
		if (mousePosY > -384.0f) {
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		} else {
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;

			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}

		// 16/9 * 1152 / 2 = 1024 gives the horizontal bound used below. The vertical bound is 1152
		// / 2 = 576.
		float odnosStranica = 16.0f / 9.0f;

		// During a hint the user's drag is discarded. The horizontal limit is 1024 - 150 = 874.
		// The vertical limit is 426 when the hinted item is above the origin and 234 when it is at
		// or below it.
		if (hintUToku) {
			deltaMousePosX = 0;
			deltaMousePosY = 0;

			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = odnosStranica * 1152.0f / 2 - 150.0f;
			if (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0.0f) {
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;
			} else {
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
			}

			// The delta was just zeroed, so these distances are simply the hinted item's absolute
			// current coordinates.
			float rastojanjeOdCentraXOsa = Math.Abs (aktuelnaPozicijaXPredmeta [redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
			float rastojanjeOdCentraYOsa = Math.Abs (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

			// Past the limit, the view moves 20 units per frame toward the origin. An item at x =
			// 900 (over 874) gets -20, reaching 880 and then 860, after which the nudging stops.
			// The sign of the item's coordinate picks the direction.
			if (rastojanjeOdCentraXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa) {
				if (aktuelnaPozicijaXPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0.0f) {
					deltaMousePosX = -20.0f;
				} else {
					deltaMousePosX = 20.0f;
				}
			}

			if (rastojanjeOdCentraYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa) {
				if (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0.0f) {
					deltaMousePosY = -20.0f;
				} else {
					deltaMousePosY = 20.0f;
				}
			}
		}

		// Cuts the delta down so the centre lands exactly on the bound. For example, a centre of
		// 1010 with a delta of 30 gets a delta of 14, ending at 1024. This clamp also applies to
		// hint nudges, so a nudge cannot push the background past the bounds.
		if (pozadinaCentarXOsa + deltaMousePosX > odnosStranica * 1152.0f / 2) {
			deltaMousePosX = odnosStranica * 1152.0f / 2 - pozadinaCentarXOsa;
		}

		if (pozadinaCentarXOsa + deltaMousePosX < -odnosStranica * 1152.0f / 2) {
			deltaMousePosX = -odnosStranica * 1152.0f / 2 - pozadinaCentarXOsa;
		}
		if (pozadinaCentarYOsa + deltaMousePosY > 576.0f) {
			deltaMousePosY = 576.0f - pozadinaCentarYOsa;
		}

		if (pozadinaCentarYOsa + deltaMousePosY < -576.0f) {
			deltaMousePosY = -576.0f - pozadinaCentarYOsa;
		}

		// The centre and every item and label position get the same delta, which keeps items
		// aligned with the background image.
		pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
		pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			aktuelnaPozicijaXPredmeta [i] = aktuelnaPozicijaXPredmeta [i] + deltaMousePosX;
			aktuelnaPozicijaYPredmeta [i] = aktuelnaPozicijaYPredmeta [i] + deltaMousePosY;
			aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
			aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
		}

		// Only positions are written here. The scale stays whatever the zoom animations last set.
		pozadina.transform.localPosition = new Vector3 (pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0);
			krugZaVaranje[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
		}
		
	}
}
