// The start does Unity's part for this game: it holds the two scenes that the Unity project
// would, and the stand-in's scene loading gives their components' fields blank placeholders.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;

public static class Scenes
{
    /// <summary>Registers scene 0 (Loading) and scene 1 (the game) and loads scene 0.</summary>
    public static void Start()
    {
        Engine.Reset();
        // Each scene is a builder stored under its number. Scene 0 builds only a camera and the
        // Loading object, whose panel fields UGradiUPanele wires.
        Engine.RegisterScene(0, () =>
        {
            Kamera();
            UGradiUPanele(new GameObject("Loading").AddComponent<Loading>());
        });
        Engine.RegisterScene(1, () =>
        {
            // Each scene builds its own camera, because a Single-mode load replaces the objects of
            // the scene before.
            Kamera();
            new GameObject("EventSystem").AddComponent<EventSystem>();
            var zvuk = new GameObject("SoundManager");
            zvuk.AddComponent<AudioSource>();
            zvuk.AddComponent<SoundManager>();
            // The menu, map, level and mini-game scripts all share this object, so the loop below
            // reaches every one of them.
            var igra = new GameObject("GameManager");
            igra.AddComponent<AdjustScreen>();
            igra.AddComponent<MenuScript>();
            igra.AddComponent<Mapa>();
            igra.AddComponent<Level01>();
            igra.AddComponent<Level02>();
            igra.AddComponent<Level03>();
            igra.AddComponent<Level04>();
            igra.AddComponent<Level05>();
            igra.AddComponent<Level06>();
            igra.AddComponent<Level07>();
            igra.AddComponent<Level08>();
            igra.AddComponent<Level09>();
            igra.AddComponent<Level10>();
            igra.AddComponent<Level11>();
            igra.AddComponent<Level12>();
            igra.AddComponent<Level13>();
            igra.AddComponent<Level14>();
            igra.AddComponent<Level15>();
            igra.AddComponent<Level16>();
            igra.AddComponent<Level17>();
            igra.AddComponent<Level18>();
            igra.AddComponent<Level19>();
            igra.AddComponent<Level20>();
            igra.AddComponent<Level21>();
            igra.AddComponent<Alrivo>();
            igra.AddComponent<MiniGame01>();
            igra.AddComponent<MiniGame02>();
            igra.AddComponent<MiniGame03>();
            igra.AddComponent<MiniGame04>();
            igra.AddComponent<MiniGame05>();
            igra.AddComponent<MiniGame14>();
            igra.AddComponent<MiniGame24>();
            igra.AddComponent<GameManager>();
            // GetComponentsInChildren includes the object's own components, so every script added
            // above gets its panels wired.
            foreach (MonoBehaviour skripta in igra.GetComponentsInChildren<MonoBehaviour>())
                UGradiUPanele(skripta);
        });
        Engine.LoadScene(0, LoadSceneMode.Single);
    }

    /// <summary>
    /// The scene's UI hierarchy: each panel (a slikaZa… object) holds the texts and controls that
    /// the scripts show and hide with it.
    /// </summary>
    private static readonly (string panel, string[] elementi)[] PANELI =
    {
        ("slikaZaIspisPredmeta", new[] { "ispisPredmeta" }),
        ("slikaZaOstaleTextoveULevelu", new[] { "textScore", "textTime" }),
        ("slikaZaTextLevelCompleted", new[] { "textLevelCompleted" }),
        ("slikaZaMenijeULevelu", new[] { "textUMeniju" }),
        ("slikaZaHint", new[] { "buttonZaHint" }),
        ("slikaZaLevelTimedRelaxedMode", new[] { "levelTimedRelaxedModeToggle" }),
        ("slikaZaLoading", new[] { "loadingSlider" }),
    };

    /// <summary>
    /// For each panel name it reads the script's field of that name by reflection, public or
    /// private, and skips the pair when the field is missing or null. Each element field, holding
    /// one component or an array, has its non-null components moved under the panel, so showing or
    /// hiding the panel carries them. Example: a script with slikaZaOstaleTextoveULevelu, textScore
    /// and textTime gets both texts as children.
    /// </summary>
    private static void UGradiUPanele(MonoBehaviour skripta)
    {
        Type tip = skripta.GetType();
        foreach (var (panel, elementi) in PANELI)
        {
            var roditelj = tip.GetField(panel, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(skripta) as GameObject;
            if (roditelj == null) continue;
            // The dialogs' panel is hidden until a dialog opens it.
            if (panel == "slikaZaMenijeULevelu") roditelj.SetActive(false);
            foreach (string ime in elementi)
            {
                object vrednost = tip.GetField(ime, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(skripta);
                // as Component gives null for a missing field or a non-component value, and the
                // filter below drops it; arrays keep only their Component entries.
                Component[] deca = vrednost is Array niz ? niz.OfType<Component>().ToArray() : new[] { vrednost as Component };
                foreach (Component dete in deca.Where(d => d != null))
                    dete.transform.SetParent(roditelj.transform);
            }
        }
    }

    private static void Kamera()
    {
        // The MainCamera tag is what Camera.main finds, and AdjustScreen and GameManager.Update
        // read it. Leaving x and y at 0 puts world point (0, 0) at the screen's centre, as
        // Program's mouse mapping assumes.
        var kamera = new GameObject("Main Camera") { tag = "MainCamera" };
        kamera.AddComponent<Camera>();
        kamera.transform.localPosition = new Vector3(0f, 0f, -10f);
    }
}
