/*
 * Sets up this level's item table and drives the 2x zoom-in, the zoom-out and the drag panning of
 * the scene. PreuzmiPocetnePozicijePredmeta fills parallel arrays indexed by item number: name,
 * points and base position. From those it derives the doubled zoom positions, the POEN positions,
 * their animation times and the per-star copies. The two zoom methods run once per frame, advance
 * the shared timer timeOfAnimationZoomIn by Time.deltaTime, and return true when the 0.5-second
 * animation completes. PomeriElementeZbogZumiranja shifts the background and every item,
 * krugZaVaranje and prikazPoena by the same per-frame delta, so the current-position arrays stay
 * in step with the transforms.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level17: MonoBehaviour
{
	
	/// <summary>
	/// Fills entries 0 to 59 of the parallel item arrays, then builds every other position table
	/// from the base coordinates, so it must run before any zoom or pan method reads them. An item
	/// keeps its index across all arrays: index 21 is "Letter F" at (-398, -68), and its doubled
	/// position is (-796, -136).
	/// </summary>
	public void PreuzmiPocetnePozicijePredmeta ()
	{
		// Each item takes four lines: display name, points (250 or 100 here), and its X and Y
		// local position at zoom 1.
		imenaSvihPredmeta [0] = "Recorder";
		brojPoenaPredmeta [0] = 250;
		PREDMET_KOORDINATA_X [0] = 567f;
		PREDMET_KOORDINATA_Y [0] = 134f;
		imenaSvihPredmeta [1] = "Arch";
		brojPoenaPredmeta [1] = 100;
		PREDMET_KOORDINATA_X [1] = 369f;
		PREDMET_KOORDINATA_Y [1] = -162f;
		imenaSvihPredmeta [2] = "Axe";
		brojPoenaPredmeta [2] = 250;
		PREDMET_KOORDINATA_X [2] = 993f;
		PREDMET_KOORDINATA_Y [2] = -48f;
		imenaSvihPredmeta [3] = "Sword";
		brojPoenaPredmeta [3] = 250;
		PREDMET_KOORDINATA_X [3] = 890f;
		PREDMET_KOORDINATA_Y [3] = 84f;
		imenaSvihPredmeta [4] = "Baseball Bat";
		brojPoenaPredmeta [4] = 250;
		PREDMET_KOORDINATA_X [4] = -991f;
		PREDMET_KOORDINATA_Y [4] = -7f;
		imenaSvihPredmeta [5] = "Saw";
		brojPoenaPredmeta [5] = 250;
		PREDMET_KOORDINATA_X [5] = 790f;
		PREDMET_KOORDINATA_Y [5] = 115f;
		imenaSvihPredmeta [6] = "Tie";
		brojPoenaPredmeta [6] = 250;
		PREDMET_KOORDINATA_X [6] = -988f;
		PREDMET_KOORDINATA_Y [6] = 251f;
		imenaSvihPredmeta [7] = "Microphone";
		brojPoenaPredmeta [7] = 100;
		PREDMET_KOORDINATA_X [7] = -481f;
		PREDMET_KOORDINATA_Y [7] = 478f;
		imenaSvihPredmeta [8] = "Knife";
		brojPoenaPredmeta [8] = 250;
		PREDMET_KOORDINATA_X [8] = -813f;
		PREDMET_KOORDINATA_Y [8] = 85f;
		imenaSvihPredmeta [9] = "Dart";
		brojPoenaPredmeta [9] = 250;
		PREDMET_KOORDINATA_X [9] = -358f;
		PREDMET_KOORDINATA_Y [9] = 117f;
		imenaSvihPredmeta [10] = "Candle";
		brojPoenaPredmeta [10] = 100;
		PREDMET_KOORDINATA_X [10] = 576f;
		PREDMET_KOORDINATA_Y [10] = -267f;
		imenaSvihPredmeta [11] = "Calculator";
		brojPoenaPredmeta [11] = 250;
		PREDMET_KOORDINATA_X [11] = -418f;
		PREDMET_KOORDINATA_Y [11] = 65f;
		imenaSvihPredmeta [12] = "Apple";
		brojPoenaPredmeta [12] = 250;
		PREDMET_KOORDINATA_X [12] = 952f;
		PREDMET_KOORDINATA_Y [12] = 363f;
		imenaSvihPredmeta [13] = "Wallet";
		brojPoenaPredmeta [13] = 250;
		PREDMET_KOORDINATA_X [13] = -798f;
		PREDMET_KOORDINATA_Y [13] = -213f;
		imenaSvihPredmeta [14] = "Golf Ball";
		brojPoenaPredmeta [14] = 250;
		PREDMET_KOORDINATA_X [14] = -761f;
		PREDMET_KOORDINATA_Y [14] = -332f;
		imenaSvihPredmeta [15] = "Spoon";
		brojPoenaPredmeta [15] = 100;
		PREDMET_KOORDINATA_X [15] = 397f;
		PREDMET_KOORDINATA_Y [15] = 368f;
		imenaSvihPredmeta [16] = "Chocolate";
		brojPoenaPredmeta [16] = 100;
		PREDMET_KOORDINATA_X [16] = 39f;
		PREDMET_KOORDINATA_Y [16] = 188f;
		imenaSvihPredmeta [17] = "Cauliflower";
		brojPoenaPredmeta [17] = 250;
		PREDMET_KOORDINATA_X [17] = 714f;
		PREDMET_KOORDINATA_Y [17] = 386f;
		imenaSvihPredmeta [18] = "Spider";
		brojPoenaPredmeta [18] = 100;
		PREDMET_KOORDINATA_X [18] = -267f;
		PREDMET_KOORDINATA_Y [18] = 482f;
		imenaSvihPredmeta [19] = "Dragonfly";
		brojPoenaPredmeta [19] = 100;
		PREDMET_KOORDINATA_X [19] = 383f;
		PREDMET_KOORDINATA_Y [19] = 472f;
		imenaSvihPredmeta [20] = "Sheep";
		brojPoenaPredmeta [20] = 250;
		PREDMET_KOORDINATA_X [20] = 388f;
		PREDMET_KOORDINATA_Y [20] = 197f;
		imenaSvihPredmeta [21] = "Letter \"F\"";
		brojPoenaPredmeta [21] = 250;
		PREDMET_KOORDINATA_X [21] = -398f;
		PREDMET_KOORDINATA_Y [21] = -68f;
		imenaSvihPredmeta [22] = "A Slice Of Pizza";
		brojPoenaPredmeta [22] = 250;
		PREDMET_KOORDINATA_X [22] = 36f;
		PREDMET_KOORDINATA_Y [22] = 491f;
		imenaSvihPredmeta [23] = "Frog";
		brojPoenaPredmeta [23] = 250;
		PREDMET_KOORDINATA_X [23] = 428f;
		PREDMET_KOORDINATA_Y [23] = -328f;
		imenaSvihPredmeta [24] = "Footprint";
		brojPoenaPredmeta [24] = 250;
		PREDMET_KOORDINATA_X [24] = 227f;
		PREDMET_KOORDINATA_Y [24] = 277f;
		imenaSvihPredmeta [25] = "Racing Flags";
		brojPoenaPredmeta [25] = 250;
		PREDMET_KOORDINATA_X [25] = -677f;
		PREDMET_KOORDINATA_Y [25] = 159f;
		imenaSvihPredmeta [26] = "Bowling Pins";
		brojPoenaPredmeta [26] = 250;
		PREDMET_KOORDINATA_X [26] = -123f;
		PREDMET_KOORDINATA_Y [26] = 305f;
		imenaSvihPredmeta [27] = "Lizard";
		brojPoenaPredmeta [27] = 250;
		PREDMET_KOORDINATA_X [27] = 476f;
		PREDMET_KOORDINATA_Y [27] = 76f;
		imenaSvihPredmeta [28] = "Kangaroo";
		brojPoenaPredmeta [28] = 250;
		PREDMET_KOORDINATA_X [28] = -571f;
		PREDMET_KOORDINATA_Y [28] = -308f;
		imenaSvihPredmeta [29] = "Feather";
		brojPoenaPredmeta [29] = 250;
		PREDMET_KOORDINATA_X [29] = 721f;
		PREDMET_KOORDINATA_Y [29] = 93f;
		imenaSvihPredmeta [30] = "Man Figure";
		brojPoenaPredmeta [30] = 250;
		PREDMET_KOORDINATA_X [30] = -876f;
		PREDMET_KOORDINATA_Y [30] = 483f;
		imenaSvihPredmeta [31] = "Broccoli";
		brojPoenaPredmeta [31] = 250;
		PREDMET_KOORDINATA_X [31] = 908f;
		PREDMET_KOORDINATA_Y [31] = 471f;
		imenaSvihPredmeta [32] = "Daisy";
		brojPoenaPredmeta [32] = 250;
		PREDMET_KOORDINATA_X [32] = -915f;
		PREDMET_KOORDINATA_Y [32] = -178f;
		imenaSvihPredmeta [33] = "Lamp";
		brojPoenaPredmeta [33] = 250;
		PREDMET_KOORDINATA_X [33] = -256f;
		PREDMET_KOORDINATA_Y [33] = -114f;
		imenaSvihPredmeta [34] = "Letter \"A\"";
		brojPoenaPredmeta [34] = 250;
		PREDMET_KOORDINATA_X [34] = -261f;
		PREDMET_KOORDINATA_Y [34] = 151f;
		imenaSvihPredmeta [35] = "Fish";
		brojPoenaPredmeta [35] = 100;
		PREDMET_KOORDINATA_X [35] = -100f;
		PREDMET_KOORDINATA_Y [35] = 517f;
		imenaSvihPredmeta [36] = "Caterpillar";
		brojPoenaPredmeta [36] = 250;
		PREDMET_KOORDINATA_X [36] = -939f;
		PREDMET_KOORDINATA_Y [36] = 106f;
		imenaSvihPredmeta [37] = "Ice Cream";
		brojPoenaPredmeta [37] = 250;
		PREDMET_KOORDINATA_X [37] = 642f;
		PREDMET_KOORDINATA_Y [37] = -165f;
		imenaSvihPredmeta [38] = "Parrots";
		brojPoenaPredmeta [38] = 100;
		PREDMET_KOORDINATA_X [38] = 19f;
		PREDMET_KOORDINATA_Y [38] = 286f;
		imenaSvihPredmeta [39] = "Squirrel";
		brojPoenaPredmeta [39] = 250;
		PREDMET_KOORDINATA_X [39] = -267f;
		PREDMET_KOORDINATA_Y [39] = 8f;
		imenaSvihPredmeta [40] = "Hat";
		brojPoenaPredmeta [40] = 250;
		PREDMET_KOORDINATA_X [40] = -254f;
		PREDMET_KOORDINATA_Y [40] = -64f;
		imenaSvihPredmeta [41] = "Snail Ammonite";
		brojPoenaPredmeta [41] = 250;
		PREDMET_KOORDINATA_X [41] = -658f;
		PREDMET_KOORDINATA_Y [41] = 293f;
		imenaSvihPredmeta [42] = "Seashell";
		brojPoenaPredmeta [42] = 250;
		PREDMET_KOORDINATA_X [42] = 242f;
		PREDMET_KOORDINATA_Y [42] = 387f;
		imenaSvihPredmeta [43] = "Bug";
		brojPoenaPredmeta [43] = 250;
		PREDMET_KOORDINATA_X [43] = 394f;
		PREDMET_KOORDINATA_Y [43] = 313f;
		imenaSvihPredmeta [44] = "Comb";
		brojPoenaPredmeta [44] = 250;
		PREDMET_KOORDINATA_X [44] = -603f;
		PREDMET_KOORDINATA_Y [44] = 28f;
		imenaSvihPredmeta [45] = "Playing Card";
		brojPoenaPredmeta [45] = 250;
		PREDMET_KOORDINATA_X [45] = -371f;
		PREDMET_KOORDINATA_Y [45] = 535f;
		imenaSvihPredmeta [46] = "Heart";
		brojPoenaPredmeta [46] = 250;
		PREDMET_KOORDINATA_X [46] = 714f;
		PREDMET_KOORDINATA_Y [46] = 263f;
		imenaSvihPredmeta [47] = "Cat";
		brojPoenaPredmeta [47] = 100;
		PREDMET_KOORDINATA_X [47] = 741f;
		PREDMET_KOORDINATA_Y [47] = -82f;
		imenaSvihPredmeta [48] = "Dragon";
		brojPoenaPredmeta [48] = 250;
		PREDMET_KOORDINATA_X [48] = -161f;
		PREDMET_KOORDINATA_Y [48] = -324f;
		imenaSvihPredmeta [49] = "Radio";
		brojPoenaPredmeta [49] = 250;
		PREDMET_KOORDINATA_X [49] = -382f;
		PREDMET_KOORDINATA_Y [49] = -326f;
		imenaSvihPredmeta [50] = "Icicles";
		brojPoenaPredmeta [50] = 100;
		PREDMET_KOORDINATA_X [50] = 142f;
		PREDMET_KOORDINATA_Y [50] = 358f;
		imenaSvihPredmeta [51] = "Safety Pin";
		brojPoenaPredmeta [51] = 100;
		PREDMET_KOORDINATA_X [51] = 47f;
		PREDMET_KOORDINATA_Y [51] = -202f;
		imenaSvihPredmeta [52] = "Key";
		brojPoenaPredmeta [52] = 100;
		PREDMET_KOORDINATA_X [52] = -511f;
		PREDMET_KOORDINATA_Y [52] = -218f;
		imenaSvihPredmeta [53] = "Arrow";
		brojPoenaPredmeta [53] = 250;
		PREDMET_KOORDINATA_X [53] = 506f;
		PREDMET_KOORDINATA_Y [53] = -147f;
		imenaSvihPredmeta [54] = "Rose";
		brojPoenaPredmeta [54] = 250;
		PREDMET_KOORDINATA_X [54] = -124f;
		PREDMET_KOORDINATA_Y [54] = 174f;
		imenaSvihPredmeta [55] = "Dove";
		brojPoenaPredmeta [55] = 250;
		PREDMET_KOORDINATA_X [55] = 47f;
		PREDMET_KOORDINATA_Y [55] = 67f;
		imenaSvihPredmeta [56] = "High Heel Shoe";
		brojPoenaPredmeta [56] = 250;
		PREDMET_KOORDINATA_X [56] = 505f;
		PREDMET_KOORDINATA_Y [56] = -86f;
		imenaSvihPredmeta [57] = "Scratches";
		brojPoenaPredmeta [57] = 100;
		PREDMET_KOORDINATA_X [57] = -553f;
		PREDMET_KOORDINATA_Y [57] = 375f;
		imenaSvihPredmeta [58] = "Padlock";
		brojPoenaPredmeta [58] = 100;
		PREDMET_KOORDINATA_X [58] = -464f;
		PREDMET_KOORDINATA_Y [58] = 307f;
		imenaSvihPredmeta [59] = "Kiss";
		brojPoenaPredmeta [59] = 250;
		PREDMET_KOORDINATA_X [59] = -422f;
		PREDMET_KOORDINATA_Y [59] = 166f;
		
		// Doubled coordinates match a scene scaled by 2 about the origin, so item 0 at (567, 134)
		// sits at (1134, 268) when fully zoomed. Current positions start at the unzoomed layout.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			PREDMET_UVECAN_KOORDINATA_X [i] = 2.0f * PREDMET_KOORDINATA_X [i];
			PREDMET_UVECAN_KOORDINATA_Y [i] = 2.0f * PREDMET_KOORDINATA_Y [i];
			aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X [i];
			aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y [i];
		}
		
		// Twelve text slots in a grid of four columns (x = -810, -395, 20, 435) by three rows (y =
		// -450, -500, -550), filled column by column. These arrays are indexed by slot, not by
		// item.
		TEXT_PREDMETA_KOORDINATA_X [0] = -810f;
		TEXT_PREDMETA_KOORDINATA_Y [0] = -450f;
		TEXT_PREDMETA_KOORDINATA_X [1] = -810f;
		TEXT_PREDMETA_KOORDINATA_Y [1] = -500f;
		TEXT_PREDMETA_KOORDINATA_X [2] = -810f;
		TEXT_PREDMETA_KOORDINATA_Y [2] = -550f;
		TEXT_PREDMETA_KOORDINATA_X [3] = -395f;
		TEXT_PREDMETA_KOORDINATA_Y [3] = -450f;
		TEXT_PREDMETA_KOORDINATA_X [4] = -395f;
		TEXT_PREDMETA_KOORDINATA_Y [4] = -500f;
		TEXT_PREDMETA_KOORDINATA_X [5] = -395f;
		TEXT_PREDMETA_KOORDINATA_Y [5] = -550f;
		TEXT_PREDMETA_KOORDINATA_X [6] = 20f;
		TEXT_PREDMETA_KOORDINATA_Y [6] = -450f;
		TEXT_PREDMETA_KOORDINATA_X [7] = 20f;
		TEXT_PREDMETA_KOORDINATA_Y [7] = -500f;
		TEXT_PREDMETA_KOORDINATA_X [8] = 20f;
		TEXT_PREDMETA_KOORDINATA_Y [8] = -550f;
		TEXT_PREDMETA_KOORDINATA_X [9] = 435f;
		TEXT_PREDMETA_KOORDINATA_Y [9] = -450f;
		TEXT_PREDMETA_KOORDINATA_X [10] = 435f;
		TEXT_PREDMETA_KOORDINATA_Y [10] = -500f;
		TEXT_PREDMETA_KOORDINATA_X [11] = 435f;
		TEXT_PREDMETA_KOORDINATA_Y [11] = -550f;
		
		// Each POEN entry starts at the same spot as its item, so its base, doubled and current
		// tables mirror the item tables.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			POEN_KOORDINATA_X [i] = PREDMET_KOORDINATA_X [i];
			POEN_KOORDINATA_Y [i] = PREDMET_KOORDINATA_Y [i];
			POEN_UVECAN_KOORDINATA_X [i] = 2.0f * POEN_KOORDINATA_X [i];
			POEN_UVECAN_KOORDINATA_Y [i] = 2.0f * POEN_KOORDINATA_Y [i];
			aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X [i];
			aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y [i];
		}
		// Each POEN animation time is the straight-line distance from the base position to the
		// fixed point (-887, 491), divided by BRZINA_POMERANJA_POENA. Example: item 16 at (39,
		// 188) gives dx = 926 and dy = -303, a distance of about 974.3. The base coordinates are
		// used, so zoom and pan do not change the time.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			float Delta_X = POEN_KOORDINATA_X [i] - (-887f);
			float Delta_Y = POEN_KOORDINATA_Y [i] - 491f;
			float rastojanje = Mathf.Sqrt ((Delta_X * Delta_X) + (Delta_Y * Delta_Y));
			vremeAnimiranjaPoena [i] = rastojanje / BRZINA_POMERANJA_POENA;
		}
		// Stars are stored flat, MAX_BROJ_ZVEZDICA_PO_POENU per item. The stars of item i occupy
		// indices MAX_BROJ_ZVEZDICA_PO_POENU * i up to MAX_BROJ_ZVEZDICA_PO_POENU * (i + 1) - 1,
		// and each starts at its item's POEN position.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++) {
				ZVEZDICA_POEN_KOORDINATA_X [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X [i];
				ZVEZDICA_POEN_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y [i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X [i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y [i];
				// The current star positions copy the current POEN positions, which at this point
				// still equal the base ones.
				aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen [i];
				aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen [i];
			}
		}
	}
	
	
	
	
	/// <summary>
	/// Zoom-in step, called once per frame: it grows the scale from 1 to 2 over 0.5 seconds. It
	/// returns true once the timer has reached 0.5, and further calls then keep the scene at 2. It
	/// scales about the local origin and leaves the background position untouched, unlike the
	/// zoom-out method.
	/// </summary>
	public bool AnimirajUvecavanjeElemenata ()
	{
		bool rezultat = false;
		// The timer is shared with AnimirajUmanjenjeDoNormaleElemenata and neither method resets
		// it. It has to be zero before each animation starts, otherwise the animation finishes on
		// its first frame.
		timeOfAnimationZoomIn += Time.deltaTime;
		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f;
			rezultat = true;
		}
	
		// Linear scale 1 + t / 0.5. At t = 0.25 the scale is 1.5, so item 0 (base x 567) is drawn
		// at 850.5. The cap of 2 only guards the end value, since t is already clamped above.
		vrednostZumiranja = 0.0f + 1.0f + (1.0f * (timeOfAnimationZoomIn) / (0.5f));
		if (vrednostZumiranja > 2.0f) {
			vrednostZumiranja = 2.0f;
		}
	
		// Positions are recomputed from the base tables each frame, not accumulated, so a long
		// frame cannot overshoot. Any pan offset held in the current arrays is overwritten.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			aktuelnaPozicijaXPredmeta [i] = vrednostZumiranja * PREDMET_KOORDINATA_X [i];
			aktuelnaPozicijaYPredmeta [i] = vrednostZumiranja * PREDMET_KOORDINATA_Y [i];
			aktuelnaPozicijaXPoen [i] = vrednostZumiranja * POEN_KOORDINATA_X [i];
			aktuelnaPozicijaYPoen [i] = vrednostZumiranja * POEN_KOORDINATA_Y [i];
		}
	
		// Each item, its krugZaVaranje and its prikazPoena get the same position and scale as the
		// background's scale, which keeps them aligned with the scaled picture.
		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0f);
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			krugZaVaranje [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0f);
			krugZaVaranje [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			prikazPoena [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0f);
			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		}
	
		return rezultat;
	}
	
	
	
	/// <summary>
	/// Zoom-out step, the reverse of AnimirajUvecavanjeElemenata. Over 0.5 seconds the scale falls
	/// from 2 to 1 and the item and POEN positions slide linearly from the doubled tables to the
	/// base tables. The background slides from pozadinaCentarXOsaUvecan/YOsaUvecan to
	/// pozadinaCentarXOsa/YOsa. It returns true on the frame the timer reaches 0.5.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenata ()
	{
		bool rezultat = false;
		float aktuelnaPozX = 0f;
		float aktuelnaPozY = 0f;
		timeOfAnimationZoomIn += Time.deltaTime;
		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f;
			rezultat = true;
		}
	
		// At t = 0.25 the scale is 2 - 0.5 = 1.5. The lower cap of 1 holds once t is clamped at
		// 0.5.
		vrednostZumiranja = 2.0f - (1.0f * (timeOfAnimationZoomIn) / (0.5f));
		if (vrednostZumiranja < 1f) {
			vrednostZumiranja = 1f;
		}
	
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Interpolation starts from the doubled base coordinates, not from the current,
			// possibly panned, positions. At t = 0.25, item 0's x is 1134 + (567 - 1134) * 0.5 =
			// 850.5, the same value the zoom-in gives at scale 1.5.
			aktuelnaPozicijaXPredmeta [i] = PREDMET_UVECAN_KOORDINATA_X [i] + (((PREDMET_KOORDINATA_X [i] - PREDMET_UVECAN_KOORDINATA_X [i])) * timeOfAnimationZoomIn / (0.5f));
			aktuelnaPozicijaYPredmeta [i] = PREDMET_UVECAN_KOORDINATA_Y [i] + (((PREDMET_KOORDINATA_Y [i] - PREDMET_UVECAN_KOORDINATA_Y [i])) * timeOfAnimationZoomIn / (0.5f));
			aktuelnaPozicijaXPoen [i] = POEN_UVECAN_KOORDINATA_X [i] + (((POEN_KOORDINATA_X [i] - POEN_UVECAN_KOORDINATA_X [i])) * timeOfAnimationZoomIn / (0.5f));
			aktuelnaPozicijaYPoen [i] = POEN_UVECAN_KOORDINATA_Y [i] + (((POEN_KOORDINATA_Y [i] - POEN_UVECAN_KOORDINATA_Y [i])) * timeOfAnimationZoomIn / (0.5f));
		}
	
		// The background uses the same t / 0.5 fraction, so it arrives at its centre on the same
		// frame as the items.
		aktuelnaPozX = pozadinaCentarXOsaUvecan + ((pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f));
		aktuelnaPozY = pozadinaCentarYOsaUvecan + ((pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f));
	
		// On the final frame the interpolated values are replaced by the exact targets, so no
		// rounding residue is left in the current arrays that panning later builds on.
		if (rezultat) {
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X [i];
				aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y [i];
				aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X [i];
				aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y [i];
			}
			aktuelnaPozX = pozadinaCentarXOsa;
			aktuelnaPozY = pozadinaCentarYOsa;
		}
	
		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		pozadina.transform.localPosition = new Vector3 (aktuelnaPozX, aktuelnaPozY, 0f);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0f);
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			prikazPoena [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0f);
			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			krugZaVaranje [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0f);
			krugZaVaranje [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		}
	
		return rezultat;
	}
	
	
	
	/// <summary>
	/// Drag panning, called once per frame. It turns the pointer's world-space movement since the
	/// last frame into a delta and replaces that delta during a hint. It then clamps the delta so
	/// the background centre stays within ±1024 on X and ±576 on Y. Finally it moves the background
	/// and every item, krugZaVaranje and prikazPoena by that same delta. Only positions change
	/// here; scale stays as the zoom methods left it, and star positions are not touched.
	/// </summary>
	public void PomeriElementeZbogZumiranja ()
	{
		Vector3 mousePositionWorldSpace = new Vector3 (0, 0, 0);
	
		// While the left button is held, the previous reading is saved before sampling, giving the
		// movement since the last frame. When the button is up, old and new are set equal, so the
		// delta is zero and the next press starts without a jump.
		if (Input.GetMouseButton (0)) {
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			mousePositionWorldSpace = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = mousePositionWorldSpace.x;
			mousePosY = mousePositionWorldSpace.y;
		} else {
			mousePositionWorldSpace = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = mousePositionWorldSpace.x;
			mousePosY = mousePositionWorldSpace.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		// A pointer at or below world y -384 makes old equal new, so the delta is zero and
		// dragging there does not pan.
		if (mousePosY > -384f) {
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		} else {
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}
	
		// 16/9 * 1152 / 2 = 1024 is the horizontal half-extent used for the limits below. 576 is
		// its vertical counterpart.
		float aspectRatio = (16.0f / 9.0f);
		// During a hint the user's drag is discarded. Instead the scene steps 20 units per frame
		// until the hinted item's current position satisfies |x| <= 874 (1024 - 150) and |y| <=
		// 426 if the item is above the centre line, or |y| <= 234 if it is at or below it.
		// Example: an item at x = 900 gets deltaX = -20, moving to 880 and then 860.
		if (hintUToku) {
			deltaMousePosX = 0f;
			deltaMousePosY = 0f;
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = aspectRatio * 1152.0f / 2.0f - 150f;
			if (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0f) {
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
			} else {
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
			}
			
			// The delta was just zeroed, so these are simply the absolute current coordinates of
			// the hinted item.
			float pomeranjeMouseX = System.Math.Abs (aktuelnaPozicijaXPredmeta [redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
			float pomeranjeMouseY = System.Math.Abs (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			if (pomeranjeMouseX > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa) {
				// The step is always toward the centre: a positive coordinate gets -20, while zero
				// or a negative coordinate gets +20.
				if (aktuelnaPozicijaXPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0f) {
					deltaMousePosX = -20f;
				} else {
					deltaMousePosX = 20f;
				}
			}
			if (pomeranjeMouseY > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa) {
				if (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0f) {
					deltaMousePosY = -20f;
				} else {
					deltaMousePosY = 20f;
				}
			}
			
		}		
	
		// The delta is clamped rather than the centre, so the items move by exactly what the
		// background moves. Example: a centre x of 1000 with a delta of 50 would reach 1050 >
		// 1024, so the delta becomes 24 and the centre stops at 1024. This also shortens a hint
		// step.
		if (pozadinaCentarXOsa + deltaMousePosX > aspectRatio * 1152.0f / 2.0f) {
			deltaMousePosX = aspectRatio * 1152.0f / 2.0f - pozadinaCentarXOsa;
		}
		if (pozadinaCentarXOsa + deltaMousePosX < -aspectRatio * 1152.0f / 2.0f) {
			deltaMousePosX = -aspectRatio * 1152.0f / 2.0f - pozadinaCentarXOsa;
		}
		
		if (pozadinaCentarYOsa + deltaMousePosY > 576.0f) {
			deltaMousePosY = 576.0f - pozadinaCentarYOsa;
		}
		if (pozadinaCentarYOsa + deltaMousePosY < -576.0f) {
			deltaMousePosY = -576.0f - pozadinaCentarYOsa;
		}
	
		// Positions accumulate the delta frame by frame. The background is placed at z = 1, while
		// items, krugZaVaranje and prikazPoena are placed at z = 0.
		pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
		pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			aktuelnaPozicijaXPredmeta [i] = aktuelnaPozicijaXPredmeta [i] + deltaMousePosX;
			aktuelnaPozicijaYPredmeta [i] = aktuelnaPozicijaYPredmeta [i] + deltaMousePosY;
			aktuelnaPozicijaXPoen [i] = aktuelnaPozicijaXPoen [i] + deltaMousePosX;
			aktuelnaPozicijaYPoen [i] = aktuelnaPozicijaYPoen [i] + deltaMousePosY;
		}
		pozadina.transform.localPosition = new Vector3 (pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0f);
			krugZaVaranje [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0f);
			prikazPoena [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0f);
		}
	}
	
}
