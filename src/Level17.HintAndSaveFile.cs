using UnityEngine;
using System;
using UnityEngine.UI;
using System.IO;

public partial class Level17 : MonoBehaviour {

	public void AnimirajHint(){
		if(hintUToku){
			timeOfAnimationHintTotal += Time.deltaTime;
			
			krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
			
			for(int i = 0; i < 8; i++){
				if(animacija1HintUToku[i]){
					if(timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE){
						trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint)*((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE)/2) + vrednostZumiranja * 50 * Mathf.Sin(18.849552f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2);
						trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50)*((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE)/2) + vrednostZumiranja * 50 * Mathf.Sin(18.849552f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2);
						float alphaKoriguje = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f*Mathf.Cos (5*timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaKoriguje);
					}
				
					timeOfAnimationHint1[i] += Time.deltaTime;
					

					if(timeOfAnimationHint1[i] > 2 + i * KASNJENJE_ZVEZDICE){
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;
						timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2 - i * KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i] = 0;
					}
					if(timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2 + i * KASNJENJE_ZVEZDICE){
						animacija1HintUToku[i] = true;
					}
				}
				
				else if(animacija2HintUToku[i]){
			
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2*timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos (2*timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);

					float alphaKoriguje = alphaZvezdiceZaHint[i] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f*Mathf.Cos (5*timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaKoriguje);

					timeOfAnimationHint2[i] += Time.deltaTime;

					if(timeOfAnimationHint2[i] > 5){
						animacija2HintUToku[i] = false;
						animacija3HintUToku[i] = true;
						timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
						timeOfAnimationHint2[i] = 0;
					}
				}
				
				else if(animacija3HintUToku[i]){

					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2*timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos (2*timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					
					float alphaKoriguje = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i]-5) / 2;
					if(alphaKoriguje <= 0){
						alphaKoriguje = 0;
					}
					
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaKoriguje );


					timeOfAnimationHint3[i] += Time.deltaTime;
						
					if(timeOfAnimationHint3[i] >= 7){
						zvezdicaZaHint[i].SetActive(false);
						if(i == 7){						
							hintUToku = false;
						}
						animacija3HintUToku[i] = false;
					}
				}
			}			
		}
	}

	public bool DaLiPostojiHintUProstoriji(){
		bool returnVal = false;
		int brojacDaLiPostojiHint = 0;
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				brojacDaLiPostojiHint++;
			}
		}
		if(brojacDaLiPostojiHint > 0){
			returnVal = true;
		}

		return returnVal;
	}

	public void PostaviPocenteVrednostiZaHint(){
		if(DaLiPostojiHintUProstoriji()){
			for(int i = 0; i < 8; i++){
				if(i == 0){
					animacija1HintUToku[i] = true;
				}
				else{
					animacija1HintUToku[i] = true;
				}
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}

			pocetnaPozicijaXHint = -927;
			pocetnaPozicijaYHint = -512;

			int brojZaIzlistavanje= 0;
			int indeksUNizu = 0;
			int []redniBrojeviPredmetaKojiSeNadje = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
					redniBrojeviPredmetaKojiSeNadje[indeksUNizu] = i;
					indeksUNizu++;
					brojZaIzlistavanje++;
				}
			}
			int indeksZaIzlistavanje = UnityEngine.Random.Range (0, brojZaIzlistavanje);
			krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojeviPredmetaKojiSeNadje[indeksZaIzlistavanje]];
			krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojeviPredmetaKojiSeNadje[indeksZaIzlistavanje]];
			redniBrojPredmetaNaKojiPokazujeHint = redniBrojeviPredmetaKojiSeNadje[indeksZaIzlistavanje];

			for(int i = 0; i < 8; i++){
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
			}

			for(int i = 0; i < 8; i++){
				timeOfAnimationHint1[i] = 0;
				timeOfAnimationHint2[i] = 0;
				timeOfAnimationHint3[i] = 0;
			}
			timeOfAnimationHintTotal = 0;

			trenutnoVremePunjenjaHint = 0;

			zvezdicaZaHint[0].SetActive(true);
			for(int i = 0; i < 8; i++){
				zvezdicaZaHint[i].SetActive(true);
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
			}
		}
		else{
			for(int i = 0; i < 8; i++){
				if(i == 0){
					animacija1HintUToku[i] = false;
				}
				else{
					animacija1HintUToku[i] = false;
				}
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}
			

			for(int i = 0; i < 8; i++){
				timeOfAnimationHint1[i] = 0;
				timeOfAnimationHint2[i] = 0;
				timeOfAnimationHint3[i] = 0;
			}
			timeOfAnimationHintTotal = 0;
		}
	}

	public void NasilnoOkoncajHint(){

		hintUToku = false;

		redniBrojPredmetaNaKojiPokazujeHint = -100;

		for(int i = 0; i < 8; i++){
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
		
		pocetnaPozicijaXHint = -927;
		pocetnaPozicijaYHint = -512;
		
		for(int i = 0; i < 8; i++){		
			trenutnaPozicijaXZvezdiceZaHint[i] = -927;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512;
			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);
		}
		
		for(int i = 0; i < 8; i++){
			timeOfAnimationHint1[i] = 0;
			timeOfAnimationHint2[i] = 0;
			timeOfAnimationHint3[i] = 0;
		}
		timeOfAnimationHintTotal = 0;
	}

	public bool LevelCompleted(){
		bool retVal = true;
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				retVal = false;
			}
		}
		return retVal;
	}

	public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen){

		int boolLevelZavrsen = levelZavrsen;
		
		string text;
		string s = "A2"; //ovo znaci da koristimo vazecu verziju ovog fajla

		docpath = Application.persistentDataPath;
		
		text = File.ReadAllText (docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
		//ovdje na player index dodajemo +1 da bi u titlemenuIos bio broj igraca
		
		for(int i = 2; i < 20; i++){
			s += text[i];
		}
		
		int s0;
		int s1;
		int s2;
		int s3;
		int s4;
		int s5;
		int s6;
		
		int ostatak = brojLevela;
		s0 = ostatak / 100;
		ostatak = ostatak % 100;
		s1 = ostatak / 10;
		ostatak = ostatak % 10;
		s2 = ostatak;

		if(boolLevelZavrsen == 1){
			int sacuvaniBrojLevela = 100*(text[20] - 48) + 10*(text[21] - 48) + (text[22] - 48);
			if(sacuvaniBrojLevela > brojLevela){
				s += text[20];
				s += text[21];
				s += text[22];
			}
			else{
				s += Convert.ToString (s0);
				s += Convert.ToString (s1);
				s += Convert.ToString (s2);
			}

		}
		else{

			s += text[20];
			s += text[21];
			s += text[22];
		}

		
		ostatak = brojLevela;
		s0 = ostatak / 100;
		ostatak = ostatak % 100;
		s1 = ostatak / 10;
		ostatak = ostatak % 10;
		s2 = ostatak;

		if(boolLevelZavrsen == 1){
			s += "0";
			s += "0";
			s += "0";
		}
		else{
			s += Convert.ToString (s0);
			s += Convert.ToString (s1);
			s += Convert.ToString (s2);
		}

		ostatak = currentPlayerBrojPoena; //uzmi iz fajla nakon sto si upisao na numberOfScoreText.text
		s0 = ostatak / 1000000;
		ostatak = ostatak % 1000000;
		s1 = ostatak / 100000;
		ostatak = ostatak % 100000;
		s2 = ostatak / 10000;
		ostatak = ostatak % 10000;
		s3 = ostatak / 1000;
		ostatak = ostatak % 1000;
		s4 = ostatak / 100;
		ostatak = ostatak % 100;
		s5 = ostatak / 10;
		ostatak = ostatak % 10;
		s6 = ostatak;
		if(boolLevelZavrsen == 1){
			s += "0000000";
		}
		else{
			s += Convert.ToString (s0);
			s += Convert.ToString (s1);
			s += Convert.ToString (s2);
			s += Convert.ToString (s3);
			s += Convert.ToString (s4);
			s += Convert.ToString (s5);
			s += Convert.ToString (s6);
		}

		
		if(boolLevelZavrsen == 1){
			ostatak = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		}
		else{
			ostatak = currentPlayerPreostaloVreme;
		}

		int s7 = ostatak % 60;
		ostatak = ostatak / 60;

		s0 = ostatak / 10;
		ostatak = ostatak % 10;
		s1 = ostatak;
		s2 = s7 / 10;
		s7 = s7 % 10;
		s3 = s7;
		
		s += Convert.ToString (s0);
		s += Convert.ToString (s1);
		s += Convert.ToString (s2);
		s += Convert.ToString (s3);

		if(boolLevelZavrsen == 1){
			ostatak = currentPlayerTimedRelaxedMode;
		}
		else{
			ostatak = currentPlayerTimedRelaxedMode;
		}
		s += Convert.ToString (ostatak);

		s += text[38];
		s += text[39];
		s += text[40];

		ostatak = brojLevela;
		s0 = ostatak / 100;
		ostatak = ostatak % 100;
		s1 = ostatak / 10;
		ostatak = ostatak % 10;
		s2 = ostatak;

		s += Convert.ToString (s0);
		s += Convert.ToString (s1);
		s += Convert.ToString (s2);

		for(int i = 44; i < 100; i++){
			s += text[i];
		}



		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			if(boolLevelZavrsen == 1){
				s += "00";
			}
			else{
				s += Convert.ToString (currentPlayerDaLiSeTraziDatiPredmet[i]);
				s += Convert.ToString (currentPlayerDaLiJeNadjenDatiPredmet[i]);
			}
		}
		
		for(int i = 220; i < 300; i++){ //do tu u fajlu se zadnji tS6 neki, ovde se to otkljucava
			s += text[i];
		}
		
		for(int i = 0; i < UKUPAN_BROJ_NIVOA; i++){
			if(i == brojLevela - 1){
				if(boolLevelZavrsen == 1){
					int pomocna = text[300 + i] - 48;
					
					if(currentPlayerOsvojenBrojZvezdica > pomocna){
						s += Convert.ToString (currentPlayerOsvojenBrojZvezdica);
					}
					else{
						s += text[300 + i];
					}
				}
				else{
					s += text[300 + i];
				}
			}
			else{
				s += text[300 + i];
			}
		}

		for(int i = 420; i < 1000; i++){
			s += text[i];
		}

		for(int i = 0; i < UKUPAN_BROJ_NIVOA; i++){ //za scoreLevelCompleted
			if(i == brojLevela - 1 && boolLevelZavrsen == 1){
				int pomocna = 1000000 * (text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i] - 48) + 100000 * (text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1] - 48) + 10000 * (text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2] - 48) + 1000 * (text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3] - 48) + 100 * (text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4] - 48) + 10 * (text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5] - 48) + (text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6] - 48);
				if(currentPlayerBrojPoena > pomocna){
					ostatak = currentPlayerBrojPoena; //uzmi iz fajla nakon sto si upisao na numberOfScoreText.text
					s0 = ostatak / 1000000;
					ostatak = ostatak % 1000000;
					s1 = ostatak / 100000;
					ostatak = ostatak % 100000;
					s2 = ostatak / 10000;
					ostatak = ostatak % 10000;
					s3 = ostatak / 1000;
					ostatak = ostatak % 1000;
					s4 = ostatak / 100;
					ostatak = ostatak % 100;
					s5 = ostatak / 10;
					ostatak = ostatak % 10;
					s6 = ostatak;
					s += Convert.ToString (s0);
					s += Convert.ToString (s1);
					s += Convert.ToString (s2);
					s += Convert.ToString (s3);
					s += Convert.ToString (s4);
					s += Convert.ToString (s5);
					s += Convert.ToString (s6);
					s += "000";
				}
				else{
					s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i];
					s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1];
					s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2];
					s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3];
					s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4];
					s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5];
					s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6];
					s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 7];
					s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 8];
					s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 9];
				}
			}
			else{
				s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i];
				s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 1];
				s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 2];
				s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 3];
				s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 4];
				s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 5];
				s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 6];
				s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 7];
				s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 8];
				s += text[1000 + UKUPAN_BROJ_REDOVA_U_MENIJU * i + 9];
			}
		}

		for(int i = 2200; i < text.Length; i++){
			s += text[i];
		}

		#if UNITY_WP || UNITY_METRO
		File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", s);
		#else
		File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", s);
		#endif
	}
	
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index){

		docpath = Application.persistentDataPath;

		string contents = File.ReadAllText (docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

		currentPlayerBrojPoena = 1000000 * (contents[26] - 48) + 100000 * (contents[27] - 48) + 10000 * (contents[28] - 48) + 1000 * (contents[29] - 48) + 100 * (contents[30] - 48) + 10 * (contents[31] - 48) + (contents[32] - 48);
		currentPlayerPreostaloVreme = 600 * (contents[33] - 48) + UKUPAN_BROJ_PREDMETA * (contents[34] - 48) + UKUPAN_BROJ_REDOVA_U_MENIJU * (contents[35] - 48) + (contents[36] - 48);
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		currentPlayerTimedRelaxedMode = contents[37] - 48;
		if(currentPlayerTimedRelaxedMode == 0){
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else{
			levelTimedRelaxedModeToggle.isOn = true;
		}

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			currentPlayerDaLiSeTraziDatiPredmet[i] = contents[100 + 2 * i] - 48;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = contents[100 + 2 * i + 1] - 48;
		}
		
		currentPlayerOsvojenBrojZvezdica = contents[300 + brojLevela - 1] - 48;
	}

	public void UzmiPodatkeOTimedRelaxedMode(int index){

		docpath = Application.persistentDataPath;

		string contents = File.ReadAllText (docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
		currentPlayerTimedRelaxedMode = contents[37] - 48;
		if(currentPlayerTimedRelaxedMode == 0){
			levelTimedRelaxedModeToggle.isOn = false;
		}
		else{
			levelTimedRelaxedModeToggle.isOn = true;
		}
	}

	public void ProslediIndexAktivnogIgraca(int ind){

		activePlayerIndex = ind;
	}
}
