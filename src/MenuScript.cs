using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds and drives the screens before the map: the add-player panel shown on the first start
/// (a title row, a background and an OK button that creates the player's save file) and the main
/// menu (a background and a Play button). It sits on the GameManager object. InitMenu must run
/// first, because every other method uses the objects it creates. InitMenu runs before
/// GameManager.InicijalizujStringove, so this class keeps no strings of its own: the add-player
/// rows are passed in by the caller.
/// </summary>
public class MenuScript : MonoBehaviour
{


    /// <summary>
    /// Every fade in this class lasts this many seconds. The elapsed time is divided by it to get a
    /// 0..1 progress value, as in Mapa.
    /// </summary>
    public const float UKUPNO_VREME_ANIMACIJE = 0.25f;
    public float timeOfAnimationMainMeni;
    public float timeOfAnimationAddPlayer;

    //za izgled
    public const float MAX_OSVETLJENJE = 1.0f;
    public const float MIN_OSVETLJENJE = 0.0f;
    public const float MAX_OSVETLJENJE_PODMENI = 1.0f;
    public const float MIN_OSVETLJENJE_PODMENI = 0.0f;

    public const int POZICIJA_X_MAIN_MENI_PLAY = 0;
    public const int POZICIJA_Y_MAIN_MENI_PLAY = -200;
    public const int POZICIJA_X_ADD_PLAYER_OK = 0;
    public const int POZICIJA_Y_ADD_PLAYER_OK = -170;

    /// <summary>
    /// A new save file is this many '0' characters. Every reader in the game finds what it needs
    /// in it: level 0 unlocked and selected, no saved game, timed mode, no stars, tutorials shown.
    /// </summary>
    public const int DUZINA_FAJLA_IGRACA = 4000;
    /// <summary>
    /// Only one player is made, so the active player is always index 0, whose file is Player1.text.
    /// </summary>
    public const int INDEX_PRVOG_IGRACA = 0;

    public GameObject mustraMainMeniPozadina;
    public GameObject[] mustraMainMeniPlay;
    public GameObject mustraAddPlayerPozadina;
    public GameObject[] mustraAddPlayerOK;
    GameObject mainMeniPozadina;
    GameObject mainMeniPlay;
    GameObject addPlayerPozadina;
    GameObject addPlayerOK;

    /// <summary>
    /// Must hold UKUPAN_BROJ_REDOVA_U_MENIJU assigned Text components. The loops below index all
    /// ten without checking for null.
    /// </summary>
    public Text[] textUMeniju = new Text[10];
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
    private const float ADD_PLAYER_MENI_NASLOV_KOORDINATA_X = 0.0f;
    private const float ADD_PLAYER_MENI_NASLOV_KOORDINATA_Y = 310.0f;
    private const float ADD_PLAYER_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
    private const float ADD_PLAYER_MENI_PRVI_RED_KOORDINATA_Y = 200.0f;
    private const float ADD_PLAYER_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
    private const float ADD_PLAYER_MENI_DRUGI_RED_KOORDINATA_Y = 140.0f;
    private const float ADD_PLAYER_MENI_TRECI_RED_KOORDINATA_X = 0.0f;
    private const float ADD_PLAYER_MENI_TRECI_RED_KOORDINATA_Y = 40.0f;
    private const float ADD_PLAYER_MENI_CETVRTI_RED_KOORDINATA_X = 0.0f;
    private const float ADD_PLAYER_MENI_CETVRTI_RED_KOORDINATA_Y = -20.0f;


    /// <summary>
    /// Creates the menu objects and leaves them inactive, then tells GameManager where the game
    /// starts. It returns STANJE_IGRE_ADD_PLAYER (10) when there is no Player1.text, and
    /// STANJE_IGRE_MAIN_MENI (1) otherwise, making player 0 the active one. It may run before this
    /// component's own Awake, so it relies on nothing set there.
    /// </summary>
    public int InitMenu()
    {
        MenuUcitaj();
        MainMeniDeaktiviraj();
        AddPlayerDeaktiviraj();

        int stanje;
        if (System.IO.File.Exists(PutanjaFajlaIgraca(INDEX_PRVOG_IGRACA)))
        {
            stanje = (int)enumStanjeIgre.STANJE_IGRE_MAIN_MENI;
            PostaviAktivnogIgraca(INDEX_PRVOG_IGRACA);
        }
        else
        {
            stanje = (int)enumStanjeIgre.STANJE_IGRE_ADD_PLAYER;
        }
        return stanje;
    }

    /// <summary>
    /// Creates every menu object once. Calling this again would create a second set and orphan the
    /// first.
    /// </summary>
    void MenuUcitaj()
    {
        mainMeniPozadina = Instantiate(mustraMainMeniPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        mainMeniPlay = Instantiate(mustraMainMeniPlay[0], new Vector3(POZICIJA_X_MAIN_MENI_PLAY, POZICIJA_Y_MAIN_MENI_PLAY, 0), Quaternion.identity);
        addPlayerPozadina = Instantiate(mustraAddPlayerPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        addPlayerOK = Instantiate(mustraAddPlayerOK[0], new Vector3(POZICIJA_X_ADD_PLAYER_OK, POZICIJA_Y_ADD_PLAYER_OK, 0), Quaternion.identity);
    }

    /// <summary>
    /// ind is 0-based, and the file name is 1-based (Player1.text for ind 0), as in
    /// Mapa.UcitajIzFilePotrebnePodatke.
    /// </summary>
    string PutanjaFajlaIgraca(int ind)
    {
        return Application.persistentDataPath + "/Player" + Convert.ToString(ind + 1) + ".text";
    }

    /// <summary>
    /// GameManager.instance is set in GameManager.Awake before InitGame calls InitMenu.
    /// </summary>
    void PostaviAktivnogIgraca(int ind)
    {
        GameManager.instance.indexAktivnogIgraca = ind;
    }


    //=========================================== ADD PLAYER ===========================================

    /// <summary>
    /// Must be called before each fade-in or fade-out of the add-player panel.
    /// </summary>
    public void AddPlayerSetTimeOfAnimationToZero()
    {
        timeOfAnimationAddPlayer = 0.0f;
    }

    /// <summary>
    /// stringoviZaPodMeniAddPlayer must have at least ten entries. Row 0 is the title and gets its
    /// own font size. Only rows 0–4 get fixed positions, and rows 5–9 are stacked at the panel
    /// origin, as in Mapa. Empty rows stay empty. OK starts with its idle sprite.
    /// </summary>
    public void AddPlayerAktiviraj(string[] stringoviZaPodMeniAddPlayer, int fontSizeNaslov, int fontSizeText)
    {
        addPlayerPozadina.SetActive(true);
        addPlayerOK.GetComponent<SpriteRenderer>().sprite = mustraAddPlayerOK[0].GetComponent<SpriteRenderer>().sprite;
        addPlayerOK.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviZaPodMeniAddPlayer[i];

            if (i == 0)
                textUMeniju[i].fontSize = fontSizeNaslov;
            else
                textUMeniju[i].fontSize = fontSizeText;
        }

        // z = 1 places the text layer at a fixed depth relative to the sprites, which sit at z =
        // 0.
        textUMeniju[0].transform.localPosition = new Vector3(ADD_PLAYER_MENI_NASLOV_KOORDINATA_X,
                                                                        ADD_PLAYER_MENI_NASLOV_KOORDINATA_Y,
                                                                        1);
        textUMeniju[1].transform.localPosition = new Vector3(ADD_PLAYER_MENI_PRVI_RED_KOORDINATA_X,
                                                                        ADD_PLAYER_MENI_PRVI_RED_KOORDINATA_Y,
                                                                        1);
        textUMeniju[2].transform.localPosition = new Vector3(ADD_PLAYER_MENI_DRUGI_RED_KOORDINATA_X,
                                                                        ADD_PLAYER_MENI_DRUGI_RED_KOORDINATA_Y,
                                                                        1);
        textUMeniju[3].transform.localPosition = new Vector3(ADD_PLAYER_MENI_TRECI_RED_KOORDINATA_X,
                                                                        ADD_PLAYER_MENI_TRECI_RED_KOORDINATA_Y,
                                                                        1);
        textUMeniju[4].transform.localPosition = new Vector3(ADD_PLAYER_MENI_CETVRTI_RED_KOORDINATA_X,
                                                                        ADD_PLAYER_MENI_CETVRTI_RED_KOORDINATA_Y,
                                                                        1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
    }

    /// <summary>
    /// Makes the panel, OK and every row fully transparent black, so a following fade-in starts
    /// from nothing instead of flashing at full colour for a frame.
    /// </summary>
    public void AddPlayerZatamni()
    {
        addPlayerPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        addPlayerOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }

    /// <summary>
    /// Call once per frame until it returns true. The panel and OK go from invisible to full, and
    /// the title and rows reach exactly the caller's colours. At 0.125 s everything is at half.
    /// </summary>
    public bool AddPlayerFadeIn(Color colorNaslov, Color colorText)
    {
        bool jesuZavrseniFadeIn = false;
        timeOfAnimationAddPlayer = timeOfAnimationAddPlayer + Time.deltaTime;//formula a + nula koja se menja -> nula postaje a

        float a2 = MAX_OSVETLJENJE_PODMENI * (timeOfAnimationAddPlayer / UKUPNO_VREME_ANIMACIJE);
        if (a2 > MAX_OSVETLJENJE_PODMENI)
        {
            a2 = MAX_OSVETLJENJE_PODMENI;
        }
        if (a2 < MIN_OSVETLJENJE_PODMENI)
        {
            a2 = MIN_OSVETLJENJE_PODMENI;
        }

        // Completion is reported only after the timer passes the duration, so the last frame is
        // drawn with a2 clamped to exactly 1.
        if (timeOfAnimationAddPlayer > UKUPNO_VREME_ANIMACIJE)
        { jesuZavrseniFadeIn = true; }

        AddPlayerPostaviBoje(a2, colorNaslov, colorText);

        return jesuZavrseniFadeIn;
    }

    /// <summary>
    /// Mirror of the fade-in: everything goes from full to invisible, clamped at 0 once time
    /// passes 0.25 s.
    /// </summary>
    public bool AddPlayerFadeOut(Color colorNaslov, Color colorText)
    {
        bool jesuZavrseniFadeOut = false;
        timeOfAnimationAddPlayer = timeOfAnimationAddPlayer + Time.deltaTime;//-formula a - nula koja se menja -> nula postaje a

        float a2 = MAX_OSVETLJENJE_PODMENI * (1 - timeOfAnimationAddPlayer / UKUPNO_VREME_ANIMACIJE);
        if (a2 > MAX_OSVETLJENJE_PODMENI)
        {
            a2 = MAX_OSVETLJENJE_PODMENI;
        }
        if (a2 < MIN_OSVETLJENJE_PODMENI)
        {
            a2 = MIN_OSVETLJENJE_PODMENI;
        }

        if (timeOfAnimationAddPlayer > UKUPNO_VREME_ANIMACIJE)
        { jesuZavrseniFadeOut = true; }

        AddPlayerPostaviBoje(a2, colorNaslov, colorText);

        return jesuZavrseniFadeOut;
    }

    /// <summary>
    /// Sprites get (a2, a2, a2, a2), as Mapa's progress panel. Text colours are the caller's
    /// target colours scaled by a2.
    /// </summary>
    void AddPlayerPostaviBoje(float a2, Color colorNaslov, Color colorText)
    {
        addPlayerPozadina.GetComponent<Renderer>().material.color = new Color(a2, a2, a2, a2);
        addPlayerOK.GetComponent<Renderer>().material.color = new Color(a2, a2, a2, a2);

        float r3 = colorNaslov.r * a2;
        float g3 = colorNaslov.g * a2;
        float b3 = colorNaslov.b * a2;
        float a3 = colorNaslov.a * a2;

        textUMeniju[0].color = new Color(r3, g3, b3, a3);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r3 = colorText.r * a2;
            g3 = colorText.g * a2;
            b3 = colorText.b * a2;
            a3 = colorText.a * a2;
            textUMeniju[i].color = new Color(r3, g3, b3, a3);
        }
    }

    /// <summary>
    /// Hides the panel and OK and empties the rows, so no text of the panel is left on screen.
    /// AddPlayerAktiviraj fills them again.
    /// </summary>
    public void AddPlayerDeaktiviraj()
    {
        addPlayerPozadina.SetActive(false);
        addPlayerOK.SetActive(false);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = string.Empty;
        }
    }

    /// <summary>
    /// Swaps in the hover sprite when OK is under the cursor. The return value reports whether
    /// anything was hovered.
    /// </summary>
    public bool MouseOverAddPlayer(GameObject objekatPodKursorom)
    {
        bool se_izvrsila_mis_nad_dugmetom = false;
        if (addPlayerOK == objekatPodKursorom)
        {
            addPlayerOK.GetComponent<SpriteRenderer>().sprite = mustraAddPlayerOK[1].GetComponent<SpriteRenderer>().sprite;
            se_izvrsila_mis_nad_dugmetom = true;
        }
        return se_izvrsila_mis_nad_dugmetom;
    }

    public void MouseNotOverAddPlayer()
    {
        addPlayerOK.GetComponent<SpriteRenderer>().sprite = mustraAddPlayerOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for OK, and -10 otherwise.
    /// </summary>
    public int PritisnutoDugmeAddPlayer(GameObject kliknutiObjekat)
    {
        int kodDugmeta = -10; //-10 izbegavanje

        if (addPlayerOK == kliknutiObjekat)
        {
            kodDugmeta = 1;
        }
        return kodDugmeta;
    }

    /// <summary>
    /// Creates Player1.text with DUZINA_FAJLA_IGRACA '0' characters, replacing any file of that
    /// name, and makes player 0 the active one. No name is stored: nothing in the game reads one.
    /// </summary>
    public void DodajIgraca()
    {
        System.IO.File.WriteAllText(PutanjaFajlaIgraca(INDEX_PRVOG_IGRACA), new string('0', DUZINA_FAJLA_IGRACA));
        PostaviAktivnogIgraca(INDEX_PRVOG_IGRACA);
    }


    //=========================================== MAIN MENI ============================================

    /// <summary>
    /// Shows the background and Play. Play starts with its idle sprite.
    /// </summary>
    public void MainMeniAktiviraj()
    {
        mainMeniPozadina.SetActive(true);
        mainMeniPlay.GetComponent<SpriteRenderer>().sprite = mustraMainMeniPlay[0].GetComponent<SpriteRenderer>().sprite;
        mainMeniPlay.SetActive(true);
    }

    public void MainMeniDeaktiviraj()
    {
        mainMeniPozadina.SetActive(false);
        mainMeniPlay.SetActive(false);
    }

    /// <summary>
    /// Makes everything fully transparent black, so a following fade-in starts from nothing.
    /// </summary>
    public void MainMeniZatamni()
    {
        mainMeniPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        mainMeniPlay.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
    }

    /// <summary>
    /// Must be called before each main-menu fade-in or fade-out.
    /// </summary>
    public void MainMeniSetTimeOfAnimationToZero()
    {
        timeOfAnimationMainMeni = 0.0f;
    }

    /// <summary>
    /// Call once per frame until it returns true. Brightness and alpha rise together from 0 to 1.
    /// For example, at 0.1 s, r = 0.1 / 0.25 = 0.4.
    /// </summary>
    public bool MainMeniFadeIn()
    {
        bool jesuZavrseniFadeIn = false;
        timeOfAnimationMainMeni = timeOfAnimationMainMeni + Time.deltaTime;//formula a + nula koja se menja -> nula postaje a

        float r = timeOfAnimationMainMeni / UKUPNO_VREME_ANIMACIJE;
        if (r > MAX_OSVETLJENJE)
        {
            r = MAX_OSVETLJENJE;
        }
        float a = r;

        if (timeOfAnimationMainMeni > UKUPNO_VREME_ANIMACIJE)
        { jesuZavrseniFadeIn = true; }

        mainMeniPozadina.GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        mainMeniPlay.GetComponent<Renderer>().material.color = new Color(r, r, r, a);

        return jesuZavrseniFadeIn;
    }

    /// <summary>
    /// Mirror of the fade-in: at 0.1 s, r = 1 - 0.4 = 0.6, clamped at 0 once time passes 0.25 s.
    /// </summary>
    public bool MainMeniFadeOut()
    {
        bool jesuZavrseniFadeOut = false;
        timeOfAnimationMainMeni = timeOfAnimationMainMeni + Time.deltaTime;//-formula a - nula koja se menja -> nula postaje a

        float r = 1.0f * (1 - timeOfAnimationMainMeni / UKUPNO_VREME_ANIMACIJE);
        if (r < MIN_OSVETLJENJE)
        {
            r = MIN_OSVETLJENJE;
        }
        float a = r;

        if (timeOfAnimationMainMeni > UKUPNO_VREME_ANIMACIJE)
        { jesuZavrseniFadeOut = true; }

        mainMeniPozadina.GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        mainMeniPlay.GetComponent<Renderer>().material.color = new Color(r, r, r, a);

        return jesuZavrseniFadeOut;
    }

    /// <summary>
    /// Swaps in the hover sprite when Play is under the cursor. The return value reports whether
    /// anything was hovered.
    /// </summary>
    public bool MouseOverMainMeni(GameObject objekatPodKursorom)
    {
        bool se_izvrsila_mis_nad_dugmetom = false;
        if (mainMeniPlay == objekatPodKursorom)
        {
            mainMeniPlay.GetComponent<SpriteRenderer>().sprite = mustraMainMeniPlay[1].GetComponent<SpriteRenderer>().sprite;
            se_izvrsila_mis_nad_dugmetom = true;
        }
        return se_izvrsila_mis_nad_dugmetom;
    }

    public void MouseNotOverMainMeni()
    {
        mainMeniPlay.GetComponent<SpriteRenderer>().sprite = mustraMainMeniPlay[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for Play, and -10 otherwise.
    /// </summary>
    public int PritisnutoDugmeMainMeni(GameObject kliknutiObjekat)
    {
        int kodDugmeta = -10; //-10 izbegavanje

        if (mainMeniPlay == kliknutiObjekat)
        {
            kodDugmeta = 1;
        }
        return kodDugmeta;
    }

}
