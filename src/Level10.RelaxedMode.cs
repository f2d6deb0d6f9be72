using System;
using UnityEngine;
using UnityEngine.UI; // Ukljucujemo biblioteku da bismo koristili samo objekat tipa Image
using System.IO; // Ova biblioteka nam treba zbog File klase.

public partial class Level10 : MonoBehaviour
{


    // Ukupan broj redova teksta u meniju, prvi red je naslov.


    // Watch Out - Level 10 - Timed Mode 

    // Relaxed Mode - Level 10


    // Klik u prazno

    // Slike dugmeta OK kada mis nije na njemu (indeks 0) i kada je mis na njemu (indeks 1).

    // Watch Out - Level 10 - Timed Mode 

    // Relaxed Mode - Level 10







    /// <summary>
    /// Only the colours change; the Watch Out objects stay active, so they are invisible but still
    /// in the scene.
    /// </summary>
    public void ZatamniWatchOut()
    {
        // Sve objekte Watch Out-a i sve redove teksta postavljamo na potpuno providne.
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Called every frame. The arrow bobs 20 units above and below y = 420 with an angular speed of
    /// 10 rad/s, so one full cycle takes about 0.63 s.
    /// </summary>
    public void AnimirajStrelicuWatchOut()
    {
        timeOfAnimationStrelica += Time.deltaTime;

        trenutnaPozicijaXWatchOutStrelica = 697f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10 * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
    }

    // Relaxed Mode - Level 10
    // Sledece funkcije menjaju SpriteRenderer slike dugmeta OK u zavisnosti od toga da li je mis na njemu.
    public bool MouseOverRelaxedMode(GameObject dugme)
    {
        bool overDugme = false;
        if (relaxedModeOK == dugme)
        {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            overDugme = true;
        }
        return overDugme;
    }
    // Ova funkcija služi da upali sliku koja govori da je dugme slobodno-nije selektovano.
    public void MouseNotOverRelaxedMode()
    {
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }
    // Vraca 1 ako je pritisnuto dugme OK, inace 0.
    public int PritisnutoDugmeRelaxedMode(GameObject dugme)
    {
        int dugmence = 0;
        if (relaxedModeOK == dugme)
        {
            dugmence = 1;
        }
        return dugmence;
    }

    public void SetTimeOfAnimationRelaxedModeToZero()
    {
        timeOfAnimationRelaxedMode = 0;
    }

    /// <summary>
    /// Called once per frame. It returns true once more than 0.25 s has passed since
    /// SetTimeOfAnimationRelaxedModeToZero, which must be called first, or the fade goes on from
    /// the last timer value. Opacity goes from 0 to 1 in a straight line; at 0.125 s everything is
    /// at 0.5.
    /// </summary>
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool levelWasFadedIn = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;
        // Opacity is used for the RGB channels as well as alpha, so the panel fades from black as
        // well as from transparent.
        float vrednostPritamnjenja = timeOfAnimationRelaxedMode / 0.25f;
        if (vrednostPritamnjenja > 1f)
        {
            vrednostPritamnjenja = 1f;
        }
        float alphaVrednostObjekata = vrednostPritamnjenja;
        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            levelWasFadedIn = true;
        }
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
        // Looks up the child Images again on every call, so images added under the panel while it
        // is open are faded too.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image slika in images)
        {
            slika.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
        }
        // Each target colour is scaled by opacity, so at full opacity the title and the text reach
        // exactly the colours passed in.
        float r1 = zavrsniColorNaslov.r * vrednostPritamnjenja;
        float g1 = zavrsniColorNaslov.g * vrednostPritamnjenja;
        float b1 = zavrsniColorNaslov.b * vrednostPritamnjenja;
        float alpha1 = zavrsniColorNaslov.a * alphaVrednostObjekata;
        textUMeniju[0].color = new Color(r1, g1, b1, alpha1); // Ovde trenutnu nijansu za naslov dajemo objektu koji ispisuje tekst.
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) // Prvi element niza je zapravo naslov.
        {
            r1 = zavrsniKolorText.r * vrednostPritamnjenja;
            g1 = zavrsniKolorText.g * vrednostPritamnjenja;
            b1 = zavrsniKolorText.b * vrednostPritamnjenja;
            alpha1 = zavrsniKolorText.a * alphaVrednostObjekata;
            textUMeniju[i].color = new Color(r1, g1, b1, alpha1);
        }
        return levelWasFadedIn;
    }

    // Na isti način kako je ova funkcija radila u Menu-ju, isto radi i u Level-u.
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool levelWasFadedOut = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;
        float vrednostPritamnjenja = 1f - (timeOfAnimationRelaxedMode / 0.25f); // Opacity opada od 1 ka 0.
        if (vrednostPritamnjenja < 0f)
        {
            vrednostPritamnjenja = 0f;
        }
        float alphaVrednostObjekata = vrednostPritamnjenja;
        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            levelWasFadedOut = true;
        }
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image slika in images)
        {
            slika.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
        }
        float r1 = zavrsniColorNaslov.r * vrednostPritamnjenja;
        float g1 = zavrsniColorNaslov.g * vrednostPritamnjenja;
        float b1 = zavrsniColorNaslov.b * vrednostPritamnjenja;
        float alpha1 = zavrsniColorNaslov.a * alphaVrednostObjekata;
        textUMeniju[0].color = new Color(r1, g1, b1, alpha1); // Ovde trenutnu nijansu za naslov dajemo objektu koji ispisuje tekst.
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) // Prvi element niza je zapravo naslov.
        {
            r1 = zavrsniKolorText.r * vrednostPritamnjenja;
            g1 = zavrsniKolorText.g * vrednostPritamnjenja;
            b1 = zavrsniKolorText.b * vrednostPritamnjenja;
            alpha1 = zavrsniKolorText.a * alphaVrednostObjekata;
            textUMeniju[i].color = new Color(r1, g1, b1, alpha1);
        }
        return levelWasFadedOut;
    }

    /// <summary>
    /// stringoviRelaxedMode needs at least 10 entries, one for each text row. Row 0 gets the title
    /// font size and the other rows get the text size.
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

        // Postavljamo pozicije redova teksta u panelu za Relaxed Mode.
        textUMeniju[0].transform.localPosition = new Vector3(597f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(597f, 200f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(597f, 140f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(597f, 60f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(597f, 0f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80f, 1f);
        // Rows 6 to 9 are parked at the local origin, so whatever text they receive is drawn
        // there.
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    public void DeaktivirajRelaxedMode()
    {// Utisak izlaska tj. deaktiviranja Relaxed Mode panela dobijamo tako sto ugasimo sve slikice koje cine panel Relaxed Moda.
        relaxedModePozadina.SetActive(false);
        relaxedModeOK.SetActive(false);
        slikaZaLevelTimedRelaxedMode.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    // Na isti način kako je ova funkcija radila u Menu-ju, isto radi i u Level-u.
    public void ZatamniRelaxedMode()
    {
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image slika in images)
        {
            slika.color = new Color(0f, 0f, 0f, 0f);
        }
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Changes the stored mode only after the toggle script reports a submit; until then the
    /// earlier value stays. A toggle that is on means 1, which the save file writes as Relaxed.
    /// </summary>
    public void CurrentPlayerTimedRelaxedModeUpdate()
    {
        if(levelTimedRelaxedModeScript.submitted)
        {
            if(levelTimedRelaxedModeToggle.isOn)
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
    /// Rewrites the player's save file so that its mode character matches
    /// currentPlayerTimedRelaxedMode. The index is zero-based while the file names are one-based,
    /// so index 0 reads and writes Player1.text in persistentDataPath.
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
    {
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        // Citamo ceo File
        string textSinglePlayer = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        // Prvih 37 karaktera ostaju nepromenjeni.
        string unosModa = string.Empty;
        // Copies the first 37 characters untouched; the file is assumed to hold at least 38, and a
        // shorter file throws IndexOutOfRangeException before anything is written.
        for (int i = 0; i < 37; i++)
        {
            unosModa += textSinglePlayer[i];
        }
        if (currentPlayerTimedRelaxedMode == 0)
        {
            unosModa += '0'; // Ovo nam je mod gde se igrac nalazi, ako je 0 onda je Timed mod, a u suprotno je Relaxed Mod.
        }
        else
        {
            unosModa += '1'; // Ovo nam je mod gde se igrac nalazi, ako je 0 onda je Timed mod, a u suprotno je Relaxed Mod.
        }
        // Resumes at index 38, so the character at 37 is the one replaced: '0' for Timed, '1' for
        // Relaxed. The file keeps its length, and every later field stays at its offset.
        for (int i = 38; i < textSinglePlayer.Length; i++)
        {
            unosModa += textSinglePlayer[i];
        }
        // Sledeci red koda postavlja novu vrednost u odgovarajuci File Playera.    
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", unosModa);
    }

    /// <summary>
    /// Must run before AnimirajKlikUPrazno, because that method does nothing until the flag here is
    /// set. The mark starts fully transparent, so a click shows no flash before the first frame of
    /// animation.
    /// </summary>
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        timeOfAnimationKlikUPrazno = 0f; // Startujemo animaciju.
        animacijaUTokuKlikUPrazno = true; // Startujemo animaciju.
        klikUPrazno.SetActive(true); // Palimo objekat klika u prazno dok traje animacija.
        // Za dalju upotrebu cuvamo svaka trenutna koordinata klika u novim promenljivama.
        Vector3 podaciKoordinata = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = podaciKoordinata.x;
        klikUPraznoKoordinataY = podaciKoordinata.y;
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f); // Na pocetku je klik u prazno potpuno providan.
    }

    public void AnimirajKlikUPrazno()
    {
        if (animacijaUTokuKlikUPrazno)
        {
            timeOfAnimationKlikUPrazno += Time.deltaTime;
            // One half sine wave over the 0.4 s animation. At t = 0.1 the value is sin(pi/4),
            // about 0.71; at t = 0.2 it is 1; at t = 0.4 it is back near 0. The clamp catches the
            // slightly negative values just past the end.
            float vrednostPritamnjenja = Mathf.Sin((3.14159f * timeOfAnimationKlikUPrazno) / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (vrednostPritamnjenja < 0f)
            {
                vrednostPritamnjenja = 0f;
            }
            float alphaVrednostObjekata = vrednostPritamnjenja;
            // Scale follows the same curve as opacity, so the mark grows and fades in together and
            // then shrinks and fades out together.
            float velicina = Mathf.Sin((3.14159f * timeOfAnimationKlikUPrazno) / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (velicina < 0f)
            {
                velicina = 0f;
            }
            // The last frame past 0.4 s hides the object and does not draw it, so the clamped
            // negative value is never shown.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {
                animacijaUTokuKlikUPrazno = false; // Zaustavljamo animaciju.
                timeOfAnimationKlikUPrazno = 0f; // Postavljamo pocetnu vrednost za upotrebu u animaciji u 0.
                klikUPrazno.SetActive(false);
            }
            else
            {
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
                klikUPrazno.transform.localScale = new Vector3(velicina, velicina, 1f);
                klikUPrazno.GetComponent<Renderer>().material.color = new Color(vrednostPritamnjenja, vrednostPritamnjenja, vrednostPritamnjenja, alphaVrednostObjekata);
            }
        }
    }

    /// <summary>
    /// Stops the mark at once without resetting its timer; the next start call sets the timer back
    /// to zero.
    /// </summary>
    public void NasilnoOkoncajKlikUPrazno()
    {
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
    }
}
