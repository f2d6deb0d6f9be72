using UnityEngine;
using UnityEngine.UI;
using System.IO;


public partial class Level09 : MonoBehaviour {

	// Provera da li u prostoriji postoji neki HINT, tj. da li postoji neki predmet koji igrac trazi, a koji jos nije nadjen...
	public bool DaLiPostojiHintUProstoriji () {
		bool daLiImaHinta = false;				// defaultno, false!;
		int  brojacZaHinte = 0;

		// An item counts only while it is both sought (1) and not yet found (0); other flag values
		// are ignored.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				brojacZaHinte++;
			}
		}

		// ovde cu samo odlucivati da li je brojackZaHinte jednak nuli ili nekom drugom broju, 
		// sto je svrha ove funkcije u ovom kontekstu...
		if (brojacZaHinte > 0) {daLiImaHinta = true;}

		return daLiImaHinta;
	}

	// Postavljam pocetne vrednosti za hint... ulozi svega je u jednom uslovu, a to je
	// da li postoji neki hint u prostoriji
	public void PostaviPocenteVrednostiZaHint () {
		// Prvo proveravam da li postoji hint za neki predmet koji igrac trazi, a koji jos nije nadjen...
		if (DaLiPostojiHintUProstoriji()) {
			// ovaj segment koda se izvrsi samo ako ovaj igrac trazi neki predmet koji jos nije nadjen.....
			// pacam pocetne promenljive...
			int i;
			// Both branches set true, so all eight stars start in phase 1; each one waits
			// i*KASNJENJE_ZVEZDICE before moving.
			for (i=0; i<8; i++) {
				if (i == 0) {
					animacija1HintUToku[i] = true;															// animacija 1 je active...
				} else {
					animacija1HintUToku[i] = true;
				}
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}
	        
			// levi donji ugao (nixel)
			// pocetna X pozicija je fiksna...
			pocetnaPozicijaXHint = - 927.0f;
			// pocetna Y pozicija je fiksna...
			pocetnaPozicijaYHint = - 512.0f;
	        
			// Svi predmeti koji se traze, a jos nisu nadjeni,
			// nalaze se u ovom nizu...
			int[] ListaPredmetaKojiSeTraze = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

			// The counter and the index always grow together, so either one could serve as the
			// list length.
			int indexZaListuPredmetaKojiSeTraze = 0;
			int ukupanBrojPredmetaNaDiplayu = 0;

			for (i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
					ListaPredmetaKojiSeTraze[indexZaListuPredmetaKojiSeTraze] = i;
					indexZaListuPredmetaKojiSeTraze++;
					ukupanBrojPredmetaNaDiplayu++;
				}
			}

			// biram random bilo koji od tih predmeta:
			int randomIndexPredmetaNaDiplayu = Random.Range(0,ukupanBrojPredmetaNaDiplayu);

			// krajnjaPozicijaX je u ovom slucaju pozicija predmeta, tim nam ovo govori koji je smer animacije
			krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[ListaPredmetaKojiSeTraze[randomIndexPredmetaNaDiplayu]];
			// analogno kao za X
			krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[ListaPredmetaKojiSeTraze[randomIndexPredmetaNaDiplayu]];
	        
			// cuvamo redni broj predmeta radi priblizavanja samog hint-a...
			redniBrojPredmetaNaKojiPokazujeHint = ListaPredmetaKojiSeTraze[randomIndexPredmetaNaDiplayu];

			// postavljam na pocetne pozicije zvezdice za hint...
			for (i=0; i<8; i++) {
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;		
			}

			// time of animation for effect 1, 2, 3...
			for (i=0; i<8; i++) {
				timeOfAnimationHint1[i] = 0.0f;
				timeOfAnimationHint2[i] = 0.0f;
				timeOfAnimationHint3[i] = 0.0f;
			}

			// vreme otkad se hint izvrsava, od pocetka do kraja...
			timeOfAnimationHintTotal = 0.0f;
	        
			trenutnoVremePunjenjaHint = 0.0f;
	        
			// aktiviram zvezdice i podesavam redosled njihovog iscrtavanja...
			zvezdicaZaHint[0].SetActive(true);
			for (i=0; i<8; i++) {
				zvezdicaZaHint[i].SetActive(true);
				// Earlier stars get a higher sortingOrder and draw on top of the trailing ones.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
			}
		} else {
			// Ovde se izvrsava ovaj segment koda samo ukoliko ne postoji nijedan predmet,
			// koji igrac trazi, a koji jos nije nadjen...
			// u ovom slucaju, HINT jednostavno nece biti aktivan...
			
			// ovo inicijalno podesavanje...
			// pacam pocetne promenljive...
			int i;
			for (i=0; i<8; i++) {
				if (i == 0) {
					animacija1HintUToku[i] = false;
				} else {
					animacija1HintUToku[i] = false;
				}
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}
			
			// time of animation for effect 1, 2, 3...
			for (i=0; i<8; i++) {
				timeOfAnimationHint1[i] = 0.0f;
				timeOfAnimationHint2[i] = 0.0f;
				timeOfAnimationHint3[i] = 0.0f;
			}
			
			// vreme otkad se hint izvrsava, od pocetka do kraja...
			timeOfAnimationHintTotal = 0.0f;
		}
	}


	// Nasilno prekidam hint, vracam zvezdice na pocetnu poziciju i skrivam ih...
	public void NasilnoOkoncajHint () {
		hintUToku = false;
		// -100 marks no target; AnimirajHint indexes with this value, so it must not run while
		// hintUToku is false.
		redniBrojPredmetaNaKojiPokazujeHint = -100;

		int i;
		for (i=0; i<8; i++) {
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}

		// levi donji ugao...
		pocetnaPozicijaXHint = - 927.0f;
		pocetnaPozicijaYHint = - 512.0f;

		// vracam zvezdice na pocetne pozicije i sakrivam ih...
		for (i=0; i<8; i++) {
			trenutnaPozicijaXZvezdiceZaHint[i] = - 927.0f;
			trenutnaPozicijaYZvezdiceZaHint[i] = - 512.0f;
			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);
		}

		// time of animation for effect 1, 2, 3...
		for (i=0; i<8; i++) {
			timeOfAnimationHint1[i] = 0.0f;
			timeOfAnimationHint2[i] = 0.0f;
			timeOfAnimationHint3[i] = 0.0f;
		}

		// vreme otkad se hint izvrsava, od pocetka do kraja...
		timeOfAnimationHintTotal = 0.0f;
	}
	
	
	// Animacija za hint je sastavljena iz 3 efekta:
	// animacija 1 je kretanje zvezdica od levog donjeg ugla prema odredjenom predmetu, koji igrac trazi...
	// animacija 2 je rotiranje zvezdica oko tog dotticnog predmeta...
	// animacija 3 je fade out, ka kraju animacije...
	
	// Funkcija koja animira hint...
	public void AnimirajHint () {
		// ovde se vodi animacija, ona je podeljena u 3 animacije upr1, upr2 i upr3...
		if (hintUToku) {
			///////////////////////////////////////////////////////////////////////////
			// Generalno praceni tok animacije...
			timeOfAnimationHintTotal += Time.deltaTime;
			///////////////////////////////////////////////////////////////////////////

			///////////////////////////////////////////////////////////////////////////
			// uvedene promenljive...
			krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint]; 
			// uvedene promenljive...
			///////////////////////////////////////////////////////////////////////////

			
			///////////////////////////////////////////////////////////////////////////
			// animacija 1...
			for (int i=0; i<8; i++) {
				if (animacija1HintUToku[i]) {
					// Each star starts i*KASNJENJE_ZVEZDICE seconds later; before that it neither
					// moves nor shows.
					if (timeOfAnimationHint1[i] >= i*KASNJENJE_ZVEZDICE) {
						// Postavljam poziciju zvezdice X...
						trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint)*((timeOfAnimationHint1[i] - i*KASNJENJE_ZVEZDICE)/2.0f) + 
							vrednostZumiranja*50.0f*Mathf.Sin(18.849552f*(timeOfAnimationHint1[i] - i*KASNJENJE_ZVEZDICE)/2.0f);

						// Postavljam poziciju zvezdice Y...
						trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50.0f)*((timeOfAnimationHint1[i] - i*KASNJENJE_ZVEZDICE)/2.0f) + 
							vrednostZumiranja*50.0f*Mathf.Sin(18.849552f*(timeOfAnimationHint1[i] - i*KASNJENJE_ZVEZDICE)/2.0f);
						
						// Postavljam alpha parametar zvezdice...
						float alphaZvezdice = alphaZvezdiceZaHint[i]*(SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f*Mathf.Cos(5.0f*timeOfAnimationHint1[i] + i*KASNJENJE_ZVEZDICE)));

						// Sad kad su promenljive podesene, podesavam realne vrednosti za zvezdicu...
						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i], vrednostZumiranja*sizeZvezdiceZaHint[i], 0.0f);
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice);
					}

					// Inkrementiram timeOfAnimation
					timeOfAnimationHint1[i] += Time.deltaTime;

					// Ukoliko dodje do kraja perioda animacije, raspravljam sve flag-ove i promenljive
					if (timeOfAnimationHint1[i] > 2.0f + i*KASNJENJE_ZVEZDICE) {
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;

						timeOfAnimationHint2[i]  = timeOfAnimationHint1[i] - 2.0f - i*KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i]  = 0.0f;
					}

					// Dok traje period animacije 1, animacija 1 ostaje aktivna...
					if (timeOfAnimationHint1[i] > i*KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2.0f + i*KASNJENJE_ZVEZDICE) {
						animacija1HintUToku[i] = true;
					}
				} else if (animacija2HintUToku[i]) {
					// Postavljam poziciju zvezdice X...
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja*50.0f*Mathf.Sin(2.0f*timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);

					// Postavljam poziciju zvezdice Y...
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja*50.0f*Mathf.Cos(2.0f*timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);

					// Postavljam alpha parametar zvezdice...
					float alphaZvezdice = alphaZvezdiceZaHint[i]*(SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f*Mathf.Cos(5.0f*timeOfAnimationHint1[i] + i*KASNJENJE_ZVEZDICE)));

					// Sad kad su promenljive podesene, podesavam realne vrednosti za zvezdicu...
					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i], vrednostZumiranja*sizeZvezdiceZaHint[i], 0.0f);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice);

					// Inkrementiram timeOfAnimation
					timeOfAnimationHint2[i] += Time.deltaTime;

					///////////////////////////////////////////////////////////////////////////////////
					// Ukoliko dodje do kraja perioda animacije, raspravljam sve flag-ove i promenljive
					if (timeOfAnimationHint2[i] > 5.0f) {
						animacija2HintUToku[i] = false;
						animacija3HintUToku[i] = true;

						timeOfAnimationHint3[i]  = timeOfAnimationHint2[i];
						timeOfAnimationHint2[i]  = 0.0f;
					}				
				} else if (animacija3HintUToku[i]) {
					// Postavljam poziciju zvezdice X...
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja*50.0f*Mathf.Sin(2.0f*timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);

					// Postavljam poziciju zvezdice Y...
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja*50.0f*Mathf.Cos(2.0f*timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);

					// Postavljam alpha parametar zvezdice...
					float alphaZvezdice = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5.0f)/2.0f;
					if (alphaZvezdice <= 0.0) {alphaZvezdice = 0.0f;}
										
					// Sad kad su promenljive podesene, podesavam realne vrednosti za zvezdicu...
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i], vrednostZumiranja*sizeZvezdiceZaHint[i], 0.0f);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice);
					
					// Inkrementiram timeOfAnimation
					timeOfAnimationHint3[i] += Time.deltaTime;
					
					// Ukoliko dodje do kraja perioda animacije, raspravljam sve flag-ove i promenljive
					if (timeOfAnimationHint3[i] >= 7.0f) {
						zvezdicaZaHint[i].SetActive(false);
						// Only star 7 ends the hint because it starts last and so finishes last.
						if (i == 7) {hintUToku = false;}		// ovde ce se prekinuti animacija samo kad se zavrsi poslednja zvezdica za hint..
						animacija3HintUToku[i] = false;
					}			
				}
			}
		}			
	}


	// Provera da li su svi trazeni predmeti nadjeni
	public bool LevelCompleted () {
		// Returns true when no item is sought and unfound, including when nothing is sought at
		// all.
		bool levelZavrsen = true;
		
		int i;
		for (i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			// ako se neki predmet trazi, a nije nadjen, level nije zavrsen
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				levelZavrsen = false;
			}
		}
		
		return levelZavrsen;
	}



	// Funkcija koja upisuje u fajl progress igraca u slucaju da igrac zavrsi igranje nekog levela, ili u pauzi
	// ili se igra vratio na menu...
	public void UpdateFileOAktivnomIgracu ( int index, int levelZavrsen ) {
		//////////////////////////////////////////////////////////////////////////
		// 'index' promenljiva u sustini oznacava koji od igraca, trenutno, igra..
		// znaceni ove promenljve je:
		// index = 0 --> First
		// index = 1 --> Second
		// index = 2 --> Third
		// index = 3 --> Fourth
		
		string podaci;
		string tekst = "A2";

		int pomProm0;
		int pomProm1;
		int pomProm2;
		int pomProm3;
		int pomProm4;
		int pomProm5;
		int pomProm6;


		int nivoIzFajla;


		///////////////////////////////////////////////////////
		// U ovom delu koda se, u promenljivoj tekst, sve smesta, sto treba da se smesti...

		// Podaci su podaci koji se nalaze u fajlu Player1, 2, 3 ili 4 u zavisnosti od koga je na redu...
		docpath = Application.persistentDataPath;
		// The save file is read as fixed-width character fields, so every later index assumes this
		// layout; a file shorter than the highest index read throws IndexOutOfRangeException.
		podaci = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

		int i;
		// ovde se prvo prepisuje pocetak fajla.....
		for (i=2; i<20; i++) {
			// Characters 0 and 1 are always replaced by "A2"; only 2..19 are copied, so the output
			// keeps the same offsets as the input.
			tekst += podaci[i];
		}
		
		// Cifre broja levela...
		pomProm1 = brojLevela;
		// Splits brojLevela into three decimal digits, e.g. 42 gives 0, 4, 2; a value of 1000 or
		// more would produce a four-character first digit and shift every later field.
		pomProm0 = pomProm1/100;
		pomProm1 = pomProm1%100;
		pomProm2 = pomProm1/10;
		pomProm1 = pomProm1%10;
		pomProm3 = pomProm1;

		// Ukoliko se ovde salje da je level zavrsen, na [20],[21],[22] upisujem najveci zavrseni level,
		// a [23],[24],[25] postavljam na '0','0','0'...

		if (levelZavrsen == 1) {			// ovde se izvrsava kad je levelZavrsen..
			// Level Completed pre je bio 100 * podaci[20] + 10 * podaci[21] + podaci[22].
			nivoIzFajla = 100 * (podaci[20] - 48) + 10 * (podaci[21] - 48) + (podaci[22] - 48);
			// Keeps the stored highest completed level unless the current one is at least as high,
			// so replaying an earlier level never lowers it.
			if (nivoIzFajla > brojLevela) {
				tekst += podaci[20];
				tekst += podaci[21];
				tekst += podaci[22];
			} else {
				tekst += System.Convert.ToString(pomProm0);
				tekst += System.Convert.ToString(pomProm2);
				tekst += System.Convert.ToString(pomProm3);
			}
		} else {
			// Inace dodajem [20],[21] i [22] kakvi jesu jer nije level Completed, i nista novo se nije desilo, stoga dodajem
			// vec postojece vrednosti...
			tekst += podaci [20];
			tekst += podaci [21];
			tekst += podaci [22];
		}

		// Level ID 
		pomProm1 = brojLevela;
		pomProm0 = pomProm1/100;
		pomProm1 = pomProm1%100;
		pomProm2 = pomProm1/10;
		pomProm1 = pomProm1%10;
		pomProm3 = pomProm1;

		// Fields 23..25 hold the level in progress; completing the level writes "000", otherwise
		// the current level number is stored so the game can resume it.
		if (levelZavrsen == 1) {
			// Ovom uslovu se ulazi, samo ako je level zavrsen, tada se Level ID resetuje
			tekst += "0";
			tekst += "0";
			tekst += "0";
		} else {
			// Level ID je broj trenutnog levela...
			tekst += System.Convert.ToString(pomProm0);
			tekst += System.Convert.ToString(pomProm2);
			tekst += System.Convert.ToString(pomProm3);
		}



		// Score data
		pomProm1 = currentPlayerBrojPoena;
		// Splits the score into seven digits for fields 26..32, e.g. 1234567 gives 1,2,3,4,5,6,7;
		// a score of 10,000,000 or more would widen the field and misalign the file.
		pomProm0 = pomProm1/1000000;
		pomProm1 = pomProm1%1000000;
		pomProm2 = pomProm1/100000;
		pomProm1 = pomProm1%100000;
		pomProm3 = pomProm1/10000;
		pomProm1 = pomProm1%10000;
		pomProm4 = pomProm1/1000;
		pomProm1 = pomProm1%1000;
		pomProm5 = pomProm1/100;
		pomProm1 = pomProm1%100;
		pomProm6 = pomProm1/10;
		pomProm1 = pomProm1%10;
		
		if (levelZavrsen == 1) {
			// Ovom uslovu se ulazi, samo ako je level zavrsen, tada se score resetuje
			tekst += "0000000";
		} else {
			// Score je trenutni broj poena igraca...
			tekst += System.Convert.ToString(pomProm0);
			tekst += System.Convert.ToString(pomProm2);
			tekst += System.Convert.ToString(pomProm3);
			tekst += System.Convert.ToString(pomProm4);
			tekst += System.Convert.ToString(pomProm5);
			tekst += System.Convert.ToString(pomProm6);
			tekst += System.Convert.ToString(pomProm1);
		}



		// Timed Relaxed Mode
		if (levelZavrsen == 1) {
			// On completion the remaining time is reset to the full timed-mode length for the next
			// attempt.
			pomProm1 = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		} else {
			pomProm1 = currentPlayerPreostaloVreme;
		}

		int preostaleSekunde;
		// Seconds are stored as MMSS across fields 33..36, e.g. 754 s gives minutes 12 and seconds
		// 34, written "1234"; 6000 s or more needs a third minute digit and breaks the width.
		preostaleSekunde = pomProm1%60;
		pomProm0 = pomProm1/60;
		pomProm1 = pomProm0/10;
		pomProm0 = pomProm0%10;
		pomProm2 = pomProm0;
		pomProm3 = preostaleSekunde/10;
		preostaleSekunde = preostaleSekunde%10;
		pomProm4 = preostaleSekunde;

		
		
		tekst += System.Convert.ToString(pomProm1);
		tekst += System.Convert.ToString(pomProm2);
		tekst += System.Convert.ToString(pomProm3);
		tekst += System.Convert.ToString(pomProm4);

		



		
		// Toogle TimedRelaxedMode
		pomProm1 = currentPlayerTimedRelaxedMode;
		// One character for the mode, field 37; the reader treats 0 as off and anything else as
		// on.
		tekst += System.Convert.ToString(pomProm1);
		
		
		
		// u 'tekst' dodaj simbole [38], [39] i [40] iz 'podaci', kakvi jesu...
		tekst += podaci[38];
		tekst += podaci[39];
		tekst += podaci[40];
		

		// Ovde dodaj [id] aktivnog levela...
		pomProm1 = brojLevela;
		// Fields 41..43 always receive the current level number, whether or not the level was
		// completed.
		pomProm0 = pomProm1/100;
		pomProm1 = pomProm1%100;
		pomProm2 = pomProm1/10;
		pomProm1 = pomProm1%10;
		pomProm3 = pomProm1;
		
		tekst += System.Convert.ToString(pomProm0);
		tekst += System.Convert.ToString(pomProm2);
		tekst += System.Convert.ToString(pomProm3);
		
		
		
		// sad prepisujem vrednosti od 44 do 100 kakve jesu...
		for (i=44; i<100; i++) {
			tekst += podaci[i];
		}
		
		
		// u iducih UKUPAN_BROJ_PREDMETA parova upisujem da li se predmet trazi i da li je nadjen,
		// a ako je level zavrsen, na tim pozicijama stavljam 0, 0, za svaki predmet...
		for (i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (levelZavrsen == 1) {
				// resetujem na nulu svaki od obelezenih parova predmeta, predmeti koji se traze i predmeti koji su nadjeni
				tekst += "00";
			} else {
				// dodajem kako jeste
				tekst += System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
				tekst += System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
			}
		}
		
		
		// prepisujem vrednosti od 220 do 300 bez promene
		for (i=220; i<300; i++) {
			tekst += podaci[i];
		}

		
		// ovde za svaki level proveravam da li je broj osvojenih zvezdica veci od ranije osvojenog, pa da onda 
		// promenim, inace stavljam kako jeste...
		for (i=0; i<UKUPAN_BROJ_NIVOA; i++) {
			if (i == brojLevela - 1) {
				if (levelZavrsen == 1) {
					// Level numbers are 1-based, so level n uses index 300 + n - 1.
					int maxZvezdicaPreth = podaci[300 + i] - 48;
					if (currentPlayerOsvojenBrojZvezdica > maxZvezdicaPreth){
						tekst += System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
					} else {
						tekst += podaci[300+i];
					}
				} else {
					tekst += podaci[300 + i];
				}
			} else {
				tekst += podaci[300+i];
			}
		}
		
		
		// iducih 580 vrednosti prepisujem bez promene
		for (i=420; i<1000; i++) {
			tekst += podaci[i];
		}
		

		// za svaki level pitam da li je brojPoenaIzFajla manji od ostvarenih poena...
		for (i=0; i<UKUPAN_BROJ_NIVOA; i++) {
			if (i == brojLevela - 1 && levelZavrsen == 1) {
				// Convert.ToString... samo ukoliko je ispunjen uslov, inace samo dodajem kako je iz fajla...
				int brojPoenaIzFajla = (1000000 * (podaci[1000+10*i] - 48) + 100000 * (podaci[1000+10*i+1] - 48) + 
				                  10000 * (podaci[1000+10*i+2] - 48) + 1000 * (podaci[1000+10*i+3] - 48) + 
				                  100 * (podaci[1000+10*i+4] - 48) + 10 * (podaci[1000+10*i+5] - 48) + (podaci[1000+10*i+6] - 48));
				// A higher score is written as seven digits plus "000", which overwrites the
				// remaining three characters of the record with zeros.
				if (currentPlayerBrojPoena > brojPoenaIzFajla ) {
					// ovde upisujem nove poene...
					pomProm1 = currentPlayerBrojPoena;
					pomProm0 = pomProm1/1000000;
					pomProm1 = pomProm1%1000000;
					pomProm2 = pomProm1/100000;
					pomProm1 = pomProm1%100000;
					pomProm3 = pomProm1/10000;
					pomProm1 = pomProm1%10000;
					pomProm4 = pomProm1/1000;
					pomProm1 = pomProm1%1000;
					pomProm5 = pomProm1/100;
					pomProm1 = pomProm1%100;
					pomProm6 = pomProm1/10;
					pomProm1 = pomProm1%10;
					
					tekst += System.Convert.ToString(pomProm0);
					tekst += System.Convert.ToString(pomProm2);
					tekst += System.Convert.ToString(pomProm3);
					tekst += System.Convert.ToString(pomProm4);
					tekst += System.Convert.ToString(pomProm5);
					tekst += System.Convert.ToString(pomProm6);
					tekst += System.Convert.ToString(pomProm1);
					tekst += "000";
				} else {
					tekst += podaci[1000+10*i];
					tekst += podaci[1000+10*i+1];
					tekst += podaci[1000+10*i+2];
					tekst += podaci[1000+10*i+3];
					tekst += podaci[1000+10*i+4];
					tekst += podaci[1000+10*i+5];
					tekst += podaci[1000+10*i+6];
					tekst += podaci[1000+10*i+7];
					tekst += podaci[1000+10*i+8];
					tekst += podaci[1000+10*i+9];
				}
			} else {
				tekst += podaci[1000+10*i];
				tekst += podaci[1000+10*i+1];
				tekst += podaci[1000+10*i+2];
				tekst += podaci[1000+10*i+3];
				tekst += podaci[1000+10*i+4];
				tekst += podaci[1000+10*i+5];
				tekst += podaci[1000+10*i+6];
				tekst += podaci[1000+10*i+7];
				tekst += podaci[1000+10*i+8];
				tekst += podaci[1000+10*i+9];
			}
		}
		

		// konacno dodati ostatak fajla...
		for (i=2200; i<podaci.Length; i++) {
			tekst += podaci[i];
		}
		
		File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", tekst);		

		///////////////////////////////////////////////////////
	}


	///////////////////////////////////////////////////////
	// PREUZIMANJE PODATAKA O PROGRESU IGRACA IZ FAJLA...
	public void UzmiPodatkeOProgresuIgracaIzFajla ( int index ) {
		docpath = Application.persistentDataPath;
		// Uses activePlayerIndex rather than index, so ProslediIndexAktivnogIgraca must run first
		// or the wrong player file is read.
		string podaci = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
        
		
		// Cuvam points
		currentPlayerBrojPoena = 1000000*(podaci[26] - 48) + 100000*(podaci[27] - 48) + 10000*(podaci[28] - 48) + 
			1000*(podaci[29] - 48) + 100*(podaci[30] - 48) + 10*(podaci[31] - 48) + (podaci[32] - 48);
		
		// Ucitavanje vremena iz fajla...
		currentPlayerPreostaloVreme = 600*(podaci[33] - 48) + 60*(podaci[34] - 48) + 10*(podaci[35] - 48) + (podaci[36] - 48);
		
		// Keeps a float copy so the countdown can subtract fractional Time.deltaTime.
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		
		// [37] predstavlja Timed/Relaxed mode...
		currentPlayerTimedRelaxedMode = (podaci[37] - 48);
		if (currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
		}
		
		// Ovde cuvam koji od predmeta se traze i koji su nadjeni ukoliko se ponovo ulazi u 
		// nezavrseni level...
		int i;
		for (i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			// Reads back the two-character item pairs from offset 100 in the same order they are
			// written.
			currentPlayerDaLiSeTraziDatiPredmet[i]  = (podaci[100+2*i] - 48);
			currentPlayerDaLiJeNadjenDatiPredmet[i] = (podaci[100+2*i+1] - 48);
		}
		
		// Cuvam koliko je zvezdica igrac osvojio za trenutni level...
		currentPlayerOsvojenBrojZvezdica = podaci[300+brojLevela-1] - 48;		
	}
	////////////////////////////////////////////////////////


	public void UzmiPodatkeOTimedRelaxedMode ( int index ) {
		docpath = Application.persistentDataPath;
		string podaci = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		

		// [37] predstavlja Timed/Relaxed mode...
		currentPlayerTimedRelaxedMode = (podaci[37] - 48);
		if (currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
		}
	}
	

	////////////////////////////////////////////////////
	// Postavljam index aktivnog igraca...
	public void ProslediIndexAktivnogIgraca ( int ind ) {
		activePlayerIndex = ind;
	}
	////////////////////////////////////////////////////
}
