using UnityEngine;
using UnityEngine.UI;


//Level14 scene
public partial class Level14 : MonoBehaviour
{
    /// <summary>
    /// This field is static, so one value is shared by every instance and outlives a scene reload.
    /// </summary>
    public static string docpath;

    /// <summary>
    /// These scene references are assigned in the editor and are not created by this class.
    /// </summary>
    public GameObject slikaZaIspisPredmeta;
    public GameObject slikaZaOstaleTextoveULevelu;
    public Text textScore;
    public Text textTime;
    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;
    public GameObject slikaZaMenijeULevelu;
    /// <summary>
    /// This image array is assigned in the editor; its length is not fixed by the constants of this
    /// class.
    /// </summary>
    public Image[] images;    

    //hit from ray cast - poruka iz raycast-a kad pogdimo predmet i namestimo ime na podlogu
    private RaycastHit2D[] hits;

    //BROJ BAJTOVA - ukupan broj bajtova podataka koje igrac svaki put zapisuje
    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

    //KONSTANTE

    //VISINA KAMERE
    private const int VISINA_KAMERE = 1152;

    //run time provera 
    private bool cheat;

    //broj nivoa u jednom world-u
    private const int UKUPAN_BROJ_NIVOA = 120;

    //broj predmeta u jednom world-u
    private const int UKUPAN_BROJ_PREDMETA = 60;

    //UKUPAN BROJ PREDMETA KOJI SE TRAZE
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;

    //ukupan broj redova u meniju
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    //pozadina za celu scenu
    private const int POZADINA_KOORDINATA_X = 0;
    /// <summary>
    /// The background is centred at the scene origin, which is also the point that zooming is
    /// measured from.
    /// </summary>
    private const int POZADINA_KOORDINATA_Y = 0;

    //podloga za hint
    private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    /// <summary>
    /// This matches the hint button position, so the backing stays under the button.
    /// </summary>
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;

    //podloga za prikaz imena predmeta
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    /// <summary>
    /// The item names are shown on a bar centred horizontally near the bottom of the scene.
    /// </summary>
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

    //HINT - koordinate pozicije komponente u sceni
    private const int HINT_KOORDINATA_X = -927;
    /// <summary>
    /// The hint button and its backing share the same coordinates, so the button is drawn directly
    /// over its backing.
    /// </summary>
    private const int HINT_KOORDINATA_Y = -512;

    //BACK TO MAIN MENU - koordinate pozicije komponente u sceni
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    /// <summary>
    /// Back to main menu and zoom in share x 928 and stack at different heights on the right side.
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

    //ZOOM IN - koordinate pozicije komponente u sceni
    private const int ZOOM_IN_KOORDINATA_X = 928;
    /// <summary>
    /// Zoom in lies 64 units above back to main menu on the same column.
    /// </summary>
    private const int ZOOM_IN_KOORDINATA_Y = -480;

    //SCORE - koordinate pozicije komponente u sceni
    private const int SCORE_KOORDINATA_X = -697;
    /// <summary>
    /// Score and time lie on the same row at y 544, mirrored across the vertical axis at -697 and
    /// 697.
    /// </summary>
    private const int SCORE_KOORDINATA_Y = 544;

    //TIME - koordinate pozicije komponente u sceni
    private const int TIME_KOORDINATA_X = 697;
    /// <summary>
    /// The time component mirrors the score component; the stars that come from the time start at
    /// the same point.
    /// </summary>
    private const int TIME_KOORDINATA_Y = 544;

    //promenljive za pozadinu
    private float pozadinaCentarXOsa;
    /// <summary>
    /// The background centre is kept in float fields because zooming and dragging move it by
    /// fractions of units.
    /// </summary>
    private float pozadinaCentarYOsa;

    //promenljive za score i time

    //brojPoena igraca koji je stigao ovde iz prethodne scene
    private int currentPlayerBrojPoena;

    //trenutno vreme u sekundama koje igrac ima dok je u levelu
    public int currentPlayerPreostaloVreme;

    //promenljiva u kojoj se preostalo vreme stavlja u float vrednost koja se dekrementira
    private float currentPlayerFloatPreostaloVreme;

    //mod igre - timed ili relaxed
    public int currentPlayerTimedRelaxedMode;

    //broj zvezdica koji je igrac vec osvojio
    private int currentPlayerOsvojenBrojZvezdica;

    //broj zvezdica koji treba osvojiti u trenutnoj sesiji
    private int brojZvezdica;

    //sirina za ispis imena predmeta u pixelima
    private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;

    //prosecna sirina slova za ispis imena predmeta u pixelima
    private const float PROSECNA_SIRINA_SLOVA = 18;

    //standardna sirina za ispis imena predmeta 
    private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;

    //UKUPNO VREME ANIMACIJE FADE IN ZA HINT I LUPU
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;

    //UKUPNO VREME ANIMACIJE FADE IN ZA IMENA PREDMETA
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;

    //KASNJENJE ISPISA SLEDECEG PREDMETA
    private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;

    //UKUPNO VREME TRAJANJA ANIMACIJE
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;

    //promenljiva za timeOfAnimation koja se koristi za fade in
    private float timeOfAnimationFadeIn;

    //velicina fonta za score
    private const int SCORE_VELICINA_FONTA = 40;

    //velicina fonta za time - fiksna
    private const int TIME_VELICINA_FONTA = 40;

    //score text - koordinate pozicije komponente u sceni
    private const int SCORE_TEXT_POMERAJ_X = 190;
    /// <summary>
    /// The text offsets are measured from the score component at -697, 544, and move the text to
    /// the right and down within its frame.
    /// </summary>
    private const int SCORE_TEXT_POMERAJ_Y = 53;

    //time text - koordinate pozicije komponente u sceni
    private const int TIME_TEXT_POMERAJ_X = 110;
    /// <summary>
    /// The time text uses a smaller x offset than the score text with the same y offset, so both
    /// texts line up on one row at the top.
    /// </summary>
    private const int TIME_TEXT_POMERAJ_Y = 53;

    //brzina pomeranja poena
    private const float BRZINA_POMERANJA_POENA = 1200f;

    //ukupno vreme animiranja score
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

    //PRIKAZIVANJE ZVEZDICE POEN - max broj zvezdica koje se mogu izbaciti na sceni
    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;

    //PRIKAZIVANJE ZVEZDICE POEN - koordinate pozicije zvezdice poen u sceni inicijalne
    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    /// <summary>
    /// Point stars start at the scene origin and then spread out by steps of 20 units on each axis.
    /// </summary>
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;

    //min scale za zvezdicu POEN
    private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;

    //max scale za zvezdicu POEN
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

    //promenljive za animiranje poena
    public bool animiranjePoena;
    /// <summary>
    /// These flags are public, so other scripts can read or set the animation state of points and
    /// score.
    /// </summary>
    public bool animiranjeScore;
    /// <summary>
    /// The falling point stars use this flag, and at most 50 of them can be on the scene at one
    /// time.
    /// </summary>
    public bool animiranjeZvezdicaPoen;

    //vreme animiranja
    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;

    //minimalna vrendost pauza izmedju zvezdica poen
    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;

    //delta time izmedju zvezdica POEN
    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;

    //delta pozicija zvezdica POEN izmedju jedne i druge zvezdice
    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
    /// <summary>
    /// The spread on the y axis matches the x axis, so the stars fan out diagonally.
    /// </summary>
    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;

    //brzina padanja zvezdica POEN
    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;

    //promenljiva za vreme animacije score i poena
    private float timeOfAnimationScore;


    //ZVEZDICE ZA HINT

    //slika za hint
    public GameObject slikaZaHint;

    //dugme za hint
    public Button buttonZaHint;

    //boje 
    public ColorBlock theColor;

    //zvezdice za hint
    public GameObject[] mustraHint;

    //proizvedene zvezdice za hint
    private GameObject hintHint;

    //broj zvezdica za hint
    private const int BROJ_ZVEZDICA_ZA_HINT = 8;

    //zvezdice dolaze sa odredjenim kasnjenjem
    private const float KASNJENJE_ZVEZDICE = 0.12f;

    //poluprecnik kruga rotacije zvezdica za hint
    private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;

    //redni broj predmeta na koji ce se upaliti hint
    public int redniBrojPredmetaNaKojiPokazujeHint;

    //trenutno vreme punjenja dugmeta za hint
    public float trenutnoVremePunjenjaHint;

    //pocetne pozicije za zvezdice za hint
    private float pocetnaPozicijaXHint;
    /// <summary>
    /// The hint stars start near the hint button, which stands at -927, -512 on the left side of
    /// the bottom bar.
    /// </summary>
    private float pocetnaPozicijaYHint;

    //krajna pozicija za zvezdice za hint
    private float krajnjaPozicijaXHint;
    /// <summary>
    /// The end point is kept separately because the hint path changes target between the name of
    /// the item and the item itself.
    /// </summary>
    private float krajnjaPozicijaYHint;

    //timeOfAnimation za hint
    private float timeOfAnimationHintTotal;

    //kada se animacija aktivira ona ne moze ponovo da se startuje
    //sve dok se ne zavrsi do kraja
    public bool hintUToku;

    //vreme za animaciju hint 1 - od donje leve strane dugmeta do ime predmeta na sredini ekrana
    private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;

    //vreme animacije hint 2 - od ime predmeta na sredini ekrana do predmeta
    private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;

    //HINT2 - rotacija zvezdice oko svoje ose
    private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;

    //vreme animacije hint 3 - od donje leve strane dugmeta do predmeta
    private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;


    //ZANIMACIJA LEPTIR

    //ukupno vreme animacije za animaciju od kraja na pocetak ekrana
    private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15;

    //maksimalna promena visine leta leptira
    private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80;

    //minimalno vreme nakon koga leptir menja smer
    private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;

    //maksimalno vreme nakon koga leptir menja smer
    private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f; 

    //minimalno vreme za pojavljivanje animacije
    private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20;

    //maksimalno vremena pojavljivanja animacije od kraja ekrana do pocetka
    private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22;

    //pozicija leptira od koje krece kretanje leptira
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
    /// <summary>
    /// The two butterflies fly in opposite directions between plus and minus 1300 on the x axis,
    /// which lies past the sides of the screen so each enters and leaves out of view.
    /// </summary>
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;

    //krajnja pozicija leptira do koge se dolazi po ekranu 
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;

    //blue leptir pocetak i kraj x y
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
    /// <summary>
    /// This start point is the mirror of the first butterfly's end point, and both keep y at 0 as
    /// the base height of the flight.
    /// </summary>
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;

    //krajnja pozicija leptira do koge se dolazi po ekranu 
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;

    //oznacava da li je u toku animacija leptira
    private bool zanimacijaUTokuLeptir;

    //vreme proteklo od prethodne zanimacije dok ne pocne nova
    private float protekloVremeOdPrethodneZanimacijeLeptir;

    //vreme nakon koga se pojavljuje zanimacija leptir
    private float vremeNakonKogaSePojavljujeZanimacijaLeptir;

    //proteklo vreme nakon promene smera leptira
    private float protekloVremeNakonPromeneSmeraLeptira;

    //redni broj animacije leptira
    private int redniBrojZanimacijeLeptir;

    //pocetna pozicija leptira na sceni
    private float pocetnaPozicijaXZanimacijeLeptir;
    /// <summary>
    /// The current flight's start point is kept apart from the constants, so the height can change
    /// between flights within the range set by the maximum height change.
    /// </summary>
    private float pocetnaPozicijaYZanimacijeLeptir;

    //krajna pozicija leptira do koge se dolazi po ekranu vertikalna i horizontala osa
    private float krajnjaPozicijaXZanimacijeLeptir;
    /// <summary>
    /// The end point of the flight is stored alongside the start point, and the current position is
    /// derived from the two by the elapsed time.
    /// </summary>
    private float krajnjaPozicijaYZanimacijeLeptir;

    //trenutna pozicija leptira
    private float trenutnaPozicijaXZanimacijeLeptir;
    /// <summary>
    /// The current position is kept between frames, so a change of direction continues from where
    /// the butterfly already is.
    /// </summary>
    private float trenutnaPozicijaYZanimacijeLeptir;

    //timeOfAnimation za leptira
    private float timeOfAnimationZanimacijeLeptir;

    //skala leptira normalna
    private const float SCALE_NORMAL_LEPTIR = 0.7f;

    //da bi leptir krao ili levo ili desno
    private float scaleLeptir;



    //animiranje nadjenog predmeta
    public bool animiranjeNadjenogPredmeta;


    //ZOOM IN
    //ukupno vreme animacije za zoomIn
    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;

    //minimum i maximum zumiranja
    private const float MIN_ZUMIRANJE = 1f;
    /// <summary>
    /// Zoom stays between 1 and 2 times the normal size, so zooming out never shows less than the
    /// full scene.
    /// </summary>
    private const float MAX_ZUMIRANJE = 2f;

    /// <summary>
    /// These margins, in scene units, belong with the two above: the zoom range runs from 1 to 2
    /// times, so at 2 times half of the enlarged background falls outside the view.
    /// </summary>
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
    /// <summary>
    /// The vertical margin matches the horizontal one, so both axes use the same 150 unit band next
    /// to the screen edge.
    /// </summary>
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
    /// <summary>
    /// This caps one step of the hint chasing movement at 20 units, so the view moves in small
    /// steps rather than jumping straight to the item.
    /// </summary>
    private const float MAX_POMERAJ_JURENJA_HINTA = 20f;

    //vreme animacije za zoomIn
    private float timeOfAnimationZoomIn;

    //zoomIn ukljucen
    public bool zumiranjeUkljuceno;

    //pomocne promenljive za mereje promene za pozadinu zoom in
    private float pozadinaCentarXOsaUvecan;
    /// <summary>
    /// The centre of the enlarged background is kept apart from the normal centre, so zooming out
    /// can return to the original position.
    /// </summary>
    private float pozadinaCentarYOsaUvecan;

    //promenljive za komunikaciju sa mouse-om
    private float mousePosX;
    /// <summary>
    /// Mouse positions are kept from the previous frame, so dragging moves the background by the
    /// difference between frames instead of by the absolute position.
    /// </summary>
    private float mousePosY;
    private float oldMousePosX;
    private float oldMousePosY;
    private float deltaMousePosX;
    /// <summary>
    /// The deltas are the current mouse position minus the old one for each axis, and they drive
    /// the panning of the zoomed background.
    /// </summary>
    private float deltaMousePosY;

    //promenljive u koje se belezi krajnje rastojanje od centra x i y ose za objekte na koje pokazuje hint
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    /// <summary>
    /// These maximum distances from the centre are kept per axis, because the width and height of
    /// the scene differ and each axis is limited on its own.
    /// </summary>
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

    // ------------------------------------------------------------------------------------//


    //konstante za pop up za pitanje da li igrac hoce kraj igre - LEAVE CURRENT LEVEL

    //koordinate pozicije komponente u sceni

    //LEAVE CURRENT LEVEL - pozadina
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
    /// <summary>
    /// The leave pop up is centred on the screen, and its yes and no buttons sit at -135 and 135 on
    /// one row below the text.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;

    //LEAVE CURRENT LEVEL - YES
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135;
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160;

    //LEAVE CURRENT LEVEL - NO
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160;

    //LEAVE CURRENT LEVEL - MENI - NASLOV
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150f;

    //LEAVE CURRENT LEVEL - MENI - PRVI RED
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30f;

    //LEAVE CURRENT LEVEL - MENI - DRUGI RED
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30f;

    //ukupno vreme trajanja animacije - LEAVE CURRENT LEVEL
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;

    //promenljiva za timeOfAnimation
    private float timeOfAnimationLeaveCurrentLevel;

    //konstante za pop up - TIMES UP

    //koordinate pozicije komponente u sceni

    //TIMESUP - pozadina
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;

    //TIMESUP - TRY AGAIN
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0;
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190;

    //TIMES UP - MENI - NASLOV
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200f;

    //TIMES UP - MENI - PRVI RED
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120f;

    //TIMES UP - MENI - DRUGI RED
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60f;

    //TIMES UP - MENI - TRECI RED
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20f;

    //TIMES UP - MENI - CETVRTI RED
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80f;

    //ukupno vreme trajanja animacije - TIMES UP
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;

    //promenljiva za timeOfAnimation
    private float timeOfAnimationTimesUp;

    //konstante za pop up - LEVEL FINISHED

    //koordinate pozicije komponente u sceni
    //LEVEL FINISHED - pozadina

    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;

    //LEVEL FINISHED - CONTINUE
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;

    //LEVEL FINISHED - NASLOV
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200f;

    //LEVEL FINISHED - PRVI RED
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115f;

    //ukupno vreme trajanja animacije - LEVEL FINISHED
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;

    //promenljiva za timeOfAnimation
    private float timeOfAnimationLevelFinished;

    //konstante za pop up - WATCH OUT

    //WATCH OUT - POZADINA
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;

    //WATCH OUT - OK
    private const float WATCH_OUT_OK_KOORDINATA_X = 687;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140;

    //WATCH OUT - STRELICA
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420f;

    //WATCH OUT - BRZINA STRELICE
    private const float WATCH_OUT_BRZINA_STRELICE = 10f;

    //WATCH OUT - AMPLITUDA STRELICE
    private const float AMPLITUDA_STRELICE = 20f;

    //promenljive za trenutnu poziciju strelice
    private float trenutnaPozicijaXWatchOutStrelica;
    private float trenutnaPozicijaYWatchOutStrelica;

    //trajanje animiranja
    private float timeOfAnimationStrelica;

    //WATCH OUT - NASLOV
    private const float WATCH_OUT_NASLOV_KOORDINATA_X = 687;
    private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240;

    //WATCH OUT - PRVI RED
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160;

    //WATCH OUT - DRUGI RED
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100;

    //WATCH OUT - TRECI RED
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40f;

    //WATCH OUT - CETVRI RED
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20f;

    // ---------------------------------------

    //ukupno vreme trajanja animacije - WATCH OUT
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;

    //promenljiva za timeOfAnimation
    private float timeOfAnimationWatchOut;

    //watch out aktivirano u trenutnoj sesiji
    public bool watchOutJeAktiviran;

    //konstante za pop up - RELAXED MODE

    //RELAXED MODE - POZADINA
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;

    //RELAXED MODE - OK
    private const float RELAXED_MODE_OK_KOORDINATA_X = 597;
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -210;

    //RELAXED MODE - TOGLE
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 200;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = 140;

    //RELAXED MODE - NASLOV
    private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597;
    private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290;

    //RELAXED MODE - PRVI RED
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200;

    //RELAXED MODE - DRUGI RED
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140;

    //RELAXED MODE - TRECI RED
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60;

    //RELAXED MODE - CETVRTI RED
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0;

    //RELAXED MODE - PETI RED
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;

    //ukupno vreme trajanja animacije - RELAXED MODE
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;

    //promenljiva za timeOfAnimation
    private float timeOfAnimationRelaxedMode;


    //deklaracije slika za zvezdice u LEVEL COMPLETED

    //LEVEL COMPLETED - ZVEZDICE - defaultna pozicija zvezdica
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170f;
    /// <summary>
    /// The outer stars sit 40 units lower than the middle star at 0,0 and 170 units to either side,
    /// so the three make a shallow arc.
    /// </summary>
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40f;

    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0f;
    /// <summary>
    /// The middle star is the origin of the arc, and the outer star offsets are measured from it.
    /// </summary>
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0f;

    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170f;
    /// <summary>
    /// This mirrors star one across the vertical axis; keep the two in step so the arc stays
    /// symmetric.
    /// </summary>
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40f;

    //LEVEL COMPLETED - ZVEZDICE - defaultna rotacija zvezdica
    private const float ROTACIJA_ZVEZDICA1 = 20;
    /// <summary>
    /// The rotation of star three is the negative of star one, so the two outer stars tilt away
    /// from the centre by the same angle.
    /// </summary>
    private const float ROTACIJA_ZVEZDICA3 = -20;

    //LEVEL COMPLETED ANIMACIJA ZVEZDICE

    //pozicija texta za LEVEL COMPLETED
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130f;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115f;

    //minimalna alpha zvezdica za score i time
    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;

    //kostanta za amplitudu putanje zvezdice
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;

    //ukupno vreme za animiranje JEDNE zvezdice sa score ili zvezdice za time
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;

    //vreme izmedju pojavljivanja susednih zvezdica score ili time
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

    //granicna vrednost poena za jednu, dve i tri zvezdice
    private const int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    /// <summary>
    /// The point limits rise strictly from one to three stars (1000, 8000, 13000), so a score of
    /// 9000 reaches two stars but not three; keep this order if any limit is changed.
    /// </summary>
    private const int BROJ_POENA_DVE_ZVEZDICE = 8000;
    /// <summary>
    /// Keep this above the two-star limit, or the three-star band would swallow the two-star band.
    /// </summary>
    private const int BROJ_POENA_TRI_ZVEZDICE = 13000;

    //broj poena koji se dobija za 1 sekundu u timed and tank levelima
    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;

    //broj poena koji se skida za 1 sekundu u timed and rank levelima
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;

    //vreme koje se skida za jedan promasaj
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    //fantomske zvezdice 1-2-3
    //uvecanje zvezdice 123
    private const float UVECANJE_ZVEZDICE123 = 1.1f;

    //minimalna alpha zvezdice 123
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;

    //ukupno vreme animiranja zvezdice 123
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    //deklaracija pomocnih promenljivih za animacije
    //promenljiva koja pravi ogranicenja za postavljanje zvezdica
    private bool postavljenaZvezdica1;
    private bool postavljenaZvezdica2;
    private bool postavljenaZvezdica3;

    //promenljiva koja ostaje true sve dok se zvezdica ne postavi - sprecava animiranje za druge zvezdice
    //dok se ne zavrsi animacija za trenutnu zvezdicu
    private bool animiranjeZvezdice1UToku;
    private bool animiranjeZvezdice2UToku;
    private bool animiranjeZvezdice3UToku;

    //promenljiva za timeOfAnimation za zvezdice koje su prikazane na kraju igre
    private float timeOfAnimationZvezdica1;
    private float timeOfAnimationZvezdica2;
    private float timeOfAnimationZvezdica3;

    //pomocna promenljiva koja sluzi za animaciju za poene i brojeve u LEVEL COMPLETED
    private int brojPoenaIgracaLevelCompleted;
    private int ukupanPrebaceniBrojPoena;
    private int brojPoenaKojiSePrikazujuUScore;
    private int vremeKojeSePrikazujeUTime;
    private int brojPoenaIgracaIzScore;
    private int brojPoenaIgracaIzTime;
    private int indexPoslednjeIspusteneZvezdiceScore;
    private int indexPoslednjeIspusteneZvezdiceTime;
    private bool animiranjeUTokuIzScore;
    private bool animiranjeUTokuIzTime;
    private bool cekamoPrikazPoena;
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

    //maksimalan broj zvezdica koje mogu biti prikazane izbacivanjem iz poena u LEVEL COMPLETED
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 30;

    //pocetna pozicija zvezdice iz score
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697f;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544f;

    //maksimalan broj zvezdica koje mogu biti prikazane izbacivanjem iz vremena u LEVEL COMPLETED
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 70;

    //pocetna pozicija zvezdice iz time
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;

    //MAKSIMALAN BROJ FREJMOVA ZA CEKANJE
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 1000;

    //indexZaCekanje - broj frejmova u toku kojih se ceka
    private int indexZaCekanje;


    //ANIMACIJA KLIK U PRAZNO

    //ukupno vreme animacije
    private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;

    //pocetna velicina animacije
    private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;

    //pocetna alpha
    private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;

    //pocetna pozicija
    private float klikUPraznoKoordinataX;
    private float klikUPraznoKoordinataY;

    //promenljiva za vreme animacije
    private float timeOfAnimationKlikUPrazno;

    //postavljen momenat kada prolazi animacija
    private bool animacijaUTokuKlikUPrazno;

    //pozivanje mustre objekta(predmeta, slike, teritorije, tastera, dugmica)
    public GameObject mustraPozadina;
    public GameObject mustraPodlogaZaHint;
    public GameObject mustraPodlogaZaImenaPredmeta;
    public GameObject[] mustraZoomIn;
    public GameObject[] mustraBackToMainMenu;

    //mustre za predmete svi 60
    public GameObject[] mustraPredmeti;

    //zvezdice za hint
    public GameObject mustraZvezdicaZaHint;

    //komponente za ispisivanje score i time
    public GameObject mustraScore;
    public GameObject mustraTime;
    public GameObject mustraKrugZaVaranje;

    //mustre za prikazivanje brojeva
    public GameObject[] mustraPrikazPoena;

    //mustra za zvezdice
    public GameObject mustraZvezdicaPoen;

    //leptir
    public GameObject mustraZanimacijaLeptir;
    //blue leptir
    public GameObject mustraZanimacijaLeptirBlue;


    //LEAVE CURRENT LEVEL
    //pozadina u koju je smesten pop up prozor za kraj igre
    public GameObject mustraLeaveCurrentLevelPozadina;

    //komponente - odgovori u pop up prozoru za kraj trenutne igre
    public GameObject[] mustraLeaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;

    //TIMES UP
    //pozadina u koju je smesten pop up prozor
    public GameObject mustraTimesUpPozadina;

    //komponente - odgovori u pop up prozoru
    public GameObject[] mustraTimesUpTryAgain;

    //LEVEL FINISHED
    //pozadina u koju je smesten pop up prozor
    public GameObject mustraLevelFinishedPozadina;

    //komponente - odgovori u pop up prozoru
    public GameObject[] mustraLevelFinishedContinue;

    //WATCH OUT
    //pozadina u koju je smesten pop up prozor
    public GameObject mustraWatchOutPozadina;

    //komponente - odgovori u pop up prozoru
    public GameObject[] mustraWatchOutOK;

    //WATCH OUT STRELICA
    public GameObject mustraWatchOutStrelica;

    //RELAXED MODE
    //pozadina u koju je smesten pop up prozor
    public GameObject mustraRelaxedModePozadina;

    //komponente - odgovori u pop up prozoru
    public GameObject[] mustraRelaxedModeOK;

    //LEVEL COMPLETED ZVEZDICE
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;
    public GameObject mustraZvezdicaScore;
    public GameObject mustraZvezdicaTime;

    //mustraKlikUPrazno
    public GameObject mustraKlikUPrazno;

    //deklaracije slika za backgroud
    private GameObject pozadina;
    private GameObject podlogaZaHint;
    private GameObject podlogaZaImenaPredmeta;
    private GameObject zoomIn;
    private GameObject backToMainMenu;

    //deklaracije slika za ispisivanje score i time
    private GameObject score;
    private GameObject time;

    //leptir
    private GameObject zanimacijaLeptir;
    //blue leptir
    private GameObject zanimacijaLeptirBlue;

    //deklaracije slika za ispisivanje pop upa za pitanje o kraju trenutne igre
    private GameObject leaveCurrentLevelPozadina;
    private GameObject leaveCurrentLevelYes;
    private GameObject leaveCurrentLevelNo;

    //deklaracije slika za pop up TIMES UP
    private GameObject timesUpPozadina;
    private GameObject timesUpTryAgain;

    //deklaracije slika za pop up LEVEL FINISHED
    private GameObject levelFinishedPozadina;
    private GameObject levelFinishedContinue;

    //deklaracije slika za pop up WATCH OUT
    private GameObject watchOutPozadina;
    private GameObject watchOutOK;

    //strelica za WATCH OUT
    private GameObject watchOutStrelica;

    //deklaracije slika za pop up RELAXED MODE
    private GameObject relaxedModePozadina;
    private GameObject relaxedModeOK;

    //relaxed mode
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;

    //ovde se menja tekst o promeni moda iz timed u relaxed i obrnuto
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    //deklaracije slika za zvezdice u LEVEL COMPLETED
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;

    private GameObject zvezdica1VelikaGhost;//fanomska zvezdica - pojavljuje se iza zvezdice i animira se, definise s ose skaliranja i boje
    private GameObject zvezdica2VelikaGhost;//fanomska zvezdica - pojavljuje se iza zvezdice i animira se, definise s ose skaliranja i boje
    private GameObject zvezdica3VelikaGhost;//fanomska zvezdica - pojavljuje se iza zvezdice i animira se, definise s ose skaliranja i boje

    //pozivanje i proizvodnja klik u praznu animaciju
    private GameObject klikUPrazno;
}
