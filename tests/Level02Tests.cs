/*
 * Sets up a Level02 round by calling the level's own methods in order, with no start screen or
 * map: init, player index, level number and clock, which items are sought, hint timer, activation.
 * It then clicks every sought item in turn and checks that the round reports completed only after
 * the last one.
 */
using System.Linq;
using System.Reflection;
using UnityEngine.StandIn;
using Xunit;

public class Level02Tests
{
    [Fact]
    public void FreshRoundWithAllTwelveSoughtItemsClickedIsCompleted()
    {
        Scene.NewDataFolder();
        Scene.WritePlayer(0);
        Level02 level = Scene.Load<Level02>();
        level.InitLevel();
        level.ProslediIndexAktivnogIgraca(0);
        level.PostaviBrojLevelaIPreostaloVreme(3);
        level.LevelOdaberiKojiPredmetiSeTraze(false, false, 0);
        level.PostaviTrenutnoVremePunjenjaHint(false);
        level.LevelAktiviraj(false);

        // Read only to know where to click; the clicks go through the level's own methods.
        int[] sought = (int[])typeof(Level02).GetField("currentPlayerDaLiSeTraziDatiPredmet", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(level);
        int[] items = Enumerable.Range(0, sought.Length).Where(k => sought[k] == 1).ToArray();
        Assert.Equal(12, items.Length);

        foreach (int k in items)
        {
            Assert.False(level.LevelCompleted());
            var item = Engine.SceneObjects.Single(go => go.activeInHierarchy && go.name == "mustraPredmeti[" + k + "](Clone)");
            // The returned index must be the item's own, and it is then handed to
            // PostaviParametreZaPocetakAnimacije, the step that follows a click in the round.
            int code = level.PritisnutoDugme(item);
            Assert.Equal(k, code);
            level.PostaviParametreZaPocetakAnimacije(code, false);
        }

        Assert.True(level.LevelCompleted());
    }
}
