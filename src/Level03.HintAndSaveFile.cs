/*
 * Per-frame animation and save logic for Level03. One butterfly drifts across the screen, with its
 * Y target re-picked every 0.3 s. The hint button fills over time, and eight stars fly in three
 * phases toward a randomly chosen item that is sought but not yet found. UpdateFileOAktivnomIgracu
 * rewrites the player's fixed-offset text file by copying unchanged ranges and splicing in digit
 * fields, and UzmiPodatkeOProgresuIgracaIzFajla reads the same offsets back.
 * PostaviPocenteVrednostiZaHint prepares the per-star flag and timer arrays that AnimirajHint
 * advances each frame while hintUToku is true.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level03 : MonoBehaviour {
	
	// pomocne promenljive za AnimirajZanimacijuLeptir() metodu: 
	public void AnimirajZanimacijuLeptir () {
		// Scale is recomputed on every call, so a change of vrednostZumiranja takes effect
		// mid-flight.
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;		
		// zanimacije u pozadine
		// leptiri koji sleću
			// za leptira 1
		if (zanimacijaUTokuLeptir) {
			// Branches 1 and 2 are identical except for the object moved: zanimacijaLeptir or
			// zanimacijaLeptirBlue. With any other value of redniBrojZanimacijeLeptir only the
			// scale variable is updated.
			if(redniBrojZanimacijeLeptir==1) {
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				// Every 0.3 s a new vertical segment starts at the current Y and aims at an offset
				// of -40 plus Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA). The offset
				// therefore lies between -40 and MAX-40.
				if(protekloVremeNakonPromeneSmeraLeptira>=0.3f) {
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir+ (-40f+1f * Random.Range(0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}
				
				// X is interpolated over the whole flight, so halfway through UKUPNO_VREME the
				// butterfly is halfway between the start and end X. Y is interpolated only within
				// the current 0.3 s segment, which gives a zigzag of straight pieces.
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir+ (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir)*(timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir+ (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir)*(protekloVremeNakonPromeneSmeraLeptira/0.3f);
				zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);
				zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1f);
				
				// Clearing zanimacijaUTokuLeptir stops further updates, and
				// InicijalizujPromenljiveZaZanimacijuLeptir restores the start state so the next
				// flight begins from scratch.
				if ( timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR  ) {
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0f;
					zanimacijaLeptir.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
					
				}
			}
			
			
			// za leptira 2
			if(redniBrojZanimacijeLeptir==2) {
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				if(protekloVremeNakonPromeneSmeraLeptira>=0.3f) {
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir+ (-40f+1f * Random.Range(0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}
				
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir+ (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir)*(timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir+ (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir)*(protekloVremeNakonPromeneSmeraLeptira/0.3f);
				zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);
				zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1f);
				
				if ( timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR  ) {
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0f;
					zanimacijaLeptirBlue.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
		} 
	}
	
	/// <summary>
	/// Resets the variables first, so the position and scale written below are the reset values
	/// rather than the mid-flight ones. Both butterflies are hidden whichever one was flying.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir() {
		
		InicijalizujPromenljiveZaZanimacijuLeptir();
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1f);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1f);
	}
	
	
	/// <summary>
	/// The fill time accumulates each frame. hintHint is shown only once the time reaches
	/// UKUPNO_VREME_PUNJENJA_HINT, including the exact-equal frame. If that constant were 20, after
	/// 5 s the fill would be 0.25.
	/// </summary>
	public void PuniHint() {
		
		trenutnoVremePunjenjaHint += Time.deltaTime;
		if(trenutnoVremePunjenjaHint<UKUPNO_VREME_PUNJENJA_HINT) {
			hintHint.SetActive(false);
		
		} else {
			hintHint.SetActive(true);
		}
		// The clamp keeps fillAmount at 1 once full and stops the timer from growing without
		// bound.
		if( trenutnoVremePunjenjaHint > UKUPNO_VREME_PUNJENJA_HINT) {
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
		
		float fillIntensity = (trenutnoVremePunjenjaHint)/UKUPNO_VREME_PUNJENJA_HINT;
		buttonZaHint.image.fillAmount = fillIntensity;
	}

	// pomocne promenljive za AnimirajHint() metodu
	public void AnimirajHint() {    // Hint

		// The target is re-read every frame, so the stars follow the chosen item if its position
		// changes during the hint.
		if(hintUToku) {
			timeOfAnimationHintTotal += Time.deltaTime;
			krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			
			// zvezdice se pojavljuju
			for(int index=0;index<8;index++) {
				
				// Phase 1 of star index begins only after a delay of index*KASNJENJE_ZVEZDICE and
				// lasts 2 s. Its local time is timeOfAnimationHint1 minus that delay, so star 3
				// reaches the midpoint 1 s after its own start.
				if(animacija1HintUToku[index]) {
					// pocetak animacije 1 : preko pocetka i kraja
					if(timeOfAnimationHint1[index] >= index*KASNJENJE_ZVEZDICE) {
						
						// The straight path to the target (Y lowered by 50) gets a sine wobble of
						// amplitude 50*zoom with 3 full cycles over the 2 s. At local time 2 s the
						// sine is 0, so the star ends exactly on the lowered target.
						trenutnaPozicijaXZvezdiceZaHint[index] = pocetnaPozicijaXHint+ (krajnjaPozicijaXHint - pocetnaPozicijaXHint)*((timeOfAnimationHint1[index]-index*KASNJENJE_ZVEZDICE)/(2f)) + vrednostZumiranja*50f*Mathf.Sin(3*2f*Mathf.PI*(timeOfAnimationHint1[index]-index*KASNJENJE_ZVEZDICE)/(2f));
						trenutnaPozicijaYZvezdiceZaHint[index] = pocetnaPozicijaYHint+ (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50f)*((timeOfAnimationHint1[index]-index*KASNJENJE_ZVEZDICE)/(2f)) + vrednostZumiranja*50f*Mathf.Sin(3*2f*Mathf.PI*(timeOfAnimationHint1[index]-index*KASNJENJE_ZVEZDICE)/(2f));
						
						// The alpha factor pulses between SCALE_NORMAL_LEPTIR and
						// SCALE_NORMAL_LEPTIR+0.3, times the star's base alpha.
						float alpha = alphaZvezdiceZaHint[index] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f*Mathf.Cos( 5f * timeOfAnimationHint1[index]+index*KASNJENJE_ZVEZDICE)));
						
						zvezdicaZaHint[index].SetActive(true);
						zvezdicaZaHint[index].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[index],trenutnaPozicijaYZvezdiceZaHint[index],0f);
						zvezdicaZaHint[index].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[index],vrednostZumiranja*sizeZvezdiceZaHint[index],0f);
						zvezdicaZaHint[index].transform.localEulerAngles = new Vector3(0f,0f, -BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
						
						// In Unity, reading Renderer.material gives this renderer its own material
						// instance, so each star's colour is set independently.
						zvezdicaZaHint[index].GetComponent<Renderer>().material.color = new Color (1f, 1f, 1f, alpha);
					}
					
					// Time advances after drawing, so each frame shows the pose of the previous
					// time value.
					timeOfAnimationHint1[index] += Time.deltaTime;
					
					// The overshoot past the 2 s window is carried into timeOfAnimationHint2, so
					// the circling motion continues without a jump in time.
					if(timeOfAnimationHint1[index] > 2f + index*KASNJENJE_ZVEZDICE) {
						animacija1HintUToku[index] = false;
						animacija2HintUToku[index] = true;
						timeOfAnimationHint2[index] = timeOfAnimationHint1[index] - (2f + index*KASNJENJE_ZVEZDICE);
						timeOfAnimationHint1[index] = 0f;
					}
					
					// zvezdice
					if(timeOfAnimationHint1[index] > index*KASNJENJE_ZVEZDICE && timeOfAnimationHint1[index] <= 2f + index*KASNJENJE_ZVEZDICE) {
						animacija1HintUToku[index] = true;
					}
				
				} else if(animacija2HintUToku[index]) {
					
					// Phase 2 circles the target at radius 50*zoom, with an angle of
					// 2t/VREME_OKRETANJA_ZVEZDICE_HINT2. At t=0 the star sits at (target X, target
					// Y - 50*zoom), which matches where phase 1 ends when vrednostZumiranja is 1.
					trenutnaPozicijaXZvezdiceZaHint[index] = krajnjaPozicijaXHint-vrednostZumiranja*50f*Mathf.Sin(2f* timeOfAnimationHint2[index]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[index] = krajnjaPozicijaYHint-vrednostZumiranja*50f*Mathf.Cos(2f* timeOfAnimationHint2[index]/VREME_OKRETANJA_ZVEZDICE_HINT2);
						// timeOfAnimationHint1 was set to 0 on entering phase 2, so during this
						// phase the alpha stays at its value for that zero time.
						float alpha = alphaZvezdiceZaHint[index] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f*Mathf.Cos( 5f * timeOfAnimationHint1[index]+index*KASNJENJE_ZVEZDICE)));
						
						zvezdicaZaHint[index].SetActive(true);
						zvezdicaZaHint[index].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[index],trenutnaPozicijaYZvezdiceZaHint[index],0f);
						zvezdicaZaHint[index].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[index],vrednostZumiranja*sizeZvezdiceZaHint[index],0f);
						zvezdicaZaHint[index].transform.localEulerAngles = new Vector3(0f,0f, -BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
						
						zvezdicaZaHint[index].GetComponent<Renderer>().material.color = new Color (1f, 1f, 1f, alpha);
						
						timeOfAnimationHint2[index] += Time.deltaTime;
					// After 5 s phase 3 begins with the same time value, so the circle continues
					// smoothly while it fades.
					if(timeOfAnimationHint2[index]>5f) {
						animacija2HintUToku[index] = false;
						animacija3HintUToku[index] = true;
						timeOfAnimationHint3[index] = timeOfAnimationHint2[index];
						timeOfAnimationHint2[index] = 0f;
					}
					
				} else if(animacija3HintUToku[index]) {
						
						trenutnaPozicijaXZvezdiceZaHint[index] = krajnjaPozicijaXHint-vrednostZumiranja*50f*Mathf.Sin(2f* timeOfAnimationHint3[index]/VREME_OKRETANJA_ZVEZDICE_HINT2);
						trenutnaPozicijaYZvezdiceZaHint[index] = krajnjaPozicijaYHint-vrednostZumiranja*50f*Mathf.Cos(2f* timeOfAnimationHint3[index]/VREME_OKRETANJA_ZVEZDICE_HINT2);
						
						// Alpha drops by 0.5 per second after the 5 s mark. A base alpha of 1
						// reaches 0 at 7 s, when the star is hidden.
						float alpha = alphaZvezdiceZaHint[index] - (timeOfAnimationHint3[index]-5f)/2f;
						if(alpha<=0f) {
							alpha = 0f;
						}
						
						zvezdicaZaHint[index].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[index],trenutnaPozicijaYZvezdiceZaHint[index],0f);
						
						zvezdicaZaHint[index].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[index],vrednostZumiranja*sizeZvezdiceZaHint[index],0f);
						zvezdicaZaHint[index].transform.localEulerAngles = new Vector3(0f,0f, -BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
						
						zvezdicaZaHint[index].GetComponent<Renderer>().material.color = new Color (1f, 1f, 1f, alpha);
						
						timeOfAnimationHint3[index] += Time.deltaTime;
					// Only star 7 clears hintUToku. Stars start in index order after their delays,
					// so with a non-negative delay star 7 is the last to finish.
					if(timeOfAnimationHint3[index] >= 7f) {
						zvezdicaZaHint[index].SetActive(false);
						// sve zvezdice zavrsile
						if(index==7) {
							hintUToku = false;
						
						}
						animacija3HintUToku[index] = false;
					}
				}	
			} // end for
		}
	}
	
	/// <summary>
	/// Returns true if at least one item is sought (flag 1) and not found (flag 0). With no such
	/// items, including UKUPAN_BROJ_PREDMETA of 0, it returns false.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji () {
		
		bool rezultat = false;
		
		int brojAktivnihHintova=0;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++) {
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0) {
				brojAktivnihHintova++;
			}
		}
		
		if(brojAktivnihHintova>0) {
			rezultat = true;
		}
		
		return rezultat;
	}
	
	// init za hint
	// opisi: postave rezultujuce pocetne vrednosti za sve promenljive
	public void PostaviPocenteVrednostiZaHint() {
		
		if(DaLiPostojiHintUProstoriji()) { // ako je true, to znaci da igrac trazi predmet i da se taj predmet nalazi u prostoriji (jer postaoje dve istinite promenljive za svaki predmet)
			
			
			// za sve zvezdice, uslovi pocetka animacija
			for(int i=0;i<8;i++) {
				if(i==0) {
					animacija1HintUToku[i] = true;
				} else {
					animacija1HintUToku[i] = true;
				}
				animacija2HintUToku[i]=false;
				animacija3HintUToku[i] = false;
			}
			
			// Fixed launch point in local coordinates, shared by every star. NasilnoOkoncajHint
			// uses the same values.
			pocetnaPozicijaXHint = -927f;
			pocetnaPozicijaYHint = -512f;
			
			int brojAktivnihHintova=0;
			int brojacPredmeta=0;
			// niz collects the indices of the active items. Their count must not exceed
			// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, or the write into niz goes out of range.
			int[] niz = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			
			// trenutni juzer trazi preticaj predmet
			for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++) {
				if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0) {
					niz[brojacPredmeta] = i;
					brojacPredmeta++;
					brojAktivnihHintova++;
				}
			}
			
			// sad se nasumce bira jedan aktivan hint
			int random = Random.Range(0,brojAktivnihHintova);
			// The integer Random.Range excludes its upper bound, so with 3 active items the choice
			// is 0, 1 or 2. The enclosing check guarantees at least one active item.
			krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[niz[random]];
			krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[niz[random]];
			redniBrojPredmetaNaKojiPokazujeHint = niz[random];
			
			
			for(int i=0;i<8;i++) {
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
			}	
			for(int i=0;i<8;i++) {
				timeOfAnimationHint1[i] = 0f;
				timeOfAnimationHint2[i] = 0f;
				timeOfAnimationHint3[i] = 0f;
			}
			timeOfAnimationHintTotal = 0f;
			// Resetting the fill time makes the hint button recharge from empty after a hint is
			// used.
			trenutnoVremePunjenjaHint = 0f;
			
			
			
			// samo za prikazi predmete koji se traze
			zvezdicaZaHint[0].SetActive(true);
			
			// A sortingOrder of 100-i draws star 0 on top and star 7 at the bottom.
			for(int i=0;i<8;i++) {
					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100-i;
			}
		} else {
			// With no active item every phase flag is cleared, so AnimirajHint draws nothing even
			// if hintUToku is true.
			for(int i=0;i<8;i++) {
				if(i==0) {
					animacija1HintUToku[i] = false;
				} else {
					animacija1HintUToku[i] = false;
				}
				animacija2HintUToku[i]=false;
				animacija3HintUToku[i] = false;
			}
			// sve promenljive se setuju na 0,izuzev alpha-a
			for(int i=0;i<8;i++) {
				timeOfAnimationHint1[i] = 0f;
				timeOfAnimationHint2[i] = 0f;
				timeOfAnimationHint3[i] = 0f;
			}
			timeOfAnimationHintTotal = 0f;
		}
		
	}
	
	/// <summary>
	/// hintUToku is cleared first. AnimirajHint indexes the item position arrays with
	/// redniBrojPredmetaNaKojiPokazujeHint only while hintUToku is true, so the -100 value is never
	/// used as an index there.
	/// </summary>
	public void NasilnoOkoncajHint() {

		hintUToku = false;
		redniBrojPredmetaNaKojiPokazujeHint=-100;
		for(int i=0;i<8;i++) {
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i]=false;
			animacija3HintUToku[i] = false;
		}
		
		pocetnaPozicijaXHint = -927f;
		pocetnaPozicijaYHint = -512f;
		
		for(int i=0;i<8;i++) {
			trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
			trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
			
			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0f);
			// Restores each star's base alpha, so a later hint does not start from a faded colour.
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (1f, 1f, 1f, alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);
		}
		
		// sve promenljive se setuju na 0,izuzev alpha-a
		for(int i=0;i<8;i++) {
			timeOfAnimationHint1[i] = 0f;
			timeOfAnimationHint2[i] = 0f;
			timeOfAnimationHint3[i] = 0f;
		}
		timeOfAnimationHintTotal = 0f;
	}
	
	
	/// <summary>
	/// Returns false as soon as any sought item remains unfound. It also returns true when no item
	/// is sought at all.
	/// </summary>
	public bool LevelCompleted() {
		
		bool rez = true;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++) {
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0) {
				rez = false;
			}
		}
		return rez;
	}
	
	/// <summary>
	/// Rebuilds the whole file string by position. 0-1 become "A2". 2-19 and 38-40 are copied.
	/// 20-22 hold the max level, 23-25 the current level, 26-32 the points, 33-36 the time, 37 the
	/// mode, 41-43 the level, 100-219 the item flags, 300-419 the stars and 1000-2199 the best
	/// scores. Every other range up to 2200 is copied. The offsets line up only if
	/// 2*UKUPAN_BROJ_PREDMETA is 120 and UKUPAN_BROJ_NIVOA is 120.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen) { // za levelZavrsen = 1, za different modove igrica se to preracunava; za levelZavrsen = 0, level nije zavrsen
		
		int zavrsenLevel = levelZavrsen;
		string readText;
		string progressFile = "A2";
		// 2 bajta
		docpath = Application.persistentDataPath;
		// The file is chosen by activePlayerIndex, so index 0 reads Player1.text. The reads below
		// assume the text is at least 2200 characters long.
		readText = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text");
		
		// Characters 2-19 are carried over unchanged after the "A2" prefix.
		for(int i=2;i<20;i++) {
			progressFile= progressFile+readText[i];
		}
		int prviZadnjiOtkljucanLevel = brojLevela;
		
		int stoticeBrojaLevela; // prvi broj
		int deseticeBrojaLevela; // drugi broj 
		int jediniceBrojaLevela;
		// Splits brojLevela into three decimal digits, e.g. 754 gives 7, 5, 4. A value of 1000 or
		// more makes stoticeBrojaLevela two digits and shifts every later field.
		stoticeBrojaLevela = prviZadnjiOtkljucanLevel/100; // celobrojno deljenje
		prviZadnjiOtkljucanLevel = prviZadnjiOtkljucanLevel%100;
		deseticeBrojaLevela = prviZadnjiOtkljucanLevel/10;
		prviZadnjiOtkljucanLevel = prviZadnjiOtkljucanLevel%10;
		jediniceBrojaLevela = prviZadnjiOtkljucanLevel;
		
		int maxLevelIzFajla;
		
		// level zavrsen 2: 20, 21, 22
		if(zavrsenLevel == 1) {
			 // Subtracting 48, the code of '0', turns each digit character into its value. On a
			 // win the stored max level is kept if larger, otherwise brojLevela is written: stored
			 // 005 with level 7 gives 007.
			 maxLevelIzFajla = (readText[20]-48)*100+(readText[21]-48)*10+(readText[22]-48);
			if(maxLevelIzFajla > brojLevela ) {
				progressFile= progressFile+readText[20];
			
				progressFile= progressFile+readText[21];
			
			
				progressFile= progressFile+readText[22];
			
			} else {
				progressFile= progressFile+System.Convert.ToString(stoticeBrojaLevela);
				progressFile= progressFile+System.Convert.ToString(deseticeBrojaLevela);
				progressFile= progressFile+System.Convert.ToString(jediniceBrojaLevela);
			}
		} else {
			// When the level is not completed, the stored max level is copied unchanged.
			progressFile= progressFile+readText[20];
			
			progressFile= progressFile+readText[21];
			
			progressFile= progressFile+readText[22];
		}
		
		prviZadnjiOtkljucanLevel = brojLevela;
		
		// Characters 23-25 are cleared to 000 on a win. Otherwise they record the level in
		// progress, so it can be resumed.
		stoticeBrojaLevela = prviZadnjiOtkljucanLevel/100; // celobrojno deljenje
		prviZadnjiOtkljucanLevel = prviZadnjiOtkljucanLevel%100;
		deseticeBrojaLevela = prviZadnjiOtkljucanLevel/10;
		prviZadnjiOtkljucanLevel = prviZadnjiOtkljucanLevel%10;
		jediniceBrojaLevela = prviZadnjiOtkljucanLevel;
		if(zavrsenLevel == 1) {
			progressFile = progressFile+"0";
			progressFile = progressFile+"0";
			progressFile = progressFile+"0";
		} else {
			progressFile = progressFile+System.Convert.ToString(stoticeBrojaLevela);
			progressFile = progressFile+System.Convert.ToString(deseticeBrojaLevela);
			progressFile = progressFile+System.Convert.ToString(jediniceBrojaLevela);
		}
		
		
		int milioniBrojaPoena;
		int stotineHiljadaBrojaPoena;
		int desetineHiljadaBrojaPoena;
		int hiljadeBrojaPoena;
		int stoticeBrojaPoena;
		int deseticeBrojaPoena;
		int jediniceBrojaPoena;
		// Offsets 26-32 hold the points as seven digits, the same ones
		// UzmiPodatkeOProgresuIgracaIzFajla reads. On a win they are zeroed. Points of 10,000,000
		// or more would make milioniBrojaPoena two digits.
		int BrojPoena = currentPlayerBrojPoena; // 7 karaktera
		// A score of 45210 produces the digits 0,0,4,5,2,1,0, so the field reads "0045210".
		milioniBrojaPoena = BrojPoena/1000000; 
		BrojPoena = BrojPoena%1000000;
		stotineHiljadaBrojaPoena = BrojPoena/100000;
		BrojPoena = BrojPoena%100000;
		desetineHiljadaBrojaPoena = BrojPoena/10000;
		BrojPoena = BrojPoena%10000;
		hiljadeBrojaPoena = BrojPoena/1000;
		BrojPoena = BrojPoena%1000;
		stoticeBrojaPoena = BrojPoena/100;
		BrojPoena = BrojPoena%100;
		deseticeBrojaPoena = BrojPoena/10;
		BrojPoena = BrojPoena%10;
		jediniceBrojaPoena = BrojPoena;
		if(zavrsenLevel == 1) {
			progressFile = progressFile+"0000000";
		} else {
			progressFile = progressFile+System.Convert.ToString(milioniBrojaPoena);
			progressFile = progressFile+System.Convert.ToString(stotineHiljadaBrojaPoena);
			progressFile = progressFile+System.Convert.ToString(desetineHiljadaBrojaPoena);
			progressFile = progressFile+System.Convert.ToString(hiljadeBrojaPoena);
			progressFile = progressFile+System.Convert.ToString(stoticeBrojaPoena);
			progressFile = progressFile+System.Convert.ToString(deseticeBrojaPoena);
			progressFile = progressFile+System.Convert.ToString(jediniceBrojaPoena);
		}
		
		
		int sekundeIgranjaUTimeMode;
		if(zavrsenLevel == 1) {
			// On a win the saved time is reset to the full timed-mode duration, otherwise the
			// remaining seconds are kept.
			sekundeIgranjaUTimeMode = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		} else {
			sekundeIgranjaUTimeMode = currentPlayerPreostaloVreme;
		}
		// vremeIgranjaTimeMode 4 bajta
		int sekunde = sekundeIgranjaUTimeMode%60;
		int minuti = sekundeIgranjaUTimeMode/60;
		int desetineMinuta = minuti/10;
		minuti = minuti%10;
		int desetineSekundi = sekunde/10;
		sekunde = sekunde%10;
		progressFile = progressFile+System.Convert.ToString(desetineMinuta);
		progressFile = progressFile+System.Convert.ToString(minuti);
		progressFile = progressFile+System.Convert.ToString(desetineSekundi);
		progressFile = progressFile+System.Convert.ToString(sekunde);
		// vremeIgranjaTimeMode 4 bajta
		
		
		progressFile = progressFile+System.Convert.ToString(currentPlayerTimedRelaxedMode);
		// Offset 37 has just received the timed/relaxed mode digit. Characters 38-40 are copied as
		// they are.
		progressFile = progressFile+readText[38];
		progressFile = progressFile+readText[39];
		progressFile = progressFile+readText[40];
		
		// Characters 41-43 always receive the current level number, whether or not it was
		// completed.
		prviZadnjiOtkljucanLevel = brojLevela;
		stoticeBrojaLevela = prviZadnjiOtkljucanLevel/100; // celobrojno deljenje
		prviZadnjiOtkljucanLevel = prviZadnjiOtkljucanLevel%100;
		deseticeBrojaLevela = prviZadnjiOtkljucanLevel/10;
		prviZadnjiOtkljucanLevel = prviZadnjiOtkljucanLevel%10;
		jediniceBrojaLevela = prviZadnjiOtkljucanLevel;
		progressFile = progressFile+System.Convert.ToString(stoticeBrojaLevela);
		progressFile = progressFile+System.Convert.ToString(deseticeBrojaLevela);
		progressFile = progressFile+System.Convert.ToString(jediniceBrojaLevela);
		
		// 44-100
		for(int i=44;i<100;i++) {
			// Characters 44-99 are copied unchanged.
			progressFile= progressFile+readText[i];
		}
		// 100-220
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++) {
			// Each item takes two characters: the sought flag, then the found flag, each one
			// digit. A win writes "00" for every item, so no item stays sought.
			if(zavrsenLevel == 1) {
				progressFile = progressFile + "00"; // da bi prvi i drugi broj bili 00
			} else {
				progressFile = progressFile+System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
				progressFile = progressFile+System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
			}
		}
		
		
		
		
		// 220-300
		for(int i=220;i<300;i++) {
			// Characters 220-299 are copied unchanged.
			progressFile= progressFile+readText[i];
		}
		
		// 300-420
		for(int i=0;i<UKUPAN_BROJ_NIVOA;i++) {
			// One star-count character per level at 300+i. Only the current level's entry changes,
			// and only on a win with more stars: stored '2' and 3 earned gives '3'.
			if(i==brojLevela-1) {
				if(zavrsenLevel == 1) {
					int NumOfStars = readText[300+i]-48;
					if(currentPlayerOsvojenBrojZvezdica > NumOfStars) {
						progressFile = progressFile+System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
					} else {
						progressFile= progressFile+readText[300+i];
					}
				} else {
					progressFile= progressFile+readText[300+i];
				}
			} else {
				progressFile= progressFile+readText[300+i];
			}
		}
		// 420-1000
		for(int i=420;i<1000;i++) {
			// Characters 420-999 are copied unchanged.
			progressFile= progressFile+readText[i];
		}
		// 1000-2200
		for(int i=0;i<UKUPAN_BROJ_NIVOA;i++) {
			
			// Each level has a 10-character block at 1000+10*i, with the best score in its first 7
			// digits. A higher score on a win rewrites the 7 digits and sets the remaining 3 to
			// "000". In every other case the block is copied.
			if(i==brojLevela-1 && levelZavrsen == 1) {
				
				int najboljiBrojPoenaIzFajla = 1000000*(readText[1000+10*i]-48)+100000*(readText[1000+10*i+1]-48)+10000*(readText[1000+10*i+2]-48)+1000*(readText[1000+10*i+3]-48)+100*(readText[1000+10*i+4]-48)+10*(readText[1000+10*i+5]-48)+1*(readText[1000+10*i+6]-48);
				if(currentPlayerBrojPoena > najboljiBrojPoenaIzFajla) {
					BrojPoena = currentPlayerBrojPoena; // 7 karaktera
					milioniBrojaPoena = BrojPoena/1000000; 
					BrojPoena = BrojPoena%1000000;
					stotineHiljadaBrojaPoena = BrojPoena/100000;
					BrojPoena = BrojPoena%100000;
					desetineHiljadaBrojaPoena = BrojPoena/10000;
					BrojPoena = BrojPoena%10000;
					hiljadeBrojaPoena = BrojPoena/1000;
					BrojPoena = BrojPoena%1000;
					stoticeBrojaPoena = BrojPoena/100;
					BrojPoena = BrojPoena%100;
					deseticeBrojaPoena = BrojPoena/10;
					BrojPoena = BrojPoena%10;
					jediniceBrojaPoena = BrojPoena;
					
					progressFile = progressFile+System.Convert.ToString(milioniBrojaPoena);
					progressFile = progressFile+System.Convert.ToString(stotineHiljadaBrojaPoena);
					progressFile = progressFile+System.Convert.ToString(desetineHiljadaBrojaPoena);
					progressFile = progressFile+System.Convert.ToString(hiljadeBrojaPoena);
					progressFile = progressFile+System.Convert.ToString(stoticeBrojaPoena);
					progressFile = progressFile+System.Convert.ToString(deseticeBrojaPoena);
					progressFile = progressFile+System.Convert.ToString(jediniceBrojaPoena);
					progressFile = progressFile+"000";
					
				} else {
					progressFile= progressFile+readText[1000+10*i];
					progressFile= progressFile+readText[1000+10*i+1];
					progressFile= progressFile+readText[1000+10*i+2];
					progressFile= progressFile+readText[1000+10*i+3];
					progressFile= progressFile+readText[1000+10*i+4];
					progressFile= progressFile+readText[1000+10*i+5];
					progressFile= progressFile+readText[1000+10*i+6];
					progressFile= progressFile+readText[1000+10*i+7];
					progressFile= progressFile+readText[1000+10*i+8];
					progressFile= progressFile+readText[1000+10*i+9];
				}
				
			} else { // levelZavrsen == 0 i levelZavrsen == 1
				progressFile= progressFile+readText[1000+10*i];
				progressFile= progressFile+readText[1000+10*i+1];
				progressFile= progressFile+readText[1000+10*i+2];
				progressFile= progressFile+readText[1000+10*i+3];
				progressFile= progressFile+readText[1000+10*i+4];
				progressFile= progressFile+readText[1000+10*i+5];
				progressFile= progressFile+readText[1000+10*i+6];
				progressFile= progressFile+readText[1000+10*i+7];
				progressFile= progressFile+readText[1000+10*i+8];
				progressFile= progressFile+readText[1000+10*i+9];
			}
			
			
			
	
		}
		// 2200-kraj
		for(int i=2200;i<readText.Length;i++) {
			// Everything from 2200 to the end of the file is carried over unchanged.
			progressFile= progressFile+readText[i];
		}
		
		// The file is replaced in one write with the assembled string. The written length matches
		// the read length only when the counts noted above hold.
		File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text", progressFile);
	}
	
	
	/// <summary>
	/// Reads back the offsets that UpdateFileOAktivnomIgracu writes. After a win those fields hold
	/// zero points, the full time and cleared item flags, so the next load starts fresh.
	/// </summary>
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index) {
		// uzmemo prethodne podatke igraca
		// citanje txt fajla
		docpath = Application.persistentDataPath;
		string readingText = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text");
		
		currentPlayerBrojPoena = 1000000*(readingText[26]-48)+100000*(readingText[27]-48)+10000*(readingText[28]-48)+1000*(readingText[29]-48)+100*(readingText[30]-48)+10*(readingText[31]-48)+1*(readingText[32]-48);
		
		// Rebuilds seconds from the mm:ss digits: "1234" gives 600*1+60*2+10*3+4 = 754.
		currentPlayerPreostaloVreme = 600*(readingText[33]-48)+60*(readingText[34]-48)+10*(readingText[35]-48)+1*(readingText[36]-48);
		
		currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;
		
		currentPlayerTimedRelaxedMode = readingText[37]-48;
		
		// Any mode digit other than 0 turns the toggle on. In Unity, assigning Toggle.isOn also
		// invokes its onValueChanged listeners when the value changes.
		if(currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
		}
		
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++) {
			// Each item reads the sought and found digits at 100+2*i and 101+2*i, the same pairs
			// written on save.
			currentPlayerDaLiSeTraziDatiPredmet[i] = readingText[100+2*i]-48;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = readingText[100+2*i+1]-48;
		}
		
		// Reads the star count of the current level. For brojLevela 1 that is the character at
		// offset 300.
		currentPlayerOsvojenBrojZvezdica = readingText[300+brojLevela-1]-48;
	}
}
