/*
 * Runs four overlay panels inside the third mini-game's level: a timed/relaxed mode menu, a
 * skip/resume dialog, a first-level explanation and a power-element explanation, plus the
 * per-player save flags behind them. Each panel follows one cycle: an Aktiviraj method shows its
 * objects and fills the shared ten-entry textUMeniju with strings, font sizes and positions; a
 * Zatamni method makes everything transparent; the panel's timer is reset; per-frame
 * LevelFadeIn/LevelFadeOut calls return true once 0.25 seconds have passed; and Deaktiviraj hides
 * the panel. Hover and click helpers compare a GameObject with the panel's buttons, swap sprites
 * and return button codes. Save flags are single characters at fixed positions in Player{n}.text
 * under Application.persistentDataPath, which is read and rewritten whole.
 */
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;

public partial class MiniGame03 : MonoBehaviour {

    //Za meni
    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText) {
        // Turns on the panel's objects and then reuses the shared textUMeniju labels, so any other
        // panel that was using them loses its text, sizes and positions.
        relaxedModePozadina.SetActive(true);
        relaxedModeOK.SetActive(true);
        slikaZaLevelTimedRelaxedMode.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        // Exactly ten labels are filled, so stringoviRelaxedMode must hold at least ten entries or
        // indexing throws. Entry 0 is the heading and gets fontSizeNaslov; entries 1 to 9 get
        // fontSizeText.
        for (int i = 0; i < 10; ++i) {
            textUMeniju[i].text = stringoviRelaxedMode[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            } else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // Rows 0 to 4 share x = 587 and step down in y: 290, 200, 140, 60 and 0. Row 5 takes its
        // coordinates from the two constants, and rows 6 to 9 are parked at the origin.
        textUMeniju[0].transform.localPosition = new Vector3(587f, 29f * 10f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(587f, 20f * 10f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(587f, 14f * 10f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(587f, 6f * 10f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(587f, 0f * 10f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, RELAXED_MODE_PETI_RED_KOORDINATA_Y, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    /// <summary>
    /// Hides the same four objects that AktivirajRelaxedMode shows. Label text and colors are left
    /// as they are.
    /// </summary>
    public void DeaktivirajRelaxedMode() {
        relaxedModePozadina.SetActive(false);
        relaxedModeOK.SetActive(false);
        slikaZaLevelTimedRelaxedMode.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Makes the panel fully transparent black so the menu is invisible while still active. The
    /// Image components are collected from every child of slikaZaLevelTimedRelaxedMode and stored
    /// in the images field.
    /// </summary>
    public void ZatamniRelaxedMode() {
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images) {
            image.color = new Color(0f, 0f, 0f, 0f);
        }

        for (int i = 0; i < 10; ++i) {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Changes currentPlayerTimedRelaxedMode only after levelTimedRelaxedModeScript reports
    /// submitted. The toggle maps to 1 when on and 0 when off. Otherwise the previous value stays,
    /// which UpisiUFilePromenuModaTimedRelaxedMode later writes to the save file.
    /// </summary>
    public void CurrentPlayerTimedRelaxedModeUpdate() {
        if (levelTimedRelaxedModeScript.submitted) {
            if (levelTimedRelaxedModeToggle.isOn) {
                currentPlayerTimedRelaxedMode = 1;
            } else {
                currentPlayerTimedRelaxedMode = 0;
            }
        }
    }

    //za skip
    public bool MouseOverSkip(GameObject objekatPodKursorom) {
        // Returns true while the cursor is over either skip button. The hovered button gets its
        // second sprite (index 1) and the other button is reset to index 0, so only one button
        // looks highlighted at a time.
        bool mouseOverDugme = false;

        if (skipSkip == objekatPodKursorom) {
            skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[1].GetComponent<SpriteRenderer>().sprite;
            skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverDugme = true;
        }
        if (skipResume == objekatPodKursorom) {
            skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[0].GetComponent<SpriteRenderer>().sprite;
            skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverDugme = true;
        }
        return mouseOverDugme;
    }
    /// <summary>
    /// Restores both skip buttons to their normal sprite at index 0. Call it when MouseOverSkip
    /// returns false so a highlight does not stay behind.
    /// </summary>
    public void MouseNotOverSkip() {
        skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[0].GetComponent<SpriteRenderer>().sprite;
        skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Click codes: 0 when neither button was hit, 1 for skipSkip, 2 for skipResume. Callers branch
    /// on these numbers.
    /// </summary>
    public int PritisnutoDugmeSkip(GameObject kliknutiObjekat) {
        int clickCounter = 0;
        if (skipSkip == kliknutiObjekat) {
            clickCounter = 1;
        }
        if (skipResume == kliknutiObjekat) {
            clickCounter = 2; //dugme resume
        }
        return clickCounter;
    }

    /// <summary>
    /// Must be called before each fade in or fade out of the skip dialog. Both fades add to
    /// timeOfAnimationSkip, so without a reset a fade out would start at the time the fade in left
    /// and finish on its first frame.
    /// </summary>
    public void SetTimeOfAnimationSkipToZero() {
        timeOfAnimationSkip = 0f;
    }

    /// <summary>
    /// Call once per frame. Progress is elapsed time over 0.25 s, capped at 1; for example, after
    /// 0.1 s it is 0.4, so the sprites are drawn at (0.4, 0.4, 0.4, 0.4). Returns true only after
    /// more than 0.25 s has passed, and by then the cap has already brought everything to full
    /// color.
    /// </summary>
    public bool LevelFadeInSkip(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool isFadeDone = false;
        timeOfAnimationSkip += Time.deltaTime;
        float fadeInPercentage = timeOfAnimationSkip / 0.25f;
        if (fadeInPercentage > 1) {
            fadeInPercentage = 1;
        }
        float deltaColor = fadeInPercentage;
        if (timeOfAnimationSkip > 0.25f) {
            isFadeDone = true;
        }

        // The three sprite materials get grey and alpha equal to the progress, so they brighten
        // from transparent black up to white, which leaves the texture untinted.
        skipPozadina.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
        skipSkip.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
        skipResume.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);

        // The heading (label 0) scales toward zavrsniColorNaslov and labels 1 to 9 scale toward
        // zavrsniKolorText. Every channel, alpha included, is multiplied by the progress, so
        // halfway through a text color of (1, 0.5, 0, 1) becomes (0.5, 0.25, 0, 0.5).
        float deltaR = zavrsniColorNaslov.r * fadeInPercentage;
        float deltaG = zavrsniColorNaslov.g * fadeInPercentage;
        float deltaB = zavrsniColorNaslov.b * fadeInPercentage;
        float deltaA = zavrsniColorNaslov.a * fadeInPercentage;
        textUMeniju[0].color = new Color(deltaR, deltaG, deltaB, deltaA);
        for (int i = 1; i < 10; ++i) {
            deltaR = zavrsniKolorText.r * fadeInPercentage;
            deltaG = zavrsniKolorText.g * fadeInPercentage;
            deltaB = zavrsniKolorText.b * fadeInPercentage;
            deltaA = zavrsniKolorText.a * fadeInPercentage;
            textUMeniju[i].color = new Color(deltaR, deltaG, deltaB, deltaA);
        }

        return isFadeDone;
    }

    /// <summary>
    /// Mirror of LevelFadeInSkip, using the same timer and the same 0.25 s. Progress is 1 minus
    /// elapsed/0.25, clamped at 0; after 0.1 s it is 0.6, and after 0.3 s it is 0, with true
    /// returned.
    /// </summary>
    public bool LevelFadeOutSkip(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool isFadeDone = false;
        timeOfAnimationSkip += Time.deltaTime;
        float fadeInPercentage = 1f - (timeOfAnimationSkip / 0.25f);
        if (fadeInPercentage < 0f) {
            fadeInPercentage = 0f;
        }
        float deltaColor = fadeInPercentage;
        if (timeOfAnimationSkip > 0.25f) {
            isFadeDone = true;
        }

        skipPozadina.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
        skipSkip.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
        skipResume.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);

        // The target colors are the starting point here. Each channel shrinks by the same factor
        // as the sprites, so labels finish fully transparent black.
        float deltaR = zavrsniColorNaslov.r * fadeInPercentage;
        float deltaG = zavrsniColorNaslov.g * fadeInPercentage;
        float deltaB = zavrsniColorNaslov.b * fadeInPercentage;
        float deltaA = zavrsniColorNaslov.a * fadeInPercentage;
        textUMeniju[0].color = new Color(deltaR, deltaG, deltaB, deltaA);
        for (int i = 1; i < 10; ++i) {
            deltaR = zavrsniKolorText.r * fadeInPercentage;
            deltaG = zavrsniKolorText.g * fadeInPercentage;
            deltaB = zavrsniKolorText.b * fadeInPercentage;
            deltaA = zavrsniKolorText.a * fadeInPercentage;
            textUMeniju[i].color = new Color(deltaR, deltaG, deltaB, deltaA);
        }

        return isFadeDone;
    }
    /// <summary>
    /// Shows the skip dialog with the same ten-label layout pattern as the relaxed-mode menu.
    /// stringoviZaTimesUp needs at least ten entries.
    /// </summary>
    public void AktivirajSkip(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {
        skipPozadina.SetActive(true);
        skipSkip.SetActive(true);
        skipResume.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < 10; ++i) {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            } else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }
        // All rows are centred at x = 0. The heading and row 2 use constants for y, row 1 sits at
        // 130 and row 3 at 10, and rows 4 to 9 are stacked at the origin.
        textUMeniju[0].transform.localPosition = new Vector3(0f, SKIP_MENI_NASLOV_KOORDINATA_Y, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(0f, 13f * 10f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, SKIP_MENI_DRUGI_RED_KOORDINATA_Y, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, 1f * 10f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
    }

    /// <summary>
    /// Hides the dialog objects and the shared level-menu image. Label colors stay as the last fade
    /// left them.
    /// </summary>
    public void DeaktivirajSkip() {
        skipPozadina.SetActive(false);
        skipSkip.SetActive(false);
        skipResume.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets the dialog sprites and all ten labels to transparent black, the state LevelFadeInSkip
    /// starts from.
    /// </summary>
    public void ZatamniSkip() {
        skipPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        skipSkip.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        skipResume.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        for (int i = 0; i < 10; ++i) {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    //za upis u file za ukljuci relaxed mod
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index) {
        // Stores the player index in activePlayerIndex as a side effect. Index 0 maps to
        // Player1.text, index 1 to Player2.text, and so on.
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        string recStariZaIspis = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        string recZaIspis = string.Empty;

        // Copies characters 0 to 36, replaces character 37 with the mode flag ('0' or '1' from
        // currentPlayerTimedRelaxedMode) and copies the rest from 38 on. The file must therefore
        // already hold at least 38 characters, or indexing throws.
        for (int i=0; i<37; ++i) {
            recZaIspis += recStariZaIspis[i];
        }
        if (currentPlayerTimedRelaxedMode == 0) {
            recZaIspis += '0';
        } else {
            recZaIspis += '1';
        }
        for (int i=38; i<recStariZaIspis.Length; ++i) {
            recZaIspis += recStariZaIspis[i];
        }

        // The whole file is overwritten, so every other character position must be carried over
        // unchanged by the loops above.
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", recZaIspis);
    }

    //za objasnjenje prvi nivo
    public bool ObjasnjenoUputstvoZaPrviNivo(int index) {
        // Reads the save file on every call. Character 6 holds the first-level explanation flag:
        // '0' means not yet shown, and any other character counts as shown. The file must exist
        // and be at least seven characters long.
        bool objasnjenoUputstvoZaPrviNivo = false;
        
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        string recIzFajla = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        if (recIzFajla[6] == '0') {
            objasnjenoUputstvoZaPrviNivo = false;
        } else {
            objasnjenoUputstvoZaPrviNivo = true;
        }

        return objasnjenoUputstvoZaPrviNivo;
    }

    /// <summary>
    /// Single-button version of the hover check. The OK button switches to its index-1 sprite and
    /// true is returned. Nothing is reset when the cursor is elsewhere;
    /// MouseNotOverObjasnjenjePrviNivo does that.
    /// </summary>
    public bool MouseOverObjasnjenjePrviNivo(GameObject objekatPodKursorom) {
        bool mouseOverDugme = false;

        if (objasnjenjePrviNivoOK == objekatPodKursorom) {
            objasnjenjePrviNivoOK.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverDugme = true;
        }
        return mouseOverDugme;
    }
    public void MouseNotOverObjasnjenjePrviNivo() {
        objasnjenjePrviNivoOK.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOK[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 1 when the OK button was clicked and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeObjasnjenjePrviNivo(GameObject kliknutiObjekat) {
        int clickCounter = 0;
        if (objasnjenjePrviNivoOK == kliknutiObjekat) {
            clickCounter = 1; //dugme ok
        }
        return clickCounter;
    }

    /// <summary>
    /// Resets the timer that both fades of this panel add to. The power-element panel uses the same
    /// field, so resetting either panel resets both.
    /// </summary>
    public void SetTimeOfAnimationObjasnjenjePrviNivoToZero() {
        timeOfAnimationObjasnjenjePrviNivo = 0f;
    }

    /// <summary>
    /// Same 0.25 s ramp as the skip fade, but also applied to the picture sprite
    /// objasnjenjePrviNivoSlicica. Alpha uses deltaColor, which here always equals the progress.
    /// </summary>
    public bool LevelFadeInObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool isFadeDone = false;
        timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;
        float fadeInPercentage = timeOfAnimationObjasnjenjePrviNivo / 0.25f;
        if (fadeInPercentage > 1) {
            fadeInPercentage = 1;
        }
        float deltaColor = fadeInPercentage;
        if (timeOfAnimationObjasnjenjePrviNivo > 0.25f) {
            isFadeDone = true;
        }

        objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
        objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
        objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);

        float deltaR = zavrsniColorNaslov.r * fadeInPercentage;
        float deltaG = zavrsniColorNaslov.g * fadeInPercentage;
        float deltaB = zavrsniColorNaslov.b * fadeInPercentage;
        float deltaA = zavrsniColorNaslov.a * deltaColor;
        textUMeniju[0].color = new Color(deltaR, deltaG, deltaB, deltaA);
        for (int i = 1; i < 10; ++i) {
            deltaR = zavrsniKolorText.r * fadeInPercentage;
            deltaG = zavrsniKolorText.g * fadeInPercentage;
            deltaB = zavrsniKolorText.b * fadeInPercentage;
            deltaA = zavrsniKolorText.a * deltaColor;
            textUMeniju[i].color = new Color(deltaR, deltaG, deltaB, deltaA);
        }

        return isFadeDone;
    }

    /// <summary>
    /// Runs from full color to transparent over 0.25 s on the shared timer, returning true once it
    /// has passed. Reset the timer first, or the fade ends at once.
    /// </summary>
    public bool LevelFadeOutObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool isFadeDone = false;
        timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;
        float fadeInPercentage = 1f - (timeOfAnimationObjasnjenjePrviNivo / 0.25f);
        if (fadeInPercentage < 0f) {
            fadeInPercentage = 0f;
        }
        float deltaColor = fadeInPercentage;
        if (timeOfAnimationObjasnjenjePrviNivo > 0.25f) {
            isFadeDone = true;
        }

        objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
        objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
        objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);

        float deltaR = zavrsniColorNaslov.r * fadeInPercentage;
        float deltaG = zavrsniColorNaslov.g * fadeInPercentage;
        float deltaB = zavrsniColorNaslov.b * fadeInPercentage;
        float deltaA = zavrsniColorNaslov.a * deltaColor;
        textUMeniju[0].color = new Color(deltaR, deltaG, deltaB, deltaA);
        for (int i = 1; i < 10; ++i) {
            deltaR = zavrsniKolorText.r * fadeInPercentage;
            deltaG = zavrsniKolorText.g * fadeInPercentage;
            deltaB = zavrsniKolorText.b * fadeInPercentage;
            deltaA = zavrsniKolorText.a * deltaColor;
            textUMeniju[i].color = new Color(deltaR, deltaG, deltaB, deltaA);
        }

        return isFadeDone;
    }

    /// <summary>
    /// Fills the shared labels for the first-level explanation. The heading is at y = 290, rows 1
    /// and 2 at 50 and -10, rows 3 and 4 use constants, and the remaining rows sit at the origin.
    /// </summary>
    public void AktivirajObjasnjenjePrviNivo(string[] stringoviZaObjasnjenjePrviNivo, int fontSizeNaslov, int fontSizeText) {
        objasnjenjePrviNivoPozadina.SetActive(true);
        objasnjenjePrviNivoSlicica.SetActive(true);
        objasnjenjePrviNivoOK.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < 10; ++i) {
            textUMeniju[i].text = stringoviZaObjasnjenjePrviNivo[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            } else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }
        textUMeniju[0].transform.localPosition = new Vector3(0f, 29f * 10f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(0f, 5f * 10f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, -1f * 10f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_Y, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_Y, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
    }
    /// <summary>
    /// Hides the explanation objects and the shared level-menu image.
    /// </summary>
    public void DeaktivirajObjasnjenjePrviNivo() {
        objasnjenjePrviNivoPozadina.SetActive(false);
        objasnjenjePrviNivoSlicica.SetActive(false);
        objasnjenjePrviNivoOK.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }
    /// <summary>
    /// Sets the background, picture, OK button and all ten labels to transparent black before a
    /// fade in.
    /// </summary>
    public void ZatamniObjasnjenjePrviNivo() {
        objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        for (int i = 0; i < 10; ++i) {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Marks the first-level explanation as seen by writing '1' at character 6. Characters 0 to 5
    /// are copied one by one and the rest from 7 on, so the file must hold at least seven
    /// characters. The result is what ObjasnjenoUputstvoZaPrviNivo reads back.
    /// </summary>
    public void PostaviUFajluDaJeObjasnjenPrviNivo(int index) {
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        string recStariZaIspis = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        string recZaIspis = string.Empty;

        recZaIspis += recStariZaIspis[0];
        recZaIspis += recStariZaIspis[1];
        recZaIspis += recStariZaIspis[2];
        recZaIspis += recStariZaIspis[3];
        recZaIspis += recStariZaIspis[4];
        recZaIspis += recStariZaIspis[5];
        recZaIspis += '1';
        for (int i = 7; i < recStariZaIspis.Length; ++i) {
            recZaIspis += recStariZaIspis[i];
        }

        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", recZaIspis);
    }
    
    /// <summary>
    /// Scans every slot up to BROJ_ELEMENATA. A slot counts only when elementPostoji is true and
    /// its vrstaElementa is 6 or 7. Returns false when there are no such slots.
    /// </summary>
    public bool PostojiPowerElement() {
        bool postojiPowerElement = false;

        for (int i = 0; i < BROJ_ELEMENATA; ++i) {
            if (elementPostoji[i]) {
                if ((vrstaElementa[i] == 6) || (vrstaElementa[i] == 7)) {
                    postojiPowerElement = true;
                }
            }
        }

        return postojiPowerElement;
    }

    /// <summary>
    /// Finds the last existing element of kind 6 or 7; if there is none, the index stays 0. It then
    /// adds one horizontal offset to every x coordinate of the power-element panel.
    /// </summary>
    public void UZavisnostiOdPozicijePowerElementaPomeriMeni() {
        int KOLONA_POWER_ELEMENTA = 0;
        float pomeraj = 0f;
        for (int i = 0; i < BROJ_ELEMENATA; ++i) {
            if (elementPostoji[i]) {
                if ((vrstaElementa[i] == 6) || (vrstaElementa[i] == 7)) {
                    KOLONA_POWER_ELEMENTA = i;
                }
            }
        }
        
        // The slot index is reduced to its column. Columns under 7 give 384 - (5 - k) * 128 + 50:
        // column 2 gives 50 and column 0 gives -206. Higher columns give -384 + (12 - k) * 128 -
        // 50: column 8 gives 78.
        KOLONA_POWER_ELEMENTA = KOLONA_POWER_ELEMENTA % BROJ_KOLONA;
        if (KOLONA_POWER_ELEMENTA < 7) {
            pomeraj = (384f - ((5 - KOLONA_POWER_ELEMENTA) * 128f) + 50);
        } else {
            pomeraj = (-384f + ((12 - KOLONA_POWER_ELEMENTA) * 128f) - 50);
        }

        // The offset is added, not assigned, so each call shifts the panel again from wherever the
        // previous call left it.
        OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_POZADINA_KOORDINATA_X += pomeraj;
        OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA1_KOORDINATA_X += pomeraj;
        OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA2_KOORDINATA_X += pomeraj;
        OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_OK_KOORDINATA_X += pomeraj;
        OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_NASLOV_KOORDINATA_X += pomeraj;
        OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_PRVI_RED_KOORDINATA_X += pomeraj;
        OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_DRUGI_RED_KOORDINATA_X += pomeraj;
    }

    //Power element
    public bool ObjasnjenoUputstvoZaPrviNivoPowerElement(int index) {
        // Same check as ObjasnjenoUputstvoZaPrviNivo, but it reads character 7, the power-element
        // explanation flag. The file must hold at least eight characters.
        bool objasnjenoUputstvoZaPrviNivoPowerElement = false;

        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        string recIzFajla = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        if (recIzFajla[7] == '0') {
            objasnjenoUputstvoZaPrviNivoPowerElement = false;
        } else {
            objasnjenoUputstvoZaPrviNivoPowerElement = true;
        }

        return objasnjenoUputstvoZaPrviNivoPowerElement;
    }

    /// <summary>
    /// Highlights the power-element OK button with its index-1 sprite and returns true while the
    /// cursor is on it.
    /// </summary>
    public bool MouseOverObjasnjenjePrviNivoPowerElement(GameObject objekatPodKursorom) {
        bool mouseOverDugme = false;

        if (objasnjenjePrviNivoOKPowerElement == objekatPodKursorom) {
            objasnjenjePrviNivoOKPowerElement.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOKPowerElement[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverDugme = true;
        }
        return mouseOverDugme;
    }
    /// <summary>
    /// Puts the power-element OK button back to its index-0 sprite.
    /// </summary>
    public void MouseNotOverObjasnjenjePrviNivoPowerElement() {
        objasnjenjePrviNivoOKPowerElement.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOKPowerElement[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 1 for a click on the power-element OK button, otherwise 0.
    /// </summary>
    public int PritisnutoDugmeObjasnjenjePrviNivoPowerElement(GameObject kliknutiObjekat) {
        int clickCounter = 0;
        if (objasnjenjePrviNivoOKPowerElement == kliknutiObjekat) {
            clickCounter = 1; //dugme ok
        }
        return clickCounter;
    }

    /// <summary>
    /// Resets timeOfAnimationObjasnjenjePrviNivo, the same field the first-level panel's fades use.
    /// </summary>
    public void SetTimeOfAnimationObjasnjenjePrviNivoPowerElementToZero() {
        timeOfAnimationObjasnjenjePrviNivo = 0f;
    }

    /// <summary>
    /// Same 0.25 s fade in on the shared timer, applied to the power-element background, both
    /// pictures, the OK button and the ten labels.
    /// </summary>
    public bool LevelFadeInObjasnjenjePrviNivoPowerElement(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool isFadeDone = false;
        timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;
        float fadeInPercentage = timeOfAnimationObjasnjenjePrviNivo / 0.25f;
        if (fadeInPercentage > 1) {
            fadeInPercentage = 1;
        }
        float deltaColor = fadeInPercentage;
        if (timeOfAnimationObjasnjenjePrviNivo > 0.25f) {
            isFadeDone = true;
        }

        objasnjenjePrviNivoPozadinaPowerElement.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
        objasnjenjePrviNivoPowerElementSlicica1.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
        objasnjenjePrviNivoPowerElementSlicica2.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
        objasnjenjePrviNivoOKPowerElement.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);

        float deltaR = zavrsniColorNaslov.r * fadeInPercentage;
        float deltaG = zavrsniColorNaslov.g * fadeInPercentage;
        float deltaB = zavrsniColorNaslov.b * fadeInPercentage;
        float deltaA = zavrsniColorNaslov.a * deltaColor;
        textUMeniju[0].color = new Color(deltaR, deltaG, deltaB, deltaA);
        for (int i = 1; i < 10; ++i) {
            deltaR = zavrsniKolorText.r * fadeInPercentage;
            deltaG = zavrsniKolorText.g * fadeInPercentage;
            deltaB = zavrsniKolorText.b * fadeInPercentage;
            deltaA = zavrsniKolorText.a * deltaColor;
            textUMeniju[i].color = new Color(deltaR, deltaG, deltaB, deltaA);
        }

        return isFadeDone;
    }

    /// <summary>
    /// Fades the power-element panel and labels back to transparent black over 0.25 s. Returns true
    /// once the shared timer is past that time.
    /// </summary>
    public bool LevelFadeOutObjasnjenjePrviNivoPowerElement(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool isFadeDone = false;
        timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;
        float fadeInPercentage = 1f - (timeOfAnimationObjasnjenjePrviNivo / 0.25f);
        if (fadeInPercentage < 0f) {
            fadeInPercentage = 0f;
        }
        float deltaColor = fadeInPercentage;
        if (timeOfAnimationObjasnjenjePrviNivo > 0.25f) {
            isFadeDone = true;
        }

        objasnjenjePrviNivoPozadinaPowerElement.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
        objasnjenjePrviNivoPowerElementSlicica1.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
        objasnjenjePrviNivoPowerElementSlicica2.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
        objasnjenjePrviNivoOKPowerElement.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);

        float deltaR = zavrsniColorNaslov.r * fadeInPercentage;
        float deltaG = zavrsniColorNaslov.g * fadeInPercentage;
        float deltaB = zavrsniColorNaslov.b * fadeInPercentage;
        float deltaA = zavrsniColorNaslov.a * deltaColor;
        textUMeniju[0].color = new Color(deltaR, deltaG, deltaB, deltaA);
        for (int i = 1; i < 10; ++i) {
            deltaR = zavrsniKolorText.r * fadeInPercentage;
            deltaG = zavrsniKolorText.g * fadeInPercentage;
            deltaB = zavrsniKolorText.b * fadeInPercentage;
            deltaA = zavrsniKolorText.a * deltaColor;
            textUMeniju[i].color = new Color(deltaR, deltaG, deltaB, deltaA);
        }

        return isFadeDone;
    }
}
