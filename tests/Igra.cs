using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;

/// <summary>Plays the game through the start's commands, as a user does.</summary>
static class Igra
{
    /// <summary>A new data folder with a player file holding the given fields, the game started
    /// and on the main menu.</summary>
    public static void Pokreni(params (int offset, string digits)[] fields)
    {
        Scene.NewDataFolder();
        Scene.WritePlayer(0, fields);
        Scenes.Start();
        Komanda("wait 1");
    }

    public static void Komanda(string line)
    {
        Program.Command(line, TextWriter.Null);
    }

    public static void Klik(Vector3 p)
    {
        Komanda(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", p.x, p.y));
    }

    public static enumStanjeIgre Stanje
    {
        get { return (enumStanjeIgre)GameManager.instance.stanjeIgreGameManager; }
    }

    /// <summary>Active scene objects named name, in the order they were made.</summary>
    public static GameObject[] Objekti(string name)
    {
        return Engine.SceneObjects.Where(go => go.activeInHierarchy && go.name == name).ToArray();
    }

    /// <summary>From the main menu to the map.</summary>
    public static void NaMapu()
    {
        Komanda("click 0 -200");
        Komanda("wait 1");
    }

    public static Vector3 Marker(int i)
    {
        Mapa mapa = GameManager.instance.mapaScript;
        return new Vector3(mapa.koordinataXNivo[i], mapa.koordinataYNivo[i], 0);
    }

    /// <summary>From the map: the marker of round b, Play.</summary>
    public static void Igraj(int b)
    {
        Mapa mapa = GameManager.instance.mapaScript;
        Klik(new Vector3(mapa.koordinataXNivo[b - 1], mapa.koordinataYNivo[b - 1], 0));
        Komanda("click -291 -64");
        Komanda("wait 3");
    }

    public static string Fajl()
    {
        return File.ReadAllText(Scene.PlayerFile(0));
    }
}
