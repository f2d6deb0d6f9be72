using UnityEngine;
using UnityEngine.UI;   //ukljucivanje paketa za UI elemente
using System; //System.Convert je deo ovog paketa

public partial class Level15 : MonoBehaviour
{
    //************** Funkcije **************
    //Funkcija za fadeout level-a za Relaxed Mode prozore
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        //kada zavrsi animaciju vraca se tacan
        bool animacijaZavrsena = false;
        // The timer is never reset in this method, so the caller must zero
        // timeOfAnimationRelaxedMode before each new fade.
        timeOfAnimationRelaxedMode += Time.deltaTime;

        // Alpha falls linearly from 1 to 0 over 0.25 s. After 0.1 s it is 1 - 0.1/0.25 = 0.6.
        float colorAlphaToFadeOut = 1f - timeOfAnimationRelaxedMode / 0.25f;

        //ne moze color alpha da ne bude negativan, cak i ako je cela promenljiva colorAlphaToFadeOut manja od 0 kroz razlicite frejmove
        if (colorAlphaToFadeOut < 0)
            colorAlphaToFadeOut = 0;

        float alpha = colorAlphaToFadeOut;

        //kada se zavrsi animacija za 0.25f sekundi se vraca true da bismo mogli dalje da je obradjujemo u level-u od koga je pozvana funkcija
        if (timeOfAnimationRelaxedMode > 0.25f)
            animacijaZavrsena = true;

        // The grey level equals alpha, so the sprites darken to black while they become
        // transparent.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(colorAlphaToFadeOut, colorAlphaToFadeOut, colorAlphaToFadeOut, alpha);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(colorAlphaToFadeOut, colorAlphaToFadeOut, colorAlphaToFadeOut, alpha);

        //*** Iz Publish UI Menu Script U FADEOUT ***
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<UnityEngine.UI.Image>();
        foreach (var image in images)
        {
            image.color = new Color(colorAlphaToFadeOut, colorAlphaToFadeOut, colorAlphaToFadeOut, alpha);
        }

        //see through
        float rColor = zavrsniColorNaslov.r * colorAlphaToFadeOut;
        float gColor = zavrsniColorNaslov.g * colorAlphaToFadeOut;
        float bColor = zavrsniColorNaslov.b * colorAlphaToFadeOut;
        float aColor = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(rColor, gColor, bColor, aColor);

        //see through
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            rColor = zavrsniKolorText.r * colorAlphaToFadeOut;
            gColor = zavrsniKolorText.g * colorAlphaToFadeOut;
            bColor = zavrsniKolorText.b * colorAlphaToFadeOut;
            aColor = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(rColor, gColor, bColor, aColor);
        }
        //Fade out relaxed mode-a
        return animacijaZavrsena;
    }

    //aktiviranje relaxedMode-a
    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
    {
        relaxedModePozadina.SetActive(true);
        relaxedModeOK.SetActive(true);
        slikaZaLevelTimedRelaxedMode.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            // The strings array must have at least UKUPAN_BROJ_REDOVA_U_MENIJU entries. Row 0 is
            // the title and gets the title font size.
            textUMeniju[i].text = stringoviRelaxedMode[i];
            if (i == 0)
                textUMeniju[i].fontSize = fontSizeNaslov;
            else
                textUMeniju[i].fontSize = fontSizeText;
        }

        textUMeniju[0].transform.localPosition = new Vector3(597f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(597f, 200f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(597f, 140f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(597f, 60f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(597f, 0f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80f, 1f);
        // Rows 6 to 9 are stacked at the origin because this pop-up uses only rows 0 to 5.
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    //deaktivira se relaxedMode
    public void DeaktivirajRelaxedMode()
    {
    //******* Skidanje svih odgovarajućih elemenata menija *******
        relaxedModePozadina.SetActive(false);
        relaxedModeOK.SetActive(false);
        slikaZaLevelTimedRelaxedMode.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    //******* Skidanje svih odgovarajućih elemenata menija *******
    }

    //Zatamnjivanje Relaxed Mode-a
    public void ZatamniRelaxedMode()
    {
        // Everything is set fully transparent black so a later fade-in starts from nothing.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        //Iz OnMouseDown() iz StartButtonScript.cs
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        //*** Iz PublishUI u Level01 (Update and Save Current Player) ***
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<UnityEngine.UI.Image>();
        foreach (var image in images)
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
        // The mode changes only once the pop-up has been submitted. Otherwise the previous value
        // stays, even if the toggle was moved.
        if (levelTimedRelaxedModeScript.submitted)
        {
            if (levelTimedRelaxedModeToggle.isOn)
                currentPlayerTimedRelaxedMode = 1;
            else 
                currentPlayerTimedRelaxedMode = 0;
        }
    }

    /// <summary>
    /// Upisuje u File promenu moda Timed/Relaxed
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
    {
        activePlayerIndex = index;

        //za upisivanje u file
        docpath = Application.persistentDataPath;
        // The save file is Player1.text for index 0, Player2.text for index 1, and so on. Its
        // whole text is read here and written back below.
        string currentLine = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        string stringZaUpisUFile = string.Empty;
        // Characters 0 to 36 are copied unchanged, character 37 is replaced by the mode digit, and
        // the rest is copied after it. The file must be at least 37 characters long, or the
        // indexing throws. If it is exactly 37 characters, the digit is appended at the end.
        for (int i = 0; i < 37; i++)
        {
            stringZaUpisUFile = stringZaUpisUFile + currentLine[i];
        }
        // Any mode other than 0 is written as '1', so the digit in the file is always '0' or '1'.
        if (currentPlayerTimedRelaxedMode == 0)
            stringZaUpisUFile = stringZaUpisUFile + '0';
        else
            stringZaUpisUFile = stringZaUpisUFile + '1';
        for (int i = 38; i < currentLine.Length; i++)
        {
            stringZaUpisUFile = stringZaUpisUFile + currentLine[i];
        }
        System.IO.File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", stringZaUpisUFile);
    }

    /// <summary>
    /// Pri kliku u prazno odredjuje se koordinate animacije i ukljucuje se animacija
    /// </summary>
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        timeOfAnimationKlikUPrazno = 0f;
        animacijaUTokuKlikUPrazno = true;
        klikUPrazno.SetActive(true);

        // ScreenToWorldPoint is given the mouse z of 0, so x and y are the camera-plane point. The
        // world coordinates are then used as localPosition, which matches only if the parent sits
        // at the world origin.
        Vector3 pozicijaMisaWS = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = pozicijaMisaWS.x;
        klikUPraznoKoordinataY = pozicijaMisaWS.y;
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    }

    /// <summary>
    /// Pri pozivanju animira se slika na koordinatama pri kliku u prazno
    /// </summary> 
    public void AnimirajKlikUPrazno()
    {
        if (animacijaUTokuKlikUPrazno)
        {
            timeOfAnimationKlikUPrazno += Time.deltaTime;
            // Alpha follows half a sine wave, rising from 0 to 1 at the halfway point and back to
            // 0. With a total time T, at T/4 the value is sin(π/4) ≈ 0.71. Past T, the sine turns
            // negative, which the clamp below stops.
            float colorAlphaKlikUPrazno = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);

            //ne moze color alpha da ne bude negativan, cak i ako je cela promenljiva colorAlphaKlikUPrazno manja od 0 kroz razlicite frejmove zbog izracunavanja
            if (colorAlphaKlikUPrazno < 0)
                colorAlphaKlikUPrazno = 0;

            float alpha = colorAlphaKlikUPrazno;

            // The scale follows the same curve as alpha, so the pulse grows and shrinks as it
            // fades in and out.
            float scale = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            //ne moze scale da ne bude negativan, cak i ako je cela promenljiva scale manja od 0 kroz razlicite frejmove zbog izracunavanja
            if (scale < 0)
                scale = 0;

            // On the frame that passes the total time, the object is hidden instead of drawn, so
            // no negative value is ever applied.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0f;
                klikUPrazno.SetActive(false);
            }
            else //pozivanje animacije (postepeno povecavanje i fadeout svih elemenata)
            {
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
                klikUPrazno.transform.localScale = new Vector3(scale, scale, 1f);
                klikUPrazno.GetComponent<Renderer>().material.color = new Color(colorAlphaKlikUPrazno, colorAlphaKlikUPrazno, colorAlphaKlikUPrazno, alpha);
            }
        }
    }

    /// <summary>
    /// Nasilno okoncava animaciju "Klik Van Buttona"
    /// </summary>
    public void NasilnoOkoncajKlikUPrazno()
    {
        // The timer is not reset here. PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno zeroes it
        // before the next pulse.
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
    }
    //************** Funkcije **************
}
