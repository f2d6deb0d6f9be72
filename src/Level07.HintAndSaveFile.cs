/*
 * Drives a hint made of eight star sprites, and saves or loads the active player's progress in a
 * save file where each value sits at a fixed character position. PostaviPocenteVrednostiZaHint
 * picks a random item that is sought but not yet found and resets the stars. While hintUToku is
 * set, AnimirajHint moves the stars each time it runs, and NasilnoOkoncajHint stops and hides them
 * at once. DaLiPostojiHintUProstoriji and LevelCompleted scan the same pair of sought and found
 * flag arrays. UpdateFileOAktivnomIgracu rebuilds Player<n>.text character by character, keeping
 * unchanged ranges and rewriting level, score, time, mode, item flags, stars and best scores, and
 * the two loaders read the same offsets back; all of them take n from activePlayerIndex plus one.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System;


public partial class Level07 : MonoBehaviour {

	//Hint animation-------------------START
	public void AnimirajHint(){
		// Does nothing unless hintUToku is set; PostaviPocenteVrednostiZaHint does not set it, so
		// it must be turned on separately after the stars are prepared.
		if (hintUToku) {


				// A shared clock drives the spin angle, so all eight stars rotate in step whatever
				// phase each is in.
				timeOfAnimationHintTotal+=Time.deltaTime;
	
	
				// The target is read again from the item's current position on every call, so the
				// stars follow an item that moves after the hint has started.
				krajnjaPozicijaXHint=aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				krajnjaPozicijaYHint=aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
	
				
				
				
				// Each star runs three phases in order: fly to the target, circle it for five
				// seconds, then keep circling while fading out for two seconds.
				for (int i=0;i<8;i++)
				{
					if(animacija1HintUToku[i])
					{
						// Star i waits i*KASNJENJE_ZVEZDICE before it appears, which staggers the
						// eight stars into a trail.
						if(timeOfAnimationHint1[i]>=i*KASNJENJE_ZVEZDICE)
						{
							// Progress u=(t-i*KASNJENJE_ZVEZDICE)/2 runs from 0 to 1 over two
							// seconds and moves the star in a straight line from start to target.
							// On top of that, sin(6πu) adds three full wobble cycles of amplitude
							// 50 times vrednostZumiranja, and the wobble is zero at both ends; for
							// example, u=0.5 puts the star halfway with sin(3π)=0 wobble.
							trenutnaPozicijaXZvezdiceZaHint[i]=pocetnaPozicijaXHint+(krajnjaPozicijaXHint-pocetnaPozicijaXHint)*(((timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2))+vrednostZumiranja*50f*Mathf.Sin(6*Mathf.PI*((timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2));
							// Y uses the same progress but aims 50 units below the item, and the
							// same wobble term is added to X and Y, so the star wobbles
							// diagonally.
							trenutnaPozicijaYZvezdiceZaHint[i]=pocetnaPozicijaYHint+(krajnjaPozicijaYHint-pocetnaPozicijaYHint-50)*(((timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2))+vrednostZumiranja*50f*Mathf.Sin(6*Mathf.PI*((timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2));
							// Alpha pulses between alphaZvezdiceZaHint times SCALE_NORMAL_LEPTIR
							// and the same value plus 0.30, with each star phase-shifted by its
							// delay.
							float alpha1=(alphaZvezdiceZaHint[i])*(SCALE_NORMAL_LEPTIR+Mathf.Abs(0.30f*Mathf.Cos(5*timeOfAnimationHint1[i]+i*KASNJENJE_ZVEZDICE)));
							
							
							zvezdicaZaHint[i].SetActive(true);
							zvezdicaZaHint[i].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0f);
							zvezdicaZaHint[i].transform.localScale=new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0f);
							zvezdicaZaHint[i].transform.localEulerAngles=new Vector3(0f,0f,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
							// Reading Renderer.material gives each renderer its own material
							// instance, so each star's colour is set independently.
							zvezdicaZaHint[i].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,alpha1);
						}
						timeOfAnimationHint1[i]+=Time.deltaTime;
						
						// After two seconds of travel the star switches to circling, and the time
						// past the limit carries into the phase 2 clock so no frame time is lost.
						if(timeOfAnimationHint1[i]>2f+i*KASNJENJE_ZVEZDICE)
						{
							animacija1HintUToku[i]=false;
							animacija2HintUToku[i]=true;
							timeOfAnimationHint2[i]=timeOfAnimationHint1[i]-2f-i*KASNJENJE_ZVEZDICE;
							timeOfAnimationHint1[i]=0f;
							
						}
						
						if((timeOfAnimationHint1[i]>i*KASNJENJE_ZVEZDICE)&&(timeOfAnimationHint1[i]<=2f+i*KASNJENJE_ZVEZDICE))
						{
							animacija1HintUToku[i]=true;
						}
						
					}
					else if(animacija2HintUToku[i])
					{
						// Circles the item itself, not the point 50 below it, at radius 50 times
						// vrednostZumiranja; the angle is 2t/VREME_OKRETANJA_ZVEZDICE_HINT2.
						trenutnaPozicijaXZvezdiceZaHint[i]=krajnjaPozicijaXHint-vrednostZumiranja*50f*Mathf.Sin(2*timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
						trenutnaPozicijaYZvezdiceZaHint[i]=krajnjaPozicijaYHint-vrednostZumiranja*50f*Mathf.Cos(2*timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
						float alpha1=(alphaZvezdiceZaHint[i])*(SCALE_NORMAL_LEPTIR+Mathf.Abs(0.30f*Mathf.Cos(5*timeOfAnimationHint1[i]+i*KASNJENJE_ZVEZDICE)));
						
						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0f);
						zvezdicaZaHint[i].transform.localScale=new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0f);
						zvezdicaZaHint[i].transform.localEulerAngles=new Vector3(0f,0f,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,alpha1);
						
						timeOfAnimationHint2[i]+=Time.deltaTime;
						
						// After five seconds of circling the star moves to the fade phase. The
						// phase 3 clock continues from just over 5, so the circle stays continuous
						// and the fade starts at the base alpha.
						if(timeOfAnimationHint2[i]>5f)
						{
							animacija2HintUToku[i]=false;
							animacija3HintUToku[i]=true;
							timeOfAnimationHint3[i]=timeOfAnimationHint2[i];
							timeOfAnimationHint2[i]=0f;
							
						}
					}
					else if(animacija3HintUToku[i])
					{
						
						trenutnaPozicijaXZvezdiceZaHint[i]=krajnjaPozicijaXHint-vrednostZumiranja*50f*Mathf.Sin(2*timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
						trenutnaPozicijaYZvezdiceZaHint[i]=krajnjaPozicijaYHint-vrednostZumiranja*50f*Mathf.Cos(2*timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
						// The fade is linear over two seconds; for example, with a base alpha of
						// 1, t=6 gives 0.5. The value is clamped at zero below.
						float alpha1=(alphaZvezdiceZaHint[i]-(timeOfAnimationHint3[i]-5)/2);
						
						if(alpha1<=0f)
						{
							alpha1=0;
						}
						
						
						zvezdicaZaHint[i].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0f);
						zvezdicaZaHint[i].transform.localScale=new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0f);
						zvezdicaZaHint[i].transform.localEulerAngles=new Vector3(0f,0f,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,alpha1);
						timeOfAnimationHint3[i]+=Time.deltaTime;
						
						// At seven seconds the star is hidden. Only star 7 clears hintUToku, and
						// it starts last, so with a positive delay every other star has already
						// finished.
						if(timeOfAnimationHint3[i]>=7f)
						{
							zvezdicaZaHint[i].SetActive(false);
							if(i==7)
							{
								hintUToku=false;
							}
							animacija3HintUToku[i]=false;
						}
						
					}
					
				}
				
		}
	}
	
	/// <summary>
	/// Returns true when at least one item is flagged as sought (1) and not yet found (0); flag
	/// values other than these count as neither.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji(){
		bool returnValue=false;

		int brojNepronadjenihPredmeta=0;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			if((currentPlayerDaLiSeTraziDatiPredmet[i]==1)&&(currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
			{
				brojNepronadjenihPredmeta++;
			}
		}
		if (brojNepronadjenihPredmeta>0) {
				returnValue=true;				
		} 

		return returnValue;
	}

	/// <summary>
	/// Prepares a hint by putting all eight stars into phase 1 at the fixed start point, choosing a
	/// target, zeroing the clocks and showing the stars. With nothing left to find, it only clears
	/// the flags and clocks and leaves the star objects as they were.
	/// </summary>
	public void PostaviPocenteVrednostiZaHint(){
		if (DaLiPostojiHintUProstoriji()) {			
			for(int i=0;i<8;i++)
			{
				if(i==0)
				{
					animacija1HintUToku[i]=true;
				}
				else
				{
					animacija1HintUToku[i]=true;
				}
				animacija2HintUToku[i]=false;
				animacija3HintUToku[i]=false;
			}
			pocetnaPozicijaXHint=-927;
			pocetnaPozicijaYHint=-512;
			
			int brojNepronadjenihPredmeta=0;
			int consideredIndex=0;
			// The array is sized by UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, so more sought-and-unfound
			// items than that would throw IndexOutOfRangeException while it is filled.
			int[] indeksiNepronadjenihPredmeta= new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];


			for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
			{
				if((currentPlayerDaLiSeTraziDatiPredmet[i]==1)&&(currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
				{
					indeksiNepronadjenihPredmeta[consideredIndex]=i;
					consideredIndex++;
					brojNepronadjenihPredmeta++;
				}
			}

			// The integer Random.Range excludes its upper bound, giving an index from 0 to
			// count-1, and count is at least 1 here because the outer check passed. For example,
			// unfound items at indices 3 and 9 each get a 50% chance.
			int randomIndeksUocenogPredmeta=UnityEngine.Random.Range(0,brojNepronadjenihPredmeta);

			krajnjaPozicijaXHint=aktuelnaPozicijaXPredmeta[indeksiNepronadjenihPredmeta[randomIndeksUocenogPredmeta]];
			krajnjaPozicijaYHint=aktuelnaPozicijaYPredmeta[indeksiNepronadjenihPredmeta[randomIndeksUocenogPredmeta]];

			// AnimirajHint reads the target position through this index on every call.
			redniBrojPredmetaNaKojiPokazujeHint= indeksiNepronadjenihPredmeta[randomIndeksUocenogPredmeta] ;
			
			for(int i=0;i<8;i++)
			{
				trenutnaPozicijaXZvezdiceZaHint[i]=pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i]=pocetnaPozicijaYHint;
			}
			
			for(int i=0;i<8;i++)
			{
				timeOfAnimationHint1[i]=0f;
				timeOfAnimationHint2[i]=0f;
				timeOfAnimationHint3[i]=0f;
			}
			
			timeOfAnimationHintTotal=0f;
			
			trenutnoVremePunjenjaHint=0f;
			

			
			zvezdicaZaHint[0].SetActive(true);
			for(int i=0;i<8;i++)
			{
				zvezdicaZaHint[i].SetActive(true);
				// Later stars get a lower sorting order, so star 0 draws on top of the trail.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder=100-i;
			}
		} else {
			for(int i=0;i<8;i++)
			{
				if(i==0)
				{
					animacija1HintUToku[i]=false;
				}
				else
				{
					animacija1HintUToku[i]=false;
				}
				animacija2HintUToku[i]=false;
				animacija3HintUToku[i]=false;
			}

			for(int i=0;i<8;i++)
			{
				timeOfAnimationHint1[i]=0f;
				timeOfAnimationHint2[i]=0f;
				timeOfAnimationHint3[i]=0f;
			}
			
			timeOfAnimationHintTotal=0f;
		}
		
	}
	
	/// <summary>
	/// Stops the hint at once: it clears every phase flag, moves each star back to the start point
	/// with its base alpha, deactivates it and zeroes the clocks, so the next
	/// PostaviPocenteVrednostiZaHint starts from a clean state.
	/// </summary>
	public void NasilnoOkoncajHint(){
		hintUToku=false;
		// -100 matches no item index, since all item indices are 0 or more.
		redniBrojPredmetaNaKojiPokazujeHint=-100;
		
		
		for(int i=0;i<8;i++)
		{
			animacija1HintUToku[i]=false;
			animacija2HintUToku[i]=false;
			animacija3HintUToku[i]=false;
		}
		pocetnaPozicijaXHint=-927;
		pocetnaPozicijaYHint=-512;
		
		for(int i=0;i<8;i++)
		{
			trenutnaPozicijaXZvezdiceZaHint[i]=-927;
			trenutnaPozicijaYZvezdiceZaHint[i]=-512;
			zvezdicaZaHint[i].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0f);
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);
		}
		
		for(int i=0;i<8;i++)
		{
			timeOfAnimationHint1[i]=0f;
			timeOfAnimationHint2[i]=0f;
			timeOfAnimationHint3[i]=0f;
		}
		
		timeOfAnimationHintTotal=0f;
	}
			//Hint animation-------------------END
	public bool LevelCompleted(){
		// The level counts as complete when no item is both sought and unfound; if nothing is
		// sought at all, it returns true.
		bool returnValue=true;
		
		
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			if((currentPlayerDaLiSeTraziDatiPredmet[i]==1)&&(currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
			{
				returnValue=false;
			}
		}
		
		return returnValue;
	}





	





	/// <summary>
	/// Rewrites the active player's save file. Its positions hold: 0-1 'A2', 20-22 highest level
	/// reached, 23-25 level in progress, 26-32 score, 33-36 time left, 37 mode, 41-43 current
	/// level, two flags per item from 100, one star digit per level from 300, and one score entry
	/// per level from 1000. All other ranges are copied unchanged.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index,int levelZavrsen){
				string temp_sFajl="A2";	
				
				docpath = Application.persistentDataPath ;	
				
				// A missing file makes File.ReadAllText throw, and a file shorter than the fixed
				// layout makes the indexing below throw IndexOutOfRangeException.
				string sFajl =File.ReadAllText(docpath +"/Player"+(Convert.ToString((activePlayerIndex+1)))+".text");
						
				// Characters 2-19 are copied unchanged after the first two, which are always
				// replaced by 'A2'.
				for(int i=2;i<20;i++)
				{
					temp_sFajl=temp_sFajl+sFajl[i];
				}
		

				
				
				//--------------------------IZBOR NIVO, SCORE--------------
				int temp_local_int;
				temp_local_int=brojLevela;
				int hundreds;
				int tens;
				int rem;
				// Splits brojLevela into hundreds, then into the quotient and remainder of the
				// rest by UKUPAN_BROJ_REDOVA_U_MENIJU. Each part must be a single digit, or every
				// later field shifts.
				hundreds = temp_local_int / 100;
				temp_local_int = temp_local_int - 100*hundreds;
				tens = temp_local_int / UKUPAN_BROJ_REDOVA_U_MENIJU;
				rem = temp_local_int % UKUPAN_BROJ_REDOVA_U_MENIJU;
				temp_local_int = rem;
				if(levelZavrsen==1)
				{
					int lokalniBrojLevela;
					
					// Subtracting 48, the character code of '0', turns each stored digit character
					// into its value; the digits are weighted back the same way they were split.
					lokalniBrojLevela = 100*(sFajl[20]-48)+UKUPAN_BROJ_REDOVA_U_MENIJU*(sFajl[21]-48)+(sFajl[22]-48);
					// Keeps the higher of the stored and current level, so replaying an earlier
					// level never lowers the progress shown.
					if(lokalniBrojLevela>brojLevela)
					{
						temp_sFajl=temp_sFajl+sFajl[20];
						temp_sFajl=temp_sFajl+sFajl[21];
						temp_sFajl=temp_sFajl+sFajl[22];
					}
					else
					{
						temp_sFajl=temp_sFajl+Convert.ToString(hundreds);
						temp_sFajl=temp_sFajl+Convert.ToString(tens);
						temp_sFajl=temp_sFajl+Convert.ToString(rem);
					}
				}
				else
				{
					temp_sFajl=temp_sFajl+sFajl[20];
					temp_sFajl=temp_sFajl+sFajl[21];
					temp_sFajl=temp_sFajl+sFajl[22];
				}
				
				temp_local_int=brojLevela;
				hundreds = temp_local_int / 100;
				temp_local_int = temp_local_int - 100*hundreds;
				tens = temp_local_int / UKUPAN_BROJ_REDOVA_U_MENIJU;
				rem = temp_local_int % UKUPAN_BROJ_REDOVA_U_MENIJU;
				temp_local_int = rem;
				
				// A finished level clears the in-progress level to 000; otherwise the current
				// level is stored.
				if(levelZavrsen==1)
				{
					temp_sFajl=temp_sFajl+"0";
					temp_sFajl=temp_sFajl+"0";
					temp_sFajl=temp_sFajl+"0";
				}
				else
				{
					temp_sFajl=temp_sFajl+Convert.ToString(hundreds);
					temp_sFajl=temp_sFajl+Convert.ToString(tens);
					temp_sFajl=temp_sFajl+Convert.ToString(rem);
				}
			

		
				
				
				temp_local_int=currentPlayerBrojPoena;
				int million;
				int hundredthousand;
				int tenthousand;
				int thousand;
				int hundred;

				
				
				// Breaks the score into seven digits; for example, 1234567 gives 1, 2, 3, 4, 5,
				// then the remainder 67 split by UKUPAN_BROJ_REDOVA_U_MENIJU. A score of
				// 10,000,000 or more makes the millions part longer than one character and shifts
				// every later position.
				million = temp_local_int / 1000000;
				temp_local_int = temp_local_int - 1000000*million;
				hundredthousand = temp_local_int / 100000;
				temp_local_int = temp_local_int - 100000*hundredthousand;
				tenthousand = temp_local_int / 10000;
				temp_local_int = temp_local_int - 10000*tenthousand;
				thousand = temp_local_int / 1000;
				temp_local_int = temp_local_int - 1000*thousand;
				hundred = temp_local_int / 100;
				temp_local_int = temp_local_int - 100*hundred;
				tens = temp_local_int / UKUPAN_BROJ_REDOVA_U_MENIJU;
				rem = temp_local_int % UKUPAN_BROJ_REDOVA_U_MENIJU;
				temp_local_int = rem;
				// A finished level stores a zero score of the same seven-character width.
				if(levelZavrsen==1)
				{
					temp_sFajl=temp_sFajl+"0000000";
				}
				else
				{
					
					temp_sFajl=temp_sFajl+Convert.ToString(million);
					temp_sFajl=temp_sFajl+Convert.ToString(hundredthousand);
					temp_sFajl=temp_sFajl+Convert.ToString(tenthousand);
					temp_sFajl=temp_sFajl+Convert.ToString(thousand);
					temp_sFajl=temp_sFajl+Convert.ToString(hundred);
					temp_sFajl=temp_sFajl+Convert.ToString(tens);
					temp_sFajl=temp_sFajl+Convert.ToString(rem);
					
				}

				
				//--------------------------IZBOR preostalog vremena i TIMED/RELAXED--------------
				
				if(levelZavrsen==1)
				{
					// A finished level resets the stored time to the full timed-mode allowance.
					temp_local_int=UKUPNO_VREME_IGRANJA_TIMED_MODE;
				}
				else
				{
					temp_local_int=currentPlayerPreostaloVreme;
				}
				int desetineSekundi;
				int seconds; 
				// Time is split by UKUPAN_BROJ_PREDMETA into a quotient and remainder, and each is
				// split again by UKUPAN_BROJ_REDOVA_U_MENIJU. The loader weights the four digits
				// by 600, UKUPAN_BROJ_PREDMETA, UKUPAN_BROJ_REDOVA_U_MENIJU and 1, so the value
				// round-trips only while UKUPAN_BROJ_PREDMETA times UKUPAN_BROJ_REDOVA_U_MENIJU is
				// 600.
				seconds = temp_local_int % UKUPAN_BROJ_PREDMETA;
				temp_local_int = temp_local_int / UKUPAN_BROJ_PREDMETA;
				
				
				
				hundreds = temp_local_int / UKUPAN_BROJ_REDOVA_U_MENIJU;
				temp_local_int = temp_local_int % UKUPAN_BROJ_REDOVA_U_MENIJU;
				tens = temp_local_int;
				
				
				desetineSekundi = seconds / UKUPAN_BROJ_REDOVA_U_MENIJU;
				seconds = seconds % UKUPAN_BROJ_REDOVA_U_MENIJU;
				rem = seconds;
				
				
				temp_sFajl=temp_sFajl+Convert.ToString(hundreds);
				temp_sFajl=temp_sFajl+Convert.ToString(tens);
				temp_sFajl=temp_sFajl+Convert.ToString(desetineSekundi);
				temp_sFajl=temp_sFajl+Convert.ToString(rem);
				
				
				temp_local_int=currentPlayerTimedRelaxedMode;
				
				
				
				// The mode is written as one digit at position 37; the loaders treat 0 as toggle
				// off and any other digit as on.
				temp_sFajl=temp_sFajl+Convert.ToString(temp_local_int);
				
				// Characters 38-40 are carried over unchanged.
				temp_sFajl=temp_sFajl+sFajl[38];
				temp_sFajl=temp_sFajl+sFajl[39];
				temp_sFajl=temp_sFajl+sFajl[40];
				
			
				
				
				// Positions 41-43 always receive the current level, whether or not it was
				// finished.
				temp_local_int=brojLevela;
				hundreds = temp_local_int / 100;
				temp_local_int = temp_local_int - 100*hundreds;
				tens = temp_local_int / UKUPAN_BROJ_REDOVA_U_MENIJU;
				rem = temp_local_int % UKUPAN_BROJ_REDOVA_U_MENIJU;
				temp_local_int = rem;
				temp_sFajl=temp_sFajl+Convert.ToString(hundreds);
				temp_sFajl=temp_sFajl+Convert.ToString(tens);
				temp_sFajl=temp_sFajl+Convert.ToString(rem);
		
				// ---------------------prosledjivanje ostalih podataka------------------
				
				for(int i=44;i<100;i++)
				{
									// Copies 44-99 unchanged, so the item block starts exactly at
									// position 100.
									temp_sFajl=temp_sFajl+sFajl[i];
				}
				
				//struct started at 101st place
				for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
				{
					// Each item takes two characters, the sought flag then the found flag, and a
					// finished level writes 00 for each item. Flag values must be single digits.
					if(levelZavrsen==1)
					{
						temp_sFajl=temp_sFajl+"0"+"0";
					}
					else
					{
						temp_sFajl=temp_sFajl+Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
						temp_sFajl=temp_sFajl+Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
					}
					
				}
				
				
				// Copying resumes at 220, which lines up only if UKUPAN_BROJ_PREDMETA items of two
				// characters end exactly there.
				for(int i=220;i<300;i++)
				{
					temp_sFajl=temp_sFajl+sFajl[i];
				}
				
				//struct started at 301st place
				for(int i=0;i<UKUPAN_BROJ_NIVOA;i++)
				{
					// Only the just-finished level's star count can change, and only upward; every
					// other level's digit is copied.
					if((i==(brojLevela-1))&&(levelZavrsen==1))
					{
						int lokalniOsvojenBrojZvezdica;  
						lokalniOsvojenBrojZvezdica=sFajl[300+i]-48;
						
						if(currentPlayerOsvojenBrojZvezdica>lokalniOsvojenBrojZvezdica)
						{
							temp_sFajl=temp_sFajl+Convert.ToString(currentPlayerOsvojenBrojZvezdica);
						}
						else
						{
							temp_sFajl=temp_sFajl+sFajl[300+i];
						}
					}
					else
					{
						temp_sFajl=temp_sFajl+sFajl[300+i];
					}
				}
				
				
				
				for(int i=420;i<1000;i++)
				{
					// Copying resumes at 420, assuming one star character per level from position
					// 300.
					temp_sFajl=temp_sFajl+sFajl[i];
				}
				
				//struct started at 1001st place
				

				//SCORELIST
				for(int i=0;i<UKUPAN_BROJ_NIVOA;i++)
				{
					// Each level's score entry is read at stride UKUPAN_BROJ_REDOVA_U_MENIJU from
					// 1000 and written as ten characters: seven digits, weighted as when writing,
					// then three more.
					if((i==(brojLevela-1))&&(levelZavrsen==1))
					{
						int lokalniBrojPoena;
					
												
						lokalniBrojPoena=1000000*(sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)]-48)+100000*(sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+1]-48)+10000*(sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+2]-48)+1000*(sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+3]-48)+100*(sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+4]-48)+UKUPAN_BROJ_REDOVA_U_MENIJU*(sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+5]-48)+(sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+6]-48);
						
						// A new best replaces the entry with seven digits plus 000, keeping it ten
						// characters wide; otherwise all ten stored characters are kept.
						if(currentPlayerBrojPoena>lokalniBrojPoena)
						{
							
							temp_local_int=currentPlayerBrojPoena;
							
							million = temp_local_int / 1000000;
							temp_local_int = temp_local_int - 1000000*million;
							hundredthousand = temp_local_int / 100000;
							temp_local_int = temp_local_int - 100000*hundredthousand;
							tenthousand = temp_local_int / 10000;
							temp_local_int = temp_local_int - 10000*tenthousand;
							thousand = temp_local_int / 1000;
							temp_local_int = temp_local_int - 1000*thousand;
							hundred = temp_local_int / 100;
							temp_local_int = temp_local_int - 100*hundred;
							tens = temp_local_int / UKUPAN_BROJ_REDOVA_U_MENIJU;
							rem = temp_local_int % UKUPAN_BROJ_REDOVA_U_MENIJU;
							temp_local_int = rem;
							
							
							temp_sFajl=temp_sFajl+Convert.ToString(million);
							temp_sFajl=temp_sFajl+Convert.ToString(hundredthousand);
							temp_sFajl=temp_sFajl+Convert.ToString(tenthousand);
							temp_sFajl=temp_sFajl+Convert.ToString(thousand);
							temp_sFajl=temp_sFajl+Convert.ToString(hundred);
							temp_sFajl=temp_sFajl+Convert.ToString(tens);
							temp_sFajl=temp_sFajl+Convert.ToString(rem);

							temp_sFajl=temp_sFajl+"0"+"0"+"0";
						}
						else
						{
							temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)];
							temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+1];
							temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+2];
							temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+3];
							temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+4];
							temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+5];
							temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+6];
							temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+7];
							temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+8];
							temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+9];
						}
					}
					else
					{
						temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)];
						temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+1];
						temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+2];
						temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+3];
						temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+4];
						temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+5];
						temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+6];
						temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+7];
						temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+8];
						temp_sFajl=temp_sFajl+sFajl[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*(i)+9];
					}
				}
		
				
				for(int i=2200;i<sFajl.Length;i++)
				{
					// Everything from 2200 on is copied, so the per-level score block must end
					// there for the later data to keep its positions.
					temp_sFajl=temp_sFajl+sFajl[i];
				}
				
				// The rebuilt string overwrites the same file that was read.
				File.WriteAllText(docpath+"/Player"+(Convert.ToString((activePlayerIndex+1)))+".text",temp_sFajl);	
				
	}
	
	/// <summary>
	/// Loads score, time left, mode, item flags and the current level's star count from the same
	/// offsets the writer uses; brojLevela must be at least 1 for the star lookup.
	/// </summary>
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index){
	
		
		
		
				docpath = Application.persistentDataPath ;	
				
				string sFajl =File.ReadAllText(docpath +"/Player"+(Convert.ToString((activePlayerIndex+1)))+".text");
		
				
				//--------------------------IZBOR NIVO, SCORE--------------

				currentPlayerBrojPoena = 1000000*(sFajl[26]-48)+100000*(sFajl[27]-48)+10000*(sFajl[28]-48)+1000*(sFajl[29]-48)+100*(sFajl[30]-48)+UKUPAN_BROJ_REDOVA_U_MENIJU*(sFajl[31]-48)+(sFajl[32]-48);

				
				//--------------------------IZBOR TIME LEFT, TIMED/RELAXED--------------

				currentPlayerPreostaloVreme=600*(sFajl[33]-48)+UKUPAN_BROJ_PREDMETA*(sFajl[34]-48)+UKUPAN_BROJ_REDOVA_U_MENIJU*(sFajl[35]-48)+(sFajl[36]-48);
				
				// The float time starts from the whole-second value just loaded.
				currentPlayerFloatPreostaloVreme=currentPlayerPreostaloVreme;
				
				currentPlayerTimedRelaxedMode=sFajl[37]-48;
				
				if(currentPlayerTimedRelaxedMode==0)
				{
					// Setting isOn on a Unity Toggle raises onValueChanged when the value actually
					// changes, so any listeners run during loading.
					levelTimedRelaxedModeToggle.isOn=false;
				}
				else
				{
					levelTimedRelaxedModeToggle.isOn=true;
				}
		
				//  ----------------------prosledjivanje ostalih podataka------------------
				//struct started at 101st place
				for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
				{
					// Items take two characters each from position 100: the sought flag at the
					// even offset and the found flag right after it.
					currentPlayerDaLiSeTraziDatiPredmet[i]=sFajl[100+2*i]-48;
					currentPlayerDaLiJeNadjenDatiPredmet[i]=sFajl[100+2*i+1]-48;
					
				}
				//struct started at 301st place
				currentPlayerOsvojenBrojZvezdica=sFajl[300+brojLevela-1]-48;

			}
	
	/// <summary>
	/// Reads only the mode digit at position 37 and syncs the toggle, leaving score, time and item
	/// flags untouched.
	/// </summary>
	public void UzmiPodatkeOTimedRelaxedMode(int index){
		
	
		
		
		
		docpath = Application.persistentDataPath ;
		
		
				string sFajl =File.ReadAllText(docpath +"/Player"+(Convert.ToString((activePlayerIndex+1)))+".text");
		
		
				

		
				
				//--------------------------IZBOR TIME LEFT, TIMED/RELAXED--------------
				currentPlayerTimedRelaxedMode=sFajl[37]-48;
				
				if(currentPlayerTimedRelaxedMode==0)
				{
					levelTimedRelaxedModeToggle.isOn=false;
				}
				else
				{
					levelTimedRelaxedModeToggle.isOn=true;
				}
			}
	
	/// <summary>
	/// Every file method builds its path from activePlayerIndex plus one, so index 0 maps to
	/// Player1.text; set it before any save or load.
	/// </summary>
	public void ProslediIndexAktivnogIgraca(int ind){
	
		activePlayerIndex=ind;
	}



}
