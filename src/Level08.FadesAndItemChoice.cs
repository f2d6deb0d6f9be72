/*
 * Drives the visual transitions of a hidden-object level and decides which items the player must
 * find. The fade methods are meant to be called once per frame: each adds Time.deltaTime to the
 * shared timeOfAnimationFadeIn, derives a brightness R that doubles as alpha, paints the scene,
 * buttons, items, hint stars and texts with it, and returns true once its duration has passed.
 * Item selection fills the per-item sought and found flag arrays, writes the names into the text
 * slots and builds nizIndexaDaLiSeTraziDatiPredmet, which maps each name slot back to its item
 * index. The fades and MouseOver read those arrays, so selection must run before them. None of
 * these methods resets timeOfAnimationFadeIn or timeZaIspisImenaPredmeta, so each phase starts
 * from whatever value those fields already hold.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level08 : MonoBehaviour {

  /// <summary>
  /// Makes every level element fully transparent black, which is the starting state the fade-ins
  /// brighten from. prikazPoena, prikazZvezdicaPoen and both butterfly animations are not touched
  /// here, so they keep their current colors.
  /// </summary>
  public void LevelZatamni() 
{
    // pozadina, krugovi za trazeni predmet i objekti

    pozadina.GetComponent<Renderer>().material.color = new Color(0,0,0,0);

    podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
    hintHint.GetComponent<Renderer>().material.color = new Color(0,0,0,0);

    podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0,0,0,0);

    zoomIn.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
    backToMainMenu.GetComponent<Renderer>().material.color = new Color(0,0,0,0);

    score.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
    time.GetComponent<Renderer>().material.color = new Color(0,0,0,0);

    // Re-fetches the hint picture's UI Images on every call, so images added or removed under
    // slikaZaHint are still picked up.
    images = slikaZaHint.GetComponentsInChildren<Image>();
    foreach (Image im in images) 
        im.color = new Color(0,0,0,0);

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
        predmeti[i].GetComponent<Renderer>().material.color = new Color(0,0,0,0);

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
        krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0,0,0,0);

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
        ispisPredmeta[i].color = new Color(0,0,0,0);

    // The hint stars are a fixed set of eight, independent of the item constants; zvezdicaZaHint
    // and alphaZvezdiceZaHint must hold at least eight entries.
    for (int i = 0; i < 8; i++) 
        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0,0,0,0);

    // textScore, textTime
    textScore.color = new Color(0,0,0,0);
    textTime.color = new Color(0,0,0,0);
}


 /// <summary>
 /// One frame of a linear fade from pocetnaVrednost to krajnjaVrednost over 0.25 seconds, applied
 /// to every element including the item names. It returns false while the fade is running and true
 /// on the first frame after 0.25 seconds have accumulated.
 /// </summary>
 public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost) 
{
    bool cheatOnLoc = cheatOn;
    bool end = false;
    float R,A;
    float pocVred = pocetnaVrednost;
    float krajVred = krajnjaVrednost;

    // The timer lives in a field so it carries over between frames; this method only adds to it.
    timeOfAnimationFadeIn += Time.deltaTime;

    // Linear interpolation clamped only from above. For example, going from 0 to 1 with 0.1 s
    // accumulated gives R = 0 + 1 * 0.1 / 0.25 = 0.4. Past 0.25 s R overshoots krajVred unless the
    // clamp at 1 catches it, so an end value below 1 is not held.
    R = pocVred + (krajVred - pocVred) * timeOfAnimationFadeIn / 0.25f;
    if (R > 1.0f)
        R = 1.0f;

    A = R;   // neka alpha ide sa R

    // The check uses strict greater-than, so the frame at exactly 0.25 s still reports false.
    if (timeOfAnimationFadeIn > 0.25f)
        end = true;

    // pozadina, krugovi za trazeni predmet i objekti

    pozadina.GetComponent<Renderer>().material.color = new Color(R, R, R, A);

    podlogaZaHint.GetComponent<Renderer>().material.color = new Color(R,R,R,A);
    hintHint.GetComponent<Renderer>().material.color = new Color(R,R,R,A);

    podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(R,R,R,A);

    zoomIn.GetComponent<Renderer>().material.color = new Color(R,R,R,A);
    backToMainMenu.GetComponent<Renderer>().material.color = new Color(R,R,R,A);

    score.GetComponent<Renderer>().material.color = new Color(R,R,R,A);
    time.GetComponent<Renderer>().material.color = new Color(R,R,R,A);

    // predmeti i krugovi za varanje
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
    {
        predmeti[i].GetComponent<Renderer>().material.color = new Color(R, R, R, A);
        krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(R, R, R, A);
    }

    images = slikaZaHint.GetComponentsInChildren<Image>();
    foreach (Image im in images) 
        im.color = new Color(R,R,R,A);

    // Score and time texts stay pure white and only their alpha fades, unlike the sprites, which
    // are darkened through R as well.
    textScore.color = new Color(1.0f, 1.0f, 1.0f, A);
    textTime.color = new Color(1.0f, 1.0f, 1.0f, A);

    // ispisi poena za svaki predmet se bojanje bez animiranja
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
    {
        prikazPoena[i].GetComponent<Renderer>().material.color = new Color(R, R, R, A);
    }

    // zvezdice za hint
    for (int i = 0; i < 8; i++) 
    {
        // Each star's own alpha factor scales the fade, so a star whose factor is 0 stays
        // invisible however far the fade has gone.
        float alphaZvezdice = A;
        alphaZvezdice = alphaZvezdice * alphaZvezdiceZaHint[i];

        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(R, R, R, alphaZvezdice);
    }

    // ispisi predmeta koji se traze prikaz se samo bojanje, bez animiranja
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
    {
        // Name slot i shows the item nizIndexaDaLiSeTraziDatiPredmet[i], so the found flag is
        // looked up through that mapping rather than by slot.
        if (cheatOnLoc)
        {
            // With cheatOn, found items stay visible in red and unfound ones in white; both keep
            // only their horizontal scale factor.
            if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
            {
                ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, A);
                ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
            }
            else
            {
                ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, A);
                ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1); ;
            }
        }
        else
        {
             // Without cheatOn, a found item's name is forced fully transparent regardless of the
             // fade, so it never reappears.
             if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
            {
                ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
            }
            else
            {
                ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, A);
                ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);;
            }
        }
    }

    // Both butterfly animations follow the same brightness so they fade together with the scene.
    zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(R, R, R, A);
    zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(R, R, R, A);

    return end;
}


// 1 FAZA ANIMIRANJA: STARTER LEVEL
public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
{
    // Prepares a level start. With uzetiSnimljenePodatke the player's saved progress is loaded;
    // otherwise score, stars and remaining time are reset and a fresh set of sought items is
    // chosen, randomly or, with cheatOn, as a fixed block chosen by cheatOnSwitch. Both paths then
    // fill the name slots, the slot-to-item mapping, the time and score texts, and reset every
    // item's scale and rotation.
    bool cheatOnLoc = cheatOn;
    int cheatOnSwitchLoc = cheatOnSwitch;

    // The timed/relaxed mode is loaded on every path, because the time text below depends on it.
    UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

    if (uzetiSnimljenePodatke)
    {
        UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
    }
    else
    {
        if (cheatOnLoc == false )
        {
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

            // Counts how many distinct items have been picked so far and is also the next free
            // slot in odabraniPredmetiKojiSeTraze.
            int redniBrojPredmetaKojiSeTrazi = 0;

            // Filled with -100 as an empty marker; Random.Range with int arguments returns 0 up to
            // UKUPAN_BROJ_PREDMETA - 1, so the marker can never equal a real pick.
            int[] odabraniPredmetiKojiSeTraze = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
               odabraniPredmetiKojiSeTraze[i] = -100;

            // Rejection sampling: a draw that is already in the list is discarded and the loop
            // tries again. It ends only if UKUPAN_BROJ_PREDMETA is at least
            // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; otherwise it never stops.
            while (redniBrojPredmetaKojiSeTrazi < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
            {
                int predmet = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);

                bool predmetNijeVecNaListi = true;
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                {
                    if (odabraniPredmetiKojiSeTraze[i] == predmet)
                    {
                        predmetNijeVecNaListi = false;
                    }
                }

                // Add a clause to ensure no duplicate conditions...
                if (predmetNijeVecNaListi) // If we've not picked this int before,
                {
                    odabraniPredmetiKojiSeTraze[redniBrojPredmetaKojiSeTrazi] = predmet;
                    redniBrojPredmetaKojiSeTrazi++;
                }
            }

            // Converts the picked indices into per-item flags and clears every found flag. The
            // pick order is lost here; slots are later filled in ascending item index.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;

                for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
                {
                    if (i == odabraniPredmetiKojiSeTraze[j])
                        currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
                }
           }
        }
        else // cheatOnLoc
        {
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
            }

            // Marks a contiguous block of items as sought. For example, with 10 sought items and
            // cheatOnSwitch 2, items 20 to 29 are flagged. The block must lie inside the item
            // arrays, so (cheatOnSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE may not exceed
            // UKUPAN_BROJ_PREDMETA.
            for (int i = cheatOnSwitchLoc * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchLoc + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
            }
        }
       
   }

    // ispisi predmeta koji se traze
    int brojacIspisa = 0;
    // Walks the items in ascending index order, so slot 0 gets the lowest flagged item. There must
    // be no more flagged items than name slots, or ispisPredmeta and the coordinate tables are
    // indexed out of range.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
        if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
        {
            ispisPredmeta[brojacIspisa].text = imenaSvihPredmeta[i];
            ispisPredmeta[brojacIspisa].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacIspisa], TEXT_PREDMETA_KOORDINATA_Y[brojacIspisa], 0f);
            ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacIspisa], 1, 1);

            brojacIspisa++;
        }
    }

    // odrediti niz indexaDaLiSeTraziDatiPredmet = tako da mi pokazuje koji predmeti se trazi
    brojacIspisa = 0;
    // Uses the same ascending walk as the loop above, so nizIndexaDaLiSeTraziDatiPredmet[k] is the
    // item whose name sits in slot k.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
        if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
        {
            nizIndexaDaLiSeTraziDatiPredmet[brojacIspisa] = i;
            brojacIspisa++;
        }
    }

    // score i time
    if (currentPlayerTimedRelaxedMode == (int)TIMED_RELAXED_9.RELAXED_MODE)
    {
        textTime.text = "  RELAXED";
    }
    else
    {
        // The remaining time is split by UKUPAN_BROJ_PREDMETA into a quotient and a remainder,
        // each of which is then split into two digits by UKUPAN_BROJ_REDOVA_U_MENIJU and printed
        // as "Time:  ab:cd".
        int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
        int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;

        int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;

        int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

        textTime.text = "" + "" + "Time: " + "" + "  " + Convert.ToString(desetineMinuta) +
            Convert.ToString(jediniceMinuta) + ":" +
            Convert.ToString(desetineSekundi) + Convert.ToString(jediniceSekundi);
    }

    textScore.text = Convert.ToString(currentPlayerBrojPoena);

    // podesavanje scale-a na scenariju
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
    {
        // Restores the current zoom factor uniformly on x and y and clears any rotation left on
        // the items.
        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        predmeti[i].transform.localEulerAngles = new Vector3(0,0,0);
    }
}

 /// <summary>
 /// Restarts the level directly in the cheat selection, with no random pick and no saved data. It
 /// also hides all point and star-point displays, makes the names opaque at once and re-enables
 /// items and cheat circles, so the level is playable without a fade-in.
 /// </summary>
 public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch )
 {
    int cheatOnSwitchLoc = cheatOnSwitch;

    UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

    // Font sizes are forced back to 40 here, which the other start path does not do.
    textScore.fontSize = 40;
    textTime.fontSize = 40;

    // brisi prikaz poena i zvezdica
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
    {
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        prikazPoena[i].SetActive(false);
    }
    // The pool of star-point displays has a fixed size of 3000; prikazZvezdicaPoen must hold at
    // least that many objects.
    for (int i = 0; i < 3000; i++) 
    {
        prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        prikazZvezdicaPoen[i].SetActive(false);
    }

    // Score, stars and time are reset before the texts below are built, so they show zero points
    // and the full time.
    currentPlayerBrojPoena = 0;
    currentPlayerOsvojenBrojZvezdica = 0;
    brojZvezdica = 0;
    currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
    currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
        currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
        currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
    }
    // Same contiguous block rule as the cheat branch of the other start method: items
    // cheatOnSwitch * N through (cheatOnSwitch + 1) * N - 1 are flagged, where N is
    // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
    for (int i = cheatOnSwitchLoc * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchLoc + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
    {
        currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
    }

    // ispisi predmeta koji se traze
    int brojacIspisa = 0;
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
        if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
        {
            ispisPredmeta[brojacIspisa].text = imenaSvihPredmeta[i];
            ispisPredmeta[brojacIspisa].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacIspisa], TEXT_PREDMETA_KOORDINATA_Y[brojacIspisa], 0f);
            ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacIspisa], 1, 1);
            // Names are set to opaque white right away, because this path runs no name fade-in.
            ispisPredmeta[brojacIspisa].color = new Color(1.0f,1.0f,1.0f,1.0f);

            brojacIspisa++;
        }
    }

    // odrediti niz indexaDaLiSeTraziDatiPredmet tako da mi pokazuje koji predmeti se trazi
    brojacIspisa = 0;
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
        if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
        {
            nizIndexaDaLiSeTraziDatiPredmet[brojacIspisa] = i;
            brojacIspisa++;
        }
    }

    // score i time
    if (currentPlayerTimedRelaxedMode == (int)TIMED_RELAXED_9.RELAXED_MODE)
    {
        textTime.text = "  RELAXED";
    }
    else
    {
        int minuti = currentPlayerPreostaloVreme / UKUPAN_BROJ_PREDMETA;
        int sekunde = currentPlayerPreostaloVreme % UKUPAN_BROJ_PREDMETA;

        int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;

        int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
        int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

        textTime.text = "" + "" + "Time: " + "" + "  " + Convert.ToString(desetineMinuta) +
            Convert.ToString(jediniceMinuta) + ":" +
            Convert.ToString(desetineSekundi) + Convert.ToString(jediniceSekundi);
    }

    textScore.text = Convert.ToString(currentPlayerBrojPoena);

    // podesavanje scale-a na scenariju
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
    {
        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);

        // Every found flag was cleared above, so this branch activates every item on this path.
        if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
        {
            predmeti[i].SetActive(true);
        }
        else
        {
            predmeti[i].SetActive(false);
        }
    }
    // A cheat circle is shown only for an item that is sought and not yet found; all other circles
    // are deactivated.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
    {
        if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0 )
        {
            krugZaVaranje[i].SetActive(true);
        }
        else
        {
           krugZaVaranje[i].SetActive(false);
        }
    }

 }


   /// <summary>
   /// The same 0.25 second fade-in from 0 to 1 as LevelFadeInAll with fixed end points, but the
   /// item names are left alone so they can appear in their own phase afterwards. For example, at
   /// 0.125 s accumulated R = 0.125 / 0.25 = 0.5.
   /// </summary>
   public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
 {
    bool end = false;

    timeOfAnimationFadeIn += Time.deltaTime;

    float R = timeOfAnimationFadeIn / 0.25f;
    if (R > 1.0f)
        R = 1.0f;

    float A = R;   // neka alpha ide sa R

    if (timeOfAnimationFadeIn > 0.25f)
      end = true;

    // pozadina, krugovi za trazeni predmet i objekti

    pozadina.GetComponent<Renderer>().material.color = new Color(R, R, R, A);

    podlogaZaHint.GetComponent<Renderer>().material.color = new Color(R, R, R, A);
    hintHint.GetComponent<Renderer>().material.color = new Color(R, R, R, A);

    podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(R, R, R, A);

    zoomIn.GetComponent<Renderer>().material.color = new Color(R, R, R, A);
    backToMainMenu.GetComponent<Renderer>().material.color = new Color(R, R, R, A);

    score.GetComponent<Renderer>().material.color = new Color(R, R, R, A);
    time.GetComponent<Renderer>().material.color = new Color(R, R, R, A);

    // predmeti i krugovi za varanje
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
    {
        predmeti[i].GetComponent<Renderer>().material.color = new Color(R, R, R, A);
        krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(R, R, R, A);
    }

    images = slikaZaHint.GetComponentsInChildren<Image>();
    foreach (Image im in images) 
        im.color = new Color(R,R,R,A);

    textScore.color = new Color(1.0f, 1.0f, 1.0f, A);
    textTime.color = new Color(1.0f, 1.0f, 1.0f, A);

    // ispisi poena za svaki predmet se bojanje bez animiranja
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
    {
        prikazPoena[i].GetComponent<Renderer>().material.color = new Color(R, R, R, A);
    }

    // zvezdice za hint
    for (int i = 0; i < 8; i++) 
    {
        float alphaZvezdice = A;
        alphaZvezdice = alphaZvezdice * alphaZvezdiceZaHint[i];

        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(R, R, R, alphaZvezdice);
    }

    // da ne bi izgubio animaciju leptirova na glavnoj sceni
    zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(R, R, R, A);
    zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(R, R, R, A);
    return end;
 }



// 2 FAZA ANIMIRANJA: FADE IN IMENA PREDMETA KOJI SE TRAZE
  public bool LevelFadeInImenaPredmeta(bool cheatOn)
 {
    // Fades the item names in one after another: slot i starts KASNJENJE_ISPISA_SLEDECEG_PREDMETA
    // * i seconds after the phase begins. Each name also grows and then settles back to scale 1.
    // The phase reports completion after a fixed 1.8000001 s regardless of the delays.
    bool cheatOnLoc = cheatOn;
    bool end = false;
      float[] R = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
      float[] A = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
    float[] skalaImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

    timeOfAnimationFadeIn += Time.deltaTime;

    // tajmeri za ispis imena predmeta, svaki krece sa kasnjenjem
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
    {
        // The per-slot timer only starts counting once the shared timer passes this slot's delay,
        // so later slots begin their scale animation later.
        if ((timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) >= 0)// ovde 0 znaci odmah odkad je FADE in krenuo
        {
            timeZaIspisImenaPredmeta[i] += Time.deltaTime;
        }
    }

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
    {
        // Alpha ramp for slot i, shifted by its delay and clamped to 0..1. Before its delay the
        // value is negative and is clamped to 0, so the name is still invisible.
        R[i] = (timeOfAnimationFadeIn - i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
        if (R[i] < 0 )
            R[i] = 0.0f;
        if (R[i] > 1.0f)
            R[i] = 1.0f;

        A[i] = R[i];// neka alpha ide sa R
    }

    // The end time does not depend on the delay or the slot count; if the last slot's delay plus
    // its fade time exceeds 1.8 s, that name is cut off before reaching full alpha.
    if (timeOfAnimationFadeIn > 1.8000001f)
        end = true;

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
    {
        skalaImenaPredmeta[i] = 1.0f;
    }
    // na pocetku imamo skaliranje
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
    {
        // Growth phase: starting at 0.8 when the slot timer is 0, the scale rises linearly for the
        // first 0.72 s of that slot's timer.
        if (timeZaIspisImenaPredmeta[i] < 0.72f)
        {
            // Shrink phase: starting from UVECANJE_ZVEZDICE123 the scale falls by 0.1 per 0.4 s,
            // scaled by UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, and is floored at 1 below.
            skalaImenaPredmeta[i] = (0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);
        }
        else
        {
            // imamo smanjivanje do 1
            skalaImenaPredmeta[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
        
            if (skalaImenaPredmeta[i] < 1.0f)
                skalaImenaPredmeta[i] = 1.0f;
        }
    }

    // da ne bi imalo nikakvih prekida ili odskoka od 1.0f sa endom
    if (end) 
    {
        // On the final frame every name is snapped to scale 1, so none is left mid-animation.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            skalaImenaPredmeta[i] = 1.0f;
        }
    }

    // podesavanje alphe i scale-a imena pri pojavljivanju
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
    {
        // The animated scale multiplies both axes, with scaleIspisaPredmeta applied on x only.
        // Found names follow the same red/transparent rules as LevelFadeInAll.
        if (cheatOnLoc)
        {
            if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
            {
                ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, A[i]);
                ispisPredmeta[i].transform.localScale = new Vector3(skalaImenaPredmeta[i] * scaleIspisaPredmeta[i], skalaImenaPredmeta[i], 1);
            }
            else
            {
                ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, A[i]);
                ispisPredmeta[i].transform.localScale = new Vector3(skalaImenaPredmeta[i] * scaleIspisaPredmeta[i], skalaImenaPredmeta[i], 1); ;
            }
        }
        else
        {
             if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
            {
                ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                ispisPredmeta[i].transform.localScale = new Vector3(skalaImenaPredmeta[i] * scaleIspisaPredmeta[i], skalaImenaPredmeta[i], 1);
            }
            else
            {
                ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, A[i]);
                ispisPredmeta[i].transform.localScale = new Vector3(skalaImenaPredmeta[i] * scaleIspisaPredmeta[i], skalaImenaPredmeta[i], 1); ;
            }
        }
    }
    return end;
 }



 // FADE OUT
 public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
 {
     // Reverse of LevelFadeInAll: brightness falls linearly from the start to the end value over
     // 0.25 s and is held at the end value, and never below 0. For example, from 1 to 0.3 at 0.125
     // s: R = 1 - 0.7 * 0.5 = 0.65.
     bool cheatOnLoc = cheatOn;
    bool end = false;
    float R,A;
    float pocVred = pocetnaVrednostZatamnjenja;
    float krajVred = krajnjaVrednostZatamnjenja;

    timeOfAnimationFadeIn += Time.deltaTime;

    R = pocVred - (pocVred - krajVred) * timeOfAnimationFadeIn / 0.25f;
    if (R < krajVred)
        R = krajVred;
    if (R < 0.0f)
        R = 0.0f;

    A = R;   // neka alpha ide sa R

    if (timeOfAnimationFadeIn > 0.25f)
      end = true;

    // pozadina, krugovi za trazeni predmet i objekti

    pozadina.GetComponent<Renderer>().material.color = new Color(R, R, R, A);

    podlogaZaHint.GetComponent<Renderer>().material.color = new Color(R,R,R,A);
    hintHint.GetComponent<Renderer>().material.color = new Color(R,R,R,A);

    podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(R,R,R,A);

    zoomIn.GetComponent<Renderer>().material.color = new Color(R,R,R,A);
    backToMainMenu.GetComponent<Renderer>().material.color = new Color(R,R,R,A);

    score.GetComponent<Renderer>().material.color = new Color(R,R,R,A);
    time.GetComponent<Renderer>().material.color = new Color(R,R,R,A);

    // predmeti i krugovi za varanje
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
        predmeti[i].GetComponent<Renderer>().material.color = new Color(R, R, R, A);

        // Cheat circles are recolored only when cheating is on and the item is still sought and
        // unfound; other circles keep whatever color they had.
        if ( (cheatOnLoc) &&
            (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) )
        {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(R, R, R, A);
        }

    }

    images = slikaZaHint.GetComponentsInChildren<Image>();
    foreach (Image im in images) 
        im.color = new Color(R,R,R,A);

    // zvezdice za hint
    for (int i = 0; i < 8; i++) 
    {
        // This first pass is overwritten by the second hint-star loop below, so the final star
        // alpha is A times each star's own factor.
        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(R, R, R, A);
    }

    // ispisi predmeta koji se traze prikaz se samo bojanje, bez animiranja
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
    {
        if (cheatOnLoc)
        {
            if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
            {
                ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, A);
               }
            else
            {
                ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, A);
            }
        }
        else
        {
             if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
            {
                ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
            }
            else
            {
                ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, A);
             }
        }
    }

    textScore.color = new Color(1.0f, 1.0f, 1.0f, A);
    textTime.color = new Color(1.0f, 1.0f, 1.0f, A);

    // ispisi poena za svaki predmet se bojanje bez animiranja
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
        // Unlike the fade-ins, the fade-out also covers the point displays, so everything shown
        // during play darkens together.
        prikazPoena[i].GetComponent<Renderer>().material.color = new Color(R, R, R, A);
    }

    for (int i = 0; i < 3000; i++)
    {
        // Each star-point display keeps its own alpha proportion from ZVEZDICA_POEN_ALPHA while
        // the whole set fades.
        prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(R, R, R, A * ZVEZDICA_POEN_ALPHA[i]);
    }

    // zvezdice za hint
    for (int i = 0; i < 8; i++) 
    {
        float alphaZvezdice = A;
        alphaZvezdice = alphaZvezdice * alphaZvezdiceZaHint[i];

        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(R, R, R, alphaZvezdice);
    }

    // da ne bi izgubio animaciju leptirova na glavnoj sceni
    zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(R, R, R, A);
    zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(R, R, R, A);

    return end;
 }

 /// <summary>
 /// Reports whether the object under the cursor is interactive, and swaps button sprites to show
 /// hover. In mustraBackToMainMenu and mustraHint, index 0 is the normal sprite and 1 the hover
 /// sprite. mustraZoomIn holds two such pairs, selected by the zoom state.
 /// </summary>
 public bool MouseOver(GameObject objekatPodKursorom) 
 {
    // With zoom on, the zoom button uses sprites 2 and 3 instead of 0 and 1.
    int pomeraj = 0;
    if (zumiranjeUkljuceno)
        pomeraj = 2;

        bool over = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // An item counts as hoverable only while it is sought and not yet found; items that
            // are found or not sought return false.
            if (predmeti[i] == objekatPodKursorom && 
              currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                over = true;
            }
        }

        // Hovering one button puts the other buttons back to their normal sprites. When the cursor
        // is over none of them, no sprite is reset here.
        if (backToMainMenu == objekatPodKursorom)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent <SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;
            over = true;
        }
        if (zoomIn == objekatPodKursorom)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[1 + pomeraj].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            over = true;
        }
        // The hint button reacts only when DaLiPostojiHintUProstoriji returns true. Its hover
        // sprite appears, and true is returned, only once the charge time has reached
        // UKUPNO_VREME_PUNJENJA_HINT. Before that the other buttons are still reset, but the
        // result stays false.
        if (hintHint == objekatPodKursorom && DaLiPostojiHintUProstoriji())
        {
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                over = true;
            }
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pomeraj].GetComponent<SpriteRenderer>().sprite;
        }

        return over;
 }
}  
