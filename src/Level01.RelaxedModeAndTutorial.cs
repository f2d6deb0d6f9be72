/*
 * Drives the in-level overlays of this level: a relaxed/timed mode panel, a first-level
 * explanation panel with a bobbing arrow and an OK button, and a short pulse drawn where a click
 * lands on nothing. Each panel is shown by an Aktiviraj method that fills and places the shared
 * textUMeniju rows, made fully transparent by a Zatamni method, then faded per frame by methods
 * that add Time.deltaTime to a timer field and return true once 0.25 s have passed. The fade
 * methods only ever add to their timer, so the caller has to reset it before each fade. Player
 * choices are saved by reading the active player's text file under persistentDataPath, replacing
 * one character (index 37 for the mode, index 3 for the explanation flag) and writing the whole
 * string back.
 */
#pragma warning disable 0618

#region Importi
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
#endregion

/// <summary>
/// Deo skripte Level01 koji upravlja panelom relaxed moda, objasnjenjem za prvi nivo i animacijom klika u prazno,
/// kao i upisom izabranog moda i podatka o procitanom objasnjenju u fajl aktivnog igraca.
/// </summary>
public partial class Level01 : MonoBehaviour {

    /// <summary>
    /// Fade out panela relaxed moda u trajanju od 0.25 sekundi.
    /// </summary>
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {


        bool animacijaJeZavrsena = false;


        // The timer only grows here. It must be zero when the fade starts, or the panel jumps
        // partway into the fade on the first frame.
        timeOfAnimationRelaxedMode = timeOfAnimationRelaxedMode + Time.deltaTime;


        // Linear ramp from 1 down to 0 over 0.25 s, clamped at 0. For example, t = 0.1 gives 1 -
        // 0.4 = 0.6, and t = 0.3 gives -0.2, which is clamped to 0.
        float srednjaVrednostColoraR = 1 - timeOfAnimationRelaxedMode / 0.25f;
        if (srednjaVrednostColoraR < 0) {
            srednjaVrednostColoraR = 0;
        }

        float alfa = srednjaVrednostColoraR;


        // Completion is reported on the first frame where the timer is strictly past 0.25 s.
        // Because the factor is already clamped to 0, that frame draws everything fully
        // transparent before the caller sees true.
        if (timeOfAnimationRelaxedMode > 0.25f) {
            animacijaJeZavrsena = true;
        }



        // Gray level and alpha both use the same factor, so the background and the OK button fade
        // toward transparent black, not just toward lower opacity.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(srednjaVrednostColoraR, srednjaVrednostColoraR, srednjaVrednostColoraR, alfa);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(srednjaVrednostColoraR, srednjaVrednostColoraR, srednjaVrednostColoraR, alfa);


        // The Image children are looked up again on every call, so images added or removed under
        // the panel are still included in the fade.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();


        foreach (Image image in images) {
            image.color = new Color(srednjaVrednostColoraR, srednjaVrednostColoraR, srednjaVrednostColoraR, alfa);
        }


        // The title keeps the hue passed in as zavrsniColorNaslov. Its channels are only scaled,
        // so at factor 0.6 a title color of (1, 0.5, 0, 1) becomes (0.6, 0.3, 0, 0.6).
        float r = zavrsniColorNaslov.r * srednjaVrednostColoraR;
        float g = zavrsniColorNaslov.g * srednjaVrednostColoraR;
        float b = zavrsniColorNaslov.b * srednjaVrednostColoraR;

        float a = zavrsniColorNaslov.a * alfa;

        textUMeniju[0].color = new Color(r, g, b, a);

        // Every row after the title gets the same scaled body color. Rows that hold no text in the
        // current panel are faded too, which is harmless.
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {

            r = zavrsniKolorText.r * srednjaVrednostColoraR;
            g = zavrsniKolorText.g * srednjaVrednostColoraR;
            b = zavrsniKolorText.b * srednjaVrednostColoraR;

            a = zavrsniKolorText.a * alfa;

            textUMeniju[i].color = new Color(r, g, b, a);

        }


        return animacijaJeZavrsena;
    }

    /// <summary>
    /// Aktivira se meni relaxed moda spram prosledjenih stringova i velicina fontova.
    /// </summary>
    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText) {


        relaxedModePozadina.SetActive(true);


        relaxedModeOK.SetActive(true);


        slikaZaLevelTimedRelaxedMode.SetActive(true);


        slikaZaMenijeULevelu.SetActive(true);


        // stringoviRelaxedMode must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, or indexing
        // throws partway through and leaves the rows half filled.
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {

            textUMeniju[i].text = stringoviRelaxedMode[i];

            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
            }

        }


        // Rows 0 to 5 sit at fixed local positions: title on top, then rows 1 to 4 stacked at x =
        // 597. Row 5 uses its own x constant.
        textUMeniju[0].transform.localPosition = new Vector3(597, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1);


        textUMeniju[1].transform.localPosition = new Vector3(597, 200, 1);


        textUMeniju[2].transform.localPosition = new Vector3(597, 140, 1);


        textUMeniju[3].transform.localPosition = new Vector3(597, 60, 1);


        textUMeniju[4].transform.localPosition = new Vector3(597, 0, 1);


        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80, 1);

        // Rows 6 to 9 are parked at the local origin because this panel does not use them.
        // textUMeniju must therefore have at least ten elements.
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
    }

    /// <summary>
    /// Deaktivira se meni relaxed moda.
    /// </summary>
    public void DeaktivirajRelaxedMode() {


        relaxedModePozadina.SetActive(false);


        relaxedModeOK.SetActive(false);


        slikaZaLevelTimedRelaxedMode.SetActive(false);


        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    ///  Zatamnjivanje potrebno da svi elementi relaxed moda budu prozirni.
    /// </summary>
    public void ZatamniRelaxedMode() {


        // Sets every relaxed-mode element to transparent black. This matches the state that
        // LevelFadeOutRelaxedMode ends in, so the panel can be shown without a visible flash.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);


        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();


        foreach (Image image in images) {
            image.color = new Color(0f, 0f, 0f, 0f);
        }


        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {

            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);

        }
    }

    /// <summary>
    /// Ako je izbor potvrdjen, mod igraca se postavlja spram stanja toggle-a (1 ili 0).
    /// </summary>
    public void CurrentPlayerTimedRelaxedModeUpdate() {

        // If the toggle's choice has not been submitted, currentPlayerTimedRelaxedMode keeps its
        // previous value. Run this before UpisiUFilePromenuModaTimedRelaxedMode, which writes
        // whatever value is stored at that moment.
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
    /// Upis izabranog moda (timed/relaxed) u fajl aktivnog igraca.
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index) {


        // The index is zero-based, while file names start at 1: index 0 reads Player1.text.
        activePlayerIndex = index;


        docpath = Application.persistentDataPath;
        string playerStats = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");


        string rezPlayerStats = string.Empty;


        // Copies characters 0 to 36 unchanged. The file must hold at least 37 characters, or
        // indexing throws before anything is written.
        for (int i = 0; i < 37; i++) {
            rezPlayerStats = rezPlayerStats + playerStats[i];
        }


        // Any nonzero mode value is written as '1'. Only exactly 0 is written as '0'.
        if (currentPlayerTimedRelaxedMode == 0) {
            rezPlayerStats = rezPlayerStats + '0';
        }
        else {
            rezPlayerStats = rezPlayerStats + '1';
        }


        // Resuming at 38 drops the old character at 37, so the result has the same length as the
        // input and every other position keeps its place. A 37-character file grows to 38.
        for (int i = 38; i < playerStats.Length; i++) {
            rezPlayerStats = rezPlayerStats + playerStats[i];
        }


        // The whole file is overwritten with the rebuilt string. An exception from the read or
        // from indexing leaves the file untouched.
        System.IO.File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", rezPlayerStats);
    }

    /// <summary>
    /// Postavljanje pocetnih vrednosti animacije klika u prazno na poziciji misa.
    /// </summary>
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno() {


        timeOfAnimationKlikUPrazno = 0f;
        animacijaUTokuKlikUPrazno = true;


        // The object is activated before it is positioned and made transparent. Because the color
        // is set to alpha 0 in the same call, the first frame shows nothing until
        // AnimirajKlikUPrazno starts scaling it.
        klikUPrazno.SetActive(true);


        // Converts screen pixels to world space using the main camera. The stored x and y are then
        // reused on every animation frame, so the pulse stays where the click happened even if the
        // mouse moves.
        Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);


        klikUPraznoKoordinataX = mousePosition.x;
        klikUPraznoKoordinataY = mousePosition.y;


        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);


        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    }

    /// <summary>
    /// Animacija klika u prazno pomocu sin funkcije.
    /// </summary>
    public void AnimirajKlikUPrazno() {


        // Does nothing unless PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno has started a pulse.
        // This makes it fine to call every frame.
        if (animacijaUTokuKlikUPrazno) {


            timeOfAnimationKlikUPrazno += Time.deltaTime;


            // Half a sine period over UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO: the value rises from 0
            // to 1 at the midpoint and falls back to 0 at the end. At a quarter of the duration it
            // is about 0.707. Negative values past the end are clamped to 0.
            float a = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);


            if (a < 0) {
                a = 0f;
            }


            float alfa = a;


            // The scale follows the same curve as the brightness, so the pulse grows and shrinks
            // while it brightens and fades.
            float x = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);


            if (x < 0) {
                x = 0f;
            }


            // Once the duration is exceeded, the pulse stops, its timer resets and the object is
            // hidden. The last visible frame is the one before this, so no zero-scale frame is
            // drawn.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO) {


                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0.0f;


                klikUPrazno.SetActive(false);
            }
            else {


                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);


                klikUPrazno.transform.localScale = new Vector3(x, x, 1);


                klikUPrazno.GetComponent<Renderer>().material.color = new Color(a, a, a, alfa);
            }
        }
    }

    /// <summary>
    /// Nasilan prekid animacije klika u prazno.
    /// </summary>
    public void NasilnoOkoncajKlikUPrazno() {


        // The timer is not reset here. That is enough, because the start method sets it back to 0
        // before the next pulse.
        animacijaUTokuKlikUPrazno = false;


        klikUPrazno.SetActive(false);
    }

    /// <summary>
    /// Provera u fajlu aktivnog igraca (4. karakter) da li je objasnjenje za prvi nivo vec procitano.
    /// </summary>
    public bool ObjasnjenoUputstvoZaPrviNivo(int index) {


        bool objasnjeno = false;


        activePlayerIndex = index;


        docpath = Application.persistentDataPath;
        string playerStats = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");


        // Any character other than '0' at index 3 counts as already read. The file needs at least
        // four characters.
        if (playerStats[3] == '0') {
            objasnjeno = false;
        }
        else {
            objasnjeno = true;
        }


        return objasnjeno;
    }

    /// <summary>
    /// Provera da li je mis nad dugmetom OK; ako jeste, dugme dobija drugi izgled.
    /// </summary>
    public bool MouseOverObjasnjenjePrviNivo(GameObject gameObjectNaKojeJeKursor) {


        bool overOrNot = false;


        // Only when the cursor is over the OK button is its sprite switched to the highlighted
        // pattern in slot 1. Otherwise the sprite is left as it was, so restoring it is up to
        // MouseNotOverObjasnjenjePrviNivo.
        if (objasnjenjePrviNivoOK == gameObjectNaKojeJeKursor) {


            objasnjenjePrviNivoOK.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOK[1].GetComponent<SpriteRenderer>().sprite;


            overOrNot = true;
        }


        return overOrNot;
    }

    /// <summary>
    /// Povratak u normalnu boju.
    /// </summary>
    public void MouseNotOverObjasnjenjePrviNivo() {


        objasnjenjePrviNivoOK.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Provera kliktenja na objas njenje prvi nivo OK dugme.
    /// </summary>
    public int PritisnutoDugmeObjasnjenjePrviNivo(GameObject kliknutiObjekat) {


        int rez = 0;


        // Returns 1 when the clicked object is the explanation's OK button and 0 for anything
        // else, including null.
        if (objasnjenjePrviNivoOK == kliknutiObjekat) {
            rez = 1;
        }


        return rez;
    }

    /// <summary>
    /// Postavljanje timeOfAnimationObjasnjenjePrviNivo u nulu.
    /// </summary>
    public void SetTimeOfAnimationObjasnjenjePrviNivoToZero() {


        timeOfAnimationObjasnjenjePrviNivo = 0f;
    }

    /// <summary>
    /// Postavljanje timeOfAnimationObjasnjenjePrviNivoStrelica u nulu.
    /// </summary>
    public void SetTimeOfAnimationStrelicaObjasnjenjePrviNivoToZero() {


        timeOfAnimationObjasnjenjePrviNivoStrelica = 0f;
    }

    /// <summary>
    /// Fade in pozadine u objasnjenju.
    /// </summary>
    public bool LevelFadeInObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText) {


        bool animacijaJeZavrsena = false;


        // The arrow has its own timer, which keeps running during both fades. Calling
        // AnimirajStrelicuObjasnjenjePrviNivo in the same frame would advance it twice and double
        // the bob speed.
        timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;
        timeOfAnimationObjasnjenjePrviNivoStrelica += Time.deltaTime;


        // Mirror of the fade-out ramp: t/0.25 clamped at 1. For example, t = 0.1 gives 0.4, and
        // any t of 0.25 or more gives full brightness.
        float srednjaVrednostColoraR = timeOfAnimationObjasnjenjePrviNivo / 0.25f;
        if (srednjaVrednostColoraR > 1) {
            srednjaVrednostColoraR = 1;
        }

        float alfa = srednjaVrednostColoraR;


        if (timeOfAnimationObjasnjenjePrviNivo > 0.25f) {
            animacijaJeZavrsena = true;
        }



        objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(srednjaVrednostColoraR, srednjaVrednostColoraR, srednjaVrednostColoraR, alfa);
        objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(srednjaVrednostColoraR, srednjaVrednostColoraR, srednjaVrednostColoraR, alfa);
        objasnjenjePrviNivoStrelica.GetComponent<Renderer>().material.color = new Color(srednjaVrednostColoraR, srednjaVrednostColoraR, srednjaVrednostColoraR, alfa);


        trenutnaPozicijaXObjasnjenjePrviNivoStrelica = 0;


        // The arrow bobs 20 units above and below its base y, with sin(10t) repeating roughly
        // every 0.63 s. The fades move it too, so it does not freeze while the panel appears or
        // disappears.
        trenutnaPozicijaYObjasnjenjePrviNivoStrelica = OBJASNJENJE_PRVI_NIVO_STRELICA_KOORDINATA_Y + 20f * (Mathf.Sin(10 * timeOfAnimationObjasnjenjePrviNivoStrelica));


        objasnjenjePrviNivoStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXObjasnjenjePrviNivoStrelica, trenutnaPozicijaYObjasnjenjePrviNivoStrelica, 1);


        float r = zavrsniColorNaslov.r * srednjaVrednostColoraR;
        float g = zavrsniColorNaslov.g * srednjaVrednostColoraR;
        float b = zavrsniColorNaslov.b * srednjaVrednostColoraR;

        float a = zavrsniColorNaslov.a * alfa;

        // Title and body colors are scaled by the fade factor, as in the relaxed-mode fade, so
        // both end exactly at the passed colors when the factor reaches 1.
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {

            r = zavrsniKolorText.r * srednjaVrednostColoraR;
            g = zavrsniKolorText.g * srednjaVrednostColoraR;
            b = zavrsniKolorText.b * srednjaVrednostColoraR;

            a = zavrsniKolorText.a * alfa;

            textUMeniju[i].color = new Color(r, g, b, a);

        }


        return animacijaJeZavrsena;
    }

    /// <summary>
    /// Fade out objasnjenja za prvi nivo.
    /// </summary>
    public bool LevelFadeOutObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText) {


        bool animacijaJeZavrsena = false;


        timeOfAnimationObjasnjenjePrviNivo = timeOfAnimationObjasnjenjePrviNivo + Time.deltaTime;
        timeOfAnimationObjasnjenjePrviNivoStrelica += Time.deltaTime;


        // Shares timeOfAnimationObjasnjenjePrviNivo with the fade-in. It has to be reset with
        // SetTimeOfAnimationObjasnjenjePrviNivoToZero between the two, or the fade-out starts
        // already finished.
        float srednjaVrednostColoraR = 1 - timeOfAnimationObjasnjenjePrviNivo / 0.25f;
        if (srednjaVrednostColoraR < 0) {
            srednjaVrednostColoraR = 0;
        }

        float alfa = srednjaVrednostColoraR;


        if (timeOfAnimationObjasnjenjePrviNivo > 0.25f) {
            animacijaJeZavrsena = true;
        }



        objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(srednjaVrednostColoraR, srednjaVrednostColoraR, srednjaVrednostColoraR, alfa);
        objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(srednjaVrednostColoraR, srednjaVrednostColoraR, srednjaVrednostColoraR, alfa);
        objasnjenjePrviNivoStrelica.GetComponent<Renderer>().material.color = new Color(srednjaVrednostColoraR, srednjaVrednostColoraR, srednjaVrednostColoraR, alfa);


        trenutnaPozicijaXObjasnjenjePrviNivoStrelica = 0;


        trenutnaPozicijaYObjasnjenjePrviNivoStrelica = OBJASNJENJE_PRVI_NIVO_STRELICA_KOORDINATA_Y + 20f * (Mathf.Sin(10 * timeOfAnimationObjasnjenjePrviNivoStrelica));


        objasnjenjePrviNivoStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXObjasnjenjePrviNivoStrelica, trenutnaPozicijaYObjasnjenjePrviNivoStrelica, 1);


        float r = zavrsniColorNaslov.r * srednjaVrednostColoraR;
        float g = zavrsniColorNaslov.g * srednjaVrednostColoraR;
        float b = zavrsniColorNaslov.b * srednjaVrednostColoraR;

        float a = zavrsniColorNaslov.a * alfa;

        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {

            r = zavrsniKolorText.r * srednjaVrednostColoraR;
            g = zavrsniKolorText.g * srednjaVrednostColoraR;
            b = zavrsniKolorText.b * srednjaVrednostColoraR;

            a = zavrsniKolorText.a * alfa;

            textUMeniju[i].color = new Color(r, g, b, a);

        }


        return animacijaJeZavrsena;
    }

    /// <summary>
    /// Aktiviranjee svih text menu elementa kao i pozadina objasnjene u menijima u nivim.
    /// </summary>
    public void AktivirajObjasnjenjePrviNivo(string[] stringoviZaObjasnjenjePrviNivo, int fontSizeNaslov, int fontSizeText) {


        objasnjenjePrviNivoPozadina.SetActive(true);


        objasnjenjePrviNivoOK.SetActive(true);


        objasnjenjePrviNivoStrelica.SetActive(true);


        slikaZaMenijeULevelu.SetActive(true);


        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {

            // stringoviZaObjasnjenjePrviNivo needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries,
            // as in AktivirajRelaxedMode.
            textUMeniju[i].text = stringoviZaObjasnjenjePrviNivo[i];

            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
            }

        }


        // Explanation rows are centred at x = 0. Only rows 0 to 4 get distinct heights, and rows 5
        // to 9 are parked at the origin.
        textUMeniju[0].transform.localPosition = new Vector3(0, OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y, 1);


        textUMeniju[1].transform.localPosition = new Vector3(0, OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y, 1);


        textUMeniju[2].transform.localPosition = new Vector3(0, 120, 1);


        textUMeniju[3].transform.localPosition = new Vector3(0, 60, 1);


        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);


        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);


        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
    }

    /// <summary>
    /// Deaktiviranjee svih text menu elementa kao i pozadina objasnjene u menijima u nivim.
    /// </summary>
    public void DeaktivirajObjasnjenjePrviNivo() {


        objasnjenjePrviNivoPozadina.SetActive(false);


        objasnjenjePrviNivoOK.SetActive(false);


        objasnjenjePrviNivoStrelica.SetActive(false);


        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Zatamnjivanje svih elemenata objasnjenja da bi bili prozirni pre fade in animacije.
    /// </summary>
    public void ZatamniObjasnjenjePrviNivo() {


        // Call this before the fade-in so the first frame, drawn before any time has been added,
        // does not show the panel at its previous colors.
        objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        objasnjenjePrviNivoStrelica.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);


        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {

            textUMeniju[i].color = new Color(0, 0, 0, 0);

        }
    }

    /// <summary>
    /// Animacija strelice u objasnjenju za prvi nivo.
    /// </summary>
    public void AnimirajStrelicuObjasnjenjePrviNivo() {

        timeOfAnimationObjasnjenjePrviNivoStrelica += Time.deltaTime;


        trenutnaPozicijaXObjasnjenjePrviNivoStrelica = 0;


        // Moves the arrow with the same formula the fades use, for frames where neither fade is
        // running, so the bobbing continues without a jump.
        trenutnaPozicijaYObjasnjenjePrviNivoStrelica = OBJASNJENJE_PRVI_NIVO_STRELICA_KOORDINATA_Y + 20f * (Mathf.Sin(10 * timeOfAnimationObjasnjenjePrviNivoStrelica));


        objasnjenjePrviNivoStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXObjasnjenjePrviNivoStrelica, trenutnaPozicijaYObjasnjenjePrviNivoStrelica, 1);
    }

    /// <summary>
    /// Upis u fajl aktivnog igraca (4. karakter) da je objasnjenje za prvi nivo procitano.
    /// </summary>
    public void PostaviUFajluDaJeObjasnjenPrviNivo(int index) {


        activePlayerIndex = index;


        docpath = Application.persistentDataPath;
        string playerStats = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");


        string rezPlayerStats = string.Empty;


        // Characters 0 to 2 are copied and index 3 is forced to '1'. The file needs at least three
        // characters. A three-character file grows to four, and a longer one keeps its length.
        rezPlayerStats = rezPlayerStats + playerStats[0];
        rezPlayerStats = rezPlayerStats + playerStats[1];
        rezPlayerStats = rezPlayerStats + playerStats[2];
        rezPlayerStats = rezPlayerStats + '1';


        for (int i = 4; i < playerStats.Length; i++) {
            rezPlayerStats = rezPlayerStats + playerStats[i];
        }


        // The rebuilt string replaces the whole file. ObjasnjenoUputstvoZaPrviNivo will then
        // report the explanation as read for this player.
        System.IO.File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", rezPlayerStats);
    }
}
