/*
 * Saves, loads and animates state for this mini game level. Progress lives in a per-player text
 * file that is read and written by fixed character positions. UpdateFileOAktivnomIgracu and
 * UpdateFileOAktivnomIgracuSkip rebuild the whole file, copying untouched ranges and rewriting
 * level, score, time, stars and board fields. UzmiPodatkeOProgresuIgracaIzFajla parses the same
 * positions back into fields. The rest drives the leave-current-level and times-up menus: hover
 * sprites, click codes, and quarter-second fades timed by per-menu fields that the matching
 * SetTime...ToZero call must reset before each fade.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame03 : MonoBehaviour
{

	/// <summary>
	/// Fades every existing element from transparent to opaque white over
	/// UKUPNO_VREME_ISCEZAVANJA_ELEMENATA seconds, one step per call. It returns true once the time
	/// is exceeded, so it is meant to be called each frame until it does.
	/// </summary>
	public bool AnimirajPojavljivanjeElemenata()
	{
		bool zavrsenoAnimiranjePojavljivanjaElemenata=false;

		// The timer only grows here; something else must reset timeOfAnimationIscezavanjaElemenata
		// before a new fade, or alpha starts at 1.
		timeOfAnimationIscezavanjaElemenata=timeOfAnimationIscezavanjaElemenata+Time.deltaTime;
		float alpha;
		// If the total were 0.5 s and 0.2 s had built up, alpha would be 0.4. The clamp keeps late
		// frames at 1.
		alpha=timeOfAnimationIscezavanjaElemenata/UKUPNO_VREME_ISCEZAVANJA_ELEMENATA;
		if(alpha>1.0f){alpha=1.0f;}

		// Done is reported only after the time passes the total, and on that frame alpha is
		// already clamped to 1, so the last drawn state is fully opaque.
		if(timeOfAnimationIscezavanjaElemenata>UKUPNO_VREME_ISCEZAVANJA_ELEMENATA)
		{
			zavrsenoAnimiranjePojavljivanjaElemenata=true;
		} 

		for(int j=0;j<BROJ_ELEMENATA;j++)
		{
			// Slots with no element are skipped, so their renderers are never touched.
			if(elementPostoji[j]!=false)
			{
				miniGameElementi[j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha); 
			}
		}

		return zavrsenoAnimiranjePojavljivanjaElemenata;
	}

	/// <summary>
	/// Rewrites the active player's save file. Unchanged ranges are copied from the old text, and
	/// level, score, time, star and board fields are replaced. With levelZavrsen equal to 1, the
	/// score, time and board are written as a fresh start, and the best level, stars and per-level
	/// score only ever rise. The file is picked by activePlayerIndex, so
	/// ProslediIndexAktivnogIgraca must be called first.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index,int levelZavrsen)
	{
		int nivoIgracJeZavrsio=levelZavrsen;


		int brojOstatak;


		

		// Output always begins with "A2" in positions 0-1, whatever the old file held there.
		string stringZaWrite="A2";

		docpath = Application.persistentDataPath;



		string stringSaKojegCitam;
		
		// ReadAllText throws if the file is missing, and the later indexing throws unless the text
		// has at least 3420 characters.
		stringSaKojegCitam=System.IO.File.ReadAllText (docpath + "/Player"+System.Convert.ToString(activePlayerIndex+1)+".text");




		int za3;
		


		// Positions 2-19 are copied unchanged.
		for(za3=2;za3<20;za3++)
		{
			stringZaWrite=stringZaWrite+stringSaKojegCitam[za3];
		}







		int cifra2, cifra1, cifra0;

		brojOstatak=brojLevela;

		// Splits brojLevela into three digits. For 47 the digits are 0, 4, 7, giving "047". Only
		// values 0-999 fit three characters.
		cifra2=brojOstatak/100;
		brojOstatak=brojOstatak%100;

		cifra1=brojOstatak/10;
		brojOstatak=brojOstatak%10;

		cifra0=brojOstatak;







		int pomocniIntKojiMiProveravaDaLiTrebaDaSeZabelezi;
		
		if(nivoIgracJeZavrsio==1)
		{
			// Subtracting 48, the code of '0', turns each digit character into its value.
			// Positions 20-22 hold a three-digit number.
			pomocniIntKojiMiProveravaDaLiTrebaDaSeZabelezi=100*((int)(stringSaKojegCitam[20])-48)+10*((int)(stringSaKojegCitam[21])-48)+((int)(stringSaKojegCitam[22])-48);
			// Keeps the larger of the stored value and brojLevela. On a tie the rewritten digits
			// equal the old ones anyway.
			if(pomocniIntKojiMiProveravaDaLiTrebaDaSeZabelezi>brojLevela)
			{
				stringZaWrite=stringZaWrite+stringSaKojegCitam[20];
				stringZaWrite=stringZaWrite+stringSaKojegCitam[21];
				stringZaWrite=stringZaWrite+stringSaKojegCitam[22];
			}
			else
			{
				stringZaWrite=stringZaWrite+System.Convert.ToString(cifra2);
				stringZaWrite=stringZaWrite+System.Convert.ToString(cifra1);
				stringZaWrite=stringZaWrite+System.Convert.ToString(cifra0);
			}
		}
		else
		{
			stringZaWrite=stringZaWrite+stringSaKojegCitam[20];
			stringZaWrite=stringZaWrite+stringSaKojegCitam[21];
			stringZaWrite=stringZaWrite+stringSaKojegCitam[22];
		}







		brojOstatak=brojLevela;

		cifra2=brojOstatak/100;
		brojOstatak=brojOstatak%100;

		cifra1=brojOstatak/10;
		brojOstatak=brojOstatak%10;

		cifra0=brojOstatak;



		// Positions 23-25 become "000" after a finished level, otherwise the current level number.
		if(nivoIgracJeZavrsio==1)
		{
			stringZaWrite=stringZaWrite+"0";
			stringZaWrite=stringZaWrite+"0";
			stringZaWrite=stringZaWrite+"0";
		}
		else
		{
			stringZaWrite=stringZaWrite+System.Convert.ToString(cifra2);
			stringZaWrite=stringZaWrite+System.Convert.ToString(cifra1);
			stringZaWrite=stringZaWrite+System.Convert.ToString(cifra0);
		}






		brojOstatak=currentPlayerBrojPoena;

		int cifra7,cifra6,cifra5,cifra4,cifra3;

		// Seven digits from millions down to units. Scores of 10,000,000 or more would give cifra7
		// two characters and shift every later position.
		cifra7=brojOstatak/1000000;
		brojOstatak=brojOstatak%1000000;

		cifra6=brojOstatak/100000;
		brojOstatak=brojOstatak%100000;

		cifra5=brojOstatak/10000;
		brojOstatak=brojOstatak%10000;
		
		cifra4=brojOstatak/1000;
		brojOstatak=brojOstatak%1000;

		cifra3=brojOstatak/100;
		brojOstatak=brojOstatak%100;

		cifra2=brojOstatak/10;
		brojOstatak=brojOstatak%10;

		cifra1=brojOstatak;

		
				

		if(nivoIgracJeZavrsio==1)
		{
			stringZaWrite=stringZaWrite+"0000000";
		}
		else
		{
			stringZaWrite=stringZaWrite+System.Convert.ToString(cifra7);
			stringZaWrite=stringZaWrite+System.Convert.ToString(cifra6);
			stringZaWrite=stringZaWrite+System.Convert.ToString(cifra5);
			stringZaWrite=stringZaWrite+System.Convert.ToString(cifra4);
			stringZaWrite=stringZaWrite+System.Convert.ToString(cifra3);
			stringZaWrite=stringZaWrite+System.Convert.ToString(cifra2);
			stringZaWrite=stringZaWrite+System.Convert.ToString(cifra1);
		}





		



		// A finished level stores the full timed-mode time, so the next load starts with the whole
		// budget; otherwise the remaining seconds are saved.
		if(nivoIgracJeZavrsio==1)
		{
			brojOstatak=UKUPNO_VREME_IGRANJA_TIMED_MODE;
		}
		else
		{
			brojOstatak=currentPlayerPreostaloVreme;
		}

		int cifraD, cifraM, cifraS, cifraJ;

		int ostatakSekundi;
		
		// Writes the seconds as MMSS in positions 33-36. For 125 s: 5 seconds remain, 2 minutes,
		// giving digits 0, 2, 0, 5 and "0205". Only times under 6000 s keep four characters.
		ostatakSekundi=brojOstatak%60;
		brojOstatak=brojOstatak/60;
		cifraD=brojOstatak/10;
		brojOstatak=brojOstatak%10;
		cifraM=brojOstatak;
		cifraS=ostatakSekundi/10;
		ostatakSekundi=ostatakSekundi%10;
		cifraJ=ostatakSekundi;

		stringZaWrite=stringZaWrite+System.Convert.ToString(cifraD);
		stringZaWrite=stringZaWrite+System.Convert.ToString(cifraM);
		stringZaWrite=stringZaWrite+System.Convert.ToString(cifraS);
		stringZaWrite=stringZaWrite+System.Convert.ToString(cifraJ);





		brojOstatak=currentPlayerTimedRelaxedMode;

		// Position 37 holds the mode as one character, which assumes a single-digit value.
		stringZaWrite=stringZaWrite+System.Convert.ToString(brojOstatak);




		int zaD;
		// Positions 38-40 are copied unchanged.
		for(zaD=38;zaD<=40;zaD++)
		{
			stringZaWrite=stringZaWrite+(stringSaKojegCitam[zaD]);
		}
		





		brojOstatak=brojLevela;

		cifra2=brojOstatak/100;
		brojOstatak=brojOstatak%100;

		cifra1=brojOstatak/10;
		brojOstatak=brojOstatak%10;

		cifra0=brojOstatak;

		
		// Positions 41-43 always receive the current level number, finished or not.
		stringZaWrite=stringZaWrite+System.Convert.ToString(cifra2);
		stringZaWrite=stringZaWrite+System.Convert.ToString(cifra1);
		stringZaWrite=stringZaWrite+System.Convert.ToString(cifra0);








		int zaA;
		// Together with the next loop, this copies positions 44-299 unchanged.
		for(zaA=44;zaA<100;zaA++)
		{
			stringZaWrite=stringZaWrite+(stringSaKojegCitam[zaA]);
		}

		
		int zaB;
		for(zaB=100;zaB<300;zaB++)
		{
			stringZaWrite=stringZaWrite+(stringSaKojegCitam[zaB]);
		}


		
		// Positions 300-419 hold one star-count character per level; level L is at 300+L-1.
		for(int p=0;p<120;p++)
		{
			if(p==brojLevela-1)
			{
				if(nivoIgracJeZavrsio==1)
				{
					cifra0=(int)(stringSaKojegCitam[300+p])-48;
					// The star count is replaced only when the finished level earned more than
					// stored, so it never decreases.
					if(currentPlayerOsvojenBrojZvezdica>cifra0)
					{						
						stringZaWrite=stringZaWrite+System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
					}
					else
					{
						stringZaWrite=stringZaWrite+(stringSaKojegCitam[300+p]);
					}	
				}
				else
				{
					stringZaWrite=stringZaWrite+(stringSaKojegCitam[300+p]);				
				}
			}
			else
			{
				stringZaWrite=stringZaWrite+(stringSaKojegCitam[300+p]);
			}
		}

		// Positions 420-999 are copied unchanged.
		for(int z=420;z<1000;z++)
		{
			stringZaWrite=stringZaWrite+(stringSaKojegCitam[z]);
		}

		// Positions 1000-2199 hold 120 ten-character records, one per level. Level L starts at
		// 1000+10*(L-1).
		for(int h=0;h<120;h++)
		{
			if(h==brojLevela-1)
			{
				if(nivoIgracJeZavrsio==1)
				{
					// Reads the first seven characters of the record as the stored score for this
					// level.
					pomocniIntKojiMiProveravaDaLiTrebaDaSeZabelezi=1000000*((int)(stringSaKojegCitam[1000+10*h])-48)+
																   100000*((int)(stringSaKojegCitam[1001+10*h])-48)+
																   10000*((int)(stringSaKojegCitam[1002+10*h])-48)+
																   1000*((int)(stringSaKojegCitam[1003+10*h])-48)+
																   100*((int)(stringSaKojegCitam[1004+10*h])-48)+
																   10*((int)(stringSaKojegCitam[1005+10*h])-48)+
																   1*((int)(stringSaKojegCitam[1006+10*h])-48);
					
					if(currentPlayerBrojPoena>pomocniIntKojiMiProveravaDaLiTrebaDaSeZabelezi)
					{
						brojOstatak=currentPlayerBrojPoena;							
						
						cifra7=brojOstatak/1000000;
						brojOstatak=brojOstatak%1000000;
						
						cifra6=brojOstatak/100000;
						brojOstatak=brojOstatak%100000;
						
						cifra5=brojOstatak/10000;
						brojOstatak=brojOstatak%10000;
						
						cifra4=brojOstatak/1000;
						brojOstatak=brojOstatak%1000;
						
						cifra3=brojOstatak/100;
						brojOstatak=brojOstatak%100;
						
						cifra2=brojOstatak/10;
						brojOstatak=brojOstatak%10;
						
						cifra1=brojOstatak;

						stringZaWrite=stringZaWrite+System.Convert.ToString(cifra7);
						stringZaWrite=stringZaWrite+System.Convert.ToString(cifra6);
						stringZaWrite=stringZaWrite+System.Convert.ToString(cifra5);
						stringZaWrite=stringZaWrite+System.Convert.ToString(cifra4);
						stringZaWrite=stringZaWrite+System.Convert.ToString(cifra3);
						stringZaWrite=stringZaWrite+System.Convert.ToString(cifra2);
						stringZaWrite=stringZaWrite+System.Convert.ToString(cifra1);
						// A higher score replaces the record's first seven digits. The last three
						// characters are reset to "000" rather than copied.
						stringZaWrite=stringZaWrite+"000";	
					}
					else
					{
						stringZaWrite=stringZaWrite+stringSaKojegCitam[1000+10*h];
						stringZaWrite=stringZaWrite+stringSaKojegCitam[1001+10*h];
						stringZaWrite=stringZaWrite+stringSaKojegCitam[1002+10*h];
						stringZaWrite=stringZaWrite+stringSaKojegCitam[1003+10*h];
						stringZaWrite=stringZaWrite+stringSaKojegCitam[1004+10*h];
						stringZaWrite=stringZaWrite+stringSaKojegCitam[1005+10*h];
						stringZaWrite=stringZaWrite+stringSaKojegCitam[1006+10*h];
						stringZaWrite=stringZaWrite+stringSaKojegCitam[1007+10*h];
						stringZaWrite=stringZaWrite+stringSaKojegCitam[1008+10*h];
						stringZaWrite=stringZaWrite+stringSaKojegCitam[1009+10*h];
					}
				}
				else
				{									
					stringZaWrite=stringZaWrite+stringSaKojegCitam[1000+10*h];
					stringZaWrite=stringZaWrite+stringSaKojegCitam[1001+10*h];
					stringZaWrite=stringZaWrite+stringSaKojegCitam[1002+10*h];
					stringZaWrite=stringZaWrite+stringSaKojegCitam[1003+10*h];
					stringZaWrite=stringZaWrite+stringSaKojegCitam[1004+10*h];
					stringZaWrite=stringZaWrite+stringSaKojegCitam[1005+10*h];
					stringZaWrite=stringZaWrite+stringSaKojegCitam[1006+10*h];
					stringZaWrite=stringZaWrite+stringSaKojegCitam[1007+10*h];
					stringZaWrite=stringZaWrite+stringSaKojegCitam[1008+10*h];
					stringZaWrite=stringZaWrite+stringSaKojegCitam[1009+10*h];					
				}
			}
			else
			{
				stringZaWrite=stringZaWrite+stringSaKojegCitam[1000+10*h];
				stringZaWrite=stringZaWrite+stringSaKojegCitam[1001+10*h];
				stringZaWrite=stringZaWrite+stringSaKojegCitam[1002+10*h];
				stringZaWrite=stringZaWrite+stringSaKojegCitam[1003+10*h];
				stringZaWrite=stringZaWrite+stringSaKojegCitam[1004+10*h];
				stringZaWrite=stringZaWrite+stringSaKojegCitam[1005+10*h];
				stringZaWrite=stringZaWrite+stringSaKojegCitam[1006+10*h];
				stringZaWrite=stringZaWrite+stringSaKojegCitam[1007+10*h];
				stringZaWrite=stringZaWrite+stringSaKojegCitam[1008+10*h];
				stringZaWrite=stringZaWrite+stringSaKojegCitam[1009+10*h];
			}
		}



		// Positions 2200-2999 are copied unchanged.
		for(int t=2200;t<3000;t++)
		{
			stringZaWrite=stringZaWrite+(stringSaKojegCitam[t]);
		}




		// Positions 3000-3419 hold 84 five-character board records, 84 × 5 = 420.
		// UzmiPodatkeOProgresuIgracaIzFajla reads them back at 3000+5*i.
		for(int j=0;j<84;j++)
		{
			if(nivoIgracJeZavrsio==1)
			{
				//sada ide 00000 da bismo zatvorili trenutni level niz
				stringZaWrite=stringZaWrite+"0";
				stringZaWrite=stringZaWrite+"0";
				stringZaWrite=stringZaWrite+"0";
				stringZaWrite=stringZaWrite+"0";
				stringZaWrite=stringZaWrite+"0";
			}
			else
			{
				//sada ide ono sto je obelezenje svakog elementa i to onakavo kakvo je u trenutku kada ga zapamtimo...(znaci da 5 SWITCH i 5 SWITCHGREEN mogu da se razlikuju, itd...)

				if(podlogaPostoji[j]!=false)
				{
					stringZaWrite=stringZaWrite+"1";
				}
				else
				{
					stringZaWrite=stringZaWrite+"0";
				}

				if(elementPostoji[j]!=false)
				{
					stringZaWrite=stringZaWrite+"1";
				}
				else
				{
					stringZaWrite=stringZaWrite+"0";
				}

				// The reader takes one character here, so vrstaElementa values must stay 0-9 to
				// keep each record five characters long.
				stringZaWrite=stringZaWrite+System.Convert.ToString(vrstaElementa[j]);

				stringZaWrite=stringZaWrite+"00";
			}
		}



		// Anything after the board block is carried over as is.
		for(int f=3420;f<stringSaKojegCitam.Length;f++)
		{
			stringZaWrite=stringZaWrite+(stringSaKojegCitam[f]);
		}

				
		
		

		// The whole file is replaced with the rebuilt text.
		System.IO.File.WriteAllText (docpath + "/Player"+System.Convert.ToString(activePlayerIndex+1)+".text", stringZaWrite);
	}


	/// <summary>
	/// Rebuilds the save file like UpdateFileOAktivnomIgracu but without recording a result for
	/// this level. The best level still rises to brojLevela, score and time are reset, and the mode
	/// and level number are written. Star, per-level score and board ranges are copied unchanged.
	/// It needs at least 3000 characters in the old file.
	/// </summary>
	public void UpdateFileOAktivnomIgracuSkip(int index)
	{
		int brojOstatak;
		
		
		
		string stringZaWrite="A2";
		
		docpath = Application.persistentDataPath;
		
		
		
		string stringSaKojegCitam;
		
		stringSaKojegCitam=System.IO.File.ReadAllText (docpath + "/Player"+System.Convert.ToString(activePlayerIndex+1)+".text");
		
		
		
		
		int za3;
		
		
		
		for(za3=2;za3<20;za3++)
		{
			stringZaWrite=stringZaWrite+stringSaKojegCitam[za3];
		}




		int cifra2, cifra1, cifra0;
		
		brojOstatak=brojLevela;
		
		cifra2=brojOstatak/100;
		brojOstatak=brojOstatak%100;
		
		cifra1=brojOstatak/10;
		brojOstatak=brojOstatak%10;
		
		cifra0=brojOstatak;






		int pomocniIntKojiMiProveravaDaLiTrebaDaSeZabelezi;		
			
		// Same max rule as the finished branch in UpdateFileOAktivnomIgracu, applied here
		// unconditionally.
		pomocniIntKojiMiProveravaDaLiTrebaDaSeZabelezi=100*((int)(stringSaKojegCitam[20])-48)+10*((int)(stringSaKojegCitam[21])-48)+((int)(stringSaKojegCitam[22])-48);
		if(pomocniIntKojiMiProveravaDaLiTrebaDaSeZabelezi>brojLevela)
		{
			stringZaWrite=stringZaWrite+stringSaKojegCitam[20];
			stringZaWrite=stringZaWrite+stringSaKojegCitam[21];
			stringZaWrite=stringZaWrite+stringSaKojegCitam[22];
		}
		else
		{
			stringZaWrite=stringZaWrite+System.Convert.ToString(cifra2);
			stringZaWrite=stringZaWrite+System.Convert.ToString(cifra1);
			stringZaWrite=stringZaWrite+System.Convert.ToString(cifra0);
		}
		

		

		
		brojOstatak=brojLevela;
		
		cifra2=brojOstatak/100;
		brojOstatak=brojOstatak%100;
		
		cifra1=brojOstatak/10;
		brojOstatak=brojOstatak%10;
		
		cifra0=brojOstatak;
		
		
		
		

		// Positions 23-25 and the score in 26-32 are zeroed, and the time is set to the full
		// timed-mode budget below.
		stringZaWrite=stringZaWrite+"0";
		stringZaWrite=stringZaWrite+"0";
		stringZaWrite=stringZaWrite+"0";
	


		
		
		
		
		

		stringZaWrite=stringZaWrite+"0000000";
	
			
		
		
		
		
		
		


		brojOstatak=UKUPNO_VREME_IGRANJA_TIMED_MODE;

		int cifraD, cifraM, cifraS, cifraJ;
		
		int ostatakSekundi;
		
		ostatakSekundi=brojOstatak%60;
		brojOstatak=brojOstatak/60;
		cifraD=brojOstatak/10;
		brojOstatak=brojOstatak%10;
		cifraM=brojOstatak;
		cifraS=ostatakSekundi/10;
		ostatakSekundi=ostatakSekundi%10;
		cifraJ=ostatakSekundi;
		

		
		stringZaWrite=stringZaWrite+System.Convert.ToString(cifraD);
		stringZaWrite=stringZaWrite+System.Convert.ToString(cifraM);
		stringZaWrite=stringZaWrite+System.Convert.ToString(cifraS);
		stringZaWrite=stringZaWrite+System.Convert.ToString(cifraJ);
		
		
		
		
		
		brojOstatak=currentPlayerTimedRelaxedMode;
		
		stringZaWrite=stringZaWrite+System.Convert.ToString(brojOstatak);
		
		
		
		
		int zaD;
		for(zaD=38;zaD<=40;zaD++)
		{
			stringZaWrite=stringZaWrite+(stringSaKojegCitam[zaD]);
		}
		
		
		


		brojOstatak=brojLevela;
		
		cifra2=brojOstatak/100;
		brojOstatak=brojOstatak%100;
		
		cifra1=brojOstatak/10;
		brojOstatak=brojOstatak%10;
		
		cifra0=brojOstatak;
		
		

		stringZaWrite=stringZaWrite+System.Convert.ToString(cifra2);
		stringZaWrite=stringZaWrite+System.Convert.ToString(cifra1);
		stringZaWrite=stringZaWrite+System.Convert.ToString(cifra0);




		int zaA;
		for(zaA=44;zaA<100;zaA++)
		{
			stringZaWrite=stringZaWrite+(stringSaKojegCitam[zaA]);
		}
		
		
		int zaB;
		for(zaB=100;zaB<300;zaB++)
		{
			stringZaWrite=stringZaWrite+(stringSaKojegCitam[zaB]);
		}
		
		






		// Stars and per-level score records are copied without comparison.
		for(int p=0;p<120;p++)
		{
			stringZaWrite=stringZaWrite+(stringSaKojegCitam[300+p]);
		}
		
		for(int z=420;z<1000;z++)
		{
			stringZaWrite=stringZaWrite+(stringSaKojegCitam[z]);
		}
		
		for(int h=0;h<120;h++)
		{
			stringZaWrite=stringZaWrite+stringSaKojegCitam[1000+10*h];
			stringZaWrite=stringZaWrite+stringSaKojegCitam[1001+10*h];
			stringZaWrite=stringZaWrite+stringSaKojegCitam[1002+10*h];
			stringZaWrite=stringZaWrite+stringSaKojegCitam[1003+10*h];
			stringZaWrite=stringZaWrite+stringSaKojegCitam[1004+10*h];
			stringZaWrite=stringZaWrite+stringSaKojegCitam[1005+10*h];
			stringZaWrite=stringZaWrite+stringSaKojegCitam[1006+10*h];
			stringZaWrite=stringZaWrite+stringSaKojegCitam[1007+10*h];
			stringZaWrite=stringZaWrite+stringSaKojegCitam[1008+10*h];
			stringZaWrite=stringZaWrite+stringSaKojegCitam[1009+10*h];
		}
		
		
		for(int t=2200;t<3000;t++)
		{
			stringZaWrite=stringZaWrite+(stringSaKojegCitam[t]);
		}
		
		



		// Copying from 3000 keeps the saved board block as it was, unlike the finished-level
		// branch, which clears it.
		for(int f=3000;f<stringSaKojegCitam.Length;f++)
		{
			stringZaWrite=stringZaWrite+(stringSaKojegCitam[f]);
		}
		
		
		
		
		
		System.IO.File.WriteAllText (docpath + "/Player"+System.Convert.ToString(activePlayerIndex+1)+".text", stringZaWrite);
	}





	/// <summary>
	/// Loads score, remaining time, mode and board state from the positions
	/// UpdateFileOAktivnomIgracu writes. It syncs the mode toggle and reads this level's star
	/// count. brojLevela must be at least 1 and activePlayerIndex set before the call.
	/// </summary>
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
	{
		//1) uzmi progress aktivnog igraca...
		
		docpath = Application.persistentDataPath;
		
		string sadrzajFajla;
		
		// The same path the writers use, so the file must exist and hold at least 3420 characters.
		sadrzajFajla=System.IO.File.ReadAllText (docpath + "/Player"+System.Convert.ToString(activePlayerIndex+1)+".text");



		
		// Inverse of the seven-digit split in the writer: "0001234" at 26-32 gives 1234.
		currentPlayerBrojPoena=1000000*((int)(sadrzajFajla[26])-48)+
								100000*((int)(sadrzajFajla[27])-48)+
								10000*((int)(sadrzajFajla[28])-48)+
								1000*((int)(sadrzajFajla[29])-48)+
								100*((int)(sadrzajFajla[30])-48)+
								10*((int)(sadrzajFajla[31])-48)+
								1*((int)(sadrzajFajla[32])-48);

		// Inverse of the MMSS encoding: "0205" gives 600*0 + 60*2 + 10*0 + 5 = 125 seconds.
		currentPlayerPreostaloVreme=600*((int)(sadrzajFajla[33])-48)+
									60*((int)(sadrzajFajla[34])-48)+
									10*((int)(sadrzajFajla[35])-48)+
									1*((int)(sadrzajFajla[36])-48);


		// Keeps a float copy of the loaded seconds alongside the integer one.
		currentPlayerFloatPreostaloVreme=currentPlayerPreostaloVreme; 

		// Any digit other than 0 turns the toggle on.
		currentPlayerTimedRelaxedMode=(int)(sadrzajFajla[37])-48;

		if(currentPlayerTimedRelaxedMode==0)
		{
			levelTimedRelaxedModeToggle.isOn=false;
		}
		else
		{
			levelTimedRelaxedModeToggle.isOn=true;
		}

		

		
		// Any character other than '0' in the first two slots counts as true. The third slot is
		// read as one digit.
		for(int i=0;i<84;i++)
		{
			//sada ide ono sto je obelezenje svakog elementa i to onakavo kakvo je u trenutku kada ga zapamtimo...(znaci da 5 SWITCH i 5 SWITCHGREEN mogu da se razlikuju, itd...)
			
			if(sadrzajFajla[3000+5*i]=='0')
			{
				podlogaPostoji[i]=false;
			}
			else
			{
				podlogaPostoji[i]=true;
			}
			
			
			
			
			if(sadrzajFajla[3000+5*i+1]=='0')
			{
				elementPostoji[i]=false;
			}
			else
			{
				elementPostoji[i]=true;
			}
			
			
			
			vrstaElementa[i]=(int)(sadrzajFajla[3000+5*i+2])-48;
			
		}
		





		// Star count for the current level from position 300+brojLevela-1, the slot the writer
		// updates.
		currentPlayerOsvojenBrojZvezdica = (int)(sadrzajFajla[300+brojLevela-1])-48;
	}


	/// <summary>
	/// Reloads only the mode digit at position 37 and sets the toggle to match, leaving every other
	/// field alone.
	/// </summary>
	public void UzmiPodatkeOTimedRelaxedMode(int index)
	{
		docpath = Application.persistentDataPath;
		
		string sadrzajFajla;
		
		sadrzajFajla=System.IO.File.ReadAllText (docpath + "/Player"+System.Convert.ToString(activePlayerIndex+1)+".text");

		currentPlayerTimedRelaxedMode=(int)(sadrzajFajla[37])-48;
		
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
	/// Stores the index that every file method here uses to build the Player file name; the stored
	/// index plus one forms the number in the name.
	/// </summary>
	public void ProslediIndexAktivnogIgraca(int ind)
	{
		this.activePlayerIndex = ind;
	}


	/// <summary>
	/// The hovered button shows sprite 1 and the other goes back to sprite 0, so only one is
	/// highlighted. If objekatPodKursorom is neither button, this returns false and both sprites
	/// stay as they were.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel(GameObject objekatPodKursorom)
	{	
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
	/// Returns both leave buttons to their normal sprite 0.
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
	/// The fade-in and fade-out share this timer, so it must be zeroed before each. Otherwise a
	/// fade-out can start past 0.25 s and end at once at alpha 0.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		timeOfAnimationLeaveCurrentLevel = 0.0f;
	}

	/// <summary>
	/// Fades the leave menu in over 0.25 s. Call it each frame until it returns true. Background
	/// and buttons go from transparent black to opaque white, and the texts move toward the passed
	/// colours.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrsenaAnimacijaDolazakaLeaveCurrentLevel = false;
		timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
		float alpha;
		// At 0.1 s alpha is 0.4. It reaches 1 at 0.25 s and is clamped after that.
		alpha = timeOfAnimationLeaveCurrentLevel/0.25f;
		if(alpha>1.0f){alpha=1.0f;}
		float alph=alpha;
		if(timeOfAnimationLeaveCurrentLevel>0.25f)
		{
			zavrsenaAnimacijaDolazakaLeaveCurrentLevel=true;
		}

		// Colour and alpha scale together, so the sprites brighten and become opaque at the same
		// rate.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alph);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alph);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alph); 


		float r;
		float b;
		float g;
		float a;
		// Title colour scaled by alpha. A target of (1,0,0,1) at alpha 0.4 becomes (0.4,0,0,0.4).
		r = zavrsniColorNaslov.r*alpha;
		g = zavrsniColorNaslov.g*alpha;
		b = zavrsniColorNaslov.b*alpha;
		a = zavrsniColorNaslov.a*alph;
		textUMeniju[0].color = new Color(r, g, b, a);


		int j;
		// Texts 1-9 share one body colour; textUMeniju must have at least ten entries.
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
	/// Mirror of LevelFadeInLeaveCurrentLevel. Alpha falls from 1 to 0 over 0.25 s and true is
	/// returned once the time passes 0.25 s.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrsenaAnimacijaDolazakaLeaveCurrentLevel = false;

		timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
		float alpha;
		// At 0.1 s alpha is 0.6. It is clamped at 0 once the time passes 0.25 s.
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
		// These scaled target colours are the text colours that remain after this call.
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
	/// Shows the leave menu and fills its ten text slots. Index 0 is the title and gets
	/// fontSizeNaslov, and the array must hold at least ten strings.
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

		// The title and the first two rows get their own heights. The remaining slots are parked
		// at the origin.
		textUMeniju[0].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y, 1.0f);
	
		textUMeniju[1].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);

		// Slots 3-9 all sit at the same point; their strings come from the array like the others.
		textUMeniju[3].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
	}


	/// <summary>
	/// Hides the leave menu objects. Text colours are left as they are.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelNo.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}


	/// <summary>
	/// Sets every leave-menu renderer and text to fully transparent black, the same state the
	/// fade-in starts from at alpha 0.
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
		bool mouseIsOverTimesUpButtons=false;
		
		if(timesUpTryAgain==objekatPodKursorom)
		{
			timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [1].GetComponent<SpriteRenderer> ().sprite;
			mouseIsOverTimesUpButtons=true;
		}
		
		
		
		return mouseIsOverTimesUpButtons;
	}  


	/// <summary>
	/// Returns the try-again button to sprite 0.
	/// </summary>
	public void MouseNotOverTimesUp()
	{
		timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [0].GetComponent<SpriteRenderer> ().sprite;
	}


	/// <summary>
	/// Returns 1 when the try-again button was clicked and 0 for any other object.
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
	/// The times-up fades share this timer, so zero it before each one.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero()
	{
		timeOfAnimationTimesUp = 0.0f;
	}

	/// <summary>
	/// Fades the times-up menu in over 0.25 s, in the same way as the leave menu, but with one
	/// button and the shared textUMeniju slots.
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
		// Here the alpha channel of the texts uses alpha directly. The value is the same as alph
		// in the leave-menu version.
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
	/// Fades the times-up menu out over 0.25 s, with alpha going from 1 to 0, and returns true once
	/// the time passes 0.25 s.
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


}
