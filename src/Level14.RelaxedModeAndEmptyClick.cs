/*
 * Drives an in-level relaxed-mode panel and a click feedback effect. The panel is shown with
 * supplied texts and fixed row positions, faded out frame by frame, forced to transparent black,
 * or hidden. A per-player mode flag is read from a toggle and written as character 37 of that
 * player's save file. For the click effect, PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno must
 * run first, and AnimirajKlikUPrazno is then called each frame until the effect hides itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level14 : MonoBehaviour {


    //0 znaci da nije Relaxed Mode aktivan
    //1 znaci da je Relaxed Mode aktivan







    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        // Returns false until the accumulated time passes 0.25 s, so the caller keeps calling this
        // every frame until it returns true.
        bool zavrsenFadeOut = false;

        timeOfAnimationRelaxedMode += Time.deltaTime;

        // Linear ramp from 1 down to 0 over 0.25 s; at 0.1 s the level is 1 - 0.4 = 0.6, and it is
        // clamped to 0 once time passes 0.25 s.
        float razZatamnjenjaOpste = 1.0f - timeOfAnimationRelaxedMode / 0.25f;
        if (razZatamnjenjaOpste < 0) {
            razZatamnjenjaOpste = 0;
        }
        float razZatamnjenjaPojedinacno = razZatamnjenjaOpste;

        // The call that returns true still writes colours, at level 0, so everything ends fully
        // dark and transparent.
        if (timeOfAnimationRelaxedMode > 0.25f) {
            zavrsenFadeOut = true;
        }
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);

        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);

        // Child images are fetched again on each call, so images added or removed since the last
        // call are included.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images) {
            image.color = new Color(razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
        }

        // Row 0 fades from the title colour; with a white title at level 0.6 it becomes (0.6, 0.6,
        // 0.6, 0.6).
        float deltaFontR = zavrsniColorNaslov.r * razZatamnjenjaOpste;
        float deltaFontG = zavrsniColorNaslov.g * razZatamnjenjaOpste;
        float deltaFontB = zavrsniColorNaslov.b * razZatamnjenjaOpste;
        float deltaFontA = zavrsniColorNaslov.a * razZatamnjenjaPojedinacno;
        textUMeniju[0].color = new Color(deltaFontR, deltaFontG, deltaFontB, deltaFontA);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            deltaFontR = zavrsniKolorText.r * razZatamnjenjaOpste;
            deltaFontG = zavrsniKolorText.g * razZatamnjenjaOpste;
            deltaFontB = zavrsniKolorText.b * razZatamnjenjaOpste;
            deltaFontA = zavrsniKolorText.a * razZatamnjenjaPojedinacno;
            textUMeniju[i].color = new Color(deltaFontR, deltaFontG, deltaFontB, deltaFontA);
        }


        return zavrsenFadeOut;
    }

    /// <summary>
    /// stringoviRelaxedMode needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, or the indexer
    /// throws; row 0 gets the title font size and the other rows the body size.
    /// </summary>
    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText) {

        relaxedModePozadina.SetActive(true);
        relaxedModeOK.SetActive(true);

        slikaZaLevelTimedRelaxedMode.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviRelaxedMode[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            } else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }
        // Rows 0 to 9 are indexed directly, so textUMeniju must hold at least ten entries; rows 6
        // to 9 are all placed at the local origin.
        textUMeniju[0].gameObject.transform.localPosition = new Vector3(597.0f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1.0f);
        textUMeniju[1].gameObject.transform.localPosition = new Vector3(597.0f, 200.0f, 1.0f);
        textUMeniju[2].gameObject.transform.localPosition = new Vector3(597.0f, 140.0f, 1.0f);
        textUMeniju[3].gameObject.transform.localPosition = new Vector3(597.0f, 60.0f, 1.0f);
        textUMeniju[4].gameObject.transform.localPosition = new Vector3(597.0f, 0.0f, 1.0f);
        textUMeniju[5].gameObject.transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80.0f, 1.0f);
        textUMeniju[6].gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// Hides the same four objects that activation shows; text contents and colours are left as
    /// they are.
    /// </summary>
    public void DeaktivirajRelaxedMode() {
        relaxedModePozadina.SetActive(false);
        relaxedModeOK.SetActive(false);

        slikaZaLevelTimedRelaxedMode.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Leaves the same end state that the fade reaches at level 0, but in a single step.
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

    /// <summary>
    /// The flag changes only after submitted is set; until then any earlier value is kept.
    /// </summary>
    public void CurrentPlayerTimedRelaxedModeUpdate() {
        if (levelTimedRelaxedModeScript.submitted) {                        // ako je bilo cak jedno pritiskanje ENTER-a

            if (levelTimedRelaxedModeToggle.isOn) {
                currentPlayerTimedRelaxedMode = 1;
            } else {
                currentPlayerTimedRelaxedMode = 0;
            }
        }
    }

    /// <summary>
    /// Rebuilds the file as characters 0 to 36, then '0' or '1', then everything from index 38
    /// onward. Index 0 maps to Player1.text. The file must exist and hold at least 38 characters,
    /// or reading or indexing throws.
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index) {

        activePlayerIndex = index;

        docpath = Application.persistentDataPath;
        string defaultPlayerText = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
        string promenjenPlayerText = string.Empty;

        for (int i = 0; i < 37; i++) {
            promenjenPlayerText += defaultPlayerText[i];
        }

        if (currentPlayerTimedRelaxedMode == 0) {
            promenjenPlayerText += '0';
        } else {
            promenjenPlayerText += '1';
        }

        for (int i = 38; i < defaultPlayerText.Length; i++) {
            promenjenPlayerText += defaultPlayerText[i];
        }

        File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", promenjenPlayerText);
    }

    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno() {

        timeOfAnimationKlikUPrazno = 0.0f;

        animacijaUTokuKlikUPrazno = true;

        klikUPrazno.SetActive(true);

        Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = mousePos.x;
        klikUPraznoKoordinataY = mousePos.y;

        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);

        // Starts fully transparent so nothing shows before the first animation frame.
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    }

    public void AnimirajKlikUPrazno() {

        if (animacijaUTokuKlikUPrazno) {

            timeOfAnimationKlikUPrazno += Time.deltaTime;

            // Half a sine wave across the total duration: 0 at the start, 1 at the midpoint, and 0
            // at the end. At a quarter of the duration it is about 0.71; negative values can only
            // occur past the end.
            float razZatamnjenjaOpste = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (razZatamnjenjaOpste < 0) {
                razZatamnjenjaOpste = 0;
            }
            float razZatamnjenjaPojedinacno = razZatamnjenjaOpste;

            // Scale follows the same curve, so the sprite grows while it brightens and shrinks
            // while it fades.
            float scale = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (scale < 0) {
                scale = 0;
            }

            // On the frame that passes the duration, the computed values are not applied; the
            // object is hidden and the timer reset instead.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO) {

                animacijaUTokuKlikUPrazno = false;

                timeOfAnimationKlikUPrazno = 0.0f;

                klikUPrazno.SetActive(false);

            } else {

                // Reapplied from the coordinates stored at the start, so the effect stays where
                // the click happened.
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);

                klikUPrazno.transform.localScale = new Vector3(scale, scale, 1);

                klikUPrazno.GetComponent<Renderer>().material.color = new Color(razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaOpste, razZatamnjenjaPojedinacno);
            }
        }
    }

    /// <summary>
    /// Stops the effect at once without resetting the timer; the next start through
    /// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno sets it back to 0.
    /// </summary>
    public void NasilnoOkoncajKlikUPrazno() {

        animacijaUTokuKlikUPrazno = false;

        klikUPrazno.SetActive(false);
    }
}
