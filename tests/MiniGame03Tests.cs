/*
 * Drives round 6 of the third mini-game through the start's text commands and checks the board,
 * wood count, score, game state and player file. Each test first writes a player file with
 * Igra.Pokreni and reaches the round either from the map marker (Pocni) or through the continue
 * buttons with a saved board at offset 3000. Board helpers identify pieces by sprite name, and
 * wood by a tile sharing a piece's exact localPosition.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MiniGame03Tests
{
    static string Slika(GameObject go) { return go.GetComponent<SpriteRenderer>().sprite.name; }

    static GameObject[] Komadi() { return Igra.Objekti("mustraMiniGameElementi[0](Clone)"); }

    static int Drvo() { return Igra.Objekti("mustraDrvenaPodloga(Clone)").Length; }

    static bool NaDrvetu(GameObject go)
    {
        return Igra.Objekti("mustraDrvenaPodloga(Clone)").Any(d => d.transform.localPosition.Equals(go.transform.localPosition));
    }

    // A piece with a neighbour of its kind (the board's cells are 128 apart), on wood if one is;
    // null when there is none.
    static GameObject Grupa()
    {
        GameObject[] komadi = Komadi();
        // The distance bound of 130 admits the orthogonal neighbours at 128 but not the diagonal
        // ones at about 181; pieces on wood sort first, and ties keep their creation order.
        return komadi.Where(a => komadi.Any(b => b != a && Slika(b) == Slika(a)
            && Vector3.Distance(a.transform.localPosition, b.transform.localPosition) < 130f))
            .OrderBy(a => NaDrvetu(a) ? 0 : 1).FirstOrDefault();
    }

    // Round 6 from the map, its tutorial already seen; the highest finished round is 5; relaxed
    // mode (no clock).
    static void Pocni()
    {
        Igra.Pokreni((6, "1"), (20, "005"), (37, "1"));
        Igra.NaMapu();
        Igra.Igraj(6);
    }

    [Fact]
    public void AGroupClickBlowsUpItsWoodAndScores()
    {
        Pocni();
        int drvo = Drvo();
        Igra.Klik(Grupa().transform.localPosition);
        Igra.Komanda("wait 3");

        Assert.Equal(enumStanjeIgre.STANJE_IGRE_LEVEL_IGRA, Igra.Stanje);
        // A group has at least two pieces, so at least two wood tiles must go.
        Assert.True(drvo - Drvo() >= 2);
        // Score is 100 per wood tile cleared: 3 tiles removed gives "300".
        Assert.Equal((100 * (drvo - Drvo())).ToString(), GameManager.instance.miniGame03Script.textScore.text);
    }

    [Fact]
    public void ClearingTheLastWoodFinishesTheRoundAndWritesItDone()
    {
        // A saved round 6: a checkerboard of kinds 0 and 1 with no group but cells 0 and 1 (kind
        // 2), the last wood under them.
        string ploca = string.Concat(Enumerable.Range(0, 84).Select(i =>
            (i < 2 ? "11" : "01") + (i < 2 ? 2 : (i / 12 + i % 12) % 2) + "00"));
        Igra.Pokreni((6, "1"), (20, "005"), (23, "006"), (33, "1000"), (41, "006"), (3000, ploca));
        Igra.NaMapu();
        Igra.Komanda("click -291 -64");
        Igra.Komanda("wait 1");
        Igra.Komanda("click 0 -170");
        Igra.Komanda("wait 1");
        Assert.Equal(2, Drvo());

        // Clicks cell 0 (column 0, row 0), the kind 2 pair.
        Igra.Komanda("click -704 384");
        Igra.Komanda("wait 25");
        Assert.Equal(enumStanjeIgre.STANJE_IGRE_LEVEL_FINISHED_CEKA, Igra.Stanje);
        Igra.Komanda("click 0 -190");
        Igra.Komanda("wait 2");

        Assert.Equal(enumStanjeIgre.STANJE_IGRE_MAPA_CEKA, Igra.Stanje);
        string fajl = Igra.Fajl();
        // Finishing sets offset 20 to "006" and offset 23 back to "000".
        Assert.Equal("006000", fajl.Substring(20, 6));
        // Offset 300 + round - 1 gets a non-zero mark on finishing; the skip test expects it to
        // stay '0'.
        Assert.NotEqual('0', fajl[300 + 6 - 1]);
    }

    [Fact]
    public void SkipWritesTheRoundAsPassed()
    {
        Pocni();
        Igra.Komanda("click 0 544");
        Igra.Komanda("wait 1");
        Igra.Komanda("click 0 -100");
        Igra.Komanda("wait 2");

        Assert.Equal(enumStanjeIgre.STANJE_IGRE_MAPA_CEKA, Igra.Stanje);
        string fajl = Igra.Fajl();
        Assert.Equal("006000", fajl.Substring(20, 6));
        Assert.Equal('0', fajl[300 + 6 - 1]);
        Assert.Equal(6, GameManager.instance.mapaScript.currentPlayerIzabraniLevel);
    }

    [Fact]
    public void LeavingSavesTheBoardAndContinueRestoresIt()
    {
        Pocni();
        Igra.Klik(Grupa().transform.localPosition);
        Igra.Komanda("wait 3");
        string[] ploca = Komadi().Select(Slika).ToArray();
        int drvo = Drvo();
        string score = GameManager.instance.miniGame03Script.textScore.text;

        Igra.Komanda("click 928 -544");
        Igra.Komanda("wait 1");
        Igra.Komanda("click -135 -160");
        Igra.Komanda("wait 2");
        // Leaving keeps the round number at offset 23, which the continue path then uses.
        Assert.Equal("006", Igra.Fajl().Substring(23, 3));
        Igra.Komanda("click -291 -64");
        Igra.Komanda("wait 1");
        Igra.Komanda("click 0 -170");
        Igra.Komanda("wait 1");

        Assert.Equal(enumStanjeIgre.STANJE_IGRE_LEVEL_IGRA, Igra.Stanje);
        // Sprite names are compared in creation order, so the restore must rebuild pieces in the
        // same sequence.
        Assert.Equal(ploca, Komadi().Select(Slika));
        Assert.Equal(drvo, Drvo());
        Assert.Equal(score, GameManager.instance.miniGame03Script.textScore.text);
    }

    [Fact]
    public void APowerPieceAfterAGroupMovesOnlyTheCellsAboveItsRow()
    {
        // A saved round 6 (kinds: a checkerboard of 0 and 1; rows 5 and 6 one group of kind 2; a
        // power piece of kind 6 on row 0, column 3), all wood.
        string ploca = string.Concat(Enumerable.Range(0, 84).Select(i =>
            "11" + (i >= 60 ? 2 : i == 3 ? 6 : (i / 12 + i % 12) % 2) + "00"));
        Igra.Pokreni((6, "1"), (20, "005"), (23, "006"), (33, "1000"), (41, "006"), (3000, ploca));
        Igra.NaMapu();
        Igra.Komanda("click -291 -64");
        Igra.Komanda("wait 1");
        Igra.Komanda("click 0 -170");
        Igra.Komanda("wait 1");

        // The group falls away and every column drops two rows: the power piece is on row 2.
        Igra.Komanda("click -704 -384");
        Igra.Komanda("wait 3");
        GameObject[] komadi = Komadi();
        // Below row 2 means y < 128: rows 3 to 6, four rows of 12, hence 48.
        string[] ispod = komadi.Where(go => go.transform.localPosition.y < 384 - 2 * 128).Select(Slika).ToArray();
        Assert.Equal(48, ispod.Length);

        // The power piece, now at column 3 (-704 + 3 * 128 = -320), row 2 (y = 128).
        Igra.Komanda("click -320 128");
        Igra.Komanda("wait 3");
        Assert.Equal(enumStanjeIgre.STANJE_IGRE_LEVEL_IGRA, Igra.Stanje);
        // Reuses the earlier array, so the same objects are filtered again by their new positions;
        // equal names mean nothing below row 2 moved or changed.
        Assert.Equal(ispod, komadi.Where(go => go.transform.localPosition.y < 384 - 2 * 128).Select(Slika));
    }
}
