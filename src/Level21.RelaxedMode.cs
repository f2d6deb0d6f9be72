/*
 * Shows, fades and hides the Relaxed Mode menu of Level21, saves the player's timed or relaxed
 * choice into a per-player file, and animates a marker where the player clicks into empty space.
 * AktivirajRelaxedMode fills and places the menu rows. LevelFadeOutRelaxedMode is called per
 * frame, building up the shared timeOfAnimationRelaxedMode until it returns true.
 * CurrentPlayerTimedRelaxedModeUpdate reads the toggle into currentPlayerTimedRelaxedMode, which
 * UpisiUFilePromenuModaTimedRelaxedMode then writes out as one character. The click marker is
 * started by PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno, advanced each frame by
 * AnimirajKlikUPrazno and cut short by NasilnoOkoncajKlikUPrazno.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

// Level21 predstavlja level u kojem mozemo pokrenuti Relaxed Mode.
public partial class Level21 : MonoBehaviour {
    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText) {
        relaxedModePozadina.SetActive(true);
        relaxedModeOK.SetActive(true);

        slikaZaLevelTimedRelaxedMode.SetActive(true);
 
        slikaZaMenijeULevelu.SetActive(true); // Ovde ukljucujemo obican kvadrat, coveka i molekule u menijima za Relaxed Mode.

        // Reads stringoviRelaxedMode[0..UKUPAN_BROJ_REDOVA_U_MENIJU-1], so the array must have at
        // least that many entries. Row 0 is the title and gets fontSizeNaslov; every other row
        // gets fontSizeText.
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviRelaxedMode[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // Rows 0 to 5 are stacked downward at x 597, except row 5, which has its own x. Rows 6 to
        // 9 are parked at the local origin, so textUMeniju needs at least ten entries.
        textUMeniju[0].transform.localPosition = new Vector3(597, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(597, 200, 1);
        textUMeniju[2].transform.localPosition = new Vector3(597, 140, 1);
        textUMeniju[3].transform.localPosition = new Vector3(597, 60, 1);
        textUMeniju[4].transform.localPosition = new Vector3(597, 0, 1);
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
    }

    public void DeaktivirajRelaxedMode() {
        relaxedModePozadina.SetActive(false);
        relaxedModeOK.SetActive(false);

        slikaZaLevelTimedRelaxedMode.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Brightness drops linearly from 1 to 0 over 0.25 s of accumulated time and is clamped at 0.
    /// For example, after 0.1 s, osvetljenje = 1 - 0.1/0.25 = 0.6. This method never resets the
    /// timer.
    /// </summary>
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool alphaDostigaoNulu = false;

        timeOfAnimationRelaxedMode += Time.deltaTime;

        float osvetljenje = 1.0f - timeOfAnimationRelaxedMode / 0.25f;
        if (osvetljenje < 0) {
            osvetljenje = 0;
        }

        float alpha = osvetljenje;

        // Compares raw time rather than the clamped brightness, so at exactly 0.25 s the method
        // still returns false.
        if (timeOfAnimationRelaxedMode > 0.25f) {
            alphaDostigaoNulu = true;
        }

        // Iscrtavanje toga.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);

        // Fetched again each call, so all Image children present at that moment fade together.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images) {
            image.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
        }

        // RGB is scaled by brightness and alpha by the same factor. A title colour of (1, 0.5, 0,
        // 1) at 0.6 becomes (0.6, 0.3, 0, 0.6).
        float redNaslov = zavrsniColorNaslov.r * osvetljenje;
        float greenNaslov = zavrsniColorNaslov.g * osvetljenje;
        float blueNaslov = zavrsniColorNaslov.b * osvetljenje;
        float alphaNaslov = zavrsniColorNaslov.a * alpha;

        textUMeniju[0].color = new Color(redNaslov, greenNaslov, blueNaslov, alphaNaslov);

        float redText;
        float greenText;
        float blueText;
        float alphaText;
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            redText = zavrsniKolorText.r * osvetljenje;
            greenText = zavrsniKolorText.g * osvetljenje;
            blueText = zavrsniKolorText.b * osvetljenje;
            alphaText = zavrsniKolorText.a * alpha;

            textUMeniju[i].color = new Color(redText, greenText, blueText, alphaText);
        }

        return alphaDostigaoNulu;
    }

    /// <summary>
    /// Jumps straight to the end state of the fade: everything becomes transparent black.
    /// </summary>
    public void ZatamniRelaxedMode() {
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images) {
            image.color = new Color(0, 0, 0, 0);
        }

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }

    public void CurrentPlayerTimedRelaxedModeUpdate() {
        // Changes the value only after the script reports submitted; otherwise the previous choice
        // is kept. Toggle on means 1.
        if (levelTimedRelaxedModeScript.submitted) {
            if (levelTimedRelaxedModeToggle.isOn) {
                currentPlayerTimedRelaxedMode = 1;
            }
            else {
                currentPlayerTimedRelaxedMode = 0;
            }
        }
    }

    /// <summary>
    /// Replaces the character at index 37 of Player{index+1}.text under persistentDataPath with '0'
    /// or '1', keeping everything else. For example, index 0 edits Player1.text. A missing file
    /// throws. A file shorter than 37 characters throws IndexOutOfRangeException.
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index) {
        activePlayerIndex = index;

        docpath = Application.persistentDataPath;
        // Citanje i menjanje fajlova Player1, Player2 i Player3.
        string stara = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        string nova = string.Empty;
        for (int i = 0; i < 37; i++) {
            nova += stara[i];
        }

        if (currentPlayerTimedRelaxedMode == 0) {
            nova += '0';
        }
        else {
            nova += '1';
        }

        for (int i = 38; i < stara.Length; i++) {
            nova += stara[i];
        }

        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", nova);
    }

    /// <summary>
    /// Resets the timer and shows the marker at the mouse's world position. It starts fully
    /// transparent, so it fades in.
    /// </summary>
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno() {
        timeOfAnimationKlikUPrazno = 0;
        animacijaUTokuKlikUPrazno = true;

        klikUPrazno.SetActive(true);

        Vector3 pozicijaMisaNaEkranu = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        klikUPraznoKoordinataX = pozicijaMisaNaEkranu.x;
        klikUPraznoKoordinataY = pozicijaMisaNaEkranu.y;

        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
    }

    public void AnimirajKlikUPrazno() {
        if (animacijaUTokuKlikUPrazno) {
            timeOfAnimationKlikUPrazno += Time.deltaTime;

            // Alpha and scale both follow sin(pi·t/T): 0 at start, 1 at T/2 and 0 again at T. For
            // example, at t = T/4 the value is about 0.71. The clamp catches negative values just
            // past T.
            float alpha = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (alpha < 0) {
                alpha = 0;
            }

            float scaleKlikUPrazno = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (scaleKlikUPrazno < 0) {
                scaleKlikUPrazno = 0;
            }

            // After the total time the marker is hidden and the timer reset, so the final frame is
            // not drawn.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO) {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0;

                klikUPrazno.SetActive(false);
            }
            else {
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
                klikUPrazno.transform.localScale = new Vector3(scaleKlikUPrazno, scaleKlikUPrazno, 1);
                klikUPrazno.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
            }
        }
    }

    /// <summary>
    /// Stops immediately without resetting the timer; the start method resets it before the next
    /// click.
    /// </summary>
    public void NasilnoOkoncajKlikUPrazno() {
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
    }
}
