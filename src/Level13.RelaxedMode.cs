/*
 * Drives the relaxed-mode panel of Level13 and a click-feedback effect. AktivirajRelaxedMode shows
 * the panel and sets each row's text, font size and position. LevelFadeOutRelaxedMode is then
 * called each frame until it returns true, DeaktivirajRelaxedMode hides the panel, and
 * ZatamniRelaxedMode makes it fully transparent at once. The player's toggle choice is saved as a
 * single character in that player's save file. The click-into-empty-space marker is started at the
 * mouse position, pulsed by a sine curve each frame, and hidden at the end or when stopped early.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level13 : MonoBehaviour {

	//Relaxed Mode

	

	




	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// Meant to be called once per frame. timeOfAnimationRelaxedMode accumulates here and is
		// not reset in this method, so a second fade starts where the first one stopped.
		bool zavrsenoLevelFadeOut = false;
		timeOfAnimationRelaxedMode += Time.deltaTime;
		//color.a fade out
		float alpha = 1f - (timeOfAnimationRelaxedMode/0.25f); 
		if(alpha<0)
		{
			alpha = 0;
		}
		float alphaTeksta = alpha; 

		// At exactly 0.25 s alpha is already 0, but false is still returned for that frame. True
		// comes only once the time strictly exceeds 0.25 s.
		if (timeOfAnimationRelaxedMode>0.25f)
		{
			zavrsenoLevelFadeOut = true;
		}

		// All three colour channels are set to alpha as well, so the sprites darken toward black
		// while they turn transparent.
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,alphaTeksta);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,alphaTeksta);

		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image img in images)
		{
			img.color = new Color(alpha,alpha,alpha,alphaTeksta);
		}

		//Text
		{
		// Row 0, the title, uses its own final colour. Every channel is scaled, so a white title
		// at alpha 0.6 becomes (0.6, 0.6, 0.6, 0.6).
		float r = zavrsniColorNaslov.r*alpha;
		float g = zavrsniColorNaslov.g*alpha;
		float b = zavrsniColorNaslov.b*alpha;
		float a = zavrsniColorNaslov.a*alphaTeksta;
		textUMeniju[0].color = new Color(r,g,b,a);		

		for(int i=1; i< UKUPAN_BROJ_REDOVA_U_MENIJU;i++)
		{
			r = zavrsniKolorText.r*alpha;
			g = zavrsniKolorText.g*alpha;
			b = zavrsniKolorText.b*alpha;
			a = zavrsniKolorText.a*alphaTeksta;
			textUMeniju[i].color = new Color(r,g,b,a);		
		}
		}
		return zavrsenoLevelFadeOut;
	}
	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
	{
		relaxedModePozadina.SetActive(true);
		relaxedModeOK.SetActive(true);
		slikaZaLevelTimedRelaxedMode.SetActive(true);
		//Vidim da fali sto se tice backgraund text slika stoga i to ide na aktiviranje i ostalih slika
		slikaZaMenijeULevelu.SetActive(true);

		// stringoviRelaxedMode needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, or indexing
		// throws.
		for(int i=0;i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++)
		{
			textUMeniju[i].text = stringoviRelaxedMode[i];
			if(i == 0)
			{
			textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		//NE MORAJU KORDIANTE U STARTU DA BUDU 0 ZNA SE DA NEMA ANIMACIJE!! UVEK CU UZ AKTIVIRANjE PODESAVATI KOORDINATU PREMA REDNOM BROJU 
		textUMeniju[0].transform.localPosition = new Vector3(597f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1f);
		// Rows get fixed positions on every activation, and rows 6 to 9 go to the origin. This
		// means textUMeniju must have at least ten entries.
		textUMeniju[1].transform.localPosition = new Vector3(597f, 200f, 1f);
		textUMeniju[2].transform.localPosition = new Vector3(597f, 140f, 1f);
		textUMeniju[3].transform.localPosition = new Vector3(597f, 60f, 1f);
		textUMeniju[4].transform.localPosition = new Vector3(597f, 0f, 1f);
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80f, 1f); //RELAXED_MODE_PETI_RED_KOORDINATA_X = 657f;
		textUMeniju[6].transform.localPosition = new Vector3(0, 0f, 1f);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0f, 1f);
	}

	public void DeaktivirajRelaxedMode()
	{
		relaxedModePozadina.SetActive(false);
		relaxedModeOK.SetActive(false);
		slikaZaLevelTimedRelaxedMode.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	public void ZatamniRelaxedMode()
	{
		// Matches the end state of LevelFadeOutRelaxedMode but leaves every object active.
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);

		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image img in images)
		{
			img.color = new Color(0f,0f,0f,0f);
		}
		for(int i=0; i< UKUPAN_BROJ_REDOVA_U_MENIJU;i++)
		{
			textUMeniju[i].color = new Color(0f,0f,0f,0f);		
		}
	}


	//Relaxed Mode
	public void CurrentPlayerTimedRelaxedModeUpdate()
	{
		// The stored mode changes only after submission; otherwise the previous value is kept.
		if(levelTimedRelaxedModeScript.submitted)
		{
			if(levelTimedRelaxedModeToggle.isOn)
			{
				currentPlayerTimedRelaxedMode = 1; //1 == ima Relaxed Mode
			}
			else
			{
				currentPlayerTimedRelaxedMode = 0; //0 != ima Relaxed Mode
			}
		}
	}

	public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
	{
		activePlayerIndex = index;
		docpath = Application.persistentDataPath; 
		// Player index 0 maps to Player1.text in the persistent data folder.
		string stariSadrzaj = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text"); 
		string noviSadrzaj = string.Empty;
		// Characters 0 to 36 are copied, the flag goes at position 37, and characters from 38 on
		// are copied after it. A file shorter than 37 characters makes this loop throw.
		for(int i=0; i<37;i++)
		{
			noviSadrzaj = noviSadrzaj + stariSadrzaj[i];
		}
		// Any non-zero value is written as '1'.
		if(currentPlayerTimedRelaxedMode == 0)
		{
			noviSadrzaj = noviSadrzaj + '0';
		}
		else
		{
			noviSadrzaj = noviSadrzaj + '1';
		}
		for(int j=38; j<stariSadrzaj.Length;j++)
		{
			noviSadrzaj = noviSadrzaj + stariSadrzaj[j];
		}
		System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text", noviSadrzaj); 
	}

	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
	{
		timeOfAnimationKlikUPrazno = 0f;
		animacijaUTokuKlikUPrazno = true;
		klikUPrazno.SetActive(true);

		// Podesavanje pocetnih koordinata kursora pri kliku
		Vector3 vector3zakliknutuKoordinatu = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		klikUPraznoKoordinataX = vector3zakliknutuKoordinatu.x;
		klikUPraznoKoordinataY = vector3zakliknutuKoordinatu.y;
		// The world point from Camera.main is applied as a local position.
		klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY,0f);

		// The marker starts invisible, and the first AnimirajKlikUPrazno frame fades it in.
		klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
	}

	public void AnimirajKlikUPrazno()
	{
		if(animacijaUTokuKlikUPrazno)
		{
			//Preciziranje vremena u kom se izvrsava animacija
			timeOfAnimationKlikUPrazno += Time.deltaTime;

			//Alpha ima funkciju sinus kojom se dobija izgled blago svetlijeg pa tamnijeg
			float sinusAlpha  = Mathf.Sin(3.14159f*timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(sinusAlpha<0){sinusAlpha=0;}
			float alpha = sinusAlpha;
			//Veliko pa malo, neka bude slicna animacija na alpha =istu sin funkciju
			float sinusVelicina  = Mathf.Sin(3.14159f*timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(sinusVelicina<0){sinusVelicina=0;}
			float velicina = sinusVelicina;


			// Once t exceeds T, the marker hides and the timer resets. Later calls then do nothing
			// until the start method runs again.
			if (timeOfAnimationKlikUPrazno>UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
			{
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno=0f;
				klikUPrazno.SetActive(false);
			}
			else
			{
				klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY,0f);
				klikUPrazno.transform.localScale = new Vector3(velicina,velicina,1f);
				klikUPrazno.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,alpha);
			}
		}
	}
	public void NasilnoOkoncajKlikUPrazno()
	{
		// Leaves timeOfAnimationKlikUPrazno as it is;
		// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno zeroes it on the next start.
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
	}
}
