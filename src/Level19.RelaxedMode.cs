/*
 * Runs the relaxed-mode menu panel and a click marker for Level19, working on fields shared with
 * the rest of this partial class. AktivirajRelaxedMode shows the panel objects and fills and
 * places the text rows. LevelFadeOutRelaxedMode, called once per frame, dims everything to
 * transparent black, and ZatamniRelaxedMode jumps straight to that state. The toggle's state is
 * read into currentPlayerTimedRelaxedMode and then written as one character into the player's save
 * file. PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno must run before AnimirajKlikUPrazno, which
 * then pulses the marker frame by frame.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public partial class Level19 : MonoBehaviour
{









    /// <summary>
    /// Returns true once the fade is done; the caller keeps calling it every frame until then.
    /// </summary>
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;

        // The timer is never reset here, so it must be zero before a new fade starts.
        timeOfAnimationRelaxedMode += Time.deltaTime;

        // Brightness falls linearly over 0.25 seconds: at t = 0.1 it is 1 - 0.4 = 0.6, and from t
        // = 0.25 on it is clamped to 0.
        float osvetljenost = 1 - timeOfAnimationRelaxedMode / .25f;

        if (osvetljenost < 0)
            osvetljenost = 0;

        float alphaVrednost = osvetljenost;

        // The strict comparison reports completion one frame after brightness first reaches 0, so
        // the fully dark state is drawn before true is returned.
        if (timeOfAnimationRelaxedMode > .25f)
            animacijaZavrsena = true;

        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);

        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();

        foreach (Image childI in images)
        {
            childI.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        }

        // Row 0 is scaled from the title colour and the other rows from the text colour, so each
        // keeps its own hue while darkening at the same rate.
        float r = zavrsniColorNaslov.r * osvetljenost;
        float g = zavrsniColorNaslov.g * osvetljenost;
        float b = zavrsniColorNaslov.b * osvetljenost;
        float a = zavrsniColorNaslov.a * alphaVrednost;

        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * osvetljenost;
            g = zavrsniKolorText.g * osvetljenost;
            b = zavrsniKolorText.b * osvetljenost;
            a = zavrsniKolorText.a * alphaVrednost;

            textUMeniju[i].color = new Color(r, g, b, a);
        }

        return animacijaZavrsena;
    }

    //PRILIKOM POKRETANJA LEVELA
    //SLUZI DA SE SVE POSTAVI ONAKO KAKO TREBA
    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
    {
        relaxedModePozadina.SetActive(true);
        relaxedModeOK.SetActive(true);
        slikaZaLevelTimedRelaxedMode.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        // stringoviRelaxedMode needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, and index 0 is
        // sized as the title.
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

        // These fixed positions address indices 0 through 9, so textUMeniju must hold at least ten
        // rows.
        textUMeniju[0].transform.localPosition = new Vector3(597.0f, 290.0f, 1.0f);//NASLOV
        textUMeniju[1].transform.localPosition = new Vector3(597.0f, 200.0f, 1.0f);//PRVI RED
        textUMeniju[2].transform.localPosition = new Vector3(597.0f, 140.0f, 1.0f);//DRUGI RED
        textUMeniju[3].transform.localPosition = new Vector3(597.0f, 60.0f, 1.0f);//TRECI RED
        textUMeniju[4].transform.localPosition = new Vector3(597.0f, 00.0f, 1.0f);//CETVRTI RED
        textUMeniju[5].transform.localPosition = new Vector3(657.0f, -80.0f, 1.0f);//PETI RED

        // The unused rows are parked at the local origin.
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);//PRAZAN RED
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);//PRAZAN RED
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);//PRAZAN RED
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);//PRAZAN RED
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
        // Sets the same values the fade reaches at its end: black with zero alpha.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();

        foreach (Image childI in images)
        {
            childI.color = new Color(0f, 0f, 0f, 0f);
        }

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    public void CurrentPlayerTimedRelaxedModeUpdate()
    {
        // The mode only changes after a submit; until then the previous value is kept.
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
        activePlayerIndex = index;

        docpath = Application.persistentDataPath;
        // With index 0 this reads Player1.text from the persistent data folder.
        string playerString = File.ReadAllText((docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text"));

        string newPlayerString = string.Empty;

        // Copies characters 0 to 36, writes the mode at position 37, then copies the rest from 38
        // on. The file must hold at least 38 characters, or the indexing throws.
        for (int i = 0; i < 37; i++)
        {
            newPlayerString += playerString[i];
        }

        // Any nonzero mode is stored as '1'.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            newPlayerString += '0';
        }
        else
        {
            newPlayerString += '1';
        }

        for (int i = 38; i < playerString.Length; i++)
        {
            newPlayerString += playerString[i];
        }

        File.WriteAllText((docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text"), newPlayerString);
    }

    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        timeOfAnimationKlikUPrazno = 0.0f;
        animacijaUTokuKlikUPrazno = true;
        klikUPrazno.SetActive(true);

        // The world x and y under the cursor are kept, and z is set to 0.
        Vector3 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = mouse.x;
        klikUPraznoKoordinataY = mouse.y;

        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f);

        // Starts fully transparent, so nothing shows until the first animation frame.
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    }

    public void AnimirajKlikUPrazno()
    {
        if (animacijaUTokuKlikUPrazno)
        {
            timeOfAnimationKlikUPrazno += Time.deltaTime;

            // Both alpha and scale follow sin(pi·t/T), where T is the total animation time. They
            // rise from 0 to 1 at t = T/2 and fall back: at t = T/4 the value is about 0.71.
            float alpha = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);

            // Past T the sine turns negative, so it is clamped to 0.
            if (alpha < 0)
                alpha = 0;

            float alphaKanal = alpha;

            float skala = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);

            if (skala < 0)
                skala = 0;

            // Once the time exceeds the total, the marker is hidden and the timer cleared, so the
            // next click starts fresh.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0.0f;
                klikUPrazno.SetActive(false);
            }
            else
            {
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f);
                klikUPrazno.transform.localScale = new Vector3(skala, skala, 1.0f);
                klikUPrazno.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaKanal);
            }
        }
    }

    /// <summary>
    /// Stops the marker at once. The timer is left as is, but the setup method clears it on the
    /// next click.
    /// </summary>
    public void NasilnoOkoncajKlikUPrazno()
    {
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
    }
}
