/*
 * Drives a level menu's relaxed-mode panel and a short animation for clicks on empty space.
 * AktivirajRelaxedMode shows the panel objects, fills the shared textUMeniju rows and places them.
 * LevelFadeOutRelaxedMode is meant to be called every frame until it returns true, dimming the
 * panel, its child images and every text row together. ZatamniRelaxedMode and
 * DeaktivirajRelaxedMode blank or hide the same objects. The player's timed or relaxed choice is
 * taken from a toggle and written as a single character into that player's save file. The click
 * animation is started by PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno, advanced each frame by
 * AnimirajKlikUPrazno, and can be stopped early by NasilnoOkoncajKlikUPrazno.
 */
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level09 : MonoBehaviour
{
    /*
     * FADE - OUT RELAXED MODE 
     */
    public Boolean LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        Boolean animacijaZavrsena = false;
        // The elapsed time builds up across calls and is not reset here, so it has to be zeroed
        // before a new fade starts.
        timeOfAnimationRelaxedMode += Time.deltaTime;
        // Alpha falls linearly from 1 to 0 over 0.25 s. For example, after 0.1 s it is 1 - 0.4 =
        // 0.6, and past 0.25 s it is clamped to 0.
        float alpha = 1 - (timeOfAnimationRelaxedMode / 0.25f);
        if (alpha < 0)
        {
            alpha = 0;
        }
        float specialAlphaSlike = alpha;
        // On the frame that crosses 0.25 s, the colours below are still written at alpha 0 before
        // true is returned.
        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            animacijaZavrsena = true;
        }
        // RGB is scaled by alpha as well as the alpha channel, so the objects darken toward black
        // while becoming transparent.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, specialAlphaSlike);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, specialAlphaSlike);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<UnityEngine.UI.Image>();
        foreach (UnityEngine.UI.Image image in images)
        {
            image.color = new Color(alpha, alpha, alpha, specialAlphaSlike);
        }
        // Row 0 fades from the title colour and the remaining rows from the text colour, with each
        // channel multiplied by alpha. For example, a red of 0.8 at alpha 0.5 becomes 0.4.
        float r = zavrsniColorNaslov.r * alpha;
        float g = zavrsniColorNaslov.g * alpha;
        float b = zavrsniColorNaslov.b * alpha;
        float a = zavrsniColorNaslov.a * specialAlphaSlike;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * alpha;
            g = zavrsniKolorText.g * alpha;
            b = zavrsniKolorText.b * alpha;
            a = zavrsniKolorText.a * specialAlphaSlike;
            textUMeniju[i].color = new Color(r, g, b, a);
        }
        return animacijaZavrsena;
    }

    //OPCIJE metode koje se koriste i u drugim menijima:
    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
    {
        relaxedModePozadina.SetActive(true);
        relaxedModeOK.SetActive(true);
        slikaZaLevelTimedRelaxedMode.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        // stringoviRelaxedMode needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, or the indexing
        // throws.
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviRelaxedMode[i];
            if ( i == 0 )
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // Rows 0 to 5 get fixed local positions stacked downward, and rows 6 to 9 are parked at
        // the origin, so textUMeniju must hold at least ten entries.
        textUMeniju[0].transform.localPosition = new Vector3(597f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(597f, 200f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(597f, 140f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(597f, 60f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(597f, 00f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
			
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
        // Everything becomes fully transparent black but stays active. Hiding is left to
        // DeaktivirajRelaxedMode.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<UnityEngine.UI.Image>();
        foreach (UnityEngine.UI.Image image in images)
        {
            image.color = new Color(0f, 0f, 0f, 0f);
        }						
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }			
    }

    public void CurrentPlayerTimedRelaxedModeUpdate()
    {
        // The mode changes only once the script reports a submission. Before that, the previous
        // value is kept.
        if (levelTimedRelaxedModeScript.submitted)
        {
            if (levelTimedRelaxedModeToggle.isOn)
            {
                currentPlayerTimedRelaxedMode = 1; //Relaxed
            }
            else
            {
                currentPlayerTimedRelaxedMode = 0; //Timed
            }
        }
    }

    public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
    {
        activePlayerIndex = index;
        Level09.docpath = Application.persistentDataPath;
        // The save file is Player plus index+1 plus .text in the persistent data folder, so index
        // 0 reads Player1.text.
        string allText = File.ReadAllText(Level09.docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        string noviText = string.Empty;
        // Characters 0 to 36 are copied, character 37 is replaced with the mode flag, and the rest
        // is copied from 38 onward. A file shorter than 37 characters makes the indexing throw.
        for(int i = 0; i < 37; i++)
        {
            noviText += allText[i];
        }

        if (this.currentPlayerTimedRelaxedMode == 0)
        {
            noviText += '0';
        }
        else
        {
            noviText += '1';
        }

        for (int j = 38; j < allText.Length; j++)
        {
            noviText += allText[j];
        }
        File.WriteAllText(Level09.docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", noviText);
    }


    //Klik u prazno animacija

    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        timeOfAnimationKlikUPrazno = 0f;
        animacijaUTokuKlikUPrazno = true;
        klikUPrazno.SetActive(true);
        // The world point of the mouse is stored so that every animation frame repositions the
        // marker there. The colour starts transparent so nothing shows before the first
        // AnimirajKlikUPrazno call.
        Vector3 clickPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = clickPosition.x;
        klikUPraznoKoordinataY = clickPosition.y;
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    }

    public void AnimirajKlikUPrazno()
    {
        if (animacijaUTokuKlikUPrazno)
        {
            timeOfAnimationKlikUPrazno += Time.deltaTime;

            // sin(pi·t/T) rises from 0 to 1 at half the duration and returns to 0 at T. For
            // example, at t = T/4 it is about 0.71, and scale follows the same curve.
            float alpha = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (alpha < 0)
            {
                alpha = 0;
            }
            float specialAlphaSlike = alpha;

            float scale = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (scale < 0)
            {
                scale = 0;
            }

            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0;
                klikUPrazno.SetActive(false);
            }
            else
            {
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
                klikUPrazno.transform.localScale = new Vector3(scale, scale, 1);
                klikUPrazno.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, specialAlphaSlike);
            }
        }
    }

    public void NasilnoOkoncajKlikUPrazno()
    {
        // The timer is not reset here. PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno zeroes it
        // on the next start.
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
    }
}
