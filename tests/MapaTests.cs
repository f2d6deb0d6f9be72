/*
 * Loads the map scene alone over a player file with some progress set. It runs MapaInit,
 * UcitajIzFilePotrebnePodatke and MapaAktiviraj in that order, then checks the marker sprites, the
 * stars per marker, the chosen marker and the saved-game flag.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class MapaTests
{
    [Fact]
    public void MapShowsTheProgressOfTheSaveFile()
    {
        Scene.NewDataFolder();
        // Highest finished marker 4, nothing saved, last played b 4; stars: b1 3, b2 1, b4 2.
        Scene.WritePlayer(0, (20, "004"), (41, "004"), (300, "3102"));
        Mapa mapa = Scene.Load<Mapa>();

        mapa.MapaInit();
        mapa.UcitajIzFilePotrebnePodatke(0);
        mapa.MapaAktiviraj();

        GameObject[] markers = Engine.SceneObjects.Where(go => go.name.StartsWith("mustraMapaNivo")).ToArray();
        string[] sprites = markers.Select(m => m.GetComponent<SpriteRenderer>().sprite.name).ToArray();
        Assert.Equal(new[] { "mustraMapaNivo[1]", "mustraMapaNivo[4]", "mustraMapaNivo[1]", "mustraMapaNivo[4]", "mustraMapaNivo[1]", "mustraMapaNivo[3]", "mustraMapaNivo[0]" }, sprites.Take(7));

        // For marker i, the i-th clone of each of the three star names is checked and the active
        // ones counted. This gives 3, 1, 0, 2, 0 from the digits 3102 at offset 300 and the zero
        // after them.
        int[] stars = Enumerable.Range(0, 5).Select(i => new[] { "mustraMapaZvezdica1(Clone)", "mustraMapaZvezdica2(Clone)", "mustraMapaZvezdica3(Clone)" }
            .Count(name => Engine.SceneObjects.Where(go => go.name == name).ElementAt(i).activeSelf)).ToArray();
        Assert.Equal(new[] { 3, 1, 0, 2, 0 }, stars);

        // With no saved game the selection is the highest marker, and the highlight stands on it.
        Assert.Equal(4, mapa.currentPlayerIzabraniLevel);
        Assert.Equal(markers[4].transform.localPosition.x, Scene.Find("mustraMapaAktivniNivo[0](Clone)").transform.localPosition.x);
        Assert.False(mapa.PostojeSnimljeniPodaciOIgriUFileu());
    }
}
