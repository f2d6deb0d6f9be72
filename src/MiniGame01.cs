using UnityEngine;
using System;
using UnityEngine.UI;

public partial class MiniGame01 : MonoBehaviour
{
	/*ovu funkciju poziva se prilikom ulaska u ovaj game*/
	public void GamePlayUcitaj()
	{ 	
		/*iscrtavam pozadinu*/
		pozadina = Instantiate(mustraPozadina, new Vector3(0, 0, 0), Quaternion.identity);
		// Each button is created from its idle sprite at index 0. Index 1 of these prefab arrays
		// is the hover sprite that MouseOver switches to.
		backToMainMenu =  Instantiate(mustraBackToMainMenu[0], new Vector3(928 , -544, 0), Quaternion.identity);
		// The score icon and the score stars share the starting X position, so the stars start on
		// the icon.
		score =  Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X , 544, 0), Quaternion.identity);
		textScore.transform.localPosition = new Vector3(-1079, 491, 0);
		time =  Instantiate(mustraTime, new Vector3(889 , 544, 0), Quaternion.identity);
		textTime.transform.localPosition = new Vector3(779, 491, 0);
		skip =  Instantiate(mustraSkip[0], new Vector3(0 , 544, 0), Quaternion.identity);

		/*sve elemente iscrtavam na pocetku*/
		/*na textu u okviru ove igrice postavljam da ne pisu nista kod inicijalizacije*/
		textScore.text=string.Empty;
		textTime.text="Time:";
		for (int i = 0;i < BROJ_ELEMENATA;i++)
		{
			miniGameElementi[i] =  Instantiate(mustraMiniGameElementi[0], new Vector3(pozicijaXElementa[i], pozicijaYElementa[i], 0), Quaternion.identity);
		}
		leaveCurrentLevelPozadina =  Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity);
		leaveCurrentLevelYes =  Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3( LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160 , 0), Quaternion.identity);
		leaveCurrentLevelNo =  Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3( LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160 , 0), Quaternion.identity);
		timesUpPozadina =  Instantiate(mustraTimesUpPozadina, new Vector3(0, 0, 0), Quaternion.identity);
		timesUpTryAgain =  Instantiate(mustraTimesUpTryAgain[0], new Vector3(0, -170, 0), Quaternion.identity);
		levelFinishedPozadina =  Instantiate(mustraLevelFinishedPozadina, new Vector3(0, 0, 0), Quaternion.identity);
		levelFinishedContinue =  Instantiate(mustraLevelFinishedContinue[0], new Vector3(0, LEVEL_FINISHED_CONTINUE_KOORDINATA_Y, 0), Quaternion.identity);
		watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3( 657, 50, 0), Quaternion.identity);
		watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(657, -140, 0), Quaternion.identity);
		watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(889, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
		// The rotation angle comes from a constant that shares its name with a menu coordinate.
		// Changing that constant also changes the arrow's direction.
		watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, TIMES_UP_MENI_NASLOV_KOORDINATA_Y);	//stavljam da mi je strelica orjentisana ka gore, a znam da je u prefabrikatu orjentisana ka desno
		relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3( 587 , 50, 0), Quaternion.identity);
		relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(587, -200, 0), Quaternion.identity);
		
		skipPozadina = Instantiate(mustraSkipPozadina, new Vector3(0, 0, 0), Quaternion.identity);
		skipSkip = Instantiate(mustraSkipSkip[0], new Vector3(0 , SKIP_SKIP_KOORDINATA_Y, 0), Quaternion.identity);
		skipResume = Instantiate(mustraSkipResume[0], new Vector3(0 , SKIP_RESUME_KOORDINATA_Y, 0), Quaternion.identity);

		/*iscrtavam objasnjenje prvog nivoa timed relaxed moda*/
		objasnjenjePrviNivoPozadina = Instantiate(mustraObjasnjenjePrviNivoPozadina, new Vector3(0, 0, 0), Quaternion.identity);
		objasnjenjePrviNivoSlicica = Instantiate(mustraObjasnjenjePrviNivoSlicica, new Vector3(0, OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_Y, 0), Quaternion.identity);
		objasnjenjePrviNivoOK = Instantiate(mustraObjasnjenjePrviNivoOK[0], new Vector3(0, OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y, 0), Quaternion.identity);

		//pomeram toggle da svi izgledaju kao da pripadaju jednoj celini
		levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X , RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);
		
		/*za trenutni level cada igra se zavrsi iscrtao sam i informacije o resenom levelu sa brojem osvojenih zandaraka i podatke 
		o postignutom score-u i preostalom vremenu*/
		//a one se ucitavaju iz informacija o igriocu
		//ako sam trenutni nivo igrao u timed modu
		if (currentPlayerTimedRelaxedMode == 0)
		{
			// The toggle is on for relaxed mode and off for timed mode (mode 0).
			levelTimedRelaxedModeToggle.isOn = false;
		}
		//ako sam trenutni nivo igrao u relaxed modu
		else
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}

		for (int i = 0; i < BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA; i ++)
		{
			zvezdicaResenNivo[i] = Instantiate(mustraZvezdicaResenNivo, new Vector3(0, 0, 0), Quaternion.identity);
		}

		for (int i = 0; i < BROJ_ELEMENATA; i ++)
		{
			prikazPoena[i] = Instantiate(mustraPrikazPoena, new Vector3(0, 0, 0), Quaternion.identity);
		}

		zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(-170, -40, 0), Quaternion.identity);
		zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
		zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);

		zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(-170, -40, 0), Quaternion.identity);
		zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
		zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);

		zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20);
		// The outer big stars tilt in opposite directions. Each ghost star matches its solid star
		// so they overlay exactly.
		zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y);

		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20);
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0, 0, TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i ++)
		{
			// Every star starts on its icon, and the completion animation moves it from there.
			zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
		}

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i ++)
		{
			zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(889, 544, 0), Quaternion.identity);
		}
		textLevelCompleted.transform.localPosition = new Vector3(130 , 115 , 0);
	}

	/*funkcija koja vraca informaciju o tome da li je element kamen*/
	public bool DaLiJeElementKamen(int brLevela, int index)
	{
		bool daLiJeElementKamen = false;
		// The check tests the field brojLevela, not the parameter brLevela. The result therefore
		// depends on the level that was last set through PostaviBrojLevelaIOstaleParametre.
		if ( brojLevela == 12 )	/*broj levela 12*/
		{
			if ( index == 27)
			{
				daLiJeElementKamen = true;
			}
		}
		if ( brojLevela == 22 )	/*broj levela 22*/
		{
			if ( index == 26)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 29)
			{
				daLiJeElementKamen = true;
			}
		}
		if ( brojLevela == 32 )	/*broj levela 32*/
		{
			if ( index == 14)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 21)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 36)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 39)
			{
				daLiJeElementKamen = true;
			}
		}
		if ( brojLevela == 42 )	/*broj levela 42*/
		{
			if ( index == 16)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 19)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 36)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 39)
			{
				daLiJeElementKamen = true;
			}
		}
		if ( brojLevela == 52 )	/*broj levela 52*/
		{
			if ( index == 24)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 26)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 29)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 31)
			{
				daLiJeElementKamen = true;
			}
		}
		if ( brojLevela == 62 )	/*broj levela 62*/
		{
			if ( index == 14)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 27)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 28)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 41)
			{
				daLiJeElementKamen = true;
			}
		}
		if ( brojLevela == 72 )	/*broj levela 72*/
		{
			if ( index == 25)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 26)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 29)
			{
				daLiJeElementKamen = true;
			}
			// This index comes from a constant, so changing that constant moves this blocked tile.
			if ( index == MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED)
			{
				daLiJeElementKamen = true;
			}
		}
		if ( brojLevela == 82 )	/*broj levela 82*/
		{
			// This index comes from BROJ_POENA_ZA_JEDNU_SEKUNDU, so changing that constant also
			// moves this blocked tile.
			if ( index == BROJ_POENA_ZA_JEDNU_SEKUNDU)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 25)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 35)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 29)
			{
				daLiJeElementKamen = true;
			}
			if ( index == MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED)
			{
				daLiJeElementKamen = true;
			}
		}
		if ( brojLevela == 92 )	/*broj levela 92*/
		{
			if ( index == 25)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 26)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 28)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 20)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 40)
			{
				daLiJeElementKamen = true;
			}
		}
		if ( brojLevela == 102 )	/*broj levela 102*/
		{
			if ( index == 21)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 26)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 29)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 34)
			{
				daLiJeElementKamen = true;
			}
		}
		if ( brojLevela == 112 )	/*broj levela 112*/
		{
			if ( index == BROJ_POENA_ZA_JEDNU_SEKUNDU)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 28)
			{
				daLiJeElementKamen = true;
			}
			if ( index == MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED)
			{
				daLiJeElementKamen = true;
			}
			if ( index == 35)
			{
				daLiJeElementKamen = true;
			}
		}
		
		// Levels not listed here, including 02, have no blocked tiles.
		return daLiJeElementKamen;
	}

	/*funkcija koja samo postavlja pocetne parametre */
	public void PostaviBrojLevelaIOstaleParametre(int brLevela)
	{
		// Any level number is kept here. Only the listed levels set a time limit; any other level
		// keeps the UKUPNO_VREME_IGRANJA_TIMED_MODE from before.
		brojLevela = brLevela;

		if (brLevela == 02)
		{
			brojLevela = 02;
			// Times are in seconds. For example, 600 is 10:00 and 480 is 8:00 on the countdown.
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;
		}
		if (brLevela == 12)
		{
			brojLevela = 12;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;
		}
		if (brLevela == 22) 
		{
			brojLevela = 22;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
		}
		if (brLevela == 32)
		{
			brojLevela = 32;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
		}
		if (brLevela == 42)
		{
			brojLevela = 42;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
		}
		if (brLevela == 52)
		{
			brojLevela = 52;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
		}
		if (brLevela == 62)
		{
			brojLevela = 62;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
		}
		if (brLevela == 72)
		{
			brojLevela = 72;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
		}
		if (brLevela == 82)
		{
			brojLevela = 82;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
		}
		if (brLevela == 92)
		{
			brojLevela = 92;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
		}
		if (brLevela == 102)
		{
			brojLevela = 102;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
		}
		if (brLevela == 112)
		{
			brojLevela = 112;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
		}
	}

	/*ovu funkciju pozivam kao poslednju da bih aktivirao element pre fejdinovanja*/
	public void LevelAktiviraj(bool nastavljamPostojecuIgru)
	{
		/*pozicija texta score i time i relaxed, koji predstavljaju poene, preostalo vreme*/
		textScore.transform.localPosition = new Vector3(-1079, 491, 0);
		/*X, Y koordinate za time su 
		 * 889	544
		 * 779	491
		 */
		textTime.transform.localPosition = new Vector3(779, 491, 0);

		bool daLiNastavljamPostojecuIgru = nastavljamPostojecuIgru;
		/*inicijalizujem igrice*/

		//svaki put kad se aktivira levela, proveravam da li se trebaju ucitati novi parametri za timed i relaxed mode
		//kada se nalazimo unutar levela, ne treba da nam se menjaju prema tome da li nam je ulogovan neki drugi igrac
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

		//a ovde se i dalja logika inicijalizacije nastavlja
		if (daLiNastavljamPostojecuIgru == true)
		{
			// A resumed game takes its tiles, time and score from the saved progress instead of
			// generating fresh ones.
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
		}
		else
		{
			// The element types must be set before positions are chosen from them.
			PostaviInicijalniTipElemenata(brojLevela);
			NaOsnovuTipaElementaSlucajnoIzaberiPoziciju();

			// A fresh game starts with the full time limit in both the int and the float counter,
			// so they stay in step.
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
		
			brojZvezdica = 0;
			// Clearing putJeNadjen keeps LevelCompleted false, so a new game does not start out
			// solved.
			putJeNadjen = false;
		}
		

		// Links and element visuals are built only after either path has filled in the element
		// data.
		PostaviVeze();

		PrikaziElemente();

		/*aktiviram elemente kako bih omogucio iscrtavanje*/
		pozadina.SetActive(true);
		backToMainMenu.SetActive(true);
		score.SetActive(true);
		time.SetActive(true);

		slikaZaOstaleTextoveULevelu.SetActive(true);

		skip.SetActive(true);
		for (int i = 0;i < BROJ_ELEMENATA;i++)
		{
			miniGameElementi[i].SetActive(true);
		}

		//vodjenje racuna o tome u kom se timed, a u kom relaxed modu nalazimo
		if (currentPlayerTimedRelaxedMode == 0)
		{
			// Splits the remaining seconds into an MM:SS display. For example, 605 gives minutes
			// 10, shown as "1" and "0", and seconds 5, shown as "0" and "5", so the text reads
			// "10:05". Minutes of 100 or more would show a tens digit above 9.
			int sekunde = currentPlayerPreostaloVreme % 60;
			int deseticeSekundi = sekunde / 10;
			int jediniceSekundi = sekunde % 10;

			int minuti = currentPlayerPreostaloVreme / 60;
			int jediniceMinuta = minuti % 10;
			int deseticeMinuta = minuti / 10;


			// The same formatting is repeated in SmanjujVreme, so a change to the display format
			// must be made in both places.
			textTime.text = "Time:" + "   " + Convert.ToString(deseticeMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(deseticeSekundi) + Convert.ToString(jediniceSekundi);
			
		}
		else
		{
			textTime.text = "RELAXED";
		}
		textScore.text = Convert.ToString(currentPlayerBrojPoena);

		// The watch-out prompt starts unshown for each activation.
		watchOutJeAktiviran = false;
	}

	public void LevelDeaktiviraj()
	{
		/*deaktiviram elemente kako bih onemogucil iscrtavanje*/
		pozadina.SetActive(false);
		backToMainMenu.SetActive(false);
		score.SetActive(false);
		time.SetActive(false);
		skip.SetActive(false);
		slikaZaOstaleTextoveULevelu.SetActive(false);
		for (int i = 0;i < BROJ_ELEMENATA;i++)
		{
			miniGameElementi[i].SetActive(false);
		}
		for (int i = 0; i < BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA; i ++)
		{
			zvezdicaResenNivo[i].SetActive(false);
		}
		for (int i = 0; i < BROJ_ELEMENATA; i ++)
		{
			prikazPoena[i].SetActive(false);
		}
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelNo.SetActive(false);
		timesUpPozadina.SetActive(false);
		timesUpTryAgain.SetActive(false);
		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive(false);
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);
		relaxedModePozadina.SetActive(false);
		relaxedModeOK.SetActive(false);

		skipPozadina.SetActive(false);
		skipSkip.SetActive(false);
		skipResume.SetActive(false);

		slikaZaLevelTimedRelaxedMode.SetActive(false);

		objasnjenjePrviNivoPozadina.SetActive(false);
		objasnjenjePrviNivoSlicica.SetActive(false);
		objasnjenjePrviNivoOK.SetActive(false);

		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);

		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);

		for (int i = 0;i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i ++)
		{
			zvezdicaScore[i].SetActive(false);
		}
		for (int i = 0;i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i ++)
		{
			zvezdicaTime[i].SetActive(false);
		}
		slikaZaTextLevelCompleted.SetActive(false);
	}

	
	/*ovu funkciju pozivam kako bih pocetne vrednost cinila 0*/
	public void SetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeIn = 0.0f;
	}

	/*ovu funkciju pozivam hronoloski kao drugu na redu, sa ciljem da level zatamnim*/
	public void LevelZatamni()
	{
		/*zatamnim inicijalnu prezentaciju*/
		pozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		score.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		time.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		skip.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

		for (int i = 0;i < BROJ_ELEMENATA;i++)
		{
			miniGameElementi[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		}

		textScore.color = new Color(0, 0, 0, 0);
		textTime.color = new Color(0, 0, 0, 0);
	}

	/*ovu funkciju pozivam hronoloski kao treci na redu, sa ciljem da level fejdinujem*/
	public bool LevelFadeIn(float pocetnaVrednost, float krajnjaVrednost)
	{
		bool daLiJeGotovoFejdovanje = false;

		float osvetljenje, alpha;

		float minimalnaVrednost = pocetnaVrednost;
		float maksimalnaVrednost = krajnjaVrednost;
		
		// The elapsed time is shared with LevelFadeOut through timeOfAnimationFadeIn.
		// SetTimeOfAnimationFadeInToZero must be called before each fade starts, otherwise the
		// fade finishes at once.
		timeOfAnimationFadeIn += Time.deltaTime;

		// This is a linear ramp over 0.25 seconds. For example, with 0 to 1 and 0.125 s elapsed,
		// the value is 0.5. It is capped at 1 no matter what end value is passed.
		osvetljenje = minimalnaVrednost + (maksimalnaVrednost - minimalnaVrednost) * timeOfAnimationFadeIn / 0.25f;
		
		if (osvetljenje > 1)
		{
			osvetljenje = 1;
		}

		alpha = osvetljenje;

		/*ako je proteklo vise od 0.25 sekunde onda fejdovanje vise nije aktivno*/
		if (timeOfAnimationFadeIn > 0.25f)
		{
			daLiJeGotovoFejdovanje = true;
		}

		pozadina.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		score.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		time.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		skip.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);

		for (int i = 0; i < BROJ_ELEMENATA; i ++)
		{
			miniGameElementi[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		}
		
		
		// The text keeps white RGB and fades only by alpha. Sprites instead scale RGB and alpha
		// together, fading from black.
		textScore.color = new Color(1, 1, 1, alpha);
		textTime.color = new Color(1, 1, 1, alpha);

		return daLiJeGotovoFejdovanje;
	}

	/*vrlo slicna funkcija LevelFadeIn sluzi mi da fejdujem level*/
	/*ovu funkciju pozivam tek prilikom kraja igre, sa ciljem da level fejdujem*/
	public bool LevelFadeOut(float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{
		bool daLiJeGotovoFejdovanje = false;

		float osvetljenje, alpha;

		float minimalnaVrednost = pocetnaVrednostZatamnjenja;
		float maksimalnaVrednost = krajnjaVrednostZatamnjenja;
		
		timeOfAnimationFadeIn += Time.deltaTime;

		//drugi izraz za fade out je u odnosu na fade in ispod ugaona prava, tako da se vraca na 0
		osvetljenje = minimalnaVrednost - (minimalnaVrednost - maksimalnaVrednost) * timeOfAnimationFadeIn / 0.25f;

		if (osvetljenje < maksimalnaVrednost)
		{
			osvetljenje = maksimalnaVrednost;
		}
		if (osvetljenje < 0)
		{
			osvetljenje = 0;
		}

		alpha = osvetljenje;

		/*ako je proteklo vise od 0.25 sekunde onda fejdovanje vise nije aktivno*/
		if (timeOfAnimationFadeIn > 0.25f)
		{
			daLiJeGotovoFejdovanje = true;
		}

		pozadina.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		score.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		time.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		skip.GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);

		for (int i = 0; i < BROJ_ELEMENATA; i ++)
		{
			miniGameElementi[i].GetComponent<Renderer>().material.color = new Color(osvetljenje, osvetljenje, osvetljenje, alpha);
		}
		
		
		textScore.color = new Color(1, 1, 1, alpha);
		textTime.color = new Color(1, 1, 1, alpha);

		return daLiJeGotovoFejdovanje;
	}
	
	/*funkcija koja mi menja boju iz "aktivna" odnosno "OVER", da bi izgledalo da je dugme aktivno*/
	public bool MouseOver(GameObject objekatPodKursorom)
	{	
		bool otkrivenaAktivna = false;
		if(backToMainMenu == objekatPodKursorom)
        {
			// Entering one button resets the other to idle, so at most one button shows the hover
			// sprite at a time.
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;	//postavljam u OVER mod
			skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;	//postavljam u IDLE mod
			otkrivenaAktivna = true;
		}

		if(skip == objekatPodKursorom)
        {
			skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[1].GetComponent<SpriteRenderer>().sprite;	//postavljam u OVER mod
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;	//postavljam u IDLE mod
			otkrivenaAktivna = true;
		}
		
		return otkrivenaAktivna;
	}

	public void MouseNotOver()
	{
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;	//postavljam u IDLE mod
		skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;	//postavljam u IDLE mod
	}

	/*funkcija koja proverava koje je dugme pritisnuto*/
	public int PritisnutoDugme(GameObject kliknutiObjekat)
	{
		// -10 means no known button was pressed.
		int indexKorisnikovogPritiska = -10;
		// Only indices 3 to 52 are tested as board elements. A press on elements 0 to 2 returns
		// -10, the same as a press on nothing.
		for (int i = 3; i <= 52; i ++)
		{
			if(miniGameElementi[i] == kliknutiObjekat)
			{	
				indexKorisnikovogPritiska = i;
			}
		}

		if(backToMainMenu == kliknutiObjekat)
        {
			// The codes 109 and 102 are what callers receive for back-to-menu and skip. They sit
			// outside the element index range so they cannot collide with an element index.
			indexKorisnikovogPritiska = 109;
		}

		if(skip == kliknutiObjekat)
        {
			indexKorisnikovogPritiska = 102;
		}
		return indexKorisnikovogPritiska;
	}	

	/*funkcija koja za potrebe animacije resenog nivoa postavlja inicijalne parametre*/
	public void PostaviParametreZaPocetakAnimacijeScore()
	{
		animiranjeScore = true;
		timeOfAnimationScore = 0.0f;
	}

	/*funkcija koja za potrebe animacije resenog nivoa iscrtava score element*/
	public void AnimirajScore()
	{
		if(animiranjeScore == true)
		{
			timeOfAnimationScore += Time.deltaTime;
			
			if (timeOfAnimationScore > 0.5f)
			{
				timeOfAnimationScore = 0;
				animiranjeScore = false;
				textScore.fontSize = 40;
			}
			else
			{
				// The font grows with a half sine wave: 40 at t=0, about 60 at t=0.25 s, and back
				// to about 40 at 0.5 s. Afterwards it is reset exactly to 40.
				float faktorVelicine = 1 + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore/0.5f);
				textScore.fontSize = (int)(faktorVelicine * 40);
			}
		}
	}
	
	/*funkcija cija je svrha da u vremenskim intervalima smanjuje vreme prikazano u okviru level text taba*/
	public void SmanjujVreme()
	{
		// In relaxed mode the time is never decreased, and the label is rewritten every call.
		if (currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = "  RELAXED";
		}
		else
		{
			// Once the level is solved the countdown stops, which freezes the remaining time that
			// was reached.
			if (LevelCompleted() == false)
			{
				// The float countdown holds the fractional seconds between frames. The int copy is
				// truncated from it, so the display drops a second only after a whole second has
				// passed.
				currentPlayerFloatPreostaloVreme -= Time.deltaTime;
				currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

				//stavljam ovde formatiranje vremena
				int sekunde = currentPlayerPreostaloVreme % 60;
				int deseticeSekundi = sekunde / 10;
				int jediniceSekundi = sekunde % 10;

				int minuti = currentPlayerPreostaloVreme / 60;
				int jediniceMinuta = minuti % 10;
				int deseticeMinuta = minuti / 10;


				textTime.text = "Time:" + "   " + Convert.ToString(deseticeMinuta) + Convert.ToString(jediniceMinuta) + ":" + Convert.ToString(deseticeSekundi) + Convert.ToString(jediniceSekundi);
				
			}
		}
		
	}

	/*funkcija koja vraca informacije o tome da li je level resen*/
	public bool LevelCompleted()
	{
		bool daLiJeLevelResen = false;
		if (putJeNadjen == true)
		{
			daLiJeLevelResen = true;
		}
		return daLiJeLevelResen;
	}

	/*funkcija koja mi preracunava pozicije elemenata*/
	public void PreracunajPozicijeElemenata()
	{
		//pozicija svakog elementa je odredjena njegovim indexom i OFFSET_ELEMENATA konstantom
		
		//X koordinata za prvi red
		for (int i = 0; i < 13; i ++)
		{
			// The first row has 13 elements starting at -1050. The other rows have 10 each,
			// starting at -630. Rows are 140 units apart, from 266 down to -294.
			pozicijaXElementa[i] = -1050 + i*OFFSET_ELEMENATA;
		}

		//X koordinata za drugi red
		for (int i = 13; i < 23; i ++)
		{
			pozicijaXElementa[i] = -630 + (i - 13)*OFFSET_ELEMENATA;
		}

		//X koordinata za treci red
		for (int i = 23; i < 33; i ++)
		{
			pozicijaXElementa[i] = -630 + (i - 23)*OFFSET_ELEMENATA;
		}

		//X koordinata za cetvrti red
		for (int i = 33; i < 43; i ++)
		{
			pozicijaXElementa[i] = -630 + (i - 33)*OFFSET_ELEMENATA;
		}

		//X koordinata za peti red
		for (int i = 43; i < BROJ_ELEMENATA; i ++)
		{
			// The last row runs up to BROJ_ELEMENATA. The 53 index limit checked in
			// PritisnutoDugme implies 10 elements in that row.
			pozicijaXElementa[i] = -630 + (i - 43)*OFFSET_ELEMENATA;
		}



		//setovani su x-ovi u nizu pozicije
		//sada se trebaju setovati y-ovi


		//Y koordinata za prvi red
		for (int i = 0; i < 13; i ++)
		{
			pozicijaYElementa[i] = 266;
		}

		//Y koordinata za drugi red
		for (int i = 13; i < 23; i ++)
		{
			pozicijaYElementa[i] = 126;
		}

		//Y koordinata za treci red
		for (int i = 23; i < 33; i ++)
		{
			pozicijaYElementa[i] = -14;
		}

		//Y koordinata za cetvrti red
		for (int i = 33; i < 43; i ++)
		{
			pozicijaYElementa[i] = -154;
		}

		//Y koordinata za peti red
		for (int i = 43; i < BROJ_ELEMENATA; i ++)
		{
			pozicijaYElementa[i] = -294;
		}
	}
}
