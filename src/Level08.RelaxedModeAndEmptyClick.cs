/*
 * Runs the relaxed-mode panel of Level08 and a short animation for a click on empty space.
 * AktivirajRelaxedMode shows the panel objects and fills and places the menu text rows.
 * LevelFadeOutRelaxedMode is meant to be called every frame and fades them to transparent black
 * over 0.25 seconds, while ZatamniRelaxedMode blanks them at once and DeaktivirajRelaxedMode hides
 * them. The player's relaxed-mode choice is read from a toggle and written as one character into
 * that player's save file. The click animation is started by
 * PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno, advanced each frame by AnimirajKlikUPrazno and
 * can be cut short by NasilnoOkoncajKlikUPrazno.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public partial class Level08 : MonoBehaviour
{
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;

        // The timer only grows here and is never reset in this method, so it must be zeroed before
        // a new fade starts.
        timeOfAnimationRelaxedMode += Time.deltaTime;
        // Visibility falls linearly, so at 0.1 seconds it is 1 - 0.4 = 0.6, and it is clamped to 0
        // once 0.25 seconds have passed.
        float vidljivost = 1 - timeOfAnimationRelaxedMode/0.25f;
        if (vidljivost < 0)
        {
            vidljivost = 0;
        }

        float vidljivostAlfaKanala = vidljivost;
        // Completion needs strictly more than 0.25 seconds, so the finishing frame has already set
        // every color to zero alpha before it returns true.
        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            animacijaZavrsena = true;
        }

        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, vidljivostAlfaKanala);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(vidljivost, vidljivost, vidljivost, vidljivostAlfaKanala);

        // The child images are fetched again on every frame and stored in the shared images field.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(vidljivost, vidljivost, vidljivost, vidljivostAlfaKanala);
        }

        {
            // Each row fades from the given final color, so a title alpha of 1 becomes 0.6 when
            // visibility is 0.6.
            float r = zavrsniColorNaslov.r * vidljivost;
            float g = zavrsniColorNaslov.g * vidljivost;
            float b = zavrsniColorNaslov.b * vidljivost;
            float a = zavrsniColorNaslov.a * vidljivostAlfaKanala;
            textUMeniju[0].color = new Color(r, g, b, a);

            for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
            {
                r = zavrsniKolorText.r * vidljivost;
                g = zavrsniKolorText.g * vidljivost;
                b = zavrsniKolorText.b * vidljivost;
                a = zavrsniKolorText.a * vidljivostAlfaKanala;
                textUMeniju[i].color = new Color(r, g, b, a);
            }
        }

        return animacijaZavrsena;
    }
    public void AktivirajRelaxedMode(String[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
    {
        relaxedModePozadina.SetActive(true);
        relaxedModeOK.SetActive(true);
        slikaZaLevelTimedRelaxedMode.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        // stringoviRelaxedMode needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries or indexing
        // throws.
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

        // Rows 0 to 5 get fixed local positions and rows 6 to 9 are moved to the origin, so
        // textUMeniju must hold at least ten entries.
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
    public void DeaktivirajRelaxedMode()
    {
        relaxedModePozadina.SetActive(false);
        relaxedModeOK.SetActive(false);
        slikaZaLevelTimedRelaxedMode.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }
    public void ZatamniRelaxedMode()
    {
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(0, 0, 0, 0);
        }

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }
    public void CurrentPlayerTimedRelaxedModeUpdate()
    {
        // Nothing changes until the script reports a submit, so the previous choice is kept until
        // then.
        if (levelTimedRelaxedModeScript.submitted)
        {
            if (levelTimedRelaxedModeToggle.isOn)
            {
                currentPlayerTimedRelaxedMode = 1;
            }
            else
            {
                currentPlayerTimedRelaxedMode = 0;
            }
        }
    }
    /// <summary>
    /// Sets activePlayerIndex and rewrites Player{index+1}.text, so index 0 gives Player1.text.
    /// Only the character at position 37 is replaced with '0' or '1'. The file must have at least
    /// 38 characters, or reading tekst[i] throws.
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
    {
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        String tekst = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1)
            + ".text");
        String tekstZaUpisUFile = String.Empty;
        for (int i = 0; i < 37; i++)
        {
            tekstZaUpisUFile += tekst[i];
        }
        if (currentPlayerTimedRelaxedMode == 0)
        {
            tekstZaUpisUFile += '0';
        }
        else
        {
            tekstZaUpisUFile += '1';
        }
        for (int i = 38; i < tekst.Length; i++)
        {
            tekstZaUpisUFile += tekst[i];
        }

        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1)
            + ".text", tekstZaUpisUFile);
    }
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        timeOfAnimationKlikUPrazno = 0;
        animacijaUTokuKlikUPrazno = true;
        klikUPrazno.SetActive(true);
        // The sprite is placed at the world point under the mouse with z set to 0. It starts fully
        // transparent so nothing shows before the first animation frame.
        Vector3 pocetnaPozicijaKlikaUPrazno = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = pocetnaPozicijaKlikaUPrazno.x;
        klikUPraznoKoordinataY = pocetnaPozicijaKlikaUPrazno.y;
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
    }
    public void AnimirajKlikUPrazno()
    {
        if (animacijaUTokuKlikUPrazno)
        {
            timeOfAnimationKlikUPrazno += Time.deltaTime;
            // sin(pi*t/T) rises from 0 to 1 at half the duration and returns to 0 at the end, so
            // at t = T/4 it is about 0.71. Brightness, alpha and scale all follow this curve, and
            // the clamp stops negative values just past T.
            float alfaRGB = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (alfaRGB < 0)
            {
                alfaRGB = 0;
            }
            float alfaKanal = alfaRGB;
            float velicina = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (velicina < 0)
            {
                velicina = 0;
            }

            // Past the total duration the sprite is hidden and the timer is zeroed, ready for the
            // next click.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0;

                klikUPrazno.SetActive(false);
            }
            else
            {
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
                klikUPrazno.transform.localScale = new Vector3(velicina, velicina, 1);

                klikUPrazno.GetComponent<Renderer>().material.color = new Color(alfaRGB, alfaRGB, alfaRGB, alfaKanal);
            }
        }
    }
    public void NasilnoOkoncajKlikUPrazno()
    {
        // The timer is left as it is here, because the start method zeroes it before the next run.
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
    }
}
