// Stand-in for the Unity engine's player loop and scene loader. This is not Unity API: the start
// (host/) and the tests drive it. It keeps the scene's objects, calls Awake and Update, loads the
// registered scenes and, as a scene file would, gives every serialized field of a component added
// while a scene loads a blank placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine.StandIn
{
    public static class Engine
    {
        // A serialized array gets the scene's length, not the initializer's; no index the code
        // uses reaches this.
        public const int PLACEHOLDER_ARRAY_LENGTH = 120;
        // Side of the box collider of a placeholder object, before its localScale.
        public const float PLACEHOLDER_COLLIDER_SIZE = 100f;

        private static readonly List<GameObject> sceneObjects = new List<GameObject>();
        private static readonly HashSet<GameObject> activeColliders = new HashSet<GameObject>();
        private static readonly List<Camera> cameras = new List<Camera>();
        private static readonly List<Toggle> toggles = new List<Toggle>();
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        private static List<MonoBehaviour> pendingAwake;
        private static AsyncOperation loading;
        private static int loadingIndex;
        private static SceneManagement.LoadSceneMode loadingMode;
        private static int order;

        public static IEnumerable<GameObject> SceneObjects
        {
            get { return sceneObjects.Where(go => !go.destroyed); }
        }

        internal static IEnumerable<GameObject> ActiveColliders { get { return activeColliders; } }
        internal static IEnumerable<Camera> Cameras { get { return cameras; } }

        internal static IEnumerable<Toggle> ActiveToggles()
        {
            return toggles.Where(t => t.gameObject.inScene && t.gameObject.activeInHierarchy && t.enabled);
        }

        /// <summary>Destroys every object and forgets every behaviour and registered scene (between
        /// tests).</summary>
        public static void Reset()
        {
            foreach (GameObject go in sceneObjects) go.DestroyNow();
            sceneObjects.Clear();
            activeColliders.Clear();
            cameras.Clear();
            toggles.Clear();
            behaviours.Clear();
            scenes.Clear();
            pendingAwake = null;
            loading = null;
            Input.position = new Vector3(0f, 0f, 0f);
            Input.held = Input.heldLastFrame = false;
        }

        public static void RegisterScene(int buildIndex, Action build) { scenes[buildIndex] = build; }

        /// <summary>Loads a registered scene at once, as the player does with the first scene.</summary>
        public static void LoadScene(int buildIndex, SceneManagement.LoadSceneMode mode)
        {
            if (mode == SceneManagement.LoadSceneMode.Single)
            {
                foreach (GameObject go in sceneObjects.ToArray())
                    if (!go.dontDestroyOnLoad) Object.Destroy(go);
            }
            sceneObjects.RemoveAll(go => go.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
            pendingAwake = new List<MonoBehaviour>();
            scenes[buildIndex]();
            List<MonoBehaviour> awake = pendingAwake;
            pendingAwake = null;
            foreach (MonoBehaviour b in awake)
                if (b.gameObject.activeInHierarchy) Call(b, "Awake");
        }

        internal static AsyncOperation StartLoad(int buildIndex, SceneManagement.LoadSceneMode mode)
        {
            loading = new AsyncOperation { allowSceneActivation = true };
            loadingIndex = buildIndex;
            loadingMode = mode;
            return loading;
        }

        /// <summary>One frame: time, mouse (screen pixels), Update of every active behaviour, then
        /// the scene load in progress.</summary>
        public static void Frame(float deltaTime, Vector3 mouse, bool buttonHeld)
        {
            Time.deltaTime = deltaTime;
            Input.heldLastFrame = Input.held;
            Input.held = buttonHeld;
            Input.position = mouse;
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update");
            }
            behaviours.RemoveAll(b => b.destroyed);
            AdvanceLoad();
        }

        // The load reaches 0.9 over a few frames and waits there until activation is allowed, as
        // Unity's does; the scene is then built and the operation is done.
        private static void AdvanceLoad()
        {
            AsyncOperation op = loading;
            if (op == null) return;
            if (op.progress < 0.9f)
            {
                op.progress = Math.Min(0.9f, op.progress + 0.1f);
            }
            else if (op.allowSceneActivation)
            {
                loading = null;
                LoadScene(loadingIndex, loadingMode);
                op.progress = 1f;
            }
        }

        private static void Call(MonoBehaviour b, string message)
        {
            Type type = b.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
                messages[(type, message)] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null) return;
            try
            {
                method.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void Created(GameObject go)
        {
            go.inScene = true;
            go.sceneOrder = ++order;
            sceneObjects.Add(go);
        }

        internal static void ActiveChanged(GameObject go)
        {
            if (go.inScene && go.activeInHierarchy && go.GetComponent<Collider2D>() != null) activeColliders.Add(go);
            else activeColliders.Remove(go);
        }

        internal static void ComponentAdded(Component c, bool cloned = false)
        {
            if (c is Camera camera) cameras.Add(camera);
            if (c is Toggle toggle) toggles.Add(toggle);
            if (c is Collider2D) ActiveChanged(c.gameObject);
            if (c is MonoBehaviour b)
            {
                behaviours.Add(b);
                if (pendingAwake != null)
                {
                    FillPlaceholders(b);
                    pendingAwake.Add(b);
                }
                else if (!cloned)
                {
                    Call(b, "Awake");
                }
            }
        }

        // An asset (a prefab) is not in the scene: it is never hit, printed or updated.
        private static void MakeAsset(GameObject go)
        {
            go.inScene = false;
            sceneObjects.Remove(go);
            activeColliders.Remove(go);
        }

        private static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsLiteral || f.IsInitOnly || f.IsNotSerialized) return false;
            return f.IsPublic || f.GetCustomAttribute<SerializeField>() != null;
        }

        /// <summary>Gives every field a scene would set (public or [SerializeField]) a blank
        /// placeholder named after the field.</summary>
        public static void FillPlaceholders(Component component)
        {
            var fields = new List<FieldInfo>();
            for (Type t = component.GetType(); t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
                fields.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(IsSerialized));

            foreach (FieldInfo f in fields)
            {
                Type type = f.FieldType;
                if (type.IsArray && HasPlaceholder(type.GetElementType()))
                {
                    Array array = Array.CreateInstance(type.GetElementType(), PLACEHOLDER_ARRAY_LENGTH);
                    for (int i = 0; i < array.Length; i++) array.SetValue(Placeholder(type.GetElementType(), f.Name + "[" + i + "]"), i);
                    f.SetValue(component, array);
                }
                else if (typeof(MonoBehaviour).IsAssignableFrom(type))
                {
                    // A behaviour that a component points at sits on the object of that
                    // component's Toggle (each level's levelTimedRelaxedModeScript).
                    FieldInfo toggleField = fields.FirstOrDefault(g => g.FieldType == typeof(Toggle));
                    Toggle toggle = toggleField?.GetValue(component) as Toggle;
                    if (toggle != null) f.SetValue(component, toggle.gameObject.AddComponent(type));
                }
                else
                {
                    object value = Placeholder(type, f.Name);
                    if (value != null) f.SetValue(component, value);
                }
            }
        }

        private static bool HasPlaceholder(Type type)
        {
            return type == typeof(GameObject) || type == typeof(AudioClip) || type == typeof(Sprite) || IsUiComponent(type);
        }

        private static bool IsUiComponent(Type type)
        {
            return type == typeof(Text) || type == typeof(Image) || type == typeof(Button) || type == typeof(Toggle) || type == typeof(Slider);
        }

        private static object Placeholder(Type type, string name)
        {
            if (type == typeof(GameObject))
            {
                var go = new GameObject(name);
                go.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
                go.AddComponent<BoxCollider2D>().size = new Vector2(PLACEHOLDER_COLLIDER_SIZE, PLACEHOLDER_COLLIDER_SIZE);
                if (name.StartsWith("mustra")) MakeAsset(go);
                return go;
            }
            if (type == typeof(AudioClip)) return new AudioClip { name = name };
            if (type == typeof(Sprite)) return new Sprite { name = name };
            if (IsUiComponent(type))
            {
                var go = new GameObject(name);
                Component c = go.AddComponent(type);
                if (c is Selectable s && !(c is Slider)) s.image = go.AddComponent<Image>();
                return c;
            }
            return null;
        }
    }
}
