/*
 * Plays whole rounds through the text commands, from the main menu over the map into a level and
 * back, and checks the game state, the player file and the scene objects. Each test starts on a
 * fresh data folder whose file fields set the starting progress, so no test sees another's save.
 * KlikniPredmete finds item clones by name and clicks them only while the round is in play. Muzika
 * reads the clip set on the sound manager. Clicks are given in scene coordinates and waits in
 * seconds of game time.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelFlowTests
{
    // Clicks the round's items, one by one, until the round is won or n items were clicked.
    static void KlikniPredmete(int n)
    {
        // k walks up to 60 item indices. n is only counted down when a click is actually made, so
        // clicking ends as soon as n clicks are done or the round leaves play.
        for (int k = 0; k < 60 && n > 0; k++)
            foreach (GameObject go in Igra.Objekti("mustraPredmeti[" + k + "](Clone)"))
                if (Igra.Stanje == enumStanjeIgre.STANJE_IGRE_LEVEL_IGRA && n-- > 0)
                {
                    Igra.Klik(go.transform.localPosition);
                    Igra.Komanda("wait 0.05");
                }
    }

    [Fact]
    public void FinishingLevel01SavesItAndUnlocksTheNextMarker()
    {
        Igra.Pokreni();
        Igra.NaMapu();
        Igra.Igraj(1);

        // First time: the tutorial; its OK writes that it was seen.
        Assert.Contains(Igra.Objekti("mustraObjasnjenjePrviNivoOK[0](Clone)"), go => true);
        Igra.Komanda("click 0 -60");
        Igra.Komanda("wait 1");
        // Offset 3 now holds 1, so the tutorial's OK reached the file before any item was clicked.
        Assert.Equal('1', Igra.Fajl()[3]);

        // 24 is only an upper bound, because clicks stop once the round leaves play. The 25 s wait
        // lets the finish reach its waiting state.
        KlikniPredmete(24);
        Igra.Komanda("wait 25");
        Assert.Equal(enumStanjeIgre.STANJE_IGRE_LEVEL_FINISHED_CEKA, Igra.Stanje);
        Igra.Komanda("click 0 -190");
        Igra.Komanda("wait 2");

        Assert.Equal(enumStanjeIgre.STANJE_IGRE_MAPA_CEKA, Igra.Stanje);
        string fajl = Igra.Fajl();
        // Offsets 20-22 hold the highest finished marker, now 001, and 23-25 the saved round, 000
        // after a finish. Offset 300 holds Level01's stars.
        Assert.Equal("001000", fajl.Substring(20, 6));
        Assert.NotEqual('0', fajl[300]);
        Assert.Equal(1, GameManager.instance.mapaScript.currentPlayerIzabraniLevel);
        // Objekti returns active clones in creation order, so index [1] is the second
        // mustraMapaNivo[0] clone.
        Assert.Equal("mustraMapaNivo[4]", Igra.Objekti("mustraMapaNivo[3](Clone)")[0].GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("mustraMapaNivo[0]", Igra.Objekti("mustraMapaNivo[0](Clone)")[1].GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void LeavingSavesTheRoundAndContinueResumesIt()
    {
        // Offset 3 marks the Level01 tutorial as seen, and (20, "119") sets the highest finished
        // marker to 119, so the markers played here are open.
        Igra.Pokreni((3, "1"), (20, "119"));
        Igra.NaMapu();
        Igra.Igraj(5);
        Level03 level = GameManager.instance.level03Script;
        // Each pass clicks from the first item again, one item further each time, then waits 3 s.
        // Passes stop when the score leaves "0", or after 60 passes.
        for (int k = 0; k < 60 && level.textScore.text == "0"; k++)
        {
            KlikniPredmete(1 + k);
            Igra.Komanda("wait 3");
        }
        string score = level.textScore.text;
        // At least one item clone must be missing, so the comparison after resuming checks more
        // than a full set.
        bool[] shown = Enumerable.Range(0, 60).Select(k => Igra.Objekti("mustraPredmeti[" + k + "](Clone)").Any()).ToArray();
        Assert.Contains(false, shown);

        Igra.Komanda("click 928 -544");
        Igra.Komanda("wait 1");
        // These two clicks leave the round. The map state and the 005 at offsets 23-25 show that
        // round 5 was saved.
        Igra.Komanda("click -135 -160");
        Igra.Komanda("wait 2");
        Assert.Equal(enumStanjeIgre.STANJE_IGRE_MAPA_CEKA, Igra.Stanje);
        Assert.Equal("005", Igra.Fajl().Substring(23, 3));
        int time = level.currentPlayerPreostaloVreme;

        // Play, then the Continue prompt. The half-second wait lets the clock tick at most once,
        // hence the range time-1 to time.
        Igra.Komanda("click -291 -64");
        Igra.Komanda("wait 1");
        Igra.Komanda("click 0 -170");
        Igra.Komanda("wait 0.5");

        Assert.Equal(score, level.textScore.text);
        Assert.InRange(level.currentPlayerPreostaloVreme, time - 1, time);
        Assert.Equal(shown, Enumerable.Range(0, 60).Select(k => Igra.Objekti("mustraPredmeti[" + k + "](Clone)").Any()));
    }

    [Fact]
    public void TimesUpTryAgainInRelaxedModeStartsANewSetWithNoClock()
    {
        Igra.Pokreni((3, "1"), (20, "119"));
        Igra.NaMapu();
        Igra.Igraj(5);
        Level03 level = GameManager.instance.level03Script;
        string[] names = level.ispisPredmeta.Take(12).Select(t => t.text).ToArray();

        Igra.Komanda("wait 860");
        Assert.Equal(41, level.currentPlayerPreostaloVreme);
        Igra.Komanda("click 687 -140");
        Igra.Komanda("wait 45");
        // After the last 45 s the clock is empty, so the round has ended on time before the click
        // at (0,-190).
        Assert.Equal(0, level.currentPlayerPreostaloVreme);
        Igra.Komanda("click 0 -190");
        Igra.Komanda("wait 1");

        // The relaxed-mode prompt: the toggle, then OK.
        Igra.Komanda("click 0 0");
        Igra.Komanda("click 597 -210");
        Igra.Komanda("wait 4");

        Assert.Equal(enumStanjeIgre.STANJE_IGRE_LEVEL_IGRA, Igra.Stanje);
        // Offset 37 holds the relaxed-mode choice made by the toggle.
        Assert.Equal('1', Igra.Fajl()[37]);
        // A new set of item names and a zero score show a fresh round. Five seconds later the
        // clock still reads 900, so it is not running.
        Assert.NotEqual(names, level.ispisPredmeta.Take(12).Select(t => t.text).ToArray());
        Assert.Equal("0", level.textScore.text);
        Igra.Komanda("wait 5");
        Assert.Equal(900, level.currentPlayerPreostaloVreme);
        Assert.Equal("  RELAXED", level.textTime.text);
    }

    [Fact]
    public void ZoomedInADragPansThePictureAndAClickOnAnItemFindsIt()
    {
        Igra.Pokreni((3, "1"), (20, "119"));
        Igra.NaMapu();
        Igra.Igraj(13);
        Level07 level = GameManager.instance.level07Script;
        // The picture is found by its clone name after this click and wait, and its position
        // before the drag is kept.
        Igra.Komanda("click 928 -480");
        Igra.Komanda("wait 1");
        Transform slika = Igra.Objekti("mustraPozadina(Clone)")[0].transform;
        Vector3 pre = slika.localPosition;

        Igra.Komanda("drag 0 0 200 100");
        // The drag from (0,0) to (200,100) must move the picture by exactly that offset.
        var posle = (pre.x + 200, pre.y + 100);
        Assert.Equal(posle, (slika.localPosition.x, slika.localPosition.y));

        for (int k = 0; k < 60 && level.textScore.text == "0"; k++)
            foreach (GameObject go in Igra.Objekti("mustraPredmeti[" + k + "](Clone)"))
            {
                Vector3 p = go.transform.localPosition;
                // Only items inside these bounds are clicked, and only until the score leaves "0".
                // After every click the picture must still be where the drag left it, so clicking
                // an item does not pan.
                if (Mathf.Abs(p.x) < 950 && p.y > -380 && p.y < 540 && level.textScore.text == "0")
                {
                    Igra.Klik(p);
                    Igra.Komanda("wait 2");
                    Assert.Equal(posle, (slika.localPosition.x, slika.localPosition.y));
                }
            }
        Assert.NotEqual("0", level.textScore.text);
    }

    [Fact]
    public void AHintsStarsEachFadeFromTheirOwnAlphaWithoutAJump()
    {
        Igra.Pokreni((3, "1"), (20, "119"));
        Igra.NaMapu();
        Igra.Igraj(5);
        Igra.Komanda("wait 92");
        Igra.Klik(new Vector3(-927, -512, 0));
        Igra.Komanda("wait 1");

        GameObject[] zvezdice = Igra.Objekti("mustraZvezdicaZaHint(Clone)");
        Assert.Equal(8, zvezdice.Length);
        float?[] pre = new float?[8];
        float najveciPad = 0f;
        bool videne = false;
        // Samples all eight stars for 12 s at about 60 frames a second, keeping the largest
        // one-frame alpha drop seen on any star. An inactive star clears its previous alpha, so a
        // star that reappears is not counted as a jump.
        for (int frame = 0; frame < 12 * 60; frame++)
        {
            Igra.Komanda("wait 0.0167");
            for (int i = 0; i < 8; i++)
            {
                if (!zvezdice[i].activeInHierarchy) { pre[i] = null; continue; }
                float alpha = zvezdice[i].GetComponent<Renderer>().material.color.a;
                if (pre[i] != null) najveciPad = System.Math.Max(najveciPad, pre[i].Value - alpha);
                pre[i] = alpha;
                videne = true;
            }
        }
        // A smooth fade loses about 0.01 a frame; the trailing stars must not drop to nothing.
        Assert.True(videne);
        Assert.True(najveciPad < 0.1f, "alpha dropped by " + najveciPad + " in one frame");
        // By the end of the 12 s every star is inactive.
        Assert.DoesNotContain(zvezdice, go => go.activeInHierarchy);
    }

    [Fact]
    public void AClickIsAPressAndAReleaseOnTheSameButtonADragIsNone()
    {
        Igra.Pokreni((20, "119"));
        Igra.NaMapu();
        Mapa mapa = GameManager.instance.mapaScript;
        Vector3 a = Igra.Marker(4), b = Igra.Marker(5);

        // Marker(4) reads index 4 of the coordinate arrays. A drag to another marker and a 40-unit
        // move both leave the selection at 119, while a 10-unit move still counts as a click and
        // selects 4.
        Igra.Komanda($"drag {a.x} {a.y} {b.x} {b.y}");
        Assert.Equal(119, mapa.currentPlayerIzabraniLevel);
        Igra.Komanda($"drag {a.x} {a.y} {a.x + 40} {a.y}");
        Assert.Equal(119, mapa.currentPlayerIzabraniLevel);
        Igra.Komanda($"drag {a.x} {a.y} {a.x + 10} {a.y}");
        Assert.Equal(4, mapa.currentPlayerIzabraniLevel);
    }

    static string Muzika()
    {
        return SoundManager.instance.GetComponent<AudioSource>().clip.name;
    }

    [Fact]
    public void EachMarkerStartsTheScriptThatListsIt()
    {
        Igra.Pokreni((3, "1101"), (20, "119"));
        Igra.NaMapu();
        GameManager gm = GameManager.instance;
        // Pairs of a marker number and the script expected to run it. Odd markers must start level
        // music and even ones mini-game music.
        var ends = new (int b, MonoBehaviour script)[]
        {
            (1, gm.level01Script), (43, gm.alrivoScript), (45, gm.level05Script), (83, gm.level21Script),
            (85, gm.level09Script), (119, gm.level20Script), (2, gm.miniGame01Script), (116, gm.miniGame03Script),
        };
        foreach (var (b, script) in ends)
        {
            Igra.Igraj(b);
            Assert.Equal(enumStanjeIgre.STANJE_IGRE_LEVEL_IGRA, Igra.Stanje);
            // dynamic lets one line read brojLevela from each of the different script types.
            Assert.Equal(b, ((dynamic)script).brojLevela);
            Assert.Equal(b % 2 == 1 ? "backgroundMusicLevel" : "backgroundMusicMiniGame", Muzika());
            // The same leave sequence returns to the map each time, and the menu music must come
            // back before the next marker is played.
            Igra.Komanda("click 928 -544");
            Igra.Komanda("wait 1");
            Igra.Komanda("click -135 -160");
            Igra.Komanda("wait 2");
            Assert.Equal("backgroundMusicMenu", Muzika());
        }
        // The mini games whose play is not in the sources: Play does nothing.
        Igra.Igraj(10);
        Assert.Equal(enumStanjeIgre.STANJE_IGRE_MAPA_CEKA, Igra.Stanje);
    }
}
