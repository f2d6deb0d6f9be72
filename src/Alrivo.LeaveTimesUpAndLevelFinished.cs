/*
 * Drives the in-level overlays: the leave-current-level confirmation, the times-up dialog and the
 * level-finished panel, plus a reset that undoes zooming. Each overlay follows the same cycle.
 * Aktiviraj enables its objects and fills the shared textUMeniju rows with strings, font sizes and
 * positions, and Zatamni makes everything transparent black. After SetTimeOf...ToZero, the
 * LevelFadeIn or LevelFadeOut method is called once per frame until it returns true. While a
 * dialog is open, the MouseOver and MouseNotOver methods swap button sprites between frames 0 and
 * 1 of the mustra arrays, and PritisnutoDugme turns a clicked object into an int code. All three
 * overlays write the same textUMeniju rows and slikaZaMenijeULevelu, so the most recent Aktiviraj
 * call decides what those rows show.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Alrivo : MonoBehaviour
{
	/// <summary>
	/// Returns the view to its unzoomed layout. It sets the scale to 1, centres the background,
	/// puts items, cheat circles and score pop-ups back at their table coordinates, parks the hint
	/// stars at one point and shows frame 0 on the zoom button.
	/// </summary>
	public void IskljuciZumiranje()
	{
		vrednostZumiranja = 1.0f;
		zumiranjeUkljuceno = false;

		int indexZaZoom = 0;

		// These helpers run after vrednostZumiranja is set to 1 and zumiranjeUkljuceno to false,
		// so anything they read from those two fields sees the unzoomed values.
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();

		pozadinaCentarXOsa = 0;
		pozadinaCentarYOsa = 0;
		// Every transform in this method gets z = 1, and x/y scale equal to vrednostZumiranja,
		// which is now 1.
		pozadina.transform.localPosition = new Vector3( pozadinaCentarXOsa, pozadinaCentarYOsa, 1 );
		pozadina.transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );

		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[ indexZaZoom ].GetComponent<SpriteRenderer>().sprite;

		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			// Items and their krugZaVaranje circles read the same PREDMET_KOORDINATA_X/Y entries,
			// so after the reset each circle sits exactly on its item.
			predmeti[ i ].transform.localPosition = new Vector3( PREDMET_KOORDINATA_X[ i ], PREDMET_KOORDINATA_Y[ i ], 1 );
			predmeti[ i ].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );
		}

		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			krugZaVaranje[ i ].transform.localPosition = new Vector3( PREDMET_KOORDINATA_X[ i ], PREDMET_KOORDINATA_Y[ i ], 1 );
			krugZaVaranje[ i ].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );
		}

		// The bound of 8 is fixed rather than taken from the array, so zvezdicaZaHint must hold at
		// least eight objects. All of them go to the same point (-927, -512).
		for( int i = 0; i < 8; i++ )
		{
			zvezdicaZaHint[ i ].transform.localPosition = new Vector3( -927, -512, 1 );
			zvezdicaZaHint[ i ].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );
		}

		for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
		{
			prikazPoena[ i ].transform.localPosition = new Vector3( POEN_KOORDINATA_X[ i ], POEN_KOORDINATA_Y[ i ], 1 );
			prikazPoena[ i ].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );
		}

		// The fixed bound of 3000 requires prikazZvezdicaPoen to have at least 3000 elements, or
		// this loop throws IndexOutOfRangeException. Every one of them is stacked at the local
		// origin.
		for( int i = 0; i < 3000; i++ )
		{
			prikazZvezdicaPoen[ i ].transform.localPosition = new Vector3( 0, 0, 1 );
			prikazZvezdicaPoen[ i ].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );
		}
	}

	public bool MouseOverLeaveCurrentLevel( GameObject objekatPodKursorom )
	{
		bool vratiTačno = false;

		// Hovering one button shows frame 1 for it and frame 0 for the other, so at most one
		// button is highlighted. The method returns true only when objekatPodKursorom is one of
		// the two buttons.
		if( leaveCurrentLevelYes == objekatPodKursorom )
		{
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[ 1 ].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[ 0 ].GetComponent<SpriteRenderer>().sprite;

			vratiTačno = true;
		}

		if( leaveCurrentLevelNo == objekatPodKursorom )
		{
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[ 1 ].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[ 0 ].GetComponent<SpriteRenderer>().sprite;

			vratiTačno = true;
		}

		return vratiTačno;
	}

	public void MouseNotOverLeaveCurrentLevel()
	{
		// Puts both buttons back on frame 0, clearing whichever highlight
		// MouseOverLeaveCurrentLevel set.
		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[ 0 ].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[ 0 ].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 0 when kliknutiObjekat is neither button, 1 for yes and 2 for no.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel( GameObject kliknutiObjekat )
	{
		int vrati = 0;

		if( leaveCurrentLevelYes == kliknutiObjekat )
		{
			vrati = 1;
		}

		// Yes is checked first, so if both fields referred to the same object, this second test
		// would win and the result would be 2.
		if( leaveCurrentLevelNo == kliknutiObjekat )
		{
			vrati = 2;
		}

		return vrati;
	}

	/// <summary>
	/// Both the fade-in and the fade-out of this dialog only add to this timer, so it has to be
	/// zeroed before each fade starts.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		timeOfAnimationLeaveCurrentLevel = 0.0f;
	}

	/// <summary>
	/// Per frame, the timer grows by Time.deltaTime and alpha = timer / 0.25, capped at 1. With a
	/// steady deltaTime of 0.1, successive calls give alpha 0.4, 0.8 and 1.0, and only the third
	/// call returns true. Sprites are tinted (alpha, alpha, alpha, alpha), and text rows get their
	/// target colour with every channel multiplied by alpha.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel( Color zavrsniColorNaslov, Color zavrsniKolorText )
	{
		bool vratiTačno = false;

		timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
		float alpha = timeOfAnimationLeaveCurrentLevel / 0.25f;

		if( alpha > 1.0f )
		{
			alpha = 1.0f;
		}

		float alphaZaText = alpha;

		// Completion is tested on the timer, not on alpha. A call landing exactly on 0.25 draws
		// alpha 1 but still returns false, so one more frame is needed.
		if( timeOfAnimationLeaveCurrentLevel > 0.25f )
		{
			vratiTačno = true;
		}

		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );

		// naslov
		{
			// Row 0 is the title and uses zavrsniColorNaslov. For example, a title colour of (1,
			// 0.5, 0, 1) at alpha 0.4 becomes (0.4, 0.2, 0, 0.4).
			float colorR = zavrsniColorNaslov.r * alpha;
			float colorG = zavrsniColorNaslov.g * alpha;
			float colorB = zavrsniColorNaslov.b * alpha;
			float colorA = zavrsniColorNaslov.a * alphaZaText;
			
			textUMeniju[ 0 ].color = new Color( colorR, colorG, colorB, colorA );
		}

		// sadrzaj
		for( int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++ )
		{
			float colorR = zavrsniKolorText.r * alpha;
			float colorG = zavrsniKolorText.g * alpha;
			float colorB = zavrsniKolorText.b * alpha;
			float colorA = zavrsniKolorText.a * alphaZaText;
			
			textUMeniju[ i ].color = new Color( colorR, colorG, colorB, colorA );
		}

		return vratiTačno;
	}

	/// <summary>
	/// Mirror of the fade-in: alpha = 1 - timer / 0.25, clamped at 0. With deltaTime 0.1 it goes
	/// 0.6, 0.2, then -0.2 clamped to 0, and the third call returns true. If the timer is not
	/// zeroed after the fade-in, it is already past 0.25, so the first call draws alpha 0 and
	/// returns true immediately.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel( Color zavrsniColorNaslov, Color zavrsniKolorText )
	{
		bool vratiTačno = false;

		timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
		float alpha = 1.0f - ( timeOfAnimationLeaveCurrentLevel / 0.25f );

		if( alpha < 0 )
		{
			alpha = 0;
		}

		float alphaZaText = alpha;
		
		if( timeOfAnimationLeaveCurrentLevel > 0.25f )
		{
			vratiTačno = true;
		}

		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );

		// naslov
		{
			float colorR = zavrsniColorNaslov.r * alpha;
			float colorG = zavrsniColorNaslov.g * alpha;
			float colorB = zavrsniColorNaslov.b * alpha;
			float colorA = zavrsniColorNaslov.a * alpha;
			
			textUMeniju[ 0 ].color = new Color( colorR, colorG, colorB, colorA );
		}
		
		// sadrzaj
		for( int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++ )
		{
			float colorR = zavrsniKolorText.r * alpha;
			float colorG = zavrsniKolorText.g * alpha;
			float colorB = zavrsniKolorText.b * alpha;
			float colorA = zavrsniKolorText.a * alpha;
			
			textUMeniju[ i ].color = new Color( colorR, colorG, colorB, colorA );
		}

		return vratiTačno;
	}

	/// <summary>
	/// The strings array needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, and the explicit
	/// indices 0 to 9 below need at least ten text rows. Colours are left as they are; Zatamni is
	/// what sets them to transparent before the fade-in.
	/// </summary>
	public void AktivirajLeaveCurrentLevel( string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText )
	{
		leaveCurrentLevelPozadina.SetActive( true );
		leaveCurrentLevelYes.SetActive( true );
		leaveCurrentLevelNo.SetActive( true );
		slikaZaMenijeULevelu.SetActive( true );

		for( int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++ )
		{
			textUMeniju[ i ].text = stringoviZaLeaveCurrentLevel[ i ];

			if( i == 0 )
			{
				textUMeniju[ i ].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[ i ].fontSize = fontSizeText;
			}
		}

		// The title goes at y 150 and rows 1 and 2 at their dialog constants. Rows 3 to 9 are
		// parked at the origin, so any strings they hold sit on top of each other there.
		textUMeniju[ 0 ].transform.localPosition = new Vector3( 0, 150, 1 );
		textUMeniju[ 1 ].transform.localPosition = new Vector3( 0, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1 );
		textUMeniju[ 2 ].transform.localPosition = new Vector3( 0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1 );
		textUMeniju[ 3 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 4 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 5 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 6 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 7 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 8 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 9 ].transform.localPosition = new Vector3( 0, 0, 1 );
	}

	/// <summary>
	/// The textUMeniju rows are not touched here; their strings and colours stay until the next
	/// Aktiviraj or fade call overwrites them.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.SetActive( false );
		leaveCurrentLevelYes.SetActive( false );
		leaveCurrentLevelNo.SetActive( false );
		slikaZaMenijeULevelu.SetActive( false );
	}

	/// <summary>
	/// Transparent black is the starting point the fade-in ramps up from. Calling this before the
	/// first fade frame avoids one frame at the previous colours.
	/// </summary>
	public void ZatamniLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		
		for( int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++ )
		{
			textUMeniju[ i ].color = new Color( 0, 0, 0, 0 );
		}
	}

	/// <summary>
	/// With only one button, nothing here turns the highlight off. The caller must use
	/// MouseNotOverTimesUp to return the button to frame 0.
	/// </summary>
	public bool MouseOverTimesUp( GameObject objekatPodKursorom )
	{
		bool vratiTačno = false;
		
		if( timesUpTryAgain == objekatPodKursorom )
		{
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[ 1 ].GetComponent<SpriteRenderer>().sprite;
			
			vratiTačno = true;
		}

		return vratiTačno;
	}

	public void MouseNotOverTimesUp()
	{
		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[ 0 ].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 when the try-again button was clicked and 0 for any other object.
	/// </summary>
	public int PritisnutoDugmeTimesUp( GameObject kliknutiObjekat )
	{
		int vrati = 0;
		
		if( timesUpTryAgain == kliknutiObjekat )
		{
			vrati = 1;
		}
		
		return vrati;
	}

	public void SetTimeOfAnimationTimesUpToZero()
	{
		timeOfAnimationTimesUp = 0.0f;
	}

	/// <summary>
	/// Same timing as the leave-dialog fade-in, but driven by timeOfAnimationTimesUp. It also
	/// returns true only after more than 0.25 s of accumulated deltaTime.
	/// </summary>
	public bool LevelFadeInTimesUp( Color zavrsniColorNaslov, Color zavrsniKolorText )
	{
		bool vratiTačno = false;
		
		timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
		float alpha = timeOfAnimationTimesUp / 0.25f;
		
		if( alpha > 1.0f )
		{
			alpha = 1.0f;
		}
		
		float alphaZaText = alpha;
		
		if( timeOfAnimationTimesUp > 0.25f )
		{
			vratiTačno = true;
		}
		
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		
		// naslov
		{
			float colorR = zavrsniColorNaslov.r * alpha;
			float colorG = zavrsniColorNaslov.g * alpha;
			float colorB = zavrsniColorNaslov.b * alpha;
			float colorA = zavrsniColorNaslov.a * alpha;
			
			textUMeniju[ 0 ].color = new Color( colorR, colorG, colorB, colorA );
		}
		
		// sadrzaj
		for( int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++ )
		{
			float colorR = zavrsniKolorText.r * alpha;
			float colorG = zavrsniKolorText.g * alpha;
			float colorB = zavrsniKolorText.b * alpha;
			float colorA = zavrsniKolorText.a * alpha;
			
			textUMeniju[ i ].color = new Color( colorR, colorG, colorB, colorA );
		}

		return vratiTačno;
	}

	/// <summary>
	/// Uses the same timer as the fade-in, so SetTimeOfAnimationTimesUpToZero has to be called
	/// between the two fades.
	/// </summary>
	public bool LevelFadeOutTimesUp( Color zavrsniColorNaslov, Color zavrsniKolorText )
	{
		bool vratiTačno = false;
		
		timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
		float alpha = 1.0f - ( timeOfAnimationTimesUp / 0.25f );
		
		if( alpha < 0 )
		{
			alpha = 0;
		}
		
		float alphaZaText = alpha;
		
		if( timeOfAnimationTimesUp > 0.25f )
		{
			vratiTačno = true;
		}
		
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		
		// naslov
		{
			float colorR = zavrsniColorNaslov.r * alpha;
			float colorG = zavrsniColorNaslov.g * alpha;
			float colorB = zavrsniColorNaslov.b * alpha;
			float colorA = zavrsniColorNaslov.a * alpha;
			
			textUMeniju[ 0 ].color = new Color( colorR, colorG, colorB, colorA );
		}
		
		// sadrzaj
		for( int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++ )
		{
			float colorR = zavrsniKolorText.r * alpha;
			float colorG = zavrsniKolorText.g * alpha;
			float colorB = zavrsniKolorText.b * alpha;
			float colorA = zavrsniKolorText.a * alpha;
			
			textUMeniju[ i ].color = new Color( colorR, colorG, colorB, colorA );
		}

		return vratiTačno;
	}

	/// <summary>
	/// Unlike the leave dialog, five rows are placed: the title at y 200, row 1 at its constant,
	/// then rows 2 to 4 at y 60, -20 and -80. Rows 5 to 9 are parked at the origin.
	/// </summary>
	public void AktivirajTimesUp( string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText )
	{
		timesUpPozadina.SetActive( true );
		timesUpTryAgain.SetActive( true );
		slikaZaMenijeULevelu.SetActive( true );

		for( int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++ )
		{
			textUMeniju[ i ].text = stringoviZaTimesUp[ i ];

			if( i == 0 )
			{
				textUMeniju[ i ].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[ i ].fontSize = fontSizeText;
			}
		}

		textUMeniju[ 0 ].transform.localPosition = new Vector3( 0, 200, 1 );
		textUMeniju[ 1 ].transform.localPosition = new Vector3( 0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1 );
		textUMeniju[ 2 ].transform.localPosition = new Vector3( 0, 60, 1 );
		textUMeniju[ 3 ].transform.localPosition = new Vector3( 0, -20, 1 );
		textUMeniju[ 4 ].transform.localPosition = new Vector3( 0, -80, 1 );
		textUMeniju[ 5 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 6 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 7 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 8 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 9 ].transform.localPosition = new Vector3( 0, 0, 1 );
	}

	public void DeaktivirajTimesUp()
	{
		timesUpPozadina.SetActive( false );
		timesUpTryAgain.SetActive( false );
		slikaZaMenijeULevelu.SetActive( false );
	}
	
	public void ZatamniTimesUp()
	{
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		
		for( int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++ )
		{
			textUMeniju[ i ].color = new Color( 0, 0, 0, 0 );
		}
	}

	/// <summary>
	/// Sets the highlight frame only. MouseNotOverLevelFinished restores frame 0.
	/// </summary>
	public bool MouseOverLevelFinished( GameObject objekatPodKursorom )
	{
		bool vratiTačno = false;
		
		if( levelFinishedContinue == objekatPodKursorom )
		{
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[ 1 ].GetComponent<SpriteRenderer>().sprite;
			
			vratiTačno = true;
		}

		return vratiTačno;
	}

	public void MouseNotOverLevelFinished()
	{
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[ 0 ].GetComponent<SpriteRenderer>().sprite;
	}

	public int PritisnutoDugmeLevelFinished( GameObject kliknutiObjekat )
	{
		int vrati = 0;
		
		if( levelFinishedContinue == kliknutiObjekat )
		{
			vrati = 1;
		}
		
		return vrati;
	}

	public void SetTimeOfAnimationLevelFinishedToZero()
	{
		timeOfAnimationLevelFinished = 0.0f;
	}

	/// <summary>
	/// Fades the background, the three ghost stars, textLevelCompleted and the menu rows. The
	/// continue button and the solid stars are not included here: the button has its own fade
	/// method, and the solid stars get no fade-in in this file.
	/// </summary>
	public bool LevelFadeInLevelFinished( Color zavrsniColorNaslov, Color zavrsniKolorText )
	{
		bool vratiTačno = false;

		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		float alpha = timeOfAnimationLevelFinished / 0.25f;

		if( alpha > 1.0f )
		{
			alpha = 1.0f;
		}

		float alphaZaText = alpha;

		if( timeOfAnimationLevelFinished > 0.25f )
		{
			vratiTačno = true;
		}
		
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		textLevelCompleted.color = new Color( alpha, alpha, alpha, alphaZaText );

		// naslov
		{
			float colorR = zavrsniColorNaslov.r * alpha;
			float colorG = zavrsniColorNaslov.g * alpha;
			float colorB = zavrsniColorNaslov.b * alpha;
			float colorA = zavrsniColorNaslov.a * alphaZaText;
			
			textUMeniju[ 0 ].color = new Color( colorR, colorG, colorB, colorA );
		}
		
		// sadrzaj
		for( int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++ )
		{
			float colorR = zavrsniKolorText.r * alpha;
			float colorG = zavrsniKolorText.g * alpha;
			float colorB = zavrsniKolorText.b * alpha;
			float colorA = zavrsniKolorText.a * alphaZaText;
			
			textUMeniju[ i ].color = new Color( colorR, colorG, colorB, colorA );
		}
		
		return vratiTačno;
	}

	/// <summary>
	/// Shares timeOfAnimationLevelFinished with the panel fades. Unless
	/// SetTimeOfAnimationLevelFinishedToZero is called first, a timer left past 0.25 makes the
	/// first call draw alpha 1 and return true at once.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton()
	{
		bool vratiTačno = false;
		
		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		float alpha = timeOfAnimationLevelFinished / 0.25f;
		
		if( alpha > 1.0f )
		{
			alpha = 1.0f;
		}
		
		float alphaZaText = alpha;
		
		if( timeOfAnimationLevelFinished > 0.25f )
		{
			vratiTačno = true;
		}
		
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );

		return vratiTačno;
	}

	/// <summary>
	/// Fades out more objects than the fade-in brings in, including the solid stars and the
	/// continue button, so everything lit during the level-finished sequence reaches alpha 0
	/// together.
	/// </summary>
	public bool LevelFadeOutLevelFinished( Color zavrsniColorNaslov, Color zavrsniKolorText )
	{
		bool vratiTačno = false;
		
		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		float alpha = 1.0f - ( timeOfAnimationLevelFinished / 0.25f );
		
		if( alpha < 0 )
		{
			alpha = 0;
		}
		
		float alphaZaText = alpha;
		
		if( timeOfAnimationLevelFinished > 0.25f )
		{
			vratiTačno = true;
		}
		
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaZaText );
		textLevelCompleted.color = new Color( alpha, alpha, alpha, alphaZaText );

		// naslov
		{
			float colorR = zavrsniColorNaslov.r * alpha;
			float colorG = zavrsniColorNaslov.g * alpha;
			float colorB = zavrsniColorNaslov.b * alpha;
			float colorA = zavrsniColorNaslov.a * alpha;
			
			textUMeniju[ 0 ].color = new Color( colorR, colorG, colorB, colorA );
		}
		
		// sadrzaj
		for( int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++ )
		{
			float colorR = zavrsniKolorText.r * alpha;
			float colorG = zavrsniKolorText.g * alpha;
			float colorB = zavrsniKolorText.b * alpha;
			float colorA = zavrsniKolorText.a * alpha;
			
			textUMeniju[ i ].color = new Color( colorR, colorG, colorB, colorA );
		}

		return vratiTačno;
	}

	/// <summary>
	/// Activates the background, the continue button and the ghost stars, but not the solid stars
	/// or the score and time stars. Only star 0 of the score stars is switched on, in
	/// PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished.
	/// </summary>
	public void AktivirajLevelFinished( string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText )
	{
		levelFinishedPozadina.SetActive( true );
		levelFinishedContinue.SetActive( true );
		zvezdica1VelikaGhost.SetActive( true );
		zvezdica2VelikaGhost.SetActive( true );
		zvezdica3VelikaGhost.SetActive( true );

		// Starts the completed-level counter text at "0" each time the panel opens.
		textLevelCompleted.text = "0";

		slikaZaTextLevelCompleted.SetActive( true );
		slikaZaMenijeULevelu.SetActive( true );

		for( int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++ )
		{
			textUMeniju[ i ].text = stringoviZaLevelFinished[ i ];

			if( i == 0 )
			{
				textUMeniju[ i ].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[ i ].fontSize = fontSizeText;
			}
		}

		textUMeniju[ 0 ].transform.localPosition = new Vector3( 0, 200, 1 );
		// Row 1 is the only row here shifted sideways, to (-160, 115). Rows 2 to 9 are parked at
		// the origin.
		textUMeniju[ 1 ].transform.localPosition = new Vector3( -160, 115, 1 );
		textUMeniju[ 2 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 3 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 4 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 5 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 6 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 7 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 8 ].transform.localPosition = new Vector3( 0, 0, 1 );
		textUMeniju[ 9 ].transform.localPosition = new Vector3( 0, 0, 1 );
	}

	/// <summary>
	/// Turns off every zvezdicaScore and zvezdicaTime object up to its max constant, not just the
	/// ones that were enabled. This makes the method usable whatever point the star animation
	/// reached.
	/// </summary>
	public void DeaktivirajLevelFinished()
	{
		levelFinishedPozadina.SetActive( false );
		levelFinishedContinue.SetActive( false );
		zvezdica1Velika.SetActive( false );
		zvezdica2Velika.SetActive( false );
		zvezdica3Velika.SetActive( false );
		zvezdica1VelikaGhost.SetActive( false );
		zvezdica2VelikaGhost.SetActive( false );
		zvezdica3VelikaGhost.SetActive( false );

		for( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++ )
		{
			zvezdicaScore[ i ].SetActive( false );
		}

		for( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++ )
		{
			zvezdicaTime[ i ].SetActive( false );
		}

		slikaZaTextLevelCompleted.SetActive( false );
		slikaZaMenijeULevelu.SetActive( false );
	}
	
	/// <summary>
	/// Covers the solid and ghost stars and the continue button as well, so a later fade-in starts
	/// from fully transparent for all of them.
	/// </summary>
	public void ZatamniLevelFinished()
	{
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		textLevelCompleted.color = new Color( 0, 0, 0, 0 );

		for( int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++ )
		{
			textUMeniju[ i ].color = new Color( 0, 0, 0, 0 );
		}
	}

	/// <summary>
	/// Prepares the level-finished count-up. Score animation starts on and time animation off, the
	/// displayed values are seeded from the player's current points and remaining time, and the
	/// counters are zeroed. Every wait slot is cleared, and all score and time stars are reset.
	/// Only score star 0 is activated and flagged as animating.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
	{
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;
		
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		
		brojPoenaIgracaLevelCompleted = 0;
		ukupanPrebaceniBrojPoena = 0;
		
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		
		// vremeCekanjaZaPrikazPoena, uTokuVremeZaCekanjeZaPrikazPoena and
		// brojPoenaKojiPrebacujemoUFrame are indexed together, so each needs at least
		// MAX_BROJ_FREJMOVA_ZA_CEKANJE entries.
		for( int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++ )
		{
			vremeCekanjaZaPrikazPoena[ i ] = 0;
			uTokuVremeZaCekanjeZaPrikazPoena[ i ] = false;
			
			brojPoenaKojiPrebacujemoUFrame[ i ] = 0;
		}
		
		// Each score star is reset to alpha 1 and timer 0, starting at
		// (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544).
		for( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++ )
		{
			animacijaUTokuScoreLevelCompleted[ i ] = false;
			alphaZvezdiceIzScore[ i ] = 1.0f;
			
			timeOfAnimationZvezdicaIzScore[ i ] = 0.0f;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[ i ] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[ i ] = 544.0f;
		}
		// indexPoslednjeIspusteneZvezdiceScore was set to 0 above, which matches this first star
		// being the only one active and animating. Its target is
		// (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40), and
		// preostaloVremeDoIzpustanjaSledeceZvezdiceTime is seeded with 0.1.
		zvezdicaScore[ 0 ].SetActive( true );
		animacijaUTokuScoreLevelCompleted[ 0 ] = true;
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[ 0 ] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[ 0 ] = -40;
		
		
		
		// Time stars get alpha 1 and timer 0, starting at (697, 544), the same Y as the score
		// stars. None is activated or flagged as animating here, consistent with
		// animiranjeUTokuIzTime being false.
		for( int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++ )
		{
			animacijaUTokuTimeLevelCompleted[ i ] = false;
			alphaZvezdiceIzTime[ i ] = 1.0f;
			
			timeOfAnimationZvezdicaIzTime[ i ] = 0.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[ i ] = 697.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[ i ] = 544.0f;
		}
	}
}
