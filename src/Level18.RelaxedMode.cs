/*
 * Fades, shows, hides and blanks Level18's relaxed-mode panel (a background, an OK object, the
 * child UI images and the menu text rows). It also stores the player's timed/relaxed choice as one
 * character in a per-player save file, and plays a pulse where an empty click landed.
 * LevelFadeOutRelaxedMode and AnimirajKlikUPrazno are driven once per frame, each adding
 * Time.deltaTime to its own shared timer. PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno sets the
 * flag and timer that AnimirajKlikUPrazno needs, and CurrentPlayerTimedRelaxedModeUpdate sets the
 * value that UpisiUFilePromenuModaTimedRelaxedMode writes.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public partial class Level18 : MonoBehaviour
{


    //     image ref


    //RELAXED MODE



    //KLICK U PRAZNO





    //RELAXED MODE METODE
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        //True je znak za kraj animacije - time of animation je duzi od 0.25 sekunde
        bool animacijaZavrsena = false;
       
        // The timer builds up across calls and nothing in this method resets it, so it must start
        // at zero for a fresh fade.
        timeOfAnimationRelaxedMode += Time.deltaTime;

        // Linear fade over 0.25 seconds. For example, 0.1 s elapsed gives osvetljenost = 0.6, and 0.3 s is
        // clamped to 0. Color and alpha are both scaled by osvetljenost, so everything darkens toward black
        // while it becomes transparent.
        float osvetljenost = 1f - timeOfAnimationRelaxedMode / 0.25f;

        #region stepariTimer

        if (osvetljenost < 0) { osvetljenost = 0; }

        float aAlpha = osvetljenost;
        // Completion is reported only once elapsed time is strictly past 0.25 s. Because of the
        // clamp, that frame still draws the fully black, transparent state.
        if(timeOfAnimationRelaxedMode > 0.25f)
        {
            animacijaZavrsena = true;
        }

        #endregion


        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, aAlpha);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, aAlpha);
        // Images are fetched again on every call. GetComponentsInChildren without includeInactive
        // skips inactive children, so only active ones fade.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(osvetljenost, osvetljenost, osvetljenost, aAlpha);
        }
        Color zavrsniColor;
        float r;
        float g;
        float b;
        float a;

        // Row 0 is the title and scales zavrsniColorNaslov; every channel is multiplied by
        // osvetljenost. For example, (1, 0.5, 0, 1) at osvetljenost 0.6 becomes (0.6, 0.3, 0,
        // 0.6).
        zavrsniColor = zavrsniColorNaslov;
        r = zavrsniColor.r * osvetljenost;
        g = zavrsniColor.g * osvetljenost;
        b = zavrsniColor.b * osvetljenost;
        a = zavrsniColor.a * aAlpha;
        textUMeniju[0].color = new Color(r, g, b, a);
        

        // The other rows use the body colour, so textUMeniju needs at least
        // UKUPAN_BROJ_REDOVA_U_MENIJU entries.
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavrsniColor = zavrsniKolorText;
            r = zavrsniColor.r * osvetljenost;
            g = zavrsniColor.g * osvetljenost;
            b = zavrsniColor.b * osvetljenost;
            a = zavrsniColor.a * aAlpha;
            textUMeniju[i].color = new Color(r, g, b, a);
        }

        return animacijaZavrsena;
    }

    /// <summary>
    /// stringoviRelaxedMode needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, or the indexing
    /// throws. Row 0 gets the title font size and every other row gets the text size.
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

        // Rows 0 to 5 form a column with y falling downward, all at x 597 except row 5. Rows 6 to
        // 9 are moved to the origin, so textUMeniju must hold at least ten entries.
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
    /// Jumps straight to the end state of a completed fade (transparent black everywhere) with no
    /// timing.
    /// </summary>
    public void ZatamniRelaxedMode()
    {
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();

        foreach (Image image in images)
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
        // The mode changes only after the form has been submitted; until then the previous value
        // stays.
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

    public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
    {
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;

        // The index is zero-based but the file name is one-based: index 0 reads Player1.text.
        string sadrzajFajla = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex+1) + ".text");
        string rewriteString = string.Empty;
        // Characters 0 to 36 are copied, the one at index 37 is replaced, and the rest is copied
        // from index 38 on. A 40-character file keeps its length. A file shorter than 37
        // characters makes the indexing throw.
        for (int i = 0; i < 37; i++)
        {
            rewriteString += sadrzajFajla[i];
        }

        // Only 0 writes '0'; any other value writes '1'.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            rewriteString += '0';
        }
        else
        {
            rewriteString += '1';
        }

        for (int i = 38; i < sadrzajFajla.Length; i++)
        {
            rewriteString += sadrzajFajla[i];
        }

        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex+1) + ".text", rewriteString);
    }


    //METODE ZA KLIK U PRAZNO
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
        {
            timeOfAnimationKlikUPrazno = 0;
            animacijaUTokuKlikUPrazno = true;
            klikUPrazno.SetActive(true);
            // The mouse's screen position is turned into world coordinates and stored, so every
            // animation frame reapplies the same spot.
            Vector3 pozicijaMisa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            klikUPraznoKoordinataX = pozicijaMisa.x;
            klikUPraznoKoordinataY = pozicijaMisa.y;
            klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
            // Starts fully transparent so nothing shows before the first animation frame.
            klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }

        public void AnimirajKlikUPrazno()
        {
            if (animacijaUTokuKlikUPrazno)
            {
                timeOfAnimationKlikUPrazno += Time.deltaTime;

                // Brightness follows half a sine wave over the duration: 0 at the start, 1 at the
                // midpoint, 0 at the end. At a quarter of the duration it is sin(π/4) ≈ 0.71.
                // Negative values past the end are clamped to 0.
                float osvetljenost = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);

                if (osvetljenost < 0) { osvetljenost = 0; }

                float aAlpha = osvetljenost;

                #region stepariTimer


                // Scale uses the same curve, so the pulse grows and shrinks in step with its
                // brightness.
                float skala = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);

                if (skala < 0) { skala = 0; }
                #endregion

                // Once the duration is exceeded, the animation stops, the timer resets and the
                // object is hidden; the clamped values are not applied on that frame.
                if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
                {
                    animacijaUTokuKlikUPrazno = false;
                    timeOfAnimationKlikUPrazno = 0;
                    klikUPrazno.SetActive(false);
                }
                else
                {
                    klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
                    klikUPrazno.transform.localScale = new Vector3(skala, skala, 1);
                    klikUPrazno.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, aAlpha);
                }
            }
        }

        /// <summary>
        /// Stops at once without resetting the timer;
        /// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it before the next pulse.
        /// </summary>
        public void NasilnoOkoncajKlikUPrazno()
        {
            animacijaUTokuKlikUPrazno = false;
            klikUPrazno.SetActive(false);
        }
}
