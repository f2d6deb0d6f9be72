/*
 * Runs a hint effect for a level, and saves and loads the active player's progress in a
 * fixed-width text file. PostaviPocenteVrednostiZaHint picks a random item that is still searched
 * for and not yet found. It puts eight star objects at a start point and zeroes their timers.
 * AnimirajHint, called each frame while hintUToku is true, moves the stars through three timed
 * phases toward that item, and NasilnoOkoncajHint resets everything if the hint is cut short.
 * UpdateFileOAktivnomIgracu and the two read methods use one character layout, in a file picked by
 * activePlayerIndex, which ProslediIndexAktivnogIgraca sets.
 */
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;

public partial class Level10 : MonoBehaviour
{
	
	/// <summary>
	/// Hint:
	/// </summary>
	public void AnimirajHint()
	{
		// Star i goes through phase 1 (flies to the item with a wobble), phase 2 (circles it for 5
		// seconds) and phase 3 (keeps circling while it fades out), tracked by the three animacija
		// flags, with at most one flag set at a time.
		if(hintUToku==true)	//ukoliko je pokrenut hint,za najvise 8 zvezdica, tj. animacija za svaku od njih tj. hint
		{
			// The shared total timer drives only the spin angle, so all stars rotate in step
			// whatever phase they are in.
			timeOfAnimationHintTotal+=Time.deltaTime;
			// The target is read again every frame from the item's current position, so the stars
			// follow the item if it moves during the hint.
			krajnjaPozicijaXHint=aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			krajnjaPozicijaYHint=aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			for(int i=0;i<8;++i)
			{
				if(animacija1HintUToku[i]==true)	//Da se prva 3 dela animacije slazu u svom cilindricnom obliku okretanja prilikom pomeranja
				{
					// Star i stays hidden and still until its own timer passes
					// i*KASNJENJE_ZVEZDICE, which spreads the eight stars into a trail.
					if(timeOfAnimationHint1[i]>=i*KASNJENJE_ZVEZDICE)	//da bi se nekoliko njih vrtelo sledeci za narednim, da se podudaraju animacije tj. lepo izgledalo da ih ima sve 8 zvezdica u hintu, kasnjenje tokom prve animacije
					{
						// (t - i*KASNJENJE_ZVEZDICE)/2 rises from 0 to 1 over the 2-second phase,
						// so the star moves in a straight line from the start point to the target,
						// halfway there after 1 second. A sine wobble of size vrednostZumiranja*50
						// is added on top, and the Y path ends 50 units lower than the target Y.
						trenutnaPozicijaXZvezdiceZaHint[i]=pocetnaPozicijaXHint+(krajnjaPozicijaXHint-pocetnaPozicijaXHint)*((timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2.0f)+vrednostZumiranja*50.0f*Mathf.Sin(18.849552f*(timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2.0f);
						trenutnaPozicijaYZvezdiceZaHint[i]=pocetnaPozicijaYHint+(krajnjaPozicijaYHint-pocetnaPozicijaYHint-50f)*((timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2.0f)+vrednostZumiranja*50.0f*Mathf.Sin(18.849552f*(timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2.0f);
						// Alpha pulses on top of the star's base alpha; because the cosine term is
						// taken as an absolute value, the factor never drops below
						// SCALE_NORMAL_LEPTIR.
						float valueAlpha=alphaZvezdiceZaHint[i]*(SCALE_NORMAL_LEPTIR+Mathf.Abs(0.3f*Mathf.Cos(5*timeOfAnimationHint1[i]+i*KASNJENJE_ZVEZDICE)));
						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0f);
						zvezdicaZaHint[i].transform.localScale=new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0f);
						zvezdicaZaHint[i].transform.localEulerAngles=new Vector3(0f,0f,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,valueAlpha);
					}
					timeOfAnimationHint1[i]+=Time.deltaTime;
					
					// The timer is not dropped on the switch. The overshoot past
					// 2+i*KASNJENJE_ZVEZDICE carries into phase 2, so a timer of 2.03 for star 0
					// starts phase 2 at 0.03.
					if(timeOfAnimationHint1[i]>2f+i*KASNJENJE_ZVEZDICE)	//2.0f je trajanje dela animacije 1
					{
						animacija1HintUToku[i]=false;
						animacija2HintUToku[i]=true;
						timeOfAnimationHint2[i]=timeOfAnimationHint1[i]-2f-i*KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i]=0f;
					}
					if(timeOfAnimationHint1[i]>i*KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i]<=2f+i*KASNJENJE_ZVEZDICE)	
					{
						animacija1HintUToku[i]=true;
					}
				}else if(animacija2HintUToku[i]==true)
				{
					// In phases 2 and 3 the star sits on a circle of radius vrednostZumiranja*50
					// around the target, at an angle of 2*t/VREME_OKRETANJA_ZVEZDICE_HINT2 that
					// grows with the phase timer.
					trenutnaPozicijaXZvezdiceZaHint[i]=krajnjaPozicijaXHint-vrednostZumiranja*50.0f*Mathf.Sin(2.0f*timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i]=krajnjaPozicijaYHint-vrednostZumiranja*50.0f*Mathf.Cos(2.0f*timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					float valueAlpha=alphaZvezdiceZaHint[i]*(SCALE_NORMAL_LEPTIR+Mathf.Abs(0.3f*Mathf.Cos(5*timeOfAnimationHint1[i]+i*KASNJENJE_ZVEZDICE)));
					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0f);
					zvezdicaZaHint[i].transform.localScale=new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0f);
                    zvezdicaZaHint[i].transform.localEulerAngles=new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,valueAlpha);
					timeOfAnimationHint2[i]+=Time.deltaTime;
					
					if(timeOfAnimationHint2[i]>5f)	//5.0f je trajanje dela animacije 2
					{
						animacija2HintUToku[i]=false;
						animacija3HintUToku[i]=true;
						// The phase 3 timer starts from the phase 2 value, just over 5, so the
						// fade below begins at the full base alpha.
						timeOfAnimationHint3[i]=timeOfAnimationHint2[i];
						timeOfAnimationHint2[i]=0f;
						
					}
					
				}else if(animacija3HintUToku[i]==true)
				{
					trenutnaPozicijaXZvezdiceZaHint[i]=krajnjaPozicijaXHint-vrednostZumiranja*50.0f*Mathf.Sin(2.0f*timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i]=krajnjaPozicijaYHint-vrednostZumiranja*50.0f*Mathf.Cos(2.0f*timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					// Alpha falls by 0.5 per second past 5. With base 1, t=6 gives 0.5 and t=7
					// gives 0. It is clamped at 0, so a base alpha under 1 never goes negative.
					float valueAlpha=alphaZvezdiceZaHint[i]-(timeOfAnimationHint3[i]-5.0f)/2.0f;
					if(valueAlpha<=0.0f)
					{
						valueAlpha=0.0f;
					}
					zvezdicaZaHint[i].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0f);
					zvezdicaZaHint[i].transform.localScale=new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0f);
					zvezdicaZaHint[i].transform.localEulerAngles=new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,valueAlpha);
					
					timeOfAnimationHint3[i]+=Time.deltaTime;
					// At t>=7 the star is hidden and its last flag cleared, so with no flag set it
					// is skipped on later frames.
					if(timeOfAnimationHint3[i]>=7.0f)	//2.0f je trajanje dela animacije 3
					{
						zvezdicaZaHint[i].SetActive(false);
						// Only when star 7 finishes does the whole hint end; the other stars just
						// stop.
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
	/// Counts items whose searched flag is 1 and found flag is 0, and reports whether there is at
	/// least one, so a hint has something to point at.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji()
	{
		bool daLiPostojiHintUProstoriji=false;
		
		int brAktivnihPredmeta=0;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;++i)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0)
			{
				brAktivnihPredmeta+=1;
			}
		}
		if(brAktivnihPredmeta>0)
		{
			daLiPostojiHintUProstoriji=true;
		}
		return daLiPostojiHintUProstoriji;
	}
	
	/// <summary>
	/// Does not set hintUToku itself; the caller turns the hint on, and AnimirajHint then reads the
	/// target index chosen here.
	/// </summary>
	public void PostaviPocenteVrednostiZaHint()
	{
		// With no active item, the else branch only clears flags and timers and leaves the star
		// objects and the target index as they were.
		if(DaLiPostojiHintUProstoriji())	//ukoliko uopste postoji Hint u prostoriji koja nije nadjena, prikazuje se Hint, u suprotnom nema potrebe
		{
			for(int i=0;i<8;++i)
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
			//Da bi se nasla prosta pocetna x,y pozicija za hint
			pocetnaPozicijaXHint=-927;
			pocetnaPozicijaYHint=-512;
			
			//Da bi se pronasao slucajni predmet, koji se trazi tj. je aktivni i prati ga zvezdica hint u adekvatnom rednom broju predmeta
			int brAktivnihPredmeta=0;
			int rednoBrojAktivnogPredmeta=0;
			// Holds the indices of active items in the order they are found; it is sized by
			// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, so the count of active items must not go over
			// that constant.
			int[] indeksiAktivnihPredmeta=new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			for(int j=0;j<UKUPAN_BROJ_PREDMETA;++j)
			{
				if(currentPlayerDaLiSeTraziDatiPredmet[j]==1 && currentPlayerDaLiJeNadjenDatiPredmet[j]==0)
				{
					indeksiAktivnihPredmeta[rednoBrojAktivnogPredmeta]=j;
					rednoBrojAktivnogPredmeta+=1;
					brAktivnihPredmeta+=1;
				}
			}
			//Da se odabere slucajni index od aktivnih predmeta
			int slucajniIndeksOdAktivnihPredmeta=UnityEngine.Random.Range(0,brAktivnihPredmeta);
			krajnjaPozicijaXHint=aktuelnaPozicijaXPredmeta[indeksiAktivnihPredmeta[slucajniIndeksOdAktivnihPredmeta]];
			krajnjaPozicijaYHint=aktuelnaPozicijaYPredmeta[indeksiAktivnihPredmeta[slucajniIndeksOdAktivnihPredmeta]];
			redniBrojPredmetaNaKojiPokazujeHint=indeksiAktivnihPredmeta[slucajniIndeksOdAktivnihPredmeta];
			for(int i=0;i<8;++i)
			{
				trenutnaPozicijaXZvezdiceZaHint[i]=pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i]=pocetnaPozicijaYHint;
			}
			
			for(int i=0;i<8;++i)
			{
				timeOfAnimationHint1[i]=0f;
				timeOfAnimationHint2[i]=0f;
				timeOfAnimationHint3[i]=0f;
			}
			timeOfAnimationHintTotal=0f;
			trenutnoVremePunjenjaHint=0f;
			
			zvezdicaZaHint[0].SetActive(true);
			for(int i=0;i<8;++i)
			{
				zvezdicaZaHint[i].SetActive(true);
				// Lower indices get a higher sorting order, from 100 down to 93, so star 0, the
				// first to leave, draws on top of the trail.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder=100-i;
			}
			
			
		}
		else //setuje se da su svi parametri nesmenjeni, posto za trenutni nivo nema Hinta
		{
			for(int i=0;i<8;++i)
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
		
			for(int i=0;i<8;++i)
			{
				timeOfAnimationHint1[i]=0f;
				timeOfAnimationHint2[i]=0f;
				timeOfAnimationHint3[i]=0f;
			}
			timeOfAnimationHintTotal=0f;
		}
	}
	
	/// <summary>
	/// U slucaju nasilnog okoncanja animacije za hint npr. vraca nas nazad u menu, podrazumeva se da se osveze svi parametri na prethodne vrednosti kao da se nista nije desilo
	/// </summary>
	public void NasilnoOkoncajHint()
	{
		// Clearing hintUToku stops AnimirajHint from running, which matters because the index
		// below becomes -100 and would not be a valid array index there.
		hintUToku=false;
		redniBrojPredmetaNaKojiPokazujeHint=-100;
		for(int i=0;i<8;++i)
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
		//Da bi se nasla prosta pocetna x,y pozicija za hint
		pocetnaPozicijaXHint=-927;
		pocetnaPozicijaYHint=-512;
		for(int i=0;i<8;++i)
		{
			trenutnaPozicijaXZvezdiceZaHint[i]=pocetnaPozicijaXHint;
			trenutnaPozicijaYZvezdiceZaHint[i]=pocetnaPozicijaYHint;
			zvezdicaZaHint[i].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0f);
			// Puts back each star's base alpha and start position before hiding it, so the next
			// hint starts looking the same as a fresh one.
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);
		}
		
		for(int i=0;i<8;++i)
		{
			timeOfAnimationHint1[i]=0f;
			timeOfAnimationHint2[i]=0f;
			timeOfAnimationHint3[i]=0f;
		}
		timeOfAnimationHintTotal=0f;
	}
	
	
	/// <summary>
	/// Daje da li je nivo zavrsen, tj. svi trazeni predmeti nadjeni
	/// </summary>
	public bool LevelCompleted()
	{
		// Starts true and turns false on any active item, so a level with no searched items counts
		// as completed; the result is always the opposite of DaLiPostojiHintUProstoriji.
		bool daLiJeNivoZavrsen=true;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;++i)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0)
			{
				daLiJeNivoZavrsen=false;
			}
		}
		return daLiJeNivoZavrsen;
	}
	
	
	
	/// <summary>
	/// Rebuilds the whole save string from the existing file. Fields for this level are worked out
	/// again, all other ranges are copied at fixed character offsets, and the file is then
	/// overwritten. The file must exist and be at least 2200 characters long. levelZavrsen==1 means
	/// the level was just finished: progress fields reset and records change only when beaten.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index,int levelZavrsen)		//Ovde se aktivni igrac cuva tj. upisuje izmenjeni fajl
	{
		string original;
		// Characters 0 and 1 are always rewritten as "A2", and characters 2 to 19 are copied
		// unchanged.
		string final="A2";
		
		docpath = Application.persistentDataPath;
		
		
		original=File.ReadAllText(docpath+"/Player"+Convert.ToString(activePlayerIndex+1)+".text");
		int j;
		for(j=2;j<20;++j)
		{
			final+=original[j];
		}
		int n1000,n100,n10,n1,m;
		int n;
		
		// Splits brojLevela into three digit characters for offsets 20 to 22.
		n=brojLevela;
		n1000=n/100;
		n=n%100;
		n100=n/UKUPAN_BROJ_REDOVA_U_MENIJU;
		n=n%UKUPAN_BROJ_REDOVA_U_MENIJU;
		n10=n;
		
		if(levelZavrsen==1)
		{
			// Digits are stored as characters, and subtracting 48, the code of '0', gives each
			// digit's value. The stored level at 20 to 22 is kept if it is higher than brojLevela
			// and replaced otherwise, so on completion it never decreases.
			m=100*(original[20]-48)+UKUPAN_BROJ_REDOVA_U_MENIJU*(original[21]-48)+(original[22]-48);
			if(m>brojLevela)
			{
				final+=original[20];
				final+=original[21];
				final+=original[22];
			}
			else
			{
				final+=Convert.ToString(n1000);
				final+=Convert.ToString(n100);
				final+=Convert.ToString(n10);
			}
		}
		else
		{
			final+=original[20];
			final+=original[21];
			final+=original[22];
		}
		
		n=brojLevela;
		n1000=n/100;
		n=n%100;
		n100=n/UKUPAN_BROJ_REDOVA_U_MENIJU;
		n=n%UKUPAN_BROJ_REDOVA_U_MENIJU;
		n10=n;
		
		
		// Characters 23 to 25 hold the level in progress and are reset to "000" once it is
		// finished.
		if(levelZavrsen==1)
		{
			final+= "0";
			final+= "0";
			final+= "0";
		}
		else
		{
			final+=Convert.ToString(n1000);
			final+=Convert.ToString(n100);
			final+=Convert.ToString(n10);
		}
		
		
		//Upis broja poena
		n=currentPlayerBrojPoena;
		// Points go into seven digit characters at 26 to 32, or seven zeros after a finished
		// level; the layout expects points below 10,000,000, since a larger first part would shift
		// every later field.
		int n1000000,n100000,n10000,n1000s,n100s;
		n1000000=n/1000000;
		n=n%1000000;
		n100000=n/100000;
		n=n%100000;
		n10000=n/10000;
		n=n%10000;
		n1000s=n/1000;
		n=n%1000;
		n100s=n/100;
		n=n%100;
		n100=n/UKUPAN_BROJ_REDOVA_U_MENIJU;
		n=n%UKUPAN_BROJ_REDOVA_U_MENIJU;
		n10=n;
		
		if(levelZavrsen == 1)
		{
			final+="0000000";
		}
		else
		{
			final+=Convert.ToString(n1000000);
			final+=Convert.ToString(n100000);
			final+=Convert.ToString(n10000);
			final+=Convert.ToString(n1000s);
			final+=Convert.ToString(n100s);
			final+=Convert.ToString(n100);
			final+=Convert.ToString(n10);
		}
		
		
		
		
		//Za kad se radi upis timera u fajlu od svakog aktivnog igraca

		
		n=0;
		
		// Time for characters 33 to 36: a finished level starts again from
		// UKUPNO_VREME_IGRANJA_TIMED_MODE, otherwise the remaining time is saved, and
		// UzmiPodatkeOProgresuIgracaIzFajla turns these four digits back into seconds.
		if(levelZavrsen==1)
		{
			n=UKUPNO_VREME_IGRANJA_TIMED_MODE;
		}
		else
		{
			n=currentPlayerPreostaloVreme;			
		}
		
		int n10s,n1s;
		n1s=n%UKUPAN_BROJ_PREDMETA;
		n=n/UKUPAN_BROJ_PREDMETA;	//ovde ce se dobiti broj sekundi preklonjenih u broj minuta
		n100=n/UKUPAN_BROJ_REDOVA_U_MENIJU;
		n=n%UKUPAN_BROJ_REDOVA_U_MENIJU;
		n10=n;
		
		n10s=n1s/UKUPAN_BROJ_REDOVA_U_MENIJU;
		n1s=n1s%UKUPAN_BROJ_REDOVA_U_MENIJU;
		n1=n1s;
		
		
		final+=Convert.ToString(n100);
		final+=Convert.ToString(n10);
		final+=Convert.ToString(n10s);
		final+=Convert.ToString(n1);
		
		// Character 37 is the timed/relaxed mode digit, which both read methods use.
		n=currentPlayerTimedRelaxedMode;
		final+=Convert.ToString(n);
		
		final+=original[38];
		final+=original[39];
		final+=original[40];
		
		// Characters 41 to 43 repeat brojLevela, encoded as at 20 to 22, whether or not the level
		// was finished.
		n=brojLevela;
		n1000=n/100;
		n=n%100;
		n100=n/UKUPAN_BROJ_REDOVA_U_MENIJU;
		n=n%UKUPAN_BROJ_REDOVA_U_MENIJU;
		n10=n;
		
		
		final+=Convert.ToString(n1000);
		final+=Convert.ToString(n100);
		final+=Convert.ToString(n10);	//koji nivo igrac trenutno igra
		
		
		
		for(int i=44;i<100;++i)
		{
			final+=original[i];
		}
		
		// Two flag characters per item, searched then found, start at 100. After a finished level
		// they all become "00", which leaves no item active. The copy from 220 that follows lines
		// up only if this block ends at exactly 220.
		for(int k=0;k<UKUPAN_BROJ_PREDMETA;++k)
		{
			if(levelZavrsen==1)
			{
				final+= "00";
			}
			else
			{
				final+=Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[k]);
				final+=Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[k]);
			}
		}
		for(int i=220;i<300;++i)
		{
			final+=original[i];
		}
		// One star-count character per level starts at 300. Only the current level's character (k
		// = brojLevela-1) can change, and only on completion with a higher count: stored '2' and 3
		// won gives '3', while 1 won keeps '2'. Convert.ToString fits one character only for
		// counts below 10.
		for(int k=0;k<UKUPAN_BROJ_NIVOA;++k)
		{
			if(k==brojLevela-1)	//visak osvojenih zvezdica cuva se za nivo koji se igra trenutno, 
			{
				if(levelZavrsen==1)
				{
					int brojZvezdicaPostojeceNaNivou=original[300+k]-48;
					if(currentPlayerOsvojenBrojZvezdica>brojZvezdicaPostojeceNaNivou)
					{
						final+=Convert.ToString(currentPlayerOsvojenBrojZvezdica);
					}
					else
					{
						final+=original[300+k];
					}
				}
				else
				{
					final+=original[300+k];
				}
			}
			else
			{
				final+=original[300+k];
			}
		}
		
		
		// Characters 420 to 999 are copied, so the star block above has to end at 420 to stay
		// aligned.
		for(int l=420;l<1000;++l)
		{
			final+=original[l];
		}
		
		
		// Per-level best scores start at 1000, each stored as ten characters at a stride of
		// UKUPAN_BROJ_REDOVA_U_MENIJU. Only the current level's record is replaced, and only when
		// finished with more points than its first seven digits hold; the new record is the
		// seven-digit score plus "000".
		for(int k=0;k<UKUPAN_BROJ_NIVOA;++k)
		{
			if(k==brojLevela-1 && levelZavrsen==1)
			{
				n1000000=1000000*(original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k]-48)+100000*(original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+1]-48)+10000*(original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+2]-48)+1000*(original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+3]-48)+100*(original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+4]-48)+UKUPAN_BROJ_REDOVA_U_MENIJU*(original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+5]-48)+(original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+6]-48);
				if(currentPlayerBrojPoena>n1000000)
				{
					n=currentPlayerBrojPoena;
					n1000000=n/1000000;
					n=n%1000000;
					n100000=n/100000;
					n=n%100000;
					n10000=n/10000;
					n=n%10000;
					n1000s=n/1000;
					n=n%1000;
					n100s=n/100;
					n=n%100;
					n100=n/UKUPAN_BROJ_REDOVA_U_MENIJU;
					n=n%UKUPAN_BROJ_REDOVA_U_MENIJU;
					n10=n;
					
					final+=Convert.ToString(n1000000);
					final+=Convert.ToString(n100000);
					final+=Convert.ToString(n10000);
					final+=Convert.ToString(n1000s);
					final+=Convert.ToString(n100s);
					final+=Convert.ToString(n100);
					final+=Convert.ToString(n10);
					
					final += "000";
				}
				else
				{
					final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k];
					final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+1];
					final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+2];
					final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+3];
					final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+4];
					final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+5];
					final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+6];
					final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+7];
					final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+8];
					final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+9];
				}
			}
			else
			{
				final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k];
				final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+1];
				final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+2];
				final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+3];
				final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+4];
				final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+5];
				final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+6];
				final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+7];
				final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+8];
				final+=original[1000+UKUPAN_BROJ_REDOVA_U_MENIJU*k+9];
			}
		}
		
		
		// Everything from 2200 to the end is copied, and WriteAllText then replaces the file with
		// the rebuilt string.
		for(int l=2200;l<original.Length;++l)
		{
			final+=original[l];
		}
		
		System.IO.File.WriteAllText(docpath+"/Player"+Convert.ToString(activePlayerIndex+1)+".text", final);
		
	}
	
	
	/// <summary>
	/// Loads the saved state for the level in progress, using the same offsets
	/// UpdateFileOAktivnomIgracu writes, and sets the mode toggle in the UI to match.
	/// </summary>
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
	{
		string original;
		
		docpath = Application.persistentDataPath;
		original=File.ReadAllText(docpath+"/Player"+Convert.ToString(activePlayerIndex+1)+".text");
		int n;
		
		// Seven digit characters at 26 to 32, decoded by multiplying each digit value (character
		// minus 48) by its place weight.
		currentPlayerBrojPoena=1000000*(original[26]-48)+100000*(original[27]-48)+10000*(original[28]-48)+1000*(original[29]-48)+100*(original[30]-48)+UKUPAN_BROJ_REDOVA_U_MENIJU*(original[31]-48)+(original[32]-48);
		
		// Reverses the four-digit time encoding at 33 to 36, giving seconds; the int and the float
		// remaining time both start from this value.
		n=600*(original[33]-48)+UKUPAN_BROJ_PREDMETA*(original[34]-48)+UKUPAN_BROJ_REDOVA_U_MENIJU*(original[35]-48)+(original[36]-48);	//startno vreme NE u min vec u sec
		
		currentPlayerPreostaloVreme=n;
		currentPlayerFloatPreostaloVreme=n;
		
		currentPlayerTimedRelaxedMode=original[37]-48;
		if(currentPlayerTimedRelaxedMode==0)
		{
			levelTimedRelaxedModeToggle.isOn=false;
		}else
		{
			levelTimedRelaxedModeToggle.isOn=true;
		}
		
		// Brings back each item's searched and found flags from the pairs at 100+2k and 100+2k+1,
		// which decide which items count as active for hints and for completion.
		for(int k=0;k<UKUPAN_BROJ_PREDMETA;++k)
		{
			currentPlayerDaLiSeTraziDatiPredmet[k]=original[100+2*k]-48;
			currentPlayerDaLiJeNadjenDatiPredmet[k]=original[100+2*k+1]-48;
		}
		
		
		// Needs brojLevela of at least 1; level 1 reads character 300.
		currentPlayerOsvojenBrojZvezdica=original[300+brojLevela-1]-48;
	}
	
	/// <summary>
	/// Reads only the mode digit at 37 and copies it onto levelTimedRelaxedModeToggle: 0 turns it
	/// off, any other digit turns it on.
	/// </summary>
	public void UzmiPodatkeOTimedRelaxedMode(int index)
	{
		string original;
		
		docpath = Application.persistentDataPath;
		original=File.ReadAllText(docpath+"/Player"+Convert.ToString(activePlayerIndex+1)+".text");
		currentPlayerTimedRelaxedMode=original[37]-48;
		if(currentPlayerTimedRelaxedMode==0)
		{
			levelTimedRelaxedModeToggle.isOn=false;
		}else
		{
			levelTimedRelaxedModeToggle.isOn=true;
		}
		
	}
	
	
	
	
	/// <summary>
	/// Ovde se proslediv index od trenutnog igraca iz fajla o igracima, za azuriranje prosledjivanja informacija o igracima u multy gameplay
	/// </summary>
	public void ProslediIndexAktivnogIgraca(int ind)
	{
		// activePlayerIndex picks the file Player{activePlayerIndex+1}.text that all three file
		// methods use, so index 0 means Player1.text; it needs to be set before they run.
		activePlayerIndex=ind;
	}
}
