/*
 * Shows, fades and hides an in-level modal panel of text rows, saves the chosen timed/relaxed flag
 * into the player's save file, and plays a short pulse where the player clicks on empty space.
 * Both animations run from per-frame calls that add Time.deltaTime to shared timers kept on the
 * class. The relaxed-mode timer only ever grows here. The click pulse needs
 * PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno to arm its timer, flag and position before
 * AnimirajKlikUPrazno does anything.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public partial class Level16 : MonoBehaviour {

    // timedRelaxedMode: Fade-out Sivih slika u Level menijima pri zatvaranju
    public Boolean LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        Boolean izvrsenoZatamnjivanje = false;

        // Vreme trajanja cetvrt sekunde
        timeOfAnimationRelaxedMode += Time.deltaTime;
        // Falls linearly from 1 to 0 over 0.25 s of accumulated time, then is clamped at 0. For
        // example, after 0.1 s it is 1 - 0.1/0.25 = 0.6.
        float linearT_Alpha = 1.0f - timeOfAnimationRelaxedMode / 0.25f;
        if (linearT_Alpha < 0.0f) linearT_Alpha = 0.0f;
        float linearT_RGB = 1.0f - timeOfAnimationRelaxedMode / 0.25f;
        if (linearT_RGB < 0.0f) linearT_RGB = 0.0f;
        // Returns true only once the time is strictly past 0.25 s, so a frame landing exactly on
        // 0.25 draws fully faded colours but still reports false.
        if (timeOfAnimationRelaxedMode > 0.25f) izvrsenoZatamnjivanje = true;

        // Promena fade-a u Levelu

        //Boje OK i modalog okvira u RelaxedMode
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(linearT_RGB, linearT_RGB, linearT_RGB, linearT_Alpha);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(linearT_RGB, linearT_RGB, linearT_RGB, linearT_Alpha);
        // Child Image components are fetched again on every call and stored in the shared images
        // field.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image img in images)
            img.color = new Color(linearT_RGB, linearT_RGB, linearT_RGB, linearT_Alpha);

        // OBICNE TEKST SLIKE
        // Tekst Relaxed mode u 0. redu
        float newR = zavrsniColorNaslov.r * linearT_RGB;
        float newG = zavrsniColorNaslov.g * linearT_RGB;
        float newB = zavrsniColorNaslov.b * linearT_RGB;
        // The title colour is scaled toward transparent black: a red channel of 0.8 at a factor of
        // 0.5 becomes 0.4.
        float newA = zavrsniColorNaslov.a * linearT_Alpha;

        textUMeniju[0].color = new Color(newR, newG, newB, newA);

        // Tekstovi u svih narednih 9 redova
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            // Rows 1 and up share the body-text colour, so the same scaled values are computed
            // again on each pass.
            newR = zavrsniKolorText.r * linearT_RGB;
            newG = zavrsniKolorText.g * linearT_RGB;
            newB = zavrsniKolorText.b * linearT_RGB;
            newA = zavrsniKolorText.a * linearT_Alpha;
            textUMeniju[i].color = new Color(newR, newG, newB, newA);
        }

        return izvrsenoZatamnjivanje;
    }

    /// <summary>
    /// Both stringoviRelaxedMode and textUMeniju must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU
    /// entries, or the loop throws IndexOutOfRangeException.
    /// </summary>
    public void AktivirajRelaxedMode(String[] stringoviRelaxedMode, Int32 fontSizeNaslov, Int32 fontSizeText) {
        relaxedModePozadina.SetActive(true);
        relaxedModeOK.SetActive(true);
        slikaZaLevelTimedRelaxedMode.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        // Unusuju se ispravne vrednosti u niz stringova koji cine sadrzaj menija
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            // Pisanje teksta u i. red
            textUMeniju[i].text = stringoviRelaxedMode[i];
            // Row 0 is the title and takes its own font size.
            if (i == 0) // Font size prvog reda
                textUMeniju[i].fontSize = fontSizeNaslov;
            else	// Font size svih ostalih redova
                textUMeniju[i].fontSize = fontSizeText;
        }

        // Raster nad okvirom za modal u levelu
        textUMeniju[0].transform.localPosition = new Vector3(597, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1);
        // Rows 1 to 5 are stacked at descending local Y values under the title.
        textUMeniju[1].transform.localPosition = new Vector3(597, 200.0f, 1);
        textUMeniju[2].transform.localPosition = new Vector3(597, 140.0f, 1);
        textUMeniju[3].transform.localPosition = new Vector3(597, 60.0f, 1);
        textUMeniju[4].transform.localPosition = new Vector3(597, 0.0f, 1);
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80.0f, 1);
        // Rows 6 to 9 are parked at the local origin. These fixed indexes require textUMeniju to
        // have at least ten elements.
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

    public void ZatamniRelaxedMode() {
        // Jumps straight to the end state of the fade, with every element set to transparent
        // black.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image img in images)
            img.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    public void CurrentPlayerTimedRelaxedModeUpdate() {
        // The mode is read from the toggle only after submission; otherwise the previous value is
        // kept.
        if (levelTimedRelaxedModeScript.submitted) {
            if (levelTimedRelaxedModeToggle.isOn)
                currentPlayerTimedRelaxedMode = 1;
            else
                currentPlayerTimedRelaxedMode = 0;
        }
    }

    public void UpisiUFilePromenuModaTimedRelaxedMode(Int32 index) {
        // Writes activePlayerIndex as a side effect. An index of 0 targets Player1.text in the
        // persistent data folder.
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        // Deo low-level kode u kome se vrsi ispravno upisivanje u fajl igraca
        String inText = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        String newText = String.Empty;
        // Copies characters 0 to 36 and replaces character 37 with the mode flag. A file shorter
        // than 37 characters throws.
        for (int i = 0; i < 37; i++) {
            newText += inText[i];
        }
        // Any nonzero mode value is stored as '1'.
        if (currentPlayerTimedRelaxedMode == 0) {
            newText += '0';
        }
        else {
            newText += '1';
        }
        for (int i = 38; i < inText.Length; i++) {
            newText += inText[i];
        }
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", newText);
    }

    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno() {
        timeOfAnimationKlikUPrazno = 0;
        animacijaUTokuKlikUPrazno = true;
        klikUPrazno.SetActive(true);
        // Converts the mouse position to world space so the pulse appears where the click landed.
        Vector3 klikUPraznoKoordinata = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = klikUPraznoKoordinata.x;
        klikUPraznoKoordinataY = klikUPraznoKoordinata.y;
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
        // The pulse starts fully transparent so its first frame does not flash.
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    }

    public void AnimirajKlikUPrazno() {
        if (animacijaUTokuKlikUPrazno) {
            timeOfAnimationKlikUPrazno += Time.deltaTime;
            // A half sine wave rises from 0 to 1 at mid-duration and falls back to 0. With a
            // duration of 0.4 s and t = 0.1 s, the value is sin(π/4) ≈ 0.707. The same value
            // drives both scale and colour.
            float linearT_Alpha = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (linearT_Alpha < 0f) linearT_Alpha = 0f;
            float linearT_RGB = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (linearT_RGB < 0f) linearT_RGB = 0f;
            // Once the duration has passed, the pulse stops, resets its timer and hides itself, so
            // it never draws a negative or overshooting frame.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO) {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0f;
                klikUPrazno.SetActive(false);
            }
            else {
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
                klikUPrazno.transform.localScale = new Vector3(linearT_RGB, linearT_RGB, 1f);
                klikUPrazno.GetComponent<Renderer>().material.color = new Color(linearT_Alpha, linearT_Alpha, linearT_Alpha, linearT_Alpha);
            }
        }
    }

    public void NasilnoOkoncajKlikUPrazno() {
        // Stops the pulse without clearing its timer. The next call to
        // PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets the timer.
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
    }
}
