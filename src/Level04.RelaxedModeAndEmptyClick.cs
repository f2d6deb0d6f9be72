/*
 * Runs a relaxed-mode menu panel and a short feedback effect for a click on empty space.
 * AktivirajRelaxedMode shows the panel objects and fills and places the menu text rows.
 * LevelFadeOutRelaxedMode is called once per frame: it adds to timeOfAnimationRelaxedMode, which
 * these methods never reset, and reports when the fade is over. The toggle state is copied into
 * currentPlayerTimedRelaxedMode and then written as a single character into the player's save
 * file. The click effect is set up by PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno, advanced
 * each frame by AnimirajKlikUPrazno and stopped early by NasilnoOkoncajKlikUPrazno.
 */
using UnityEngine;
using System.IO;
using System;
using UnityEngine.UI;

public partial class Level04: MonoBehaviour 
{

	/// <summary>
	/// Returns true only once more than 0.25 s have built up. By then brightness has been clamped
	/// to 0, so the frame that reports completion has already drawn everything fully transparent.
	/// </summary>
	public bool LevelFadeOutRelaxedMode (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool levelAnimationCompleted = false;
        
        timeOfAnimationRelaxedMode += Time.deltaTime;
        // Linear fade from 1 to 0 over 0.25 s, e.g. at 0.1 s osvetljenost = 0.6. Clamped at 0
        // because frames keep arriving after the end.
        float osvetljenost = 1f - (timeOfAnimationRelaxedMode / 0.25f);
        if (osvetljenost < 0f){
            osvetljenost = 0f;
        }

        float vidljivost = osvetljenost;
        
        if (timeOfAnimationRelaxedMode > 0.25f) {
            levelAnimationCompleted = true;
        }

        // RGB is scaled by osvetljenost along with alpha, so elements darken toward black as they
        // turn transparent.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        // The child images are fetched again each frame into the shared images field, so children
        // added or removed during the fade are still covered.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (var image in images) {
            image.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
        }

        float crvena;
        float zelena;
        float plava;
        float alfa;

        // Row 0 fades from the title colour. For example, a title colour of (1, 0.5, 0, 1) at
        // osvetljenost 0.6 becomes (0.6, 0.3, 0, 0.6).
        crvena = zavrsniColorNaslov.r * osvetljenost;
        zelena = zavrsniColorNaslov.g * osvetljenost;
        plava = zavrsniColorNaslov.b * osvetljenost;
        alfa = zavrsniColorNaslov.a * vidljivost;
        textUMeniju[0].color = new Color(crvena, zelena, plava, alfa);

        for (int i = 1; i < Level04.UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            crvena = zavrsniKolorText.r * osvetljenost;
            zelena = zavrsniKolorText.g * osvetljenost;
            plava = zavrsniKolorText.b * osvetljenost;
            alfa = zavrsniKolorText.a * vidljivost;
            textUMeniju[i].color = new Color(crvena, zelena, plava, alfa);
		}
        
        return levelAnimationCompleted;
        
	}

	/// <summary>
	/// stringoviRelaxedMode must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, or the loop
	/// throws. Row 0 gets the title font size and every other row gets the text size.
	/// </summary>
	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
	{
        relaxedModePozadina.SetActive(true);
        relaxedModeOK.SetActive(true);
        slikaZaLevelTimedRelaxedMode.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < Level04.UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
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

        // Rows 0 to 9 are indexed directly here, so textUMeniju needs at least ten entries. Rows 1
        // to 5 are stacked downward at fixed heights, and rows 6 to 9 are placed at the local
        // origin.
        textUMeniju[0].transform.localPosition = new Vector3(597.0f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1f);

        textUMeniju[1].transform.localPosition = new Vector3(597.0f, 200f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(597.0f, 140f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(597.0f, 60f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(597.0f, 0f, 1f);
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

	/// <summary>
	/// Gives the same fully transparent black end state as a finished fade, but at once rather than
	/// over 0.25 s.
	/// </summary>
	public void ZatamniRelaxedMode ()
	{
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (var image in images)
        {
            image.color = new Color(0f, 0f, 0f, 0f);
        }

        for (int i = 0; i < Level04.UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }

    }

    /// <summary>
    /// The value changes only after a submit; until then the previous choice is kept.
    /// </summary>
    public void CurrentPlayerTimedRelaxedModeUpdate()
    {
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
	/// Rewrites Player{index+1}.text, so index 0 maps to Player1.text, swapping the character at
	/// position 37 for '0' or '1'. The file needs at least 37 characters or the first loop throws.
	/// With exactly 37 characters, the flag is appended instead.
	/// </summary>
	public void UpisiUFilePromenuModaTimedRelaxedMode (int index)
	{
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        string playersStats = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        string newPlayersStats = string.Empty;
        for (int i = 0; i < 37; i++)
        {
            newPlayersStats = newPlayersStats + playersStats[i];
        }

        if (currentPlayerTimedRelaxedMode == 0)
        {
            newPlayersStats = newPlayersStats + '0';
        }
        else
        {
            newPlayersStats = newPlayersStats + '1';
        }

        // Starts at 38 so the old flag is dropped, which keeps the file length the same.
        for (int i = 38; i < playersStats.Length; i++)
        {
            newPlayersStats = newPlayersStats + playersStats[i];
        }

        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", newPlayersStats);

    }

    /// <summary>
    /// The colour starts fully transparent so the first frame does not show the effect at whatever
    /// colour it last had.
    /// </summary>
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        timeOfAnimationKlikUPrazno = 0f;
        animacijaUTokuKlikUPrazno = true;
        klikUPrazno.SetActive(true);
        Vector3 tackaNaEkranuKlika = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = tackaNaEkranuKlika.x;
        klikUPraznoKoordinataY = tackaNaEkranuKlika.y;
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    }

    public void AnimirajKlikUPrazno()
    {
        if (animacijaUTokuKlikUPrazno)
        {
            timeOfAnimationKlikUPrazno += Time.deltaTime;
            // Brightness and scale follow half a sine wave over the effect's total time T: both
            // are 0 at the start, 1 at T/2 and back to 0 at T. The clamp keeps them from going
            // negative.
            float osvetljenost = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (osvetljenost < 0f)
            {
                osvetljenost = 0f;
            }

            float vidljivost = osvetljenost;
            float skaleKruga = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (skaleKruga < 0)
            {
                skaleKruga = 0;
            }

            // The frame that passes T hides the object and resets the timer instead of drawing.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0f;
                klikUPrazno.SetActive(false);
            }
            else
            {
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
                klikUPrazno.transform.localScale = new Vector3(skaleKruga, skaleKruga, 1f);

                klikUPrazno.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, vidljivost);
            }

        }

    }

    /// <summary>
    /// Leaves timeOfAnimationKlikUPrazno where it was. The setup method sets it back to 0 before
    /// the next run.
    /// </summary>
    public void NasilnoOkoncajKlikUPrazno()
    {
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
    }


}
