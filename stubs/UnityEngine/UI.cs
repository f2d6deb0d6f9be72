// Stand-in for Unity's uGUI (UnityEngine.UI: Graphic, Text, Image, Selectable, Button, Toggle,
// Slider, ColorBlock; UnityEngine.Events.UnityEvent): components that keep their values; nothing
// is drawn.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray()) call(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public float fillAmount = 1f;
    }

    public struct ColorBlock
    {
    }

    public class Selectable : Behaviour
    {
        public Image image;
    }

    public class Button : Selectable
    {
    }

    public class Toggle : Selectable
    {
        private bool on;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

        // As in Unity, a change of value, from code or from a click, tells the listeners.
        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                onValueChanged.Invoke(value);
            }
        }

        internal override Component CloneTo(GameObject owner)
        {
            var copy = (Toggle)base.CloneTo(owner);
            copy.onValueChanged = new UnityEvent<bool>();
            return copy;
        }
    }

    public class Slider : Selectable
    {
        public float value;
    }
}
