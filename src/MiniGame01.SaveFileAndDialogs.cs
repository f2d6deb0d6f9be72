/*
 * Runs the in-level dialogs (leave level, times up, level finished, watch out, relaxed mode, skip
 * and the first-level tutorial) and writes the active player's progress into a fixed-layout text
 * save file. Each dialog follows the same cycle: Aktiviraj fills the ten shared text rows, Zatamni
 * makes everything transparent black, SetTimeOfAnimation...ToZero resets that dialog's timer, and
 * LevelFadeIn or LevelFadeOut is called once per frame until it returns true; Deaktiviraj then
 * hides it. All seven dialogs write into textUMeniju and slikaZaMenijeULevelu, so only one of them
 * can show its text at a time. The level-finished dialog also runs a per-frame tally that moves
 * score, then leftover time, into credited points and up to three big stars. The save writers read
 * Player{n}.text from the persistent data path, rebuild it character by character and overwrite
 * the whole file.
 */
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;

public partial class MiniGame01 : MonoBehaviour
{
	// The dialogs that GamePlayUcitaj creates (leave, times up, level finished, watch out, relaxed
	// mode, skip and the first-level tutorial) and the save writers, as MiniGame03 has them; the
	// names and values below are MiniGame03's.


	//MENIJI U LEVELU
	public GameObject slikaZaMenijeULevelu;
	/// <summary>
	/// Ten rows shared by every dialog. Row 0 is the title and gets the title font size and title
	/// colour; rows 1 to 9 get the body size and colour. Every Aktiviraj method indexes its string
	/// array from 0 to 9, so the array must hold at least ten entries.
	/// </summary>
	public Text[] textUMeniju = new Text[10];
	/// <summary>
	/// Refilled from the children of slikaZaLevelTimedRelaxedMode every time the relaxed-mode
	/// dialog fades or is darkened, so the values it held before are never reused.
	/// </summary>
	public Image[] images;
	/// <summary>
	/// Only its submitted flag is read, by CurrentPlayerTimedRelaxedModeUpdate, to decide whether
	/// the toggle state is copied into the mode.
	/// </summary>
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
	/// <summary>
	/// Set to Application.persistentDataPath right before each read, so every file method works
	/// even if it is the first one called.
	/// </summary>
	private string docpath;

	//LEAVE CURRENT LEVEL
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150;
	/// <summary>
	/// Rows 1 and 2 of the leave dialog sit 30 above and 30 below the panel centre; rows 3 to 9 are
	/// parked at the origin.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;
	/// <summary>
	/// Advanced by both the fade-in and the fade-out, so it must be reset to zero between them or
	/// the fade-out would start already past 0.25 s and finish at once.
	/// </summary>
	private float timeOfAnimationLeaveCurrentLevel;

	//TIMES UP
	private float timeOfAnimationTimesUp;

	//WATCH OUT
	private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240;
	/// <summary>
	/// Drives the watch-out panel fade only; the arrow keeps its own timer.
	/// </summary>
	private float timeOfAnimationWatchOut;
	/// <summary>
	/// Arrow bob timer, kept apart from timeOfAnimationWatchOut so resetting the fade does not make
	/// the arrow jump; it is advanced by both fades and by AnimirajStrelicuWatchOut.
	/// </summary>
	float timeOfAnimationStrelica;
	/// <summary>
	/// Recomputed every frame the arrow moves: x is fixed at 889 and y bobs around
	/// WATCH_OUT_STRELICA_KOORDINATA_Y.
	/// </summary>
	float trenutnaPozicijaXWatchOutStrelica;
	float trenutnaPozicijaYWatchOutStrelica;

	//RELAXED MODE
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 647;
	/// <summary>
	/// Only row 5 of the relaxed-mode dialog uses these; rows 0 to 4 sit at x 587.
	/// </summary>
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;
	/// <summary>
	/// Shared by the relaxed-mode fade-in and fade-out; reset it between them.
	/// </summary>
	private float timeOfAnimationRelaxedMode;

	//SKIP
	private const float SKIP_MENI_NASLOV_KOORDINATA_Y = 220;
	/// <summary>
	/// Skip dialog rows use y 220 (title), 130, 70 and 10; only the title and row 2 take their y
	/// from constants.
	/// </summary>
	private const float SKIP_MENI_DRUGI_RED_KOORDINATA_Y = 70;
	/// <summary>
	/// Shared by the skip fade-in and fade-out; reset between them.
	/// </summary>
	private float timeOfAnimationSkip;

	//OBJASNJENJE PRVI NIVO
	private const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_Y = -90;
	/// <summary>
	/// The tutorial's rows 3 and 4 sit at y -90 and -150, between row 2 at -10 and row 5 at -210.
	/// </summary>
	private const float OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_Y = -150;
	/// <summary>
	/// Shared by the tutorial fade-in and fade-out; reset between them.
	/// </summary>
	float timeOfAnimationObjasnjenjePrviNivo;

	//LEVEL FINISHED: PREBACIVANJE POENA I VREMENA U ZVEZDICE
	private const int BROJ_POENA_JEDNA_ZVEZDICA = 5500;
	/// <summary>
	/// Credited-point thresholds for the big stars: reaching 5500 pops star 1, 8000 star 2 and
	/// 11000 star 3. The same values choose which big star each flying small star aims at.
	/// </summary>
	private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private const int BROJ_POENA_TRI_ZVEZDICE = 11000;
	/// <summary>
	/// Length in seconds of one small star's flight and also the delay before a batch of points is
	/// credited, so the credited counter rises as the stars arrive.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	/// <summary>
	/// Peak sideways bow of a small star's path: the offset is 500 times sin(3.14 times the flight
	/// fraction), which is largest halfway through the flight.
	/// </summary>
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;
	/// <summary>
	/// Size of the pending-batch queue. Each frame that moves points takes a new slot, and
	/// indexZaCekanje only grows during one tally, so a tally can queue at most this many batches.
	/// </summary>
	const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;
	/// <summary>
	/// Shared by the panel fade-in, the continue-button fade-in and the fade-out; each needs a
	/// reset before it starts.
	/// </summary>
	private float timeOfAnimationLevelFinished;
	/// <summary>
	/// Points already credited, which means their delay has run out. This value drives the big
	/// stars and becomes currentPlayerBrojPoena when the tally ends.
	/// </summary>
	int brojPoenaIgracaLevelCompleted;
	/// <summary>
	/// Score still shown in the score counter. It counts down by up to 4000 points per second until
	/// it reaches zero.
	/// </summary>
	int brojPoenaKojiSePrikazujuUScore;
	/// <summary>
	/// Remaining seconds still to convert; only counted down in mode 0, after the score counter is
	/// empty.
	/// </summary>
	int vremeKojeSePrikazujeUTime;
	/// <summary>
	/// Points sent so far, whether or not they have been credited yet. It picks the target big star
	/// for each newly launched small star.
	/// </summary>
	int ukupanPrebaceniBrojPoena;
	/// <summary>
	/// Next free slot in the three pending-batch arrays below.
	/// </summary>
	int indexZaCekanje;
	/// <summary>
	/// True while any queued batch is still waiting; recomputed at the end of each tally frame.
	/// </summary>
	bool cekamoPrikazPoena;
	/// <summary>
	/// Slot of the most recent score star. It is incremented before use, so slot 0 is the star
	/// PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished launches.
	/// </summary>
	int indexPoslednjeIspusteneZvezdiceScore;
	/// <summary>
	/// Next time-star slot; unlike the score index, it is used first and then incremented.
	/// </summary>
	int indexPoslednjeIspusteneZvezdiceTime;
	/// <summary>
	/// Countdown to the next small-star launch; refilled to 0.1 s, so at most ten stars start per
	/// second.
	/// </summary>
	float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;
	/// <summary>
	/// True while any score star is in flight; rebuilt every tally frame.
	/// </summary>
	bool animiranjeUTokuIzScore;
	bool animiranjeUTokuIzTime;
	/// <summary>
	/// Three parallel arrays, one entry per queued batch: the points it carries, the seconds left
	/// before crediting, and whether it is still waiting.
	/// </summary>
	private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	/// <summary>
	/// State for the 30 score stars: in-flight flag, elapsed time, alpha, current position and
	/// target position.
	/// </summary>
	private bool[] animacijaUTokuScoreLevelCompleted = new bool[30];
	private float[] timeOfAnimationZvezdicaIzScore = new float[30];
	private float[] alphaZvezdiceIzScore = new float[30];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[30];
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[30];
	/// <summary>
	/// The same state for the 70 time stars, which start from x 889.
	/// </summary>
	private bool[] animacijaUTokuTimeLevelCompleted = new bool[70];
	private float[] timeOfAnimationZvezdicaIzTime = new float[70];
	private float[] alphaZvezdiceIzTime = new float[70];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[70];
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[70];
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[70];

	//VELIKE ZVEZDICE
	bool postavljenaZvezdica1, postavljenaZvezdica2, postavljenaZvezdica3;
	/// <summary>
	/// For each big star: postavljena means its pop has finished and it stays shown; UToku means
	/// its 0.5 s pop is running.
	/// </summary>
	bool animiranjeZvezdice1UToku, animiranjeZvezdice2UToku, animiranjeZvezdice3UToku;
	float timeOfAnimationZvezdica1, timeOfAnimationZvezdica2, timeOfAnimationZvezdica3;
	/// <summary>
	/// Scale and alpha of each big star during its pop; the tally resets them to 0 and 0.5 when a
	/// pop starts and leaves them at 1.1 and 1 when it ends.
	/// </summary>
	private float sizeZvezdice1 = 1.0f;
	private float sizeZvezdice2 = 1.0f;
	private float sizeZvezdice3 = 1.0f;
	private float alphaZvezdice1 = 1.0f;
	private float alphaZvezdice2 = 1.0f;
	private float alphaZvezdice3 = 1.0f;

	/// <summary>
	/// Rebuilds the active player's save file as MiniGame03's does: 0-1 header, 20-22 best level,
	/// 23-25 current level, 26-32 score, 33-36 remaining time, 37 mode, 41-43 level, 300-419
	/// stars, 1000-2199 best scores. The pieces are 56 records of two digits at 3000-3111: the
	/// piece's code (element), then its kind (tipElemenata). Everything else is copied through.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
	{
		// A levelZavrsen value of 1 means the level was finished; any other value saves the level
		// as still in progress.
		int nivoIgracJeZavrsio = levelZavrsen;
		int vremeZaUpis;
		int pomocniIntKojiMiProveravaDaLiTrebaDaSeZabelezi;
		// The first two characters are written as "A2" rather than copied; characters 2 to 19 are
		// copied unchanged next.
		string stringZaWrite = "A2";
		docpath = Application.persistentDataPath;
		// The file is chosen by activePlayerIndex. The reads below reach offset 2999, so the file
		// must hold at least 3000 characters, or indexing throws.
		string stringSaKojegCitam = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

		for (int i = 2; i < 20; i++)
		{
			stringZaWrite = stringZaWrite + stringSaKojegCitam[i];
		}

		// The best level only moves forward, and only when the level is finished.
		pomocniIntKojiMiProveravaDaLiTrebaDaSeZabelezi = 100 * ((int)(stringSaKojegCitam[20]) - 48) + 10 * ((int)(stringSaKojegCitam[21]) - 48) + ((int)(stringSaKojegCitam[22]) - 48);
		// The three digits are decoded by subtracting 48, the code of '0'. Example: stored "007"
		// and brojLevela 7 finished gives 7 <= 7, so "007" is written; brojLevela 5 gives 7 > 5,
		// so "007" is kept.
		if (nivoIgracJeZavrsio == 1 && pomocniIntKojiMiProveravaDaLiTrebaDaSeZabelezi <= brojLevela)
		{
			stringZaWrite = stringZaWrite + Convert.ToString(brojLevela).PadLeft(3, '0');
		}
		else
		{
			stringZaWrite = stringZaWrite + stringSaKojegCitam[20] + stringSaKojegCitam[21] + stringSaKojegCitam[22];
		}

		// Finishing clears the in-progress level to "000" and the running score to zero.
		if (nivoIgracJeZavrsio == 1)
		{
			stringZaWrite = stringZaWrite + "000";
			stringZaWrite = stringZaWrite + "0000000";
			// A finished level stores the full timed-mode time, so the next level starts with a
			// full clock.
			vremeZaUpis = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		}
		else
		{
			stringZaWrite = stringZaWrite + Convert.ToString(brojLevela).PadLeft(3, '0');
			// The offsets after this hold only while the score fits in seven digits, because
			// PadLeft adds zeros but never shortens a longer number.
			stringZaWrite = stringZaWrite + Convert.ToString(currentPlayerBrojPoena).PadLeft(7, '0');
			vremeZaUpis = currentPlayerPreostaloVreme;
		}

		// Time is stored as four digits, mmss: 754 seconds is written "1234".
		stringZaWrite = stringZaWrite + Convert.ToString(vremeZaUpis / 60 / 10) + Convert.ToString(vremeZaUpis / 60 % 10) + Convert.ToString(vremeZaUpis % 60 / 10) + Convert.ToString(vremeZaUpis % 10);
		// Offset 37 holds a single mode digit. UpisiUFilePromenuModaTimedRelaxedMode rewrites the
		// same position.
		stringZaWrite = stringZaWrite + Convert.ToString(currentPlayerTimedRelaxedMode);
		// Offsets 38 to 40 are copied unchanged.
		for (int i = 38; i <= 40; i++)
		{
			stringZaWrite = stringZaWrite + stringSaKojegCitam[i];
		}
		// Offsets 41 to 43 always get the current level, finished or not, unlike 23 to 25, which a
		// finish clears to "000".
		stringZaWrite = stringZaWrite + Convert.ToString(brojLevela).PadLeft(3, '0');
		// Offsets 44 to 299 are copied unchanged.
		for (int i = 44; i < 300; i++)
		{
			stringZaWrite = stringZaWrite + stringSaKojegCitam[i];
		}

		// One star digit per level at 300 + level - 1: a finished level only raises its stars.
		for (int i = 0; i < 120; i++)
		{
			// The new star count replaces the stored digit only when it is larger. Example: level
			// 3 uses offset 302; a stored '1' with 2 stars earned becomes "2", while a stored '3'
			// with 2 earned stays '3'.
			if (i == brojLevela - 1 && nivoIgracJeZavrsio == 1 && currentPlayerOsvojenBrojZvezdica > (int)(stringSaKojegCitam[300 + i]) - 48)
			{
				stringZaWrite = stringZaWrite + Convert.ToString(currentPlayerOsvojenBrojZvezdica);
			}
			else
			{
				stringZaWrite = stringZaWrite + stringSaKojegCitam[300 + i];
			}
		}
		// Offsets 420 to 999 are copied unchanged.
		for (int i = 420; i < 1000; i++)
		{
			stringZaWrite = stringZaWrite + stringSaKojegCitam[i];
		}

		// Best scores take ten characters per level from offset 1000: seven digits, then "000". A
		// finished level replaces its entry only when the new score is higher.
		for (int i = 0; i < 120; i++)
		{
			// Reads the stored seven-digit best score. Convert.ToInt32 throws on any non-digit
			// character in that span.
			pomocniIntKojiMiProveravaDaLiTrebaDaSeZabelezi = Convert.ToInt32(stringSaKojegCitam.Substring(1000 + 10 * i, 7));
			if (i == brojLevela - 1 && nivoIgracJeZavrsio == 1 && currentPlayerBrojPoena > pomocniIntKojiMiProveravaDaLiTrebaDaSeZabelezi)
			{
				// Example: a new best of 9200 is written as "0009200000", the padded score
				// followed by "000".
				stringZaWrite = stringZaWrite + Convert.ToString(currentPlayerBrojPoena).PadLeft(7, '0') + "000";
			}
			else
			{
				// The full ten characters are copied, so an entry that is not replaced keeps its
				// trailing three characters as they were.
				stringZaWrite = stringZaWrite + stringSaKojegCitam.Substring(1000 + 10 * i, 10);
			}
		}
		// Offsets 2200 to 2999 are copied unchanged.
		for (int i = 2200; i < 3000; i++)
		{
			stringZaWrite = stringZaWrite + stringSaKojegCitam[i];
		}

		// The pieces: a finished level writes all zeros; otherwise the live board is saved.
		for (int j = 0; j < BROJ_ELEMENATA; j++)
		{
			if (nivoIgracJeZavrsio == 1)
			{
				stringZaWrite = stringZaWrite + "00";
			}
			else
			{
				// Each piece must produce exactly two characters, so element[j] and
				// tipElemenata[j] must each be a single digit or every later offset moves.
				stringZaWrite = stringZaWrite + Convert.ToString(element[j]) + Convert.ToString(tipElemenata[j]);
			}
		}
		// Copies everything after the piece records, starting at 3112 when BROJ_ELEMENATA is 56. A
		// file ending earlier simply contributes nothing here.
		for (int i = 3000 + 2 * BROJ_ELEMENATA; i < stringSaKojegCitam.Length; i++)
		{
			stringZaWrite = stringZaWrite + stringSaKojegCitam[i];
		}

		// Overwrites the whole file with the rebuilt string.
		System.IO.File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", stringZaWrite);
	}

	/// <summary>
	/// Saves a skipped level as a finished one with no points and no stars: the best level
	/// advances, the current level, score, time and pieces reset, and the stars and best score stay
	/// as they were.
	/// </summary>
	public void UpdateFileOAktivnomIgracuSkip(int index)
	{
		// These fields stay at zero after the save, so anything that reads them afterwards sees
		// the skipped level as scoring nothing.
		currentPlayerBrojPoena = 0;
		currentPlayerOsvojenBrojZvezdica = 0;
		// A score of 0 can never pass the strict greater-than tests, so the stored best score and
		// stars are kept while the best level still advances.
		UpdateFileOAktivnomIgracu(index, 1);
	}

	/// <summary>
	/// The hovered button shows sprite 1 and the other goes back to sprite 0, so only one is
	/// highlighted. If objekatPodKursorom is neither button, this returns false and both sprites
	/// stay as they were.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel(GameObject objekatPodKursorom)
	{
		// The two checks are separate ifs; if neither matches, the sprites are left as they were
		// and false is returned.
		bool mouseIsOverLeaveCurrentLevelButtons=false;
		
		if(leaveCurrentLevelYes==objekatPodKursorom)
		{
			leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;
			mouseIsOverLeaveCurrentLevelButtons=true;
		}
		
		
		if(leaveCurrentLevelNo==objekatPodKursorom)
		{
			leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
			mouseIsOverLeaveCurrentLevelButtons=true;
		}
		
		
		
		
		return mouseIsOverLeaveCurrentLevelButtons;
	}


	/// <summary>
	/// Puts both buttons back to their normal sprite 0; the caller uses this when the cursor is
	/// over neither button.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel()
	{
		leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;
	}


	/// <summary>
	/// Returns 0 when kliknutiObjekat is neither button, 1 for Yes and 2 for No.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject kliknutiObjekat)
	{
		// The later check wins if both comparisons match; with two distinct buttons at most one
		// can match.
		int vratiCode;
		vratiCode = 0;
		

		
		if(leaveCurrentLevelYes==kliknutiObjekat)
		{
			vratiCode=1;
		}
		
		if(leaveCurrentLevelNo==kliknutiObjekat)
		{
			vratiCode=2;
		}
		
		return vratiCode;
	}

	/// <summary>
	/// Call before every fade-in and before every fade-out, because both add to this one timer.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		timeOfAnimationLeaveCurrentLevel = 0.0f;
	}

	/// <summary>
	/// Per-frame fade-in: alpha = t / 0.25, capped at 1. Example: after 0.1 s, alpha is 0.4, so the
	/// panel colour is (0.4, 0.4, 0.4, 0.4).
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrsenaAnimacijaDolazakaLeaveCurrentLevel = false;
		timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
		float alpha;
		alpha = timeOfAnimationLeaveCurrentLevel/0.25f;
		if(alpha>1.0f){alpha=1.0f;}
		float alph=alpha;
		// The done flag needs t strictly above 0.25, so the frame that first reaches full alpha
		// may still return false and the caller runs one more frame.
		if(timeOfAnimationLeaveCurrentLevel>0.25f)
		{
			zavrsenaAnimacijaDolazakaLeaveCurrentLevel=true;
		}

		// RGB is scaled with alpha, so sprites darken toward black while they turn transparent.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alph);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alph);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alph);


		float r;
		float b;
		float g;
		float a;
		// Title colour is the final colour times alpha in every channel. Example: red (1, 0, 0, 1)
		// at alpha 0.4 gives (0.4, 0, 0, 0.4).
		r = zavrsniColorNaslov.r*alpha;
		g = zavrsniColorNaslov.g*alpha;
		b = zavrsniColorNaslov.b*alpha;
		a = zavrsniColorNaslov.a*alph;
		textUMeniju[0].color = new Color(r, g, b, a);


		int j;
		// Body rows 1 to 9 all get the same scaled body colour.
		for(j=1;j<10;j++)
		{
			r = zavrsniKolorText.r*alpha;
			g = zavrsniKolorText.g*alpha;
			b = zavrsniKolorText.b*alpha;
			a = zavrsniKolorText.a*alph;
			textUMeniju[j].color = new Color(r, g, b, a);
		}

		return zavrsenaAnimacijaDolazakaLeaveCurrentLevel;
	}


	/// <summary>
	/// Per-frame fade-out: alpha = 1 - t / 0.25, floored at 0. Example: at t = 0.15, alpha is 0.4.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrsenaAnimacijaDolazakaLeaveCurrentLevel = false;

		timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
		float alpha;
		alpha = 1.0f - (timeOfAnimationLeaveCurrentLevel/0.25f);
		if(alpha<0.0f){alpha=0.0f;}
		float alph=alpha;
		if(timeOfAnimationLeaveCurrentLevel>0.25f)
		{
			zavrsenaAnimacijaDolazakaLeaveCurrentLevel = true;
		}
		
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alph);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alph);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alph);
		textUMeniju[0].color = new Color(alpha, 0.0f, 0.0f, alph);
		int k;
		for(k=1;k<10;k++)
		{
			textUMeniju[k].color = new Color(alpha, alpha, alpha, alph);
		}



		float r;
		float b;
		float g;
		float a;
		// The last colours written to the text rows in this call are the final colours scaled by
		// alpha, the same as in the fade-in but running backwards.
		r = zavrsniColorNaslov.r*alpha;
		g = zavrsniColorNaslov.g*alpha;
		b = zavrsniColorNaslov.b*alpha;
		a = zavrsniColorNaslov.a*alph;
		textUMeniju[0].color = new Color(r, g, b, a);
		
		
		int j;
		for(j=1;j<10;j++)
		{
			r = zavrsniKolorText.r*alpha;
			g = zavrsniKolorText.g*alpha;
			b = zavrsniKolorText.b*alpha;
			a = zavrsniKolorText.a*alph;
			textUMeniju[j].color = new Color(r, g, b, a);
		}




		return zavrsenaAnimacijaDolazakaLeaveCurrentLevel;
	}


	/// <summary>
	/// Shows the panel and its buttons and loads the ten strings; the caller should also call
	/// ZatamniLeaveCurrentLevel so nothing shows before the first fade frame.
	/// </summary>
	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
	{
		leaveCurrentLevelPozadina.SetActive(true);
		leaveCurrentLevelYes.SetActive(true);
		leaveCurrentLevelNo.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		for(int i=0;i<10;i++)
		{
			textUMeniju[i].text=stringoviZaLeaveCurrentLevel[i];
			if(i==0)
			{
				textUMeniju[i].fontSize=fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize=fontSizeText;
			}
		}

		textUMeniju[0].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y, 1.0f);
	
		textUMeniju[1].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);

		// Unused rows are stacked at the panel origin; they stay invisible only if their strings
		// are empty.
		textUMeniju[3].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
	}


	/// <summary>
	/// Also hides the shared slikaZaMenijeULevelu, which every other dialog uses too.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelNo.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}


	/// <summary>
	/// Sets every part to transparent black, the state in which the fade-in starts.
	/// </summary>
	public void ZatamniLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		for(int i=0;i<10;i++)
		{
			textUMeniju[i].color=new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}







	/// <summary>
	/// There is a single button here: it shows sprite 1 on hover. If objekatPodKursorom is not
	/// that button, this returns false and the sprite is left unchanged.
	/// </summary>
	public bool MouseOverTimesUp(GameObject objekatPodKursorom)
	{
		// Only the try-again button is tested; false means the cursor is elsewhere, and
		// MouseNotOverTimesUp restores the sprite.
		bool mouseIsOverTimesUpButtons=false;
		
		if(timesUpTryAgain==objekatPodKursorom)
		{
			timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [1].GetComponent<SpriteRenderer> ().sprite;
			mouseIsOverTimesUpButtons=true;
		}
		
		
		
		return mouseIsOverTimesUpButtons;
	}


	/// <summary>
	/// Restores the normal sprite 0 on the single button.
	/// </summary>
	public void MouseNotOverTimesUp()
	{
		timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [0].GetComponent<SpriteRenderer> ().sprite;
	}


	/// <summary>
	/// Returns 1 for the try-again button and 0 for anything else.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject kliknutiObjekat)
	{
		int vratiCode;
		vratiCode = 0;
		
		
		
		if(timesUpTryAgain==kliknutiObjekat)
		{
			vratiCode=1;
		}
		
		
		return vratiCode;
	}

	/// <summary>
	/// Reset before each fade, since fade-in and fade-out share this timer.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero()
	{
		timeOfAnimationTimesUp = 0.0f;
	}

	/// <summary>
	/// Same 0.25 s ramp as the other dialogs, but the title alpha is multiplied by the ramp value
	/// directly. Example: t = 0.2 gives 0.8 for the panel and every text channel.
	/// </summary>
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrsenaAnimacijaDolazakaTimesUp = false;
		timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
		float alpha;
		alpha = timeOfAnimationTimesUp/0.25f;
		if(alpha>1.0f){alpha=1.0f;}
		float alph=alpha;
		if(timeOfAnimationTimesUp>0.25f)
		{
			zavrsenaAnimacijaDolazakaTimesUp=true;
		}
		
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alph);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alph);



		float r;
		float b;
		float g;
		float a;
		r = zavrsniColorNaslov.r*alpha;
		g = zavrsniColorNaslov.g*alpha;
		b = zavrsniColorNaslov.b*alpha;
		a = zavrsniColorNaslov.a*alpha;
		textUMeniju[0].color = new Color(r, g, b, a);
		
		
		int j;
		for(j=1;j<10;j++)
		{
			r = zavrsniKolorText.r*alpha;
			g = zavrsniKolorText.g*alpha;
			b = zavrsniKolorText.b*alpha;
			a = zavrsniKolorText.a*alpha;
			textUMeniju[j].color = new Color(r, g, b, a);
		}
		
		return zavrsenaAnimacijaDolazakaTimesUp;
	}


	/// <summary>
	/// Reverse ramp: at t = 0.05 the factor is 0.8; it reaches 0 at 0.25 s.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrsenaAnimacijaDolazakaTimesUp = false;
		

		timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
		float alpha;
		alpha = 1.0f-(timeOfAnimationTimesUp/0.25f);
		if(alpha<0.0f){alpha=0.0f;}
		float alph=alpha;
		if(timeOfAnimationTimesUp>0.25f)
		{
			zavrsenaAnimacijaDolazakaTimesUp=true;
		}
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alph);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alph);


		float r;
		float b;
		float g;
		float a;
		r = zavrsniColorNaslov.r*alpha;
		g = zavrsniColorNaslov.g*alpha;
		b = zavrsniColorNaslov.b*alpha;
		a = zavrsniColorNaslov.a*alpha;
		textUMeniju[0].color = new Color(r, g, b, a);
		
		
		int j;
		for(j=1;j<10;j++)
		{
			r = zavrsniKolorText.r*alpha;
			g = zavrsniKolorText.g*alpha;
			b = zavrsniKolorText.b*alpha;
			a = zavrsniKolorText.a*alpha;
			textUMeniju[j].color = new Color(r, g, b, a);
		}
		
		return zavrsenaAnimacijaDolazakaTimesUp;
	}



	/// <summary>
	/// The title y comes from TIMES_UP_MENI_NASLOV_KOORDINATA_Y; rows 1 and 2 use fixed y values 60
	/// and -20, and rows 3 to 9 sit at the origin.
	/// </summary>
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{
		timesUpPozadina.SetActive(true);
		timesUpTryAgain.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		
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

	/// <summary>
	/// Hides the panel, the button and the shared menu image.
	/// </summary>
	public void DeaktivirajTimesUp()
	{
		timesUpPozadina.SetActive(false);
		timesUpTryAgain.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	/// <summary>
	/// Transparent black on every part, ready for the fade-in.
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
		bool pokazivacMouseOverLevelFinished = false;

		if(levelFinishedContinue == objekatPodKursorom)
		{
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = (Sprite)mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			pokazivacMouseOverLevelFinished = true;
		}

		return pokazivacMouseOverLevelFinished;
	}

	/// <summary>
	/// The continue button's only hover reset; call it when MouseOverLevelFinished returns false.
	/// </summary>
	public void MouseNotOverLevelFinished()
	{
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = (Sprite)mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 for the continue button and 0 for anything else.
	/// </summary>
	public int PritisnutoDugmeLevelFinished(GameObject kliknutiObjekat)
	{
		int pokazivacLevelFinished = 0;

		if(levelFinishedContinue == kliknutiObjekat)
		{
			pokazivacLevelFinished = 1;
		}

		return pokazivacLevelFinished;
	}

	/// <summary>
	/// Call before the panel fade-in, again before the button fade-in and again before the
	/// fade-out, since all three share this timer.
	/// </summary>
	public void SetTimeOfAnimationLevelFinishedToZero()
	{
		timeOfAnimationLevelFinished = 0.0f;
	}

	/// <summary>
	/// Fades in the panel, the three ghost big stars, the points text and the ten rows. The real
	/// big stars and the continue button are not touched, so they keep whatever Zatamni gave them.
	/// </summary>
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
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

		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);

		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);

		textLevelCompleted.color = new Color(trenutniAlpha, trenutniAlpha, trenutniAlpha, pomalpha);
		float trenutniAlphaText0r = zavrsniColorNaslov.r * trenutniAlpha;
		float trenutniAlphaText0g = zavrsniColorNaslov.g * trenutniAlpha;
		float trenutniAlphaText0b = zavrsniColorNaslov.b * trenutniAlpha;
		float trenutniAlphaText0a = zavrsniColorNaslov.a * pomalpha;
		textUMeniju [0].color = new Color(trenutniAlphaText0r, trenutniAlphaText0g, trenutniAlphaText0b, trenutniAlphaText0a);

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
	/// Fades in only the continue button over 0.25 s, so it can appear after the tally finishes.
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

	/// <summary>
	/// Fades out everything the level-finished dialog shows, including the real big stars and the
	/// continue button.
	/// </summary>
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool pokazivacLevelFinished = false;

		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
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
	/// Resets the points text to "0" and shows the ghost stars. The real big stars are switched on
	/// by the tally as each threshold is crossed.
	/// </summary>
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
	{
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);
		zvezdica1VelikaGhost.SetActive(true);
		zvezdica2VelikaGhost.SetActive(true);
		zvezdica3VelikaGhost.SetActive(true);

		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		for (int i = 0; i < 10; i++)
		{
			textUMeniju [i].text = stringoviZaLevelFinished [i];

			if (i == 0)
			{
				textUMeniju [i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju [i].fontSize = fontSizeText;
			}
		}
		
		// Title at y 200 and row 1 at (-160, 115); rows 2 to 9 at the origin.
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
	/// Hides all score stars and all 70 time stars, so any star still in flight disappears too.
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

		for(int i = 0; i < 70; i++)
		{
			zvezdicaTime[i].SetActive(false);
		}

		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	/// <summary>
	/// Transparent black for the panel, text, button, both sets of big stars and all ten rows.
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

	/// <summary>
	/// Must run once before the first tally frame. It copies the score and remaining time into the
	/// count-down counters, empties the batch queue, puts the score stars at their start and
	/// launches score star 0 toward the left big star at (-170, -40). It does not reset the big
	/// stars; SetNaInicijalnoParametreVelikihZvezdica does that.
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
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			// Score stars start at y 544 and the start x from the class constant.
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544;
		}

		zvezdicaScore[0].SetActive(true);
		animacijaUTokuScoreLevelCompleted[0] = true;

		// The second small star leaves 0.1 s after the first.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = -170;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;

		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuTimeLevelCompleted[i] = false;
			alphaZvezdiceIzTime[i] = 1.0f;
			timeOfAnimationZvezdicaIzTime[i] = 0.0f;
			// Time stars start at (889, 544).
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 889;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544;
		}
	}

	
	/// <summary>
	/// One tally frame; returns true only when every flight, queued batch and big-star pop has
	/// ended. The caller keeps calling it once per frame until then.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena()
	{
		bool MisijaUspesnoZavrsena = false;
		float deltaTime = Time.deltaTime;
		// The score drains at 4000 points per second. Example: a 0.016 s frame gives (int)64 = 64
		// points.
		int brojPrebacivanja = (int)( 4000f * deltaTime );
		
		// Clamped so the counter stops at zero. Example: 30 left and 64 computed moves only 30.
		if( brojPrebacivanja > brojPoenaKojiSePrikazujuUScore )
			brojPrebacivanja = brojPoenaKojiSePrikazujuUScore;
		
		brojPoenaKojiSePrikazujuUScore -= brojPrebacivanja;
		
		ukupanPrebaceniBrojPoena += brojPrebacivanja;
		
		if( brojPrebacivanja > 0 )
		{
			// The batch waits 1.5 s plus this frame's delta, because the loop below subtracts
			// deltaTime in this same frame; the net wait is the full flight time.
			vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
			brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPrebacivanja;
			uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
			indexZaCekanje++;
		}
		else
		{
			// Leftover time is converted only in mode 0 and only after the score counter is empty.
			if( currentPlayerTimedRelaxedMode == 0 )
			{
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + deltaTime;
				// 400 seconds of clock per real second. Example: a 0.016 s frame converts 6
				// seconds, worth 6 * BROJ_POENA_ZA_JEDNU_SEKUNDU points.
				int brojPrebacivanjaVreme = (int)( 400f * deltaTime );
				if( brojPrebacivanjaVreme > vremeKojeSePrikazujeUTime )
					brojPrebacivanjaVreme = vremeKojeSePrikazujeUTime;
				vremeKojeSePrikazujeUTime -= brojPrebacivanjaVreme;
				if( brojPrebacivanjaVreme > 0 )
				{
					brojPrebacivanja = brojPrebacivanjaVreme * BROJ_POENA_ZA_JEDNU_SEKUNDU;
					ukupanPrebaceniBrojPoena += brojPrebacivanja;
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPrebacivanja;
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					indexZaCekanje++;
				}
			}
		}
		
		// Every waiting batch counts down; when its delay drops below zero, its points are added
		// to the credited total and the slot is cleared.
		for( int pomRedniBrojZaVremeCekanja=0; pomRedniBrojZaVremeCekanja < MAX_BROJ_FREJMOVA_ZA_CEKANJE; pomRedniBrojZaVremeCekanja++ )
		{
			
			if( uTokuVremeZaCekanjeZaPrikazPoena[pomRedniBrojZaVremeCekanja] == true )
			{
				vremeCekanjaZaPrikazPoena[pomRedniBrojZaVremeCekanja] -= deltaTime;
				if( vremeCekanjaZaPrikazPoena[pomRedniBrojZaVremeCekanja] < 0f )
				{
					vremeCekanjaZaPrikazPoena[pomRedniBrojZaVremeCekanja] = 0f;
					uTokuVremeZaCekanjeZaPrikazPoena[pomRedniBrojZaVremeCekanja] = false;
					brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[pomRedniBrojZaVremeCekanja];
					brojPoenaKojiPrebacujemoUFrame[pomRedniBrojZaVremeCekanja] = 0;
				}
			}
		}
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= deltaTime;
		
		// While score remains, a new score star leaves every 0.1 s.
		if( brojPoenaKojiSePrikazujuUScore > 0 )
		{
			
			if( preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f )
			{
			
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
			
				indexPoslednjeIspusteneZvezdiceScore++;
				animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
				zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
				
				// The target is chosen by points sent so far: up to 5500 goes to the left star
				// (-170, -40), up to 8000 to the centre (0, 0), and above that to the right star
				// (170, -40). Example: 6000 sent aims at the centre.
				if( ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA )
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = -170f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
				}
				
				if( ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE )
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0f;
				}
				
				if( ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE )
				{
					krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 170f;
					krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
				}
			}
		}
		else
		{
			// Time stars leave every 0.1 s on the same threshold rule, but only while there is
			// time left to convert.
			if( currentPlayerTimedRelaxedMode == 0 )
			{
				if( vremeKojeSePrikazujeUTime > 0 )
				{
					if( preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f )
					{
			
						preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
						
						animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
						zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
						
						if( ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA )
						{
							krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = -170f;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
						}
						
						if( ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE )
						{
							krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0f;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0f;
						}
						
						if( ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE )
						{
							krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 170f;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
						}
						
						indexPoslednjeIspusteneZvezdiceTime++;
					}
				}
			}
		}
		
		// Moves each score star in flight; after 1.5 s it is hidden and its slot is freed.
		for( int redBrojAnimacijeZvezdice=0; redBrojAnimacijeZvezdice<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; redBrojAnimacijeZvezdice++ )
		{
			
			if( animacijaUTokuScoreLevelCompleted[redBrojAnimacijeZvezdice] == true )
			{
				timeOfAnimationZvezdicaIzScore[redBrojAnimacijeZvezdice] += deltaTime;
				
				if( timeOfAnimationZvezdicaIzScore[redBrojAnimacijeZvezdice] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME )
				{
					animacijaUTokuScoreLevelCompleted[redBrojAnimacijeZvezdice] = false;
					timeOfAnimationZvezdicaIzScore[redBrojAnimacijeZvezdice] = 0f;
					zvezdicaScore[redBrojAnimacijeZvezdice].SetActive(false);
				}
				else
				{
					// With u = t / 1.5, the bow is 500 * sin(3.14 * u). Example: at u = 0.5 it is
					// about 500.
					float amplitudaPutanjeZvezdice = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin( 3.14f * timeOfAnimationZvezdicaIzScore[redBrojAnimacijeZvezdice] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME );
					
					// x = start + (end - start - bow) * u, so the star bows to the negative side
					// and lands exactly on the target at u = 1, where the bow is near zero.
					// Example: at u = 0.5 the bow term adds about -250 to halfway along the line.
					trenutnaPozicijaZvezdiceIzScoreKoordinataX[redBrojAnimacijeZvezdice] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + ( -amplitudaPutanjeZvezdice + krajnjaPozicijaZvezdiceIzScoreKoordinataX[redBrojAnimacijeZvezdice] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X )*timeOfAnimationZvezdicaIzScore[redBrojAnimacijeZvezdice]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					// y moves in a straight line from 544 to the target y.
					trenutnaPozicijaZvezdiceIzScoreKoordinataY[redBrojAnimacijeZvezdice] = 544f + ( krajnjaPozicijaZvezdiceIzScoreKoordinataY[redBrojAnimacijeZvezdice] - 544f )*timeOfAnimationZvezdicaIzScore[redBrojAnimacijeZvezdice]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaScore[redBrojAnimacijeZvezdice].transform.localPosition = new Vector3( trenutnaPozicijaZvezdiceIzScoreKoordinataX[redBrojAnimacijeZvezdice], trenutnaPozicijaZvezdiceIzScoreKoordinataY[redBrojAnimacijeZvezdice], 0f );
					// Alpha falls linearly from 1 to 0.5 across the flight.
					alphaZvezdiceIzScore[redBrojAnimacijeZvezdice] = 1f - 0.5f * timeOfAnimationZvezdicaIzScore[redBrojAnimacijeZvezdice]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if( alphaZvezdiceIzScore[redBrojAnimacijeZvezdice] < 0f )
						alphaZvezdiceIzScore[redBrojAnimacijeZvezdice] = 0f;
					zvezdicaScore[redBrojAnimacijeZvezdice].GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdiceIzScore[redBrojAnimacijeZvezdice] );
				}
			}
		}
		
		// Time stars fly the same way from x 889, but the bow is added instead of subtracted, so
		// they curve to the opposite side.
		for( int redBrojAnimacijeZvezdiceIzTime=0; redBrojAnimacijeZvezdiceIzTime<70; redBrojAnimacijeZvezdiceIzTime++ )
		{
			
			if( animacijaUTokuTimeLevelCompleted[redBrojAnimacijeZvezdiceIzTime] == true )
			{
				timeOfAnimationZvezdicaIzTime[redBrojAnimacijeZvezdiceIzTime] += deltaTime;
				
				if( timeOfAnimationZvezdicaIzTime[redBrojAnimacijeZvezdiceIzTime] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME )
				{
					animacijaUTokuTimeLevelCompleted[redBrojAnimacijeZvezdiceIzTime] = false;
					timeOfAnimationZvezdicaIzTime[redBrojAnimacijeZvezdiceIzTime] = 0f;
					zvezdicaTime[redBrojAnimacijeZvezdiceIzTime].SetActive(false);
				}
				else
				{
					float amplitudaPutanjeZvezdice = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin( 3.14f * timeOfAnimationZvezdicaIzTime[redBrojAnimacijeZvezdiceIzTime] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME );
					
					trenutnaPozicijaZvezdiceIzTimeKoordinataX[redBrojAnimacijeZvezdiceIzTime] = 889f + ( amplitudaPutanjeZvezdice + krajnjaPozicijaZvezdiceIzTimeKoordinataX[redBrojAnimacijeZvezdiceIzTime] - 889f )*timeOfAnimationZvezdicaIzTime[redBrojAnimacijeZvezdiceIzTime]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					trenutnaPozicijaZvezdiceIzTimeKoordinataY[redBrojAnimacijeZvezdiceIzTime] = 544f + ( krajnjaPozicijaZvezdiceIzTimeKoordinataY[redBrojAnimacijeZvezdiceIzTime] - 544f )*timeOfAnimationZvezdicaIzTime[redBrojAnimacijeZvezdiceIzTime]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					zvezdicaTime[redBrojAnimacijeZvezdiceIzTime].transform.localPosition = new Vector3( trenutnaPozicijaZvezdiceIzTimeKoordinataX[redBrojAnimacijeZvezdiceIzTime], trenutnaPozicijaZvezdiceIzTimeKoordinataY[redBrojAnimacijeZvezdiceIzTime], 0f );
					alphaZvezdiceIzTime[redBrojAnimacijeZvezdiceIzTime] = 1f - 0.5f * timeOfAnimationZvezdicaIzTime[redBrojAnimacijeZvezdiceIzTime]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
					if( alphaZvezdiceIzTime[redBrojAnimacijeZvezdiceIzTime] < 0f )
						alphaZvezdiceIzTime[redBrojAnimacijeZvezdiceIzTime] = 0f;
					zvezdicaTime[redBrojAnimacijeZvezdiceIzTime].GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdiceIzTime[redBrojAnimacijeZvezdiceIzTime] );
				}
			}
		}
		
		// Star 1 pops once 5500 points have been credited; brojZvezdica becomes 1, and the pop
		// starts from scale 0 and alpha 0.5.
		if( postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku == false )
		{
			brojZvezdica = 1;
			zvezdica1Velika.SetActive(true);
			timeOfAnimationZvezdica1 = 0f;
			sizeZvezdice1 = 0f;
			alphaZvezdice1 = 0.5f;
			animiranjeZvezdice1UToku = true;
		}
		if( postavljenaZvezdica1 == false && animiranjeZvezdice1UToku == true )
		{
			timeOfAnimationZvezdica1 += deltaTime;
			
			// Over 0.5 s the scale grows to 1.1 and alpha to 1. Example: at t = 0.25 the scale is
			// 0.55 and alpha 0.75.
			if( timeOfAnimationZvezdica1 <= 0.5f )
			{
				sizeZvezdice1 = 1.1f*timeOfAnimationZvezdica1/0.5f;
				if( sizeZvezdice1 > 1.1f )
					sizeZvezdice1 = 1.1f;
				alphaZvezdice1 = 0.5f + 0.5f*timeOfAnimationZvezdica1/0.5f;
				if( alphaZvezdice1 > 1f )
					alphaZvezdice1 = 1f;
			}
			else
			{
				// Once past 0.5 s the star is fixed at full size. postavljena stays true, so it
				// never pops again until SetNaInicijalnoParametreVelikihZvezdica.
				postavljenaZvezdica1 = true;
				sizeZvezdice1 = 1.1f;
				alphaZvezdice1 = 1f;
				animiranjeZvezdice1UToku = false;
			}
			zvezdica1Velika.GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdice1 );
			zvezdica1Velika.transform.localScale = new Vector3( sizeZvezdice1, sizeZvezdice1, 1f );
		}
		
		// Star 2 pops at 8000 credited points and sets brojZvezdica to 2, the same way as star 1.
		if( postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false )
		{
			brojZvezdica = 2;
			zvezdica2Velika.SetActive(true);
			timeOfAnimationZvezdica2 = 0f;
			sizeZvezdice2 = 0f;
			alphaZvezdice2 = 0.5f;
			animiranjeZvezdice2UToku = true;
		}
		if( postavljenaZvezdica2 == false && animiranjeZvezdice2UToku == true )
		{
			timeOfAnimationZvezdica2 += deltaTime;
			
			if( timeOfAnimationZvezdica2 <= 0.5f )
			{
				sizeZvezdice2 = 1.1f*timeOfAnimationZvezdica2/0.5f;
				if( sizeZvezdice2 > 1.1f )
					sizeZvezdice2 = 1.1f;
				alphaZvezdice2 = 0.5f + 0.5f*timeOfAnimationZvezdica2/0.5f;
				if( alphaZvezdice2 > 1f )
					alphaZvezdice2 = 1f;
			}
			else
			{
				postavljenaZvezdica2 = true;
				sizeZvezdice2 = 1.1f;
				alphaZvezdice2 = 1f;
				animiranjeZvezdice2UToku = false;
			}
			zvezdica2Velika.GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdice2 );
			zvezdica2Velika.transform.localScale = new Vector3( sizeZvezdice2, sizeZvezdice2, 1f );
		}
		
		// Star 3 pops at 11000 credited points and sets brojZvezdica to 3.
		if( postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false )
		{
			brojZvezdica = 3;
			zvezdica3Velika.SetActive(true);
			timeOfAnimationZvezdica3 = 0f;
			alphaZvezdice3 = 0.5f;
			sizeZvezdice3 = 0f;
			animiranjeZvezdice3UToku = true;
		}
		if( postavljenaZvezdica3 == false && animiranjeZvezdice3UToku == true )
		{
			timeOfAnimationZvezdica3 += deltaTime;
			
			if( timeOfAnimationZvezdica3 <= 0.5f )
			{
				sizeZvezdice3 = 1.1f*timeOfAnimationZvezdica3/0.5f;
				if( sizeZvezdice3 > 1.1f )
					sizeZvezdice3 = 1.1f;
				alphaZvezdice3 = 0.5f + 0.5f*timeOfAnimationZvezdica3/0.5f;
				if( alphaZvezdice3 > 1f )
					alphaZvezdice3 = 1f;
			}
			else
			{
				postavljenaZvezdica3 = true;
				sizeZvezdice3 = 1.1f;
				alphaZvezdice3 = 1f;
				animiranjeZvezdice3UToku = false;
			}
			zvezdica3Velika.GetComponent<Renderer>().material.color = new Color( 1f, 1f, 1f, alphaZvezdice3 );
			zvezdica3Velika.transform.localScale = new Vector3( sizeZvezdice3, sizeZvezdice3, 1f );
		}
		
		// Ovde proveravam da li se animiraju zvezdice
		animiranjeUTokuIzScore = false;
		// Any score star still in flight keeps the tally from finishing.
		for( int redBroj=0; redBroj<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; redBroj++ )
		{
			if( animacijaUTokuScoreLevelCompleted[redBroj] == true )
				animiranjeUTokuIzScore = true;
		}
		
		animiranjeUTokuIzTime = false;
		// The same check for the 70 time stars.
		for( int redBroj=0; redBroj<70; redBroj++ )
		{
			if( animacijaUTokuTimeLevelCompleted[redBroj] == true )
				animiranjeUTokuIzTime = true;
		}
		
		// A batch still waiting for its delay also keeps the tally open, so the credited total and
		// the stars it earns are final before the tally returns true.
		cekamoPrikazPoena = false;
		for( int redBrojZaCekanja=0; redBrojZaCekanja<MAX_BROJ_FREJMOVA_ZA_CEKANJE; redBrojZaCekanja++ )
		{
			if( uTokuVremeZaCekanjeZaPrikazPoena[redBrojZaCekanja] == true )
				cekamoPrikazPoena = true;
		}
		
		// Ispisujem brojPoenaKojiSePrikazujuUScore
		textScore.text = Convert.ToString( brojPoenaKojiSePrikazujuUScore );
		
		// Ispisujem brojPoenaIgracaLevelCompleted
		textLevelCompleted.text = Convert.ToString( brojPoenaIgracaLevelCompleted );

		// Ispisujem vremeKojeSePrikazujeUTime
		int vremeMin = vremeKojeSePrikazujeUTime/60;
		int vremeSec = vremeKojeSePrikazujeUTime % 60;
		int vremeSec1 = vremeSec % 10;
		int vremeSec2 = vremeSec / 10;
		int vremeMin1 = vremeMin % 10;
		int vremeMin2 = vremeMin / 10;
		// Shown as mm:ss with two digits each. Example: 125 seconds gives "Time:   02:05".
		textTime.text = "Time:   " + Convert.ToString( vremeMin2 ) + Convert.ToString( vremeMin1 ) + ":" + Convert.ToString( vremeSec2 ) + Convert.ToString( vremeSec1 );
		
		if( animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false && animiranjeZvezdice1UToku == false &&
			animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false )
			{
			MisijaUspesnoZavrsena = true;
			// Only on completion are the credited points and star count copied into the player
			// fields that UpdateFileOAktivnomIgracu saves.
			currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
			currentPlayerOsvojenBrojZvezdica = brojZvezdica;
		}
		else
		{
			MisijaUspesnoZavrsena = false;
		}
		
		return MisijaUspesnoZavrsena;
	}
	
	/// <summary>
	/// Clears all big-star state so the next tally can pop the stars again.
	/// PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished does not do this, so call both
	/// before a tally.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica()
	{
		postavljenaZvezdica1 = false;
		postavljenaZvezdica2 = false;
		postavljenaZvezdica3 = false;
		animiranjeZvezdice1UToku = false;
		animiranjeZvezdice2UToku = false;
		animiranjeZvezdice3UToku = false;
		
		timeOfAnimationZvezdica1 = 0f;
		timeOfAnimationZvezdica2 = 0f;
		timeOfAnimationZvezdica3 = 0f;
		
		sizeZvezdice1 = 1f;
		sizeZvezdice2 = 1f;
		sizeZvezdice3 = 1f;
		
		alphaZvezdice1 = 1f;
		alphaZvezdice2 = 1f;
		alphaZvezdice3 = 1f;
	}

	/// <summary>
	/// Only the OK button is tested; false leaves its sprite for MouseNotOverWatchOut to restore.
	/// </summary>
	public bool MouseOverWatchOut( GameObject objKojiProveravamo )
	{
		bool mouseOverWatchOut = false;
		if( watchOutOK == objKojiProveravamo )
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverWatchOut = true;
		}
		return mouseOverWatchOut;
	}

	public void MouseNotOverWatchOut()
	{
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 for the OK button and 0 for anything else.
	/// </summary>
	public int PritisnutoDugmeWatchOut( GameObject objKojiProveravamo )
	{
		int pritisnutoDugme = 0;
		
		if( watchOutOK == objKojiProveravamo )
		{
			pritisnutoDugme = 1;
		}
		
		return pritisnutoDugme;
	}
	
	/// <summary>
	/// Resets only the fade timer; the arrow's bob timer is reset separately.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0f;
	}
	
	/// <summary>
	/// Resets the arrow bob phase; the next frame puts the arrow back near its base y.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0f;
	}
	
	/// <summary>
	/// Fades the panel, button and arrow over 0.25 s and moves the arrow in the same call.
	/// </summary>
	public bool LevelFadeInWatchOut( Color zavrsniColorNaslov, Color zavrsniKolorText )
	{
		bool ZavrsenoAnimiranjeFadeIn = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		
		timeOfAnimationStrelica += Time.deltaTime;

		float redFactor = timeOfAnimationWatchOut/0.25f;
		if( redFactor > 1f )
			redFactor = 1f;
		float alphaZaCeoLevel = redFactor;
		
		if( timeOfAnimationWatchOut > 0.25f )
		{
			ZavrsenoAnimiranjeFadeIn = true;
		}
		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		watchOutOK.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		
		trenutnaPozicijaXWatchOutStrelica = 889f;
		// The arrow bobs 20 units around its base y at 10 radians per second, a period of about
		// 0.63 s. Example: t = 0.157 gives sin(1.57), about 1, so y is base + 20.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f*Mathf.Sin(10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3( trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f );
		
		float redGeneric = zavrsniColorNaslov.r*redFactor;
		float GreenGeneric = zavrsniColorNaslov.g*redFactor;
		float blueGeneric = zavrsniColorNaslov.b*redFactor;
		float alphaGeneric = zavrsniColorNaslov.a*alphaZaCeoLevel;
		textUMeniju[0].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric ); // Naslov
		
		for( int i=1; i<10; i++ )
		{
			redGeneric = zavrsniKolorText.r*redFactor;
			GreenGeneric = zavrsniKolorText.g*redFactor;
			blueGeneric = zavrsniKolorText.b*redFactor;
			alphaGeneric = zavrsniKolorText.a*alphaZaCeoLevel;
			textUMeniju[i].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric );
		}
		
		return ZavrsenoAnimiranjeFadeIn;
	}
	
	/// <summary>
	/// Reverse 0.25 s ramp; the arrow keeps bobbing while it fades out.
	/// </summary>
	public bool LevelFadeOutWatchOut( Color zavrsniColorNaslov, Color zavrsniKolorText )
	{
		bool ZavrsenoAnimiranjeFadeOut = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		float redFactor = 1f - timeOfAnimationWatchOut/0.25f;
		if( redFactor < 0f )
			redFactor = 0f;
		float alphaZaCeoLevel = redFactor;
		
		if( timeOfAnimationWatchOut > 0.25f )
		{
			ZavrsenoAnimiranjeFadeOut = true;
		}
		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		watchOutOK.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		
		trenutnaPozicijaXWatchOutStrelica = 889f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f*Mathf.Sin(10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3( trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f );
		
		float redGeneric = zavrsniColorNaslov.r*redFactor;
		float GreenGeneric = zavrsniColorNaslov.g*redFactor;
		float blueGeneric = zavrsniColorNaslov.b*redFactor;
		float alphaGeneric = zavrsniColorNaslov.a*alphaZaCeoLevel;
		textUMeniju[0].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric ); // Naslov
		
		for( int i=1; i<10; i++ )
		{
			redGeneric = zavrsniKolorText.r*redFactor;
			GreenGeneric = zavrsniKolorText.g*redFactor;
			blueGeneric = zavrsniKolorText.b*redFactor;
			alphaGeneric = zavrsniKolorText.a*alphaZaCeoLevel;
			textUMeniju[i].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric );
		}
		
		return ZavrsenoAnimiranjeFadeOut;
	}
	
	/// <summary>
	/// Rows 0 to 3 sit at x 657 and y 240, 140, 60 and 0; rows 4 to 9 sit at the origin.
	/// </summary>
	public void AktivirajWatchOut( string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText )
	{
		watchOutPozadina.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutStrelica.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		
		for( int i=0; i<10; i++ )
		{
			textUMeniju[i].text = stringoviZaWatchOut[i];
			if( i == 0 )
				textUMeniju[i].fontSize = fontSizeNaslov;
			else
				textUMeniju[i].fontSize = fontSizeText;
		}
		
		textUMeniju[0].transform.localPosition = new Vector3( 657f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1f );
		textUMeniju[1].transform.localPosition = new Vector3( 657f, 140f, 1f );
		textUMeniju[2].transform.localPosition = new Vector3( 657f, 60f, 1f );
		textUMeniju[3].transform.localPosition = new Vector3( 657f, 0f, 1f );
		
		textUMeniju[4].transform.localPosition = new Vector3( 0f, 0f, 1f );
		textUMeniju[5].transform.localPosition = new Vector3( 0f, 0f, 1f );
		textUMeniju[6].transform.localPosition = new Vector3( 0f, 0f, 1f );
		textUMeniju[7].transform.localPosition = new Vector3( 0f, 0f, 1f );
		textUMeniju[8].transform.localPosition = new Vector3( 0f, 0f, 1f );
		textUMeniju[9].transform.localPosition = new Vector3( 0f, 0f, 1f );
	}

	/// <summary>
	/// Hides the panel, button, arrow and shared menu image.
	/// </summary>
	public void DeaktivirajWatchOut()
	{
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}
	
	/// <summary>
	/// Transparent black on the panel, button, arrow and all ten rows.
	/// </summary>
	public void ZatamniWatchOut()
	{
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( 0f, 0f, 0f, 0f );
		watchOutOK.GetComponent<Renderer>().material.color = new Color( 0f, 0f, 0f, 0f );
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( 0f, 0f, 0f, 0f );
		
		for( int i=0; i<10; i++ )
		{
			textUMeniju[i].color = new Color( 0f, 0f, 0f, 0f );
		}
	}
	
	/// <summary>
	/// Moves only the arrow; call it on frames between the fades so the arrow keeps moving while
	/// the panel stays still.
	/// </summary>
	public void AnimirajStrelicuWatchOut()
	{
		timeOfAnimationStrelica += Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica = 889f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f*Mathf.Sin( 10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3( trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f );
	}
	
	/// <summary>
	/// Only the OK button is tested; false leaves the sprite for MouseNotOverRelaxedMode to
	/// restore.
	/// </summary>
	public bool MouseOverRelaxedMode( GameObject objKojiProveravamo )
	{
		bool mouseOverRelaxedMode = false;
		if( relaxedModeOK == objKojiProveravamo )
		{
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverRelaxedMode = true;
		}
		return mouseOverRelaxedMode;
	}
	
	public void MouseNotOverRelaxedMode()
	{
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 for the OK button and 0 for anything else.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode( GameObject objKojiProveravamo )
	{
		int pritisnutoDugme = 0;
		
		if( relaxedModeOK == objKojiProveravamo )
		{
			pritisnutoDugme = 1;
		}
		
		return pritisnutoDugme;
	}
	
	/// <summary>
	/// Reset before each relaxed-mode fade.
	/// </summary>
	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		timeOfAnimationRelaxedMode = 0f;
	}
	
	/// <summary>
	/// Besides the panel and button, every active Image under slikaZaLevelTimedRelaxedMode is
	/// faded. They are fetched again every frame, so an Image added while the dialog is open is
	/// picked up.
	/// </summary>
	public bool LevelFadeInRelaxedMode( Color zavrsniColorNaslov, Color zavrsniKolorText )
	{
		bool ZavrsenoAnimiranjeFadeIn = false;
		
		timeOfAnimationRelaxedMode += Time.deltaTime;

		float redFactor = timeOfAnimationRelaxedMode/0.25f;
		if( redFactor > 1f )
			redFactor = 1f;
		float alphaZaCeoLevel = redFactor;
		
		if( timeOfAnimationRelaxedMode > 0.25f )
		{
			ZavrsenoAnimiranjeFadeIn = true;
		}
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach( Image i in images )
			i.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		
		float redGeneric = zavrsniColorNaslov.r*redFactor;
		float GreenGeneric = zavrsniColorNaslov.g*redFactor;
		float blueGeneric = zavrsniColorNaslov.b*redFactor;
		float alphaGeneric = zavrsniColorNaslov.a*alphaZaCeoLevel;
		textUMeniju[0].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric ); // Naslov
		
		for( int i=1; i<10; i++ )
		{
			redGeneric = zavrsniKolorText.r*redFactor;
			GreenGeneric = zavrsniKolorText.g*redFactor;
			blueGeneric = zavrsniKolorText.b*redFactor;
			alphaGeneric = zavrsniKolorText.a*alphaZaCeoLevel;
			textUMeniju[i].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric );
		}
		
		return ZavrsenoAnimiranjeFadeIn;
	}
	
	/// <summary>
	/// Reverse 0.25 s ramp on the same parts.
	/// </summary>
	public bool LevelFadeOutRelaxedMode( Color zavrsniColorNaslov, Color zavrsniKolorText )
	{
		bool ZavrsenoAnimiranjeFadeOut = false;
		
		timeOfAnimationRelaxedMode += Time.deltaTime;
		
		float redFactor = 1f - timeOfAnimationRelaxedMode/0.25f;
		if( redFactor < 0f )
			redFactor = 0f;
		float alphaZaCeoLevel = redFactor;
		
		if( timeOfAnimationRelaxedMode > 0.25f )
		{
			ZavrsenoAnimiranjeFadeOut = true;
		}
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach( Image i in images )
			i.color = new Color( redFactor, redFactor, redFactor, alphaZaCeoLevel );
		
		float redGeneric = zavrsniColorNaslov.r*redFactor;
		float GreenGeneric = zavrsniColorNaslov.g*redFactor;
		float blueGeneric = zavrsniColorNaslov.b*redFactor;
		float alphaGeneric = zavrsniColorNaslov.a*alphaZaCeoLevel;
		textUMeniju[0].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric ); // Naslov
		
		for( int i=1; i<10; i++ )
		{
			redGeneric = zavrsniKolorText.r*redFactor;
			GreenGeneric = zavrsniKolorText.g*redFactor;
			blueGeneric = zavrsniKolorText.b*redFactor;
			alphaGeneric = zavrsniKolorText.a*alphaZaCeoLevel;
			textUMeniju[i].color = new Color( redGeneric, GreenGeneric, blueGeneric, alphaGeneric );
		}
		
		return ZavrsenoAnimiranjeFadeOut;
	}

	//Za meni
	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
	{
		relaxedModePozadina.SetActive(true);
		relaxedModeOK.SetActive(true);
		slikaZaLevelTimedRelaxedMode.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		for (int i = 0; i < 10; ++i)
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

		textUMeniju[0].transform.localPosition = new Vector3(587f, 29f * 10f, 1f);
		textUMeniju[1].transform.localPosition = new Vector3(587f, 20f * 10f, 1f);
		textUMeniju[2].transform.localPosition = new Vector3(587f, 14f * 10f, 1f);
		textUMeniju[3].transform.localPosition = new Vector3(587f, 6f * 10f, 1f);
		textUMeniju[4].transform.localPosition = new Vector3(587f, 0f * 10f, 1f);
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, RELAXED_MODE_PETI_RED_KOORDINATA_Y, 1f);
		textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
	}

	/// <summary>
	/// Hides the relaxed-mode image too, along with the shared menu image.
	/// </summary>
	public void DeaktivirajRelaxedMode()
	{
		relaxedModePozadina.SetActive(false);
		relaxedModeOK.SetActive(false);
		slikaZaLevelTimedRelaxedMode.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	/// <summary>
	/// Darkens the child Images as well, so they fade in from transparent black like the rest.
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

		for (int i = 0; i < 10; ++i)
		{
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
		}
	}

	/// <summary>
	/// Changes the mode only after the script reports submitted; toggle on gives 1 and off gives 0.
	/// Mode 0 is the one in which the level-finished tally converts leftover time.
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

	//za skip
	public bool MouseOverSkip(GameObject objekatPodKursorom)
	{
		// Separate ifs keep exactly one button highlighted when the cursor is over either of them;
		// otherwise both stay as they were.
		bool mouseOverDugme = false;

		if (skipSkip == objekatPodKursorom)
		{
			skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[1].GetComponent<SpriteRenderer>().sprite;
			skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[0].GetComponent<SpriteRenderer>().sprite;
			mouseOverDugme = true;
		}
		if (skipResume == objekatPodKursorom)
		{
			skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[0].GetComponent<SpriteRenderer>().sprite;
			skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverDugme = true;
		}
		return mouseOverDugme;
	}
	/// <summary>
	/// Puts both skip-dialog buttons back to sprite 0.
	/// </summary>
	public void MouseNotOverSkip()
	{
		skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[0].GetComponent<SpriteRenderer>().sprite;
		skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[0].GetComponent<SpriteRenderer>().sprite;
	}
	/// <summary>
	/// Returns 0 when kliknutiObjekat is neither button, 1 for skip and 2 for resume.
	/// </summary>
	public int PritisnutoDugmeSkip(GameObject kliknutiObjekat)
	{
		int clickCounter = 0;
		if (skipSkip == kliknutiObjekat)
		{
			clickCounter = 1;
		}
		if (skipResume == kliknutiObjekat)
		{
			clickCounter = 2; //dugme resume
		}
		return clickCounter;
	}

	/// <summary>
	/// Reset before each skip fade.
	/// </summary>
	public void SetTimeOfAnimationSkipToZero()
	{
		timeOfAnimationSkip = 0f;
	}

	/// <summary>
	/// Panel, both buttons and all text share one factor, t / 0.25 capped at 1, in every channel.
	/// Example: t = 0.1 gives 0.4.
	/// </summary>
	public bool LevelFadeInSkip(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool isFadeDone = false;
		timeOfAnimationSkip += Time.deltaTime;
		float fadeInPercentage = timeOfAnimationSkip / 0.25f;
		if (fadeInPercentage > 1)
		{
			fadeInPercentage = 1;
		}
		float deltaColor = fadeInPercentage;
		if (timeOfAnimationSkip > 0.25f)
		{
			isFadeDone = true;
		}

		skipPozadina.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
		skipSkip.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
		skipResume.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);

		float deltaR = zavrsniColorNaslov.r * fadeInPercentage;
		float deltaG = zavrsniColorNaslov.g * fadeInPercentage;
		float deltaB = zavrsniColorNaslov.b * fadeInPercentage;
		float deltaA = zavrsniColorNaslov.a * fadeInPercentage;
		textUMeniju[0].color = new Color(deltaR, deltaG, deltaB, deltaA);
		for (int i = 1; i < 10; ++i)
		{
			deltaR = zavrsniKolorText.r * fadeInPercentage;
			deltaG = zavrsniKolorText.g * fadeInPercentage;
			deltaB = zavrsniKolorText.b * fadeInPercentage;
			deltaA = zavrsniKolorText.a * fadeInPercentage;
			textUMeniju[i].color = new Color(deltaR, deltaG, deltaB, deltaA);
		}

		return isFadeDone;
	}

	/// <summary>
	/// Reverse ramp, 1 - t / 0.25 floored at 0.
	/// </summary>
	public bool LevelFadeOutSkip(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool isFadeDone = false;
		timeOfAnimationSkip += Time.deltaTime;
		float fadeInPercentage = 1f - (timeOfAnimationSkip / 0.25f);
		if (fadeInPercentage < 0f)
		{
			fadeInPercentage = 0f;
		}
		float deltaColor = fadeInPercentage;
		if (timeOfAnimationSkip > 0.25f)
		{
			isFadeDone = true;
		}

		skipPozadina.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
		skipSkip.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
		skipResume.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);

		float deltaR = zavrsniColorNaslov.r * fadeInPercentage;
		float deltaG = zavrsniColorNaslov.g * fadeInPercentage;
		float deltaB = zavrsniColorNaslov.b * fadeInPercentage;
		float deltaA = zavrsniColorNaslov.a * fadeInPercentage;
		textUMeniju[0].color = new Color(deltaR, deltaG, deltaB, deltaA);
		for (int i = 1; i < 10; ++i)
		{
			deltaR = zavrsniKolorText.r * fadeInPercentage;
			deltaG = zavrsniKolorText.g * fadeInPercentage;
			deltaB = zavrsniKolorText.b * fadeInPercentage;
			deltaA = zavrsniKolorText.a * fadeInPercentage;
			textUMeniju[i].color = new Color(deltaR, deltaG, deltaB, deltaA);
		}

		return isFadeDone;
	}
	/// <summary>
	/// The strings array must hold ten entries. Rows 0 to 3 sit at y 220, 130, 70 and 10; rows 4 to
	/// 9 at the origin.
	/// </summary>
	public void AktivirajSkip(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{
		skipPozadina.SetActive(true);
		skipSkip.SetActive(true);
		skipResume.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		for (int i = 0; i < 10; ++i)
		{
			textUMeniju[i].text = stringoviZaTimesUp[i];
			if (i == 0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		textUMeniju[0].transform.localPosition = new Vector3(0f, SKIP_MENI_NASLOV_KOORDINATA_Y, 1f);
		textUMeniju[1].transform.localPosition = new Vector3(0f, 13f * 10f, 1f);
		textUMeniju[2].transform.localPosition = new Vector3(0f, SKIP_MENI_DRUGI_RED_KOORDINATA_Y, 1f);
		textUMeniju[3].transform.localPosition = new Vector3(0f, 1f * 10f, 1f);
		textUMeniju[4].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
		textUMeniju[5].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
		textUMeniju[6].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
		textUMeniju[7].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
	}

	/// <summary>
	/// Hides both skip-dialog buttons, the panel and the shared menu image.
	/// </summary>
	public void DeaktivirajSkip()
	{
		skipPozadina.SetActive(false);
		skipSkip.SetActive(false);
		skipResume.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	/// <summary>
	/// Transparent black on every part of the skip dialog.
	/// </summary>
	public void ZatamniSkip()
	{
		skipPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		skipSkip.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		skipResume.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		for (int i = 0; i < 10; ++i)
		{
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
		}
	}

	//za upis u file za ukljuci relaxed mod
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
	{
		// Also sets activePlayerIndex, so later save writes target this player's file.
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		string recStariZaIspis = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
		string recZaIspis = string.Empty;

		// Copies characters 0 to 36, writes the mode digit at 37, then copies the rest. Example:
		// mode 1 turns "...0..." at offset 37 into "...1...". The file must hold at least 37
		// characters.
		for (int i=0; i<37; ++i)
		{
			recZaIspis += recStariZaIspis[i];
		}
		if (currentPlayerTimedRelaxedMode == 0)
		{
			recZaIspis += '0';
		}
		else
		{
			recZaIspis += '1';
		}
		for (int i=38; i<recStariZaIspis.Length; ++i)
		{
			recZaIspis += recStariZaIspis[i];
		}

		File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", recZaIspis);
	}

	//za objasnjenje prvi nivo
	public bool ObjasnjenoUputstvoZaPrviNivo(int index)
	{
		bool objasnjenoUputstvoZaPrviNivo = false;
		
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		// Also sets activePlayerIndex as a side effect, like the other file helpers; the file must
		// hold at least five characters.
		string recIzFajla = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
		// Index 4 holds this game's first-level tutorial flag (MiniGame03's is at 6). Only '0'
		// means "not yet shown"; any other character counts as shown.
		if (recIzFajla[4] == '0')
		{
			objasnjenoUputstvoZaPrviNivo = false;
		}
		else
		{
			objasnjenoUputstvoZaPrviNivo = true;
		}

		return objasnjenoUputstvoZaPrviNivo;
	}

	/// <summary>
	/// Only the OK button is tested; false leaves the sprite for MouseNotOverObjasnjenjePrviNivo to
	/// restore.
	/// </summary>
	public bool MouseOverObjasnjenjePrviNivo(GameObject objekatPodKursorom)
	{
		bool mouseOverDugme = false;

		if (objasnjenjePrviNivoOK == objekatPodKursorom)
		{
			objasnjenjePrviNivoOK.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverDugme = true;
		}
		return mouseOverDugme;
	}
	public void MouseNotOverObjasnjenjePrviNivo()
	{
		objasnjenjePrviNivoOK.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	/// <summary>
	/// Returns 1 for the OK button and 0 for anything else.
	/// </summary>
	public int PritisnutoDugmeObjasnjenjePrviNivo(GameObject kliknutiObjekat)
	{
		int clickCounter = 0;
		if (objasnjenjePrviNivoOK == kliknutiObjekat)
		{
			clickCounter = 1; //dugme ok
		}
		return clickCounter;
	}

	/// <summary>
	/// Reset before each tutorial fade.
	/// </summary>
	public void SetTimeOfAnimationObjasnjenjePrviNivoToZero()
	{
		timeOfAnimationObjasnjenjePrviNivo = 0f;
	}

	/// <summary>
	/// Fades the panel, picture and OK button with one factor, t / 0.25 capped at 1, in every
	/// channel and in text alpha.
	/// </summary>
	public bool LevelFadeInObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool isFadeDone = false;
		timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;
		float fadeInPercentage = timeOfAnimationObjasnjenjePrviNivo / 0.25f;
		if (fadeInPercentage > 1)
		{
			fadeInPercentage = 1;
		}
		float deltaColor = fadeInPercentage;
		if (timeOfAnimationObjasnjenjePrviNivo > 0.25f)
		{
			isFadeDone = true;
		}

		objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
		objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
		objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);

		float deltaR = zavrsniColorNaslov.r * fadeInPercentage;
		float deltaG = zavrsniColorNaslov.g * fadeInPercentage;
		float deltaB = zavrsniColorNaslov.b * fadeInPercentage;
		float deltaA = zavrsniColorNaslov.a * deltaColor;
		textUMeniju[0].color = new Color(deltaR, deltaG, deltaB, deltaA);
		for (int i = 1; i < 10; ++i)
		{
			deltaR = zavrsniKolorText.r * fadeInPercentage;
			deltaG = zavrsniKolorText.g * fadeInPercentage;
			deltaB = zavrsniKolorText.b * fadeInPercentage;
			deltaA = zavrsniKolorText.a * deltaColor;
			textUMeniju[i].color = new Color(deltaR, deltaG, deltaB, deltaA);
		}

		return isFadeDone;
	}

	/// <summary>
	/// Reverse ramp on the same three sprites and all ten rows.
	/// </summary>
	public bool LevelFadeOutObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool isFadeDone = false;
		timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;
		float fadeInPercentage = 1f - (timeOfAnimationObjasnjenjePrviNivo / 0.25f);
		if (fadeInPercentage < 0f)
		{
			fadeInPercentage = 0f;
		}
		float deltaColor = fadeInPercentage;
		if (timeOfAnimationObjasnjenjePrviNivo > 0.25f)
		{
			isFadeDone = true;
		}

		objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
		objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);
		objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(fadeInPercentage, fadeInPercentage, fadeInPercentage, deltaColor);

		float deltaR = zavrsniColorNaslov.r * fadeInPercentage;
		float deltaG = zavrsniColorNaslov.g * fadeInPercentage;
		float deltaB = zavrsniColorNaslov.b * fadeInPercentage;
		float deltaA = zavrsniColorNaslov.a * deltaColor;
		textUMeniju[0].color = new Color(deltaR, deltaG, deltaB, deltaA);
		for (int i = 1; i < 10; ++i)
		{
			deltaR = zavrsniKolorText.r * fadeInPercentage;
			deltaG = zavrsniKolorText.g * fadeInPercentage;
			deltaB = zavrsniKolorText.b * fadeInPercentage;
			deltaA = zavrsniKolorText.a * deltaColor;
			textUMeniju[i].color = new Color(deltaR, deltaG, deltaB, deltaA);
		}

		return isFadeDone;
	}

	/// <summary>
	/// Shows the picture along with the panel and button and loads ten strings, with rows 0 to 2 at
	/// y 290, 50 and -10.
	/// </summary>
	public void AktivirajObjasnjenjePrviNivo(string[] stringoviZaObjasnjenjePrviNivo, int fontSizeNaslov, int fontSizeText)
	{
		objasnjenjePrviNivoPozadina.SetActive(true);
		objasnjenjePrviNivoSlicica.SetActive(true);
		objasnjenjePrviNivoOK.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		for (int i = 0; i < 10; ++i)
		{
			textUMeniju[i].text = stringoviZaObjasnjenjePrviNivo[i];
			if (i == 0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		textUMeniju[0].transform.localPosition = new Vector3(0f, 29f * 10f, 1f);
		textUMeniju[1].transform.localPosition = new Vector3(0f, 5f * 10f, 1f);
		textUMeniju[2].transform.localPosition = new Vector3(0f, -1f * 10f, 1f);
		// Rows 3 and 4 take their y from constants; row 5, this game's last line, follows 60 below.
		// Rows 6..9 sit at the origin.
		textUMeniju[3].transform.localPosition = new Vector3(0f, OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_Y, 1f);
		textUMeniju[4].transform.localPosition = new Vector3(0f, OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_Y, 1f);
		textUMeniju[5].transform.localPosition = new Vector3(0f, -21f * 10f, 1f);
		textUMeniju[6].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
		textUMeniju[7].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3(0f, 0f * 10f, 1f);
	}
	/// <summary>
	/// Hides the panel, picture, button and shared menu image.
	/// </summary>
	public void DeaktivirajObjasnjenjePrviNivo()
	{
		objasnjenjePrviNivoPozadina.SetActive(false);
		objasnjenjePrviNivoSlicica.SetActive(false);
		objasnjenjePrviNivoOK.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}
	/// <summary>
	/// Transparent black on every tutorial part before the fade-in.
	/// </summary>
	public void ZatamniObjasnjenjePrviNivo()
	{
		objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		for (int i = 0; i < 10; ++i)
		{
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
		}
	}

	public void PostaviUFajluDaJeObjasnjenPrviNivo(int index)
	{
		// Sets activePlayerIndex too; the file must hold at least five characters or indexing
		// throws.
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		string recStariZaIspis = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
		string recZaIspis = string.Empty;

		// Characters 0..3 are copied, index 4 is forced to '1' and the rest is copied from index 5
		// on, so only this game's first-level flag changes.
		recZaIspis += recStariZaIspis[0];
		recZaIspis += recStariZaIspis[1];
		recZaIspis += recStariZaIspis[2];
		recZaIspis += recStariZaIspis[3];
		recZaIspis += '1';
		for (int i = 5; i < recStariZaIspis.Length; ++i)
		{
			recZaIspis += recStariZaIspis[i];
		}

		File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", recZaIspis);
	}
}
