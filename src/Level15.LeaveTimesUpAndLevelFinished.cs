/*
 * Resets the level's zoom and drives three overlay menus: the leave-current-level confirmation,
 * the times-up screen and the level-finished screen. Each menu follows the same pattern: Aktiviraj
 * shows its objects and fills the shared textUMeniju rows, Zatamni makes them transparent black,
 * and the fade methods are called once per frame, advancing a timer and returning true once it
 * passes 0.25 s. MouseOver and MouseNotOver swap button sprites between index 0 and index 1 of the
 * mustra arrays, and PritisnutoDugme turns a clicked object into a numeric code. Each fade timer
 * only grows, so its SetTimeOfAnimation...ToZero method must run before every fade in and every
 * fade out. The level-finished screen also sets up the counters and star arrays for its score and
 * time animation.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level15 : MonoBehaviour
{
    /// <summary>
    /// Puts the background and every object back at its unzoomed position and scale. Each loop
    /// indexes its arrays up to UKUPAN_BROJ_PREDMETA or a fixed count, so those arrays must be at
    /// least that long.
    /// </summary>
    public void IskljuciZumiranje() {
        // The value 1 set here is reused as the scale for every object below, so everything
        // returns to its authored size.
        vrednostZumiranja = 1f;
        zumiranjeUkljuceno = false; 
        // brojac is never changed, so the zoom button always gets the index 0 sprite of
        // mustraZoomIn.
        int brojac = 0;
        
		InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();

		// The background center is reset to the origin. The z value of 1 matches the z that every
		// object below gets.
		pozadinaCentarXOsa = 0f;
        pozadinaCentarYOsa = 0f;
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1f);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[brojac].GetComponent<SpriteRenderer>().sprite; 

        // Items go back to their base coordinates from PREDMET_KOORDINATA_X and
        // PREDMET_KOORDINATA_Y.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        // The krugZaVaranje circles share the item coordinates, so each one sits on the item with
        // the same index.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);          
        }

		// Exactly 8 hint stars are moved to (-927, -512), whatever UKUPAN_BROJ_PREDMETA is.
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint[i].transform.localPosition = new Vector3(-927f, -512f, 1f);
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f); 
		}

		// Point labels use their own coordinate tables, POEN_KOORDINATA_X and POEN_KOORDINATA_Y,
		// rather than the item tables.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f); 
		}

        // All 3000 point stars are moved to the local origin, so prikazZvezdicaPoen must hold at
        // least 3000 entries.
        for (int i = 0; i < 3000; i++) {
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0f, 0f, 1f);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f); 
        }
	}

	//LeaveCurrentLevel
	public bool MouseOverLeaveCurrentLevel(GameObject objekatPodKursorom) 
	{
		// This returns true only when objekatPodKursorom is one of the two buttons. The hovered one gets its
		// index 1 sprite and the other goes back to index 0, so moving straight between buttons
		// never leaves both highlighted.
		bool povrativnaVrednost = false;
		
		if (leaveCurrentLevelYes == objekatPodKursorom)
		{
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			povrativnaVrednost = true;
		}

		if (leaveCurrentLevelNo == objekatPodKursorom)
		{
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			povrativnaVrednost = true;
		}

		return povrativnaVrednost;
	}	
	
	/// <summary>
	/// Restores both buttons to their index 0 sprite. This is the same state that
	/// MouseOverLeaveCurrentLevel leaves the button that is not hovered.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel() 
	{		
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
	}

	public int PritisnutoDugmeLeaveCurrentLevel(GameObject kliknutiObjekat) 
	{
		// It returns 0 when kliknutiObjekat is neither button, 1 for yes and 2 for no.
		int povrativnaVrednost = 0;
		
		if (leaveCurrentLevelYes == kliknutiObjekat)
		{
			povrativnaVrednost = 1;
		}
		
		if (leaveCurrentLevelNo == kliknutiObjekat)
		{
			povrativnaVrednost = 2;
		}
		
		return povrativnaVrednost;
	}

	/// <summary>
	/// Both fade methods of this menu read timeOfAnimationLeaveCurrentLevel, and neither resets it.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{ 
		timeOfAnimationLeaveCurrentLevel = 0f;
	}

	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) 
	{ 
		bool povrativnaVrednost = false;

		// The timer only grows here. Reset it with SetTimeOfAnimationLeaveCurrentLevelToZero
		// before the fade in and again before the fade out, because both read the same timer. With
		// 0.1 s frames, osvetljenost goes 0.4, 0.8, then is held at 1 from 0.3 s.
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		// The fade lasts 0.25 s, which is the divisor here and the threshold below.
		float osvetljenost = timeOfAnimationLeaveCurrentLevel / 0.25f;

		if (osvetljenost > 1) {
			osvetljenost = 1;
		}

		// Alpha follows brightness, so the menu goes from transparent black to full color.
		float alphaVrednost = osvetljenost;

		// The check is strictly greater than 0.25, so a frame that lands exactly on 0.25 s still
		// returns false and one more call is needed.
		if (timeOfAnimationLeaveCurrentLevel > 0.25f) {
			povrativnaVrednost = true;
		}

        // Reading .material gives each renderer its own material instance, so this tint affects
        // only that object. A tint of (1,1,1,1) shows the sprite as drawn.
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
		
		// Row 0 is the title and uses zavrsniColorNaslov. Every other row uses zavrsniKolorText.
		// The passed colors are what the rows reach when osvetljenost is 1.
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

		return povrativnaVrednost;
	}

	/// <summary>
	/// This needs timeOfAnimationLeaveCurrentLevel reset after the fade in. If it were left at 0.3,
	/// the first call with a 0.1 s frame gives 1 - 0.4/0.25 = -0.6, which is clamped to 0, so the
	/// menu vanishes at once and the method returns true.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) 
	{ 
		bool povrativnaVrednost = false;

		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		// This mirrors the fade in. With 0.1 s frames, osvetljenost goes 0.6, 0.2, then is held at 0
		// from 0.3 s.
		float osvetljenost = 1f - (timeOfAnimationLeaveCurrentLevel / 0.25f);

		if (osvetljenost < 0) {
			osvetljenost = 0;
		}

		float alphaVrednost = osvetljenost;
		
		if (timeOfAnimationLeaveCurrentLevel > 0.25f) {
			povrativnaVrednost = true;
		}

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);

		float r = zavrsniColorNaslov.r * osvetljenost;
		float g = zavrsniColorNaslov.g * osvetljenost;
		float b = zavrsniColorNaslov.b * osvetljenost;
		// Alpha here is scaled by osvetljenost directly, which holds the same value as
		// alphaVrednost.
		float a = zavrsniColorNaslov.a * osvetljenost;
		
		textUMeniju[0].color = new Color(r, g, b, a);
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * osvetljenost;
			g = zavrsniKolorText.g * osvetljenost;
			b = zavrsniKolorText.b * osvetljenost;
			a = zavrsniKolorText.a * osvetljenost;
			
			textUMeniju[i].color = new Color(r, g, b, a);
		}

		return povrativnaVrednost;
	}

	/// <summary>
	/// stringoviZaLeaveCurrentLevel needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, and row i
	/// gets string i. Colors are not set here; Zatamni and the fade methods set them.
	/// </summary>
	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
	{
		leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];

			// Only row 0, the title, gets fontSizeNaslov.
			if (i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}

		// The title sits at y 150 and rows 1 and 2 at their layout constants. Rows 3 to 9 are
		// moved to the local origin. The fixed indexes 0 to 9 mean textUMeniju must hold at least
		// 10 rows.
		textUMeniju[0].transform.localPosition = new Vector3(0f, 150f, 1f);
		textUMeniju[1].transform.localPosition = new Vector3(0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1f);
		textUMeniju[2].transform.localPosition = new Vector3(0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1f);
		textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }
	
	/// <summary>
	/// This hides the objects AktivirajLeaveCurrentLevel showed. The textUMeniju rows keep their
	/// text and color.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	/// <summary>
	/// Transparent black is what the fade methods produce at brightness 0, so a fade in can start
	/// from here without a visible jump.
	/// </summary>
	public void ZatamniLeaveCurrentLevel()
	{
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
		}
	}
	
	//TimesUp
	public bool MouseOverTimesUp(GameObject objekatPodKursorom) 
	{
		// This screen has a single button, so unlike the leave menu there is no other sprite to
		// reset.
		bool povrativnaVrednost = false;
		
		if (timesUpTryAgain == objekatPodKursorom)
		{
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			povrativnaVrednost = true;
		}

		return povrativnaVrednost;
	}	
	
	public void MouseNotOverTimesUp() 
	{		
		// Puts the try-again button back to its index 0 sprite.
		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 when the try-again button was clicked, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject kliknutiObjekat) 
	{
		int povrativnaVrednost = 0;
		
		if (timesUpTryAgain == kliknutiObjekat)
		{
			povrativnaVrednost = 1;
		}
		
		return povrativnaVrednost;
	}

	/// <summary>
	/// timeOfAnimationTimesUp is separate from the leave menu's timer, so the two screens' fades do
	/// not affect each other.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero()
	{ 
		timeOfAnimationTimesUp = 0f;
	}

	/// <summary>
	/// This uses the same 0.25 s ramp as the leave menu. For example, after a reset, frames of 0.1
	/// s give brightness 0.4, 0.8 and then 1, and the method returns true on the third call.
	/// </summary>
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) 
	{ 
		bool povrativnaVrednost = false;

		timeOfAnimationTimesUp += Time.deltaTime;
		float osvetljenost = timeOfAnimationTimesUp / 0.25f;

		if (osvetljenost > 1) {
			osvetljenost = 1;
		}

		float alphaVrednost = osvetljenost;

		if (timeOfAnimationTimesUp > 0.25f) {
			povrativnaVrednost = true;
		}

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
		
		float r = zavrsniColorNaslov.r * osvetljenost;
		float g = zavrsniColorNaslov.g * osvetljenost;
		float b = zavrsniColorNaslov.b * osvetljenost;
		// Alpha is scaled by osvetljenost, which holds the same value as alphaVrednost.
		float a = zavrsniColorNaslov.a * osvetljenost;
		
		textUMeniju[0].color = new Color(r, g, b, a);
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * osvetljenost;
			g = zavrsniKolorText.g * osvetljenost;
			b = zavrsniKolorText.b * osvetljenost;
			a = zavrsniKolorText.a * osvetljenost;
			
			textUMeniju[i].color = new Color(r, g, b, a);
		}
		return povrativnaVrednost;
	}

	/// <summary>
	/// Reset timeOfAnimationTimesUp after the fade in. Otherwise this starts past 0.25 s, drops
	/// straight to 0 and returns true on its first call.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) 
	{ 
		bool povrativnaVrednost = false;

		timeOfAnimationTimesUp += Time.deltaTime;
		float osvetljenost = 1f - (timeOfAnimationTimesUp / 0.25f);

		if (osvetljenost < 0) {
			osvetljenost = 0;
		}

		float alphaVrednost = osvetljenost;
		
		if (timeOfAnimationTimesUp > 0.25f) {
			povrativnaVrednost = true;
		}

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);

		float r = zavrsniColorNaslov.r * osvetljenost;
		float g = zavrsniColorNaslov.g * osvetljenost;
		float b = zavrsniColorNaslov.b * osvetljenost;
		float a = zavrsniColorNaslov.a * osvetljenost;
		
		textUMeniju[0].color = new Color(r, g, b, a);
		
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			r = zavrsniKolorText.r * osvetljenost;
			g = zavrsniKolorText.g * osvetljenost;
			b = zavrsniKolorText.b * osvetljenost;
			a = zavrsniKolorText.a * osvetljenost;
			
			textUMeniju[i].color = new Color(r, g, b, a);
		}

		return povrativnaVrednost;
	}

	/// <summary>
	/// stringoviZaTimesUp needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries. The title gets
	/// fontSizeNaslov and the other rows get fontSizeText.
	/// </summary>
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{
		timesUpPozadina.SetActive(true);
        timesUpTryAgain.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
		{
			textUMeniju[i].text = stringoviZaTimesUp[i];

			if (i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		
		// The title sits at y 200 and row 1 at TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y. Rows 2 to 4
		// step down through 60, -20 and -80, and rows 5 to 9 go to the local origin.
		textUMeniju[0].transform.localPosition = new Vector3(0f, 200f, 1f);
		textUMeniju[1].transform.localPosition = new Vector3(0f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1f);
		textUMeniju[2].transform.localPosition = new Vector3(0f, 60f, 1f);
		textUMeniju[3].transform.localPosition = new Vector3(0f, -20f, 1f);
		textUMeniju[4].transform.localPosition = new Vector3(0f, -80f, 1f);
		textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }
	
	/// <summary>
	/// This hides the background, the button and the shared menu image. The textUMeniju rows are
	/// left as they are.
	/// </summary>
	public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	public void ZatamniTimesUp()
	{
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
		}
	}

    //LevelFinished
    public bool MouseOverLevelFinished(GameObject objekatPodKursorom)
    {
        // As with the times-up screen, only the continue button can be hovered.
        bool povrativnaVrednost = false;

        if (levelFinishedContinue == objekatPodKursorom)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            povrativnaVrednost = true;
        }

        return povrativnaVrednost;
    }

    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeLevelFinished(GameObject kliknutiObjekat)
    {
        // Returns 1 for the continue button and 0 for anything else.
        int povrativnaVrednost = 0;

        if (levelFinishedContinue == kliknutiObjekat)
        {
            povrativnaVrednost = 1;
        }

        return povrativnaVrednost;
    }

    /// <summary>
    /// The panel fade in, the continue-button fade in and the fade out all share
    /// timeOfAnimationLevelFinished, so this reset must run before each of them.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0f;
    }

    /// <summary>
    /// This fades in the background, the three ghost stars, textLevelCompleted and the menu rows.
    /// It does not touch the continue button or the non-ghost stars;
    /// LevelFadeInLevelFinishedContinueButton fades in the button separately.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool povrativnaVrednost = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float osvetljenost = timeOfAnimationLevelFinished / 0.25f;

        if (osvetljenost > 1)
        {
            osvetljenost = 1;
        }

        float alphaVrednost = osvetljenost;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            povrativnaVrednost = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        // textLevelCompleted gets the plain gray ramp, not the caller's colors.
        textLevelCompleted.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);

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

        return povrativnaVrednost;
    }

    /// <summary>
    /// Because this reuses timeOfAnimationLevelFinished, it needs a reset after the panel fade in.
    /// If the timer were left at 0.3, the first call would clamp to 1 and return true at once, with
    /// no visible fade.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool povrativnaVrednost = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float osvetljenost = timeOfAnimationLevelFinished / 0.25f;

        if (osvetljenost > 1)
        {
            osvetljenost = 1;
        }

        float alphaVrednost = osvetljenost;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            povrativnaVrednost = true;
        }

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);

        return povrativnaVrednost;
    }

    /// <summary>
    /// Unlike the fade in, this also fades the non-ghost stars and the continue button, so
    /// everything on the screen reaches transparent black together.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool povrativnaVrednost = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        // For example, after a reset, frames of 0.1 s give brightness 0.6, 0.2 and then 0, and the
        // method returns true on the third call.
        float osvetljenost = 1f - (timeOfAnimationLevelFinished / 0.25f);

        if (osvetljenost < 0)
        {
            osvetljenost = 0;
        }

        float alphaVrednost = osvetljenost;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            povrativnaVrednost = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);
        textLevelCompleted.color = new Color(osvetljenost, osvetljenost, osvetljenost, alphaVrednost);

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

        return povrativnaVrednost;
    }

    /// <summary>
    /// Only the ghost stars are activated here. The non-ghost stars and the score and time stars
    /// are left for other code to turn on.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);

        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);

        // textLevelCompleted starts at "0" each time the screen opens.
        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            // stringoviZaLevelFinished needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries.
            textUMeniju[i].text = stringoviZaLevelFinished[i];

            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // The title sits at y 200 and row 1 is shifted left to (-160, 115). Rows 2 to 9 go to the
        // local origin.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 200f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(-160f, 115f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    /// <summary>
    /// This also turns off the non-ghost stars and every zvezdicaScore and zvezdicaTime object,
    /// because these may have been activated while the screen was open.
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

        // The loop bounds are the two MAX_BROJ_ZVEZDICA constants, so the arrays must be at least
        // that long.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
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
    /// This covers every object that LevelFadeOutLevelFinished fades, so a later fade in starts
    /// from transparent black.
    /// </summary>
    public void ZatamniLevelFinished()
    {
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        textLevelCompleted.color = new Color(0f, 0f, 0f, 0f);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Prepares the level-finished animation state, and should run before that animation starts.
    /// The score phase starts active and the time phase inactive.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;

        // The displayed values start at the player's current points and remaining time. The
        // counters of what has been transferred start at 0.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
        brojPoenaIgracaLevelCompleted = 0;
        ukupanPrebaceniBrojPoena = 0;

        // All MAX_BROJ_FREJMOVA_ZA_CEKANJE wait slots are cleared, with zero time, not running and
        // zero points.
        indexZaCekanje = 0;

        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            vremeCekanjaZaPrikazPoena[i] = 0f;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        // Every score star gets full alpha, a zero timer and a start position of
        // (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544).
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1f;
            timeOfAnimationZvezdicaIzScore[i] = 0f;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f;
        }

        // Only star 0 is activated and marked as animating, with its target set to
        // (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40).
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40f;

        // The time star arrays get the same reset, starting from (697, 544) and not animating.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1f;
            timeOfAnimationZvezdicaIzTime[i] = 0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f;
        }
    }
}
