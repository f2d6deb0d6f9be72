/*
 * Runs three overlays shown during a level, the leave-current-level confirmation, the times-up
 * screen and the level-finished screen, and also resets the zoomed view. Each overlay follows the
 * same cycle: an Aktiviraj method turns its objects on and fills the shared textUMeniju rows with
 * strings, font sizes and positions. A Zatamni method sets everything to transparent black, and a
 * per-frame fade-in or fade-out changes the colours over 0.25 s, telling the caller when it is
 * done. The MouseOver, MouseNotOver and PritisnutoDugme methods turn cursor position and clicks
 * into sprite swaps and small integer button codes. Each overlay keeps one animation timer that
 * both of its fades add to, so the timer must be zeroed before every fade.
 * PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished sets up the state for the star
 * animation on the level-finished screen.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour
{
    /// <summary>
    /// Returns the view to its unzoomed state: zoom factor 1 and the zoom flag off. It then re-runs
    /// the animation and points setup and repositions every scene group. Each group goes back to
    /// its base coordinates at scale 1.
    /// </summary>
    public void IskljuciZumiranje()
    {
        //2.
        vrednostZumiranja = 1.0f;
        // vrednostZumiranja is set before anything else because every localScale below reads it;
        // with 1.0f each object returns to its unscaled size on x and y, while z scale stays 1.
        zumiranjeUkljuceno = false;
        int index;

        // These four calls run before any transform is written below, so the positions and scales
        // set later in this method are the ones left in place when it returns.
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();

        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

        //3.2. pozadina
        pozadinaCentarXOsa = 0f;
        pozadinaCentarYOsa = 0f;
        // The background goes back to the origin; z = 1 is used for every localPosition in this
        // method.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1f);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        //3.3. Zoom In icon
        index = 0;
        // index 0 picks the first template in mustraZoomIn, and its sprite is copied onto the
        // existing zoomIn object rather than swapping objects.
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[index].GetComponent<SpriteRenderer>().sprite;

        //3.4. Predmeti 
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Each item returns to its entry in PREDMET_KOORDINATA_X and PREDMET_KOORDINATA_Y, so
            // predmeti and both coordinate arrays need at least UKUPAN_BROJ_PREDMETA elements.
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        //3.5. krug za varanje
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // krugZaVaranje[i] takes the same coordinates as predmeti[i], so each circle is placed
            // exactly on the item with the same index.
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        //3.6. zvezdica za hint
        for (int i = 0; i < 8; i++)
        {
            // The loop count is a fixed 8 rather than UKUPAN_BROJ_PREDMETA, so zvezdicaZaHint must
            // hold at least 8 elements; all of them are placed at the same point (-927, -512).
            zvezdicaZaHint[i].transform.localPosition = new Vector3(-927f, -512f, 1f);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        //3.7. poeni
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Point displays use their own POEN_KOORDINATA_X and POEN_KOORDINATA_Y arrays, not the
            // item coordinates, indexed by the same item number.
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        //3.8. zvezdice za prikaz poena (pomocni ispis)
        for (int i = 0; i < 3000; i++)
        {
            // All 3000 entries are moved to the origin and rescaled on every call, so
            // prikazZvezdicaPoen needs at least 3000 elements or this loop throws
            // IndexOutOfRangeException.
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0, 0, 1f);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
    }

    public bool MouseOverLeaveCurrentLevel(GameObject objekatPodKursorom)
    {
        bool mouseIznadIkone = false;

        // Highlighting one button also resets the other, so at most one is highlighted. If objekatPodKursorom
        // matches neither, nothing changes and false is returned.
        if (this.leaveCurrentLevelYes == objekatPodKursorom)
        {
            // Element 1 of each template array holds the highlighted look and element 0 the normal
            // look; the sprite is copied from the template's SpriteRenderer each time the method
            // runs.
            this.leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            this.leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;

            mouseIznadIkone = true;
        }
        if (this.leaveCurrentLevelNo == objekatPodKursorom)
        {
            this.leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            this.leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;

            mouseIznadIkone = true;
        }

        return mouseIznadIkone;
    }

    /// <summary>
    /// Puts both buttons back to their normal sprite (template element 0). It is the counterpart
    /// for frames where MouseOverLeaveCurrentLevel returns false.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        this.leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        this.leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Compares the clicked object with each button in turn. Because the second if does not depend
    /// on the first, two fields holding the same object would make the later check win and return
    /// 2.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject kliknutiObjekat)
    {
        //vraca 0 ako nijedna ikona nije pritisnuta
        //vraca 1 ako je ikona leaveCurrentLevelYes pritisnuta
        //vraca 2 ako je ikona leaveCurrentLevelNo     pritisnuta

        int pritisnutaIkona = 0;

        if (this.leaveCurrentLevelYes == kliknutiObjekat)
        {
            pritisnutaIkona = 1;
        }
        if (this.leaveCurrentLevelNo == kliknutiObjekat)
        {
            pritisnutaIkona = 2;
        }

        return pritisnutaIkona;
    }

    /// <summary>
    /// Must be called before each fade of this dialog. LevelFadeInLeaveCurrentLevel and
    /// LevelFadeOutLeaveCurrentLevel both add to this same timer. Without a reset, a fade-out
    /// started after a finished fade-in would find the timer already past 0.25, draw alpha 0 and
    /// report done on its first frame.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0f;
    }

    /// <summary>
    /// Called once per frame until it returns true. Alpha grows linearly as 4 times the elapsed
    /// time, capped at 1, so the dialog goes from invisible to full over 0.25 s. It returns true on
    /// the first frame on which the timer exceeds 0.25.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaGotova = false;

        //4.1.18.
        this.timeOfAnimationLeaveCurrentLevel = this.timeOfAnimationLeaveCurrentLevel + Time.deltaTime;

        // Worked example: after 0.1 s alpha is 0.4; after 0.3 s the product is 1.2 and is clamped
        // to 1.
        float alfaPoVremenu = (4f * timeOfAnimationLeaveCurrentLevel);
        if (alfaPoVremenu > 1f)
        {
            alfaPoVremenu = 1f;
        }

        float trenutnaAlfa = alfaPoVremenu;

        // The done test reads the timer, not alpha. At exactly 0.25 s alpha is already 1, but true
        // comes only on a later frame, once the timer is strictly greater than 0.25.
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            animacijaGotova = true;
        }

        //4.1.22.
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        // All four channels get the same alpha, so the background and both buttons are darkened
        // toward black as they turn transparent. At alpha 0.5 the material colour is (0.5, 0.5,
        // 0.5, 0.5).
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);

        //4.1.23.
        //textUMeniju[0]
        float raspoloziviColorFactor = zavrsniColorNaslov.r;
        // The title row takes zavrsniColorNaslov with every channel, alpha included, multiplied by
        // the current alpha. For example, a title colour of (1, 0.5, 0, 1) at alpha 0.4 becomes
        // (0.4, 0.2, 0, 0.4).
        float trenutniColorFactor = raspoloziviColorFactor * trenutnaAlfa;
        raspoloziviColorFactor = zavrsniColorNaslov.g;
        float trenutniColorFactor2 = raspoloziviColorFactor * trenutnaAlfa;
        raspoloziviColorFactor = zavrsniColorNaslov.b;
        float trenutniColorFactor3 = raspoloziviColorFactor * trenutnaAlfa;
        float raspoloziviAlphaFactor = zavrsniColorNaslov.a;
        float trenutniAlphaFactor = raspoloziviAlphaFactor * trenutnaAlfa;
        textUMeniju[0].color = new Color(trenutniColorFactor, trenutniColorFactor2, trenutniColorFactor3, trenutniAlphaFactor);

        // Rows 1 up to UKUPAN_BROJ_REDOVA_U_MENIJU - 1 all share zavrsniKolorText, scaled the same
        // way, whether or not the dialog puts text in them.
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            raspoloziviColorFactor = zavrsniKolorText.r;
            trenutniColorFactor = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviColorFactor = zavrsniKolorText.g;
            trenutniColorFactor2 = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviColorFactor = zavrsniKolorText.b;
            trenutniColorFactor3 = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviAlphaFactor = zavrsniKolorText.a;
            trenutniAlphaFactor = raspoloziviAlphaFactor * trenutnaAlfa;
            textUMeniju[i].color = new Color(trenutniColorFactor, trenutniColorFactor2, trenutniColorFactor3, trenutniAlphaFactor);
        }

        return animacijaGotova;
    }

    /// <summary>
    /// The mirror of the fade-in: alpha = 1 - 4 times the elapsed time, floored at 0. After 0.1 s
    /// alpha is 0.6; after 0.3 s it would be -0.2 and is set to 0. Each frame writes the same
    /// objects and text rows as the fade-in.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaGotova = false;

        //4.1.18.
        this.timeOfAnimationLeaveCurrentLevel = this.timeOfAnimationLeaveCurrentLevel + Time.deltaTime;

        float trenutnaAlfa = 1.0f - (4f * timeOfAnimationLeaveCurrentLevel);
        if (trenutnaAlfa < 0f)
        {
            trenutnaAlfa = 0f;
        }

        // As in the fade-in, completion depends on the timer passing 0.25 s, which is also the
        // point where alpha reaches 0.
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            animacijaGotova = true;
        }

        //4.1.22.
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);

        //4.1.23.
        //textUMeniju[0]
        float raspoloziviColorFactor = zavrsniColorNaslov.r;
        float trenutniColorFactor = raspoloziviColorFactor * trenutnaAlfa;
        raspoloziviColorFactor = zavrsniColorNaslov.g;
        float trenutniColorFactor2 = raspoloziviColorFactor * trenutnaAlfa;
        raspoloziviColorFactor = zavrsniColorNaslov.b;
        float trenutniColorFactor3 = raspoloziviColorFactor * trenutnaAlfa;
        float raspoloziviAlphaFactor = zavrsniColorNaslov.a;
        float trenutniAlphaFactor = raspoloziviAlphaFactor * trenutnaAlfa;
        textUMeniju[0].color = new Color(trenutniColorFactor, trenutniColorFactor2, trenutniColorFactor3, trenutniAlphaFactor);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            raspoloziviColorFactor = zavrsniKolorText.r;
            trenutniColorFactor = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviColorFactor = zavrsniKolorText.g;
            trenutniColorFactor2 = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviColorFactor = zavrsniKolorText.b;
            trenutniColorFactor3 = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviAlphaFactor = zavrsniKolorText.a;
            trenutniAlphaFactor = raspoloziviAlphaFactor * trenutnaAlfa;
            textUMeniju[i].color = new Color(trenutniColorFactor, trenutniColorFactor2, trenutniColorFactor3, trenutniAlphaFactor);
        }

        return animacijaGotova;
    }

    /// <summary>
    /// Shows the leave dialog's objects and the shared menu image, then writes one string and one
    /// font size into each text row. stringoviZaLeaveCurrentLevel needs at least
    /// UKUPAN_BROJ_REDOVA_U_MENIJU entries, or the loop throws. Colours are not set here.
    /// </summary>
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
    {
        //1.
        leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);

        // slikaZaMenijeULevelu is shared by all three overlays in this class, and the Deaktiviraj
        // method of any of them turns it off.
        slikaZaMenijeULevelu.SetActive(true);

        //2.
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            //3.
            textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];

            //4.
            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                // Only row 0 uses the title font size; every other row uses fontSizeText.
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        //5.1.28.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 150f, 1f);
        // Only rows 0 to 2 get a layout position: the title at y = 150 and two rows at the class
        // constants.
        textUMeniju[1].transform.localPosition = new Vector3(0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1f);
        // Rows 3 to 9 are all placed at the origin, so any text passed for them is drawn there.
        // These fixed indices require textUMeniju to hold at least 10 elements, whatever
        // UKUPAN_BROJ_REDOVA_U_MENIJU is.
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1f);
    }

    /// <summary>
    /// Hides the dialog's objects but leaves their colours and the row texts as they are. Unless
    /// Zatamni or a fade runs after the next Aktiviraj call, the objects come back with whatever
    /// colours were last written.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        //1.
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);

        //2.
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Writes (0, 0, 0, 0) to the background, both buttons and every text row. These are the same
    /// values LevelFadeOutLeaveCurrentLevel leaves once alpha reaches 0.
    /// </summary>
    public void ZatamniLeaveCurrentLevel()
    {
        //1.
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        //2.
        for(int i=0;i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++)
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }

    /*-----------------------------------------------------------------------------------------*/

    public bool MouseOverTimesUp(GameObject objekatPodKursorom)
    {
        // Only the single timesUpTryAgain button is tested, so true means the cursor is over that
        // button and nothing else.
        bool mouseIznadIkone = false;

        if (this.timesUpTryAgain == objekatPodKursorom)
        {
            // If objekatPodKursorom is not the try-again button, the sprite is left unchanged.
            // MouseNotOverTimesUp restores the normal sprite.
            this.timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;

            mouseIznadIkone = true;
        }

        return mouseIznadIkone;
    }

    /// <summary>
    /// Restores the normal sprite (template element 0) of the try-again button.
    /// </summary>
    public void MouseNotOverTimesUp()
    {
        this.timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 only when timesUpTryAgain was clicked and 0 otherwise; unlike the leave dialog, no
    /// code 2 exists here.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject kliknutiObjekat)
    {
        //vraca 0 ako nijedna ikona nije pritisnuta
        //vraca 1 ako je ikona timesUpTryAgain pritisnuta

        int pritisnutaIkona = 0;

        if (this.timesUpTryAgain == kliknutiObjekat)
        {
            pritisnutaIkona = 1;
        }

        return pritisnutaIkona;
    }

    /// <summary>
    /// Same rule as the leave dialog: both times-up fades add to this one timer, so it has to be
    /// zeroed before each of them.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0f;
    }

    /// <summary>
    /// Uses the same 0.25 s linear ramp as LevelFadeInLeaveCurrentLevel, applied to
    /// timesUpPozadina, timesUpTryAgain and the shared text rows.
    /// </summary>
    public bool LevelFadeInTimesUp (Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaGotova = false;

        //4.1.18.
        this.timeOfAnimationTimesUp = this.timeOfAnimationTimesUp + Time.deltaTime;

        float alfaPoVremenu = (4f * timeOfAnimationTimesUp);
        if (alfaPoVremenu > 1f)
        {
            alfaPoVremenu = 1f;
        }

        float trenutnaAlfa = alfaPoVremenu;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            animacijaGotova = true;
        }

        //4.1.22.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);

        //4.1.23.
        //textUMeniju[0]
        float raspoloziviColorFactor = zavrsniColorNaslov.r;
        float trenutniColorFactor = raspoloziviColorFactor * trenutnaAlfa;
        raspoloziviColorFactor = zavrsniColorNaslov.g;
        float trenutniColorFactor2 = raspoloziviColorFactor * trenutnaAlfa;
        raspoloziviColorFactor = zavrsniColorNaslov.b;
        float trenutniColorFactor3 = raspoloziviColorFactor * trenutnaAlfa;
        float raspoloziviAlphaFactor = zavrsniColorNaslov.a;
        float trenutniAlphaFactor = raspoloziviAlphaFactor * trenutnaAlfa;
        textUMeniju[0].color = new Color(trenutniColorFactor, trenutniColorFactor2, trenutniColorFactor3, trenutniAlphaFactor);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            raspoloziviColorFactor = zavrsniKolorText.r;
            trenutniColorFactor = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviColorFactor = zavrsniKolorText.g;
            trenutniColorFactor2 = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviColorFactor = zavrsniKolorText.b;
            trenutniColorFactor3 = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviAlphaFactor = zavrsniKolorText.a;
            trenutniAlphaFactor = raspoloziviAlphaFactor * trenutnaAlfa;
            textUMeniju[i].color = new Color(trenutniColorFactor, trenutniColorFactor2, trenutniColorFactor3, trenutniAlphaFactor);
        }

        return animacijaGotova;
    }

    /// <summary>
    /// Alpha falls as 1 - 4 times the elapsed time, floored at 0, over the same objects as
    /// LevelFadeInTimesUp. It reports done once the timer passes 0.25 s.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaGotova = false;

        //4.1.18.
        this.timeOfAnimationTimesUp = this.timeOfAnimationTimesUp + Time.deltaTime;

        float trenutnaAlfa = 1.0f - (4f * timeOfAnimationTimesUp);
        if (trenutnaAlfa < 0f)
        {
            trenutnaAlfa = 0f;
        }

        if (timeOfAnimationTimesUp > 0.25f)
        {
            animacijaGotova = true;
        }

        //4.1.22.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);

        //4.1.23.
        //textUMeniju[0]
        float raspoloziviColorFactor = zavrsniColorNaslov.r;
        float trenutniColorFactor = raspoloziviColorFactor * trenutnaAlfa;
        raspoloziviColorFactor = zavrsniColorNaslov.g;
        float trenutniColorFactor2 = raspoloziviColorFactor * trenutnaAlfa;
        raspoloziviColorFactor = zavrsniColorNaslov.b;
        float trenutniColorFactor3 = raspoloziviColorFactor * trenutnaAlfa;
        float raspoloziviAlphaFactor = zavrsniColorNaslov.a;
        float trenutniAlphaFactor = raspoloziviAlphaFactor * trenutnaAlfa;
        textUMeniju[0].color = new Color(trenutniColorFactor, trenutniColorFactor2, trenutniColorFactor3, trenutniAlphaFactor);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            raspoloziviColorFactor = zavrsniKolorText.r;
            trenutniColorFactor = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviColorFactor = zavrsniKolorText.g;
            trenutniColorFactor2 = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviColorFactor = zavrsniKolorText.b;
            trenutniColorFactor3 = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviAlphaFactor = zavrsniKolorText.a;
            trenutniAlphaFactor = raspoloziviAlphaFactor * trenutnaAlfa;
            textUMeniju[i].color = new Color(trenutniColorFactor, trenutniColorFactor2, trenutniColorFactor3, trenutniAlphaFactor);
        }

        return animacijaGotova;
    }

    /// <summary>
    /// Shows the times-up background, the try-again button and the shared menu image, and fills the
    /// text rows. stringoviZaTimesUp needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        //1.
        timesUpPozadina.SetActive(true);
        timesUpTryAgain.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        //2.
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            //3.
            textUMeniju[i].text = stringoviZaTimesUp[i];

            //4.
            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        //5.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 200f, 1f);
        // This screen lays out five rows: the title at y = 200, row 1 at the class constant, and
        // rows 2 to 4 at fixed heights.
        textUMeniju[1].transform.localPosition = new Vector3(0f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1f);
        // Rows 2 to 4 sit at 60, -20 and -80, which puts 80 units between the first pair and 60
        // between the second.
        textUMeniju[2].transform.localPosition = new Vector3(0f, 60f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, -20f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, -80f, 1f);
        // Rows 5 to 9 are placed at the origin, which again requires textUMeniju to hold at least
        // 10 elements.
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1f);
    }

    /// <summary>
    /// Hides the times-up objects and the shared menu image; row texts and colours are left
    /// untouched.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        //1.
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);

        //2.
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets the times-up objects and every text row to (0, 0, 0, 0), matching the end state of
    /// LevelFadeOutTimesUp.
    /// </summary>
    public void ZatamniTimesUp()
    {
        //1.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        //2.
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }

    /*-----------------------------------------------------------------------------------*/

    public bool MouseOverLevelFinished(GameObject objekatPodKursorom)
    {
        // Only levelFinishedContinue is tested; true means the cursor is over that button.
        bool mouseIznadIkone = false;

        if (this.levelFinishedContinue == objekatPodKursorom)
        {
            // If objekatPodKursorom is not the continue button, the sprite is left unchanged.
            // MouseNotOverLevelFinished restores the normal sprite.
            this.levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;

            mouseIznadIkone = true;
        }

        return mouseIznadIkone;
    }

    /// <summary>
    /// Restores the normal sprite (template element 0) of the continue button.
    /// </summary>
    public void MouseNotOverLevelFinished()
    {
        this.levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when levelFinishedContinue was clicked and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject kliknutiObjekat)
    {
        //vraca 0 ako nijedna ikona nije pritisnuta
        //vraca 1 ako je ikona levelFinishedContinue pritisnuta

        int pritisnutaIkona = 0;

        if (this.levelFinishedContinue == kliknutiObjekat)
        {
            pritisnutaIkona = 1;
        }

        return pritisnutaIkona;
    }

    /// <summary>
    /// One timer is shared by three animations: LevelFadeInLevelFinished,
    /// LevelFadeInLevelFinishedContinueButton and LevelFadeOutLevelFinished. Zeroing it between
    /// them matters. If the button fade started straight after a finished screen fade, it would
    /// draw the button at full alpha and return true on its first frame.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0f;
    }

    /// <summary>
    /// Fades in the level-finished background, the three ghost stars, textLevelCompleted and the
    /// text rows over 0.25 s, using the same ramp as the other fade-ins. The solid big stars and
    /// the continue button are not written here.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaGotova = false;

        //4.1.18.
        this.timeOfAnimationLevelFinished = this.timeOfAnimationLevelFinished + Time.deltaTime;

        float alfaPoVremenu = (4f * timeOfAnimationLevelFinished);
        if (alfaPoVremenu > 1f)
        {
            alfaPoVremenu = 1f;
        }

        float trenutnaAlfa = alfaPoVremenu;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaGotova = true;
        }

        //4.1.22.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        // textLevelCompleted is not given a caller colour: it gets grey equal to alpha in every
        // channel, reaching opaque white at alpha 1.
        textLevelCompleted.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);

        //4.1.23.
        //textUMeniju[0]
        float raspoloziviColorFactor = zavrsniColorNaslov.r;
        float trenutniColorFactor = raspoloziviColorFactor * trenutnaAlfa;
        raspoloziviColorFactor = zavrsniColorNaslov.g;
        float trenutniColorFactor2 = raspoloziviColorFactor * trenutnaAlfa;
        raspoloziviColorFactor = zavrsniColorNaslov.b;
        float trenutniColorFactor3 = raspoloziviColorFactor * trenutnaAlfa;
        float raspoloziviAlphaFactor = zavrsniColorNaslov.a;
        float trenutniAlphaFactor = raspoloziviAlphaFactor * trenutnaAlfa;
        textUMeniju[0].color = new Color(trenutniColorFactor, trenutniColorFactor2, trenutniColorFactor3, trenutniAlphaFactor);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            raspoloziviColorFactor = zavrsniKolorText.r;
            trenutniColorFactor = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviColorFactor = zavrsniKolorText.g;
            trenutniColorFactor2 = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviColorFactor = zavrsniKolorText.b;
            trenutniColorFactor3 = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviAlphaFactor = zavrsniKolorText.a;
            trenutniAlphaFactor = raspoloziviAlphaFactor * trenutnaAlfa;
            textUMeniju[i].color = new Color(trenutniColorFactor, trenutniColorFactor2, trenutniColorFactor3, trenutniAlphaFactor);
        }

        return animacijaGotova;
    }

    /// <summary>
    /// Fades in only the continue button, with the same 4 times elapsed ramp, so it needs no colour
    /// parameters. Because it reads and advances the shared level-finished timer, the timer must be
    /// reset before this fade starts.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton ()
    {
        bool animacijaGotova = false;

        //4.1.18.
        this.timeOfAnimationLevelFinished = this.timeOfAnimationLevelFinished + Time.deltaTime;

        float alfaPoVremenu = (4f * timeOfAnimationLevelFinished);
        if (alfaPoVremenu > 1f)
        {
            alfaPoVremenu = 1f;
        }

        float trenutnaAlfa = alfaPoVremenu;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaGotova = true;
        }

        //4.1.22.
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);

        return animacijaGotova;
    }

    /// <summary>
    /// Unlike the fade-in, this also fades the solid big stars and the continue button. Every
    /// object either level-finished fade-in writes goes from 1 to 0 together, over 0.25 s.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaGotova = false;

        //4.1.18.
        this.timeOfAnimationLevelFinished = this.timeOfAnimationLevelFinished + Time.deltaTime;

        float trenutnaAlfa = 1.0f - (4f * timeOfAnimationLevelFinished);
        if (trenutnaAlfa < 0f)
        {
            trenutnaAlfa = 0f;
        }

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaGotova = true;
        }

        //4.1.22.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);
        textLevelCompleted.color = new Color(trenutnaAlfa, trenutnaAlfa, trenutnaAlfa, trenutnaAlfa);

        //4.1.23.
        //textUMeniju[0]
        float raspoloziviColorFactor = zavrsniColorNaslov.r;
        float trenutniColorFactor = raspoloziviColorFactor * trenutnaAlfa;
        raspoloziviColorFactor = zavrsniColorNaslov.g;
        float trenutniColorFactor2 = raspoloziviColorFactor * trenutnaAlfa;
        raspoloziviColorFactor = zavrsniColorNaslov.b;
        float trenutniColorFactor3 = raspoloziviColorFactor * trenutnaAlfa;
        float raspoloziviAlphaFactor = zavrsniColorNaslov.a;
        float trenutniAlphaFactor = raspoloziviAlphaFactor * trenutnaAlfa;
        textUMeniju[0].color = new Color(trenutniColorFactor, trenutniColorFactor2, trenutniColorFactor3, trenutniAlphaFactor);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            raspoloziviColorFactor = zavrsniKolorText.r;
            trenutniColorFactor = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviColorFactor = zavrsniKolorText.g;
            trenutniColorFactor2 = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviColorFactor = zavrsniKolorText.b;
            trenutniColorFactor3 = raspoloziviColorFactor * trenutnaAlfa;
            raspoloziviAlphaFactor = zavrsniKolorText.a;
            trenutniAlphaFactor = raspoloziviAlphaFactor * trenutnaAlfa;
            textUMeniju[i].color = new Color(trenutniColorFactor, trenutniColorFactor2, trenutniColorFactor3, trenutniAlphaFactor);
        }

        return animacijaGotova;
    }

    //5.1.
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        //1.
        levelFinishedPozadina.SetActive(true);
        // Only the ghost versions of the three big stars are activated here. The solid
        // zvezdica1Velika to zvezdica3Velika are not turned on by this method, but
        // DeaktivirajLevelFinished does turn them off.
        levelFinishedContinue.SetActive(true);
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);

        //2.
        textLevelCompleted.text = "0";
        // The counter text is reset to "0" and its backing image is shown;
        // DeaktivirajLevelFinished hides that image again.
        slikaZaTextLevelCompleted.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        //3.
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            //4.
            textUMeniju[i].text = stringoviZaLevelFinished[i];

            //5.
            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        //6.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 200f, 1f);
        // Row 1 is shifted left to x = -160 at y = 115, unlike the other overlays, whose rows stay
        // at x = 0. Rows 2 to 9 are placed at the origin.
        textUMeniju[1].transform.localPosition = new Vector3(-160f, 115f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1f);
    }

    /// <summary>
    /// Besides the background, the button and all six big stars, this also hides every score star
    /// and every time star up to their maximum counts. zvezdicaScore and zvezdicaTime must
    /// therefore be at least that long.
    /// </summary>
    public void DeaktivirajLevelFinished ()
    {
        //1.
        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);
        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);
        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;i++)
        {
            zvezdicaScore[i].SetActive(false);
        }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i].SetActive(false);
        }

        slikaZaTextLevelCompleted.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Clears the background, the button, the six big stars, textLevelCompleted and the text rows
    /// to (0, 0, 0, 0). The zvezdicaScore and zvezdicaTime objects are not touched here.
    /// </summary>
    public void ZatamniLevelFinished()
    {
        //1.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        textLevelCompleted.color = new Color(0, 0, 0, 0);

        //2.
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }

    /// <summary>
    /// Sets the starting state for the level-finished star animation. The score animation is
    /// flagged as running and the time one is not. The shown values are copied from the player's
    /// current points and remaining time, the counters and frame slots are zeroed, and both sets of
    /// star arrays are reset.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;

        // The two shown values start at the player's totals, while brojPoenaIgracaLevelCompleted
        // and ukupanPrebaceniBrojPoena start at 0.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

        brojPoenaIgracaLevelCompleted = 0;
        ukupanPrebaceniBrojPoena = 0;

        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        // The count MAX_BROJ_FREJMOVA_ZA_CEKANJE requires the three per-frame arrays to hold at least that many
        // elements.
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            vremeCekanjaZaPrikazPoena[i] = 0f;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted[i] = false;

            alphaZvezdiceIzScore[i] = 1f;

            timeOfAnimationZvezdicaIzScore[i] = 0f;

            // Every score star starts at the same point,
            // (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544), with alpha 1 and its own
            // timer at 0.
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f;
        }

        //zvezdicuScore[0] lansiramo jer se ispostavilo da uvek postoji bar jedna takva zvezdica
        zvezdicaScore[0].SetActive(true);
        // Only score star 0 is activated and marked running, and only its end position
        // (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40) is set here. The end positions for indices
        // above 0 are left as they were.
        animacijaUTokuScoreLevelCompleted[0] = true;
        // The countdown preostaloVremeDoIzpustanjaSledeceZvezdiceTime starts at 0.1, although no
        // time star is activated by this method.
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40f;

        // The time-star arrays are reset over the score-star range,
        // MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED. Each of these arrays must hold at least that
        // many entries.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuTimeLevelCompleted[i] = false;

            alphaZvezdiceIzTime[i] = 1f;

            timeOfAnimationZvezdicaIzTime[i] = 0f;

            // Time stars start at (697, 544), a different x from the score stars; each starts with
            // its running flag cleared, alpha 1 and timer 0.
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f;
        }
    }
}
