// The start: loads scene 0, then reads commands, one a line, until the end of input or quit:
//   click X Y, drag X1 Y1 X2 Y2, wait S, show, quit   (X, Y: world points, 2048x1152 centred on 0,0)
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

public static class Program
{
    public const float FRAME = 1f / 60f;
    private const int DRAG_FRAMES = 10;

    private static Vector3 mis;
    private static bool pritisnut;

    public static void Main()
    {
        Scenes.Start();
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            Command(line, Console.Out);
    }

    public static void Command(string line, TextWriter output)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        float[] n = w.Skip(1).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        switch (w[0])
        {
            case "click":
                Frame(n[0], n[1], false);
                Frame(n[0], n[1], true);
                Frame(n[0], n[1], false);
                break;
            case "drag":
                Frame(n[0], n[1], false);
                Frame(n[0], n[1], true);
                for (int i = 1; i <= DRAG_FRAMES; i++)
                    Frame(n[0] + (n[2] - n[0]) * i / DRAG_FRAMES, n[1] + (n[3] - n[1]) * i / DRAG_FRAMES, true);
                Frame(n[2], n[3], false);
                break;
            case "wait":
                for (int i = 0; i < (int)Math.Round(n[0] / FRAME); i++) Engine.Frame(FRAME, mis, pritisnut);
                break;
            case "show":
                Show(output);
                break;
            default:
                output.WriteLine("unknown command: " + w[0]);
                break;
        }
    }

    // One frame with the mouse at world point (x, y); the screen is 2048x1152 pixels.
    private static void Frame(float x, float y, bool held)
    {
        mis = new Vector3(x + Screen.width / 2f, y + Screen.height / 2f, 0f);
        pritisnut = held;
        Engine.Frame(FRAME, mis, pritisnut);
    }

    /// <summary>Every active scene object with a sprite, every active Text that holds text, and
    /// every active Toggle (a click on it flips it).</summary>
    public static void Show(TextWriter output)
    {
        foreach (GameObject go in Engine.SceneObjects.Where(g => g.activeInHierarchy).ToArray())
        {
            Vector3 p = go.transform.localPosition;
            string at = string.Format(CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#})", p.x, p.y);
            SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
            if (sprite != null && sprite.sprite != null)
                output.WriteLine(string.Format(CultureInfo.InvariantCulture, "sprite {0} {1} alpha {2:0.##} image {3}", go.name, at, sprite.material.color.a, sprite.sprite.name));
            Text text = go.GetComponent<Text>();
            if (text != null && !string.IsNullOrWhiteSpace(text.text))
                output.WriteLine(string.Format(CultureInfo.InvariantCulture, "text \"{0}\" {1} alpha {2:0.##}", text.text, at, text.color.a));
            Toggle toggle = go.GetComponent<Toggle>();
            if (toggle != null)
                output.WriteLine("toggle " + go.name + " " + at + (toggle.isOn ? " on" : " off"));
        }
    }
}
