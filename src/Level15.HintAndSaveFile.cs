/*
 * Drives an eight-star hint animation toward a randomly chosen item that is sought but not yet
 * found, and reads and rewrites the active player's fixed-layout save text.
 * PostaviPocenteVrednostiZaHint picks the target and resets per-star clocks and flags.
 * AnimirajHint then moves each star through three phases by Time.deltaTime on every call while
 * hintUToku is set, and NasilnoOkoncajHint stops it at once. The save methods open Player<n>.text
 * under Application.persistentDataPath using activePlayerIndex, which ProslediIndexAktivnogIgraca
 * sets, so that call must come first. The file is addressed by fixed character offsets holding
 * single ASCII digits, decoded as char - 48 (for '7', 55 - 48 = 7).
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.IO;

public partial class Level15 : MonoBehaviour
{
  /// <summary>
  /// Moves every star through three phases: fly in from the start point, circle the target, then
  /// keep circling while fading. Each star has its own clock per phase. On leaving a phase it hands
  /// the time past the boundary to the next clock, so timing stays continuous across frames.
  /// </summary>
  public void AnimirajHint()
	{
    if (hintUToku)
    {
      timeOfAnimationHintTotal += Time.deltaTime;

      // The target is re-read from the item's current position on each call, so the stars follow
      // the item if it moves. redniBrojPredmetaNaKojiPokazujeHint must be a valid index whenever
      // hintUToku is set.
      krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
      krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];

      for (int i = 0; i < 8; i++)
      {
        if (animacija1HintUToku[i])
        {
          // Star i waits i * KASNJENJE_ZVEZDICE seconds before it appears, which staggers the
          // eight stars along the same path.
          if (timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE)
          {
            // Progress u = (t - delay) / 2 runs from 0 to 1 over two seconds, moving the star
            // linearly from the start point to the target, with Y ending 50 units below it. The
            // wobble sin(3πu) is 0 at u = 0 and u = 1, so the star starts and lands on the
            // straight line. At u = 0.5 it equals -1, pushing the star 50 * vrednostZumiranja
            // units down and to the left.
            trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2)
              + vrednostZumiranja * 50F * Mathf.Sin(6f * Mathf.PI * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2);
            trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2)
              + vrednostZumiranja * 50F * Mathf.Sin(6f * Mathf.PI * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2);
            // Alpha pulses: the base alpha is scaled by SCALE_NORMAL_LEPTIR plus |0.3 cos(5t +
            // delay)|.
            float alpha = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] +
              i * KASNJENJE_ZVEZDICE)));

            zvezdicaZaHint[i].SetActive(true);
            zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],
            trenutnaPozicijaYZvezdiceZaHint[i], 0f);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i],
              vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
            // Rotation uses the shared total clock, so all stars spin in step whatever phase each
            // one is in.
            zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f,
                alpha);
          }

          timeOfAnimationHint1[i] += Time.deltaTime;

          // After two seconds of flight the star switches to phase 2, and the overshoot seeds
          // timeOfAnimationHint2. Example: with a delay of 0.2 and t = 2.23, phase 2 starts at
          // 0.03.
          if (timeOfAnimationHint1[i] > 2 + i * KASNJENJE_ZVEZDICE)
          {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = true;
            timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2f - i * KASNJENJE_ZVEZDICE;
            timeOfAnimationHint1[i] = 0f;
          }

          if (timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2 + i * KASNJENJE_ZVEZDICE)
          {
            animacija1HintUToku[i] = true;
          }

        }
        else if (animacija2HintUToku[i])
        {
          // Phase 2 puts the star on a circle of radius 50 * vrednostZumiranja around the target,
          // at angle 2t / VREME_OKRETANJA_ZVEZDICE_HINT2. At t = 0 it sits directly below the
          // target (sin 0 = 0, cos 0 = 1).
          trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50F * Mathf.Sin(2 * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
          trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50F * Mathf.Cos(2 * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
          float alpha = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] +
            i * KASNJENJE_ZVEZDICE)));

          zvezdicaZaHint[i].SetActive(true);
          zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],
            trenutnaPozicijaYZvezdiceZaHint[i], 0f);
          zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i],
            vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
          zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
          zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 
            alpha);

          timeOfAnimationHint2[i] += Time.deltaTime;

          // After five seconds of circling the star enters phase 3. Its clock is handed over
          // without a reset, so phase 3 counts on from about 5 and the fade below starts near the
          // base alpha.
          if (timeOfAnimationHint2[i] > 5f) // ovi periodi se iskljucivo odnose na zvezdicu 0 jer je cela animacija sinhronizovana
          {
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = true;
            timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
            timeOfAnimationHint2[i] = 0f;
          }
        }
        else if (animacija3HintUToku[i])
        {
          // Same circle as phase 2, continuing from the same angle because the clock was carried
          // over.
          trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50F * Mathf.Sin(2 * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
          trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50F * Mathf.Cos(2 * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
          // Each star fades by its own clock. Alpha reaches
          // 0 once that clock reaches 5 + 2 * alphaZvezdiceZaHint. For example, a base alpha of 1
          // gives 0 at 7 s.
          float alpha = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5) / 2;
          if (alpha <= 0)
            alpha = 0;

          zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],
            trenutnaPozicijaYZvezdiceZaHint[i], 0f);
          zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i],
            vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
          zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
          zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 
            alpha);

          timeOfAnimationHint3[i] += Time.deltaTime;

          // At seven seconds on the phase-3 clock the star is hidden. Only star 7 finishing clears
          // hintUToku, so the hint keeps running until that star is done.
          if (timeOfAnimationHint3[i] >= 7f) // a ovi periodi odnose na zvezdice od 0 do 7
          {
            zvezdicaZaHint[i].SetActive(false);
            if (i == 7)
              hintUToku = false;
            animacija3HintUToku[i] = false;
          }
        }
      }

    } // if (hintUToku)
	}

  /// <summary>
  /// Returns true when at least one item is marked sought (1) and not found (0). If nothing is
  /// sought at all it returns false. It uses the same test as LevelCompleted, so the two always
  /// give opposite answers.
  /// </summary>
  public bool DaLiPostojiHintUProstoriji()
  {
    bool da = false;

    int brojac = 0;
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
      {
        brojac++;
      }
    }
    if (brojac > 0) da = true;

    return da;
  }

  /// <summary>
  /// Sets up a new hint when some item is still to be found, and otherwise only clears flags and
  /// clocks. It leaves hintUToku as it is.
  /// </summary>
  public void PostaviPocenteVrednostiZaHint()
  {

    if (DaLiPostojiHintUProstoriji() == true)
    {

      // All eight stars begin in phase 1. The per-star delay in AnimirajHint, not these flags,
      // staggers them.
      for (int i = 0; i < 8; i++)
      {
        if (i == 0)
        {
          animacija1HintUToku[i] = true;
        }
        else
        {
          animacija1HintUToku[i] = true;
        }

        animacija2HintUToku[i] = false;
        animacija3HintUToku[i] = false;

      }

      // Every star starts from this point and flies toward the chosen item.
      pocetnaPozicijaXHint = -927f; // tacno izvan ekrana sa leve strane
      pocetnaPozicijaYHint = -512f; // tacno izvan ekrana sa dole strane

      int brojac = 0;
      int indeksUNizu = 0;
      // Collects the indices of items that are sought but unfound. The array holds
      // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE entries, so more such items than that would run past
      // its end.
      int[] indeksiNenadjenihPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
      for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
      {
        if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
        {
          indeksiNenadjenihPredmeta[indeksUNizu] = i;
          indeksUNizu++;
          brojac++;
        }
      }

      // Random.Range with int arguments excludes the upper bound, so with brojac = 3 the pick is
      // 0, 1 or 2. brojac is at least 1 here because DaLiPostojiHintUProstoriji returned true.
      int slucajniIndeks = UnityEngine.Random.Range(0, brojac);

      krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[indeksiNenadjenihPredmeta[slucajniIndeks]];
      krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[indeksiNenadjenihPredmeta[slucajniIndeks]];

      // Stored so AnimirajHint can re-read the target's position on every call.
      redniBrojPredmetaNaKojiPokazujeHint = indeksiNenadjenihPredmeta[slucajniIndeks];

      for (int i = 0; i < 8; i++)
      {
        trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
        trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
      }
      for (int i = 0; i < 8; i++)
      {
        timeOfAnimationHint1[i] = 0f;
        timeOfAnimationHint2[i] = 0f;
        timeOfAnimationHint3[i] = 0f;
      }
      timeOfAnimationHintTotal = 0f;

      trenutnoVremePunjenjaHint = 0f;

      zvezdicaZaHint[0].SetActive(true);
      for (int i = 0; i < 8; i++)
      {
        zvezdicaZaHint[i].SetActive(true);
        // Star 0 gets order 100 and star 7 gets 93, so where stars overlap, earlier stars are
        // drawn on top of later ones.
        zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
      }
    }
    else
    {
      // With no item left to point at, flags and clocks are cleared without touching the star
      // objects.
      for (int i = 0; i < 8; i++)
      {
        if (i == 0)
        {
          animacija1HintUToku[i] = false;
        }
        else
        {
          animacija1HintUToku[i] = false;
        }

        animacija2HintUToku[i] = false;
        animacija3HintUToku[i] = false;
      }

      for (int i = 0; i < 8; i++)
      {
        timeOfAnimationHint1[i] = 0f;
        timeOfAnimationHint2[i] = 0f;
        timeOfAnimationHint3[i] = 0f;
      }
      timeOfAnimationHintTotal = 0f;
    }
  }

  /// <summary>
  /// Stops the hint immediately. hintUToku is cleared first, so AnimirajHint does nothing even
  /// though the target index becomes -100. Every star is parked at the off-screen start point with
  /// its base alpha and deactivated, and all clocks are zeroed so the next setup starts clean.
  /// </summary>
  public void NasilnoOkoncajHint()
  {
    hintUToku = false;
    redniBrojPredmetaNaKojiPokazujeHint = -100;

    for (int i = 0; i < 8; i++)
    {
      animacija1HintUToku[i] = false;
      animacija2HintUToku[i] = false;
      animacija3HintUToku[i] = false;
    }

    pocetnaPozicijaXHint = -927f; // tacno izvan ekrana sa leve strane
    pocetnaPozicijaYHint = -512f; // tacno izvan ekrana sa dole strane

    for (int i = 0; i < 8; i++)
    {
      trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
      trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
      zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],
            trenutnaPozicijaYZvezdiceZaHint[i], 0f);
      zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceZaHint[i]);
      zvezdicaZaHint[i].SetActive(false);
    }
    for (int i = 0; i < 8; i++)
    {
      timeOfAnimationHint1[i] = 0f;
      timeOfAnimationHint2[i] = 0f;
      timeOfAnimationHint3[i] = 0f;
    }
    timeOfAnimationHintTotal = 0f;
  }

  /// <summary>
  /// True when no item is both sought and unfound. If nothing is sought at all, the level counts as
  /// completed.
  /// </summary>
  public bool LevelCompleted()
  {
    bool completed = true;

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
      {
        completed = false;
      }
    }

    return completed;
  }

  /// <summary>
  /// Rebuilds the save text from the current file. Spans it does not own are copied character by
  /// character, and digit fields are written in their places at the same offsets. With levelZavrsen
  /// == 1 it records a finished level: the stored level number, stars and per-level score change
  /// only if beaten, while the in-progress fields are reset. Any other value saves the in-progress
  /// state as it is. Every field must fit its digit count, or all later offsets shift.
  /// </summary>
  public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
  {
    int guardLevelZavrsen = levelZavrsen;

    //++++++++++++++++++ citam sta se nalazi u fajlu ++++++++++++++++++
    string readText;

    // Characters 0-1 are always written as "A2"; characters 2-19 are copied unchanged.
    string writeText = "A2";

    docpath = Application.persistentDataPath;
    readText = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

    for (int i = 2; i < 20; i++)
    {
      writeText = writeText + readText[i];
    }

    //++++++++++++++++++++++++++ ispisi: podaci o progresu igraca ++++++++++++
    int stotine, desetice, jedinice, deseticeHiljada, hiljade, stotineHiljada, milioni;
    int modAritmetickePromenljive;

    // Splits brojLevela into three digits: 15 gives 0, 1 and 5, written as "015".
    modAritmetickePromenljive = brojLevela;
    stotine = modAritmetickePromenljive / 100;
    modAritmetickePromenljive = modAritmetickePromenljive % 100;
    desetice = modAritmetickePromenljive / 10;
    modAritmetickePromenljive = modAritmetickePromenljive % 10;
    jedinice = modAritmetickePromenljive;

    int auxLevelNumber;
    // Offsets 20-22 hold a level number kept as a maximum. On completion it becomes brojLevela
    // unless the stored number is greater: stored "012" with level 15 becomes "015", while stored
    // "020" stays.
    if (guardLevelZavrsen == 1)
    {
      auxLevelNumber = 100 * (readText[20] - 48) + 10 * (readText[21] - 48) + (readText[22] - 48);
      if (auxLevelNumber > brojLevela)
      {
        writeText = writeText + readText[20];
        writeText = writeText + readText[21];
        writeText = writeText + readText[22];
      }
      else
      {
        writeText = writeText + System.Convert.ToString(stotine);
        writeText = writeText + System.Convert.ToString(desetice);
        writeText = writeText + System.Convert.ToString(jedinice);
      }
    }
    else
    {
      writeText = writeText + readText[20];
      writeText = writeText + readText[21];
      writeText = writeText + readText[22];
    }

    modAritmetickePromenljive = brojLevela;
    stotine = modAritmetickePromenljive / 100;
    modAritmetickePromenljive = modAritmetickePromenljive % 100;
    desetice = modAritmetickePromenljive / 10;
    modAritmetickePromenljive = modAritmetickePromenljive % 10;
    jedinice = modAritmetickePromenljive;

    // Offsets 23-25 get brojLevela while playing, and "000" on completion.
    if (guardLevelZavrsen == 1)
    {
      writeText = writeText + "0";
      writeText = writeText + "0";
      writeText = writeText + "0";
    }
    else
    {
      writeText = writeText + System.Convert.ToString(stotine);
      writeText = writeText + System.Convert.ToString(desetice);
      writeText = writeText + System.Convert.ToString(jedinice);
    }

    modAritmetickePromenljive = currentPlayerBrojPoena;
    milioni = modAritmetickePromenljive / 1000000;
    modAritmetickePromenljive = modAritmetickePromenljive % 1000000;
    stotineHiljada = modAritmetickePromenljive / 100000;
    modAritmetickePromenljive = modAritmetickePromenljive % 100000;
    deseticeHiljada = modAritmetickePromenljive / 10000;
    modAritmetickePromenljive = modAritmetickePromenljive % 10000;
    hiljade = modAritmetickePromenljive / 1000;
    modAritmetickePromenljive = modAritmetickePromenljive % 1000;
    stotine = modAritmetickePromenljive / 100;
    modAritmetickePromenljive = modAritmetickePromenljive % 100;
    desetice = modAritmetickePromenljive / 10;
    modAritmetickePromenljive = modAritmetickePromenljive % 10;
    jedinice = modAritmetickePromenljive;

    // Offsets 26-32 hold the in-progress score as seven digits, so scores up to 9,999,999 fit.
    // Completion writes zeros.
    if (guardLevelZavrsen == 1)
    {
      writeText = writeText + "0000000";
    }
    else
    {
      writeText = writeText + System.Convert.ToString(milioni);
      writeText = writeText + System.Convert.ToString(stotineHiljada);
      writeText = writeText + System.Convert.ToString(deseticeHiljada);
      writeText = writeText + System.Convert.ToString(hiljade);
      writeText = writeText + System.Convert.ToString(stotine);
      writeText = writeText + System.Convert.ToString(desetice);
      writeText = writeText + System.Convert.ToString(jedinice);
    }

    // Offsets 33-36 hold two two-digit groups: the first from the quotient and the second from the
    // remainder computed below. On completion the value is UKUPNO_VREME_IGRANJA_TIMED_MODE in
    // place of the current remaining time.
    if (guardLevelZavrsen == 1)
    {
      modAritmetickePromenljive = UKUPNO_VREME_IGRANJA_TIMED_MODE;
    }
    else
    {
      modAritmetickePromenljive = currentPlayerPreostaloVreme;
    }

    int sekunde = modAritmetickePromenljive % UKUPAN_BROJ_PREDMETA;
    modAritmetickePromenljive = modAritmetickePromenljive / UKUPAN_BROJ_PREDMETA;
    desetice = modAritmetickePromenljive / 10;
    modAritmetickePromenljive = modAritmetickePromenljive % 10;
    jedinice = modAritmetickePromenljive;

    writeText = writeText + System.Convert.ToString(desetice);
    writeText = writeText + System.Convert.ToString(jedinice);

    desetice = sekunde / 10;
    jedinice = sekunde % 10;

    writeText = writeText + System.Convert.ToString(desetice);
    writeText = writeText + System.Convert.ToString(jedinice);

    // upis u fajl pozicije toggle-a TIMED/RELAXED MODE
    writeText = writeText + System.Convert.ToString(currentPlayerTimedRelaxedMode);

    // prelazak na anonimna slova u fajlu
    writeText = writeText + readText[38];
    writeText = writeText + readText[39];
    writeText = writeText + readText[40];

    // Offsets 41-43 always get brojLevela, whether or not the level was completed; offsets 38-40
    // before them were copied.
    modAritmetickePromenljive = brojLevela;
    stotine = modAritmetickePromenljive / 100;
    modAritmetickePromenljive = modAritmetickePromenljive % 100;
    desetice = modAritmetickePromenljive / 10;
    modAritmetickePromenljive = modAritmetickePromenljive % 10;
    jedinice = modAritmetickePromenljive;

    writeText = writeText + System.Convert.ToString(stotine);
    writeText = writeText + System.Convert.ToString(desetice);
    writeText = writeText + System.Convert.ToString(jedinice);

    // prelazak na anonimna slova u fajlu
    for (int i = 44; i < 100; i++)
    {
      writeText = writeText + readText[i];
    }

    // upis u fajl informacija o tome da li se o svakom predmetu trazi ili ne u levelu koji je samo sto zavrsen
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      // From offset 100 each item has two digits, sought and then found. The copy resuming at 220
      // keeps later fields aligned only if this block ends there. On completion every pair becomes
      // "00".
      if (guardLevelZavrsen == 1)
      {
        writeText = writeText + "00";
      }
      else
      {
        writeText = writeText + System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
        writeText = writeText + System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
      }
    }

    // prelazak na anonimna slova u fajlu
    for (int i = 220; i < 300; i++)
    {
      writeText = writeText + readText[i];
    }

    // upis u fajl: svih 120 nivoa i broja zvezdica osvojenih na svakom od njih
    for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
    {
      // Offset 300 + i holds the stars for level i + 1. Only the finished level's digit can
      // change, and only upward: stored 2 with 3 earned writes 3, while stored 3 with 2 earned
      // keeps 3.
      if (i == brojLevela - 1)
      {
        if (guardLevelZavrsen == 1)
        {
          int auxNumOfStars;
          auxNumOfStars = readText[300 + i] - 48;
          if (currentPlayerOsvojenBrojZvezdica > auxNumOfStars)
          {
            writeText = writeText + System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
          }
          else
          {
            writeText = writeText + readText[300 + i];
          }
        }
        else
        {
          writeText = writeText + readText[300 + i];
        }
      }
      else
      {
        writeText = writeText + readText[300 + i];
      }
    }

    // prelazak na anonimna slova u fajlu
    for (int i = 420; i < 1000; i++)
    {
      writeText = writeText + readText[i];
    }

    // upis u fajl: svih 120 nivoa i skorova osvojenih na svakom od njih
    // ovoga puta ti je strikltno potrebna aktivna promenljiva brojLevela, jer nema smisla nista ponovo upisivati igracu osim brojLevela u fajl
    for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
    {
      // Each level owns a ten-character slot at 1000 + 10i: seven score digits followed by three
      // more characters. The score is replaced only on completion and only when beaten, compared
      // against the first seven digits.
      if (i == brojLevela - 1 && guardLevelZavrsen == 1)
      {
        int auxPlayerScore;
        // Decodes the stored seven digits, so "0001250" gives 1250.
        auxPlayerScore = 1000000 * (readText[1000 + 10 * i] - 48) + 100000 * (readText[1000 + 10 * i + 1] - 48) + 10000 * (readText[1000 + 10 * i + 2] - 48) + 1000 * (readText[1000 + 10 * i + 3] - 48) + 100 * (readText[1000 + 10 * i + 4] - 48) + 10 * (readText[1000 + 10 * i + 5] - 48) + (readText[1000 + 10 * i + 6] - 48);

        if (currentPlayerBrojPoena > auxPlayerScore)
        {
          modAritmetickePromenljive = currentPlayerBrojPoena;
          milioni = modAritmetickePromenljive / 1000000;
          modAritmetickePromenljive = modAritmetickePromenljive % 1000000;
          stotineHiljada = modAritmetickePromenljive / 100000;
          modAritmetickePromenljive = modAritmetickePromenljive % 100000;
          deseticeHiljada = modAritmetickePromenljive / 10000;
          modAritmetickePromenljive = modAritmetickePromenljive % 10000;
          hiljade = modAritmetickePromenljive / 1000;
          modAritmetickePromenljive = modAritmetickePromenljive % 1000;
          stotine = modAritmetickePromenljive / 100;
          modAritmetickePromenljive = modAritmetickePromenljive % 100;
          desetice = modAritmetickePromenljive / 10;
          modAritmetickePromenljive = modAritmetickePromenljive % 10;
          jedinice = modAritmetickePromenljive;

          writeText = writeText + System.Convert.ToString(milioni);
          writeText = writeText + System.Convert.ToString(stotineHiljada);
          writeText = writeText + System.Convert.ToString(deseticeHiljada);
          writeText = writeText + System.Convert.ToString(hiljade);
          writeText = writeText + System.Convert.ToString(stotine);
          writeText = writeText + System.Convert.ToString(desetice);
          writeText = writeText + System.Convert.ToString(jedinice);
          // A new score fills the slot's last three characters with zeros: 3400 over 1250 writes
          // "0003400000".
          writeText = writeText + "0";
          writeText = writeText + "0";
          writeText = writeText + "0";
        }
        else
        {
          writeText = writeText + readText[1000 + 10 * i];
          writeText = writeText + readText[1000 + 10 * i + 1];
          writeText = writeText + readText[1000 + 10 * i + 2];
          writeText = writeText + readText[1000 + 10 * i + 3];
          writeText = writeText + readText[1000 + 10 * i + 4];
          writeText = writeText + readText[1000 + 10 * i + 5];
          writeText = writeText + readText[1000 + 10 * i + 6];
          writeText = writeText + readText[1000 + 10 * i + 7];
          writeText = writeText + readText[1000 + 10 * i + 8];
          writeText = writeText + readText[1000 + 10 * i + 9];
        }
      }
      else
      {
        writeText = writeText + readText[1000 + 10 * i];
        writeText = writeText + readText[1000 + 10 * i + 1];
        writeText = writeText + readText[1000 + 10 * i + 2];
        writeText = writeText + readText[1000 + 10 * i + 3];
        writeText = writeText + readText[1000 + 10 * i + 4];
        writeText = writeText + readText[1000 + 10 * i + 5];
        writeText = writeText + readText[1000 + 10 * i + 6];
        writeText = writeText + readText[1000 + 10 * i + 7];
        writeText = writeText + readText[1000 + 10 * i + 8];
        writeText = writeText + readText[1000 + 10 * i + 9];
      }
    }

    // prelazak na anonimna slova u fajlu
    for (int i = 2200; i < readText.Length; i++)
    {
      writeText = writeText + readText[i];
    }

    // The whole file is overwritten in one call with the rebuilt text.
    File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", writeText);
  }

  /// <summary>
  /// Loads the in-progress fields of the active player's save: score, remaining time, timed/relaxed
  /// mode, per-item sought/found flags, and the star digit for brojLevela. brojLevela must be set
  /// before this call and be at least 1.
  /// </summary>
  public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
  {
    string readText;

    docpath = Application.persistentDataPath;
    readText = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

    currentPlayerBrojPoena = 1000000 * (readText[26] - 48) + 100000 * (readText[27] - 48) + 10000 * (readText[28] - 48) + 1000 * (readText[29] - 48) + 100 * (readText[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED] - 48) + 10 * (readText[31] - 48) + (readText[32] - 48);
    // The four time digits are read as minutes (tens, units) and seconds (tens, units): "0130"
    // gives 0 + 60 + 30 + 0 = 90 seconds.
    currentPlayerPreostaloVreme = 10 * 60 * (readText[33] - 48) + 60 * (readText[34] - 48) + 10 * (readText[35] - 48) + (readText[36] - 48);
    currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
    // Digit 37 is the mode: 0 turns the toggle off and any other digit turns it on. Setting isOn
    // can fire the toggle's onValueChanged listeners.
    currentPlayerTimedRelaxedMode = readText[37] - 48;
    if (currentPlayerTimedRelaxedMode == 0)
      levelTimedRelaxedModeToggle.isOn = false;
    else
      levelTimedRelaxedModeToggle.isOn = true;

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      // Reads the same pair layout that UpdateFileOAktivnomIgracu writes from offset 100.
      currentPlayerDaLiSeTraziDatiPredmet[i] = readText[100 + 2 * i] - 48;
      currentPlayerDaLiJeNadjenDatiPredmet[i] = readText[100 + 2 * i + 1] - 48;
    }

    // Stars for the current level sit at 300 + brojLevela - 1, so level 15 reads offset 314.
    currentPlayerOsvojenBrojZvezdica = readText[300 + brojLevela - 1] - 48;
  }

  /// <summary>
  /// Re-reads only the mode digit at offset 37 and syncs the toggle, leaving all other fields
  /// alone.
  /// </summary>
  public void UzmiPodatkeOTimedRelaxedMode(int index)
  {
    string readText;

    docpath = Application.persistentDataPath;
    readText = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

    currentPlayerTimedRelaxedMode = readText[37] - 48;
    if (currentPlayerTimedRelaxedMode == 0)
      levelTimedRelaxedModeToggle.isOn = false;
    else
      levelTimedRelaxedModeToggle.isOn = true;
  }

  /// <summary>
  /// Stores the zero-based player index used to build file names, so index 0 selects Player1.text.
  /// Call it before any of the file methods.
  /// </summary>
  public void ProslediIndexAktivnogIgraca(int ind)
	{
		activePlayerIndex = ind;
  }
}
