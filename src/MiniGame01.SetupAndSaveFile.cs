using UnityEngine;
using System;
using UnityEngine.UI;

public partial class MiniGame01 : MonoBehaviour
{
	// Names, types, access and values follow MiniGame03 where it declares the same name, and the
	// LevelNN scripts otherwise. The board names (tipElemenata, element, veza1, veza2, the
	// positions, putJeNadjen and the solved-level stars) are this game's own.

	//POZICIONIRANJE TEXTA NA CANVAS-U
	public GameObject slikaZaOstaleTextoveULevelu;

	//OBJEKTI ZA TEXT SCORE I TIME
	public Text textScore;
	public Text textTime;

	//POMERAJ TEXTA LEVEL COMPLETED
	public GameObject slikaZaTextLevelCompleted;

	//TEXT LEVEL COMPLETED
	public Text textLevelCompleted;

	//BROJ LEVELA I PARAMETRI LEVELA
	// 2 is this game's first level, as 6 is MiniGame03's.
	public int brojLevela = 2;
	private int activePlayerIndex = -1;
	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;

	//POENI KOJE IMA IGRAC
	int currentPlayerBrojPoena;

	//PRIVREMENO SE CUVA STANJE IGRACA SA KOLIKO TAJMERA JE ZAVRSIO TRENUTNI LEVEL
	public int currentPlayerPreostaloVreme;
	float currentPlayerFloatPreostaloVreme;
	public int currentPlayerTimedRelaxedMode;

	//PRIVREMENO SE CUVA KOLIKO ZVEZDICA JE IGRAC OSVOJIO U TRENUTNOM NIVOU
	int currentPlayerOsvojenBrojZvezdica;
	int brojZvezdica;

	private float timeOfAnimationFadeIn;

	//ELEMENTI PUTA
	// 56 cells: 0 to 2 lead in on the left of row 0, 3 to 52 are the 5 by 10 board, and 53 to 55
	// lead out on the right of row 4 (PreracunajPozicijeElemenata).
	private const int BROJ_ELEMENATA = 56;
	// Neighbouring cells are 140 apart, both across and down.
	private const int OFFSET_ELEMENATA = 140;

	// The level tables in MiniGame01.Pieces.cs use these four as the cell indexes 15, 30, 47 and 50.
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;
	const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;
	private const int OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO = 47;
	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;

	// One solved-level star per cell, as prikazPoena has one per cell.
	private const int BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA = BROJ_ELEMENATA;

	// tipElemenata: 1 straight, 2 corner, 3 stone. element: the code of the piece, 0 to 5 or 9
	// for a stone. veza1, veza2: the two sides the code links (PostaviVeze).
	private int[] tipElemenata = new int[BROJ_ELEMENATA];
	private int[] element = new int[BROJ_ELEMENATA];
	private int[] veza1 = new int[BROJ_ELEMENATA];
	private int[] veza2 = new int[BROJ_ELEMENATA];
	private float[] pozicijaXElementa = new float[BROJ_ELEMENATA];
	private float[] pozicijaYElementa = new float[BROJ_ELEMENATA];

	// Set by PrikaziElemente when the run from the entrance reaches the exit; LevelCompleted
	// returns it.
	private bool putJeNadjen;

	//SCORE
	bool animiranjeScore;
	float timeOfAnimationScore;
	public GameObject mustraPrikazPoena;

	//LEAVE CURRENT LEVEL
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135;
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135;

	//TIMES UP
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 180;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = -20;

	//LEVEL FINISHED
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;

	//WATCH OUT
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
	public bool watchOutJeAktiviran;

	//RELAXED MODE
	private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487;
	private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120;

	//SKIP
	private const float SKIP_SKIP_KOORDINATA_Y = -100;
	private const float SKIP_RESUME_KOORDINATA_Y = -220;

	//POZICIJE ZVEZDICA U LEVEL COMPLETED
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -889;

	//OBJEKTI SAMI
	public GameObject mustraPozadina;
	// One sprite per piece code: [0] to [5] the straights and corners, [9] the stone.
	public GameObject[] mustraMiniGameElementi;
	public GameObject[] mustraBackToMainMenu;
	public GameObject mustraScore;
	public GameObject mustraTime;
	public GameObject[] mustraSkip;
	public GameObject mustraLeaveCurrentLevelPozadina;
	public GameObject[] mustraLeaveCurrentLevelYes;
	public GameObject[] mustraLeaveCurrentLevelNo;
	public GameObject mustraTimesUpPozadina;
	public GameObject[] mustraTimesUpTryAgain;
	public GameObject mustraLevelFinishedPozadina;
	public GameObject[] mustraLevelFinishedContinue;
	public GameObject mustraWatchOutPozadina;
	public GameObject[] mustraWatchOutOK;
	public GameObject mustraWatchOutStrelica;
	public GameObject mustraRelaxedModePozadina;
	public GameObject[] mustraRelaxedModeOK;
	public GameObject mustraSkipPozadina;
	public GameObject[] mustraSkipSkip;
	public GameObject[] mustraSkipResume;
	public GameObject mustraZvezdicaVelika;
	public GameObject mustraZvezdicaVelikaGhost;
	public GameObject mustraZvezdicaResenNivo;

	//ZVEZDICA KOJA SE CASTIJE
	public GameObject mustraZvezdicaScore;
	public GameObject mustraZvezdicaTime;

	//INSTANCE OBJEKATA SAMIH
	GameObject pozadina;
	GameObject backToMainMenu;
	GameObject score;
	GameObject time;
	GameObject skip;
	GameObject leaveCurrentLevelPozadina;
	GameObject leaveCurrentLevelYes;
	GameObject leaveCurrentLevelNo;
	GameObject timesUpPozadina;
	GameObject timesUpTryAgain;
	GameObject levelFinishedPozadina;
	GameObject levelFinishedContinue;
	GameObject watchOutPozadina;
	GameObject watchOutOK;
	GameObject watchOutStrelica;
	GameObject relaxedModePozadina;
	GameObject relaxedModeOK;
	GameObject skipPozadina;
	GameObject skipSkip;
	GameObject skipResume;

	private GameObject[] miniGameElementi = new GameObject[BROJ_ELEMENATA];
	private GameObject[] prikazPoena = new GameObject[BROJ_ELEMENATA];
	private GameObject[] zvezdicaResenNivo = new GameObject[BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA];
	private GameObject[] zvezdicaScore = new GameObject[30];
	private GameObject[] zvezdicaTime = new GameObject[70];

	//LEVEL TIMED RELAXED MODE
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;

	//ZVEZDICE U LEVEL COMPLETED
	GameObject zvezdica1Velika;
	GameObject zvezdica2Velika;
	GameObject zvezdica3Velika;
	GameObject zvezdica1VelikaGhost;
	GameObject zvezdica2VelikaGhost;
	GameObject zvezdica3VelikaGhost;

	//OBJASNJENJE PRVI NIVO
	private const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_Y = 170;
	private const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y = -270;
	public GameObject mustraObjasnjenjePrviNivoPozadina;
	public GameObject mustraObjasnjenjePrviNivoSlicica;
	public GameObject[] mustraObjasnjenjePrviNivoOK;
	GameObject objasnjenjePrviNivoPozadina;
	GameObject objasnjenjePrviNivoSlicica;
	GameObject objasnjenjePrviNivoOK;


	/*ovu funkciju poziva GameManager jednom, na pocetku*/
	public void InitLevel()
	{
		PreracunajPozicijeElemenata();
		GamePlayUcitaj();
	}

	/*funkcija koja odredjuje ciji se fajl cita*/
	public void ProslediIndexAktivnogIgraca(int ind)
	{
		// Index 0 maps to Player1.text.
		this.activePlayerIndex = ind;
	}

	/*uzimam iz fajla samo timed/relaxed mod*/
	public void UzmiPodatkeOTimedRelaxedMode(int index)
	{
		string docpath = Application.persistentDataPath;
		string sadrzajFajla = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

		currentPlayerTimedRelaxedMode = (int)(sadrzajFajla[37]) - 48;

		if (currentPlayerTimedRelaxedMode == 0)
		{
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}
	}

	/*uzimam iz fajla poene, preostalo vreme, mod i zvezdice za brojLevela*/
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
	{
		string docpath = Application.persistentDataPath;
		string sadrzajFajla = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

		currentPlayerBrojPoena = 1000000 * ((int)(sadrzajFajla[26]) - 48) +
								100000 * ((int)(sadrzajFajla[27]) - 48) +
								10000 * ((int)(sadrzajFajla[28]) - 48) +
								1000 * ((int)(sadrzajFajla[29]) - 48) +
								100 * ((int)(sadrzajFajla[30]) - 48) +
								10 * ((int)(sadrzajFajla[31]) - 48) +
								1 * ((int)(sadrzajFajla[32]) - 48);

		// The time is written as mmss: "1234" is 12:34, 754 seconds.
		currentPlayerPreostaloVreme = 600 * ((int)(sadrzajFajla[33]) - 48) +
									60 * ((int)(sadrzajFajla[34]) - 48) +
									10 * ((int)(sadrzajFajla[35]) - 48) +
									1 * ((int)(sadrzajFajla[36]) - 48);
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

		currentPlayerTimedRelaxedMode = (int)(sadrzajFajla[37]) - 48;

		if (currentPlayerTimedRelaxedMode == 0)
		{
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}

		// The pieces: 56 records of two digits from 3000, the code (element), then the kind.
		for (int i = 0; i < BROJ_ELEMENATA; i++)
		{
			element[i] = (int)(sadrzajFajla[3000 + 2 * i]) - 48;
			tipElemenata[i] = (int)(sadrzajFajla[3000 + 2 * i + 1]) - 48;
		}

		// The star digit of level b is at 300 + b - 1.
		currentPlayerOsvojenBrojZvezdica = (int)(sadrzajFajla[300 + brojLevela - 1]) - 48;
	}

	/*funkcija koja iscrtava elemente prema njihovom kodu i boji u zeleno put koji je spojen sa ulazom*/
	public void PrikaziElemente()
	{
		// Sides: 1 left, 2 top, 3 right, 4 bottom. Code 0 (1,3) is the straight lying across, the
		// way the lead-in cells 0 to 2 and the lead-out cells 53 to 55 lie, and each turn adds one
		// to both sides, a quarter turn clockwise.
		for (int i = 0; i < BROJ_ELEMENATA; i++)
		{
			miniGameElementi[i].GetComponent<SpriteRenderer>().sprite = mustraMiniGameElementi[element[i]].GetComponent<SpriteRenderer>().sprite;
			miniGameElementi[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1);
		}

		// The run starts in the entrance, cell 2, entered from cell 1 on its left, and leaves each
		// cell by its other side. It goes on while the next cell links back on the facing side.
		putJeNadjen = false;
		int trenutniElement = 2;
		int ulaznaStrana = 1;
		for (int korak = 0; korak < BROJ_ELEMENATA; korak++)
		{
			int izlaznaStrana = veza1[trenutniElement];
			if (izlaznaStrana == ulaznaStrana)
			{
				izlaznaStrana = veza2[trenutniElement];
			}

			float x = pozicijaXElementa[trenutniElement];
			float y = pozicijaYElementa[trenutniElement];
			if (izlaznaStrana == 1) { x = x - OFFSET_ELEMENATA; }
			if (izlaznaStrana == 2) { y = y + OFFSET_ELEMENATA; }
			if (izlaznaStrana == 3) { x = x + OFFSET_ELEMENATA; }
			if (izlaznaStrana == 4) { y = y - OFFSET_ELEMENATA; }

			int sledeciElement = -1;
			for (int j = 0; j < BROJ_ELEMENATA; j++)
			{
				if (pozicijaXElementa[j] == x && pozicijaYElementa[j] == y)
				{
					sledeciElement = j;
				}
			}
			if (sledeciElement == -1)
			{
				break;
			}

			// The facing side is the opposite one: 1 and 3, 2 and 4.
			ulaznaStrana = (izlaznaStrana + 1) % 4 + 1;
			if (veza1[sledeciElement] != ulaznaStrana && veza2[sledeciElement] != ulaznaStrana)
			{
				break;
			}

			// The exit: the path joins the two ends.
			if (sledeciElement == 53)
			{
				putJeNadjen = true;
				break;
			}

			miniGameElementi[sledeciElement].GetComponent<Renderer>().material.color = new Color(0, 1, 0, 1);
			trenutniElement = sledeciElement;
		}
	}
}
