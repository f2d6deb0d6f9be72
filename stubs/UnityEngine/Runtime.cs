// Stand-in for the Unity engine's runtime services (Application, Time, Input, SerializeField,
// AsyncOperation, SceneManagement): the start sets time and mouse each frame.
using System;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public static class Application
    {
        // The folder for the player files; the setting GAME_DATA_PATH points it elsewhere.
        public static string persistentDataPath
        {
            get { return Environment.GetEnvironmentVariable("GAME_DATA_PATH") ?? Environment.CurrentDirectory; }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static Vector3 position;
        internal static bool held;
        internal static bool heldLastFrame;

        public static Vector3 mousePosition { get { return position; } }

        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && held && !heldLastFrame; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !held && heldLastFrame; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public class AsyncOperation
    {
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single
    }

    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            return Engine.StartLoad(sceneBuildIndex, mode);
        }
    }
}
