using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds scenes through the stand-in's scene loading and makes player files.</summary>
static class Scene
{
    /// <summary>A new empty data folder, set as Application.persistentDataPath.</summary>
    public static string NewDataFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", folder);
        return folder;
    }

    /// <summary>A scene with a main camera and one object carrying T, its fields given
    /// placeholders.</summary>
    public static T Load<T>() where T : MonoBehaviour, new()
    {
        Engine.Reset();
        T script = null;
        Engine.RegisterScene(0, () =>
        {
            var camera = new GameObject("Main Camera") { tag = "MainCamera" };
            camera.AddComponent<Camera>().orthographicSize = 576f;
            script = new GameObject(typeof(T).Name).AddComponent<T>();
        });
        Engine.LoadScene(0, LoadSceneMode.Single);
        return script;
    }

    /// <summary>Writes Player(index+1).text: 4000 '0' characters with the given digits at their
    /// offsets.</summary>
    public static void WritePlayer(int index, params (int offset, string digits)[] fields)
    {
        char[] content = Enumerable.Repeat('0', 4000).ToArray();
        foreach (var (offset, digits) in fields) digits.CopyTo(0, content, offset, digits.Length);
        File.WriteAllText(PlayerFile(index), new string(content));
    }

    public static string PlayerFile(int index)
    {
        return Path.Combine(Application.persistentDataPath, "Player" + (index + 1) + ".text");
    }

    /// <summary>The active scene object named name.</summary>
    public static GameObject Find(string name)
    {
        return Engine.SceneObjects.FirstOrDefault(go => go.activeInHierarchy && go.name == name);
    }
}
