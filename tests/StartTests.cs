/*
 * Starts the game through Scenes.Start and the command loop, from either an empty data folder or
 * one with a player file. It checks where the game settles: the add-player prompt with no file, or
 * the main menu with one. Show renders the screen as text for searching, and Stanje reads the game
 * manager's state as the enum.
 */
using System.IO;
using System.Linq;
using UnityEngine.UI;
using Xunit;

public class StartTests
{
    static string Show()
    {
        var screen = new StringWriter();
        Program.Show(screen);
        return screen.ToString();
    }

    static enumStanjeIgre Stanje()
    {
        return (enumStanjeIgre)GameManager.instance.stanjeIgreGameManager;
    }

    [Fact]
    public void FirstStartAddsAPlayerAndReachesTheMainMenu()
    {
        Scene.NewDataFolder();
        Scenes.Start();
        Program.Command("wait 1", TextWriter.Null);

        Assert.Equal(enumStanjeIgre.STANJE_IGRE_ADD_PLAYER_CEKA, Stanje());
        Assert.Contains("text \"Enter your name, please.\"", Show());
        Assert.False(File.Exists(Scene.PlayerFile(0)));

        Program.Command("click 0 -170", TextWriter.Null);
        Program.Command("wait 1", TextWriter.Null);

        // Confirming the prompt without typing a name writes a blank player of 4000 '0'
        // characters, the same layout Scene.WritePlayer builds.
        Assert.Equal(new string('0', 4000), File.ReadAllText(Scene.PlayerFile(0)));
        Assert.Equal(enumStanjeIgre.STANJE_IGRE_MAIN_MENI_CEKA, Stanje());
        Assert.Contains("sprite mustraMainMeniPlay[0](Clone) (0, -200) alpha 1", Show());
    }

    [Fact]
    public void WithAPlayerTheGameOpensOnTheMainMenu()
    {
        Scene.NewDataFolder();
        Scene.WritePlayer(0);
        Scenes.Start();
        Program.Command("wait 1", TextWriter.Null);

        // InitMenu, called directly, returns the main-menu state when a player file exists.
        Assert.Equal((int)enumStanjeIgre.STANJE_IGRE_MAIN_MENI, GameManager.instance.menuScript.InitMenu());
        Assert.Equal(enumStanjeIgre.STANJE_IGRE_MAIN_MENI_CEKA, Stanje());
        Assert.DoesNotContain("Enter your name", Show());
    }

    [Fact]
    public void LoadingSliderFollowsTheLoadThenTheGameStarts()
    {
        Scene.NewDataFolder();
        Scenes.Start();
        Slider slider = UnityEngine.StandIn.Engine.SceneObjects.Select(go => go.GetComponent<Slider>()).First(s => s != null);

        var values = new System.Collections.Generic.List<float>();
        // Waits about one 60 fps frame at a time until scene 1 has made the GameManager, taking at
        // most 60 slider samples.
        while (GameManager.instance == null && values.Count < 60)
        {
            Program.Command("wait 0.0167", TextWriter.Null);
            values.Add(slider.value);
        }

        // The slider rises frame by frame to the 0.9 of a finished load; then scene 1 replaces
        // scene 0.
        Assert.Equal(values.Distinct().OrderBy(v => v), values);
        Assert.True(values.Count > 5 && values.Last() >= 0.89f);
        Assert.True(GameManager.instance != null);
        // The slider belonged to scene 0, so once scene 1 replaces it the reference compares equal
        // to null.
        Assert.True(slider == null);
    }
}
