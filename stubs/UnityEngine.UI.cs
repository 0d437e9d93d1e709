// Stand-in for Unity's UI package (UnityEngine.UI): the components the game's scripts read and write.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; } = "";
    }

    public class Image : Component
    {
        private float fill = 1f;
        public float fillAmount { get => fill; set => fill = Mathf.Clamp(value, 0f, 1f); }
    }

    public class Slider : Component
    {
        private float current;
        public float value { get => current; set => current = Mathf.Clamp(value, 0f, 1f); }
    }

    public class Button : Component
    {
        public bool interactable { get; set; } = true;

        /// <summary>The stand-in's own: the handler that a scene wires to the button, as Unity's inspector does.</summary>
        public Action onClick;
    }
}
