/*
 * Runs the per-frame feedback of an item-search level: hover sprites and click decoding for the
 * zoom, hint and back buttons and the items, then the chain that plays once an item is found. A
 * found item grows, then shrinks while spinning and hides. That starts a points display that flies
 * to a fixed spot, drops fading stars along its path and, on arrival, adds the item's points to
 * the score and pulses the score text. Each stage runs on per-item flags and timers that the
 * Animiraj methods advance by Time.deltaTime on each call, and each recomputes an aggregate flag
 * saying whether any item is still in that stage. The file also counts down the timed-mode clock,
 * schedules a butterfly flight across the screen and fills the hint button, while the Nasilno
 * methods reset these states at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;

public partial class Level08 : MonoBehaviour
{
/// <summary>
/// Puts all three buttons back to their idle sprites. Zoom has two idle looks: index 0 when zoom is
/// off and 2 when it is on.
/// </summary>
public void MouseNotOver()
{
int pomeraj = 0;
if (zumiranjeUkljuceno)
{
pomeraj = 2;
}
backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;
hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
}

/// <summary>
/// Returns true only when the cursor is over the zoom button. In that case zoom gets its hover
/// sprite (idle index + 1, so 1 or 3) and the other two buttons go idle; otherwise no sprite is
/// touched.
/// </summary>
public bool MouseOverZoomIn(GameObject objekatPodKursorom)
{
int pomeraj = 0;
if (zumiranjeUkljuceno)
{
pomeraj = 2;
}
bool mouseOver = false;
if (zoomIn == objekatPodKursorom)
{
zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj + 1].GetComponent<SpriteRenderer>().sprite;
backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
mouseOver = true;
}
return mouseOver;
}

public void MouseNotOverZoomIn()
{
int pomeraj = 0;
if (zumiranjeUkljuceno)
{
pomeraj = 2;
}
backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;
hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
}

/// <summary>
/// Decodes a click into a code: -10 for nothing usable, 101 for the hint (only if
/// DaLiPostojiHintUProstoriji allows one), 109 for back, 102 for zoom, or an item's index
/// 0..UKUPAN_BROJ_PREDMETA-1. Later checks overwrite earlier ones, so an item match wins. An item
/// counts only if it is still sought and not yet found, which makes a second click on a found item
/// return -10.
/// </summary>
public int PritisnutoDugme(GameObject kliknutiObjekat)
{
int pritisnutoDugme = -10;
if (hintHint == kliknutiObjekat && DaLiPostojiHintUProstoriji())
{
pritisnutoDugme = 101;
}
if (backToMainMenu == kliknutiObjekat)
{
pritisnutoDugme = 109;
}
if (zoomIn == kliknutiObjekat)
{
pritisnutoDugme = 102;
}
for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
{
if (predmeti[i] == kliknutiObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
{
pritisnutoDugme = i;
}
}
return pritisnutoDugme;
}

/// <summary>
/// Marks item i as found and starts its first animation phase; AnimirajNadjenePredmete then carries
/// it on. The item's scale resets to the current zoom so the growth starts from normal size.
/// </summary>
public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
{
bool cheat = cheatOn;
currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;

int redniBrojIspisa = -1;
// redniBrojIspisa ends as the position of item i among the sought items only, which is also its row in
// ispisPredmeta. For example, sought flags 1,0,1,1 and i = 3 give 2.
for (int j = i; j >= 0; j--)
{
if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1)
{
redniBrojIspisa += 1;
}
}
// With the cheat on, the item's list entry turns opaque red and its cheat circle is hidden.
// Without it, the entry gets alpha 0, so it vanishes from the list.
if (cheat)
{
ispisPredmeta[redniBrojIspisa].color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
krugZaVaranje[i].SetActive(false);
}
else
{
ispisPredmeta[redniBrojIspisa].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
}
animiranjeNadjenogPredmeta = true;
animacija1UToku[i] = true;
timeOfAnimation1[i] = 0.0f;
predmeti[i].transform.localScale = new Vector3((vrednostZumiranja), (vrednostZumiranja), 1.0f);

}

/// <summary>
/// Advances every found-item animation by one frame. Phase 1 grows the scale linearly from 1 to 1 +
/// PROCENAT_UVECANJA_ANIMACIJA_1 times the zoom. Phase 2 shrinks it linearly from that peak to 0
/// while spinning. For example, with a percentage of 0.5 and zoom 1, phase 1 at its halfway point
/// gives scale 1.25.
/// </summary>
public void AnimirajNadjenePredmete()
{
for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
{
// Animating items are drawn at sorting order 100 so they pass over the other items; idle ones go
// back to their index as order.
if (animacija1UToku[i] || animacija2UToku[i])
{
predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
}
else
{
predmeti[i].GetComponent<Renderer>().sortingOrder = i;
}
if (animacija1UToku[i])
{
timeOfAnimation1[i] += Time.deltaTime;
if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
{
timeOfAnimation1[i] = 0.0f;
animacija1UToku[i] = false;
animacija2UToku[i] = true;
timeOfAnimation2[i] = 0.0f;
float skala = (1.0f * vrednostZumiranja);
predmeti[i].transform.localScale = new Vector3((skala), (skala), 1.0f);
}
else
{
float skala = ((1.0f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja);
predmeti[i].transform.localScale = new Vector3((skala), (skala), 1.0f);
}
}
// This also runs in the same frame that phase 1 ends, so phase 2 starts with that frame's delta
// already counted and overwrites the scale set just above.
if (animacija2UToku[i])
{
timeOfAnimation2[i] += Time.deltaTime;
if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
{
timeOfAnimation2[i] = 0.0f;
animacija2UToku[i] = false;
timeOfAnimation1[i] = 0.0f;
// When phase 2 ends, the item is hidden, its scale is restored and its points animation begins.
// This is the only link from the item animation to the points chain.
predmeti[i].SetActive(false);
predmeti[i].transform.localScale = new Vector3((vrednostZumiranja), (vrednostZumiranja), 1.0f);
PostaviParametreZaPocetakAnimacijePoena(i);
}
else
{
float skala;
float najvecaSkala = ((1.0f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja);
skala = najvecaSkala - najvecaSkala * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2;
predmeti[i].transform.localScale = new Vector3((skala), (skala), 1.0f);
// The rotation is 1500 degrees per second of phase 2. After 0.2 s that is 300 degrees.
float ugao = timeOfAnimation2[i] * 1500.0f;
predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, (ugao));
}
}
}
// Recomputed from scratch after the loop so the flag is true exactly while some item is in phase 1
// or 2.
animiranjeNadjenogPredmeta = false;
for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
{
if (animacija1UToku[i] == true)
{
animiranjeNadjenogPredmeta = true;
}
if (animacija2UToku[i] == true)
{
animiranjeNadjenogPredmeta = true;
}
}
}

/// <summary>
/// Shows the points display of item i at zoom scale and spawns the first of its stars at once. Item
/// i owns a block of star slots starting at MAX_BROJ_ZVEZDICA_PO_POENU * i, and this first star
/// takes slot 0 of that block.
/// </summary>
public void PostaviParametreZaPocetakAnimacijePoena(int i)
{
animiranjePoena = true;
animiranjeZvezdicaPoen = true;
animacijaUTokuPoeni[i] = true;
timeOfAnimationPoeni[i] = 0.0f;

prikazPoena[i].transform.localScale = new Vector3((vrednostZumiranja), (vrednostZumiranja), 1.0f);
prikazPoena[i].SetActive(true);

animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.0f;
// The delay before the next star is a minimum pause plus a random 0 to 0.1 s.
timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
indexRednogBrojaZvezdice[i] = 0;
// Star size is a random 0.3 to 0.6 times the zoom. The star is placed up to 20 units left or right
// of the points display and up to 20 below it.
scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20.0f, 20.0f);
aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20.0f, 0.0f);
ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1.0f;
prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);
prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3((vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i]), (vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i]), 1.0f);

}

/// <summary>
/// Adds the points of every item still in phase 1, phase 2 or the points flight, since those points
/// would otherwise only be added when the flight ends. It must run before the Nasilno reset: once
/// that clears the flags, this adds nothing.
/// </summary>
public void DodeliNedodeljenePoene()
{
for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
{
if (animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i])
{
currentPlayerBrojPoena += brojPoenaPredmeta[i];
}

}
}

/// <summary>
/// Moves each active points display linearly from its start to (-647, 534) over
/// vremeAnimiranjaPoena[i] seconds. For example, a start at x 0 gives x = -323.5 halfway. On
/// arrival it hides the display, adds the item's points, updates the text and starts the score
/// pulse unless one is already running.
/// </summary>
public void AnimirajPoene()
{
for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
{

if (animacijaUTokuPoeni[i])
{
prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
}
else
{
prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
}
if (animacijaUTokuPoeni[i])
{
timeOfAnimationPoeni[i] += Time.deltaTime;
timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
{
timeOfAnimationPoeni[i] = 0.0f;
animacijaUTokuPoeni[i] = false;
prikazPoena[i].SetActive(false);
currentPlayerBrojPoena += brojPoenaPredmeta[i];
textScore.text = Convert.ToString(currentPlayerBrojPoena);
if (!animiranjeScore)
{
PostaviParametreZaPocetakAnimacijeScore();
}
}
else
{
float x1 = -647.0f;
float x2 = aktuelnaPozicijaXPoen[i];
float y1 = 534.0f;
float y2 = aktuelnaPozicijaYPoen[i];
float xTrenutno = x2 + (x1 - x2) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
float yTrenutno = y2 + (y1 - y2) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
prikazPoena[i].transform.localScale = new Vector3((vrednostZumiranja), (vrednostZumiranja), 1.0f);
prikazPoena[i].transform.localPosition = new Vector3((xTrenutno), (yTrenutno), 1.0f);

// At most one star is dropped per frame, at the display's current spot, once the random delay has
// passed. The index stops at 49, so an item spawns at most 50 stars (slot 0 plus 1..49), and later
// ones are skipped silently.
if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
{
timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, 0.1f) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
indexRednogBrojaZvezdice[i] += 1;
if (indexRednogBrojaZvezdice[i] <= 49)
{
scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = xTrenutno + UnityEngine.Random.Range(-20.0f, 20.0f);
aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = yTrenutno + UnityEngine.Random.Range(-20.0f, 0.0f);
ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1.0f;
prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);
prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3((vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]]), (vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]]), 1.0f);
}
}
}
}
}
// The flag stays true while any points display is still flying.
animiranjePoena = false;
for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
{
if (animacijaUTokuPoeni[i] == true)
{
animiranjePoena = true;
}
}
}

/// <summary>
/// Each of the 3000 star slots lives 2 s. Its alpha falls linearly as 1 - t/2 while it drifts down
/// 10 units per second. At t = 0.5 the alpha is 0.75 and the star sits 5 units below its spawn
/// point.
/// </summary>
public void AnimirajZvezdicePoena()
{
for (int i = 0; i < 3000; i++)
{
if (animacijaUTokuZvezdicaPoen[i])
{
timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
if (timeOfAnimationZvezdicaPoen[i] > 2.0f)
{
timeOfAnimationZvezdicaPoen[i] = 0.0f;
animacijaUTokuZvezdicaPoen[i] = false;
prikazZvezdicaPoen[i].SetActive(false);
ZVEZDICA_POEN_ALPHA[i] = 1.0f;
}
else
{
ZVEZDICA_POEN_ALPHA[i] = 1.0f - timeOfAnimationZvezdicaPoen[i] / 2.0f;
if (ZVEZDICA_POEN_ALPHA[i] < 0.0f)
{
ZVEZDICA_POEN_ALPHA[i] = 0.0f;
}
float xTrenutno = aktuelnaPozicijaXZvezdicaPoen[i];
float yTrenutno = aktuelnaPozicijaYZvezdicaPoen[i] - (10.0f * timeOfAnimationZvezdicaPoen[i]);

prikazZvezdicaPoen[i].transform.localPosition = new Vector3((xTrenutno), (yTrenutno), 1.0f);
prikazZvezdicaPoen[i].transform.localScale = new Vector3((vrednostZumiranja * scaleZvezdicaPoen[i]), (vrednostZumiranja * scaleZvezdicaPoen[i]), 1.0f);
prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);
}
}
}
animiranjeZvezdicaPoen = false;
for (int i = 0; i < 3000; i++)
{
if (animacijaUTokuZvezdicaPoen[i] == true)
{
animiranjeZvezdicaPoen = true;
}
}
}

/// <summary>
/// Stops every found-item, points, star and score animation at once: flags and timers are cleared,
/// displays hidden and scales put back to the zoom value. The score value itself is not changed
/// here, so any pending points must be added first by DodeliNedodeljenePoene.
/// </summary>
public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
{
animiranjeNadjenogPredmeta = false;
for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
{
animacija1UToku[i] = false;
animacija2UToku[i] = false;
timeOfAnimation1[i] = 0.0f;
timeOfAnimation2[i] = 0.0f;
predmeti[i].transform.localScale = new Vector3((vrednostZumiranja), (vrednostZumiranja), 1.0f);
}

animiranjePoena = false;
for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
{
animacijaUTokuPoeni[i] = false;
timeOfAnimationPoeni[i] = 0.0f;
// Point displays and stars are hidden here with their flags off. They stay wherever they were
// last placed.
prikazPoena[i].SetActive(false);
prikazPoena[i].transform.localScale = new Vector3((vrednostZumiranja), (vrednostZumiranja), 1.0f);
}
animiranjeZvezdicaPoen = false;
for (int i = 0; i < 3000; i++)
{
timeOfAnimationZvezdicaPoen[i] = 0.0f;
animacijaUTokuZvezdicaPoen[i] = false;
prikazZvezdicaPoen[i].SetActive(false);
prikazZvezdicaPoen[i].transform.localScale = new Vector3((vrednostZumiranja), (vrednostZumiranja), 1.0f);
}
// Star spawn counters per item restart at 0 so the next points flight reuses its block from slot
// 0.
for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
{
timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
indexRednogBrojaZvezdice[i] = 0;
}
animiranjeScore = false;
timeOfAnimationScore = 0.0f;
for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
{
animacijaUTokuPoeni[i] = false;
timeOfAnimationPoeni[i] = 0.0f;
// The font goes back to 40 directly, without waiting for AnimirajScore to end its pulse.
textScore.fontSize = 40;
}
}

public void PostaviParametreZaPocetakAnimacijeScore()
{
animiranjeScore = true;
timeOfAnimationScore = 0.0f;
}

/// <summary>
/// Pulses the score font for 0.5 s by a factor of 1 + 0.5*sin(3.14*t/0.5). The factor peaks at 1.5
/// at t = 0.25 and returns near 1 at the end. With a base size of 40 the peak is 60. Afterwards the
/// size is set to 40.
/// </summary>
public void AnimirajScore()
{
if (animiranjeScore)
{
timeOfAnimationScore += Time.deltaTime;

if (timeOfAnimationScore > 0.5f)
{
timeOfAnimationScore = 0.0f;
animiranjeScore = false;
textScore.fontSize = 40;
}
else
{
float procenat;
procenat = 1.0f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
textScore.fontSize = (int)(procenat * SCORE_VELICINA_FONTA);
}

}
}

/// <summary>
/// In relaxed mode it only shows the label and the clock never runs. In timed mode it counts down
/// only until LevelCompleted() is true.
/// </summary>
public void SmanjujVreme()
{
if (currentPlayerTimedRelaxedMode == 1)
{
textTime.text = "  RELAXED";
}
else
{
if (!LevelCompleted())
{
// The float keeps the fractions between frames, and the int copy truncates it for display and for
// the digit split.
currentPlayerFloatPreostaloVreme -= Time.deltaTime;
currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;
// The four digits come from splitting the whole remaining seconds, truncated by the cast, with
// these two constants as bases. The order is desetineMinuta jediniceMinuta : desetineSekundi jediniceSekundi.
int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;
int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;
int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;
textTime.text = "Time:   " + Convert.ToString(desetineMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(desetineSekundi) + Convert.ToString(jediniceSekundi);
}
}
}

/// <summary>
/// Picks one of two butterflies with an int from 0 to 99, compared against
/// MAX_BROJ_ZVEZDICA_PO_POENU. The first flies from x 1300 to -1300 and the blue one from -1300 to
/// 1300, both starting at y 0. Both counters are zeroed, so the pause until the next flight counts
/// from this start.
/// </summary>
public void PostaviPocetneVrednostiZaZanimacijuLeptir()
{
int rand = UnityEngine.Random.Range(0, 100);
zanimacijaUTokuLeptir = true;
timeOfAnimationZanimacijeLeptir = 0.0f;
protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
scaleLeptir = (SCALE_NORMAL_LEPTIR * vrednostZumiranja);
if (rand < MAX_BROJ_ZVEZDICA_PO_POENU)
{
redniBrojZanimacijeLeptir = 1;
protekloVremeNakonPromeneSmeraLeptira = 0.0f;
pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
pocetnaPozicijaYZanimacijeLeptir = 0.0f;
trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir;
trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir;
krajnjaPozicijaXZanimacijeLeptir = -pocetnaPozicijaXZanimacijeLeptir;
krajnjaPozicijaYZanimacijeLeptir = 0.0f;
zanimacijaLeptir.SetActive(true);
zanimacijaLeptir.transform.localPosition = new Vector3((trenutnaPozicijaXZanimacijeLeptir), (trenutnaPozicijaYZanimacijeLeptir), 0.0f);
zanimacijaLeptir.transform.localScale = new Vector3((scaleLeptir), (scaleLeptir), 1.0f);
}
// This branch leaves krajnjaPozicijaYZanimacijeLeptir as it was. The first 0.3 s segment then
// moves toward that value until the first new target is picked.
if (rand >= MAX_BROJ_ZVEZDICA_PO_POENU)
{
redniBrojZanimacijeLeptir = 2;
protekloVremeNakonPromeneSmeraLeptira = 0.0f;
pocetnaPozicijaXZanimacijeLeptir = -1300.0f;
pocetnaPozicijaYZanimacijeLeptir = 0.0f;
trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir;
trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir;
krajnjaPozicijaXZanimacijeLeptir = -pocetnaPozicijaXZanimacijeLeptir;
zanimacijaLeptirBlue.SetActive(true);
zanimacijaLeptirBlue.transform.localPosition = new Vector3((trenutnaPozicijaXZanimacijeLeptir), (trenutnaPozicijaYZanimacijeLeptir), 0.0f);
zanimacijaLeptirBlue.transform.localScale = new Vector3((scaleLeptir), (scaleLeptir), 1.0f);
}

}

/// <summary>
/// Adds frame time to the wait since the last flight and starts a new flight once it reaches
/// vremeNakonKogaSePojavljujeZanimacijaLeptir.
/// </summary>
public void PuniZanimacijuLeptir()
{
protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir)
{
PostaviPocetneVrednostiZaZanimacijuLeptir();
zanimacijaUTokuLeptir = true;
}
}

/// <summary>
/// Flies the active butterfly. X moves linearly over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR. Y
/// is re-aimed every 0.3 s to a new target -40 + Random(0, MAX_PROMENA_VISINE_LETA_LEPTIRA) away
/// from the current height and is eased toward it within that 0.3 s. For example, a range of 80
/// gives drifts from -40 to +40. The scale is recomputed each frame so zoom changes apply
/// mid-flight.
/// </summary>
public void AnimirajZanimacijuLeptir()
{
scaleLeptir = (SCALE_NORMAL_LEPTIR * vrednostZumiranja);
if (zanimacijaUTokuLeptir)
{
if (redniBrojZanimacijeLeptir == 1)
{
timeOfAnimationZanimacijeLeptir += Time.deltaTime;
protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
{
pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * UnityEngine.Random.Range(0.0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
protekloVremeNakonPromeneSmeraLeptira = 0.0f;
}

trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
zanimacijaLeptir.transform.localPosition = new Vector3((trenutnaPozicijaXZanimacijeLeptir), (trenutnaPozicijaYZanimacijeLeptir), 0.0f);
zanimacijaLeptir.transform.localScale = new Vector3((scaleLeptir), (scaleLeptir), 1.0f);
// The end check comes after positioning, so the last frame can place the butterfly slightly past
// its end x before it is hidden.
if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
{
zanimacijaUTokuLeptir = false;
timeOfAnimationZanimacijeLeptir = 0.0f;
zanimacijaLeptir.SetActive(false);
InicijalizujPromenljiveZaZanimacijuLeptir();
}
}
if (redniBrojZanimacijeLeptir == 2)
{
timeOfAnimationZanimacijeLeptir += Time.deltaTime;
protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
{
pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * UnityEngine.Random.Range(0.0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
protekloVremeNakonPromeneSmeraLeptira = 0.0f;
}
trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
zanimacijaLeptirBlue.transform.localPosition = new Vector3((trenutnaPozicijaXZanimacijeLeptir), (trenutnaPozicijaYZanimacijeLeptir), 0.0f);
zanimacijaLeptirBlue.transform.localScale = new Vector3((scaleLeptir), (scaleLeptir), 1.0f);
if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
{
zanimacijaUTokuLeptir = false;
timeOfAnimationZanimacijeLeptir = 0.0f;
zanimacijaLeptirBlue.SetActive(false);
InicijalizujPromenljiveZaZanimacijuLeptir();
}
}
}
}

/// <summary>
/// Ends any flight at once. The state is reinitialised first, so the positions and scale applied to
/// both hidden butterflies are those left in the fields after
/// InicijalizujPromenljiveZaZanimacijuLeptir.
/// </summary>
public void NasilnoOkoncajZanimacijuLeptir()
{
InicijalizujPromenljiveZaZanimacijuLeptir();
zanimacijaLeptir.SetActive(false);
zanimacijaLeptirBlue.SetActive(false);
zanimacijaLeptir.transform.localPosition = new Vector3((trenutnaPozicijaXZanimacijeLeptir), (trenutnaPozicijaYZanimacijeLeptir), 0.0f);
zanimacijaLeptirBlue.transform.localPosition = new Vector3((trenutnaPozicijaXZanimacijeLeptir), (trenutnaPozicijaYZanimacijeLeptir), 0.0f);
zanimacijaLeptir.transform.localScale = new Vector3((scaleLeptir), (scaleLeptir), 1.0f);
zanimacijaLeptirBlue.transform.localScale = new Vector3((scaleLeptir), (scaleLeptir), 1.0f);

}

/// <summary>
/// Fills the hint button as time passes. The button is hidden until the timer reaches
/// UKUPNO_VREME_PUNJENJA_HINT, and the timer is clamped there, so fillAmount stays within 0..1. For
/// example, a 60 s fill time gives fillAmount 0.25 after 15 s. Nothing here lowers the timer again.
/// </summary>
public void PuniHint()
{
trenutnoVremePunjenjaHint += Time.deltaTime;
if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
{
hintHint.SetActive(false);
}
else
{
hintHint.SetActive(true);
}

if (trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT)
{
trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
}
buttonZaHint.image.fillAmount = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;

}

}
