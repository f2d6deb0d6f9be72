/*
 * Builds, lays out and hides the on-screen objects of this mini game's board.
 * PreracunajPozicijeElemenata fills the end-position arrays of grid cells and target-list slots.
 * GamePlayUcitaj instantiates each prefab at those positions, along with the score, time, dialog
 * and level-completed objects. LevelDeaktiviraj later only switches them off. The three methods
 * share the partial class's instance fields and position arrays, so the order is positions, then
 * creation, then any number of hides. Each hiding loop uses the same bound as the loop that
 * created its objects, so every created copy is reached.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame24 : MonoBehaviour {
  /// <summary>
  /// Creates every object once, as the sibling mini games do; afterwards the objects are only
  /// shown, hidden or recoloured, so this must run exactly once, after PreracunajPozicijeElemenata.
  /// </summary>
  public void GamePlayUcitaj() {
    // Each Instantiate here passes no parent, so every copy lands at the scene root at the given
    // world position, with no rotation until one is set further down.
    pozadina = Instantiate(mustraPozadina, new Vector3(POZADINA_KOORDINATA_X, POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
    // Buttons start from their idle sprite at index 0; index 1 is the hover sprite.
    backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(BACK_TO_MAIN_MENU_KOORDINATA_X, BACK_TO_MAIN_MENU_KOORDINATA_Y, 0), Quaternion.identity);
    score = Instantiate(mustraScore, new Vector3(SCORE_KOORDINATA_X, SCORE_KOORDINATA_Y, 0), Quaternion.identity);
    // The Text is placed by localPosition, within its own parent, at the score plate's coordinates
    // minus the two offsets. Changing SCORE_KOORDINATA_X or _Y therefore moves the plate and its
    // text together.
    textScore.transform.localPosition = new Vector3(SCORE_KOORDINATA_X - SCORE_TEXT_POMERAJ_X, SCORE_KOORDINATA_Y - SCORE_TEXT_POMERAJ_Y, 0);
    time = Instantiate(mustraTime, new Vector3(TIME_KOORDINATA_X, TIME_KOORDINATA_Y, 0), Quaternion.identity);
    // Same rule as the score text: plate coordinates minus TIME_TEXT_POMERAJ_X and _Y.
    textTime.transform.localPosition = new Vector3(TIME_KOORDINATA_X - TIME_TEXT_POMERAJ_X, TIME_KOORDINATA_Y - TIME_TEXT_POMERAJ_Y, 0);
    skip = Instantiate(mustraSkip[0], new Vector3(SKIP_KOORDINATA_X, SKIP_KOORDINATA_Y, 0), Quaternion.identity);

    // Score starts blank and time shows only its label; nothing in this method writes a number
    // into either.
    textScore.text = string.Empty;
    textTime.text = "Time:";

    // Grid cells and the target list start with symbol kind 0; the real kinds are set when a
    // level is activated.
    for (int i = 0; i < BROJ_ELEMENATA; i++) {
      // Reads the end positions, so PreracunajPozicijeElemenata must already have filled them.
      // Each cell gets its own copy of the same prefab.
      miniGameMatricaElemenata[i] = Instantiate(mustraMiniGameElementi[0], new Vector3(krajnjaPozicijaXMatricaElemenata[i], krajnjaPozicijaYMatricaElemenata[i], 0), Quaternion.identity);
    }
    // The slot count is row length times row count, matching the niz *
    // MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + i layout. A list entry and its cross-out mark share one
    // index, so both are addressed by the same slot number.
    for (int i = 0; i < MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; i++) {
      miniGameTrazeniNizElemenata[i] = Instantiate(mustraMiniGameElementi[0], new Vector3(krajnjaPozicijaXTrazeniNizElemenata[i], krajnjaPozicijaYTrazeniNizElemenata[i], 0), Quaternion.identity);
      // The cross-out mark lies over its list entry.
      miniGamePrecrtanNizElemenata[i] = Instantiate(mustraMiniGamePrecrtan, new Vector3(krajnjaPozicijaXTrazeniNizElemenata[i], krajnjaPozicijaYTrazeniNizElemenata[i], 0), Quaternion.identity);
    }

    // The three ring pieces of a circled run: piece 1, 2 and 3 from prefab 0, 1 and 2.
    miniGameAktivniZaokruzeni1 = Instantiate(mustraMiniGameZaokruzivanjeElemenata[0], new Vector3(koorXPrvogZaokruzenogElementa, koorYPrvogZaokruzenogElementa, 0), Quaternion.identity);
    // The ring pieces of the run being circled are placed from the koorX/koorY fields, not from
    // the position arrays.
    miniGameAktivniZaokruzeni2 = Instantiate(mustraMiniGameZaokruzivanjeElemenata[1], new Vector3(koorXDrugogZaokruzenogElementa, koorYDrugogZaokruzenogElementa, 0), Quaternion.identity);
    miniGameAktivniZaokruzeni3 = Instantiate(mustraMiniGameZaokruzivanjeElemenata[2], new Vector3(koorXTrecegZaokruzenogElementa, koorYTrecegZaokruzenogElementa, 0), Quaternion.identity);
    // Every found row keeps its own three pieces, at slots row * 3 + 0..2.
    for (int i = 0; i < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * 3; i++) {
      // i % 3 picks the ring piece and prefab, and i / 3 the found row. For example, i = 7 is
      // piece 1, built from prefab 1, of row 2.
      miniGameZaokruzenNizElemenata[i] = Instantiate(mustraMiniGameZaokruzivanjeElemenata[i % 3], new Vector3(krajnjaPozicijaXNadjenNizElemenata[i], krajnjaPozicijaYNadjenNizElemenata[i], 0), Quaternion.identity);
    }

    leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X, LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
    // Every dialog button is built from entry [0] of its prefab array, like the top-bar buttons.
    leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y, 0), Quaternion.identity);
    leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y, 0), Quaternion.identity);
    timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(TIMES_UP_POZADINA_KOORDINATA_X, TIMES_UP_POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
    timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(TIMES_UP_TRY_AGAIN_KOORDINATA_X, TIMES_UP_TRY_AGAIN_KOORDINATA_Y, 0), Quaternion.identity);
    levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(LEVEL_FINISHED_POZADINA_KOORDINATA_X, LEVEL_FINISHED_POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
    levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(LEVEL_FINISHED_CONTINUE_KOORDINATA_X, LEVEL_FINISHED_CONTINUE_KOORDINATA_Y, 0), Quaternion.identity);
    watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(WATCH_OUT_POZADINA_KOORDINATA_X, WATCH_OUT_POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
    watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(WATCH_OUT_OK_KOORDINATA_X, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
    // The arrow is created at its own coordinates before being turned on the next line.
    watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(WATCH_OUT_STRELICA_KOORDINATA_X, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
    // Turned by 180 degrees, as in every sibling.
    watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180f);
    relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(RELAXED_MODE_POZADINA_KOORDINATA_X, RELAXED_MODE_POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
    relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(RELAXED_MODE_OK_KOORDINATA_X, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);
    skipPozadina = Instantiate(mustraSkipPozadina, new Vector3(SKIP_POZADINA_KOORDINATA_X, SKIP_POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
    skipSkip = Instantiate(mustraSkipSkip[0], new Vector3(SKIP_SKIP_KOORDINATA_X, SKIP_SKIP_KOORDINATA_Y, 0), Quaternion.identity);
    skipResume = Instantiate(mustraSkipResume[0], new Vector3(SKIP_RESUME_KOORDINATA_X, SKIP_RESUME_KOORDINATA_Y, 0), Quaternion.identity);

    // The toggle is a UI object that already exists, so it is only moved, not instantiated.
    levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);
    // The toggle is on for relaxed mode and off for timed mode (0).
    if (currentPlayerTimedRelaxedMode == 0) {
      levelTimedRelaxedModeToggle.isOn = false;
    } else {
      levelTimedRelaxedModeToggle.isOn = true;
    }

    for (int i = 0; i < BROJ_ELEMENATA; i++) {
      // One points display per grid cell, all made at the origin; this method does not move them
      // anywhere else.
      prikazPoena[i] = Instantiate(mustraPrikazPoena, new Vector3(0, 0, 0), Quaternion.identity);
    }

    // Each ghost is made at the same coordinates as its star, so each star and its ghost overlap
    // exactly.
    zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y, 0), Quaternion.identity);
    zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y, 0), Quaternion.identity);
    zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y, 0), Quaternion.identity);
    zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y, 0), Quaternion.identity);
    zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y, 0), Quaternion.identity);
    zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y, 0), Quaternion.identity);
    // The outer stars tilt by plus and minus 20 degrees; each ghost matches its star.
    zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20f);
    zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20f);
    zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20f);
    zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, -20f);

    // The score and time star pools are filled to their full maximum counts up front, all stacked
    // at their starting points.
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
      zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y, 0), Quaternion.identity);
    }
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
      zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X, POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y, 0), Quaternion.identity);
    }
    // Placed by localPosition, like the score and time texts.
    textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, TEXT_LEVEL_COMPLETED_KOORDINATA_Y, 0);
  }

  /// <summary>
  /// Grid cell index = row * BROJ_KOLONA + column, row 0 at the top; target-list slot = row *
  /// MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + i, each row laid out left to right.
  /// </summary>
  public void PreracunajPozicijeElemenata() {
    // Rows step down by VISINA_POLJA and columns right by SIRINA_POLJA. For example, the cell at
    // row 2, column 3 gets index 2 * BROJ_KOLONA + 3 and lands at
    // KOORDINATA_X_NULTOG_ELEMENTA_MATRICE + 3 * SIRINA_POLJA,
    // KOORDINATA_Y_NULTOG_ELEMENTA_MATRICE - 2 * VISINA_POLJA. Only end positions are written
    // here.
    for (int red = 0; red < BROJ_REDOVA; red++) {
      for (int kolona = 0; kolona < BROJ_KOLONA; kolona++) {
        krajnjaPozicijaXMatricaElemenata[red * BROJ_KOLONA + kolona] = KOORDINATA_X_NULTOG_ELEMENTA_MATRICE + kolona * SIRINA_POLJA;
        krajnjaPozicijaYMatricaElemenata[red * BROJ_KOLONA + kolona] = KOORDINATA_Y_NULTOG_ELEMENTA_MATRICE - red * VISINA_POLJA;
      }
    }

    // Every target row uses the same X columns and sits
    // RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA lower than the row before it.
    for (int niz = 0; niz < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; niz++) {
      for (int i = 0; i < MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE; i++) {
        krajnjaPozicijaXTrazeniNizElemenata[niz * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + i] = KOORDINATA_X_NULTOG_NIZA_TRAZENIH_ELEMENATA + i * RASTOJANJE_SUSEDNIH_ELEMENATA_NIZA_TRAZENIH_ELEMENATA;
        krajnjaPozicijaYTrazeniNizElemenata[niz * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + i] = KOORDINATA_Y_NULTOG_NIZA_TRAZENIH_ELEMENATA - niz * RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA;
      }
    }
  }

  /// <summary>
  /// Only hides the objects GamePlayUcitaj created; nothing is destroyed.
  /// </summary>
  public void LevelDeaktiviraj() {
    // Calling this before GamePlayUcitaj meets unassigned fields and throws NullReferenceException
    // at the first SetActive.
    pozadina.SetActive(false);
    backToMainMenu.SetActive(false);
    score.SetActive(false);
    time.SetActive(false);
    skip.SetActive(false);
    // The score and time Text objects are not switched off themselves; only this image is hidden
    // here.
    slikaZaOstaleTextoveULevelu.SetActive(false);

    // Each loop below must keep the same bound as its creating loop in GamePlayUcitaj. If a count
    // changes in one method, it must change in the other too.
    for (int i = 0; i < BROJ_ELEMENATA; i++) {
      miniGameMatricaElemenata[i].SetActive(false);
    }
    for (int i = 0; i < MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; i++) {
      miniGameTrazeniNizElemenata[i].SetActive(false);
      miniGamePrecrtanNizElemenata[i].SetActive(false);
    }
    // The three pieces of the run being circled are hidden along with every found row's rings.
    miniGameAktivniZaokruzeni1.SetActive(false);
    miniGameAktivniZaokruzeni2.SetActive(false);
    miniGameAktivniZaokruzeni3.SetActive(false);
    for (int i = 0; i < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * 3; i++) {
      miniGameZaokruzenNizElemenata[i].SetActive(false);
    }
    for (int i = 0; i < BROJ_ELEMENATA; i++) {
      prikazPoena[i].SetActive(false);
    }

    // Dialog backgrounds and buttons are hidden whether or not they were showing.
    leaveCurrentLevelPozadina.SetActive(false);
    leaveCurrentLevelYes.SetActive(false);
    leaveCurrentLevelNo.SetActive(false);
    timesUpPozadina.SetActive(false);
    timesUpTryAgain.SetActive(false);
    levelFinishedPozadina.SetActive(false);
    levelFinishedContinue.SetActive(false);
    watchOutPozadina.SetActive(false);
    watchOutOK.SetActive(false);
    watchOutStrelica.SetActive(false);
    relaxedModePozadina.SetActive(false);
    relaxedModeOK.SetActive(false);
    skipPozadina.SetActive(false);
    skipSkip.SetActive(false);
    skipResume.SetActive(false);

    // Only this image is hidden; the toggle object itself is left active.
    slikaZaLevelTimedRelaxedMode.SetActive(false);

    zvezdica1Velika.SetActive(false);
    zvezdica2Velika.SetActive(false);
    zvezdica3Velika.SetActive(false);
    zvezdica1VelikaGhost.SetActive(false);
    zvezdica2VelikaGhost.SetActive(false);
    zvezdica3VelikaGhost.SetActive(false);
    // Both star pools are hidden to their full maximum counts, matching creation.
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
      zvezdicaScore[i].SetActive(false);
    }
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
      zvezdicaTime[i].SetActive(false);
    }
    // Last step; the level completed text is not switched off itself, only this image.
    slikaZaTextLevelCompleted.SetActive(false);
  }
}
