using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level21 : MonoBehaviour {
	
	//IGRA
	public void AnimirajHint() {
		// Runs once per frame while hintUToku is set. Each of the eight stars moves through three
		// phases in turn, tracked by animacija1/2/3HintUToku, and each phase has its own timer per
		// star. Nothing here sets hintUToku to true, so the caller must set it after
		// PostaviPocenteVrednostiZaHint.
		if (hintUToku == true) {
			// The total time drives only the spin angle, so all stars turn in step whatever phase
			// each is in.
			timeOfAnimationHintTotal += Time.deltaTime;
			
				// The target is re-read every frame from the item's current position, so the stars
				// follow the item if it moves while the hint is running.
				krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			
			for (int i = 0; i < 8; i++) {
				
				if (animacija1HintUToku[i] == true) {
					
					// Star i waits i*KASNJENJE_ZVEZDICE seconds before it appears, which staggers
					// the eight stars along the path.
					if (timeOfAnimationHint1[i]	>=	i*KASNJENJE_ZVEZDICE) {
					
						// With t as the timer minus the star's delay, t/2 runs from 0 to 1 over
						// two seconds. This gives a straight line from the start point to the
						// target, plus a sine wobble whose amplitude scales with
						// vrednostZumiranja. Example: at t = 1 the star sits halfway, apart from
						// the wobble.
						trenutnaPozicijaXZvezdiceZaHint[i]	=	pocetnaPozicijaXHint	+	(krajnjaPozicijaXHint-pocetnaPozicijaXHint)*((timeOfAnimationHint1[i]-(i*KASNJENJE_ZVEZDICE))/2)
															+	vrednostZumiranja*50*Mathf.Sin(18.849552f*(timeOfAnimationHint1[i]-(i*KASNJENJE_ZVEZDICE))/2);
					
						// Y aims 50 units below the target point instead of at it.
						trenutnaPozicijaYZvezdiceZaHint[i]	=	pocetnaPozicijaYHint	+	(krajnjaPozicijaYHint-pocetnaPozicijaYHint-50)*((timeOfAnimationHint1[i]-(i*KASNJENJE_ZVEZDICE))/2)
															+	vrednostZumiranja*50*Mathf.Sin(18.849552f*(timeOfAnimationHint1[i]-(i*KASNJENJE_ZVEZDICE))/2);
					
						// The absolute cosine makes alpha pulse between base*SCALE_NORMAL_LEPTIR
						// and base*(SCALE_NORMAL_LEPTIR+0.3).
						float alpha	=	alphaZvezdiceZaHint[i]*(SCALE_NORMAL_LEPTIR+Mathf.Abs(0.3f*Mathf.Cos(5*timeOfAnimationHint1[i]+(i*KASNJENJE_ZVEZDICE))));
						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition	=	new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0);
						zvezdicaZaHint[i].transform.localScale		=	new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0);
						zvezdicaZaHint[i].transform.localEulerAngles=	new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
						// Reading Renderer.material gives each star its own material instance in
						// Unity, so this alpha affects only this star.
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color	=	new Color(1,1,1,alpha);
					}
					
					timeOfAnimationHint1[i] += Time.deltaTime;
					
					// When the two-second flight ends, the overshoot past 2 + delay is carried
					// into the phase 2 timer, so no time is lost. Example: with a delay of 0.3 and
					// a timer of 2.32, phase 2 starts at 0.02.
					if (timeOfAnimationHint1[i] > 2+(i*KASNJENJE_ZVEZDICE)) {
						animacija1HintUToku[i]	=	false;
						animacija2HintUToku[i]	=	true;
						timeOfAnimationHint2[i] =	timeOfAnimationHint1[i]-2-(i*KASNJENJE_ZVEZDICE);
						timeOfAnimationHint1[i]	=	0;
					}
					
					if (timeOfAnimationHint1[i]	> (i*KASNJENJE_ZVEZDICE) && timeOfAnimationHint1[i]	<= 2+(i*KASNJENJE_ZVEZDICE)) {
						animacija1HintUToku[i]	=	true;
					}
					
				} else if (animacija2HintUToku[i] == true) {
				
					// Phase 2 orbits the target on a circle of radius vrednostZumiranja*50. The
					// angle grows as 2*t/VREME_OKRETANJA_ZVEZDICE_HINT2, so a larger constant
					// gives a slower orbit.
					trenutnaPozicijaXZvezdiceZaHint[i]	= krajnjaPozicijaXHint	- vrednostZumiranja*50*Mathf.Sin((2*timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2));
					trenutnaPozicijaYZvezdiceZaHint[i]	= krajnjaPozicijaYHint	- vrednostZumiranja*50*Mathf.Cos((2*timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2));
					float alpha	=	alphaZvezdiceZaHint[i]*(SCALE_NORMAL_LEPTIR+Mathf.Abs(0.3f*Mathf.Cos(5*timeOfAnimationHint1[i]+(i*KASNJENJE_ZVEZDICE))));
					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].transform.localPosition	=	new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0);
					zvezdicaZaHint[i].transform.localScale		=	new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0);
					zvezdicaZaHint[i].transform.localEulerAngles=	new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color	=	new Color(1,1,1,alpha);
					timeOfAnimationHint2[i] += Time.deltaTime;
					
					// Phase 2 lasts until its timer passes 5 s. The timer is handed to phase 3
					// unchanged, so the orbit continues without a jump.
					if (timeOfAnimationHint2[i] > 5) {
						animacija2HintUToku[i]	=	false;
						animacija3HintUToku[i]	=	true;
						timeOfAnimationHint3[i]	=	timeOfAnimationHint2[i];
						timeOfAnimationHint2[i]	=	0;
					}
					
				} else if (animacija3HintUToku[i] == true) {
					
					trenutnaPozicijaXZvezdiceZaHint[i]	= krajnjaPozicijaXHint	- vrednostZumiranja*50*Mathf.Sin((2*timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2));
					trenutnaPozicijaYZvezdiceZaHint[i]	= krajnjaPozicijaYHint	- vrednostZumiranja*50*Mathf.Cos((2*timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2));
					// The phase 3 timer starts just above 5, so alpha falls by 0.5 per second from
					// the base. For example, at 6 s alpha is base - 0.5, and it is held at 0 once
					// it would go negative.
					float alpha	 =	alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5)/2;
					if (alpha <= 0) {
						alpha = 0;
					}
					
					zvezdicaZaHint[i].transform.localPosition	=	new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0);
					zvezdicaZaHint[i].transform.localScale		=	new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0);
					zvezdicaZaHint[i].transform.localEulerAngles=	new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color	=	new Color(1,1,1,alpha);
					timeOfAnimationHint3[i] += Time.deltaTime;
					
					// At 7 s the star is hidden and leaves all phases. The whole hint ends when
					// star 7 finishes, which is the last star to start whenever KASNJENJE_ZVEZDICE
					// is positive.
					if (timeOfAnimationHint3[i] >= 7) {
						zvezdicaZaHint[i].SetActive(false);
						if (i == 7) {
							hintUToku = false;
						}
						animacija3HintUToku[i]	=	false;						
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Counts the items that are searched for (flag 1) but not yet found (flag 0), and returns true
	/// when at least one remains. If no item is searched for, or every searched item is found, it
	/// returns false.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji() {
		bool	ret		=	false;
		int		brojPreostalihPredmeta	=	0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				brojPreostalihPredmeta++;
			}
		}
		if (brojPreostalihPredmeta > 0) {
			ret = true;
		}
		return ret;
	}
	
	/// <summary>
	/// Prepares a new hint. It arms phase 1 for all eight stars, picks a random remaining item as
	/// the target, resets positions and timers, and shows the stars.
	/// </summary>
	public void PostaviPocenteVrednostiZaHint () {
		// Without a remaining item the random pick below would have nothing to choose from. In
		// that case the else branch only clears the phase flags and timers.
		if (DaLiPostojiHintUProstoriji() == true) {
			for (int i = 0; i < 8; i++) {
				if (i == 0) {
					animacija1HintUToku[i]	=	true;
				} else {
					animacija1HintUToku[i]	=	true;
				}
				animacija2HintUToku[i]	=	false;				
				animacija3HintUToku[i]	=	false;
			}
			
			//POCETNE VREDNOSTI KOORDINATA ZA HINT
			pocetnaPozicijaXHint = -927f;
			// All stars start from the same point; -640f*0.8f equals -512, the same Y that
			// NasilnoOkoncajHint uses.
			pocetnaPozicijaYHint = -640f*0.8f;

			int brojac=0;
			int c=0;
			// The array is sized by UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE. If more items are searched
			// for and unfound than that, the store at c throws IndexOutOfRangeException.
			int[] redniBrojPredmetaKojiSeTrazi = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
					redniBrojPredmetaKojiSeTrazi[c] = i;
					c++;
					brojac++;
				}
			}
			
			// Random.Range with int arguments excludes the upper bound, so the pick lies in
			// 0..brojac-1, and brojac is at least 1 thanks to the check above. Example: remaining
			// items at indices 4, 9 and 12 with a pick of 1 aim the hint at item 9.
			int brPredmetaZaHint	=	Random.Range(0,brojac);
			krajnjaPozicijaXHint	=	aktuelnaPozicijaXPredmeta[redniBrojPredmetaKojiSeTrazi[brPredmetaZaHint]];
			krajnjaPozicijaYHint	=	aktuelnaPozicijaYPredmeta[redniBrojPredmetaKojiSeTrazi[brPredmetaZaHint]];
			// This index is stored so that AnimirajHint can re-read the item's position every
			// frame.
			redniBrojPredmetaNaKojiPokazujeHint = redniBrojPredmetaKojiSeTrazi[brPredmetaZaHint];
			
			//PODESAVA SE U SKLADU SA POCETNIM I KRAJNJIM POZICIJAMA
			for (int i=0; i<8; i++) {
				trenutnaPozicijaXZvezdiceZaHint[i]	=	pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i]	=	pocetnaPozicijaYHint;
			}
			
			for (int i=0; i<8; i++) {
				timeOfAnimationHint1[i]	=	0f;
				timeOfAnimationHint2[i]	=	0f;
				timeOfAnimationHint3[i]	=	0f;
			}
			
			timeOfAnimationHintTotal	=	0f;
			trenutnoVremePunjenjaHint	=	0f;
			
			zvezdicaZaHint[0].SetActive(true);
			for (int i = 0; i < 8; i++) {
				zvezdicaZaHint[i].SetActive(true);
				// A lower index gets a higher sorting order, so star 0 draws on top of the others.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100-i;
			}
		} else {
			for (int i = 0; i < 8; i++) {
				if (i == 0) {
					animacija1HintUToku[i]	=	false;
				} else {
					animacija1HintUToku[i]	=	false;
				}
				animacija2HintUToku[i]	=	false;				
				animacija3HintUToku[i]	=	false;
			}
			for (int i = 0; i < 8; i++) {
				timeOfAnimationHint1[i]	=	0f;
				timeOfAnimationHint2[i]	=	0f;
				timeOfAnimationHint3[i]	=	0f;
			}
			timeOfAnimationHintTotal = 0;
		}
	}

	/// <summary>
	/// Stops a hint at once. It clears the phase flags and timers, returns every star to the start
	/// point with its base alpha, and hides it, so the next PostaviPocenteVrednostiZaHint starts
	/// from a known state. The value -100 marks that the hint points at no item.
	/// </summary>
	public void NasilnoOkoncajHint () {
		
		hintUToku = false;
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		
		for (int i = 0; i < 8; i++) {
			animacija1HintUToku[i]	=	false;
			animacija2HintUToku[i]	=	false;				
			animacija3HintUToku[i]	=	false;
		}
		
		//POCETNE VREDNOSTI KOORDINATA ZA HINT
		pocetnaPozicijaXHint = -927f;
		pocetnaPozicijaYHint = -512f;
		
		for (int i = 0; i < 8; i++) {
			trenutnaPozicijaXZvezdiceZaHint[i]	=	-927f;
			trenutnaPozicijaYZvezdiceZaHint[i]	=	-640f*0.8f;
			zvezdicaZaHint[i].transform.localPosition	=	new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0);
			// Restoring the base alpha undoes any phase 3 fade still left on the star's material.
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color	=	new Color(1,1,1,alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);
		}
		
		for (int i=0; i<8; i++) {
			timeOfAnimationHint1[i]	=	0f;
			timeOfAnimationHint2[i]	=	0f;
			timeOfAnimationHint3[i]	=	0f;
		}
		timeOfAnimationHintTotal = 0;
	}
	
	/// <summary>
	/// Returns true when no item is both searched for and unfound, including the case where nothing
	/// is searched for at all.
	/// </summary>
	public bool LevelCompleted () {
		bool ret=true;
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[j] == 0) {
				ret = false;
			}
		}
		return ret;
	}

	/// <summary>
	/// Rebuilds the active player's save file character by character at fixed offsets. Untouched
	/// ranges are copied from the old content, progress fields are rewritten, and the whole string
	/// is written back. levelZavrsen == 1 marks a finished level: current-level progress is cleared
	/// and best results are kept. The old content must reach past offset 2199, or indexing throws
	/// IndexOutOfRangeException.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen) {

		string	content;
		// Offsets 0-1 are replaced by "A2", and the loop below copies offsets 2-19 unchanged.
		string	firstPartOfNewFileContent = "A2";
		docpath = Application.persistentDataPath;
		// The file name is Player followed by activePlayerIndex+1, so index 0 reads Player1.text;
		// File.ReadAllText throws if the file does not exist.
		content = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text");
		
		for (int i = 2; i<20; i++) {
			firstPartOfNewFileContent += content[i];
		}
		
		int		tmpVal_1, tmpVal_100, tmpVal_10, tmpVal_1000;
		int		tmpVal_10000, tmpVal_100000, tmpVal_1000000;
		int		snimljenaVrednost;
		
		// Splits brojLevela into three decimal digits; for example, 47 gives 0, 4 and 7. A value
		// of 1000 or more would make tmpVal_100 two characters long and shift every later offset.
		int	tmpInt	=	brojLevela;
		tmpVal_100	=	tmpInt/100;
		tmpInt		=	tmpInt%100;
		tmpVal_10	=	tmpInt/10;
		tmpInt		=	tmpInt%10;
		tmpVal_1	=	tmpInt;

		if (levelZavrsen == 1) {
			// Subtracting 48 turns each ASCII digit into its value, so "015" gives 15. On
			// completion, offsets 20-22 keep the larger of the stored value and brojLevela, so the
			// highest level reached is never lowered.
			snimljenaVrednost	=	((content[20]-48)*100) + ((content[21]-48)*10) + (content[22]-48);
			if (snimljenaVrednost > brojLevela) {
				firstPartOfNewFileContent += content[20];
				firstPartOfNewFileContent += content[21];
				firstPartOfNewFileContent += content[22];
			} else {
				firstPartOfNewFileContent += System.Convert.ToString(tmpVal_100);
				firstPartOfNewFileContent += System.Convert.ToString(tmpVal_10);
				firstPartOfNewFileContent += System.Convert.ToString(tmpVal_1);
			}
		} else {
			firstPartOfNewFileContent += content[20];
			firstPartOfNewFileContent += content[21];
			firstPartOfNewFileContent += content[22];
		}
		
		// Offsets 23-25 receive the level digits again, unless the level was finished.
		tmpInt	=	brojLevela;
		tmpVal_100	=	tmpInt/100;
		tmpInt		=	tmpInt%100;
		tmpVal_10	=	tmpInt/10;
		tmpInt		=	tmpInt%10;
		tmpVal_1	=	tmpInt;
		if (levelZavrsen == 1) {	//AKO JE POSLEDNJI NIVO -> SETUJES SVE NA 0
			firstPartOfNewFileContent += "0";
			firstPartOfNewFileContent += "0";
			firstPartOfNewFileContent += "0";
		} else {	//U SUPROTNOM SAMO UPISI POSLEDNJI NIVO NA KOME SI BIO, PA CU MOCI DA NASTAVIM IGRU SA OVOG NIVOA OSTALIH NIVOA NEMA TREBA DIRATI
			firstPartOfNewFileContent += System.Convert.ToString(tmpVal_100);
			firstPartOfNewFileContent += System.Convert.ToString(tmpVal_10);
			firstPartOfNewFileContent += System.Convert.ToString(tmpVal_1);
		}
		
		//BROJ POENA
		tmpInt			=	currentPlayerBrojPoena;
		// The score becomes seven digits at offsets 26-32; for example, 1234 is written as
		// 0001234. A score of 10,000,000 or more would make the first digit two characters long
		// and shift the layout.
		tmpVal_1000000	=	tmpInt/1000000;
		tmpInt			=	tmpInt%1000000;
		tmpVal_100000	=	tmpInt/100000;
		tmpInt			=	tmpInt%100000;
		tmpVal_10000	=	tmpInt/10000;
		tmpInt			=	tmpInt%10000;
		tmpVal_1000		=	tmpInt/1000;
		tmpInt			=	tmpInt%1000;
		tmpVal_100		=	tmpInt/100;
		tmpInt			=	tmpInt%100;
		tmpVal_10		=	tmpInt/10;
		tmpInt			=	tmpInt%10;
		tmpVal_1		=	tmpInt;
		
		// On completion the running score is stored as zero here, while the best score is handled
		// in the per-level records further down.
		if (levelZavrsen == 1) {
			firstPartOfNewFileContent += "0";
			firstPartOfNewFileContent += "0";
			firstPartOfNewFileContent += "0";
			firstPartOfNewFileContent += "0";
			firstPartOfNewFileContent += "0";
			firstPartOfNewFileContent += "0";
			firstPartOfNewFileContent += "0";
		} else {
			firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_1000000);
			firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_100000);
			firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_10000);
			firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_1000);
			firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_100);
			firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_10);
			firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_1);
		}
		
		//TIMED REMAINING TIME 4 DIGIT SEPARATED ONE BY ONE
		if (levelZavrsen == 1) {
			// Offsets 33-36 take four digits, which UzmiPodatkeOProgresuIgracaIzFajla reads back.
			// A finished level stores UKUPNO_VREME_IGRANJA_TIMED_MODE instead of the remaining
			// time.
			tmpInt = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		} else {
			tmpInt = currentPlayerPreostaloVreme;
		}
		
		tmpVal_10		=	tmpInt%UKUPAN_BROJ_PREDMETA;
		tmpInt			=	tmpInt/UKUPAN_BROJ_PREDMETA;
		tmpVal_1000		=	tmpInt/10;
		tmpVal_100		=	tmpInt%10;
		tmpVal_1		=	tmpVal_10%10;
		tmpVal_10		=	tmpVal_10/10;
		
		firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_1000);
		firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_100);
		firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_10);
		firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_1);
		

		//TIMED RELAXED MODE FLAG
		firstPartOfNewFileContent	+=	System.Convert.ToString(currentPlayerTimedRelaxedMode);
		// Offset 37 holds the relaxed-mode digit just appended, and offsets 38-40 are copied
		// unchanged.
		firstPartOfNewFileContent	+=	content[38];
		firstPartOfNewFileContent	+=	content[39];
		firstPartOfNewFileContent	+=	content[40];
		
		//LEVEL ZAVRSEN FIRSTTIME
		tmpInt = brojLevela;
		tmpVal_100 = tmpInt/100;
		tmpInt = tmpInt%100;
		tmpVal_10 = tmpInt/10;
		tmpInt = tmpInt%10;
		tmpVal_1 = tmpInt;
		// Offsets 41-43 receive brojLevela whether or not the level was finished.
		firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_100);
		firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_10);
		firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_1);
		
		// Offsets 44-99 are copied, then two digits per item (searched, found) start at offset
		// 100. The copy that resumes at 220 keeps the offsets aligned only when
		// UKUPAN_BROJ_PREDMETA is 60.
		for (int i=44; i<100; i++) {
			firstPartOfNewFileContent	+=	content[i];
		}

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			if (levelZavrsen == 1) {
				firstPartOfNewFileContent	+=	"0";
				firstPartOfNewFileContent	+=	"0";
			} else {
				firstPartOfNewFileContent	+=	System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[j]);
				firstPartOfNewFileContent	+=	System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[j]);
			}
		}
		
		for (int i=220; i<300; i++) {
			firstPartOfNewFileContent	+=	content[i];
		}
		
		//PROVERAVA SE BROJ OSVOJENIH ZVEZDICA
		for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) {
			// Each level has one star-count digit starting at offset 300, and brojLevela is
			// 1-based, so level 1 uses offset 300. The copy that resumes at 420 stays aligned only
			// when UKUPAN_BROJ_NIVOA is 120. The current level's digit is replaced only when a
			// finished level beats the stored count.
			if (i == brojLevela - 1) {
				if (levelZavrsen == 1) {
					snimljenaVrednost	=	(content[300 + i]-48);
					if (currentPlayerOsvojenBrojZvezdica > snimljenaVrednost) {
						firstPartOfNewFileContent	+=	System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
					} else {
						firstPartOfNewFileContent	+=	content[300 + i];
					}
				} else {
					firstPartOfNewFileContent	+=	content[300 + i];
				}
			} else {
				firstPartOfNewFileContent	+=	content[300 + i];
			}
		}
		
		for (int i = 420; i < 1000; i++) {
			firstPartOfNewFileContent	+=	content[i];
		}
		
		//PROVERA DA LI JE BROJ POENA ZA OVEJ I LEVEL BOLJI
		for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) {
			// Each level's record starts at 1000 + UKUPAN_BROJ_REDOVA_U_MENIJU*i, and ten
			// characters of it are written: a seven-digit best score and three more. A new best
			// replaces the score and sets the last three characters to 000; otherwise all ten are
			// copied.
			if (i == brojLevela-1 && levelZavrsen == 1) {
				// Example: a record starting "0004500" parses to 4500, so a finished level worth
				// 5000 points overwrites it.
				int	najboljiBrojPoena = 
				(1000000*(content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i]-48))		+
				(100000*(content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+1]-48))		+
				(10000*(content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+2]-48))		+
				(1000*(content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+3]-48))		+
				(100*(content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+4]-48))		+
				(10*(content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+5]-48))			+ 
				(content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+6]-48);
				
				if (currentPlayerBrojPoena > najboljiBrojPoena) {

					tmpInt			=	currentPlayerBrojPoena;
					tmpVal_1000000	=	tmpInt/1000000;
					tmpInt			=	tmpInt%1000000;
					tmpVal_100000	=	tmpInt/100000;
					tmpInt			=	tmpInt%100000;
					tmpVal_10000	=	tmpInt/10000;
					tmpInt			=	tmpInt%10000;
					tmpVal_1000		=	tmpInt/1000;
					tmpInt			=	tmpInt%1000;
					tmpVal_100		=	tmpInt/100;
					tmpInt			=	tmpInt%100;
					tmpVal_10		=	tmpInt/10;
					tmpInt			=	tmpInt%10;
					tmpVal_1		=	tmpInt;
					
					firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_1000000);
					firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_100000);
					firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_10000);
					firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_1000);
					firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_100);
					firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_10);
					firstPartOfNewFileContent	+=	System.Convert.ToString(tmpVal_1);
					
					//STAVI COUNTERE U 3 REDA TAKO DA I COUNTER TIMELIMIT IMA ISTI BROJ KARAKTERA
					firstPartOfNewFileContent	+=	"000";
				} else {
					firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i];
					firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+1];
					firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+2];
					firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+3];
					firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+4];
					firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+5];
					firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+6];
					firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+7];
					firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+8];
					firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+9];
				}
			} else {
				firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i];
				firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+1];
				firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+2];
				firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+3];
				firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+4];
				firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+5];
				firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+6];
				firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+7];
				firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+8];
				firstPartOfNewFileContent	+=	content[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*i+9];
			}
		}
		
		// Everything from offset 2200 onward is copied as is. The new content has the old length
		// only when every earlier section kept its size.
		for (int i=2200; i<content.Length; i++) {
			firstPartOfNewFileContent	+=	content[i];
		}
		// WriteAllText replaces the whole file in one call, with the same path that was read.
		File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text", firstPartOfNewFileContent);
	}

	/// <summary>
	/// Loads the active player's score, remaining time, relaxed-mode flag and per-item search state
	/// from the offsets that UpdateFileOAktivnomIgracu writes. It also reads the star count for the
	/// current level at offset 300 + brojLevela - 1, so brojLevela must be set and at least 1
	/// before the call.
	/// </summary>
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index) {
		
		int		tmpBrBod1000000	=	0;
		int		tmpBrBod100000	=	0;
		int		tmpBrBod10000	=	0;
		int		tmpBrBod1000	=	0;
		int		tmpBrBod100		=	0;
		int		tmpBrBod10		=	0;
		int		tmpBrBod1		=	0;
		
		int		tmpVrZav600		=	0;
		int		tmpVrZav60		=	0;
		int		tmpVrZav10		=	0;
		int		tmpVrZav1		=	0;
		
		//OTVARA SE I CITA SE SADRZAJ IGRACA KOJI JE APLIKACIJA UPALILA
		string	content;
		docpath = Application.persistentDataPath;
		content = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text");
		
		
		
		//READ FROM FILE VALUE BROJ POENA
		tmpBrBod1000000	=	(content[26]-48)*1000000;
		tmpBrBod100000	=	(content[27]-48)*100000;
		tmpBrBod10000	=	(content[28]-48)*10000;
		tmpBrBod1000	=	(content[29]-48)*1000;
		tmpBrBod100		=	(content[30]-48)*100;
		tmpBrBod10		=	(content[31]-48)*10;
		tmpBrBod1		=	(content[32]-48);
		// The seven digits at offsets 26-32 are summed by place value; for example, 0001234 gives
		// 1234.
		currentPlayerBrojPoena	=	tmpBrBod1000000 + tmpBrBod100000 + tmpBrBod10000 + tmpBrBod1000 + tmpBrBod100 + tmpBrBod10 + tmpBrBod1;
		
		//READ FROM FILE VALUE PREOSOTALO VREME
		tmpVrZav600	=	((content[33]-48)*100)*6;
		tmpVrZav60	=	(content[34]-48)*10*6;
		tmpVrZav10	=	(content[35]-48)*10;
		tmpVrZav1	=	content[36]-48;
		// The four digits at offsets 33-36 are weighted 600, 60, 10 and 1, so 0230 gives 0 + 120 +
		// 30 + 0 = 150.
		currentPlayerPreostaloVreme =	tmpVrZav600 + tmpVrZav60 + tmpVrZav10 + tmpVrZav1;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

		//READ FILE CONTENT TO DETERMINE CURRENT VALUE OF THE FLAG enable|disable relaxed mode
		currentPlayerTimedRelaxedMode = content[37]-48;
		// Any digit other than 0 turns the toggle on.
		if (currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
		}

		//UPISUJE SE PODATAK KOJI PREDMETI SE TRAZE I KOJI SU RESENI
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Item i's searched and found flags sit at offsets 100+2i and 101+2i, matching the
			// pairs written on save.
			currentPlayerDaLiSeTraziDatiPredmet[i]	=	content[100+2*i]-48;
			currentPlayerDaLiJeNadjenDatiPredmet[i]	=	content[100+2*i+1]-48;
		}
		
		//UZIMA SE BROJ OSVOJENIH ZVEZDICA
		currentPlayerOsvojenBrojZvezdica = content[300 + (brojLevela-1)]-48;
	}

	//READ FILE CONTENT TO DETERMINE CURRENT VALUE OF THE FLAG enable|disable relaxed mode
	public void UzmiPodatkeOTimedRelaxedMode(int index) {
		
		// Reads only the relaxed-mode digit at offset 37 and syncs the toggle, leaving score and
		// item state untouched.
		string	content;
		docpath = Application.persistentDataPath;
		content = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text");
		
		currentPlayerTimedRelaxedMode = content[37]-48;

		if (currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
		}
	}
	
	/// <summary>
	/// Sets the index that every file method here uses to build the Player file name, so it must be
	/// called before any of them.
	/// </summary>
	public void ProslediIndexAktivnogIgraca (int ind) {
		activePlayerIndex = ind;
	}
}
