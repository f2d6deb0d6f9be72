using UnityEngine;
using UnityEngine.UI;
using System.IO;

/// <summary>
/// Per-level controller: drives the hint-star animation, checks level completion and reads and
/// writes the fixed-position player save file, where every field is ASCII digits at a fixed
/// character offset.
/// </summary>
public partial class Level13 : MonoBehaviour 
{	//Ovaj skirpt sadrzi sve promenjlive i sve funkcije koje su potrebne za format i kontrolu nivoa u igrici
	
	//Objekti i promenjlive koje se koriste na svakoj prostoriji
	
	
	
	


	//Informacije o igracu unutar trenutne prostorije
	

	// Ovde deklarisem informacije koje se tiču hint-a
	

	


	// kraj definicije informacija koje se tiču hint-a

	//BEGIN Spoljni objekti


	//BEGIN informacije koje nam trebaju kod hint-a

	//Naziv HINT2 se odnosi na animaciju u kojoj se zvezdice vrte oko objekta koji se trazi

	//Levim stranama ekrana (sa maine kamere), ispred svakog od tih objekata se nalazi po jedna zvezdica.
	//Kada se aktivira ovaj hint, prvo se pojavljuje tih 8 zvezdica

	

	//scaling je skaliranje slike zvezde tokom njene animacije. 
	
	
	
	//END informacije koje nam trebaju kod hint-a
	//END Spoljni objekti
	
	public void AnimirajHint()
	{
		// Called once per frame. Eight stars each run three phases: fly in for 2 s, circle the
		// target for 5 s, then keep circling while fading until 7 s.
		if (hintUToku == true){ // anminacija za hint
			this.timeOfAnimationHintTotal += Time.deltaTime;
			
			// The target is read every frame, so the stars follow the item if its position
			// changes.
			krajnjaPozicijaXHint = this.aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			krajnjaPozicijaYHint = this.aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			
			// Only 8 stars exist: 12 - 4. Every loop over the stars uses this same bound.
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE-4; i++) {// -4 zato sto 8 predmeta
				//-------------------------------------------------------------------
				
				if (this.animacija1HintUToku[i] == true) {
					// Star i waits i * 0.12 s before it appears, which staggers the eight stars
					// along the path.
					if (this.timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE) {
						// Linear travel from start to target over 2 s, plus a sine wobble of 50 *
						// zoom with three periods across the flight. The Y target is offset by -50
						// so the star arrives at the top of the circle it then follows.
						trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f) + vrednostZumiranja * 50f * Mathf.Sin(3 * 2 * Mathf.PI * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f); 
						
						trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50f) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f) + vrednostZumiranja * 50f * Mathf.Sin(3 * 2 * Mathf.PI * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f);
						
						float alphaHint = this.alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos (5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
						

						this.zvezdicaZaHint[i].SetActive(true);
						this.zvezdicaZaHint[i].transform.localPosition = new Vector3(
																		trenutnaPozicijaXZvezdiceZaHint[i],
																		trenutnaPozicijaYZvezdiceZaHint[i],
																		0);
						this.zvezdicaZaHint[i].transform.localScale = new Vector3(
																		vrednostZumiranja * sizeZvezdiceZaHint[i],
																		vrednostZumiranja * sizeZvezdiceZaHint[i],
																		0);
						this.zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);

						this.zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f,1f,1f, alphaHint);

					}
					timeOfAnimationHint1[i] += Time.deltaTime;
					
					if (timeOfAnimationHint1[i] > 2f + i * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;
						// The overshoot past the end of the flight is carried into phase 2 so the
						// circling starts without a jump.
						timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2f - i * KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i] = 0;
					}
					
					if (timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2f + i * KASNJENJE_ZVEZDICE) {
						animacija1HintUToku[i] = true;
					} 
				}
				else if (animacija2HintUToku[i] == true) 
				{
					trenutnaPozicijaXZvezdiceZaHint[i] =  krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2 * this.timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] =  krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2 * this.timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					float alphaHint = this.alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos (5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

					this.zvezdicaZaHint[i].SetActive(true);
					this.zvezdicaZaHint[i].transform.localPosition = new Vector3(
																		trenutnaPozicijaXZvezdiceZaHint[i],
																		trenutnaPozicijaYZvezdiceZaHint[i],
																		0);
					this.zvezdicaZaHint[i].transform.localScale = new Vector3(
																		vrednostZumiranja * sizeZvezdiceZaHint[i],
																		vrednostZumiranja * sizeZvezdiceZaHint[i],
																		0);
					this.zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					this.zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f,1f,1f, alphaHint);

					timeOfAnimationHint2[i] += Time.deltaTime;
					if (timeOfAnimationHint2[i] > 5f) // duzina animacije je 5 sekunde 
					{
						animacija2HintUToku[i] = false;
						animacija3HintUToku[i] = true;
						timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
						timeOfAnimationHint2[i] = 0;
					}
				} 				
				else if (animacija3HintUToku[i] == true)
				{
					trenutnaPozicijaXZvezdiceZaHint[i] =  krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2 * this.timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2); 
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2 * (this.timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2));
					
					// The fade uses star 0's phase-3 time for every star, so all stars fade
					// together. The time carried over from phase 2 starts near 5, so the alpha
					// falls from full to zero over about 2 s.
					float alphaHint =  this.alphaZvezdiceZaHint[i] - ((timeOfAnimationHint3[i] - 5f) / 2f);
					if (alphaHint <= 0f) alphaHint = 0f;
					this.zvezdicaZaHint[i].transform.localPosition = new Vector3(
																		trenutnaPozicijaXZvezdiceZaHint[i],
																		trenutnaPozicijaYZvezdiceZaHint[i],
																		0);
					this.zvezdicaZaHint[i].transform.localScale = new Vector3(
																		vrednostZumiranja * sizeZvezdiceZaHint[i],
																		vrednostZumiranja * sizeZvezdiceZaHint[i],
																		0);
					this.zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					this.zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f,1f,1f, alphaHint);
					
					timeOfAnimationHint3[i] += Time.deltaTime;
					
					if (timeOfAnimationHint3[i] >= 7f)
					{
						this.zvezdicaZaHint[i].SetActive(false);
						// Only the last star (index 7) ends the hint, because it is the most
						// delayed star and finishes last.
						if (i == UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE - 5)
							this.hintUToku = false;
						this.animacija3HintUToku[i] = false;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Returns true when at least one item is searched for and not yet found.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji () {
		bool result = false;
		int brAktivnihPredmeta = 0;
		
		for (int indexPredmeta = 0; indexPredmeta < UKUPAN_BROJ_PREDMETA; indexPredmeta++)
		{
			if (this.currentPlayerDaLiSeTraziDatiPredmet[indexPredmeta] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet[indexPredmeta] == 0)
			{
				brAktivnihPredmeta++;
			}
		}
		if (brAktivnihPredmeta > 0)
		{
			result= true;
		}
		else 
		{
			result = false;
		}	
		return result;
	}
	
	// inicijalizuje sve bitne informacije 
	public void PostaviPocenteVrednostiZaHint()
	{
		// With no unfound item, the stars are only reset and nothing starts. hintUToku is not set
		// here in either branch, so the caller must set it.
		if (DaLiPostojiHintUProstoriji() == true)//ako nije ispunjeno nista nece se promeniti sve ostatati ostace false => nista se nece aktivirati
		{	
			int i;
			for (i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE - 4; i++)
			{
				if (i == 0)
				{
					this.animacija1HintUToku[i] = true;
				}
				else 
				{
					this.animacija1HintUToku[i] = true;
				}
				this.animacija2HintUToku[i] = false;
				this.animacija3HintUToku[i] = false;
			}
			pocetnaPozicijaXHint = - 927f;
			pocetnaPozicijaYHint = - 512f;
			int brAktivnihPredmeta = 0;
			int brojacPredmetaZaHint = 0;
			// Holds at most 12 indices. More than 12 searched-and-unfound items would overflow
			// this array.
			int[] indeksiAktivnihPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			for (i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			{
				if (this.currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				{
					indeksiAktivnihPredmeta[brojacPredmetaZaHint] = i; 
					brojacPredmetaZaHint++; 
					brAktivnihPredmeta++;
				}
			}
			// The integer Random.Range excludes the upper bound, so the pick is always a valid
			// index while brAktivnihPredmeta > 0, which the check above guarantees.
			int slucajniIndeksOdAktivnihPredmeta = Random.Range(0, brAktivnihPredmeta);
			
			krajnjaPozicijaXHint = this.aktuelnaPozicijaXPredmeta[indeksiAktivnihPredmeta[slucajniIndeksOdAktivnihPredmeta]];
			krajnjaPozicijaYHint = this.aktuelnaPozicijaYPredmeta[indeksiAktivnihPredmeta[slucajniIndeksOdAktivnihPredmeta]];
			
			redniBrojPredmetaNaKojiPokazujeHint = indeksiAktivnihPredmeta[slucajniIndeksOdAktivnihPredmeta];
			
			for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE-4; j++)
			{
				this.trenutnaPozicijaXZvezdiceZaHint[j] = this.pocetnaPozicijaXHint;
				this.trenutnaPozicijaYZvezdiceZaHint[j] = this.pocetnaPozicijaYHint;
			}
			
			for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE-4; j++)
			{
				this.timeOfAnimationHint1[j] = 0;
				this.timeOfAnimationHint2[j] = 0;
				this.timeOfAnimationHint3[j] = 0;
			}
			
			this.timeOfAnimationHintTotal = 0f;
			
			trenutnoVremePunjenjaHint = 0;
			
			this.zvezdicaZaHint[0].SetActive(true);//aktiviranje zvedzdice
				
			for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE-4; j++) {// petlja za podesavanje zvezdica za hint
				this.zvezdicaZaHint[j].SetActive(true);//aktiviranje zvedzdice
				// Later stars get a lower sorting order, so each earlier star draws in front of
				// the ones that follow.
				this.zvezdicaZaHint[j].GetComponent<Renderer>().sortingOrder = 100 - j;//podesavanje da svaka nova zvezdica bude ispred(u rednom poretku u sceni) predhonde
			}
		}
		else 
		{
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE-4; i++)
			{
				if (i == 0)
				{
					this.animacija1HintUToku[i] = false;
				}
				else 
				{
					this.animacija1HintUToku[i] = false;
				}
				this.animacija2HintUToku[i] = false;
				this.animacija3HintUToku[i] = false;
			}
			
			for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE-4; j++)
			{
				this.timeOfAnimationHint1[j] = 0;
				this.timeOfAnimationHint2[j] = 0;
				this.timeOfAnimationHint3[j] = 0;
			}
			
			this.timeOfAnimationHintTotal = 0f;
		}
	}

	//koristi se samo u spojleru kada je spojler aktivan i nadjeni svi predmeti
	public void NasilnoOkoncajHint()
	{
		this.hintUToku = false;
		// -100 marks "no target". AnimirajHint must not run while this is set, because it indexes
		// the position arrays with it. Clearing hintUToku above prevents that.
		this.redniBrojPredmetaNaKojiPokazujeHint = -100;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE-4; i++)
		{
			this.animacija1HintUToku[i] = false;
			this.animacija2HintUToku[i] = false;
			this.animacija3HintUToku[i] = false;
		}
		pocetnaPozicijaXHint = - 927f;
		pocetnaPozicijaYHint = - 512f;
		
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE-4; j++)
		{
			this.trenutnaPozicijaXZvezdiceZaHint[j] = - 927;
			this.trenutnaPozicijaYZvezdiceZaHint[j] = - 512;
			
			this.zvezdicaZaHint[j].transform.localPosition = new Vector3(
																	this.trenutnaPozicijaXZvezdiceZaHint[j],
																	this.trenutnaPozicijaYZvezdiceZaHint[j],
																	0);
			this.zvezdicaZaHint[j].GetComponent<Renderer>().material.color = new Color(1f,1f,1f, this.alphaZvezdiceZaHint[j]);
			this.zvezdicaZaHint[j].SetActive(false);
		}
		
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE-4; j++)
		{
			this.timeOfAnimationHint1[j] = 0;
			this.timeOfAnimationHint2[j] = 0;
			this.timeOfAnimationHint3[j] = 0;
		}
		
		this.timeOfAnimationHintTotal = 0f;
	}
	
	// ova funkcija vraca true ukoliko je level zavrsen ; false ako nije
	public bool LevelCompleted ()
	{
		// Returns true only when no item is both searched for and unfound, which includes a level
		// with no searched items at all.
		bool result = true;
		for (int indexPredmeta = 0; indexPredmeta < UKUPAN_BROJ_PREDMETA; indexPredmeta++)
		{
			if (this.currentPlayerDaLiSeTraziDatiPredmet[indexPredmeta] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet[indexPredmeta] == 0)
			{
				result = false;
			}
		}
		
		return result;
	}
	
	// ova & narednu funkciju koristi Level13.cs::DeactivateMouse(); unutar  objekta LEVEL, da azurira parametre iz fajla player.text
	public void UpdateFileOAktivnomIgracu (int index, int levelZavrsen) 
	{
		// levelZavrsen: ovde se uzima vrednost 1 ukolio je level zavrsen; 0 ukoliko nije
		string igrac;		
		// The rebuilt string must keep exactly the same length and character offsets as the file
		// it was read from. Each block below appends a fixed number of characters, copied or
		// recomputed, in file order.
		string podaciUPlayerFajluAzurirani = "A2";//prva dva slova: "n i quitAppMethod", posle njih ostali podaci
		
		docpath = Application.persistentDataPath;		
		// The file is chosen by activePlayerIndex + 1, not by the index parameter, so
		// ProslediIndexAktivnogIgraca must be called first.
		igrac = File.ReadAllText (docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		
		// cita slova od 2 do 20 gde se nalaze podaci od lastPlayed(slova 2 2 3 ) potom currentPlayer (1,2,3) score
		// (6 slova) potom quit (1,2,3) pa preostalo vreme (4 slova) i pa timedRelaxed 
		int i;
		// Offsets 2..19 are copied unchanged. Offsets 20..22 hold a three-digit level number that
		// only ever grows when a level is completed.
		for (i = 2; i < 20; i++)
		{
			podaciUPlayerFajluAzurirani += igrac[i];
		}
		
		// unos brojLevela
		int pom = brojLevela;
		int desetiDeo, stoticniDeo, hiljaditiDeo;
		// brojLevela is split into hundreds, tens and units. Level 113 gives "1", "1", "3". This
		// assumes brojLevela stays within 0..999.
		desetiDeo = pom / 100; 
		pom %= 100;
		stoticniDeo = pom / UKUPAN_BROJ_REDOVA_U_MENIJU;
		pom %= UKUPAN_BROJ_REDOVA_U_MENIJU;
		hiljaditiDeo = pom;
		if (levelZavrsen == 1)
		{
			// Subtracting 48 ('0') turns each ASCII digit into its value, for example "045"
			// becomes 45. Any non-digit character at these offsets produces a wrong number rather
			// than an exception.
			int otkljucaniLevel = 100*(igrac[20] - 48) + 10*(igrac[21] - 48) + (igrac[22] - 48);
			if (otkljucaniLevel > brojLevela) 
			{
				podaciUPlayerFajluAzurirani += igrac[20];
				podaciUPlayerFajluAzurirani += igrac[21];
				podaciUPlayerFajluAzurirani += igrac[22];
			}
			else {
				podaciUPlayerFajluAzurirani += System.Convert.ToString(desetiDeo);
				podaciUPlayerFajluAzurirani += System.Convert.ToString(stoticniDeo);
				podaciUPlayerFajluAzurirani += System.Convert.ToString(hiljaditiDeo);
			}
		}
		else {
			podaciUPlayerFajluAzurirani += igrac[20];
			podaciUPlayerFajluAzurirani += igrac[21];
			podaciUPlayerFajluAzurirani += igrac[22];
		}
		// kraj unosa BROJLEVELA
		
		// unos poslednjeg zavrsenog leveala
		
		pom = brojLevela;
		desetiDeo = pom / 100; 
		pom %= 100;
		stoticniDeo = pom / UKUPAN_BROJ_REDOVA_U_MENIJU;
		pom %= UKUPAN_BROJ_REDOVA_U_MENIJU;
		hiljaditiDeo = pom;
		
		
		// Completing a level clears offsets 23..25 to "000". Otherwise they hold the current level
		// number.
		if (levelZavrsen == 1)
		{
			podaciUPlayerFajluAzurirani += '0';
			podaciUPlayerFajluAzurirani += '0';
			podaciUPlayerFajluAzurirani += '0';
		}
		else
		{
			podaciUPlayerFajluAzurirani += System.Convert.ToString(desetiDeo); 
			podaciUPlayerFajluAzurirani += System.Convert.ToString(stoticniDeo);
			podaciUPlayerFajluAzurirani += System.Convert.ToString(hiljaditiDeo);
		}		
		// kraj unos poslednjeg zavrsenog levela
		
		
		// unos trenutnog scorea---------------------------------------------------
		
		pom = currentPlayerBrojPoena; //slova 26 27 28 29 30
		
		int deoDesetina1M, deo100hiljadi, deo10hiljadi, deoHiljadice, deoStotine, deoDecine, deoJedinice;
		// The score takes seven digits at offsets 26..32, which caps it at 9 999 999. For a larger
		// value the first digit becomes two characters and every later offset shifts.
		deoDesetina1M = pom / 1000000; //prvo slovo
		pom %= 1000000;
		deo100hiljadi = pom / 100000; // drugo slovo
		pom %= 100000;
		
		deo10hiljadi = pom / 10000; // trece slovo
		pom %= 10000;
		
		deoHiljadice = pom / 1000; // cetvrto slovo
		pom %= 1000;
		
		deoStotine = pom / 100; //peto slovo
		pom %= 100;
		
		// UKUPAN_BROJ_REDOVA_U_MENIJU is 10, so this step is a plain decimal digit split. Changing
		// that constant would silently corrupt every digit written to the save file.
		deoDecine = pom / UKUPAN_BROJ_REDOVA_U_MENIJU; // sesto slovo
		pom %= UKUPAN_BROJ_REDOVA_U_MENIJU;
		
		deoJedinice = pom; // sedmo slovo
		
		// A completed level resets the saved score to zero, along with the time below and the item
		// flags, so the next entry starts fresh.
		if (levelZavrsen == 1)
		{
			podaciUPlayerFajluAzurirani += "0000000";
		}
		else 
		{
			podaciUPlayerFajluAzurirani += System.Convert.ToString(deoDesetina1M);
			podaciUPlayerFajluAzurirani += System.Convert.ToString(deo100hiljadi);
			podaciUPlayerFajluAzurirani += System.Convert.ToString(deo10hiljadi);
			podaciUPlayerFajluAzurirani += System.Convert.ToString(deoHiljadice);
			podaciUPlayerFajluAzurirani += System.Convert.ToString(deoStotine);
			podaciUPlayerFajluAzurirani += System.Convert.ToString(deoDecine);
			podaciUPlayerFajluAzurirani += System.Convert.ToString(deoJedinice);
		}
		//kraj unosa trenutnog scorea-----------------------------
		
		
		//unos preostalog vremena--------------------------------
		if (levelZavrsen == 1)
		{
			// On completion the full timed-mode duration is stored.
			// UKUPNO_VREME_IGRANJA_TIMED_MODE is never assigned in this class, so it is 0 unless
			// something else sets it.
			pom = UKUPNO_VREME_IGRANJA_TIMED_MODE; //slova 33 34 35 36
		}
		else 
		{
			pom = currentPlayerPreostaloVreme; //slova 33 34 35 36
		}
		
		int desetiDeoMinuta, deoDecineSekundi, deoMinuta, deoSekundi;
		// Here UKUPAN_BROJ_PREDMETA (60) and UKUPAN_BROJ_REDOVA_U_MENIJU (10) act as the divisors
		// for seconds-per-minute and base 10. For 754 s: 754 % 60 = 34, 754 / 60 = 12, giving the
		// digits 1, 2, 3, 4, which matches the read formula in UzmiPodatkeOProgresuIgracaIzFajla.
		deoDecineSekundi = pom%UKUPAN_BROJ_PREDMETA; // 36. slovo
		desetiDeoMinuta = pom / UKUPAN_BROJ_PREDMETA; // 35. slovo
		desetiDeo = desetiDeoMinuta / UKUPAN_BROJ_REDOVA_U_MENIJU; // 33. slovo
		desetiDeoMinuta = desetiDeoMinuta % UKUPAN_BROJ_REDOVA_U_MENIJU; // 34. slovo
		stoticniDeo = desetiDeoMinuta; // 34. slovo
		
		deoMinuta = deoDecineSekundi / UKUPAN_BROJ_REDOVA_U_MENIJU; //35. slovo
		deoDecineSekundi = deoDecineSekundi %UKUPAN_BROJ_REDOVA_U_MENIJU; //36. slovo
		hiljaditiDeo = deoDecineSekundi;
		
		podaciUPlayerFajluAzurirani += System.Convert.ToString(desetiDeo);
		podaciUPlayerFajluAzurirani += System.Convert.ToString(stoticniDeo);
		podaciUPlayerFajluAzurirani += System.Convert.ToString(deoMinuta);
		podaciUPlayerFajluAzurirani += System.Convert.ToString(hiljaditiDeo);
		
		// kraj unos preostalog vremena----------------------------
		
		pom = currentPlayerTimedRelaxedMode;
		// The mode is written as one character at offset 37 and must be a single digit, or every
		// later offset shifts.
		podaciUPlayerFajluAzurirani += System.Convert.ToString(pom);
		
		// intersition: dodajem ono sto ne smem da modifikujem
		
		podaciUPlayerFajluAzurirani += igrac[38];
		podaciUPlayerFajluAzurirani += igrac[39];
		podaciUPlayerFajluAzurirani += igrac[40];
		// kraj interseciton
		
		
		// brojLevela
		pom = brojLevela;
		desetiDeo = pom / 100; 
		pom %= 100;
		stoticniDeo = pom / UKUPAN_BROJ_REDOVA_U_MENIJU;
		pom %= UKUPAN_BROJ_REDOVA_U_MENIJU;
		hiljaditiDeo = pom;
		podaciUPlayerFajluAzurirani += System.Convert.ToString(desetiDeo);
		podaciUPlayerFajluAzurirani += System.Convert.ToString(stoticniDeo);
		podaciUPlayerFajluAzurirani += System.Convert.ToString(hiljaditiDeo);
		
		//kraj brojLevela
		
		for (i = 44; i < 100; i++)
		{
			podaciUPlayerFajluAzurirani += igrac[i];
		}
		
		// unos dali se trazi predmet i dali je predmet nadjen
		// svaka prostorija: [index + i*2]	  [index + i*2 + 1] 	
		for (i = 0; i < UKUPAN_BROJ_PREDMETA; i++) //slova 100 - 220
		{
			if (levelZavrsen == 1)
			{
				podaciUPlayerFajluAzurirani += "00";
			}
			else
			{
				podaciUPlayerFajluAzurirani += System.Convert.ToString(this.currentPlayerDaLiSeTraziDatiPredmet[i]);
				podaciUPlayerFajluAzurirani += System.Convert.ToString(this.currentPlayerDaLiJeNadjenDatiPredmet[i]);
			}
		}
		
		// intersition --------------------
		//slova od 220 do 300 se ne menjaju
		for (i = 220; i < 300; i++) {
			podaciUPlayerFajluAzurirani += igrac[i];
		}
		//kraj intersiction
		// UNOS broja zvezdica-------------
		//slova od 300 do 420 sadrze podatke o broju zvezdica svakog od levela
		for (i = 0; i < UKUPAN_BROJ_NIVOA; i++)
		{
			// Each level's star count is one character at offset 300 + level - 1, and only a
			// higher star count replaces the stored one. A count of 10 or more would write two
			// characters and shift the layout.
			if (i == brojLevela - 1) {
				if (levelZavrsen == 1) {
					int brojZvezdicaPostojeceNaNivou = igrac[300 + i] - 48;
					if (currentPlayerOsvojenBrojZvezdica > brojZvezdicaPostojeceNaNivou)
					{
						podaciUPlayerFajluAzurirani += System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
					}
					else {
						podaciUPlayerFajluAzurirani += igrac[300 + i];
					}
				} else {
					podaciUPlayerFajluAzurirani += igrac[300 + i];
				}
			}
			else
			{
				podaciUPlayerFajluAzurirani += igrac[300 + i];
			}
		}
		
		// intersciton
		// slova od 420 do 1000 se ne menjaju
		for (i = 420; i < 1000; i++)
		{
			podaciUPlayerFajluAzurirani += igrac[i];
		}
		//kraj intersiction
		
		// unos score level-a. 
		//Ovde se razlikuju 2 slucan:
		// 1. kada je int nivLevelZavrsen = 1 tada se propituje 
		// 2. kada je int nivLevelZavrsen = 0 tada se samo ponavlja podatak iz player.text fajla
		
		// u ovoj for petlji se ispituju slova od 1000 do 1200. (svaki level ima svoja 10 slova: 1000 - 1009, 1010 - 1019,...,1190 - 1199)
		int najboljiBrojPoena;
		for (i = 0; i < UKUPAN_BROJ_NIVOA; i++)
		{
			// Each level's best score is a 10-character record at 1000 + 10 * (level - 1): seven
			// score digits followed by three further characters. It is rewritten only on
			// completion with a strictly higher score, and then the last three characters become
			// "000".
			if (i == brojLevela - 1 && levelZavrsen == 1)
			{
				najboljiBrojPoena = 1000000*(igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i] - 48) + 100000 * (igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 1] - 48) + 10000 * (igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 2] - 48) + 1000 * (igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 3] - 48) 
						+ 100 * (igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 4] - 48) + 10 * (igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 5] - 48) + (igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i +6] - 48); 
				if (currentPlayerBrojPoena > najboljiBrojPoena) // trenutni score je veci od najboljeg score-a
				{
					//sprema cuvamo prvih 7 slova
					pom = currentPlayerBrojPoena;
					// desetiDeoMinuta is reused here to hold the millions digit of the score, not
					// minutes.
					desetiDeoMinuta = pom / 1000000;
					pom %= 1000000;
					deo100hiljadi = pom / 100000;
					pom %= 100000;
					
					deo10hiljadi = pom / 10000;
					pom %= 10000;
					
					deoHiljadice = pom / 1000;
					pom %= 1000;
					
					deoStotine = pom / 100;
					pom %= 100;
					
					deoDecine = pom / 10;
					pom %= 10;
					
					deoJedinice = pom;
					
					podaciUPlayerFajluAzurirani += System.Convert.ToString(desetiDeoMinuta);
					podaciUPlayerFajluAzurirani += System.Convert.ToString(deo100hiljadi);
					podaciUPlayerFajluAzurirani += System.Convert.ToString(deo10hiljadi);
					podaciUPlayerFajluAzurirani += System.Convert.ToString(deoHiljadice);
					podaciUPlayerFajluAzurirani += System.Convert.ToString(deoStotine);
					podaciUPlayerFajluAzurirani += System.Convert.ToString(deoDecine);
					podaciUPlayerFajluAzurirani += System.Convert.ToString(deoJedinice);
					podaciUPlayerFajluAzurirani += "000";
				}
				else { // trenutni score je manji od najboljeg score-a
					podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i];
					podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 1];
					podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 2];
					podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 3];
					podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 4];
					podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i +5];
					podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 6];
					podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 7];
					podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 8];
					podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 9];
				}
			} 
			else { // ucitavam podatak o svakom od levela u igri. i = 0 - odnosi se prvi level. i = 1 se odnosi na drugi level. Izmedju njih je razlika od 10 int-a
				podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i];
				podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 1];
				podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 2];
				podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 3];
				podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 4];
				podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 5];
				podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 6];
				podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 7];
				podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 8];
				podaciUPlayerFajluAzurirani += igrac[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i + 9];
			}
		} // kraj petlje za unos score levela
		
		// Everything from offset 2200 to the end of the file is copied unchanged. The file must be
		// at least 2200 characters long, or the indexing above throws.
		for (i = 2200; i < igrac.Length; i++)
		{
			podaciUPlayerFajluAzurirani += igrac[i];
		}
		// kraj unosa podataka u fajl. fajl je upisan
		
		File.WriteAllText (docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", podaciUPlayerFajluAzurirani); 
	}
	
	public void UzmiPodatkeOProgresuIgracaIzFajla (int index) 
	{
		docpath = Application.persistentDataPath;		
		
		// BEGIN player.text fajl
		string igraciPodaci = File.ReadAllText (docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		
		int pom;
		pom = 1000000 * (igraciPodaci[26] - 48) + 100000 * (igraciPodaci[27] - 48) + 10000 * (igraciPodaci[28] - 48) + 1000 * (igraciPodaci[29] - 48) + 100 * (igraciPodaci[30] - 48) 
			+ 10 * (igraciPodaci[31] - 48) + igraciPodaci[32] - 48; // dobar
		currentPlayerBrojPoena = pom; // do 9 999 999
		
		// Remaining time is stored as four digits read as tens of minutes, minutes, tens of
		// seconds and seconds, so "1234" gives 600 + 120 + 30 + 4 = 754 seconds.
		currentPlayerPreostaloVreme = 600 * (igraciPodaci[33] - 48)  + 60 * (igraciPodaci[34] - 48) + 10 * (igraciPodaci[35] - 48) + igraciPodaci[36] - 48;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		currentPlayerTimedRelaxedMode = igraciPodaci[37] - 48;
		if(currentPlayerTimedRelaxedMode == 0)
		{
			this.levelTimedRelaxedModeToggle.isOn = false;
		}
		else 
		{
			this.levelTimedRelaxedModeToggle.isOn = true;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Values come from the digit characters at offset 100 + 2i and 100 + 2i + 1.
			// LevelCompleted and the hint code treat 1/0 as searched/unfound.
			this.currentPlayerDaLiSeTraziDatiPredmet[i] = igraciPodaci[100 + i*2] - 48; // dobar
			this.currentPlayerDaLiJeNadjenDatiPredmet[i] = igraciPodaci[100 + i*2 + 1] - 48; //dobar
		}
		
		// Reads this level's star digit. brojLevela must be at least 1, or the offset lands before
		// 300.
		this.currentPlayerOsvojenBrojZvezdica = igraciPodaci[300 + brojLevela - 1] - 48;
	} // end void UzmiPodatkeOProgresuIgracaIzFajla (int index) 
	
	public void UzmiPodatkeOTimedRelaxedMode (int index) 
	{
		docpath = Application.persistentDataPath;		
		
		// BEGIN player.text fajl
		string igraciPodaci = File.ReadAllText (docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		
		currentPlayerTimedRelaxedMode = igraciPodaci[37] - 48;
		if(currentPlayerTimedRelaxedMode == 0)
		{
			this.levelTimedRelaxedModeToggle.isOn = false;
		}
		else 
		{
			this.levelTimedRelaxedModeToggle.isOn = true;
		}
	}
	
	public void ProslediIndexAktivnogIgraca(int ind)
	{
		this.activePlayerIndex = ind;
	}
	
} // end script Level13.cs
