// Stand-in for Unity's EventSystem (UnityEngine.EventSystems): on a click it flips the active
// Toggle under the mouse, as uGUI does; no other UI event is sent.
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        // Half the side of the square a toggle answers to, around its position.
        private const float TOGGLE_HALF_SIZE = 40f;

        private Toggle pressed;

        void Update()
        {
            if (Input.GetMouseButtonDown(0)) pressed = ToggleUnderMouse();
            if (Input.GetMouseButtonUp(0))
            {
                if (pressed != null && pressed == ToggleUnderMouse()) pressed.isOn = !pressed.isOn;
                pressed = null;
            }
        }

        private static Toggle ToggleUnderMouse()
        {
            Camera camera = Camera.main;
            if (camera == null) return null;
            Vector3 point = camera.ScreenToWorldPoint(Input.mousePosition);
            foreach (Toggle toggle in Engine.ActiveToggles())
            {
                Vector3 p = toggle.transform.localPosition;
                if (System.Math.Abs(point.x - p.x) <= TOGGLE_HALF_SIZE && System.Math.Abs(point.y - p.y) <= TOGGLE_HALF_SIZE)
                    return toggle;
            }
            return null;
        }
    }
}
