/*
 * Runs the relaxed-mode panel of the level. It shows and hides the panel's objects, sets the text
 * and layout of the menu rows, fades them out over a quarter second, and blanks them out at once.
 * It also stores the player's timed/relaxed choice in one character of that player's save file.
 * Separately, it animates a marker where the mouse clicked:
 * PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno starts it, AnimirajKlikUPrazno advances it each
 * frame until the time runs out, and NasilnoOkoncajKlikUPrazno can stop it early.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour
{





    //Koristi se prilikom zatamnjivanja i osvetljavanja 
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;
        // The elapsed time is kept in a field, so the fade moves forward only if this is called
        // once per frame. This method never resets the field.
        timeOfAnimationRelaxedMode += Time.deltaTime;
        // Alpha falls in a straight line from 1 to 0 over 0.25 s. For example, after 0.1 s it is 1
        // - 0.4 = 0.6. After 0.25 s it is clamped to 0.
        float alphaChannelSlike = 1.0f - timeOfAnimationRelaxedMode / 0.25f;
        if (alphaChannelSlike < 0)
        {
            alphaChannelSlike = 0;
        }
        float alphaChannelTexta = alphaChannelSlike;
        // At exactly 0.25 s the alpha is already 0, but completion is reported only on the next
        // call, once the time is strictly greater than 0.25.
        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            animacijaZavrsena = true;
        }

        // The RGB channels are set to the alpha as well, so the sprites darken toward black while
        // they turn transparent.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(alphaChannelSlike, alphaChannelSlike, alphaChannelSlike, alphaChannelTexta);

        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(alphaChannelSlike, alphaChannelSlike, alphaChannelSlike, alphaChannelTexta);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(alphaChannelSlike, alphaChannelSlike, alphaChannelSlike, alphaChannelTexta);
        }

        float r;
        float g;
        float b;
        float a;

        // Row 0, the title, gets zavrsniColorNaslov scaled by alpha. For example, a red of 0.8 at
        // alpha 0.5 becomes 0.4.
        r = (zavrsniColorNaslov.r) * alphaChannelSlike; //Nalov
        g = (zavrsniColorNaslov.g) * alphaChannelSlike;
        b = (zavrsniColorNaslov.b) * alphaChannelSlike;
        a = (zavrsniColorNaslov.a) * alphaChannelTexta;

        textUMeniju[0].color = new Color(r, g, b, a);

        // Rows from 1 up use zavrsniKolorText. The same scaled values are computed again on each
        // pass.
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
        {
            r = (zavrsniKolorText.r) * alphaChannelSlike;
            g = (zavrsniKolorText.g) * alphaChannelSlike;
            b = (zavrsniKolorText.b) * alphaChannelSlike;
            a = (zavrsniKolorText.a) * alphaChannelTexta;

            textUMeniju[i].color = new Color(r, g, b, a);
        }
        
        return animacijaZavrsena;
    }

    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
    {
        relaxedModePozadina.SetActive(true);
        relaxedModeOK.SetActive(true);
        slikaZaLevelTimedRelaxedMode.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        

        // stringoviRelaxedMode needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, or indexing
        // throws. Only row 0 gets the title font size.
        for (int i = 0;  i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
        {
            textUMeniju[i].text = stringoviRelaxedMode[i];
            
            if(i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // These fixed positions need textUMeniju to have at least ten rows. Rows 6 to 9 are placed
        // at the local origin.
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

    /// <summary>
    /// Sets every element to fully transparent black in one step. Unlike the fade, it leaves
    /// timeOfAnimationRelaxedMode untouched.
    /// </summary>
    public void ZatamniRelaxedMode()
    {
        //Zatamnjujemo relaxedMode u potpunosti pre nego sto se pribave nove vrednowsti teksta i boje
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(0, 0, 0, 0);
        }

        float r;
        float g;
        float b;
        float a;

        r = 0; //Nalov
        g = 0;
        b = 0;
        a = 0;

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
        {
            textUMeniju[i].color = new Color(r, g, b, a);
        }
    }

    public void CurrentPlayerTimedRelaxedModeUpdate()
    {
        // The choice is read only after levelTimedRelaxedModeScript reports a submit. Otherwise
        // currentPlayerTimedRelaxedMode keeps its earlier value. A toggle that is on gives 1.
        if(levelTimedRelaxedModeScript.submitted == true)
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
        //Citam stringove iz fajla i spremam ih u promenjivu da bih promenio znak za mod, a onda je opet stavljam u fajl
        activePlayerIndex = index;

        docpath = Application.persistentDataPath;

        // The save file is named from the index plus one, so index 0 reads Player1.text in the
        // persistent data folder. The file needs at least 37 characters, or the copy loop throws.
        string ucitaniText = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
        string promenljiviString = string.Empty;
        for (int i = 0; i < 37; ++i)
        {
            promenljiviString = promenljiviString + ucitaniText[i];
        }

        // The character at position 37 is replaced by '0' or '1' to match
        // currentPlayerTimedRelaxedMode. If the file has exactly 37 characters, the digit is
        // appended instead.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            promenljiviString = promenljiviString + '0';
        }
        else
        {
            promenljiviString = promenljiviString + '1';
        }

        // Copying starts again at 38, skipping the old mode character, so every other character
        // stays in place.
        for (int i = 37 + 1; i < ucitaniText.Length; ++i)
        {
            promenljiviString = promenljiviString + ucitaniText[i];
        }



        // The rebuilt string overwrites the whole file.
        System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", promenljiviString);
    }


    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        timeOfAnimationKlikUPrazno = 0;
        animacijaUTokuKlikUPrazno = true;
        klikUPrazno.SetActive(true);

        Vector3 miseKlik;
        // The mouse position is turned into world coordinates by the main camera. Only x and y are
        // kept, and z is forced to 0.
        miseKlik = Camera.main.ScreenToWorldPoint(Input.mousePosition);


        klikUPraznoKoordinataX = miseKlik.x;
        klikUPraznoKoordinataY = miseKlik.y;

        //Pocetne vrednosti transform, color alpha
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
        // Alpha starts at 0, so nothing shows before the first animation frame.
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
    }

    public void AnimirajKlikUPrazno()
    {
        if(animacijaUTokuKlikUPrazno == true)
        {
            timeOfAnimationKlikUPrazno += Time.deltaTime;
            float alphaChannel;
            // Alpha follows half a sine wave: 0 at the start, 1 at half the total time, and 0
            // again at the end. With a total of 0.4 s, at 0.1 s it is sin(π/4) ≈ 0.707. The clamp
            // catches the negative values once time passes the total.
            alphaChannel = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (alphaChannel < 0)
            {
                alphaChannel = 0;
            }
            float scaleRaster;
            // The scale follows the same curve, so the marker grows and shrinks together with its
            // opacity.
            scaleRaster = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (scaleRaster < 0)
            {
                scaleRaster = 0;
            }



            // On the frame that passes the total, the marker is hidden and the timer is reset, and
            // its transform is not updated.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {

                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0;
                klikUPrazno.SetActive(false);
            }
            else
            {
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
                klikUPrazno.transform.localScale = new Vector3(scaleRaster, scaleRaster, 1);
                klikUPrazno.GetComponent<Renderer>().material.color = new Color(alphaChannel, alphaChannel, alphaChannel, alphaChannel);
            }
        }
    }

    public void NasilnoOkoncajKlikUPrazno()
    {
        // Stops the animation without resetting timeOfAnimationKlikUPrazno. The next call to
        // PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno sets it to zero.
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
    }
}
