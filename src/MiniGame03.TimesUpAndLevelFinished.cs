/*
 * Runs two end-of-level panels for MiniGame03: a "times up" panel and a "level finished" panel.
 * Each panel has an activate method that shows its objects and fills the shared ten-entry
 * textUMeniju labels with strings, font sizes and positions, a deactivate method that hides them,
 * and a method that turns them transparent black. The level-finished panel fades in and out
 * through per-frame methods that advance the shared timeOfAnimationLevelFinished and return true
 * once 0.25 seconds have passed. Hover and click checks compare the object under the cursor with
 * the continue button. The last method resets the counters and star arrays used by the score and
 * time star animations.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class MiniGame03 : MonoBehaviour
{ 
    /// <summary>
    /// Indexes 0 to 9 of stringoviZaTimesUp are read, so the array must hold at least ten strings
    /// or an IndexOutOfRangeException is thrown. Entry 0 is the title and gets fontSizeNaslov;
    /// every other entry gets fontSizeText.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {        
        timesUpPozadina.SetActive(true);
        timesUpTryAgain.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		
        // textUMeniju is also filled by AktivirajLevelFinished, so the text, sizes and positions
        // shown are those of whichever activation ran last.
        for (int i = 0; i < 10; i++)
        {
            textUMeniju [i].text = stringoviZaTimesUp [i];
			
			if(i == 0)
			{
				textUMeniju [i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju [i].fontSize = fontSizeText;
			}
        }
		
		// Only the title and entries 1 and 2 get their own heights; entries 3 to 9 all sit at the
		// local origin, all with z of 1.0.
		textUMeniju [0].transform.localPosition = new Vector3(0,TIMES_UP_MENI_NASLOV_KOORDINATA_Y,1.0f);
		textUMeniju [1].transform.localPosition = new Vector3(0,60,1.0f);
		textUMeniju [2].transform.localPosition = new Vector3(0,-20,1.0f);
		textUMeniju [3].transform.localPosition = new Vector3(0,0,1.0f);
		textUMeniju [4].transform.localPosition = new Vector3(0,0,1.0f);
		textUMeniju [5].transform.localPosition = new Vector3(0,0,1.0f);
		textUMeniju [6].transform.localPosition = new Vector3(0,0,1.0f);
		textUMeniju [7].transform.localPosition = new Vector3(0,0,1.0f);
		textUMeniju [8].transform.localPosition = new Vector3(0,0,1.0f);
		textUMeniju [9].transform.localPosition = new Vector3(0,0,1.0f);
    }

    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Colors are set to alpha zero, so the objects stay active but draw nothing until something
    /// gives them a visible color again.
    /// </summary>
    public void ZatamniTimesUp()
    {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju [i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    /// <summary>
    /// Shows the hover sprite (template index 1) only when objekatPodKursorom is the continue
    /// button. Other objects leave the sprite unchanged, so MouseNotOverLevelFinished must restore
    /// it.
    /// </summary>
    public bool MouseOverLevelFinished(GameObject objekatPodKursorom)
    {
        // The result stays false for any object other than the continue button, including null, so
        // the caller can tell a hover on the button from any other hover.
        bool pokazivacMouseOverLevelFinished = false;

        if(levelFinishedContinue == objekatPodKursorom)
        {
            // mustraLevelFinishedContinue must hold at least two entries: index 1 supplies the
            // hover sprite here and index 0 the normal sprite in MouseNotOverLevelFinished.
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = (Sprite)mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            pokazivacMouseOverLevelFinished = true;
        }

        return pokazivacMouseOverLevelFinished;
    }

    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = (Sprite)mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeLevelFinished(GameObject kliknutiObjekat)
    {
        // Returns 1 when the continue button was clicked and 0 for any other object, giving the
        // caller a code to branch on.
        int pokazivacLevelFinished = 0;

        if(levelFinishedContinue == kliknutiObjekat)
        {
            pokazivacLevelFinished = 1;
        }

        return pokazivacLevelFinished;
    }

    /// <summary>
    /// Call this before each fade. All three fade methods add to this one timer and never reset it,
    /// so a fade started after another finished would begin past 0.25 seconds and jump straight to
    /// its end state.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0.0f;
    }

    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool pokazivacLevelFinished = false;

        // At 60 frames per second deltaTime is about 0.0167. After 6 frames the timer is about 0.1
        // and alpha is 0.4. Alpha is clamped at 1.0 once the timer passes 0.25, and on that same
        // frame the method returns true.
        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
        float trenutniAlpha = (float)timeOfAnimationLevelFinished / 0.25f;

        if(trenutniAlpha > 1.0f)
        {
            trenutniAlpha = 1.0f;
        }

        float pomalpha = trenutniAlpha;
        if(timeOfAnimationLevelFinished > 0.25f)
        {
            pokazivacLevelFinished = true;
        }

        // The grey value and the alpha rise together, so the background goes from transparent
        // black to opaque white.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);

        // Only the ghost stars fade in here; the big stars zvezdica1Velika to zvezdica3Velika are
        // not touched, though the fade-out darkens both sets.
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);

        textLevelCompleted.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);
        // Each channel of the target color is scaled by alpha. A target of (1, 0.5, 0, 1) at alpha
        // 0.4 gives (0.4, 0.2, 0, 0.4), so the title ends exactly at zavrsniColorNaslov.
        float trenutniAlphaText0r = zavrsniColorNaslov.r * trenutniAlpha;
        float trenutniAlphaText0g = zavrsniColorNaslov.g * trenutniAlpha;
        float trenutniAlphaText0b = zavrsniColorNaslov.b * trenutniAlpha;
        float trenutniAlphaText0a = zavrsniColorNaslov.a * pomalpha;
        textUMeniju [0].color = new Color(trenutniAlphaText0r, trenutniAlphaText0g, trenutniAlphaText0b, trenutniAlphaText0a);

        // Entries 1 to 9 fade toward zavrsniKolorText instead of the title color.
        for (int i = 1; i < 10; i++)
        {
            trenutniAlphaText0r = zavrsniKolorText.r * trenutniAlpha;
            trenutniAlphaText0g = zavrsniKolorText.g * trenutniAlpha;
            trenutniAlphaText0b = zavrsniKolorText.b * trenutniAlpha;
            trenutniAlphaText0a = zavrsniKolorText.a * pomalpha;
            textUMeniju [i].color = new Color(trenutniAlphaText0r, trenutniAlphaText0g, trenutniAlphaText0b, trenutniAlphaText0a);
        }

        return pokazivacLevelFinished;
    }

    /// <summary>
    /// Fades only the continue button, on its own run of the shared timer, so the timer must be
    /// reset before this fade too.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool pokazivacLevelFinished = false;

        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
        float trenutniAlpha = (float)timeOfAnimationLevelFinished / 0.25f;

        if(trenutniAlpha > 1.0f)
        {
            trenutniAlpha = 1.0f;
        }

        float pomalpha = trenutniAlpha;
        if(timeOfAnimationLevelFinished > 0.25f)
        {
            pokazivacLevelFinished = true;
        }

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);

        return pokazivacLevelFinished;
    }

    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool pokazivacLevelFinished = false;

        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
        // Alpha runs from 1 down to 0 and is clamped at 0. A timer of 0.1 gives 0.6, and anything
        // past 0.25 gives 0.
        float trenutniAlpha = 1.0f - (float)timeOfAnimationLevelFinished / 0.25f;

        if(trenutniAlpha < 0.0f)
        {
            trenutniAlpha = 0.0f;
        }

        float pomalpha = trenutniAlpha;
        if(timeOfAnimationLevelFinished > 0.25f)
        {
            pokazivacLevelFinished = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);

        // The fade-out covers the big stars, the ghost stars and the continue button together,
        // even though these appear through separate steps.
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);

        textLevelCompleted.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);
        float trenutniAlphaText0r = zavrsniColorNaslov.r * trenutniAlpha;
        float trenutniAlphaText0g = zavrsniColorNaslov.g * trenutniAlpha;
        float trenutniAlphaText0b = zavrsniColorNaslov.b * trenutniAlpha;
        float trenutniAlphaText0a = zavrsniColorNaslov.a * pomalpha;
        // Title and body labels fade back toward zero from their own target colors, mirroring the
        // fade-in scaling.
        textUMeniju [0].color = new Color(trenutniAlphaText0r , trenutniAlphaText0g, trenutniAlphaText0b, trenutniAlphaText0a);

        for (int i = 1; i < 10; i++)
        {
            trenutniAlphaText0r = zavrsniKolorText.r * trenutniAlpha;
            trenutniAlphaText0g = zavrsniKolorText.g * trenutniAlpha;
            trenutniAlphaText0b = zavrsniKolorText.b * trenutniAlpha;
            trenutniAlphaText0a = zavrsniKolorText.a * pomalpha;
            textUMeniju [i].color = new Color(trenutniAlphaText0r, trenutniAlphaText0g, trenutniAlphaText0b, trenutniAlphaText0a);
        }

        return pokazivacLevelFinished;
    }

    /// <summary>
    /// As with the times-up panel, stringoviZaLevelFinished needs at least ten entries, with entry
    /// 0 as the title.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {           
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);

        // The level-completed counter text starts at "0" each time the panel opens.
        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju [i].text = stringoviZaLevelFinished [i];

            if (i == 0)
            {
                textUMeniju [i].fontSize = fontSizeNaslov;
            } else
            {
                textUMeniju [i].fontSize = fontSizeText;
            }
        }
		
		// The title sits at a height of 200, and entry 1 is moved left to (-160, 115); entries 2
		// to 9 sit at the origin.
		textUMeniju [0].transform.localPosition = new Vector3(0,200,1.0f);
		textUMeniju [1].transform.localPosition = new Vector3(-160,115,1.0f);
		textUMeniju [2].transform.localPosition = new Vector3(0,0,1.0f);
		textUMeniju [3].transform.localPosition = new Vector3(0,0,1.0f);
		textUMeniju [4].transform.localPosition = new Vector3(0,0,1.0f);
		textUMeniju [5].transform.localPosition = new Vector3(0,0,1.0f);
		textUMeniju [6].transform.localPosition = new Vector3(0,0,1.0f);
		textUMeniju [7].transform.localPosition = new Vector3(0,0,1.0f);
		textUMeniju [8].transform.localPosition = new Vector3(0,0,1.0f);
		textUMeniju [9].transform.localPosition = new Vector3(0,0,1.0f);
    }

    /// <summary>
    /// Hides the big stars and every score and time star as well as the panel, so none of them
    /// stays visible after the panel closes.
    /// </summary>
    public void DeaktivirajLevelFinished()
    {            
        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);
        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);
        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore[i].SetActive(false);
        }

        // The bound here is a fixed 70, so zvezdicaTime must hold at least 70 objects.
        for(int i = 0; i < 70; i++)
        {
            zvezdicaTime[i].SetActive(false);
        }

        slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets the panel, labels and both star sets to transparent black but leaves zvezdicaScore and
    /// zvezdicaTime alone.
    /// </summary>
    public void ZatamniLevelFinished()
    {
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        textLevelCompleted.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju [i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    }

    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        // The score animation starts running while the time animation stays off.
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;
        // The displayed score and time start at the player's current points and remaining time,
        // while the transferred totals below start at zero.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

        brojPoenaIgracaLevelCompleted = 0;
        ukupanPrebaceniBrojPoena = 0;

        indexZaCekanje = 0;

        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        // Clears every waiting slot: its wait time, its in-progress flag and the points it will
        // transfer.
        for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            vremeCekanjaZaPrikazPoena[i] = 0.0f; 
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1.0f;
            timeOfAnimationZvezdicaIzScore[i] = 0.0f;
            // Every score star starts at the same point, with X from
            // POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X and Y at 544.
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544;
        }

        // Only the first score star is shown and marked as animating, with its target set to
        // (-170, -40).
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;

        // The first time star waits 0.1 seconds before it is released.
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = -170;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;

        // The time star arrays are reset with MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED as the
        // bound, so each must hold at least that many entries. Each time star starts at (889,
        // 544).
        for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1.0f;
            timeOfAnimationZvezdicaIzTime[i] = 0.0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 889;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544;
        }
    }
}
