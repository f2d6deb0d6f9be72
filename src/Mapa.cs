/*
 * Builds and drives a 120-node level-select map from prefabs and an overlay menu with Continue and
 * Restart buttons on top of it. MapaInit first computes node positions, then instantiates every
 * object, then shows them. Every later call dereferences those instances, so MapaInit must run
 * first. The fade methods are meant to be called once per frame: each advances a shared timer by
 * Time.deltaTime, tints every object, and returns true once the 0.25 s duration has passed. Hover
 * and click handling compares the GameObject passed in against the stored instances by reference,
 * and the player's progress is read from a per-player text file by fixed character offsets.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Mapa : MonoBehaviour
{
 

    /// <summary>
    /// Zero-based player index; the save file read by UcitajIzFilePotrebnePodatke is named with
    /// this value plus one.
    /// </summary>
    public int currentPlayerIndexAktivnogIgraca;
    public int currentPlayerMaksimalniOdigraniLevel;//currentPlayerMaksimalniOdigraniLevel od izbora igraca, poslednji level ili minigame koja je odigrana zadnja
    public int currentPlayerPoslednjiOdigraniLevelIliMiniGame;// za resetovanje posle razmisljanja i biranja restart
    public int currentPlayerPoslednjiSnimljeniLevel;// za continue sam ovo morao, ovde je snimljen level koji je negde igrao korisnik u nekom stabilnom momentu
    /// <summary>
    /// Node index from 0 to 119 that positions the active-node marker and the Mary sprite; it
    /// indexes the coordinate arrays without a bounds check.
    /// </summary>
    public int currentPlayerIzabraniLevel;


    /// <summary>
    /// Set from Application.persistentDataPath on every load, before the save file path is built
    /// from it.
    /// </summary>
    public static string docpath;


	private RaycastHit2D[] hits;


    /// <summary>
    /// One node per level; the stars, sprites and coordinates are all indexed 0..119.
    /// </summary>
    public const int UKUPAN_BROJ_NIVOA = 120;
    /// <summary>
    /// Only 60 number labels exist, one on each even node, so label i sits on node 2*i.
    /// </summary>
    public const int UKUPAN_BROJ_LEVELA_U_MAPI = 60;
    /// <summary>
    /// Elapsed seconds of the current map fade; both map fades add to it, so it must be zeroed
    /// between fades.
    /// </summary>
    public float timeOfAnimation;


    /// <summary>
    /// Elapsed seconds fed to the sine in PulseAktivniNivo; it is reset together with
    /// timeOfAnimation.
    /// </summary>
    public float timeOfPulsiranja;
    /// <summary>
    /// Fade duration in seconds shared by all four fade methods.
    /// </summary>
    public const float UKUPNO_VREME_ANIMACIJE = 0.25f;
    /// <summary>
    /// Angular speed in radians per second, so one pulse cycle lasts 2π/10 ≈ 0.63 s.
    /// </summary>
    public const float UBRZANJE_PULSIRANJA = 10;
    /// <summary>
    /// Stars earned per node; MapaAktiviraj handles the values 0 to 3.
    /// </summary>
    public int[] currentPlayerBrojZvezdica = new int[UKUPAN_BROJ_NIVOA];
    /// <summary>
    /// Filled by MapaPostaviKoordinateZaElemente; the values are world positions in the same units
    /// as the button constants below.
    /// </summary>
    public int[] koordinataXNivo = new int[UKUPAN_BROJ_NIVOA];
    public int[] koordinataYNivo = new int[UKUPAN_BROJ_NIVOA];
    /// <summary>
    /// Fixed positions for the Play, Continue and Restart instances; they do not depend on the
    /// selected node.
    /// </summary>
    public const int POZICIJA_X_PLAY = -291;
    public const int POZICIJA_Y_PLAY = -64;
    public const int POZICIJA_X_CONTINUE = 0;
    public const int POZICIJA_Y_CONTINUE = -170;
    public const int POZICIJA_X_RESTART = 0;
    public const int POZICIJA_Y_RESTART = -300;
    /// <summary>
    /// Cached position of the selected node, plus the Mary position, which is the same point raised
    /// by POMERAJ_MARY_Y_OSA.
    /// </summary>
    public int koordinataXAktivniNivo;
    public int koordinataYAktivniNivo;
    public int koordinataXMapaMary;
    public int koordinataYMapaMary;
    /// <summary>
    /// The three stars fan out above a node: left (-35,43), middle (0,51) and right (35,43).
    /// </summary>
    public const int POMERAJ_ZVEZDICA_1_X_OSA = -35;
    public const int POMERAJ_ZVEZDICA_1_Y_OSA = 43;
    public const int POMERAJ_ZVEZDICA_2_X_OSA = 0;
    public const int POMERAJ_ZVEZDICA_2_Y_OSA = 51;
    public const int POMERAJ_ZVEZDICA_3_X_OSA = 35;
    public const int POMERAJ_ZVEZDICA_3_Y_OSA = 43;
    public const int POMERAJ_MARY_X_OSA = 0;
    public const int POMERAJ_MARY_Y_OSA = 80;
    /// <summary>
    /// Prefab inputs. For mustraMapaNivo, [0] and [3] are even and odd nodes beyond the reached
    /// level, [1] and [4] are reached nodes, and [2] and [5] are hovered nodes, so the array needs
    /// six entries.
    /// </summary>
    public GameObject mustraMapaPozadina;
    public GameObject[] mustraMapaNivo;
    /// <summary>
    /// [0] is used for an even selected node and [1] for an odd one.
    /// </summary>
    public GameObject[] mustraMapaAktivniNivo;
    public GameObject mustraMapaZvezdica1;
    public GameObject mustraMapaZvezdica2;
    public GameObject mustraMapaZvezdica3;
    /// <summary>
    /// For Play, Continue and Restart, [0] is the normal sprite and [1] the hover sprite.
    /// </summary>
    public GameObject[] mustraMapaPlay;
    public GameObject mustraMapaPozadinaProgresIgraca;
    public GameObject[] mustraMapaContinue;
    public GameObject[] mustraMapaRestart;
    public GameObject mustraMapaMary;
    /// <summary>
    /// Needs at least 60 entries, one distinct prefab per label.
    /// </summary>
    public GameObject[] mustraBrojLevelaUMapi;
    /// <summary>
    /// Live instances created by MapaUcitaj; the show, hide, tint and hit-test methods all act on
    /// these.
    /// </summary>
    GameObject mapaPozadina;
    GameObject[] mapaNivo = new GameObject[UKUPAN_BROJ_NIVOA];
    GameObject mapaAktivniNivo;
    GameObject mapaPlay;
    GameObject mapaPozadinaProgresIgraca;
    GameObject mapaContinue;
    GameObject mapaRestart;
    GameObject mapaMary;

    GameObject[] zvezdica1 = new GameObject[UKUPAN_BROJ_NIVOA];
    GameObject[] zvezdica2 = new GameObject[UKUPAN_BROJ_NIVOA];
    GameObject[] zvezdica3 = new GameObject[UKUPAN_BROJ_NIVOA];

    //za izgled teksta
    public const float MAX_OSVETLJENJE = 1.0f;
    /// <summary>
    /// Brightness and alpha the map settles at behind the progress overlay.
    /// </summary>
    public const float MIN_OSVETLJENJE = 0.5f;
    public const float MAX_OSVETLJENJE_PODMENI = 1.0f;
    /// <summary>
    /// Alpha range of the overlay panel, buttons and text during their fades.
    /// </summary>
    public const float MIN_OSVETLJENJE_PODMENI = 0.0f;
    GameObject[] brojLevelaUMapi = new GameObject[UKUPAN_BROJ_NIVOA];
    /// <summary>
    /// Row 0 is the title, and rows 1 to 9 use the body font size and colour.
    /// </summary>
    public Text[] textUMeniju = new Text[10];
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
    /// <summary>
    /// Layout of the title and the next four rows; the remaining rows are placed at the origin.
    /// </summary>
    private const float MAPA_MENI_NASLOV_KOORDINATA_X = 0.0f;
    private const float MAPA_MENI_NASLOV_KOORDINATA_Y = 310.0f;
    private const float MAPA_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
    private const float MAPA_MENI_PRVI_RED_KOORDINATA_Y = 200.0f;
    private const float MAPA_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
    private const float MAPA_MENI_DRUGI_RED_KOORDINATA_Y = 140.0f;
    private const float MAPA_MENI_TRECI_RED_KOORDINATA_X = 0.0f;
    private const float MAPA_MENI_TRECI_RED_KOORDINATA_Y = 40.0f;
    private const float MAPA_MENI_CETVRTI_RED_KOORDINATA_X = 0.0f;
    private const float MAPA_MENI_CETVRTI_RED_KOORDINATA_Y = -20.0f;

    /// <summary>
    /// Shown and hidden together with the progress overlay.
    /// </summary>
    public GameObject slikaZaMenijeULevelu;

    /// <summary>
    /// The order matters, because MapaUcitaj reads the coordinates and MapaAktiviraj uses the
    /// instances MapaUcitaj creates.
    /// </summary>
    public void MapaInit()
    {
        MapaPostaviKoordinateZaElemente();
        MapaUcitaj();
        MapaAktiviraj();
    }


    /// <summary>
    /// Fills the coordinate arrays, then zeroes the progress fields. If this runs after
    /// UcitajIzFilePotrebnePodatke, the loaded level and star counts are discarded.
    /// </summary>
    public void MapaPostaviKoordinateZaElemente()
    {
        // Outer top row, going right in steps of 136: node 0 is at x=-816 and node 13 at
        // -816+13*136=952, with y=490.
        for (int i = 0; i < 14; i++)
        {
            koordinataXNivo[i] = -816 + i * 136;
            koordinataYNivo[i] = 490;
        }
        // Right edge, going down in steps of 127: node 14 is at y=363 and node 20 at
        // 363-6*127=-399.
        for (int i = 14; i < 21; i++)
        {
            koordinataXNivo[i] = 952;
            koordinataYNivo[i] = 363 - (i - 14) * 127;
        }
        // Bottom row, going left: node 21 is at x=952 and node 35 at 952-14*136=-952, with y=-526.
        for (int i = 21; i < 36; i++)
        {
            koordinataXNivo[i] = 952 - (i - 21) * 136;
            koordinataYNivo[i] = -526;
        }
        // Left edge, going up from y=-399 to 363 at node 42; the next ring then starts one step
        // inward at node 43 (-816,363).
        for (int i = 36; i < 43; i++)
        {
            koordinataXNivo[i] = -952;
            koordinataYNivo[i] = -399 + (i - 36) * 127;
        }
        // Each further run repeats the right, down, left, up pattern one step further in and one
        // node shorter, so the path spirals inward clockwise.
        for (int i = 43; i < 56; i++)
        {
            koordinataXNivo[i] = -816 + (i - 43) * 136;
            koordinataYNivo[i] = 363;
        }
        for (int i = 56; i < 61; i++)
        {
            koordinataXNivo[i] = 816;
            koordinataYNivo[i] = 236 - (i - 56) * 127;
        }
        for (int i = 61; i < 74; i++)
        {
            koordinataXNivo[i] = 816 - (i - 61) * 136;
            koordinataYNivo[i] = -399;
        }
        for (int i = 74; i < 78; i++)
        {
            koordinataXNivo[i] = -816;
            koordinataYNivo[i] = -272 + (i - 74) * 127;
        }
        for (int i = 78; i < 90; i++)
        {
            koordinataXNivo[i] = -816 + (i - 78) * 136;
            koordinataYNivo[i] = 236;
        }
        for (int i = 90; i < 93; i++)
        {
            koordinataXNivo[i] = 680;
            koordinataYNivo[i] = 109 - (i - 90) * 127;
        }
        for (int i = 93; i < 104; i++)
        {
            koordinataXNivo[i] = 680 - (i - 93) * 136;
            koordinataYNivo[i] = -272;
        }
        for (int i = 104; i < 106; i++)
        {
            koordinataXNivo[i] = -680;
            koordinataYNivo[i] = -145 + (i - 104) * 127;
        }
        for (int i = 106; i < 116; i++)
        {
            koordinataXNivo[i] = -680 + (i - 106) * 136;
            koordinataYNivo[i] = 109;
        }

        // The last four nodes do not fit the run pattern and are placed by hand, ending the spiral
        // at (272,-145).
        koordinataXNivo[116] = 544;
        koordinataYNivo[116] = -18;
        koordinataXNivo[117] = 544;
        koordinataYNivo[117] = -145;
        koordinataXNivo[118] = 408;
        koordinataYNivo[118] = -145;
        koordinataXNivo[119] = 272;
        koordinataYNivo[119] = -145;



        // Starting with the selected node 0, the marker and Mary are placed at node 0 until real
        // progress is loaded.
        currentPlayerMaksimalniOdigraniLevel = 0;
        currentPlayerIzabraniLevel = 0;
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            currentPlayerBrojZvezdica[i] = 0;
        }







        // Mary is raised by 80 above the node so that she stands on top of it.
        koordinataXAktivniNivo = koordinataXNivo[currentPlayerIzabraniLevel];
        koordinataYAktivniNivo = koordinataYNivo[currentPlayerIzabraniLevel];
        koordinataXMapaMary = koordinataXNivo[currentPlayerIzabraniLevel];
        koordinataYMapaMary = koordinataYNivo[currentPlayerIzabraniLevel] + POMERAJ_MARY_Y_OSA;
    }

    /// <summary>
    /// Instantiates every map and overlay object once; calling it again creates a second set and
    /// leaves the first set unreferenced.
    /// </summary>
    public void MapaUcitaj()
    {
        mapaPozadina = Instantiate(mustraMapaPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
          

                // Nodes alternate between the even and odd families, starting with the sprite for
                // a node beyond the reached level; MapaAktiviraj swaps sprites later.
                if (i % 2 == 0)
                    mapaNivo[i] = Instantiate(mustraMapaNivo[0], new Vector3(koordinataXNivo[i], koordinataYNivo[i], 0), Quaternion.identity);
                else
                    mapaNivo[i] = Instantiate(mustraMapaNivo[3], new Vector3(koordinataXNivo[i], koordinataYNivo[i], 0), Quaternion.identity);
                // The star positions add the offsets to the node position, so a node at (-816,490)
                // gets its left star at (-851,533).
                zvezdica1[i] = Instantiate(mustraMapaZvezdica1, new Vector3(koordinataXNivo[i] + POMERAJ_ZVEZDICA_1_X_OSA, koordinataYNivo[i] + POMERAJ_ZVEZDICA_1_Y_OSA, 0), Quaternion.identity);
                zvezdica2[i] = Instantiate(mustraMapaZvezdica2, new Vector3(koordinataXNivo[i], koordinataYNivo[i] + POMERAJ_ZVEZDICA_2_Y_OSA, 0), Quaternion.identity);
                zvezdica3[i] = Instantiate(mustraMapaZvezdica3, new Vector3(koordinataXNivo[i] + POMERAJ_ZVEZDICA_3_X_OSA, koordinataYNivo[i] + POMERAJ_ZVEZDICA_3_Y_OSA, 0), Quaternion.identity);
            
        }
        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            // Label i goes on node 2*i; for example, label 3 is placed on node 6.
            brojLevelaUMapi[i] = Instantiate(mustraBrojLevelaUMapi[i], new Vector3(koordinataXNivo[2 * i], koordinataYNivo[2 * i], 0), Quaternion.identity);
        }

        // Both start on the node itself; MapaAktiviraj then moves Mary up by POMERAJ_MARY_Y_OSA.
        mapaAktivniNivo = Instantiate(mustraMapaAktivniNivo[0], new Vector3(koordinataXAktivniNivo, koordinataYAktivniNivo, 0), Quaternion.identity);
        mapaMary = Instantiate(mustraMapaMary, new Vector3(koordinataXAktivniNivo, koordinataYAktivniNivo, 0), Quaternion.identity);
        // The overlay objects are created here as well; only the Activate and Deactivate methods
        // toggle them.
        mapaPlay = Instantiate(mustraMapaPlay[0], new Vector3(POZICIJA_X_PLAY, POZICIJA_Y_PLAY, 0), Quaternion.identity);
        mapaPozadinaProgresIgraca = Instantiate(mustraMapaPozadinaProgresIgraca, new Vector3(0, 0, 0), Quaternion.identity);
        mapaContinue = Instantiate(mustraMapaContinue[0], new Vector3(POZICIJA_X_CONTINUE, POZICIJA_Y_CONTINUE, 0), Quaternion.identity);
        mapaRestart = Instantiate(mustraMapaRestart[0], new Vector3(POZICIJA_X_RESTART, POZICIJA_Y_RESTART, 0), Quaternion.identity);
    }



    /// <summary>
    /// Refreshes the map from the current progress fields: node sprites, star visibility, the
    /// marker sprite and the Mary position. The overlay is not shown here.
    /// </summary>
    public void MapaAktiviraj()
    {


        int level;

        level = currentPlayerMaksimalniOdigraniLevel;
        mapaPozadina.SetActive(true);
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // A node counts as reached when its index is at most the maximum level; with a maximum
            // of 4, nodes 0 to 4 get sprite [1] or [4].
            if (i <= level)//pise koliko je maksimalni level igraca
            {
                if (i % 2 == 0)//parni nivo
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[1].GetComponent<SpriteRenderer>().sprite;
                else                     //neparni nivo
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[4].GetComponent<SpriteRenderer>().sprite;
            }
            else
            {
                if (i % 2 == 0)//parni nivo
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[0].GetComponent<SpriteRenderer>().sprite;
                else                     //neparni nivo
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[3].GetComponent<SpriteRenderer>().sprite;

            }
            mapaNivo[i].SetActive(true);
        }
        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].SetActive(true);
        }

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            //kod mene nema provere koliko su prosli leveli od igraca
            //samo se pokazuje prema dodeljenim ucitanim zvezdicama levelima

            if (i < UKUPAN_BROJ_NIVOA)//iako je dovoljna if za sve zvezdice
            {
                // Shows as many stars as the count, in left-to-right order; a count outside 0 to 3
                // leaves the node's stars as they were.
                switch (currentPlayerBrojZvezdica[i])
                {
                    case 0:
                            zvezdica1[i].SetActive(false);
                            zvezdica2[i].SetActive(false);
                            zvezdica3[i].SetActive(false);
                        break;
                    case 1:
                            zvezdica1[i].SetActive(true);
                            zvezdica2[i].SetActive(false);
                            zvezdica3[i].SetActive(false);
                        break;
                    case 2:
                            zvezdica1[i].SetActive(true);
                            zvezdica2[i].SetActive(true);
                            zvezdica3[i].SetActive(false);
                        break;
                    case 3:
                            zvezdica1[i].SetActive(true);
                            zvezdica2[i].SetActive(true);
                            zvezdica3[i].SetActive(true);
                        break;
                }
            }
            else
            {
                zvezdica1[i].SetActive(false);
                zvezdica2[i].SetActive(false);
                zvezdica3[i].SetActive(false);
                
            }






        }

        // Recomputed here because UcitajIzFilePotrebnePodatke or PostaviNoviIzabraniLevel may have
        // changed the selected node since MapaPostaviKoordinateZaElemente ran.
        koordinataXAktivniNivo = koordinataXNivo[currentPlayerIzabraniLevel];
        koordinataYAktivniNivo = koordinataYNivo[currentPlayerIzabraniLevel];
        koordinataXMapaMary = koordinataXNivo[currentPlayerIzabraniLevel];
        koordinataYMapaMary = koordinataYNivo[currentPlayerIzabraniLevel] + POMERAJ_MARY_Y_OSA;



        // The marker family matches the node family: even nodes use [0] and odd nodes use [1].
        if (currentPlayerIzabraniLevel % 2 == 0)
            mapaAktivniNivo.GetComponent<SpriteRenderer>().sprite = mustraMapaAktivniNivo[0].GetComponent<SpriteRenderer>().sprite;
        else
            mapaAktivniNivo.GetComponent<SpriteRenderer>().sprite = mustraMapaAktivniNivo[1].GetComponent<SpriteRenderer>().sprite;
        mapaAktivniNivo.transform.localPosition = new Vector3(koordinataXAktivniNivo, koordinataYAktivniNivo, 0);
        mapaMary.transform.localPosition = new Vector3(koordinataXMapaMary, koordinataYMapaMary, 0);
        mapaAktivniNivo.SetActive(true);
        mapaMary.SetActive(true);
        mapaPlay.SetActive(true);

    }

    /// <summary>
    /// Shows the overlay and fills its ten text rows. stringoviZaMapa must have at least 10
    /// entries, and all 10 textUMeniju slots must be assigned.
    /// </summary>
    public void MapaAktivirajProgresIgraca(string[] stringoviZaMapa, int fontSizeNaslov, int fontSizeText)
    {

        mapaPozadinaProgresIgraca.SetActive(true);
        mapaContinue.SetActive(true);
        mapaRestart.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);


        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            // Row 0 gets the title font size, and the other rows get the text font size.
            textUMeniju[i].text = stringoviZaMapa[i];


            if (i == 0)
                textUMeniju[i].fontSize = fontSizeNaslov;
            else
                textUMeniju[i].fontSize = fontSizeText;

        }

        // The rows use z=1, unlike the map sprites at z=0.
        textUMeniju[0].transform.localPosition = new Vector3(MAPA_MENI_NASLOV_KOORDINATA_X,
                                                                        MAPA_MENI_NASLOV_KOORDINATA_Y,
                                                                        1);
        textUMeniju[1].transform.localPosition = new Vector3(MAPA_MENI_PRVI_RED_KOORDINATA_X,
                                                                        MAPA_MENI_PRVI_RED_KOORDINATA_Y,
                                                                        1);
        textUMeniju[2].transform.localPosition = new Vector3(MAPA_MENI_DRUGI_RED_KOORDINATA_X,
                                                                        MAPA_MENI_DRUGI_RED_KOORDINATA_Y,
                                                                        1);
        textUMeniju[3].transform.localPosition = new Vector3(MAPA_MENI_TRECI_RED_KOORDINATA_X,
                                                                        MAPA_MENI_TRECI_RED_KOORDINATA_Y,
                                                                        1);
        textUMeniju[4].transform.localPosition = new Vector3(MAPA_MENI_CETVRTI_RED_KOORDINATA_X,
                                                                        MAPA_MENI_CETVRTI_RED_KOORDINATA_Y,
                                                                        1);
        // Rows 5 to 9 are all stacked at the origin.
        textUMeniju[5].transform.localPosition = new Vector3(0,0,1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
    }
	
    



    /// <summary>
    /// Hides the map and the overlay together; the instances are kept, so MapaAktiviraj and
    /// MapaAktivirajProgresIgraca can show them again.
    /// </summary>
    public void MapaDeaktiviraj()
    {


        mapaPozadina.SetActive(false);
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            mapaNivo[i].SetActive(false);
            zvezdica1[i].SetActive(false);
            zvezdica2[i].SetActive(false);
            zvezdica3[i].SetActive(false);
        }
        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].SetActive(false);
        }
        mapaAktivniNivo.SetActive(false);
        mapaMary.SetActive(false);
        mapaPlay.SetActive(false);

        mapaPozadinaProgresIgraca.SetActive(false);
        mapaContinue.SetActive(false);
        mapaRestart.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Makes every map object transparent black, so the next MapaFadeInSveElemente starts from
    /// invisible rather than flashing at full colour.
    /// </summary>
    public void MapaZatamni()
    {

        // Renderer.material gives each object its own material instance, so tinting one object
        // does not affect the others that share the prefab material.
        mapaPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            mapaNivo[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            zvezdica1[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            zvezdica2[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            zvezdica3[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }
        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }
        mapaAktivniNivo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        mapaMary.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        mapaPlay.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
    }
    /// <summary>
    /// Clears the overlay sprites and all ten text rows to transparent; the map is not touched.
    /// </summary>
    public void MapaZatamniProgresIgraca()
    {

        mapaPozadinaProgresIgraca.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        mapaContinue.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        mapaRestart.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);


        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);

        }



    }



    /// <summary>
    /// Must be called before each MapaFadeInSveElemente or MapaFadeOutSveElemente sequence, or the
    /// fade resumes from the old elapsed time and finishes at once.
    /// </summary>
    public void MapaSetTimeOfAnimationToZero()
    {
        timeOfAnimation = 0.0f;
        timeOfPulsiranja = 0.0f;
    }
    /// <summary>
    /// Must be called before each overlay fade, because the overlay fade-in and fade-out share this
    /// timer.
    /// </summary>
    public void MapaSetTimeOfAnimationProgresIgracaToZero()
    {
        timeOfAnimationProgresaIgraca = 0.0f;
    }

    /// <summary>
    /// Raises brightness and alpha together from 0 to 1 over 0.25 s on every map object; call it
    /// once per frame until it returns true.
    /// </summary>
    public bool MapaFadeInSveElemente()
    {
        bool jesuZavrseniFadeIn = false;
        timeOfAnimation = timeOfAnimation + Time.deltaTime;//formula a + nula koja se menja -> nula postaje a




        // The fraction of the duration elapsed; for example, t=0.1 gives r=0.4. Past 0.25 s the
        // ratio exceeds 1 and is clamped.
        float r = timeOfAnimation / UKUPNO_VREME_ANIMACIJE;
        if (r > MAX_OSVETLJENJE)
        {
            r = MAX_OSVETLJENJE;
        }
        float a = r;

        // The frame that crosses 0.25 s already has r clamped to 1, so the last tint applied is
        // full colour.
        if (timeOfAnimation > UKUPNO_VREME_ANIMACIJE)
        { jesuZavrseniFadeIn = true; }


        mapaPozadina.GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {


            mapaNivo[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);



            zvezdica1[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
            zvezdica2[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
            zvezdica3[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        }
        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        }
        mapaAktivniNivo.GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        mapaMary.GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        mapaPlay.GetComponent<Renderer>().material.color = new Color(r, r, r, a);




        return jesuZavrseniFadeIn;

    }
    /// <summary>
    /// The mirror of the fade-in: it lowers the map from 1 to 0 over 0.25 s using the same timer.
    /// </summary>
    public bool MapaFadeOutSveElemente()
    {
        bool jesuZavrseniFadeOut = false;
        timeOfAnimation = timeOfAnimation + Time.deltaTime;//-formula a - nula koja se menja -> nula postaje a

        // For example, t=0.1 gives r=1-0.4=0.6; past 0.25 s the value goes negative and is clamped
        // to 0.
        float r = 1.0f * (1 - timeOfAnimation / UKUPNO_VREME_ANIMACIJE);
        if (r < 0.0f)
        {
            r = 0.0f;
        }
        float a = r;



        if (timeOfAnimation > UKUPNO_VREME_ANIMACIJE)
        { jesuZavrseniFadeOut = true; }


        mapaPozadina.GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {

            mapaNivo[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);

            zvezdica1[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
            zvezdica2[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
            zvezdica3[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        }
        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        }
        mapaAktivniNivo.GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        mapaMary.GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        mapaPlay.GetComponent<Renderer>().material.color = new Color(r, r, r, a);


        return jesuZavrseniFadeOut;
    }

    /// <summary>
    /// Scales the selected-node marker in a sine wave on each call; the rate depends only on the
    /// accumulated delta time.
    /// </summary>
    public void PulseAktivniNivo()
    {
        timeOfPulsiranja = timeOfPulsiranja + Time.deltaTime;
        float r = Mathf.Sin(UBRZANJE_PULSIRANJA * timeOfPulsiranja);

        // Since sin is between -1 and 1, the scale swings between 1.0 and 1.2 around 1.1.
        mapaAktivniNivo.transform.localScale = new Vector3(1.1f + 0.1f * r, 1.1f + 0.1f * r,1);
    }



    /// <summary>
    /// Elapsed seconds of the overlay fade, kept separate from timeOfAnimation.
    /// </summary>
    public float timeOfAnimationProgresaIgraca;// za fadein i fadeout menija sa progresom
    /// <summary>
    /// Dims the map to half brightness while the overlay panel, buttons and text rise from
    /// transparent to full over 0.25 s; call it once per frame until it returns true.
    /// </summary>
    public bool MapaFadeInProgresIgraca(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool jesuZavrseniFadeIn = false;
        timeOfAnimationProgresaIgraca = timeOfAnimationProgresaIgraca + Time.deltaTime;//formula a + nula koja se menja -> nula postaje a


        // Goes from 1 down to MIN_OSVETLJENJE; for example, t=0.125 gives 1-0.5*0.5=0.75, and
        // after 0.25 s it stays at 0.5.
        float r = 1.0f - (1.0f - MIN_OSVETLJENJE) * (timeOfAnimationProgresaIgraca / UKUPNO_VREME_ANIMACIJE);
        if (r < MIN_OSVETLJENJE)
        {
            r = MIN_OSVETLJENJE;
        }
        float a = 1.0f - (1.0f - MIN_OSVETLJENJE) * (timeOfAnimationProgresaIgraca / UKUPNO_VREME_ANIMACIJE);
        if (a < MIN_OSVETLJENJE)
        {
            a = MIN_OSVETLJENJE;
        }

        // The Play alpha goes from 1 to 0, so Play vanishes behind the overlay while the rest of
        // the map stays visible at half brightness.
        float r2 = 1.0f - 1.0f * (timeOfAnimationProgresaIgraca / UKUPNO_VREME_ANIMACIJE);
        if (r2 < MIN_OSVETLJENJE_PODMENI)
        {
            r2 = MIN_OSVETLJENJE_PODMENI;
        }
        // The overlay level goes from 0 to 1; for example, t=0.1 gives 0.4. Both clamps keep it
        // within [0,1].
        float a2 = MAX_OSVETLJENJE_PODMENI * (timeOfAnimationProgresaIgraca / UKUPNO_VREME_ANIMACIJE);
        if (a2 > MAX_OSVETLJENJE_PODMENI)
        {
            a2 = MAX_OSVETLJENJE_PODMENI;
        }
        if (a2 < MIN_OSVETLJENJE_PODMENI)
        {
            a2 = MIN_OSVETLJENJE_PODMENI;
        }


        if (timeOfAnimationProgresaIgraca > UKUPNO_VREME_ANIMACIJE)
        { jesuZavrseniFadeIn = true; }
        mapaPozadina.GetComponent<Renderer>().material.color = new Color(r, r, r, a);

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {

            mapaNivo[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);


            zvezdica1[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
            zvezdica2[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
            zvezdica3[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        }
        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        }
        mapaAktivniNivo.GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        mapaMary.GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        // Play keeps the dimmed map brightness but uses its own alpha r2.
        mapaPlay.GetComponent<Renderer>().material.color = new Color(r, r, r, r2);



        mapaPozadinaProgresIgraca.GetComponent<Renderer>().material.color = new Color(a2, a2, a2, a2);
        mapaContinue.GetComponent<Renderer>().material.color = new Color(a2, a2, a2, a2);
        mapaRestart.GetComponent<Renderer>().material.color = new Color(a2, a2, a2, a2);

        // The target colours are scaled by a2, so the text fades in from transparent black toward
        // the colour passed in.
        float r3 = zavrsniColorNaslov.r * a2;
        float g3 = zavrsniColorNaslov.g * a2;
        float b3 = zavrsniColorNaslov.b * a2;
        float a3 = zavrsniColorNaslov.a * a2;


        textUMeniju[0].color = new Color(r3, g3, b3, a3);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r3 = zavrsniKolorText.r * a2;
            g3 = zavrsniKolorText.g * a2;
            b3 = zavrsniKolorText.b * a2;
            a3 = zavrsniKolorText.a * a2;
            textUMeniju[i].color = new Color(r3, g3, b3, a3);
        }






        return jesuZavrseniFadeIn;
    }

    /// <summary>
    /// Fades the overlay from full to transparent, and takes the map from half brightness down to 0
    /// rather than back to full. It shares timeOfAnimationProgresaIgraca with the overlay fade-in.
    /// </summary>
    public bool MapaFadeOutProgresIgraca(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool jesuZavrseniFadeOut = false;
        timeOfAnimationProgresaIgraca = timeOfAnimationProgresaIgraca + Time.deltaTime;//formula a + nula koja se menja -> nula postaje a


        // Goes from 0.5 to 0; for example, t=0.125 gives 0.5-0.25=0.25.
        float r = MIN_OSVETLJENJE - MIN_OSVETLJENJE * (timeOfAnimationProgresaIgraca / UKUPNO_VREME_ANIMACIJE);
        if (r < 0.0f)
        {
            r = 0.0f;
        }
        float a = MIN_OSVETLJENJE - MIN_OSVETLJENJE * (timeOfAnimationProgresaIgraca / UKUPNO_VREME_ANIMACIJE);
        if (a < 0.0f)
        {
            a = 0.0f;
        }

        // Play stays fully transparent during this fade, continuing from where the fade-in left
        // it.
        float r2 = MIN_OSVETLJENJE_PODMENI;
        // The overlay level goes from 1 to 0; for example, t=0.1 gives 0.6.
        float a2 = MAX_OSVETLJENJE_PODMENI * (1 - timeOfAnimationProgresaIgraca / UKUPNO_VREME_ANIMACIJE);
        if (a2 > MAX_OSVETLJENJE_PODMENI)
        {
            a2 = MAX_OSVETLJENJE_PODMENI;
        }
        if (a2 < MIN_OSVETLJENJE_PODMENI)
        {
            a2 = MIN_OSVETLJENJE_PODMENI;
        }


        if (timeOfAnimationProgresaIgraca > UKUPNO_VREME_ANIMACIJE)
        { jesuZavrseniFadeOut = true; }
        mapaPozadina.GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {

            mapaNivo[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);

            zvezdica1[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
            zvezdica2[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
            zvezdica3[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        }
        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        }
        mapaAktivniNivo.GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        mapaMary.GetComponent<Renderer>().material.color = new Color(r, r, r, a);
        mapaPlay.GetComponent<Renderer>().material.color = new Color(r, r, r, r2);





        mapaPozadinaProgresIgraca.GetComponent<Renderer>().material.color = new Color(a2, a2, a2, a2);
        mapaContinue.GetComponent<Renderer>().material.color = new Color(a2, a2, a2, a2);
        mapaRestart.GetComponent<Renderer>().material.color = new Color(a2, a2, a2, a2);

        float r3 = zavrsniColorNaslov.r * a2;
        float g3 = zavrsniColorNaslov.g * a2;
        float b3 = zavrsniColorNaslov.b * a2;
        float a3 = zavrsniColorNaslov.a * a2;


        textUMeniju[0].color = new Color(r3, g3, b3, a3);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r3 = zavrsniKolorText.r * a2;
            g3 = zavrsniKolorText.g * a2;
            b3 = zavrsniKolorText.b * a2;
            a3 = zavrsniKolorText.a * a2;
            textUMeniju[i].color = new Color(r3, g3, b3, a3);
        }

        return jesuZavrseniFadeOut;
    }



    /// <summary>
    /// Returns true if the object under the cursor is Play or a reached node, and switches that
    /// object to its hover sprite. The hover sprites set here are only undone by MouseNotOver.
    /// </summary>
    public bool MouseOver(GameObject objekatPodKursorom)
    {
        bool se_izvrsila_mis_nad_levelom = false;
        int level = currentPlayerMaksimalniOdigraniLevel;
        if (currentPlayerMaksimalniOdigraniLevel == UKUPAN_BROJ_NIVOA)
            level = level - 1;

        if (mapaPlay == objekatPodKursorom)
        {
            mapaPlay.GetComponent<SpriteRenderer>().sprite = mustraMapaPlay[1].GetComponent<SpriteRenderer>().sprite;
            se_izvrsila_mis_nad_levelom = true;
        }
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // Nodes beyond the reached level never get the hover sprite and never set the flag.
            if (i <= level)
            {
                if (i % 2 == 0 && mapaNivo[i] == objekatPodKursorom)
                {
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[2].GetComponent<SpriteRenderer>().sprite;

                    se_izvrsila_mis_nad_levelom = true;
                }
                if (i % 2 != 0 && mapaNivo[i] == objekatPodKursorom)
                {
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[5].GetComponent<SpriteRenderer>().sprite;
                    se_izvrsila_mis_nad_levelom = true;
                }
            }

        }
        return se_izvrsila_mis_nad_levelom;
    }
    /// <summary>
    /// Restores the normal sprite on Play and on every reached node, including any that MouseOver
    /// changed.
    /// </summary>
    public void MouseNotOver()
    {
        int level = currentPlayerMaksimalniOdigraniLevel;

        mapaPlay.GetComponent<SpriteRenderer>().sprite = mustraMapaPlay[0].GetComponent<SpriteRenderer>().sprite;
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {

            if (i <= level)
            {
                if (i % 2 == 0)//parni nivo
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[1].GetComponent<SpriteRenderer>().sprite;
                else                     //neparni nivo
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[4].GetComponent<SpriteRenderer>().sprite;
            }
        }
    }
    /// <summary>
    /// Returns 201 for Play, the node index (0 to 119) for a reached node, or -10 for anything
    /// else; node indices cannot collide with 201.
    /// </summary>
    public int PritisnutoDugme(GameObject kliknutiObjekat)
    {
        int kodDugmeta = -10; //-10 izbegavanje
        int level = currentPlayerMaksimalniOdigraniLevel;

        if (mapaPlay == kliknutiObjekat)
        {
            kodDugmeta = 201;
        }

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // Only nodes up to the maximum reached level are clickable; a click on a later node
            // returns -10.
            if (i <= level && mapaNivo[i] == kliknutiObjekat)
            {
                kodDugmeta = i;
            }
        }


        return kodDugmeta;
    }
    /// <summary>
    /// Moves the marker and Mary to the given node and records it as selected; level must be from 0
    /// to 119, or the coordinate lookup throws IndexOutOfRangeException.
    /// </summary>
    public void PostaviNoviIzabraniLevel(int level)
    {
        int i = level;
        koordinataXAktivniNivo = koordinataXNivo[i];
        koordinataYAktivniNivo = koordinataYNivo[i];
        koordinataXMapaMary = koordinataXNivo[i];
        koordinataYMapaMary = koordinataYNivo[i] + POMERAJ_MARY_Y_OSA;

        currentPlayerIzabraniLevel = i;


        if (currentPlayerIzabraniLevel % 2 == 0)//isti deljenjem  patterna
            mapaAktivniNivo.GetComponent<SpriteRenderer>().sprite = mustraMapaAktivniNivo[0].GetComponent<SpriteRenderer>().sprite;
        else
            mapaAktivniNivo.GetComponent<SpriteRenderer>().sprite = mustraMapaAktivniNivo[1].GetComponent<SpriteRenderer>().sprite;
        mapaAktivniNivo.transform.localPosition = new Vector3(koordinataXAktivniNivo, koordinataYAktivniNivo, 0);
        mapaMary.transform.localPosition = new Vector3(koordinataXMapaMary, koordinataYMapaMary, 0);
    }


    /// <summary>
    /// Hovering one overlay button resets the other to normal, so at most one button shows its
    /// hover sprite.
    /// </summary>
    public bool MouseOverProgresIgraca(GameObject objekatPodKursorom)
    {
        bool se_izvrsila_mis_nad_dugmetom = false;
        if (mapaContinue == objekatPodKursorom)
        {
            mapaContinue.GetComponent<SpriteRenderer>().sprite = mustraMapaContinue[1].GetComponent<SpriteRenderer>().sprite;
            mapaRestart.GetComponent<SpriteRenderer>().sprite = mustraMapaRestart[0].GetComponent<SpriteRenderer>().sprite;
            se_izvrsila_mis_nad_dugmetom = true;
        }
        if (mapaRestart == objekatPodKursorom)
        {
            mapaRestart.GetComponent<SpriteRenderer>().sprite = mustraMapaRestart[1].GetComponent<SpriteRenderer>().sprite;
            mapaContinue.GetComponent<SpriteRenderer>().sprite = mustraMapaContinue[0].GetComponent<SpriteRenderer>().sprite;
            se_izvrsila_mis_nad_dugmetom = true;
        }
        return se_izvrsila_mis_nad_dugmetom;
    }


    public void MouseNotOverProgresIgraca()
    {
        mapaContinue.GetComponent<SpriteRenderer>().sprite = mustraMapaContinue[0].GetComponent<SpriteRenderer>().sprite;
        mapaRestart.GetComponent<SpriteRenderer>().sprite = mustraMapaRestart[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for Continue, 2 for Restart, or -10 when neither button was clicked.
    /// </summary>
    public int PritisnutoDugmeProgresIgraca(GameObject kliknutiObjekat)
    {
        int kodDugmeta = -10; //-10 izbegavanje

        if (mapaContinue == kliknutiObjekat)
        {

            kodDugmeta = 1;
        }
        if (mapaRestart == kliknutiObjekat)
        {

            kodDugmeta = 2;
        }
        return kodDugmeta;
    }






    /// <summary>
    /// Reads Player&lt;ind+1&gt;.text from the persistent data folder into the progress fields and
    /// picks the selected node. The file needs at least 420 characters, or the character indexing
    /// throws IndexOutOfRangeException.
    /// </summary>
    public void UcitajIzFilePotrebnePodatke(int ind)//dodavanje index igraca u funkcuju
    {
        currentPlayerIndexAktivnogIgraca = ind;

        docpath = Application.persistentDataPath;
        // For example, ind=0 reads "<persistentDataPath>/Player1.text"; a missing file makes
        // File.ReadAllText throw.
        string content = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(currentPlayerIndexAktivnogIgraca + 1) + ".text");
        string prvoCitanjeFilea;
        string drugoCitanjeFilea;
        string trecoCitanjeFilea;
        // Three digit characters form one number; "045" at offsets 20 to 22 gives 0*100+4*10+5=45.
        // A non-digit character makes Convert.ToInt32 throw FormatException.
        prvoCitanjeFilea = string.Empty + content[20];
        drugoCitanjeFilea = string.Empty + content[21];
        trecoCitanjeFilea = string.Empty + content[22];
        currentPlayerMaksimalniOdigraniLevel = 100 * (Convert.ToInt32(prvoCitanjeFilea)) + 10 * (Convert.ToInt32(drugoCitanjeFilea)) + Convert.ToInt32(trecoCitanjeFilea);

        prvoCitanjeFilea = string.Empty + content[23];
        drugoCitanjeFilea = string.Empty + content[24];
        trecoCitanjeFilea = string.Empty + content[25];
        currentPlayerPoslednjiSnimljeniLevel = 100 * (Convert.ToInt32(prvoCitanjeFilea)) + 10 * (Convert.ToInt32(drugoCitanjeFilea)) + Convert.ToInt32(trecoCitanjeFilea);

        prvoCitanjeFilea = string.Empty + content[41];
        drugoCitanjeFilea = string.Empty + content[42];
        trecoCitanjeFilea = string.Empty + content[43];
        currentPlayerPoslednjiOdigraniLevelIliMiniGame = 100 * (Convert.ToInt32(prvoCitanjeFilea)) + 10 * (Convert.ToInt32(drugoCitanjeFilea)) + Convert.ToInt32(trecoCitanjeFilea);
        // Offsets 300 to 419 hold one star digit per node, in node order.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            prvoCitanjeFilea = string.Empty + content[i + 300];
            currentPlayerBrojZvezdica[i] = Convert.ToInt32(prvoCitanjeFilea);
        }

        // With no saved level, the highest reached node is selected. Otherwise the last played
        // value, which is one-based, is converted to a node index; for example, 7 selects node 6,
        // and 0 is clamped to node 0.
        if (currentPlayerPoslednjiSnimljeniLevel == 0)
            currentPlayerIzabraniLevel = currentPlayerMaksimalniOdigraniLevel;
        else
        {
            currentPlayerIzabraniLevel = currentPlayerPoslednjiOdigraniLevelIliMiniGame - 1;
            if (currentPlayerIzabraniLevel < 0)
                currentPlayerIzabraniLevel = 0;
        }

        // A maximum of 120 or more would be past the last node, so the final node 119 is selected
        // instead.
        if (currentPlayerMaksimalniOdigraniLevel >= UKUPAN_BROJ_NIVOA)
            currentPlayerIzabraniLevel = 119;
    }

    //za continue
    public bool PostojeSnimljeniPodaciOIgriUFileu()
    {
        // Reports saved data only when the saved level, which is one-based, matches the selected
        // node; for example, saved 5 with selected node 4 returns true.
        bool postojeSnimljeniPodaci = false;
        if (currentPlayerPoslednjiSnimljeniLevel == (currentPlayerIzabraniLevel + 1))
            postojeSnimljeniPodaci = true;
        return postojeSnimljeniPodaci;
    }

}
