/*
 * Sets up a Level03 round for level 5 on a blank player file while the level is deactivated, and
 * finds no item. It then drives the finished-level animation frame by frame and checks the digits
 * it saves.
 */
using System.IO;
using System.Linq;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

public class Level03Tests
{
    [Fact]
    public void ChosenRoundFinishedWritesLevelDoneStarsAndBestScore()
    {
        Scene.NewDataFolder();
        Scene.WritePlayer(0);
        Level03 level = Scene.Load<Level03>();
        level.InitLevel();
        level.LevelDeaktiviraj();

        level.ProslediIndexAktivnogIgraca(0);
        level.PostaviBrojLevelaIPreostaloVreme(5);
        level.LevelOdaberiKojiPredmetiSeTraze(false, false, 0);

        string[] names = Enumerable.Range(0, 12).Select(i => Engine.SceneObjects.First(go => go.name == "ispisPredmeta[" + i + "]").GetComponent<Text>().text).ToArray();
        Assert.Equal(12, names.Distinct().Count(n => n != ""));
        Assert.Equal(900, level.currentPlayerPreostaloVreme);

        level.SetNaInicijalnoParametreVelikihZvezdica();
        level.PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished();
        int frames = 0;
        do Engine.Frame(1f / 60f, default, false);
        while (!level.LevelFinishedAnimirajPrebacivanjePoena() && ++frames < 60 * 60);
        level.UpdateFileOAktivnomIgracu(0, 1);

        // No item found, 900 s left at 15 points a second, the frame that empties the clock
        // included: 900 * 15 = 13500 points, three stars.
        string file = File.ReadAllText(Scene.PlayerFile(0));
        Assert.Equal("005", file.Substring(20, 3));
        Assert.Equal("000", file.Substring(23, 3));
        // Stars are one digit per level from offset 300, so level 5 sits at 304. Best scores are
        // seven digits at 1000 + 10 * (level - 1), here 1040.
        Assert.Equal('3', file[300 + 5 - 1]);
        Assert.Equal("0013500", file.Substring(1000 + 10 * (5 - 1), 7));
    }
}
