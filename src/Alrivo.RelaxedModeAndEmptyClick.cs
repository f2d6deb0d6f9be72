/*
 * Drives the relaxed-mode menu and the empty-click marker for the level screen.
 * AktivirajRelaxedMode shows the menu objects and lays out the text rows. LevelFadeOutRelaxedMode
 * is called each frame to fade them to transparent black until it returns true, and
 * DeaktivirajRelaxedMode hides them; ZatamniRelaxedMode jumps straight to the faded state. The
 * toggle choice is read into currentPlayerTimedRelaxedMode, which
 * UpisiUFilePromenuModaTimedRelaxedMode writes as one character of the player's save file. The
 * empty-click marker is started by PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno, advanced per
 * frame by AnimirajKlikUPrazno and can be stopped early by NasilnoOkoncajKlikUPrazno.
 */
using System;
using System.IO;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public partial class Alrivo : MonoBehaviour
{
    #region UserInterface override functions

    /// <summary>
    /// Called once per frame, it returns true once the accumulated time passes 0.25 seconds. This
    /// method never resets timeOfAnimationRelaxedMode, so it has to be back at zero before a new
    /// fade starts.
    /// </summary>
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool returnValue = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;

        // The fade is linear over 0.25 seconds and clamped at zero: at 0.1 s the factor is 1 -
        // 0.1/0.25 = 0.6, and from 0.25 s on it stays 0.
        float primenjenaVidljivost = 1.0f - timeOfAnimationRelaxedMode / 0.25f;
        if (primenjenaVidljivost < 0.0f)
        {
            primenjenaVidljivost = 0.0f;
        }

        var vidljivost = primenjenaVidljivost;

        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            returnValue = true;     // Uasav kad je fade out, zavrsen daje povratnu informaciju da je fadeout zavrsen.
        }


        // The same factor scales RGB and alpha, so each element darkens toward black while it
        // turns transparent.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(primenjenaVidljivost, primenjenaVidljivost, primenjenaVidljivost, vidljivost);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(primenjenaVidljivost, primenjenaVidljivost, primenjenaVidljivost, vidljivost);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(primenjenaVidljivost, primenjenaVidljivost, primenjenaVidljivost, vidljivost);
        }
        {
            // The title row uses zavrsniColorNaslov and all other rows use zavrsniKolorText, each
            // scaled by the fade factor.
            var r = zavrsniColorNaslov.r * primenjenaVidljivost;
            var g = zavrsniColorNaslov.g * primenjenaVidljivost;
            var b = zavrsniColorNaslov.b * primenjenaVidljivost;
            var a = zavrsniColorNaslov.a * vidljivost;

            textUMeniju[0].color = new Color(r, g, b, a);

            for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
            {
                r = zavrsniKolorText.r * primenjenaVidljivost;
                g = zavrsniKolorText.g * primenjenaVidljivost;
                b = zavrsniKolorText.b * primenjenaVidljivost;
                a = zavrsniKolorText.a * vidljivost;

                textUMeniju[i].color = new Color(r, g, b, a);

            }
        }
        return returnValue;
    }

    /// <summary>
    /// Expects stringoviRelaxedMode to hold at least UKUPAN_BROJ_REDOVA_U_MENIJU entries; row 0 is
    /// the title and gets fontSizeNaslov, every later row gets fontSizeText.
    /// </summary>
    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
    {
        relaxedModePozadina.SetActive(true);
        relaxedModeOK.SetActive(true);
        slikaZaLevelTimedRelaxedMode.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviRelaxedMode[i];

            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // The layout is fixed for rows 0 to 9, so textUMeniju needs at least ten entries; rows 6
        // to 9 are parked at the local origin.
        textUMeniju[0].transform.localPosition = new Vector3(597.0f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1.0f);
        textUMeniju[1].transform.localPosition = new Vector3(597.0f, 200.0f, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(597.0f, 140.0f, 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3(597.0f, 60.0f, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(597.0f, 0.0f, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80.0f, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    public void DeaktivirajRelaxedMode()
    {
        relaxedModePozadina.SetActive(false);
        relaxedModeOK.SetActive(false);
        slikaZaLevelTimedRelaxedMode.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets everything to the fully faded end state of LevelFadeOutRelaxedMode at once, without
    /// touching the fade timer.
    /// </summary>
    public void ZatamniRelaxedMode()
    {
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }



    public void CurrentPlayerTimedRelaxedModeUpdate()
    {
        // The toggle is only read after the script reports submitted; otherwise
        // currentPlayerTimedRelaxedMode keeps its previous value.
        if (levelTimedRelaxedModeScript.submitted)
        {


            if (levelTimedRelaxedModeToggle.isOn == true)
            {
                currentPlayerTimedRelaxedMode = 1;
            }
            else
            {
                currentPlayerTimedRelaxedMode = 0;
            }
        }
    }

    public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
    {

        // Also makes index the active player; save files are numbered from one, so index 0 reads
        // Player1.text.
        activePlayerIndex = index;

        docpath = Application.persistentDataPath;
        string textZaUpis = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1)
            + ".text");
        string zaUpis = string.Empty;

        // Rebuilds the text with only the character at position 37 replaced by '0' or '1' and
        // everything else copied unchanged, which requires the file to hold at least 38
        // characters.
        for (int i = 0; i < 37; i++)
        {
            zaUpis += textZaUpis[i];
        }

        if (currentPlayerTimedRelaxedMode == 0)
        {
            zaUpis += '0';
        }
        else
        {
            zaUpis += '1';
        }

        for (int i = 38; i < textZaUpis.Length; i++)
        {
            zaUpis += textZaUpis[i];
        }

        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1)
            + ".text", zaUpis);
    }

    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        timeOfAnimationKlikUPrazno = 0.0f;
        animacijaUTokuKlikUPrazno = true;

        klikUPrazno.SetActive(true);

        // The main camera converts the click point from screen pixels to world coordinates, and it
        // is stored so every animation frame reuses it.
        Vector3 pixelCoordinats = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        klikUPraznoKoordinataX = pixelCoordinats.x;
        klikUPraznoKoordinataY = pixelCoordinats.y;

        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f);
        // Starts transparent so nothing shows before the first animation frame.
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    }

    public void AnimirajKlikUPrazno()
    {
        // Animiraj samo ukoliko je "Animacija u toku" true, da inicijalizacija ne aktivira animaciju.
        if (animacijaUTokuKlikUPrazno == true)
        {
            timeOfAnimationKlikUPrazno += Time.deltaTime;

            // Visibility and scale follow the same half sine wave over
            // UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO: zero at the start, one at half the duration
            // and back near zero at the end; with a duration of 1 s, a time of 0.25 s gives
            // sin(pi/4), about 0.71.
            float primenjenaVidljivost = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (primenjenaVidljivost < 0.0f)
            {
                primenjenaVidljivost = 0.0f;
            }
            var vidljivost = primenjenaVidljivost;

            float primenjenaVelicina = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (primenjenaVelicina < 0.0f)
            {
                primenjenaVelicina = 0.0f;
            }
            var velicina = primenjenaVelicina;

            // Do odabranog vremena traje animacija, a onda se postavlja 
            // vreme animacije 0.0f i animacijaUTokuKlikUPrazno = false; i neaktivira se slika klikUPrazno.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0.0f;
                klikUPrazno.SetActive(false);
            }
            else
            {
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f);
                klikUPrazno.transform.localScale = new Vector3(velicina, velicina, 1.0f);
                klikUPrazno.GetComponent<Renderer>().material.color = new Color(primenjenaVidljivost, primenjenaVidljivost, primenjenaVidljivost, vidljivost);
            }
        }
    }

    /// <summary>
    /// Stops the marker immediately and leaves the timer as is, since
    /// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno sets it back to zero on the next start.
    /// </summary>
    public void NasilnoOkoncajKlikUPrazno()
    {
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
    }
    #endregion
}
