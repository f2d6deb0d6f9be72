/*
 * Pans the level view with a left-button drag. Each call to PomeriElementeZbogZumiranja turns the
 * mouse movement since the previous call into a delta and limits it. It then moves the background
 * by that delta, together with every item, its krugZaVaranje marker and its points display.
 * mousePosX/Y and oldMousePosX/Y persist between calls, so the method has to run every frame for
 * the delta to be a per-frame step. IskljuciZumiranje returns everything to scale 1 and the
 * starting layout.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level05 : MonoBehaviour {
	public void PomeriElementeZbogZumiranja (){
		//proveravamo da li je pritisnut levi klik misa
		if(Input.GetMouseButton (0)){
			//ako je pritisnut onda pamtimo stari polozaj misa
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			//i uzimamo novi polozaj misa
			Vector3 mousePos1 = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = mousePos1.x;
			mousePosY = mousePos1.y;
		} else {
			//ako nije pritisnut onda uzimamo polozaj misa
			Vector3 mousePos2 = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = mousePos2.x;
			mousePosY = mousePos2.y;
			//a stari polozaj azuriramo na novi
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		//pomeramo samo ako mis nije u donjem delu ekrana
		if(mousePosY > -384)
		{
			deltaMousePosX = (mousePosX - oldMousePosX); 
			deltaMousePosY = (mousePosY - oldMousePosY); 
		} else {
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			deltaMousePosX = (mousePosX - oldMousePosX); 
			deltaMousePosY = (mousePosY - oldMousePosY); 
		}

		// X limits use a 16:9 width over a height of 1152: 16/9 * 1152 / 2 = 1024.
		float odnosStranica = 16.0f / 9.0f;

		// During a hint the user cannot pan. The view only moves 20 units per frame toward the
		// hinted item while that item lies more than 874 units from center horizontally, or more
		// than 426 above or 234 below center.
		if(hintUToku)
		{
			deltaMousePosX = 0;
			deltaMousePosY = 0;

			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = odnosStranica * 1152/2.0f - 150;

			if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 576 - 150;
			else
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 384 - 150;

			float rastojanjeOdCentraXOsa = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
			float rastojanjeOdCentraYOsa = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

			//ako se desilo da je posle pomeranja za deltu vrednost pozadine prekrila prikaz hint-a
			if(rastojanjeOdCentraXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				// For example, an item at x 900 exceeds 874, so the delta becomes -20 and the item
				// moves to 880 this frame, unless the background clamp below shortens the step.
				if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
					deltaMousePosX = -20;
				else
					deltaMousePosX = 20;
			}

			if(rastojanjeOdCentraYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
					deltaMousePosY = -20;
				else
					deltaMousePosY = 20;
			}
		}

		//ogranicavamo pomeranje pozadine u levo, desno, gore i dole
		if(pozadinaCentarXOsa + deltaMousePosX > (odnosStranica * 1152/2.0f))
			deltaMousePosX = (odnosStranica * 1152/2.0f) - pozadinaCentarXOsa;

		// The background center is kept within ±1024 horizontally and ±576 vertically. A delta
		// that would overshoot is cut to the remaining distance, so a center at x 1000 with a
		// delta of 50 gets a delta of 24.
		if( pozadinaCentarXOsa + deltaMousePosX < -(odnosStranica * 1152/2.0f))
			deltaMousePosX = -(odnosStranica * 1152/2.0f) - pozadinaCentarXOsa;

		if(pozadinaCentarYOsa + deltaMousePosY > (1152)/2)
			deltaMousePosY = (1152) /2 - pozadinaCentarYOsa;

		if( pozadinaCentarYOsa + deltaMousePosY < -(1152)/2)
			deltaMousePosY = -(1152) /2 - pozadinaCentarYOsa;

		//realizujemo pomeranje
		pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
		pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;
		//pomeramo i objekte

		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// Items and points displays move by the same clamped delta as the background, so they
			// keep their places on it.
			aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;

			aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
			aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
		}

		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);

		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
		}
	}

	//iskljucuje zumiranje
	public void IskljuciZumiranje ()
	{
		//resetujemo sve promenljive
		vrednostZumiranja = 1.0f;
		zumiranjeUkljuceno = false;

		//za zoomIn
		int i = 0;

		InicijalizujPromenljiveZaAnimaciju ();
		InicijalizujPromenljiveZaPoene ();

		PreuzmiPocetnePozicijePredmeta ();
		PostaviSkaliranjeIspisaPredmeta ();

		//pozicija pozadine
		pozadinaCentarXOsa = 0;
		pozadinaCentarYOsa = 0;
		// The background center returns to 0,0, the origin around which
		// PomeriElementeZbogZumiranja clamps. Background, items and markers go back to scale
		// vrednostZumiranja, now 1, and their fixed starting coordinates.
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
		pozadina.transform.localScale =  new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

		//dugme za zoomIn
		zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn[i].GetComponent<SpriteRenderer> ().sprite;

		//predmeti
		for(int j=0; j<UKUPAN_BROJ_PREDMETA; j++)
		{
			predmeti[j].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[j], PREDMET_KOORDINATA_Y[j], 1);
			predmeti[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}

		//krug za varanje
		for(int j=0; j<UKUPAN_BROJ_PREDMETA; j++)
		{
			krugZaVaranje[j].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[j], PREDMET_KOORDINATA_Y[j], 1);
			krugZaVaranje[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}

		//zvezdice hint
		for(int j=0; j<8; j++)
		{
			// All eight hint stars go to (-927, -512) at scale 1. The loop bound is fixed, so
			// zvezdicaZaHint needs at least eight entries.
			zvezdicaZaHint[j].transform.localPosition = new Vector3(-927, -512, 1);
			zvezdicaZaHint[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}

		//prikaz poena
		for(int j=0; j<UKUPAN_BROJ_PREDMETA; j++)
		{
			prikazPoena[j].transform.localPosition = new Vector3(POEN_KOORDINATA_X[j], POEN_KOORDINATA_Y[j], 1);
			prikazPoena[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}

		//prikaz zvezdica od poena
		for(int j=0; j<3000; j++)
		{
			// The loop bound of 3000 is fixed, so prikazZvezdicaPoen needs at least 3000 entries.
			// Each entry is placed at the local origin at scale 1.
			prikazZvezdicaPoen[j].transform.localPosition = new Vector3(0, 0, 1);
			prikazZvezdicaPoen[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
	}
}
