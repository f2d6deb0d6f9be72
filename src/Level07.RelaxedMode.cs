using UnityEngine;
using UnityEngine.UI;

public partial class Level07 : MonoBehaviour
{
    


    //Flag koji za trenutnog igrača označava da li je u TimedRelaxed modu.
    // vrednost 1 za Da
    // vrednost 0 za Ne

    //Parametri za animiranje ulaska u Relaxed Mode
    //Konstante

    //Parametri za Animaciju

    //Parametri za animiranje klika u prazno


    //Funkcija koja animira smanjivanje transparentnosti za Relaxed Mode.
    //Vraća True kada je animacija završena
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;
        // Opacity falls linearly from 1 to 0 over 0.25 s. For example, at t = 0.1 s alpha is 1 -
        // 0.1/0.25 = 0.6, and from t = 0.25 s on it is held at 0.
        float alpha = 1 - (timeOfAnimationRelaxedMode / 0.25f); // Prvo što se menja je transparentnost
        //Zadrži se na najmanje nuli
        if (alpha < 0) { alpha = 0; }

        float alphaZaText = alpha;

        // Completion is reported only on a frame where elapsed time exceeds 0.25 s, so that frame
        // has already drawn everything at alpha 0.
        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            animacijaZavrsena = true;
        }

        //Postaviti alpha za pozadinu i OK
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaText);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaText);

        //Postaviti alpha za slike
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image child in images)
        {
            child.color = new Color(alpha, alpha, alpha, alphaZaText);
        }

        //Sve Textove
        float r = zavrsniColorNaslov.r * alpha;
        float g = zavrsniColorNaslov.g * alpha;
        float b = zavrsniColorNaslov.b * alpha;
        float a = zavrsniColorNaslov.a * alphaZaText;
        //Postaviti alpha za Naslov
        textUMeniju[0].color = new Color(r, g, b, a);

        r = zavrsniKolorText.r * alpha;
        g = zavrsniKolorText.g * alpha;
        b = zavrsniKolorText.b * alpha;
        a = zavrsniKolorText.a * alphaZaText;
        //Postaviti alpha za Text na svim redovima OSIM naslova

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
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
        
        // stringoviRelaxedMode needs at least 10 strings. Row 0 gets the title font size and all
        // other rows get the text size.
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

        textUMeniju[0].transform.localPosition = new Vector3(597f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(597f, 200, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(597f, 140, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(597f, 60, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(597f, 0, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80, 1f);
        // Rows 6 to 9 are placed at the local origin.
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1f);
    }

    public void DeaktivirajRelaxedMode()
    {
        relaxedModePozadina.SetActive(false);
        relaxedModeOK.SetActive(false);
        slikaZaLevelTimedRelaxedMode.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    //Zatamni Relaxed Mode
    public void ZatamniRelaxedMode()
    {
        // Black with zero alpha, which matches the end state of LevelFadeOutRelaxedMode.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image child in images)
        {
            child.color = new Color(0, 0, 0, 0);
        }

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)  // Texteve
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }

    public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
    {
        // The index is zero-based and the file is named with index + 1, so index 0 reads
        // Player1.text.
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;

        //Učitavanje podataka iz .text file-a
        string ucitaniText = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        // The rebuilt content is the first 37 characters, then one mode character at index 37,
        // then everything from index 38. The file must hold at least 38 characters or the indexing
        // throws. The whole file is rewritten.
        string pomocni = string.Empty;

        //Napuni pomoćni sa prethodnih vrednosti do pozicije moda
        for (int i = 0; i < 37; i++)
        {
            pomocni = pomocni + ucitaniText[i];
        }

        // Any value other than 0 is stored as '1'.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            pomocni = pomocni + '0';
        }
        else
        {
            pomocni = pomocni + '1';
        }

        //Napuni pomoćni sa prethodnih vrednosti od pozicije moda do kraja 
        for (int i = 38; i < ucitaniText.Length; i++)
        {
            pomocni = pomocni + ucitaniText[i];
        }

        //Smesti string pomoćni u Player#index#.text
        System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", pomocni);
    }

    public void CurrentPlayerTimedRelaxedModeUpdate()
    {
        // Without a submission the previous mode value is left unchanged.
        if (levelTimedRelaxedModeScript.submitted)
        {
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
    }

    //Funkcija koja inicijalizuje sve potrebne parametre (pre pokretanja Animacije FadeOut i FadeIn klika van prostora za igru (misa))
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        // Setuj za prve potrebe Animacije Fade In i Fade Out Normalo
        timeOfAnimationKlikUPrazno = 0.0f;

        animacijaUTokuKlikUPrazno = true;
        klikUPrazno.SetActive(true);

        // The mouse position is converted to world space but is then assigned as a local position.
        var pozicijaMisa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = pozicijaMisa.x;
        klikUPraznoKoordinataY = pozicijaMisa.y;

        // Sad postaviti potpuno providne za prve potrebe
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX,
            klikUPraznoKoordinataY, 0.0f);
        // The pulse starts fully transparent and appears over the next AnimirajKlikUPrazno frames.
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    }

    //Funkcija koja Animira FadeOut i FadeIn klika van prostora za igru (misa)
    public void AnimirajKlikUPrazno()
    {
        if (animacijaUTokuKlikUPrazno)
        {
            // Ovo ide prvo bilo kal;o se to menja
            timeOfAnimationKlikUPrazno += Time.deltaTime;

            //Setovanje vrednosti "alpha" na grafiku sin od 0 do Period/2 = pPoluPerioda
            float alpha = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (alpha < 0) { alpha = 0; }

            // Scale follows the same curve as alpha, so the pulse grows and shrinks while it fades
            // in and out.
            float scale = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (scale < 0) { scale = 0; }

            // The frame that passes 0.4 s draws nothing. It hides the object and resets the timer
            // for the next click.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0;
                klikUPrazno.SetActive(false);
            }
            else
            {
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX,
                    klikUPraznoKoordinataY, 0.0f);
                klikUPrazno.transform.localScale = new Vector3(scale, scale, 1);
                klikUPrazno.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
            }
        }
    }

    public void NasilnoOkoncajKlikUPrazno()
    {
        // The timer is not reset here. PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it
        // before the next pulse.
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
    }
}
