/*
 * Checks MiniGame01, a puzzle of straight and corner pieces, both through its methods directly and
 * by playing from the map. Plan searches the level's piece types for a route from cell 3, entered
 * from side 1, to cell 53, and records the code each cell on it must show. TurnTo and Solve then
 * click those cells until their code matches. Private fields are read by reflection only to find
 * pieces and check codes, while every change goes through the game's methods or clicks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MiniGame01Tests
{
    static readonly Color Green = new Color(0, 1, 0, 1);

    // Sides as MiniGame01 links them: 1 left, 2 top, 3 right, 4 bottom (row and column steps).
    static readonly int[] StepRow = { 0, 0, -1, 0, 1 }, StepColumn = { 0, -1, 0, 1, 0 };

    /// <summary>
    /// A misspelled field name makes GetField return null, so the call ends in a
    /// NullReferenceException.
    /// </summary>
    static T Get<T>(MiniGame01 game, string name)
    {
        return (T)typeof(MiniGame01).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
    }

    // Level 2, a new game, as the loop starts it.
    static MiniGame01 StartLevel2()
    {
        Scene.NewDataFolder();
        Scene.WritePlayer(0);
        MiniGame01 game = Scene.Load<MiniGame01>();
        game.InitLevel();
        game.ProslediIndexAktivnogIgraca(0);
        game.PostaviBrojLevelaIOstaleParametre(2);
        game.LevelAktiviraj(false);
        return game;
    }

    // Row 0 holds cells 0..12 from column -3, rows 1-3 ten cells each, row 4 cells 43..55.
    static (int row, int column) Place(int cell)
    {
        // Worked examples: cell 12 is (0,9), cell 23 is (2,0) and cell 53 is (4,10).
        if (cell < 13) return (0, cell - 3);
        if (cell < 43) return ((cell - 13) / 10 + 1, (cell - 13) % 10);
        return (4, cell - 43);
    }

    /// <summary>
    /// Maps each side to the one across: 1 to 3, 2 to 4, 3 to 1, 4 to 2.
    /// </summary>
    static int Opposite(int side) { return (side + 1) % 4 + 1; }

    // The code that links the two sides: straights 0 (1,3) and 1 (2,4); corners 2 (1,2) … 5 (4,1).
    static int Code(int a, int b)
    {
        // Code(1,3) gives 0 and Code(2,4) gives 1. Code(1,2) gives 2, because 2 follows 1.
        // Code(2,1) gives b+1 = 2 as well, so a corner gets one code whichever side is entered.
        if (Opposite(a) == b) return a % 2 == 1 ? 0 : 1;
        return b == a % 4 + 1 ? a + 1 : b + 1;
    }

    // A path from the entrance to the exit over the level's piece types: (cell, code it must show).
    static List<(int cell, int code)> Plan(int[] types)
    {
        var path = new List<(int cell, int code)>();
        // Cell 3 is the entrance and is marked used from the start, so the route never comes back
        // to it.
        var used = new HashSet<int> { 3 };
        bool Go(int cell, int enter)
        {
            // Cell 53 counts as reached only when entered from side 1, that is from cell 52 on its
            // left.
            if (cell == 53) return enter == 1;
            // Cells 0-2 and those past 52 are off the route, and cells of type 3 are skipped.
            if (cell < 3 || cell > 52 || types[cell] == 3) return false;
            // A type 1 cell only goes straight through. Every other type must turn, so it tries
            // the two sides beside the entry.
            IEnumerable<int> exits = types[cell] == 1 ? new[] { Opposite(enter) } : new[] { 1, 2, 3, 4 }.Where(s => s != enter && s != Opposite(enter));
            foreach (int exit in exits)
            {
                var (row, column) = Place(cell);
                // The cell at the stepped row and column, or -1 when the step leaves the grid.
                int next = Enumerable.Range(0, 56).FirstOrDefault(i => Place(i) == (row + StepRow[exit], column + StepColumn[exit]), -1);
                // A cell already on the route is skipped. On a dead end the step is undone in both
                // path and used, and the next exit is tried.
                if (next < 0 || !used.Add(next)) continue;
                path.Add((cell, Code(enter, exit)));
                if (Go(next, Opposite(exit))) return true;
                path.RemoveAt(path.Count - 1);
                used.Remove(next);
            }
            return false;
        }
        // Depth-first search from the entrance. The level must contain a route, or the test fails
        // here.
        Assert.True(Go(3, 1));
        return path;
    }

    // Clicks the piece until it shows the code, through the public methods.
    static void TurnTo(MiniGame01 game, int cell, int code)
    {
        GameObject piece = Get<GameObject[]>(game, "miniGameElementi")[cell];
        // Clicks stop as soon as the code matches, and at most four are made. The assert below
        // fails if four clicks never reach the code.
        for (int n = 0; n < 4 && Get<int[]>(game, "element")[cell] != code; n++)
        {
            int pressed = game.PritisnutoDugme(piece);
            Assert.Equal(cell, pressed);
            // PrikaziElemente runs after every turn, and the sprite and colour checks below read
            // its result.
            game.PreurediElementKojiJePritisnut(pressed);
            game.PrikaziElemente();
        }
        Assert.Equal(code, Get<int[]>(game, "element")[cell]);
    }

    static Color ColourOf(MiniGame01 game, int cell)
    {
        return Get<GameObject[]>(game, "miniGameElementi")[cell].GetComponent<Renderer>().material.color;
    }

    [Fact]
    public void JoiningTheEntranceToTheExitCompletesTheLevelAndColoursThePathGreen()
    {
        MiniGame01 game = StartLevel2();
        List<(int cell, int code)> path = Plan(Get<int[]>(game, "tipElemenata"));
        Assert.False(game.LevelCompleted());

        foreach (var (cell, code) in path) TurnTo(game, cell, code);

        Assert.True(game.LevelCompleted());
        GameObject[] prefabs = game.mustraMiniGameElementi;
        foreach (var (cell, code) in path)
        {
            Assert.Equal(Green, ColourOf(game, cell));
            // The same sprite object as the prefab for that code, not just an equal one.
            Assert.Same(prefabs[code].GetComponent<SpriteRenderer>().sprite, Get<GameObject[]>(game, "miniGameElementi")[cell].GetComponent<SpriteRenderer>().sprite);
        }
        // The first cell from 3 onward that is off the route must stay white.
        int offPath = Enumerable.Range(3, 50).First(i => path.All(p => p.cell != i));
        Assert.Equal(Color.white, ColourOf(game, offPath));
    }

    [Fact]
    public void APathThatStopsShortOfTheExitLeavesTheLevelOpen()
    {
        MiniGame01 game = StartLevel2();
        List<(int cell, int code)> path = Plan(Get<int[]>(game, "tipElemenata"));

        // Every piece but the last one (cell 52, next to the exit) is turned into place.
        Assert.Equal(52, path.Last().cell);
        foreach (var (cell, code) in path.Take(path.Count - 1)) TurnTo(game, cell, code);

        Assert.False(game.LevelCompleted());
        // Green reaches every turned cell even with the exit unjoined, while cell 52 stays white.
        Assert.All(path.Take(path.Count - 1), p => Assert.Equal(Green, ColourOf(game, p.cell)));
        Assert.Equal(Color.white, ColourOf(game, 52));
    }

    // Turns the pieces of the path of the round in play into place, clicking them as a user does.
    static MiniGame01 Solve()
    {
        MiniGame01 game = GameManager.instance.miniGame01Script;
        GameObject[] pieces = Get<GameObject[]>(game, "miniGameElementi");
        // The same plan is carried out here through click commands at the pieces' positions, with
        // the same limit of four clicks per cell.
        foreach (var (cell, code) in Plan(Get<int[]>(game, "tipElemenata")))
            for (int n = 0; n < 4 && Get<int[]>(game, "element")[cell] != code; n++)
                Igra.Klik(pieces[cell].transform.localPosition);
        return game;
    }

    [Fact]
    public void FinishingARoundFromTheMapSavesItAndUnlocksTheNextMarker()
    {
        // A new player who has finished Level01: the first time, the tutorial; its OK writes that
        // it was seen.
        Igra.Pokreni((3, "1"), (20, "001"), (41, "001"));
        Igra.NaMapu();
        Igra.Igraj(2);
        Assert.Single(Igra.Objekti("mustraObjasnjenjePrviNivoOK[0](Clone)"));
        Igra.Komanda("click 0 -270");
        Igra.Komanda("wait 1");
        // Offset 4 holds this round's tutorial digit, next to Level01's at offset 3.
        Assert.Equal('1', Igra.Fajl()[4]);

        Solve();
        Igra.Komanda("wait 25");
        Assert.Equal(enumStanjeIgre.STANJE_IGRE_LEVEL_FINISHED_CEKA, Igra.Stanje);
        Igra.Komanda("click 0 -190");
        Igra.Komanda("wait 2");

        Assert.Equal(enumStanjeIgre.STANJE_IGRE_MAPA_CEKA, Igra.Stanje);
        string fajl = Igra.Fajl();
        // The highest finished marker becomes 002 and the saved round stays 000, and offset 301
        // now holds round 2's stars.
        Assert.Equal("002000", fajl.Substring(20, 6));
        Assert.NotEqual('0', fajl[301]);
        Assert.Equal(2, GameManager.instance.mapaScript.currentPlayerMaksimalniOdigraniLevel);
    }

    [Fact]
    public void SkipWritesTheRoundAsPassed()
    {
        // Offset 4 marks this tutorial as seen, 11 is the highest finished marker, and round 2 has
        // 2 stars that must survive the skip.
        Igra.Pokreni((4, "1"), (20, "011"), (301, "2"));
        Igra.NaMapu();
        Igra.Igraj(12);
        Igra.Komanda("click 0 544");
        Igra.Komanda("wait 1");
        Igra.Komanda("click 0 -100");
        Igra.Komanda("wait 2");

        Assert.Equal(enumStanjeIgre.STANJE_IGRE_MAPA_CEKA, Igra.Stanje);
        string fajl = Igra.Fajl();
        // Offsets 20-22 read 012. Round 12's star digit at 311 = 300 + 12 - 1 and its score block
        // at 1110 = 1000 + 10 * 11 stay zero, and offset 301 is untouched.
        Assert.Equal("0120000000000", fajl.Substring(20, 13));
        Assert.Equal("0000000000", fajl.Substring(1110, 10));
        Assert.Equal('0', fajl[311]);
        Assert.Equal('2', fajl[301]);
    }

    [Fact]
    public void LeavingSavesThePiecesAndContinueRestoresThem()
    {
        Igra.Pokreni((4, "1"), (20, "119"));
        Igra.NaMapu();
        Igra.Igraj(22);
        MiniGame01 game = GameManager.instance.miniGame01Script;
        GameObject[] pieces = Get<GameObject[]>(game, "miniGameElementi");
        // Cells 3 to 9 are clicked once each, so pieces are turned before leaving.
        for (int cell = 3; cell < 10; cell++) Igra.Klik(pieces[cell].transform.localPosition);
        // Clone keeps this snapshot from following later changes to the game's own array.
        int[] element = (int[])Get<int[]>(game, "element").Clone();

        Igra.Komanda("click 928 -544");
        Igra.Komanda("wait 1");
        Igra.Komanda("click -135 -160");
        Igra.Komanda("wait 2");
        Assert.Equal(enumStanjeIgre.STANJE_IGRE_MAPA_CEKA, Igra.Stanje);
        Assert.Equal("022", Igra.Fajl().Substring(23, 3));
        int time = game.currentPlayerPreostaloVreme;

        // The game is started again: Continue brings the pieces back from the file.
        Scenes.Start();
        Igra.Komanda("wait 1");
        Igra.NaMapu();
        Igra.Igraj(22);
        Igra.Komanda("click 0 -170");
        Igra.Komanda("wait 1");

        // Read again after the restart rather than kept from before it.
        game = GameManager.instance.miniGame01Script;
        Assert.Equal(enumStanjeIgre.STANJE_IGRE_LEVEL_IGRA, Igra.Stanje);
        Assert.Equal(element, Get<int[]>(game, "element"));
        // The one-second wait after Continue may tick the clock once, hence the range time-1 to
        // time.
        Assert.InRange(game.currentPlayerPreostaloVreme, time - 1, time);
    }
}
