// Stand-in for the Unity engine's renderers, camera, screen and audio (Renderer, SpriteRenderer,
// Material, Sprite, Camera, Screen, AudioClip, AudioSource): they keep their state; nothing is
// drawn or heard.
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Sprite : Object
    {
    }

    public class Renderer : Component
    {
        private Material ownMaterial;
        public int sortingOrder;

        public Material material
        {
            get { return ownMaterial ?? (ownMaterial = new Material { name = name }); }
        }

        internal override Component CloneTo(GameObject owner)
        {
            var copy = (Renderer)base.CloneTo(owner);
            copy.ownMaterial = ownMaterial == null ? null : new Material { name = ownMaterial.name, color = ownMaterial.color };
            return copy;
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            get { return Engine.Cameras.FirstOrDefault(c => c.gameObject.activeInHierarchy && c.gameObject.tag == "MainCamera"); }
        }

        // Orthographic camera: the screen's pixels map onto a box orthographicSize * 2 high,
        // centred on the camera's position.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = orthographicSize * 2f / Screen.height;
            Vector3 centre = transform.localPosition;
            return new Vector3(centre.x + (position.x - Screen.width / 2f) * unitsPerPixel,
                               centre.y + (position.y - Screen.height / 2f) * unitsPerPixel,
                               position.z);
        }
    }

    public static class Screen
    {
        public static int width = 2048;
        public static int height = 1152;
        public static bool fullScreen = true;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = clip != null; }
    }
}
