/*
 * Drives two popups of the Level03 component, the WatchOut panel and the relaxed-mode panel, plus
 * a click pulse on empty space. Each panel is shown by its Aktiviraj method, which fills and
 * places the shared textUMeniju rows. Deaktiviraj hides it, and Zatamni makes it fully
 * transparent. The relaxed-mode panel fades over 0.25 s through per-frame calls that share
 * timeOfAnimationRelaxedMode, so SetTimeOfAnimationRelaxedModeToZero must run before each fade. A
 * toggle's state is copied into currentPlayerTimedRelaxedMode and written as one character into
 * the player's stats file.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level03 : MonoBehaviour {
	
		/// <summary>
		/// Fills rows 0 to UKUPAN_BROJ_REDOVA_U_MENIJU-1 from stringoviZaWatchOut, so the array
		/// needs at least that many entries. Row 0 gets the title font size and every other row the
		/// text size. The layout below indexes rows up to 9, so textUMeniju must hold at least ten
		/// entries.
		/// </summary>
		public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText){
			watchOutPozadina.SetActive(true);
			watchOutOK.SetActive(true);
			watchOutStrelica.SetActive(true);
			slikaZaMenijeULevelu.SetActive(true);
			for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
				textUMeniju[i].text = stringoviZaWatchOut[i];
				if(i==0){
					textUMeniju[i].fontSize = fontSizeNaslov;
				}
				else {
					textUMeniju[i].fontSize = fontSizeText;
				}
			}
			// Rows 0 to 4 form one column at x 687. Row 4's y is the fixed value -20 rather than a
			// named constant.
			textUMeniju[0].transform.localPosition = new Vector3(687f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1f);
			textUMeniju[1].transform.localPosition = new Vector3(687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1f);
			textUMeniju[2].transform.localPosition = new Vector3(687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1f);
			textUMeniju[3].transform.localPosition = new Vector3(687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1f);
			textUMeniju[4].transform.localPosition = new Vector3(687f, -20, 1f);

			// Unused rows are parked at the local origin, but they keep whatever text the loop
			// above gave them.
			textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
			textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
			textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
			textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
			textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
		}
		public void DeaktivirajWatchOut(){
			watchOutPozadina.SetActive(false);
			watchOutOK.SetActive(false);
			watchOutStrelica.SetActive(false);
			slikaZaMenijeULevelu.SetActive(false);
		}
		/// <summary>
		/// Sets every part to transparent black, which leaves it active but invisible; it does not
		/// deactivate anything.
		/// </summary>
		public void ZatamniWatchOut(){
			watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
			watchOutOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
			watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
			for(int i = 0; i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++)
				textUMeniju[i].color = new Color (0f, 0f, 0f, 0f);
		}
		/// <summary>
		/// Meant to be called every frame; the accumulated time is never reset here. Y swings ±20
		/// around WATCH_OUT_STRELICA_KOORDINATA_Y at 10 rad/s, about one cycle per 0.63 s, while x
		/// stays at 697.
		/// </summary>
		public void AnimirajStrelicuWatchOut(){
			timeOfAnimationStrelica += Time.deltaTime;
			trenutnaPozicijaXWatchOutStrelica = 697f;
			trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin (10f * timeOfAnimationStrelica);
			watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
		}
		/// <summary>
		/// Returns true only when the hovered object is relaxedModeOK, and then swaps in the
		/// highlighted sprite from mustraRelaxedModeOK[1]. It never restores the normal sprite, so
		/// the caller must call MouseNotOverRelaxedMode for that.
		/// </summary>
		public bool MouseOverRelaxedMode(GameObject objekatPodKursorom){
			bool vracam = false;
	

			if (relaxedModeOK == objekatPodKursorom) {
				relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
				vracam = true;
				}
			
			return vracam;
		}
		public void MouseNotOverRelaxedMode(){
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
		}
		/// <summary>
		/// Returns 1 when the click hit relaxedModeOK and 0 for any other object.
		/// </summary>
		public int PritisnutoDugmeRelaxedMode(GameObject kliknutiObjekat) {
			int intVraceno = 0;

			if (relaxedModeOK == kliknutiObjekat) {
				intVraceno = 1;
			}
			
			return intVraceno;
		}
		/// <summary>
		/// Must run before each call sequence of LevelFadeInRelaxedMode or LevelFadeOutRelaxedMode,
		/// since both add to this shared timer.
		/// </summary>
		public void SetTimeOfAnimationRelaxedModeToZero(){
			timeOfAnimationRelaxedMode = 0f;
		}
		/// <summary>
		/// Call once per frame. Brightness is time/0.25, clamped at 1, and is used for both RGB and
		/// alpha. For example, after 0.1 s it is 0.4, giving color (0.4, 0.4, 0.4, 0.4). The method
		/// returns true once the time passes 0.25 s, when brightness is already 1.
		/// </summary>
		public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText){
			bool zavrseno = false;
			timeOfAnimationRelaxedMode += Time.deltaTime;

			float osvetljenost = timeOfAnimationRelaxedMode / 0.25f;
			
			if (osvetljenost > 1f)
				osvetljenost = 1f;

			float vidljivost = osvetljenost;

			if(timeOfAnimationRelaxedMode > 0.25f)
				zavrseno = true;
			
			relaxedModePozadina.GetComponent<Renderer>().material.color =  new Color (osvetljenost, osvetljenost, osvetljenost, vidljivost);
			relaxedModeOK.GetComponent<Renderer>().material.color =  new Color (osvetljenost, osvetljenost, osvetljenost, vidljivost);

			// The child Images are fetched again each frame, so images added under the panel
			// during the fade are included.
			images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();

			foreach (Image image in images) {
				image.color = new Color (osvetljenost, osvetljenost, osvetljenost, vidljivost);
			}
	

			// The title takes zavrsniColorNaslov scaled by brightness, and rows 1 onward take
			// zavrsniKolorText. Both reach their full color only when brightness is 1.
			float crvenaKomponentaBoje = zavrsniColorNaslov.r * osvetljenost;
			float zelenaKomponentaBoje = zavrsniColorNaslov.g * osvetljenost;
			float plavaKomponentaBoje = zavrsniColorNaslov.b * osvetljenost;
			float alfaKomponentaBoje= zavrsniColorNaslov.a * vidljivost;
			textUMeniju[0].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
			for(int i = 1; i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++){
				crvenaKomponentaBoje = zavrsniKolorText.r * osvetljenost;
				zelenaKomponentaBoje = zavrsniKolorText.g * osvetljenost;
				plavaKomponentaBoje = zavrsniKolorText.b * osvetljenost;
				alfaKomponentaBoje= zavrsniKolorText.a * vidljivost;
				textUMeniju[i].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
			}
			return zavrseno;
			
			
		}
		/// <summary>
		/// Mirror of the fade-in: brightness is 1 - time/0.25, clamped at 0, so after 0.1 s it is
		/// 0.6. The method returns true once the time passes 0.25 s, when everything is fully
		/// transparent.
		/// </summary>
		public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText){
			bool zavrseno = false;
			timeOfAnimationRelaxedMode += Time.deltaTime;
			
			float osvetljenost = 1f - timeOfAnimationRelaxedMode / 0.25f;
			
			if (osvetljenost < 0f)
				osvetljenost = 0f;

			float vidljivost = osvetljenost;
			
			if(timeOfAnimationRelaxedMode > 0.25f)
				zavrseno = true;
			
			relaxedModePozadina.GetComponent<Renderer>().material.color =  new Color (osvetljenost, osvetljenost, osvetljenost, vidljivost);
			relaxedModeOK.GetComponent<Renderer>().material.color =  new Color (osvetljenost, osvetljenost, osvetljenost, vidljivost);

			images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
			
			foreach (Image image in images) {
				image.color = new Color (osvetljenost, osvetljenost, osvetljenost, vidljivost);
			}

			float crvenaKomponentaBoje = zavrsniColorNaslov.r * osvetljenost;
			float zelenaKomponentaBoje = zavrsniColorNaslov.g * osvetljenost;
			float plavaKomponentaBoje = zavrsniColorNaslov.b * osvetljenost;
			float alfaKomponentaBoje= zavrsniColorNaslov.a * vidljivost;
			textUMeniju[0].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
			for(int i = 1; i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++){
				crvenaKomponentaBoje = zavrsniKolorText.r * osvetljenost;
				zelenaKomponentaBoje = zavrsniKolorText.g * osvetljenost;
				plavaKomponentaBoje = zavrsniKolorText.b * osvetljenost;
				alfaKomponentaBoje= zavrsniKolorText.a * vidljivost;
				textUMeniju[i].color = new Color(crvenaKomponentaBoje, zelenaKomponentaBoje, plavaKomponentaBoje, alfaKomponentaBoje);
			}
			return zavrseno;
			
			
		}
		/// <summary>
		/// Like the WatchOut layout, but the column sits at x 597 with fixed y values, and row 5
		/// uses its own x. Only rows 6 to 9 are parked at the origin.
		/// </summary>
		public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText){
			relaxedModePozadina.SetActive(true);
			relaxedModeOK.SetActive(true);
			slikaZaLevelTimedRelaxedMode.SetActive(true);
			slikaZaMenijeULevelu.SetActive(true);
			for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
				textUMeniju[i].text = stringoviRelaxedMode[i];
				if(i==0){
					textUMeniju[i].fontSize = fontSizeNaslov;
				}
				else {
					textUMeniju[i].fontSize = fontSizeText;
				}
			}
			textUMeniju[0].transform.localPosition = new Vector3(597f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1f);
			textUMeniju[1].transform.localPosition = new Vector3(597f, 200f, 1f);
			textUMeniju[2].transform.localPosition = new Vector3(597f, 140f, 1f);
			textUMeniju[3].transform.localPosition = new Vector3(597f, 60f, 1f);
			textUMeniju[4].transform.localPosition = new Vector3(597f, 0f, 1f);
			textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80f, 1f);

			textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
			textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
			textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
			textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
		}
		public void DeaktivirajRelaxedMode(){
			relaxedModePozadina.SetActive(false);
			relaxedModeOK.SetActive(false);
			slikaZaLevelTimedRelaxedMode.SetActive(false);
			slikaZaMenijeULevelu.SetActive(false);
		}
		/// <summary>
		/// Leaves everything transparent while still active, which is the starting state
		/// LevelFadeInRelaxedMode brightens from.
		/// </summary>
		public void ZatamniRelaxedMode(){
			relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
			relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
			images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
			foreach (Image image in images) {
				image.color = new Color (0, 0, 0, 0);
			}
			for(int i = 0; i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++)
				textUMeniju[i].color = new Color (0f, 0f, 0f, 0f);
		}

		/// <summary>
		/// Changes the value only after levelTimedRelaxedModeScript reports submitted; otherwise
		/// the previous value stays. A checked toggle gives 1 and an unchecked one gives 0.
		/// </summary>
		public void CurrentPlayerTimedRelaxedModeUpdate(){
			if(levelTimedRelaxedModeScript.submitted){
				if(levelTimedRelaxedModeToggle.isOn){
					currentPlayerTimedRelaxedMode=1;
				}
				else {
					currentPlayerTimedRelaxedMode=0;
				}
			}
		}
	
		/// <summary>
		/// Also sets activePlayerIndex as a side effect. Index 0 maps to Player1.text in
		/// persistentDataPath.
		/// </summary>
		public void UpisiUFilePromenuModaTimedRelaxedMode(int index){
			this.activePlayerIndex = index;
			docpath = Application.persistentDataPath;
			// Throws if the file is missing. The copy loop below also throws if the file holds
			// fewer than 37 characters.
			string playerStats = File.ReadAllText(docpath +"/Player"+ System.Convert.ToString(activePlayerIndex+1) +".text");
			string rezPlayerStats = string.Empty;
			
			// Characters 0 to 36 are kept and character 37 is replaced by the mode flag, so every
			// other stored field keeps its position.
			for(int i = 0; i<37; i++){
				rezPlayerStats = rezPlayerStats + playerStats[i];
			}
			
			if(currentPlayerTimedRelaxedMode == 0){
				rezPlayerStats = rezPlayerStats + '0';
			}
			else{
				rezPlayerStats = rezPlayerStats + '1';
			}
			
			// If the file is exactly 37 characters long, this loop does nothing and the result is
			// one character longer than the input.
			for(int i = 38; i<playerStats.Length;i++){
				rezPlayerStats = rezPlayerStats + playerStats[i];
			}
			
			
			File.WriteAllText(docpath +"/Player"+ System.Convert.ToString(activePlayerIndex+1) +".text", rezPlayerStats);
			
		}

		//Animacija klika u prazno
		
		public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno() {
			// Restarts the pulse even if one is already running. The pulse is placed at the mouse
			// position, converted to world space by the main camera, and starts transparent so
			// nothing shows before the first animation frame.
			timeOfAnimationKlikUPrazno = 0f;
			animacijaUTokuKlikUPrazno = true;

			klikUPrazno.SetActive (true);

			Vector3 mousePoz = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			klikUPraznoKoordinataX = mousePoz.x;
			klikUPraznoKoordinataY = mousePoz.y;

			klikUPrazno.transform.localPosition = new Vector3 (klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
			klikUPrazno.GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
		}
		
		/// <summary>
		/// Call every frame; it does nothing unless PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno
		/// has started a pulse.
		/// </summary>
		public void AnimirajKlikUPrazno()
		{
			if(animacijaUTokuKlikUPrazno){	//da li se izvrsava animacija klika u prazno
				timeOfAnimationKlikUPrazno += Time.deltaTime;
					
				float opacity;
				// Opacity follows half a sine wave over UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO (T):
				// 0 at the start, 1 at T/2 and back to 0 at T. At T/4 it is about 0.71. The clamp
				// covers the small negative values just past T.
				opacity = Mathf.Sin (3.14159f * timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
				if(opacity<0){	
					opacity = 0f;
				}
				float vidljivost = opacity;

				float scale;
				// Scale uses the same curve, so the pulse grows and shrinks in step with its
				// brightness.
				scale = Mathf.Sin (3.14159f * timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
				if(scale<0){	
					scale = 0f;
				}
				
				// On the first frame past T, the pulse is hidden and its state is reset. Nothing
				// is drawn on that frame.
				if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO) {	//proveri da li je zavrsena animacija klika u prazno
					animacijaUTokuKlikUPrazno = false;
					timeOfAnimationKlikUPrazno = 0f;

					klikUPrazno.SetActive(false);
				}


				else{
					klikUPrazno.transform.localPosition = new Vector3 (klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
					klikUPrazno.transform.localScale = new Vector3 (scale, scale, 1f);
					klikUPrazno.GetComponent<Renderer> ().material.color = new Color (opacity, opacity, opacity, vidljivost);
				}
			}
			
		}

		//ne dozvoli da klik u prazno ostane vidljiv u slucaju da je dodje do sledece animacije u roku od 0.4s
		
		public void NasilnoOkoncajKlikUPrazno() {
			// Stops the pulse at once without resetting the timer; the next
			// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno call resets it.
			animacijaUTokuKlikUPrazno = false;
			klikUPrazno.SetActive(false);
		}
	
	
}
